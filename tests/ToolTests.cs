/*
 * Covers the tools reached from the opzioni button: paired unit fields that convert on losing
 * focus, the mm/MOA and mm/mil calculators, the rangefinder with its three reading modes and demo
 * limits, and the reload screen that only reports it is unavailable. Each test types into grammi
 * with Type before clicking through to a sub-screen, and the Rangefinder helper sets both
 * magnifications to 12 before running a test's own steps.
 */
using Xunit;

namespace Dbasic.Tests
{
	/// <summary>
	/// Conversions, mm/MOA, mm/mil, rangefinder and the reload calculator.
	/// </summary>
	public class ToolTests
	{
		[Fact]
		public void LeavingAFieldConvertsItIntoItsPair()
		{
			App.Seed(1);
			App.Run(app => {
				app.Click("opzioni");
				Assert.Same(app["conversioni"], app.Shown);
				// Type fills a field and moves focus to the named one, so each step converts the
				// field just left into its pair: 10 g gives 154.3 gr, and 154,3 gr gives back
				// 10.00 g.
				app.Type("grammi", "10", "gran");
				Assert.Equal("154.3", app["gran"].Text);
				app.Type("gran", "154,3", "ms");
				Assert.Equal("10.00", app["grammi"].Text);
				app.Type("ms", "300", "fp");
				Assert.Equal("984.2", app["fp"].Text);
				app.Type("fp", "984.2", "cm");
				Assert.Equal("300.0", app["ms"].Text);
				app.Type("cm", "2", "inch");
				Assert.Equal("0.79", app["inch"].Text);
				app.Type("inch", "1", "metri");
				Assert.Equal("2.5", app["cm"].Text);
				app.Type("metri", "100", "yar");
				Assert.Equal("109.4", app["yar"].Text);
				app.Type("yar", "100", "celsius");
				Assert.Equal("91.4", app["metri"].Text);
				app.Type("celsius", "20", "fahre");
				Assert.Equal("68.0", app["fahre"].Text);
				app.Type("fahre", "50", "joules");
				Assert.Equal("10.0", app["celsius"].Text);
				app.Type("joules", "98.04", "kgm");
				Assert.Equal("10.0", app["kgm"].Text);
				app.Type("kgm", "1", "ftlbs");
				Assert.Equal("9.8", app["joules"].Text);
				app.Type("ftlbs", "10", "joule");
				Assert.Equal("13.6", app["joule"].Text);
				// 1355.454168 J reads back as 1000.0 ft·lbs, the inverse of the 10 ft·lbs to 13.6
				// J step above.
				app.Type("joule", "1355.454168", "helpconv");
				Assert.Equal("1000.0", app["ftlbs"].Text);
				app.Click("helpconv");
				Assert.Same(app["helpconver"], app.Shown);
				app.Click("ritorna2");
				app.Click("ritorna0");
				Assert.Same(app["cervopocket"], app.Shown);
			});
		}

		[Fact]
		public void ANonNumberToConvertBringsTheErrorDialog()
		{
			App.Seed(1);
			App app = App.Start(a => {
				a.Click("opzioni");
				a.Type("grammi", "10", "gran");
				a.Type("gran", "abc", "helpconv");
				// grammi keeps the raw "10" because gran's focus-loss handler fails on "abc"
				// instead of converting.
				Assert.Equal("10", a["grammi"].Text);
			});
			Assert.StartsWith("An error occurred on sub _main_gran_lostfocus.", Assert.Single(app.Messages));
		}

		[Fact]
		public void MillimetresAndMoa()
		{
			App.Seed(1);
			App.Run(app => {
				app.Click("opzioni");
				app.Type("grammi", "1", "button8");
				app.Click("button8");
				Assert.Same(app["convmmamoa"], app.Shown);
				// 58,178 mm at 200 m gives 1.00 MOA; 1 MOA at 300 m then gives 300 × 58.178 / 200
				// ≈ 87.3 mm.
				app["mmconv"].Text = "58,178";
				app["distcalc"].Text = "200";
				app.Click("button10");
				Assert.Equal("1.00", app["moaconv"].Text);
				app["moaconvbis"].Text = "1";
				app["distcalc"].Text = "300";
				app.Click("button11");
				Assert.Equal("87.3", app["mmconvbis"].Text);
				app.Click("button9");
				Assert.Same(app["conversioni"], app.Shown);
			});
		}

		[Fact]
		public void MillimetresAndMil()
		{
			App.Seed(1);
			App.Run(app => {
				app.Click("opzioni");
				app.Type("grammi", "1", "button7");
				app.Click("button7");
				Assert.Same(app["convmmamil"], app.Shown);
				app["mmconv3"].Text = "50";
				app["distcalcbis"].Text = "200";
				// 50 mm at 200 m is 50 / 200 = 0.25 mil, and 0.5 mil at the same 200 m is 100 mm.
				app.Click("button12");
				Assert.Equal("0.25", app["milconv"].Text);
				app["milconvbis"].Text = "0.5";
				app.Click("button13");
				Assert.Equal("100", app["mmconv4"].Text);
				app.Click("button14");
				Assert.Same(app["conversioni"], app.Shown);
			});
		}

		/// <summary>
		/// Seeds profile 1, opens the rangefinder with both magnifications at 12, runs the steps
		/// and returns the App so callers can check its messages.
		/// </summary>
		static App Rangefinder(System.Action<App> steps)
		{
			App.Seed(1);
			return App.Run(app => {
				app.Click("opzioni");
				app.Type("grammi", "1", "telemetr");
				app.Click("telemetr");
				Assert.Same(app["telemetro"], app.Shown);
				app["ingmax"].Text = "12";
				app["ingreale"].Text = "12";
				steps(app);
			});
		}

		[Fact]
		public void RangefinderReadsMoaMilOrNightforceMarks()
		{
			App app = Rangefinder(a => {
				// With checkbox3, a 40 cm target at 7 reads 196 m, and lowering the real
				// magnification from 12 to 6 halves that to 98 m.
				a.Click("checkbox3");
				Assert.Equal("Angolo :", a["label101"].Text);
				a["bersaglio"].Text = "40";
				a["angolo"].Text = "7";
				a.Click("calcolatel");
				Assert.Equal(" 196 metri", a["dist"].Text);
				a["ingreale"].Text = "6";
				a.Click("calcolatel");
				Assert.Equal(" 98 metri", a["dist"].Text);
				// The mode boxes exclude each other, and switching mode clears the distance.
				a.Click("checkbox4");
				Assert.False(a.Check("checkbox3").Checked);
				Assert.Equal("", a["dist"].Text);
				a["ingreale"].Text = "12";
				// With checkbox4, 40 cm at 8 gives 400 mm / 8 = 50 m.
				a["angolo"].Text = "8";
				a.Click("calcolatel");
				Assert.Equal(" 50 metri", a["dist"].Text);
				// checkbox5 relabels the angle field; the same 8 then reads 86 m.
				a.Click("checkbox5");
				Assert.False(a.Check("checkbox4").Checked);
				Assert.Equal("Tacche NF :", a["label101"].Text);
				a["angolo"].Text = "8";
				a.Click("calcolatel");
				Assert.Equal(" 86 metri", a["dist"].Text);
				a.Click("helptelem");
				Assert.Same(a["helptelemetro"], a.Shown);
				a.Click("ritornatelem");
				a.Click("button3");
				Assert.Same(a["cervopocket"], a.Shown);
			});
			Assert.Empty(app.Messages);
		}

		[Fact]
		public void RangefinderRefusesMissingInputsAndKeepsTheDemoLimits()
		{
			App app = Rangefinder(a => {
				// Each click meets one refusal in turn: no target, an empty angle, then a real
				// magnification of 20 above the maximum, which is put back to 12 with no distance
				// shown.
				a.Click("checkbox3");
				a["angolo"].Text = "7";
				a.Click("calcolatel");
				a["bersaglio"].Text = "30";
				a["angolo"].Text = "";
				a.Click("calcolatel");
				a["angolo"].Text = "7";
				a["ingreale"].Text = "20";
				a.Click("calcolatel");
				Assert.Equal("12", a["ingreale"].Text);
				Assert.Equal("", a["dist"].Text);
				a["bersaglio"].Text = "50";
				// Demo limits raise 6,5 to 7 and lower 50 to 40, so the result is the same 196 m
				// as the 40 cm, 7 case.
				a["angolo"].Text = "6,5";
				a.Click("calcolatel");
				Assert.Equal("7", a["angolo"].Text);
				Assert.Equal("40", a["bersaglio"].Text);
				Assert.Equal(" 196 metri", a["dist"].Text);
			});
			Assert.Equal(new[] {
				"Inserire valore Bersaglio in cm",
				"Valore angolo?",
				"Ingr.Reale maggiore di Ingr.Max ? Impossibile! ",
				"Con versione Demo: Angolo Min = 7",
				"Con versione Demo: Bersaglio Max = 40"
			}, app.Messages);
		}

		[Fact]
		public void ReloadCalculatorIsNotInTheDemo()
		{
			App.Seed(1);
			App app = App.Run(a => {
				a.Click("opzioni");
				a.Type("grammi", "1", "ricarica");
				a.Click("ricarica");
				Assert.Same(a["vihtavuori"], a.Shown);
				a.Click("button1");
				a.Click("button2");
				Assert.Same(a["helpvihta"], a.Shown);
				a.Click("ritornawiht");
				a.Click("ritorna1");
				Assert.Same(a["cervopocket"], a.Shown);
			});
			// button1 gives the one demo message, and button2 opens the help screen.
			Assert.Equal("Non disponibile con versione Demo", Assert.Single(app.Messages));
		}
	}
}

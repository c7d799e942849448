/*
 * Drives the profile set-up screens: data input with its saving and checks, the calibre note, the
 * ballistic coefficient calculator, the scope and custom reticle screens, and the reset of profile
 * 1. Each test seeds profile files, moves between forms by clicking named buttons, and checks the
 * shown form, field texts and colours, the message list and the profile lines saved afterwards.
 * Seed overrides use one-based line numbers, so line n is read back as Lines(...)[n - 1].
 */
using System.Drawing;
using Xunit;

namespace Dbasic.Tests
{
	/// <summary>
	/// Data input, calibre note, BC calculator, scope, custom reticle and reset.
	/// </summary>
	public class SetupTests
	{
		[Fact]
		public void AccettadatiSavesTheDataAndOpensBalistica()
		{
			App.Seed(1, (12, "150"));
			App app = App.Run(a => {
				a.Click("apri");
				a.Click("ritornainput");
				Assert.Same(a["datiinput"], a.Shown);
				a["pesopalla"].Text = "9,7";
				a.Click("accettadati");
				Assert.Same(a["balistica"], a.Shown);
				Assert.Equal("Ret.Specifico", a.Shown.Text);
				Assert.Equal("", a["caduta"].Text);
			});
			Assert.Equal("9.7", App.Lines(1)[1]);
			Assert.Equal("Azzeramento\r\n a 175 metri", app.Last);
		}

		[Fact]
		public void DatiinputReloadsTheProfileWhenShownAndRefusesAMissingBC()
		{
			App.Seed(1);
			App app = App.Run(a => {
				a.Press("apri", 'x');
				a.Click("ritornainput");
				a["veliniz"].Text = "999";
				// Going to help and back reloads the profile into the input form, so the unsaved
				// 999 is replaced by the file's 805.
				a.Click("help");
				Assert.Same(a["istruzioni"], a.Shown);
				a.Click("ritornahelp");
				Assert.Equal("805", a["veliniz"].Text);
				// A coefficient of " ???" is refused: the input form stays shown and the refusal
				// is the last message.
				a["coeffbal"].Text = " ???";
				a.Click("accettadati");
				Assert.Same(a["datiinput"], a.Shown);
				a["commento"].Text = "Nuovo";
				a.Click("esciinput");
				Assert.Same(a["cervopocket"], a.Shown);
			});
			Assert.Equal("Digitare valore Coeff. Balistico !", app.Last);
			Assert.Equal("Nuovo", App.Lines(1)[18]);
		}

		[Fact]
		public void CalibreNoteFillsCalibreAndComment()
		{
			App.Seed(1);
			App app = App.Run(a => {
				a.Press("apri", 'x');
				a.Click("ritornainput");
				a["pesopalla"].Text = "180";
				// Three messages are expected in order: the calibre hint, then one refusal for
				// each field still empty when ritornanote is clicked; the weight typed before
				// survives the trip.
				a.Click("helpcalibro");
				Assert.Same(a["note"], a.Shown);
				a.Click("ritornanote");
				// The comma in 7,82 comes back as 7.82 in the calibre field.
				a["cal"].Text = "7,82";
				a.Click("ritornanote");
				a["nomecarica"].Text = "308 Win";
				a.Click("ritornanote");
				Assert.Same(a["datiinput"], a.Shown);
				Assert.Equal("7.82", a["calibro"].Text);
				Assert.Equal("308 Win", a["commento"].Text);
				Assert.Equal("180", a["pesopalla"].Text);
			});
			Assert.StartsWith("Inserire il calibro\r\nEFFETTIVO in mm", app.Messages[0]);
			Assert.Equal("Devi inserire un valore per il Diametro Palla", app.Messages[1]);
			Assert.Equal("Devi inserire un testo per il Nome", app.Messages[2]);
		}

		[Fact]
		public void BallisticCoefficientFromTwoSpeeds()
		{
			App.Seed(1, (4, "0.5"));
			App.Run(app => {
				app.Press("apri", 'x');
				app.Click("ritornainput");
				app.Click("apricb");
				Assert.Same(app["calcolocb"], app.Shown);
				app.Spinner("vel1").Value = 805;
				app.Spinner("vel2").Value = 562;
				app.Spinner("dist12").Value = 300;
				app.Click("calccb");
				// The default profile's bullet: 805 m/s at the muzzle, 562 m/s at 300 m.
				Assert.Equal("0.335", app["kbal"].Text);
				// cbsi copies kbal into coeffbal, while cbno further down returns to the input
				// form.
				app.Click("cbsi");
				Assert.Same(app["datiinput"], app.Shown);
				Assert.Equal("0.335", app["coeffbal"].Text);
				app.Click("accettadati");
				app.Click("ritornainput");
				app.Click("apricb");
				app.Click("cbno");
				Assert.Same(app["datiinput"], app.Shown);
			});
			Assert.Equal("0.335", App.Lines(1)[3]);
		}

		[Fact]
		public void BallisticCoefficientNeedsStandardAirAndAMuzzleSpeedInRange()
		{
			App.Seed(1, (14, "100"));
			App app = App.Run(a => {
				a.Press("apri", 'x');
				a.Click("ritornainput");
				a.Click("apricb");
				a.Click("calccb");
				Assert.Same(a["balistica"], a.Shown);
				Assert.Equal(" ", a["kbal"].Text);
				Assert.Equal(Color.FromArgb(255, 0, 0), a["quota"].BackColor);
				a.Spinner("quota").Value = 0;
				Assert.Equal(Color.FromArgb(255, 255, 255), a["quota"].BackColor);
				// A temperature of 20 is refused the same way, turning temp red; 15 is accepted.
				a.Spinner("temp").Value = 20;
				a.Click("ritornainput");
				a.Click("apricb");
				a.Click("calccb");
				Assert.Equal(Color.FromArgb(255, 0, 0), a["temp"].BackColor);
				a.Spinner("temp").Value = 15;
				a.Click("ritornainput");
				a.Click("apricb");
				// 1500 m/s is outside the 100 to 1350 m/s range, so kbal shows " Errore" and the
				// three inputs keep the values set here.
				a.Spinner("vel1").Value = 1500;
				a.Click("calccb");
				Assert.Equal(" Errore", a["kbal"].Text);
				Assert.Equal(new decimal[] { 805, 562, 300 }, new[] { a.Spinner("vel1").Value, a.Spinner("vel2").Value, a.Spinner("dist12").Value });
				// Accepting after the error puts " ???" into coeffbal.
				a.Click("cbsi");
				Assert.Equal(" ???", a["coeffbal"].Text);
			});
			// Both refusals, for altitude and for temperature, start with the same standard-air
			// text.
			Assert.StartsWith("Errore:\r\n\r\nIl C.B. deve essere calcolato con Aria Standard", app.Messages[0]);
			Assert.StartsWith("Errore:\r\n\r\nIl C.B. deve essere calcolato con Aria Standard", app.Messages[1]);
			Assert.Equal("La velocità alla bocca deve essere > di 100 m/s e < di 1350 m/s", app.Last);
		}

		[Fact]
		public void BallisticCoefficientSearchEndsForEverySecondSpeed()
		{
			App.Seed(1);
			App.Run(a => {
				a.Press("apri", 'x');
				a.Click("ritornainput");
				a.Click("apricb");
				a.Spinner("vel1").Value = 805;
				a.Spinner("dist12").Value = 300;
				// A second speed with a fraction is matched by the first whole speed at or above it.
				a.Spinner("vel2").Value = 562.5m;
				a.Click("calccb");
				// 562.5 is matched by 563 m/s, one above the 562 of the previous test, and the
				// coefficient rises from 0.335 to 0.336.
				Assert.Equal("0.336", a["kbal"].Text);
				// No coefficient keeps the whole speed, and 0.10075 already keeps 278 m/s at 300 m.
				foreach (decimal speed in new decimal[] { 805, 100 }) {
					a.Spinner("vel2").Value = speed;
					a.Click("calccb");
					Assert.Equal(" Errore", a["kbal"].Text);
				}
			});
		}

		[Fact]
		public void ChoosingAReticlePresetsTheScope()
		{
			App.Seed(1);
			App app = App.Run(a => {
				a.Press("apri", 'x');
				// The 10 typed here reads 15 after the scope preset at index 2 is accepted.
				a["ingrreale"].Text = "10";
				a.Click("ritornainput");
				a.Click("vaiscope");
				Assert.Same(a["scope"], a.Shown);
				// Index 7 fills the first four MOA fields and zeroes the last two.
				a.Combo("combobox1").SelectedIndex = 7;
				Assert.Equal(new[] { "1.719", "4.469", "7.563", "11.688", "0", "0" }, new[] { a["moa1"].Text, a["moa2"].Text, a["moa3"].Text, a["moa4"].Text, a["moa5"].Text, a["moa6"].Text });
				// Index 2 sets 100 mm a mark, a 0.5 offset, 3.44 MOA a mark, six marks from 100 to
				// 600 mm, and ticks checkbox7.
				a.Combo("combobox1").SelectedIndex = 2;
				Assert.Equal("100", a["mmtacca"].Text);
				Assert.Equal("0.5", a["offset"].Text);
				Assert.Equal("3.44", a["moatacca"].Text);
				Assert.Equal(new[] { "100", "200", "300", "400", "500", "600" }, new[] { a["mm1"].Text, a["mm2"].Text, a["mm3"].Text, a["mm4"].Text, a["mm5"].Text, a["mm6"].Text });
				Assert.True(a.Check("checkbox7").Checked);
				// helpbr, button6 and button4 lead to helpscope, and button5 returns to the scope
				// form.
				a.Click("helpbr");
				a.Click("button6");
				a.Click("button4");
				Assert.Same(a["helpscope"], a.Shown);
				a.Click("button5");
				Assert.Same(a["scope"], a.Shown);
				a.Click("accettascope");
				Assert.Same(a["datiinput"], a.Shown);
				Assert.Equal("15", a["ingrreale"].Text);
			});
			Assert.StartsWith("Pro-memoria, a 100 metri:", app.Last);
			string[] saved = App.Lines(1);
			// Elements 8, 9, 10 and 19 hold mm a mark, MOA a mark, the offset and 2 after the
			// preset is accepted.
			Assert.Equal(new[] { "100", "3.44", "0.5", "2" }, new[] { saved[8], saved[9], saved[10], saved[19] });
		}

		[Fact]
		public void CustomReticleNeedsItsMillimetresAMark()
		{
			App.Seed(1);
			App app = App.Run(a => {
				a.Press("apri", 'x');
				a.Click("ritornainput");
				a.Click("vaiscope");
				// With mmtacca empty, accepting brings three messages in order and opens
				// calctacche with moatacca at 0.00.
				a["mmtacca"].Text = "";
				a.Click("accettascope");
				Assert.Same(a["calctacche"], a.Shown);
				Assert.Equal("0.00", a["moatacca"].Text);
			});
			Assert.Equal(new[] {
				"Le sei celle grigie devono SEMPRE contenere un valore numerico!\r\nCon il Ret. Specifico selezionare il numero di tacche (da 2 a 6 )",
				"Inserire il valore\r\n 'mm per Tacca'!",
				"Controllare 'mm per Tacca' !"
			}, app.Messages);
		}

		[Fact]
		public void CustomReticleScreen()
		{
			App.Seed(1);
			App app = App.Run(a => {
				a.Press("apri", 'x');
				a.Click("ritornainput");
				a.Click("vaiscope");
				a.Click("accettascope");
				Assert.Equal("Ret. Specif.", a.Shown.Text);
				// Three marks zero and disable mm4 to mm6, while mm3 stays editable.
				a.Spinner("numtacche").Value = 3;
				Assert.Equal(new[] { "0", "0", "0" }, new[] { a["mm4"].Text, a["mm5"].Text, a["mm6"].Text });
				Assert.False(a["mm4"].Enabled);
				Assert.True(a["mm3"].Enabled);
				// A real magnification of 20 is refused as above the maximum; 10 is accepted and
				// copied into ingrreale.
				a.Type("ingrrealebis", "20", "calcoladist");
				Assert.Equal("Errore!\r\nIngr. Reale > Ingr. Max ", a.Last);
				a.Type("ingrrealebis", "10", "calcoladist");
				Assert.Equal("10", a["ingrreale"].Text);
				// angsitotris is mirrored into angsito.
				a.Spinner("angsitotris").Value = 20;
				Assert.Equal(20, a.Spinner("angsito").Value);
				// calcoladist only reports that it is not in the demo, and escisecondo then opens
				// tabbal.
				a.Click("calcoladist");
				a.Click("escisecondo");
				Assert.Same(a["tabbal"], a.Shown);
			});
			Assert.StartsWith("Selezionare il 'Numero di Tacche'", app.Messages[app.Messages.Count - 2]);
			Assert.Equal("Non disponibile con versione Demo", app.Last);
		}

		[Fact]
		public void ResetRewritesProfileOne()
		{
			// Both overrides, calibre and comment, are undone: reset rewrites profile 1 to
			// DefaultProfile.
			App.Seed(1, (1, "6.5"), (19, "Altro"));
			App.Run(app => {
				app.Press("apri", 'x');
				app.Click("ritornainput");
				app.Click("help");
				app.Click("reset");
				Assert.Same(app["datiinput"], app.Shown);
				Assert.Equal("7.21", app["calibro"].Text);
				Assert.Equal("7x65R Vulkan", app["commento"].Text);
			});
			Assert.Equal(App.DefaultProfile, App.Lines(1));
		}
	}
}

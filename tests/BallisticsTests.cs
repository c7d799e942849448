/*
 * xUnit tests that drive the ballistics screens end to end through the App helper. Each test seeds
 * a saved profile with App.Seed, then App.Run starts the program and runs a script that clicks
 * buttons, presses keys and sets spinners, text and check boxes, checking the shown screen and
 * control texts along the way. After Run returns, Messages and Last hold the message boxes that
 * were shown, in order. An optional last argument to Run answers the question boxes.
 */
using System.Data;
using System.Drawing;
using System.Linq;
using Dbasic.EnhancedControls;
using Xunit;

namespace Dbasic.Tests
{
	/// <summary>
	/// Apri, Calcola, Altri, GEE, Opt and the tables. The default profile: 170 gr at 805 m/s, BC
	/// 0.335, sight 4.5 cm, zero at 175 m, clicks of 1/4 MOA, the specific reticle (2 MOA a mark).
	/// </summary>
	public class BallisticsTests
	{
		/// <summary>
		/// Finds a control by short name and returns the DataTable behind it. The cast throws
		/// InvalidCastException if that name is not a CEnhancedTable.
		/// </summary>
		static DataTable Rows(App app, string table)
		{
			return ((CEnhancedTable)app[table]).dataTable;
		}

		[Fact]
		public void ApriComputesTheDropAtTheSavedDistance()
		{
			App.Seed(1, (12, "150"));
			App.Run(app => {
				// A click on apri loads the profile and calculates at once, and the profile's name
				// becomes the screen title.
				app.Click("apri");
				Assert.Same(app["balistica"], app.Shown);
				Assert.Equal("7x65R Vulkan", app.Shown.Text);
				Assert.Equal("  3.0 cm", app["caduta"].Text);
				// Up 3 cm at 150 m: 3.0 / (0.7272 cm a click at 100 m × 1.5) clicks down.
				Assert.Equal("  -2.78 Click", app["tacche"].Text);
			});
		}

		[Fact]
		public void ApriRefusesDistanceZeroAndMagnificationOverTheMaximum()
		{
			App.Seed(1, (12, "0"));
			App app = App.Run(a => {
				a.Click("apri");
				// At 0 m the drop equals minus the 4.5 cm sight height, no click count can be
				// given, and distanza turns red.
				Assert.Equal("      -4.5 cm", a["caduta"].Text);
				Assert.Equal("        n.d. ", a["tacche"].Text);
				Assert.Equal(Color.FromArgb(255, 0, 0), a["distanza"].BackColor);
				a.Spinner("distanza").Value = 400;
				a["ingrreale"].Text = "20";
				a.Click("escibalistica");
				a.Click("apri");
				// A magnification of 20, above the maximum, is refused and distanza is left at
				// 400.
				Assert.Equal("Errore!\r\nIngr. Reale > Ingr. Max ", a.Last);
				Assert.Equal(400, a.Spinner("distanza").Value);
				a["ingrreale"].Text = "15";
				a.Click("escibalistica");
				a.Click("apri");
				// With 15 the 400 m is cut to 200, and the reason is the last message, which is
				// checked after Run returns.
				Assert.Equal(200, a.Spinner("distanza").Value);
				Assert.Equal("  -4.4 cm", a["caduta"].Text);
			});
			Assert.Equal("Con la versione Demo la distanza di calcolo è limitata a 200 metri", app.Last);
		}

		[Fact]
		public void KeyOnApriOpensTheProfileWithoutCalculating()
		{
			App.Seed(1, (13, "10"), (19, "Prova"));
			App.Run(app => {
				app.Press("apri", 'x');
				Assert.Same(app["balistica"], app.Shown);
				Assert.Equal("Prova", app.Shown.Text);
				// The key path only opens the screen: angsito stays at 0 and caduta stays empty.
				Assert.Equal(0, app.Spinner("angsito").Value);
				Assert.Equal("", app["caduta"].Text);
			});
		}

		[Fact]
		public void CalcolaSavesTheProfileAndFindsNoDropAtTheZero()
		{
			App.Seed(1, (12, "150"));
			App.Run(app => {
				app.Click("apri");
				app.Spinner("distanza").Value = 175;
				app.Click("calcola");
				// calcola writes the distance back to the profile. Seed's (12, ...) pair and
				// Lines(1)[11] refer to the same stored value.
				Assert.Equal("175", App.Lines(1)[11]);
				Assert.Equal("  0.0 cm", app["caduta"].Text);
				// 175 m is the profile's zero, so both the drop and the correction are zero.
				Assert.Equal("  0.00 Click", app["tacche"].Text);
			});
		}

		[Fact]
		public void CalcolaGivesMoaAndReticleMarksOnRequest()
		{
			App.Seed(1, (12, "100"));
			App.Run(app => {
				app.Click("apri");
				Assert.Equal("  5.1 cm", app["caduta"].Text);
				app.Check("checkbox1").Checked = true;
				app.Check("checkbox2").Checked = true;
				app.Click("calcola");
				// 5.14 cm at 100 m is 1.77 MOA, and 0.88 marks of 2 MOA down.
				Assert.Equal(" 1.77 MOA", app["caduta"].Text);
				Assert.Equal(" -0.88 Tacche", app["tacche"].Text);
				// Clearing checkbox7, which sits on calctacche, turns the mark count into n.d.
				app.Check("checkbox7").Checked = false;
				app.Click("calcola");
				Assert.Equal("       n.d.", app["tacche"].Text);
			});
		}

		[Fact]
		public void SiteAngleAltitudeAndTemperatureChangeTheDrop()
		{
			App.Seed(1, (12, "200"));
			App.Run(app => {
				app.Click("apri");
				Assert.Equal("  -4.4 cm", app["caduta"].Text);
				app.Spinner("quota").Value = 3000;
				app.Click("calcola");
				Assert.Equal("  -4.0 cm", app["caduta"].Text);
				// Each condition is reset before the next one is changed, so every result shows a
				// single change against the -4.4 cm baseline. 3000 m of altitude lifts the drop to
				// -4.0 cm, -20 °C lowers it to -4.6 cm, and a 30° site angle gives +0.3 cm and
				// recolours the screen.
				app.Spinner("quota").Value = 0;
				app.Spinner("temp").Value = -20;
				app.Click("calcola");
				Assert.Equal("  -4.6 cm", app["caduta"].Text);
				app.Spinner("temp").Value = 15;
				app.Spinner("angsito").Value = 30;
				app.Click("calcola");
				Assert.Equal(Color.FromArgb(128, 64, 64), app["balistica"].BackColor);
				Assert.Equal("  0.3 cm", app["caduta"].Text);
			});
		}

		[Fact]
		public void AltriShowsTheOtherValuesAfterACalculation()
		{
			App.Seed(1, (12, "100"));
			App app = App.Run(a => {
				a.Press("apri", 'x');
				// After only a key press there is no calculation yet, so altri stays on balistica
				// and shows the first message.
				a.Click("altri");
				Assert.Same(a["balistica"], a.Shown);
				a.Click("calcola");
				a.Click("altri");
				Assert.Same(a["altrivalori"], a.Shown);
				Assert.Equal("  3.1 cm", a["vento"].Text);
				// 11.0 g at 719 m/s.
				Assert.Equal("  2844 Joule", a["energia"].Text);
				Assert.Equal("  719 m/s", a["velimp"].Text);
				Assert.Equal("  0.131130 sec", a["tempovolo"].Text);
				a.Click("ritornaaltri");
				// A wind of 9 doubles the drift at 100 m, from 3.1 to 6.2 cm.
				a["velvento"].Text = "9";
				a.Click("calcola");
				a.Click("altri");
				Assert.Equal("  6.2 cm", a["vento"].Text);
				a.Click("ritornaaltri");
				Assert.Same(a["balistica"], a.Shown);
			});
			Assert.Equal("Prima devi cliccare\r\n    < Calcola >", app.Messages[0]);
		}

		[Fact]
		public void GeeBecomesTheNewZero()
		{
			App.Seed(1, (12, "100"));
			App app = App.Run(a => {
				a.Click("apri");
				a.Click("altri");
				a.Click("calcgee");
				// The GEE of 174 m is put into zero on datiinput, and accettadati then saves it to
				// the profile.
				Assert.Equal(" GEE = 174 m         Dens.Sez. = 0.301", a["valgee"].Text);
				Assert.Same(a["datiinput"], a.Shown);
				Assert.Equal("174", a["zero"].Text);
				a.Click("accettadati");
				Assert.Equal("174", App.Lines(1)[6]);
			}, "Yes");
			Assert.Contains("Vuoi il GEE come nuovo Zero?", app.Messages[0]);
			Assert.Equal("Nuovo Azzeramento\r\n    a 174 metri", app.Messages[1]);
		}

		[Fact]
		public void GeeNeedsALevelShotAndAtMost1000Metres()
		{
			App.Seed(1, (12, "100"));
			App app = App.Run(a => {
				a.Click("apri");
				a.Spinner("angsito").Value = 10;
				a.Click("calcola");
				a.Click("altri");
				a.Click("calcgee");
				Assert.Equal("Calcolo possibile solo con\r\nAngolo di Sito = 0", a.Last);
				a.Click("ritornaaltri");
				a.Spinner("angsito").Value = 0;
				a.Click("calcola");
				a.Click("altri");
				// An hmaxgee that is too large writes the error into valgee and resets hmaxgee to
				// 5. Only the site-angle error appears as a message box, which is why the test
				// expects a single message.
				a["hmaxgee"].Text = "1000";
				a.Click("calcgee");
				Assert.Equal("Errore, GEE > 1000 m, riduci HMaxGee!", a["valgee"].Text);
				Assert.Equal("5", a["hmaxgee"].Text);
			});
			Assert.Single(app.Messages);
		}

		[Fact]
		public void OptFindsWholeMarksAndTheirMagnification()
		{
			// Zero at 100 m and marks of 1 MOA: 1.26 marks at 200 m.
			App.Seed(1, (7, "100"), (9, "29.089"), (12, "200"));
			App.Run(app => {
				app.Click("apri");
				app.Check("checkbox2").Checked = true;
				app.Click("calcola");
				app.Click("opt");
				Assert.Same(app["correzione"], app.Shown);
				// Trace: 15 X × 1.00 / 1.26 ≈ 11.9 X, the magnification at which the same drop is
				// exactly one mark.
				Assert.Equal(" 1.26 Tacche con 15.0 X", app["corrass"].Text);
				Assert.Equal(" 1.00 Tacche con 11.9 X", app["corropt"].Text);
				app.Click("ritornacorr");
				Assert.Same(app["balistica"], app.Shown);
			});
		}

		[Fact]
		public void OptNeedsACalculationInMarksOfAtLeastOneMark()
		{
			App.Seed(1, (7, "100"), (9, "29.089"), (12, "150"));
			App app = App.Run(a => {
				a.Press("apri", 'x');
				a.Click("opt");
				a.Click("calcola");
				a.Click("opt");
				a.Check("checkbox2").Checked = true;
				a.Click("calcola");
				a.Click("opt");
				Assert.Same(a["balistica"], a.Shown);
			});
			// One message for each refused opt: before any calculation, after a calculation in cm,
			// and when 150 m needs less than one mark.
			Assert.Equal(new[] {
				"Prima devi cliccare\r\n    < Calcola >",
				"Prima devi calcolare la\r\nCorrezione in Tacche",
				"Non disponibile quando la correzione è meno di una Tacca"
			}, app.Messages);
		}

		[Fact]
		public void TableRowsRunFromDistMinToDistMax()
		{
			App.Seed(1, (12, "150"));
			App app = App.Run(a => {
				a.Click("apri");
				a.Click("creatab");
				Assert.Same(a["tabbal"], a.Shown);
				Assert.Empty(a.Messages);
				// The rows come from the starting spinner values set in initialize, and no message
				// is shown.
				Assert.Equal(new[] { "100, 100", "150, 150", "200, 200" }, Rows(a, "tab").Rows.Cast<DataRow>().Select(r => r[0]));
				a.Spinner("distmin").Value = 50;
				a.Spinner("distmax").Value = 300;
				a.Spinner("delta").Value = 50;
				a.Check("checkbox8").Checked = true;
				a.Click("calctab");
				// 300 is over the limit and is cut back to 200, so the rows stop at 200.
				Assert.Equal(200, a.Spinner("distmax").Value);
				Assert.Equal(new[] { "50, 50", "100, 100", "150, 150", "200, 200" }, Rows(a, "tab").Rows.Cast<DataRow>().Select(r => r[0]));
				// Row 2 is 150 m and matches apri's 3.0 cm and -2.78 clicks, rounded.
				Assert.Equal("  3", Rows(a, "tab").Rows[2][1]);
				Assert.Equal(" -2.8", Rows(a, "tab").Rows[2][2]);
				Assert.Same(a["tabbalbis"], a.Shown);
				// checkbox8 also builds tabbis: a units row plus one row per distance gives 1 + 4
				// = 5 rows. Row 2 is 100 m and matches the values shown on altrivalori.
				Assert.Equal(5, Rows(a, "tabbis").Rows.Count);
				Assert.Equal(new object[] { "    100", "    3.1", "  2844", "    719" }, Rows(a, "tabbis").Rows[2].ItemArray);
				a.Click("ritorna3");
				Assert.Same(a["tabbal"], a.Shown);
				// ritorna3 clears checkbox8, and escitab leaves distanza at its 150.
				Assert.False(a.Check("checkbox8").Checked);
				a.Click("escitab");
				Assert.Same(a["balistica"], a.Shown);
				Assert.Equal(150, a.Spinner("distanza").Value);
			});
			Assert.Equal("Con la versione Demo la distanza di calcolo è limitata a 200 metri", app.Last);
		}

		[Fact]
		public void TableChecksItsLimits()
		{
			App.Seed(1, (12, "150"));
			App app = App.Run(a => {
				a.Click("apri");
				a.Click("creatab");
				// All three at 0: the step becomes 0 and the table is refused.
				a.Spinner("distmin").Value = 0;
				a.Spinner("distmax").Value = 0;
				a.Spinner("delta").Value = 0;
				a.Click("escitab");
				a.Click("creatab");
				Assert.Equal(0, Rows(a, "tab").Rows.Count);
				a.Spinner("distmin").Value = 5;
				a.Spinner("distmax").Value = 100;
				a.Click("calctab");
				// A distmin of 5 is raised to 10, with a message.
				Assert.Equal(10, a.Spinner("distmin").Value);
				Assert.Equal(10, Rows(a, "tab").Rows.Count);
				a.Spinner("distmin").Value = 150;
				a.Click("calctab");
				// A distmin of 150, above distmax 100, is brought down to 100.
				Assert.Equal(100, a.Spinner("distmin").Value);
				a.Spinner("delta").Value = 0;
				a.Click("calctab");
				Assert.Equal(0, Rows(a, "tab").Rows.Count);
				a.Spinner("distmin").Value = 10;
				// 10 to 1000 in steps of 1 would give 991 rows, so the table is refused with the
				// last message.
				a.Spinner("distmax").Value = 1000;
				a.Spinner("delta").Value = 1;
				a.Click("escitab");
				a.Click("creatab");
			});
			Assert.Equal(new[] {
				"Dmin deve essere > 10 metri",
				"Errore: DistMin > DistMax !!",
				"Il valore Delta deve essere maggiore di zero",
				"Dmin deve essere > 10 metri",
				"Errore: DistMin > DistMax !!",
				"Il valore Delta deve essere maggiore di zero",
				"Diminuire D_Max o aumentare Delta"
			}, app.Messages);
		}

		[Fact]
		public void TabellaltriBuildsBothTables()
		{
			App.Seed(1, (12, "150"));
			App.Run(app => {
				app.Click("apri");
				app.Click("calcola");
				app.Click("altri");
				app.Click("tabellaltri");
				Assert.Same(app["tabbalbis"], app.Shown);
				// tabellaltri sets ingrreale to 15, the same as ingrrealetris's starting value,
				// and builds both tables for 100, 150 and 200 m.
				Assert.Equal("15", app["ingrreale"].Text);
				Assert.Equal(3, Rows(app, "tab").Rows.Count);
				// Column 3 of tabbis holds velocities: a units row, then 719, 677 and 638 m/s for
				// 100, 150 and 200 m.
				Assert.Equal(new[] { "    [m/s]", "    719", "    677", "    638" }, Rows(app, "tabbis").Rows.Cast<DataRow>().Select(r => r[3]));
			});
		}
	}
}

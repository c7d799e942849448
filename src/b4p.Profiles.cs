/*
 * Handles several events of the main form. It checks the real increment against the maximum and
 * saves or loads a profile of 26 field values in one of three text files, picked by combobox2. It
 * also mirrors an angle control, opens two conversion panels and converts between millimetres and
 * MOA at a given distance. Saving and loading depend on one line order: __main_scrivi writes the
 * fields in the same sequence that __main_leggi reads into var__main_r[1..26] and assigns back, so
 * changing one means changing the other. Both open their stream under the htStreams key "_main_c1"
 * and close and remove it after use. Every handler catches any exception, reports it through
 * ShowError with its own name, and returns an empty string.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Dbasic;

namespace Dbasic {
	public partial class b4p {
	/// <summary>
	/// Runs when the real increment field loses focus. The commas are replaced with dots and
	/// written back into the field, so comma and dot input end up in the same form before the text
	/// is compared and parsed.
	/// </summary>
	private string __main_ingrrealebis_lostfocus() {
		try {
			__main_ingrrealebis.Text = __main_ingrrealebis.Text.Replace(','.ToString(cul), '.'.ToString(cul));
			// This is a string comparison, not a numeric one. "4" and "4.0" count as different and
			// turn the label red.
			if (__main_ingrrealebis.Text != __main_ingrmaxbis.Text) {
				// Red shows that the real value text is not the same as the maximum text.
				__main_ingrreale.ForeColor = Color.Red;
			} else {
				__main_ingrreale.ForeColor = Color.Black;
			}
			// This is a numeric check, made after the colour has already been set. For example,
			// real "5.5" against max "5" shows the error and returns focus to the field. Empty or
			// non-numeric text in either field throws here, and ShowError reports it.
			if (double.Parse(__main_ingrrealebis.Text, cul) > double.Parse(__main_ingrmaxbis.Text, cul)) {
				MessageBox.Show("Errore!\r\nIngr. Reale > Ingr. Max ", "Wolf_Pocket");
				__main_ingrrealebis.Focus();
			} else if (__main_combobox1.SelectedIndex.ToString(cul) == "5") {
				MessageBox.Show("Selezionare il 'Numero di Tacche' e il valore 'mm x Tacca a 100 m'\r\nPoi premere 'Calcola Distanze'", "Wolf_Pocket");
				__main_ingrrealebis.BackColor = Color.FromArgb(255, 255, 255);
				__main_checkbox7.Checked = true;
				// The six distance labels are cleared to a single space, so results left from
				// earlier no longer show until the user recalculates.
				__main_d1.Text = (" ");
				__main_d2.Text = (" ");
				__main_d3.Text = (" ");
				__main_d4.Text = (" ");
				__main_d5.Text = (" ");
				__main_d6.Text = (" ");
				__main_ingrreale.Text = __main_ingrrealebis.Text;
			}
			return "";
		} catch (Exception e) {
			ShowError(e, "_main_ingrrealebis_lostfocus");
			return "";
		}
	}
	private string __main_scrivi() {
		try {
			bool fileWritten = false;
			string selectedCar;
			// The selected index is compared as text. When nothing is selected it is "-1", which
			// matches none of the branches, so no file is written.
			selectedCar = __main_combobox2.SelectedIndex.ToString(cul);
			while (true) {
				if (selectedCar == "0") {
					// The false argument replaces any earlier contents of the file. Text is
					// written as ASCII, so characters outside ASCII, such as accented letters in
					// the comment, are not kept as typed.
					htStreams.Add(("_main_c1"), new CStreamWriter(Path.Combine(b4pdir, "Car1.txt"), false, Encoding.ASCII));
					{
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_calibro.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_pesopalla.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_veliniz.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_coeffbal.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_hmira.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_moaclick.SelectedIndex.ToString(cul));
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_zero.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_ingrmax.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_mmtacca.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_moatacca.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_offset.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_distanza.Value.ToString(cul));
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_angsito.Value.ToString(cul));
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_quota.Value.ToString(cul));
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_temp.Value.ToString(cul));
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_velvento.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_ingrreale.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_hmaxgee.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_commento.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_combobox1.SelectedIndex.ToString(cul));
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_mm1.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_mm2.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_mm3.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_mm4.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_mm5.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_mm6.Text);
						// Closing pushes the buffered lines out to the file. Removing the key lets
						// the next save or load add "_main_c1" again.
						if (htStreams.Contains("_main_c1")) {
							((IStream)htStreams[("_main_c1")]).Close();
							htStreams.Remove("_main_c1");
							GC.Collect();
						}
					}
					fileWritten = true;
				} else if (selectedCar == "1") {
					// This branch is the same as the Car1 branch but writes Car2.txt. The 26 lines
					// must stay in the same order as the other branches and as __main_leggi.
					htStreams.Add(("_main_c1"), new CStreamWriter(Path.Combine(b4pdir, "Car2.txt"), false, Encoding.ASCII));
					{
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_calibro.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_pesopalla.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_veliniz.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_coeffbal.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_hmira.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_moaclick.SelectedIndex.ToString(cul));
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_zero.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_ingrmax.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_mmtacca.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_moatacca.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_offset.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_distanza.Value.ToString(cul));
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_angsito.Value.ToString(cul));
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_quota.Value.ToString(cul));
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_temp.Value.ToString(cul));
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_velvento.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_ingrreale.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_hmaxgee.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_commento.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_combobox1.SelectedIndex.ToString(cul));
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_mm1.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_mm2.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_mm3.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_mm4.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_mm5.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_mm6.Text);
						if (htStreams.Contains("_main_c1")) {
							((IStream)htStreams[("_main_c1")]).Close();
							htStreams.Remove("_main_c1");
							GC.Collect();
						}
					}
					fileWritten = true;
				} else if (selectedCar == "2") {
					// This branch writes Car3.txt with the same 26-line layout.
					htStreams.Add(("_main_c1"), new CStreamWriter(Path.Combine(b4pdir, "Car3.txt"), false, Encoding.ASCII));
					{
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_calibro.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_pesopalla.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_veliniz.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_coeffbal.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_hmira.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_moaclick.SelectedIndex.ToString(cul));
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_zero.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_ingrmax.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_mmtacca.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_moatacca.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_offset.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_distanza.Value.ToString(cul));
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_angsito.Value.ToString(cul));
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_quota.Value.ToString(cul));
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_temp.Value.ToString(cul));
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_velvento.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_ingrreale.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_hmaxgee.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_commento.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_combobox1.SelectedIndex.ToString(cul));
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_mm1.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_mm2.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_mm3.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_mm4.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_mm5.Text);
						((StreamWriter)htStreams[("_main_c1")]).WriteLine(__main_mm6.Text);
						if (htStreams.Contains("_main_c1")) {
							((IStream)htStreams[("_main_c1")]).Close();
							htStreams.Remove("_main_c1");
							GC.Collect();
						}
					}
					fileWritten = true;
				}
				if (fileWritten || !(selectedCar == "")) break;
				selectedCar = "0";
			}
			return "";
		} catch (Exception e) {
			ShowError(e, "_main_scrivi");
			return "";
		}
	}
	private string __main_leggi() {
		try {
			bool fileLoaded = false;
			string selectedCar;
			// For an index outside 0–2 no file is read. The controls are then set from whatever
			// var__main_r holds from an earlier load, and null entries become empty text or 0.
			selectedCar = __main_combobox2.SelectedIndex.ToString(cul);
			while (true) {
				if (selectedCar == "0") {
					htStreams.Add(("_main_c1"), new CStreamReader(Path.Combine(b4pdir, "Car1.txt"), Encoding.ASCII));
					// var__main_i is a double counter stored outside this method. It is cast to
					// int to index the array.
					var__main_i = 1d;
					for (; var__main_i <= 26; var__main_i += 1d) {
						// ReadLine returns null once the file has no more lines, so lines missing
						// from a short file are stored as "@eof@".
						var__main_r[(int)var__main_i] = ((StreamReader)htStreams[("_main_c1")]).ReadLine() ?? "@eof@";
					}
					if (htStreams.Contains("_main_c1")) {
						((IStream)htStreams[("_main_c1")]).Close();
						htStreams.Remove("_main_c1");
						GC.Collect();
					}
					fileLoaded = true;
				} else if (selectedCar == "1") {
					htStreams.Add(("_main_c1"), new CStreamReader(Path.Combine(b4pdir, "Car2.txt"), Encoding.ASCII));
					var__main_i = 1d;
					for (; var__main_i <= 26; var__main_i += 1d) {
						var__main_r[(int)var__main_i] = ((StreamReader)htStreams[("_main_c1")]).ReadLine() ?? "@eof@";
					}
					if (htStreams.Contains("_main_c1")) {
						((IStream)htStreams[("_main_c1")]).Close();
						htStreams.Remove("_main_c1");
						GC.Collect();
					}
					fileLoaded = true;
				} else if (selectedCar == "2") {
					htStreams.Add(("_main_c1"), new CStreamReader(Path.Combine(b4pdir, "Car3.txt"), Encoding.ASCII));
					var__main_i = 1d;
					for (; var__main_i <= 26; var__main_i += 1d) {
						var__main_r[(int)var__main_i] = ((StreamReader)htStreams[("_main_c1")]).ReadLine() ?? "@eof@";
					}
					if (htStreams.Contains("_main_c1")) {
						((IStream)htStreams[("_main_c1")]).Close();
						htStreams.Remove("_main_c1");
						GC.Collect();
					}
					fileLoaded = true;
				}
				if (fileLoaded || !(selectedCar == "")) break;
				selectedCar = "0";
			}
			// The null checks cover array entries that no read has ever filled.
			__main_calibro.Text = var__main_r[1] == null ? "" : var__main_r[1];
			__main_pesopalla.Text = var__main_r[2] == null ? "" : var__main_r[2];
			__main_veliniz.Text = var__main_r[3] == null ? "" : var__main_r[3];
			__main_coeffbal.Text = var__main_r[4] == null ? "" : var__main_r[4];
			__main_hmira.Text = var__main_r[5] == null ? "" : var__main_r[5];
			__main_moaclick.SelectedIndex = (int) (var__main_r[6] == null ? 0d : double.Parse(var__main_r[6] == "" ? "0" : var__main_r[6], cul));
			__main_zero.Text = var__main_r[7] == null ? "" : var__main_r[7];
			__main_ingrmax.Text = var__main_r[8] == null ? "" : var__main_r[8];
			__main_mmtacca.Text = var__main_r[9] == null ? "" : var__main_r[9];
			__main_moatacca.Text = var__main_r[10] == null ? "" : var__main_r[10];
			__main_offset.Text = var__main_r[11] == null ? "" : var__main_r[11];
			// The (int) cast drops any fraction, so "12.7" would give 12. Saved values come from
			// Value.ToString, so they are normally whole numbers.
			__main_distanza.Value = (int) (var__main_r[12] == null ? 0d : double.Parse(var__main_r[12] == "" ? "0" : var__main_r[12], cul));
			__main_angsito.Value = (int) (var__main_r[13] == null ? 0d : double.Parse(var__main_r[13] == "" ? "0" : var__main_r[13], cul));
			__main_quota.Value = (int) (var__main_r[14] == null ? 0d : double.Parse(var__main_r[14] == "" ? "0" : var__main_r[14], cul));
			__main_temp.Value = (int) (var__main_r[15] == null ? 0d : double.Parse(var__main_r[15] == "" ? "0" : var__main_r[15], cul));
			// Text fields take "@eof@" as their literal text without error. For example, a 20-line
			// file fills mm1 to mm6 with "@eof@".
			__main_velvento.Text = var__main_r[16] == null ? "" : var__main_r[16];
			__main_ingrreale.Text = var__main_r[17] == null ? "" : var__main_r[17];
			__main_hmaxgee.Text = var__main_r[18] == null ? "" : var__main_r[18];
			__main_commento.Text = var__main_r[19] == null ? "" : var__main_r[19];
			__main_combobox1.SelectedIndex = (int) (var__main_r[20] == null ? 0d : double.Parse(var__main_r[20] == "" ? "0" : var__main_r[20], cul));
			__main_mm1.Text = var__main_r[21] == null ? "" : var__main_r[21];
			__main_mm2.Text = var__main_r[22] == null ? "" : var__main_r[22];
			__main_mm3.Text = var__main_r[23] == null ? "" : var__main_r[23];
			__main_mm4.Text = var__main_r[24] == null ? "" : var__main_r[24];
			__main_mm5.Text = var__main_r[25] == null ? "" : var__main_r[25];
			__main_mm6.Text = var__main_r[26] == null ? "" : var__main_r[26];
			return "";
		} catch (Exception e) {
			ShowError(e, "_main_leggi");
			return "";
		}
	}
	/// <summary>
	/// Mirrors angsitobis into angsito. The value is converted to double and then cast to int, so
	/// any fraction is dropped; for example, 3.9 would become 3.
	/// </summary>
	private string __main_angsitobis_valuechanged() {
		try {
			__main_angsito.Value = (int)(double)__main_angsitobis.Value;
			return "";
		} catch (Exception e) {
			ShowError(e, "_main_angsitobis_valuechanged");
			return "";
		}
	}
	private string __main_button9_click() {
		try {
			// Opens the conversion panel. Nothing is calculated here.
			__main_conversioni.show();
			return "";
		} catch (Exception e) {
			ShowError(e, "_main_button9_click");
			return "";
		}
	}
	private string __main_button8_click() {
		try {
			// Opens the mm/MOA conversion panel and puts focus in the millimetre entry field, so
			// typing starts there.
			__main_convmmamoa.show();
			__main_mmconv.Focus();
			return "";
		} catch (Exception e) {
			ShowError(e, "_main_button8_click");
			return "";
		}
	}
	/// <summary>
	/// Converts millimetres to MOA at the distance in __main_distcalc.
	/// </summary>
	private string __main_button10_click() {
		try {
			// The comma-to-dot replacement is written back into both text boxes, so the user sees
			// the text that was parsed.
			__main_mmconv.Text = __main_mmconv.Text.Replace(','.ToString(cul), '.'.ToString(cul));
			__main_distcalc.Text = __main_distcalc.Text.Replace(','.ToString(cul), '.'.ToString(cul));
			// Converts millimetres to MOA using 29.089 mm per MOA at 100 m, scaled to the
			// distance. For example, 29.089 mm at 100 m gives "1.00", and 58.178 mm at 200 m also
			// gives "1.00". Empty or non-numeric text throws and is reported by ShowError. A
			// distance of 0 does not throw; the result is formatted as infinity or NaN text.
			__main_moaconv.Text = (double.Parse(__main_mmconv.Text, cul) / 29.089 * 100 / double.Parse(__main_distcalc.Text, cul)).ToString("0.00", cul);
			return "";
		} catch (Exception e) {
			ShowError(e, "_main_button10_click");
			return "";
		}
	}
	/// <summary>
	/// Converts MOA to millimetres. It uses the same __main_distcalc distance box as the mm-to-MOA
	/// button.
	/// </summary>
	private string __main_button11_click() {
		try {
			// Both inputs are normalised from comma to dot before parsing, in the same way as the
			// mm-to-MOA conversion.
			__main_moaconvbis.Text = __main_moaconvbis.Text.Replace(','.ToString(cul), '.'.ToString(cul));
			__main_distcalc.Text = __main_distcalc.Text.Replace(','.ToString(cul), '.'.ToString(cul));
			// This is the inverse of the mm-to-MOA conversion: MOA × 29.089 × distance / 100. For
			// example, 1 MOA at 300 m gives 87.267 mm, which displays as "87.3". As with the other
			// conversion, empty or non-numeric input throws.
			__main_mmconvbis.Text = (double.Parse(__main_moaconvbis.Text, cul) * 29.089 * double.Parse(__main_distcalc.Text, cul) / 100).ToString("0.0", cul);
			return "";
		} catch (Exception e) {
			ShowError(e, "_main_button11_click");
			return "";
		}
	}
	}
}

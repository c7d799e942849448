using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Dbasic;

namespace Dbasic {
	public partial class b4p {
	private string __main_ingrrealebis_lostfocus() {
		try {
			// Turns a decimal comma into a point so that the double.Parse calls below read the
			// text with cul.
			__main_ingrrealebis.Text = __main_ingrrealebis.Text.Replace(','.ToString(cul), '.'.ToString(cul));
			// This is a string comparison, not a numeric one. "4" and "4.0" count as different and
			// turn the label red. -65536 is opaque red and -16777216 is opaque black in ARGB.
			if (__main_ingrrealebis.Text != __main_ingrmaxbis.Text) {
				__main_ingrreale.ForeColor = Color.FromArgb(-65536);
			} else {
				__main_ingrreale.ForeColor = Color.FromArgb(-16777216);
			}
			// Either field being empty or non-numeric throws here, and the error is reported
			// through ShowError. When the value is too large, focus goes back to the field so it
			// can be corrected.
			if (double.Parse(__main_ingrrealebis.Text, cul) > double.Parse(__main_ingrmaxbis.Text, cul)) {
				MessageBox.Show("Errore!\r\nIngr. Reale > Ingr. Max ", "Wolf_Pocket");
				__main_ingrrealebis.Focus();
			} else if (__main_combobox1.SelectedIndex.ToString(cul) == "5") {
				MessageBox.Show("Selezionare il 'Numero di Tacche' e il valore 'mm x Tacca a 100 m'\r\nPoi premere 'Calcola Distanze'", "Wolf_Pocket");
				__main_ingrrealebis.BackColor = Color.FromArgb(255, 255, 255);
				__main_checkbox7.Checked = true;
				// The six distance fields are set to a single space, not emptied, until "Calcola
				// Distanze" fills them again.
				__main_d1.Text = (" ");
				__main_d2.Text = (" ");
				__main_d3.Text = (" ");
				__main_d4.Text = (" ");
				__main_d5.Text = (" ");
				__main_d6.Text = (" ");
				// The actual magnification is copied to __main_ingrreale only on this path. On the
				// other paths it keeps its previous value.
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
			bool res0001 = false;
			string switchValue0001;
			switchValue0001 = __main_combobox2.SelectedIndex.ToString(cul);
			while (true) {
				if (switchValue0001 == ("0").ToLower(cul)) {
					// Every WriteLine below defines one line of the profile file. Their order must
					// match the indices used in __main_leggi. The file is overwritten, not
					// appended. Encoding.ASCII replaces any non-ASCII character, for example in
					// the comment field, with '?'.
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
						// Closing is what flushes the lines to disk. If a WriteLine throws first,
						// the stream stays open and remains registered under "_main_c1".
						if (htStreams.Contains("_main_c1")) {
							((IStream)htStreams[("_main_c1")]).Close();
							htStreams.Remove("_main_c1");
							GC.Collect();
						}
					}
					res0001 = true;
				} else if (switchValue0001 == ("1").ToLower(cul)) {
					// The second profile uses the same 26-line layout as Car1.txt.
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
					res0001 = true;
				} else if (switchValue0001 == ("2").ToLower(cul)) {
					// The third profile uses the same 26-line layout as Car1.txt.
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
					res0001 = true;
				}
				// SelectedIndex.ToString never yields "", so the loop always ends after one pass.
				// With no selection the value is "-1": no branch matches, and nothing is read or
				// written.
				if (res0001 || !(switchValue0001 == "")) break;
				switchValue0001 = ("0").ToLower(cul);
			}
			return "";
		} catch (Exception e) {
			ShowError(e, "_main_scrivi");
			return "";
		}
	}
	private string __main_leggi() {
		try {
			string temp0001, temp0002, temp0003, temp0004, temp0005, temp0006, temp0007, temp0008, temp0009, temp0010, temp0011, temp0012, temp0013, temp0014, temp0015, temp0016, temp0017, temp0018, temp0019, temp0020, temp0021, temp0022, temp0023, temp0024, temp0025, temp0026, temp0027, temp0028, temp0029;
			bool res0001 = false;
			string switchValue0001;
			switchValue0001 = __main_combobox2.SelectedIndex.ToString(cul);
			while (true) {
				if (switchValue0001 == ("0").ToLower(cul)) {
					// The same key "_main_c1" is used for reading and writing, so only one profile
					// stream can be registered at a time.
					htStreams.Add(("_main_c1"), new CStreamReader(Path.Combine(b4pdir, "Car1.txt"), Encoding.ASCII));
					var__main_i = 1d;
					double ForEachEnd0001 = 26;
					// Slots 1 to 26 of var__main_r are filled in the same order __main_scrivi
					// writes them. Slot 0 is not used. The counter is a double and is cast to int
					// for indexing.
					for (double endd0002 = var__main_i; endd0002 <= ForEachEnd0001; endd0002 = var__main_i += 1d) {
						// A file shorter than 26 lines fills the remaining slots with "@eof@".
						// That text is later copied into the text boxes, and the first numeric
						// field that receives it throws in double.Parse. Fields after that point
						// keep their old values.
						var__main_r[(int)var__main_i] = ((temp0001 = ((StreamReader)htStreams[("_main_c1")]).ReadLine()) == null ? "@eof@" : temp0001);
					}
					if (htStreams.Contains("_main_c1")) {
						((IStream)htStreams[("_main_c1")]).Close();
						htStreams.Remove("_main_c1");
						GC.Collect();
					}
					res0001 = true;
				} else if (switchValue0001 == ("1").ToLower(cul)) {
					htStreams.Add(("_main_c1"), new CStreamReader(Path.Combine(b4pdir, "Car2.txt"), Encoding.ASCII));
					var__main_i = 1d;
					double ForEachEnd0003 = 26;
					for (double endd0004 = var__main_i; endd0004 <= ForEachEnd0003; endd0004 = var__main_i += 1d) {
						var__main_r[(int)var__main_i] = ((temp0002 = ((StreamReader)htStreams[("_main_c1")]).ReadLine()) == null ? "@eof@" : temp0002);
					}
					if (htStreams.Contains("_main_c1")) {
						((IStream)htStreams[("_main_c1")]).Close();
						htStreams.Remove("_main_c1");
						GC.Collect();
					}
					res0001 = true;
				} else if (switchValue0001 == ("2").ToLower(cul)) {
					htStreams.Add(("_main_c1"), new CStreamReader(Path.Combine(b4pdir, "Car3.txt"), Encoding.ASCII));
					var__main_i = 1d;
					double ForEachEnd0005 = 26;
					for (double endd0006 = var__main_i; endd0006 <= ForEachEnd0005; endd0006 = var__main_i += 1d) {
						var__main_r[(int)var__main_i] = ((temp0003 = ((StreamReader)htStreams[("_main_c1")]).ReadLine()) == null ? "@eof@" : temp0003);
					}
					if (htStreams.Contains("_main_c1")) {
						((IStream)htStreams[("_main_c1")]).Close();
						htStreams.Remove("_main_c1");
						GC.Collect();
					}
					res0001 = true;
				}
				if (res0001 || !(switchValue0001 == "")) break;
				switchValue0001 = ("0").ToLower(cul);
			}
			// If no profile branch ran, var__main_r still holds whatever was loaded last time, and
			// those values are applied again.
			__main_calibro.Text = (temp0004 = var__main_r[1]) == null ? "" : temp0004;
			__main_pesopalla.Text = (temp0005 = var__main_r[2]) == null ? "" : temp0005;
			__main_veliniz.Text = (temp0006 = var__main_r[3]) == null ? "" : temp0006;
			__main_coeffbal.Text = (temp0007 = var__main_r[4]) == null ? "" : temp0007;
			__main_hmira.Text = (temp0008 = var__main_r[5]) == null ? "" : temp0008;
			// An empty line is read as 0. Fractions are truncated by the int cast. A value outside
			// the control's range throws and stops the remaining assignments.
			__main_moaclick.SelectedIndex = (int) ((temp0009 = var__main_r[6]) == null ? 0d : double.Parse(temp0009 == "" ? "0" : temp0009, cul));
			__main_zero.Text = (temp0010 = var__main_r[7]) == null ? "" : temp0010;
			__main_ingrmax.Text = (temp0011 = var__main_r[8]) == null ? "" : temp0011;
			__main_mmtacca.Text = (temp0012 = var__main_r[9]) == null ? "" : temp0012;
			__main_moatacca.Text = (temp0013 = var__main_r[10]) == null ? "" : temp0013;
			__main_offset.Text = (temp0014 = var__main_r[11]) == null ? "" : temp0014;
			__main_distanza.Value = (int) ((temp0015 = var__main_r[12]) == null ? 0d : double.Parse(temp0015 == "" ? "0" : temp0015, cul));
			__main_angsito.Value = (int) ((temp0016 = var__main_r[13]) == null ? 0d : double.Parse(temp0016 == "" ? "0" : temp0016, cul));
			__main_quota.Value = (int) ((temp0017 = var__main_r[14]) == null ? 0d : double.Parse(temp0017 == "" ? "0" : temp0017, cul));
			__main_temp.Value = (int) ((temp0018 = var__main_r[15]) == null ? 0d : double.Parse(temp0018 == "" ? "0" : temp0018, cul));
			__main_velvento.Text = (temp0019 = var__main_r[16]) == null ? "" : temp0019;
			__main_ingrreale.Text = (temp0020 = var__main_r[17]) == null ? "" : temp0020;
			__main_hmaxgee.Text = (temp0021 = var__main_r[18]) == null ? "" : temp0021;
			__main_commento.Text = (temp0022 = var__main_r[19]) == null ? "" : temp0022;
			__main_combobox1.SelectedIndex = (int) ((temp0023 = var__main_r[20]) == null ? 0d : double.Parse(temp0023 == "" ? "0" : temp0023, cul));
			__main_mm1.Text = (temp0024 = var__main_r[21]) == null ? "" : temp0024;
			__main_mm2.Text = (temp0025 = var__main_r[22]) == null ? "" : temp0025;
			__main_mm3.Text = (temp0026 = var__main_r[23]) == null ? "" : temp0026;
			__main_mm4.Text = (temp0027 = var__main_r[24]) == null ? "" : temp0027;
			__main_mm5.Text = (temp0028 = var__main_r[25]) == null ? "" : temp0028;
			__main_mm6.Text = (temp0029 = var__main_r[26]) == null ? "" : temp0029;
			return "";
		} catch (Exception e) {
			ShowError(e, "_main_leggi");
			return "";
		}
	}
	private string __main_angsitobis_valuechanged() {
		try {
			// The cast truncates any fractional part of the value.
			__main_angsito.Value = (int)(double)__main_angsitobis.Value;
			return "";
		} catch (Exception e) {
			ShowError(e, "_main_angsitobis_valuechanged");
			return "";
		}
	}
	private string __main_button9_click() {
		try {
			__main_conversioni.show();
			return "";
		} catch (Exception e) {
			ShowError(e, "_main_button9_click");
			return "";
		}
	}
	private string __main_button8_click() {
		try {
			__main_convmmamoa.show();
			// Puts the cursor in the millimetre field as soon as the converter appears.
			__main_mmconv.Focus();
			return "";
		} catch (Exception e) {
			ShowError(e, "_main_button8_click");
			return "";
		}
	}
	private string __main_button10_click() {
		try {
			// Both inputs are normalised to a decimal point before parsing. The rewritten text
			// stays visible in the fields.
			__main_mmconv.Text = __main_mmconv.Text.Replace(','.ToString(cul), '.'.ToString(cul));
			__main_distcalc.Text = __main_distcalc.Text.Replace(','.ToString(cul), '.'.ToString(cul));
			string temp0001;
			// Converts millimetres to MOA using 29.089 mm per MOA at 100 m, scaled to the
			// distance. For example, 29.089 mm at 100 m gives "1.00", and 58.178 mm at 200 m also
			// gives "1.00". The format "0.00" never starts with "d", so only the floating-point
			// branch runs. Empty or non-numeric text throws and is reported by ShowError. A
			// distance of 0 does not throw; the result is formatted as infinity or NaN text.
			__main_moaconv.Text = ((temp0001 = ("0.00").ToLower(cul)).StartsWith("d")) ? ((int)(double.Parse(__main_mmconv.Text, cul) / 29.089 * 100 / double.Parse(__main_distcalc.Text, cul))).ToString(temp0001, cul) : (double.Parse(__main_mmconv.Text, cul) / 29.089 * 100 / double.Parse(__main_distcalc.Text, cul)).ToString(temp0001, cul);
			return "";
		} catch (Exception e) {
			ShowError(e, "_main_button10_click");
			return "";
		}
	}
	private string __main_button11_click() {
		try {
			// The shared distance field is normalised here as well, because either button may be
			// pressed first.
			__main_moaconvbis.Text = __main_moaconvbis.Text.Replace(','.ToString(cul), '.'.ToString(cul));
			__main_distcalc.Text = __main_distcalc.Text.Replace(','.ToString(cul), '.'.ToString(cul));
			string temp0001;
			// This is the inverse of the mm-to-MOA conversion: MOA × 29.089 × distance / 100. For
			// example, 1 MOA at 300 m gives 87.267 mm, which displays as "87.3". As with the other
			// conversion, the "0.0" format keeps the floating-point branch, and empty or
			// non-numeric input throws.
			__main_mmconvbis.Text = ((temp0001 = ("0.0").ToLower(cul)).StartsWith("d")) ? ((int)(double.Parse(__main_moaconvbis.Text, cul) * 29.089 * double.Parse(__main_distcalc.Text, cul) / 100)).ToString(temp0001, cul) : (double.Parse(__main_moaconvbis.Text, cul) * 29.089 * double.Parse(__main_distcalc.Text, cul) / 100).ToString(temp0001, cul);
			return "";
		} catch (Exception e) {
			ShowError(e, "_main_button11_click");
			return "";
		}
	}
	}
}

/*
 * Handlers on the partial class b4p that react to a combo-box choice and to focus leaving pairs of
 * numeric text fields. The selection handler first sets enabled, visible and checked states and
 * default values for one of eight indexes. It then fills the six mm fields (and for index 7 the
 * six moa fields) and finally invokes the routine registered in htSubs under the Calcmoa name.
 * Each lostfocus handler turns commas into points in its own field, parses it with the culture in
 * cul, converts by a fixed factor or linear formula and writes the formatted result into its
 * partner field. Every handler catches any exception, passes it to ShowError with its own name and
 * returns "".
 */
using System;
using System.Windows.Forms;

using Dbasic;
using Dbasic.EnhancedControls;
namespace Dbasic{
	public partial class b4p{

		/// <summary>
		/// Runs on a change of combobox1; the index and value arguments are not read, and the
		/// choice comes from SelectedIndex. Indexes 0 to 4 share one layout and differ only in the
		/// mmtacca and offset defaults. Index 5 unlocks mmtacca, offset and numtacche, while 6 and
		/// 7 hide the entry fields and clear checkbox7. An index outside 0–7, such as -1 with
		/// nothing selected, matches no branch, so only the lines after the chain and the final
		/// Calcmoa call take effect.
		/// </summary>
		string __main_combobox1_selectionchanged(string var__main_index, string var__main_value)
		{
			try
			{
				// SelectedIndex is compared as text formatted with cul. The ifs are independent
				// rather than else-if, but at most one can match because the index is fixed for
				// the call.
				if (__main_combobox1.SelectedIndex.ToString(cul) ==  "0")
				{
					{
						__main_mmtacca.Enabled = false;
						__main_mmtacca.Text = "58.2";
						__main_offset.Text = "0";
						__main_label89.Visible = false;
						__main_checkbox2.Enabled = true;
						__main_label37.Visible = true;
						__main_mmtacca.Visible = true;
						__main_label135.Visible = false;
						__main_moatacca.Visible = false;
						__main_offset.Visible = false;
						__main_checkbox7.Checked = true;
						__main_numtacche.Value = 6;
						__main_numtacche.Enabled = false;
					}
				}
				if (__main_combobox1.SelectedIndex.ToString(cul) ==  "1")
				{
					{
						__main_mmtacca.Enabled = false;
						__main_mmtacca.Text = "50";
						__main_offset.Text = "0";
						__main_label89.Visible = false;
						__main_checkbox2.Enabled = true;
						__main_label37.Visible = true;
						__main_mmtacca.Visible = true;
						__main_label135.Visible = false;
						__main_moatacca.Visible = false;
						__main_offset.Visible = false;
						__main_checkbox7.Checked = true;
						__main_numtacche.Value = 6;
						__main_numtacche.Enabled = false;
					}
				}
				if (__main_combobox1.SelectedIndex.ToString(cul) ==  "2")
				{
					{
						__main_mmtacca.Enabled = false;
						__main_mmtacca.Text = "100";
						__main_offset.Text = "0.5";
						__main_label89.Visible = false;
						__main_checkbox2.Enabled = true;
						__main_label37.Visible = true;
						__main_mmtacca.Visible = true;
						__main_label135.Visible = false;
						__main_moatacca.Visible = false;
						__main_offset.Visible = false;
						__main_checkbox7.Checked = true;
						__main_numtacche.Value = 6;
						__main_numtacche.Enabled = false;
					}
				}
				if (__main_combobox1.SelectedIndex.ToString(cul) ==  "3")
				{
					{
						__main_mmtacca.Enabled = false;
						__main_mmtacca.Text = "100";
						__main_offset.Text = "0";
						__main_label89.Visible = false;
						__main_checkbox2.Enabled = true;
						__main_label37.Visible = true;
						__main_mmtacca.Visible = true;
						__main_label135.Visible = false;
						__main_moatacca.Visible = false;
						__main_offset.Visible = false;
						__main_checkbox7.Checked = true;
						__main_numtacche.Value = 6;
						__main_numtacche.Enabled = false;
					}
				}
				if (__main_combobox1.SelectedIndex.ToString(cul) ==  "4")
				{
					{
						__main_mmtacca.Enabled = false;
						__main_mmtacca.Text = "100";
						__main_offset.Text = "0";
						__main_label89.Visible = false;
						__main_checkbox2.Enabled = true;
						__main_label37.Visible = true;
						__main_mmtacca.Visible = true;
						__main_label135.Visible = false;
						__main_moatacca.Visible = false;
						__main_offset.Visible = false;
						__main_checkbox7.Checked = true;
						__main_numtacche.Value = 6;
						__main_numtacche.Enabled = false;
					}
				}
				// Index 5 sets no text in mmtacca or offset, so whatever they held before stays
				// and is only comma-normalised below.
				if (__main_combobox1.SelectedIndex.ToString(cul) ==  "5")
				{
					{
						__main_mmtacca.Enabled = true;
						__main_offset.Enabled = true;
						__main_label89.Visible = true;
						__main_offset.Visible = false;
						__main_checkbox2.Enabled = true;
						__main_label37.Visible = false;
						__main_mmtacca.Visible = false;
						__main_label135.Visible = false;
						__main_moatacca.Visible = false;
						__main_checkbox7.Checked = true;
						__main_numtacche.Value = 6;
						__main_numtacche.Enabled = true;
					}
				}
				// Index 6 leaves numtacche's value and enabled state as the previous choice left
				// them.
				if (__main_combobox1.SelectedIndex.ToString(cul) ==  "6")
				{
					{
						__main_label37.Visible = false;
						__main_mmtacca.Visible = false;
						__main_label135.Visible = false;
						__main_moatacca.Visible = false;
						__main_offset.Visible = false;
						__main_label89.Visible = false;
						__main_checkbox2.Enabled = true;
						__main_checkbox7.Checked = false;
					}
				}
				if (__main_combobox1.SelectedIndex.ToString(cul) ==  "7")
				{
					{
						__main_offset.Text = "0";
						__main_label89.Visible = false;
						__main_label37.Visible = false;
						__main_mmtacca.Visible = false;
						__main_label135.Visible = false;
						__main_moatacca.Visible = false;
						__main_offset.Visible = false;
						__main_checkbox2.Enabled = true;
						__main_checkbox7.Checked = false;
						__main_numtacche.Value = 4;
						__main_numtacche.Enabled = false;
					}
				}
				// Commas become points after the branches, so the defaults and any text kept from
				// earlier are in point form before other code parses them with cul.
				__main_offset.Text = __main_offset.Text.Replace(',', '.');
				__main_mmtacca.Text = __main_mmtacca.Text.Replace(',', '.');
				__main_checkbox6.Checked = true;
				bool done = false;
				// The loop evaluates this index once; each branch sets done, and the trailing
				// break ends the loop after a single pass.
				string cond = (__main_combobox1.SelectedIndex).ToString(cul);

				while (true)
				{
					if (cond ==  "0")
					{
						// The five further fields are multiples of mm1, read back through
						// double.Parse; for index 1, "50" gives 100, 150, 200, 250 and 300.
						__main_mm1.Text = "58.2";
						__main_mm2.Text = ((double.Parse(__main_mm1.Text, cul) * 2)).ToString(cul);
						__main_mm3.Text = ((double.Parse(__main_mm1.Text, cul) * 3)).ToString(cul);
						__main_mm4.Text = ((double.Parse(__main_mm1.Text, cul) * 4)).ToString(cul);
						__main_mm5.Text = ((double.Parse(__main_mm1.Text, cul) * 5)).ToString(cul);
						__main_mm6.Text = ((double.Parse(__main_mm1.Text, cul) * 6)).ToString(cul);

						done = true;

					}
					else if (cond ==  "1")
					{
						__main_mm1.Text = "50";
						__main_mm2.Text = ((double.Parse(__main_mm1.Text, cul) * 2)).ToString(cul);
						__main_mm3.Text = ((double.Parse(__main_mm1.Text, cul) * 3)).ToString(cul);
						__main_mm4.Text = ((double.Parse(__main_mm1.Text, cul) * 4)).ToString(cul);
						__main_mm5.Text = ((double.Parse(__main_mm1.Text, cul) * 5)).ToString(cul);
						__main_mm6.Text = ((double.Parse(__main_mm1.Text, cul) * 6)).ToString(cul);

						done = true;

					}
					else if (cond ==  "2")
					{
						__main_mm1.Text = "100";
						__main_mm2.Text = ((double.Parse(__main_mm1.Text, cul) * 2)).ToString(cul);
						__main_mm3.Text = ((double.Parse(__main_mm1.Text, cul) * 3)).ToString(cul);
						__main_mm4.Text = ((double.Parse(__main_mm1.Text, cul) * 4)).ToString(cul);
						__main_mm5.Text = ((double.Parse(__main_mm1.Text, cul) * 5)).ToString(cul);
						__main_mm6.Text = ((double.Parse(__main_mm1.Text, cul) * 6)).ToString(cul);

						done = true;

					}
					else if (cond ==  "3")
					{
						__main_mm1.Text = "100";
						__main_mm2.Text = ((double.Parse(__main_mm1.Text, cul) * 2)).ToString(cul);
						__main_mm3.Text = ((double.Parse(__main_mm1.Text, cul) * 3)).ToString(cul);
						__main_mm4.Text = ((double.Parse(__main_mm1.Text, cul) * 4)).ToString(cul);
						__main_mm5.Text = ((double.Parse(__main_mm1.Text, cul) * 5)).ToString(cul);
						__main_mm6.Text = ((double.Parse(__main_mm1.Text, cul) * 6)).ToString(cul);

						done = true;

					}
					else if (cond ==  "4")
					{
						__main_mm1.Text = "100";
						__main_mm2.Text = ((double.Parse(__main_mm1.Text, cul) * 2)).ToString(cul);
						__main_mm3.Text = ((double.Parse(__main_mm1.Text, cul) * 3)).ToString(cul);
						__main_mm4.Text = ((double.Parse(__main_mm1.Text, cul) * 4)).ToString(cul);
						__main_mm5.Text = ((double.Parse(__main_mm1.Text, cul) * 5)).ToString(cul);
						__main_mm6.Text = ((double.Parse(__main_mm1.Text, cul) * 6)).ToString(cul);

						done = true;

					}
					else if (cond ==  "5")
					{

						// Indexes 5 and 6 leave the mm fields untouched, keeping any values
						// already present.
						done = true;

					}
					else if (cond ==  "6")
					{

						done = true;

					}
					else if (cond ==  "7")
					{
						// Index 7 uses fixed, non-proportional values for four steps and zeros the
						// fifth and sixth, in both the mm and the moa fields.
						__main_mm1.Text = "50";
						__main_mm2.Text = "130";
						__main_mm3.Text = "220";
						__main_mm4.Text = "340";
						__main_mm5.Text = "0";
						__main_mm6.Text = "0";
						__main_moa1.Text = "1.719";
						__main_moa2.Text = "4.469";
						__main_moa3.Text = "7.563";
						__main_moa4.Text = "11.688";
						__main_moa5.Text = "0";
						__main_moa6.Text = "0";



						done = true;

					}
					if (!done && cond ==  "")
					{
						cond = "0";
						continue;
					}
					break;
				}
				((del0)htSubs["_"+Other.FixRuntimeControlName("Calcmoa","main").ToLower(cul)])();
				return "";
			}
			catch (Exception ex)
			{
				// Any failure, including a parse or lookup error, is shown through ShowError
				// tagged with the handler name, and the handler still returns "".
				ShowError(ex, "_main_combobox1_selectionchanged");
				return "";
			}
		}
		/// <summary>
		/// Zeroes angsito, runs the routine registered under the Scrivi name, and only then closes.
		/// This order means Scrivi sees the zeroed angsito value.
		/// </summary>
		string __main_off_click()
		{
			try
			{
				__main_angsito.Value = 0;
				((del0)htSubs["_"+Other.FixRuntimeControlName("Scrivi","main").ToLower(cul)])();
				// When mainForm exists it is closed; with no main form the program is shut down
				// through CloseProgram instead.
				if( mainForm != null )
				{
					mainForm.Close();
				}
				else
				{
					CloseProgram();
				}
				return "";
			}
			catch (Exception ex)
			{
				ShowError(ex, "_main_off_click");
				return "";
			}
		}
		string __main_grammi_lostfocus()
		{
			try
			{
				// The point form is written back into the field itself, so a typed "10,5" shows as
				// "10.5" even if the parse then fails.
				__main_grammi.Text = __main_grammi.Text.Replace(',', '.');
				// The check on the format's first character never finds 'd' for "0.0", so the
				// double branch always runs and the result keeps one decimal; 10 gives 154.32366,
				// shown as "154.3". An empty or non-numeric entry makes double.Parse throw, and
				// the catch shows the error while the partner field stays unchanged.
				__main_gran.Text = ("0.0".ToLower(cul)[0] != 'd') ? (double.Parse(__main_grammi.Text, cul) * 15.432366).ToString("0.0".ToLower(cul), cul) : ((int)(double.Parse(__main_grammi.Text, cul) * 15.432366)).ToString("0.0".ToLower(cul), cul);
				return "";
			}
			catch (Exception ex)
			{
				ShowError(ex, "_main_grammi_lostfocus");
				return "";
			}
		}
		string __main_gran_lostfocus()
		{
			try
			{
				__main_gran.Text = __main_gran.Text.Replace(',', '.');
				// Inverse of the grammi conversion, with two decimals: 100 divided by 15.432366 is
				// about 6.4799, shown as "6.48". Converting back and forth can drift because each
				// side rounds.
				__main_grammi.Text = ("0.00".ToLower(cul)[0] != 'd') ? (double.Parse(__main_gran.Text, cul) / 15.432366).ToString("0.00".ToLower(cul), cul) : ((int)(double.Parse(__main_gran.Text, cul) / 15.432366)).ToString("0.00".ToLower(cul), cul);
				return "";
			}
			catch (Exception ex)
			{
				ShowError(ex, "_main_gran_lostfocus");
				return "";
			}
		}
		string __main_ms_lostfocus()
		{
			try
			{
				__main_ms.Text = __main_ms.Text.Replace(',', '.');
				// 100 times 3.2808 is 328.08, shown as "328.1".
				__main_fp.Text = ("0.0".ToLower(cul)[0] != 'd') ? (double.Parse(__main_ms.Text, cul) * 3.2808).ToString("0.0".ToLower(cul), cul) : ((int)(double.Parse(__main_ms.Text, cul) * 3.2808)).ToString("0.0".ToLower(cul), cul);
				return "";
			}
			catch (Exception ex)
			{
				ShowError(ex, "_main_ms_lostfocus");
				return "";
			}
		}
		string __main_fp_lostfocus()
		{
			try
			{
				__main_fp.Text = __main_fp.Text.Replace(',', '.');
				// The format ".0" has no leading zero digit, so values below 1 show like ".5"; 100
				// divided by 3.2808 is about 30.48, shown as "30.5". Its first character '.' is
				// also not 'd', so the double branch runs.
				__main_ms.Text = (".0".ToLower(cul)[0] != 'd') ? (double.Parse(__main_fp.Text, cul) / 3.2808).ToString(".0".ToLower(cul), cul) : ((int)(double.Parse(__main_fp.Text, cul) / 3.2808)).ToString(".0".ToLower(cul), cul);
				return "";
			}
			catch (Exception ex)
			{
				ShowError(ex, "_main_fp_lostfocus");
				return "";
			}
		}
		string __main_cm_lostfocus()
		{
			try
			{
				__main_cm.Text = __main_cm.Text.Replace(',', '.');
				// 10 divided by 2.54 is about 3.937, shown as "3.94".
				__main_inch.Text = ("0.00".ToLower(cul)[0] != 'd') ? (double.Parse(__main_cm.Text, cul) / 2.54).ToString("0.00".ToLower(cul), cul) : ((int)(double.Parse(__main_cm.Text, cul) / 2.54)).ToString("0.00".ToLower(cul), cul);
				return "";
			}
			catch (Exception ex)
			{
				ShowError(ex, "_main_cm_lostfocus");
				return "";
			}
		}
		string __main_inch_lostfocus()
		{
			try
			{
				__main_inch.Text = __main_inch.Text.Replace(',', '.');
				// Multiplying by 2.54 with one decimal: 10 gives "25.4".
				__main_cm.Text = ("0.0".ToLower(cul)[0] != 'd') ? (double.Parse(__main_inch.Text, cul) * 2.54).ToString("0.0".ToLower(cul), cul) : ((int)(double.Parse(__main_inch.Text, cul) * 2.54)).ToString("0.0".ToLower(cul), cul);
				return "";
			}
			catch (Exception ex)
			{
				ShowError(ex, "_main_inch_lostfocus");
				return "";
			}
		}
		string __main_metri_lostfocus()
		{
			try
			{
				__main_metri.Text = __main_metri.Text.Replace(',', '.');
				// 100 divided by 0.9144 is about 109.36, shown as "109.4".
				__main_yar.Text = ("0.0".ToLower(cul)[0] != 'd') ? (double.Parse(__main_metri.Text, cul) / 0.9144).ToString("0.0".ToLower(cul), cul) : ((int)(double.Parse(__main_metri.Text, cul) / 0.9144)).ToString("0.0".ToLower(cul), cul);
				return "";
			}
			catch (Exception ex)
			{
				ShowError(ex, "_main_metri_lostfocus");
				return "";
			}
		}
		string __main_yar_lostfocus()
		{
			try
			{
				__main_yar.Text = __main_yar.Text.Replace(',', '.');
				// 100 times 0.9144 is 91.44, shown as "91.4".
				__main_metri.Text = ("0.0".ToLower(cul)[0] != 'd') ? (double.Parse(__main_yar.Text, cul) * 0.9144).ToString("0.0".ToLower(cul), cul) : ((int)(double.Parse(__main_yar.Text, cul) * 0.9144)).ToString("0.0".ToLower(cul), cul);
				return "";
			}
			catch (Exception ex)
			{
				ShowError(ex, "_main_yar_lostfocus");
				return "";
			}
		}
		string __main_celsius_lostfocus()
		{
			try
			{
				__main_celsius.Text = __main_celsius.Text.Replace(',', '.');
				// Linear with an offset rather than a plain factor: 100 gives 32 + 180 = 212,
				// shown as "212.0", and -40 maps to "-40.0".
				__main_fahre.Text = ("0.0".ToLower(cul)[0] != 'd') ? ((32 + 1.8 * double.Parse(__main_celsius.Text, cul)).ToString("0.0".ToLower(cul), cul)) : ((int)(32 + 1.8 * double.Parse(__main_celsius.Text, cul))).ToString("0.0".ToLower(cul), cul);
				return "";
			}
			catch (Exception ex)
			{
				ShowError(ex, "_main_celsius_lostfocus");
				return "";
			}
		}
		string __main_fahre_lostfocus()
		{
			try
			{
				__main_fahre.Text = __main_fahre.Text.Replace(',', '.');
				// Inverse of the celsius formula, subtracting 32 before dividing by 1.8: 212 gives
				// "100.0" and 32 gives "0.0".
				__main_celsius.Text = "0.0".ToLower(cul)[0] != 'd' ? ((double.Parse(__main_fahre.Text, cul) - 32) / 1.8).ToString("0.0".ToLower(cul), cul) : ((int)((double.Parse(__main_fahre.Text, cul) - 32) / 1.8)).ToString("0.0".ToLower(cul), cul);
				return "";
			}
			catch (Exception ex)
			{
				ShowError(ex, "_main_fahre_lostfocus");
				return "";
			}
		}
		string __main_joules_lostfocus()
		{
			try
			{
				__main_joules.Text = __main_joules.Text.Replace(',', '.');
				// Dividing by 9.804: 98.04 gives 10, shown as "10.0".
				__main_kgm.Text = ("0.0".ToLower(cul)[0] != 'd') ? (double.Parse(__main_joules.Text, cul) / 9.804).ToString("0.0".ToLower(cul), cul) : ((int)(double.Parse(__main_joules.Text, cul) / 9.804)).ToString("0.0".ToLower(cul), cul);
				return "";
			}
			catch (Exception ex)
			{
				ShowError(ex, "_main_joules_lostfocus");
				return "";
			}
		}
		string __main_kgm_lostfocus()
		{
			try
			{
				__main_kgm.Text = __main_kgm.Text.Replace(',', '.');
				// Multiplying by 9.804: 10 gives 98.04, shown as "98.0".
				__main_joules.Text = ("0.0".ToLower(cul)[0] != 'd') ? (double.Parse(__main_kgm.Text, cul) * 9.804).ToString("0.0".ToLower(cul), cul) : ((int)(double.Parse(__main_kgm.Text, cul) * 9.804)).ToString("0.0".ToLower(cul), cul);
				return "";
			}
			catch (Exception ex)
			{
				ShowError(ex, "_main_kgm_lostfocus");
				return "";
			}
		}
		/// <summary>
		/// Pairs ftlbs with joule, a different field from the joules field used with kgm, so the
		/// two energy conversions do not update each other.
		/// </summary>
		string __main_ftlbs_lostfocus()
		{
			try
			{
				__main_ftlbs.Text = __main_ftlbs.Text.Replace(',', '.');
				// 100 times 1.355454168 is about 135.545, shown as "135.5".
				__main_joule.Text = ("0.0".ToLower(cul)[0] != 'd') ? (double.Parse(__main_ftlbs.Text, cul) * 1.355454168).ToString("0.0".ToLower(cul), cul) : ((int)(double.Parse(__main_ftlbs.Text, cul) * 1.355454168)).ToString("0.0".ToLower(cul), cul);
				return "";
			}
			catch (Exception ex)
			{
				ShowError(ex, "_main_ftlbs_lostfocus");
				return "";
			}
		}
		string __main_joule_lostfocus()
		{
			try
			{
				__main_joule.Text = __main_joule.Text.Replace(',', '.');
				// 100 divided by 1.355454168 is about 73.776, shown as "73.8".
				__main_ftlbs.Text = ("0.0".ToLower(cul)[0] != 'd') ? (double.Parse(__main_joule.Text, cul) / 1.355454168).ToString("0.0".ToLower(cul), cul) : ((int)(double.Parse(__main_joule.Text, cul) / 1.355454168)).ToString("0.0".ToLower(cul), cul);
				return "";
			}
			catch (Exception ex)
			{
				ShowError(ex, "_main_joule_lostfocus");
				return "";
			}
		}

	}
}

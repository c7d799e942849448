/*
 * Event handlers for one form, written against shared form fields. The table button validates the
 * zoom and the distance range, then steps a distance from DistMin to DistMax by Delta. At each
 * step it calls the "Calcolo" routine through the htSubs table and adds one row to each of two
 * grids. The MOA button checks whether the entered mark spacings follow a fixed multiple pattern,
 * which sets checkbox7. It also turns each spacing into a zoom-scaled value. The table button
 * reads checkbox7 to decide whether the tick column is filled or shown as "n.d.". Every handler
 * returns "" and sends any exception to ShowError.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace Dbasic
{
	public partial class b4p
	{
		/// <summary>
		/// Each rule below either corrects a control's value or stops before any rows are built.
		/// The distance control is restored from var__main_oldist at the end, except when an
		/// exception is thrown.
		/// </summary>
		private string __main_calctab_click()
		{
			string result;
			try
			{
				// In the demo, DistMax is cut to 200 before anything reads it, so the step count
				// below uses the reduced range.
				if ((double)this.__main_distmax.Value > 200.0)
				{
					this.__main_distmax.Value = new decimal(200);
					MessageBox.Show("Con la versione Demo la distanza di calcolo è limitata a 200 metri", "Wolf_Pocket", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1).ToString(b4p.cul);
				}
				// The real zoom is copied into __main_ingrreale because the tick formula later
				// parses that text.
				this.__main_ingrreale.Text = this.__main_ingrrealetris.Value.ToString(b4p.cul);
				// This is a string comparison, so "4" and "4.0" count as different and still turn
				// the two grids red.
				if (this.__main_ingrrealetris.Value.ToString(b4p.cul) != this.__main_ingrmax.Text)
				{
					this.__main_ingrrealetris.ForeColor = Color.Red;
					this.__main_tab.TableStyles[0].ForeColor = Color.Red;
					this.__main_tabbis.TableStyles[0].ForeColor = Color.Red;
				}
				else
				{
					this.__main_ingrrealetris.ForeColor = Color.FromArgb(0, 0, 0);
					this.__main_tab.TableStyles[0].ForeColor = Color.FromArgb(0, 0, 0);
					this.__main_tabbis.TableStyles[0].ForeColor = Color.FromArgb(0, 0, 0);
				}
				// When the real zoom exceeds the maximum, the whole calculation is skipped and
				// only the distance reset at the end runs.
				if ((double)this.__main_ingrrealetris.Value > double.Parse(this.__main_ingrmax.Text, b4p.cul))
				{
					MessageBox.Show("Errore!\r\nIngr. Reale > Ingr. Max ", "Wolf_Pocket", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1).ToString(b4p.cul);
					this.__main_ingrrealetris.BackColor = Color.FromArgb(255, 0, 0);
					this.__main_ingrrealetris.Focus();
				}
				else
				{
					this.__main_ingrrealetris.BackColor = Color.FromArgb(255, 255, 255);
					// The combobox index 0 to 7 picks the caption shown on both table panels. Any
					// other index leaves the captions unchanged.
					this.__main_checkbox2.Checked = true;
					if (this.__main_combobox1.SelectedIndex.ToString(b4p.cul) == "0")
					{
						this.__main_tabbal.Text = "NForce - NP-R2";
						this.__main_tabbalbis.Text = "NForce - NP-R2";
					}
					if (this.__main_combobox1.SelectedIndex.ToString(b4p.cul) == "1")
					{
						this.__main_tabbal.Text = "NForce - MRL";
						this.__main_tabbalbis.Text = "NForce - MRL";
					}
					if (this.__main_combobox1.SelectedIndex.ToString(b4p.cul) == "2")
					{
						this.__main_tabbal.Text = "Swarovski BR";
						this.__main_tabbalbis.Text = "Swarovski BR";
					}
					if (this.__main_combobox1.SelectedIndex.ToString(b4p.cul) == "3")
					{
						this.__main_tabbal.Text = "Kahles 4D";
						this.__main_tabbalbis.Text = "Kahles 4D";
					}
					if (this.__main_combobox1.SelectedIndex.ToString(b4p.cul) == "4")
					{
						this.__main_tabbal.Text = "Ret. 0.5 Mlr";
						this.__main_tabbalbis.Text = "Ret. 0.5 Mlr";
					}
					if (this.__main_combobox1.SelectedIndex.ToString(b4p.cul) == "5")
					{
						this.__main_tabbal.Text = "Ret. Specif.";
						this.__main_tabbalbis.Text = "Ret. Specif.";
					}
					if (this.__main_combobox1.SelectedIndex.ToString(b4p.cul) == "6")
					{
						this.__main_tabbal.Text = "No Reticolo";
						this.__main_tabbalbis.Text = "No Reticolo";
					}
					if (this.__main_combobox1.SelectedIndex.ToString(b4p.cul) == "7")
					{
						this.__main_tabbal.Text = "Swar. TDS-4";
						this.__main_tabbalbis.Text = "Swar. TDS-4";
					}
					// Both grids are emptied before rows are added, so a second click replaces the
					// table rather than appending to it.
					this.__main_tab.dataTable.Clear();
					this.__main_tab.dataTable.AcceptChanges();
					this.__main_tabbis.dataTable.Clear();
					this.__main_tabbis.dataTable.AcceptChanges();
					this.__main_tab.propColor = Color.FromArgb(245, 245, 245);
					this.__main_tabbis.propColor = Color.FromArgb(245, 245, 245);
					// DistMin below 10 is raised to 10, and Delta is reset to 10 at the same time.
					if ((double)this.__main_distmin.Value < 10.0)
					{
						MessageBox.Show("Dmin deve essere > 10 metri", "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString(b4p.cul);
						this.__main_distmin.Value = new decimal(10);
						this.__main_delta.Value = new decimal(10);
					}
					if ((double)this.__main_distmin.Value > (double)this.__main_distmax.Value)
					{
						MessageBox.Show("Errore: DistMin > DistMax !!", "Wolf_Pocket", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1).ToString(b4p.cul);
						// Casting through int truncates, so a DistMax of 150.7 gives a DistMin of
						// 150.
						this.__main_distmin.Value = (decimal)(int)(double)this.__main_distmax.Value;
					}
					// Delta is capped at DistMax, so the loop below always runs at least one step.
					if ((double)this.__main_delta.Value >= (double)this.__main_distmax.Value)
					{
						this.__main_delta.Value = (decimal)(int)(double)this.__main_distmax.Value;
					}
					if ((double)this.__main_delta.Value < 1.0)
					{
						MessageBox.Show("Il valore Delta deve essere maggiore di zero", "Errore", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1).ToString(b4p.cul);
						this.__main_delta.BackColor = Color.Red;
						this.__main_delta.Focus();
					}
					else if (((double)this.__main_distmax.Value - (double)this.__main_distmin.Value) / (double)this.__main_delta.Value > 500.0)
					{
						MessageBox.Show("Diminuire D_Max o aumentare Delta", "Wolf_Pocket", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1).ToString(b4p.cul);
					}
					else
					{
						// If Delta is larger than DistMin, DistMin is raised to Delta. The start
						// value DistMin − Delta then stays at zero or above.
						if ((double)this.__main_distmin.Value - (double)this.__main_delta.Value < 0.0)
						{
							this.__main_distmin.Value = (decimal)(int)(double)this.__main_delta.Value;
						}
						// A nonzero value in __main_angsitobis changes the first grid's colours to
						// mark the table.
						if (this.__main_angsitobis.Value.ToString(b4p.cul) != "0")
						{
							this.__main_tab.propColor = Color.FromArgb(128, 64, 64);
							this.__main_tab.TableStyles[0].ForeColor = Color.FromArgb(255, 255, 0);
						}
						// Distance starts one Delta below DistMin, because the loop adds Delta
						// before each calculation.
						this.__main_distanza.Value = (decimal)(int)((double)this.__main_distmin.Value - (double)this.__main_delta.Value);
						if (this.__main_checkbox8.Checked)
						{
							// When checkbox8 is ticked, the second table panel is shown before it
							// is filled.
							this.__main_tabbalbis.show();
							this.__main_ritorna3.Focus();
						}
						Cursor.Current = Cursors.WaitCursor;
						string[] values = new string[]
						{
							"   [metri]",
							"     [cm]",
							"  [joule]",
							"    [m/s]"
						};
						// The header row gives the units of the second grid's columns. They match
						// the conversions below: df × 2.54 gives cm, and u / 3.28084 gives m/s.
						this.__main_tabbis.AddRow(values);
						this.var__main_conta = (double)this.__main_distanza.Value;
						double step = (double)this.__main_delta.Value;
						// Worked example: DistMin 50, Delta 25, DistMax 200. The counter runs 25,
						// 50 … 175 (7 passes) and the distance runs 50, 75 … 200. Step is at least
						// 1 here, so the first loop test is the one used.
						double end = (double)this.__main_distmax.Value - (double)this.__main_delta.Value;
						while (step > 0.0 ? this.var__main_conta <= end : this.var__main_conta >= end)
						{
							// The distance is truncated to an integer on each step, so a
							// fractional Delta is lost from the displayed distance. The counter
							// still advances by the full step.
							this.__main_distanza.Value = (decimal)(int)((double)this.__main_distanza.Value + (double)this.__main_delta.Value);
							((b4p.del0)this.htSubs["_" + Other.FixRuntimeControlName("Calcolo", "main").ToLower(b4p.cul)]).Invoke();
							// The format string starts with '0', never 'd', so the first branch is
							// always taken. The value is rounded to one decimal by formatting and
							// then parsed back.
							this.var__main_impatto = double.Parse((!("0.0".ToLower(b4p.cul)[0] == 'd')) ? this.var__main_impatto.ToString("0.0".ToLower(b4p.cul), b4p.cul) : ((int)this.var__main_impatto).ToString("0.0".ToLower(b4p.cul), b4p.cul), b4p.cul);
							// The click is the negated impact divided by valclick × distance /
							// 100. For example, impact −5.0, valclick 1 and distance 100 give a
							// click of 5.0. A zero distance or a zero valclick divides by zero.
							this.var__main_click = double.Parse((!("0.0".ToLower(b4p.cul)[0] == 'd')) ? ((0.0 - this.var__main_impatto) / (this.var__main_valclick * (double)this.__main_distanza.Value / 100.0)).ToString("0.0".ToLower(b4p.cul), b4p.cul) : ((int)((0.0 - this.var__main_impatto) / (this.var__main_valclick * (double)this.__main_distanza.Value / 100.0))).ToString("0.0".ToLower(b4p.cul), b4p.cul), b4p.cul);
							// tick = (moavert / moatacca + offset) / (ingrmax / ingrreale),
							// rounded to two decimals. For example, moavert 2, moatacca 1, offset
							// 0, ingrmax 12 and ingrreale 6 give 2 / 2 = 1.00.
							this.var__main_tick = double.Parse((!("0.00".ToLower(b4p.cul)[0] == 'd')) ? ((this.var__main_moavert / double.Parse(this.__main_moatacca.Text, b4p.cul) + double.Parse(this.__main_offset.Text, b4p.cul)) / (double.Parse(this.__main_ingrmax.Text, b4p.cul) / double.Parse(this.__main_ingrreale.Text, b4p.cul))).ToString("0.00".ToLower(b4p.cul), b4p.cul) : ((int)((this.var__main_moavert / double.Parse(this.__main_moatacca.Text, b4p.cul) + double.Parse(this.__main_offset.Text, b4p.cul)) / (double.Parse(this.__main_ingrmax.Text, b4p.cul) / double.Parse(this.__main_ingrreale.Text, b4p.cul)))).ToString("0.00".ToLower(b4p.cul), b4p.cul), b4p.cul);
							// The tick column is replaced by "n.d." and the gridlines turn red
							// when the combobox index is above 5 or checkbox7 is unticked. The MOA
							// button sets checkbox7 from the mark pattern check.
							if (this.__main_combobox1.SelectedIndex > 5.0 || !this.__main_checkbox7.Checked)
							{
								this.__main_tab.TableStyles[0].GridLineColor = Color.Red;
								this.__main_tabbis.TableStyles[0].GridLineColor = Color.Red;
								this.var__main_ticknd = "n.d.";
								// The first column joins the distance with its horizontal
								// projection, distance × cos(angle in degrees), rounded to an
								// integer. For example, 100 at 30° gives "100, 87".
								this.__main_tab.AddRow(new object[]
								{
									this.__main_distanza.Value.ToString(b4p.cul) + ", " + ((!("0".ToLower(b4p.cul)[0] == 'd')) ? ((double)this.__main_distanza.Value * Math.Cos((double)this.__main_angsito.Value * 0.017453277777777776)).ToString("0".ToLower(b4p.cul), b4p.cul) : ((int)((double)this.__main_distanza.Value * Math.Cos((double)this.__main_angsito.Value * 0.017453277777777776))).ToString("0".ToLower(b4p.cul), b4p.cul)),
									"  " + this.var__main_impatto.ToString(b4p.cul),
									" " + this.var__main_click.ToString(b4p.cul),
									"  " + this.var__main_ticknd
								});
								// The second grid's values are read from fields right after the
								// "Calcolo" call, so they are the values left for this distance.
								this.__main_tabbis.AddRow(new object[]
								{
									"    " + this.__main_distanza.Value.ToString(b4p.cul),
									"    " + ((!("0.0".ToLower(b4p.cul)[0] == 'd')) ? (this.var__main_df * 2.54).ToString("0.0".ToLower(b4p.cul), b4p.cul) : ((int)(this.var__main_df * 2.54)).ToString("0.0".ToLower(b4p.cul), b4p.cul)),
									"  " + ((!("0".ToLower(b4p.cul)[0] == 'd')) ? this.var__main_en.ToString("0".ToLower(b4p.cul), b4p.cul) : ((int)this.var__main_en).ToString("0".ToLower(b4p.cul), b4p.cul)),
									"    " + ((!("0".ToLower(b4p.cul)[0] == 'd')) ? (this.var__main_u / 3.28084).ToString("0".ToLower(b4p.cul), b4p.cul) : ((int)(this.var__main_u / 3.28084)).ToString("0".ToLower(b4p.cul), b4p.cul))
								});
								this.__main_nota.Text = " Velocità del Vento = " + this.__main_velvento.Text + " m/s";
							}
							else
							{
								this.__main_tab.TableStyles[0].GridLineColor = Color.Black;
								this.__main_tabbis.TableStyles[0].GridLineColor = Color.Black;
								// This matches the branch above, except that the computed tick is
								// shown and the gridlines are black.
								this.__main_tab.AddRow(new object[]
								{
									this.__main_distanza.Value.ToString(b4p.cul) + ", " + ((!("0".ToLower(b4p.cul)[0] == 'd')) ? ((double)this.__main_distanza.Value * Math.Cos((double)this.__main_angsito.Value * 0.017453277777777776)).ToString("0".ToLower(b4p.cul), b4p.cul) : ((int)((double)this.__main_distanza.Value * Math.Cos((double)this.__main_angsito.Value * 0.017453277777777776))).ToString("0".ToLower(b4p.cul), b4p.cul)),
									"  " + this.var__main_impatto.ToString(b4p.cul),
									" " + this.var__main_click.ToString(b4p.cul),
									"  " + this.var__main_tick.ToString(b4p.cul)
								});
								this.__main_tabbis.AddRow(new object[]
								{
									"    " + this.__main_distanza.Value.ToString(b4p.cul),
									"    " + ((!("0.0".ToLower(b4p.cul)[0] == 'd')) ? (this.var__main_df * 2.54).ToString("0.0".ToLower(b4p.cul), b4p.cul) : ((int)(this.var__main_df * 2.54)).ToString("0.0".ToLower(b4p.cul), b4p.cul)),
									"  " + ((!("0".ToLower(b4p.cul)[0] == 'd')) ? this.var__main_en.ToString("0".ToLower(b4p.cul), b4p.cul) : ((int)this.var__main_en).ToString("0".ToLower(b4p.cul), b4p.cul)),
									"    " + ((!("0".ToLower(b4p.cul)[0] == 'd')) ? (this.var__main_u / 3.28084).ToString("0".ToLower(b4p.cul), b4p.cul) : ((int)(this.var__main_u / 3.28084)).ToString("0".ToLower(b4p.cul), b4p.cul))
								});
								this.__main_nota.Text = " Velocità del Vento = " + this.__main_velvento.Text + " m/s";
							}
							// Only the double counter controls the loop end. The displayed
							// distance does not.
							this.var__main_conta = this.var__main_conta + step;
						}
						Cursor.Current = Cursors.Default;
					}
				}
				// This runs after every path that does not throw, including the error messages, so
				// the distance control returns to its stored value. The stored value is truncated
				// to an integer.
				this.__main_distanza.Value = (decimal)(int)this.var__main_oldist;
				result = "";
			}
			catch (Exception ex)
			{
				// Any parse or division exception stops the table part-way. The error is shown and
				// the distance is not restored.
				ShowError(ex, "_main_calctab_click");
				result = "";
			}
			return result;
		}
		/// <summary>
		/// This handler shows the demo notice and does no calculation. The MOA button is what
		/// enables this button.
		/// </summary>
		private string __main_calcoladist_click()
		{
			string result;
			try
			{
				MessageBox.Show("Non disponibile con versione Demo", "Wolf_Pocket", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1).ToString(b4p.cul);
				result = "";
			}
			catch (Exception ex)
			{
				ShowError(ex, "_main_calcoladist_click");
				result = "";
			}
			return result;
		}
		private string __main_escisecondo_click()
		{
			string result;
			try
			{
				// This shows the first table panel again.
				this.__main_tabbal.show();
				result = "";
			}
			catch (Exception ex)
			{
				ShowError(ex, "_main_escisecondo_click");
				result = "";
			}
			return result;
		}
		private string __main_calcolamoa_click()
		{
			string result;
			try
			{
				// At most two passes are made. An empty count becomes "0" and then exits, and any
				// other value exits after the first pass. For counts 2 to 6, checkbox7 is set from
				// the pattern check. Any other count leaves checkbox7 unchanged.
				bool flag = false;
				string selectedMarks = this.__main_numtacche.Value.ToString(b4p.cul);
				while (true)
				{
					if (selectedMarks == "6")
					{
						// The marks must follow mm_k = k × mm1, with mm4 checked as 2 × mm2 and
						// mm6 as 2 × mm3. These are exact text matches against ToString output.
						// For example, mm1 "1.5" needs mm2 "3" and mm3 "4.5".
						if (this.__main_mm2.Text == (double.Parse(this.__main_mm1.Text, b4p.cul) * 2.0).ToString(b4p.cul) && this.__main_mm3.Text == (double.Parse(this.__main_mm1.Text, b4p.cul) * 3.0).ToString(b4p.cul) && this.__main_mm4.Text == (double.Parse(this.__main_mm2.Text, b4p.cul) * 2.0).ToString(b4p.cul) && this.__main_mm5.Text == (double.Parse(this.__main_mm1.Text, b4p.cul) * 5.0).ToString(b4p.cul) && this.__main_mm6.Text == (double.Parse(this.__main_mm3.Text, b4p.cul) * 2.0).ToString(b4p.cul))
						{
							this.__main_checkbox7.Checked = true;
						}
						else
						{
							this.__main_checkbox7.Checked = false;
						}
						flag = true;
					}
					else if (selectedMarks == "5")
					{
						if (this.__main_mm2.Text == (double.Parse(this.__main_mm1.Text, b4p.cul) * 2.0).ToString(b4p.cul) && this.__main_mm3.Text == (double.Parse(this.__main_mm1.Text, b4p.cul) * 3.0).ToString(b4p.cul) && this.__main_mm4.Text == (double.Parse(this.__main_mm2.Text, b4p.cul) * 2.0).ToString(b4p.cul) && this.__main_mm5.Text == (double.Parse(this.__main_mm1.Text, b4p.cul) * 5.0).ToString(b4p.cul))
						{
							this.__main_checkbox7.Checked = true;
						}
						else
						{
							this.__main_checkbox7.Checked = false;
						}
						flag = true;
					}
					else if (selectedMarks == "4")
					{
						if (this.__main_mm2.Text == (double.Parse(this.__main_mm1.Text, b4p.cul) * 2.0).ToString(b4p.cul) && this.__main_mm3.Text == (double.Parse(this.__main_mm1.Text, b4p.cul) * 3.0).ToString(b4p.cul) && this.__main_mm4.Text == (double.Parse(this.__main_mm2.Text, b4p.cul) * 2.0).ToString(b4p.cul))
						{
							this.__main_checkbox7.Checked = true;
						}
						else
						{
							this.__main_checkbox7.Checked = false;
						}
						flag = true;
					}
					else if (selectedMarks == "3")
					{
						if (this.__main_mm2.Text == (double.Parse(this.__main_mm1.Text, b4p.cul) * 2.0).ToString(b4p.cul) && this.__main_mm3.Text == (double.Parse(this.__main_mm1.Text, b4p.cul) * 3.0).ToString(b4p.cul))
						{
							this.__main_checkbox7.Checked = true;
						}
						else
						{
							this.__main_checkbox7.Checked = false;
						}
						flag = true;
					}
					else if (selectedMarks == "2")
					{
						if (this.__main_mm2.Text == (double.Parse(this.__main_mm1.Text, b4p.cul) * 2.0).ToString(b4p.cul))
						{
							this.__main_checkbox7.Checked = true;
						}
						else
						{
							this.__main_checkbox7.Checked = false;
						}
						flag = true;
					}
					if (flag || !(selectedMarks == ""))
					{
						break;
					}
					selectedMarks = "0";
				}
				// All six mm fields are parsed whatever the mark count, so an empty or non-numeric
				// field throws and goes to ShowError. Each value is divided by 29.089 and
				// formatted to two decimals. For example, mm1 10 gives "0.34".
				this.__main_moa1.Text = ((!("0.00".ToLower(b4p.cul)[0] == 'd')) ? (double.Parse(this.__main_mm1.Text, b4p.cul) / 29.089).ToString("0.00".ToLower(b4p.cul), b4p.cul) : ((int)(double.Parse(this.__main_mm1.Text, b4p.cul) / 29.089)).ToString("0.00".ToLower(b4p.cul), b4p.cul));
				this.__main_moa2.Text = ((!("0.00".ToLower(b4p.cul)[0] == 'd')) ? (double.Parse(this.__main_mm2.Text, b4p.cul) / 29.089).ToString("0.00".ToLower(b4p.cul), b4p.cul) : ((int)(double.Parse(this.__main_mm2.Text, b4p.cul) / 29.089)).ToString("0.00".ToLower(b4p.cul), b4p.cul));
				this.__main_moa3.Text = ((!("0.00".ToLower(b4p.cul)[0] == 'd')) ? (double.Parse(this.__main_mm3.Text, b4p.cul) / 29.089).ToString("0.00".ToLower(b4p.cul), b4p.cul) : ((int)(double.Parse(this.__main_mm3.Text, b4p.cul) / 29.089)).ToString("0.00".ToLower(b4p.cul), b4p.cul));
				this.__main_moa4.Text = ((!("0.00".ToLower(b4p.cul)[0] == 'd')) ? (double.Parse(this.__main_mm4.Text, b4p.cul) / 29.089).ToString("0.00".ToLower(b4p.cul), b4p.cul) : ((int)(double.Parse(this.__main_mm4.Text, b4p.cul) / 29.089)).ToString("0.00".ToLower(b4p.cul), b4p.cul));
				this.__main_moa5.Text = ((!("0.00".ToLower(b4p.cul)[0] == 'd')) ? (double.Parse(this.__main_mm5.Text, b4p.cul) / 29.089).ToString("0.00".ToLower(b4p.cul), b4p.cul) : ((int)(double.Parse(this.__main_mm5.Text, b4p.cul) / 29.089)).ToString("0.00".ToLower(b4p.cul), b4p.cul));
				this.__main_moa6.Text = ((!("0.00".ToLower(b4p.cul)[0] == 'd')) ? (double.Parse(this.__main_mm6.Text, b4p.cul) / 29.089).ToString("0.00".ToLower(b4p.cul), b4p.cul) : ((int)(double.Parse(this.__main_mm6.Text, b4p.cul) / 29.089)).ToString("0.00".ToLower(b4p.cul), b4p.cul));
				// Each two-decimal value is multiplied by ingrmax / ingrrealebis without rounding
				// again. For example, 0.34 × 12 / 6 gives "0.68". This runs after the conversion
				// above, so the rounding happens before scaling.
				this.__main_moa1.Text = (double.Parse(this.__main_moa1.Text, b4p.cul) * (double.Parse(this.__main_ingrmax.Text, b4p.cul) / double.Parse(this.__main_ingrrealebis.Text, b4p.cul))).ToString(b4p.cul);
				this.__main_moa2.Text = (double.Parse(this.__main_moa2.Text, b4p.cul) * (double.Parse(this.__main_ingrmax.Text, b4p.cul) / double.Parse(this.__main_ingrrealebis.Text, b4p.cul))).ToString(b4p.cul);
				this.__main_moa3.Text = (double.Parse(this.__main_moa3.Text, b4p.cul) * (double.Parse(this.__main_ingrmax.Text, b4p.cul) / double.Parse(this.__main_ingrrealebis.Text, b4p.cul))).ToString(b4p.cul);
				this.__main_moa4.Text = (double.Parse(this.__main_moa4.Text, b4p.cul) * (double.Parse(this.__main_ingrmax.Text, b4p.cul) / double.Parse(this.__main_ingrrealebis.Text, b4p.cul))).ToString(b4p.cul);
				this.__main_moa5.Text = (double.Parse(this.__main_moa5.Text, b4p.cul) * (double.Parse(this.__main_ingrmax.Text, b4p.cul) / double.Parse(this.__main_ingrrealebis.Text, b4p.cul))).ToString(b4p.cul);
				this.__main_moa6.Text = (double.Parse(this.__main_moa6.Text, b4p.cul) * (double.Parse(this.__main_ingrmax.Text, b4p.cul) / double.Parse(this.__main_ingrrealebis.Text, b4p.cul))).ToString(b4p.cul);
				// The distance button is enabled only after a run of this handler has finished
				// without an exception.
				this.__main_calcoladist.Enabled = true;
				result = "";
			}
			catch (Exception ex)
			{
				ShowError(ex, "_main_calcolamoa_click");
				result = "";
			}
			return result;
		}
	}
}

/*
 * Handles form events of the b4p class: it enables a chosen number of mm input boxes, syncs or
 * resets a few numeric controls, switches panels, and converts between a mm value and a value per
 * distance. It also builds two distance tables. The table builder checks distmin, distmax, delta
 * and ingrrealetris, then clears both tables. It then steps __main_distanza from distmin to
 * distmax by delta, runs the sub stored in htSubs under the Calcolo name at each step, and turns
 * shared var__main_ fields into one row per table. Every handler wraps its body in try/catch,
 * reports failures through ShowError with its own name, and returns an empty string either way.
 */
using System;
using System.Drawing;
using System.Resources;
using Dbasic.EnhancedControls;
using Dbasic;
using System.Windows.Forms;
namespace Dbasic{
	    public partial class b4p {
		
                        /// <summary>
                        /// Enables the first N of mm1 to mm6, where N is numtacche's value, and
                        /// greys the enabled boxes; the rest are set to "0", disabled and turned
                        /// white. All six are disabled first, so a value outside 2 to 6, such as 1,
                        /// leaves every box disabled with its text and colour unchanged. The match
                        /// is on text under cul, so a value with decimal places, such as 6.0,
                        /// matches no branch.
                        /// </summary>
                        private String __main_numtacche_valuechanged() {
 try{

 __main_mm1.Enabled = false;
 __main_mm2.Enabled = false;
 __main_mm3.Enabled = false;
 __main_mm4.Enabled = false;
 __main_mm5.Enabled = false;
 __main_mm6.Enabled = false;
 if(__main_numtacche.Value.ToString(cul) == "6"){
 __main_mm1.Enabled = true;
 __main_mm2.Enabled = true;
 __main_mm3.Enabled = true;
 __main_mm4.Enabled = true;
 __main_mm5.Enabled = true;
 __main_mm6.Enabled = true;
 __main_mm1.BackColor = System.Drawing.Color.FromArgb(192,192,192);
 __main_mm2.BackColor = System.Drawing.Color.FromArgb(192,192,192);
 __main_mm3.BackColor = System.Drawing.Color.FromArgb(192,192,192);
 __main_mm4.BackColor = System.Drawing.Color.FromArgb(192,192,192);
 __main_mm5.BackColor = System.Drawing.Color.FromArgb(192,192,192);
 __main_mm6.BackColor = System.Drawing.Color.FromArgb(192,192,192);
 }
 if(__main_numtacche.Value.ToString(cul) == "5"){
 __main_mm1.Enabled = true;
 __main_mm2.Enabled = true;
 __main_mm3.Enabled = true;
 __main_mm4.Enabled = true;
 __main_mm5.Enabled = true;
 __main_mm1.BackColor = System.Drawing.Color.FromArgb(192,192,192);
 __main_mm2.BackColor = System.Drawing.Color.FromArgb(192,192,192);
 __main_mm3.BackColor = System.Drawing.Color.FromArgb(192,192,192);
 __main_mm4.BackColor = System.Drawing.Color.FromArgb(192,192,192);
 __main_mm5.BackColor = System.Drawing.Color.FromArgb(192,192,192);
 __main_mm6.BackColor = System.Drawing.Color.FromArgb(255,255,255);
 // Boxes beyond the count get their text forced to "0", so no stale value stays in them.
 __main_mm6.Text = "0";
 __main_mm6.Enabled = false;
 }
 if(__main_numtacche.Value.ToString(cul) == "4"){
 __main_mm1.Enabled = true;
 __main_mm2.Enabled = true;
 __main_mm3.Enabled = true;
 __main_mm4.Enabled = true;
 __main_mm1.BackColor = System.Drawing.Color.FromArgb(192,192,192);
 __main_mm2.BackColor = System.Drawing.Color.FromArgb(192,192,192);
 __main_mm3.BackColor = System.Drawing.Color.FromArgb(192,192,192);
 __main_mm4.BackColor = System.Drawing.Color.FromArgb(192,192,192);
 __main_mm5.BackColor = System.Drawing.Color.FromArgb(255,255,255);
 __main_mm6.BackColor = System.Drawing.Color.FromArgb(255,255,255);
 __main_mm5.Text = "0";
 __main_mm5.Enabled = false;
 __main_mm6.Text = "0";
 __main_mm6.Enabled = false;
 }
 if(__main_numtacche.Value.ToString(cul) == "3"){
 __main_mm1.Enabled = true;
 __main_mm2.Enabled = true;
 __main_mm3.Enabled = true;
 __main_mm1.BackColor = System.Drawing.Color.FromArgb(192,192,192);
 __main_mm2.BackColor = System.Drawing.Color.FromArgb(192,192,192);
 __main_mm3.BackColor = System.Drawing.Color.FromArgb(192,192,192);
 __main_mm4.BackColor = System.Drawing.Color.FromArgb(255,255,255);
 __main_mm5.BackColor = System.Drawing.Color.FromArgb(255,255,255);
 __main_mm6.BackColor = System.Drawing.Color.FromArgb(255,255,255);
 __main_mm4.Text = "0";
 __main_mm4.Enabled = false;
 __main_mm5.Text = "0";
 __main_mm5.Enabled = false;
 __main_mm6.Text = "0";
 __main_mm6.Enabled = false;
 }
 if(__main_numtacche.Value.ToString(cul) == "2"){
 __main_mm1.Enabled = true;
 __main_mm2.Enabled = true;
 __main_mm1.BackColor = System.Drawing.Color.FromArgb(192,192,192);
 __main_mm2.BackColor = System.Drawing.Color.FromArgb(192,192,192);
 __main_mm3.BackColor = System.Drawing.Color.FromArgb(255,255,255);
 __main_mm4.BackColor = System.Drawing.Color.FromArgb(255,255,255);
 __main_mm5.BackColor = System.Drawing.Color.FromArgb(255,255,255);
 __main_mm6.BackColor = System.Drawing.Color.FromArgb(255,255,255);
 __main_mm3.Text = "0";
 __main_mm3.Enabled = false;
 __main_mm4.Text = "0";
 __main_mm4.Enabled = false;
 __main_mm5.Text = "0";
 __main_mm5.Enabled = false;
 __main_mm6.Text = "0";
 __main_mm6.Enabled = false;
 }
 return "";
 }
 catch(Exception e){
 ShowError(e, "_main_numtacche_valuechanged");
 return "";			}

}


                        private String __main_angsitotris_valuechanged() {
 try{

 // Copies angsitotris into angsito, and the int cast truncates toward zero: 12.7 becomes 12 and
 // -3.9 becomes -3.
 __main_angsito.Value = (decimal)(int)((double)(double)__main_angsitotris.Value);
 return "";
 }
 catch(Exception e){
 ShowError(e, "_main_angsitotris_valuechanged");
 return "";			}

}


                        private String __main_delta_valuechanged() {
 try{

 // Undoes the red background that the table builder sets when delta is below 1, as soon as the
 // user edits delta.
 __main_delta.BackColor = System.Drawing.Color.White;
 return "";
 }
 catch(Exception e){
 ShowError(e, "_main_delta_valuechanged");
 return "";			}

}


                        private String __main_ritorna3_click() {
 try{

 // Unchecking checkbox8 means the next table build skips the second show of tabbalbis and does not
 // move focus to ritorna3.
 __main_tabbal.show();
 __main_checkbox8.Checked = false;
 return "";
 }
 catch(Exception e){
 ShowError(e, "_main_ritorna3_click");
 return "";			}

}


                        private String __main_button7_click() {
 try{

 __main_convmmamil.show();
 // Focus lands on mmconv3, the input that __main_button12_click reads.
 __main_mmconv3.Focus();
 return "";
 }
 catch(Exception e){
 ShowError(e, "_main_button7_click");
 return "";			}

}


                        private String __main_button14_click() {
 try{

 __main_conversioni.show();
 return "";
 }
 catch(Exception e){
 ShowError(e, "_main_button14_click");
 return "";			}

}


                        private String __main_button12_click() {
 try{

 // Commas in both input boxes are rewritten as dots in place, so the boxes show the changed text,
 // before Double.Parse reads them with cul.
 __main_mmconv3.Text = __main_mmconv3.Text.Replace( ','.ToString(cul), '.'.ToString(cul));
 __main_distcalcbis.Text = __main_distcalcbis.Text.Replace( ','.ToString(cul), '.'.ToString(cul));
 // The /100 and *100 cancel, so the result is mmconv3 divided by distcalcbis to two decimals: 25.4
 // and 100 give 0.254, shown as 0.25. A non-numeric box throws and ends in ShowError, while a
 // distance of 0 does not throw, because double division gives infinity.
 __main_milconv.Text = (Double.Parse(__main_mmconv3.Text, cul) / 100d * 100d / Double.Parse(__main_distcalcbis.Text, cul)).ToString("0.00", cul);
 return "";
 }
 catch(Exception e){
 ShowError(e, "_main_button12_click");
 return "";			}

}


                        private String __main_button13_click() {
 try{

 __main_milconvbis.Text = __main_milconvbis.Text.Replace( ','.ToString(cul), '.'.ToString(cul));
 __main_distcalcbis.Text = __main_distcalcbis.Text.Replace( ','.ToString(cul), '.'.ToString(cul));
 // The *100 and /100 cancel, so the result is milconvbis times distcalcbis, rounded to a whole
 // number: 0.25 and 100 give 25, the reverse of __main_button12_click.
 __main_mmconv4.Text = (Double.Parse(__main_milconvbis.Text, cul) * 100d * Double.Parse(__main_distcalcbis.Text, cul) / 100d).ToString("0", cul);
 return "";
 }
 catch(Exception e){
 ShowError(e, "_main_button13_click");
 return "";			}

}


                        private String __main_tabellaltri_click() {
 double _end, _step;
 try{

 __main_tabbalbis.show();
 // Saves the starting distance in var__main_oldist before the loop below overwrites
 // __main_distanza.
 var__main_oldist = (double)(double)__main_distanza.Value;
 __main_ingrreale.Text = __main_ingrrealetris.Value.ToString(cul);
 // This is a text comparison, so the input and both tables turn red whenever the real value
 // differs from ingrmax as written; 12 against 12.0 also counts as different.
 if(__main_ingrrealetris.Value.ToString(cul) != __main_ingrmax.Text){
 __main_ingrrealetris.ForeColor = System.Drawing.Color.Red;
 __main_tab.TableStyles[0].ForeColor = System.Drawing.Color.Red;
 __main_tabbis.TableStyles[0].ForeColor = System.Drawing.Color.Red;
 }
else{
 __main_ingrrealetris.ForeColor = System.Drawing.Color.FromArgb(0,0,0);
 __main_tab.TableStyles[0].ForeColor = System.Drawing.Color.FromArgb(0,0,0);
 __main_tabbis.TableStyles[0].ForeColor = System.Drawing.Color.FromArgb(0,0,0);
 }
// A real value above the maximum stops the build here, before the tables are cleared, so the
// previous rows stay on screen.
if((double)(double)__main_ingrrealetris.Value > Double.Parse(__main_ingrmax.Text, cul)){
 System.Windows.Forms.MessageBox.Show("Errore!\r\nIngr. Reale > Ingr. Max ", "Wolf_Pocket", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, System.Windows.Forms.MessageBoxDefaultButton.Button1).ToString();
 __main_ingrrealetris.BackColor = System.Drawing.Color.FromArgb(255,0,0);
 __main_ingrrealetris.Focus();
 return ""; // Exit
 }
 __main_ingrrealetris.BackColor = System.Drawing.Color.FromArgb(255,255,255);
 __main_checkbox2.Checked = true;
 // Titles come from combobox1's index 0 to 7, and no selection (-1) keeps the old titles.
 if(__main_combobox1.SelectedIndex.ToString(cul) == "0"){__main_tabbal.Text = "NForce - NP-R2";__main_tabbalbis.Text = "NForce - NP-R2";}
 if(__main_combobox1.SelectedIndex.ToString(cul) == "1"){__main_tabbal.Text = "NForce - MRL";__main_tabbalbis.Text = "NForce - MRL";}
 if(__main_combobox1.SelectedIndex.ToString(cul) == "2"){__main_tabbal.Text = "Swarovski BR";__main_tabbalbis.Text = "Swarovski BR";}
 if(__main_combobox1.SelectedIndex.ToString(cul) == "3"){__main_tabbal.Text = "Kahles 4D";__main_tabbalbis.Text = "Kahles 4D";}
 if(__main_combobox1.SelectedIndex.ToString(cul) == "4"){__main_tabbal.Text = "Ret. 0.5 Mlr";__main_tabbalbis.Text = "Ret. 0.5 Mlr";}
 if(__main_combobox1.SelectedIndex.ToString(cul) == "5"){__main_tabbal.Text = "Ret. Specif.";__main_tabbalbis.Text = "Ret. Specif.";}
 if(__main_combobox1.SelectedIndex.ToString(cul) == "6"){__main_tabbal.Text = "No Reticolo";__main_tabbalbis.Text = "No Reticolo";}
 if(__main_combobox1.SelectedIndex.ToString(cul) == "7"){__main_tabbal.Text = "Swar. TDS-4";__main_tabbalbis.Text = "Swar. TDS-4";}
 // Both tables are emptied, and AcceptChanges commits the removals, so each build starts from no
 // rows.
 __main_tab.dataTable.Clear();
 __main_tab.dataTable.AcceptChanges();
 __main_tabbis.dataTable.Clear();
 __main_tabbis.dataTable.AcceptChanges();
 __main_tab.propColor = System.Drawing.Color.FromArgb(245,245,245);
 __main_tabbis.propColor = System.Drawing.Color.FromArgb(245,245,245);
 // Input checks run in order, and each can change a value the next one reads: distmin (and delta)
 // is raised to 10, then distmin is capped at distmax, then delta is capped at distmax, and only
 // then is a delta below 1 rejected. Because the cap comes after the raise, a distmax under 10 can
 // still leave distmin under 10.
 if((double)(double)__main_distmin.Value < 10d){
 System.Windows.Forms.MessageBox.Show("Dmin deve essere > 10 metri", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1).ToString();
 __main_distmin.Value = (decimal)10;
 __main_delta.Value = (decimal)10;
 }
 if((double)(double)__main_distmin.Value > (double)(double)__main_distmax.Value){
 System.Windows.Forms.MessageBox.Show("Errore: DistMin > DistMax !!", "Wolf_Pocket", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, System.Windows.Forms.MessageBoxDefaultButton.Button1).ToString();
 __main_distmin.Value = (decimal)(int)((double)(double)__main_distmax.Value);
 }
 if((double)(double)__main_delta.Value >= (double)(double)__main_distmax.Value){
 __main_delta.Value = (decimal)(int)((double)(double)__main_distmax.Value);
 }
 if((double)(double)__main_delta.Value < 1d){
 System.Windows.Forms.MessageBox.Show("Il valore Delta deve essere maggiore di zero", "Errore", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, System.Windows.Forms.MessageBoxDefaultButton.Button1).ToString();
 __main_delta.BackColor = System.Drawing.Color.Red;
 __main_delta.Focus();
 return ""; // Exit
 }
 // Limits the table size: distmax 1000, distmin 10 and delta 1 give 990 steps and are refused,
 // while delta 2 gives 495 and passes.
 if(((double)(double)__main_distmax.Value - (double)(double)__main_distmin.Value) / (double)(double)__main_delta.Value > 500d){
 System.Windows.Forms.MessageBox.Show("Diminuire D_Max o aumentare Delta", "Wolf_Pocket", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, System.Windows.Forms.MessageBoxDefaultButton.Button1).ToString();
 return ""; // Exit
 }
 // Raises distmin to delta so that the starting point, distmin - delta, does not go below zero.
 if((double)(double)__main_distmin.Value - (double)(double)__main_delta.Value < 0d){
 __main_distmin.Value = (decimal)(int)((double)(double)__main_delta.Value);
 }
 // A nonzero angsito marks tab with a dark background and yellow text.
 if(__main_angsito.Value.ToString(cul) != "0"){
 __main_tab.propColor = System.Drawing.Color.FromArgb(128,64,64);
 __main_tab.TableStyles[0].ForeColor = System.Drawing.Color.FromArgb(255,255,0);
 }
 // Starts one delta below distmin because the loop adds delta before each calculation, so the
 // first row lands on distmin.
 __main_distanza.Value = (decimal)(int)((double)(double)__main_distmin.Value - (double)(double)__main_delta.Value);
 if(__main_checkbox8.Checked){
 __main_tabbalbis.show();
 __main_ritorna3.Focus();
 }
 System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
 // This header row goes to tabbis only; tab gets no header here.
 __main_tabbis.AddRow(new object[]{"   [metri]", "     [cm]", "  [joule]", "    [m/s]"});
 var__main_conta = (double)(double)__main_distanza.Value;
 _end = (double)(double)__main_distmax.Value - (double)(double)__main_delta.Value;
 _step = (double)__main_delta.Value;
 // The counter runs from distmin - delta to distmax - delta, and delta is at least 1 here, so only
 // the rising branch applies. With distmin 100, distmax 300 and delta 50, the counter takes 50 to
 // 250 in five passes, and distanza takes 100, 150, 200, 250 and 300.
 for (var__main_conta = (double)(double)__main_distanza.Value; (_step > 0 && var__main_conta <= _end) || (_step < 0 && var__main_conta >= _end); var__main_conta = (double)(var__main_conta + _step) ){
 __main_distanza.Value = (decimal)(int)((double)(double)__main_distanza.Value + (double)(double)__main_delta.Value);
((del0)htSubs["_" + Other.FixRuntimeControlName("Calcolo","main").ToLower(cul)])();
 // Rounds var__main_impatto to one decimal by formatting and reparsing, and stores the rounded
 // value, so the click figure below is built from it.
 var__main_impatto = Double.Parse(var__main_impatto.ToString("0.0", cul), cul);
 // The sign is flipped and the result divided by valclick scaled by distance/100: impatto -12,
 // valclick 0.5 and distance 200 give 12 / 1 = 12.0.
 var__main_click = Double.Parse(((0d - var__main_impatto) / (var__main_valclick * (double)__main_distanza.Value / 100d)).ToString("0.0", cul), cul);
 // Dividing by ingrmax/ingrreale scales the result by the real-to-max ratio: moavert 4, moatacca
 // 2, offset 0.5, ingrmax 12 and ingrreale 6 give (2 + 0.5) / 2 = 1.25.
 var__main_tick = Double.Parse(((var__main_moavert / Double.Parse(__main_moatacca.Text, cul) + Double.Parse(__main_offset.Text, cul)) / (Double.Parse(__main_ingrmax.Text, cul) / Double.Parse(__main_ingrreale.Text, cul))).ToString("0.00", cul), cul);
 // An index above 5 or an unchecked checkbox7 draws red grid lines and sets var__main_ticknd to
 // n.d.; the rows added are the same in both branches.
 if(!(__main_combobox1.SelectedIndex <= 5d) || !__main_checkbox7.Checked){
 __main_tab.TableStyles[0].GridLineColor = System.Drawing.Color.Red;
 __main_tabbis.TableStyles[0].GridLineColor = System.Drawing.Color.Red;
 var__main_ticknd = "n.d.";
 // The first column shows the distance and then the distance times the cosine of angsito after
 // scaling by the given factor; with angle 0 the cosine is 1, so 200 shows as 200, 200.
 __main_tab.AddRow(new object[]{__main_distanza.Value.ToString(cul) + ", " + ((double)__main_distanza.Value * System.Math.Cos((double)__main_angsito.Value * 0.017453277777777776)).ToString("0", cul)
, "  " + var__main_impatto.ToString(cul)
, " " + var__main_click.ToString(cul)
, "  " + var__main_tick.ToString(cul)});
 // Values are scaled to the cm and m/s named in the header row: df is multiplied by 2.54 and u is
 // divided by 3.28084.
 __main_tabbis.AddRow(new object[]{"    " + __main_distanza.Value.ToString(cul)
, "    " + (var__main_df * 2.54).ToString("0.0", cul)
, "  " + var__main_en.ToString("0", cul)
, "    " + (var__main_u / 3.28084).ToString("0", cul)});
 __main_nota.Text = " Velocità del Vento = " + __main_velvento.Text + " m/s";
 }
 else{
 __main_tab.TableStyles[0].GridLineColor = System.Drawing.Color.Black;
 __main_tabbis.TableStyles[0].GridLineColor = System.Drawing.Color.Black;
 __main_tab.AddRow(new object[]{__main_distanza.Value.ToString(cul) + ", " + ((double)__main_distanza.Value * System.Math.Cos((double)__main_angsito.Value * 0.017453277777777776)).ToString("0", cul)
, "  " + var__main_impatto.ToString(cul)
, " " + var__main_click.ToString(cul)
, "  " + var__main_tick.ToString(cul)});
 __main_tabbis.AddRow(new object[]{"    " + __main_distanza.Value.ToString(cul)
, "    " + (var__main_df * 2.54).ToString("0.0", cul)
, "  " + var__main_en.ToString("0", cul)
, "    " + (var__main_u / 3.28084).ToString("0", cul)});
 __main_nota.Text = " Velocità del Vento = " + __main_velvento.Text + " m/s";
 }
 }
 // Restores the normal cursor after the wait cursor that was set before the loop.
 System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
 return "";
 }
 catch(Exception e){
 ShowError(e, "_main_tabellaltri_click");
 return "";			}

}


}}

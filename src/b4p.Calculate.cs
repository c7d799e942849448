/*
 * Handles the events of a ballistics form: switching between panels, loading one of three
 * cartridge profile files into the input fields, and computing values from them. Other subs are
 * reached by looking up a delegate in htSubs under a lowercased name such as Leggi, Scrivi,
 * Calcmoa or Calcolo and invoking it, so those keys must be registered before any handler runs.
 * Calcola fills the fields and sets valgee, which CalcGee requires before it will compute. Every
 * handler catches any exception, passes it to ShowError with its own name, and returns an empty
 * string.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

using Dbasic;
using Dbasic.EnhancedControls;

namespace Dbasic
{
public partial class b4p
{

  /// <summary>
  /// The key is built by passing the name through FixRuntimeControlName, lowercasing it with cul
  /// and prefixing "_", so registration must use the same form or the cast lookup fails and lands
  /// in the catch.
  /// </summary>
  string __main_datiinput_show() { try { ((del0)htSubs["_" + Other.FixRuntimeControlName("Leggi","main").ToLower(cul)])();
  return "";} catch (Exception e){ ShowError(e,"_main_datiinput_show");return "";}}

  string __main_calcgee_click() {
  // Commas in HMax become points so that double.Parse with cul reads the value whichever separator
  // was typed. The checks run in order: an empty valgee asks the user to click Calcola first, then
  // a nonzero site angle blocks the calculation.
  try { __main_hmaxgee.Text=__main_hmaxgee.Text.Replace(','.ToString(cul),'.'.ToString(cul));if(__main_valgee.Text=="") {
  MessageBox.Show("Prima devi cliccare\r\n    < Calcola >","Wolf_Pocket",
  MessageBoxButtons.OK,MessageBoxIcon.None,MessageBoxDefaultButton.Button1).ToString(cul);} else
  if(__main_angsito.Value.ToString(cul)!="0") {
  MessageBox.Show("Calcolo possibile solo con\r\nAngolo di Sito = 0","Wolf_Pocket",
  MessageBoxButtons.OK,MessageBoxIcon.None,MessageBoxDefaultButton.Button1).ToString(cul);} else {
  var__main_dens=1.225;
  // var__main_u comes from shared state and is divided by 3.28084, the number of feet in a metre.
  var__main_vel=var__main_u/3.28084;
  // The log of initial velocity minus the log of vel, divided by the product of density, caliber
  // term, distance and the bullet weight turned from grains to grams (15.432366 grains per gram).
  var__main_c=  ((Math.Log(double.Parse (__main_veliniz.Text,cul)) - Math.Log(var__main_vel)) / ((var__main_dens) * 0.000392699  * (double.Parse (__main_calibro.Text,cul) * new DDouble(2))  * (double)__main_distanza.Value / (double.Parse (__main_pesopalla.Text,cul) / 15.432366)));
  var__main_b=  (((double.Parse (__main_calibro.Text,cul) * new DDouble(2)) * (var__main_c) * (var__main_dens)) / ((double.Parse (__main_pesopalla.Text,cul) / 15.432366) * 2546.479));
  // e1 is HMax plus 0.4 times the sight height. It feeds ff through its square root.
  var__main_e1=  (double.Parse (__main_hmaxgee.Text,cul) + 0.4 * double.Parse (__main_hmira.Text,cul));
  var__main_ff=  (0.0915 * Math.Sqrt(var__main_e1));
  // Sectional density, the weight in grains over 7000 times the squared caliber in inches, is rounded to
  // three decimals and parsed back. Example: weight 150 and caliber 3.9 give (3.9/25.4)^2 =
  // 0.02358, times 7000 = 165.0, and 150/165.0 = 0.9089, stored as 0.909.
  var__main_densez=double.Parse ((double.Parse (__main_pesopalla.Text,cul) / (7000 * (double.Parse (__main_calibro.Text,cul) / 25.4 * new DDouble(2)))).ToString("0.000",cul),cul);
  // GEE is ln(v0·b·ff + 1)/b, written as text into valgee and parsed back below. Example: b =
  // 0.001, v0 = 900 and e1 = 6 give ff = 0.2241, ln(1.2017) = 0.1837 and GEE = 183.7 m.
  __main_valgee.Text=(1 / var__main_b * Math.Log(double.Parse (__main_veliniz.Text,cul)  * var__main_b * var__main_ff + 1)).ToString(cul);
  // gee is rounded to whole metres by formatting with "0" and parsing back. This rounded value is
  // shown in the dialog and becomes the new zero.
  var__main_gee=double.Parse (double.Parse (__main_valgee.Text,cul).ToString("0",cul),cul);
  // The unrounded value is tested. Above 1000 m, HMax is reset to 5 and focused, and valgee shows
  // an error text instead of a result.
  if (double.Parse (__main_valgee.Text,cul) > 1000) {
  __main_hmaxgee.Text="5";
  __main_hmaxgee.Focus();
  __main_valgee.Text="Errore, GEE > 1000 m, riduci HMaxGee!";} else {
  __main_valgee.Text=" GEE = " +double.Parse (__main_valgee.Text,cul).ToString("0",cul) + " m         Dens.Sez. = " + var__main_densez.ToString("0.000",cul);
  // The dialog result is kept as an int and compared with DialogResult.Yes below.
  var__main_rgee=(int)MessageBox.Show(("Eseguito calcolo del GEE\r\nnelle condizioni:" + "\r\n" + "\r\nHMax = " + (__main_hmaxgee.Text) + " cm" + "\r\nQuota = " + (__main_quota.Value.ToString(cul)) + " metri" + "\r\nTemp. = " + (__main_temp.Value.ToString(cul)) + " °C" + "\r\n" + "\r\nGEE = " + (var__main_gee.ToString(cul)) + " metri" +"\r\n" + "\r\nVuoi il GEE come nuovo Zero?"),("Dens.Sezionale = " + var__main_densez.ToString(cul)),
  MessageBoxButtons.YesNo,MessageBoxIcon.None,MessageBoxDefaultButton.Button1);
  // On Yes, Scrivi runs and the input panel is shown. zero then receives the rounded GEE and a red
  // background to mark the change.
  if(var__main_rgee==(int)DialogResult.Yes)  {
  ((del0)htSubs["_" + Other.FixRuntimeControlName("Scrivi","main").ToLower(cul)])();
  __main_datiinput.show();
  __main_zero.Focus();
  __main_zero.BackColor=Color.FromArgb(255,0,0);
  __main_zero.Text=var__main_gee.ToString(cul);}}}
  return "";} catch (Exception e){ ShowError(e,"_main_calcgee_click");return "";}}

  string __main_esciinput_click() {
  // Scrivi runs before the main panel is shown.
  try { ((del0)htSubs["_" + Other.FixRuntimeControlName("Scrivi","main").ToLower(cul)])();
  __main_cervopocket.show();return "";} catch (Exception e){ ShowError(e,"_main_esciinput_click");return "";}}

  string __main_calcola_click() {
  // The distance is saved in oldist first. ingrreale turns red when it differs from ingrmax and
  // black when they match, and Scrivi then runs.
  try{ var__main_oldist=(double)__main_distanza.Value;if(__main_ingrreale.Text!=__main_ingrmax.Text) {
  { __main_ingrreale.ForeColor=Color.FromArgb(255,0,0); }} else {
  { __main_ingrreale.ForeColor=Color.FromArgb(0,0,0); }} ((del0)htSubs["_" + Other.FixRuntimeControlName("Scrivi","main").ToLower(cul)])();
  __main_velvento.Text=__main_velvento.Text.Replace(','.ToString(cul),'.'.ToString(cul));
  __main_ingrreale.Text=__main_ingrreale.Text.Replace(','.ToString(cul),'.'.ToString(cul));
  __main_balistica.Text=__main_commento.Text;
  { __main_label1.BackColor=Color.FromArgb(64,128,128);
  __main_label2.BackColor=Color.FromArgb(64,128,128);
  __main_label3.BackColor=Color.FromArgb(64,128,128);
  __main_label4.BackColor=Color.FromArgb(64,128,128);
  __main_label5.BackColor=Color.FromArgb(64,128,128);
  __main_label15.BackColor=Color.FromArgb(64,128,128);
  __main_checkbox1.BackColor=Color.FromArgb(64,128,128);
  __main_checkbox2.BackColor=Color.FromArgb(64,128,128);
  __main_label16.BackColor=Color.FromArgb(64,128,128);
  __main_label17.BackColor=Color.FromArgb(64,128,128);
  __main_label18.BackColor=Color.FromArgb(64,128,128);
  __main_label19.BackColor=Color.FromArgb(64,128,128);
  __main_label20.BackColor=Color.FromArgb(64,128,128);}
  ((del0)htSubs["_" + Other.FixRuntimeControlName("Calcmoa","main").ToLower(cul)])();
  // The do loop only provides a place to break from. The branch for the selected index reads its
  // file, then leaves the loop.
  bool fileLoaded=false;
  string selectedCar=__main_combobox2.SelectedIndex.ToString(cul);
  do {
  if(selectedCar=="0") {
  htStreams.Add("_main_c1",new CStreamReader(Path.Combine(b4pdir,"Car1.txt"),Encoding.ASCII));
  var__main_i=1;
  // Fills r[1] to r[26]. Lines past the end of the file become "@eof@" instead of null.
  while(var__main_i<=26) {
  var__main_r[(int)var__main_i]=(htStreams["_main_c1"] as StreamReader).ReadLine()??"@eof@";
  var__main_i=var__main_i+1;
  }
  // The stream is closed and its "_main_c1" entry removed, so the next load can register the same
  // key again.
  if(htStreams.Contains("_main_c1")) {
  (htStreams["_main_c1"] as IStream).Close();
  htStreams.Remove("_main_c1");
  GC.Collect();}
  fileLoaded=true;
  break;} else
  if(selectedCar=="1") {
  htStreams.Add("_main_c1",new CStreamReader(Path.Combine(b4pdir,"Car2.txt"),Encoding.ASCII));
  var__main_i=1;
  while(var__main_i<=26) {
  var__main_r[(int)var__main_i]=(htStreams["_main_c1"] as StreamReader).ReadLine()??"@eof@";
  var__main_i=var__main_i+1;
  }
  if(htStreams.Contains("_main_c1")) {
  (htStreams["_main_c1"] as IStream).Close();
  htStreams.Remove("_main_c1");
  GC.Collect();}
  fileLoaded=true;
  break;} else
  if(selectedCar=="2") {
  htStreams.Add("_main_c1",new CStreamReader(Path.Combine(b4pdir,"Car3.txt"),Encoding.ASCII));
  var__main_i=1;
  while(var__main_i<=26) {
  var__main_r[(int)var__main_i]=(htStreams["_main_c1"] as StreamReader).ReadLine()??"@eof@";
  var__main_i=var__main_i+1;
  }
  if(htStreams.Contains("_main_c1")) {
  (htStreams["_main_c1"] as IStream).Close();
  htStreams.Remove("_main_c1");
  GC.Collect();}
  fileLoaded=true;
  break;}
  // selectedCar comes from SelectedIndex and is never empty, so the loop always runs once. An
  // index other than 0 to 2 reads no file, and r keeps the values from the previous load.
  if(fileLoaded || selectedCar!="") {
  break;} else {
  selectedCar="0";
  }
  } while(true);
  // Null entries become empty text, and any other value, "@eof@" included, is copied as it stands.
  __main_calibro.Text=(var__main_r[1])==(null)?"":(var__main_r[1]);
  __main_pesopalla.Text=(var__main_r[2])==(null)?"":(var__main_r[2]);
  __main_veliniz.Text=(var__main_r[3])==(null)?"":(var__main_r[3]);
  __main_coeffbal.Text=(var__main_r[4])==(null)?"":(var__main_r[4]);
  __main_hmira.Text=(var__main_r[5])==(null)?"":(var__main_r[5]);
  // The click index is parsed as a double and truncated, with empty text counted as 0. Text that
  // does not parse throws, so the fields after this one keep their old values.
  __main_moaclick.SelectedIndex=(int)((var__main_r[6])==(null)?0:double.Parse(var__main_r[6]==""?"0":var__main_r[6],cul));
  __main_zero.Text=(var__main_r[7])==(null)?"":(var__main_r[7]);
  __main_ingrmax.Text=(var__main_r[8])==(null)?"":(var__main_r[8]);
  __main_mmtacca.Text=(var__main_r[9])==(null)?"":(var__main_r[9]);
  __main_moatacca.Text=(var__main_r[10])==(null)?"":(var__main_r[10]);
  __main_offset.Text=(var__main_r[11])==(null)?"":(var__main_r[11]);
  __main_commento.Text=(var__main_r[19])==(null)?"":(var__main_r[19]);
  __main_combobox1.SelectedIndex=(int)((var__main_r[20])==(null)?0:double.Parse(var__main_r[20]==""?"0":var__main_r[20],cul));
  __main_mm1.Text=(var__main_r[21])==(null)?"":(var__main_r[21]);
  __main_mm2.Text=(var__main_r[22])==(null)?"":(var__main_r[22]);
  __main_mm3.Text=(var__main_r[23])==(null)?"":(var__main_r[23]);
  __main_mm4.Text=(var__main_r[24])==(null)?"":(var__main_r[24]);
  __main_mm5.Text=(var__main_r[25])==(null)?"":(var__main_r[25]);
  __main_mm6.Text=(var__main_r[26])==(null)?"":(var__main_r[26]);
  // A nonzero distance runs Calcolo. At zero, the drop is shown as minus the sight height (hmira 5
  // gives "-5 cm"), the clicks as "n.d.", and the distance turns red.
  if (__main_distanza.Value.ToString(cul)!="0") {
  ((del0)htSubs["_" + Other.FixRuntimeControlName("Calcolo","main").ToLower(cul)])();
  __main_distanza.BackColor=Color.FromArgb(255,255,255);
  } else {
  __main_caduta.Text="      " + ((0) - double.Parse (__main_hmira.Text,cul)).ToString(cul) + " cm";
  __main_tacche.Text="        n.d. ";
  __main_distanza.BackColor=Color.FromArgb(255,0,0);}
  // This prompt leaves valgee non-empty, which is what lets CalcGee pass its first check.
  __main_valgee.Text="Hmax GEE? poi Cliccare <Calcola GEE>";
  ((del0)htSubs["_" + Other.FixRuntimeControlName("Scrivi","main").ToLower(cul)])();
  return "";} catch (Exception e){ ShowError(e,"_main_calcola_click");return "";}}

  string __main_escibalistica_click() {
  try { ((del0)htSubs["_" + Other.FixRuntimeControlName("Scrivi","main").ToLower(cul)])();
  __main_cervopocket.show();
  return "";} catch (Exception e){ ShowError(e,"_main_escibalistica_click");return "";}}

  string __main_help_click() {
  // Shows the instructions panel.
  try { __main_istruzioni.show();return "";} catch (Exception e){ ShowError(e,"_main_help_click");return "";}}

  string __main_ritornahelp_click() {
  // Returning from help shows the input panel and focuses the bullet weight.
  try { __main_datiinput.show();
  __main_pesopalla.Focus();return "";} catch (Exception e){ ShowError(e,"_main_ritornahelp_click");return "";}}

  string __main_vaiscope_click() {
  try { __main_scope.show();
  __main_ingrmax.Focus();
  // Only reticle index 5 keeps offset visible and mmtacca enabled. Other indices hide or disable
  // them here, and nothing here turns them back on.
  if(__main_combobox1.SelectedIndex.ToString(cul)!="5") {
  __main_offset.Visible=false;
  __main_mmtacca.Enabled=false;}return "";} catch (Exception e){ ShowError(e,"_main_vaiscope_click");return "";}}

  string __main_accettascope_click() {
  try{ ((del0)htSubs["_" + Other.FixRuntimeControlName("Scrivi","main").ToLower(cul)])();
  // checkbox7 is checked for indices up to 5 and cleared above 5.
  if(__main_combobox1.SelectedIndex>5) {
  __main_checkbox7.Checked=false;} else {
  __main_checkbox7.Checked=true;}
  // For index 5, the custom reticle panel is prepared: six d fields are reset to black on white,
  // the magnifications are copied, labels are set, mm inputs are enabled and moa inputs disabled.
  if(__main_combobox1.SelectedIndex.ToString(cul)=="5") {
  __main_calctacche.show();
  { __main_d1.BackColor=Color.FromArgb(255,255,255);
  __main_d1.ForeColor=Color.FromArgb(0,0,0);
  __main_d2.BackColor=Color.FromArgb(255,255,255);
  __main_d2.ForeColor=Color.FromArgb(0,0,0);
  __main_d3.BackColor=Color.FromArgb(255,255,255);
  __main_d3.ForeColor=Color.FromArgb(0,0,0);
  __main_d4.BackColor=Color.FromArgb(255,255,255);
  __main_d4.ForeColor=Color.FromArgb(0,0,0);
  __main_d5.BackColor=Color.FromArgb(255,255,255);
  __main_d5.ForeColor=Color.FromArgb(0,0,0);
  __main_d6.BackColor=Color.FromArgb(255,255,255);
  __main_d6.ForeColor=Color.FromArgb(0,0,0);}
  __main_ingrmaxbis.Text=__main_ingrmax.Text;
  __main_ingrrealebis.Text=__main_ingrreale.Text;
  __main_tacca1.Text="Tacca 1";
  __main_tacca2.Text="Tacca 2";
  __main_tacca3.Text="Tacca 3";
  __main_tacca4.Text="Tacca 4";
  __main_tacca5.Text="Tacca 5";
  __main_tacca6.Text="Tacca 6";
  __main_calctacche.Text="Ret. Specif.";
  __main_mm1.Focus();
  MessageBox.Show("Le sei celle grigie devono SEMPRE contenere un valore numerico!\r\n" + "Con il Ret. Specifico selezionare il numero di tacche (da 2 a 6 )","Wolf_Pocket",
  MessageBoxButtons.OK,MessageBoxIcon.None,MessageBoxDefaultButton.Button1);
  __main_mm1.Enabled=true;
  __main_mm2.Enabled=true;
  __main_mm3.Enabled=true;
  __main_mm4.Enabled=true;
  __main_mm5.Enabled=true;
  __main_mm6.Enabled=true;
  __main_moa1.Enabled=false;
  __main_moa2.Enabled=false;
  __main_moa3.Enabled=false;
  __main_moa4.Enabled=false;
  __main_moa5.Enabled=false;
  __main_moa6.Enabled=false;} else {
  __main_datiinput.show();
  __main_pesopalla.Focus();}
  // ingrreale is reset to ingrmax, so Calcola colors it black until the two differ again.
  __main_ingrreale.Text=__main_ingrmax.Text;
  __main_offset.Text=__main_offset.Text.Replace(','.ToString(cul),'.'.ToString(cul));
  __main_mmtacca.Text=__main_mmtacca.Text.Replace(','.ToString(cul),'.'.ToString(cul));
  // Because || stops at the first true test, Parse only runs on non-blank text. Blank or negative
  // values prompt and become "0", while non-numeric text throws and skips Calcmoa.
  if( __main_mmtacca.Text==""||__main_mmtacca.Text==" "|| double.Parse (__main_mmtacca.Text,cul)<0) {
  MessageBox.Show("Inserire il valore\r\n 'mm per Tacca'!","  Custom Reticles",
  MessageBoxButtons.OK,MessageBoxIcon.None,MessageBoxDefaultButton.Button1);
  __main_mmtacca.Text="0";}
  ((del0)htSubs["_" + Other.FixRuntimeControlName("Calcmoa","main").ToLower(cul)])();return "";} catch (Exception e){ ShowError(e,"_main_accettascope_click");return "";}}

  string __main_calcmoa() {
  // "0" only triggers a warning. The value is still divided, giving "0.00".
  try{ if(__main_mmtacca.Text=="0") {
  MessageBox.Show("Controllare 'mm per Tacca' !","  Custom Reticles",
  MessageBoxButtons.OK,MessageBoxIcon.None,MessageBoxDefaultButton.Button1);}
  // mm per notch divided by 29.089 and formatted to two decimals. Example: 10 gives 0.3438, shown
  // as "0.34".
  __main_moatacca.Text= ( double.Parse (__main_mmtacca.Text,cul) / 29.089).ToString("0.00",cul);
  return "";} catch (Exception e){ ShowError(e,"_main_calcmoa");return "";}}

}

}

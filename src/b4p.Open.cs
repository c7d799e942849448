/*
 * Event handlers for a form-based ballistics tool. Each one switches which panel is shown, moves
 * focus, checks text-box input, or writes computed results back into controls. The handlers share
 * data only through the controls themselves and through shared fields such as var__main_r,
 * var__main_moavert and htStreams, so the order of clicks matters. apri_click reloads a saved set
 * of values and may call Calcolo; opt_click needs caduta to be filled in already. Routines such as
 * Calcmoa, Calcolo and Scrivi are looked up by name in htSubs and invoked as del0 delegates. Every
 * handler catches any exception, passes it to ShowError with its own name and returns an empty
 * string.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Windows.Forms;
using datetime=System.DateTime;
using reflection=System.Reflection;
using System.Collections.Generic;
using Dbasic.EnhancedControls;
using Dbasic;
using Convert=System.Convert;
using Console=System.Console;
using StringBuilder=System.Text.StringBuilder;
namespace Dbasic
{
    public partial class b4p
{
    /// <summary>
    /// Loads one of three saved sets into the input fields, shows the balistica panel, then either
    /// recomputes or marks the distance as missing.
    /// </summary>
    private string __main_apri_click ()
{
String line1="";
String line2="";
String line3="";
String calibroValue="";
String pesoValue="";
String velocitaValue="";
String coeffValue="";
String altezzaValue="";
String moaValue="";
String zeroValue="";
String ingrMaxValue="";
String mmTaccaValue="";
String moaTaccaValue="";
String offsetValue="";
String commentoValue="";
String reticoloValue="";
String mm1Value="";
String mm2Value="";
String mm3Value="";
String mm4Value="";
String mm5Value="";
String mm6Value="";
bool fileLoaded;
String selectedCar;
	try
	{
	((del0)htSubs["_"+Dbasic.Other.FixRuntimeControlName("Calcmoa", "main").ToLower(cul)])();
	fileLoaded=false;
	// The combo box index picks the file: 0 reads Car1.txt, 1 reads Car2.txt and 2 reads Car3.txt.
	// Any other index, including -1 when nothing is selected, reads no file, and the fields below
	// are filled from whatever var__main_r already holds.
	selectedCar=__main_combobox2.SelectedIndex.ToString(cul);
	// The loop ends after its first pass when a file was read or selectedCar is non-empty. Only an
	// empty selectedCar sends it round again with index 0.
	while (true) 
	{
	if (selectedCar=='0'.ToString(cul)) 
	{
	// The reader is registered in htStreams under _main_c1 so the close-and-remove block after the
	// loop can find it by key.
	htStreams.Add("_main_c1",new CStreamReader(Path.Combine(b4pdir,"Car1.txt"),System.Text.Encoding.ASCII));
	for (var__main_i = 1; var__main_i <= 26; var__main_i++) {
	
var__main_r[(int)var__main_i]=(line1=((StreamReader)htStreams["_main_c1"]).ReadLine())==null?"@eof@":line1;}
	if(htStreams.Contains("_main_c1"))
{
((IStream)htStreams["_main_c1"]).Close ();
htStreams.Remove("_main_c1");
System.GC.Collect();
}
	fileLoaded=true;
	}
	else if (selectedCar=='1'.ToString(cul)) 
	{
	htStreams.Add("_main_c1",new CStreamReader(Path.Combine(b4pdir,"Car2.txt"),System.Text.Encoding.ASCII));
	for (var__main_i = 1; var__main_i <= 26; var__main_i++) {
	
var__main_r[(int)var__main_i]=(line2=((StreamReader)htStreams["_main_c1"]).ReadLine())==null?"@eof@":line2;}
	if(htStreams.Contains("_main_c1"))
{
((IStream)htStreams["_main_c1"]).Close ();
htStreams.Remove("_main_c1");
System.GC.Collect();
}
	fileLoaded=true;
	}
	else if (selectedCar=='2'.ToString(cul)) 
	{
	htStreams.Add("_main_c1",new CStreamReader(Path.Combine(b4pdir,"Car3.txt"),System.Text.Encoding.ASCII));
	for (var__main_i = 1; var__main_i <= 26; var__main_i++) {
	
var__main_r[(int)var__main_i]=(line3=((StreamReader)htStreams["_main_c1"]).ReadLine())==null?"@eof@":line3;}
	if(htStreams.Contains("_main_c1"))
{
((IStream)htStreams["_main_c1"]).Close ();
htStreams.Remove("_main_c1");
System.GC.Collect();
}
	fileLoaded=true;
	}
	if (fileLoaded||!(selectedCar==""))
break;
	selectedCar='0'.ToString(cul);
	}
	// Slots map to controls by position: 1–5 are text, 6 is the moaclick index, 7–11 are text, 19
	// is the comment, 20 is the combobox1 index and 21–26 are the mm boxes. Slots 12 to 18 are not
	// copied by this handler.
	__main_calibro.Text=(calibroValue=var__main_r[1])==null?"":calibroValue;
	__main_pesopalla.Text=(pesoValue=var__main_r[2])==null?"":pesoValue;
	__main_veliniz.Text=(velocitaValue=var__main_r[3])==null?"":velocitaValue;
	__main_coeffbal.Text=(coeffValue=var__main_r[4])==null?"":coeffValue;
	__main_hmira.Text=(altezzaValue=var__main_r[5])==null?"":altezzaValue;
	// The index slot is parsed as a double and truncated, and an empty line gives 0. An @eof@
	// marker makes double.Parse throw, which jumps to the catch and leaves every later field
	// unchanged.
	__main_moaclick.SelectedIndex=(int)((moaValue=var__main_r[6])==null?0:double.Parse(moaValue==""?"0":moaValue,cul));
	__main_zero.Text=(zeroValue=var__main_r[7])==null?"":zeroValue;
	__main_ingrmax.Text=(ingrMaxValue=var__main_r[8])==null?"":ingrMaxValue;
	__main_mmtacca.Text=(mmTaccaValue=var__main_r[9])==null?"":mmTaccaValue;
	__main_moatacca.Text=(moaTaccaValue=var__main_r[10])==null?"":moaTaccaValue;
	__main_offset.Text=(offsetValue=var__main_r[11])==null?"":offsetValue;
	__main_commento.Text=(commentoValue=var__main_r[19])==null?"":commentoValue;
	__main_combobox1.SelectedIndex=(int)((reticoloValue=var__main_r[20])==null?0:double.Parse(reticoloValue==""?"0":reticoloValue,cul));
	__main_mm1.Text=(mm1Value=var__main_r[21])==null?"":mm1Value;
	__main_mm2.Text=(mm2Value=var__main_r[22])==null?"":mm2Value;
	__main_mm3.Text=(mm3Value=var__main_r[23])==null?"":mm3Value;
	__main_mm4.Text=(mm4Value=var__main_r[24])==null?"":mm4Value;
	__main_mm5.Text=(mm5Value=var__main_r[25])==null?"":mm5Value;
	__main_mm6.Text=(mm6Value=var__main_r[26])==null?"":mm6Value;
	if(htStreams.Contains("_main_c1"))
{
((IStream)htStreams["_main_c1"]).Close ();
htStreams.Remove("_main_c1");
System.GC.Collect();
}
	__main_balistica.show();
	__main_distanza.Focus();
	// The panel title is taken from commento after slot 19 has been copied into it.
	__main_balistica.Text=__main_commento.Text;
	__main_angsito.Value=0;
	// The same RGB(64,128,128) colour is applied to the panel, the result boxes, the labels and
	// both check boxes.
	__main_balistica.BackColor=System.Drawing.Color.FromArgb(0x40,0x80,0x80);
	__main_caduta.ForeColor=System.Drawing.Color.FromArgb(0x40,0x80,0x80);
	__main_tacche.ForeColor=System.Drawing.Color.FromArgb(0x40,0x80,0x80);
	__main_altrivalori.BackColor=System.Drawing.Color.FromArgb(0x40,0x80,0x80);
	__main_label1.BackColor=System.Drawing.Color.FromArgb(0x40,0x80,0x80);
	__main_label2.BackColor=System.Drawing.Color.FromArgb(0x40,0x80,0x80);
	__main_label3.BackColor=System.Drawing.Color.FromArgb(0x40,0x80,0x80);
	__main_label4.BackColor=System.Drawing.Color.FromArgb(0x40,0x80,0x80);
	__main_label5.BackColor=System.Drawing.Color.FromArgb(0x40,0x80,0x80);
	__main_label15.BackColor=System.Drawing.Color.FromArgb(0x40,0x80,0x80);
	__main_label16.BackColor=System.Drawing.Color.FromArgb(0x40,0x80,0x80);
	__main_label17.BackColor=System.Drawing.Color.FromArgb(0x40,0x80,0x80);
	__main_label18.BackColor=System.Drawing.Color.FromArgb(0x40,0x80,0x80);
	__main_label19.BackColor=System.Drawing.Color.FromArgb(0x40,0x80,0x80);
	__main_label20.BackColor=System.Drawing.Color.FromArgb(0x40,0x80,0x80);
	__main_checkbox1.BackColor=System.Drawing.Color.FromArgb(0x40,0x80,0x80);
	__main_checkbox2.BackColor=System.Drawing.Color.FromArgb(0x40,0x80,0x80);
	// Both magnification boxes are parsed with cul. An empty or non-numeric box throws and ends
	// the handler in the catch, after the panel is already shown.
	if (double.Parse(__main_ingrreale.Text,cul)>double.Parse(__main_ingrmax.Text,cul))
{
MessageBox.Show("Errore!\r\nIngr. Reale > Ingr. Max ", "Wolf_Pocket",MessageBoxButtons.OK);
	__main_ingrreale.Focus();
	}
	else 
	{
	// The boxes are compared as text, so 12 against 12.0 counts as different and turns ingrreale
	// red.
	if (__main_ingrreale.Text!=__main_ingrmax.Text)
{
__main_ingrreale.ForeColor=System.Drawing.Color.FromArgb(0xff,0x0,0x0);
}
else 
{
__main_ingrreale.ForeColor=System.Drawing.Color.FromArgb(0x0,0x0,0x0);
}
	// With a distance of 0, nothing is computed. caduta shows the negative sight height, so hmira
	// 4.5 gives "      -4.5 cm", and the distance box turns red.
	if (__main_distanza.Value.ToString(cul)!='0'.ToString(cul))
{
((del0)htSubs["_"+Dbasic.Other.FixRuntimeControlName("Calcolo", "main").ToLower(cul)])();
__main_distanza.BackColor=System.Drawing.Color.FromArgb(0xff,0xff,0xff);
}
	else 
	{
	__main_caduta.Text="      "+(0-double.Parse(__main_hmira.Text,cul)).ToString(cul)+" cm";
	__main_tacche.Text="        n.d. ";
	__main_distanza.BackColor=System.Drawing.Color.FromArgb(0xff,0x0,0x0);
	}
	}
	return "";
	}
	catch (Exception ex)
{ 
ShowError(ex, "_main_apri_click");return "";}
}

/// <summary>
/// Shows the calibre help message, then switches to the note panel and focuses its cal box, the
/// value that ritornanote_click later copies into calibro.
/// </summary>
private string __main_helpcalibro_click ()
{
	try
	{
	__main_calibro.Focus();
	MessageBox.Show("Inserire il calibro"+"\r\n"+"EFFETTIVO in mm"+"\r\n"+"Per esempio:"+"\r\n"+"243 Win       = 6.17 mm"+"\r\n"+"6,5x55 mm   = 6.71 mm"+"\r\n"+"270 Win       = 7.04 mm"+"\r\n"+"7x65R          = 7.21 mm"+"\r\n"+"7 Rem. Mag. = 7.21 mm"+"\r\n"+"308 Win       = 7.82 mm"+"\r\n"+"300 WM       = 7.82 mm", "Wolf_Pocket",MessageBoxButtons.OK);
	__main_note.show();
	__main_cal.Focus();
	return "";
	}
	catch (Exception ex)
{ 
ShowError(ex, "_main_helpcalibro_click");return "";}
}

private string __main_ritornacorr_click ()
{
	try
	{
	__main_balistica.show();
	__main_distanza.Focus();
	return "";
	}
	catch (Exception ex)
{ 
ShowError(ex, "_main_ritornacorr_click");return "";}
}

/// <summary>
/// Scrivi runs before the panel switch, and the switch happens only if Scrivi returns without
/// throwing.
/// </summary>
private string __main_escicorr_click ()
{
	try
	{
	((del0)htSubs["_"+Dbasic.Other.FixRuntimeControlName("Scrivi", "main").ToLower(cul)])();
	__main_cervopocket.show();
	return "";
	}
	catch (Exception ex)
{ 
ShowError(ex, "_main_escicorr_click");return "";}
}

/// <summary>
/// Three checks come first: caduta must be non-empty, combobox1 must not be at index 6, and
/// checkbox2 must be checked. Only then are corrass and corropt written and the correzione panel
/// shown.
/// </summary>
private string __main_opt_click ()
{
String ratio="";
String corrassFormat="";
String zoomText="";
String zoomFormat="";
String taccheFormat="";
	try
	{
	if (__main_caduta.Text=="")
{
MessageBox.Show("Prima devi cliccare"+"\r\n"+"    < Calcola >", "Wolf_Pocket",MessageBoxButtons.OK);
	}
	else 
	{
	__main_balistica.show();
	if (__main_combobox1.SelectedIndex.ToString(cul)=='6'.ToString(cul))
{
MessageBox.Show("Prima devi selezionare un Reticolo e calcolare la Correzione in Tacche", "Wolf_Pocket",MessageBoxButtons.OK);
	}
	else 
	{
	if (!__main_checkbox2.Checked)
{
MessageBox.Show("Prima devi calcolare la"+"\r\n"+"Correzione in Tacche", "Wolf_Pocket",MessageBoxButtons.OK);
	}
	else 
	{
	// Each format literal here starts with a character other than 'd', so the double branch of the
	// ternary is the one that runs. For example, ingrreale 12 prints as "12.0". The same pattern
	// recurs in the lines below and in calcolatel.
	__main_corrass.Text=__main_tacche.Text+" con "+((corrassFormat=("0.0").ToLower(cul))[0]!='d'?double.Parse(__main_ingrreale.Text,cul).ToString(corrassFormat,cul):((int)double.Parse(__main_ingrreale.Text,cul)).ToString(corrassFormat,cul))+" X";
	// The test scales the tacca size by ingrmax/ingrreale. With moavert 5.5, moatacca 1, ingrmax
	// 12 and ingrreale 6, this gives floor(5.5/(1*2)) = 2, which passes. The same moavert with
	// moatacca 6 gives 0 and shows the message.
	if (Math.Floor(var__main_moavert/(double.Parse(__main_moatacca.Text,cul)*(double.Parse(__main_ingrmax.Text,cul)/double.Parse(__main_ingrreale.Text,cul))))<1)
{
MessageBox.Show("Non disponibile quando la correzione è meno di una Tacca", "Wolf_Pocket",MessageBoxButtons.OK);
	}
	else 
	{
	// ratio is the exact tacca count divided by its whole part. For moavert 5.5 and moatacca 1,
	// that is 5.5/5 = 1.1. It is stored as text with cul and parsed back on the next line.
	ratio=(var__main_moavert/double.Parse(__main_moatacca.Text,cul)/Math.Floor(var__main_moavert/double.Parse(__main_moatacca.Text,cul))).ToString(cul);
	zoomText=((zoomFormat=("0.0").ToLower(cul))[0]!='d'?(double.Parse(__main_ingrmax.Text,cul)/(ratio==""?0:double.Parse(ratio,cul))).ToString(zoomFormat,cul):((int)(double.Parse(__main_ingrmax.Text,cul)/(ratio==""?0:double.Parse(ratio,cul)))).ToString(zoomFormat,cul));
	// Continuing the example with ingrmax 12, zoomText is 12/1.1 = 10.909, shown as "10.9".
	// corropt then reads " 5.00 Tacche con 10.9 X", the whole tacca count paired with the
	// magnification computed for it.
	__main_corropt.Text=" "+((taccheFormat=("0.00").ToLower(cul))[0]!='d'?Math.Floor(var__main_moavert/double.Parse(__main_moatacca.Text,cul)).ToString(taccheFormat,cul):((int)Math.Floor(var__main_moavert/double.Parse(__main_moatacca.Text,cul))).ToString(taccheFormat,cul))+" Tacche con "+zoomText+" X";
	__main_correzione.show();
	__main_ritornacorr.Focus();
	}
	}
	}
	}
	return "";
	}
	catch (Exception ex)
{ 
ShowError(ex, "_main_opt_click");return "";}
}

private string __main_ritorna1_click ()
{
	try
	{
	__main_cervopocket.show();
	return "";
	}
	catch (Exception ex)
{ 
ShowError(ex, "_main_ritorna1_click");return "";}
}

private string __main_ritorna0_click ()
{
	try
	{
	__main_cervopocket.show();
	return "";
	}
	catch (Exception ex)
{ 
ShowError(ex, "_main_ritorna0_click");return "";}
}

/// <summary>
/// Opens the vihtavuori panel with focus on pallaref.
/// </summary>
private string __main_ricarica_click ()
{
	try
	{
	__main_vihtavuori.show();
	__main_pallaref.Focus();
	return "";
	}
	catch (Exception ex)
{ 
ShowError(ex, "_main_ricarica_click");return "";}
}

private string __main_button1_click ()
{
	try
	{
	// Shows a fixed demo notice and does nothing else.
	MessageBox.Show("Non disponibile con versione Demo", "",MessageBoxButtons.OK,MessageBoxIcon.Question);
	return "";
	}
	catch (Exception ex)
{ 
ShowError(ex, "_main_button1_click");return "";}
}

private string __main_button2_click ()
{
	try
	{
	__main_helpvihta.show();
	return "";
	}
	catch (Exception ex)
{ 
ShowError(ex, "_main_button2_click");return "";}
}

private string __main_ritornawiht_click ()
{
	try
	{
	__main_vihtavuori.show();
	return "";
	}
	catch (Exception ex)
{ 
ShowError(ex, "_main_ritornawiht_click");return "";}
}

/// <summary>
/// Opens the telemetro panel with the cursor in the target-size box.
/// </summary>
private string __main_telemetr_click ()
{
	try
	{
	__main_telemetro.show();
	__main_bersaglio.Focus();
	return "";
	}
	catch (Exception ex)
{ 
ShowError(ex, "_main_telemetr_click");return "";}
}

private string __main_button3_click ()
{
	try
	{
	__main_cervopocket.show();
	return "";
	}
	catch (Exception ex)
{ 
ShowError(ex, "_main_button3_click");return "";}
}

/// <summary>
/// Checks run in this order: target size present, real magnification not above the maximum, angle
/// present. Only the first failing check is reported per click.
/// </summary>
private string __main_calcolatel_click ()
{
String angoloFormat="";
String mradFormat="";
String nfFormat="";
	try
	{
	// The comma is turned into a dot so the text parses with cul.
	__main_bersaglio.Text=__main_bersaglio.Text.Replace(','.ToString(cul),'.'.ToString(cul));
	__main_angolo.Text=__main_angolo.Text.Replace(','.ToString(cul),'.'.ToString(cul));
	if (__main_bersaglio.Text==""||__main_bersaglio.Text==" ")
{
MessageBox.Show("Inserire valore Bersaglio in cm", "Wolf_Pocket",MessageBoxButtons.OK);
	__main_bersaglio.Focus();
	}
	else if (double.Parse(__main_ingreale.Text,cul)>double.Parse(__main_ingmax.Text,cul))
{
// The message is shown and ingreale is then reset to ingmax, so the next click passes this check.
MessageBox.Show("Ingr.Reale maggiore di Ingr.Max ? Impossibile! ", "Wolf_Pocket",MessageBoxButtons.OK);
	__main_ingreale.Focus();
	__main_ingreale.Text=__main_ingmax.Text;
	}
	else if (__main_angolo.Text==""||__main_angolo.Text==" ")
{
MessageBox.Show("Valore angolo?", "Wolf_Pocket",MessageBoxButtons.OK);
	__main_angolo.Focus();
	}
	else 
	{
	// Demo limits are applied by overwriting the inputs, once both are given.
	if (double.Parse(__main_angolo.Text,cul)<7)
{
__main_angolo.Text="7";
MessageBox.Show("Con versione Demo: Angolo Min = 7", "0",MessageBoxButtons.OK,MessageBoxIcon.Question);
	}
	if (double.Parse(__main_bersaglio.Text,cul)>40)
{
__main_bersaglio.Text="40";
MessageBox.Show("Con versione Demo: Bersaglio Max = 40", "0",MessageBoxButtons.OK,MessageBoxIcon.Question);
	}
	// The distance is target/angle times a constant, divided by ingmax/ingreale. With checkbox3, a
	// 40 cm target, an angle of 10 and equal magnifications, this gives 40/10*34.3775 = 137.51,
	// printed as " 138 metri". Halving ingreale halves the result.
	if (__main_checkbox3.Checked)
{
__main_dist.Text=" "+((angoloFormat=("0").ToLower(cul))[0]!='d'?(double.Parse(__main_bersaglio.Text,cul)/double.Parse(__main_angolo.Text,cul)*34.3775/(double.Parse(__main_ingmax.Text,cul)/double.Parse(__main_ingreale.Text,cul))).ToString(angoloFormat,cul):((int)(double.Parse(__main_bersaglio.Text,cul)/double.Parse(__main_angolo.Text,cul)*34.3775/(double.Parse(__main_ingmax.Text,cul)/double.Parse(__main_ingreale.Text,cul)))).ToString(angoloFormat,cul))+" metri";
	}
	else 
	{
	__main_dist.Text=" "+((mradFormat=("0").ToLower(cul))[0]!='d'?(double.Parse(__main_bersaglio.Text,cul)/double.Parse(__main_angolo.Text,cul)*9.999997781/(double.Parse(__main_ingmax.Text,cul)/double.Parse(__main_ingreale.Text,cul))).ToString(mradFormat,cul):((int)(double.Parse(__main_bersaglio.Text,cul)/double.Parse(__main_angolo.Text,cul)*9.999997781/(double.Parse(__main_ingmax.Text,cul)/double.Parse(__main_ingreale.Text,cul)))).ToString(mradFormat,cul))+" metri";
	}
	// checkbox5 overwrites whatever the branch above wrote, using half the angle value with the
	// 34.3775 constant. The same inputs give " 69 metri".
	if (__main_checkbox5.Checked)
{
__main_dist.Text=" "+((nfFormat=("0").ToLower(cul))[0]!='d'?(double.Parse(__main_bersaglio.Text,cul)/double.Parse(__main_angolo.Text,cul)/2*34.3775/(double.Parse(__main_ingmax.Text,cul)/double.Parse(__main_ingreale.Text,cul))).ToString(nfFormat,cul):((int)(double.Parse(__main_bersaglio.Text,cul)/double.Parse(__main_angolo.Text,cul)/2*34.3775/(double.Parse(__main_ingmax.Text,cul)/double.Parse(__main_ingreale.Text,cul)))).ToString(nfFormat,cul))+" metri";
	}
	}
	return "";
	}
	catch (Exception ex)
{ 
ShowError(ex, "_main_calcolatel_click");return "";}
}

/// <summary>
/// The three check boxes are kept mutually exclusive by clearing the other two. The old angle and
/// distance are also wiped, so no result from a previous mode stays on screen.
/// </summary>
private string __main_checkbox3_click ()
{
	try
	{
	__main_checkbox4.Checked=false;
	__main_checkbox5.Checked=false;
	__main_label101.Left=30;
	__main_label101.Width=55;
	__main_label101.Text="Angolo :";
	__main_angolo.Text="";
	__main_dist.Text="";
	__main_angolo.Focus();
	return "";
	}
	catch (Exception ex)
{ 
ShowError(ex, "_main_checkbox3_click");return "";}
}

private string __main_checkbox4_click ()
{
	try
	{
	__main_checkbox3.Checked=false;
	__main_checkbox5.Checked=false;
	__main_label101.Left=30;
	__main_label101.Width=55;
	__main_label101.Text="Angolo :";
	__main_angolo.Text="";
	__main_dist.Text="";
	__main_angolo.Focus();
	return "";
	}
	catch (Exception ex)
{ 
ShowError(ex, "_main_checkbox4_click");return "";}
}

private string __main_checkbox5_click ()
{
	try
	{
	__main_checkbox3.Checked=false;
	__main_checkbox4.Checked=false;
	// The NF mode moves label101 left and widens it to fit its longer caption.
	__main_label101.Left=15;
	__main_label101.Width=75;
	__main_label101.Text="Tacche NF :";
	__main_angolo.Text="";
	__main_dist.Text="";
	__main_angolo.Focus();
	return "";
	}
	catch (Exception ex)
{ 
ShowError(ex, "_main_checkbox5_click");return "";}
}

private string __main_helptelem_click ()
{
	try
	{
	__main_helptelemetro.show();
	return "";
	}
	catch (Exception ex)
{ 
ShowError(ex, "_main_helptelem_click");return "";}
}

private string __main_ritornatelem_click ()
{
	try
	{
	__main_telemetro.show();
	__main_bersaglio.Focus();
	return "";
	}
	catch (Exception ex)
{ 
ShowError(ex, "_main_ritornatelem_click");return "";}
}

private string __main_helpconv_click ()
{
	try
	{
	__main_helpconver.show();
	return "";
	}
	catch (Exception ex)
{ 
ShowError(ex, "_main_helpconv_click");return "";}
}

private string __main_ritorna2_click ()
{
	try
	{
	__main_conversioni.show();
	return "";
	}
	catch (Exception ex)
{ 
ShowError(ex, "_main_ritorna2_click");return "";}
}

private string __main_button5_click ()
{
	try
	{
	__main_scope.show();
	return "";
	}
	catch (Exception ex)
{ 
ShowError(ex, "_main_button5_click");return "";}
}

/// <summary>
/// Shows a fixed MOA and Mil-Rad reminder, then opens the helpscope panel.
/// </summary>
private string __main_button4_click ()
{
	try
	{
	MessageBox.Show("Pro-memoria, a 100 metri:"+"\r\n"+"\r\n"+"1 MOA = 29.1 mm"+"\r\n"+"2 MOA = 58.2 mm"+"\r\n"+"1 Mil-Rad = 100 mm"+"\r\n"+"2 Mil-Rad = 200 mm"+"\r\n"+"ecc. ecc.", "Wolf_Pocket",MessageBoxButtons.OK);
	__main_helpscope.show();
	return "";
	}
	catch (Exception ex)
{ 
ShowError(ex, "_main_button4_click");return "";}
}

/// <summary>
/// Returns from the note panel to datiinput. It requires a calibre and a name, then copies them
/// into calibro and commento.
/// </summary>
private string __main_ritornanote_click ()
{
String pesoValue="";
String velocitaValue="";
String coeffValue="";
String altezzaValue="";
String moaIndex="";
String zeroValue="";
	try
	{
	// Six input values are read before datiinput is shown and written back after it. These fields
	// therefore end with the values they had when the button was pressed.
	pesoValue=__main_pesopalla.Text;
	velocitaValue=__main_veliniz.Text;
	coeffValue=__main_coeffbal.Text;
	altezzaValue=__main_hmira.Text;
	moaIndex=__main_moaclick.SelectedIndex.ToString(cul);
	zeroValue=__main_zero.Text;
	__main_cal.Text=__main_cal.Text.Replace(','.ToString(cul),'.'.ToString(cul));
	__main_nomecarica.Text=__main_nomecarica.Text.Replace(','.ToString(cul),'.'.ToString(cul));
	// Only a blank box or a single space counts as missing. A value like "abc" passes here and is
	// copied into calibro unchanged.
	if (__main_cal.Text==""||__main_cal.Text==" ")
{
MessageBox.Show("Devi inserire un valore per il Diametro Palla", "Wolf_Pocket",MessageBoxButtons.OK);
	}
	else if (__main_nomecarica.Text==""||__main_nomecarica.Text==" ")
{
MessageBox.Show("Devi inserire un testo per il Nome", "Wolf_Pocket",MessageBoxButtons.OK);
	}
	else 
	{
	__main_datiinput.show();
	__main_pesopalla.Text=pesoValue;
	__main_veliniz.Text=velocitaValue;
	__main_coeffbal.Text=coeffValue;
	__main_hmira.Text=altezzaValue;
	// The saved index text round-trips through double.Parse and is truncated back to an int, and
	// empty text gives 0.
	__main_moaclick.SelectedIndex=(int)(moaIndex==""?0:double.Parse(moaIndex,cul));
	__main_zero.Text=zeroValue;
	__main_calibro.Text=__main_cal.Text;
	__main_commento.Text=__main_nomecarica.Text;
	}
	return "";
	}
	catch (Exception ex)
{ 
ShowError(ex, "_main_ritornanote_click");return "";}
}

	}
}

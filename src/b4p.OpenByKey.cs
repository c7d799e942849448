/*
 * Saves and loads fixed-format profile files of 26 values per line, and moves values between three
 * input screens. Reset overwrites Car1.txt in b4pdir with built-in defaults, then shows datiinput.
 * The key handler on apri reads the file picked by combobox2 (Car1, Car2 or Car3) into
 * var__main_r[1..26] and copies most slots into controls on balistica. The open stream is shared
 * through htStreams under the key "_main_c1": each success path adds it, uses it, then closes and
 * removes it so the next Add finds the key free. The remaining handlers switch between calcolocb
 * and datiinput and may copy var__main_k_bal into coeffbal.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Dbasic.EnhancedControls;
using System.IO;
using Dbasic;

namespace Dbasic {
	public partial class b4p  {

string __main_reset_click() {
	try {
		// The false argument truncates any existing file. Lines are written in slot order, so the
		// first WriteLine becomes var__main_r[1] when loaded.
		htStreams.Add("_main_c1",new CStreamWriter(Path.Combine(b4pdir, "Car1.txt"),false,System.Text.Encoding.ASCII));
		((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine("7.21");
		((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine("170");
		((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine("805");
		((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine("0.335");
		((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine("4.5");
		((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine("1");
		((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine("175");
		((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine("15");
		((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine("58.2");
		((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine("2");
		((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine("0");
		((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine("400");
		((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine("0");
		((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine("0");
		((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine("15");
		((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine("4.5");
		((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine("15");
		((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine("5");
		((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine("7x65R Vulkan");
		((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine("5");
		((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine("50");
		((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine("100");
		((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine("150");
		((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine("200");
		((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine("250");
		((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine("300");
		((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine(var__main_password);
		if (htStreams.Contains("_main_c1")) {
			((IStream)htStreams["_main_c1"]).Close();htStreams.Remove("_main_c1");System.GC.Collect();
		}
// datiinput is shown only after the stream is closed, so the file is complete before the user
// continues.
this.__main_datiinput.show();
		return "";

	}
	catch (Exception ex) {
		// On any exception the error is reported and an empty string is returned. The stream may
		// then still be registered under "_main_c1".
		ShowError(ex,"_main_reset_click");
		return "";
	}
}

string __main_apri_keypress(String var__main_key) {
	String lineCar1 = "";
	String lineCar2 = "";
	String lineCar3 = "";
	String calibroText = "";
	String pesoPallaText = "";
	String velInizText = "";
	String coeffBalText = "";
	String hMiraText = "";
	String moaClickText = "";
	String zeroText = "";
	String ingrMaxText = "";
	String mmTaccaText = "";
	String moaTaccaText = "";
	String offsetText = "";
	String commentoText = "";
	String combo1Text = "";
	String mm1Text = "";
	String mm2Text = "";
	String mm3Text = "";
	String mm4Text = "";
	String mm5Text = "";
	bool fileLoaded; string selectedCar; String mm6Text;
	try {
		((Dbasic.b4p.del0)htSubs["_" + Other.FixRuntimeControlName("Calcmoa", "main").ToLower(cul)])();
		fileLoaded = false;
		// SelectedIndex is -1 when nothing is selected, giving the string "-1".
		selectedCar = __main_combobox2.SelectedIndex.ToString(cul);
		// The do/while runs once: any branch sets fileLoaded and breaks; an empty index string
		// would retry as profile 0, but SelectedIndex.ToString never yields empty, so an index of
		// -1 or above 2 reads no file and leaves var__main_r with its previous contents.
		do {
			if (selectedCar == "0") {
htStreams.Add("_main_c1",new CStreamReader(Path.Combine(b4pdir, "Car1.txt"), System.Text.Encoding.ASCII));
				var__main_i = 1;
				while(var__main_i<=26){
				lineCar1 = ((System.IO.StreamReader)htStreams["_main_c1"]).ReadLine();
// ReadLine returns null past the end of the file, so a short file still fills all 26 slots, with
// "@eof@" in the missing ones.
var__main_r[(int)( var__main_i)] = ( lineCar1==null ? "@eof@" : lineCar1);
				var__main_i = var__main_i + 1;
				}
				// The Contains check follows the successful Add above, so the stream is closed and
				// its key removed before the next open.
				if (htStreams.Contains("_main_c1")) {
					((IStream)htStreams["_main_c1"]).Close();htStreams.Remove("_main_c1");System.GC.Collect();
				}
				fileLoaded = true;
			} else if (selectedCar == "1") {
htStreams.Add("_main_c1",new CStreamReader(Path.Combine(b4pdir, "Car2.txt"), System.Text.Encoding.ASCII));
				var__main_i = 1;
				while(var__main_i<=26){
				lineCar2 = ((System.IO.StreamReader)htStreams["_main_c1"]).ReadLine();
var__main_r[(int)( var__main_i)] = ( lineCar2==null ? "@eof@" : lineCar2);
				var__main_i = var__main_i + 1;
				}
				if (htStreams.Contains("_main_c1")) {
					((IStream)htStreams["_main_c1"]).Close();htStreams.Remove("_main_c1");System.GC.Collect();
				}
				fileLoaded = true;
			} else if (selectedCar == "2") {
htStreams.Add("_main_c1",new CStreamReader(Path.Combine(b4pdir, "Car3.txt"), System.Text.Encoding.ASCII));
				var__main_i = 1;
				while(var__main_i<=26){
				lineCar3 = ((System.IO.StreamReader)htStreams["_main_c1"]).ReadLine();
var__main_r[(int)( var__main_i)] = ( lineCar3==null ? "@eof@" : lineCar3);
				var__main_i = var__main_i + 1;
				}
				if (htStreams.Contains("_main_c1")) {
					((IStream)htStreams["_main_c1"]).Close();htStreams.Remove("_main_c1");System.GC.Collect();
				}
				fileLoaded = true;
			}
			if (!fileLoaded && selectedCar == "") {selectedCar = "0";}
			else break;
  } while(true);
		var calibroBox = __main_calibro;
		// Only slots 1 to 11 and 19 to 26 feed controls; slots 12 to 18 stay in var__main_r only.
		calibroText = var__main_r[1];
calibroBox.Text = ( calibroText==null ? "" : calibroText);;
		var pesoPallaBox = __main_pesopalla;
		pesoPallaText = var__main_r[2];
pesoPallaBox.Text = ( pesoPallaText==null ? "" : pesoPallaText);;
		var velInizBox = __main_veliniz;
		velInizText = var__main_r[3];
velInizBox.Text = ( velInizText==null ? "" : velInizText);;
		var coeffBalBox = __main_coeffbal;
		coeffBalText = var__main_r[4];
coeffBalBox.Text = ( coeffBalText==null ? "" : coeffBalText);;
		var hMiraBox = __main_hmira;
		hMiraText = var__main_r[5];
hMiraBox.Text = ( hMiraText==null ? "" : hMiraText);;
		var moaClickCombo = __main_moaclick;
		moaClickText = var__main_r[6];
// Slot 6 becomes a list index: "" maps to 0, and "1" from the reset defaults selects index 1. The
// int cast truncates, so "2.7" selects 2. "@eof@" fails double.Parse, the catch reports it, and
// later controls are not filled.
if(moaClickText==null) moaClickCombo.SelectedIndex = 0; else moaClickCombo.SelectedIndex = (int) double.Parse(moaClickText==""?"0":moaClickText, cul) ;;
		var zeroBox = __main_zero;
		zeroText = var__main_r[7];
zeroBox.Text = ( zeroText==null ? "" : zeroText);;
		var ingrMaxBox = __main_ingrmax;
		ingrMaxText = var__main_r[8];
ingrMaxBox.Text = ( ingrMaxText==null ? "" : ingrMaxText);;
		var mmTaccaBox = __main_mmtacca;
		mmTaccaText = var__main_r[9];
mmTaccaBox.Text = ( mmTaccaText==null ? "" : mmTaccaText);;
		var moaTaccaBox = __main_moatacca;
		moaTaccaText = var__main_r[10];
moaTaccaBox.Text = ( moaTaccaText==null ? "" : moaTaccaText);;
		var offsetBox = __main_offset;
		offsetText = var__main_r[11];
offsetBox.Text = ( offsetText==null ? "" : offsetText);;
		var commentoBox = __main_commento;
		// Slot 19 holds free text; with the reset defaults this is "7x65R Vulkan".
		commentoText = var__main_r[19];
commentoBox.Text = ( commentoText==null ? "" : commentoText);;
		var combo1 = __main_combobox1;
		combo1Text = var__main_r[20];
// Same conversion as slot 6. With the reset defaults slot 20 is "5", which selects index 5.
if(combo1Text==null) combo1.SelectedIndex = 0; else combo1.SelectedIndex = (int) double.Parse(combo1Text==""?"0":combo1Text, cul) ;;
		var mm1Box = __main_mm1;
		mm1Text = var__main_r[21];
mm1Box.Text = ( mm1Text==null ? "" : mm1Text);;
		var mm2Box = __main_mm2;
		mm2Text = var__main_r[22];
mm2Box.Text = ( mm2Text==null ? "" : mm2Text);;
		var mm3Box = __main_mm3;
		mm3Text = var__main_r[23];
mm3Box.Text = ( mm3Text==null ? "" : mm3Text);;
		var mm4Box = __main_mm4;
		mm4Text = var__main_r[24];
mm4Box.Text = ( mm4Text==null ? "" : mm4Text);;
		var mm5Box = __main_mm5;
		mm5Text = var__main_r[25];
mm5Box.Text = ( mm5Text==null ? "" : mm5Text);;
		var mm6Box = __main_mm6;
		mm6Text = var__main_r[26];
mm6Box.Text = ( mm6Text==null ? "" : mm6Text);;
// The form title copies commento, which was just loaded from slot 19. The angsito field is then
// reset to zero each time a profile is opened.
this.__main_balistica.show();
		__main_distanza.Focus();
this.__main_balistica.Text = __main_commento.Text;
		__main_angsito.Value = 0m;
		return "";

	}
	catch (Exception ex) {
		ShowError(ex,"_main_apri_keypress");
		return "";
	}
}

string __main_cbsi_click() {
	try {
this.__main_datiinput.show();
		// coeffbal gets a gray background here whether or not a value is copied.
		__main_coeffbal.BackColor = Color.FromArgb(192,192,192);
		// The comparison is exact, leading space included. Any other text in kbal counts as
		// success.
		if ((__main_kbal.Text == " Errore")) {
		// On error the field shows " ???" and keeps focus, so the user can type a value by hand.
		__main_coeffbal.Text = " ???";
		__main_coeffbal.Focus();
} else {
		// k_bal is formatted with three decimals using cul; 0.3354 becomes "0.335".
		__main_coeffbal.Text = var__main_k_bal.ToString("0.000", cul);
		__main_coeffbal.Focus();
}
		return "";

	}
	catch (Exception ex) {
		ShowError(ex,"_main_cbsi_click");
		return "";
	}
}

/// <summary>
/// Returns to datiinput and leaves coeffbal unchanged.
/// </summary>
string __main_cbno_click() {
	try {
this.__main_datiinput.show();
		__main_coeffbal.Focus();
		return "";

	}
	catch (Exception ex) {
		ShowError(ex,"_main_cbno_click");
		return "";
	}
}

string __main_apricb_click(){
	try{
this.__main_calcolocb.show();
		__main_vel1.Focus();
		// Clears kbal to a single space, which replaces any earlier " Errore" marker that
		// cbsi_click tests.
		__main_kbal.Text = " ";
		return "";

	}
	catch (Exception ex) {
		ShowError(ex,"_main_apricb_click");
		return "";
	}
}
	}
}

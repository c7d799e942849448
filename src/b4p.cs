/*
 * Holds the shared state of the b4p program and its entry point: two numeric constants, three
 * comparers, and a set of CEnhancedForm windows with their labels, buttons, text boxes, numeric
 * up-downs, combos, check boxes and tables. It also holds many double-valued working variables.
 * Because these are instance fields, any method of this partial class can read and write them.
 * None of them has an initializer, so each reference starts null and each double starts at 0.0
 * until assigned. Main, marked STAThread, only passes the command-line arguments to the b4p
 * constructor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using Dbasic;
using Dbasic.EnhancedControls;
using Bitwise;

namespace Dbasic 
{
public partial class b4p 
{
	/// <summary>
	/// Compile-time constant with value 1. The compiler copies the literal into every use, so
	/// multiplying or dividing a value by fixX leaves it unchanged. A changed value takes effect
	/// only in code compiled against it.
	/// </summary>
	public const double fixX = 1;
	/// <summary>
	/// Kept separate from fixX, so the two can be given different values even though both are 1
	/// here.
	/// </summary>
	public const double fixY = 1;

	

	/// <summary>
	/// Two independent references: mainForm and shownForm may point at the same CEnhancedForm or at
	/// different ones, and both stay null until assigned.
	/// </summary>
	public CEnhancedForm mainForm;
	public CEnhancedForm shownForm;
	/// <summary>
	/// The field has the same name as its type, which C# allows. In an expression such as
	/// CEnhancedObject.X, the compiler picks the field or the type depending on whether X is an
	/// instance member or a static member.
	/// </summary>
	public CEnhancedObject CEnhancedObject;
	
	/// <summary>
	/// CaseInsensitiveComparer compares strings while ignoring case, so "ABC" and "abc" compare
	/// equal and return 0. It stays null until assigned, so it must be created before any sort or
	/// search uses it.
	/// </summary>
	public System.Collections.CaseInsensitiveComparer caseNotCompare;
	/// <summary>
	/// Comparer compares case-sensitively, using the culture it was created with, so "ABC" and
	/// "abc" give a non-zero result here.
	/// </summary>
	public System.Collections.Comparer caseCompare;
	/// <summary>
	/// CCompareNumbers is a separate type from the two framework comparers above; like them, it is
	/// null until assigned.
	/// </summary>
	public CCompareNumbers numbersCompare;	

	public bool quitFlag;
	/// <summary>
	/// Private field named after its own type, like CEnhancedObject above; it is null until
	/// assigned.
	/// </summary>
	Other Other;

	/// <summary>
	/// Array of object, so it can hold values of any type. Value types stored in it are boxed and
	/// must be cast back when read. The array is null until created, and its length is fixed at the
	/// point where it is allocated.
	/// </summary>
	object[] localVars;

	/// <summary>
	/// Both format strings start null. If a null format is passed to DateTime.ToString, the general
	/// format is used instead.
	/// </summary>
	public string dateFormat;
	public string timeFormat;

	public string b4pdir;


	/// <summary>
	/// Static, so a single value is shared by every b4p instance and can be read without an
	/// instance; it starts null.
	/// </summary>
	public static string cPPC;



	/// <summary>
	/// Holds a Thread reference; a Thread object does no work until Start is called on it.
	/// </summary>
	public System.Threading.Thread tdRunning;
	/// <summary>
	/// Keeps an Exception object after the code that produced it has returned; the field is null
	/// while none has been stored.
	/// </summary>
	public Exception lastError;
	/// <summary>
	/// Non-generic ArrayList: items are stored as object, so each read needs a cast. The list keeps
	/// insertion order and allows duplicates.
	/// </summary>
	public System.Collections.ArrayList alFormsDisplayOrder;

	/// <summary>
	/// Separate from the args parameter of Main, so it stays null until something assigns it.
	/// </summary>
	string[] var__main_args;
	/// <summary>
	/// From here on, the fields run in groups: a CEnhancedForm field followed by the control fields
	/// declared after it. Declaration order has no run-time effect here, because none of these
	/// fields has an initializer.
	/// </summary>
	CEnhancedForm __main_helpswabr;
	CEnhancedLabel __main_label113;
	CEnhancedLabel __main_label45;
	CEnhancedButton __main_button6;
	CEnhancedLabel __main_label137;
	CEnhancedLabel __main_label136;
	CEnhancedLabel __main_label134;
	CEnhancedForm __main_helptelemetro;
	CEnhancedLabel __main_label108;
	CEnhancedLabel __main_label111;
	CEnhancedButton __main_ritornatelem;
	CEnhancedForm __main_helpvihta;
	CEnhancedLabel __main_label84;
	CEnhancedLabel __main_label83;
	CEnhancedLabel __main_label82;
	CEnhancedLabel __main_label61;
	CEnhancedLabel __main_label95;
	CEnhancedLabel __main_label94;
	CEnhancedButton __main_ritornawiht;
	CEnhancedForm __main_calcolocb;
	CEnhancedNumUpDown __main_dist12;
	CEnhancedNumUpDown __main_vel2;
	CEnhancedNumUpDown __main_vel1;
	CEnhancedLabel __main_label27;
	CEnhancedButton __main_cbno;
	CEnhancedButton __main_cbsi;
	CEnhancedLabel __main_label133;
	CEnhancedLabel __main_label132;
	CEnhancedLabel __main_label131;
	CEnhancedLabel __main_label130;
	CEnhancedLabel __main_label129;
	CEnhancedLabel __main_label128;
	CEnhancedLabel __main_label127;
	CEnhancedLabel __main_label126;
	CEnhancedTextBox __main_kbal;
	CEnhancedButton __main_calccb;
	CEnhancedLabel __main_label125;
	CEnhancedForm __main_datiinput;
	CEnhancedCombo __main_moaclick;
	CEnhancedButton __main_apricb;
	CEnhancedLabel __main_label46;
	CEnhancedTextBox __main_commento;
	CEnhancedTextBox __main_zero;
	CEnhancedTextBox __main_hmira;
	CEnhancedTextBox __main_coeffbal;
	CEnhancedTextBox __main_veliniz;
	CEnhancedTextBox __main_pesopalla;
	CEnhancedButton __main_helpcalibro;
	CEnhancedTextBox __main_calibro;
	CEnhancedLabel __main_label6;
	CEnhancedButton __main_vaiscope;
	CEnhancedButton __main_help;
	CEnhancedButton __main_esciinput;
	CEnhancedLabel __main_label13;
	CEnhancedLabel __main_label11;
	CEnhancedLabel __main_label10;
	CEnhancedLabel __main_label9;
	CEnhancedLabel __main_label8;
	CEnhancedLabel __main_label7;
	CEnhancedButton __main_accettadati;
	CEnhancedForm __main_balistica;
	CEnhancedButton __main_creatab;
	CEnhancedNumUpDown __main_temp;
	CEnhancedNumUpDown __main_quota;
	CEnhancedNumUpDown __main_angsito;
	CEnhancedNumUpDown __main_distanza;
	CEnhancedTextBox __main_ingrreale;
	CEnhancedTextBox __main_velvento;
	CEnhancedButton __main_opt;
	CEnhancedTextBox __main_tacche;
	CEnhancedTextBox __main_caduta;
	CEnhancedButton __main_escibalistica;
	CEnhancedLabel __main_label15;
	CEnhancedLabel __main_label5;
	CEnhancedLabel __main_label4;
	CEnhancedLabel __main_label3;
	CEnhancedLabel __main_label2;
	CEnhancedLabel __main_label1;
	CEnhancedCheckBox __main_checkbox2;
	CEnhancedCheckBox __main_checkbox1;
	CEnhancedButton __main_calcola;
	CEnhancedButton __main_altri;
	CEnhancedButton __main_ritornainput;
	CEnhancedForm __main_correzione;
	CEnhancedLabel __main_label41;
	CEnhancedLabel __main_label40;
	CEnhancedLabel __main_label44;
	CEnhancedLabel __main_label39;
	CEnhancedLabel __main_label38;
	CEnhancedTextBox __main_corropt;
	CEnhancedTextBox __main_corrass;
	CEnhancedButton __main_ritornacorr;
	CEnhancedForm __main_note;
	CEnhancedLabel __main_label124;
	CEnhancedLabel __main_label122;
	CEnhancedLabel __main_label123;
	CEnhancedLabel __main_label106;
	CEnhancedButton __main_ritornanote;
	CEnhancedTextBox __main_nomecarica;
	CEnhancedTextBox __main_cal;
	CEnhancedForm __main_vihtavuori;
	CEnhancedTextBox __main_capanew;
	CEnhancedTextBox __main_tempnew;
	CEnhancedTextBox __main_caricanew;
	CEnhancedTextBox __main_pallanew;
	/// <summary>
	/// Names prefixed __main_ hold forms, controls and objects, while names prefixed var__main_
	/// hold doubles and string arrays. So __main_v here and var__main_v further down are two
	/// different fields.
	/// </summary>
	CEnhancedTextBox __main_v;
	CEnhancedTextBox __main_tempref;
	CEnhancedTextBox __main_caricaref;
	CEnhancedTextBox __main_pallaref;
	CEnhancedLabel __main_label98;
	CEnhancedLabel __main_label97;
	CEnhancedLabel __main_label96;
	CEnhancedTextBox __main_caparef;
	CEnhancedTextBox __main_p;
	CEnhancedButton __main_button2;
	CEnhancedLabel __main_label81;
	CEnhancedLabel __main_label62;
	CEnhancedLabel __main_label60;
	CEnhancedLabel __main_label59;
	CEnhancedTextBox __main_pnew;
	CEnhancedTextBox __main_vnew;
	CEnhancedButton __main_button1;
	CEnhancedLabel __main_label58;
	CEnhancedLabel __main_label57;
	CEnhancedLabel __main_label56;
	CEnhancedLabel __main_label55;
	CEnhancedLabel __main_label54;
	CEnhancedLabel __main_label53;
	CEnhancedLabel __main_label52;
	CEnhancedLabel __main_label51;
	CEnhancedLabel __main_label50;
	CEnhancedLabel __main_label49;
	CEnhancedLabel __main_label48;
	CEnhancedLabel __main_label47;
	CEnhancedButton __main_ritorna1;
	CEnhancedForm __main_telemetro;
	CEnhancedTextBox __main_ingreale;
	CEnhancedTextBox __main_ingmax;
	CEnhancedLabel __main_label103;
	CEnhancedLabel __main_label102;
	CEnhancedButton __main_helptelem;
	CEnhancedCheckBox __main_checkbox5;
	CEnhancedLabel __main_label107;
	CEnhancedLabel __main_label105;
	CEnhancedLabel __main_label104;
	CEnhancedTextBox __main_angolo;
	CEnhancedTextBox __main_bersaglio;
	CEnhancedTextBox __main_dist;
	CEnhancedButton __main_calcolatel;
	CEnhancedCheckBox __main_checkbox4;
	CEnhancedCheckBox __main_checkbox3;
	CEnhancedLabel __main_label101;
	CEnhancedLabel __main_label100;
	CEnhancedLabel __main_label99;
	CEnhancedButton __main_button3;
	CEnhancedForm __main_istruzioni;
	CEnhancedLabel __main_label91;
	CEnhancedLabel __main_label28;
	CEnhancedLabel __main_label26;
	CEnhancedLabel __main_label24;
	CEnhancedLabel __main_label23;
	CEnhancedButton __main_reset;
	CEnhancedButton __main_ritornahelp;
	CEnhancedLabel __main_label33;
	CEnhancedLabel __main_label22;
	CEnhancedForm __main_helpscope;
	CEnhancedLabel __main_label93;
	CEnhancedLabel __main_label67;
	CEnhancedLabel __main_label25;
	CEnhancedLabel __main_label120;
	CEnhancedLabel __main_label138;
	CEnhancedLabel __main_label121;
	CEnhancedButton __main_button5;
	CEnhancedLabel __main_label119;
	CEnhancedForm __main_scope;
	CEnhancedLabel __main_label89;
	CEnhancedTextBox __main_ingrmax;
	CEnhancedLabel __main_label35;
	CEnhancedLabel __main_label14;
	CEnhancedLabel __main_label135;
	CEnhancedCombo __main_combobox1;
	CEnhancedTextBox __main_offset;
	CEnhancedButton __main_helpbr;
	CEnhancedButton __main_button4;
	CEnhancedCheckBox __main_checkbox6;
	CEnhancedTextBox __main_mmtacca;
	CEnhancedTextBox __main_moatacca;
	CEnhancedButton __main_accettascope;
	CEnhancedLabel __main_label37;
	CEnhancedLabel __main_label36;
	CEnhancedForm __main_tabbalbis;
	CEnhancedTextBox __main_nota;
	CEnhancedButton __main_ritorna3;
	CEnhancedTable __main_tabbis;
	CEnhancedForm __main_convmmamil;
	CEnhancedButton __main_button14;
	CEnhancedLabel __main_label151;
	CEnhancedTextBox __main_mmconv4;
	CEnhancedButton __main_button13;
	CEnhancedTextBox __main_milconvbis;
	CEnhancedLabel __main_label150;
	CEnhancedLabel __main_label149;
	CEnhancedLabel __main_label148;
	CEnhancedTextBox __main_distcalcbis;
	CEnhancedLabel __main_label147;
	CEnhancedTextBox __main_milconv;
	CEnhancedLabel __main_label146;
	CEnhancedButton __main_button12;
	CEnhancedLabel __main_label145;
	CEnhancedTextBox __main_mmconv3;
	CEnhancedLabel __main_label88;
	CEnhancedForm __main_convmmamoa;
	CEnhancedLabel __main_label143;
	CEnhancedLabel __main_label142;
	CEnhancedTextBox __main_distcalc;
	CEnhancedLabel __main_label141;
	CEnhancedLabel __main_label139;
	CEnhancedLabel __main_label117;
	CEnhancedLabel __main_label116;
	CEnhancedLabel __main_label110;
	CEnhancedButton __main_button11;
	CEnhancedButton __main_button10;
	CEnhancedTextBox __main_mmconvbis;
	CEnhancedTextBox __main_moaconvbis;
	CEnhancedTextBox __main_moaconv;
	CEnhancedTextBox __main_mmconv;
	CEnhancedLabel __main_label109;
	CEnhancedButton __main_button9;
	CEnhancedForm __main_calctacche;
	CEnhancedLabel __main_label87;
	CEnhancedNumUpDown __main_angsitotris;
	CEnhancedLabel __main_label86;
	CEnhancedLabel __main_label144;
	CEnhancedNumUpDown __main_numtacche;
	CEnhancedCheckBox __main_checkbox7;
	CEnhancedLabel __main_label90;
	CEnhancedTextBox __main_ingrrealebis;
	CEnhancedTextBox __main_ingrmaxbis;
	CEnhancedLabel __main_label85;
	CEnhancedButton __main_escisecondo;
	CEnhancedTextBox __main_tacca6;
	CEnhancedTextBox __main_tacca5;
	CEnhancedTextBox __main_tacca4;
	CEnhancedTextBox __main_tacca3;
	CEnhancedTextBox __main_tacca2;
	CEnhancedTextBox __main_tacca1;
	CEnhancedLabel __main_label80;
	CEnhancedLabel __main_label78;
	CEnhancedLabel __main_label76;
	CEnhancedTextBox __main_d1;
	CEnhancedTextBox __main_moa1;
	CEnhancedTextBox __main_mm1;
	CEnhancedTextBox __main_mm6;
	CEnhancedTextBox __main_mm5;
	CEnhancedTextBox __main_mm4;
	CEnhancedTextBox __main_mm3;
	CEnhancedTextBox __main_mm2;
	CEnhancedTextBox __main_d6;
	CEnhancedTextBox __main_d5;
	CEnhancedTextBox __main_d4;
	CEnhancedTextBox __main_d3;
	CEnhancedTextBox __main_d2;
	CEnhancedTextBox __main_moa6;
	CEnhancedTextBox __main_moa5;
	CEnhancedTextBox __main_moa4;
	CEnhancedTextBox __main_moa3;
	CEnhancedTextBox __main_moa2;
	CEnhancedButton __main_calcoladist;
	CEnhancedForm __main_helpconver;
	CEnhancedLabel __main_label43;
	CEnhancedLabel __main_label118;
	CEnhancedLabel __main_label115;
	CEnhancedLabel __main_label114;
	CEnhancedLabel __main_label112;
	CEnhancedButton __main_ritorna2;
	CEnhancedForm __main_conversioni;
	CEnhancedButton __main_button7;
	CEnhancedButton __main_button8;
	CEnhancedLabel __main_label64;
	CEnhancedLabel __main_label42;
	CEnhancedTextBox __main_joule;
	CEnhancedTextBox __main_ftlbs;
	CEnhancedLabel __main_label32;
	CEnhancedLabel __main_label31;
	CEnhancedTextBox __main_kgm;
	CEnhancedTextBox __main_joules;
	CEnhancedTextBox __main_fahre;
	CEnhancedLabel __main_label30;
	CEnhancedTextBox __main_celsius;
	CEnhancedTextBox __main_metri;
	CEnhancedLabel __main_label29;
	CEnhancedLabel __main_label21;
	CEnhancedTextBox __main_inch;
	CEnhancedTextBox __main_cm;
	CEnhancedTextBox __main_ms;
	CEnhancedTextBox __main_gran;
	CEnhancedTextBox __main_grammi;
	CEnhancedButton __main_helpconv;
	CEnhancedButton __main_telemetr;
	CEnhancedLabel __main_label79;
	CEnhancedLabel __main_label77;
	CEnhancedLabel __main_label75;
	CEnhancedLabel __main_label71;
	CEnhancedLabel __main_label69;
	CEnhancedTextBox __main_yar;
	CEnhancedTextBox __main_fp;
	CEnhancedLabel __main_label66;
	CEnhancedLabel __main_label65;
	CEnhancedLabel __main_label63;
	CEnhancedButton __main_ricarica;
	CEnhancedButton __main_ritorna0;
	CEnhancedForm __main_altrivalori;
	CEnhancedLabel __main_label153;
	CEnhancedTextBox __main_scartosito;
	CEnhancedButton __main_tabellaltri;
	CEnhancedTextBox __main_hmaxgee;
	CEnhancedLabel __main_label140;
	CEnhancedLabel __main_label12;
	CEnhancedLabel __main_label20;
	CEnhancedLabel __main_label19;
	CEnhancedLabel __main_label18;
	CEnhancedLabel __main_label17;
	CEnhancedLabel __main_label16;
	CEnhancedButton __main_calcgee;
	CEnhancedTextBox __main_valgee;
	CEnhancedTextBox __main_tempovolo;
	CEnhancedTextBox __main_truedrop;
	CEnhancedTextBox __main_velimp;
	CEnhancedTextBox __main_energia;
	CEnhancedTextBox __main_vento;
	CEnhancedButton __main_ritornaaltri;
	CEnhancedForm __main_tabbal;
	CEnhancedLabel __main_label152;
	CEnhancedCheckBox __main_checkbox8;
	CEnhancedNumUpDown __main_ingrrealetris;
	CEnhancedLabel __main_label92;
	CEnhancedNumUpDown __main_angsitobis;
	CEnhancedButton __main_calcdisttacche;
	CEnhancedLabel __main_label74;
	CEnhancedNumUpDown __main_distmax;
	CEnhancedNumUpDown __main_delta;
	CEnhancedNumUpDown __main_distmin;
	CEnhancedLabel __main_label73;
	CEnhancedLabel __main_label72;
	CEnhancedLabel __main_label70;
	CEnhancedLabel __main_label68;
	CEnhancedTable __main_tab;
	CEnhancedButton __main_calctab;
	CEnhancedButton __main_escitab;
	CEnhancedForm __main_cervopocket;
	CEnhancedLabel __main_label154;
	CEnhancedCombo __main_combobox2;
	CEnhancedButton __main_off;
	CEnhancedButton __main_istruz;
	CEnhancedButton __main_opzioni;
	CEnhancedLabel __main_label34;
	CEnhancedButton __main_apri;
	/// <summary>
	/// Referenced by its full name System.Hardware; like the control fields, it is null until
	/// assigned.
	/// </summary>
	System.Hardware __main_hardware;
	/// <summary>
	/// Written as Bitwise.Bitwise to name the type Bitwise inside the namespace Bitwise imported at
	/// the top. This __main_n is a different field from the double var__main_n.
	/// </summary>
	Bitwise.Bitwise __main_n;
	/// <summary>
	/// String array distinct from var__main_args; it is null until created.
	/// </summary>
	string[] var__main_r;
	/// <summary>
	/// Working values of type double. Each starts at 0.0 and, as an instance field, keeps its last
	/// assigned value from one method call to the next. A calculation that reads one before any
	/// assignment therefore gets 0.0.
	/// </summary>
	double var__main_ro;
	double var__main_al;
	double var__main_tf;
	double var__main_a;
	double var__main_rh;
	double var__main_tac;
	double var__main_altc;
	double var__main_bp;
	double var__main_h;
	double var__main_g;
	/// <summary>
	/// var__main_v is a double, unrelated to the __main_v text box declared among the controls.
	/// </summary>
	double var__main_v;
	double var__main_c1;
	double var__main_va;
	double var__main_sva;
	double var__main_aas;
	double var__main_bs;
	double var__main_vba;
	double var__main_cs;
	double var__main_tva;
	double var__main_at;
	double var__main_bt;
	double var__main_ct;
	double var__main_sua;
	double var__main_ua;
	double var__main_f;
	double var__main_tua;
	double var__main_t;
	double var__main_d;
	double var__main_ym;
	double var__main_hm;
	double var__main_df;
	double var__main_mm;
	double var__main_ze;
	double var__main_zm;
	double var__main_zx;
	double var__main_fm;
	double var__main_lm;
	double var__main_im;
	double var__main_fx;
	double var__main_lx;
	double var__main_ix;
	double var__main_z;
	double var__main_i;
	double var__main_x;
	double var__main_u;
	double var__main_e;
	double var__main_en;
	double var__main_de;
	double var__main_di;
	/// <summary>
	/// var__main_n is a double, separate from the __main_n field of type Bitwise.Bitwise declared
	/// above.
	/// </summary>
	double var__main_n;
	double var__main_impmoa;
	double var__main_impatto;
	double var__main_kscarto;
	double var__main_scarto;
	double var__main_kmoa;
	double var__main_moavert;
	double var__main_cmclick;
	double var__main_e1;
	double var__main_ff;
	double var__main_b;
	double var__main_dens;
	double var__main_c;
	double var__main_vel;
	double var__main_densez;
	double var__main_codice;
	double var__main_pallaper;
	double var__main_caricaper;
	double var__main_tempincr;
	double var__main_capaper;
	double var__main_incrvpalla;
	double var__main_incrvcarica;
	double var__main_incrvtemp;
	double var__main_incrvcapa;
	double var__main_incrppalla;
	double var__main_incrpcarica;
	double var__main_incrptemp;
	double var__main_incrpcapa;
	double var__main_vel_1;
	double var__main_dist_v2;
	double var__main_k_bal;
	double var__main_gee;
	double var__main_rgee;
	double var__main_conta;
	/// <summary>
	/// Like the rest, these are doubles, so repeated addition can drift: adding 0.1 ten times to
	/// 0.0 gives 0.9999999999999999, not 1.0. Equality tests on such sums can fail.
	/// </summary>
	double var__main_incrdist;
	double var__main_click;
	double var__main_valclick;
	double var__main_tick;
	double var__main_oldist;
	/// <summary>
	/// Windows Forms needs the main thread in a single-threaded apartment for COM-based features
	/// such as the clipboard, drag and drop and common dialogs. This attribute sets that up before
	/// Main runs.
	/// </summary>
	[STAThread]
	static void Main(string[] args) {
		// The new instance is not stored, so Main returns as soon as the constructor returns. The
		// process then ends once no foreground threads are left running.
		new b4p(args);
	}


}
}

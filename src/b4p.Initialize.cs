/*
 * Builds the whole user interface in code and connects it to the program's subs. initialize
 * creates each screen with NewForm, stacks that screen's controls on it with AddControl, attaches
 * each control's events to the matching sub, and registers four subs in htSubs so they can be
 * called by name. NewForm and AddControl both store what they create in htControls under its full
 * "__main_" name, which is how other code finds a screen or control by name. AddControl lays each
 * screen out as one column with 4 pixels between rows, so the order of the calls is the order on
 * screen. initialize must run before any handler can fire or any lookup in htControls or htSubs
 * can succeed.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Dbasic.EnhancedControls;

namespace Dbasic {
	public partial class b4p {
		/// <summary>
		/// Every number is parsed and written with this culture, so the decimal separator is
		/// always ".".
		/// </summary>
		public static CultureInfo cul = CultureInfo.InvariantCulture;
		/// <summary>
		/// Signature of the subs stored in htSubs: no arguments and a string result, so any sub
		/// registered there must match it.
		/// </summary>
		public delegate string del0();

		/// <summary>
		/// Creates the forms and the controls that the program uses, each on the form declared
		/// above it, registers them in htControls, wires their event handlers and registers in
		/// htSubs the subs that are called by name.
		/// </summary>
		private void initialize() {
			// Each screen is created before the controls placed on it, and each AddControl call
			// puts its control below the one added just before it on the same form, so moving a
			// line here moves that control on screen. The name string is the htControls key and,
			// without "__main_", the visible caption. It must keep that prefix and stay in step
			// with the field it is assigned to.
			__main_helpswabr = NewForm("__main_helpswabr");
			__main_button6 = AddControl(__main_helpswabr, "__main_button6", new CEnhancedButton());
			__main_helptelemetro = NewForm("__main_helptelemetro");
			__main_ritornatelem = AddControl(__main_helptelemetro, "__main_ritornatelem", new CEnhancedButton());
			__main_helpvihta = NewForm("__main_helpvihta");
			__main_ritornawiht = AddControl(__main_helpvihta, "__main_ritornawiht", new CEnhancedButton());
			__main_calcolocb = NewForm("__main_calcolocb");
			// Each spinner and text box here shares its row with a caption label. With the
			// 20-pixel height AddControl gives them, dist12 starts at top 4 and ends at 24, vel2
			// starts at 28 and vel1 at 52.
			__main_dist12 = AddControl(__main_calcolocb, "__main_dist12", new CEnhancedNumUpDown());
			__main_vel2 = AddControl(__main_calcolocb, "__main_vel2", new CEnhancedNumUpDown());
			__main_vel1 = AddControl(__main_calcolocb, "__main_vel1", new CEnhancedNumUpDown());
			// Buttons take a whole row, 214 wide and 24 high, from x 4 to 218. That is the same
			// right edge as a caption (4 to 100) plus its field (102 to 218).
			__main_cbno = AddControl(__main_calcolocb, "__main_cbno", new CEnhancedButton());
			__main_cbsi = AddControl(__main_calcolocb, "__main_cbsi", new CEnhancedButton());
			__main_kbal = AddControl(__main_calcolocb, "__main_kbal", new CEnhancedTextBox());
			__main_calccb = AddControl(__main_calcolocb, "__main_calccb", new CEnhancedButton());
			__main_datiinput = NewForm("__main_datiinput");
			__main_moaclick = AddControl(__main_datiinput, "__main_moaclick", new CEnhancedCombo());
			__main_apricb = AddControl(__main_datiinput, "__main_apricb", new CEnhancedButton());
			__main_commento = AddControl(__main_datiinput, "__main_commento", new CEnhancedTextBox());
			__main_zero = AddControl(__main_datiinput, "__main_zero", new CEnhancedTextBox());
			__main_hmira = AddControl(__main_datiinput, "__main_hmira", new CEnhancedTextBox());
			__main_coeffbal = AddControl(__main_datiinput, "__main_coeffbal", new CEnhancedTextBox());
			__main_veliniz = AddControl(__main_datiinput, "__main_veliniz", new CEnhancedTextBox());
			__main_pesopalla = AddControl(__main_datiinput, "__main_pesopalla", new CEnhancedTextBox());
			__main_helpcalibro = AddControl(__main_datiinput, "__main_helpcalibro", new CEnhancedButton());
			__main_calibro = AddControl(__main_datiinput, "__main_calibro", new CEnhancedTextBox());
			__main_vaiscope = AddControl(__main_datiinput, "__main_vaiscope", new CEnhancedButton());
			__main_help = AddControl(__main_datiinput, "__main_help", new CEnhancedButton());
			__main_esciinput = AddControl(__main_datiinput, "__main_esciinput", new CEnhancedButton());
			__main_accettadati = AddControl(__main_datiinput, "__main_accettadati", new CEnhancedButton());
			__main_balistica = NewForm("__main_balistica");
			__main_creatab = AddControl(__main_balistica, "__main_creatab", new CEnhancedButton());
			__main_temp = AddControl(__main_balistica, "__main_temp", new CEnhancedNumUpDown());
			__main_quota = AddControl(__main_balistica, "__main_quota", new CEnhancedNumUpDown());
			__main_angsito = AddControl(__main_balistica, "__main_angsito", new CEnhancedNumUpDown());
			__main_distanza = AddControl(__main_balistica, "__main_distanza", new CEnhancedNumUpDown());
			__main_ingrreale = AddControl(__main_balistica, "__main_ingrreale", new CEnhancedTextBox());
			__main_velvento = AddControl(__main_balistica, "__main_velvento", new CEnhancedTextBox());
			__main_opt = AddControl(__main_balistica, "__main_opt", new CEnhancedButton());
			__main_tacche = AddControl(__main_balistica, "__main_tacche", new CEnhancedTextBox());
			__main_caduta = AddControl(__main_balistica, "__main_caduta", new CEnhancedTextBox());
			__main_escibalistica = AddControl(__main_balistica, "__main_escibalistica", new CEnhancedButton());
			// These labels show "label15", "label5" and so on as their text until a sub sets it,
			// because AddControl gives its short name to every control outside the text box,
			// combo, spinner and DataGrid cases.
			__main_label15 = AddControl(__main_balistica, "__main_label15", new CEnhancedLabel());
			__main_label5 = AddControl(__main_balistica, "__main_label5", new CEnhancedLabel());
			__main_label4 = AddControl(__main_balistica, "__main_label4", new CEnhancedLabel());
			__main_label3 = AddControl(__main_balistica, "__main_label3", new CEnhancedLabel());
			__main_label2 = AddControl(__main_balistica, "__main_label2", new CEnhancedLabel());
			__main_label1 = AddControl(__main_balistica, "__main_label1", new CEnhancedLabel());
			__main_checkbox2 = AddControl(__main_balistica, "__main_checkbox2", new CEnhancedCheckBox());
			__main_checkbox1 = AddControl(__main_balistica, "__main_checkbox1", new CEnhancedCheckBox());
			__main_calcola = AddControl(__main_balistica, "__main_calcola", new CEnhancedButton());
			__main_altri = AddControl(__main_balistica, "__main_altri", new CEnhancedButton());
			__main_ritornainput = AddControl(__main_balistica, "__main_ritornainput", new CEnhancedButton());
			__main_correzione = NewForm("__main_correzione");
			__main_corropt = AddControl(__main_correzione, "__main_corropt", new CEnhancedTextBox());
			__main_corrass = AddControl(__main_correzione, "__main_corrass", new CEnhancedTextBox());
			__main_ritornacorr = AddControl(__main_correzione, "__main_ritornacorr", new CEnhancedButton());
			__main_note = NewForm("__main_note");
			__main_ritornanote = AddControl(__main_note, "__main_ritornanote", new CEnhancedButton());
			__main_nomecarica = AddControl(__main_note, "__main_nomecarica", new CEnhancedTextBox());
			__main_cal = AddControl(__main_note, "__main_cal", new CEnhancedTextBox());
			__main_vihtavuori = NewForm("__main_vihtavuori");
			__main_pallaref = AddControl(__main_vihtavuori, "__main_pallaref", new CEnhancedTextBox());
			__main_button2 = AddControl(__main_vihtavuori, "__main_button2", new CEnhancedButton());
			__main_button1 = AddControl(__main_vihtavuori, "__main_button1", new CEnhancedButton());
			__main_ritorna1 = AddControl(__main_vihtavuori, "__main_ritorna1", new CEnhancedButton());
			__main_telemetro = NewForm("__main_telemetro");
			__main_ingreale = AddControl(__main_telemetro, "__main_ingreale", new CEnhancedTextBox());
			__main_ingmax = AddControl(__main_telemetro, "__main_ingmax", new CEnhancedTextBox());
			__main_helptelem = AddControl(__main_telemetro, "__main_helptelem", new CEnhancedButton());
			__main_checkbox5 = AddControl(__main_telemetro, "__main_checkbox5", new CEnhancedCheckBox());
			__main_angolo = AddControl(__main_telemetro, "__main_angolo", new CEnhancedTextBox());
			__main_bersaglio = AddControl(__main_telemetro, "__main_bersaglio", new CEnhancedTextBox());
			__main_dist = AddControl(__main_telemetro, "__main_dist", new CEnhancedTextBox());
			__main_calcolatel = AddControl(__main_telemetro, "__main_calcolatel", new CEnhancedButton());
			__main_checkbox4 = AddControl(__main_telemetro, "__main_checkbox4", new CEnhancedCheckBox());
			__main_checkbox3 = AddControl(__main_telemetro, "__main_checkbox3", new CEnhancedCheckBox());
			__main_label101 = AddControl(__main_telemetro, "__main_label101", new CEnhancedLabel());
			__main_button3 = AddControl(__main_telemetro, "__main_button3", new CEnhancedButton());
			__main_istruzioni = NewForm("__main_istruzioni");
			__main_reset = AddControl(__main_istruzioni, "__main_reset", new CEnhancedButton());
			__main_ritornahelp = AddControl(__main_istruzioni, "__main_ritornahelp", new CEnhancedButton());
			__main_helpscope = NewForm("__main_helpscope");
			__main_button5 = AddControl(__main_helpscope, "__main_button5", new CEnhancedButton());
			__main_scope = NewForm("__main_scope");
			__main_label89 = AddControl(__main_scope, "__main_label89", new CEnhancedLabel());
			__main_ingrmax = AddControl(__main_scope, "__main_ingrmax", new CEnhancedTextBox());
			__main_label135 = AddControl(__main_scope, "__main_label135", new CEnhancedLabel());
			__main_combobox1 = AddControl(__main_scope, "__main_combobox1", new CEnhancedCombo());
			__main_offset = AddControl(__main_scope, "__main_offset", new CEnhancedTextBox());
			__main_helpbr = AddControl(__main_scope, "__main_helpbr", new CEnhancedButton());
			__main_button4 = AddControl(__main_scope, "__main_button4", new CEnhancedButton());
			__main_checkbox6 = AddControl(__main_scope, "__main_checkbox6", new CEnhancedCheckBox());
			__main_mmtacca = AddControl(__main_scope, "__main_mmtacca", new CEnhancedTextBox());
			__main_moatacca = AddControl(__main_scope, "__main_moatacca", new CEnhancedTextBox());
			__main_accettascope = AddControl(__main_scope, "__main_accettascope", new CEnhancedButton());
			__main_label37 = AddControl(__main_scope, "__main_label37", new CEnhancedLabel());
			__main_tabbalbis = NewForm("__main_tabbalbis");
			__main_nota = AddControl(__main_tabbalbis, "__main_nota", new CEnhancedTextBox());
			__main_ritorna3 = AddControl(__main_tabbalbis, "__main_ritorna3", new CEnhancedButton());
			// If CEnhancedTable is a DataGrid it gets a 214 by 150 box and no caption, starting 4
			// pixels under the bottom of ritorna3, the control added just before it.
			__main_tabbis = AddControl(__main_tabbalbis, "__main_tabbis", new CEnhancedTable());
			__main_convmmamil = NewForm("__main_convmmamil");
			__main_button14 = AddControl(__main_convmmamil, "__main_button14", new CEnhancedButton());
			__main_mmconv4 = AddControl(__main_convmmamil, "__main_mmconv4", new CEnhancedTextBox());
			__main_button13 = AddControl(__main_convmmamil, "__main_button13", new CEnhancedButton());
			__main_milconvbis = AddControl(__main_convmmamil, "__main_milconvbis", new CEnhancedTextBox());
			__main_distcalcbis = AddControl(__main_convmmamil, "__main_distcalcbis", new CEnhancedTextBox());
			__main_milconv = AddControl(__main_convmmamil, "__main_milconv", new CEnhancedTextBox());
			__main_button12 = AddControl(__main_convmmamil, "__main_button12", new CEnhancedButton());
			__main_mmconv3 = AddControl(__main_convmmamil, "__main_mmconv3", new CEnhancedTextBox());
			__main_convmmamoa = NewForm("__main_convmmamoa");
			__main_distcalc = AddControl(__main_convmmamoa, "__main_distcalc", new CEnhancedTextBox());
			__main_button11 = AddControl(__main_convmmamoa, "__main_button11", new CEnhancedButton());
			__main_button10 = AddControl(__main_convmmamoa, "__main_button10", new CEnhancedButton());
			__main_mmconvbis = AddControl(__main_convmmamoa, "__main_mmconvbis", new CEnhancedTextBox());
			__main_moaconvbis = AddControl(__main_convmmamoa, "__main_moaconvbis", new CEnhancedTextBox());
			__main_moaconv = AddControl(__main_convmmamoa, "__main_moaconv", new CEnhancedTextBox());
			__main_mmconv = AddControl(__main_convmmamoa, "__main_mmconv", new CEnhancedTextBox());
			__main_button9 = AddControl(__main_convmmamoa, "__main_button9", new CEnhancedButton());
			__main_calctacche = NewForm("__main_calctacche");
			__main_angsitotris = AddControl(__main_calctacche, "__main_angsitotris", new CEnhancedNumUpDown());
			__main_numtacche = AddControl(__main_calctacche, "__main_numtacche", new CEnhancedNumUpDown());
			__main_checkbox7 = AddControl(__main_calctacche, "__main_checkbox7", new CEnhancedCheckBox());
			__main_ingrrealebis = AddControl(__main_calctacche, "__main_ingrrealebis", new CEnhancedTextBox());
			__main_ingrmaxbis = AddControl(__main_calctacche, "__main_ingrmaxbis", new CEnhancedTextBox());
			__main_escisecondo = AddControl(__main_calctacche, "__main_escisecondo", new CEnhancedButton());
			__main_tacca6 = AddControl(__main_calctacche, "__main_tacca6", new CEnhancedTextBox());
			__main_tacca5 = AddControl(__main_calctacche, "__main_tacca5", new CEnhancedTextBox());
			__main_tacca4 = AddControl(__main_calctacche, "__main_tacca4", new CEnhancedTextBox());
			__main_tacca3 = AddControl(__main_calctacche, "__main_tacca3", new CEnhancedTextBox());
			__main_tacca2 = AddControl(__main_calctacche, "__main_tacca2", new CEnhancedTextBox());
			__main_tacca1 = AddControl(__main_calctacche, "__main_tacca1", new CEnhancedTextBox());
			__main_d1 = AddControl(__main_calctacche, "__main_d1", new CEnhancedTextBox());
			__main_moa1 = AddControl(__main_calctacche, "__main_moa1", new CEnhancedTextBox());
			__main_mm1 = AddControl(__main_calctacche, "__main_mm1", new CEnhancedTextBox());
			__main_mm6 = AddControl(__main_calctacche, "__main_mm6", new CEnhancedTextBox());
			__main_mm5 = AddControl(__main_calctacche, "__main_mm5", new CEnhancedTextBox());
			__main_mm4 = AddControl(__main_calctacche, "__main_mm4", new CEnhancedTextBox());
			__main_mm3 = AddControl(__main_calctacche, "__main_mm3", new CEnhancedTextBox());
			__main_mm2 = AddControl(__main_calctacche, "__main_mm2", new CEnhancedTextBox());
			__main_d6 = AddControl(__main_calctacche, "__main_d6", new CEnhancedTextBox());
			__main_d5 = AddControl(__main_calctacche, "__main_d5", new CEnhancedTextBox());
			__main_d4 = AddControl(__main_calctacche, "__main_d4", new CEnhancedTextBox());
			__main_d3 = AddControl(__main_calctacche, "__main_d3", new CEnhancedTextBox());
			__main_d2 = AddControl(__main_calctacche, "__main_d2", new CEnhancedTextBox());
			__main_moa6 = AddControl(__main_calctacche, "__main_moa6", new CEnhancedTextBox());
			__main_moa5 = AddControl(__main_calctacche, "__main_moa5", new CEnhancedTextBox());
			__main_moa4 = AddControl(__main_calctacche, "__main_moa4", new CEnhancedTextBox());
			__main_moa3 = AddControl(__main_calctacche, "__main_moa3", new CEnhancedTextBox());
			__main_moa2 = AddControl(__main_calctacche, "__main_moa2", new CEnhancedTextBox());
			__main_calcoladist = AddControl(__main_calctacche, "__main_calcoladist", new CEnhancedButton());
			__main_helpconver = NewForm("__main_helpconver");
			__main_ritorna2 = AddControl(__main_helpconver, "__main_ritorna2", new CEnhancedButton());
			__main_conversioni = NewForm("__main_conversioni");
			__main_button7 = AddControl(__main_conversioni, "__main_button7", new CEnhancedButton());
			__main_button8 = AddControl(__main_conversioni, "__main_button8", new CEnhancedButton());
			__main_joule = AddControl(__main_conversioni, "__main_joule", new CEnhancedTextBox());
			__main_ftlbs = AddControl(__main_conversioni, "__main_ftlbs", new CEnhancedTextBox());
			__main_kgm = AddControl(__main_conversioni, "__main_kgm", new CEnhancedTextBox());
			__main_joules = AddControl(__main_conversioni, "__main_joules", new CEnhancedTextBox());
			__main_fahre = AddControl(__main_conversioni, "__main_fahre", new CEnhancedTextBox());
			__main_celsius = AddControl(__main_conversioni, "__main_celsius", new CEnhancedTextBox());
			__main_metri = AddControl(__main_conversioni, "__main_metri", new CEnhancedTextBox());
			__main_inch = AddControl(__main_conversioni, "__main_inch", new CEnhancedTextBox());
			__main_cm = AddControl(__main_conversioni, "__main_cm", new CEnhancedTextBox());
			__main_ms = AddControl(__main_conversioni, "__main_ms", new CEnhancedTextBox());
			__main_gran = AddControl(__main_conversioni, "__main_gran", new CEnhancedTextBox());
			__main_grammi = AddControl(__main_conversioni, "__main_grammi", new CEnhancedTextBox());
			__main_helpconv = AddControl(__main_conversioni, "__main_helpconv", new CEnhancedButton());
			__main_telemetr = AddControl(__main_conversioni, "__main_telemetr", new CEnhancedButton());
			__main_yar = AddControl(__main_conversioni, "__main_yar", new CEnhancedTextBox());
			__main_fp = AddControl(__main_conversioni, "__main_fp", new CEnhancedTextBox());
			__main_ricarica = AddControl(__main_conversioni, "__main_ricarica", new CEnhancedButton());
			__main_ritorna0 = AddControl(__main_conversioni, "__main_ritorna0", new CEnhancedButton());
			__main_altrivalori = NewForm("__main_altrivalori");
			__main_label153 = AddControl(__main_altrivalori, "__main_label153", new CEnhancedLabel());
			__main_scartosito = AddControl(__main_altrivalori, "__main_scartosito", new CEnhancedTextBox());
			__main_tabellaltri = AddControl(__main_altrivalori, "__main_tabellaltri", new CEnhancedButton());
			__main_hmaxgee = AddControl(__main_altrivalori, "__main_hmaxgee", new CEnhancedTextBox());
			__main_label20 = AddControl(__main_altrivalori, "__main_label20", new CEnhancedLabel());
			__main_label19 = AddControl(__main_altrivalori, "__main_label19", new CEnhancedLabel());
			__main_label18 = AddControl(__main_altrivalori, "__main_label18", new CEnhancedLabel());
			__main_label17 = AddControl(__main_altrivalori, "__main_label17", new CEnhancedLabel());
			__main_label16 = AddControl(__main_altrivalori, "__main_label16", new CEnhancedLabel());
			__main_calcgee = AddControl(__main_altrivalori, "__main_calcgee", new CEnhancedButton());
			__main_valgee = AddControl(__main_altrivalori, "__main_valgee", new CEnhancedTextBox());
			__main_tempovolo = AddControl(__main_altrivalori, "__main_tempovolo", new CEnhancedTextBox());
			__main_truedrop = AddControl(__main_altrivalori, "__main_truedrop", new CEnhancedTextBox());
			__main_velimp = AddControl(__main_altrivalori, "__main_velimp", new CEnhancedTextBox());
			__main_energia = AddControl(__main_altrivalori, "__main_energia", new CEnhancedTextBox());
			__main_vento = AddControl(__main_altrivalori, "__main_vento", new CEnhancedTextBox());
			__main_ritornaaltri = AddControl(__main_altrivalori, "__main_ritornaaltri", new CEnhancedButton());
			__main_tabbal = NewForm("__main_tabbal");
			__main_checkbox8 = AddControl(__main_tabbal, "__main_checkbox8", new CEnhancedCheckBox());
			__main_ingrrealetris = AddControl(__main_tabbal, "__main_ingrrealetris", new CEnhancedNumUpDown());
			__main_angsitobis = AddControl(__main_tabbal, "__main_angsitobis", new CEnhancedNumUpDown());
			__main_distmax = AddControl(__main_tabbal, "__main_distmax", new CEnhancedNumUpDown());
			__main_delta = AddControl(__main_tabbal, "__main_delta", new CEnhancedNumUpDown());
			__main_distmin = AddControl(__main_tabbal, "__main_distmin", new CEnhancedNumUpDown());
			// Starting values: creatab and tabellaltri read them before the table screen is visited.
			__main_ingrrealetris.Value = 15;
			// These assignments come before delta's ValueChanged handler is attached further down,
			// so setting them here calls no sub. With distmin 100, distmax 200 and delta 50, the
			// first table has rows for 100, 150 and 200 m, as TableRowsRunFromDistMinToDistMax
			// expects.
			__main_distmax.Value = 200;
			__main_delta.Value = 50;
			__main_distmin.Value = 100;
			// The table is added after the five spinners, so calctab and escitab end up below it.
			__main_tab = AddControl(__main_tabbal, "__main_tab", new CEnhancedTable());
			__main_calctab = AddControl(__main_tabbal, "__main_calctab", new CEnhancedButton());
			__main_escitab = AddControl(__main_tabbal, "__main_escitab", new CEnhancedButton());
			__main_cervopocket = NewForm("__main_cervopocket");
			__main_combobox2 = AddControl(__main_cervopocket, "__main_combobox2", new CEnhancedCombo());
			__main_off = AddControl(__main_cervopocket, "__main_off", new CEnhancedButton());
			__main_istruz = AddControl(__main_cervopocket, "__main_istruz", new CEnhancedButton());
			__main_opzioni = AddControl(__main_cervopocket, "__main_opzioni", new CEnhancedButton());
			__main_apri = AddControl(__main_cervopocket, "__main_apri", new CEnhancedButton());

			// A field's lostfocus sub runs when the focus leaves it for another control of its screen
			// (Leave), not again when a message box takes the focus away from it.
			__main_button6.Click += delegate { __main_button6_click(); };
			__main_ritornatelem.Click += delegate { __main_ritornatelem_click(); };
			__main_ritornawiht.Click += delegate { __main_ritornawiht_click(); };
			__main_cbno.Click += delegate { __main_cbno_click(); };
			__main_cbsi.Click += delegate { __main_cbsi_click(); };
			__main_calccb.Click += delegate { __main_calccb_click(); };
			// datiinput_show is tied to the screen's own ShowEvent rather than to a control;
			// datiinput is the only form given a handler here.
			__main_datiinput.ShowEvent += delegate { __main_datiinput_show(); };
			__main_apricb.Click += delegate { __main_apricb_click(); };
			__main_helpcalibro.Click += delegate { __main_helpcalibro_click(); };
			__main_vaiscope.Click += delegate { __main_vaiscope_click(); };
			__main_help.Click += delegate { __main_help_click(); };
			__main_esciinput.Click += delegate { __main_esciinput_click(); };
			__main_accettadati.Click += delegate { __main_accettadati_click(); };
			__main_creatab.Click += delegate { __main_creatab_click(); };
			// ValueChanged on a NumericUpDown also fires when code assigns a different Value, not
			// only when the user turns the spinner, so any sub that sets temp or quota runs these
			// handlers too. Assigning the value it already holds fires nothing.
			__main_temp.ValueChanged += delegate { __main_temp_valuechanged(); };
			__main_quota.ValueChanged += delegate { __main_quota_valuechanged(); };
			__main_opt.Click += delegate { __main_opt_click(); };
			__main_escibalistica.Click += delegate { __main_escibalistica_click(); };
			__main_calcola.Click += delegate { __main_calcola_click(); };
			__main_altri.Click += delegate { __main_altri_click(); };
			__main_ritornainput.Click += delegate { __main_ritornainput_click(); };
			__main_ritornacorr.Click += delegate { __main_ritornacorr_click(); };
			__main_ritornanote.Click += delegate { __main_ritornanote_click(); };
			__main_button2.Click += delegate { __main_button2_click(); };
			__main_button1.Click += delegate { __main_button1_click(); };
			__main_ritorna1.Click += delegate { __main_ritorna1_click(); };
			__main_helptelem.Click += delegate { __main_helptelem_click(); };
			// These check boxes use Click, which WinForms raises for a user click but not when
			// code sets Checked, so a sub that sets checkbox3, 4 or 5 does not run that box's
			// handler. checkbox1, 2, 6, 7 and 8 get no handler here.
			__main_checkbox5.Click += delegate { __main_checkbox5_click(); };
			__main_calcolatel.Click += delegate { __main_calcolatel_click(); };
			__main_checkbox4.Click += delegate { __main_checkbox4_click(); };
			__main_checkbox3.Click += delegate { __main_checkbox3_click(); };
			__main_button3.Click += delegate { __main_button3_click(); };
			__main_reset.Click += delegate { __main_reset_click(); };
			__main_ritornahelp.Click += delegate { __main_ritornahelp_click(); };
			__main_button5.Click += delegate { __main_button5_click(); };
			// The handler gets the index as an invariant-culture string and the selected item
			// through Convert.ToString. With no selection that is "-1" and an empty string, since
			// Convert.ToString turns null into an empty string.
			__main_combobox1.SelectedIndexChanged += delegate { __main_combobox1_selectionchanged(__main_combobox1.SelectedIndex.ToString(cul), Convert.ToString(__main_combobox1.SelectedItem, cul)); };
			__main_helpbr.Click += delegate { __main_helpbr_click(); };
			__main_button4.Click += delegate { __main_button4_click(); };
			__main_accettascope.Click += delegate { __main_accettascope_click(); };
			__main_ritorna3.Click += delegate { __main_ritorna3_click(); };
			__main_button14.Click += delegate { __main_button14_click(); };
			__main_button13.Click += delegate { __main_button13_click(); };
			__main_button12.Click += delegate { __main_button12_click(); };
			__main_button11.Click += delegate { __main_button11_click(); };
			__main_button10.Click += delegate { __main_button10_click(); };
			__main_button9.Click += delegate { __main_button9_click(); };
			__main_angsitotris.ValueChanged += delegate { __main_angsitotris_valuechanged(); };
			__main_numtacche.ValueChanged += delegate { __main_numtacche_valuechanged(); };
			// ingrrealebis is the one field of calctacche with a lostfocus sub; ingrmaxbis and the
			// tacca, mm, moa and d boxes get none here.
			__main_ingrrealebis.Leave += delegate { __main_ingrrealebis_lostfocus(); };
			__main_escisecondo.Click += delegate { __main_escisecondo_click(); };
			__main_calcoladist.Click += delegate { __main_calcoladist_click(); };
			__main_ritorna2.Click += delegate { __main_ritorna2_click(); };
			__main_button7.Click += delegate { __main_button7_click(); };
			__main_button8.Click += delegate { __main_button8_click(); };
			// Every conversion field on conversioni has its own lostfocus sub, so values are
			// converted one field at a time as the user moves between them. ricarica and the other
			// buttons there use separate Click subs.
			__main_joule.Leave += delegate { __main_joule_lostfocus(); };
			__main_ftlbs.Leave += delegate { __main_ftlbs_lostfocus(); };
			__main_kgm.Leave += delegate { __main_kgm_lostfocus(); };
			__main_joules.Leave += delegate { __main_joules_lostfocus(); };
			__main_fahre.Leave += delegate { __main_fahre_lostfocus(); };
			__main_celsius.Leave += delegate { __main_celsius_lostfocus(); };
			__main_metri.Leave += delegate { __main_metri_lostfocus(); };
			__main_inch.Leave += delegate { __main_inch_lostfocus(); };
			__main_cm.Leave += delegate { __main_cm_lostfocus(); };
			__main_ms.Leave += delegate { __main_ms_lostfocus(); };
			__main_gran.Leave += delegate { __main_gran_lostfocus(); };
			__main_grammi.Leave += delegate { __main_grammi_lostfocus(); };
			__main_helpconv.Click += delegate { __main_helpconv_click(); };
			__main_telemetr.Click += delegate { __main_telemetr_click(); };
			__main_yar.Leave += delegate { __main_yar_lostfocus(); };
			__main_fp.Leave += delegate { __main_fp_lostfocus(); };
			__main_ricarica.Click += delegate { __main_ricarica_click(); };
			__main_ritorna0.Click += delegate { __main_ritorna0_click(); };
			__main_tabellaltri.Click += delegate { __main_tabellaltri_click(); };
			__main_calcgee.Click += delegate { __main_calcgee_click(); };
			__main_ritornaaltri.Click += delegate { __main_ritornaaltri_click(); };
			// On tabbal only angsitobis and delta have ValueChanged subs; distmin, distmax and
			// ingrrealetris get none here.
			__main_angsitobis.ValueChanged += delegate { __main_angsitobis_valuechanged(); };
			__main_delta.ValueChanged += delegate { __main_delta_valuechanged(); };
			__main_calctab.Click += delegate { __main_calctab_click(); };
			__main_escitab.Click += delegate { __main_escitab_click(); };
			__main_off.Click += delegate { __main_off_click(); };
			__main_istruz.Click += delegate { __main_istruz_click(); };
			__main_opzioni.Click += delegate { __main_opzioni_click(); };
			__main_apri.Click += delegate { __main_apri_click(); };
			// apri answers both a click and a key press. The key press passes the typed character
			// to its own sub as a one-character string, and the tests show that this path opens
			// the profile without calculating.
			__main_apri.KeyPress += delegate(object source, KeyPressEventArgs e) { __main_apri_keypress(e.KeyChar.ToString()); };

			// Each sub is stored under its own name, so code that looks it up in htSubs and
			// invokes the del0 gets the sub's string result. Assigning again with the same key
			// would replace the earlier entry.
			htSubs["__main_calcolo"] = new del0(__main_calcolo);
			htSubs["__main_calcmoa"] = new del0(__main_calcmoa);
			htSubs["__main_scrivi"] = new del0(__main_scrivi);
			htSubs["__main_leggi"] = new del0(__main_leggi);
		}

		/// <summary>
		/// Creates one empty screen sized screenX by screenY and registers it before any control is
		/// added to it.
		/// </summary>
		private CEnhancedForm NewForm(string name) {
			CEnhancedForm form = new CEnhancedForm();
			// The title is the name without its prefix, so "__main_scope" gives "scope". A name
			// shorter than "__main_" makes Substring throw ArgumentOutOfRangeException, and a name
			// with a different 7-character start simply loses those characters.
			form.Text = name.Substring("__main_".Length);
			form.ClientSize = new Size(screenX, screenY);
			// A column of rows 24 to 28 pixels apart can run past screenY on tall screens such as
			// calctacche with its 31 controls, and AutoScroll adds a scroll bar instead of cutting
			// them off.
			form.AutoScroll = true;
			// Stored under the full name, the same kind of key AddControl uses, so a form and a
			// control with the same name would overwrite each other.
			htControls[name] = form;
			return form;
		}

		/// <summary>
		/// Places the control below the last one on the form. A text box, combo or spinner gets
		/// its short name in a label beside it; any other control except a table shows it as its
		/// text until the code sets one.
		/// </summary>
		private T AddControl<T>(CEnhancedForm form, string name, T control) where T : Control {
			// Uses the same prefix rule as NewForm: "__main_dist" becomes "dist".
			string shortName = name.Substring("__main_".Length);
			// form.Controls also holds the caption labels, but each caption is added before its
			// field. As long as only AddControl adds to the form, the last entry is a field,
			// button or table, and the next row goes 4 pixels under its Bottom; the first row of a
			// form starts at 4.
			int top = form.Controls.Count == 0 ? 4 : form.Controls[form.Controls.Count - 1].Bottom + 4;
			// Text boxes, combos and spinners share their row with a 96-pixel caption from x 4 to
			// 100, and the control itself takes x 102 to 218 at the same top.
			if (control is TextBox || control is ComboBox || control is NumericUpDown) {
				Label caption = new Label();
				caption.Text = shortName;
				caption.SetBounds(4, top, 96, 20);
				form.Controls.Add(caption);
				control.SetBounds(102, top, 116, 20);
			} else if (control is DataGrid) {
				// A DataGrid gets the full width and 150 pixels of height, and keeps whatever text
				// it already has.
				control.SetBounds(4, top, 214, 150);
			} else {
				// Buttons, labels and check boxes show their short name, e.g. "calcola", until a
				// sub changes Text.
				control.Text = shortName;
				control.SetBounds(4, top, 214, 24);
			}
			// The control is added last, after any caption, so the next AddControl call measures
			// its top from this control.
			form.Controls.Add(control);
			// Registered under the full name, the key by which the program and the tests find it.
			htControls[name] = control;
			return control;
		}
	}
}

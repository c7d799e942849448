/*
 * Starts the runtime and its one form, loads a stored car profile into the input controls, and
 * handles the clicks that move between the data, ballistics and other-values panels. The
 * constructor stores shared values in thread data slots, then calls initialize, _globals and
 * __main_app_start in that order, and blocks in Application.Run while shownForm is open. Objects
 * are found by name in htControls, open readers in htStreams, and callable subs in htSubs.
 * ShowError pauses running timers while it shows a fault and then resumes them or ends the
 * program. CloseProgram closes and releases everything held in those tables.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Security;
using Bitwise;
using Dbasic.EnhancedControls;
using Timer = System.Windows.Forms.Timer;

namespace Dbasic {
    public partial class b4p {
        public Color transColor = Color.Violet;
        public SolidBrush foreBrush = new SolidBrush(Color.Violet);
        /// <summary>
        /// Keys are "_" plus the name returned by Other.FixRuntimeControlName, lower-cased with
        /// cul; each value is cast to del0 and called with no arguments, so a missing key gives
        /// null and the call throws.
        /// </summary>
        public Hashtable htSubs = new Hashtable();
        /// <summary>
        /// Name-to-object table: ShowError and CloseProgram scan every entry, and __main_app_start
        /// stores its objects here under their field names.
        /// </summary>
        public CHtControls htControls = new CHtControls();
        public System.Text.ASCIIEncoding ae = new System.Text.ASCIIEncoding();
        public string sender = "";
        /// <summary>
        /// Open readers keyed by name; __main_app_start adds and removes "_main_c1" around each
        /// profile read, and CloseProgram closes whatever is left.
        /// </summary>
        public Hashtable htStreams = new Hashtable();
        Random rnd = new Random();
        public int screenY = 268;
        public int screenX = 238;
        public string icon =  "";
        /// <summary>
        /// An object that implements IEnhancedControl registers the event itself; any other value,
        /// including null for a name that has no entry, goes to CEnhancedObject with its name.
        /// </summary>
        private void AddRuntimeEvent(string name, string eventName, string subName) {
            if(htControls[name] is IEnhancedControl) {
                ((IEnhancedControl)htControls[name]).AddRunTimeEvent(eventName, subName);
            } else {
                CEnhancedObject.AddRunTimeEvent(htControls[name], name, eventName, subName);
            }
        }
        /// <summary>
        /// Ordinal string equality, except that "" and "0" match each other in either order; for
        /// example ("", "0") is true and ("0.0", "0") is false.
        /// </summary>
        public bool CompareEqual(string lSide, string rSide){
            if((lSide == "" && rSide == "0") || (lSide == "0" && rSide == "")) {
                return true;
            } else {
                return lSide == rSide;
            }
        }
        /// <summary>
        /// One-sided form of CompareEqual: only an empty left side matches a right side of "0";
        /// ("0", "") is false.
        /// </summary>
        public bool LCompareEqual(string lSide, string rSide) {
            if((lSide == "" && rSide == "0")) {
                return true;
            } else {
                return lSide == rSide;
            }
        }
        /// <summary>
        /// Mirror of LCompareEqual: only a left side of "0" matches an empty right side.
        /// </summary>
        public bool RCompareEqual(string lSide, string rSide) {
            if((lSide == "0" && rSide == "")) {
                return true;
            } else {
                return lSide == rSide;
            }
        }
        /// <summary>
        /// Returns true when the program is ending, because quitFlag was already set or the user
        /// answered No, and false when the user chooses to go on.
        /// </summary>
        public bool ShowError(Exception ex, string subName) {
            Cursor.Current = Cursors.Default;
            // Once quitFlag is set, no dialog is shown, so faults raised during shutdown pass
            // without prompting.
            if(quitFlag) {
                return true;
            }
            // Only timers that were running are paused and remembered, so a Tick handler cannot
            // fire again while the dialog is open, and timers that were already stopped stay
            // stopped afterwards.
            ArrayList timers = new ArrayList();
            object ctl;
            foreach(DictionaryEntry de in htControls) {
                ctl = de.Value;
                if(ctl is Timer && ((Timer)ctl).Enabled) {
                    ((Timer)ctl).Enabled = false;
                    timers.Add(ctl);
                }
            }
            // Button1 is Yes, so pressing Enter continues the program.
            if(MessageBox.Show("An error occurred on sub " + subName + ".\r\n\r\n" + ex.Message + "\r\nContinue?", "Basic4ppc", MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1) == DialogResult.No) {
                // quitFlag is set before the form closes so that any error raised while closing
                // returns at once.
                quitFlag = true;
                if(mainForm != null) {
                    mainForm.Close();
                }
                return true;
            } else {
                foreach(Timer tmr in timers) {
                    tmr.Enabled = true;
                }
                return false;
            }
        }
        /// <summary>
        /// Teardown order: quitFlag first, then streams, then controls, then the message loop; when
        /// it returns, every stream and control table is empty.
        /// </summary>
        public void CloseProgram() {
            quitFlag = true;
            shownForm = null;
            if(CEnhancedObject.htShemotAzamim != null){CEnhancedObject.htShemotAzamim.Clear();}
            // Each open stream is closed before the table is cleared, so no file handle stays open
            // after the entries are gone.
            foreach(DictionaryEntry de in htStreams) {
                ((IStream)de.Value).Close();
            } 
            htStreams.Clear();
            object ctl;
            foreach(DictionaryEntry de in htControls) {
                ctl = de.Value;
                // Every form except mainForm is closed, and timers are stopped before they are
                // disposed.
                if(ctl is EnhancedControls.CEnhancedForm && ctl != mainForm) {
                    ((EnhancedControls.CEnhancedForm)ctl).Close();
                } else if(ctl is Timer) {
                    ((Timer)ctl).Enabled = false;
                }
                // Dispose errors are swallowed one object at a time, so one failing control does
                // not stop the rest of the loop.
                try {
                    if(ctl != null && ctl is IDisposable) {        
                        ((IDisposable)ctl).Dispose();
                    }
                } catch {}
            }
            htControls.Clear();
            GC.Collect();
            // Ends the message loop that Application.Run started in the constructor.
            Application.ExitThread();
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// CEnhancedObject and Other are created first because the setup calls after them use both.
        /// The thread data slots are set on the current thread, which is also kept in tdRunning.
        /// cPPC is parsed to false, "optimized" is true and "b4p" is this instance.
        /// </summary>
        public b4p(string[] args) {
            try {
                CEnhancedObject = new Dbasic.EnhancedControls.CEnhancedObject(this);
                Other = new Dbasic.Other(this);
                dateFormat = "MM/dd/yyyy";
                timeFormat = "HH:mm";
                this.tdRunning = System.Threading.Thread.CurrentThread;
                b4pdir = Application.StartupPath;
                cPPC = "false";
                alFormsDisplayOrder = new ArrayList();
                Thread.SetData(Thread.GetNamedDataSlot("cPPC"), bool.Parse(cPPC));
                Thread.SetData(Thread.GetNamedDataSlot("optimized"), true);
                Thread.SetData(Thread.GetNamedDataSlot("b4p"), this);
                Thread.SetData(Thread.GetNamedDataSlot("version"), 6.9);
                var__main_args = args;
                initialize();
                _globals();
                __main_app_start();
                // Application.Run is reached only if some step before it assigned shownForm; it
                // returns when that form closes.
                if (shownForm != null) {
                    Application.Run(shownForm);
                }
            } catch(Exception e) {
                MessageBox.Show("Error loading program.\n" + e.Message, "Basic4ppc", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }
        string var__main_nf = "";
        string var__main_rpwd_36 = "";
        string var__main_c_36 = "";
        string var__main_password = "";
        string var__main_nome_36 = "";
        string var__main_ticknd = "";
        /// <summary>
        /// Must run before __main_app_start: it allocates the 28 profile slots and fills the list
        /// items that the profile indexes point into.
        /// </summary>
        private string _globals() {
            // Slots 1 to 26 hold profile lines; slots 0 and 27 stay null.
            var__main_r = new string[28];
            // These eight entries are indices 0 to 7, the same indices that
            // __main_accettadati_click maps to short reticle labels.
            __main_combobox1.Items.Insert(0, "NightForce NP-R2");
            __main_combobox1.Items.Insert(1, "NightForce MLR");
            __main_combobox1.Items.Insert(2, "Swarovski BR");
            __main_combobox1.Items.Insert(3, "Kahles 4D");
            __main_combobox1.Items.Insert(4, "Reticolo 0.5 MLR");
            __main_combobox1.Items.Insert(5, "Reticolo Specifico");
            __main_combobox1.Items.Insert(6, "Nessun Reticolo");
            __main_combobox1.Items.Insert(7, "Swarovski TDS-4");
            __main_combobox2.Items.Insert(0, "Car. 1");
            __main_combobox2.Items.Insert(1, "Car. 2");
            __main_combobox2.Items.Insert(2, "Car. 3");
            // Index 0 makes __main_app_start load Car1.txt.
            __main_combobox2.SelectedIndex = 0;
            __main_tab.AddCol(typeof(string), "Dist.[ m ]", 65, false);
            __main_tab.AddCol(typeof(string), "Imp.[cm]", 58, false);
            __main_tab.AddCol(typeof(string), " Click", 40, false);
            __main_tab.AddCol(typeof(string), "Tacche", 47, false);
            __main_tabbis.TableStyles[0].HeaderBackColor = Color.FromArgb(192, 192, 192);
            __main_tabbis.AddCol(typeof(string), "Distanza", 52, false);
            __main_tabbis.AddCol(typeof(string), "Dev.Vento", 62, false);
            __main_tabbis.AddCol(typeof(string), "Energia", 50, false);
            __main_tabbis.AddCol(typeof(string), "Velocità", 53, false);
            __main_moaclick.Items.Insert(0, "1/8");
            __main_moaclick.Items.Insert(1, "1/4");
            __main_moaclick.Items.Insert(2, "1/2");
            __main_moaclick.Items.Insert(3, "1cm");
            return "";
        }
        /// <summary>
        /// Registers two helper objects, reads 26 lines of the selected profile file into
        /// var__main_r, copies them into the input controls, and sets the spinner limits; any
        /// exception stops the remaining steps and goes to ShowError.
        /// </summary>
        string __main_app_start(){
            string line = "";
            try {
                // An earlier entry under the same name is first removed from the reverse table
                // htShemotAzamim, which maps each object to its name, so no stale mapping remains.
                if (htControls["__main_n"] != null) {CEnhancedObject.htShemotAzamim.Remove(htControls["__main_n"]);}
                __main_n = new Bitwise.Bitwise();
                htControls["__main_n"] = __main_n;
                CEnhancedObject.htShemotAzamim[__main_n] = "__main_n";
                if (htControls["__main_hardware"] != null) {CEnhancedObject.htShemotAzamim.Remove(htControls["__main_hardware"]);}
                __main_hardware = new System.Hardware();
                htControls["__main_hardware"] = __main_hardware;
                CEnhancedObject.htShemotAzamim[__main_hardware] = "__main_hardware";
                bool fileLoaded = false;
                // Index 0, 1 or 2 becomes "0", "1" or "2" and picks Car1.txt, Car2.txt or
                // Car3.txt; an index of -1 becomes "-1" and matches no branch.
                string selectedCar = __main_combobox2.SelectedIndex.ToString(cul);
                while(true) {
                    if(selectedCar == "0") {
                        // Hashtable.Add throws if "_main_c1" is still present, so the key must be
                        // free before each read.
                        htStreams.Add("_main_c1", new CStreamReader(Path.Combine(b4pdir, "Car1.txt"), Encoding.ASCII));
                        var__main_i = 1;
                        // Reads exactly 26 lines into slots 1 to 26; past the end of the file
                        // ReadLine returns null and "@eof@" is stored. A 20-line file, for
                        // example, leaves slots 21 to 26 as "@eof@".
                        for(; var__main_i <= 26; var__main_i = var__main_i + 1) {
                        line = ((StreamReader)htStreams["_main_c1"]).ReadLine();
                        var__main_r[(int)(var__main_i)] = line == null ? "@eof@" : line;
                        }
                        // Closing and removing the reader frees the key for the next read.
                        if (htStreams.Contains("_main_c1")){((IStream)htStreams["_main_c1"]).Close(); htStreams.Remove("_main_c1"); GC.Collect();}
                        fileLoaded = true;
                    } else if(selectedCar == "1") {
                        htStreams.Add("_main_c1", new CStreamReader(Path.Combine(b4pdir, "Car2.txt"), Encoding.ASCII));
                        var__main_i = 1;
                        for(; var__main_i <= 26; var__main_i = var__main_i + 1) {
                        line = ((StreamReader)htStreams["_main_c1"]).ReadLine();
                        var__main_r[(int)(var__main_i)] = line == null ? "@eof@" : line;
                        }
                        if (htStreams.Contains("_main_c1")){((IStream)htStreams["_main_c1"]).Close(); htStreams.Remove("_main_c1"); GC.Collect();}
                        fileLoaded = true;
                    } else if(selectedCar == "2") {
                        htStreams.Add("_main_c1", new CStreamReader(Path.Combine(b4pdir, "Car3.txt"), Encoding.ASCII));
                        var__main_i = 1;
                        for(; var__main_i <= 26; var__main_i = var__main_i + 1) {
                        line = ((StreamReader)htStreams["_main_c1"]).ReadLine();
                        var__main_r[(int)(var__main_i)] = line == null ? "@eof@" : line;
                        }
                        if (htStreams.Contains("_main_c1")){((IStream)htStreams["_main_c1"]).Close(); htStreams.Remove("_main_c1"); GC.Collect();}
                        fileLoaded = true;
                    }
                    // The loop runs only once. SelectedIndex is set to 0 in _globals, so selectedCar
                    // is never empty and the loop exits after the first pass. Only a value other
                    // than "0", "1" or "2" would leave the fields without a loaded profile.
                    if (fileLoaded || selectedCar != "") {break;}
                    selectedCar = "0";
                }
                // After a read, every slot holds a line or "@eof@"; the null checks matter only
                // when no branch ran.
                __main_calibro.Text = var__main_r[1] == null ? "" : var__main_r[1];
                __main_pesopalla.Text = var__main_r[2] == null ? "" : var__main_r[2];
                __main_veliniz.Text = var__main_r[3] == null ? "" : var__main_r[3];
                __main_coeffbal.Text = var__main_r[4] == null ? "" : var__main_r[4];
                __main_hmira.Text = var__main_r[5] == null ? "" : var__main_r[5];
                // Numeric slots are parsed with cul, an empty string counts as 0, and the value is
                // cut to an int, so "2" selects "1/2". A slot holding "@eof@" makes double.Parse
                // throw, which ends the method through ShowError.
                __main_moaclick.SelectedIndex = (int)(var__main_r[6] == null ? 0d : double.Parse(var__main_r[6] == "" ? "0" : var__main_r[6], cul));
                __main_zero.Text = var__main_r[7] == null ? "" : var__main_r[7];
                __main_ingrmax.Text = var__main_r[8] == null ? "" : var__main_r[8];
                __main_mmtacca.Text = var__main_r[9] == null ? "" : var__main_r[9];
                __main_moatacca.Text = var__main_r[10] == null ? "" : var__main_r[10];
                __main_offset.Text = var__main_r[11] == null ? "" : var__main_r[11];
                // The cast drops any fraction, so "250.7" sets the distance to 250.
                __main_distanza.Value = (decimal)(int)(var__main_r[12] == null ? 0d : double.Parse(var__main_r[12] == "" ? "0" : var__main_r[12], cul));
                __main_angsito.Value = (decimal)(int)(var__main_r[13] == null ? 0d : double.Parse(var__main_r[13] == "" ? "0" : var__main_r[13], cul));
                __main_quota.Value = (decimal)(int)(var__main_r[14] == null ? 0d : double.Parse(var__main_r[14] == "" ? "0" : var__main_r[14], cul));
                __main_temp.Value = (decimal)(int)(var__main_r[15] == null ? 0d : double.Parse(var__main_r[15] == "" ? "0" : var__main_r[15], cul));
                __main_velvento.Text = var__main_r[16] == null ? "" : var__main_r[16];
                __main_ingrreale.Text = var__main_r[17] == null ? "" : var__main_r[17];
                __main_hmaxgee.Text = var__main_r[18] == null ? "" : var__main_r[18];
                __main_commento.Text = var__main_r[19] == null ? "" : var__main_r[19];
                __main_combobox1.SelectedIndex = (int)(var__main_r[20] == null ? 0d : double.Parse(var__main_r[20] == "" ? "0" : var__main_r[20], cul));
                __main_mm1.Text = var__main_r[21] == null ? "" : var__main_r[21];
                __main_mm2.Text = var__main_r[22] == null ? "" : var__main_r[22];
                __main_mm3.Text = var__main_r[23] == null ? "" : var__main_r[23];
                __main_mm4.Text = var__main_r[24] == null ? "" : var__main_r[24];
                __main_mm5.Text = var__main_r[25] == null ? "" : var__main_r[25];
                __main_mm6.Text = var__main_r[26] == null ? "" : var__main_r[26];
                __main_cervopocket.show();
                __main_cervopocket.Focus();
                __main_apri.Focus();
                __main_quota.BackColor = Color.FromArgb(255, 255, 255);
                __main_temp.BackColor = Color.FromArgb(255, 255, 255);
                __main_corropt.BackColor = Color.FromArgb(192, 192, 192);
                // Spinner limits; for example, distance runs from 0 to 1000 in steps of 5,
                // temperature from -20 to 50 in steps of 1, and the notch count from 2 to 6.
                __main_distanza.Minimum = (decimal)0;
                __main_distanza.Maximum = (decimal)1000;
                __main_distanza.Increment = (decimal)5;
                __main_angsito.Minimum = (decimal)0;
                __main_angsito.Maximum = (decimal)60;
                __main_angsito.Increment = (decimal)5;
                __main_angsitobis.Minimum = (decimal)0;
                __main_angsitobis.Maximum = (decimal)60;
                __main_angsitobis.Increment = (decimal)5;
                __main_angsitotris.Minimum = (decimal)0;
                __main_angsitotris.Maximum = (decimal)60;
                __main_angsitotris.Increment = (decimal)5;
                __main_quota.Minimum = (decimal)0;
                __main_quota.Maximum = (decimal)5000;
                __main_quota.Increment = (decimal)50;
                __main_temp.Minimum = (decimal)-20;
                __main_temp.Maximum = (decimal)50;
                __main_temp.Increment = (decimal)1;
                __main_vel1.Minimum = (decimal)100;
                __main_vel1.Maximum = (decimal)2000;
                __main_vel1.Increment = (decimal)1;
                __main_vel2.Minimum = (decimal)100;
                __main_vel2.Maximum = (decimal)2000;
                __main_vel2.Increment = (decimal)1;
                __main_dist12.Minimum = (decimal)0;
                __main_dist12.Maximum = (decimal)1000;
                __main_dist12.Increment = (decimal)1;
                __main_distmin.Minimum = (decimal)0;
                __main_distmin.Maximum = (decimal)1000;
                __main_distmin.Increment = (decimal)5;
                __main_distmax.Minimum = (decimal)0;
                __main_distmax.Maximum = (decimal)1000;
                __main_distmax.Increment = (decimal)5;
                __main_delta.Minimum = (decimal)0;
                __main_delta.Maximum = (decimal)1000;
                __main_delta.Increment = (decimal)5;
                __main_numtacche.Minimum = (decimal)2;
                __main_numtacche.Maximum = (decimal)6;
                __main_numtacche.Increment = (decimal)1;
                return "";
            } catch(Exception e) {
                ShowError(e, "_main_app_start");
                return "";
            }
        }
        /// <summary>
        /// Calls the Scrivi sub and then the Leggi sub through htSubs, in that order, before the
        /// input panel is shown; a sub that is not registered throws, and the fault goes to
        /// ShowError.
        /// </summary>
        string __main_ritornainput_click() {
            try {
                ((del0)htSubs[("_" + Other.FixRuntimeControlName("Scrivi", "main")).ToLower(cul)])();
                ((del0)htSubs[("_" + Other.FixRuntimeControlName("Leggi", "main")).ToLower(cul)])();
                __main_datiinput.show();
                __main_pesopalla.Focus();
                return "";
            } catch(Exception e) {
                ShowError(e, "_main_ritornainput_click");
                return "";
            }
        }
        string __main_accettadati_click() {
            try {
                // The check is an exact match on " ???" with its leading space; while it matches,
                // nothing is changed and no panel switches.
                if (__main_coeffbal.Text == " ???") {
                MessageBox.Show("Digitare valore Coeff. Balistico !", "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                } else {
                // Commas are replaced with dots in these fields before Scrivi runs, so it sees dot
                // decimals; for example "9,5" becomes "9.5".
                __main_pesopalla.Text = __main_pesopalla.Text.Replace(','.ToString(cul), '.'.ToString(cul));
                __main_veliniz.Text = __main_veliniz.Text.Replace(','.ToString(cul), '.'.ToString(cul));
                __main_coeffbal.Text = __main_coeffbal.Text.Replace(','.ToString(cul), '.'.ToString(cul));
                __main_hmira.Text = __main_hmira.Text.Replace(','.ToString(cul), '.'.ToString(cul));
                __main_moaclick.SelectedIndex = (int)double.Parse(__main_moaclick.SelectedIndex.ToString(cul).Replace(','.ToString(cul), '.'.ToString(cul)), cul);
                __main_zero.Text = __main_zero.Text.Replace(','.ToString(cul), '.'.ToString(cul));
                ((del0)htSubs[("_" + Other.FixRuntimeControlName("Scrivi", "main")).ToLower(cul)])();
                // The zero field is made white whenever its text differs from var__main_gee as
                // formatted with cul, so it can stay red only when the two match.
                if (RCompareEqual(__main_zero.Text, var__main_gee.ToString(cul)) == false) {
                __main_zero.BackColor = Color.FromArgb(255, 255, 255);
                }
                // A red zero field means the zero distance came from var__main_gee rather than
                // from what the user typed.
                if (__main_zero.BackColor.ToArgb() == Color.Red.ToArgb()) {
                MessageBox.Show("Nuovo Azzeramento\r\n    a " + var__main_gee.ToString(cul) + " metri", "Wolf_Pocket", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                } else {
                MessageBox.Show("Azzeramento\r\n a " + __main_zero.Text + " metri", "Wolf_Pocket", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                }
                // The colour is reset after the message, so each accept starts from white.
                __main_zero.BackColor = Color.FromArgb(255, 255, 255);
                __main_balistica.show();
                __main_distanza.Focus();
                // The comment text is shown first and then replaced by a short reticle label for
                // indices 0 to 7; any other index, such as -1, leaves the comment text.
                __main_balistica.Text = __main_commento.Text;
                __main_ingrreale.Text = __main_ingrmax.Text;
                // Clearing these two labels makes the Altri button refuse to proceed until Calcola
                // fills them again.
                __main_caduta.Text = "";
                __main_tacche.Text = "";
                if (__main_combobox1.SelectedIndex.ToString(cul) == "0") {
                __main_balistica.Text = "NForce NP-R2";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "1") {
                __main_balistica.Text = "NForce MLR";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "2") {
                __main_balistica.Text = "Swarovski BR";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "3") {
                __main_balistica.Text = "Kahles 4D";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "4") {
                __main_balistica.Text = "Ret. 0.5 MLR";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "5") {
                __main_balistica.Text = "Ret.Specifico";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "6") {
                __main_balistica.Text = "No Reticolo";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "7") {
                __main_balistica.Text = "Swarovski TDS-4";
                }
                }
                return "";
            } catch(Exception e) {
                ShowError(e, "_main_accettadati_click");
                return "";
            }
        }
        string __main_ritornaaltri_click() {
            try {
                // The first check is the prompt that Calcola and Altri write, so the label is
                // reset and the profile written only after a GEE was computed.
                if (__main_valgee.Text != "Hmax GEE? poi Cliccare <Calcola GEE>" && __main_valgee.Text != "Errore, GEE > 1000 m, riduci HMaxGee!") {
                __main_valgee.Text = "Hmax GEE? poi Cliccare <Calcola GEE>";
                ((del0)htSubs[("_" + Other.FixRuntimeControlName("Scrivi", "main")).ToLower(cul)])();
                }
                // The ballistics panel is shown whether or not the profile was written.
                __main_balistica.show();
                __main_distanza.Focus();
                return "";
            } catch(Exception e) {
                ShowError(e, "_main_ritornaaltri_click");
                return "";
            }
        }
        /// <summary>
        /// Stores the current distance, runs Leggi, and then, only if Calcola has filled the drop
        /// and notch labels, runs Scrivi and fills the other-values panel.
        /// </summary>
        string __main_altri_click() {
            try {
                // The distance is taken before Leggi runs, so the value from before the call is
                // kept.
                var__main_oldist = (double)__main_distanza.Value;
                ((del0)htSubs[("_" + Other.FixRuntimeControlName("Leggi", "main")).ToLower(cul)])();
                if (__main_caduta.Text == "" || __main_tacche.Text == "") {
                MessageBox.Show("Prima devi cliccare\r\n    < Calcola >", "Wolf_Pocket", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                } else {
                ((del0)htSubs[("_" + Other.FixRuntimeControlName("Scrivi", "main")).ToLower(cul)])();
                // The distance values are held in inches, and 2.54 converts them to centimetres;
                // for example, 3.0 in becomes 7.6 cm. Velocity is held in feet per second and is
                // divided by 3.28084 to give m/s; for example, 2800 ft/s becomes 853 m/s.
                __main_vento.Text = "  " + (var__main_df * 2.54).ToString("0.0", cul) + " cm";
                // The "0" format rounds to a whole number, for example 1234.6 becomes "1235";
                // "0.0" keeps one decimal and "0.000000" keeps six, all with cul.
                __main_energia.Text = "  " + var__main_en.ToString("0", cul) + " Joule";
                __main_velimp.Text = "  " + (var__main_u / 3.28084).ToString("0", cul) + " m/s";
                __main_truedrop.Text = "  " + (var__main_d * 2.54).ToString("0.0", cul) + " cm";
                __main_scartosito.Text = "  " + var__main_scarto.ToString("0.0", cul) + " cm";
                __main_tempovolo.Text = "  " + var__main_t.ToString("0.000000", cul) + " sec";
                // Setting the prompt here means __main_ritornaaltri_click writes the profile only
                // if the label changes after this point.
                __main_valgee.Text = "Hmax GEE? poi Cliccare <Calcola GEE>";
                __main_altrivalori.show();
                __main_ritornaaltri.Focus();
                }
                return "";
            } catch(Exception e) {
                ShowError(e, "_main_altri_click");
                return "";
            }
        }
    }
}

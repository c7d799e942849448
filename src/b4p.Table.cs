/*
 * Two click handlers switch between a table view and the main entry form. The table handler checks
 * the input fields and saves the current distance into var__main_oldist and the angle into
 * __main_angsitobis. It then steps __main_distanza across the chosen range, calls the Calcolo sub
 * through htSubs at each step, and adds one formatted row per distance. The exit handler restores
 * those saved values, reloads one of Car1.txt to Car3.txt into var__main_r, refills the form
 * fields and recomputes the current result. Each handler passes any exception to ShowError with
 * its own name and returns an empty string.
 */
using Dbasic.EnhancedControls;
using Dbasic;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.IO.Ports;
namespace Dbasic
{
	public partial class b4p
	{
		string  __main_escitab_click()
{
string __retVal="";
try
{
__main_tab.Refresh();
__main_balistica.show();
// Restores the distance that __main_creatab_click stores in var__main_oldist before it overwrites
// __main_distanza while stepping.
__main_distanza.Value=(decimal)((int)(var__main_oldist));
__main_angsito.Value=(decimal)((int)((double)(__main_angsitobis.Value)));
((del0)htSubs["_"+Other.FixRuntimeControlName("Scrivi","main").ToLower(cul)])();
// Commas become dots in these two fields, so "3,5" is stored as "3.5".
__main_velvento.Text=(__main_velvento.Text).Replace((',').ToString(cul),('.').ToString(cul));
__main_ingrreale.Text=(__main_ingrreale.Text).Replace((',').ToString(cul),('.').ToString(cul));
__main_balistica.Text=__main_commento.Text;
__main_label1.BackColor=Color.FromArgb(64,128,128);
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
__main_label20.BackColor=Color.FromArgb(64,128,128);
((del0)htSubs["_"+Other.FixRuntimeControlName("Calcmoa","main").ToLower(cul)])();
bool fileLoaded;
fileLoaded=false;
// The selected index as text chooses the file: 0 is Car1.txt, 1 is Car2.txt and 2 is Car3.txt. Any
// other index, such as -1 when nothing is selected, reads no file, and var__main_r keeps its
// earlier lines.
string selectedCar=__main_combobox2.SelectedIndex.ToString(cul);
// selectedCar is a number turned to text, so it is never empty and the break below is reached on
// the first pass.
while(true)
{
if(selectedCar=="0")
{
// The key _main_c1 is removed again right after reading, so the next load can add it anew.
htStreams.Add("_main_c1",new CStreamReader(System.IO.Path.Combine(b4pdir,"Car1.txt"),Encoding.ASCII));
var__main_i=1d;
// Reads exactly 26 lines into var__main_r[1] to var__main_r[26]. A file with fewer lines fills the
// remaining slots with "@eof@".
while(var__main_i<=26d)
{
var__main_r[(int)var__main_i]=((System.IO.StreamReader)htStreams["_main_c1"]).ReadLine()??"@eof@";
var__main_i=var__main_i+1d;
}
if(htStreams.Contains("_main_c1"))
{((IStream)htStreams["_main_c1"]).Close();
htStreams.Remove("_main_c1");
GC.Collect();
}
fileLoaded=true;
}
else if(selectedCar=="1")
{
htStreams.Add("_main_c1",new CStreamReader(System.IO.Path.Combine(b4pdir,"Car2.txt"),Encoding.ASCII));
var__main_i=1d;
while(var__main_i<=26d)
{
var__main_r[(int)var__main_i]=((System.IO.StreamReader)htStreams["_main_c1"]).ReadLine()??"@eof@";
var__main_i=var__main_i+1d;
}
if(htStreams.Contains("_main_c1"))
{((IStream)htStreams["_main_c1"]).Close();
htStreams.Remove("_main_c1");
GC.Collect();
}
fileLoaded=true;
}
else if(selectedCar=="2")
{
htStreams.Add("_main_c1",new CStreamReader(System.IO.Path.Combine(b4pdir,"Car3.txt"),Encoding.ASCII));
var__main_i=1d;
while(var__main_i<=26d)
{
var__main_r[(int)var__main_i]=((System.IO.StreamReader)htStreams["_main_c1"]).ReadLine()??"@eof@";
var__main_i=var__main_i+1d;
}
if(htStreams.Contains("_main_c1"))
{((IStream)htStreams["_main_c1"]).Close();
htStreams.Remove("_main_c1");
GC.Collect();
}
fileLoaded=true;
}
if(fileLoaded||selectedCar!="")
{
break;
}
selectedCar="0";
}
__main_calibro.Text=var__main_r[1]??"";
__main_pesopalla.Text=var__main_r[2]??"";
__main_veliniz.Text=var__main_r[3]??"";
__main_coeffbal.Text=var__main_r[4]??"";
__main_hmira.Text=var__main_r[5]??"";
// A null entry gives index 0, and an empty one is read as "0". Any other text, "@eof@" included,
// goes through double.Parse. A parse failure jumps to ShowError and leaves the later fields
// unchanged.
__main_moaclick.SelectedIndex=(int)(var__main_r[6]==null?0d:double.Parse(var__main_r[6]==""?"0":var__main_r[6],cul));
__main_zero.Text=var__main_r[7]??"";
__main_ingrmax.Text=var__main_r[8]??"";
__main_mmtacca.Text=var__main_r[9]??"";
__main_moatacca.Text=var__main_r[10]??"";
__main_offset.Text=var__main_r[11]??"";
__main_commento.Text=var__main_r[19]??"";
__main_combobox1.SelectedIndex=(int)(var__main_r[20]==null?0d:double.Parse(var__main_r[20]==""?"0":var__main_r[20],cul));
__main_mm1.Text=var__main_r[21]??"";
__main_mm2.Text=var__main_r[22]??"";
__main_mm3.Text=var__main_r[23]??"";
__main_mm4.Text=var__main_r[24]??"";
__main_mm5.Text=var__main_r[25]??"";
__main_mm6.Text=var__main_r[26]??"";
// The distance is set again after the Scrivi and Calcmoa subs have run, so Calcolo below works on
// the saved distance.
__main_distanza.Value=(decimal)((int)(var__main_oldist));
// With a zero distance Calcolo is skipped, and the drop shown is the negated sight height: hmira
// "4.5" gives "      -4.5 cm".
if((__main_distanza.Value.ToString(cul))!="0")
{((del0)htSubs["_"+Other.FixRuntimeControlName("Calcolo","main").ToLower(cul)])();
}
else
{__main_caduta.Text="      "+((0d)-(double.Parse(__main_hmira.Text,cul))).ToString(cul)+" cm";
__main_tacche.Text="        n.d. ";
}
__main_valgee.Text="Hmax GEE? poi Cliccare <Calcola GEE>";
return __retVal;
}
catch (Exception e)
{
ShowError(e,"_main_escitab_click");}
return __retVal;
}
string  __main_creatab_click()
{
string __retVal="";
try
{
string formatImpatto="";
string formatClick="";
string formatTick="";
string formatDist="";
string formatDistNd="";
__main_tabbal.show();
__main_calctab.Focus();
// Clear followed by AcceptChanges empties the grid and commits the removal before new rows are
// added.
__main_tab.dataTable.Clear();
__main_tab.dataTable.AcceptChanges();
// The real value is truncated to an integer, so "11.7" becomes 11. Its text is then compared with
// __main_ingrmax, and "11" against "12" turns the value and the table text red.
__main_ingrrealetris.Value=(decimal)((int)(double.Parse(__main_ingrreale.Text,cul)));
if((__main_ingrrealetris.Value.ToString(cul))!=(__main_ingrmax.Text))
{
__main_ingrrealetris.ForeColor=Color.Red;
__main_tab.TableStyles[0].ForeColor=Color.Red;
}
else
{__main_ingrrealetris.ForeColor=Color.FromArgb(0,0,0);
__main_tab.TableStyles[0].ForeColor=Color.FromArgb(0,0,0);
}
// A value above the maximum stops here with an error and no table is built. The rest runs only
// when the value is at most the maximum.
if(((double)(__main_ingrrealetris.Value))>(double.Parse(__main_ingrmax.Text,cul)))
{MessageBox.Show("Errore!\r\nIngr. Reale > Ingr. Max ","Wolf_Pocket",MessageBoxButtons.OK,MessageBoxIcon.None,MessageBoxDefaultButton.Button1);
__main_ingrrealetris.BackColor=Color.FromArgb(255,0,0);
__main_ingrrealetris.Focus();
}
else
{__main_ingrrealetris.BackColor=Color.FromArgb(255,255,255);
// __main_escitab_click restores these two saved values.
var__main_oldist=(double)(__main_distanza.Value);
__main_angsitobis.Value=(decimal)((int)((double)(__main_angsito.Value)));
__main_checkbox2.Checked=true;
// Each index from 0 to 7 sets the same title on both windows. Any other index keeps the previous
// titles.
if(__main_combobox1.SelectedIndex.ToString(cul)=="0")
{
__main_tabbal.Text="NForce - NP-R2";
__main_tabbalbis.Text="NForce - NP-R2";
}
if(__main_combobox1.SelectedIndex.ToString(cul)=="1")
{
__main_tabbal.Text="NForce - MRL";
__main_tabbalbis.Text="NForce - MRL";
}
if(__main_combobox1.SelectedIndex.ToString(cul)=="2")
{
__main_tabbal.Text="Swarovski BR";
__main_tabbalbis.Text="Swarovski BR";
}
if(__main_combobox1.SelectedIndex.ToString(cul)=="3")
{
__main_tabbal.Text="Kahles 4D";
__main_tabbalbis.Text="Kahles 4D";
}
if(__main_combobox1.SelectedIndex.ToString(cul)=="4")
{
__main_tabbal.Text="Ret. 0.5 Mlr";
__main_tabbalbis.Text="Ret. 0.5 Mlr";
}
if(__main_combobox1.SelectedIndex.ToString(cul)=="5")
{
__main_tabbal.Text="Ret. Specif.";
__main_tabbalbis.Text="Ret. Specif.";
}
if(__main_combobox1.SelectedIndex.ToString(cul)=="6")
{
__main_tabbal.Text="No Reticolo";
__main_tabbalbis.Text="No Reticolo";
}
if(__main_combobox1.SelectedIndex.ToString(cul)=="7")
{
__main_tabbal.Text="Swar. TDS-4";
__main_tabbalbis.Text="Swar. TDS-4";
}
__main_tab.dataTable.Clear();
__main_tab.dataTable.AcceptChanges();
__main_tab.propColor=Color.FromArgb(245,245,245);
// The range checks run in this order. First, a Dmin below 10 resets both Dmin and Delta to 10.
// Then Dmin is capped at Dmax, and finally Delta is capped at Dmax.
if(((double)(__main_distmin.Value))<10d)
{MessageBox.Show("Dmin deve essere > 10 metri","",MessageBoxButtons.OK,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1);
__main_distmin.Value=(decimal)10;
__main_delta.Value=(decimal)10;
}
if(((double)(__main_distmin.Value))>((double)(__main_distmax.Value)))
{
MessageBox.Show("Errore: DistMin > DistMax !!","Wolf_Pocket",MessageBoxButtons.OK,MessageBoxIcon.None,MessageBoxDefaultButton.Button1);
__main_distmin.Value=(decimal)((int)((double)(__main_distmax.Value)));
}
if(((double)(__main_delta.Value))>=((double)(__main_distmax.Value)))
{
__main_delta.Value=(decimal)((int)((double)(__main_distmax.Value)));
}
// A step below 1 would never advance the loop below, so no table is built.
if(((double)(__main_delta.Value))<1d)
{MessageBox.Show("Il valore Delta deve essere maggiore di zero","Errore",MessageBoxButtons.OK,MessageBoxIcon.None,MessageBoxDefaultButton.Button1);
__main_delta.BackColor=Color.Red;
__main_delta.Focus();
}
else if(((((double)(__main_distmax.Value))-((double)(__main_distmin.Value)))/((double)(__main_delta.Value)))>500d)
{
// More than 500 steps, for example 10 to 6000 with Delta 10 (599 steps), is refused and no rows
// are built.
MessageBox.Show("Diminuire D_Max o aumentare Delta","Wolf_Pocket",MessageBoxButtons.OK,MessageBoxIcon.None,MessageBoxDefaultButton.Button1);
}
else
{
// Keeps the starting value Dmin minus Delta from going negative.
if((((double)(__main_distmin.Value))-((double)(__main_delta.Value)))<0d)
{
__main_distmin.Value=(decimal)((int)((double)(__main_delta.Value)));
}
if((__main_angsitobis.Value.ToString(cul))!="0")
{__main_tab.propColor=Color.FromArgb(128,64,64);
__main_tab.TableStyles[0].ForeColor=Color.FromArgb(255,255,0);
}
// Distance starts one step below Dmin because each pass adds Delta before calculating. With Dmin
// 100, Delta 50 and Dmax 300, it starts at 50 and the counter runs from 50 to the end value 250.
// Rows are made for 100, 150, 200, 250 and 300.
__main_distanza.Value=(decimal)((int)(((double)(__main_distmin.Value))-((double)(__main_delta.Value))));
Cursor.Current=Cursors.WaitCursor;
var__main_conta=(double)(__main_distanza.Value);
double step,end;
step=(double)(__main_delta.Value);
end=((double)(__main_distmax.Value))-((double)(__main_delta.Value));
while((step>0d)?(var__main_conta<=end):(var__main_conta>=end))
{__main_distanza.Value=(decimal)((int)(((double)(__main_distanza.Value))+((double)(__main_delta.Value))));
((del0)htSubs["_"+Other.FixRuntimeControlName("Calcolo","main").ToLower(cul)])();
// Formatting with "0.0" and parsing back rounds the impact to one decimal. The 'd' test is false
// for these formats, so the integer branch is never taken.
formatImpatto="0.0".ToLower(cul);
var__main_impatto=double.Parse(formatImpatto[0]=='d'?((int)var__main_impatto).ToString(formatImpatto,cul):var__main_impatto.ToString(formatImpatto,cul),cul);
formatClick="0.0".ToLower(cul);
// Clicks are the negated impact divided by the click value times distance over 100. An impact of
// -5, valclick 1 and distance 200 gives 5 / 2 = 2.5.
double clickValue=((0d)-var__main_impatto)/(var__main_valclick*((double)(__main_distanza.Value))/100d);
var__main_click=double.Parse(formatClick[0]=='d'?((int)clickValue).ToString(formatClick,cul):clickValue.ToString(formatClick,cul),cul);
formatTick="0.00".ToLower(cul);
// The tick value is moavert over __main_moatacca plus the offset, divided by the ratio ingrmax /
// ingrreale, then rounded to two decimals. For example, moavert 4, moatacca 2, offset 0, ingrmax
// 12 and ingrreale 6 give 2 / 2 = 1.
double tickValue=(var__main_moavert/double.Parse(__main_moatacca.Text,cul)+double.Parse(__main_offset.Text,cul))/(double.Parse(__main_ingrmax.Text,cul)/double.Parse(__main_ingrreale.Text,cul));
var__main_tick=double.Parse(formatTick[0]=='d'?((int)tickValue).ToString(formatTick,cul):tickValue.ToString(formatTick,cul),cul);
// The second distance in each row is the distance times the cosine of __main_angsito multiplied by
// a fixed factor. With angle 0 it equals the distance.
double horizontalDist=((double)(__main_distanza.Value))*Math.Cos(((double)(__main_angsito.Value))*0.017453277777777776);
// Ticks are filled in only for combobox1 indices 0 to 5 with checkbox7 checked. Otherwise the row
// shows "n.d." and the grid lines turn red.
if((__main_combobox1.SelectedIndex<=5)&&(__main_checkbox7.Checked))
{__main_tab.TableStyles[0].GridLineColor=Color.Black;
formatDist="0".ToLower(cul);
// The first cell joins both distances rounded to whole numbers, such as "200, 200", and the next
// cells are impact, clicks and ticks with leading spaces.
__main_tab.AddRow(new object[] {(System.Convert.ToString(__main_distanza.Value,cul)??"")+", "+(formatDist[0]=='d'?((int)horizontalDist).ToString(formatDist,cul):horizontalDist.ToString(formatDist,cul)),("  "+var__main_impatto.ToString(cul)),(" "+var__main_click.ToString(cul)),("  "+var__main_tick.ToString(cul))});
}
else
{__main_tab.TableStyles[0].GridLineColor=Color.Red;
var__main_ticknd="n.d.";
formatDistNd="0".ToLower(cul);
__main_tab.AddRow(new object[] {(System.Convert.ToString(__main_distanza.Value,cul)??"")+", "+(formatDistNd[0]=='d'?((int)horizontalDist).ToString(formatDistNd,cul):horizontalDist.ToString(formatDistNd,cul)),("  "+var__main_impatto.ToString(cul)),(" "+var__main_click.ToString(cul)),("  "+var__main_ticknd)});
}
var__main_conta=var__main_conta+step;
}
// The wait cursor set before the loop is cleared only after the last row is added.
Cursor.Current=Cursors.Default;
}
}
return __retVal;
}
catch (Exception e)
{
ShowError(e,"_main_creatab_click");}
return __retVal;
}
	}
}

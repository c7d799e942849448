/*
 * Finds the coefficient k_bal that makes a velocity computed at a given distance match a second
 * measured velocity, and handles several other controls of the main screen. The calculation first
 * requires standard air (height 0, temperature 15). It then converts the metric inputs to feet,
 * feet per second and Fahrenheit, derives air terms from them, and raises k_bal in small steps
 * until the computed velocity reaches the second velocity. Each step picks coefficients twice,
 * first by the scaled first velocity and then by the quantity sua. The red background the
 * calculation puts on the height or temperature field is cleared by that field's value-changed
 * handler. The remaining handlers open a document or show other screens.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Dbasic;
using Dbasic.EnhancedControls;

namespace Dbasic
{
	public partial class b4p
	{
		/// <summary>
		/// Returns "" on every path, so callers get no data from the result. The var__main_ names
		/// it writes are class members, not locals. Success is shown by writing k_bal into
		/// __main_kbal, and failure by writing " Errore" there.
		/// </summary>
		private string __main_calccb_click()
		{
			try
			{
				// Clearing the text first means the " Errore" test after the search reflects only
				// this run, not an error left from an earlier click.
				__main_kbal.Text = " ";
				// The test compares text in culture cul, so only a value whose string form is
				// exactly "0" passes; any other height is rejected before any work is done.
				if (__main_quota.Value.ToString(cul) != "0")
				{
					MessageBox.Show("Errore:" + "\r\n" + "\r\n" + "Il C.B. deve essere calcolato con Aria Standard: Quota 0 metri e Temp. 15 °C", "Wolf_Pocket", MessageBoxButtons.OK, MessageBoxIcon.None);
					__main_balistica.show();
					// The red background marks the field to change; __main_quota_valuechanged
					// turns it back to white once the value is edited.
					__main_quota.BackColor = Color.FromArgb(255, 0, 0);
					__main_quota.Focus();
					return "";
				}
				else if (__main_temp.Value.ToString(cul) != "15")
				{
					MessageBox.Show("Errore:" + "\r\n" + "\r\n" + "Il C.B. deve essere calcolato con Aria Standard: Quota 0 metri e Temp. 15 °C", "Wolf_Pocket", MessageBoxButtons.OK, MessageBoxIcon.None);
					__main_balistica.show();
					// Cleared again by __main_temp_valuechanged, as for the height field.
					__main_temp.BackColor = Color.FromArgb(255, 0, 0);
					__main_temp.Focus();
					return "";
				}
				else
				{
					MessageBox.Show("Il calcolo del C.B. può richiedere alcuni secondi" + "\r\n" + "\r\n" + "Premere OK e attendere....", "Wolf_Pocket", MessageBoxButtons.OK, MessageBoxIcon.None);
					// The range-check return, the unreachable-velocity return and the success
					// block each set the cursor back to the default.
					Cursor.Current = Cursors.WaitCursor;
					// Metres to feet, and Celsius to Fahrenheit on the next line; with the
					// enforced inputs al is 0 and tf is 0 × 1.8 + 32 = 59.
					var__main_al = ((double)__main_quota.Value * 3.28084);
					var__main_tf = (((double)__main_temp.Value * 1.8) + 32);
					// rh is fixed in code and not read from any control; it feeds only the ro
					// formula.
					var__main_rh = 78;
					// Ratio of absolute temperatures in Rankine; at tf = 59 this is sqrt(518.67 /
					// 518.67) = 1, so va equals vel_1 and u equals ua / 3.28084 under the enforced
					// air.
					var__main_a = Math.Sqrt((459.67 + var__main_tf) / 518.67);
					// tac is zero whenever al is 0 or tf is 59, so with standard air altc equals
					// al, which is 0.
					var__main_tac = ((0.002039 * var__main_al) * (var__main_tf - 59));
					var__main_altc = (var__main_al + var__main_tac);
					var__main_bp = (29.53 / (2.718282 * new DDouble(var__main_altc / 27180)));
					var__main_ro = ((((1.1357 * var__main_bp) / (29.53 + (0.065092 * var__main_tf))) - ((0.065077 * var__main_rh) * (2.718282 * new DDouble(0.03288 * var__main_tf - 2.6538)) / (459.67 + var__main_tf))));
					var__main_k_bal = 0.1;
					// This is a trial-and-error search. The coefficient starts at 0.1 and grows by
					// 0.00075 on each pass, so the first value tried is 0.10075. The loop ends
					// only when the break below fires, or when the muzzle velocity range check or
					// the check for a second velocity that can't be reached returns.
					do
					{
						var__main_k_bal = (var__main_k_bal + 0.00075);
						// The inputs are read again on every pass, but nothing in the loop changes
						// them except the range-check branch, which returns at once.
						var__main_vel_1 = ((double)__main_vel1.Value * 3.28084);
						var__main_va = (var__main_vel_1 / var__main_a);
						var__main_dist_v2 = ((double)__main_dist12.Value * 3.28084);
						// The limits are in feet per second, so the entered value must lie between
						// about 300 / 3.28084 ≈ 91.4 and 4500 / 3.28084 ≈ 1371.6; an entry of 90
						// gives 295.3 and is rejected. The check runs on the first pass, before
						// any coefficient is used.
						if ((var__main_vel_1 < 300 || var__main_vel_1 > 4500))
						{
							// Puts default values back into the three inputs before reporting, so
							// the next click starts from a valid set.
							__main_vel1.Value = 805;
							__main_vel2.Value = 562;
							__main_dist12.Value = 300;
							__main_kbal.Text = " Errore";
							MessageBox.Show("La velocità alla bocca deve essere > di 100 m/s e < di 1350 m/s", "Wolf_Pocket", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
							Cursor.Current = Cursors.Default;
							return "";
						}
						// Picks one row by va. Each row's vba is the midpoint of its interval (for
						// example 1140 for 1130–1150), and aas, bs and cs are used with the offset
						// va − vba. Example: an entry of 805 gives vel_1 = 2641.08, so va =
						// 2641.08 falls in 2500–3000 and vba = 2750.
						if (var__main_va >= 300 && var__main_va < 400)
						{
							var__main_vba = 350;
							var__main_aas = 39663;
							var__main_bs = -63.768;
							var__main_cs = 0.0758391;
							var__main_at = 49.669;
							var__main_bt = -0.1845;
							var__main_ct = 0.000482396;
						}
						else if (var__main_va >= 400 && var__main_va < 500)
						{
							var__main_vba = 450;
							var__main_aas = 33958.1;
							var__main_bs = -51.756;
							var__main_cs = 0.0473157;
							var__main_at = 35.269;
							var__main_bt = -0.115879;
							var__main_ct = 0.000234824;
						}
						else if (var__main_va >= 500 && var__main_va < 600)
						{
							var__main_vba = 550;
							var__main_aas = 29218.7;
							var__main_bs = -43.64;
							var__main_cs = 0.035161;
							var__main_at = 25.7322;
							var__main_bt = -0.079629;
							var__main_ct = 0.000136695;
						}
						else if (var__main_va >= 600 && var__main_va < 700)
						{
							var__main_vba = 650;
							var__main_aas = 25192;
							var__main_bs = -37.095;
							var__main_cs = 0.0311391;
							var__main_at = 18.9904;
							var__main_bt = -0.057305;
							var__main_ct = 0.0000920586;
						}
						else if (var__main_va >= 700 && var__main_va < 800)
						{
							var__main_vba = 750;
							var__main_aas = 21792;
							var__main_bs = -30.896;
							var__main_cs = 0.0313196;
							var__main_at = 14.1144;
							var__main_bt = -0.041349;
							var__main_ct = 0.0000693810;
						}
						else if (var__main_va >= 800 && var__main_va < 900)
						{
							var__main_vba = 850;
							var__main_aas = 19020.1;
							var__main_bs = -24.4588;
							var__main_cs = 0.0330303;
							var__main_at = 10.6366;
							var__main_bt = -0.0288527;
							var__main_ct = 0.0000558719;
						}
						else if (var__main_va >= 900 && var__main_va < 1000)
						{
							var__main_vba = 950;
							var__main_aas = 16906.5;
							var__main_bs = -17.8388;
							var__main_cs = 0.0325134;
							var__main_at = 8.27886;
							var__main_bt = -0.0188400;
							var__main_ct = 0.0000441677;
						}
						else if (var__main_va >= 1000 && var__main_va < 1050)
						{
							var__main_vba = 1025;
							var__main_aas = 15747.2;
							var__main_bs = -13.2423;
							var__main_cs = 0.0276581;
							var__main_at = 7.10211;
							var__main_bt = -0.0129298;
							var__main_ct = 0.0000332035;
						}
						else if (var__main_va >= 1050 && var__main_va < 1075)
						{
							var__main_vba = 1062.5;
							var__main_aas = 15288.1;
							var__main_bs = -11.3183;
							var__main_cs = 0.023346;
							var__main_at = 6.66207;
							var__main_bt = -0.0106524;
							var__main_ct = 0.0000268757;
						}
						else if (var__main_va >= 1075 && var__main_va < 1100)
						{
							var__main_vba = 1087.5;
							var__main_aas = 15019.2;
							var__main_bs = -10.2383;
							var__main_cs = 0.0199585;
							var__main_at = 6.41183;
							var__main_bt = -0.00941688;
							var__main_ct = 0.0000226110;
						}
						else if (var__main_va >= 1100 && var__main_va < 1110)
						{
							var__main_vba = 1105;
							var__main_aas = 14846;
							var__main_bs = -9.58136;
							var__main_cs = 0.0164795;
							var__main_at = 6.25378;
							var__main_bt = -0.00866849;
							var__main_ct = 0.0000203960;
						}
						else if (var__main_va >= 1110 && var__main_va < 1120)
						{
							var__main_vba = 1115;
							var__main_aas = 14751.9;
							var__main_bs = -9.231361;
							var__main_cs = 0.0165939;
							var__main_at = 6.16907;
							var__main_bt = -0.00828396;
							var__main_ct = 0.0000183284;
						}
						else if (var__main_va >= 1120 && var__main_va < 1130)
						{
							var__main_vba = 1125;
							var__main_aas = 14661.2;
							var__main_bs = -8.930021;
							var__main_cs = 0.0147629;
							var__main_at = 6.08802;
							var__main_bt = -0.00793184;
							var__main_ct = 0.0000170991;
						}
						else if (var__main_va >= 1130 && var__main_va < 1150)
						{
							var__main_vba = 1140;
							var__main_aas = 14530.6;
							var__main_bs = -8.482001;
							var__main_cs = 0.0116909;
							var__main_at = 5.97274;
							var__main_bt = -0.00745342;
							var__main_ct = 0.0000150953;
						}
						else if (var__main_va >= 1150 && var__main_va < 1250)
						{
							var__main_vba = 1200;
							var__main_aas = 14062.5;
							var__main_bs = -7.2568;
							var__main_cs = 0.00850001;
							var__main_at = 5.57228;
							var__main_bt = -0.006058;
							var__main_ct = 0.0000096174;
						}
						else if (var__main_va >= 1250 && var__main_va < 1500)
						{
							var__main_vba = 1375;
							var__main_aas = 12977.5;
							var__main_bs = -5.5464;
							var__main_cs = 0.00306207;
							var__main_at = 4.72557;
							var__main_bt = -0.00405656;
							var__main_ct = 0.0000037258600;
						}
						else if (var__main_va >= 1500 && var__main_va < 2000)
						{
							var__main_vba = 1750;
							var__main_aas = 11189.1;
							var__main_bs = -4.31589;
							var__main_cs = 0.000960342;
							var__main_at = 3.56969;
							var__main_bt = -0.00249074;
							var__main_ct = 0.0000012736600;
						}
						else if (var__main_va >= 2000 && var__main_va < 2500)
						{
							var__main_vba = 2250;
							var__main_aas = 9222.059;
							var__main_bs = -3.66916;
							var__main_cs = 0.000454010;
							var__main_at = 2.57801;
							var__main_bt = -0.00163915;
							var__main_ct = 0.00000056849400;
						}
						else if (var__main_va >= 2500 && var__main_va < 3000)
						{
							var__main_vba = 2750;
							var__main_aas = 7492.73;
							var__main_bs = -3.26733;
							var__main_cs = 0.000371407;
							var__main_at = 1.88267;
							var__main_bt = -0.00119240;
							var__main_ct = 0.000000352828;
						}
						else if (var__main_va >= 3000 && var__main_va < 3500)
						{
							var__main_vba = 3250;
							var__main_aas = 5950.45;
							var__main_bs = -2.90704;
							var__main_cs = 0.000348885;
							var__main_at = 1.36656;
							var__main_bt = -0.000897071;
							var__main_ct = 0.000000245908;
						}
						else if (var__main_va >= 3500 && var__main_va < 4000)
						{
							var__main_vba = 3750;
							var__main_aas = 4582.38;
							var__main_bs = -2.57414;
							var__main_cs = 0.000310524;
							var__main_at = 0.974457;
							var__main_bt = -0.0006880031;
							var__main_ct = 0.00000017492500;
						}
						else if (var__main_va >= 4000 && var__main_va < 4500)
						{
							var__main_vba = 4250;
							var__main_aas = 3369.09;
							var__main_bs = -2.29123;
							var__main_cs = 0.000257709;
							var__main_at = 0.670381;
							var__main_bt = -0.000540083;
							var__main_ct = 0.000000124357;
						}
						else
						{
							// Any va outside 300–4500, including exactly 4500, takes the
							// coefficients of the 300–400 row.
							var__main_vba = 350;
							var__main_aas = 39663;
							var__main_bs = -63.768;
							var__main_cs = 0.0758391;
							var__main_at = 49.669;
							var__main_bt = -0.1845;
							var__main_ct = 0.000482396;
						}
						// sva is computed from the chosen row around the offset va − vba. In the
						// example the offset is −108.92, so the first two terms give 7492.73 +
						// 3.26733 × 108.92 ≈ 7848.61 before the cs term is added.
						var__main_sva = (var__main_aas + (var__main_bs * (var__main_va - var__main_vba)) + (var__main_cs * ((var__main_va - var__main_vba) * new DDouble(2))));
						// The added term shrinks as k_bal grows, which is what moves u towards the
						// first velocity on each pass. With a distance of 300 (984.252 in feet)
						// the first pass adds ro × 984.252 / 0.10075 ≈ ro × 9769.25.
						var__main_sua = (var__main_sva + (var__main_ro * var__main_dist_v2) / var__main_k_bal);
						// Picks a row again, now by sua. The intervals fall as the rows' vba
						// rises, so a larger sua selects a slower row; interval tops are inclusive
						// and bottoms exclusive, so each boundary value belongs to exactly one
						// row.
						if ((var__main_sua <= 43041 && var__main_sua > 36664.2))
						{
							var__main_vba = 350;
							var__main_aas = 39663;
							var__main_bs = -63.768;
							var__main_cs = 0.0758391;
							var__main_at = 49.669;
							var__main_bt = -0.1845;
							var__main_ct = 0.000482396;
						}
						else if (var__main_sua <= 36664.2 && var__main_sua > 31488.6)
						{
							var__main_vba = 450;
							var__main_aas = 33958.1;
							var__main_bs = -51.756;
							var__main_cs = 0.0473157;
							var__main_at = 35.269;
							var__main_bt = -0.115879;
							var__main_ct = 0.000234824;
						}
						else if (var__main_sua <= 31488.6 && var__main_sua > 27124.6)
						{
							var__main_vba = 550;
							var__main_aas = 29218.7;
							var__main_bs = -43.64;
							var__main_cs = 0.035161;
							var__main_at = 25.7322;
							var__main_bt = -0.079629;
							var__main_ct = 0.000136695;
						}
						else if (var__main_sua <= 27124.6 && var__main_sua > 23415.1)
						{
							var__main_vba = 650;
							var__main_aas = 25192;
							var__main_bs = -37.095;
							var__main_cs = 0.0311391;
							var__main_at = 18.9904;
							var__main_bt = -0.057305;
							var__main_ct = 0.0000920586;
						}
						else if (var__main_sua <= 23415.1 && var__main_sua > 20325.5)
						{
							var__main_vba = 750;
							var__main_aas = 21792;
							var__main_bs = -30.896;
							var__main_cs = 0.0313196;
							var__main_at = 14.1144;
							var__main_bt = -0.041349;
							var__main_ct = 0.0000693810;
						}
						else if (var__main_sua <= 20325.5 && var__main_sua > 17879.9)
						{
							var__main_vba = 850;
							var__main_aas = 19020.1;
							var__main_bs = -24.4588;
							var__main_cs = 0.0330303;
							var__main_at = 10.6366;
							var__main_bt = -0.0288527;
							var__main_ct = 0.0000558719;
						}
						else if (var__main_sua <= 17879.9 && var__main_sua > 16095.6)
						{
							var__main_vba = 950;
							var__main_aas = 16906.5;
							var__main_bs = -17.8388;
							var__main_cs = 0.0325134;
							var__main_at = 8.27886;
							var__main_bt = -0.0188400;
							var__main_ct = 0.0000441677;
						}
						else if (var__main_sua <= 16095.6 && var__main_sua > 15433.3)
						{
							var__main_vba = 1025;
							var__main_aas = 15747.2;
							var__main_bs = -13.2423;
							var__main_cs = 0.0276581;
							var__main_at = 7.10211;
							var__main_bt = -0.0129298;
							var__main_ct = 0.0000332035;
						}
						else if (var__main_sua <= 15433.3 && var__main_sua > 15150.3)
						{
							var__main_vba = 1062.5;
							var__main_aas = 15288.1;
							var__main_bs = -11.3183;
							var__main_cs = 0.023346;
							var__main_at = 6.66207;
							var__main_bt = -0.0106524;
							var__main_ct = 0.0000268757;
						}
						else if (var__main_sua <= 15150.3 && var__main_sua > 14894.3)
						{
							var__main_vba = 1087.5;
							var__main_aas = 15019.2;
							var__main_bs = -10.2383;
							var__main_cs = 0.0199585;
							var__main_at = 6.41183;
							var__main_bt = -0.00941688;
							var__main_ct = 0.0000226110;
						}
						else if (var__main_sua <= 14894.3 && var__main_sua > 14798.5)
						{
							var__main_vba = 1105;
							var__main_aas = 14846;
							var__main_bs = -9.58136;
							var__main_cs = 0.0164795;
							var__main_at = 6.25378;
							var__main_bt = -0.00866849;
							var__main_ct = 0.0000203960;
						}
						else if (var__main_sua <= 14798.5 && var__main_sua > 14706.2)
						{
							var__main_vba = 1115;
							var__main_aas = 14751.9;
							var__main_bs = -9.231361;
							var__main_cs = 0.0165939;
							var__main_at = 6.16907;
							var__main_bt = -0.00828396;
							var__main_ct = 0.0000183284;
						}
						else if (var__main_sua <= 14706.2 && var__main_sua > 14616.9)
						{
							var__main_vba = 1125;
							var__main_aas = 14661.2;
							var__main_bs = -8.930021;
							var__main_cs = 0.0147629;
							var__main_at = 6.08802;
							var__main_bt = -0.00793184;
							var__main_ct = 0.0000170991;
						}
						else if (var__main_sua <= 14616.9 && var__main_sua > 14447)
						{
							var__main_vba = 1140;
							var__main_aas = 14530.6;
							var__main_bs = -8.482001;
							var__main_cs = 0.0116909;
							var__main_at = 5.97274;
							var__main_bt = -0.00745342;
							var__main_ct = 0.0000150953;
						}
						else if (var__main_sua <= 14447 && var__main_sua > 13720.5)
						{
							var__main_vba = 1200;
							var__main_aas = 14062.5;
							var__main_bs = -7.2568;
							var__main_cs = 0.00850001;
							var__main_at = 5.57228;
							var__main_bt = -0.006058;
							var__main_ct = 0.0000096174;
						}
						else if (var__main_sua <= 13720.5 && var__main_sua > 12330.3)
						{
							var__main_vba = 1375;
							var__main_aas = 12977.5;
							var__main_bs = -5.5464;
							var__main_cs = 0.00306207;
							var__main_at = 4.72557;
							var__main_bt = -0.00405656;
							var__main_ct = 0.0000037258600;
						}
						else if (var__main_sua <= 12330.3 && var__main_sua > 10168.1)
						{
							var__main_vba = 1750;
							var__main_aas = 11189.1;
							var__main_bs = -4.31589;
							var__main_cs = 0.000960342;
							var__main_at = 3.56969;
							var__main_bt = -0.00249074;
							var__main_ct = 0.0000012736600;
						}
						else if (var__main_sua <= 10168.1 && var__main_sua > 8332.83)
						{
							var__main_vba = 2250;
							var__main_aas = 9222.059;
							var__main_bs = -3.66916;
							var__main_cs = 0.000454010;
							var__main_at = 2.57801;
							var__main_bt = -0.00163915;
							var__main_ct = 0.00000056849400;
						}
						else if (var__main_sua <= 8332.83 && var__main_sua > 6699.05)
						{
							var__main_vba = 2750;
							var__main_aas = 7492.73;
							var__main_bs = -3.26733;
							var__main_cs = 0.000371407;
							var__main_at = 1.88267;
							var__main_bt = -0.00119240;
							var__main_ct = 0.000000352828;
						}
						else if (var__main_sua <= 6699.05 && var__main_sua > 5245.45)
						{
							var__main_vba = 3250;
							var__main_aas = 5950.45;
							var__main_bs = -2.90704;
							var__main_cs = 0.000348885;
							var__main_at = 1.36656;
							var__main_bt = -0.000897071;
							var__main_ct = 0.000000245908;
						}
						else if (var__main_sua <= 5245.45 && var__main_sua > 3958.11)
						{
							var__main_vba = 3750;
							var__main_aas = 4582.38;
							var__main_bs = -2.57414;
							var__main_cs = 0.000310524;
							var__main_at = 0.974457;
							var__main_bt = -0.0006880031;
							var__main_ct = 0.00000017492500;
						}
						else if (var__main_sua <= 3958.11 && var__main_sua > 2812.29)
						{
							var__main_vba = 4250;
							var__main_aas = 3369.09;
							var__main_bs = -2.29123;
							var__main_cs = 0.000257709;
							var__main_at = 0.670381;
							var__main_bt = -0.000540083;
							var__main_ct = 0.000000124357;
						}
						else
						{
							// sua above 43041 or at or below 2812.29 falls back to the
							// coefficients of the 350 row.
							var__main_vba = 350;
							var__main_aas = 39663;
							var__main_bs = -63.768;
							var__main_cs = 0.0758391;
							var__main_at = 49.669;
							var__main_bt = -0.1845;
							var__main_ct = 0.000482396;
						}
						// Has the form of the quadratic formula with the minus root: it gives an
						// offset from the chosen vba at which the row's aas, bs and cs meet sua,
						// and adds vba to get ua.
						var__main_ua = (var__main_vba + (-var__main_bs - Math.Sqrt(var__main_bs * new DDouble(2) - 4 * var__main_cs * (var__main_aas - var__main_sua))) / (2 * var__main_cs));
						// Scales back by a and converts feet per second to metres per second, the
						// unit of the entered velocities.
						var__main_u = var__main_ua * var__main_a / 3.28084;
						// Formatting with "0" and parsing back in culture cul rounds u to a whole
						// number, so it is compared with the second velocity in steps of 1.
						var__main_u = double.Parse(("0".ToLower(cul)[0] == 'd' ? ((int)var__main_u).ToString("0".ToLower(cul), cul) : var__main_u.ToString("0".ToLower(cul), cul)), cul);
						// u only rises with k_bal, towards the first velocity. A second velocity at or
						// above the first, or below the u of the first pass, is never reached.
						if ((double)__main_vel2.Value >= (double)__main_vel1.Value || (var__main_k_bal < 0.101 && var__main_u > (double)__main_vel2.Value + 0.1))
						{
							Cursor.Current = Cursors.Default;
							__main_kbal.Text = " Errore";
							return "";
						}
						// The match is accepted once u reaches the second velocity less 0.1, since
						// the rounded u can step past a value, or a fractional one.
						if (var__main_u >= (double)__main_vel2.Value - 0.1)
							break;
					}
					while (true);
				}
				// This block is reached only when the search found k_bal. It restores the cursor
				// and shows k_bal.
				if (__main_kbal.Text != " Errore")
				{
					Cursor.Current = Cursors.Default;
					// Shown with three decimals. After n passes k_bal is 0.1 + 0.00075 × n; for n
					// = 4 it is 0.103, shown as "0.103".
					__main_kbal.Text = (("0.000".ToLower(cul)[0] == 'd' ? ((int)var__main_k_bal).ToString("0.000".ToLower(cul), cul) : var__main_k_bal.ToString("0.000".ToLower(cul), cul)));
				}
				else
					__main_coeffbal.Text = " n.d.";
				return "";
			}
			catch (Exception ex)
			{
				// Any exception in the calculation, such as one from the parse, ends up here; the
				// handler name is passed on to ShowError and the method still returns "".
				ShowError(ex, "_main_calccb_click");
				return "";
			}
		}
		/// <summary>
		/// Turns the height field white again after the calculation marked it red, as soon as its
		/// value changes.
		/// </summary>
		private string __main_quota_valuechanged()
		{
			try
			{
				__main_quota.BackColor = Color.FromArgb(255, 255, 255);
				return "";
			}
			catch (Exception ex)
			{
				ShowError(ex, "_main_quota_valuechanged");
				return "";
			}
		}
		/// <summary>
		/// Same for the temperature field, whose red marking is set by the calculation when the
		/// temperature isn't 15.
		/// </summary>
		private string __main_temp_valuechanged()
		{
			try
			{
				__main_temp.BackColor = Color.FromArgb(255, 255, 255);
				return "";
			}
			catch (Exception ex)
			{
				ShowError(ex, "_main_temp_valuechanged");
				return "";
			}
		}
		private string __main_istruz_click()
		{
			try
			{
				// Passes Other.Shell a program path and a document path, both written in code and
				// without a drive letter.
				Other.Shell("Windows\\Pword.exe", "SD Card\\Wolf_Pocket_IT\\Leggimi_Wolf_Pocket_IT.doc");
				return "";
			}
			catch (Exception ex)
			{
				ShowError(ex, "_main_istruz_click");
				return "";
			}
		}
		private string __main_opzioni_click()
		{
			try
			{
				// The screen is shown before Focus is called, so the control that gets the focus
				// is on a visible screen.
				__main_conversioni.show();
				__main_grammi.Focus();
				return "";
			}
			catch (Exception ex)
			{
				ShowError(ex, "_main_opzioni_click");
				return "";
			}
		}
		/// <summary>
		/// Does no work besides returning ""; the try and catch only wrap that return.
		/// </summary>
		private string __main_ingrreale_valuechanged()
		{
			try
			{
				return "";
			}
			catch (Exception ex)
			{
				ShowError(ex, "_main_ingrreale_valuechanged");
				return "";
			}
		}
		private string __main_helpbr_click()
		{
			try
			{
				// Only shows __main_helpswabr; no data is passed to it.
				__main_helpswabr.show();
				return "";
			}
			catch (Exception ex)
			{
				ShowError(ex, "_main_helpbr_click");
				return "";
			}
		}
		private string __main_button6_click()
		{
			try
			{
				// Only shows __main_scope, in the same way as the help handler above.
				__main_scope.show();
				return "";
			}
			catch (Exception ex)
			{
				ShowError(ex, "_main_button6_click");
				return "";
			}
		}
	}
}

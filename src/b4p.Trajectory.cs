/*
 * Computes where a shot lands, relative to the sight line, at the distance chosen on the form, and
 * writes the result into two labels. It reads the form inputs and converts metres to feet, Celsius
 * to Fahrenheit and centimetres to inches. Velocity-banded coefficients give a space value and a
 * time value for a velocity. The space value at a distance is turned back into a remaining
 * velocity with a quadratic-root formula, and the time difference gives time of flight and drop. A
 * pass at the zero distance fixes the reference value ze, and a loop then evaluates the muzzle and
 * the chosen distance against it, sharing method locals and form fields throughout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dbasic {
    public partial class b4p {
        /// <summary>
        /// Always returns an empty string, whether the calculation finishes or not; the output is
        /// the text it puts into the __main_caduta and __main_tacche labels, and any exception goes
        /// to ShowError instead of the caller.
        /// </summary>
        private string __main_calcolo()
        {
            string _result;
            // velocity base, then the drag table terms: aas, bs, cs for space and at, bt, ct for time
            double[,] coeff = new double[,] {
                { 350, 39663, -63.768, 0.0758391, 49.669, -0.1845, 0.000482396 },
                { 450, 33958.1, -51.756, 0.0473157, 35.269, -0.115879, 0.000234824 },
                { 550, 29218.7, -43.64, 0.035161, 25.7322, -0.079629, 0.000136695 },
                { 650, 25192, -37.095, 0.0311391, 18.9904, -0.057305, 9.20586e-05 },
                { 750, 21792, -30.896, 0.0313196, 14.1144, -0.041349, 6.9381e-05 },
                { 850, 19020.1, -24.4588, 0.0330303, 10.6366, -0.0288527, 5.58719e-05 },
                { 950, 16906.5, -17.8388, 0.0325134, 8.27886, -0.01884, 4.41677e-05 },
                { 1025, 15747.2, -13.2423, 0.0276581, 7.10211, -0.0129298, 3.32035e-05 },
                { 1062.5, 15288.1, -11.3183, 0.023346, 6.66207, -0.0106524, 2.68757e-05 },
                { 1087.5, 15019.2, -10.2383, 0.0199585, 6.41183, -0.00941688, 2.2611e-05 },
                { 1105, 14846, -9.58136, 0.0164795, 6.25378, -0.00866849, 2.0396e-05 },
                { 1115, 14751.9, -9.231361, 0.0165939, 6.16907, -0.00828396, 1.83284e-05 },
                { 1125, 14661.2, -8.930021, 0.0147629, 6.08802, -0.00793184, 1.70991e-05 },
                { 1140, 14530.6, -8.482001, 0.0116909, 5.97274, -0.00745342, 1.50953e-05 },
                { 1200, 14062.5, -7.2568, 0.00850001, 5.57228, -0.006058, 9.6174e-06 },
                { 1375, 12977.5, -5.5464, 0.00306207, 4.72557, -0.00405656, 3.72586e-06 },
                { 1750, 11189.1, -4.31589, 0.000960342, 3.56969, -0.00249074, 1.27366e-06 },
                { 2250, 9222.059, -3.66916, 0.00045401, 2.57801, -0.00163915, 5.68494e-07 },
                { 2750, 7492.73, -3.26733, 0.000371407, 1.88267, -0.0011924, 3.52828e-07 },
                { 3250, 5950.45, -2.90704, 0.000348885, 1.36656, -0.000897071, 2.45908e-07 },
                { 3750, 4582.38, -2.57414, 0.000310524, 0.974457, -0.0006880031, 1.74925e-07 },
                { 4250, 3369.09, -2.29123, 0.000257709, 0.670381, -0.000540083, 1.24357e-07 }
            };
            // Band edges for the lookup on velocity. Row k of coeff covers limitiVel[k] up to
            // limitiVel[k+1], and its base velocity is the midpoint: row 0 has 350 for 300–400,
            // and row 18 has 2750 for 2500–3000.
            double[] limitiVel = { 300, 400, 500, 600, 700, 800, 900, 1000, 1050, 1075, 1100, 1110, 1120, 1130, 1150, 1250, 1500, 2000, 2500, 3000, 3500, 4000, 4500 };
            // Space values at the same edges as limitiVel, falling as velocity rises, so the
            // second lookup searches them from high to low.
            double[] limitiSua = { 43041, 36664.2, 31488.6, 27124.6, 23415.1, 20325.5, 17879.9, 16095.6, 15433.3, 15150.3, 14894.3, 14798.5, 14706.2, 14616.9, 14447, 13720.5, 12330.3, 10168.1, 8332.83, 6699.05, 5245.45, 3958.11, 2812.29 };
            // Selected coeff row. Each lookup resets it to 0, so a value outside every band
            // silently uses row 0.
            int riga;
            try {
                // Distances over 200 are clamped back to 200 on the control before any use, so
                // every later read of __main_distanza sees the clamped value.
                if(((double)(__main_distanza.Value))>200) {
                    __main_distanza.Value=(decimal)(200); MessageBox.Show("Con la versione Demo la distanza di calcolo è limitata a 200 metri","Wolf_Pocket",MessageBoxButtons.OK,MessageBoxIcon.None,MessageBoxDefaultButton.Button1);
                }// endif
        // The later tacche formula divides by ingrmax/ingrreale. Rejecting ingrreale > ingrmax
        // keeps that ratio at 1 or more, and on rejection nothing is computed and the labels keep
        // their old text.
        if(double.Parse(__main_ingrreale.Text, cul)>double.Parse(__main_ingrmax.Text, cul)) {
                    MessageBox.Show("Errore!\r\nIngr. Reale > Ingr. Max ","Wolf_Pocket",MessageBoxButtons.OK,MessageBoxIcon.None,MessageBoxDefaultButton.Button1);
                    __main_ingrreale.BackColor=Color.FromArgb(255,0,0);
                    __main_ingrreale.Focus();
                }
                else {
                    __main_ingrreale.BackColor=Color.FromArgb(255,255,255);
                    // A non-zero slope angle turns the result panels and labels red-brown to show
                    // the figures include the slope correction applied further down as scarto.
                    if(__main_angsito.Value.ToString(cul)=="0") {
                        __main_balistica.BackColor=Color.FromArgb(64,128,128);
                        __main_caduta.ForeColor=Color.FromArgb(0,0,0);
                        __main_tacche.ForeColor=Color.FromArgb(0,0,0);
                        __main_altrivalori.BackColor=Color.FromArgb(64,128,128);
                    }
                    else {
                        __main_balistica.BackColor=Color.FromArgb(128,64,64);
                        __main_caduta.ForeColor=Color.FromArgb(128,64,64);
                        __main_tacche.ForeColor=Color.FromArgb(128,64,64);
                        __main_altrivalori.BackColor=Color.FromArgb(128,64,64);
                        __main_label1.BackColor=Color.FromArgb(128,64,64);
                        __main_label2.BackColor=Color.FromArgb(128,64,64);
                        __main_label3.BackColor=Color.FromArgb(128,64,64);
                        __main_label4.BackColor=Color.FromArgb(128,64,64);
                        __main_label5.BackColor=Color.FromArgb(128,64,64);
                        __main_label15.BackColor=Color.FromArgb(128,64,64);
                        __main_label16.BackColor=Color.FromArgb(128,64,64);
                        __main_label17.BackColor=Color.FromArgb(128,64,64);
                        __main_label18.BackColor=Color.FromArgb(128,64,64);
                        __main_label153.BackColor=Color.FromArgb(128,64,64);
                        __main_label19.BackColor=Color.FromArgb(128,64,64);
                        __main_label20.BackColor=Color.FromArgb(128,64,64);
                        __main_checkbox1.BackColor=Color.FromArgb(128,64,64);
                        __main_checkbox2.BackColor=Color.FromArgb(128,64,64);
                    }
                    // endif
                    var__main_al=((double)(__main_quota.Value)*3.28084);
                    // Celsius to Fahrenheit: 15 °C gives 59 °F.
                    var__main_tf=((double)(__main_temp.Value)*1.8+32);
                    // Fixed humidity value used in ro; there is no form input for it.
                    var__main_rh=(double)(78);
                    // Square root of absolute temperature in Rankine over 518.67, the Rankine
                    // value of 59 °F, so 15 °C gives a = 1 and warmer air gives a > 1.
                    var__main_a=Math.Sqrt((459.67+var__main_tf)/(518.67));
                    var__main_tac=((0.002039*var__main_al)*(var__main_tf-59));
                    var__main_altc=(var__main_al+var__main_tac);
                    var__main_bp=29.53/(2.718282*new DDouble(var__main_altc/27180));
                    var__main_ro=1.1357*var__main_bp/(29.53+0.065092*var__main_tf)-0.065077*var__main_rh*(2.718282*new DDouble(0.03288*var__main_tf-2.6538))/(459.67+var__main_tf);
                    var__main_g=double.Parse(__main_pesopalla.Text, cul);
                    var__main_h=double.Parse(__main_hmira.Text, cul);
                    // The sight height is entered in centimetres and used in inches from here on.
                    var__main_h=var__main_h/2.54;
                    var__main_c1=double.Parse(__main_coeffbal.Text, cul);
                    var__main_v=double.Parse(__main_veliniz.Text, cul);
                    var__main_v=var__main_v*3.28084;
                    var__main_zm=double.Parse(__main_zero.Text, cul);
                    var__main_zx=var__main_zm*3.28084;
                    // The velocity is divided by the temperature factor before the drag-table
                    // lookup. u=ua*a below multiplies by a again to get back to real velocity.
                    var__main_va=var__main_v/var__main_a;
                    // lm and im both come from the same control. So lx and ix are equal, and the
                    // loop's step is the whole target distance.
                    var__main_lm=(double)(__main_distanza.Value);
                    var__main_lx=var__main_lm*3.28084;
                    var__main_im=(double)(__main_distanza.Value);
                    var__main_ix=var__main_im*3.28084;
                    var__main_x=0;
                    // Starts the zero pass at the zero distance, to compute ze before the loop
                    // resets x to the muzzle.
                    var__main_x=var__main_zx;
                    riga=0;
                    // Finds the band for va among rows 1 to 20. Row 21 is checked separately with
                    // an inclusive top edge, so 4500 itself still matches. Example: va = 2800
                    // matches k = 18.
                    for(int k=1;k<21;k++) {
                        if((var__main_va>=limitiVel[k])&&var__main_va<limitiVel[k+1]) riga=k;
                    }
                    if((var__main_va>=limitiVel[21])&&var__main_va<=limitiVel[22]) riga=21;
                    var__main_vba=coeff[riga,0];
                    var__main_aas=coeff[riga,1];
                    var__main_bs=coeff[riga,2];
                    var__main_cs=coeff[riga,3];
                    var__main_at=coeff[riga,4];
                    var__main_bt=coeff[riga,5];
                    var__main_ct=coeff[riga,6];
                    // Space and time values at the launch velocity, built around the band's base
                    // velocity vba; sva and tva are the start points that the later values at
                    // distance are measured from.
                    var__main_sva=var__main_aas+var__main_bs*(var__main_va-var__main_vba)+var__main_cs*((var__main_va-var__main_vba)*new DDouble(2));
                    var__main_tva=var__main_at+var__main_bt*(var__main_va-var__main_vba)+var__main_ct*((var__main_va-var__main_vba)*new DDouble(2));
                    // Adds the distance, scaled by density over the ballistic coefficient, to the
                    // space value at launch. A higher c1 moves sua less, so the bullet keeps more
                    // speed.
                    var__main_sua=var__main_sva+var__main_ro*var__main_x/var__main_c1;
                    // Second lookup uses the new space value. Example: sua = 15000 falls between
                    // limitiSua[9] = 15150.3 and limitiSua[10] = 14894.3, giving row 9 with base
                    // velocity 1087.5, inside the 1075–1100 band.
                    riga=0;
                    for(int k=1;k<22;k++) {
                        if((var__main_sua<=limitiSua[k]&&var__main_sua>limitiSua[k+1])) riga=k;
                    }
                    var__main_vba=coeff[riga,0];
                    var__main_aas=coeff[riga,1];
                    var__main_bs=coeff[riga,2];
                    var__main_cs=coeff[riga,3];
                    var__main_at=coeff[riga,4];
                    var__main_bt=coeff[riga,5];
                    var__main_ct=coeff[riga,6];
                    // Inverts the space value. The expression has the shape of the quadratic root
                    // for coefficients cs, bs and aas−sua, taking the minus branch, plus vba, and
                    // gives the scaled velocity at distance x.
                    var__main_ua=var__main_vba+(0-var__main_bs-Math.Sqrt(var__main_bs*new DDouble(2)-4*var__main_cs*(var__main_aas-var__main_sua)))/(2*var__main_cs);
                    var__main_u=var__main_ua*var__main_a;
                    var__main_f=14.0069+6.59285*((var__main_u/var__main_v)-(0.65))-1.94051*(((var__main_u/var__main_v)-(0.65))*new DDouble(2));
                    var__main_tua=var__main_at+var__main_bt*(var__main_ua-var__main_vba)+var__main_ct*((var__main_ua-var__main_vba)*new DDouble(2));
                    // Time of flight from the launch time value to the time value at distance x.
                    // It is zero when x is 0, because sua then equals sva.
                    var__main_t=var__main_c1/(var__main_ro*var__main_a)*(var__main_tua-var__main_tva);
                    var__main_d=12*var__main_f*((var__main_t)*new DDouble(2));
                    var__main_ym=48.6*((var__main_t)*new DDouble(2));
                    var__main_hm=var__main_ym-0.4*var__main_h;
                    var__main_df=176*(var__main_t-var__main_x/var__main_v);
                    var__main_mm=2*(var__main_en/var__main_u);
                    // At the muzzle x is 0, which would make the division below divide by
                    // zero. The string comparison only matches an exact 0.
                    if(LCompareEqual(var__main_x.ToString(cul),"0"))
                     {
                        var__main_e=0;
                    }
                    else {
                        var__main_e=(var__main_d+var__main_h)/(var__main_x/300);
                    }
                    // endif
                    var__main_ze=var__main_e;
                    var__main_z=Math.Floor((var__main_lm-var__main_fm+1)/var__main_im);
                    // The loop restarts at the muzzle. It evaluates x = 0, then x = lx, and stops
                    // at x = 2·lx. For 100 m: 0, then 328.084 ft, then 656.168 > 329.084 ends it,
                    // so the labels keep the 100 m values.
                    var__main_x=0;
                    var__main_n=0;
                    while(true) {
                        riga=0;
                        for(int k=1;k<21;k++) {
                            if((var__main_va>=limitiVel[k])&&var__main_va<limitiVel[k+1]) riga=k;
                        }
                        if((var__main_va>=limitiVel[21])&&var__main_va<=limitiVel[22]) riga=21;
                        var__main_vba=coeff[riga,0];
                        var__main_aas=coeff[riga,1];
                        var__main_bs=coeff[riga,2];
                        var__main_cs=coeff[riga,3];
                        var__main_at=coeff[riga,4];
                        var__main_bt=coeff[riga,5];
                        var__main_ct=coeff[riga,6];
                        var__main_sva=var__main_aas+var__main_bs*(var__main_va-var__main_vba)+var__main_cs*((var__main_va-var__main_vba)*new DDouble(2));
                        var__main_tva=var__main_at+var__main_bt*(var__main_va-var__main_vba)+var__main_ct*((var__main_va-var__main_vba)*new DDouble(2));
                        var__main_sua=var__main_sva+var__main_ro*var__main_x/var__main_c1;
                        riga=0;
                        for(int k=1;k<22;k++) {
                            if((var__main_sua<=limitiSua[k]&&var__main_sua>limitiSua[k+1])) riga=k;
                        }
                        var__main_vba=coeff[riga,0];
                        var__main_aas=coeff[riga,1];
                        var__main_bs=coeff[riga,2];
                        var__main_cs=coeff[riga,3];
                        var__main_at=coeff[riga,4];
                        var__main_bt=coeff[riga,5];
                        var__main_ct=coeff[riga,6];
                        var__main_ua=var__main_vba+(0-var__main_bs-Math.Sqrt(var__main_bs*new DDouble(2)-4*var__main_cs*(var__main_aas-var__main_sua)))/(2*var__main_cs);
                        var__main_u=var__main_ua*var__main_a;
                        // Uses the remaining velocity u converted back to m/s and the value read
                        // from __main_pesopalla. The result stays in en for the mm term.
                        var__main_en=var__main_u/3.28084*new DDouble(2)*var__main_g/15.432366/2000;
                        var__main_f=14.0069+6.59285*((var__main_u/var__main_v)-(0.65))-1.94051*(((var__main_u/var__main_v)-(0.65))*new DDouble(2));
                        var__main_tua=var__main_at+var__main_bt*(var__main_ua-var__main_vba)+var__main_ct*((var__main_ua-var__main_vba)*new DDouble(2));
                        var__main_t=var__main_c1/(var__main_ro*var__main_a)*(var__main_tua-var__main_tva);
                        var__main_d=12*var__main_f*((var__main_t)*new DDouble(2));
                        var__main_ym=48.6*((var__main_t)*new DDouble(2));
                        var__main_hm=var__main_ym-0.4*var__main_h;
                        // Unlike the zero pass, this drift value is scaled by the wind speed from
                        // __main_velvento divided by 4.5.
                        var__main_df=176*(var__main_t-var__main_x/var__main_v)/4.5*double.Parse(__main_velvento.Text, cul);
                        var__main_mm=2*(var__main_en/var__main_u);
                        if(LCompareEqual(var__main_x.ToString(cul),"0"))
                         {
                            var__main_e=0;
                        }
                        else {
                            var__main_e=(var__main_d+var__main_h)/(var__main_x/300);
                        }
                        // endif
                        var__main_impmoa=var__main_e-var__main_ze;
                        // The factor 0.0174532… converts degrees to radians, and 1−cos of the
                        // slope angle is 0 on level ground, so scarto only appears when
                        // __main_angsito is non-zero.
                        var__main_kscarto=1-Math.Cos((double)(__main_angsito.Value)*0.017453277777777776);
                        var__main_scarto=var__main_d*2.54*var__main_kscarto;
                        // Turns the difference from the zero reference into centimetres at
                        // distance x, with x/3 taken from feet. The −2.54 sign makes an impact
                        // below the line negative.
                        var__main_impatto=var__main_impmoa*(var__main_x/3)/100*-2.54;
                        var__main_impatto=var__main_impatto+var__main_scarto;
                        if(!__main_checkbox1.Checked)
                         {
                            __main_caduta.Text="  "+var__main_impatto.ToString("0.0", cul)+" cm";
                        }
                        else
                         {
                            // 2.9088 cm is one MOA at 100 m, scaled by distance: at 100 m an
                            // impact of −5.8176 cm shows as −2.00 MOA.
                            var__main_kmoa=2.9088*(double)(__main_distanza.Value)/100;
                            var__main_moavert=var__main_impatto/var__main_kmoa;
                            __main_caduta.Text=" "+var__main_moavert.ToString("0.00", cul)+" MOA";
                        }
                        // Click values in cm at 100 m: 0.3636, 0.7272 and 1.4544 are 2.9088/8, /4
                        // and /2, and index 3 uses 1. Any other index leaves valclick unchanged
                        // from before.
                        if((__main_moaclick.SelectedIndex.ToString(cul)=="0".ToLower(cul)))
                         {
                            var__main_valclick=((double)(0.3636));
                        }
                        if((__main_moaclick.SelectedIndex.ToString(cul)=="1".ToLower(cul)))
                         {
                            var__main_valclick=((double)(0.7272));
                        }
                        if((__main_moaclick.SelectedIndex.ToString(cul)=="2".ToLower(cul)))
                         {
                            var__main_valclick=((double)(1.4544));
                        }
                        if((__main_moaclick.SelectedIndex.ToString(cul)=="3".ToLower(cul)))
                         {
                            var__main_valclick=((double)(1));
                        }
                        if(!__main_checkbox2.Checked)
                         {
                            // The sign is flipped so a low impact gives a positive number of
                            // clicks: −3.636 cm at 100 m with 0.3636 per click shows 10.00 Click.
                            __main_tacche.Text="  "+((0-var__main_impatto)/(var__main_valclick*(double)(__main_distanza.Value)/100)).ToString("0.00", cul)+" Click";
                        }
                        else
                         {
                            // Reticle marks are only computed when __main_checkbox7 is checked and
                            // __main_combobox1 is at index 5 or below; otherwise the label shows
                            // n.d.
                            if(((__main_combobox1.SelectedIndex>5)||(!__main_checkbox7.Checked))) {
                                    __main_tacche.Text="       n.d." ; 
                            }
                            else {
                                var__main_kmoa=2.9088*(double)(__main_distanza.Value)/100;
                                var__main_moavert=0-var__main_impatto/var__main_kmoa;
                                // MOA correction divided by the MOA per mark, plus the offset,
                                // then divided by ingrmax/ingrreale. With ingrmax 12 and ingrreale
                                // 6 the mark count is halved.
                                __main_tacche.Text=" "+((var__main_moavert/double.Parse(__main_moatacca.Text, cul)+double.Parse(__main_offset.Text, cul))/(double.Parse(__main_ingrmax.Text, cul)/double.Parse(__main_ingrreale.Text, cul))).ToString("0.00", cul)+" Tacche";
                            }
                        }
                        var__main_n++;
                        var__main_x=var__main_n*var__main_ix;
                        // The +1 ft margin lets the step at exactly lx run before the loop stops.
                        if((var__main_x>var__main_lx+1)) break;
                        // wend
                    }
                    var__main_nf=var__main_n.ToString(cul);
                }
                // endif
                _result="";
            } catch (Exception e) {
				// Reports the exception with the method's name. Labels already set earlier in the
				// run keep their text.
				ShowError(e, "_main_calcolo");
				_result="";
			}// end try
			return _result;
}
    }
}

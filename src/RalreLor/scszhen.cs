/*
 * Computes the axial load capacity of a b×h column at a given load eccentricity, before and after
 * part of its concrete is replaced, and writes the working as a report. Material strengths and
 * coefficients come from helper classes, and the second-order effect comes from Scsc205.ISDEFL.
 * Each step is written as LaTeX to temp9.tex and as a short plain-text summary to text8.tex, and
 * the final one-line result is left in StaticParameter.TXT. The original section is solved from a
 * monic quadratic in the compression depth x, then classified by x against 2a', ξb·h0 and
 * (2β1−ξb)·h0. The strengthened section is then solved with its own quadratic, switching to a
 * two-concrete formula when the depth exceeds the replaced layer.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using System.Text;

namespace RalreLor
{
    /// <summary>
    /// Holds only the static SCSEN routine and keeps no fields, so all state lives in locals, the
    /// two report files and StaticParameter.TXT.
    /// </summary>
    class Scszhen
    {

        /// <summary>
        /// Lengths are in mm and strengths in N/mm², so forces come out in N and are divided by
        /// 1000 for kN; going by the printed report, IC0 and ICS are the original and replacement
        /// concrete grades, IHN the replaced-layer thickness, AS and ASB the As and A's steel
        /// areas, and E0 the load eccentricity.
        /// </summary>
        public static void SCSEN(string NMGJ, int IA, int IB, int IH, int IHN, int IC0, int ICS, int ISS,
                  int LC, double AS, double ASB, double E0, double XM1DM2)
        {
            // Several locals are reused: CMAX holds a concrete grade and later each quadratic's B
            // coefficient, ES and CC hold the A and C coefficients, and ES2 holds each solved
            // depth.
            double ES0 = 0, ES, ALPHA1, CMAX, CMAX1, ALPHA2, CMAX2, CMAX3, CC;
            string slineb;

            // CMAX first carries the original grade, so GETFCD, the α1/β1 interpolation and CKMAX
            // all describe the original concrete.
            CMAX = IC0;

            double FCD0 = Rallaren0.GETFCD(CMAX);
            double FY = Rallaren1.GETFY(ISS);

            // Linear interpolation between C50 and C80: for C65, ALPHA1 = 1.00 − 0.06·15/30 = 0.97
            // and ALPHA2 = 0.80 − 0.03 = 0.77; the report prints these as α1 and β1.
            if (CMAX <= 50) { ALPHA1 = 1.00; ALPHA2 = 0.8;  }
            else if (CMAX >= 80) { ALPHA1 = 0.94; ALPHA2 = 0.74; }
            else {  ALPHA1 = 1.00 - 0.06 * (CMAX - 50) / 30;
                 ALPHA2 = 0.80 - 0.06 * (CMAX - 50) / 30;
            }

            // CMAX2 depends on the original grade and the steel grade, and it is the only ξb used
            // in the case tests that follow, including the small-eccentricity ones.
            CMAX2 = Rcmbm.CKMAX(CMAX, ISS);

            // From here CMAX carries the replacement grade, so FCD1 and ES0 describe the
            // replacement concrete; the strengthened formulas print ES0 as α1 beside f_c.
            CMAX = ICS;

            double FCD1 = Rallaren0.GETFCD(CMAX);
                                       
            if (CMAX <= 50) { ES0 = 1.00; CMAX1 = 0.8; }
            else if (CMAX >= 80) { ES0 = 0.94; CMAX1 = 0.74; }
            else
            {
                ES0 = 1.00 - 0.06 * (CMAX - 50) / 30;
                CMAX1 = 0.80 - 0.06 * (CMAX - 50) / 30;
            }
            
            CMAX3 = Rcmbm.CKMAX(CMAX, ISS);

            double B = IB;
            double H = IH;
            // HCH is the effective depth h0 = h − a; for example, h = 500 and a = 40 give 460.
            double HCH = IH - IA;
                      
            //------初始偏心距、二阶效应系数
            
            double EA = (IH / 30.0);
            // Accidental eccentricity ea = max(h/30, 20): h = 500 gives 16.7, which is raised to
            // 20, while h = 900 gives 30; dividing by 30.0 avoids integer division.
            if (EA < 20) EA = 20;
            double GamaF = 0;
            double LC0 = 0;
            double LC2 = 0;
            // EI is only printed; the calculations below use the ei that ISDEFL returns in LC0.
            double EI = E0 + EA;

            string nstitle = "置换混凝土法偏压柱复核(已知$e_0$求N)";
            // The header and figure calls happen before this method opens either report file.
            Swritex.TEXHEAD2(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, 205, NMGJ, nstitle);
            TexFIG1A.TEXFIGZH(IB, IH, IHN);
            
            // text8.tex is created afresh, truncating any old copy, with the default UTF-8 writer,
            // while temp9.tex is opened for append in GB2312 so new text follows what the file
            // already holds.
            FileStream ffstexzh = new FileStream("text8.tex", FileMode.Create, System.IO.FileAccess.Write);
            StreamWriter swstexzh = new StreamWriter(ffstexzh);

            FileStream ffstex = new FileStream("temp9.tex", FileMode.Append, System.IO.FileAccess.Write);
            StreamWriter swstex = new StreamWriter(ffstex, System.Text.Encoding.GetEncoding("GB2312"));

            
            // In the format strings, doubled braces {{ }} are literal LaTeX braces and single
            // braces are placeholders; the first tabbing row sets the 4em stop that the following
            // \> rows align to.
            swstex.WriteLine("四、输入信息\\\\");
            //----------------------------------------------------------
            swstex.WriteLine("1、原构件信息\\\\");
            swstex.WriteLine("\\begin{tabbing}");

            swstex.WriteLine("\\hspace{{4em}}\\= 截面宽度：\\ $b={0,4}mm$\\\\", IB);
            swstex.WriteLine("\\>截面高度：  \\ $h={0,4}mm$\\\\",H);
            swstex.WriteLine("\\>纵向钢筋合力点至砼近边距离：\\ $a_{{s}}=a'_{{s}}={0,3}mm$\\\\",IA);
            swstex.WriteLine("\\>混凝土强度等级：\\ C{0,2}\\\\",IC0);
            // Steel grades up to 300 are labelled HPB and higher grades HRB.
            if (ISS <= 300) swstex.WriteLine("\\>钢筋强度等级：  \\ HPB{0,3}\\\\", ISS);
            else swstex.WriteLine("\\>钢筋强度等级：  \\ HRB{0,3}\\\\", ISS);

            swstex.WriteLine("\\>柱计算长度：\\ $l_c={0,7}mm$\\\\",LC);
            swstex.WriteLine("\\>纵向钢筋截面积： \\ $A_{{s}}={0,8:F1}mm^2$\\\\",AS);
            swstex.WriteLine("\\>纵向钢筋截面积： \\ $A'_{{s}}={0,8:F1}mm^2$\\\\",ASB);
       
            swstex.WriteLine("\\end{tabbing}");
            //----------------------------------------------------------------------
            swstex.WriteLine("2、加固信息\\\\");
            swstex.WriteLine("\\begin{tabbing}");
            swstex.WriteLine("\\hspace{{4em}}\\= 置换混凝土的厚度：\\ {0,4}mm\\\\",IHN);
            swstex.WriteLine("\\>置换混凝土强度等级：\\ C{0,2}\\\\",ICS);

            swstex.WriteLine("\\end{tabbing}");

            swstex.WriteLine("3、荷载和地震设防信息\\\\");
            swstex.WriteLine("\\begin{tabbing}");
            // Only the non-seismic case is handled, so it is written as a fixed line.
            swstex.WriteLine("\\hspace{4em}\\= 非抗震设计\\\\");
            swstexzh.WriteLine(" 非抗震设计");
             swstex.WriteLine("\\>荷载偏心距$e_0={0,12:F2}mm$\\\\", E0);
            swstex.WriteLine("\\>柱两端弯矩比值$ M_1/M_2={0,8:F3}$\\\\", XM1DM2);

            swstex.WriteLine("\\end{tabbing}");
            // The text8.tex summary line shows the replacement grade ICS, not the original grade.
            swstexzh.WriteLine(" b={0,6:F0}; h={1,6:F0}; a={2,3}mm; C{3,2}; Fy={4,4:F0}MPa; As={5,7:F1}; A's={6,7:F1}mm^2", 
                    B,H,IA,ICS,FY,AS,ASB);

            swstex.WriteLine("五、计算系数\\\\");
            swstex.WriteLine("\\hspace{{2em}}1、钢筋抗拉、抗压强度$f_{{y0}}=f'_{{y0}}={0,4:F0}N/mm^2$\\\\",FY);
            swstex.WriteLine("\\hspace{{2em}}2、混凝土抗压强度$f_{{c0}}={0,4:F1}N/mm^2$\\\\",FCD0);
            swstex.WriteLine("\\hspace{{3.5em}}置换混凝土抗压强度$f_{{c}}={0,4:F1}N/mm^2$\\\\", FCD1);

            swstex.WriteLine("六、计算\\\\");
            swstex.WriteLine("原柱承载力计算\\\\[9pt]");
            
            // H0N = h − a − hn/2 is the effective depth to the middle of the replaced layer; for
            // example, h = 500, a = 40 and hn = 60 give 430.
            double H0N = (IH - IA - (0.5 * IHN));
            swstex.WriteLine("$h_0=h-a_s={0,5}-{1,3}={2,5}mm$\\\\[9pt]", IH, IA, (double)(IH - IA));
            swstex.WriteLine("$h_{{0n}}=h-a_s-0.5h_n={0,5}-{1,3}-0.5\\times{2,4}={3,6:F1}mm$\\\\[9pt]",
                  IH, IA, IHN, H0N);
            
            swstex.WriteLine("$e_a=max\\{{\\frac{{h}}{{30}},\\ 20\\}}=max\\{{\\frac{{{0,4}}}{{30}},\\ 20\\}}={1,7:F1}mm$\\\\[9pt]", IH, EA);
            swstex.WriteLine("$e_i=e_0+e_a={0,7:F1}+{1,7:F1}={2,7:F1}mm$\\\\[9pt]", E0, EA, EI);
            swstex.WriteLine("1、确定是否考虑自身挠曲二阶效应\\\\[9pt]");
            // Both writers are closed, which flushes their buffers, before ISDEFL runs, and they
            // are reopened in append mode afterwards, so earlier text is kept and later text
            // follows anything the call adds.
            swstexzh.Close();
            swstex.Close();
            // ISDEFL receives the replacement strength FCD1 and returns the values the summary
            // labels Cm (GamaF), ηns (LC2) and ei (LC0); every later formula uses LC0 as ei.
            Scsc205.ISDEFL(205, IA, IB, IH, LC, 0, FCD1, E0, XM1DM2, -0.1, out GamaF, out LC0, out LC2);

            ffstex = File.Open("temp9.tex", FileMode.Append, System.IO.FileAccess.Write);
            swstex = new StreamWriter(ffstex, System.Text.Encoding.GetEncoding("GB2312"));

            ffstexzh = File.Open("text8.tex", FileMode.Append, System.IO.FileAccess.Write);
            swstexzh = new StreamWriter(ffstexzh);
            
           
            // ES22 is e = ei + h/2 − a and ESED is e' = ei − h/2 + a; for example, ei = 300, h =
            // 500 and a = 40 give e = 510 and e' = 90.
            double ES22 = LC0 + (0.5 * H) - IA;
            double ESED = LC0 - (0.5 * H) + IA;
            swstex.WriteLine("$e=e_i+h/2-a_s={0,6:F1}+{1,4}/2-{2,4}={3,7:F1}mm$\\\\[9pt]",
                 LC0, IH, IA, ES22);
            swstexzh.WriteLine(" Cm={0,5:F3}; ηns={1,6:F3}; ea={2,6:F1}mm; ei=e0+ea={3,6:F1}mm", GamaF, LC2, EA, LC0);
            slineb = string.Format("Cm={0,5:F3};ηns={1,6:F3}; ea={2,6:F1}mm; ei=e0+ea={3,6:F1}mm", GamaF, LC2, EA, LC0);
            // StaticParameter.TXT is assigned several times, and only the assignment at the end of
            // the method decides what remains.
            StaticParameter.TXT = slineb;
            swstex.WriteLine("2、确定方程$Ax^2+Bx+C=0$的系数$A,\\ B,\\ C$\\\\[9pt]");
            
            // This starts the original-section equilibrium A·x² + B·x + C = 0, with A =
            // 0.5·α1·fc0·b.
            ES = 0.5 * ALPHA1 * FCD0 * B;

            swstex.WriteLine("$A=0.5\\alpha_1f_{{c0}}b=0.5\\times{0,4:F2}\\times{1,4:F1}\\times{2,4}={3,7:F1}$\\\\[9pt]",
                ALPHA1, FCD0, B, ES);

            // B = α1·fc0·b·(ei − h/2), the linear term obtained when the moment equation is taken
            // about the axial load line.
            CMAX = ALPHA1 * FCD0 * B * (LC0 - 0.5 * IH);

            swstex.WriteLine("$B=\\alpha_1f_{{c0}}b(e_i-0.5h)={0,4:F2}\\times{1,4:F1}\\times{2,4}\\times({3,6:F1}-0.5\\times{4,4})={5,10:F0}$\\\\[9pt]",
               ALPHA1, FCD0, B, LC0, IH, CMAX);

            // C collects the steel moments about the load line: A's at ei − h/2 + a' and As at ei
            // + h/2 − a.
            CC = FY * (ASB * (LC0 - 0.5 * H + IA) - AS * (LC0 + 0.5 * H - IA));

            swstex.WriteLine("$C=f_y[A'_s(e_i-0.5h+a'_s)-A_s(e_i+0.5h-a_s)]$\\\\[9pt]");
            swstex.WriteLine("\\indent$={0,4:F0}\\times[{1,9:F1}\\times({2,6:F1}-0.5\\times{3,4}+{4,3})-{5,9:F1}\\times({6,9:F1}+0.5\\times{7,4}-{8,4})]$\\\\[9pt]",
                 FY, ASB, LC0, IH, IA, AS, LC0, IH, IA);

            swstex.WriteLine("\\indent$={0,15:F0}$\\\\[9pt]", CC);
            // Dividing B and C by A makes the equation monic, x² + Bx + C = 0, which the root
            // formula below assumes.
            CMAX = CMAX / ES;
            CC = CC / ES;

            swstex.WriteLine("化为标准二次方程$x^2+Bx+C=0$\\\\[9pt]");

            // When the discriminant is zero or less, only the warning is written: neither the
            // original capacity nor any strengthened result is computed, because the whole
            // strengthened calculation sits inside the else branch.
            if ((CMAX * CMAX - 4 * CC) <= 0)
            {
                swstex.WriteLine("标准二次方程根号下小于0,\\ 可能截面尺寸过小！\\\\[9pt]");
                swstexzh.WriteLine(" 标准二次方程根号下小于0, 可能截面尺寸过小！");
                slineb = string.Format("标准二次方程根号下小于0, 可能截面尺寸过小！");
            }
            else
            {
                swstex.WriteLine("$A=1,\\ B={0,12:F1},\\ C={1,15:F0},\\ \\sqrt{{B^2-4C}}={2,15:F1}$\\\\[9pt]",
                    CMAX, CC, Math.Sqrt(CMAX * CMAX - 4 * CC));

                swstexzh.WriteLine(" 首次解方程A=1; B={0,11:F0}; C={1,15:F0}; Sq={2,15:F1}",
                    CMAX, CC, Math.Sqrt(CMAX * CMAX - 4 * CC));

                // The larger root is taken as x; with h0 = 460, a = 40, ξb = 0.55 and β1 = 0.8, x
                // ≤ 80 takes the first case, 80 < x ≤ 253 the second, and 253 < x < 483 the
                // small-eccentricity branch.
                double ES2 = (-CMAX + Math.Sqrt(CMAX * CMAX - 4 * CC)) / 2;

                swstex.WriteLine("$x=\\frac{{-B+\\sqrt{{B^2-4C}}}}{{2}}=\\frac{{-({0,8:F1})+\\sqrt{{({1,8:F1})^2-4\\times({2,11:F0})}}}}{{2}}={3,6:F1}mm$\\\\[9pt]", CMAX, CMAX, CC, ES2);

                // The lower bound is 2a (80 mm for a = 40). The upper bound uses the original
                // concrete's ξb, CMAX2.
                if (ES2 <= (2 * IA))
                {
                    //-------------------受压区高度小于等于2*IA，按大偏心受压计算---------
                    swstex.WriteLine("3、计算承载力$N_u$\\\\[9pt]");
                    swstex.WriteLine("$x\\leq2a'_s$,\\ 大偏心受压\\\\[9pt]");
                    // With x at or below 2a', capacity comes from moments about the compression
                    // steel: Nu = fy·As·(h0 − a')/e', using the ESED computed above.
                    double PU = FY * AS * (HCH - IA) / ESED;
                    
                    swstex.WriteLine("$N_u=\\frac{{f_yA_s(h_0-a'_s)}}{{e'}}=\\frac{{{0,4:F0}\\times{1,9:F1}\\times({2,4}-{3,3})}}{{{4,7:F1} }}={5,12:F2}kN$\\\\[9pt]", FY, AS, IH - IA, IA, ESED, PU / 1000.0);

                    swstexzh.WriteLine(" Nu={0,12:F2}kN", PU / 1000.0);
                    slineb = string.Format("x={0,7:F1}mm, Nu={1,12:F2}kN", ES2, PU / 1000.0);
                }
                else if ((ES2 > (2 * IA)) && (ES2 <= (CMAX2 * HCH)))
                {
                    swstex.WriteLine("3、计算承载力$N_u$\\\\[9pt]");
                    swstex.WriteLine("$x>2a'_s,\\ x\\leq\\xi_bh_0$,\\ 大偏心受压\\\\[9pt]");

                    // Force equilibrium: the concrete block α1·fc0·b·x plus the steel term fy·(A's
                    // − As).
                    double PU = ALPHA1 * FCD0 * B * ES2 + FY * (ASB - AS); 
                    swstex.WriteLine("$N_u=\\alpha_1f_{c0}bx+f_y(A'_s-A_s)$\\\\[9pt]");
                    swstex.WriteLine("\\indent$={0,4:F2}\\times{1,4:F1}\\times{2,4}\\times{3,6:F1}+{4,4:F0}\\times({5,7:F1}-{6,7:F1})={7,8:F2}kN$\\\\[9pt]",
                        ALPHA1, FCD0, B, ES2, FY, ASB, AS, PU / 1000.0);

                    swstexzh.WriteLine(" x={0,9:F2}mm; Nu={1,12:F2}kN", ES2, PU / 1000.0);
                    slineb = string.Format("x={0,7:F1}mm, Nu={1,12:F2}kN", ES2, PU / 1000.0);
                }
                else
                {  

                    // The report calls this upper bound ξy·h0; it uses ALPHA2 as β1 and CMAX2 as
                    // ξb.
                    if (ES2 < ((2.0 * ALPHA2 - CMAX2) * HCH))
                    {
                        //-------------------如果ES2小于(2.0 * ALPHA2 - CMAX2) * HCH，小偏心受压---------
                        swstex.WriteLine("$x>\\xi_bh_0,\\ x<(2\\beta_1-\\xi_b)h_0$,\\ 小偏心受压\\\\[9pt]");
                        swstex.WriteLine("④以小偏压的平衡方程重新计算受压区高度\\\\[9pt]");

                        // e is recomputed with the same value as before, while e' now has the
                        // opposite sign, h/2 − ei − a.
                        ES22 = LC0 + ((0.5) * H) - IA;
                        ESED = ((0.5) * H) - LC0 - IA;

                        swstex.WriteLine("$e=e_i+0.5h_c-a_s={0,7:F1}+0.5\\times{1,4}-{2,3}={3,7:F1}mm$\\\\[9pt]", LC0, IH, IA, ES22);
                        swstex.WriteLine("$e'=0.5h_c-e_i-a'_s=0.5\\times{0,4}-{1,7:F1}-{2,3}={3,7:F1}mm$\\\\[9pt]", IH, LC0, IA, ESED);

                        swstex.WriteLine("4、再次确定方程$Ax^2+Bx+C=0$的系数,\\ $A=1/2$\\\\[9pt]");
                        swstex.WriteLine("$B=(1-\\frac{1}{\\xi_b-\\beta_1}\\frac{f_yA_s}{\\alpha_1f_{c0}bh})e-h_0$\\\\[9pt]");

                        // These are the B and C coefficients of 0.5x² + Bx + C = 0 with the As
                        // stress taken linear in ξ between ξb and β1, which is why (ξb − β1)
                        // divides the As terms.
                        ES = (1.0 - (FY * AS / ((CMAX2 - ALPHA2) * ALPHA1 * FCD0 * B * H))) * ES22 - HCH;

                        swstex.WriteLine("\\indent$=(1-\\frac{{1}}{{{0,5:F3}-{1,4:F2} }}\\frac{{{2,4:F0}\\times{3,9:F1} }}{{{4,4:F2}\\times{5,4:F1}H\\times{6,4}\\times{7,4}}}){8,6:F1}-{9,4}={10,6:F1}$\\\\[9pt]",
                             CMAX2, ALPHA2, FY, AS, ALPHA1, FCD0, B, H, ES22, IH - IA, ES);
                        swstex.WriteLine("$C=\\frac{1}{\\alpha_1f_{c0}b}(\\frac{\\beta_1}{\\xi_b-\\beta_1}f_yA_se+f'_yA'_se')$\\\\[9pt]");

                        CC = (ALPHA2 * FY * AS * ES22 / (CMAX2 - ALPHA2) + FY * ASB * ESED) / (ALPHA1 * FCD0 * B);

                        swstex.WriteLine("\\indent$=\\frac{{{0,4:F0} }}{{{1,4:F2}\\times{2,4:F1}\\times{3,4}}}(\\frac{{{4,4:F2} }}{{{5,5:F3}-{6,4:F2} }}{7,9:F1}\\times{8,6:F1}+{9,9:F1}\\times{10,6:F1})={11,9:F0}$\\\\[9pt]",
                             FY, ALPHA1, FCD0, B, ALPHA2, CMAX2, ALPHA2, AS, ES22, ASB, ESED, CC);

                        // With A = 1/2, the quadratic formula reduces to x = −B + √(B² − 2C).
                        double ES2a = -ES + Math.Sqrt(ES * ES - 2 * CC);

                        swstex.WriteLine("$x=-B+\\sqrt{{B^2-2C}}=-({0,8:F1})+\\sqrt{{({1,8:F1})^2-2\\times({2,11:F0})}}={3,6:F1}mm$\\\\[9pt]",
                            ES, ES, CC, ES2a);

                        // A negative B² − 2C makes Math.Sqrt return NaN, so both comparisons are
                        // false; as when ξ lies outside (ξb, 2β1 − ξb), no Nu is written and
                        // slineb keeps the Cm/ηns text.
                        double xsiydh0 = ES2a / HCH;
                        if (xsiydh0 > CMAX2 && xsiydh0 < 2 * ALPHA2 - CMAX2)
                        {
                            swstex.WriteLine("$\\xi_b<\\xi={0,5:F3}<\\xi_y=2\\beta_1-\\xi_b=2\\times{1,4:F2}-{2,5:F3}={3,5:F3}$\\\\[9pt]",
                                xsiydh0, ALPHA2, CMAX2, 2 * ALPHA2 - CMAX2);
                            swstex.WriteLine("$N_u=\\frac{\\alpha_1f_{c0}bx(h_0-0.5x)+f'_yA'_s(h_0-a'_s)}{e}$\\\\[9pt]");

                            // Moments about the tension steel: the concrete block at lever h0 −
                            // x/2 plus the compression steel at h0 − a', divided by e.
                            double PU = (ALPHA1 * FCD0 * B * ES2a * (HCH - 0.5 * ES2a) + FY * ASB * (HCH - IA)) / ES22;

                            swstex.WriteLine("\\indent$=\\frac{{{0,4:F2}\\times{1,4:F1}\\times{2,4}\\times{3,6:F1}\\times({4,4}-0.5\\times{5,6:F1})+{6,4:F0}\\times{7,9:F1}\\times({8,4}-{9,3})}}{{{10,7:F1} }}$\\\\[9pt]",
                                 ALPHA1, FCD0, B, ES2a, IH - IA, ES2a, FY, ASB, IH - IA, IA, ES22);
                            swstex.WriteLine("\\indent$={0,8:F2}kN$\\\\[9pt]", PU / 1000.0);

                            swstexzh.WriteLine(" x={0,9:F2}mm;Nu={1,12:F2}kN", ES2a, PU / 1000.0);

                            slineb = string.Format("x={0,7:F1}mm,Nu={1,12:F2}kN", ES2a, PU / 1000.0);
                        }
                    }
                    else
                    {
                        swstex.WriteLine("$x\\geq\\xi_yh_0$待开发\\\\[9pt]");
                        swstexzh.WriteLine(" x={0,15:F2}≥ξy待开发", ES2);
                        slineb = string.Format("x={0,15:F2}≥ξy待开发", ES2);
                    }
                }

                ///------------------以下置换砼后重新计算正截面承载力开始----------GB50367-2013公式6.2.1-------
                swstex.WriteLine("加固后的承载力计算\\\\[9pt]");
                // The strengthened check runs whatever case the original section fell into; ei >
                // 0.3·h0 selects large eccentricity, and h0 = 460 gives a threshold of 138 mm.
                if (LC0 > 0.3 * HCH) //ei>0.3h，大偏心
                {
                    swstex.WriteLine("$e_i>0.3h_0$,\\ 按大偏心受压计算\\\\[9pt]");

                    // The first attempt assumes the whole compression zone lies in replacement
                    // concrete, so A = 0.5·α·fc·b uses ES0 and FCD1.
                    ES = 0.5 * ES0 * FCD1 * B;
                    swstex.WriteLine("$A=0.5\\alpha_1f_cb=0.5\\times{0,4:F2}\\times{1,4:F1}\\times{2,4}={3,9:F0}$\\\\[9pt]", ES0, FCD1, B, ES);

                    swstexzh.WriteLine(" A=0.5×α1Fc×b=0.5×{0,4:F2}×{1,4:F1}×{2,4}={3,9:F0}", ES0, FCD1, B, ES);

                    CMAX = ES0 * FCD1 * B * (ES22 - HCH);

                    swstex.WriteLine("$B=\\alpha_1f_cb(e-h_0)={0,4:F2}\\times{1,4:F1}\\times{2,4}\\times({3,7:F1}-{4,4})={5,12:F0}$\\\\[9pt]",
                       ES0, FCD1, B, ES22, IH - IA, CMAX);

                    // This comes from substituting Nu = α·fc·b·x + fy(A's − As) into the moment
                    // equation about the tension steel, Nu·e = α·fc·b·x(h0 − x/2) + fy·A's(h0 −
                    // a').
                    CC = FY * (ASB - AS) * ES22 - FY * ASB * (HCH - IA);

                    swstex.WriteLine("$C=f'_y(A'_s-A_s)e-f'_yA'_s(h_0-a')={0,20:F0}$\\\\[9pt]", CC);

                    swstex.WriteLine("化为标准二次方程$x^2+Bx+C=0$\\\\[9pt]");

                    if ((CMAX * CMAX - 4 * CC) <= 0)
                    {
                        swstex.WriteLine("标准二次方程根号下小于0,\\ 可能截面尺寸过小！\\\\[9pt]");
                        swstexzh.WriteLine(" 标准二次方程根号下小于0, 可能截面尺寸过小！");
                        slineb = string.Format("标准二次方程根号下小于0, 可能截面尺寸过小！");
                    }
                    else
                    {
                        // B and C are normalized by A before the larger root is taken.
                        CMAX = CMAX / ES;
                        CC = CC / ES;

                        swstex.WriteLine("$A=1,\\ B={0,12:F0},\\ C={1,15:F0},\\ \\sqrt{{B^2-4C}}={2,15:F1}$\\\\[9pt]",
                            CMAX, CC, Math.Sqrt(CMAX * CMAX - 4 * CC));

                        swstexzh.WriteLine(" 再次解方程A=1; B={0,11:F0}; C={1,15:F0}; Sq={2,15:F1}",
                            CMAX, CC, Math.Sqrt(CMAX * CMAX - 4 * CC));

                        ES2 = (-CMAX + Math.Sqrt(CMAX * CMAX - 4 * CC)) / 2;

                        swstex.WriteLine("$x_n=\\frac{{-B+\\sqrt{{B^2-4C}}}}{{2}}=\\frac{{-({0,8:F1})+\\sqrt{{({1,8:F1})^2-4\\times({2,11:F0})}}}}{{2}}={3,6:F1}mm$\\\\[9pt]",
                             CMAX, CMAX, CC, ES2);

                        //如果重新计算得到的受压区高度小于等于表层砼厚度，代入规范GB50010-2010公式(6.2.17-1)，直接计算
                        if (ES2 <= IHN)
                        {
                            swstex.WriteLine("$x_n\\le h_n$,\\ 代入规范GB50010-2010公式(6.2.17-1)，得\\\\[9pt]");
                            swstex.WriteLine("$N_u=\\alpha_1f_cbx_n+f'_yA'_s-f_yA_s$\\\\[9pt]");

                            // This is the same force equation as the original second case, with
                            // the replacement concrete's ES0 and FCD1.
                            double PUN = ES0 * FCD1 * B * ES2 + FY * ASB - FY * AS;

                            swstex.WriteLine("\\indent$={0,4:F2}\\times{1,4:F1}\\times{2,4}\\times{3,7:F1}+{4,4:F0}\\times{5,7:F1}-{4,4:F0}\\times{7,7:F1}$\\\\[9pt]",
                                 ES0, FCD1, B, ES2, FY, ASB, FY, AS);

                            swstex.WriteLine("\\indent$={0,12:F2}\\times10^3N$\\\\[9pt]", PUN / 1000.0);

                            swstexzh.WriteLine(" 加固后是大偏心受压,Xn={0,6:F1}mm; Nu={1,12:F2}kN", ES2, PUN / 1000.0);

                            slineb = string.Format("加固后是大偏心受压,Xn={0,6:F1}mm, Nu={1,12:F2}kN", ES2, PUN / 1000.0);
                            StaticParameter.TXT = slineb;
                        }
                        else
                        {//受压区高度大于表层砼厚度，重求受压区高度
                            swstex.WriteLine("$x_n>h_n$,\\ 重求$x_n$\\\\[9pt]");

                            // The depth exceeds the layer, so the block is split into hn of
                            // replacement concrete acting at h0n and x − hn of original concrete;
                            // A and B therefore use α1·fc0, and the fixed layer force moves into
                            // C.
                            ES = 0.5 * ALPHA1 * FCD0 * B;
                            swstex.WriteLine("$A=0.5\\alpha_{{10}}f_{{c0}}b=0.5\\times{0,4:F2}\\times{1,4:F1}\\times{2,4}={3,9:F0}$\\\\[9pt]",
                                ALPHA1, FCD0, B, ES);

                            CMAX = ALPHA1 * FCD0 * B * ((ES22 - HCH));
                            swstex.WriteLine("$B=\\alpha_{{01}}f_{{c0}}b(e-h_0)={0,4:F2}\\times{1,4:F1}\\times{2,4}\\times({3,7:F1}-{4,4})={5,9:F0}$\\\\[9pt]",
                              ALPHA1, FCD0, B, ES22, IH - IA, CMAX);

                            // The four terms are printed separately below, so the report shows
                            // each contribution before the sum.
                            CC = ES0 * FCD1 * B * IHN * (ES22 - H0N) + ALPHA1 * FCD0 * B * IHN * (HCH - 0.5 * IHN - ES22)
                                      + FY * ASB * (ES22 - HCH + IA) - FY * AS * ES22;

                            swstex.WriteLine("$C=\\alpha_1f_cbh_n(e-h_{0n})-\\alpha_{01}f_{c0}bh_n(h_0-0.5h_n-e)+f'_yA'_s(e-h_0+a')-f_yA_se$\\\\[9pt]");
                            swstex.WriteLine("\\indent$={0,4:F2}\\times{1,4:F1}\\times{2,4}\\times{3,4}\\times({4,7:F1}-{5,5:F0})$\\\\[9pt]",
                                ES0, FCD1, B, IHN, ES22, H0N);

                            swstex.WriteLine("\\indent$-{0,4:F2}\\times{1,4:F1}\\times{2,4}\\times{3,4}\\times({4,4}-0.5\\times{5,4}-{6,7:F1})$\\\\[9pt]",
                                ALPHA1, FCD0, B, IHN, IH - IA, IHN, ES22);

                            swstex.WriteLine("\\indent$+{0,4:F0}\\times{1,7:F1}\\times({2,7:F1}-{3,4}+{4,3})-{5,4:F0}\\times{6,7:F1}\\times{7,7:F1}$\\\\[9pt]",
                                FY, ASB, ES22, IH - IA, IA, FY, AS, ES22);

                            swstex.WriteLine("\\indent$={0,10:F0}+({1,10:F0})+{2,10:F0}-{3,10:F0}$\\\\[9pt]",
                                ES0 * FCD1 * B * IHN * (ES22 - H0N), ALPHA1 * FCD0 * B * IHN * (HCH - 0.5 * IHN - ES22),
                                FY * ASB * (ES22 - HCH + IA), FY * AS * ES22);

                            swstex.WriteLine("化为标准二次方程$x^2+Bx+C=0$\\\\[9pt]");

                            if ((CMAX * CMAX - 4 * CC) <= 0)
                            {
                                swstex.WriteLine("标准二次方程根号下小于0,\\ 可能截面尺寸过小！\\\\[9pt]");
                                swstexzh.WriteLine(" 标准二次方程根号下小于0, 可能截面尺寸过小！");
                                slineb = string.Format("标准二次方程根号下小于0, 可能截面尺寸过小！");
                            }
                            else
                            {
                                // B and C are normalized by A before the larger root is taken.
                                CMAX = CMAX / ES;
                                CC = CC / ES;

                                swstex.WriteLine("$A=1,\\ B={0,12:F0},\\ C={1,15:F0},\\ \\sqrt{{B^2-4C}}={2,15:F1}$\\\\[9pt]",
                                    CMAX, CC, Math.Sqrt(CMAX * CMAX - 4 * CC));

                                swstexzh.WriteLine(" 再次解方程A=1; B={0,11:F0}; C={1,15:F0}; Sq={2,15:F1}",
                                    CMAX, CC, Math.Sqrt(CMAX * CMAX - 4 * CC));

                                ES2 = (-CMAX + Math.Sqrt(CMAX * CMAX - 4 * CC)) / 2;

                                swstex.WriteLine("$x_n=\\frac{{-B+\\sqrt{{B^2-4C}}}}{{2}}=\\frac{{-({0,8:F1})+\\sqrt{{({1,8:F1})^2-4\\times({2,11:F0})}}}}{{2}}={3,6:F1}mm$\\\\[9pt]",
                                    CMAX, CMAX, CC, ES2);

                                swstex.WriteLine("代入规范GB50367-2013公式(6.2.2-1)，得\\\\[9pt]");
                                swstex.WriteLine("$N_u=\\alpha_1f_cbh_n+\\alpha_{10}f_{c0}b(x_n-h_n)+f'_yA'_s-f_yA_s$\\\\[9pt]");

                                // Force equilibrium over the replaced layer, the original concrete
                                // below it, and both steels.
                                double PUN = ES0 * FCD1 * B * IHN + ALPHA1 * FCD0 * B * (ES2 - IHN) + FY * ASB - FY * AS;
                                
                                swstexzh.WriteLine(" Nu=α1×fc×b×hn+α10×fc0×b×(Xn-hn)+f'y×A's-fy×As={0,9:F2}kN", PUN / 1000.0);

                                swstex.WriteLine("\\indent$={0,4:F2}\\times{1,4:F1}\\times{2,4}\\times{3,4}+{4,4:F2}\\times{5,4:F1}\\times{6,4}\\times({7,7:F1}-{8,4})$\\\\[9pt]",
                                    ES0, FCD1, B, IHN, ALPHA1, FCD0, B, ES2, IHN);

                                swstex.WriteLine("\\indent$+{0,4:F0}\\times{1,7:F1}-{2,4:F0}\\times{3,7:F1}$\\\\[9pt]",
                                    FY, ASB, FY, AS);
                                swstex.WriteLine("\\indent$={0,12:F2}\\times10^3N$\\\\[9pt]", PUN / 1000.0);

                                swstexzh.WriteLine(" 加固后是大偏心受压,Xn={0,6:F1}mm; Nu={1,12:F2}kN", ES2, PUN / 1000.0);

                                slineb = string.Format("加固后是大偏心受压,Xn={0,6:F1}mm, Nu={1,12:F2}kN", ES2, PUN / 1000.0);
                                // The successful strengthened result is also stored immediately;
                                // the final assignment repeats the same text.
                                StaticParameter.TXT = slineb;
                            }
                        }
                        //---- if (ES2 <= IHN) 判断是否属表层砼未压坏  --------------                        
                    }
                }
                else
                {
                    slineb = "小偏心受压柱用此法加固还不能计算！";
                    swstexzh.WriteLine(" 小偏心受压柱用此法加固还不能计算！");
                    swstex.WriteLine("小偏心受压柱用此法加固还不能计算！\\\\[9pt]");
                }
            }
            
            // The last branch that ran decides the final text: a result line, a warning, or the
            // Cm/ηns summary if nothing replaced it.
            StaticParameter.TXT = slineb;
            // LaTeX ignores anything after \end{document}, so any later append to temp9.tex would
            // not appear in the output.
            swstex.WriteLine("\\end{document}");
            
            // Closing flushes both writers and releases the files.
            swstexzh.Close();
            swstex.Close();
        }
    }
}

/*
 * Checks the normal-section capacity of an eccentrically loaded rectangular concrete column
 * strengthened with bonded angle steel. It writes a LaTeX calculation report appended to temp9.tex
 * (GB2312) and a plain-text summary to text8.tex, which is recreated each run. CALLAREL404 gathers
 * material values from lookup helpers, writes the inputs and fetches the angle section properties.
 * It then solves a quadratic for the compression-zone depth x, checks the stresses in the existing
 * bars and the angles against their strengths, re-solves x up to twice, and compares N·e with the
 * resisting moment. Both streams are closed around each outside call and reopened in append mode,
 * and the verdict or error text ends in StaticParameter.TXT.
 */
using System;
using System.IO;
using System.Text;

namespace RalreLor
{
    internal class Scsc404
    {
        /// <summary>
        /// Units as used below: dimensions in mm, ZL axial force in kN (multiplied by 1000 to get
        /// N), FCD in N/mm², moments reported in kN·m. KDZ == 1 selects the seismic path, where E0
        /// is e0E and is later scaled by UDER.
        /// </summary>
        public static void CALLAREL404(string NMGJ, int IA, int IB, int IH, int IC0, int IS0, int IQH, int ISS, int KDZ, int LABC, int LH0, double AS0, double XM1DM2, double E0, double ZL)
        {
            int IS1;
            int i = 1000 * IB + IH / 10;
            int key = Rallaren0.KFDND1(i);
            double bc = (double)IB;
            double hd = (double)IH;
            // es0 is the bar modulus E_s0, used with the ultimate strain 0.0033 in the stress
            // formulas below.
            double es0 = Rallaren0.GETES(IS0);
            double b = bc;
            if (hd < b)
            {
                b = hd;
            }
            double fc0 = (double)IC0;
            double FCD = Rallaren0.GETFCD(fc0);
            // h1 is the effective depth of the existing bars, h − a_s0, printed as h01.
            double h1 = (double)IH - (double)IA;
            // ESC is the angle-steel modulus E_a in the printed formulas.
            double ESC = 206000;
            // Seismic cases with LABC at most 2 replace the design strength with the value printed
            // as f_cm; every later use of FCD, including x and the resisting moment, uses it.
            if (KDZ == 1 && LABC <= 2)
                FCD = Bmmu0AB.GETFCMA(fc0);
            double Beta1, W_cu;
            // Beta1, printed as α1, is 1.00 up to C50, 0.94 from C80 and linear between; for IC0 =
            // 65, Beta1 = 1.00 − 0.06×15/30 = 0.97.
            if (IC0 <= 50)
            {
                Beta1 = 1.00;
                W_cu = 0.80;
            }
            else if (IC0 >= 80)
            {
                Beta1 = 0.94;
                W_cu = 0.74;
            }
            else
            {
                Beta1 = 1.00 - 0.06 * (IC0 - 50) / 30;
                W_cu = 0.80 - 0.06 * (IC0 - 50) / 30;
            }
            double FFA = (float)Rallaren0.GETFA(IQH);
            string OUTS = "粘角钢加固偏压柱正截面承载力复核";
            Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 404, NMGJ, OUTS);
            Swritex.TEXFIGCG(403, 4, IB, IH);
            // temp9.tex is opened for append so earlier content is kept; text8.tex is created or
            // truncated here, so the summary holds only this run.
            FileStream fs = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter ofs = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));
            FileStream fs2 = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
            StreamWriter ofs2 = new StreamWriter(fs2);
            ofs.WriteLine(@"四、输入信息\\");
            ofs.WriteLine(@"1、原构件信息\\");
            ofs.WriteLine(@"\begin{tabbing}");
            ofs.WriteLine(@"\hspace{{4em}}\= 截面宽度：\ $b={0,4}mm$\\", IB);
            ofs.WriteLine(@"\>截面高度：  \ $h={0,4}mm$\\", IH);
            ofs.WriteLine(@"\>混凝土强度等级：\ C{0,2}\\", IC0);
            // Bar grades up to 300 are labelled HPB, higher ones HRB.
            if (IS0 <= 300)
                ofs.WriteLine(@"\>纵筋强度等级：  \ HPB{0,3}\\", IS0);
            else
                ofs.WriteLine(@"\>纵筋强度等级：  \ HRB{0,3}\\", IS0);
            ofs.WriteLine(@"\>纵向钢筋截面积：\ $A_{{s0}}=A'_{{s0}}={0,7:F1}mm^2$\\", AS0);
            ofs.WriteLine(@"\>纵向钢筋合力点至砼近边距离：\ $a_{{s0}}=a'_{{s0}}={0,3}mm$\\", IA);
            ofs.WriteLine(@"\>柱计算长度：\ $l_c={0,7}mm$\\", LH0);
            ofs.WriteLine(@"\end{tabbing}");
            ofs.WriteLine(@"2、加固信息\\");
            ofs.WriteLine(@"\begin{tabbing}");
            // Only IQH codes 1 to 5 write a grade line; any other code leaves it out.
            if (IQH == 1)
                ofs.WriteLine(@"\hspace{4em}\= 加固用型钢强度等级：  \ Q235\\");
            else if (IQH == 2)
                ofs.WriteLine(@"\hspace{4em}\= 加固用型钢强度等级：  \ Q345\\");
            else if (IQH == 3)
                ofs.WriteLine(@"\hspace{4em}\= 加固用型钢强度等级：  \ Q390\\");
            else if (IQH == 4)
                ofs.WriteLine(@"\hspace{4em}\= 加固用型钢强度等级：  \ Q420\\");
            else if (IQH == 5)
                ofs.WriteLine(@"\hspace{4em}\= 加固用型钢强度等级：  \ Q460\\");
            // Both files are closed before WRGTLFPY runs and reopened in append mode after it, the
            // same pattern used around DEFGRA and ISDEFL.
            ofs.Close();
            ofs2.Close();
            // WRGTLFPY maps the angle code ISS to section data: IS1 and YG2 give the centroid
            // distance, twice XPYC is used as the angle area, and a positive IJ flags an unknown
            // angle code.
            Callarel305.WRGTLFPY(ISS, out IS1, out double XPYC, out double YG1, out double YG2, out int IJ);
            fs = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            ofs = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));
            fs2 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
            ofs2 = new StreamWriter(fs2);
            ofs.WriteLine(@"\end{tabbing}");
            // On an unknown angle only the table is closed and the error text goes to
            // StaticParameter.TXT; no calculation runs.
            if (IJ > 0)
            {
                OUTS = "错误！调取了不存在的角钢型号！";
            }
            else
            {
                ofs.WriteLine(@"3、荷载和地震设防信息\\");
                ofs.WriteLine(@"\begin{tabbing}");
                ofs.WriteLine(@"\hspace{{4em}}\= 轴向压力$N={0,9:F2}kN$\\", ZL);
                if (KDZ == 0)
                    ofs.WriteLine(@"\>偏心距$e_0={0,9:F2}mm$\\", E0);
                else if (KDZ == 1)
                    ofs.WriteLine(@"\>偏心距$e_{{0E}}={0,9:F2}mm$\\", E0);
                ofs.WriteLine(@"\>柱两端弯矩比值$ M_1/M_2={0,8:F3}$\\", XM1DM2);
                ofs.WriteLine(@"\end{tabbing}");
                double FSD = RcmTROS0.GETFSD(IS0);
                ofs2.Close();
                ofs.Close();
                // DEFGRA supplies UDER, used below as γRa to turn the seismic e0E into a static
                // eccentricity.
                Scsc403.DEFGRA(KDZ, LABC, bc, hd, FCD, ZL, out double UDER);
                fs = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
                ofs = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));
                fs2 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
                ofs2 = new StreamWriter(fs2);
                ofs2.WriteLine(" 既有纵向钢筋面积A’s0={0,8:F1}mm^2", AS0);
                FSD = RcmTROS0.GETFSD(IS0);
                ofs.WriteLine(@"五、计算系数\\");
                if (KDZ == 1 && LABC <= 2)
                    ofs.WriteLine(@"\hspace{{2em}}1、混凝土弯曲抗压强度$f_{{cm}}={0,4:F1}N/mm^2$\\", FCD);
                else
                    ofs.WriteLine(@"\hspace{{2em}}1、混凝土抗压强度$f_{{c0}}={0,4:F1}N/mm^2$\\", FCD);
                ofs.WriteLine(@"\hspace{{2em}}2、钢筋抗拉、抗压强度$f_{{y0}}=f'_{{y0}}={0,4:F0}N/mm^2$\\", FSD);
                ofs.WriteLine(@"\hspace{{2em}}3、角钢强度设计值$f_{{py}}={0,4:F0}MPa$\\", FFA);
                // x1 is a_a, ABTHK is A_a and h2 is h0 = h − a_a in the printed formulas.
                double x1 = YG2 - IS1;
                double ABTHK = 2.0 * XPYC;
                double h2 = (float)IH - x1;
                ofs.WriteLine(@"\hspace{{3.5em}}角钢重心距离截面肢内侧距离$a_{{a}}=a'_{{a}}={0,5:F1}mm$\\", x1);
                ofs.WriteLine(@"\hspace{{3.5em}}加固后截面高度$h_0=h-a_{{a}}={0,4}-{1,5:F1}={2,7:F1}mm$\\", IH, x1, h2);
                ofs2.WriteLine(" b={0,5}mm, h={1,5}mm, a={2,5}MPa; lc={3,7}mm", IB, IH, IA, LH0);
                // From here FSD holds the GETFY value; the equilibrium and moment formulas below
                // use it, while item 2 above printed the GETFSD value.
                FSD = Rallaren1.GETFY(IS0);
                ofs2.WriteLine(" 既有混凝土C{0,2}; Fy0={1,4:F0}MPa; Lo={2,7}mm", IC0, FSD, LH0);
                ofs.WriteLine(@"六、计算\\");
                ofs2.WriteLine(" 既有纵向钢筋面积As0=A’s0={0,8:F1}mm^2, 轴心压力N={1,9:F2}kN, M2={2,11:F2}kN·m", AS0, ZL, E0);
                double FFC = (float)Rallaren0.GETFA(IQH);
                if (KDZ == 1)
                {
                    ofs2.WriteLine(" 静载下的偏心距e0=γRa×e0E={0,6:F4}×{1,9:F2}={2,9:F2}mm", UDER, E0, UDER * E0);
                    ofs.WriteLine(@"静载下的偏心距$e_0=\gamma_{{Ra}}e_{{0E}}={0,6:F4}\times{1,9:F2}={2,9:F2}mm$\\", UDER, E0, UDER * E0);
                    // E0 is overwritten with the static eccentricity, so ISDEFL below receives
                    // γRa·e0E when KDZ is 1.
                    E0 = UDER * E0;
                }
                if (KDZ == 1)
                {
                    ofs.WriteLine(@"抗震设计,\ 取$N={0,8:F2}kN$,\ 代入方程计算。\\", ZL);
                    ofs2.WriteLine(" 抗震设计, 取N={0,8:F2}kN, e0={1,8:F2}mm, 代入方程计算。", ZL, E0);
                }
                double ahf = bc * hd;
                // x2 holds the previous x: 0 for the first re-solve and that re-solve's x for the
                // second; it is the reference for the 200 mm root choice.
                double x2 = 0;
                ofs2.WriteLine(" Ac={0,9:F0} mm^2; N={1,10:F2} kN", ahf, ZL);
                double ei, e;
                double fss, fy;
                double hB;
                int NS = 0;
                ofs.WriteLine(@"1、确定是否考虑二阶效应\\");
                ofs2.Close();
                ofs.Close();
                // ISDEFL decides the second-order effect and returns e, used below as e_i.
                Scsc205.ISDEFL(404, IA, IB, IH, LH0, 1, FCD, E0, XM1DM2, ZL, out ei, out e, out double sf);
                fs = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
                ofs = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));
                fs2 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
                ofs2 = new StreamWriter(fs2);
                // x3 is the eccentricity measured to the angle centroid, e + h/2 − a_a; for e =
                // 300, h = 500 and a_a = 20 it is 530 mm.
                double x3 = e + 0.5f * IH - x1;
                ofs.WriteLine(@"偏心距$e=e_i+h/2-a_a={0,9:F1}+{1,4}/2-{2,6:F1}={3,9:F1}mm$\\[9pt]", e, IH, x1, x3);
                ofs.WriteLine(@"确定方程$Ax^2+Bx+C=0$的系数$A,\ B,\ C$\\[9pt]");
                // The quadratic is axial equilibrium multiplied by x, taking the far-side stresses
                // as σ = (0.8h/x − 1)·E·0.0033, with 0.9 on the angle terms and N in newtons; A is
                // α1·f_c·b.
                double ff1 = Beta1 * FCD * bc;
                ofs.WriteLine(@"$A={0,4:F2}\times{1,4:F1}\times{2,4}={3,7:F1}$\\[9pt]", Beta1, FCD, bc, ff1);
                double ff2 = (FSD + es0 * 0.0033) * AS0 + 0.9f * (FFA + ESC * 0.0033) * ABTHK - 1000 * ZL;
                ofs.WriteLine(@"$B=({0,4:F0}+{1,9:F0}\times0.0033)\times{2,7:F1}+0.9\times({3,4:F0}+{4,9:F0}\times0.0033)\times{5,7:F1}$\\[9pt]", FSD, es0, AS0, FFA, ESC, ABTHK);
                ofs.WriteLine(@"\indent$-{0,10:F0}={1,11:F0}$\\[9pt]", 1000 * ZL, ff2);
                // With positive inputs C is negative and A positive, so the discriminant is
                // positive and the + root below is the single positive x.
                double ff3 = -0.8 * 0.0033 * (es0 * AS0 * h1 + 0.9f * ESC * ABTHK * h2);
                ofs.WriteLine(@"$C=-0.8\times0.0033\times({0,9:F0}\times{1,7:F1}\times{2,4}+0.9\times{3,9:F0}\times{4,7:F1}\times{5,6:F1})$\\[9pt]", es0, AS0, IH - IA, ESC, ABTHK, h2);
                ofs.WriteLine(@"$={0,18:F0}$\\[9pt]", ff3);
                double x = (-1.0 * ff2 + Math.Sqrt(ff2 * ff2 - 4.0 * ff1 * ff3)) / (2.0 * ff1);
                ofs.WriteLine(@"求解，得$x={0,7:F1}mm$\\[9pt]", x);
                // fss is the stress of the far-side bars, positive in tension; only values above
                // the strength are capped, so a negative stress passes unchanged.
                fss = (0.8 * h1 / x - 1.0) * es0 * 0.0033;
                ofs.WriteLine(@"$\sigma_{{s0}}=(\frac{{0.8h_{{01}}}}{{x}}-1)E_{{s0}}\epsilon_{{cu}}=(\frac{{0.8\times{0,4}}}{{{1,7:F1} }}-1)\times{2,9:F0}\times0.0033={3,7:F1}$\\[9pt]", IH - IA, x, es0, fss);
                // NS records the case: 0 when neither steel is capped, 1 when only the angles are,
                // 2 when the bars are (the angles may be too).
                NS = 0;
                if (fss > FSD)
                {
                    ofs.WriteLine(@"$\sigma_{s0}>f_{y0}$,\ 取$\sigma_{s0}=f_{y0}$\\[9pt]");
                    NS = 2;
                    fss = FSD;
                }
                fy = (0.8 * h2 / x - 1.0) * ESC * 0.0033;
                ofs.WriteLine(@"$\sigma_a=(\frac{{0.8h_0}}{{x}}-1)E_a\epsilon_{{cu}}=(\frac{{0.8\times{0,9:F1} }}{{{1,9:F1} }}-1)\times{2,9:F0}\times0.0033={3,7:F1}$\\[9pt]", h2, x, ESC, fy);
                if (fy > FFA)
                {
                    ofs.WriteLine(@"$\sigma_a>f_a$,\ 取$\sigma_a=f_a$\\[9pt]");
                    if (NS == 0)
                        NS = 1;
                    fy = FFA;
                }
                // When both stresses sit within 1 N/mm² of their strengths, the case is treated as
                // both yielded, NS = 2.
                if (System.Math.Abs(fss - FSD) < 1 && System.Math.Abs(fy - FFA) < 1)
                    NS = 2;
                bool failed = false;
                if (NS > 0)
                {
                    // For NS 1 the quadratic is rebuilt from the printed moment equation with the
                    // angles at f_a.
                    if (NS == 1)
                    {
                        ff1 = 0.5 * Beta1 * FCD * bc;
                        ofs.WriteLine(@"$A={0,4:F2}\times{1,4:F1}\times{2,4}/2={3,7:F1}$\\[9pt]", Beta1, FCD, bc, ff1);
                        ff2 = -Beta1 * FCD * (double)IB * ((double)IH - (double)IA);
                        ofs.WriteLine(@"$B=-\alpha_1f_{{c0}}b(h-a_s)=-{0,4:F2}\times{1,4:F1}\times{2,4}\times({3,4}-{4,3})={5,12:F1}$\\[9pt]", Beta1, FCD, bc, IH, IA, ff2);
                        ofs.WriteLine(@"$C=N(e-a_s+a_a)-f_{y0}A_{s0}(h-2a_s)-0.9f_aA_a(h_0-a_s)-0.9f_aA_a(a_s-a_a)$\\[9pt]");
                        ff3 = 1000 * ZL * (x3 - (float)IA + x1) - FSD * AS0 * ((float)IH - (float)IA - (float)IA) - (0.9f * FFA) * ABTHK * (h2 - (double)IA) - (0.9f * FFA) * ABTHK * ((double)IA - x1);
                        ofs.WriteLine(@"$={0,12:F0}\times({1,7:F1}-{2,3}+{3,5:F1})-{4,4:F0}\times{5,7:F1}\times({6,4}-2\times{7,3})$\\[9pt]", 1000f * ZL, x3, IA, x1, FSD, AS0, IH, IA);
                        ofs.WriteLine(@"$-0.9\times{0,4:F0}\times{1,8:F1}\times({2,7:F1}-{3,3})-0.9\times{4,4:F0}\times{5,7:F1}\times({6,4}-{7,5:F1})$\\[9pt]", FFA, ABTHK, h2, IA, FFA, ABTHK, IA, x1);
                        ofs.WriteLine(@"$={0,12:F0}-{1,12:F0}-{2,12:F0}-{3,12:F0}={4,12:F0}$\\[9pt]", 1000 * ZL * (x3 - (float)IA + x1), FSD * AS0 * ((float)IH - (float)IA - (float)IA), (0.9f * FFA) * ABTHK * (h2 - (double)IA), (0.9f * FFA) * ABTHK * ((double)IA - x1), ff3);
                        // The discriminant is tested against a ±0.001 band: below it the solve
                        // fails and no moment check is done; inside it x keeps the value from the
                        // first solve.
                        if (ff2 * ff2 - 4 * ff1 * ff3 <= -0.001)
                        {
                            ofs.WriteLine(@"根号下小于0，解方程失败！需要更强的加固。\\[9pt]");
                            ofs2.WriteLine(" 根号下小于0，解方程失败！需要更强的加固。");
                            OUTS = "根号下小于0，解方程失败！需要更强的加固。";
                            StaticParameter.TXT = OUTS;
                            failed = true;
                        }
                        else if (ff2 * ff2 - 4 * ff1 * ff3 > -0.001 && ff2 * ff2 - 4 * ff1 * ff3 <= 0.001)
                        {
                            ofs.WriteLine(@"根号下等于0，是重根。$x=-B/2A={0,7:F1}mm$\\[9pt]", x);
                            ofs2.WriteLine(" 根号下等于0，是重根。$x=-B/2A={0,7:F1}mm", x);
                        }
                        else
                        {
                            x = (-1.0 * ff2 + Math.Sqrt(ff2 * ff2 - 4.0 * ff1 * ff3)) / (2.0 * ff1);
                            // A is positive, so the + root is the larger; it is replaced by the −
                            // root when it lies more than 200 mm from x2, e.g. roots 650 and 150
                            // with x2 = 0 give x = 150.
                            if (Math.Abs(x - x2) > 200)
                            {
                                x = (-1.0 * ff2 - Math.Sqrt(ff2 * ff2 - 4.0 * ff1 * ff3)) / (2.0 * ff1);
                            }
                        }
                    }
                    else if (NS == 2)
                    {
                        // With the bars yielded, x follows from N = α1·f_c·b·x; for N = 1000 kN,
                        // α1 = 1, f_c = 14.3 and b = 400, x = 1 000 000/5720 ≈ 174.8 mm.
                        x = (1000 * ZL) / (Beta1 * FCD * bc);
                    }
                }
                // The second pass repeats the stress check with the new x, without the 1 N/mm²
                // rule, and may re-solve x once more.
                if (!failed)
                {
                    ofs.WriteLine(@"重新解方程，求得$x={0,7:F1}mm$\\[9pt]", x);
                    fss = (0.8 * h1 / x - 1.0) * es0 * 0.0033;
                    ofs.WriteLine(@"$\sigma_{{s0}}=(\frac{{0.8h_{{01}}}}{{x}}-1)E_{{s0}}\epsilon_{{cu}}=(\frac{{0.8\times{0,4}}}{{{1,7:F1} }}-1)\times{2,9:F0}\times0.0033={3,7:F1}$\\[9pt]", IH - IA, x, es0, fss);
                    x2 = x;
                    NS = 0;
                    if (fss > FSD)
                    {
                        ofs.WriteLine(@"$\sigma_{s0}>f_{y0}$,\ 取$\sigma_{s0}=f_{y0}$\\[9pt]");
                        NS = 2;
                        fss = FSD;
                    }
                    fy = (0.8 * h2 / x - 1.0) * ESC * 0.0033;
                    ofs.WriteLine(@"$\sigma_a=(\frac{{0.8h_0}}{{x}}-1)E_a\epsilon_{{cu}}=(\frac{{0.8\times{0,9:F1} }}{{{1,9:F1} }}-1)\times{2,9:F0}\times0.0033={3,7:F1}$\\[9pt]", h2, x, ESC, fy);
                    if (fy > FFA)
                    {
                        ofs.WriteLine(@"$\sigma_a>f_a$,\ 取$\sigma_a=f_a$\\[9pt]");
                        if (NS == 0)
                            NS = 1;
                        fy = FFA;
                    }
                    if (NS > 0)
                    {
                        if (NS == 1)
                        {
                            ff1 = 0.5 * Beta1 * FCD * bc;
                            ofs.WriteLine(@"$A=\alpha_1f_{{c0}}b/2={0,4:F2}\times{1,4:F1}\times{2,4}/2={3,7:F1}$\\[9pt]", Beta1, FCD, bc, ff1);
                            ff2 = -Beta1 * FCD * (double)IB * ((double)IH - (double)IA);
                            ofs.WriteLine(@"$B=-\alpha_1f_{{c0}}b(h-a_s)=-{0,4:F2}\times{1,4:F1}\times{2,4}\times({3,4}-{4,3})={5,12:F1}$\\[9pt]", Beta1, FCD, bc, IH, IA, ff2);
                            ofs.WriteLine(@"$C=N(e-a_s+a_a)-f_{y0}A_{s0}(h-2a_s)-0.9f_aA_a(h_0-a_s)-f_aA_a(a_s-a_a)$\\[9pt]");
                            ff3 = 1000 * ZL * (x3 - (float)IA + x1) - FSD * AS0 * ((float)IH - (float)IA - (float)IA) - (0.9f * FFA) * ABTHK * (h2 - (double)IA) - (0.9f * FFA) * ABTHK * ((double)IA - x1);
                            ofs.WriteLine(@"$={0,12:F0}\times({1,7:F1}-{2,3}+{3,5:F1})-{4,4:F0}\times{5,7:F1}\times({6,4}-2\times{7,3})$\\[9pt]", 1000 * ZL, x3, IA, x1, FSD, AS0, IH, IA);
                            ofs.WriteLine(@"$-0.9\times{0,4:F0}\times{1,8:F1}\times({2,7:F1}-{3,3})-0.9\times{4,4:F0}\times{5,7:F1}\times({6,4}-{7,5:F1})$\\[9pt]", FFA, ABTHK, h2, IA, FFA, ABTHK, IA, x1);
                            ofs.WriteLine(@"$={0,12:F0}-{1,12:F0}-{2,12:F0}-{3,12:F0}={4,12:F0}$\\[9pt]", 1000 * ZL * (x3 - (float)IA + x1), FSD * AS0 * (h2 - (double)IA - (double)IA + x1), (0.9f * FFA) * ABTHK * (h2 - (double)IA), (0.9f * FFA) * ABTHK * ((double)IA - x1), ff3);
                            // Same root choice as before, now compared with x2 from the first
                            // re-solve; no discriminant test is made here.
                            x = (-ff2 + Math.Sqrt(ff2 * ff2 - 4.0 * ff1 * ff3)) / (2.0 * ff1);
                            if (Math.Abs(x - x2) > 200)
                            {
                                x = (-ff2 - Math.Sqrt(ff2 * ff2 - 4.0 * ff1 * ff3)) / (2.0 * ff1);
                            }
                        }
                        else if (NS == 2)
                        {
                            x = (1000 * ZL) / (Beta1 * FCD * bc);
                            if (KDZ == 1 && LABC <= 2)
                                ofs.WriteLine(@"$x=\frac{{N}}{{\alpha_1f_{{cm}}b}}=\frac{{{0,11:F0} }}{{{1,4:F2}\times{2,4:F1}\times{3,4}}}={4,7:F1}mm$\\[9pt]", 1000f * ZL, Beta1, FCD, bc, x);
                            else
                                ofs.WriteLine(@"$x=\frac{{N}}{{\alpha_1f_{{c0}}b}}=\frac{{{0,11:F0} }}{{{1,4:F2}\times{2,4:F1}\times{3,4}}}={4,7:F1}mm$\\[9pt]", 1000f * ZL, Beta1, FCD, bc, x);
                        }
                        // Only when NS > 0 in this pass is x raised to at least 2·IA.
                        if (x < 2.0 * IA)
                        {
                            x = 2.0 * IA;
                            ofs.WriteLine(@" 取$x=2a'={0,4}mm$\\[9pt]", IA + IA);
                        }
                    }
                    // Ne in kN·m is ZL in kN times x3 in mm times 0.001, e.g. 1000 × 530 × 0.001 =
                    // 530.
                    double ff4 = ZL * 0.001 * x3;
                    ofs.WriteLine(@"$Ne={0,12:F2}\times{1,8:F4}={2,12:F2}kN\bullet m$\\[9pt]", ZL, 0.001 * x3, ff4);
                    if (KDZ == 1 && LABC <= 2)
                        ofs.WriteLine(@"$\alpha_1f_{cm}bx(h_0-x/2)+f'_{y0}A'_{s0}(h_0-a'_{s0})-\sigma_{s0}A_{s0}(a_{s0}-a_a)+\alpha_af'_aA'_a(h_0-a'_a)$\\[9pt]");
                    else
                        ofs.WriteLine(@"$\alpha_1f_{c0}bx(h_0-x/2)+f'_{y0}A'_{s0}(h_0-a'_{s0})-\sigma_{s0}A_{s0}(a_{s0}-a_a)+\alpha_af'_aA'_a(h_0-a'_a)$\\[9pt]");
                    // hB, in N·mm, sums the concrete block, the compression bars at f_y0, the far
                    // bars at their signed stress fss and 0.9 of the angle yield force, each with
                    // its printed lever arm; dividing by 1 000 000 gives kN·m.
                    hB = Beta1 * FCD * bc * x * (h2 - 0.5 * x) + FSD * AS0 * (h2 - (double)IA) - fss * AS0 * ((double)IA - x1) + (0.9f * FFA) * ABTHK * (h2 - x1);
                    ofs.WriteLine(@"\indent$={0,4:F2}\times{1,4:F1}\times{2,4}\times{3,6:F1}\times({4,6:F1}-0.5\times{5,6:F1})+{6,4:F0}\times{7,9:F1}\times({8,6:F1}-{9,3})$\\[9pt]", Beta1, FCD, bc, x, h2, x, FSD, AS0, h2, IA);
                    // A negative fss is printed in parentheses so the sign reads correctly after
                    // the subtraction.
                    if (fss < 0)
                        ofs.WriteLine(@"\indent$-({0,7:F1})\times{1,7:F1}\times({2,3}-{3,5:F1})+0.9\times{4,4:F0}\times{5,9:F1}\times({6,6:F1}-{7,5:F1})$\\[9pt]", fss, AS0, IA, x1, FFA, ABTHK, h2, x1);
                    else if (fss >= 0)
                        ofs.WriteLine(@"\indent$-{0,7:F1}\times{1,7:F1}\times({2,3}-{3,5:F1})+0.9\times{4,4:F0}\times{5,9:F1}\times({6,6:F1}-{7,5:F1})$\\[9pt]", fss, AS0, IA, x1, FFA, ABTHK, h2, x1);
                    ofs.WriteLine(@"\indent$={0,15:F2}kN\bullet m$\\[9pt]", hB / 1000000);
                    // The angles pass when the resisting moment is at least Ne; equality counts as
                    // passing.
                    if (hB / 1000000 >= ff4)
                    {
                        ofs.WriteLine(@"$Ne={0,12:F2}\le{1,15:F2}$,\ 所选角钢满足承载力要求！\\[9pt]", ff4, hB / 1000000);
                        ofs2.WriteLine(" N×e={0,12:F2}≤{1,15:F2}kN·m, 所选角钢满足承载力要求！", ff4, hB / 1000000);
                        OUTS = string.Format("Ne={0,12:F2}<={1,11:F2}kN·m, 所选角钢满足承载力要求！", ff4, hB / 1000000);
                    }
                    else
                    {
                        ofs.WriteLine(@"$Ne={0,12:F2}>{1,15:F2}$,\ 所选角钢不满足承载力要求！\\[9pt]", ff4, hB / 1000000);
                        ofs2.WriteLine(" N×e={0,12:F2}＞{1,15:F2}kN·m, 所选角钢不满足承载力要求！", ff4, hB / 1000000);
                        OUTS = string.Format("Ne={0,12:F2}>={1,11:F2}kN·m, 所选角钢不满足承载力要求！", ff4, hB / 1000000);
                    }
                }
            }
            // Reached on all paths, so TXT holds the angle error, the discriminant failure or the
            // verdict.
            StaticParameter.TXT = OUTS;
            // Closes the LaTeX document on every path, including the error one.
            ofs.WriteLine(@"\end{document}");
            ofs.Close();
            ofs2.Close();
        }
    }
}

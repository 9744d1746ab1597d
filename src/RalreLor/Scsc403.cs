/*
 * Builds the calculation sheet for strengthening an eccentrically loaded reinforced concrete
 * column with bonded angle steel, writing a LaTeX report to temp9.tex (GB2312) and a plain-text
 * summary to text8.tex, both in the working directory. CALLAREL403 drives the run: it writes the
 * input data, gets the seismic factor γRa from DEFGRA403, checks the original column through
 * Rcenm.RCENM, and only if that capacity falls short computes the angle area for the large- or
 * small-eccentricity case, using SIGAANDK for the steel stresses in the small case. The other
 * methods pick γRa from the building class and, in DEFGRA, from the axial compression ratio, each
 * appending its lines to the same files. Every method opens and closes its own writers, so a
 * caller must close its writers on these files before calling one of them and reopen them in
 * append mode afterwards. Results also leave through StaticParameter.TXT and StaticParameter.GARA.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace RalreLor
{
    /// <summary>
    /// Only static methods; there are no fields, so every value passes through parameters, out
    /// arguments, StaticParameter or the two report files.
    /// </summary>
    internal class Scsc403
    {
        /// <summary>
        /// Picks γRa for seismic design (KDZ == 1) from building class LABC: class 1 gives 0.85 ×
        /// 0.75 = 0.6375, and 2 or any other value gives 0.75. KWT &gt; 0 only controls whether the
        /// explaining line goes to temp9.tex; the value is set either way. KDZ == 0 writes the
        /// non-seismic line, and any other KDZ writes nothing; both leave GARA at 0.
        /// </summary>
        public static void DEFMGRA(int KDZ, int LABC, int KWT, out double GARA)
        {
            GARA = 0;
            // FileMode.Append creates temp9.tex if it is missing and positions at its end, so this
            // line follows whatever earlier steps wrote.
            FileStream fs3 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            // GB2312 matches every other writer of temp9.tex in this class, keeping the Chinese
            // report text in one encoding across the appends.
            StreamWriter sw3 = new StreamWriter(fs3, Encoding.GetEncoding("GB2312"));
            if (KDZ == 1)
            {
                if (LABC == 1) 
                {
                    if (KWT > 0) sw3.WriteLine(@"\hspace{4em}\= 抗震设计,\ A类建筑,\ 后续使用所限30年,\ $\gamma_{Ra}=0.85\gamma_{RE}=0.85\times0.75=0.6375$\\");
                    GARA = 0.6375;
                }
                else if (LABC == 2) 
                {
                    if (KWT>0) sw3.WriteLine(@"\hspace{4em}\= 抗震设计,\ B类建筑,\ 后续使用所限40年,\ $\gamma_{Ra}=\gamma_{RE}=0.75$\\");
                    GARA = 0.75;
                }
                else
                {
                    if (KWT > 0) sw3.WriteLine(@"\hspace{4em}\= 抗震设计,\ C类建筑,\ 后续使用所限50年,\ $\gamma_{Ra}=\gamma_{RE}=0.75$\\");
                    GARA = 0.75;
                }
            }
            else if (KDZ == 0)
            {
                if (KWT > 0) sw3.WriteLine(@"\hspace{4em}\= 非抗震设计\\");
            }
            // Closing flushes the buffered line to disk and releases the file for the next writer.
            sw3.Close();
        }

        /// <summary>
        /// Computes the axial compression ratio and sets γRa from the class, or from the entered
        /// GRE when the ratio is 0.15 or more or GRE does not fit. Lines go to both temp9.tex and
        /// text8.tex, wrapped in a LaTeX tabbing block. Example: ZL = 1500 kN, FC = 14.3, BC × HC =
        /// 400 × 500 gives NY = 1 500 000 / 2 860 000 ≈ 0.524, so the GRE-based branch runs.
        /// </summary>
        public static void DEFGRA403(int KDZ, int LABC, double BC, double HC, double FC, double ZL, double GRE, out double GARA)
        {
            // ZL is in kN, so 1000·ZL is in N, and FC·BC·HC is in N/mm² × mm², which makes NY
            // dimensionless. A zero FC·BC·HC makes NY infinite, so the "ratio unknown" line is
            // written; if ZL is also zero NY is NaN, which matches no ratio test and prints no
            // ratio line.
            var NY = 1000 * ZL / (FC * BC * HC);
            GARA = 0;
            FileStream fs3 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter sw3 = new StreamWriter(fs3, Encoding.GetEncoding("GB2312"));
            FileStream ff3 = new FileStream("text8.tex", FileMode.Append, FileAccess.Write);
            // Without an encoding argument, StreamWriter writes UTF-8, unlike the GB2312 writer on
            // temp9.tex.
            StreamWriter tw3 = new StreamWriter(ff3);
            sw3.WriteLine(@"\begin{tabbing}");
            // Only KDZ == 1 is seismic here; any other value, not just 0, takes the non-seismic
            // branch and leaves GARA at 0.
            if (KDZ == 1)
            {
                // Below 0.15 the fixed γRE = 0.75 values are used only when the GRE entered is
                // below 0.76. Any other GRE is kept as given and flagged for checking against
                // the ratio.
                if (NY < 0.15)
                {
                    sw3.WriteLine(@"\hspace{{4em}}\= 轴压比$n=\frac{{N}}{{f_cA}}=\frac{{{0,11:F0} }}{{{1,4:F1}\times{2,9:F0} }}={3,5:F3}$\\[9pt]",
                        1000D * ZL, FC, BC * HC, NY);
                    if (GRE < 0.76)
                    {
                        if (LABC == 1)
                        {
                            sw3.WriteLine(@"\>抗震设计,\ A类建筑,\ 后续使用所限30年,\ $\gamma_{Ra}=0.85\gamma_{RE}=0.85\times0.75=0.6375$\\");
                            // The float literal widens to a double near, but not exactly, 0.6375;
                            // the F4 format in the summary still shows 0.6375.
                            GARA = 0.6375f;
                        }
                        else if (LABC == 2)
                        {
                            sw3.WriteLine(@"\>抗震设计,\ B类建筑,\ 后续使用所限40年,\ $\gamma_{Ra}=\gamma_{RE}=0.75$\\");
                            GARA = 0.75;
                        }
                        else
                        {
                            sw3.WriteLine(@"\>抗震设计,\ C类建筑,\ 后续使用所限50年,\ $\gamma_{Ra}=\gamma_{RE}=0.75$\\");
                            GARA = 0.75;
                        }
                    }
                    else
                    {
                        // The entered factor is used unchanged, and no class-based 0.85 reduction
                        // is applied in this branch.
                        GARA = GRE;
                        sw3.WriteLine(@"\hspace{{4em}}\= 请核对输入的$\gamma_{{RE}}={0,5:F2}$与轴压比是否匹配！", GRE);
                        // The ratio goes to text8.tex only in this flagged case; when GRE fits,
                        // text8.tex gets only the summary line after the branches.
                        tw3.WriteLine(" 轴压比n=N/(Fc×A)={0,11:F0}/({1,4:F1}×{2,9:F0})={3,5:F3}", 1000D * ZL, FC, BC * HC, NY);
                        tw3.WriteLine("  请核对输入的γRE={0,5:F2}与轴压比是否匹配！", GRE);
                    }
                }
                else
                {
                    // A ratio up to 10 is printed as a formula; above 10 the report prints the
                    // assumption that the ratio is unknown and above 0.15, and γRa still comes
                    // from GRE.
                    if (NY <= 10)
                    {
                        sw3.WriteLine(@"\hspace{{4em}}\= 轴压比$n=\frac{{N}}{{f_cA}}=\frac{{{0,11:F0} }}{{{1,4:F1}\times{2,9:F0} }}={3,5:F3}$\\[9pt]",
                            1000D * ZL, FC, BC * HC, NY);
                    }
                    else if (NY > 10)
                    {
                        sw3.WriteLine(@"\hspace{4em}\= 轴压比未知，偏安全假设轴压比大于0.15\\");
                    }
                    if (LABC == 1) 
                    {
                        // For class 1, GRE is reduced by 0.85; for example, GRE = 0.80 gives 0.68.
                        GARA = 0.85 * GRE;
                        sw3.WriteLine(@"\hspace{{4em}}\= 抗震设计,\ A类建筑,\ 后续使用所限30年,\ $\gamma_{{Ra}}=0.85\gamma_{{RE}}=0.85\times{0,4:F2}={1,7:F4}$\\",
                            GRE, GARA);
                    }
                    else if (LABC == 2)
                    {
                        GARA = GRE;
                        sw3.WriteLine(@"\hspace{{4em}}\= 抗震设计,\ B类建筑,\ 后续使用所限40年,\ $\gamma_{{Ra}}=\gamma_{{RE}}={0,4:F2}$\\", GARA);
                    }
                    else 
                    {
                        GARA = GRE;
                        sw3.WriteLine(@"\hspace{{4em}}\= 抗震设计,\ C类建筑,\ 后续使用所限50年,\ $\gamma_{{Ra}}=\gamma_{{RE}}={0,4:F2}$\\", GARA);
                    }
                    // This test runs after the class-based value is set and overwrites it with GRE
                    // itself. For example, LABC = 1 and GRE = 0.75 first give 0.6375 and then end
                    // with 0.75, followed by the request to check GRE against the ratio.
                    if (GRE < 0.79)
                    {
                        GARA = GRE;
                        sw3.WriteLine(@"\hspace{{4em}}\= 请核对输入的$\gamma_{{RE}}={0,5:F2}$与轴压比是否匹配！", GRE);
                        tw3.WriteLine("  请核对输入的γRE={0,5:F2}与轴压比是否匹配！", GRE);
                    }
                }
                // The summary line shows the final GARA after all the overrides above.
                tw3.WriteLine(" 抗震设计：{0}, γRa={1,7:F4}", Function2.LABCtext(LABC), GARA);
            }
            else
            {
                // GARA stays 0 here; CALLAREL403 only scales by or divides by GARA when KDZ == 1,
                // which is the seismic branch above.
                sw3.WriteLine(@"\hspace{4em}\= 非抗震设计\\");
                tw3.WriteLine(" 非抗震设计");
            }
            sw3.WriteLine(@"\end{tabbing}");
            sw3.Close();
            tw3.Close();
        }

        /// <summary>
        /// Sets up the whole strengthening check for one column section with symmetric existing
        /// steel (AS0 on both faces). The IB × IH section is in mm, IA and IAA are centroid
        /// distances to the steel and angle, ZL is in kN, and XM1 and XM2 are in kN·m. The method
        /// ends the LaTeX document and leaves a one-line verdict in StaticParameter.TXT. Helpers
        /// that write to the same files are called only after both local writers are closed.
        /// </summary>
        public static void CALLAREL403(string NMGJ, int IA, int IAA, int IB, int IH, int IC0, int IS0, int IQH, int KDZ, int LABC, int LH0, double AS0,
    double GRE, double XM1, double XM2, double ZL)
        {
            double BC = (double)IB, HC, FC, FC1, FSD, FS, X, FA, H0, XI, SIGA, SIGS0, IH01, HH0, XCU, ZJX, ES0U, XM0, MU0, ETA0, AC, ASA;
            int KEY;
            string TXT;
            HC = (double)IH;
            FC = (double)IC0;
            // IH01 is the effective depth to the existing steel, h01 = h − as0.
            IH01 = IH - IA;

            // The design strength comes from the concrete grade; for seismic classes 1 and 2 it is
            // replaced by Bmmu0AB.GETFCMA, and the report labels that value fcm instead of fc0.
            FC1 = Rallaren0.GETFCD(FC);
            if (KDZ == 1 && LABC <= 2)
            {
                FC1 = Bmmu0AB.GETFCMA(FC);
            }

            // XI is printed as α1 and FA as β1 in the formulas below. They stay at 1.0/0.8 up to
            // C50 and 0.94/0.74 from C80, and are interpolated linearly between. For example, FC =
            // 65 gives XI = 1 − 0.06 × 15/30 = 0.97 and FA = 0.77.
            if ((int)FC <= 50)
            {
                XI = 1.0;
                FA = 0.8;
            }
            else if ((int)FC >= 80)
            {
                XI = 0.94;
                FA = 0.74;
            }
            else
            {
                XI = 1.0 - 0.06 * (FC - 50) / 30;
                FA = 0.8 - 0.06 * (FC - 50) / 30;
            }
           
            // SIGA is the angle steel design strength for grade code IQH; the report prints it as
            // f_py and f'a.
            SIGA = Rallaren0.GETFA(IQH);

            // H0 holds the value printed as ξb (the relative balanced depth) in the Nb formula and
            // in XCU, not a depth in mm.
            H0 = Rcmbm.CKMAX(IC0,IS0);

            string NN = "粘角钢加固偏压柱正截面承载力设计";
            // Both calls run before this method opens temp9.tex, so their output cannot collide
            // with the writer opened below.
            Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 403, NMGJ, NN);
            Swritex.TEXFIGCG(403, 4, IB, IH);
            FileStream fs3 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter sw3 = new StreamWriter(fs3, Encoding.GetEncoding("GB2312"));
            // FileMode.Create empties any earlier text8.tex, so the plain-text summary starts
            // fresh on each run; every later open of it appends.
            FileStream ff3 = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
            StreamWriter tw3 = new StreamWriter(ff3);
            sw3.WriteLine(@"四、输入信息\\");
            sw3.WriteLine(@"1、原构件信息\\");
            sw3.WriteLine(@"\begin{tabbing}");
            sw3.WriteLine(@"\hspace{{4em}}\= 截面宽度：\ $b={0,4}mm$\\", IB);
            sw3.WriteLine(@"\>截面高度：  \ $h={0,4}mm$\\", IH);
            sw3.WriteLine(@"\>混凝土强度等级：\ C{0,2}\\", IC0);
            // Steel grades up to 300 are labelled HPB and higher ones HRB; only the label depends
            // on this test.
            if (IS0 <= 300)
            {
                sw3.WriteLine(@"\>钢筋强度等级：  \ HPB{0,3}\\", IS0);
            }
            else
            {
                sw3.WriteLine(@"\>钢筋强度等级：  \ HRB{0,3}\\", IS0);
            }
            sw3.WriteLine(@"\>纵向钢筋截面积：\ $A_{{s0}}=A'_{{s0}}={0,7:F1}mm^2$\\", AS0);
            sw3.WriteLine(@"\>纵向钢筋合力点至砼近边距离：\ $a_{{s0}}=a'_{{s0}}={0,3}mm$\\", IA);
            sw3.WriteLine(@"\>柱计算长度：\ $l_c={0,7}mm$\\", LH0);
            sw3.WriteLine(@"\end{tabbing}");

            sw3.WriteLine(@"2、加固信息\\");
            sw3.WriteLine(@"\begin{tabbing}");
            // An IQH outside 1 to 5 prints no grade line, while SIGA is still taken from GETFA.
            if (IQH == 1)
            {
                sw3.WriteLine(@"\hspace{4em}\= 加固用型钢强度等级：  \ Q235\\");
            }
            else if (IQH == 2)
            {
                sw3.WriteLine(@"\hspace{4em}\= 加固用型钢强度等级：  \ Q345\\");
            }
            else if (IQH == 3)
            {
                sw3.WriteLine(@"\hspace{4em}\= 加固用型钢强度等级：  \ Q390\\");
            }
            else if (IQH == 4)
            {
                sw3.WriteLine(@"\hspace{4em}\= 加固用型钢强度等级：  \ Q420\\");
            }
            else if (IQH == 5)
            {
                sw3.WriteLine(@"\hspace{4em}\= 加固用型钢强度等级：  \ Q460\\");
            }
            sw3.WriteLine(@"\>假设的型钢重心至截面邻近边缘的距离：\ $a_a={0,3}mm$\\", IAA);
            sw3.WriteLine(@"\end{tabbing}");

            sw3.WriteLine(@"3、荷载和地震设防信息\\");
            sw3.WriteLine(@"\begin{tabbing}");
            sw3.WriteLine(@"\hspace{{4em}}\= 轴向压力$N={0,9:F2}kN$\\", ZL);
            sw3.WriteLine(@"\>弯矩设计值$ M_2={0,12:F2}kN\bullet m$\\", XM2);
            sw3.WriteLine(@"\>弯矩设计值$ M_1={0,12:F2}kN\bullet m$\\", XM1);
            sw3.WriteLine(@"\end{tabbing}");

            tw3.WriteLine(" 既有纵向钢筋面积A’s0={0,8:F1}mm^2", AS0);
            // FSD is the existing steel design strength, used below for both the tension and the
            // compression bars.
            FSD = RcmTROS0.GETFSD(IS0);
            // Both writers must be closed here. DEFGRA403 opens the same two files for writing,
            // which a still-open FileStream would block with its default read-only sharing.
            // Closing also flushes the buffered text so the helper's lines land after it.
            tw3.Close();
            sw3.Close();
            DEFGRA403(KDZ, LABC, BC, HC, FC1, ZL, GRE, out double GARA);

            // The files are reopened in append mode to continue after DEFGRA403's output; the same
            // close–call–reopen pattern repeats around every helper call below.
            fs3 = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            sw3 = new StreamWriter(fs3, Encoding.GetEncoding("GB2312"));
            ff3 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
            tw3 = new StreamWriter(ff3);
            sw3.WriteLine(@"五、计算系数\\");

            // The choice between fcm and fc0 changes only the label; FC1 already holds the
            // matching value from the top of the method.
            if (KDZ == 1 && LABC <= 2)
            {
                sw3.WriteLine(@"\hspace{{2em}}1、混凝土弯曲抗压强度$f_{{cm}}={0,4:F1}N/mm^2$\\", FC1);
            }
            else
            {
                sw3.WriteLine(@"\hspace{{2em}}1、混凝土抗压强度$f_{{c0}}={0,4:F1}N/mm^2$\\", FC1);
            }
            sw3.WriteLine(@"\hspace{{2em}}2、钢筋抗拉、抗压强度$f_{{y0}}=f'_{{y0}}={0,4:F0}N/mm^2$\\", FSD);
            sw3.WriteLine(@"\hspace{{2em}}3、钢板强度设计值$f_{{py}}={0,4:F0}N/mm^2$\\", SIGA);
            tw3.WriteLine(" b={0,5}mm, h={1,5}mm, a={2,5}MPa; Lc={3,7}mm", IB, IH, IA,LH0);
            FSD = RcmTROS0.GETFSD(IS0);
            if (KDZ == 1 && LABC <= 2)
            {
                tw3.WriteLine(" 既有混凝土C{0,2}; Fcm={1,4:F1}; Fy0={2,4:F0}MPa; Lo={3,7}mm", IC0, FC1, FSD, LH0);
            }
            else
            {
                tw3.WriteLine(" 既有混凝土C{0,2}; Fcm={1,4:F1}; Fy0={2,4:F0}MPa; Lo={3,7}mm", IC0, FC1, FSD, LH0);
            }
            tw3.WriteLine(@" 既有纵向钢筋面积As0=A’s0={0,8:F1}mm^2, 轴心压力N={1,9:F2}kN, M2={2,11:F2}kN·m", AS0, ZL, XM2);

            sw3.WriteLine(@"六、计算\\");
            // In seismic design both end moments are multiplied by γRa before any check, so their
            // ratio ETA0 is unchanged. For example, GARA = 0.75 and M2 = 200 give 150 kN·m.
            if (KDZ == 1)
            {
                sw3.WriteLine(@"抗震设计,\ 取$N={0,12:F2}kN$\\[9pt]", ZL);
                sw3.WriteLine(@"\indent\indent$M_2=\gamma_{{Ra}} M_2={0,4:F2}\times{1,12:F2}={2,12:F2}kN\bullet m$,\ 代入方程计算。\\[9pt]",
                    GARA, XM2, GARA * XM2);
                XM2 = GARA * XM2;
                XM1 = GARA * XM1;
                tw3.WriteLine(@" 抗震设计, 取N={0,12:F2}kN, M2=γRa×M2={1,12:F2}kN·m, 代入方程计算。", ZL, XM2);
            }
            sw3.WriteLine(@"一、计算原柱压弯承载力\\[9pt]");
            // ETA0 = M1/M2, the end-moment ratio passed to the capacity and second-order routines;
            // a zero XM2 makes it infinite or NaN.
            ETA0 = XM1 / XM2;
            // e0 in mm is 1000·M2 (kN·m) / N (kN); for example, 150 / 1500 × 1000 = 100 mm.
            ES0U = 1000 * XM2 / ZL;
            sw3.WriteLine(@"$e_0=\frac{{M_2}}{{N}}=\frac{{{0,12:F3}\times10^6}}{{{1,9:F0} }}={2,7:F1}mm$\\[9pt]", XM2, ZL, ES0U);
            tw3.Close();
            sw3.Close();
            // The original section is checked with equal steel on both faces. ES0U goes in by ref
            // and may come back changed, and MU10 is returned in N·mm.
            Rcenm.RCENM(IA, IB, IH, IC0, IS0, KDZ, AS0, AS0, ref ES0U, ZL, LABC, LH0, ETA0, out int key0, out double MU10);
            fs3 = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            sw3 = new StreamWriter(fs3, Encoding.GetEncoding("GB2312"));
            ff3 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
            tw3 = new StreamWriter(ff3);
            // Dividing MU10 by 10⁶ gives kN·m to match XM2, which in seismic design is already the
            // γRa-scaled moment.
            if(MU10 / 1000000 >= XM2)
            {
                if (KDZ == 0) 
                {
                    sw3.WriteLine(@"原柱压弯承载力$M_{{u0}}={0,12:F2}kN\bullet m\geq M={1,12:F2}kN\bullet m,$不必加固！\\", MU10 / 1000000, XM2);
                    tw3.WriteLine(@" 原柱压弯承载力Mu0={0,12:F2}kN·m≥M={1,12:F2}kN·m,不必加固！", MU10 / 1000000, XM2);
                    TXT = string.Format(@"Mu0={0,12:F2}kN·m≥M={1,12:F2}kN·m,不必加固！", MU10 / 1000000, XM2);
                } 
                else 
                {
                    // In seismic design both capacity and demand are printed divided by GARA, so
                    // the verdict is the same as the test above but shown in unscaled terms. For
                    // example, MU10 = 180×10⁶ and GARA = 0.75 print 240 against 150/0.75 = 200.
                    tw3.WriteLine(@"原柱抗震设计的压弯承载力Mu0E=M_{{u0}}/γRa={0,12:F2}/{1,7:F4}={2,12:F2}kN·m",
                        MU10 / 1000000, GARA, MU10 / GARA/1000000);
                    sw3.WriteLine(@"原柱抗震设计的压弯承载力$M_{{u0E}}=M_{{u0}}/\gamma_{{Ra}}={0,12:F2}/{1,7:F4}={2,12:F2}kN\bullet m$\\[9pt]",
                        MU10 / 1000000, GARA, MU10 / GARA / 1000000);
                    sw3.WriteLine(@"原柱压弯承载力$M_{{u0}}={0,12:F2}kN\bullet m\geq M={1,12:F2}kN\bullet m,$不必加固！\\[9pt]",
                        MU10 / GARA / 1000000, XM2/GARA);
                    tw3.WriteLine(@" 原柱压弯承载力Mu0={0,12:F2}kN·m≥M={1,12:F2}kN·m,不必加固！", MU10 / GARA / 1000000, XM2 / GARA);
                    TXT = string.Format(@"Mu0={0,12:F2}kN·m>={1,12:F2}kN·m,不必加固！", MU10 / GARA / 1000000, XM2 / GARA);
                }
            }
            else
            {
                if (KDZ == 0)
                {
                    sw3.WriteLine(@"原柱压弯承载力$M_{{u0}}={0,12:F2}kN\bullet m<M={1,12:F2}kN\bullet m,$需要加固！\\", MU10 / 1000000, XM2);
                    tw3.WriteLine(@" 原柱压弯承载力Mu0={0,12:F2}kN·m＜M={1,12:F2}kN·m,需要加固！", MU10 / 1000000, XM2);
                    TXT = string.Format(@"Mu0={0,12:F2}kN·m＜M={1,12:F2}kN·m,需要加固！", MU10 / 1000000, XM2);
                }
                else
                {
                    tw3.WriteLine(@"原柱抗震设计的压弯承载力Mu0E=M_{{u0}}/γRa={0,12:F2}/{1,7:F4}={2,12:F2}kN·m",
                        MU10 / 1000000, GARA, MU10 / GARA / 1000000);
                    sw3.WriteLine(@"原柱抗震设计的压弯承载力$M_{{u0E}}=M_{{u0}}/\gamma_{{Ra}}={0,12:F2}/{1,7:F4}={2,12:F2}kN\bullet m$\\[9pt]",
                        MU10 / 1000000, GARA, MU10 / GARA / 1000000);
                    sw3.WriteLine(@"原柱压弯承载力$M_{{u0}}={0,12:F2}kN\bullet m<M={1,12:F2}kN\bullet m,$需要加固！\\[9pt]",
                        MU10 / GARA / 1000000, XM2 / GARA);
                    tw3.WriteLine(@" 原柱压弯承载力Mu0={0,12:F2}kN·m＜M={1,12:F2}kN·m,需要加固！", MU10 / GARA / 1000000, XM2 / GARA);
                    TXT = string.Format(@"Mu0={0,12:F2}kN·m<={1,12:F2}kN·m,需要加固！", MU10 / GARA / 1000000, XM2 / GARA);
                }
                // The strengthening design runs only when the original capacity is short;
                // otherwise TXT already holds the "no strengthening needed" verdict and the method
                // goes straight to closing the document.
                sw3.WriteLine(@"二、柱压弯承载力加固设计\\[9pt]");
                // XCU is the balanced axial force Nb = α1·fc·ξb·b·h01 in N. For example, 1.0 ×
                // 14.3 × 0.55 × 400 × 460 ≈ 1 447 000 N.
                XCU = XI * FC1 * H0 * IB * (IH01);
                // e0 is recomputed because RCENM received ES0U by ref and may have modified it.
                ES0U = 1000 * XM2 / ZL;
                sw3.WriteLine(@"$e_0=\frac{{M_2}}{{N}}=\frac{{{0,12:F3}\times10^6}}{{{1,9:F0} }}={2,7:F1}mm$\\[9pt]", XM2, ZL, ES0U);
                AC = BC * HC;
                tw3.WriteLine(@" Ac={0,9:F0} mm^2; N={1,10:F2} kN", AC, ZL);
                sw3.WriteLine(@"1、确定是否考虑二阶效应\\[9pt]");
                tw3.Close();
                sw3.Close();
                // ISDEFL writes the second-order-effect step itself and returns WLFF, which the
                // next line uses as the initial eccentricity ei.
                Scsc205.ISDEFL(403, IA, IB, IH, LH0, 1, FC1, ES0U, ETA0, ZL, out double KV, out double WLFF, out double AAK);
                fs3 = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
                sw3 = new StreamWriter(fs3, Encoding.GetEncoding("GB2312"));
                ff3 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
                tw3 = new StreamWriter(ff3);

                // e = ei + h/2 − aa is the eccentricity measured to the angle centroid. For
                // example, ei = 120, h = 500 and aa = 30 give 340 mm.
                XM0 = WLFF + 0.5 * IH - IAA;
                sw3.WriteLine(@"偏心距$e=e_i+h/2-a_a={0,9:F1}+{1,4}/2-{2,3}={3,9:F1}mm$\\[9pt]", WLFF, IH, IAA, XM0);
                // N·e in kN·m is computed only for the plain-text summary.
                MU0 = ZL * 0.001 * XM0;
                tw3.WriteLine(" N×e={0,12:F2}×{1,8:F4}={2,12:F2}kN·m", ZL, 0.001 * XM0, MU0);
                sw3.WriteLine(@"2、判断大、小偏压\\[9pt]");
                // HH0 = h − aa is the effective depth to the tension angle, used as h0 in the
                // angle-area formulas.
                HH0 = IH - IAA;

                // N in newtons is compared with Nb: up to Nb the column is treated as large
                // eccentricity, and above it as small eccentricity.
                if (1000 * ZL <= XCU)
                {
                    // For large eccentricity the compression depth comes directly from force
                    // balance, x = N / (α1·fc·b).
                    X = 1000 * ZL / (XI * FC1 * IB);
                    if (KDZ == 1 && LABC <= 2)
                    {
                        sw3.WriteLine(@"$N_b=\alpha_1f_{{cm}}\xi_bbh_0={0,4:F2}\times{1,5:F2}\times{2,5:F3}\times{3,4}\times{4,5}={5,9:F0}\ge N$,\ 属于大偏压\\[9pt]", XI, FC1, H0, IB, IH01, XCU);
                        sw3.WriteLine(@"$x=\frac{{N}}{{\alpha_1f_{{cm}}b}}=\frac{{{0,11:F0} }}{{{1,4:F2}\times{2,5:F2}\times{3,4}}}={4,7:F1}mm$\\[9pt]",
                            ZL * 1000, XI, FC1, IB, X);
                    }
                    else
                    {
                        sw3.WriteLine(@"$N_b=\alpha_1f_{{c0}}\xi_bbh_0={0,4:F2}\times{1,5:F2}\times{2,5:F3}\times{3,4}\times{4,5}={5,9:F0}\ge N$,\ 属于大偏压\\[9pt]", XI, FC1, H0, IB, IH01, XCU);
                        sw3.WriteLine(@"$x=\frac{{N}}{{\alpha_1f_cb}}=\frac{{{0,11:F0} }}{{{1,4:F2}\times{2,5:F2}\times{3,4}}}={4,7:F1}mm$\\[9pt]",
                            ZL * 1000, XI, FC1, IB, X);
                    }
                    sw3.WriteLine(@"3、大偏心受压, 所需角钢截面积$A_a=A'_a$\\[9pt]");
                    sw3.WriteLine(@"$h_0=h-a_a={0,4}-{1,3}={2,4}mm$\\[9pt]", IH, IAA, IH - IAA);
                    sw3.WriteLine(@"据GB50367-2013式(8.2.2-2)\\[9pt]");
                    tw3.WriteLine(" A'a=[N×e-α1×Fc0×b×x(h0-x/2)-F'y0×A's0(h0-a'0)+Fy0×As0(a0-aa)]/[αa×F'a(h0-a'a)]");
                    // The numerator is N·e minus the concrete and compression-steel moments, plus
                    // the tension-steel term fy0·As0·(as0 − aa); the denominator is 0.9·fa·(h0 −
                    // aa), where 0.9 is printed as αa. No lower limit is applied, so a zero or
                    // negative area is reported as computed.
                    ASA = (1000 * ZL * XM0 - XI * FC1 * IB * X * (HH0 - 0.5 * X) - FSD * AS0 * (HH0 - IA) + FSD * AS0 * (IA - IAA)) / (0.9 * SIGA * (HH0 - IAA));
                    if (KDZ == 1 && LABC <= 2)
                    {
                        sw3.WriteLine(@"$A'_a=\frac{Ne-\alpha_1f_{cm}bx(h_0-x/2)-f'_{y0}A'_{s0}(h_0-a'_{s0})+f_{y0}A_{s0}(a_{s0}-a_a)}{\alpha_af'_a(h_0-a'_a)}$\\[9pt]");
                    }
                    else
                    {
                        sw3.WriteLine(@"$A'_a=\frac{Ne-\alpha_1f_{c0}bx(h_0-x/2)-f'_{y0}A'_{s0}(h_0-a'_{s0})+f_{y0}A_{s0}(a_{s0}-a_a)}{\alpha_af'_a(h_0-a'_a)}$\\[9pt]");
                    }
                    sw3.WriteLine(@"$=\frac{{{0,11:F0}\times{1,7:F1}-{2,4:F2}\times{3,5:F2}\times{4,4}\times{5,6:F1}\times({6,4}-{7,6:F1}/2)}}{{0.9\times{8,4:F0}\times({9,4}-{10,3})}}$\\[9pt]",
                    1000 * ZL, XM0, XI, FC1, IB, X, IH - IAA, X, SIGA, IH - IAA, IAA);
                    sw3.WriteLine(@"$+\frac{{-{0,4:F0}\times{1,7:F1}\times({2,4}-{3,3})+{4,4:F0}\times{5,7:F1}\times({6,3}-{7,3})}}{{0.9\times{8,4:F0}\times({9,4}-{10,3})}}={11,15:F1}mm^2$\\[9pt]",
                    FSD, AS0, IH - IAA, IA, FSD, AS0, IA, IAA, SIGA, IH - IAA, IAA, ASA);
                    tw3.WriteLine(" 大偏心受压, 所需角钢截面积Aa=A’a={0,12:F1}mm^2", ASA);
                    TXT = string.Format(@"大偏压, 需加角钢Aa=A'a={0,12:F1}mm^2", ASA);
                }
                else if (1000 * ZL > XCU)
                {
                    if (KDZ == 1 && LABC <= 2)
                    {
                        sw3.WriteLine(@"$N_b=\alpha_1f_{{cm}}\xi_bbh_0={0,4:F2}\times{1,5:F2}\times{2,5:F3}\times{3,4}\times{4,5}={5,12:F0}<N$,\ 属于小偏压\\[9pt]",
                            XI, FC1, H0, IB, IH01, XCU);
                        sw3.WriteLine(@"$\xi=\xi_b+\frac{N-\alpha_1f_{cm}bh_{01}\xi_b}{\frac{Ne-0.43\alpha_1f_{cm}bh^2_{01}}{(\beta_1-\xi_b)(h_{01}-a'_s)}+\alpha_1f_{cm}bh_{01}}$\\[9pt]");
                    }
                    else
                    {
                        sw3.WriteLine(@"$N_b=\alpha_1f_{{c0}}\xi_bbh_0={0,4:F2}\times{1,5:F2}\times{2,5:F3}\times{3,4}\times{4,5}={5,12:F0}<N$,\ 属于小偏压\\[9pt]",
                            XI, FC1, H0, IB, IH01, XCU);
                        sw3.WriteLine(@"$\xi=\xi_b+\frac{N-\alpha_1f_cbh_{01}\xi_b}{\frac{Ne-0.43\alpha_1f_cbh^2_{01}}{(\beta_1-\xi_b)(h_{01}-a'_s)}+\alpha_1f_cbh_{01}}$\\[9pt]");
                    }
                    // X temporarily holds the first term of the printed ξ denominator, (Ne −
                    // 0.43·α1·fc·b·h01²) / ((β1 − ξb)(h01 − a's)), with FA as β1 and H0 as ξb.
                    X = (ZL * 1000 * XM0 - 0.43 * XI * FC1 * BC * IH01 * IH01) / ((FA - H0) * (IH01 - IA));
                    tw3.WriteLine(" x =(Ne-0.43α1Fcbh01^2)/[(β1-ξb)(h01-a)]={0,16:F1}mm", X);
                    // ZJX is ξ = ξb + (N − ξb·α1·fc·b·h01) / (X + α1·fc·b·h01), following the
                    // formula printed just above.
                    ZJX = H0 + (1000 * ZL - H0 * XI * FC1 * BC * IH01) / (X + XI * FC1 * BC * IH01);
                    sw3.WriteLine(@"\indent$={0,5:F3}+\frac{{{1,9:F0}-{2,4:F2}\times{3,4:F1}\times{4,4}\times{5,4}\times{6,5:F3} }}{{\frac{{{7,9:F0}\times{8,7:F1}-0.43\times{9,4:F2}\times{10,4:F1}\times{11,4}\times{12,4}^2}}{{({13,4:F2}-{14,5:F3})({15,4}-{16,3})}}+{17,4:F2}\times{18,4:F1}\times{19,4}\times{20,4}}}$\\[9pt]",
                    H0, 1000 * ZL, XI, FC1, IB, IH - IA, H0, 1000 * ZL, XM0, XI, FC1, IB, IH - IA, FA, H0, IH - IA, IA, XI, FC1, IB, IH - IA);
                    sw3.WriteLine(@"\indent$={0,5:F3}$\\[9pt]", ZJX);
                    // X is reused for the actual compression depth x = ξ·h01 used in the stress
                    // and area steps.
                    X = ZJX * IH01;
                    // FS, set to the existing steel strength, is passed as the lower (compressive)
                    // limit for the angle stress in SIGAANDK.
                    FS = FSD;
                    sw3.WriteLine(@"$x=\xi h_{{01}}={0,5:F3}\times{1,4}={2,7:F1}mm$\\[9pt]", ZJX, IH01, X);
                    tw3.WriteLine(" ξ={0,16:F3}, x={1,7:F1}mm", ZJX, X);
                    sw3.WriteLine(@"$h_0=h-a_a={0,4}-{1,3}={2,4}mm$\\[9pt]", IH, IAA, IH - IAA);
                    tw3.Close();
                    sw3.Close();
                    // The writers are closed first because SIGAANDK appends to temp9.tex; its
                    // SIGS0 result replaces fy0 in the tension-steel term below.
                    SIGAANDK(SIGA, FSD, FS, HH0, IH01, X, out KEY, out double SIGAK, out SIGS0);
                    fs3 = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
                    sw3 = new StreamWriter(fs3, Encoding.GetEncoding("GB2312"));
                    ff3 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
                    tw3 = new StreamWriter(ff3);
                    sw3.WriteLine(@"3、小偏心受压, 所需角钢截面积$A_a=A'_a$\\[9pt]");
                    sw3.WriteLine(@"据GB50367-2013式(8.2.2-2)\\[9pt]");
                    tw3.WriteLine(" A'a=[N×e-α1×Fc0×b×x(h0-x/2)-F'y0×A's0(h0-a'a)+σs0×As0(a0-aa)]/[αa×F'a(h0-a'a)]");
                    // This is the same balance as the large-eccentricity case, except that the
                    // tension-side existing steel contributes σs0·As0 instead of fy0·As0.
                    ASA = (1000 * ZL * XM0 - XI * FC1 * IB * X * (HH0 - 0.5 * X) - FSD * AS0 * (HH0 - IA) + SIGS0 * AS0 * (IA - IAA)) / (0.9 * SIGA * (HH0 - IAA));
                    if (KDZ == 1 && LABC <= 2)
                    {
                        sw3.WriteLine(@"$A'_a=\frac{Ne-\alpha_1f_{cm}bx(h_0-x/2)-f'_{y0}A'_{s0}(h_0-a'_{s0})+\sigma_{s0}A_{s0}(a_{s0}-a_a)}{\alpha_af'_a(h_0-a'_a)}$\\[9pt]");
                    }
                    else
                    {
                        sw3.WriteLine(@"$A'_a=\frac{Ne-\alpha_1f_{c0}bx(h_0-x/2)-f'_{y0}A'_{s0}(h_0-a'_{s0})+\sigma_{s0}A_{s0}(a_{s0}-a_a)}{\alpha_af'_a(h_0-a'_a)}$\\[9pt]");
                    }
                    sw3.WriteLine(@"$=\frac{{{0,11:F0}\times{1,7:F1}-{2,4:F2}\times{3,5:F2}\times{4,4}\times{5,6:F1}\times({6,4}-{7,6:F1}/2)}}{{0.9\times{8,4:F0}\times({9,4}-{10,3})}}$\\[9pt]",
                    1000 * ZL, XM0, XI, FC1, IB, X, IH - IAA, X, SIGA, IH - IAA, IAA);
                    sw3.WriteLine(@"$+\frac{{-{0,4:F0}\times{1,7:F1}\times({2,4}-{3,3})+{4,5:F1}\times{5,7:F1}\times({6,3}-{7,3})}}{{0.9\times{8,4:F0}\times({9,4}-{10,3})}}={11,15:F1}mm^2$\\[9pt]",
                    FSD, AS0, IH - IAA, IA, SIGS0, AS0, IA, IAA, SIGA, IH - IAA, IAA, ASA);
                    tw3.WriteLine(" 小偏心受压, 所需角钢截面积Aa=A'a={0,12:F1}mm^2", ASA);
                    TXT = string.Format(@"小偏心受压, 需角钢Aa=A'a={0,12:F1}mm^2", ASA);
                }
            }
            // TXT is assigned on every path above, so StaticParameter.TXT always receives this
            // run's verdict or required angle area.
            StaticParameter.TXT = TXT;
            // This ends the LaTeX document, so nothing should append to temp9.tex after this
            // method for the same sheet.
            sw3.WriteLine(@"\end{document}");
            sw3.Close();
            tw3.Close();
        }
        /// <summary>
        /// Float version of the γRa selection with the 0.85 base factor: class 1 gives 0.85 × 0.85
        /// = 0.7225, and class 2 or any other value gives 0.85. Only in seismic design is the
        /// result also stored in StaticParameter.GARA; otherwise the stored value is left as it
        /// was.
        /// </summary>
        public static void DEFVGRA(int KDZ, int LABC, out float GARA)
        {
            GARA = 0;
            FileStream fs3 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter sw3 = new StreamWriter(fs3, Encoding.GetEncoding("GB2312"));
            if (KDZ == 1)
            {
                if (LABC == 1)
                {
                    sw3.WriteLine(@"\hspace{4em}A类建筑,\ 后续使用所限30年,\ $\gamma_{Ra}=0.85\gamma_{RE}=0.85\times0.85=0.7225$\\[9pt]");
                    GARA = 0.7225f;
                }
                else if (LABC == 2) 
                {
                    sw3.WriteLine(@"\hspace{4em}B类建筑,\ 后续使用所限40年,\ $\gamma_{Ra}=\gamma_{RE}=0.85$\\[9pt]");
                    GARA = 0.85f;
                }
                else 
                {
                    sw3.WriteLine(@"\hspace{4em}C类建筑,\ 后续使用所限50年,\ $\gamma_{Ra}=\gamma_{RE}=0.85$\\[9pt]");
                    GARA = 0.85f;
                }
                StaticParameter.GARA = GARA;
            }
            else if (KDZ == 0)
            {
                sw3.WriteLine(@"\hspace{4em}非抗震设计\\");
            }
            sw3.Close();
        }
        /// <summary>
        /// Same selection as the float overload, returned as a double without touching
        /// StaticParameter; the float literals widen, so 0.7225f arrives close to but not exactly
        /// 0.7225.
        /// </summary>
        public static void DEFVGRA(int KDZ, int LABC, out double GARA)
        {
            GARA = 0;
            FileStream fs3 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter sw3 = new StreamWriter(fs3, Encoding.GetEncoding("GB2312"));
            if (KDZ == 1)
            {
                if (LABC == 1)
                {
                    sw3.WriteLine(@"\hspace{4em}A类建筑,\ 后续使用所限30年,\ $\gamma_{Ra}=0.85\gamma_{RE}=0.85\times0.85=0.7225$\\[9pt]");
                    GARA = 0.7225f;
                }
                else if (LABC == 2)
                {
                    sw3.WriteLine(@"\hspace{4em}B类建筑,\ 后续使用所限40年,\ $\gamma_{Ra}=\gamma_{RE}=0.85$\\[9pt]");
                    GARA = 0.85f;
                }
                else
                {
                    sw3.WriteLine(@"\hspace{4em}C类建筑,\ 后续使用所限50年,\ $\gamma_{Ra}=\gamma_{RE}=0.85$\\[9pt]");
                    GARA = 0.85f;
                }
            }
            else if (KDZ == 0)
            {
                sw3.WriteLine(@"\hspace{4em}非抗震设计\\");
            }
            sw3.Close();
        }

        /// <summary>
        /// Computes the stresses in the angle steel and the existing steel from the compression
        /// depth X, using (0.8·depth/X − 1) times a constant, and clamps each one. KEY ends as 0
        /// when neither is clamped, 1 when only σa is clamped, and 2 whenever σs0 is clamped. A
        /// zero X makes both stresses infinite before clamping.
        /// </summary>
        public static void SIGAANDK(double FY, double FY0, double FYB, double H0, double IH01, double X, out int KEY, out double SIGa, out double SIGS0)
        {
            KEY = 0;
            FileStream fs3 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter sw3 = new StreamWriter(fs3, Encoding.GetEncoding("GB2312"));
            sw3.WriteLine(@"$\sigma_a=(\frac{0.8h_0}{x}-1)E_a\epsilon_{cu}$");
            // The printed line shows the constant as 206000.0 × 0.0033, whose product is 679.8.
            // For example, H0 = 470 and X = 300 give (1.2533 − 1) × 679.8 ≈ 172.2 MPa.
            SIGa = (0.8 * H0 / X - 1) * 679.8;
            sw3.WriteLine(@"$=(\frac{{0.8\times{0,5:F0} }}{{{1,9:F1} }}-1)\times206000.0\times0.0033={2,8:F1}MPa$\\[9pt]",
            H0, X, SIGa);
            // Compression is limited by FYB and tension by FY, so the two limits can differ.
            if (SIGa < -FYB)
            {
                SIGa = -FYB;
                KEY = 1;
                sw3.WriteLine(@"取$\sigma_a={0,8:F0}MPa$\\[9pt]", SIGa);
            }
            else if (SIGa > FY)
            {
                SIGa = FY;
                KEY = 1;
                sw3.WriteLine(@"取$\sigma_a={0,8:F0}MPa$\\[9pt]", SIGa);
            }
            
            sw3.WriteLine(@"$\sigma_{s0}=(\frac{0.8h_{01}}{x}-1)E_{s0}\epsilon_{cu}$");
            // The existing steel stress uses IH01 and is clamped symmetrically to ±FY0. For
            // example, IH01 = 460 and X = 300 give (1.2267 − 1) × 660 ≈ 149.6 MPa.
            SIGS0 = (0.8 * IH01 / X - 1) * 660;
            // The line has no break, so exactly one of the branches below appends either the
            // clamped value or the line ending.
            sw3.WriteLine(@"$=(\frac{{0.8\times{0,4}}}{{{1,7:F1} }}-1)\times660={2,8:F1}MPa$", IH01, X, SIGS0);
            if (SIGS0 < -FY0)
            {
                SIGS0 = -FY0;
                KEY = 2;
                sw3.WriteLine(@",\ 取$\sigma_{{s0}}={0,8:F0}MPa$\\[9pt]", SIGS0);
            }
            else if (SIGS0 > FY0)
            {
                SIGS0 = FY0;
                KEY = 2;
                sw3.WriteLine(@",\ 取$\sigma_{{s0}}={0,8:F0}MPa$\\[9pt]", SIGS0);
            }
            else
            {
                sw3.WriteLine(@"\\[9pt]");
            }
            sw3.Close();

        }
        /// <summary>
        /// Float version that picks γRa from the axial compression ratio band and stores the result
        /// in StaticParameter.GARA, including 0 for non-seismic design. Below 0 it uses the
        /// 0.85-based values, from 0 up to but not including 0.15 the 0.75-based values, and
        /// otherwise the 0.80-based values (0.68 for class 1, 0.8 for the rest).
        /// </summary>
        public static void DEFGRA(int KDZ, int LABC, float BC, float HC, float FC, float ZL)
        {
            float NY = 1000 * ZL / (FC * BC * HC);

            float GARA;
            FileStream fs3 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter sw3 = new StreamWriter(fs3, Encoding.GetEncoding("GB2312"));
            FileStream ff3 = new FileStream("text8.tex", FileMode.Append, FileAccess.Write);
            StreamWriter tw3 = new StreamWriter(ff3);
            sw3.WriteLine(@"\begin{tabbing}");
            if (KDZ == 1)
            {
                // With positive dimensions and strength, NY is negative only when ZL is negative;
                // no ratio line is printed in that band.
                if (NY < 0)
                {
                    if (LABC == 1)
                    {
                        sw3.WriteLine(@"\hspace{4em}\= 抗震设计,\ A类建筑,\ 后续使用所限30年,\ $\gamma_{Ra}=0.85\gamma_{RE}=0.85\times0.85=0.7225$\\");
                        GARA = 0.7225f;
                    }
                    else if (LABC == 2)
                    {
                        sw3.WriteLine(@"\hspace{4em}\= 抗震设计,\ B类建筑,\ 后续使用所限40年,\ $\gamma_{Ra}=\gamma_{RE}=0.85$\\");
                        GARA = 0.85f;
                    }
                    else
                    {
                        sw3.WriteLine(@"\hspace{4em}\= 抗震设计,\ C类建筑,\ 后续使用所限50年,\ $\gamma_{Ra}=\gamma_{RE}=0.85$\\");
                        GARA = 0.85f;
                    }
                }
                else if (NY >= 0 && NY < 0.15)
                {
                    sw3.WriteLine(@"\hspace{{4em}}\=\ 轴压比$n=\frac{{N}}{{f_cA}}=\frac{{{0,11:F0} }}{{{1,4:F1}\times{2,9:F0} }}={3,5:F3}$\\[9pt]",
                        1000D * ZL, FC, BC * HC, NY);
                    if (LABC == 1)
                    {
                        sw3.WriteLine(@"\>抗震设计,\ A类建筑,\ 后续使用所限30年,\ $\gamma_{Ra}=0.85\gamma_{RE}=0.85\times0.75=0.6375$\\");
                        GARA = 0.6375f;
                    }
                    else if (LABC == 2)
                    {
                        sw3.WriteLine(@"\>抗震设计,\ B类建筑,\ 后续使用所限40年,\ $\gamma_{Ra}=\gamma_{RE}=0.75$\\");
                        GARA = 0.75f;
                    }
                    else
                    {
                        sw3.WriteLine(@"\>抗震设计,\ C类建筑,\ 后续使用所限50年,\ $\gamma_{Ra}=\gamma_{RE}=0.75$\\");
                        GARA = 0.75f;
                    }
                }
                else
                {
                    // A NaN ratio matches neither test, so no ratio line is written, but the
                    // 0.80-based factor is still assigned.
                    if (NY <= 10)
                    {
                        sw3.WriteLine(@"\hspace{{4em}}\=\ 轴压比$n=\frac{{N}}{{f_cA}}=\frac{{{0,11:F0} }}{{{1,4:F1}\times{2,9:F0} }}={3,5:F3}$\\[9pt]",
                            1000D * ZL, FC, BC * HC, NY);
                    }
                    else if (NY > 10)
                    {
                        sw3.WriteLine(@"\hspace{4em}\= 轴压比未知，偏安全假设轴压比大于0.15\\");
                    }
                    if (LABC == 1) 
                    {
                        sw3.WriteLine(@"\>抗震设计,\ A类建筑,\ 后续使用所限30年,\ $\gamma_{Ra}=0.85\gamma_{RE}=0.85\times0.80=0.68$\\");
                        GARA = 0.68f;
                    }
                    else if (LABC == 2) 
                    {
                        sw3.WriteLine(@"\>抗震设计,\ B类建筑,\ 后续使用所限40年,\ $\gamma_{Ra}=\gamma_{RE}=0.80$\\");
                        GARA = 0.8f;
                    }
                    else 
                    {
                        sw3.WriteLine(@"\>抗震设计,\ C类建筑,\ 后续使用所限50年,\ $\gamma_{Ra}=\gamma_{RE}=0.80$\\");
                        GARA = 0.8f;
                    }
                }
                tw3.WriteLine(" 抗震设计：{0}, γRa={1,7:F4}", Function2.LABCtext(LABC), GARA);
            }
            else
            {
                sw3.WriteLine(@"\hspace{4em}\= 非抗震设计\\");
                tw3.WriteLine(" 非抗震设计");
                // Assigning 0 here means StaticParameter.GARA is overwritten with 0 on a
                // non-seismic run.
                GARA = 0;
            }
            sw3.WriteLine(@"\end{tabbing}");
            sw3.Close();
            tw3.Close();
            StaticParameter.GARA = GARA;
        }
        /// <summary>
        /// Double version with the same ratio bands and values as the float overload, returned
        /// through the out parameter instead of StaticParameter.
        /// </summary>
        public static void DEFGRA(int KDZ, int LABC, double BC, double HC, double FC, double ZL, out double GARA)
        {
            double NY = 1000 * ZL / (FC * BC * HC);
            FileStream fs3 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter sw3 = new StreamWriter(fs3, Encoding.GetEncoding("GB2312"));
            FileStream ff3 = new FileStream("text8.tex", FileMode.Append, FileAccess.Write);
            StreamWriter tw3 = new StreamWriter(ff3);
            sw3.WriteLine(@"\begin{tabbing}");
            if (KDZ == 1)
            {
                if (NY < 0)
                {
                    if (LABC == 1)
                    {
                        sw3.WriteLine(@"\hspace{4em}\= 抗震设计,\ A类建筑,\ 后续使用所限30年,\ $\gamma_{Ra}=0.85\gamma_{RE}=0.85\times0.85=0.7225$\\");
                        GARA = 0.7225;
                    }
                    else if (LABC == 2)
                    {
                        sw3.WriteLine(@"\hspace{4em}\= 抗震设计,\ B类建筑,\ 后续使用所限40年,\ $\gamma_{Ra}=\gamma_{RE}=0.85$\\");
                        GARA = 0.85;
                    }
                    else
                    {
                        sw3.WriteLine(@"\hspace{4em}\= 抗震设计,\ C类建筑,\ 后续使用所限50年,\ $\gamma_{Ra}=\gamma_{RE}=0.85$\\");
                        GARA = 0.85;
                    }
                }
                else if (NY >= 0 && NY < 0.15)
                {
                    sw3.WriteLine(@"\hspace{{4em}}\=\ 轴压比$n=\frac{{N}}{{f_cA}}=\frac{{{0,11:F0} }}{{{1,4:F1}\times{2,9:F0} }}={3,5:F3}$\\[9pt]",
                        1000 * ZL, FC, BC * HC, NY);
                    if (LABC == 1)
                    {
                        sw3.WriteLine(@"\>抗震设计,\ A类建筑,\ 后续使用所限30年,\ $\gamma_{Ra}=0.85\gamma_{RE}=0.85\times0.75=0.6375$\\");
                        // The float literal widens to a double slightly off 0.6375, unlike the
                        // plain double literals in the other branches.
                        GARA = 0.6375f;
                    }
                    else if (LABC == 2)
                    {
                        sw3.WriteLine(@"\>抗震设计,\ B类建筑,\ 后续使用所限40年,\ $\gamma_{Ra}=\gamma_{RE}=0.75$\\");
                        GARA = 0.75;
                    }
                    else
                    {
                        sw3.WriteLine(@"\>抗震设计,\ C类建筑,\ 后续使用所限50年,\ $\gamma_{Ra}=\gamma_{RE}=0.75$\\");
                        GARA = 0.75;
                    }
                }
                else
                {
                    if (NY <= 10)
                    {
                        sw3.WriteLine(@"\hspace{{4em}}\=\ 轴压比$n=\frac{{N}}{{f_cA}}=\frac{{{0,11:F0} }}{{{1,4:F1}\times{2,9:F0} }}={3,5:F3}$\\[9pt]",
                            1000 * ZL, FC, BC * HC, NY);
                    }
                    else if (NY > 10)
                    {
                        sw3.WriteLine(@"\hspace{4em}\= 轴压比未知，偏安全假设轴压比大于0.15\\");
                    }
                    if (LABC == 1)
                    {
                        sw3.WriteLine(@"\>抗震设计,\ A类建筑,\ 后续使用所限30年,\ $\gamma_{Ra}=0.85\gamma_{RE}=0.85\times0.80=0.68$\\");
                        GARA = 0.68f;
                    }
                    else if (LABC == 2)
                    {
                        sw3.WriteLine(@"\>抗震设计,\ B类建筑,\ 后续使用所限40年,\ $\gamma_{Ra}=\gamma_{RE}=0.80$\\");
                        GARA = 0.8f;
                    }
                    else
                    {
                        sw3.WriteLine(@"\>抗震设计,\ C类建筑,\ 后续使用所限50年,\ $\gamma_{Ra}=\gamma_{RE}=0.80$\\");
                        GARA = 0.8f;
                    }
                }
                tw3.WriteLine(" 抗震设计：{0}, γRa={1,7:F4}", Function2.LABCtext(LABC), GARA);
            }
            else
            {
                sw3.WriteLine(@"\hspace{4em}\= 非抗震设计\\");
                tw3.WriteLine(" 非抗震设计");
                GARA = 0;
            }
            sw3.WriteLine(@"\end{tabbing}");
            sw3.Close();
            tw3.Close();
        }
    }
}

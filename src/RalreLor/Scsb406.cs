/*
 * Checks the bending capacity of a reinforced concrete beam strengthened with a steel plate bonded
 * under the soffit, and optionally a plate or section on top. Each step is written as LaTeX to
 * temp9.tex in GB2312 and as plain lines to text8.tex. CALLAREL0406 starts from the original
 * capacity and finds the compression depth through the plate strain factor ψsp, then limits x,
 * takes moments and caps the gain. CALLAREL0202 solves a strain-compatibility quadratic that uses
 * the cracked-section strain from the moment carried before strengthening. Both close their
 * writers before each outside call, then reopen them in append mode.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using CALLAREL;
namespace RalreLor
{
	//Declaration
	internal class Scsb406
	{



        /// <summary>
        /// 3.钢筋混凝土结构构件计算(按受弯构件)
        /// </summary>






        //输入1 加固前已有承载力
        public static void CALLAREL0406(int KEYID,
                                   string NMGJ,
                                   int IB,
                                   int IH,
                                   int IBF,
                                   int IHF,
                                   int IA,
                                   int IAB,
                                   int ICS,
                                   int ISS,
                                   int IT,
                                   int KDP,
                                   int KDZ, int LABC,
                                   int IQH,
                                   double IAA,
                                   double AS,
                                   double ASB,
                                   double ASPB,
                                   double XM0,
                                   double ASP)
        {

            // Lengths such as IB, IH, IA, IAB, IBF and IHF are in mm, and steel areas are in mm².
            // XM0 is in kN·m, since it is multiplied by 10⁶ before being mixed with N·mm terms.
            // KDZ selects non-seismic (0) or seismic handling, and IAA is the depth of an angle's
            // centroid above the soffit (0 for a flat plate). Moments held in MU0 and MUB are in
            // N·mm and are only divided by 10⁶ when printed. Of the many locals declared here,
            // only a few take part in the calculation.
            double X, FC0, FY0, FSP, AEF, ES, FBD, FSD, FSE, ZKHL, XSP, RES, XIB, BM, JRS, DX1,
            SMA, SMB, B0, D0, EPSU, EP0, X1, X2, HF, A2, AF, AAA, BA, AF1, BA1, EPSS,
            FSP1, AEF1, SMBA, X2A, XIB1, MUB, MU0, ASA, BMAX1, C, F, TEP, TBF, SM, AZ, cfhfa, cfhfa0,
            cfhfas, cfhfas0, susm, CFH, SMMD, FTM0, DF1, EP;
            int I, J, K, IAF, NN, IBF1, KQH, KJCH;
            string TXT;


            //实心梁
            X = ICS;
            // FC0 and FY0 take the places of f_c0 and f_y in every force sum below, and the bar
            // strength is used for both tension and compression steel. X keeps the concrete grade
            // for the rest of the method and is passed again when the tensile strength is fetched
            // near the end.
            FC0 = Rallaren0.GETFCD(X);
            FY0 = RcmTROS0.GETFSD(ISS);
            // ZKHL is h0 = h − a. It is used as the lever of the tension steel when the initial
            // plate strain is formed, and as the depth in the 0.85ξb cap on x.
            ZKHL = IH - IA;
            // ES is used only in the initial plate strain, as the modulus of the original bars.
            ES = Rallaren0.GETES(ISS);
            // EP takes the place of E_sp in the ψsp expressions, so the plate strain at yield is
            // FSP / 206000.
            EP = 206000;
            double PK;
            // RES fills the α1 slot of every concrete block force. It is 1.0 up to C50 and 0.94
            // from C80, and linear in between. For example, C65 gives 1.0 − 0.06 × 15/30 = 0.97.
            if (X <= 50)
            {
                RES = 1;
            }
            else if (X >= 80)
            {
                RES = 0.94;
            }
            else
            {
                RES = 1.0 - 0.06 * (X - 50) / (80 - 50);
            }

            // XIB is compared as ξb. Later, x/h0 may not exceed 0.85·XIB, or x is replaced by
            // 0.85·XIB·ZKHL.
            XIB = Rcmbm.CKMAX(X, ISS);
            var NMGJ1 = "粘钢板加固梁正截面受弯承载力复核";

            int H1, YY, YY1;
            //写报告




            Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, KEYID, NMGJ, NMGJ1);

            int I1;
            string TXT1, TXTM;
            // temp9.tex is appended to, so earlier report lines survive. text8.tex is opened with
            // Create, which truncates any previous plain-text summary at the start of each run.
            FileStream F1 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter F2 = new StreamWriter(F1, Encoding.GetEncoding("GB2312"));
            FileStream F3 = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
            StreamWriter F4 = new StreamWriter(F3);

            F2.WriteLine("四、输入信息" + @"\\");
            F2.WriteLine("1、原构件信息" + @"\\");
            F2.WriteLine(@"\begin{tabbing}");
            F2.WriteLine(@"\hspace{{4em}}\= 截面宽度：\ $b={0,4}mm$" + @"\\", (object)IB);
            F2.WriteLine(@"\>截面高度：  \ $h={0,4}mm$" + @"\\", (object)IH);
            F2.WriteLine(@"\>截面受压翼缘宽度：\ $b'_f={0,4}mm$" + @"\\", (object)IBF);
            F2.WriteLine(@"\>截面受压翼缘高度：\ $h'_f={0,4}mm$" + @"\\", (object)IHF);
            F2.WriteLine(@"\>受拉钢筋合力点至砼近边距离：\ $a={0,3}mm$" + @"\\", (object)IA);
            // The compression-steel cover a′ is echoed only when more than 0.1 mm² of compression
            // steel is given. IAB is still used in every lever arm and in the 2a′ test either way.
            if (ASB > 0.1)
            {
                F2.WriteLine(@"\>受压钢筋合力点至砼近边距离：\ $a'={0,3}mm$" + @"\\", (object)IAB);
            }
            // Only the values 1 and 2 print a row count. Any other KDP value adds no line and has
            // no effect on the calculation.
            if (KDP == 1)
            {
                F2.WriteLine(@"\>受拉钢筋排数：\ 1排" + @"\\");
            }
            else if (KDP == 2)
            {
                F2.WriteLine(@"\>受拉钢筋排数：\ 2排" + @"\\");
            }
            F2.WriteLine(@"\>混凝土强度等级：\ C{0,2}\\", (object)ICS);
            // Grades up to 300 are labelled HPB and higher ones HRB. This only changes the label;
            // FY0 comes from the grade number itself.
            if (ISS <= 300)
            {
                F2.WriteLine(@"\>钢筋强度等级：  \ HPB{0,3}\\", (object)ISS);
            }
            else
            {
                F2.WriteLine(@"\>钢筋强度等级：  \ HRB{0,3}\\", (object)ISS);
            }
            F2.WriteLine(@"\>受拉钢筋截面积：\ $A_s={0,7:F1}mm^2$" + @"\\", (object)AS);
            F2.WriteLine(@"\>受压钢筋截面积：\ $A'_s={0,7:F1}mm^2$" + @"\\", (object)ASB);
            F2.WriteLine(@"\end{tabbing}");

            F2.WriteLine("2、加固信息" + @"\\");
            F2.WriteLine(@"\begin{tabbing}");
            // FSP is fetched from the plate grade code before the label is chosen. Codes 1 to 5
            // print a grade name, and any other code prints none, but FSP is still used as
            // fetched.
            FSP = Rallaren0.GETFA(IQH);
            if (IQH == 1)
            {
                F2.WriteLine(@"\hspace{4em}\= 加固用型钢强度等级：  \ Q235" + @"\\");
            }
            else if (IQH == 2)
            {
                F2.WriteLine(@"\hspace{4em}\= 加固用型钢强度等级：  \ Q345" + @"\\");
            }
            else if (IQH == 3)
            {
                F2.WriteLine(@"\hspace{4em}\= 加固用型钢强度等级：  \ Q390" + @"\\");
            }
            else if (IQH == 4)
            {
                F2.WriteLine(@"\hspace{4em}\= 加固用型钢强度等级：  \ Q420" + @"\\");
            }
            else if (IQH == 5)
            {
                F2.WriteLine(@"\hspace{4em}\= 加固用型钢强度等级：  \ Q460" + @"\\");
            }

            F2.WriteLine(@"\>梁顶配置受压型钢或角钢截面面积：\ $A'_{{sp}}={0,9:F2}mm^2$" + @"\\", (object)ASPB);
            F2.WriteLine(@"\>梁底补强加固钢板截面积$A_{{sp}}={0,9:F2}mm^2$" + @"\\", (object)ASP);
            F2.WriteLine(@"\>梁底补强加固钢板厚度$t_{{sp}}={0,4}mm$" + @"\\", (object)IT);
            // The printed note says a flat plate is entered with 0. IAA == 0 is the test that
            // later picks formulas levered from h instead of h − a_a.
            F2.WriteLine(@"\>梁底角钢重心至梁底距离：\ $a_a={0,3}mm$,\ (钢板应输入0)" + @"\\", (object)IAA);
            F2.WriteLine(@"\end{tabbing}");

            F2.WriteLine("3、荷载和地震设防信息" + @"\\");
            F2.WriteLine(@"\begin{tabbing}");
            // Both writers are closed, which flushes them, before Scsc403.DEFMGRA runs. They are
            // then reopened in append mode, so anything in the files at that point, including what
            // the call adds, is kept.
            F4.Close();
            F2.Close();
            double GAMRA, GAMRE, ABC;
            // ABC comes back from Scsc403.DEFMGRA and is used wherever the printed formulas show
            // γ_Ra. It appears only in the branches taken when KDZ is not 0.
            Scsc403.DEFMGRA(KDZ, LABC, 1, out ABC);
            F1 = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            F2 = new StreamWriter(F1, Encoding.GetEncoding("GB2312"));
            F3 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
            F4 = new StreamWriter(F3);

            // XM0 is printed in kN·m as the moment already on the beam. It also decides, through
            // the 0.01 threshold below, whether a plate pre-strain is computed.
            F2.WriteLine(@"\>加固前原作用弯矩标准值:\ $M_0={0,9:F2}kN\bullet m$" + @"\\", (object)XM0);

            F2.WriteLine(@"\end{tabbing}");

            F2.WriteLine("五、计算系数" + @"\\");
            F2.WriteLine(@"\hspace{{2em}}1、混凝土抗压强度$f_{{c0}}={0,4:F1}N/mm^2$" + @"\\", (object)FC0);
            F2.WriteLine(@"\hspace{{2em}}2、钢筋抗拉、抗压强度$f_{{y}}=f'_{{y}}={0,4:F0}N/mm^2$" + @"\\", (object)FY0);
            // This uses the same 0.01 kN·m threshold as the later strain step, so the printed
            // remark always matches the εsp,0 actually used.
            if (XM0 > 0.01)
            {
                F2.WriteLine(@"\hspace{{2em}}3、钢板强度设计值$f_{{sp}}={0,4:F0}N/mm^2$,\ 考虑二次受力影响" + @"\\", (object)FSP);
            }
            else
            {
                F2.WriteLine(@"\hspace{{2em}}3、钢板强度设计值$f_{{sp}}={0,4:F0}N/mm^2$,\ 不考虑二次受力影响" + @"\\", (object)FSP);
            }


            F2.WriteLine("六、计算" + @"\\");

            // The plain-text summary gets a single geometry line. From here on it receives only
            // one-line results, while temp9.tex receives the full working.
            F4.WriteLine(" b={0,5}mm, h={1,5}mm, b'f={2,5}mm, h'f={3,5}mm, a={4,3}mm, a'={5,3}mm",
                IB, IH, IBF, IHF, IA, IAB);

            F2.WriteLine("1、计算原梁受弯承载力" + @"\\[9pt]");
            // The writers are closed again before the original-capacity routines run. Every branch
            // below reopens them in append mode before anything more is written.
            F4.Close();
            F2.Close();

            //不考虑地震的情况
            if (KDZ == 0)
            {
                // BMMU0 returns the original capacity in BM in N·mm, because it is divided by 10⁶
                // for printing. It also sets YY1, which is tested below to stop the check for an
                // over-reinforced beam.
                Bmmu0.BMMU0(IA,
                          IAB,
                          IB,
                          IH,
                          IBF,
                          IHF,
                          ICS, 
                          ISS,
                          out YY,
                          out YY1,
                          AS,
                          ASB,
                          FC0,
                          out BM);
                MU0 = BM;
                F1 = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
                F2 = new StreamWriter(F1, Encoding.GetEncoding("GB2312"));
                F3 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
                F4 = new StreamWriter(F3);

            }

            //地震情况
            else
            {


                // Seismic code 1 with LABC up to 2 uses BMMU0AB, and its BM is taken as MU0
                // directly. Any other non-zero KDZ, or a larger LABC, uses the non-seismic BMMU0
                // and then divides by 0.75.
                if (KDZ == 1 && LABC <= 2)
                {
                    Bmmu0AB.BMMU0AB(LABC,
                               IA,
                               IAB,
                               IB,
                               IH,
                               IBF,
                               IHF,
                               ICS,
                               ISS,
                               out YY1, AS, ASB, out BM);
                    MU0 = BM;
                    F1 = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
                    F2 = new StreamWriter(F1, Encoding.GetEncoding("GB2312"));
                    F3 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
                    F4 = new StreamWriter(F3);
                }
                else
                {
                    Bmmu0.BMMU0(IA,
                          IAB,
                          IB,
                          IH,
                          IBF,
                          IHF,
                          ICS,
                          ISS,
                          out YY,
                          out YY1,
                          AS,
                          ASB,
                          FC0,
                          out BM);
                    double MU0EF;
                    // For example, BM = 150 × 10⁶ N·mm gives MU0EF = 200 × 10⁶ N·mm, printed as
                    // 150.00/0.75 = 200.00 kN·m. This becomes MU0.
                    MU0EF = BM / 0.75;

                    F1 = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
                    F2 = new StreamWriter(F1, Encoding.GetEncoding("GB2312"));
                    F3 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
                    F4 = new StreamWriter(F3);
                    F2.WriteLine(@"原梁抗震受弯承载力$M_{{u0E}}=M_{{u0}}/\gamma_{{Ra}}={0,8:F2}/0.75={1,8:F2}kN\bullet m$\\[9pt]",
                    BM / 1E06, MU0EF / 1E06);
                    F4.WriteLine(" 原梁抗震受弯承载力 Mu0E=Mu0/γRa={0,8:F2}/0.75={1,8:F2}kN·m",
                    BM / 1E06, MU0EF / 1E06);
                    MU0 = MU0EF;
                }




            }
            // YY1 comes from whichever capacity routine ran above. When it is positive, the method
            // writes the over-reinforced message, stores it as the summary and jumps straight to
            // the closing steps. No strengthened capacity is then computed.
            if (YY1 > 0)
            {
                F2.WriteLine(@"原梁已经是超筋梁，仅梁底加强不能提高梁的受弯承载力" + @"\\[9pt]");
                F4.WriteLine(" 原梁已经是超筋梁，仅梁底加强不能提高梁的受弯承载力");
                TXT1 = "原梁已经是超筋梁，仅梁底加强不能提高梁的受弯承载力";
                goto LL40;
            }

            //已经判定没有超筋梁

            F2.WriteLine("2、计算加固梁受弯承载力" + @"\\[9pt]");
            // For example, a 250 × 600 section with As = 1500 mm² gives CFH = 1500/75000 = 0.02.
            // This ratio is the lookup key for α_sp.
            if (XM0 > 0.01)
            {
                CFH = AS / (0.5 * IB * IH);
                SMMD = ScsbmF.CALALFF(1, CFH);
                // The strain computed next is εsp,0 = α_sp·M0·10⁶/(Es·As·h0), with M0 converted
                // from kN·m to N·mm. For example, α = 0.7, M0 = 100, Es = 200000, As = 1000 and h0
                // = 500 give 7 × 10⁷ / 10¹¹ = 7 × 10⁻⁴. The report prints this scaled by 10⁴ as
                // 7.000 × 10⁻⁴.
                F2.WriteLine(@"查GB50367-2013表9.2.9，得$\alpha_{{sp}}={0,5:F2}$" + @"\\[9pt]", (object)SMMD);
                //初始应变
                EP0 = SMMD * 1.0E06 * XM0 / (ES * AS * ZKHL);
                F2.WriteLine(@"$\epsilon_{sp,0}=\frac{\alpha_{sp}M_{0k}}{E_sA_sh_0}$");
                F2.WriteLine(@"$=\frac{{{0,5:F2}\times{1,7:F2}\times10^6}}{{{2,8:F0}\times{3,7:F1}\times{4,4}}}={5,8:F3}\times10^{{-4}}$" + @"\\[9pt]",
                SMMD, XM0, ES, AS, IH - IA, EP0 * 10000);
                F4.WriteLine(" εsp0=αsp×M0k/(Es×As×h0)={0,10:F8}", EP0);
            }
            else
            {
                // When there is no preload, the pre-strain is zero, so ψsp below depends only on
                // h/x and the plate yield strain.
                EP0 = 0;
                F2.WriteLine(@"不考虑二次受力影响,\ 取$\epsilon_{sp,0}=0.0$" + @"\\[9pt]");
                F4.WriteLine(" 不考虑二次受力影响, 取εsp0=0.0");
            }
            F2.WriteLine(@"由《混凝土结构加固设计规范》GB50367-2013式(9.2.3-2),\ 先假设$\psi_{sp}=1.0$" + @"\\[9pt]");
            // ψsp starts at 1.0, which means the plate is taken at full strength for the first
            // estimate of x. It is still 1.0 when the 2a′ branch below uses it.
            JRS = 1.0;
            // A flange no wider than the web is treated as a rectangle of width b. Otherwise the
            // neutral axis is first assumed to lie within the flange, using width b′f.
            if (IBF <= IB)
            {

                //受拉区粘钢板
                if (KDZ == 0)
                {
                    F2.WriteLine(@"$x_0=\frac{\psi_{sp}f_{sp}A_{sp}+f_{y0}A_{s0}-f'_{y0}A'_{s0}-f'_{sp}A'_{sp}}{\alpha_1f_{c0}b}$" + @"\\[9pt]");
                    // This is horizontal equilibrium solved for x. For example, ψ = 1, fsp = 215,
                    // Asp = 600, fy = 360, As = 1200, no compression steel or plate, α1 = 1, fc =
                    // 14.3 and b = 250 give (129000 + 432000)/3575 = 156.9 mm.
                    X1 = (JRS * FSP * ASP + FY0 * AS - FY0 * ASB - FSP * ASPB) / (RES * FC0 * IB);
                    F2.WriteLine(@"$\indent=\frac{{{0,5:F2}\times{1,4:F0}\times{2,9:F1}+{3,4:F0}\times{4,9:F1}-{5,4:F0}\times{6,9:F1}-{7,4:F0}\times{8,9:F1} }}{{{9,4:F2}\times{10,4:F1}\times{11,4}}}={12,7:F1}mm$" + @"\\[9pt]",
                      JRS, FSP, ASP, FY0, AS, FY0, ASB, FSP,
                      ASPB, RES, FC0, IB, X1);
                    F4.WriteLine(" x0=(ψsp×Fpy×Asp+Fy×As-Fy×Asb-Fpy×Aspb)/(α1×Fc×B)={0,7:F1}mm", X1);
                }
                else
                {
                    //地震
                    F2.WriteLine(@"$x_0=\frac{\gamma_{Ra}\psi_{sp}f_{sp}A_{sp}+f_{y0}A_{s0}-f'_{y0}A'_{s0}-\gamma_{Ra}f'_{sp}A'_{sp}}{\alpha_1f_{c0}b}$" + @"\\[9pt]");
                    // In the seismic form only the two plate terms are multiplied by γ_Ra (ABC).
                    // The bar and concrete terms are the same as in the non-seismic expression.
                    X1 = (ABC * JRS * FSP * ASP + FY0 * AS - FY0 * ASB - ABC * FSP * ASPB) / (RES * FC0 * IB);

                    F2.WriteLine(@"$\indent=\frac{{{0,6:F4}\times{1,5:F2}\times{2,4:F0}\times{3,9:F1}+{4,4:F0}\times{5,9:F1}-{6,4:F0}\times{7,9:F1}-{8,6:F4}\times{9,4:F0}\times{10,9:F1} }}{{{11,4:F2}\times{12,4:F1}\times{13,4}}}={14,7:F1}mm$" + @"\\[9pt]",
                      ABC, JRS, FSP, ASP, FY0, AS, FY0, ASB, ABC, FSP,
                      ASPB, RES, FC0, IB, X1);
                    F4.WriteLine(" x0=(γRa×ψsp×Fpy×Asp+Fy×As-Fy×Asb-γRa×Fpy×Aspb)/(α1×Fc×B)={0,7:F1}mm", X1);
                }

            }
            else
            {
                if (KDZ == 0)
                {
                    //受拉区粘钢板
                    F2.WriteLine(@"$x_0=\frac{\psi_{sp}f_{sp}A_{sp}+f_{y0}A_{s0}-f'_{y0}A'_{s0}-f'_{sp}A'_{sp}}{\alpha_1f_{c0}b'_f}$" + @"\\[9pt]");
                    // This is a first trial with the full flange width. It is kept only if the
                    // resulting x does not pass the flange depth.
                    X1 = (JRS * FSP * ASP + FY0 * AS - FY0 * ASB - FSP * ASPB) / (RES * FC0 * IBF);
                    F2.WriteLine(@"$\indent=\frac{{{0,5:F2}\times{1,4:F0}\times{2,9:F1}+{3,4:F0}\times{4,9:F1}-{5,4:F0}\times{6,9:F1}-{7,4:F0}\times{8,9:F1} }}{{{9,4:F2}\times{10,4:F1}\times{11,4}}}={12,7:F1}mm$" + @"\\[9pt]",
                      JRS, FSP, ASP, FY0, AS, FY0, ASB, FSP,
                      ASPB, RES, FC0, IBF, X1);
                    F4.WriteLine(" x0=(ψsp×Fpy×Asp+Fy×As-Fy×Asb-Fpy×Aspb)/(α1×Fc×B'f)={0,7:F1}mm", X1);

                    // If x lies below the flange, x is solved again over the web width. The
                    // overhang force α1·fc0·(b′f − b)·h′f is moved to the resisting side, so the
                    // web block carries only the remainder.
                    if (X1 > IHF)
                    {
                        F2.WriteLine(@"求出的$x_0>h'_f$\, 不符合假定，重求" + @"\\[9pt]");
                        F2.WriteLine(@"$x_0=\frac{\psi_{sp}f_{sp}A_{sp}+f_{y0}A_{s0}-\alpha_1f_{c0}(b'_f-b)h'_f-f'_{y0}A'_{s0}-f'_{sp}A'_{sp}}{\alpha_1f_{c0}b}$" + @"\\[9pt]");
                        X1 = (JRS * FSP * ASP + FY0 * AS - RES * FC0 * (IBF - IB) * IHF - FY0 * ASB - FSP * ASPB) / (RES * FC0 * IB);
                        F2.WriteLine(@"\begin{small}");
                        F2.WriteLine(@"$\indent=\frac{{{0,5:F2}\times{1,4:F0}\times{2,9:F1}+{3,4:F0}\times{4,9:F1}-{5,4:F2}\times{6,4:F1}\times({7,4}-{8,4})\times{9,3}-{10,4:F0}\times{11,9:F1}-{12,4:F0}\times{13,9:F1} }}{{{14,4:F2}\times{15,4:F1}\times{16,4}}}$"+@"\\[9pt]",
                          JRS, FSP, ASP, FY0, AS, RES, FC0, IBF, IB, IHF, FY0, ASB, FSP, ASPB, RES, FC0, IB);
                        F2.WriteLine(@"\end{small}");
                        F2.WriteLine(@"$\indent={0,7:F1}mm$" + @"\\[9pt]", X1);
                        F4.WriteLine(" x0=(ψsp×Fpy×Asp+Fy×As+α1×Fc×(B'f-B)h'f-Fy×Asb-Fpy×Aspb)/(α1×Fc×B)={0,7:F1}mm", X1);
                    }
                }
                else
                {
                    //受拉区粘钢板
                    F2.WriteLine(@"$x_0=\frac{\gamma_{Ra}\psi_{sp}f_{sp}A_{sp}+f_{y0}A_{s0}-f'_{y0}A'_{s0}-\gamma_{Ra}f'_{sp}A'_{sp}}{\alpha_1f_{c0}b'_f}$" + @"\\[9pt]");
                    X1 = (ABC * JRS * FSP * ASP + FY0 * AS - FY0 * ASB - ABC * FSP * ASPB) / (RES * FC0 * IBF);
                    F2.WriteLine(@"$\indent=\frac{{{0,6:F4}\times{1,5:F2}\times{2,4:F0}\times{3,9:F1}+{4,4:F0}\times{5,9:F1}-{6,4:F0}\times{7,9:F1}-{8,6:F4}\times{9,4:F0}\times{10,9:F1} }}{{{11,4:F2}\times{12,4:F1}\times{13,4}}}={14,7:F1}mm$" + @"\\[9pt]",
                      ABC, JRS, FSP, ASP, FY0, AS, FY0, ASB, ABC, FSP,
                      ASPB, RES, FC0, IBF, X1);
                    F4.WriteLine(" x0=(γRa×ψsp×Fpy×Asp+Fy×As-Fy×Asb-γRa×Fpy×Aspb)/(α1×Fc×B'f)={0,7:F1}mm", X1);
                    if (X1 > IHF)
                    {
                        F2.WriteLine(@"求出的$x_0>h'_f$\, 不符合假定，重求" + @"\\[9pt]");
                        F2.WriteLine(@"$x_0=\frac{\gamma_{Ra}\psi_{sp}f_{sp}A_{sp}+f_{y0}A_{s0}-\alpha_1f_{c0}(b'_f-b)h'_f-f'_{y0}A'_{s0}-\gamma_{Ra}f'_{sp}A'_{sp}}{\alpha_1f_{c0}b}$" + @"\\[9pt]");
                        X1 = (ABC * JRS * FSP * ASP + FY0 * AS - RES * FC0 * (IBF - IB) * IHF - FY0 * ASB - ABC * FSP * ASPB) / (RES * FC0 * IB);
                        F2.WriteLine(@"\begin{small}");
                        F2.WriteLine(@"$\indent=\frac{{{0,6:F4}\times{1,5:F2}\times{2,4:F0}\times{3,9:F1}+{4,4:F0}\times{5,9:F1}-{6,4:F2}\times{7,4:F1}\times({8,4}-{9,4})\times{10,3}-{11,4:F0}\times{12,9:F1}-{13,6:F4}\times{14,4:F0}\times{15,9:F1} }}{{{16,4:F2}\times{17,4:F1}\times{18,4}}}$" + @"\\[9pt]",
                        ABC, JRS, FSP, ASP, FY0, AS, RES, FC0, IBF, IB, IHF, FY0, ASB, ABC, FSP, ASPB, RES, FC0, IB);
                        F2.WriteLine(@"\end{small}");
                        F2.WriteLine(@"$\indent={0,7:F1}mm$" + @"\\[9pt]", X1);
                        F4.WriteLine(" x0=(γRa×ψsp×Fpy×Asp+Fy×As+α1×Fc×(B'f-B)h'f-Fy×Asb-γRa×Fpy×Aspb)/(α1×Fc×B)={0,7:F1}mm", X1);
                    }
                }
            }

            // If x is less than 2a′, the compression block is taken to sit at the compression
            // steel. Moments are then taken about that steel, and x is set to 2a′ only so that it
            // can be reported.
            if (X1 < 2 * IAB)
            {
                F2.WriteLine(@"$x_0<2a'$,\ 取$\psi_{sp}=1$,\ 对受压钢筋合力点起矩，得："+@"\\[5pt]");
                F4.WriteLine(" x0<2a', 取ψsp=1, 对受压钢筋合力点起矩，得：");
                X2 = 2.0 * IAB;
                if (KDZ == 0)
                {
                    F2.WriteLine(@"$M_u=f_{y0}A_{s0}(h_{01}-a')+\psi_{sp}f_{sp}A_{sp}(h-a_a-a')+f'_{sp}A'_{sp}a'$" + @"\\[9pt]");
                    // The levers are measured from the compression steel: tension bars at h − a −
                    // a′, bottom plate at h − a_a − a′, and top plate at a′. ψsp is still 1.0
                    // here, so the plate acts at full strength.
                    MUB = FY0 * AS * (IH - IA - IAB) + JRS * FSP * ASP * (IH - IAA - IAB) + FSP * ASPB * IAB;
                    F2.WriteLine(@"\indent$={0,4:F0}\times{1,7:F1}\times({2,4}-{3,4})+{4,7:F3}\times{5,4:F0}\times{6,7:F2}\times({7,4}-{8,4})+{9,4:F0}\times{10,9:F1}\times{11,4}$" + @"\\[9pt]",
                           FY0, AS, IH - IA, IAB, JRS, FSP, ASP, IH, IAA + IAB, FSP, ASPB, IAB);

                    F2.WriteLine(@"\indent$={0,7:F2}\times10^6N\bullet mm={1,7:F2}kN\bullet m$" + @"\\[9pt]",
                    MUB / 1E06, MUB / 1E06);
                    F4.WriteLine(" Mu=Fy0×As0×(h0-a')+ψsp×Fsp×Asp×(h-a')+Fsp×A'sp×a'={0,7:F2}kN·m", MUB / 1E06);
                }
                else
                {
                    //地震
                    F2.WriteLine(@"$M_u=f_{y0}A_{s0}(h_{01}-a')/\gamma_{Ra}+\psi_{sp}f_{sp}A_{sp}(h-a_a-a')+f'_{sp}A'_{sp}a'$" + @"\\[9pt]");
                    // In this seismic form, only the bar term is divided by γ_Ra. The plate terms
                    // keep their non-seismic values.
                    MUB = FY0 * AS * (IH - IA - IAB) / ABC + JRS * FSP * ASP * (IH - IAA - IAB) + FSP * ASPB * IAB;
                    F2.WriteLine(@"\indent$={0,4:F0}\times{1,7:F1}\times({2,4}-{3,4})/{4,6:F4}+{5,7:F3}\times{6,4:F0}\times{7,7:F2}\times({8,4}-{9,4})+{10,4:F0}\times{11,9:F1}\times{12,4}$" + @"\\[9pt]",
                           FY0, AS, IH - IA, IAB, ABC, JRS, FSP, ASP, IH, IAA + IAB, FSP, ASPB, IAB);
                    F2.WriteLine(@"\indent$={0,7:F2}\times10^6N\bullet mm={1,7:F2}kN\bullet m$" + @"\\[9pt]",
                          MUB / 1E06, MUB / 1E06);
                    F4.WriteLine(" Mu=Fy0×As0×(h0-a')/γRa×+ψsp×Fsp×Asp×(h-a')+Fsp×A'sp×a'={0,7:F2}kN·m", MUB / 1E06);
                }

            }
            else
            {

                //按粘钢板强度达到抗压强度后复核截面
                F2.WriteLine(@"由初次求得的$x_0$求$\psi_{sp}$" + @"\\[9pt]");
                // A flat plate (IAA == 0) measures the strain ratio from the full height h. An
                // angle measures it from h − a_a, the depth of its centroid.
                if (IAA == 0)
                {
                    F2.WriteLine(@"$\psi_{sp}=\frac{0.8\epsilon_{cu}h/x_0-\epsilon_{cu}-\epsilon_{sp,0}}{f_{sp}/E_{sp}}$" + @"\\[9pt]");
                    // ψsp is the plate strain at 0.8·εcu·h/x − εcu − εsp,0, divided by the plate
                    // yield strain fsp/Esp. For example, h = 600, x = 150, εsp,0 = 0 and fsp = 215
                    // give (0.01056 − 0.0033)/0.0010437 = 6.96, which the next check caps at 1.
                    JRS = (0.0033 * 0.8 * IH / X1 - 0.0033 - EP0) / (FSP / EP);
                    F2.WriteLine(@"\indent$=\frac{{0.8\times0.0033\times{0,4}/{1,7:F1}-0.0033-{2,6:F3}\times10^{{-4}}}}{{{3,4:F0}/{4,8:F0} }}={5,9:F5}$"+@"\\[9pt]",
                          IH, X1, EP0 * 1E04, FSP, EP, JRS);
                    F4.WriteLine(" ψsp=(0.8×0.0033×h/x0-0.0033-εsp0)/(Fpy/Esp)={0,9:F5}", JRS);
                }
                else
                {
                    F2.WriteLine(@"$\psi_{sp}=\frac{0.8\epsilon_{cu}h_0/x_0-\epsilon_{cu}-\epsilon_{sp,0}}{f_{sp}/E_{sp}}$" + @"\\[9pt]");
                    JRS = (0.0033 * 0.8 * (IH - IAA) / X1 - 0.0033 - EP0) / (FSP / EP);
                    F2.WriteLine(@"\indent$=\frac{{0.8\times0.0033\times{0,4}/{1,7:F1}-0.0033-{2,6:F3}\times10^{{-4}}}}{{{3,4:F0}/{4,8:F0} }}={5,7:F4}$"+@"\\[9pt]",
                          IH - IAA, X1, EP0 * 1E04, FSP, EP, JRS);
                    F4.WriteLine(" ψsp=(0.8×0.0033×h0/x0-0.0033-εsp0)/(Fpy/Esp)={0,7:F3}", JRS);
                }
                // A ψsp above 1 is capped at 1, so the plate never works above its design
                // strength.
                if (JRS > 1)
                {
                    F2.WriteLine(@"$\psi_{sp}>1$,\ 取$\psi_{sp}=1.0$" + @"\\[9pt]");
                    JRS = 1;
                }
                // At exactly 1, the assumption made for the first x holds, so x is reused
                // unchanged.
                if (JRS >= 1)
                {
                    X2 = X1;

                    F2.WriteLine(@"$\psi_{sp}$与原假设的相同,\ $x$不必重算。" + @"\\[9pt]");
                }
                else
                {
                    F2.WriteLine(@"$\psi_{sp}<1$与原假设的不相同,\ 下面重算$x$。" + @"\\[9pt]");

                    // The seismic factor multiplies only the plate terms. The overhang force is
                    // subtracted only for a T-section whose first x was below the flange. The
                    // divisor width is b′f for a T-section whose first x stayed in the flange, and
                    // b in every other case.
                    X2 = ((KDZ == 0 ? 1.0 : ABC) * (JRS * FSP * ASP - FSP * ASPB) + FY0 * AS - FY0 * ASB - (IBF > IB && X1 > IHF ? RES * FC0 * (IBF - IB) * IHF : 0)) / (RES * FC0 * (IBF > IB && X1 <= IHF ? IBF : IB));
                    F4.WriteLine(" x=(ψsp×Fpy×Asp+Fy×As-Fy×Asb-Fpy×Aspb)/(α1×Fc×B)={0,7:F1}mm", X2);
                    F2.WriteLine(@"$x=\frac{{{0,7:F3}\times{1,4:F0}\times{2,7:F1}+{3,4:F0}\times{4,7:F1}-{5,4:F0}\times{6,7:F1}-{7,4:F0}\times{8,7:F1} }}{{{9,4:F2}\times{10,4:F1}\times{11,4}}}={12,7:F1}mm$" + @"\\[9pt]",
                      JRS, FSP, ASP, FY0, AS, FY0, ASB, FSP, ASPB, RES, FC0, IB, X2);
                    F2.WriteLine(@"由求得的$x$求$\psi_{sp}$"+@"\\[9pt]");
                    F2.WriteLine(@"$\psi_{{sp}}=\frac{{0.8\times0.0033\times{0,4}/{1,9:F2}-0.0033-{2,6:F3}\times10^{{-4}}}}{{{3,4:F0}/{4,8:F0} }}$" + @"\\[9pt]",
                      IH, X2, EP0 * 1E04, FSP, EP);
                    // ψsp is recomputed from the new x using the full height h. Whether a_a is
                    // zero or not, this value only decides whether averaging is needed.
                    JRS = (0.0033 * 0.8 * IH / X2 - 0.0033 - EP0) / (FSP / EP);
                    F2.WriteLine(@"$=\frac{{{0,8:F6}-0.0033-{1,8:F6} }}{{{2,4:F0}/{3,8:F0} }}={4,7:F4}$" + @"\\[9pt]",
                      0.0033 * 0.8 * IH / X2, EP0, FSP, EP, JRS);
                    F4.WriteLine(" ψsp=(0.8×0.0033×h/x-0.0033-εsp0)/(Fpy/Esp)={0,7:F3}", JRS);
                    // If the new x makes ψsp reach 1 again, the two estimates would alternate
                    // without settling, so their mean is used. For example, 120 mm and 100 mm give
                    // x = 110 mm. If ψsp stays below 1, the recomputed x is kept.
                    if (JRS >= 1)
                    {
                        X2 = (X1 + X2) / 2;
                        F2.WriteLine(@"取$\psi_{{sp}}=1.0$,\ 代回是无限往复,\ 故取上两次平均值$x={0,7:F1}mm$" + @"\\[9pt]", X2);
                        F4.WriteLine(" 取ψsp=1, 代回是无限往复, 故取上两次平均值x={0,7:F1}mm", X2);

                    }
                }

                // For example, x = 200 mm with h − a_a = 600 mm gives ξ = 0.333. With ξb = 0.518
                // the limit is 0.85 × 0.518 = 0.4403, so the check passes. Otherwise x is replaced
                // by 0.85·ξb·(h − a) before the moment is taken.
                SMA = X2 / (IH - IAA);
                if (SMA <= 0.85 * XIB)
                {
                    F4.WriteLine(" ξ={0,7:F3}≤0.85ξb={1,6:F4}, 满足要求。", SMA, 0.85 * XIB);
                    F2.WriteLine(@"$\xi=\frac{{x}}{{h_0}}=\frac{{{0,7:F1} }}{{{1,4}}}={2,7:F3} \leq \xi_{{fb}}=0.85\xi_b=0.85\times{3,5:F3}={4,6:F4},\ $满足要求。" + @"\\[9pt]",
                    X2, IH - IAA, SMA, XIB, 0.85 * XIB);
                }
                else
                {
                    //超筋梁
                    X2 = 0.85 * XIB * ZKHL;
                    F4.WriteLine(" ξ={0,6:F4}>0.85ξb={1,6:F4}, 是超筋梁，取x=0.85ξbh={2,7:F1}mm", SMA, 0.85 * XIB, X2);
                    F2.WriteLine(@"$\xi={0,5:F3}> \xi_{{b,f}}=0.85\xi_b=0.85\times{1,5:F3}={2,6:F4}$" + @"\\[9pt]", SMA, XIB, 0.85 * XIB);
                    F2.WriteLine(@"属超筋梁,\ 取$x=0.85\xi_bh_0={0,7:F1}mm$" + @"\\[9pt]", X2);
                }
                // In the moment equations that follow, moments are taken about the plate level, h
                // for a flat plate or h − a_a for an angle. The tension plate force therefore
                // drops out, and ψsp affects Mu only through x. The tension bars act a above the
                // plate, at lever −a, or −(a − a_a) for an angle.
                F2.WriteLine(@"由《混凝土结构加固设计规范》GB50367-2013式(9.2.3-1)" + @"\\[9pt]");
                if (IBF <= IB)
                {
                    if (IAA == 0)
                    {
                        if (KDZ == 0)
                        {
                            F2.WriteLine(@"$M_u=\alpha_1f_{c0}bx(h-x/2)+f'_{y0}A'_{s0}(h-a')+f'_{sp}A'_{sp}h-f_{y0}A_{s0}a$" + @"\\[9pt]");
                            // For a flat plate on a rectangular section, the levers from the
                            // soffit are: concrete block at h − x/2, compression bars at h − a′,
                            // top plate at h, and tension bars at −a.
                            MUB = RES * FC0 * IB * X2 * (IH - 0.5 * X2) + FY0 * ASB * (IH - IAB) + FSP * ASPB * IH - FY0 * AS * IA;
                            F2.WriteLine(@"\indent$={0,4:F2}\times{1,4:F1}\times{2,4}\times{3,7:F1}\times({4,4}-{5,7:F1}/2)+{6,4:F0}\times{7,7:F1}\times({8,4}-{9,3})$" + @"\\[9pt]",
                              RES, FC0, IB, X2, IH, X2, FY0, ASB, IH, IAB);

                            F2.WriteLine(@"\indent$+{0,4:F0}\times{1,7:F1}\times{2,4}-{3,4:F0}\times{4,7:F1}\times{5,3}={6,12:F2}kN\bullet m$" + @"\\[9pt]",
                              FSP, ASPB, IH, FY0, AS, IA, MUB / 1E06);
                        }
                        else
                        {
                            //地震
                            F2.WriteLine(@"地震作用下受弯承载力" + @"\\[9pt]");
                            F2.WriteLine(@"$M_{uE}=[\alpha_1f_{c0}bx(h-x/2)+f'_{y0}A'_{s0}(h-a')+\gamma_{Ra}f'_{sp}A'_{sp}h-f_{y0}A_{s0}a]/\gamma_{Ra}$" + @"\\[9pt]");
                            // The top-plate term is multiplied by γ_Ra inside the bracket, and
                            // then the whole bracket is divided by γ_Ra. The net effect is that
                            // the top plate keeps its full value while every other term is
                            // reduced.
                            MUB = ((RES * FC0 * IB * X2 * (IH - 0.5 * X2) + FY0 * ASB * (IH - IAB) + ABC * FSP * ASPB * IH - FY0 * AS * IA) / ABC);
                            F2.WriteLine(@"\indent$=[{0,4:F2}\times{1,4:F1}\times{2,4}\times{3,7:F1}\times({4,4}-{5,7:F1}/2)+{6,4:F0}\times{7,7:F1}\times({8,4}-{9,3})$"+@"\\[9pt]",
                              RES, FC0, IB, X2, IH, X2, FY0, ASB, IH, IAB);
                            F2.WriteLine(@"\indent$+{0,6:F4}\times{1,4:F0}\times{2,7:F1}\times{3,4}-{4,4:F0}\times{5,7:F1}\times{6,3}]/{7,6:F4}={8,12:F2}kN\bullet m$" + @"\\[9pt]",
                              ABC, FSP, ASPB, IH, FY0, AS, IA, ABC, MUB / 1E06);
                        }

                    }
                    else
                    {
                        if (KDZ == 0)
                        {
                            //计入型钢的内力
                            F2.WriteLine(@"$M_u=\alpha_1f_{c0}bx(h_0-x/2)+f'_{y0}A'_{s0}(h_0-a')+f'_{sp}A'_{sp}h_0-f_{y0}A_{s0}(a-a_a)$" + @"\\[9pt]");
                            // With an angle, every lever shifts up by a_a because moments are
                            // taken about the angle centroid. The tension bars' lever becomes a −
                            // a_a.
                            MUB = RES * FC0 * IB * X2 * (IH - IAA - 0.5 * X2) + FY0 * ASB * (IH - IAA - IAB) + FSP * ASPB * (IH - IAA) - FY0 * AS * (IA - IAA);
                            F2.WriteLine(@"\indent$={0,4:F2}\times{1,4:F1}\times{2,4}\times{3,7:F1}\times({4,4}-{5,7:F1}/2)+{6,4:F0}\times{7,7:F1}\times({8,4}-{9,3})$"+@"\\[9pt]",
                          RES, FC0, IB, X2, IH - IAA, X2, FY0, ASB, IH - IAA, IAB);
                            F2.WriteLine(@"\indent$+{0,4:F0}\times{1,7:F1}\times{2,4}-{3,4:F0}\times{4,7:F1}\times{5,4}={6,12:F2}kN\bullet m$" + @"\\[9pt]",
                          FSP, ASPB, IH - IAA, FY0, AS, IA - IAA, MUB / 1E06);
                        }
                        else
                        {
                            //地震作用
                            F2.WriteLine(@"地震作用下受弯承载力" + @"\\[9pt]");
                            F2.WriteLine(@"$M_{uE}=[\alpha_1f_{c0}bx(h_0-x/2)+f'_{y0}A'_{s0}(h_0-a')+\gamma_{Ra}f'_{sp}A'_{sp}h_0-f_{y0}A_{s0}(a-a_a)]/\gamma_{Ra}$" + @"\\[9pt]");
                            MUB = (RES * FC0 * IB * X2 * (IH - IAA - 0.5 * X2) + FY0 * ASB * (IH - IAA - IAB) + ABC * FSP * ASPB * (IH - IAA) - FY0 * AS * (IA - IAA)) / ABC;
                            F2.WriteLine(@"\indent$=[{0,4:F2}\times{1,4:F1}\times{2,4}\times{3,7:F1}\times({4,4}-{5,7:F1}/2)+{6,4:F0}\times{7,7:F1}\times({8,4}-{9,3})$"+@"\\[9pt]",
                          RES, FC0, IB, X2, IH - IAA, X2, FY0, ASB, IH - IAA, IAB);
                            F2.WriteLine(@"\indent$+{0,6:F4}\times{1,4:F0}\times{2,7:F1}\times{3,4}-{4,4:F0}\times{5,7:F1}\times{6,4}]/{7,6:F4}={8,12:F2}kN\bullet m$" + @"\\[9pt]",
                          ABC, FSP, ASPB, IH - IAA, FY0, AS, IA - IAA, ABC, MUB / 1E06);
                        }

                    }


                }
                //受压区翼缘
                else
                {

                    // If x lies within the flange thickness, the full flange width b'f is used.
                    // Otherwise the web width b is used, plus the flange overhang block acting at
                    // h - h'f/2, or h - a_a - h'f/2 for an angle.
                    if (X2 <= IHF)
                    {
                        if (IAA == 0)
                        {
                            if (KDZ == 0)
                            {
                                F2.WriteLine(@"$M_u=\alpha_1f_{c0}b'_fx(h-x/2)+f'_{y0}A'_{s0}(h-a')+f'_{sp}A'_{sp}h-f_{y0}A_{s0}a$" + @"\\[9pt]");
                                // When x stays within the flange, the block is the full flange
                                // width b′f over depth x, with levers as in the rectangular case.
                                MUB = RES * FC0 * IBF * X2 * (IH - 0.5 * X2) + FY0 * ASB * (IH - IAB) + FSP * ASPB * IH - FY0 * AS * IA;
                                F2.WriteLine(@"\indent$={0,4:F2}\times{1,4:F1}\times{2,4}\times{3,7:F1}\times({4,4}-{5,7:F1}/2)+{6,4:F0}\times{7,7:F1}\times({8,4}-{9,3})$" + @"\\[9pt]",
                                  RES, FC0, IBF, X2, IH, X2, FY0, ASB, IH, IAB);
                                F2.WriteLine(@"\indent$+{0,4:F0}\times{1,7:F1}\times{2,4}-{3,4:F0}\times{4,7:F1}\times{5,3}={6,12:F2}kN\bullet m$" + @"\\[9pt]",
                                  FSP, ASPB, IH, FY0, AS, IA, MUB / 1E06);
                            }
                            else
                            {
                                //地震
                                F2.WriteLine(@"地震作用下受弯承载力" + @"\\[9pt]");

                                F2.WriteLine(@"$M_{uE}=[\alpha_1f_{c0}b'_fx(h-x/2)+f'_{y0}A'_{s0}(h-a')+\gamma_{Ra}f'_{sp}A'_{sp}h-f_{y0}A_{s0}a]/\gamma_{Ra}$" + @"\\[9pt]");
                                MUB = (RES * FC0 * IBF * X2 * (IH - 0.5 * X2) + FY0 * ASB * (IH - IAB) + ABC * FSP * ASPB * IH - FY0 * AS * IA) / ABC;
                                F2.WriteLine(@"\indent$=[{0,4:F2}\times{1,4:F1}\times{2,4}\times{3,7:F1}\times({4,4}-{5,7:F1}/2)+{6,4:F0}\times{7,7:F1}\times({8,4}-{9,3})$" + @"\\[9pt]",
                                RES, FC0, IBF, X2, IH, X2, FY0, ASB, IH, IAB);
                                F2.WriteLine(@"\indent$+{0,6:F4}\times{1,4:F0}\times{2,7:F1}\times{3,4}-{4,4:F0}\times{5,7:F1}\times{6,3}]/{7,6:F4}={8,12:F2}kN\bullet m$" + @"\\[9pt]",
                                ABC, FSP, ASPB, IH, FY0, AS, IA, ABC, MUB / 1E06);
                            }

                        }
                        else
                        {
                            //计入型钢的内力
                            if (KDZ == 0)
                            {
                                F2.WriteLine(@"$M_u=\alpha_1f_{c0}b'_fx(h_0-x/2)+f'_{y0}A'_{s0}(h_0-a')+f'_{sp}A'_{sp}h_0-f_{y0}A_{s0}(a-a_a)$" + @"\\[9pt]");
                                MUB = RES * FC0 * IBF * X2 * (IH - IAA - 0.5 * X2) + FY0 * ASB * (IH - IAA - IAB) + FSP * ASPB * (IH - IAA) - FY0 * AS * (IA - IAA);
                                F2.WriteLine(@"\indent$={0,4:F2}\times{1,4:F1}\times{2,4}\times{3,7:F1}\times({4,4}-{5,7:F1}/2)+{6,4:F0}\times{7,7:F1}\times({8,4}-{9,3})$" + @"\\[9pt]",
                                  RES, FC0, IBF, X2, IH - IAA, X2, FY0, ASB, IH - IAA, IAB);
                                F2.WriteLine(@"\indent$+{0,4:F0}\times{1,7:F1}\times{2,4}-{3,4:F0}\times{4,7:F1}\times{5,4}={6,12:F2}kN\bullet m$" + @"\\[9pt]",
                                  FSP, ASPB, IH - IAA, FY0, AS, IA - IAA, MUB / 1E06);
                            }
                            else
                            {
                                //地震
                                F2.WriteLine(@"地震作用下受弯承载力" + @"\\[9pt]");

                                F2.WriteLine(@"$M_{uE}=[\alpha_1f_{c0}b'_fx(h_0-x/2)+f'_{y0}A'_{s0}(h_0-a')+\gamma_{Ra}f'_{sp}A'_{sp}h_0-f_{y0}A_{s0}(a-a_a)]/\gamma_{Ra}$" + @"\\[9pt]");

                                MUB = (RES * FC0 * IBF * X2 * (IH - IAA - 0.5 * X2) + FY0 * ASB * (IH - IAA - IAB) + ABC * FSP * ASPB * (IH - IAA) - FY0 * AS * (IA - IAA)) / ABC;
                                F2.WriteLine(@"\indent$=[{0,4:F2}\times{1,4:F1}\times{2,4}\times{3,7:F1}\times({4,4}-{5,7:F1}/2)+{6,4:F0}\times{7,7:F1}\times({8,4}-{9,3})$" + @"\\[9pt]",
                                RES, FC0, IBF, X2, IH - IAA, X2, FY0, ASB, IH - IAA, IAB);
                                F2.WriteLine(@"\indent$+{0,6:F4}\times{1,4:F0}\times{2,7:F1}\times{3,4}-{4,4:F0}\times{5,7:F1}\times{6,4}]/{7,6:F4}={8,12:F2}kN\bullet m$" + @"\\[9pt]",
                                ABC, FSP, ASPB, IH - IAA, FY0, AS, IA - IAA, ABC, MUB / 1E06);
                            }


                        }
                    }
                    else
                    {
                        if (IAA == 0)
                        {
                            if (KDZ == 0)
                            {
                                F2.WriteLine(@"\begin{small}");
                                F2.WriteLine(@"$M_u=\alpha_1f_{c0}bx(h-x/2)+\alpha_1f_{c0}(b'_f-b)h'_f(h-h'_f/2)+f'_{y0}A'_{s0}(h-a')+f'_{sp}A'_{sp}h-f_{y0}A_{s0}a$"+@"\\[9pt]");
                                F2.WriteLine(@"\end{small}");
                                // When x passes the flange, the web block b·x acts at h − x/2 and
                                // the overhang block (b′f − b)·h′f acts at h − h′f/2. The other
                                // terms are unchanged.
                                MUB = RES * FC0 * IB * X2 * (IH - 0.5 * X2) + RES * FC0 * (IBF - IB) * IHF * (IH - 0.5 * IHF) + FY0 * ASB * (IH - IAB) + FSP * ASPB * IH - FY0 * AS * IA;
                                F2.WriteLine(@"\indent$={0,4:F2}\times{1,4:F1}\times{2,4}\times{3,7:F1}\times({4,4}-{5,7:F1}/2)$"+@"\\[9pt]",
                                  RES, FC0, IBF, X2, IH, X2);
                                F2.WriteLine(@"\indent$+{0,4:F2}\times{1,4:F1}\times({2,4}-{3,4})\times{4,4}\times({5,4}-{6,3}/2)+{7,4:F0}\times{8,7:F1}\times({9,4}-{10,3})$"+@"\\[9pt]",
                                  RES, FC0, IBF, IB, IHF, IH, IHF, FY0, ASB, IH, IAB);
                                F2.WriteLine(@"\indent$+{0,4:F0}\times{1,7:F1}\times{2,4}-{3,4:F0}\times{4,7:F1}\times{5,3}={6,12:F2}kN\bullet m$" + @"\\[9pt]",
                                  FSP, ASPB, IH, FY0, AS, IA, MUB / 1E06);
                            }
                            else
                            {
                                //地震
                                F2.WriteLine(@"地震作用下受弯承载力" + @"\\[9pt]");
                                F2.WriteLine(@"\begin{small}");
                                F2.WriteLine(@"$M_{uE}=[\alpha_1f_{c0}bx(h-x/2)+\alpha_1f_{c0}(b'_f-b)h'_f(h-h'_f/2)+\gamma_{Ra}f'_{y0}A'_{s0}(h-a')+f'_{sp}A'_{sp}h-f_{y0}A_{s0}a]/\gamma_{Ra}$" + @"\\[9pt]");
                                F2.WriteLine(@"\end{small}");
                                MUB = (RES * FC0 * IB * X2 * (IH - 0.5 * X2) + RES * FC0 * (IBF - IB) * IHF * (IH - 0.5 * IHF) + FY0 * ASB * (IH - IAB) + ABC * FSP * ASPB * IH - FY0 * AS * IA) / ABC;
                                F2.WriteLine(@"\indent$=[{0,4:F2}\times{1,4:F1}\times{2,4}\times{3,7:F1}\times({4,4}-{5,7:F1}/2)$" + @"\\[9pt]",
                                  RES, FC0, IBF, X2, IH, X2);
                                F2.WriteLine(@"\indent$+{0,4:F2}\times{1,4:F1}\times({2,4}-{3,4})\times{4,4}\times({5,4}-{6,3}/2)+{7,4:F0}\times{8,7:F1}\times({9,4}-{10,3})$"+@"\\[9pt]",
                                  RES, FC0, IBF, IB, IHF, IH, IHF, FY0, ASB, IH, IAB);
                                F2.WriteLine(@"\indent$+{0,6:F4}\times{1,4:F0}\times{2,7:F1}\times{3,4}-{4,4:F0}\times{5,7:F1}\times{6,3}]/{7,6:F4}={8,12:F2}kN\bullet m$" + @"\\[9pt]",
                                  ABC, FSP, ASPB, IH, FY0, AS, IA, ABC, MUB / 1E06);
                            }

                        }
                        else
                        {

                            //计入型钢的内力
                            if (KDZ == 0)
                            {
                                F2.WriteLine(@"$M_u=\alpha_1f_{c0}bx(h_0-x/2)$" + @"\\[9pt]");
                                F2.WriteLine(@"$+\alpha_1f_{c0}(b'_f-b)h'_f(h_0-h'_f/2)+f'_{y0}A'_{s0}(h_0-a')+f'_{sp}A'_{sp}h_0-f_{y0}A_{s0}(a-a_a)$" + @"\\[9pt]");
                                // This is the same split as for the flat plate, with all levers
                                // measured from h − a_a. The overhang block therefore acts at h −
                                // a_a − h′f/2.
                                MUB = RES * FC0 * IB * X2 * (IH - IAA - 0.5 * X2) + RES * FC0 * (IBF - IB) * IHF * (IH - IAA - 0.5 * IHF) + FY0 * ASB * (IH - IAA - IAB) + FSP * ASPB * (IH - IAA) - FY0 * AS * (IA - IAA);
                                F2.WriteLine(@"\indent$={0,4:F2}\times{1,4:F1}\times{2,4}\times{3,7:F1}\times({4,4}-{5,7:F1}/2)$"+@"\\[9pt]",
                                  RES, FC0, IB, X2, IH - IAA, X2);
                                F2.WriteLine(@"\indent$+{0,4:F2}\times{1,4:F1}\times({2,4}-{3,4})\times{4,4}\times({5,4}-{6,3}/2)+{7,4:F0}\times{8,7:F1}\times({9,4}-{10,3})$"+@"\\[9pt]",
                                  RES, FC0, IBF, IB, IHF, IH - IAA, IHF, FY0, ASB, IH - IAA, IAB);
                                F2.WriteLine(@"\indent$+{0,4:F0}\times{1,7:F1}\times{2,4}-{3,4:F0}\times{4,7:F1}\times{5,4}={6,12:F2}kN\bullet m$" + @"\\[9pt]",
                                  FSP, ASPB, IH - IAA, FY0, AS, IA - IAA, MUB / 1E06);
                            }
                            else
                            {
                                //地震
                                F2.WriteLine(@"地震作用下受弯承载力" + @"\\[9pt]");
                                F2.WriteLine(@"$M_{uE}=\alpha_1f_{c0}bx(h_0-x/2)/\gamma_{Ra}$" + @"\\[9pt]");
                                F2.WriteLine(@"$+[\alpha_1f_{c0}(b'_f-b)h'_f(h_0-h'_f/2)+f'_{y0}A'_{s0}(h_0-a')+\gamma_{Ra}f'_{sp}A'_{sp}h_0-f_{y0}A_{s0}(a-a_a)]/\gamma_{Ra}$" + @"\\[9pt]");

                                // Every term except the top plate is reduced by γ_Ra. The
                                // top-plate term is multiplied and then divided by ABC, so it is
                                // unchanged.
                                MUB = (RES * FC0 * IB * X2 * (IH - IAA - 0.5 * X2) + RES * FC0 * (IBF - IB) * IHF * (IH - IAA - 0.5 * IHF) + FY0 * ASB * (IH - IAA - IAB) + ABC * FSP * ASPB * (IH - IAA) - FY0 * AS * (IA - IAA)) / ABC;
                                F2.WriteLine(@"\indent$={0,4:F2}\times{1,4:F1}\times{2,4}\times{3,7:F1}\times({4,4}-{5,7:F1}/2)/{6,6:F4}$" + @"\\[9pt]",
                                  RES, FC0, IB, X2, IH - IAA, X2, ABC);
                                F2.WriteLine(@"\indent$+[{0,4:F2}\times{1,4:F1}\times({2,4}-{3,4})\times{4,4}\times({5,4}-{6,3}/2)+{7,4:F0}\times{8,7:F1}\times({9,4}-{10,3})$"+@"\\[9pt]",
                                  RES, FC0, IBF, IB, IHF, IH - IAA, IHF, FY0, ASB, IH - IAA, IAB);
                                F2.WriteLine(@"\indent$+{0,6:F4}\times{1,4:F0}\times{2,7:F1}\times{3,4}-{4,4:F0}\times{5,7:F1}\times{6,3}]/{7,6:F4}={8,12:F2}kN\bullet m$" + @"\\[9pt]",
                                  ABC, FSP, ASPB, IH - IAA, FY0, AS, IA - IAA, ABC, MUB / 1E06);
                            }

                        }
                    }



                }
            }
            F4.WriteLine(" 计算钢板粘贴延伸长度");
            F2.WriteLine("计算钢板粘贴延伸长度" + @"\\[9pt]");


            //底部钢板延伸长度
            FTM0 = Rcmjpj1.GETFT(X);
            // The bond strength is 0.5·f_t, kept within 0.5 to 0.8 MPa. For example, f_t = 1.43
            // gives 0.715, which is used as is. f_t = 1.71 gives 0.855, which is cut to 0.8, and
            // f_t = 0.9 gives 0.45, which is raised to 0.5.
            FBD = 0.5 * FTM0;
            if (FBD < 0.5)
            {
                FBD = 0.5;
                F2.WriteLine(@"$f_t={0,5:F2}MPa,\ 0.5f_t={1,5:F3}MPa$,\ 取$f_{{bd}}={2,5:F3}MPa$" + @"\\[9pt]", FTM0, 0.5 * FTM0, FBD);
            }
            else if (FBD > 0.8)
            {
                FBD = 0.8;
                F2.WriteLine(@"$f_t={0,5:F2}MPa,\ 0.5f_t={1,5:F3}MPa$,\ 取$f_{{bd}}={2,5:F3}MPa$" + @"\\[9pt]", FTM0, 0.5 * FTM0, FBD);
            }
            else
            {
                F2.WriteLine(@"$f_t={0,5:F2}MPa,\ 0.5f_t={1,5:F3}MPa$,\ 取$f_{{bd}}={2,5:F3}MPa$" + @"\\[9pt]", FTM0, 0.5 * FTM0, FBD);
            }
            F2.WriteLine(@"据GB50367-2013式(9.2.5)" + @"\\[9pt]");

            // For example, fsp = 215, t = 6 mm and fbd = 0.715 give 215 × 6/0.715 + 200 = 2004.2
            // mm of plate beyond the section where it is needed.
            AZ = FSP * IT / FBD + 200;
            F2.WriteLine(@"$l_{{sp}}\geq 200+f_{{sp}}t_{{sp}}/f_{{bd}}=200+{0,5:F0}\times{1,4}/{2,5:F3}={3,7:F1}mm$" + @"\\[9pt]",
            FSP, IT, FBD, AZ);
            F4.WriteLine(" Lsp≥200+Fsp×tsp/Fbd=200+{0,5:F0}×{1,3}/{2,5:F3}={3,7:F1}mm", FSP, IT, FBD, AZ);

            BM = MU0;





            // DF1 is the percentage gain over MU0. For example, MU0 = 200 and MUB = 250 (×10⁶
            // N·mm) give 25.0.
            DF1 = 100 * (MUB - MU0) / MU0;
            // The 40% cap applies to a flat plate in every case, and to an angle only when no top
            // plate or section is given.
            if (IAA == 0)
            {
                if ((MUB - MU0) / MU0 > 0.4)
                {
                    // For example, MU0 = 200 kN·m and a computed MUB of 300 kN·m is a 50% gain, so
                    // MUB is cut to 280 kN·m. The percentage is not reprinted.
                    MUB = 1.4 * MU0;
                    F2.WriteLine(@"弯矩提高系数$>40.0\%$,\ 取$M_u=1.4M_{{u0}}={0,9:F2}kN\bullet m$" + @"\\[9pt]",
                      MUB / 1E06);
                    F4.WriteLine(" 弯矩提高系数>40.0%, 取Mu=1.4Mu0={0,12:F2}kN·m", MUB / 1E06);
                    TXT1 = string.Format("弯矩提高系数>40.0%, 取Mu=1.4Mu0={0,12:F2}kN·m",MUB/1E06);
                }
                else
                {
                    F2.WriteLine(@"$x={0,9:F1}mm$,\ 弯矩提高{1,9:F1}$\%, Mu={2,12:F2}kN\bullet m$" + @"\\[9pt]", X2, DF1, MUB / 1E06);
                    F4.WriteLine(" x={0,9:F1}mm,弯矩提高{1,9:F1}%, Mu={2,9:F2}kN·m", X2, DF1, MUB / 1E06);
                    // The summary carries x, the gain, Mu and the anchorage length. It is what
                    // ends up in StaticParameter.TXT unless seismic code 1 replaces it below.
                    TXT1 = string.Format("x={0,9:F1}mm,弯矩提高={1,9:F1}%, Mu={2,9:F2}kN·m,Lsp≥{3,7:F1}mm",X2,DF1,MUB/1E06,AZ);
                }
            }
            else
            {

                // With an angle and a top plate or section, the computed Mu is reported as is,
                // with no cap on the gain.
                if (ASPB > 0)
                {
                    F2.WriteLine(@"$x={0,9:F1}mm$,\ 弯矩提高{1,9:F1}$\%, Mu={2,12:F2}kN\bullet m$" + @"\\[9pt]", X2, DF1, MUB / 1E06);
                    F4.WriteLine(" x={0,9:F1}mm,弯矩提高{1,9:F1}%, Mu={2,12:F2}kN·m", X2, DF1, MUB / 1E06);
                    TXT1 = string.Format("x={0,9:F1}mm,弯矩提高={1,9:F1}%, Mu={2,12:F2}kN·m,Lsp≥{3,7:F1}mm", X2, DF1, MUB / 1E06,AZ);
                }
                else
                {
                    if ((MUB - MU0) / MU0 > 0.4)
                    {
                        MUB = 1.4 * MU0;
                        F2.WriteLine(@"弯矩提高系数$>40.0\%$,\ 取$M_u=1.4M_{{u0}}={0,9:F2}kN\bullet m$" + @"\\[9pt]",
                          MUB / 1E06);
                        F4.WriteLine(" 弯矩提高系数>40.0%, 取Mu=1.4Mu0={0,12:F2}kN·m", MUB / 1E06);
                        TXT1 = string.Format("弯矩提高系数>40.0%, 取Mu=1.4Mu0={0,12:F2}kN·m", MUB / 1E06);
                    }
                    else
                    {
                        F2.WriteLine(@"$x={0,9:F1}mm$,\ 弯矩提高{1,9:F1}$\%, Mu={2,12:F2}kN\bullet m$" + @"\\[9pt]", X2, DF1, MUB / 1E06);
                        F4.WriteLine(" x={0,9:F1}mm,弯矩提高{1,9:F1}%, Mu={2,9:F2}kN·m", X2, DF1, MUB / 1E06);
                        TXT1 = string.Format("x={0,9:F1}mm,弯矩提高={1,9:F1}%, Mu={2,9:F2}kN·m,Lsp≥{3,7:F1}mm",X2,DF1,MUB/1E06,AZ);
                    }
                }
            }
            //求承载力：地震



            if (KDZ == 1)
            {
                // Seismic code 1 replaces the summary with one that drops the gain percentage,
                // whether or not the cap was applied. Other non-zero KDZ values keep the summary
                // set above.
                F4.WriteLine(" x={0,6:F1}mm, Mu={1,9:F2}kN·m", X2, MUB / 1E06);
                TXT1 = string.Format("x={0,6:F1}mm, Mu={1,9:F2}kN·m,Lsp≥{2,7:F1}mm",X2,MUB/1E06,AZ);
            }



            // This is where the normal path and the over-reinforced jump join. In both cases TXT1
            // has been assigned and both writers are open.
            LL40:
            ;
            // The one-line result is left in StaticParameter.TXT for the caller. The LaTeX file is
            // then ended and both writers are closed, which flushes them.
            StaticParameter.TXT = TXT1;
            F2.WriteLine(@"\end{document}");
            F4.Close();
            F2.Close();

        }


        //输入2 加固前无承载力
        public static void CALLAREL0202(int KEYID,
                                   string NMGJ,
                                   int IB,
                                   int IH,
                                   int IBF,
                                   int IHF,
                                   double A1,
                                   int IAB,
                                   int ICS,
                                   int ISS,
                                   int IQH,

                                   double GAM0,
                                   double AS,
                                   double ASB,
                                   double ASPB,
                                   double XM0,
                                   double ASP,
                                   double EP)
        {



            // Lengths are in mm and A1 is the tension cover a. EP is the plate modulus given by
            // the caller, and XM0 is the moment in kN·m carried before the new material acts. The
            // report always states non-seismic design, and the header uses the KEYID and name in
            // StaticParameter, while the figure uses the KEYID passed in.
            int I, J, K, BAK, MU, NN;
            int AAF, AAB;
            int AAA;//配筋面积折减系数
            int KDZ;//构造地震作用或重要性系数K 1---K=1.0 2---K=0.9
            int IAF, I1;
            int YY, YY1;
            int IH0;

            double X, FC, CFH, FBC, FV, FY, FSP, ES, SMMD, SA, SMB, TEMP, XIB, SM, SM1;
            double MUB, X0, ZFC, BM, HFA, U1, U2, DA, DA1, DA2, SMA, SMA1, SMA2, JRS, AB, AF1, AF2;

            double PK;
            double HF, BH, BA, BA1, BAS, AF;
            double EPSU, EPSC, EPSS, space, EC, EPS, UA, YDJB, MUBB;
            double SS0, SS1, GAMA, SSSP, ABC, MAXX, SAA, XBSP, GAM1;
            double SMC, SMD, ECC1;
            string TEXTM, TEXT1, TEXTW;

            // MUB starts at 0, so it has a defined value even on a path that never assigns it.
            MUB = 0;

            X = ICS;
            // FC, FY and the two moduli are fetched once. The ratio ES/EC becomes the modular
            // ratio α_Es used for the cracked section.
            FC = Rallaren0.GETFCD(X);
            FY = RcmTROS0.GETFSD(ISS);
            ES = Rallaren0.GETES(ISS);
            // In this method ABC is the effective depth h0 = h - a in mm, not the seismic factor
            // it holds in CALLAREL0406. Every lever arm below uses it as h0.
            ABC = IH - A1;
            double EP0;
            EC = Rcmdefle.GETEC(X);
            EP0 = 206000;
            // PK fills the β slot in the plate strain expression. It is 0.8 up to C50 and 0.74
            // from C80, and linear in between. For example, C60 gives 0.8 − 0.06 × 10/30 = 0.78.
            if (X <= 50)
            {
                PK = 0.8;
            }
            else if (X >= 80)
            {
                PK = 0.74;
            }
            else
            {
                PK = 0.8 - 0.06 * (X - 50) / (80 - 50);
            }
            XIB = Rcmbm.CKMAX(X, ISS);
            var NMGJ1 = "粘钢板受弯梁复核";


            // The header and section figure are produced before temp9.tex is opened here in append
            // mode, so the input echo follows them.
            Swritex.TEXHEADD(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, StaticParameter.KEYID, StaticParameter.NMGJ, NMGJ1);
            Sdbfigtex.TEXFGB101(KEYID, IB, IH, IBF, IHF, 0, 0, 0d, 0d);
            FileStream F1 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter F2 = new StreamWriter(F1, Encoding.GetEncoding("GB2312"));

            F2.WriteLine("四、输入信息" + @"\\");
            F2.WriteLine("1、原构件信息" + @"\\");
            F2.WriteLine(@"\begin{tabbing}");
            F2.WriteLine(@"\hspace{{4em}}\=\ 截面宽度：\ $b={0,4}mm$" + @"\\", (object)IB);
            F2.WriteLine(@"\>截面高度：  \ $h={0,4}mm$" + @"\\", (object)IH);
            F2.WriteLine(@"\>截面受压翼缘宽度：\ $b'_f={0,5}mm$" + @"\\", (object)IBF);
            F2.WriteLine(@"\>截面受压翼缘高度：\ $h'_f={0,4}mm$" + @"\\", (object)IHF);
            F2.WriteLine(@"\>受拉钢筋合力点至砼近边距离：\ $a={0,5:F1}mm$" + @"\\", A1);
            // a′ is echoed only for more than 0.01 mm² of compression steel, but IAB is used in
            // the lever arms regardless.
            if (ASB > 0.01)
            {
                F2.WriteLine(@"\>受压钢筋合力点至砼近边距离：\ $a'={0,3}mm$" + @"\\", (object)IAB);
            }


            F2.WriteLine(@"\>混凝土强度等级：\ C{0,2}\\", (object)ICS);

            if (ISS <= 300)
            {
                F2.WriteLine(@"\>钢筋强度等级：  \ R{0,3}\\", (object)ISS);
            }
            else
            {
                F2.WriteLine(@"\>钢筋强度等级：  \ HRB{0,3}\\", (object)ISS);
            }
            F2.WriteLine(@"\>受拉钢筋截面积：\ $A_s={0,7:F1}mm^2$" + @"\\", (object)AS);
            F2.WriteLine(@"\>受压钢筋截面积：\ $A'_s={0,7:F1}mm^2$" + @"\\", (object)ASB);
            F2.WriteLine(@"\end{tabbing}");

            F2.WriteLine("2、加固信息" + @"\\");

            // FSP is looked up from the plate grade code. Only codes 1 to 4 print a grade label,
            // and other codes print none.
            FSP = RcmTROS0.GETFSP(IQH);
            F2.WriteLine(@"\begin{tabbing}");
            if (IQH == 1)
            {
                F2.WriteLine(@"\hspace{4em}\=\ 加固用型钢强度等级：  \ Q235" + @"\\");
            }
            else if (IQH == 2)
            {
                F2.WriteLine(@"\hspace{4em}\=\ 加固用型钢强度等级：  \ Q345" + @"\\");
            }
            else if (IQH == 3)
            {
                F2.WriteLine(@"\hspace{4em}\=\ 加固用钢板强度等级：  \ Q390" + @"\\");
            }
            else if (IQH == 4)
            {
                F2.WriteLine(@"\hspace{4em}\=\ 加固用钢板强度等级：  \ Q420" + @"\\");
            }


            F2.WriteLine(@"\>加固用钢板弹性模量：\ $E_{{sp}}={0,9:F0}MPa$" + @"\\", EP);

            F2.WriteLine(@"\>梁顶配置受压钢板截面面积：\ $A'_{{sp}}={0,7:F2}mm^2$" + @"\\", ASPB);

            F2.WriteLine(@"\>梁底补强加固钢板截面积$A_{{sp}}={0,12:F2}mm^2$" + @"\\", ASP);
            F2.WriteLine(@"\end{tabbing}");
            F2.WriteLine("3、荷载和地震设防信息" + @"\\");
            F2.WriteLine(@"\begin{tabbing}");

            F2.WriteLine(@"\hspace{4em}\=\ 非抗震设计" + @"\\");

            // text8.tex is created here, which truncates it, after the LaTeX input echo has
            // started. Its first line is the non-seismic note.
            FileStream F3 = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
            StreamWriter F4 = new StreamWriter(F3);

            F4.WriteLine(" 非抗震设计");
            F2.WriteLine(@"\>新旧材料有效结合前弯矩组合标准值:\ $M_{{k1}}={0,12:F2}kN\bullet m$" + @"\\", XM0);
            F2.WriteLine(@"\end{tabbing}");

            F2.WriteLine("五、计算系数" + @"\\");
            F2.WriteLine(@"\hspace{{2em}}1、混凝土抗压强度$f_{{c0}}={0,4:F1}N/mm^2$" + @"\\", FC);
            F2.WriteLine(@"\hspace{{2em}}2、钢筋抗拉、抗压强度$f_{{y}}=f'_{{y}}={0,4:F0}N/mm^2$" + @"\\", FY);
            F2.WriteLine(@"\hspace{{2em}}3、钢板强度设计值$f_{{sp}}={0,4:F0}MPa$,\ 考虑二次受力影响" + @"\\", FSP);
            // JRS here is the modular ratio α_Es, not the plate factor it holds in CALLAREL0406.
            // For example, 200000/30000 = 6.67.
            JRS = ES / EC;
            F2.WriteLine(@"\hspace{{2em}}4、原普通钢筋与混凝土弹性模量之比$\alpha_{{ES}}={0,9:F0}/{1,9:F0}={2,4:F2}$" + @"\\", ES, EC, JRS);
            F2.WriteLine("六、计算" + @"\\");

            F4.WriteLine(" b={0,5}mm, h={1,5}mm, b'f={2,5}mm, h'f={3,5}mm, a={4,5:F1}mm, a'={5,3}mm",
              IB, IH, IBF, IHF, A1, IAB);

            F2.WriteLine("1、计算原梁受弯承载力" + @"\\[9pt]");
            // Both writers are closed, and so flushed, before Bmmu0b.DBMMU0 runs. They are
            // reopened in append mode right after it.
            F4.Close();
            F2.Close();
            // DBMMU0 returns the original capacity BM in N·mm. It is used only for the check that
            // the pre-strengthening moment does not exceed it.
            Bmmu0b.DBMMU0(A1,
                         IAB,
                         IB,
                         IH,
                         IBF,
                         IHF,
                         ICS,
                         ISS,
                         XIB, FY,
                         out YY, AS, ASB, FC, out BM);

            F1 = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            F2 = new StreamWriter(F1, Encoding.GetEncoding("GB2312"));
            F3 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
            F4 = new StreamWriter(F3);

            // XM0 is turned into N·mm for the comparison. For example, XM0 = 120 kN·m against BM =
            // 110 × 10⁶ N·mm fails. The message goes to both files, TEXTW holds the short warning,
            // and the method jumps to its end without a strengthened capacity.
            if (1E06 * XM0 > BM)
            {
                F2.WriteLine(@"新旧材料有效结合前弯矩组合标准值:\ $M_{{k1}}={0,12:F2}kN\bullet m$不得大于梁原有承载力$M_{{u0}}={1,9:F2}kN\bullet m$" + @"\\[9pt]", XM0, BM / 1E06);
                F4.WriteLine(" 新旧材料有效结合前弯矩组合标准值: Mk1={0,9:F2}kN·m不得大于梁原有承载力Mu0={1,7:F2}kN·m", XM0, BM / 1E06);
                TEXTW = string.Format("Mk1={0,9:F2}kN·m不得大于Mu0={1,9:F2}kN·m！", XM0, BM / 1E06);
                goto LL10;
            }


            F4.WriteLine(" 1、第一阶段应力计算，即加固前恒载作用下原截面混凝土和钢筋应力");
            F2.WriteLine("1、第一阶段应力计算，即加固前恒载作用下原截面混凝土和钢筋应力" + @"\\[9pt]");
            F4.WriteLine(" 据CJJ/T239-2016式(6.2.4), 原构件开裂矩形换算截面的混凝土受压区高度x1");
            F2.WriteLine(@"据CJJ/T239-2016式(6.2.4),\ 原构件开裂矩形换算截面的混凝土受压区高度$x_1$" + @"\\[9pt]");
            F2.WriteLine(@"$x_1=\sqrt{A^2_1+B_1}-A_1$" + @"\\[9pt]");

            //注意本处的IB为B1，IBF为B1，其他公用
            if (IBF <= IB)
            {
                // A1 and B1 come from the cracked-section neutral axis equation b·x²/2 + α(As +
                // A′s)·x − α(As·h0 + A′s·a′) = 0. Dividing by b/2 gives x² + 2A1·x − B1 = 0. For
                // example, α = 6.67, As = 1000, b = 250 and h0 = 540 give A1 = 26.68 mm and B1 =
                // 28814 mm².
                SMA = JRS * (AS + ASB) / IB;
                F2.WriteLine(@"$A_1=\alpha_{{Es}}(A_{{s1}}+A'_{{s1}})/b_1={0,5:F3}\times({1,8:F1}+{2,8:F1})/{3,4}={4,7:F2}mm$" + @"\\[9pt]",
                JRS, AS, ASB, IB, SMA);
                F2.WriteLine(@"$B_1=2\alpha_{Es}(A_{s1}h_{01}+A'_{s1}a'_{s1})/b_1$" + @"\\[9pt]");
                SMB = 2 * JRS * (AS * ABC + ASB * IAB) / IB;
                F2.WriteLine(@"$=2\times{0,5:F3}\times({1,8:F1}\times{2,7:F1}+{3,8:F1}\times{4,4})/{5,4}={6,11:F2}mm^2$" + @"\\[9pt]",
                JRS, AS, ABC, ASB, IAB, IB, SMB);
            }
            else
            {
                // For a T-section, the flange overhang is added as an extra area term and A′s is
                // left out.
                F2.WriteLine(@"$A_1=[\alpha_{ES}A_{s1}+(b'_{f1}-b_1)h'_{f1}]/b_1$" + @"\\[9pt]");
                SMA = (JRS * AS + (IBF - IB) * IHF) / IB;
                F2.WriteLine(@"$=[{0,4:F2}\times{1,8:F1}+({2,6}-{3,4})\times{4,4}]/{5,4}={6,7:F2}mm$"+@"\\[9pt]",JRS,AS,IBF,IB,IHF,IB,SMA);
                F2.WriteLine(@"$B_1=[2\alpha_{ES}A_{s1}h_{01}+(b'_{f1}-b_1)(h'_{f1})^2]/b_1$" + @"\\[9pt]");
                SMB = (2 * JRS * AS * ABC + (IBF - IB) * System.Math.Pow(IHF, 2)) / IB;
                F2.WriteLine(@"$=[2\times{0,4:F2}\times{1,8:F1}\times{2,7:F1}+({3,6}-{4,4})\times({5,4})^2]/{6,4}={7,11:F2}mm^2$"+@"\\[9pt]",JRS,AS,ABC,IBF,IB,IHF,IB,SMB);
            }

            // This is the positive root of x² + 2A1·x − B1 = 0. With the example values, √(711.8 +
            // 28814) − 26.68 = 145.2 mm.
            SMC = System.Math.Sqrt(SMA * SMA + SMB) - SMA;
            // An x1 within the flange makes the cracked section a rectangle b'f wide.
            if (IBF > IB && SMC <= IHF)
            {
                F2.WriteLine(@"$x_1={0,8:F2}mm\leq h'_f$,\ 按$b'_{{f1}}$宽矩形截面重算：$A_1=\alpha_{{ES}}A_{{s1}}/b'_{{f1}}$,\ $B_1=2\alpha_{{ES}}A_{{s1}}h_{{01}}/b'_{{f1}}$" + @"\\[9pt]", SMC);
                // For the rectangle b′f wide, only the tension steel remains in A1 and B1, as in
                // the T-section form.
                SMA = JRS * AS / IBF;
                SMB = 2 * JRS * AS * ABC / IBF;
                SMC = System.Math.Sqrt(SMA * SMA + SMB) - SMA;
            }
            F2.WriteLine(@"$x_1=\sqrt{{{0,7:F2}^2+{1,12:F2} }}-{2,7:F2}={3,8:F2}mm$" + @"\\[9pt]", SMA, SMB, SMA, SMC);
            F4.WriteLine(" x1=√{{(A_1)^2+B_1}}-A_1={0,8:F2}mm", SMC);
            F2.WriteLine(@"原构件开裂截面换算截面的惯性矩$I_{cr1}$" + @"\\[9pt]");

            //IBF为翼缘宽度
            if (IBF <= IB)
            {

                F2.WriteLine(@"$I_{cr1}=b_1x^3_1/3+\alpha_{ES}A_{s1}(h_{01}-x_1)^2+\alpha_{ES}A'_{s1}(x_1-a'_{s1})^2$" + @"\\[9pt]");
                // The cracked transformed inertia is the concrete block b·x³/3 about the neutral
                // axis plus the transformed steel terms. With the example values it is 254.8 +
                // 1039.9 = 1294.7 × 10⁶ mm⁴.
                SMD = IB * SMC * SMC * SMC / 3 + JRS * AS * System.Math.Pow(ABC - SMC, 2) + JRS * ASB * System.Math.Pow(SMC - IAB, 2);
                F2.WriteLine(@"$={0,4}\times{1,7:F2}^3/3+{2,7:F2}\times{3,8:F1}\times({4,7:F1}-{5,7:F2})^2+{6,7:F2}\times{7,8:F1}\times({8,7:F2}-{9,3})^2$"+@"\\[9pt]",IB,SMC,JRS,AS,ABC,SMC,JRS,ASB,SMC,IAB);
            }
            else
            {

                F2.WriteLine(@"$I_{cr1}=b'_{f1}x^3_1/3+\alpha_{ES}A_{s1}(h_{01}-x_1)^2-(b'_f-b_1)(x_1-h'_f)^3/3$" + @"\\[9pt]");
                // The full-width block b′f·x³/3 is reduced by the part of the overhang below the
                // flange. Max(x1 − h′f, 0) makes that reduction zero when x1 lies within the
                // flange.
                SMD = IBF * SMC * SMC * SMC / 3 + JRS * AS * System.Math.Pow(ABC - SMC, 2) - (IBF - IB) * System.Math.Pow(System.Math.Max(SMC - IHF, 0), 3) / 3;
                F2.WriteLine(@"$={0,6}\times{1,7:F2}^3/3+{2,7:F2}\times{3,8:F1}\times({4,7:F1}-{5,7:F2})^2$"+@"\\[9pt]",IBF,SMC,JRS,AS,ABC,SMC);
                // The printed term uses Max(x1, h′f), so it also shows zero when x1 lies within
                // the flange.
                F2.WriteLine(@"$-({0,6}-{1,4})\times({2,8:F2}-{3,4})^3/3$" + @"\\[9pt]", IBF, IB, System.Math.Max(SMC, IHF), IHF);
            }

            F2.WriteLine(@"$={0,9:F2}\times10^6mm^4$" + @"\\[9pt]", SMD / 1E06);
            F4.WriteLine(" 原构件开裂截面换算截面的惯性矩 I_{{cr1}}={0,9:F2}×10^6mm^4", SMD / 1E06);
            F2.WriteLine(@"加固前原构件恒载作用下跨中截面混凝土压应变$\epsilon_{c1}$" + @"\\[9pt]");
            // This is the concrete strain at the top fibre, M·x1/(Icr·Ec), with M converted from
            // kN·m to N·mm. For example, M = 100 kN·m, x1 = 145.15 mm, Icr = 1294.7 × 10⁶ mm⁴ and
            // Ec = 30000 give 1.4515 × 10¹⁰ / 3.884 × 10¹³ = 3.74 × 10⁻⁴.
            ECC1 = XM0 * 1E06 * SMC / (SMD * EC);
            F2.WriteLine(@"$\epsilon_{{c1}}=\frac{{M_1x_1}}{{I_{{cr1}}E_c}}=\frac{{{0,8:F2}\times10^6\times{1,8:F2} }}{{{2,11:F2}\times10^6\times{3,9:F0} }}={4,11:F6}$"+@"\\[9pt]",XM0,SMC,SMD/1E06,EC,ECC1);
            F4.WriteLine(" 加固前原构件恒载作用下跨中截面混凝土压应变ε_{{c1}}={0,11:F6}", ECC1);


            F4.WriteLine(" 2、计算加固梁受弯承载力");
            F2.WriteLine("2、计算加固梁受弯承载力" + @"\\[6pt]");
            F4.WriteLine(" 据CJJ/T239-2016式(6.2.2-2), 钢板的应变为：");
            F2.WriteLine(@"据CJJ/T239-2016式(6.2.2-2),\ 钢板的应变为：\\[6pt]");

            // The first term is the plate strain at failure from the strain profile through x. The
            // second term is subtracted because the strain the soffit already had before the plate
            // was bonded is not carried by the plate.
            F4.WriteLine(" εsp=[εcu×(β×h-x)]/x-[εc1×(h-x1)]/x1");
            F2.WriteLine(@"$\epsilon_{sp}=\frac{\epsilon_{cu}(\beta h-x)}{x}-\frac{\epsilon_{c1}(h-x_1)}{x_1}$" + @"\\[9pt]");

            if (IBF <= IB)
            {
                F4.WriteLine(" 据CJJ/T239-2016式(6.2.2-1), 受压区高度满足：");
                F2.WriteLine(@"据CJJ/T239-2016式(6.2.2-1),\ 受压区高度满足：\\[9pt]");
                F4.WriteLine(" Fcd×b×x=Fsd×As+Esp×εsp×A_{sp}-F'sd×A's");
                F2.WriteLine(@"$f_{cd}bx=f_{sd}A_s+E_{sp}\epsilon_{sp}A_{sp}-f'_{sd}A'_s$" + @"\\[9pt]");
            }
            else if (IBF > IB)
            {
                F4.WriteLine(" 据CJJ/T239-2016式(6.2.3-2), 受压区高度满足：");
                F2.WriteLine(@"据CJJ/T239-2016式(6.2.3-2),\ 受压区高度满足：\\[9pt]");
                F4.WriteLine(" Fcd×b×x+Fcd×(b'f-b1)×h'f=Fsd×As+Esp×εsp×A_{sp}");
                F2.WriteLine(@"$f_{cd}bx+f_{cd}(b'_f-b_1)h'_f=f_{sd}A_s+E_{sp}\epsilon_{sp}A_{sp}$" + @"\\[9pt]");
            }


            F2.WriteLine(@"代入数据，上二式为：\\[9pt]");
            F2.WriteLine(@"$\epsilon_{{sp}}=\frac{{0.0033\times({0,4:F2}\times{1,4}-x)}}{{x}}-\frac{{{2,9:F7}\times({3,4}-{4,8:F1})}}{{{5,8:F1} }}$"+@"\\[9pt]",PK,IH,ECC1,IH,SMC,SMC);
            if (IBF <= IB)
            {
                F2.WriteLine(@"${0,4:F1}\times{1,4}\times x={2,4:F0}\times{3,8:F1}+{4,9:F0}\times\epsilon_{{sp}}\times{5,8:F1}-{6,4:F0}\times{7,8:F1}$" + @"\\[9pt]", FC, IB, FY, AS, EP, ASP, FY, ASB);
            }
            else if (IBF > IB)
            {
                F2.WriteLine(@"${0,4:F1}\times{1,4}\times x+{2,4:F1}\times({3,6}-{4,4})\times{5,4}$" + @"\\[9pt]", FC, IB, FC, IBF, IB, IHF);
                F2.WriteLine(@"$={0,4:F0}\times{1,8:F1}+{2,9:F0}\times\epsilon_{{sp}}\times{3,8:F1}$" + @"\\[9pt]", FY, AS, EP, ASP);
            }
            F2.WriteLine(@"联立二式解得：$x$二次方程系数\\[9pt]");

            // Putting the plate strain into equilibrium and multiplying by x gives A·x² + B·x + C
            // = 0. Here A = fcd·b, B collects the bar forces and the x-independent part of the
            // plate strain, and C = −Esp·Asp·εcu·β·h.
            SMA = FC * IB;
            F2.WriteLine(@"$A=f_{{cd}}b={0,4:F1}\times{1,4}={2,7:F1}N/mm$" + @"\\[9pt]", FC, IB, SMA);
            if (IBF <= IB)
            {
                // In the rectangular form, B is the net bar force −fy(As − A′s) plus the plate
                // stiffness times εcu + εc1(h − x1)/x1.
                SMB = -FY * (AS - ASB) + EP * ASP * (0.0033 + ECC1 * (IH - SMC) / SMC);
                F2.WriteLine(@"$B=-f_{sd}(A_s-A'_s)+E_{sp}A_{sp}(\epsilon_{cu}+\epsilon_{c1}\frac{h-x_1}{x_1})$"+@"\\[9pt]");
                F2.WriteLine(@"$=-{0,4:F0}\times({1,8:F1}-{2,8:F1})+{3,9:F0}\times{4,9:F1}\times(0.0033+{5,9:F7}\times\frac{{{6,4}-{7,7:F1} }}{{{8,7:F1} }})$"+@"\\[9pt]",
                FY, AS, ASB, EP, ASP, ECC1, IH, SMC, SMC);
            }
            else if (IBF > IB)
            {
                // The T-section form adds the overhang concrete force fcd·(b′f − b)·h′f to B. This
                // shifts the root toward a smaller web depth.
                SMB = FC * (IBF - IB) * IHF - FY * (AS - ASB) + EP * ASP * (0.0033 + ECC1 * (IH - SMC) / SMC);
                F2.WriteLine(@"$B=f_{cd}(b'_f-b)h'_f-f_{sd}(A_s-A'_s)+E_{sp}A_{sp}(\epsilon_{cu}+\epsilon_{c1}\frac{h-x_1}{x_1})$"+@"\\[9pt]");
                F2.WriteLine(@"$={0,4:F1}\times({1,6}-{2,4})\times{3,4}-{4,4:F0}\times({5,8:F1}-{6,8:F1})$"+@"\\[9pt]",FC, IBF, IB, IHF, FY, AS, ASB);
                F2.WriteLine(@"$+{0,9:F0}\times{1,9:F1}\times(0.0033+{2,9:F7}\times\frac{{{3,4}-{4,7:F1} }}{{{5,7:F1} }})$"+@"\\[9pt]",EP,ASP,ECC1,IH,SMC,SMC);
            }
            F2.WriteLine(@"$={0,12:F1}N$" + @"\\[9pt]", SMB);
            // X no longer holds the concrete grade, because FC, PK and EC have already been
            // derived from it. It now holds C. For example, Esp = 206000, Asp = 600, β = 0.8 and h
            // = 600 give C = −1.958 × 10⁸ N·mm.
            X = -EP * ASP * 0.0033 * PK * IH;
            F2.WriteLine(@"$C=-E_{sp}A_{sp}\epsilon_{cu}\beta h$" + @"\\[9pt]");
            F2.WriteLine(@"$={0,9:F0}\times{1,7:F1}\times0.0033\times{2,4:F2}\times{3,4}$" + @"\\[9pt]", -EP, ASP, PK, IH);
            F2.WriteLine(@"$={0,18:F0}N\bullet mm$" + @"\\[9pt]", X);
            // With A > 0 and C < 0, the discriminant exceeds B², so the '+' root is the single
            // positive x.
            XBSP = (-SMB + System.Math.Sqrt(SMB * SMB - 4.0 * SMA * X)) / (2.0 * SMA);
            F4.WriteLine(" 联立二式解得：x={0,8:F1}mm", XBSP);
            F2.WriteLine(@"联立二式解得：$x={0,8:F1}mm$" + @"\\[9pt]", XBSP);
            F2.WriteLine(@"代入CJJ/T239-2016式(6.2.2-2),\ 钢板的应变为：\\[9pt]");

            // The plate strain is evaluated at the solved x with the same expression used to build
            // the quadratic. A negative result means the plate would be in compression.
            EPSS = 0.0033 * (PK * IH - XBSP) / XBSP - ECC1 * (IH - SMC) / SMC;
            F2.WriteLine(@"$\epsilon_{{sp}}=\frac{{0.0033\times({0,4:F2}\times{1,4}-{2,8:F1})}}{{{3,8:F1} }}-\frac{{{4,9:F7}\times({5,4}-{6,8:F1})}}{{{7,8:F1} }}={8,9:F7}$"+@"\\[9pt]",
            PK, IH, XBSP, XBSP, ECC1, IH, SMC, SMC, EPSS);

            F4.WriteLine(" 代入CJJ/T239-2016式(6.2.2-2), 钢板的应变为：εsp={0,9:F7}", EPSS);
            SSSP = EP * EPSS;
            F4.WriteLine(" 钢板的应力为：σsp=Esp×εsp={0,8:F1}MPa", EP * EPSS);
            F2.WriteLine(@"$E_{{sp}}\epsilon_{{sp}}={0,9:F0}\times{1,9:F7}={2,9:F2}MPa$" + @"\\[9pt]", EP, EPSS, SSSP);

            // If the elastic stress would exceed fsp, the plate is taken as yielded. x is then
            // found from plain linear equilibrium instead of the quadratic.
            if (SSSP > FSP)
            {
                F4.WriteLine(" σsp>Fsp, 取σsp=Fsp={0,4:F0}MPa", FSP);
                F2.WriteLine(@"$E_{{sp}}\epsilon_{{sp}}>f_{{py}}={0,4:F0}$取$\sigma_{{sp}}=f_{{py}}$" + @"\\[9pt]", FSP);

                F4.WriteLine(" 重解方程，即CJJ/T239-2016式(6.2.2-1)");
                F2.WriteLine(@"重解方程，即CJJ/T239-2016式(6.2.2-1)" + @"\\[9pt]");
                if (IBF <= IB)
                {
                    F2.WriteLine(@"${0,4:F1}\times{1,4}\times x={2,4:F0}\times{3,8:F1}+{4,4:F0}\times{5,8:F1}-{6,4:F0}\times{7,8:F1}$" + @"\\[9pt]", FC, IB, FY, AS, FSP, ASP, FY, ASB);
                    // For example, fy = 360, As = 1200, fsp = 215, Asp = 600, no A′s, fc = 14.3
                    // and b = 250 give 561000/3575 = 156.9 mm.
                    XBSP = (FY * AS + FSP * ASP - FY * ASB) / (FC * IB);
                    F4.WriteLine(" 解得：x={0,8:F1}mm", XBSP);
                    F2.WriteLine(@"解得：$x={0,8:F1}mm$" + @"\\[9pt]", XBSP);
                }
                else
                {
                    F2.WriteLine(@"${0,4:F1}\times{1,6}\times x={2,4:F0}\times{3,8:F1}+{4,4:F0}\times{5,8:F1}-{6,4:F0}\times{7,8:F1}$" + @"\\[9pt]", FC, IBF, FY, AS, FSP, ASP, FY, ASB);
                    XBSP = (FY * AS + FSP * ASP - FY * ASB) / (FC * IBF);
                    F4.WriteLine(" 解得：x={0,8:F1}mm", XBSP);
                    F2.WriteLine(@"解得：$x={0,8:F1}mm$" + @"\\[9pt]", XBSP);
                    // If the first trial with width b′f keeps x within the flange, x is final.
                    // Control jumps past the web-width recompute to the range checks.
                    if (XBSP <= IHF)
                    {
                        goto CONTS40;
                    }
                    F4.WriteLine(" x>h'f重解方程，即CJJ/T239-2016式(6.2.3-2)");
                    F2.WriteLine(@"$x>h'_f$重解方程，即CJJ/T239-2016式(6.2.3-2)" + @"\\[9pt]");
                    // Beyond the flange, the overhang force is taken off the tension side and x is
                    // solved over the web width b.
                    XBSP = (FY * AS + FSP * ASP - FC * (IBF - IB) * IHF - FY * ASB) / (FC * IB);
                    F4.WriteLine(" x=[Fs1×As+Fsp×Asp-Fcd1×(b'f-b)×h'f-Fsd×A's]/[Fcd1×b]={0,8:F1}mm", XBSP);
                    F2.WriteLine(@"$x=\frac{f_{s1}A_s+f_{sp}A_{sp}-f_{cd1}(b'_f-b)h'_f-f_{sd}A'_s},{f_{cd1}b}$" + @"\\[9pt]");
                    F2.WriteLine(@"$=\frac{{{0,4:F0}\times{1,8:F1}+{2,4:F0}\times{3,8:F1}-{4,4:F1}\times({5,6}-{6,4})\times{7,4}-{8,4:F0}\times{9,8:F1} }}{{{10,4:F1}\times{11,4}}}={12,8:F1}mm^2$"+@"\\[9pt]",FY,AS,FSP,ASP,FC,IBF,IB,IHF,FY,ASB,FC,IB,XBSP);
                }




            // Both paths from the yield branch continue here. Below 2a′, moments are taken about
            // the compression steel: bars at h0 − a′ and plate at h − a′.
            CONTS40:
                if (XBSP < 2 * IAB)
                {
                    F4.WriteLine(" 由CJJ/T239-2016式(6.2.2-8)");
                    F2.WriteLine(@"取$x=2a'={0,3}mm$,\ 由CJJ/T239-2016式(6.2.2-8)" + @"\\[9pt]", IAB + IAB);

                    if (SSSP <= FSP)
                    {
                        F2.WriteLine(@"$M_u=f_{sd}A_s(h_0-a'_s)+E_{sp}\epsilon_{sp}A_{sp}(h-a'_s)$" + @"\\[9pt]");
                        MUB = FY * AS * (ABC - IAB) + EP0 * EPSS * ASP * (IH - IAB);
                        F2.WriteLine(@"\indent$={0,4:F0}\times{1,7:F1}\times({2,7:F1}-{3,3})+{4,9:F0}\times{5,7:F5}\times{6,7:F1}\times({7,4}-{8,3})$" + @"\\[9pt]",
                        FY, AS, ABC, IAB, EP, EPSS, ASP, IH, IAB);
                        F4.WriteLine(" Mu=Fsd×As×(h0-a's)+Esp×εsp×Asp×(h-a's)={0,15:F2}kN·m", MUB / 1E06);
                    }
                    else
                    {
                        F2.WriteLine(@"$M_u=f_{sd}A_s(h_0-a'_s)+f_{py}A_{sp}(h-a'_s)$" + @"\\[9pt]");
                        // With the plate yielded, its force is fsp·Asp acting at h − a′ from the
                        // compression steel.
                        MUB = FY * AS * (ABC - IAB) + FSP * ASP * (IH - IAB);
                        F2.WriteLine(@"\indent$={0,4:F0}\times{1,7:F1}\times({2,7:F1}-{3,3})+{4,9:F0}\times{5,7:F1}\times({6,4}-{7,3})$" + @"\\[9pt]",
                          FY, AS, ABC, IAB, FSP, ASP, IH, IAB);
                        F4.WriteLine(" Mu=Fsd×As×(h0-a's)+Fpy×Asp×(h-a's)={0,15:F2}kN·m", MUB / 1E06);
                    }

                    F2.WriteLine(@"\indent$={0,15:F2}kN\bullet m$" + @"\\[9pt]", MUB / 1E06);
                }
                else if (XBSP >= 2 * IAB && XBSP <= XIB * ABC)
                {
                    if (IBF <= IB)
                    {
                        F2.WriteLine(@"$M_u=f_{cd}bx(h_0-x/2)+f'_{sd}A'_s(h_0-a'_s)+f_{sp}A_{sp}a_s$" + @"\\[9pt]");
                        // For example, fc = 14.3, b = 250, x = 156.9, h0 = 540, no A′s, fsp = 215,
                        // Asp = 600 and a = 60 give 14.3 × 250 × 156.9 × 461.55 + 7.74 × 10⁶ =
                        // 266.6 kN·m.
                        MUB = FC * IB * XBSP * (ABC - 0.5 * XBSP) + FY * ASB * (ABC - IAB) + FSP * ASP * A1;
                        F2.WriteLine(@"\indent$={0,4:F1}\times{1,4}\times{2,8:F1}\times({3,7:F1}-{4,7:F1}/2)+{5,4:F0}\times{6,7:F1}\times({7,7:F1}-{8,3})$" + @"\\[9pt]",
                          FC, IB, XBSP, ABC, XBSP, FY, ASB, ABC, IAB);
                        F2.WriteLine(@"\indent$+{0,4:F0}\times{1,7:F1}\times{2,5:F1}={3,15:F2}kN\bullet m$" + @"\\[9pt]",
                        FSP, ASP, A1, MUB / 1E06);
                    }
                    else
                    {
                        if (XBSP <= IHF)
                        {
                            F2.WriteLine(@"$M_u=f_{cd}b'_fx(h_0-x/2)+f'_{sd}A'_s(h_0-a'_s)+f_{sp}A_{sp}a_s$" + @"\\[9pt]");
                            MUB = FC * IBF * XBSP * (ABC - 0.5 * XBSP) + FY * ASB * (ABC - IAB) + FSP * ASP * A1;
                            F2.WriteLine(@"\indent$={0,4:F1}\times{1,6}\times{2,8:F1}\times({3,7:F1}-{4,7:F1}/2)+{5,4:F0}\times{6,7:F1}\times({7,7:F1}-{8,3})$" + @"\\[9pt]",
                              FC, IBF, XBSP, ABC, XBSP, FY, ASB, ABC, IAB);
                            F2.WriteLine(@"\indent$+{0,4:F0}\times{1,7:F1}\times{2,5:F1}={3,15:F2}kN\bullet m$" + @"\\[9pt]",
                            FSP, ASP, A1, MUB / 1E06);
                            F4.WriteLine(" Mu=Fcd×b'f×x×(h0-x/2)+F'sd×A's×(h0-a's)+Fsp×Asp×as={0,15:F2}kN·m", MUB / 1E06);
                        }
                        else
                        {
                            F2.WriteLine(@"$M_u=f_{cd}bx(h_0-x/2)+f_{cd}(b'_f-b)h'_f(h_0-h'_f/2)+f'_{sd}A'_s(h_0-a'_s)+f_{sp}A_{sp}a_s$" + @"\\[9pt]");
                            // Beyond the flange, the web block acts at h0 − x/2 and the overhang
                            // block at h0 − h′f/2, both about the tension steel.
                            MUB = FC * IB * XBSP * (ABC - 0.5 * XBSP) + FC * (IBF - IB) * IHF * (ABC - 0.5 * IHF) + FY * ASB * (ABC - IAB) + FSP * ASP * A1;
                            F2.WriteLine(@"\indent$={0,4:F1}\times{1,6}\times{2,8:F1}\times({3,7:F1}-{4,7:F1}/2)+{5,4:F1}\times({6,6}-{7,4})\times{8,4}\times({9,7:F1}-{10,4}/2)$" + @"\\[9pt]",
                              FC, IB, XBSP, ABC, XBSP, FC, IBF, IB, IHF, ABC, IHF);
                            F2.WriteLine(@"\indent$+{0,4:F0}\times{1,7:F1}\times({2,7:F1}-{3,3})+{4,4:F0}\times{5,7:F1}\times{6,5:F1}={7,15:F2}kN\bullet m$" + @"\\[9pt]",
                            FY, ASB, ABC, IAB, FSP, ASP, A1, MUB / 1E06);
                            F4.WriteLine(" Mu=Fcd×b×x×(h0-x/2)+Fcd×(b'f-b)×h'f×(h0-h'f/2)+F'sd×A's×(h0-a's)+Fsp×As×pas={0,15:F2}kN·m", MUB / 1E06);
                        }
                    }
                }
                else
                {
                    // x is held at ξb·h0 before the moment is taken. The printed line shows ξb, h0
                    // and the product.
                    XBSP = XIB * ABC;
                    F4.WriteLine(" x>ξb×h0, 取x=ξb×h0={0,5:F2}×{1,8:F1}={2,8:F1}mm", XIB, ABC, XBSP);
                    F2.WriteLine(@"$x>\xi_bh_0$,\ 取$x=\xi_bh_0={0,5:F2}\times{1,8:F1}={2,8:F1}mm$" + @"\\[9pt]", XIB, ABC, XBSP);
                    if (IBF <= IB)
                    {
                        F2.WriteLine(@"$M_u=f_{cd}bx(h_0-x/2)+f'_{sd}A'_s(h_0-a'_s)+f_{sp}A_{sp}a_s$" + @"\\[9pt]");
                        MUB = FC * IB * XBSP * (ABC - 0.5 * XBSP) + FY * ASB * (ABC - IAB) + FSP * ASP * A1;
                        F2.WriteLine(@"\indent$={0,4:F1}\times{1,4}\times{2,8:F1}\times({3,7:F1}-{4,7:F1}/2)+{5,4:F0}\times{6,7:F1}\times({7,7:F1}-{8,3})$" + @"\\[9pt]",
                          FC, IB, XBSP, ABC, XBSP, FY, ASB, ABC, IAB);
                        F2.WriteLine(@"\indent$+{0,4:F0}\times{1,7:F1}\times{2,5:F1}={3,15:F2}kN\bullet m$" + @"\\[9pt]",
                        FSP, ASP, A1, MUB / 1E06);
                        F4.WriteLine(" Mu=Fcd×b×x×(h0-x/2)+F'sd×A's×(h0-a's)+Fsp×As×pas={0,15:F2}kN·m", MUB / 1E06);
                    }
                    else
                    {
          
                        if (XBSP <= IHF)
                        {
                            F2.WriteLine(@"$M_u=f_{cd}b'_fx(h_0-x/2)+f'_{sd}A'_s(h_0-a'_s)+f_{sp}A_{sp}a_s$" + @"\\[9pt]");
                            MUB = FC * IB * XBSP * (ABC - 0.5 * XBSP) + FY * ASB * (ABC - IAB) + FSP * ASP * A1;
                            F2.WriteLine(@"\indent$={0,4:F1}\times{1,4}\times{2,8:F1}\times({3,7:F1}-{4,7:F1}/2)+{5,4:F0}\times{6,7:F1}\times({7,7:F1}-{8,3})$" + @"\\[9pt]",
                              FC, IB, XBSP, ABC, XBSP, FY, ASB, ABC, IAB);
                            F2.WriteLine(@"\indent$+{0,4:F0}\times{1,7:F1}\times{2,5:F1}={3,15:F2}kN\bullet m$" + @"\\[9pt]",
                            FSP, ASP, A1, MUB / 1E06);
                            F4.WriteLine(" Mu=Fcd×b'f×x×(h0-x/2)+F'sd×A's×(h0-a's)+Fsp×As×pas={0,9:F2}kN·m", MUB / 1E06);
                        }
                        else
                        {
                            F2.WriteLine(@"$M_u=f_{cd}(b'_f-b)h'_f(h_0-h'_f/2)+f_{cd}b'_fx(h_0-x/2)+f'_{sd}A'_s(h_0-a'_s)+f_{sp}A_{sp}a_s$" + @"\\[9pt]");
                            MUB = FC * (IBF - IB) * IHF * (ABC - 0.5 * IHF) + FC * IB * XBSP * (ABC - 0.5 * XBSP) + FY * ASB * (ABC - IAB) + FSP * ASP * A1;
                            F2.WriteLine(@"\indent$={0,4:F1}\times({1,6}-{2,4})\times{3,4}\times({4,7:F1}-{5,4}/2)+{6,4:F1}\times{7,4}\times{8,8:F1}\times({9,7:F1}-{10,9:F1}/2)$" + @"\\[9pt]",
                              FC, IBF, IB, IHF, ABC, IHF, FC, IB, XBSP, ABC, XBSP);
                            F2.WriteLine(@"\indent$+{0,4:F0}\times{1,7:F1}\times({2,7:F1}-{3,3})+{4,4:F0}\times{5,7:F1}\times{6,5:F1}={7,15:F2}kN\bullet m$" + @"\\[9pt]",
                            FY, ASB, ABC, IAB, FSP, ASP, A1, MUB / 1E06);
                            F4.WriteLine(" Mu=Fcd×(b'f-b)×h'f×(h0-h'f/2)+Fcd×b×x×(h0-x/2)");
                            F4.WriteLine(" +F'sd×A's×(h0-a's)+Fsp×As×pas={0,15:F2}kN·m", MUB / 1E06);
                        }
                    }
                }

            }
            else
            {
                F4.WriteLine(" σsp≤Fsp, Fsp={0,4:F0}MPa", FSP);
                F2.WriteLine(@"$E_{{sp}}\epsilon_{{sp}}\leq f_{{py}}={0,4:F0}$" + @"\\[9pt]", FSP);
                // Elastic plate: the stress Esp·εsp replaces fsp in the moment, and the same 2a'
                // and ξb·h0 limits on x apply.
                if (XBSP < 2 * IAB)
                {
                    F4.WriteLine(" 由CJJ/T239-2016式(6.2.2-8)");
                    F2.WriteLine(@"取$x=2a'={0,3}mm$,\ 由CJJ/T239-2016式(6.2.2-8)" + @"\\[9pt]", IAB + IAB);
                    F2.WriteLine(@"$M_u=f_{sd}A_s(h_0-a'_s)+E_{sp}\epsilon_{sp}A_{sp}(h-a'_s)$" + @"\\[9pt]");
                    // The elastic plate stress Esp·εsp replaces fsp, and moments are again taken
                    // about the compression steel.
                    MUB = FY * AS * (ABC - IAB) + EP * EPSS * ASP * (IH - IAB);
                    F2.WriteLine(@"\indent$={0,4:F0}\times{1,7:F1}\times({2,7:F1}-{3,3})+{4,9:F0}\times{5,7:F5}\times{6,7:F1}\times({7,4}-{8,3})$" + @"\\[9pt]",
                    FY, AS, ABC, IAB, EP, EPSS, ASP, IH, IAB);
                    F4.WriteLine(" Mu=Fsd×As×(h0-a's)+Esp×εsp×Asp×(h-a's)={0,15:F2}kN·m", MUB / 1E06);
                    F2.WriteLine(@"\indent$={0,15:F2}kN\bullet m$" + @"\\[9pt]", MUB / 1E06);
                }
                else if (XBSP >= 2 * IAB && XBSP <= XIB * ABC)
                {

                    if (IBF <= IB)
                    {
                        //矩形梁   (6.3.2-1)
                        F2.WriteLine(@"$M_u=f_{cd}bx(h_0-x/2)+f'_{sd}A'_s(h_0-a'_s)+E_{sp}\epsilon_{sp}A_{sp}a_s$" + @"\\[9pt]");
                        // This is the same tension-steel moment as in the yielded case, with the
                        // plate force Esp·εsp·Asp acting at lever a.
                        MUB = FC * IB * XBSP * (ABC - 0.5 * XBSP) + FY * ASB * (ABC - IAB) + EP * EPSS * ASP * A1;
                        F2.WriteLine(@"\indent$={0,4:F1}\times{1,4}\times{2,8:F1}\times({3,7:F1}-{4,7:F1}/2)+{5,4:F0}\times{6,7:F1}\times({7,7:F1}-{8,3})$" + @"\\[9pt]",
                          FC, IB, XBSP, ABC, XBSP, FY, ASB, ABC, IAB);
                        F2.WriteLine(@"\indent$+{0,9:F0}\times{1,9:F7}\times{2,7:F1}\times{3,5:F1}={4,15:F2}kN\bullet m$" + @"\\[9pt]",
                        EP, EPSS, ASP, A1, MUB / 1E06);
                    }
                    else
                    {
                        if (XBSP <= IHF)
                        {
                            F2.WriteLine(@"$M_u=f_{cd}b'_fx(h_0-x/2)+f'_{sd}A'_s(h_0-a'_s)+E_{sp}\epsilon_{sp}A_{sp}a_s$" + @"\\[9pt]");
                            MUB = FC * IBF * XBSP * (ABC - 0.5 * XBSP) + FY * ASB * (ABC - IAB) + EP * EPSS * ASP * A1;
                            F2.WriteLine(@"\indent$={0,4:F1}\times{1,6}\times{2,8:F1}\times({3,7:F1}-{4,7:F1}/2)+{5,4:F0}\times{6,7:F1}\times({7,7:F1}-{8,3})$" + @"\\[9pt]",
                              FC, IBF, XBSP, ABC, XBSP, FY, ASB, ABC, IAB);
                            F2.WriteLine(@"\indent$+{0,9:F0}\times{1,9:F7}\times{2,7:F1}\times{3,5:F1}={4,15:F2}kN\bullet m$" + @"\\[9pt]",
                            EP, EPSS, ASP, A1, MUB / 1E06);
                        }
                        else
                        {
                            F2.WriteLine(@"$M_u=f_{cd}bx(h_0-x/2)+f_{cd}(b'_f-b)h'_f(h_0-h'_f/2)+f'_{sd}A'_s(h_0-a'_s)+E_{sp}\epsilon_{sp}A_{sp}a_s$" + @"\\[9pt]");
                            MUB = FC * IB * XBSP * (ABC - 0.5 * XBSP) + FC * (IBF - IB) * IHF * (ABC - 0.5 * IHF) + FY * ASB * (ABC - IAB) + EP * EPSS * ASP * A1;
                            F2.WriteLine(@"\indent$={0,4:F1}\times{1,4}\times{2,8:F1}\times({3,7:F1}-{4,7:F1}/2)+{5,4:F1}\times({6,6}-{7,4})\times{8,4}\times({9,7:F1}-{10,4}/2)$" + @"\\[9pt]",
                              FC, IB, XBSP, ABC, XBSP, FC, IBF, IB, IHF, ABC, IHF);
                            F2.WriteLine(@"\indent$+{0,4:F0}\times{1,7:F1}\times({2,7:F1}-{3,3})+{4,9:F0}\times{5,9:F7}\times{6,7:F1}\times{7,5:F1}={8,15:F2}kN\bullet m$" + @"\\[9pt]",
                            FY, ASB, ABC, IAB, EP, EPSS, ASP, A1, MUB / 1E06);
                        }
                    }




                }
                else if (XBSP > XIB * ABC)
                {
                    // When x passes ξb·h0, x is held at ξb·h0. The moment then keeps only concrete
                    // terms and drops the bar and plate terms.
                    XBSP = XIB * ABC;
                    F4.WriteLine(" x>ξb×h0, 取x=ξb×h0={0,5:F2}×{1,8:F1}={2,8:F1}mm", XIB, ABC, XBSP);
                    F2.WriteLine(@"$x>\xi_bh_0$,\ 取$x=\xi_bh_0={0,5:F2}\times{1,8:F1}={2,8:F1}mm$" + @"\\[9pt]", XIB, ABC, XBSP);

                    if (IBF <= IB)
                    {
                        F2.WriteLine(@"$M_u=f_{cd}bh^2_0\xi_b(1-\xi_b/2)$" + @"\\[9pt]");
                        // fcd·b·h0²·ξb(1 − ξb/2) equals fcd·b·x(h0 − x/2) with x = ξb·h0. For
                        // example, 14.3 × 250 × 540² × 0.518 × 0.741 = 400.2 kN·m.
                        MUB = FC * IB * ABC * ABC * XIB * (1.0 - 0.5 * XIB);
                        F2.WriteLine(@"\indent$={0,4:F1}\times{1,4}\times{2,8:F1}^2\times{3,5:F3}\times(1-{4,5:F3}/2)={5,15:F2}kN\bullet m$" + @"\\[9pt]",
                        FC, IB, ABC, XIB, XIB, MUB / 1E06);
                        F4.WriteLine(" Mu=Fcd×b×(h0)^2×ξ_b×(1-ξ_b/2)={0,9:F2}kN·m", MUB / 1E06);
                    }
                    else
                    {
                        F2.WriteLine(@"$M_u=f_{cd}(b'_f-b)h'_f(h_0-h'_f/2)+f_{cd}bh^2_0\xi_b(1-\xi_b/2)$" + @"\\[9pt]");
                        // For a T-section, the overhang block at h0 − h′f/2 is added to the capped
                        // web block.
                        MUB = FC * (IBF - IB) * IHF * (ABC - 0.5 * IHF) + FC * IB * ABC * ABC * XIB * (1.0 - 0.5 * XIB);
                        F2.WriteLine(@"\indent$={0,4:F1}\times({1,6}-{2,4})\times{3,4}\times({4,7:F1}-{5,4}/2)$" + @"\\[9pt]",
                          FC, IBF, IB, IHF, ABC, IHF);
                        F2.WriteLine(@"\indent$+{0,4:F1}\times{1,4}\times{2,8:F1}^2\times{3,5:F3}\times(1-{4,5:F3}/2)={5,15:F2}kN\bullet m$" + @"\\[9pt]",
                        FC, IB, ABC, XIB, XIB, MUB / 1E06);
                        F4.WriteLine(" Mu=Fcd×(b'_f-b)×h'_f(h_0-h'_f/2)+Fcd×b×(h0)^2×ξ_b×(1-ξ_b/2)");
                        F4.WriteLine(" ={0,4:F1}×({1,5}-{2,4})×{3,4}×({4,7:F1}-{5,4}/2)", FC, IBF, IB, IHF, ABC, IHF);
                        F4.WriteLine(" +{0,4:F1}×{1,4}×{2,8:F1}^2×{3,5:F3}×(1-{4,5:F3}/2)={5,15:F2}kN·m", FC, IB, ABC, XIB, XIB, MUB / 1E06);
                    }

                }
            }

            // The result line gives the final x and Mu in kN·m. It reaches StaticParameter.TXT
            // unless the earlier moment check jumped past it.
            TEXTW=string.Format("x={0,7:F1}mm, 加固后梁能承担弯矩Mu={1,12:F1}kN·m", XBSP, MUB / 1E06);







        // This is where the normal path and the pre-strengthening moment failure join. TEXTW then
        // holds either the result or the warning.
        LL10:;
            StaticParameter.TXT = TEXTW;
            F2.WriteLine(@"\end{document}");
            // Closing flushes the \end{document} line and the plain-text summary. Both writers are
            // open on every path that reaches here.
            F2.Close();
            F4.Close();

        }
    }
}

/*
 * Checks the axial capacity of a rectangular reinforced-concrete column under eccentric
 * compression. If the original column falls short, it works out a replacement-concrete depth.
 * Every step goes to a LaTeX report in temp9.tex (GB2312) and to a short plain-text log in
 * text8.tex. SCSEN204 writes the inputs, closes both files and calls RCMEN, which reopens them for
 * appending, repeats the eccentricity, Cm, ζc and ηns steps for the concrete grade it is given,
 * and returns that capacity in newtons. SCSEN204 then reopens the files, compares the capacity
 * with the applied force and, if it is too small, solves the large-eccentricity quadratic with the
 * replacement concrete strength. Both methods put a one-line summary into StaticParameter.TXT.
 */
using System;
using System.IO;
using System.Text;

namespace RalreLor;

/// <summary>
/// The two routines share data only through RCMEN's out value, the two report files and
/// StaticParameter.TXT.
/// </summary>
internal class Scsen204
{
    /// <summary>
    /// Judging by the printed labels: IB and IH are the section width and height in mm, IA is a_s =
    /// a'_s in mm, IC0 and ICS are the original and replacement concrete grades, ISS is the steel
    /// grade, AS and ASB are A_s and A'_s in mm², LH0 is l_c in mm, ZL is N in kN, and XM1, XM2 are
    /// the end moments.
    /// </summary>
    public static void SCSEN204(string NMGJ, int IA, int IB, int IH, int IC0, int ICS, int ISS,
        double AS, double ASB, int LH0, double ZL, double XM2, double XM1)
    {
        // fzfzk holds e0 in mm, XM1DM2 holds M1/M2, RCMCM holds Cm, EP17 holds ea and EP18 holds
        // ei. EP19 is reused, first for the radius of gyration and later for lc/h. WEST receives
        // the original capacity in newtons from RCMEN.
        double fzfzk, XM1DM2, RCMCM, EP17, EP18, EP19, WEST;
        string TXTNMINGJ;

        string TXTBT = "增大截面法加固偏心受压柱正截面承载力复核";
        {
            // The header is written with today's date and report number 204 before this method
            // opens either file itself.
            Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 204, NMGJ, TXTBT);
            TexFIG1A.TEXFIGZH(IB, IH, 0);
            // FileMode.Create truncates text8.tex, so the plain log starts empty on every run.
            // temp9.tex is opened with Append, so whatever is already in it stays ahead of these
            // lines.
            FileStream myfilea1 = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
            StreamWriter m_streamWritera1 = new StreamWriter(myfilea1);

            FileStream myfileb = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            // GB2312 is needed because the LaTeX lines carry Chinese text. text8.tex uses the
            // default StreamWriter encoding instead.
            StreamWriter m_streamWriterb = new StreamWriter(myfileb, Encoding.GetEncoding("GB2312"));
            m_streamWriterb.WriteLine("四、输入信息" + @"\\");
            m_streamWriterb.WriteLine("1、原构件信息" + @"\\");
            m_streamWriterb.WriteLine(@"\begin{tabbing}");
            // In lines that have format arguments, doubled braces {{ }} produce single literal
            // LaTeX braces, and {0,4} right-aligns the value in four characters.
            m_streamWriterb.WriteLine(@"\hspace{{4em}}" + @"\= 截面宽度：\ $b={0,4}mm$" + @"\\", IB);
            m_streamWriterb.WriteLine(@"\>截面高度：  \ $h={0,4}mm$" + @"\\", IH);
            m_streamWriterb.WriteLine(@"\>纵向钢筋合力点至砼近边距离：\ $a_{{s}}=a'_{{s}}={0,3}mm$" + @"\\", IA);
            m_streamWriterb.WriteLine(@"\>混凝土强度等级：\ C{0,2}" + @"\\", IC0);
            // Only the printed prefix depends on the grade number: 400 prints HRB400 and 300
            // prints HPB300.
            if (ISS > 300)
            {
                m_streamWriterb.WriteLine(@"\>钢筋强度等级：  \ HRB{0,3}" + @"\\", ISS);
            }
            else
            {
                m_streamWriterb.WriteLine(@"\>钢筋强度等级：  \ HPB{0,3}" + @"\\", ISS);
            }

            m_streamWriterb.WriteLine(@"\>柱计算长度：\ $l_c={0,7}mm$" + @"\\", LH0);
            m_streamWriterb.WriteLine(@"\>纵向钢筋截面积： \ $A_{{s}}={0,8:F1}mm^2$" + @"\\", AS);
            m_streamWriterb.WriteLine(@"\>纵向钢筋截面积： \ $A'_{{s}}={0,8:F1}mm^2$" + @"\\", ASB);
            m_streamWriterb.WriteLine(@"\end{tabbing}");
            m_streamWriterb.WriteLine("2、加固信息" + @"\\");
            m_streamWriterb.WriteLine(@"\begin{tabbing}");
            m_streamWriterb.WriteLine(@"\hspace{{4em}}" + @"置换混凝土强度等级：\ C{0,2}" + @"\\", ICS);
            m_streamWriterb.WriteLine(@"\end{tabbing}");
            m_streamWriterb.WriteLine("3、荷载和地震设防信息" + @"\\");
            // e0 = 1000·M2/N turns kN·m over kN into mm; for example, M2 = 150 and N = 1000 give
            // 150 mm. These are doubles, so N = 0 gives an infinite e0 and M2 = 0 gives an
            // infinite or NaN ratio rather than an exception.
            fzfzk = 1000.0 * XM2 / ZL;
            XM1DM2 = XM1 / XM2;
            m_streamWriterb.WriteLine(@"\begin{tabbing}");
            // This line has no format arguments, so WriteLine does not format it, and single
            // braces such as {4em} pass through unchanged.
            m_streamWriterb.WriteLine(@"\hspace{4em}" + @"\= 非抗震设计" + @"\\");
            m_streamWritera1.WriteLine(" 非抗震设计");
            m_streamWriterb.WriteLine(@"\>轴向压力$N={0,9:F2}kN$" + @"\\", ZL);
            m_streamWriterb.WriteLine(@"\>柱两端弯矩比值$ M_1/M_2={0,8:F3}$" + @"\\", XM1DM2);
            m_streamWriterb.WriteLine(@"\end{tabbing}");
            m_streamWriterb.WriteLine("五、计算系数" + @"\\");

            // fc0 comes from the original grade and fc from the replacement grade. DIS is used as
            // both fy and f'y in every formula below.
            double AIS = Rallaren0.GETFCD(IC0);
            double BIS = Rallaren0.GETFCD(ICS);
            double DIS = RcmTROS0.GETFSD(ISS);
            double ALFA1, BATE1;
            // α1 and β1 are 1.0 and 0.8 up to C50, 0.94 and 0.74 from C80, and linear in between;
            // for C65, TEMP = 0.5 gives α1 = 0.97 and β1 = 0.77.
            if (ICS <= 50)
            {
                ALFA1 = 1.0;
                BATE1 = 0.8;
            }
            else if (ICS >= 80)
            {
                ALFA1 = 0.94f;
                BATE1 = 0.74;
            }
            else
            {
                var TEMP = (double)(ICS - 50) / 30d;
                ALFA1 = 1.0 - 0.06f * TEMP;
                BATE1 = 0.8 - 0.06 * TEMP;
            }

            m_streamWriterb.WriteLine(@"\hspace{{2em}}" + @"1、钢筋抗拉、抗压强度$f_{{y0}}=f'_{{y0}}={0,4:F0}N/mm^2$" + @"\\",
                DIS);
            m_streamWriterb.WriteLine(@"\hspace{{2em}}" + @"2、混凝土抗压强度$f_{{c0}}={0,4:F1}N/mm^2$" + @"\\",
                AIS);
            m_streamWriterb.WriteLine(@"\hspace{{3.5em}}" + @"置换混凝土抗压强度$f_{{c}}={0,4:F1}N/mm^2$" + @"\\",
                BIS);
            m_streamWriterb.WriteLine("六、计算" + @"\\");
            m_streamWritera1.WriteLine(" 一、原柱承载力计算");
            m_streamWriterb.WriteLine("一、原柱承载力计算" + @"\\[9pt]");
            // h0 = h − a; for example, 500 − 40 = 460 mm.
            double TCB = IB;
            double TCH = IH;
            double XK0 = TCH - IA;
            m_streamWritera1.WriteLine(" b={0,6:F0}; h={1,6:F0}; a={2,3}mm; 原C{3,2}; C{4,2}; Fy={5,4:F0}MPa; As={6,7:F1}; A's={7,7:F1}mm^2",
                TCB, TCH, IA, IC0, ICS, DIS, AS, ASB);
            m_streamWritera1.WriteLine(" 原柱承载力计算");
            // Both writers must be closed here. RCMEN opens the same two files for writing, and
            // FileStream's default FileShare.Read would make that second open throw while these
            // are still open. Closing also flushes the lines written so far, so they come before
            // RCMEN's lines.
            m_streamWritera1.Close();
            m_streamWriterb.Close();
            // IC0 is passed in RCMEN's concrete-grade slot, so the capacity returned in WEST is
            // for the original concrete; e0 is passed as E0.
            RCMEN(IA, IB, IH, IC0, ISS, AS, ASB, fzfzk, LH0, XM1DM2, out WEST);
            // Reopening in Append mode continues both files after whatever RCMEN wrote.
            myfileb = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            m_streamWriterb = new StreamWriter(myfileb, Encoding.GetEncoding("GB2312"));
            myfilea1 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
            m_streamWritera1 = new StreamWriter(myfilea1);
            // 1000·ZL converts the applied force from kN to N to match WEST. If RCMEN found no
            // real root, WEST stays 0, and any positive force goes on to the strengthening branch.
            if (1000.0f * ZL <= WEST)
            {
                m_streamWriterb.WriteLine(" 原柱承载力足够，不必加固！" + @"\\[9pt]");
                m_streamWritera1.WriteLine(" 原柱承载力足够，不必加固！");
                TXTNMINGJ = "原柱承载力足够，不必加固！";
            }
            else
            {
                m_streamWritera1.WriteLine(" 二、加固计算: 计算混凝土置换深度hn");
                m_streamWriterb.WriteLine("二、加固计算: 计算混凝土置换深度" + @"\\[9pt]");
                // FF1 is printed as ξ_b below; it caps the compression depth for the
                // large-eccentricity case (x ≤ FF1·h0).
                double FF1 = Rcmbm.CKMAX(ICS, ISS);
                // ea = max(h/30, 20): h = 500 gives 16.7, raised to 20 mm; h = 900 gives 30 mm.
                EP17 = TCH / 30d;
                if (EP17 < 20d) EP17 = 20;
                // 0.289h is the radius of gyration h/√12 of a rectangle; for example, h = 500
                // gives i = 144.5 mm.
                EP19 = 0.289 * TCH;
                m_streamWriterb.WriteLine(@"$e_a=max\{{\frac{{h}}{{30}},\ 20\}}=max\{{\frac{{{0,4}}}{{30}},\ 20\}}={1,7:F1}mm$" + @"\\[9pt]",
                    IH, EP17);
                EP18 = fzfzk + EP17;
                m_streamWriterb.WriteLine(@"$e_i=e_0+e_a={0,7:F1}+{1,7:F1}={2,7:F1}mm$" + @"\\[9pt]", fzfzk, EP17,
                    EP18);
                m_streamWriterb.WriteLine("①确定是否考虑自身挠曲二阶效应" + @"\\[9pt]");
                // These branches choose only the sentence printed. Cm and ηns below are computed
                // and applied whatever the ratio or slenderness.
                if (XM1DM2 > 0.9)
                {
                    m_streamWriterb.WriteLine(@"$M_1/M_2>0.9$,\ 考虑自身挠曲二阶效应" + @"\\[9pt]");
                }
                else
                {
                    m_streamWriterb.WriteLine(@"$M_1/M_2 \leq 0.9$" + @"\\[9pt]");
                    if (LH0 / EP19 <= 34 - 12 * XM1DM2)
                    {
                        m_streamWriterb.WriteLine(
                            @"且$\frac{{l_c}}{{i}}=\frac{{{0,7}}}{{{1,7:F2} }}={2,6:F2}\leq 34-12(M_1/M_2)={3,6:F2}$不考虑自身挠曲二阶效应" +
                            @"\\[9pt]", new object[] { LH0, EP19, LH0 / EP19, 34 - 12 * XM1DM2 });
                    }
                    else
                    {
                        m_streamWriterb.WriteLine(
                            @"但$\frac{{l_c}}{{i}}=\frac{{{0,7}}}{{{1,7:F2} }}={2,6:F2}>34-12(M_1/M_2)={3,6:F2}$须考虑自身挠曲二阶效应" +
                            @"\\[9pt]", new object[] { LH0, EP19, LH0 / EP19, 34 - 12 * XM1DM2 });
                    }
                }

                // Cm = 0.7 + 0.3·M1/M2 is held within [0.7, 1.0]: a ratio of 0.5 gives 0.85, and a
                // ratio of −0.5 gives 0.55, which is raised to 0.7.
                RCMCM = 0.7 + 0.3 * XM1DM2;
                if (RCMCM > 1.0)
                {
                    m_streamWriterb.WriteLine(@"$C_m=0.7+0.3\frac{{M_1}}{{M_2}}=0.7+0.3\times{0,6:F3}={1,7:F3}>1$,\ 取$C_m=1$" +
                        @"\\[9pt]", XM1DM2, RCMCM);
                    RCMCM = 1.0;
                }
                else if (RCMCM < 0.7)
                {
                    m_streamWriterb.WriteLine(
                        @"$C_m=0.7+0.3\frac{{M_1}}{{M_2}}=0.7+0.3\times({0,6:F3})={1,7:F3}<0.7$,\ 取$C_m=0.7$" +
                        @"\\[9pt]", XM1DM2, RCMCM);
                    RCMCM = 0.7;
                }
                else
                {
                    m_streamWriterb.WriteLine(@"$C_m=0.7+0.3\frac{{M_1}}{{M_2}}=0.7+0.3\times({0,6:F3})={1,7:F3}$" +
                        @"\\[9pt]", XM1DM2, RCMCM);
                }

                // ζc = 0.2 + 2.7·ei/h0, capped at 1. For example, ei = 120 and h0 = 460 give
                // 0.904, while ei = 200 gives 1.374, which is capped to 1.
                var TXEP17 = 0.2 + 2.7 * EP18 / XK0;
                m_streamWriterb.WriteLine(
                    @"$\zeta_c=0.2+2.7\frac{{e_i}}{{h_0}}=0.2+2.7\times\frac{{{0,9:F1} }}{{{1,4}}}={2,7:F3}$",
                    EP18, TCH - IA, TXEP17);
                if (TXEP17 > 1.0)
                {
                    m_streamWriterb.WriteLine(@"$>1.0$,\ 取$\zeta_c=1.0$" + @"\\[9pt]");
                    TXEP17 = 1;
                    // The plain log shows the uncapped value, recomputed from e0 + ea.
                    m_streamWritera1.WriteLine(" Cm={0,5:F3}; ζc=0.2+2.7×(e0+ea)/h0={1,9:F3}; 取ζc=1.0", RCMCM,
                        0.2 + 2.7 * (fzfzk + EP17) / XK0);
                }
                else
                {
                    m_streamWriterb.WriteLine(@"\\[9pt]");
                    m_streamWritera1.WriteLine(" Cm={0,5:F3}; ζc=0.2+2.7×(e0+ea)/h0={1,9:F3}", RCMCM, TXEP17);
                }

                m_streamWriterb.WriteLine(@"$\eta_{ns}=1+\frac{1}{1300(M_2/N+e_a)/h_0}(\frac{l_c}{h})^2\zeta_c$" +
                                          @"\\[9pt]");
                // LH0 is an int, but TCH is a double, so lc/h is a true division; 4000/500 = 8.
                EP19 = LH0 / TCH;
                // ηns = 1 + (lc/h)²·ζc·h0 / (1300·(e0 + ea)). With lc/h = 8, ζc = 0.904, h0 = 460
                // and e0 + ea = 120, this is 1 + 26614/156000 ≈ 1.171.
                double YK = 1 + EP19 * EP19 * TXEP17 * XK0 / (1300.0 * (fzfzk + EP17));
                m_streamWriterb.WriteLine(
                    @"\indent$=1+\frac{{1}}{{1300\times({0,9:F1}+{1,6:F1})/{2,4}}}(\frac{{{3,7}}}{{{4,4}}})^2\times{5,5:F3}={6,5:F3}$" +
                    @"\\[9pt]", fzfzk, EP17, TCH - IA, LH0, TCH, TXEP17, YK);
                m_streamWritera1.WriteLine(" h0/[1300×(e0+ea)]={0,5:F0}/[1300×({1,9:F2}+{2,6:F2})]={3,7:F5}",
                    XK0, fzfzk, EP17, XK0 / (1300.0 * (fzfzk + EP17)));
                m_streamWriterb.WriteLine("②计算受压区高度" + @"\\[9pt]");
                m_streamWriterb.WriteLine(" 先按大偏压建立方程，对压力作用点取矩" + @"\\[9pt]");

                // ei is amplified to Cm·ηns·e0 + ea unless Cm·ηns < 1; then no amplification is
                // applied. For example, Cm = 0.85 and ηns = 1.171 give 0.995, so ei stays e0 + ea.
                EP18 = RCMCM * YK * fzfzk + EP17;
                if (RCMCM * YK < 1.0)
                {
                    EP18 = fzfzk + EP17;
                    m_streamWriterb.WriteLine(@"$C_m\eta_{{ns}}<1,\ e_i=e_0+e_a={0,6:F1}+{1,6:F1}={2,7:F1}mm$" +
                                              @"\\[9pt]", fzfzk, EP17, EP18);
                }
                else
                {
                    EP18 = RCMCM * YK * fzfzk + EP17;
                    m_streamWriterb.WriteLine(
                        @"$e_i=C_m\eta_{{ns}}e_0+e_a={0,5:F3}\times{1,5:F3}\times{2,6:F1}+{3,6:F1}={4,7:F1}mm$" +
                        @"\\[9pt]", RCMCM, YK, fzfzk, EP17, EP18);
                }

                // e is measured from the force to the tension steel and e' to the compression
                // steel. With ei = 300, h = 500 and a = 40: e = 510 mm and e' = 90 mm.
                double E = EP18 + 0.5f * TCH - IA;
                double EP = EP18 - 0.5f * TCH + IA;
                m_streamWriterb.WriteLine(@"$e=e_i+h/2-a_s={0,6:F1}+{1,4}/2-{2,4}={3,7:F1}mm$" + @"\\[9pt]", EP18,
                    TCH, IA, E);
                m_streamWritera1.WriteLine(" Cm={0,5:F3}; ηns={1,6:F3}; ea={2,6:F1}mm; ei=e0+ea={3,6:F1}mm", RCMCM,
                    YK, EP17, EP18);
                // This summary is pushed to StaticParameter.TXT now; the quadratic branches below
                // overwrite TXTNMINGJ, and it is written again at the end.
                TXTNMINGJ = string.Format("Cm={0,5:F3};ηns={1,6:F3}; ea={2,6:F1}mm; ei=e0+ea={3,6:F1}mm",
                    RCMCM, YK, EP17, EP18);
                StaticParameter.TXT = TXTNMINGJ;
                m_streamWriterb.WriteLine("③确定方程$Ax^2+Bx+C=0$的系数$A,\\ B,\\ C$" + @"\\[9pt]");
                // Taking moments about N: α1·fc·b·x·(ei − h/2 + x/2) + fy·A's·e' − fy·As·e = 0.
                // This expands to A·x² + B·x + C = 0 with the A, B and C computed here.
                double A = 0.5f * ALFA1 * BIS * TCB;
                m_streamWriterb.WriteLine(@"$A=0.5\times{0,4:F2}\times{1,4:F1}\times{2,4}={3,7:F1}$" + @"\\[9pt]",
                    ALFA1, BIS, IB, A);
                double B = ALFA1 * BIS * TCB * (EP18 - 0.5f * TCH);
                m_streamWriterb.WriteLine(
                    @"$B={0,4:F2}\times{1,4:F1}\times{2,4}\times({3,6:F1}-0.5\times{4,4})={5,10:F0}$" + @"\\[9pt]",
                    ALFA1, BIS, IB, EP18, IH, B);
                double C = DIS * (ASB * (EP18 - 0.5f * TCH + IA) - AS * (EP18 + 0.5f * TCH - IA));
                m_streamWriterb.WriteLine(
                    @"$C={0,4:F0}\times[{1,9:F1}\times({2,6:F1}-0.5\times{3,4}+{4,3})-{5,9:F1}\times({6,6:F1}+0.5\times{7,4}-{8,4})]$" +
                    @"\\[9pt]", DIS, ASB, EP18, TCH, IA, AS, EP18, TCH, IA);
                m_streamWriterb.WriteLine(@"\indent$={0,15:F0}$" + @"\\[9pt]", C);
                // Dividing by A gives the monic form x² + Bx + C = 0. A zero width or fc makes A
                // zero, and the division then gives infinity or NaN.
                B /= A;
                C /= A;
                m_streamWriterb.WriteLine("化为标准二次方程$x^2+Bx+C=0$" + @"\\[9pt]");
                // A zero discriminant is treated the same as a negative one: only the message is
                // written, and no capacity is computed.
                if (B * B - 4.0 * C <= 0)
                {
                    m_streamWriterb.WriteLine("标准二次方程根号下小于0,\\ 可能截面尺寸过小！" + @"\\[9pt]");
                    m_streamWritera1.WriteLine(" 标准二次方程根号下小于0, 可能截面尺寸过小！");
                    TXTNMINGJ = string.Format("标准二次方程根号下小于0, 可能截面尺寸过小！");
                }
                else
                {
                    m_streamWriterb.WriteLine(
                        @"$A=1,\ B={0,12:F1},\ C={1,15:F0},\ \sqrt{{B^2-4C}}={2,15:F1}$" + @"\\[9pt]", B, C,
                        Math.Sqrt(B * B - 4 * C));
                    m_streamWritera1.WriteLine(" 首次解方程A=1; B={0,11:F0}; C={1,15:F0}; Sq={2,15:F1}", B, C,
                        Math.Sqrt(B * B - 4 * C));
                    // This is the larger root. When C < 0 the product of the roots is negative, so
                    // this root is the positive one.
                    var SGS1 = (-B + Math.Sqrt(B * B - 4 * C)) / 2.0;
                    m_streamWriterb.WriteLine(
                        @"$x=\frac{{-B+\sqrt{{B^2-4C}}}}{{2}}=\frac{{-({0,8:F1})+\sqrt{{({1,8:F1})^2-4\times({2,11:F0})}}}}{{2}}={3,6:F1}mm$" +
                        @"\\[9pt]", B, B, C, SGS1);
                    // x ≤ 2a' uses moments about the compression steel: Nu = fy·As·(h0 − a')/e'.
                    // ZL is reused to hold Nu in newtons, hence the /1000 when printing kN.
                    if (SGS1 <= 2.0 * IA)
                    {
                        m_streamWriterb.WriteLine("④计算加固后承载力$N_u$" + @"\\[9pt]");
                        m_streamWriterb.WriteLine(@"$x\leq2a'_s$,\ 大偏心受压" + @"\\[9pt]");
                        ZL = DIS * AS * (XK0 - IA) / EP;
                        m_streamWriterb.WriteLine(
                            @"$N_u=\frac{{f_yA_s(h_0-a'_s)}}{{e'}}=\frac{{{0,4:F0}\times{1,9:F1}\times({2,4}-{3,3})}}{{{4,7:F1} }}={5,12:F2}kN$" +
                            @"\\[9pt]", DIS, AS, TCH - IA, IA, EP, ZL / 1000f);
                        m_streamWritera1.WriteLine(" Nu={0,12:F2}kN", ZL / 1000d);
                        TXTNMINGJ = string.Format("x={0,7:F1}mm, Nu={1,12:F2}kN", SGS1, ZL / 1000d);
                    }
                    else if (SGS1 > 2.0 * IA && SGS1 <= FF1 * XK0)
                    {
                        m_streamWriterb.WriteLine("④计算加固后承载力$N_u$" + @"\\[9pt]");
                        m_streamWriterb.WriteLine(@"$x>2a'_s,\ x\leq\xi_bh_0$,\ 大偏心受压" + @"\\[9pt]");
                        ZL = ALFA1 * BIS * TCB * SGS1 + DIS * (ASB - AS);
                        m_streamWriterb.WriteLine(@"$N_u=\alpha_1f_cbx+f_y(A'_s-A_s)$" + @"\\[9pt]");
                        m_streamWriterb.WriteLine(
                            @"\indent$={0,4:F2}\times{1,4:F1}\times{2,4}\times{3,6:F1}+{4,4:F0}\times({5,7:F1}-{6,7:F1})={7,8:F2}kN$" +
                            @"\\[9pt]", ALFA1, BIS, IB, SGS1, DIS, ASB, AS, ZL / 1000f);
                        m_streamWriterb.WriteLine(@"置换深度$h_n=x={0,9:F2}mm;Nu={1,12:F2}kN$" + @"\\[9pt]",
                            SGS1, ZL / 1000f);
                        m_streamWritera1.WriteLine(" 置换深度hn=x={0,9:F2}mm; Nu={1,12:F2}kN", SGS1,
                            ZL / 1000d);
                        TXTNMINGJ = string.Format("置换深度hn=x={0,7:F1}mm, Nu={1,12:F2}kN", SGS1,
                            ZL / 1000d);
                    }
                    else
                    {
                        // For x > ξb·h0 only a message is written; ZL keeps the input force in kN
                        // and is not used afterwards.
                        m_streamWriterb.WriteLine(@"$x>\xi_bh_0$,\ 小偏心受压" + @"\\[9pt]");
                        m_streamWriterb.WriteLine("置换混凝土法不适用于小偏压柱，请改换加固方法！" + @"\\[9pt]");
                        m_streamWritera1.WriteLine(" x={0,7:F1}mm;置换混凝土法不适用于小偏压柱，请换加固方法！", SGS1);
                        TXTNMINGJ = string.Format("x={0,7:F1}mm;置换混凝土法不适用于小偏压柱，请换加固方法！",
                            SGS1);
                    }
                }
            }

            // Whichever branch ran, its summary ends up in StaticParameter.TXT, and the report is
            // terminated with \end{document} before both files close.
            StaticParameter.TXT = TXTNMINGJ;
            m_streamWriterb.WriteLine(@"\end{document}");
            m_streamWritera1.Close();
            m_streamWriterb.Close();
        }
    }

    /// <summary>
    /// Returns the capacity in newtons through ZL for concrete grade ICS. It first tries the
    /// large-eccentricity quadratic, then the small-eccentricity one with σs varying with ξ. It
    /// opens both report files for appending, so the caller must have closed its own writers first.
    /// </summary>
    public static void RCMEN(int IA, int IB, int IH, int ICS, int ISS, double AS, double ASB, double E0, int LH0,
        double XM1DM2, out double ZL)
    {
        double A, ALFA1, E, B, C, X, FF1, BATE1, DIS, EP17, EP18, EP19;
        double TEMP, XSI, YK;
        string TXTNMINGJ;

        // ZL stays 0 when the first discriminant is not positive, and also when the
        // small-eccentricity root comes out NaN.
        ZL = 0.0;
        double BIS = Rallaren0.GETFCD(ICS);
        // This single fy is used for both As and A's throughout.
        DIS = Rallaren1.GETFY(ISS);

        if (ICS <= 50)
        {
            ALFA1 = 1.0;
            BATE1 = 0.8;
        }
        else if (ICS >= 80)
        {
            ALFA1 = 0.94f;
            BATE1 = 0.74;
        }
        else
        {
            TEMP = (ICS - 50) / 30d;
            ALFA1 = 1.0 - 0.06f * TEMP;
            BATE1 = 0.8 - 0.06 * TEMP;
        }

        // FF1 is printed as ξ_b. It splits the large-eccentricity case from the small one and
        // enters the σs formula as ξb.
        FF1 = Rcmbm.CKMAX(ICS, ISS);

        double TCB = IB;
        double TCH = IH;
        double XK0 = TCH - IA;
        // Append mode continues the caller's lines; these writers are closed before either return
        // path.
        FileStream myfilea1 = new FileStream("text8.tex", FileMode.Append, FileAccess.Write);
        StreamWriter m_streamWritera1 = new StreamWriter(myfilea1);
        FileStream myfileb = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
        StreamWriter m_streamWriterb = new StreamWriter(myfileb, Encoding.GetEncoding("GB2312"));

        // The grade logged here is whatever the caller passed, which from SCSEN204 is the original
        // concrete grade.
        m_streamWritera1.WriteLine(" b={0,6:F0}; h={1,6:F0}; a={2,3}mm; C{3,2}; Fy={4,4:F0}MPa; As={5,7:F1}; A's={6,7:F1}mm^2",
            TCB, TCH, IA, ICS, DIS, AS, ASB);

        EP17 = TCH / 30d;
        if (EP17 < 20d) EP17 = 20;
        EP19 = 0.289 * TCH;
        // h0 is printed from int arithmetic; for example, 500 − 40 = 460.
        m_streamWriterb.WriteLine(@"$h_0=h-a_s={0,5}-{1,3}={2,5}mm$" + @"\\[9pt]", IH, IA, IH - IA);
        EP18 = E0 + EP17;
        m_streamWriterb.WriteLine(@"$e_a=max\{{\frac{{h}}{{30}},\ 20\}}=max\{{\frac{{{0,4}}}{{30}},\ 20\}}={1,7:F1}mm$" +
                                  @"\\[9pt]", IH, EP17);
        m_streamWriterb.WriteLine(@"$e_i=e_0+e_a={0,7:F1}+{1,7:F1}={2,7:F1}mm$" + @"\\[9pt]", E0, EP17, EP18);
        m_streamWriterb.WriteLine("①确定是否考虑自身挠曲二阶效应" + @"\\[9pt]");
        if (XM1DM2 > 0.9)
        {
            m_streamWriterb.WriteLine(@"$M_1/M_2>0.9$,\ 考虑自身挠曲二阶效应" + @"\\[9pt]");
        }
        else
        {
            m_streamWriterb.WriteLine(@"$M_1/M_2 \leq 0.9$" + @"\\[9pt]");
            if (LH0 / EP19 <= 34 - 12 * XM1DM2)
            {
                m_streamWriterb.WriteLine(
                    @"且$\frac{{l_c}}{{i}}=\frac{{{0,7}}}{{{1,7:F2} }}={2,6:F2}\leq 34-12(M_1/M_2)={3,6:F2}$不考虑自身挠曲二阶效应" +
                    @"\\[9pt]", new object[] { LH0, EP19, LH0 / EP19, 34 - 12 * XM1DM2 });
            }
            else
            {
                m_streamWriterb.WriteLine(
                    @"但$\frac{{l_c}}{{i}}=\frac{{{0,7}}}{{{1,7:F2} }}={2,6:F2}>34-12(M_1/M_2)={3,6:F2}$须考虑自身挠曲二阶效应" +
                    @"\\[9pt]", new object[] { LH0, EP19, LH0 / EP19, 34 - 12 * XM1DM2 });
            }
        }

        m_streamWritera1.WriteLine(" Lc={0,7}mm; e0={1,10:F2} mm; M1/M2={2,6:F3}; ea={3,8:F2} mm", LH0, E0,
            XM1DM2, EP17);
        // The same clamping to [0.7, 1.0] as in SCSEN204: a ratio of 1.2 gives 1.06, which is cut
        // to 1.0.
        double RCMCM = 0.7 + 0.3 * XM1DM2;
        if (RCMCM > 1.0)
        {
            m_streamWriterb.WriteLine(
                @"$C_m=0.7+0.3\frac{{M_1}}{{M_2}}=0.7+0.3\times{0,6:F3}={1,7:F3}>1$,\ 取$C_m=1$" + @"\\[9pt]",
                XM1DM2, RCMCM);
            RCMCM = 1.0;
        }
        else if (RCMCM < 0.7)
        {
            m_streamWriterb.WriteLine(
                @"$C_m=0.7+0.3\frac{{M_1}}{{M_2}}=0.7+0.3\times({0,6:F3})={1,7:F3}<0.7$,\ 取$C_m=0.7$" +
                @"\\[9pt]", XM1DM2, RCMCM);
            RCMCM = 0.7;
        }
        else
        {
            m_streamWriterb.WriteLine(@"$C_m=0.7+0.3\frac{{M_1}}{{M_2}}=0.7+0.3\times({0,6:F3})={1,7:F3}$" +
                                      @"\\[9pt]", XM1DM2, RCMCM);
        }

        double YgEP17 = 0.2 + 2.7 * EP18 / XK0;
        m_streamWriterb.WriteLine(
            @"$\zeta_c=0.2+2.7\frac{{e_i}}{{h_0}}=0.2+2.7\times\frac{{{0,9:F1} }}{{{1,4}}}={2,7:F3}$", EP18,
            TCH - IA, YgEP17);
        if (YgEP17 > 1.0)
        {
            m_streamWriterb.WriteLine(@"$>1.0$,\ 取$\zeta_c=1.0$" + @"\\[9pt]");
            YgEP17 = 1;
            m_streamWritera1.WriteLine(" Cm={0,5:F3}; ζc=0.2+2.7×(e0+ea)/h0={1,9:F3}; 取ζc=1.0", RCMCM,
                0.2 + 2.7 * (E0 + EP17) / XK0);
        }
        else
        {
            m_streamWriterb.WriteLine(@"\\[9pt]");
            m_streamWritera1.WriteLine(" Cm={0,5:F3}; ζc=0.2+2.7×(e0+ea)/h0={1,9:F3}", RCMCM, YgEP17);
        }

        m_streamWriterb.WriteLine(@"$\eta_{ns}=1+\frac{1}{1300(M_2/N+e_a)/h_0}(\frac{l_c}{h})^2\zeta_c$" +
                                  @"\\[9pt]");
        EP19 = LH0 / TCH;
        // Uses the capped ζc and the unamplified e0 + ea. The result is used at the next step to
        // amplify e0.
        YK = 1 + EP19 * EP19 * YgEP17 * XK0 / (1300.0 * (E0 + EP17));
        m_streamWriterb.WriteLine(
            @"\indent$=1+\frac{{1}}{{1300\times({0,9:F1}+{1,6:F1})/{2,4}}}(\frac{{{3,7}}}{{{4,4}}})^2\times{5,5:F3}={6,5:F3}$" +
            @"\\[9pt]", E0, EP17, TCH - IA, LH0, TCH, YgEP17, YK);
        m_streamWritera1.WriteLine(" h0/[1300×(e0+ea)]={0,5:F0}/[1300×({1,9:F2}+{2,6:F2})]={3,7:F5}", XK0, E0, EP17,
            XK0 / (1300.0 * (E0 + EP17)));
        m_streamWriterb.WriteLine("②计算受压区高度" + @"\\[9pt]");
        m_streamWriterb.WriteLine(" 先按大偏压建立方程，对压力作用点取矩" + @"\\[9pt]");

        // If Cm·ηns < 1, ei falls back to e0 + ea.
        EP18 = RCMCM * YK * E0 + EP17;
        if (RCMCM * YK < 1.0)
        {
            EP18 = E0 + EP17;
            m_streamWriterb.WriteLine(@"$C_m\eta_{{ns}}<1,\ e_i=e_0+e_a={0,6:F1}+{1,6:F1}={2,7:F1}mm$" + @"\\[9pt]",
                E0, EP17, EP18);
        }
        else
        {
            EP18 = RCMCM * YK * E0 + EP17;
            m_streamWriterb.WriteLine(@"$e_i=C_m\eta_{{ns}}e_0+e_a={0,5:F3}\times{1,5:F3}\times{2,6:F1}+{3,6:F1}={4,7:F1}mm$" +
                                      @"\\[9pt]", RCMCM, YK, E0, EP17, EP18);
        }

        E = EP18 + 0.5f * TCH - IA;
        double EP = EP18 - 0.5f * TCH + IA;
        m_streamWriterb.WriteLine(@"$e=e_i+h/2-a_s={0,6:F1}+{1,4}/2-{2,4}={3,7:F1}mm$" + @"\\[9pt]", EP18, TCH, IA, E);
        m_streamWritera1.WriteLine(" Cm={0,5:F3}; ηns={1,6:F3}; ea={2,6:F1}mm; ei=e0+ea={3,6:F1}mm", RCMCM,
            YK, EP17, EP18);
        TXTNMINGJ = string.Format("Cm={0,5:F3};ηns={1,6:F3}; ea={2,6:F1}mm; ei=e0+ea={3,6:F1}mm", RCMCM,
            YK, EP17, EP18);
        StaticParameter.TXT = TXTNMINGJ;
        m_streamWriterb.WriteLine("③确定方程$Ax^2+Bx+C=0$的系数$A,\\ B,\\ C$" + @"\\[9pt]");
        A = 0.5f * ALFA1 * BIS * TCB;
        m_streamWriterb.WriteLine(@"$A=0.5\times{0,4:F2}\times{1,4:F1}\times{2,4}={3,7:F1}$" + @"\\[9pt]",
            ALFA1, BIS, IB, A);
        B = ALFA1 * BIS * TCB * (EP18 - 0.5f * TCH);
        m_streamWriterb.WriteLine(
            @"$B={0,4:F2}\times{1,4:F1}\times{2,4}\times({3,6:F1}-0.5\times{4,4})={5,10:F0}$" + @"\\[9pt]",
            ALFA1, BIS, IB, EP18, IH, B);
        // The moment equation is the same as in SCSEN204: α1·fc·b·x·(ei − h/2 + x/2) + fy·A's·e' −
        // fy·As·e = 0.
        C = DIS * (ASB * (EP18 - 0.5f * TCH + IA) - AS * (EP18 + 0.5f * TCH - IA));
        m_streamWriterb.WriteLine(
            @"$C={0,4:F0}\times[{1,9:F1}\times({2,6:F1}-0.5\times{3,4}+{4,3})-{5,9:F1}\times({6,6:F1}+0.5\times{7,4}-{8,4})]$" +
            @"\\[9pt]", DIS, ASB, EP18, TCH, IA, AS, EP18, TCH, IA);
        m_streamWriterb.WriteLine(@"\indent$={0,15:F0}$" + @"\\[9pt]", C);
        B /= A;
        C /= A;
        m_streamWriterb.WriteLine("化为标准二次方程$x^2+Bx+C=0$" + @"\\[9pt]");
        // On a non-positive discriminant, execution skips the solution and drops to the lines
        // after this if/else. These set StaticParameter.TXT to the message and end the document.
        if (B * B - 4.0 * C <= 0)
        {
            m_streamWriterb.WriteLine("标准二次方程根号下小于0,\\ 可能截面尺寸过小！" + @"\\[9pt]");
            m_streamWritera1.WriteLine(" 标准二次方程根号下小于0, 可能截面尺寸过小！");
            TXTNMINGJ = string.Format("标准二次方程根号下小于0, 可能截面尺寸过小！");
        }
        else
        {
            m_streamWriterb.WriteLine(
                @"$A=1,\ B={0,12:F1},\ C={1,15:F0},\ \sqrt{{B^2-4C}}={2,15:F1}$" + @"\\[9pt]", B, C,
                Math.Sqrt(B * B - 4 * C));
            m_streamWritera1.WriteLine(" 首次解方程A=1; B={0,11:F0}; C={1,15:F0}; Sq={2,15:F1}", B, C,
                Math.Sqrt(B * B - 4 * C));
            X = (-B + Math.Sqrt(B * B - 4 * C)) / 2.0;
            m_streamWriterb.WriteLine(
                @"$x=\frac{{-B+\sqrt{{B^2-4C}}}}{{2}}=\frac{{-({0,8:F1})+\sqrt{{({1,8:F1})^2-4\times({2,11:F0})}}}}{{2}}={3,6:F1}mm$" +
                @"\\[9pt]", B, B, C, X);
            // x ≤ 2a' takes moments about the compression steel, as in SCSEN204.
            if (X <= 2.0 * IA)
            {
                m_streamWriterb.WriteLine("④计算承载力$N_u$" + @"\\[9pt]");
                m_streamWriterb.WriteLine(@"$x\leq2a'_s$,\ 大偏心受压" + @"\\[9pt]");
                ZL = DIS * AS * (XK0 - IA) / EP;
                m_streamWriterb.WriteLine(
                    @"$N_u=\frac{{f_yA_s(h_0-a'_s)}}{{e'}}=\frac{{{0,4:F0}\times{1,9:F1}\times({2,4}-{3,3})}}{{{4,7:F1} }}={5,12:F2}kN$" +
                    @"\\[9pt]", DIS, AS, TCH - IA, IA, EP, ZL / 1000f);
                m_streamWritera1.WriteLine(" Nu={0,12:F2}kN", ZL / 1000d);
                TXTNMINGJ = string.Format("x={0,7:F1}mm, Nu={1,12:F2}kN", X, ZL / 1000d);
            }
            else if (X > 2.0 * IA && X <= FF1 * XK0)
            {
                m_streamWriterb.WriteLine("④计算承载力$N_u$" + @"\\[9pt]");
                m_streamWriterb.WriteLine(@"$x>2a'_s,\ x\leq\xi_bh_0$,\ 大偏心受压" + @"\\[9pt]");
                ZL = ALFA1 * BIS * TCB * X + DIS * (ASB - AS);
                m_streamWriterb.WriteLine(@"$N_u=\alpha_1f_cbx+f_y(A'_s-A_s)$" + @"\\[9pt]");
                m_streamWriterb.WriteLine(
                    @"\indent$={0,4:F2}\times{1,4:F1}\times{2,4}\times{3,6:F1}+{4,4:F0}\times({5,7:F1}-{6,7:F1})={7,8:F2}kN$" +
                    @"\\[9pt]", ALFA1, BIS, IB, X, DIS, ASB, AS, ZL / 1000f);
                m_streamWritera1.WriteLine(" x={0,9:F2}mm; Nu={1,12:F2}kN", X, ZL / 1000d);
                TXTNMINGJ = string.Format("x={0,7:F1}mm, Nu={1,12:F2}kN", X, ZL / 1000d);
            }
            else if (X > FF1 * XK0)
            {
                m_streamWriterb.WriteLine(@"$x>\xi_bh_0,\ x<(2\beta_1-\xi_b)h_0$,\ 小偏心受压" + @"\\[9pt]");
                m_streamWriterb.WriteLine("④以小偏压的平衡方程重新计算受压区高度" + @"\\[9pt]");
                // e is unchanged. e' is now h/2 − ei − a', the distance from the force to the
                // compression steel on the far side; for ei = 100, h = 500 and a = 40 it is 110
                // mm.
                E = EP18 + 0.5f * TCH - IA;
                EP = 0.5f * TCH - EP18 - IA;
                m_streamWriterb.WriteLine(@"$e=e_i+0.5h_c-a_s={0,7:F1}+0.5\times{1,4}-{2,3}={3,7:F1}mm$" +
                                          @"\\[9pt]", EP18, TCH, IA, E);
                m_streamWriterb.WriteLine(@"$e'=0.5h_c-e_i-a'_s=0.5\times{0,4}-{1,7:F1}-{2,3}={3,7:F1}mm$" +
                                          @"\\[9pt]", TCH, EP18, IA, EP);
                m_streamWriterb.WriteLine(@"⑤再次确定方程$Ax^2+Bx+C=0$的系数,\ $A=1/2$" + @"\\[9pt]");
                m_streamWriterb.WriteLine(
                    @"$B=(1-\frac{1}{\xi_b-\beta_1}\frac{f_yA_s}{\alpha_1f_cbh})e-h_0$" + @"\\[9pt]");
                // B and C are the coefficients of ½x² + Bx + C = 0. They come from using σs =
                // fy·(ξ − β1)/(ξb − β1) in the equilibrium equation.
                B = (1.0 - DIS * AS / ((FF1 - BATE1) * ALFA1 * BIS * TCB * TCH)) * E - XK0;
                m_streamWriterb.WriteLine(
                    @"\indent$=(1-\frac{{1}}{{{0,5:F3}-{1,4:F2} }}\frac{{{2,4:F0}\times{3,9:F1} }}{{{4,4:F2}\times{5,4:F1}\times{6,4}\times{7,4}}}){8,6:F1}-{9,4}={10,6:F1}$" +
                    @"\\[9pt]", FF1, BATE1, DIS, AS, ALFA1, BIS, IB, IH, E, IH - IA, B);
                m_streamWriterb.WriteLine(
                    @"$C=\frac{1}{\alpha_1f_cb}(\frac{\beta_1}{\xi_b-\beta_1}f_yA_se+f'_yA'_se')$" + @"\\[9pt]");
                C = (BATE1 * DIS * AS * E / (FF1 - BATE1) + DIS * ASB * EP) / (ALFA1 * BIS * TCB);
                m_streamWriterb.WriteLine(
                    @"\indent$=\frac{{{0,4:F0} }}{{{1,4:F2}\times{2,4:F1}\times{3,4}}}(\frac{{{4,4:F2} }}{{{5,5:F3}-{6,4:F2} }}{7,9:F1}\times{8,6:F1}+{9,9:F1}\times{10,6:F1})={11,9:F0}$" +
                    @"\\[9pt]", DIS, ALFA1, BIS, IB, BATE1, FF1, BATE1, AS, E, ASB, EP, C);
                // This is the larger root of ½x² + Bx + C = 0. If B² − 2C is negative, Math.Sqrt
                // returns NaN, neither comparison below holds, and ZL stays 0.
                X = -B + Math.Sqrt(B * B - 2.0 * C);
                m_streamWriterb.WriteLine(
                    @"$x=-B+\sqrt{{B^2-2C}}=-({0,8:F1})+\sqrt{{({1,8:F1})^2-2\times({2,11:F0})}}={3,6:F1}mm$" +
                    @"\\[9pt]", B, B, C, X);
                XSI = X / XK0;
                // XSI = x/h0. For example, fy = 360, ξ = 0.7, β1 = 0.8 and ξb = 0.55 give σs =
                // 360·(−0.1)/(−0.25) = 144 MPa.
                if (X <= XK0)
                {
                    m_streamWriterb.WriteLine(@"$x={0,7:F1}\leq h_0={1,7:F1}mm$" + @"\\[9pt]", X, XK0);
                    EP19 = DIS * (XSI - BATE1) / (FF1 - BATE1);
                    m_streamWriterb.WriteLine(
                        @"$\sigma_s=f_y\frac{{\xi-\beta_1}}{{\xi_b-\beta_1}}={0,4:F0}\times\frac{{{1,5:F3}-{2,4:F2} }}{{{3,5:F3}-{4,4:F2} }}={5,5:F1}MPa$" +
                        @"\\[9pt]", DIS, XSI, BATE1, FF1, BATE1, EP19);
                    // σs is held within [−fy, fy], but only the lower clamp is reported in the
                    // LaTeX output.
                    if (EP19 > DIS) EP19 = DIS;
                    if (EP19 < -DIS)
                    {
                        EP19 = -DIS;
                        m_streamWriterb.WriteLine(@"$\sigma_s\<-f_y$取$\sigma_s=-f_y$" + @"\\[9pt]");
                    }

                    // Nu0 = α1·fc·b·x + f'y·A's − σs·As. A negative σs means As is in compression
                    // and adds to the capacity.
                    ZL = ALFA1 * BIS * TCB * X + DIS * ASB - EP19 * AS;
                    m_streamWriterb.WriteLine(
                        @"$N_{{u0}}=\alpha_1f_cbx+f'_yA'_s-\sigma_s A_s={0,4:F2}\times{1,4:F1}\times{2,4}\times{3,7:F1}+{4,4:F0}\times{5,9:F1}-({6,5:F1})\times{7,9:F1}$" +
                        @"\\[9pt]", ALFA1, BIS, IB, X, DIS, ASB, EP19, AS);
                }
                else if (X > XK0)
                {
                    // When x > h0, the whole section is taken in compression: x becomes h and σs =
                    // −fy. This formula has no α1 factor.
                    X = TCH;
                    EP19 = -DIS;
                    ZL = BIS * TCB * X + DIS * ASB - EP19 * AS;
                    m_streamWriterb.WriteLine(
                        @"$N_{{u0}}=f_cbx+f'_yA'_s-\sigma_s A_s={0,4:F1}\times{1,4}\times{2,7:F1}+{3,4:F0}\times{4,9:F1}-({5,5:F1})\times{6,9:F1}$" +
                        @"\\[9pt]", BIS, IB, X, DIS, ASB, EP19, AS);
                }

                // ZL is in newtons; dividing by 1000 prints kN.
                m_streamWriterb.WriteLine(@"\indent$={0,8:F2}kN$" + @"\\[9pt]", ZL / 1000f);
                m_streamWritera1.WriteLine(" x={0,9:F2}mm;原柱承载力Nu0={1,12:F2}kN", X, ZL / 1000d);
                TXTNMINGJ = string.Format("x={0,7:F1}mm,原柱承载力Nu0={1,12:F2}kN", X, ZL / 1000d);
            }

            // This path returns without writing \end{document} or copying TXTNMINGJ into
            // StaticParameter.TXT. StaticParameter.TXT therefore keeps the Cm/ηns summary set
            // earlier, and the caller appends to the report afterwards.
            m_streamWritera1.Close();
            m_streamWriterb.Close();
            return;
        }

        // These lines are reached only when the first discriminant was not positive.
        StaticParameter.TXT = TXTNMINGJ;
        m_streamWriterb.WriteLine(@"\end{document}");
        m_streamWritera1.Close();
        m_streamWriterb.Close();
    }
}

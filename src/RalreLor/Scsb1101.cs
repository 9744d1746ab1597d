/*
 * Writes a calculation report for strengthening the tension face of a reinforced concrete beam
 * with high-strength steel wire rope. LaTeX text is appended to temp9.tex in GB2312, and a plain
 * summary goes to text8.tex. SCSB1101 prints the inputs, derives material coefficients and asks
 * Bmmu0.BMMU0 for the capacity of the unstrengthened beam. It then solves the compression depth x
 * from a quadratic, checks it against a reduced ξb limit and computes the required rope area Ar.
 * Every outcome, including the early exits through He0, leaves a one-line result in B10, which is
 * copied to StaticParameter.TXT before both writers close.
 */
using System;
using System.IO;
namespace RalreLor
{
    internal class Scsb1101
    {
        /// <summary>
        /// Section sizes are in mm and steel areas AS and ASB in mm². ICS is the concrete grade
        /// number, ISS the steel grade and JSS the rope's standard strength in MPa. Every formula
        /// below multiplies XM2 by 10^6 and uses it as a moment in kN·m. KEYID only changes the
        /// title and how XM2 is labelled in the report. IBF ≤ IB means a rectangular section.
        /// </summary>
        public static void SCSB1101(int KEYID, string NMGJ, int IA, int IAB, int IB, int IH, int IBF, int IHF, int ICS, int ISS, int JSS, int IH1, int KZY,
          double AS, double ASB, double XM2)
        {
            // NY and MUC receive outputs of BMMU0. MC holds h0 and MUO holds the full height h.
            int NY = 0, MUC;
            double FCD, FY, A1, A2, AZD, AS1,
          MC = 0, FRK, FR, XI, Z, MUO, FR0, AR;
            // B10 keeps the one-line result of whichever branch runs last, and it is copied to
            // StaticParameter.TXT at He0.
            string B10 = "";

            // KEYID 1101 gives the design title, and any other value gives the check title.
            if (KEYID == 1101) Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 1101, NMGJ, "预应力高强钢丝绳(PSWR)梁底加固受弯承载力设计");
            else Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 1101, NMGJ, "预应力高强钢丝绳(PSWR)受弯梁加固复核");
            // text8.tex is truncated here by FileMode.Create and written with the StreamWriter
            // default encoding. temp9.tex is opened for append in GB2312, so this LaTeX body
            // follows whatever the file already holds.
            FileStream FW = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);  //建立文件，以写方式打开
            StreamWriter M = new StreamWriter(FW);
            M.WriteLine(" 预应力高强钢丝绳受弯梁加固设计");
            FileStream T5 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write); //建立文件，以写方式打开
            StreamWriter T8 = new StreamWriter(T5, System.Text.Encoding.GetEncoding("GB2312"));

            T8.WriteLine("四、输入信息\\\\");
            T8.WriteLine("1、原构件信息\\\\");
            T8.WriteLine("\\begin{tabbing}");
            // Lines that pass format arguments double their literal braces, as in \hspace{{4em}}.
            // Lines without arguments, such as the KZY rows, use single braces.
            T8.WriteLine("\\hspace{{4em}}\\= 截面宽度：\\ $b={0,4}mm$\\\\", IB);
            T8.WriteLine("\\>截面高度：  \\ $h={0,4}mm$\\\\", IH);
            T8.WriteLine("\\>截面受压翼缘宽度：\\ $b'_f={0,4}mm$\\\\", IBF);
            T8.WriteLine("\\>截面受压翼缘高度：\\ $h'_f={0,4}mm$\\\\", IHF);
            T8.WriteLine("\\>受拉钢筋合力点至砼近边距离：\\ $a={0,3}mm$\\\\", IA);
            // The a' row is printed only when there is compression steel, that is, A's above 0.01
            // mm².
            if (ASB > 0.01) T8.WriteLine("\\>受压钢筋合力点至砼近边距离：\\ $a'={0,3}mm$\\\\", IAB);
            T8.WriteLine("\\>混凝土强度等级：\\ C{0,2}\\\\", ICS);
            // Grades up to 300 are labelled HPB, and higher grades are labelled HRB.
            if (ISS <= 300) T8.WriteLine("\\>钢筋强度等级：  \\ HPB{0,3}\\\\", ISS);
            else T8.WriteLine("\\>钢筋强度等级：  \\ HRB{0,3}\\\\", ISS);
            T8.WriteLine("\\>受拉钢筋截面积：\\ $A_s={0,7:F1}mm^2$\\\\", AS);
            T8.WriteLine("\\>受压钢筋截面积：\\ $A'_s={0,7:F1}mm^2$\\\\", ASB);
            T8.WriteLine("\\end{tabbing}");
            T8.WriteLine("2、加固信息\\\\");
            T8.WriteLine("\\begin{tabbing}");
            T8.WriteLine("\\hspace{{4em}}\\= 钢丝绳标准抗拉强度：\\ $f_r={0,4}MPa$\\\\", JSS);
            T8.WriteLine("\\>钢丝绳布置在梁底。\\\\");
            M.WriteLine(" 钢丝绳标准抗拉强度：Fr={0,4}MPa", JSS);

            // FCD comes from the concrete grade and FY from the steel grade. FY is used for both
            // the tension and the compression steel.
            AZD = ICS; FCD = Rallaren0.GETFCD(AZD);
            FRK = JSS;
            FY = Rallaren1.GETFY(ISS);
            // h0 = h − a, so 500 − 40 gives 460 mm. MUO keeps h because the quadratic below takes
            // moments about the beam bottom, where the rope lies.
            MC = IH - IA;
            MUO = IH;
            // For KEYID 1101 XM2 is printed as a moment, and for 1102 as a rope area. Any other
            // KEYID value prints neither.
            if (KEYID == 1101) M.WriteLine(" Fy={0,4:F0}MPa, M={1,9:F2}kN·m", FY, XM2);
            else if (KEYID == 1102) M.WriteLine(" Fy={0,4:F0}MPa, 后配As={1,9:F2}mm^2", FY, XM2);
            T8.WriteLine("\\end{tabbing}");
            T8.WriteLine("3、荷载和地震设防信息\\\\");
            T8.WriteLine("\\begin{tabbing}");
            // KZY 1 is reported as an important member and any other value as an ordinary one. The
            // ξ limit further down, however, acts only on 0 and 1.
            if (KZY == 1) T8.WriteLine("\\hspace{4em}\\= 构件重要性：\\ 重要构件\\\\");
            else T8.WriteLine("\\hspace{4em}\\= 构件重要性：\\ 一般构件\\\\");
            T8.WriteLine("\\>非抗震设计\\\\");
            M.WriteLine(" 非抗震设计");
            if (KEYID == 1101) T8.WriteLine("\\>弯矩设计值$ M={0,12:F2}kN\\bullet m$\\\\", XM2);
            else if (KEYID == 1102) T8.WriteLine("\\>高强钢丝绳截面积$A_r={0,7:F1}mm^2$\\\\", XM2);
            T8.WriteLine("\\end{tabbing}");
            M.WriteLine(" b={0,4}mm, h={1,5}mm, a={2,3}mm, a'={3,3}mm, As={4,12:F1}mm, A's={5,12:F1}mm^2", IB, IH, IA, IAB, AS, ASB);
            T8.WriteLine("五、计算系数\\\\");
            T8.WriteLine("\\hspace{{2em}}1、原钢筋抗拉、抗压强度$f_y=f'_y={0,4:F0}N/mm^2$\\\\", FY);
            T8.WriteLine("\\hspace{{3.5em}}高强钢丝绳抗拉强度$f_{{rk}}={0,5:F0}N/mm^2$\\\\", FRK);
            // From here on FRK holds the design strength f_r = f_rk/1.47. For example, 1600 MPa
            // gives about 1088 MPa, and every later use of FRK takes this design value.
            FRK = FRK / 1.47;
            T8.WriteLine("\\hspace{{3.5em}}高强钢丝绳抗拉强度设计值$f_r=f_{{rk}}/1.47={0,5:F0}N/mm^2$\\\\", FRK);
            T8.WriteLine("\\hspace{{2em}}2、原混凝土抗压强度$f_{{c0}}={0,4:F1}N/mm^2$\\\\", FCD);
            T8.WriteLine("六、计算\\\\");
            if (KEYID == 1101) T8.WriteLine("$A_s={0,8:F1}mm^2,\\ A'_s={1,8:F1}mm^2,\\ M={2,7:F2}kN\\bullet m$\\\\[9pt]", AS, ASB, XM2);
            else if (KEYID == 1102) T8.WriteLine("$A_s={0,8:F1}mm^2,\\ A'_s={1,8:F1},\\ A_{{r}}={2,7:F2}mm^2$\\\\[9pt]", AS, ASB, XM2);
            T8.WriteLine("由类似GB50367-2013式(10.2.3-1),\\ 二次方程系数及解为：\\\\[9pt]");
            M.WriteLine(" 由类似GB50367-2013式(10.2.3-1), 二次方程系数及解为：");
            // FR serves as α1: 1.0 up to C50, 0.94 from C80 and linear in between. C65 gives 1.0 −
            // 0.06×15/30 = 0.97.
            if (AZD <= 50) FR = 1.0;
            else if (AZD >= 80) FR = 0.94;
            else FR = 1.0 - 0.06 * (AZD - 50.0) / 30.0;
            T8.WriteLine("1、计算原梁受弯承载力\\\\[9pt]");
            // Both writers are closed so their buffered text reaches disk before BMMU0 runs. They
            // are reopened with Append afterwards, so the rest of the report follows the earlier
            // text instead of overwriting it.
            T8.Close();
            M.Close();
            // A positive MUC is reported below as an over-reinforced original beam. FR0 is the
            // original capacity Mu0 in N·mm, and NY is not read here.
            Bmmu0.BMMU0(IA, IAB, IB, IH, IBF, IHF, ICS, ISS, out NY, out MUC, AS, ASB, FCD, out FR0);
            T5 = File.Open("temp9.tex", FileMode.Append, FileAccess.Write); //建立文件，以写方式打开
            T8 = new StreamWriter(T5, System.Text.Encoding.GetEncoding("GB2312"));
            FW = File.Open("text8.tex", FileMode.Append, FileAccess.Write);  //建立文件，以写方式打开
            M = new StreamWriter(FW);
            // For an over-reinforced original beam nothing more is computed, and control goes to
            // He0 with the message in B10.
            if (MUC > 0)
            {
                T8.WriteLine("原梁已经是超筋梁，仅梁底加强不能提高梁的受弯承载力\\\\[9pt]");
                M.WriteLine(" 原梁已经是超筋梁，仅梁底加强不能提高梁的受弯承载力");
                B10 = String.Format("原梁已经是超筋梁，仅梁底加强不能提高梁的受弯承载力");
            }
            else
            {
                M.WriteLine(" 2、计算加固梁受压区高度");
                T8.WriteLine("2、计算加固梁受压区高度\\\\[9pt]");
                // FR0 is in N·mm, so M is scaled by 10^6 before the comparison. Strengthening is
                // designed only when Mu0 < M; otherwise the final else reports that none is
                // needed.
                if (FR0 < 1000000 * XM2)
                {
                    if (IBF <= IB)
                    {
                        T8.WriteLine("$x=h(1-\\sqrt{1-2\\times\\frac{M+f_{y0}A_sa_s-f'_{y0}A'_s(h-a'_s)}{\\alpha_1f_{c0}bh^2}})$\\\\[9pt]");
                        // Taking moments about the beam bottom gives α1fc·b·x(h − x/2) = M +
                        // fy·As·a − fy·A's(h − a'), which is solved as x = h(1 − √A2). If the
                        // fraction equals 0.32, then A2 = 1 − 0.64 = 0.36 and x = 0.4h, or 200 mm
                        // for h = 500.
                        A2 = 1 - 2 * (XM2 * 1000000 + FY * AS * IA - FY * ASB * (MUO - IAB)) / (FR * FCD * IB * MUO * MUO);
                        T8.WriteLine("\\begin{small}");
                        T8.WriteLine("$={0,4}\\times[1-\\sqrt{{1-2\\times\\frac{{{1,7:F2}\\times10^6+{2,4:F0}\\times{3,7:F1}\\times{4,3}-{5,4:F0}\\times{6,7:F1}\\times({7,4}-{8,3})}}{{{9,4:F2}\\times{10,4:F1}\\times{11,4}\\times{12,4}^2}}}}]$\\\\[9pt]", IH, XM2, FY, AS, IA, FY, ASB, IH, IAB, FR, FCD, IB, IH);
                        T8.WriteLine("\\end{small}");
                        // A2 ≤ 0 means the equation has no real root, so the concrete cannot
                        // balance M at any depth, and the run stops at He0.
                        if (A2 <= 0.0)
                        {
                            T8.WriteLine("作用的弯矩值过大(根号下的值≤0),\\ 加固后也不能承受！\\\\[9pt]");
                            M.WriteLine(" 作用的弯矩值过大(根号下的值≤0), 加固后也不能承受！");
                            B10 = String.Format("作用的弯矩值过大, 加固后也不能承受！");
                            goto He0;
                        }
                        A1 = MUO * (1 - Math.Sqrt(A2));
                        T8.WriteLine("$={0,7:F1}mm$\\\\[9pt]", A1);
                        M.WriteLine(" x={0,8:F1}mm", A1);
                    }
                    else
                    {
                        // When the flange is wider than the web, the same equation is first solved
                        // with b'f, assuming the compression zone stays inside the flange.
                        T8.WriteLine("$x=h[1-\\sqrt{1-2\\times\\frac{M+f_{y0}A_sa_s-f'_{y0}A'_s(h-a'_s)}{\\alpha_1f_{c0}b'_fh^2}}]$\\\\[9pt]");
                        A2 = 1 - 2 * (XM2 * 1000000 + FY * AS * IA - FY * ASB * (MUO - IAB)) / (FR * FCD * IBF * MUO * MUO);
                        T8.WriteLine("\\begin{small}");
                        T8.WriteLine("$={0,4}\\times[1-\\sqrt{{1-2\\times\\frac{{{1,7:F2}\\times10^6+{2,4:F0}\\times{3,7:F1}\\times{4,3}-{5,4:F0}\\times{6,7:F1}\\times({7,4}-{8,3})}}{{{9,4:F2}\\times{10,4:F1}\\times{11,4}\\times{12,4}^2}}}}]$\\\\[9pt]", IH, XM2, FY, AS, IA, FY, ASB, IH, IAB, FR, FCD, IBF, IH);
                        T8.WriteLine("\\end{small}");
                        if (A2 <= 0.0)
                        {
                            T8.WriteLine("作用的弯矩值过大(根号下的值≤0),\\ 加固后也不能承受！\\\\[9pt]");
                            M.WriteLine(" 作用的弯矩值过大(根号下的值≤0), 加固后也不能承受！");
                            B10 = String.Format("作用的弯矩值过大, 加固后也不能承受！");
                            goto He0;
                        }
                        A1 = MUO * (1 - Math.Sqrt(A2));
                        M.WriteLine(" x={0,8:F1}mm", A1);
                        // If x ≤ h'f, the section is a first-type T and x stands. Otherwise the
                        // flange overhang is treated as a separate compression force and x is
                        // recomputed over the web width.
                        if (A1 <= IHF)
                        {
                            T8.WriteLine("$={0,7:F1}mm\\leq h'_f$,\\ 属于第一类T形截面\\\\[9pt]", A1);
                        }
                        else if (A1 > IHF)
                        {
                            T8.WriteLine("$={0,7:F1}mm> h'_f$,\\ 属于第二类T形截面,\\ 重算$x$\\\\[9pt]", A1);
                            T8.WriteLine("\\begin{small}");
                            T8.WriteLine("$x=h(1-\\sqrt{1-2\\times\\frac{M+f_{y0}A_sa-f'_{y0}A'_s(h-a')-\\alpha_1f_{c0}(b-b'_f)h'_f(h-h'_f/2)}{\\alpha_1f_{c0}b'_fh^2}})$\\\\[9pt]");
                            T8.WriteLine("\\end{small}");
                            // The overhang's moment about the bottom, α1fc(b'f − b)h'f(h − h'f/2),
                            // is subtracted from the demand before solving with b. The resulting x
                            // therefore measures only the web zone.
                            A2 = 1 - 2 * (XM2 * 1000000 + FY * AS * IA - FY * ASB * (MUO - IAB) - FR * FCD * (IBF - IB) * IHF * (MUO - 0.5 * IHF)) / (FR * FCD * IB * MUO * MUO);
                            if (A2 <= 0.0)
                            {
                                T8.WriteLine("作用的弯矩值过大(根号下的值≤0),\\ 加固后也不能承受！\\\\[9pt]");
                                M.WriteLine(" 作用的弯矩值过大(根号下的值≤0), 加固后也不能承受！");
                                B10 = String.Format("作用的弯矩值过大, 加固后也不能承受！");
                                goto He0;
                            }
                            A1 = MUO * (1 - Math.Sqrt(A2));
                            T8.WriteLine("\\indent$={0,8:F1}mm$\\\\[9pt]", A1);
                            M.WriteLine(" x>h'f, 属于第二类T形截面, 重算x={0,8:F1}mm", A1);
                        }
                    }
                    // When there is compression steel and x < 2a', the report notes it, and the
                    // rope area later comes from moments about the compression steel. AS1 takes x
                    // in both cases.
                    if (ASB >= 0.1 && A1 < 2 * IAB)
                    {
                        AS1 = A1;
                        M.WriteLine(" x<2a'={0,4}mm", IAB + IAB);
                        T8.WriteLine("$x<2a'={0,4}mm$\\\\[9pt]", IAB + IAB);
                    }
                    else
                    {
                        AS1 = A1;
                    }
                    // XI is the limit ξb found from the concrete and steel grades. ξ = x/h0, so
                    // 200/460 gives 0.435.
                    XI = Rcmbm.CKMAX(AZD, ISS);
                    Z = AS1 / MC;
                    T8.WriteLine("$\\xi=\\frac{{x}}{{h_0}}=\\frac{{{0,7:F1} }}{{{1,4}}}={2,5:F3}", AS1, IH - IA, Z);
                    // An ordinary member (KZY 0) may reach 0.95ξb and an important one (KZY 1)
                    // 0.90ξb; with ξb = 0.55 these limits are 0.5225 and 0.495. Beyond the limit
                    // the section counts as nearly over-reinforced, and the run stops at He0.
                    if (KZY == 0)
                    {
                        if (Z <= 0.95 * XI)
                        {
                            M.WriteLine(" ξ≤0.95ξb={0,6:F4}, 满足要求。", 0.95 * XI);
                            T8.WriteLine("\\leq \\xi_{{fb}}=0.95\\xi_b=0.95\\times{0,5:F3}={1,6:F4},\\ $满足要求。\\\\[9pt]", XI, 0.95 * XI);
                        }
                        else
                        {
                            M.WriteLine(" ξ>0.95ξb={0,6:F4}, 不满足要求。取0.95ξb", 0.95 * XI);
                            T8.WriteLine("> \\xi_{{b,f}}=0.95\\xi_b=0.95\\times{0,5:F3}={1,6:F4},\\ $取$0.95\\xi_b$\\\\[9pt]", XI, 0.95 * XI);
                            M.WriteLine(" ξ>0.95ξb,原截面(接近)超筋不能仅在受拉区采用PSWR法加固。");
                            T8.WriteLine("$\\xi>0.95\\xi_b$原截面(接近)超筋不能仅在受拉区采用PSWR法加固。\\\\[9pt]");
                            B10 = String.Format("ξ>0.95ξb,原截面(接近)超筋不能仅在受拉区采用PSWR法加固。");
                            goto He0;
                        }
                    }
                    else if (KZY == 1)
                    {
                        if (Z <= 0.9 * XI)
                        {
                            M.WriteLine(" ξ≤0.90ξb={0,6:F4}, 满足要求。", 0.9 * XI);
                            T8.WriteLine("\\leq \\xi_{{fb}}=0.90\\xi_b=0.90\\times{0,5:F3}={1,6:F4},\\ $满足要求。\\\\[9pt]", XI, 0.9 * XI);
                        }
                        else
                        {
                            M.WriteLine(" ξ>0.90ξb={0,6:F4}, 不满足要求。取0.90ξb", 0.9 * XI);
                            T8.WriteLine("> \\xi_{{b,f}}=0.90\\xi_b=0.90\\times{0,5:F3}={1,6:F4},\\ $取$0.90\\xi_b$\\\\[9pt]", XI, 0.9 * XI);
                            M.WriteLine(" ξ>0.9ξb,原截面(接近)超筋不能仅在受拉区采用PSWR法加固。");
                            T8.WriteLine("$\\xi>0.9\\xi_b$原截面(接近)超筋不能仅在受拉区采用PSWR法加固。\\\\[9pt]");
                            B10 = String.Format("ξ>0.9ξb,原截面(接近)超筋不能仅在受拉区采用PSWR法加固。");
                            goto He0;
                        }
                    }
                    M.WriteLine(" 3、计算加固梁底所需钢丝绳截面积");
                    T8.WriteLine("3、计算加固梁底所需钢丝绳截面积\\\\[9pt]");
                    if (ASB >= 0.1 && A1 < 2 * IAB)
                    {
                        T8.WriteLine("$A_{r}=\\frac{M-f_{y0}A_{s0}(h_0-a')}{f_{r}(h-a')}$\\\\[9pt]");
                        // Moments are taken about the compression steel, because with x < 2a' the
                        // concrete force is taken to act at that level: Ar = (M − fy·As(h0 −
                        // a'))/(fr(h − a')).
                        AR = (XM2 * 1000000 - FY * AS * (MC - IAB)) / (FRK * (IH - IAB));
                        T8.WriteLine("\\indent$=\\frac{{{0,9:F2}\\times10^6-{1,4:F0}\\times{2,9:F1}\\times({3,6:F1}-{4,3})}}{{{5,6:F0}\\times({6,4}-{7,3})}}={8,8:F2}mm^2$\\\\[9pt]", XM2, FY, AS, MC, IAB, FRK, IH, IAB, AR);
                        M.WriteLine(" Ar=[M-FyAs(h0-a')]/[Fr(h-a')]={0,8:F2}mm^2", AR);
                    }
                    else
                    {
                        // Otherwise force balance is used: concrete plus compression steel equals
                        // tension steel plus rope, so Ar = (α1fc·b·x − fy(As − A's))/fr.
                        T8.WriteLine("由JGJ/T325-2014式(4.2.5-1)\\\\[9pt]");
                        if (IBF <= IB)
                        {
                            T8.WriteLine("$A_{r}=\\frac{\\alpha_1f_{c0}bx-f_{y0}(A_{s0}-A'_{s0})}{f_{r}}$\\\\[9pt]");
                            AR = (FR * FCD * IB * A1 - FY * (AS - ASB)) / FRK;
                            T8.WriteLine("\\indent$=\\frac{{{0,4:F2}\\times{1,4:F1}\\times{2,4}\\times{3,6:F1}-{4,4:F0}\\times({5,7:F1}-{6,7:F1})}}{{{7,6:F0} }}={8,8:F2}mm^2$\\\\[9pt]", FR, FCD, IB, A1, FY, AS, ASB, FRK, AR);
                            M.WriteLine(" Ar=[Fc0×b×x-Fy(As-A's)]/Fr={0,8:F2}mm^2", AR);
                        }
                        else
                        {
                            // A T section with x inside the flange uses b'f as the width. With x
                            // below the flange, the overhang force α1fc(b'f − b)h'f is added to
                            // the web force α1fc·b·x.
                            if (A1 <= IHF)
                            {
                                T8.WriteLine("$A_{r}=\\frac{\\alpha_1f_{c0}b'_fx-f_{y0}(A_{s0}-A'_{s0})}{f_{r}}$\\\\[9pt]");
                                AR = (FR * FCD * IBF * A1 - FY * (AS - ASB)) / FRK;
                                T8.WriteLine("\\indent$=\\frac{{{0,4:F2}\\times{1,4:F1}\\times{2,4}\\times{3,6:F1}-{4,4:F0}\\times({5,7:F1}-{6,7:F1})}}{{{7,6:F0} }}={8,8:F2}mm^2$\\\\[9pt]", FR, FCD, IBF, A1, FY, AS, ASB, FRK, AR);
                                M.WriteLine(" Ar=[Fc0×b'f×x-Fy(As-A's)]/Fr={0,8:F2}mm^2", AR);
                            }
                            else
                            {
                                T8.WriteLine("$A_{r}=\\frac{\\alpha_1f_{c0}(b'_f-b)h'_f+\\alpha_1f_{c0}bx-f_{y0}(A_{s0}-A'_{s0})}{f_{r}}$\\\\[9pt]");
                                AR = (FR * FCD * (IBF - IB) * IHF + FR * FCD * IB * A1 - FY * (AS - ASB)) / FRK;
                                T8.WriteLine("\\indent$=\\frac{{{0,4:F2}\\times{1,4:F1}\\times{2,4}\\times{3,4}+{4,4:F2}\\times{5,4:F1}\\times{6,4}\\times{7,6:F1}-{8,4:F0}\\times({9,7:F1}-{10,7:F1})}}{{{11,6:F0} }}$\\\\[9pt]", FR, FCD, IBF - IB, IHF, FR, FCD, IB, A1, FY, AS, ASB, FRK);
                                T8.WriteLine("\\indent$={0,8:F2}mm^2$\\\\[9pt]", AR);
                                M.WriteLine(" Ar={{Fc0×[(b'f-b)×h'f+bx]-Fy(As-A's)}}/Fr={0,8:F2}mm^2", AR);
                            }
                        }
                    }
                    // On success B10 holds x and Ar as the summary, with AR in mm² based on the
                    // design rope strength.
                    B10 = String.Format("x={0,7:F1}mm,Ar={1,8:F2}mm^2", A1, AR);
                    StaticParameter.TXT = B10;
                    // If M exceeds 1.6Mu0, the report notes the 60% limit on capacity increase and
                    // B10 is replaced by the capped moment. AR keeps the value computed from the
                    // full M.
                    if (1000000 * XM2 > 1.6 * FR0)
                    {
                        M.WriteLine(" 据JGJ/T325-2014第4.2.1-3条受弯承载力增量不宜超过60%，");
                        M.WriteLine(" 取Mu=1.6Mu0={0,9:F1}kN·m", 1.6 * FR0 / 1000000);
                        T8.WriteLine("据JGJ/T325-2014第4.2.1-3条受弯承载力增量不宜超过60\\%，\\\\[9pt]");
                        T8.WriteLine("取$M=1.6M_{{u0}}={0,9:F1}kN\\bullet m$\\\\[9pt]", 1.6 * FR0 / 1000000);
                        B10 = String.Format("取1.6Mu0={0,9:F1}kN·m", 1.6 * FR0 / 1000000);
                    }
                }
                else
                {
                    // Here Mu0 ≥ M, so no rope area is computed.
                    T8.WriteLine("原梁能承担弯矩$M_{{u0}}={0,9:F1}kN\\bullet m>$作用弯矩，不必加固！\\\\[9pt]", FR0 / 1000000);
                    M.WriteLine(" 原梁能承担弯矩 Mu0={0,9:F1}kN·m>作用弯矩，不必加固！", FR0 / 1000000);
                    B10 = String.Format("原梁Mu0={0,9:F1}kN·m>作用弯矩，不必加固", FR0 / 1000000);
                    StaticParameter.TXT = B10;
                }
            }
            // Every early exit lands here. StaticParameter.TXT receives the last B10,
            // \end{document} closes the LaTeX body in temp9.tex, and both writers are closed.
            He0:;
            StaticParameter.TXT = B10;
            T8.WriteLine("\\end{document}");
            T8.Close();
            M.Close();
        }
    }
}

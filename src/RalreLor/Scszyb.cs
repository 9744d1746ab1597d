/*
 * Checks whether wrapping a concrete column in fibre sheet can lower its axial compression ratio.
 * It writes the working as a LaTeX report to temp9.tex and a plain-text echo to text8.tex.
 * SCSXWZYB writes the inputs, then calls WRITEXW50608 to append the fibre-type lines and return
 * the sheet's modulus, standard strength and strain. It then checks slenderness, derives the
 * confined design strength and compares the ratio before and after wrapping. Both methods open
 * their own writers on the same two files, so each side closes its writers before the other opens
 * them. The one-line outcome goes to StaticParameter.TXT.
 */
using System;
using System.IO;
using System.Text;

namespace RalreLor
{
    class Scszyb
    {
        /// <summary>
        /// IB is the section width in mm, and 0 marks a round column whose diameter is IH. LH0 is
        /// the effective length in mm, TF the sheet thickness in mm and ZL the axial force in kN.
        /// JXW picks the fibre type and JHJ picks the partial-factor pair (1 or 2).
        /// </summary>
        public static void SCSXWZYB(string NMGJ, int IB, int IH, int ICS, int IRS, int ISS, int JHJ, int JJG, int JXW, int LH0, double TF, double ZL)
        {
            string TXT;
            // EPSF starts at 0 and stays 0 when JHJ is neither 1 nor 2, or when JXW is 7 or 8. The
            // confinement term then vanishes, fcc equals fc, and the report ends with the too-weak
            // result.
            double BZZ, EF, EPSF = 0, LB;
            double FC = 0;
            // X first carries the concrete grade for the strength lookups and is reused later as
            // the stress shape factor ksσ.
            double X = ICS;
            FC = Rallaren0.GETFCK(X);
            double FCD = Rallaren0.GETFCD(X);
            // Kept at 3.1416 so the computed round-section area matches the constant printed in
            // its formula.
            double PI = 3.1416;
            double FYJ0 = RcmTROS0.GETFYV(ISS);  //钢筋标准值
            string FORT = "粘贴纤维布降低柱轴压比";
            Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 521, NMGJ, FORT);
            // A round column (IB of 0) gets no figure; a positive width adds a section figure
            // through Swritex.TEXFIGCG.
            if (IB == 0)
            {
            }
            else if (IB > 0)
            {
                Swritex.TEXFIGCG(507, 8, IB, IH);
            }
            // text8.tex is recreated empty for this run, while temp9.tex is opened for append so
            // the body follows whatever the file already holds.
            FileStream fs1 = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);//创建写入文件 
            StreamWriter fa = new StreamWriter(fs1);
            FileStream fs4 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);//创建写入文件 
            // The LaTeX file is encoded as GB2312, whereas text8.tex uses the StreamWriter default
            // encoding.
            StreamWriter fl = new StreamWriter(fs4, Encoding.GetEncoding("GB2312"));
            fl.WriteLine("四、输入信息\\\\");
            fl.WriteLine("1、原构件信息\\\\");
            fl.WriteLine("\\begin{tabbing}");
            if (IB > 0)
            {
                fl.WriteLine("\\hspace{{4em}}\\= 截面宽度：\\ $b={0,4}mm$\\\\", IB);
                fl.WriteLine("\\>截面高度：  \\ $h={0,4}mm$\\\\", IH);
            }
            else if (IB == 0)
            {
                fl.WriteLine("\\hspace{{4em}}\\= 截面直径：\\ $D=h={0,4}mm$\\\\", IH);
            }
            fl.WriteLine("\\>柱计算长度：\\ $l_0={0,6}mm$\\\\", LH0);
            fl.WriteLine("\\>混凝土强度等级：\\ C{0,2}\\\\", ICS);
            fl.WriteLine("\\end{tabbing}");
            if (IB == 0) fl.WriteLine("2、加固信息\\\\");
            else if (IB > 0) fl.WriteLine("2、加固信息（圆弧化处理矩形截面柱）\\\\");
            fl.WriteLine("\\begin{tabbing}");
            // BZZ, EF; 为标准值 ,EPSF; 为设计值
            fl.Close();
            // Both writers must be closed before WRITEXW50608 opens its own FileStreams on these
            // files. That constructor shares for read only, so a second write handle would be
            // refused while these are open.
            fa.Close();
            // Out arguments map by position: the fibre code lands in TXT (overwritten later) and
            // the strain 0.01 in LB (recomputed below for types 1–6). EF receives the modulus and
            // BZZ the standard strength.
            WRITEXW50608(JXW, out TXT, out EF, out LB, out BZZ);
            // Reopened for append after WRITEXW50608 closed its writers, so these lines follow the
            // fibre description.
            FileStream fs4r = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);//创建写入文件 
            StreamWriter fl1 = new StreamWriter(fs4r, Encoding.GetEncoding("GB2312"));
            FileStream fs1r = new FileStream("text8.tex", FileMode.Append, FileAccess.Write);//创建写入文件 
            StreamWriter fa1 = new StreamWriter(fs1r);
            fl1.WriteLine("\\>纤维布厚度$t_f={0,6:F3}mm$\\\\", TF);
            fl1.WriteLine("\\>倒角半径：$r_c={0,4}mm$（圆柱此数无效）\\\\", IRS);
            fl1.WriteLine("\\end{tabbing}");
            fl1.WriteLine("3、荷载和地震设防信息\\\\");
            fl1.WriteLine("\\begin{tabbing}");
            fl1.WriteLine("\\hspace{4em}\\= 抗震设计\\\\");
            fa1.WriteLine(" 抗震设计");
            fl1.WriteLine("\\>轴向压力$N={0,9:F2}kN$\\\\", ZL);
            fa1.WriteLine(" 轴向压力N={0,9:F2}kN", ZL);
            fl1.WriteLine("\\end{tabbing}");
            fl1.WriteLine("五、计算系数\\\\");
            fl1.WriteLine("\\hspace{{2em}}1、混凝土抗压强度设计值$f_c={0,4:F1}N/mm^2$\\\\", FCD);
            fl1.WriteLine("六、计算\\\\");
            fa1.WriteLine(" 柱截面宽b={0,5}mm; 截面高h={1,5}mm", IB, IH);

            fl1.WriteLine("1、柱长细比检验\\\\[9pt]");

            double TB;
            double LBB;
            // TB is the shorter side of a rectangle or the diameter of a circle. For example,
            // 400×600 with l0 = 4000 gives 4000/400 = 10.0; dividing int by double keeps the
            // fraction.
            if (IB > 0)
            {
                TB = IB;
                if (IH < IB) TB = IH;
            }
            else
            {
                TB = IH;
            }
            LBB = LH0 / TB;
            fl1.WriteLine("柱长细比,\\ $l_0/h={0,6}/{1,6:F0}={2,6:F2}$\\\\[9pt]", LH0, TB, LBB);
            fa1.WriteLine(" 柱长细比, Lo/h={0,6}/{1,6:F0}={2,6:F2}", LH0, TB, LBB);
            // Carbon sheets (JXW up to 4) take half the strength-to-modulus strain and glass (5,
            // 6) takes 0.7 of it. For example, JXW 1 gives 0.5×2500/210000 = 0.005952.
            if (JXW <= 4)
            {
                LB = 0.5 * BZZ / EF;
                fl1.WriteLine("$\\epsilon_{{ru,k}}=0.5f_{{fk}}/E_f=0.5\\times{0,6:F0}/{1,9:F0}={2,9:F6}$\\\\[9pt]", BZZ, EF, LB);
                fa1.WriteLine(" εru,k=0.5Ffk/Ef=0.5×{0,6:F0}/{1,9:F0}={2,9:F6}", BZZ, EF, LB);

            }
            else if ((JXW == 5) || (JXW == 6))
            {
                LB = 0.7 * BZZ / EF;
                fl1.WriteLine("$\\epsilon_{{ru,k}}=0.7f_{{fk}}/E_f=0.7\\times{0,6:F0}/{1,9:F0}={2,9:F6}$\\\\[9pt]", BZZ, EF, LB);
                fa1.WriteLine(" εru,k=0.7Ffk/Ef=0.7×{0,6:F0}/{1,9:F0}={2,9:F6}", BZZ, EF, LB);
            }
            else
            {
                // For types 7 and 8 only a message is written; LB keeps 0.01 from WRITEXW50608 and
                // the checks below still run.
                fl1.WriteLine("芳纶布、玄武岩纤维布不适用此法！\\\\[9pt]");
                fa1.WriteLine(" 芳纶布、玄武岩纤维布不适用此法！");
            }
            double LHB;
            // Allowed slenderness falls as rupture strain rises: 0.005952 gives 12.5 − 2.232 =
            // 10.27, while glass type 5 (0.014) gives 7.25.
            LHB = 12.5 - 375 * LB;
            fl1.WriteLine("允许的柱长细比,\\ $[l_0/h]=12.5-375\\epsilon_{{ru,k}}=12.5-375\\times{0,9:F6}={1,6:F2}$\\\\[9pt]", LB, LHB);
            fa1.WriteLine(" 允许的柱长细比, [Lo/h]=12.5-375×εru,k=12.5-375×{0,9:F6}={1,6:F2}", LB, LHB);
            // A column more slender than allowed stops with a rejection; only the else branch
            // computes strengths and ratios.
            if (LBB > LHB)
            {
                fl1.WriteLine("$l_0/h＞[l_0/h]$,\\ 柱长细比＞允许的柱长细比, 不能用此法加固！\\\\[9pt]");
                fa1.WriteLine(" L0/h＞[L0/h], 柱长细比＞允许的柱长细比, 不能用此法加固！");
                TXT = string.Format("柱长细比＞允许的柱长细比, 不能用此法加固！");
            }
            else
            {
                fl1.WriteLine("$l_0/h\\leq [l_0/h]$,\\ 柱长细比≤允许的柱长细比, 可以用此法加固！\\\\[9pt]");
                fa1.WriteLine(" L0/h≤[L0/h], 柱长细比≤允许的柱长细比, 可以用此法加固！");
                double BBB;
                fl1.WriteLine("2、计算复材约束混凝土的轴心抗压强度设计值\\\\");
                // R is half the diameter for a circle and half the diagonal for a rectangle. For
                // example, 400×600 gives 0.5×√520000 ≈ 360.6 mm.
                if (IB == 0)
                {
                    BBB = 0.5 * IH;
                    fl1.WriteLine("几何参数$R=r={0,5}/2={1,6:F0}mm$\\\\[9pt]", IH, BBB);
                    fa1.WriteLine(" 几何参数R=r={0,5}/2={1,6:F0}mm", IH, BBB);
                }
                else
                {
                    BBB = 0.5 * Math.Sqrt(Math.Pow(IH, 2) + Math.Pow(IB, 2));
                    fl1.WriteLine("几何参数$R=0.5\\sqrt{{b^2+h^2}}=0.5\\times\\sqrt{{{0,4}^2+{1,4}^2}}={2,6:F0}mm$\\\\[9pt]", IB, IH, BBB);
                    fa1.WriteLine(" 几何参数R=√(B×B+H×H)={0,6:F0}mm", BBB);
                }
                double BBJ;//计算纤维对混凝土约束的有效性，也称为约束刚度
                // βj uses the characteristic strength FC from GETFCK, while fcc below adds to the
                // design value FCD.
                BBJ = EF * TF / (FC * BBB);
                fl1.WriteLine(" 约束刚度参数：$\\beta_j=\\frac{{E_ft_f}}{{f_{{ck}}R}}=\\frac{{{0,9:F0}\\times{1,5:F3} }}{{{2,5:F1}\\times{3,5:F0} }}={4,9:F3}$\\\\[9pt]", EF, TF, FC, BBB, BBJ);
                fa1.WriteLine(" 约束刚度参数：βj=Ef×Tf/(Fck×R)={0,9:F0}×{1,5:F3}/({2,5:F1}×{3,5:F0})={4,9:F3}", EF, TF, FC, BBB, BBJ);

                fl1.WriteLine("约束混凝土柱中纤维布环向极限应变设计值$\\epsilon_{ru}$\\\\[9pt]");
                // The design rupture strain divides by γf·γe, chosen by JHJ. Carbon uses 1.4×1.0
                // or 1.4×1.25 = 1.75, and glass uses 1.4×1.1 = 1.54 or 1.4×1.4 = 1.96. For
                // example, 0.005952/1.4 = 0.004252.
                if (JXW <= 4)
                {
                    if (JHJ == 1)
                    {
                        EPSF = LB / 1.4;
                        fl1.WriteLine("$\\epsilon_{{ru}}=\\frac{{\\epsilon_{{ru,k}}}}{{\\gamma_f \\gamma_e}}=\\frac{{{0,9:F6} }}{{1.4\\times1.0}}={1,9:F6}$\\\\[9pt]", LB, EPSF);
                    }
                    else if (JHJ == 2)
                    {
                        EPSF = LB / 1.75;
                        fl1.WriteLine("$\\epsilon_{{ru}}=\\frac{{\\epsilon_{{ru,k}}}}{{\\gamma_f \\gamma_e}}=\\frac{{{0,9:F6} }}{{1.4\\times1.25}}={1,9:F6}$\\\\[9pt]", LB, EPSF);
                    }
                }
                else if (JXW >= 5 && JXW <= 6)
                {
                    if (JHJ == 1)
                    {
                        EPSF = LB / 1.54;
                        fl1.WriteLine("$\\epsilon_{{ru}}=\\frac{{\\epsilon_{{ru,k}}}}{{\\gamma_f \\gamma_e}}=\\frac{{{0,9:F6} }}{{1.4\\times1.1}}={1,9:F6}$\\\\[9pt]", LB, EPSF);
                    }
                    else if (JHJ == 2)
                    {
                        EPSF = LB / (1.4 * 1.4);
                        fl1.WriteLine("$\\epsilon_{{ru}}=\\frac{{\\epsilon_{{ru,k}}}}{{\\gamma_f \\gamma_e}}=\\frac{{{0,9:F6} }}{{1.4\\times1.4}}={1,9:F6}$\\\\[9pt]", LB, EPSF);
                    }
                }
                if (IB == 0)
                {
                    X = 1;
                    fl1.WriteLine("应力截面形状系数：$k_{s\\sigma }=1.0$\\\\[9pt]");
                }
                else
                {
                    // IM is the shorter side and IL the longer, whichever order IB and IH come in,
                    // so IM/IL is at most 1.
                    double IM, IL;
                    IM = IB;
                    IL = IH;
                    if (IB > IH) { IM = IH; IL = IB; }
                    fl1.WriteLine("应力截面形状系数：\\\\[9pt]");
                    // The factor 1+2.5√0.05 ≈ 1.559 is fixed. For example, 400×600 with rc = 30
                    // gives (0.09375+0.05+0.33)×0.6667^0.4×1.559 = 0.47375×0.8503×1.559 ≈ 0.628.
                    X = (1.25 * IRS / IM + IRS / IL + 0.33) * Math.Pow(IM / IL, 0.4) * (1 + 2.5 * Math.Sqrt(0.05));
                    fl1.WriteLine("$k_{{s\\sigma }}=(1.25\\frac{{r_c}}{{b}}+\\frac{{r_c}}{{h}}+0.33)(\\frac{{b}}{{h}})^{{0.4}}(1+2.5r^{{0.5}}_{{cs}})=(1.25\\times\\frac{{{0,3}}}{{{1,5:F0} }}+\\frac{{{2,3}}}{{{3,5:F0} }}+0.33)(\\frac{{{4,5:F0} }}{{{5,5:F0} }})^{{0.4}}(1+2.5\\sqrt{{0.05}})={6,7:F3}$\\\\[9pt]", IRS, IM, IRS, IL, IM, IL, X);
                    fa1.WriteLine(" 应力截面形状系数：Ksσ={0,7:F3}", X);
                }
                fl1.WriteLine("复材约束混凝土的轴心抗压强度设计值\\\\[9pt]");
                fa1.WriteLine(" 复材约束混凝土的轴心抗压强度设计值");
                // The bracket turns negative when ksσ < 6.5/βj, pushing fcc below fc. With EPSF of
                // 0 the added term is 0 and fcc equals fc; both cases reach the too-weak branch
                // below.
                double FCC = FCD + 3.5 * EF * TF * (X - 6.5 / BBJ) * EPSF / BBB;
                fl1.WriteLine("$f_{{cc}}=f_c+3.5\\frac{{E_ft_f}}{{R}}(k_{{s\\sigma }}-\\frac{{6.5}}{{\\beta_j}})\\epsilon_{{ru}}$\\\\[9pt]");
                fl1.WriteLine("$f_{{cc}}={0,4:F1}+3.5\\times\\frac{{{1,9:F0}\\times{2,6:F3} }}{{{3,5:F0} }}({4,6:F3}-\\frac{{6.5}}{{{5,6:F3} }})\\times{6,9:F6}={7,7:F2}MPa$\\\\[9pt]", FCD, EF, TF, BBB, X, BBJ, EPSF, FCC);
                fa1.WriteLine(" Fcc={0,4:F1}+3.5×{1,9:F0}×{2,6:F3}×({3,6:F3}-6.5/{4,6:F3})×{5,9:F6}/{6,5:F0}={7,7:F2}MPa", FCD, EF, TF, X, BBJ, EPSF, BBB, FCC);
                // fcc is capped at 1.75 fc; for example, fc = 14.3 caps it at 25.03.
                if (FCC <= 1.75 * FCD)
                {
                    fl1.WriteLine("$f_{cc}\\leq 1.75f_c$,\\ 满足GB50608-2020第5.4.4条要求。\\\\[9pt]");
                    fa1.WriteLine(" Fcc≤1.75Fc, 满足GB50608-2020第5.4.4条要求。");
                }
                else
                {
                    FCC = 1.75 * FCD;
                    fl1.WriteLine("$f_{{cc}}>1.75f_c$,\\ 按GB50608-2020第5.4.4条取$f_{{cc}}=1.75f_c={0,5:F2}N/mm^2$\\\\[9pt]", FCC);
                    fa1.WriteLine(" Fcc＞1.75Fc, 按GB50608-2020第5.4.4条取Fcc=1.75Fc={0,5:F2}N/mm^2", FCC);
                }
                fl1.WriteLine("3、据GB50608-2020第5.5.3条计算柱轴压比\\\\[9pt]");
                double A, AA, AAA;
                if (IB == 0)
                {
                    // For a circle, the gross and confined areas are both πD²/4. For example, D =
                    // 500 gives 3.1416×250000/4 = 196350 mm².
                    AA = 0.25 * PI * IH * IH;
                    A = AA;
                    fa1.WriteLine(" A0=Ac=πD^2/4={0,12:F0}mm^2", AA);
                    fl1.WriteLine("$A_0=A_c=\\pi D^2/4=3.1416\\times{0,5}^2/4={1,12:F0}mm^2$\\\\[9pt]", IH, AA);
                }
                else
                {
                    A = IB * IH;
                    fa1.WriteLine(" 原截面积A0=b×h={0,5}×{1,5}={2,9:F1}mm^2", IB, IH, A);
                    fl1.WriteLine("原截面积$A_0=bh={0,5}\\times{1,5}={2,9:F1}mm^2$\\\\[9pt]", IB, IH, A);
                    // The writers are closed around Scscp515.CALAC, which flushes the text written
                    // so far and frees both files, then reopened for append. CALAC supplies AA,
                    // used below as the confined area A_c for the strengthened ratio.
                    fl1.Close();
                    fa1.Close();
                    Scscp515.CALAC(IB, IH, IRS, out AA, out AAA);
                    fl1 = new StreamWriter(System.IO.File.Open("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write), Encoding.GetEncoding("GB2312"));
                    fa1 = new StreamWriter(System.IO.File.Open("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write));
                }

                // If fcc is not above fc the wrap adds nothing, so no ratios are computed.
                if (FCC <= FCD)
                {
                    fa1.WriteLine(" Fcc＜Fc, 纤维约束太弱，没有效果。");
                    fl1.WriteLine("$f_{cc}< f_c$,\\ 纤维约束太弱，没有效果。\\\\[9pt]");
                    TXT = string.Format("Fcc＜Fc, 纤维约束太弱，没有效果。");
                }
                else
                {
                    double AXZYB0, AXZYB1;
                    // ZL is in kN, so multiplying by 1000 gives N against N/mm²×mm². For example,
                    // 3000 kN on 400×600 with fc = 14.3 gives 3,000,000/(14.3×240000) ≈ 0.874.
                    AXZYB0 = 1000 * ZL / (FCD * A);
                    AXZYB1 = 1000 * ZL / (FCC * AA);

                    // The printed ratios repeat the expressions behind AXZYB0 and AXZYB1, so both
                    // files show the same values.
                    fl1.WriteLine("柱加固前轴压比$n_0=\\frac{{N}}{{f_cA_0}}=\\frac{{{0,9:F2}\\times10^3}}{{{1,5:F2}\\times{2,9:F0} }}={3,5:F2}$\\\\[9pt]", ZL, FCD, A, 1000 * ZL / (FCD * A));
                    fl1.WriteLine("柱加固后轴压比$n=\\frac{{N}}{{f_{{cc}}A_c}}=\\frac{{{0,9:F2}\\times10^3}}{{{1,5:F2}\\times{2,9:F0} }}={3,5:F2}$\\\\[9pt]", ZL, FCC, AA, 1000 * ZL / (FCC * AA));
                    fa1.WriteLine(" 轴压比：加固前n0={0,6:F3},加固后n={1,6:F3}", AXZYB0, AXZYB1);

                    TXT = string.Format("轴压比：加固前n0={0,6:F3},加固后n={1,6:F3}", AXZYB0, AXZYB1);
                }
            }
            // Every path sets TXT before this point (rejection, too weak, or the two ratios), so
            // the fibre code from WRITEXW50608 never reaches StaticParameter.TXT.
            StaticParameter.TXT = TXT;
            // This line closes the LaTeX document, so any later body text appended to temp9.tex
            // would fall outside it.
            fl1.WriteLine("\\end{document}");
            fl1.Close();
            fa1.Close();
        }

        /// <summary>
        /// Looks up sheet properties by type code: 1–4 carbon, 5–6 glass, 7 aramid and 8 basalt. It
        /// appends a description line to both report files and returns the code, modulus EF,
        /// standard strength BZZ and a strain of 0.01. An unknown code writes an error line and
        /// leaves the outputs at their empty or zero starting values.
        /// </summary>
        public static void WRITEXW50608(int JXW, out string CXW, out double EF, out double EPSF, out double BZZ)
        {
            // Every out parameter is assigned first so all paths compile and an unknown code
            // returns these defaults.
            CXW = "";
            EF = 0;
            EPSF = 0;
            BZZ = 0;
            double FFK;
            // These writers open their own append handles, so the caller must have closed its
            // writers on these files beforehand.
            FileStream fs4r = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);//创建写入文件 
            StreamWriter fl = new StreamWriter(fs4r, Encoding.GetEncoding("GB2312"));
            FileStream fs1r = new FileStream("text8.tex", FileMode.Append, FileAccess.Write);//创建写入文件 
            StreamWriter fa = new StreamWriter(fs1r);
            if (JXW == 1)
            {
                CXW = "CFS2500";
                BZZ = 2500;
                EF = 210000;
                FFK = 2300;
                EPSF = 0.01;
                fl.WriteLine("\\hspace{{4em}}\\=\\ 碳纤维布高强型:CFS2500,\\ 抗拉强度标准值$f_{{fk}}={0,5:F0}MPa,\\ E_f={1,9:F1}MPa$\\\\", BZZ, EF);
                fa.WriteLine(" 碳纤维布高强型:CPS2500, 抗拉强度标准值Ff={0,5:F0}MPa, Ef={1,7:F0}MPa", BZZ, EF);
            }
            else if (JXW == 2)
            {
                CXW = "CFS3000";
                BZZ = 3000;
                EF = 210000;
                FFK = 2000;
                EPSF = 0.01;
                fl.WriteLine("\\hspace{{4em}}\\=\\ 碳纤维布高强型:CFS3000,\\ 抗拉强度标准值$f_{{fk}}={0,5:F0}MPa$\\\\", BZZ);
                fa.WriteLine(" 碳纤维布高强型:CPS3000, 抗拉强度标准值Ff={0,5:F0}MPa", BZZ);
            }
            else if (JXW == 3)
            {
                CXW = "CFS3500";
                BZZ = 3500;
                EF = 230000;
                FFK = 1200;
                EPSF = 0.01;
                fl.WriteLine("\\hspace{{4em}}\\=\\ 碳纤维布高强型:CFS3500,\\ 抗拉强度标准值$f_{{fk}}={0,5:F0}MPa$\\\\", BZZ);
                fa.WriteLine(" 碳纤维布高强型:CPS3500, 抗拉强度标准值Ff={0,5:F0}MPa", BZZ);
            }
            else if (JXW == 4)
            {
                CXW = "CFS3900";
                BZZ = 2900;
                EF = 390000;
                FFK = 1200;
                EPSF = 0.01;
                fl.WriteLine("\\hspace{{4em}}\\=\\ 碳纤维布高模型:CFSM390,\\ 抗拉强度标准值$f_{{fk}}={0,5:F0}MPa$\\\\", BZZ);
                fa.WriteLine(" 碳纤维布高模型:CFSM390, 抗拉强度标准值Ff={0,5:F0}MPa", BZZ);
            }
            else if (JXW == 5)
            {
                CXW = "GFS1500";
                BZZ = 1500;
                EF = 75000;
                FFK = 1000;
                EPSF = 0.01;
                fl.WriteLine("\\hspace{{4em}}\\=\\ 玻璃纤维布:GFS1500,\\ 抗拉强度标准值$f_{{fk}}={0,5:F0}MPa$(一般构件)\\\\", BZZ);
                fa.WriteLine(" 玻璃纤维布:GFS1500, 抗拉强度标准值Ff={0,5:F0}MPa", BZZ);
            }
            else if (JXW == 6)
            {
                CXW = "GFS2500";
                BZZ = 2500;
                EF = 80000;
                FFK = 500;
                EPSF = 0.01;
                fl.WriteLine("\\hspace{{4em}}\\=\\ 玻璃纤维布:GFS2500,\\ 抗拉强度标准值$f_{{fk}}={0,5:F0}MPa$\\\\", BZZ);
                fa.WriteLine(" 玻璃纤维布:GFS2500, 抗拉强度标准值Ff={0,5:F0}MPa", BZZ);
            }
            else if (JXW == 7)
            {
                CXW = "AFS2000";
                BZZ = 2000;
                EF = 110000;
                FFK = 700;
                EPSF = 0.01;
                fl.WriteLine("\\hspace{{4em}}\\=\\ 芳纶布AFS2000,\\ 抗拉强度标准值$f_{{fk}}={0,5:F0}MPa$\\\\", BZZ);
                fa.WriteLine(" 芳纶布AFS2000, 抗拉强度标准值Ff={0,5:F0}MPa", BZZ);
            }
            else if (JXW == 8)
            {
                CXW = "BFS2000";
                BZZ = 2000;
                EF = 90000;
                FFK = 1200;
                EPSF = 0.01;
                fl.WriteLine("\\hspace{{4em}}\\=\\ 玄武岩纤维布:BFS2000,\\ 抗拉强度标准值$f_{{fk}}={0,5:F0}MPa$\\\\", BZZ);
                fa.WriteLine(" 玄武岩纤维布:BFS2000, 抗拉强度标准值Ff={0,5:F0}MPa", BZZ);
            }
            else
            {
                // Any other code, including 0 or negatives, only writes this error line.
                fl.WriteLine("\\hspace{{4em}}\\=\\ 纤维品种编号JSS={0,5}有错！\\\\", JXW);
                fa.WriteLine(" 纤维品种编号JSS={0,5}有错！", JXW);
            }
            // Written for every code, so an unknown type reports a modulus of 0.
            fl.WriteLine("\\>纤维材料的弹性模量：\\ $E_f={0,9:F0}MPa$\\\\", EF);
            // Closing releases both files so the caller can reopen them for append.
            fl.Close();
            fa.Close();
        }
    }
}

/*
 * Checks the fiber-wrap strengthening of a rectangular column in small-eccentricity compression.
 * It writes a step-by-step LaTeX report to temp9.tex and a short plain summary to text8.tex.
 * Material constants come from helper lookups. The unstrengthened section's moment is derived
 * first, from the balanced force Nb through compression depth, eccentricity and moment. If the
 * column qualifies, the same chain is repeated with confined-concrete values, and both moments are
 * reported. Both writers are closed around the fiber lookup call and reopened in append mode. The
 * final verdict text is stored in StaticParameter.TXT for the caller.
 */
using System;
using System.IO;

namespace RalreLor
{
    /// <summary>
    /// Static holder for the single report-producing check routine; it keeps no state of its own
    /// between calls.
    /// </summary>
    internal class Scsxpyr
    {
        /// <summary>
        /// Units follow the report labels: ZL is an axial force in kN, lengths are in mm, and AS is
        /// the steel area of each face (A_s = A'_s). XM is passed by value and used only as a local
        /// working moment in N·mm, so the caller never sees the computed moments through it. The
        /// result reaches the caller only through StaticParameter.TXT and the two files.
        /// </summary>
        public static void SCSXPYR(string NMGJ, int IA, int IB, int IH, int ICS, int IRS, int ISS, int JFF, double JHJ,
            int JXW, int KDZ, int LH0, double AS, double TF, double XM, double ZL)
        {
            double area;
            double alpha1;
            double width;
            double xiBConfined;
            double beta1;
            double minSide;
            double shortSide;
            double longSide;
            double concreteGrade;
            double xiB;
            double eccentricity;
            double ea;
            double strainCcu;
            double ei;
            double e0;
            double ksEpsilon;
            double es;
            double fc;
            double fy;
            double slenderness;
            double allowedSlenderness;
            double axialRatio;
            double ksSigma;
            double betaJ;
            // Starts at zero because it is assigned only for JXW up to 6 combined with JHJ of
            // exactly 1.0 or 2.0. For any other combination it stays 0, so the confinement term in
            // fcc vanishes and fcc equals fc.
            double strainRu = 0.0;
            double radius;
            double fcc;
            double h0;
            double compressionDepth;
            double originalMoment;
            double gammaRe;
            double nb;
            string resultText;
            // These lookups feed every later formula, so they must run before any computation: Es
            // and fy are keyed by the steel grade ISS, fck and fc by the concrete grade ICS.
            es = Rallaren0.GETES(ISS);
            concreteGrade = ICS;
            double fck = Rallaren0.GETFCK(concreteGrade);
            fc = Rallaren0.GETFCD(concreteGrade);
            fy = Rallaren1.GETFY(ISS);
            // The stress-block factor is 1.0 up to grade 50 and 0.94 from grade 80, with linear
            // interpolation between. For grade 65: 1.0 - 0.06×15/30 = 0.97.
            if (concreteGrade <= 50.0)
            {
                alpha1 = 1.0;
            }
            else if (concreteGrade >= 80.0)
            {
                alpha1 = 0.94;
            }
            else
            {
                alpha1 = 1.0 - 0.06*(concreteGrade - 50.0)/30.0;
            }
            // FileMode.Create truncates any earlier summary, while temp9.tex is later opened in
            // Append mode so that whatever it already holds is kept ahead of this report body.
            var summaryStream = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
            StreamWriter summaryWriter = new StreamWriter(summaryStream);
            // Gross area in mm². The 1000 factor turns kN into N, giving the axial-load ratio n =
            // N/(fc·b·h). For example, 2000 kN on a 400×600 section with fc = 14.3 gives
            // 2,000,000/(14.3×240,000) ≈ 0.58.
            area = IB*IH;
            axialRatio = 1000.0*ZL/(fc*area);
            string title = ("小偏心受压矩形柱粘贴纤维提高正截面承载力加固复核");
            Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 515, NMGJ, title);
            Swritex.TEXFIGCG(507, 8, IB, IH);
            var texStream = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            // The LaTeX body is written in GB2312, while the summary writer uses StreamWriter's
            // default UTF-8. Calls that pass format arguments double the braces to emit literal
            // LaTeX braces; calls without arguments use the plain-string overload and keep single
            // braces.
            StreamWriter texWriter = new StreamWriter(texStream, System.Text.Encoding.GetEncoding("GB2312"));
            texWriter.WriteLine("四、输入信息\\\\");
            texWriter.WriteLine("1、原构件信息\\\\");
            texWriter.WriteLine("\\begin{tabbing}");
            texWriter.WriteLine("\\hspace{{4em}}\\=\\ 截面尺寸：\\ $b={0,4}mm,\\ h={1,4}mm$, \\ 纵筋中心至截面近边距离$a={2,3}mm$\\\\", IB, IH, IA);
            texWriter.WriteLine("\\>柱计算长度：\\ $l_c={0,6}mm$,\\ 混凝土强度等级：\\ C{1,2}\\\\", LH0, ICS);
            texWriter.WriteLine("\\>纵筋强度等级：  \\ {0,3}MPa,\\ 纵筋截面积$A_s=A'_s={1,9:F1}mm^2$\\\\", ISS, AS);
            texWriter.WriteLine("\\end{tabbing}");
            texWriter.WriteLine("2、加固信息\\\\");
            texWriter.WriteLine("\\begin{tabbing}");
            // Both files are closed before WRITEXW50608 and reopened in append mode afterwards, so
            // that call runs while this method holds neither file open. It returns the fiber name,
            // Ef, a strain value and ffk used later.
            texWriter.Close();
            summaryWriter.Close();
            Scszyb.WRITEXW50608(JXW, out string fiberName, out double ef, out double strainRuk, out double ffk);
            texStream = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            texWriter = new StreamWriter(texStream, System.Text.Encoding.GetEncoding("GB2312"));
            summaryStream = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
            summaryWriter = new StreamWriter(summaryStream);
            texWriter.WriteLine("\\>纤维布厚度$t_f={0,6:F3}mm$\\\\", TF);
            texWriter.WriteLine("\\>倒角半径：$r_c={0,4}mm$\\\\", IRS);
            // Only the values 1 and 2 print a corner-treatment line. Later formulas test only JFF
            // == 1, so every other value takes the second shape-factor formula.
            if (JFF == 1)
            {
                texWriter.WriteLine("\\>截面棱角处理方式：倒角\\\\");
            }
            else if (JFF == 2)
            {
                texWriter.WriteLine("\\>截面棱角处理方式：圆弧化\\\\");
            }
            texWriter.WriteLine("\\end{tabbing}");
            texWriter.WriteLine("3、荷载和地震设防信息\\\\");
            texWriter.WriteLine("\\begin{tabbing}");
            // Only KDZ 0 and 1 print a design-mode line. The seismic branches below test KDZ != 0,
            // so any other nonzero value is still treated as seismic without a printed heading.
            switch (KDZ)
            {
                case 0:
                {
                    texWriter.WriteLine("\\hspace{4em}\\=\\ 非抗震设计\\\\");
                    summaryWriter.WriteLine(" 非抗震设计");
                    break;
                }
                case 1:
                {
                    texWriter.WriteLine("\\hspace{4em}\\=\\ 抗震设计\\\\");
                    summaryWriter.WriteLine(" 抗震设计");
                    break;
                }
            }

            texWriter.WriteLine("\\>轴向压力$N={0,9:F2}kN$\\\\", ZL);
            summaryWriter.WriteLine(" 轴向压力N={0,9:F2}kN", ZL);
            texWriter.WriteLine("\\end{tabbing}");
            texWriter.WriteLine("五、计算系数\\\\");
            texWriter.WriteLine("\\hspace{{2em}}1、混凝土抗压强度设计值$f_c={0,4:F1}N/mm^2$\\\\", fc);
            texWriter.WriteLine("\\hspace{{2em}}2、纵筋抗拉强度设计值$f_{{y}}={0,4:F0}N/mm^2$\\\\", fy);
            texWriter.WriteLine("六、计算\\\\");
            width = IB;
            h0 = IH - IA;
            xiB = Rcmbm.CKMAX(concreteGrade, ISS);
            // Defaults to 1.0 for non-seismic design and is divided into N only inside the seismic
            // branches. With n < 0.15 it becomes 0.75, otherwise 0.8.
            gammaRe = 1.0;
            if (KDZ != 0)
            {
                texWriter.WriteLine(
                    "抗震设计,\\ $n=\\frac{{N}}{{f_cbh}}=\\frac{{{0,12:F0} }}{{{1,4:F1}\\times{2,4}\\times{3,4}}}={4,5:F2}", 1000.0*ZL, fc,
                    IB, IH, axialRatio);
                if (axialRatio < 0.15)
                {
                    gammaRe = 0.75;
                    texWriter.WriteLine(",\\ \\gamma_{RE}=0.75$\\\\[9pt]");
                }
                else
                {
                    gammaRe = 0.8;
                    texWriter.WriteLine(",\\ \\gamma_{RE}=0.8$\\\\[9pt]");
                }
            }

            texWriter.WriteLine("\\indent\\heiti【解】\\songti\\\\[9pt]");
            texWriter.WriteLine("$h_0=h-a_s={0,5}-{1,3}={2,5}mm$\\\\[9pt]", IH, IA, (IH - IA));
            // The accidental eccentricity is the larger of h/30 and 20 mm. For h = 900 it is 30
            // mm; for h = 450, h/30 = 15, so 20 mm is used.
            ea = Math.Max(IH / 30.0, 20d);
            texWriter.WriteLine("$e_a=max\\{{\\frac{{h}}{{30}},\\ 20\\}}=max\\{{\\frac{{{0,4}}}{{30}},\\ 20\\}}={1,7:F1}mm$\\\\[9pt]",
                IH, ea);
            summaryWriter.WriteLine(" 柱截面宽b={0,5}mm; 截面高h={1,5}mm", IB, IH);
            texWriter.WriteLine("计算原柱受弯承载力\\\\[9pt]");
            texWriter.WriteLine("①判断大小偏压\\\\[9pt]");
            // The printed formula includes f_y(A'_s - A_s), but the code drops that term because
            // both steel areas are the single value AS, so the difference is zero. Nb is in N and
            // is divided by 1000 for display.
            nb = alpha1 * fc * width * (IH - IA) * xiB;
            texWriter.WriteLine(
                "$N_b=\\alpha_1f_cbh_0\\xi_b+f_y(A'_s-A_s)={0,4:F2}\\times{1,4:F1}\\times{2,4}\\times{3,4}\\times{4,5:F3}={5,12:F2}kN$\\\\[9pt]",
                alpha1, fc, IB, IH - IA, xiB, nb/1000.0);
            summaryWriter.WriteLine(" Nb={0,8:F1} kN", nb/1000.0);
            // Compares N in newtons with Nb. When N ≤ Nb the section is large-eccentricity, every
            // remaining step is skipped, and only the refusal message becomes the result.
            if (1000.0*ZL <= nb)
            {
                texWriter.WriteLine("$N\\leq N_b$,\\ 原柱是大偏心受压，不能用此法加固。\\\\[9pt]");
                summaryWriter.WriteLine(" N≤Nb, 原柱是大偏心受压，不能用此法加固。");
                resultText = string.Format("N≤Nb, 原柱是大偏心受压，不能用此法加固。");
            }
            else
            {
                texWriter.WriteLine("$N>N_b$,\\ 是小偏心受压。\\\\[9pt]");
                texWriter.WriteLine("②计算截面受压区高度\\\\[9pt]");
                texWriter.WriteLine("$x=(\\frac{N-f'_yA'_s-\\frac{0.8}{\\xi_b-0.8}f_yA_s}");
                texWriter.WriteLine("{\\alpha_1f_cbh_0-\\frac{1}{\\xi_b-0.8}f_yA_s})h_0$\\\\[9pt]");
                // Closed-form depth x with the steel stress interpolated through (ξb - 0.8). Both
                // the numerator and the denominator subtract steel terms, so the result depends on
                // AS even though the compression and tension areas are equal.
                compressionDepth = h0*(1000.0*ZL - fy*AS - 0.8*fy*AS/(xiB - 0.8))/
                                   (alpha1*fc*width*h0 - fy*AS/(xiB - 0.8));
                texWriter.WriteLine(
                    "\\indent$=(\\frac{{{0,12:F1}-{1,4:F0}\\times{2,7:F1}-\\frac{{0.8}}{{{3,5:F3}-0.8}}\\times{4,4:F0}\\times{5,7:F1} }}{{{6,4:F2}\\times{7,4:F1}\\times{8,4}\\times{9,4}-\\frac{{1}}{{{10,5:F3}-0.8}}\\times{11,4:F0}\\times{12,7:F1} }})\\times{13,4}={14,7:F1}$mm\\\\[9pt]",
                    1000.0*ZL, fy, AS, xiB, fy, AS, alpha1, fc, IB, (IH - IA), xiB, fy, AS, (IH - IA), compressionDepth);
                texWriter.WriteLine("③计算偏心距$e_0$\\\\[9pt]");
                // Moment equilibrium about the tension steel gives e, the distance from N to that
                // steel. In seismic design, N is scaled by γRE in the denominator, which enlarges
                // e.
                if (KDZ == 0)
                {
                    texWriter.WriteLine("$e=\\frac{\\alpha_1f_cbx(h_0-0.5x)+f'_yA'_s(h_0-a'_s)}{N}$\\\\[9pt]");
                    eccentricity = (alpha1*fc*width*compressionDepth*(h0 - 0.5*compressionDepth) + fy*AS*(h0 - IA))/(1000.0*ZL);
                    texWriter.WriteLine(
                        "\\indent$=\\frac{{{0,4:F2}\\times{1,4:F1}\\times{2,4}\\times{3,7:F1}\\times({4,4}-0.5\\times{5,7:F1})+{6,4:F0}\\times{7,7:F1}\\times({8,4}-{9,3})}}{{{10,12:F0} }}$\\\\[9pt]",
                        alpha1, fc, IB, compressionDepth, (IH - IA), compressionDepth, fy, AS, (IH - IA), IA, 1000.0*ZL);
                }
                else
                {
                    texWriter.WriteLine("$e=\\frac{\\alpha_1f_cbx(h_0-0.5x)+f'_yA'_s(h_0-a'_s)}{\\gamma_{RE}N}$\\\\[9pt]");
                    eccentricity = (alpha1*fc*width*compressionDepth*(h0 - 0.5*compressionDepth) + fy*AS*(h0 - IA))/(1000.0*ZL*gammaRe);
                    texWriter.WriteLine(
                        "\\indent$=\\frac{{{0,4:F2}\\times{1,4:F1}\\times{2,4}\\times{3,7:F1}\\times({4,4}-0.5\\times{5,7:F1})+{6,4:F0}\\times{7,7:F1}\\times({8,4}-{9,3})}}{{{10,4:F2}\\times{11,12:F0} }}$\\\\[9pt]",
                        alpha1, fc, IB, compressionDepth, (IH - IA), compressionDepth, fy, AS, (IH - IA), IA, gammaRe, 1000.0*ZL);
                }

                texWriter.WriteLine("\\indent$={0,7:F1}mm$\\\\[9pt]", eccentricity);
                // Shifts e from the tension steel to the section centroid. For example, e = 500, h
                // = 600, a = 40 gives ei = 500 - 300 + 40 = 240 mm; then e0 = ei - ea.
                ei = eccentricity - 0.5*IH + IA;
                texWriter.WriteLine("$e_i=e-h/2+a_s={0,7:F1}-{1,4}/2+{2,3}={3,7:F1}mm$\\\\[9pt]", eccentricity, IH, IA, ei);
                if (ei >= 0.0)
                {
                    e0 = ei - ea;
                    texWriter.WriteLine("$e_0=e_i-e_a={0,7:F1}-{1,7:F1}={2,7:F1}mm$\\\\[9pt]", ei, ea, e0);
                }
                else
                {
                    // A negative ei means the force lies on the other side of the centroid. Its
                    // magnitude is used instead, and e0 is clamped to 0 when ea exceeds it, with
                    // the report suggesting an axial-compression check instead.
                    ei = Math.Abs(ei);
                    texWriter.WriteLine("反向弯曲,\\ 取$e_i={0,7:F1}mm$\\\\[9pt]", ei);
                    if (ea <= ei)
                    {
                        e0 = ei - ea;
                        texWriter.WriteLine("偏心距再减去$e_a={0,6:F1}mm$\\\\[9pt]", ea);
                    }
                    else
                    {
                        e0 = 0.0;
                        texWriter.WriteLine("偏心距再减去$e_a={0,6:F1}mm$,\\ 建议按轴压计算\\\\[9pt]", ea);
                    }
                }

                texWriter.WriteLine("④计算弯矩$M$\\\\[9pt]");
                // Moment in N·mm (kN×1000 × mm); dividing by 10⁶ gives kN·m for the report.
                XM = 1000.0*ZL*e0;
                texWriter.WriteLine("$M=Ne_0={0,12:F0}\\times{1,6:F1}={2,16:F0}={3,12:F2}kN\\bullet m$\\\\[9pt]", 1000.0*ZL, e0, XM, XM/1000000.0);
                summaryWriter.WriteLine(" x={0,8:F2}mm; e={1,8:F2}mm; e0={2,8:F2}mm; M={3,12:F2} kN-m", compressionDepth, eccentricity, e0, XM/1000000.0);
                // The unstrengthened moment is saved here because XM is overwritten by the
                // strengthened moment later, and both values appear in the final comparison.
                originalMoment = XM;
                texWriter.WriteLine("计算加固后柱受弯承载力\\\\[9pt]");
                texWriter.WriteLine("①柱长细比检验\\\\[9pt]");
                // Picks the smaller of IB and IH as the slenderness side. When IB is 0 or
                // negative, IH alone is used; this matches the IB == 0 case below, where R is
                // taken as IH/2.
                if (IB > 0)
                {
                    minSide = IB;
                    if (IH < IB)
                        minSide = IH;
                }
                else
                {
                    minSide = IH;
                }
                // LH0 is an int but minSide is a double, so this is floating-point division. For
                // example, 4800/400 = 12.0.
                slenderness = LH0/minSide;
                texWriter.WriteLine("柱长细比,\\ $l_0/h={0,6}/{1,6:F0}={2,6:F2}$\\\\[9pt]", LH0, minSide, slenderness);
                summaryWriter.WriteLine(" 柱长细比, Lo/h={0,6}/{1,6:F0}={2,6:F2}", LH0, minSide, slenderness);
                // JXW up to 4 uses 0.5·ffk/Ef and JXW 5 or 6 uses 0.7·ffk/Ef. Any other JXW only
                // prints a not-applicable message; strainRuk keeps the value returned by
                // WRITEXW50608, and the calculation continues with it.
                if (JXW <= 4)
                {
                    strainRuk = 0.5*ffk/ef;
                    texWriter.WriteLine("$\\epsilon_{{ru,k}}=0.5f_{{fk}}/E_f=0.5\\times{0,6:F0}/{1,9:F0}={2,9:F6}$\\\\[9pt]", ffk, ef, strainRuk);
                    summaryWriter.WriteLine(" εru,k=0.5Ffk/Ef=0.5×{0,6:F0}/{1,9:F0}={2,9:F6}", ffk, ef, strainRuk);
                }
                else if (JXW == 5 || JXW == 6)
                {
                    strainRuk = 0.7*ffk/ef;
                    texWriter.WriteLine("$\\epsilon_{{ru,k}}=0.7f_{{fk}}/E_f=0.7\\times{0,6:F0}/{1,9:F0}={2,9:F6}$\\\\[9pt]", ffk, ef, strainRuk);
                    summaryWriter.WriteLine(" εru,k=0.7Ffk/Ef=0.7×{0,6:F0}/{1,9:F0}={2,9:F6}", ffk, ef, strainRuk);
                }
                else
                {
                    texWriter.WriteLine("芳纶布、玄武岩纤维布不适用此法！\\\\[9pt]");
                    summaryWriter.WriteLine(" 芳纶布、玄武岩纤维布不适用此法！");
                }

                // The allowed slenderness falls as fiber strain rises. For example, a strain of
                // 0.01 gives 12.5 - 3.75 = 8.75; a measured ratio above this stops the
                // strengthening path.
                allowedSlenderness = 12.5 - 375*strainRuk;
                texWriter.WriteLine("允许的柱长细比,\\ $[l_0/h]=12.5-375\\epsilon_{{ru,k}}=12.5-375\\times{0,9:F6}={1,6:F2}$\\\\[9pt]", strainRuk, allowedSlenderness);
                summaryWriter.WriteLine(" 允许的柱长细比, [Lo/h]=12.5-375×εru,k=12.5-375×{0,9:F6}={1,6:F2}", strainRuk, allowedSlenderness);
                if (slenderness > allowedSlenderness)
                {
                    texWriter.WriteLine("$l_0/h＞[l_0/h]$,\\ 柱长细比＞允许的柱长细比, 不能用此法加固！\\\\[9pt]");
                    summaryWriter.WriteLine(" L0/h＞[L0/h], 柱长细比＞允许的柱长细比, 不能用此法加固！");
                    resultText = string.Format("柱长细比＞允许的柱长细比, 不能用此法加固！");
                }
                else
                {
                    texWriter.WriteLine("$l_0/h\\leq [l_0/h]$,\\ 柱长细比≤允许的柱长细比, 可以用此法加固！\\\\[9pt]");
                    summaryWriter.WriteLine(" L0/h≤[L0/h], 柱长细比≤允许的柱长细比, 可以用此法加固！");
                    texWriter.WriteLine("②计算复材约束混凝土的轴心抗压强度设计值\\\\");
                    // R is the confinement radius: IH/2 when IB is 0, otherwise half the diagonal.
                    // For a 300×400 section, 0.5×√(90,000 + 160,000) = 250 mm.
                    if (IB == 0)
                    {
                        radius = 0.5*IH;
                        texWriter.WriteLine("几何参数$R=r={0,5}/2={1,6:F0}mm$\\\\[9pt]", IH, radius);
                        summaryWriter.WriteLine(" 几何参数R=r={0,5}/2={1,6:F0}mm", IH, radius);
                    }
                    else
                    {
                        radius = 0.5*Math.Sqrt(Math.Pow(IH, 2) + Math.Pow(IB, 2));
                        texWriter.WriteLine("几何参数$R=0.5\\sqrt{{b^2+h^2}}=0.5\\times\\sqrt{{{0,4}^2+{1,4}^2}}={2,6:F0}mm$\\\\[9pt]",
                            IB, IH, radius);
                        summaryWriter.WriteLine(" 几何参数R=√(B×B+H×H)={0,6:F0}mm", radius);
                    }

                    // Confinement stiffness βj = Ef·tf/(fck·R). It appears in the fcc formula
                    // through 6.5/βj and in the ultimate strain through βj^0.8.
                    betaJ = ef*TF/(fck*radius);
                    texWriter.WriteLine(
                        " 约束刚度参数：$\\beta_j=\\frac{{E_ft_f}}{{f_{{ck}}R}}=\\frac{{{0,9:F0}\\times{1,5:F3} }}{{{2,5:F1}\\times{3,5:F0} }}={4,9:F3}$\\\\[9pt]",
                        ef, TF, fck, radius, betaJ);
                    summaryWriter.WriteLine(" 约束刚度参数：βj=Ef×Tf/(Fck×R)={0,9:F0}×{1,5:F3}/({2,5:F1}×{3,5:F0})={4,9:F3}", ef, TF,
                                  fck, radius, betaJ);
                    texWriter.WriteLine("约束混凝土柱中纤维布环向极限应变设计值$\\epsilon_{ru}$\\\\[9pt]");
                    // The divisor is the product of the two factors printed in the report: 1.4×1.0
                    // or 1.4×1.25 for JXW up to 4, and 1.4×1.1 or 1.4×1.4 for JXW 5–6. JHJ selects
                    // which of the pair applies.
                    if (JXW <= 4)
                    {
                        if (JHJ == 1.0)
                        {
                            strainRu = strainRuk/1.4;
                            texWriter.WriteLine("$\\epsilon_{{ru}}=\\frac{{\\epsilon_{{ru,k}}}}{{\\gamma_f \\gamma_e}}=\\frac{{{0,9:F6} }}{{1.4\\times1.0}}={1,9:F6}$\\\\[9pt]", strainRuk,
                                strainRu);
                        }
                        else if (JHJ == 2.0)
                        {
                            strainRu = strainRuk/1.75;
                            texWriter.WriteLine("$\\epsilon_{{ru}}=\\frac{{\\epsilon_{{ru,k}}}}{{\\gamma_f \\gamma_e}}=\\frac{{{0,9:F6} }}{{1.4\\times1.25}}={1,9:F6}$\\\\[9pt]", strainRuk, strainRu);
                        }
                    }
                    else if (JXW >= 5 && JXW <= 6)
                    {
                        if (JHJ == 1.0)
                        {
                            strainRu = strainRuk/1.54;
                            texWriter.WriteLine("$\\epsilon_{{ru}}=\\frac{{\\epsilon_{{ru,k}}}}{{\\gamma_f \\gamma_e}}=\\frac{{{0,9:F6} }}{{1.4\\times1.1}}={1,9:F6}$\\\\[9pt]", strainRuk,
                                strainRu);
                        }
                        else if (JHJ == 2.0)
                        {
                            strainRu = strainRuk/1.9599999999999997;
                            texWriter.WriteLine("$\\epsilon_{{ru}}=\\frac{{\\epsilon_{{ru,k}}}}{{\\gamma_f \\gamma_e}}=\\frac{{{0,9:F6} }}{{1.4\\times1.4}}={1,9:F6}$\\\\[9pt]", strainRuk,
                                strainRu);
                        }
                    }

                    // The sides are ordered so that short/long ≤ 1 in the stress factor and
                    // long/short ≥ 1 in the strain factor, whichever of IB and IH is larger.
                    shortSide = IB;
                    longSide = IH;
                    if (IB > IH)
                    {
                        shortSide = IH;
                        longSide = IB;
                    }
                    texWriter.WriteLine("应力截面形状系数：\\\\[9pt]");
                    // The second formula multiplies by (1 + 2.5√0.05) using the fixed value 0.05;
                    // it does not use IRS there.
                    if (JFF == 1)
                    {
                        ksSigma = (1.25*IRS/shortSide + IRS/longSide + 0.33)*Math.Pow(shortSide/longSide, 0.4);
                        texWriter.WriteLine(
                            "$k_{{s\\sigma }}=(1.25\\frac{{r_c}}{{b}}+\\frac{{r_c}}{{h}}+0.33)(\\frac{{b}}{{h}})^{{0.4}}=(1.25\\times\\frac{{{0,3}}}{{{1,5:F0} }}+\\frac{{{2,3}}}{{{3,5:F0} }}+0.33)(\\frac{{{4,5:F0} }}{{{5,5:F0} }})^{{0.4}}={6,7:F3}$\\\\[9pt]",
                            IRS, shortSide, IRS, longSide, shortSide, longSide, ksSigma);
                    }
                    else
                    {
                        texWriter.WriteLine(
                            "$k_{s\\sigma }=(1.25\\frac{r_c}{b}+\\frac{r_c}{h}+0.33)(\\frac{b}{h})^{0.4}(1+2.5r^{0.5}_{cs})$\\\\[9pt]");
                        ksSigma = (1.25*IRS/shortSide + IRS/longSide + 0.33)*Math.Pow(shortSide/longSide, 0.4)*(1.0 + 2.5*Math.Sqrt(0.05));
                        texWriter.WriteLine(
                            "$=(1.25\\times\\frac{{{0,3}}}{{{1,5:F0} }}+\\frac{{{2,3}}}{{{3,5:F0} }}+0.33)(\\frac{{{4,5:F0} }}{{{5,5:F0} }})^{{0.4}}(1+2.5\\sqrt{{0.05}})={6,7:F3}$\\\\[9pt]",
                            IRS, shortSide, IRS, longSide, shortSide, longSide, ksSigma);
                    }

                    summaryWriter.WriteLine(" 应力截面形状系数：Ksσ={0,7:F3}", ksSigma);
                    texWriter.WriteLine("复材约束混凝土的轴心抗压强度设计值\\\\[9pt]");
                    summaryWriter.WriteLine(" 复材约束混凝土的轴心抗压强度设计值");
                    // The confinement gain is proportional to strainRu and to (ksσ - 6.5/βj), so a
                    // small βj can make the gain negative and fcc fall below fc.
                    fcc = fc + 3.5*ef*TF*(ksSigma - 6.5/betaJ)*strainRu/radius;
                    texWriter.WriteLine("$f_{cc}=f_c+3.5\\frac{E_ft_f}{R}(k_{s\\sigma }-\\frac{6.5}{\\beta_j})\\epsilon_{ru}$\\\\[9pt]");
                    texWriter.WriteLine(
                        "$f_{{cc}}={0,4:F1}+3.5\\times\\frac{{{1,9:F0}\\times{2,6:F3} }}{{{3,5:F0} }}\\times({4,6:F3}-\\frac{{6.5}}{{{5,6:F3} }})\\times{6,9:F6}={7,7:F2}MPa$\\\\[9pt]",
                        fc, ef, TF, radius, ksSigma, betaJ, strainRu, fcc);
                    summaryWriter.WriteLine(
                        " Fcc={0,4:F1}+3.5×{1,9:F0}×{2,6:F3}×({3,6:F3}-6.5/{4,6:F3})×{5,9:F6}/{6,5:F0}={7,7:F2}MPa", fc,
                        ef, TF, ksSigma, betaJ, strainRu, radius, fcc);
                    // An upper cap only: when fcc exceeds 1.75·fc it is clamped to exactly
                    // 1.75·fc. A value at or below the cap is kept as computed.
                    if (fcc <= 1.75*fc)
                    {
                        texWriter.WriteLine("$f_{cc}\\leq 1.75f_c$,\\ 满足GB50608-2020第5.4.4条要求。\\\\[9pt]");
                        summaryWriter.WriteLine(" Fcc≤1.75Fc, 满足GB50608-2020第5.4.4条要求。");
                    }
                    else
                    {
                        fcc = 1.75*fc;
                        texWriter.WriteLine("$f_{{cc}}>1.75f_c$,\\ 按GB50608-2020第5.4.4条取$f_{{cc}}=1.75f_c={0,5:F2}N/mm^2$\\\\[9pt]",
                            fcc);
                        summaryWriter.WriteLine(" Fcc＞1.75Fc, 按GB50608-2020第5.4.4条取Fcc=1.75Fc={0,5:F2}N/mm^2", fcc);
                    }

                    texWriter.WriteLine("应变截面形状系数：\\\\[9pt]");
                    if (JFF == 1)
                    {
                        ksEpsilon = (1.25*IRS/shortSide + IRS/longSide + 0.33)*Math.Pow(longSide/shortSide, 0.5);
                        texWriter.WriteLine(
                            "$k_{{s\\epsilon }}=(1.25\\frac{{r_c}}{{b}}+\\frac{{r_c}}{{h}}+0.33)(\\frac{{h}}{{b}})^{{0.5}}=(1.25\\times\\frac{{{0,3}}}{{{1,5:F0} }}+\\frac{{{2,3}}}{{{3,5:F0} }}+0.33)(\\frac{{{4,5:F0} }}{{{5,5:F0} }})^{{0.5}}={6,7:F3}$\\\\[9pt]",
                            IRS, shortSide, IRS, longSide, longSide, shortSide, ksEpsilon);
                    }
                    else
                    {
                        texWriter.WriteLine(
                            "$k_{s\\epsilon }=(1.25\\frac{r_c}{b}+\\frac{r_c}{h}+0.33)(\\frac{h}{b})^{0.5}(1+1.5r^{0.03}_{cs})$\\\\[9pt]");
                        ksEpsilon = (1.25*IRS/shortSide + IRS/longSide + 0.33)*Math.Pow(longSide/shortSide, 0.5)*(1.0 + 1.5*Math.Pow(0.05, 0.03));
                        texWriter.WriteLine(
                            "$=(1.25\\times\\frac{{{0,3}}}{{{1,5:F0} }}+\\frac{{{2,3}}}{{{3,5:F0} }}+0.33)(\\frac{{{4,5:F0} }}{{{5,5:F0} }})^{{0.5}}(1+1.5\\times0.05^{{0.03}})={6,7:F3}$\\\\[9pt]",
                            IRS, shortSide, IRS, longSide, shortSide, longSide, ksEpsilon);
                    }

                    summaryWriter.WriteLine(" 应变截面形状系数：Ksε={0,7:F3}", ksEpsilon);
                    texWriter.WriteLine("③复材约束混凝土的极限压应变设计值：\\\\[9pt]");
                    // The confined ultimate strain starts from 0.0033 and grows with ksε and
                    // βj^0.8. It feeds the confined balanced depth ξb through Es·εcc,u.
                    strainCcu = 0.0033 + 0.6*ksEpsilon*Math.Pow(betaJ, 0.8)*Math.Pow(0.0033, 1.45);
                    texWriter.WriteLine(
                        "$\\epsilon_{{cc,u}}=0.0033+0.6k_{{s\\epsilon }}\\beta_j^{{0.8}}{{0.0033}}^{{1.45}}=0.0033+0.6\\times{0,7:F3}\\times{1,7:F3}^{{0.8}}\\times 0.0033^{{1.45}}={2,9:F5}$\\\\[9pt]",
                        ksEpsilon, betaJ, strainCcu);
                    texWriter.WriteLine("复材约束加固混凝土偏压构件矩形应力图系数：\\\\[9pt]");
                    // alpha1 is reassigned here, because its original grade-based value is no
                    // longer needed. For example, fcc = 1.5·fc gives 1.17 - 0.3 = 0.87.
                    alpha1 = 1.17 - 0.2*fcc/fc;
                    beta1 = 0.9;
                    texWriter.WriteLine("$\\alpha_1=1.17-0.2\\times f_{{cc}}/f_c=1.17-0.2\\times{0,6:F2}/{1,5:F1}={2,5:F3};\\ \\beta_1=0.9$\\\\[9pt]", fcc, fc, alpha1);
                    texWriter.WriteLine("复材约束加固混凝土截面界限受压区高度：\\\\[9pt]");
                    // The confined balanced depth uses β1 = 0.9. A larger εcc,u shrinks
                    // fy/(Es·εcc,u) and pushes ξb toward 0.9.
                    xiBConfined = 0.9/(1.0 + fy/(es*strainCcu));
                    texWriter.WriteLine(
                        "$\\xi_b=\\frac{{\\beta_1}}{{1.0+\\frac{{f_y}}{{E_s\\epsilon_{{cc,u}}}}}}=\\frac{{0.9}}{{1.0+\\frac{{{0,5:F0} }}{{{1,9:F0}\\times{2,7:F5} }}}}={3,6:F3}$\\\\[9pt]",
                        fy, es, strainCcu, xiBConfined);
                    texWriter.WriteLine("④计算截面受压区高度\\\\[9pt]");
                    texWriter.WriteLine("$x=(\\frac{N-f'_yA'_s-\\frac{\\beta_1}{\\xi_b-\\beta_1}f_yA_s}");
                    texWriter.WriteLine("{\\alpha_1f_{cc}bh_0-\\frac{1}{\\xi_b-\\beta_1}f_yA_s})h_0$\\\\[9pt]");
                    // Same depth equation as for the original column, but with fcc, the new alpha1
                    // and β1 = 0.9 in place of 0.8. xiBConfined must differ from beta1, or the
                    // steel terms divide by zero.
                    compressionDepth = h0*(1000.0*ZL - fy*AS - beta1*fy*AS/(xiBConfined - beta1))/
                                       (alpha1*fcc*width*h0 - fy*AS/(xiBConfined - beta1));
                    texWriter.WriteLine(
                        "\\indent$=(\\frac{{{0,12:F1}-{1,4:F0}\\times{2,7:F1}-\\frac{{0.9}}{{{3,5:F3}-0.9}}\\times{4,4:F0}\\times{5,7:F1} }}{{{6,5:F3}\\times{7,5:F2}\\times{8,4}\\times{9,4}-\\frac{{1}}{{{10,5:F3}-0.9}}\\times{11,4:F0}\\times{12,7:F1} }})\\times{13,4}={14,7:F1}$mm\\\\[9pt]",
                        1000.0*ZL, fy, AS, xiBConfined, fy, AS, alpha1, fcc, IB, (IH - IA), xiBConfined, fy, AS, (IH - IA), compressionDepth);
                    texWriter.WriteLine("⑤计算偏心距$e_0$\\\\[9pt]");
                    if (KDZ == 0)
                    {
                        texWriter.WriteLine("$e=\\frac{\\alpha_1f_{cc}bx(h_0-0.5x)+f'_yA'_s(h_0-a'_s)}{N}$\\\\[9pt]");
                        eccentricity = (alpha1*fcc*width*compressionDepth*(h0 - 0.5*compressionDepth) + fy*AS*(h0 - IA))/(1000.0*ZL);
                        texWriter.WriteLine(
                            "\\indent$=\\frac{{{0,5:F3}\\times{1,6:F2}\\times{2,4}\\times{3,7:F1}\\times({4,4}-0.5\\times{5,7:F1})+{6,4:F0}\\times{7,7:F1}\\times({8,4}-{9,3})}}{{{10,12:F0} }}={11,7:F1}mm$\\\\[9pt]",
                            alpha1, fcc, IB, compressionDepth, (IH - IA), compressionDepth, fy, AS, (IH - IA), IA, 1000.0*ZL, eccentricity);
                    }
                    else
                    {
                        texWriter.WriteLine("$e=\\frac{\\alpha_1f_{cc}bx(h_0-0.5x)+f'_yA'_s(h_0-a'_s)}{\\gamma_{RE}N}$\\\\[9pt]");
                        eccentricity = (alpha1*fcc*width*compressionDepth*(h0 - 0.5*compressionDepth) + fy*AS*(h0 - IA))/(1000.0*ZL*gammaRe);
                        texWriter.WriteLine(
                            "\\indent$=\\frac{{{0,5:F3}\\times{1,6:F2}\\times{2,4}\\times{3,7:F1}\\times({4,4}-0.5\\times{5,7:F1})+{6,4:F0}\\times{7,7:F1}\\times({8,4}-{9,3})}}{{{10,4:F2}\\times{11,12:F0} }}={12,7:F1}mm$\\\\[9pt]",
                            alpha1, fcc, IB, compressionDepth, (IH - IA), compressionDepth, fy, AS, (IH - IA), IA, gammaRe, 1000.0*ZL,
                            eccentricity);
                    }

                    // Repeats the centroid shift and the reverse-bending clamp from the
                    // original-column step, now using the strengthened eccentricity.
                    ei = eccentricity - 0.5*IH + IA;
                    texWriter.WriteLine("$e_i=e-h/2+a_s={0,7:F1}-{1,4}/2+{2,3}={3,7:F1}mm$\\\\[9pt]", eccentricity, IH, IA, ei);
                    if (ei >= 0.0)
                    {
                        e0 = ei - ea;
                        texWriter.WriteLine("$e_0=e_i-e_a={0,7:F1}-{1,7:F1}={2,7:F1}mm$\\\\[9pt]", ei, ea, e0);
                    }
                    else
                    {
                        ei = Math.Abs(ei);
                        texWriter.WriteLine("反向弯曲,\\ 取$e_i={0,7:F1}mm$\\\\[9pt]", ei);
                        if (ea <= ei)
                        {
                            e0 = ei - ea;
                            texWriter.WriteLine("偏心距再减去$e_a={0,6:F1}mm$\\\\[9pt]", ea);
                        }
                        else
                        {
                            e0 = 0.0;
                            texWriter.WriteLine("偏心距再减去$e_a={0,6:F1}mm$,\\ 建议按轴压计算\\\\[9pt]", ea);
                        }
                    }

                    texWriter.WriteLine("⑥计算弯矩$M$\\\\[9pt]");
                    // XM now holds the strengthened moment in N·mm. The report then prints it next
                    // to originalMoment as the before and after capacities.
                    XM = 1000.0*ZL*e0;
                    texWriter.WriteLine("$M=Ne_0={0,12:F0}\\times{1,8:F4}={2,12:F2}kN\\bullet m$\\\\[9pt]", ZL, e0/1000.0, XM/1000000.0);
                    summaryWriter.WriteLine(" x={0,8:F2}mm; e={1,8:F2}mm; e0={2,8:F2}mm; M={3,12:F2} kN-m", compressionDepth, eccentricity, e0, XM/1000000.0);
                    texWriter.WriteLine("柱加固前$M_{{u1}}={0,9:F2}$加固后$M_u={1,9:F2}kN\\bullet m$\\\\[9pt]", originalMoment/1000000.0, XM/1000000.0);
                    summaryWriter.WriteLine(" 柱加固前Mu0={0,9:F2}; 加固后Mu={1,9:F2}kN·m", originalMoment/1000000.0, XM/1000000.0);
                    resultText = string.Format("柱加固前Mu0={0,9:F2}; 加固后Mu={1,9:F2}kN·m", originalMoment/1000000.0,
                        XM/1000000.0);
                }
            }

            // resultText is set on every path: the large-eccentricity refusal, the slenderness
            // refusal, or the before/after moments. Both writers are closed only after the
            // document terminator is written.
            StaticParameter.TXT = resultText;
            texWriter.WriteLine("\\end{document}");
            texWriter.Close();
            summaryWriter.Close();
        }
    }
}

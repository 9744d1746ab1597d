/*
 * Checks the shear capacity of a reinforced concrete beam strengthened with steel plates bolted to
 * its sides. It writes the working as a LaTeX report to temp9.tex and a plain-text summary to
 * text8.tex. Material values come from the helper lookups, and Bmvb0.BMVB0 supplies the capacity
 * Vb0 of the original beam. The method then iterates on the compression-zone depth x, recomputing
 * the crack angle and the stirrup, plate, bar and concrete forces until the concrete shear ratio
 * meets a compression-shear strength criterion. The outcome message is left in
 * StaticParameter.TXT.
 */
using System;
using System.IO;
using System.Text;

namespace RalreLor
{
    internal class Scsbspv
    {
        /// <summary>
        /// As the report prints them, sizes are in mm and strengths in MPa. IB, IH and IA are the
        /// width, the height and the distance to the tension steel centroid. LDS is the shear span
        /// a, and IB2 is the length b_1 subtracted from it for the crack angle. JTP, JHP and JAPB
        /// are the total plate thickness, the plate height and the plate top's offset from the beam
        /// top. N is the bolt count in the shear-compression zone, and AS and ASB are the tension
        /// and compression steel areas.
        /// </summary>
        public static void SCSBSPV(string NMGJ, int IB, int IH, int IA, int IB2, int LDS, int ICS, int ISS, int JSS, int IDG, int JS, int JZS, int JTP, int JHP, int JAPB, int KEY, int KYP, int NDB, int N, int NB, int NYB, int IQH, int LABC, double AS, double ASB, double ASPB)
        {
            int asDistance;
            int plateBottom;
            int i;
            double concreteGrade;
            double fc;
            double fy;
            double es;
            double ec;
            double fyv;
            double alphaE;
            double ft;
            double stirrupArea;
            double asv;
            double h0;
            double vb0;
            double vb0Aux;
            double vd;
            double rby;
            double xc;
            // These start with values because they are read after the loop as well as inside it.
            double alpha = 0.0;
            double alphaDeg = 0.0;
            double tv;
            double ap;
            double tp = 0.0;
            double boltCapacity;
            double pst;
            double pc;
            double z1;
            double pu;
            double vc;
            double sigmaC;
            double tauC;
            double tauLimit = 0.0;
            double tauRatio;
            double vb;
            double increase;
            // Hold the x reached after the latest even-numbered and odd-numbered step, so the loop
            // can tell when x starts bouncing between two values.
            double evenX = 0.0;
            double oddX = 0.0;
            // Set to false when the loop stops because the bolts are too weak or the plate carries
            // no force; it decides whether the final capacity section is written.
            bool plateEffective = true;
            concreteGrade = ICS;
            fc = Rallaren0.GETFCD(concreteGrade);
            fy = RcmTROS0.GETFSD(ISS);
            es = Rallaren0.GETES(ISS);
            ec = Rcmdefle.GETEC(concreteGrade);
            fyv = RcmTROS0.GETFSD(JSS);
            // Modular ratio of steel to concrete, used for the dowel force Vd and to transform the
            // compression steel in the shear-stress area.
            alphaE = es / ec;
            ft = Rcmjpj1.GETFT(concreteGrade);
            // Depth from the beam top to the plate's bottom edge, used for the lever arm z1.
            plateBottom = JHP + JAPB;
            stirrupArea = Rcmjpj1.FASGJ(IDG);
            // Total stirrup area per set: the leg count times the single-bar area returned by
            // FASGJ.
            asv = JZS * stirrupArea;
            // The title also serves as the starting value of text; each exit path later replaces
            // it with a failure or result message.
            string text = "锚固钢板侧面加固梁受剪承载力复核";
            Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 415, NMGJ, text);
            asDistance = IA;
            Sdlg414.TEXFIGBSP(415, IB, IH, asDistance, JAPB, JHP, 0, 0, 0.0);
            // temp9.tex is opened in append mode, so earlier content is kept, and it is written in
            // GB2312 for the Chinese text; text8.tex is truncated by FileMode.Create on every run.
            FileStream fileStream = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter streamWriter = new StreamWriter(fileStream, Encoding.GetEncoding("GB2312"));
            FileStream fileStream2 = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
            StreamWriter streamWriter2 = new StreamWriter(fileStream2);
            streamWriter.WriteLine("四、输入信息\\\\");
            streamWriter.WriteLine("1、原构件信息\\\\");
            streamWriter.WriteLine("\\begin{tabbing}");
            // Strings passed to WriteLine together with arguments go through composite formatting,
            // so literal LaTeX braces are doubled; strings written without arguments keep single
            // braces.
            streamWriter.WriteLine(@"\hspace{{4em}}\= 截面宽度：\ $b={0,4}mm$\\", IB);
            streamWriter.WriteLine(@"\>截面高度：  \ $h={0,4}mm$\\", IH);
            streamWriter.WriteLine(@"\>受拉钢筋合力点至砼近边距离：\ $a_s={0,3}mm$\\", IA);
            streamWriter.WriteLine(@"\>混凝土强度等级：\ C{0,2}\\", ICS);
            streamWriter.WriteLine(@"\>纵筋强度等级：\ HRB{0,3}\\", ISS);
            // Stirrup grades below 310 are labelled HPB and all others HRB; the grade number
            // itself is printed unchanged.
            if (JSS < 310)
            {
                streamWriter.WriteLine(@"\>箍筋强度等级：\ HPB{0,3}\\", JSS);
            }
            else
            {
                streamWriter.WriteLine(@"\>箍筋强度等级：\ HRB{0,3}\\", JSS);
            }
            streamWriter.WriteLine(@"\>受拉钢筋截面积：\ $A_s={0,7:F1}mm^2$\\", AS);
            streamWriter.WriteLine(@"\>受压钢筋截面积：\ $A'_s={0,7:F1}mm^2$\\", ASB);
            // Stirrup code 7 is reported as a 6.5 mm bar; any other code is printed directly as
            // the diameter.
            if (IDG == 7)
            {
                streamWriter.WriteLine(@"\>箍筋肢数Jz={0,4},\ 箍筋直径d=6.5mm,\ 间距s={1,3}mm\\", JZS, JS);
            }
            else
            {
                streamWriter.WriteLine(@"\>箍筋肢数Jz={0,4},\ 箍筋直径d={1,2}mm,\ 间距s={2,3}mm\\", JZS, IDG, JS);
            }
            if (KEY == 0)
            {
                streamWriter.WriteLine("\\>一般受弯构件\\\\");
            }
            else
            {
                streamWriter.WriteLine("\\>集中荷载作用下的独立梁\\\\");
                streamWriter.WriteLine(@"\>集中荷载作用点至支座的距离$L_{{ds}}={0,5}mm$\\", LDS);
            }
            streamWriter.WriteLine("\\end{tabbing}");
            streamWriter2.WriteLine(" b={0,5}mm, h={1,5}mm, a={2,3}mm, Lds={3,3}mm", IB, IH, IA, LDS);
            streamWriter.WriteLine("2、加固信息\\\\");
            streamWriter.WriteLine("\\begin{tabbing}");
            streamWriter.WriteLine("\\hspace{{4em}}\\=\t梁两侧加固用钢板总厚度：$t_p={0,3}mm$\\\\", JTP);
            streamWriter.WriteLine(@"\>加固用钢板宽度：$h_p={0,4}mm$\\", JHP);
            streamWriter.WriteLine(@"\>加固用钢板上缘至梁顶距离：$a'_p={0,3}mm$\\", JAPB);
            streamWriter.WriteLine(@"\>加固用钢板、加劲肋板屈服强度值：$f_{{yp}}={0,4}MPa$\\", KYP);
            streamWriter.WriteLine(@"\>锚栓直径：$d_b={0,4}mm$\\", NDB);
            streamWriter.WriteLine(@"\>梁剪压区锚栓群中的锚栓数量$m={0,4}$\\", N);
            streamWriter.WriteLine(@"\>锚栓排数$n_b={0,4}$\\", NB);
            streamWriter.WriteLine(@"\>锚栓屈服强度值：$f_{{yb}}={0,4}MPa$\\", NYB);
            streamWriter.WriteLine("\\end{tabbing}");
            streamWriter.WriteLine("3、荷载和地震设防信息\\\\");
            streamWriter.WriteLine("\\begin{tabbing}");
            streamWriter.WriteLine("\\hspace{4em}\\= 非抗震设计,\\ 不考虑二次受力影响\\\\");
            streamWriter2.WriteLine(" 非抗震设计, 不考虑二次受力影响");
            streamWriter.WriteLine("\\end{tabbing}");
            streamWriter.WriteLine("五、计算系数\\\\");
            streamWriter.WriteLine(@"\hspace{{2em}}1、纵筋抗拉、抗压强度$f_{{y}}=f'_{{y}}={0,4:F0}N/mm^2$\\", fy);
            streamWriter.WriteLine(@"\hspace{{2em}}2、箍筋抗拉强度$f_{{yv}}={0,4:F0}N/mm^2$\\", fyv);
            // Effective depth; for example, IH 500 and IA 40 give h0 = 460 mm.
            h0 = IH - IA;
            streamWriter.WriteLine(@"\hspace{{2em}}3、加固后截面高度$h_0=h-a_s={0,5}-{1,3}={2,5}mm$\\", IH, IA, IH - IA);
            streamWriter.WriteLine("六、计算\\\\");
            streamWriter.WriteLine("1、计算原梁受剪承载力\\\\[9pt]");
            streamWriter2.WriteLine(" 1、计算原梁受剪承载力");
            // Both writers are closed before BMVB0 runs and reopened in append mode afterwards, so
            // everything written so far is flushed before that call.
            streamWriter2.Close();
            streamWriter.Close();
            // KEY 0 passes flag 0 for a general flexural member, and any other KEY passes 1 for an
            // independent beam under point load; vb0 becomes the base capacity in the final Vb.
            if (KEY == 0)
            {
                Bmvb0.BMVB0(0, JS, JZS, LDS, 0, stirrupArea, IB, h0, concreteGrade, fyv, out vb0, out vb0Aux);
            }
            else
            {
                Bmvb0.BMVB0(1, JS, JZS, LDS, 0, stirrupArea, IB, h0, concreteGrade, fyv, out vb0, out vb0Aux);
            }
            fileStream = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            streamWriter = new StreamWriter(fileStream, Encoding.GetEncoding("GB2312"));
            fileStream2 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
            streamWriter2 = new StreamWriter(fileStream2);
            streamWriter.WriteLine("2、加固计算\\\\[9pt]");
            streamWriter2.WriteLine(" 2、验算锚栓布置能否保证加固钢板不发生屈曲");
            streamWriter.WriteLine("纵筋销栓力$V_d$\\\\[9pt]");
            streamWriter.WriteLine(@"$\alpha_E=E_s/E_c={0,9:F0}/{1,9:F0}={2,6:F2}$\\[9pt]", es, ec, alphaE);
            // Dowel force of the longitudinal bars: alphaE × ft × As.
            vd = alphaE * ft * AS;
            streamWriter.WriteLine(@"$V_d=\alpha_Ef_tA_s={0,6:F2}\times{1,5:F2}\times{2,7:F1}={3,9:F0}N$\\[9pt]", alphaE, ft, AS, vd);
            // Single-bolt shear capacity 0.5 × 1.22 × f_yb × πd²/4, with the factors folded into
            // 0.61. For example, NYB 640 and NDB 16 give 0.61 × 640 × 201.06 ≈ 78,500 N.
            rby = 0.61 * NYB * 3.1416 * NDB * NDB / 4.0;
            streamWriter.WriteLine(" 单个锚栓所能提供的抗剪承载力$R_{by}$\\\\[9pt]");
            streamWriter.WriteLine(@"$R_{{by}}=\alpha_vf_{{ub}}\frac{{\pi d^2_b}}{{4}}=0.5\times1.22"
                                   + @"f_{{yb}}\frac{{\pi d^2_b}}{{4}}=0.5\times1.22\times{0,4}"
                                   + @"\times\frac{{3.1416\times{1,3}^2}}{{4}}={2,9:F0}N$\\[9pt]",
                NYB, NDB, rby);
            streamWriter2.WriteLine(" 单个锚栓所能提供的抗剪承载力Rby={0,9:F0}N", rby);
            // First trial depth x = 0.25h; h = 500 gives 125 mm. i counts the 1 mm steps taken
            // afterwards.
            xc = 0.25 * IH;
            i = 0;
            streamWriter.WriteLine(@"第一次计算,\ 假设$x=0.25h=0.25\times{0,4}={1,8:F1}mm$\\[9pt]", IH, xc);
            streamWriter2.WriteLine(" 第一次计算, 假设x=0.25h=0.25×{0,4}={1,8:F1}mm", IH, xc);
            // Each pass recomputes every force for the current x and ends by moving x 1 mm up or
            // down, or by breaking out on failure, convergence or the step cap.
            while (true)
            {
                streamWriter.WriteLine("梁主斜裂缝与梁纵轴的夹角$\\alpha$\\\\[9pt]");
                // The crack runs from depth x down to the tension steel over the horizontal length
                // LDS − IB2. With h0 460, x 125, a 1000 and b_1 100, alpha = atan(335/900) ≈ 0.357
                // rad ≈ 20.4°. The degree value uses 3.1416 for π.
                alpha = Math.Atan((IH - IA - xc) / (LDS - IB2));
                alphaDeg = alpha * 180.0 / 3.1416;
                streamWriter.WriteLine(
                    @"$\alpha=\arctan(\frac{{h_0-x}}{{a-b_1}})=\arctan(\frac{{{0,4}-{1,7:F1} }}{{{2,5}-{3,4}}})={4,6:F2}$" +
                    @"弧度$={5,5:F1}^\circ$\\[9pt]",
                    IH - IA, xc, LDS, IB2, alpha, alphaDeg);
                streamWriter2.WriteLine(" 梁主斜裂缝与梁纵轴的夹角α={0,5:F1}度", alphaDeg);
                streamWriter.WriteLine("箍筋拉力$T_v$\\\\[9pt]");
                // The crack's horizontal projection (h0 − x)/tanα divided by the spacing JS gives
                // the number of stirrup sets crossed, each carrying fyv·asv.
                tv = fyv * asv * (h0 - xc) / (JS * Math.Tan(alpha));
                streamWriter.WriteLine("$T_v=\\frac{f_{yv}A_{sv}}{s}(\\frac{h_0-x}{\\tan\\alpha})$");
                streamWriter.WriteLine(
                    @"$=\frac{{{0,5:F0}\times{1,7:F1} }}{{{2,3}}}\times\frac{{({3,4}-{4,7:F1})}}{{\tan{5,6:F2} }}={6,9:F0}N$\\[9pt]",
                    fyv, asv, JS, IH - IA, xc, alpha, tv);
                streamWriter2.WriteLine(" 箍筋拉力Tv={0,9:F0}N", tv);
                streamWriter.WriteLine("钢板拉力$T_p$\\\\[9pt]");
                // If x has not reached the plate top, the crack crosses the full plate height JHP;
                // otherwise only the part below x counts. Dividing by sinα gives the inclined
                // length. Once x passes the plate bottom, ap is not positive.
                if (JAPB >= xc)
                {
                    ap = JTP * JHP / Math.Sin(alpha);
                    streamWriter.WriteLine(
                        @"$x\le a'_p,\ A_p=t_p(d_b-a'_p)/\sin\alpha={0,2}\times({1,4}-{2,4})/\sin({"
                        + @"3,6:F2})={4,7:F1}mm^2$\\[9pt]",
                        JTP, JAPB + JHP, JAPB, alpha, ap);
                }
                else
                {
                    ap = JTP * (JAPB + JHP - xc) / Math.Sin(alpha);
                    streamWriter.WriteLine(
                        @"$x> a'_p,\ A_p=t_p(d_b-x)/\sin\alpha={0,2}\times({1,4}-{2,6:F1})/\sin("
                        + @"{3,6:F2})={4,7:F1}mm^2$\\[9pt]",
                        JTP, JAPB + JHP, xc, alpha, ap);
                }
                // T_p = ½ × 0.8 × f_yp × A_p, with the factors folded into 0.4.
                if (ap > 0.0)
                {
                    tp = 0.4 * KYP * ap;
                    streamWriter.WriteLine(
                        @"$T_p=\frac{{1}}{{2}}\beta_pf_{{yp}}A_p=\frac{{1}}{{2}}\times0.8\times{0,4}\times{1,7:F1}={2,9:F0}N$\\[9pt]",
                        KYP, ap, tp);
                }
                else
                {
                    tp = 0.0;
                    streamWriter.WriteLine("$T_p=0.0$\\\\[9pt]");
                }
                streamWriter2.WriteLine(" 钢板拉力Tp={0,9:F0}N", tp);
                // Capacity of the bolt group in the shear-compression zone: 0.8 × N × Rby.
                boltCapacity = 0.8 * N * rby;
                streamWriter.WriteLine(@"$n_b\beta_bR_{{by}}={0,3}\times0.8\times{1,9:F0}={2,9:F0}N$\\[9pt]", N, rby, boltCapacity);
                streamWriter2.WriteLine(" nb×βb×Rby={0,3}×0.8×{1,9:F0}={2,9:F0}N", N, rby, boltCapacity);
                // A plate force above what the bolts can carry ends the check: it reports too few
                // bolts and skips the capacity section.
                if (tp > boltCapacity)
                {
                    streamWriter2.WriteLine("剪压区锚栓所能提供的抗剪承载力不满足要求，即锚栓数量不足。");
                    streamWriter.WriteLine("剪压区锚栓所能提供的抗剪承载力不满足要求，即锚栓数量不足。\\\\[9pt]");
                    text = "剪压区锚栓抗剪承载力不满足要求，即锚栓数量不足。";
                    plateEffective = false;
                    break;
                }
                // tp is zero only when ap was not positive, so the plate adds nothing and the loop
                // stops with that message.
                if (tp > 0.0)
                {
                    streamWriter.WriteLine("剪压区锚栓所能提供的抗剪承载力满足要求\\\\[9pt]");
                    streamWriter2.WriteLine(" 剪压区锚栓所能提供的抗剪承载力满足要求");
                    streamWriter.WriteLine("受拉纵筋拉力$P_{st}$\\\\[9pt]");
                    // es stands for both the bar modulus and the plate modulus, so they cancel and
                    // P_st = As × 2Tp·cosα / (0.8·Ap).
                    pst = AS * es * 2.0 * tp * Math.Cos(alpha) / (0.8 * ap * es);
                    streamWriter.WriteLine(@"$P_{st}=A_sE_s\frac{2T_p}{\beta_pA_pE_p}\cos\alpha$\\[9pt]");
                    streamWriter.WriteLine(@"$={0,7:F1}\times{1,9:F0}\times\frac{{2\times{2,9:F0} }}{{0.8\times{3,"
                                           + @"8:F1}\times{4,9:F0} }}\times\cos{5,6:F2}={6,8:F1}N$\\[9pt]",
                        AS, es, tp, ap, es, alpha, pst);
                }
                else
                {
                    pst = 0.0;
                    streamWriter.WriteLine("$P_{st}=0.0$,\\ 钢板不起作用，梁的受剪承载力没有提高！\\\\[9pt]");
                    streamWriter2.WriteLine(" 钢板不起作用，梁的受剪承载力没有提高！");
                    text = "钢板不起作用，梁的受剪承载力没有提高！";
                    plateEffective = false;
                    break;
                }
                streamWriter2.WriteLine(" 受拉纵筋拉力Pst={0,8:F1}N", pst);
                streamWriter.WriteLine("剪压区混凝土轴压力$P_c$\\\\[9pt]");
                // Axial force in the compression zone: the vertical component of the plate force
                // plus the bar force.
                pc = tp * Math.Sin(alpha) + pst;
                streamWriter.WriteLine(@"$P_c=T_p\sin\alpha+P_{{st}}={"
                                       + @"0,8:F1}\times\sin{1,6:F2}+{2,8:F1}={3,9:F0}N$\\[9pt]",
                    tp, alpha, pst, pc);
                streamWriter2.WriteLine(" 剪压区混凝土轴压力Pc={0,9:F0}N", pc);
                streamWriter.WriteLine("钢板拉力作用点到混凝土剪压区底端的距离$z_1$\\\\[9pt]");
                // Lever arm of the plate force along the crack, taken at two thirds of the crossed
                // plate height; when x is above the plate top, the gap a'_p − x is added.
                if (JAPB >= xc)
                {
                    z1 = ((2.0 * (plateBottom - JAPB) / 3.0) + (JAPB - xc)) / Math.Sin(alpha);
                    streamWriter.WriteLine(
                        @"$x\le a'_p,\ z_1=\frac{{2(d_b-a'_p)/3+(a'_p-x)}}{{\sin\alpha}}=\frac{{2\times({0,4}-{1,4})/3+({2,4}-{3,7:F1})}}{{\sin{4,6:F2} }}={5,7:F1}mm$\\[9pt]",
                        plateBottom, JAPB, JAPB, xc, alpha, z1);
                }
                else
                {
                    z1 = 2.0 * (plateBottom - xc) / 3.0 / Math.Sin(alpha);
                    streamWriter.WriteLine(
                        @"$x> a'_p,\ z_1=\frac{{2(d_b-a'_p)/3}}{{\sin\alpha}}=\frac{{2\times({0,4}-{1,6:F1})/3}}{{\sin{2,6:F2} }}={3,7:F1}mm$\\[9pt]",
                        plateBottom, xc, alpha, z1);
                }
                streamWriter2.WriteLine(" 钢板拉力作用点到混凝土剪压区底端的距离z1={0,7:F1}mm", z1);
                streamWriter.WriteLine("支座反力$P_u$\\\\[9pt]");
                streamWriter.WriteLine(
                    @"$P_u=\frac{2}{a}[P_c\frac{x}{2}+P_{st}(h_0-x)+T_pz_1+V_d(\frac{h_0-x}{\tan\alpha})+T_v(\frac{h_0-x}{2\tan\alpha})]$\\[9pt]");
                // Moment balance over the shear span: the dowel force and half of the stirrup
                // force act over the crack's horizontal projection, and the result is doubled and
                // divided by LDS to give the reaction Pu.
                pu = 2.0 / LDS *
                     (pc * xc / 2.0 + pst * (h0 - xc) + tp * z1 +
                      (vd + tv / 2.0) * (h0 - xc) / Math.Tan(alpha));
                streamWriter.WriteLine(
                    @"$=\frac{{2}}{{{0,4}}}\times[{1,8:F1}\times\frac{{{2,7:F1} }}{{2}}+{3,8:F1}\times({4,4}-{5,"
                    + @"7:F1})+{6,8:F1}\times{7,7:F1}$\\[9pt]",
                    LDS, pc, xc, pst, IH - IA, xc, tp, z1);
                streamWriter.WriteLine(
                    @"$+({0,7:F1}+\frac{{{1,7:F1} }}{{2}})\times\frac{{{2,4}-{3,7:F1} }}{{\tan{4,6:F2} }}]={5,9:F0}N$\\[9pt]",
                    vd, tv, IH - IA, xc, alpha, pu);
                streamWriter2.WriteLine(" 支座反力Pu={0,9:F0}N", pu);
                streamWriter.WriteLine("剪压区混凝土剪力$V_c$\\\\[9pt]");
                // Shear left for the concrete: half of Pu minus the dowel, plate and stirrup
                // contributions.
                vc = 0.5 * pu - vd - tp * Math.Cos(alpha) - tv;
                streamWriter.WriteLine(@"$V_c=P_u/2-V_d-T_p\cos\alpha-T_v$\\[9pt]");
                streamWriter.WriteLine(
                    @"$={0,9:F0}/2-{1,9:F0}-{2,9:F0}\times\cos{3,6:F2}-{4,9:F0}={5,9:F0}N$\\[9pt]",
                    pu, vd, tp, alpha, tv, vc);
                streamWriter2.WriteLine(" 剪压区混凝土剪力Vc={0,9:F0}N", vc);
                streamWriter.WriteLine("剪压区混凝土压应力$\\sigma_c$\\\\[9pt]");
                // When x reaches below the plate top, half of the plate's thickness over x − a'_p
                // is added to the area resisting compression; the yielded compression steel force
                // fy·ASB is subtracted first.
                if (xc >= JAPB)
                {
                    sigmaC = (pc - fy * ASB) / (IB * xc - ASB + (0.5 * JTP * (xc - JAPB)));
                    streamWriter.WriteLine(@"$\sigma_c=\frac{{P_c-f'_yA'_s}}{"
                                           + @"{bx-A'_s+t_p(x-a'_p)/2}}=\frac{{"
                                           + @"{0,9:F0}-{1,5:F0}\times{2,7:F1} }}{{{3,4}\times{4,7:F1}-{5,7:F1}+{6,"
                                           + @"3}\times({7,6:F1}-{8,3})/2}}={9,6:F1}MPa$\\[9pt]",
                        pc, fy, ASB, IB, xc, ASB, JTP, xc, JAPB, sigmaC);
                }
                else
                {
                    sigmaC = (pc - fy * ASB) / (IB * xc - ASB);
                    streamWriter.WriteLine(@"$\sigma_c=\frac{{P_c-f'_yA'_s}}{{"
                                           + @"bx-A'_s}}=\frac{{{0,9:F0}-{1,5:F0}\times{2,7:F1} }}"
                                           + @"{{{3,4}\times{4,7:F1}-{5,7:F1} }}={6,6:F1}MPa$\\[9pt]",
                        pc, fy, ASB, IB, xc, ASB, sigmaC);
                }
                streamWriter2.WriteLine(" 剪压区混凝土压应力σc={0,6:F1}MPa", sigmaC);
                streamWriter.WriteLine("剪压区混凝土剪应力$\\tau_c$\\\\[9pt]");
                // Shear stress on the compression zone, with the compression steel transformed by
                // alphaE − 1.
                tauC = vc / (IB * xc + (alphaE - 1.0) * ASB);
                streamWriter.WriteLine(@"$\tau_c=\frac{{V_c}}{{bx+(\alpha_E-1)A'_s}}=\frac{{"
                                       + @"{0,9:F0} }}{{{1,4}\times{2,7:F1}+({3,6:F2}-1)\times{4,7:F1} }}="
                                       + @"{5,6:F1}MPa$\\[9pt]",
                    vc, IB, xc, alphaE, ASB, tauC);
                streamWriter2.WriteLine(" 剪压区混凝土剪应力τc={0,6:F1}MPa", tauC);
                streamWriter.WriteLine(@"根据剪压区混凝土压剪强度准则计算最大允许剪应力\\[9pt]");
                streamWriter.WriteLine(
                    @"$[\frac{\tau_c}{f_c}]=\sqrt{0.0089+0.097\frac{\sigma_c}{f_c}-0.104(\frac{\sigma_c}{f_c})^2}$\\[9pt]");
                // At σc/fc = 1 the criterion gives √(0.0089 + 0.097 − 0.104) = √0.0019 ≈ 0.044, so
                // stresses at or above fc are capped there.
                if (sigmaC >= fc)
                {
                    sigmaC = fc;
                    tauLimit = 0.044;
                    streamWriter.WriteLine("$=0.044$\\\\[9pt]");
                    streamWriter2.WriteLine(" 根据剪压区混凝土压剪强度准则计算最大允许剪应力[τc/Fc]=0.044");
                }
                else
                {
                    // Math.Max keeps the root real; the expression turns negative only when σc/fc
                    // is below about −0.084, and the limit then becomes 0.
                    tauLimit = Math.Sqrt(Math.Max(0.0, 0.0089 + 0.097 * sigmaC / fc - 0.104 * Math.Pow(sigmaC / fc, 2.0)));
                    streamWriter.WriteLine(
                        @"$=\sqrt{{0.0089+0.097\times\frac{{{0,6:F1} }}{{{1,5:F1} }}-0.104\times(\frac{{{2,6:F1} }}{{{3,5:F1} }})^2}}={4,6:F3}$\\[9pt]",
                        sigmaC, fc, sigmaC, fc, tauLimit);
                    streamWriter2.WriteLine(" 根据剪压区混凝土压剪强度准则计算最大允许剪应力[τc/Fc]={0,6:F3}", tauLimit);
                }
                // Stops after about 1000 steps. Because this test comes before the ratio test, a
                // pass at a midpoint x still computes and reports every force before leaving.
                if (i > 1000)
                {
                    break;
                }
                tauRatio = tauC / fc;
                // A tolerance of ±0.001 on τc/fc counts as converged; outside it, x moves by 1 mm.
                // More shear needs a deeper zone, so x grows.
                if (tauRatio > tauLimit + 0.001)
                {
                    xc++;
                    i++;
                    // Compares the new x with the value recorded two steps earlier at the same
                    // parity. For example, x = 125 recorded at step 2 and 126 at step 3 give a
                    // match; x becomes 125.5 and is evaluated once more.
                    if (Math.Abs(xc - (i % 2 == 0 ? evenX : oddX)) < 0.1)
                    {
                        xc = 0.5 * (oddX + evenX);
                        streamWriter.WriteLine(@"$\frac{{\tau_c}}{{f_c}}> [\frac{{\tau_c}}{{f_c}}]$,\ 再次计算,\ 假设$x={0,8:F1}mm$\\[9pt]", xc);
                        streamWriter2.WriteLine(" τc/Fc> [τc/Fc], 再次计算, 假设$x={0,8:F1}mm", xc);
                        // Pushes the counter past 1000 so the cap check ends the loop after this
                        // midpoint pass.
                        i += 1000;
                        continue;
                    }
                    streamWriter.WriteLine(@"$\frac{{\tau_c}}{{f_c}}> [\frac{{\tau_c}}{{f_c}}]$,\ 再次计算,\ 假设$x=x_0+1={0,8:F1}mm$\\[9pt]", xc);
                    streamWriter2.WriteLine(" τc/Fc> [τc/Fc], 再次计算, 假设$x=x_0+1={0,8:F1}mm", xc);
                }
                else if (tauRatio < tauLimit - 0.001)
                {
                    xc--;
                    i++;
                    if (Math.Abs(xc - (i % 2 == 0 ? evenX : oddX)) < 0.1)
                    {
                        xc = 0.5 * (oddX + evenX);
                        streamWriter.WriteLine(@"$\frac{{\tau_c}}{{f_c}}< [\frac{{\tau_c}}{{f_c}}]$,\ 再次计算,\ 假设$x={0,8:F1}mm$\\[9pt]", xc);
                        streamWriter2.WriteLine(" τc/Fc< [τc/Fc], 再次计算, 假设$x={0,8:F1}mm", xc);
                        i += 1000;
                        continue;
                    }
                    streamWriter.WriteLine(@"$\frac{{\tau_c}}{{f_c}}< [\frac{{\tau_c}}{{f_c}}]$,\ 再次计算,\ 假设$x=x_0-1={0,8:F1}mm$\\[9pt]", xc);
                    streamWriter2.WriteLine(" τc/Fc< [τc/Fc], 再次计算, 假设$x=x_0-1={0,8:F1}mm", xc);
                }
                else
                {
                    break;
                }
                // Records x under the parity of the current step count for the oscillation check.
                if (i % 2 == 0)
                {
                    evenX = xc;
                }
                else
                {
                    oddX = xc;
                }
            }
            // Reached after convergence, after the midpoint pass, or after the step cap; the
            // failure exits skip it.
            if (plateEffective)
            {
                streamWriter.WriteLine(@"$\frac{{\tau_c}}{{f_c}}={0,6:F3}\approx "
                                       + @"[\frac{{\tau_c}}{{f_c}}]$,\ 达到受剪极限状态,\ 不再迭代。\\[9pt]",
                    tauLimit);
                streamWriter2.WriteLine(" τc/Fc≈[τc/Fc], 达到受剪极限状态, 不再迭代。");
                streamWriter.WriteLine(@"钢板提供的受剪承载力$T_p\cos\alpha={"
                                       + @"0,9:F0}\times\cos{1,6:F2}={2,9:F0}N$\\[9pt]",
                    tp, alpha, tp * Math.Cos(alpha));
                streamWriter2.WriteLine(" 钢板提供的受剪承载力Tp×cosα={0,9:F0}×cos{1,6:F2}={2,9:F0}N",
                    tp, alphaDeg, tp * Math.Cos(alpha));
                streamWriter.WriteLine("加固后梁的受剪承载力$V_b$\\\\[9pt]");
                // Strengthened capacity: the original Vb0 plus the horizontal component of the
                // plate force.
                vb = vb0 + tp * Math.Cos(alpha);
                streamWriter.WriteLine(
                    @"$V_b=V_{{b0}}+T_p\cos\alpha={0,9:F0}+{1,9:F0}={2,9:F0}N$\\[9pt]",
                    vb0, tp * Math.Cos(alpha), vb);
                streamWriter2.WriteLine(" 加固后梁的受剪承载力Vb={0,9:F2}kN·m", vb / 1000.0);
                // Percentage gain over the original beam; for example, Vb0 200,000 N and Vb
                // 250,000 N give 25.0%.
                increase = 100.0 * (vb - vb0) / vb0;
                streamWriter.WriteLine(
                    @"$x={0,6:F1}mm$,\ 受剪承载力提高{1,5:F1}$\%, Mu={2,9:F2}kN\bullet m$\\[9pt]",
                    xc, increase, vb / 1000.0);
                streamWriter2.WriteLine(" x={0,6:F1}mm,受剪承载力提高{1,5:F1}%, Vb={2,9:F2}kN·m",
                    xc, increase, vb / 1000.0);
                text = string.Format("x={0,6:F1}mm,受剪承载力提高{1,5:F1}%, Vb={2,9:F2}kN·m",
                    xc, increase, vb / 1000.0);
            }
            // Hands the outcome message to the caller: either the bolt or plate failure text, or
            // the x, gain and Vb summary.
            StaticParameter.TXT = text;
            // Closes the LaTeX document in temp9.tex.
            streamWriter.WriteLine("\\end{document}");
            streamWriter2.Close();
            streamWriter.Close();
        }
    }
}

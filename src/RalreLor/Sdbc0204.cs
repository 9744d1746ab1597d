/*
 * Checks whether bonded steel plates let a rectangular column carry its eccentric load, and writes
 * the working to temp9.tex (LaTeX, GB2312) and text8.tex (plain text). SDBC0204 stops early if the
 * original section fails out of plane, or if it already passes in plane. Otherwise it computes the
 * lag strain of the tension plate and checks the strengthened section again through ETA and
 * CAPACITY. CAPACITY hands every cubic to CUBIC, which closes both writers so that WYQ3 can append
 * to the same files, then reopens them. The writers therefore travel by ref up to SDBC0204, so
 * that it closes the live ones. Every path sets txt, which ends in StaticParameter.TXT.
 */
using System;
using System.IO;
using System.Text;

namespace RalreLor
{
    /// <summary>
    /// Bonded steel plate strengthening of an eccentrically compressed member (204), and the cubic
    /// solver that the eccentric members share.
    /// </summary>
    internal class Sdbc0204
    {
        /// <summary>
        /// Checks a rectangular column in eccentric compression strengthened with bonded steel
        /// plates (bridge code, CJJ/T239-2016 with JTG 3362-2018), modelled on Sdbc0305.SDBC0305:
        /// the original section first (out of the bending plane, then in it), and the strengthened
        /// section only when the original fails. The plate on the compression side (T_t × B_t) is
        /// taken at f'_sp; the plate on the tension side (T_b × B_b) at the stress of its strain
        /// with the lag strain ε_sp1 of the first-stage moment Md1, as Sdbc0207 and Scsb405 treat
        /// plates. Lengths in mm, ZD2 in kN, XM1/XM2 in kN·m; forces inside are in N.
        /// </summary>
        public static void SDBC0204(string NMGJ, int IA, int IAB, int IB, int IH, int IC0, int IS0, int IQH, int ITT, int ITB, int IBT, int IBB, int LH0, double GAM0, double AS, double ASB, double XM1, double ZD2, double XM2)
        {
            double fcd = Rallaren0.GETFCD(IC0);
            double fsd = RcmTROS0.GETFSD(IS0);
            double es0 = Rallaren0.GETES(IS0);
            double ec = Rcmdefle.GETEC(IC0);
            double fsp = RcmTROS0.GETFSP(IQH);
            // The plate modulus is fixed at 206000 N/mm² whatever grade IQH selects; only f_sp
            // depends on IQH.
            double esp = 206000;
            // β is 0.8 up to C50 and 0.74 from C80, linear between: C65 gives 0.8 − 0.06 × 15 / 30
            // = 0.77.
            double beta = IC0 <= 50 ? 0.8 : IC0 >= 80 ? 0.74 : 0.8 - 0.06 * (IC0 - 50) / 30.0;
            double xib = Rcmbm.CKMAX((double)IC0, IS0);
            double h0 = IH - IA;
            // Plate areas in mm²: a 10 mm × 300 mm plate gives 3000. An area of zero turns that
            // plate off in CAPACITY.
            double apt = ITT * IBT, apb = ITB * IBB;
            // γ0·Nd in N, the unit CAPACITY returns: ZD2 = 1000 kN with γ0 = 1.1 gives 1,100,000
            // N.
            double nd = GAM0 * ZD2 * 1000.0;
            // GETRPHI may append to text8.tex, so φ is found before the writers are opened.
            int bmin = Math.Min(IB, IH);
            // Slenderness uses the smaller side whichever way the moment acts: a 400 × 600 section
            // with l0 = 6000 gives 15.
            double lb = (double)LH0 / bmin;
            double phi = Recpj1.GETRPHI(1, 1, lb);
            string txt;
            Swritex.TEXHEADD(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, StaticParameter.KEYID, StaticParameter.NMGJ, "粘钢板偏压柱复核");
            CALLAREL.Sdbfigtex.TEXFIG203(204, IB, IH);
            // Both files are opened with the default sharing, which allows no second writer. Every
            // later routine that writes them (WYQ3 through CUBIC) must therefore find them closed.
            var sw = new StreamWriter(new FileStream("temp9.tex", FileMode.Append, FileAccess.Write), Encoding.GetEncoding("GB2312"));
            var m1 = new StreamWriter(new FileStream("text8.tex", FileMode.Create, FileAccess.Write));
            sw.WriteLine(@"四、输入信息\\");
            sw.WriteLine(@"1、原构件信息\\");
            sw.WriteLine(@"\begin{tabbing}");
            sw.WriteLine(@"\hspace{{4em}}\=\ 截面宽度：\ $b={0,4}mm$\\", IB);
            sw.WriteLine(@"\>截面高度：  \ $h={0,4}mm$\\", IH);
            sw.WriteLine(@"\>混凝土强度等级：\ C{0,2}\\", IC0);
            sw.WriteLine(IS0 <= 235 ? @"\>钢筋强度等级：  \ R{0,3}\\" : @"\>钢筋强度等级：  \ HRB{0,3}\\", IS0);
            sw.WriteLine(@"\>纵向受拉（受压较小）钢筋截面积：\ $A_s={0,7:F1}mm^2$\\", AS);
            sw.WriteLine(@"\>纵向受压（受压较大）钢筋截面积：\ $A'_s={0,7:F1}mm^2$\\", ASB);
            sw.WriteLine(@"\>纵向钢筋合力点至砼近边距离：\ $a_s={0,3}mm;\ a'_s={1,3}mm$\\", IA, IAB);
            sw.WriteLine(@"\>柱计算长度：\ $l_0={0,6}mm$\\", LH0);
            sw.WriteLine(@"\end{tabbing}");
            sw.WriteLine(@"2、加固信息\\");
            sw.WriteLine(@"\begin{tabbing}");
            sw.WriteLine(@"\hspace{{4em}}\=\ 加固用钢板强度等级：  \ {0}\\", IQH == 1 ? "Q235" : IQH == 2 ? "Q345" : IQH == 3 ? "Q390" : "Q420");
            sw.WriteLine(@"\>受压较大边钢板厚：$T_t={0,2}mm$,宽：$B_t={1,4}mm$,\ 截面积$A'_{{sp}}={2,7:F0}mm^2$\\", ITT, IBT, apt);
            sw.WriteLine(@"\>受拉（受压较小）边钢板厚：$T_b={0,2}mm$,宽：$B_b={1,4}mm$,\ 截面积$A_{{sp}}={2,7:F0}mm^2$\\", ITB, IBB, apb);
            sw.WriteLine(@"\end{tabbing}");
            sw.WriteLine(@"3、荷载和地震设防信息\\");
            sw.WriteLine(@"\begin{tabbing}");
            sw.WriteLine(@"\hspace{{4em}}\=\ 桥梁结构的重要性系数$\gamma_0={0,4:F1}$,\ 非抗震设计\\", GAM0);
            sw.WriteLine(@"\>加固前（第一阶段）弯矩设计值：\ $M_{{d1}}={0,9:F2}kN\bullet m$\\", XM1);
            sw.WriteLine(@"\>轴心压力设计值：\ $N_d={0,9:F2}kN$\\", ZD2);
            sw.WriteLine(@"\>弯矩设计值：\ $M_d={0,9:F2}kN\bullet m$\\", XM2);
            sw.WriteLine(@"\end{tabbing}");
            m1.WriteLine(" 桥梁结构的重要性系数γ0={0,4:F1},非抗震设计", GAM0);
            m1.WriteLine(" b={0,5}mm, h={1,5}mm, as={2,3}mm, a's={3,3}mm, l0={4,6}mm", IB, IH, IA, IAB, LH0);
            m1.WriteLine(" As={0,8:F1}mm^2, A's={1,8:F1}mm^2, A'sp={2,7:F0}mm^2, Asp={3,7:F0}mm^2", AS, ASB, apt, apb);
            m1.WriteLine(" Md1={0,8:F2}kN·m, Nd={1,9:F2}kN, Md={2,8:F2}kN·m", XM1, ZD2, XM2);
            sw.WriteLine(@"五、计算系数\\");
            sw.WriteLine(@"\hspace{{2em}}1、混凝土抗压强度$f_{{cd}}={0,4:F1}N/mm^2$,\ 弹性模量$E_c={1,6:F0}N/mm^2$\\", fcd, ec);
            sw.WriteLine(@"\hspace{{2em}}2、钢筋抗拉、抗压强度$f_{{sd}}=f'_{{sd}}={0,4:F0}N/mm^2$,\ 弹性模量$E_s={1,6:F0}N/mm^2$\\", fsd, es0);
            sw.WriteLine(@"\hspace{{2em}}3、钢板强度设计值$f_{{sp}}=f'_{{sp}}={0,4:F0}N/mm^2$,\ 弹性模量$E_{{sp}}={1,6:F0}N/mm^2$\\", fsp, esp);
            sw.WriteLine(@"\hspace{{2em}}4、$\beta={0,5:F2},\ \xi_b={1,5:F3},\ \epsilon_{{cu}}=0.0033$\\", beta, xib);

            sw.WriteLine(@"六、计算\\");
            sw.WriteLine(@"1、原构件承载力复核\\[9pt]");
            sw.WriteLine(@"$h_0=h-a_s={0,4}-{1,3}={2,7:F1}mm$\\[9pt]", IH, IA, h0);
            sw.WriteLine(@"(1)垂直于弯矩作用平面的承载力验算（JTG 3362-2018第5.3.1条）\\[9pt]");
            // Out-of-plane capacity in N, with the whole section and all steel in compression. For
            // b = 400, h = 600, fcd = 13.8, φ = 1, fsd = 330 and As + A's = 2000, it gives 0.9 ×
            // (3,312,000 + 660,000) = 3,574,800 N.
            double nu = 0.9 * phi * (fcd * IB * IH + fsd * (AS + ASB));
            sw.WriteLine(@"长细比$l_0/b={0,6}/{1,4}={2,6:F1},\ \varphi={3,5:F3}$\\[9pt]", LH0, bmin, lb, phi);
            sw.WriteLine(@"$N_u=0.9\varphi[f_{{cd}}bh+f'_{{sd}}(A_s+A'_s)]=0.9\times{0,5:F3}\times[{1,4:F1}\times{2,4}\times{3,4}+{4,4:F0}\times{5,8:F1}]={6,9:F2}kN$\\[9pt]", phi, fcd, IB, IH, fsd, AS + ASB, nu / 1000.0);
            m1.WriteLine(" 1、原构件: l0/b={0,6:F1}, φ={1,5:F3}, 平面外Nu=0.9φ[fcd×b×h+f'sd×(As+A's)]={2,9:F2}kN", lb, phi, nu / 1000.0);
            // An out-of-plane failure ends the check at once; the plates are never evaluated,
            // because this formula has no plate term.
            if (nu < nd)
            {
                sw.WriteLine(@"$N_u<\gamma_0N_d={0,4:F1}\times{1,9:F2}={2,9:F2}kN$,\ 不满足弯矩作用平面外承载力要求，粘钢板加固不能提高。\\[9pt]", GAM0, ZD2, nd / 1000.0);
                m1.WriteLine(" Nu<γ0×Nd={0,9:F2}kN, 不满足弯矩平面外承载力要求。", nd / 1000.0);
                txt = string.Format("平面外Nu={0,8:F2}kN<γ0×Nd={1,8:F2}kN, 不满足弯矩平面外承载力要求。", nu / 1000.0, nd / 1000.0);
                goto XX1;
            }
            sw.WriteLine(@"$N_u\geq\gamma_0N_d={0,4:F1}\times{1,9:F2}={2,9:F2}kN$,\ 满足弯矩作用平面外承载力要求。\\[9pt]", GAM0, ZD2, nd / 1000.0);
            sw.WriteLine(@"(2)弯矩作用平面内的承载力复核\\[9pt]");
            // e0 in mm, from kN·m and kN: Md = 200 and Nd = 1000 give 200 mm. ZD2 must be
            // non-zero, since a zero gives an infinite e0.
            double e0 = 1000.0 * XM2 / ZD2;
            sw.WriteLine(@"$e_0=\frac{{M_d}}{{N_d}}=\frac{{{0,8:F2}\times10^3}}{{{1,9:F2} }}={2,7:F1}mm$\\[9pt]", XM2, ZD2, e0);
            m1.WriteLine(" e0=Md/Nd={0,7:F1}mm", e0);
            // ψq = 1 for the original section; the strengthened check calls ETA again with 1.2.
            double eta = ETA(sw, m1, e0, h0, IH, LH0, 1.0);
            bool large;
            // With zero plate areas and zero lag strain, CAPACITY reduces to the original section:
            // the quadratic of the large-eccentric case, or the cubic with steel only. The large
            // flag is discarded here and set again by the second call.
            nu = CAPACITY(ref sw, ref m1, IA, IAB, IB, IH, fcd, fsd, es0, fsp, esp, beta, xib, eta * e0, AS, ASB, 0, 0, 0, out large);
            if (nu >= nd)
            {
                sw.WriteLine(@"$N_u={0,9:F2}kN\geq\gamma_0N_d={1,4:F1}\times{2,9:F2}={3,9:F2}kN$,\ 原构件满足要求，可不加固。\\[9pt]", nu / 1000.0, GAM0, ZD2, nd / 1000.0);
                m1.WriteLine(" 原构件Nu={0,9:F2}kN≥γ0×Nd={1,9:F2}kN, 满足要求，可不加固。", nu / 1000.0, nd / 1000.0);
                txt = string.Format("原构件Nu={0,8:F2}kN≥γ0×Nd={1,8:F2}kN, 可不加固。", nu / 1000.0, nd / 1000.0);
                goto XX1;
            }
            sw.WriteLine(@"$N_u={0,9:F2}kN<\gamma_0N_d={1,4:F1}\times{2,9:F2}={3,9:F2}kN$,\ 不满足要求，需要加固。\\[9pt]", nu / 1000.0, GAM0, ZD2, nd / 1000.0);
            m1.WriteLine(" 原构件Nu={0,9:F2}kN<γ0×Nd={1,9:F2}kN, 需要加固。", nu / 1000.0, nd / 1000.0);

            sw.WriteLine(@"2、加固后承载力复核\\[9pt]");
            sw.WriteLine(@"(1)受拉边钢板的滞后应变$\epsilon_{sp1}$（不计$N_{d1}$的有利作用，按受弯构件偏于安全地计算）\\[9pt]");
            // α_Es × areas turns the steel into concrete. The next three lines solve b·x²/2 +
            // α·A's(x − a's) = α·As(h0 − x) for the cracked neutral axis, as the positive root of
            // x² + 2A1·x − B1 = 0.
            double alf = es0 / ec;
            double a1 = alf * (AS + ASB) / IB;
            double b1 = 2 * alf * (AS * h0 + ASB * IAB) / IB;
            double x1 = Math.Sqrt(a1 * a1 + b1) - a1;
            sw.WriteLine(@"据CJJ/T239-2016式(6.2.4),\ 原构件开裂换算截面受压区高度$x_1=\sqrt{A^2_1+B_1}-A_1$\\[9pt]");
            sw.WriteLine(@"$A_1=\alpha_{{Es}}(A_s+A'_s)/b={0,5:F3}\times({1,8:F1}+{2,8:F1})/{3,4}={4,7:F2}mm$\\[9pt]", alf, AS, ASB, IB, a1);
            sw.WriteLine(@"$B_1=2\alpha_{{Es}}(A_sh_0+A'_sa'_s)/b=2\times{0,5:F3}\times({1,8:F1}\times{2,6:F1}+{3,8:F1}\times{4,3})/{5,4}={6,11:F1}mm^2$\\[9pt]", alf, AS, h0, ASB, IAB, IB, b1);
            sw.WriteLine(@"$x_1=\sqrt{{{0,7:F2}^2+{1,11:F1} }}-{2,7:F2}={3,8:F2}mm$\\[9pt]", a1, b1, a1, x1);
            // Moment of inertia of the cracked transformed section about that axis, in mm⁴.
            // Concrete below x1 is ignored.
            double icr = IB * Math.Pow(x1, 3) / 3 + alf * AS * Math.Pow(h0 - x1, 2) + alf * ASB * Math.Pow(x1 - IAB, 2);
            sw.WriteLine(@"$I_{{cr}}=bx^3_1/3+\alpha_{{Es}}A_s(h_0-x_1)^2+\alpha_{{Es}}A'_s(x_1-a'_s)^2={0,9:F2}\times10^6mm^4$\\[9pt]", icr / 1e6);
            // Md1 is turned to N·mm (×1e6). The plate is bonded at the extreme face, so its lag
            // strain is taken at depth h, not h0.
            double epsc1 = XM1 * 1e6 * x1 / (icr * ec);
            double eps1 = epsc1 * (IH - x1) / x1;
            sw.WriteLine(@"$\epsilon_{{c1}}=\frac{{M_{{d1}}x_1}}{{E_cI_{{cr}}}}=\frac{{{0,8:F2}\times10^6\times{1,8:F2} }}{{{2,6:F0}\times{3,9:F2}\times10^6}}={4,9:F6}$\\[9pt]", XM1, x1, ec, icr / 1e6, epsc1);
            sw.WriteLine(@"$\epsilon_{{sp1}}=\frac{{\epsilon_{{c1}}(h-x_1)}}{{x_1}}=\frac{{{0,9:F6}\times({1,4}-{2,8:F2})}}{{{3,8:F2} }}={4,9:F6}$\\[9pt]", epsc1, IH, x1, x1, eps1);
            m1.WriteLine(" 2、加固后: x1={0,8:F2}mm, εc1={1,9:F6}, 滞后应变εsp1={2,9:F6}", x1, epsc1, eps1);
            sw.WriteLine(@"(2)偏心距增大系数（非对称加固$\psi_q=1.2$,\ CJJ/T239-2016式(5.3.3-1)）\\[9pt]");
            // Reuses e0 from the original check. Only ψq changes, so the strengthened η is 1.2
            // times the first one.
            eta = ETA(sw, m1, e0, h0, IH, LH0, 1.2);
            sw.WriteLine(@"(3)加固后截面承载力\\[9pt]");
            // eps1 is passed here so that the tension plate starts stressing only after the strain
            // it lagged behind.
            nu = CAPACITY(ref sw, ref m1, IA, IAB, IB, IH, fcd, fsd, es0, fsp, esp, beta, xib, eta * e0, AS, ASB, apt, apb, eps1, out large);
            string kind = large ? "大偏心受压" : "小偏心受压";
            if (nu >= nd)
            {
                sw.WriteLine(@"{0}，加固后承载力$N_u={1,9:F2}kN\geq\gamma_0N_d={2,9:F2}kN$,\ 满足要求。\\[9pt]", kind, nu / 1000.0, nd / 1000.0);
                txt = string.Format("{0}, 加固后Nu={1,8:F2}kN≥γ0×Nd={2,8:F2}kN, 满足要求。", kind, nu / 1000.0, nd / 1000.0);
            }
            else
            {
                sw.WriteLine(@"{0}，加固后承载力$N_u={1,9:F2}kN<\gamma_0N_d={2,9:F2}kN$,\ 不满足要求。\\[9pt]", kind, nu / 1000.0, nd / 1000.0);
                txt = string.Format("{0}, 加固后Nu={1,8:F2}kN<γ0×Nd={2,8:F2}kN, 不满足要求。", kind, nu / 1000.0, nd / 1000.0);
            }
            // Only this path writes txt to m1; the two early exits have already written their own
            // line.
            m1.WriteLine(" " + txt);
        // Both early exits jump here with txt set, so the closing lines always run. sw and m1 may
        // be the writers that CUBIC reopened.
        XX1:
            StaticParameter.TXT = txt;
            sw.WriteLine(@"\end{document}");
            sw.Close();
            m1.Close();
        }

        /// <summary>
        /// Prints and returns η = [1 + (l0/h)²ζ1ζ2/(1300e0/h0)]·ψq, ζ1 and ζ2 capped at 1, as
        /// Sdbc0305 does.
        /// </summary>
        private static double ETA(StreamWriter sw, StreamWriter m1, double e0, double h0, int IH, int LH0, double psiq)
        {
            // For e0 = 200, h0 = 560, l0 = 6000, h = 600: ζ1 = min(1, 1.164) = 1 and ζ2 = min(1,
            // 1.05) = 1.
            double z1 = Math.Min(1.0, 0.2 + 2.7 * e0 / h0);
            double z2 = Math.Min(1.0, 1.15 - 0.01 * LH0 / IH);
            // Continuing that example, η = 1 + 100 × 560 / 260000 ≈ 1.215 before ψq. A smaller e0
            // raises η, and e0 = 0 divides by zero.
            double eta = (1.0 + Math.Pow((double)LH0 / IH, 2) * z1 * z2 * h0 / (1300.0 * e0)) * psiq;
            sw.WriteLine(@"$\zeta_1=0.2+2.7e_0/h_0\leq1.0$,\ 取$\zeta_1={0,5:F3};\ \zeta_2=1.15-0.01l_0/h\leq1.0$,\ 取$\zeta_2={1,5:F3}$\\[9pt]", z1, z2);
            sw.WriteLine(@"$\eta=[1+\frac{{1}}{{1300e_0/h_0}}(\frac{{l_0}}{{h}})^2\zeta_1\zeta_2]\psi_q=[1+\frac{{1}}{{1300\times{0,7:F1}/{1,6:F1} }}(\frac{{{2,6}}}{{{3,4}}})^2\times{4,5:F3}\times{5,5:F3}]\times{6,3:F1}={7,6:F3}$\\[9pt]", e0, h0, LH0, IH, z1, z2, psiq, eta);
            m1.WriteLine(" ζ1={0,5:F3}, ζ2={1,5:F3}, η={2,6:F3}", z1, z2, eta);
            return eta;
        }

        /// <summary>
        /// The in-plane capacity Nu (N) of the section with force eccentricity ηe0 = ETE: the
        /// compression depth x from moments about the force (CJJ/T239-2016式(5.3.2-5)), first as
        /// a large-eccentric section (f_sd in A_s) and, when ξ &gt; ξb, again as a small-eccentric
        /// one (σ_s = ε_cu E_s(βh0/x − 1)). APT is taken at f'_sp; the tension plate APB works at
        /// E_sp[ε_cu(βh − x)/x − ε_sp1] ≤ f_sp. With APB = 0 the large case is the quadratic of
        /// the original section. Both writers are closed and reopened around WYQ3.
        /// </summary>
        private static double CAPACITY(ref StreamWriter sw, ref StreamWriter m1, int IA, int IAB, int IB, int IH, double fcd, double fsd, double es0, double fsp, double esp, double beta, double xib, double ETE, double AS, double ASB, double APT, double APB, double EPS1, out bool large)
        {
            const double ecu = 0.0033;
            double h0 = IH - IA;
            // es is the distance from the force to the tension steel. e's is the distance to the
            // compression steel; it is negative when the force lies between the two layers.
            double es = ETE + IH / 2.0 - IA;
            double esb = ETE - IH / 2.0 + IAB;
            // es − h0 = ηe0 − h/2 is the distance from the force to the compression face, where
            // A'_sp sits. The tension plate sits at es + a_s.
            double ep = es - h0;
            sw.WriteLine(@"$e_s=\eta e_0+h/2-a_s={0,8:F1}+{1,4}/2-{2,3}={3,8:F1}mm,\ e'_s=\eta e_0-h/2+a'_s={4,8:F1}mm$\\[9pt]", ETE, IH, IA, es, esb);
            m1.WriteLine(" ηe0={0,8:F1}mm, es={1,8:F1}mm, e's={2,8:F1}mm", ETE, es, esb);
            sw.WriteLine(@"据CJJ/T239-2016式(5.3.2-5)，对$\gamma_0N_d$作用点取矩：\\[9pt]");
            sw.WriteLine(@"$f_{cd}bx(e_s-h_0+x/2)+f'_{sd}A'_se'_s+f'_{sp}A'_{sp}(e_s-h_0)=\sigma_sA_se_s+\sigma_{sp}A_{sp}(e_s+a_s)$\\[9pt]");
            // The concrete term fcd·b·x(ep + x/2) splits into a·x² + b·x. c0 gathers the
            // compression steel and compression plate terms, which do not depend on x.
            double a = fcd * IB / 2.0, b = fcd * IB * ep;
            double c0 = fsd * ASB * esb + fsp * APT * ep;
            // sgp starts at f_sp, so the final sum and the x < 2a's case have a value even when no
            // tension plate exists, since it multiplies APB = 0.
            double sgp = fsp, x = 0;
            // Large-eccentric assumption: σs = fsd.
            if (APB > 0)
            {
                sw.WriteLine(@"设为大偏心受压，$\sigma_s=f_{sd}$，$\sigma_{sp}=E_{sp}[\epsilon_{cu}(\beta h-x)/x-\epsilon_{sp1}]$（CJJ/T239-2016式(6.2.2-2)），两式联立得$Ax^3+Bx^2+Cx+D=0$\\[9pt]");
                // Multiplying the moment equation by x turns σ_sp = E_sp[ε_cu·βh/x − ε_cu − ε_sp1]
                // into the cubic. Its (ε_cu + ε_sp1) part joins C, and its ε_cu·βh part is the
                // constant D.
                double c = c0 - fsd * AS * es + esp * (ecu + EPS1) * APB * (es + IA);
                double d = -esp * ecu * beta * IH * APB * (es + IA);
                x = CUBIC(ref sw, ref m1, IA, a, b, c, d);
                sgp = esp * (ecu * (beta * IH - x) / x - EPS1);
                sw.WriteLine(@"$\sigma_{{sp}}=E_{{sp}}[\epsilon_{{cu}}(\beta h-x)/x-\epsilon_{{sp1}}]={0,9:F1}MPa$\\[9pt]", sgp);
            }
            // The quadratic runs when there is no tension plate, or when the cubic's plate stress
            // exceeds f_sp: the plate has yielded, and its stress becomes the constant f_sp.
            if (APB <= 0 || sgp > fsp)
            {
                if (APB > 0)
                {
                    sw.WriteLine(@"$\sigma_{{sp}}>f_{{sp}}$，取$\sigma_{{sp}}=f_{{sp}}={0,4:F0}MPa$，重解二次方程\\[9pt]", fsp);
                    sgp = fsp;
                }
                else
                    sw.WriteLine(@"设为大偏心受压，$\sigma_s=f_{sd}$，得$Ax^2+Bx+C=0$\\[9pt]");
                // With APB = 0 this is c0 − fsd·As·es. With a yielded plate, its force f_sp·APB
                // acts at es + a_s.
                double c = c0 - fsd * AS * es - fsp * APB * (es + IA);
                // The larger root of a·x² + b·x + c = 0. A negative discriminant makes Math.Sqrt
                // return NaN, which then goes through the comparisons below.
                x = (-b + Math.Sqrt(b * b - 4 * a * c)) / (2 * a);
                sw.WriteLine(@"$A=f_{{cd}}b/2={0,9:F1},\ B=f_{{cd}}b(e_s-h_0)={1,12:F0},\ C={2,15:F0}$,\ 解得$x={3,8:F1}mm$\\[9pt]", a, b, c, x);
            }
            // The case is judged on the large-eccentric x; only when ξ > ξb is x solved again in
            // the small-eccentric branch.
            large = x <= xib * h0;
            double nu, sgs0 = fsd;
            if (large)
            {
                sw.WriteLine(@"$\xi=x/h_0={0,6:F3}\leq\xi_b={1,5:F3}$,\ 为大偏心受压\\[9pt]", x / h0, xib);
                m1.WriteLine(" x={0,8:F1}mm, ξ={1,6:F3}≤ξb={2,5:F3}, 大偏心受压", x, x / h0, xib);
                // When the depth is below twice the cover, x is taken as 2a's and moments are
                // taken about A's. This path needs e's > 0; otherwise it falls through to the
                // force sum with the small x.
                if (x < 2 * IAB && esb > 0)
                {
                    if (APB > 0)
                        sgp = Math.Min(fsp, esp * (ecu * (beta * IH - 2 * IAB) / (2 * IAB) - EPS1));
                    nu = (fsd * AS * (h0 - IAB) + sgp * APB * (IH - IAB) + fsp * APT * IAB) / esb;
                    sw.WriteLine(@"$x<2a'_s$,\ 取$x=2a'_s$,\ 对受压钢筋合力点取矩（$\sigma_{{sp}}={0,7:F1}MPa$）\\[9pt]", sgp);
                    sw.WriteLine(@"$N_u=\frac{{f_{{sd}}A_s(h_0-a'_s)+\sigma_{{sp}}A_{{sp}}(h-a'_s)+f'_{{sp}}A'_{{sp}}a'_s}}{{e'_s}}=\frac{{{0,4:F0}\times{1,8:F1}\times({2,6:F1}-{3,3})+{4,7:F1}\times{5,7:F0}\times({6,4}-{7,3})+{8,4:F0}\times{9,7:F0}\times{10,3}}}{{{11,8:F1} }}={12,9:F2}kN$\\[9pt]",
                        fsd, AS, h0, IAB, sgp, APB, IH, IAB, fsp, APT, IAB, esb, nu / 1000.0);
                    m1.WriteLine(" x<2a's, Nu=[fsd×As×(h0-a's)+σsp×Asp×(h-a's)+f'sp×A'sp×a's]/e's={0,9:F2}kN", nu / 1000.0);
                    return nu;
                }
            }
            else
            {
                // For a small eccentric section, σ_s = ε_cu·E_s(βh0/x − 1) brings a further 1/x
                // term. After multiplying by x, its terms join C and D beside the plate's.
                sw.WriteLine(@"$\xi=x/h_0={0,6:F3}>\xi_b={1,5:F3}$,\ 为小偏心受压，取$\sigma_s=\epsilon_{{cu}}E_s(\beta h_0/x-1)$，$\sigma_{{sp}}=E_{{sp}}[\epsilon_{{cu}}(\beta h/x-1)-\epsilon_{{sp1}}]$，得$Ax^3+Bx^2+Cx+D=0$\\[9pt]", x / h0, xib);
                double c = c0 + ecu * es0 * AS * es + esp * (ecu + EPS1) * APB * (es + IA);
                double d = -ecu * beta * (es0 * AS * es * h0 + esp * APB * (es + IA) * IH);
                x = CUBIC(ref sw, ref m1, IA, a, b, c, d);
                // A compression depth beyond the section height is cut back to h before the
                // stresses are found.
                if (x > IH)
                {
                    sw.WriteLine(@"$x>h$,\ 取$x=h={0,4}mm$\\[9pt]", IH);
                    x = IH;
                }
                // Positive means tension. Both stresses are clamped to ±f, but x is not solved
                // again after clamping; the clamped values enter only the force sum below.
                double sgs = Math.Max(-fsd, Math.Min(fsd, ecu * es0 * (beta * h0 / x - 1)));
                sgp = Math.Max(-fsp, Math.Min(fsp, esp * (ecu * (beta * IH / x - 1) - EPS1)));
                sw.WriteLine(@"$\sigma_s={0,8:F1}MPa,\ \sigma_{{sp}}={1,8:F1}MPa$（均限于$\pm f_{{sd}}$、$\pm f_{{sp}}$）\\[9pt]", sgs, sgp);
                m1.WriteLine(" 小偏心受压: x={0,8:F1}mm, σs={1,8:F1}MPa, σsp={2,8:F1}MPa", x, sgs, sgp);
                // sgs0 stays at fsd in the large case and takes the strain-based σ_s here.
                sgs0 = sgs;
            }
            // Force equilibrium along the axis gives Nu in N. The tension-side steel and plate are
            // subtracted at their signed stresses, so a compressive σ adds to the capacity.
            nu = fcd * IB * x + fsd * ASB + fsp * APT - sgs0 * AS - sgp * APB;
            sw.WriteLine(@"$N_u=f_{{cd}}bx+f'_{{sd}}A'_s+f'_{{sp}}A'_{{sp}}-\sigma_sA_s-\sigma_{{sp}}A_{{sp}}={0,5:F1}\times{1,4}\times{2,7:F1}+{3,4:F0}\times{4,8:F1}+{5,4:F0}\times{6,7:F0}-{7,7:F1}\times{8,8:F1}-{9,7:F1}\times{10,7:F0}={11,9:F2}kN$\\[9pt]",
                fcd, IB, x, fsd, ASB, fsp, APT, sgs0, AS, sgp, APB, nu / 1000.0);
            m1.WriteLine(" Nu=fcd×b×x+f'sd×A's+f'sp×A'sp-σs×As-σsp×Asp={0,9:F2}kN", nu / 1000.0);
            return nu;
        }

        /// <summary>Solves A·x³+B·x²+C·x+D=0 with WYQ3 after printing its coefficients; the writers are closed around the call.</summary>
        private static double CUBIC(ref StreamWriter sw, ref StreamWriter m1, int IA, double a, double b, double c, double d)
        {
            sw.WriteLine(@"$A=f_{{cd}}b/2={0,9:F1},\ B=f_{{cd}}b(e_s-h_0)={1,12:F0},\ C={2,15:F0},\ D={3,9:F4}\times10^9$\\[9pt]", a, b, c, d / 1e9);
            // WYQ3 opens both files itself, and the default sharing allows only one writer per
            // file, so they are closed here first. Closing also flushes them, so the coefficients
            // come before WYQ3's lines.
            sw.Close();
            m1.Close();
            WYQ3(IA, 0, a, b, c, d, out double x);
            // Reopened with Append so that later lines follow WYQ3's output. The new writers reach
            // the callers through the ref parameters.
            sw = new StreamWriter(new FileStream("temp9.tex", FileMode.Append, FileAccess.Write), Encoding.GetEncoding("GB2312"));
            m1 = new StreamWriter(new FileStream("text8.tex", FileMode.Append, FileAccess.Write));
            return x;
        }

        //*============GET SOLUTION by 3 power ROOT===================
        /// <summary>
        /// The twin of Rallaren0.WYQ4 for A·x³+B·x²+C·x+D=0: the depth x (mm) of the compression
        /// zone is the first root found by scanning upward in 1 mm steps from IA, the cover of the
        /// steel. KEY1 1 marks a depth that may lie within the cover (the cracked section under its
        /// first-stage load, the compression zone of a member in tension): that scan starts at 0.
        /// The callers close text8.tex and temp9.tex first; both are appended to.
        /// </summary>
        public static void WYQ3(int IA, int KEY1, double A, double B, double C, double D, out double X)
        {
            // Normalising to a monic cubic needs A ≠ 0. Here A = fcd·b/2, which is positive for a
            // real section.
            B = B / A;
            C = C / A;
            D = D / A;
            var sw = new StreamWriter(new FileStream("text8.tex", FileMode.Append, FileAccess.Write));
            var sw1 = new StreamWriter(new FileStream("temp9.tex", FileMode.Append, FileAccess.Write), Encoding.GetEncoding("GB2312"));
            sw1.WriteLine("规一化得$A=1,\\ B={0,8:F1},\\ C={1,12:F1},\\ D={2,15:F1}$\\\\[9pt]", B, C, D);
            double fx = 0.0;
            X = 0.0;
            // The scan covers at most 15000 steps, X = start + 1 to start + 15000 mm. If no root
            // is met, X is left at the last point.
            for (int i1 = 1; i1 < 15001; i1++)
            {
                X = (KEY1 == 1 ? 0 : IA) + i1;
                double N1 = Math.Pow(X, 3) + B * X * X + C * X + D;
                // The first point only seeds fx; it is never tested as a root itself.
                if (i1 > 1)
                {
                    if (Math.Abs(N1) < 0.010000)
                    {
                        break;
                    }
                    // A sign change between X − 1 and X returns the midpoint: f(150) = −3 and
                    // f(151) = 5 give X = 150.5. The first sign change met is the one returned,
                    // even when the cubic has more roots further up.
                    if (fx * N1 < 0)
                    {
                        X = X - 0.5;
                        break;
                    }
                }
                fx = N1;
            }
            sw.WriteLine(" 求解三次方程结束x={0,7:F1}mm", X);
            sw1.WriteLine("求解三次方程得$x={0,8:F1}mm$\\\\[9pt]", X);
            sw.Close();
            sw1.Close();
        }
    }
}

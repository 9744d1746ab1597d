/*
 * Checks a concrete beam strengthened with an under-slung prestressed tie rod and writes the
 * working as a LaTeX report to temp9.tex (GB2312, appended) and as a short plain summary to
 * text8.tex (recreated each run). It first echoes the inputs and gets the original capacity from
 * Bmmu0.BMMU0. The main calculation is skipped if the original moment exceeds that capacity or the
 * section is flagged as over-reinforced. Otherwise it works through stiffness, prestress losses,
 * strengthened capacity, tie-force increments from new loads, tie stress, normal-section strength
 * and midspan deflection. Any failed check jumps to out0, which stores the latest status text in
 * StaticParameter.TXT, ends the LaTeX document and closes both writers. The report writer is
 * closed before each call into another routine and reopened in append mode afterwards; the summary
 * writer is also closed, except around the load-increment calls.
 */
using System;
using System.IO;
using System.Text;

namespace RalreLor
{
    /// <summary>
    /// Holds one static routine and no fields, so all working state lives in its locals and in the
    /// two output files.
    /// </summary>
    class Spcb303
    {
        /// <summary>
        /// Inputs as the report labels them: lengths in mm (b, h, b'f, h'f, a, anchorage slip, a',
        /// a_p, d_p, l0, l2, tension length); IC0, IS0 and ISS are strength grades; KL is 0 when
        /// the beam is uncracked before strengthening; KS selects one midspan support (1), two
        /// supports (2) or none (other). AP, AS and ASB are areas in mm²; XM0 and XM2 are moments
        /// in kN·m; XMQ and PLD are the added loads.
        /// </summary>
        public static void SPCB303(string NMGJ, int IB, int IH, int IBF, int IHF, int IA, int IAA, int IAB,int IAP,
            int IC0, int IS0, int ISS, int KL, int MDXC, int KS, int LH0, int L2, int LX,
            double AP, double AS, double ASB, double SCC, double SSP, double THE, double UMU, double XM0, double XM2, double XMQ, double PLD)
        {
            int M, M0, KEYID, KEYH, I, S, L3, Z0;
            // Several doubles are reused for different quantities. PY1 holds σl1, then effective
            // prestress σp, then a deflection part. PY2 holds σl2, then e1. PPP holds E_p, then
            // the eccentricity e. AMU1 holds a moment in N·mm or kN·m depending on the branch.
            double XQ, YONGY, YONGY0, PPP, HXX, PYY, PYED, ALFA, ALFB, AHOF, ECC, ES, AFA, FYD, FPY, H0, CI0, AMU0, AMU, AMU1,
                PY, PY1, PY2, PY3, PY4, RA1, PXX, PXXX, M1, PP, PN, MU, Q, PFX, YP, YP1, YP2, XMP;

            // RA1, the tie inclination, keeps this zero unless KS is 1, and only the KS == 1 paths
            // read it.
            M0 = 0; RA1 = 0.0; KEYID = IC0;

            // The flange thickness is handed to BMMU0 as a double.
            double PY0 = IHF;

            // PYED is printed as the concrete strength f_c, FYD as f_y0, and FPY as f_py (FPY is
            // replaced by WRTPCSTEEL below). H0 is the effective depth h−a, Z0 is h_p = h + a_p,
            // and L3 is half the support spacing using integer division, so an odd L2 loses 0.5
            // mm.
            PYED = Rallaren0.GETFCD(KEYID); FYD = RcmTROS0.GETFSD(IS0); FPY = RcmTROS0.GETFSD(ISS); PYY = ISS; H0 = IH - IA; Z0 = IH + IAP; L3 = L2 / 2;

            // α1 is 1.0 up to C50 and 0.94 from C80, interpolated linearly in between; for C65, 1
            // − 0.06×15/30 = 0.97.
            if (KEYID <= 50.0) AHOF = 1.0; else if (KEYID >= 80.0) AHOF = 0.94; else AHOF = 1.0 - 0.06 * (KEYID - 50.0) / 30.0;

            ECC = Rcmdefle.GETEC(KEYID);
            ES = Rallaren0.GETES(ISS);
            // The modular ratio divides the modulus looked up from the prestressing grade ISS by
            // the concrete modulus, and it is printed as E_s/E_c.
            AFA = ES / ECC;
            string TITLE1 = "下撑式拉杆预应力加固梁裂缝、变形复核";
            string TXT = " ";
            M = IA;
            KEYH = StaticParameter.KEYID;
            // The header receives today's date, the global KEYID and the member name together with
            // the report title.
            Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, KEYH, NMGJ, TITLE1);

            // FileMode.Create truncates text8.tex, so the summary holds only this run; this writer
            // uses the default encoding, not GB2312.
            var fs2 = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
            var sw2 = new StreamWriter(fs2);

            // temp9.tex is opened for append rather than created, so whatever it already holds
            // stays ahead of these lines.
            var fs = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            var sw = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));

            sw.WriteLine("四、输入信息\\\\"); sw.WriteLine("1、原构件信息\\\\"); sw.WriteLine("\\begin{tabbing}");

            // Calls with arguments go through composite formatting, so literal LaTeX braces must
            // be doubled as {{ }}; {0,4} right-aligns the value in four characters.
            sw.WriteLine("\\hspace{{4em}}\\=\\ 截面宽度：\\ $b={0,4}mm$\\\\", IB);
            sw.WriteLine("\\>截面高度：  \\ $h={0,4}mm$\\\\", IH);
            sw.WriteLine("\\>截面受压翼缘宽度：\\ $b'_f={0,4}mm$\\\\", IBF);
            sw.WriteLine("\\>截面受压翼缘高度：\\ $h'_f={0,4}mm$\\\\", IHF);
            sw.WriteLine("\\>混凝土强度等级：\\ C{0,2}\\\\", IC0);
            // Grades up to 300 are labelled HPB and higher ones HRB.
            if (IS0 <= 300)
                sw.WriteLine("\\>钢筋强度等级：  \\ HPB{0,3}\\\\", IS0);
            else
                sw.WriteLine("\\>钢筋强度等级：  \\ HRB{0,3}\\\\", IS0);
            sw.WriteLine("\\>受拉钢筋截面积：\\ $A_s={0,7:F1}mm^2$\\\\", AS);
            sw.WriteLine("\\>受压钢筋截面积：\\ $A'_s={0,7:F1}mm^2$\\\\", ASB);
            sw.WriteLine("\\>受拉钢筋合力点至砼近边距离：\\ $a={0,3}mm$\\\\", IA);
            // a' is printed only when compression steel is present (area above 0.1 mm²).
            if (ASB > 0.1) sw.WriteLine("\\>受压钢筋合力点至砼近边距离：\\ $a'={0,3}mm$\\\\", IAB);
            sw.WriteLine("\\>梁计算跨度：\\ $l_0={0,5}mm$\\\\", LH0);
            sw.WriteLine("\\>梁跨中预应力筋两支点间距离\\ $l_2={0,5}mm$\\\\", L2);
            sw.WriteLine("\\>预应力筋张拉点至固定点距离：\\ $l={0,5}mm$\\\\", LX);
            sw.WriteLine("\\end{tabbing}");

            // WriteLine with a string and no arguments does no formatting, so single braces are
            // fine here.
            sw.WriteLine("2、加固信息\\\\"); sw.WriteLine("\\begin{tabbing}"); sw.WriteLine("\\hspace{4em}\\=");
            // Both writers are closed before WRTPCSTEEL runs and reopened in append mode right
            // after it.
            sw.Close(); sw2.Close();

            // WRTPCSTEEL sets PPP, used below as E_p in the anchorage loss, and overwrites FPY.
            Spcb30a.WRTPCSTEEL(ISS, out PPP, out FPY);
            fs = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            sw = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));
            fs2 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
            sw2 = new StreamWriter(fs2);

            sw.WriteLine("\\>预应力钢筋截面面积：\\ $A_p={0,7:F1}mm^2$\\\\", AP);
            I = 2;
            sw.WriteLine("\\>跨中预应力钢筋重心至梁底的距离：\\ $a_p={0,6}mm$\\\\", IAP);
            sw.WriteLine("\\>跨中预应力钢筋重心至梁顶的距离：\\ $h_p=h+a_p={0,6}mm$\\\\", IH + IAP);
            sw.WriteLine("\\>预应力控制应力程度：\\ {0,5:F2}\\\\", SSP);
            // Each support form sets M0, the anchor height above the beam bottom m_p = h − d_p.
            if (KS == 1)
            {
                sw.WriteLine("\\>支撑形式：\\ 跨中单支点\\\\");
                sw.WriteLine("\\>梁端预应力钢筋锚固点自梁顶的下沉距离：\\ $d_p={0,4}mm$\\\\", MDXC);
                M0 = IH - MDXC;
                sw.WriteLine("\\>梁端预应力钢筋锚固点至梁底的距离：\\ $m_p=h-d_p={0,4}mm$\\\\", M0);
            }
            else if (KS == 2)
            {
                sw.WriteLine("\\>支撑形式：\\ 跨内双支点\\\\");
                sw.WriteLine("\\>梁端预应力钢筋锚固点自梁顶的下沉距离：\\ $d_p={0,4}mm$\\\\", MDXC);
                M0 = IH - MDXC;
                sw.WriteLine("\\>梁端预应力钢筋锚固点至梁底的距离：\\ $m_p=h-d_p={0,4}mm$\\\\", M0);
            }
            else
            {
                sw.WriteLine("\\>支撑形式：\\ 跨内无支点\\\\");
                // With no intermediate support the depth drop is forced to zero, so m_p equals h.
                MDXC = 0;
                M0 = IH - MDXC;
                sw.WriteLine("\\>梁端预应力钢筋锚固点至梁底的距离：\\ $m_p=h-d_p={0,4}mm$\\\\", M0);
            }

            // S is (l0 − l2)/2 in integers: l0 = 6000 and l2 = 2000 give S = 2000, and l2 ≥ l0
            // gives 0.
            if (L2 >= LH0)
                S = 0;
            else
                S = (LH0 - L2) / 2;

            sw.WriteLine("\\>梁端预应力钢筋倾斜段水平投影长：\\ $l_1={0,4}mm$\\\\", S);
            sw.WriteLine("\\>张拉端锚具变形和预应力筋内缩值：\\ $a={0,4}mm$\\\\", IAA);
            sw.WriteLine("\\>预应力筋的应力松弛系数：{0,5:F3}\\\\", SCC);
            sw.WriteLine("\\>从张拉端至计算截面曲线孔道各部分切线的夹角之和：\\ $\\theta={0,5:F3}rad$\\\\", THE);
            sw.WriteLine("\\>预应力筋与孔道壁之间的摩擦系数：\\ $\\mu={0,5:F2}$\\\\", UMU);
            sw.WriteLine("\\end{tabbing}");

            sw.WriteLine("3、荷载和地震设防信息\\\\"); sw.WriteLine("\\begin{tabbing}"); sw.WriteLine("\\hspace{4em}\\=\\ 非抗震设计\\\\");
            // sw2 gets a plain-text line for most report steps, with no LaTeX markup.
            sw2.WriteLine( " 非抗震设计");
            // Moment inputs stay in kN·m here; comparisons with computed capacities multiply them
            // by 1e6 to reach N·mm.
            sw.WriteLine("\\>加固前作用弯矩标准值:\\ $M_{{0k}}={0,9:F2}kN\\bullet m$\\\\", XM0);
            sw.WriteLine("\\>加固后弯矩设计值:\\ $ M={0,9:F2}kN\\bullet m$\\\\", XM2);
            sw.WriteLine("\\>新增加的均布荷载设计值:\\ $\\Delta q={0,9:F2}kN\\bullet m$\\\\", XMQ);
            sw.WriteLine("\\>新增加的跨中集中荷载设计值:\\ $\\Delta P={0,9:F2}kN$\\\\", PLD);
            sw.WriteLine("\\end{tabbing}");

            sw.WriteLine("五、计算系数\\\\"); sw.WriteLine("\\hspace{{2em}}1、混凝土抗压强度$f_{{c}}={0,4:F1}N/mm^2$\\\\", PYED);
            sw.WriteLine("\\hspace{{3.5em}}钢筋弹性模量$E_s={0,9:F0}N/mm^2$\\\\", ES);
            sw.WriteLine("\\hspace{{2em}}2、钢筋抗拉、抗压强度$f_{{y0}}=f'_{{y0}}={0,4:F0}N/mm^2$\\\\", FYD);
            sw.WriteLine("\\hspace{{2em}}3、预应力钢筋抗拉强度$f_{{py}}={0,5:F0}N/mm^2$\\\\", FPY);

            sw.WriteLine("六、计算\\\\"); sw.WriteLine("1)原梁承载力\\\\[5pt]");
            // Of these two limits, only ξb (ALFB) is used later, for the 0.85·ξb·h0 cap on
            // compression-zone depth.
            ALFA = Rcmbm.ALFSMAX(KEYID, IS0);
            ALFB = Rcmbm.CKMAX(KEYID, IS0);
            sw2.WriteLine( " αsmax={0,6:F3}; ξb={1,6:F3}", ALFA, ALFB);
            sw.Close(); sw2.Close();

            // BMMU0 returns the original capacity AMU0 in N·mm, overwrites M, and sets I, which
            // decides whether the main calculation runs.
            Bmmu0.BMMU0(IA, IAB, IB, IH, IBF, PY0, IC0, IS0, out M, out I, AS, ASB, PYED, out AMU0);
            fs = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            sw = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));
            fs2 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
            sw2 = new StreamWriter(fs2);

            // The comparison is done in N·mm. If the two moments are exactly equal, neither
            // message is written and TXT keeps its blank value. The result only changes messages;
            // it does not stop the calculation.
            if (1e6 * XM2 < AMU0)
            { sw.WriteLine("原梁能承担弯矩$M_{{u0}}={0,9:F1}kN\\bullet m>$作用弯矩，不必加固！\\\\[9pt]", AMU0 / 1e6); sw2.WriteLine( " 原梁能承担弯矩 Mu={0,9:F1}kN·m>作用弯矩，不必加固！", AMU0 / 1e6); TXT = string.Format("原梁能承担弯矩 Mu={0,9:F1}kN·m>作用弯矩，不必加固！", AMU0 / 1e6); }
            else if (1e6 * XM2 > AMU0) { sw.WriteLine("原梁能承担弯矩$M_{{u0}}={0,9:F1}kN\\bullet m<$作用弯矩，有必要加固！\\\\[9pt]", AMU0 / 1e6); sw2.WriteLine( " 原梁能承担弯矩 Mu={0,9:F1}kN·m<作用弯矩，有必要加固！", AMU0 / 1e6); TXT = string.Format("原梁能承担弯矩 Mu={0,9:F1}kN·m<作用弯矩，有必要加固！", AMU0 / 1e6); }

            if (1e6 * XM0 > AMU0)
            { sw.WriteLine("加固前原作用弯矩标准值:\\ $M_{{0k}}={0,7:F2}kN\\bullet m$不得大于梁原有承载力$M_{{u0}}={1,7:F2}kN\\bullet m$\\\\[9pt]", XM0, AMU0 / 1e6); sw2.WriteLine( " 加固前原作用弯矩标准值: M0={0,7:F2}kN·m不得大于梁原有承载力Mu0={1,7:F2}kN·m", XM0, AMU0 / 1e6); TXT = string.Format("M0k={0,7:F2}kN·m不得大于Mu0={1,7:F2}kN·m！", XM0, AMU0 / 1e6); }
            else if (I > 0) { sw.WriteLine("原梁已经是超筋梁，仅梁底加强不能提高梁的受弯承载力\\\\[9pt]"); sw2.WriteLine( " 原梁已经是超筋梁，仅梁底加强不能提高梁的受弯承载力"); TXT = "原梁已经是超筋梁，仅梁底加强不能提高梁的受弯承载力"; }
            else
            {
                sw.WriteLine("2)截面特性计算\\\\[5pt]");
                sw.WriteLine("$\\alpha_c=E_s/E_c={0,9:F0}/{1,9:F0}={2,5:F3}$\\\\[9pt]", ES, ECC, AFA);
                sw.Close(); sw2.Close();


                // CALI0 returns the stiffness term YONGY, the inertia XQ and CI0, which the
                // formulas below use as the centroid height y0 above the beam bottom.
                ScscalI0.CALI0(IA, IAB, IB, IH, IBF, IHF, AFA, AS, ASB, out YONGY, out XQ, out CI0);
                fs = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
                sw = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));
                fs2 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
                sw2 = new StreamWriter(fs2);

                // With E_c in N/mm² (1e3 kN/m²) and the inertia in m⁴, the product is in kN·m²,
                // the unit printed for E_cI_0.
                YONGY0 = 1e3 * ECC * XQ;

                sw.WriteLine("梁弯曲刚度$E_cI_0={0,9:F0}\\times10^3\\times{1,9:F7}={2,15:F1}kN\\bullet m^2$\\\\[9pt]", ECC, XQ, YONGY0);
                sw2.WriteLine( " 梁弯曲刚度E_cI_0={0,15:F1}kN·m^2", YONGY0);

                sw2.WriteLine( " 3)预应力损失值计算"); sw2.WriteLine( " ①锚具变形损失");

                sw.WriteLine("3)预应力损失值计算\\\\[5pt]"); sw.WriteLine("①锚具变形损失\\\\[5pt]");
                // σcon = SSP × f_ptk, with f_ptk taken from the listed pairs (980→785, 1080→930,
                // 1230→1080, 1866→1860) or the grade value itself; for example, ISS 1080 with SSP
                // 0.7 gives 651 N/mm².
                if (ISS == 980)
                {
                    PY = SSP * 785;
                    sw.WriteLine("预应力筋张拉控制应力$\\sigma_{{con}}={0,4:F2}f_{{ptk}}={1,4:F2}\\times{2,4}={3,6:F1}N/mm^2$\\\\[9pt]", SSP, SSP, 785, PY);
                }
                else if (ISS == 1080)
                {
                    PY = SSP * 930;
                    sw.WriteLine("预应力筋张拉控制应力$\\sigma_{{con}}={0,4:F2}f_{{ptk}}={1,4:F2}\\times{2,4}={3,6:F1}N/mm^2$\\\\[9pt]", SSP, SSP, 930, PY);
                }
                else if (ISS == 1230)
                {
                    PY = SSP * 1080;
                    sw.WriteLine("预应力筋张拉控制应力$\\sigma_{{con}}={0,4:F2}f_{{ptk}}={1,4:F2}\\times{2,4}={3,6:F1}N/mm^2$\\\\[9pt]", SSP, SSP, 1080, PY);
                }
                else if (ISS == 1866)
                {
                    PY = SSP * 1860;
                    sw.WriteLine("预应力筋张拉控制应力$\\sigma_{{con}}={0,4:F2}f_{{ptk}}={1,4:F2}\\times{2,4}={3,6:F1}N/mm^2$\\\\[9pt]", SSP, SSP, 1860, PY);
                }
                else
                {
                    PY = SSP * PYY;
                    sw.WriteLine("预应力筋张拉控制应力$\\sigma_{{con}}={0,4:F2}f_{{ptk}}={1,4:F2}\\times{2,4}={3,6:F1}N/mm^2$\\\\[9pt]", SSP, SSP, ISS, PY);
                }
                sw.WriteLine("预应力筋应力值$\\sigma_p=\\sigma_{{p0}}=\\sigma_{{con}}={0,6:F1}N/mm^2$\\\\[9pt]", PY);
                // σl1 = a·E_p/l; a = 5 mm, l = 10000 mm and E_p = 2e5 give 100 MPa. An LX of zero
                // makes the double division infinite.
                PY1 = IAA * PPP / LX;
                sw2.WriteLine( " σl1=(a/l)Es=({0,3}/{1,6})×{2,8:F0}={3,7:F2}MPa", IAA, LX, PPP, PY1);
                sw.WriteLine("$\\sigma_{{l1}}=(a/l)E_p=({0,3}/{1,7})\\times{2,8:F0}={3,7:F2}MPa$\\\\[9pt]", IAA, LX, PPP, PY1);
                sw.WriteLine("②预应力筋的摩擦损失\\\\[5pt]"); sw2.WriteLine( " ②预应力筋的摩擦损失");
                // Friction loss σcon(1 − e^(−μθ)); μ = 0.25 and θ = 0.4 give 1 − e^(−0.1) ≈
                // 0.0952, so 651 N/mm² loses about 62.0 MPa.
                PY2 = PY * (1.0 - Math.Exp(-UMU * THE));
                sw2.WriteLine( " σl2=σcon×[1-e^(-μθ)]={0,7:F1}×[1-e^(-{1,5:F2}×{2,6:F3})]={3,6:F2}MPa", PY, UMU, THE, PY2);
                sw.WriteLine("$\\sigma_{{l2}}=\\sigma_{{con}}(1-e^{{(-\\mu \\theta)}})={0,7:F1}\\times(1-e^{{(-{1,5:F2}\\times{2,6:F3})}})={3,6:F2}MPa$\\\\[9pt]", PY, UMU, THE, PY2);
                sw.WriteLine("③预应力筋应力松弛损失\\\\[5pt]"); sw2.WriteLine( " ③预应力筋应力松弛损失");
                // Relaxation loss is the coefficient times σcon.
                PY3 = SCC * PY;
                sw2.WriteLine( " σl4={0,5:F2}×σcon={1,5:F2}×{2,5:F0}={3,6:F2}MPa", SCC, SCC, PY, PY3);
                sw.WriteLine("$\\sigma_{{l4}}={0,5:F2}\\sigma_{{con}}={1,5:F2}\\times{2,5:F0}={3,6:F2}MPa$\\\\[9pt]", SCC, SCC, PY, PY3);

                PY4 = PY1 + PY2 + PY3;
                sw.WriteLine("④第一批预应力损失$\\sigma_{{lI}}=\\sigma_{{l1}}+\\sigma_{{l2}}+\\sigma_{{l4}}={0,6:F2}+{1,6:F2}+{2,6:F2}={3,6:F2}MPa$\\\\[9pt]", PY1, PY2, PY3, PY4);
                sw2.WriteLine( " ④第一批预应力损失σlI=σl1+σl2+σl4={0,6:F2}+{1,6:F2}+{2,6:F2}={3,6:F2}MPa", PY1, PY2, PY3, PY4);
                // PY1 now becomes the effective prestress σp = σcon − σlI, which every later step
                // uses in place of σl1.
                PY1 = PY - PY4;
                sw.WriteLine("水平拉杆的有效预应力\\\\[5pt]");
                sw.WriteLine("$\\sigma_p=\\sigma_{{con}}-\\sigma_{{l}}={0,6:F1}-{1,6:F1}={2,6:F1}MPa$\\\\[9pt]", PY, PY4, PY1);
                sw2.WriteLine( " 4)复核加固梁承载力（根据GB50367-2013式(7.2.3)");
                sw.WriteLine("4)复核加固梁承载力（根据GB50367-2013式(7.2.3)）\\\\[9pt]");
                // In the single-support case the extra moment is σp·A_p·(y0 + a_p)·cos α, added to
                // AMU0.
                if (KS == 1)
                {
                    M1 = M0 + IAP;
                    // α is the slope of the inclined segment over half the span; m_p + a_p = 600
                    // mm with l0 = 6000 mm gives atan(600/3000) ≈ 0.197 rad. RA1 keeps this value
                    // for the later tie-force and camber steps.
                    RA1 = Math.Atan2(M1, 0.5 * LH0);
                    sw.WriteLine("$\\alpha=arctan[(m_p+a_p)/(l/2)]=arctan({0,6:F1}/{1,9:F1})={2,9:F3}rad={3,5:F1}^\\circ$\\\\[5pt]", M1, 0.5 * LH0, RA1, RA1 * 180 / 3.1416);
                    sw.WriteLine("$M_p=\\sigma_{p}A_p(y_0+a_p)cos(\\alpha)$\\\\[7pt]");
                    // σp in N/mm², A_p in mm² and the lever arm in mm give AMU1 in N·mm, the same
                    // unit as AMU0.
                    AMU1 = AP * (CI0 + IAP) * PY1 * Math.Cos(RA1);
                    sw.WriteLine("$={0,7:F1}\\times{1,7:F1}\\times[{2,7:F1}+({3,6})]\\times cos({4,5:F3})={5,12:F0}N\\bullet mm$\\\\[7pt]",
                    PY1, AP, CI0, IAP, RA1, AMU1);
                    AMU = AMU0 + AMU1;
                    sw.WriteLine("$M_u=M_{{u0}}+M_p={0,12:F0}+{1,12:F0}={2,12:F0}\\times10^6kN\\bullet m$\\\\[7pt]", AMU0, AMU1, AMU / 1e6);
                    sw2.WriteLine( " Mp=σp×Ap×(Y0+ap)cosα={0,12:F0}N.mm", AMU1);
                }
                else
                {
                    // Two supports or no support: the compression depth x comes from force balance
                    // using σcon, and Mu is taken about the tie level h_p.
                    sw.WriteLine("据GB50367-2013式(7.2.3-2)\\\\[9pt]");
                    if (IBF <= IB)
                    {
                        // x = (σcon·A_p + f_y·A_s − f'_y·A'_s)/(α1·f_c·b); for example, (651×400 +
                        // 360×1000 − 360×0)/(1×14.3×250) ≈ 173.5 mm.
                        PXX = (PY * AP + FYD * AS - FYD * ASB) / (AHOF * PYED * IB);
                        sw.WriteLine("$x=\\frac{\\sigma_{con}A_p+f_{y0}A_{s0}-f'_{y0}A'_{s0}}{\\alpha_1f_{c0}b}$\\\\[9pt]");
                        sw.WriteLine("$=\\frac{{{0,6:F1}\\times{1,7:F1}+{2,4:F0}\\times{3,7:F1}-{4,4:F0}\\times{5,7:F1} }}{{{6,4:F2}\\times{7,4:F1}\\times{8,4}}}={9,7:F1}mm$\\\\[9pt]",
                            PY, AP, FYD, AS, FYD, ASB, AHOF, PYED, IB, PXX);
                        // With compression steel present and x within 2a', moments are taken about
                        // the compression steel instead, so the concrete block drops out.
                        if (ASB >= 0.01 && PXX <= 2.0 * IAB)
                        {
                            sw.WriteLine("$x<2a'={0,3}mm$\\\\[9pt]", IAB + IAB);
                            sw2.WriteLine( " x={0,5:F1}<2a'={1,3}mm", PXX, IAB + IAB);
                            AMU = FYD * AS * (IH - IA - IAB) + PY * AP * (IH + IAP - IAB);
                            sw.WriteLine("$M_u=f_yA_s(h_0-a')+\\sigma_pA_p(h_p-a')$\\\\[9pt]");
                            sw.WriteLine("$={0,5:F1}\\times{1,8:F1}\\times({2,4}-{3,3})+{4,6:F1}\\times{5,8:F1}\\times({6,4}-{7,3})={8,12:F2}kN\\bullet m$\\\\[9pt]",
                                FYD, AS, IH - IA, IAB, PY, AP, IH + IAP, IAB, AMU / 1e6);
                        }
                        else
                        {
                            // x is compared with 0.85·ξb·h0; for ξb = 0.518 and h0 = 560 the limit
                            // is about 246.6 mm.
                            if (PXX <= (0.85 * ALFB * (IH - IA)))
                            {
                                sw.WriteLine("$x\\leq0.85\\xi_bh_0=0.85\\times{0,5:F3}\\times{1,4}mm={2,7:F1}mm$\\\\[9pt]", ALFB, IH - IA, 0.85 * ALFB * (IH - IA));
                                PXXX = PXX;
                                sw2.WriteLine( " x={0,6:F1} mm; ξ={1,5:F3}", PXXX, PXXX / (IH - IA));
                                // TXT records x and ξ = x/h0 as the current status line.
                                TXT = string.Format("x={0,6:F1} mm; ξ={1,5:F3}", PXXX, PXXX / (IH - IA));
                            }
                            else if (PXX > (0.85 * ALFB * (IH - IA)))
                            {
                                // An x above 0.85·ξb·h0 is capped at 0.85·ξb·h0 before Mu is computed.
                                sw.WriteLine("$x>0.85\\xi_bh_0=0.85\\times{0,5:F3}\\times{1,4}mm={2,7:F1}mm$\\\\[9pt]", ALFB, IH - IA, 0.85 * ALFB * (IH - IA));
                                PXX = 0.85 * ALFB * (IH - IA);
                                sw.WriteLine("取$x=0.85\\xi_bh_0={0,7:F1}mm$\\\\[9pt]", PXX);
                                sw2.WriteLine( " 取x={0,7:F1}mm", PXX);
                            }
                        sw.WriteLine("据GB50367-2013式(7.2.3-1)\\\\[9pt]");
                        sw.WriteLine("$M_u=\\alpha_1f_{c0}bx(h_p-x/2)+f'_{y0}A'_{s0}(h_p-a')-f_{y0}A_{s0}(h_p-h_0)$\\\\[9pt]");
                        // Mu is taken about h_p: concrete block plus compression steel, minus the
                        // tension steel whose lever arm h_p − h0 = Z0 − (IH − IA).
                        AMU = AHOF * PYED * IB * PXX * (Z0 - PXX / 2.0) + FYD * ASB * (Z0 - IAB) - FYD * AS * (Z0 - IH + IA);
                        sw.WriteLine("$={0,4:F2}\\times{1,4:F1}\\times{2,4}\\times{3,7:F1}\\times({4,4}-{5,7:F1}/2)+{6,4:F0}\\times{7,7:F1}\\times({8,4}-{9,3})$\\\\[9pt]"
                            , AHOF, PYED, IB, PXX, Z0, PXX, FYD, ASB, Z0, IAB);
                        sw.WriteLine("$-{0,4:F0}\\times{1,7:F1}\\times({2,4}-{3,4})={4,12:F2}kN\\bullet m$\\\\[9pt]", FYD, AS, Z0, IH - IA, AMU / 1e6);
                        }
                    }
                    else
                    {
                        // A wider flange means the same balance is first tried on b'_f.
                        PXX = (PY * AP + FYD * AS - FYD * ASB) / (AHOF * PYED * IBF);
                        sw.WriteLine("$x=\\frac{\\sigma_{con}A_p+f_{y0}A_{s0}-f'_{y0}A'_{s0}}{\\alpha_1f_{c0}b'_f}$\\\\[9pt]");
                        sw.WriteLine("$=\\frac{{{0,6:F1}\\times{1,7:F1}+{2,4:F0}\\times{3,7:F1}-{4,4:F0}\\times{5,7:F1} }}{{{6,4:F2}\\times{7,4:F1}\\times{8,4}}}={9,7:F1}mm$\\\\[9pt]",
                          PY, AP, FYD, AS, FYD, ASB, AHOF, PYED, IBF, PXX);
                        // Here both tests are strict (area above 0.01 and x below 2a').
                        if (ASB > 0.01 && PXX < 2.0 * IAB)
                        {
                            sw.WriteLine("$x<2a'={0,3}mm$\\\\[9pt]", IAB + IAB);
                            sw2.WriteLine( " x={0,5:F1}<2a'={1,3}mm", PXX, IAB + IAB);
                            AMU = FYD * AS * (IH - IA - IAB) + PY * AP * (IH + IAP - IAB);
                            sw.WriteLine("$M_u=f_yA_s(h_0-a')+\\sigma_pA_p(h_p-a')$\\\\[9pt]");
                            sw.WriteLine("$={0,5:F1}\\times{1,8:F1}\\times({2,4}-{3,3})+{4,6:F1}\\times{5,8:F1}\\times({6,4}-{7,3})={8,12:F2}kN\\bullet m$\\\\[9pt]",
                                FYD, AS, IH - IA, IAB, PY, AP, IH + IAP, IAB, AMU / 1e6);
                            sw2.WriteLine( " Mu=Fy×As×(h0-a')+σp×Ap×(hp-a')");
                            sw2.WriteLine( " ={0,5:F1}×{1,7:F1}×({2,4}-{3,3})+{4,6:F1}×{5,7:F1}×({6,4}-{7,3})={8,12:F2}kN·m", FYD, AS, IH - IA, IAB, PY, AP, IH + IAP, IAB, AMU / 1e6);
                        }
                        else
                        {
                            // When x stays within the flange thickness, the section acts as a b'_f
                            // rectangle; this path applies no 0.85·ξb·h0 cap.
                            if (PXX <= IHF)
                            {
                                sw.WriteLine("$x\\leq0.85\\xi_bh_0=0.85\\times{0,5:F3}\\times{1,4}mm={2,6:F1}mm$\\\\[9pt]", ALFB, IH - IA, 0.85 * ALFB * (IH - IA));
                                PXXX = PXX;
                                sw2.WriteLine( " x={0,6:F1} mm; ξ={1,5:F3}", PXXX, PXXX / (IH - IA));
                                TXT = string.Format("x={0,6:F1} mm; ξ={1,5:F3}", PXXX, PXXX / (IH - IA));
                                sw.WriteLine("据GB50367-2013式(7.2.3-1)\\\\[9pt]");
                                sw.WriteLine("$M_u=\\alpha_1f_{c0}b'_fx(h_p-x/2)+f'_{y0}A'_{s0}(h_p-a')-f_{y0}A_{s0}(h_p-h_0)$\\\\[9pt]");
                                AMU = AHOF * PYED * IBF * PXX * (Z0 - PXX / 2.0) + FYD * ASB * (Z0 - IAB) - FYD * AS * (Z0 - IH + IA);
                                sw.WriteLine("$={0,4:F2}\\times{1,4:F1}\\times{2,4}\\times{3,7:F1}\\times({4,4}-{5,7:F1}/2)+{6,4:F0}\\times{7,7:F1}\\times({8,4}-{9,3})$\\\\[9pt]"
                                    , AHOF, PYED, IBF, PXX, Z0, PXX, FYD, ASB, Z0, IAB);
                                sw.WriteLine("$-{0,4:F0}\\times{1,7:F1}\\times({2,4}-{3,4})={4,12:F2}kN\\bullet m$\\\\[9pt]", FYD, AS, Z0, IH - IA, AMU / 1e6);
                            }
                            else
                            {
                                sw.WriteLine("$x>h'_f$\\, 是第2类T形梁,\\ 重求$x$\\\\[9pt]");
                                // Second-type T: the overhanging flange force α1·f_c·(b'_f −
                                // b)·h'_f is taken off before solving over the web width.
                                PXX = (PY * AP + FYD * AS - FYD * ASB - AHOF * PYED * (IBF - IB) * IHF) / (AHOF * PYED * IB);
                                sw.WriteLine("$x=\\frac{\\sigma_{con}A_p+f_{y0}A_{s0}-f'_{y0}A'_{s0}-\\alpha_1f_{c0}(b'_f-b)h'_f}{\\alpha_1f_{c0}b}$\\\\[9pt]");
                                sw.WriteLine("$=\\frac{{{0,6:F1}\\times{1,7:F1}+{2,4:F0}\\times{3,7:F1}-{4,4:F0}\\times{5,7:F1}-{6,4:F2}\\times{7,4:F1}\\times({8,4}-{9,4})\\times{10,4}}}{{{11,4:F2}\\times{12,4:F1}\\times{13,4}}}$\\\\[9pt]",
                                   PY, AP, FYD, AS, FYD, ASB, AHOF, PYED, IBF, IB, IHF, AHOF, PYED, IB);
                                sw.WriteLine("$={0,7:F1}mm$\\\\[9pt]", PXX);
                                sw.WriteLine("$M_u=\\alpha_1f_{c0}bx(h_p-x/2)+\\alpha_1f_{c0}(b'_f-b)h'_f(h_p-h'_f/2)$\\\\[9pt]");
                                sw.WriteLine("$+f'_{y0}A'_{s0}(h_p-a')-f_{y0}A_{s0}(h_p-h_0)$\\\\[9pt]");
                                // The flange overhang adds its force times its arm h_p − h'_f/2 to
                                // the web, steel and tension terms.
                                AMU = AHOF * PYED * IB * PXX * (Z0 - PXX / 2.0) + AHOF * PYED * (IBF - IB) * IHF * (Z0 - IHF / 2) + FYD * ASB * (Z0 - IAB) - FYD * AS * (Z0 - IH + IA);
                                sw.WriteLine("$={0,4:F2}\\times{1,4:F1}\\times{2,4}\\times{3,7:F1}\\times({4,4}-{5,7:F1}/2)$\\\\[9pt]", AHOF, PYED, IB, PXX, Z0, PXX);
                                sw.WriteLine("$+{0,4:F2}\\times{1,4:F1}\\times({2,4}-{3,4})\\times{4,4}\\times({5,4}-{6,4})$\\\\[9pt]", AHOF, PYED, IBF, IB, IHF, Z0, IHF / 2);
                                sw.WriteLine("$+{0,4:F0}\\times{1,7:F1}\\times({2,4}-{3,3})-{4,4:F0}\\times{5,7:F1}\\times({6,4}-{7,4})={8,12:F2}kN\\bullet m$\\\\[9pt]",
                                    FYD, ASB, Z0, IAB, FYD, AS, Z0, IH - IA, AMU / 1e6);
                            }
                        }
                    }
                }
                // AMU is in N·mm and XM2 in kN·m, hence the 1e6; falling short ends the check at
                // out0.
                if (AMU / 1.0e6 >= XM2) { sw2.WriteLine( " 现加固配筋满足受弯承载力要求！"); sw.WriteLine("$M_u\\ge M$,\\ 现加固配筋满足受弯承载力要求！\\\\[9pt]"); }
                else
                {
                    sw2.WriteLine( " 现加固配筋不满足受弯承载力要求！"); sw.WriteLine("$M_u<M$,\\ 现加固配筋不满足受弯承载力要求！\\\\[9pt]");
                    TXT = "现加固配筋不满足受弯承载力要求！";
                    goto out0;
                }

                sw2.WriteLine( " 5)新增荷载作用下拉杆产生的作用效应增量"); sw.WriteLine("5)新增荷载作用下拉杆产生的作用效应增量\\\\[5pt]");

                // PY2 now holds e1 = y0 − m_p, positive when the end anchor sits below the
                // centroid.
                PY2 = CI0 - M0;
                if (KS == 1 || KS == 2)
                {
                    M1 = 0.0;
                    // With supports, e_p is measured from the anchor level or from the centroid,
                    // whichever is lower. If m_p equals y0 exactly, M1 stays 0.
                    if (M0 < CI0)
                    { M1 = M0 + IAP; sw.WriteLine("跨中截面,\\ $e_p=m_p+a_p={0,5}+({1,6})={2,9:F1}mm$\\\\[5pt]", M0, IAP, M1); }
                    if (M0 > CI0)
                    { M1 = CI0 + IAP; sw.WriteLine("跨中截面,\\ $e_p=y_0+a_p={0,9:F1}+({1,6})={2,9:F1}mm$\\\\[5pt]", CI0, IAP, M1); }
                    if (KS == 1)
                    {
                        // A single-support tie with e_p under 0.5 mm is rejected and the run stops
                        // at out0.
                        if (M1 < 0.5)
                        {
                            sw.WriteLine("$\\e_p<0.5 mm$,\\ 预应力筋不是跨中单支点支撑形式，不能计算\\\\[5pt]");
                            sw2.WriteLine( " e_p<0.5 mm, 预应力筋不是跨中单支点支撑形式，不能计算");
                            TXT = "e_p<0.5mm,预应力筋不是跨中单支点支撑形式，不能计算";
                            goto out0;
                        }
                    }
                }
                else
                {
                    // With no support, e_p is always y0 + a_p.
                    M1 = CI0 + IAP;
                    sw.WriteLine("跨中截面,\\ $e_p=y_0+a_p={0,9:F1}+({1,6})={2,9:F1}mm$\\\\[5pt]", CI0, IAP, M1);
                }
                sw.WriteLine("梁端预应力筋锚固点高度至截面重心线距离\\\\[9pt]");
                sw.WriteLine("$e_1=y_0-m_p={0,7:F1}-{1,5}={2,9:F1}mm$\\\\[5pt]", CI0, M0, PY2);

                // L2 and S are value parameters and locals, so setting them here does not reach
                // the caller. PP and PN receive the tie-force increments from the uniform and
                // point loads, or 0 when a load is below 0.005.
                if (KS == 1)
                {
                    L2 = LH0;
                    S = 0;
                    if (XMQ >= 0.005)
                    {
                        // Only the report writer is closed around these calls; sw2 stays open.
                        sw.Close(); 
                        Spcb30a.DELTAQ1(LH0, RA1, YONGY, AP, ECC, YONGY0, PPP, M1, XMQ, PLD, out PP); 
                        fs = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
                        sw = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));
                    }
                    else PP = 0;
                    if (PLD >= 0.005)
                    {
                        sw.Close();
                        Spcb30a.DELTAP1(LH0, RA1, YONGY, AP, ECC, YONGY0, PPP, M1, XMQ, PLD, out PN); 
                        fs = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
                        sw = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));
                    }
                    else PN = 0;
                }
                else
                {
                    // The support spacing is limited to the span; S is then 0 or (l0 − l2)/2 as
                    // computed at the start.
                    if (L2 >= LH0)
                    {
                        L2 = LH0;
                        S = 0;
                        if (XMQ >= 0.005)
                        {
                            sw.Close();
                            Spcb30a.DELTAQ(KS, S, L2, LH0, YONGY, AP, ECC, YONGY0, PPP, M1, XMQ, PLD, out PP); 
                            fs = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
                            sw = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));
                        }
                        else PP = 0;
                        if (PLD >= 0.005)
                        {
                            sw.Close();
                            Spcb30a.DELTAP(KS, S, L2, LH0, YONGY, AP, ECC, YONGY0, PPP, M1, XMQ, PLD, out PN); 
                            fs = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
                            sw = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));
                        }
                        else PN = 0;
                    }
                    else
                    {
                        S = (LH0 - L2) / 2;
                        if (XMQ >= 0.005)
                        {
                            sw.Close();
                            Spcb30a.DELTAQ(KS, S, L2, LH0, YONGY, AP, ECC, YONGY0, PPP, M1, XMQ, PLD, out PP); 
                            fs = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
                            sw = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));
                        }
                        else PP = 0;
                        if (PLD >= 0.005)
                        {
                            sw.Close();
                            Spcb30a.DELTAP(KS, S, L2, LH0, YONGY, AP, ECC, YONGY0, PPP, M1, XMQ, PLD, out PN); 
                            fs = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
                            sw = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));
                        }
                        else PN = 0;
                    }
                }
                sw2.WriteLine( " 6)验算拉杆的拉应力"); sw.WriteLine("6)验算拉杆的拉应力\\\\[5pt]");
                MU = 0.0;
                // The increments are multiplied by 1000 before dividing by A_p, so PP and PN are
                // in kN and MU ends up in N/mm²; for example, 651 − 150 = 501 plus 40 kN over 400
                // mm² gives 601 N/mm².
                if (XMQ > 0.005 && PLD < 0.005) { MU = PY1 + 1000.0 * PP / AP; sw2.WriteLine( " σp+△Nq/Ap={0,6:F1}+{1,12:F1}/{2,7:F1}={3,7:F1}N/mm^2", PY1, 1000.0 * PP, AP, MU); sw.WriteLine("$\\sigma_p+\\frac{{\\Delta N_q}}{{A_p}}={0,6:F1}+\\frac{{{1,12:F1} }}{{{2,7:F1} }}={3,7:F1}N/mm^2$\\\\[9pt]", PY1, 1000.0 * PP, AP, MU); }
                else if (XMQ < 0.005 && PLD > 0.005) { MU = PY1 + 1000.0 * PN / AP; sw2.WriteLine( " σp+△Np/Ap={0,6:F1}+{1,19:F1}/{2,7:F1}={3,19:F1}N/mm^2", PY1, 1000.0 * PN, AP, MU); sw.WriteLine("$\\sigma_p+\\frac{{\\Delta N_p}}{{A_p}}={0,6:F1}+\\frac{{{1,19:F1} }}{{{2,7:F1} }}={3,19:F1}N/mm^2$\\\\[9pt]", PY1, 1000.0 * PN, AP, MU); }
                else if(XMQ > 0.005 && PLD > 0.005) { MU = PY1 + 1000.0 * PP / AP + 1000.0 * PN / AP; sw2.WriteLine( " σp+△Nq/Ap+△Np/Ap={0,6:F1}+{1,12:F1}/{2,7:F1}+{3,7:F1}/{4,7:F1}={5,7:F1}N/mm^2", PY1, 1000.0 * PP, AP, 1000.0 * PN, AP, MU); sw.WriteLine("$\\sigma_p+\\frac{{\\Delta N_q}}{{A_p}}+\\frac{{\\Delta N_p}}{{A_p}}={0,6:F1}+\\frac{{{1,12:F1} }}{{{2,7:F1} }}+\\frac{{{3,12:F1} }}{{{4,7:F1} }}={5,7:F1}N/mm^2$\\\\[9pt]", PY1, 1000.0 * PP, AP, 1000.0 * PN, AP, MU); }
                else if(XMQ < 0.005 && PLD < 0.005) { MU = PY1; sw2.WriteLine( " σp+△Np/Ap={0,6:F1}+0/{1,7:F1}={2,7:F1}N/mm^2", PY1, AP, MU); sw.WriteLine("$\\sigma_p+\\frac{{\\Delta N_p}}{{A_p}}={0,6:F1}+\\frac{{0}}{{{1,7:F1} }}={2,7:F1}N/mm^2$\\\\[9pt]", PY1, AP, MU); }

                // The tie stress after the increments may not exceed σcon; otherwise the run ends
                // at out0.
                if (MU <= PY) { sw.WriteLine("$\\sigma_p+\\frac{{\\Delta N_q}}{{A_p}}\\leq \\sigma_{{con}}={0,6:F1}N/mm^2$满足要求\\\\[9pt]", PY); sw2.WriteLine( "  σp+△Nq/Ap≤σcon"); }
                else { sw.WriteLine("$\\sigma_p+\\frac{{\\Delta N_q}}{{A_p}}> \\sigma_{{con}}={0,6:F1}N/mm^2$不满足GB50367-2013式(7.3.1-2)要求\\\\[9pt]", PY); sw2.WriteLine( " σp+△Nq/Ap>σcon,考虑预应力损失后不满足GB50367-2013式(7.3.1-2)要求"); TXT = "σp+△Nq/Ap>σcon,考虑预应力损失后不满足GB50367-2013式(7.3.1-2)要求"; goto out0; }

                sw2.WriteLine( " 7)验算正截面承载力"); sw.WriteLine("7)验算正截面承载力\\\\[5pt]");
                sw.WriteLine("拉杆的拉力\\\\[5pt]");
                // Q is the tie force N in newtons.
                Q = MU * AP;
                sw.WriteLine("$N=(\\sigma_p+\\frac{{\\Delta N}}{{A_p}})A_p={0,6:F1}\\times{1,7:F1}\\times10^{{-3}}={2,7:F1}kN$\\\\[9pt]", MU, AP, Q / 1000);

                if (KS == 1)
                {
                    sw.WriteLine("预应力在跨中截面增加的受弯承载力\\\\[5pt]");
                    // The single-support check compares the prestress moment N·e_p·cos α in N·mm
                    // with the shortfall M − M_u0.
                    AMU1 = Q * M1 * Math.Cos(RA1);
                    sw2.WriteLine( " Mp=N×e_p×COSα={0,12:F1}×{1,8:F3}×COS({2,6:F3})={3,8:F2}kN·m", Q / 1000, M1 / 1000, RA1, AMU1 / 1e6);
                    sw.WriteLine("$M_p=Ne_pcos\\alpha={0,12:F1}\\times{1,8:F3}\\times cos({2,6:F3})={3,8:F2}kN\\bullet m$\\\\[9pt]", Q / 1000, M1 / 1000, RA1, AMU1 / 1e6);

                    sw.WriteLine("原梁受弯承载力与现作用弯矩的差距\\\\[5pt]");
                    // HXX is in N·mm, since XM2 is scaled by 1e6 before AMU0 is subtracted.
                    HXX = 1e6 * XM2 - AMU0; sw.WriteLine("$\\Delta M=M-M_{{u0}}={0,8:F2}-{1,8:F2}={2,8:F2}kN\\bullet m$\\\\[9pt]", XM2, AMU0 / 1e6, HXX / 1e6);
                    if (AMU1 >= HXX) { sw.WriteLine("$M_p\\geq \\Delta M$,\\ 满足正截面承载力要求\\\\[9pt]"); sw2.WriteLine( " Mp≥△M, 满足正截面承载力要求！"); }
                    else { sw.WriteLine("$M_p<\\Delta M$,\\ 不满足正截面承载力要求\\\\[9pt]"); sw2.WriteLine( " Mp<△M, 不满足正截面承载力要求！"); TXT = "Mp<△M, 不满足正截面承载力要求！"; goto out0; }
                }
                else
                {
                    sw.WriteLine("跨中截面弯矩\\\\[5pt]");
                    // Here AMU1 is in kN·m: the applied moment less N·e_p, with N·e_p converted
                    // from N·mm.
                    AMU1 = XM2 - Q * M1 / 1e6; sw.WriteLine("$M_p=M-Ne_p={0,12:F2}-{1,9:F1}\\times{2,9:F3}={3,8:F2}kN\\bullet m$\\\\[9pt]", XM2, Q / 1000, M1 / 1000, AMU1);
                    sw.WriteLine("受压区高度\\\\[5pt]");
                    if (IBF <= IB)
                    {
                        // M now flags the section case used for Mu below: 0 rectangular, 1
                        // flange-width rectangle, 2 second-type T.
                        M = 0;
                        PXX = (Q + FYD * AS - FYD * ASB) / (AHOF * PYED * IB);
                        sw.WriteLine("$x=\\frac{{N+f_yA_s-f'_yA'_s}}{{\\alpha_1f_cb}}=\\frac{{{0,9:F0}+{1,4:F0}\\times{2,7:F1}-{3,4:F0}\\times{4,7:F1} }}{{{5,4:F2}\\times{6,4:F1}\\times{7,4}}}={8,7:F1}mm$\\\\[9pt]",
                           Q, FYD, AS, FYD, ASB, AHOF, PYED, IB, PXX);
                    }
                    else
                    {
                        M = 1;
                        PXX = (Q + FYD * AS - FYD * ASB) / (AHOF * PYED * IBF);
                        sw.WriteLine("$x=\\frac{{N+f_yA_s-f'_yA'_s}}{{\\alpha_1f_cb'_f}}=\\frac{{{0,9:F0}+{1,4:F0}\\times{2,7:F1}-{3,4:F0}\\times{4,7:F1} }}{{{5,4:F2}\\times{6,4:F1}\\times{7,4}}}={8,7:F1}mm$\\\\[9pt]",
                            Q, FYD, AS, FYD, ASB, AHOF, PYED, IBF, PXX);
                        // A depth beyond the flange switches to the T-section balance over the
                        // web.
                        if (PXX > IHF)
                        {
                            M = 2;
                            sw.WriteLine("第2类T形梁,\\ 重求$x$\\\\[9pt]");
                            PXX = (Q + FYD * AS - FYD * ASB - AHOF * PYED * (IBF - IB) * IHF) / (AHOF * PYED * IB);
                            sw.WriteLine("$x=\\frac{N+f_yA_s-f'_yA'_s-\\alpha_1f_c(b'_f-b)h'_f}{\\alpha_1f_cb}$\\\\[9pt]");
                            sw.WriteLine("$=\\frac{{{0,9:F0}+{1,4:F0}\\times{2,7:F1}-{3,4:F0}\\times{4,7:F1}-{5,4:F2}\\times{6,4:F1}\\times({7,4}-{8,4})\\times{9,4}}}{{{10,4:F2}\\times{11,4:F1}\\times{12,4}}}$\\\\[9pt]",
                               Q, FYD, AS, FYD, ASB, AHOF, PYED, IBF, IB, IHF, AHOF, PYED, IB);
                            sw.WriteLine("$={0,7:F1}mm$\\\\[9pt]", PXX);
                        }
                    }
                    // The 2a' check only writes a message here. Its Mu formula is chosen below,
                    // and only for cases 0 and 1.
                    if (ASB > 0.01 && PXX < 2.0 * IAB)
                    { sw.WriteLine("$x<2a'={0,3}mm$\\\\[9pt]", IAB + IAB); sw2.WriteLine( " x={0,5:F1}<2a'={1,3}mm", PXX, IAB + IAB); }
                    else if (PXX <= 0.85 * ALFB * (IH - IA))
                        sw.WriteLine("$x\\leq \\xi_{{pb}} h_0=0.85\\times{0,5:F3}\\times{1,4}={2,6:F1}mm$\\\\[9pt]", ALFB, IH - IA, 0.85 * ALFB * (IH - IA));
                    else
                    {
                        sw.WriteLine("$x> \\xi_{{pb}} h_0=0.85\\times{0,5:F3}\\times{1,4}={2,6:F1}mm$\\\\[9pt]", ALFB, IH - IA, 0.85 * ALFB * (IH - IA));
                        PXX = 0.85 * ALFB * (IH - IA);
                        sw.WriteLine("外荷载和预应力共同作用下，$\\xi> \\xi_{{pb}}$,\\ 取$x=\\xi_{{pb}}h_0={0,8:F1}mm$\\\\[5pt]", PXX);
                        sw2.WriteLine( " 外荷载和预应力共同作用下，ξ>ξpb, 取x=ξpbH0={0,8:F1}mm", PXX);
                    }


                    sw.WriteLine("纵向力作用点至受拉钢筋中心距离\\\\[5pt]");
                    // e0 = M_p/N in mm: AMU1 in kN·m times 1e6 gives N·mm, which is divided by N
                    // in newtons.
                    PFX = 1e6 * AMU1 / Q; sw.WriteLine("$e_0=\\frac{{M_p}}{{N}}=\\frac{{{0,12:F3}\\times10^6}}{{{1,9:F0} }}={2,12:F1}mm,\\ e_a=0$\\\\[9pt]", AMU1, Q, PFX);
                    // PPP is reused for e = e0 + h/2 − a. IH/2 is integer division, so h = 601
                    // contributes 300.
                    PPP = PFX + IH / 2 - IA; sw.WriteLine("$e=e_0+h/2-a={0,12:F1}+{1,4}/2-{2,3}={3,12:F1}mm$\\\\[9pt]", PFX, IH, IA, PPP);
                    sw.WriteLine("验算正截面承载力：\\\\[5pt]");
                    // AMU1 becomes N·e in N·mm, the demand that Mu must meet.
                    AMU1 = Q * PPP; sw.WriteLine("$Ne={0,12:F0}\\times{1,12:F1}={2,12:F2}\\times10^6N\\bullet m$\\\\[9pt]", Q, PPP, AMU1 / 1e6);

                    if (M == 0)
                    {
                        if (ASB > 0.01 && PXX < 2.0 * IAB)
                        {
                            AMU = FYD * AS * (IH - IA - IAB) + PY * AP * (IH + IAP - IAB);
                            sw.WriteLine("$M_u=f_yA_s(h_0-a')+\\sigma_pA_p(h_p-a')$\\\\[9pt]");
                            sw.WriteLine("$={0,5:F1}\\times{1,8:F1}\\times({2,4}-{3,3})+{4,6:F1}\\times{5,8:F1}\\times({6,4}-{7,3})={8,12:F2}kN\\bullet m$\\\\[9pt]",
                                FYD, AS, IH - IA, IAB, PY, AP, IH + IAP, IAB, AMU / 1e6);
                            sw2.WriteLine( " Mu=Fy×As×(h0-a')+σp×Ap×(hp-a')");
                            sw2.WriteLine( " ={0,5:F1}×{1,7:F1}×({2,4}-{3,3})+{4,7:F1}×{5,7:F1}×({6,4}-{7,3})={8,12:F2}kN·m", FYD, AS, IH - IA, IAB, PY, AP, IH + IAP, IAB, AMU / 1e6);
                        }
                        else
                        {
                            // Unlike the earlier capacity steps, Mu here is taken about the
                            // tension steel (h0) rather than the tie level.
                            AMU = AHOF * PYED * IB * PXX * (H0 - 0.5 * PXX) + FYD * ASB * (H0 - IAB);
                            sw.WriteLine("$M_u=\\alpha_1f_cbx(h_0-x/2)+f'_yA'_s(h_0-a')$\\\\[9pt]");
                            sw.WriteLine("$={0,4:F2}\\times{1,4:F1}\\times{2,4}\\times{3,7:F1}\\times({4,4}-{5,7:F1}/2)+{6,4:F0}\\times{7,7:F1}\\times({8,4}-{9,3})$\\\\[9pt]",
                                AHOF, PYED, IB, PXX, IH - IA, PXX, FYD, ASB, IH - IA, IAB);
                            sw.WriteLine("$={0,12:F2}\\times10^6N\\bullet m$\\\\[9pt]", AMU / 1e6);
                            sw2.WriteLine( " Mu=α1Fcbx(h0-x/2)+F'yA's(h0-a')={0,12:F2}kN·m", AMU / 1e6);
                        }
                    }
                    else if (M == 1)
                    {
                        if (ASB > 0.01 && PXX < 2.0 * IAB)
                        {
                            AMU = FYD * AS * (IH - IA - IAB) + PY * AP * (IH + IAP - IAB);
                            sw.WriteLine("$M_u=f_yA_s(h_0-a')+\\sigma_pA_p(h_p-a')$\\\\[9pt]");
                            sw.WriteLine("$={0,5:F1}\\times{1,8:F1}\\times({2,4}-{3,3})+{4,6:F1}\\times{5,8:F1}\\times({6,4}-{7,3})={8,12:F2}kN\\bullet m$\\\\[9pt]",
                                FYD, AS, IH - IA, IAB, PY, AP, IH + IAP, IAB, AMU / 1e6);
                            sw2.WriteLine( " Mu=Fy×As×(h0-a')+σp×Ap×(hp-a')");
                            sw2.WriteLine( " ={0,5:F1}×{1,7:F1}×({2,4}-{3,3})+{4,7:F1}×{5,7:F1}×({6,4}-{7,3})={8,12:F2}kN·m", FYD, AS, IH - IA, IAB, PY, AP, IH + IAP, IAB, AMU / 1e6);
                        }
                        else
                        {
                            AMU = AHOF * PYED * IBF * PXX * (H0 - 0.5 * PXX) + FYD * ASB * (H0 - IAB);
                            sw.WriteLine("$M_u=\\alpha_1f_cb'_fx(h_0-x/2)+f'_yA'_s(h_0-a')$\\\\[9pt]");
                            sw.WriteLine("$={0,4:F2}\\times{1,4:F1}\\times{2,4}\\times{3,7:F1}\\times({4,4}-{5,7:F1}/2)+{6,4:F0}\\times{7,7:F1}\\times({8,4}-{9,3})$\\\\[9pt]",
                                AHOF, PYED, IBF, PXX, IH - IA, PXX, FYD, ASB, IH - IA, IAB);
                            sw.WriteLine("$={0,12:F2}\\times10^6N\\bullet m$\\\\[9pt]", AMU / 1e6);
                            sw2.WriteLine( " Mu=α1×Fc×b'f×x(h0-x/2)+F'y×A's(h0-a')={0,12:F2}kN·m", AMU / 1e6);
                        }
                    }
                    else if (M == 2)
                    {
                        // Second-type T: web and flange-overhang blocks, each about h0, plus the
                        // compression steel.
                        AMU = AHOF * PYED * (IB * PXX * (H0 - 0.5 * PXX) + (IBF - IB) * IHF * (H0 - 0.5 * IHF)) + FYD * ASB * (H0 - IAB);
                        sw.WriteLine("$M_u=\\alpha_1f_c[bx(h_0-x/2)+(b'_f-b)h'_f(h_0-h'_f/2)]+f'_yA'_s(h_0-a')$\\\\[9pt]");
                        sw.WriteLine("$={0,4:F2}\\times{1,4:F1}\\times[{2,4}\\times{3,7:F1}\\times({4,4}-{5,7:F1}/2)+({6,4}-{7,4})\\times{8,4}\\times({9,4}-{10,3}/2)]$\\\\[9pt]",
                            AHOF, PYED, IB, PXX, IH - IA, PXX, IBF, IB, IHF, IH - IA, IHF);
                        sw.WriteLine("$+{0,4:F0}\\times{1,7:F1}\\times({2,4}-{3,3})={4,12:F2}\\times10^6N\\bullet m$\\\\[9pt]", FYD, ASB, IH - IA, IAB, AMU / 1e6);
                        sw2.WriteLine( " Mu=α1Fc[bx(h0-x/2)+(b'f-b)h'f(h0-h'f/2)]+F'yA's(h0-a')={0,12:F2}kN·m", AMU / 1e6);
                    }
                    // Mu and Ne are both in N·mm; falling short ends the run at out0.
                    if (AMU >= AMU1) { sw2.WriteLine( " Mu≥Ne, 满足正截面承载力要求"); sw.WriteLine("$M_u\\geq Ne$,\\ 满足正截面承载力要求\\\\[9pt]"); }
                    else { sw.WriteLine("$M_u<Ne$,\\ 不满足正截面承载力要求\\\\[9pt]"); sw2.WriteLine( " Mu<Ne, 不满足正截面承载力要求！"); TXT = "Mu<Ne, 不满足正截面承载力要求！"; goto out0; }
                }

                sw.WriteLine("8)验算梁的挠度：\\\\[5pt]");
                sw2.WriteLine( " 8)验算梁的挠度：");
                // f1 = 5·M0k·l²/(48·B1) with B1 = 0.5·E_cI_0, hence the 24. The 1e-3 turns
                // kN·m·mm²/(kN·m²) into mm; for example, 100 kN·m, 6000 mm and 50000 kN·m² give 15
                // mm.
                if (KL == 0)
                {
                    sw.WriteLine("加固前梁无裂缝，取$B_1=0.5E_cI_0$\\\\[9pt]");
                    PP = 5.0 * XM0 * 1e-3 * LH0 * LH0 / (24.0 * YONGY0);
                    sw.WriteLine("加固前简支梁在原荷载标准值作用下跨中挠度($B_1=0.5E_cI_0$)\\\\[9pt]");
                    sw2.WriteLine( " 加固前简支梁在原荷载标准值作用下跨中挠度(B1=0.5E_cI_0),f1={0,6:F2}mm", PP);
                    sw.WriteLine("$f_1=\\frac{{5M_0l^2}}{{48B_1}}=\\frac{{5\\times{0,9:F2}\\times{1,5}^2}}{{48\\times0.5\\times{2,15:F1} }}={3,6:F2}mm$\\\\[9pt]",
                        XM0, LH0, YONGY0, PP);
                }
                else
                {
                    sw.WriteLine("加固前梁有裂缝，取($B_1=0.35E_cI_0$)\\\\[9pt]");
                    // A cracked beam uses B1 = 0.35·E_cI_0, giving 48 × 0.35 = 16.8 in the
                    // denominator.
                    PP = 5.0 * XM0 * 1e-3 * LH0 * LH0 / (48.0 * 0.35 * YONGY0);
                    sw.WriteLine("加固前简支梁在原荷载标准值作用下跨中挠度($B_1=0.35E_cI_0$)\\\\[9pt]");
                    sw2.WriteLine( " 加固前简支梁在原荷载标准值作用下跨中挠度(B1=0.35E_cI_0),f1={0,6:F2}mm", PP);
                    sw.WriteLine("$f_1=\\frac{{5M_0l^2}}{{48B_1}}=\\frac{{5\\times{0,9:F2}\\times{1,5}^2}}{{48\\times0.35\\times{2,15:F1} }}={3,6:F2}mm$\\\\[9pt]",
                        XM0, LH0, YONGY0, PP);
                }
                if (KS == 1)
                {
                    // Camber N·e_p·l²/(12·B_p) with B_p = 0.75·E_cI_0. 9e9 is 12 × 0.75 times 1e9,
                    // the number of N·mm² in one kN·m², so YP comes out in mm.
                    sw.WriteLine("预应力引起的反拱：跨中单支撑点($B_p=0.75E_cI_0$)\\\\[9pt]"); YP = Q * M1 * LH0 * LH0 / (9e9 * YONGY0); sw.WriteLine("$f_p=\\frac{{Ne_pl^2}}{{12B_p}}=\\frac{{{0,12:F2}\\times{1,6:F1}\\times{2,5}^2}}{{12\\times0.75\\times{3,15:F1}\\times10^9}}={4,9:F2}mm$\\\\[9pt]", Q, M1, LH0, YONGY0, YP);
                    sw2.WriteLine( " 预应力引起的反拱：跨中单支撑点,fp={0,9:F2}mm\\\\[9pt]", YP);
                }
                else if (KS == 2)
                {
                    sw.WriteLine("预应力引起的反拱：跨内双支撑点($B_p=0.75E_cI_0$)\\\\[9pt]"); sw.WriteLine("$f_p=\\frac{Ne_p(2l^2_1+6l_1l_3+3l^2_3)}{6B_p}$\\\\[9pt]");
                    // Two-support camber uses l1 = S and l3 = L3; 4.5e9 is 6 × 0.75 × 1e9.
                    YP = Q * M1 * (2.0 * S * S + 6.0 * S * L3 + 3.0 * L3 * L3) / (4.5e9 * YONGY0);
                    sw.WriteLine("$=\\frac{{{0,12:F2}\\times{1,6:F1}\\times(2\\times{2,5}^2+6\\times{3,5}\\times{4,5}+3\\times{5,5}^2)}}{{6\\times0.75\\times{6,15:F1}\\times10^9}}={7,9:F2}mm$\\\\[9pt]",
                        Q, M1, S, S, L3, L3, YONGY0, YP); sw.WriteLine("预应力引起的反拱：跨内双支撑点,\\ $f_p={0,9:F2}mm$\\\\[9pt]", YP);
                }
                else
                {
                    // With no support, the denominator 8 × 0.75 × 1e9 gives 6e9.
                    sw.WriteLine("预应力引起的反拱：跨内无支撑点($B_p=0.75E_cI_0$)\\\\[9pt]"); YP = Q * M1 * LH0 * LH0 / (6e9 * YONGY0);
                    sw.WriteLine("$f_p=\\frac{{Ne_pl^2}}{{8B_p}}=\\frac{{{0,12:F2}\\times{1,6:F1}\\times{2,5}^2}}{{8\\times0.75\\times{3,15:F1}\\times10^9}}={4,9:F2}mm$\\\\[9pt]", Q, M1, LH0, YONGY0, YP); sw.WriteLine("预应力引起的反拱：跨内无支撑点,\\ $f_p={0,9:F2}mm$\\\\[9pt]", YP);
                }
                if (KS == 1 || KS == 2)
                {
                    // An end eccentricity e1 of 0.1 mm or less is ignored. Otherwise its camber
                    // N·e1·l²/(8·B_p) is added with its sign, so an anchor above the centroid
                    // reduces fp.
                    if (Math.Abs(PY2) <= 0.1)
                    {
                        sw.WriteLine("梁端预应力筋高度到截面重心距离$e_1$不大于0.1mm，其引起的反拱不考虑\\\\[9pt]"); sw2.WriteLine( " 梁端预应力筋高度到截面重心距离e1不大于0.1mm，其引起的反拱不考虑");
                    }
                    else
                    {
                        sw.WriteLine("梁端预应力筋高度到截面重心距离$e_1={0,8:F1}mm$，考虑其引起的反拱\\\\[9pt]", PY2); sw2.WriteLine( " 梁端预应力筋高度到截面重心距离e1={0,8:F1}mm，考虑其引起的反拱", PY2);
                        YP1 = Q * PY2 * LH0 * LH0 / (6.0e9 * YONGY0);
                        sw.WriteLine("$f_p=\\frac{{Ne_1l^2_0}}{{8B_p}}=\\frac{{{0,12:F2}\\times({1,9:F1})\\times{2,5}^2}}{{8\\times0.75\\times{3,15:F1}\\times10^9}}={4,9:F2}mm$\\\\[9pt]",
                            Q, PY2, LH0, YONGY0, YP1); sw.WriteLine("预应力引起的反拱$f_p+f_{{p1}}={0,6:F2}+({1,6:F2})={2,6:F2}mm$\\\\[9pt]", YP, YP1, YP + YP1);
                       sw2.WriteLine( " 预应力引起的反拱fp+fp1={0,6:F2}+({1,6:F2})={2,6:F2}mm", YP, YP1, YP + YP1); YP += YP1;
                    }
                }
                // The added-load deflection uses B2 = B_p. Each branch fixes its own thresholds
                // for calling a load present.
                if (XMQ > 0.001 && PLD < 0.01)
                {
                    sw.WriteLine("新增均布荷载标准值作用对梁产生的弯矩\\\\[5pt]");
                    // M_k2 = Δq·l²/(1.5 × 8), hence /12, with 1e-6 converting mm² to m².
                    AMU1 = XMQ * LH0 * LH0 * 1e-6 / 12.0; sw.WriteLine("$M_{{k2}}=\\frac{{\\Delta ql^2}}{{\\gamma_Q8}}=\\frac{{{0,7:F2}\\times{1,5:F2}^2}}{{1.5\\times 8}}={2,9:F2}kN\\bullet m$\\\\[9pt]", XMQ, 1e-3 * LH0, AMU1);
                    sw.WriteLine("加固结束后，在新增均布荷载作用下梁产生的挠度($B_2=B_p$)\\\\[9pt]");
                    // 5·M·l²/(48 × 0.75 × 1e9·B) gives 36e9; AMU1 × 1e6 turns kN·m into N·mm.
                    YP2 = 5.0 * AMU1 * 1e6 * LH0 * LH0 / (36e9 * YONGY0); sw.WriteLine("$f_2=\\frac{{5M_{{k2}}l^2}}{{48B_2}}=\\frac{{5\\times{0,7:F2}\\times10^6\\times{1,5}^2}}{{48\\times0.75\\times{2,15:F1}\\times10^9}}={3,6:F2}mm$\\\\[9pt]", AMU1, LH0, YONGY0, YP2);
                    sw2.WriteLine( " 加固结束后，在新增均布荷载作用下梁产生的挠度,f2={0,6:F2}mm", YP2);
                }
                else if (XMQ < 0.001 && PLD >= 0.01)
                {
                    sw.WriteLine("新增集中荷载标准值作用对梁产生的弯矩\\\\[5pt]");
                    // M_k2 = ΔP·l/(4 × 1.5), hence /6, with 1e-3 converting mm to m.
                    AMU1 = PLD * LH0 * 1e-3 / 6.0; sw.WriteLine("$M_{{k2}}=\\frac{{\\Delta Pl}}{{4\\gamma_Q}}=\\frac{{{0,7:F2}\\times{1,5:F2} }}{{4\\times 1.5}}={2,9:F2}kN\\bullet m$\\\\[9pt]", PLD, 1e-3 * LH0, AMU1);
                    sw.WriteLine("加固结束后，在新增集中荷载作用下梁产生的挠度($B_2=B_p$)\\\\[9pt]");
                    // M·l²/(12 × 0.75 × 1e9·B) gives 9e9.
                    YP2 = AMU1 * 1e6 * LH0 * LH0 / (9e9 * YONGY0); sw.WriteLine("$f_2=\\frac{{M_{{k2}}l^2}}{{12B_2}}=\\frac{{{0,7:F2}\\times10^6\\times{1,5}^2}}{{12\\times0.75\\times{2,15:F1}\\times10^9}}={3,6:F2}mm$\\\\[9pt]", AMU1, LH0, YONGY0, YP2);
                    sw2.WriteLine( " 加固结束后，在新增集中荷载作用下梁产生的挠度,f2={0,6:F2}mm", YP2);
                }
                else if (XMQ >= 0.001 && PLD >= 0.01)
                {
                    sw.WriteLine("新增均布和集中荷载作用对梁产生的弯矩\\\\[5pt]");
                    AMU1 = XMQ * LH0 * LH0 * 1e-6 / 12.0 + PLD * LH0 * 1e-3 / 6.0; sw.WriteLine("$M_{{k2}}=\\frac{{\\Delta ql^2}}{{\\gamma_Q8}}+\\frac{{\\Delta Pl}}{{\\gamma_Q4}}=\\frac{{{0,7:F2}\\times{1,5:F2}^2}}{{1.5\\times 8}}+\\frac{{{2,7:F2}\\times{3,5:F2} }}{{1.5\\times 4}}={4,9:F2}kN\\bullet m$\\\\[9pt]", XMQ, 1e-3 * LH0, PLD, 1e-3 * LH0, AMU1);
                    sw.WriteLine("加固结束后，在新增均布和集中荷载作用下梁产生的挠度($B_2=B_p$)\\\\[9pt]");
                    // AMU1 is reset to the uniform-load moment alone so the two deflection parts
                    // can be summed separately.
                    AMU1 = XMQ * LH0 * LH0 * 1e-6 / 12.0; XMP = PLD * LH0 * 1e-3 / 6.0; YP2 = 5.0 * AMU1 * 1e6 * LH0 * LH0 / (36e9 * YONGY0) + XMP * 1e6 * LH0 * LH0 / (9e9 * YONGY0);
                    sw.WriteLine("$f_2=\\frac{5M_{k2q}l^2}{48B_2}+\\frac{M_{k2P}l^2}{12B_2}$\\\\[9pt]");
                    sw.WriteLine("$=\\frac{{5\\times{0,7:F2}\\times10^6\\times{1,5}^2}}{{48\\times0.75\\times{2,9:F1}\\times10^9}}+\\frac{{{3,7:F2}\\times10^6\\times{4,5}^2}}{{12\\times0.75\\times{5,15:F1}\\times10^9}}$\\\\[9pt]", AMU1, LH0, YONGY0, XMP, LH0, YONGY0);
                    // PY and PY1 are reused only to print the two deflection parts; neither is
                    // read again afterwards.
                    PY = 5.0 * AMU1 * 1e6 * LH0 * LH0 / (36e9 * YONGY0); PY1 = XMP * 1e6 * LH0 * LH0 / (9e9 * YONGY0);
                    sw.WriteLine("$={0,7:F2}+{1,7:F2}={2,6:F2}mm$\\\\[9pt]", PY, PY1, YP2);
                    sw2.WriteLine( " 加固结束后，在新增均布和集中荷载作用下梁产生的挠度,f2={0,6:F2}mm", YP2);
                }
                else
                {
                    YP2 = 0.0; sw.WriteLine("无新增均布和集中荷载,\\ $f_2=0.00mm$\\\\[5pt]");
                }
                // The final deflection is f1 − fp + f2, with the camber subtracted.
                sw2.WriteLine( " 梁加固后的挠度为：f=f1-fp+f2={0,7:F2}-({1,7:F2})+{2,7:F2}={3,7:F2}mm", PP, YP, YP2, PP - YP + YP2);
                sw.WriteLine("梁加固后的挠度为：\\\\[9pt]"); 
                // f/l0 is printed as 1/(l0/f); a net deflection of zero makes this ratio infinite.
                sw.WriteLine("$f=f_1-f_p+f_2={0,7:F2}-({1,7:F2})+{2,7:F2}={3,7:F2}mm,\\ f/l_0=1/{4,12:F1}$\\\\[9pt]", PP, YP, YP2, PP - YP + YP2, LH0 / (PP - YP + YP2));
                TXT = string.Format("加固后满足承载力要求，挠度为：f={0,7:F2}mm,f/lo=1/{1:F1}",PP-YP+YP2,(LH0/(PP-YP+YP2)));
            }
// Every early stop lands here with both writers open; TXT carries the last status message set
// along the way, or a blank if none was set.
out0:
            StaticParameter.TXT = TXT;
            // The closing LaTeX command is appended on every path, including early stops, before
            // both writers are closed.
            sw.WriteLine("\\end{document}");
            sw2.Close(); sw.Close();
        }
    }
}

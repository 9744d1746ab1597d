/*
 * Checks the shear capacity of a beam strengthened with bonded fiber strips. The working is
 * written twice: a plain-text trail appended to text8.tex and a LaTeX report appended to temp9.tex
 * in GB2312. RALLAREN0303 first echoes the inputs, then checks the section-size limit, then the
 * capacity of the unstrengthened beam. Only when both leave a shortfall does it size the strip
 * spacing and recompute the strengthened capacity. The local flag finished skips the later stages
 * once a verdict is reached, and every path stores a one-line verdict in
 * RalreLor.StaticParameter.TXT before the LaTeX document is ended. Material strengths and fiber
 * properties come from RalreLor lookups keyed by the integer grade codes.
 */
using System;
using System.IO;

namespace CALLAREL
{
    internal class Sdbbv303
    {
        /// <summary>
        /// Lengths are in mm, strengths in MPa and forces in kN except where noted. ICS is used
        /// both as f_cu,k and as the key for the f_c lookup, and ITHE and JBETA are angles in
        /// degrees. Parameters are passed by value, so the reassignments of JZB and JSF below stay
        /// local to this call.
        /// </summary>
        public static void RALLAREN0303(string NMGJ, int IB, int IH, int IHF, int IA, int ICS, int ISS, int JSS, int ISF, int ITHE,
                           int IDG, int JZS, int JS, int JBETA, int JBF, int KEY, int NF, int JSF, int JZB, int JZT,
                           double ASB, double GAM0, double PSICS, double PJL, double TF, double VD2)
        {
            {
                double T, FCD, VBD, VCD, VU0, PSICS1, KVI, FSDYD, ES, REFESU, REFES;

                // T is the area looked up for stirrup diameter code IDG and is printed as Asv1;
                // the stirrup-ratio step repeats the same lookup.
                T = RalreLor.Rcmjpj1.FASGJ(IDG);
                double SIGMAF, SFMAX, MFC, MEFS, VU0A;
                double S = ICS * 1.0;
                FCD = RalreLor.Rallaren0.GETFCD(S);
                double FY = RalreLor.RcmTROS0.GETFSD(ISS);
                double FYV = RalreLor.RcmTROS0.GETFSD(JSS);
                double FU, FUK, EFU, EFUK, EF1, KK;
                double H0 = IH * 1.0;
                // h0 = h − a in mm. Later formulas recompute IH − IA inline instead of reusing
                // H01.
                var H01 = IH - IA;
                double B = IB * 1.0;
                // The true argument appends, so each run adds to whatever text8.tex already holds;
                // the file is never cleared here.
                using (StreamWriter SW = new StreamWriter("text8.tex", true))
                {
                    SW.WriteLine($" b={B,7:F0}; h={H0,7:F0}; h0={H01,7:F1}mm;箍筋{JZS,2}肢,直径={IDG,2} mm; Asv1={T,5:F1} mm^2");
                    SW.WriteLine($" C{ICS,2}; Fc={FCD,5:F1}; 弯筋Fsd={FY,6:F0}; 箍筋Fsv={FYV,6:F0}; 纤维带ISF={ISF,6}MPa; s={JS,4} mm");
                    var STITLE1 = "粘纤维带梁受剪承载力复核";
                    // The header uses today's date and the shared KEYID and NMGJ from
                    // StaticParameter, not this method's own NMGJ parameter.
                    RalreLor.Swritex.TEXHEADD(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, RalreLor.StaticParameter.KEYID, RalreLor.StaticParameter.NMGJ, STITLE1);
                    Sdbfigtex.TEXFIG203(305, IB, IH);
                    // On .NET Core and later, Encoding.GetEncoding("GB2312") throws unless a
                    // code-pages encoding provider has been registered.
                    using (StreamWriter SW6 = new StreamWriter("temp9.tex", true, System.Text.Encoding.GetEncoding("GB2312")))
                    {
                        SW6.WriteLine("四、输入信息\\\\");
                        SW6.WriteLine("1、原构件信息\\\\");
                        SW6.WriteLine("\\begin{tabbing}");
                        SW6.WriteLine("\\hspace{{4em}}\\=\\ 截面宽度：\\ $b={0,4}mm$\\\\", IB);
                        SW6.WriteLine("\\>截面高度：  \\ $h={0,4}mm$\\\\", IH);
                        SW6.WriteLine("\\>受拉钢筋合力点至砼近边距离：\\ $a={0,3}mm$\\\\", IA);
                        SW6.WriteLine("\\>混凝土强度等级：\\ C{0,2}\\\\", ICS);
                        SW6.WriteLine("\\>纵向受拉钢筋配筋百分率$P=100\\rho={0,7:F3}$\\\\", PJL);
                        // Bent-bar grades up to 235 print with the R prefix and higher grades with
                        // HRB; the stirrup test below uses 310 as its cut-off instead.
                        if (ISS <= 235)
                        {
                            SW6.WriteLine("\\>弯起筋强度等级：  \\ R{0,3}\\\\", ISS);
                        }
                        else
                        {
                            SW6.WriteLine("\\>弯起筋强度等级：  \\ HRB{0,3}\\\\", ISS);
                        }

                        if (JSS <= 310)
                        {
                            SW6.WriteLine("\\>箍筋强度等级：  \\ R{0,3}\\\\", JSS);
                        }
                        else
                        {
                            SW6.WriteLine("\\>箍筋强度等级：  \\ HRB{0,3}\\\\", JSS);
                        }

                        // Diameter code 7 is shown as 6.5 mm in the report; every other code
                        // prints as the diameter itself.
                        if (IDG == 7)
                        {
                            SW6.WriteLine($"\\>原箍筋肢数：\\ {JZS,2},直径：\\ {6.5,2}mm,间距：\\ {JS,3}mm\\\\");
                        }
                        else
                        {
                            SW6.WriteLine($"\\>原箍筋肢数：\\ {JZS,2},直径：\\ {IDG,2}mm,间距：\\ {JS,3}mm\\\\");
                        }

                        SW6.WriteLine("\\end{tabbing}");
                        SW6.WriteLine("2、加固信息\\\\");
                        // This tabbing environment is left open when SW6 is disposed. The next
                        // block reopens temp9.tex and closes it after the strip lines, so the two
                        // blocks must run in this order.
                        SW6.WriteLine("\\begin{tabbing}");
                    }
                }

                // TXT collects the verdict, and finished stops the later stages once a verdict is
                // reached.
                string TXT = string.Empty;
                bool finished = false;

                // Looks up the fiber properties for code ISF. Only EF1 (printed as E_f), FU
                // (printed as f_fk) and EFU (printed as ε_f,max) are used below.
                RalreLor.ScsbmF.WRITEFB2(ISF, out EF1, out FUK, out EFU, out FU, out EFUK);
                // temp9.tex is reopened only after SW6 has been disposed. StreamWriter opens its
                // file with read-only sharing, so a second writer on the same path while the first
                // was still open would throw an IOException.
                using (StreamWriter SW2 = new StreamWriter("temp9.tex", true, System.Text.Encoding.GetEncoding("GB2312")))
                using (StreamWriter SW1 = File.AppendText("text8.tex"))
                {
                    SW2.WriteLine("\\>纤维布层数：\\ $n_f={0,2}$\\\\", NF);
                    SW2.WriteLine("\\>单层纤维布厚：\\ $t_f={0,7:F3}mm$\\\\", TF);
                    SW2.WriteLine("\\>纤维布宽：\\ $b_f={0,5}mm$\\\\", JBF);
                    SW2.WriteLine("\\>一般U形箍,\\ 与原构件斜裂缝有关的系数$\\psi_{{cs}}={0,5:F3}$\\\\", PSICS);
                    SW2.WriteLine("\\>加固纤维带间距$s_f={0,4}mm$\\\\", JSF);
                    SW2.WriteLine("\\end{tabbing}");
                    SW2.WriteLine("3、荷载信息\\\\");
                    SW2.WriteLine("\\begin{tabbing}");
                    SW2.WriteLine("\\hspace{{4em}}\\=\\ 桥梁结构的重要性系数$\\gamma_0={0,8:F1}$\\\\", GAM0);
                    SW1.WriteLine($" 桥梁结构的重要性系数γ0={GAM0,4:F1},非抗震设计");
                    SW2.WriteLine("\\hspace{{4em}}\\=\\ 加固后由后期恒载等引起的剪力组合设计值$V_{{d2}}={0,7:F2}kN$\\\\", VD2);
                    SW2.WriteLine("\\end{tabbing}");
                    SW2.WriteLine("五、计算系数\\\\");
                    SW2.WriteLine("\\hspace{{2em}}1、原混凝土抗压强度$f_{{c}}={0,4:F1}MPa$\\\\", FCD);
                    SW2.WriteLine("\\hspace{{2em}}2、原弯起筋抗拉强度$f_{{sd}}={0,4:F0}MPa$\\\\", FY);
                    SW2.WriteLine("\\hspace{{2em}}3、原箍筋抗拉强度$f_{{sv}}={0,4:F0}MPa$\\\\", FYV);
                    SW2.WriteLine("六、计算\\\\");
                    SW2.WriteLine("1、原截面抗剪承载力复核\\\\[9pt]");
                    SW2.WriteLine("截面有效高度\\\\[9pt]");
                    SW2.WriteLine("$h_0=h-a_s={0,4}-{1,3}={2,4}mm$\\\\[9pt]", IH, IA, IH - IA);
                    // Only zero counts as no flange. Any nonzero IHF sets α3 = 1.1, and KK carries
                    // α1·α3 into both shear formulas.
                    if (IHF == 0)
                    {
                        SW2.WriteLine("对于简支梁$\\alpha_1=1.0$,\\ 截面无受压翼缘$\\alpha_3=1.0$\\\\[9pt]");
                        KK = 1.0;
                    }
                    else
                    {
                        SW2.WriteLine("对于简支梁$\\alpha_1=1.0$,\\ 截面有受压翼缘$\\alpha_3=1.1$\\\\[9pt]");
                        KK = 1.1;
                    }

                    SW2.WriteLine("由CJJ/T239-2016式(6.2.7)\\\\[5pt]");
                    // This is the section-size limit in kN: with f_cu,k in MPa and b and h0 in mm,
                    // the 0.51e-3 factor yields kN. Example: ICS=30, IB=250, h0=460 gives 0.00051
                    // × 5.477 × 250 × 460 ≈ 321.2 kN.
                    VU0 = 0.00051 * Math.Sqrt(ICS) * IB * (IH - IA);
                    SW2.WriteLine("$0.51\\times10^{{-3}}\\sqrt{{f_{{cu,k}}}}bh_{{0}}=0.51\\times10^{{-3}}\\times\\sqrt{{{0,2}}}\\times{1,4}\\times{2,4}={3,8:F1}kN$\\\\[9pt]",
                               ICS, IB, IH - IA, VU0);
                    SW1.WriteLine($" 0.51×0.001×√{{Fcu,k}}×b×h0=0.00051×√{{{ICS,2}}}×{IB,4}×{IH - IA,4}={VU0,8:F1}kN");
                    // A demand equal to the limit passes. A failure sets finished, so neither the
                    // original-capacity check nor the design stage runs, and the report goes
                    // straight to its closing line.
                    if (GAM0 * VD2 <= VU0)
                    {
                        SW2.WriteLine("$\\gamma_0V_d={0,7:F2}\\leq 0.51\\times10^{{-3}}\\sqrt{{f_{{cu,k}}}}bh_{{0}}$,\\ 满足加固后截面尺寸要求。\\\\[9pt]",
                                     GAM0 * VD2);
                        SW1.WriteLine($" γ0×Vd≤0.51×0.001×√{{Fcu,k}}×b×h0, 满足加固后截面尺寸要求。");
                    }
                    else
                    {
                        SW2.WriteLine("$\\gamma_0V_d={0,7:F2}> 0.51\\times10^{{-3}}\\sqrt{{f_{{cu,k}}}}bh_{{0}}$,\\ 不满足加固后截面尺寸要求。\\\\[9pt]", GAM0 * VD2);
                        SW1.WriteLine($" γ0×Vd＞0.51×0.001×√{{Fcu,k}}×b×h0, 加固后，不满足截面尺寸要求。");
                        TXT = $"加固后，不满足截面尺寸要求。";
                        finished = true;
                    }

                    // These start at zero because the design stage reads PSICS1 and REFESU from
                    // the original-capacity stage, and the compiler needs them definitely assigned
                    // on paths where that stage is skipped.
                    PSICS1 = 0;
                    REFESU = 0;
                    VCD = 0;
                    VBD = 0;

                    if (!finished)
                    {
                        // P is the longitudinal reinforcement percentage, capped at 2.5 for the (2
                        // + 0.6P) term; for example, P = 3.1 is used as 2.5.
                        PSICS1 = PJL;
                        if (PSICS1 > 2.5)
                            PSICS1 = 2.5;

                        // Stirrup ratio ρ_sv = legs × leg area / (b × s_v). For example, 2 legs of
                        // 50.3 mm² at 200 mm in a 250 mm web give 100.6 / 50000 = 0.002012. The
                        // divisor is a double, so JS = 0 yields infinity rather than an exception.
                        REFESU = (JZS * RalreLor.Rcmjpj1.FASGJ(IDG)) / (IB * JS * 1.0);
                        SW2.WriteLine("箍筋配筋率$\\rho_{{sv}}=\\frac{{A_{{sv}}}}{{bs_v}}=\\frac{{{0,6:F1} }}{{{1,4}\\times{2,4}}}={3,7:F5}$\\\\[9pt]",
                                   JZS * RalreLor.Rcmjpj1.FASGJ(IDG), IB, JS, REFESU);
                        SW1.WriteLine($" 箍筋配筋率ρsv=Asv/{{b×sv}}={JZS * RalreLor.Rcmjpj1.FASGJ(IDG),6:F1}/{{{IB,4}×{JS,4}}}={REFESU,7:F5}");
                        SW2.WriteLine("由JTG\\ D62-2004式(5.2.7-2)\\\\[5pt]");
                        // Original concrete-plus-stirrup capacity in kN. Continuing the example
                        // with KK=1, P=1.5 and FYV=280: 2.9 × 5.477 × 0.002012 × 280 ≈ 8.95, whose
                        // root is ≈ 2.99; multiplied by 0.45e-3 × 250 × 460 = 51.75, this gives ≈
                        // 154.8 kN.
                        VCD = 0.45 * KK * 0.001 * IB * (IH - IA) * Math.Sqrt((2 + 0.6 * PSICS1) * Math.Sqrt(ICS) * REFESU * FYV);
                        SW1.WriteLine($" Vcs=0.45×0.001×α1×α3×b×h0×√{{(2+0.6P)×√{{Fcu,k}}×ρsv×Fsv}}={VCD,8:F1}kN");
                        // A bent-bar area below 0.1 mm² counts as none, so an input of 0 means no
                        // bent bars.
                        if (ASB < 0.1)
                        {
                            VBD = VCD;
                        }
                        else
                        {
                            // Adds 0.75 f_sd A_sb sin θ, with θ converted from degrees using
                            // 3.1416 for π, then divides by 1000 to get kN. Example: FY=330,
                            // ASB=402, ITHE=45 gives 0.75 × 330 × 402 × 0.7071 / 1000 ≈ 70.4 kN.
                            VBD = VCD + 0.75 * FY * ASB * Math.Sin(ITHE * 3.1416 / 180.0) / 1000.0;
                        }

                        SW2.WriteLine("$V_{{cs}}=0.45\\times10^{{-3}}\\alpha_1\\alpha_3bh_0\\sqrt{{(2+0.6P)\\sqrt{{f_{{cu,k}}}}\\rho_{{sv}}f_{{sv}}}}+0.75\\times10^{{-3}}f_{{sd}}A_{{sb}}sin{0,3}^\\circ$\\\\[9pt]", ITHE);
                        SW2.WriteLine("$=0.45\\times10^{{-3}}\\times1\\times{0,4:F1}\\times{1,4}\\times{2,7:F1}\\times\\sqrt{{(2+0.6\\times{3,7:F3})\\sqrt{{{4,3}}}\\times{5,8:F5}\\times{6,5:F0} }}$\\\\[9pt]", KK, IB, (IH - IA) * 1.0, PSICS1, ICS, REFESU, FYV);
                        if (ASB < 0.1)
                        {
                            SW2.WriteLine("$+0={0,8:F1}kN$\\\\[9pt]", VCD);
                        }
                        else
                        {
                            SW1.WriteLine($" Vcs+0.75×0.001×{FY,4:F0}×{ASB,8:F1}×sin({ITHE,4}°={VCD,8:F1}+{VBD - VCD,8:F1}={VBD,8:F1}kN");
                            SW2.WriteLine("$+0.75\\times10^{{-3}}\\times{0,4:F0}\\times{1,8:F1}\\times sin({2,4}^\\circ)={3,8:F1}+{4,8:F1}kN$\\\\[9pt]", FY, ASB, ITHE, VCD, VBD - VCD);
                            SW2.WriteLine("$={0,8:F1}kN$\\\\[9pt]", VBD);
                        }

                        // V_u0 is the smaller of the stirrup-and-bar capacity and the limit VU0.
                        // With 154.8 + 70.4 = 225.2 kN against 321.2 kN, V_u0 = 225.2 kN.
                        VU0A = VBD;
                        if (VU0 < VU0A)
                            VU0A = VU0;
                        SW1.WriteLine($" Vu0=min(Vcs, 0.51×0.001×√{{Fcu,k}}×b×h0)={VU0A,9:F1}kN");
                        SW2.WriteLine("$V_{{u0}}=min(V_{{cs}},\\ 0.51\\times10^{{-3}}\\sqrt{{f_{{cu,k}}}}bh_{{0}})={0,9:F1}kN$\\\\[9pt]", VU0A);
                        // Strengthening is needed only when V_u0 is strictly below γ0·Vd. The
                        // else-if is the exact complement except when a NaN is involved; then
                        // neither branch runs and the design stage still follows.
                        if (VU0A < GAM0 * VD2)
                        {
                            SW1.WriteLine($" Vu0＜γ0×Vd={GAM0 * VD2,7:F2}kN，需要加固。");
                            SW2.WriteLine("$V_{{u0}}< \\gamma_0V_d={0,7:F2}kN$，需要加固。\\\\[9pt]", GAM0 * VD2);
                        }
                        else if (VU0A >= GAM0 * VD2)
                        {
                            SW2.WriteLine("$V_{{u0}}\\geq \\gamma_0V_d={0,7:F2}kN$\\\\[9pt]", GAM0 * VD2);
                            SW2.WriteLine("原构件截面满足承载力要求，不需加固。\\\\[9pt]");
                            SW1.WriteLine($" Vu0≥γ0×Vd 原构件截面满足承载力要求，不需加固。");
                            TXT = $"原构件截面满足承载力要求，不需加固。";
                            finished = true;
                        }
                    }

                    // The design stage recomputes V_cs with reduced coefficients, finds the usable
                    // strip stress, derives the strip spacing needed to carry the remaining shear,
                    // and then recomputes the capacity with the spacing actually used.
                    if (!finished)
                    {
                        SW1.WriteLine(" 2、加固计算");
                        SW2.WriteLine("2、加固计算\\\\[9pt]");
                        SW2.WriteLine("在加固设计中考虑由原梁提供的抗剪承载力\\\\[9pt]");
                        // This has the same form as the original V_cs but uses 0.43 instead of
                        // 0.45 and adds the crack factor PSICS. It reuses PSICS1 and the stirrup
                        // ratio REFESU from the stage above, which is why that stage must run
                        // first.
                        VCD = 0.43 * KK * 0.001 * IB * (IH - IA) * PSICS * Math.Sqrt((2 + 0.6 * PSICS1) * Math.Sqrt(ICS) * REFESU * FYV);
                        SW1.WriteLine($" Vcs=0.43×0.001×α1×α3×b×h0×ψcs×√{{(2+0.6P)×√{{Fcu,k}}×ρsv×Fsv}}={VCD,8:F1}kN");
                        if (ASB < 0.1)
                        {
                            VBD = VCD;
                        }
                        else
                        {
                            // 0.00075 is the same 0.75 × 10⁻³ factor as before, so VBD stays in
                            // kN.
                            VBD = VCD + 0.00075 * FY * ASB * Math.Sin(ITHE * 3.1416 / 180.0);
                            SW1.WriteLine($" Vcs+0.75×0.001×{FY,4:F0}×{ASB,8:F1}×sin({ITHE,4}°={VCD,8:F1}+{0.00075 * FY * ASB * Math.Sin(ITHE * 3.1416 / 180.0),8:F1}={VBD,8:F1}kN");
                        }

                        SW2.WriteLine("\\begin{small}");
                        SW2.WriteLine("$V_{{cs}}=0.43\\times10^{{-3}}\\alpha_1\\alpha_3bh_0\\psi_{{cs}}\\sqrt{{(2+0.6P)\\sqrt{{f_{{cu,k}}}}\\rho_{{sv}}f_{{sv}}}}+0.75\\times10^{{-3}}f_{{sd}}A_{{sb}}sin{0,3}^\\circ$\\\\[9pt]", ITHE);
                        SW2.WriteLine("$=0.43\\times10^{{-3}}\\times1\\times{0,4:F1}\\times{1,4}\\times{2,7:F1}\\times{3,5:F3}\\times\\sqrt{{(2+0.6\\times{4,6:F3})\\sqrt{{{5,3}}}\\times{6,8:F5}\\times{7,5:F0} }}$\\\\[9pt]", KK, IB, (IH - IA) * 1.0, PSICS, PSICS1, ICS, REFESU, FYV);
                        SW2.WriteLine("\\end{small}");
                        if (ASB < 0.1)
                        {
                            SW2.WriteLine("$+0={0,8:F1}kN$\\\\[9pt]", VCD);
                        }
                        else
                        {
                            SW2.WriteLine("$+0.75\\times10^{{-3}}\\times{0,4:F0}\\times{1,8:F1}\\times sin({2,4}^\\circ)={3,8:F1}kN$\\\\[9pt]", FY, ASB, ITHE, VBD);
                        }

                        SW2.WriteLine("纤维带最大允许拉应力计算\\\\[9pt]");
                        // When the rupture strain f_fk/E_f is within ε_f,max, strength governs and
                        // σ = 0.8 f_fk/1.25; otherwise the strain limit governs and σ = 0.8
                        // ε_f,max E_f/1.25. Example: FU=3400 and EF1=230000 give 0.0148. With
                        // EFU=0.015, σ = 2176 MPa; with EFU=0.01, σ = 1472 MPa.
                        if (FU / EF1 <= EFU)
                        {
                            SW2.WriteLine("$\\frac{{f_{{fk}}}}{{E_f}}=\\frac{{{0,8:F0} }}{{{1,9:F0} }}={2,7:F4}\\leq \\epsilon_{{f,max}}={3,7:F3}$\\\\[9pt]", FU, EF1, FU / EF1, EFU);
                            SIGMAF = 0.8 * FU / 1.25;
                            SW1.WriteLine($" σf,max=0.8×Ffk/γf=0.8×{FU,8:F0}/1.25={SIGMAF,7:F1}MPa");
                            SW2.WriteLine("$\\sigma_{{f,max}}=0.8\\frac{{f_{{fk}}}}{{\\gamma_f}}=0.8\\times\\frac{{{0,8:F0} }}{{1.25}}={1,7:F1}MPa$\\\\[9pt]", FU, SIGMAF);
                        }
                        else
                        {
                            SW2.WriteLine("$\\frac{{f_{{fk}}}}{{E_f}}=\\frac{{{0,8:F0} }}{{{1,9:F0} }}={2,7:F4}>\\epsilon_{{f,max}}={3,7:F3}$\\\\[9pt]", FU, EF1, FU / EF1, EFU);
                            SIGMAF = 0.8 * EFU * EF1 / 1.25;
                            SW1.WriteLine($" σf,max=0.8×{{εf,max×Ef}}/γf=0.8×{{{EFU,7:F3}×{EF1,9:F0} }}/1.25={SIGMAF,7:F1}MPa");
                            SW2.WriteLine("$\\sigma_{{f,max}}=0.8\\frac{{\\epsilon_{{f,max}}E_f}}{{\\gamma_f}}=0.8\\times\\frac{{{0,7:F3}\\times{1,9:F0} }}{{1.25}}={2,7:F1}MPa$\\\\[9pt]", EFU, EF1, SIGMAF);
                        }

                        // KEY==1 selects U-shaped wraps, for which z_b is taken as h0 and the
                        // input JZB is ignored. Any other KEY keeps the supplied JZB.
                        if (KEY == 1)
                        {
                            JZB = IH - IA;
                            SW1.WriteLine($" 采用U形箍z_b=h0={JZB,4}mm");
                            SW2.WriteLine($"采用U形箍$z_b=h_0={JZB,4}mm$\\\\[9pt]");
                        }

                        // ζ = z_t/z_b is computed in double, because JZT × 1.0 avoids integer
                        // division. JZB must be nonzero. Example: z_t=50 and z_b=460 give 0.1087.
                        KVI = JZT * 1.0 / JZB;
                        SW1.WriteLine($" ζ=z_t/z_b={JZT,4}/{JZB,4}={KVI,7:F2}");
                        SW2.WriteLine("$\\zeta=\\frac{{z_t}}{{z_b}}=\\frac{{{0,4}}}{{{1,4}}}={2,7:F2}$\\\\[9pt]", JZT, JZB, KVI);
                        // h_fe = z_b − z_t, here 460 − 50 = 410 mm. It feeds the required spacing,
                        // the maximum spacing and the final capacity.
                        REFES = JZB - JZT;
                        SW1.WriteLine($" 纤维带有效高度h_{{fe}}=z_b-z_t={JZB,4}-{JZT,4}={REFES,7:F1}mm");
                        SW2.WriteLine("纤维带有效高度$h_{{fe}}=z_b-z_t={0,4}-{1,4}={2,7:F1}mm$\\\\[9pt]", JZB, JZT, REFES);
                        // REFESU is reused here: from this point it holds the stress factor D_f =
                        // (1 + ζ)/2, not the stirrup ratio. For example, (1 + 0.1087)/2 ≈ 0.554.
                        REFESU = (1 + KVI) / 2.0;
                        SW1.WriteLine($" Df={{1+ζ}}/2={{1+{KVI,4:F2} }}/2={REFESU,7:F2}");
                        SW2.WriteLine("$D_f=\\frac{{1+\\zeta}}{{2}}=\\frac{{1+{0,4:F2} }}{{2}}={1,7:F2}$\\\\[9pt]", KVI, REFESU);
                        // Effective strip stress f_fe = D_f σ_f,max, for example 0.554 × 2176 ≈
                        // 1206 MPa.
                        ES = REFESU * SIGMAF;
                        SW1.WriteLine($" 纤维带有效应力f_{{fe}}=Df×σf,max={REFESU,7:F2}×{SIGMAF,7:F1}={ES,7:F1}MPa");
                        SW2.WriteLine("纤维带有效应力$f_{{fe}}=D_f\\sigma_{{f,max}}={0,7:F2}\\times{1,7:F1}={2,7:F1}MPa$\\\\[9pt]", REFESU, SIGMAF, ES);
                        SW2.WriteLine("令$\\gamma_0V_d=V_{cs}+V_f$\\\\[9pt]");
                        // This is the shear the strips must carry, in kN: demand minus the
                        // recomputed VBD. MEFS divides by it, so its sign and size drive the
                        // required spacing.
                        FSDYD = GAM0 * VD2 - VBD;
                        SW1.WriteLine($" Vf=γ0×Vd-Vcs={GAM0,4:F1}×{VD2,7:F2}-{VBD,7:F2}={FSDYD,7:F2}kN");
                        SW2.WriteLine("则$V_f=\\gamma_0V_d-V_{{cs}}={0,4:F1}\\times{1,7:F2}-{2,7:F2}={3,7:F2}kN$\\\\[9pt]", GAM0, VD2, VBD, FSDYD);
                        SW2.WriteLine("由CJJ/T239-2016式(7.2.8-2)可得\\\\[5pt]");
                        // β is converted to radians using 3.1416 for π. MFC is later reused as a
                        // flag.
                        MFC = 3.1416 * JBETA / 180.0;
                        // Required spacing s_f in mm: MPa·mm·mm·mm gives N·mm, and FSDYD × 1000
                        // turns kN into N. Example: f_fe=1206, one layer, t_f=0.167, b_f=100,
                        // h_fe=410, β=90° and V_f=50 kN give 2 × 1206 × 0.167 × 100 × 410 / 50000
                        // ≈ 330 mm.
                        MEFS = 2.0 * ES * NF * TF * JBF * REFES * (Math.Sin(MFC) + Math.Cos(MFC)) / (1000.0 * FSDYD);
                        SW2.WriteLine("$s_f=2f_{fe}n_ft_fb_f\\frac{h_{fe}(sin\\beta+cos\\beta)}{V_f}$\\\\[9pt]");
                        SW2.WriteLine("$=2\\times{0,7:F1}\\times{1,2}\\times{2,6:F3}\\times{3,4}\\times\\frac{{{4,7:F1}\\times(sin{5,4}+cos{6,4})}}{{{7,12:F0} }}={8,7:F1}mm$\\\\[9pt]", ES, NF, TF, JBF, REFES, JBETA, JBETA, 1000.0 * FSDYD, MEFS);
                        SW1.WriteLine($" s_f=2×Ffe×nf×tf×bf×{{h_fe×(sinβ+cosβ)}}/Vf={MEFS,7:F1}mm");
                        SW2.WriteLine("由CJJ/T239-2016式(7.2.8-7)验算条带最大间距要求：\\\\[5pt]");
                        // Maximum spacing is h_fe(1 + cot β)/2 less 0.5 mm. For h_fe=410 and
                        // β=90°, this is 205 − 0.5 = 204.5 mm. β = 0 makes Math.Tan return 0 and
                        // the limit infinite, so no cap applies.
                        SFMAX = REFES * (1.0 + 1.0 / Math.Tan(MFC)) / 2.0 - 0.5;
                        if (MEFS <= SFMAX)
                        {
                            SW1.WriteLine($" s_f={MEFS,7:F1}mm≤s_{{f,max}}={{h_{{fe}}×(1+cotβ)}}/2={{{REFES,7:F1}×(1+cot{JBETA,4})}}/2={SFMAX,7:F0}mm");
                            SW2.WriteLine("$s_f={0,7:F1}mm\\leq s_{{f,max}}=\\frac{{h_{{fe}}(1+cot\\beta)}}{{2}}=\\frac{{{1,7:F1}\\times(1+cot{2,4})}}{{2}}={3,7:F0}mm$\\\\[9pt]", MEFS, REFES, JBETA, SFMAX);
                        }
                        else if (MEFS > SFMAX)
                        {
                            SW1.WriteLine($" s_f={MEFS,7:F1}mm＞s_{{f,max}}={{h_{{fe}}×(1+cotβ)}}/2={{{REFES,7:F1}×(1+cot{JBETA,4})}}/2={SFMAX,7:F0}mm");
                            SW2.WriteLine("$s_f={0,7:F1}mm>s_{{f,max}}=\\frac{{h_{{fe}}(1+cot\\beta)}}{{2}}=\\frac{{{1,7:F1}\\times(1+cot{2,4})}}{{2}}={3,7:F0}mm$\\\\[9pt]", MEFS, REFES, JBETA, SFMAX);
                            // From here MEFS is the allowed spacing, the smaller of the required
                            // and maximum values; in the example, 330 mm is capped to 204.5 mm.
                            MEFS = SFMAX;
                            SW1.WriteLine($" 取s_f=s_{{f,max}}={MEFS,7:F0}mm");
                            SW2.WriteLine("取$s_f=s_{{f,max}}={0,7:F0}mm$\\\\[9pt]", MEFS);
                        }

                        SW2.WriteLine("加固后受剪承载力计算：\\\\[9pt]");
                        // MFC now records whether the supplied spacing was accepted (0) or must be
                        // replaced by the allowed one (1).
                        if (JSF <= MEFS)
                        {
                            SW1.WriteLine($" 输入的纤维条带间距{JSF,4}mm≤s_f, 满足要求");
                            SW2.WriteLine("输入的纤维条带间距${0,4}mm \\leq s_f$满足要求\\\\[9pt]", JSF);
                            MFC = 0;
                        }
                        else
                        {
                            SW1.WriteLine($" 输入的纤维条带间距{JSF,4}mm＞s_f, 取其为{(int)MEFS,4}mm");
                            SW2.WriteLine("输入的纤维条带间距${0,4}mm>s_f$取其为${1,4}mm$\\\\[9pt]", JSF, (int)MEFS);
                            MFC = 1;
                        }

                        // The flag is a double, so it is tested with a tolerance. When it is set,
                        // JSF becomes the allowed spacing truncated to whole mm, for example 204.5
                        // → 204, and that value is used in the capacity and the verdict.
                        if (Math.Abs(MFC - 1) < 0.05)
                        {
                            JSF = (int)MEFS;
                        }

                        // VU0A is reused here and now holds the strengthened capacity in newtons,
                        // not kN. VBD (kN), the V_cs printed above with its bent-bar term and taken
                        // off γ0·Vd for V_f, is scaled by 1000, and the strip term is
                        // MPa·mm²·(mm/mm), which is also N. The checks below divide by 1000 before
                        // comparing with γ0·Vd. Example: ES=1200, NF=1, TF=0.167, JBF=100,
                        // REFES=410, JSF=200 gives 82,164 N from the strips. JSF must be positive
                        // here.
                        VU0A = 1000.0 * VBD + 2.0 * ES * NF * TF * JBF * REFES / JSF;
                        SW2.WriteLine("$V_u=V_{cs}+2f_{fe}n_ft_fb_fh_{fe}/s_f$\\\\[9pt]");
                        SW2.WriteLine("$={0,9:F0}+2\\times{1,7:F1}\\times{2,2}\\times{3,6:F3}\\times{4,4}\\times{5,7:F1}/{6,4}={7,9:F0}N$\\\\[9pt]", 1000 * VBD, ES, NF, TF, JBF, REFES, JSF, VU0A);
                        // Both branches compare V_u, converted back to kN, with γ0·Vd. They differ
                        // only in that the replaced-spacing branch adds the spacing actually used
                        // to the verdict text.
                        if (Math.Abs(MFC) < 0.05)
                        {
                            if (VU0A / 1000.0 >= GAM0 * VD2)
                            {
                                SW1.WriteLine($" Vu≥γ0×Vd={GAM0 * VD2,7:F2}kN, 加固后受剪承载力满足要求");
                                SW2.WriteLine("$V_{{u}}\\geq \\gamma_0V_d={0,7:F2}kN$,\\ 加固后受剪承载力满足要求\\\\[9pt]", GAM0 * VD2);
                                TXT = $"加固梁的受剪承载力Vu={VU0A / 1000.0,8:F2}kN≥梁端验算截面剪力={GAM0 * VD2,7:F2}kN";
                            }
                            else
                            {
                                SW1.WriteLine($" Vu＜γ0×Vd={GAM0 * VD2,7:F2}kN, 加固后受剪承载力不满足要求");
                                SW2.WriteLine("$V_{{u}}< \\gamma_0V_d={0,7:F2}kN$,\\ 加固后受剪承载力不满足要求\\\\[9pt]", GAM0 * VD2);
                                TXT = $"加固梁的受剪承载力Vu={VU0A / 1000.0,8:F2}kN＜梁端验算截面剪力={GAM0 * VD2,7:F2}kN";
                            }
                        }
                        else
                        {
                            if (VU0A / 1000.0 >= GAM0 * VD2)
                            {
                                SW1.WriteLine($" Vu≥γ0×Vd={GAM0 * VD2,7:F2}kN, 加固后受剪承载力满足要求");
                                SW2.WriteLine("$V_{{u}}\\geq \\gamma_0V_d={0,7:F2}kN$,\\ 加固后受剪承载力满足要求\\\\[9pt]", GAM0 * VD2);
                                TXT = $"加固梁的受剪承载力Vu={VU0A / 1000.0,8:F2}kN≥梁端验算截面剪力={GAM0 * VD2,7:F2}kN,条带间距={JSF,3}mm";
                            }
                            else
                            {
                                SW1.WriteLine($" Vu＜γ0×Vd={GAM0 * VD2,7:F2}kN, 加固后受剪承载力不满足要求");
                                SW2.WriteLine("$V_{{u}}< \\gamma_0V_d={0,7:F2}kN$,\\ 加固后受剪承载力不满足要求\\\\[9pt]", GAM0 * VD2);
                                TXT = $"加固梁的受剪承载力Vu={VU0A / 1000.0,8:F2}kN＜梁端验算截面剪力={GAM0 * VD2,7:F2}kN,条带间距={JSF,3}mm";
                            }
                        }
                    }

                    // Every path reaches this line with TXT set by the stage that ended the run,
                    // so the shared value always holds the latest verdict.
                    RalreLor.StaticParameter.TXT = TXT;
                    // Every environment opened in this block has already been closed on all paths,
                    // so ending the document here keeps the LaTeX balanced even after an early
                    // exit.
                    SW2.WriteLine("\\end{document}");
                    SW1.Close();
                    SW2.Close();
                }
            }
        }
    }
}

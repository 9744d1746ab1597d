/*
 * Checks a reinforced-concrete beam's bending capacity against a design moment and, when it falls
 * short, estimates the bonded fibre-composite area and single-layer strip width needed. Every step
 * is written as LaTeX to temp9.tex (GB2312) and as plain text to text8.tex, both opened for
 * append. SCSFBBM drives the work: it fetches material values from helper classes, compares the
 * capacity from DBMMU0 with the design moment, and otherwise calls FUNDX1 (which calls FNDX1 for
 * rectangular sections) for the cracked-section depth and inertia behind the initial strain. Each
 * routine opens the two report files itself without write sharing, so a caller closes its writers
 * before calling another routine and reopens them afterwards. The one-line result is published
 * through StaticParameter.TXT.
 */
using System;

namespace RalreLor
{
    /// <summary>
    /// Static routines with no fields; values pass only through parameters, out arguments and the
    /// two shared report files.
    /// </summary>
    class Sdbb301
    {
        /// <summary>
        /// Lengths are in millimetres, and the moments XM2 (design) and XMK (printed as M_k1) are
        /// in kN·m; each is multiplied by 1,000,000 to combine with N·mm values such as the
        /// capacity P. The routine writes \end{document} before returning, so anything appended to
        /// temp9.tex afterwards falls outside the document body.
        /// </summary>
        public static void SCSFBBM(int KEYID, string NMGJ, int IA, int IAB, int IB, int IH, int IBF, int IHF, int ICS, int ISS, int JSS, int KZY, int NF, double AS, double ASB, double XMK, double XM2, double ERW, double TF)


        {

            //原梁承载力验算

            string TXT = "";
            int N;
            double X2b, XM2b;
            double B, C, E, EF, F, FFB, G0, H, I, J, K, L, M, N1, N3, O, P, R, S, TF1, X, YNT;
            F = ICS;
            // M is used wherever the printed formulas show f_cd, O as E_c, X as E_s and R as f_sd;
            // R also stands in for the compression-steel strength f'_sd.
            M = Rallaren0.GETFCD(F);
            G0 = 1;
            O = Rcmdefle.GETEC(Convert.ToInt32(F));
            X =  Rallaren0.GETES(ISS);
            R = RcmTROS0.GETFSD(ISS);
            // S is the effective depth h0 = h − a_s; e.g. IH 500 and IA 40 give 460 mm.
            S = IH - IA;
            Sdbb302.HEAD3012(KEYID, NMGJ, IA, IAB, IB, IH, IBF, IHF, ICS, ISS, JSS, KZY, NF, AS, ASB, XMK, XM2, ERW, TF, out EF, out I, out FFB);
            // The same two files are reopened many times, always in Append mode, so output from
            // this method and from the routines it calls lands in call order.
            var sw = new System.IO.FileStream("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            var sw1 = new System.IO.StreamWriter(sw, System.Text.Encoding.GetEncoding("GB2312"));
            var sw2 = new System.IO.FileStream("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            var sw3 = new System.IO.StreamWriter(sw2);

            {
                sw1.WriteLine("1、计算原梁受弯承载力\\\\[9pt]");
                // YNT is later compared as ξ_b, so ξ_b·h0 is the upper bound on the compression
                // depth.
                YNT = Rallaren0.GTCKB(Convert.ToInt32(ICS), Convert.ToInt32(ISS),Convert.ToInt32(ISS));
                E = IA;
                // Both writers are closed, which flushes them and releases the files, before
                // another routine runs; FUNDX1 and FNDX1 open the same paths themselves and would
                // be refused while these handles hold them.
                sw1.Close();
                sw3.Close();
                // P comes back in N·mm, the unit it is compared in below and divided by 10^6 to
                // print in kN·m.
                CALLAREL.Bmmu0b.DBMMU0(E, IAB, IB, IH, IBF, IHF, ICS, ISS, YNT, R, out N, AS, ASB, M, out P);

                // Reopened in Append mode so later lines follow whatever the files already
                // contain.
                sw = System.IO.File.Open("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
                sw1 = new System.IO.StreamWriter(sw, System.Text.Encoding.GetEncoding("GB2312"));
                sw2 = System.IO.File.Open("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
                sw3 = new System.IO.StreamWriter(sw2);
                // Strengthening is designed only when the design moment in N·mm exceeds P;
                // equality counts as sufficient.
                if (1000000.0 * XM2 <= P)
                {
                    sw1.WriteLine("原梁能承担弯矩$M_{{u0}}={0,9:F1}kN\\bullet m>$作用弯矩，不必加固！\\\\[9pt]", P / 1000000.0);
                    sw3.WriteLine(" 原梁能承担弯矩 Mu0={0,9:F1}kN-m>作用弯矩，不必加固！)", P / 1000000.0);
                    TXT = string.Format("原梁能承担弯矩 Mu0={0,9:F1}kN·m>作用弯矩，不必加固！)", P / 1000000.0);
                }
                else
                {
                    sw1.WriteLine("2、加固前原构件恒载作用下跨中截面混凝土压应变\\\\[9pt]");
                    sw3.Close();
                    sw1.Close();
                    // XM2b receives the cracked-section inertia I_cr1 in mm^4 and X2b its
                    // compression depth x1 in mm.
                    FUNDX1(IAB, IB, IBF, IHF, AS, ASB, O, X, S, out XM2b, out X2b);
                    sw = System.IO.File.Open("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
                    sw1 = new System.IO.StreamWriter(sw, System.Text.Encoding.GetEncoding("GB2312"));
                    sw2 = System.IO.File.Open("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
                    sw3 = new System.IO.StreamWriter(sw2);
                    sw1.WriteLine("加固前原构件恒载作用下跨中截面混凝土压应变$\\epsilon_{1}$\\\\[9pt]");
                    // ε1 = M_k1(h − x1)/(E_c I_cr1), taken at the full depth h; e.g. XMK 100, IH
                    // 500, X2b 132.2, O 30000 and XM2b 2.0e9 give 1e8 × 367.8 / 6e13 ≈ 0.000613.
                    TF1 = XMK* 1000000.0 * (IH - X2b) / (XM2b * O);
                    sw1.WriteLine("$\\epsilon_{{1}}=\\frac{{M_{{k1}}(h-x_1)}}{{E_cI_{{01}}}}=\\frac{{{0,8:F2}\\times10^6\\times({1,4}-{2,8:F1})}}{{{3,9:F0}\\times{4,11:F2}\\times10^6}}={5,11:F6}$\\\\[9pt]", XMK, IH, X2b, O, (XM2b / 1000000), TF1);
                    sw1.WriteLine("3、粘贴纤维复合材料面积的估算\\\\[9pt]");
                    // L = n_f E_f t_f in N/mm; e.g. 1 layer × 240000 × 0.167 = 40080.
                    L = NF * EF * TF;
                    sw3.WriteLine(" nf×Ef×tf={0,2}×{1,9:F0}×{2,5:F3}={3,9:F1}N/mm", NF, EF, TF, L);
                    sw1.WriteLine("$n_fE_ft_f={0,2}\\times{1,9:F0}\\times{2,5:F3}={3,9:F1}N/mm$\\\\[9pt]", NF, EF, TF, L);

                    // The two κ_m1 branches meet at 214000, where both give 0.5; e.g. L 40080
                    // gives 1 − 40080/428000 ≈ 0.906, and L 300000 gives 107000/300000 ≈ 0.357.
                    if (L <= 214000.0)
                    {
                        C= 1.0 - L / 428000.0;
                        sw1.WriteLine("$n_fE_ft_f\\le 214000,\\ \\kappa_{{m1}}=1-\\frac{{{0,9:F0} }}{{428000}}={1,6:F3}$\\\\[9pt]", L, C);
                    }
                    else
                    {
                        C = 107000.0 / L;
                        sw1.WriteLine("$n_fE_ft_f> 214000,\\ \\kappa_{{m1}}=\\frac{{107000}}{{{0,9:F0} }}={1,6:F3}$\\\\[9pt]", L, C);
                    }

                    sw3.Close();
                    sw1.Close();
                    // N1 is the value printed as κ_m2; the writers are closed around the call and
                    // reopened after it.
                    N1 = Sdbb302.GETRM2(KZY, JSS);
                    sw = System.IO.File.Open("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
                    sw1 = new System.IO.StreamWriter(sw, System.Text.Encoding.GetEncoding("GB2312"));
                    sw2 = System.IO.File.Open("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
                    sw3 = new System.IO.StreamWriter(sw2);
                    // B briefly holds κ_m = min(κ_m1, κ_m2); it is reused below for the radicand
                    // and then for the compression depth x.
                    B = C;
                    if (N1 < C)
                    {
                        B = N1;
                    }

                    sw3.WriteLine(" 纤维带强度折减因子取Km1, Km2较小值, 即Km={0,7:F3}", B);
                    sw1.WriteLine("纤维带强度折减因子取$\\kappa_{{m1}},\\ \\kappa_{{m2}}$较小值,\\ 即$\\kappa_m={0,7:F3}$\\\\[9pt]", B);
                    // H holds ε_fu here and is reused later for the fibre area A_f.
                    H = FFB / EF; 
                    sw3.WriteLine(" εfu=Ffb/Ef={0,7:F0}/{1,9:F0}={2,8:F4}", FFB, EF, H);
                    sw1.WriteLine("纤维带极限拉应变$\\epsilon_{{fu}}=\\frac{{{0,7:F0} }}{{{1,9:F0} }}={2,6:F3}$\\\\[9pt]", FFB, EF, H);
                    // I = κ_m ε_fu is the fibre strain carried into the flexure branches; e.g.
                    // 0.906 × 0.017 ≈ 0.0154.
                    I = B * H;
                    sw3.WriteLine(" εf=Km×εfu={0,7:F3}×{1,7:F3}={2,8:F6}", B, H, I);
                    sw1.WriteLine("$\\epsilon_f=\\kappa_m\\epsilon_{{fu}}={0,7:F3}\\times{1,7:F3}={2,8:F6}$\\\\[9pt]", B, H, I);
                    // N3 is the strain cap [ε_f] = min(0.007, 2ε_fu/3); e.g. ε_fu 0.009 gives 2 ×
                    // 0.009 / 3 = 0.006, which replaces 0.007.
                    N3 = 0.007;
                    if (N3 > (2.0 * H / 3.0))
                    {
                        N3 = (2.0 * H / 3.0);
                    }
                    if (I > N3)
                    {
                        sw3.WriteLine(" [εf]={0,8:F6}>min(2×εfu/3, 0.007)取[εf]={1,8:F3}", I, N3);
                        sw1.WriteLine("$[\\epsilon_f]={0,8:F6}>min(\\frac{{2}}{{3}}\\epsilon_{{fu}},\\ 0.007)$取$[\\epsilon_f]={1,8:F3}$\\\\[9pt]", I, N3);
                    }
                    // ξ_fb = 0.8ε_cu/(ε_cu + [ε_f] + ε1) with ε_cu = 0.0033, so 0.00264 is 0.8 ×
                    // 0.0033; e.g. N3 0.007 and TF1 0.0006 give 0.00264/0.0109 ≈ 0.242.
                    J = 0.00264 / (0.0033 + N3 + TF1);
                    sw3.WriteLine(" ξfb={{0.8×εcu}}/{{εcu+[εf]+ε1}}={{0.8×0.0033}}/{{0.0033+{0,8:F5}+{1,8:F5} }}={2,6:F3}", I, TF1, J);
                    sw1.WriteLine("$\\xi_{{fb}}=\\frac{{0.8\\epsilon_{{cu}}}}{{\\epsilon_{{cu}}+[\\epsilon_f]+\\epsilon_1}}=\\frac{{0.8\\times0.0033}}{{0.0033+{0,8:F5}+{1,8:F5} }}={2,6:F3}$\\\\[9pt]", N3, TF1, J);
                    // K = ξ_fb h is the compression depth that separates the branches below; with
                    // 0.242 and IH 500 it is about 121.1 mm.
                    K = J * IH;
                    sw3.WriteLine(" ξfb×h={0,5:F3}×{1,4}={2,6:F1}mm", J, IH, K);
                    sw1.WriteLine("$\\xi_{{fb}}h={0,5:F3}\\times{1,4}={2,6:F1}mm$\\\\[9pt]", J, IH, K);
                    sw3.WriteLine(" 据受弯构件破坏时应力应变图, 对纤维列出力矩方程式得到：");
                    sw1.WriteLine("据受弯构件破坏时应力应变图,\\ 对纤维列出力矩方程式得到：\\\\[9pt]");
                    // Moments are taken about the fibre layer at depth h, giving f_cd·b·x(h − x/2)
                    // = M_d + f_sd A_s a_s − f'_sd A'_s(h − a'_s); B first holds the radicand of
                    // its root, using the web width IB unless the flange b'_f is wider.
                    if (!(IBF > IB))
                    {
                        sw3.WriteLine(" x=h[1-√{1-2×{γ0×Md+fsd×As×as-f'sd×A's×(h-a's)}/{fsd×b×h^2}}]");
                        sw1.WriteLine("$x=h[1-\\sqrt{1-2\\frac{\\gamma_0M_d+f_{sd}A_sa_s-f'_{sd}A'_s(h-a'_s)}{f_{sd}bh^2}}]$\\\\[9pt]");
                        B = 1.0 - 2.0 * (XM2 * 1000000.0 + R * AS * IA - R * ASB * (IH - IAB)) / (M * IB * IH * IH);
                    }
                    else
                    {
                        sw1.WriteLine("先假设$x\\leq h'_{f}$\\\\[9pt]");
                        sw1.WriteLine("$x=h[1-\\sqrt{1-2\\frac{\\gamma_0M_d+f_{sd}A_sa_s-f'_{sd}A'_s(h-a'_s)}{f_{sd}b'_fh^2}}]$\\\\[9pt]");
                        B = 1.0 - 2.0 * (XM2 * 1000000.0 + R * AS * IA - R * ASB * (IH - IAB)) / (M * IBF * IH * IH);
                    }
                    // A radicand of zero or less leaves no real root, so the run stops with this
                    // message as its summary.
                    if (B <= 0)
                    {
                        sw1.WriteLine("设计弯矩过大(根号下值小于0)，无法求解受压区高度$x$\\\\[9pt]");
                        sw3.WriteLine(" 设计弯矩过大(根号下值小于0)，无法求解受压区高度x");
                        TXT = string.Format("设计弯矩过大(根号下值小于0)，无法求解受压区高度x");
                    }
                    else
                    {
                        if (B > 0)
                        {
                            sw3.WriteLine(" 由GB50367-2013式(10.2.3-1), 二次方程解为：x={0,8:F1}mm", B);
                            if (!(IBF > IB))
                            {

                                // x = h[1 − √radicand]; e.g. M_d 150, fsd 280, A_s 1000, a_s 40,
                                // no A'_s, fcd 13.8, b 250 and h 500 give radicand 1 − 2 × 161.2e6
                                // / 8.625e8 ≈ 0.626 and x ≈ 500 × (1 − 0.791) ≈ 104 mm.
                                B = IH * (1.0 - System.Math.Sqrt(1.0 - 2.0 * (XM2 * 1000000.0 + R * AS * IA - R * ASB * (IH - IAB)) / (M * IB * IH * IH)));
                                sw1.WriteLine("$={0,4}\\times[1-\\sqrt{{1-2\\times\\frac{{{1,8:F2}\\times10^6+{2,4:F0}\\times{3,8:F1}\\times{4,3}-{5,4:F0}\\times{6,8:F1}\\times({7,4}-{8,3})}}{{{9,4:F1}\\times{10,4}\\times{11,4}^2}}}}]={12,8:F1}mm$\\\\[9pt]",
                                        IH, XM2, R, AS, IA, R, ASB, IH, IAB, M, IB, IH, B);
                            }
                            else
                            {

                                if (IBF > IB)
                                {
                                    // With a wider flange, this first solve assumes the whole
                                    // compression block lies within the flange of width b'_f.
                                    B = IH * (1.0 - System.Math.Sqrt(1.0 - 2.0 * (XM2 * 1000000.0 + R * AS * IA - R * ASB * (IH - IAB)) / (M * IBF * IH * IH)));
                                    sw1.WriteLine("$={0,4}\\times[1-\\sqrt{{1-2\\times\\frac{{{1,8:F2}\\times10^6+{2,4:F0}\\times{3,8:F1}\\times{4,3}-{5,4:F0}\\times{6,8:F1}\\times({7,4}-{8,3})}}{{{9,4:F1}\\times{10,6}\\times{11,4}^2}}}}]$\\\\[9pt]",
                                            IH, XM2, R, AS, IA, R, ASB, IH, IAB, M, IBF, IH);
                                    sw3.WriteLine(" x=h[1-√{{1-2×{{γ0×Md+Fsd×As×as-F'sd×A's×(h-a's)}}/{{Fsd×b'f×h^2}}}}]={0,8:F1}mm", B);
                                    sw1.WriteLine("$={0,8:F1}mm$\\\\[9pt]", B);
                                    // The flange assumption holds when x ≤ h'_f; otherwise x is
                                    // solved again over the web.
                                    if (B <= IHF)

                                    {
                                        sw1.WriteLine("符合先前假设$x\\leq h'_{{f}}={0,3}mm$\\\\[9pt]", IHF);
                                    }
                                    else
           if (B > IHF)
                                    {
                                        sw1.WriteLine("不符合先前假设$x\\leq h'_{{f}}={0,3}mm$,\\ 重新求$x$\\\\[9pt]", IHF);


                                        sw1.WriteLine("$x=h[1-\\sqrt{1-2\\frac{\\gamma_0M_d+f_{sd}A_sa_s-f'_{sd}A'_s(h-a'_s)-f_{sd}(b'_f-b)h'_f(h_0-h'_f/2)}{f_{sd}bh^2}}]$\\\\[9pt]");
                                        // When x exceeds the flange thickness, the moment carried
                                        // by the flange overhangs, fcd(b'f − b)h'f(h0 − h'f/2), is
                                        // taken off before solving again over the web width b. S is h0.
                                        B = IH * (1.0 - System.Math.Sqrt(1.0 - 2.0 * (XM2 * 1000000.0 + R * AS * IA - R * ASB * (IH - IAB) - M * (IBF - IB) * IHF * (S - IHF / 2.0)) / (M * IB * IH * IH)));
                                        sw1.WriteLine("$={0,8:F1}mm$\\\\[9pt]", B);
                                        sw3.WriteLine(" 不符合先前假设x≤h'f={0,3}mm, 重新求x={1,8:F1}mm", IHF, B);

                                    }
                                }


                            }
                        }
                        // From here B holds x, which is zero or negative when the bracketed moment
                        // term is not positive and the radicand is 1 or more.
                        if (B <= 0)
                        {
                            sw1.WriteLine("设计弯矩过大(根号下值小于0)，无法求解受压区高度$x$\\\\[9pt]");
                            sw3.WriteLine(" 设计弯矩过大(根号下值小于0)，无法求解受压区高度x");
                            TXT = string.Format("设计弯矩过大(根号下值小于0)，无法求解受压区高度x");
                        }
                        else
                        {
                            if (B > 0)
                            {
                                sw3.WriteLine(" 由GB50367-2013式(10.2.3-1), 二次方程解为：x={0,8:F1}mm", B);
                                if (!(IBF > IB))
                                {

                                }
                                else if(IBF > IB)
                                {
                                    if (B <= IHF)

                                    {

                                    }
                                    else
    if (B > IHF)
                                    {
                                        sw1.WriteLine("不符合先前假设$x\\leq h'_{{f}}={0,3}mm$,\\ 重新求$x$\\\\[9pt]", IHF);
                                        sw1.WriteLine("$x=h[1-\\sqrt{1-2\\frac{\\gamma_0M_d+f_{sd}A_sa_s-f'_{sd}A'_s(h-a'_s)-f_{sd}(b'_f-b)h'_f(h_0-h'_f/2)}{f_{sd}bh^2}}]$\\\\[9pt]");
                                        B = IH * (1.0 - System.Math.Sqrt(1.0 - 2.0 * (XM2 * 1000000.0 + R * AS * IA - R * ASB * (IH - IAB) - M * (IBF - IB) * IHF * (S - IHF / 2.0)) / (M * IB * IH * IH)));
                                        sw1.WriteLine("$={0,8:F1}mm$\\\\[9pt]", B);
                                        sw3.WriteLine(" 不符合先前假设x≤h'f={0,3}mm, 重新求x={1,8:F1}mm", IHF, B);

                                    }
                                }

                            }
                            // A compression depth above ξ_b h0 lies outside the range these
                            // formulas cover, so no area is computed; e.g. ξ_b 0.55 and h0 460
                            // give a limit of 253 mm.
                            if (B > (YNT * S))
                            {
                                sw3.WriteLine(" x＞ξb×h0={0,5:F2}×{1,6:F1}={2,8:F1}mm", YNT, S, YNT * S);
                                sw1.WriteLine("$x\\ge \\xi_bh_0={0,5:F2}\\times{1,6:F1}={2,8:F1}mm$\\\\[9pt]", YNT, S, YNT * S);
                                sw3.WriteLine(" x>ξb×h0, 求解失败，因不符合公式适用条件，请用SDB302或304功能计算。");
                                sw1.WriteLine("$x>\\xi_bh_0$,\\ 求解失败，因不符合公式适用条件，请用SDB302或304功能计算。\\\\[9pt]");
                                TXT = string.Format("x>ξb×h0, 求解失败，因不符合公式适用条件，请用SDB302或304功能计算。");
                            }
                            else if (B > K && B < (YNT * S))
                            {
                                sw3.WriteLine(" ξ_{fb}h＜x≤ξb×h0, 由CJJ/T239-2016式(7.2.3-3)");
                                sw1.WriteLine("$\\xi_{fb}h<x\\leq \\xi_bh_0$,\\ 由CJJ/T239-2016式(7.2.3-3)\\\\[9pt]");
                                // ε_f = 0.8ε_cu h/x − ε1 − ε_cu; e.g. IH 500, x 150 and TF1 0.0006
                                // give 0.0088 − 0.0006 − 0.0033 = 0.0049.
                                I = 0.00264 * IH / B - TF1 - 0.0033;
                                sw1.WriteLine("$\\epsilon_f=\\frac{{0.8\\epsilon_{{cu}}h}}{{x}}-\\epsilon_1-\\epsilon_{{cu}}=\\frac{{0.8\\times0.0033\\times{0,4}}}{{{1,8:F1} }}-{2,8:F5}-0.0033={3,8:F5}$\\\\[9pt]", IH, B, TF1, I);
                                sw3.WriteLine(" εf={{0.8×εcu×h}}/x-ε1-εcu={{0.8×0.0033×{0,4}}}/{1,8:F1}-{2,8:F5}-0.0033={3,8:F5}", IH, B, TF1, I);
                                sw1.WriteLine("将$\\epsilon_f$代入CJJ/T239-2016式(7.2.3-2)可得纤维带面积\\\\[9pt]");
                                if (!(IBF > IB))
                                {
                                    // The force balance f_cd b x + f'_sd A'_s = f_sd A_s + E_f ε_f
                                    // A_f is solved for A_f.
                                    H = (M * IB * B + R * (ASB - AS)) / (EF * I);
                                    sw1.WriteLine("$A_f=\\frac{f_{cd}bx+f'_{sd}A'_s-f_{sd}A_s}{E_f\\epsilon_f}$\\\\[9pt]");
                                    sw1.WriteLine("$=\\frac{{{0,4:F1}\\times{1,4}\\times{2,8:F1}+{3,4:F0}\\times{4,8:F1}-{5,4:F0}\\times{6,8:F1} }}{{{7,9:F0}\\times{8,8:F5} }}={9,8:F1}mm^2$\\\\[9pt]", M, IB, B, R, ASB, R, AS, EF, I, H);
                                    sw3.WriteLine(" Af={{Fcd×b×x+F'sd×A's-Fsd×As}}/{{Ef×εf}}={0,8:F1}mm^2", H);
                                }
                                else
                                {
                                    // The flange overhang adds f_cd(b'_f − b)h'_f as a fully
                                    // compressed strip.
                                    H = (M * IB * B + M * (IBF - IB) * IHF + R * (ASB - AS)) / (EF * I);
                                    sw1.WriteLine("$A_f=\\frac{f_{cd}bx+f_{cd}(b'_f-b)h'_f+f'_{sd}A'_s-f_{sd}A_s}{E_f\\epsilon_f}$\\\\[9pt]");
                                    sw1.WriteLine("$=\\frac{{{0,4:F1}\\times{1,4}\\times{2,8:F1}+{3,4:F1}\\times({4,4}-{5,3})\\times{6,3}+{7,4:F0}\\times{8,8:F1}-{9,4:F0}\\times{10,8:F1} }}{{{11,9:F0}\\times{12,8:F5} }}={13,8:F1}mm^2$\\\\[9pt]", M, IB, B, M, IBF, IB, IHF, R, ASB, R, AS, EF, I,H);
                                    sw3.WriteLine(" Af={{Fcd×b×x+Fcd×(b'f-b)×h'f+F'sd×A's-Fsd×As}}/{{Ef×εf}}={0,8:F1}mm^2", H);
                                }
                                // Dividing A_f by the ply thickness gives the width of one layer;
                                // e.g. 300 mm² / 0.167 mm ≈ 1796.4 mm.
                                sw3.WriteLine(" 需粘贴的单层纤维带宽度为：Af/tf={0,8:F1}/{1,8:F3}={2,9:F1}mm", H, TF, (H / TF));
                                sw1.WriteLine("需粘贴的单层纤维带宽度为：$\\frac{{{0,8:F1} }}{{{1,8:F3} }}={2,9:F1}mm$\\\\[9pt]", H, TF, (H / TF));
                                TXT = string.Format("x={0,7:F1}mm,Af={1,8:F1}mm^2,需单层纤维带宽度Bf={2,9:F1}mm", B, H, (H / TF));
                            }
                            else if (B >= 2 * IAB && B <= K)

                            {
                                sw3.WriteLine(" 2a'≤x≤ξ_{fb}h, 由CJJ/T239-2016式(7.2.3-4)");
                                sw1.WriteLine("$2a'_s\\leq x\\leq \\xi_{fb}h$,\\ 由CJJ/T239-2016式(7.2.3-4)\\\\[9pt]");
                                // In this range the fibre strain is limited to [ε_f] before the
                                // area is found.
                                if (I > N3)
                                {
                                    sw1.WriteLine("$\\epsilon_f>[\\epsilon_f]$取$\\epsilon_f=[\\epsilon_f]={0,7:F3}$\\\\[9pt]", N3);
                                    sw3.WriteLine(" εf>[εf]取εf=[εf]={0,7:F3}", N3);
                                    I = N3;
                                }
                                // Moments about the concrete resultant at ξ_fb h/2 give M_d = f_sd
                                // A_s(h0 − ξ_fb h/2) + E_f ε_f A_f(h − ξ_fb h/2), and h − K/2 is
                                // written as IH(1 − J/2).
                                H = (XM2 * 1000000.0 - R * AS * (S - 0.5 * K)) / (EF * I * IH * (1.0 - 0.5 * J));
                                sw1.WriteLine("$A_f=\\frac{\\gamma_0M-f_{sd}A_s(h_0-\\xi_{fb}h/2)}{E_f\\epsilon_fh(1-\\xi_{fb}/2)}$\\\\[9pt]");
                                sw1.WriteLine("$=\\frac{{{0,9:F2}\\times10^6-{1,4:F0}\\times{2,8:F1}\\times({3,7:F1}-{4,6:F1}/2)}}{{{5,9:F0}\\times{6,9:F5}\\times{7,4}\\times(1-{8,8:F3}/2)}}={9,8:F1}mm^2$\\\\[9pt]", XM2, R, AS, S, K, EF, I, IH, J, H);
                                sw3.WriteLine(" 需粘贴的单层纤维带宽度为：Af/tf={0,8:F1}/{1,8:F3}={2,9:F1}mm", H, TF, (H / TF));
                                sw1.WriteLine("需粘贴的单层纤维带宽度为：$\\frac{{{0,8:F1} }}{{{1,8:F3} }}={2,9:F1}mm$\\\\[9pt]", H, TF, (H / TF));
                                TXT = string.Format("x={0,7:F1}mm,Af={1,8:F1}mm^2,需单层纤维带宽度Bf={2,9:F1}mm", B, H, (H / TF));
                            }
                            else if (B < 2 * IAB)

                            {
                                sw3.WriteLine(" x<2a', 由CJJ/T239-2016式(7.2.3-8)");
                                sw1.WriteLine("$x<2a'_s$,\\ 由CJJ/T239-2016式(7.2.3-8)\\\\[9pt]");
                                if (I > N3)
                                {
                                    sw1.WriteLine("$\\epsilon_f>[\\epsilon_f]$取$\\epsilon_f=[\\epsilon_f]={0,7:F3}$\\\\[9pt]", N3);
                                    sw3.WriteLine(" εf>[εf]取εf=[εf]={0,7:F3}", N3);
                                    I = N3;
                                }
                                // For x < 2a'_s, moments are taken about the compression steel at
                                // a'_s so the concrete and compression-steel forces drop out: M_d
                                // = f_sd A_s(h0 − a'_s) + E_f ε_f A_f(h − a'_s).
                                H = (XM2 * 1000000.0 - R * AS * (S - IAB)) / (EF * I * (IH - IAB));
                                sw1.WriteLine("$A_f=\\frac{\\gamma_0M-f_{sd}A_s(h_0-a'_s)}{E_f\\epsilon_f(h-a'_s)}$\\\\[9pt]");
                                sw1.WriteLine("$=\\frac{{{0,9:F2}\\times10^6-{1,4:F0}\\times{2,8:F1}\\times({3,7:F1}-{4,3})}}{{{5,9:F0}\\times{6,9:F5}\\times({7,4}-{8,3})}}={9,8:F1}mm^2$\\\\[9pt]", XM2, R, AS, S, IAB, EF, I, IH, IAB, H);
                                sw3.WriteLine(" 需粘贴的单层纤维带宽度为：Af/tf={0,8:F1}/{1,8:F3}={2,9:F1}mm", H, TF, (H / TF));
                                sw1.WriteLine("需粘贴的单层纤维带宽度为：$\\frac{{{0,8:F1} }}{{{1,8:F3} }}={2,9:F1}mm$\\\\[9pt]", H, TF, (H / TF));
                                TXT = string.Format("x={0,7:F1}mm,Af={1,8:F1}mm^2,需单层纤维带宽度Bf={2,9:F1}mm", B, H, (H / TF));
                            }
                            else if (B <= K)
                            {
                                sw3.WriteLine(" x≤ξfb×h, 由CJJ/T239-2016式(7.2.3-4)修改");
                                sw1.WriteLine("$x\\leq \\xi_{fb}h$,\\ 由CJJ/T239-2016式(7.2.3-4)修改\\\\[9pt]");
                                B = K;
                                sw1.WriteLine("取$x=\\epsilon_fh={0,7:F3}\\times{1,4}={2,7:F1}mm$\\\\[9pt]", J, IH, B);
                                if (I > N3)
                                {
                                    sw1.WriteLine("$\\epsilon_f>[\\epsilon_f]$取$\\epsilon_f=[\\epsilon_f]={0,7:F3}$\\\\[9pt]", N3);
                                    sw3.WriteLine(" εf>[εf]取εf=[εf]={0,7:F3}", N3);
                                    I = N3;
                                }
                                sw1.WriteLine("$A_f=\\frac{\\gamma_0M_d-f_{sd}A_s(h_0-\\xi_{fb}h/2)}{E_f\\epsilon_fh(1-\\xi_{fb}/2)}$\\\\[9pt]");
                                H = (G0 * XM2 * 1000000.0 - R * AS * (S - 0.5 * K)) / (EF * I * IH * (1.0 - 0.5 * J));
                                sw1.WriteLine("$=\\frac{{{0,4:F1}\\times{1,12:F2}\\times10^6-{2,4:F0}\\times{3,7:F1}\\times({4,4}-{5,8:F1}/2)}}{{{6,9:F0}\\times{7,9:F6}\\times{8,4}\\times(1-{9,6:F3}/2)}}={10,8:F2}mm^2$\\\\[9pt]", G0, XM2, R, AS, IH - IA, K, EF, I, IH, J, H);
                                sw3.WriteLine(" Af={{γ0×Md-Fsd×As×(h0-ξfb×h/2)}}/{{Ef×εf×h×(1-ξfb/2)}}={0,8:F2}mm^2", H);
                                sw3.WriteLine(" 需粘贴的单层纤维布宽度为：{0,8:F1}/{1,8:F3}={2,9:F1}mm", H, TF, (H / TF));
                                sw1.WriteLine("需粘贴的单层纤维布宽度为：$\\frac{{{0,8:F1} }}{{{1,8:F3} }}={2,9:F1}mm$\\\\[9pt]", H, TF, (H / TF));
                                TXT = string.Format("x={0,7:F1}mm,Af={1,8:F1}mm^2,需单层纤维带宽度Bf={2,9:F1}mm", B, H, (H / TF));
                            }
                        }
                    }
                }
            }
                // The summary from whichever branch ran is handed to the caller through the shared
                // StaticParameter.TXT.
                StaticParameter.TXT = TXT;

                // Reached on every normal return, including when no strengthening is needed, so
                // the LaTeX document is always closed here.
                sw1.WriteLine("\\end{document}");
                sw3.Close();
                sw1.Close();
                return;

        }




        /// <summary>
        /// Finds the cracked transformed section's compression depth X1 and inertia XICR1 in mm^4
        /// from the modular ratio ES/EC. It uses FNDX1 when the flange is not wider than the web
        /// and the T-section formulas otherwise; H0 is the effective depth.
        /// </summary>
        public static void FUNDX1(int IAB, int IB, int IBF, int IHF, double AS, double ASB, double EC, double ES, double H0, out double XICR1, out double X1)
        {
            double A, B;
            // E is the modular ratio α_Es; e.g. 200000/30000 ≈ 6.67.
            double E = ES / EC;



            {
                var sw = new System.IO.FileStream("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
                var sw1 = new System.IO.StreamWriter(sw, System.Text.Encoding.GetEncoding("GB2312"));
                var sw2 = new System.IO.FileStream("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
                var sw3 = new System.IO.StreamWriter(sw2);

                {
                    sw1.WriteLine("据CJJ/T239-2016式(6.2.4),\\ 原构件开裂矩形换算截面的混凝土受压区高度$x_1$\\\\[9pt]");
                    sw1.WriteLine("$x_1=\\sqrt{A^2_1+B_1}-A_1$\\\\[9pt]");
                    if (!(IBF > IB))
                    {
                        // FNDX1 opens both report files itself, so these writers are closed first
                        // and reopened after it returns.
                        sw3.Close();
                        sw1.Close();
                        FNDX1(IAB, IB, E, AS, ASB, H0, out X1);
                        sw = System.IO.File.Open("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
                        sw1 = new System.IO.StreamWriter(sw, System.Text.Encoding.GetEncoding("GB2312"));
                        sw2 = System.IO.File.Open("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
                        sw3 = new System.IO.StreamWriter(sw2);
                        sw1.WriteLine("原构件开裂截面换算截面的惯性矩$I_{cr1}$\\\\[9pt]");
                        sw1.WriteLine("$I_{cr1}=b_1x^3_1/3+\\alpha_{ES}A_{s1}(h_{01}-x_1)^2+\\alpha_{ES}A'_{s1}(x_1-a'_{s1})^2$\\\\[9pt]");
                        // I_cr1 sums the concrete block about the neutral axis and the transformed
                        // tension and compression steel.
                        XICR1 = (IB * X1 * X1 * X1) / 3.0 + E * AS * Math.Pow(H0 - X1, 2) + E * ASB * Math.Pow((X1 - IAB), 2);
                        sw1.WriteLine("$={0,4}\\times{1,7:F1}^3/3+{2,7:F2}\\times{3,8:F1}\\times({4,7:F1}-{5,7:F1})^2+{6,7:F2}\\times{7,8:F1}\\times({8,7:F1}-{9,3})^2$\\\\[9pt]", IB, X1, E, AS, H0, X1, E, ASB, X1, IAB);
                        sw1.WriteLine("$={0,9:F2}\\times10^6mm^4$\\\\[9pt]", (XICR1 / 1000000));
                    }
                    else
                    {
                        // The flanged formula assumes x1 > h'f. If this does not hold, x1 is solved
                        // again over the b'f-wide rectangle and Icr has no overhang term.
                        sw1.WriteLine("假设开裂截面受压区高度$x_1>h'_f$,\\ 由CJJ/T239-2016式(6.2.5)计算$x_1$如下：\\\\[9pt]");
                        sw1.WriteLine("$A_1=[\\alpha_{Es}A_s+(b'_f-b)h'_f]/b$\\\\[9pt]");
                        // A1 and B1 come from the T-section's first-moment balance, x² + 2A1x − B1
                        // = 0, with the overhang (b'_f − b)h'_f counted as compressed concrete;
                        // compression steel is not included.
                        A = (E * AS + (IBF - IB) * IHF) / IB;
                        sw1.WriteLine("$=[{0,7:F3}\\times{1,8:F1}+({2,6}-{3,4})\\times{4,4}]/{5,4}={6,9:F1}mm$\\\\[9pt]", E, AS, IBF, IB, IHF, IB, A);
                        sw1.WriteLine("$B_1=[2\\alpha_{Es}A_sh_0+(b'_f-b)h'^2_f]/b$\\\\[9pt]");
                        B = (2.0 * E * AS * H0 + (IBF - IB) * IHF * IHF) / IB;
                        sw1.WriteLine("$=[2\\times{0,7:F3}\\times{1,8:F1}\\times{2,8:F1}+({3,6}-{4,4})\\times{5,4}^2]/{6,4}={7,12:F1}mm^2$\\\\[9pt]", E, AS, H0, IBF, IB, IHF, IB, B);
                        // The positive root √(A1² + B1) − A1 is the neutral-axis depth.
                        X1 = Math.Sqrt(A * A + B) - A;
                        sw1.WriteLine("$x_1=\\sqrt{{A^2_1+B_1}}-A_1=\\sqrt{{{0,9:F1}^2+{1,12:F1} }}-{2,9:F1}={3,7:F1}mm$\\\\[9pt]", A, B, A, X1);
                        sw3.WriteLine(" x1=√{{A1^2+B1}}-A1={0,8:F1}mm", X1);
                        if (X1 >= IHF)
                        {
                            sw3.WriteLine(" 符合假定, x1＞h'f={0,4}mm", IHF);
                            sw1.WriteLine("符合假定,\\ $x_1\\ge h'_f={0,4}mm$\\\\[9pt]", IHF);
                        }
                        else
                        {
                            sw3.WriteLine(" 不符合假定, x1≤h'f={0,4}mm", IHF);
                            sw1.WriteLine("不符合假定,\\ $x_1< h'_f={0,4}mm$\\\\[9pt]", IHF);
                            sw1.WriteLine("按$b'_f$宽矩形截面重算：$A_1=\\alpha_{Es}A_s/b'_f$,\\ $B_1=2\\alpha_{Es}A_sh_0/b'_f$\\\\[9pt]");
                            // For x1 < h'_f the section acts as a rectangle b'_f wide, so the
                            // overhang terms drop out.
                            A = E * AS / IBF;
                            B = 2.0 * E * AS * H0 / IBF;
                            X1 = Math.Sqrt(A * A + B) - A;
                            sw1.WriteLine("$x_1=\\sqrt{{A^2_1+B_1}}-A_1=\\sqrt{{{0,9:F1}^2+{1,12:F1} }}-{2,9:F1}={3,7:F1}mm$\\\\[9pt]", A, B, A, X1);
                            sw3.WriteLine(" x1=√{{A1^2+B1}}-A1={0,8:F1}mm", X1);
                        }

                        sw1.WriteLine("开裂截面惯性矩\\\\[9pt]");
                        sw1.WriteLine("$I_{cr}=b'_fx^3_1/3-(b'_f-b)(x_1-h'_f)^3/3+\\alpha_{Es}A_s(h_0-x_1)^2$\\\\[9pt]");
                        // Max(X1 − IHF, 0) makes the cut-out term (b'_f − b)(x1 − h'_f)^3/3 vanish
                        // when x1 lies within the flange, so one line serves both outcomes.
                        XICR1 = (IBF * System.Math.Pow(X1, 3)) / 3.0 - (IBF - IB) * System.Math.Pow(System.Math.Max(X1 - IHF, 0), 3) / 3.0 + E * AS * System.Math.Pow((H0 - X1), 2);
                        sw1.WriteLine("$={0,6}\\times{1,7:F1}^3/3-({2,6}-{3,4})({4,7:F1}-{5,4})^3/3+{6,7:F2}\\times{7,8:F1}\\times({8,7:F1}-{9,7:F1})^2$\\\\[9pt]"
                            , IBF, X1, IBF, IB, System.Math.Max(X1, IHF), IHF, E, AS, H0, X1);
                        // This branch prints I_cr in units of 10^9 mm^4, while the rectangular
                        // branch uses 10^6 mm^4.
                        sw1.WriteLine("$={0,9:F2}\\times10^9mm^4$\\\\[9pt]", (XICR1 / 1000000000));
                    }

                    // The writers are closed before returning so that the caller can reopen the
                    // files.
                    sw3.Close();
                    sw1.Close();
                    return;

                }

            }

        }
        /// <summary>
        /// Finds a cracked rectangular section's compression depth including compression steel: the
        /// balance b x²/2 + α A'_s(x − a'_s) = α A_s(h0 − x) gives x² + 2A x − B = 0 with A and B
        /// as coded. For example, b 250, α 6.67, A_s 1000, no A'_s and h0 460 give A ≈ 26.7, B ≈
        /// 24533 and x1 ≈ 158.9 − 26.7 ≈ 132.2 mm.
        /// </summary>
        public static void FNDX1(int IAB, int IB, double ALFES, double AS, double ASB, double H0, out double X1)
        {
            double A = (ALFES * (AS + ASB)) / IB;
            {
                var sw = new System.IO.FileStream("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
                // The explicit Close calls below flush and release both files before returning;
                // the using declarations dispose them again on exit, which has no further effect.
                using var sw1 = new System.IO.StreamWriter(sw, System.Text.Encoding.GetEncoding("GB2312"));
                var sw2 = new System.IO.FileStream("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
                using var sw3 = new System.IO.StreamWriter(sw2);

                {
                    sw1.WriteLine("$A_1=\\alpha_{{Es}}(A_{{s1}}+A'_{{s1}})/b_1={0,5:F3}\\times({1,8:F1}+{2,8:F1})/{3,4}={4,7:F2}mm$\\\\[9pt]",
                        ALFES, AS, ASB, IB, A);
                    sw1.WriteLine("$B_1=2\\alpha_{Es}(A_{s1}h_{01}+A'_{s1}a'_{s1})/b_1$\\\\[9pt]");
                    var B = (2.0 * ALFES * (AS * H0 + ASB * IAB)) / IB;
                    sw1.WriteLine("$=2\\times{0,5:F3}\\times({1,8:F1}\\times{2,7:F1}+{3,8:F1}\\times{4,4})/{5,4}={6,11:F2}mm^2$\\\\[9pt]", ALFES, AS, H0, ASB, IAB, IB, B);
                    X1 = Math.Sqrt(A * A + B) - A;
                    sw1.WriteLine("$x_1=\\sqrt{{{0,7:F2}^2+{1,12:F2} }}-{2,7:F2}={3,8:F1}mm$\\\\[9pt]", A, B, A, X1);
                    sw3.WriteLine(" x1=√{{A1^2+B1}}-A1={0,8:F1}mm", X1);
                    sw3.Close();
                    sw1.Close();
                    return;
                }

            }
        }


    }
}

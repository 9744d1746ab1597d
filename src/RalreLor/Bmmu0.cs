/*
 * Computes the bending capacity Mu0 of an existing reinforced concrete beam and returns it in XM,
 * in N·mm, while appending every calculation step to two report files: temp9.tex gets LaTeX lines
 * in GB2312 and text8.tex gets plain-text lines. When IBF does not exceed IB the section is
 * treated as rectangular. Otherwise a flanged section is assumed, and the code first tries a
 * compression zone that stays within the flange depth HF. The compression depth x is capped at the
 * limit ratio from Rcmbm.CKMAX times the effective depth, and two out flags report which cases
 * were taken. The float and double overloads run the same steps.
 */
using System;
using System.IO;
using System.Text;

namespace RalreLor;

/// <summary>
/// Holds only the two static overloads of BMMU0 and keeps no state between calls, though every call
/// appends to the same two files in the current directory.
/// </summary>
internal class Bmmu0
{
    /// <summary>
    /// IH - IA is the effective depth h0, IAB fills the a' slot, and IB and IBF fill b and b'f in
    /// the printed formulas; AS and ASB are the tension and compression steel areas. KEY2 becomes 1
    /// only when the first flanged trial puts x beyond HF. KCHAO becomes 1 only when x is clamped
    /// to the limit depth.
    /// </summary>
    public static void BMMU0(int IA, int IAB, int IB, int IH, int IBF, float HF, int IC0, int ISS, out int KEY2, out int KCHAO, float AS, float ASB, float FC0, out float XM)
    {
        // The out values get defaults first; every branch below then assigns XM exactly once (or
        // overwrites it), so none of them is left unset.
        XM = 0;
        float AFS, CK, CKMAX, AL1, X, X0, KC0, FY;
        KEY2 = 0;
        KCHAO = 0;
        // X is h0 in mm; for example, IH = 500 and IA = 40 give X = 460.
        X = (float)(IH - IA);
        KC0 = (float)IC0;
        // FY serves as the strength of both the tension and the compression steel in every formula
        // below.
        FY = Rallaren1.GETFY(ISS);

        // AL1 is 1.0 up to grade 50 and 0.94 from grade 80, varying linearly in between; KC0 = 65
        // gives 1 - 0.06*15/30 = 0.97.
        if (KC0 <= 50)
        {
            AL1 = 1.0F;
        }
        else if (KC0 >= 80)
        {
            AL1 = 0.94F;
        }
        else
        {
            AL1 = 1 - 0.06F * (KC0 - 50) / 30;
        }

        // AFS is only printed to text8.tex. CKMAX is the relative depth limit that bounds x.
        AFS = Rcmbm.ALFSMAX(KC0, ISS);
        CKMAX = Rcmbm.CKMAX(KC0, ISS);
        // X0 is the limiting compression depth; for example, if CKMAX returned 0.5 with X = 460,
        // X0 would be 230 mm. The rectangular branch recomputes CKMAX * X inline, which gives the
        // same value.
        X0 = CKMAX * X;
        float HX;
        String STR1;
        string outFile5 = StaticParameter.NMGA;
        // Append mode creates each file if it is missing and otherwise adds to its end. Output
        // from successive calls therefore accumulates, and a fresh report needs the files cleared
        // beforehand. The relative names resolve against the current working directory.
        FileStream fp5 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
        // On .NET Core and later, GB2312 is available only after a code-pages encoding provider
        // has been registered; otherwise GetEncoding throws before anything is written.
        StreamWriter sw5 = new StreamWriter(fp5,Encoding.GetEncoding("GB2312"));
        FileStream fp6 = new FileStream("text8.tex", FileMode.Append, FileAccess.Write);
        // Because no encoding is given, this writer uses UTF-8, so the two files differ in
        // encoding.
        StreamWriter sw6 = new StreamWriter(fp6);

        // In the rectangular case only width IB is used, and HF plays no part.
        if (IBF <= IB)
        {
            //原矩形截面梁的正截面受弯承载力
            sw5.WriteLine(@"按照《混凝土结构设计规范》式(6.2.10-2)\\[9pt]");
            // Force balance gives the depth x. For example, FY = 360, AS = 1000, ASB = 0, AL1 = 1,
            // FC0 = 14.3 and IB = 250 give 360000 / 3575 ≈ 100.7 mm. With floating point, a zero
            // denominator gives infinity or NaN rather than an exception.
            CK = FY * (AS - ASB) / (AL1 * FC0 * IB);
            // The two print variants differ only in whether AL1 is shown as a number; at grade 50
            // or below AL1 is exactly 1, so a literal 1 is printed.
            if (KC0 > 50)
            {
                sw5.WriteLine(@"$x=\frac{{f_y A_s-f'_y A'_s}}{{\alpha_{{10}}f_{{c0}}b}}=\frac{{{0,5:F0}\times({1,8:F1}-{2,8:F1})}}{{{3,5:F3}\times{4,4:F1}\times{5,4}}}={6,7:F1}mm$\\[9pt]", FY, AS, ASB, AL1, FC0, IB, CK);
                sw6.WriteLine(" x=(Fy×As-F'y×A's)/(α10×Fc0×b)=[{0,5:F0}×({1,8:F1}-{2,8:F1})]/({3,5:F3}×{4,4:F1}×{5,4})={6,7:F1}mm", FY, AS, ASB, AL1, FC0, IB, CK);
            }
            else
            {
                sw5.WriteLine(@"$x=\frac{{f_y A_s-f'_y A'_s}}{{\alpha_{{10}}f_{{c0}}b}}=\frac{{{0,5:F0}\times({1,8:F1}-{2,8:F1})}}{{1\times{3,4:F1}\times{4,4}}}={5,7:F1}mm$\\[9pt]", FY, AS, ASB, FC0, IB, CK);
                sw6.WriteLine(" x=(Fy×As-F'y×A's)/(α10×Fc0×b)=[{0,5:F0}×({1,8:F1}-{2,8:F1})]/(1×{3,4:F1}×{4,4})={5,7:F1}mm", FY, AS, ASB, FC0, IB, CK);
            }
            sw6.WriteLine(" αsmax={0,6:F3}; ξb={1,6:F3}", AFS, CKMAX);

            // When compression steel is present (ASB of at least 0.01) and x falls below 2*IAB, x
            // is taken as 2a' and the moment is taken about the compression steel, so concrete is
            // left out. For example, IAB = 35 with x = 60 < 70 takes this path.
            if (ASB >= 0.01 && CK < 2 * IAB)
            {
                sw6.WriteLine(" 算出的x={0,6:F1}mm, 取x=2a'={1,7:F2}mm", CK, 2 * IAB);
                STR1 = String.Format("算出的x={0,6:F1}mm,取x=2a'={1,7:F2}mm", CK, 2 * IAB);
                HX = 2 * IAB;
                sw5.WriteLine(@"算出的$x={0,6:F1}mm,\ $取$x=2a'={1,7:F1}mm$\\[9pt]", CK, 2 * IAB);

                sw5.WriteLine(@"按照《混凝土结构设计规范》式(6.2.14)\\[9pt]");
                // Tension steel force times the lever arm between the two steel layers, X - IAB.
                // The result is in N·mm, and dividing by 1e6 prints it as kN·m.
                XM = FY * AS * (X - IAB);
                sw6.WriteLine(" 按照《混凝土结构设计规范》式(6.2.14), Mu0=Fy×As×(h0-a')");
                sw5.WriteLine(@"$M_{{u0}}=f_yA_s(h_0-a'_s)={0,5:F0}\times{1,8:F1}\times({2,4}-{3,3})={4,12:F2}kN\bullet m$\\[9pt]", FY, AS, IH - IA, IAB, XM / 1000000);
            }
            else
            {
                // Otherwise x is compared with the limit depth; a larger x is clamped to CKMAX * X
                // and flagged through KCHAO.
                if (CK <= CKMAX * X)
                {
                    sw5.WriteLine(@"$x\leq\xi_bh_0={0,5:F3}\times{1,4}mm={2,7:F1}mm$\\[9pt]", CKMAX, IH - IA, CKMAX * (IH - IA));
                    HX = CK;
                    sw6.WriteLine(" x={0,6:F1} mm; ξ={1,5:F3}", HX, HX / X);
                    STR1 = String.Format("x={0,6:F1} mm; ξ={1,5:F3}", HX, HX / X);
                }
                else
                {
                    // KCHAO = 1 tells the caller that the computed x exceeded the limit and was
                    // replaced.
                    KCHAO = 1;
                    HX = CKMAX * X;
                    sw6.WriteLine(" 取x=ξh0={0,5:F3}×{1,4}={2,8:F1}mm", CKMAX, IH - IA, HX);
                    STR1 = String.Format("取x=ξh0={0,5:F3}×{1,4}={2,8:F1}mm", CKMAX, IH - IA, HX);
                    sw5.WriteLine(@"$x>\xi_bh_0$取$x=\xi_bh_0={0,5:F3}\times{1,4}mm={2,7:F1}mm$\\[9pt]", CKMAX, IH - IA, CKMAX * (IH - IA));
                }
                sw5.WriteLine(@"按照《混凝土结构设计规范》式(6.2.10-1)\\[9pt]");
                sw6.WriteLine(" Mu0=α1×Fc×b×x(h0-x/2)+Fy×A's×(h0-a')");
                sw5.WriteLine(@"$M_{u0}=\alpha_{10}f_{c0}bx(h_0-0.5x)+f'_yA'_s(h_0-a')$\\[9pt]");
                // The concrete block sits at its centroid at HX/2, plus the compression steel
                // term. Continuing the 100.7 mm example with no ASB: 3575 * 100.7 * (460 - 50.35)
                // ≈ 147.5e6 N·mm, printed as 147.5 kN·m.
                XM = AL1 * FC0 * IB * HX * (X - 0.5f * HX) + FY * ASB * (X - IAB);
                sw5.WriteLine(@"\indent$={0,4:F2}\times{1,4:F1}\times{2,4}\times{3,9:F2}\times({4,4}-0.5\times{5,7:F2})+{6,5:F0}\times{7,9:F1}\times({8,4}-{9,3})$\\[9pt]", AL1, FC0, IB, HX, IH - IA, HX, FY, ASB, IH - IA, IAB);
                sw5.WriteLine(@"\indent$={0,12:F2}kN\bullet m$\\[9pt]", XM / 1000000);
                sw6.WriteLine(" ={0,4:F2}×{1,4:F1}×{2,4}×{3,9:F2}×({4,4}-0.5×{5,7:F2})+{6,5:F0}×{7,9:F1}×({8,4}-{9,3})={10,12:F2}kN·m", AL1, FC0, IB, HX, IH - IA, HX, FY, ASB, IH - IA, IAB, XM / 1000000);
            }
            // The closing summary line goes to text8.tex only; temp9.tex already received the
            // result in each branch.
            sw6.WriteLine(" 原梁能承担弯矩 Mu0={0,12:F1}kN·m", XM / 1000000);
            STR1 = String.Format("原梁能承担弯矩 Mu0={0,12:F1}kN·m", XM / 1000000);
        }
        else
        {
            sw5.WriteLine(@"按照《混凝土结构设计规范》式(6.2.11-1)\\[9pt]");
            // The first flanged trial uses the full flange width IBF, assuming the compression
            // zone does not go below the flange.
            CK = FY * (AS - ASB) / (AL1 * FC0 * IBF);
            sw5.WriteLine(@"$x=\frac{{f_y(A_s-A'_s)}}{{\alpha_1f_{{c0}}b'_f}}=\frac{{{0,4:F0}\times({1,7:F1}-{2,7:F1})}}{{{3,4:F2}\times{4,4:F1}\times{5,4}}}={6,7:F2}mm$\\[9pt]", FY, AS, ASB, AL1, FC0, IBF, CK);
            // If x is within HF, the section behaves like a rectangle of width IBF and KEY2 stays
            // 0.
            if (CK <= HF)
            {
                sw6.WriteLine(" x=fy(As-A's)/(α1×Fc×b'f)={0,7:F2}mm; 中和轴在翼缘内", CK);

                // The threshold for counting compression steel here is an ASB of at least 0.1, not
                // the 0.01 used in the rectangular case. Below 2*IAB the moment is again taken
                // about the compression steel.
                if (ASB >= 0.1 && CK < 2 * IAB)
                {
                    sw6.WriteLine(" 按照《混凝土结构设计规范》式(6.2.14), Mu0=Fy×As×(h0-a')");
                    XM = FY * AS * (X - IAB);
                    sw6.WriteLine(" 原梁能承担弯矩 Mu0={0,12:F1}kN·m", XM / 1000000);
                    sw5.WriteLine(@"$M_{{u0}}=f_yA_s(h_0-a'_s)={0,5:F0}\times{1,8:F1}\times({2,4}-{3,3})={4,12:F2}kN\bullet m$\\[9pt]", FY, AS, IH - IA, IAB, XM / 1000000);
                    KEY2 = 0;
                }
                else
                {
                    sw5.WriteLine(@"$M_{u0}=\alpha_1f_{c0}b'_fx(h_0-x/2)+f'_yA'_s(h_0-a')$\\[9pt]");
                    // Same form as the rectangular moment, but with the flange width IBF and CK
                    // used directly, because no limit check is made on this path.
                    XM = AL1 * FC0 * IBF * CK * (X - CK / 2.0F) + FY * ASB * (X - IAB);
                    sw6.WriteLine(" Mu0=α1×Fc×b'f×x×(h0-0.5x)+F'y×A's×(h0-a')");
                    sw6.WriteLine(" ={0,4:F2}×{1,4:F1}×{2,4}×{3,8:F1}×({4,4}-{5,8:F1}/2)+{6,4:F0}×{7,8:F1}×({8,4}-0.5×{9,6:F2})={10,8:F2}kN·m", AL1, FC0, IBF, CK, IH - IA, CK, FY, ASB, IH - IA, IAB, XM / 1000000);
                    sw5.WriteLine(@"\indent$={0,4:F2}\times{1,4:F1}\times{2,4}\times{3,8:F1}\times({4,4}-{5,8:F1}/2)+{6,4:F0}\times{7,8:F1}\times({8,4}-{9,3})={10,12:F2}kN\bullet m$\\[9pt]", AL1, FC0, IBF, CK, IH - IA, CK, FY, ASB, IH - IA, IAB, XM / 1000000);
                    KEY2 = 0;
                }
            }
            else
            {
                // KEY2 = 1 signals that x went past the flange, so x is recomputed with the web
                // width IB after the force carried by the flange overhang, (IBF - IB) * HF, is
                // removed.
                KEY2 = 1;
                sw6.WriteLine(" x=fy(As-A's)/(α1×Fc×b'f)={0,12:F2}>h'f,需重新计算", CK);
                sw5.WriteLine(@"$x>h'_f$,\ 需重新计算\\[9pt]");
                sw5.WriteLine(@"$x=\frac{f_yA_s-f'_yA'_s-\alpha_1f_{c0}(b'_f-b)h'_f}{\alpha_1f_{c0}b}$\\[9pt]");
                // Example: FY = 360, AS = 2000, ASB = 0, AL1 = 1, FC0 = 14.3, IBF = 600, IB = 250,
                // HF = 80. The first trial gives 720000 / 8580 ≈ 83.9 > 80, so this path runs and
                // gives (720000 - 400400) / 3575 ≈ 89.4 mm.
                CK = (FY * (AS - ASB) - AL1 * FC0 * (IBF - IB) * HF) / (AL1 * FC0 * IB);
                sw6.WriteLine(" x=[Fy×As-f'y×A's-α1×Fc0(b'f-b)h'f]/(α1×Fc0×b)={0,8:F2}mm", CK);
                sw5.WriteLine(@"\indent$=\frac{{{0,4:F0}\times({1,9:F1}-{2,9:F1})-{3,4:F2}\times{4,4:F1}\times({5,5}-{6,4})\times{7,6:F1} }}{{{8,4:F2}\times{9,4:F1}\times{10,4}}}={11,6:F1}mm$\\[9pt]", FY, AS, ASB, AL1, FC0, IBF, IB, HF, AL1, FC0, IB, CK);

                // Only this recomputed web depth is checked against X0; the flange-only path above
                // has no such check.
                if (CK <= X0)
                {
                    sw5.WriteLine(@"$x\leq\xi_bh_0={0,5:F3}\times{1,4}={2,6:F1}mm$\\[9pt]", CKMAX, IH - IA, X0);
                    sw6.WriteLine(" x≤ξb×h0={0,5:F3}×{1,4}={2,6:F1}mm", CKMAX, IH - IA, X0);
                    // Without compression steel (ASB below 0.1), the moment is the web block plus
                    // the flange overhang block, each about the tension steel.
                    if (ASB < 0.1)
                    {
                        sw5.WriteLine(@"$M_{u0}=\alpha_1f_cbx(h_0-0.5x)+\alpha_1f_c(b'_f-b)h'_f(h_0-0.5h'_f)$\\[9pt]");
                        XM = AL1 * FC0 * IB * CK * (X - 0.5F * CK) + AL1 * FC0 * (IBF - IB) * HF * (X - 0.5F * HF);
                        sw5.WriteLine(@"\indent$={0,5:F3}\times{1,4:F1}\times{2,4}\times{3,6:F1}\times({4,4}-0.5\times{5,6:F1})$\\[9pt]", AL1, FC0, IB, CK, IH - IA, CK);
                        sw5.WriteLine(@"\indent$+{0,5:F3}\times{1,4:F1}\times({2,5}-{3,4})\times{4,6:F1}\times({5,4}-0.5\times{6,6:F1})={7,12:F2}kN\bullet m$\\[9pt]", AL1, FC0, IBF, IB, HF, IH - IA, HF, XM / 1000000);
                        sw6.WriteLine(" Mu0=α1Fcbx(h0-0.5x)+α1Fc(b'f-b)h'f(h0-0.5h'f)={0,12:F2}kN·m", XM / 1000000);
                    }
                    // With ASB of at least 0.1, exactly one of the two tests on 2*IAB below holds,
                    // so XM is set once.
                    if (ASB >= 0.1)
                    {
                        if (CK >= 2 * IAB)
                        {
                            sw5.WriteLine(@"且$x\geq 2a'_s=2\times{0,4}={1,4}mm$\\[9pt]", IAB, 2 * IAB);
                            sw6.WriteLine(" 按照《混凝土结构设计规范》式(6.2.11-2)");
                            sw5.WriteLine(@"按照《混凝土结构设计规范》式(6.2.11-2)\\[9pt]");
                            XM = AL1 * FC0 * IB * CK * (X - 0.5f * CK) + AL1 * FC0 * (IBF - IB) * HF * (X - 0.5f * HF);
                            // Inside this block ASB is at least 0.1, so this path runs only when
                            // ASB equals 0.1 and omits the compression steel term; the else-if
                            // below adds that term for larger values.
                            if (ASB <= 0.1)
                            {
                                sw5.WriteLine(@"$M_{u0}=\alpha_1f_cbx(h_0-0.5x)'+\alpha_1f_c(b'_f-b)h'_f(h_0-0.5h'_f)$\\[9pt]");
                                sw5.WriteLine(@"\indent$={0,5:F3}\times{1,4:F1}\times{2,4}\times{3,6:F1}\times({4,4}-0.5\times{5,6:F1})$\\[9pt]", AL1, FC0, IB, CK, IH - IA, CK);
                                sw5.WriteLine(@"\indent$+{0,5:F3}\times{1,4:F1}\times({2,5}-{3,4})\times{4,6:F1}\times({5,4}-0.5\times{6,6:F1})$\\[9pt]", AL1, FC0, IBF, IB, HF, IH - IA, HF);
                                sw5.WriteLine(@"\indent$={0,12:F2}kN\bullet m$\\[9pt]", XM / 1000000);
                                sw6.WriteLine(" Mu0=α1Fcbx(h0-0.5x)+α1Fc(b'f-b)h'f(h0-0.5h'f)={0,12:F2}kN·m", XM / 1000000);
                            }
                            else if (ASB > 0.1)
                            {
                                sw5.WriteLine(@"$M_{u0}=\alpha_1f_cbx(h_0-0.5x)+\alpha_1f_c(b'_f-b)h'_f(h_0-0.5h'_f)+f'_yA'_s(h_0-a'_s)$\\[9pt]");
                                // The compression steel term is added on top of the concrete
                                // moment computed just above, so the order of these two
                                // assignments matters.
                                XM = XM + FY * ASB * (X - IAB);
                                sw5.WriteLine(@"\indent$={0,5:F3}\times{1,4:F1}\times{2,4}\times{3,6:F1}\times({4,4}-0.5\times{5,6:F1})$\\[9pt]", AL1, FC0, IB, CK, IH - IA, CK);
                                sw5.WriteLine(@"\indent$+{0,5:F3}\times{1,4:F1}\times({2,5}-{3,4})\times{4,6:F1}\times({5,4}-0.5\times{6,6:F1})$\\[9pt]", AL1, FC0, IBF, IB, HF, IH - IA, HF);
                                sw5.WriteLine(@"\indent$+{0,5:F0}\times{1,7:F1}\times({2,4}-{3,4})={4,12:F2}kN\bullet m$\\[9pt]", FY, ASB, IH - IA, IAB, XM / 1000000);
                                sw6.WriteLine(" Mu0=α1Fcbx(h0-0.5x)+α1Fc(b'f-b)h'f(h0-0.5h'f)+F'yA's(h0-a's)={0,12:F2}kN·m", XM / 1000000);
                            }
                        }
                        // When x is shallower than 2*IAB, XM is taken about the compression steel
                        // and uses only AS; this replaces any concrete-based value.
                        if (CK < 2 * IAB)
                        {
                            sw5.WriteLine(@"且$x<2a'_s=2\times{0,4}={1,4}mm$\\[9pt]", IAB, 2 * IAB);
                            XM = FY * AS * (X - IAB);
                            sw5.WriteLine(@"$M_{{u0}}=f_y(h_0-a'_s)={0,4:F0}\times{1,7:F1}\times({2,4}-,{3,3})={4,12:F2}kN\bullet m$\\[9pt]", FY, AS, IH - IA, IAB, XM / 1000000);
                            sw6.WriteLine(" Mu0=fy(h0-a')={0,4:F0}×{1,7:F1}×({2,4}-{3,3})={4,12:F2}kN·m", FY, AS, IH - IA, IAB, XM / 1000000);
                        }
                    }
                }
                else
                {
                    // In the clamped case CK is replaced by X0 before the moment is computed, so
                    // both the printed and the computed values use the limit depth.
                    KCHAO = 1;
                    sw5.WriteLine(@"$x>\xi_bh_0={0,5:F3}\times{1,4}={2,6:F1}mm$,\ 取$x=\xi_bh_0={3,6:F1}mm$\\[9pt]", CKMAX, IH - IA, X0, X0);
                    sw6.WriteLine(" x>ξb×h0={0,5:F3}×{1,4}={2,6:F1}mm,取x={3,6:F1}mm", CKMAX, IH - IA, X0, X0);
                    CK = X0;
                    sw6.WriteLine(" 按照《混凝土结构设计规范》式(6.2.11-2)");
                    sw5.WriteLine(@"按照《混凝土结构设计规范》式(6.2.11-2)\\[9pt]");
                    XM = AL1 * FC0 * IB * CK * (X - 0.5f * CK) + AL1 * FC0 * (IBF - IB) * HF * (X - 0.5f * HF);
                    // In this clamped path the compression steel term is added once ASB is above
                    // 0.01.
                    if (ASB <= 0.01)
                    {
                        sw5.WriteLine(@"$M_{u0}=\alpha_1f_cbx(h_0-0.5x)+\alpha_1f_c(b'_f-b)h'_f(h_0-0.5h'_f)$\\[9pt]");
                        sw5.WriteLine(@"\indent$={0,5:F3}\times{1,4:F1}\times{2,4}\times{3,6:F1}\times({4,4}-0.5\times{5,6:F1})$\\[9pt]", AL1, FC0, IB, CK, IH - IA, CK);
                        sw5.WriteLine(@"\indent$+{0,5:F3}\times{1,4:F1}\times({2,5}-{3,4})\times{4,6:F1}\times({5,4}-0.5\times{6,5:F1})$\\[9pt]", AL1, FC0, IBF, IB, HF, IH - IA, HF);
                        sw5.WriteLine(@"\indent$={0,12:F2}kN\bullet m$\\[9pt]", XM / 1000000);
                        sw6.WriteLine(" Mu0=α1Fcbx(h0-0.5x)+α1Fc(b'f-b)h'f(h0-0.5h'f)={0,12:F2}kN·m", XM / 1000000);
                    }
                    else
                    {
                        sw5.WriteLine(@"$M_{u0}=\alpha_1f_cbx(h_0-0.5x)+\alpha_1f_c(b'_f-b)h'_f(h_0-0.5h'_f)+f'_yA'_s(h_0-a'_s)$\\[9pt]");
                        XM = XM + FY * ASB * (X - IAB);
                        sw5.WriteLine(@"\indent$={0,5:F3}\times{1,4:F1}\times{2,4}\times{3,6:F1}\times({4,4}-0.5\times{5,6:F1})$\\[9pt]", AL1, FC0, IB, CK, IH - IA, CK);
                        sw5.WriteLine(@"\indent$+{0,5:F3}\times{1,4:F1}\times({2,5}-{3,4})\times{4,6:F1}\times({5,4}-0.5\times{6,6:F1})$\\[9pt]", AL1, FC0, IBF, IB, HF, IH - IA, HF);
                        sw5.WriteLine(@"\indent$+{0,5:F3}\times{1,9:F1}\times({2,4}-{3,4})={4,12:F2}kN\bullet m$\\[9pt]", FY, ASB, IH - IA, IAB, XM / 1000000);
                        sw6.WriteLine(" Mu0=α1Fcbx(h0-0.5x)+α1Fc(b'f-b)h'f(h0-0.5h'f)+F'yA's(h0-a's)={0,12:F2}kN·m", XM / 1000000);
                    }
                }
            }
        }

        // The writers are closed only here at the end, which flushes the buffered text of both
        // reports into the files.
        sw5.Close();
        sw6.Close();
    }

    /// <summary>
    /// This double overload follows the same steps and writes to the same files, but takes areas,
    /// flange depth and concrete strength as double. X and KC0 still go through a float cast before
    /// being widened to double.
    /// </summary>
    public static void BMMU0(int IA, int IAB, int IB, int IH, int IBF, double HF, int IC0, int ISS, out int KEY2, out int KCHAO, double AS, double ASB, double FC0, out double XM)
    {
        XM = 0;
        double AFS, CK, CKMAX, AL1, X, X0, KC0, FY;
        KEY2 = 0;
        KCHAO = 0;
        // h0 is the integer difference IH - IA, so the float cast only matters for very large
        // sizes.
        X = (float)(IH - IA);
        KC0 = (float)IC0;
        FY = Rallaren1.GETFY(ISS);

        // Same piecewise AL1 rule as the float overload; for example, KC0 = 56 gives 1 - 0.06*6/30
        // = 0.988.
        if (KC0 <= 50)
        {
            AL1 = 1.0F;
        }
        else if (KC0 >= 80)
        {
            AL1 = 0.94F;
        }
        else
        {
            AL1 = 1 - 0.06F * (KC0 - 50) / 30;
        }

        AFS = Rcmbm.ALFSMAX(KC0, ISS);
        CKMAX = Rcmbm.CKMAX(KC0, ISS);
        X0 = CKMAX * X;
        double HX;
        String STR1;
        string outFile5 = StaticParameter.NMGA;
        // Both files are opened for append on every call, exactly as in the float overload, so
        // mixing the two overloads still produces one continuous report.
        FileStream fp5 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
        StreamWriter sw5 = new StreamWriter(fp5,Encoding.GetEncoding("GB2312"));
        FileStream fp6 = new FileStream("text8.tex", FileMode.Append, FileAccess.Write);
        StreamWriter sw6 = new StreamWriter(fp6);

        // Rectangular path: only IB is used, and HF is ignored.
        if (IBF <= IB)
        {
            //原矩形截面梁的正截面受弯承载力
            sw5.WriteLine(@"按照《混凝土结构设计规范》式(6.2.10-2)\\[9pt]");
            // Same force balance as before; FY * (AS - ASB) here is computed in double.
            CK = FY * (AS - ASB) / (AL1 * FC0 * IB);
            if (KC0 > 50)
            {
                sw5.WriteLine(@"$x=\frac{{f_y A_s-f'_y A'_s}}{{\alpha_{{10}}f_{{c0}}b}}=\frac{{{0,5:F0}\times({1,8:F1}-{2,8:F1})}}{{{3,5:F3}\times{4,4:F1}\times{5,4}}}={6,7:F1}mm$\\[9pt]", FY, AS, ASB, AL1, FC0, IB, CK);
                sw6.WriteLine(" x=(Fy×As-F'y×A's)/(α10×Fc0×b)=[{0,5:F0}×({1,8:F1}-{2,8:F1})]/({3,5:F3}×{4,4:F1}×{5,4})={6,7:F1}mm", FY, AS, ASB, AL1, FC0, IB, CK);
            }
            else
            {
                sw5.WriteLine(@"$x=\frac{{f_y A_s-f'_y A'_s}}{{\alpha_{{10}}f_{{c0}}b}}=\frac{{{0,5:F0}\times({1,8:F1}-{2,8:F1})}}{{1\times{3,4:F1}\times{4,4}}}={5,7:F1}mm$\\[9pt]", FY, AS, ASB, FC0, IB, CK);
                sw6.WriteLine(" x=(Fy×As-F'y×A's)/(α10×Fc0×b)=[{0,5:F0}×({1,8:F1}-{2,8:F1})]/(1×{3,4:F1}×{4,4})={5,7:F1}mm", FY, AS, ASB, FC0, IB, CK);
            }
            sw6.WriteLine(" αsmax={0,6:F3}; ξb={1,6:F3}", AFS, CKMAX);

            // Compression steel counts when ASB is at least 0.01. An x below 2*IAB is replaced by
            // 2a', and the moment is taken about the compression steel.
            if (ASB >= 0.01 && CK < 2 * IAB)
            {
                sw6.WriteLine(" 算出的x={0,6:F1}mm, 取x=2a'={1,7:F2}mm", CK, 2 * IAB);
                STR1 = String.Format("算出的x={0,6:F1}mm,取x=2a'={1,7:F2}mm", CK, 2 * IAB);
                HX = 2 * IAB;
                sw5.WriteLine(@"算出的$x={0,6:F1}mm,\ $取$x=2a'={1,7:F1}mm$\\[9pt]", CK, 2 * IAB);

                sw5.WriteLine(@"按照《混凝土结构设计规范》式(6.2.14)\\[9pt]");
                XM = FY * AS * (X - IAB);
                sw6.WriteLine(" 按照《混凝土结构设计规范》式(6.2.14), Mu0=Fy×As×(h0-a')");
                sw5.WriteLine(@"$M_{{u0}}=f_yA_s(h_0-a'_s)={0,5:F0}\times{1,8:F1}\times({2,4}-{3,3})={4,12:F2}kN\bullet m$\\[9pt]", FY, AS, IH - IA, IAB, XM / 1000000);
            }
            else
            {
                // An x above CKMAX * X is clamped and KCHAO is set; otherwise the computed x is
                // kept as HX.
                if (CK <= CKMAX * X)
                {
                    sw5.WriteLine(@"$x\leq\xi_bh_0={0,5:F3}\times{1,4}mm={2,7:F1}mm$\\[9pt]", CKMAX, IH - IA, CKMAX * (IH - IA));
                    HX = CK;
                    sw6.WriteLine(" x={0,6:F1} mm; ξ={1,5:F3}", HX, HX / X);
                    STR1 = String.Format("x={0,6:F1} mm; ξ={1,5:F3}", HX, HX / X);
                }
                else
                {
                    KCHAO = 1;
                    HX = CKMAX * X;
                    sw6.WriteLine(" 取x=ξh0={0,5:F3}×{1,4}={2,8:F1}mm", CKMAX, IH - IA, HX);
                    STR1 = String.Format("取x=ξh0={0,5:F3}×{1,4}={2,8:F1}mm", CKMAX, IH - IA, HX);
                    sw5.WriteLine(@"$x>\xi_bh_0$取$x=\xi_bh_0={0,5:F3}\times{1,4}mm={2,7:F1}mm$\\[9pt]", CKMAX, IH - IA, CKMAX * (IH - IA));
                }

                sw5.WriteLine(@"按照《混凝土结构设计规范》式(6.2.10-1)\\[9pt]");
                sw6.WriteLine(" Mu0=α1×Fc×b×x(h0-x/2)+Fy×A's×(h0-a')");
                sw5.WriteLine(@"$M_{u0}=\alpha_{10}f_{c0}bx(h_0-0.5x)+f'_yA'_s(h_0-a')$\\[9pt]");
                // HX is either the computed x or the clamped limit, and the moment uses the
                // concrete block centroid at HX/2 plus the compression steel term.
                XM = AL1 * FC0 * IB * HX * (X - 0.5 * HX) + FY * ASB * (X - IAB);
                sw5.WriteLine(@"\indent$={0,4:F2}\times{1,4:F1}\times{2,4}\times{3,9:F2}\times({4,4}-0.5\times{5,7:F2})+{6,5:F0}\times{7,9:F1}\times({8,4}-{9,3})$\\[9pt]", AL1, FC0, IB, HX, IH - IA, HX, FY, ASB, IH - IA, IAB);
                sw5.WriteLine(@"\indent$={0,12:F2}kN\bullet m$\\[9pt]", XM / 1000000);
                sw6.WriteLine(" ={0,4:F2}×{1,4:F1}×{2,4:F2}×{3,9:F2}×({4,4}-0.5×{5,7:F2})+{6,5:F0}×{7,9:F1}×({8,4}-{9,3})={10,12:F2}kN·m", AL1, FC0, IB, HX, IH - IA,
                    HX, FY, ASB, IH - IA, IAB, XM / 1000000);
            }
            sw6.WriteLine(" 原梁能承担弯矩 Mu0={0,12:F1}kN·m", XM / 1000000);
            STR1 = String.Format("原梁能承担弯矩 Mu0={0,12:F1}kN·m", XM / 1000000);
        }
        else
        {
            sw5.WriteLine(@"按照《混凝土结构设计规范》式(6.2.11-1)\\[9pt]");
            // The first flanged trial spreads the compression over the flange width IBF.
            CK = FY * (AS - ASB) / (AL1 * FC0 * IBF);
            sw5.WriteLine(@"$x=\frac{{f_y(A_s-A'_s)}}{{\alpha_1f_{{c0}}b'_f}}=\frac{{{0,4:F0}\times({1,7:F1}-{2,7:F1})}}{{{3,4:F2}\times{4,4:F1}\times{5,4}}}={6,7:F2}mm$\\[9pt]", FY, AS, ASB, AL1, FC0, IBF, CK);
            // If x fits within HF, the calculation stays on the flange-only formulas and KEY2
            // stays 0.
            if (CK <= HF)
            {
                sw6.WriteLine(" x=fy(As-A's)/(α1×Fc×b'f)={0,7:F2}mm; 中和轴在翼缘内", CK);

                if (ASB >= 0.1 && CK < 2 * IAB)
                {
                    sw6.WriteLine(" 按照《混凝土结构设计规范》式(6.2.14), Mu0=Fy×As×(h0-a')");
                    XM = FY * AS * (X - IAB);
                    sw6.WriteLine(" 原梁能承担弯矩 Mu0={0,12:F1}kN·m", XM / 1000000);
                    sw5.WriteLine(@"$M_{{u0}}=f_yA_s(h_0-a'_s)={0,5:F0}\times{1,8:F1}\times({2,4}-{3,3})={4,12:F2}kN\bullet m$\\[9pt]", FY, AS, IH - IA, IAB, XM / 1000000);
                    KEY2 = 0;
                }
                else
                {
                    sw5.WriteLine(@"$M_{u0}=\alpha_1f_{c0}b'_fx(h_0-x/2)+f'_yA'_s(h_0-a')$\\[9pt]");
                    // Flange-width concrete moment plus the compression steel term; CK is not
                    // compared with X0 on this path.
                    XM = AL1 * FC0 * IBF * CK * (X - CK / 2.0F) + FY * ASB * (X - IAB);
                    sw6.WriteLine(" Mu0=α1×Fc×b'f×x×(h0-0.5x)+F'y×A's×(h0-a')");
                    sw6.WriteLine(" ={0,4:F2}×{1,4:F1}×{2,4}×{3,8:F1}×({4,4}-{5,8:F1}/2)+{6,4:F0}×{7,8:F1}×({8,4}-0.5×{9,6:F2})={10,8:F2}kN·m", AL1, FC0, IBF, CK, IH - IA,
                        CK, FY, ASB, IH - IA, IAB, XM / 1000000);
                    sw5.WriteLine(@"\indent$={0,4:F2}\times{1,4:F1}\times{2,4}\times{3,8:F1}\times({4,4}-{5,8:F1}/2)+{6,4:F0}\times{7,8:F1}\times({8,4}-{9,3})={10,12:F2}kN\bullet m$\\[9pt]", AL1
                        , FC0, IBF, CK, IH - IA, CK, FY, ASB, IH - IA, IAB, XM / 1000000);
                    KEY2 = 0;
                }
            }
            else
            {
                // Once x exceeds HF, KEY2 is set and x is recomputed over the web after
                // subtracting the flange overhang force.
                KEY2 = 1;
                sw6.WriteLine(" x=fy(As-A's)/(α1×Fc×b'f)={0,12:F2}>h'f,需重新计算", CK);
                sw5.WriteLine(@"$x>h'_f$,\ 需重新计算\\[9pt]");
                sw5.WriteLine(@"$x=\frac{f_yA_s-f'_yA'_s-\alpha_1f_{c0}(b'_f-b)h'_f}{\alpha_1f_{c0}b}$\\[9pt]");
                // With the earlier numbers (IBF = 600, IB = 250, HF = 80, AS = 2000, FY = 360, FC0
                // = 14.3), this gives about 89.4 mm.
                CK = (FY * (AS - ASB) - AL1 * FC0 * (IBF - IB) * HF) / (AL1 * FC0 * IB);
                sw6.WriteLine(" x=[Fy×As-f'y×A's-α1×Fc0(b'f-b)h'f]/(α1×Fc0×b)={0,8:F2}mm", CK);
                sw5.WriteLine(@"\indent$=\frac{{{0,4:F0}\times({1,9:F1}-{2,9:F1})-{3,4:F2}\times{4,4:F1}\times({5,5}-{6,4})\times{7,6:F1} }}{{{8,4:F2}\times{9,4:F1}\times{10,4}}}={11,6:F1}mm$\\[9pt]", FY, AS, ASB, AL1, FC0, IBF, IB, HF, AL1, FC0, IB, CK);

                // A web depth within X0 is used as computed; anything above it goes to the clamped
                // branch.
                if (CK <= X0)
                {
                    sw5.WriteLine(@"$x\leq\xi_bh_0={0,5:F3}\times{1,4}={2,6:F1}mm$\\[9pt]", CKMAX, IH - IA, X0);
                    sw6.WriteLine(" x≤ξb×h0={0,5:F3}×{1,4}={2,6:F1}mm", CKMAX, IH - IA, X0);
                    if (ASB < 0.1)
                    {
                        sw5.WriteLine(@"$M_{u0}=\alpha_1f_cbx(h_0-0.5x)+\alpha_1f_c(b'_f-b)h'_f(h_0-0.5h'_f)$\\[9pt]");
                        XM = AL1 * FC0 * IB * CK * (X - 0.5 * CK) + AL1 * FC0 * (IBF - IB) * HF * (X - 0.5 * HF);
                        sw5.WriteLine(@"\indent$={0,5:F3}\times{1,4:F1}\times{2,4}\times{3,6:F1}\times({4,4}-0.5\times{5,6:F1})$\\[9pt]", AL1, FC0, IB, CK, IH - IA, CK);
                        sw5.WriteLine(@"\indent$+{0,5:F3}\times{1,4:F1}\times({2,5}-{3,4})\times{4,6:F1}\times({5,4}-0.5\times{6,6:F1})={7,12:F2}kN\bullet m$\\[9pt]", AL1, FC0, IBF, IB, HF, IH - IA, HF, XM / 1000000);
                        sw6.WriteLine(" Mu0=α1Fcbx(h0-0.5x)+α1Fc(b'f-b)h'f(h0-0.5h'f)={0,12:F2}kN·m", XM / 1000000);
                    }
                    // For ASB of at least 0.1, the 2*IAB tests below are complementary, so exactly
                    // one of them assigns XM.
                    if (ASB >= 0.1)
                    {
                        if (CK >= 2 * IAB)
                        {
                            sw5.WriteLine(@"且$x\geq 2a'_s=2\times{0,4}={1,4}mm$\\[9pt]", IAB, 2 * IAB);
                            sw6.WriteLine(" 按照《混凝土结构设计规范》式(6.2.11-2)");
                            sw5.WriteLine(@"按照《混凝土结构设计规范》式(6.2.11-2)\\[9pt]");
                            XM = AL1 * FC0 * IB * CK * (X - 0.5 * CK) + AL1 * FC0 * (IBF - IB) * HF * (X - 0.5 * HF);
                            if (ASB <= 0.1)
                            {
                                sw5.WriteLine(@"$M_{u0}=\alpha_1f_cbx(h_0-0.5x)'+\alpha_1f_c(b'_f-b)h'_f(h_0-0.5h'_f)$\\[9pt]");
                                sw5.WriteLine(@"\indent$={0,5:F3}\times{1,4:F1}\times{2,4}\times{3,6:F1}\times({4,4}-0.5\times{5,6:F1})$\\[9pt]", AL1, FC0, IB, CK, IH - IA, CK);
                                sw5.WriteLine(@"\indent$+{0,5:F3}\times{1,4:F1}\times({2,5}-{3,4})\times{4,6:F1}\times({5,4}-0.5\times{6,6:F1})$\\[9pt]", AL1, FC0, IBF, IB, HF, IH - IA, HF);
                                sw5.WriteLine(@"\indent$={0,12:F2}kN\bullet m$\\[9pt]", XM / 1000000);
                                sw6.WriteLine(" Mu0=α1Fcbx(h0-0.5x)+α1Fc(b'f-b)h'f(h0-0.5h'f)={0,12:F2}kN·m", XM / 1000000);
                            }
                            else if (ASB > 0.1)
                            {
                                sw5.WriteLine(@"$M_{u0}=\alpha_1f_cbx(h_0-0.5x)+\alpha_1f_c(b'_f-b)h'_f(h_0-0.5h'_f)+f'_yA'_s(h_0-a'_s)$\\[9pt]");
                                // The compression steel term is added only after the concrete
                                // moment above has been assigned.
                                XM = XM + FY * ASB * (X - IAB);
                                sw5.WriteLine(@"\indent$={0,5:F3}\times{1,4:F1}\times{2,4}\times{3,6:F1}\times({4,4}-0.5\times{5,6:F1})$\\[9pt]", AL1, FC0, IB, CK, IH - IA, CK);
                                sw5.WriteLine(@"\indent$+{0,5:F3}\times{1,4:F1}\times({2,5}-{3,4})\times{4,6:F1}\times({5,4}-0.5\times{6,6:F1})$\\[9pt]", AL1, FC0, IBF, IB, HF, IH - IA, HF);
                                sw5.WriteLine(@"\indent$+{0,5:F0}\times{1,7:F1}\times({2,4}-{3,4})={4,12:F2}kN\bullet m$\\[9pt]", FY, ASB, IH - IA, IAB, XM / 1000000);
                                sw6.WriteLine(" Mu0=α1Fcbx(h0-0.5x)+α1Fc(b'f-b)h'f(h0-0.5h'f)+F'yA's(h0-a's)={0,12:F2}kN·m", XM / 1000000);
                            }
                        }

                        // When x is below 2*IAB, the moment is taken about the compression steel
                        // using AS alone, overwriting the value set above.
                        if (CK < 2 * IAB)
                        {
                            sw5.WriteLine(@"且$x<2a'_s=2\times{0,4}={1,4}mm$\\[9pt]", IAB, 2 * IAB);
                            XM = FY * AS * (X - IAB);
                            sw5.WriteLine(@"$M_{{u0}}=f_y(h_0-a'_s)={0,4:F0}\times{1,7:F1}\times({2,4}-,{3,3})={4,12:F2}kN\bullet m$\\[9pt]", FY, AS, IH - IA, IAB, XM / 1000000);
                            sw6.WriteLine(" Mu0=fy(h0-a')={0,4:F0}×{1,7:F1}×({2,4}-{3,3})={4,12:F2}kN·m", FY, AS, IH - IA, IAB, XM / 1000000);
                        }
                    }
                }
                else
                {
                    // x is clamped to X0 and KCHAO is set; the moment then uses X0 as the web
                    // depth.
                    KCHAO = 1;
                    sw5.WriteLine(@"$x>\xi_bh_0={0,5:F3}\times{1,4}={2,6:F1}mm$,\ 取$x=\xi_bh_0={3,6:F1}mm$\\[9pt]", CKMAX, IH - IA, X0, X0);
                    sw6.WriteLine(" x>ξb×h0={0,5:F3}×{1,4}={2,6:F1}mm,取x={3,6:F1}mm", CKMAX, IH - IA, X0, X0);
                    CK = X0;
                    sw6.WriteLine(" 按照《混凝土结构设计规范》式(6.2.11-2)");
                    sw5.WriteLine(@"按照《混凝土结构设计规范》式(6.2.11-2)\\[9pt]");
                    XM = AL1 * FC0 * IB * CK * (X - 0.5 * CK) + AL1 * FC0 * (IBF - IB) * HF * (X - 0.5 * HF);
                    // As in the float overload, the clamped path includes compression steel only
                    // when ASB is above 0.01.
                    if (ASB <= 0.01)
                    {
                        sw5.WriteLine(@"$M_{u0}=\alpha_1f_cbx(h_0-0.5x)+\alpha_1f_c(b'_f-b)h'_f(h_0-0.5h'_f)$\\[9pt]");
                        sw5.WriteLine(@"\indent$={0,5:F3}\times{1,4:F1}\times{2,4}\times{3,6:F1}\times({4,4}-0.5\times{5,6:F1})$\\[9pt]", AL1, FC0, IB, CK, IH - IA, CK);
                        sw5.WriteLine(@"\indent$+{0,5:F3}\times{1,4:F1}\times({2,5}-{3,4})\times{4,6:F1}\times({5,4}-0.5\times{6,5:F1})$\\[9pt]", AL1, FC0, IBF, IB, HF, IH - IA, HF);
                        sw5.WriteLine(@"\indent$={0,12:F2}kN\bullet m$\\[9pt]", XM / 1000000);
                        sw6.WriteLine(" Mu0=α1Fcbx(h0-0.5x)+α1Fc(b'f-b)h'f(h0-0.5h'f)={0,12:F2}kN·m", XM / 1000000);
                    }
                    else
                    {
                        sw5.WriteLine(@"$M_{u0}=\alpha_1f_cbx(h_0-0.5x)+\alpha_1f_c(b'_f-b)h'_f(h_0-0.5h'_f)+f'_yA'_s(h_0-a'_s)$\\[9pt]");
                        XM = XM + FY * ASB * (X - IAB);
                        sw5.WriteLine(@"\indent$={0,5:F3}\times{1,4:F1}\times{2,4}\times{3,6:F1}\times({4,4}-0.5\times{5,6:F1})$\\[9pt]", AL1, FC0, IB, CK, IH - IA, CK);
                        sw5.WriteLine(@"\indent$+{0,5:F3}\times{1,4:F1}\times({2,5}-{3,4})\times{4,6:F1}\times({5,4}-0.5\times{6,6:F1})$\\[9pt]", AL1, FC0, IBF, IB, HF, IH - IA, HF);
                        sw5.WriteLine(@"\indent$+{0,5:F3}\times{1,9:F1}\times({2,4}-{3,4})={4,12:F2}kN\bullet m$\\[9pt]", FY, ASB, IH - IA, IAB, XM / 1000000);
                        sw6.WriteLine(" Mu0=α1Fcbx(h0-0.5x)+α1Fc(b'f-b)h'f(h0-0.5h'f)+F'yA's(h0-a's)={0,12:F2}kN·m", XM / 1000000);
                    }
                }
            }
        }

        // Closing flushes both writers. Nothing is written to either report file after this point
        // in the call.
        sw5.Close();
        sw6.Close();
    }
}

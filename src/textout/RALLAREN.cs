/*
 * Computes the moment capacity XM of a reinforced concrete section, either rectangular (IBF <= IB)
 * or flanged (IBF > IB), and writes each step of the calculation as it goes. Both output files are
 * opened in append mode, so every call adds to what earlier calls wrote: text8.tex gets a
 * plain-text trace and temp9.tex gets the same steps as LaTeX lines encoded as gb2312. The result
 * goes back through the out parameters XM and KEY2. The rectangular branch also stores a summary
 * line in RalreLor.StaticParameter.TXT, which is state shared with other code.
 */
using System.Drawing.Text;
using System.Net.Security;
using System.Security.Principal;
using System.Text;
using textout;
using Tommy;

namespace textout
{
    /// <summary>
    /// Holds no state and does nothing beyond its empty parameterless constructor.
    /// </summary>
    class ZPY
    {
        public ZPY()
        {
        }
    }
}
namespace CALLAREL
{
internal class Bmmu0b
{
    /// <summary>
    /// Lengths are taken in mm and FY and FC0 as stresses, so XM comes out in N·mm; every printout
    /// divides it by 1,000,000 to show kN·m. KEY2 is 1 only when the flanged compression zone is
    /// deeper than IHF, and 0 in every other case.
    /// </summary>
    public static void DBMMU0(double A1, int IAB, int IB, int IH, int IBF, int IHF, int IC0,
        int ISS, double CKB, double FY, out int KEY2, double AS, double ASB, double FC0, out double XM)
    {
        double ALFSMAX, FC, RS, RAH, RAB, RAC, W, RAD, RAE, RAF, RAG, RAI, X, SW1, SW2;
        string XX = "";
        // W is the effective depth h0, the height IH minus the steel cover A1, for example 500 -
        // 40 = 460 mm.
        W = IH - A1;
        FC = IC0;
        // ALFSMAX is only printed in the trace and is never used in the moment.
        ALFSMAX = RalreLor.Rcmbm.ALFSMAX(FC, ISS);
        RS = CKB * W;
        // Each writer is closed only at the very end of the method, so both files stay open for
        // the whole calculation.
        System.IO.FileStream WFileStreamLL = new System.IO.FileStream
            ("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
        System.IO.StreamWriter WStreamWriterLL = new System.IO.StreamWriter(WFileStreamLL);

        System.IO.FileStream WFileStreamLL2 = new System.IO.FileStream
            ("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
        System.IO.StreamWriter WStreamWriterLL2 = new System.IO.StreamWriter(WFileStreamLL2, Encoding.GetEncoding("gb2312"));
        WStreamWriterLL2.WriteLine("$h_0=h-a={0,4}-{1,5:F1}={2,7:F1}mm$\\\\[9pt]", IH, A1, W);
        // A flange no wider than the web is treated as a rectangle of width IB.
        if (IBF <= IB)
        {
            // X is the compression-zone depth from force balance. For FY=300, AS=1500, ASB=0,
            // FC0=14.3 and IB=250, X = 450000/3575 ≈ 125.9 mm.
            X = (FY * (AS - ASB)) / (FC0 * IB);
            WStreamWriterLL2.WriteLine("$x=\\frac{{f_{{sd1}} A_{{sd1}}-f'_{{sd1}} A'_{{sd1}}}}{{f_{{cd1}}b}}=\\frac{{{0,5:F0}\\times({1,8:F1}-{2,8:F1})}}{{{3,4:F1}\\times{4,4}}}={5,7:F1}mm$\\\\[9pt]", FY, AS, ASB, FC0, IB, X);
            WStreamWriterLL.WriteLine(" x=(Fsd1Asd1-f'sd1A'sd1)/(Fcd1×b)=[{0,5:F0}×({1,8:F1}-{2,8:F1})]/({3,4:F1}×{4,4})={5,7:F1}mm", FY, AS, ASB, FC0, IB, X);
            WStreamWriterLL.WriteLine(" αsmax={0,6:F3}; ξb={1,6:F3}", ALFSMAX, CKB);
            // When compression steel is present and X is under 2·IAB, that steel is not counted as
            // yielding. The depth is taken as 2·IAB and the moment is found about the compression
            // steel instead.
            if (ASB > 0.01 && X < 2 * IAB)
            {
                WStreamWriterLL.WriteLine(" 算出的x={0,6:F1}mm, 取x=2a'={1,7:F2}mm", X, 2 * IAB);
                XX = string.Format("算出的x={0,6:F1}mm,取x=2a'={1,7:F2}mm", X, 2 * IAB);
                RAF = 2.0 * IAB;
                WStreamWriterLL2.WriteLine("算出的$x={0,6:F1}mm,\\ $取$x=2a'={1,7:F1}mm$\\\\[9pt]", X, 2 * IAB);
                // Only the tension steel contributes, with lever arm W - IAB.
                XM = FY * AS * (W - IAB);
                WStreamWriterLL.WriteLine(" 按照式, Mu0=FyAs(h0-a')");
                WStreamWriterLL2.WriteLine("$M_{{u0}}=f_{{sd1}}A_{{sd1}}(h_0-a'_s)={0,5:F0}\\times{1,8:F1}\\times({2,7:F1}-{3,3})={4,7:F2}kN\\bullet m$\\\\[9pt]", FY, AS, W, IAB, XM / 1000000.0);
            }
            else
            {
                RAF = X;
                // CKB is printed as ξb, and CKB·W caps the depth. In the example, 0.55 × 460 = 253
                // mm, so X = 125.9 mm is kept.
                if (X <= CKB * W)
                {
                    WStreamWriterLL2.WriteLine("$x\\leq\\xi_bh_0={0,5:F3}\\times{1,7:F1}mm={2,8:F1}mm$\\\\[9pt]", CKB, W, CKB * W);
                    RAF = X;
                    WStreamWriterLL.WriteLine(" x={0,6:F1} mm; ξ={1,5:F3}", RAF, RAF / W);
                    XX = string.Format("x={0,6:F1} mm; ξ={1,5:F3}", RAF, RAF / W);
                }
                else
                {
                    // When X is over the cap, the capped depth is used both in the printout and in
                    // the moment below.
                    RAF = CKB * W;
                    WStreamWriterLL2.WriteLine("$x>\\xi_bh_0={0,5:F3}\\times{1,7:F1}={2,6:F1}mm$,\\ 取$x=\\xi_bh_0={2,6:F1}mm$\\\\[9pt]", CKB, W, RAF);
                    WStreamWriterLL.WriteLine(" x>ξb×h0={0,5:F3}×{1,7:F1}={2,6:F1}mm,取x={2,6:F1}mm", CKB, W, RAF);
                    XX = string.Format("x={0,6:F1} mm; ξ={1,5:F3}", RAF, RAF / W);
                }
                WStreamWriterLL.WriteLine(" Mu0=Fcd1×B1×x(h0-x/2)+Fsd1×A'sd1×(h0-a')");
                WStreamWriterLL2.WriteLine("$M_{u0}=f_{cd1}bx(h_0-0.5x)+f'_{sd1}A'_{sd1}(h_0-a')$\\\\[9pt]");

                
                // Concrete moment plus compression-steel moment. In the example, 3575 × 125.9 ×
                // (460 - 62.9) + 0 ≈ 178.7 kN·m.
                XM = FC0 * IB * RAF * (W - 0.5 * RAF) + FY * ASB * (W - IAB);
                WStreamWriterLL2.WriteLine(@"\indent$={0,4:F1}\times{1,4}\times{2,8:F1}\times({3,7:F1}-0.5\times{4,7:F1})+{5,5:F0}\times{6,6:F1}\times({7,7:F1}-{8,3})$\\[9pt]", FC0, IB, RAF, W, RAF, FY, ASB, W, IAB);
                WStreamWriterLL2.WriteLine(@"\indent$={0,12:F2}kN\bullet m$\\[9pt]", XM / 1000000.0);
                WStreamWriterLL.WriteLine(" ={0,4:F1}×{1,4}×{2,8:F2}×({3,7:F1}-0.5×{4,7:F2})+{5,5:F0}×{6,6:F1}×({7,7:F1}-{8,3})={9,12:F2}kN·m)", FC0, IB, RAF, W, RAF, FY, ASB, W, IAB, XM / 1000000.0);
            }
   // TXT is set only in this rectangular branch. The flanged branch below leaves it unchanged.
   RalreLor.StaticParameter.TXT = XX;            
            
            WStreamWriterLL.WriteLine(" 原梁能承担弯矩 Mu0={0,9:F1}kN·m", XM / 1000000.0);
            XX = string.Format("原梁能承担弯矩 Mu0={0,9:F1}kN·m", XM / 1000000.0);

            KEY2 = 0;

        }
        else
        {
            // First trial for a flanged section: the whole flange width IBF is assumed to be in
            // compression.
            X = (FY * (AS - ASB)) / (FC0 * IBF);
            WStreamWriterLL2.WriteLine("$x=\\frac{{f_{{sd1}}(A_{{sd1}}-A'_{{sd1}})}}{{f_{{cd1}}b'_f}}=\\frac{{{0,4:F0}\\times({1,7:F1}-{2,7:F1})}}{{{3,4:F1}\\times{4,5}}}={5,7:F1}mm$\\\\[9pt]", FY, AS, ASB, FC0, IBF, X);
            // If X fits within the flange thickness IHF, the section behaves as a rectangle of
            // width IBF.
            if (X <= IHF)
            {
                WStreamWriterLL.WriteLine(" x=Fsd1(Asd1-A'sd1)/(Fcd1B'_f)={0,7:F2}mm; 中和轴在翼缘内", X);
                
                // With X at least 2·IAB, the flange concrete and the compression steel both enter
                // the moment. Note that the ASB term is added even when ASB is zero.
                if (X >= 2 * IAB)
                {
                    WStreamWriterLL2.WriteLine("$M_{u0}=f_{cc}b'_fx(h_0-0.5x)+f'_{sd1}A'_{sd1}(h_0-a')$\\\\[9pt]");
                    XM = FC0 * IBF * X * (W - 0.5 * X) + FY * ASB * (W - IAB);
                    WStreamWriterLL.WriteLine(" Mu0=Fc×b'f×x(h0-0.5x)+Fsd1×A'sd1×(h0-a')={0,4:F1}×{1,5}×{2,6:F2}×({3,7:F1}-0.5×{4,6:F2})+{5,5:F0}×{6,6:F1}×({7,7:F1}-{8,3})={9,8:F2}kN-m", FC0, IBF, X, W, X, FY, ASB, W, IAB, XM / 1000000.0);
                    WStreamWriterLL2.WriteLine(@"\indent$={0,4:F1}\times{1,5}\times{2,6:F2}\times({3,7:F1}-0.5\times{4,6:F2})+{5,5:F0}\times{6,6:F1}\times({7,7:F1}-{8,3})={9,8:F2}kN\bullet m$\\[9pt]", FC0, IBF, X, W, X, FY, ASB, W, IAB, XM / 1000000.0);

                }
                else
                {
                    

                    // Shallow zone: the moment is taken about the compression steel, using the
                    // tension steel only.
                    XM = FY * AS * (W - IAB);

                    WStreamWriterLL.WriteLine(" Mu0=Fsd×As×(h0-a's)={0,4:F0}×{1,7:F1}×({2,7:F1}-{3,3})={4,8:F2}kN-m", FY, AS, W, IAB, XM / 1000000.0);
                    WStreamWriterLL2.WriteLine("$M_{{u0}}=f_{{sd}}A_s(h_0-a'_s)={0,5:F0}\\times{1,8:F1}\\times({2,7:F1}-{3,3})={4,8:F2}kN\\bullet m$\\\\[9pt]", FY, AS, W, IAB, XM / 1000000.0);
                }
                KEY2 = 0;
            }
            else
            {
                // KEY2 = 1 reports that the zone reaches into the web, but the method still goes
                // on to compute XM.
                KEY2 = 1;
                WStreamWriterLL.WriteLine(" x=fy(As-A's)/(Fcd1b'f)={0,7:F2}>h'f,需重新计算", X);
                WStreamWriterLL2.WriteLine("$x>h'_f$,\\ 需重新计算\\\\[9pt]");
                WStreamWriterLL2.WriteLine("$x=\\frac{f_{sd}(A_s-A'_s)-f_{cd}(b'_f-b)h'_f}{f_{cd}b}$\\\\[9pt]");

                // The force carried by the flange overhang, FC0·(IBF - IB)·IHF, is taken off
                // first. Example with FY=300, AS=3000, IBF=600, IB=250, IHF=100, FC0=14.3: the
                // first trial gives 104.9 mm > 100, and the recomputed X is (900000 - 500500)/3575
                // ≈ 111.7 mm.
                X = ((FY * (AS - ASB) - FC0 * (IBF - IB) * IHF) / (FC0 * IB));

                WStreamWriterLL.WriteLine(" x=[Fsd1As1-F'sd1A's1-Fcd1(b'f-b)h'f]/(Fcd1B)={0,8:F2}mm", X);

                WStreamWriterLL2.WriteLine(@"\indent$=\frac{{{0,4:F0}\times({1,7:F1}-{2,7:F1})-{3,4:F1}\times({4,5}-{5,4})\times{6,5}}}{{{7,4:F1}\times{8,4}}}={9,6:F1}mm$\\[9pt]", FY, AS, ASB, FC0, IBF, IB, IHF, FC0, IB, X);

                // RS is computed again here because this branch uses it as the depth cap.
                RS = CKB * W;

                // If X is within the cap, it is used as it stands. Otherwise the else branch
                // clamps it to RS.
                if (X <= RS)
                {
                    WStreamWriterLL2.WriteLine("$x\\leq\\xi_bh_0={0,5:F3}\\times{1,7:F1}={2,8:F1}mm$\\\\[9pt]", CKB, W, RS);
                    WStreamWriterLL.WriteLine(" x≤ξb×h0={0,5:F3}×{1,7:F1}={2,6:F1}mm", CKB, W, RS);
                    // With negligible compression steel, the moment is web concrete plus overhang
                    // concrete. In the example, 3575 × 111.7 × (460 - 55.9) + 500500 × (460 - 50)
                    // ≈ 366.7 kN·m.
                    if (ASB < 0.1)
                    {
                        WStreamWriterLL2.WriteLine("$M_{u0}=f_{cd}bx(h_0-x/2)+f_{cd}(b'_f-b)h'_f(h_0-h'_f/2)$\\\\[9pt]");
                        XM = FC0 * IB * X * (W - 0.5 * X) + FC0 * (IBF - IB) * IHF * (W - 0.5 * IHF);
                        WStreamWriterLL2.WriteLine(@"\indent$={0,4:F1}\times{1,4}\times{2,6:F1}\times({3,7:F1}-{4,6:F1}/2)$\\[9pt]", FC0, IB, X, W, X);
                        WStreamWriterLL2.WriteLine(@"\indent$+{0,4:F1}\times({1,5}-{2,4})\times{3,4}\times({4,7:F1}-{5,5}/2)={6,8:F2}kN\bullet m$\\[9pt]", FC0, IBF, IB, IHF, W, IHF, XM / 1000000.0);
                        WStreamWriterLL.WriteLine(" Mu0=Fcbx(h0-x/2)+Fc(b'f-b)h'f(h0-h'f/2)={0,8:F2}kN-m", XM / 1000000.0);
                    }
                    else
                    {
                        // Compression steel is counted only when the zone is at least 2·IAB deep.
                        if (X >= 2 * IAB)
                        {
                            WStreamWriterLL2.WriteLine("且$x\\geq 2a'_s=2\\times{0,4}={1,4}mm$\\\\[9pt]", IAB, 2 * IAB);
                            WStreamWriterLL.WriteLine(" 按照《混凝土结构设计规范》式(6.2.11-2)");
                            WStreamWriterLL2.WriteLine("按照《混凝土结构设计规范》式(6.2.11-2)\\\\[9pt]");

                            // The concrete part is computed first. The steel term is added only
                            // when ASB is over 0.01.
                            XM = FC0 * IB * X * (W - 0.5 * X) + FC0 * (IBF - IB) * IHF * (W - 0.5 * IHF);
                            if (ASB <= 0.01)
                            {
                                WStreamWriterLL2.WriteLine("$M_{u0}=f_{cd}bx(h_0-x/2)+f_{cd}(b'_f-b)h'_f(h_0-h'_f/2)$\\\\[9pt]");
                                WStreamWriterLL2.WriteLine(@"\indent$={0,4:F1}\times{1,4}\times{2,6:F1}\times({3,7:F1}-{4,6:F1}/2)$\\[9pt]", FC0, IB, X, W, X);
                                WStreamWriterLL2.WriteLine(@"\indent$+{0,4:F1}\times({1,5}-{2,4})\times{3,5}\times({4,7:F1}-{5,5:F1}/2)$\\[9pt]", FC0, IBF, IB, IHF, W, IHF);
                                WStreamWriterLL2.WriteLine(@"\indent$={0,8:F2}kN\bullet m$\\[9pt]", XM / 1000000.0);
                                WStreamWriterLL.WriteLine(" Mu0=Fcbx(h0-0.5x)+Fc(b'f-b)h'f(h0-0.5h'f){0,8:F2}kN-m", XM / 1000000.0);
                            }
                            else
                            {
                                WStreamWriterLL2.WriteLine("$M_{u0}=f_{cd}bx(h_0-x/2)+f_{cd}(b'_f-b)h'_f(h_0-h'_f/2)+f'_{sd}A'_s(h_0-a'_s)$\\\\[9pt]");
                                XM = XM + FY * ASB * (W - IAB);
                                WStreamWriterLL2.WriteLine(@"\indent$={0,4:F1}\times{1,4}\times{2,6:F1}\times({3,7:F1}-{4,6:F1}/2)$\\[9pt]", FC0, IB, X, W, X);
                                WStreamWriterLL2.WriteLine(@"\indent$+{0,4:F1}\times({1,5}-{2,4})\times{3,5}\times({4,7:F1}-{5,5:F1}/2)$\\[9pt]", FC0, IBF, IB, IHF, W, IHF);
                                WStreamWriterLL2.WriteLine(@"\indent$+{0,5:F0}\times{1,7:F1}\times({2,7:F1}-{3,4})={4,8:F2}kN\bullet m$\\[9pt]", FY, ASB, W, IAB, XM / 1000000.0);
                                WStreamWriterLL.WriteLine(" Mu0=Fcbx(h0-0.5x)+Fc(b'f-b)h'f(h0-0.5h'f)+F'yA's(h0-a's)={0,8:F2}kN-m", XM / 1000000.0);
                            }
                        }
                        else
                        {

                            WStreamWriterLL2.WriteLine("且$x<2a'_s=2\\times{0,4}={1,4}mm$\\\\[9pt]", IAB, 2 * IAB);
                            // Below 2·IAB the moment falls back to tension steel about the
                            // compression steel, the same as in the other shallow cases.
                            XM = FY * AS * (W - IAB);
                            
                            WStreamWriterLL2.WriteLine(@"$M_{{u0}}=f_{{sd}}(h_0-a'_s)={0,4:F0}\times{1,7:F1}\times({2,7:F1}-{3,3})={4,7:F2}kN\bullet m$\\[9pt]", FY, AS, W, IAB, XM / 1000000.0);
                            WStreamWriterLL.WriteLine(" Mu0=fsd(h0-a')={0,4:F0}×{1,7:F1}×({2,7:F1}-{3,3})={4,7:F2}kN-m", FY, AS, W, IAB, XM / 1000000.0);
                        }
                    }
                }
                else
                {
                    WStreamWriterLL2.WriteLine("$x>\\xi_bh_0={0,5:F3}\\times{1,7:F1}={2,6:F1}mm$,\\ 取$x=\\xi_bh_0={3,6:F1}mm$\\\\[9pt]", CKB, W, RS, RS);
                    WStreamWriterLL.WriteLine(" x>ξb×h0={0,5:F3}×{1,7:F1}={2,6:F1}mm,取x={3,6:F1}mm", CKB, W, RS, RS);
                    // X is clamped to ξb·h0, so the moment below uses the capped depth.
                    X = RS;

                    WStreamWriterLL.WriteLine(" 按照《混凝土结构设计规范》式(6.2.11-2)");
                    WStreamWriterLL2.WriteLine("按照《混凝土结构设计规范》式(6.2.11-2)\\\\[9pt]");


                    // Same two-part concrete moment as the uncapped case, but with X = RS.
                    XM = FC0 * IB * X * (W - 0.5 * X) + FC0 * (IBF - IB) * IHF * (W - 0.5 * IHF);
                    if (ASB <= 0.01)
                    {
                        WStreamWriterLL2.WriteLine("$M_{u0}=f_{cd}bx(h_0-0.5x)+f_{cd}(b'_f-b)h'_f(h_0-0.5h'_f)$\\\\[9pt]");
                        WStreamWriterLL2.WriteLine(@"\indent$={0,4:F1}\times{1,4}\times{2,6:F1}\times({3,6:F1}-0.5\times{4,6:F1})$\\[9pt]", FC0, IB, X, W, X);
                        WStreamWriterLL2.WriteLine(@"\indent$+{0,4:F1}\times({1,5}-{2,4})\times{3,5}\times({4,6:F1}-0.5\times{5,5:F1})$\\[9pt]", FC0, IBF, IB, IHF, W, IHF);
                        WStreamWriterLL2.WriteLine(@"\indent$={0,8:F2}kN\bullet m$\\[9pt]", XM / 1000000.0);
                        WStreamWriterLL.WriteLine(" Mu0=Fcbx(h0-0.5x)+Fc(b'f-b)h'f(h0-0.5h'f)={0,8:F2}kN-m", XM / 1000000.0);
                    }
                    else
                    {
                        WStreamWriterLL2.WriteLine("$M_{u0}=f_{cd}bx(h_0-0.5x)+f_{cd}(b'_f-b)h'_f(h_0-0.5h'_f)+f'_yA'_s(h_0-a'_s)$\\\\[9pt]");
                        // Compression steel adds FY·ASB·(W - IAB). FY is also used as the stress
                        // in the compression steel.
                        XM = XM + FY * ASB * (W - IAB);


                        WStreamWriterLL2.WriteLine(@"\indent$={0,4:F1}\times{1,4}\times{2,6:F1}\times({3,6:F1}-0.5\times{4,6:F1})$\\[9pt]", FC0, IB, X, W, X);
                        WStreamWriterLL2.WriteLine(@"\indent$+{0,4:F1}\times({1,5}-{2,4})\times{3,5}\times({4,6:F1}-0.5\times{5,5:F1})$\\[9pt]", FC0, IBF, IB, IHF, W, IHF);
                        WStreamWriterLL2.WriteLine(@"\indent$+{0,5:F0}\times{1,7:F1}\times({2,7:F1}-{3,4})={4,8:F2}kN\bullet m$\\[9pt]", FY, ASB, W, IAB, XM / 1000000.0);
                        WStreamWriterLL.WriteLine(" Mu0=Fcdbx(h0-0.5x)+Fcd(b'f-b)h'f(h0-0.5h'f)+F'sdA's(h0-a's)={0,8:F2}kN-m", XM / 1000000.0);
                    }
                }
            }
        }
        // Closing flushes the buffered lines to both files. If the method is left before this
        // point, those lines may never be written.
        WStreamWriterLL2.Close();
        WStreamWriterLL.Close();
    }
}
}

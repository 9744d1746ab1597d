/*
 * Checks the bending capacity of a reinforced concrete beam that is strengthened by enlarging its
 * section on the tension side with a layer of height hc and added bars. The working is appended as
 * LaTeX lines to temp9.tex in GB2312, and a plain log goes to text8.tex. SCSZDZ prints the inputs,
 * looks up design strengths and passes the original beam to Bmmu0b.DBMMU0. It then finds the
 * compression depth x for a rectangular or flanged section, checks x against ξb·h00 and computes
 * the moment, handing the plain rectangular case to MUOFRBM1. Forces are in N and lengths in mm,
 * so moments are divided by 1E+6 to print kN·m. FDSCALE and JDTOID are standalone helpers: one
 * gives a factor from a height-to-width ratio, the other rounds a diameter up to a listed bar
 * size.
 */
using CALLAREL;
using System;
using System.IO;
using System.Text;
using Tommy;
using RalreLor;

namespace RalreLor
{
    /// <summary>
    /// Holds no fields, so the methods share data only through the two output files and
    /// StaticParameter.
    /// </summary>
    public class ScszdZ
    {
        //*   增大截面法加固钢筋混凝土梁正截面受弯承载力计算            *
        public static void SCSZDZ(int KEYID, string NMGJ, int IB, int IH1, int IHC, int IBF, int IHF, int IC0,
            int IS0, int ISS, float A1, float A2, int IAB, float AS1, float AS2, float AS1B)
        {
            string TXT = "";
            string MMK = StaticParameter.NMGA;

            // FileMode.Create empties text8.tex, so each run starts a fresh log, and every later
            // open of that file here uses Append.
            FileStream FS = new("text8.tex", FileMode.Create, FileAccess.Write);

            StreamWriter Writer = new(FS);

            double IBS, IHS, HW, RVN0, FC00, HB, HA, HAC, ES, XB, ZU, BS, B2F;
            // IHS is the strengthened height h2 = h1 + hc, HW is the original effective depth h01
            // = h1 − a1, and HAC is h02 = h2 − a2, the depth of the added bars below the top face.
            IBS = IB; IHS = IH1 + IHC;
            HW = IH1 - A1; HAC = IHS - A2;
            RVN0 = IC0; FC00 = Rallaren0.GETFCD(RVN0);
            B2F = IBF; HA = IHF;
            HB = Rallaren0.GETES(IS0); ES = Rallaren0.GETES(ISS);


            String KRFS; KRFS = "增大截面法梁正截面复核";
            // The header takes the key and member name from StaticParameter, not from this
            // method's arguments of the same names.
            Swritex.TEXHEADD(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, StaticParameter.KEYID, StaticParameter.NMGJ, KRFS);
            int IC = 4;
            if (IB <= 200) { IC = 2; }

            FileStream FS1 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter Writer1 = new StreamWriter(FS1, Encoding.GetEncoding("GB2312"));
            Writer1.WriteLine("\\ \\\\[9pt]");
            Writer1.Close();

            // temp9.tex was closed just above and is reopened in Append mode below, so the spacing
            // line is on disk before this call runs and later lines go after anything it adds.
            CALLAREL.Sdbfigtex.TEXFGB101(KEYID, IB, IH1, IBF, IHF, IHC, 0, AS1B, 0);

            FS1 = System.IO.File.Open("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            Writer1 = new StreamWriter(FS1, Encoding.GetEncoding("GB2312"));

            Writer1.WriteLine("四、输入信息\\\\");

            Writer1.WriteLine("1、原构件信息\\\\");
            Writer1.WriteLine("\\begin{tabbing}");
            Writer1.WriteLine("\\hspace{{4em}}\\=\\ 截面宽度：\\ $b={0,4}mm$\\\\", IB);
            Writer1.WriteLine("\\>原截面高度：  \\ $h_{{1}}={0,4}mm$\\\\", IH1);
            Writer1.WriteLine("\\>截面受压翼缘宽度：\\ $b'_f={0,5}mm$\\\\", IBF);
            Writer1.WriteLine("\\>截面受压翼缘高度：\\ $h'_f={0,4}mm$\\\\", IHF);
            Writer1.WriteLine("\\>混凝土强度等级：\\ C{0,2}\\\\", IC0);
            // Original bar grades above 300 are labelled HRB and the rest R; the added bars
            // further down use 235 as the split between HPB and HRB.
            if (IS0 > 300) { Writer1.WriteLine("\\>钢筋强度等级：  \\ HRB{0,3}\\\\", IS0); }
            else { Writer1.WriteLine("\\>钢筋强度等级：  \\ R{0,3}\\\\", IS0); }

            Writer1.WriteLine("\\>原受拉钢筋截面积：\\ $A_{{s1}}={0,7:f1}mm^2$\\\\", AS1);
            Writer1.WriteLine("\\>原受压钢筋截面积：\\ $A'_{{s1}}={0,7:f1}mm^2$\\\\", AS1B);
            Writer1.WriteLine("\\>受拉钢筋合力点至原截面砼近边距离：\\ $a_{{s1}}={0,6:f1}mm$\\\\", A1);
            Writer1.WriteLine("\\>受压钢筋合力点至原截面砼近边距离：\\ $a'_{{s1}}={0,3}mm$\\\\", IAB);
            Writer1.WriteLine("\\end{tabbing}");

            double FY1, FY2, FYB, X0;
            // FY2 first copies FY1 only so that FYB takes the original bar strength; FY2 is then
            // reset to the added bar strength.
            FY1 = RcmTROS0.GETFSD(IS0); FY2 = FY1;
            FYB = FY2;
            FY2 = RcmTROS0.GETFSD(ISS);
            // h00 is h2 minus the depth of the combined tension resultant, with the added bars
            // weighted by 0.9. For example, h1 = 500, hc = 100, a1 = a2 = 40, fsd = 330, As1 =
            // 1000 and As2 = 500 give 600 − 52 140 000 / 478 500 = 491.0 mm. If both areas are
            // zero, the double division gives NaN.
            X0 = IH1 + IHC - (FY1 * AS1 * (A1 + IHC) + 0.9 * FY2 * AS2 * A2) / (FY1 * AS1 + 0.9 * FY2 * AS2);
            Writer1.WriteLine("2、加固信息\\\\");
            Writer1.WriteLine("\\begin{tabbing}");
            Writer1.WriteLine("\\hspace{{4em}}\\=\\ 加固后截面高度： \\ $h_{{2}}={0,4}mm$\\\\", IHS);

            if (ISS <= 235) { Writer1.WriteLine("\\>后配钢筋强度等级：  \\ HPB{0,3}\\\\", ISS); }
            else { Writer1.WriteLine("\\>后配钢筋强度等级：  \\ HRB{0,3}\\\\", ISS); }
            // Writer goes to the plain log in text8.tex, while Writer1 builds the LaTeX report.
            Writer.WriteLine(" Fy1={0,4:f0}; Fy2={1,4:f0}MPa, As2={2,9:f1}mm^2",
                    FY1, FY2, AS2);

            Writer1.WriteLine("\\>后配受拉钢筋截面积$A_{{s2}}={0,7:f1}mm^2$\\\\", AS2);
            Writer1.WriteLine("\\>加固后截面有效高度：\\\\");
            Writer1.WriteLine(@"\> $h_{{00}}=h_2-\frac{{f_{{sd1}}A_{{s1}}(a_{{s1}}+h_c)+0.9f_{{sd2}}A_{{s2}}a_{{s2}}}}{{f_{{sd1}}A_{{s1}}+0.9f_{{sd2}}A_{{s2}}}}={0,7:f1}mm$\\", X0);
            Writer1.WriteLine(@"\> $h_{{02}}=h_2-a_{{s2}}={0,8:f1}mm$\\", HAC);
            Writer1.WriteLine("\\end{tabbing}");

            Writer.WriteLine(" b={0,5}mm, h1={1,5}mm, h={2,5}mm, a1={3,5:f1}mm, a2={4,5:f1}mm, a'1={5,3}mm, b'f={6,5}mm, h'f={7,3}mm",
            IB, IH1, IH1 + IHC, A1, A2, IAB, IBF, IHF);
            Writer.WriteLine(" 既有混凝土C{0,2},既有钢筋:As1={1,7:f1}mm^2; A's1={2,7:f1}mm^2",
            IC0, AS1, AS1B);

            Writer1.WriteLine("五、计算系数\\\\");
            Writer1.WriteLine("\\hspace{{2em}}1、原钢筋抗拉、抗压强度$f_{{sd1}}=f'_{{sd1}}={0,4:f0}N/mm^2$\\\\", FY1);
            Writer1.WriteLine("\\hspace{{3.5em}}加固钢筋抗拉、抗压强度$f_{{sd2}}={0,4:f0}N/mm^2$\\\\", FY2);
            Writer1.WriteLine("\\hspace{{3.5em}}钢筋弹性模量$E_s={0,9:f0}N/mm^2$\\\\", ES);
            Writer1.WriteLine("\\hspace{{2em}}2、混凝土抗压强度$f_{{cd}}={0,4:f1}N/mm^2$\\\\", FC00);
            Writer1.WriteLine("六、计算\\\\");
            Writer1.WriteLine("\\hspace{2em}1、原梁承载力\\\\[9pt]");
            int IEC = 0;
            // HB is reassigned to the ξb of the original beam, which replaces the value set
            // earlier, before it is used in the original-beam check.
            HB = Rallaren0.GTCKB(IC0, IS0, IS0);
            Writer.WriteLine(" 由JTG 3362-2018表5.2.1, ξb={0,5:f3}", HB);
            // Both files are flushed and closed before DBMMU0 and reopened in Append afterwards.
            // BS from that call is overwritten below, before it is read again.
            Writer.Close();
            Writer1.Close();
            CALLAREL.Bmmu0b.DBMMU0(A1, IAB, IB, IH1, IBF, IHF, IC0, IS0, HB, FY1, out IEC, AS1, AS1B, FC00, out BS);

            FS1 = System.IO.File.Open("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            Writer1 = new StreamWriter(FS1, Encoding.GetEncoding("GB2312"));

            FS = System.IO.File.Open("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            Writer = new StreamWriter(FS);
            Writer1.WriteLine("\\hspace{2em}2、加固后梁承载力\\\\[9pt]");
            Writer1.WriteLine("截面最大受压区高度\\\\[9pt]");

            // For the strengthened section, ξb is looked up with the added bar grade ISS in place
            // of the second original grade.
            XB = Rallaren0.GTCKB(IC0, IS0, ISS);

            Writer1.WriteLine(@"由JTG\ 3362-2018表5.2.1,\ $\xi_b={0,5:f3}$\\[9pt]", XB);
            Writer.WriteLine(" 由JTG 3362-2018表5.2.1, ξb={0,5:f3}", XB);

            Writer1.WriteLine("计算截面受压区高度$x$\\\\[7pt]");

            // A flange no wider than the web is treated as a plain rectangle of width b.
            if (B2F <= IB)
            {
                Writer1.WriteLine("由CJJ/T239-2016式(5.2.3-1)\\\\[9pt]");
                Writer1.WriteLine(@"$x=\frac{f_{sd1}A_{s1}+\alpha_sf_{sd2}A_{s2}-f'_{sd1}A'_{s1}}{f_{cc}b}$\\[9pt]");
                // Here x comes from force balance, with 0.9 as αs on the added bars. For example,
                // 330 × 1000 + 0.9 × 330 × 500 − 0 over 13.8 × 250 gives 478 500 / 3450 = 138.7
                // mm.
                BS = (FY1 * AS1 + 0.9 * FY2 * AS2 - FYB * AS1B) / (FC00 * IBS);


                Writer1.WriteLine(@"\indent$=\frac{{{0,4:F0}\times{1,7:f1}+0.9\times{2,4:f0}\times{3,7:f1}-{4,4:f0}\times{5,7:f1} }}{{{6,4:f1}\times{7,4}}}={8,7:f1}mm$\\[9pt]",
                FY1, AS1, FY2, AS2, FYB, AS1B, FC00, IB, BS);

                Writer.WriteLine(" x=(Fsd1×As1+αs×Fsd2×As2-F'sd1×A's1)/(Fcd×b)={0,7:f1}mm",
                              BS);
                // With h00 = 491 and ξb = 0.53, the limit is 260.2 mm, so x = 138.7 takes this
                // branch.
                if (BS <= XB * X0)
                {
                    Writer1.WriteLine("计算截面受弯承载力$M_u$\\\\[7pt]");
                    Writer1.WriteLine("$x\\leq \\xi_bh_0={0,5:f3}\\times{1,7:f1}={2,7:f2}mm$,\\ 满足要求！\\\\[9pt]", XB, X0, XB * X0);
                    // MUOFRBM1 opens both files itself, so this method's handles must be closed
                    // first, because a second write handle on a file that is still open fails.
                    Writer.Close();
                    Writer1.Close();
                    MUOFRBM1(A2, IAB, IB, IH1 + IHC, IHC, A1, AS1, AS1B, AS2, FC00, FY1, FY2, FYB, BS, out ZU);
                    FS1 = System.IO.File.Open("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
                    Writer1 = new StreamWriter(FS1, Encoding.GetEncoding("GB2312"));

                    FS = System.IO.File.Open("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
                    Writer = new StreamWriter(FS);
                }
                else
                {
                    Writer1.WriteLine(@"$x> \xi_bh_{{00}}={0,5:f3}\times{1,6:f1}={2,7:f2}mm$,\ 取$x=\xi_bh_{{00}}$\\[9pt]", XB, X0, XB * X0);
                    Writer.WriteLine(" x>ξb×h00={0,5:f3}×{1,6:f1}={2,7:f2}mm, 取x=ξb×h00", XB, X0, XB * X0);
                    TXT = string.Format("x>ξb×h00={0,5:f3}×h00={1,7:f2}mm,不满足要求！", XB, XB * X0);
                    // For x beyond the limit, the moment uses x = ξb·h00: fcd·b·h00²·ξb·(1 −
                    // ξb/2). BS keeps the uncapped x, so the summary line reports that value.
                    ZU = FC00 * IB * X0 * X0 * XB * (1 - XB / 2);
           
                    Writer1.WriteLine("$\\gamma_0M_d=f_{cd1}bh^2_{00}\\xi_b(1-0.5\\xi_b)$\\\\[9pt]");
                    Writer1.WriteLine(@"$={0,5:f1}\times{1,4}\times{2,8:f1}^2\times{3,5:f3}\times(1-{4,5:f3}/2)={5,8:f1}kN\bullet m$\\[9pt]",
                    FC00, IB, X0, XB, XB, ZU / 1E+6);
                    Writer.WriteLine(" γ0×Md=Fcd1×b×(h00)^2×ξb×(1-0.5×ξb)={0,8:f1}kN·m", ZU / 1E+6);
                }
            }
            else
            {
                // The first trial assumes the compression zone lies inside the flange, so it
                // divides by the flange width.
                BS = (FY1 * AS1 + 0.9 * FY2 * AS2 - FYB * AS1B) / (FC00 * B2F);

                Writer.WriteLine(" x=[Fsd1×As1+αs×Fsd2×As2-F'sd1×A's1]/(Fcd×b'f)={0,7:f1}mm",
                           BS);

                Writer1.WriteLine(@"$x=\frac{f_{sd1}A_{s1}+\alpha_sf_{sd2}A_{s2}-f'_{sd1}A'_{s1}}{f_{cc}b'_f}$\\[9pt]");
                Writer1.WriteLine(@"\indent$=\frac{{{0,4:F0}\times{1,7:f1}+0.9\times{2,4:f0}\times{3,7:f1}-{4,4:f0}\times{5,7:f1} }}{{{6,4:f1}\times{7,6}}}={8,6:f1}mm$\\[9pt]",
                FY1, AS1, FY2, AS2, FYB, AS1B, FC00, IBF, BS);

                if (BS > HA)
                {
                    Writer.WriteLine(" x>h'_f, 重新计算x");

                    Writer1.WriteLine("$x>h'_f$,\\ 重新计算$x$\\\\[9pt]");

                    // When the trial x exceeds h'f, the overhang force fcd·(b'f − b)·h'f is taken
                    // out of the balance, and the rest is carried by the web of width b.
                    BS = (FY1 * AS1 + 0.9 * FY2 * AS2 - FYB * AS1B - FC00 * (B2F - IB) * HA) / (FC00 * IBS);

                    Writer.WriteLine(" x=[Fsd1×As1+αs×Fsd2×As2-F'sd1×A's1-Fcd×(b'f-b)×h'f]/(Fcd×b)={0,7:f1}mm",
                              BS);

                    Writer1.WriteLine(@"$x=\frac{f_{sd1}A_{s1}+\alpha_sf_{sd2}A_{s2}-f'_{sd1}A'_{s1}-f_{cc}(b'_f-b)h'_f}{f_{cc}b}$\\[9pt]");
                    Writer1.WriteLine(@"\indent$=\frac{{{0,4:F0}\times{1,7:f1}+0.9\times{2,4:f0}\times{3,7:f1}-{4,4:f0}\times{5,7:f1}-{6,4:f1}\times({7,6}-{8,4})\times{9,3}}}{{{10,4:f1}\times{11,4}}}$\\[9pt]",
                    FY1, AS1, FY2, AS2, FYB, AS1B, FC00, IBF, IB, IHF, FC00, IB);
                    Writer1.WriteLine(@"\indent$={0,6:f1}mm$\\[9pt]", BS);
                }
                if (BS <= XB * X0)
                {
                    Writer1.WriteLine(@"$x\leq \xi_bh_0={0,5:f3}\times{1,7:f1}={2,7:f2}mm$,\ 满足要求！\\[9pt]", XB, X0, XB * X0);
                }
                else
                {
                    Writer1.WriteLine(@"$x> \xi_bh_{{00}}={0,5:f3}\times{1,6:f1}={2,7:f2}mm$,\ 取$x=\xi_bh_{{00}}$\\[9pt]", XB, X0, XB * X0);
                    Writer.WriteLine(" x>ξb×h00={0,5:f3}×{1,6:f1}={2,7:f2}mm, 取x=ξb×h00", XB, X0, XB * X0);
                    // Unlike the rectangular path, this path caps x at ξb·h00, and the capped
                    // value feeds the moment and the summary.
                    BS = XB * X0;
                }
                Writer1.WriteLine("\\hspace{2em}3、计算截面受弯承载力$M_u$\\\\[7pt]");
                if (BS > HA)
                {
                    Writer.WriteLine(" x>h'_{f2}");
                    Writer1.WriteLine(@"$x>h'_{f2}$\\[9pt]");

                    // Moments are taken about the line of the added bars at depth h02. The
                    // concrete web and the overhang act at h02 − x/2 and h02 − h'f/2.
                    ZU = FC00 * (IB * BS * (HAC - BS / 2)
                    + (B2F - IB) * HA * (HAC - 0.5 * HA));

                    // The original tension bars sit hc + a1 − a2 above the added bars, so their
                    // force lowers the moment about that line, while the compression bars add at
                    // lever h2 − a2 − a's1.
                    ZU = ZU + FYB * AS1B * (IHS - A2 - IAB)
                    - FY1 * AS1 * (IHC + A1 - A2);

                    // AS1B only selects which printed form to use, because the compression bar
                    // term is already zero when AS1B is zero.
                    if (AS1B > 0)
                    {
                        Writer1.WriteLine(@"$\gamma_0M_d=f_{cc}[bx(h_{02}-0.5x)+(b'_f-b)h'_{f2}(h_{02}-0.5h'_{f2})]$\\[9pt]");
                        Writer.WriteLine(" γ0×Md=Fcc×[B×x(H02-x/2)+(b'f-b)h'f2(H02-h'f2/2)]+");
                        Writer1.WriteLine(@"\indent$+f'_{sd1}A'_{s1}(h_{02}-a'_{s1})-f_{sd1}A_{s1}(h_c+a_{s1}-a_{s2})$\\[9pt]");
                        Writer.WriteLine(" Fsd1×A'_{{s1}}×(H02-a'_{{s1}})-F_{{sd1}}×A_{{s1}}×(hc+a_{{s1}}-a_{{s2}})={0,7:f2}kN·m",
                        ZU / 1E+6);
                    }
                    else
                    {
                        Writer.WriteLine(" γ0×Md=Fcc×[B×x(H02-x/2)+(b'f-b)h'f2(H02-h'f2/2)]-");
                        Writer.WriteLine(" F_{{sd1}}×A_{{s1}}×(hc+a_{{s1}}-a_{{s2}})={0,7:f2}kN·m",
                        ZU / 1E+6);

                        Writer1.WriteLine(@"$\gamma_0M_d=f_{cc}[bx(h_{02}-0.5x)+(b'_f-b)h'_{f2}(h_{02}-0.5h'_{f2})]-f_{sd1}A_{s1}(h_c+a_{s1}-a_{s2})$\\[9pt]");
                    }

                    Writer1.WriteLine(@"\indent$={0,4:F1}\times[{1,4}\times{2,6:f1}\times({3,8:f1}-{4,6:f1}/2)+({5,6}-{6,4})\times{7,3}\times({8,8:f1}-{9,3}/2)]$\\[9pt]",
                    FC00, IB, BS, HAC, BS, B2F, IB, HA, HAC, HA);

                    if (AS1B > 0)
                    {
                        Writer1.WriteLine(@"\indent$+{0,4:f0}\times{1,7:f1}\times({2,7:f1}-{3,3})-{4,4:f0}\times{5,7:f1}\times({6,4}+{7,5:f1}-{8,5:f1})={9,9:f2}kN\bullet m$\\[9pt]",
                         FYB, AS1B, HAC, IAB, FY1, AS1, IHC, A1, A2, ZU / 1E+6);
                    }
                    else
                    {
                        Writer1.WriteLine(@"\indent$-{0,4:f0}\times{1,7:f1}\times({2,4}+{3,5:f1}-{4,5:f1})={5,9:f2}kN\bullet m$\\[9pt]",
                         FY1, AS1, IHC, A1, A2, ZU / 1E+6);
                    }
                }
                else
                {
                    // A compression zone inside the flange is a rectangle of width b'f, but only
                    // while x exceeds 2a's1. At or below that, moments are taken about the
                    // compression bars and the concrete term is dropped.
                    if (BS > (2 * IAB))
                    {
                        Writer1.WriteLine(@"$\gamma_0M_d=f_{cc}b'_fx(h_{02}-0.5x)+f'_{sd1}A'_{s1}(h_{02}-a'_{s1})-f_{sd1}A_{s1}(h_c+a_{s1}-a_{s2})$\\[9pt]");
                        ZU = FC00 * B2F * BS * (HAC - 0.5 * BS) + FYB * AS1B * (HAC - IAB)
                         - FY1 * AS1 * (IHC + A1 - A2);

                        Writer1.WriteLine(@"$={0,4:F1}\times{1,4}\times{2,6:f1}\times({3,8:f1}-{4,6:f1}/2)+{5,4:f0}\times{6,7:f1}\times({7,7:f1}-{8,3})-{9,4:f0}\times{10,7:f1}\times({11,4}+{12,4:f1}-{13,4:f1})$\\[9pt]",
                        FC00, B2F, BS, HAC, BS, FYB, AS1B, HAC, IAB, FY1, AS1, IHC, A1, A2);

                        Writer1.WriteLine(@"$={0,8:f1}kN\bullet m$\\[9pt]", ZU / 1E+6);

                        Writer.WriteLine(" γ0×Md=Fcc×B'f×x(H02-x/2)+Fsd1×A's1×(H02-a's1)-Fsd1×As1×(hc+a_s1-a_s2)={0,7:f2}kN·m",
                        ZU / 1E+6);
                    }
                    else
                    {
                        Writer1.WriteLine(@"$\gamma_0M_d=f_{sd1}A_{s1}(h_{01}-a'_{s1})+\alpha_sf_{sd2}A_{s2}(h_{02}-a'_{s1})$\\[9pt]");
                        Writer.WriteLine(" γ0×Md=Fsd1×As1×(h01-a'1)+αs×Fsd2×As2×(h02-a'1)");

                        // Each tension layer uses its own lever arm to the compression bars: h01 −
                        // a's1 for the original bars and h02 − a's1 for the added ones.
                        ZU = FY1 * AS1 * (HW - IAB) + 0.9 * FY2 * AS2 * (HAC - IAB);

                        Writer.WriteLine(" ={0,4:f0}×{1,7:f1}×({2,7:f1}-{3,5:f1}/2)+{4,4:f1}×{5,4:f0}×{6,7:f1}×({7,7:f1}-{8,5:f1}/2)",
                        FY1, AS1, HW, BS, 0.9, FY2, AS2, X0, BS);

                        Writer1.WriteLine(@"$={0,4:f0}\times{1,7:f1}\times({2,7:f1}-{3,3})+{4,4:f1}\times{5,4:f0}\times{6,7:f1}\times({7,7:f1}-{8,3})$\\[9pt]",
                       FY1, AS1, HW, IAB, 0.9, FY2, AS2, HAC, IAB);

                        Writer.WriteLine(" ={0,8:f1}kN·m", ZU / 1E+6);

                        Writer1.WriteLine(@"$={0,8:f1}kN\bullet m$\\[9pt]", ZU / 1E+6);
                    }
                }
            }

            // The summary line reaches the caller through StaticParameter.TXT and replaces the
            // text set on the limit-exceeded path.
            TXT = string.Format("x={0,7:f1}mm, 加固后梁γ0×Md={1,9:f2}kN·m", BS, ZU / 1E+6);
            StaticParameter.TXT = TXT;
            // This line ends the LaTeX document, so any later appends to temp9.tex fall after
            // \end{document}.
            Writer1.WriteLine("\\end{document}");
            Writer1.Close();
            Writer.Close();
            return;
        }
        /// <summary>
        /// Computes the moment ZU in N·mm of the strengthened rectangular section for a given x,
        /// choosing the formula by comparing x with 2a's1, and appends the working to both files.
        /// The caller must have closed its own handles on them first.
        /// </summary>
        public static void MUOFRBM1(double A2, int IAB, int IB,
                     int IH2, int IHC, double A1, double AS1, double AS1B,
                     double AS2, double FCD, double FY1, double FY2, double FYB,
                     double X, out double ZU)
        {
            double AC, A0;
            // AC is h01 = h2 − hc − a1 and A0 is h02 = h2 − a2. For example, h2 = 600, hc = 100
            // and a1 = a2 = 40 give 460 and 560.
            AC = IH2 - IHC - A1;
            A0 = IH2 - A2;
            FileStream FS1 = System.IO.File.Open("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            StreamWriter Writer1 = new StreamWriter(FS1, Encoding.GetEncoding("GB2312"));

            FileStream FS = System.IO.File.Open("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            StreamWriter Writer = new StreamWriter(FS);
            // The test is strict, so x = 2a's1 uses the full formula, which agrees with the
            // caller's strict "x > 2a's1" test on the flanged path.
            if (X < (2 * IAB))
            {
                Writer.WriteLine(" x<2a's1={0,4}mm,由CJJ/T239-2016式(5.2.3-7)计算", 2 * IAB);

                // When the compression zone is shallower than 2a's1, moments are taken about the
                // compression bars, and the concrete and compression-bar terms drop out.
                ZU = FY1 * AS1 * (AC - IAB) + 0.9 * FY2 * AS2 * (A0 - IAB);

                Writer.WriteLine(" γ0×Md=Fsd1×As1×(h01-a's1)+αs×Fsd2×As2×(h02-a's1)={0,9:f2}kN-m"
                                 , ZU / 1E+6);

                Writer1.WriteLine(@"$x< 2a'_{{s1}}=2\times{0,3}={1,4}mm$,\ 由CJJ/T239-2016式(5.2.3-7)\\[9pt]",
                IAB, 2 * IAB);
                Writer1.WriteLine("$\\gamma_0M_d=f_{sd1}A_{s1}(h_{01}-a'_{s1})+\\alpha_sf_{sd2}A_{s2}(h_{02}-a'_{s1})$\\\\[9pt]");
                Writer1.WriteLine(@"\indent$={0,4:f0}\times{1,7:f1}\times({2,7:f1}-{3,3})+0.9\times{4,4:f0}\times{5,7:f1}\times({6,7:f1}-{7,3})$\\[9pt]",
                FY1, AS1, AC, IAB, FY2, AS2, A0, IAB);
                Writer1.WriteLine(@"\indent$={0,9:f2}kN\bullet m$\\[9pt]", ZU / 1E+6);
            }
            else
            {
                Writer1.WriteLine(@"且$x\geq 2a'_{{s1}}=2\times{0,3}={1,4}mm$\\[9pt]", IAB, 2 * IAB);
                // This is the same moment about the added bar line as the flanged case, with the
                // web width b and no overhang term.
                ZU = FCD * IB * X * (IH2 - A2 - X / 2)
                + FYB * AS1B * (IH2 - A2 - IAB) - FY1 * AS1 * (IHC + A1 - A2);
                Writer.WriteLine(" γ0×Md=0.9Fy×As×(h0-x/2)+Fy0×As1×(h01-x/2)+F'y0×A's1×(x/2-a')={0,9:f2}kN-m"
                    , ZU / 1E+6);

                Writer1.WriteLine("$\\gamma_0M_d=f_cbx(h_{02}-x/2)+f'_{sd1}A'_{s1}(h_{02}-a'_{s1})-f_{sd1}A_{s1}(h_c+a_{s1}-a_{s2})$\\\\[9pt]");
                Writer1.WriteLine(@"\indent$={0,4:f1}\times{1,4}\times{2,7:f1}\times({3,7:f1}-{4,7:f1}/2)+{5,4:f0}\times{6,7:f1}\times({7,7:f1}-{8,3})$\\[9pt]",
                FCD, IB, X, IH2 - A2, X, FYB, AS1B, IH2 - A2, IAB);
                Writer1.WriteLine(@"\indent$-{0,4:f0}\times{1,7:f1}\times({2,4}+{3,5:f1}-{4,5:f1})={5,9:f2}kN\bullet m$\\[9pt]",
               FY1, AS1, IHC, A1, A2, ZU / 1E+6);
            }
            Writer1.Close();
            Writer.Close();
        }
   
        /// <summary>
        /// Returns a factor from the ratio of hw = IH0 − IT to b. The factor is 0.25 up to a ratio
        /// of 4, 0.2 from 6, and linear in between, and the ratio line is appended to temp9.tex.
        /// </summary>
        public static double FDSCALE(int IB, int IH0, int IT)
        {
            int IH;
            double T, ITD;
            IH = IH0 - IT;
            // For example, IH = 1000 and IB = 200 give 5.00, which falls in the middle band. With
            // IB = 0 the ratio is infinite or NaN, and both fall through to 0.2.
            ITD = (float)IH / (float)IB;
            FileStream FS1 = System.IO.File.Open("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            StreamWriter Writer1 = new StreamWriter(FS1, Encoding.GetEncoding("GB2312"));
            if (ITD <= 4)
            {
                T = 0.25;
                Writer1.WriteLine("$h_w/b={0,5}/{1,4}={2,5:f2}\\leq4$\\\\[9pt]",
                    IH, IB, ITD);
            }

            else if (ITD > 4 && ITD < 6)
            {
                // The line runs from 0.25 at a ratio of 4 to 0.2 at a ratio of 6, so a ratio of 5
                // gives 0.025 × 9 = 0.225.
                T = 0.025 * (14 - ITD);
                Writer1.WriteLine("$4< h_w/b={0,5}/{1,4}={2,5:f2}<6$\\\\[9pt]",
                    IH, IB, ITD);
            }
            else
            {
                T = 0.2;
                Writer1.WriteLine("$h_w/b={0,5}/{1,4}={2,5:f2}\\geq6$\\\\[9pt]",
                    IH, IB, ITD);
            }
            Writer1.Close();
            return T;
        }
        /// <summary>
        /// Rounds a diameter up to the next size in the series 12 to 50. For example, 23 gives 25,
        /// and anything up to 12, including zero or a negative value, gives 12.
        /// </summary>
        public static int JDTOID(double D)
        {
            int JD;
            int JI = 0;
            if (D <= 12) { JD = 12; }
            else if (D > 12 && D <= 14) { JD = 14; }
            else if (D > 14 && D <= 16) { JD = 16; }
            else if (D > 16 && D <= 18) { JD = 18; }
            else if (D > 18 && D <= 20) { JD = 20; }
            else if (D > 20 && D <= 22) { JD = 22; }
            else if (D > 22 && D <= 25) { JD = 25; }
            else if (D > 25 && D <= 28) { JD = 28; }
            else if (D > 28 && D <= 32) { JD = 32; }
            else if (D > 32 && D <= 36) { JD = 36; }
            else if (D > 36 && D <= 40) { JD = 40; }
            else if (D > 40 && D <= 50) { JD = 50; }
            else { JD = 0; }
            // A diameter above 50 or NaN fails every test and returns 0.
            JI = JD; return JI;
        }
    }
}

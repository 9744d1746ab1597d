/*
 * Checks the bending capacity of a reinforced concrete beam whose section was enlarged with new
 * concrete and bars on its tension and compression faces. The same derivation is written twice: as
 * LaTeX appended to temp9.tex and as a short plain-text trace in text8.tex. SDBZDZ3 looks up
 * strengths and the balanced ratio through Rallaren0 and RcmTROS0, then forms a combined concrete
 * strength and a weighted effective depth. It finds the compression depth for a rectangular or a
 * flanged section and picks one moment formula by comparing that depth with twice the cover to the
 * added compression bars, the flange height and the balanced limit. Each substituted expression is
 * printed with its result, and the final depth and moment are stored in StaticParameter.TXT.
 */
using System;
using System.IO;

namespace RalreLor
{
    /// <summary>
    /// Holds no state of its own. Its only member is the static SDBZDZ3, which passes results on
    /// only through the files it writes and StaticParameter.TXT.
    /// </summary>
    internal class Sdbzdz3
    {
        /// <summary>
        /// Lengths are in mm, areas in mm² and strengths in N/mm², so moments come out in N·mm. By
        /// the report labels, the I-prefixed integers are widths, heights, grade numbers and bar
        /// covers, and the AS-prefixed doubles are the original and added tension and compression
        /// steel areas. A1 is the only cover passed as a double.
        /// </summary>
        public static void SDBZDZ3(string NMGJ, int IB, int IH1,
            int IHC, int IHCB, int IBF, int IHF, int IC0,
           int IC2, int IS0, int ISS, double A1, int IA2,
           int IA1B, int IA2B, double AS1, double AS2, double AS1B, double AS2B)
        {
            int ipp;
            double px;
            // The web width is kept as a double for the divisions and products that use it.
            double B = IB;
            // ipp is the enlarged height h2: the original height plus both added layers, e.g. 600
            // + 100 + 0 = 700.
            ipp = IH1 + IHC + IHCB;
            double A0;//受拉钢筋重心高度
            double fcd0;//原混凝土抗压强度
            int IH0;//加固后截面有效高度
            double X;//受压区高度
            double BF, HF;
            int jif50;//加固后受压翼缘高度

                // A0 is the original effective depth h01, measured from the original top. Adding
                // IHCB later gives the depth of the original tension bars below the new top face.
                A0 = IH1 - A1;
            // IH0 is h02, the depth from the new top face to the added tension bars. With ipp 700
            // and IA2 40 it is 660.
            IH0 = ipp - IA2;
            // X briefly holds the original and then the new concrete grade number, as a double,
            // for the GETFCD lookups. From the compression-depth step onward it holds the depth x
            // in mm.
            X = IC0;
            fcd0 = Rallaren0.GETFCD(X);
            BF = IBF;
            HF = IHF;
            // jif50 is h'f2, the compression flange height after strengthening, because the added
            // compression-face layer thickens the flange, e.g. 120 + 80 = 200.
            jif50 = IHF + IHCB;
            double xdpb3 = Rallaren0.GETES(IS0);
            double es = Rallaren0.GETES(ISS);
            X = IC2;
            double fcd1 = Rallaren0.GETFCD(X);

            // Every branch below assigns xdpmu1 before it is read at the end. A new branch that
            // fails to assign it will not compile.
            double hor0, hor1, xdpxx, xdpmu1;
            string TXTT;
            Swritex.TEXHEADD(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, StaticParameter.KEYID, StaticParameter.NMGJ, "增大截面法梁正截面复核");

            CALLAREL.Sdbfigtex.TEXFGB101(103, IB, IH1, IBF, IHF, IHC, IHCB, AS1B, AS2B);

            // The LaTeX body is appended, so whatever temp9.tex already holds stays ahead of it.
            // On .NET Core and later, Encoding.GetEncoding("GB2312") works only if a code-page
            // provider was registered beforehand.
            FileStream FS2 = new("temp9.tex", System.IO.FileMode.Append);
            StreamWriter FSW9 = new(FS2, System.Text.Encoding.GetEncoding("GB2312"));

            // text8.tex is truncated on every call and receives a compact plain-text trace in
            // StreamWriter's default UTF-8.
            FileStream FS3 = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
            StreamWriter FSW8 = new StreamWriter(FS3);
            //计算梁正截面承载力
            FSW9.WriteLine("四、输入信息\\\\");
            FSW9.WriteLine("1、原构件信息\\\\");
            FSW9.WriteLine("\\begin{tabbing}");
            // Lines that pass arguments go through composite formatting, so literal LaTeX braces
            // are doubled as {{ }}, and {0,4} means argument 0 right-aligned in 4 characters.
            FSW9.WriteLine("\\hspace{{4em}}\\=\\ 截面宽度：\\ $b={0,4}mm$\\\\",IB);
                    FSW9.WriteLine("\\>原截面高度：  \\ $h_{{1}}={0,4}mm$\\\\",IH1);
                    FSW9.WriteLine("\\>截面受压翼缘宽度：\\ $b'_f={0,5}mm$\\\\",IBF);
                    FSW9.WriteLine("\\>截面受压翼缘高度：\\ $h'_f={0,4}mm$\\\\",IHF);
                    FSW9.WriteLine("\\>混凝土强度等级：\\ C{0,2}\\\\",IC0);
                    FSW9.WriteLine("\\>钢筋强度等级：  \\ HRB{0,3}\\\\",IS0);
                    FSW9.WriteLine("\\>原受拉钢筋截面积：\\ $A_{{s1}}={0,7:F1}mm^2$\\\\",AS1);
                    FSW9.WriteLine("\\>原受压钢筋截面积：\\ $A'_{{s1}}={0,7:F1}mm^2$\\\\",AS1B);
                    FSW9.WriteLine("\\>受拉钢筋合力点至原截面砼近边距离：\\ $a_{{s1}}={0,6:F1}mm$\\\\",A1);
                    FSW9.WriteLine("\\>受压钢筋合力点至原截面砼近边距离：\\ $a'_{{s1}}={0,3}mm$\\\\",IA1B);
                    FSW9.WriteLine("\\end{tabbing}");

            // These are the steel strengths for the original and the added bar grades. The report
            // treats each as equal in tension and compression, so hor0 also multiplies A's1 and
            // hor1 also multiplies A's2.
            hor0 = RcmTROS0.GETFSD(IS0);
            hor1 = RcmTROS0.GETFSD(ISS);
            // px is h00, the new height minus the force-weighted height of the combined tension
            // bars. The original bars sit A1+IHC above the new bottom, and the added bars' force
            // is scaled by 0.9. Example: ipp 700, hor0 = hor1 = 300, AS1 = AS2 = 1000, A1 40, IHC
            // 100, IA2 40 gives (42,000,000 + 10,800,000)/570,000 ≈ 92.6, so px ≈ 607.4. If both
            // tension areas are zero the quotient is 0/0 and px is NaN.
            px = ipp - (hor0 * AS1 * (A1 + IHC) + 0.9 * hor1 * AS2 * IA2) / (hor0 * AS1 + 0.9 * hor1 * AS2);

                    FSW9.WriteLine("2、加固信息\\\\");
                    FSW9.WriteLine("\\begin{tabbing}");
                    FSW9.WriteLine("\\hspace{{4em}}\\=\\ 加固受拉区增加截面高度： \\ $h_{{c}}={0,4}mm$\\\\",IHC);
                    FSW9.WriteLine("\\>加固受压区增加截面高度： \\ $h'_{{c}}={0,4}mm$\\\\",IHCB);
                    FSW9.WriteLine("\\>加固后截面高度： \\ $h_{{2}}={0,4}mm$\\\\",ipp);
                    FSW9.WriteLine("\\>后配钢筋强度等级：  \\ HRB{0,3}\\\\",ISS);
                // text8 gets the two steel strengths and AS2 as soon as they are known, ahead of
                // its geometry lines.
                FSW8.WriteLine(" Fy1={0,4:F0}; Fy2={1,4:F0}MPa, As2={2,9:F1}mm^2", hor0, hor1, AS2);
                    FSW9.WriteLine("\\>后配受压钢筋截面积$A'_{{s2}}={0,7:F1}mm^2$\\\\",AS2B);
                    FSW9.WriteLine("\\>后配受拉钢筋截面积$A_{{s2}}={0,7:F1}mm^2$\\\\",AS2);
                    FSW9.WriteLine("\\>后配受拉钢筋合力点至截面砼近边距离：\\ $a_{{s2}}={0,3}mm$\\\\",IA2);
                    FSW9.WriteLine("\\>后配受压钢筋合力点至截面砼近边距离：\\ $a'_{{s2}}={0,3}mm$\\\\",IA2B);
                    FSW9.WriteLine("\\>加固后截面有效高度：\\\\");
                    // The ξb check and the balanced-limit moment formulas use this weighted depth
                    // h00. The other moment formulas use h02.
                    FSW9.WriteLine("\\> $h_{{00}}=h_2-\\frac{{f_{{sd1}}A_{{s1}}(a_{{s1}}+h_c)+0.9f_{{sd2}}A_{{s2}}a_{{s2}}}}{{f_{{sd1}}A_{{s1}}+0.9f_{{sd2}}A_{{s2}}}}={0,7:F1}mm$\\\\",px);
                    FSW9.WriteLine("\\> $h_{{02}}=h_2-a_{{s2}}={0,5}mm$\\\\",IH0);//新梁有效高度
                    FSW9.WriteLine("\\end{tabbing}");

                FSW8.WriteLine(" b={0,5}mm, h01={1,5}mm, h={2,5}mm, a1={3,5:F1}mm, a'1={4,3}mm, b'f={5,6}mm, h'f={6,3}mm", IB, IH1, IH1 + IHC, A1, IA1B, IBF, IHF);
                FSW8.WriteLine(" 既有混凝土C{0,2},既有钢筋:As1={1,7:F1}mm^2; A's1={2,7:F1}mm^2", IC0, AS1, AS1B);

            //（五）计算系数
            FSW9.WriteLine("五、计算系数\\\\");
            FSW9.WriteLine("\\hspace{{2em}}1、原钢筋抗拉、抗压强度$f_{{sd1}}=f'_{{sd1}}={0,4:F0}N/mm^2$\\\\",hor0);
                    FSW9.WriteLine("\\hspace{{3.5em}}加固钢筋抗拉、抗压强度$f_{{sd2}}={0,4:F0}N/mm^2$\\\\",hor1);
                    FSW9.WriteLine("\\hspace{{3.5em}}钢筋弹性模量$E_s={0,9:F0}N/mm^2$\\\\",es);
                    FSW9.WriteLine("\\hspace{{2em}}2、混凝土抗压强度$f_{{cd}}={0,4:F1}N/mm^2$\\\\",fcd0);
                    FSW9.WriteLine("六、计算\\\\");
                    // WriteLine with no arguments writes the text verbatim, so single braces are
                    // correct here. Adding a format argument would require doubling every brace on
                    // the line.
                    FSW9.WriteLine("\\hspace{2em}1、新旧混凝土组合截面的受压区混凝土轴心抗压强度$ f_{cc}$\\\\");
            // fcc averages the original strength with 0.9 times the new one. Example: fcd0 13.8
            // and fcd1 18.4 give 0.5×(13.8+16.56) = 15.18 MPa.
            double xdpfcc = 0.5 * (fcd0 + 0.9 * fcd1);

                    FSW9.WriteLine("$f_{{cc}}=0.5\\times(f_{{cd1}}+0.9f_{{cd2}})=0.5\\times({0,4:F1}+0.9\\times{1,4:F1})={2,5:F2}MPa$\\\\[9pt]",
                        fcd0, fcd1, 0.5 * (fcd0 + 0.9 * fcd1));
                    // fcc may not exceed 1.2·fcd0. With fcd0 10 and fcd1 30 the average 18.5
                    // exceeds 12, so 12 is used and printed.
                    if (xdpfcc <= 1.2 * fcd0)
                    {
                        FSW9.WriteLine("满足$f_{cc}\\leq 1.2f_{cd1}$\\\\[9pt]");
                    }
                    else if (xdpfcc > 1.2 * fcd0)
                    {
                        xdpfcc = 1.2 * fcd0;
                        FSW9.WriteLine("$f_{{cc}}> 1.2f_{{cd1}}$取$f_{{cc}}=1.2f_{{cd1}}=1.2\\times{0,4:F1}={1,5:F2}MPa$\\\\[9pt]",
                            fcd0, xdpfcc);
                    }
                    FSW9.WriteLine("\\hspace{2em}2、加固后截面最大受压区高度\\\\");
                    double psb5, xdpb5;
                    // ξb comes from GTCKB with the new concrete grade and both steel grades. xdpb5
                    // is a copy used only for printing.
                    psb5 = Rallaren0.GTCKB(IC2, IS0, ISS);
                    xdpb5 = psb5;

                    FSW9.WriteLine("\\hspace{{3.5em}}由JTG\\ 3362-2018表5.2.1,\\ $\\xi_b={0,5:F3}$\\\\[9pt]",xdpb5);
            FSW8.WriteLine("由JTG 3362-2018表5.2.1, ξb={0,5:F3}", xdpb5);
            FSW9.WriteLine("\\hspace{2em}3、计算截面受压区高度$x$\\\\[7pt]");
                    FSW9.WriteLine("由CJJ/T239-2016式(5.2.3-1)\\\\[9pt]");
                    // A flange no wider than the web, including IBF of 0, sends the section
                    // through the rectangular branch with width IB. Only IBF > IB uses the flanged
                    // formulas.
                    if (!(IBF > IB))
                    {
                        FSW9.WriteLine("$x=\\frac{f_{sd1}A_{s1}+\\alpha_sf_{sd2}A_{s2}-f'_{sd1}A'_{s1}-\\alpha_sf'_{sd2}A'_{s2}}{f_{cc}b}$\\\\[9pt]");
                        
                        // With the example steels, no compression bars, fcc 15.18 and B 250, x =
                        // 570,000/3,795 ≈ 150.2 mm. A negative x, where compression steel force
                        // exceeds tension, falls into the x < 2a's2 case.
                        X = (hor0 * AS1 + 0.9 * hor1 * AS2 - hor0 * AS1B - 0.9 * hor1 * AS2B) / (xdpfcc * B);//化简后无瑕疵。

                        FSW9.WriteLine("\\indent$=\\frac{{{0,4:F0}\\times{1,7:F1}+0.9\\times{2,4:F0}\\times{3,7:F1}-{4,4:F0}\\times{5,7:F1}-0.9\\times{6,4:F0}\\times{7,7:F1} }}{{{8,5:F2}\\times{9,4}}}$\\\\[9pt]",
                            hor0, AS1, hor1, AS2, hor0, AS1B, hor1, AS2B, xdpfcc, IB);
                        FSW9.WriteLine("\\indent$={0,7:F1}mm$\\\\[9pt]",X);
                FSW8.WriteLine(" x=(Fsd1×As1+αs×Fsd2×As2-F'sd1×A's1-αs×F'sd2×A's2)/(Fcc×b)={0,7:F1}mm", X);
                        // With a ξb of 0.53 and px 607.4 the limit is about 321.9 mm, so 150.2
                        // passes. A NaN px makes this comparison false and leads to the limit
                        // formula.
                        if (X <= psb5 * px)
                        {//程序注释:求MU IF3
                FSW8.WriteLine(" 计算截面受弯承载力Mu");
                FSW9.WriteLine("\\hspace{2em}4、计算截面受弯承载力$M_u$\\\\[7pt]");
                            FSW9.WriteLine("$x\\leq \\xi_bh_0={0,5:F3}\\times{1,7:F1}={2,7:F2}mm$,\\ 满足要求！\\\\[9pt]",psb5, px, psb5 * px);

                            // When x is below twice the added compression cover, moments are taken
                            // about the added compression bars, so the formula does not use X at
                            // all.
                            if (X < 2 * IA2B)
                            {
                        FSW8.WriteLine(" 且x<2a's2={0,4}mm,由CJJ/T239-2016式(5.2.3-7)求γ0×Md", 2 * IA2B);
                                FSW9.WriteLine("且$x< 2a'_{{s2}}$取$x=2a'_{{s2}}=2\\times{0,3}={1,4}mm$\\\\[9pt]",IA2B,2*IA2B);
                                FSW9.WriteLine("由CJJ/T239-2016式(5.2.3-7)求$\\gamma_0M_d$\\\\[9pt]");
                                FSW9.WriteLine("$\\gamma_0M_d=f_{sd1}A_{s1}(h_{01}+h'_c-a'_{s2})+\\alpha_sf_{sd2}A_{s2}(h_{02}-a'_{s2})$\\\\[9pt]");
                                // A0+IHCB is the depth of the original tension bars below the new
                                // top, and IH0 that of the added bars. Both lever arms subtract
                                // IA2B.
                                xdpmu1 = hor0 * AS1 * (A0 + IHCB - IA2B) + 0.9 * hor1 * AS2 * (IH0 - IA2B);
                                // Dividing N·mm by 1,000,000 gives kN·m, e.g. 1.5e8 becomes
                                // 150.00.
                                FSW8.WriteLine(" Mu=Fsd1×As1×(h01+h'c-a's2)+αs×Fsd2×As2×(h02-a's2)={0,9:F2}kN·m", xdpmu1 / 1000000);
                    FSW9.WriteLine("$={0,4:F0}\\times{1,7:F1}\\times({2,7:F1}+{3,4}-{4,3})+0.9\\times{5,4:F0}\\times{6,7:F1}\\times({7,5}-{8,3})$\\\\[9pt]",
                     hor0, AS1, A0, IHCB, IA2B, hor1, AS2, IH0, IA2B);
                                FSW9.WriteLine("\\indent$={0,9:F2}kN\\bullet m$\\\\[9pt]",xdpmu1 / 1000000);
                            }
                    else if (X >= 2 * IA2B && X <= 2 * (IA1B + IHCB))
                            {
                        // The middle band runs up to twice the depth of the original compression
                        // bars below the new top, 2(IA1B+IHCB). With IA1B 40 and IHCB 80 the bound
                        // is 240, so x = 150.2 lands here.
                        FSW8.WriteLine(" 且2a'_{s2}≤x< 2(a'_{s1}+h'_c), 由CJJ/T239-2016式(5.2.3-5)重求x");
                                FSW9.WriteLine("且$2a'_{s2}\\leq x< 2(a'_{s1}+h'_c),\\ $由CJJ/T239-2016式(5.2.3-5)重求$x$\\\\[9pt]");
                                FSW9.WriteLine("$x=\\frac{f_{sd1}A_{s1}+\\alpha_sf_{sd2}A_{s2}-\\alpha_sf'_{sd2}A'_{s2}}{f_{cc}b}$\\\\[9pt]");
                                // x is recomputed without the original compression bars. The new
                                // value goes straight into the moment formula and is not tested
                                // against the band again.
                                X = (hor0 * AS1 + 0.9 * hor1 * AS2 - 0.9 * hor1 * AS2B) / (xdpfcc * B);
                                FSW9.WriteLine("\\indent$=\\frac{{{0,4:F0}\\times{1,7:F1}+0.9\\times{2,4:F0}\\times{3,7:F1}-0.9\\times{4,4:F0}\\times{5,7:F1} }}{{{6,5:F2}\\times{7,4}}}={8,7:F1}mm$\\\\[9pt]",
                                    hor0, AS1, hor1, AS2, hor1, AS2B, xdpfcc, IB, X);
                        FSW8.WriteLine(" x=(Fsd1×As1+αs×Fsd2×As2-αs×F'sd2×A's2)/(Fcc×b)={0,7:F1}mm", X);
                                FSW9.WriteLine("由CJJ/T239-2016式(5.2.3-6)求$\\gamma_0M_d$\\\\[9pt]");
                                // Moments are taken about the added tension bars. The compression
                                // block acts at h02 − x/2 and the added compression bars at h02 −
                                // a's2.
                                xdpxx = xdpfcc * IB * X * (ipp - IA2 - X / 2) + 0.9 * hor1 * AS2B * (ipp - IA2 - IA2B);
                                // The original tension force sits IHC+A1−IA2 above the reference
                                // bars, e.g. 100 + 40 − 40 = 100 mm. Its moment opposes the others
                                // and is subtracted.
                                xdpmu1 = xdpxx - hor0 * AS1 * (IHC + A1 - IA2);
                        FSW8.WriteLine(" γ0×Md=Fcc×B×x×(h02-x/2)+αs×Fsd2×A's2×(h02-a's2)-Fsd1×As1(Hc+as1-as2)={0,9:F2}kN·m", xdpmu1 / 1000000);
                    FSW9.WriteLine("$\\gamma_0M_d=f_{cc}bx(h_{02}-x/2)+\\alpha_sf'_{sd2}A'_{s2}(h_{02}-a'_{s2})-f_{sd1}A_{s1}(h_{c}+a_{s1}-a_{s2})$\\\\[9pt]");
                    FSW9.WriteLine("\\indent$={0,5:F2}\\times{1,4}\\times{2,7:F1}\\times({3,4}-{4,7:F1}/2)+0.9\\times{5,4:F0}\\times{6,7:F1}\\times({7,4}-{8,3})$\\\\[9pt]",
                     xdpfcc, IB, X, ipp - IA2, X, hor1, AS2B, ipp - IA2, IA2B);
                    FSW9.WriteLine("\\indent$-{0,4:F0}\\times{1,7:F1}\\times({2,4}+{3,5:F1}-{4,3})$\\\\[9pt]",
                     hor0, AS1, IHC, A1, IA2);
                                // The three summands are printed separately in N·mm before their
                                // kN·m total.
                                FSW9.WriteLine("\\indent$={0,12:F0}+{1,12:F0}-{2,12:F0}={3,9:F2}kN\\bullet m$\\\\[9pt]", xdpfcc * IB * X * ((ipp - IA2) - X / 2), 0.9 * hor1 * AS2B * ((ipp - IA2) - IA2B), hor0 * AS1 * (IHC + A1 - IA2), xdpmu1 / 1000000);
                            }
                    else
                            {
                                // Reached when X > 2(IA1B+IHCB); both compression steels count
                                // here, the original one with its strength taken equal to hor0.
                                FSW9.WriteLine("且$x\\geq 2a'_{{s1}}=2\\times{0,3}={1,4}mm$\\\\[9pt]",IA1B,2*IA1B);
                                xdpmu1 = xdpfcc * IB * X * (ipp - IA2 - X / 2) + hor0 * AS1B * (ipp - IA2 - IHCB - IA1B) + 0.9 * hor1 * AS2B * (ipp - IA2 - IA2B) - hor0 * AS1 * (IHC + A1 - IA2);
                                FSW8.WriteLine(" γ0×Md=0.9Fy×As×(h0-x/2)+Fy0×As1×(h01-x/2)+F'y0×A's1×(x/2-a')={0,9:F2}kN-m",xdpmu1/1000000);
                                FSW9.WriteLine("$\\gamma_0M_d=f_{cc}bx(h_{02}-x/2)+f'_{sd1}A'_{s1}(h_{02}-h'_c-a'_{s1})+\\alpha_sf'_{sd2}A'_{s2}(h_{02}-a'_{s2})-f_{sd1}A_{s1}(h_c+a_{s1}-a_{s2})$\\\\[9pt]");
                    FSW9.WriteLine("\\indent$={0,4:F1}\\times{1,4}\\times{2,7:F1}\\times({3,4}-{4,7:F1}/2)+{5,4:F0}\\times{6,7:F1}\\times({7,4}-{8,3}-{9,3})$\\\\[9pt]",
                     xdpfcc, IB, X, ipp - IA2, X, hor0, AS1B, ipp - IA2, IHCB, IA1B);
                    FSW9.WriteLine("\\indent$+0.9\\times{0,4:F0}\\times{1,7:F1}\\times({2,4}-{3,3})-{4,4:F0}\\times{5,7:F1}\\times({6,4}+{7,5:F1}-{8,3})={9,9:F2}kN\\bullet m$\\\\[9pt]",
                     hor1, AS2B, ipp - IA2, IA2B, hor0, AS1, IHC, A1, IA2, xdpmu1 / 1000000);
                            }
                            //    IF3
                        }
                        else
                        {
                // Reached when x exceeds ξb·h00, or when px is NaN. The capacity is then taken
                // with x = ξb·h00 about the combined tension centroid, so no tension-bar term
                // appears. X itself keeps its computed value.
                FSW8.WriteLine(" x>ξb×h00, 用x=ξb×h00计算。");
                            FSW9.WriteLine("$x>\\xi_bh_{{00}}$,\\ 用$x=\\xi_bh_{{00}}={0,5:F2}\\times{1,6:F1}={2,6:F1}mm$计算。\\\\[9pt]",psb5,px,psb5*px);
                            FSW9.WriteLine("$M_u=f_{cc}bh^2_{00}\\xi_b(1-\\xi_b/2)$\\\\[9pt]");
                            FSW9.WriteLine("$+f'_{sd1}A'_{s1}(h_{00}-h'_c-a'_{s1})+\\alpha_sf'_{sd2}A'_{s2}(h_{00}-a'_{s2})$\\\\[9pt]");
                            // ξb(1−ξb/2)·h00² equals x(h00−x/2) for x = ξb·h00. For ξb 0.53 the
                            // factor is 0.53×0.735 ≈ 0.390.
                            xdpmu1 =xdpfcc * IB * px * px * psb5 * (1 - 0.5 * psb5) + hor0 * AS1B * (px - IHCB - IA1B) + 0.9 * hor1 * AS2B * (px - IA2B);
                            FSW9.WriteLine("\\indent$={0,5:F2}\\times{1,4}\\times{2,8:F1}^2\\times{3,5:F3}\\times(1-{4,5:F3}/2)$\\\\[9pt]",
                     xdpfcc, IB, px, psb5, psb5);
                            FSW9.WriteLine("\\indent$+{0,4:F0}\\times{1,7:F1}\\times({2,7:F1}-{3,3}-{4,3})+0.9\\times{5,4:F0}\\times{6,7:F1}\\times({7,7:F1}-{8,3})={9,9:F2}kN\\bullet m$\\\\[9pt]",
                             hor0, AS1B, px, IHCB, IA1B, hor1, AS2B, px, IA2B, xdpmu1 / 1000000);
                            FSW8.WriteLine(" Mu=Fcc×b×h00^2×ξb×(1-ξb/2)+F'sd1×A's1×(h0-h'c-a's1)");
                FSW8.WriteLine(" +Fsd2×A's2×(h00-a's2)={0,9:F2}kN·m", xdpmu1 / 1000000);
                        }
                    }
                    else
                    {
                        // For a flanged section, x is first computed over the full flange width
                        // b'f.
                        X = (hor0*AS1+0.9*hor1*AS2-hor0*AS1B-0.9*hor1*AS2B)/(xdpfcc*BF);//化简后无瑕疵。
                FSW8.WriteLine(" x=[Fsd1×As1+αs×Fsd2×As2-F'sd1×A's1-αs×F'sd2×A's2]/(Fcd×b'f)={0,7:F1}mm", X);
                        FSW9.WriteLine("$x=\\frac{f_{sd1}A_{s1}+\\alpha_sf_{sd2}A_{s2}-f'_{sd1}A'_{s1}-\\alpha_sf'_{sd2}A'_{s2}}{f_{cc}b'_f}$\\\\[9pt]");
                        FSW9.WriteLine("\\indent$=\\frac{{{0,4:F0}\\times{1,9:F1}+0.9\\times{2,4:F0}\\times{3,9:F1}-{4,4:F0}\\times{5,9:F1}-0.9\\times{6,4:F0}\\times{7,9:F1} }}{{{8,5:F2}\\times{9,4}}}$\\\\[9pt]",
                            hor0, AS1, hor1, AS2, hor0, AS1B, hor1, AS2B, xdpfcc, IBF);
                        FSW9.WriteLine("\\indent$={0,6:F1}mm$\\\\[9pt]",X);
                        // A depth beyond h'f2 means the compression zone reaches below the
                        // thickened flange. x is then recomputed over the web, with the flange
                        // overhang treated as a fixed compression force.
                        if (X > jif50)
                        {
                    FSW8.WriteLine(" x>h'_f2, 重新计算x");
                    FSW9.WriteLine("$x>h'_{f2}$,\\ 重新计算$x$\\\\[9pt]");
                            // With BF 600, B 250, jif50 200 and fcc 15, the overhang force is
                            // 15×350×200 = 1,050,000 N. It is removed from the steel resultant
                            // before dividing by 15×250.
                            X = (hor0 * AS1 + 0.9 * hor1 * AS2 - hor0 * AS1B - 0.9 * hor1 * AS2B - xdpfcc * (BF - B) * jif50) / (xdpfcc * B);
                    FSW8.WriteLine(" x=[Fsd1×As1+αs×Fsd2×As2-F'sd1×A's1-F'sd2×A's2-Fcc×(b'f-b)×h'f2]/(Fcc×b)={0,7:F1}mm", X);
                            FSW9.WriteLine("$x=\\frac{f_{sd1}A_{s1}+\\alpha_sf_{sd2}A_{s2}-f'_{sd1}A'_{s1}-\\alpha_sf'_{sd2}A'_{s2}-f_{cc}(b'_f-b)h'_{f2}}{f_{cc}b}$\\\\[9pt]");

                            FSW9.WriteLine("\\indent$=\\frac{{{0,4:F0}\\times{1,7:F1}+0.9\\times{2,4:F0}\\times{3,7:F1} }}{{{4,5:F2}\\times{5,4}}}$\\\\[9pt]",
                                hor0, AS1, hor1, AS2, xdpfcc, IB);
                            FSW9.WriteLine("\\indent$-\\frac{{{0,4:F0}\\times{1,7:F1}+0.9\\times{2,4:F0}\\times{3,7:F1}+{4,5:F2}\\times({5,6}-{6,4})\\times{7,3}}}{{{8,5:F2}\\times{9,4}}}$\\\\[9pt]",
                                hor0, AS1B, hor1, AS2B, xdpfcc, BF, IB, jif50, xdpfcc, IB);
                            FSW9.WriteLine("\\indent$={0,6:F1}mm$\\\\[9pt]",X);
                        }
                        // This test only prints a confirmation. The balanced-limit decision is
                        // repeated in the flange branches below, while the x < 2a's2 and
                        // within-flange cases do not apply it.
                        if (X <= psb5 * px)
                        {//程序注释:计算MU//IF4
                            FSW9.WriteLine("$x\\leq \\xi_bh_0={0,5:F3}\\times{1,7:F1}={2,7:F2}mm$,\\ 满足要求！\\\\[9pt]", psb5, px, psb5 * px);
                        }
                        FSW9.WriteLine("\\hspace{2em}4、计算截面受弯承载力$M_u$\\\\[7pt]");
                        // This uses the same formula as the rectangular case and is independent of
                        // X and of the flange.
                        if (X < 2 * IA2B)
                        {
                            // The report substitutes 2a's2 for x, but X is left as computed, so
                            // the summary line prints the computed depth.
                            FSW9.WriteLine("$x<2a'_{{s2}}$,\\ 取$x=2a'_{{s2}}={0,3}mm$,\\ 据CJJ/T239-2016式(5.2.3-7)\\\\[9pt]", IA2B + IA2B);
                    FSW8.WriteLine(" x<2a'_s2, 取x=2a'_s={0,3}mm, 据CJJ/T239-2016式(5.2.3-7)", IA2B + IA2B);
                    FSW8.WriteLine(" Mu=Fsd1×As1×(h01+h'c-a's2)+αs×Fsd2×As2×(h02-a's2)");
                    FSW9.WriteLine("$\\gamma_0M_d=f_{sd1}A_{s1}(h_{01}+h'_c-a'_{s2})+\\alpha_sf_{sd2}A_{s2}(h_{02}-a'_{s2})$\\\\[9pt]");
                            xdpmu1 = hor0 * AS1 * (A0 + IHCB - IA2B) + 0.9 * hor1 * AS2 * (IH0 - IA2B);
                            FSW9.WriteLine("$={0,4:F0}\\times{1,7:F1}\\times({2,7:F1}+{3,4}-{4,3})+0.9\\times{5,4:F0}\\times{6,7:F1}\\times({7,5}-{8,3})$\\\\[9pt]",
                            hor0, AS1, A0, IHCB, IA2B, hor1, AS2, IH0, IA2B);
                            FSW9.WriteLine("\\indent$={0,9:F2}kN\\bullet m$\\\\[9pt]",xdpmu1/1000000);
                    FSW8.WriteLine(" ={0,9:F2}kN·m", xdpmu1 / 1000000);
                    }
                        else if (X >= 2 * IA2B && X <= jif50)
                        {
                            //IF5
                            FSW9.WriteLine("$2a'_{s2}\\leq x<2(a'_{s1}+h'_c)$,\\ 据CJJ/T239-2016式(5.2.3-5)重算$x$\\\\[9pt]");
                    FSW8.WriteLine(" 2a'_s2≤x＜2(a'_s1+h'_c), 据CJJ/T239-2016式(5.2.3-5)重算x");
                            // x is recomputed over b'f without the original compression bars. This
                            // value decides between the within-flange formula and the web
                            // recomputation.
                            X = (hor0 * AS1 + 0.9 * hor1 * AS2 - 0.9 * hor1 * AS2B) / (xdpfcc * BF);
                            FSW8.WriteLine(" x=(f_{{sd1}}A_{{s1}}+αsf_{{sd2}}A_{{s2}}-αsf'_{{sd2}}A'_{{s2}})/(Fcc×b'f)={0,7:F1}mm", X);
                            FSW9.WriteLine("$x=\\frac{f_{sd1}A_{s1}+\\alpha_sf_{sd2}A_{s2}-\\alpha_sf'_{sd2}A'_{s2}}{f_{cc}b'_f}$\\\\[9pt]");
                            FSW9.WriteLine("\\indent$=\\frac{{{0,4:F0}\\times{1,7:F1}+0.9\\times{2,4:F0}\\times{3,7:F1}-0.9\\times{4,4:F0}\\times{5,7:F1} }}{{{6,5:F2}\\times{7,6}}}={8,7:F1}mm$\\\\[9pt]",
                                hor0, AS1, hor1, AS2, hor1, AS2B, xdpfcc, BF, X);
                            // If the recomputed x still fits in the thickened flange, the section
                            // acts as a rectangle of width b'f, and moments are taken about the
                            // added tension bars.
                            if (X <= jif50)
                            {
                        FSW8.WriteLine(" 据CJJ/T239-2016式(5.2.3-6)");
                                FSW9.WriteLine("据CJJ/T239-2016式(5.2.3-6)\\\\[9pt]");
                                FSW9.WriteLine("$\\gamma_0M_d=f_{cc}b'_fx(h_{02}-0.5x)+\\alpha_sf'_{sd2}A'_{s2}(h_{02}-a'_{s2})-f_{sd1}A_{s1}(h_{01}+a_{s1}-a_{s2})$\\\\[9pt]");
                        FSW8.WriteLine(" γ0×Md=Fcc×B'f×x(H02-x/2)+αs×F'sd2×A's2×(h02-a's2)-Fsd1×Asd1×(hc+as1-as2)");
                                xdpxx = xdpfcc * BF * X * (IH0 - X / 2) + 0.9 * hor1 * AS2B * (IH0 - IA2B);
                                xdpmu1 = xdpxx - hor0 * AS1 * (IHC + A1 - IA2);
                                // text8 also receives the substituted expression in this case.
                                FSW8.WriteLine(" ={0,5:F2}×{1,6}×{2,6:F1}×({3,6}-{4,6:F1}/2)+0.9×{5,7:F1}×{6,7:F1}×({7,6}-{8,3})", xdpfcc, BF, X, IH0, X, hor1, AS2B, IH0, IA2B);
                        FSW8.WriteLine(" -{0,7:F1}×{1,7:F1}×({2,6}+{3,6:F1}-{4,3})={5,8:F1}kN·m", hor0, AS1, IHC, A1, IA2, xdpmu1 / 1000000);
                                FSW9.WriteLine("\\indent$={0,5:F2}\\times{1,6}\\times{2,6:F1}\\times({3,6}-{4,6:F1}/2)+0.9\\times{5,7:F1}\\times{6,7:F1}\\times({7,6}-{8,3})$\\\\[9pt]",
                                xdpfcc, BF, X, IH0, X, hor1, AS2B, IH0, IA2B);
                                FSW9.WriteLine("\\indent$-{0,7:F1}\\times{1,7:F1}\\times({2,6}+{3,6:F1}-{4,3})={5,8:F1}kN\\bullet m$\\\\[9pt]",
                                hor0, AS1, IHC, A1, IA2, xdpmu1 / 1000000);
                            }
                    else
                            {//IF6
                                FSW9.WriteLine("初步计算$x>h'_{f2}$,\\ 据CJJ/T239-2016式(5.2.4-2)重算$x$\\\\[9pt]");
                        FSW8.WriteLine(" 初步计算x＞h'_f2据CJJ/T239-2016式(5.2.4-2)重算x");
                                // x is recomputed over the web, again without the original
                                // compression bars, after the revised depth exceeded h'f2.
                                X = (hor0 * AS1 + 0.9 * hor1 * AS2 - 0.9 * hor1 * AS2B - xdpfcc * (BF - B) * jif50) / (xdpfcc * B);
                        FSW8.WriteLine(" x=[f_{{sd1}}A_{{s1}}+αsf_{{sd2}}A_{{s2}}-αsf'_{{sd2}}A'_{{s2}}-Fcc×(b'f-b)×h'f2]/(Fcc×b)={0,7:F1}mm", X);
                                FSW9.WriteLine("$x=\\frac{f_{sd1}A_{s1}+\\alpha_sf_{sd2}A_{s2}-\\alpha_sf'_{sd2}A'_{s2}-f_{cc}(b'_f-b)h'_{f2}}{f_{cc}b}$\\\\[9pt]");
                                FSW9.WriteLine("\\indent$=\\frac{{{0,4:F0}\\times{1,7:F1}+0.9\\times{2,4:F0}\\times{3,7:F1}-0.9\\times{4,4:F0}\\times{5,7:F1}-{6,5:F2}\\times({7,6}-{8,4})\\times{9,6}}}{{{10,5:F2}\\times{11,4}}}$\\\\[9pt]",
                                hor0, AS1, hor1, AS2, hor1, AS2B, xdpfcc, BF, B, jif50, xdpfcc, B);
                                FSW9.WriteLine("\\indent$={0,7:F1}mm$\\\\[9pt]",X);
                                // Only depths within ξb·h00 use the flanged formula about h02.
                                // Larger ones use the balanced-limit formula.
                                if (X <= psb5 * px)
                                {   //'IF7
                            FSW8.WriteLine(" x＞h'_f2据CJJ/T239-2016式(5.2.4-1)。"); 
                                    FSW9.WriteLine("$x> h'_{f2}$,\\ 据CJJ/T239-2016式(5.2.4-1)。\\\\[9pt]");
                            FSW8.WriteLine(" γ0×Md=Fcc×[b×x(H02-x/2)+(b'f-b)h'_f2(H02-h'f2/2)]");
                                    FSW9.WriteLine("$\\gamma_0M_d=f_{cc}[bx(h_{02}-0.5x)+(b'_f-b)h'_{f2}(h_{02}-0.5h'_{f2})]$\\\\[9pt]");
                                    FSW9.WriteLine("\\indent$+f'_{sd1}A'_{s1}(h_{02}-h'_c-a'_{s1})+\\alpha_sf'_{sd2}A'_{s2}(h_{02}-a'_{s2})-f_{sd1}A_{s1}(h_c+a_{s1}-a_{s2})$\\\\[9pt]");
                            FSW8.WriteLine(" +Fsd1×A's1×(H02-h'c-a's1)+αsFsd2×As2(h02-a'_s2)-Fsd1×As1(hc+as1-as2)");
                                    // Moments are about the added tension bars at IH0. The web
                                    // block acts at IH0 − x/2, the overhang at IH0 − h'f2/2, and
                                    // the original compression bars IHCB+IA1B below the new top.
                                    // The original tension force is subtracted with lever
                                    // IHC+A1−IA2.
                                    xdpmu1 = xdpfcc * (B * X * (IH0 - X / 2) + (BF - B) * jif50 * (IH0 - jif50 / 2)) + hor0 * AS1B * (IH0 - IHCB - IA1B) + 0.9 * hor1 * AS2B *
                            (IH0 - IA2B) - hor0 * AS1 * (IHC + A1 - IA2);
                            FSW8.WriteLine(" ={0,9:F2}kN·m", xdpmu1 / 1000000);
                                    FSW9.WriteLine("\\indent$={0,5:F2}\\times[{1,4}\\times{2,6:F1}\\times({3,6}-{4,6:F1}/2)+({5,6}-{6,4})\\times{7,3}\\times({8,6}-{9,3}/2)]$\\\\[9pt]",
                                        xdpfcc, B, X, IH0, X, BF, B, jif50, IH0, jif50);
                                    // The compression-bar line appears in the report only when
                                    // AS1B is positive. xdpmu1 is computed before this point and
                                    // is the same either way.
                                    if (AS1B > 0)
                                    {
                                        FSW9.WriteLine("\\indent$+{0,4:F0}\\times{1,7:F1}\\times({2,4}-{3,3}-{4,3})+0.9\\times{5,4:F0}\\times{6,7:F1}\\times({7,4}-{8,3})$\\\\[9pt]",
                                            hor0, AS1B, IH0, IHCB, IA1B, hor0, AS2B, IH0, IA2B);
                                        FSW9.WriteLine("\\indent$+{0,4:F0}\\times{1,7:F1}\\times({2,4}+{3,5:F1}-{4,3})={5,9:F2}kN\\bullet m$\\\\[9pt]",
                                            hor0, AS1, IHC, A1, IA2, xdpmu1 / 1000000);
                                    }
                                    else
                                    {
                                        FSW9.WriteLine("\\indent$-{0,4:F0}\\times{1,7:F1}\\times({2,4}+{3,5:F1}-{4,3})={5,9:F2}kN\\bullet m$\\\\[9pt]",
                                            hor0, AS1, IHC, A1, IA2, xdpmu1 / 1000000);
                                    }
                                }
                                else
                                {
                            FSW8.WriteLine(" x>ξb×h00, 用x=ξb×h00计算。");
                                    FSW9.WriteLine("$x>\\xi_bh_{{00}}$,\\ 用$x=\\xi_bh_{{00}}={0,5:F2}\\times{1,6:F1}={2,6:F1}mm$计算。\\\\[9pt]",
                                        psb5, px, psb5 * px);
                                    FSW9.WriteLine("$M_u=f_{cc}(b'_f-b)h'_{f2}(h_{00}-h'_{f2}/2)+f_{cc}bh^2_{00}\\xi_b(1-\\xi_b/2)$\\\\[9pt]");
                                    FSW9.WriteLine("$+f'_{sd1}A'_{s1}(h_{00}-h'_c-a'_{s1})+\\alpha_sf'_{sd2}A'_{s2}(h_{00}-a'_{s2})$\\\\[9pt]");
                                    // The overhang acts at h00 − h'f2/2 and the web block uses x =
                                    // ξb·h00. Moments are about the combined tension centroid, so
                                    // there is no subtracted tension term.
                                    xdpmu1 = xdpfcc * (BF - B) * jif50 * (px - 0.5 * jif50) + xdpfcc * B * px * px * psb5 * (1 - 0.5 * psb5) + hor0 * AS1B * (px - IHCB - IA1B) + 0.9 * hor1 * AS2B * (px - IA2B);
                                    FSW9.WriteLine("\\indent$={0,5:F2}\\times({1,6}-{2,4})\\times{3,4}\\times({4,7:F1}-{5,4}/2)$\\\\[9pt]",
                                        xdpfcc, BF, B, jif50, px, jif50);
                                    FSW9.WriteLine("\\indent$+{0,5:F2}\\times{1,4}\\times{2,8:F1}^2\\times{3,5:F3}\\times(1-{4,5:F3}/2)$\\\\[9pt]",
                                        xdpfcc, B, px, psb5, psb5);
                                    FSW9.WriteLine("\\indent$+{0,4:F0}\\times{1,7:F1}\\times({2,7:F1}-{3,3}-{4,3})+0.9\\times{5,4:F0}\\times{6,7:F1}\\times({7,7:F1}-{8,3})={9,7:F2}kN\\bullet m$\\\\[9pt]",
                                        hor0, AS1B, px, IHCB, IA1B, hor1, AS2B, px, IA2B, xdpmu1 / 1000000);
                            FSW8.WriteLine(" Mu=Fcc×(b'f-b)×h'f×(h00-h'f/2)+Fcc×b×h00^2×ξb×(1-ξb/2)");
                            FSW8.WriteLine(" +F'sd1×A's1×(h0-h'c-a's1)+Fsd2×A's2×(h00-a's2)={0,9:F2}kN·m", xdpmu1 / 1000000);
                                }//   IF7
                            }//IF6
                        }//IF5
                        else
                        {
                            // Apart from NaN, this branch is reached only when the web
                            // recomputation that follows the first x > h'f2 test still exceeds
                            // h'f2. X here therefore includes the original compression bars.
                            if (X <= psb5 * px)
                            {   //IF8
                        FSW8.WriteLine(" x＞h'_f2据CJJ/T239-2016式(5.2.4-1)");
                                FSW9.WriteLine("$x> h'_{f2}$,\\ 据CJJ/T239-2016式(5.2.4-1)\\\\[9pt]");
                        FSW8.WriteLine(" γ0×Md=Fcc×[B×x(H02-x/2)+(b'f-b)h'_f2(H02-h'f2/2)]");
                                FSW9.WriteLine("$\\gamma_0M_d=f_{cc}[bx(h_{02}-0.5x)+(b'_f-b)h'_{f2}(h_{02}-0.5h'_{f2})]$\\\\[9pt]");
                                FSW9.WriteLine("\\indent$+f'_{sd1}A'_{s1}(h_{02}-h'_c-a'_{s1})+\\alpha_sf'_{sd2}A'_{s2}(h_{02}-a'_{s2})-f_{sd1}A_{s1}(h_c+a_{s1}-a_{s2})$\\\\[9pt]");
                        FSW8.WriteLine(" +Fsd1×A's1×(H02-h'c-a's1)+αsFsd2×As2(h02-a'_s2)-Fsd1×As1(hc+as1-as2)");
                                // This is the same flanged moment about h02 as in the branch
                                // above, applied to the web-based x.
                                xdpmu1 = xdpfcc * (X * B * (IH0 - X / 2) + (BF - B) * jif50 * (IH0 - jif50 / 2)) + hor0 * AS1B * (IH0 - IHCB - IA1B) + 0.9 * hor1 * AS2B * (IH0 - IA2B) - hor0 * AS1 * (IHC + A1 - IA2);
                        FSW8.WriteLine(" ={0,9:F2}kN·m", xdpmu1 / 1000000);
                                FSW9.WriteLine("\\indent$={0,5:F2}\\times[{1,4}\\times{2,6:F1}\\times({3,6}-{4,6:F1}/2)+({5,6}-{6,4})\\times{7,3}\\times({8,6}-{9,3}/2)]$\\\\[9pt]",
                                    xdpfcc, B, X, IH0, X, BF, B, jif50, IH0, jif50);
                                // The compression-bar line is printed only for positive AS1B. The
                                // computed moment does not depend on this choice.
                                if (AS1B > 0)
                                {
                                    FSW9.WriteLine("\\indent$+{0,4:F0}\\times{1,7:F1}\\times({2,4}-{3,3}-{4,3})+0.9\\times{5,4:F0}\\times{6,7:F1}\\times({7,4}-{8,3})$\\\\[9pt]",
                                        hor0, AS1B, IH0, IHCB, IA1B, hor0, AS2B, IH0, IA2B);
                                    FSW9.WriteLine("\\indent$+{0,4:F0}\\times{1,7:F1}\\times({2,4}+{3,5:F1}-{4,3})={5,9:F2}kN\\bullet m$\\\\[9pt]",
                                        hor0, AS1, IHC, A1, IA2, xdpmu1 / 1000000);
                                }
                                else
                                {
                                    FSW9.WriteLine("\\indent$-{0,4:F0}\\times{1,7:F1}\\times({2,4}+{3,5:F1}-{4,3})={5,9:F2}kN\\bullet m$\\\\[9pt]",
                                        hor0, AS1, IHC, A1, IA2, xdpmu1 / 1000000);
                                }
                            }
                            else
                            {
                        FSW8.WriteLine(" x>ξb×h00, 用x=ξb×h00计算.");
                                FSW9.WriteLine("$x>\\xi_bh_{{00}}$,\\ 用$x=\\xi_bh_{{00}}={0,5:F2}\\times{1,6:F1}={2,6:F1}mm$计算。\\\\[9pt]",
                                        psb5, px, psb5 * px);
                                FSW9.WriteLine("$M_u=f_{cc}(b'_f-b)h'_{f2}(h_{00}-h'_{f2}/2)+f_{cc}bh^2_{00}\\xi_b(1-\\xi_b/2)$\\\\[9pt]");
                                FSW9.WriteLine("$+f'_{sd1}A'_{s1}(h_{00}-h'_c-a'_{s1})+\\alpha_sf'_{sd2}A'_{s2}(h_{00}-a'_{s2})$\\\\[9pt]");
                                // This is the balanced-limit flanged capacity about h00, as in the
                                // branch above.
                                xdpmu1 = xdpfcc *(BF-B) * jif50 * (px - 0.5 * jif50) + xdpfcc * B * px * px * psb5 * (1 - 0.5 * psb5) + hor0 * AS1B * (px - IHCB - IA1B) + 0.9 * hor1 * AS2B * (px - IA2B);
                                FSW9.WriteLine("\\indent$={0,5:F2}\\times({1,4}-{2,4})\\times{3,4}\\times({4,7:F1}-{5,6}/2)$\\\\[9pt]",
                                        xdpfcc, BF, B, jif50, px, jif50);
                                FSW9.WriteLine("\\indent$+{0,5:F2}\\times{1,4}\\times{2,8:F1}^2\\times{3,5:F3}\\times(1-{4,5:F3}/2)$\\\\[9pt]",
                                        xdpfcc, B, px, psb5, psb5);
                                FSW9.WriteLine("\\indent$+{0,4:F0}\\times{1,7:F1}\\times({2,7:F1}-{3,3}-{4,3})$\\\\[9pt]",
                                        hor0, AS1B, px, IHCB, IA1B);
                                FSW9.WriteLine("\\indent$+0.9\\times{0,4:F0}\\times{1,7:F1}\\times({2,7:F1}-{3,3})={4,7:F2}kN\\bullet m$\\\\[9pt]",
                                        hor1, AS2B, px, IA2B, xdpmu1 / 1000000);
                        FSW8.WriteLine(" Mu=Fcc×(b'f-b)×h'f×(h00-h'f/2)+Fcc×b×h00^2×ξb×(1-ξb/2)");
                        FSW8.WriteLine(" +F'sd1×A's1×(h0-h'c-a's1)+αsFsd2×A's2×(h00-a's2)={0,9:F2}kN·m", xdpmu1 / 1000000);
                            }
                        }
                    }//---------------------------------------------------------
            //记录计算结果 mu

            TXTT = string.Format("x={0,7:F1}mm, 加固后梁Mu={1,9:F2}kN·m", X, xdpmu1 / 1000000);
                // StaticParameter.TXT receives only this summary. In the 2a's2 and ξb·h00 cases it
                // shows the X last computed, not the substituted value.
                StaticParameter.TXT = TXTT;

                    // This line ends the LaTeX document. Anything appended to temp9.tex afterwards
                    // falls outside it.
                    FSW9.WriteLine("\\end{document}");
                    // Closing flushes both writers. Until then their text may still be buffered.
                    FSW9.Close();
                FSW8.Close();

        }
    }

}

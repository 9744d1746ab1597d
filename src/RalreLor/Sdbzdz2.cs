/*
 * Checks the flexural capacity of a beam whose compression side is thickened with new concrete,
 * and optionally new compression steel, and writes the check as a LaTeX report. SDBZDZ2 takes
 * section sizes, grade codes, bar areas and cover distances, and gets design strengths from
 * Rallaren0 and RcmTROS0. It prints the inputs and coefficients to temp9.tex, then takes a
 * rectangular or a flanged route depending on whether b'f exceeds b, to find the compression depth
 * x and the moment γ0Md. A parallel plain-text trace goes to text8.tex. The result text, either a
 * failure message or a summary of x and the moment, is stored in StaticParameter.TXT before both
 * writers close.
 */
using System;
using System.IO;
using System.Text;
using CALLAREL;

namespace RalreLor
{
    public class Sdbzdz2
    {

        //	 SDBZDZ2	增大截面法梁正截面复核

        // KEYID 项目编号，NMGJ 工程名称
        //ib 截面宽度; ih1 原截面高度; b'f 受压翼板宽度; ah'f 受压翼板高度; ihcb受压区增加的高度;
        //c0原混凝土强度等级，c2 新增混凝土强度等级; s0 原梁钢筋强度等级，s2 新旧钢筋强度
        //a1b 原梁钢筋合力点至受压边缘的距离，a1 原钢筋抗拉合力点到混凝土外边缘的距离
        //a2b 后配受压钢筋的合力点至截面混凝土近边之间的距离
        //as2 后配受压钢筋A's(2)面积之和
        //af是加固后梁的有效高度h0

        public static void SDBZDZ2(int KEYID, string NMGJ, //专业特殊变量定义
                                    int IB, int IH1, int IHCB, int IBF, int IHF, int IC0, int IC2, int IS0, int ISS, double A1B, double A1, int IA2B, double AS2B, double AS1B, double AS1)
        {
            int a;
            int uad;
            int e;
            double uaa;
            double m;
            // n is a double copy of the web width b, so the width products in the recomputed-x and
            // T-section formulas are done in floating point.
            double n = IB; //	Rem 计算所需参数
            // a is the total height h2 after strengthening, e.g. IH1 = 600 and IHCB = 100 give a =
            // 700; it feeds both h02 and the effective depth af.
            a = IH1 + IHCB;//      Rem 所需初始数据
            // h01 is the effective depth of the original section to its tension steel, used only
            // in the small-x moment formulas of the flanged route.
            double h01 = IH1 - A1;
            // h02 is measured from the new compression edge, e.g. 700 - 40 = 660. It is computed
            // before IA2B may be zeroed further down, so that zeroing leaves h02 unchanged.
            double h02 = a - IA2B;
            double fcd1;
            double fcd2;
            // fcd1 belongs to the original concrete and fcd2 to the new concrete; the integer
            // grade codes are cast to float for the lookup.
            fcd1 = Rallaren0.GETFCD((float)IC0);
            fcd2 = Rallaren0.GETFCD((float)IC2);
            // e is the added compression-side height h'c, the h_c of the term (e + A1B - A1) below.
            e = IHCB;
            // uad is the strengthened flange height h'f2 = h'f + h'c. In the flanged route it is
            // the depth limit between treating the section as width b'f and treating it as a
            // T-section.
            uad = IHF + IHCB;
            // Here x is the result message, not the compression depth. It stays null unless a ξb
            // check fails, and the end of the method uses null to decide whether to build the
            // summary text.
            string x = null;
            //
            // ==================  TEX文件输出  ==================  
            Swritex.TEXHEADD(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, StaticParameter.KEYID, StaticParameter.NMGJ, "增大截面法梁正截面复核");
            Sdbfigtex.TEXFGB101(KEYID, IB, IH1, IBF, IHF, 0, IHCB, AS1B, AS2B);
            // Append mode keeps whatever temp9.tex already holds; the sections written below
            // follow it, and this method writes the closing \end{document}.
            FileStream fp1 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter tp1 = new StreamWriter(fp1, Encoding.GetEncoding("GB2312"));
            //            试验输出
            FileStream fp2 = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
            StreamWriter tp2 = new StreamWriter(fp2);
            //=================== 输出开始 ===========================
            tp1.WriteLine("四、输入信息\\\\"); //打印
            tp1.WriteLine("1、原构件信息\\\\");
            tp1.WriteLine("\\begin{tabbing}");
            tp1.WriteLine("\\hspace{{4em}}\\=\\ 截面宽度：\\ $b={0,4}mm$\\\\", IB);
            // These format strings double literal braces ({{ and }}) because string.Format runs on
            // them; lines written without arguments keep single braces.
            tp1.WriteLine(@"\>原截面高度：  \ $h_{{1}}={0,4}mm$\\", IH1);
            tp1.WriteLine(@"\>截面受压翼缘宽度：\ $b'_f={0,5}mm$\\", IBF);
            tp1.WriteLine(@"\>截面受压翼缘高度：\ $h'_f={0,4}mm$\\", IHF);
            tp1.WriteLine(@"\>混凝土强度等级：\ C{0,2}\\", IC0);
            // Steel grade codes above 300 are printed with an HRB prefix, all others with an R
            // prefix.
            if (IS0 > 300)
            {
                tp1.WriteLine(@"\>钢筋强度等级：  \ HRB{0,3}\\", IS0);
            }
            else
            {
                tp1.WriteLine(@"\>钢筋强度等级：  \ R{0,3}\\", IS0);
            }

            tp1.WriteLine(@"\>原受拉钢筋截面积：\ $A_{{s1}}={0,7:F1}mm^2$\\", AS1); //原受拉钢筋截面积 
            tp1.WriteLine(@"\>原受压钢筋截面积：\ $A'_{{s1}}={0,7:F1}mm^2$\\", AS1B); //原受压钢筋截面积 
            tp1.WriteLine(@"\>受拉钢筋合力点至原截面砼近边距离：\ $a_{{s1}}={0,6:F1}mm$\\", A1); // 原梁钢筋合力点至截面混凝土近边之间的距离 
            tp1.WriteLine(@"\>受压钢筋合力点至原截面砼近边距离：\ $a'_{{s1}}={0,6:F1}mm$\\", A1B); // 原梁钢筋合力点至受压边缘之间的距离
            tp1.WriteLine("\\end{tabbing}");
            double fs1;
            double fs1b;
            // The original steel's compressive strength fs1b is taken equal to its tensile
            // strength fs1; fs2b comes from ISS for the added compression steel.
            fs1 = RcmTROS0.GETFSD(IS0);
            fs1b = fs1;
            double fs2b;
            fs2b = RcmTROS0.GETFSD(ISS);
            double af;
            // af is the strengthened effective depth h00 = a - A1, e.g. 700 - 45 = 655 mm. Every
            // ξb·h0 check in the method uses af.
            af = a - A1;
            tp1.WriteLine("2、加固信息\\\\");
            tp1.WriteLine("\\begin{tabbing}");
            tp1.WriteLine(@"\hspace{{4em}}\=\ 截面受压区增加高度： \ $h'_c={0,4}mm$\\", IHCB);
            tp1.WriteLine(@"\>加固后截面高度： \ $h_{{2}}={0,4}mm$\\", (IH1 + IHCB));
            // The strengthened flange height is printed only when the flange is wider than the
            // web.
            if (IBF > IB)
            {
                tp1.WriteLine(@"\>加固后截面翼缘高度： \ $h'_{{f2}}=h'_f+h'_c={0,4}mm$\\", (IHF + IHCB));
            }
            tp1.WriteLine(@"\>新增混凝土强度等级：  \ C{0,3}\\", IC2); //IC2 新增混凝土强度

            tp1.WriteLine(@"\>新增受压钢筋截面积：\ $A'_{{s2}}={0,7:F1}mm^2$\\", AS2B); //新增受压钢筋 
            tp2.WriteLine(" Fy1={0,4:F0}; Fcd2={1,4:F1}MPa", fs1, fcd2);
            tp1.WriteLine(@"\>后配受压钢筋合力点至截面砼近边距离：\ $a'_{{s2}}={0,3}mm$\\", IA2B);
            tp1.WriteLine(@"\>加固后截面有效高度：\\");
            tp1.WriteLine(@"\> $h_{{00}}=h_2-a_{{s1}}=h_1+h'_c-a_{{s1}}={0,4}+{1,4}-{2,6:F1}={3,7:F1}mm$\\", IH1, IHCB, A1, af);
            tp1.WriteLine("\\end{tabbing}");
            //    试验
            tp2.WriteLine(" b={0,5}mm, h1={1,5}mm, h2={2,5}mm, a'2={3,3}mm, a'1={4,5:F1}mm, a1={5,5:F1}mm, b'f={6,5}mm, h'f={7,3}mm", IB, IH1, IH1 + IHCB, IA2B, A1B, A1, IBF, IHF);
            tp2.WriteLine(" 既有混凝土C{0,2},既有钢筋:As1={1,7:F1}mm^2; A's1={2,7:F1}mm^2; A's2={3,7:F1}mm^2", IC0, AS1, AS1B, AS2B);
            tp1.WriteLine("五、计算系数\\\\");
            //
            //
            tp1.WriteLine(@"\hspace{{2em}}1、原钢筋抗拉、抗压强度$f_{{sd1}}=f'_{{sd1}}={0,4:F0}N/mm^2$\\", fs1);
            tp1.WriteLine(@"\hspace{{2em}}2、混凝土抗压强度$f_{{cd1}}={0,4:F1}N/mm^2$\\", fcd1); //当期混凝土强度
            tp1.WriteLine(@"\hspace{{3.5em}}混凝土抗压强度$f_{{cd2}}={0,4:F1}N/mm^2$\\", fcd2);
            double bb;
            tp1.WriteLine("六、计算\\\\");
            tp1.WriteLine("\\hspace{2em}1、新旧混凝土组合截面的受压区混凝土轴心抗压强度$ f_{cc}$\\\\");
            // The combined concrete strength is the mean of fcd1 and 0.9·fcd2, capped at 1.2·fcd1.
            // For example, fcd1 = 13.8 and fcd2 = 18.4 give bb = 15.18 and cap cc = 16.56, so fcc
            // = 15.18.
            bb = 0.5 * (fcd1 + 0.9 * fcd2);
            tp1.WriteLine(@"$f_{{cc}}=0.5\times(f_{{cd1}}+0.9f_{{cd2}})=0.5\times({0,4:F1}+0.9\times{1,4:F1})={2,5:F2}MPa$\\[9pt]",
                            fcd1, fcd2, bb);
            double cc;
            cc = 1.2 * fcd1;
            double fcc;
            if (bb <= cc)
            {
                fcc = bb;
                // This WriteLine has no arguments, so no formatting happens and the braces stay
                // single.
                tp1.WriteLine(@"满足$f_{cc}\leq 1.2f_{cd1}$\\[9pt]");
            }
            else
            {
                fcc = cc;
                tp1.WriteLine(@"$f_{{cc}}> 1.2f_{{cd1}}$取$f_{{cc}}=1.2f_{{cd1}}=1.2\times{0,4:F1}={1,5:F2}MPa$\\[9pt]",
                                fcd1, cc);
            }
            tp1.WriteLine("\\hspace{2em}2、加固后截面最大受压区高度\\\\");
            // ξb is looked up with the new concrete grade IC2 and the original steel grade IS0,
            // which is passed for both steel arguments.
            uaa = Rallaren0.GTCKB(IC2, IS0, IS0);
            tp1.WriteLine(@"\hspace{{3.5em}}由JTG\ 3362-2018表5.2.1,\ $\xi_b={0,5:F3}$\\[9pt]", uaa);
            tp2.WriteLine("由JTG 3362-2018表5.2.1, ξb={0,5:F3}", uaa);
            tp1.WriteLine("\\hspace{2em}3、计算截面受压区高度$x$\\\\[7pt]");
            double uab, uac = 0;
            // Rectangular route: the flange is not wider than the web, so the compression zone
            // width is b and the added steel AS2B does not enter x.
            if (IBF <= IB)// ===========正算开始==============
            {
                tp1.WriteLine("由CJJ/T239-2016式(5.2.3-1)\\\\[9pt]");
                // x comes from the force balance of the original tension steel against the
                // original compression steel. Example: fs1 = 330, AS1 = 2000, AS1B = 0, fcc =
                // 15.18 and b = 300 give x = 660000 / 4554 ≈ 144.9 mm.
                uab = (fs1 * AS1 - fs1b * AS1B) / (fcc * IB);
                tp1.WriteLine(@"$x=\frac{{f_{{sd1}}A_{{s1}}-f'_{{sd1}}A'_{{s1}}}}{{f_{{cc}}b}}=\frac{{{0,4:F0}\times{1,7:F1}-{2,4:F0}\times{3,7:F1} }}{{{4,4:F1}\times{5,4}}}={6,7:F1}mm$\\[9pt]",
                                fs1, AS1, fs1b, AS1B, fcc, IB, uab);
                tp2.WriteLine(" x=(Fsd1×As1-F'sd1×A's1)/(Fcd×b)={0,7:F1}mm", uab);
                // If x exceeds ξb·af, this route computes no moment: uac stays 0 and only the
                // failure message is set.
                if (uab <= uaa * af)
                {
                    tp1.WriteLine("\\hspace{2em}4、计算截面受弯承载力$M_u$\\\\[7pt]");
                    tp1.WriteLine(@"$x\leq \xi_bh_0={0,5:F3}\times{1,7:F1}={2,7:F2}mm$,\ 满足要求！\\[9pt]", uaa, af, uaa * af);
                    // When x falls below 2·IA2B, the compression steel is dropped and x is
                    // recomputed from the tension steel alone, using n, which equals IB.
                    if (uab < 2 * IA2B)
                    {
                        tp2.WriteLine(" 且x<2a's1={0,4}mm,由CJJ/T239-2016式(5.2.3-5)重求x", 2 * IA2B);
                        tp1.WriteLine(@"且$x< 2a'_{{s1}}=2\times{0,3}={1,4}mm$\\[9pt]", IA2B, 2 * IA2B);
                        tp1.WriteLine("由CJJ/T239-2016式(5.2.3-5)重求$x$\\\\[9pt]");
                        uab = (fs1 * AS1) / (fcc * n);
                        tp1.WriteLine(@"$x=\frac{{f_{{sd1}}A_{{s1}}}}{{f_{{cc}}b}}=\frac{{{0,4:F0}\times{1,7:F1} }}{{{2,4:F1}\times{3,4}}}={4,7:F1}mm$\\[9pt]",
                                        fs1, AS1, fcc, IB, uab);
                        tp2.WriteLine(" x=(Fsd1×As1)/(Fcd×b)={0,7:F1}mm", uab);
                        // Moments are in N·mm (N/mm² × mm² × mm), and dividing by 1 000 000 gives
                        // the printed kN·m. a - A1 equals af, so the concrete force acts about h00
                        // - x/2, less the tension steel force times (IHCB + A1B - A1).
                        uac = fcc * IB * uab * (a - A1 - uab / 2) - fs1 * AS1 * (IHCB + A1B - A1);
                        tp2.WriteLine(" γ0×Md=Fcd×B×(h00-x/2)-Fsd1×As1×(Hc+as1-as2)={0,9:F2}kN-m", uac / 1000000);
                        tp1.WriteLine(@"$\gamma_0M_d=f_{cc}bx(h_{00}-x/2)-f_{sd1}A_{s1}(h_{c}+a_{s1}-a_{s2})$\\[9pt]");
                        tp1.WriteLine(@"\indent$={0,4:F1}\times{1,4}\times{2,7:F1}\times({3,7:F1}-{4,7:F1}/2)-{5,4:F0}\times{6,7:F1}\times({7,4}+{8,5:F1}-{9,5:F1})$\\[9pt]",
                                        fcc, IB, uab, af, uab, fs1, AS1, IHCB, A1B, A1);
                        tp1.WriteLine(@"\indent$={0,9:F2}kN\bullet m$\\[9pt]", uac / 1000000);
                    }
                    else
                    {
                        tp1.WriteLine(@"且$x\geq 2a'_{{s1}}=2\times{0,3}={1,4}mm$\\[9pt]", IA2B, 2 * IA2B);
                        // Same as the small-x case, plus the original compression steel force
                        // acting with lever af - IA2B.
                        uac = fcc * IB * uab * (a - A1 - uab / 2) + fs1b * AS1B * (a - A1 - IA2B) - fs1 * AS1 * (IHCB + A1B - A1);
                        tp2.WriteLine(" γ0×Md=0.9Fy×As×(h0-x/2)+Fy0×As1×(h01-x/2)+F'y0×A's1×(x/2-a')={0,9:F2}kN-m", uac / 1000000);
                        tp1.WriteLine(@"$\gamma_0M_d=f_{cc}bx(h_{00}-x/2)+f'_{sd1}A'_{s1}(h_{00}-a'_{s2})-f_{sd1}A_{s1}(h_c+a_{s1}-a_{s2})$\\[9pt]");
                        tp1.WriteLine(@"\indent$={0,4:F1}\times{1,4}\times{2,7:F1}\times({3,7:F1}-{4,7:F1}/2)+{5,4:F0}\times{6,7:F1}\times({7,7:F1}-{8,3})$\\[9pt]",
                                        fcc, IB, uab, af, uab, fs1b, AS1B, af, IA2B);
                        tp1.WriteLine(@"\indent$-{0,4:F0}\times{1,7:F1}\times({2,4}+{3,5:F1}-{4,5:F1})={5,9:F2}kN\bullet m$\\[9pt]",
                                        fs1, AS1, IHCB, A1B, A1, uac / 1000000);
                    }
                }
                else
                {
                    tp1.WriteLine(@"$x> \xi_bh_0={0,5:F3}\times{1,6:F1}={2,7:F2}mm$,\ 不满足要求！\\[9pt]", uaa, af, uaa * af);
                    tp2.WriteLine(" x>ξb×h0={0,5:F3}×{1,6:F1}={2,7:F2}mm, 不满足要求！", uaa, a - A1, uaa * (af));
                    x = string.Format("x>ξb×h0={0,5:F3}×h0={1,7:F2}mm,不满足要求！", uaa, uaa * af);
                }
            }
            else
            {
                // Flanged route: x is first taken over width b'f, with the added compression steel
                // force reduced by the 0.9 factor.
                tp1.WriteLine("由CJJ/T239-2016式(5.2.3-1)\\\\[9pt]");
                uab = (fs1 * AS1 - fs1b * AS1B - fs2b * AS2B * 0.9) / (fcc * IBF);
                tp1.WriteLine(@"$x=\frac{{f_{{sd1}}A_{{s1}}-f'_{{sd1}}A'_{{s1}}-\alpha_sf'_{{sd2}}A'_{{s2}}}}{{f_{{cc}}b'_f}}=\frac{{{0,4:F0}\times{1,7:F1}-{2,4:F0}\times{3,7:F1}-0.9\times{4,4:F0}\times{5,7:F1} }}{{{6,5:F2}\times{7,5}}}={8,7:F1}mm$\\[9pt]",
                                fs1, AS1, fs1b, AS1B, fs2b, AS2B, fcc, IBF, uab);
                tp2.WriteLine(" x=(Fsd1×As1-F'sd1×A's1)/(Fcc×B'f)={0,7:F1}mm", uab);
                // If x stays within h'f2 = IHF + IHCB, the whole compression zone lies in the
                // flange; otherwise the T-section recomputation below is used.
                if (uab <= IHCB + IHF)
                {
                    // A failed ξb check here only records the message; the moment is still
                    // computed, but the final summary is skipped because x is no longer null.
                    if (uab <= uaa * af)
                    {
                        tp1.WriteLine(@"$x\leq \xi_bh_0={0,5:F3}\times{1,7:F1}={2,7:F2}mm$,\ 满足要求！\\[9pt]",
                                       uaa, af, uaa * af);
                    }
                    else
                    {
                        tp1.WriteLine(@"$x> \xi_bh_0={0,5:F3}\times{1,6:F1}={2,7:F2}mm$,\ 不满足要求！\\[9pt]", uaa, af, uaa * af);
                        tp2.WriteLine(" x>ξb×h0={0,5:F3}×{1,6:F1}={2,7:F2}mm, 不满足要求！", uaa, af, uaa * af);
                        x = string.Format("x>ξb×h0={0,5:F3}×h0={1,7:F2}mm,不满足要求！", uaa, uaa * af);
                    }
                    tp2.WriteLine(" x≤h'f2, 按照CJJ/T239-2016第5.2.3条计算");
                    tp1.WriteLine(@"$x\leq h'_{f2}$,\ 按照CJJ/T239-2016第5.2.3条计算\\[9pt]");
                    // Without original compression steel (area under 0.1 mm²), a's1 is set to 0
                    // for the rest of the method. This lowers the threshold m and the (e + A1B -
                    // A1) lever below.
                    if (AS1B < 0.1) A1B = 0;
                    // m = 2(a's1 + h'c) is the upper bound of the middle case, e.g. A1B = 40 and
                    // IHCB = 100 give m = 280 mm.
                    m = 2 * (A1B + IHCB);
                    tp1.WriteLine(@"$2(a'_{{s1}}+h'_c)=2\times({0,5:F1}+{1,3})={2,7:F1}mm$\\[9pt]",
                                    A1B, IHCB, 2 * (A1B + IHCB));
                    tp2.WriteLine(" 2(a's1+h'c)=2×({0,5:F1}+{1,3})={2,7:F1}mm", A1B, IHCB, m);
                    // Setting IA2B to 0 makes 2·IA2B zero, so the x < 2a's2 case below is then
                    // taken only for a negative x.
                    if (AS2B < 0.1) IA2B = 0;
                    // There are three cases by x: below 2a's2, from 2a's2 up to m, and m or more.
                    if (uab < 2 * IA2B)
                    {
                        tp2.WriteLine(" x＜2a's2, 使用CJJ/T239-2016式(5.2.3-7)计算");
                        tp1.WriteLine(@"$x<2a'_{s2}$,\ 使用CJJ/T239-2016式(5.2.3-7)计算\\[9pt]");
                        // Only the tension steel is counted, with lever h01 + h'c - a's2. For
                        // example, 330 × 2000 × (555 + 100 - 40) = 405.9e6 N·mm = 405.9 kN·m.
                        uac = fs1 * AS1 * (h01 + IHCB - IA2B);
                        tp2.WriteLine(" γ0×Md=Fsd1×As1×(h01+h'c-a's2)={0,9:F2}kN·m", uac / 1000000);
                        tp1.WriteLine(@"$\gamma_0M_d=f_{{sd1}}A_{{s1}}(h_{{01}}+h'_c-a'_{{s2}})={0,4:F0}\times{1,7:F1}\times({2,7:F1}+{3,3}-{4,3})={5,9:F2}kN\bullet m$\\[9pt]",
                                        fs1, AS1, h01, IHCB, IA2B, uac / 1000000);
                    }
                    else if (uab >= 2 * IA2B && uab < m)
                    {
                        // With no added steel, IA2B has been zeroed; the added-steel term stays in
                        // the formula and is printed as +0.
                        if (AS2B < 0.1)
                        {
                            tp2.WriteLine(" 2a's2≤x＜2(a's1+h'c), 使用CJJ/T239-2016式(5.2.3-6)计算");
                            tp1.WriteLine(@"$2a'_{s2}\leq x<2(a'_{s1}+h'_c)$,\ 使用CJJ/T239-2016式(5.2.3-6)计算\\[9pt]");
                            uac = fcc * IBF * uab * (af - uab / 2) + fs2b * 0.9 * AS2B * (af - IA2B);
                            tp2.WriteLine(" γ0×Md=Fcc×b'f×x×(h00-x/2)+f'sd2×A's2×(h00-a's2)");
                            tp1.WriteLine(@"$\gamma_0M_d=f_{cc}b'_fx(h_{00}-x/2)+f'_{sd2}A'_{s2}(h_{00}-a'_{s2})$\\[9pt]");
                            tp2.WriteLine(" ={0,5:F2}×{1,5}×{2,6:F1}×({3,7:F1}-{4,6:F1}/2)+0={5,9:F2}kN·m", fcc, IBF, uab, af, uab, uac / 1000000);
                            tp1.WriteLine(@"\indent$={0,5:F2}\times{1,5}\times{2,6:F1}\times({3,7:F1}-{4,6:F1}/2)+0={5,9:F2}kN\bullet m$\\[9pt]",
                                            fcc, IBF, uab, af, uab, uac / 1000000);
                        }
                        else
                        {
                            tp2.WriteLine(" 2a's2≤x＜2(a's1+h'c), 使用CJJ/T239-2016式(5.2.3-5)重算x");
                            tp1.WriteLine(@"$2a'_{s2}\leq x<2(a'_{s1}+h'_c)$,\ 使用CJJ/T239-2016式(5.2.3-5)重算$x$\\[9pt]");
                            // With added steel present, x is recomputed from tension steel and the
                            // 0.9-reduced added steel only; the original compression steel is left
                            // out.
                            uab = (fs1 * AS1 - 0.9 * fs2b * AS2B) / (fcc * IBF);
                            tp2.WriteLine(" x=(Fsd1×As1-0.9*F'sd2×A's2)/(Fcc×B'f)={0,7:F1}mm", uab);
                            tp1.WriteLine(@"$x=\frac{{f_{{sd1}}A_{{s1}}-\alpha_sf'_{{sd2}}A'_{{s2}}}}{{f_{{cc}}b'_f}}=\frac{{{0,4:F0}\times{1,7:F1}-0.9\times{2,4:F0}\times{3,7:F1} }}{{{4,5:F2}\times{5,5}}}={6,7:F1}mm$\\[9pt]",
                                            fs1, AS1, fs2b, AS2B, fcc, IBF, uab);
                            // If the recomputed x falls below 2a's2, the tension-steel-only moment
                            // is used instead.
                            if (uab < 2 * IA2B)
                            {
                                tp2.WriteLine(" x＜2a's2, 使用CJJ/T239-2016式(5.2.3-7)计算");
                                tp1.WriteLine(@"$x<2a'_{s2}$,\ 使用CJJ/T239-2016式(5.2.3-7)计算\\[9pt]");
                                uac = fs1b * AS1 * (h01 + IHCB - IA2B);
                                tp2.WriteLine(" γ0×Md=Fsd1×As1×(h01+h'c-a's2)={0,9:F2}kN·m", uac / 1000000);
                                tp1.WriteLine(@"$\gamma_0M_d=f_{{sd1}}A_{{s1}}(h_{{01}}+h'_c-a'_{{s2}})={0,4:F0}\times{1,7:F1}\times({2,7:F1}+{3,3}-{4,3})={5,9:F2}kN\bullet m$\\[9pt]",
                                                fs1b, AS1, h01, IHCB, IA2B, uac / 1000000);
                            }
                            else
                            {
                                tp2.WriteLine(" γ0×Md=Fcc×b'f×x×(h00-x/2)+αsf'sd2×A's2×(h00-a's2)");
                                tp1.WriteLine(@"由CJJ/T239-2016式(5.2.3-6)\\[9pt]");
                                tp1.WriteLine(@"$\gamma_0M_d=f_{cc}b'_fx(h_{00}-x/2)+\alpha_sf'_{sd2}A'_{s2}(h_{00}-a'_{s2})$\\[9pt]");
                                uac = fcc * IBF * uab * (af - uab / 2) + fs2b * 0.9 * AS2B * (af - IA2B);
                                tp1.WriteLine(@"\indent$={0,5:F2}\times{1,5}\times{2,6:F1}\times({3,7:F1}-{4,6:F1}/2)+0.9\times{5,4:F0}\times{6,8:F1}\times({7,7:F1}-{8,3})$\\[9pt]",
                                                fcc, IBF, uab, af, uab, fs2b, AS2B, af, IA2B);
                                tp2.WriteLine(" ={0,9:F2}kN·m", uac / 1000000);
                                tp1.WriteLine(@"$={0,9:F2}kN\bullet m$\\[9pt]", uac / 1000000);
                            }
                        }
                    }
                    else
                    {
                        // For x ≥ m, the flange block acts about h02 - x/2. The original
                        // compression steel uses lever h02 - IHCB - IA2B, and the tension steel
                        // term uses e + A1B - A1.
                        tp1.WriteLine(@"$x\leq h'_{f2}$,\ 使用CJJ/T239-2016式(5.2.3-4)计算\\[9pt]");
                        uac = fcc * IBF * uab * (h02 - uab / 2) + fs1b * AS1B * (h02 - IHCB - IA2B) - fs1 * AS1 * (e + A1B - A1);
                        // AS1B > 0 only chooses which printed formula appears; uac is computed
                        // once above.
                        if (AS1B > 0)
                        {
                            tp1.WriteLine(@"$\gamma_0M_d=f_{cc}b'_fx(h_{02}-x/2)$\\[9pt]");
                            tp1.WriteLine(@"\indent$+f'_{sd1}A'_{s1}(h_{02}-b'_c-a'_{s1})-f_{sd1}A_{s1}(h_c+a_{s1}-a_{s2})$\\[9pt]");
                            tp2.WriteLine(" γ0×Md=Fcc×B'f×x(H02-x/2)+F'sd1×A's1×(h02-b'c-a's1)-Fsd1×As1×(hc+as1-as2)");
                        }
                        else
                        {
                            tp1.WriteLine(@"$\gamma_0M_d=f_{cc}b'_fx(h_{02}-x/2)-f_{sd1}A_{s1}(h_c+a_{s1}-a_{s2})$\\[9pt]");
                            tp2.WriteLine(" γ0×Md=Fcc×B'f×x(H02-x/2)-Fsd1×As1×(hc+as1-as2)");
                        }
                        tp1.WriteLine(@"\indent$={0,5:F2}\times{1,5}\times{2,6:F1}\times({3,7:F1}-{4,6:F1}/2)$\\[9pt]", fcc, IBF, uab, h02, uab);
                        if (AS1B > 0)
                        {
                            tp1.WriteLine(@"\indent$+{0,4:F0}\times{1,7:F1}\times({2,7:F1}-{3,3}-{4,3})-{5,4:F0}\times{6,7:F1}\times({7,4}+{8,5:F1}-{9,5:F1})={10,9:F2}kN\bullet m$\\[9pt]",
                                  fs1b, AS1B, h02, IHCB, IA2B, fs1, AS1, e, A1B, A1, uac / 1000000);
                        }
                        else
                        {
                            tp1.WriteLine(@"\indent$-{0,4:F0}\times{1,7:F1}\times({2,4}+{3,5:F1}-{4,5:F1})={5,9:F2}kN\bullet m$\\[9pt]",
                                   fs1, AS1, e, A1B, A1, uac / 1000000);
                        }

                        tp2.WriteLine(" ={0,9:F2}kN·m", uac / 1000000);
                    }
                }
                else
                {
                    tp2.WriteLine(" x>h'f2, 重新计算x");
                    tp1.WriteLine(@"$x>h'_{f2}$,\ 重新计算$x$\\[9pt]");
                    // T-section: the whole flange overhang (b'f - b) over depth h'f2 is taken as
                    // compressed, and the remaining force sets x over the web width b.
                    uab = (fs1 * AS1 - fs1b * AS1B - fcc * (IBF - n) * (uad)) / (fcc * n);
                    tp2.WriteLine(" x=[Fsd1×As1-F'sd1×A's1-Fcc×(b'f-b)×h'f2]/(Fcc×b)={0,7:F1}mm", uab);
                    tp1.WriteLine(@"$x=\frac{f_{sd1}A_{s1}-f'_{sd1}A'_{s1}-f_{cc}(b'_f-b)h'_{f2}}{f_{cc}b}$\\[9pt]");
                    tp1.WriteLine(@"\indent$=\frac{{{0,4:F0}\times{1,6:F1}-{2,4:F0}\times{3,6:F1}-{4,6:F2}\times({5,5}-{6,4})\times{7,3}}}{{{8,6:F2}\times{9,4}}}$\\[9pt]",
                            fs1, AS1, fs1b, AS1B, fcc, IBF, IB, uad, fcc, IB);
                    tp1.WriteLine(@"\indent$={0,6:F1}mm$\\[9pt]", uab);
                    // As in the flange case, a failed ξb check sets the message but the moment is
                    // still computed.
                    if (uab <= uaa * af)
                    {
                        tp1.WriteLine(@"$x\leq \xi_bh_0={0,5:F3}\times{1,7:F1}={2,7:F2}mm$,\ 满足要求！\\[9pt]",
                                uaa, af, uaa * af);
                    }
                    else
                    {
                        tp1.WriteLine(@"$x> \xi_bh_0={0,5:F3}\times{1,6:F1}={2,7:F2}mm$,\ 不满足要求！\\[9pt]", uaa, af, uaa * af);
                        tp2.WriteLine(" x>ξb×h0={0,5:F3}×{1,6:F1}={2,7:F2}mm, 不满足要求！", uaa, af, uaa * af);
                        x = string.Format("x>ξb×h0={0,5:F3}×h0={1,7:F2}mm,不满足要求！", uaa, uaa * af);
                    }
                    tp1.WriteLine(@"\hspace{2em}4、计算截面受弯承载力$M_u$\\[7pt]");
                    tp1.WriteLine(@"$x>h'_{f2}$\\[9pt]");
                    // The web block acts about h02 - x/2 and the overhang about h02 - h'f2/2. The
                    // next step adds the original compression steel with lever af - IA2B and
                    // subtracts the tension steel term.
                    uac = fcc * (n * uab * (h02 - uab / 2) + (IBF - IB) * (uad) * (h02 - 0.5 * uad));
                    uac = uac + fs1b * AS1B * (a - A1 - IA2B) - fs1 * AS1 * (IHCB + A1B - A1);
                    tp2.WriteLine(" Mu1=Fcc×[B×x(H02-x/2)+(b'f-b)h'f2(H02-h'f2/2)]={0,7:F2}kN-m", uac / 1000000);
                    // The AS1B test changes only the printed text, not uac.
                    if (AS1B > 0)
                    {
                        tp1.WriteLine(@"$\gamma_0M_d=f_{cc}[bx(h_{02}-0.5x)+(b'_f-b)h'_{f2}(h_{02}-0.5h'_{f2})]$\\[9pt]");
                        tp1.WriteLine(@"\indent$+f'_{sd1}A'_{s1}(h_{00}-a'_{s2})-f_{sd1}A_{s1}(h_c+a_{s1}-a_{s2})$\\[9pt]");
                    }
                    else
                    {
                        tp1.WriteLine(@"$\gamma_0M_d=f_{cc}[bx(h_{02}-0.5x)+(b'_f-b)h'_{f2}(h_{02}-0.5h'_{f2})]$\\[9pt]");
                    }
                    tp1.WriteLine(@"\indent$={0,5:F2}\times[{1,4}\times{2,6:F1}\times({3,7:F1}-{4,6:F1}/2)+({5,5}-{6,4})\times{7,3}\times({8,7:F1}-{9,3}/2)]$\\[9pt]",
                                    fcc, IB, uab, h02, uab, IBF, IB, uad, h02, uad);
                    if (AS1B > 0)
                    {
                        tp1.WriteLine(@"\indent$+{0,4:F0}\times{1,7:F1}\times({2,7:F1}-{3,3})-{4,4:F0}\times{5,7:F1}\times({6,4}+{7,5:F1}-{8,5:F1})={9,9:F2}kN\bullet m$\\[9pt]",
                                fs1b, AS1B, af, IA2B, fs1, AS1, IHCB, A1B, A1, uac / 1000000);
                    }
                    else
                    {
                        tp1.WriteLine(@"\indent$={0,9:F2}kN\bullet m$\\[9pt]", uac / 1000000);
                    }
                    tp2.WriteLine(" Mu={0,9:F2}kN-m", uac / 1000000);
                }
            }
            // The summary uses the last values of uab and uac, which may have been recomputed
            // inside a branch.
            if (x == null)
            {
                x = string.Format("x={0,7:F1}mm, 加固后梁γ0×Md={1,9:F2}kN·m", uab, uac / 1000000);
            }
            // The caller reads the outcome from StaticParameter.TXT, not from a return value.
            StaticParameter.TXT = x;
            // This line closes the LaTeX document; closing each writer also closes its FileStream.
            tp1.WriteLine(@"\end{document}");//打印
            tp1.Close();
            tp2.Close();
        }
    }
}

/*
 * Checks the bending and shear capacity of a reinforced-concrete beam strengthened by a concrete
 * layer added only on its compression side, and writes the working twice: as a LaTeX report
 * appended to temp9.tex in GB2312 and as a plain-text summary in text8.tex. The method prints the
 * inputs and coefficients, asks Bmmu0.BMMU0 about the unstrengthened beam, then finds the
 * compression-zone depth x of the enlarged section and tests it against the balanced limit ξb·h0.
 * Only when that test passes does it derive Mu and the shear capacity Vu. A one-line result or
 * failure message is left in StaticParameter.TXT.
 */
using System;
using System.IO;
using System.Text;


namespace RalreLor
{
    internal class ScsbyZ
    {
        /// <summary>
        /// Lengths are in mm and areas in mm². IH1+IDH gives the strengthened height and IA is
        /// subtracted from it for the effective depth. An ASB below 0.1 selects the formulas
        /// without compression steel. The int grades IC0, ICS, IS0, ISS and JSS are turned into
        /// design strengths by the lookup helpers.
        /// </summary>
        public static void SCSBYZ(string NMGJ, int IA, int IAB, int IB, int IH1, int IDH, int IC0, int ICS, int IS0, int ISS, int JSS, int JG, int JS, int JZS, double AS0, double ASB)
        {
            int i, j;
            double x, s;
            double bx = (double)IB;
            // h is the height after strengthening, for example 550 + 80 = 630 mm.
            int h = IH1 + IDH;

            bool flag = false;
            // AH1 is the effective depth h0 as a double, so with a = 35 the example gives 595 mm.
            // Every x limit and lever arm below uses it.
            double AH1 = (double)(h - IA);
            double bY = (double)IC0;
            // FC0 and ft0 come from the existing concrete grade IC0, while FC below comes from the
            // added concrete grade ICS.
            double FC0 = Rallaren0.GETFCD(bY);
            double ft0 = Rcmjpj1.GETFT(bY);
            double Beta_c = 1.0;
            // βc drops linearly above C50, so C80 gives 1 - 0.00667 × 30 ≈ 0.8. It scales only the
            // shear section limit.
            if (bY > 50.0)
            {
                Beta_c = 1.0 - 0.00667 * (bY - 50.0);
            }
            bY = (double)ICS;
            double FC = Rallaren0.GETFCD(bY);
            double num;
            // num is the α1 printed in the x formulas. It is 1.0 up to C50 and 0.94 from C80, and
            // linear in between, so C65 gives 1 - 0.06 × 15/30 = 0.97.
            if (bY <= 50.0)
            {
                num = 1.0;
            }
            else if (bY >= 80.0)
            {
                num = 0.94;
            }
            else
            {
                num = 1.0 - 0.06 * (bY - 50.0) / 30.0;
            }
            // Es0, from the original bar grade, feeds ξb, while Es is only printed.
            double Es0 = Rallaren0.GETES(IS0);
            double Es = Rallaren0.GETES(ISS);
            int id = StaticParameter.KEYID;
            string txthead = "梁仅在受压区增大截面加固承载力复核";
            Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, id, NMGJ, txthead);
            Swritex.TEXFIG0101(id, 2, IB, IH1 + IDH, 0, 0, IDH, ASB);
            // Append mode keeps whatever the file already holds ahead of this section. GB2312
            // matches the Chinese text being written.
            FileStream fileStream = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter streamWriter = new StreamWriter(fileStream, Encoding.GetEncoding("GB2312"));
            streamWriter.WriteLine("四、输入信息\\\\");
            streamWriter.WriteLine("1、原构件信息\\\\");
            streamWriter.WriteLine("\\begin{tabbing}");
            streamWriter.WriteLine("\\hspace{{4em}}\\= 截面宽度：\\ $b={0,4}mm$\\\\", IB);
            streamWriter.WriteLine("\\>截面高度：  \\ $h_{{1}}={0,4}mm$\\\\", IH1);
            streamWriter.WriteLine("\\>混凝土强度等级：\\ C{0,2}\\\\", IC0);
            // The prefix is chosen by value alone: grades above 300 print as HRB, all others as
            // HPB.
            if (IS0 > 300)
            {
                streamWriter.WriteLine("\\>纵筋强度等级：  \\ HRB{0,3}\\\\", IS0);
            }
            else
            {
                streamWriter.WriteLine("\\>纵筋强度等级：  \\ HPB{0,3}\\\\", IS0);
            }
            streamWriter.WriteLine("\\>受拉钢筋截面积：\\ $A_{{s0}}={0,7:F1}mm^2$\\\\", AS0);
            streamWriter.WriteLine("\\>受拉钢筋合力点至砼近边距离：\\ $a={0,3}mm$\\\\", IA);
            if (IS0 > 300)
            {
                streamWriter.WriteLine("\\>箍筋强度等级：  \\ HRB{0,3}\\\\", ISS);
            }
            else
            {
                streamWriter.WriteLine("\\>箍筋强度等级：  \\ HPB{0,3}\\\\", ISS);
            }
            // A JG of 7 is printed as a 6.5 mm bar, and any other JG is printed as its own
            // diameter in mm.
            if (JG == 7)
            {
                streamWriter.WriteLine("\\>箍筋肢数Jz={0,4},\\ 箍筋直径d=6.5mm,\\ 间距s={1,3}mm\\\\", JZS, JS);
            }
            else
            {
                streamWriter.WriteLine("\\>箍筋肢数Jz={0,4},\\ 箍筋直径d={1,2}mm,\\ 间距s={2,3}mm\\\\", JZS, JG, JS);
            }
            streamWriter.WriteLine("\\end{tabbing}");
            streamWriter.WriteLine("2、加固信息\\\\");
            streamWriter.WriteLine("\\begin{tabbing}");
            streamWriter.WriteLine("\\hspace{{4em}}\\= 混凝土叠合层高度： \\ $d={0,4}mm$\\\\", IDH);
            streamWriter.WriteLine("\\hspace{{4em}}\\= 加固后截面高度： \\ $h={0,4}mm$\\\\", h);
            streamWriter.WriteLine("\\hspace{{4em}}\\= 加固后截面有效高度： \\ $h_{{0}}={0,4}mm$\\\\", h - IA);
            streamWriter.WriteLine("\\>后配钢筋强度等级：  \\ HRB{0,3}\\\\", ISS);
            streamWriter.WriteLine("\\>受压钢筋截面积：\\ $A'_s={0,7:F1}mm^2$\\\\", ASB);
            // The distance a′ is printed only when ASB exceeds 0.01.
            if (ASB > 0.01)
            {
                streamWriter.WriteLine("\\>受压钢筋合力点至砼近边距离：\\ $a'={0,3}mm$\\\\", IAB);
            }
            // fz is the strength of the existing bars (IS0), fy that of the added bars (JSS) and
            // fyv that of the stirrups (ISS).
            double fz = Rallaren1.GETFY(IS0);
            double fy = Rallaren1.GETFY(JSS);
            double fyv = RcmTROS0.GETFYV(ISS);
            // FileMode.Create truncates any previous summary, so text8.tex holds only this run. No
            // encoding is given, so StreamWriter's UTF-8 default applies.
            FileStream fileStream2 = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
            StreamWriter streamWriter2 = new StreamWriter(fileStream2);
            streamWriter2.WriteLine(" Fy0={0,4:F0}; Fy={1,4:F0}MPa", fz, fy);
            streamWriter.WriteLine("\\end{tabbing}");
            streamWriter.WriteLine("3、荷载和地震设防信息\\\\");
            streamWriter.WriteLine("\\begin{tabbing}");
            streamWriter.WriteLine("\\hspace{4em}\\= 非抗震设计\\\\");
            streamWriter2.WriteLine(" 非抗震设计");
            streamWriter.WriteLine("\\end{tabbing}");
            streamWriter2.WriteLine(" b={0,5}mm, h1={1,5}mm, d={2,5}mm, a={3,3}mm, a'={4,3}mm", IB, IH1, IDH, IA, IAB);
            streamWriter2.WriteLine(" 既有混凝土C{0,2},Fc0={1,5:F1},既有钢筋:As0={2,7:F1}mm^2; A's0={3,7:F1}mm^2", IC0, FC0, AS0, ASB);
            streamWriter.WriteLine("五、计算系数\\\\");
            streamWriter.WriteLine("\\hspace{{2em}}1、原钢筋抗拉、抗压强度$f_{{y0}}=f'_{{y0}}={0,4:F0}N/mm^2$\\\\", fz);
            streamWriter.WriteLine("\\hspace{{3.5em}}加固钢筋抗拉、抗压强度$f_y=f'_y={0,4:F0}N/mm^2$\\\\", fy);
            streamWriter.WriteLine("\\hspace{{3.5em}}钢筋弹性模量$E_s={0,9:F0}N/mm^2$\\\\", Es);
            streamWriter.WriteLine("\\hspace{{2em}}2、混凝土抗压强度$f_{{c}}={0,4:F1}N/mm^2$\\\\", FC);
            streamWriter.WriteLine("六、计算\\\\[9pt]");
            streamWriter2.WriteLine(" 一、原梁承载力");
            streamWriter.WriteLine("一、原梁承载力\\\\[9pt]");
            // Both writers are closed before the call so their buffered text is on disk. They are
            // reopened in append mode right after, continuing at the end of each file.
            streamWriter2.Close();
            streamWriter.Close();
            // Of this call's outputs only i is used here. A positive i makes the report state that
            // the original beam is already over-reinforced.
            Bmmu0.BMMU0(IA, 0, IB, IH1, 0, 0.0, IC0, IS0, out j, out i, AS0, 0.0, FC0, out double Mu0);
            fileStream = System.IO.File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            streamWriter = new StreamWriter(fileStream, Encoding.GetEncoding("GB2312"));
            fileStream2 = System.IO.File.Open("text8.tex", FileMode.Append, FileAccess.Write);
            streamWriter2 = new StreamWriter(fileStream2);
            string txt = null;
            if (i > 0)
            {
                streamWriter.WriteLine("原梁已经是超筋梁，仅梁底加强不能提高梁的受弯承载力\\\\[9pt]");
                streamWriter2.WriteLine(" 原梁已经是超筋梁，仅梁底加强不能提高梁的受弯承载力");
                txt = string.Format("原梁已经是超筋梁，仅梁底加强不能提高梁的受弯承载力");
            }
            streamWriter2.WriteLine(" 二、加固梁承载力复核");
            streamWriter.WriteLine("二、加固梁承载力复核\\\\[9pt]");
            streamWriter.WriteLine("1、加固后截面最大受压区高度\\\\");
            streamWriter.WriteLine("由GB50010-2010式(6.2.7-1)\\\\[9pt]");
            streamWriter.WriteLine("$\\xi_b=\\frac{\\beta_1}{1+\\frac{f_{y0}}{\\epsilon_{cu}E_s}}$");
            // This is ξb = β1/(1 + fy0/(εcu·Es0)) with β1 = 0.8 and εcu = 0.0033, as printed. For
            // fz = 360 and Es0 = 2.0e5: 360/660 ≈ 0.545, so ξb ≈ 0.8/1.545 ≈ 0.518.
            double XBILIM = 0.8 / (1.0 + fz / (0.0033 * Es0));
            streamWriter.WriteLine("$=\\frac{{0.8}}{{1+\\frac{{{0,4:F0} }}{{0.0033\\times{1,8:F0} }}}}={2,5:F3}$\\\\[9pt]", fz, Es0, XBILIM);
            streamWriter2.WriteLine(" ξb=0.8/(1+Fy0/(0.0033×Es0))={0,5:F3}", XBILIM);
            streamWriter.WriteLine("2、加固后截面受压区高度\\\\[7pt]");
            double Mu = 0.0;
            // A compression-steel area under 0.1 mm² is treated as none.
            if (ASB < 0.1)
            {
                // For example fz = 360, AS0 = 1000, α1 = 1, FC = 14.3, b = 250: x = 360000/(0.9 ×
                // 14.3 × 250) ≈ 111.9 mm.
                x = fz * AS0 / (0.9 * num * FC * bx);
                streamWriter.WriteLine("$x=\\frac{{f_{{y0}}A_{{s0}}}}{{0.9\\alpha_1f_cb}}=\\frac{{{0,4:F0}\\times{1,8:F1} }}{{0.9\\times{2,4:F2}\\times{3,4:F1}\\times{4,4}}}={5,9:F1}mm$\\\\[9pt]", fz, AS0, num, FC, IB, x);
                streamWriter2.WriteLine(" x=(Fy0×As0)/(0.9×α1×Fc×b)=({0,4:F0}×{1,7:F1})/(0.9×{2,4:F2}×{3,4:F1}×{4,4})={5,9:F1}mm", fz, AS0, num, FC, IB, x);
                // Failing the limit sets flag, which skips every later Mu and Vu step and keeps
                // the failure text as the summary.
                if (x <= XBILIM * AH1)
                {
                    streamWriter.WriteLine("$x\\leq \\xi_bh_0={0,5:F3}\\times{1,4}={2,7:F2}mm$,\\ 满足要求！\\\\[9pt]", XBILIM, h - IA, XBILIM * AH1);
                    streamWriter2.WriteLine(" x<ξb×h0={0,5:F3}×{1,4}={2,7:F2}mm, 满足要求！", XBILIM, h - IA, XBILIM * AH1);
                }
                else
                {
                    streamWriter.WriteLine("$x> \\xi_bh_0={0,5:F3}\\times{1,4}={2,7:F2}mm$,\\ 不满足要求！\\\\[9pt]", XBILIM, h - IA, XBILIM * AH1);
                    streamWriter2.WriteLine(" x>ξb×h0={0,5:F3}×{1,4}={2,7:F2}mm, 不满足要求！", XBILIM, h - IA, XBILIM * AH1);
                    txt = string.Format("x>ξb×h0={0,5:F3}×h0={1,7:F2}mm,不满足要求！", XBILIM, XBILIM * AH1);
                    flag = true;
                }
                if (!flag)
                {
                    // When 1.25x exceeds the added layer depth d, the compression zone reaches
                    // into the old concrete, so a blended strength is tried.
                    double num2 = 1.25 * x;
                    if (num2 > (double)IDH)
                    {
                        // With FC0 = 11.9 and FC = 14.3 the blend is 0.5 × (11.9 + 12.87) ≈ 12.39,
                        // which is below 0.9 × 14.3 = 12.87. So FC is replaced and x is
                        // recomputed.
                        double num3 = 0.5 * (FC0 + 0.9 * FC);
                        if (num3 < 0.9 * FC)
                        {
                            streamWriter.WriteLine("$1.25x\\geq d,\\ and\\ (f_{{c0}}+0.9f_c)/2={0,4:F1}<0.9f_c$\\\\[9pt]", num3);
                            streamWriter.WriteLine("取$f_c=(f_{c0}+0.9f_c)/2$,\\ 重算$x$\\\\[9pt]");
                            FC = num3;
                            // The recomputed x drops the 0.9 factor because the reduction is now
                            // inside FC. The example gives 360000/(12.39 × 250) ≈ 116.3 mm. FC
                            // stays overwritten, but the shear step uses FC0 instead.
                            x = fz * AS0 / (num * FC * bx);
                            streamWriter.WriteLine("$x=\\frac{{f_{{y0}}A_{{s0}}}}{{\\alpha_1f_cb}}=\\frac{{{0,4:F0}\\times{1,8:F1} }}{{{2,4:F2}\\times{3,4:F1}\\times{4,4}}}={5,9:F1}mm$\\\\[9pt]", fz, AS0, num, FC, IB, x);
                            streamWriter2.WriteLine(" x=(Fy0×As0)/(α1×Fc×b)=({0,4:F0}×{1,7:F1})/({2,4:F2}×{3,4:F1}×{4,4})={5,9:F1}mm", fz, AS0, num, FC, IB, x);
                            if (x <= XBILIM * AH1)
                            {
                                streamWriter.WriteLine("$x\\leq \\xi_bh_0={0,5:F3}\\times{1,4}={2,7:F2}mm$,\\ 满足要求！\\\\[9pt]", XBILIM, h - IA, XBILIM * AH1);
                                streamWriter2.WriteLine(" x<ξb×h0={0,5:F3}×{1,4}={2,7:F2}mm, 满足要求！", XBILIM, h - IA, XBILIM * AH1);
                            }
                            else
                            {
                                streamWriter.WriteLine("$x> \\xi_bh_0={0,5:F3}\\times{1,4}={2,7:F2}mm$,\\ 不满足要求！\\\\[9pt]", XBILIM, h - IA, XBILIM * AH1);
                                streamWriter2.WriteLine(" x>ξb×h0={0,5:F3}×{1,4}={2,7:F2}mm, 不满足要求！", XBILIM, h - IA, XBILIM * AH1);
                                txt = string.Format("x>ξb×h0={0,5:F3}×h0={1,7:F2}mm,不满足要求！", XBILIM, XBILIM * AH1);
                                flag = true;
                            }
                        }
                    }
                }
                if (!flag)
                {
                    streamWriter2.WriteLine(" 3、计算截面受弯承载力Mu");
                    streamWriter.WriteLine("3、计算截面受弯承载力$M_u$\\\\[7pt]");
                    // Mu is in N·mm. With x = 111.9 and h0 = 595: 360 × 1000 × (595 - 55.95) ≈
                    // 194.1 kN·m.
                    Mu = fz * AS0 * (AH1 - 0.5 * x);
                    streamWriter.WriteLine("$M_u=f_{{y0}}A_{{s0}}(h_0-x/2)={0,4:F0}\\times{1,8:F1}\\times({2,4}-{3,7:F1}/2)={4,13:F0}N\\bullet mm$\\\\[9pt]", fz, AS0, h - IA, x, Mu);
                    streamWriter2.WriteLine(" Mu=Fy0×As0×(h0-x/2)={0,12:F0}", Mu);
                }
            }
            else
            {
                // The force in the added compression bars is cut by 0.9. If 0.9·fy·ASB exceeds
                // fz·AS0, x comes out negative, passes the limit check and lands in the x < 2a′
                // case.
                x = (fz * AS0 - 0.9 * fy * ASB) / (0.9 * num * FC * bx);
                streamWriter.WriteLine("$x=\\frac{{f_{{y0}}A_{{s0}}-0.9f'_yA'_{{s1}}}}{{0.9\\alpha_1f_cb}}=\\frac{{{0,4:F0}\\times{1,8:F1}-{2,4:F0}\\times{3,8:F1} }}{{0.9\\times{4,4:F2}\\times{5,4:F1}\\times{6,4}}}={7,9:F1}mm$\\\\[9pt]", fz, AS0, fy, ASB, num, FC, IB, x);
                streamWriter2.WriteLine(" X=(Fy0×As0-0.9×F'y×A's1)/(0.9×α1×Fc×b)=({0,4:F0}×{1,7:F1}-{2,4:F0}×{3,7:F1})/(0.9×{4,4:F2}×{5,4:F1}×{6,4})={7,9:F1}mm", fz, AS0, fy, ASB, num, FC, IB, x);
                if (x <= XBILIM * AH1)
                {
                    streamWriter.WriteLine("$x\\leq \\xi_bh_0={0,5:F3}\\times{1,4}={2,7:F2}mm$,\\ 满足要求！\\\\[9pt]", XBILIM, h - IA, XBILIM * AH1);
                    streamWriter2.WriteLine(" x<ξb×h0={0,5:F3}×{1,4}={2,7:F2}mm, 满足要求！", XBILIM, h - IA, XBILIM * AH1);
                }
                else
                {
                    streamWriter.WriteLine("$x> \\xi_bh_0={0,5:F3}\\times{1,4}={2,7:F2}mm$,\\ 不满足要求！\\\\[9pt]", XBILIM, h - IA, XBILIM * AH1);
                    streamWriter2.WriteLine(" x>ξb×h0={0,5:F3}×{1,4}={2,7:F2}mm, 不满足要求！", XBILIM, h - IA, XBILIM * AH1);
                    txt = string.Format("x>ξb×h0={0,5:F3}×h0={1,7:F2}mm,不满足要求！", XBILIM, XBILIM * AH1);
                    flag = true;
                }
                if (!flag)
                {
                    streamWriter2.WriteLine(" 3、计算截面受弯承载力Mu");
                    streamWriter.WriteLine("3、计算截面受弯承载力$M_u$\\\\[7pt]");
                    // When x < 2a′, the moment is taken about the compression bars, so only the
                    // tension steel counts. IAB > 0 only controls whether that condition is
                    // printed.
                    if (x < 2 * IAB)
                    {
                        if (IAB > 0)
                        {
                            streamWriter.WriteLine("$x<2a'={0,3}mm$\\\\[9pt]", 2 * IAB);
                        }
                        Mu = fz * AS0 * (AH1 - (double)IAB);
                        streamWriter.WriteLine("$M_u=f_{{y0}}A_{{s0}}(h_0-a')={0,4:F0}\\times{1,8:F1}\\times({2,4}-{3,4})={4,13:F0}N\\bullet mm$\\\\[9pt]", fz, AS0, h - IA, IAB, Mu);
                        streamWriter2.WriteLine(" Mu=Fy0×As0×(h0-a')={0,4:F0}×{1,8:F1}×({2,4}-{3,4})={4,13:F0}kN·m", fz, AS0, h - IA, IAB, Mu / 1000000.0);
                    }
                    else
                    {
                        // Tension-steel moment about the concrete resultant, plus the reduced
                        // compression-bar force times its distance from x/2.
                        Mu = fz * AS0 * (AH1 - 0.5 * x) + 0.9 * fy * ASB * (0.5 * x - (double)IAB);
                        streamWriter.WriteLine("$M_u=f_{{y0}}A_{{s0}}(h_0-x/2)+0.9f'_yA'_{{s1}}(x/2-a')={0,4:F0}\\times{1,8:F1}\\times({2,4}-{3,7:F1}/2)+0.9\\times{4,4:F0}\\times{5,7:F1}\\times({6,7:F1}/2-{7,4})={8,13:F0}N\\bullet mm$\\\\[9pt]", fz, AS0, h - IA, x, fy, ASB, x, IAB, Mu);
                        streamWriter2.WriteLine(" Mu=Fy0×As0×(h0-x/2)+0.9×F'y×A's×(X/2-a')={0,12:F0}", Mu);
                    }
                }
            }
            // Shear is checked only when the x limit passed.
            if (!flag)
            {
                streamWriter2.WriteLine(" 4、计算截面受剪承载力Vu");
                streamWriter.WriteLine("4、计算截面受剪承载力$V_u$\\\\[7pt]");
                // The report writer is closed around Rcbmv.DEFVSCALE and reopened in append mode
                // afterwards. The returned coefficient, which depends on b and h, multiplies
                // βc·fc·b·h0.
                streamWriter.Close();
                double num4 = Rcbmv.DEFVSCALE(IB, h);
                fileStream = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
                streamWriter = new StreamWriter(fileStream, Encoding.GetEncoding("GB2312"));
                // The section limit uses the existing concrete's FC0 and βc, not the added
                // concrete.
                double num5 = Beta_c * FC0 * bx * AH1;
                double num6 = num4 * num5;
                streamWriter.WriteLine("$[V]={0,4:F2}\\beta_cf_cbh_0={1,4:F2}\\times{2,4:F2}\\times{3,4:F1}\\times{4,4}\\times{5,4}={6,12:F2}kN$\\\\[9pt]", num4, num4, Beta_c, FC0, IB, h - IA, num6 / 1000.0);
                streamWriter.WriteLine("由GB50010-2010式(H.0.4-1)\\\\[9pt]");
                streamWriter.WriteLine("$V=1.2f_{t0}bh_0+0.85f_{yv}\\frac{A_{sv}}{s}h_0$\\\\[9pt]");
                // s is the area that FASGJ returns for JG. Multiplied by the leg count JZS it
                // gives the Asv shown in the formula.
                s = Rcmjpj1.FASGJ(JG);
                // The stirrup ratio is ρsv = Asv/(s·b). For 2 legs of 50.3 mm² at 200 mm with b =
                // 250: 100.6/50000 ≈ 0.201 %.
                double num7 = (double)JZS * s / ((double)JS * bx);
                // Stirrup capacity from (H.0.4-1). With ft0 = 1.27, b = 250, h0 = 565, fyv = 270
                // and the stirrups above: 215.3 kN + 65.2 kN ≈ 280.5 kN.
                double num8 = 1.2 * ft0 * bx * AH1 + 0.85 * fyv * AH1 * (double)JZS * s / (double)JS;
                streamWriter.WriteLine("$V=1.2\\times{0,4:F2}\\times{1,4}\\times{2,4}+0.85\\times{3,4:F0}\\times\\frac{{{4,6:F1} }}{{{5,4}}}\\times{6,4}={7,8:F2}kN$\\\\[9pt]", ft0, IB, h - IA, fyv, (double)JZS * s, JS, h - IA, num8 / 1000.0);
                streamWriter2.WriteLine(" V=1.2Ft0×B×H0+0.85Fyv×H0×JZS×Ag/S");
                streamWriter2.WriteLine(" =1.2×{0,4:F2}×{1,4}×{2,4}+0.85×{3,4:F0}×{4,4}×{5,6:F1}/{6,4}={7,8:F2}kN", ft0, IB, h - IA, fyv, h - IA, (double)JZS * s, JS, num8 / 1000.0);
                double num9 = num8;
                // Vu is the smaller of the section limit and the stirrup-plus-concrete capacity.
                if (num6 < num8)
                {
                    num9 = num6;
                }
                streamWriter.WriteLine("$V_u$取截面限制条件和受剪承载力二者较小值={0,8:F2}$kN, \\rho_{{sv}}={1,5:F3}\\%$\\\\[9pt]", num9 / 1000.0, 100.0 * num7);
                streamWriter2.WriteLine(" Vu取截面限制条件和受剪承载力二者较小值={0,8:F2}kN,ρsv={1,5:F3}%", num9 / 1000.0, 100.0 * num7);
                streamWriter2.WriteLine(" x={0,7:F1}mm, 加固后梁Mu={1,8:F1}kN·m；Vu={2,9:F1}kN", x, Mu / 1000000.0, 0.001 * num9);
                streamWriter.WriteLine("$x={0,7:F1}mm$,加固后梁$M_u={1,8:F1}kN\\bullet m$\\\\[9pt]", x, Mu / 1000000.0);
                txt = string.Format("x={0,7:F1}mm, 加固后梁Mu={1,8:F1}kN·m；Vu={2,9:F1}kN", x, Mu / 1000000.0, 0.001 * num9);
            }
            // The document is closed in every case, so the report ends properly even after a
            // failed x check.
            streamWriter.WriteLine("\\end{document}");
            streamWriter2.Close();
            streamWriter.Close();
            // By this point txt holds either the final result line or the x-limit failure text, so
            // any over-reinforced message set earlier has been replaced.
            StaticParameter.TXT = txt;
        }
    }
}

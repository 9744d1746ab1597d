/*
 * Designs bonded steel plates for strengthening a rectangular column under eccentric tension,
 * writing the derivation as a LaTeX report to temp9.tex (GB2312) and a short plain-text summary to
 * text8.tex. SCSC410 looks up the material strengths and writes the input data. It then calls
 * Scsc403.DEFGRA for the factor FSD and Rcenm.RCRSLC for the existing column's capacity M. If M
 * already covers the tension N, no plate is designed. Otherwise the eccentricity decides between
 * the large-eccentricity plate-area formulas and a refusal for small eccentricity, and the
 * one-line outcome is left in StaticParameter.TXT.
 */
using System;
using System.IO;
using System.Text;

namespace RalreLor
{
    internal class Scsc410
    {
        /// <summary>
        /// 粘钢板法-加固偏心受拉柱的正截面设计
        /// </summary>
        public static void SCSC410(string NMGJ, int IA, int IB, int IH, int IC0, int IS0, int IQH, int KDZ, int LABC, int LH0, double AS0, double ASB, double XM2, double ZL)
        {
            int j;
            double h0, x, as1, asp, ey, es, e_, fc0, xb, fy0, fpy, Kx;
            double A0J, Gjxs, M;
            string TXTS;
            double FSD;
            // Effective depth h0 in mm, measured from the compression face to the tension-steel
            // centroid; it is used in the ξb·h0 limit and in the x < 2a' formula.
            h0 = IH - IA;
            A0J = IC0;
            fc0 = Rallaren0.GETFCD(A0J);
            // α1 (Gjxs) and as1 are interpolated linearly between C50 and C80. For example, C65
            // gives Gjxs = 1 - 0.06·15/30 = 0.97 and as1 = 0.77, and grades outside that range are
            // clamped to the end values.
            if (A0J <= 50)
            {
                Gjxs = 1.0;
                as1 = 0.8;
            }
            else if (A0J >= 80)
            {
                Gjxs = 0.94;
                as1 = 0.74;
            }
            else
            {
                Gjxs = 1 - 0.06 * (A0J - 50) / 30;
                as1 = 0.8 - 0.06 * (A0J - 50) / 30;
            }

            // fpy is the plate design strength selected by the steel grade code IQH; the same code
            // chooses the grade label printed below.
            fpy = Rallaren0.GETFA(IQH);
            // xb is compared with x/h0 later, so it is treated as the relative limit depth ξb for
            // this concrete grade and rebar strength.
            xb = Rcmbm.CKMAX(A0J, IS0);
            string ps2 = "粘钢板法加固偏拉柱正截面承载力设计";
            Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 409, NMGJ, ps2);
            Swritex.TEXFIGCG(409, 4, IB, IH);
            // temp9.tex is opened for append after the header and figure calls, while text8.tex is
            // opened with Create, which empties any previous summary before this run adds to it.
            var FileStream5 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            var StreamWriter5 = new StreamWriter(FileStream5, Encoding.GetEncoding("GB2312"));
            var FileStream1 = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
            var StreamWriter7 = new StreamWriter(FileStream1);
            StreamWriter5.WriteLine("四、输入信息\\\\");
            StreamWriter5.WriteLine("1、原构件信息\\\\");
            StreamWriter5.WriteLine("\\begin{tabbing}");
            StreamWriter5.WriteLine("\\hspace{{4em}}\\= 截面宽度：\\ $b={0,4}mm$\\\\", IB);
            StreamWriter5.WriteLine("\\>截面高度：  \\ $h={0,4}mm$\\\\", IH);
            StreamWriter5.WriteLine("\\>混凝土强度等级：\\ C{0,2}\\\\", IC0);
            // Strength values up to 300 are labelled HPB and higher values HRB; the number itself
            // is printed unchanged.
            if (IS0 <= 300) StreamWriter5.WriteLine("\\>纵筋强度等级：  \\ HPB{0,3}\\\\", IS0); else StreamWriter5.WriteLine("\\>纵筋强度等级：  \\ HRB{0,3}\\\\", IS0);
            StreamWriter5.WriteLine("\\>纵向受拉钢筋截面积：\\ $A_{{s0}}={0,7:F1}mm^2$\\\\", AS0);
            StreamWriter5.WriteLine("\\>纵向受压钢筋截面积：\\ $A'_{{s0}}={0,7:F1}mm^2$\\\\", ASB);
            StreamWriter5.WriteLine("\\>纵向钢筋合力点至砼近边距离：\\ $a_{{s}}=a'_{{s}}={0,3}mm$\\\\", IA);
            StreamWriter5.WriteLine("\\>柱计算长度：\\ $l_c={0,7}mm$\\\\", LH0);
            StreamWriter5.WriteLine("\\end{tabbing}");
            StreamWriter5.WriteLine("2、加固信息\\\\");
            StreamWriter5.WriteLine("\\begin{tabbing}");
            // Only codes 1 to 5 print a grade line; any other IQH leaves this tabbing block empty.
            if (IQH == 1) StreamWriter5.WriteLine("\\hspace{4em}\\= 加固用型钢强度等级：  \\ Q235\\\\");
            else if (IQH == 2) StreamWriter5.WriteLine("\\hspace{4em}\\= 加固用型钢强度等级：  \\ Q345\\\\");
            else if (IQH == 3) StreamWriter5.WriteLine("\\hspace{4em}\\= 加固用型钢强度等级：  \\ Q390\\\\");
            else if (IQH == 4) StreamWriter5.WriteLine("\\hspace{4em}\\= 加固用型钢强度等级：  \\ Q420\\\\");
            else if (IQH == 5) StreamWriter5.WriteLine("\\hspace{4em}\\= 加固用型钢强度等级：  \\ Q460\\\\");
            StreamWriter5.WriteLine("\\end{tabbing}");
            StreamWriter5.WriteLine("3、荷载和地震设防信息\\\\");
            StreamWriter5.WriteLine("\\begin{tabbing}");
            StreamWriter5.WriteLine("\\hspace{{4em}}\\= 轴心拉力：\\ $N={0,9:F2}kN$\\\\", ZL);
            StreamWriter5.WriteLine("\\>弯矩设计值：\\ $ M={0,9:F2}kN\\bullet m$\\\\", XM2);
            StreamWriter5.WriteLine("\\end{tabbing}");
            // Closing both writers flushes the buffered text and releases the files before DEFGRA
            // runs; they are reopened in Append mode so later output follows whatever the files
            // then hold.
            StreamWriter7.Close();
            StreamWriter5.Close();
            // FSD comes back from DEFGRA and is used below as the factor shown as γRa whenever KDZ
            // is nonzero.
            Scsc403.DEFGRA(KDZ, LABC, IB, IH, fc0, -1, out FSD);
            FileStream5 = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter5 = new StreamWriter(FileStream5, Encoding.GetEncoding("GB2312"));
            FileStream1 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
            StreamWriter7 = new StreamWriter(FileStream1);
            // The same fy0 serves for both tension and compression rebar, which is why f'y0 is
            // printed equal to fy0 and fy0 multiplies ASB in the formulas.
            fy0 = RcmTROS0.GETFSD(IS0);
            StreamWriter7.WriteLine(" 既有混凝土C{0,2}; Fy0={1,4:F0}MPa; Lo={2,7}mm", IC0, fy0, LH0);
            StreamWriter7.WriteLine(" 既有纵向钢筋面积As0={0,8:F1};A’s0={1,8:F1}mm^2, 轴心拉力N={2,9:F2}kN, M2={3,11:F2}kN·m", AS0, ASB, ZL, XM2);
            /////计算系数
            StreamWriter5.WriteLine("五、计算系数\\\\");
            StreamWriter5.WriteLine("\\hspace{{2em}}1、钢筋抗拉、抗压强度$f_{{y0}}=f'_{{y0}}={0,4:F0}N/mm^2$\\\\", fy0);
            StreamWriter5.WriteLine("\\hspace{{2em}}2、混凝土抗压强度$f_{{c}}={0,4:F1}N/mm^2$\\\\", fc0);
            StreamWriter5.WriteLine("\\hspace{{2em}}3、钢板强度设计值$f_{{py}}={0,4:F0}N/mm^2$\\\\", fpy);
            StreamWriter5.WriteLine("六、计算\\\\");
            StreamWriter5.WriteLine("一、计算原柱压弯承载力\\\\[9pt]");
            StreamWriter5.Close();
            StreamWriter7.Close();
            // RCRSLC gives the existing column's tensile capacity M in N, and the writers are
            // closed around it for the same reason as before DEFGRA.
            Rcenm.RCRSLC(IA, IB, IH, IC0, IS0, KDZ, AS0, ASB, FSD, XM2, ZL, out M);
            FileStream5 = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter5 = new StreamWriter(FileStream5, Encoding.GetEncoding("GB2312"));
            FileStream1 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
            StreamWriter7 = new StreamWriter(FileStream1);
            // M is divided by 1000 to compare in kN with ZL. For example, M = 600000 N against N =
            // 500 kN means no strengthening is needed, and no plate area is computed.
            if (M / 1000.0 >= ZL)
            {
                StreamWriter5.WriteLine("原柱拉弯承载力$Z_{{u0}}={0,12:F2}kN\\geq N={1,12:F2}kN,$不必加固！\\\\", M * 0.001, ZL);
                StreamWriter7.WriteLine(" 原柱拉弯承载力Zu0={0,12:F2}kN≥N={1,12:F2}kN·m,不必加固！", M * 0.001, ZL);
                TXTS = string.Format("Mu0={0,12:F2}kN·m≥M={1,12:F2}kN·m,不必加固！", M * 0.001, ZL);
            }
            else
            {
                StreamWriter5.WriteLine("'二、柱拉弯承载力加固设计\\\\[9pt]");
                if (KDZ == 0)
                {
                    // Units: M in kN·m ×10^6 over N in kN ×10^3 leaves a factor of 1000 in mm, so
                    // 100 kN·m and 500 kN give e0 = 200 mm.
                    e_ = 1000 * XM2 / ZL;
                    StreamWriter5.WriteLine("$e_0=\\frac{{M}}{{N}}=\\frac{{{0,12:F2}\\times10^6}}{{{1,9:F0} }}={2,6:F1}mm$\\\\[9pt]", XM2, 1000 * ZL, e_);
                }
                else
                {
                    // With KDZ nonzero the moment is first scaled by FSD, which enlarges or
                    // reduces e0 in proportion.
                    e_ = 1000 * FSD * XM2 / ZL;
                    StreamWriter5.WriteLine("$e_0=\\frac{{\\gamma_{{Ra}}M}}{{N}}=\\frac{{{0,6:F4}\\times{1,12:F2}\\times10^6}}{{{2,9:F0} }}={3,6:F1}mm$\\\\[9pt]", FSD, XM2, 1000 * ZL, e_);
                }
                j = IB * IH;
                StreamWriter7.WriteLine(" Ac={0,9:F0} mm^2; N={1,10:F2} kN", j, ZL);
                StreamWriter5.Close();
                StreamWriter7.Close();
                // ey is the distance from N to the tension-steel centroid. With h = 500, a = 40
                // and e0 = 300 it is 300 - 250 + 40 = 90 mm.
                ey = e_ - 0.5 * IH + IA;
                FileStream5 = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
                StreamWriter5 = new StreamWriter(FileStream5, Encoding.GetEncoding("GB2312"));
                FileStream1 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
                StreamWriter7 = new StreamWriter(FileStream1);
                StreamWriter7.WriteLine(" e=e0-h/2+a={0,6:F1}-{1,4}/2+{2,4}={3,7:F1}mm", e_, IH, IA, ey);
                StreamWriter5.WriteLine("偏心距$e=e_0-h/2+a={0,6:F1}-{1,4}/2+{2,4}={3,7:F1}mm$\\\\[9pt]", e_, IH, IA, ey);
                // N acting outside the two steel layers, that is e0 > h/2 - a (210 mm for h = 500,
                // a = 40), is the large-eccentricity case; anything else falls through to the
                // refusal branch.
                if (e_ > 0.5 * IH - IA)
                {
                    /////////////////大偏心受拉计算
                    StreamWriter7.WriteLine(" e0＞h/2-a, 是大偏拉");
                    StreamWriter5.WriteLine("$x=h[1-\\sqrt{1-2\\times\\frac{N(e-a)+f_{y0}A_{s0}a-f'_{y0}A'_{s0}(h-a')}{\\alpha_1f_{c0}bh^2}}]$\\\\[9pt]");
                    StreamWriter5.WriteLine("\\begin{small}");
                    StreamWriter5.WriteLine("$={0,4}\\times[1-\\sqrt{{1-2\\times\\frac{{{1,9:F0}\\times({2,7:F1}-{3,3})+{4,4:F0}\\times{5,7:F1}\\times{6,3}-{7,4:F0}\\times{8,7:F1}\\times({9,4}-{10,3})}}{{{11,4:F2}\\times{12,5:F1}\\times{13,4}\\times{14,4}^2}}}}]$\\\\[9pt]",
                        IH, 1000 * ZL, ey, IA, fy0, AS0, IA, fy0, ASB, IH, IA, Gjxs, fc0, IB, IH);
                    StreamWriter5.WriteLine("\\end{small}");
                    // Kx is the term under the root of the quadratic for the compression zone
                    // depth x, taken from moment equilibrium about the compression steel, with N
                    // converted to newtons.
                    Kx = 2 * (1000 * ZL * (ey - IA) + fy0 * AS0 * IA - fy0 * ASB * (IH - IA)) / (Gjxs * fc0 * IB * IH * IH);
                    // A negative radicand means no real x exists; the run ends with a failure
                    // message and no plate area.
                    if (1 - Kx < 0)
                    {
                        StreamWriter5.WriteLine("根号下小于零(={0,12:F3})，求解失败！\\\\[9pt]", 1 - Kx);
                        StreamWriter7.WriteLine(" 根号下小于零(={0,12:F3})，求解失败！", 1 - Kx);
                        TXTS = string.Format("根号下小于零(={0,12:F3})，求解失败！", 1 - Kx);
                    }
                    else
                    {
                        // x is the smaller root. For example, Kx = 0.19 and h = 500 give x =
                        // 500·(1 - 0.9) = 50 mm.
                        x = IH * (1 - Math.Sqrt(1 - Kx));
                        StreamWriter7.WriteLine(" x={0,11:F1}mm", x);
                        StreamWriter5.WriteLine("$={0,7:F1}mm$\\\\[9pt]", x);
                        // A compression zone deeper than ξb·h0 is reported as not meeting the
                        // requirement, and no plate area is produced.
                        if (x > xb * h0)
                        {
                            StreamWriter5.WriteLine("$x>\\xi_bh_0={0,5:F3}\\times{1,7:F1}={2,7:F1}mm$不符合要求\\\\[9pt]", xb, h0, xb * h0);
                            StreamWriter7.WriteLine(" X＞ξb×h0={0,5:F3}×{1,7:F1}={2,7:F1}mm不符合要求", xb, h0, xb * h0);
                            TXTS = string.Format("X＞ξb×h0={0,5:F3}×{1,7:F1}={2,7:F1}mm不符合要求", xb, h0, xb * h0);
                        }
                        else
                        {
                            StreamWriter5.WriteLine("$x\\leq \\xi_bh_0={0,5:F3}\\times{1,7:F1}={2,7:F1}mm$\\\\[9pt]", xb, h0, xb * h0);
                            StreamWriter7.WriteLine(" X≤ξb×h0={0,5:F3}×{1,7:F1}={2,7:F1}mm", xb, h0, xb * h0);
                            // When x < 2a' the compression steel is not taken as yielding, so the
                            // area comes from moments about the compression steel using e' rather
                            // than from force equilibrium.
                            if (x < 2 * IA)
                            {
                                StreamWriter7.WriteLine(" x＜2a'={0,3}mm", IA + IA);
                                StreamWriter5.WriteLine("$x={0,7:F1}mm<2a'={1,3}mm$\\\\[9pt]", x, IA + IA);
                                StreamWriter7.WriteLine(" 依照GB500010-2010第6.2.23条");
                                StreamWriter5.WriteLine("依照GB500010-2010第6.2.23条\\\\[9pt]");
                                // e' is the distance from N to the compression-steel centroid;
                                // with e0 = 300, h = 500 and a = 40 it is 510 mm.
                                es = e_ + 0.5 * IH - IA;
                                StreamWriter7.WriteLine(" 偏心距e'=e0+h/2-a={0,9:F1}+{1,4}/2-{2,4}={3,9:F1}mm", e_, IH, IA, es);
                                StreamWriter5.WriteLine("偏心距$e'=e_0+h/2-a={0,9:F1}+{1,4}/2-{2,4}={3,9:F1}mm$\\\\[9pt]", e_, IH, IA, es);
                                if (KDZ == 0)
                                {
                                    StreamWriter7.WriteLine(" Asp=[Ne'-Fy0×As0×(h0-a')]/[Fsp×(h-a)]");
                                    StreamWriter5.WriteLine("$A_{sp}=\\frac{Ne'-f_{y0}A_{s0}(h_0-a')}{f_{sp}(h-a)}$\\\\[9pt]");
                                    // The plate force is taken at lever arm h - a from the
                                    // compression steel, and the existing tension bars contribute
                                    // fy0·As0 at lever arm h0 - a'.
                                    asp = (1000 * ZL * es - fy0 * AS0 * (h0 - IA)) / (fpy * (IH - IA));
                                    StreamWriter5.WriteLine("\\indent$=\\frac{{{0,10:F0}\\times{1,7:F1}-{2,4:F0}\\times{3,7:F1}\\times({4,7:F1}-{5,3})}}{{{6,7:F0}\\times({7,5}-{8,3})}}={9,7:F1}mm^2$\\\\[9pt]",
                                        1000 * ZL, es, fy0, AS0, h0, IA, fpy, IH, IA, asp);
                                }
                                else
                                {
                                    StreamWriter7.WriteLine(" Asp=[Ne'-Fy0×As0×(h0-a')]/[γRa×Fsp×(h-a)]");
                                    StreamWriter5.WriteLine("$A_{sp}=\\frac{Ne'-f_{y0}A_{s0}(h_0-a')}{\\gamma_{Ra}f_{sp}(h-a)}$\\\\[9pt]");
                                    // Identical to the KDZ = 0 case except that the plate
                                    // resistance is multiplied by FSD in the denominator.
                                    asp = (1000 * ZL * es - fy0 * AS0 * (h0 - IA)) / (FSD * fpy * (IH - IA));
                                    StreamWriter5.WriteLine("\\indent$=\\frac{{{0,10:F0}\\times{1,7:F1}-{2,4:F0}\\times{3,7:F1}\\times({4,7:F1}-{5,3})}}{{{6,6:F4}\\times{7,7:F0}\\times({8,5}-{9,3})}}={10,7:F1}mm^2$\\\\[9pt]",
                                        1000 * ZL, es, fy0, AS0, h0, IA, FSD, fpy, IH, IA, asp);
                                }
                            }
                            else
                            {
                                StreamWriter7.WriteLine(" x≥2a'={0,3}mm", IA + IA);
                                StreamWriter5.WriteLine("$x={0,7:F1}mm>2a'={1,3}mm$,\\ 按GB50367-2013式(9.5.3-1)\\\\[9pt]", x, IA + IA);
                                if (KDZ == 0)
                                {
                                    StreamWriter7.WriteLine(" Asp=(N-Fy0×As0+α1×fc0×b×x+f'y0×A's0)/fsp");
                                    StreamWriter5.WriteLine("$A_{sp}=\\frac{N-f_{y0}A_{s0}+\\alpha_1f_{c0}bx+f'_{y0}A'_{s0}}{f_{sp}}$\\\\[9pt]");
                                    // Force equilibrium: the plate must carry N minus the
                                    // tension-rebar force, plus the concrete and compression-steel
                                    // forces it has to balance, divided by fpy.
                                    asp = (1000 * ZL - fy0 * AS0 + Gjxs * fc0 * IB * x + fy0 * ASB) / fpy;
                                    StreamWriter5.WriteLine("\\indent$=\\frac{{{0,10:F0}-{1,4:F0}\\times{2,7:F1}+{3,4:F2}\\times{4,5:F1}\\times{5,4}\\times{6,7:F1}+{7,4:F0}\\times{8,7:F1} }}{{{9,7:F0} }}={10,7:F1}mm^2$\\\\[9pt]",
                                        1000 * ZL, fy0, AS0, Gjxs, fc0, IB, x, fy0, ASB, fpy, asp);
                                }
                                else
                                {
                                    StreamWriter7.WriteLine(" Asp=(N-Fy0×As0+α1×fc0×b×x+f'y0×A's0)/(γRa×fsp)");
                                    StreamWriter5.WriteLine("$A_{sp}=\\frac{N-f_{y0}A_{s0}+\\alpha_1f_{c0}bx+f'_{y0}A'_{s0}}{\\gamma_{Ra}f_{sp}}$\\\\[9pt]");
                                    // As with the small-x branch, the nonzero-KDZ case adds FSD to
                                    // the denominator only.
                                    asp = (1000 * ZL - fy0 * AS0 + Gjxs * fc0 * IB * x + fy0 * ASB) / (FSD * fpy);
                                    StreamWriter5.WriteLine("\\indent$=\\frac{{{0,10:F0}-{1,4:F0}\\times{2,7:F1}+{3,4:F2}\\times{4,5:F1}\\times{5,4}\\times{6,7:F1}+{7,4:F0}\\times{8,7:F1} }}{{{9,6:F4}\\times{10,7:F0} }}={11,7:F1}mm^2$\\\\[9pt]",
                                        1000 * ZL, fy0, AS0, Gjxs, fc0, IB, x, fy0, ASB, FSD, fpy, asp);
                                }
                            }
                            // Only this line and TXTS report the final Asp in the summary; the
                            // LaTeX report already shows it at the end of the formula line.
                            StreamWriter7.WriteLine(" 大偏心受拉, 所需粘钢截面积Asp={0,7:F1}mm^2", asp);
                            TXTS = string.Format("大偏心受拉, 所需粘钢截面积Asp={0,7:F1}mm^2", asp);
                        }
                    }
                }
                else
                {
                    // For e0 ≤ h/2 - a the section is entirely in tension and this plate method is
                    // not applied; only a message is written.
                    StreamWriter5.WriteLine("小偏拉柱不能用此法加固！\\\\[9pt]");
                    StreamWriter7.WriteLine(" e0≤0.5h-a, 小偏心受拉不能用此法加固！");
                    TXTS = "e0≤0.5h-a, 小偏心受拉不能用此法加固！";
                }
            }

            // Every branch above assigns TXTS, so the caller always receives a one-line result,
            // whether it is the no-strengthening note, a failure or the required plate area.
            StaticParameter.TXT = TXTS;
            // The document is closed here in all branches, so temp9.tex must have been opened with
            // a matching preamble by TEXHEAD2.
            StreamWriter5.WriteLine("\\end{document}");
            StreamWriter5.Close();
            StreamWriter7.Close();
        }
    }
}

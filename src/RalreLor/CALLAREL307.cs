/*
 * Checks an eccentrically loaded column strengthened with a preloaded steel-angle strut on one
 * side, writing a LaTeX calculation sheet to temp9.tex and a plain-text summary to text8.tex.
 * Input data and material strengths are written first. The angle section is then fetched, the
 * share of N and M carried by the angles is subtracted, and the remaining column is checked for
 * large eccentricity with the ηs second-order amplification. Only if the existing steel suffices
 * does it check the strut preload against the control stress and compute the lateral tensioning or
 * jacking displacement. The latest result message is left in StaticParameter.TXT.
 */
using System;
using System.IO;

namespace RalreLor
{
    internal class Callarel307
    {
        public static void CALLAREL307(string NMGJ, int IA, int IB, int IH, int IC0, int IQH, int IS0, int ISS, int KEY, int LH0, int ISGMP, double AS0, double ZL, double XM2)
        {
            double SXCD, JHSXCGS;
            // Integer division drops the last digit of the height, so b=400 and h=600 give 400060.
            int CD0 = 1000 * IB + IH / 10;
            int I1 = Rallaren0.KFDND1(CD0);
            double ALPHA1 = 1, BX, FCEK, FCE, EPS, ZPYXD, ZPX, FY1, FY11;
            double AS;
            double DSY1, DSY2, FY0, FAY;
            double H01;
            double A01;
            double EX, EI, EI1, ZETAC, EA, TTX, ASX, SXCGS;
            double HGX = IH;
            double EAQN, EAQN1, EAQN4;
            // Steel modulus E_a in N/mm²; the printed ΔH and ΔL formulas also hard-code 206000, so
            // these must change together.
            DSY2 = 206000;
            // Effective depth h0 = h − a, in mm.
            H01 = IH - IA;
            FCEK = IC0;
            FCE = Rallaren0.GETFCD(FCEK);
            ALPHA1 = 1.0;
            // This first BX is the value printed as ξb in N_b; the preload section later reuses BX
            // for φ1.
            BX = Rcmbm.CKMAX(FCEK, IS0);
            string TT;
            Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 307, NMGJ,
                "单侧型钢预应力撑杆加固偏压排架柱复核");
            Swritex.TEXFIGCG(307, 4, IB, IH);
            // temp9.tex is appended to in GB2312, so the Chinese LaTeX text keeps that encoding;
            // on .NET Core, GetEncoding throws unless that code page is available through a
            // registered provider.
            FileStream fs16 = new("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter sw16 = new(fs16, System.Text.Encoding.GetEncoding("GB2312"));
            // FileMode.Create truncates text8.tex, so the plain-text summary holds only this run.
            FileStream fs17 = new("text8.tex", FileMode.Create, FileAccess.Write);
            StreamWriter sw17 = new(fs17);
            sw16.WriteLine(@"四、输入信息\\");
            sw16.WriteLine("1、原构件信息\\\\");
            sw16.WriteLine(@"\begin{tabbing}");
            sw16.WriteLine(@"\hspace{{4em}}\= 截面宽度：\ $b={0,4}mm$\\", IB);
            sw16.WriteLine(@"\>截面高度：  \ $h={0,4}mm$\\", IH);
            sw16.WriteLine(@"\>混凝土强度等级：\ C{0,2}\\", IC0);
            // Grades above 300 are labelled HRB and the rest HPB; the number itself is printed
            // unchanged.
            if (IS0 > 300)
            {
                sw16.WriteLine(@"\>钢筋强度等级：  \ HRB{0,3}\\", IS0);
            }
            else
            {
                sw16.WriteLine(@"\>钢筋强度等级：  \ HPB{0,3}\\", IS0);
            }
            sw16.WriteLine(@"\>受拉、受压钢筋截面积：\ $A_{{s0}}=A'_{{s0}}={0,7:F1}mm^2$\\", AS0);
            sw16.WriteLine(@"\>柱计算长度：\ $l_0={0,7}mm$\\", LH0);
            sw16.WriteLine(@"\end{tabbing}");
            sw16.WriteLine(@"2、加固信息\\");
            sw16.WriteLine(@"\begin{tabbing}");
            // KEY 1 selects lateral tensioning; every other value is treated as jacking, here and
            // in the later slenderness and displacement steps.
            if (KEY == 1)
            {
                sw16.WriteLine(@"\hspace{4em}\= 横向张拉法\\");
                sw17.WriteLine(" b={0,5}mm, h={1,5}mm, l0={2,7}mm, 横向张拉法", IB, IH, LH0);
            }
            else
            {
                sw16.WriteLine(@"\hspace{4em}\= 顶升法\\");
                sw17.WriteLine(" b={0,5}mm, h={1,5}mm, l0={2,7}mm, 顶升法", IB, IH, LH0);
            }
            // Codes 1 to 5 print Q235 to Q460; any other IQH prints no grade line, though GETFA
            // still receives it.
            if (IQH == 1)
            {
                sw16.WriteLine(@"\>加固用型钢强度等级：  \ Q235\\");
            }
            else if (IQH == 2)
            {
                sw16.WriteLine(@"\>加固用型钢强度等级：  \ Q345\\");
            }
            else if (IQH == 3)
            {
                sw16.WriteLine(@"\>加固用型钢强度等级：  \ Q390\\");
            }
            else if (IQH == 4)
            {
                sw16.WriteLine(@"\>加固用型钢强度等级：  \ Q420\\");
            }
            else if (IQH == 5)
            {
                sw16.WriteLine(@"\>加固用型钢强度等级：  \ Q460\\");
            }
            sw17.WriteLine(" 撑杆预加的压应力σ'p={0,4} MPa", ISGMP);
            sw16.WriteLine(@"\>撑杆预加的压应力$\sigma'_p={0,4}MPa$\\", ISGMP);
            sw16.WriteLine(@"\end{tabbing}");
            sw16.WriteLine("3、荷载和地震设防信息\\\\");
            sw16.WriteLine(@"\begin{tabbing}");
            sw16.WriteLine(@"\hspace{4em}\= 非抗震设计\\");
            sw17.WriteLine(" 非抗震设计");
            sw16.WriteLine(@"\>轴向压力$N={0,9:F2}kN$\\", ZL);
            sw16.WriteLine(@"\>弯矩设计值$ M={0,12:F2}kN\bullet m$\\", XM2);
            sw16.WriteLine(@"\end{tabbing}");
            sw17.WriteLine(" 既有纵向钢筋面积A’s0={0,8:F1}mm^2", AS0);
            // f_y0 and f'_py in N/mm², looked up from the rebar grade number and the steel grade
            // code.
            FY0 = Rallaren1.GETFY(IS0);
            FAY = Rallaren0.GETFA(IQH);
            sw16.WriteLine("五、计算系数\\\\");
            sw16.WriteLine(@"\hspace{{2em}}1、混凝土抗压强度$f_{{c0}}={0,4:F1}N/mm^2$\\", FCE);
            sw16.WriteLine(@"\hspace{{2em}}2、钢筋抗拉、抗压强度$f_{{y0}}=f'_{{y0}}={0,4:F0}N/mm^2$\\", FY0);
            sw16.WriteLine(@"\hspace{{2em}}3、角钢抗压强度$f_{{py}}={0,4:F0}N/mm^2$\\", FAY);
            // Both writers are closed before the angle lookup and reopened in append mode after
            // it, so the call runs with neither file held open.
            sw16.Close();
            sw17.Close();
            Callarel305.WRGTLFPY(ISS,out I1, out DSY1, out SXCD, out JHSXCGS, out int T1);
            fs16 = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            sw16 = new StreamWriter(fs16, System.Text.Encoding.GetEncoding("GB2312"));
            fs17 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
            sw17 = new StreamWriter(fs17);
            // A positive T1 marks an unknown angle designation: only the error message is stored,
            // and the sheet goes straight to its closing line.
            if(T1 > 0)
            {
                TT = "错误！调取了不存在的角钢型号！";
                StaticParameter.TXT = TT;
            }
            else
            {
                // DSY1 is the area of one angle; two angles are used, so A'_p = 2·DSY1 in mm².
                AS = 2 * DSY1;
                sw17.WriteLine(" 既有混凝土C{0,2}; Fy0={1,4:F0}MPa; Lo={2,7}mm", IC0, FY0, LH0);
                sw17.WriteLine(" 既有纵向钢筋面积As0=A’s0={0,8:F1}mm^2", AS0);
                sw16.WriteLine(@"两根角钢截面积$A'_p={0,7:F0}mm^2$\\[9pt]", AS);
                sw16.WriteLine(@"加固计算\\");
                sw16.WriteLine(@"1、原柱在加固后需承担的荷载为(据GB50367-2013式7.4.2-1、-2)：\\[9pt]");
                // N01 in N is the kN input times 1000, minus the share 0.9·f'py·A'p taken by the
                // angles. With N=500 kN, f'py=215 and A'p=2000: 500000 − 387000 = 113000 N.
                ZPYXD = 1000 * ZL - 0.9 * FAY * AS;
                sw16.WriteLine(@"$N_{{01}}=N-0.9f'_{{py}}A'_p={0,10:F0}-0.9\times{1,4:F0}\times{2,7:F1}={3,12:F2}kN$\\[9pt]",
                1000 *ZL, FAY, AS, 0.001 * ZPYXD);
                // M01 in N·mm; 0.45 is 0.9 × 1/2, for the angle force acting at h/2. With M=150
                // kN·m, h=400 and the values above: 150e6 − 77.4e6 = 72.6e6 N·mm.
                ZPX = 1000000 * XM2 - 0.45 * FAY * AS * Convert.ToDouble(IH);
                sw16.WriteLine(@"$M_{{01}}=M-0.9f'_{{py}}A'_ph/2={0,10:F0}\times10^6-0.9\times{1,4:F0}\times{2,7:F1}\times{3,4}/2$\\[9pt]",
                    XM2, FAY, AS, IH);
                sw16.WriteLine(@"$={0,7:F2}kN\bullet m$\\[9pt]", ZPX/1000000);
                sw16.WriteLine(@"2、对原柱截面偏心受压承载力进行验算\\[9pt]");
                // e0 = M01/N01 in mm, 642.5 mm in the example; a zero N01 gives an infinite or NaN
                // value rather than an exception, and a negative N01 flips the sign.
                EPS = ZPX / ZPYXD;
                sw16.WriteLine(@"$e_0=\frac{{M_{{01}}}}{{N_{{01}}}}=\frac{{{0,8:F2}\times10^6}}{{{1,12:F2}\times10^3}}={2,8:F1}mm$\\[9pt]", ZPX / 1000000, ZPYXD / 1000, EPS);
                sw16.WriteLine(@"3、判断是否考虑自身挠曲二阶效应\\[9pt]");
                // Additional eccentricity ea = max(h/30, 20 mm): h=400 gives 13.3, which is raised
                // to 20; h=900 gives 30.
                EAQN = HGX/30;
                if (EAQN < 20)
                {
                    EAQN = 20;
                }
                // 0.289·h ≈ h/√12, the radius of gyration of a rectangle, used only for the lo/i
                // ratio in the summary.
                EAQN1 = 0.289 * HGX;
                // Closing and reopening both streams flushes everything written so far to disk
                // before the rest of the calculation.
                sw16.Close();
                sw17.Close();
                fs16 = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
                sw16 = new StreamWriter(fs16, System.Text.Encoding.GetEncoding("GB2312"));
                fs17 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
                sw17 = new StreamWriter(fs17);
                sw16.WriteLine(@"$e_a={0,6:F1}mm$\\[9pt]", EAQN); 
                // ζc = 0.5·fc·b·h/N01. The next line opens a $ that whichever branch follows must
                // close, so both branches have to keep their closing $.
                FY1 = (0.5 * FCE * IB * HGX / ZPYXD);
                sw16.WriteLine(@"$\zeta_c=0.5f_cA/N=0.5\times{0,4:F1}\times{1,9:F0}/{2,12:F0}={3,4:F2}",
                    FCE,IB*HGX,ZPYXD, FY1);
                if (FY1 > 1.0)
                {

                    FY1 = 1.0;
                    sw16.WriteLine(@">1.0$,\ 取$\zeta_c=1.0$\\[9pt]");
                }
                else
                {
                    sw16.WriteLine(@"$\\[9pt]");
                }
                // l0/h is computed as a double because HGX is double, e.g. 6000/400 = 15.
                EAQN4 = LH0 / HGX;
                sw17.WriteLine(" 长细比lo/i={0,5:F1}; lo/h={1,5:F1}; ζc={2,9:F3}; M/N={3,7:F1} mm", LH0 / EAQN1, EAQN4, FY1, ZPX / ZPYXD);
                sw16.WriteLine(@"根据混凝土规范式(B.0.4-2)\\[9pt]");
                sw16.WriteLine(@"$\eta_{s}=1+\frac{1}{1500(e_0+e_a)/h_0}(\frac{l_0}{h})^2\zeta_c$\\[9pt]");
                sw17.WriteLine(" ea={0,6:F1}mm; ei=e0+ea={1,6:F1} mm", EAQN, EAQN + EPS);
                // ηs = 1 + (l0/h)²·ζc·h0/(1500·(e0+ea)). With 15²=225, ζc=1, h0=360 and
                // e0+ea=662.5, this is 1 + 225/2760.4 ≈ 1.082.
                EA = 1.0 + (EAQN4 * EAQN4 * FY1) / (1500 * (EPS + EAQN) / H01);
                sw16.WriteLine(@"\indent$=1+\frac{{1}}{{1500\times({0,6:F1}+{1,6:F1})/{2,4}}}(\frac{{{3,7}}}{{{4,4}}})^2\times{5,5:F3}={6,5:F3}$\\[9pt]",
                EPS, EAQN, IH - IA, LH0, IH, FY1, EA);
                sw17.WriteLine(" ηs=1+(lo/h)^2ζc×h0/(1500ei)={0,9:F3}", EA);
                // ei = ηs·e0 + ea, here 1.082×642.5+20 ≈ 715 mm.
                EI = EA * EPS + EAQN;
                sw16.WriteLine(@"$e_i=\eta_se_0+e_a={0,5:F3}\times{1,7:F2}+{2,7:F2}={3,7:F2}mm$\\[9pt]",
                EA, EPS, EAQN, EI);
                sw17.WriteLine(" ea={0,6:F1}mm; ei=ηs×e0+ea={1,6:F1}mm; ηs={2,9:F3}", EAQN, EI, EA);
                // TXT receives this interim line, but it is replaced when the branch result is
                // stored at the end.
                TT = String.Format("ea={0,6:F1}mm; ei=ηs×e0+ea={1,6:F1}mm; ηs={2,9:F3}", EAQN, EI, EA);
                StaticParameter.TXT = TT;
                // ei − h/2 + a; this value appears only in the summary file.
                EX = EA * EPS + EAQN - HGX / 2.0 + IA;
                sw17.WriteLine(" 计入ηs后ei={0,6:F1}mm; e,={1,7:F2} mm", EA * EPS + EAQN, EX);
                // An ei above 0.3·h0 is treated as large eccentricity; otherwise the method is
                // rejected without further checks.
                if (EI > 0.3 * H01)
                {
                    sw16.WriteLine(@"4、$e_i>0.3h_0$\\[9pt]");
                    sw16.WriteLine(@"初步判断,\ 考虑自身挠曲二阶效应后，为大偏心受压状态\\[9pt]");
                    sw16.WriteLine("$N_b=\\alpha_1f_{c0}b\\xi_bh_0$");
                    // Balanced load N_b = α1·fc·b·ξb·h0 in N, with ξb taken from the first BX.
                    double TTKB = ALPHA1 * FCE * IB * BX * H01;
                    sw16.WriteLine(@"$={0,4:F2}\times{1,4:F1}\times{2,4}\times{3,5:F3}\times{4,4}={5,12:F2}kN$\\[9pt]",
                        ALPHA1, FCE, IB, BX, IH - IA, TTKB / 1000.0);
                    sw17.WriteLine(" Nb={0,12:F1}kN", TTKB / 1000.0);
                    bool passed = true;
                    // Large eccentricity is confirmed only if N01 does not exceed N_b; otherwise
                    // passed is cleared and no preload or displacement is computed.
                    if (TTKB >= ZPYXD)
                    {
                        sw16.WriteLine(@"$N_b\ge N_{01}$,\ 确认是大偏心受压状态\\[9pt]");
                        // e = ei + h/2 − a, the eccentricity measured to the tension steel.
                        ZETAC = EI + 0.5 * IH - IA;
                        sw16.WriteLine(@"$e=e_i+0.5h_c-a'_s=0.5\times{0,7:F1}+{1,4}-{2,3}={3,7:F1}mm$\\[9pt]",
                        EI, IH, IA, ZETAC);
                        // Compression zone depth x from force balance; with symmetric steel, the
                        // two steel forces cancel.
                        TTX = ZPYXD / (ALPHA1 * FCE * IB);
                        sw16.WriteLine(@"$x=\frac{{N_{{01}}}}{{\alpha_1f_{{c0}}b}}=\frac{{{0,10:F0} }}{{{1,4:F2}\times{2,4:F1}\times{3,4}}}={4,7:F1}mm$\\[9pt]",
                        ZPYXD, ALPHA1, FCE, IB, TTX);
                        sw16.WriteLine(@"$A'_s=A_s=\frac{N_{01}e-\alpha_1f_{c0}bx(h_0-0.5x)}{f'_y(h_0-a'_s)}$\\[9pt]");
                        // Required symmetric steel from moment equilibrium about the tension
                        // steel, using h0 − a as the steel lever arm; a result at or below As0
                        // passes.
                        ASX = (ZPYXD * ZETAC - ALPHA1 * FCE * Convert.ToDouble(IB) * TTX * (H01 - 0.5 * TTX)) / (FY0 * (H01 - IA));
                        sw16.WriteLine(@"\indent$=\frac{{{0,10:F0}\times{1,7:F1}-{2,4:F2}\times{3,4:F1}\times{4,4}\times{5,6:F1}\times({6,4}-0.5\times{7,6:F1})}}{{{8,4:F0}\times({9,4}-{10,3})}}={11,9:F1}mm^2$\\[9pt]",
                        ZPYXD, ZETAC, ALPHA1, FCE, IB, TTX, IH - IA, TTX, FY0, IH - IA, IA, ASX);
                        if (ASX <= AS0)
                        {
                            sw16.WriteLine(@"$A_s\leq A_{s0}$,\ 满足承载力要求！\\[9pt]");
                        }
                        else
                        {
                            sw16.WriteLine(@"$A_s>A_{s0}$,\ 不满足承载力要求！\\[9pt]");
                            sw17.WriteLine(" 算出加固后原柱需要配筋As>As0, 不满足承载力要求！");
                            TT = String.Format("算出加固后原柱需要As>As0, 不满足承载力要求！");
                            StaticParameter.TXT = TT;
                            passed = false;
                        }
                    }
                    else
                    {
                        sw16.WriteLine(@"加固后$N_b<N_{01}$,\ 是小偏心受压状态,\ 此加固方法不适用。\\[9pt]");
                        sw17.WriteLine(" 加固后N_b<N_01, 是小偏心受压状态, 此加固方法不适用。");
                        TT = String.Format("加固后N_b<N_01, 是小偏心受压状态, 此加固方法不适用。");
                        StaticParameter.TXT = TT;
                        passed = false;
                    }
                    // Each later stage runs only while passed is still true, so the first failing
                    // check leaves its own message in TT.
                    if (passed)
                    {
                        sw16.WriteLine(@"5、计算预应力控制值\\[9pt]");
                        // Lateral tensioning uses l0/2 as the length and 2·SXCD as the radius;
                        // jacking uses the full l0. With l0=6000 and SXCD=30, λ is 50 or 100.
                        if (KEY == 1)
                        {
                            A01 = LH0 / (4.0 * SXCD);
                            sw16.WriteLine(@"取$l=l_0/2={0,5}mm$,\ 长细比$\lambda=l/i=\frac{{{1,5}}}{{2\times{2,6:F1} }}={3,5:F1}$\\[9pt]",
                                LH0 / 2, LH0 / 2, SXCD, A01);
                        }
                        else
                        {
                            A01 = LH0 / (2.0 * SXCD);
                            sw16.WriteLine(@"顶升法,\ 取$l=l_0={0,5}mm$,\ 长细比$\lambda=l/i=\frac{{{1,5}}}{{2\times{2,6:F0} }}={3,5:F1}$\\[9pt]",
                                LH0, LH0, SXCD, A01);
                        }
                        // Normalised slenderness λn = λ/π·√(f'py/Ea), with the chosen grade's f'py.
                        EPS = A01 * Math.Sqrt(FAY / DSY2) / 3.1416;
                        // φ1 comes from λn as a parabola up to 0.215 and the closed-form root
                        // above it; both pieces give about 0.970 at 0.215. EPS and BX no longer
                        // hold e0 and ξb from here on.
                        if (EPS <= 0.215)
                        {
                            BX = 1 - 0.65 * EPS * EPS;
                        }
                        else
                        {
                            BX = (0.965 + 0.3 * EPS + EPS * EPS -
                                  Math.Sqrt(Math.Pow((0.965 + 0.3 * EPS + EPS * EPS), 2) - 4 * EPS * EPS)) / (2 * EPS * EPS);
                        }
                        sw16.WriteLine(@"查钢结构设计标准GB50017-2003表C-2得$\varphi_1={0,5:F3}$\\[9pt]", BX);
                        // Control stress σ'con = φ1·0.75·f'py, and the preload σ'p passes if it
                        // does not exceed it; φ1=0.9 with f'py=215 gives 145.1 N/mm².
                        FY11 = BX * 0.75 * FAY;
                        sw16.WriteLine(@"$\sigma'_{{con}}=\varphi_1\beta_3f'_{{py}}={0,5:F3}\times0.75\times{1,4:F0}={2,5:F1}N/mm^2$\\[9pt]",
                            BX, FAY, FY11);
                        if (ISGMP <= FY11)
                        {
                            sw16.WriteLine(@"$\sigma'_p\leq \sigma'_{con}$,\ 符合要求。\\[9pt]");
                            sw17.WriteLine(" σ'p≤σ'con={0,5:F1}MPa, 符合要求。", FY11);
                        }
                        else
                        {
                            sw16.WriteLine(@"$\sigma'_p>\sigma'_{con}$,\ 不符合要求。\\[9pt]");
                            sw17.WriteLine(" σ'p>σ'con={0,5:F1}MPa, 不符合要求。", FY11);
                            TT = String.Format("σ'p>σ'con={0,5:F1}MPa, 不符合要求。", FY11);
                            StaticParameter.TXT = TT;
                            passed = false;
                        }
                    }

                    // With all checks passed, the installation displacement for the chosen method
                    // is computed; TT then carries the success line, which is stored at the end.
                    if (passed)
                    {
                        if (KEY == 1)
                        {
                            sw16.WriteLine(@"计算横向张拉量$\Delta H$\\[9pt]");
                            // ΔH = l0/2·√(2.2σ'p/Ea) + 6 mm; l0=6000 and σ'p=60 give 3000×0.0253+6
                            // ≈ 81.9 mm.
                            SXCGS = 0.5 * LH0 * Math.Sqrt(2.2 * ISGMP / DSY2) + 6;
                            sw16.WriteLine(@"$\Delta H=\frac{l_0}{2}\sqrt{\frac{2.2\sigma'_p}{E_a}}+a_2$");
                            sw16.WriteLine(@"$=\frac{{{0,5}}}{{2}}\sqrt{{\frac{{2.2\times{1,5}}}{{206000}}}}+6={2,5:F1}mm$\\[9pt]",
                                LH0, ISGMP, SXCGS);
                            sw17.WriteLine(" 加固后原柱需要配筋As≤As0满足要求！横向张拉量△H={0,5:F1}mm", SXCGS);
                            TT = String.Format("加固后需要As≤As0,满足要求！横向张拉量△H={0,5:F1}mm", SXCGS);
                            // EI1 is reused for L1 = √((l0/2)² + ΔH²), the inclined half-strut
                            // length; 3000 and 81.9 give about 3001.1 mm.
                            EI1 = Math.Sqrt(Math.Pow((LH0 / 2), 2) + SXCGS * SXCGS);
                            sw16.WriteLine(@"$L_1=\sqrt{{L^2+\Delta H^2}}=\sqrt{{{0,5}^2+{1,6:F1}^2}}={2,8:F1}mm$\\[9pt]",
                            LH0 / 2, SXCGS, EI1);
                            sw17.WriteLine(" L1=√{{L^2+△H^2}}=√{{{0,5}^2+{1,6:F1}^2}}={2,8:F1}mm", LH0 / 2, SXCGS, EI1);
                        }
                        else
                        {
                            sw16.WriteLine(@"计算顶升量$\Delta L$\\[9pt]");
                            // ΔL = l0·σ'p/(0.9·Ea) + 4 mm; 6000×60/185400 + 4 ≈ 5.9 mm.
                            SXCGS = LH0 * ISGMP / (0.9 * DSY2) + 4;
                            sw16.WriteLine(@"$\Delta L=\frac{L\sigma'_p}{\beta_4E_a}+a_1$");
                            sw16.WriteLine(@"$=\frac{{{0,5}\times{1,5}}}{{0.9\times206000}}+4={2,5:F1}mm$\\[9pt]",
                            LH0, ISGMP, SXCGS);
                            sw17.WriteLine(" △L=(Lσ'p)/(0.9Ea)+4={0,5:F1}mm", SXCGS);
                            sw17.WriteLine(" 加固后原柱需要配筋As≤As0满足要求！顶升量△L={0,5:F1}mm", SXCGS);
                            TT = String.Format("加固后需要As≤As0,满足要求！顶升量△L={0,5:F1}mm", SXCGS);
                        }
                    }
                }
                else if (EI <= 0.3 * H01)
                {
                    // Small eccentricity is reported as outside the method's scope, with no
                    // further calculation.
                    sw16.WriteLine(@"4、$e_i\leq 0.3h_0$\\[9pt]");
                    sw16.WriteLine(@"考虑（或不考虑）自身挠曲二阶效应后，为小偏心受压状态\\[9pt]");
                    sw16.WriteLine(@"此加固方法不能用于小偏心受压状态\\[9pt]");
                    sw17.WriteLine(" 此加固方法不能用于小偏心受压状态");
                    TT = String.Format("此加固方法不能用于小偏心受压状态");
                }
                // Stores whichever message the branches left in TT as the final result.
                StaticParameter.TXT = TT;
            }

            // The closing line is written on every path, including an unknown angle, so the sheet
            // is always terminated.
            sw16.WriteLine(@"\end{document}");
            sw16.Close();
            sw17.Close();
        }
    }
}

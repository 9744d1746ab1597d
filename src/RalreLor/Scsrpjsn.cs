/*
 * Checks the load capacity of a rectangular eccentrically loaded column whose section has been
 * enlarged symmetrically, and writes each step twice: as a plain-text log to text8.tex and as a
 * LaTeX report appended to temp9.tex in GB2312. The main routine first checks capacity
 * perpendicular to the bending plane. If that passes, it finds the compression depth x in the
 * bending plane from a cubic, checks the bar stresses with SIGSANDK and, where a stress was
 * capped, solves again with a cubic or quadratic. It then compares the capacity with γ0·N.
 * SIGSANDK opens the same two files for appending, so the caller must close its own writers before
 * each call and reopen them afterwards. The final summary, or error text, is left in
 * StaticParameter.TXT.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace RalreLor{
    class Scsrpjsn
    {
        /// <summary>
        /// Forces are in kN (ZL) and kN·m (XM2), and lengths and areas are in mm and mm². Suffix 1
        /// marks the original column and suffix 2, or no suffix, marks the enlarged section. The
        /// result is reported only through the two files, StaticParameter.TXT and a message box.
        /// </summary>
        public static void SCSRPJSN(string NMGJ, int IA1, int IA1B, int IA, int IB1, int IH1, int IB2, int IH2, int IC0, int ICS, int IS0, int KSS, int LH0, double AS1, double AS1B, double AS, double PSI, double ZL, double GAM, double XM2)
        {
            // FileMode.Create empties text8.tex, so each run starts a fresh log. Every later open
            // of this file uses Append.
            System.IO.FileStream FILE = new System.IO.FileStream("text8.tex", System.IO.FileMode.Create, System.IO.FileAccess.Write);
            StreamWriter swFromFil = new StreamWriter(FILE);
            swFromFil.WriteLine($" 非对称配筋矩形偏心受压柱对称增大截面加固承载力计算");
            swFromFil.WriteLine($" N={ZL,8:f2} kN; M2={XM2,8:f2} kN-m");
            swFromFil.WriteLine($" b={IB2,5:f0}mm; a=a'={IA,4:f0}mm; h={IH2,6:f0}mm; h0={IH2 - IA,6:f0}mm; h1={IH1,4}mm; a1={IA1,3}mm, a'1={IA1B,3}mm");

            string tb = "非对称配筋矩形偏心受压柱对称增大截面加固承载力计算";
            Swritex.TEXHEADD(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 108, StaticParameter.NMGJ, tb);
            CALLAREL.Sdbfigtex.TEXFIG106(108, IB1, IH1, IB2, IH2);

            // temp9.tex is opened in append mode, so the report follows whatever the file already
            // holds. This writer is closed and reopened around every SIGSANDK call.
            System.IO.FileStream FILE1 = new System.IO.FileStream("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            StreamWriter sw8To9 = new StreamWriter(FILE1, System.Text.Encoding.GetEncoding("GB2312"));
            sw8To9.WriteLine("四、输入信息\\\\");
            sw8To9.WriteLine("1、原构件信息\\\\");
            sw8To9.WriteLine("\\begin{tabbing}");
            sw8To9.WriteLine("\\hspace{{4em}}\\=\\ 截面宽度：\\ $b_1={0,4}mm$\\\\",IB1);
            sw8To9.WriteLine("\\>截面高度：  \\ $h_1={0,4}mm$\\\\", IH1);
            sw8To9.WriteLine("\\>受拉钢筋、受压钢筋合力点至砼近边距离：\\ $a_{{s1}}={0,3}mm,a'_{{s1}}={1,3}mm$\\\\",IA1, IA1B);
            sw8To9.WriteLine("\\>混凝土强度等级：\\ C{0,2}\\\\", IC0);
            // Grades above 300 are printed with the HRB prefix and lower grades with R. The grade
            // number itself is printed unchanged.
            if (IS0 > 300)
            {
                sw8To9.WriteLine("\\>钢筋强度等级：  \\ HRB{0,3}\\\\", IS0);
            }else{
                sw8To9.WriteLine("\\>钢筋强度等级：  \\ R{0,3}\\\\", IS0);
            }
            sw8To9.WriteLine("\\>柱计算长度：\\ $l_0={0,7}mm$\\\\", LH0);
            sw8To9.WriteLine("\\>纵向钢筋截面积： \\ $A_{{s1}}={0,8:f1}mm^2$\\\\", AS1);
            sw8To9.WriteLine("\\>纵向钢筋截面积： \\ $A'_{{s1}}={0,8:f1}mm^2$\\\\", AS1B);
            sw8To9.WriteLine("\\end{tabbing}"); 

            sw8To9.WriteLine("2、加固信息\\\\");
            sw8To9.WriteLine("\\begin{tabbing}");
            sw8To9.WriteLine("\\hspace{{4em}}\\=\\ 加固后截面宽度：\\ $b_2={0,4}mm$\\\\",IB2);
            sw8To9.WriteLine("\\>加固后截面高度：  \\ $h_2={0,4}mm$\\\\", IH2);
            sw8To9.WriteLine("\\>加固受拉钢筋、受压钢筋合力点至砼近边距离：\\ $a_{{s2}}=a'_{{s2}}={0,3}mm$\\\\", IA);
            sw8To9.WriteLine("\\>加固混凝土强度等级：\\ C{0,2}\\\\", ICS);
            sw8To9.WriteLine("\\>加固用钢筋强度等级：  \\ HRB{0,3}\\\\", KSS);
            sw8To9.WriteLine("\\>加固用纵向受拉钢筋、受压钢筋截面积： \\ $A_{{s2}}=A'_{{s2}}={0,8:f1}mm^2$\\\\", AS);
            sw8To9.WriteLine("\\end{tabbing}");

            sw8To9.WriteLine("3、荷载和地震设防信息\\\\");
            sw8To9.WriteLine("\\begin{tabbing}");
            sw8To9.WriteLine("\\hspace{{4em}}\\=\\ 桥梁结构的重要性系数$\\gamma_0={0,4:f1}$,\\ 非抗震设计\\\\",GAM);
            swFromFil.WriteLine($" 桥梁结构的重要性系数γ0={GAM,3:f1},非抗震设计");
            sw8To9.WriteLine("\\>轴向压力$N={0,9:f2}kN$\\\\", ZL);
            sw8To9.WriteLine("\\>弯矩设计值$ M={0,7:f2}kN\\bullet m$\\\\", XM2);
            sw8To9.WriteLine("\\end{tabbing}");

            // Design strengths and moduli are looked up from the concrete and steel grades. The F*
            // values are in N/mm², and FY is simply the strengthening steel's value under a second
            // name.
            double Fc0 = Rallaren0.GETFCD(IC0);
            double Fcc = Rallaren0.GETFCD(ICS);
            double ES0 = Rallaren0.GETES(IS0);
            double ESS = Rallaren0.GETES(KSS);
            double FY0 = RcmTROS0.GETFSD(IS0);
            double FYB = RcmTROS0.GETFSD(KSS);
            double FY = FYB;
            double x = 0.0;

            double KSST = Rcmbm.CKMAX(ICS, KSS);
            double XU = 2 - KSST;

            sw8To9.WriteLine("五、计算系数\\\\");
            sw8To9.WriteLine("\\hspace{{2em}}1、原钢筋抗拉、抗压强度$f_{{sd1}}=f'_{{sd1}}={0,4:f0}N/mm^2$\\\\", FY0);
            sw8To9.WriteLine("\\hspace{{3.5em}}加固用钢筋抗拉、抗压强度$f_{{sd2}}=f'_{{sd2}}={0,4:f0}N/mm^2$\\\\", FYB);
            sw8To9.WriteLine("\\hspace{{3.5em}}原钢筋弹性模量$E_{{s1}}={0,9:f0}N/mm^2$\\\\", ES0);
            sw8To9.WriteLine("\\hspace{{3.5em}}加固用钢筋弹性模量$E_{{s2}}={0,9:f0}N/mm^2$\\\\", ESS);
            sw8To9.WriteLine("\\hspace{{2em}}2、原混凝土轴心抗压强度$f_{{cd1}}={0,4:f1}N/mm^2$\\\\", Fc0);
            sw8To9.WriteLine("\\hspace{{3.5em}}加固用混凝土轴心抗压强度$f_{{cd2}}={0,4:f1}N/mm^2$\\\\", Fcc);

            // The combined concrete strength is capped at 1.2 times the original strength. For
            // example, Fc0=13.8 and Fcc=18.4 give 0.5·(13.8+16.56)=15.18, which is below 16.56, so
            // no cap applies.
            double FFCC = 0.5 * (Fc0 + 0.9 * Fcc);
            swFromFil.WriteLine(" 新旧混凝土组合截面的轴心抗压强度Fcc=0.5(f_{{c1}}+0.9f_{{c2}})={0,5:f2}N/mm^2", FFCC);
            if (FFCC > 1.2 * Fc0)
            {
                FFCC = 1.2 * Fc0;
                swFromFil.WriteLine(" Fcc>1.2Fc1, 取Fcc=1.2f_{{c1}}={0,5:f2}N/mm^2", FFCC);
            }
            sw8To9.WriteLine("\\hspace{3.5em}新旧混凝土组合截面的轴心抗压强度\\\\");
            // Both the uncapped value and the adopted FFCC are printed, so the report shows
            // whether the cap applied.
            sw8To9.WriteLine("\\hspace{{3.5em}}$f_{{cc}}=0.5(f_{{c0}}+0.9f_{{c2}})={0,5:f2}N/mm^2$,\\ 取$f_{{cc}}={1,5:f2}N/mm^2\\leq 1.2f_{{c0}}$\\\\", 0.5 * (Fc0 + 0.9 * Fcc), FFCC);
            sw8To9.WriteLine("六、计算\\\\");

            double AC1 = 0.002 * IB2 * IH2;
            string TEXT = null;

            // A negative axial force stops the check with a message. Because the other branch
            // tests ZL >= 0, a NaN force takes neither branch, and TXT ends up null.
            if (ZL < 0)
            {
                sw8To9.WriteLine("压力应填正数！\\\\[9pt]");
                swFromFil.WriteLine(" 压力应填正数！");
                TEXT = "压力应填正数！";
                MessageBox.Show("压力应填正数！");
            }

            else if (ZL >= 0)
            {
                swFromFil.WriteLine(" 加固后承载力验算");
                sw8To9.WriteLine("加固后承载力验算\\\\[9pt]");
                swFromFil.WriteLine("（1）垂直于弯矩作用平面的截面复核");
                sw8To9.WriteLine("（1）垂直于弯矩作用平面的截面复核\\\\[9pt]");

                // The cast to double prevents integer division. For example, LH0=6000 on a 400×600
                // section gives 15.0, and that slenderness is used to look up φ.
                double Bzc = (double)LH0 / Math.Min(IB2, IH2);
                double PSL0 = Recpj1.GETRPHI(1, 1, Bzc);
                sw8To9.WriteLine("长细比$l_0/b_2={0,7}/{1,4}={2,6:f1},\\ \\varphi={3,5:f3}$\\\\[9pt]",LH0, IB2, Bzc, PSL0);
                swFromFil.WriteLine($" 长细比L0/b2={Bzc,7:f2}; φ={PSL0,7:f4}");

                double Acc1 = (float)(IB1 * IH1);
                swFromFil.WriteLine($" 原混凝土截面积Ac1={Acc1,9:f0}mm^2");
                sw8To9.WriteLine("原混凝土截面积$A_{{c1}}={0,9:f0}mm^2$\\\\[9pt]", Acc1);
                // The added concrete area is the enlarged area minus the original area, computed
                // in int arithmetic.
                double Acc2 = IB2 * IH2 - IB1 * IH1;
                swFromFil.WriteLine($" 新增混凝土截面积Ac2={Acc2,9:f0}mm^2");
                sw8To9.WriteLine("新增混凝土截面积$A_{{c2}}={0,9:f0}mm^2$\\\\[9pt]", Acc2);
                // The added concrete and added steel contribute only 80% of their strength. The
                // AS+AS term counts the new bars on both faces, because they are symmetric. NU is
                // in N, which is why it is divided by 1000 for printing.
                double NU = 0.9 * PSL0 * (Fc0 * Acc1 + FY0 * (AS1 + AS1B) + 0.8 * Fcc * Acc2 + 0.8 * FYB * (AS + AS));
                swFromFil.WriteLine($" Nu=0.9φ[Fcd1×Ac1+Fsd1×(As1+A's1)+0.8Fsd2×Ac2+0.8Fy×2As]={NU / 1000,9:f1}kN");
                sw8To9.WriteLine("$N_u=0.9\\varphi[f_{cd1}A_{c1}+f'_{sd1}A'_{s1}+0.8f_{cd2}A_{c2}+0.8f'_{sd2}A'_{s2}]$\\\\[9pt]");

                sw8To9.WriteLine("\\begin{small}");
                sw8To9.WriteLine("\\indent$=0.9\\times{0,5:f3}[{1,4:f1}\\times{2,9:f0}+{3,4:f0}\\times{4,7:f1}+0.8\\times{5,4:f1}\\times{6,9:f0}+0.8\\times{7,4:f0}\\times{8,7:f1}]$\\\\[9pt]", PSL0, Fc0, Acc1, FY0, AS1 + AS1B, Fcc, Acc2, FYB, AS + AS);
                sw8To9.WriteLine("\\end{small}");
                sw8To9.WriteLine("\\indent$={0,8:f2}kN$\\\\[9pt]", NU / 1000);

                string TEXT1 = $"φ={PSL0,5:f3}; Nu={NU / 1000,8:f2}kN";
                StaticParameter.TXT = TEXT1;
                // The factor 1000 converts γ0·N from kN to N so that it can be compared with NU.
                if (NU >= 1000 * GAM * ZL)
                {
                    swFromFil.WriteLine($" Nu≥γ0×Nd, 满足弯矩平面外承载力要求。");
                    sw8To9.WriteLine("$N_u\\geq \\gamma_0N$,\\ 满足弯矩平面外承载力要求。\\\\[9pt]");
                }

                else
                {
                    sw8To9.WriteLine("$N_u<\\gamma_0N$,\\ 不满足垂直于弯矩作用平面的承载力要求。\\\\[9pt]");
                    swFromFil.WriteLine($" Nu<γ0×Nd, 不满足弯矩平面外承载力要求。");
                    TEXT = $" Nu<γ0×Nd, 不满足弯矩平面外承载力要求。";
                    // If the out-of-plane check fails, the in-plane check is skipped entirely, and
                    // control goes to the shared close-down code with TEXT set.
                    goto Jump;
                }

                swFromFil.WriteLine(" （2）弯矩作用平面内的承载力复核");
                sw8To9.WriteLine("（2）弯矩作用平面内的承载力复核\\\\[9pt]");
                // n is the thickness added on each side of the original height. Integer division
                // truncates, so IH2=601 and IH1=400 give 100.
                int n = (IH2 - IH1) / 2;
                int IH01 = IH1 - IA1;
                int IH02 = IH2 - IA;
                // The effective depth is measured to the resultant of both tension layers,
                // weighted by their yield forces. The original bars lie IA1+n above the new face
                // and the new bars lie IA above it. For example, FY0=280, AS1=1000, IA1=40, n=100,
                // FYB=330, AS=800 and IA=40 give (39,200,000+9,504,000)/517,600≈94.1, so
                // H00=600−94.1=505.9.
                double H00 = IH2 - (FY0 * AS1 * (IA1 + n) + 0.9 * FYB * AS * IA) / (FY0 * AS1 + 0.9 * FYB * AS);
                swFromFil.WriteLine($" 加固后截面有效高度：");
                sw8To9.WriteLine("加固后截面有效高度：\\\\[9pt]");
                swFromFil.WriteLine($" h00=h2-[Fsd1×As1×(a_{{s1}}+hc)+0.9Fsd2×As2×a_{{s2}}]/{{Fsd1×As1+αs×Fsd2×As2}}={H00,7:f1}mm");
                sw8To9.WriteLine("$h_{00}=h_2-\\frac{f_{sd1}A_{s1}(a_{s1}+h_c)+0.9f_{sd2}A_{s2}a_{s2}}{f_{sd1}A_{s1}+\\alpha_sf_{sd2}A_{s2}}$\\\\[9pt]");
                sw8To9.WriteLine("$={0,4}-\\frac{{{1,5:f0}\\times{2,8:f1}\\times({3,3}+{4,3})+0.9\\times{5,5:f0}\\times{6,8:f1}\\times{7,4}}}{{{8,5:f0}\\times{9,8:f1}+0.9\\times{10,5:f0}\\times{11,8:f1} }}={12,7:f1}mm$\\\\[9pt]", IH2, FY0, AS1, IA1, n, FYB, AS, IA, FY0, AS1, FYB, AS, H00);

                swFromFil.WriteLine($" h02=h2-a_{{s2}}={IH2 - IA,5}mm");
                sw8To9.WriteLine("$h_{{02}}=h_2-a_{{s2}}={0,5}mm$\\\\[9pt]", IH2 - IA);

                // Multiplying kN·m by 1000 and dividing by kN gives e0 in mm. For example, M=120
                // and N=600 give 200 mm.
                double E0 = 1000.0 * XM2 / ZL;
                swFromFil.WriteLine($" 偏心距增大系数计算, 偏心距e_0=M_d/N_d=0.001×{XM2,7:f2}/{ZL,7:f2}={E0,8:f1}mm");
                sw8To9.WriteLine("偏心距增大系数计算,\\ 偏心距$e_0=M_d/N_d={0,7:f2}\\times10^3/{1,7:f2}={2,8:f1}mm$\\\\[9pt]", XM2, ZL, E0);


                double ETAS;
                // ψη is 1.1 when e0/h2 is at least 0.3 and 1.2 otherwise. The cast to float keeps
                // the ratio from being an integer division.
                if (E0 / (float)IH2 >= 0.3)
                {
                    ETAS = 1.1;
                    swFromFil.WriteLine($" 对称增大截面，且e0/h2={E0 / (float)IH2,6:f2}≥0.3, 取ψ_η=1.1");
                    sw8To9.WriteLine("对称形式增大截面，且$e_0/h_2={0,6:f2}\\geq 0.3$,\\ 取$\\psi_\\eta=1.1$\\\\[9pt]", E0 / (float)IH2);
                }
                else
                {
                    ETAS = 1.2;
                    swFromFil.WriteLine($" 非对称增大截面，且e0/h2={E0 / (float)IH2,6:f2}＜0.3, 取ψ_η=1.2");
                    sw8To9.WriteLine("非对称形式增大截面，且$e_0/h_2={0,6:f2}<0.3$,\\ 取$\\psi_\\eta=1.2$\\\\[9pt]", E0 / (float)IH2);
                }

                double XIJ = 1000.0 * ZL / (FFCC * IB2 * IH2);
                double XIJ1 = 0.2 + 2.7 * E0 / H00;
                // ζ1 is capped at 1.0. For example, e0=200 and H00=540 give 0.2+2.7·0.370=1.2, so
                // 1.0 is used.
                if (XIJ1 > 1)
                {
                    XIJ1 = 1.0;
                    swFromFil.WriteLine($" ζ1=0.2+2.7e0/h00=0.2+2.7×{E0,8:f1}/{H00,8:f1}={0.2 + 2.7 * E0 / H00,7:f2}>1,取$\\zeta_1=1.0");
                    sw8To9.WriteLine("$\\zeta_1=0.2+2.7e_0/h_{{00}}=0.2+2.7\\times{0,8:f1}/{1,8:f1}={2,7:f2}>1$,取$\\zeta_1=1.0$\\\\[9pt]", E0, H00, 0.2 + 2.7 * E0 / H00);
                }
                else
                {
                    swFromFil.WriteLine($" ζ1=0.2+2.7e0/h00=0.2+2.7×{E0,8:f1}/{H00,8:f1}={0.2 + 2.7 * E0 / H00,7:f2}");
                    sw8To9.WriteLine("$\\zeta_1=0.2+2.7e_0/h_{{00}}=0.2+2.7\\times{0,8:f1}/{1,8:f1}={2,7:f2}$\\\\[9pt]", E0, H00, 0.2 + 2.7 * E0 / H00);
                }

                double XIJ2 = 1.15 - 0.01 * (float)LH0 / H00;
                // ζ2 is logged with its uncapped value and only then reset to 1.0. For example,
                // LH0=6000 and H00=540 give 1.039, which becomes 1.0.
                if (XIJ2 > 1)
                {
                    swFromFil.WriteLine($" ζ2=1.15-0.01l_0/h00=1.15-0.01×{LH0,7}/{H00,8:f1}={XIJ2,7:f2}>1,取ζ2=1.0");
                    sw8To9.WriteLine("$\\zeta_2=1.15-0.01l_0/h_{{00}}=1.15-0.01\\times{0,7}/{1,8:f1}={2,7:f2}>1$,取$\\zeta_2=1.0$\\\\[9pt]", LH0, H00, XIJ2);
                    XIJ2 = 1.0;
                }
                else
                {
                    swFromFil.WriteLine($" ζ2=1.15-0.01l_0/h00=1.15-0.01×{LH0,7}/{H00,8:f1}={XIJ2,7:f2}");
                    sw8To9.WriteLine("$\\zeta_2=1.15-0.01l_0/h_{{00}}=1.15-0.01\\times{0,7}/{1,8:f1}={2,7:f2}$\\\\[9pt]", LH0, H00, XIJ2);
                }

                sw8To9.WriteLine("$\\eta=[1+\\frac{1}{1300e_0/h_{00}}(\\frac{l_0}{h_2})^2\\zeta_1\\zeta_2]\\psi_\\eta$\\\\[9pt]");

                float ZX = (float)LH0 / (float)IH2;
                // Multiplying by H00/1300/E0 equals dividing by 1300·e0/h00. For example,
                // l0/h2=10, ζ1=ζ2=1, H00=540, e0=200 and ψη=1.1 give (1+100·0.2077)·1.1≈1.328.
                double ETAETA = (1.0 + Math.Pow(ZX, 2) * XIJ1 * XIJ2 * H00 / 1300.0 / E0) * ETAS;
                sw8To9.WriteLine("$=[1+\\frac{{1}}{{1300\\times{0,7:f1}/{1,7:f1} }}(\\frac{{{2,7}}}{{{3,4}}})^2\\times{4,5:f2}\\times{5,5:f2}]\\times{6,5:f1}={7,5:f3}$\\\\[9pt]", E0, H00, LH0, IH2, XIJ1, XIJ2, ETAS, ETAETA);

                swFromFil.WriteLine($" η=[1+1/{{1300e_0/h00}}×(l_0/h2)^2ζ1ζ2]ψ_η={ETAETA,5:f3}");

                swFromFil.WriteLine($" 大小偏心初步判定");
                sw8To9.WriteLine("大小偏心初步判定\\\\[9pt]");

                double E = ETAETA * E0;

                swFromFil.WriteLine($" η×e0={E,8:f1}mm, 0.3h00={0.3 * H00,7:f1}mm");

                // This large-or-small eccentricity label only goes into the report. The later
                // solution path is chosen by the KEY returned from SIGSANDK, not by this test.
                if (E > 0.3 * H00)
                {
                    sw8To9.WriteLine("$\\eta e_0={0,5:f3}\\times{1,7:f1}={2,8:f1}mm>0.3h_{{00}}=0.3\\times{3,7:f1}={4,7:f1}mm$\\\\[9pt]", ETAETA, E0, E, H00, 0.3 * H00);
                    swFromFil.WriteLine($" 初步判定为大偏心受压。");
                    sw8To9.WriteLine("初步判定为大偏心受压。\\\\[9pt]");
                }
                else
                {
                    sw8To9.WriteLine("$\\eta e_0={0,5:f3}\\times{1,7:f1}={2,8:f1}mm\\leq 0.3h_{{00}}=0.3\\times{3,7:f1}={4,7:f1}mm$\\\\[9pt]", ETAETA, E0, E, H00, 0.3 * H00);
                    swFromFil.WriteLine($" 初步判定为小偏心受压。");
                    sw8To9.WriteLine("初步判定为小偏心受压。\\\\[9pt]");
                }

                // IH2/2 is integer division, so an odd height loses half a millimetre. es is the
                // distance from the load to the new tension bars.
                double ES = E + IH2 / 2 - IA;
                swFromFil.WriteLine($" 由CJJ/T239-2016式(5.3.2-5)");
                sw8To9.WriteLine("由CJJ/T239-2016式(5.3.2-5),\\ \\\\[9pt]");
                swFromFil.WriteLine($" es=η×e0+h2/2-a_{{s2}}={E,7:f1}+{IH2,4}/2-{IA,3}={ES,8:f1}mm");
                sw8To9.WriteLine("$e_s=\\eta e_0+h_2/2-a_{{s2}}={0,7:f1}+{1,4}/2-{2,3}={3,8:f1}mm$\\\\[9pt]", E, IH2, IA, ES);
                double MK = 1000000 * XM2;
                MK = E * MK;

                sw8To9.WriteLine("2、计算$x$三次方程系数\\\\[9pt]");
                // A is the coefficient of x³. The cubic is A·x³+B·x²+C·x+D=0, built from force and
                // moment equilibrium with the bar stresses written in terms of x.
                double AA = 0.5 * FFCC * IB2;
                sw8To9.WriteLine("$A=0.5f_{{cc}}b_2=0.5\\times{0,5:f2}\\times{1,4}={2,9:f0}$\\\\[9pt]", FFCC, IB2, AA);
                double BB = FFCC * IB2 * (ES - H00);
                sw8To9.WriteLine("$B=f_{{cc}}b_2(e_s-h_{{00}})={0,5:f2}\\times{1,4}\\times({2,8:f1}-{3,8:f1})={4,11:f0}$\\\\[9pt]", FFCC, IB2, ES, H00, BB);
                sw8To9.WriteLine("$C=\\alpha_sf'_{sd2}A'_{s2}(e_s-h_{02}+a'_{s2})+f'_{sd1}A'_{s1}(e_s-h_{02}+h'_c+a'_{s1})$\\\\[9pt]");
                sw8To9.WriteLine("\\indent$+\\epsilon_{cu}[\\alpha_sA_{s2}E_{s2}e_s+A_{s1}E_{s1}(e_s-a_{s1}-h_c+a_{s2})]$\\\\[9pt]");

                // In CC1 and CC2, 0.9 is the α_s factor on the new steel and 0.0033 is ε_cu,
                // matching the LaTeX formula printed just above. CC1 holds the yielded
                // compression-bar moments and CC2 holds the strain-dependent tension-bar terms.
                double CC1 = 0.9 * FYB * AS * (ES - IH02 + IA) + FY0 * AS1B * (ES - IH02 + n + IA1B);
                double CC2 = 0.0033 * (0.9 * AS * ESS * ES + AS1 * ES0 * (ES - IA1 - n + IA));
                double CC = CC1 + CC2;
                sw8To9.WriteLine("$=0.9\\times{0,5:f0}\\times{1,7:f1}\\times({2,7:f1}-{3,4}+{4,3})+{5,5:f0}\\times{6,7:f1}\\times({7,7:f1}-{8,4}+{9,3}+{10,3})$\\\\[9pt]", FYB, AS, ES, IH02, IA, FY0, AS1B, ES, IH02, n, IA1B);
                sw8To9.WriteLine("$+0.0033\\times[0.9\\times{0,7:f1}\\times{1,9:f0}\\times{2,7:f1}+{3,7:f1}\\times{4,9:f0}\\times({5,7:f1}-{6,4}-{7,4}+{8,3})]$\\\\[9pt]", AS, ESS, ES, AS1, ES0, ES, IA1, n, IA);
                sw8To9.WriteLine("$={0,15:f0}$\\\\[9pt]", CC);
                double Dd1 = 0.8 * 0.9 * 0.0033 * AS * ESS * IH01 * ES;
                double Dd2 = 0.8 * 0.0033 * (IH01 + n) * ES0 * AS1 * (n + IA1 - IA - ES);
                double D1D1 = -Dd1 + Dd2;
                sw8To9.WriteLine("$D=-0.8\\alpha_s\\epsilon_{cu}A_{s2}E_{S2}h_{01}e_s+0.8\\epsilon_{cu}(h_{01}+h'_c)E_{s1}A_{s1}(h_c+a_{s1}-a_{s2}-e_s)$\\\\[9pt]");
                sw8To9.WriteLine("$=-0.8\\times0.9\\times0.0033\\times{0,7:f1}\\times{1,9:f0}\\times{2,4}\\times{3,7:f1}$\\\\[9pt]", AS, ESS, IH01, ES);
                sw8To9.WriteLine("$+0.8\\times0.0033\\times({0,4}+{1,3})\\times{2,9:f0}\\times{3,7:f1}\\times({4,4}+{5,3}-{6,3}-{7,8:f1})$\\\\[9pt]", IH01, n, ES0, AS1, n, IA1, IA, ES);
                sw8To9.WriteLine("$={0,20:f0}$\\\\[9pt]", D1D1);
                // Dividing by AA makes the cubic monic, with B, C and D overwritten in place. The
                // KEY branches below reuse this normalized BB without recomputing it.
                D1D1 = D1D1 / AA;
                CC = CC / AA;
                BB = BB / AA;
                sw8To9.WriteLine("规一化得$A=1,\\ B={0,8:f1},\\ C={1,12:f1},\\ D={2,12:f1}$\\\\[9pt]", BB, CC, D1D1);

                // The root search scans x upward in 1 mm steps from IA+1 to IA+15000. The first
                // sample only stores f(x) in XA.
                double TEST1 = 1;
                double X1 = IA;
                int NT = 1;

                double XA = 0.0;
                double SIGS1 = 0.0;
                double SIGS2 = 0.0;

                do
                {
                    double XB = X1 + NT * TEST1;

                    if (NT == 1)
                    {
                        XA = Math.Pow(XB, 3) + BB * XB * XB + CC * XB + D1D1;
                    }

                    else if (NT > 1)
                    {
                        double AD1 = Math.Pow(XB, 3) + BB * XB * XB + CC * XB + D1D1;

                        // The scan stops either on a near-zero value or on a sign change between
                        // the previous and current sample. In the sign-change case x is the
                        // midpoint XB−0.5. For example, if f(57)>0 and f(58)<0, then x=57.5. If
                        // neither happens within 15000 steps, x keeps its previous value.
                        if (Math.Abs(AD1) < 0.01)
                        {
                            x = XB;
                            swFromFil.WriteLine($" 求解三次方程结束x={x,7:f1}mm");
                            break;
                        }

                        else if (XA * AD1 < 0)
                        {
                            x = XB - 0.5;
                            swFromFil.WriteLine($" 求解三次方程结束x={x,7:f1}mm");
                            break;
                        }

                        else
                        {
                            XA = AD1;
                        }

                    }
                    NT = NT + 1;
                }

                while (NT < 15001);

                // Both writers are closed so that their buffered text is flushed, and because
                // SIGSANDK opens the same two files with its own FileStreams. A FileStream opened
                // for writing shares only read access, so a writer left open here would block that
                // second open.
                swFromFil.Close();
                sw8To9.WriteLine("3、求解三次方程得$x={0,8:f1}mm$\\\\[9pt]", x);
                sw8To9.Close();
                // The argument order means σs2 is bounded by ±FYB, since FY equals FYB, and σs1 is
                // bounded by ±FY0. The first-pass stresses are kept in SIGS and SIGS0 for the
                // later comparison.
                SIGSANDK(FYB, FY0, FY, IH02, IH01, n, x, out int KEY, out double SIGS, out double SIGS0);
                // The files are reopened in append mode so that the report continues after the
                // text SIGSANDK has just written.
                FILE1 = System.IO.File.Open("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
                sw8To9 = new StreamWriter(FILE1, System.Text.Encoding.GetEncoding("GB2312"));
                FILE = System.IO.File.Open("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
                swFromFil = new StreamWriter(FILE);
                swFromFil.WriteLine($" 确定作用力远侧钢筋应力σs2={SIGS,6:f1}, σs1={SIGS0,6:f1}N/mm^2");
                sw8To9.WriteLine("确定作用力远侧钢筋应力$\\sigma_{{s2}}={0,6:f1},\\ \\sigma_{{s1}}={1,6:f1}N/mm^2$\\\\[9pt]", SIGS, SIGS0);

                // KEY is 1 when only the new-steel stress σs2 was capped, and 2 or more when the
                // original-steel stress σs1 was capped. KEY is 0 when neither was capped.
                if (KEY == 1)
                {
                    // With σs2 at its cap, the new tension bar's strain term drops out. C keeps
                    // only the original bars' strain term, and D loses its Dd1 part. B is
                    // unchanged.
                    CC2 = 0.9 * FYB * AS * (ES - IH02 + IA) + FY0 * AS1B * (ES - IH02 + n + IA1B) + 0.0033 * AS1 * ES0 * (ES - IA1 - n + IA);
                    sw8To9.WriteLine("$=0.9\\times{0,5:f0}\\times{1,7:f1}\\times({2,7:f1}-{3,4}+{4,3})+{5,5:f0}\\times{6,7:f1}\\times({7,7:f1}-{8,4}+{9,3}+{10,3})$\\\\[9pt]", FYB, AS, ES, IH02, IA, FY0, AS1B, ES, IH02, n, IA1B);
                    sw8To9.WriteLine("$+0.0033\\times{0,7:f1}\\times{1,9:f0}\\times({2,7:f1}-{3,4}-{4,4}+{5,3})={6,15:f0}$\\\\[9pt]", AS1, ES0, ES, IA1, n, IA, CC2);
                    sw8To9.WriteLine("$D=0.8\\epsilon_{cu}(h_{01}+h'_c)E_{s1}A_{s1}(h_c+a_{s1}-a_{s2}-e_s)$\\\\[9pt]");
                    D1D1 = 0.8 * 0.0033 * (IH01 + n) * ES0 * AS1 * (n + IA1 - IA - ES);
                    sw8To9.WriteLine("$=0.8\\times0.0033\\times({0,4}+{1,3})\\times{2,9:f0}\\times{3,7:f1}\\times({4,4}+{5,3}-{6,3}-{7,8:f1})$\\\\[9pt]", IH01, n, ES0, AS1, n, IA1, IA, ES);
                    sw8To9.WriteLine("$={0,20:f0}$\\\\[9pt]", D1D1);
                    D1D1 = D1D1 / AA;
                    CC = CC2 / AA;
                    sw8To9.WriteLine("规一化得$A=1,\\ B={0,8:f1},\\ C={1,12:f1},\\ D={2,12:f1}$\\\\[9pt]", BB, CC, D1D1);

                    // The same 1 mm scan as above is repeated on the new cubic, with the same
                    // stopping rules.
                    TEST1 = 1;
                    X1 = IA;
                    NT = 1;

                    do
                    {
                        double XB = X1 + NT * TEST1;
                        if (NT == 1)
                        {
                            XA = Math.Pow(XB, 3) + BB * XB * XB + CC * XB + D1D1;
                        }
                        else if (NT > 1)
                        {
                            double AD1 = Math.Pow(XB, 3) + BB * XB * XB + CC * XB + D1D1;

                            if (Math.Abs(AD1) < 0.01)
                            {
                                x = XB;
                                swFromFil.WriteLine($" 求解结束x={x,7:f1}mm");
                                break;
                            }
                            else if (XA * AD1 < 0)
                            {
                                x = XB - 0.5;
                                swFromFil.WriteLine($" 求解结束x={x,7:f1}mm");
                                break;
                            }
                            else
                            {
                                XA = AD1;
                            }
                        }
                        NT = NT + 1;
                    }

                    while (NT < 15001);

                    sw8To9.WriteLine("3、求解三次方程得$x={0,8:f1}mm$\\\\[9pt]", x);
                    sw8To9.Close();
                    swFromFil.Close();
                    // The writers are closed again before the stress check on the new x. Its
                    // results replace SIGS and SIGS0, and these are the values used in the final
                    // capacity.
                    SIGSANDK(FYB, FY0, FY, IH02, IH01, n, x, out KEY, out SIGS, out SIGS0);
                    FILE1 = System.IO.File.Open("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
                    sw8To9 = new StreamWriter(FILE1, System.Text.Encoding.GetEncoding("GB2312"));
                    FILE = System.IO.File.Open("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
                    swFromFil = new StreamWriter(FILE);
                    swFromFil.WriteLine($" 确定作用力远侧钢筋应力σs2={SIGS,6:f1}, σs1={SIGS0,6:f1}N/mm^2");
                    sw8To9.WriteLine("确定作用力远侧钢筋应力$\\sigma_{{s2}}={0,6:f1},\\ \\sigma_{{s1}}={1,6:f1}N/mm^2$\\\\[9pt]", SIGS, SIGS0);

                    SIGS1 = SIGS0;
                    SIGS2 = SIGS;

                }

                else if (KEY >= 2)
                {
                    // With σs1 capped, both tension layers are treated at their design strengths.
                    // This reduces equilibrium to a monic quadratic x²+Bx+C=0 that reuses the
                    // normalized B.
                    sw8To9.WriteLine("$C=f'_{sd1}A'_{s1}(e_s-h_{02}+h'_c+a'_{s1})+\\alpha_sf'_{sd2}A'_{s2}(e_s-h_{02}+a'_{s2})$\\\\[9pt]");
                    sw8To9.WriteLine("$+f_{sd1}A_{s1}(h_c+a_{s1}-a_{s2}-e_s)-\\alpha_sf_{sd2}A_{s2}e_s$\\\\[9pt]");
                    CC1 = FY0 * AS1B * (ES - IH2 + IA1B + IA + n) + 0.9 * FYB * AS * (ES - IH02 + IA) + FY0 * AS1 * (n + IA1 - IA - ES) - 0.9 * FYB * AS * ES;
                    sw8To9.WriteLine("$={0,5:f0}\\times{1,7:f1}\\times({2,7:f1}-{3,4}+{4,3}+{5,3})+0.9\\times{6,5:f0}\\times{7,7:f1}\\times({8,7:f1}-{9,4}+{10,3})$\\\\[9pt]", FY0, AS1B, ES, IH02, n, IA1B, FYB, AS, ES, IH02, IA);
                    sw8To9.WriteLine("$+{0,5:f0}\\times{1,7:f1}\\times({2,4}+{3,3}-{4,3}-{5,8:f1})-0.9\\times{6,5:f0}\\times{7,7:f1}\\times{8,7:f1})$\\\\[9pt]", FY0, AS1, n, IA1, IA, ES, FYB, AS, ES);
                    sw8To9.WriteLine("$={0,15:f0}$\\\\[9pt]", CC1);
                    CC = CC1 / AA;
                    sw8To9.WriteLine("规一化得$A=1,\\ B={0,8:f1},\\ C={1,12:f1}$\\\\[9pt]", BB, CC);

                    // When the discriminant is positive, the larger root is taken. Otherwise the
                    // method jumps to L2 with an error text and computes no capacity.
                    double DD = BB * BB - 4.0 * CC;

                    if (DD > 0)
                    {
                        x = (-BB + Math.Sqrt(DD)) / 2.0;
                        sw8To9.WriteLine("由CJJ/T239-2016式(5.3.2-1),\\ 式(5.3.2-2)得$x={0,7:f1}mm$\\\\[9pt]", x);
                    }

                    else
                    {
                        swFromFil.WriteLine($" x的二次方程根号下数小于0！求解失败");
                        TEXT = $"x的二次方程根号下数小于0！求解失败";
                        goto L2;
                    }
                    swFromFil.Close();
                    sw8To9.Close();

                    // The outputs go into SIGS2 and SIGS1 so that SIGS and SIGS0 still hold the
                    // first-pass stresses for the comparison below. The KEY returned here is not
                    // read again.
                    SIGSANDK(FYB, FY0, FY, IH02, IH01, n, x, out KEY, out SIGS2, out SIGS1);
                    FILE1 = System.IO.File.Open("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
                    sw8To9 = new StreamWriter(FILE1, System.Text.Encoding.GetEncoding("GB2312"));
                    FILE = System.IO.File.Open("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
                    swFromFil = new StreamWriter(FILE);

                    sw8To9.WriteLine("再次确定作用力远侧钢筋应力$\\sigma_{{s2}}={0,6:f1},\\ \\sigma_{{s1}}={1,6:f1}N/mm^2$\\\\[9pt]", SIGS2, SIGS1);

                    // If both stresses moved by less than 0.1 N/mm², the quadratic root stands.
                    // Otherwise C is rebuilt once with the computed stresses in place of the yield
                    // values.
                    if (Math.Abs(SIGS2 - SIGS) < 0.1 && Math.Abs(SIGS1 - SIGS0) < 0.1)
                    {
                        sw8To9.WriteLine("钢筋应力与上次求出的相同，不需重新计算\\\\[9pt]");
                    }

                    else
                    {
                        sw8To9.WriteLine("钢筋应力与上次求出的不同，重新计算\\\\[9pt]");
                        sw8To9.WriteLine("$C=f'_{sd1}A'_{s1}(e_s-h_{02}+h'_c+a'_{s1})+\\alpha_sf'_{sd2}A'_{s2}(e_s-h_{02}+a'_{s2})$\\\\[9pt]");
                        sw8To9.WriteLine("$+\\sigma_{s1}A_{s1}(h_c+a_{s1}-a_{s2}-e_s)-\\alpha_s\\sigma_{s2}A_{s2}e_s$\\\\[9pt]");
                        // DD is reused first for the new constant term C and then for the
                        // discriminant. Only this one re-solve happens, and the stresses are not
                        // checked again afterwards.
                        DD = FY0 * AS1B * (ES - IH2 + IA1B + IA + n) + 0.9 * FYB * AS * (ES - IH02 + IA) + SIGS1 * AS1 * (n + IA1 - IA - ES) - 0.9 * SIGS2 * AS * ES;
                        sw8To9.WriteLine("$={0,5:f0}\\times{1,7:f1}\\times({2,7:f1}-{3,4}+{4,3}+{5,3})+0.9\\times{6,5:f0}\\times{7,7:f1}\\times({8,7:f1}-{9,4}+{10,3})$\\\\[9pt]", FY0, AS1B, ES, IH02, n, IA1B, FYB, AS, ES, IH02, IA);
                        sw8To9.WriteLine("$+{0,7:f1}\\times{1,7:f1}\\times({2,4}+{3,3}-{4,3}-{5,8:f1})-0.9\\times{6,7:f1}\\times{7,7:f1}\\times{8,7:f1}$\\\\[9pt]", SIGS1, AS1, n, IA1, IA, ES, SIGS2, AS, ES);
                        sw8To9.WriteLine("$={0,15:f0}$\\\\[9pt]", DD);
                        DD = DD / AA;
                        sw8To9.WriteLine("规一化得$A=1,\\ B={0,8:f1},\\ C={1,12:f1}$\\\\[9pt]", BB, DD);
                        DD = BB * BB - 4.0 * DD;

                        if (DD > 0)
                        {
                            x = (-BB + Math.Sqrt(DD)) / 2.0;
                            sw8To9.WriteLine("由CJJ/T239-2016式(5.3.2-1),\\ 式(5.3.2-2)得$x={0,7:f1}mm$\\\\[9pt]", x);
                        }
                        else
                        {
                            swFromFil.WriteLine($" x的二次方程根号下数小于0！求解失败");
                            TEXT = $"x的二次方程根号下数小于0！求解失败";
                            goto L2;
                        }
                    }

                }
                else if (KEY == 0)
                {
                    // No cap applied, so the first-pass stresses and the x from the first cubic
                    // are used directly.
                    SIGS1 = SIGS0;
                    SIGS2 = SIGS;
                }

                swFromFil.WriteLine($" 按CJJ/T239-2016式(5.3.2-1)计算Nu");
                sw8To9.WriteLine("按CJJ/T239-2016式(5.3.2-1)计算$N_u$\\\\[9pt]");

                sw8To9.WriteLine("$N_u=f_{cc}b_2x+f'_{sd1}A'_{s1}+\\alpha_sf'_{sd2}A'_{s2}-\\sigma_{s1}A_{s1}-\\alpha_s\\sigma_{s2}A_{s2}$\\\\[9pt]");
                // Bars in compression count at full design strength, while tension-side bars are
                // reduced by their signed stresses. A positive σ, which occurs when x < 0.8·h0,
                // lowers Nu.
                NU = FFCC * IB2 * x + FY0 * AS1B + 0.9 * FY * AS - SIGS1 * AS1 - 0.9 * SIGS2 * AS;
                sw8To9.WriteLine("$={0,5:f2}\\times{1,4}\\times{2,7:f1}+{3,5:f0}\\times{4,7:f1}+0.9\\times{5,5:f0}\\times{6,7:f1}-{7,7:f1}\\times{8,7:f1}$\\\\[9pt]", FFCC, IB2, x, FY0, AS1B, FY, AS, SIGS1, AS1);
                sw8To9.WriteLine("$-0.9\\times{0,7:f1}\\times{1,7:f1}={2,12:f1}kN$\\\\[9pt]", SIGS2, AS, NU / 1000);

                // As in the out-of-plane check, γ0·N is converted from kN to N before comparison.
                // TEXT gets the one-line summary that ends up in TXT.
                if (NU >= 1000 * GAM * ZL)
                {
                    sw8To9.WriteLine("$N_u={0,7:f1}kN\\geq \\gamma_0 N_d={1,3:f1}\\times{2,7:f2}={3,7:f2}kN$,\\ 满足要求。\\\\[9pt]", NU / 1000, GAM, ZL, GAM * ZL);
                    swFromFil.WriteLine($" Nu={NU / 1000,7:f1}kN＞γ0×Nd={GAM,3:f1}×{ZL,7:f2}={GAM * ZL,7:f2}kN, 满足要求。");
                    TEXT = $"x={x,6:f1}mm, Nu={NU / 1000,7:f1}kN≥γ0×Nd={GAM * ZL,7:f2}kN,满足要求。";
                }
                else
                {
                    sw8To9.WriteLine("$N_u={0,7:f1}kN<\\gamma_0 N_d={1,3:f1}\\times{2,7:f2}={3,7:f2}kN$,\\ 不满足要求。\\\\[9pt]", NU / 1000, GAM, ZL, GAM * ZL);
                    swFromFil.WriteLine($" Nu={NU / 1000,7:f1}kN<γ0×Nd={GAM,3:f1}×{ZL,7:f2}={GAM * ZL,7:f2}kN, 不满足要求。");
                    TEXT = $"x={x,6:f1}mm, Nu={NU / 1000,7:f1}kN＜γ0×Nd={GAM * ZL,7:f2}kN,不满足要求。";
                }

            // This label is where a failed out-of-plane check lands. That path and the
            // negative-force path both fall through to the close-down code below.
            Jump:;
            }

            // TEXT overwrites the φ and Nu text stored earlier. Both writers must be open at this
            // point, which holds on every path that reaches it.
            StaticParameter.TXT = TEXT;
            swFromFil.Close();
            sw8To9.WriteLine("\\end{document}");
            sw8To9.Close();
            // Returning here prevents the close-down code under L2 from running a second time on
            // already closed writers.
            return;
        // This label is reached only from the discriminant failures. Both writers are open when
        // control jumps here, so they are closed the same way as above.
        L2:;

            StaticParameter.TXT = TEXT;
            swFromFil.Close();
            sw8To9.WriteLine("\\end{document}");
            sw8To9.Close();
        }
        // ----------------------------------------------
        public static void SIGSANDK(double FY, double FY0, double FYB, double H0, int IH01, int IHC, double X, out int KEY, out double SIGS, out double SIGS0)
        {
            // Computes the strain-compatible stresses in the new bars (σs2, against depth H0) and
            // in the original bars (σs1, against IH01+IHC) for a given x, and caps each at its
            // design strength. KEY reports which stress was capped. This opens both report files
            // for appending, so the caller must hold neither open. The text8.tex writer receives
            // no lines.
            System.IO.FileStream FILE0 = new System.IO.FileStream("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            KEY = 0;

            System.IO.FileStream FILE1 = new System.IO.FileStream("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            StreamWriter sw8To9 = new StreamWriter(FILE1, System.Text.Encoding.GetEncoding("GB2312"));
            StreamWriter swFromFil = new StreamWriter(FILE0);

            sw8To9.WriteLine("$\\sigma_{s2}=(\\frac{0.8h_{02}}{x}-1)E_{s2}\\epsilon_{cu}$");
            // The factor 660 stands for E_s·ε_cu in the printed formula and is fixed, whatever
            // moduli the caller uses. For example, H0=560 and X=300 give (1.493−1)·660≈325.6
            // N/mm².
            SIGS = (0.8 * H0 / X - 1.0) * 660.0;
            sw8To9.WriteLine("$=(\\frac{{0.8\\times{0,5:f0} }}{{{1,7:f1} }}-1)\\times660={2,8:f1}MPa$", H0, X, SIGS);

            // Tension is positive and compression negative. σs2 is limited to the range −FYB to
            // FY, and capping it sets KEY to 1.
            if (SIGS < -FYB)
            {
                SIGS = -FYB;
                KEY = 1;
                sw8To9.WriteLine(",\\ 取$\\sigma_{{s2}}={0,8:f0}MPa$\\\\[9pt]", SIGS);
            }

            else if (SIGS > FY)
            {
                SIGS = FY;
                KEY = 1;
                sw8To9.WriteLine(",\\ 取$\\sigma_{{s2}}={0,8:f0}MPa$\\\\[9pt]", SIGS);

            }

            else
            {
                sw8To9.WriteLine("\\\\[9pt]");
            }
            sw8To9.WriteLine("$\\sigma_{s1}=(\\frac{0.8(h_{01}+h'_c)}{x}-1)E_{s1}\\epsilon_{cu}$\\\\[9pt]");
            // σs1 uses the original bars' depth from the new compression face, which is IH01 plus
            // the added thickness IHC.
            SIGS0 = (0.8f * (IH01 + IHC) / X - 1) * 660;
            sw8To9.WriteLine("$=(\\frac{{0.8\\times{0,4}}}{{{1,7:f1} }}-1)\\times660={2,8:f1}MPa$", IH01 + IHC, X, SIGS0);

            // Capping σs1 sets KEY to 2, which overrides a 1 set above. That sends the caller to
            // the quadratic branch even when both stresses were capped.
            if (SIGS0 < -FY0)
            {
                SIGS0 = -FY0;
                KEY = 2;
                sw8To9.WriteLine(",\\ 取$\\sigma_{{s1}}={0,8:f0}MPa$\\\\[9pt]", SIGS0);
            }

            else if (SIGS0 > FY0)
            {
                SIGS0 = FY0;
                KEY = 2;
                sw8To9.WriteLine(",\\ 取$\\sigma_{{s1}}={0,8:f0}MPa$\\\\[9pt]", SIGS0);
            }

            else
            {
                sw8To9.WriteLine("\\\\[9pt]");
            }
            sw8To9.Close();
            swFromFil.Close();
        }
    }
}

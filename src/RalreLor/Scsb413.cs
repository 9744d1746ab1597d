/*
 * Checks the bending capacity of a reinforced concrete beam strengthened with bonded steel angles.
 * It writes the working as a LaTeX report to temp9.tex and a short plain summary to text8.tex.
 * SCSB413 takes the section sizes, material codes, bar areas and preload moment, and looks up
 * strengths and section data through helper classes. It then prints the inputs, the coefficients,
 * the original capacity, the compression depth x with the angle factor ψ_sp, the strengthened
 * moment, any seismic reduction and the bond extension length. The one-line result, or an error
 * text, is left in StaticParameter.TXT for the caller.
 */
using System;
using System.IO;

namespace RalreLor
{
    /// <summary>
    /// Holds the single static routine SCSB413 and keeps no state between calls.
    /// </summary>
    internal class Scsb413
    {
        /// <summary>
        /// Sizes IB, IH, IBF, IHF, IA and IAB are in mm, areas AS, ASB and ASPB in mm², and the
        /// preload XM0 in kN·m. ICS and ISS are concrete and bar grade numbers, and IQH picks the
        /// angle grade from 1 to 5. JSS is handed to WRGTLFPY for the angle section, and KDZ with
        /// LABC switch the seismic branches. Results go to the two files and StaticParameter.TXT,
        /// not to a return value.
        /// </summary>
        public static void SCSB413(int KEYID, string NMGJ, int IB, int IH, int IBF, int IHF, int IA, int IAB, int ICS, int ISS, int JSS, int KDP, int KDZ, int LABC, int IQH, double AS, double ASB, double ASPB, double XM0)
        {
            int I=0, I1=0, II=0, M=0, N=0, S=0, X=0;
            double HF1=0, XXX=0, XXX0=0, DELTM=0, EPSP0=0, FBD=0, XIC=0, RO0=0, RES=0, FPP=0, A3PP=0, T3PP=0, FMPY=0, HCF=0, GAMRE=0, XJGMU0=0;
            // HFT and ICG are double copies of IHF and ICS for the helper calls that take doubles.
            double HFT = IHF;
            double ICG = ICS;
            double FC0 = Rallaren0.GETFCD(ICS);
            double FY0 = Rallaren1.GETFY(ISS);
            // H0 is the effective depth of the original tension bars. HF1, set later, is the depth
            // to the angles; ξ uses H0 while ψ_sp uses HF1.
            double H0 = IH-IA;
            double ES0 = Rallaren0.GETES(ISS);
            // EP0 is the angle modulus E_sp in the ψ_sp strain ratio. ES0 from GETES is the bar
            // modulus, used only for the initial strain.
            double EP0 = 206000.0;
            double HA = IH;
            // In the seismic case with LABC up to 2 the concrete strength comes from GETFCMA
            // instead, and the report labels it f_cm rather than f_c0.
            if ((KDZ==1) && (LABC<=2))
            {
                FC0 = Bmmu0AB.GETFCMA(ICS);
            }
            // A1 is α1: 1.0 up to C50, 0.94 from C80, and linear in between. For example, ICS=65
            // gives 1.0-0.06*15/30=0.97.
            double A1;
            if (ICS <= 50)
            {
                A1 = 1.0;
            }
            else if (ICS >= 80)
            {
                A1 = 0.94;
            }
            else
            {
                A1 = 1.0-0.06*(ICS-50.0)/30.0;
            }
            // ESB0 is the balanced relative depth ξb used in the 0.85ξb over-reinforcement limit
            // further down.
            double ESB0 = Rcmbm.CKMAX(ICG, ISS);
            string TXT;
            string TITLEG = "粘角钢加固梁正截面受弯承载力复核";
            // The header is written before temp9.tex is opened in Append mode, so every section
            // below lands after it.
            Swritex.TEXHEAD2(DateTime.Now.Year,DateTime.Now.Month,DateTime.Now.Day, KEYID, NMGJ, TITLEG);
            I = IA;
            I1 = 0; 
            FileStream fsOpen7 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter swOpen7 = new StreamWriter(fsOpen7, System.Text.Encoding.GetEncoding("GB2312"));
            // text8.tex is opened with Create, so any earlier summary is discarded; every later
            // reopening uses Append.
            FileStream fsOpen8 = new FileStream(@"text8.tex", FileMode.Create, FileAccess.Write);
            StreamWriter swOpen8 = new StreamWriter(fsOpen8);
            swOpen7.WriteLine("四、输入信息\\\\");
            swOpen7.WriteLine("1、原构件信息\\\\");
            swOpen7.WriteLine(@"\begin{tabbing}");
            swOpen7.WriteLine(@"\hspace{{4em}}\= 截面宽度：\ $b={0,4}mm$\\", IB);
            swOpen7.WriteLine(@"\>截面高度：  \ $h={0,4}mm$\\", IH);
            swOpen7.WriteLine(@"\>截面受压翼缘宽度：\ $b'_f={0,4}mm$\\", IBF);
            swOpen7.WriteLine(@"\>截面受压翼缘高度：\ $h'_f={0,4}mm$\\", IHF);
            swOpen7.WriteLine(@"\>受拉钢筋合力点至砼近边距离：\ $a={0,3}mm$\\", IA);
            // The a' line is printed only when there is compression steel, meaning ASB above 0.1
            // mm².
            if (ASB > 0.1) {
                swOpen7.WriteLine(@"\>受压钢筋合力点至砼近边距离：\ $a'={0,3}mm$\\", IAB);
			}
            if (KDP == 1) {
                swOpen7.WriteLine(@"\>受拉钢筋排数：\ 1排\\");
			} else if (KDP == 2) {
                swOpen7.WriteLine(@"\>受拉钢筋排数：\ 2排\\");
			}
            swOpen7.WriteLine(@"\>混凝土强度等级：\ C{0,2}\\", ICS);
            // Grades up to 300 are labelled HPB and higher ones HRB.
            if (ISS <= 300) {
                swOpen7.WriteLine(@"\>钢筋强度等级：  \ HPB{0,3}\\", ISS);
			} else {
                swOpen7.WriteLine(@"\>钢筋强度等级：  \ HRB{0,3}\\", ISS);
			}
            swOpen7.WriteLine(@"\>受拉钢筋截面积：\ $A_s={0,7:F1}mm^2$\\", AS);
            swOpen7.WriteLine(@"\>受压钢筋截面积：\ $A'_s={0,7:F1}mm^2$\\", ASB);
            swOpen7.WriteLine(@"\end{tabbing}");
            swOpen7.WriteLine("2、加固信息\\\\");
            swOpen8.WriteLine(" b={0,5}mm, h={1,5}mm, b'f={2,5}mm, h'f={3,5}mm, a={4,3}mm, a'={5,3}mm", IB, IH, IBF, IHF, IA, IAB);
            // FPP is the angle design strength for grade IQH. It stands for both f_sp and f'_sp in
            // every formula below.
            FPP = Rallaren0.GETFA(IQH);
            swOpen7.WriteLine(@"\begin{tabbing}");
            if (IQH == 1) {
                swOpen7.WriteLine(@"\hspace{4em}\= 加固用型钢强度等级：  \ Q235\\");
			} else if (IQH == 2) {
                swOpen7.WriteLine(@"\hspace{4em}\= 加固用型钢强度等级：  \ Q345\\");
			} else if (IQH == 3) {
                swOpen7.WriteLine(@"\hspace{4em}\= 加固用型钢强度等级：  \ Q390\\");
			} else if (IQH == 4) {
                swOpen7.WriteLine(@"\hspace{4em}\= 加固用型钢强度等级：  \ Q420\\");
			} else if (IQH == 5) {
                swOpen7.WriteLine(@"\hspace{4em}\= 加固用型钢强度等级：  \ Q460\\");
			}
            swOpen7.WriteLine(@"\>梁顶配置受压型钢或角钢截面面积：\ $A'_{{sp}}={0,7:F2}mm^2$\\", ASPB);
            swOpen7.WriteLine(@"\end{tabbing}");
            swOpen7.WriteLine("3、荷载和地震设防信息\\\\");
            swOpen7.WriteLine(@"\begin{tabbing}");
            // Closing both writers flushes all text so far to disk before DEFMGRA runs, and they
            // are reopened for append right after. The same close-then-reopen pattern wraps
            // WRGTLFPY and BMMU0.
            swOpen8.Close();
            swOpen7.Close();
            // GAMRE is used only at the end, to divide the capacity when KDZ is 1.
            Scsc403.DEFMGRA(KDZ, LABC, 1, out GAMRE);
            fsOpen7 = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            swOpen7 = new StreamWriter(fsOpen7, System.Text.Encoding.GetEncoding("GB2312"));
            fsOpen8 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
            swOpen8 = new StreamWriter(fsOpen8);
            swOpen7.WriteLine(@"\>加固前原作用弯矩标准值:\ $M_0={0,7:F2}kN\bullet m$\\", XM0);
            if (XM0<0.1) {
                swOpen7.WriteLine(@"\hspace{2em}不考虑二次受力影响\\");
			}
            swOpen7.WriteLine(@"\end{tabbing}");
            swOpen7.WriteLine("五、计算系数\\\\");
            if ((KDZ == 1) && (LABC <= 2)) {
                swOpen7.WriteLine(@"\hspace{{2em}}1、混凝土弯曲抗压强度$f_{{cm}}={0,4:F1}N/mm^2$\\", FC0);
			} else {
                swOpen7.WriteLine(@"\hspace{{2em}}1、混凝土抗压强度$f_{{c0}}={0,4:F1}N/mm^2$\\", FC0);
			}
            swOpen7.WriteLine(@"\hspace{{2em}}2、钢筋抗拉、抗压强度$f_{{y}}=f'_{{y}}={0,4:F0}N/mm^2$\\", FY0);
            swOpen7.WriteLine(@"\hspace{{2em}}3、角钢强度设计值$f_{{py}}={0,4:F0}N/mm^2$\\", FPP);
            swOpen7.Close();
            swOpen8.Close();
            // WRGTLFPY returns the angle section data for JSS. S above zero marks a section that
            // does not exist; then all calculation is skipped and only the error text is passed
            // back.
            Callarel305.WRGTLFPY(JSS, out X, out T3PP, out FMPY, out HCF, out S);
            // II keeps X for the bond length formula, where the report prints it as t_sp.
            II = X;
            fsOpen7 = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            swOpen7 = new StreamWriter(fsOpen7, System.Text.Encoding.GetEncoding("GB2312"));
            fsOpen8 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
            swOpen8 = new StreamWriter(fsOpen8);
            if (S > 0) {
                TXT = "错误！调取了不存在的角钢型号！";
                StaticParameter.TXT = TXT;
			} else {
            // A3PP is printed as a_a, so HF1 = IH - A3PP is the depth to the angles. TSP0, twice
            // T3PP, is the A_sp used in every x and moment formula.
            A3PP = HCF-X;
            double TSP0 = 2.0*T3PP;
            HF1 = IH-A3PP;
            swOpen7.WriteLine(@"\hspace{{3.5em}}加固后截面高度$h_0=h-a_{{a}}={0,4}-{1,5:F1}={2,7:F1}mm$\\", IH, A3PP, HF1);
            swOpen7.WriteLine("六、计算\\\\");
            swOpen7.WriteLine(@"1、计算原梁受弯承载力\\[9pt]");
            swOpen8.Close();
            swOpen7.Close();
            // BMMU0 reports the unstrengthened capacity and returns it in XJGMU0 in N·mm, the base
            // for the percentage gain.
            Bmmu0.BMMU0(IA, IAB, IB, IH, IBF, HFT, ICS, ISS, out N, out M, AS, ASB, FC0, out XJGMU0);
            fsOpen7 = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            swOpen7 = new StreamWriter(fsOpen7, System.Text.Encoding.GetEncoding("GB2312"));
            fsOpen8 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
            swOpen8 = new StreamWriter(fsOpen8);
            swOpen7.WriteLine("2、计算加固梁受弯承载力\\\\[9pt]");
            // With a preload above 0.01 kN·m the initial strain of the tension bars is found.
            // ALFSP comes from CALALFF with the ratio PK = AS/(0.5·b·h).
            if (XM0 > 0.01) {
                double PK = AS/(0.5*IB*IH);
                double ALFSP = ScsbmF.CALALFF(1, PK);
                swOpen7.WriteLine(@"查GB50367-2013表9.2.9，得$\alpha_{{sp}}={0,5:F2}$\\[9pt]", ALFSP);
                // XM0 is scaled by 1e6 to N·mm. For example, ALFSP=1, XM0=100, ES0=200000, AS=1000
                // and H0=500 give 1e8/1e11 = 0.001, printed as 10.000×10^-4.
                EPSP0 = ALFSP*1.0e6*XM0/(ES0*AS*H0);
                swOpen7.WriteLine(@"$\epsilon_{sp,0}=\frac{\alpha_{sp}M_{0k}}{E_sA_sh_{01}}$");
                swOpen7.WriteLine(@"$=\frac{{{0,5:F2}\times{1,7:F2}\times10^6}}{{{2,8:F0}\times{3,7:F1}\times{4,4}}}={5,8:F3}\times10^{{-4}}$\\[9pt]", ALFSP, XM0, ES0, AS, IH-IA, 10000.0*EPSP0);
                swOpen8.WriteLine(" εsp0=αsp×M0k/(Es×As×h0)={0,10:F8}", EPSP0);
			} else {
                EPSP0 = 0.0;
                swOpen7.WriteLine(@"不考虑二次受力影响,\ 取$\epsilon_{sp,0}=0.0$\\[9pt]");
                swOpen8.WriteLine(" 不考虑二次受力影响, 取εsp0=0.0");
			}
            swOpen7.WriteLine(@"由《混凝土结构加固设计规范》GB50367-2013式(9.2.3-2),\ 先取$\psi_{sp}=1.0$\\[9pt]");
            // ψ_sp starts at 1.0, so the first x comes from force balance with full angle
            // strength.
            double PSPT = 1.0;
            // When KDZ is not 0, both the tension and compression angle terms are multiplied by
            // 0.8.
            if (KDZ == 0) {
                swOpen7.WriteLine(@"$x_0=\frac{\psi_{sp}f_{sp}A_{sp}+f_{y0}A_{s0}-f'_{y0}A'_{s0}-f'_{sp}A'_{sp}}{\alpha_1f_{c0}b}$\\[9pt]");
                XXX = (PSPT*FPP*TSP0+FY0*AS-FY0*ASB-FPP*ASPB)/(A1*FC0*IB);
                swOpen7.WriteLine(@"$\indent=\frac{{{0,5:F2}\times{1,4:F0}\times{2,9:F1}+{3,4:F0}\times{4,9:F1}-{5,4:F0}\times{6,9:F1}-{7,4:F0}\times{8,9:F1} }}{{{9,4:F2}\times{10,4:F1}\times{11,4}}}={12,7:F1}mm$\\[9pt]", PSPT, FPP, TSP0, FY0, AS, FY0, ASB, FPP, ASPB, A1, FC0, IB, XXX);
			} else {
                swOpen7.WriteLine(@"$x_0=\frac{0.8f_{sp}\psi_{sp}A_{sp}+f_{y0}A_{s0}-f'_{y0}A'_{s0}-0.8f'_{sp}A'_{sp}}{\alpha_1f_{c0}b}$\\[9pt]");
                XXX = (0.8*FPP*PSPT*TSP0+FY0*AS-FY0*ASB-0.8*FPP*ASPB)/(A1*FC0*IB);
                swOpen7.WriteLine(@"$=\frac{{0.8\times{0,4:F0}\times{1,5:F2}\times{2,7:F1}+{3,4:F0}\times{4,7:F1}-{5,4:F0}\times{6,7:F1}-0.8\times{7,4:F0}\times{8,7:F1} }}{{{9,4:F2}\times{10,4:F1}\times{11,4}}}$\\[9pt]", FPP, PSPT, TSP0, FY0, AS, FY0, ASB, FPP, ASPB, A1, FC0, IB);
                swOpen7.WriteLine(@"$={0,7:F1}mm$\\[9pt]", XXX);
			}
            // x is not taken below twice the compression cover IAB.
            if (XXX < 2.0*IAB) {
                XXX = 2.0*IAB;
                swOpen8.WriteLine(" x<2a'取x=2a'={0,7:F0}", XXX);
                swOpen7.WriteLine(@"$x<2a'$,\ 取$x=2a'={0,7:F0}mm$\\[9pt]", XXX);
			}
            swOpen7.WriteLine(@"由初次求得的$x$求$\psi_{sp0}$\\[9pt]");
            // RES is ψ_sp: 0.8·0.0033·h0/x minus 0.0033 minus the initial strain, over the yield
            // strain FPP/EP0. For example, HF1=560, x=400, EPSP0=0 and FPP=215 give
            // (0.003696-0.0033)/0.0010437 ≈ 0.38.
            if (KDZ <= 0) {
                swOpen7.WriteLine(@"$\psi_{sp0}=\frac{0.8\epsilon_{cu}h_0/x-\epsilon_{cu}-\epsilon_{sp,0}}{f_{sp}/E_{sp}}$\\[9pt]");
                RES = (0.8*0.0033*HF1/XXX-0.0033-EPSP0)/(FPP/EP0);
                swOpen7.WriteLine(@"\indent$=\frac{{0.8\times0.0033\times{0,6:F1}/{1,7:F1}-0.0033-{2,7:F3}\times10^{{-4}}}}{{{3,4:F0}/{4,8:F0} }}={5,8:F4}$\\[9pt]", HF1, XXX, EPSP0*10000.0, FPP, EP0, RES);
                swOpen8.WriteLine(" ψsp0=(0.8×0.0033×h0/x-0.0033-εsp0)/(Fpy/Esp)={0,8:F3}", RES);
			} else {
                swOpen7.WriteLine(@"$\psi_{sp0}=\frac{0.8\epsilon_{cu}h_0/x-\epsilon_{cu}-\epsilon_{sp,0}}{0.8f_{sp}/E_{sp}}$\\[9pt]");
                RES = (0.8*0.0033*HF1/XXX-0.0033-EPSP0)/(0.8*FPP/EP0);
                swOpen7.WriteLine(@"\indent$=\frac{{0.8\times0.0033\times{0,6:F1}/{1,7:F1}-0.0033-{2,7:F3}\times10^{{-4}}}}{{0.8\times{3,4:F0}/{4,8:F0} }}={5,8:F4}$\\[9pt]", HF1, XXX, EPSP0*10000.0, FPP, EP0, RES);
			}
            PSPT = RES;
            // ψ above 1 is cut to 1. That matches the starting assumption, so the first x stands.
            if (RES > 1.0) {
                swOpen7.WriteLine(@"$\psi_{sp0}>1$,\ 取$\psi_{sp}=1.0$\\[9pt]");
                PSPT = 1.0;
			}
            // The refinement is not a loop but at most three rounds: x1, then the midpoint x2 with
            // x3, then the midpoint x4. It stops as soon as two successive ψ values differ by 0.01
            // or less. ψ values from these rounds are not capped at 1.
            if (PSPT >= 1.0) {
                swOpen7.WriteLine(@"$\psi_{sp0}$与原假设的相同,\ $x$不必重算。\\[9pt]");
                XIC = XXX;
			} else {
                swOpen7.WriteLine(@"$\psi_{sp0}<1$与原假设的不相同,\ 下面重算$x$。\\[9pt]");
                if (KDZ <= 0) {
                    XXX0 = (PSPT*FPP*TSP0+FY0*AS-FY0*ASB-FPP*ASPB)/(A1*FC0*IB);
                    swOpen7.WriteLine(@"$x_1=\frac{{{0,7:F3}\times{1,4:F0}\times{2,7:F1}+{3,4:F0}\times{4,7:F1}-{5,4:F0}\times{6,7:F1}-{7,4:F0}\times{8,7:F1} }}{{{9,4:F2}\times{10,4:F1}\times{11,4}}}={12,7:F1}mm$\\[9pt]", PSPT, FPP, TSP0, FY0, AS, FY0, ASB, FPP, ASPB, A1, FC0, IB, XXX0);
				} else {
                    XXX0 = (PSPT*0.8*FPP*TSP0+FY0*AS-FY0*ASB-0.8*FPP*ASPB)/(A1*FC0*IB);
                    swOpen7.WriteLine(@"$x_1=\frac{{0.8\times{0,4:F0}\times{1,5:F3}\times{2,7:F1}+{3,4:F0}\times{4,7:F1}-{5,4:F0}\times{6,7:F1}-0.8\times{7,4:F0}\times{8,7:F1} }}{{{9,4:F2}\times{10,4:F1}\times{11,4}}}={12,7:F1}mm$\\[9pt]", FPP, PSPT, TSP0, FY0, AS, FY0, ASB, FPP, ASPB, A1, FC0, IB, XXX0);
				}
                swOpen7.WriteLine(@"由求得的$x$求$\psi_{sp}$\\[9pt]");
                if (KDZ <= 0) {
                    DELTM = (0.8*0.0033*HF1/XXX0-0.0033-EPSP0)/(FPP/EP0);
                    swOpen7.WriteLine(@"$\psi_{{sp1}}=\frac{{0.8\times0.0033\times{0,6:F1}/{1,9:F2}-0.0033-{2,6:F3}\times10^{{-4}}}}{{{3,4:F0}/{4,8:F0} }}$\\[9pt]", HF1, XXX0, EPSP0*10000.0, FPP, EP0);
                    swOpen7.WriteLine(@"$=\frac{{{0,8:F6}-0.0033-{1,8:F6} }}{{{2,4:F0}/{3,8:F0} }}={4,7:F4}$\\[9pt]", 0.8*0.0033*HF1/XXX0, EPSP0, FPP, EP0, DELTM);
				} else {
                    DELTM = (0.8*0.0033*HF1/XXX0-0.0033-EPSP0)/(0.8*FPP/EP0);
                    swOpen7.WriteLine(@"$\psi_{{sp1}}=\frac{{0.8\times0.0033\times{0,6:F1}/{1,9:F2}-0.0033-{2,6:F3}\times10^{{-4}}}}{{0.8\times{3,4:F0}/{4,8:F0} }}$\\[9pt]", HF1, XXX0, EPSP0*10000.0, FPP, EP0);
                    swOpen7.WriteLine(@"$=\frac{{{0,8:F6}-0.0033-{1,8:F6} }}{{0.8\times{2,4:F0}/{3,8:F0} }}={4,7:F4}$\\[9pt]", 0.8*0.0033*HF1/XXX0, EPSP0, FPP, EP0, DELTM);
				}
                // This compares ψ1 from x1 with RES from x0; on success x1 and ψ1 are kept.
                if (Math.Abs(DELTM-RES) <= 0.01) {
                    swOpen7.WriteLine(@"两次计算的$\psi_{sp}$相差小于0.01,\ 结束迭代\\[9pt]");
                    PSPT = DELTM;
                    XIC = XXX0;
				} else {
                    // When the values are not close enough, x0 and x1 are averaged to damp the
                    // swing. ψ2 comes from that midpoint, then x3 and ψ3 from ψ2.
                    double XXX2 = (XXX+XXX0)/2.0;
                    swOpen7.WriteLine(@"取$x_2=0.5(x_0+x_1)={0,6:F1}mm$\\[9pt]", XXX2);
                    double PSPT2;
                    double XXX3;
                    double PSPT3;
                    if (KDZ <= 0) {
                        PSPT2 = (0.8*0.0033*HF1/XXX2-0.0033-EPSP0)/(FPP/EP0);
                        swOpen7.WriteLine(@"$\psi_{{sp2}}=\frac{{0.8\epsilon_{{cu}}h_0/x_2-\epsilon_{{cu}}-\epsilon_{{sp,0}}}}{{f_{{sp}}/E_{{sp}}}}={0,6:F3}$\\[9pt]", PSPT2);
                        XXX3 = (PSPT2*FPP*TSP0+FY0*AS-FY0*ASB-FPP*ASPB)/(A1*FC0*IB);
                        swOpen7.WriteLine(@"$x_3=\frac{{\psi_{{sp2}}f_{{sp}}A_{{sp}}+f_{{y0}}A_{{s0}}-f'_{{y0}}A'_{{s0}}-f'_{{sp}}A'_{{sp}}}}{{\alpha_1f_{{c0}}b}}={0,6:F1}mm$\\[9pt]", XXX3);
                        PSPT3 = (0.8*0.0033*HF1/XXX3-0.0033-EPSP0)/(FPP/EP0);
                        swOpen7.WriteLine(@"$\psi_{{sp3}}=\frac{{0.8\epsilon_{{cu}}h_0/x_2-\epsilon_{{cu}}-\epsilon_{{sp,0}}}}{{f_{{sp}}/E_{{sp}}}}={0,6:F3}$\\[9pt]", PSPT3);
					} else {
                        PSPT2 = (0.8*0.0033*HF1/XXX2-0.0033-EPSP0)/(0.8*FPP/EP0);
                        swOpen7.WriteLine(@"$\psi_{{sp2}}=\frac{{0.8\epsilon_{{cu}}h_0/x_2-\epsilon_{{cu}}-\epsilon_{{sp,0}}}}{{0.8f_{{sp}}/E_{{sp}}}}={0,6:F3}$\\[9pt]", PSPT2);
                        XXX3 = (PSPT2*0.8*FPP*TSP0+FY0*AS-FY0*ASB-0.8*FPP*ASPB)/(A1*FC0*IB);
                        swOpen7.WriteLine(@"$x_3=\frac{{0.8f_{{sp}}\psi_{{sp2}}A_{{sp}}+f_{{y0}}A_{{s0}}-f'_{{y0}}A'_{{s0}}-0.8f'_{{sp}}A'_{{sp}}}}{{\alpha_1f_{{c0}}b}}={0,6:F1}mm$\\[9pt]", XXX3);
                        PSPT3 = (0.8*0.0033*HF1/XXX3-0.0033-EPSP0)/(0.8*FPP/EP0);
                        swOpen7.WriteLine(@"$\psi_{{sp3}}=\frac{{0.8\epsilon_{{cu}}h_0/x_2-\epsilon_{{cu}}-\epsilon_{{sp,0}}}}{{0.8f_{{sp}}/E_{{sp}}}}={0,6:F3}$\\[9pt]", PSPT3);
					}
                    if (Math.Abs(PSPT3-PSPT2) <= 0.01) {
                        swOpen7.WriteLine(@"两次计算的$\psi_{sp}$相差小于0.01,\ 结束迭代\\[9pt]");
                        PSPT = PSPT3;
                        XIC = XXX3;
					} else {
                        // In the last round x4 is the midpoint of x2 and x3, and its ψ is taken as
                        // final without a further check.
                        double XXX4 = (XXX3+XXX2)/2.0;
                        swOpen7.WriteLine(@"取$x_4=0.5(x_2+x_3)={0,6:F1}mm$\\[9pt]", XXX4);
                        if (KDZ <= 0) {
                            PSPT = (0.8*0.0033*HF1/XXX4-0.0033-EPSP0)/(FPP/EP0);
                            swOpen7.WriteLine(@"$\psi_{{sp}}=\frac{{0.8\epsilon_{{cu}}h_0/x_4-\epsilon_{{cu}}-\epsilon_{{sp,0}}}}{{f_{{sp}}/E_{{sp}}}}={0,6:F3}$\\[9pt]", PSPT);
						} else if (KDZ >= 1) 			{
                            PSPT = (0.8*0.0033*HF1/XXX4-0.0033-EPSP0)/(0.8*FPP/EP0);
                            swOpen7.WriteLine(@"$\psi_{{sp}}=\frac{{0.8\epsilon_{{cu}}h_0/x_4-\epsilon_{{cu}}-\epsilon_{{sp,0}}}}{{0.8f_{{sp}}/E_{{sp}}}}={0,6:F3}$\\[9pt]", PSPT);
						}
                        XIC = XXX4;
					}
				}
			}
            // The 2a' floor is applied again because the refined x can fall below it. RO0 is
            // recomputed right after either way.
            if (XIC < 2*IAB) {
                XIC = 2*IAB;
                RO0 = XIC/H0;
                swOpen8.WriteLine(" x<2a'取x=2a',ξ={0,7:F3}", RO0);
                swOpen7.WriteLine(@"$x<2a'$,\ 取$x=2a',\ \xi=x/h_0={0,7:F3}$\\[9pt]", RO0);
			}
            RO0 = XIC/H0;
            // ξ = x/H0 is compared with 0.85ξb. Above it the beam is treated as over-reinforced: x
            // becomes 0.85ξb·H0, and ψ is recomputed from that x and capped at 1.
            if (RO0 <= 0.85*ESB0) {
                swOpen8.WriteLine(" ξ={0,7:F3}≤0.85ξb={1,6:F4}, 满足要求。", RO0, 0.85*ESB0);
                swOpen7.WriteLine(@"$\xi={0,6:F1}/{1,4}={2,5:F3} \leq \xi_{{fb}}=0.85\xi_b=0.85\times{3,5:F3}={4,6:F4},\ $满足要求。\\[9pt]", XIC, IH-IA, RO0, ESB0, 0.85*ESB0);
			} else {
                swOpen8.WriteLine(" ξ={0,6:F4}>0.85ξb={1,6:F4}, 是超筋梁，取x=0.85ξbh_0={2,7:F1}mm", RO0, 0.85*ESB0, 0.85*ESB0*H0);
                swOpen7.WriteLine(@"$\xi={0,6:F1}/{1,4}={2,5:F3}> \xi_{{b,f}}=0.85\xi_b=0.85\times{3,5:F3}={4,5:F3}$\\[9pt]", XIC, IH-IA, RO0, ESB0, 0.85*ESB0);
                XIC = 0.85*ESB0*H0;
                swOpen7.WriteLine(@"属超筋梁,\ 取$x=0.85\xi_bh_0={0,5:F3}\times{1,4}={2,7:F1}mm$\\[9pt]", 0.85*ESB0, IH-IA, XIC);
                if (KDZ <= 0) {
                    PSPT = (0.8*0.0033*HF1/XIC-0.0033-EPSP0)/(FPP/EP0);
                    swOpen7.WriteLine(@"$\psi_{{sp}}=\frac{{0.8\epsilon_{{cu}}h_0/x-\epsilon_{{cu}}-\epsilon_{{sp,0}}}}{{f_{{sp}}/E_{{sp}}}}={0,6:F3}$\\[9pt]", PSPT);
				} else {
                    PSPT = (0.8*0.0033*HF1/XIC-0.0033-EPSP0)/(0.8*FPP/EP0);
                    swOpen7.WriteLine(@"$\psi_{{sp}}=\frac{{0.8\epsilon_{{cu}}h_0/x-\epsilon_{{cu}}-\epsilon_{{sp,0}}}}{{0.8f_{{sp}}/E_{{sp}}}}={0,6:F3}$\\[9pt]", PSPT);
				}
                if (PSPT > 1.0) {
                    swOpen7.WriteLine(@"$\psi_{sp}>1$,\ 取$\psi_{sp}=1.0$\\[9pt]");
                    PSPT = 1.0;
				}
			}
            swOpen7.WriteLine(@"由《混凝土结构加固设计规范》GB50367-2013式(9.2.3-1)\\[9pt]");
            // Mu takes moments about the bottom face. Concrete acts at h - x/2, compression bars
            // at h - a' and compression angles at h, while tension bars at a and angles at a_a are
            // subtracted. The result is in N·mm and divided by 1e6 for kN·m.
            if (KDZ <= 0) {
                swOpen7.WriteLine(@"$M_u=\alpha_1f_{c0}bx(h-x/2)+f'_{y0}A'_{s0}(h-a')+f'_{sp}A'_{sp}h-f_{y0}A_{s0}a-\psi_{sp}f_{sp}A_{sp}a_a$\\[9pt]");
                XXX0 = A1*FC0*IB*XIC*(IH-0.5*XIC)+FY0*ASB*(IH-IAB)+FPP*ASPB*IH-FY0*AS*I-PSPT*FPP*TSP0*A3PP;
                swOpen7.WriteLine(@"\indent$={0,4:F2}\times{1,4:F1}\times{2,4}\times{3,7:F1}\times({4,4}-{5,7:F1}/2)+{6,4:F0}\times{7,7:F1}\times({8,4}-{9,3})$\\[9pt]", A1, FC0, IB, XIC, IH, XIC, FY0, ASB, IH, IAB);
                swOpen7.WriteLine(@"\indent$+{0,4:F0}\times{1,7:F1}\times{2,4}-{3,5:F0}\times{4,7:F1}\times{5,3}-{6,7:F4}\times{7,4:F0}\times{8,7:F1}\times{9,5:F1}$\\[9pt]", FPP, ASPB, IH, FY0, AS, I, PSPT, FPP, TSP0, A3PP);
                swOpen7.WriteLine(@"\indent$={0,12:F2}kN\bullet m$\\[9pt]", XXX0/1.0e6);
			} else {
                swOpen7.WriteLine(@"$M_u=\alpha_1f_{c0}bx(h-x/2)+f'_{y0}A'_{s0}(h-a')+0.8f'_{sp}A'_{sp}h-f_{y0}A_{s0}a-0.8f_{sp}\psi_{sp}A_{sp}a_a$\\[9pt]");
                XXX0 = A1*FC0*IB*XIC*(IH-0.5*XIC)+FY0*ASB*(IH-IAB)+0.8*FPP*ASPB*IH-FY0*AS*I-PSPT*0.8*FPP*TSP0*A3PP;
                swOpen7.WriteLine(@"\indent$={0,4:F2}\times{1,4:F1}\times{2,4}\times{3,7:F1}\times({4,4}-{5,7:F1}/2)+{6,4:F0}\times{7,7:F1}\times({8,4}-{9,3})$\\[9pt]", A1, FC0, IB, XIC, IH, XIC, FY0, ASB, IH, IAB);
                swOpen7.WriteLine(@"\indent$+0.8\times{0,4:F0}\times{1,7:F1}\times{2,4}-{3,5:F0}\times{4,7:F1}\times{5,3}-0.8\times{6,4:F0}\times{7,7:F4}\times{8,7:F1}\times{9,5:F1}$\\[9pt]", FPP, ASPB, IH, FY0, AS, I, FPP, PSPT, TSP0, A3PP);
                swOpen7.WriteLine(@"\indent$={0,12:F2}kN\bullet m$\\[9pt]", XXX0/1.0e6);
			}
            // DELT0 is the gain over the original capacity in percent; for example, 300e6 against
            // 200e6 N·mm gives 50.
            double DELT0 = 100.0*(XXX0-XJGMU0)/XJGMU0;
            // With compression angles (ASPB at least 0.1 mm²) the full gain is reported. Without
            // them a gain above 40% is replaced by 1.4 times the original capacity, so 50% on 200
            // kN·m becomes 280 kN·m.
            if (ASPB >= 0.1) {
                swOpen7.WriteLine(@"$x={0,9:F1}mm$,\ 弯矩提高{1,9:F1}$\%, Mu={2,9:F2}kN\bullet m$\\[9pt]", XIC, DELT0, XXX0/1.0e6);
                swOpen8.WriteLine(" x={0,9:F1}mm,弯矩提高{1,9:F1}%, Mu={2,9:F2}kN·m", XIC, DELT0, XXX0/1.0e6);
                TXT = string.Format("x={0,9:F1}mm,弯矩提高={1,9:F1}%, Mu={2,9:F2}kN·m", XIC, DELT0, XXX0/1.0e6);
			} else if (ASPB < 0.1) {
                if (DELT0 <= 40.0) {
                    swOpen7.WriteLine(@"$x={0,9:F1}mm$,\ 弯矩提高{1,9:F1}$\%, Mu={2,9:F2}kN\bullet m$\\[9pt]", XIC, DELT0, XXX0/1.0e6);
                    swOpen8.WriteLine(" x={0,9:F1}mm,弯矩提高{1,9:F1}%, Mu={2,9:F2}kN·m", XIC, DELT0, XXX0/1.0e6);
                    TXT = string.Format("x={0,9:F1}mm,弯矩提高={1,9:F1}%, Mu={2,9:F2}kN·m", XIC, DELT0, XXX0/1.0e6);
				} else if (DELT0 > 40.0)				{
                    swOpen7.WriteLine(@"$x={0,9:F1}mm$,\ 采取弯矩提高40$\%, Mu={1,9:F2}kN\bullet m$\\[9pt]", XIC, 1.4*XJGMU0/1.0e6);
                    swOpen8.WriteLine(" x={0,9:F1}mm,采取弯矩提高40%, Mu={1,9:F2}N·m", XIC, 1.4*XJGMU0/1.0e6);
                    TXT = string.Format("x={0,9:F1}mm,采取弯矩提高=40%, Mu={1,9:F2}kN·m", XIC, 1.4*XJGMU0/1.0e6);
                    XXX0 = 1.4*XJGMU0;
				}
			}
            // When KDZ is 1 the capacity is divided by GAMRE, and XXX0 keeps the reduced value
            // from here on.
            if (KDZ == 1) {
                swOpen7.WriteLine(@"地震作用下受弯承载力$M_{{uE}}=M_{{u0}}/\gamma_{{Ra}}={0,9:F2}/{1,6:F4}={2,9:F2}kN\bullet m$\\[9pt]", XXX0/1.0e6, GAMRE, (XXX0/(GAMRE*1.0e6)));
                XXX0 /= GAMRE;
                swOpen8.WriteLine(" x={0,9:F1}mm, Mu={1,9:F2}kN·m", XIC, XXX0/1.0e6);
                TXT = string.Format("x={0,9:F1}mm, Mu={1,9:F2}kN·m", XIC, XXX0/1.0e6);
			}
            swOpen8.WriteLine(" 计算钢板粘贴延伸长度");
            swOpen7.WriteLine(@"计算钢板粘贴延伸长度\\[9pt]");
            // f_bd is half of f_t clamped to 0.5 to 0.8 MPa. For example, f_t=1.43 gives 0.715,
            // while f_t=1.89 gives 0.945, cut to 0.8.
            double FT0 = Rcmjpj1.GETFT(ICG);
            FBD = 0.5*FT0;
            if (FBD < 0.5) {
                FBD = 0.5;
                swOpen7.WriteLine(@"$f_t={0,5:F2}MPa,\ 0.5f_t={1,5:F3}MPa$,\ 取$f_{{bd}}={2,5:F3}MPa$\\[9pt]", FT0, 0.5*FT0, FBD);
			} else if (FBD > 0.8) {
                FBD = 0.8;
                swOpen7.WriteLine(@"$f_t={0,5:F2}MPa,\ 0.5f_t={1,5:F3}MPa$,\ 取$f_{{bd}}={2,5:F3}MPa$\\[9pt]", FT0, 0.5*FT0, FBD);
			} else {
                swOpen7.WriteLine(@"$f_t={0,5:F2}MPa,\ 0.5f_t={1,5:F3}MPa$,\ 取$f_{{bd}}={2,5:F3}MPa$\\[9pt]", FT0, 0.5*FT0, FBD);
			}
            swOpen7.WriteLine(@"据GB50367-2013式(9.2.5)\\[9pt]");
            // The extension length is 200 mm plus FPP·II/FBD; FPP=215, II=6 and FBD=0.8 give
            // 1612.5+200=1812.5 mm.
            double PLSP = FPP*II/FBD+200.0;
            swOpen7.WriteLine(@"$l_{{sp}}\geq 200+f_{{sp}}t_{{sp}}/f_{{bd}}=200+{0,5:F0}\times{1,4}/{2,5:F3}={3,7:F1}mm$\\[9pt]", FPP, II, FBD, PLSP);
            swOpen8.WriteLine(" Lsp≥200+Fsp×tsp/Fbd=200+{0,5:F0}×{1,3}/{2,5:F3}={3,7:F1}mm", FPP, II, FBD, PLSP);
            // The summary is rebuilt to append Lsp, with the same split as above. The gain is
            // shown with compression angles or when it is at most 40%, a fixed 40% note appears
            // otherwise, and no gain figure appears when KDZ is 1.
            if (ASPB >= 0.1) {
                TXT = string.Format("x={0,9:F1}mm,弯矩提高{1,9:F1}%, Mu={2,9:F2}kN·m,Lsp≥{3,7:F1}mm", XIC, DELT0, XXX0/1.0e6, PLSP);
                if (KDZ == 1) {
                    TXT = string.Format("x={0,9:F1}mm, Mu={1,9:F2}kN·m,Lsp≥{2,7:F1}mm", XIC, XXX0/1.0e6, PLSP);
				}
			} else {
                if (DELT0 <= 40.0) {
                    TXT = string.Format("x={0,9:F1}mm,弯矩提高{1,9:F1}%, Mu={2,9:F2}kN·m,Lsp≥{3,7:F1}mm", XIC, DELT0, XXX0/1.0e6, PLSP);
                    if (KDZ == 1) {
                        TXT = string.Format("x={0,9:F1}mm, Mu={1,9:F2}kN·m,Lsp≥{2,7:F1}mm", XIC, XXX0/1.0e6, PLSP);
					}
				} else {
                    TXT = string.Format("x={0,9:F1}mm,采取弯矩提高40%, Mu={1,9:F2}kN·m,Lsp≥{2,7:F1}mm", XIC, XXX0/1.0e6, PLSP);
                    if (KDZ == 1) {
                        TXT = string.Format("x={0,9:F1}mm, Mu={1,9:F2}kN·m,Lsp≥{2,7:F1}mm", XIC, XXX0/1.0e6, PLSP);
					}
				}
			}
			}
            // Both the error path and the result path reach this line, so the caller gets either
            // the error message or the result line. The report is then closed with \end{document}.
            StaticParameter.TXT = TXT;
            swOpen7.WriteLine(@"\end{document}");
            swOpen8.Close();
            swOpen7.Close();
        }
    }
}

/*
 * Checks the shear capacity of a beam strengthened with flat steel batten plates and writes the
 * working twice: a plain-text trace to text8.tex and a LaTeX report appended to temp9.tex in
 * GB2312. The one static method looks up material strengths from helper classes, prints the input
 * tables, interpolates the design shear at h/2 from the support and tests it against a
 * section-size limit. Only when that limit holds does it find the top of the inclined section,
 * derive the shear-span ratio and compare the strengthened capacity Vu with the shear there. A
 * one-line result is left in StaticParameter.TXT for the caller to read afterwards.
 */
using System;
using System.IO;
using System.Text;
using Tommy;
using RalreLor;

namespace CALLAREL
{
    /// <summary>
    /// Holds no state of its own; everything lives in locals of the static method below, and the
    /// result goes out through files and StaticParameter.TXT.
    /// </summary>
    class Sdbbv203
    {
        /// <summary>
        /// Lengths are in mm, forces in kN and moments in kN·m. The 0.001 and 1000 factors below
        /// depend on these units. ICS is used directly as the cube strength under the square roots,
        /// so grade 30 enters as sqrt(30).
        /// </summary>
        public static void RALLAREN0203(string NMGJ, int IB, int IH, int IHF, int IA, int ICS, int ISS, int JSS, int IQH, int ITHE, int IDG, int JZS, int JS, int IBSP, int ITSP, int JSSP, int LH0, double ASB, double GAM0, double PSICS, double PJL, double XM, double VD0, double VDL2, double VD2)
        {

            //* 计 算 项 目:304.RALLAREN-01 扁钢缀板梁受剪、加固承载力复核
            //*****************************************************************
            //*          程序名:RALLAREN0203
            //*          功  能:扁钢缀板梁受剪、加固承载力复核
            //****************************************************************
            //*程序输入的变量说明
            //*=============================================================*
            //*变量名  含义 (单位)
            //**NMGJ：桥梁跨径号: 完整的名称
            //* IB: 原梁截面宽度 (mm)
            //* IH: 原梁截面高度 (mm)
            //* IHF: 大于1时受压翼缘影响系数α3取1.1
            //* IA: 现梁受拉钢筋合力点至梁下缘距离 (mm)
            //* ICS: 原梁混凝土强度等级 (20--55)
            //* ISS: 梁弯起钢筋的抗拉强度设计值 (<235,235与335之间,>335)
            //* JSS: 梁箍筋的的抗拉强度设计值 (<235,235与335之间,>335)
            //* IQH: 加固钢板类型
            //* ITHE: 梁弯起钢筋与水平线间的夹角 (30--60)
            //* IDG: 箍筋直径 (mm)
            //* JZS: 箍筋的肢数
            //* JS: 梁箍筋布置长度内箍筋间距 (mm)
            //* IBSP: 原粘钢截面宽度 (mm)
            //* ITSP: 原粘钢截面高度 (mm)
            //* JSSP: 加固钢板的间距 (mm)
            //* ASB: 在斜截面受压端上同一弯起平面内的弯起钢筋总截面积 (mm^2)
            //* LH0: 梁的计算跨径 (mm)
            //* GAM0: 桥梁结构的重要性系数
            //* PSICS: 与原构件斜裂缝状态有关的系数
            //* PJL: 纵向受拉钢筋配筋率 PJL= As/(IB*h0)
            //* XM: 梁跨中截面的弯矩组合设计值 (kN·m)
            //* VD0: 梁端剪力作用值 (kN)
            //* VDL2: 梁跨中剪力作用值 (kN)
            //* VD2: 加固后由后期恒载等引起的剪力组合设计值 (kN)

            FileStream aa = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
            // rw goes to text8.tex, which is recreated on every call, and carries a plain-text
            // copy of each step. rw1, opened further down, carries the LaTeX version of the same
            // steps.
            StreamWriter rw = new StreamWriter(aa);
            double FAS, FCS, FSD, FSV, FSP;
            double ALPHA1, ALPHA3, RO, P, VCS;
            string TXT = "";
            // FAS is the single-leg stirrup area printed as Asv1; it is multiplied by the leg
            // count JZS wherever the total stirrup area is needed.
            FAS = Rcmjpj1.FASGJ(IDG);
            FCS = Rallaren0.GETFCD(ICS);
            FSD = RcmTROS0.GETFSD(ISS);
            FSV = RcmTROS0.GETFSD(JSS);
            // ES is the steel plate modulus in MPa. FPER and FSBR are the moduli for the stirrups
            // and the bent bars, taken from their strength grades. All three feed only the ψvb
            // ratio.
            double ES = 206000.0;
            double FPER = Rallaren0.GETES(JSS);
            double FSBR = Rallaren0.GETES(ISS);
            FSP = RcmTROS0.GETFSP(IQH);//  扁钢的抗拉设计值

            // h0 is kept as an int, so every later h0 product or quotient mixes int and double
            // arithmetic.
            int H0 = IH - IA;
            int H1 = IH;
            double B = IB;
            rw.WriteLine(" b={0,7:F0}; h={1,7:F0}; h0={2,7:F1}mm;箍筋{3,2}肢,直径={4,2} mm; Asv1={5,5:F1} mm^2", B, H1, H0, JZS, IDG, FAS);
            rw.WriteLine(" C{0,2}; Fc={1,5:F1}; 弯筋Fsd={2,6:F0}; 箍筋Fsv={3,6:F0}; 钢板Fsp={4,6:F0}MPa; s={5,4} mm", ICS, FCS, FSD, FSV, FSP, JS);

            string MC = "粘钢板梁受剪承载力复核";
            // Both header calls and the figure call run before temp9.tex is opened for appending,
            // so the input tables written through rw1 follow them in that file.
            Swritex.TEXHEADD(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 109, NMGJ, MC);
            Swritex.TEXHEADD(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 203, NMGJ, MC);


            Sdbfigtex.TEXFIG203(203, IB, IH);
            FileStream aa1 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter rw1 = new StreamWriter(aa1, Encoding.GetEncoding("GB2312"));

            rw1.WriteLine("四、输入信息\\\\");
            rw1.WriteLine("1、原构件信息\\\\");
            rw1.WriteLine("\\begin{tabbing}");
            rw1.WriteLine("\\hspace{{4em}}\\=\\ 截面宽度：\\ $b={0,4}mm$\\\\", IB);
            rw1.WriteLine("\\>截面高度：  \\ $h={0,4}mm$\\\\", IH);
            rw1.WriteLine("\\>受拉钢筋合力点至砼近边距离：\\ $a={0,3}mm$\\\\", IA);
            rw1.WriteLine("\\>混凝土强度等级：\\ C{0,2}\\\\", ICS);

            // Grade labels come from the strength value alone: up to 235 prints R, above it HRB.
            // For stirrups the cut-off is 310, and the two lower branches print the same R label.
            if (ISS <= 235)
            {
                rw1.WriteLine("\\>弯起筋强度等级：  \\ R{0,3}\\\\", ISS);
            }
            else
            {
                rw1.WriteLine("\\>弯起筋强度等级：  \\ HRB{0,3}\\\\", ISS);

            }
            rw1.WriteLine("\\>弯起筋截面面积：  \\ $A_{{sb}}={0,9:F1}mm^2$\\\\", ASB);
            rw1.WriteLine("\\>弯起筋弯起角度：  \\ $\\theta_s={0,5}^\\circ$\\\\", ITHE);

            if (JSS <= 240)
            {
                rw1.WriteLine("\\>箍筋强度等级：  \\ R{0,3}\\\\", JSS);
            }
            else if (JSS > 240 & JSS <= 310)
            {
                rw1.WriteLine("\\>箍筋强度等级：  \\ R{0,3}\\\\", JSS);
            }
            else
            {
                rw1.WriteLine("\\>箍筋强度等级：  \\ HRB{0,3}\\\\", JSS);
            }
            // A diameter code of 7 is printed as 6.5 mm. Every other IDG value is printed as
            // given.
            if (IDG == 7)
            {
                rw1.WriteLine("\\>原箍筋肢数：\\ {0,2},直径：\\ 6.5mm,间距：\\ {1,3}mm\\\\", JZS, JS);
            }

            else
            {
                rw1.WriteLine("\\>原箍筋肢数：\\ {0,2},直径：\\ {1,2}mm,间距：\\ {2,3}mm\\\\", JZS, IDG, JS);
            }
            rw1.WriteLine("\\>计算跨度：\\ L={0,7}mm\\\\", LH0);
            rw1.WriteLine("\\end{tabbing}");
            rw1.WriteLine("2、加固信息\\\\");
            rw1.WriteLine("\\begin{tabbing}");

            // Only IQH values 1 to 4 print a plate grade line. Any other value prints none, while
            // FSP is still taken from GETFSP(IQH).
            if (IQH == 1)
            {
                rw1.WriteLine("\\hspace{4em}\\=\\ 加固用钢板强度等级：  \\ Q235\\\\");
            }
            else if (IQH == 2)
            {
                rw1.WriteLine("\\hspace{4em}\\=\\ 加固用钢板强度等级：  \\ Q345\\\\");
            }
            else if (IQH == 3)
            {
                rw1.WriteLine("\\hspace{4em}\\=\\ 加固用钢板强度等级：  \\ Q390\\\\");
            }
            else if (IQH == 4)
            {
                rw1.WriteLine("\\hspace{4em}\\=\\ 加固用钢板强度等级：  \\ Q420\\\\");
            }
            rw1.WriteLine("\\>一般U形箍,\\ 与原构件斜裂缝有关的系数$\\psi_{{cs}}={0,5:F3}$\\\\", PSICS);
            rw1.WriteLine("\\>扁钢箍板厚度：\\ $t={0,4}mm$\\\\", ITSP);
            rw1.WriteLine("\\>扁钢箍板宽度：\\ $w_{{sp}}={0,4}mm$\\\\", IBSP);
            rw1.WriteLine("\\>加固扁钢缀板间距$s={0,4}mm$\\\\", JSSP);
            rw1.WriteLine("\\end{tabbing}");
            rw1.WriteLine("3、荷载信息\\\\");
            rw1.WriteLine("\\begin{tabbing}");
            rw1.WriteLine("\\hspace{{4em}}\\=\\ 桥梁结构的重要性系数$\\gamma_0={0,8:F1}$\\\\", GAM0);
            rw.WriteLine("  桥梁结构的重要性系数γ0={0,4:F1},非抗震设计", GAM0);
            rw1.WriteLine("\\hspace{{4em}}\\=\\ 梁端剪力作用值$V_{{d,0}}={0,7:F2}kN$\\\\", VD0);
            rw1.WriteLine("\\end{tabbing}");
            rw1.WriteLine("\\begin{tabbing}");
            rw1.WriteLine("\\hspace{{4em}}\\=\\ 跨中剪力作用值$V_{{d,L/2}}={0,7:F2}kN$\\\\", VDL2);
            rw1.WriteLine("\\hspace{{4em}}\\=\\ 跨中弯矩作用值$M_{{d,L/2}}={0,7:F2}kN\\bullet m$\\\\", XM);
            rw1.WriteLine("\\hspace{{4em}}\\=\\ 加固后由后期恒载等引起的剪力组合设计值$V_{{d2}}={0,7:F2}kN$\\\\", VD2);
            rw1.WriteLine("\\end{tabbing}");
            rw1.WriteLine("五、计算系数\\\\");
            rw1.WriteLine("\\hspace{{2em}}1、原混凝土抗压强度$f_{{c}}={0,4:F1}MPa$\\\\", FCS);
            rw1.WriteLine("\\hspace{{2em}}2、原弯起筋抗拉强度$f_{{sd}}={0,4:F0}MPa$\\\\", FSD);
            rw1.WriteLine("\\hspace{{2em}}3、原箍筋抗拉强度$f_{{sv}}={0,4:F0}MPa$\\\\", FSV);
            rw1.WriteLine("\\hspace{{2em}}3、扁钢抗拉强度$f_{{sp}}={0,4:F0}MPa$\\\\", FSP);
            rw1.WriteLine("六、计算\\\\");

            rw.WriteLine(" 1、原构件距支座h/2处斜截面抗剪承载力复核");
            rw1.WriteLine("1、原构件距支座$h/2$处斜截面抗剪承载力复核\\\\[9pt]");
            rw1.WriteLine("①截面尺寸检查\\\\[9pt]");
            rw.WriteLine(" 截面有效高度h0=h-as={0,4}-{1,3}={2,4}mm", IH, IA, IH - IA);
            rw1.WriteLine("截面有效高度\\\\[9pt]");
            rw1.WriteLine("$h_0=h-a_s={0,4}-{1,3}={2,4}mm$\\\\[9pt]", IH, IA, IH - IA);
            rw.WriteLine(" 距支座h/2处斜截面剪力计算值");
            rw1.WriteLine("距支座$h/2$处斜截面剪力计算值\\\\[9pt]");
            // Linear interpolation between the support shear and the midspan shear at h/2 from the
            // support. Example: VD0=500, VDL2=100, L=20000, h=1000 gives 400×(10000−500)/10000+100
            // = 480 kN. IH/2 is integer division, so an odd height such as 901 uses 450.
            var VX1 = (VD0 - VDL2) * ((0.5 * LH0) - (IH / 2)) / (0.5 * LH0) + VDL2;
            rw1.WriteLine("$V'=(V_{d,0}-V_{d,L/2})\\frac{L/2-h/2}{L/2}+V_{d,L/2}$\\\\[9pt]");
            rw1.WriteLine("$=({0,7:F2}-{1,7:F2})\\frac{{{2,8:F0}-{3,4}}}{{{4,8:F0} }}+{5,7:F2}={6,7:F2}kN$\\\\[9pt]", VD0, VDL2, 0.5 * LH0, IH / 2, 0.5 * LH0, VDL2, VX1);
            rw.WriteLine(" V'=(V_{d,0}-V_{d,L/2})×{L/2-h/2}/{L/2}+V_{d,L/2}");
            rw.WriteLine(" =({0,7:F2}-{1,7:F2})×{{{2,8:F0}-{3,4}}}/{{{4,8:F0} }}+{5,7:F2}={6,7:F2}kN", VD0, VDL2, 0.5 * LH0, IH / 2, 0.5 * LH0, VDL2, VX1);

            rw.WriteLine(" 由CJJ/T239-2016式(6.2.7)");
            rw1.WriteLine("由CJJ/T239-2016式(6.2.7)\\\\[5pt]");
            // Upper limit on shear from section size, with 0.51×10⁻³ turning N into kN. Example:
            // C30, b=300, h0=900 gives 0.00051×5.477×270000 ≈ 754.2 kN.
            var VUJG = 0.00051 * Math.Sqrt(ICS) * IB * (IH - IA);
            rw1.WriteLine("$0.51\\times10^{{-3}}\\sqrt{{f_{{cu,k}}}}bh_{{0}}=0.51\\times10^{{-3}}\\times\\sqrt{{{0,2}}}\\times{1,4}\\times{2,4}={3,8:F1}kN$\\\\[9pt]", ICS, IB, IH - IA, VUJG);
            rw.WriteLine(" 0.51×10^{{-3}}√{{Fcu,k}}×b×h0=0.51×10^{{-3}}×√{0,2}×{1,4}×{2,4}={3,8:F1}kN", ICS, IB, IH - IA, VUJG);
            // The result of this check decides whether any later step runs. On failure the report
            // stops after this line, and TXT holds only the failure message.
            bool sizeOk = (GAM0 * VX1) <= VUJG;
            if (sizeOk)
            {
                rw.WriteLine(" γ0Vd={0,7:F2}≤0.51×10^{{-3}}√{{Fcu,k}}×b×h0, 满足加固后截面尺寸要求。", GAM0 * VX1);
                rw1.WriteLine("$\\gamma_0V_d={0,7:F2}\\leq 0.51\\times10^{{-3}}\\sqrt{{f_{{cu,k}}}}bh_{{0}}$,\\ 满足加固后截面尺寸要求。\\\\[9pt]", GAM0 * VX1);
            }
            else
            {
                rw.WriteLine(" γ0Vd={0,7:F2}＞0.51×10^{{-3}}√{{Fcu,k}}×b×h0, 不满足加固后截面尺寸要求。", GAM0 * VX1);
                rw1.WriteLine("$\\gamma_0V_d={0,7:F2}> 0.51\\times10^{{-3}}\\sqrt{{f_{{cu,k}}}}bh_{{0}}$,\\ 不满足加固后截面尺寸要求。\\\\[9pt]", GAM0 * VX1);
                TXT = String.Format("加固后，不满足截面尺寸要求。");
            }

            if (sizeOk)
            {
                rw.WriteLine(" ②斜截面顶端位置确定");
                rw1.WriteLine("②斜截面顶端位置确定\\\\[9pt]");
                rw.WriteLine(" 距支座h/2处为斜截面底端位置，现向跨中方向取距离为h0的截面，可以认为验算截,面的顶端位置就在此正截面上。");
                rw1.WriteLine("距支座$h/2$处为斜截面底端位置，现向跨中方向取距离为$h_0$的截面，可以认为验算截\\\\[9pt]");
                rw1.WriteLine("面的顶端位置就在此正截面上。\\\\[9pt]");
                rw.WriteLine(" 下面进行剪跨比$m$的计算。");
                rw1.WriteLine("下面进行剪跨比$m$的计算。\\\\[9pt]");
                rw.WriteLine(" 以梁跨中为原点，水平方向为$x$轴，向左为正，验算截面顶端位置横坐标为：");
                rw1.WriteLine("以梁跨中为原点，水平方向为$x$轴，向左为正，验算截面顶端位置横坐标为：\\\\[9pt]");
                // x is measured from midspan. It is the distance to the section that lies h0
                // beyond the h/2 point. With L=20000, h=1000, h0=900 this gives 10000−500−900 =
                // 8600 mm.
                var XM1 = 0.5 * LH0 - 0.5 * IH - (IH - IA);
                rw.WriteLine(" x=L/2-h/2-h0={0,7}/2-{1,4}/2-{2,4}={3,9:F0}mm", LH0, IH, (IH - IA), XM1);
                rw1.WriteLine("$x=L/2-h/2-h_0={0,7}/2-{1,4}/2-{2,4}={3,9:F0}mm$\\\\[9pt]", LH0, IH, (IH - IA), XM1);
                rw.WriteLine(" 斜截面顶端截面的弯矩计算值");
                rw1.WriteLine("斜截面顶端截面的弯矩计算值\\\\[9pt]");
                // Parabolic moment falling off from midspan. For x=8600 and L=20000 the factor is
                // 1−4×8600²/20000² = 0.2604, so M=2000 kN·m gives Mx ≈ 520.8 kN·m.
                var MX1 = XM * (1 - (4 * XM1 * XM1) / ((double)(LH0) * (double)(LH0)));
                rw.WriteLine(" Mx=M_{{l/2}}(1-{{4x^2}}/{{l^2}})={0,7:F2}×(1-{{4×{1,7:F0}^2}}/{{{2,7}^2}})={3,9:F1}kN·m", XM, XM1, LH0, MX1);
                rw1.WriteLine("$M_x=M_{{l/2}}(1-\\frac{{4x^2}}{{l^2}})={0,7:F2}\\times(1-\\frac{{4\\times{1,7:F0}^2}}{{{2,7}^2}})={3,9:F1}kN\\bullet m$\\\\[9pt]", XM, XM1, LH0, MX1);
                rw.WriteLine(" 斜截面顶端截面的剪力计算值");
                rw1.WriteLine("斜截面顶端截面的剪力计算值\\\\[9pt]");
                // Linear shear rising from midspan to the support. Using the numbers above,
                // 100+400×2×8600/20000 = 444 kN. This Vx, not V', is the demand that Vu is checked
                // against at the end.
                var VX2 = VDL2 + (VD0 - VDL2) * 2 * XM1 / LH0;
                rw.WriteLine(" Vx=V_{{l/2}}+(V0-V_{{l/2}})×2x/L={0,7:F2}+({1,7:F2}-{2,7:F2})×{{2×{3,9:F1} }}/{{{4,9}}}={5,9:F1}kN", VDL2, VD0, VDL2, XM1, LH0, VX2);
                rw1.WriteLine("$V_x=V_{{l/2}}+(V_0-V_{{l/2}})\\frac{{2x}}{{L}}={0,7:F2}+({1,7:F2}-{2,7:F2})\\times\\frac{{2\\times{3,9:F1} }}{{{4,9}}}={5,9:F1}kN$\\\\[9pt]", VDL2, VD0, VDL2, XM1, LH0, VX2);
                rw.WriteLine(" 剪跨比m计算值");
                rw1.WriteLine("剪跨比$m$计算值\\\\[9pt]");
                // The factor 1000 turns kN·m into kN·mm so that m has no units. With the values
                // above, 520800/(444×900) ≈ 1.30. Vx and h0 must be nonzero.
                var RMDETA = 1000.0 * MX1 / (VX2 * (IH - IA));
                rw.WriteLine(" m=Mx/{{Vx×h0}}={0,9:F1}×10^3/{{{1,9:F1}×{2,4}}}={3,7:F2}", MX1, VX2, IH - IA, RMDETA);
                rw1.WriteLine("$m=\\frac{{M_x}}{{V_xh_0}}=\\frac{{{0,9:F1}\\times10^3}}{{{1,9:F1}\\times{2,4}}}={3,7:F2}$\\\\[9pt]", MX1, VX2, IH - IA, RMDETA);
                // m is capped at 3 but has no lower bound. The cap is written only to the LaTeX
                // report, and c then uses the capped value.
                if (RMDETA > 3)
                {
                    rw1.WriteLine("$m>3$,\\ 取$m=3$\\\\[9pt]");
                    RMDETA = 3;
                }
                rw.WriteLine(" 斜截面投影长度");
                rw1.WriteLine("斜截面投影长度\\\\[9pt]");
                // c is the horizontal projection of the inclined section. With m=1.30 and h0=900
                // it is about 702 mm. It is used only in the printed location of the lower end.
                var C = 0.6 * RMDETA * (IH - IA);
                rw.WriteLine(" c=0.6m×h0=0.6×{0,7:F2}×{1,4}={2,7:F2}mm", RMDETA, IH - IA, C);
                rw1.WriteLine("$c=0.6mh_0=0.6\\times{0,7:F2}\\times{1,4}={2,7:F2}mm$\\\\[9pt]", RMDETA, IH - IA, C);
                rw.WriteLine(" 验算斜截面下端距支座中心h/2+h0-c={0,8:F1}mm处", IH / 2 + IH - IA - C);
                rw1.WriteLine("验算斜截面下端距支座中心$h/2+h_0-c={0,8:F1}mm$处\\\\[9pt]", IH / 2 + IH - IA - C);
                rw.WriteLine(" ③斜截面抗剪承载力验算");
                rw1.WriteLine("③斜截面抗剪承载力验算\\\\[9pt]");

                ALPHA1 = 1.0;
                ALPHA3 = 1.0;
                // α1 stays at 1.0. α3 rises to 1.1 only when IHF is greater than 1.
                if (IHF > 1)
                {
                    ALPHA3 = 1.1;
                }
                // PJL comes in as a ratio and is turned into a percentage, then capped at 2.5. A
                // ratio of 0.03 therefore enters the formula as 2.5.
                P = 100 * PJL;//斜截面内纵向受拉主筋的配筋率
                if (P > 2.5)
                {
                    P = 2.5;
                }
                // Stirrup ratio is total leg area over b×s. A zero JS makes it infinite.
                RO = (JZS * Rcmjpj1.FASGJ(IDG)) / (B * JS);//箍筋配筋率


                rw.WriteLine(" 箍筋配筋率ρsv=Asv/{{b×s_v}}={0,6:F1}/{{{1,4}×{2,4}}}={3,7:F5}", JZS * Rcmjpj1.FASGJ(IDG), IB, JS, RO);
                rw1.WriteLine("箍筋配筋率$\\rho_{{sv}}=\\frac{{A_{{sv}}}}{{bs_v}}=\\frac{{{0,6:F1} }}{{{1,4}\\times{2,4}}}={3,7:F5}$\\\\[9pt]", JZS * Rcmjpj1.FASGJ(IDG), IB, JS, RO);
                rw.WriteLine(" 由JTG\\ 3362-2018式(5.2.9-2)");
                rw1.WriteLine("由JTG\\ 3362-2018式(5.2.9-2)\\\\[5pt]");

                // The concrete and stirrup term is in kN. The bent-bar term is added only when ASB
                // is at least 0.1 mm², so any smaller area counts as no bent bars. 3.1416/180
                // turns degrees into radians. VCS appears only in the report; the final check uses
                // VU.
                VCS = 0.45 * ALPHA1 * ALPHA3 * 0.001 * IB * H0 * Math.Sqrt((2 + 0.6 * P) * Math.Sqrt(ICS) * RO * FSV);
                if (ASB >= 0.1)
                {
                    VCS += 0.00075 * FSD * ASB * Math.Sin(ITHE * 3.1416 / 180.0);
                }

                // Both branches print the same symbolic formula. They differ only in whether the
                // LaTeX numeric line ends with +0 or with the bent-bar product.
                if (ASB < 0.1)
                {
                    rw.WriteLine(" Vcs=0.45×10^{{-3}}×α1×α3×b1×h0√{{(2+0.6P),√Fcu,k×ρsv×Fsv}}+0.75×10^{{-3}}×Fsd×Asb×sin{0,3}°", ITHE);
                    rw.WriteLine(" +0={0,12:F1}kN", VCS);

                    rw1.WriteLine("$V_{{cs}}=0.45\\times10^{{-3}}\\alpha_1\\alpha_3b_1h_0\\sqrt{{(2+0.6P)\\sqrt{{f_{{cu,k}}}}\\rho_{{sv}}f_{{sv}}}}+0.75\\times10^{{-3}}f_{{sd}}A_{{sb}}sin{0,3}^\\circ$\\\\[9pt]", ITHE);
                    rw1.WriteLine("$=0.45\\times10^{{-3}}\\times{0,4:F1}\\times{1,4:F1}\\times{2,4}\\times{3,7:F1}\\times\\sqrt{{(2+0.6\\times{4,6:F3})\\sqrt{{{5,3}}}\\times{6,8:F5}\\times{7,5:F0} }}$\\\\[9pt]", ALPHA1, ALPHA3, IB, H0, P, ICS, RO, FSV);
                    rw1.WriteLine("$+0={0,12:F1}kN$\\\\[9pt]", VCS);


                }
                else
                {

                    rw.WriteLine(" Vcs=0.45×10^{{-3}}×α1×α3×b1×h0√{{(2+0.6P),√Fcu,k×ρsv×Fsv}}+0.75×10^{{-3}}×Fsd×Asb×sin{0,3}°", ITHE);
                    rw.WriteLine(" +0={0,12:F1}kN", VCS);


                    rw1.WriteLine("$V_{{cs}}=0.45\\times10^{{-3}}\\alpha_1\\alpha_3b_1h_0\\sqrt{{(2+0.6P)\\sqrt{{f_{{cu,k}}}}\\rho_{{sv}}f_{{sv}}}}+0.75\\times10^{{-3}}f_{{sd}}A_{{sb}}sin{0,3}^\\circ$\\\\[9pt]", ITHE);

                    rw1.WriteLine("$=0.45\\times10^{{-3}}\\times{0,4:F1}\\times{1,4:F1}\\times{2,4}\\times{3,7:F1}\\times\\sqrt{{(2+0.6\\times{4,6:F3})\\sqrt{{{5,3}}}\\times{6,8:F5}\\times{7,5:F0} }}$\\\\[9pt]", ALPHA1, ALPHA3, IB, H0, P, ICS, RO, FSV);
                    rw1.WriteLine("$+0.75\\times10^{{-3}}\\times{0,4:F0}\\times{1,8:F1}\\times sin({2,4}^\\circ)={3,12:F1}kN$\\\\[9pt]", FSD, ASB, ITHE, VCS);
                }

                rw.WriteLine(" 2、斜截面加固计算");
                rw1.WriteLine("2、斜截面加固计算\\\\[9pt]");
                // The factor 2 counts one plate on each side of the beam. IBSP is the plate width
                // and ITSP its thickness.
                var ASPV = 2.0 * IBSP * ITSP;
                rw.WriteLine(" 梁两侧粘贴的钢板截面积Aspv=2×b_{{spv}}×t_{{spv}}=2×{0,4}×{1,2}={2,7:F1}mm^2", IBSP, ITSP, ASPV);
                rw1.WriteLine("梁两侧粘贴的钢板截面积$A_{{spv}}=2b_{{spv}}t_{{spv}}=2\\times{0,4}\\times{1,2}={2,7:F1}mm^2$\\\\[9pt]", IBSP, ITSP, ASPV);

                var ASV2 = JZS * Rcmjpj1.FASGJ(IDG);
                rw1.WriteLine("$\\psi_{vb}=\\frac{0.8E_{sp}A_{sp}/s_{sp}}{E_{sv}A{sv}/s+sin\\theta_sE_{sb}A_{sb}/h_0+E_{sp}A_{spv}/s_{sp}}$\\\\[9pt]");
                var SINT = Math.Sin(3.1416 * ITHE / 180.0);
                // ψvb is 0.8 times the plate's share of the combined stiffness per unit length:
                // stirrups over JS, bent bars over h0 and plates over JSSP. It therefore stays
                // below 0.8 and falls toward 0 as the plates get smaller. JSSP, JS and h0 are
                // divisors and must be nonzero.
                var PSIVB = 0.8 * ES * ASPV / JSSP / (FPER * ASV2 / JS + SINT * FSBR * ASB / H0 + ES * ASPV / JSSP);
                rw1.WriteLine("$=\\frac{{0.8\\times{0,9:F0}\\times{1,8:F1}/{2,4}}}{{{3,9:F0}\\times{4,7:F1}/{5,4}+{6,7:F3}\\times{7,9:F0}\\times{8,8:F1}/{9,4}+{10,9:F0}\\times{11,8:F1}/{12,4}}}$\\\\[9pt]", ES, ASPV, JSSP, FPER, ASV2, JS, SINT, FSBR, ASB, IH - IA, ES, ASPV, JSSP);
                rw1.WriteLine("$={0,6:F3}$\\\\[9pt]", PSIVB);
                rw.WriteLine(" ψvb={0,6:F3}", PSIVB);
                rw.WriteLine(" 加固后斜截面抗剪承载力");
                rw1.WriteLine("加固后斜截面抗剪承载力\\\\[9pt]");

                // This matches the VCS expression with the concrete and stirrup term scaled by
                // ψcs. The plates add ψvb×Vd2, and the same 0.1 mm² threshold decides whether the
                // bent-bar term is added.
                var VU = 0.45 * ALPHA1 * ALPHA3 * 0.001 * IB * H0 * PSICS * Math.Sqrt((2 + 0.6 * P) * Math.Sqrt(ICS) * RO * FSV) + PSIVB * VD2;
                if (ASB >= 0.1)
                {
                    VU += 0.00075 * FSD * ASB * Math.Sin(ITHE * 3.1416 / 180.0);
                }

                rw.WriteLine(" Vu=0.45×10^{{-3}}×α1×α3×b1×h0×ψcs√{{(2+0.6P),√Fcu,k×ρsv×Fsv}}+0.75×10^{{-3}}×Fsd×Asb×sin{0,3}°+ψvb×Vd2", ITHE);

                rw1.WriteLine("\\begin{small}");
                rw1.WriteLine("$V_{{u}}=0.45\\times10^{{-3}}\\alpha_1\\alpha_3b_1h_0\\psi_{{cs}}\\sqrt{{(2+0.6P)\\sqrt{{f_{{cu,k}}}}\\rho_{{sv}}f_{{sv}}}}+0.75\\times10^{{-3}}f_{{sd}}A_{{sb}}sin{0,3}^\\circ+\\psi_{{vb}}V_{{d2}}$\\\\[9pt]", ITHE);
                rw1.WriteLine("$=0.45\\times10^{{-3}}\\times{0,4:F1}\\times{1,4:F1}\\times{2,4}\\times{3,7:F1}\\times{4,5:F3}\\times\\sqrt{{(2+0.6\\times{5,6:F3})\\sqrt{{{6,3}}}\\times{7,8:F5}\\times{8,5:F0} }}$\\\\[9pt]", ALPHA1, ALPHA3, IB, H0, PSICS, P, ICS, RO, FSV);
                rw1.WriteLine("\\end{small}");

                // The numeric tail of the Vu formula follows the same ASB threshold, so the
                // printed terms match what was summed.
                if (ASB < 0.1)
                {
                    rw1.WriteLine("$+0+{0,12:F3}\\times{1,7:F2}={2,12:F1}kN$\\\\[9pt]", PSIVB, VD2, VU);
                }
                else
                {
                    rw1.WriteLine("$+0.75\\times10^{{-3}}\\times{0,4:F0}\\times{1,8:F1}\\times sin({2,4}^\\circ)+{3,12:F3}\\times{4,7:F2}={5,12:F1}kN$\\\\[9pt]", FSD, ASB, ITHE, PSIVB, VD2, VU);
                }
                rw.WriteLine(" ={0,12:F1}kN", VU);

                // The strengthened capacity passes when it at least equals the shear at the top of
                // the inclined section. Equality counts as a pass.
                if (VU >= VX2)
                {
                    rw.WriteLine(" Vu≥Vx={0,7:F2}kN, 加固后受剪承载力满足要求", VX2);
                    rw1.WriteLine("$V_{{u}}\\geq V_x={0,7:F2}kN$,\\ 加固后受剪承载力满足要求\\\\[9pt]", VX2);
                }
                else
                {
                    rw.WriteLine(" Vu＜Vx={0,7:F2}kN, 加固后受剪承载力不满足要求", VX2);
                    rw1.WriteLine("$V_{{u}}< V_x={0,7:F2}kN$,\\ 加固后受剪承载力不满足要求\\\\[9pt]", VX2);
                }

                // Argument 2 places ≥ or ＜ between the two values, so the order of the
                // placeholders differs from the order of the arguments.
                TXT = String.Format("扁钢缀板加固梁的受剪承载力Vu={0,10:F2}kN{2}梁端验算截面剪力={1,9:F2}kN", VU, VX2, VU >= VX2 ? "≥" : "＜");
            }

            // TXT is still empty here only if no branch assigned it. The size-failure branch and
            // the full-check branch each set it, so the caller always gets a message.
            StaticParameter.TXT = TXT;
            // Ends the LaTeX document in temp9.tex. Both writers must be closed so that their
            // buffered text reaches the files.
            rw1.WriteLine("\\end{document}");
            rw.Close();
            rw1.Close();
        }


    }
}

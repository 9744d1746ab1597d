/*
 * Computes shear checks for a reinforced-concrete beam before and after its section is enlarged,
 * and writes each step as a LaTeX report and a plain-text log. FDSCALE is a standalone helper. It
 * picks a coefficient from the web height-to-width ratio and appends one LaTeX line to temp9.tex.
 * SDBV105 calls the header and figure writers first, then appends input tables, coefficients and
 * the calculations to temp9.tex, closing it with \end{document}. It mirrors most steps into
 * text8.tex and leaves a one-line verdict in StaticParameter.TXT.
 */
using System;
using System.IO;
using System.Text;


namespace RalreLor
{
    /// <summary>
    /// Holds static routines only, with no instance state. The files temp9.tex and text8.tex and
    /// StaticParameter are the state these routines share.
    /// </summary>
    class Scsbmv
    {
        #region 计算钢筋箍筋系数
        /// <summary>
        /// 剪力计算钢筋箍筋系数
        /// </summary>
        /// <param name="IB"></param>斜截面计算宽度
        /// <param name="IH0"></param>构件全高
        /// <param name="IT"></param>翼缘高度
        /// <param name="K"></param>计算类别
        /// <returns></returns>
        public static float FDSCALE(int IB, int IH0, int IT, int K)
        {
            // Returns 0.25 when h_w/b ≤ 4 and 0.2 when it is 6 or more. Between those it falls
            // linearly as 0.025(14 − ratio), which meets both ends: 0.25 at 4 and 0.2 at 6.
            float BL, DSCALE;
            // The web height is the given height minus the flange height IT. With IT = 0 it is the
            // full height.
            int IHW = IH0 - IT;
            // Both operands are cast before dividing, so 450/200 gives 2.25 rather than the
            // integer 2. With IB = 0 the ratio becomes infinite, or NaN when IHW is also 0. Both
            // fail the first two tests and fall to the 0.2 branch.
            BL = (float)IHW / (float)IB;
            // Opens in append mode, so each call adds a line after whatever the report already
            // holds. The file must not be locked by another open writer at this moment.
            FileStream FS = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter W = new StreamWriter(FS, Encoding.GetEncoding("GB2312"));
            // K only changes the subscript printed on b (b_1 for 1, b_2 for 2, plain b otherwise).
            // It never changes the returned coefficient.
            if (BL <= 4)
            {
                DSCALE = 0.25f;
                if (K == 1)
                {
                    W.WriteLine("$h_w/b_1={0,5}/{1,4}={2,6:F2}\\leq4$\\\\[9pt]", IHW, IB, BL);
                }
                else if (K == 2)
                {
                    W.WriteLine("$h_w/b_2={0,5}/{1,4}={2,6:F2}\\leq4$\\\\[9pt]", IHW, IB, BL);
                }
                else
                {
                    W.WriteLine("$h_w/b={0,5}/{1,4}={2,6:F2}\\leq4$\\\\[9pt]", IHW, IB, BL);
                }
            }
            else if (BL > 4 && BL < 6)
            {
                // Worked example: a ratio of 5 gives 0.025 × (14 − 5) = 0.225.
                DSCALE = 0.025f * (14 - BL);
                if (K == 1)
                {
                    W.WriteLine("$4< h_w/b_1={0,5}/{1,4}={2,6:F2}<6$\\\\[9pt]", IHW, IB, BL);
                }
                else if (K == 2)
                {
                    W.WriteLine("$4< h_w/b_2={0,5}/{1,4}={2,6:F2}<6$\\\\[9pt]", IHW, IB, BL);
                }
                else
                {
                    W.WriteLine("$4< h_w/b={0,5}/{1,4}={2,6:F2}<6$\\\\[9pt]", IHW, IB, BL);
                }

            }
            else
            {
                DSCALE = 0.2f;
                if (K == 1)
                {
                    W.WriteLine("$h_w/b_1={0,5}/{1,4}={2,6:F2}\\geq6$\\\\[9pt]", IHW, IB, BL);
                }
                else if (K == 2)
                {
                    W.WriteLine("$h_w/b_2={0,5}/{1,4}={2,6:F2}\\geq6$\\\\[9pt]", IHW, IB, BL);
                }
                else
                {
                    W.WriteLine("$h_w/b={0,5}/{1,4}={2,6:F2}\\geq6$\\\\[9pt]", IHW, IB, BL);
                }
            }
            // Closing flushes the line into temp9.tex. Without it the text may never reach the
            // file.
            W.Close();
            return DSCALE;
        }
        #endregion

        #region 绘制计算书源文件
        /// <summary>
        /// 绘制计算书源文件
        /// </summary>
        /// <param name="NMGJ"></param>
        /// <param name="IB"></param>斜截面计算宽度
        /// <param name="IH1"></param>原构件高度
        /// <param name="IB2"></param>加固后斜截面计算宽度
        /// <param name="IH2"></param>加固后构件高度
        /// <param name="IHCB"></param>受压区加高高度
        /// <param name="A1"></param>受拉纵筋合力点至混凝土近边距离
        /// <param name="IA2"></param>受拉新加纵筋合力点至混凝土近边距离
        /// <param name="IC0"></param>原构件栻混凝土强度等级
        /// <param name="IS0"></param>原构件栻纵筋强度等级
        /// <param name="ISS"></param>栻纵筋强度等级
        /// <param name="JS0"></param>原构件栻箍筋强度等级
        /// <param name="JSS"></param>栻箍筋强度等级
        /// <param name="IT"></param>受压翼缘高度
        /// <param name="ITHE"></param>栻弯起钢筋弯起角度
        /// <param name="KS1"></param>原需复核处截面的个数
        /// <param name="KS2"></param>需新加箍筋的截面个数
        /// <param name="AS1"></param>原受拉区普通钢筋的截面面积
        /// <param name="AS2"></param>统受拉区新加纵筋截面面积
        /// <param name="ASB"></param>统弯起钢筋截面面积
        /// <param name="ASV1"></param>单肢原箍筋截面面积
        /// <param name="ASV2"></param>单肢新加面箍截面面积
        /// <param name="ALF"></param>异影响系数
        /// <param name="GAM0"></param>桥梁结构的重要性系数
        /// <param name="PCS"></param>开斜裂缝修正系数
        /// <param name="VD1"></param>构件验算截面的剪力组合设计值
        public static void SDBV105(string NMGJ, int IB, int IH1, int IB2, int IH2, int IHCB, double A1, int IA2, int IC0, int IS0, int ISS, int JS0, int JSS, int IT, int ITHE, int KS1, int KS2, double AS1, double AS2, double ASB, double ASV1, double ASV2, double ALF, double GAM0, double PCS, double VD1)
        {
            // Several locals are reused for different quantities as the method runs. LZF first
            // holds a steel strength, then the strengthened reinforcement ratio P2. VSB holds the
            // bent-bar shear, then the section-size limit. UHW holds ρsv, then ρsv2. Check a
            // local's current meaning before moving any step.
            double VCS, VD0, VS, VSB, VU, RQ, RQ1, UHW, UBW;
            double ZF, LZF, USHO, IHO;
            int ISFY, IHO1, IB1, ID;
            string BT;
            // h01, the effective depth of the original section, used throughout the
            // pre-strengthening checks.
            double USHO1 = IH1 - A1;
            IB1 = IB;
            // ID is reassigned before first use, as the tension-side added height h2 − h1 − h'c.
            ID = IH2 - IH1;
            IHO1 = IH1;
            // FileMode.Create truncates any earlier log. This writer uses the StreamWriter default
            // UTF-8 encoding, while the LaTeX writer below uses GB2312.
            FileStream MyFileStream = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
            StreamWriter MyStreamWriter = new StreamWriter(MyFileStream);
            MyStreamWriter.WriteLine("");
            // The concrete grade number is used directly as f_cu,k under the square roots further
            // down. C30, for instance, contributes √30.
            ISFY = IC0;
            RQ1 = Rallaren0.GETFCD(ISFY);
            // RQ is printed as the stirrup strength in MPa and feeds f_sv in both V_cs formulas.
            RQ = RcmTROS0.GETFSD(JS0);
            // RQ1 ends up holding the value looked up for IS0. It is the f_sb used in both
            // bent-bar shear terms.
            RQ1 = RcmTROS0.GETFSD(IS0);
            MyStreamWriter.WriteLine(" b={0,4}; h01={1,6:F1} mm,原有砼C{2,2}; 箍筋Fyv0={3,6:F0}MPa",
                  IB, USHO1, IC0, RQ); 
            BT = string.Format("增大梁斜截面三面、四面围套复核");
            // Called before temp9.tex is opened here. This method's own LaTeX is appended after
            // whatever the file already holds at that point.
            Swritex.TEXHEADD(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, 105, StaticParameter.NMGJ, BT);
            //绘制图型
            CALLAREL.Sdbfigtex.TEXFIG105(105, IB, IH1, IB2, IH2, IT, IHCB, ASB);

            // Opened in append mode and kept open until the end of the method. Every branch,
            // including the early jump, reaches the same closing steps.
            FileStream FSA = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter WA = new StreamWriter(FSA, Encoding.GetEncoding("GB2312"));
            WA.WriteLine("四、输入信息\\\\");
            WA.WriteLine("1、原构件信息\\\\");
            WA.WriteLine("\\begin{tabbing}");
            // Arguments are formatted into these strings, so literal LaTeX braces must be doubled
            // ({{ }}). Lines passed without arguments, such as the \hspace{4em} line and the bare
            // formula lines, keep single braces. Adding an argument to one of them means doubling
            // its braces.
            WA.WriteLine("\\hspace{{4em}}\\=\\ 截面宽度：\\ $b={0,4}mm$\\\\" ,IB);
            WA.WriteLine("\\>截面高度： \\ $h_{{1}}={0,4}mm$\\\\", IH1);
            WA.WriteLine("\\>T、或工字形截面受压翼缘高度：  \\ $t={0,4}mm$\\\\", IT);
            WA.WriteLine("\\>混凝土强度等级：\\ C{0,2}\\\\" ,IC0);
            // A grade value of 300 or below is labelled with an R prefix and anything above with
            // HRB. The number itself is printed unchanged.
            if (IS0 <= 300)
            {
                WA.WriteLine("\\>原纵筋强度等级：  \\ R{0,3}\\\\", IS0);
            }
            else
            {
                WA.WriteLine("\\>原纵筋强度等级：  \\ HRB{0,3}\\\\", IS0);
            }
            if (JS0 <= 300)
            {
                WA.WriteLine("\\>原箍筋强度等级：  \\ R{0,3}\\\\", JS0);
            }
            else
            {
                WA.WriteLine("\\>原箍筋强度等级：  \\ HRB{0,3}\\\\", JS0);
            }
            WA.WriteLine("\\>受拉区普通钢筋的截面面积：\\ $A_{{s1}}={0,9:F1}mm^2$\\\\", AS1);
            WA.WriteLine("\\>受拉纵筋合力点至砼近边距离：\\ $a_{{s1}}={0,6:F1}mm$\\\\" , A1);
            WA.WriteLine("\\>弯起钢筋截面面积：\\ $A_{{sb}}={0,7:F1}mm^2$\\\\", ASB);
            WA.WriteLine("\\>弯起钢筋弯起角度：\\ $\\theta_{{s}}={0,5}^\\circ$\\\\", ITHE);
            WA.WriteLine("\\end{tabbing}");
            WA.WriteLine("2、加固信息\\\\");
            WA.WriteLine("\\begin{tabbing}");
            WA.WriteLine("\\hspace{{4em}}\\=\\ 加固后截面宽度：\\ $b_{{2}}={0,4}mm$\\\\", IB2);
            WA.WriteLine("\\>加固后截面高度：\\ $h_{{2}}={0,4}mm$\\\\", IH2);
            WA.WriteLine("\\>截面受压区增加高度： \\ $h'_c={0,4}mm$\\\\", IHCB);
            // The tension-side height added by strengthening is the total height gain minus the
            // compression-side addition IHCB. With h1 = 600, h2 = 800 and h'c = 100, h_c = 100.
            ID = IH2 - IH1 - IHCB;
            WA.WriteLine("\\>截面受拉区增加高度： \\ $h_{{c}}={0,4}mm$\\\\", ID);
            if (ISS <= 300)
            {
                WA.WriteLine("\\>新增纵筋强度等级：  \\ R{0,3}\\\\", ISS);
            }
            else if (ISS > 300 && ISS < 360)
            {
                WA.WriteLine("\\>新增纵筋强度等级：  \\ HRB{0,3}\\\\", ISS);
            }
            else if (ISS > 360)
            {
                WA.WriteLine("\\>新增纵筋强度等级：  \\ HRB{0,3}\\\\", ISS);
            }
            if (JSS <= 300)
            {
                WA.WriteLine("\\>新增箍筋强度等级：  \\ R{0,3}\\\\", JSS);
            }
            else
            {
                WA.WriteLine("\\>新增箍筋强度等级：  \\ HRB{0,3}\\\\", JSS);
            }
                WA.WriteLine("\\>受拉区新增普通钢筋的截面面积：\\ $A_{{s2}}={0,9:F1}mm^2$\\\\" , AS2);
            WA.WriteLine("\\>新增受拉纵筋合力点至砼近边距离：\\ $a_{{s2}}={0,5}mm$\\\\", IA2);
            WA.WriteLine("\\end{tabbing}");
            WA.WriteLine("3、荷载和地震设防信息\\\\");
            WA.WriteLine("\\begin{tabbing}");
            // Only the non-seismic case is written. No input selects another case.
            WA.WriteLine("\\hspace{4em}\\=\\ 非抗震设计\\\\");
            MyStreamWriter.WriteLine(" 非抗震设计");
            WA.WriteLine("\\>桥梁结构的重要性系数： \\ $\\gamma_{{0}}={0,8:F1}$\\\\", GAM0);
            MyStreamWriter.WriteLine(" 桥梁结构的重要性系数γ0={0,4:F1},非抗震设计", GAM0);
            WA.WriteLine("\\>构件验算截面的剪力组合设计值： \\ $V_{{d}}={0,8:F1}kN$\\\\", VD1);
            MyStreamWriter.WriteLine(" 构件验算截面的剪力组合设计值：Vd={0,8:F1}kN", VD1);
            WA.WriteLine("\\end{tabbing}");
            WA.WriteLine("五、计算系数\\\\");

            WA.WriteLine("\\hspace{{2em}}1、异号弯矩影响系数$\\alpha_1={0,4:F1}$\\\\", ALF);
            USHO = 1.0;
            // α3 is 1.1 when a flange height above 1 mm is given and 1.0 otherwise. USHO is this
            // factor, not a depth, unlike USHO1.
            if (IT > 1) USHO = 1.1;
            WA.WriteLine("\\hspace{{2em}}2、受压翼缘的影响系数$\\alpha_3={0,4:F1}$\\\\", USHO);
            WA.WriteLine("\\hspace{{2em}}3、与原构件斜裂缝有关的修正系数$\\psi_{{cs}}={0,7:F3}$\\\\", PCS);
            MyStreamWriter.WriteLine(" 系数α1={0,4:F1},α3={1,4:F1},ψsc={2,7:F3}", ALF, USHO, PCS);
            WA.WriteLine("六、计算\\\\");
            // Steel strengths for the original (IS0) and new (ISS) longitudinal bars. Used to
            // weight the two steel centroids when forming h00.
            LZF = RcmTROS0.GETFSD(IS0);
            ZF = RcmTROS0.GETFSD(ISS);
            MyStreamWriter.WriteLine(" 由CJJ/T239-2016式(5.2.3-3)");
            WA.WriteLine("由CJJ/T239-2016式(5.2.3-3)\\\\[5pt]");
            // h00 is h2 minus the force-weighted distance to the combined tension steel, with the
            // new steel's force taken at 0.9. Example: h2 = 800, f1 = 330, A_s1 = 1000, a_s1 + h_c
            // = 140, f2 = 400, A_s2 = 500, a_s2 = 40. This gives (46.2e6 + 7.2e6)/(330000 +
            // 180000) ≈ 104.7, so h00 ≈ 695.3 mm. If both steel areas are zero the denominator is
            // zero and h00 is NaN.
            IHO = IH2 - (LZF * AS1 * (A1 + ID) + 0.9 * ZF * AS2 * IA2) / (LZF * AS1 + 0.9 * ZF * AS2);
            MyStreamWriter.WriteLine(" h_{{00}}=h_2-[f_{{sd1}}A_{{s1}}(a_{{s1}}+h_c)+0.9f_{{sd2}}A_{{s2}}a_{{s2}}]/{{f_{{sd1}}A_{{s1}}+0.9f_{{sd2}}A_{{s2}}}}={0,7:F1}mm", IHO);
            WA.WriteLine("$h_{00}=h_2-\\frac{f_{sd1}A_{s1}(a_{s1}+h_c)+0.9f_{sd2}A_{s2}a_{s2}}{f_{sd1}A_{s1}+0.9f_{sd2}A_{s2}}$\\\\");
            WA.WriteLine("$={0,5}-\\frac{{{1,4:F0}\\times{2,8:F1}\\times({3,6:F1}+{4,5})+0.9\\times{5,4:F0}\\times{6,8:F1}\\times{7,4}}}{{{8,4:F0}\\times{9,8:F1}+0.9\\times{10,4:F0}\\times{11,8:F1} }}={12,7:F1}mm$\\\\[9pt]"
            , IH2, LZF, AS1, A1, ID, ZF, AS2, IA2, LZF, AS1, ZF, AS2, IHO);
            MyStreamWriter.WriteLine(" h_{{02}}=h_2-a_{{s2}}={0,5}mm", IH2 - IA2);
            WA.WriteLine("$h_{{02}}=h_2-a_{{s2}}={0,5}mm$\\\\[9pt]", IH2 - IA2);
            MyStreamWriter.WriteLine(" 1、原梁受剪承载力复核");
            WA.WriteLine("1、原梁受剪承载力复核\\\\[9pt]");
            MyStreamWriter.WriteLine(" h_{{01}}=h_1-a_{{s1}}={0,5}-{1,6:F1}={2,9:F1}mm", IH1, A1, USHO1);
            WA.WriteLine("$h_{{01}}=h_1-a_{{s1}}={0,5}-{1,6:F1}={2,9:F1}mm$\\\\[9pt]", IH1, A1, USHO1);
            // Worked example: A_s1 = 1000, b = 250, h01 = 460 give 100 × 1000/115000 ≈ 0.870. The
            // check just below caps P at 2.5 before it enters V_cs.
            UBW = 100 * (AS1 / (IB * USHO1));
            WA.WriteLine("$P=100\\rho =100\\times A_{{s1}}/(b_1\\times h_{{01}})=100\\times{0,8:F1}/({1,4}\\times{2,7:F1})={3,7:F3}$\\\\[9pt]", AS1, IB, USHO1, UBW);
            MyStreamWriter.WriteLine(" P=100ρ=100×A_{{s1}}/(b_1×h_{{01}})=100×{0,8:F1}/({1,4}×{2,7:F1})={3,7:F3}", AS1, IB, USHO1, UBW);
            if (UBW > 2.5)
            {
                MyStreamWriter.WriteLine(" P>2.5, 取P=2.5");
                WA.WriteLine("$P>2.5$,\\ 取$P=2.5$\\\\[9pt]");
                UBW = 2.5;
            }
            // KS1 fills the s_v1 slot of the printed formula. The product KS1 × IB is integer
            // arithmetic before the double division. KS1 = 0 makes ρsv infinite.
            UHW = ASV1 / (KS1 * IB);
            MyStreamWriter.WriteLine(" ρ_{{sv}}=A_{{sv1}}/(s_{{v1}}×b_1)={0,8:F1}/({1,4}×{2,4})={3,7:F5}", ASV1, KS1, IB, UHW);
            WA.WriteLine("$\\rho_{{sv}}=A_{{sv1}}/(s_{{v1}}\\times b_1)={0,8:F1}/({1,4}\\times{2,4})={3,7:F5}$\\\\[9pt]", ASV1, KS1, IB, UHW);
            MyStreamWriter.WriteLine(" 由JTG\\ 3362-2018式(5.2.9-2)");
            WA.WriteLine("由JTG\\ 3362-2018式(5.2.9-2)\\\\[5pt]");
            // The 0.001 factor comes after 0.45, so the constant is 0.45 × 10⁻³, as printed. The
            // original section uses b and h01, with no ψcs factor.
            VCS = 0.45 * ALF * USHO * 0.001 * IB * USHO1*Math.Sqrt((2 + 0.6 * UBW) * Math.Sqrt(ISFY) * UHW * RQ);
            MyStreamWriter.WriteLine(" V_{{cs}}=0.00045×α_1×α_3×b_1×h_{{01}}√{{(2+0.6P)×√{{f_{{cu,k}}}}×ρsv×f_{{sv}}}}={0,8:F1}kN", VCS);
            WA.WriteLine("$V_{cs}=0.45\\times10^{-3}\\alpha_1\\alpha_3b_1h_{01}\\sqrt{(2+0.6P)\\sqrt{f_{cu,k}}\\rho_{sv}f_{sv}}$\\\\[9pt]");
            WA.WriteLine("$=0.45\\times10^{{-3}}\\times{0,4:F1}\\times{1,4:F1}\\times{2,4}\\times{3,7:F1}\\times\\sqrt{{(2+0.6\\times{4,6:F3})\\sqrt{{{5,3}}}\\times{6,8:F5}\\times{7,5:F0} }}$\\\\[9pt]"
                , ALF, USHO, IB, USHO1, UBW, ISFY, UHW, RQ);
            WA.WriteLine("$={0,8:F1}kN$\\\\[9pt]", VCS);
            MyStreamWriter.WriteLine(" 由JTG\\ 3362-2018式(5.2.9-3)");
            WA.WriteLine("由JTG\\ 3362-2018式(5.2.9-3)\\\\[5pt]");
            // Degrees are converted to radians with 3.1416 as π. Example: f_sb = 330, A_sb = 500,
            // θ = 45° give 0.00075 × 330 × 500 × 0.7071 ≈ 87.5 kN.
            VSB = 0.00075 * RQ1 * ASB * Math.Sin(3.1416 * (float)ITHE / 180);
            MyStreamWriter.WriteLine(" Vsb=0.00075×f_{{sb}}×A_{{sb}}×sinθs={0,7:F1}kN", VSB);
            WA.WriteLine("$V_{{sb}}=0.75\\times10^{{-3}}f_{{sb}}A_{{sb}}sin\\theta_s=0.75\\times10^{{-3}}\\times{0,5:F0}\\times{1,8:F1}\\times sin{2,2}^\\circ={3,7:F1}kN$\\\\[9pt]", RQ1, ASB, ITHE, VSB);
            VU = VCS + VSB;
            MyStreamWriter.WriteLine(" Vu=Vcs+Vsb={0,8:F1}+{1,8:F1}={2,8:F1}kN", VCS, VSB, VU);
            WA.WriteLine("$V_u=V_{{cs}}+V_{{sb}}={0,8:F1}+{1,8:F1}={2,8:F1}kN$\\\\[9pt]", VCS, VSB, VU);
            // γ0·Vd is computed once and reused for all four comparisons below. A failing
            // original-capacity check does not stop the calculation.
            VD0 = GAM0 * VD1;
            MyStreamWriter.WriteLine(" γ0×Vd={0,4:F1}×{1,8:F1}={2,8:F1}kN", GAM0, VD1, VD0);
            WA.WriteLine("$\\gamma_0V_d=\\gamma_0\\times V_{{d}}={0,4:F1}\\times{1,8:F1}={2,8:F1}kN$\\\\[9pt]", GAM0, VD1, VD0);
            if (VD0 <= VU)
            {
                MyStreamWriter.WriteLine(" γ0×Vd≤Vu, 原截面满足承载力要求。");
                WA.WriteLine("$\\gamma_0V_d\\leq V_{u}$,\\ 原截面满足承载力要求。\\\\[9pt]");
            }
            else
            {
                MyStreamWriter.WriteLine(" γ0×Vd＞Vu, 原截面不满足承载力要求。");
                WA.WriteLine("$\\gamma_0V_d> V_{u}$,\\ 原截面不满足承载力要求，需要加固。\\\\[9pt]");
            }
            MyStreamWriter.WriteLine(" 2、原截面尺寸复核");
            WA.WriteLine("2、原截面尺寸复核\\\\[5pt]");
            MyStreamWriter.WriteLine(" 由CJJ/T239-2016式(5.2.5)");
            WA.WriteLine("由CJJ/T239-2016式(5.2.5)\\\\[5pt]");
            // VSB now holds the section-size limit. The comparison uses this unrounded value; only
            // the printed figure is rounded to one decimal, away from zero.
            VSB = 0.00051 * Math.Sqrt(ISFY) * IB * USHO1;
            MyStreamWriter.WriteLine(" [V]=0.00051√{{f_{{cu,k}}}}×b_1×h_{{01}}=0.00051√{{{0,2}}}×{1,4}×{2,8:F1}={3,8:F1}kN", IC0, IB, USHO1, Math.Round(VSB,1,MidpointRounding.AwayFromZero));
            WA.WriteLine("$0.51\\times10^{{-3}}\\sqrt{{f_{{cu,k}}}}b_1h_{{01}}=0.51\\times10^{{-3}}\\sqrt{{{0,2}}}\\times{1,4}\\times{2,8:F1}={3,8:F1}kN$\\\\[9pt]", IC0, IB, USHO1, Math.Round(VSB, 1, MidpointRounding.AwayFromZero));
            if (VD0 <= VSB)
            {
                MyStreamWriter.WriteLine(" γ0×Vd≤0.00051√{f_{cu,k}}×b_1×h_{01}, 加固前满足截面尺寸要求。");
                WA.WriteLine("$\\gamma_0V_d\\leq 0.51\\times10^{-3}\\sqrt{f_{cu,k}}b_1h_{01}$,\\ 加固前满足截面尺寸要求。\\\\[9pt]");
            }
            else
            {
                MyStreamWriter.WriteLine(" γ0×Vd＞0.00051√{f_{cu,k}}×b_1×h_{01}, 加固前不满足截面尺寸要求。");
                WA.WriteLine("$\\gamma_0V_d> 0.51\\times10^{-3}\\sqrt{f_{cu,k}}b_1h_{01}$,\\ 加固前不满足截面尺寸要求。\\\\[9pt]");
                BT = string.Format("加固前不满足截面尺寸要求。");
                // Jumps past the strengthened checks straight to storing the verdict and closing
                // both files. BT then reports the pre-strengthening size failure.
                goto lll;
            }
            MyStreamWriter.WriteLine(" 3、加固后抗剪承载力验算");
            WA.WriteLine("3、加固后抗剪承载力验算\\\\[9pt]");
            MyStreamWriter.WriteLine(" 由CJJ/T239-2016式(5.2.6-6)");
            WA.WriteLine("由CJJ/T239-2016式(5.2.6-6)\\\\[5pt]");
            WA.WriteLine("$P_2=100\\rho =100\\times(A_{s1}+A_{s2})/(b_2\\times h_{00})$\\\\[9pt]");
            // LZF is overwritten here with P2. It is safe only because h00 was already computed
            // from its strength value. P2 uses the combined steel area over b2 × h00 and is capped
            // at 2.5 like P.
            LZF = 100 * ((AS1 + AS2) / (IB2 * IHO));
            WA.WriteLine("$=100\\times({0,8:F1}+{1,8:F1})/({2,4}\\times{3,8:F1})={4,7:F3}$\\\\[9pt]"
                , AS1, AS2, IB2, IHO, LZF);
            MyStreamWriter.WriteLine(" P2=100ρ=100×(A_{{s1}}+A_{{s2}})/(b_2×h_{{00}})=100×({0,8:F1}+{1,8:F1})/({2,4}×{3,8:F1})={4,7:F3}", AS1, AS2, IB2, IHO, LZF);
            if (LZF > 2.5)
            {
                MyStreamWriter.WriteLine(" P2>2.5, 取P2=2.5");
                WA.WriteLine("$P_2>2.5$,\\ 取$P_2=2.5$\\\\[9pt]");
                LZF = 2.5;
            }
            MyStreamWriter.WriteLine(" 由CJJ/T239-2016式(5.2.6-5)");
            WA.WriteLine("由CJJ/T239-2016式(5.2.6-5)\\\\[5pt]");
            // Both stirrup sets are spread over the new width b2, with the added stirrups counted
            // at 0.8. KS2 = 0 makes the second term infinite.
            UHW = ASV1 / (KS1 * IB2) + 0.8 * ASV2 / (KS2 * IB2);
            MyStreamWriter.WriteLine(" ρsv2=A_{{sv1}}/(s_{{v1}}×b_2)+0.8A_{{sv2}}/(s_{{v2}}×b_2)={0,8:F1}/({1,4}×{2,4})+0.8×{3,8:F1}/({4,4}×{5,4})={6,7:F5}", ASV1, KS1, IB2, ASV2, KS2, IB2, UHW);
            WA.WriteLine("$\\rho_{{sv2}}=\\frac{{A_{{sv1}}}}{{s_{{v1}}b_2}}+\\frac{{0.8A_{{sv2}}}}{{s_{{v2}}b_2}}=\\frac{{{0,8:F1} }}{{{1,4}\\times{2,4}}}+\\frac{{0.8\\times{3,8:F1} }}{{{4,4}\\times{5,4}}}={6,7:F5}$\\\\[9pt]", ASV1,
            KS1, IB2, ASV2, KS2, IB2, UHW);
            MyStreamWriter.WriteLine(" 由CJJ/T239-2016式(5.2.6-4)");
            WA.WriteLine("由CJJ/T239-2016式(5.2.6-4)\\\\[5pt]");
            WA.WriteLine("$V_{cs}=0.45\\times10^{-3}\\alpha_1\\alpha_3b_2h_{00}\\psi_{cs}\\sqrt{(2+0.6P_2)\\sqrt{f_{cu,k}}\\rho_{sv}f_{sv1}}$\\\\[9pt]");
            // Unlike the original-section formula, this one uses b2, h00, P2 and ρsv2, and it
            // multiplies by the crack-related factor ψcs (PCS).
            VCS = 0.45 * ALF * USHO * 0.001 * IB2 * IHO * PCS * Math.Sqrt((2 + 0.6 * LZF) * Math.Sqrt(ISFY) * UHW * RQ);
            WA.WriteLine("$=0.45\\times10^{{-3}}\\times{0,4:F1}\\times{1,4:F1}\\times{2,4}\\times{3,7:F1}\\times{4,7:F3}$\\\\[9pt]"
            , ALF, USHO, IB2, IHO, PCS);
            WA.WriteLine("$\\times\\sqrt{{(2+0.6\\times{0,6:F3})\\sqrt{{{1,3}}}\\times{2,8:F5}\\times{3,5:F0} }}={4,8:F1}kN$\\\\[9pt]"
            , LZF, ISFY, UHW, RQ, VCS);
            // The bent-bar term repeats the original-section expression. Strengthening leaves
            // A_sb, f_sb and θ unchanged, so VS equals the earlier bent-bar shear.
            VS = 0.00075 * RQ1 * ASB * Math.Sin(3.1416 * (float)ITHE / 180);
            WA.WriteLine("$V_{{sb}}=0.75\\times10^{{-3}}f_{{sb}}A_{{sb}}sin\\theta_s=0.75\\times10^{{-3}}\\times{0,5:F0}\\times{1,8:F1}\\times sin{2,2}^\\circ={3,7:F1}kN$\\\\[9pt]", RQ1, ASB, ITHE, VS);
            MyStreamWriter.WriteLine(" V_{{cs}}=0.00045×α_1×α_3×b_2×h_{{00}}ψ_{{cs}}√{{(2+0.6P2)×√{{f_{{cu,k}}}}×ρsv×f_{{sv1}}}}={0,8:F1}kN", VCS);
            VU = VCS + VS;
            MyStreamWriter.WriteLine(" Vu=Vcs+Vsb={0,8:F1}+{1,8:F1}={2,8:F1}kN", VCS, VS, VU);
            WA.WriteLine("$V_u=V_{{cs}}+V_{{sb}}={0,8:F1}+{1,8:F1}={2,8:F1}kN$\\\\[9pt]", VCS, VS, VU);
            if (VD0 <= VU)
            {
                WA.WriteLine("$\\gamma_0V_d\\leq V_{u}$,\\ 加固后，满足承载力要求。\\\\[9pt]");
                MyStreamWriter.WriteLine(" γ0Vd≤Vu, 加固后，满足承载力要求。");
                // This capacity verdict is final only if the size check below passes. Otherwise it
                // is replaced.
                BT = string.Format("Vu={0,8:F1}kN,加固后满足承载力和截面要求。", VU);
            }
            else
            {
                WA.WriteLine("$\\gamma_0V_d> V_{u}$,\\ 加固后，不满足承载力要求。\\\\[9pt]");
                MyStreamWriter.WriteLine(" γ0Vd>Vu, 加固后，不满足承载力要求。");
                BT = string.Format("Vu={0,8:F1}kN,加固后不满足承载力要求。", VU);
            }

            MyStreamWriter.WriteLine(" 4、截面尺寸复核");
            WA.WriteLine("4、截面尺寸复核\\\\[9pt]");
            MyStreamWriter.WriteLine(" 由CJJ/T239-2016式(5.2.5)");
            WA.WriteLine("由CJJ/T239-2016式(5.2.5)\\\\[5pt]");
            // The same size limit as before, now on b2 and h00, again compared unrounded.
            VSB = 0.00051 * Math.Sqrt(ISFY) * IB2 * IHO;
            MyStreamWriter.WriteLine(" [V]=0.00051√{{f_{{cu,k}}}}×b_2×h_{{00}}=0.00051√{{{0,2}}}×{1,4}×{2,8:F1}={3,8:F1}kN", IC0, IB2, IHO, Math.Round(VSB, 1, MidpointRounding.AwayFromZero));
            WA.WriteLine("$0.51\\times10^{{-3}}\\sqrt{{f_{{cu,k}}}}b_2h_{{00}}=0.51\\times10^{{-3}}\\sqrt{{{0,2}}}\\times{1,4}\\times{2,8:F1}={3,8:F1}kN$\\\\[9pt]"
                , IC0, IB2, IHO, Math.Round(VSB, 1, MidpointRounding.AwayFromZero));
            if (VD0 <= VSB)
            {
                MyStreamWriter.WriteLine(" γ0×Vd≤0.00051√{f_{cu,k}}×b_2×h_{00}, 满足加固后截面尺寸要求。");
                WA.WriteLine("$\\gamma_0V_d\\leq 0.51\\times10^{-3}\\sqrt{f_{cu,k}}b_2h_{00}$,\\ 满足加固后截面尺寸要求。\\\\[9pt]");
                MyStreamWriter.WriteLine(" 计算结束。");
            }
            else
            {
                MyStreamWriter.WriteLine(" γ0×Vd＞0.00051√{f_{cu,k}}×b_2×h_{00}, 不满足加固后截面尺寸要求。");
                WA.WriteLine("$\\gamma_0V_d> 0.51\\times10^{-3}\\sqrt{f_{cu,k}}b_2h_{00}$,\\ 不满足加固后截面尺寸要求。\\\\[9pt]");
                MyStreamWriter.WriteLine(" 计算结束。");
                // A size failure overrides the capacity message, even when the capacity check
                // passed.
                BT = string.Format("不满足加固后截面尺寸要求。");
            }
            // Both paths meet here. The last BT assigned, either the early size failure or one of
            // the strengthened results, becomes StaticParameter.TXT.
            lll:
            StaticParameter.TXT = BT;
            // Ends the LaTeX document started by the header call. Any later append to temp9.tex
            // would fall after \end{document}.
            WA.WriteLine("\\end{document}");
            WA.Close();
            // Flushes and closes the plain-text log last. The LaTeX writer is already closed at
            // this point.
            MyStreamWriter.Close();
        }
        #endregion
    }
}

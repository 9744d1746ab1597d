/*
 * Produces a calculation report for the deflection of a simply supported concrete beam
 * strengthened with a composite-mortar steel mesh. It writes a LaTeX body to temp9.tex and a
 * plain-text trace to text8.tex. SCSBF809 records the inputs, gets the original beam's capacity
 * from Bmmu0.BMMU0 and its short-term stiffness from Rcmdefle.DEFLE, and computes the deflection
 * before strengthening. It then derives an equivalent steel area for the strengthened section and
 * a stiffness coefficient from CALALDB, computes the deflection under the added moment, and sums
 * both parts. Both writers are closed before each helper call and reopened in append mode
 * afterwards, and the total is left in StaticParameter.TXT.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace RalreLor
{
    internal class Scsdg809
    {
        /// <summary>
        /// Maps the moment ratio to λ' by piecewise-linear interpolation: 0.55 up to 0.2, falling
        /// to 0.5 at 0.3, then to 0.3 at 0.7. For example, 0.25 gives 0.55 − 0.05×0.5 = 0.525, and
        /// 0.5 gives 0.4; ratios at or below zero also get 0.55.
        /// </summary>
        public static double CALALDB(double XMKDMU)
        {
            double RALDB;
            // Opens the LaTeX report itself in append mode, so a caller holding temp9.tex open
            // must close it before calling.
            System.IO.FileStream SW = new System.IO.FileStream("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write); //append
            System.IO.StreamWriter SW1 = new System.IO.StreamWriter(SW, Encoding.GetEncoding("GB2312"));
            ////[XMKDMU 弯矩比]
            if (XMKDMU <= 0.2)
            {
                RALDB = 0.55;
            }
            else if (XMKDMU > 0.2 && XMKDMU <= 0.3)
            {
                RALDB = 0.55 - (XMKDMU - 0.2) * 0.5;
            }
            else if (XMKDMU > 0.3 && XMKDMU <= 0.7)
            {
                RALDB = 0.5 - (XMKDMU - 0.3) * 0.5;
            }
            else
            {
                // Above 0.7 the result is held at the table's lowest value and a warning line is
                // appended to the report.
                SW1.WriteLine("警告！弯矩比超出CECS242-2016表5.7.3范围！这里取表中最小值0.3了\\\\[9pt]");
                RALDB = 0.3;
            }
            // Closing flushes the warning; without a warning the file is opened and closed with
            // nothing added.
            SW1.Close();
            return RALDB;
        }


        /// <summary>
        /// Units as used below: section sizes, span LH0 and bar diameter IDG are in mm, AS and ASB
        /// are in mm², and XM0 (before strengthening) and XM2 (after) are in kN·m. ICS selects the
        /// concrete values, while ISS and JSS select the moduli of the original bars and the mesh
        /// bars.
        /// </summary>
        public static void SCSBF809(string NMGJ, int IB, int IH, int IA, int IAB, int IT, int ICS, int ISS, int JSS, int ICM, int IDG, int LH0, int NBD, int NBF,
                double AS, double ASB, double XM0, double XM2)
        {
            double LAMADB, XGM0, XW01, RHO, RHOTE, XSIGMAS1, XLL, XMKDMU, PSS;
            double RHSF, RFJ, Rbf;
            // h0 = h − a, used for both the original and the strengthened section.
            double RLASF = IH - IA;//截面有效高度
            // Counts a mortar layer of thickness t on each side, e.g. b=250, t=25 gives 300 mm.
            double XDWM = IB + 2 * IT;//加固后梁(包含复合砂浆)计算宽度
            int DSXJG = 0;//顺序结果标志
            int IEH = ICS;
            double RFC = Rallaren0.GETFCD(IEH);//混凝土抗压强度设计值
            double RFTK = Rallaren0.GETFTK(IEH);//混凝土抗拉强度标准值
            double REC = Rcmdefle.GETEC(IEH);//获取E混凝土弹性模量 N/mmmm
            //-------报告文件等------------
            string STR9;
            string STR3 = "水泥复合砂浆钢筋网加固(HPFL)梁的挠度计算";
            Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 809, NMGJ, STR3);
            // FileMode.Create truncates the text trace on every run, whereas temp9.tex is only
            // appended to.
            System.IO.FileStream SD = new System.IO.FileStream("text8.tex", System.IO.FileMode.Create,
                    System.IO.FileAccess.Write);
            System.IO.StreamWriter sw = new System.IO.StreamWriter(SD);
            System.IO.FileStream SW = new System.IO.FileStream("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write); //append
            System.IO.StreamWriter SW1 = new System.IO.StreamWriter(SW, Encoding.GetEncoding("GB2312"));
            sw.WriteLine(" HPFL加固梁的挠度计算");
            SW1.WriteLine("四、输入信息\\\\"); //writeln(fx)
            SW1.WriteLine("1、原构件信息\\\\");
            SW1.WriteLine(@"\begin{tabbing}");
            // Passing format arguments makes WriteLine treat the text as a composite format, so
            // LaTeX braces are doubled. Lines written without arguments, such as the \hspace{4em}
            // below, keep single braces.
            SW1.WriteLine(@"\hspace{{4em}}\= 截面宽度：\ $b={0,4}mm$\\", IB);
            SW1.WriteLine(@"\>截面高度：  \ $h={0,4}mm$\\", IH);
            SW1.WriteLine(@"\>受拉钢筋合力点至砼近边距离：\ $a={0,3}mm$\\", IA);
            SW1.WriteLine(@"\>受压钢筋合力点至砼近边距离：\ $a'={0,3}mm$\\", IAB);
            SW1.WriteLine(@"\>受拉钢筋截面积：\ $A_s={0,7:F1}mm^2$\\", AS);
            SW1.WriteLine(@"\>受压钢筋截面积：\ $A'_s={0,7:F1}mm^2$\\", ASB);
            SW1.WriteLine(@"\>混凝土强度等级：\ C{0,2}\\", ICS);
            SW1.WriteLine(@"\>简支梁跨度 \ $l_0={0,6}mm$\\", LH0);
            SW1.WriteLine(@"\end{tabbing}");
            SW1.WriteLine("2、加固信息\\\\");
            SW1.WriteLine(@"\begin{tabbing}");
            SW1.WriteLine(@"\hspace{{4em}}\= 复合砂浆强度等级： \ M{0,2}\\", ICM);
            SW1.WriteLine(@"\>复合砂浆厚度：  \ t={0,3}mm\\", IT);
            // A diameter code of 7 is printed as 6.5 mm; the arithmetic below still uses IDG
            // itself.
            if (IDG == 7)
            {
                SW1.WriteLine(@"\>加固用纵筋直径： \ d=6.5mm\\");
            }
            else
            {
                SW1.WriteLine(@"\>加固用纵筋直径： \ d={0,2}mm\\", IDG);
            }

            SW1.WriteLine(@"\>加固用纵筋根数：梁底{0,2}根；\ 梁侧{1,2}根\\", NBD, NBF);
            SW1.WriteLine(@"\end{tabbing}");
            SW1.WriteLine("3、荷载和地震设防信息\\\\");
            SW1.WriteLine(@"\begin{tabbing}");
            SW1.WriteLine(@"\hspace{4em}\= 非抗震设计\\");
            sw.WriteLine(" 非抗震设计");
            SW1.WriteLine(@"\>加固前按荷载准永久组合计算的弯矩值$M_{{0q}}={0,9:F2}kN\bullet m$\\", XM0);
            SW1.WriteLine(@"\>加固后按荷载准永久组合计算的弯矩值$M_q={0,9:F2}kN\bullet m$\\", XM2);
            SW1.WriteLine(@"\end{tabbing}");
            SW1.WriteLine("五、计算系数\\\\");
            // RFJ is a per-bar value, multiplied by the bar counts to give the total bottom and
            // side mesh areas.
            RFJ = Rcmjpj1.FASGJ(IDG);
            double Re0 = Rallaren0.GETES(ISS); //原筋
            double Re2 = Rallaren0.GETES(JSS); //新筋
            RHSF = NBD * RFJ;//梁底纵筋总面积
            Rbf = NBF * RFJ;//梁侧筋总面积
            // Modular ratio αE = Es/Ec, used in the short-term stiffness denominator.
            double R2N = Re0 / REC;
            SW1.WriteLine(@"\hspace{{2em}}1、原纵筋弹性模量$E_{{s}}={0,9:F0}N/mm^2$\\", Re0);
            SW1.WriteLine(@"\hspace{{2em}}2、钢筋网片的钢筋弹性模量$E_{{sm}}={0,9:F0}N/mm^2$\\", Re2);
            SW1.WriteLine(@"\hspace{{2em}}3、混凝土抗拉强度标准值\ $f_{{tk}}={0,5:F2}N/mm^2$\\", RFTK);
            SW1.WriteLine("六、计算\\\\");
            sw.WriteLine($" b={XDWM,5:F0}; h={IH,4}; a={IA,2}; ho={RLASF,5:F0}; T={IT,3}mm");
            sw.WriteLine($" As={AS,7:F1}, A's={ASB,8:F1}mm^2");
            SW1.WriteLine(@"$A_{{sm}}={0,3}\times{1,7:F1}={2,8:F1}mm^2,\ ", NBD, RFJ, RHSF);
            SW1.WriteLine($"A_{{sm1}}={NBF,3}\\times{RFJ,7:F1}={Rbf,8:F1}mm^2$\\\\[9pt]");
            SW1.WriteLine("1、确定原梁承载力\\\\[9pt]");
            // Closed before the helper calls and reopened in append mode, so each file continues
            // after anything written in between.
            SW1.Close();
            sw.Close();
            // DUMU comes back in N·mm and is divided by 1e6 for the kN·m line.
            Bmmu0.BMMU0(IA, IAB, IB, IH, 0, 0, ICS, ISS, out _, out _, AS, ASB, RFC, out var DUMU);
            SW = System.IO.File.Open("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            SW1 = new System.IO.StreamWriter(SW, Encoding.GetEncoding("GB2312"));
            SD = System.IO.File.Open("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            sw = new System.IO.StreamWriter(SD);
            SW1.WriteLine("原梁承载力$M_{{u0}}={0,12:F2}kN\\bullet m$\\\\[9pt]", DUMU / 1e6);
            SW1.WriteLine("2、计算原梁刚度\\\\[9pt]");
            double DLH10 = LH0; //跨度，单位mm  
            SW1.Close();
            sw.Close();
            // Original-beam stiffness with the original bars only. Creins and PSS1 serve as ρ and
            // ρ', and BF1 is the short-term stiffness.
            Rcmdefle.DEFLE(IB, IH, IA, ICS, AS, ASB, 0, 0, 0, 0, Re0, DLH10, XM0, out var Creins, out var PSS1, out var BF1);
            SW = System.IO.File.Open("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            SW1 = new System.IO.StreamWriter(SW, Encoding.GetEncoding("GB2312"));
            SD = System.IO.File.Open("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            sw = new System.IO.StreamWriter(SD);
            // θ = 1.6 + 0.4(1 − ρ'/ρ); for example, ρ'/ρ = 0.25 gives 1.9.
            double PSSX = 1.6 + 0.4 * (1 - PSS1 / Creins);//原梁
            SW1.WriteLine(@"$\theta=1.6+0.4(1-\frac{{\rho'}}{{\rho}})=1.6+0.4(1-\frac{{{0,6:F4} }}{{{1,6:F4} }})={2,5:F3}$\\[9pt]", PSS1, Creins, PSSX);
            sw.WriteLine($" ρ'/ρ={(PSS1 / Creins),6:F3} θ={PSSX,5:F3}");
            double BSD = BF1 / PSSX;//长期刚度
            SW1.WriteLine(@"长期刚度$B_l(=$短期刚度/$\theta)={0,11:F3}\times10^{{12}}N\bullet mm^2$\\[9pt]", BSD / 1e12);
            sw.WriteLine($" 长期刚度Bl=(短期刚度/θ)={BSD / 1e12,9:F3}×10^12N·mm^2");
            // M is converted from kN·m to N·mm, so f1 comes out in mm. For example, M=100, l0=6000
            // and B=2e13 give 5·1e8·3.6e7/9.6e14 = 18.75 mm, reported as l0/320.
            double DEFMID1 = 5 * XM0 * 1e6 * DLH10 * DLH10 / (48 * BSD);
            SW1.WriteLine("3、加固前简支梁跨中挠度\\\\[9pt]");
            SW1.WriteLine(@"$f_{{max}}=\frac{{5M_ql^2_0}}{{48B_l}}=\frac{{5\times{0,7:F2}\times10^6\times{1,6:F0}^2}}{{48\times{2,12:F3}\times10^{{12}}}}={3,9:F3}mm;\ f_{{max}}=l_0/{4,9:F1}$\\[9pt]", XM0, DLH10, BSD / 1e12, DEFMID1, DLH10 / DEFMID1);
            sw.WriteLine($" 加固前简支梁跨中挠度F1=5Mq×Lo×Lo/(48B)={DEFMID1,9:F3}mm; Fmax=Lo/{(DLH10 / DEFMID1),9:F1}");
            SW1.WriteLine("4、计算加固后梁刚度和跨中挠度\\\\[9pt]");
            // Ratio of the pre-strengthening moment to the original capacity, both in N·mm. Above
            // 0.7 no remark is written here, and CALALDB caps λ'.
            XGM0 = 1e6 * XM0 / DUMU;
            if (XGM0 <= 0.7)
            {
                SW1.WriteLine(@"$\frac{{M_{{0k}}}}{{M_{{u0}}}}=\frac{{{0,7:F2} }}{{{1,7:F1}2h}}={2,5:F3}\leq 0.7$,\ 可不缷载进行加固！\\[9pt]", XM0, DUMU / 1e6, XGM0);
                STR9 = string.Format("M_{{0k}}/M_{{u0}}={0,5:F3}<=0.7,可不缷载进行加固！", XGM0);
            }
            SW1.Close();
            // SW1 is closed just before this call because CALALDB opens temp9.tex itself.
            LAMADB = CALALDB(XGM0);
            SW = System.IO.File.Open("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            SW1 = new System.IO.StreamWriter(SW, Encoding.GetEncoding("GB2312"));
            SW1.WriteLine(@"查CECS242-2016表(5.7.3)得$\lambda'={0,6:F3}$\\[9pt]", LAMADB);
            SW1.WriteLine(@"按CECS242-2016式(5.6.1-5)\\[9pt]");
            SW1.WriteLine("$A_{s0}=A_s+\\frac{E_{sm}}{E_s}(\\frac{h+0.5d}{h_0}A_{sm}+0.68A_{sm1})$\\\\[9pt]");
            // Here XMKDMU holds the equivalent tension steel area As0. Bottom mesh bars are scaled
            // by (h+0.5d)/h0 and side bars weighted by 0.68, then both are converted to the
            // original bars' stiffness by Esm/Es.
            XMKDMU = AS + Re2 * ((IH + 0.5 * IDG) / RLASF * RHSF + 0.68 * Rbf) / Re0;
            SW1.WriteLine(@"\indent$={0,7:F1}+\frac{{{1,9:F0} }}{{{2,9:F0} }}(\frac{{{3,4}+0.5\times{4,2}}}{{{5,4}}}\times{6,7:F1}+0.68\times{7,7:F1})={8,7:F1}mm^2$\\[9pt]", AS, Re2, Re0, IH, IDG, RLASF, RHSF, Rbf, XMKDMU);
            // ρ over the widened section and effective depth; it is reused in the stiffness
            // denominator and in θ.
            PSS = XMKDMU / (XDWM * RLASF);
            SW1.WriteLine(@"$\rho=\frac{{A_{{s0}}}}{{(b+2t)h_0}}=\frac{{{0,7:F1} }}{{{1,4}\times{2,4}}}={3,7:F4}$\\[9pt]", XMKDMU, IB + 2 * IT, IH - IA, PSS);
            // ρte uses half of (b+2t)(h+t) as the effective tension area and is floored at 0.01
            // below.
            RHO = XMKDMU / (0.5 * XDWM * (IH + IT));
            SW1.WriteLine(@"$\rho_{{te}}=\frac{{A_{{s0}}}}{{0.5(b+2t)(h+t)}}=\frac{{{0,7:F1} }}{{0.5\times{1,4}\times{2,4}}}={3,7:F4}$\\[9pt]", XMKDMU, IB + 2 * IT, IH + IT, RHO);
            sw.WriteLine(" ρte=A_{{s0}}/[0.5(b+2t)(h+t)]={0,7:F1}/[0.5×{1,4}×{2,4}]={3,7:F4}", XMKDMU, IB + 2 * IT, IH + IT, RHO);
            if (RHO < 0.01)
            {
                SW1.WriteLine(@"$\rho_{te}<0.01$,\ 取$\rho_{te}=0.01$\\[9pt]");
                RHO = 0.01;
                sw.WriteLine($" ρte<0.01, 取 ρte=0.01");
            }
            SW1.WriteLine(@"按CECS242-2016式(5.6.2-2)\\[9pt]");
            XLL = IH;
            SW1.WriteLine(@"$h_{{m0}}=h={0,4}={1,8:F1}mm$\\[9pt]", IH, XLL);
            // RHOTE holds the steel stress σsq from the added moment Mq − M0q only, with lever arm
            // 0.87h. If XM2 equals XM0 the stress is zero, and with a positive ftk the ψ formula
            // becomes −∞, so ψ is clamped to 0.2 and f2 is zero.
            RHOTE = (XM2 - XM0) * 1e6 / (0.87 * XLL * XMKDMU);//RHOTE=δsq
            SW1.WriteLine(@"$\sigma_{{sq}}=\frac{{M_q-M_{{0q}}}}{{0.87h_{{m0}}A_{{s0}}}}=\frac{{({0,8:F2}-{1,8:F2})\times10^6}}{{0.87\times{2,11:F1}\times{3,7:F1} }}={4,5:F1}N/mm^2$\\[9pt]", XM2, XM0, XLL, XMKDMU, RHOTE);
            sw.WriteLine($" σsq=(Mq-M0q)/(0.m0×As0)={XM2,8:F2}-{XM0,8:F2}×10^6/(0.87×{XLL,8:F1}×{XMKDMU,7:F1})={RHOTE,5:F1}N/mm^2");
            // The checks that follow keep ψ within [0.2, 1.0]. A negative added moment gives a
            // negative σsq and ψ above 1.1, which is clamped to 1.0.
            XSIGMAS1 = 1.1 - 0.65 * RFTK / (RHO * RHOTE);
            SW1.WriteLine(@"$\psi=1.1-0.65\frac{{f_{{tk}}}}{{\rho_{{te}}\sigma_{{sq}}}}=1.1-0.65\times\frac{{{0,4:F2} }}{{{1,6:F4}\times{2,5:F1} }}={3,9:F4}$\\[9pt]", RFTK, RHO, RHOTE, XSIGMAS1);
            sw.WriteLine($" ψ=1.1-0.65Ftk/(ρte×σsq)=1.1-0.65×{RFTK,4:F2}/({RHO,6:F4}×{RHOTE,5:F1})={XSIGMAS1,9:F4}");
            if (XSIGMAS1 < 0.2)
            {
                SW1.WriteLine(@"$\psi<0.2$,\ 取$\psi=0.2$\\[9pt]");
                XSIGMAS1 = 0.2;
                sw.WriteLine($" ψ<0.2, 取 ψ=0.2");
            }
            else if (XSIGMAS1 > 1.0)
            {
                SW1.WriteLine(@"$\psi>1.0$,\ 取$\psi=1.0$\\[9pt]");
                XSIGMAS1 = 1.0;
                sw.WriteLine($" ψ>1.0, 取 ψ=1.0");
            }
            sw.WriteLine($" Es={Re0,8:F0}MPa; Ftk={RFTK,4:F2}MPa;ψ={XSIGMAS1,5:F3};αcr={1.9,4:F2}");
            // The numerator λ'·Es·As0·h0² uses the original bars' Es because As0 is already
            // expressed in those bars' terms.
            double SQZM = LAMADB * Re0 * XMKDMU * RLASF * RLASF;
            double BFXX = SQZM / (1.15 * XSIGMAS1 + 0.2 + 6 * R2N * PSS);
            sw.WriteLine($" 短期刚度分母={(1.15 * XSIGMAS1 + 0.2 + 6d * R2N * PSS),11:F4}");
            sw.WriteLine($" 短期刚度Bs={BFXX,11:E4}N·mm^2");
            SW1.WriteLine(@"加固后短期刚度$B'_s=\frac{\lambda'E_sA_sh^2_0}{1.15\psi+0.2+\frac{6\alpha\rho}{1+3.5\gamma'_f}}$\\[9pt]");
            SW1.WriteLine(@"$B'_s=\frac{{{0,5:F3}\times{1,7:F0}\times{2,9:F1}\times{3,4}^2}}{{1.15\times{4,5:F3}+0.2+6\times{5,4:F2}\times{6,6:F4} }}$\\[9pt]", LAMADB, Re0, XMKDMU, IH - IA, XSIGMAS1, R2N, PSS);
            SW1.WriteLine(@"\indent$=\frac{{{0,12:F3}\times10^{{12}}}}{{{1,7:F4} }}={2,12:F3}\times10^{{12}}N\bullet mm^2$\\[9pt]", SQZM / 1e12, 1.15 * XSIGMAS1 + 0.2 + 6 * R2N * PSS, BFXX / 1e12);
            // θ for the strengthened beam pairs ρ' from the original beam with the new ρ. BSD is
            // overwritten below, so the original long-term stiffness is no longer held after this.
            PSSX = 1.6 + 0.4 * (1 - PSS1 / PSS);//计算加固梁长期刚度  
            SW1.WriteLine(@"$\theta=1.6+0.4(1-\frac{{\rho'}}{{\rho}})=1.6+0.4(1-\frac{{{0,6:F4} }}{{{1,6:F4} }})={2,5:F3}$\\[9pt]", PSS1, PSS, PSSX);
            sw.WriteLine($" ρ'/ρ={(PSS1 / PSS),6:F3} θ={PSSX,5:F3}");
            BSD = BFXX / PSSX;//长期刚度
            SW1.WriteLine(@"长期刚度$B'_l(=$短期刚度/$\theta)={0,11:F3}\times10^{{12}}N\bullet mm^2$\\[9pt]", BSD / 1e12);
            sw.WriteLine($" 长期刚度Bl=(短期刚度/θ)={(BSD / 1e12),12:F3}×10^12N·mm^2");

            // f2 applies only the added moment to the strengthened long-term stiffness and is
            // added to f1, which came from the original beam.
            double DEFMID2 = 5 * (XM2 - XM0) * 1e6 * DLH10 * DLH10 / (48 * BSD);
            SW1.WriteLine(@"$f_2=\frac{{5(M_q-M_{{0q}})l^2_0}}{{48B'_l}}=\frac{{5\times{0,9:F2}\times10^6\times{1,6:F0}^2}}{{48\times{2,18:F3}\times10^{{12}}}}={3,9:F3}mm$\\[9pt]", XM2 - XM0, DLH10, BSD / 1e12, DEFMID2);
            sw.WriteLine($" 加固后简支梁跨中挠度f2=5(Mq-Mq0)×Lo×Lo/(48B)={DEFMID2,9:F3}mm");
            XW01 = DEFMID1 + DEFMID2;
            SW1.WriteLine("总挠度$f=f_1+f_2={0,9:F3}+{1,9:F3}={2,9:F3}mm$\\[9pt]", DEFMID1, DEFMID2, XW01);
            sw.WriteLine($" 总挠度f=f1+f2={DEFMID1,9:F3}+{DEFMID2,9:F3}={XW01,9:F3}mm");
            // The summary is handed to the caller through StaticParameter.TXT.
            STR9 = string.Format("总挠度f={0,9:F3}mm", XW01);
            StaticParameter.TXT = STR9;
            // Ends the LaTeX document, so later appends to temp9.tex would fall after
            // \end{document}.
            SW1.WriteLine(@"\end{document}");
            SW1.Close();
            sw.Close();
        }
    }
}

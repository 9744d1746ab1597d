/*
 * Produces seismic strengthening calculations for reinforced concrete frame beam-column joints. It
 * writes a LaTeX report to temp9.tex in GB2312, a plain-text summary to text8.tex, and a one-line
 * result to StaticParameter.TXT. SCSZDJD1 covers strengthening by an enlarged section: KEYID 904
 * solves for added stirrups and 905 checks a given layout. CALLAREL901 covers steel strand
 * strengthening: 901 sizes a horizontal mesh and 902 sizes diagonal cross strands. Both rely on
 * RCMJPJC for the original joint's effective width, section limit and shear capacity. Streams are
 * closed before each call to another routine and reopened for append afterwards, so everything
 * flushed so far stays ahead of what follows.
 */
using System;
using System.IO;
namespace RalreLor
{
    internal class Scsjpj
    {
        /// <summary>
        /// Runs the enlarged-section calculation in this order: report heading and figure, input
        /// tables, γRa from DEFGRA, material strengths, then RCMJPJC for the original joint. Design
        /// mode (904) stops early when the original capacity suffices. Otherwise both modes check
        /// the enlarged section limit, then build ψc, VN, the existing stirrup term AV2 and the
        /// added-concrete term VJ1. Finally 904 solves for Asv1/s1 and 905 sums the capacity. ZL
        /// and VJ arrive in kN; all intermediate forces are in N.
        /// </summary>
        public static void SCSZDJD1(int KEYID, string NMGJ, int IA, int IAB, int IB1, int IB, int IH1, int IH, int LB, int HB, int IC0, int ICS, int ISS, int JSS, int JG, int JS, int JG1, int JS1, int JZS, int IEC, int KSBM, int NF, int KDZ, int LABC, double ETA, double VJ, double ZL)
        {
            // IB1J stays 0 when IEC is negative, because none of the width branches below matches
            // a negative eccentricity.
            int IB1J = 0, IBJ, KFail;
            double ASV1S1, FC0, TB1, _FC0, _FC1, FT, FYV, HC, VN;
            double RA = 0.0, VSIZE;
            double VJ17, VJ18;
            string TXT = "";
            string SSTR;
            // Only 904 and 905 get a report heading. Any other KEYID skips it and, unless the
            // section limit fails, ends with an empty TXT.
            if (KEYID == 904) { SSTR = "框架节点增大截面法抗震加固设计"; Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, KEYID, NMGJ, SSTR); }
            else if (KEYID == 905) { SSTR = "框架节点增大截面法抗震加固复核"; Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, KEYID, NMGJ, SSTR); }
            // Opening in Append mode creates temp9.tex if it does not exist; the stream is closed
            // again before anything is written.
            FileStream f9 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter s9 = new StreamWriter(f9, System.Text.Encoding.GetEncoding("GB2312"));
            s9.Close();
            CallarelJfig.TEXFIGJZ(IB1, IH1, IB, IH, LB, HB, IEC, KSBM);
            f9 = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            s9 = new StreamWriter(f9, System.Text.Encoding.GetEncoding("GB2312"));
            s9.WriteLine("四、输入信息\\\\"); s9.WriteLine("1、原构件信息\\\\");
            s9.WriteLine(@"\begin{tabbing}");
            // Lines that pass format arguments double their braces, such as {{4em}}, so
            // String.Format emits single braces. Lines written without arguments, like the
            // \hspace{4em} line further down, use single braces directly.
            s9.WriteLine(@"\hspace{{4em}}\= 柱截面宽度：\ $b_c={0,4}mm$\\", IB);
            s9.WriteLine(@"\>柱截面高度：  \ $h_c={0,4}mm$\\", IH);
            s9.WriteLine(@"\>梁截面宽度：  \ $b_b={0,4}mm$\\", LB);
            s9.WriteLine(@"\>梁截面高度：  \ $h_b={0,4}mm$\\", HB);
            s9.WriteLine(@"\>梁下纵筋合力点至砼近边距离\ $a_s={0,3}mm$\\", IA);
            s9.WriteLine(@"\>梁上纵筋合力点至砼近边距离\ $a'_s={0,3}mm$\\", IAB);
            s9.WriteLine(@"\>混凝土强度等级：\ C{0,2}\\", IC0);
            FYV = RcmTROS0.GETFYV(ISS);
            s9.WriteLine(@"\>箍筋强度设计值：\ $f_{{yv}}={0,5:F0}N/mm^2$\\", FYV);
            // A JG value of 7 is reported as a 6.5 mm bar; every other JG is printed as its own
            // diameter.
            if (JG == 7) s9.WriteLine(@"\>箍筋直径6.5mm,\ {0,4}肢,\ 间距s={1,4}mm\\", JZS, JS);
            else s9.WriteLine(@"\>箍筋直径{0,2}mm,\ {1,4}肢,\ 间距s={2,4}mm\\", JG, JZS, JS);
            // FileMode.Create truncates text8.tex, so the plain-text summary starts fresh on each
            // call while temp9.tex only grows. This writer uses StreamWriter's default encoding,
            // not GB2312.
            FileStream f8 = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
            StreamWriter s8 = new StreamWriter(f8);
            s9.Close(); s8.Close();
            f9 = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            s9 = new StreamWriter(f9, System.Text.Encoding.GetEncoding("GB2312"));
            f8 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
            s8 = new StreamWriter(f8);
            s9.WriteLine(@"\end{tabbing}");
            s9.WriteLine("2、加固信息\\\\");
            s9.WriteLine(@"\begin{tabbing}");
            s9.WriteLine(@"\hspace{{4em}}\= 加固后节点截面宽度：\ $b_{{1j}}={0,4}mm$\\", IB1);
            s9.WriteLine(@"\>加固后节点截面高度：  \ $h_{{1j}}={0,4}mm$\\", IH1);
            s9.WriteLine(@"\>加固用混凝土强度等级：\ C{0,2}\\", ICS);
            // Grades up to 310 are labelled HPB, anything higher HRB.
            if (JSS <= 310) s9.WriteLine(@"\>加固用箍筋强度等级：\ HPB{0,3}\\", JSS);
            else s9.WriteLine(@"\>加固用箍筋强度等级：\ HRB{0,3}\\", JSS);
            // Only the check (905) lists the added stirrup diameter and spacing, because the
            // design mode solves for them.
            if (KEYID == 905) s9.WriteLine(@"\>加固用箍筋直径{0,2}mm,\, 2肢,\ 间距s={1,4}mm\\", JG1, JS1);
            s9.WriteLine(@"\end{tabbing}");
            s9.WriteLine("3、荷载和地震设防信息\\\\");
            s9.Close(); s8.Close();
            // FC0 and TB1 carry the original column width and depth only as arguments to DEFGRA.
            FC0 = IB;
            TB1 = IH;

            // The RA returned here is the γRa divisor for every limit and capacity below, and it
            // is handed on to RCMJPJC.
            Scsc403.DEFGRA(1, LABC, FC0, TB1, 11.9, -1.0, out RA);
            f9 = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            s9 = new StreamWriter(f9, System.Text.Encoding.GetEncoding("GB2312"));
            f8 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
            s8 = new StreamWriter(f8);
            s9.WriteLine(@"\begin{tabbing}");
            s9.WriteLine(@"\hspace{4em}\= 非9度一级抗震框架节点\\");
            // A negative ZL means axial tension and is printed as its magnitude.
            if (ZL < 0.0) s9.WriteLine(@"\>轴向拉力：\ $N={0,11:F2}kN$\\", Math.Abs(ZL));
            else s9.WriteLine(@"\>轴向压力：\ $N={0,11:F2}kN$\\", ZL);
            if (KEYID == 904) s9.WriteLine(@"\>节点剪力：\ $V_j={0,11:F2}kN$\\", VJ);
            s9.WriteLine(@"\end{tabbing}");
            s9.WriteLine(@"五、计算系数\\[9pt]");
            // Original concrete strengths come from grade IC0. For LABC 1 or 2 they are replaced
            // by the GB50023 values; otherwise the GB50010 values stay.
            HC = IC0;
            _FC0 = Rallaren0.GETFCD(HC);
            FT = Rcmjpj1.GETFT(HC);
            if (LABC <= 2)
            {
                _FC0 = Bmmu0AB.GETFCA(HC);
                FT = Rcmjpj1.GETFTA(HC);
            }
            // From here HC holds the added concrete grade ICS, and it still holds it when βc is
            // reduced below. FT1 is always taken from GETFT, whatever LABC is.
            HC = ICS;
            _FC1 = Rallaren0.GETFCD(HC);
            double FT1 = Rcmjpj1.GETFT(HC);
            s9.WriteLine(@"\begin{tabbing}");
            s9.WriteLine(@"\hspace{{4em}}\= 1、箍筋抗拉强度$f_{{yv}}={0,5:F0}N/mm^2$\\", FYV);
            if (LABC <= 2)
            {
                s9.WriteLine(@"\>2、原混凝土抗压强度设计值（据GB50023表A.0.2-2）$f_{{c}}={0,5:F2}N/mm^2$\\", _FC0);
                s9.WriteLine(@"\>原混凝土抗拉强度设计值（据GB50023表A.0.2-2）$f_{{t}}={0,5:F2}N/mm^2$\\", FT);
            }
            else
            {
                s9.WriteLine(@"\>2、原混凝土抗压强度设计值（据GB50010表4.1.4-1）$f_{{c}}={0,5:F2}N/mm^2$\\", _FC0);
                s9.WriteLine(@"\>原混凝土抗拉强度设计值（据GB50010表4.1.4-2）$f_{{t}}={0,5:F2}N/mm^2$\\", FT);
            }
            s9.WriteLine(@"\>3、约束影响系数$\eta_j={0,4:F2}$\\", ETA);
            s9.WriteLine(@"\>4、梁柱偏心距$e={0,4}mm$\\[9pt]", IEC);
            s9.WriteLine(@"\end{tabbing}");
            s9.WriteLine(@"六、计算\\[9pt]");
            double C = 1.0;
            // Above C50, βc = 1 − 0.00667·(HC − 50). For example, HC = 60 gives 0.9333; C50 or
            // lower keeps 1.0.
            if (HC > 50.0) C = 1.0 - 0.00667 * (HC - 50.0);
            FYV = RcmTROS0.GETFYV(ISS);
            // FYV1 is picked from JSS: 235→210, 300→270, 335→300, ≥400→360. Any other grade, such
            // as 310, leaves 0. That makes the 904 divisor zero and drops the added-stirrup term
            // AV3 in 905.
            double FYV1 = 0.0;
            if (JSS == 235) FYV1 = 210;
            else if (JSS == 300) FYV1 = 270;
            else if (JSS == 335) FYV1 = 300;
            else if (JSS >= 400) FYV1 = 360;
            // Both files are closed because RCMJPJC opens its own append writers on the same
            // files.
            s8.Close(); s9.Close();
            // The original grade IC0 and section IB×IH are passed, so the outputs describe the
            // joint before strengthening. IBJ is its effective width; VJ17 and VJ18 are its
            // section limit and shear capacity in N.
            RCMJPJC(IB, IH, LB, HB, IC0, ISS, JG, JS, IEC, IA, IAB, JZS, out IBJ, LABC, RA, ETA, ZL, out VJ17, out VJ18, VJ, out KFail);
            f9 = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            s9 = new StreamWriter(f9, System.Text.Encoding.GetEncoding("GB2312"));
            f8 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
            s8 = new StreamWriter(f8);
            // VJ is in kN and VJ18 in N, hence the factor 1000. Only design mode can return here;
            // a 905 check always continues to the full capacity sum.
            if (KEYID == 904 && (1000.0 * VJ <= VJ18))
            {
                s9.WriteLine(@"原节点受剪承载力$V_{{ju0}}={0,12:F2}kN\geq V={1,9:F2}kN,$不必加固！\\", (VJ18 / 1000.0), VJ);
                s8.WriteLine(@" 原节点受剪承载力Vu0={0,12:F2}kN≥V={1,9:F2}kN,不必加固！", (VJ18 / 1000.0), VJ);
                TXT = string.Format(@"Vju0={0,12:F2}kN≥V={1,9:F2}kN,不必加固！", (VJ18 / 1000.0), VJ);
                StaticParameter.TXT = TXT;
                s9.WriteLine(@"\end{document}");
                s8.Close(); s9.Close();
                return;
            }
            s9.WriteLine(@"检验加固后节点截面限制条件\\");
            // Effective width b1j of the enlarged joint uses the same rules RCMJPJC applies to bj.
            // For 0 < 4·IEC ≤ IB1 it is LB/2 + IB1/2 + IH1/4 − IEC, capped by LB + IH1/2 and by
            // IB1; for larger IEC, IB1/4 replaces IEC. Example: LB=250, IB1=600, IH1=600, IEC=50
            // gives 125+300+150−50 = 525, below both caps. Halves and quarters use integer
            // division.
            if (IEC == 0)
            {
                if (LB >= (IB1 / 2)) IB1J = IB1;
                else if (LB < (IB1 / 2))
                {
                    // Narrow beam with no eccentricity: LB + IH1/2. For example, LB=250 and
                    // IH1=600 give 550, which the next line caps at IB1. Only this case writes the
                    // width to the reports.
                    IB1J = LB + IH1 / 2;
                    if (IB1 < (LB + IH1 / 2)) IB1J = IB1;
                    s8.WriteLine(@" b1j=bb+hc/2={0,4}+{1,4}/2={2,4}mm", LB, IH1, IB1J);
                    s9.WriteLine(@"$b_{{1j}}=b_b+h_c/2={0,4}+{1,4}/2={2,4}mm$\\[9pt]", LB, IH1, IB1J);
                }
            }
            else if (IEC > 0 && (4 * IEC <= IB1)) { IB1J = LB / 2 + IB1 / 2 + IH1 / 4 - IEC; if (LB + IH1 / 2 < IB1J) IB1J = LB + IH1 / 2; if (IB1 < IB1J) IB1J = IB1; }
            else if (4 * IEC > IB1) { double E1 = 0.25 * IB1; IB1J = (int)(LB / 2 + IB1 / 2 + IH1 / 4 - E1); if (LB + IH1 / 2 < IB1J) IB1J = LB + IH1 / 2; if (IB1 < IB1J) IB1J = IB1; }
            // Section limit of the enlarged joint, in N: 0.3·βc·fc0·b1j·h1j/γRa. It pairs the
            // original strength _FC0 with the βc derived from the added grade.
            VSIZE = 0.3 * C * _FC0 * IB1J * IH1 / RA;
            s8.WriteLine(" [Vj1]=0.3βc×Fc×b1j×h1j/γRa={0,9:F2}kN", 0.001 * VSIZE);
            // If the demand exceeds this limit, the else branch closes the report and returns with
            // the size-limit message in TXT.
            if (1000.0 * VJ <= VSIZE)
                s9.WriteLine(@"$V_j\leq [V]=0.3\beta_cf_{{c0}}b_{{1j}}h_{{1j}}/\gamma_{{Ra}}=0.3\times{0,4:F2}\times{1,4:F1}\times{2,4}\times{3,4}/{4,7:F4}={5,9:F2}kN$\\[9pt]", C, _FC0, IB1J, IH1, RA, 0.001 * VSIZE);
            else
            {
                s9.WriteLine(@"$V_j>[V]=0.3\beta_cf_{{c0}}b_{{1j}}h_{{1j}}/\gamma_{{Ra}}=0.3\times{0,4:F2}\times{1,4:F1}\times{2,4}\times{3,4}/{4,7:F4}={5,9:F2}kN$\\[9pt]", C, _FC0, IB1J, IH1, RA, 0.001 * VSIZE);
                s9.WriteLine(@"作用剪力超出增大节点加固后的截面抗力(尺寸限制)\\");
                s8.WriteLine(@" 作用剪力超出增大节点加固后的截面抗力(尺寸限制)");
                TXT = string.Format(@"作用剪力超出增大节点加固后的截面抗力(尺寸限制)");
                StaticParameter.TXT = TXT;
                s9.WriteLine(@"\end{document}");
                s8.Close(); s9.Close();
                return;
            }
            // ψc = 1 + 0.1 × relative area gain. Example: 400×400 enlarged to 600×600 gives
            // (360000 − 160000)/160000 = 1.25, so ψc = 1.125. The casts keep the area products in
            // double arithmetic.
            double IE = 1.0 + 0.1 * ((double)IB1 * (double)IH1 - (double)IB * (double)IH) / ((double)IB * (double)IH);
            s9.WriteLine(@"新加混凝土对原节点核心区混凝土约束系数：\\");
            s9.WriteLine(@"$\psi_c=1+0.1\frac{{b_1h_1-b_ch_c}}{{b_ch_c}}=1+0.1\times\frac{{{0,4}\times{1,4}-{2,4}\times{3,4}}}{{{4,4}\times{5,4}}}={6,5:F3}$\\[9pt]", IB1, IH1, IB, IH, IB, IH, IE);
            s8.WriteLine(@" ψc=1+0.1(b1×h1-bc×hc)/(bc×hc)=1+0.1×{0,9:F0}/{1,9:F0}={2,5:F3}",
                (double)IB1 * (double)IH1 - (double)IB * (double)IH, (double)IB * (double)IH, IE);
            // ψ1 = 0.5 appears only in the report text; the formulas below use the literal 0.5 for
            // it.
            s9.WriteLine(@"取新旧混凝土共同作用系数$\psi_1=0.5$\\");
            // The axial force in N is capped at 0.5·fc0·b·h of the original column. A tensile
            // (negative) ZL is not raised to zero here, so it lowers VN.
            double N = 1000.0 * ZL; if (1000.0 * ZL > 0.5 * _FC0 * IB * IH) { N = 0.5 * _FC0 * IB * IH; s9.WriteLine(@"取$N=0.5f_{{c0}}bh=0.5\times{0,4:F1}\times{1,4}\times{2,4}={3,12:F2}N$\\[9pt]", _FC0, IB, IH, N); }
            // VN is the original concrete plus axial contribution over IBJ from RCMJPJC. GB50023
            // (LABC ≤ 2) uses 0.1·ηj·fc0 with 0.1 on N; GB50010 uses 1.1·ηj·ft0 with 0.05 on N.
            if (LABC <= 2)
            {
                // No format arguments are passed, so the braces stay single.
                s9.WriteLine(@"$0.1\eta_jf_{c0}b_jh_j+0.1\eta_jN\frac{b_j}{b_c}$\\[9pt]");
                VN = 0.1 * ETA * _FC0 * IBJ * IH + 0.1 * ETA * N * IBJ / IB;
                s9.WriteLine(@"$=0.1\times{0,4:F2}\times{1,4:F1}\times{2,4}\times{3,4}+0.1\times{4,4:F2}\times{5,11:F0}\times\frac{{{6,4}}}{{{7,4}}}={8,11:F0}N$\\[9pt]", ETA, _FC0, IBJ, IH, ETA, N, IBJ, IB, VN);
            }
            else
            {
                s9.WriteLine(@"$1.1\eta_jf_{t0}b_jh_j+0.05\eta_jN\frac{b_j}{b_c}$\\[9pt]");
                VN = 1.1 * ETA * FT * IBJ * IH + 0.05 * ETA * N * IBJ / IB;
                s9.WriteLine(@"$=1.1\times{0,4:F2}\times{1,4:F2}\times{2,4}\times{3,4}+0.05\times{4,4:F2}\times{5,11:F0}\times\frac{{{6,4}}}{{{7,4}}}={8,11:F0}N$\\[9pt]", ETA, FT, IBJ, IH, ETA, N, IBJ, IB, VN);
            }
            // Existing stirrup area across the joint is half of GETAS2G(1, JG) per leg times the
            // leg count JZS. AV2 multiplies it by fyv·(hb0 − a's)/s, where hb0 = HB − IA.
            ASV1S1 = JZS * 0.5 * Rcmjpj1.GETAS2G(1, JG);
            double AV2 = FYV * ASV1S1 * (HB - IA - IAB) / JS;
            s9.WriteLine(@"$f_{{yv}}A_{{svj}}\frac{{h_{{b0}}-a'_s}}{{s}}={0,4:F0}\times{1,6:F1}\times\frac{{{2,4}-{3,3}}}{{{4,3}}}={5,11:F0}N$\\[9pt]", FYV, ASV1S1, HB - IA, IAB, JS, AV2);
            // Added-concrete term: the enlarged area b1j·h1j minus the original bj·hj, times
            // 1.1·ft1 of the new grade, in N.
            double VJ1 = 1.1 * FT1 * ((double)IB1J * (double)IH1 - (double)IBJ * (double)IH);
            s9.WriteLine(@"$1.1f_{{t1}}(b_{{1j}}h_{{1j}}-b_jh_j)=1.1\times{0,4:F2}\times({1,4}\times{2,4}-{3,4}\times{4,4})={5,11:F0}N$\\[9pt]", FT1, IB1J, IH1, IBJ, IH, VJ1);
            s8.WriteLine(@" [Vj]=[Vj0]+0.3ηj×βc×Fc×bb×(h1-h+b1-b)/γRa+0.15ηj×βc1×Fc1×A1={0,9:F2}kN", 0.001 * VSIZE);
            if (KEYID == 904)
            {
                // LABC 1–2 and 3 print different symbolic formulas; LABC 4 or above prints only
                // the numeric substitution.
                if (LABC <= 2) s9.WriteLine(@"$\frac{A_{sv1}}{s_1}=\frac{\gamma_{Ra}V_1-\psi_c(0.1\eta_jf_{c0}b_jh_j+0.1\eta_jN\frac{b_j}{b_c})-f_{yv}A_{svj}\frac{h_{b0}-a'_s}{s}-\psi_11.1f_{t1}(b_{1j}h_{1j}-b_jh_j)}{\psi_cf_{yv1}(h_{b0}-a')}$\\[9pt]");
                else if (LABC == 3) s9.WriteLine(@"$\frac{A_{sv1}}{s_1}=\frac{\gamma_{Ra}V_1-\psi_c(1.1\eta_jf_{t0}b_jh_j+0.05\eta_jN\frac{b_j}{b_c})-f_{yv}A_{svj}\frac{h_{b0}-a'_s}{s}-\psi_11.1f_{t1}(b_{1j}h_{1j}-b_jh_j)}{\psi_cf_{yv1}(h_{b0}-a')}$\\[9pt]");
                // Solves the capacity equation for Asv1/s1 in mm²/mm. It takes γRa·Vj minus ψc·VN,
                // AV2 and 0.5·VJ1, then divides by 0.5·fyv1·(hb0 − a's). A result ≤ 0 means those
                // terms already cover the demand.
                double ASVS1 = (1000.0 * RA * VJ - IE * VN - AV2 - 0.5 * VJ1) / (0.5 * FYV1 * (HB - IA - IAB));
                s9.WriteLine(@"$=\frac{{{0,6:F4}\times{1,9:F0}-{2,5:F3}\times{3,11:F0}-{4,11:F0}-0.5\times{5,11:F0} }}{{0.5\times{6,4:F0}\times({7,4}-{8,3})}}$\\[9pt]", RA, 1000.0 * VJ, IE, VN, AV2, VJ1, FYV1, HB - IA, IAB);
                s9.WriteLine(@"$={0,9:F3}mm^2/mm$\\[9pt]", ASVS1);
                s8.WriteLine(@" Asv1/s1=(γRa×Vj-ψc×Vj0-0.55×ηj×Ft1×A1)/[Fyv1×(h0-a')]={0,7:F3}mm", ASVS1);
                TXT = string.Format(@"[Vj]={0,9:F2}kN, Asv1/s1={1,7:F3}mm", 0.001 * VSIZE, ASVS1);
            }
            else if (KEYID == 905)
            {
                // The added stirrup area is GETAS2G(1, JG1) as returned, and AV3 is its fyv1·(hb0
                // − a's)/s1 term in N.
                double ASV1 = 1.0 * Rcmjpj1.GETAS2G(1, JG1);
                double AV3 = FYV1 * ASV1 * (HB - IA - IAB) / JS1;
                s9.WriteLine(@"$f_{{yv1}}A_{{sv1}}\frac{{h_{{b0}}-a'_s}}{{s_1}}={0,4:F0}\times{1,6:F1}\times\frac{{{2,4}-{3,3}}}{{{4,3}}}={5,11:F0}N$\\[9pt]", FYV1, ASV1, HB - IA, IAB, JS1, AV3);
                if (LABC <= 2) s9.WriteLine(@"$V_{j}=\frac{1}{\gamma_{Ra}}[\psi_c(0.1\eta_jf_{c0}b_jh_j+0.1\eta_jN\frac{b_j}{b_c})+f_{yv}A_{svj}\frac{h_{b0}-a'_s}{s}+$\\[9pt]");
                else if (LABC == 3) s9.WriteLine(@"$V_{j}=\frac{1}{\gamma_{Ra}}[\psi_c(1.1\eta_jf_{t0}b_jh_j+0.05\eta_jN\frac{b_j}{b_c})+f_{yv}A_{svj}\frac{h_{b0}-a'_s}{s}+$\\[9pt]");
                s9.WriteLine(@"$\psi_11.1f_{t1}(b_1h_1-b_ch_c)+\psi_1f_{yv1}A_{sv1}\frac{(h_{b0}-a')}{s_1}]$\\[9pt]");
                // VJ is reused to hold the capacity in N. It is a by-value parameter, so the
                // caller's value is untouched, and the section check above already used the input
                // demand.
                VJ = (IE * VN + AV2 + 0.5 * VJ1 + 0.5 * AV3) / RA;
                s9.WriteLine(@"$V_{{j}}=\frac{{1}}{{{0,6:F4} }}[{1,5:F3}\times{2,11:F0}+{3,11:F0}+0.5\times{4,11:F0}+0.5\times{5,11:F0}]$\\[9pt]", RA, IE, VN, AV2, VJ1, AV3);
                s9.WriteLine(@"$={0,9:F2}kN$\\[9pt]", 0.001 * VJ);
                s8.WriteLine(@" Vj=[ψc×Vj0+0.55ηj×Ft1×A1+Asv1×Fyv1×(h0-a')/s1]/γRa={0,9:F2}kN", 0.001 * VJ);
                TXT = string.Format(@"[Vj]={0,9:F2}kN, Vj={1,9:F2}kN", 0.001 * VSIZE, 0.001 * VJ);
            }
            // TXT carries the last summary built above; for a KEYID other than 904 or 905 it is
            // still the empty string.
            StaticParameter.TXT = TXT;
            s9.WriteLine(@"\end{document}");
            s8.Close(); s9.Close();
        }
        /// <summary>
        /// Checks an unstrengthened joint and appends the working to both report files. It returns
        /// the effective width IBJ, the section limit VSIZE = 0.3·ηj·fc·bj·hj/γRa, and the capacity
        /// VU0, both forces in N. ICS is the grade of the concrete being checked, GARA is γRa, and
        /// VJ only reaches the circular routine. Any path that skips the rectangular capacity
        /// branch returns VSIZE and VU0 as 0.
        /// </summary>
        public static void RCMJPJC(int IB, int IH, int LB, int HB, int ICS, int ISS, int JG, int JS, int IEC, int IA, int IAB, int JZS, out int IBJ, int LABC, double GARA, double ETA, double ZL, out double VSIZE, out double VU0, double VJ, out int KFAIL)
        {
            // All outputs are zeroed first so that every early return leaves them defined.
            int KG = 0; double ASVJ, AC, _N; IBJ = 0; KFAIL = 0; VSIZE = 0.0; VU0 = 0.0;
            double VCS = 0.0; string TXT;
            FileStream f8 = new FileStream("text8.tex", FileMode.Append, FileAccess.Write);
            StreamWriter s8 = new StreamWriter(f8);
            FileStream f9 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter s9 = new StreamWriter(f9, System.Text.Encoding.GetEncoding("GB2312"));
            double FYV = RcmTROS0.GETFYV(ISS), FT;
            double _FCJC = ICS;
            // fc comes from the grade and is replaced by the GB50023 value for LABC ≤ 2. ft always
            // comes from GETFT.
            double FCA = Rallaren0.GETFC(_FCJC);
            FT = Rcmjpj1.GETFT(_FCJC);
            if (LABC <= 2) FCA = Bmmu0AB.GETFCA(_FCJC);
            double TBJC = IB, THJC = IH, BJC = LB;
            // IB > 40 marks a rectangular column (KG=1), and IB < 1 marks a circular one (KG=3)
            // whose diameter is IH. IB from 1 to 40 sets neither kind, writes no header and
            // computes no capacity.
            if (IB > 40)
            {
                KG = 1;
                s8.WriteLine(" 矩形bc×hc={0,4}mm×{1,4}mm; bb={2,4}mm; hb={3,4}mm; a={4,4}mm; a'={5,4}mm, e0={6,4}mm", IB, IH, LB, HB, IA, IAB, IEC);
                if(JG==7)s8.WriteLine(" C{0,2}; Fc={1,5:F1};Ft={2,5:F2};Fyv={3,5:F0}MPa; ηj={4,4:F2}; 箍筋:肢数={5,2}, 直径=6.5,s={6,3}mm",ICS,FCA,FT,FYV,ETA,JZS,JS);
                else s8.WriteLine(" C{0,2}; Fc={1,5:F1};Ft={2,5:F2};Fyv={3,5:F0}MPa; ηj={4,4:F2}; 箍筋:肢数={5,2}, 直径={6,2}, s={7,3}mm", ICS, FCA, FT, FYV, ETA, JZS, JG, JS);
            }
            else if (IB < 1.0)
            {
                KG = 3;
                s8.WriteLine(" 圆形柱，直径h={0,4}mm; bb={1,4}mm; bh={2,4}; C{3,2} Fc={4,5:F1};Ft={5,5:F2};Fyv={6,5:F0}MPa", IH, LB, HB, ICS, FCA, FT, FYV);
            }
            s8.WriteLine(" 非9度一级抗震框架节点");
            if (IB < 1.0) // 圆柱
            {
                // A circular column needs at least two stirrup legs; otherwise the method returns
                // with all outputs still zero.
                if (JZS < 2)
                {
                    s9.WriteLine(@"箍筋肢数不得小于2\\[9pt]");
                    s8.WriteLine(" 箍筋肢数不得小于2 //!");
                    TXT = string.Format("箍筋肢数不得小于2 //!");
                    StaticParameter.TXT = TXT;
                    s8.Close(); s9.Close();
                    return;
                }
            }
            // Effective joint width on the original section. Example: IB=400, IH=400, LB=250,
            // IEC=0 gives 250 ≥ 200, so bj = 400. With IEC=60 (240 ≤ 400) it gives 125+200+100−60
            // = 365, under the caps 450 and 400.
            if (IEC == 0)
            {
                if (LB >= (IB / 2)) IBJ = IB;
                else if (LB < (IB / 2))
                {
                    IBJ = LB + IH / 2;
                    if (IB < (LB + IH / 2)) IBJ = IB;
                }
            } // 无偏心
            else if (IEC > 0 && (4 * IEC <= IB))
            {
                IBJ = LB / 2 + IB / 2 + IH / 4 - IEC;
                if (LB + IH / 2 < IBJ) IBJ = LB + IH / 2;
                if (IB < IBJ) IBJ = IB;
            }
            else if (4 * IEC > IB)
            {
                double E1 = 0.25 * TBJC;
                // The sum mixes an int with the double E1 and is truncated back to int.
                IBJ = (int)(LB / 2 + IB / 2 + IH / 4 - E1);
                if (LB + IH / 2 < IBJ) IBJ = LB + IH / 2;
                if (IB < IBJ) IBJ = IB;
            }
            ASVJ = JZS * 0.5 * Rcmjpj1.GETAS2G(1, JG);
            s8.WriteLine(" Asvj={0,2}×{1,7:F1}={2,7:F1}mm^2", JZS, 0.5 * Rcmjpj1.GETAS2G(1, JG), ASVJ);
            if (IB < 1.0) // 圆柱
            {
                // 0.7854 approximates π/4, so a 500 mm diameter gives 196350 mm².
                AC = 0.7854 * THJC * THJC;
                s9.WriteLine(@"柱截面积$A_c=\frac{{\pi }}{{4}}d^2=\frac{{3.1416}}{{4}}\times{0,4}^2={1,12:F0}mm^2$\\[9pt]", IH, AC);
            }
            else
            {
                AC = TBJC * THJC;
                s9.WriteLine(@"柱截面积$A_c=b_ch_c={0,4}\times{1,4}={2,12:F0}mm^2$\\[9pt]", IB, IH, AC);
            }
            // BPJC is hb0 = HB − IA; the stirrup term uses BPJC − IAB.
            BJC = LB; double HCJC = HB; double BPJC = HCJC - IA;
            _N = ZL * 1000.0;
            s9.WriteLine(@"上柱底轴压比$n=\frac{{N}}{{f_cA_c}}=\frac{{{0,9:F2}\times10^3}}{{{1,5:F2}\times{2,9:F0} }}={3,5:F2}$\\[9pt]", ZL, FCA, AC, 1000.0 * ZL / (FCA * AC));
            // The ratio above is printed before this cap. Compression beyond 0.5 fc Ac is cut
            // to that value.
            if (_N > (0.5 * FCA * AC))
            {
                _N = 0.5 * FCA * AC;
                s8.WriteLine(" 上层柱底压力={0,9:F2}kN>0.5FcAc,取={1,9:F2}kN", ZL, 0.001 * _N);
                s9.WriteLine(@"取$N=0.5f_cA_c=0.5\times{0,5:F2}\times{1,12:F0}={2,9:F2}kN$\\[9pt]", FCA, AC, 0.001 * _N);
            }
            else s8.WriteLine(" 上层柱底压力={0,9:F2}kN", ZL);
            // After the cap, tension is treated as zero axial force.
            if (_N < 0.0) _N = 0.0;
            // Rectangular columns narrower than 255 mm and deeper than 370 mm skip this branch, so
            // VSIZE and VU0 stay 0 for them.
            if (KG == 1 && !(TBJC < 255.0 && THJC > 370.0))
            {
                s8.WriteLine(" FN={0,15:F2}N; ec={1,4}mm", _N, IEC);
                // The section limit in N carries ηj but no βc factor.
                VSIZE = (0.3 * ETA * FCA * IBJ * THJC) / GARA;
                s9.WriteLine(@"$[V_j]=0.3\eta_j f_cb_jh_j/\gamma_{{Ra}}=0.3\times{0,4:F2}\times{1,5:F2}\times{2,4}\times{3,6:F0}/{4,6:F4}={5,12:F2}kN$\\[9pt]", ETA, FCA, IBJ, THJC, GARA, 0.001 * VSIZE);
                s8.WriteLine(" [Vj]=0.3ηj×βc×Fc×bj×hj/γRa={0,9:F2}kN", 0.001 * VSIZE);
                TXT = string.Format(@"[Vj]=0.3ηj×βc×Fc×bj×hj/γRa={0,9:F2}kN", 0.001 * VSIZE);
                StaticParameter.TXT = TXT;
                if (LABC <= 2) // GB50023
                {
                    s9.WriteLine(@"根据GB50023-2009公式(E.0.8-2)\\[9pt]");
                    s9.WriteLine(@"$V_{cs}=\frac{1}{\gamma_{Ra}}(0.1\eta_j f_cb_jh_j+0.1\eta_j N\frac{b_j}{b_c}+f_{yv}A_{svj}\frac{h_{b0}-a'_s}{s})$\\[9pt]");
                    // Concrete, axial and stirrup terms are summed in N and then divided by γRa.
                    // The printed substitution is split across two lines, the stirrup term coming
                    // after the TXT assignment.
                    VCS = (0.1 * ETA * FCA * IBJ * THJC + 0.1 * ETA * _N * IBJ / TBJC + FYV * ASVJ * (BPJC - IAB) / JS) / GARA;
                    s8.WriteLine(" Vcs=[0.1ηj×Ft×Bj×Hj+0.1ηj×N×Bj/Bc+Fyv×Asvj×(Hb0-a')/s]/γRa={0,9:F2}kN", 0.001 * VCS);
                    s9.WriteLine(@"\indent$=\frac{{1}}{{{0,7:F4} }}(0.1\times{1,4:F2}\times{2,5:F2}\times{3,5}\times{4,6:F0}+0.1\times{5,4:F2}\times{6,9:F0}\times\frac{{{7,5}}}{{{8,5}}})$\\[9pt]", GARA, ETA, FCA, IBJ, THJC, ETA, _N, IBJ, IB);
                }
                else //GB50010
                {
                    s9.WriteLine(@"根据GB50010-2010公式(11.6.4-2)\\[9pt]");
                    s9.WriteLine(@"$V_{cs}=\frac{1}{\gamma_{Ra}}(1.1\eta_j f_tb_jh_j+0.05\eta N\frac{b_j}{b_c}+f_{yv}A_{svj}\frac{h_{b0}-a'_s}{s})$\\[9pt]");
                    VCS = (1.1 * ETA * FT * IBJ * THJC + 0.05 * ETA * _N * IBJ / TBJC + FYV * ASVJ * (BPJC - IAB) / JS) / GARA;
                    s8.WriteLine(" Vcs=[1.1ηj×Ft×Bj×Hj+0.05ηj×N×Bj/Bc+Fyv×Asvj×(Hb0-a')/s]/γRa={0,9:F2}kN", 0.001 * VCS);
                    s9.WriteLine(@"\indent$=\frac{{1}}{{{0,7:F4} }}(1.1\times{1,4:F2}\times{2,4:F2}\times{3,5}\times{4,6:F0}+0.05\times{5,4:F2}\times{6,9:F0}\times\frac{{{7,5}}}{{{8,5}}})$\\[9pt]", GARA, ETA, FT, IBJ, THJC, ETA, _N, IBJ, IB);
                }
                TXT = string.Format(@"Vcs=[Vc+Vn+Fyv×Asvj×(hb0-a')/(sγRa)]={0,9:F2}kN",0.001*VCS);
                s9.WriteLine(@"\indent$+{0,4:F0}\times{1,6:F1}\times\frac{{{2,4}-{3,3}}}{{{4,3}\times{5,7:F4} }}={6,7:F2}kN$\\[9pt]", FYV, ASVJ, HB - IA, IAB, JS, GARA, 0.001 * VCS);
                StaticParameter.TXT = TXT;
            }
            else if (KG == 3)
            {
                // The circular case hands off to RNDPJC with the streams closed and takes KFAIL
                // from it. VCS is not assigned here, so VU0 returns 0.
                s9.Close(); s8.Close();
                Rcmjpjc.RNDPJC(IH, JG, JZS, 4, 0.0, FCA, _N, FT, FYV, BPJC, VJ, BJC, ETA, out KFAIL);
                f9 = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
                s9 = new StreamWriter(f9, System.Text.Encoding.GetEncoding("GB2312"));
                f8 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
                s8 = new StreamWriter(f8);
            }
            VU0 = VCS;
            s8.Close(); s9.Close();
        }

        #region --------------------------------- 10 钢绞线网加固节点核心区 ------------------------------------
        /* KEYID: 901 平面框架节点钢绞线网加固, 902 空间框架节点交叉钢绞线加固
         * IA 梁下纵筋合力点至近边距离；IAB 梁上纵筋合力点至近边距离; HB 梁截面高度; JG 箍筋直径; JS 箍筋间距; JZS 箍筋肢数; IEC 偏心距(mm); KSBM 构件类型
         * LS 钢绞线间距; KBD 原节点是否震损; VJ 节点核心区剪力设计值
         * LABC 针对问题的混凝土体系，LABC=1,2 A级抗震设防区 LABC=3 b级设防区 LABC=4 c级设防区
         */
        // ZL 柱底压力 正压力, 负拉力
        // KBD 0.未遭受震动 1.遭受震动
        public static void CALLAREL901(int KEYID, string NMGJ, int IA, int IAB, int IBC, int IHC, int LB, int HB,
            int IC0, int ICS, int ISS, int JSS, int JG, int JS, int JZS,  int IEC, int KSBM,
            int LS, int KBD, int LABC, double ASW, double ETA, double VJ, double ZL)
        {
            // Sizes steel strands for a joint: 901 solves the horizontal mesh area Aw for strand
            // spacing LS, and 902 the diagonal cross strand area. It gets γRa as R from DEFGRA,
            // the strand strength FTV from WRT6012, and the original limit and capacity from
            // RCMJPJC. Vju0 is the smaller of those two; Aw then covers the demand above Vju0, or
            // the report says no strengthening is needed. FC0, AC and TBJC are reused for
            // unrelated quantities along the way.
            int KFail, IBJ; double FTV, R, AW, FC0, TB1, HC, FYV, AC, TBJC; string TXT = "";
            string SSTR;
            if (KEYID == 901)
            {
                SSTR = "高强钢绞线网-聚合物砂浆平面框架节点抗震加固";
                Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, KEYID, NMGJ, SSTR);
            }
            else if (KEYID == 902)
            {
                SSTR = "交叉钢绞线抗震加固空间框架节点";
                Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, KEYID, NMGJ, SSTR);
            }
            RcmscsT.TEXFIGJ(KEYID, IBC, IHC, LB, HB, IEC, KSBM);
            FileStream f9 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter s9 = new StreamWriter(f9, System.Text.Encoding.GetEncoding("GB2312"));
            s9.WriteLine(@"四、输入信息\\"); s9.WriteLine(@"1、原构件信息\\");
            s9.WriteLine(@"\begin{tabbing}");
            s9.WriteLine(@"\hspace{{4em}}\= 柱截面宽度：\ $b_c={0,4}mm$\\", IBC);
            s9.WriteLine(@"\>柱截面高度：  \ $h_c={0,4}mm$\\", IHC);
            s9.WriteLine(@"\>梁截面宽度：  \ $b_b={0,4}mm$\\", LB);
            s9.WriteLine(@"\>梁截面高度：  \ $h_b={0,4}mm$\\", HB);
            s9.WriteLine(@"\>梁下纵筋合力点至砼近边距离\ $a_s={0,3}mm$\\", IA);
            s9.WriteLine(@"\>梁上纵筋合力点至砼近边距离\ $a'_s={0,3}mm$\\", IAB);
            s9.WriteLine(@"\>混凝土强度等级：\ C{0,2}\\", IC0);
            FYV = RcmTROS0.GETFYV(ISS);
            s9.WriteLine(@"\>箍筋强度设计值：\ $f_{{yv}}={0,5:F0}N/mm^2$\\", FYV);
            if (JG == 7) s9.WriteLine(@"\>箍筋直径6.5mm,\ {0,4}肢,\ 间距s={1,4}mm\\", JZS, JS);
            else s9.WriteLine(@"\>箍筋直径{0,2}mm,\ {1,4}肢,\ 间距s={2,4}mm\\", JG, JZS, JS);
            s9.WriteLine(@"\>非9度一级抗震框架节点\\");
            s9.WriteLine(@"\end{tabbing}");
            s9.WriteLine(@"2、加固信息\\"); s9.WriteLine(@"\begin{tabbing}");
            // Truncates text8.tex, so each call starts a new plain-text summary.
            FileStream f8 = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
            StreamWriter s8 = new StreamWriter(f8);
            s9.Close(); s8.Close();
            // FTV returned here serves as the strand strength fyw in both area formulas.
            Bmmu0AB.WRT6012(3, 0, IC0, ISS, JSS, out FTV, 0.0);
            f9 = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            s9 = new StreamWriter(f9, System.Text.Encoding.GetEncoding("GB2312"));
            f8 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
            s8 = new StreamWriter(f8);
            if (KEYID == 901)
            {
                s9.WriteLine(@"\>水平钢绞线的间距$s_w={0,3}mm$\\[9pt]", LS);
            }
            if (KBD > 0) s9.WriteLine(@"\>已震损的节点\\[9pt]");
            s9.WriteLine(@"\end{tabbing}");
            // FC0 and TB1 hold the column width and depth only for DEFGRA; FC0 is overwritten with
            // the concrete strength afterwards.
            s9.WriteLine(@"3、荷载和地震设防信息\\"); FC0 = IBC; TB1 = IHC;
            s9.Close(); s8.Close();
            Scsc403.DEFGRA(1, LABC, FC0, TB1, 11.9, -1.0, out R);
            f9 = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            s9 = new StreamWriter(f9, System.Text.Encoding.GetEncoding("GB2312"));
            f8 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
            s8 = new StreamWriter(f8);
            s9.WriteLine(@"\begin{tabbing}");
            if (ZL < 0.0) s9.WriteLine(@"\hspace{{4em}}\= 轴向拉力：\ $N={0,11:F2}kN$\\", Math.Abs(ZL));
            else s9.WriteLine(@"\hspace{{4em}}\= 轴向压力：\ $N={0,11:F2}kN$\\", ZL);
            s9.WriteLine(@"\>节点剪力：\ $V_j={0,11:F2}kN$\\", VJ);
            s9.WriteLine(@"\end{tabbing}");
            HC = IC0;
            s9.WriteLine(@"五、计算系数\\[9pt]");
            FC0 = Rallaren0.GETFCD(HC);
            if (LABC <= 2) FC0 = Bmmu0AB.GETFCA(HC);
            s9.WriteLine(@"\begin{tabbing}");
            s9.WriteLine(@"\hspace{{4em}}\= 1、箍筋抗拉强度$f_{{yv}}={0,5:F0}N/mm^2$\\", FYV);
            if (LABC <= 2) s9.WriteLine(@"\>2、混凝土抗压强度设计值（据GB50023表A.0.2-2）$f_{{c}}={0,5:F2}N/mm^2$\\", FC0); // GB50023
            else s9.WriteLine(@"\>2、混凝土抗压强度设计值（据GB50010表4.1.4-1）$f_{{c}}={0,5:F2}N/mm^2$\\", FC0); // GB50010            
            s9.WriteLine(@"\>3、约束影响系数$\eta_j={0,4:F2}$\\", ETA);
            s9.WriteLine(@"\>4、梁柱偏心距$e={0,4}mm$\\[9pt]", IEC);
            s9.WriteLine(@"\end{tabbing}");
            s9.WriteLine(@"六、计算\\[9pt]");
            double CDEJZ = 1.0; // 损伤节点可用的可靠度系数
            // The 0.7 factor for a damaged joint enters only the 901 mesh formula.
            if (KBD > 0) CDEJZ = 0.7;
            // R·VJ is in kN.
            s8.WriteLine(@" 抗震设计, 取Vj=γRa×Vj={0,8:F2}kN, 代入方程计算。", R * VJ);
            s8.Close(); s9.Close();
            // The original section and grade IC0 are checked with R as γRa. VSIZE and VCS come
            // back in N.
            RCMJPJC(IBC, IHC, LB, HB, IC0, ISS, JG, JS, IEC, IA, IAB, JZS, out IBJ, LABC, R, ETA, ZL, out double VSIZE, out double VCS, VJ, out KFail);
            f9 = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            s9 = new StreamWriter(f9, System.Text.Encoding.GetEncoding("GB2312"));
            f8 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
            s8 = new StreamWriter(f8);
            // VSIZE was already divided by R inside RCMJPJC, so R·VSIZE equals 0.3·ηj·fc·bj·hj. If
            // RCMJPJC returned zeros, for instance for a circular column, VJ8 is 0 and the whole
            // demand goes to the strands.
            double VJ8 = VCS; // u0取最小值
            if (R * VSIZE < VJ8) VJ8 = R * VSIZE;
            TXT = string.Format(@"Vsc=min{{[Vj],Vsc}}={0,9:F2}kN", 0.001 * VJ8);
            StaticParameter.TXT = TXT;
            s8.WriteLine(@" Vju0=min{{[Vj],Vsc}}={0,9:F2}kN", 0.001 * VJ8);
            s9.WriteLine(@"取两者较小值$V_{{ju0}}=min{{\{{[V_j],V_{{cs}}\}}}}={0,9:F2}kN$\\[9pt]", 0.001 * VJ8);
            // VJ is in kN and VJ8 in N.
            if (VJ <= VJ8 / 1000.0)
            {
                s9.WriteLine(@"原节点受剪承载力$V_{{ju0}}={0,12:F2}kN\geq V={1,9:F2}kN,$不必加固！\\[9pt]", VJ8 / 1000.0, VJ);
                s8.WriteLine(@" 原节点受剪承载力Vju0={0,12:F2}kN≥V={1,9:F2}kN,不必加固！", (VJ8 / 1000.0), VJ);
                TXT = string.Format(@"Vju0={0,12:F2}kN≥V={1,9:F2}kN,不必加固！", (VJ8 / 1000.0), VJ);
                StaticParameter.TXT = TXT;
            }
            else if (KEYID == 901)
            {
                s9.WriteLine(@"由$V_j=(V_{ju0}+V_w),\ $得,\ $V_w=(V_j-V_{ju0})$\\[9pt]");
                s9.WriteLine(@"再由$V_w=\beta_w\beta_df_{yw}A_w(h_{b0}-a')/(s_w\gamma_{Ra})$\ 得,\\[9pt]");
                s9.WriteLine(@"$A_w=\frac{s_w\gamma_{Ra}(V_j-V_{ju0})}{0.3\beta_d\times0.85\times f_{yw}(h_{b0}-a')}$\\[9pt]");
                // Aw in mm² equals sw·γRa·(Vj − Vju0) divided by 0.3·βd·0.85·fyw·(hb0 − a's),
                // where βd is CDEJZ and hb0 = HB − IA.
                AW = LS * R * (1000.0 * VJ - VJ8) / (0.3 * CDEJZ * 0.85 * FTV * (HB - IA - IAB));
                s9.WriteLine(@"\indent$=\frac{{{0,3}\times{1,6:F4}\times({2,9:F0}-{3,9:F0})}}{{0.3\times{4,3:F1}\times0.85\times{5,5:F0}\times({6,4}-{7,3})}}={8,7:F2}mm^2$\\[9pt]", LS, R, 1000.0 * VJ, VJ8, CDEJZ, FTV, HB - IA, IAB, AW);
                s9.WriteLine(@"算出的双侧水平向钢绞线面积为：$A_w={0,7:F2}mm^2$\\[9pt]", AW);
                s8.WriteLine(@" 算出的双侧水平向钢绞线面积为：Aw={0,7:F2}mm^2", AW);
                TXT = string.Format(@"算出的双侧水平向钢绞线面积为：Aw={0,7:F2}mm^2", AW);
            }
            else if (KEYID == 902)
            {
                s9.WriteLine(@"钢绞线倾斜角度的正弦函数值：\\[9pt]");
                // AC holds hc + 200 and TBJC holds sinθ. Example: IHC=400 and HB=600 give
                // 600/√(600² + 600²) = 600/848.5 = 0.707.
                AC = IHC + 200; TBJC = AC / Math.Sqrt(AC * AC + HB * HB);
                s9.WriteLine(@"$sin\theta=\frac{{h_c+200}}{{\sqrt{{(h_c+200)^2+h_b^2}}}}=\frac{{{0,4}}}{{\sqrt{{{1,4}^2+{2,4}^2}}}}={3,5:F3}$\\[9pt]", IHC + 200, IHC + 200, HB, TBJC);
                s9.WriteLine(@"由$V_j=(V_{ju0}+V_w),\ $得,\ $V_w=(V_j-V_{ju0})$\\[9pt]");
                s9.WriteLine(@"再由$V_w=0.8f_{yw}A_wsin\theta/\gamma_{Ra}$\ 得,\\[9pt]");
                s9.WriteLine(@"$A_w=\frac{\gamma_{Ra}(V_j-V_{ju0})}{0.8f_{yw}sin\theta}$");
                // Aw = γRa·(Vj − Vju0)/(0.8·fyw·sinθ), with no spacing term.
                AW = R * (1000.0 * VJ - VJ8) / (0.8 * FTV * TBJC);
                s9.WriteLine(@"$=\frac{{{0,6:F4}\times({1,9:F0}-{2,9:F0})}}{{0.8\times{3,5:F0}\times{4,5:F3} }}={5,7:F2}mm^2$\\[9pt]", R, 1000.0 * VJ, VJ8, FTV, TBJC, AW);
                s9.WriteLine(@"节点核心区需斜穿X钢绞线(双侧总的)截面积：$A_w={0,7:F2}mm^2$\\[9pt]", AW);
                s8.WriteLine(@" 节点核心区需斜穿X钢绞线截面积：Aw={0,7:F2}mm^2", AW);
                TXT = string.Format(@"节点核心区需斜穿X钢绞线面积：Aw={0,7:F2}mm^2", AW);
            }
            // TXT ends as the no-strengthening text, the strand area text, or, for another KEYID,
            // the min message set earlier.
            StaticParameter.TXT = TXT;
            s9.WriteLine(@"\end{document}");
            s8.Close(); s9.Close();
        }
        #endregion
    }
}

/*
 * Computes the inclined-section shear capacity of a stirrup-reinforced concrete beam in three
 * variants: a non-seismic one, a seismic one scaled by a supplied adjustment factor, and a seismic
 * one keyed on grade with a fixed 0.85 divisor. Each method takes section, concrete and stirrup
 * data and returns the capacity VB0 and the section-limit shear VSIZE through out parameters. As
 * it goes, each method appends its working to two files in the current directory: LaTeX lines to
 * temp9.tex in GB2312 and plain-text lines to text8.tex. Both files are opened in append mode on
 * every call, so successive calls accumulate output in call order.
 */
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace RalreLor {
    /// <summary>
    /// Holds only static methods; nothing is kept between calls except what was appended to the two
    /// files.
    /// </summary>
    class Bmvb0 {
        /// <summary>
        /// Returns VB0 = Vc + fyv·Asv·h0/s with Asv = JZS·ASG, and VSIZE = BITAC·βc·fc·b·h0. Forces
        /// come out in N when b and h0 are in mm and strengths in N/mm², and are divided by 1000
        /// only when printed as kN. JIZONG 0 selects the rectangular-section Vc; any other value
        /// selects the concentrated-load formula driven by LH0/H0.
        /// </summary>
        public static void BMVB0(int JIZONG, int JS, int JZS, int LH0, int IHF, double ASG, int IB, double H0, double CC, double FYV,
            out double VB0, out double VSIZE)
        {
            // 普通箍筋斜截面受剪承载力
            // input - JIZONG 截面类型 JS 箍筋间距 JZS 箍筋肢数 LH0 剪力对截面净距
            // ASG 箍筋截面 IB H0 CC 砼强度 FYV 箍筋强度
            // output -  VB0 斜截面受剪承载力 VSIZE 截面限制条件
            double VI, CS, BITA;
            // fc and ft are both looked up from the concrete grade CC.
            double FCD = Rallaren0.GETFCD(CC);
            double FT = Rcmjpj1.GETFT(CC);
            BITA = 1.0;
            // βc falls linearly above grade 50: for CC = 80 it is 1 − 0.00667×30 ≈ 0.80, and at 50
            // or below it stays 1.0.
            if (CC > 50) {
                BITA = 1.0 - 0.00667 * (CC - 50);
            }
            FileStream Outfile = new FileStream("text8.tex", FileMode.Append,FileAccess.Write);
            StreamWriter Stex = new StreamWriter(Outfile);
            FileStream Ftex = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter Ttex = new StreamWriter(Ftex, Encoding.GetEncoding("GB2312"));
            // The header is written and the LaTeX writer closed before Scsbmv.FDSCALE runs; the
            // file is then reopened in append mode, so later lines follow the header.
            Ttex.WriteLine("截面限制条件允许的剪力\\\\[9pt]");
            Ttex.Close();

            // The returned factor multiplies the limit shear below; H0 is truncated to int for
            // this call only.
            double BITAC = Scsbmv.FDSCALE(IB, (int)H0, IHF, 1);

            Ftex = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            Ttex = new StreamWriter(Ftex, Encoding.GetEncoding("GB2312"));

            double VC0 = BITA * FCD * IB * H0;
            VSIZE = BITAC * VC0;
            Ttex.WriteLine("$[V]={0,4:F2}\\beta_cf_cbh_0={1,4:F2}\\times{2,4:F2}\\times{3,4:F1}\\times{4,4}\\times{5,5:F0}={6,12:F2}kN$\\\\[9pt]",
                BITAC, BITAC, BITA, FCD, IB, H0, VSIZE / 1000);

            // The web height hw is taken here as H0 − IHF for the printed ratio, which is only
            // reported and changes no result.
            Stex.WriteLine($" h0={H0,6:F0}; hw/b={(H0-IHF),5:F0}/{IB,4}={(H0 - IHF)/ IB,7:F2}; [V]={BITAC,4:F2}βc×Fc×b×h0={VSIZE/1000,12:F1} kN");
            if (JIZONG == 0) {               //矩形截面
                VI = 0.7 * FT * IB * H0;
                Ttex.WriteLine("$V_c=0.7f_tbh_0=0.7\\times{0,4:F2}\\times{1,4}\\times{2,5:F0}={3,12:F2}kN$\\\\[9pt]", FT, IB, H0, VI / 1000);
                // Vs is printed in kN but not stored; VB0 recomputes the same term below.
                Stex.WriteLine($" Vc=0.7×Ft×b×h0={VI/1000,7:F1}; Vs={FYV * JZS * ASG * H0 / JS * 0.001,12:F2} kN");
            } else {         //集中荷载作用下的独立梁
                // The cast forces floating-point division, so LH0 = 1200 and H0 = 500 gives λ =
                // 2.4 rather than 2.
                CS = (double)LH0 / H0;
                double CSX = CS;
                // λ is clamped to [1.5, 3], and each branch prints the raw ratio next to the value
                // used; LH0 = 600 with H0 = 500 gives 1.2, so 1.5 is used.
                if (CS < 1.5) {
                    CSX = 1.5;
                    Ttex.WriteLine("$\\lambda=\\frac{{a}}{{h_0}}=\\frac{{{0,5}}}{{{1,5:F0} }}={2,6:F2}<1.5$,\\ 取$\\lambda=1.5$\\\\[9pt]", LH0, H0, CS);
                } else if (CS >= 1.5 && CS <= 3) {
                    Ttex.WriteLine("$\\lambda=\\frac{{a}}{{h_0}}=\\frac{{{0,5}}}{{{1,5:F0} }}={2,6:F2}$\\\\[9pt]", LH0, H0, CS);
                } else if (CS > 3) {
                    CSX = 3;
                    Ttex.WriteLine("$\\lambda=\\frac{{a}}{{h_0}}=\\frac{{{0,5}}}{{{1,5:F0} }}={2,6:F2}>3$,\\ 取$\\lambda=3$\\\\[9pt]", LH0, H0, CS);
                }
                // With λ = 2.4 the coefficient is 1.75/3.4 ≈ 0.515.
                VI = 1.75 * FT * IB * H0 / (CSX + 1.0);
                Ttex.WriteLine("$V_c=\\frac{{1.75}}{{\\lambda+1.0}}f_tbh_0=\\frac{{1.75}}{{{0,4:F2}+1}}\\times{1,4:F2}\\times{2,4}\\times{3,5:F0}={4,7:F2}kN$\\\\[9pt]",
                            CSX, FT, IB, H0, VI / 1000);
                Stex.WriteLine($" λ={CSX,7:F2}; Vc=1.75×Ft×B×h0/(λ+1)={VI/1000,7:F1} kN");
            }
            // Example: FYV 270, two legs of 50.3 mm², h0 465 and s 200 give 270×100.6×465/200 ≈ 63
            // 152 N added to Vc. The division is in double, so JS = 0 yields infinity instead of
            // throwing.
            VB0 = VI + FYV * JZS * ASG * H0 / JS;
            Ttex.WriteLine("$V_{{b0}}=V_c+f_{{yv}}A_{{sv}}h_0/s={0,12:F2}+{1,4:F0}\\times{2,7:F1}\\times{3,6:F0}/{4,4}={5,12:F2}kN$\\\\[9pt]",
                VI/1000, FYV, JZS * ASG, H0, JS, VB0/1000);
            Stex.WriteLine($" Vb0=Vc+Fyv×Asv×h0/s={VI/1000,12:F2}+{FYV,4:F0}×{JZS*ASG,6:F1}×{H0,5:F0}/{JS,4}={VB0/1000,12:F2}kN");

            // Both writers must be closed for their buffered lines to reach the files.
            Ttex.Close();
            Stex.Close();
        }
        /// <summary>
        /// Seismic variant that uses the strength FCA directly, with no βc reduction, and divides
        /// both the limit and the capacity by GARA. For JIZONG 0 the stirrup term carries a 1.2
        /// factor; otherwise λ is clamped to [1.4, 3] and Vc = 0.16·fc·b·h0/(λ+1.5).
        /// </summary>
        public static void BMVB0EAB(int JIZONG, int JS, int JZS, int LH0, double ASG, int IB, double H0, double FCA, double FYV, double GARA, 
            out double VB0, out double VSIZE)
        {
            // 考虑抗震后普通箍筋斜截面受剪承载力
            // input - JIZONG 截面类型 JS 箍筋间距 JZS 箍筋肢数 LH0 剪力对截面净距
            // ASG 箍筋截面 IB H0 FCA 砼强度 FYV 箍筋强度 GARA 承载力抗震调整系数
            // output -  VB0 斜截面受剪承载力 VSIZE 截面限制条件
            double VI, CS;
            // Example: FCA 14.3, b 200, h0 465 and GARA 0.85 give 0.2×14.3×200×465/0.85 ≈ 312 918
            // N, printed as 312.92 kN.
            VSIZE = 0.2 * FCA * IB * H0 / GARA;
            FileStream Outfile = new FileStream("text8.tex", FileMode.Append, FileAccess.Write);
            StreamWriter Stex = new StreamWriter(Outfile);
            FileStream Ftex = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter Ttex = new StreamWriter(Ftex, Encoding.GetEncoding("GB2312"));
            Ttex.WriteLine("$[V]=0.2f_cbh_0/\\gamma_{{Ra}}=0.2\\times{0,4:F1}\\times{1,5:F0}\\times{2,5:F0}/{3,6:F4}={4,7:F2}kN$\\\\[9pt]",
                FCA, IB, H0, GARA, VSIZE / 1000);
            Stex.WriteLine($" h0={H0,6:F0}; hw/b={H0/IB,7:F2}; [V]=0.2fcbh0/{GARA,6:F4}={VSIZE/1000,9:F1} kN");
            // This branch does not use LH0.
            if (JIZONG == 0) {                  //矩形截面   楼板梁
                Ttex.WriteLine("$V_{b0}=\\frac{1}{\\gamma_{Ra}}(0.056f_cbh_0+1.2f_{yv}\\frac{A_{sv}}{s}h_0)$\\\\[9pt]");
                VI = 0.056 * FCA * IB * H0;
                VB0 = (VI + 1.2 * FYV * JZS * ASG * H0 / JS) / GARA;
                Ttex.WriteLine("$=\\frac{{1}}{{{0,6:F4} }}(0.056\\times{1,4:F1}\\times{2,5:F0}\\times{3,5:F0}+1.2\\times{4,4:F0}\\times\\frac{{{5,7:F1} }}{{{6,3}}}\\times{7,5:F0})={8,7:F2}kN$\\\\[9pt]",
                    GARA, FCA, IB, H0, FYV, JZS * ASG, JS, H0, VB0 / 1000);
                Stex.WriteLine(" Vb0=(0.056×Fc×b×h0+1.2Fyv×Asv×h0/s)/γ_Ra");
                Stex.WriteLine($" =(0.056×{FCA,4:F1}×{IB,4}×{H0,5:F0}+1.2×{FYV,4:F0}×{JZS*ASG,5:F1}×{H0,5:F0}/{JS,3})/{GARA,6:F4}={VB0/1000,7:F2} kN");
            } else {   //连梁       
                CS = (double)LH0 / H0;
                double CSX = CS;
                // The lower clamp here is 1.4, unlike the 1.5 used by the other two methods.
                if (CS < 1.4) {
                    CSX = 1.4;
                    Ttex.WriteLine("$\\lambda=\\frac{{a}}{{h_0}}=\\frac{{{0,5}}}{{{1,5:F0} }}={2,6:F2}<1.4$,\\ 取$\\lambda=1.4$\\\\[9pt]", LH0, H0, CS);
                } else if (CS >= 1.4 && CS <= 3) {
                    Ttex.WriteLine("$\\lambda=\\frac{{a}}{{h_0}}=\\frac{{{0,5}}}{{{1,5:F0} }}={2,6:F2}$\\\\[9pt]", LH0, H0, CS);
                } else if (CS > 3) {
                    CSX = 3;
                    Ttex.WriteLine("$\\lambda=\\frac{{a}}{{h_0}}=\\frac{{{0,5}}}{{{1,5:F0} }}={2,6:F2}>3$,\\ 取$\\lambda=3$\\\\[9pt]", LH0, H0, CS);
                }
                VI = 0.16 * FCA * IB * H0 / (CSX + 1.5);
                Ttex.WriteLine("$V_c=\\frac{{0.16}}{{\\lambda+1.5}}\\beta_hf_cbh_0=\\frac{{0.16}}{{{0,4:F2}+1.5}}\\times{1,4:F2}\\times{2,5:F0}\\times{3,5:F0}={4,7:F2}kN$\\\\[9pt]", CSX, FCA, IB, H0, VI / 1000);
                Stex.WriteLine($" λ={CSX,7:F2}; Vc={VI / 1000,7:F1} kN");
                // Unlike the rectangular branch, the stirrup term here has no 1.2 factor.
                VB0 = (VI + FYV * JZS * ASG * H0 / JS) / GARA;
                Ttex.WriteLine("$V_{{b0}}=\\frac{{1}}{{\\gamma_{{Ra}}}}(V_c+f_{{yv}}A_{{sv}}h_0/s)=\\frac{{1}}{{{0,6:F4} }}({1,7:F2}+{2,4:F0}\\times{3,5:F1}\\times{4,6:F0}/{5,4}={6,7:F2}kN$\\\\[9pt]",
                                GARA, VI/1000, FYV, JZS * ASG, H0, JS, VB0 / 1000);
                Stex.WriteLine($" Vb0=(Vc+Fyv×Asv×h0/s)/γRa=({VI/1000,7:F2}+{FYV,4:F0}×{JZS*ASG,5:F1}×{H0,5:F0}/{JS,4})/{GARA,6:F4}={VB0/1000,7:F2}kN");
            }
            Ttex.Close();
            Stex.Close();
        }
        /// <summary>
        /// Seismic variant keyed on grade KGB: the limit coefficient is 0.2 for grade 1 and 0.15
        /// for any other value. βc is applied as in BMVB0, and both limit and capacity are divided
        /// by a fixed 0.85. Vc is 0.42·ft·b·h0 for JIZONG 0 and otherwise 1.05·ft·b·h0/(λ+1), with
        /// λ clamped to [1.5, 3].
        /// </summary>
        public static void BMVB0E(int JIZONG, int JS, int JZS, int KGB, int LH0, double ASG, int IB, double H0, double CC, double FYV,
            out double VB0, out double VSIZE) {
            // 考虑抗震等级的普通箍筋斜截面受剪承载力
            // input - JIZONG 截面类型 JS 箍筋间距 JZS 箍筋肢数 KGB 抗震等级 LH0 剪力对截面净距
            // ASG 箍筋截面 IB H0 CC 砼强度 FYV 箍筋强度
            // output -  VB0 斜截面受剪承载力 VSIZE 截面限制条件
            double VK;
            double FCD = Rallaren0.GETFCD(CC);
            double FT = Rcmjpj1.GETFT(CC);
            double BITA = 1.0;
            if (CC > 50) {
                BITA = 1.0 - 0.00667 * (CC - 50);
            }
            double CV;
            if (KGB == 1) {
                CV = 0.2;
            } else {
                CV = 0.15;
            }
            // Example at a grade other than 1, with βc 1.0, fc 14.3, b 200 and h0 465:
            // 0.15×14.3×200×465/0.85 ≈ 234 688 N.
            VSIZE = CV * BITA * FCD * IB * H0 / 0.85;
            FileStream Outfile = new FileStream("text8.tex", FileMode.Append, FileAccess.Write);
            StreamWriter Stex = new StreamWriter(Outfile);
            FileStream Ftex = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter Ttex = new StreamWriter(Ftex, Encoding.GetEncoding("GB2312"));
            Ttex.WriteLine("$[V]={0,4:F2}\\beta_cf_cbh_0/0.85={1,4:F2}\\times{2,4:F2}\\times{3,4:F1}\\times{4,5:F0}\\times{5,5:F0}/0.85={6,9:F2}kN$\\\\[9pt]",
                CV, CV, BITA, FCD, IB, H0, VSIZE / 1000);
            // Unlike BMVB0, hw here is taken as H0 itself.
            Stex.WriteLine($" h0={H0,6:F0}; hw/b={H0/IB,7:F2}; [V]={CV,4:F2}βc×Fc×b×h0/0.85={VSIZE/1000,9:F1} kN");
            if (JIZONG == 0) {                  //矩形截面
                VK = 0.42 * FT * IB * H0;
                Ttex.WriteLine("$V_c=0.42f_tbh_0=0.42\\times{0,4:F2}\\times{1,5:F0}\\times{2,5:F0}={3,7:F2}kN$\\\\[9pt]", FT, IB, H0, VK / 1000);
                Stex.WriteLine($" Vc=0.42×Ft×b×h0={VK/1000,7:F1}; Vs={FYV * JZS * ASG * H0 / JS * 0.001,7:F2} kN");
            } else {   //连梁
                double CS = (double)LH0 / H0;
                double CSX = CS;
                if (CS < 1.5) {
                    CSX = 1.5;
                    Ttex.WriteLine("$\\lambda=\\frac{{a}}{{h_0}}=\\frac{{{0,5}}}{{{1,5:F0} }}={2,6:F2}<1.5$,\\ 取$\\lambda=1.5$\\\\[9pt]", LH0, H0, CS);
                } else if (CS >= 1.5 && CS <= 3) {
                    Ttex.WriteLine("$\\lambda=\\frac{{a}}{{h_0}}=\\frac{{{0,5}}}{{{1,5:F0} }}={2,6:F2}$\\\\[9pt]", LH0, H0, CS);
                } else if (CS > 3) {
                    CSX = 3;
                    Ttex.WriteLine("$\\lambda=\\frac{{a}}{{h_0}}=\\frac{{{0,5}}}{{{1,5:F0} }}={2,6:F2}>3$,\\ 取$\\lambda=3$\\\\[9pt]", LH0, H0, CS);
                }
                // With λ = 2.4 the coefficient is 1.05/3.4 ≈ 0.309.
                VK = 1.05 * FT * IB * H0 / (CSX + 1.0);
                Ttex.WriteLine("$V_c=\\frac{{1.05}}{{\\lambda+1.0}}f_tbh_0=\\frac{{1.05}}{{{0,4:F2}+1}}\\times{1,4:F2}\\times{2,5:F0}\\times{3,5:F0}={4,7:F2}kN$\\\\[9pt]",
                            CSX, FT, IB, H0, VK / 1000);
                Stex.WriteLine($" λ={CSX,7:F2}; Vc={VK / 1000,7:F1} kN");
            }
            // The 0.85 divisor is printed as 1/γRa, so VB0 is the summed resistance scaled up by
            // about 1.176.
            VB0 = (VK + FYV * JZS * ASG * H0 / JS) / 0.85;
            Ttex.WriteLine("$V_{{b0}}=\\frac{{1}}{{\\gamma_{{Ra}}}}(V_c+f_{{yv}}A_{{sv}}h_0/s)=\\frac{{1}}{{0.85}}({0,7:F2}+{1,4:F0}\\times{2,5:F1}\\times{3,5:F0}/{4,4}={5,7:F2}kN$\\\\[9pt]",
                            VK/1000, FYV, JZS * ASG, H0, JS, VB0 / 1000);
            Stex.WriteLine($" Vb0=(Vc+Fyv×Asv×h0/s)/γRa=({VK/1000,7:F2}+{FYV,4:F0}×{JZS*ASG,5:F1}×{H0,5:F0}/{JS,4})/0.85={VB0/1000,7:F2}kN");
            Ttex.Close();
            Stex.Close();
        }
    }
}

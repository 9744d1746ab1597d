/*
 * Handles the shear strengthening of a rectangular column with closed fibre hoops. 508 designs the
 * number of layers and 509 checks a given number; both public entries call CALC, which does all
 * the work. CALC writes the report header, then the input to temp9.tex and a summary to a new
 * text8.tex. It closes and reopens both files around WRITEFB2, which supplies the fibre strength,
 * and then computes Vc0, the section limit [V] and ψvc from GETPSIVC. The outcome goes to both
 * files and to StaticParameter.TXT.
 */
using System;
using System.IO;
using System.Text;

namespace RalreLor
{
    /// <summary>
    /// Shear of a rectangular frame column strengthened with closed FRP hoops (环形箍):
    /// SCSCV508 designs the number of layers (508), SCSCV509 checks given layers (509).
    /// V ≤ Vc0 + Vcf (GB50367-2013 第10.5.1条), Vc0 of the original column by GB50010-2010
    /// 第6.3.12条, the section limit by 第6.3.1条, Vcf = ψvc·ff·Af·h/sf with Af = 2nf·bf·tf and ff
    /// half the design strength of the fibre. Lengths in mm, N and V in kN (N compressive).
    /// </summary>
    class Scscv508
    {
        /// <summary>508: layers n_f of the hoops needed for V.</summary>
        public static void SCSCV508(string NMGJ, int IB, int IH, int IA, int ICS, int ISS, int IDG, int JS, int JZS, int LH0,
            int ISF, int JBF, double SF, double TF, double ZL, double V)
        {
            // NF is passed as 0; CALC sets it for 508 from the required fibre area.
            CALC(508, NMGJ, IB, IH, IA, ICS, ISS, IDG, JS, JZS, LH0, ISF, JBF, 0, SF, TF, ZL, V);
        }

        /// <summary>509: shear capacity with NF layers of hoops, compared with V.</summary>
        public static void SCSCV509(string NMGJ, int IB, int IH, int IA, int ICS, int ISS, int IDG, int JS, int JZS, int LH0,
            int ISF, int JBF, int NF, double SF, double TF, double ZL, double V)
        {
            // The caller's NF is used as given, so 0 layers yields Vu = Vc0.
            CALC(509, NMGJ, IB, IH, IA, ICS, ISS, IDG, JS, JZS, LH0, ISF, JBF, NF, SF, TF, ZL, V);
        }

        /// <summary>
        /// ψvc of GB50367-2013 表10.5.1: rows for λ ≤ 1 and for λ ≥ 3 (or uniform load), columns
        /// for the axial ratio n = 0.1 … 0.9; linear between rows and columns, ends held.
        /// </summary>
        public static double GETPSIVC(double DLAM, double RN)
        {
            // Row for λ ≤ 1 at n = 0.1, 0.3, 0.5, 0.7 and 0.9; R3 below is the row for λ ≥ 3.
            double[] R1 = { 0.90, 0.72, 0.54, 0.34, 0.16 };
            double[] R3 = { 0.95, 0.84, 0.72, 0.62, 0.51 };
            // T is the position along the n columns in steps of 0.2, held in 0…4: n = 0.05 gives 0
            // and n = 1.2 gives 4.
            double T = Math.Min(Math.Max((RN - 0.1) / 0.2, 0.0), 4.0);
            // Capped at 3 so that I + 1 stays inside the five-entry rows; at T = 4 the
            // interpolation then lands exactly on the last entry.
            int I = Math.Min((int)T, 3);
            double P1 = R1[I] + (R1[I + 1] - R1[I]) * (T - I);
            double P3 = R3[I] + (R3[I + 1] - R3[I]) * (T - I);
            double L = Math.Min(Math.Max((DLAM - 1.0) / 2.0, 0.0), 1.0);
            // Example: n = 0.4 gives T = 1.5 and I = 1, so P1 = 0.63 and P3 = 0.78; λ = 2 gives L
            // = 0.5, so ψvc = 0.705.
            return P1 + (P3 - P1) * L;
        }

        /// <summary>
        /// KEYID selects design or check; NF is overwritten for 508 and used as given for 509.
        /// </summary>
        private static void CALC(int KEYID, string NMGJ, int IB, int IH, int IA, int ICS, int ISS, int IDG, int JS, int JZS, int LH0,
            int ISF, int JBF, int NF, double SF, double TF, double ZL, double V)
        {
            string TITLE = KEYID == 508 ? "粘贴纤维复合材法受压构件斜截面加固设计" : "粘贴纤维复合材法受压构件斜截面加固复核";
            string TXT;
            Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, KEYID, NMGJ, TITLE);
            TexFIG1A.TEXFIGST(IB, IH, JZS, JZS);
            // Create empties text8.tex, while temp9.tex is opened in Append mode so that it
            // follows the header.
            FileStream fs1 = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
            StreamWriter m1 = new StreamWriter(fs1);
            FileStream fs = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));
            // Used only for display, with code 7 shown as 6.5 mm; the stirrup area uses
            // FASGJ(IDG).
            double D = IDG == 7 ? 6.5 : IDG;
            sw.WriteLine("四、输入信息\\\\");
            sw.WriteLine("1、原构件信息\\\\");
            sw.WriteLine("\\begin{tabbing}");
            sw.WriteLine("\\hspace{{4em}}\\=\\ 截面宽度：\\ $b={0,4}mm$\\\\", IB);
            sw.WriteLine("\\>截面高度：  \\ $h={0,4}mm$\\\\", IH);
            sw.WriteLine("\\>纵筋合力点至砼近边距离：\\ $a={0,3}mm$\\\\", IA);
            sw.WriteLine("\\>柱净高：\\ $H_n={0,6}mm$\\\\", LH0);
            sw.WriteLine("\\>混凝土强度等级：\\ C{0,2}\\\\", ICS);
            sw.WriteLine("\\>箍筋：\\ {0}{1,3},\\ 直径{2,4:F1}mm,\\ {3,2}肢,\\ 间距$s={4,4}mm$\\\\", ISS > 300 ? "HRB" : "HPB", ISS, D, JZS, JS);
            sw.WriteLine("\\end{tabbing}");
            sw.WriteLine("2、加固信息（封闭环形箍）\\\\");
            sw.WriteLine("\\begin{tabbing}");
            // Both writers are closed, which flushes what has been written, before WRITEFB2 runs.
            // They are reopened in Append mode after it, so later lines follow in order.
            sw.Close();
            m1.Close();
            ScsbmF.WRITEFB2(ISF, out double EF, out double EPSF, out double EPSMAX, out double FFB, out double FFS);
            fs = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            sw = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));
            fs1 = new FileStream("text8.tex", FileMode.Append, FileAccess.Write);
            m1 = new StreamWriter(fs1);
            sw.WriteLine("\\>环形箍宽度：\\ $b_f={0,4}mm$,\\ 中心间距：\\ $s_f={1,6:F0}mm$\\\\", JBF, SF);
            sw.WriteLine("\\>单层纤维厚度：\\ $t_f={0,6:F3}mm$\\\\", TF);
            if (KEYID == 509)
            {
                sw.WriteLine("\\>纤维层数：\\ $n_f={0,2}$\\\\", NF);
            }
            sw.WriteLine("\\end{tabbing}");
            sw.WriteLine("3、荷载信息\\\\");
            sw.WriteLine("\\begin{tabbing}");
            sw.WriteLine("\\hspace{{4em}}\\=\\ 轴向压力设计值：\\ $N={0,9:F2}kN$\\\\", ZL);
            sw.WriteLine("\\>剪力设计值：\\ $V={0,9:F2}kN$\\\\", V);
            sw.WriteLine("\\end{tabbing}");

            double FC = Rallaren0.GETFC(ICS);
            double FT = Rcmjpj1.GETFT(ICS);
            double FYV = RcmTROS0.GETFYV(ISS);
            // βc falls linearly from 1.0 at C50 to 0.8 at C80; C65 gives 0.9.
            double BETAC = ICS <= 50 ? 1.0 : (ICS >= 80 ? 0.8 : 1.0 - 0.2 * (ICS - 50) / 30.0);
            // ff is half of FFS; for example, FFS = 2000 MPa gives ff = 1000 MPa.
            double FF = 0.5 * FFS;
            sw.WriteLine("五、计算系数\\\\");
            sw.WriteLine("\\hspace{{2em}}1、混凝土$f_c={0,5:F1}N/mm^2,\\ f_t={1,5:F2}N/mm^2,\\ \\beta_c={2,5:F2}$\\\\", FC, FT, BETAC);
            sw.WriteLine("\\hspace{{2em}}2、箍筋$f_{{yv}}={0,4:F0}N/mm^2$\\\\", FYV);
            sw.WriteLine("\\hspace{{2em}}3、受剪加固纤维抗拉强度设计值$f_f=0.5\\times{0,5:F0}={1,6:F0}N/mm^2$（GB50367-2013第10.5.1条）\\\\", FFS, FF);
            m1.WriteLine(" b={0,5}mm, h={1,5}mm, a={2,3}mm, Hn={3,6}mm; C{4,2}, fc={5,5:F1}, ft={6,5:F2}, fyv={7,4:F0}MPa", IB, IH, IA, LH0, ICS, FC, FT, FYV);

            sw.WriteLine("六、计算\\\\");
            sw.WriteLine("1、原柱斜截面受剪承载力（GB50010-2010第6.3.12条）\\\\[9pt]");
            double H0 = IH - IA;
            double A = (double)IB * IH;
            double ASV = JZS * Rcmjpj1.FASGJ(IDG);
            // DLAM is printed unclamped, then held in 1…3, and that clamped value is used both in
            // Vc and in ψvc.
            double DLAM = LH0 / (2.0 * H0);
            sw.WriteLine("$h_0=h-a={0,4}-{1,3}={2,6:F0}mm,\\ A_{{sv}}={3,2}\\times{4,7:F1}={5,8:F1}mm^2$\\\\[9pt]", IH, IA, H0, JZS, ASV / JZS, ASV);
            // Write leaves the math mode open; each branch below finishes the line and closes it.
            sw.Write("$\\lambda=\\frac{{H_n}}{{2h_0}}=\\frac{{{0,6}}}{{2\\times{1,6:F0} }}={2,6:F2}", LH0, H0, DLAM);
            if (DLAM < 1.0)
            {
                DLAM = 1.0;
                sw.WriteLine("<1$,\\ 取$\\lambda=1$\\\\[9pt]");
            }
            else if (DLAM > 3.0)
            {
                DLAM = 3.0;
                sw.WriteLine(">3$,\\ 取$\\lambda=3$\\\\[9pt]");
            }
            else
            {
                sw.WriteLine("$\\\\[9pt]");
            }
            double N = 1000.0 * ZL;
            double NMAX = 0.3 * FC * A;
            // Only Vc0 uses the capped N; the axial ratio RN below uses the full N.
            double NC = Math.Min(N, NMAX);
            sw.WriteLine("$0.3f_cA=0.3\\times{0,5:F1}\\times{1,9:F0}={2,10:F0}N$,\\ 取$N={3,10:F0}N$\\\\[9pt]", FC, A, NMAX, NC);
            double VC = 1.75 / (DLAM + 1.0) * FT * IB * H0;
            double VS = FYV * ASV / JS * H0;
            // All terms are in N; JS is a divisor and must be positive.
            double VC0 = VC + VS + 0.07 * NC;
            sw.WriteLine("$V_{c0}=\\frac{1.75}{\\lambda+1}f_tbh_0+f_{yv}\\frac{A_{sv}}{s}h_0+0.07N$\\\\[9pt]");
            sw.WriteLine("\\indent$=\\frac{{1.75}}{{{0,5:F2}+1}}\\times{1,5:F2}\\times{2,4}\\times{3,6:F0}+{4,4:F0}\\times\\frac{{{5,7:F1} }}{{{6,4}}}\\times{7,6:F0}+0.07\\times{8,10:F0}={9,9:F2}kN$\\\\[9pt]",
                DLAM, FT, IB, H0, FYV, ASV, JS, H0, NC, VC0 / 1000.0);
            m1.WriteLine(" λ={0,5:F2}; Vc0=1.75/(λ+1)ft×b×h0+fyv×Asv/s×h0+0.07N={1,9:F2}kN", DLAM, VC0 / 1000.0);

            sw.WriteLine("2、截面限制条件（GB50010-2010第6.3.1条）\\\\[9pt]");
            double HWB = H0 / IB;
            // h0/b = 5 gives 0.225; ratios of 4 or less keep 0.25, and ratios of 6 or more keep
            // 0.2.
            double BL = HWB <= 4.0 ? 0.25 : (HWB >= 6.0 ? 0.2 : 0.25 - 0.025 * (HWB - 4.0));
            double VMAX = BL * BETAC * FC * IB * H0;
            sw.WriteLine("$h_w/b={0,5:F2},\\ [V]={1,5:F3}\\beta_cf_cbh_0={1,5:F3}\\times{2,4:F2}\\times{3,5:F1}\\times{4,4}\\times{5,6:F0}={6,9:F2}kN$\\\\[9pt]", HWB, BL, BETAC, FC, IB, H0, VMAX / 1000.0);
            m1.WriteLine(" [V]={0,5:F3}βc×fc×b×h0={1,9:F2}kN", BL, VMAX / 1000.0);

            sw.WriteLine("3、纤维环形箍的受剪承载力提高值（GB50367-2013第10.5.1条）\\\\[9pt]");
            // The axial ratio is the uncapped N divided by fc·b·h.
            double RN = N / (FC * A);
            double PSI = GETPSIVC(DLAM, RN);
            sw.WriteLine("轴压比$n=\\frac{{N}}{{f_cA}}=\\frac{{{0,10:F0} }}{{{1,5:F1}\\times{2,9:F0} }}={3,6:F3}$,\\ 按$\\lambda={4,5:F2}$查GB50367-2013表10.5.1并插值得$\\psi_{{vc}}={5,6:F3}$\\\\[9pt]", N, FC, A, RN, DLAM, PSI);
            m1.WriteLine(" n=N/(fc×A)={0,6:F3}; ψvc={1,6:F3}", RN, PSI);
            sw.WriteLine("$V\\leq V_{c0}+V_{cf},\\ V_{cf}=\\psi_{vc}f_fA_fh/s_f,\\ A_f=2n_fb_ft_f$\\\\[9pt]");
            // Shear of one layer (nf = 1) in N; the total shear is NF times this.
            double VPER = PSI * FF * 2.0 * JBF * TF * IH / SF;
            // The section limit is tested first for both KEYIDs, so an oversized V ends the run
            // with no fibre result, even in 509.
            if (V * 1000.0 > VMAX)
            {
                sw.WriteLine("$V={0,9:F2}kN>[V]={1,9:F2}kN$,\\ 截面尺寸不满足要求，不能用粘贴纤维法加固！\\\\[9pt]", V, VMAX / 1000.0);
                TXT = string.Format("V={0,8:F2}kN>[V]={1,8:F2}kN, 截面尺寸不满足要求", V, VMAX / 1000.0);
            }
            else if (KEYID == 508 && V * 1000.0 <= VC0)
            {
                sw.WriteLine("$V={0,9:F2}kN\\leq V_{{c0}}={1,9:F2}kN$,\\ 原柱受剪承载力足够，不需要加固。\\\\[9pt]", V, VC0 / 1000.0);
                TXT = string.Format("V≤Vc0={0,8:F2}kN, 原柱受剪承载力足够，不需要加固", VC0 / 1000.0);
            }
            else
            {
                if (KEYID == 508)
                {
                    // Fibre area needed, in mm²; V − Vc0 > 0 on this path, so NF below is at least
                    // 1.
                    double AFN = (V * 1000.0 - VC0) * SF / (PSI * FF * IH);
                    // The −1e-9 stops round-off just above an integer from adding a layer:
                    // 2.0000000001 gives 2, while 1.3 gives 2.
                    NF = (int)Math.Ceiling(AFN / (2.0 * JBF * TF) - 1.0E-9);
                    sw.WriteLine("$A_f\\geq\\frac{{(V-V_{{c0}})s_f}}{{\\psi_{{vc}}f_fh}}=\\frac{{({0,10:F0}-{1,10:F0})\\times{2,5:F0} }}{{{3,6:F3}\\times{4,6:F0}\\times{5,4}}}={6,8:F1}mm^2$\\\\[9pt]",
                        V * 1000.0, VC0, SF, PSI, FF, IH, AFN);
                    sw.WriteLine("$n_f\\geq\\frac{{A_f}}{{2b_ft_f}}=\\frac{{{0,8:F1} }}{{2\\times{1,4}\\times{2,6:F3} }}={3,6:F2}$,\\ 取$n_f={4,2}$层\\\\[9pt]", AFN, JBF, TF, AFN / (2.0 * JBF * TF), NF);
                    m1.WriteLine(" Af≥(V-Vc0)sf/(ψvc×ff×h)={0,8:F1}mm^2; nf={1,2}", AFN, NF);
                }
                // AF and VCF follow NF, which is either the rounded-up design count or the
                // caller's count.
                double AF = 2.0 * NF * JBF * TF;
                double VCF = NF * VPER;
                double VU = VC0 + VCF;
                sw.WriteLine("$A_f=2n_fb_ft_f=2\\times{0,2}\\times{1,4}\\times{2,6:F3}={3,8:F1}mm^2$\\\\[9pt]", NF, JBF, TF, AF);
                sw.WriteLine("$V_{{cf}}=\\psi_{{vc}}f_fA_fh/s_f={0,6:F3}\\times{1,6:F0}\\times{2,8:F1}\\times{3,4}/{4,5:F0}={5,9:F2}kN$\\\\[9pt]", PSI, FF, AF, IH, SF, VCF / 1000.0);
                sw.WriteLine("$V_u=V_{{c0}}+V_{{cf}}={0,9:F2}+{1,9:F2}={2,9:F2}kN$\\\\[9pt]", VC0 / 1000.0, VCF / 1000.0, VU / 1000.0);
                m1.WriteLine(" Af=2nf×bf×tf={0,8:F1}mm^2; Vcf=ψvc×ff×Af×h/sf={1,9:F2}kN; Vu={2,9:F2}kN", AF, VCF / 1000.0, VU / 1000.0);
                // Because NF is rounded up, a 508 run reaches V within the ceiling tolerance, so
                // the failing branch is in practice a 509 outcome.
                if (VU >= V * 1000.0)
                {
                    sw.WriteLine("$V_u\\geq V={0,9:F2}kN$,\\ 满足要求。\\\\[9pt]", V);
                    // The design result reports the number of layers; the check result reports the
                    // capacity.
                    TXT = KEYID == 508
                        ? string.Format("需粘贴纤维环形箍nf={0}层, Af={1,7:F1}mm^2, Vu={2,8:F2}kN≥V", NF, AF, VU / 1000.0)
                        : string.Format("Vu=Vc0+Vcf={0,8:F2}kN≥V, 满足要求", VU / 1000.0);
                }
                else
                {
                    sw.WriteLine("$V_u<V={0,9:F2}kN$,\\ 不满足要求。\\\\[9pt]", V);
                    TXT = string.Format("Vu=Vc0+Vcf={0,8:F2}kN<V, 不满足要求", VU / 1000.0);
                }
            }
            m1.WriteLine(" " + TXT);
            // The same line that ends text8.tex.
            StaticParameter.TXT = TXT;
            // Closes the LaTeX document begun by the header; closing m1 and sw afterwards flushes
            // both files.
            sw.WriteLine("\\end{document}");
            m1.Close();
            sw.Close();
        }
    }
}

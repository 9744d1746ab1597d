/*
 * Computes a beam's shear check with wire-rope strengthening and writes it twice: a LaTeX report
 * appended to temp9.tex and a short brief in text8.tex. It first works out the section limit [V]
 * and the unstrengthened capacity V_b0. For KEYID 1103 it then derives the largest rope spacing;
 * for any other KEYID it treats VB as the spacing and derives the strengthened capacity. The last
 * result line goes into StaticParameter.TXT, and both writers are closed only at the end.
 */
using System;
using System.IO;
using System.Text;

namespace RalreLor
{
    /// <summary>
    /// Shear strengthening of a beam with prestressed high-strength steel wire ropes (P-SWR,
    /// JGJ/T325-2014): the rope spacing for a design shear (1103) or the shear capacity for a
    /// given spacing (1104). The original capacity follows GB50010-2010 6.3.4.
    /// </summary>
    internal class Scsb1103
    {
        /// <summary>
        /// IB, IH: b, h; IHF: height h_r of the rope layout; IT: flange thickness h'_f (0 for a
        /// rectangle); IA: a; IC0: concrete grade; IS0: stirrup grade; ISS: rope f_rk (MPa); IDG,
        /// JZS, JS: stirrup diameter (7 = 6.5), legs, spacing; JIZONG 1: mainly a point load at LDIS
        /// (mm) from the support; KKJ 1: frame beam or cantilever; KZY 1: closed wrap, 2: U wrap;
        /// DG: rope diameter (mm); VB: design shear V (kN) for 1103, rope spacing s_r (mm) for 1104.
        /// </summary>
        public static void SCSB1103(int KEYID, string NMGJ, int IB, int IH, int IHF, int IT, int IA, int IC0, int IS0, int ISS,
            int IDG, int JZS, int JS, int JIZONG, int KKJ, int KZY, int LDIS, double DG, double VB)
        {
            string SR = KEYID == 1103 ? "预应力高强钢丝绳梁斜截面加固设计" : "预应力高强钢丝绳梁斜截面加固复核";
            // FileMode.Create truncates, so each run replaces the brief; this writer uses
            // StreamWriter's default UTF-8, not GB2312.
            var sw1 = new StreamWriter(new FileStream("text8.tex", FileMode.Create, FileAccess.Write));
            sw1.WriteLine(" " + SR);
            sw1.WriteLine(" b={0,4},h={1,4},h'f={2,4},a={3,3}mm,C{4,2},hr={5,4}mm", IB, IH, IT, IA, IC0, IHF);
            Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, KEYID, NMGJ, SR);
            // Opened only after TEXHEAD2 returns and in append mode, so every line here follows
            // whatever that call put in temp9.tex.
            var sw = new StreamWriter(new FileStream("temp9.tex", FileMode.Append, FileAccess.Write), Encoding.GetEncoding("GB2312"));
            // Effective depth, e.g. IH=500 and IA=40 give h0=460.
            double h0 = IH - IA;
            double fc = Rallaren0.GETFC(IC0), ft = Rcmjpj1.GETFT(IC0), fyv = RcmTROS0.GETFYV(IS0);
            double ASV = JZS * Rcmjpj1.FASGJ(IDG);
            double Ar1 = Scsb1102.ASOFGSS(DG);
            // Each wrap crosses the diagonal crack with two legs, one on each side of the beam.
            double Ar = 2.0 * Ar1;
            // Design strength from the characteristic one, e.g. ISS=1470 gives f_r=1000 MPa.
            double fr = ISS / 1.47;
            sw.WriteLine("四、输入信息\\\\");
            sw.WriteLine("1、原构件信息\\\\");
            sw.WriteLine("\\begin{tabbing}");
            sw.WriteLine("\\hspace{{4em}}\\= 截面宽度：\\ $b={0,4}mm$\\\\", IB);
            sw.WriteLine("\\>截面高度：  \\ $h={0,4}mm$\\\\", IH);
            sw.WriteLine("\\>受压翼缘高度：\\ $h'_f={0,4}mm$\\\\", IT);
            sw.WriteLine("\\>受拉钢筋合力点至砼近边距离：\\ $a={0,3}mm$\\\\", IA);
            sw.WriteLine("\\>混凝土强度等级：\\ C{0,2}\\\\", IC0);
            sw.WriteLine("\\>箍筋强度等级：\\ {0}{1,3}\\\\", IS0 <= 300 ? "HPB" : "HRB", IS0);
            sw.WriteLine("\\>箍筋：\\ {0}肢$\\phi${1}@{2}\\\\", JZS, IDG == 7 ? "6.5" : IDG.ToString(), JS);
            sw.WriteLine("\\>荷载：\\ {0}\\\\", JIZONG == 1 ? string.Format("以集中力为主，集中力至支座距离$a={0}mm$", LDIS) : "以均布荷载为主");
            sw.WriteLine("\\end{tabbing}");
            sw.WriteLine("2、加固信息\\\\");
            sw.WriteLine("\\begin{tabbing}");
            sw.WriteLine("\\hspace{{4em}}\\= 钢丝绳标准抗拉强度：\\ $f_{{rk}}={0,4}MPa$\\\\", ISS);
            sw.WriteLine("\\>钢丝绳直径：\\ $d={0,4:F1}mm$,\\ 截面积$A_{{r1}}={1,7:F2}mm^2$\\\\", DG, Ar1);
            sw.WriteLine("\\>钢丝绳布置方式：\\ {0}\\\\", KZY == 1 ? "封闭形" : "U形");
            sw.WriteLine("\\>钢丝绳布置高度：\\ $h_r={0,4}mm$\\\\", IHF);
            // Only 1104 reads VB as a spacing; every other KEYID prints it as a shear in kN.
            if (KEYID == 1104)
                sw.WriteLine("\\>钢丝绳间距：\\ $s_r={0,4:F0}mm$\\\\", VB);
            else
                sw.WriteLine("\\>剪力设计值：\\ $V={0,8:F2}kN$\\\\", VB);
            sw.WriteLine("\\end{tabbing}");
            sw.WriteLine("五、计算系数\\\\");
            sw.WriteLine("\\hspace{{2em}}1、混凝土$f_c={0,5:F2}N/mm^2$,\\ $f_t={1,5:F2}N/mm^2$,\\ 箍筋$f_{{yv}}={2,4:F0}N/mm^2$\\\\", fc, ft, fyv);
            sw.WriteLine("\\hspace{{2em}}2、钢丝绳抗拉强度设计值$f_r=f_{{rk}}/1.47={0,5:F0}N/mm^2$\\\\", fr);
            // JGJ/T325-2014 5.3: the rope term counts in full for a closed wrap and 0.8 for a U wrap.
            double psi = KZY == 1 ? 1.0 : 0.8;
            sw.WriteLine("\\hspace{{2em}}3、钢丝绳受剪加固系数(JGJ/T325-2014第5.3节)$\\psi_{{vb}}={0,4:F2}$\\\\", psi);
            sw.WriteLine("六、计算\\\\");

            sw.WriteLine("1、截面限制条件(GB50010-2010第6.3.1条)\\\\[9pt]");
            double hw = h0 - IT;
            // Linear between the limits: hw/b=5 gives 0.25-0.025×1=0.225.
            double beta = hw / IB <= 4 ? 0.25 : hw / IB >= 6 ? 0.20 : 0.25 - 0.025 * (hw / IB - 4);
            // Linear between C50 and C80: C65 gives 1.0-0.2×15/30=0.9.
            double betac = IC0 <= 50 ? 1.0 : IC0 >= 80 ? 0.8 : 1.0 - 0.2 * (IC0 - 50) / 30.0;
            // fc in N/mm² times mm² gives N, so the printed values are divided by 1000 to get kN.
            double VSIZE = beta * betac * fc * IB * h0;
            sw.WriteLine("$h_w/b={0,5:F2}$,\\ $[V]={1,4:F3}\\beta_cf_cbh_0={1,4:F3}\\times{2,4:F2}\\times{3,5:F2}\\times{4,4}\\times{5,5:F0}={6,9:F2}kN$\\\\[9pt]",
                hw / IB, beta, betac, fc, IB, h0, VSIZE / 1000.0);
            sw1.WriteLine(" [V]={0,9:F2}kN", VSIZE / 1000.0);

            sw.WriteLine("2、原梁受剪承载力(GB50010-2010第6.3.4条)\\\\[9pt]");
            double acv = 0.7;
            // Only an independent beam under a mainly point load uses the shear-span formula;
            // KKJ=1 or a distributed load keeps 0.7.
            if (JIZONG == 1 && KKJ == 0)
            {
                // Floating division, clamped to 1.5–3: LDIS=1000 and h0=460 give λ≈2.17 and
                // α_cv=1.75/3.17≈0.552.
                double lambda = Math.Min(3.0, Math.Max(1.5, LDIS / h0));
                acv = 1.75 / (lambda + 1.0);
                sw.WriteLine("集中荷载作用下的独立梁，$\\lambda=a/h_0$取{0,5:F2},\\ $\\alpha_{{cv}}=1.75/(\\lambda+1)={1,5:F3}$\\\\[9pt]", lambda, acv);
            }
            else
            {
                sw.WriteLine("$\\alpha_{cv}=0.7$\\\\[9pt]");
            }
            // JS is divided into a double, so a spacing of zero makes the stirrup term infinite
            // rather than throwing.
            double V0 = acv * ft * IB * h0 + fyv * ASV * h0 / JS;
            sw.WriteLine("$V_{{b0}}=\\alpha_{{cv}}f_tbh_0+f_{{yv}}\\frac{{A_{{sv}}}}{{s}}h_0={0,5:F3}\\times{1,5:F2}\\times{2,4}\\times{3,5:F0}+{4,4:F0}\\times\\frac{{{5,6:F1} }}{{{6,4}}}\\times{3,5:F0}={7,9:F2}kN$\\\\[9pt]",
                acv, ft, IB, h0, fyv, ASV, JS, V0 / 1000.0);
            sw1.WriteLine(" Vb0=αcv×Ft×b×h0+Fyv×Asv/s×h0={0,9:F2}kN", V0 / 1000.0);

            sw.WriteLine("3、钢丝绳加固(JGJ/T325-2014第5.3节)\\\\[9pt]");
            sw.WriteLine("$V\\le V_{b0}+V_{br}$,\\ $V_{br}=\\psi_{vb}f_rA_r\\frac{h_r}{s_r}$,\\ $A_r=2A_{r1}$\\\\[9pt]");
            string TXT;
            if (KEYID == 1103)
            {
                // VB is in kN; it is converted to N so it can be compared with VSIZE and V0.
                double V = VB * 1000.0;
                // The section limit is tested first, so an oversized shear is rejected even when
                // V0 alone would cover it.
                if (V > VSIZE)
                {
                    sw.WriteLine("$V={0,9:F2}kN>[V]$,\\ 截面尺寸不满足要求，不能用此法加固。\\\\[9pt]", VB);
                    TXT = string.Format("V={0:F2}kN>[V]={1:F2}kN,截面尺寸不满足要求。", VB, VSIZE / 1000.0);
                }
                else if (V <= V0)
                {
                    sw.WriteLine("$V={0,9:F2}kN\\le V_{{b0}}$,\\ 原梁受剪承载力足够，不必加固。\\\\[9pt]", VB);
                    TXT = string.Format("Vb0={0:F2}kN≥V,不必加固。", V0 / 1000.0);
                }
                else
                {
                    // Here V>V0, so the spacing is positive: ψ=1, f_r=1000, A_r=20, h_r=400 and
                    // V-V0=50000 N give s_r=160 mm.
                    double sr = psi * fr * Ar * IHF / (V - V0);
                    sw.WriteLine("$s_r\\le\\frac{{\\psi_{{vb}}f_rA_rh_r}}{{V-V_{{b0}}}}=\\frac{{{0,4:F2}\\times{1,5:F0}\\times{2,6:F2}\\times{3,4}}}{{{4,9:F0}-{5,9:F0} }}={6,7:F1}mm$\\\\[9pt]",
                        psi, fr, Ar, IHF, V, V0, sr);
                    sw1.WriteLine(" sr≤ψvb×Fr×Ar×hr/(V-Vb0)={0,7:F1}mm", sr);
                    TXT = string.Format("Vb0={0:F2}kN,钢丝绳间距sr≤{1:F1}mm", V0 / 1000.0, sr);
                }
            }
            else
            {
                // VB is the spacing s_r in mm here; a spacing of zero gives an infinite V_br,
                // which the next line caps at [V].
                double Vbr = psi * fr * Ar * IHF / VB;
                // The strengthened capacity never exceeds the section limit [V].
                double Vu = Math.Min(V0 + Vbr, VSIZE);
                sw.WriteLine("$V_{{br}}={0,4:F2}\\times{1,5:F0}\\times{2,6:F2}\\times\\frac{{{3,4}}}{{{4,4:F0} }}={5,9:F2}kN$\\\\[9pt]", psi, fr, Ar, IHF, VB, Vbr / 1000.0);
                sw.WriteLine("$V_u=\\min(V_{{b0}}+V_{{br}},[V])={0,9:F2}kN$\\\\[9pt]", Vu / 1000.0);
                sw1.WriteLine(" Vbr=ψvb×Fr×Ar×hr/sr={0,9:F2}kN; Vu={1,9:F2}kN", Vbr / 1000.0, Vu / 1000.0);
                TXT = string.Format("Vb0={0:F2}kN,Vbr={1:F2}kN,Vu={2:F2}kN", V0 / 1000.0, Vbr / 1000.0, Vu / 1000.0);
            }
            // All three branches set TXT, so the brief always ends with the result line.
            sw1.WriteLine(" " + TXT);
            sw.WriteLine("\\end{document}");
            // The result line is shared through StaticParameter.TXT for code outside this method
            // to read.
            StaticParameter.TXT = TXT;
            // Closing flushes the buffered writers; until then neither file is complete on disk.
            sw.Close();
            sw1.Close();
        }
    }
}

/*
 * Computes the shear capacity of a rectangular column strengthened with bonded flat-steel hoops.
 * KEYID 411 finds the largest hoop spacing that carries the excess shear; 412 finds the capacity
 * for a given spacing. TEXHEAD2 writes the report header first; the method then appends the input,
 * coefficients and steps to temp9.tex, writes a short summary to a new text8.tex, and closes the
 * LaTeX document. The section limit [V], the original capacity Vc0 and the hoop factor ψ feed both
 * branches. The final sentence goes to text8.tex and to StaticParameter.TXT.
 */
using System;
using System.IO;
using System.Text;

namespace RalreLor
{
    /// <summary>
    /// Shear design (KEYID 411) or check (KEYID 412) of a rectangular frame column strengthened with
    /// bonded flat steel hoops wrapped round the section. Non-seismic. The original column follows
    /// GB50010-2010 6.3.1 and 6.3.12; the hoops follow GB50367-2013 9.3.3 with the closed-hoop
    /// factor of its table 9.3.3. It writes temp9.tex (GB2312) and text8.tex and leaves the
    /// one-line result in StaticParameter.TXT.
    /// </summary>
    class Scsc411
    {
        /// <summary>
        /// Lengths in mm. ISS is the stirrup grade, IDG its diameter code (7 = 6.5 mm), JZS the legs
        /// and JS the spacing; LHN is the clear height Hn. IQH is the hoop steel Q235…Q460 = 1…5, ITK
        /// and IWD the hoop thickness and width, ISP the hoop spacing (412 only). ZL is the axial
        /// compression N and V the design shear, both in kN.
        /// </summary>
        public static void SCSC411(int KEYID, string NMGJ, int IB, int IH, int IA, int ICS, int ISS, int IDG, int JZS, int JS,
            int LHN, int IQH, int ITK, int IWD, int ISP, double ZL, double V)
        {
            string title = KEYID == 411 ? "框架柱斜截面粘扁钢加固设计" : "框架柱斜截面粘扁钢加固复核";
            // The header must come first: temp9.tex is opened below in Append mode, so everything
            // written after it lands behind the header.
            Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, KEYID, NMGJ, title);
            // Effective depth in mm; for IH = 500 and IA = 40, h0 = 460.
            double h0 = IH - IA;
            double fc = Rallaren0.GETFCD(ICS);
            double ft = Rcmjpj1.GETFT((double)ICS);
            double fyv = RcmTROS0.GETFYV(ISS);
            double fsp = Rallaren0.GETFA(IQH);
            // Total stirrup area: the JZS legs times the single-leg area returned for code IDG.
            double asv = JZS * Rcmjpj1.FASGJ(IDG);
            // βc is 1.0 up to C50 and 0.8 at C80, linear in between (GB50010-2010 6.3.1).
            double betac = ICS <= 50 ? 1.0 : (ICS >= 80 ? 0.8 : 1.0 - 0.2 * (ICS - 50) / 30.0);
            // Indexed by IQH − 1, so IQH must lie in 1…5 or the grade lookup in the report throws.
            string[] steel = { "Q235", "Q345", "Q390", "Q420", "Q460" };

            StreamWriter tex = new StreamWriter(new FileStream("temp9.tex", FileMode.Append, FileAccess.Write), Encoding.GetEncoding("GB2312"));
            // FileMode.Create empties text8.tex, so the summary holds only this run, while
            // temp9.tex keeps the header.
            StreamWriter txt = new StreamWriter(new FileStream("text8.tex", FileMode.Create, FileAccess.Write));
            tex.WriteLine("四、输入信息\\\\");
            tex.WriteLine("1、原构件信息\\\\");
            tex.WriteLine("\\begin{tabbing}");
            tex.WriteLine("\\hspace{{4em}}\\= 柱截面宽度：\\ $b={0,4}mm$\\\\", IB);
            tex.WriteLine("\\>柱截面高度（剪力方向）：\\ $h={0,4}mm$\\\\", IH);
            tex.WriteLine("\\>纵筋合力点至砼近边距离：\\ $a={0,3}mm$\\\\", IA);
            tex.WriteLine("\\>柱净高：\\ $H_n={0,5}mm$\\\\", LHN);
            tex.WriteLine("\\>混凝土强度等级：\\ C{0,2}\\\\", ICS);
            tex.WriteLine("\\>箍筋强度等级：\\ {0}{1,3}\\\\", ISS <= 300 ? "HPB" : "HRB", ISS);
            tex.WriteLine("\\>箍筋直径{0}mm,\\ {1,2}肢,\\ 间距$s={2,4}mm$,\\ $A_{{sv}}={3,7:F1}mm^2$\\\\", IDG == 7 ? "6.5" : IDG.ToString(), JZS, JS, asv);
            tex.WriteLine("\\end{tabbing}");
            tex.WriteLine("2、加固信息\\\\");
            tex.WriteLine("\\begin{tabbing}");
            tex.WriteLine("\\hspace{{4em}}\\= 加固用扁钢强度等级：\\ {0}\\\\", steel[IQH - 1]);
            tex.WriteLine("\\>扁钢封闭箍厚度：\\ $t={0,3}mm$,\\ 宽度：\\ $w={1,4}mm$\\\\", ITK, IWD);
            if (KEYID == 412)
                tex.WriteLine("\\>扁钢箍间距：\\ $s_{{sp}}={0,4}mm$\\\\", ISP);
            tex.WriteLine("\\end{tabbing}");
            tex.WriteLine("3、荷载信息\\\\");
            tex.WriteLine("\\begin{tabbing}");
            tex.WriteLine("\\hspace{{4em}}\\= 非抗震设计,\\ 轴向压力设计值$N={0,9:F2}kN$,\\ 剪力设计值$V={1,9:F2}kN$\\\\", ZL, V);
            tex.WriteLine("\\end{tabbing}");
            txt.WriteLine(" b={0,5}mm, h={1,5}mm, a={2,3}mm, Hn={3,5}mm, C{4,2}, 非抗震设计", IB, IH, IA, LHN, ICS);
            txt.WriteLine(" N={0,9:F2}kN, V={1,9:F2}kN", ZL, V);

            tex.WriteLine("五、计算系数\\\\");
            tex.WriteLine("\\hspace{{2em}}1、混凝土$f_c={0,5:F1}MPa,\\ f_t={1,5:F2}MPa,\\ \\beta_c={2,5:F3}$\\\\", fc, ft, betac);
            tex.WriteLine("\\hspace{{2em}}2、箍筋$f_{{yv}}={0,4:F0}MPa$,\\ 扁钢$f_{{sp}}={1,4:F0}MPa$\\\\", fyv, fsp);
            tex.WriteLine("六、计算\\\\");

            tex.WriteLine("1、受剪截面限制条件（GB50010-2010第6.3.1条）\\\\[9pt]");
            // 0.25βc·fc·b·h0 for h0/b ≤ 4 and 0.2βc·fc·b·h0 for h0/b ≥ 6, linear in between.
            double ratio = h0 / IB;
            // For h0/b = 5 this gives 0.25 − 0.025 = 0.225; a typical 460/300 = 1.53 stays at
            // 0.25.
            double k = ratio <= 4.0 ? 0.25 : (ratio >= 6.0 ? 0.2 : 0.25 - 0.025 * (ratio - 4.0));
            // In N, since fc is in MPa and lengths are in mm; every kN figure below is the N value
            // divided by 1000.
            double vmax = k * betac * fc * IB * h0;
            tex.WriteLine("$h_w/b={0,5:F2}$,\\ $[V]={1,6:F4}\\beta_cf_cbh_0={1,6:F4}\\times{2,5:F3}\\times{3,5:F1}\\times{4,4}\\times{5,6:F0}={6,9:F2}kN$\\\\[9pt]", ratio, k, betac, fc, IB, h0, vmax / 1000.0);
            txt.WriteLine(" [V]={0,6:F4}βc×fc×b×h0={1,9:F2}kN", k, vmax / 1000.0);

            tex.WriteLine("2、原柱斜截面受剪承载力（GB50010-2010式6.3.12）\\\\[9pt]");
            // λ = Hn/(2h0), held within 1…3; the axial term takes N up to 0.3fcA.
            double lambda = LHN / (2.0 * h0);
            // The clamped λ is used only for Vc; ψ below reads the unclamped lambda. For Hn = 3000
            // and h0 = 460, λ = 3.26 and lam = 3.
            double lam = Math.Min(Math.Max(lambda, 1.0), 3.0);
            tex.WriteLine("$\\lambda=\\frac{{H_n}}{{2h_0}}=\\frac{{{0,5}}}{{2\\times{1,6}}}={2,5:F2}$,\\ 取$\\lambda={3,5:F2}$\\\\[9pt]", LHN, IH - IA, lambda, lam);
            // N is converted from kN to N and capped at 0.3fc·b·h, which uses the full height IH,
            // not h0.
            double n = Math.Min(1000.0 * ZL, 0.3 * fc * IB * IH);
            tex.WriteLine("$N={0,9:F0}N$,\\ $0.3f_cA={1,9:F0}N$,\\ 取$N={2,9:F0}N$\\\\[9pt]", 1000.0 * ZL, 0.3 * fc * IB * IH, n);
            double vc = 1.75 / (lam + 1.0) * ft * IB * h0;
            double vs = fyv * asv / JS * h0;
            // Vc0 in N is the sum of the concrete, stirrup and axial terms; JS is a divisor and
            // must be positive.
            double vc0 = vc + vs + 0.07 * n;
            tex.WriteLine("$V_{c0}=\\frac{1.75}{\\lambda+1}f_tbh_0+f_{yv}\\frac{A_{sv}}{s}h_0+0.07N$\\\\[9pt]");
            tex.WriteLine("\\indent$=\\frac{{1.75}}{{{0,4:F2}+1}}\\times{1,5:F2}\\times{2,4}\\times{3,6:F0}+{4,4:F0}\\times\\frac{{{5,7}}}{{{6,4}}}\\times{3,6:F0}+0.07\\times{7,9:F0}={8,9:F2}kN$\\\\[9pt]", lam, ft, IB, h0, fyv, asv.ToString("F1"), JS, n, vc0 / 1000.0);
            txt.WriteLine(" λ={0,5:F2}; Vc0=1.75/(λ+1)ft×b×h0+fyv×Asv/s×h0+0.07N={1,9:F2}+{2,9:F2}+{3,9:F2}={4,9:F2}kN", lam, vc / 1000.0, vs / 1000.0, 0.07 * n / 1000.0, vc0 / 1000.0);

            tex.WriteLine("3、扁钢封闭箍承担的剪力（参照GB50367-2013第9.3.3条）\\\\[9pt]");
            // Closed hoops: ψ = 0.68 at λ ≤ 1.5 and 1.0 at λ ≥ 3, linear in between (table 9.3.3).
            double psi = lambda <= 1.5 ? 0.68 : (lambda >= 3.0 ? 1.0 : 0.68 + (lambda - 1.5) * 0.32 / 1.5);
            // With λ = 2.25 the ψ above is 0.68 + 0.75 × 0.32 / 1.5 = 0.84.
            tex.WriteLine("加锚封闭箍,\\ $\\lambda={0,5:F2}$,\\ 查表9.3.3得抗剪强度折减系数$\\psi_{{vc}}={1,5:F3}$\\\\[9pt]", lambda, psi);
            tex.WriteLine("$V_{c,sp}=\\psi_{vc}f_{sp}\\frac{A_{sp}}{s_{sp}}h$,\\ $A_{sp}=2tw$\\\\[9pt]");
            txt.WriteLine(" 加锚封闭箍 ψvc={0,5:F3}; Vc,sp=ψvc×fsp×Asp×h/ssp, Asp=2tw", psi);
            string result;
            if (KEYID == 411)
            {
                // V is in kN and is compared after multiplying by 1000. The no-strengthening case
                // is tested before the section limit, so it wins whenever V ≤ Vc0.
                if (1000.0 * V <= vc0)
                {
                    tex.WriteLine("$V={0,9:F2}kN\\leq V_{{c0}}={1,9:F2}kN$,\\ 原柱不必加固！\\\\[9pt]", V, vc0 / 1000.0);
                    result = string.Format("Vc0={0,9:F2}kN≥V={1,9:F2}kN,不必加固！", vc0 / 1000.0, V);
                }
                else if (1000.0 * V > vmax)
                {
                    tex.WriteLine("$V={0,9:F2}kN>[V]={1,9:F2}kN$,\\ 截面尺寸不满足要求，不能用粘扁钢箍加固！\\\\[9pt]", V, vmax / 1000.0);
                    result = string.Format("V={0,9:F2}kN>[V]={1,9:F2}kN,截面尺寸不满足要求！", V, vmax / 1000.0);
                }
                else
                {
                    // Shear the hoops must carry, in N: for example, V = 400 kN and Vc0 = 300 000
                    // N give 100 000 N.
                    double vsp = 1000.0 * V - vc0;
                    double need = vsp / (psi * fsp * IH);
                    // Asp = 2tw counts both legs of the closed hoop. Continuing the example with ψ
                    // = 0.84, fsp = 200 and h = 500, need = 100 000 / 84 000 = 1.190 mm, and t =
                    // 4, w = 50 give s ≤ 400 / 1.190 = 336.1 mm.
                    double spacing = 2.0 * ITK * IWD / need;
                    tex.WriteLine("$V_{{c,sp}}=V-V_{{c0}}={0,9:F0}-{1,9:F0}={2,9:F0}N$\\\\[9pt]", 1000.0 * V, vc0, vsp);
                    // Values that are already formatted with ToString go into the LaTeX as
                    // strings, so their number format is set in the call, not in the placeholder.
                    tex.WriteLine("$\\frac{{A_{{sp}}}}{{s_{{sp}}}}=\\frac{{V_{{c,sp}}}}{{\\psi_{{vc}}f_{{sp}}h}}=\\frac{{{0,9}}}{{{1,5:F3}\\times{2,4:F0}\\times{3,4}}}={4,8:F3}mm$\\\\[9pt]", vsp.ToString("F0"), psi, fsp, IH, need);
                    tex.WriteLine("扁钢箍间距$s_{{sp}}\\leq\\frac{{2tw}}{{A_{{sp}}/s_{{sp}}}}=\\frac{{2\\times{0,2}\\times{1,3}}}{{{2,8}}}={3,7:F1}mm$\\\\[9pt]", ITK, IWD, need.ToString("F3"), spacing);
                    txt.WriteLine(" Asp/ssp=(V-Vc0)/(ψvc×fsp×h)={0,8:F3}mm, 扁钢箍间距ssp≤2tw/(Asp/ssp)={1,7:F1}mm", need, spacing);
                    result = string.Format("Vc0={0,8:F2}kN,Asp/ssp={1,7:F3}mm,扁钢箍间距s≤{2,6:F1}mm", vc0 / 1000.0, need, spacing);
                }
            }
            else
            {
                // 412 only: the hoop shear comes from the given spacing ISP, which must be
                // positive; ψ, fsp and h are the same as in the 411 branch.
                double vsp = psi * fsp * 2.0 * ITK * IWD * IH / ISP;
                // The capacity never exceeds the section limit [V], however close the hoops are.
                double vu = Math.Min(vc0 + vsp, vmax);
                tex.WriteLine("$V_{{c,sp}}={0,5:F3}\\times{1,4:F0}\\times\\frac{{2\\times{2,2}\\times{3,3}}}{{{4,4}}}\\times{5,4}={6,9:F2}kN$\\\\[9pt]", psi, fsp, ITK, IWD, ISP, IH, vsp / 1000.0);
                tex.WriteLine("4、加固后柱斜截面受剪承载力\\\\[9pt]");
                tex.WriteLine("$V_u=\\min(V_{{c0}}+V_{{c,sp}},[V])=\\min({0,9:F2}+{1,9:F2},{2,9:F2})={3,9:F2}kN$\\\\[9pt]", vc0 / 1000.0, vsp / 1000.0, vmax / 1000.0, vu / 1000.0);
                txt.WriteLine(" Vc,sp={0,9:F2}kN; Vu=min(Vc0+Vc,sp,[V])={1,9:F2}kN", vsp / 1000.0, vu / 1000.0);
                // Equality passes, so Vu = V is reported as satisfying the requirement.
                string verdict = vu >= 1000.0 * V ? "满足要求" : "不满足要求";
                tex.WriteLine("$V_u={0,9:F2}kN{1}V={2,9:F2}kN$,\\ {3}\\\\[9pt]", vu / 1000.0, vu >= 1000.0 * V ? "\\geq " : "<", V, verdict);
                result = string.Format("Vu={0,9:F2}kN,V={1,9:F2}kN,{2}", vu / 1000.0, V, verdict);
            }
            txt.WriteLine(" " + result);
            // The same one-line result is written to text8.tex and to StaticParameter.TXT.
            StaticParameter.TXT = result;
            // Ends the LaTeX document; closing the writers afterwards flushes both files.
            tex.WriteLine("\\end{document}");
            tex.Close();
            txt.Close();
        }
    }
}

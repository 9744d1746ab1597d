/*
 * Checks the shear capacity of a column strengthened with a steel-mesh mortar layer on its b
 * faces. The original capacity Vu0 comes from one of three formulas chosen by KDZ and LABC, and is
 * capped by the pre-strengthening section limit. The layer's share Vcm is reduced by γ for load
 * already on the column. Vu = Vu0 + Vcm is capped at 1.6Vu0 and at the post-strengthening limit
 * before it is compared with V. The local function Limit shares tex, brief, ratio, βc, fc and γRa
 * with the body. text8.tex is created before TEXHEAD2, and temp9.tex is opened in Append mode
 * after it.
 */
using System.Text;
using System;
using System.IO;

namespace RalreLor;

internal class Scscv807
{
    /// <summary>
    /// Checks the shear capacity along h of a rectangular column before and after an HPFL layer
    /// (steel mesh in composite mortar) is added on its two b faces, and compares it with the design
    /// shear V. Lengths are in mm; ZL (axial compression N), VJ (V0k before strengthening) and V are
    /// in kN. ICS and MC are strength grades, IS0 and JSS steel grades, IDG and JDG diameter codes
    /// (7 = 6.5 mm). KDZ 0 means non-seismic; LABC 1, 2 and 3 are building classes A, B and C. LH0
    /// is the clear height Hn, so λ = Hn/(2h0). The method overwrites text8.tex, writes temp9.tex
    /// after the TEXHEAD2 header and leaves the one-line result in StaticParameter.TXT.
    /// </summary>
    public static void SCSCV807(string NMGJ, int IB, int IH, int IA, int ICS, int IS0, int JSS, int IDG, int JDG,
        int JS, int JZS, int ISV, int MC, int MH, int KDZ, int LABC, int LH0, double ZL, double VJ, double V)
    {
        double fc = Rallaren0.GETFCD(ICS);
        // Seismic checks of class A or B buildings take fc from GETFCA, as Scsbv802 does.
        if (KDZ > 0 && LABC <= 2)
            fc = Bmmu0AB.GETFCA((double)ICS);
        double ft = Rcmjpj1.GETFT((double)ICS);
        double fmt = Rcmjpj1.GETFT((double)MC);
        double fyv0 = RcmTROS0.GETFYV(IS0);
        double fyv = RcmTROS0.GETFYV(JSS);
        double asv0 = JZS * Rcmjpj1.FASGJ(IDG);
        double asv1 = Rcmjpj1.FASGJ(JDG);
        // γRa is 0.7225 for class A and 0.85 for classes B and C; the non-seismic formulas never
        // divide by it.
        double gammaRa = LABC == 1 ? 0.7225 : 0.85;
        // βc: 1.0 up to C50, 0.8 at C80.
        double betac = ICS > 50 ? 1.0 - 0.00667 * (ICS - 50) : 1.0;
        // Integer mm; λ below stays fractional because 0.5·LH0 is a double. For h = 500 and a =
        // 40, h0 = 460.
        int h0 = IH - IA;
        // Width including the mortar on both b faces: b = 300 and t = 25 give b1 = 350; the
        // layer's effective depth is the full h.
        int b1 = IB + 2 * MH;
        int hm0 = IH;
        // The unclamped λ drives the seismic limit factor and ξ; the clamped lambdaUsed enters
        // every capacity formula.
        double lambda = 0.5 * LH0 / h0;
        double lambdaUsed = Math.Min(Math.Max(lambda, 1.0), 3.0);

        // Created fresh, so the summary starts empty for each run.
        FileStream textStream = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
        StreamWriter brief = new StreamWriter(textStream);
        brief.WriteLine(" HPFL矩形截面柱斜截面承载力复核");
        // This line already shows fc switched to GETFCA for seismic classes A and B.
        brief.WriteLine(" b={0,4}; h={1,5}; a={2,3}; Hn={3,6}mm; C{4,2}; Fc={5,5:F1}; Ft={6,5:F2}MPa", IB, IH, IA, LH0, ICS, fc, ft);
        brief.WriteLine(" N={0,9:F2}kN; V={1,9:F2}kN; 加固前剪力V0k={2,9:F2}kN", ZL, V, VJ);
        Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 807, NMGJ, "水泥复合砂浆钢筋网加固(HPFL)矩形截面柱斜截面承载力复核");
        TexFIG1A.TEXFIGST(IB, IH, JZS, JZS);
        // Opened only after TEXHEAD2 and TEXFIGST, so the report sections follow the header.
        StreamWriter tex = new StreamWriter(new FileStream("temp9.tex", FileMode.Append, FileAccess.Write), Encoding.GetEncoding("GB2312"));
        tex.WriteLine("四、输入信息\\\\");
        tex.WriteLine("1、原构件信息\\\\");
        tex.WriteLine("\\begin{tabbing}");
        tex.WriteLine("\\hspace{{4em}}\\= 截面宽度：\\ $b={0,4}mm$\\\\", IB);
        tex.WriteLine("\\>截面高度：  \\ $h={0,4}mm$\\\\", IH);
        tex.WriteLine("\\>柱纵筋合力点至砼近边距离：\\ $a={0,3}mm$\\\\", IA);
        tex.WriteLine("\\>柱净高：\\ $H_n={0,6}mm$\\\\", LH0);
        tex.WriteLine("\\>混凝土强度等级：\\ C{0,2}\\\\", ICS);
        tex.WriteLine("\\>箍筋强度等级：  \\ {0}{1,3}\\\\", IS0 <= 300 ? "HPB" : "HRB", IS0);
        // Code 7 is printed as 6.5 mm; any other code is printed as the diameter itself.
        if (IDG == 7)
            tex.WriteLine("\\>原箍筋直径=6.5mm,\\ 肢数={0,1},\\ 间距={1,3}mm\\\\", JZS, JS);
        else
            tex.WriteLine("\\>原箍筋直径={0,2}mm,\\ 肢数={1,1},\\ 间距={2,3}mm\\\\", IDG, JZS, JS);
        tex.WriteLine("\\end{tabbing}");
        tex.WriteLine("2、加固信息\\\\");
        tex.WriteLine("\\begin{tabbing}");
        tex.WriteLine("\\hspace{{4em}}\\= 钢筋网片强度等级：  \\ {0}{1,3}\\\\", JSS <= 300 ? "HPB" : "HRB", JSS);
        if (JDG == 7)
            tex.WriteLine("\\>钢筋网片的横向钢筋直径：  \\ $d=6.5mm$\\\\");
        else
            tex.WriteLine("\\>钢筋网片的横向钢筋直径：  \\ $d={0,3}mm$\\\\", JDG);
        tex.WriteLine("\\>钢筋网片的横向钢筋间距：  \\ $s'_v={0,3}mm$\\\\", ISV);
        tex.WriteLine("\\>聚合物砂浆强度等级：  \\ M{0,2}\\\\", MC);
        tex.WriteLine("\\>聚合物砂浆厚度(b边两侧)：  \\ t={0,3}mm\\\\", MH);
        tex.WriteLine("\\>加固后的截面宽度\\ $b_1=b+2t={0,4}mm$,\\ 有效高度\\ $h_{{m0}}=h={1,5}mm$\\\\", b1, hm0);
        tex.WriteLine("\\end{tabbing}");
        tex.WriteLine("3、荷载和地震设防信息\\\\");
        tex.WriteLine("\\begin{tabbing}");
        tex.WriteLine("\\hspace{{4em}}\\= 轴向压力设计值：\\ $N={0,9:F2}kN$,\\ 剪力设计值：\\ $V={1,9:F2}kN$\\\\", ZL, V);
        tex.WriteLine("\\>加固前不可缷除荷载产生的剪力：\\ $V_{{0k}}={0,7:F2}kN$\\\\", VJ);
        if (KDZ == 0)
        {
            tex.WriteLine("\\>非抗震设计\\\\");
            brief.WriteLine(" 非抗震设计");
        }
        else
        {
            tex.WriteLine("\\>抗震设计: {0},\\ $\\gamma_{{Ra}}={1,6:F4}$\\\\", Function2.LABCtext(LABC), gammaRa);
            brief.WriteLine(" 抗震设计：{0}, γRa={1,7:F4}", Function2.LABCtext(LABC), gammaRa);
        }
        tex.WriteLine("\\end{tabbing}");
        tex.WriteLine("五、计算系数\\\\");
        tex.WriteLine("\\hspace{{2em}}1、原箍筋抗拉强度$f_{{yv0}}={0,4:F0}N/mm^2$,\\ 钢筋网片的钢筋抗拉强度$f_{{yv}}={1,4:F0}N/mm^2$\\\\", fyv0, fyv);
        tex.WriteLine("\\hspace{{2em}}2、原混凝土$f_c={0,4:F1}N/mm^2$,\\ $f_t={1,4:F2}N/mm^2$,\\ $\\beta_c={2,5:F3}$;\\ 聚合物砂浆$f_{{mt}}={3,4:F2}N/mm^2$\\\\", fc, ft, betac, fmt);
        tex.WriteLine("六、计算\\\\");

        // Section limits: 0.25βc·fc·b·h0 without seismic action; with it, λ > 2 allows 0.2βc·fc·b·h0
        // and otherwise 0.15, both divided by γRa.
        double ratio = KDZ == 0 ? 0.25 : lambda > 2.0 ? 0.2 : 0.15;
        // Writes one section-limit step and returns the limit in N; steps 1 and 3 share it, so
        // both use the same ratio, βc, fc and γRa. Non-seismic example: 0.25 × 1.0 × 14.3 × 300 ×
        // 460 = 493 350 N, printed as 493.35 kN; seismic values are also divided by γRa.
        double Limit(int step, string stage, string clause, string symbol, string section, int width, int depth)
        {
            tex.WriteLine("{0}、验算{1}截面尺寸\\\\[9pt]", step, stage);
            double value = ratio * betac * fc * width * depth / (KDZ == 0 ? 1.0 : gammaRa);
            tex.WriteLine("按照" + clause + "得\\\\[9pt]");
            if (KDZ == 0)
                tex.WriteLine("$" + symbol + "=0.25\\beta_cf_c" + section + "=0.25\\times{0,5:F3}\\times{1,4:F1}\\times{2,4}\\times{3,4}={4,9:F2}kN$\\\\[9pt]",
                    betac, fc, width, depth, value / 1000.0);
            else
                tex.WriteLine("$" + symbol + "={0,4:F2}\\beta_cf_c" + section + "/\\gamma_{{Ra}}={0,4:F2}\\times{1,5:F3}\\times{2,4:F1}\\times{3,4}\\times{4,4}/{5,6:F4}={6,9:F2}kN$\\\\[9pt]",
                    ratio, betac, fc, width, depth, gammaRa, value / 1000.0);
            // Replace drops the LaTeX underscores, so [V_0] reads [V0] in the summary.
            brief.WriteLine(" {0}截面限制条件{1}={2,9:F2}kN", stage, symbol.Replace("_", ""), value / 1000.0);
            return value;
        }

        // Steps 1 and 3 come from Limit, while steps 2, 4 and 5 are written inline, so the calls
        // must stay in this order for the numbering to run.
        double limit0 = Limit(1, "加固前", KDZ == 0 ? "GB50010-2010公式(6.3.1-1)" : "GB50010-2010公式(11.4.6)", "[V_0]", "bh_0", IB, h0);

        tex.WriteLine("2、确定加固前柱的抗剪承载力\\\\[9pt]");
        // Write leaves the math mode open; the branches below add the bound note, if any, and
        // close it.
        tex.Write("$\\lambda=\\frac{{H_n}}{{2h_0}}=\\frac{{{0,6}}}{{2\\times{1,4}}}={2,6:F2}", LH0, h0, lambda);
        if (lambda < 1.0)
            tex.WriteLine("<1$,\\ 取$\\lambda=1$\\\\[9pt]");
        else if (lambda > 3.0)
            tex.WriteLine(">3$,\\ 取$\\lambda=3$\\\\[9pt]");
        else
            tex.WriteLine("$\\\\[9pt]");
        // The axial compression counts only up to 0.3fc·A.
        double cap = 0.3 * fc * IB * IH;
        // Example: N = 1500 kN with fc = 14.3, b = 300 and h = 500 is cut to the cap of 643 500 N.
        double n = Math.Min(1000.0 * ZL, cap);
        if (1000.0 * ZL > cap)
            tex.WriteLine("$N={0,9:F2}kN>0.3f_cA=0.3\\times{1,4:F1}\\times{2,4}\\times{3,4}={4,9:F2}kN$,\\ 取$N=0.3f_cA$\\\\[9pt]", ZL, fc, IB, IH, cap / 1000.0);
        // Stirrup term in N, common to all three formulas; JS must be positive.
        double stirrups = fyv0 * asv0 * h0 / JS;
        double vc;
        double vu0;
        // Non-seismic uses the ft-based form, seismic classes A and B the fc-based form, and class
        // C the ft-based seismic form. Both seismic sums are divided by γRa, which for class A
        // raises them by about 38%.
        if (KDZ == 0)
        {
            vc = 1.75 * ft * IB * h0 / (lambdaUsed + 1.0);
            vu0 = vc + stirrups + 0.07 * n;
            tex.WriteLine("由《混凝土结构设计规范》GB50010-2010式(6.3.12)\\\\[9pt]");
            tex.WriteLine("$V_{u0}=\\frac{1.75}{\\lambda+1}f_tbh_0+f_{yv0}\\frac{A_{sv0}}{s_0}h_0+0.07N$\\\\[9pt]");
            tex.WriteLine("\\indent$=\\frac{{1.75}}{{{0,4:F2}+1}}\\times{1,4:F2}\\times{2,4}\\times{3,4}+{4,4:F0}\\times\\frac{{{5,6:F1} }}{{{6,3}}}\\times{7,4}+0.07\\times{8,9:F0}={9,9:F2}kN$\\\\[9pt]",
                lambdaUsed, ft, IB, h0, fyv0, asv0, JS, h0, n, vu0 / 1000.0);
            brief.WriteLine(" Vu0=1.75/(λ+1)×Ft×b×h0+Fyv0×Asv0/s×h0+0.07N={0,9:F2}kN", vu0 / 1000.0);
        }
        else if (LABC <= 2)
        {
            vc = 0.16 * fc * IB * h0 / (lambdaUsed + 1.5);
            vu0 = (vc + stirrups + 0.056 * n) / gammaRa;
            tex.WriteLine("由《建筑抗震鉴定标准》GB50023-2009附录E\\\\[9pt]");
            tex.WriteLine("$V_{u0}=[\\frac{0.16}{\\lambda+1.5}f_cbh_0+f_{yv0}\\frac{A_{sv0}}{s_0}h_0+0.056N]/\\gamma_{Ra}$\\\\[9pt]");
            tex.WriteLine("\\indent$=[\\frac{{0.16}}{{{0,4:F2}+1.5}}\\times{1,4:F1}\\times{2,4}\\times{3,4}+{4,4:F0}\\times\\frac{{{5,6:F1} }}{{{6,3}}}\\times{7,4}+0.056\\times{8,9:F0}]/{9,6:F4}={10,9:F2}kN$\\\\[9pt]",
                lambdaUsed, fc, IB, h0, fyv0, asv0, JS, h0, n, gammaRa, vu0 / 1000.0);
            brief.WriteLine(" Vu0=[0.16/(λ+1.5)×Fc×b×h0+Fyv0×Asv0/s×h0+0.056N]/γRa={0,9:F2}kN", vu0 / 1000.0);
        }
        else
        {
            vc = 1.05 * ft * IB * h0 / (lambdaUsed + 1.0);
            vu0 = (vc + stirrups + 0.056 * n) / gammaRa;
            tex.WriteLine("由《混凝土结构设计规范》GB50010-2010式(11.4.7)\\\\[9pt]");
            tex.WriteLine("$V_{u0}=[\\frac{1.05}{\\lambda+1}f_tbh_0+f_{yv0}\\frac{A_{sv0}}{s_0}h_0+0.056N]/\\gamma_{Ra}$\\\\[9pt]");
            tex.WriteLine("\\indent$=[\\frac{{1.05}}{{{0,4:F2}+1}}\\times{1,4:F2}\\times{2,4}\\times{3,4}+{4,4:F0}\\times\\frac{{{5,6:F1} }}{{{6,3}}}\\times{7,4}+0.056\\times{8,9:F0}]/{9,6:F4}={10,9:F2}kN$\\\\[9pt]",
                lambdaUsed, ft, IB, h0, fyv0, asv0, JS, h0, n, gammaRa, vu0 / 1000.0);
            brief.WriteLine(" Vu0=[1.05/(λ+1)×Ft×b×h0+Fyv0×Asv0/s×h0+0.056N]/γRa={0,9:F2}kN", vu0 / 1000.0);
        }
        // The cap is applied before γ and the 1.6Vu0 bound, so both use the capped Vu0.
        if (vu0 > limit0)
        {
            vu0 = limit0;
            tex.WriteLine("$V_{{u0}}>[V_0]$,\\ 取$V_{{u0}}=[V_0]={0,9:F2}kN$\\\\[9pt]", vu0 / 1000.0);
            brief.WriteLine(" Vu0>[V0], 取Vu0={0,9:F2}kN", vu0 / 1000.0);
        }

        // The post-strengthening limit uses b1 and hm0, that is 350 × 500 in the example instead
        // of 300 × 460.
        double limit = Limit(3, "加固后", KDZ == 0 ? "CECS242-2016公式(5.4.1)" : "GB50010-2010公式(11.4.6)", "[V]", "b_1h_{{m0}}", b1, hm0);

        tex.WriteLine("4、钢筋网砂浆层承载剪力\\\\[9pt]");
        // VJ is in kN and vu0 in N, so 300·VJ/vu0 is 0.3·V0k/Vu0.
        double gamma = 1.0 - 300.0 * VJ / vu0;
        tex.WriteLine("按照CECS242-2016公式(5.4.2-3)得\\\\[9pt]");
        tex.WriteLine("$\\gamma=1-0.3\\frac{{V_{{0k}}}}{{V_{{u0}}}}=1-0.3\\times\\frac{{{0,9:F2} }}{{{1,9:F2} }}={2,5:F3}$\\\\[9pt]", VJ, vu0 / 1000.0, gamma);
        brief.WriteLine(" γ=1-0.3V0k/Vu0={0,5:F3}", gamma);
        // ξ follows the unclamped λ: λ ≤ 1.5 gives λ/1.5.
        double xi = lambda <= 1.5 ? lambda / 1.5 : 1.0;
        double factor = KDZ == 0 ? 3.5 : 2.1;
        // Mortar term in N, with β2 = 0.5, the coefficient of 3.5 or 2.1, thickness MH and the
        // full height IH.
        double mortar = 0.5 * gamma * factor * fmt * MH * IH / (lambdaUsed + 1.0);
        // Mesh term with α2 = 0.9; 2·asv1 counts one transverse bar on each b face at spacing ISV,
        // which must be positive.
        double mesh = 0.9 * gamma * xi * fyv * 2.0 * asv1 * hm0 / ISV;
        // Only the seismic sum is divided by γRa, matching the seismic Vu0 above.
        double vcm = KDZ == 0 ? mortar + mesh : (mortar + mesh) / gammaRa;
        tex.WriteLine("按照CECS242-2016公式(5.4.2-4),\\ 柱的剪跨比取$\\lambda=H_n/(2h_0)$\\\\[9pt]");
        tex.WriteLine("$\\xi={0,5:F3}$\\\\[9pt]", xi);
        if (KDZ == 0)
        {
            tex.WriteLine("$V_{cm}=\\beta_2\\gamma\\frac{3.5}{\\lambda+1.0}f_{mt}t_0h+\\alpha_2\\gamma\\xi f_{yv}\\frac{A_{sv}}{s}h_{m0}$\\\\[9pt]");
            tex.WriteLine("$=0.5\\times{0,5:F3}\\times\\frac{{3.5}}{{{1,4:F2}+1}}\\times{2,4:F2}\\times{3,2}\\times{4,4}+0.9\\times{0,5:F3}\\times{5,5:F3}\\times{6,4:F0}\\times\\frac{{{7,6:F1} }}{{{8,3}}}\\times{9,4}$\\\\[9pt]",
                gamma, lambdaUsed, fmt, MH, IH, xi, fyv, 2.0 * asv1, ISV, hm0);
            tex.WriteLine("$={0,8:F2}+{1,8:F2}={2,8:F2}kN$\\\\[9pt]", mortar / 1000.0, mesh / 1000.0, vcm / 1000.0);
        }
        else
        {
            tex.WriteLine("$V_{cm}=[\\beta_2\\gamma\\frac{2.1}{\\lambda+1.0}f_{mt}t_0h+\\alpha_2\\gamma\\xi f_{yv}\\frac{A_{sv}}{s}h_{m0}]/\\gamma_{Ra}$\\\\[9pt]");
            tex.WriteLine("$=[0.5\\times{0,5:F3}\\times\\frac{{2.1}}{{{1,4:F2}+1}}\\times{2,4:F2}\\times{3,2}\\times{4,4}+0.9\\times{0,5:F3}\\times{5,5:F3}\\times{6,4:F0}\\times\\frac{{{7,6:F1} }}{{{8,3}}}\\times{9,4}]/{10,6:F4}$\\\\[9pt]",
                gamma, lambdaUsed, fmt, MH, IH, xi, fyv, 2.0 * asv1, ISV, hm0, gammaRa);
            tex.WriteLine("$=[{0,8:F2}+{1,8:F2}]/{2,6:F4}={3,8:F2}kN$\\\\[9pt]", mortar / 1000.0, mesh / 1000.0, gammaRa, vcm / 1000.0);
        }
        brief.WriteLine(" Vcm={0,9:F2}kN", vcm / 1000.0);

        tex.WriteLine("5、加固后柱的受剪承载力\\\\[9pt]");
        // vu0 here is the value after the [V0] cap.
        double vu = vu0 + vcm;
        tex.WriteLine("按照CECS242-2016公式(5.4.3-1)得\\\\[9pt]");
        tex.WriteLine("$V_u=V_{{u0}}+V_{{cm}}={0,8:F2}+{1,8:F2}={2,9:F2}kN$\\\\[9pt]", vu0 / 1000.0, vcm / 1000.0, vu / 1000.0);
        brief.WriteLine(" Vu=Vu0+Vcm={0,8:F2}+{1,8:F2}={2,9:F2}kN", vu0 / 1000.0, vcm / 1000.0, vu / 1000.0);
        // The 1.6Vu0 cap comes before [V], so Vu ends as the smallest of the three values.
        // Example: Vu0 = 400 kN and Vcm = 300 kN give 700 kN, which is cut to 640 kN.
        if (vu > 1.6 * vu0)
        {
            vu = 1.6 * vu0;
            tex.WriteLine("$V_u> 1.6V_{{u0}}$,\\ 取$V_u=1.6V_{{u0}}={0,8:F2}kN$\\\\[9pt]", vu / 1000.0);
            brief.WriteLine(" Vu＞1.6Vu0,取Vu=1.6Vu0={0,8:F2}kN", vu / 1000.0);
        }
        if (vu > limit)
        {
            vu = limit;
            tex.WriteLine("$V_u>[V]$,\\ 取$V_u=[V]={0,8:F2}kN$\\\\[9pt]", vu / 1000.0);
            brief.WriteLine(" Vu＞[V],取Vu=[V]={0,8:F2}kN", vu / 1000.0);
        }
        string summary;
        // A V equal to Vu passes.
        if (1000.0 * V <= vu)
        {
            tex.WriteLine("$V={0,9:F2}kN\\leq V_u={1,9:F2}kN$,\\ 满足要求。\\\\[9pt]", V, vu / 1000.0);
            summary = string.Format("Vu={0,8:F1}kN≥V={1,8:F1}kN, 满足。", vu / 1000.0, V);
        }
        else
        {
            tex.WriteLine("$V={0,9:F2}kN>V_u={1,9:F2}kN$,\\ 不满足要求！\\\\[9pt]", V, vu / 1000.0);
            summary = string.Format("Vu={0,8:F1}kN<V={1,8:F1}kN, 不满足！", vu / 1000.0, V);
        }
        brief.WriteLine(" " + summary);
        // The same line that ends text8.tex.
        StaticParameter.TXT = summary;
        // Ends the LaTeX document; closing the writers afterwards flushes both files.
        tex.WriteLine("\\end{document}");
        tex.Close();
        brief.Close();
    }
}

/*
 * Checks an axially loaded concrete column wrapped in fibre composite and writes the working in
 * two parallel forms: a plain-text trace to text8.tex and a LaTeX report appended to temp9.tex. IB
 * selects the section: zero means a circular column whose diameter is IH, and a positive value
 * means a rectangular column b×h with corner radius IRS. The method first tests the slenderness
 * and shape limits. If they pass, it derives the confined area, the confinement coefficient, the
 * wrap volume ratio, the confining stress and finally the axial capacity Nu. On both paths a
 * one-line summary is left in StaticParameter.TXT.
 */
using System;
using System.IO;
using CALLAREL;

/*轴压柱
 D 柱直径;  b 柱截面宽;  h 柱截面高;  rs 圆角半径
 C0 原混凝土强度等级
 Ief 纤维复合材弹性模量;  eps 纤维复合材有效拉应变;  tf 纤维复合材单层厚度;  nf 纤维复合材层数
 ss 原纵筋强度等级;  As0 原纵筋面积;
 Gama0 桥梁结构的重要性系数
 */ 
namespace RalreLor {
public class Sdbc304 {
  public static void SDBC304(string NMGJ, int IB, int IH, int IRS, int IC0,
    int ISS, int IEF, int LH0, int NH, double ASB, double EPS, double GAM0, double TF) {
    int Ift, a;
    double G, H0, H2, X3, FCK0, H5, IP, Y8, A1, Y1, P1, I8;
    string MZ2, IHEN;
    // FileMode.Create truncates any earlier trace, so each call starts text8.tex afresh.
    FileStream fs = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
    StreamWriter sw = new StreamWriter(fs);
    // For a rectangle the governing dimension is the smaller side; for a circle it is the diameter
    // IH.
    if (IB == 0) { a = IH; } else { a = IB; if (IH < a) a = IH; }
    IP = 3.1416;
    G = RcmTROS0.GETFSD(ISS);
    X3 = IC0;
    FCK0 = Rallaren0.GETFCD(X3);
    H2 = 1;
    // The factor is reduced linearly above grade 50; for C60 it is 1-0.00667×10 ≈ 0.933, and it
    // enters the confining stress as β.
    if (X3 > 50) H2 = 1 - 0.00667 * (X3 - 50);
    IHEN = "粘纤维轴压柱复核";
    Swritex.TEXHEADD(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, StaticParameter.KEYID, StaticParameter.NMGJ, IHEN);
    if (IB == 0) { Ift = 2; if (IB > 400) Ift = 4; Sdbfigtex.TEXCPFIG(IH, Ift); } else if (IB > 0) { Ift = 2; if (IB > 400) Ift = 4; TexFIG1A.TEXFIGST(IB, IH, Ift, 2); }
    // Append mode keeps whatever temp9.tex already holds, so these report lines follow anything
    // written to it earlier.
    FileStream fs1 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
    StreamWriter sw1 = new StreamWriter(fs1, System.Text.Encoding.GetEncoding("GB2312"));
    sw1.WriteLine("四、输入信息\\\\");
    sw1.WriteLine("1、原构件信息\\\\");
    sw1.WriteLine("\\begin{tabbing}");
    if (IB == 0) sw1.WriteLine("\\hspace{{4em}}\\=\\ 柱截面直径：\\ $D={0,4}mm$\\\\",IH);
    else if (IB > 0) {sw1.WriteLine("\\hspace{{4em}}\\=\\ 柱截面宽度：\\ $b={0,4}mm$\\\\",IB); sw1.WriteLine("\\>柱截面高度： \\ $h={0,4}mm$\\\\",IH); sw1.WriteLine("\\>圆角半径：\\ $r={0,4}mm$\\\\",IRS); }
    sw1.WriteLine("\\>柱计算长度：\\ $l_0={0,7}mm$\\\\",LH0);
    sw1.WriteLine("\\>混凝土强度等级：\\ C{0,2}\\\\", IC0);
    // Grades up to 235 are labelled R and higher grades HRB; only the label differs.
    if (ISS <= 235) { sw1.WriteLine("\\>纵筋强度等级：  \\ R{0,3}\\\\",ISS); } else { sw1.WriteLine("\\>纵筋强度等级：  \\ HRB{0,3}\\\\", ISS); };
    sw1.WriteLine("\\>纵筋截面面积：\\ $A_s={0,7:F1}mm^2$\\\\",ASB);
    sw1.WriteLine("\\end{tabbing}");
    sw1.WriteLine("2、加固信息\\\\");
    sw1.WriteLine("\\begin{tabbing}");
    sw1.WriteLine("\\hspace{{4em}}\\=\\ 纤维复合材弹性模量：\\ $E_f={0,8}N/mm^2$\\\\",IEF);
    sw1.WriteLine("\\>纤维复合材有效拉应变：\\ $\\epsilon_{{fe}}={0,7:F4}$\\\\",EPS);
    sw1.WriteLine("\\>纤维复合材单层厚度：\\ $t_{{f}}={0,7:F3}$\\\\",TF);
    sw1.WriteLine("\\>纤维复合材层数：\\ $n_{{f}}={0,2}mm$\\\\",NH);
    sw1.WriteLine("\\end{tabbing}");
    sw1.WriteLine("3、荷载和地震设防信息\\\\");
    sw1.WriteLine("\\begin{tabbing}");
    sw1.WriteLine("\\hspace{{4em}}\\=\\ 桥梁结构的重要性系数$\\gamma_0={0,4:F1}$,\\ 非抗震设计\\\\", GAM0);
    sw1.WriteLine("\\end{tabbing}");
    sw1.WriteLine("五、计算系数\\\\");
    sw1.WriteLine("\\hspace{{2em}}1、原钢筋抗压强度$f'_y={0,4:F0}N/mm^2$\\\\", G);
    sw1.WriteLine("\\hspace{{2em}}2、原混凝土抗压强度$f_{{c0}}={0,4:F1}N/mm^2$\\\\", FCK0);
    sw1.WriteLine("六、计算\\\\");
    if (IB == 0) sw.WriteLine(" 柱截面直径：D={0,4}mm",IH);
    else if (IB > 0) sw.WriteLine(" 柱截面宽b={0,5}mm; 截面高h={1,5}mm; 圆角半径r={2,3}mm",IB,IH,IRS);
    sw.WriteLine(" 钢筋抗压强度设计值 Fy={0,5:F0} N/mm^2",G );
    sw1.WriteLine("1、判断构件长细比和截面高、高宽比条件\\\\[9pt]");
    // The cast prevents integer division; for example l0=3000 and a=400 give 7.5 rather than 7.
    I8 = LH0 / (double) a;
    if (IB == 0) {
        sw.WriteLine(" 长细比l0/D={0,7}/{1,4}={2,6:F1}", LH0, a, I8);
        sw1.WriteLine("长细比$l_0/D={0,7}/{1,4}={2,6:F1}$\\\\[9pt]", LH0, a, I8);
        // Circular columns may be wrapped only when l0/D ≤ 12.
        if (I8 <= 12) {
            sw1.WriteLine("据《城市桥梁结构加固设计规程》CJJ/T239-2016第7.3.1条,\\ 可进行环向约束加固\\\\[9pt]");
        } else {
            sw1.WriteLine("据《城市桥梁结构加固设计规程》CJJ/T239-2016第7.3.1条,\\ 不能进行环向约束加固\\\\[9pt]");
            sw.WriteLine(" 据《城市桥梁结构加固设计规程》CJJ/T239-2016第7.3.1条,,不能进行环向约束加固");
            MZ2 = String.Format(" 据《城市桥梁结构加固规程》CJJ/T239-2016第7.3.1条,,不能进行环向约束加固");
            // The jump skips every calculation, so MZ2 carries the rejection text into
            // StaticParameter.TXT instead of a capacity.
            goto aT;
        }
    } else if (IB > 0) {
        sw.WriteLine(" 长细比l0/b={0,7}/{1,4}={2,6:F1}", LH0, a, I8);
        sw1.WriteLine("长细比$l_0/b={0,7}/{1,4}={2,6:F1}$\\\\[9pt]", LH0, a, I8);
        // Rectangular columns need all three conditions: l0/b ≤ 14, h ≤ 600 mm and h/b ≤ 1.5. The
        // ratio is cast to double so that 500/400 gives 1.25, not 1.
        if (I8 <= 14 && IH <= 600 && (double) IH / IB <= 1.5) {
            sw1.WriteLine(
                "据《混凝土结构加固设计规范》GB50367-2013第10.4.2条,\\ 可进行环向约束加固\\\\[9pt]");
        } else {
            sw1.WriteLine(
                "据《混凝土结构加固设计规范》GB50367-2013第10.4.2条,\\ 不能进行环向约束加固\\\\[9pt]");
            sw.WriteLine(" 据《混凝土结构加固设计规范》GB50367-2013第10.4.2条,,不能进行环向约束加固");
            MZ2 = String.Format(" 据《混凝土加固规范》GB50367-2013第10.4.2条,,不能进行环向约束加固");
            goto aT;
        }
    }

    sw1.WriteLine("2、承载力验算\\\\[9pt]");
    sw1.WriteLine("由《城市桥梁结构加固设计规程》CJJ/T239-2016式(7.3.3)\\\\[9pt]");
    sw1.WriteLine("原构件有效截面面积：\\\\[9pt]");
    if (IB == 0) {
        // Because IP is 3.1416, D=400 gives 0.25×3.1416×160000 = 125664 mm².
        A1 = 0.25 * IP * IH * IH;
        sw1.WriteLine("$A_{{cor}}=0.25\\pi D^2=0.25\\pi \\times{0,4}^2={1,11:F0}mm^2$\\\\[9pt]", IH, A1);
        sw.WriteLine(" A_cor=0.25πD^2=0.25π×{0,4}^2={1,11:F0}mm^2", IH, A1);
        // 0.7854 is 0.25×3.1416, so ρs is the bar area over the gross circular area.
        Y8 = ASB / (0.7854 * IH * IH);
        sw.WriteLine(" ρs=A's/(0.25πD^2)={0,7:F1}/(0.25×3.1416×{1,4}^2)={2,6:F4}", ASB, IH, Y8);
        sw1.WriteLine("$\\rho_s=\\frac{{A'_s}}{{0.25\\pi D^2}}=\\frac{{{0,7:F1} }}{{0.25\\pi \\times{1,4}^2}}={2,6:F4}$\\\\[9pt]", ASB, IH, Y8);
        Y1 = 0.95;
        sw1.WriteLine("有效约束系数：$k_c=0.95$\\\\[9pt]");
        sw.WriteLine(" kc=0.95");
    } else {
        // Each rounded corner removes a square minus a quarter circle, (4-π)r² in total; b=400,
        // h=500, r=25 gives 200000-536.5 = 199463.5 mm².
        A1 = IB * IH - (4 - IP) * IRS * IRS;
        sw1.WriteLine("$A_{{cor}}=bh-(4-\\pi)r^2={0,3}\\times{1,3}-(4-\\pi)\\times{2,3}^2={3,11:F0}mm^2$\\\\[9pt]",
            IB,  IH,  IRS,  A1);
            sw.WriteLine(" A_cor=bh-(4-π)r^2={0,3}×{1,3}-(4-π)×{2,3}^2={3,11:F0}mm^2", IB,  IH,  IRS,  A1);
            Y8 = ASB / (IB * IH);
            sw.WriteLine(" ρs=A's/(bh)={0,7:F1}/({1,4}×{2,4})={3,6:F4}", ASB, IB,  IH,  Y8);
            sw1.WriteLine("$\\rho_s=\\frac{{A'_s}}{{bh}}=\\frac{{{0,7:F1} }}{{{1,4}\\times{2,4}}}={3,6:F4}$\\\\[9pt]", ASB, IB,  IH,  Y8);
            // kc depends on A1 and Y8, so both must already be set; with the section above and
            // As=4000 mm² (ρs=0.02), kc = 1-325000/(3×199463.5×0.98) ≈ 0.446.
            Y1 = 1-(Math.Pow((IB-2* IRS), 2)+ Math.Pow((IH-2* IRS), 2))/(3* A1* (1-Y8));
            sw.WriteLine(" kc=1-[(b-2r)^2+(h-2r)^2]/[3Acor×(1-ρs)]");
            sw.WriteLine(" =1-[({0,4}-2×{1,2})^2+({2,4}-2×{3,2})^2]/[3×{4,11:F0}×(1-{5,6:F4})]={6,5:F3}", IB,  IRS,  IH,  IRS,  A1, Y8, Y1);
            sw1.WriteLine("有效约束系数：$k_c=1-\\frac{(b-2r)^2+(h-2r)^2}{3A_{cor}(1-\\rho_s)}$\\\\[9pt]");
            sw1.WriteLine("$k_c=1-\\frac{{({0,4}-2\\times{1,2})^2+({2,4}-2\\times{3,2})^2}}{{3\\times{4,11:F0}\\times(1-{5,6:F4})}}={6,5:F3}$\\\\[9pt]", IB,  IRS,  IH,  IRS,  A1, Y8, Y1);
        }

    sw1.WriteLine("环向围束体积比\\\\[9pt]");
    if (IB == 0) {
        // TF is a double, so the division is not truncated; nf=2, tf=0.167, D=400 give 0.00167,
        // printed as 0.167%.
        P1 = 4 * NH * TF / IH;
        sw1.WriteLine("$\\rho_f=\\frac{{4n_ft_f}}{{D}}=\\frac{{4\\times{0,2}\\times{1,5:F3} }}{{{2,4}}}={3,6:F3}\\%$\\\\[9pt]", NH, TF, IH, 100 * P1);
        sw.WriteLine(" ρf=4n_f×t_f/D=4×{0,2}×{1,5:F3}/{2,4}={3,6:F3}%)", NH, TF, IH, 100 * P1);
    } else {
        // The wrap perimeter is approximated as 2(b+h) and divided by the rounded-corner area A1,
        // not by b×h.
        P1 = 2 * NH * TF * (IB + IH) / A1;
        sw1.WriteLine("$\\rho_f=\\frac{{2n_ft_f(b+h)}}{{A_{{cor}}}}=\\frac{{2\\times{0,2}\\times{1,5:F3}\\times({2,3}+{3,3})}}{{{4,11:F0} }}={5,6:F3}\\%$\\\\[9pt]", NH, TF, IB, IH, A1, 100 * P1);
        sw.WriteLine(" ρf=2n_f×t_f(b+h)/Acor=2×{0,2}×{1,5:F3}×({2,4}+{3,4})/{4,11:F0}={5,6:F3}%", NH, TF, IB, IH, A1, 100 * P1);

    }
    sw1.WriteLine("由《城市桥梁结构加固设计规程》CJJ/T239-2016式(7.3.1-2)\\\\[9pt]");
    sw1.WriteLine("有效约束应力$\\sigma_l=0.5\\beta_ck_c\\rho_fE_f\\epsilon_{fe}$\\\\[9pt]");
    // σl = 0.5·β·kc·ρf·Ef·εfe; every factor above must be set before this line, which is why the
    // section branches come first.
    H5 = 0.5 * H2 * Y1 * P1 * IEF * EPS;
    sw.WriteLine(" σl=0.5β×k_c×ρf×Ef×εf=0.5×{0,4:F2}×{1,5:F3}×{2,7:F5}×{3,8}×{4,7:F4}={5,5:F3}N/mm^2", H2, Y1, P1, IEF, EPS, H5);
    sw1.WriteLine("$\\sigma_l=0.5\\times{0,4:F2}\\times{1,5:F3}\\times{2,7:F5}\\times{3,8}\\times{4,7:F4}={5,5:F3}N/mm^2$\\\\[9pt]", H2, Y1, P1, IEF, EPS, H5);

    sw1.WriteLine("由《城市桥梁结构加固设计规程》CJJ/T239-2016式(7.3.1-1)\\\\[9pt]");
    sw1.WriteLine("加固后截面受压承载力：\\\\[9pt]");
    sw1.WriteLine("$N_u=0.9[(f_{c0}+4\\sigma_l)A_{cor}+f'_{y0}A'_{s0}]$\\\\[9pt]");
    // The result is in newtons; the 0.001 multipliers below convert it to kN for display.
    H0 = 0.9 * ((FCK0 + 4 * H5) * A1 + G * ASB);
    sw.WriteLine(" N=0.9[(Fc0+4σl)×Acor+F'y0×A's0]={0,9:F2}kN", 0.001 * H0);
    sw1.WriteLine("\\indent$=0.9\\times[({0,4:F1}+4\\times{1,6:F3})\\times{2,11:F0}+{3,4:F0}\\times{4,7:F1}]={5,9:F2}kN$\\\\[9pt]", FCK0, H5, A1, G, ASB, 0.001 * H0);
    sw.WriteLine(" ρf={0,6:F3}%, σl={1,5:F3}, Nu={2,9:F2}kN", 100 * P1, H5, 0.001 * H0);
    MZ2 = String.Format("ρf={0,6:F3}%, σl={1,5:F3}, Nu={2,9:F2}kN", 100 * P1, H5, 0.001 * H0);
    // Both the pass and reject paths join here, and each has assigned MZ2 first.
    aT:;
    StaticParameter.TXT = MZ2;
    // The closing document tag is written on either path.
    sw1.WriteLine("\\end{document}");
    // Closing each writer also closes the FileStream beneath it and flushes buffered text.
    sw.Close();
    sw1.Close();
  }
}
}

/*
 * Checks the shear capacity of a beam strengthened with a steel mesh in a mortar layer. It writes
 * the working to two files: a LaTeX report appended to temp9.tex and a plain-text summary in
 * text8.tex. The steps run in a fixed order: look up material strengths, write the input tables,
 * check the original section limit, compute the original capacity and take Vu0 as the smaller of
 * it and that limit, check the limit for the widened section, add the mesh-and-mortar share Vcm,
 * then cap the final Vu. Forces are worked in newtons and divided by 1000 only when printed, while
 * VJ is taken in kN; the final summary line is left in StaticParameter.TXT.
 */
using System.Text;
using System;
using System.IO;

namespace RalreLor;

internal class Scsbv802
{
    /// <summary>
    /// Returns nothing; all results go to the two files and StaticParameter.TXT. KDZ picks the
    /// non-seismic path when 0 and the seismic paths otherwise. LABC picks the seismic formula set,
    /// JIZONG equal to 1 picks the concentrated-load formulas, and KGB raises the section-limit
    /// coefficient. IDG and JDG equal to 7 are printed as 6.5 mm. JS and ISV are divisors, and
    /// every division is in double, so a zero spacing gives an infinite term rather than an
    /// exception.
    /// </summary>
    public static void SCSBV802(string NMGJ, int IB, int IH, int IHF, int IA, int ICS, int IS0, int JSS, int IDG, int JDG,
        int JS, int JZS, int ISV, int MC, int MH, int JIZONG, int KDZ, int KGB, int LABC, int LDIS, double VJ)
    {
        int hm0;
        int b1;
        int hw;
        int cover;
        double mortarGrade;
        double lambdaUsed = 0.0;
        double gammaRa = 0.0;
        double fcbh0;
        double lambda;
        double vb0;
        double big;
        double dummout;
        double dummoutb;
        double dummoutc;
        double dummoutf;
        double dummoutg;
        string summary;
        string dummstr;
        double dummout2 = 0.0;
        double big2;
        double dummout3;
        double dummouti;
        double dummoutj;
        double little1;
        double little2;
        double little3;
        double little4;
        double little5;
        double vu0;
        double gamma;
        // hw is used only in the non-seismic summary line of the first section check.
        hw = IH - IA - IHF;
        // FileMode.Create truncates any earlier text8.tex, so each run starts a fresh summary;
        // this writer uses the default UTF-8 encoding, unlike the GB2312 report.
        FileStream textStream = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
        StreamWriter textWriter = new StreamWriter(textStream);
        if (IDG == 7)
            textWriter.WriteLine(" b={0,4}; h={1,5}; a={2,3}; 箍筋直径=6.5 mm", IB, IH, IA);
        else
            textWriter.WriteLine(" b={0,4}; h={1,5}; a={2,3}; 箍筋直径={3,2} mm", IB, IH, IA, IDG);
        // dummout holds the concrete grade ICS as a double; it keys both strength lookups and is
        // read again by the high-grade reduction below.
        dummout = ICS;
        dummoutb = Rallaren0.GETFCD(dummout);
        dummoutc = Rcmjpj1.GETFT(dummout);
        // The mortar grade MC goes through the same two lookups, giving the mortar values dummout2
        // and dummout3 used later.
        mortarGrade = MC;
        dummout2 = Rallaren0.GETFCD(mortarGrade);
        dummout3 = Rcmjpj1.GETFT(mortarGrade);
        // hm0 is the full height IH and is used as the depth after strengthening; before
        // strengthening the depth is IH - IA, the same value as hm0 - cover.
        hm0 = IH;
        // For seismic checks with LABC 1 or 2, the compressive strength dummoutb is replaced by
        // the GETFCA value for the same grade, and all later formulas on those paths use it.
        if (KDZ > 0)
        {
            if (KDZ >= 1)
            {
                if (LABC == 1 || LABC == 2)
                {
                    dummout = ICS;
                    dummoutb = Bmmu0AB.GETFCA(dummout);
                }
            }
        }
        // little1 scales every fc·b·h limit: 1.0 up to grade 50, then lowered linearly; for C60, 1
        // - 0.00667 × 10 = 0.9333.
        little1 = 1.0;
        if (dummout > 50.0)
            little1 = 1.0 - 0.00667 * (dummout - 50.0);
        // Closing flushes the first summary line before the FASGJ lookups run; reopening with
        // Append keeps that line and continues after it.
        textWriter.Close();
        // little3 is the FASGJ value for the original stirrup diameter code and little2 is the one
        // for the mesh bars; JZS × little3 and 2 × little2 are later printed as the A_sv
        // numerators.
        little3 = Rcmjpj1.FASGJ(IDG);
        little2 = Rcmjpj1.FASGJ(JDG);
        textStream = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
        textWriter = new StreamWriter(textStream);
        dummoutf = RcmTROS0.GETFYV(IS0);
        dummoutg = RcmTROS0.GETFYV(JSS);
        textWriter.WriteLine(" 原有砼C{0,2}; Fc={1,5:F1}; 箍筋Fyv0={2,6:F0}MPa;加固前不可缷除荷载产生的剪力Vok={3,9:F2}kN",
            ICS, dummoutb, dummoutf, VJ);
        dummstr = "水泥复合砂浆钢筋网加固(HPFL)梁斜截面承载力复核";
        // The header call gets today's date, the code 802, the member name and the title;
        // temp9.tex is opened for append only after it returns, so the lines below follow whatever
        // the file already holds.
        Swritex.TEXHEAD2(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, 802, NMGJ,
            dummstr);
        cover = IA;
        FileStream fileStream = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
        // On .NET Core and later, GB2312 is available only when the code-pages encoding provider
        // has been registered; otherwise GetEncoding throws.
        StreamWriter streamWriter = new StreamWriter(fileStream, Encoding.GetEncoding("GB2312"));
        textWriter.WriteLine(" HPFL梁斜截面加固复核");
        // In formatted lines, {{ and }} produce single LaTeX braces. Lines written with no
        // arguments are not formatted, so they use single braces, and adding an argument to one of
        // them means doubling every brace it contains.
        streamWriter.WriteLine("四、输入信息\\\\");
        streamWriter.WriteLine("1、原构件信息\\\\");
        streamWriter.WriteLine("\\begin{tabbing}");
        streamWriter.WriteLine("\\hspace{{4em}}\\= 截面宽度：\\ $b={0,4}mm$\\\\", IB);
        streamWriter.WriteLine("\\>截面高度：  \\ $h={0,4}mm$\\\\", IH);
        streamWriter.WriteLine("\\>截面受压翼缘高度：\\ $h'_f={0,4}mm$\\\\", IHF);
        streamWriter.WriteLine("\\>受拉钢筋合力点至砼近边距离：\\ $a={0,3}mm$\\\\", IA);
        streamWriter.WriteLine("\\>混凝土强度等级：\\ C{0,2}\\\\", ICS);
        // The grade label prefix is chosen only from the number: 300 or less gets one prefix,
        // above 300 the other.
        if (IS0 <= 300)
            streamWriter.WriteLine("\\>箍筋强度等级：  \\ HPB{0,3}\\\\", IS0);
        else
            streamWriter.WriteLine("\\>箍筋强度等级：  \\ HRB{0,3}\\\\", IS0);
        if (IDG == 7)
            streamWriter.WriteLine("\\>原箍筋直径=6.5mm,\\ 肢数={0,1},\\ 间距={1,3}mm\\\\", JZS, JS);
        else
            streamWriter.WriteLine("\\>原箍筋直径={0,2}mm,\\ 肢数={1,1},\\ 间距={2,3}mm\\\\", IDG, JZS, JS);
        streamWriter.WriteLine("\\end{tabbing}");
        streamWriter.WriteLine("2、加固信息\\\\");
        streamWriter.WriteLine("\\begin{tabbing}");
        streamWriter.WriteLine("\\hspace{{4em}}\\= 钢筋网片强度等级：  \\ HRB{0,3}\\\\", JSS);
        if (JDG == 7)
            streamWriter.WriteLine("\\>钢筋网片的钢筋直径：  \\ $d=6.5mm$\\\\");
        else
            streamWriter.WriteLine("\\>钢筋网片的钢筋直径：  \\ $d={0,3}mm$\\\\", JDG);
        streamWriter.WriteLine("\\>钢筋网片的钢筋间距：  \\ $s'_v={0,3}mm$\\\\", ISV);
        streamWriter.WriteLine("\\>聚合物砂浆强度等级：  \\ M{0,2}\\\\", MC);
        streamWriter.WriteLine("\\>聚合物砂浆厚度：  \\ t={0,3}mm\\\\", MH);
        // b1 adds one mortar thickness on each side; for IB 250 and MH 25, b1 = 300. It is the
        // width used in the post-strengthening limit.
        b1 = IB + (2 * MH);
        streamWriter.WriteLine("\\>增加钢筋网片后的截面宽度\\ $b_1={0,4}mm$\\\\", b1);
        streamWriter.WriteLine("\\>增加钢筋网片后的截面有效高度\\ $h_{{m0}}=h={0,5}mm$\\\\", hm0);
        streamWriter.WriteLine("\\>加固前不可缷除荷载产生的剪力：\\ $V_{{0k}}={0,7:F2}kN$\\\\", VJ);
        streamWriter.WriteLine("\\end{tabbing}");
        streamWriter.WriteLine("3、荷载和地震设防信息\\\\");
        streamWriter.WriteLine("\\begin{tabbing}");
        // Only the concentrated-load case prints LDIS, which is the numerator of the shear-span
        // ratio computed later.
        if (JIZONG == 1)
            streamWriter.WriteLine("\\hspace{{4em}}\\= 集中力为主,\\ $a={0,5}mm,\\ V={1,12:F2}kN$\\\\", LDIS, VJ);
        else
            streamWriter.WriteLine("\\hspace{{4em}}\\= 一般荷载梁,\\ $V={0,12:F2}kN$\\\\", VJ);
        if (KDZ == 0)
        {
            streamWriter.WriteLine("\\>非抗震设计\\\\");
            textWriter.WriteLine(" 非抗震设计");
        }
        else
        {
            // gammaRa is set only when KDZ is not 0 and stays 0.0 otherwise. Every later division
            // by gammaRa lies in a branch reached only when KDZ is not 0.
            gammaRa = 0.85;
            if (LABC == 1)
                gammaRa = 0.7225;
            if (LABC == 1)
                streamWriter.WriteLine("\\>抗震设计: A类建筑,\\ $\\gamma_{{Ra}}={0,6:F4}$\\\\", gammaRa);
            else if (LABC == 2)
                streamWriter.WriteLine("\\>抗震设计: B类建筑,\\ $\\gamma_{{Ra}}={0,6:F4}$\\\\", gammaRa);
            else
                streamWriter.WriteLine("\\>抗震设计: C类建筑,\\ $\\gamma_{{Ra}}={0,6:F4}$\\\\", gammaRa);
            textWriter.WriteLine(" 抗震设计：{0}, γRa={1,7:F4}", Function2.LABCtext(LABC), gammaRa);
            // KGB equal to 1 also raises the seismic section-limit coefficient from 0.15 to 0.2;
            // any KGB other than 0 or 1 prints nothing here.
            if (KGB == 1)
                streamWriter.WriteLine("\\>跨高比L/h＞2.5\\\\");
            else if (KGB == 0)
                streamWriter.WriteLine("\\>跨高比L/h≤2.5\\\\");
        }

        streamWriter.WriteLine("\\end{tabbing}");
        streamWriter.WriteLine("五、计算系数\\\\");
        streamWriter.WriteLine("\\hspace{{2em}}1、原箍筋抗拉强度$f_{{yv0}}={0,4:F0}N/mm^2$\\\\", dummoutf);
        streamWriter.WriteLine("\\hspace{{3.5em}}钢筋网片的钢筋抗拉强度$f_{{yv}}={0,4:F0}N/mm^2$\\\\", dummoutg);
        streamWriter.WriteLine("\\hspace{{2em}}2、原混凝土抗压强度$f_{{c}}={0,4:F1}N/mm^2$\\\\", dummoutb);
        // The concrete tensile strength is printed only for LABC 3, though the non-seismic
        // formulas also use it.
        if (LABC == 3)
            streamWriter.WriteLine("\\hspace{{3.5em}}原混凝土抗拉强度$f_{{t}}={0,4:F2}N/mm^2$\\\\", dummoutc);
        streamWriter.WriteLine("\\hspace{{3.5em}}聚合物砂浆抗压强度$f_{{mc}}={0,4:F1}N/mm^2$\\\\", dummout2);
        streamWriter.WriteLine("\\hspace{{3.5em}}聚合物砂浆抗拉强度$f_{{mt}}={0,4:F2}N/mm^2$\\\\", dummout3);
        streamWriter.WriteLine("六、计算\\\\");
        if (JDG == 7)
            textWriter.WriteLine(" 钢筋网片筋强度F'yv={0,4:F0}MPa;筋直径d=6.5mm;筋间距S'v={1,4}mm", dummoutg, ISV);
        else
            textWriter.WriteLine(" 钢筋网片筋强度F'yv={0,4:F0}MPa;筋直径d={1,2}mm;筋间距S'v={2,4}mm", dummoutg, JDG, ISV);
        streamWriter.WriteLine("1、验算加固前截面尺寸\\\\[9pt]");
        streamWriter.WriteLine("按照GB50010-2010公式(11.3.3)得\\\\[9pt]");
        // fcbh0 = little1 · b · fc · h0 in N, since mm × N/mm² gives N; for example 1.0 × 250 ×
        // 14.3 × 565 = 2,019,875 N.
        fcbh0 = little1 * IB * dummoutb * (double)(hm0 - cover);
        if (KDZ == 0)
        {
            streamWriter.Close();
            // The report writer is closed before FDSCALE runs and reopened for append afterwards,
            // so this method does not hold temp9.tex open during the call; the returned
            // coefficient multiplies fcbh0.
            big = Scsbmv.FDSCALE(IB, IH - IA, IHF, 0);
            fileStream = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            streamWriter = new StreamWriter(fileStream, Encoding.GetEncoding("GB2312"));
            big2 = big * fcbh0;
            streamWriter.WriteLine(
                "${0,4:F2}\\beta_{{c0}}f_{{c0}}bh_0={1,4:F2}\\times{2,4:F2}\\times{3,4:F1}\\times{4,4}\\times{5,4}={6,12:F2}kN$\\\\[9pt]",
                big, big, little1, dummoutb, IB, IH - IA, big2 / 1000.0);
            textWriter.WriteLine(" hw/b={0,5}/{1,4}={2,7:F2}; [V]={3,9:F1} kN", hw, IB, (double)hw / (double)IB, big2 / 1000.0);
        }
        else
        {
            // Seismic limit: with the 2,019,875 N example, 0.15 × 2,019,875 / 0.85 = 356,448.5 N,
            // printed as 356.45 kN. big2 keeps this value until the post-strengthening check
            // replaces it.
            big = 0.15;
            if (KGB == 1)
                big = 0.2;
            big2 = big * fcbh0 / gammaRa;
            streamWriter.WriteLine(
                "${0,4:F2}\\beta_cf_cbh_0/\\gamma_{{Ra}}={1,4:F2}\\times{2,4:F2}\\times{3,4:F1}\\times{4,4}\\times{5,4}/{6,6:F4}={7,9:F2}kN$\\\\[9pt]",
                big, big, little1, dummoutb, IB, IH - IA, gammaRa, big2 / 1000.0);
            textWriter.WriteLine(" [V]={0,4:F2}×{1,4:F2}×{2,4:F1}×{3,4}×{4,4}/{5,6:F4}={6,9:F2} kN", big, little1, dummoutb, IB,
                IH - IA, gammaRa, big2 / 1000.0);
        }

        streamWriter.WriteLine("2、确定加固前梁的抗剪承载力\\\\[9pt]");
        // The concentrated-load case uses the shear-span ratio lambda; the other case uses
        // fixed-coefficient formulas that need no ratio.
        if (JIZONG == 1)
        {
            // For example, LDIS 600 and h0 565 give lambda = 1.06.
            lambda = (double)LDIS / (double)(hm0 - cover);
            lambdaUsed = lambda;
            streamWriter.WriteLine("$\\lambda=\\frac{{a}}{{h_0}}=\\frac{{{0,7}}}{{{1,4}}}={2,6:F2}", LDIS, hm0 - cover, lambda);
            // The lower bound is 1.4 only when KDZ is exactly 1 and LABC is below 3; otherwise it
            // is 1.5, so the 1.06 example becomes 1.5 when non-seismic. The raw lambda is kept for
            // the mesh reduction factor later.
            if (KDZ == 1 && LABC < 3)
            {
                if (lambda < 1.4)
                {
                    lambdaUsed = 1.4;
                    streamWriter.WriteLine("<1.4$,\\ 取$\\lambda=1.4$\\\\[9pt]");
                }
            }
            else if (lambda < 1.5)
            {
                lambdaUsed = 1.5;
                streamWriter.WriteLine("<1.5$,\\ 取$\\lambda=1.5$\\\\[9pt]");
            }

            // Each fragment here completes the inline math opened by the lambda line, and the bare
            // "$" is written only when no bound was applied. Above 3 the ratio is clamped for
            // every load and seismic case.
            if (lambda > 3.0)
            {
                lambdaUsed = 3.0;
                streamWriter.WriteLine(">3$,\\ 取$\\lambda=3$\\\\[9pt]");
            }
            else if (lambdaUsed == lambda)
            {
                streamWriter.WriteLine("$\\\\[9pt]");
            }

            if (KDZ == 0)
            {
                streamWriter.WriteLine("由《混凝土结构设计规范》GB50010-2010式(6.3.4-2)\\\\[9pt]");
                // For example, ft 1.43, b 250, h0 565 and lambdaUsed 1.5 give 1.75 × 1.43 × 250 ×
                // 565 / 2.5 = 141,391.25 N.
                little4 = 1.75 * dummoutc * (double)IB * (double)(hm0 - cover) / (lambdaUsed + 1.0);
                streamWriter.WriteLine(
                    "$\\frac{{1.75}}{{\\lambda+1.0}}f_tbh_0=\\frac{{1.75}}{{{0,4:F2}+1}}\\times{1,4:F2}\\times{2,4}\\times{3,4}={4,9:F2}kN$\\\\[9pt]",
                    lambdaUsed, dummoutc, IB, hm0 - cover, little4 / 1000.0);
                // Adds the stirrup term fyv0 · JZS · little3 · h0 / JS to Vc; the non-seismic sum
                // is not divided by gammaRa.
                vb0 = little4 + (dummoutf * (double)JZS * little3 * (double)(IH - IA) / (double)JS);
                streamWriter.WriteLine("$V_{b0}=V_c+f_{yv0}\\frac{A_{sv0}}{s_0}h_0$");
                streamWriter.WriteLine("$={0,9:F0}+{1,4:F0}\\times\\frac{{{2,6:F1} }}{{{3,3}}}\\times{4,4}={5,9:F2}kN$\\\\[9pt]",
                    little4, dummoutf, (double)JZS * little3, JS, IH - IA, vb0 / 1000.0);
            }
            else if (LABC <= 2)
            {
                streamWriter.WriteLine("由《建筑抗震鉴定标准》GB50023-2009式(E.0.3-2)\\\\[9pt]");
                // This set uses the compressive strength, possibly replaced by GETFCA above, and λ
                // + 1.5 instead of the tensile strength and λ + 1.
                little4 = 0.16 * dummoutb * (double)IB * (double)(hm0 - cover) / (lambdaUsed + 1.5);
                streamWriter.WriteLine(
                    "$V_c=\\frac{{0.16}}{{\\lambda+1.5}}f_cbh_0=\\frac{{0.16}}{{{0,4:F2}+1.5}}\\times{1,4:F1}\\times{2,4}\\times{3,4}={4,9:F2}kN$\\\\[9pt]",
                    lambdaUsed, dummoutb, IB, hm0 - cover, little4 / 1000.0);
                // The whole sum is divided by gammaRa; with 0.7225 for LABC 1 the result rises by
                // a factor of about 1.384.
                vb0 = (little4 + dummoutf * (double)JZS * little3 * (double)(IH - IA) / (double)JS) / gammaRa;
                streamWriter.WriteLine("$V_{b0}=[V_c+f_{yv0}\\frac{A_{sv0}}{s_0}h_0]/\\gamma_{Ra}$\\\\[9pt]");
                streamWriter.WriteLine(
                    "\\indent$=[{0,9:F0}+{1,4:F0}\\times\\frac{{{2,6:F1} }}{{{3,3}}}\\times{4,4}]/{5,7:F4}={6,9:F2}kN$\\\\[9pt]",
                    little4, dummoutf, (double)JZS * little3, JS, IH - IA, gammaRa, vb0 / 1000.0);
            }
            else
            {
                streamWriter.WriteLine("由《混凝土结构设计规范》GB50010-2010式(11.3.4)\\\\[9pt]");
                little4 = 1.05 * dummoutc * (double)IB * (double)(hm0 - cover) / (lambdaUsed + 1.0);
                streamWriter.WriteLine(
                    "$\\frac{{1.05}}{{\\lambda+1.0}}f_tbh_0=\\frac{{1.05}}{{{0,4:F2}+1}}\\times{1,4:F2}\\times{2,4}\\times{3,4}={4,9:F2}kN$\\\\[9pt]",
                    lambdaUsed, dummoutc, IB, hm0 - cover, little4 / 1000.0);
                vb0 = (little4 + dummoutf * (double)JZS * little3 * (double)(IH - IA) / (double)JS) / gammaRa;
                streamWriter.WriteLine("$V_{b0}=[V_c+f_{yv0}\\frac{A_{sv0}}{s_0}h_0]/\\gamma_{Ra}$");
                streamWriter.WriteLine(
                    "$=[{0,9:F0}+{1,4:F0}\\times\\frac{{{2,6:F1} }}{{{3,3}}}\\times{4,4}]/{5,7:F4}={6,9:F2}kN$\\\\[9pt]",
                    little4, dummoutf, (double)JZS * little3, JS, IH - IA, gammaRa, vb0 / 1000.0);
            }

            textWriter.WriteLine(" λ={0,7:F2}; Vc={1,9:F1} kN", lambdaUsed, little4 / 1000.0);
        }
        else
        {
            // lambda is fixed at 3.0 so that it is definitely assigned for the mesh reduction
            // step, which runs only when JIZONG is 1; lambdaUsed stays 0.0 on this path and is not
            // read.
            lambda = 3.0;
            if (KDZ == 0)
            {
                streamWriter.WriteLine("由《混凝土结构设计规范》GB50010-2010式(6.3.4-2)\\\\[9pt]");
                little4 = 0.7 * (double)IB * dummoutc * (double)(IH - IA);
                streamWriter.WriteLine("$V_c=0.7f_{{t0}}bh_0=0.7\\times{0,4:F2}\\times{1,4}\\times{2,4}={3,9:F2}kN$\\\\[9pt]",
                    dummoutc, IB, IH - IA, little4 / 1000.0);
                vb0 = little4 + dummoutf * (double)JZS * little3 * (double)(IH - IA) / (double)JS;
                streamWriter.WriteLine("$V_{b0}=V_c+f_{yv0}\\frac{A_{sv0}}{s_0}h_0$");
                streamWriter.WriteLine("$={0,9:F0}+{1,4:F0}\\times\\frac{{{2,6:F1} }}{{{3,3}}}\\times{4,4}={5,9:F2}kN$\\\\[9pt]",
                    little4, dummoutf, (double)JZS * little3, JS, IH - IA, vb0 / 1000.0);
            }
            else if (LABC <= 2)
            {
                streamWriter.WriteLine("由《建筑抗震鉴定标准》GB50023-2009式(E.0.3-1)\\\\[9pt]");
                little4 = 0.056 * (double)IB * dummoutb * (double)(IH - IA);
                streamWriter.WriteLine("$V_c=0.056f_{{c0}}bh_0=0.056\\times{0,4:F1}\\times{1,4}\\times{2,4}={3,9:F2}kN$\\\\[9pt]",
                    dummoutb, IB, IH - IA, little4 / 1000.0);
                // Only this general-load seismic set multiplies the stirrup term by 1.2, and the
                // matching summary line below prints the 1.2.
                vb0 = (little4 + 1.2 * dummoutf * (double)JZS * little3 * (double)(IH - IA) / (double)JS) / gammaRa;
                streamWriter.WriteLine("$V_{b0}=[V_c+1.2f_{yv0}\\frac{A_{sv0}}{s_0}h_0]/\\gamma_{Ra}$\\\\[9pt]");
                streamWriter.WriteLine(
                    "\\indent$=[{0,9:F0}+1.2\\times{1,4:F0}\\times\\frac{{{2,6:F1} }}{{{3,3}}}\\times{4,4}]/{5,7:F4}={6,9:F2}kN$\\\\[9pt]",
                    little4, dummoutf, (double)JZS * little3, JS, IH - IA, gammaRa, vb0 / 1000.0);
            }
            else
            {
                streamWriter.WriteLine("由《混凝土结构设计规范》GB50010-2010式(11.3.4)\\\\[9pt]");
                little4 = 0.42 * (double)IB * dummoutc * (double)(IH - IA);
                streamWriter.WriteLine("$V_c=0.42f_{{t0}}bh_0=0.42\\times{0,4:F2}\\times{1,4}\\times{2,4}={3,9:F2}kN$\\\\[9pt]",
                    dummoutc, IB, IH - IA, little4 / 1000.0);
                vb0 = (little4 + dummoutf * (double)JZS * little3 * (double)(IH - IA) / (double)JS) / gammaRa;
                streamWriter.WriteLine("$V_{{b0}}=[V_c+f_{{yv0}}\\frac{{A_{{sv0}}}}{{s_0}}h_0]/\\gamma_{{Ra}}$");
                streamWriter.WriteLine(
                    "$=[{0,9:F0}+{1,4:F0}\\times\\frac{{{2,6:F1} }}{{{3,3}}}\\times{4,4}]/{5,7:F4}={6,9:F2}kN$\\\\[9pt]",
                    little4, dummoutf, (double)JZS * little3, JS, IH - IA, gammaRa, vb0 / 1000.0);
            }

            textWriter.WriteLine(" Vc={0,9:F1} kN", little4 / 1000.0);
        }

        // vu0 starts as vb0 so the summary can print the uncapped value. After that it is lowered
        // to the section limit when the limit is smaller.
        vu0 = vb0;
        if (KDZ == 0)
            textWriter.WriteLine(" Vu0=Vc+Fyv0×h0×Asv0/S0={0,9:F2}kN", vu0 / 1000.0);
        else if (KDZ >= 1)
        {
            if (LABC <= 2)
            {
                if (JIZONG == 1)
                    textWriter.WriteLine(" Vu0=(Vc+Fyv0×h0×Asv0/S0)/γRa={0,9:F2}kN", vu0 / 1000.0);
                else
                    textWriter.WriteLine(" Vu0=(Vc+1.2Fyv0×h0×Asv0/S0)/γRa={0,9:F2}kN", vu0 / 1000.0);
            }
            else
            {
                textWriter.WriteLine(" Vu0=(Vc+Fyv0×h0×Asv0/S0)/γRa={0,9:F2}kN", vu0 / 1000.0);
            }
        }

        // For example, vb0 400 kN against big2 356.45 kN gives vu0 = 356.45 kN. The later Vu sum
        // still adds vb0, while gamma and the 1.6 cap use vu0.
        if (big2 < vb0) vu0 = big2;
        streamWriter.WriteLine("原截面受剪承载力取二者较小值,\\ $V_{{u0}}={0,12:F2}kN$\\\\[9pt]", vu0 / 1000.0);
        streamWriter.WriteLine("3、验算加固后截面尺寸\\\\[9pt]");
        // The post-strengthening limit uses width b1 and the full height IH. For a negative KDZ
        // neither branch runs, and big2 keeps the pre-strengthening limit.
        if (KDZ == 0)
        {
            streamWriter.WriteLine("按照CECS242-2016公式(5.4.1)得\\\\[9pt]");
            streamWriter.Close();
            big = Scsbmv.FDSCALE(b1, IH, IHF, 0);
            fileStream = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            streamWriter = new StreamWriter(fileStream, Encoding.GetEncoding("GB2312"));
            textWriter.WriteLine(" hw/b1={0,4}/{1,4}={2,7:F2}; [V]={3,9:F1} kN", IH - IHF, b1, (double)(IH - IHF) / (double)b1,
                big2 / 1000.0);
            fcbh0 = little1 * (double)b1 * dummoutb * (double)IH;
            big2 = big * fcbh0;
            streamWriter.WriteLine(
                "${0,4:F2}\\beta_{{c0}}f_{{c0}}b_1h_{{m0}}={1,4:F2}\\times{2,4:F2}\\times{3,4:F1}\\times{4,4}\\times{5,4}={6,12:F2}kN$\\\\[9pt]",
                big, big, little1, dummoutb, b1, IH, big2 / 1000.0);
        }
        else if (KDZ > 0)
        {
            // The seismic post-strengthening limit uses the same 0.15 or 0.2 coefficient over
            // gammaRa as the first check, with b1 and IH in place of b and h0.
            streamWriter.WriteLine("按照GB50010-2010公式(11.3.3)得\\\\[9pt]");
            big = 0.15;
            if (KGB == 1)
                big = 0.2;
            fcbh0 = little1 * (double)b1 * dummoutb * (double)IH;
            big2 = big * fcbh0 / gammaRa;
            streamWriter.WriteLine(
                "${0,4:F2}\\beta_{{c0}}f_{{c0}}b_1h_{{m0}}/\\gamma_{{Ra}}={1,4:F2}\\times{2,4:F2}\\times{3,4:F1}\\times{4,4}\\times{5,4}/{6,7:F4}={7,12:F2}kN$\\\\[9pt]",
                big, big, little1, dummoutb, b1, IH, gammaRa, big2 / 1000.0);
        }

        if (KDZ == 0)
            textWriter.WriteLine(" hw/b1={0,4}/{1,4}={2,7:F2}; [V]={3,9:F1} kN", IH - IHF, b1, (double)(IH - IHF) / (double)b1,
                big2 / 1000.0);
        else if (KDZ > 0)
            textWriter.WriteLine(" [V]={0,9:F1} kN", big2 / 1000.0);
        streamWriter.WriteLine("4、钢筋网承载剪力\\\\[9pt]");
        streamWriter.WriteLine("按照CECS242-2016公式(5.4.2-3)得\\\\[9pt]");
        // VJ is in kN and vu0 in N, so 300 is 0.3 × 1000; VJ 50 and vu0 250,000 give gamma = 1 -
        // 0.06 = 0.94, and VJ 0 gives 1.
        gamma = 1.0 - 300.0 * VJ / vu0;
        streamWriter.WriteLine(
            "$\\gamma=1-0.3\\frac{{V_{{0k}}}}{{V_{{u0}}}}=1-0.3\\times\\frac{{{0,9:F2} }}{{{1,12:F2} }}={2,5:F3}$\\\\[9pt]",
            VJ, vu0 / 1000.0, gamma);
        textWriter.WriteLine(" γ=1-0.3V0k/Vu0=1-0.3×{0,9:F2}/{1,9:F2}={2,5:F3}", VJ, vu0 / 1000.0, gamma);
        if (JIZONG == 1)
        {
            streamWriter.WriteLine("按照CECS242-2016公式(5.4.2-4)得\\\\[9pt]");
            // The reduction factor is 1 unless the raw, unclamped lambda is 1.5 or less, when it
            // is lambda / 1.5; for lambda 1.2 it is 0.8. dummouti is reused later for Vu.
            dummouti = 1.0;
            if (lambda <= 1.5)
                dummouti = lambda / 1.5;
            if (KDZ == 0)
            {
                streamWriter.WriteLine(
                    "$V_{cm}=\\beta_2\\gamma\\frac{3.5}{\\lambda+1.0}f_{mt}t_0h+\\alpha_2\\gamma\\xi f_{yv}\\frac{A_{sv}}{s}h_{m0}$\\\\[9pt]");
                // The mortar term uses the mortar tensile value dummout3, MH and IH over
                // lambdaUsed + 1, and the mesh term uses 2 × little2 over ISV. The same
                // expressions are written out again for the report's split line, so a change must
                // be made in both places.
                dummoutj = 0.5 * gamma * 3.5 * dummout3 * (double)MH * (double)IH / (lambdaUsed + 1.0) + 0.9 * gamma * dummouti *
                                                            dummoutg * 2.0 * little2 * (double)hm0 / (double)ISV;
                streamWriter.WriteLine(
                    "$=0.5\\times{0,5:F3}\\times\\frac{{3.5}}{{{0,4:F2}+1}}\\times{2,4:F2}\\times{3,2}\\times{4,4}+0.9\\times{5,5:F3}\\times{6,4:F2}\\times{7,4:F0}\\times\\frac{{{8,6:F1} }}{{{9,3}}}\\times{10,4}$\\\\[9pt]",
                    gamma, lambdaUsed, dummout3, MH, IH, gamma, dummouti, dummoutg, 2.0 * little2, (double)ISV, hm0);
                streamWriter.WriteLine("$={0,7:F2}+{1,7:F2}={2,7:F2}kN$\\\\[9pt]",
                    0.5 * gamma * 3.5 * dummout3 * (double)MH * (double)IH / (lambdaUsed + 1.0) / 1000.0,
                    0.9 * gamma * dummouti * dummoutg * 2.0 * little2 * (double)hm0 / (double)ISV / 1000.0,
                    dummoutj / 1000.0);
            }
            else
            {
                streamWriter.WriteLine(
                    "$V_{cm}=[\\beta_2\\gamma\\frac{2.1}{\\lambda+1.0}f_{mt}t_0h+\\alpha_2\\gamma\\xi f_{yv}\\frac{A_{sv}}{s}h_{m0}]/\\gamma_{Ra}$\\\\[9pt]");
                // The seismic form uses 2.1 in place of 3.5 and divides both terms together by
                // gammaRa.
                dummoutj = (0.5 * gamma * 2.1 * dummout3 * (double)MH * (double)IH / (lambdaUsed + 1.0) + 0.9 * gamma * dummouti *
                                                             dummoutg * 2.0 * little2 * (double)hm0 / (double)ISV) /
                           gammaRa;
                streamWriter.WriteLine("\\begin{small}");
                streamWriter.WriteLine(
                    "$=[0.5\\times{0,5:F3}\\times\\frac{{2.1}}{{{1,4:F2}+1}}\\times{2,4:F2}\\times{3,2}\\times{4,4}+0.9\\times{5,5:F3}\\times{6,4:F2}\\times{7,4:F0}\\times\\frac{{{8,6:F1} }}{{{9,3}}}\\times{10,4}]/{11,7:F4}$\\\\[9pt]",
                    gamma, lambdaUsed, dummout3, MH, IH, gamma, dummouti, dummoutg, 2.0 * little2, (double)ISV, hm0, gammaRa);
                streamWriter.WriteLine("\\end{small}");
                streamWriter.WriteLine("$=[{0,7:F2}+{1,7:F2}]/{2,7:F4}={3,7:F2}kN$\\\\[9pt]",
                    0.5 * gamma * 2.1 * dummout3 * (double)MH * (double)IH / (lambdaUsed + 1.0) / 1000.0,
                    0.9 * gamma * dummouti * dummoutg * 2.0 * little2 * (double)hm0 / (double)ISV / 1000.0, gammaRa,
                    dummoutj / 1000.0);
            }

            textWriter.WriteLine("据CECS242-2016公式(5.4.2-4), V_{{cm}}={0,9:F2}kN", dummoutj / 1000.0);
        }
        else
        {
            streamWriter.WriteLine("按照CECS242-2016公式(5.4.2-2)得\\\\[9pt]");
            // For general loads the mortar term uses dummoutc, the tensile value looked up from
            // ICS at the start; 0.7 is printed as 1.4 × 0.5.
            if (KDZ == 0)
            {
                streamWriter.WriteLine(
                    "$V_{cm}=1.4\\beta_2\\gamma f_tt_0h+\\alpha_2\\gamma f_{yv}\\frac{A_{sv}}{s}h_{m0}$\\\\[9pt]");
                // little5 holds the mesh term once and is reused both in dummoutj and in the
                // printed split.
                little5 = 0.9 * gamma * dummoutg * 2.0 * little2 * (double)hm0 / (double)ISV;
                dummoutj = 0.7 * gamma * dummoutc * (double)MH * (double)IH + little5;
                streamWriter.WriteLine(
                    "$=1.4\\times0.5\\times{0,5:F3}\\times{1,4:F2}\\times{2,4}\\times{3,4}+0.9\\times{4,5:F3}\\times{5,4:F0}\\times{6,7:F1}\\times{7,4}/{8,3}$\\\\[9pt]",
                    gamma, dummoutc, MH, IH, gamma, dummoutg, 2.0 * little2, hm0, ISV);
                streamWriter.WriteLine("$={0,7:F2}+{1,7:F2}={2,7:F2}kN$\\\\[9pt]",
                    0.7 * gamma * dummoutc * (double)MH * (double)IH / 1000.0, little5 / 1000.0, dummoutj / 1000.0);
                textWriter.WriteLine(" Vcm=1.4β2×γ×Ft×t0×h+α2×γ×h×Fyv×Asv/s");
                textWriter.WriteLine(" =1.4×0.5×{0,5:F3}×{1,4:F1}×{2,4}×{3,4}+0.9×{4,5:F3}×{5,4:F0}×{6,7:F1}×{7,4}/{8,3}={9,7:F2}kN",
                    gamma, dummoutc, MH, IH, gamma, dummoutg, 2.0 * little2, hm0, ISV, dummoutj / 1000.0);
            }
            else
            {
                streamWriter.WriteLine(
                    "$V_{cm}=[0.84\\beta_2\\gamma f_tt_0h+\\alpha_2\\gamma f_{yv}\\frac{A_{sv}}{s}h_{m0}]/\\gamma_{Ra}$\\\\[9pt]");
                little5 = 0.9 * gamma * dummoutg * 2.0 * little2 * (double)hm0 / (double)ISV;
                // 0.42 is printed as 0.84 × 0.5, and both terms are divided by gammaRa.
                dummoutj = (0.42 * gamma * dummoutc * (double)MH * (double)IH + little5) / gammaRa;
                streamWriter.WriteLine(
                    "$=[0.84\\times0.5\\times{0,5:F3}\\times{1,4:F2}\\times{2,4}\\times{3,4}+0.9\\times{4,5:F3}\\times{5,4:F0}\\times{6,7:F1}\\times{7,4}/{8,3}]/{9,7:F4}$\\\\[9pt]",
                    gamma, dummoutc, MH, IH, gamma, dummoutg, 2.0 * little2, hm0, ISV, gammaRa);
                streamWriter.WriteLine("$=[{0,7:F2}+{1,7:F2}]/{2,7:F4}={3,7:F2}kN$\\\\[9pt]",
                    0.42 * gamma * dummoutc * (double)MH * (double)IH / 1000.0, little5 / 1000.0, gammaRa, dummoutj / 1000.0);
                textWriter.WriteLine(" Vcm=[0.84β2×γ×Ft×t0×h+α2×γ×h×Fyv×Asv/s]/γRa");
                textWriter.WriteLine(" =[0.84×0.5×{0,5:F3}×{1,4:F1}×{2,4}×{3,4}+0.9×{4,5:F3}×{5,4:F0}×{6,7:F1}×{7,4}/{8,3}]/{9,7:F4}={10,7:F2}kN",
                    gamma, dummoutc, MH, IH, gamma, dummoutg, 2.0 * little2, hm0, ISV, gammaRa, dummoutj / 1000.0);
            }
        }

        streamWriter.WriteLine("按照CECS242-2016公式(5.4.3-1)得\\\\[9pt]");
        if (KDZ == 0)
        {
            // Vu adds vb0, the original capacity before the section-limit minimum, to Vcm; both
            // KDZ branches compute the same sum.
            dummouti = vb0 + dummoutj;
            streamWriter.WriteLine("$V_u=V_{{u0}}+V_{{cm}}={0,8:F2}+{1,8:F2}={2,9:F2}kN$\\\\[9pt]", vb0 / 1000.0,
                dummoutj / 1000.0, dummouti / 1000.0);
            textWriter.WriteLine(" Vu=Vu0+Vcm={0,8:F2}+{1,8:F2}={2,9:F2}kN", vb0 / 1000.0, dummoutj / 1000.0, dummouti / 1000.0);
        }
        else
        {
            dummouti = vb0 + dummoutj;
            streamWriter.WriteLine("$V_u=V_{{u0}}+V_{{cm}}={0,8:F2}+{1,8:F2}={2,9:F2}kN$\\\\[9pt]", vb0 / 1000.0,
                dummoutj / 1000.0, dummouti / 1000.0);
            textWriter.WriteLine(" Vu=Vu0+Vcm={0,8:F2}+{1,8:F2}={2,9:F2}kN", vb0 / 1000.0, dummoutj / 1000.0,
                dummouti / 1000.0);
        }

        // Vu is first limited to the post-strengthening section limit held in big2.
        if (big2 < dummouti) dummouti = big2;
        streamWriter.WriteLine("加固后截面受剪承载力取二者较小值,\\ $V_{{u}}={0,12:F2}kN$\\\\[9pt]", dummouti / 1000.0);
        // It is then capped at 1.6 × vu0; for vu0 200 kN the cap is 320 kN. Both branches set
        // summary, so it is always assigned before use.
        if (dummouti > 1.6 * vu0)
        {
            dummouti = 1.6 * vu0;
            streamWriter.WriteLine("$V_u> 1.6V_{{u0}}$,\\ 取$V_u=1.6V_{{u0}}={0,8:F2}kN$\\\\[9pt]", dummouti / 1000.0);
            textWriter.WriteLine(" Vu＞1.6Vu0,取Vu=1.6Vu0={0,8:F1}kN", dummouti / 1000.0);
            summary = string.Format("Vu＞1.6Vu0,取Vu=1.6Vu0={0,8:F1}kN", dummouti / 1000.0);
        }
        else
        {
            textWriter.WriteLine(" Vu={0,8:F1}kN≤1.6Vu0", dummouti / 1000.0);
            summary = string.Format("Vu={0,8:F1}kN≤1.6Vu0", dummouti / 1000.0);
        }

        if (dummouti > big2)
        {
            dummouti = big2;
            textWriter.WriteLine(" 剪力满足剪压比要求！V≤[V]={0,9:F1}kN", big2 / 1000.0);
            summary = string.Format("Vu≤[V]={0,8:F1}kN", big2 / 1000.0);
        }

        // The summary string from whichever branch ran last is left in StaticParameter.TXT for
        // other code to read.
        StaticParameter.TXT = summary;
        // The LaTeX document is ended and both writers are closed, which flushes both files.
        streamWriter.WriteLine("\\end{document}");
        streamWriter.Close();
        textWriter.Close();
    }
}

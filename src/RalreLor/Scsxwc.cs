/*
 * Checks a circular reinforced-concrete column under eccentric compression and, if its own
 * capacity is too low, rechecks it wrapped with fibre sheet. Results go to two files: a TeX report
 * appended to temp9.tex in GB2312, and a plain-text summary in text8.tex. The original capacity
 * comes from Cpjfh.RCCPJFH and is amplified for second-order effects, then compared with the
 * applied moment. If that fails, the code checks slenderness, computes the confined strength fcc,
 * reruns the capacity with Scsxwc1.RCCPJFHX, recomputes amplification and adds an out-of-plane
 * axial check. Both writers are closed before each outside call and reopened in append mode
 * afterwards, and the last verdict ends up in StaticParameter.TXT.
 */
using System;
using System.IO;

namespace RalreLor;

//'****************粘贴纤维布加固偏压圆柱复核***************
//'****************************************************************

internal class Scsxwc
{
 /// <summary>
 /// Units, as the code uses them: IH is the diameter in mm (area 0.25πIH²), LH0 the effective
 /// length in mm, ZL the axial force in kN, XM the end moment in kN·m, AS the steel area in mm² and
 /// TF the fibre thickness in mm. JE1 and JE2 are used only in the slenderness limit for the
 /// own-deflection second-order effect.
 /// </summary>
 public static void SCSXWC(string NMGJ, int IA, int IH, int ICS, int ISS, int JHJ,
             double JE1, double JE2, int JXW, int KDZ, int LH0, double AS, double TF, double XM, double ZL)
    {
        double PI;
        double FCD, FCC, FY, A, HC;
        double TIT0;
        int i;
        // Stays 0 unless one of the fibre-type branches further down assigns it.
        double EPSILONU = 0;
        double TIT, ETA;

        i = ICS;
        double FCK = Rallaren0.GETFCK(i);
        FCD = Rallaren0.GETFCD(i);
        string TXT;
        // Holds the one-line verdict. Each later check overwrites it, so the last check reached
        // decides what is stored in StaticParameter.TXT.
        string FFFF = "";

        // FileMode.Create truncates text8.tex, so each run starts a fresh summary. temp9.tex, by
        // contrast, is only ever appended to.
        var fs = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
        var ss = new StreamWriter(fs);


        // Picks the steel design strength from the grade number. Below 390 gives 300, exactly 400
        // gives 360, and anything else (including 390–399 and above 400) gives 435.
        if (ISS < 390)
        {
            ss.WriteLine(" CC={0,5:F1}MPa, Fy= 300 N/mm^2", i);
            FY = 300;
        }
        else if (ISS == 400)
        {
            ss.WriteLine(" CC={0,5:F1}MPa, Fy= 360 N/mm^2", i);
            FY = 360;
        }
        else
        {
            ss.WriteLine(" CC={0,5:F1}MPa, Fy= 435 N/mm^2", i);
            FY = 435;
        }
        // PI is a four-digit approximation, so the areas come out slightly larger than they would
        // with Math.PI.
        PI = 3.1416;
        // Holds the diameter as a double so that the later LH0 / TIT0 is a floating-point ratio
        // rather than an integer division.
        TIT0 = IH;

        // 计算圆柱
        TXT = "粘贴纤维布加固偏压圆柱复核";
        // TEXHEAD2写TeX文件的头
        Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 514, NMGJ, TXT);


        // Opened in append mode after TEXHEAD2, so these input lines follow whatever the file
        // already holds.
        var fsn = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
        var ssn = new StreamWriter(fsn, System.Text.Encoding.GetEncoding("GB2312"));
        ssn.WriteLine("四、输入信息\\\\");
        ssn.WriteLine("1、原构件信息\\\\");
        ssn.WriteLine(@"\begin{tabbing}");
        ssn.WriteLine(@"\hspace{{4em}}\= 截面直径：\ $D={0,4}$,\ 纵筋中心至截面近边距离$a={1,3}mm$\\", IH, IA);
        ssn.WriteLine(@"\>柱计算长度：\ $l_0={0,6}mm$,\ 混凝土强度等级：\ C{1,2}\\", LH0, ICS);
        if (ISS <= 300)
        {
            ssn.WriteLine(@"\>纵筋强度等级：  \ HPB{0,3},\ 纵筋截面积$A_s={1,9:F1}mm^2$\\", ISS, AS);
        }
        else
        {
            ssn.WriteLine(@"\>纵筋强度等级：  \ HRB{0,3},\ 纵筋截面积$A_s={1,9:F1}mm^2$\\", ISS, AS);
        }

        ssn.WriteLine(@"\end{tabbing}");
        ssn.WriteLine("2、加固信息\\\\");
        ssn.WriteLine(@"\begin{tabbing}");
        // Both writers are closed before WRITEXW50608 so that everything written so far is
        // flushed. The files are reopened in append mode right after, and later lines follow on
        // from there.
        ssn.Close();
        ss.Close();
        // Supplies the fibre properties used below: Ef (modulus), FfK (characteristic strength)
        // and epsilonru_k (characteristic rupture strain).
        Scszyb.WRITEXW50608(JXW, out var ctfk, out var Ef, out var epsilonru_k, out var FfK);

        fsn = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
        ssn = new StreamWriter(fsn, System.Text.Encoding.GetEncoding("GB2312"));
        fs = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
        ss = new StreamWriter(fs);
        ssn.WriteLine(@"\>纤维布厚度$t_f={0,6:F3}mm$\\", TF);
        ssn.WriteLine(@"\end{tabbing}");
        ssn.WriteLine(@"3、荷载和地震设防信息\\");
        ssn.WriteLine(@"\begin{tabbing}");

        // A negative KDZ matches neither branch, so no design-type line is written for it.
        if (KDZ == 0)
        {
            ssn.WriteLine(@"\hspace{4em}\= 非抗震设计\\");
            ss.WriteLine(" 非抗震设计");
        }
        else if (KDZ > 0)
        {
            ssn.WriteLine(@"\hspace{4em}\= 抗震设计\\");
            ss.WriteLine(" 抗震设计");
        }

        ssn.WriteLine(@"\>轴向压力$N={0,9:F2}kN$,\ 柱端弯矩$M_2={1,9:F2}kN\bullet m$\\", ZL, XM);
        ss.WriteLine(" 轴向压力N={0,9:F2}kN, 柱端弯矩M2={1,9:F2}kN·m", ZL, XM);
        ssn.WriteLine(@"\end{tabbing}");
        ssn.WriteLine(@"五、计算系数\\");
        ssn.WriteLine(@"\hspace{{2em}}1、混凝土抗压强度设计值$f_c={0,4:F1}N/mm^2$\\", FCD);
        ssn.WriteLine(@"\hspace{{2em}}2、纵筋抗拉强度设计值$f_y={0,4:F0}N/mm^2$\\", FY);

        ssn.WriteLine("六、计算\\\\");
        ssn.WriteLine("计算原柱承载力\\\\");
        // Gross circular section area in mm². For example, IH = 500 gives 0.25 × 3.1416 × 500² ≈
        // 196350.
        A = 0.25 * PI * IH * IH;
        var M = XM;
        var NN = ZL;
        // The seismic reduction applies only when KDZ == 1, even though any KDZ > 0 was reported
        // as seismic design above. djb is the axial compression ratio N/(fc·A), with N converted
        // from kN to N.
        if (KDZ == 1)
        {
            var Mem = M;
            var djb = 1000.0 * NN / (FCD * A);
            // Example: N = 1000 kN, fc = 14.3 and A = 196350 give djb ≈ 0.356, so M becomes
            // 0.8·Me.
            if (djb < 0.15)
            {
                M = 0.75 * Mem;
                ss.WriteLine(" 抗震计算相当于将作用弯矩乘以γRE=0.75(n<0.15), M=0.75Me={0,9:F2}kN·m用于计算", M);
                ssn.WriteLine(@"抗震计算相当于将作用弯矩乘以$\gamma_{{RE}}=0.75(n<0.15),\ M=0.75M_e={0,9:F2}kN\bullet m$用于计算\\[9pt]",M);

            }
            else
            {
                M = 0.8 * Mem;
                ss.WriteLine(" 抗震计算相当于将作用弯矩乘以γRE=0.8(n≥0.15), M=0.8Me={0,9:F2}kN·m用于计算", M);
                ssn.WriteLine(@"抗震计算相当于将作用弯矩乘以$\gamma_{{RE}}=0.8(n\geq 0.15),\ M=0.8M_e={0,9:F2}kN\bullet m$用于计算\\[9pt]",M);

            }
            
        }


        ssn.Close();
        ss.Close();

        // Returns MAX, which is then used as a total eccentricity in mm: e_a is subtracted from it
        // and the result is divided by the amplification factor.
        Cpjfh.RCCPJFH(IA, IH, KDZ, FCD, FY, NN, AS, out var MAX);

        fsn = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
        ssn = new StreamWriter(fsn, System.Text.Encoding.GetEncoding("GB2312"));
        fs = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
        ss = new StreamWriter(fs);

        var HO = IH - IA;
        // Converts kN·m / kN into mm. For example, M = 150 and N = 1000 give e2 = 150 mm. A zero
        // NN is not guarded here.
        var E1 = (1000.0 * M / NN);
        ssn.WriteLine(@"$e_2=M_2/N={0,9:F2}\times10^3/{1,9:F2}={2,9:F1}mm$\\[9pt]", M, NN, E1);
        // Accidental eccentricity is max(IH/30, 20). IH = 500 gives 16.7, which is raised to 20;
        // IH = 900 gives 30.
        var E2 = IH / 30.0;
        if (E2 < 20.0) E2 = 20.0;
        ssn.WriteLine(@"$e_a=max\{{\frac{{h}}{{30}},\ 20\}}=max\{{\frac{{{0,4}}}{{30}},\ 20\}}={1,7:F1}mm$\\[9pt]", IH, E2);
        var LL0_H = LH0 * 1.0 / IH;
        // Section compression factor 0.5·fc·A/N, capped at 1.0 below. The example values above
        // give 1.404, which is capped to 1.0.
        var ZETAC = 0.5 * FCD * A / (1000.0 * NN);
        ssn.WriteLine(@"$\zeta_c=\frac{{0.5f_cA_c}}{{N}}=\frac{{0.5\times{0,6:F3}\times{1,12:F0} }}{{{2,12:F0} }}={3,10:F3}$"
             , FCD, A, 1000.0 * NN, ZETAC);

        if (ZETAC > 1.0)
        {
            ssn.WriteLine(@"$>1.0$,\ 取$\zeta_c=1.0$\\[9pt]");
            ZETAC = 1.0;
            ss.WriteLine(" ζc=0.5×Fc×Ac/N={0,8:F3}; 取ζc=1.0", 0.5 * FCD * A / (1000.0 * NN));
        }
        else
        {
            ssn.WriteLine(@"\\[9pt]");
            ss.WriteLine(" ζc=0.5×Fc×Ac/N={0,8:F3}", ZETAC);
        }

        ssn.WriteLine(@"$\eta_{ns}=1+\frac{1}{1300(e_2+e_a)/h_0}(\frac{l_c}{h})^2\zeta_c$\\[9pt]");
        // Amplification factor 1 + (l0/h)²·ζc·h0 / (1300(e2+ea)). With l0/h = 10, h0 = 460 and
        // e2+ea = 170: 1 + 100 × 460 / 221000 ≈ 1.208.
        var TITA = 1.0 + LL0_H * LL0_H * ZETAC * HO / (1300.0 * (E1 + E2));
        ssn.WriteLine(@"\indent$=1+\frac{{1}}{{1300\times({0,9:F1}+{1,6:F1})/{2,4}}}(\frac{{{3,7}}}{{{4,4}}})^2\times{5,5:F3}={6,5:F3}$\\[9pt]"
            , E1, E2, IH - IA, LH0, IH, ZETAC, TITA);

        ss.WriteLine(" h0/[1300×(e2+ea)]={0,5:F0}/[1300×({1,9:F2}+{2,6:F2})]={3,7:F5}",
            HO, E1, E2, HO / (1300.0 * (E1 + E2)));

        // Maximum end eccentricity the original column can carry, found by undoing the accidental
        // eccentricity and the amplification from MAX.
        var XX2max = (MAX - E2) / TITA;
        ssn.WriteLine(@"原柱端能承担的最大偏心距$e_{{2max}}=(e_{{max}}-e_a)/\eta_{{ns}}=({0,9:F1}-{1,5:F1})/{2,5:F3}={3,9:F1}mm$\\[9pt]"
            , MAX, E2, TITA, XX2max);

        // Result is in N·mm (N in newtons times mm), which is why it is compared with 1.0E6·M, M
        // being in kN·m.
        var M2max = 1000.0 * NN * XX2max;
        ssn.WriteLine(@"原柱端能承担的最大弯矩$M_{{2max}}=Ne_{{2max}}={0,12:F1}\times{1,9:F1}={2,9:F2}kN\bullet m$\\[9pt]",
                1000 * NN, XX2max, M2max / 1.0E6);


        if (M2max >= 1.0E6 * M)
        {
            ssn.WriteLine(@"$M_{2max}\geq M$,\ 原柱承担力足够，不需要加固！\\[9pt]");
            ss.WriteLine(" M2max≥M, 原柱承担力足够，不需要加固！");
            FFFF = string.Format("M2max≥M, 原柱承担力足够，不需要加固！");
        }
        else
        {
            if (M2max < 1.0E6 * M)
            {
                ssn.WriteLine(@"$M_{2max}< M$,\ 原柱承担力不足，需要加固！\\[9pt]");
                ss.WriteLine(" M2max＜M, 原柱承担力不足，需要加固！");
                FFFF = string.Format("M2max＜M, 原柱承担力不足，需要加固！");
            }
            #region 以下是不足时的加固计算

            ssn.WriteLine(@"加固计算：\\[9pt]");
            ssn.WriteLine(@"1、柱长细比检验\\[9pt]");
            // Same ratio as LL0_H. It is the value compared against both slenderness limits below.
            var DL0_H = LH0 * 1.0 / IH;
            ssn.WriteLine(@"柱长细比,\ $l_0/h={0,6}/{1,5}={2,6:F2}$\\[9pt]", LH0, IH, DL0_H);
            ss.WriteLine(" 柱长细比, Lo/h={0,6}/{1,5}={2,6:F2}", LH0, IH, DL0_H);
            double ddd = epsilonru_k;
            // Characteristic rupture strain taken as 0.5 or 0.7 × FfK/Ef, depending on the fibre
            // code. Example: FfK = 3400 and Ef = 230000 give 0.5 × 3400 / 230000 ≈ 0.007391.
            if (JXW <= 4)
            {
                ddd = 0.5 * FfK / Ef;
                ssn.WriteLine(@"$\epsilon_{{ru,k}}=0.5f_{{fk}}/E_f=0.5\times{0,6:F0}/{1,9:F0}={2,9:F6}$\\[9pt]",
                 FfK, Ef, ddd);
                ss.WriteLine(" εru,k=0.5Ffk/Ef=0.5×{0,6:F0}/{1,9:F0}={2,9:F6}", FfK, Ef, ddd);
            }
            else if (JXW == 5 || JXW == 6)
            {
                ddd = 0.70 * FfK / Ef;
                ssn.WriteLine(@"$\epsilon_{{ru,k}}=0.7f_{{fk}}/E_f=0.7\times{0,6:F0}/{1,9:F0}={2,9:F6}$\\[9pt]",
                  FfK, Ef, ddd);
                ss.WriteLine(" εru,k=0.7Ffk/Ef=0.7×{0,6:F0}/{1,9:F0}={2,9:F6}", FfK, Ef, ddd);
            }
            else
            {
                ss.WriteLine(" 芳纶布、玄武岩纤维布不适用此法！");
                ssn.WriteLine(@"芳纶布、玄武岩纤维布不适用此法！\\[9pt]");
            }
            // Allowed slenderness falls as the strain rises. With ddd = 0.007391 the limit is 12.5
            // − 2.772 ≈ 9.73.
            var DL0_Hr = 12.5 - 375 * ddd;
            ssn.WriteLine(@"允许的柱长细比,\ $[l_0/h]=12.5-375\epsilon_{{ru,k}}=12.5-375\times{0,9:F6}={1,6:F2}$\\[9pt]",
                ddd, DL0_Hr);
            ss.WriteLine(" 允许的柱长细比, [Lo/h]=12.5-375×εru,k=12.5-375×{0,9:F6}={1,6:F2}", ddd, DL0_Hr);
            // When the column is too slender, the whole strengthening calculation is skipped and
            // the verdict records that this method cannot be used.
            if (DL0_H > DL0_Hr)
            {
                ssn.WriteLine(@"$l_0/h＞[l_0/h]$,\ 柱长细比＞允许的柱长细比, 不能用此法加固！\\[9pt]");
                ss.WriteLine(" L0/h＞[L0/h], 柱长细比＞允许的柱长细比, 不能用此法加固！");
                FFFF = string.Format("柱长细比＞允许的柱长细比, 不能用此法加固！");
            }
            else
            {
                ssn.WriteLine(@"$l_0/h\leq [l_0/h]$,\ 柱长细比≤允许的柱长细比, 可以用此法加固！\\[9pt]");
                ss.WriteLine(" L0/h≤[L0/h], 柱长细比≤允许的柱长细比, 可以用此法加固！");
                ssn.WriteLine(@"2、计算复材约束混凝土的轴心抗压强度设计值\\");
                // Radius used as both geometric parameters R and r of the circular section.
                HC = 0.5 * IH;
                ssn.WriteLine(@"几何参数$R=r={0,5}/2={1,6:F0}mm$\\[9pt]", IH, HC);
                ss.WriteLine(" 几何参数R=r={0,5}/2={1,6:F0}mm", IH, HC);
                // Confinement stiffness. Example: 230000 × 0.167 / (20.1 × 250) ≈ 7.644.
                var betaJ = Ef * TF / (FCK * HC);
                ssn.WriteLine(
                    @" 约束刚度参数：$\beta_j=\frac{{E_ft_f}}{{f_{{ck}}R}}=\frac{{{0,9:F0}\times{1,5:F3} }}{{{2,5:F1}\times{3,5:F0} }}={4,9:F3}$\\[9pt]"
                    , Ef, TF, FCK, HC, betaJ);
                ss.WriteLine(" 约束刚度参数：βj=Ef×Tf/(Fck×R)={0,9:F0}×{1,5:F3}/({2,5:F1}×{3,5:F0})={4,9:F3}",
                    Ef, TF, FCK, HC, betaJ);
                ssn.WriteLine(@"约束混凝土柱中纤维布环向极限应变设计值$\epsilon_{ru}$\\[9pt]");
                // Design rupture strain = characteristic strain / (γf·γe). γf is 1.4, and γe
                // depends on the fibre group and on whether JHJ == 1. Example: 0.007391 / 1.4 ≈
                // 0.005279.
                if (JXW <= 4)
                {
                    if (JHJ == 1)
                    {
                        EPSILONU = ddd / (1.4 * 1.0);
                        ssn.WriteLine(
                            @"$\epsilon_{{ru}}=\frac{{\epsilon_{{ru,k}}}}{{\gamma_f \gamma_e}}=\frac{{{0,9:F6} }}{{1.4\times1.0}}={1,9:F6}$\\[9pt]"
                            , ddd, EPSILONU);
                    }
                    else
                    {
                        EPSILONU = ddd / (1.4 * 1.25);
                        ssn.WriteLine(
                            @"$\epsilon_{{ru}}=\frac{{\epsilon_{{ru,k}}}}{{\gamma_f \gamma_e}}=\frac{{{0,9:F6} }}{{1.4\times1.25}}={1,9:F6}$\\[9pt]"
                            , ddd, EPSILONU);
                    }
                }
                else if (5 <= JXW && JXW <= 6)
                {
                    if (JHJ == 1)
                    {
                        EPSILONU = ddd / (1.4 * 1.1);
                        ssn.WriteLine(
                            @"$\epsilon_{{ru}}=\frac{{\epsilon_{{ru,k}}}}{{\gamma_f \gamma_e}}=\frac{{{0,9:F6} }}{{1.4\times1.1}}={1,9:F6}$\\[9pt]"
                            , ddd, EPSILONU);
                    }
                    else
                    {
                        EPSILONU = ddd / (1.4 * 1.4);
                        ssn.WriteLine(
                            @"$\epsilon_{{ru}}=\frac{{\epsilon_{{ru,k}}}}{{\gamma_f \gamma_e}}=\frac{{{0,9:F6} }}{{1.4\times1.4}}={1,9:F6}$\\[9pt]"
                            , ddd, EPSILONU);
                    }
                }
                // 应力截面形状系数,   ksigma
                var KSIGM = 1.0;
                ssn.WriteLine(@"应力截面形状系数：$k_{s\sigma }=1.0$\\[9pt]");
                ssn.WriteLine(@"复材约束混凝土的轴心抗压强度设计值\\[9pt]");
                ss.WriteLine(" 复材约束混凝土的轴心抗压强度设计值");
                // Confined design strength. When betaJ < 6.5 the bracket is negative and FCC drops
                // below FCD; that case is caught later. Example: 3.5 × 38410 / 250 ≈ 537.7, times
                // (1 − 6.5/7.644) ≈ 0.1497, times 0.005279 adds about 0.42, giving 14.3 → about
                // 14.72.
                FCC = FCD + 3.5 * Ef * TF * (KSIGM - 6.5 / betaJ) * EPSILONU / HC;
                ssn.WriteLine(
                    @"$f_{cc}=f_c+3.5\frac{E_ft_f}{R}(k_{s\sigma }-\frac{6.5}{\beta_j})\epsilon_{ru}$\\[9pt]");
                ssn.WriteLine(
                    @"$f_{{cc}}={0,4:F1}+3.5\times\frac{{{1,9:F0}\times{2,6:F3} }}{{{3,5:F0} }}({4,6:F3}-\frac{{6.5}}{{{5,6:F3} }})\times{6,9:F6}={7,7:F2}MPa$\\[9pt]"
                    , FCD, Ef, TF, HC, KSIGM, betaJ, EPSILONU, FCC);
                ss.WriteLine(
                    " Fcc={0,4:F1}+3.5×{1,9:F0}×{2,6:F3}×({3,6:F3}-6.5/{4,6:F3})×{5,9:F6}/{6,5:F0}={7,7:F2}MPa",
                    FCD, Ef, TF, KSIGM, betaJ, EPSILONU, HC, FCC);
                // fcc is capped at 1.75·fc. The capped value is what feeds the capacity rerun and
                // everything after it.
                if (FCC <= 1.75 * FCD)
                {
                    ssn.WriteLine(@"$f_{cc}\leq 1.75f_c$,\ 满足GB50608-2020第5.4.4条要求。\\[9pt]");
                    ss.WriteLine(" Fcc≤1.75Fc, 满足GB50608-2020第5.4.4条要求。");
                }
                else
                {
                    FCC = 1.75 * FCD;
                    ssn.WriteLine(
                        @"$f_{{cc}}>1.75f_c$,\ 按GB50608-2020第5.4.4条取$f_{{cc}}=1.75f_c={0,5:F2}N/mm^2$\\[9pt]",
                            FCC);
                    ss.WriteLine(" Fcc＞1.75Fc, 按GB50608-2020第5.4.4条取Fcc=1.75Fc={0,5:F2}N/mm^2", FCC);
                }
                ssn.Close();
                ss.Close();
                // Reruns the section capacity with fcc in place of fc. This overwrites MAX, so the
                // original column's value is no longer available after this line.
                Scsxwc1.RCCPJFHX(IA, IH, KDZ, FCC, FY, NN, AS, out MAX);
                fsn = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
                ssn = new StreamWriter(fsn, System.Text.Encoding.GetEncoding("GB2312"));
                fs = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
                ss = new StreamWriter(fs);


                ssn.WriteLine(@"确定是否考虑自身挠曲二阶效应\\[9pt]");
                // Slenderness limit below which the own-deflection second-order effect is ignored.
                // With JE1 == JE2 and the example values: 5 × 14.3 / (14.72 × 1.2217) ≈ 3.98.
                var DL0_H0 = (15.0 * (JE2 - JE1) / IH + 5.0) * FCD / (FCC * (1.0 + 30.0 * ddd));
                ssn.WriteLine(
                    @"$[l_0/h]=\frac{{f_c[5+15(e_2-e_1)/h]}}{{f_{{cc}}(1+30\epsilon_{{ru,k}})}}=\frac{{{0,5:F1}\times[5+15\times0/{1,5}]}}{{{2,6:F2}\times(1+30\times{3,9:F6})}}={4,7:F2}$\\[9pt]"
                    , FCD, IH, FCC, ddd, DL0_H0);
                if (DL0_H <= DL0_H0)
                {
                    ssn.WriteLine(@"$l_0/h={0,6:F2}\leq [l_0/h]$,\ 由GB50608-2020第5.4.14条取$\eta=1$\\[9pt]", DL0_H);
                    ss.WriteLine(" L0/h≤[L0/h], 由GB50608-2020第5.4.14条取η=1");
                    ETA = 1;
                }
                else
                {
                    ssn.WriteLine(@"$l_0/h={0,6:F2}>[l_0/h]$,\ 按GB50608-2020第5.4.14条计算$\eta$\\[9pt]", DL0_H);
                    // ZETAC is reused here to hold ζ1 = 0.8·fcc·A/N. It is capped at 1.0, and the
                    // uncapped value is what the summary line prints.
                    ZETAC = 0.8 * FCC * A / (1000.0 * NN);
                    ssn.WriteLine(@"$\zeta_1=0.8f_{{cc}}A/N=0.8\times{0,7:F2}\times{1,12:F0}/{2,12:F1}={3,7:F3}$"
                        , FCC, A, 1000.0 * NN, ZETAC);
                    if(ZETAC> 1)
                    {
                        ssn.WriteLine(@"$>1.0$,\ 取$\zeta_1=1.0$\\[9pt]");
                        ss.WriteLine(" ζ1=0.8×Fcc×A/N=0.8×{0,7:F2}×{1,11:F1}/{2,12:F1}={3,7:F3}, 取ζ1=1.0",  FCC, A, 1000.0 * NN, ZETAC);
                        ZETAC = 1;
                    }
                    else
                    {
                        ssn.WriteLine(@"\\[9pt]");
                        ss.WriteLine(" ζ1=0.8×Fcc×A/N=0.8×{0,7:F2}×{1,11:F1}/{2,12:F1}={3,7:F3}", FCC, A, 1000.0 * NN, ZETAC);
                    }
                    
                    // ζ2 falls linearly with l0/h and is capped only from above at 1.0. No lower
                    // bound is applied.
                    TIT = 1.15 + 30.0 * EPSILONU - (0.01 + 6.0 * EPSILONU) * DL0_H;
                    ssn.WriteLine(
                        @"$\zeta_2=(1.15+30\epsilon_{{ru}})-(0.01+6\epsilon_{{ru}})l_0/h=1.15+30\times{0,9:F6}-(0.01+6\times{1,9:F6})\times{2,7}/{3,5}={4,7:F3}$\\[9pt]"
                        , EPSILONU, EPSILONU, LH0, IH, TIT);
                    ss.WriteLine(" ζ2=(1.15+30εru)-(0.01+6εru)L0/h={0,7:F3}", TIT);
                   
                    if (TIT > 1)
                    {
                        ss.WriteLine(" ζ2>1.0, 取 ζ2=1.0");
                        ssn.WriteLine(@"$\zeta_2>1.0$,\ 取$\zeta_2=1.0$\\[9pt]");
                        TIT = 1;
                    }
                    // Ultimate compressive strain of the confined concrete, with the shape factor
                    // k_sε taken as 1 as the printout shows.
                    var ECCU = 0.0033 + 0.6 * Math.Pow(betaJ, 0.8) * Math.Pow(EPSILONU, 1.45);
                    ssn.WriteLine(
                        @"由式(5.4.6-1),\ $\epsilon_{{ccu}}=0.0033+0.6k_{{s\epsilon}}\beta_j^{{0.8}}\epsilon_{{ru}}^{{1.45}}=0.0033+0.6\times1\times{0,6:F3}^{{0.8}}\times{1,9:F6}^{{1.45}}={2,9:F6}$\\[9pt]"
                        , betaJ, EPSILONU, ECCU);
                    ss.WriteLine(" 由式(5.4.6-1), εccu=0.0033+0.6k_{{sε}}βj^{{0.8}}εru^{{1.45}}={0,9:F6}", ECCU);
                    // The initial eccentricity reuses e2 + ea. If KDZ == 1, e2 was computed from
                    // the seismically reduced moment.
                    var E0_H = E1 + E2;
                    // Amplification factor for the strengthened column. It grows with h0, (l0/h)²,
                    // ζ1 and ζ2, and shrinks as the eccentricity grows.
                    ETA = 1.0 + (1.25 * ECCU + 0.0017) * HO * DL0_H * DL0_H * ZETAC * TIT / (8.3 * E0_H);
                    ssn.WriteLine(
                        @"$\eta=1+\frac{{1.25\epsilon_{{ccu}}+0.0017}}{{8.3e_i}}h_0(\frac{{l_0}}{{h}})^2\zeta_1\zeta_2=1+\frac{{1.25\times{0,9:F6}+0.0017}}{{8.3\times{1,7:F1} }}\times{2,5}\times(\frac{{{3,7}}}{{{4,6}}})^2\times{5,6:F3}\times{6,6:F3}={7,6:F3}$\\[9pt]"
                        , ECCU, E0_H, (IH - IA), LH0, IH, ZETAC, TIT, ETA);
                    ss.WriteLine(
                        " η=1+{{1.25×εccu+0.0017}}/{{8.3ei}}×H0×(L0/h)^2×ζ1×ζ2={0,6:F3}",
                        ETA);
                }

                // ETA is either the 1 set in the short-column branch or the value computed just
                // above.
                XX2max = (MAX - E2) / ETA;
                ssn.WriteLine(
                    @"加固后柱端能承担的最大偏心距$e_{{2max}}=(e_{{max}}-e_a)/\eta=({0,9:F1}-{1,5:F1})/{2,5:F3}={3,9:F1}mm$\\[9pt]"
                    , MAX, E2, ETA, XX2max);
                ss.WriteLine(
                    " 加固后柱端能承担的最大偏心距e_{{2max}}=(e_{{max}}-e_a)/η=({0,9:F1}-{1,5:F1})/{2,5:F3}={3,9:F1}mm"
                    , MAX, E2, ETA, XX2max);
                M2max = 1000.0 * NN * XX2max;
                ssn.WriteLine(
                    @"加固后柱端能承担的最大弯矩$M_{{2max}}=Ne_{{2max}}={0,12:F1}\times{1,9:F1}={2,9:F2}kN\bullet m$\\[9pt]"
                    , 1000 * NN, XX2max, M2max / 1.0E6);
                ss.WriteLine(
                    " 加固后柱端能承担的最大弯矩M_{{2max}}=Ne_{{2max}}={0,12:F1}×{1,9:F1}={2,9:F2}kN·m",
                    1000 * NN, XX2max, M2max / 1.0E6);
                if (M2max >= 1.0E6 * M)
                {
                    ssn.WriteLine(@"$M_{2max}\geq M$,\ 加固后柱承担力足够！\\[9pt]");
                    ss.WriteLine(" M2max≥M, 加固后柱承担力足够！");
                    FFFF = string.Format("M2max={0,9:F2}kN·m≥M, 加固后柱承担力足够！", M2max / 1.0E6);
                }
                else
                {
                    ssn.WriteLine(@"$M_{2max}< M$,\ 加固后柱承担力不足，需继续加固！\\[9pt]");
                    ss.WriteLine(" M2max＜M, 加固后柱承担力不足，需继续加固！");
                    FFFF = string.Format("M2max={0,9:F2}kN·m＜M, 加固后柱承担力不足！", M2max / 1.0E6);
                }
                // This check runs after the moment verdict and overwrites it, so weak confinement
                // is reported even when the moment check passed.
                if (FCC <= FCD)
                {
                    ss.WriteLine(" Fcc＜Fc, 纤维约束太弱，没有效果。");
                    ssn.WriteLine(@"$f_{cc}< f_c$,\ 纤维约束太弱，没有效果。\\[9pt]");
                    FFFF = string.Format("Fcc＜Fc, 纤维约束太弱，没有效果。");
                }
                else
                {
                    ss.WriteLine(" 平面外按轴心受压柱承载力复核");
                    ssn.WriteLine("平面外按轴心受压柱承载力复核" + @"\\[9pt]");
                    // Stability factor looked up from the effective length over diameter, both
                    // taken as doubles here.
                    var phic = Bccgpdlg.GETPHIC(LH0 / TIT0);
                    var EPSIN = FY;
                    // The compressive steel strength is capped at 400 N/mm², so the 435 grade is
                    // reduced here.
                    if (EPSIN > 400) EPSIN = 400;
                    // Axial capacity in N: 0.9φ(fcc·A + fy'·As). It is compared below with the
                    // applied force converted from kN.
                    var NU = 0.9 * phic * (FCC * A + EPSIN * AS);
                    ss.WriteLine(" N=0.9φ[Fcc×Ac+Fy×As]");
                    ss.WriteLine("  =0.9×{0,5:F3}×({1,5:F2}×{2,12:F0}+{3,4:F0}×{4,9:F1})={5,11:F2}kN",
                        phic, FCC, A, EPSIN, AS, NU/1000);
                    ssn.WriteLine(
                        @"$N_u=0.9\varphi(f_{{cc}}A+f'_yA'_s)=0.9\times{0,5:F3}\times({1,4:F1}\times{2,9:F0}+{3,4:F0}\times{4,12:F1})={5,11:F2}\ kN$\\[9pt]",
                        phic, FCC, A, EPSIN, AS, NU / 1000);
                    if (NU >= 1000 * NN)
                    {
                        ssn.WriteLine(@"轴心受压承载力$N_u\geq N$满足要求。\\[9pt]");
                        ss.WriteLine(" 轴心受压承载力Nu≥N满足要求。");
                    }
                    else
                    {
                        ssn.WriteLine(@"平面外轴心受压承载力$N_u< N$不满足要求！\\[9pt]");
                        ss.WriteLine(" 平面外轴心受压承载力Nu＜N不满足要求！");
                        // On failure this overwrites the moment verdict. The stored text keeps the
                        // TeX line-break suffix.
                        FFFF = string.Format(
                                @"平面外轴心受压承载力Nu＜N不满足要求！\\[9pt]");
                    }
                }
               

                #endregion
            }
        }
        // The verdict is stored for other code to read. It is the last FFFF assigned on whichever
        // path was taken.
        StaticParameter.TXT = FFFF;
        // Written on every path, so the TeX document is always closed after the report body.
        ssn.WriteLine(@"\end{document}");
        ssn.Close();
        ss.Close();
    }
}

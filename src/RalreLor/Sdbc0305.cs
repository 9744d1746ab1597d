/*
 * Checks a reinforced-concrete column for large-eccentric compression, first as built and then
 * with bonded fibre sheets, and writes every formula with its numbers into a LaTeX report and a
 * plain-text summary. SDBC0305 writes the header and figure, calls INOUTINFO to print the inputs
 * and fetch steel and fibre properties, and then works through four checks in order: out-of-plane
 * capacity, in-plane capacity of the original section, the stage-one lagging strain of the cracked
 * section, and the strengthened capacity solved from a cubic. Both writers are closed before each
 * external call and reopened in append mode after it. Every exit reaches the XX1 label, which
 * stores a one-line result in StaticParameter.TXT.
 */
using System;
using System.IO;
using System.Text;
namespace RalreLor
{
    /// <summary>
    /// Holds only static members. SDBC0305 is the entry point and calls INOUTINFO once, before it
    /// opens its own writers.
    /// </summary>
    public class Sdbc0305
    {
        /// <summary>
        /// Checks a large-eccentric column, first as built and then with bonded fibre sheets, and
        /// appends the steps to temp9.tex (GB2312) as a typeset report and to text8.tex as a short
        /// summary. Lengths are in mm, ZD1/ZD2 in kN and XM1/XM2 in kN·m. Forces computed here are
        /// in N, so ZD2 is scaled by 1000 to compare them. Every path ends at XX1, which closes the
        /// report and stores the summary in StaticParameter.TXT.
        /// </summary>
        public static void SDBC0305(string NMGJ, int IA, int IAB, int IB, int IH, int IC0, int IS0, int KZY, int ISF, int JBF, int LH0, int NF, double GAM0, double AS, double ASB, double TF, double ZD1, double ZD2, double XM1, double XM2)
        {
            // Section width and height as doubles, for the floating-point formulas below. IB and
            // IH stay integers and are still used directly in several expressions.
            double bw = (double)IB;
            double hw = (double)IH;
            // The value from GETES is later divided by Ec to give alpha and is printed as E_s, so
            // it serves as the steel modulus.
            double fyk = (double)Rallaren0.GETES(IS0);
            // Effective depth as an integer, h0 = h − a_s. For example 600 − 40 = 560 mm.
            int h0 = IH - IA;
            int FCD2 = IC0;
            // Printed later as f_cd, the concrete design strength for grade IC0.
            double fsd = Rallaren0.GETFCD(FCD2);
            double ec = Rcmdefle.GETEC(FCD2);
            // bh0 is the smaller of b and h and is the divisor for the slenderness ratio used in
            // the out-of-plane check.
            double bh0 = bw;
            if (hw < bh0)
                bh0 = hw;
            // This is the gross concrete area b×h in mm², not a steel area. The reinforcement
            // areas arrive separately in AS and ASB.
            double As = (double)IB * (double)IH;
            //CJJ 239-2016
            double xib = 0.0;
            // xib is printed as β in the strain-compatibility cubic. It is 0.80 up to C50 and 0.74
            // from C80, and linear in between. For example C60 gives 0.80 − 0.06×10/30 = 0.78.
            if (FCD2 <= 50)
                xib = 0.80;
            else if (FCD2 >= 80)
                xib = 0.74;
            else
                xib = 0.80 - 0.06 * ((double)FCD2 - 50.0) / 30.0;
            // CKMAX supplies the limiting ratio printed as ξ_b. The first-stage check compares
            // x/h0 against it.
            double I_ksi = Rcmbm.CKMAX(FCD2, IS0);
            //再来计算时间写入文件
            DateTime dt = new DateTime();
            // Only the year, month and day of the current time are passed on, to stamp the report
            // header.
            dt = DateTime.Now;
            int MA = dt.Year;
            int MM = dt.Month;
            int MB = dt.Day;
            string sjc2 = "粘纤维大偏压柱承载力复核";
            Swritex.TEXHEADD(MA, MM, MB, StaticParameter.KEYID, StaticParameter.NMGJ, sjc2);
            // Must run before INOUTINFO so that the header and figure come ahead of the input
            // section in temp9.tex.
            Swritex.TEXFIGCG(307, 4, IB, IH);

            // INOUTINFO opens and closes its own writers and truncates text8.tex. For that reason
            // it has to finish before the two writers below are opened in append mode. Of its
            // outputs, this method uses FY0 (steel strength), EF (fibre modulus) and FFB (the
            // fibre strength that gives ε_fu).
            INOUTINFO(IA, IAB, IB, IH, IC0, IS0, ISF, JBF, 307, LH0, NF, AS, ASB, out double EF, out double EPSF, out double EPSMAX, fsd, out double FFB, out double FFS, out double FY0, GAM0, TF, XM1, XM2, ZD1, ZD2);
            FileStream fs = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));
            FileStream fs1 = new FileStream("text8.tex", FileMode.Append, FileAccess.Write);
            StreamWriter m1 = new StreamWriter(fs1);
            sw.WriteLine("六、计算\\\\");
            sw.WriteLine("1、原构件受压弯承载力复核\\\\[9pt]");
            sw.WriteLine("$h_0=h-a={0,4}-{1,3}={2,7:F1}mm$\\\\[9pt]", IH, IA, (double)h0);
            // Modular ratio α_Es = Es/Ec. It scales the steel areas in every transformed-section
            // property below.
            double alpha = fyk / ec;
            sw.WriteLine("$\\alpha_{{Es}}=E_s/E_c={0,9:F0}/{1,9:F0}={2,7:F3}$\\\\[9pt]", fyk, ec, alpha);
            sw.WriteLine("(1)垂直于弯矩作用平面的柱正截面承载力验算\\\\[9pt]");
            // The slenderness ratio uses the smaller side. For example LH0 = 6000 with a 400×600
            // section gives 15.0, which GETRPHI turns into the stability factor φ.
            double fai = (double)LH0 / bh0;
            double phi = Recpj1.GETRPHI(1, 1, fai);
            sw.WriteLine("长细比$l_0/b_2={0,7}/{1,4}={2,6:F1},\\ \\varphi={3,5:F3}$\\\\[9pt]", LH0, IB, fai, phi);
            m1.WriteLine(" L0/b2={0,7:F2}; φ={1,7:F4}", fai, phi);
            // Out-of-plane capacity in N: 0.9φ(fcd·Ac + fy0·(As + A's)). For example φ = 0.9, fcd
            // = 13.8, Ac = 240000, fy0 = 330 and steel 2000 mm² give 0.81×(3312000 + 660000) ≈
            // 3217 kN.
            double NDX2 = 0.9 * phi * (fsd * As + FY0 * (AS + ASB));
            m1.WriteLine(" Nu=0.9φ[Fc×Ac+Fy0×(As1+A's1)]={0,9:F1}kN", NDX2 / 1000.0);
            sw.WriteLine("$N_u=0.9\\varphi[f_{cd1}A_{c1}+f'_{sd1}A'_{s1}]$\\\\[9pt]");
            sw.WriteLine("\\indent$=0.9\\times{0,5:F3}\\times[{1,4:F1}\\times{2,9:F0}+{3,4:F0}\\times{4,7:F1}]={5,8:F2}kN$\\\\[9pt]", phi, fsd, As, FY0, AS + ASB, NDX2 / 1000.0);
            string sjc = string.Format("φ={0,5:F3}; Nu={1,8:F2}kN", phi, NDX2 / 1000.0);
            // Provisional summary. It is overwritten on every path before XX1 writes it out again.
            StaticParameter.TXT = sjc;
            // ZD2 is in kN and NDX2 in N, so ZD2 is multiplied by 1000. If this check fails, the
            // method stops, because no in-plane check is made.
            if (NDX2 >= GAM0 * ZD2 * 1000.0)
            {
                m1.WriteLine(" Nu≥γ0×Nd2, 满足弯矩平面外承载力要求。");
                sw.WriteLine("$N_u\\geq \\gamma_0N$,\\ 满足弯矩平面外承载力要求。\\\\[9pt]");
            }
            else
            {
                sw.WriteLine("$N_u<\\gamma_0N_{d2}$,\\ 不满足垂直于弯矩作用平面的承载力要求。\\\\[9pt]");
                m1.WriteLine(" Nu<γ0×Nd2, 不满足弯矩平面外承载力要求。");
                sjc = string.Format(" Nu<γ0×Nd2, 不满足弯矩平面外承载力要求。");
                goto XX1;
            }
            sw.WriteLine("（2）弯矩作用平面内的承载力复核\\\\[9pt]");
            //原构件偏心距e0
            double E0 = 1000.0 * XM2 / ZD2;
            m1.WriteLine(" e0=M2/N2={0,8:F2}×10^6/{1,9:F0}={2,6:F1}mm", XM2, (1000d * ZD2), E0);
            sw.WriteLine("$e_0=\\frac{{M_2}}{{N_2}}=\\frac{{{0,8:F2}\\times10^6}}{{{1,9:F0} }}={2,6:F1}mm$\\\\[9pt]", XM2, (1000d * ZD2), E0);
            //求偏心矩增大系数ηs
            //（1）偏心矩增大系数计算
            sw.WriteLine("①偏心距增大系数计算\\\\[9pt]");
            // Eccentricity factor capped at 1.0. For example 0.2 + 2.7×300/560 = 1.646, so ζ1 is
            // taken as 1.0.
            double ZETA1 = 0.2 + 2.70 * E0 / h0;
            if (ZETA1 <= 1.0)
            {
                m1.WriteLine(" ζ1=0.2+2.7e0/h0=0.2+2.7×{0,8:F1}/{1,8:F1}={2,7:F2}", E0, (double)h0, (0.2 + 2.7 * E0 / h0));
                sw.WriteLine("$\\zeta_1=0.2+2.7e_0/h_{{0}}=0.2+2.7\\times{0,8:F1}/{1,8:F1}={2,7:F2}$\\\\[9pt]", E0, (double)h0, (0.2 + 2.7 * E0 / h0));
            }
            else
            {
                ZETA1 = 1.0;
                m1.WriteLine(" ζ1=0.2+2.7e0/h0=0.2+2.7×{0,8:F1}/{1,8:F1}={2,7:F2}>1,取ζ1=1.0", E0, (double)h0, (0.2 + 2.7 * E0 / h0));
                sw.WriteLine("$\\zeta_1=0.2+2.7e_0/h_{{0}}=0.2+2.7\\times{0,8:F1}/{1,8:F1}={2,7:F2}>1$,取$\\zeta_1=1.0$\\\\[9pt]", E0, (double)h0, (0.2 + 2.7 * E0 / h0));
            }
            // The slenderness factor is capped at 1.0 in the else branch. For example 1.15 −
            // 0.01×6000/600 = 1.05, so ζ2 becomes 1.0, while the report line still shows 1.05 > 1.
            double ZETA = 1.15 - 0.01 * LH0 / IH;
            if (ZETA <= 1.0)
            {
                m1.WriteLine(" ζ2=1.15-0.01×l_0/h=1.15-0.01×{0,7}/{1,4}={2,7:F2}", LH0, IH, ZETA);
                sw.WriteLine("$\\zeta_2=1.15-0.01l_0/h=1.15-0.01\\times{0,7}/{1,4}={2,7:F2}$\\\\[9pt]", LH0, IH, ZETA);
            }
            else
            {
                m1.WriteLine(" ζ2=1.15-0.01×l_0/h=1.15-0.01×{0,7}/{1,4}={2,7:F2}>1,取ζ2=1.0", LH0, IH, ZETA);
                sw.WriteLine("$\\zeta_2=1.15-0.01l_0/h=1.15-0.01\\times{0,7}/{1,4}={2,7:F2}>1$,取$\\zeta_2=1.0$\\\\[9pt]", LH0, IH, ZETA);
                ZETA = 1.0;
            }
            sw.WriteLine("$\\eta=1+\\frac{1}{1300e_0/h_{0}}(\\frac{l_0}{h})^2\\zeta_1\\zeta_2$\\\\[9pt]");

            double FAII = (double)LH0 / (double)IH;//长细比
            // Magnifier η = 1 + (l0/h)²ζ1ζ2·h0/(1300e0). With l0/h = 10, ζ1 = ζ2 = 1, h0 = 560 and
            // e0 = 300 this gives 1 + 100×560/390000 ≈ 1.144.
            double ETHA = 1.0 + Math.Pow(FAII, 2.0) * ZETA1 * ZETA * (double)h0 / (1300.0 * E0);
            sw.WriteLine("$=1+\\frac{{1}}{{1300\\times{0,7:F1}/{1,7:F1} }}(\\frac{{{2,7}}}{{{3,4}}})^2\\times{4,5:F2}\\times{5,5:F2}={6,5:F3}$\\\\[9pt]", E0, h0, LH0, IH, ZETA1, ZETA, ETHA);
            m1.WriteLine(" η=1+1/{{1300×e0/h0}}×(l0/h)^2×ζ1×ζ2={0,5:F3}", ETHA);
            //（2）初步判定偏心受压类型
            sw.WriteLine("②大小偏心初步判定\\\\[9pt]");
            // ηe0 decides the provisional type. For example 1.144×300 = 343.2 mm exceeds 0.3×560 =
            // 168 mm, so the section is provisionally large-eccentric.
            double ET1 = ETHA * E0;
            if (ET1 > 0.3 * (double)h0)
            {
                m1.WriteLine(" ②大小偏心初步判定,η×e0={0,5:F3}×{1,7:F1}={2,8:F1}mm>0.3h0=0.3×{3,7:F1}={4,7:F1}mm", ETHA, E0, ET1, (double)h0, 0.3 * (double)h0);
                sw.WriteLine("$\\eta e_0={0,5:F3}\\times{1,7:F1}={2,8:F1}mm>0.3h_{{0}}=0.3\\times{3,7:F1}={4,7:F1}mm$\\\\[9pt]", ETHA, E0, ET1, (double)h0, 0.3 * (double)h0);
                sw.WriteLine("初步判定为大偏心受压。\\\\[9pt]");
            }
            else
            {
                m1.WriteLine(" ②大小偏心初步判定,η×e0={0,5:F3}×{1,7:F1}={2,8:F1}mm≤0.3h0=0.3×{3,7:F1}={4,7:F1}mm", ETHA, E0, ET1, (double)h0, 0.3 * (double)h0);
                sw.WriteLine("$\\eta e_0={0,5:F3}\\times{1,7:F1}={2,8:F1}mm\\leq 0.3h_{{0}}=0.3\\times{3,7:F1}={4,7:F1}mm$\\\\[9pt]", ETHA, E0, ET1, (double)h0, 0.3 * (double)h0);
                sw.WriteLine("初步判定为小偏心受压。\\\\[9pt]");
            }
            //（3）求受压区高度x，求出Es和Es'
            sw.WriteLine("③混凝土受压区高度$x$计算\\\\[9pt]");
            // IH / 2 is integer division, so an odd height loses its half millimetre. With ηe0 =
            // 343.2, h = 600 and a = 40, es = 603.2 mm.
            double es = ET1 + IH / 2 - IA;

            sw.WriteLine("由CJJ/T239-2016式(5.3.2-5),\\ \\\\[9pt]");
            double X = (double)IB * hw;
            m1.WriteLine(" Ac={0,9:F0} mm^2; Nd2={1,10:F2} kN", X, ZD2);
            m1.WriteLine(" es=e0-h/2+a={0,6:F1}-{1,4}/2+{2,4}={3,7:F1}mm", E0, IH, IA, es);
            sw.WriteLine("$e_s=\\eta e_0+h/2-a_{{s}}={0,7:F1}+{1,4}/2-{2,3}={3,8:F1}mm$\\\\[9pt]", ET1, IH, IA, es);
            // e's is measured to the compression steel. With the same numbers and a's = 40 it is
            // 343.2 − 300 + 40 = 83.2 mm. This value is reused in both the original and the
            // strengthened moment equations.
            double es1 = ET1 - IH / 2 + IAB;
            m1.WriteLine(" e's=η×e0-h/2+a's={0,6:F1}-{1,4}/2+{2,4}={3,8:F1}mm", ET1, IH, IAB, es1);
            sw.WriteLine("$e'_s=\\eta e_0-h/2+a'_{{s}}={0,7:F1}-{1,4}/2+{2,3}={3,8:F1}mm$\\\\[9pt]", ET1, IH, IAB, es1);
            // The small-eccentric branch of this test reports that fibre strengthening cannot be
            // used, and it jumps to XX1.
            if (ET1 > 0.3 * h0)
            {
                m1.WriteLine(" 假设构件为大偏心受压构件，对γ0×Nd作用点取矩得：");
                sw.WriteLine("假设构件为大偏心受压构件，对$\\gamma_0N_d$作用点取矩得：\\\\[9pt]");
                m1.WriteLine(" Fcd×b×x×(es-h0+x/2)=Fsd×As×es-F'sd×A's×e's");
                sw.WriteLine("$f_{cd}bx(e_s-h_0+x/2)=f_{sd}A_se_s-f'_{sd}A'_se'_s$\\\\[9pt]");
                sw.WriteLine("代入数据，即：\\\\[9pt]");
                sw.WriteLine("${0,4:F1}\\times{1,4}x({2,8:F1}-{3,4}+x/2)={4,4:F0}\\times({5,8:F1}\\times{6,7:F1}-{7,8:F1}\\times{8,8:F1})$\\\\[9pt]", fsd, IB, es, IH - IA, FY0, AS, es, ASB, es1);
                // Taking moments about the axial force gives the quadratic (fcd·b/2)x² + fcd·b·(es
                // − h0)x − fy0(As·es − A's·e's) = 0. The larger root is kept. A negative
                // discriminant makes Math.Sqrt return NaN. Every later comparison with NaN is then
                // false, so control falls past this block to step (2).
                double aa = fsd * IB / 2.0;
                double bb = fsd * IB * (es - (double)h0);
                double cc = (-1.0) * FY0 * (AS * es - ASB * es1);
                double hk = (-bb + Math.Sqrt(bb * bb - 4.0 * aa * cc)) / (2.0 * aa);
                sw.WriteLine("解方程得$x={0,8:F1}mm$\\\\[9pt]", hk);
                double aa12 = hk / (double)h0;
                // Only when ξ = x/h0 is within ξb does this block check capacity and, on failure,
                // raise η for strengthening. If ξ exceeds ξb, nothing is written here and η keeps
                // its unmodified value.
                if (aa12 <= I_ksi)
                {
                    m1.WriteLine(" ξ=x/h0={0,8:F1}/{1,4}={2,8:F3}≤ξb={3,5:F3}属于大偏心受压", hk, IH - IA, aa12, I_ksi);
                    sw.WriteLine("$\\xi=x/h_0={0,8:F1}/{1,4}={2,8:F3}\\leq \\xi_b={3,5:F3}$属于大偏心受压\\\\[9pt]", hk, IH - IA, aa12, I_ksi);
                    //（4）求Nu或判定是否满足加固要求
                    sw.WriteLine("④承载力验算\\\\[9pt]");
                    // When x < 2a's, the compression steel is not at yield. In that case capacity
                    // comes from moments about the compression steel, Nu = fy0·As·(h0 − a's)/e's,
                    // instead of the force balance below.
                    if (hk < (2.0 * (double)IAB))
                    {
                        m1.WriteLine(" x<2a's取x=2a's={0,3}mm", IAB + IAB);
                        sw.WriteLine("$x<2a'_s$取$x=2a'_s={0,3}mm$\\\\[9pt]", IAB + IAB);
                        double M2 = FY0 * AS * ((double)(h0 - IAB)) / es1;
                        sw.WriteLine("$N_u=\\frac{{f_{{sd}}A_s(h_0-a'_s)}}{{e'_s}}=\\frac{{{0,4:F0}\\times{1,8:F1}\\times({2,4}-{3,3})}}{{{4,8:F1} }}={5,12:F0}N$\\\\[9pt]", FY0, AS, h0, IAB, es1, M2);
                        NDX2 = M2;
                    }
                    else
                    {
                        sw.WriteLine("$N_u=f_{cd}bx+f'_{sd}A'_s-f_{sd}A_s$\\\\[9pt]");
                        // Force balance in N: concrete block plus compression steel minus tension
                        // steel, with the same fy0 used for both steels.
                        double M3 = fsd * IB * hk + FY0 * (ASB - AS);
                        sw.WriteLine("$={0,8:F1}\\times{1,4}\\times{2,8:F1}+{3,4:F0}\\times{4,8:F1}-{5,4:F0}\\times{6,8:F1}={7,12:F0}N$\\\\[9pt]", fsd, IB, hk, FY0, ASB, FY0, AS, M3);
                        NDX2 = M3;
                    }
                    // If the original section already suffices, the summary reports the result in
                    // kN and control skips every strengthening step.
                    if (NDX2 >= GAM0 * ZD2 * 1000.0)
                    {
                        m1.WriteLine(" Nu≥γ0×Nd={0,3:F1}×{1,8:F1}={2,8:F1},满足要求，可不加固。", GAM0, ZD2, GAM0 * ZD2);
                        sw.WriteLine("$N_u\\geq \\gamma_0N_d={0,3:F1}\\times{1,8:F1}={2,8:F1}\\ ,$满足要求，可不加固。\\\\[9pt]", GAM0, ZD2, GAM0 * ZD2);
                        sjc = string.Format("Nu={0,8:F1}kN≥γ0×Nd={1,8:F1}满足要求，可不加固。", 0.001 * NDX2, GAM0 * ZD2);
                        goto XX1;
                    }
                    else
                        sw.WriteLine("$N_u<\\gamma_0N_d={0,3:F1}\\times{1,8:F1}={2,8:F1}kN,\\ $不满足要求，需要加固。\\\\[9pt]", GAM0, ZD2, GAM0 * ZD2);
                    sw.WriteLine("2) 加固后承载力验算\\\\[9pt]");
                    sw.WriteLine("(1) 滞后应变$\\epsilon_{p1}$计算\\\\[9pt]");
                    sw.WriteLine("①偏心距增大系数$\\eta$计算\\\\[9pt]");
                    //计算公式(5.3.3-1)
                    sw.WriteLine("因是非对称加固，$\\psi_q=1.2$,\\ 且近似取$h_{00}=h_0$,\\ 按照CJJ/T239-2016公式(5.3.3-1)\\\\[9pt]");
                    sw.WriteLine("$\\eta=[1+\\frac{{1}}{{1300e_0/h_{{0}}}}(\\frac{{l_0}}{{h}})^2\\zeta_1\\zeta_2]\\psi_q={0,6:F3}\\times1.2={1,6:F3}$\\\\[9pt]", ETHA, 1.2 * ETHA);
                    // ψq = 1.2 is applied to the value of η that is already held. This scaled η is
                    // the one used in the cracked-section stress and in the final large/small
                    // test.
                    ETHA = 1.2 * ETHA;
                    m1.WriteLine(" η=[1+1/{{1300e_0/h00}}×(l_0/h2)^2ζ1ζ2]ψ_q={0,5:F3}", ETHA);
                }
            }
            else
            {
                if (ET1 <= 0.3 * h0)
                {
                    sw.WriteLine("构件为小偏心受压，不能采用粘纤维加固法\\\\[9pt]");
                    m1.WriteLine(" 构件为小偏心受压，不能采用粘纤维加固法");
                    sjc = string.Format("构件为小偏心受压，不能采用粘纤维加固法");
                    goto XX1;
                }
            }
            sw.WriteLine("(2)判断加固前构件的大小偏心\\\\[9pt]");
            sw.WriteLine("构件全截面换算截面面积\\\\[9pt]");
            sw.WriteLine("$A_0=bh+(\\alpha_{Es}-1)(A_s+A'_s)$\\\\[9pt]");
            // Transformed gross area, with each steel area counted as (α − 1) extra concrete,
            // because the concrete at the bar is already part of b·h.
            double A0 = IB * IH + (alpha - 1.0) * (AS + ASB);
            sw.WriteLine("$={0,4}\\times{1,4}+({2,5:F3}-1)\\times({3,8:F1}+{4,8:F1})={5,12:F0}mm^2$\\\\[9pt]", IB, IH, alpha, AS, ASB, A0);
            m1.WriteLine(" 全截面换算截面面积A0=bh+(-1)(As+A's)={0,12:F0}mm^2", A0);
            sw.WriteLine("构件截面受压较大边至换算截面重心轴的距离\\\\[9pt]");
            sw.WriteLine("$y'=\\frac{0.5bh^2+(\\alpha_{Es}-1)[A'_sa'_s+A_s(h-a_s)]}{A_0}$\\\\[9pt]");
            // y' is the first moment of the transformed section about the compressed edge, divided
            // by A0. It places the centroid that I0, the core distance and the new e0 all refer
            // to.
            double Y0 = (0.5 * (double)IB * (double)IH * (double)IH + (alpha - 1.0) * (ASB * IAB + AS * (double)(IH - IA))) / A0;
            sw.WriteLine("$=\\frac{{0.5\\times{0,4}\\times{1,4}^2+({2,5:F3}-1)\\times[{3,8:F1}\\times{4,4}+{5,8:F1}\\times({6,4}-{7,3})]}}{{{8,12:F0} }}={9,8:F1}mm$\\\\[9pt]", IB, IH, alpha, ASB, IAB, AS, IH, IA, A0, Y0);
            m1.WriteLine(" y'={{0.5×b×h^2+(αEs-1)×[A's×a's+As×(h-as)]}}/A0={0,8:F1}mm", Y0);
            sw.WriteLine("构件截面受压较小边(或受拉边)至换算截面重心轴的距离\\\\[9pt]");
            double Y1 = (double)IH - Y0;
            sw.WriteLine("$y=h-y'={0,4}-{1,8:F1}={2,8:F1}mm$\\\\[9pt]", IH, Y0, Y1);
            sw.WriteLine("构件全截面换算截面对换算截面重心轴的惯性矩\\\\[9pt]");
            sw.WriteLine("$I_0=b(y^{0,3}+y^3)/3+(\\alpha_{Es}-1)[A'_s(y'-a'_s)^2+A_s(y-a_s)^2]$\\\\[9pt]");
            // Inertia of the gross transformed section about its centroid. The concrete is taken
            // as two rectangles on either side of the axis, b·(y³ + y'³)/3, and each steel term is
            // added at its distance from the axis.
            double I0 = IB * (Math.Pow(Y1, 3.0) + Math.Pow(Y0, 3.0)) / 3.0 + (alpha - 1.0) * (ASB * Math.Pow(Y0 - IAB, 2.0) + AS * Math.Pow(Y1 - IA, 2.0));
            sw.WriteLine("$={0,4}\\times({1,7:F1}^3+{2,7:F1}^3)/3$\\\\[9pt]", IB, Y1, Y0);
            sw.WriteLine("$+({0,5:F3}-1)[{1,8:F1}\\times({2,7:F1}-{3,3})^2+{4,8:F1}\\times({5,7:F1}-{6,3})^2]={7,7:F2}\\times10^9mm^4$\\\\[9pt]", alpha, ASB, Y0, IAB, AS, Y1, IA, I0 / 1000000000.0);
            sw.WriteLine("截面核心距\\\\[9pt]");
            // Core distance a = I0/(A0·y'). The section is treated as cracked (large-eccentric)
            // only when ηe0 exceeds it.
            double t = I0 / (A0 * Y0);
            sw.WriteLine("$a=\\frac{{I_0}}{{A_0y'}}=\\frac{{{0,7:F2}\\times10^9}}{{{1,12:F0}\\times{2,7:F1} }}={3,8:F1}mm$\\\\[9pt]", I0 / 1000000000.0, A0, Y0, t);
            m1.WriteLine(" 截面核心距a=I0/{{A0×y'}}={0,8:F1}mm", t);
            sw.WriteLine("轴向力作用点至混凝土截面重心轴的距离\\\\[9pt]");
            // Stage-one eccentricity from the first-stage loads. The factor 1000 converts kN·m
            // over kN to mm, and ZD1 must be non-zero for a finite value.
            double EN1 = XM1 * 1000.0 / ZD1;
            m1.WriteLine(" e=Md1/Nd1={0,7:F2}×10^3/{1,9:F2}={2,8:F1}mm", XM1, ZD1, EN1);
            sw.WriteLine("$e=\\frac{{M_{{d1}}}}{{N_{{d1}}}}=\\frac{{{0,7:F2}\\times10^3}}{{{1,9:F2} }}={2,8:F1}mm$\\\\[9pt]", XM1, ZD1, EN1);
            sw.WriteLine("轴向力作用点至换算截面重心轴的距离\\\\[9pt]");
            // e0 is reused here as the distance from the force to the transformed centroid, so the
            // in-plane e0 computed earlier no longer applies below.
            E0 = EN1 + Y0 - IH / 2;
            sw.WriteLine("$e_0=e+y'-h/2={0,8:F1}+{1,9:F1}-{2,4}/2={3,8:F1}mm$\\\\[9pt]", EN1, Y0, IH, E0);
            m1.WriteLine(" e0=e+y'-h/2={0,8:F1}+{1,9:F1}-{2,4}/2={3,8:F1}mm", EN1, Y0, IH, E0);
            ///判别大小偏心
            sw.WriteLine("判断大小偏心\\\\[9pt]");
            if ((ETHA * E0) > t)
            {
                //大偏心受压
                m1.WriteLine(" η×e0={0,5:F3}×{1,8:F1}={2,8:F1}>a={3,7:F1}mm, 为大偏心受压构件。", ETHA, E0, ETHA * E0, t);
                sw.WriteLine("$\\eta e_0={0,5:F3}\\times{1,8:F1}={2,8:F1}>a={3,7:F1}mm$,\\ 为大偏心受压构件。\\\\[9pt]", ETHA, E0, ETHA * E0, t);
                sw.WriteLine("(3)$N_{d1}$作用下开裂截面受压区高度$x_1$的计算\\\\[9pt]");
                sw.WriteLine("轴向力$N_{d1}$作用点至截面受压区边缘的距离\\\\[9pt]");
                // eN locates the stage-one force relative to the compressed edge. The steel lever
                // arms g_s1 = h0 + eN and g's1 = a's + eN are then measured from that force.
                double eN = EN1 - IH / 2;
                sw.WriteLine("$e_N=e-h/2={0,8:F1}-{1,4}/2={2,8:F1}mm$\\\\[9pt]", EN1, IH, eN);
                sw.WriteLine("受拉区纵向钢筋重心至$N_{d1}$作用点的距离\\\\[9pt]");
                double g = (double)(IH - IA) + eN;
                sw.WriteLine("$g_{{s1}}=h_0+e_N={0,4}+{1,8:F1}={2,8:F1}mm$\\\\[9pt]", IH - IA, eN, g);
                sw.WriteLine("受压区纵向钢筋重心至$N_{d1}$作用点的距离\\\\[9pt]");
                double g1 = IAB + eN;
                sw.WriteLine("$g'_{{s1}}=a'_s+e_N={0,4}+{1,8:F1}={2,8:F1}mm$\\\\[9pt]", IAB, eN, g1);
                m1.WriteLine(" 由式Ax1^3+Bx1^2+Cx1+D=0求解x1");
                sw.WriteLine("由下式求解$x_{1}$\\\\[9pt]");
                sw.WriteLine("$Ax^3_1+Bx^2_1+Cx_1+D=0$\\\\[9pt]");
                sw.WriteLine("式中：\\\\[9pt]");
                sw.WriteLine("$A=b={0,4}mm$\\\\[9pt]", IB);
                // These are the coefficients of the cubic for the cracked neutral-axis depth x1
                // under the stage-one load: A = b, B = 3b·eN, and C and D built from α, the steel
                // areas and their lever arms.
                double AA1 = (double)IB;
                double BB1 = 3.0 * IB * eN;
                sw.WriteLine("$B=3be_N=3\\times{0,4}\\times{1,8:F1}={2,12:F0}mm^2$\\\\[9pt]", IB, eN, BB1);
                sw.WriteLine("$C=6\\alpha_{Es}(A_sg_{s1}+A'_sg'_{s1})$\\\\[9pt]");
                double CC1 = 6.0 * alpha * (AS * g + ASB * g1);
                sw.WriteLine("$=6\\times{0,5:F3}\\times({1,8:F1}\\times{2,8:F1}+{3,8:F1}\\times{4,8:F1})={5,8:F3}\\times10^6mm^3$\\\\[9pt]", alpha, AS, g, ASB, g1, CC1 / 1000000.0);
                sw.WriteLine("$D=-6\\alpha_{Es}(A_sh_0g_{s1}+A'_sa'_sg'_{s1})$\\\\[9pt]");
                double DD1 = -6.0 * alpha * (AS * h0 * g + ASB * IAB * g1);
                sw.WriteLine("$=-6\\times{0,5:F3}\\times({1,8:F1}\\times{2,4}\\times{3,8:F1}+{4,8:F1}\\times{5,3}\\times{6,8:F1})={7,8:F3}\\times10^9mm^4$\\\\[9pt]", alpha, AS, (IH - IA), g, ASB, IAB, g1, DD1 / 1000000000.0);
                // Both writers are closed so their text is flushed and the files released before
                // WYQ3 runs. The files are reopened in append mode afterwards, so later lines
                // follow anything written in between.
                m1.Close();
                sw.Close();
                double XJC2 = 0.0;
                Sdbc0204.WYQ3(IA, 1, AA1, BB1, CC1, DD1, out XJC2);
                // x1 is the depth returned by WYQ3 in its out parameter. Every cracked-section
                // property below divides by it or is built from it.
                double x1 = XJC2;
                fs = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
                sw = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));
                fs1 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
                m1 = new StreamWriter(fs1);
                m1.WriteLine(" 原截面受压较大边缘混凝土的应力应变计算");
                sw.WriteLine("(4)原截面受压较大边缘混凝土的应力应变计算\\\\[9pt]");
                sw.WriteLine("原构件开裂截面换算截面面积\\\\[9pt]");
                sw.WriteLine("$A_{01}=bx_1+\\alpha_{Es}A_s+(\\alpha_{Es}-1)A'_s$\\\\[9pt]");
                // Cracked transformed area: only the compressed concrete depth x1 counts. Tension
                // steel is taken at α·As and compression steel at (α − 1)·A's.
                double A02 = (double)IB * x1 + alpha * AS + (alpha - 1.0) * ASB;
                sw.WriteLine("$={0,4}\\times{1,8:F1}+{2,5:F3}\\times{3,8:F1}+({4,5:F3}-1)\\times{5,8:F1}={6,12:F0}mm^2$\\\\[9pt]", IB, x1, alpha, AS, alpha, ASB, A02);
                sw.WriteLine("开裂截面换算截面重心轴至截面受压边缘的距离\\\\[9pt]");
                sw.WriteLine("$y'=\\frac{0.5bx^2_1+(\\alpha_{Es}-1)A'_sa'_s+\\alpha_{Es}A_sh_0}{A_{01}}$\\\\[9pt]");
                double Y2 = (0.5 * (double)IB * x1 * x1 + (alpha - 1.0) * ASB * IAB + alpha * AS * (double)(IH - IA)) / A02;
                sw.WriteLine("$=\\frac{{0.5\\times{0,4}\\times{1,7:F1}^2+({2,5:F3}-1)\\times{3,8:F1}\\times{4,4}+{5,5:F3}\\times{6,8:F1}\\times{7,4}}}{{{8,12:F0} }}={9,8:F1}mm$\\\\[9pt]", IB, x1, alpha, ASB, IAB, alpha, AS, IH - IA, A02, Y2);
                sw.WriteLine("开裂截面换算截面重心轴至受拉边缘的距离\\\\[9pt]");
                double Y4 = (double)IH - Y2;
                sw.WriteLine("$y=h-y'={0,4}-{1,8:F1}={2,8:F1}mm$\\\\[9pt]", IH, Y2, Y4);
                sw.WriteLine("开裂截面换算截面惯性矩\\\\[9pt]");
                sw.WriteLine("$I_{cr}=b[y'^3+(x_1-y')^3]/3+(\\alpha_{Es}-1)A'_s(y'-a'_s)^2+\\alpha_{Es}A_s(y-a_s)^2$\\\\[9pt]");
                // Cracked inertia about the cracked centroid. The concrete term b[y'³ + (x1 −
                // y')³]/3 covers the compressed block on both sides of the axis.
                double I01 = (double)IB * (Math.Pow(Y2, 3.0) + Math.Pow(x1 - Y2, 3.0)) / 3.0 + (alpha - 1.0) * ASB * Math.Pow(Y2 - IAB, 2.0) + alpha * AS * Math.Pow(Y4 - IA, 2.0);
                sw.WriteLine("$={0,4}\\times[{1,7:F1}^3+({2,7:F1}-{3,7:F1})^3]/3$\\\\[9pt]", IB, Y2, x1, Y2);
                sw.WriteLine("$+({0,5:F3}-1)\\times{1,8:F1}\\times({2,7:F1}-{3,3})^2+{4,5:F3}\\times{5,8:F1}\\times({6,7:F1}-{7,3})^2$\\\\[9pt]", alpha, ASB, Y2, IAB, alpha, AS, Y4, IA);
                sw.WriteLine("$={0,7:F2}\\times10^9mm^4$\\\\[9pt]", I01 / 1000000000.0);
                sw.WriteLine("轴向力作用点至原构件开裂截面换算截面重心轴距离\\\\[9pt]");
                // e0 is reassigned once more, this time as the distance from the stage-one force
                // to the cracked centroid, y' + eN.
                E0 = Y2 + eN;
                sw.WriteLine("$e_0=y'+e_N={0,8:F1}+{1,8:F1}={2,8:F1}mm$\\\\[9pt]", Y2, eN, E0);
                sw.WriteLine("原截面受压边缘混凝土应力\\\\[9pt]");
                sw.WriteLine("$\\sigma_{c1}=-\\frac{N_{d1}}{A_{01}}-\\eta_1\\frac{N_{d1}e_0y'}{I_{cr}}$\\\\[9pt]");
                // Edge stress in MPa. ZD1 is turned into N by the factor 1000, and both terms are
                // negative, so compression comes out negative.
                double FCONC = -1000.0 * ZD1 / A02 - 1000.0 * ETHA * ZD1 * E0 * Y2 / I01;
                sw.WriteLine("$=-\\frac{{{0,12:F0} }}{{{1,9:F0} }}-{2,5:F3}\\times\\frac{{{3,12:F0}\\times{4,8:F1}\\times{5,8:F1} }}{{{6,7:F2}\\times10^9}}={7,7:F2}MPa$\\\\[9pt]", 1000.0 * ZD1, A02, ETHA, 1000.0 * ZD1, E0, Y2, I01 / 1000000000.0, FCONC);
                sw.WriteLine("原截面受压边缘混凝土压应变\\\\[9pt]");
                double EPSC1 = FCONC / ec;
                m1.WriteLine(" εc1=σc1/Ec={0,9:F2}/{1,9:F0}={2,9:F6}", FCONC, ec, EPSC1);
                sw.WriteLine("$\\epsilon_{{c1}}=\\sigma_{{c1}}/E_c={0,9:F2}/{1,9:F0}={2,9:F6}$\\\\[9pt]", FCONC, ec, EPSC1);
                sw.WriteLine("(5)滞后应变\\\\[9pt]");
                // The lagging strain follows from a linear strain profile across the cracked
                // section. With εc1 negative, the result is positive whenever x1 < h. For example
                // εc1 = −0.0004, h = 600 and x1 = 200 give 0.0008.
                double EPSp1 = (-1.0) * ((double)IH - x1) * EPSC1 / x1;
                sw.WriteLine("$\\epsilon_{{p1}}=-\\frac{{h-x_1}}{{x_1}}\\epsilon_{{c1}}=-\\frac{{{0,4}-{1,9:F1} }}{{{2,9:F1} }}\\times({3,9:F6})={4,9:F6}$\\\\[9pt]", IH, x1, x1, EPSC1, EPSp1);
                m1.WriteLine(" εp1=-εc1×{{h-x1}}/x1=-({0,9:F6})×({1,4}-{2,9:F1})/{3,9:F1}={4,9:F6}", EPSC1, IH, x1, x1, EPSp1);
                sw.WriteLine("3)加固后承载力验算\\\\[9pt]");
                // Fibre area Af = layers × strip width × single-layer thickness, in mm².
                double aff = (double)(NF * JBF) * TF;
                m1.WriteLine(" 粘贴的碳纤维布截面积Af={0,2}×{1,4}×{2,5:F3}={3,7:F1}mm^2", NF, JBF, TF, aff);
                sw.WriteLine("粘贴的碳纤维布截面积$A_f={0,2}\\times{1,4}\\times{2,5:F3}={3,7:F1}mm^2$\\\\[9pt]", NF, JBF, TF, aff);

                sw.WriteLine("根据《城市桥梁结构加固技术规程》CJJ/T239-2016式(7.2.3-7)\\\\[9pt]");
                double x2 = (double)NF * EF * TF;
                sw.WriteLine("$n_fE_ft_f={0,2}\\times{1,9:F0}\\times{2,5:F3}={3,7:F1}$\\\\[9pt]", NF, EF, TF, x2);
                double km1 = 0.0;
                // κm1 is piecewise in nf·Ef·tf and continuous at 214000, where both forms give
                // 0.5. For example 100000 gives 1 − 100000/428000 ≈ 0.766.
                if (x2 <= 214000.0)
                {
                    km1 = 1.0 - x2 / 428000.0;
                    sw.WriteLine("$n_fE_ft_f\\leq 214000,\\ k_{{m1}}=1-\\frac{{{0,9:F0} }}{{428000}}={1,5:F3}$\\\\[9pt]", x2, km1);
                }
                else
                {
                    km1 = 1.0 - 107000.0 / x2;
                    sw.WriteLine("$n_fE_ft_f>214000,\\ k_{{m1}}=1-\\frac{{107000}}{{{0,9:F0} }}={1,5:F3}$\\\\[9pt]", x2, km1);
                }
                double km21 = km1;
                // The writers are closed again around GETRM2 so that the file output stays in
                // order. The reduction factor finally used is the smaller of κm1 and κm2.
                m1.Close();
                sw.Close();
                double km2 = Sdbb302.GETRM2(KZY, ISF);
                fs = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
                sw = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));
                fs1 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
                m1 = new StreamWriter(fs1);
                km21 = km1;
                if (km2 < km1)
                    km21 = km2;
                m1.WriteLine(" 纤维带强度折减因子取Km1, Km2较小值, 即Km={0,7:F3}", km21);
                sw.WriteLine("纤维带强度折减因子取$\\kappa_{{m1}},\\ \\kappa_{{m2}}$较小值,\\ 即$\\kappa_m={0,7:F3}$\\\\[9pt]", km21);
                // Ultimate fibre strain, fibre strength over modulus. It is scaled by κm to give
                // the allowable strain [εf].
                double EPSfu = FFB / EF;
                sw.WriteLine("$\\epsilon_{{fu}}=\\frac{{{0,7:F0} }}{{{1,9:F0} }}={2,8:F4}$\\\\[9pt]", FFB, EF, EPSfu);
                double EPSf = km21 * EPSfu;
                sw.WriteLine("$[\\epsilon_f]=\\kappa_m\\epsilon_{{fu}}={0,7:F3}\\times{1,7:F4}={2,8:F6}$\\\\[9pt]", km21, EPSfu, EPSf);

                // The cap is min(0.007, 2/3·εfu). [εf] is lowered to it only when it is larger.
                double EPSf1 = 0.007;
                if (EPSf1 > (2.0 * EPSfu / 3.0))
                    EPSf1 = (2.0 / 3.0 * EPSfu);
                if (EPSf > EPSf1)
                {
                    sw.WriteLine("$[\\epsilon_f]={0,8:F6}>min(\\frac{{2}}{{3}}\\epsilon_{{fu}},\\ 0.007)$取$[\\epsilon_f]={1,8:F3}$\\\\[9pt]", EPSf, EPSf1);
                    EPSf = EPSf1;
                }
                m1.WriteLine(" 将下面两式联立：");
                sw.WriteLine("将下面两式联立：\\\\[9pt]");
                m1.WriteLine(" Fcd×b×x×(es-h0+x/2)=Fsd×As×es+Ef×εf×Af×(es+as)-F'sd×A's×e's");
                sw.WriteLine("$f_{cd}bx(e_s-h_0+x/2)=f_{sd}A_se_s+E_f\\epsilon_{f}A_{f}(e_s+a_s)-f'_{sd}A'_se'_s$\\\\[9pt]");
                m1.WriteLine(" εf=εcu×(β×h-x)/x-εfp1");
                sw.WriteLine("$\\epsilon_{f}=\\frac{\\beta h-x}{x}\\epsilon_{cu}-\\epsilon_{p1}$\\\\[9pt]");
                sw.WriteLine("代入数据，即可由下式求解$x$\\\\[9pt]");
                sw.WriteLine("$Ax^3+Bx^2+Cx+D=0$\\\\[9pt]");
                sw.WriteLine("式中：\\\\[9pt]");
                // The two equations are combined by substituting εf = εcu(βh − x)/x − εp1 into the
                // moment equation and multiplying through by x. This gives the cubic with A =
                // fcd·b/2, B = fcd·b·(es − h0), C and D below, where 0.0033 is the εcu of the
                // printed formula.
                double aa1 = fsd * IB / 2.0;
                double bb1 = (es - (double)h0) * fsd * IB;
                sw.WriteLine("$A=f_{{cd}}b/2={0,5:F1}\\times{1,4}/2={2,12:F0}N/mm$\\\\[9pt]", fsd, IB, aa1);
                sw.WriteLine("$B=(e_s-h_0)f_{{cd}}b=({0,8:F1}-{1,4})\\times{2,4:F1}\\times{3,4}={4,12:F0}N$\\\\[9pt]", es, IH - IA, fsd, IB, bb1);
                sw.WriteLine("$C=E_{f}(\\epsilon_{cu}+\\epsilon_{p1})A_{f}(e_s+a_s)+f'_{sd}A'_se'_s-f_{sd}A_{s}e_s$\\\\[9pt]");
                double CC = EF * (0.0033 + EPSp1) * aff * (es + IA) + FY0 * ASB * es1 - FY0 * AS * es;
                sw.WriteLine("$={0,9:F0}\\times(0.0033+{1,9:F6})\\times{2,8:F1}\\times({3,8:F1}+{4,3})$\\\\[9pt]", EF, EPSp1, aff, es, IA);
                sw.WriteLine("$+{0,4:F0}\\times{1,8:F1}\\times{2,8:F1}-{3,4:F0}\\times{4,8:F1}\\times{5,8:F1}={6,12:F0}N\\bullet mm$\\\\[9pt]", FY0, ASB, es1, FY0, AS, es, CC);
                sw.WriteLine("$D=-E_{f}\\beta h\\epsilon_{cu}A_{f}(e_s+a_s)$\\\\[9pt]");
                double DD = (-1.0) * EF * xib * (double)IH * 0.0033 * aff * (es + (double)IA);
                sw.WriteLine("$=-{0,9:F0}\\times{1,5:F2}\\times{2,4}\\times0.0033\\times{3,8:F1}\\times({4,8:F1}+{5,3})={6,8:F3}\\times10^9N\\bullet mm^2$\\\\[9pt]", EF, xib, IH, aff, es, IA, DD / 1000000000.0);
                m1.Close();
                sw.Close();
                double XJC = 0.0;
                // XJC is the compression depth after strengthening. It is solved by the same
                // routine as x1, but with flag 0 instead of 1.
                Sdbc0204.WYQ3(IA, 0, aa1, bb1, CC, DD, out XJC);
                fs = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
                sw = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));
                fs1 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
                m1 = new StreamWriter(fs1);
                // The fibre strain is recomputed from the solved depth. For example β = 0.8, h =
                // 600, x = 150 and εp1 = 0.0008 give 0.0033×330/150 − 0.0008 = 0.00646.
                double EPSf2 = 0.0033 * (xib * (double)IH - XJC) / XJC - EPSp1;
                sw.WriteLine("$\\epsilon_{{f}}=\\frac{{\\beta h-x}}{{x}}\\epsilon_{{cu}}-\\epsilon_{{p1}}=\\frac{{{0,5:F2}\\times{1,4}-{2,8:F1} }}{{{3,8:F1} }}\\times0.0033-{4,8:F5}={5,8:F5}$\\\\[9pt]", xib, IH, XJC, XJC, EPSp1, EPSf2);
                double sigmaf = 0.0;
                // Fibre stress is limited to Ef × [εf].
                if (EPSf2 <= EPSf)
                {
                    sigmaf = EF * EPSf2;
                    sw.WriteLine("$E_{{f}}\\epsilon_{{f}}={0,9:F0}\\times{1,8:F5}={2,8:F1}MPa$\\\\[9pt]", EF, EPSf2, sigmaf);
                }
                else
                {
                    sw.WriteLine("$\\epsilon_f>[\\epsilon_f]$取$\\epsilon_f=[\\epsilon_f]={0,8:F6}$\\\\[9pt]", EPSf);
                    sigmaf = EF * EPSf;
                    sw.WriteLine("$E_{{f}}\\epsilon_{{f}}={0,9:F0}\\times{1,8:F6}={2,8:F1}MPa$\\\\[9pt]", EF, EPSf, sigmaf);
                }
                sw.WriteLine("截面承载力为：\\\\[9pt]");
                sw.WriteLine("$N_u=f_{cd}bx+f'_{sd}A'_s-f_{sd}A_s-\\sigma_fA_f$\\\\[9pt]");
                // Strengthened capacity in N: concrete block plus compression steel, minus tension
                // steel and the fibre force σf·Af, with σf limited by [εf].
                double M4 = fsd * IB * XJC + FY0 * ASB - FY0 * AS - sigmaf * aff;
                sw.WriteLine("\\indent$={0,5:F1}\\times{1,4}\\times{2,7:F1}+{3,4:F0}\\times{4,7:F1}-{5,4:F0}\\times{6,7:F1}-{7,7:F1}\\times{8,8:F1}$\\\\[9pt]", fsd, IB, XJC, FY0, ASB, FY0, AS, sigmaf, aff);
                sw.WriteLine("\\indent$={0,12:F0}N$\\\\[9pt]", M4);
                // Here M4 is converted to kN instead of scaling ZD2. The result is written to both
                // files and kept in sjc for StaticParameter.TXT.
                if ((0.001 * M4) >= GAM0 * ZD2)
                {

                    sw.WriteLine("大偏心受压, 承载力$N_u={0,7:F2}kN\\ge \\gamma_0N_{{d2}}$满足要求。\\\\[9pt]", 0.001 * M4);
                    m1.WriteLine(" 大偏心受压, 承载力Nu={0,7:F2}kN满足要求", 0.001 * M4);
                    sjc = string.Format("大偏心受压, 承载力Nu={0,7:F2}kN满足要求", 0.001 * M4);
                }
                else
                {
                    sw.WriteLine("大偏心受压, 承载力$N_u={0,7:F2}kN<\\gamma_0N_{{d2}}$不满足要求。\\\\[9pt]", 0.001 * M4);
                    m1.WriteLine(" 大偏心受压, 承载力Nu={0,7:F2}kN不满足要求", 0.001 * M4);
                    sjc = string.Format("大偏心受压, 承载力Nu={0,7:F2}kN不满足要求", 0.001 * M4);
                }
            }
            else if ((ETHA * E0) <= t)
            {
                sw.WriteLine("$\\eta e_0={0,5:F2}\\times{1,8:F1}={2,8:F1}\\leq a={3,7:F1}mm$,\\ 为小偏心受压构件。\\\\[9pt]", ETHA, E0, ETHA * E0, t);
                sw.WriteLine("构件为小偏心受压，不能采用粘纤维加固法\\\\[9pt]");
                m1.WriteLine(" 构件为小偏心受压，不能采用粘纤维加固法");
                sjc = string.Format("构件为小偏心受压，不能采用粘纤维加固法");
            }
        // The shared exit. At this point sw and m1 refer to whichever writers were opened last,
        // and closing them flushes the final lines, including the LaTeX document end.
        XX1:
            StaticParameter.TXT = sjc;
            sw.WriteLine("\\end{document}");
            m1.Close();
            sw.Close();
        }

        public static void INOUTINFO(int IA, int IAB, int IB, int IH, int IC0, int IS0, int ISF, int JBF, int KEYID, int LH0, int NF, double AS, double ASB, out double EF, out double EPSF, out double EPSMAX, double FC, out double FFB, out double FFS, out double FY0, double GAM0, double TF, double XM1, double XM2, double ZD1, double ZD2)
        {
            // temp9.tex is appended to, so earlier header and figure lines are kept. text8.tex is
            // opened with Create, which empties it, so each run's summary starts fresh.
            FileStream fs = new FileStream("temp9.tex", FileMode.Append);
            StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));
            FileStream fs1 = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
            StreamWriter m1 = new StreamWriter(fs1);
            sw.WriteLine("四、输入信息\\\\");
            sw.WriteLine("1、原构件信息\\\\");
            sw.WriteLine("\\begin{tabbing}");
            sw.WriteLine("\\hspace{{4em}}\\=\\ 截面宽度：\\ $b={0,4}mm$\\\\", IB);
            sw.WriteLine("\\>截面高度：  \\ $h={0,4}mm$\\\\", IH);
            sw.WriteLine("\\>混凝土强度等级：\\ C{0,2}\\\\", IC0);
            // Grades above 235 are labelled HRB and others R, with the grade number printed after
            // the prefix.
            if (IS0 > 235)
            {
                sw.WriteLine("\\>钢筋强度等级：  \\ HRB{0,3}\\\\", IS0);
            }
            else
            {
                sw.WriteLine("\\>钢筋强度等级：  \\ R{0,3}\\\\", IS0);
            }
            sw.WriteLine("\\>纵向受拉钢筋截面积：\\ $A_{{s0}}={0,7:F1}mm^2$\\\\", AS);
            sw.WriteLine("\\>纵向受压钢筋截面积：\\ $A'_{{s0}}={0,7:F1}mm^2$\\\\", ASB);
            sw.WriteLine("\\>纵向钢筋合力点至砼近边距离：\\ $a_{{s}}={0,3}mm;\\ a'_{{s}}={1,3}mm$\\\\", IA, IAB);
            // KEYID selects column-specific lines: 307 prints the effective length and compression
            // labels, and 310 prints tension labels. SDBC0305 always passes 307.
            if (KEYID == 307)
            {
                sw.WriteLine("\\>柱计算长度：\\ $l_{{0}}={0,5}mm$\\\\", LH0);
            }
            sw.WriteLine("\\end{tabbing}");
            sw.WriteLine("2、加固信息\\\\");
            sw.WriteLine("\\begin{tabbing}");

            // Both writers are closed so their text is on disk before WRITEFB2 runs, then reopened
            // in append mode. The fibre properties come back through the out parameters.
            m1.Close();
            sw.Close();
            ScsbmF.WRITEFB2(ISF, out EF, out EPSF, out EPSMAX, out FFB, out FFS);
            fs = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            sw = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));
            fs1 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
            m1 = new StreamWriter(fs1);
            sw.WriteLine("\\>纤维布层数：\\ $n_f={0,2}$\\\\", NF);
            sw.WriteLine("\\>单层纤维布厚：\\ $t_f={0,7:F3}mm$\\\\", TF);
            sw.WriteLine("\\>纤维布宽：\\ $b_f={0,5}mm$\\\\", JBF);
            sw.WriteLine("\\end{tabbing}");
            sw.WriteLine("3、荷载和地震设防信息\\\\");
            sw.WriteLine("\\begin{tabbing}");
            sw.WriteLine("\\hspace{{4em}}\\=\\ 桥梁结构的重要性系数$\\gamma_0={0,4:F1}$,\\ 非抗震设计\\\\", GAM0);
            m1.WriteLine(" 桥梁结构的重要性系数γ0={0,4:F1},非抗震设计", GAM0);
            if (KEYID == 307)
            {
                sw.WriteLine("\\>第一阶段轴心压力设计值：\\ $N_{{d1}}={0,9:F2}kN$\\\\", ZD1);
            }
            else if (KEYID == 310)
            {
                sw.WriteLine("\\>第一阶段轴心拉力设计值：\\ $N_{{d1}}={0,9:F2}kN$\\\\", ZD1);
            }
            sw.WriteLine("\\>第一阶段弯矩设计值：\\ $ M_{{d1}}={0,7:F2}kN\\bullet m$\\\\", XM1);
            if (KEYID == 307)
            {
                sw.WriteLine("\\>轴心压力：\\ $N_{{d}}={0,9:F2}kN$\\\\", ZD2);
            }
            else if (KEYID == 310)
            {
                sw.WriteLine("\\>轴心拉力：\\ $N_{{d}}={0,9:F2}kN$\\\\", ZD2);
            }
            sw.WriteLine("\\>弯矩设计值：\\ $ M_{{d}}={0,7:F2}kN\\bullet m$\\\\", XM2);
            sw.WriteLine("\\end{tabbing}");

            m1.WriteLine(" b={0,5}mm, h={1,5}mm, a={2,3}mm", IB, IH, IA);
            // FY0 is taken from the steel grade and is used for both tension and compression steel
            // throughout the caller's formulas.
            FY0 = RcmTROS0.GETFSD(IS0);
            m1.WriteLine(" 既有混凝土C{0,2}; Fy0={1,4:F0}MPa; Lo={2,7}mm", IC0, FY0, LH0);
            m1.WriteLine(" 既有纵向钢筋面积As0=A’s0={0,8:F1}mm^2, 轴心压力N={1,9:F2}kN, M2={2,7:F2}mm", AS, ZD2, XM2);
            sw.WriteLine("五、计算系数\\\\");
            sw.WriteLine("\\hspace{{2em}}1、钢筋抗拉、抗压强度$f_{{y0}}=f'_{{y0}}={0,4:F0}N/mm^2$\\\\", FY0);
            // FC receives the concrete design strength that the caller computed, and it is only
            // printed here.
            sw.WriteLine("\\hspace{{2em}}2、混凝土抗压强度$f_{{c}}={0,4:F1}N/mm^2$\\\\", FC);
            m1.Close();
            sw.Close();
        }
    }
}

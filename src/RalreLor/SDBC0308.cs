/*
 * Checks the axial tension capacity of a reinforced concrete member under large-eccentricity
 * tension. If the capacity falls short, it recomputes the capacity with fibre sheets bonded to the
 * tension face. Each step is written as LaTeX to temp9.tex and as a plain-text trace to text8.tex.
 * Material values are fetched first, and the eccentricity e0 then picks the branch. A quadratic
 * gives the compression depth before strengthening, and a cubic handed to Sdbc0204.WYQ3 gives it
 * after. Both files are opened for append and are closed and reopened around the GETRM2 and WYQ3
 * calls, and the one-line verdict is stored in StaticParameter.TXT.
 */
using System;
using System.IO;

namespace RalreLor
{
    public class Sdbc0308
    {


        /// <summary>
        /// Lengths are in mm. XM1 and XM2 are moments in kN·m and ZD1 and ZD2 are forces in kN, as
        /// the ×1000 conversions below show. XM1 and ZD1 are the first-stage load used for the
        /// initial concrete strain, while XM2 and ZD2 are the load being checked. NF × JBF × TF
        /// gives the fibre sheet area.
        /// </summary>
        public static void SDBC0308(string NMGJ, int IA, int IAB, int IB, int IH, int IC0, int IS0,
                                    int KZY, int ISF, int JBF, int NF, double GAM0, double AS, double ASB, double TF,
                                    double ZD1, double ZD2, double XM1, double XM2)
        {

            double a1, coefA, alphaEs, fiberArea, b1;
            double beta, coefB;
            double concreteGrade, coefC1, coefC2, coefC, xiB, coefD, e1, e0, concreteModulus, fiberModulus, fiberStiffness, epsC1, fiberStrainLimit, strainCap, fiberUltimateStrain, extraValue1, fiberStrain, es, esPrime, steelModulus, fcd, fiberStrength, extraValue2, fsd, h0;
            steelModulus = Rallaren0.GETES(IS0);
            concreteGrade = IC0;
            fcd = Rallaren0.GETFCD(concreteGrade);
            // Integer subtraction; h0 is the effective depth used in every lever arm below.
            h0 = IH - IA;
            concreteModulus = Rcmdefle.GETEC(concreteGrade);
            // Stress-block factor, interpolated linearly between grades 50 and 80; for example,
            // grade 60 gives 0.80 − 0.06 × 10 / 30 = 0.78.
            if (concreteGrade <= 50.0)
            {
                beta = 0.80;
            }
            else if (concreteGrade >= 80.0)
            {
                beta = 0.74;
            }
            else
            {
                beta = 0.80 - 0.06 * ((concreteGrade - 50.0) / 30.0);
            }
            // xiB caps the relative compression depth x / h0 in the first capacity check.
            xiB = Rcmbm.CKMAX(concreteGrade, IS0);
            double km, km1, km2, fiberStress, x, x1, icr, capacity;
            string result;

            // Report title handed to TEXHEADD for the document header.
            string CYCH = "粘纤维大偏拉柱承载力复核";

            Swritex.TEXHEADD(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, StaticParameter.KEYID, StaticParameter.NMGJ, CYCH);
            //1、绘制加固立面图
            Swritex.TEXFIGCG(307, 4, IB, IH);

            // Supplies fiberModulus, fiberStrength and fsd for the rest of the method; the
            // fiberStrainLimit it returns is overwritten later by the km-based limit.
            Sdbc0305.INOUTINFO(IA, IAB, IB, IH, IC0, IS0, ISF, JBF, 310, 10, NF, AS, ASB, out fiberModulus, out fiberStrainLimit, out extraValue1, fcd, out fiberStrength, out extraValue2, out fsd, GAM0, TF, XM1, XM2, ZD1, ZD2);
            
            // temp9.tex is written in GB2312 and text8.tex with the StreamWriter default encoding;
            // both append, so output follows whatever the header and figure calls already wrote.
            FileStream fsw2 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter swtemp9 = new StreamWriter(fsw2, System.Text.Encoding.GetEncoding("GB2312"));
            FileStream fsw3 = new FileStream("text8.tex", FileMode.Append, FileAccess.Write);
            StreamWriter swtext8 = new StreamWriter(fsw3);
            swtemp9.WriteLine("六、计算\\\\");
            swtemp9.WriteLine("1、原构件受拉弯承载力复核\\\\[9pt]");
            swtemp9.WriteLine("$h_0=h-a={0,4}-{1,3}={2,7:F1}mm$\\\\[9pt]", IH, IA, h0);
            // Modular ratio used for the cracked transformed section in the strengthening part.
            alphaEs = steelModulus / concreteModulus;
            swtemp9.WriteLine("$\\alpha_{{Es}}=E_s/E_c={0,9:F0}/{1,9:F0}={2,7:F3}$\\\\[9pt]", steelModulus, concreteModulus, alphaEs);
            swtemp9.WriteLine("轴向力偏心距\\\\[9pt]");
            // kN·m divided by kN gives metres, and ×1000 gives mm; for example, M2 = 150 and N2 =
            // 500 give e0 = 300 mm.
            e0 = 1000d * XM2 / ZD2;
            swtemp9.WriteLine("$e_0=\\frac{{M_2}}{{N_2}}=\\frac{{{0,8:F2}\\times10^6}}{{{1,9:F0} }}={2,6:F1}mm$\\\\[9pt]", XM2, 1000f * ZD2, e0);
            swtemp9.WriteLine("大小偏心初步判定\\\\[9pt]");
            // IH / 2 is integer division, so an odd depth rounds down. With h = 600 and a = 40 the
            // threshold is 260 mm, so e0 = 300 takes the large-eccentricity branch.
            if (e0 > 0.5 * IH - IA)
            {
                swtemp9.WriteLine("$e_0>h/2+a_s={0,4}/2-{1,3}={2,4}mm$,\\ 判定为大偏心受拉。\\\\[9pt]", IH, IA, IH / 2 - IA);

                swtemp9.WriteLine("轴向力作用点至受拉钢筋重心处的距离\\\\[9pt]");
                // With the example above, es = 300 − 300 + 40 = 40 mm.
                es = e0 - IH / 2 + IA;
                swtext8.WriteLine($" es=e0-h/2+a={e0,6:F1}-{IH,4}/2+{IA,4}={es,7:F1}mm");
                swtemp9.WriteLine("$e_s=e_0-h/2+a_{{s}}={0,7:F1}-{1,4}/2+{2,3}={3,8:F1}mm$\\\\[9pt]", e0, IH, IA, es);
                swtemp9.WriteLine("轴向力作用点至受压钢筋重心处的距离\\\\[9pt]");
                // With a'_s = 40, e'_s = 300 + 300 − 40 = 560 mm.
                esPrime = e0 + IH / 2 - IAB;
                swtemp9.WriteLine("$e'_s=e_0+h/2-a'_{{s}}={0,7:F1}+{1,4}/2-{2,3}={3,8:F1}mm$\\\\[9pt]", e0, IH, IAB, esPrime);
                swtemp9.WriteLine("由下式求解受压区高度\\\\[9pt]");
                // WriteLine with no format arguments writes the text as is, so braces stay single
                // here, while lines with arguments must double every literal LaTeX brace.
                swtemp9.WriteLine("$f_{sd}A_se_s=f_{cd}bx(e_s+h_0-x/2)+f'_{sd}A'_se'_s$\\\\[9pt]");
                swtemp9.WriteLine("代入数据，即：\\\\[9pt]");
                swtemp9.WriteLine("${0,4:F0}\\times{1,8:F1}\\times{2,7:F1}={3,4:F1}\\times{4,4}x\\times({5,8:F1}+{6,4}-x/2)+{7,4:F0}\\times{8,8:F1}\\times{9,8:F1}$\\\\[9pt]", fsd, AS, es,
                                                                             fcd, IB, es, IH - IA,
                                                                             fsd, ASB, esPrime);

                // Expanding the equilibrium equation above gives (fcd·b/2)x² − fcd·b(es + h0)x +
                // fsd(As·es − A's·e's) = 0, and these three values are its coefficients.
                coefA = fcd * IB / 2d;
                coefB = -fcd * IB * (es + h0);
                coefC = fsd * (AS * es - ASB * esPrime);
                // Because coefA > 0 and coefB < 0, the minus sign picks the smaller root. A
                // negative discriminant makes x NaN, which fails both tests below and lands in the
                // xiB·h0 branch.
                x = (-coefB - Math.Sqrt(coefB * coefB - 4 * coefA * coefC)) / (2 * coefA);
                swtemp9.WriteLine("解方程得$x={0,8:F1}mm$\\\\[9pt]", x);
                swtemp9.WriteLine("承载力验算\\\\[9pt]");
                // Below 2a'_s the compression steel is not taken as yielding, so the concrete term
                // is dropped.
                if (x < 2d * IAB)
                {
                    swtemp9.WriteLine("$x<2a'_s$取$x=2a'_s={0,3}mm$\\\\[9pt]", IAB + IAB);
                    // Moments about the compression steel: only the tension steel force acts, with
                    // lever arm h0 − a'_s, and the axial force acts at e'_s.
                    capacity = fsd * AS * (h0 - IAB) / esPrime;
                    swtemp9.WriteLine("$N_u=\\frac{{f_{{sd}}A_s(h_0-a'_s)}}{{e'_s}}=\\frac{{{0,4:F0}\\times{1,8:F1}\\times({2,4}-{3,3})}}{{{4,8:F1} }}={5,12:F0}N$\\\\[9pt]", fsd, AS,
                                                    IH - IA, IAB,
                                                    esPrime, capacity);
                }
                else if (x >= 2d * IAB && x <= xiB * h0)
                {
                    swtemp9.WriteLine("$N_u=f_{sd}A_s-f'_{sd}A'_s-f_{cd}bx$\\\\[9pt]");
                    // Direct axial equilibrium with x inside 2a'_s ≤ x ≤ ξb·h0.
                    capacity = fsd * (AS - ASB) - fcd * IB * x;
                    swtemp9.WriteLine("$={0,4:F0}\\times({1,8:F1}-{2,8:F1})-{3,4:F1}\\times{4,4}\\times{5,8:F1}={6,12:F0}N$\\\\[9pt]", fsd, AS, ASB, fcd, IB,
                                                                           x, capacity

                        );

                }
                else
                {
                    swtemp9.WriteLine("$N_u=f_{sd}A_s-f'_{sd}A'_s-f_{cd}b\\xi_bh_0$\\\\[9pt]");
                    // x is capped at ξb·h0, so the concrete term uses the limit depth instead of
                    // the solved x.
                    capacity = fsd * (AS - ASB) - fcd * IB * xiB * h0;
                    swtemp9.WriteLine("$={0,4:F0}\\times({1,8:F1}-{2,8:F1})-{3,4:F1}\\times{4,4}\\times{5,5:F3}\\times{6,8:F1}={7,12:F0}N$\\\\[9pt]", fsd, AS, ASB, fcd, IB,
                                                                                   xiB, h0, capacity
                        );
                }
                // γ0·ZD2 × 1000 converts the design force from kN to N to compare it with capacity.
                if (capacity >= GAM0 * ZD2 * 1000d)
                {
                    swtemp9.WriteLine("$N_u\\geq \\gamma_0N_d={0,3:F1}\\times{1,8:F1}={2,8:F1}\\ ,$满足要求，可不加固。\\\\[9pt]", GAM0, ZD2, GAM0 * ZD2);
                    // capacity is in N, so 0.001 converts it to kN to match γ0·Nd in the verdict.
                    result = string.Format("Nu={0,8:F1}kN≥γ0×Nd={1,8:F1}满足要求，可不加固。", 0.001 * capacity, GAM0 * ZD2);
                }
                else
                {
                    swtemp9.WriteLine("$N_u<\\gamma_0N_d={0,3:F1}\\times{1,8:F1}={2,8:F1}kN,\\ $不满足要求，需要加固。\\\\[9pt]", GAM0, ZD2, GAM0 * ZD2);
                    swtemp9.WriteLine("2) 加固后承载力验算\\\\[9pt]");

                    swtemp9.WriteLine("(2)判断加固前构件的大小偏心\\\\[9pt]");
                    // For example, 2 layers × 200 mm × 0.167 mm gives 66.8 mm².
                    fiberArea = NF * JBF * TF;
                    swtemp9.WriteLine("在受拉区粘贴的碳纤维布截面积$A_f={0,2}\\times{1,4}\\times{2,5:F3}={3,7:F1}mm^2$\\\\[9pt]", NF, JBF, TF, fiberArea);

                    swtemp9.WriteLine("根据《城市桥梁结构加固技术规程》CJJ/T239-2016式(7.2.3-7)\\\\[9pt]");

                    fiberStiffness = NF * fiberModulus * TF;
                    swtemp9.WriteLine("$n_fE_ft_f={0,2}\\times{1,9:F0}\\times{2,5:F3}={3,12:F0}$\\\\[9pt]", NF, fiberModulus, TF, fiberStiffness);
                    // The two formulas meet at 214000, where both give km1 = 0.5. A stiffness of
                    // 300000 gives 1 − 107000 / 300000 ≈ 0.643.
                    if (fiberStiffness <= 214000d)
                    {
                        km1 = 1d - fiberStiffness / 428000d;
                        swtemp9.WriteLine("$n_fE_ft_f\\leq 214000,\\ k_{{m1}}=1-\\frac{{{0,9:F0} }}{{428000}}={1,5:F3}$\\\\[9pt]", fiberStiffness, km1);
                    }
                    else
                    {
                        km1 = 1d - 107000d / fiberStiffness;
                        swtemp9.WriteLine("$n_fE_ft_f>214000,\\ k_{{m1}}=1-\\frac{{107000}}{{{0,9:F0} }}={1,5:F3}$\\\\[9pt]", fiberStiffness, km1);
                    }
                    km = km1;
                    // Closing flushes both writers before GETRM2 runs; the reopen in append mode
                    // keeps later lines after what is already written.
                    swtext8.Close();
                    swtemp9.Close();



                    km2 = Sdbb302.GETRM2(KZY, ISF);
                    fsw2 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
                    swtemp9 = new StreamWriter(fsw2, System.Text.Encoding.GetEncoding("GB2312"));
                    fsw3 = new FileStream("text8.tex", FileMode.Append, FileAccess.Write);
                    swtext8 = new StreamWriter(fsw3);
                    km = km1;
                    // km is the smaller of km1 and km2.
                    if (km2 < km1) km = km2;
                    swtext8.WriteLine($" 纤维带强度折减因子取Km1, Km2较小值, 即Km={km,7:F3}");
                    swtemp9.WriteLine("纤维带强度折减因子取$\\kappa_{{m1}},\\ \\kappa_{{m2}}$较小值,\\ 即$\\kappa_m={0,7:F3}$\\\\[9pt]", km);
                    // Ultimate fibre strain; for example, 2300 / 230000 = 0.01.
                    fiberUltimateStrain = fiberStrength / fiberModulus;

                    swtemp9.WriteLine("$\\epsilon_{{fu}}=\\frac{{{0,7:F0} }}{{{1,9:F0} }}={2,8:F4}$\\\\[9pt]", fiberStrength, fiberModulus, fiberUltimateStrain);
                    fiberStrainLimit = km * fiberUltimateStrain;

                    swtemp9.WriteLine("$[\\epsilon_f]=\\kappa_m\\epsilon_{{fu}}={0,7:F3}\\times{1,7:F4}={2,8:F6}$\\\\[9pt]", km, fiberUltimateStrain, fiberStrainLimit);
                    strainCap = 0.007;
                    // The cap is min(0.007, 2/3·εfu). With εfu = 0.01 it becomes 0.00667, and km =
                    // 0.6 then gives [εf] = 0.006, which stays under the cap.
                    if (strainCap > 2d * fiberUltimateStrain / 3d) strainCap = 2d * fiberUltimateStrain / 3d;
                    if (fiberStrainLimit > strainCap)
                    {
                        swtemp9.WriteLine("$[\\epsilon_f]={0,8:F6}>min(\\frac{{2}}{{3}}\\epsilon_{{fu}},\\ 0.007)$取$[\\epsilon_f]={1,8:F3}$\\\\[9pt]", fiberStrainLimit, strainCap);
                        fiberStrainLimit = strainCap;
                    }

                    swtemp9.WriteLine("第一阶段荷载作用下的偏心距\\\\[9pt]");
                    // First-stage eccentricity in mm, with the same kN·m to mm conversion as e0.
                    e1 = XM1 * 1000d / ZD1;

                    swtemp9.WriteLine("$e=\\frac{{M_{{d1}}}}{{N_{{d1}}}}=\\frac{{{0,7:F2}\\times10^3}}{{{1,9:F2} }}={2,8:F1}mm$\\\\[9pt]", XM1, ZD1, e1);
                    swtemp9.WriteLine("开裂截面受压区高度\\\\[9pt]");
                    // The cracked-section neutral axis satisfies b·x²/2 + αEs(As + A's)x −
                    // αEs(As·h0 + A's·a's) = 0. Dividing by b/2 gives x² + 2A1·x − B1 = 0, and A1
                    // and B1 are set up for that form.
                    a1 = alphaEs * (AS + ASB) / IB;

                    swtemp9.WriteLine("$A_1=\\alpha_{{Es}}(A_{{s}}+A'_{{s}})/b={0,5:F3}\\times({1,8:F1}+{2,8:F1})/{3,4}={4,7:F2}mm$\\\\[9pt]", alphaEs, AS, ASB, IB, a1);
                    swtemp9.WriteLine("$B_1=2\\alpha_{Es}(A_{s}h_{0}+A'_{s}a'_{s})/b$\\\\[9pt]");
                    b1 = 2 * alphaEs * (AS * h0 + ASB * IAB) / IB;
                    swtemp9.WriteLine("$=2\\times{0,5:F3}\\times({1,8:F1}\\times{2,7:F1}+{3,8:F1}\\times{4,4})/{5,4}={6,11:F2}mm^2$\\\\[9pt]", alphaEs, AS, h0, ASB, IAB, IB, b1);
                    // Positive root of x² + 2A1·x − B1 = 0; it is real because B1 ≥ 0 whenever the
                    // areas and depths are non-negative.
                    x1 = Math.Sqrt(a1 * a1 + b1) - a1;
                    swtext8.WriteLine($" x1=√{{A1^2+B1}}-A1=√{{{a1,7:F1}^2+{b1,12:F1} }}-{a1,7:F1}={x1,7:F1}mm");
                    swtemp9.WriteLine("$x_1=\\sqrt{{A^2_1+B_1}}-A_1=\\sqrt{{{0,7:F1}^2+{1,12:F1} }}-{2,7:F1}={3,7:F1}mm$\\\\[9pt]", a1, b1, a1, x1);
                    swtemp9.WriteLine("计算开裂截面惯性矩\\\\[9pt]");
                    swtemp9.WriteLine("$I_{cr}=bx^3_1/3+\\alpha_{Es}A_s(h_0-x_1)^2+\\alpha_{Es}A'_s(x_1-a'_s)^2$\\\\[9pt]");

                    // Cracked transformed moment of inertia about the axis at x1: the concrete
                    // block plus both steel layers scaled by αEs.
                    icr = IB * Math.Pow(x1, 3d) / 3d + alphaEs * AS * Math.Pow(h0 - x1, 2d) + alphaEs * ASB * Math.Pow(x1 - IAB, 2d);
                    swtemp9.WriteLine("$={0,4}\\times{1,7:F1}^3/3+{2,7:F3}\\times{3,8:F1}\\times({4,7:F1}-{5,7:F1})^2$\\\\[9pt]", IB, x1, alphaEs, AS, h0, x1);
                    swtemp9.WriteLine("$+{0,7:F3}\\times{1,8:F1}\\times({2,7:F1}-{3,3})^2={4,9:F3}\\times10^9mm^4$\\\\[9pt]", alphaEs, ASB, x1, IAB, icr / 1000000000d);
                    swtext8.WriteLine($" Icr=b×x1^3/3+αEs×As×(h0-x1)^2+αEs×A's×(x1-a's)^2={icr / 1000000000d,9:F3}×10^9mm^4");
                    swtemp9.WriteLine("受压区混凝土压应变\\\\[9pt]");

                    // ZD1 is converted to N, so this is the compression-edge strain Nd1·e·x1 /
                    // (Ec·Icr) from the first-stage load, in consistent N and mm units.
                    epsC1 = 1000d * ZD1 * e1 * x1 / (concreteModulus * icr);

                    swtemp9.WriteLine("$\\epsilon_{c1}=\\frac{N_{d1}e_0x_1}{E_cI_{cr}}$");
                    swtemp9.WriteLine("$=\\frac{{{0,12:F0}\\times{1,8:F1}\\times{2,8:F1} }}{{{3,9:F0}\\times{4,9:F3}\\times10^9}}={5,12:F7}$\\\\[9pt]", 1000d * ZD1, e1, x1, concreteModulus,
                                                                                     icr / 1000000000d,
                                                                                     epsC1);
                    swtemp9.WriteLine("加固后，受压区高度和纤维板材应变按下式计算\\\\[9pt]");
                    swtext8.WriteLine($" Fsd×As×es+Ef×εf×Af×(es-as)=Fcd×b×x×(es+h0-x/2)+F'sd×A's×e's");
                    swtemp9.WriteLine("$f_{sd}A_se_s+E_f\\epsilon_fA_f(e_s-a_s)=f_{cd}bx(e_s+h_0-x/2)+f'_{sd}A'_se'_s$\\\\[9pt]");
                    // The {"{"} and {"}"} pieces insert literal braces inside the interpolated
                    // string.
                    swtext8.WriteLine($" εf=εcu×{"{"}β×h-x{"}"}/x-εc1×{"{"}h-x1{"}"}/x1");
                    swtemp9.WriteLine("$\\epsilon_{f}=\\frac{\\beta h-x}{x}\\epsilon_{cu}-\\frac{h-x_1}{x_1}\\epsilon_{c1}$\\\\[9pt]");
                    swtemp9.WriteLine("由下式求解$x$\\\\[9pt]");
                    swtemp9.WriteLine("$Ax^3+Bx^2+Cx+D=0$\\\\[9pt]");

                    swtemp9.WriteLine("式中：\\\\[9pt]");
                    // Substituting the εf expression into the equilibrium equation and multiplying
                    // by x gives the cubic. Its x³ and x² coefficients equal the quadratic's, so
                    // they are recomputed with the same formulas.
                    coefA = fcd * IB / 2d;
                    coefB = -fcd * IB * (es + h0);
                    swtemp9.WriteLine("$A=f_{{cd}}b/2={0,5:F1}\\times{1,4}/2={2,12:F0}N/mm$\\\\[9pt]", fcd, IB, coefA);
                    swtemp9.WriteLine("$B=-f_{{cd}}b(e_s+h_0)=-{0,4:F1}\\times{1,4}\\times({2,8:F1}+{3,4})={4,12:F0}N$\\\\[9pt]", fcd, IB, es, IH - IA, coefB);
                    swtemp9.WriteLine("$C=f_{sd}(A_{s}e_s-A'_se'_s)-E_{f}(\\epsilon_{cu}+\\epsilon_{c1}\\frac{h-x_1}{x_1})A_{f}(e_s-a_s)$\\\\[9pt]");

                    coefC1 = fsd * (AS * es - ASB * esPrime);
                    // 0.0033 is εcu in the printed formula. This term moves the fibre force's
                    // x-dependent part into the linear coefficient, using the lever arm es − as.
                    coefC2 = -fiberModulus * (0.0033 + epsC1 * (IH - x1) / x1) * fiberArea * (es - IA);
                    coefC = coefC1 + coefC2;

                    swtemp9.WriteLine("$={0,4:F0}\\times({1,8:F1}\\times{2,8:F1}-{3,8:F1}\\times{4,8:F1})$\\\\[9pt]", fsd, AS, es, ASB, esPrime);
                    swtemp9.WriteLine("$-{0,9:F0}\\times[0.0033+{1,9:F6}\\times({2,4}-{3,8:F1})/{4,8:F1}]\\times{5,8:F1}\\times({6,8:F1}-{7,3})$\\\\[9pt]", fiberModulus, epsC1, IH, x1, x1, fiberArea, es, IA);
                    swtemp9.WriteLine("$={0,9:F3}\\times10^6+({1,9:F3}\\times10^6)={2,9:F3}\\times10^6N\\bullet mm$\\\\[9pt]", coefC1 / 1000000d, coefC2 / 1000000d, coefC / 1000000d);
                    swtemp9.WriteLine("$D=E_{f}\\epsilon_{cu}A_{f}\\beta h(e_s-a_s)$\\\\[9pt]");
                    // Constant term of the cubic: the fibre force at εcu·βh about the same lever
                    // arm es − as.
                    coefD = fiberModulus * 0.0033 * fiberArea * beta * IH * (es - IA);
                    swtemp9.WriteLine("$={0,9:F0}\\times0.0033\\times{1,8:F1}\\times{2,5:F2}\\times{3,4}\\times({4,8:F1}-{5,3})={6,8:F3}\\times10^9N\\bullet mm^2$\\\\[9pt]", fiberModulus, fiberArea, beta, IH, es, IA, coefD / 1000000000d);
                    swtext8.Close();
                    swtemp9.Close();
                    // The writers are closed before the solver runs, and the root comes back
                    // through the out parameter x, replacing the quadratic result.
                    Sdbc0204.WYQ3(IA, 1, coefA, coefB, coefC, coefD, out x);
                    fsw2 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
                    swtemp9 = new StreamWriter(fsw2, System.Text.Encoding.GetEncoding("GB2312"));
                    fsw3 = new FileStream("text8.tex", FileMode.Append, FileAccess.Write);
                    swtext8 = new StreamWriter(fsw3);
                    swtemp9.WriteLine("3)加固后承载力验算\\\\[9pt]");
                    // Fibre strain from the new x: the strain from plane sections at εcu, minus
                    // the share already locked in by the first-stage strain εc1.
                    fiberStrain = 0.0033 * (beta * IH - x) / x - epsC1 * (IH - x1) / x1;
                    swtemp9.WriteLine("$\\epsilon_{f}=\\frac{\\beta h-x}{x}\\epsilon_{cu}-\\frac{h-x_1}{x_1}\\epsilon_{c1}$\\\\[9pt]");
                    swtemp9.WriteLine("$=\\frac{{{0,4:F2}\\times{1,4}-{2,7:F1} }}{{{3,7:F1} }}\\times0.0033-\\frac{{{4,4}-{5,7:F1} }}{{{6,8:F1} }}\\times{7,9:F6}={8,9:F6}$\\\\[9pt]", beta, IH, x, x, IH, x1, x1, epsC1, fiberStrain);
                    // Above the [ε_f] limit computed earlier the stress is taken at [ε_f] × E_f.
                    if (fiberStrain <= fiberStrainLimit)
                    {
                        fiberStress = fiberModulus * fiberStrain;
                        swtemp9.WriteLine("$\\sigma_f=E_{{f}}\\epsilon_{{f}}={0,9:F0}\\times{1,8:F5}={2,8:F1}MPa$\\\\[9pt]", fiberModulus, fiberStrain, fiberStress);
                    }
                    else
                    {
                        swtemp9.WriteLine("$\\epsilon_f>[\\epsilon_f]$取$\\epsilon_f=[\\epsilon_f]={0,8:F6}$\\\\[9pt]", fiberStrainLimit);
                        fiberStress = fiberModulus * fiberStrainLimit;
                        swtemp9.WriteLine("$\\sigma_f=E_{{f}}\\epsilon_{{f}}={0,9:F0}\\times{1,8:F6}={2,8:F1}MPa$\\\\[9pt]", fiberModulus, fiberStrainLimit, fiberStress);
                    }
                    swtemp9.WriteLine("截面承载力为：\\\\[9pt]");
                    // When x is below 2a'_s, moments are taken about the compression steel, as in
                    // the first check, with the fibre force at h - a'_s.
                    if (x >= IAB + IAB)
                    {
                        swtemp9.WriteLine("$N_u=f_{sd}A_s+\\sigma_fA_f-f_{cd}bx-f'_{sd}A'_s$\\\\[9pt]");
                        // Axial equilibrium: the tension steel plus the fibre force, minus the
                        // concrete block and the compression steel force.
                        capacity = fsd * AS + fiberStress * fiberArea - fcd * IB * x - fsd * ASB;
                        swtemp9.WriteLine("\\indent$={0,4:F0}\\times{1,7:F1}+{2,9:F1}\\times{3,7:F1}-{4,4:F1}\\times{5,4}\\times{6,8:F1}-{7,4:F0}\\times{8,8:F1}$\\\\[9pt]", fsd, AS, fiberStress, fiberArea,
                                                                        fcd, IB, x, fsd, ASB);
                        swtemp9.WriteLine("\\indent$={0,12:F0}N$\\\\[9pt]", capacity);
                        swtext8.WriteLine($" Nu=Fsd×As+σf×Af-Fcd×b×x-F'sd×A's={capacity,12:F0}N");
                    }
                    else
                    {
                        swtemp9.WriteLine("$x<2a'_s$取$x=2a'_s={0,3}mm$\\\\[9pt]", IAB + IAB);
                        swtemp9.WriteLine("$N_u=\\frac{f_{sd}A_s(h_0-a'_s)+\\sigma_fA_f(h-a'_s)}{e'_s}$\\\\[9pt]");
                        // The fibre force acts at the tension face, so its lever arm about the
                        // compression steel is h − a'_s rather than h0 − a'_s.
                        capacity = (fsd * AS * (h0 - IAB) + fiberStress * fiberArea * (IH - IAB)) / esPrime;
                        swtemp9.WriteLine("\\indent$=\\frac{{{0,4:F0}\\times{1,7:F1}\\times({2,7:F1}-{3,3})+{4,9:F1}\\times{5,7:F1}\\times({6,4}-{7,3})}}{{{8,8:F1} }}={9,12:F0}N$\\\\[9pt]", fsd, AS, h0, IAB,
                                                                        fiberStress, fiberArea, IH, IAB, esPrime, capacity);
                        swtext8.WriteLine($" Nu=[Fsd×As×(h0-a's)+σf×Af×(h-a's)]/e's={capacity,12:F0}N");
                    }

                    // capacity is in N and ZD2 in kN.
                    if (0.001 * capacity >= GAM0 * ZD2)
                    {
                        swtemp9.WriteLine("大偏心受拉, 承载力$N_u={0,7:F2}kN\\ge \\gamma_0N_{{d2}}$满足要求。\\\\[9pt]", 0.001 * capacity);
                        swtext8.WriteLine($" 大偏心受拉, 承载力Nu={0.001 * capacity,7:F2}kN满足要求");
                        result = string.Format("大偏心受拉, 承载力Nu={0,7:F2}kN满足要求", 0.001 * capacity);
                    }
                    else
                    {
                        swtemp9.WriteLine("大偏心受拉, 承载力$N_u={0,7:F2}kN<\\gamma_0N_{{d2}}$不满足要求。\\\\[9pt]", 0.001 * capacity);
                        swtext8.WriteLine($" 大偏心受拉, 承载力Nu={0.001 * capacity,7:F2}kN不满足要求");
                        result = string.Format("大偏心受拉, 承载力Nu={0,7:F2}kN不满足要求", 0.001 * capacity);
                    }
                }
            }
            else
            {
                // No capacity is computed for small-eccentricity tension; only this note is
                // written and returned.
                swtemp9.WriteLine("$e_0\\leq h/2+a_s={0,4}/2-{1,3}={2,4}mm$,\\ 判定为小偏心受拉。SDB暂不能计算！\\\\[9pt]", IH, IA, IH / 2 - IA);
                result = string.Format("小偏心受拉。SDB暂不能计算！");
            }

            // Every branch sets result before this point, so the caller always receives a verdict
            // string.
            StaticParameter.TXT = result;
            // Closing both writers here ends every path, including the no-strengthening branch,
            // which never closed them earlier.
            swtemp9.WriteLine("\\end{document}");
            swtext8.Close();
            swtemp9.Close();
        }

    }
}

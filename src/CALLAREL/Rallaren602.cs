/*
 * Builds a shear-retrofit design report for a circular bridge column, jacketed either in a steel
 * tube (KEYID 502) or in bonded fibre (KEYID 505), and computes the minimum jacket thickness. Each
 * figure goes out twice: as a plain-text summary in text8.tex and as LaTeX lines appended to
 * temp9.tex. The appended lines open only after the TEXHEADD and TEXZDCFIG calls, and end with
 * \end{document}. The method works out the concrete and hoop shear contributions, subtracts them
 * from the factored demand and stores a one-line result in StaticParameter.TXT for other code to
 * read.
 */
using System;
using System.IO;
using System.Text;
using RalreLor;
namespace CALLAREL
{
    class Rallaren602
    {
        /// <summary>
        /// Inputs as the report labels them: KDIM is the diameter D in mm, JS is the hoop spacing s
        /// in mm, IDG is the hoop diameter, ICS is the concrete grade number, IS0 is the hoop
        /// strength, ISS is the jacket strength in MPa, and V0 and ZL are shear and axial force in
        /// kN. A negative ZL selects the tension branch.
        /// </summary>
        public static void RALLAREN602(Int32 KDIM, Int32 JS, Int32 ICS, Int32 IS0, Int32 ISS, Int32 IDG, Int32 KEYID, string NMGJ, Double V0, Double ZL)
        {
            Double O1 = 0.00;
            // Stays empty unless KEYID is 502 or 505, so any other KEYID leaves
            // StaticParameter.TXT set to an empty string.
            string T = "";
            string T6;
            // FileMode.Create truncates text8.tex on every call. It is written with the default
            // StreamWriter encoding, while temp9.tex is written in GB2312.
            FileStream DXTEX1 = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
            StreamWriter DXWRITER1 = new StreamWriter(DXTEX1);
            //txt xie suan shu ju
            if (KEYID == 502)
            {
                T6 = "外包钢管柱墩抗剪设计";
                // The header takes KEYID and NMGJ from StaticParameter, not from this method's
                // parameters.
                RalreLor.Swritex.TEXHEADD(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, RalreLor.StaticParameter.KEYID, RalreLor.StaticParameter.NMGJ, T6);
                DXWRITER1.WriteLine(" 外包钢管柱墩抗剪设计");
            }
            else if (KEYID == 505)
            {
                T6 = "粘贴纤维柱墩抗剪设计";
                RalreLor.Swritex.TEXHEADD(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, RalreLor.StaticParameter.KEYID, RalreLor.StaticParameter.NMGJ, T6);
                DXWRITER1.WriteLine(" 粘贴纤维柱墩抗剪设计");
            }
            RalreLor.Swritex.TEXZDCFIG(0, KDIM, 0, KDIM);
            FileStream DXTEX2 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter DXWRITER2 = new StreamWriter(DXTEX2, Encoding.GetEncoding("GB2312"));

            DXWRITER2.WriteLine(@"四、输入信息\\");
            DXWRITER2.WriteLine(@"1、原构件信息\\");
            DXWRITER2.WriteLine(@"\begin{tabbing}");
            // Calls that pass format arguments need LaTeX braces doubled, as in {{4em}}. Calls
            // with no arguments, such as the formula lines for V_c, keep single braces.
            DXWRITER2.WriteLine(@"\hspace{{4em}}\=\ 外包钢管内径：\ $D={0,4}mm$\\", KDIM);
            DXWRITER2.WriteLine(@"\>螺旋箍筋间距：\ $s={0,7}mm$\\", JS);
            DXWRITER2.WriteLine(@"\>螺旋箍筋直径：\ $d={0,3}mm$\\", IDG);
            DXWRITER2.WriteLine(@"\>混凝土强度等级：\ C{0,2}\\", ICS);
            // The LaTeX grade label uses R up to 280 and HRB above 280. The text file uses HPB
            // below 310 and HRB otherwise.
            if (IS0 <= 280)
            {
                DXWRITER2.WriteLine(@"\>螺旋箍筋强度等级：  \ R{0,3}\\", IS0);
            }
            else
            {
                DXWRITER2.WriteLine(@"\>螺旋箍筋强度等级：  \ HRB{0,3}\\", IS0);
            }

            DXWRITER2.WriteLine(@"\end{tabbing}");
            DXWRITER2.WriteLine(@"2、加固信息\\");
            DXWRITER2.WriteLine(@"\begin{tabbing}");
            if (KEYID == 502)
            {
                DXWRITER2.WriteLine(@"\hspace{{4em}}\=\ 外包钢管屈服强度：\ $f_{{yj}}={0,4}MPa$\\", ISS);
                if (IS0 < 310)
                    DXWRITER1.WriteLine(" D={0,4},d={1,2},s={2,3},C{3,2},HPB{4,3},Fyj={5,4}", KDIM, IDG, JS, ICS, IS0, ISS);
                else
                    DXWRITER1.WriteLine(" D={0,4},d={1,2},s={2,3},C{3,2},HRB{4,3},Fyj={5,4}", KDIM, IDG, JS, ICS, IS0, ISS);
            }
            else if (KEYID == 505)
            {
                DXWRITER2.WriteLine(@"\hspace{{4em}}\=\ 纤维抗拉强度标准值：\ $f_{{j}}={0,4}MPa$\\", ISS);
                if (IS0 < 310)
                    DXWRITER1.WriteLine(" D={0,4},d={1,2},s={2,3},C{3,2},HPB{4,3},Fj={5,4}", KDIM, IDG, JS, ICS, IS0, ISS);
                else
                    DXWRITER1.WriteLine(" D={0,4},d={1,2},s={2,3},C{3,2},HRB{4,3},Fj={5,4}", KDIM, IDG, JS, ICS, IS0, ISS);
            }
            DXWRITER2.WriteLine(@"\end{tabbing}");
            DXWRITER2.WriteLine(@"3、荷载信息\\");
            DXWRITER2.WriteLine(@"\begin{tabbing}");
            DXWRITER2.WriteLine(@"\hspace{{4em}}\=\ E2地震作用下墩柱剪力设计值\ $V_0={0,10:F2}kN$\\", V0);
            DXWRITER2.WriteLine(@"\>E2地震作用下墩柱轴心压力设计值\ $N={0,10:F2}kN$\\", ZL);
            DXWRITER2.WriteLine(@"\end{tabbing}");
            DXWRITER1.WriteLine(" E2地震作用下墩柱剪力设计值V_0={0,10:F2}kN,轴心压力设计值N={1,10:F2}kN", V0, ZL);
            
            DXWRITER2.WriteLine(@"五、计算系数\\");
            // The printed f_yh is IS0 itself, the same value later used in V_s.
            DXWRITER2.WriteLine(@"\hspace{{2em}}1、螺旋箍筋抗拉强度标准值$f_{{yh}}={0,5}N/mm^2$\\", IS0);

            DXWRITER2.WriteLine(@"六、计算\\");
            // A_g in mm² uses 3.1416 for π. For D=1000 this gives 785400, and A_e = 0.8 × A_g
            // gives 628320.
            Double AG = 3.1416 * KDIM * KDIM / 4.00;
            DXWRITER2.WriteLine(@"墩柱的截面积为：$A_g=0.25\pi D^2=0.25\times3.1416\times{0,7}^2={1,12:F0}mm^2$\\[9pt]", KDIM, AG);
            DXWRITER1.WriteLine(" 墩柱的截面积为：Ag=πD^2/4={0,12:F0}mm^2", AG);
            Double AE = 0.8 * AG;
            DXWRITER2.WriteLine(@"墩柱的有效剪切面积为：$A_e=0.8A_g=0.8\times{0,12:F0}={1,12:F0}mm^2$\\[9pt]", AG, AE);
            DXWRITER1.WriteLine(" 墩柱的有效剪切面积为：Ae=0.8Ag={0,12:F0}mm^2", AE); ;
            DXWRITER1.WriteLine(" 柱墩塑性铰区域混凝土的抗剪能力贡献（据CJJ/T239-2016第13.4.6条）");
            DXWRITER2.WriteLine(@"柱墩塑性铰区域混凝土的抗剪能力贡献（据CJJ/T239-2016第13.4.6条）\\[9pt]");
            if (ZL >= 0.00)
            {
                DXWRITER2.WriteLine(@"$V_c=1.66(0.33+\frac{N}{140A_g})\sqrt{f'_c}A_e$\\[9pt]");
                // ZL in kN becomes N through the factor 1000, and √f'c uses the grade number.
                // Example: D=1000, N=1000 kN, C30 gives 0.0166 × (0.33 + 0.9095) × 5.4772 × 628320
                // ≈ 70810 N.
                O1 = 0.0166 * (0.33 + 1000.0* ZL/ (1.4* AG)) * Math.Sqrt(ICS) * AE;
                // A_g and A_e are printed scaled by 0.01 so that the printed constants 1.66 and
                // 140 reproduce O1.
                DXWRITER2.WriteLine(@"$=1.66(0.33+\frac{{{0,12:F0} }}{{140\times{1,12:F0} }})\sqrt{{{2,4}}}\times{3,12:F0}={4,12:F0}N$\\[9pt]", 1000.0* ZL, 0.01* AG, ICS, 0.01* AE, O1);
                DXWRITER1.WriteLine(" Vc=1.66[0.33+N/(140Ag)]√{{f'_c}}Ae={0,12:F0}N", O1);
            }
            else
            {

                DXWRITER2.WriteLine(@"$V_c=1.66(0.33+\frac{N}{35A_g})\sqrt{f'_c}A_e$\\[9pt]");
                // Tension uses the 0.35 (printed 35) denominator with |ZL| subtracted, so a large
                // tension makes V_c negative.
                O1 = 0.0166 * (0.33 - 1000.0* Math.Abs(ZL)/ (0.35* AG)) * Math.Sqrt(ICS) * AE;
                DXWRITER2.WriteLine(@"$=1.66(0.33+\frac{{(-{0,12:F0})}}{{35\times{1,12:F0} }})\sqrt{{{2,4}}}\times{3,12:F0}={4,12:F0}N$\\[9pt]", 1000.0* Math.Abs(ZL), 0.01* AG, ICS, 0.01* AE, O1);
                DXWRITER1.WriteLine(" Vc=1.66[0.33+N/(35Ag)]√{{f'_c}}Ae={0,12:F0}N", O1);
                // A negative concrete contribution is clamped to zero before it enters the
                // thickness formula.
                if (O1 < 0.00)
                {
                    O1 = 0.00;
                    DXWRITER2.WriteLine(@"$V_c<0$,\ 取$V_c=0$\\[9pt]");
                    DXWRITER1.WriteLine(" Vc<0, 取Vc=0");
                }
            }
            // The value returned for diameter IDG is reported and used as the single-leg hoop area
            // A_h.
            Double A = Rcmjpj1.FASGJ(IDG);
            DXWRITER2.WriteLine(@"单肢螺旋箍筋截面积为$A_h={0,7:F2}mm^2$\\[9pt]", A);
            DXWRITER1.WriteLine(" 单肢螺旋箍筋截面积为Ah={0,7:F2}mm^2", A);
            DXWRITER1.WriteLine(" 假设剪切裂缝与墩柱轴线的夹角θ=π/4");
            DXWRITER2.WriteLine(@"假设剪切裂缝与墩柱轴线的夹角$\theta=\pi/4$\\[9pt]");
            DXWRITER2.WriteLine(@"横向钢筋的抗剪能力贡献（据CJJ/T239-2016第13.4.6条）\\[9pt]");
            // θ = π/4 makes cotθ = 1, so it drops out. Example: A=78.54, IS0=400, D=1000, s=100
            // gives 1.5708 × 78.54 × 4000 ≈ 493480 N.
            Double VS1 = 1.5708 * A * (IS0 * KDIM / JS);
            DXWRITER2.WriteLine(@"$V_s=\frac{{\pi}}{{2}}\frac{{A_hf_{{yh}}Dcot\theta}}{{s}}=1.5708\times\frac{{{0,7:F2}\times{1,4}\times{2,9}\times1}}{{{3,4}}}={4,12:F0}N$\\[9pt]", A, IS0, KDIM,JS, VS1 );
            DXWRITER1.WriteLine(" 横向钢筋的抗剪能力贡献（据CJJ/T239-2016第13.4.6条）");
            DXWRITER1.WriteLine(" Vs=(π/2)×(Ah×f_{{yh}}×D×cotθ)/s=1.5708×({0,7:F2}×{1,4}×{2,9}×1)/{3,4}={4,12:F0}N", A, IS0, KDIM,JS, VS1);
            if (KEYID == 502)
            {
                DXWRITER2.WriteLine(@"根据CJJ/T239-2016第13.4.6条，所需的外包钢管最小厚度为：\\[9pt]");
                DXWRITER1.WriteLine(" 根据CJJ/T239-2016第13.4.6条，所需的外包钢管最小厚度为：");
            }
            else if (KEYID == 505)
            {
                DXWRITER2.WriteLine(@"根据CJJ/T239-2016第13.4.9条，所需的外包纤维最小厚度为：\\[9pt]");
                DXWRITER1.WriteLine(" 根据CJJ/T239-2016第13.4.9条，所需的外包纤维最小厚度为：");
            }
            // Demand V0 in N is divided by φs = 0.85, then Vc+Vs is subtracted and the remainder
            // is divided by (π/2)·ISS·D. Example: V0=2000 kN, ISS=345 gives (2352941 − 564290) /
            // 541926 ≈ 3.30 mm. The result is not clamped, so it comes out negative when Vc+Vs
            // exceeds V0/0.85.
            Double JB = (1000.0* V0/ 0.85 - (O1+VS1))/ (1.5708* ISS* KDIM);
            if (KEYID == 502)
            {
                DXWRITER2.WriteLine(@"$t_j=\frac{{V_0/\phi_s-(V_c+V_s)}}{{0.5\pi f_{{yj}}Dcot\theta}}=\frac{{{0,12:F0}/0.85-({1,12:F0}+{2,12:F0})}}{{1.5708\times{3,4}\times{4,9}\times1}}={5,7:F2}mm$\\[9pt]",1000.0* V0, O1, VS1,ISS,KDIM , JB);
                DXWRITER1.WriteLine(" t_j=[V0/φs-(Vc+Vs)]/(0.5π×f_{yj}×D×cotθ)");
                DXWRITER1.WriteLine(" =[{0,12:F0}/0.85-({1,12:F0}+{2,12:F0})]/(1.5708×{3,4}×{4,4}×1)={5,7:F2}mm", 1000.0*V0, O1, VS1, ISS, KDIM, JB);
                DXWRITER1.WriteLine(" 结果为：所需的钢管最小厚度 t_j={0,8:F2}mm", JB);
                DXWRITER2.WriteLine(@"结果为：所需的钢管最小厚度\ $t_j={0,8:F2}mm$\\[9pt]", JB);
                T = $"所需的钢管厚度tj={JB,9:F2}mm";
            }
            else if (KEYID == 505)
            {

                DXWRITER2.WriteLine(@"$t_j=\frac{{V_0/\phi_s-(V_c+V_s)}}{{0.5\pi f_{{j}}Dcot\theta}}=\frac{{{0,12:F0}/0.85-({1,12:F0}+{2,12:F0})}}{{1.5708\times{3,4}\times{4,9}\times1}}={5,7:F2}mm$\\[9pt]",1000.0* V0, O1, VS1,ISS,KDIM , JB);
                DXWRITER1.WriteLine(" t_j=[V0/φs-(Vc+Vs)]/(0.5π×f_{j}×D×cotθ)");
                DXWRITER1.WriteLine(" =[{0,12:F0}/0.85-({1,12:F0}+{2,12:F0})]/(1.5708×{3,4}×{4,4}×1)={5,7:F2}mm", 1000.0 * V0, O1, VS1, ISS, KDIM, JB);
                DXWRITER1.WriteLine(" 结果为：所需的纤维最小厚度 t_j={0,8:F2}mm", JB);
                // The fibre result is printed with three decimals in LaTeX and in TXT, but with
                // two in the text file.
                DXWRITER2.WriteLine(@"结果为：所需的纤维最小厚度\ $t_j={0,8:F3}mm$\\[9pt]", JB);
                T = $"所需的纤维厚度tj={JB,9:F3}mm";
            }
            // Shared static result, read elsewhere after this method returns.
            StaticParameter.TXT = T;

            DXWRITER2.WriteLine(@"\end{document}");
            // Closing both writers flushes the buffered report lines to disk.
            DXWRITER1.Close();
            DXWRITER2.Close();
        }
    }
}

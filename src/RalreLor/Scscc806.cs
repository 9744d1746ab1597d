/*
 * Checks the normal-section capacity of an eccentrically loaded column strengthened with a
 * steel-mesh mortar layer, given the axial load and eccentricity, and writes every step of the
 * working. SCSC806 looks up material constants through helper classes and derives the
 * confinement-enhanced concrete strength, the balanced eccentricity and the design eccentricity
 * with optional second-order magnification. It then solves a quadratic for the relative
 * compression depth and computes Nu by the large- or small-eccentricity formula. Two outputs are
 * written as it goes: a plain-text log in text8.tex and LaTeX lines appended to temp9.tex. The
 * result string goes to StaticParameter.TXT. RCFIG separately draws the strengthened section to
 * bar1.jpg.
 */
using System;
using System.IO;
using System.Text;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Processing;
using SixLabors.ImageSharp.Drawing.Processing;
using SixLabors.Fonts;
using SixLabors.ImageSharp.Formats.Jpeg;
using System.Numerics;
using SixLabors.ImageSharp.Drawing;

namespace RalreLor
{
    /// <summary>
    /// Stateless holder of two static routines; they share no fields and can be called in any
    /// order.
    /// </summary>
    class Scscc806
    {
        /// <summary>
        /// Lengths are in mm and ZL is in kN, going by the printed units. IB = 0 only changes the
        /// section lines printed; the calculation still multiplies by IB. AS0 and ASE are per-side
        /// areas, and some sums double AS0 for both faces.
        /// </summary>
        public static void SCSC806(String NMGJ, int IA, int IB, int IH, int IC0, int IS0,int ISS, int IDG, int KZY, int IRS, int ISH, int IT,
    int LH0, double AS0, double ASE, double E0, double XM1DM2, double ZL)
        {
            int C;
            double EAB, HQ, SG, JH, YK, FT;
            double AFC1, DG, XI, KE, ZC, U1, H0DH, LD, YSI, YSE;
            double K0, KK, FK, PH, XI0, BH, C1;
            double B0, H0;
            double H0H;
            double FCC, YB, YSL, TYSBD, E1, ZK2, FS;
            string FSJG;

            int EI;
            B0 = IB;
            H0 = IH;
            H0DH = Rallaren0.GETES(IS0);
            C = IH - IA;
            H0H = IH - IA;
            LD = LH0;
            HQ = IA;
            SG = B0;
            // SG becomes min(b, h), the denominator of the slenderness l0/SG used for φ below.
            if (H0 < SG) SG = H0;
            JH = IC0;
            YK = Rallaren0.GETFCD(JH);
            FK = Rallaren0.GETFCK(JH);
            // K0 is printed as α1 throughout. It falls linearly from 1.0 at C50 to 0.94 at C80;
            // for example, C65 gives 1 − 0.06·15/30 = 0.97.
            if (IC0 <= 50)
            {
                K0 = 1.0; KK = 0.8;
            }
            else if (IC0 >= 80)
            {
                K0 = 0.94; KK = 0.74;
            }
            else
            {
                K0 = 1.0 - 0.06 * (IC0 - 50) / 30.0;
                KK = 0.8 - 0.06 * (IC0 - 50) / 30.0;
            }
            double PDDD, PDDD2;
            // PDDD2 is the ψ0 factor in σ_r: 2.0 up to C50, 1.7 from C80, linear between; C65
            // gives 1.85.
            if (IC0 <= 50) PDDD2 = 2.0;
            else if (IC0 > 50 && IC0 < 80) PDDD2 = 2.0 - 0.3 * (IC0 - 50) / 30.0;
            else PDDD2 = 1.7;


            // FileMode.Create truncates text8.tex, and the writer is closed at once, so the later
            // append writes start on an empty file.
            FileStream outFile = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
            StreamWriter wText = new StreamWriter(outFile);
            wText.Close();
            // FT is the stirrup bar area printed as A_s1 for the diameter code IDG. XI is ξ_b from
            // the concrete and steel grades.
            FT = Rcmjpj1.FASGJ(IDG);
            XI = Rcmbm.CKMAX(JH, IS0);
            //将输入原始数据写入文本文件           
            outFile = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
            wText = new StreamWriter(outFile);
            String sbt = "水泥复合砂浆钢筋网加固(HPFL)偏压柱正截面承载力复核（已知N求Mu）";
            Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 806,
               NMGJ, sbt);

            //文件头部-写入临时文件                       
            FileStream outputFile4 = new FileStream("temp9.tex",
                    FileMode.Append, FileAccess.Write);
            // temp9.tex is opened for append, so these lines follow whatever the file already
            // holds. On .NET Core the GB2312 lookup succeeds only after CodePagesEncodingProvider
            // has been registered.
            StreamWriter wText4 = new StreamWriter(outputFile4, System.Text.Encoding.GetEncoding("GB2312"));


            YSI = Rallaren1.GETFY(IS0); //抗压钢筋
            YSE = Rallaren1.GETFY(ISS); //钢筋网片钢筋
            //写入临时文件中需打印的中间变量           
            wText4.WriteLine("四、输入信息\\\\");
            wText4.WriteLine("1、原构件信息\\\\");
            // Lines written with no arguments bypass String.Format, so single braces pass through
            // literally. Lines with arguments must double the LaTeX braces, as in {{4em}}.
            wText4.WriteLine("\\begin{tabbing}");

            // A negative IB prints neither the rectangular nor the circular dimensions.
            if (IB > 0)
            {
                wText4.WriteLine("\\hspace{{4em}}\\= 柱截面宽度：\\ $b={0,4}mm$\\\\", IB);
                wText4.WriteLine("\\>柱截面高度： \\ $h={0,4}mm$\\\\", IH);
                wText4.WriteLine("\\>纵向钢筋合力点至砼近边距离：\\ $a_{{s}}=a'_{{s}}={0,3}mm$\\\\", IA);
            }
            else if (IB == 0)
            {
                wText4.WriteLine("\\hspace{{4em}}\\= 圆柱截面直径$d={0,5}mm$\\\\", IH);
            }

            wText4.WriteLine("\\>柱计算长度：\\ $l_0={0,7}mm$\\\\", LH0);
            wText4.WriteLine("\\>混凝土强度等级：\\ C{0,2}\\\\", IC0);
            if (IS0 <= 300) { wText4.WriteLine("\\>纵筋强度等级：  \\ HPB{0,3}\\\\", IS0); }
            else { wText4.WriteLine("\\>纵筋强度等级：  \\ HRB{0,3}\\\\", IS0); }
            wText4.WriteLine("\\>受压钢筋截面积：\\ $A_s=A'_s={0,7:F1}mm^2$\\\\", AS0);
            wText4.WriteLine("\\end{tabbing}");
            wText4.WriteLine("2、加固信息\\\\");
            wText4.WriteLine("\\begin{tabbing}");

            if (ISS <= 300) wText4.WriteLine("\\hspace{{4em}}\\= 钢筋网片钢筋强度等级：  \\ HPB{0,3}\\\\", ISS);
            else if (ISS > 300) wText4.WriteLine("\\hspace{{4em}}\\= 钢筋网片钢筋强度等级：  \\ HRB{0,3}\\\\", ISS);

            wText4.WriteLine("\\>钢筋网片纵筋截面积：  \\ $A'_{{se}}={0,7:F1}mm^2$\\\\", ASE);
            // Diameter code 7 is printed as 6.5 mm instead of the raw number.
            if (IDG == 7)
            {
               wText4.WriteLine("\\>钢筋网片的箍筋直径：  \\ $d=6.5mm$\\\\");
            }
            else
             {
                wText4.WriteLine("\\>钢筋网片的箍筋直径：  \\ $d={0,3}mm$\\\\", IDG);
            }
            wText4.WriteLine("\\>钢筋网片的钢筋间距：  \\ $s_h={0,3}mm$\\\\", ISH);
            wText4.WriteLine("\\>聚合物砂浆厚度：  \\ t={0,3}mm\\\\", IT);
            if (IB > 0) wText4.WriteLine("\\>倒角半径：\\ $r={0,4}mm$\\\\", IRS);
            if (KZY == 1) { wText4.WriteLine("\\>考虑柱自身挠曲二阶效应\\\\"); }
            else if (KZY == 0) { wText4.WriteLine("\\>不考虑柱自身挠曲二阶效应\\\\"); }
            wText4.WriteLine("\\end{tabbing}");
            wText4.WriteLine("3、荷载和地震设防信息\\\\");
            wText4.WriteLine("\\begin{tabbing}");
            wText4.WriteLine("\\hspace{4em}\\= 静力作用\\\\");
            wText4.WriteLine("\\>加固前作用压力标准值：  \\ $N_{{0k}}={0,7:F2}kN$\\\\", ZL);
            wText4.WriteLine("\\>偏心距：  \\ $e_0={0,7:F2}mm$\\\\", E0);
            wText4.WriteLine("\\>柱两端弯矩比值$ M_1/M_2={0,8:F3}$\\\\", XM1DM2);
            wText4.WriteLine("\\end{tabbing}");
            wText4.WriteLine("五、计算系数\\\\");
            wText4.WriteLine("\\hspace{{2em}}1、原钢筋抗压强度$f'_y={0,4:F0}N/mm^2$\\\\", YSI);
            wText4.WriteLine("\\hspace{{3.5em}}钢筋网片筋抗压强度$f'_{{ye}}={0,4:F0}N/mm^2$\\\\", YSE);
            wText4.WriteLine("\\hspace{{2em}}2、原混凝土抗压强度$f_{{c}}={0,4:F1}N/mm^2$\\\\", YK);

            wText4.WriteLine("六、计算\\\\");
            wText.WriteLine(" 既有混凝土C{0,2}; Fy0={1,4:F0}MPa; Lo={2,7}mm", IC0, YSI, LH0);
            wText.WriteLine(" 既有纵向钢筋面积As0=A’s0={0,8:F1}mm^2, 轴压力Nok={1,9:F2}kN, e0={2,9:F2}mm", AS0, ZL, E0);


            //原柱轴心受压承载力标准值
            wText4.WriteLine("1、原柱轴心受压承载力标准值\\\\[9pt]");
            XI0 = LH0 / SG;
            // text8.tex is closed around the GETRPHI call, which flushes the log, and is reopened
            // for append afterwards.
            wText.Close();
            PH = Recpj1.GETRPHI(1, 1, XI0);
            outFile = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
            wText = new StreamWriter(outFile);
            BH = 0.9 * PH * (FK * IB * IH + IS0 * 2 * AS0);
            wText4.WriteLine("$N_{1k}=0.9\\phi (f_cbh+f'_yA'_s)$\\\\[9pt]");
            wText4.WriteLine("$=0.9\\times{0,5:F3}\\times({1,4:F1}\\times{2,4}\\times{3,4}+{4,3}\\times{5,7:F1})={6,9:F2}kN$\\\\[9pt]", PH, FK, IB, IH, IS0, 2 * AS0, BH / 1000.0);

            //根据第一次受力水平计算加固层对加固后的承载力的影响
            EAB = 1000 * ZL / BH;
            wText4.WriteLine("柱第一次受力的应力水平指标$\\beta=N_{{0k}}/N_{{1k}}={0,9:F2}/{1,9:F2}={2,5:F3}$\\\\[9pt]", ZL, 0.001 * BH, EAB);
            // μ is continuous over the three bands. For example, ZL = 600 kN against N1k = 2000 kN
            // gives β = 0.3 and μ = 2(0.7 − 0.3) = 0.8.
            if (EAB <= 0.2)
            {
                U1 = 1.0;
                wText4.WriteLine("因$\\beta\\leq0.2$,\\ 加固层材料强度利用系数$\\mu=1$\\\\[9pt]");
            }
            else if (EAB > 0.2 && EAB < 0.7)
            {
                U1 = 2.0 * (0.7 - EAB);
                wText4.WriteLine("因$0.2<\\beta<0.7$,\\ 加固层材料强度利用系数$\\mu=2(0.7-\\beta)={0,5:F3}$\\\\[9pt]", U1);
            }
            else
            {
                U1 = 0.0;
                wText4.WriteLine("因$\\beta\\geq0.7$,\\ 加固层材料强度利用系数$\\mu=0$\\\\[9pt]");
            }



            //混凝土净截面面积
            wText4.WriteLine("原柱混凝土净截面面积\\\\[9pt]");
            // Ac deducts the four rounded corners as (4 − 3.14)r² and both steel faces as 2·AS0.
            AFC1 = IB * IH - (4.0 - 3.14) * IRS * IRS - 2.0 * AS0;
            wText4.WriteLine("$A_c=bh-(4-\\pi)r^2-A'_s={0,5}\\times{1,5}-(4-\\pi)\\times{2,3}^2-{3,7:F1}={4,11:F0}mm^2$\\\\[9pt]", IB, IH, IRS, 2.0 * AS0, AFC1);
            //混凝土约束面积
            wText4.WriteLine("2、混凝土有效约束面积\\\\[9pt]");
            wText4.WriteLine("$A_e=A_c-\\frac{(b-2r)^2+(h-2r)^2}{3}$\\\\[9pt]");
            // Ae removes the four unconfined parabolic zones. Take b = h = 400, r = 0 and no
            // steel: Ac = 160000, Ae = 160000 − 320000/3 ≈ 53333, and Ke ≈ 0.33.
            DG = AFC1 - (Math.Pow(IB - IRS - IRS, 2.0000) + Math.Pow(IH - IRS - IRS, 2.0000)) / 3.0000;
            wText4.WriteLine("\\indent$={0,9:F0}-\\frac{{({1,4}-2\\times{2,3})^2+({3,4}-2\\times{4,3})^2}}{{3}}={5,9:F0}mm^2$\\\\[9pt]",
                AFC1, IB, IRS, IH, IRS, DG);
            //径向有效约束率
            KE = DG / AFC1;
            wText4.WriteLine("径向有效约束率$K_e=\\frac{{A_e}}{{A_c}}=\\frac{{{0,9:F0} }}{{{1,9:F0} }}={2,5:F2}$\\\\[9pt]", DG, AFC1, KE);
            // ρt is the volumetric ratio of the mesh stirrups. With A_s1 = 28.3, s_h = 100 and b =
            // h = 400, it is 2·28.3·800/(100·160000) ≈ 0.00283.
            PDDD = 2.0 * FT * (IB + IH) / (ISH * IB * IH);
            wText4.WriteLine("$\\rho_t=\\frac{{2A_{{s1}}}}{{S_hbh}}(b+h)=\\frac{{2\\times{0,6:F1} }}{{{1,3}\\times{2,4}\\times{3,4}}}({4,4}+{5,4})={6,6:F4}$\\\\[9pt]", FT, ISH, IB, IH, IB, IH, PDDD);
            wText4.WriteLine("$\\sigma_r=\\frac{1}{2(b+h)}K_e\\psi_0f_{yh}b\\rho_t$\\\\[9pt]");
            // EAB is reused as the lateral confining stress σ_r in N/mm². β is no longer needed
            // because its effect is already in U1.
            EAB = 0.5 * KE * PDDD2 * YSE * IB * PDDD / (IB + IH);
            wText4.WriteLine("\\indent$=\\frac{{{0,5:F2}\\times{1,3:F1}\\times{2,4:F0}\\times{3,4}\\times{4,6:F4} }}{{2({5,4}+{6,4})}}={7,5:F3}N/mm^2$\\\\[9pt]", KE, PDDD2, YSE, IB, PDDD, IB, IH, EAB);
            // When μ = 0 the confinement gain vanishes and fcc equals fc.
            FCC = YK + 4.0 * U1 * EAB;
            wText4.WriteLine("$f_{{cc}}=f_c+4\\mu\\sigma_r={0,4:F1}+4\\times{1,5:F3}\\times{2,5:F3}={3,5:F2}N/mm^2$\\\\[9pt]", YK, U1, EAB, FCC);

            //计算界限偏心距
            wText4.WriteLine("$e_{0b}=\\frac{\\alpha_1f_{cc}b\\xi_bh_0(\\frac{h}{2}-\\frac{\\xi_bh_0}{2})+2f_yA_s(\\frac{h}{2}-a)+\\mu f_{ye}A_{ye}h}{\\alpha_1f_{cc}b\\xi_bh_0}$\\\\[9pt]");
            // BH is reused as e0b in mm. The numerator is the moment about mid-height of the
            // balanced compression block, both steel faces and the mesh term. It is divided by the
            // balanced axial force α1·fcc·b·ξb·h0.
            BH = K0 * FCC * IB * XI * (IH - IA) * (0.5 * IH - 0.5 * XI * (IH - IA)) + 2 * YSI * AS0 * (0.5 * IH - IA);
            BH = BH + 2 * U1 * YSE * ASE * 0.5 * IH;
            BH = BH / (K0 * FCC * IB * XI * (IH - IA));
            wText4.WriteLine("\\indent${0,4:F2}\\times{1,5:F2}\\times{2,4}\\times{3,5:F3}\\times{4,4}\\times(\\frac{{{5,4}}}{{2}}-\\frac{{{6,5:F3}\\times{7,4}}}{{2}})$\\\\[9pt]", K0, FCC, IB, XI,IH-IA, IH, XI, C);
            wText4.WriteLine("$=\\frac{{+2\\times{0,4:F0}\\times{1,7:F1}\\times(\\frac{{{2,4}}}{{2}}-{3,3})+{4,5:F3}\\times{5,4:F0}\\times{6,7:F1}\\times{7,4}}}{{{8,4:F2}\\times{9,5:F2}\\times{10,4}\\times{11,5:F3}\\times{12,4}}}$\\\\[9pt]",
                YSI, AS0, IH, IA, U1, YSE, ASE, IH, K0, FCC, IB, XI, IH - IA);
            wText4.WriteLine("$={0,7:F2}mm$\\\\[9pt]", BH);
            // ea = max(20, h/30); for example, h = 900 gives 30 mm.
            YB = 20.0;
            if ((IH / 30.0) > 20.0) YB = IH / 30.0;
            wText4.WriteLine("确定是否考虑自身挠曲二阶效应\\\\[9pt]");
            // C1 = 0.289h is the radius of gyration of a rectangle (h/√12). EI stays 1 unless the
            // slenderness check below clears it.
            C1 = 0.289 * IH; EI = 1;
            if (XM1DM2 > 0.9)
            {
                wText4.WriteLine("$M_1/M_2>0.9$,\\ 考虑自身挠曲二阶效应\\\\[9pt]");
            }
            else
            {
                wText4.WriteLine("$M_1/M_2\\ leq 0.9$\\\\[9pt]");
                // For example, M1/M2 = 0.5 gives a limit of 28. With h = 500 (i = 144.5) and lc =
                // 4000, lc/i ≈ 27.7 ≤ 28, so the second-order effect is dropped.
                if (LD / C1 <= 34.0 - 12.0 * XM1DM2)
                {
                    wText4.WriteLine("且$\\frac{{l_c}}{{i}}=\\frac{{{0,7}}}{{{1,7:F2} }}={2,6:F2}\\leq 34-12(M_1/M_2)={3,6:F2}$不考虑自身挠曲二阶效应\\\\[9pt]", LD, C1, LD / C1, 34.0 - 12.0 * XM1DM2);
                    EI = 0;
                }
                else
                {
                    wText4.WriteLine("但$\\frac{{l_c}}{{i}}=\\frac{{{0,7}}}{{{1,7:F2} }}={2,6:F2}>34-12(M_1/M_2)={3,6:F2}$考虑自身挠曲二阶效应\\\\[9pt]", LD, C1, LD / C1, 34.0 - 12.0 * XM1DM2);
                    EI = 1;
                }
            }
            // EI = 0 forces KZY off even if the caller asked for it. EI = 1 never switches on a
            // KZY that came in as 0.
            if (EI == 0)
            {
                KZY = 0;
            }
            if (KZY == 1)
            {
                ZC = 0.2 + 2.7 * (E0 + YB) / H0H;
                wText4.WriteLine("$\\zeta_c=0.2+2.7\\frac{{e_0+e_a}}{{h_0}}=0.2+2.7\\times\\frac{{{0,6:F1}+{1,6:F1} }}{{{2,4}}}={3,7:F3}$", E0, YB, IH - IA, ZC);
                // ζc is capped at 1.0, but the text log still prints the uncapped value alongside
                // the cap.
                if (ZC > 1.0)
                {
                    wText4.WriteLine("$>1.0$,\\ 取$\\zeta_c=1.0$\\\\[9pt]");
                    ZC = 1.0;
                    wText.WriteLine(" ζc=0.2+2.7×(e0+ea)/h0={0,9:F3}; 取ζc=1.0", 0.2 + 2.7 * (E0 + YB) / H0H);
                }
                else
                {
                    wText4.WriteLine("\\\\[9pt]");
                    wText.WriteLine(" ζc=0.2+2.7×(e0+ea)/h0={0,9:F3}", ZC);
                }

                wText4.WriteLine("$\\eta_{ns}=1+\\frac{1}{1300(e_0+e_a)/h_0}(\\frac{l_c}{h})^2\\zeta_c$\\\\[9pt]");
                // Slenderness for ηns uses the strengthened depth h + 2t, not the original h.
                YSL = LH0 / ((double)IH + (double)IT + (double)IT);
                TYSBD = 1.0 + (YSL * YSL) * ZC * H0H / (1300.0 * (E0 + YB));
                wText4.WriteLine("\\indent$=1+\\frac{{1}}{{1300\\times({0,9:F1}+{1,6:F1})/{2,4}}}(\\frac{{{3,7}}}{{{4,4}}})^2\\times{5,5:F3}={6,5:F3}$\\\\[9pt]", E0, YB, IH - IA, LH0, IH + IT + IT, ZC, TYSBD);
                wText.WriteLine(" h0/[1300×(e0+ea)]={0,5:F0}/[1300×({1,9:F2}+{2,6:F2})]={3,7:F5}", H0H, E0, YB, H0H / (1300.0 * (E0 + YB)));
                // e measures from the tension steel to the load. Half the strengthened depth is
                // added and the cover a is subtracted.
                E1 = TYSBD * E0 + YB + 0.5 * (IH + IT + IT) - IA;
                wText.WriteLine(" e=ηns×e0+ea+(h+2tm)/2-a={0,5:F3}×{1,6:F1}+{2,6:F1}+{3,4}/2-{4,4}={5,7:F1}mm", TYSBD, E0, YB, IH + IT + IT, IA, E1);
                wText4.WriteLine("偏心距$e=\\eta_{{ns}}e_0+e_a+\\frac{{h+2t_m}}{{2}}-a_s={0,5:F3}\\times{1,6:F1}+{2,6:F1}+{3,4}/2-{4,4}={5,7:F1}mm$\\\\[9pt]", TYSBD, E0, YB, IH + IT + IT, IA, E1);
            }
            else
            {
                E1 = E0 + YB + 0.5 * (IH + IT + IT) - IA;
                wText.WriteLine(" e=e0+ea+(h+2tm)/2-a={0,6:F1}+{1,6:F1}+{2,4}/2-{3,4}={4,7:F1}mm", E0, YB, IH + IT + IT, IA, E1);
                wText4.WriteLine("偏心距$e=e_0+e_a+\\frac{{h+2t_m}}{{2}}-a_s={0,6:F1}+{1,6:F1}+{2,4}/2-{3,4}={4,7:F1}mm$\\\\[9pt]", E0, YB, IH + IT + IT, IA, E1);
            }
            //判断大小偏心
            HQ = 0.5 * K0 * FCC * IB * H0H * H0H;
            if (E0 >= BH)
            {
                wText4.WriteLine("判断大、小偏压,\\ $e_0\\geq e_{{0b}}$,\\ 属于大偏压\\\\[9pt]");
                wText.WriteLine(" e0≥e_{{0b}}, 属于大偏压");
                wText4.WriteLine("3、求加固柱的相对受压区高度\\\\[9pt]");
                wText4.WriteLine("$A=0.5\\alpha_1f_{{cc}}bh^2_0=0.5\\times{0,4:F2}\\times{1,5:F2}\\times{2,4}\\times{3,4}^2={4,12:F0}N\\bullet mm$\\\\[9pt]", K0, FCC, IB, IH - IA, HQ);
                wText.WriteLine(" 方程系数：A=0.5α1×Fcc×b×h0^2={0,12:F0}N-mm", HQ);
                ZK2 = K0 * FCC * IB * H0H * (E1 - H0H);
                wText4.WriteLine("$B=\\alpha_1f_{{cc}}bh_0(e-h_0)={0,4:F2}\\times{1,5:F2}\\times{2,4}\\times{3,4}\\times({4,7:F1}-{5,4})={6,12:F0}N\\bullet mm$\\\\[9pt]", K0, FCC, IB, IH - IA, E1, IH - IA, ZK2);
                wText.WriteLine(" 方程系数：B=α1×Fcc×b×h0×(e-h0)={0,12:F0}N-mm", ZK2);
                wText4.WriteLine("$C=f_yA_s(h_0-a')-\\mu f_{ye}A_{se}h_0$\\\\[9pt]");
                FS = -YSI * AS0 * (H0H - IA) - U1 * YSE * ASE * H0H;
                wText4.WriteLine("\\indent$=-{0,4:F0}\\times{1,7:F1}\\times({2,4}-{3,3})-{4,5:F3}\\times{5,4:F0}\\times{6,7:F1}\\times{7,4}={8,12:F0}N\\bullet mm$\\\\[9pt]", YSI, AS0, IH - IA, IA, U1, YSE, ASE, IH - IA, FS);
                wText.WriteLine(" 方程系数：C=Fy×As×(h0-a')-μ×Fye×Ase×h0={0,12:F0}N-mm", FS);
            }
            else
            {
                wText4.WriteLine("判断大、小偏压,\\ $e_0<e_{0b}$,\\ 属于小偏压\\\\[9pt]");
                wText4.WriteLine("3、求加固柱的相对受压区高度\\\\[9pt]");
                //钢筋屈服时混凝土压区等效矩形应力图的等效受压区高度为小偏压公式代入
                wText4.WriteLine("$A=0.5\\alpha_1f_{{cc}}bh^2_0=0.5\\times{0,4:F2}\\times{1,5:F2}\\times{2,4}\\times{3,4}^2={4,12:F0}N\\bullet mm$\\\\[9pt]", K0, FCC, IB, IH - IA, HQ);
                wText4.WriteLine("$B=e\\alpha_1f_{{cc}}bh_0+\\frac{{e(f_yA_s+\\mu f_{{ye}}A_{{se}})}}{{0.8-\\xi_b}}-\\alpha_1f_{{cc}}bh^2_0={0,7:F1}\\times{1,4:F2}\\times{2,5:F2}\\times{3,4}\\times{4,4}$\\\\[9pt]", E1, K0, FCC, IB, IH - IA);
                // This B and C come from substituting the linearised steel stress (ξ − 0.8)/(ξb −
                // 0.8) into the moment equation, which makes the denominator 0.8 − ξb.
                ZK2 = E1 * K0 * FCC * IB * H0H + E1 * (YSI * AS0 + U1 * YSE * ASE) / (0.8 - XI) - K0 * FCC * IB * H0H * H0H;
                wText4.WriteLine("$+\\frac{{{0,7:F1}\\times({1,4:F0}\\times{2,7:F1}+{3,5:F3}\\times{4,4:F0}\\times{5,7:F1})}}{{0.8-{6,5:F3} }}-{7,4:F2}\\times{8,5:F2}\\times{9,4}\\times{10,4}^2$\\\\[9pt]",
                    E1, YSI, AS0, U1, YSE, ASE, XI, K0, FCC, IB, IH - IA);
                wText4.WriteLine("$={0,12:F0}N\\bullet mm$\\\\[9pt]", ZK2);

                wText4.WriteLine("$C=\\frac{e\\xi_b}{\\xi_b-0.8}(f_yA_s+\\mu f_{ye}A_{se})-f_yA_s(h_0-a')-\\mu f_{ye}A_{se}h_0$\\\\[9pt]");
                FS = (E1 + 0.8 * E1 / (XI - 0.8)) * (YSI * AS0 + U1 * YSE * ASE) - YSI * AS0 * (H0H - IA) - U1 * YSE * ASE * H0H;
                wText4.WriteLine("$=\\frac{{{0,7:F1}\\times{1,5:F3} }}{{{2,5:F3}-0.8}}({3,4:F0}\\times{4,7:F1}+{5,5:F3}\\times{6,4:F0}\\times{7,7:F1})$\\\\[9pt]", E1, XI, XI, YSI, AS0, U1, YSE, ASE);
                wText4.WriteLine("$-{0,4:F0}\\times{1,7:F1}\\times({2,4}-{3,3})-{4,5:F3}\\times{5,4:F0}\\times{6,7:F1}\\times{7,4}={8,18:F0}N\\bullet mm$\\\\[9pt]", YSI, AS0, IH - IA, IA, U1, YSE, ASE, IH - IA, FS);
            }
            // The positive-sign root of the quadratic is taken as ξ, now held in EAB. A negative
            // discriminant gives NaN, which carries through into Nu and the result text.
            EAB = (-ZK2 + Math.Sqrt(ZK2 * ZK2 - 4.0 * HQ * FS)) / (2.0 * HQ);
            wText4.WriteLine("$\\xi=\\frac{{-B+\\sqrt{{B^2-4AC}}}}{{2A}}={0,5:F3}$\\\\[9pt]", EAB);
            wText.WriteLine(" ξ=(-B+√{{B^2-4A×C}})/(2A)={0,5:F3}", EAB);

            if (E0 >= BH)
            {
                //大偏压计算公式和公式代入值
                wText4.WriteLine("代入CECS242-2016公式(5.5.5-1)得\\\\[9pt]");
                // BH is reused once more as Nu in newtons; printed values divide by 1000 to show
                // kN.
                BH = K0 * FCC * IB * EAB * H0H;
                wText4.WriteLine("$N_u=\\alpha_1f_{{cc}}b\\xi h_0={0,4:F2}\\times{1,5:F2}\\times{2,4}\\times{3,5:F3}\\times{4,4}={5,9:F2}kN$\\\\[9pt]", K0, FCC, IB, EAB, IH - IA, BH / 1000.0);
                wText.WriteLine(" Nu=α1×Fcc×b×ξ×h0={0,9:F2}kN, 大偏心受压", BH / 1000.0);
                FSJG = String.Format("Nu={0,9:F2}kN, 大偏心受压", BH / 1000.0);

            }
            else
            {
                //小偏压公式和公式代入值
                wText4.WriteLine("代入CECS242-2016公式(5.5.5-1)，(5.5.5-9)，(5.5.5-10)得\\\\[9pt]");
                wText4.WriteLine("$N_u=\\alpha_1f_{cc}b\\xi h_0+f'_yA'_s+\\mu f'_{ye}A'_{se}-\\frac{\\xi-0.8}{\\xi_b-0.8}f_yA_s-\\frac{\\xi-0.8}{\\xi_b-0.8}\\mu f_{ye}A_{se}$\\\\[9pt]");
                // At ξ = ξb the scaled terms equal the full steel forces and cancel the
                // compression-steel terms. At ξ = 0.8 the tension-side term is zero.
                BH = K0 * FCC * IB * EAB * H0H + YSI * AS0 + U1 * YSE * ASE - (YSI * AS0 + U1 * YSE * ASE) * (EAB - 0.8) / (XI - 0.8);
                wText.WriteLine(" Nu=α1×Fcc×b×ξ×h0+Fy×As0+μ×Fye×Ase-(Fy×As0+μ×Fye×Ase)(ξ-0.8)/(ξb-0.8)={0,9:F2}kN", BH / 1000.0);
                wText4.WriteLine("\\indent$={0,4:F2}\\times{1,5:F2}\\times{2,4}\\times{3,5:F3}\\times{4,4}+{5,4:F0}\\times{6,7:F1}+{7,5:F3}\\times{8,4:F0}\\times{9,7:F1}$\\\\[9pt]", K0, FCC, IB, EAB, IH - IA, YSI, AS0, U1, YSE, ASE);
                wText4.WriteLine("\\indent$-\\frac{{{0,5:F3}-0.8}}{{{1,5:F3}-0.8}}\\times{2,4:F0}\\times{3,7:F1}-\\frac{{{4,5:F3}-0.8}}{{{5,5:F3}-0.8}}\\times{6,5:F3}\\times{7,4:F0}\\times{8,7:F1}$\\\\[9pt]", EAB, XI, YSI, AS0, EAB, XI, U1, YSE, ASE);
                wText4.WriteLine("\\indent$={0,12:F2}kN$\\\\[9pt]", BH / 1000.0);
                wText.WriteLine(" Nu={0,9:F2}kN, 小偏心受压", BH / 1000.0);
                FSJG = String.Format("Nu={0,9:F2}kN, 小偏心受压", BH / 1000.0);
            }

            // FSJG is assigned on both branches, so the result text always carries Nu and the
            // eccentricity case.
            StaticParameter.TXT = FSJG;
            wText4.WriteLine("\\end{document}");

            // Closing both writers flushes them. The LaTeX end-of-document line must be the last
            // thing written to temp9.tex.
            wText4.Close(); wText.Close();
        }
        /// <summary>
        /// IB and IH are section width and height, IC is a corner offset and IT is the mortar
        /// thickness.
        /// </summary>
        public static void RCFIG(int IB, int IH, int IC, int IT)
        {
            float XIAOSHU, DD;
            // DJ is half the diagonal of an IB by (IH − 2·IC) rectangle, and DJK adds IT. For
            // example, IB = 300, IH = 400, IC = 0 gives DJ = 250 and SG1 = 500.
            float DJ = (float)(MathF.Pow((float)(IH - 2 * IC), 2.0000f) + IB * IB);
            DJ = (float)(0.50f * MathF.Sqrt(DJ));
            float DJK = DJ + IT;
            int SG1 = (int)(DJ + DJ + 0.5f);
            // Sections deeper than 400 are scaled down to fit the 1000-pixel canvas; for example,
            // IH = 700 gives DD = 400/800 = 0.5.
            DD = 1.0f; if (IH > 400) DD = 400.00f / (IH + 100.00f);
            XIAOSHU = DD * 0.000001f;
            float B1S = DD * IB;
            float H1S = DD * IH;
            float RS = DD * DJK;
            float RS0 = DD * DJ;
            // These offsets centre the rectangle on (500, 500), because its top edge is YSHFT −
            // H1S = 500 − H1S/2.
            float YSHFT = (float)(500.00f + H1S / 2.0);
            float XSHFT = (float)(500.00f - B1S / 2.0);
            Image<Rgba32> image = new(width: 1000, height: 1000);
            image.Mutate(x => x.Fill(Color.White));
            // Create a font collection and load a font file.
            FontFamily fontFamily = new FontCollection().Add(System.IO.Path.Combine(Environment.GetEnvironmentVariable("windir"), "Fonts/simhei.TTF"));
            Font formfont = new(fontFamily, 80);
            float B1SS, H1SS;
            B1SS = B1S - 2.0f * XIAOSHU;
            H1SS = H1S - 2.0f * XIAOSHU;

            IBrush bru1 = Brushes.Horizontal(Color.Green);
            // The circle is drawn and hatched before the rectangle, so the rectangle is painted
            // over it.
            image.Mutate(x => x.Draw(Color.Green, 10, new EllipsePolygon(500, 500, RS))
                        .Fill(bru1, new EllipsePolygon(500, 500, RS)));


            // The label is placed 86 pixels left of centre at y = 900, followed by SG1. SG1 is the
            // unscaled diameter in mm.
            image.Mutate(x => x.DrawText(Convert.ToString("D="), formfont, Color.Crimson, new PointF(XSHFT + 0.5f * B1S - 86, 900))
                .DrawText(Convert.ToString(SG1), formfont, Color.Crimson, new PointF(XSHFT + 0.5f * B1S, 900)));
            IBrush bru2 = Brushes.Percent20(Color.Green);
            image.Mutate(x => x.Draw(Color.Green, 10, new RectangleF(XSHFT, YSHFT - H1S,
                                                               B1S, H1S)).Fill(bru2, new RectangleF(XSHFT, YSHFT - H1S,
                                                                B1S, H1S)));
            // ImageSharp picks the JPEG encoder from the file extension. Dispose releases the
            // pixel buffer.
            image.Save("bar1.jpg");
            image.Dispose();
        }
    }

}

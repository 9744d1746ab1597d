/*
 * Checks the axial capacity of a rectangular column that is wrapped in a steel mesh and mortar
 * layer to form a round column. SCSC804 computes the capacity and writes the calculation twice.
 * One copy is a LaTeX body appended to temp9.tex. The other is a plain-text log in text8.tex. A
 * one-line summary of the original and strengthened capacities goes into StaticParameter.TXT.
 * RCFIG separately draws the rectangle inside its enlarged circle and saves it as bar1.jpg.
 */
using System;
using System.IO;
using SixLabors.Fonts;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Drawing;
using SixLabors.ImageSharp.Drawing.Processing;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Processing;

namespace RalreLor
{
    internal class Scscc804
    {
        public static void SCSC804(string NMGJ, int IB, int IH, int IT, int IC, int IC0, int ICM, int IS0, int ISS, int JSS, int IDG, int IRS, int ISH, int LH0, double AS, double ASE, double ZL)
        {
            // ICCC is the smaller side, used later for slenderness. If IB is zero or negative the
            // section is treated as round with diameter IH. For example, IB=400 and IH=500 give
            // ICCC=400, while IB=0 gives ICCC=IH.
            int ICCC = IB;
            if (IH < ICCC || IB <= 0)
            {
                ICCC = IH;
            }
            string TXT;
            double FYB0;
            double FYC0;
            double RN;
            double RL0D;
            double FYK;
            double FYHK;
            double FM1;
            double fc;
            double fcd;
            double FYB2;
            double FZ;
            double RK;
            double RG;
            double FYH;
            double FuZ;
            double RPHI;
            double FN10;
            double FN1JK;
            double FN20;
            double FN2K;
            double FA;
            double RT;
            double FX;
            double FRK;
            double FN30;
            double DYY;
            string fc804new = "text8.tex";
            System.IO.FileStream fopen;
            {
                // Opening with FileMode.Create and closing at once truncates text8.tex to empty.
                // Every later writer opens it in append mode, so each run starts a fresh log.
                fopen = new FileStream(fc804new, FileMode.Create, FileAccess.Write);
                var f0 = new StreamWriter(fopen);
                f0.Close();

            }
            string TXT2 = "";
            // The strengths come from external lookups keyed by grade: IS0 for the original bars,
            // ISS for the mesh bars and JSS for the mesh hoops. FZ and FuZ are design values for
            // concrete and mortar, and fc is the characteristic concrete value.
            FYC0 = Rallaren1.GETFY(IS0);
            FYB0 = Rallaren1.GETFY(ISS);
            FYH = Rallaren1.GETFY(JSS);
            RN = (double)IC0;
            FZ = Rallaren0.GETFCD(RN);
            FM1 = (double)ICM;
            FuZ = Rallaren0.GETFCD(FM1);
            fc = Rallaren0.GETFCK(RN);
            FYB2 = Rcmjpj1.FASGJ(IDG);
            // f2 appends to text8.tex and is closed before f3 reopens the same file. The two
            // writers must not be open on it at once.
            fopen = File.Open(fc804new, FileMode.Append, FileAccess.Write);
            var f2 = new StreamWriter(fopen);

            TXT2 = "水泥复合砂浆钢筋网加固(HPFL)轴压矩形柱扩大成圆柱柱正截面承载力复核";
            // The header and figure helpers run first. After that, the report body is appended to
            // temp9.tex using GB2312 encoding.
            Swritex.TEXHEAD2(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, 804, NMGJ, TXT2);
            TexFIG1A.TEXRCFIG(IB, IH, IC, IT);
            fopen = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            var f = new StreamWriter(fopen, System.Text.Encoding.GetEncoding("GB2312"));
            f.WriteLine("四、输入信息\\\\");
            f.WriteLine("1、原构件信息\\\\");
            f.WriteLine("\\begin{tabbing}");
            f.WriteLine("\\hspace{{4em}}\\= 柱截面宽度：\\ $b={0,4}mm$\\\\", IB);
            f.WriteLine("\\>柱截面高度： \\ $h={0,4}mm$\\\\", IH);
            f.WriteLine("\\>圆角半径：\\ $r={0,4}mm$\\\\", IRS);
            f.WriteLine("\\>柱计算长度：\\ $l_0={0,7}mm$\\\\", LH0);
            f.WriteLine("\\>混凝土强度等级：\\ C{0,2}\\\\", IC0);
            if (IS0 <= 300)
            {
                f.WriteLine("\\>纵筋强度等级：  \\ HPB{0,3}\\\\", IS0);
            }
            else
            {
                f.WriteLine("\\>纵筋强度等级：  \\ HRB{0,3}\\\\", IS0);
            }
            f.WriteLine("\\>受压钢筋截面积：\\ $A'_s={0,7:F1}mm^2$\\\\", AS);
            f.WriteLine("\\end{tabbing}");
            f.WriteLine("2、加固信息\\\\");
            f.WriteLine("\\begin{tabbing}");
            f.WriteLine("\\hspace{{4em}}\\= 钢筋网片纵筋强度等级：  \\ HRB{0,3}\\\\", ISS);
            if (ISS <= 300)
            {
                f.WriteLine("\\>钢筋网片箍筋强度等级：  \\ HPB{0,3}\\\\", JSS);
            }
            else if (ISS > 300)
            {
                f.WriteLine("\\>钢筋网片箍筋强度等级：  \\ HRB{0,3}\\\\", JSS);
            }
            f.WriteLine("\\>钢筋网片纵筋截面积：  \\ $A'_{{se}}={0,7:F1}mm^2$\\\\", ASE);
            if (IDG==7)
            {
                f.WriteLine("\\>钢筋网片的箍筋直径：  \\ $d=6.5mm$\\\\");
            }
            else
            {
                f.WriteLine("\\>钢筋网片的箍筋直径：  \\ $d={0,3}mm$\\\\", IDG);
            }
            f.WriteLine("\\>钢筋网片的钢筋间距：  \\ {0,3}mm\\\\", ISH);
            f.WriteLine("\\>聚合物砂浆强度等级：  \\ M{0,2}\\\\", ICM);
            f.WriteLine("\\>聚合物砂浆厚度：  \\ t={0,3}mm\\\\", IT);
            f.WriteLine("\\end{tabbing}");
            f.WriteLine("3、荷载和地震设防信息\\\\");
            f.WriteLine("\\begin{tabbing}");
            f.WriteLine("\\hspace{4em}\\= 静力作用\\\\");
            f.WriteLine("\\>加固前作用压力标准值：  \\ $N_0={0,7:F2}kN$\\\\", ZL);
            f.WriteLine("\\end{tabbing}");
            f.WriteLine("五、计算系数\\\\");
            f.WriteLine("\\hspace{{2em}}1、原钢筋抗压强度$f'_y={0,4:F0}N/mm^2$\\\\", FYC0);
            f.WriteLine("\\hspace{{3.5em}}钢筋网片的纵筋抗压强度$f'_{{ye}}={0,4:F0}N/mm^2$\\\\", FYB0);
            f.WriteLine("\\hspace{{3.5em}}钢筋网片的箍筋抗拉强度$f_y={0,5:F0}N/mm^2$\\\\", FYH);
            f.WriteLine("\\hspace{{2em}}2、原混凝土抗压强度$f_{{c}}={0,4:F1}N/mm^2$\\\\", FZ);
            f.WriteLine("\\hspace{{3.5em}}聚合物砂浆抗压强度$f_{{mc}}={0,4:F1}N/mm^2$\\\\", FuZ);
            f.WriteLine("六、计算\\\\");
            f2.WriteLine(" 柱截面宽b={0,5}mm; 截面高h={1,5}mm; 圆角半径r={2,3}mm", IB, IH, IRS);
            f2.WriteLine(" 钢筋抗压强度设计值 Fy={0,5:F0} N/mm^2", FYC0);
            f.WriteLine("1、计算加固层材料强度利用系数\\\\[9pt]");
            // Slenderness before strengthening is length over the smaller side. For example,
            // 4000/400 gives FA=10.
            FA = (double)LH0 / (double)ICCC;
            f.WriteLine("原柱长细比$l_0/b={0,7}/{1,4}={2,6:F1}$\\\\", LH0, ICCC, FA);
            f2.Close();
            RPHI = Recpj1.GETRPHI(1, 1, FA);
            fopen = File.Open(fc804new, FileMode.Append, FileAccess.Write);
            var f3 = new StreamWriter(fopen); ;
            f3.WriteLine(" 加固前长细比lo/d={0,7:F2} 稳定系数φ={1,6:F3}", FA, RPHI);
            f.WriteLine("加固前受压构件轴向承载力设计值\\\\");
            f.WriteLine("$N'_1=0.9\\varphi(f_cA_c+f'_yA'_s)$\\\\[9pt]");
            if (IB > 0)
            {
                fcd = (double)IB * (double)IH;
            }
            else
            {
                // A non-positive IB means a round section, so 0.785 approximates π/4 with IH as
                // the diameter.
                fcd = 0.785 * IH * IH;
            }
            // FN10 is the design capacity of the unstrengthened column, in N. It is printed
            // divided by 1000 as kN, and it later caps the strengthened result.
            FN10 = 0.9 * RPHI * (FZ * fcd + FYC0 * AS);
            f.WriteLine("\\indent$=0.9\\times{0,5:F3}\\times({1,4:F1}\\times{2,9:F0}+{3,4:F0}\\times{4,7:F1})={5,7:F1}kN$\\\\[9pt]", RPHI, FZ, fcd, FYC0, AS, FN10 / 1000.0);
            f.WriteLine("加固前受压构件轴向承载力标准值\\\\");
            f.WriteLine("$N'_{1k}=0.9\\varphi(f_{ck}A_c+f'_{yk}A'_s)$\\\\[9pt]");
            // The characteristic capacity uses the same gross area as the design capacity above:
            // b·h, or πd²/4 for a round column.
            fcd = IB > 0 ? (double)IB * (double)IH : 0.785 * IH * IH;
            // The characteristic capacity multiplies AS by the grade number IS0 itself, not by a
            // looked-up strength.
            FN1JK = 0.9 * RPHI * (fc * fcd + IS0 * AS);
            f.WriteLine("\\indent$=0.9\\times{0,5:F3}\\times({1,4:F1}\\times{2,9:F0}+{3,4}\\times{4,7:F1})={5,8:F2}kN$\\\\[9pt]", RPHI, fc, fcd, IS0, AS, FN1JK / 1000.0);
            // ZL is in kN, so multiplying by 1000 converts it to N to match FN1JK. For example,
            // ZL=1200 and FN1JK=3,000,000 give β=0.4.
            RL0D = 1000.0 * ZL / FN1JK;
            f.WriteLine("柱第一次受力的应力水平指标$\\beta=N_{{0k}}/N'_{{1k}}={0,9:F2}/{1,9:F2}={2,5:F3}$\\\\[9pt]", ZL, 0.001 * FN1JK, RL0D);
            // μ steps down linearly from 1 at β=0.2 to 0 at β=0.7. For example, β=0.4 gives
            // RK=2·(0.7−0.4)=0.6. β≥0.7 makes the mortar layer contribute nothing.
            if (RL0D <= 0.2)
            {
                RK = 1.0;
                f.WriteLine("因$\\beta\\leq0.2$,\\ 加固层材料强度利用系数$\\mu=1$\\\\[9pt]");
            }
            else if (RL0D > 0.2 && RL0D < 0.7)
            {
                RK = 2.0 * (0.7 - RL0D);
                f.WriteLine("因$0.2<\\beta<0.7$,\\ 加固层材料强度利用系数$\\mu=2(0.7-\\beta)={0,5:F3}$\\\\[9pt]", RK);
            }
            else
            {
                RK = 0.0;
                f.WriteLine("因$\\beta\\geq0.7$,\\ 加固层材料强度利用系数$\\mu=0$\\\\[9pt]");
            }
            f.WriteLine("2、计算$N_1$\\\\[9pt]");
            f.WriteLine("原柱混凝土净截面面积\\\\");
            // fcd is reused here as the net concrete area. The rounded corners (4−π)r² and the bar
            // area AS are taken off b·h, so this step assumes a rectangular section.
            fcd = (double)IB * (double)IH - (4.0 - 3.1416) * (double)IRS * (double)IRS - AS;//计算中注意π
            f.WriteLine("$A_c=bh-(4-\\pi)r^2-A'_s={0,5}\\times{1,5}-(4-\\pi)\\times{2,3}^2-{3,7:F1}={4,11:F0}mm^2$\\\\[9pt]", IB, IH, IRS, AS, fcd);
            // N1 has no 0.9 factor, because the 0.9 is applied once to the sum N1+N2+N3 further
            // down.
            FN20 = RPHI * (FZ * fcd + FYC0 * AS);
            f.WriteLine("$N_1=\\varphi(f_cA_c+f'_yA'_s)={0,5:F3}\\times({1,4:F1}\\times{2,9:F0}+{3,4:F0}\\times{4,7:F1})={5,9:F2}kN$\\\\[9pt]", RPHI, FZ, fcd, FYC0, AS, FN20 / 1000.0);
            f3.WriteLine(" N1=φ(Fc×Ac+F'y×A's)={0,5:F3}×{1,4:F1}×{2,9:F0}+{3,4:F0}×{4,7:F1}={5,9:F2}kN", RPHI, FZ, fcd, FYC0, AS, FN20 / 1000.0);
            f.WriteLine("3、计算$N_2$\\\\[9pt]");
            f.WriteLine("矩形截面外截圆半径\\\\");
            // R′ is half the diagonal of the longer side reduced by 2c and the full shorter side.
            // For example, IH=500, IC=30 and IB=400 give 0.5·√(440²+400²)≈297.3 mm.
            if (IH >= IB)
            {
                RG = System.Math.Pow((double)(IH - 2 * IC), 2.0) + (double)IB * (double)IB;
                RG = 0.5 * System.Math.Sqrt(RG);
                f.WriteLine("$R'=0.5\\sqrt{{(h-2c)^2+b^2}}=0.5\\times\\sqrt{{({0,4}-2\\times{1,3})^2+{2,4}^2}}={3,7:F1}mm$\\\\[9pt]", IH, IC, IB, RG);
            }
            else
            {
                RG = System.Math.Pow((double)(IB - 2 * IC), 2.0) + (double)IH * (double)IH;
                RG = 0.5 * System.Math.Sqrt(RG);
                f.WriteLine("$R'=0.5\\sqrt{{(h-2c)^2+b^2}}=0.5\\times\\sqrt{{({0,4}-2\\times{1,3})^2+{2,4}^2}}={3,7:F1}mm$\\\\[9pt]", IB, IC, IH, RG);
            }
            f3.WriteLine(" 矩形截面外截圆直径D={0,7:F1}mm, 外截圆周长={1,10:F0}mm", 2.0 * RG, 6.28 * RG);
            // The enlarged radius adds the mortar thickness. For example, 297.3+30=327.3 mm.
            RT = RG + (double)IT;
            f.WriteLine("方柱或矩形截面柱加固成圆柱后的半径$R=R'+t_m={0,7:F1}+{1,3}={2,7:F1}mm$\\\\[9pt]", RG, IT, RT);
            f.WriteLine("$N_2=k\\mu [f'_{ye}A'_{se}+f_{mc}(3.14R^2-bh-A'_{se})]$\\\\[9pt]");
            // N2 is the mesh bars plus the mortar ring area, which is the circle 3.14R² less b·h
            // and the mesh bar area. The whole is scaled by 0.3 and by μ.
            FN2K = 0.3 * RK * (FYB0 * ASE + FuZ * (3.14 * RT * RT - (double)IB * (double)IH - ASE));
            f.WriteLine("$=0.3\\times{0,5:F3}\\times[{1,4:F0}\\times{2,8:F1}+{3,4:F1}\\times(3.14\\times{4,6:F1}^2-{5,4}\\times{6,4}-{7,7:F1})]$\\\\[9pt]", RK, FYB0, ASE, FuZ, RT, IB, IH, ASE);
            f.WriteLine("$={0,11:F2}kN$\\\\[9pt]", FN2K / 1000.0);
            f3.WriteLine(" N2=k×μ×(F'ye×A'se+Fmc×[3.14×R^2-b×h-A'se])={0,11:F2}kN", FN2K / 1000.0);
            f.WriteLine("4、计算$N_3$\\\\[9pt]");
            // Slenderness after strengthening uses the new diameter 2R. For example,
            // 4000/654.6≈6.1, which is within the limit of 12, so confinement is counted.
            FA = (double)LH0 / (2.0 * RT);
            f3.WriteLine(" 加固后长细比lo/d={0,7:F2}", FA);
            f.WriteLine("加固后柱长细比$\\frac{{l_0}}{{2R}}=\\frac{{{0,6}}}{{2\\times{1,6:F1} }}={2,6:F1}$", LH0, RT, FA);
            if (FA <= 12.0)
            {
                f.WriteLine("$\\leq 12$,\\ 可以考虑横向网筋的约束作用\\\\[9pt]");
                FX = 1.0;
                f.WriteLine("径向有效约束率$K_e=1$\\\\");
                // FYHK is the hoop ratio 2·As1/(Sh·R). As1 here is the area returned by
                // Rcmjpj1.FASGJ for the hoop diameter IDG.
                FYHK = 2.0 * FYB2 / ((double)ISH * RT);
                f.WriteLine("$\\rho_t=\\frac{{2A_{{s1}}}}{{S_hR}}=\\frac{{2\\times{0,8:F1} }}{{{1,3}\\times{2,7:F1} }}={3,6:F4}$\\\\[9pt]", FYB2, ISH, RT, FYHK);
                // ψ0 is 2.0 up to grade 50 and 1.7 from grade 80. Between those grades it is
                // linear, so IC0=65 gives 2.0−0.3·15/30=1.85.
                if (IC0 <= 50)
                {
                    FYK = 2.0;
                }
                else if (IC0 > 50 && IC0 < 80)
                {
                    FYK = 2.0 - 0.3 * (double)(IC0 - 50) / 30.0;
                }
                else
                {
                    FYK = 1.7;
                }
                f.WriteLine("$\\sigma_r=\\frac{1}{2(b+h)}K_e\\psi_0f_{yh}b\\rho_t$\\\\[9pt]");
                // FRK is the confining stress σr, in N/mm². It uses the smaller side ICCC as b and
                // divides by 2(b+h).
                FRK = 0.5 * FX * FYK * FYH * (double)ICCC * FYHK / (double)(IB + IH);
                f.WriteLine("\\indent$=\\frac{{{0,5:F2}\\times{1,3:F1}\\times{2,4:F0}\\times{3,4}\\times{4,6:F4} }}{{2({5,4}+{6,4})}}={7,5:F2}N/mm^2$\\\\[9pt]", FX, FYK, FYH, ICCC, FYHK, IB, IH, FRK);
                // N3 applies σr over the full b·h and is also scaled by μ. When μ=0 the
                // confinement term vanishes too.
                FN30 = 4.0 * RK * FRK * (double)IB * (double)IH;
                f.WriteLine("$N_3=4\\mu\\sigma_rA=4\\times{0,5:F3}\\times{1,5:F2}\\times{2,4}\\times{3,4}={4,9:F2}kN$\\\\[9pt]", RK, FRK, IB, IH, FN30 / 1000.0);

                f3.WriteLine(" N3=4μ×σr×Ac=4×{0,5:F3}×{1,5:F3}×{2,4}×{3,4}={4,9:F2}kN", RK, FRK, IB, IH, FN30 / 1000.0);
            }
            else
            {
                f.WriteLine("$> 12$,\\ 不能考虑横向网筋的约束作用,\\ $N_3=0$\\\\");
                // Above slenderness 12 confinement is ignored. FN30 is set here so the sum below
                // always has a value.
                FN30 = 0.0;
                f3.WriteLine(" 长细比>12,\\ 不能考虑横向网筋的约束作用, N_3=0kN");
            }
            f3.WriteLine(" N1={0,9:F2}kN, N2={1,9:F2}kN, N3={2,9:F2}kN", FN20 / 1000.0, FN2K / 1000.0, FN30 / 1000.0);

            DYY = 0.9 * (FN20 + FN2K + FN30);
            f.WriteLine("$N_u=0.9(N_1+N_2+N_3)=0.9\\times({0,8:F2}+{1,8:F2}+{2,8:F2})={3,8:F2}kN$\\\\[9pt]", FN20 / 1000.0, FN2K / 1000.0, FN30 / 1000.0, DYY / 1000.0);
            // The strengthened capacity 0.9(N1+N2+N3) is limited to 1.3 times the original design
            // capacity FN10.
            if (DYY <= 1.3 * FN10)
            {
                f.WriteLine("$N_u\\leq 1.3N'_1$,\\ 计算完毕。\\\\[9pt]");
            }
            else
            {
                DYY = 1.3 * FN10;
                f.WriteLine("$N_u> 1.3N'_1$,\\ 取$N_u=1.3N'_1={0,8:F2}kN$\\\\[9pt]", DYY / 1000.0);
            }
            f3.WriteLine(" 原柱Nu={0,9:F2}kN,加固后Nu=0.9(N1+N2+N3)={1,9:F2}kN", FN10 / 1000.0, DYY / 1000.0);
            TXT = string.Format("原Nu ={0,7:F1}kN,加固后Nu={1,8:F1}kN", FN10 / 1000.0, DYY / 1000.0);
            // The rounded kN summary is published through StaticParameter.TXT, where other code
            // can read it after this method returns.
            StaticParameter.TXT = TXT;
            f.WriteLine("\\end{document}");
            // The LaTeX writer is closed before the log writer, and both are closed only at the
            // end. Output is complete only when the method returns without an exception.
            f.Close();
            f3.Close();
        }
        public static void RCFIG(int IB, int IH, int IC, int IT)
        {
            // RPIX is the circumscribing radius. Unlike SCSC804, it always reduces IH by 2c and
            // takes the absolute value, whichever side is longer.
            float RPIX = (float)(System.Math.Pow((double)MathF.Abs(IH - 2 * IC), 2.0) + IB * IB);
            RPIX = (float)(0.5 * System.Math.Sqrt((double)RPIX));
            //  钢筋混凝土扩大截面加固柱信息
            float RT = RPIX + IT;
            // ID is the diameter 2·RPIX rounded to the nearest integer. It is the number printed
            // after "D=", and it excludes the mortar thickness.
            int ID = (int)(RPIX + RPIX + 0.5);

            float S = 1.0f;
            // For sections taller than 400 the drawing is scaled so that IH+100 maps to 400
            // pixels. For example, IH=500 gives S≈0.667. Smaller sections are drawn at one pixel
            // per mm.
            if (IH > 400)
            {
                S = 400.0f / (float)(IH + 100);
            }
            float B1S = S * IB;
            float H1S = S * IH;

            float RS = S * RT;
            // The offsets centre the rectangle on the 1000×1000 canvas, matching the circle drawn
            // at (500,500).
            float YSHFT = 500f + H1S / 2.0f;
            float XSHFT = 500f - B1S / 2.0f;



            Image<Rgba32> RCFIGE = new Image<Rgba32>(1000, 1000);
            RCFIGE.Mutate(x => x.Fill(Color.White));

            FontCollection collection = new SixLabors.Fonts.FontCollection();
            // The font is loaded from the Fonts folder under the windir environment variable, so
            // this needs that variable and that file to exist.
            FontFamily family = collection.Add(System.IO.Path.Combine (Environment.GetEnvironmentVariable("windir"), "Fonts/simhei.TTF"));
            SixLabors.Fonts.Font formfont = new SixLabors.Fonts.Font(family, 80);

            SixLabors.ImageSharp.Drawing.Processing.IBrush BRUSH1 = Brushes.Horizontal(Color.Green);
            // The enlarged circle of scaled radius RS is drawn first. The rectangle drawn
            // afterwards then shows on top of it.
            RCFIGE.Mutate(x => x.Draw(Color.Green, 10, new SixLabors.ImageSharp.Drawing.EllipsePolygon(500, 500, RS)).Fill(
                   BRUSH1,
                   new SixLabors.ImageSharp.Drawing.EllipsePolygon(500, 500, RS)
                  ));

            SixLabors.ImageSharp.Drawing.Processing.IBrush BRUSH2 = Brushes.Percent20(Color.Green);
            RCFIGE.Mutate(x => x.DrawText(Convert.ToString("D="), formfont, Color.Crimson, new SixLabors.ImageSharp.PointF(XSHFT + 0.5f * B1S - 86.0f, 900.0f)));
            RCFIGE.Mutate(x => x.DrawText(Convert.ToString(ID), formfont, Color.Crimson, new SixLabors.ImageSharp.PointF(XSHFT + 0.5f * B1S, 900.0f)));
            RCFIGE.Mutate(x => x.Draw(Color.Green, 10,
                                              SixLabors.ImageSharp.RectangleF.FromLTRB(XSHFT, (YSHFT - H1S), (XSHFT + B1S), YSHFT)
                                              )
                                               .Fill(BRUSH2,
                                              SixLabors.ImageSharp.RectangleF.FromLTRB(XSHFT, (YSHFT - H1S), (XSHFT + B1S), YSHFT)
                                               )

                                       );

            // The image is written to bar1.jpg in the working directory and then disposed.
            RCFIGE.Save("bar1.jpg");
            RCFIGE.Dispose();

        }
    }
}

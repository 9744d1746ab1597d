/*
 * Computes the short-term flexural stiffness of a reinforced concrete section and renders a sketch
 * of that section. DEFLE takes section dimensions, steel areas and the moment, derives
 * reinforcement ratios, steel stress and the coefficient ψ, and returns the stiffness through out
 * parameters. Along the way it appends a plain-text summary to text8.tex and a LaTeX derivation to
 * temp9.tex. GETEC supplies the concrete modulus DEFLE needs by interpolating on the strength
 * grade, while Rallaren0.GETFTK supplies the value printed as f_tk. FIGI stands apart from the
 * other two: it scales the section geometry into a 1000×1000 image, draws the outline, hatch,
 * dashed dimension lines and labels, and saves bar1.jpg.
 */
using System;
using System.IO;
using System.Text;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Processing;
using SixLabors.ImageSharp.Drawing.Processing;

namespace RalreLor
{
    /// <summary>
    /// Holds only static methods and no fields, so separate calls share nothing except the files
    /// they write.
    /// </summary>
    internal class Rcmdefle
    {
        /// <summary>
        /// 受弯构件短期刚度计算
        /// </summary>
        /// <param name="IB">梁宽（板厚）</param>
        /// <param name="IH">梁高（板高）</param>
        /// <param name="IA">截面受拉钢筋合力中心到截面近边距离</param>
        /// <param name="ICS">混凝土强度等级</param>
        /// <param name="AS">截面受拉钢筋面积(mm^2)</param>
        /// <param name="ASBAR">截面受压钢筋面积（mm^2)</param>
        /// <param name="BF">截面受压翼缘宽度（mm）</param>
        /// <param name="HF">截面受压翼缘高度（mm）</param>
        /// <param name="BFA">截面受拉翼缘宽度（mm）</param>
        /// <param name="HFA">截面受拉翼缘高度（mm）</param>
        /// <param name="ES">钢筋的弹性模量(N/mm^2)</param>
        /// <param name="XL">荷载折减系数</param>
        /// <param name="XM">弯矩标准值</param>
        /// <param name="RHO">RHO:截面的受拉筋配筋率（AS/(b*h0)）</param>
        /// <param name="RHOB">RHOB:截面的受压筋配筋率（ASBAR/(b*h0)）</param>
        /// <param name="BS">BS：截面短期刚度（N_mm^2)</param>
        public static void DEFLE(int IB, int IH, int IA, int ICS, double AS, double ASBAR, double BF, double HF, double BFA, double HFA, double ES, double XL, double XM,
         out double RHO, out double RHOB, out double BS)
        {
            // AKC is the modular ratio Es/Ec, SRSQ the steel stress, ROTE the effective tension
            // ratio, GRMPSI ψ and GF γ'f. They are computed in the order below because each later
            // formula reads the earlier ones.
            double AKC, EC, SRFTK1, ROTE, SRSQ;
            double GRMPSI, GF, GAMA, C;
            double C1;
            // Both files are opened with FileMode.Append, so each call adds its text after
            // whatever earlier calls wrote; nothing here truncates them.
            FileStream fs1 = new FileStream("text8.tex", FileMode.Append, FileAccess.Write);
            StreamWriter sw1 = new StreamWriter(fs1);
            FileStream fs2 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            // temp9.tex receives LaTeX source encoded as GB2312, whereas sw1 uses the StreamWriter
            // default UTF-8, so the two files carry the Chinese text in different byte encodings.
            StreamWriter sw2 = new StreamWriter(fs2, Encoding.GetEncoding("GB2312"));
            // text8.tex is closed before Rallaren0.GETFTK runs and reopened in append mode after it, so
            // this method holds no open handle on that file during the call. Keep the close ahead
            // of the call.
            sw1.Close();
            // The integer grade is widened to double once and reused for GETFTK here and, through
            // C, for GETEC.
            C1 = ICS;

            SRFTK1 = Rallaren0.GETFTK(C1);
            // File.Open with FileMode.Append positions the new writer at the end of the file, so
            // the reopened stream continues rather than overwriting.
            fs1 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
            sw1 = new StreamWriter(fs1);

            C = C1;


            double HO = 0;
            ROTE = 0;
            // h0 is the height less the distance to the tension steel centroid, and every ratio
            // below divides by it. IH equal to IA therefore yields infinite or NaN doubles rather
            // than an exception. Example: IH=550, IA=50 gives h0=500, and with IB=250, AS=1000
            // then ρ=1000/(250×500)=0.008.
            HO = IH - IA;
            RHO = AS / (IB * HO);
            RHOB = ASBAR / (IB * HO);
            EC = GETEC(C);
            // With Es=2.0e5 and grade 30 (Ec=30000 from GETEC) the ratio is about 6.667.
            AKC = ES / EC;


            // In these format strings doubled braces produce literal LaTeX braces, while items
            // such as {0,7:F1} are placeholders with field width and decimals. Each line ends in a
            // LaTeX line break with 9pt spacing.
            sw2.WriteLine("配筋率$\\rho=\\frac{{A_s}}{{bh_0}}=\\frac{{{0,7:F1} }}{{{1,4}\\times{2,4}}}={3,7:F5}$\\\\[9pt]", AS, IB, IH - IA, RHO);
            // A compression flange narrower than the web is treated as absent, so ρte uses half
            // the rectangular area. Otherwise the overhang (BF−IB)·HF is added. Example: b=250,
            // h=550, AS=1000 gives ρte=1000/68750≈0.01455.
            if (BF < IB)
            {
                ROTE = AS / (0.5 * IB * IH);
                sw2.WriteLine("$\\rho_{{te}}=\\frac{{A_s}}{{0.5bh}}=\\frac{{{0,7:F1} }}{{0.5\\times{1,4}\\times{2,4}}}={3,7:F5}$\\\\[9pt]", AS, IB, IH, ROTE);
            }
            else
            {
                ROTE = AS / (0.5 * IB * IH + (BF - IB) * HF);
                sw2.WriteLine("$\\rho_{{te}}=\\frac{{A_s}}{{0.5bh+(b_f-b)h_f}}=\\frac{{{0,9:F1} }}{{0.5\\times{1,4}\\times{2,4}+({3,6:F1}-{4,4})\\times{5,5:F1} }}={6,7:F5}$\\\\[9pt]", AS, IB, IH, BF, IB, HF, ROTE);
            }
            // sw1 gets a compact one-line summary of each stage while sw2 gets the full
            // derivation; the two files are written side by side throughout.
            sw1.WriteLine(" 纵筋配筋率ρ={0,8:F5}; ρ'={1,8:F5}; ρte={2,8:F5}", RHO, RHOB, ROTE);

            // XM is multiplied by 10^6 to turn kN·m into N·mm, so σsq comes out in N/mm². Example:
            // M=100, h0=500, As=1000 gives 1e8/(0.87×500×1000)≈229.9.
            SRSQ = XM * 1000 * 1000 / (0.87 * HO * AS);
            sw2.WriteLine("$\\sigma_{{sq}}=\\frac{{M}}{{0.87h_0A_s}}=\\frac{{{0,8:F2}\\times10^6}}{{0.87\\times{1,4}\\times{2,7:F1} }}={3,6:F1}N/mm^2$\\\\[9pt]", XM, IH - IA, AS, SRSQ);

            // ψ falls as ρte·σsq grows relative to the GETFTK value. Example: with that value
            // 2.01, ρte=0.01455 and σsq=229.9, ψ=1.1−0.65×2.01/3.345≈0.709. A zero ρte or σsq,
            // with a positive GETFTK value, sends ψ to negative infinity, and the first clamp then
            // raises it to 0.2.
            GRMPSI = 1.1 - 0.65 * SRFTK1 / (ROTE * SRSQ);
            sw2.WriteLine("$\\psi=1.1-0.65\\frac{{f_{{tk}}}}{{\\rho_{{te}}\\sigma_{{sq}}}}=1.1-0.65\\times\\frac{{{0,4:F2} }}{{{1,7:F5}\\times{2,5:F1} }}={3,9:F4}$\\\\[9pt]", SRFTK1, ROTE, SRSQ, GRMPSI);
            // ψ is held within [0.2, 1.0], and the LaTeX records each clamp so the printed
            // derivation matches the value used in the stiffness.
            if (GRMPSI < 0.2)
            {
                sw2.WriteLine("$\\psi<0.2$,\\ 取$\\psi=0.2$\\\\[9pt]");
                GRMPSI = 0.2;
            }
            if (GRMPSI > 1.0)
            {
                sw2.WriteLine("$\\psi>1.0$,\\ 取$\\psi=1.0$\\\\[9pt]");
                GRMPSI = 1.0;
            }
            sw1.WriteLine(" Mq={0,8:F2}kN·m; σsq={1,9:F2}MPa; ψ={2,9:F4}", XM, SRSQ, GRMPSI);

            // The section counts as rectangular only when both flange widths are below the web
            // width. If either is at least as wide, γ'f is taken from BFA and HFA.
            if (BF < IB && BFA < IB)
            {
                GF = 0;
                sw2.WriteLine("矩形截面$\\gamma'_f=0$\\\\[9pt]");
                sw1.WriteLine(" 矩形截面,受压翼缘截面面积与腹板有效面积的比值γ'f=0");
            }
            else
            {
                // The flange height counted is capped at 0.2·h0, and h0 then cancels. Example:
                // b=250, BFA=600, h0=500, HFA=150 (above 100) gives 0.2×350/250=0.28, while HFA=80
                // gives 80×350/(250×500)=0.224.
                if (HFA > 0.2 * HO)
                {
                    GF = 0.2 * (BFA - IB) / IB;
                    sw2.WriteLine("由于$h'_f>0.2h_0,\\ \\gamma'_f=\\frac{{0.2h_0(b'_f-b)}}{{bh_0}}=\\frac{{0.2({0,6:F1}-{1,4})}}{{{2,4}}}={3,5:F3}$\\\\[9pt]", BFA, IB, IB, GF);
                }
                else
                {
                    GF = HFA * (BFA - IB) / (IB * HO);
                    sw2.WriteLine("$\\gamma'_f=\\frac{{h'_f(b'_f-b)}}{{bh_0}}=\\frac{{{0,6:F1}\\times({1,6:F1}-{2,4})}}{{{3,4}\\times{4,4}}}={5,5:F3}$\\\\[9pt]", HFA, BFA, IB, IB, IH - IA, GF);
                }
                sw1.WriteLine(" 有受压翼缘截面γ'f={0,7:F3}", GF);
            }

            // GAMA is the denominator 1.15ψ+0.2+6αρ/(1+3.5γ'f). Example: ψ=0.709, α=6.667,
            // ρ=0.008, γ'f=0 gives 0.815+0.2+0.32≈1.335. Then Bs=2e5×1000×500²/1.335≈3.74e13
            // N·mm².
            GAMA = 1.15 * GRMPSI + 0.2 + 6 * AKC * RHO / (1.0 + 3.5 * GF);
            BS = ES * AS * HO * HO / GAMA;

            // The denominator is logged before Bs, which is printed in E4 scientific form.
            sw1.WriteLine(" 短期刚度分母={0,11:F4}", GAMA);
            sw1.WriteLine(" 短期刚度Bs={0,11:E4}N·mm^2", BS);
            // This WriteLine has no arguments, so its single braces are written as they stand;
            // adding a placeholder would require doubling them as in the neighbouring lines.
            sw2.WriteLine("短期刚度$B_s=\\frac{E_sA_sh^2_0}{1.15\\psi+0.2+\\frac{6\\alpha\\rho}{1+3.5\\gamma'_f}}$\\\\[9pt]");
            // Bs is divided by 1e12 so the printed figure pairs with the ×10^{12} factor in the
            // formula.
            sw2.WriteLine("\\indent$=\\frac{{{0,7:F0}\\times{1,9:F1}\\times{2,4}^2}}{{1.15\\times{3,5:F3}+0.2+\\frac{{6\\times{4,4:F2}\\times{5,6:F4} }}{{1+3.5\\times{6,5:F3} }}}}={7,12:F3}\\times10^{{12}}N-mm^2$\\\\[9pt]", ES, AS, IH - IA, GRMPSI, AKC, RHO, GF, BS / 1.0E12);
            // Closing flushes both writers; RHO, RHOB and BS have already been assigned for the
            // caller.
            sw2.Close();
            sw1.Close();
        }
        /// <summary>
        /// 计算混凝土弹性模量(1996)
        /// </summary>
        /// <param name="CC">混凝土强度等级</param>
        /// <returns>混凝土弹性模量(N/mm^2)</returns>
        public static double GETEC(double CC)
        {
            // B is built in units of 10^4 N/mm² by linear interpolation between grade breakpoints
            // and is scaled at the end. Example: CC=30 gives 3.00 → 30000, and CC=40 gives
            // 3.15+5×0.10/5=3.25 → 32500.
            double B = 0;
            if (CC >= 15 && CC < 20)
            {
                B = 2.20 + (CC - 15) * 0.35 / (20 - 15);
            }
            else if (CC >= 20 && CC < 25)
            {
                B = 2.55 + (CC - 20) * 0.25 / (25 - 20);
            }
            else if (CC >= 25 && CC < 30)
            {
                B = 2.80 + (CC - 25) * 0.20 / (30 - 25);
            }
            else if (CC >= 30 && CC < 35)
            {
                B = 3.00 + (CC - 30) * 0.15 / (35 - 30);
            }
            else if (CC >= 35 && CC < 55)
            {
                // From 35 to 55 the step is 0.10 per 5 grades, reaching 3.55 at 55, which is where
                // the next band starts, so the curve has no jump there.
                B = 3.15 + (CC - 35) * 0.10 / 5;
            }
            else if (CC >= 55 && CC <= 80)
            {
                // At CC=80 this band gives 3.55+25×0.05/5=3.80, the value used above 80. Likewise
                // the fallback 2.2 below 15 equals the value at 15, so out-of-range grades take
                // the nearest end value.
                B = 3.55 + (CC - 55) * 0.05 / 5;
            }
            else if (CC < 15)
            {
                // Out-of-range grades raise a Windows Forms message box, which blocks the calling
                // thread until dismissed, and then continue with the end value.
                System.Windows.Forms.MessageBox.Show(" ERROR in GETEC");
                B = 2.2;
            }
            else if (CC > 80)
            {
                System.Windows.Forms.MessageBox.Show(" ERROR in GETEC");
                B = 3.8;
            }
            // A NaN grade fails every comparison above, leaving B at 0, so 0 is returned.
            B = 10000 * B;

            return B;
        }
        /// <summary>
        /// 生成裂缝宽度计算简图
        /// </summary>
        /// <param name="NBAR">小于0时截面以绿色线纹填充</param>
        /// <param name="IB">梁宽（板厚）</param>
        /// <param name="IT">梁顶与墙边距离</param>
        /// <param name="IH">梁高</param>
        /// <param name="JS1">虚线标注方式：1 单侧，不小于2 两侧</param>
        /// <param name="BF">受压翼缘宽度</param>
        /// <param name="HF">受压翼缘高度</param>
        /// <param name="BFA">受拉翼缘宽度</param>
        /// <param name="HFA">受拉翼缘高度</param>
        /// <param name="HE">截面高度</param>
        public static void FIGI(int KDLG, int NBAR, int IB, int IT, int IH, int JS1, float BF, float HF, float BFA, float HFA, float HE)
        {
            // The section is drawn centred at x=500 on a 1000×1000 canvas. The outline comes
            // first, then dashed dimension lines, then the IB, IT and IH labels, and the result is
            // saved to bar1.jpg.
            int I;
            int NOUT;
            float XS, XSHFT, YSHFT, TS;
            float SFACT = 1;
            // Vertex arrays are used from index 1; index 0 stays unused.
            float[] XP1 = new float[14];
            float[] YP1 = new float[14];

            // XS becomes the largest of IB, IH, HE, BF+IB and BFA+IB and decides whether the
            // sketch must shrink.
            XS = IB;
            if (IH > XS)
            {
                XS = IH;
            }

            float BS, HS, DM, DY, BFS, HFS, HES;
            if (HE > XS) XS = (float)HE;   //受拉翼缘高度 比原截面大
            if (BF + IB > XS)
            {
                XS = BF + IB;
            }
            if (BFA + IB > XS)
            {
                XS = BFA + IB;
            }


            // Sketches up to 800 units are drawn at 1:1. Beyond that, scaling maps the largest
            // extent plus a 200 margin onto 1000 pixels. Example: XS=1300 gives
            // SFACT=1000/1500≈0.667.
            if (XS > 800)
            {
                SFACT = (float)(1000) / (XS + 200); //图形缩小比例
            }

            NOUT = 0;

            BS = SFACT * IB;
            HS = SFACT * IH;

            TS = SFACT * IT; //顶与墙边距离

            DM = SFACT * BFA;   //受拉翼缘宽度
            DY = SFACT * HFA;   //受拉翼缘高度
            BFS = SFACT * BF;   //受压翼缘宽度
            HFS = SFACT * HF;   //受压翼缘高度
            HES = SFACT * HE;

            // YSHFT is the reference y, and the top edge sits at YSHFT−HS. When HE exceeds IH the
            // reference moves to 500−HES/2 instead of 500+HS/2.
            XSHFT = 500;
            YSHFT = 500 + HS / 2;
            if (HE > IH)
            {
                YSHFT = 500 - HES / 2;
            }
            // A flange narrower than the web is folded into it with zero height, so the outline
            // never steps inward.
            if (DM < BS)
            {
                DM = BS;
                DY = 0;
            }
            if (BFS < BS)
            {
                BFS = BS;
                HFS = 0;
            }
            // If the two flange heights together reach the web height, each is reset to half of
            // it, so the upper and lower flange bands meet at mid-height.
            if (HFS + DY >= HS)
            {
                HFS = HS / 2;
                DY = HS / 2;
            }

            // All coordinates below are pixels with y increasing downward.
            SixLabors.ImageSharp.Image img =
    new SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Rgba32>(1000, 1000);

            img.Mutate(x => x.Fill(SixLabors.ImageSharp.Color.White));


            // The font is loaded from simhei.TTF under the folder named by the windir environment
            // variable; Path.Combine throws if that variable is unset.
            SixLabors.Fonts.FontFamily myfont =
          new SixLabors.Fonts.FontCollection().Add(Path.Combine(Environment.GetEnvironmentVariable("windir"), "Fonts/simhei.TTF"));
            SixLabors.Fonts.Font formfont = new SixLabors.Fonts.Font(myfont, 80);

            SixLabors.ImageSharp.Drawing.Processing.IBrush brush1;
            // A negative NBAR gives a green horizontal hatch. Otherwise the hatch is white, which
            // leaves the section looking unfilled on the white canvas.
            if (NBAR < 0)
            {
                brush1 = SixLabors.ImageSharp.Drawing.Processing.Brushes.Horizontal(SixLabors.ImageSharp.Color.Green);
            }
            else
            {
                brush1 = SixLabors.ImageSharp.Drawing.Processing.Brushes.Horizontal(SixLabors.ImageSharp.Color.White);
            }
            // With neither flange wider than the web, a plain rectangle spans y=YSHFT−HS to
            // YSHFT−HES. XP1[1] and YP1[7] are set so the label code after the branches works as
            // it does for the flanged outline.
            if (BFA <= IB && BF <= IB)
            {
                img.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Black, 8,
                           SixLabors.ImageSharp.RectangleF.FromLTRB(XSHFT - BS / 2, YSHFT - HS,
                XSHFT + BS / 2, YSHFT - HES))
                .Fill(brush1, SixLabors.ImageSharp.RectangleF.FromLTRB(XSHFT - BS / 2, YSHFT - HS,
                XSHFT + BS / 2, YSHFT - HES)));
                XP1[1] = XSHFT - BS / 2;
                YP1[7] = YSHFT - HES;
                // JS1 equal to 1 draws a three-segment dashed bracket on the right at offset TS. A
                // value of 2 or more draws one bracket on each side at TS/2, and any other value
                // draws none.
                if (JS1 == 1)
                {
                    img.Mutate(x => x.DrawLines(
                                    SixLabors.ImageSharp.Drawing.Processing.Pens.DashDot(SixLabors.ImageSharp.Color.Crimson, 8),

                            new System.Numerics.Vector2(XSHFT + BS / 2, YSHFT - HS),
                                new System.Numerics.Vector2(XSHFT + BS / 2 + TS, YSHFT - HS)));
                    img.Mutate(x => x.DrawLines(SixLabors.ImageSharp.Drawing.Processing.Pens.DashDot(SixLabors.ImageSharp.Color.Crimson, 8),
                            new System.Numerics.Vector2(XSHFT + BS / 2 + TS, YSHFT - HS),
                                new System.Numerics.Vector2(XSHFT + BS / 2 + TS, YSHFT - HES)));
                    img.Mutate(x => x.DrawLines(SixLabors.ImageSharp.Drawing.Processing.Pens.DashDot(SixLabors.ImageSharp.Color.Crimson, 8),
                            new System.Numerics.Vector2(XSHFT + BS / 2, YSHFT - HES),
                                new System.Numerics.Vector2(XSHFT + BS / 2 + TS, YSHFT - HES)));
                }
                else if (JS1 >= 2)
                {
                    img.Mutate(x => x.DrawLines(SixLabors.ImageSharp.Drawing.Processing.Pens.DashDot(SixLabors.ImageSharp.Color.Crimson, 8),
                            new System.Numerics.Vector2(XSHFT - BS / 2, YSHFT - HS),
                                new System.Numerics.Vector2(XSHFT - BS / 2 - TS / 2, YSHFT - HS)));
                    img.Mutate(x => x.DrawLines(SixLabors.ImageSharp.Drawing.Processing.Pens.DashDot(SixLabors.ImageSharp.Color.Crimson, 8),
                            new System.Numerics.Vector2(XSHFT - BS / 2 - TS / 2, YSHFT - HS),
                                new System.Numerics.Vector2(XSHFT - BS / 2 - TS / 2, YSHFT - HES)));
                    img.Mutate(x => x.DrawLines(SixLabors.ImageSharp.Drawing.Processing.Pens.DashDot(SixLabors.ImageSharp.Color.Crimson, 8),
                            new System.Numerics.Vector2(XSHFT - BS / 2, YSHFT - HES),
                                new System.Numerics.Vector2(XSHFT - BS / 2 - TS / 2, YSHFT - HES)));


                    img.Mutate(x => x.DrawLines(SixLabors.ImageSharp.Drawing.Processing.Pens.DashDot(SixLabors.ImageSharp.Color.Crimson, 8),
                            new System.Numerics.Vector2(XSHFT + BS / 2, YSHFT - HS),
                                new System.Numerics.Vector2(XSHFT + BS / 2 + TS / 2, YSHFT - HS)));
                    img.Mutate(x => x.DrawLines(SixLabors.ImageSharp.Drawing.Processing.Pens.DashDot(SixLabors.ImageSharp.Color.Crimson, 8),
                            new System.Numerics.Vector2(XSHFT + BS / 2 + TS / 2, YSHFT - HS),
                                new System.Numerics.Vector2(XSHFT + BS / 2 + TS / 2, YSHFT - HES)));
                    img.Mutate(x => x.DrawLines(SixLabors.ImageSharp.Drawing.Processing.Pens.DashDot(SixLabors.ImageSharp.Color.Crimson, 8),
                            new System.Numerics.Vector2(XSHFT + BS / 2, YSHFT - HES),
                                new System.Numerics.Vector2(XSHFT + BS / 2 + TS / 2, YSHFT - HES)));
                }
            }
            else
            {


                // Vertices run across the top at width DM, down DY, in to the web, down to
                // YSHFT−HFS, out to width BFS, along the bottom at YSHFT, then back up the left
                // side mirroring the right.
                XP1[1] = XSHFT - DM / 2;
                YP1[1] = YSHFT - HS;
                XP1[2] = +XSHFT + DM / 2;
                YP1[2] = YP1[1];
                XP1[3] = XP1[2];
                YP1[3] = YP1[1] + DY;       //外3
                XP1[4] = +XSHFT + BS / 2;   //外3
                YP1[4] = YP1[1] + DY;       //外3

                XP1[5] = +XSHFT + BS / 2;  //外4，右
                YP1[5] = YSHFT - HFS;

                XP1[6] = XSHFT + BFS / 2;     //内4

                YP1[6] = YSHFT - HFS;   //内4

                XP1[7] = XSHFT + BFS / 2;                    //内1

                YP1[7] = YSHFT;                    //内1

                XP1[8] = XSHFT - BFS / 2;        //内3

                YP1[8] = YSHFT;        //内3

                XP1[9] = XSHFT - BFS / 2;

                YP1[9] = YP1[6];

                XP1[10] = XSHFT - BS / 2;

                YP1[10] = YP1[6];

                XP1[11] = XSHFT - BS / 2;

                YP1[11] = YP1[3];

                XP1[12] = XSHFT - DM / 2;

                YP1[12] = YP1[3];

                XP1[13] = XP1[1];
                YP1[13] = YP1[1];


                // Only entries 1 to 12 form the polygon, and Polygon closes the path from point 12
                // back to point 1 itself.
                System.Numerics.Vector2[] pp1 = new System.Numerics.Vector2[13];
                for (I = 1; I < 13; I++)
                {
                    pp1[I] = new System.Numerics.Vector2(XP1[I], YP1[I]);
                }
                SixLabors.ImageSharp.Drawing.IPath pt1 = new SixLabors.ImageSharp.Drawing.Polygon(
                    new SixLabors.ImageSharp.Drawing.LinearLineSegment(
                        pp1[1], pp1[2], pp1[3], pp1[4], pp1[5], pp1[6], pp1[7], pp1[8], pp1[9], pp1[10], pp1[11], pp1[12]));
                // Draw strokes the 8-pixel outline, and Fill then applies the hatch inside the
                // same path.
                img.Mutate(x => x.Draw(SixLabors.ImageSharp.Drawing.Processing.Pens.Solid(SixLabors.ImageSharp.Color.Black, 8), pt1)  //fill 绘制实体 draw 绘制框线
                  .Fill(brush1, pt1));


                // Only BF is wide here, so the bracket runs from the top edge YP1[2] down to the
                // lower band step YP1[5].
                if (BFA <= IB && BF > IB)
                {
                    if (JS1 == 1)
                    {
                        img.Mutate(x => x.DrawLines(SixLabors.ImageSharp.Drawing.Processing.Pens.DashDot(SixLabors.ImageSharp.Color.Crimson, 8),
                new System.Numerics.Vector2(XSHFT + BS / 2 + TS, YP1[2]),
                   new System.Numerics.Vector2(XSHFT + BS / 2 + TS, YP1[5])));

                        img.Mutate(x => x.DrawLines(SixLabors.ImageSharp.Drawing.Processing.Pens.DashDot(SixLabors.ImageSharp.Color.Crimson, 8),
                 new System.Numerics.Vector2(XSHFT + BS / 2, YSHFT - HS),
                    new System.Numerics.Vector2(XSHFT + BS / 2 + TS, YSHFT - HS)));
                    }
                    else if (JS1 >= 2)
                    {
                        img.Mutate(x => x.DrawLines(SixLabors.ImageSharp.Drawing.Processing.Pens.DashDot(SixLabors.ImageSharp.Color.Crimson, 8),
                        new System.Numerics.Vector2(XSHFT - BS / 2 - TS / 2, YP1[2]),
                           new System.Numerics.Vector2(XSHFT - BS / 2 - TS / 2, YP1[5])));
                        img.Mutate(x => x.DrawLines(SixLabors.ImageSharp.Drawing.Processing.Pens.DashDot(SixLabors.ImageSharp.Color.Crimson, 8),
                        new System.Numerics.Vector2(XSHFT - BS / 2, YSHFT - HS),
                           new System.Numerics.Vector2(XSHFT - BS / 2 - TS / 2, YSHFT - HS)));
                        img.Mutate(x => x.DrawLines(SixLabors.ImageSharp.Drawing.Processing.Pens.DashDot(SixLabors.ImageSharp.Color.Crimson, 8),
                        new System.Numerics.Vector2(XSHFT + BS / 2 + TS / 2, YP1[2]),
                           new System.Numerics.Vector2(XSHFT + BS / 2 + TS / 2, YP1[5])));
                        img.Mutate(x => x.DrawLines(SixLabors.ImageSharp.Drawing.Processing.Pens.DashDot(SixLabors.ImageSharp.Color.Crimson, 8),
                        new System.Numerics.Vector2(XSHFT + BS / 2, YSHFT - HS),
                           new System.Numerics.Vector2(XSHFT + BS / 2 + TS / 2, YSHFT - HS)));
                    }
                }
                else if (BFA > IB && BF <= IB)
                {
                    // Only BFA is wide here, so the bracket runs from the upper band step YP1[4]
                    // to the bottom YP1[7].
                    if (JS1 == 1)
                    {
                        img.Mutate(x => x.DrawLines(SixLabors.ImageSharp.Drawing.Processing.Pens.DashDot(SixLabors.ImageSharp.Color.Crimson, 8),
                new System.Numerics.Vector2(XSHFT + BS / 2 + TS, YP1[4]),
                   new System.Numerics.Vector2(XSHFT + BS / 2 + TS, YP1[7])));
                        img.Mutate(x => x.DrawLines(SixLabors.ImageSharp.Drawing.Processing.Pens.DashDot(SixLabors.ImageSharp.Color.Crimson, 8),
                 new System.Numerics.Vector2(XSHFT + BS / 2, YSHFT - HES),
                    new System.Numerics.Vector2(XSHFT + BS / 2 + TS, YSHFT - HES)));
                    }
                    else if (JS1 >= 2)
                    {
                        img.Mutate(x => x.DrawLines(SixLabors.ImageSharp.Drawing.Processing.Pens.DashDot(SixLabors.ImageSharp.Color.Crimson, 8),
                           new System.Numerics.Vector2(XSHFT - BS / 2 - TS / 2, YP1[4]),
                              new System.Numerics.Vector2(XSHFT - BS / 2 - TS / 2, YP1[7])));
                        img.Mutate(x => x.DrawLines(SixLabors.ImageSharp.Drawing.Processing.Pens.DashDot(SixLabors.ImageSharp.Color.Crimson, 8),
                                 new System.Numerics.Vector2(XSHFT - BS / 2, YSHFT - HES),
                                    new System.Numerics.Vector2(XSHFT - BS / 2 - TS / 2, YSHFT - HES)));
                        img.Mutate(x => x.DrawLines(SixLabors.ImageSharp.Drawing.Processing.Pens.DashDot(SixLabors.ImageSharp.Color.Crimson, 8),
                           new System.Numerics.Vector2(XSHFT + BS / 2 + TS / 2, YP1[4]),
                              new System.Numerics.Vector2(XSHFT + BS / 2 + TS / 2, YP1[7])));
                        img.Mutate(x => x.DrawLines(SixLabors.ImageSharp.Drawing.Processing.Pens.DashDot(SixLabors.ImageSharp.Color.Crimson, 8),
                                 new System.Numerics.Vector2(XSHFT + BS / 2, YSHFT - HES),
                                    new System.Numerics.Vector2(XSHFT + BS / 2 + TS / 2, YSHFT - HES)));
                    }
                }
                else if (BFA > IB && BF > IB)
                {
                    // Both flanges are wide here, so the bracket covers only the web between the
                    // two steps, and no horizontal ticks are drawn.
                    if (JS1 == 1)
                    {
                        img.Mutate(x => x.DrawLines(SixLabors.ImageSharp.Drawing.Processing.Pens.DashDot(SixLabors.ImageSharp.Color.Crimson, 8),
                new System.Numerics.Vector2(XSHFT + BS / 2 + TS, YP1[4]),
                   new System.Numerics.Vector2(XSHFT + BS / 2 + TS, YP1[5])));
                    }
                    else if (JS1 >= 2)
                    {
                        img.Mutate(x => x.DrawLines(SixLabors.ImageSharp.Drawing.Processing.Pens.DashDot(SixLabors.ImageSharp.Color.Crimson, 8),
                         new System.Numerics.Vector2(XSHFT - BS / 2 - TS / 2, YP1[4]),
                            new System.Numerics.Vector2(XSHFT - BS / 2 - TS / 2, YP1[5])));
                        img.Mutate(x => x.DrawLines(SixLabors.ImageSharp.Drawing.Processing.Pens.DashDot(SixLabors.ImageSharp.Color.Crimson, 8),
                       new System.Numerics.Vector2(XSHFT + BS / 2 + TS / 2, YP1[4]),
                          new System.Numerics.Vector2(XSHFT + BS / 2 + TS / 2, YP1[5])));
                    }
                }


            }
            // The label y is YP1[7]: the rectangle's lower edge YSHFT−HES in the plain branch and
            // the polygon bottom YSHFT otherwise.
            YSHFT = YP1[7];   //内1 h右
            XSHFT = XP1[1];


            // NOUT is 0 here, so these lines leave BS and HS unchanged.
            BS = BS - 2 * NOUT * SFACT;
            HS = HS - 2 * NOUT * SFACT;

            // Y is capped at 930 so labels under a low sketch are still placed near the canvas
            // bottom; IB goes at x=250 in black.
            float Y = (float)YSHFT;
            if (Y > 930)
            {
                Y = 930;
                img.Mutate(x => x.DrawText(Convert.ToString(IB), formfont,
                SixLabors.ImageSharp.Color.Black, new SixLabors.ImageSharp.PointF(250, Y)));
            }
            else
            {
                img.Mutate(x => x.DrawText(Convert.ToString(IB), formfont,
      SixLabors.ImageSharp.Color.Black, new SixLabors.ImageSharp.PointF(250, Y)));
            }

            // IT uses the same capped Y at x=750 in crimson, matching the colour of the dashed
            // bracket.
            img.Mutate(x => x.DrawText(Convert.ToString(IT), formfont,
                    SixLabors.ImageSharp.Color.Crimson, new SixLabors.ImageSharp.PointF(750, Y)));


            // The IH label is drawn on a transparent 1000×150 strip at an x offset derived from
            // YSHFT, HS and HES. Rotating the strip by 270 degrees turns that offset into a
            // vertical placement before the strip is pasted at (850,0).
            SixLabors.ImageSharp.Image IHtextLayer = new SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Rgba32>(1000, 150);

            IHtextLayer.Mutate(x => x.Fill(SixLabors.ImageSharp.Color.White.WithAlpha(0))
                        .DrawText(Convert.ToString(IH), formfont, SixLabors.ImageSharp.Color.Black, new SixLabors.ImageSharp.PointF((YSHFT - HS - 50 - 0.5f * (HES - HS)), 0))
                        .Rotate(270));

            img.Mutate(x => x.DrawImage(IHtextLayer, new SixLabors.ImageSharp.Point(850, 0), 1f));   //高度


           // The file name is relative, so bar1.jpg lands in the current working directory, as the
           // .tex files in DEFLE do.
           img.Save("bar1.jpg");
            img.Dispose();
        }
    }
}

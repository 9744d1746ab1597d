/*
 * Checks the shear capacity of the joint between old and new concrete in a compression zone, and
 * draws a matching cross-section sketch. FIG109 works on its own: it scales a section of width IB
 * and height 1.1·H00 into a 1000×1000 white image, marks the new and old parts and the bars, and
 * saves bar1.jpg. SPOSEDV computes the combined concrete strength and the capacity Vu. It writes a
 * plain summary to text8.tex and a LaTeX worked solution to temp9.tex, then stores the result line
 * in the statically imported TXT.
 */
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Drawing;
using SixLabors.ImageSharp.Drawing.Processing;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Processing;
using SixLabors.Fonts;

using System;
using System.IO;
using System.Text;

using static RalreLor.Rcmjpj1;
using static RalreLor.StaticParameter;
using static RalreLor.Swritex;
using static CALLAREL.Sdbfigtex;
using static RalreLor.Rallaren0;
using static RalreLor.RcmTROS0;

namespace CALLAREL
{
    /// <summary>
    /// Holds only static members, so nothing is shared between calls except the files they write.
    /// </summary>
    class Rallaren109
    {
        /// <summary>
        /// NBAR picks the bar layout: 0 draws only the section, 2 draws two bars, and any other
        /// value draws four. H00 is the new-concrete height in drawing units before scaling.
        /// </summary>
        public static void FIG109(int NBAR, int IB, float H00)
        {
            Image<Rgba32> IHtextLayer;
            // 生成结合面剪应力复核图形
            float AA = 40.0f;
            float RADIUS = 12.0f;
            int e;float i,m,n;
            float S=1.0f;

            // The drawn section height is H00 plus ten percent, truncated to an int; the extra
            // tenth becomes the old-concrete strip above the hatched part.
            e=((int)(1.1 * H00));
               // A width below 1 keeps scale 1 and shrinks the bar inset AA to almost zero, so any
               // bars sit on the corners.
               if(IB<1){  S=1.0f; AA = S *0.000001f; }
               else if(IB > 800 || e > 800)
               {
                   i=IB;
                   if(e>IB)i=e;
                   // The scale fits the larger of width and height into about 1000 pixels. For
                   // example, IB=1000 and H00=500 give e=550, S=1000/1100≈0.909, B1S≈909 and
                   // H1S=500. AA is scaled by the same factor, so the inset stays in proportion.
                   S = 1000.0f/(i+100.0f);
                   AA = S *AA ;
               }
                float B1S = S * IB;
                float H1S = S * e;
                // The lower 80% of the scaled height is the new concrete; the green outline above
                // it covers the remaining 20%.
                float H0S = 0.8f* H1S;
                // YSHFT is the section's bottom edge and XSHFT its left edge, chosen so that the
                // section is centred on pixel 500 in both directions.
                float YSHFT = 500.0f + H1S / 2.0f;
                float XSHFT = 500.0f - B1S / 2.0f;
                Image<Rgba32> image = new Image<Rgba32>(1000, 1000);
                image.Mutate(x => x.Fill(Color.White));
                var fc = new FontCollection();
                // Loads the font from the Windows font folder under windir. Path.Combine throws if
                // that variable is unset.
                var f = fc.Add(System.IO.Path.Combine(Environment.GetEnvironmentVariable(@"windir"), @"Fonts/simhei.TTF"));

                    var formfont = new SixLabors.Fonts.Font(f, 80);

                    IPen pen1 = Pens.DashDot(Color.Green, 2.0f);
                    IBrush Bru1 = Brushes.BackwardDiagonal(Color.Crimson, Color.White);
                    
                    m = B1S - 2.0f * AA;
                    n = H1S - 2.0f * AA;

                    // Draws the new-concrete band in crimson with a diagonal hatch.
                    image.Mutate(x => x.Draw(Color.Crimson, 5, RectangleF.FromLTRB(XSHFT, YSHFT - H0S, XSHFT + B1S, YSHFT))
                      .Fill(Bru1, RectangleF.FromLTRB(XSHFT, YSHFT - H0S, XSHFT + B1S, YSHFT)));
                    
                    // The upper strip is outlined only in green, not filled.
                    image.Mutate(x => x.Draw(Color.Green, 5, RectangleF.FromLTRB(XSHFT, YSHFT - H0S, XSHFT + B1S, YSHFT - H1S)));

                // With NBAR 0 the image is saved with no labels, dimension lines or bars.
                if (NBAR == 0)
                {
                    
                }
                else
                {
                    image.Mutate(x => x.DrawText(Convert.ToString(IB), formfont, Color.Black, new PointF(YSHFT - 0.5f * H1S - 50.0f, 870.0f)));

                    // The label is drawn on a 1000×170 transparent layer. Rotating it by 270°
                    // turns it into a 170-wide vertical strip, which is pasted at x=830 beside the
                    // section.
                    IHtextLayer = new Image<Rgba32>(1000, 170);
                    IHtextLayer.Mutate(x => x.Fill(Color.White.WithAlpha(0.0f)).DrawText("h00", formfont, Color.Black, new PointF(XSHFT + 0.5f * B1S - 50.0f, 0.0f)).Rotate(270));
                    image.Mutate(x => x.DrawImage(IHtextLayer, new Point(830, 0), 1.0f));

                    // The vertical dimension line at x=900 runs from 0.1·H1S above the bottom to
                    // the top, with 50-pixel overshoots. The two ticks that follow mark its ends.
                    image.Mutate(x => x.DrawLines(Color.Black, 1,
                        new PointF(900.0f, YSHFT - 0.1f * H1S + 50.0f),
                        new PointF(900.0f, YSHFT - H1S - 50.0f)));
                    image.Mutate(x => x.DrawLines(Color.Black, 1,
                        new PointF(850.0f, YSHFT - 0.1f * H1S),
                        new PointF(950.0f, YSHFT - 0.1f * H1S)));

                    image.Mutate(x => x.DrawLines(Color.Black, 1,
                        new PointF(850.0f, YSHFT - H1S),
                        new PointF(950.0f, YSHFT - H1S)));
                    // The horizontal width dimension line at y=940 overshoots each side by 50
                    // pixels, and vertical ticks mark both section edges.
                    image.Mutate(x => x.DrawLines(Color.Black, 1,
                        new PointF(XSHFT - 50.0f, 940.0f),
                        new PointF(XSHFT + B1S + 50.0f, 940.0f)));
                    image.Mutate(x => x.DrawLines(Color.Black, 1,
                        new PointF(XSHFT, 990.0f),
                        new PointF(XSHFT, 890.0f)));
                    image.Mutate(x => x.DrawLines(Color.Black, 1,
                        new PointF(XSHFT + B1S, 990.0f),
                        new PointF(XSHFT + B1S, 890.0f)));
                    // Bars are filled green circles of radius 12 pixels, set AA inside the
                    // corners. Two bars go at the bottom corners; otherwise all four corners get
                    // one.
                    if(NBAR==2)
                    {
                        image.Mutate(x => x.Draw(Color.Green, 2, new EllipsePolygon(XSHFT + AA, YSHFT - AA, RADIUS))
                        .Fill(Color.Green, new EllipsePolygon(XSHFT + AA, YSHFT - AA, RADIUS)));

                        image.Mutate(x => x.Draw(Color.Green, 2, new EllipsePolygon(XSHFT + B1S - AA, YSHFT - AA, RADIUS))
                        .Fill(Color.Green, new EllipsePolygon(XSHFT + B1S - AA, YSHFT - AA, RADIUS)));
                    }else
                    {
                        image.Mutate(x => x.Draw(Color.Green, 2, new EllipsePolygon(XSHFT + AA, YSHFT - AA, RADIUS))
                        .Fill(Color.Green, new EllipsePolygon(XSHFT + AA, YSHFT - AA, RADIUS)));

                        image.Mutate(x => x.Draw(Color.Green, 2, new EllipsePolygon(XSHFT + AA, YSHFT - H1S + AA, RADIUS))
                        .Fill(Color.Green, new EllipsePolygon(XSHFT + AA, YSHFT - H1S + AA, RADIUS)));
                        
                        image.Mutate(x => x.Draw(Color.Green, 2, new EllipsePolygon(XSHFT + B1S - AA, YSHFT - AA, RADIUS))
                        .Fill(Color.Green, new EllipsePolygon(XSHFT + B1S - AA, YSHFT - AA, RADIUS)));
                        
                        image.Mutate(x => x.Draw(Color.Green, 2, new EllipsePolygon(XSHFT + B1S - AA, YSHFT - H1S + AA, RADIUS))
                        .Fill(Color.Green, new EllipsePolygon(XSHFT + B1S - AA, YSHFT - H1S + AA, RADIUS)));
                    }
                }
                // Saves as JPEG, chosen from the extension, into the working directory, replacing
                // any earlier bar1.jpg.
                image.Save("bar1.jpg");
        }
        /// <summary>
        /// 受压区新旧混凝土结合面受剪承载力复核
        /// </summary>
        /// <param name="NMGJ">工程名称,P14  6</param>
        /// <param name="IB">新浇筑混凝土截面宽度, P15  20</param>
        /// <param name="H00">新增混凝土高度, P16  48</param>
        /// <param name="IC0">原混凝土等级码, P17   56</param>
        /// <param name="ICS">新混凝土等级码 ,P18  65</param>
        /// <param name="ISS">箍筋钢筋等级码, P19  66</param>
        /// <param name="IDG">箍筋钢筋直径, P20  75</param>
        /// <param name="JZS">箍筋肢数, P21  77</param>
        /// <param name="JS">箍筋间距, P22  80</param>
        /// <param name="KFAIL"></param>
        public static void SPOSEDV(string NMGJ, int IB, double H00, int IC0, int ICS, int ISS, int IDG, int JZS, int JS, int KFAIL)
        {
            // FSV, the value for bar code IDG, is used as the area of one stirrup leg, since
            // JZS·FSV is printed as A_sv in mm². FTS is the steel strength for code ISS.
            double FSV = FASGJ(IDG);
            double FC0 = GETFCD(IC0);
            double FCS = GETFCD(ICS);
            // The combined strength is capped at 1.2 times the old concrete's strength. For
            // example, FC0=13.8 and FCS=23.1 give 17.295, which exceeds 16.56, so FCC becomes
            // 16.56.
            double FCC = 0.5 * (FC0 + 0.9 * FCS);
            if (FCC > 1.2 * FC0) FCC = 1.2 * FC0;
            double FTS = GETFSD(ISS);
            double b = IB;
            // FileMode.Create empties any existing text8.tex before the summary is written.
            FileStream fsw = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
            StreamWriter sw = new StreamWriter(fsw);

            sw.WriteLine(" b={0,7:F0}; h00={1,7:F1}mm", b, H00);
            sw.WriteLine(" C{0,2}; Fc1={1,5:F1};C{2,2}; Fc2={3,5:F1}; 箍筋Fsv={4,6:F0}MPa; 箍筋S={5,4}mm",
                                      IC0, FC0, ICS, FCS, FTS, JS);
            string str5 = "受压区新旧混凝土结合面受剪承载力复核";
            // Writes the report header with today's date and figure number 109, then has Sdbfigtex
            // produce the figure for this section.
            TEXHEADD(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 109, NMGJ, str5);
            Sdbfigtex.TEXFIG109(IB, H00);
            // Append mode keeps whatever temp9.tex already holds and adds these lines after it.
            // GB2312 is used so the Chinese text is encoded in that code page.
            FileStream fs2w = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter sw2 = new StreamWriter(fs2w, Encoding.GetEncoding("GB2312"));

            sw2.WriteLine(" rallaren0109.pdf; 新旧受压混凝土结合面受剪承载力复核\\\\[9pt]");
            sw2.WriteLine("\\indent\\heiti【输入信息】\\songti\\\\[9pt]");
            // Bar code 7 is printed as a 6.5 mm diameter; any other code is printed as its own
            // number in millimetres.
            if (IDG == 7)
                sw2.WriteLine("$b={0,5}mm,\\ h_{{00}}={1,7:F1}mm$,\\ 箍筋直径6.5mm,\\ 肢数={2,2}\\\\[9pt]", IB, H00, JZS);
            else
                sw2.WriteLine("$b={0,5}mm,\\ h_{{00}}={1,7:F1}mm$,\\ 箍筋直径{2,2}mm,\\ 肢数={3,2}\\\\[9pt]", IB, H00, IDG, JZS);
            sw2.WriteLine("原有混凝土C{0,2};新增混凝土C{1,2},\\ 钢筋{2,3}MPa,\\ 箍筋间距$s={3,4}mm$\\\\[9pt]", IC0, ICS, ISS, JS);
            sw2.WriteLine("\\indent\\heiti【解】\\songti\\\\[9pt]");
            sw.WriteLine(" h00={0,7:F1}; hw/b={1,7:F2}", H00, H00 / b);
            sw2.WriteLine("\\hspace{2em}1、新旧混凝土组合截面的受压区混凝土轴心抗压强度$ f_{cc}$\\\\");
            sw2.WriteLine("$f_{{cc}}=0.5\\times(f_{{cd1}}+0.9f_{{cd2}})=0.5\\times({0,4:F1}+0.9\\times{1,4:F1})={2,5:F2}MPa$\\\\[9pt]",
                         FC0, FCS, 0.5 * (FC0 + 0.9 * FCS));
            // This repeats the uncapped value so the report explains whether the cap from the top
            // of the method was applied.
            if (0.5 * (FC0 + 0.9 * FCS) <= 1.2 * FC0)
            {
                sw2.WriteLine("满足$f_{cc}\\leq 1.2f_{cd1}$\\\\[9pt]");
            }
            else
            {
                sw2.WriteLine("$f_{{cc}}> 1.2f_{{cd1}}$取$f_{{cc}}=1.2f_{{cd1}}=1.2\\times{0,4:F1}={1,5:F2}MPa$\\\\[9pt]", FC0, FCC);
            }
            sw2.WriteLine("据CJJ/T239-2016式(5.4.1)\\\\[9pt]");
            // FSV is looked up again with the same code, so it holds the same area as before.
            FSV = FASGJ(IDG);
            sw2.WriteLine("$A_{{sv}}={0,2}\\times{1,5:F1}={2,7:F1}mm^2$\\\\[9pt]", JZS, FSV, JZS * FSV);
            double FVS = JZS * FSV / (JS * b);
            sw2.WriteLine("$V_u=0.12f_{cc}bh_{00}+0.85f_{sv}\\frac{A_{sv}}{s_v}h_{00}$\\\\[9pt]");
            // Vu is in N and is printed divided by 1000 as kN. For example, FCC=16.56, b=300,
            // H00=200, FTS=280, JZS=2, FSV=50.3 and JS=200 give 119232+23942.8 = 143174.8 N, shown
            // as 143.17 kN.
            double VU = 0.12 * FCC * b * H00 + 0.85 * FTS * H00 * JZS * FSV / JS;
            sw2.WriteLine("$V_u=0.12\\times{0,5:F2}\\times{1,4}\\times{2,7:F1}+0.85\\times{3,4:F0}\\times\\frac{{{4,6:F1} }}{{{5,4}}}\\times{6,7:F1}={7,8:F2}kN$\\\\[9pt]",
                 FCC, IB, H00, FTS, JZS * FSV, JS, H00, VU / 1000.0);
            sw.WriteLine(" Vu=0.12Ft×B×H00+0.85Fyv×H00×JZS×Ag/S");
            sw.WriteLine(" =0.12×{0,5:F2}×{1,4}×{2,7:F1}+0.85×{3,4:F0}×{4,7:F1}×{5,6:F1}/{6,4}={7,8:F2}kN",
                 FCC, IB, H00, FTS, H00, JZS * FSV, JS, VU / 1000.0);
            double VA = VU;
            sw.WriteLine(" Vu={0,12:F2}kN", VA / 1000.0);
            string ssVU = string.Format("Vu={0,12:F2}kN", VA / 1000.0);
            // Puts the formatted capacity line into the shared TXT value, so other code can read
            // the last result.
            TXT = ssVU;
            sw2.WriteLine("\\end{document}");
            // Closing flushes both buffered writers; text written without this could be lost.
            sw.Close();
            sw2.Close();
        }
    }
}

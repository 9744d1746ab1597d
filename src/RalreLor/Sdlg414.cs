/*
 * Draws a scaled cross-section of a rectangular section in two formats. One method appends LaTeX
 * picture commands to temp9.tex, and the other paints a 1000×1000 raster and saves it as bar1.jpg.
 * Both scale the input sizes by a fixed factor unless the larger of width and height exceeds 800.
 * They centre the rectangle on the canvas and place bar dots near its corners and edges. They add
 * marks outside each side at offsets measured down from the top edge, and label the unscaled width
 * and height. The two methods share no state and can be called in either order.
 */
using System;
using System.IO;
using System.Numerics;
using SixLabors.Fonts;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Drawing;
using SixLabors.ImageSharp.Drawing.Processing;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Processing;

namespace RalreLor
{
    class Sdlg414
    {
 

        /// <summary>
        /// Writes one self-contained picture environment per call. IA is replaced inside, and KTB
        /// only feeds a value that is never drawn.
        /// </summary>
        public static void TEXFIGBSP(int KEYID, int IB, int IH, int IA, int JAPB, int JHP, int KBS, int KTB, double KDS)
        {
            int all, b11, m, mm, n, nn;
            double H66, AA1, TT, BK, BK1, CK, AK1, AK2, AK, ALL, x, y;

            // Append mode adds each new picture after whatever temp9.tex already holds, in the
            // current working directory.
            FileStream fs = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.GetEncoding("GB2312"));

            // The 120×120 box with origin (-10,-10) covers -10..110, so the dimension lines drawn
            // at y=-8 and x=98 stay inside it.
            sw.WriteLine("\\begin{picture}(120,120)(-10,-10)");
            // The caller's IA is discarded. The corner dots are always inset 5 picture units,
            // unscaled.
            IA = 5;

            ALL = 0.1; ;
            TT = IB;

            if (IH > TT) { TT = IH; };
            // Large sections are shrunk to fit about 100 units. For example, TT=1000 gives
            // ALL=100/1300≈0.0769, so a width of 1000 becomes all=76 and b11=38. At TT=800 the
            // factor stays 0.1, which gives 80 units.
            if (TT > 800)
            {
                ALL = 100.0 / (TT + 300);
                x = ALL * IA;
            };
            AA1 = ALL * IB;
            H66 = ALL * IH;
            AK = ALL * JAPB;
            AK1 = ALL * JHP;
            BK = ALL * KBS;
            AK2 = ALL * KTB;
            CK = ALL * KDS;
            BK1 = ALL * IA;

            m = (int)BK1;
            x = 50;
            y = 50 - (H66 / 2);
            nn = (int)(50 - H66 / 2);
            // Coordinates are truncated to whole units. Example IB=300, IH=500: ALL=0.1, AA1=30,
            // H66=50, nn=25, mm=50, b11=15, so the outline runs over x 35..65 and y 25..75.
            mm = 50;
            n = (int)H66;
            all = (int)AA1;
            b11 = all / 2;

            sw.WriteLine("\\thicklines");
            // The outline is drawn clockwise from the top-left corner: top edge rightward, right
            // edge down, bottom edge leftward, left edge up. In the format strings, {0,4} pads
            // numbers to width 4 and doubled braces emit literal braces.
            sw.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", mm - b11, nn + n, all);

            sw.WriteLine("\\put({0,4},{1,4}){{\\line(0,-1){{{2,3}}}}}", mm + b11, nn + n, n);
            sw.WriteLine("\\put({0,4},{1,4}){{\\line(-1,0){{{2,3}}}}}", mm + b11, nn, all);

            sw.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", mm - b11, nn, n);

            // Filled dots of diameter 4 sit IA units in from each of the four corners on both
            // axes.
            sw.WriteLine("\\put({0,3},{1,3}){{\\circle*{{4}}}}", mm - b11 + IA, nn + IA);
            sw.WriteLine("\\put({0,3},{1,3}){{\\circle*{{4}}}}", mm + b11 - IA, nn + IA);


            sw.WriteLine("\\put({0,3},{1,3}){{\\circle*{{4}}}}", mm - b11 + IA, nn + n - IA);
            sw.WriteLine("\\put({0,3},{1,3}){{\\circle*{{4}}}}", mm + b11 - IA, nn + n - IA);

            sw.WriteLine("\\color{magenta}");
            // Magenta marks sit 2 units outside the left and right edges. They start AK (scaled
            // JAPB) below the top and run down AK1 (scaled JHP). The int casts truncate both
            // values.
            sw.WriteLine("\\put({0,4},{1,4}){{\\line(0,-1){{{2,3}}}}}", mm - b11 - 2, nn + n - (int)AK, (int)AK1);
            sw.WriteLine("\\put({0,4},{1,4}){{\\line(0,-1){{{2,3}}}}}", mm + b11 + 2, nn + n - (int)AK, (int)AK1);

            // Only KEYID 414 adds outward horizontal ticks from those marks. They sit CK (scaled
            // KDS) below the top and are BK+1 units long.
            if (KEYID == 414)
            {
                sw.WriteLine("\\put({0,4},{1,4}){{\\line(-1,0){{{2,3}}}}}", mm - b11 - 2, nn + n - (int)CK, (int)BK + 1);
                sw.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", mm + b11 + 2, nn + n - (int)CK, (int)BK + 1);
            };

            sw.WriteLine("\\color{black}");
            // The labels print the raw IB and IH, not scaled values: the width below the shape and
            // the height at (75,50).
            sw.WriteLine("\\put({0,4},-4){{{1,4}}}", mm - 10, IB);
            sw.WriteLine("\\put(75,50){{{0,4}}}", IH);
            sw.WriteLine("\\thinlines");
            // These thin lines form the dimension lines. A horizontal line at y=-5 overhangs the
            // outline by 5 each side, with ticks up from y=-8 at both side edges. A vertical line
            // at x=98 overhangs 5 past the bottom and top, and extension lines run from x=75 to
            // 103 at both edges.
            sw.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", mm - b11 - 5, -5, all + 10);

            sw.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", mm - b11, -8, 10);
            sw.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", mm + b11, -8, 10);
            sw.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", 98, nn - 5, n + 10);


            sw.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", 75, nn, 28);
            sw.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", 75, nn + n, 28);

            sw.WriteLine("\\thicklines");
            sw.WriteLine("\\end{picture}");
            // Forces a line break with 9pt of vertical space after the picture.
            sw.WriteLine("\\ \\\\[9pt]");
            // Close flushes the writer and releases the file, so the next call can append again.
            sw.Close();



        }



        /// <summary>
        /// Renders the same section as an image. Bar positions depend on NBAR and on the ratio of
        /// IB to IH, and KEYID comes from StaticParameter rather than a parameter.
        /// </summary>
        public static void BSPFIG(int NBAR, int IB, int IH, int JAPB, int JHP, int KBS, int KTB, int KDS)
        {

            float AA = 40; //边筋间距
            float HH = 60; //顶底边筋间距
            // The radius is not scaled, so bar dots stay 24 px across at any scale.
            float RADIUS = 12;
            float B, H, XX;
            float ALL = 1;

            // At 800 or less, one unit is one pixel. Beyond that the larger side maps to
            // 1000·B/(B+100) px. For example, B=1500 gives ALL=0.625, so the section spans 937.5
            // px and AA becomes 25.
            if (IB>800|| IH>800)
            {
                B = IB;
                if (IH>B) { B = IH; };
                ALL = 1000 / (B + 100);
                AA = ALL * AA;
                HH = ALL * HH;
            }

            float B1S = ALL * IB;
            float H1S = ALL * IH;
            float RAP = ALL * JAPB;
            float RHP = ALL * JHP;
            float RBS = ALL * KBS;
            float RTB = ALL * KTB;
            float RDS = ALL * KDS;

            // XSHFT is the left edge and YSHFT the bottom edge, because image y grows downward, so
            // YSHFT - H1S is the top. For example, IB=300 and IH=500 give left 350, bottom 750 and
            // top 250.
            float XSHFT = 500 - B1S / 2;
            float YSHFT = 500 + H1S / 2;

            var image = new Image<Rgba32>(1000, 1000);
            image.Mutate(x => x.Fill(Color.White));

            var FontCollection = new FontCollection();
            // The font path is built from the windir environment variable. If that variable is
            // unset, Path.Combine receives null and throws.
            var FontFamily = FontCollection.Add(System.IO.Path.Combine(Environment.GetEnvironmentVariable("windir"), "Fonts/simhei.TTF"));
            var formfont = new Font(FontFamily, 80);


            XX = B1S - 2 * AA;
            H = H1S - 2 * AA;

            var bru1 = Brushes.BackwardDiagonal(Color.SaddleBrown, Color.White);

            // The 10-px outline is drawn first, then the same rectangle is filled with a
            // SaddleBrown-on-white diagonal hatch.
            image.Mutate(x => x.Draw(Color.SaddleBrown, 10, RectangleF.FromLTRB(XSHFT, YSHFT - H1S, XSHFT + B1S, YSHFT)));
            image.Mutate(x => x.Fill(bru1, RectangleF.FromLTRB(XSHFT, YSHFT - H1S, XSHFT + B1S, YSHFT)));
            // The width label sits at y=70 above the section, shifted 50 px left of its centre.
            image.Mutate(x => x.DrawText(Convert.ToString(IB), formfont, Color.Crimson, new PointF(XSHFT + 0.5f * B1S - 50, 70)));

            var IHtextLayer = new Image<Rgba32>(1000, 150);

            // The height label goes on a transparent 1000×150 strip, which is rotated 270° so the
            // text runs vertically. The strip is then composited at x=850, right of the section.
            IHtextLayer.Mutate(x => x.Fill(Color.White.WithAlpha(0)).DrawText(Convert.ToString(IH), formfont, Color.Crimson, new PointF(XSHFT + 0.5f * B1S - 50, 0)).Rotate(270));

            image.Mutate(x => x.DrawImage(IHtextLayer, new Point(850, 0), 1f));

            // NBAR 2 gives only the two bottom-corner bars. Every other value gets all four corner
            // bars, and NBAR 6 and 8 then add more.
            if (NBAR == 2)
            {
                image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + AA, YSHFT - AA, RADIUS)).Fill(Color.Crimson, new EllipsePolygon(XSHFT + AA, YSHFT - AA, RADIUS)));
                image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + B1S - AA, YSHFT - AA, RADIUS)).Fill(Color.Crimson, new EllipsePolygon(XSHFT + B1S - AA, YSHFT - AA, RADIUS)));
            }
            else
            {
                image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + AA, YSHFT - AA, RADIUS)).Fill(Color.Crimson, new EllipsePolygon(XSHFT + AA, YSHFT - AA, RADIUS)));
                image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + AA, YSHFT - H1S + AA, RADIUS)).Fill(Color.Crimson, new EllipsePolygon(XSHFT + AA, YSHFT - H1S + AA, RADIUS)));
                image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + B1S - AA, YSHFT - AA, RADIUS)).Fill(Color.Crimson, new EllipsePolygon(XSHFT + B1S - AA, YSHFT - AA, RADIUS)));
                image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + B1S - AA, YSHFT - H1S + AA, RADIUS)).Fill(Color.Crimson, new EllipsePolygon(XSHFT + B1S - AA, YSHFT - H1S + AA, RADIUS)));


            }

            // NBAR 4 adds nothing beyond the corners. Any value other than 2, 6 or 8 also ends
            // with just the four corners.
            if (NBAR == 4)
            {

            }
            else if (NBAR == 6)
            {
                // For six bars, a section that is not wider than tall gets the extra pair at
                // mid-height on the left and right sides. A wider section gets the pair at
                // mid-width on the top and bottom.
                if (IB <= IH)
                {
                    image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + AA, YSHFT - 0.5f * H1S, RADIUS)).Fill(Color.Crimson, new EllipsePolygon(XSHFT + AA, YSHFT - 0.5f * H1S, RADIUS)));
                    image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + B1S - AA, YSHFT - 0.5f * H1S, RADIUS)).Fill(Color.Crimson, new EllipsePolygon(XSHFT + B1S - AA, YSHFT - 0.5f * H1S, RADIUS)));
                }
                else if (IB > IH)
                {
                    image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + 0.5f * B1S, YSHFT - AA, RADIUS)).Fill(Color.Crimson, new EllipsePolygon(XSHFT + 0.5f * B1S, YSHFT - AA, RADIUS)));
                    image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + 0.5f * B1S, YSHFT - H1S + AA, RADIUS)).Fill(Color.Crimson, new EllipsePolygon(XSHFT + 0.5f * B1S, YSHFT - H1S + AA, RADIUS)));
                }

            }
            else if (NBAR == 8)
            {
                //圆筋数量为8
                if (IB <= 250)
                {
                    // For eight bars on a narrow section (IB ≤ 250), two extra bars go on each
                    // longer pair of sides, at 0.33 and 0.67 of that side.
                    if (IB <= IH)
                    {
                        image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + AA, YSHFT - 0.33f * H1S, RADIUS)).Fill(Color.Crimson, new EllipsePolygon(XSHFT + AA, YSHFT - 0.33f * H1S, RADIUS)));
                        image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + AA, YSHFT - 0.67f * H1S, RADIUS)).Fill(Color.Crimson, new EllipsePolygon(XSHFT + AA, YSHFT - 0.67f * H1S, RADIUS)));

                        image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + B1S - AA, YSHFT - 0.33f * H1S, RADIUS)).Fill(Color.Crimson, new EllipsePolygon(XSHFT + B1S - AA, YSHFT - 0.33f * H1S, RADIUS)));
                        image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + B1S - AA, YSHFT - 0.67f * H1S, RADIUS)).Fill(Color.Crimson, new EllipsePolygon(XSHFT + B1S - AA, YSHFT - 0.67f * H1S, RADIUS)));
                    }
                    else if (IB > IH)
                    {
                        image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + 0.33f * B1S, YSHFT - AA, RADIUS)).Fill(Color.Crimson, new EllipsePolygon(XSHFT + 0.33f * B1S, YSHFT - AA, RADIUS)));
                        image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + 0.67f * B1S, YSHFT - AA, RADIUS)).Fill(Color.Crimson, new EllipsePolygon(XSHFT + 0.67f * B1S, YSHFT - AA, RADIUS)));

                        image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + 0.33f * B1S, YSHFT - H1S + AA, RADIUS)).Fill(Color.Crimson, new EllipsePolygon(XSHFT + 0.33f * B1S, YSHFT - H1S + AA, RADIUS)));
                        image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + 0.67f * B1S, YSHFT - H1S + AA, RADIUS)).Fill(Color.Crimson, new EllipsePolygon(XSHFT + 0.67f * B1S, YSHFT - H1S + AA, RADIUS)));


                    }
                }

                else if (IB > 250)
                {
                    // Wider sections instead get one extra bar at the midpoint of each of the four
                    // sides, still eight in total.
                    image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + AA, YSHFT - 0.5f * H1S, RADIUS)).Fill(Color.Crimson, new EllipsePolygon(XSHFT + AA, YSHFT - 0.5f * H1S, RADIUS)));
                    image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + 0.5f * B1S, YSHFT - AA, RADIUS)).Fill(Color.Crimson, new EllipsePolygon(XSHFT + 0.5f * B1S, YSHFT - AA, RADIUS)));

                    image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + 0.5f * B1S, YSHFT - H1S + AA, RADIUS)).Fill(Color.Crimson, new EllipsePolygon(XSHFT + 0.5f * B1S, YSHFT - H1S + AA, RADIUS)));
                    image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + B1S - AA, YSHFT - 0.5f * H1S, RADIUS)).Fill(Color.Crimson, new EllipsePolygon(XSHFT + B1S - AA, YSHFT - 0.5f * H1S, RADIUS)));
                }

            }

            // Vertical marks sit 20 px outside each side. They run from RAP below the top down to
            // RAP+RHP below the top.
            image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[] { new Vector2((float)XSHFT - 20, (float)YSHFT - H1S + RAP + RHP), new Vector2((float)XSHFT - 20, (float)YSHFT - H1S + RAP) }));

            image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[] { new Vector2((float)XSHFT + B1S + 20, (float)YSHFT - H1S + RAP + RHP), new Vector2((float)XSHFT + B1S + 20, (float)YSHFT - H1S + RAP) }));

            // Filled blocks sit 22 px outside each side, each RBS wide and RTB tall, starting RDS
            // below the top. The 10-px stroke makes each block appear 5 px larger on every side.
            if (StaticParameter.KEYID == 414)
            {
                //箍筋净距离一侧有缺口
                image.Mutate(x => x.Draw(Color.Crimson, 10, RectangleF.FromLTRB((float)XSHFT - 22 - RBS, (float)YSHFT - H1S + RDS, (float)XSHFT - 22, (float)YSHFT - H1S + RDS + RTB)).Fill(Color.Crimson, RectangleF.FromLTRB((float)XSHFT - 22 - RBS, (float)YSHFT - H1S + RDS, (float)XSHFT - 22, (float)YSHFT - H1S + RDS + RTB)));
                image.Mutate(x => x.Draw(Color.Crimson, 10, RectangleF.FromLTRB((float)XSHFT + B1S + 22, (float)YSHFT - H1S + RDS, (float)XSHFT + B1S + 22 + RBS, (float)YSHFT - H1S + RDS + RTB)).Fill(Color.Crimson, RectangleF.FromLTRB((float)XSHFT + B1S + 22, (float)YSHFT - H1S + RDS, (float)XSHFT + B1S + 22 + RBS, (float)YSHFT - H1S + RDS + RTB)));


            }
            // Saves in the working directory and replaces any earlier bar1.jpg. The encoder is
            // picked from the .jpg extension.
            image.Save("bar1.jpg");
        }



    }
}

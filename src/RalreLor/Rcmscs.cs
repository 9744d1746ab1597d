/*
 * Draws a schematic of a rectangular section, with dimension lines, hatching and text labels, onto
 * a fixed 1000 by 1824 pixel white canvas and saves it as bar1.jpg. The one static method first
 * derives a pixel scale from IB and IH and multiplies the other size inputs by it. It then draws
 * either a fixed layout, when the scaled IB is below 1, or a proportional layout whose upper
 * rectangle is centred at (500, 424) and whose lower view starts below y = 924. KEYID 901, 902 and
 * 903 each add their own blue overlay, and KSBM 0 draws the right-hand dimension lines in green
 * while KSBM 1 draws them in white.
 */
using SixLabors.Fonts;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Drawing;
using SixLabors.ImageSharp.Drawing.Processing;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Processing;
using System;
using System.IO;
using System.Numerics;


namespace RalreLor
{
    /// <summary>
    /// Holds no fields; every value lives in locals of BPUTFIGJ, so separate calls share no state
    /// apart from the output file they each write.
    /// </summary>
    class Rcmscs
    {

        /// <summary>
        /// Sizes arrive in input units and are converted to pixels with the computed SCALE, which
        /// the caller receives through the out parameter. XS and YS are passed by value and are
        /// reassigned before they are first read, so the caller's values never affect the drawing
        /// and the changes are not returned. KEYID and KSBM are only compared against fixed values,
        /// and any value that matches no test simply skips the drawing that test guards.
        /// </summary>
        public static void BPUTFIGJ(int KEYID, int IB, int IH, int LB, int KB, int ECC, int KSBM,  out float SCALE,float XS, float YS)
        {
            float DW;
            int I;
            int e,i;
            float m, RADIUS;            
            m = 40;
            // Radius in pixels of the six small crimson circles, which are drawn only in the fixed
            // layout.
            RADIUS = 12;
            SCALE = 1f;
            // Because of the branch taken at the next test, e is only used when IB is at least 1,
            // and then it is at least 2.
            e = IB + IB;
            i = 4;

            float ES, n, s;
            float BB, B1S, H1S, HBS;
            // When IB is at least 1, e is already positive, so the else-if below is always taken
            // and its IH > 800 test never decides anything.
            if (IB < 1)
            {                
                SCALE = 1f;
                if (IH > 400)
                {
                    // Shrinks only very tall inputs, for example IH = 600 gives 400 / 1600 = 0.25.
                    // For any IB below 1 the scaled B1S stays below 1 as long as SCALE is
                    // positive, so the fixed layout is drawn.
                    SCALE = 400f / (IH + 1000f);
                }
                m = SCALE * 0.000001f;
            }
            else if (e > 0 || IH > 800)
            {                
                {
                    // s becomes the larger of 2·IB and IH, so the scale always follows the
                    // dominant dimension.
                    s = e;
                    if (IH > e)
                    {
                        s = IH;
                    }
                    // The result always lies between 0 and 1 for positive s. For example, IB = 300
                    // and IH = 500 give s = 600 and SCALE = 0.625, while IB = 300 and IH = 1200
                    // give s = 1200 and SCALE ≈ 0.4545.
                    SCALE = 1000f / (s + 1000f);
                    m = SCALE * m;

                }
            }
            // All later geometry uses these pixel values: ES is the offset of the band, BB its
            // height, B1S and H1S the rectangle's height and width, and HBS the height of the
            // lower band.
            ES = SCALE * ECC;
            BB = SCALE * LB;
            n = SCALE * KB;
            B1S = SCALE * IB;
            H1S = SCALE * IH;
            HBS = SCALE * KB;

            // The canvas size is fixed and does not depend on the inputs, so large scaled values
            // can run off the image edges.
            using (var image = new Image<Rgba32>(1000, 1824))
            {
                // The white fill must come first, because the KSBM = 1 strokes are drawn in the
                // same white and rely on blending into this background.
                image.Mutate(x => x.Fill(Color.White));

                FontCollection collection = new FontCollection();
                // The font path is built from the windir environment variable, so this only
                // resolves where that variable is set; Path.Combine throws if it is null.
                FontFamily family = collection.Add(System.IO.Path.Combine(Environment.GetEnvironmentVariable("windir"), "Fonts/simhei.TTF"));
                Font formfont = new Font(family, 120);
                SixLabors.ImageSharp.Drawing.Processing.IBrush brush12 = Brushes.BackwardDiagonal(Color.Green, Color.White);
                YS = 1824 - (1150 + 0.5f * H1S);
                XS = 500;
                // This second assignment replaces the first one, leaving YS = 424 + 0.5·B1S. The
                // rectangle from YS − B1S to YS is then centred on y = 424; with B1S = 187.5 it
                // runs from 330.25 to 517.75.
                YS = 1824 - (1400 - 0.5f * B1S);
                // One hundred input units in pixels, used as the margin of the 902 and 903
                // overlays.
                float S100 = SCALE * 100;
                // Top reference of the lower view, which places its features at YX + 150 = 1074
                // and YX + 280 = 1204.
                float YX = 924;
                // Fixed layout: all coordinates here are constants, and only the dashed line's
                // length and the KSBM choice depend on the inputs.
                if (B1S < 1)
                {
                    // A large green circle of radius 250 centred on (500, 750), followed by six
                    // crimson circles arranged around y ≈ 1074 between x = 327 and x = 673.
                    image.Mutate(x => x.Draw(Color.Green, 10, new EllipsePolygon(500, 750, 250)));

                    image.Mutate(x => x.Draw(Color.Crimson, 10, new EllipsePolygon(500, 1174, RADIUS)));
                    image.Mutate(x => x.Draw(Color.Crimson, 10, new EllipsePolygon(500, 974, RADIUS)));

                    image.Mutate(x => x.Draw(Color.Crimson, 10, new EllipsePolygon(327, 1024, RADIUS)));
                    image.Mutate(x => x.Draw(Color.Crimson, 10, new EllipsePolygon(327, 1124, RADIUS)));
                    image.Mutate(x => x.Draw(Color.Crimson, 10, new EllipsePolygon(673, 1024, RADIUS)));
                    image.Mutate(x => x.Draw(Color.Crimson, 10, new EllipsePolygon(673, 1124, RADIUS)));

                    image.Mutate(x => x.DrawLines(Color.Green, 5, new PointF[] { new Vector2(375, 1244), new Vector2(375, 1174) }));
                    image.Mutate(x => x.DrawLines(Color.Green, 5, new PointF[] { new Vector2(625, 1244), new Vector2(625, 1174) }));
                    image.Mutate(x => x.DrawLines(Color.Green, 5, new PointF[] { new Vector2(350, 1244), new Vector2(650, 1244) }));
                    image.Mutate(x => x.DrawLines(Color.Green, 5, new PointF[] { new Vector2(375, 874), new Vector2(375, 974) }));
                    image.Mutate(x => x.DrawLines(Color.Green, 5, new PointF[] { new Vector2(625, 974), new Vector2(625, 874) }));
                    image.Mutate(x => x.DrawLines(Color.Green, 5, new PointF[] { new Vector2(350, 874), new Vector2(650, 874) }));


                    // Outer green box spanning x 250 to 750 and y 1274 to 1764, with a blue
                    // rectangle drawn inside it.
                    image.Mutate(x => x.DrawLines(Color.Green, 5, new PointF[] { new Vector2(250, 1764), new Vector2(250, 1274) }));
                    image.Mutate(x => x.DrawLines(Color.Green, 5, new PointF[] { new Vector2(750, 1764), new Vector2(750, 1274) }));
                    image.Mutate(x => x.DrawLines(Color.Green, 5, new PointF[] { new Vector2(225, 1274), new Vector2(775, 1274) }));
                    image.Mutate(x => x.DrawLines(Color.Green, 5, new PointF[] { new Vector2(225, 1764), new Vector2(775, 1764) }));
                    image.Mutate(x => x.Draw(Color.Blue, 10, RectangleF.FromLTRB(375, 1604, 625, 1444)));


                    // Each pair of horizontal extension lines is joined by a vertical line at x =
                    // 100 that overshoots them by 25 px, for example 984 to 1164 around 1009 and
                    // 1139.
                    image.Mutate(x => x.DrawLines(Color.Green, 5, new PointF[] { new Vector2(100, 1009), new Vector2(282, 1009) }));
                    image.Mutate(x => x.DrawLines(Color.Green, 5, new PointF[] { new Vector2(100, 1139), new Vector2(282, 1139) }));
                    image.Mutate(x => x.DrawLines(Color.Green, 5, new PointF[] { new Vector2(100, 1164), new Vector2(100, 984) }));
                    image.Mutate(x => x.DrawLines(Color.Green, 5, new PointF[] { new Vector2(100, 1444), new Vector2(250, 1444) }));
                    image.Mutate(x => x.DrawLines(Color.Green, 5, new PointF[] { new Vector2(100, 1604), new Vector2(250, 1604) }));
                    image.Mutate(x => x.DrawLines(Color.Green, 5, new PointF[] { new Vector2(100, 1629), new Vector2(100, 1419) }));

                    // KSBM = 0 mirrors the left-hand dimension lines at x = 900, and KSBM = 1
                    // draws the same segments in white. Any other value draws neither.
                    if (KSBM == 0)
                    {
                        image.Mutate(x => x.DrawLines(Color.Green, 5, new PointF[] { new Vector2(710, 1009), new Vector2(900, 1009) }));
                        image.Mutate(x => x.DrawLines(Color.Green, 5, new PointF[] { new Vector2(710, 1139), new Vector2(900, 1139) }));
                        image.Mutate(x => x.DrawLines(Color.Green, 5, new PointF[] { new Vector2(900, 1164), new Vector2(900, 984) }));
                        image.Mutate(x => x.DrawLines(Color.Green, 5, new PointF[] { new Vector2(750, 1444), new Vector2(900, 1444) }));
                        image.Mutate(x => x.DrawLines(Color.Green, 5, new PointF[] { new Vector2(750, 1604), new Vector2(900, 1604) }));
                        image.Mutate(x => x.DrawLines(Color.Green, 5, new PointF[] { new Vector2(900, 1629), new Vector2(900, 1419) }));

                    }
                    else if (KSBM == 1)
                    {

                        image.Mutate(x => x.DrawLines(Color.White, 5, new PointF[] { new Vector2(710, 1009), new Vector2(900, 1009) }));
                        image.Mutate(x => x.DrawLines(Color.White, 5, new PointF[] { new Vector2(710, 1139), new Vector2(900, 1139) }));
                        image.Mutate(x => x.DrawLines(Color.White, 5, new PointF[] { new Vector2(900, 1164), new Vector2(900, 984) }));
                        image.Mutate(x => x.DrawLines(Color.White, 5, new PointF[] { new Vector2(750, 1444), new Vector2(900, 1444) }));
                        image.Mutate(x => x.DrawLines(Color.White, 5, new PointF[] { new Vector2(750, 1604), new Vector2(900, 1604) }));
                        image.Mutate(x => x.DrawLines(Color.White, 5, new PointF[] { new Vector2(900, 1629), new Vector2(900, 1419) }));
                    }

                    // Dashed line at y = 1074 running 350 px past each end. With XS = 500 and B1S
                    // below 1, it spans roughly x 150 to 850.
                    image.Mutate(x => x.DrawLines(Pens.Dash(Color.Crimson, 5), new PointF[] { new Vector2(XS - 350, 1074), new Vector2(XS + B1S + 350, 1074) }));


                    // Convert.ToString on a string returns that same string, so these calls just
                    // draw the literal labels at fixed positions.
                    image.Mutate(x => x.DrawText(Convert.ToString("Hb"), formfont, Color.Crimson, new PointF((float)50, (float)1524)));
                    image.Mutate(x => x.DrawText(Convert.ToString("Bb"), formfont, Color.Crimson, new PointF((float)50, (float)1074)));
                }
                else
                {
                    // Rectangle H1S wide, centred on x = 500, with its bottom at YS. With H1S =
                    // 312.5 it spans x 343.75 to 656.25.
                    image.Mutate(x => x.Draw(Color.Green, 10, RectangleF.FromLTRB(XS - 0.5f * H1S, YS - B1S, XS + 0.5f * H1S, YS)));

                    // Catches 902, 903 and any larger KEYID. It draws BB-wide brackets 100 px
                    // above the top edge and 100 px below the bottom edge, with 30 px overhangs on
                    // the crossbars.
                    if (KEYID >= 902)
                    {
                        image.Mutate(x => x.DrawLines(Color.Green, 5, new PointF[] { new Vector2(XS - 0.5f * BB, YS - B1S), new Vector2(XS - 0.5f * BB, YS - B1S - 100) }));
                        image.Mutate(x => x.DrawLines(Color.Green, 5, new PointF[] { new Vector2(XS + 0.5f * BB, YS - B1S), new Vector2(XS + 0.5f * BB, YS - B1S - 100) }));
                        image.Mutate(x => x.DrawLines(Color.Green, 5, new PointF[] { new Vector2(XS - 0.5f * BB - 30, YS - B1S - 100), new Vector2(XS + 0.5f * BB + 30, YS - B1S - 100) }));
                        image.Mutate(x => x.DrawLines(Color.Green, 5, new PointF[] { new Vector2(XS - 0.5f * BB, YS), new Vector2(XS - 0.5f * BB, YS + 100) }));
                        image.Mutate(x => x.DrawLines(Color.Green, 5, new PointF[] { new Vector2(XS + 0.5f * BB, YS), new Vector2(XS + 0.5f * BB, YS + 100) }));
                        image.Mutate(x => x.DrawLines(Color.Green, 5, new PointF[] { new Vector2(XS - 0.5f * BB - 30, YS + 100), new Vector2(XS + 0.5f * BB + 30, YS + 100) }));

                    }
                    // DW is the distance from the bottom edge up to the lower line of the BB-high
                    // band, which puts the band's centre ES above the rectangle's centre. For
                    // example, B1S = 187.5, BB = 62.5 and ES = 0 give DW = 62.5, so the band runs
                    // from 455.25 to 392.75 and is centred on 424.
                    DW = (B1S - BB) / 2 + ES;
                    image.Mutate(x => x.DrawLines(Color.Green, 5, new PointF[] { new Vector2(XS - 0.5f * H1S - 240, YS - DW), new Vector2(XS - 0.5f * H1S, YS - DW) }));
                    image.Mutate(x => x.DrawLines(Color.Green, 5, new PointF[] { new Vector2(XS - 0.5f * H1S - 240, YS - DW - BB), new Vector2(XS - 0.5f * H1S, YS - DW - BB) }));
                    // The vertical tick joins both extension lines and overshoots each by 20 px.
                    image.Mutate(x => x.DrawLines(Color.Green, 5, new PointF[] { new Vector2(XS - 0.5f * H1S - 240, YS - DW + 20), new Vector2(XS - 0.5f * H1S - 240, YS - DW - BB - 20) }));

                    if (KSBM == 0)
                    {
                        image.Mutate(x => x.DrawLines(Color.Green, 5, new PointF[] { new Vector2(XS + 0.5f * H1S, YS - DW), new Vector2(XS + 0.5f * H1S + 250, YS - DW) }));
                        image.Mutate(x => x.DrawLines(Color.Green, 5, new PointF[] { new Vector2(XS + 0.5f * H1S, YS - DW - BB), new Vector2(XS + 0.5f * H1S + 250, YS - DW - BB) }));
                        image.Mutate(x => x.DrawLines(Color.Green, 5, new PointF[] { new Vector2(XS + 0.5f * H1S + 250, YS - DW + 20), new Vector2(XS + 0.5f * H1S + 250, YS - DW - BB - 20) }));

                    }
                    else if (KSBM == 1)
                    {
                        image.Mutate(x => x.DrawLines(Color.White, 5, new PointF[] { new Vector2(XS + 0.5f * H1S, YS - DW), new Vector2(XS + 0.5f * H1S + 250, YS - DW) }));
                        image.Mutate(x => x.DrawLines(Color.White, 5, new PointF[] { new Vector2(XS + 0.5f * H1S, YS - DW - BB), new Vector2(XS + 0.5f * H1S + 250, YS - DW - BB) }));
                        image.Mutate(x => x.DrawLines(Color.White, 5, new PointF[] { new Vector2(XS + 0.5f * H1S + 250, YS - DW + 20), new Vector2(XS + 0.5f * H1S + 250, YS - DW - BB - 20) }));
                    }

                    // From here on XS is the rectangle's left edge, and this includes the 903
                    // block. Earlier lambdas are unaffected because Mutate runs each one
                    // immediately.
                    XS -= 0.5f * H1S;
                    // Lower view: a top line at y = 1074 with 30 px overhang, sides down to YX +
                    // 400 + HBS, and a base with 20 px overhang.
                    image.Mutate(x => x.DrawLines(Color.Green, 5, new PointF[] { new Vector2(XS - 30, YX + 150), new Vector2(XS + H1S + 30, YX + 150) }));
                    image.Mutate(x => x.DrawLines(Color.Green, 5, new PointF[] { new Vector2(XS, YX + 150), new Vector2(XS, YX + 400 + HBS) }));
                    image.Mutate(x => x.DrawLines(Color.Green, 5, new PointF[] { new Vector2(XS + H1S, YX + 150), new Vector2(XS + H1S, YX + 400 + HBS) }));
                    image.Mutate(x => x.DrawLines(Color.Green, 5, new PointF[] { new Vector2(XS - 20, YX + 400 + HBS), new Vector2(XS + H1S + 20, YX + 400 + HBS) }));
                    if (KEYID >= 902)
                    {
                        // Inner core BB wide, centred horizontally, spanning the band from YX +
                        // 280 to YX + 280 + HBS.
                        image.Mutate(x => x.Draw(Color.Green, 10, RectangleF.FromLTRB(XS + 0.5f * H1S - 0.5f * BB, YX + 280, XS + 0.5f * H1S + 0.5f * BB, YX + 280 + HBS)));
                    }
                    // The 901 overlay outlines the upper rectangle 10 px outside its edges and
                    // steps the outline around the band's extension lines.
                    if (KEYID == 901)
                    {
                        image.Mutate(x => x.DrawLines(Color.Blue, 5, new PointF[] { new Vector2(XS - 10, YS - B1S - 10), new Vector2(XS + H1S + 10, YS - B1S - 10) }));
                        image.Mutate(x => x.DrawLines(Color.Blue, 5, new PointF[] { new Vector2(XS - 10, YS + 10), new Vector2(XS + H1S + 10, YS + 10) }));
                        image.Mutate(x => x.DrawLines(Color.Blue, 5, new PointF[] { new Vector2(XS - 200, YS - DW - BB - 10), new Vector2(XS - 10, YS - DW - BB - 10) }));
                        image.Mutate(x => x.DrawLines(Color.Blue, 5, new PointF[] { new Vector2(XS - 10, YS - DW - BB - 10), new Vector2(XS - 10, YS - B1S - 10) }));

                        if (KSBM == 0)
                        {
                            image.Mutate(x => x.DrawLines(Color.Blue, 5, new PointF[] { new Vector2(XS + H1S + 10, YS - DW - BB - 10), new Vector2(XS + H1S + 200, YS - DW - BB - 10) }));
                            image.Mutate(x => x.DrawLines(Color.Blue, 5, new PointF[] { new Vector2(XS + H1S + 10, YS - DW - BB - 10), new Vector2(XS + H1S + 10, YS - B1S - 10) }));
                            image.Mutate(x => x.DrawLines(Color.Blue, 5, new PointF[] { new Vector2(XS + H1S + 10, YS - DW + 10), new Vector2(XS + H1S + 200, YS - DW + 10) }));
                            image.Mutate(x => x.DrawLines(Color.Blue, 5, new PointF[] { new Vector2(XS + H1S + 10, YS - DW + 10), new Vector2(XS + H1S + 10, YS + 10) }));

                        }
                        else if (KSBM == 1)
                        {
                            image.Mutate(x => x.DrawLines(Color.Blue, 5, new PointF[] { new Vector2(XS + H1S + 10, YS + 10), new Vector2(XS + H1S + 10, YS - B1S - 10) }));
                        }
                        image.Mutate(x => x.DrawLines(Color.Blue, 5, new PointF[] { new Vector2(XS - 200, YS - DW + 10), new Vector2(XS - 10, YS - DW + 10) }));
                        image.Mutate(x => x.DrawLines(Color.Blue, 5, new PointF[] { new Vector2(XS - 10, YS - DW + 10), new Vector2(XS - 10, YS + 10) }));

                        for (I = 1; I < 6; I++)
                        {
                            if (KSBM == 0)
                            {
                                image.Mutate(x => x.DrawLines(Color.Blue, 5, new PointF[] { new Vector2(XS - 200, YX + 280 + HBS - 0.17f * I * HBS), new Vector2(XS + H1S + 200, YX + 280 + HBS - 0.17f * I * HBS) }));

                            }
                            else if (KSBM == 1)
                            {
                                image.Mutate(x => x.DrawLines(Color.Blue, 5, new PointF[] { new Vector2(XS - 200, YX + 280 + HBS - 0.17f * I * HBS), new Vector2(XS + H1S, YX + 280 + HBS - 0.17f * I * HBS) }));
                            }
                        }
                        // Three lines stacked upward from 5 px above the band's top, each 0.17·HBS
                        // apart.
                        for (I = 0; I < 3; I++)
                        {
                            image.Mutate(x => x.DrawLines(Color.Blue, 5, new PointF[] { new Vector2(XS, YX + 280 - 5 - 0.17f * I * HBS), new Vector2(XS + H1S, YX + 280 - 5 - 0.17f * I * HBS) }));
                        }
                        // Three lines stacked downward from 6 px below the band's bottom, with the
                        // same spacing.
                        for (I = 0; I < 3; I++)
                        {
                            image.Mutate(x => x.DrawLines(Color.Blue, 5, new PointF[] { new Vector2(XS, YX + 280 + HBS + 6 + 0.17f * I * HBS), new Vector2(XS + H1S, YX + 280 + HBS + 6 + 0.17f * I * HBS) }));
                        }
                        // Five vertical lines stepping leftward from XS − 10, each 0.17·HBS apart,
                        // all covering the band's height.
                        for (I = 0; I < 5; I++)
                        {
                            image.Mutate(x => x.DrawLines(Color.Blue, 5, new PointF[] { new Vector2(XS - 10 - 0.17f * I * HBS, YX + 280), new Vector2(XS - 10 - 0.17f * I * HBS, YX + 280 + HBS) }));
                        }
                        // The right-hand mirror of the vertical lines is drawn only for KSBM = 0.
                        if (KSBM == 0)
                        {
                            for (I = 0; I < 5; I++)
                            {
                                image.Mutate(x => x.DrawLines(Color.Blue, 5, new PointF[] { new Vector2(XS + H1S + 10 + 0.17f * I * HBS, YX + 280), new Vector2(XS + H1S + 10 + 0.17f * I * HBS, YX + 280 + HBS) }));
                            }
                        }
                        // Six slanted lines from y = YX + 280 down to YX + HBS + 390, spaced
                        // 0.17·H1S apart; each lower end sits 10 px to the right of its upper end.
                        for (I = 0; I < 6; I++)
                        {
                            image.Mutate(x => x.DrawLines(Color.Blue, 5, new PointF[] { new Vector2(XS + 20 + 0.17f * I * H1S, YX + HBS + 390), new Vector2(XS + 10 + 0.17f * I * H1S, YX + 280) }));
                        }
                    }
                    else if (KEYID == 902)
                    {
                        // The 902 overlay draws short ticks between S100 and 2·S100 outside each
                        // side, at the band's top and bottom. The two dashed diagonals that follow
                        // cross into an X spanning the band.
                        image.Mutate(x => x.DrawLines(Color.Blue, 5, new PointF[] { new Vector2(XS - S100 - S100, YX + 278), new Vector2(XS - S100, YX + 278) }));
                        image.Mutate(x => x.DrawLines(Color.Blue, 5, new PointF[] { new Vector2(XS - S100 - S100, YX + 284 + HBS), new Vector2(XS - S100, YX + 284 + HBS) }));
                        image.Mutate(x => x.DrawLines(Color.Blue, 5, new PointF[] { new Vector2(XS + H1S + S100, YX + 278), new Vector2(XS + H1S + S100 + S100, YX + 278) }));
                        image.Mutate(x => x.DrawLines(Color.Blue, 5, new PointF[] { new Vector2(XS + H1S + S100, YX + 284 + HBS), new Vector2(XS + H1S + S100 + S100, YX + 284 + HBS) }));
                        image.Mutate(x => x.DrawLines(Pens.Dash(Color.Blue, 5), new PointF[] { new Vector2(XS - S100, YX + 280), new Vector2(XS + H1S + S100, YX + 280 + HBS) }));
                        image.Mutate(x => x.DrawLines(Pens.Dash(Color.Blue, 5), new PointF[] { new Vector2(XS - S100, YX + 280 + HBS), new Vector2(XS + H1S + S100, YX + 280) }));
                    }
                    // Band extension lines on the left; the tick runs from YX + 250 to YX + 310 +
                    // HBS, overshooting both lines by 30 px.
                    image.Mutate(x => x.DrawLines(Color.Green, 5, new PointF[] { new Vector2(XS - 240, YX + 280), new Vector2(XS, YX + 280) }));
                    image.Mutate(x => x.DrawLines(Color.Green, 5, new PointF[] { new Vector2(XS - 240, YX + 280 + HBS), new Vector2(XS, YX + 280 + HBS) }));
                    image.Mutate(x => x.DrawLines(Color.Green, 5, new PointF[] { new Vector2(XS - 240, YX + 250), new Vector2(XS - 240, YX + 280 + HBS + 30) }));
                    // The right-hand band extension lines are drawn in green only for KSBM = 0.
                    if (KSBM == 0)
                    {
                        image.Mutate(x => x.DrawLines(Color.Green, 5, new PointF[] { new Vector2(XS + H1S, YX + 280), new Vector2(XS + H1S + 250, YX + 280) }));
                        image.Mutate(x => x.DrawLines(Color.Green, 5, new PointF[] { new Vector2(XS + H1S, YX + 280 + HBS), new Vector2(XS + H1S + 250, YX + 280 + HBS) }));
                        image.Mutate(x => x.DrawLines(Color.Green, 5, new PointF[] { new Vector2(XS + H1S + 250, YX + 250), new Vector2(XS + H1S + 250, YX + 280 + HBS + 30) }));
                    }
                    else if (KSBM == 1)
                    {
                        image.Mutate(x => x.DrawLines(Color.White, 5, new PointF[] { new Vector2(XS + H1S + 1, YX + 280), new Vector2(XS + H1S + 250, YX + 280) }));
                        image.Mutate(x => x.DrawLines(Color.White, 5, new PointF[] { new Vector2(XS + H1S + 1, YX + 280 - HBS), new Vector2(XS + H1S + 250, YX + 280 - HBS) }));
                        image.Mutate(x => x.DrawLines(Color.White, 5, new PointF[] { new Vector2(XS + H1S + 250, YX + 250), new Vector2(XS + H1S + 250, YX + 280 - HBS - 30) }));
                    }
                    // Dash-dot axis at the rectangle's vertical centre YS − B1S/2, which is y =
                    // 424, extended 250 px past each side.
                    image.Mutate(x => x.DrawLines(Pens.DashDot(Color.DarkMagenta, 5), new PointF[] { new Vector2(XS - 250, YS - B1S / 2), new Vector2(XS + H1S + 250, YS - B1S / 2) }));
                    // A second axis is drawn only when ECC is nonzero, at ES above the centre; a
                    // negative ECC puts it below the centre.
                    if (ECC != 0)
                    {
                        image.Mutate(x => x.DrawLines(Pens.DashDot(Color.DarkMagenta, 5), new PointF[] { new Vector2(XS - 250, YS - B1S / 2f - ES), new Vector2(XS + H1S + 250, YS - B1S / 2 - ES) }));

                    }
                    // Hc sits 180 px below the rectangle at a fixed x of 450, and Bc sits 40 px
                    // right of the rectangle, 50 px above its centre line.
                    image.Mutate(x => x.DrawText(Convert.ToString("Hc"), formfont, Color.Crimson, new PointF((float)450, (float)YS + 180)));
                    image.Mutate(x => x.DrawText(Convert.ToString("Bc"), formfont, Color.Crimson, new PointF((float)XS + H1S + 40, (float)YS - 0.5f * B1S - 50)));
                    // Hb is placed level with the middle of the lower band, and Bb is placed 50 px
                    // above the offset axis.
                    image.Mutate(x => x.DrawText(Convert.ToString("Hb"), formfont, Color.Crimson, new PointF((float)25, (float)YX + 230 + HBS / 2)));
                    image.Mutate(x => x.DrawText(Convert.ToString("Bb"), formfont, Color.Crimson, new PointF((float)(25), (float)YS - 0.5f * B1S - ES - 50)));
                }
                // This runs after either layout. In the fixed layout XS is still 500, so the marks
                // are placed from that centre value rather than from a left edge.
                if (KEYID == 903)
                {

                    // Blue corner brackets 10 px thick at the four corners of the rectangle, each
                    // arm about 30 to 45 px long.
                    image.Mutate(x => x.DrawLines(Color.Blue, 10, new PointF[] { new Vector2(XS - 11, YS - B1S - 9), new Vector2(XS + 35, YS - B1S - 9) }));
                    image.Mutate(x => x.DrawLines(Color.Blue, 10, new PointF[] { new Vector2(XS - 9, YS - B1S - 9), new Vector2(XS - 9, YS - B1S + 20) }));
                    image.Mutate(x => x.DrawLines(Color.Blue, 10, new PointF[] { new Vector2(XS + H1S + 10, YS - B1S - 9), new Vector2(XS + H1S - 35, YS - B1S - 9) }));
                    image.Mutate(x => x.DrawLines(Color.Blue, 10, new PointF[] { new Vector2(XS + H1S + 9, YS - B1S - 9), new Vector2(XS + H1S + 9, YS - B1S + 20) }));

                    image.Mutate(x => x.DrawLines(Color.Blue, 10, new PointF[] { new Vector2(XS - 11, YS + 6), new Vector2(XS + 35, YS + 6) }));
                    image.Mutate(x => x.DrawLines(Color.Blue, 10, new PointF[] { new Vector2(XS - 11, YS + 6), new Vector2(XS - 9, YS - 35) }));
                    image.Mutate(x => x.DrawLines(Color.Blue, 10, new PointF[] { new Vector2(XS + H1S + 10, YS + 6), new Vector2(XS + H1S - 35, YS + 6) }));
                    image.Mutate(x => x.DrawLines(Color.Blue, 10, new PointF[] { new Vector2(XS + H1S + 9, YS + 6), new Vector2(XS + H1S + 9, YS - 35) }));

                    image.Mutate(x => x.DrawLines(Pens.Dash(Color.Blue, 3), new PointF[] { new Vector2(XS - 11, YS - B1S - 25), new Vector2(XS + H1S + 15, YS - B1S - 25) }));
                    image.Mutate(x => x.DrawLines(Pens.Dash(Color.Blue, 3), new PointF[] { new Vector2(XS - 11, YS - B1S - 15), new Vector2(XS + H1S + 15, YS - B1S - 15) }));
                    image.Mutate(x => x.DrawLines(Pens.Dash(Color.Blue, 3), new PointF[] { new Vector2(XS - 11, YS + 13), new Vector2(XS + H1S + 15, YS + 13) }));
                    image.Mutate(x => x.DrawLines(Pens.Dash(Color.Blue, 3), new PointF[] { new Vector2(XS - 11, YS + 23), new Vector2(XS + H1S + 15, YS + 23) }));
                    image.Mutate(x => x.DrawLines(Pens.Dash(Color.Blue, 3), new PointF[] { new Vector2(XS - 30, YS + 11), new Vector2(XS - 30, YS - B1S - 11) }));
                    image.Mutate(x => x.DrawLines(Pens.Dash(Color.Blue, 3), new PointF[] { new Vector2(XS - 22, YS + 11), new Vector2(XS - 22, YS - B1S - 11) }));
                    image.Mutate(x => x.DrawLines(Pens.Dash(Color.Blue, 3), new PointF[] { new Vector2(XS + H1S + 22, YS + 11), new Vector2(XS + H1S + 22, YS - B1S - 11) }));
                    image.Mutate(x => x.DrawLines(Pens.Dash(Color.Blue, 3), new PointF[] { new Vector2(XS + H1S + 30, YS + 11), new Vector2(XS + H1S + 30, YS - B1S - 11) }));

                    // Two outlines flank the BB-wide core, each 0.5·(H1S − BB) wide, and reach
                    // S100 above and below the band.
                    image.Mutate(x => x.Draw(Color.Blue, 3, RectangleF.FromLTRB(XS - 7, YX + 280 + HBS + S100, XS + 0.5f * (H1S - BB) - 7, YX + 280 - S100)));
                    image.Mutate(x => x.Draw(Color.Blue, 3, RectangleF.FromLTRB(XS + 0.5f * (H1S + BB) + 6, YX + 280 + HBS + S100, XS + H1S + 6, YX + 280 - S100)));
                    // Strips running from just above and just below the band out to 0.7·S100, each
                    // inset 0.2·S100 from the sides.
                    image.Mutate(x => x.Draw(Color.Blue, 3, RectangleF.FromLTRB(XS - 7 + 0.2f * S100, YX + 280 + HBS + 0.7f * S100, XS + H1S - 0.2f * S100, YX + 280 + HBS + 5)));
                    image.Mutate(x => x.Draw(Color.Blue, 3, RectangleF.FromLTRB(XS - 7 + 0.2f * S100, YX + 280 - 5, XS + H1S - 0.2f * S100, YX + 280 - 0.7f * S100)));
                    // Thin dashed strips at one third and two thirds of the band's height.
                    image.Mutate(x => x.Draw(Pens.Dash(Color.Blue, 3), RectangleF.FromLTRB(XS - 7 + 0.2f * S100, YX + 280 + 0.33f * HBS, XS + H1S - 0.2f * S100, YX + 280 + 0.33f * HBS + 10)));
                    image.Mutate(x => x.Draw(Pens.Dash(Color.Blue, 3), RectangleF.FromLTRB(XS - 7 + 0.2f * S100, YX + 280 + 0.67f * HBS, XS + H1S - 0.2f * S100, YX + 280 + 0.67f * HBS + 10)));

                }
                // Writes to bar1.jpg in the current working directory, with ImageSharp choosing
                // the encoder from the extension, so every call overwrites the previous image.
                image.Save("bar1.jpg");
                image.Dispose();
            }

        }

    }
}

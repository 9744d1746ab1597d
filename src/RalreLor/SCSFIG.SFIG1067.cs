/*
 * Draws a dimensioned sketch into a white 1000-by-1000 image and saves it as bar1.jpg. SFIG1067
 * first scales all input sizes so the larger of IB2 and IH2 fits the canvas, then centres
 * everything on the point (500, 500). It draws a green hatched inner shape whose form depends on
 * IT and IHCB, a green outline IB2 wide, a blue outline around the inner width, the IB2 and IH2
 * values as text, and up to four crimson dots chosen by NBAR.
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
    partial class SCSFIG
    {
        /// <summary>
        /// All sizes are in input units until scaled. IT above zero selects the flanged polygon and
        /// IT of zero selects the plain rectangle. A negative IT skips both shape branches, so only
        /// the text and dots are drawn.
        /// </summary>
        public static void SFIG1067(int NBAR, int IB, int IH2, int IH1, int IB2, int IT, int IHCB)
        {
            int id2;
            // AA is a margin used for the polygon's lower edge and for the dot positions, and is
            // scaled with the other sizes. RADIUS is never scaled.
            float AA = 40F;
            float z = 60F;
            float RADIUS = 12F;
            float maxS, B1S, HS, B2S, H1S, HT, HCSB;
            float scalefactor = 1F;
            // maxS ends up as the larger of IB2 and IH2, and only that value decides the scale.
            maxS = IB2;
            id2 = IH2 - IHCB;
            if (IH2 > maxS)
            {
                maxS = IH2;
            }
            if (maxS > 800F)
            {
                // Sizes up to 800 are drawn at one unit per pixel. For maxS = 1900 the factor is
                // 1000 / 2000 = 0.5, which leaves about 50 pixels of margin on each side.
                scalefactor = 1000F / (maxS + 100F);
            }
            AA = scalefactor * AA;
            z = scalefactor * z;
            B1S = scalefactor * IB;
            HS = scalefactor * IH2;
            HT = scalefactor * IT;
            B2S = scalefactor * IB2;
            H1S = scalefactor * IH1;
            id2 = IH2 - IHCB;
            HCSB = scalefactor * IHCB;
            // YSHFT is the bottom edge and XSHFT the left edge of a box B1S wide and HS high,
            // centred on the canvas. With IB = 300 and IH2 = 500 at scale 1, the bottom is at 750,
            // the top (YSHFT - HS) at 250, and the left edge at 350.
            float YSHFT = 500F + HS / 2F, XSHFT = 500F - B1S / 2F;
            Image<Rgba32> img = new Image<Rgba32>(1000, 1000);
            img.Mutate(x => x.Fill(Color.White));
            // The font is loaded from the folder named by the windir environment variable. The
            // method therefore needs that variable set and simhei.TTF present there.
            FontFamily fonFamA = new FontCollection().Add(System.IO.Path.Combine(Environment.GetEnvironmentVariable("windir"), "Fonts/simhei.TTF"));
            Font formfont = new Font(fonFamA, 80f);
            // A horizontal-line hatch brush, so filled areas show green stripes over the white
            // background.
            var bru = Brushes.Horizontal(Color.Green);
            float B1SM2AA = B1S - 2F * AA;
            // With no IT, the hatched shape is a rectangle B1S wide and H1S high hanging from the
            // top edge.
            if (IT == 0)
            {
                if (IHCB == 0)
                {
                    img.Mutate(x => x.Draw(Color.Green, 10F, RectangleF.FromLTRB(XSHFT,
                                                                                YSHFT - HS,
                                                                                XSHFT + B1S,
                                                                                YSHFT - HS + H1S)).Fill(bru, RectangleF.FromLTRB(XSHFT,
                                                                                                                                 YSHFT - HS,
                                                                                                                                 XSHFT + B1S,
                                                                                                                                 YSHFT - HS + H1S)));
                }
                else if (IHCB > 0)
                {
                    // A positive IHCB pushes the rectangle down by its scaled value. A negative
                    // IHCB draws no rectangle at all.
                    img.Mutate(x => x.Draw(Color.Green, 10F, RectangleF.FromLTRB(XSHFT,
                                                                                YSHFT - HS + HCSB,
                                                                                XSHFT + B1S,
                                                                                YSHFT - HS + HCSB + H1S)).Fill(bru, RectangleF.FromLTRB(XSHFT,
                                                                                                                                 YSHFT - HS + HCSB,
                                                                                                                                 XSHFT + B1S,
                                                                                                                                 YSHFT - HS + HCSB + H1S)));
                }
            }
            else if (IT > 0)
            {
                // Points use indices 1 to 8, so index 0 is unused. Point 9 is filled in but never
                // copied, because the loop below stops before 9. Polygon closes the outline back
                // to point 1 by itself.
                var varr = new float[10];
                var varr2 = new float[10];
                varr[1] = XSHFT;
                // This works out to top + H1S + AA, so the lower edge of the polygon sits AA below
                // the depth H1S.
                varr2[1] = YSHFT - (HS - H1S - AA);
                varr[2] = XSHFT + B1S;
                varr2[2] = varr2[1];
                varr[3] = varr[2];
                varr2[3] = YSHFT - HS + HT;
                // The flange extends a fixed 200 pixels past each side of the inner width. This
                // offset is not multiplied by scalefactor.
                varr[4] = varr[3] + 200;
                varr2[4] = varr2[3];
                varr[5] = varr[4];
                varr2[5] = YSHFT - HS;
                varr[6] = varr[1] - 200;
                varr2[6] = varr2[5];
                varr[7] = varr[6];
                varr2[7] = varr2[4];
                varr[8] = varr[1];
                varr2[8] = varr2[3];
                varr[9] = varr[1];
                varr2[9] = varr2[1];
                var V = new Vector2[9];
                for (var j = 1; j < 9; j++)
                {
                    V[j] = new Vector2(varr[j], varr2[j]);
                }
                var triangle1 = new Polygon(new LinearLineSegment(V[1], V[2], V[3], V[4], V[5], V[6], V[7], V[8]));
                IPath segment = triangle1;
                img.Mutate(x => x
                    .Draw(Pens.Solid(Color.Green, 10F), segment)
                    .Fill(bru, segment));
            }

            // XS2 is the left edge of the outer outline, which is IB2 wide and centred like the
            // inner box.
            float XS2 = 500F - B2S / 2F;
            if (IT > 0)
            {
                img.Mutate(x => x.DrawLines(Color.Green, 10F, new PointF[] { new Vector2(XS2, YSHFT - HS + HT), new Vector2(XSHFT, YSHFT - HS + HT) }));
                // The open outline runs down the left side, across the bottom, and up the right
                // side to depth HT. It then stops at the inner box's right edge, leaving the span
                // under the flange undrawn.
                img.Mutate(x => x.DrawLines(Color.Green, 10F, new PointF[] { new Vector2(XS2, YSHFT - HS + HT), new Vector2(XS2, YSHFT), new Vector2(XS2 + B2S, YSHFT), new Vector2(XS2 + B2S, YSHFT - HS + HT), new Vector2(XSHFT + B1S, YSHFT - HS + HT) }));
                XSHFT = 500F - B1S / 2F;

                // The blue outline lies 30 pixels outside the inner width and 30 pixels inside the
                // bottom edge and the flange line. Its top is drawn as two 130-pixel stubs at the
                // corners instead of a full line.
                img.Mutate(x => x.DrawLines(Color.Blue, 10F, new PointF[] { new Vector2(XSHFT - 30, YSHFT - HS + 30 + HT), new Vector2(XSHFT + 100, YSHFT - HS + 30 + HT) }));
                img.Mutate(x => x.DrawLines(Color.Blue, 10F, new PointF[] { new Vector2(XSHFT + B1S - 100, YSHFT - HS + 30 + HT), new Vector2(XSHFT + B1S + 30, YSHFT - HS + 30 + HT) }));
                img.Mutate(x => x.DrawLines(Color.Blue, 10F, new PointF[] { new Vector2(XSHFT - 30, YSHFT - 30), new Vector2(XSHFT - 30, YSHFT - HS + 30 + HT) }));
                img.Mutate(x => x.DrawLines(Color.Blue, 10F, new PointF[] { new Vector2(XSHFT + B1S + 30, YSHFT - 30), new Vector2(XSHFT + B1S + 30, YSHFT - HS + 30 + HT) }));
                img.Mutate(x => x.DrawLines(Color.Blue, 10F, new PointF[] { new Vector2(XSHFT - 30, YSHFT - 30), new Vector2(XSHFT + B1S + 30, YSHFT - 30) }));
            }
            else if (IT == 0)
            {
                // Without a flange, the outer outline is a closed rectangle IB2 wide spanning the
                // full height HS.
                img.Mutate(x => x.DrawLines(Color.Green, 10F, new PointF[] { new Vector2(XS2, YSHFT - HS), new Vector2(XS2, YSHFT) }));
                img.Mutate(x => x.DrawLines(Color.Green, 10F, new PointF[] { new Vector2(XS2, YSHFT), new Vector2(XS2 + B2S, YSHFT) }));
                img.Mutate(x => x.DrawLines(Color.Green, 10F, new PointF[] { new Vector2(XS2 + B2S, YSHFT), new Vector2(XS2 + B2S, YSHFT - HS) }));
                img.Mutate(x => x.DrawLines(Color.Green, 10F, new PointF[] { new Vector2(XS2 + B2S, YSHFT - HS), new Vector2(XS2, YSHFT - HS) }));
                XSHFT = 500F - B1S / 2F;
                // With IHCB of zero the blue top is two corner stubs, and with a positive IHCB it
                // is one continuous line. Here HT is zero, so the top sits 30 pixels below the
                // image top of the box.
                if (IHCB == 0)
                {
                    img.Mutate(x => x.DrawLines(Color.Blue, 10F, new PointF[] { new Vector2(XSHFT - 30, YSHFT - HS + 30 + HT), new Vector2(XSHFT + 100, YSHFT - HS + 30 + HT) }));
                    img.Mutate(x => x.DrawLines(Color.Blue, 10F, new PointF[] { new Vector2(XSHFT + B1S - 100, YSHFT - HS + 30 + HT), new Vector2(XSHFT + B1S + 30, YSHFT - HS + 30 + HT) }));
                }
                else if (IHCB > 0)
                {
                    img.Mutate(x => x.DrawLines(Color.Blue, 10F, new PointF[] { new Vector2(XSHFT - 30, YSHFT - HS + 30 + HT), new Vector2(XSHFT + B1S + 30, YSHFT - HS + 30 + HT) }));
                }
                img.Mutate(x => x.DrawLines(Color.Blue, 10F, new PointF[] { new Vector2(XSHFT - 30, YSHFT - 30), new Vector2(XSHFT - 30, YSHFT - HS + 30 + HT) }));
                img.Mutate(x => x.DrawLines(Color.Blue, 10F, new PointF[] { new Vector2(XSHFT + B1S + 30, YSHFT - 30), new Vector2(XSHFT + B1S + 30, YSHFT - HS + 30 + HT) }));
                img.Mutate(x => x.DrawLines(Color.Blue, 10F, new PointF[] { new Vector2(XSHFT - 30, YSHFT - 30), new Vector2(XSHFT + B1S + 30, YSHFT - 30) }));
            }
            // XSHFT + 0.5 * B1S is always 500, so this text starts at x = 450 and y = 900 whatever
            // the sizes are.
            img.Mutate(x => x.DrawText(Convert.ToString(IB2), formfont, Color.Crimson, new PointF(XSHFT + 0.5F * B1S - 50, 900)));
            Image<Rgba32> IHtextLayer = new Image<Rgba32>(1000, 150);
            // IH2 is written on a transparent strip 1000 wide and 150 high, and the strip is
            // rotated 270 degrees so the text reads vertically. The strip is then pasted at x =
            // 850 along the right side.
            IHtextLayer.Mutate(x => x.Fill(Color.White.WithAlpha(0F)).DrawText(Convert.ToString(IH2), formfont, Color.Crimson, new PointF(XSHFT + 0.5F * B1S - 50, 0)).Rotate(270, KnownResamplers.Bicubic));
            img.Mutate(x => x.DrawImage(IHtextLayer, new Point(850, 0), 1F));
            // Only the thresholds 2 and 4 matter. An NBAR of 1 draws no dots, 3 draws the same two
            // dots as 2, and anything above 4 draws the same four dots as 4.
            if (NBAR > 0)
            {
                if (NBAR >= 2)
                {
                    // The lower pair of dots sits AA in from each side of the inner width and 1.35
                    // × AA above the bottom edge.
                    img.Mutate(x => x.Draw(Color.Crimson, 2F, new EllipsePolygon(XSHFT + AA, YSHFT - 1.35F * AA, RADIUS)).Fill(Color.Crimson, new EllipsePolygon(XSHFT + AA, YSHFT - 1.35F * AA, RADIUS)));
                    img.Mutate(x => x.Draw(Color.Crimson, 2F, new EllipsePolygon(XSHFT + B1S - AA, YSHFT - 1.35F * AA, RADIUS)).Fill(Color.Crimson, new EllipsePolygon(XSHFT + B1S - AA, YSHFT - 1.35F * AA, RADIUS)));
                }
                if (NBAR >= 4)
                {
                    // The upper pair sits AA below the top edge, using the same horizontal
                    // positions as the lower pair.
                    img.Mutate(x => x.Draw(Color.Crimson, 2F, new EllipsePolygon(XSHFT + AA, YSHFT - HS + AA, RADIUS)).Fill(Color.Crimson, new EllipsePolygon(XSHFT + AA, YSHFT - HS + AA, RADIUS)));
                    img.Mutate(x => x.Draw(Color.Crimson, 2F, new EllipsePolygon(XSHFT + B1S - AA, YSHFT - HS + AA, RADIUS)).Fill(Color.Crimson, new EllipsePolygon(XSHFT + B1S - AA, YSHFT - HS + AA, RADIUS)));
                }
            }
            // The file name is relative, so bar1.jpg lands in the current working directory. The
            // format is chosen from the .jpg extension.
            img.Save("bar1.jpg");
            img.Dispose();
        }
    }
}

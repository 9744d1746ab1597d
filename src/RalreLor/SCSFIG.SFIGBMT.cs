/*
 * Draws a two-part section outline onto a 1000×1000 white canvas and saves it as bar1.jpg. The
 * lower part is a hatched block of width IB that reaches the bottom edge. Above it sits a top part
 * that has the block's width, or the wider IBF when IBF exceeds IB, and its shape depends on how
 * IHN compares with IHF. All sizes share one scale factor so the largest extent fits the canvas,
 * and the figure is centred on x 500. When NBAR is positive, four crimson circles mark the block's
 * corners, and the IB and IH values are written as crimson labels.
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
        /// Coordinates grow downward: after scaling, the figure's top edge is at YSHFT - HS and its
        /// bottom at YSHFT, and IHN and IHF are depths measured down from that top edge.
        /// </summary>
        public static void SFIGBMT(int NBAR, int IB, int IH, int IBF, int IHF, int IHN)
        {
            float BS, AA = 40;
            float[] x = new float[12];
            float[] y = new float[12];
            // RADIUS is the circle radius in pixels and is never scaled, while AA, the inset of
            // circle centres from the block edges, is scaled with the figure.
            float HS, BFS, HFS, HNS, RADIUS = 12, XSHFT, YSHFT;
            float BSM;
            // FB stays 1 unless the largest extent exceeds 800, so smaller inputs map one unit to
            // one pixel.
            float FB = 1;
            BSM = IB;
            if (IH > BSM) { BSM = IH; }
            // BSM ends as the largest of IB, IH and IBF + IB.
            if (IBF + IB > BSM) { BSM = IBF + IB; }
            if (BSM > 800)
            {
                // The largest extent becomes 1000 * BSM / (BSM + 100), which is always under 1000;
                // for example, BSM 1900 gives FB 0.5, so that extent draws at 950 pixels and AA
                // drops from 40 to 20.
                FB = 1000 / (BSM + 100);
                AA = FB * AA;
            }
            BS = FB * IB;
            HS = FB * IH;
            BFS = FB * IBF;
            HFS = FB * IHF;
            HNS = FB * IHN;
            XSHFT = 500;
            // Placing the bottom edge half the scaled height below 500 centres the figure
            // vertically; with HS 600 the bottom is at 800 and the top at 200.
            YSHFT = 500 + 0.5F * HS;
            var image = new Image<Rgba32>(1000, 1000);
            image.Mutate(x => x.Fill(Color.White));
            FontCollection fontcollection = new FontCollection();
            // The font file comes from the Fonts folder under the windir environment variable, and
            // Path.Combine throws if that variable is unset.
            FontFamily fontfamily = fontcollection.Add(System.IO.Path.Combine(Environment.GetEnvironmentVariable("windir"), "Fonts/simhei.TTF"));
            var formfont = new Font(fontfamily, 80);
            // This blue-on-white horizontal-line hatch is used for every filled region.
            IBrush bru1 = Brushes.Horizontal(Color.Blue, Color.White);
            // When the top part is no wider than the block, both parts use the block width BS.
            if (IBF <= IB)
            {
                // Outlines, with 10-pixel blue lines, the band between the top edge and depth HNS.
                image.Mutate(x => x.Draw(Color.Blue, 10f, RectangleF.FromLTRB(
                        XSHFT - 0.5F * BS,
                        YSHFT - HS + HNS,
                        XSHFT + 0.5F * BS,
                        YSHFT - HS)));
                // The block from depth HNS down to the bottom is outlined and then hatched in a
                // single Mutate call.
                image.Mutate(x => x
                .Draw(Color.Blue, 10f, RectangleF.FromLTRB(
                        XSHFT - 0.5F * BS,
                        YSHFT - HS + HNS,
                        XSHFT + 0.5F * BS,
                        YSHFT))
                .Fill(bru1, RectangleF.FromLTRB(
                        XSHFT - 0.5F * BS,
                        YSHFT - HS + HNS,
                        XSHFT + 0.5F * BS,
                        YSHFT)));
            }
            else
            {
                // In this branch IBF exceeds IB, so the top part sticks out on both sides, and the
                // three cases differ in whether the wide part lies below or above depth HNS.
                if (IHN < IHF)
                {
                    image.Mutate(x => x.Draw(Color.Blue, 10f, RectangleF.FromLTRB(
                            XSHFT - 0.5F * BFS,
                            YSHFT - HS,
                            XSHFT + 0.5F * BFS,
                            YSHFT - HS + HNS)));
                    // The vertices run from the wide part's left end at depth HNS, across, down to
                    // depth HFS, in to the block width, down to the bottom, across, up to depth
                    // HFS and out again, which traces one T-shaped outline.
                    x[1] = XSHFT - 0.5F * BFS; y[1] = YSHFT - HS + HNS;
                    x[2] = XSHFT + 0.5F * BFS; y[2] = y[1];
                    x[3] = x[2]; y[3] = YSHFT - HS + HFS;
                    x[4] = XSHFT + 0.5F * BS; y[4] = YSHFT - HS + HFS;
                    x[5] = XSHFT + 0.5F * BS; y[5] = YSHFT;
                    x[6] = XSHFT - 0.5F * BS; y[6] = YSHFT;
                    x[7] = XSHFT - 0.5F * BS; y[7] = y[3];
                    x[8] = XSHFT - 0.5F * BFS; y[8] = y[3];
                    x[9] = x[1]; y[9] = y[1];
                    Vector2[] abc = new Vector2[9];
                    // The arrays are used from index 1, so slot 0 of abc keeps its default and
                    // only slots 1 to 8 reach the polygon.
                    for (int add = 1; add <= 8; add++)
                    {
                        abc[add] = new Vector2(x[add], y[add]);
                    }
                    // Polygon closes the path from the last vertex back to the first.
                    SixLabors.ImageSharp.Drawing.IPath segment = new SixLabors.ImageSharp.Drawing.Polygon(
                        new SixLabors.ImageSharp.Drawing.LinearLineSegment(abc[1], abc[2], abc[3], abc[4], abc[5], abc[6], abc[7], abc[8])
                    );
                    // The whole T shape, wide part and block together, is outlined and hatched as
                    // one region.
                    image.Mutate(x => x
                    .Draw(Color.Blue, 10f, segment)
                    .Fill(bru1, segment)
                    );
                }
                else if (IHN == IHF)
                {
                    // Because HNS equals HFS, points 1, 2, 3 and 8 share one y value, so the wide
                    // part of this polygon has zero height and its outline collapses to a line at
                    // that depth plus the block.
                    x[1] = XSHFT - 0.5F * BFS; y[1] = YSHFT - HS + HNS;
                    x[2] = XSHFT + 0.5F * BFS; y[2] = y[1];
                    x[3] = x[2]; y[3] = YSHFT - HS + HFS;
                    x[4] = XSHFT + 0.5F * BS; y[4] = YSHFT - HS + HFS;
                    x[5] = XSHFT + 0.5F * BS; y[5] = YSHFT;
                    x[6] = XSHFT - 0.5F * BS; y[6] = YSHFT;
                    x[7] = XSHFT - 0.5F * BS; y[7] = y[3];
                    x[8] = XSHFT - 0.5F * BFS; y[8] = y[3];
                    x[9] = x[1]; y[9] = y[1];
                    Vector2[] abc = new Vector2[9];
                    image.Mutate(x => x.Draw(Color.Blue, 10f, RectangleF.FromLTRB(
                            XSHFT - 0.5F * BFS,
                            YSHFT - HS,
                            XSHFT + 0.5F * BFS,
                            YSHFT - HS + HNS)));
                    for (int add = 1; add <= 8; add++)
                    {
                        abc[add] = new Vector2(x[add], y[add]);
                    }
                    SixLabors.ImageSharp.Drawing.IPath segment = new SixLabors.ImageSharp.Drawing.Polygon(
                    new SixLabors.ImageSharp.Drawing.LinearLineSegment(abc[1], abc[2], abc[3], abc[4], abc[5], abc[6], abc[7], abc[8])
                    );
                    // The polygon is only outlined; the hatch comes from the block rectangle drawn
                    // next.
                    image.Mutate(x => x
                    .Draw(Color.Blue, 10f, segment));
                    image.Mutate(x => x
                    .Draw(Color.Blue, 10f, RectangleF.FromLTRB(
                            XSHFT - 0.5F * BS,
                            YSHFT - HS + HNS,
                            XSHFT + 0.5F * BS,
                            YSHFT))
                    .Fill(bru1, RectangleF.FromLTRB(
                            XSHFT - 0.5F * BS,
                            YSHFT - HS + HNS,
                            XSHFT + 0.5F * BS,
                            YSHFT)));
                }
                else
                {
                    // Here HNS exceeds HFS, so the wide part starts at the top edge and ends at
                    // depth HFS, and the outline then narrows to the block width and stops at
                    // depth HNS.
                    x[1] = XSHFT - 0.5F * BFS; y[1] = YSHFT - HS;
                    x[2] = XSHFT + 0.5F * BFS; y[2] = y[1];
                    x[3] = x[2]; y[3] = YSHFT - HS + HFS;
                    x[4] = XSHFT + 0.5F * BS; y[4] = YSHFT - HS + HFS;
                    x[5] = XSHFT + 0.5F * BS; y[5] = YSHFT - HS + HNS;
                    x[6] = XSHFT - 0.5F * BS; y[6] = YSHFT - HS + HNS;
                    x[7] = XSHFT - 0.5F * BS; y[7] = y[3];
                    x[8] = XSHFT - 0.5F * BFS; y[8] = y[3];
                    x[9] = x[1]; y[9] = y[1];
                    Vector2[] abc = new Vector2[9];
                    for (int add = 1; add <= 8; add++)
                    {
                        abc[add] = new Vector2(x[add], y[add]);
                    }
                    SixLabors.ImageSharp.Drawing.IPath segment = new SixLabors.ImageSharp.Drawing.Polygon(
                     new SixLabors.ImageSharp.Drawing.LinearLineSegment(abc[1], abc[2], abc[3], abc[4], abc[5], abc[6], abc[7], abc[8])
                     );
                    // Only the outline is drawn, so the region above depth HNS stays unhatched.
                    image.Mutate(x => x
                    .Draw(Color.Blue, 10f, segment));
                    image.Mutate(x => x
                    .Draw(Color.Blue, 10f, RectangleF.FromLTRB(
                               XSHFT - 0.5F * BS,
                               YSHFT - HS + HNS,
                               XSHFT + 0.5F * BS,
                               YSHFT))
                    .Fill(bru1, RectangleF.FromLTRB(
                               XSHFT - 0.5F * BS,
                               YSHFT - HS + HNS,
                               XSHFT + 0.5F * BS,
                               YSHFT)));
                    // The same arrays are refilled with the four corners of the block, from depth
                    // HNS to the bottom, to trace its outline once more; the 8-point polygon no
                    // longer reads them.
                    x[1] = XSHFT - 0.5F * BS; y[1] = YSHFT - HS + HNS;
                    x[2] = XSHFT + 0.5F * BS; y[2] = y[1];
                    x[3] = x[2]; y[3] = YSHFT;
                    x[4] = XSHFT - 0.5F * BS; y[4] = YSHFT;
                    x[5] = x[1]; y[5] = y[1];
                    Vector2[] drf = new Vector2[5];
                    for (int add = 1; add <= 4; add++)
                    {
                        drf[add] = new Vector2(x[add], y[add]);
                    }
                    SixLabors.ImageSharp.Drawing.IPath segment1 = new SixLabors.ImageSharp.Drawing.Polygon(
                   new SixLabors.ImageSharp.Drawing.LinearLineSegment(drf[1], drf[2], drf[3], drf[4])
                   );
                    image.Mutate(x => x
                    .Draw(Color.Blue, 10f, segment1));
                }
            }
            /*********************拉力环位置************************/

            if (NBAR > 0)
            {
                // Circle centres sit AA in from the block's left and right edges, and AA above the
                // bottom and below the top edge. NBAR only switches them on, so any positive value
                // draws the same four. If the upper centre is not more than RADIUS below the image
                // top, the other branch is used instead.
                if (YSHFT - HS + AA > RADIUS)
                {
                    image.Mutate(x => x
                         .Draw(Color.Crimson, 2.0f, new EllipsePolygon(500 - 0.5F * BS + AA, YSHFT - AA, RADIUS))
                         .Fill(Color.Crimson, new EllipsePolygon(500 - 0.5F * BS + AA, YSHFT - AA, RADIUS))
                         .Draw(Color.Crimson, 2.0f, new EllipsePolygon(500 - 0.5F * BS + AA, YSHFT - HS + AA, RADIUS))
                         .Fill(Color.Crimson, new EllipsePolygon(500 - 0.5F * BS + AA, YSHFT - HS + AA, RADIUS))

                         .Draw(Color.Crimson, 2.0f, new EllipsePolygon(500 + 0.5F * BS - AA, YSHFT - AA, RADIUS))
                         .Fill(Color.Crimson, new EllipsePolygon(500 + 0.5F * BS - AA, YSHFT - AA, RADIUS))
                         .Draw(Color.Crimson, 2.0f, new EllipsePolygon(500 + 0.5F * BS - AA, YSHFT - HS + AA, RADIUS))
                         .Fill(Color.Crimson, new EllipsePolygon(500 + 0.5F * BS - AA, YSHFT - HS + AA, RADIUS))
                    );
                }
                else
                {
                    // Here the upper pair is pinned at y = RADIUS, the highest row where a full
                    // circle still fits on the canvas.
                    image.Mutate(x => x
                         .Draw(Color.Crimson, 2.0f, new EllipsePolygon(500 - 0.5F * BS + AA, YSHFT - AA, RADIUS))
                         .Fill(Color.Crimson, new EllipsePolygon(500 - 0.5F * BS + AA, YSHFT - AA, RADIUS))
                         .Draw(Color.Crimson, 2.0f, new EllipsePolygon(500 - 0.5F * BS + AA, RADIUS, RADIUS))
                         .Fill(Color.Crimson, new EllipsePolygon(500 - 0.5F * BS + AA, RADIUS, RADIUS))
                          .Draw(Color.Crimson, 2.0f, new EllipsePolygon(500 + 0.5F * BS - AA, YSHFT - AA, RADIUS))
                         .Fill(Color.Crimson, new EllipsePolygon(500 + 0.5F * BS - AA, YSHFT - AA, RADIUS))
                         .Draw(Color.Crimson, 2.0f, new EllipsePolygon(500 + 0.5F * BS - AA, RADIUS, RADIUS))
                         .Fill(Color.Crimson, new EllipsePolygon(500 + 0.5F * BS - AA, RADIUS, RADIUS))
                        );
                }
            }
            /********************绘制尺寸******************/
            BS = BS - 2 * AA;
            HS = HS - 2 * AA;
            /*************绘制P******************/

            float py;
            // The IB label goes 30 pixels below the bottom edge; for HS 600 that is y 830. Rows
            // past 950 are pulled back to 870 to keep the 80-point text on the canvas.
            py = YSHFT + 30;
            if (py <= 950)
            { }
            else { py = 870; }
            ////    Text    
            if (py <= 70)
            {
                py = 70;
                // A label row at or above 70 is fixed at 70 and moved right to x 700; otherwise
                // the label starts at x 440, just left of centre.
                image.Mutate(x => x.DrawText(
       Convert.ToString(IB), formfont, Color.Crimson, new PointF(700, py)));
            }
            else
            {
                image.Mutate(x => x.DrawText(
       Convert.ToString(IB), formfont, Color.Crimson, new PointF(440, py)));
            }
            //H
            var IHtextLayer = new Image<Rgba32>(1000, 150);
            // YH is the text's vertical offset on the 150-pixel-tall layer before rotation, and it
            // becomes 60 only for IB from 700 to 800 inclusive.
            float YH = 0;
            if (IB <= 800 && IB >= 700)
            {
                YH = 60;
            }
            // The layer is cleared to transparent and the IH value written at x 450. Rotating by
            // 270 degrees turns the 1000×150 layer into 150×1000 with the text running vertically,
            // so it fits the strip drawn at x 850.
            IHtextLayer.Mutate(x => x
                 .Fill(Color.White.WithAlpha(0f))
                 .DrawText(Convert.ToString(IH), formfont, Color.Crimson, new PointF(450, YH))
                 .Rotate(270));
            //    Text
            image.Mutate(x => x.
                 DrawImage(IHtextLayer, new Point(850, 0), 1f)
                );
            // The file extension selects JPEG output, and the path is relative to the current
            // working directory, replacing any earlier bar1.jpg there.
            image.Save("bar1.jpg");
            return;
        }
    }
}

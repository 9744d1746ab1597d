/*
 * Draws a dimensioned cross-section sketch on a 1000×1000 white canvas and saves it as bar1.jpg.
 * The one method first picks a scale factor from the input width IB and height IH so that large
 * sections still fit. It then derives the scaled size and the offsets that centre the shape on the
 * canvas. A scaled width under one pixel gives a large circle ringed by six small red circles and
 * an IH label. Otherwise it draws a hatched, dash-outlined rectangle, writes IB along the bottom
 * and IH vertically on the right, and places small red circles inset from the corners and along
 * the top and bottom faces, with their number and spacing chosen by NBAR and IB. Every branch,
 * including the early NBAR 0 jump, ends at the single save step.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Drawing;
using SixLabors.ImageSharp.Drawing.Processing;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Processing;
using SixLabors.ImageSharp.Processing.Processors.Transforms;
using SixLabors.Fonts;

namespace RalreLor
{
    internal partial class Bputfig1
    {
        /// <summary>
        /// Renders the sketch for one section and writes it to bar1.jpg; nothing is returned, so
        /// the image file is the only output. IB is used as the horizontal size and IH as the
        /// vertical size before scaling. NBAR picks the layout of the extra circles, and 0 skips
        /// the labels and circles entirely.
        /// </summary>
        public static void BPUTFIG(int KEYID, int NBAR, int IB, int IH)
        {
            // AA is the inset, in canvas pixels, from each rectangle edge to the centres of the
            // corner circles; the scaling branches below may change it.
            float AA = 40;
            // RADIUS is the radius of every small red circle. It is never multiplied by rate, so
            // the circles keep a 12 px radius whatever the section size.
            float RADIUS = 12;
            float RADIUS1 = 60;
            // caf is assigned only in the large-section branch, where it becomes the larger of IB
            // and IH.
            float caf;
            // rate maps input units to canvas pixels. It stays 1 when IB is at least 1 and both
            // sides are at most 800, so those sections are drawn at true size.
            float rate = 1;
            // A width below 1 marks the circular case drawn further down, so here only the height
            // decides the scale.
            if (IB < 1)
            {
                rate = 1;
                // Keeps the big circle, whose radius is the scaled height, inside the canvas. For
                // IH above 400 the radius becomes 400·IH/(IH+100), which stays below 400; for
                // example, IH 600 gives rate 400/700 ≈ 0.571 and a radius of about 343 px around
                // the canvas centre.
                if (IH > 400) rate = 400F / (IH + 100F);
                // The circular drawing never reads the corner inset, and IB below 1 always leads
                // there, so AA is reduced to a negligible value.
                AA = rate * 0.000001F;
            }
            else if (IB > 800 || IH > 800)
            {
                // caf starts at IB and is replaced by IH when IH is larger, so it ends up as the
                // larger side.
                caf = IB;
                if (IH > IB)
                    caf = IH;
                // Scales the shape so its larger side becomes 1000·caf/(caf+100) px, which is
                // always under the 1000 px canvas. For example, caf 1900 gives rate 0.5 and 950
                // px, while caf 850 gives rate ≈ 1.053 and slightly enlarges the shape. The
                // division is done in float because caf is a float.
                rate = 1000 / (caf + 100);
                // The corner inset scales with the shape, so the corner circles keep the same
                // relative position; rate 0.5 gives AA 20.
                AA = rate * AA;
                RADIUS1 = rate * RADIUS1;
            }

            //rate=1	IB=100	等比,以下适当
            float B1S = rate * IB;
            // H1S, like B1S above it, is a size in canvas pixels. Every coordinate below is built
            // from these two values and the two offsets that follow.
            float H1S = rate * IH;
            // YSHFT is the canvas y of the shape's bottom edge and XSHFT the x of its left edge,
            // placed so the shape is centred on (500, 500). Canvas y grows downward, so the top
            // edge is YSHFT − H1S. For example, IB 300 and IH 600 at rate 1 give XSHFT 350, YSHFT
            // 800 and a rectangle from (350, 200) to (650, 800).
            float YSHFT = 500 + H1S / 2;
            float XSHFT = 500 - B1S / 2;
            // The canvas is always 1000×1000 whatever the input; only the scaling above keeps the
            // shape within it.
            Image<Rgba32> image = new Image<Rgba32>(1000, 1000);
            // The white background must be filled first, because each later Mutate call paints on
            // top in call order.
            image.Mutate(x => x.Fill(SixLabors.ImageSharp.Color.White));

            // A new collection is built on every call, so the font file is read again each time
            // the method runs.
            FontCollection fc = new FontCollection();
            // The font path is built from the windir environment variable, so the call needs that
            // variable set and the simhei.TTF file present. Otherwise an exception is thrown here,
            // before anything is drawn or saved.
            FontFamily family = fc.Add(System.IO.Path.Combine(System.Environment.GetEnvironmentVariable("windir"), "Fonts/simhei.TTF"));
            // Size 80 is shared by the IB and IH labels. The fixed −60 and −50 x shifts applied to
            // those labels are absolute pixel amounts and are not derived from the measured text
            // width.
            Font formfont = new Font(family, 80f);

            // BS is the span between the centres of the left and right corner circles. Layouts
            // written as XSHFT + AA + f·BS spread circles between those corners. For example, IB
            // 500 at rate 1 gives BS 420 and corners at x 290 and 710, so f 0.33 lands at about x
            // 429.
            float BS = B1S - 2 * AA;
            float HS = H1S - 2 * AA;

            // A scaled width under one pixel selects the circular drawing. Any IB of 0 or less
            // always lands here. A tiny IB beside a very large IH can also land here: IB 1 with IH
            // 5000 gives rate ≈ 0.196 and B1S ≈ 0.196.
            if (B1S < 1)
            {
                //长圆
                image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                    new SixLabors.ImageSharp.Drawing.EllipsePolygon(XSHFT, (YSHFT - 0.5F * H1S), 1F * (H1S)))); //for A1	AA=40;
                // The big circle just above is centred on (XSHFT, YSHFT − 0.5·H1S), which is (500,
                // 500) because B1S is at most 0 here, and its radius is H1S. The height label then
                // goes at the fixed y of 930 below the circle, with its text starting at the
                // centre x.
                image.Mutate(x => x.DrawText(Convert.ToString(IH), formfont, SixLabors.ImageSharp.Color.Crimson, new SixLabors.ImageSharp.PointF(XSHFT + 0.5F * B1S, 930)));
                // Six small circles are placed around the big one. Two sit straight below and
                // above, 0.9·H1S from the centre. Four sit at x offsets of ±0.6928·H1S and y
                // offsets of ±0.5·H1S. For example, IB 0 and IH 400 give small circles at (500,
                // 860), (500, 140), about (223, 300), (223, 700), (777, 300) and (777, 700).
                image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                    new SixLabors.ImageSharp.Drawing.EllipsePolygon(XSHFT, (YSHFT + 0.4F * H1S), RADIUS))); //for A1	AA=40;
                // Top small circle: 1.4·H1S above the bottom reference YSHFT, which puts it
                // 0.9·H1S above the big circle's centre.
                image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                     new SixLabors.ImageSharp.Drawing.EllipsePolygon(XSHFT, (YSHFT - 1.4F * H1S), RADIUS))); //for A1	AA=40;
                // The left pair share x XSHFT − 0.6928·H1S. This one is at y YSHFT − H1S, half the
                // scaled height above the big circle's centre.
                image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                    new SixLabors.ImageSharp.Drawing.EllipsePolygon(XSHFT - 0.6928F * H1S, (YSHFT - 1F * H1S), RADIUS))); //for A1	AA=40;
                // Lower-left circle at y YSHFT, half the scaled height below the big circle's
                // centre.
                image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                    new SixLabors.ImageSharp.Drawing.EllipsePolygon(XSHFT - 0.6928F * H1S, (YSHFT - 0F * H1S), RADIUS))); //for A1	AA=40;
                // The right pair mirror the left pair across the vertical line x = XSHFT.
                image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                    new SixLabors.ImageSharp.Drawing.EllipsePolygon(XSHFT + 0.6928F * H1S, (YSHFT - 1F * H1S), RADIUS))); //for A1	AA=40;
                // Lower-right circle, mirroring the lower-left one at the same y.
                image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                    new SixLabors.ImageSharp.Drawing.EllipsePolygon(XSHFT + 0.6928F * H1S, (YSHFT - 0F * H1S), RADIUS))); //for A1	AA=40;
            }
            else
            {
                // BackwardDiagonal gives a gold diagonal hatch pattern, used below for the
                // rectangle interior.
                var brush1 = Brushes.BackwardDiagonal(SixLabors.ImageSharp.Color.Gold);
                // The dashed 3 px blue outline and the hatch fill use the same rectangle, from
                // (XSHFT, YSHFT − H1S) to (XSHFT + B1S, YSHFT). They run in one chain, outline
                // first and fill second.
                image.Mutate(x => x.Draw(Pens.Dash(SixLabors.ImageSharp.Color.Blue, 3),
                    RectangleF.FromLTRB(XSHFT, (YSHFT - H1S), XSHFT + B1S, YSHFT)).Fill(brush1, RectangleF.FromLTRB(XSHFT, (YSHFT - H1S), XSHFT + B1S, YSHFT))); //for water weight	
                // NBAR 0 jumps straight to the save step, leaving only the hatched outlined
                // rectangle, with no labels and no circles.
                if (NBAR == 0) goto label;
                // XSHFT + 0.5·B1S always equals 500, so the IB label always starts at x 440 and
                // the fixed y of 900, near the bottom of the canvas.
                image.Mutate(x => x.DrawText(Convert.ToString(IB), formfont, SixLabors.ImageSharp.Color.Crimson, new SixLabors.ImageSharp.PointF(XSHFT + 0.5F * B1S - 60, 900)));
                // The height label goes on a separate transparent 1000×150 layer so that only the
                // text is turned; the main image stays upright.
                Image<Rgba32> IHtextLayer = new Image<Rgba32>(1000, 150);
                // The text starts at layer x XSHFT + 0.5·B1S − 50, which is always 450.
                // Rotate(270) then turns the layer into 150×1000, so that x becomes a vertical
                // position near the middle of the canvas and the label runs vertically.
                IHtextLayer.Mutate(x => x.Fill(SixLabors.ImageSharp.Color.White.WithAlpha(0)).DrawText(Convert.ToString(IH), formfont, SixLabors.ImageSharp.Color.Crimson, new SixLabors.ImageSharp.PointF(XSHFT + 0.5F * B1S - 50, 0)).Rotate(270));
                // Composites the rotated layer at full opacity with its left edge at x 850, so its
                // 150 px width covers the strip from x 850 to 1000.
                image.Mutate(x => x.DrawImage(IHtextLayer, new SixLabors.ImageSharp.Point(850, 0), 1f));

                // Four corner circles are drawn for every nonzero NBAR, each inset AA from both
                // adjacent edges: bottom-left, top-left, bottom-right, then top-right. With the
                // 350/650 example and AA 40 they sit at (390, 760), (390, 240), (610, 760) and
                // (610, 240).
                image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                    new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA), (YSHFT - AA), RADIUS)));
                image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                    new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA), (YSHFT - H1S + AA), RADIUS)));
                image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                    new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + B1S - AA), (YSHFT - AA), RADIUS)));
                image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                    new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + B1S - AA), (YSHFT - H1S + AA), RADIUS)));

                // NBAR 4 keeps just the four corner circles. The else-if chain runs only the first
                // test that matches, so for an NBAR value tested more than once, the earliest test
                // whose IB guard also holds wins. Extra circles go on two rows level with the
                // corner circles: y YSHFT − AA at the bottom and y YSHFT − H1S + AA at the top.
                if (NBAR == 4)
                {
                }
                else if (NBAR == 8)
                {
                    // Up to IB 250 there are two circles per row, at 0.33 and 0.67 of the full
                    // width B1S measured from the left edge rather than from the corner inset. IB
                    // 200 at rate 1 gives x 466 and 534, between corners at 440 and 560.
                    if (IB <= 250) //IB=100	   //for A3
                    {
                        // Bottom row first, then the top row at matching x positions.
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                        new SixLabors.ImageSharp.Drawing.EllipsePolygon(XSHFT + 0.33F * B1S, (YSHFT - AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                        new SixLabors.ImageSharp.Drawing.EllipsePolygon(XSHFT + 0.67F * B1S, (YSHFT - AA), RADIUS))); //for A1	AA=40;
                        // Top row, at the same two fractions of B1S as the bottom row.
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                        new SixLabors.ImageSharp.Drawing.EllipsePolygon(XSHFT + 0.33F * B1S, (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                        new SixLabors.ImageSharp.Drawing.EllipsePolygon(XSHFT + 0.67F * B1S, (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                    }
                    else if (IB > 250)
                    {
                        // Wider sections get a single circle per row at x XSHFT + 0.5·B1S, which
                        // is always the canvas centre line x 500.
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                        new SixLabors.ImageSharp.Drawing.EllipsePolygon(XSHFT + 0.5F * B1S, (YSHFT - AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                       new SixLabors.ImageSharp.Drawing.EllipsePolygon(XSHFT + 0.5F * B1S, (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                    }
                }
                else if (NBAR == 10)
                {
                    // Up to IB 250 there are three circles per row, at the quarter points of the
                    // full width B1S.
                    if (IB <= 250) //IB=100	   //for A2
                    {
                        // Bottom row at 0.25, 0.5 and 0.75 of B1S; with IB 200 at rate 1 that is x
                        // 450, 500 and 550.
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                        new SixLabors.ImageSharp.Drawing.EllipsePolygon(XSHFT + 0.25F * B1S, (YSHFT - AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                        new SixLabors.ImageSharp.Drawing.EllipsePolygon(XSHFT + 0.5F * B1S, (YSHFT - AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                         new SixLabors.ImageSharp.Drawing.EllipsePolygon(XSHFT + 0.75F * B1S, (YSHFT - AA), RADIUS))); //for A1	AA=40;
                        // Top row repeats the three bottom-row x positions.
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                        new SixLabors.ImageSharp.Drawing.EllipsePolygon(XSHFT + 0.25F * B1S, (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                        new SixLabors.ImageSharp.Drawing.EllipsePolygon(XSHFT + 0.5F * B1S, (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                        new SixLabors.ImageSharp.Drawing.EllipsePolygon(XSHFT + 0.75F * B1S, (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                    }
                    else if (IB > 250)
                    {//		/* for A1*/
                        // Past IB 250, a section no wider than it is tall gets one centre circle
                        // per row. A section wider than it is tall gets two per row, at thirds of
                        // the BS span between the corners.
                        if (IB <= IH)
                        {
                            // Single circles at x 500 on the bottom and top rows.
                            image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                            new SixLabors.ImageSharp.Drawing.EllipsePolygon(XSHFT + 0.5F * B1S, (YSHFT - AA), RADIUS))); //for A1	
                            image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                            new SixLabors.ImageSharp.Drawing.EllipsePolygon(XSHFT + 0.5F * B1S, (YSHFT - H1S + AA), RADIUS))); //for A1	
                        }
                        else if (IB > IH)
                        {
                            // 现在IH<BS	
                            image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                            new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.33F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                            // Second bottom-row circle at two thirds of BS. The top row follows
                            // with the same pair of x positions.
                            image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                            new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.67F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                            image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                            new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.33F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                            image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                            new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.67F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                        }
                    }
                }
                else if (NBAR == 12)
                {
                    // Only widths above 400 gain extra circles here, two per row at thirds of BS.
                    // For IB of 400 or less the four corners are all that appear.
                    if (IB > 400) //A4
                    {
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                        new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.33F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                        new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.67F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                        // Top row, same two x positions as the bottom row.
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                        new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.33F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                        new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.67F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                    }
                }
                else if (NBAR == 14)
                {
                    // Same rule and positions as the NBAR 12 case above. Widths of 400 or less
                    // keep only the corner circles.
                    if (IB > 400) //A5
                    {
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                        new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.33F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                        new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.67F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                        // Top-row pair, mirroring the bottom-row pair just drawn.
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                        new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.33F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                        new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.67F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                    }
                }
                else if (NBAR == 6)
                {
                    // NBAR 6 adds one centre circle per row at x 500, whatever the width.
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                    new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + 0.5F * B1S), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                    // Matching top-row centre circle.
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                       new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + 0.5F * B1S), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                }
                else if (NBAR == 8)
                {
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                         new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.33F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                    new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.67F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;\
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                    new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.33F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                    new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.67F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                }
                else if (NBAR == 10)
                {
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                     new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.25F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                    new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.5F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                     new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.75F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                       new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.25F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                       new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.5F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                      new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.75F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                }
                else if (NBAR == 18 && IB > 250)
                {
                    // This NBAR 18 branch is entered only for IB over 250. IB from 251 to 400 gets
                    // one centre circle per row.
                    if (IB > 250 && IB <= 400) //IB=100	   //for A3
                    {
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + 0.5F * B1S), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                        // Top-row centre circle for the 251–400 range.
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + 0.5F * B1S), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;

                    }
                    else if (IB > 400 && IB < 620)//A9
                    {
                        // IB from 401 to 619 gets two circles per row at thirds of BS.
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.33F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.67F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                        // Top row of the 401–619 layout, same x positions as its bottom row.
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.33F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.67F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                    }
                    else if (IB > 620) //A9
                    {
                        // IB above 620 gets three circles per row at quarters of BS. IB 700 with
                        // IH at most 800 gives XSHFT 150 and BS 620, so the circles sit at about x
                        // 345, 500 and 655.
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.25F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.5F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.75F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                        // Top row of the three-per-row layout, same x positions as its bottom row.
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.25F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.5F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.75F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                    }
                }
                else if (NBAR == 20 && ((IB > 400 && IB <= 600) || IB > 620))
                {
                    // This NBAR 20 branch is entered for IB from 401 to 600 or above 620. The
                    // 401–600 range gets two circles per row at 0.33 and 0.67 of the full width
                    // B1S, measured from the left edge.
                    if (IB > 400 && IB <= 600)//A7
                    {
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + 0.33F * B1S), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + 0.67F * B1S), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                        // Top-row pair at the same B1S fractions.
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + 0.33F * B1S), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + 0.67F * B1S), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                    }
                    else if (IB > 620 && IB <= 800)  //A8
                    {
                        // IB from 621 to 800 gets three circles per row at quarters of BS, like
                        // the wide NBAR 18 layout.
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.25F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.5F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.75F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                        // Top row of the 621–800 layout, same x positions as its bottom row.
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.25F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.5F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.75F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                    }
                    else if (IB > 800)  // A11
                    {
                        // Above IB 800 there are four circles per row at fifths of BS. Here BS is
                        // already in rescaled pixels: IB 900 with IH 500 keeps rate 1, gives XSHFT
                        // 50 and BS 820, and puts the circles at x 254, 418, 582 and 746.
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.2F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                           new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.4F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                           new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.6F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                           new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.8F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                        // Top row repeats the four bottom-row x positions.
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                           new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.2F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                           new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.4F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                           new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.6F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                           new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.8F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;

                    }
                }
                else if (NBAR == 10)
                {
                    //70至750
                    if (IB >  620 && IB <= 800)  //A8
                    {
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.25F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.5F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.75F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.25F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.5F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.75F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                    }
                    else if (IB > 800)  // A11
                    {
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.2F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.4F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.6F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.8F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.2F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.4F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.6F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.8F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + B1S - AA), (YSHFT - AA - 0.17F * HS), RADIUS))); //for A1	AA=40;
                    }
                }
                else if (NBAR == 12)
                {
                    if (IB > 800 && IB <= 1000)  //A10
                    {
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.2F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.4F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.6F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.8F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.2F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.4F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.6F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.8F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                    }
                    else if (IB > 1000)  // A12
                    {
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.17F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.33F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.5F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.67F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.83F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                        image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                          new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.67F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                    }
                }
                else if (NBAR == 16)
                {
                    // NBAR 16 places six circles per row at sevenths of BS (0.14 to 0.86), for any
                    // IB. Counting the corners, that is sixteen circles in all.
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                      new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.14F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                    // Each step adds about one seventh of BS. With BS 420 the spacing is about 60
                    // px.
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                      new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.29F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                      new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.43F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                      new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.57F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                      new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.71F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                      new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.86F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                    // Top row, same six x positions as the bottom row.
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                      new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.14F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                      new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.29F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                      new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.43F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                    new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.57F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                      new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.71F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                      new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.86F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                }
                else if (NBAR == 18)
                {
                    // This test is reached for NBAR 18 only when IB is 250 or less, because the
                    // earlier NBAR 18 test already takes every IB above 250. It places seven
                    // circles per row at eighths of BS.
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                      new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.125F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                      new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.25F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                      new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.375F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                    // The middle circle of the seven lands at 0.5·BS, which is always x 500.
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                       new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.5F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                      new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.625F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                       new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.75F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                     new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.875F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;

                    // Top row, repeating the seven bottom-row x positions.
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                     new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.125F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                      new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.25F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                    new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.375F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                       new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.5F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                     new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.625F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                       new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.75F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                      new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.875F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                }
                else if (NBAR == 20)
                {

                    // This test is reached for NBAR 20 only when IB is 400 or less, or from 601 to
                    // 620, the ranges the earlier NBAR 20 test leaves out. It places eight circles
                    // per row at ninths of BS (0.111 to 0.889).
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                     new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.111F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                    new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.222F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                      new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.333F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                      new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.444F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                    // The fraction 0.556 is five ninths, continuing the even spacing across the
                    // centre line.
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                      new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.556F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                      new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.667F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                     new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.778F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                       new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.889F * BS), (YSHFT - AA), RADIUS))); //for A1	AA=40;
                    // Top row, repeating the eight bottom-row x positions.
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                     new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.111F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                      new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.222F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                     new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.333F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                     new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.444F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                    new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.556F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                     new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.667F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                    new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.778F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                    image.Mutate(x => x.Draw(SixLabors.ImageSharp.Color.Red, 2,
                      new SixLabors.ImageSharp.Drawing.EllipsePolygon((XSHFT + AA + 0.889F * BS), (YSHFT - H1S + AA), RADIUS))); //for A1	AA=40;
                }
                else
                { }
            }

        // Every path reaches this save step. Save picks the JPEG encoder from the .jpg extension
        // and writes bar1.jpg relative to the current working directory, so each call writes to
        // the same file name.
        label:
            image.Save("bar1.jpg");
        }
    }
}

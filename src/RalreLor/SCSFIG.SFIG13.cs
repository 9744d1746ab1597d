/*
 * Renders a 1000 by 1000 pixel JPEG sketch of a cross-section. IB, IH, IHSP and IB2 are scaled to
 * fit the image. The shape is a hatched disc when IB is below 1 and hatched rectangles otherwise,
 * with KEYID choosing the outline, guide lines and labels. The IB value is written below the
 * shape, and the IH value is written on a separate transparent layer that is rotated and pasted
 * along the right edge. NBAR then adds zero, two or four filled corner dots before the image is
 * saved as bar1.jpg and disposed.
 */
using SixLabors.Fonts;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Drawing.Processing;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Processing;
using System;
using System.IO;
using System.Numerics;
using EllipsePolygon = SixLabors.ImageSharp.Drawing.EllipsePolygon;



namespace RalreLor
{
    internal partial class SCSFIG
    {
        public static void SFIG13(int KEYID, int NBAR, int IB, int IH, int IHSP, int IB2)
        {
            // A zero height is raised to 1 before any scaling, so both the sizes and the IH label
            // use 1 instead of 0.
            if (IH == 0)
            {
                IH = 1;
            }

            // AA is the corner inset for the bar dots and RADIUS is the dot and marker radius in
            // pixels. @as stays 1 when neither branch below changes it.
            var AA = 40f;
            var IH2 = IH;
            var Hgt = 60f;
            var RADIUS = 12f;
            var @as = 1.0f;
            IH2 = IH;
            // KEYID 103 adds 150 units of height for computing the scale only; the drawn height
            // H1S still comes from IH.
            if (KEYID == 103) IH2 = IH + 150;
            // With no width the shape is a disc. The scale shrinks only when IH exceeds 400: for
            // example, IH 500 gives 400 / 600 ≈ 0.667. AA becomes almost zero, so the corner dots
            // sit nearly on the reference point.
            if (IB < 1)
            {
                @as = 1.0f;
                if (IH > 400) @as = 400f / (IH2 + 100f);
                AA = @as * 0.000001f;
            }
            else if (IB > 800 || IH2 > 800)
            {
                // The larger of IB and IH2 sets the scale, with 100 units of margin. For IB 1900
                // and IH 600 the scale is 1000 / 2000 = 0.5, and AA shrinks from 40 to 20.
                float matchIB = IB;
                if (IH2 > IB) matchIB = IH2;
                @as = 1000f / (matchIB + 100f);
                AA = @as * AA;
                Hgt = @as * Hgt;
            }

            var B1S = @as * IB;
            var H1S = @as * IH;
            var Hs = @as * IH2;
            var HSP = @as * IHSP;
            var B2S = @as * IB2;
            // XSHFT is the left edge and YSHFT the bottom edge of a shape centred on (500, 500).
            // For B1S 300 and H1S 400 the rectangle spans x 350 to 650 and y 300 to 700, because y
            // grows downward.
            var YSHFT = 500f + H1S / 2.0f;
            var XSHFT = 500f - B1S / 2.0f;

            // All later drawing is applied in place to this one image through successive Mutate
            // calls.
            Image image = new Image<Rgba32>(1000, 1000);
            image.Mutate(x=>x.Fill(Color.White));

            // The label font is loaded from simhei.TTF in the font folder under the path in the
            // windir environment variable.
            string fontFile = Path.Combine(Environment.GetEnvironmentVariable("windir"), "Fonts/simhei.TTF");
            FontCollection collection = new FontCollection();
            FontFamily family = collection.Add(fontFile);
            Font formfont = new Font(family, 80);

            // bru1 hatches most sections; bru2 is used only in the default KEYID case.
            IBrush bru1 = Brushes.BackwardDiagonal(Color.Green, Color.White);
            IBrush bru2 = Brushes.ForwardDiagonal(Color.Green, Color.White);

            var B1SC = B1S - 2.0f * AA;
            var H1SC = H1S - 2.0f * AA;
            // SPL holds the two end points of every straight guide line below, so each pair is set
            // just before its DrawLines call.
            var SPL = new SixLabors.ImageSharp.PointF[2];

            // A scaled width below one pixel draws a disc of radius H1S centred at height YSHFT -
            // H1S/2. Six red marker rings are then placed inside it, at about 0.85 to 0.9 of that
            // radius from the centre.
            if (B1S < 1.0)
            {
                image.Mutate(x=>
                x.Draw(Color.Yellow, 2, new EllipsePolygon(XSHFT, YSHFT - 0.5f * H1S, 1 * H1S))
                    .Fill(bru1, new EllipsePolygon(XSHFT, YSHFT - 0.5f * H1S, 1 * H1S)));


                // In the disc case the IH value is the only label, drawn near the bottom at y 900.
                image.Mutate(x => x.DrawText(Convert.ToString(IH), formfont, Color.Crimson, new PointF(XSHFT + 0.5f * B1S, 900)));
                image.Mutate(x => x.Draw(Color.Red, 2, new EllipsePolygon(XSHFT, YSHFT + 0.4f * H1S, RADIUS)));
                image.Mutate(x => x.Draw(Color.Red, 2, new EllipsePolygon(XSHFT, YSHFT - 1.4f * H1S, RADIUS)));
                image.Mutate(x => x.Draw(Color.Red, 2, new EllipsePolygon(XSHFT - 0.6928f * H1S, YSHFT - 1.0f * H1S, RADIUS)));
                image.Mutate(x => x.Draw(Color.Red, 2, new EllipsePolygon(XSHFT - 0.6928f * H1S, YSHFT - 0.0f * H1S, RADIUS)));
                image.Mutate(x => x.Draw(Color.Red, 2, new EllipsePolygon(XSHFT + 0.6928f * H1S, YSHFT - 1.0f * H1S, RADIUS)));
                image.Mutate(x => x.Draw(Color.Red, 2, new EllipsePolygon(XSHFT + 0.6928f * H1S, YSHFT - 0.0f * H1S, RADIUS)));
            }
            else
            {
                // Keys 407, 408, 505, 506, 603 and 604 all draw the same full-height hatched
                // rectangle; they differ only in the side lines drawn further down.
                if (KEYID == 407 || KEYID == 408)
                {
                    image.Mutate(x=>
                    x.Draw(Color.Red, 2, RectangleF.FromLTRB(XSHFT, YSHFT - H1S, XSHFT + B1S, YSHFT))
                    .Fill(bru1, RectangleF.FromLTRB(XSHFT, YSHFT - H1S, XSHFT + B1S, YSHFT)));

                }
                else if (KEYID == 505 || KEYID == 506 || KEYID == 603 || KEYID == 604)
                {
                    image.Mutate(x=>
                    x.Draw(Color.Red, 2, RectangleF.FromLTRB(XSHFT, YSHFT - H1S, XSHFT + B1S, YSHFT))
                    .Fill(bru1, RectangleF.FromLTRB(XSHFT, YSHFT - H1S, XSHFT + B1S, YSHFT)));
                   
                }
                else if (KEYID == 106 || KEYID == 107)
                {
                    // Keys 106 and 107 hatch only the top HSP band of width B1S, then outline a
                    // full-height rectangle of width B2S re-centred on x 500. XSHFT is restored
                    // afterwards because every later step assumes the B1S left edge.
                    image.Mutate(x =>
                    x.Draw(Color.Red, 2, RectangleF.FromLTRB(XSHFT, YSHFT - H1S, XSHFT + B1S, YSHFT - H1S + HSP))
                    .Fill(bru1, RectangleF.FromLTRB(XSHFT, YSHFT - H1S, XSHFT + B1S, YSHFT - H1S + HSP)));
                    XSHFT = 500.0f - B2S / 2.0f;

                    image.Mutate(x => x.Draw(Color.Red, 2, RectangleF.FromLTRB(XSHFT, YSHFT, XSHFT + B2S, YSHFT - H1S)));

                    XSHFT = 500.0f - B1S / 2.0f;
                }
                
                else
                {
                    // Default keys outline the top HSP band with a 20 pixel green border and
                    // forward hatch. The remaining height down to the bottom edge is outlined
                    // without fill.
                    image.Mutate(x=>
                    x.Draw(Color.Green, 20, RectangleF.FromLTRB(XSHFT, YSHFT - H1S, XSHFT + B1S, YSHFT - H1S + HSP))
                    .Fill(bru2, RectangleF.FromLTRB(XSHFT, YSHFT - H1S, XSHFT + B1S, YSHFT - H1S + HSP)));
                    image.Mutate(x=>x.Draw(Color.Green, 20, RectangleF.FromLTRB(XSHFT, YSHFT, XSHFT + B1S, YSHFT - H1S + HSP)));
                }

                if (KEYID < 407)
                {
                    if (KEYID == 106 || KEYID == 107)
                    {
                        SPL[0] = new Vector2(XSHFT - 30, YSHFT - H1S + 30);
                        SPL[1] = new Vector2(XSHFT + 100, YSHFT - H1S + 30);
                        image.Mutate(x=>x.DrawLines(Color.Blue, 2, SPL));

                        SPL[0] = new Vector2(XSHFT + B1S - 100, YSHFT - H1S + 30);
                        SPL[1] = new Vector2(XSHFT + B1S + 30, YSHFT - H1S + 30);
                        image.Mutate(x=>x.DrawLines(Color.Blue, 2, SPL));

                        SPL[0] = new Vector2(XSHFT - 30, YSHFT - 30);
                        SPL[1] = new Vector2(XSHFT - 30, YSHFT - H1S + 30);
                        image.Mutate(x=>x.DrawLines(Color.Blue, 2, SPL));

                        SPL[0] = new Vector2(XSHFT + B1S + 30, YSHFT - 30);
                        SPL[1] = new Vector2(XSHFT + B1S + 30, YSHFT - H1S + 30);
                        image.Mutate(x=>x.DrawLines(Color.Blue, 2, SPL));

                        SPL[0] = new Vector2(XSHFT - 30, YSHFT - 30);
                        SPL[1] = new Vector2(XSHFT + B1S + 30, YSHFT - 30);
                        image.Mutate(x=>x.DrawLines(Color.Blue, 2, SPL));
                    }
                    else
                    {
                        var dash = Pens.Dash(Color.Blue, 10);
                        SPL[0] = new Vector2(XSHFT - 15, YSHFT);
                        SPL[1] = new Vector2(XSHFT - 15, YSHFT - H1S);
                        image.Mutate(x=>x.DrawLines(dash, SPL));

                        SPL[0] = new Vector2(XSHFT + B1S + 15, YSHFT);
                        SPL[1] = new Vector2(XSHFT + B1S + 15, YSHFT - H1S);
                        image.Mutate(x=>x.DrawLines(dash, SPL));

                        SPL[0] = new Vector2(XSHFT - 15, YSHFT + 15);
                        SPL[1] = new Vector2(XSHFT + B1S + 15, YSHFT + 15);
                        image.Mutate(x=>x.DrawLines(dash, SPL));
                    }
                }

                // The IB value is drawn at y 900, 50 pixels left of the shape's horizontal centre.
                image.Mutate(x=>x.DrawText(Convert.ToString(IB), formfont, Color.Crimson, new PointF(XSHFT + 0.5f * B1S - 50, 900)));

                // IHtextLayer Tight Text
                Image IHtextLayer = new Image<Rgba32>(1000, 180);
                // IH is drawn on a transparent 1000 by 180 layer. After the 270 degree turn below,
                // the layer is 180 wide and 1000 tall, so pasting it at x 820 fills the strip up
                // to the right edge.
                IHtextLayer.Mutate(x=>x.Fill(Color.White.WithAlpha(0f))
                   .DrawText(Convert.ToString(IH), formfont, Color.Crimson, new PointF(XSHFT + 0.5f * B1S - 40, 0)));
                Font formfont2 = new Font(family, 120);
                // Key 103 adds a large fixed character at y 20 on the same layer, and keys 103 to
                // 107 add the text (+a) at y 75. These marks therefore rotate together with the IH
                // label.
                if (KEYID == 103)
                {
                    Image IHtextLayer2 = new Image<Rgba32>(1000, 75);
                    IHtextLayer.Mutate(x =>
                    x.Fill(Color.White.WithAlpha(0f))
                    .DrawText("原", formfont2, Color.Crimson, new PointF(XSHFT + 0.5f * B1S - 160, 20)));
                }

                // End of IHtextLayer Tight Text
                if (KEYID >= 103 && KEYID <= 107)
                {
                    Image IHtextLayer2 = new Image<Rgba32>(1000, 75);
                    IHtextLayer.Mutate(x =>
                    x.Fill(Color.White.WithAlpha(0f))
                    .DrawText("(+a)", formfont, Color.Crimson, new PointF(XSHFT + 0.5f * B1S - 50, 75)));
                }
                IHtextLayer.Mutate(x=>x.Rotate(270));
                image.Mutate(x => x.DrawImage(IHtextLayer, new Point(820, 0), 1));

                if (KEYID >= 407)
                {
                    var LColor = Color.Blue;
                    if (KEYID == 407 || KEYID == 408) LColor = Color.Blue;
                    if (KEYID == 505 || KEYID == 506) LColor = Color.Purple;

                    SPL[0] = new Vector2(XSHFT - 18, YSHFT);
                    SPL[1] = new Vector2(XSHFT - 18, YSHFT - HSP);
                    image.Mutate(x=>x.DrawLines(LColor, 10, SPL));
                    SPL[0] = new Vector2(XSHFT + B1S + 18, YSHFT);
                    SPL[1] = new Vector2(XSHFT + B1S + 18, YSHFT - HSP);
                    image.Mutate(x=>x.DrawLines(LColor, 10, SPL));
                    if (KEYID == 603 || KEYID == 604)
                    {
                        image.Mutate(x=>x.DrawLines(Pens.Solid(LColor,10), new PointF(XSHFT - 18, YSHFT), new PointF(XSHFT - 18, YSHFT - 18)));
                        image.Mutate(x=>x.DrawLines(Pens.Solid(LColor,10), new PointF(XSHFT + B1S + 18, YSHFT), new PointF(XSHFT + B1S + 18, YSHFT - 18)));
                        image.Mutate(x=>x.DrawLines(Pens.Solid(LColor,10), new PointF(XSHFT - 18, YSHFT - 18), new PointF(XSHFT + B1S + 18, YSHFT - 18)));

                        if (IHSP == IH)
                        {
                            image.Mutate(x=>x.DrawLines(Pens.Solid(LColor,10), new PointF(XSHFT - 19, YSHFT - H1S - 18), new PointF(XSHFT + B1S + 18, YSHFT - H1S - 18)));
                            image.Mutate(x=>x.DrawLines(Pens.Solid(LColor,10), new PointF(XSHFT - 18, YSHFT - H1S + 2), new PointF(XSHFT - 18, YSHFT - H1S - 2)));
                            image.Mutate(x =>
                            x.DrawLines(Pens.Solid(LColor, 10), new PointF(XSHFT + B1S + 18, YSHFT - H1S + 2), new PointF(XSHFT + B1S + 18, YSHFT - H1S - 2)));
                        }
                    }
                }
            }
            // NBAR 0 saves without any dots. NBAR 1 reaches the final save with nothing added, and
            // NBAR 3 gives the same picture as 2.
            if (NBAR == 0)
            {
                image.Save("bar1.jpg");
                image.Dispose();
                return;
            }
            // Two crimson dots are placed AA in from the bottom corners. For keys 106 and 107 they
            // sit 1.35 AA above the bottom, for example 54 pixels when AA is 40.
            if (NBAR >= 2)
            {
                if (KEYID == 106 || KEYID == 107)
                {
                    image.Mutate(x=>x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + AA, YSHFT - 1.35f * AA, RADIUS)));
                    image.Mutate(x=>x.Fill(Color.Crimson, new EllipsePolygon(XSHFT + AA, YSHFT - 1.35f * AA, RADIUS)));

                    image.Mutate(x=> x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + B1S - AA, YSHFT - 1.35f * AA, RADIUS)));
                    image.Mutate(x=>x.Fill(Color.Crimson, new EllipsePolygon(XSHFT + B1S - AA, YSHFT - 1.35f * AA, RADIUS)));
                }
                else
                {
                    image.Mutate(x=>x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + AA, YSHFT - AA, RADIUS)));
                    image.Mutate(x=>x.Fill(Color.Crimson, new EllipsePolygon(XSHFT + AA, YSHFT - AA, RADIUS)));

                    image.Mutate(x=>x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + B1S - AA, YSHFT - AA, RADIUS)));
                    image.Mutate(x=>x.Fill(Color.Crimson, new EllipsePolygon(XSHFT + B1S - AA, YSHFT - AA, RADIUS)));
                }

                // Four or more bars add two further dots AA below the top corners.
                if (NBAR >= 4)
                {
                    image.Mutate(x=>x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + AA, YSHFT - H1S + AA, RADIUS)));
                    image.Mutate(x=>x.Fill(Color.Crimson, new EllipsePolygon(XSHFT + AA, YSHFT - H1S + AA, RADIUS)));

                    image.Mutate(x=>x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + B1S - AA, YSHFT - H1S + AA, RADIUS)));
                    image.Mutate(x=>x.Fill(Color.Crimson, new EllipsePolygon(XSHFT + B1S - AA, YSHFT - H1S + AA, RADIUS)));
                }
            }

            // The relative path writes bar1.jpg to the current working directory on every call,
            // and ImageSharp chooses the JPEG encoder from the extension.
            image.Save("bar1.jpg");
            image.Dispose();
        }


    }
}

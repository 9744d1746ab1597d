/*
 * Draws a labelled, scaled sketch of a rectangular section of width IB and height IH onto a 1000
 * by 1000 PNG-style canvas and saves it to disk. The size is first fitted to the canvas, and the
 * scaled rectangle is centred. A top band of depth IHN is outlined, and the part below it is
 * outlined and hatched. The width and height are printed in SimHei, and eight filled circles are
 * set in two rows of four, inset by AA from the top and bottom edges.
 */
using System;
using System.IO;
using SixLabors.Fonts;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Drawing;
using SixLabors.ImageSharp.Drawing.Processing;
using SixLabors.ImageSharp.Formats.Png;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Processing;
using Tommy;

namespace RalreLor
{
    internal partial class SCSFIG
    {
        public static void SFIGZH(int KEYID, int IB, int IH, int IHN)
        {

            // AA is the inset of the circle centres from the edges, and RADIUS stays unscaled in
            // every branch.
            float AA = 40;
            float BLX = 60;
            float RADIUS = 12;
            float R;
            float A;
            float B;
            float scalefactor = 1.0f;
            // With no usable width, only a tall height is shrunk, for example IH 900 gives a scale
            // of 400/1000 = 0.4. AA falls to almost zero, so the circles sit on the edges.
            if (IB < 1)
            {
                scalefactor = 1.0f;
                if (IH > 400) { scalefactor = 400 / (float)(IH + 100); }
                AA = scalefactor * 0.000001f;
            }

            else if (IB > 800 || IH > 800)
            {
                // The larger of the two sides sets the scale. For example, IB 1900 gives 1000/2000
                // = 0.5, so the width becomes 950 and AA becomes 20.
                R = IB;
                if (IH > IB) { R = IH; }
                scalefactor = 1000 / (R + 100f);
                AA = scalefactor * AA;
                BLX = scalefactor * BLX;
            }

            float B1S = scalefactor * IB;
            float H1S = scalefactor * IH;
            float HNS = scalefactor * IHN;
            // YSHFT is the bottom edge and XSHFT is the left edge, which centres the rectangle on
            // pixel 500 with y growing downward.
            float YSHFT = 500 + H1S / 2;
            float XSHFT = 500 - B1S / 2;


            Image img = new Image<Rgba32>(1000, 1000);
            img.Mutate(x => x.Fill(Color.White));

            // The font is read from the Windows fonts folder found through windir.
            var fonts = new FontCollection().Add(System.IO.Path.Combine(Environment.GetEnvironmentVariable("windir"), "Fonts/simhei.TTF"));
            var formfont = new Font(fonts, 80);

            A = B1S - 2.0f * AA;
            B = H1S - 2.0f * AA;
            var dropShadowBrush = Brushes.Percent20(Color.Blue);
            // This outlines the top band, from the top edge down by HNS.
            img.Mutate(x => x.Draw(Color.Blue, 10, RectangleF.FromLTRB(XSHFT, (YSHFT - H1S + HNS), XSHFT + B1S, YSHFT - H1S)));
            img.Mutate(x =>
                    x.Draw(Color.Blue, 10, RectangleF.FromLTRB(XSHFT, YSHFT, XSHFT + B1S, YSHFT - H1S + HNS))
                    .Fill(dropShadowBrush, RectangleF.FromLTRB(XSHFT, YSHFT - H1S + HNS, XSHFT + B1S, YSHFT)));
            // The width label goes at fixed y 900, roughly centred under the rectangle.
            img.Mutate(x => x.DrawText(Convert.ToString(IB), formfont, Color.Crimson, new PointF(XSHFT + 0.5f * B1S - 50, 900)));
            // The height is drawn on its own transparent strip. The strip is rotated 270 degrees
            // to stand vertically and is then placed at x 850.
            var IHtextLayer= new Image<Rgba32>(1000, 80);
            IHtextLayer.Mutate(x => x.Fill(Color.White.WithAlpha(0f)).DrawText(Convert.ToString(IH), formfont, Color.Crimson, new PointF(YSHFT - 0.5f * H1S-150, 0)).Rotate(270));
            img.Mutate(x => x.DrawImage(IHtextLayer,new Point(850,0),1));
            
            // The four corner circles sit AA inside each corner.
            img.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + AA, (YSHFT - AA), RADIUS))
                   .Fill(Color.Crimson, new EllipsePolygon(XSHFT + AA, (YSHFT - AA), RADIUS)));
            img.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + AA, (YSHFT - H1S + AA), RADIUS))
                   .Fill(Color.Crimson, new EllipsePolygon(XSHFT + AA, (YSHFT - H1S + AA), RADIUS)));
            img.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + B1S - AA, (YSHFT - AA), RADIUS))
                  .Fill(Color.Crimson, new EllipsePolygon(XSHFT + B1S - AA, (YSHFT - AA), RADIUS)));
            img.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + B1S - AA, (YSHFT - H1S + AA), RADIUS))
                   .Fill(Color.Crimson, new EllipsePolygon(XSHFT + B1S - AA, (YSHFT - H1S + AA), RADIUS)));
           
            // Two more circles on each row sit at one third and two thirds of the width.
            img.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + 0.33f * B1S, (YSHFT - AA), RADIUS))
                  .Fill(Color.Crimson, new EllipsePolygon(XSHFT + 0.33f * B1S, (YSHFT - AA), RADIUS)));
            img.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT+0.67f* B1S, (YSHFT - AA), RADIUS))
                   .Fill(Color.Crimson, new EllipsePolygon(XSHFT + 0.67f * B1S, (YSHFT - AA), RADIUS)));
            img.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + 0.33f * B1S, (YSHFT - H1S + AA), RADIUS))
                   .Fill(Color.Crimson, new EllipsePolygon(XSHFT + 0.33f * B1S, (YSHFT - H1S + AA), RADIUS)));
            img.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + 0.67f * B1S, (YSHFT - H1S + AA), RADIUS))
                   .Fill(Color.Crimson, new EllipsePolygon(XSHFT + 0.67f * B1S, (YSHFT - H1S + AA), RADIUS)));
            // The file is written relative to the working directory, and the image is disposed
            // after the save.
            img.Save("bar1.jpg");
            img.Dispose();
        }
    }
}

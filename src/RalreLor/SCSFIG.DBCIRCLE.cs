/*
 * Draws a 1000-pixel-square diagram of two circles centred at (500, 500), saves it as bar1.jpg and
 * labels it with ID. The circle sized by ID0 is filled with a green horizontal hatch, and the one
 * sized by ID is a purple outline. A blue pattern chosen by JZS is then drawn over them. Both
 * circles share one scale factor derived from ID alone. Each step is its own Mutate call on the
 * same image, so later shapes paint over earlier ones.
 */
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Drawing;
using SixLabors.ImageSharp.Drawing.Processing;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Processing;

using SixLabors.Fonts;


using System;
using System.Windows.Forms;
using System.Net.Mail;
using System.IO;
using System.Numerics;


namespace RalreLor
{
    partial class SCSFIG
    {
        public static void DBCIRCLE(int ID0, int ID,int JZS)
        {
            float DIS;
            float BI;
            Image<Rgba32> image = new Image<Rgba32>(1000, 1000);
            image.Mutate(x => x.Fill(Color.White));
            var fonts = new FontCollection();
            // Loads the SimHei font from the Windows fonts folder located through the windir
            // environment variable; it is used only for the ID label.
            FontFamily fontFamily = fonts.Add(System.IO.Path.Combine(Environment.GetEnvironmentVariable("windir"), "Fonts/simhei.TTF"));
            Font formfont = new Font(fontFamily, 80);
            IBrush bru1 = Brushes.Horizontal(Color.Green, Color.White);
            BI = 1;
            // Example: ID 800 gives BI = 600 / 900 ≈ 0.667, so DS ≈ 533 and the purple radius 0.53
            // * 533 ≈ 283 fits the canvas; at ID 600 or below BI stays 1.
            if (ID > 600)
            {
                BI = 600f / (ID + 100f);
            }
            float D0S = BI * ID0;
            float DS = BI * ID;
         

            // YSHFT - 0.5 * D0S, used by every pattern below, reduces to 500, the circle centre.
            float YSHFT = 500 + D0S / 2;
            float XSHFT = 500 - DS / 2;

            image.Mutate(x => x.Draw(Color.Green, 10, new EllipsePolygon(500, 500, 0.53f * D0S))
            .Fill(bru1, new EllipsePolygon(500, 500, 0.53f * D0S))

            );

            image.Mutate(x => x.Draw(Color.Purple, 10, new EllipsePolygon(500, 500, 0.53f * DS))

             );

            // This overwrites the earlier XSHFT, so every pattern is centred horizontally at 500.
            XSHFT = (1000) / 2;
            // JZS values below 2 add no pattern.
            if (JZS == 0)
            {
               
            }
            else if (JZS == 2)
            {
                image.Mutate(x => x.Draw(Color.Blue, 10, new EllipsePolygon(500, 500, 0.46f * D0S))

        );

            }
            else if (JZS == 3)
            {
                // Endpoints lie DIS from the centre on each axis, so the arms reach DIS * √2 ≈
                // 0.467 * D0S, just past the 0.46 * D0S blue ring.
                DIS = 0.3305225f * D0S;
                image.Mutate(x => x.DrawLines(Color.Blue, 10,new Vector2(XSHFT - DIS, YSHFT - 0.5f * D0S + DIS) ,new Vector2(XSHFT + DIS, YSHFT - 0.5f * D0S - DIS))

         );
                image.Mutate(x => x.DrawLines(Color.Blue, 10, new Vector2(XSHFT - DIS, YSHFT - 0.5f * D0S -DIS), new Vector2(XSHFT + DIS, YSHFT - 0.5f * D0S + DIS))

        );

                image.Mutate(x => x.Draw(Color.Blue, 10, new EllipsePolygon(500, 500, 0.46f * D0S))

       );
            }
            else if (JZS == 4)
            {
                // These four lines form a square of half-side DIS whose corners sit about 0.443 *
                // D0S from the centre, inside the ring.
                DIS = 0.31322503f * D0S;
                image.Mutate(x => x.DrawLines(Color.Blue, 10, new Vector2(XSHFT - DIS, YSHFT - 0.5f * D0S + DIS), new Vector2(XSHFT + DIS, YSHFT - 0.5f * D0S + DIS))

       );
                image.Mutate(x => x.DrawLines(Color.Blue, 10, new Vector2(XSHFT - DIS, YSHFT - 0.5f * D0S - DIS), new Vector2(XSHFT + DIS, YSHFT - 0.5f * D0S - DIS))

        );
                image.Mutate(x => x.DrawLines(Color.Blue, 10, new Vector2(XSHFT - DIS, YSHFT - 0.5f * D0S +DIS), new Vector2(XSHFT - DIS, YSHFT - 0.5f * D0S -DIS))

      );
                image.Mutate(x => x.DrawLines(Color.Blue, 10, new Vector2(XSHFT + DIS, YSHFT - 0.5f * D0S +DIS ), new Vector2(XSHFT + DIS, YSHFT - 0.5f * D0S-DIS))

     );

                image.Mutate(x => x.Draw(Color.Blue, 10, new EllipsePolygon(500, 500, 0.46f * D0S))

        );
            }
            else if (JZS >= 5)
            {
                DIS = 0.3305225f * D0S;
                image.Mutate(x => x.DrawLines(Color.Blue, 10, new Vector2(XSHFT - DIS, YSHFT - 0.5f * D0S + DIS), new Vector2(XSHFT + DIS, YSHFT - 0.5f * D0S - DIS))

         );
                image.Mutate(x => x.DrawLines(Color.Blue, 10, new Vector2(XSHFT - DIS, YSHFT - 0.5f * D0S - DIS), new Vector2(XSHFT + DIS, YSHFT - 0.5f * D0S + DIS))

        );
                // For the four lines below, DIS is reassigned. They run from a point DIS left of
                // the centre to points 0.89 * DIS above and below it. From there they meet at a
                // point 0.89 * DIS right of and 0.05 * D0S above the centre.
                DIS = 0.48316386f * D0S;
                image.Mutate(x => x.DrawLines(Color.Blue, 10, new Vector2(XSHFT - DIS, YSHFT - 0.5f * D0S), new Vector2(XSHFT, YSHFT - 0.5f * D0S +0.89f*DIS))

         );
                image.Mutate(x => x.DrawLines(Color.Blue, 10, new Vector2(XSHFT - DIS, YSHFT - 0.5f * D0S), new Vector2(XSHFT, YSHFT - 0.5f * D0S -0.89f * DIS))

        );
                image.Mutate(x => x.DrawLines(Color.Blue, 10, new Vector2(XSHFT, YSHFT - 0.5f * D0S -0.89f* DIS), new Vector2(XSHFT + 0.89f * DIS, YSHFT - 0.55f * D0S))

          );
                image.Mutate(x => x.DrawLines(Color.Blue, 10, new Vector2(XSHFT, YSHFT - 0.5f * D0S + 0.89f * DIS), new Vector2(XSHFT + 0.89f * DIS, YSHFT - 0.55f * D0S))

      );

                image.Mutate(x => x.Draw(Color.Blue, 10, new EllipsePolygon(500, 500, 0.46f * D0S))

        );

            }
            image.Mutate(x => x.DrawText(Convert.ToString(ID), formfont, Color.Crimson, new PointF(450, 900))

        );
            // Writes to the current working directory; ImageSharp picks the JPEG encoder from the
            // extension.
            image.Save("bar1.jpg");
            image.Dispose();

        }


     

    }
}

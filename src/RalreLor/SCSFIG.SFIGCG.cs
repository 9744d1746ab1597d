using SixLabors.Fonts;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Drawing.Processing;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Processing;
using System;
using EllipsePolygon = SixLabors.ImageSharp.Drawing.EllipsePolygon;

namespace RalreLor
{
    internal partial class SCSFIG
    {
        /// <summary>
        /// The bitmap twin of Swritex.TEXFIGCG: a column section b × h wrapped with fibre sheet
        /// (a circle of diameter IH when IB is below 1), with NBAR longitudinal bars spread along
        /// the perimeter inside the cover. Writes "bar1.jpg" to the current directory.
        /// </summary>
        public static void SFIGCG(int KEYID, int NBAR, int IB, int IH)
        {
            if (IH < 1) IH = 1;
            // The larger side is fitted into 700 px, centred on (500, 500).
            var @as = 700f / Math.Max(IB, IH);
            var B1S = @as * IB;
            var H1S = @as * IH;
            var AA = 40f * @as;
            var RADIUS = 12f;

            Image image = new Image<Rgba32>(1000, 1000);
            image.Mutate(x => x.Fill(Color.White));
            var family = new FontCollection().Add(System.IO.Path.Combine(Environment.GetEnvironmentVariable("windir"), "Fonts/simhei.TTF"));
            var formfont = new Font(family, 80);
            IBrush bru1 = Brushes.BackwardDiagonal(Color.Green, Color.White);

            var bars = new PointF[Math.Max(NBAR, 0)];
            if (IB < 1)
            {
                image.Mutate(x => x.Fill(bru1, new EllipsePolygon(500, 500, 0.5f * H1S))
                    .Draw(Color.Red, 2, new EllipsePolygon(500, 500, 0.5f * H1S))
                    .Draw(Color.Blue, 10, new EllipsePolygon(500, 500, 0.5f * H1S + 15)));
                for (var i = 0; i < bars.Length; i++)
                {
                    var angle = 2.0 * Math.PI * i / bars.Length;
                    bars[i] = new PointF(500f + (0.5f * H1S - AA) * (float)Math.Cos(angle), 500f + (0.5f * H1S - AA) * (float)Math.Sin(angle));
                }
                image.Mutate(x => x.DrawText("D=" + IH, formfont, Color.Crimson, new PointF(380, 880)));
            }
            else
            {
                var section = RectangleF.FromLTRB(500 - 0.5f * B1S, 500 - 0.5f * H1S, 500 + 0.5f * B1S, 500 + 0.5f * H1S);
                image.Mutate(x => x.Fill(bru1, section).Draw(Color.Red, 2, section)
                    .Draw(Color.Blue, 10, RectangleF.FromLTRB(section.Left - 15, section.Top - 15, section.Right + 15, section.Bottom + 15)));
                // Four corner bars of the core (the section less the cover), the others shared
                // between the b and h faces in proportion to their length, evenly spaced.
                float bc = B1S - 2 * AA, hc = H1S - 2 * AA;
                var left = Math.Max(NBAR - 4, 0) / 2;
                var nb = (int)Math.Round(left * bc / (bc + hc));
                var nh = left - nb;
                var list = new System.Collections.Generic.List<PointF>();
                foreach (var (u, v) in new[] { (0f, 0f), (1f, 0f), (0f, 1f), (1f, 1f) })
                    list.Add(new PointF(u * bc, v * hc));
                for (var i = 1; i <= nb; i++)
                    foreach (var v in new[] { 0f, hc })
                        list.Add(new PointF(bc * i / (nb + 1), v));
                for (var i = 1; i <= nh; i++)
                    foreach (var u in new[] { 0f, bc })
                        list.Add(new PointF(u, hc * i / (nh + 1)));
                bars = list.Take(Math.Max(NBAR, 0)).Select(p => new PointF(section.Left + AA + p.X, section.Top + AA + p.Y)).ToArray();
                image.Mutate(x => x.DrawText(Convert.ToString(IB), formfont, Color.Crimson, new PointF(450, 880))
                    .DrawText(Convert.ToString(IH), formfont, Color.Crimson, new PointF(section.Right + 30, 460)));
            }
            foreach (var bar in bars)
                image.Mutate(x => x.Fill(Color.Crimson, new EllipsePolygon(bar.X, bar.Y, RADIUS)));
            image.Save("bar1.jpg");
            image.Dispose();
        }
    }
}

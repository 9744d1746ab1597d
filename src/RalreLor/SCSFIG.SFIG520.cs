/*
 * Renders a 1000×1000 JPEG outline of a box IB pixels wide and IH pixels high, centred on the
 * canvas, using ImageSharp. Every coordinate comes from the two edges XSHFT and YSHFT, so those
 * are fixed before any drawing. JFF 1 draws a rounded rectangle with corner radius IR. JFF 0 or 2
 * draws a green rectangle whose sides are overlaid with shallow outward-bulging arcs; both cases
 * add the same purple dashed guides. Any other JFF leaves a blank white image, and the result is
 * written to bar1.jpg.
 */
using SixLabors.Fonts;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Drawing;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Drawing.Processing;
using System;
using System.Numerics;
using SixLabors.ImageSharp.Processing;
using Path = SixLabors.ImageSharp.Drawing.Path;

namespace RalreLor
{
    internal partial class SCSFIG
    {
        /// <summary>
        /// IB is used as the box width, IH as its height and IR as the corner size; JFF selects
        /// which outline is drawn.
        /// </summary>
        public static void SFIG520(   int KEYID, int IB, int IH, int IR, int JFF)
        {


            // by scales every input dimension to pixels; at 1 the inputs are drawn one-to-one.
            float by = 1;
            float RS = by * IR;
            // 會制外框與角撐加勁板

            var image = new Image<Rgba32>(1000, 1000);
            image.Mutate(x => x.Fill(Color.White));
            // 創建 FontCollection 的實例
            var fonts = new FontCollection();
            // 添加字體文件
            var fontFamily = fonts.Add(System.IO.Path.Combine(Environment.GetEnvironmentVariable("windir"), "Fonts/simhei.TTF"));
            // 創建字體
            var font = new Font(fontFamily, 80);

            float H, L, R, D, DA, W, A, RX, YJ;
            float XSHFT, YSHFT, RYS, B1S, H1S, XJ;

            // H is the chord of the top and bottom arcs: the width less 0.297·IR at each end. W,
            // the bulge height, is one twentieth of H. R is the radius of the circle through chord
            // H with sagitta W, (H²+4W²)/(8W), which reduces to 2.525·H. Example: IB=400, IR=50
            // gives H=370.3, W=18.515, R≈935. If IB equals 0.594·IR, H and W are zero and the
            // float division makes R NaN.
            H = IB - 0.594f * IR;
            W = H / 20.0f;
            R = (H * H + 4.0f * W * W) / (8.0f * W);
            L = by * H;
            A = by * W;
            RYS = by * R;
            // The central angle of such an arc is 4·atan(2W/H); with W=H/20 this is 4·atan(0.1) ≈
            // 0.3988 rad (about 22.84°) for any size. For positive H, DA gives the same value
            // through Atan2, and DA is the value used for the top and bottom arcs.
            D = 4.0f * (float)Math.Atan((2.0f * W / H));
            DA = 4.0f * (float)Math.Atan2(2.0f * W, H);

            B1S = by * IB;
            H1S = by * IH;
            // Image y grows downward, so YSHFT is the bottom edge and YSHFT − H1S is the top;
            // XSHFT is the left edge. With IB=400 and IH=300 the box spans x 300..700 and y
            // 350..650.
            YSHFT = 500f + H1S / 2; // 調整位置至中間
            XSHFT = 500f - B1S / 2; // 調整位置至中間

            if (JFF == 1)  // 單格
            {
                // The four straight edges stop RS short of each corner, leaving room for the
                // quarter-circle arcs drawn next.
                image.Mutate(x => x.DrawLines(Color.Blue, 10, new PointF[] {
                        new Vector2(XSHFT, YSHFT - RS),
                        new Vector2(XSHFT, YSHFT - H1S + RS)
                    }));
                image.Mutate(x => x.DrawLines(Color.Blue, 10, new PointF[] {
                        new Vector2(XSHFT + B1S, YSHFT - RS),
                        new Vector2(XSHFT + B1S, YSHFT - H1S + RS)
                    }));
                image.Mutate(x => x.DrawLines(Color.Blue, 10, new PointF[] {
                        new Vector2(XSHFT + RS, YSHFT-H1S),
                        new Vector2(XSHFT+B1S-RS, YSHFT-H1S)

                    }));
                image.Mutate(x => x.DrawLines(Color.Blue, 10, new PointF[] {
                        new Vector2(XSHFT + RS, YSHFT),
                        new Vector2(XSHFT+B1S-RS, YSHFT)
                    }));
                // Each arc is centred RS in from its corner with radius RS, so it meets the ends
                // of the two adjoining edges. The 180° rotation, start angle and sweep angle pick
                // out the quadrant that faces that corner.
                image.Mutate(x => x.Draw(Color.Blue, 10, new Path(new ArcLineSegment(
                        new PointF(XSHFT + B1S - RS, YSHFT - H1S + RS),
                        new SizeF(RS, RS),
                        180,
                        90,
                        90))));
                image.Mutate(x => x.Draw(Color.Blue, 10, new Path(new ArcLineSegment(
                      new PointF(XSHFT + B1S - RS, YSHFT - RS),
                      new SizeF(RS, RS),
                      180,
                      270,
                      -90))));
                image.Mutate(x => x.Draw(Color.Blue, 10, new Path(new ArcLineSegment(
                      new PointF(XSHFT + RS, YSHFT - RS),
                      new SizeF(RS, RS),
                      180,
                      270,
                      90))));
                image.Mutate(x => x.Draw(Color.Blue, 10, new Path(new ArcLineSegment(
                      new PointF(XSHFT + RS, YSHFT - H1S + RS),
                      new SizeF(RS, RS),
                      180,
                      90,
                      -90))));
                // Dashed guides run 20 px outside each edge and reach 25 px past the points where
                // the straight edges meet the corner arcs.
                image.Mutate(x => x.DrawLines(Pens.Dash(Color.Purple, 10), new PointF[] {
                        new Vector2(XSHFT-20, YSHFT - RS + 25),
                        new Vector2(XSHFT-20, YSHFT - H1S + RS - 25),
                    }));
                image.Mutate(x => x.DrawLines(Pens.Dash(Color.Purple, 10), new PointF[] {
                        new Vector2(XSHFT+B1S+20, YSHFT - RS + 25),
                        new Vector2(XSHFT+B1S+20, YSHFT - H1S + RS - 25),
                    }));
                image.Mutate(x => x.DrawLines(Pens.Dash(Color.Purple, 10), new PointF[] {
                        new Vector2(XSHFT + RS - 25, YSHFT - H1S - 20),
                        new Vector2(XSHFT+B1S-RS+25, YSHFT - H1S - 20)
                    }));
                image.Mutate(x => x.DrawLines(Pens.Dash(Color.Purple, 10), new PointF[] {
                        new Vector2(XSHFT + RS - 25, YSHFT + 20),
                        new Vector2(XSHFT+B1S-RS+25, YSHFT + 20)
                    }));
                // 畫斜線
                image.Mutate(x => x.DrawLines(Pens.Dash(Color.Purple, 10), new PointF[] {
                        new Vector2(XSHFT+B1S-15, YSHFT - H1S - 15),
                        new Vector2(XSHFT+B1S+15, YSHFT - H1S + 15),
                    }));
                // With the diagonal above, these ticks cross all four corners, spanning ±15 px on
                // the right side and ±10 px on the left.
                image.Mutate(x => x.DrawLines(Pens.Dash(Color.Purple, 10), new PointF[] {
                        new Vector2(XSHFT+B1S-15, YSHFT + 15),
                        new Vector2(XSHFT+B1S+15,  YSHFT - 15),
                    }));
                image.Mutate(x => x.DrawLines(Pens.Dash(Color.Purple, 10), new PointF[] {
                        new Vector2(XSHFT-10, YSHFT - 10),
                        new Vector2(XSHFT+10, YSHFT + 10),
                    }));
                image.Mutate(x => x.DrawLines(Pens.Dash(Color.Purple, 10), new PointF[] {
                        new Vector2(XSHFT-10, YSHFT - H1S + 10),
                        new Vector2(XSHFT+10, YSHFT - H1S - 10),
                    }));
            }
            else if (JFF == 2 || JFF == 0) // 多格
            {
                // A 5 px green outline of the full box. The guides and ticks that follow repeat
                // the single-cell ones and are still placed using RS.
                image.Mutate(x => x.Draw(Color.Green, 5, RectangleF.FromLTRB(XSHFT, YSHFT, XSHFT + B1S, YSHFT - H1S)));
                image.Mutate(x => x.DrawLines(Pens.Dash(Color.Purple, 10), new PointF[] {
                        new Vector2(XSHFT-20, YSHFT - RS + 25),
                        new Vector2(XSHFT-20, YSHFT - H1S + RS - 25),
                    }));
                image.Mutate(x => x.DrawLines(Pens.Dash(Color.Purple, 10), new PointF[] {
                        new Vector2(XSHFT+B1S+20, YSHFT - RS + 25),
                        new Vector2(XSHFT+B1S+20, YSHFT - H1S + RS - 25),
                    }));
                image.Mutate(x => x.DrawLines(Pens.Dash(Color.Purple, 10), new PointF[] {
                        new Vector2(XSHFT + RS - 25, YSHFT - H1S - 20),
                        new Vector2(XSHFT+B1S-RS+25, YSHFT - H1S - 20)
                    }));
                image.Mutate(x => x.DrawLines(Pens.Dash(Color.Purple, 10), new PointF[] {
                        new Vector2(XSHFT + RS - 25, YSHFT + 20),
                        new Vector2(XSHFT+B1S-RS+25, YSHFT + 20)
                    }));
                image.Mutate(x => x.DrawLines(Pens.Dash(Color.Purple, 10), new PointF[] {
                        new Vector2(XSHFT+B1S-15, YSHFT - H1S - 15),
                        new Vector2(XSHFT+B1S+15, YSHFT - H1S + 15),
                    }));
                image.Mutate(x => x.DrawLines(Pens.Dash(Color.Purple, 10), new PointF[] {
                        new Vector2(XSHFT+B1S-15, YSHFT + 15),
                        new Vector2(XSHFT+B1S+15,  YSHFT - 15),
                    }));
                image.Mutate(x => x.DrawLines(Pens.Dash(Color.Purple, 10), new PointF[] {
                        new Vector2(XSHFT-10, YSHFT - 10),
                        new Vector2(XSHFT+10, YSHFT + 10),
                    }));
                image.Mutate(x => x.DrawLines(Pens.Dash(Color.Purple, 10), new PointF[] {
                        new Vector2(XSHFT-10, YSHFT - H1S + 10),
                        new Vector2(XSHFT+10, YSHFT - H1S - 10),
                    }));
                //繪製四邊R修正
                float ALF;
                float AN1;


                // 上緣R修正
                ALF = (float)(Math.Acos(0.5 * H / R) * 180.0 / 3.1416);
                AN1 = (float)(DA * 180.0 / 3.1416);


                // ALF is the angle between the horizontal and the radius to a chord end,
                // acos(H/2R) in degrees, with 3.1416 used for π. AN1 is the central angle in
                // degrees. The two satisfy AN1 = 180 − 2·ALF (about 78.58° and 22.84°), so
                // starting at ALF under the 180° rotation and sweeping AN1 traces exactly the
                // chord's arc.
                ALF = (float)(Math.Acos(0.5 * H / R) * 180.0 / 3.1416);
                AN1 = (float)(DA * 180.0 / 3.1416);
                // YJ is the top arc's apex. Because 0.05·(IB−0.594·IR) equals W, the apex lies W
                // above a chord set 0.297·IR below the top edge. The centre sits RYS below the
                // apex, which puts the chord ends 0.297·IR in from the top corners. Example:
                // IB=400, IR=50 puts the apex about 3.67 px above the top edge.
                YJ = YSHFT - H1S - 0.05f * (IB - 0.594f * IR) + 0.297f * IR;
                image.Mutate(x => x.Draw(Color.Blue, 10, new Path(new ArcLineSegment(
                    new PointF(XSHFT + 0.5f * B1S, YJ + RYS), new SizeF(RYS, RYS), 180, ALF, AN1)
                )));

                // 下緣R修正
                YJ = YSHFT + 0.05f * (IB - 0.594f * IR) - 0.297f * IR;
                // The bottom arc mirrors the top one: its apex lies W below a chord 0.297·IR above
                // the bottom edge, its centre is RYS above the apex, and its start angle is turned
                // by 180°.
                image.Mutate(x => x.Draw(Color.Blue, 10, new Path(new ArcLineSegment(
                    new PointF(XSHFT + 0.5f * B1S, YJ - RYS), new SizeF(RYS, RYS), 180, 180 + ALF, AN1)
                )));

                // The side arcs repeat the construction with IH as the chord base. RX is therefore
                // 2.525·(IH−0.594·IR), and the sweep stays about 22.84°.
                H = IH - 0.594f * IR;
                W = H / 20.0f;
                RX = (H * H + 4.0f * W * W) / (8.0f * W);

                D = 4.0f * (float)Math.Atan((2.0f * W / H));
                // ALF becomes acos(H/2RX)−90, about −11.42°, which is minus half the sweep. Each
                // side arc is therefore symmetric about the horizontal line through the box's
                // mid-height.
                ALF = -(90.0f - (float)(Math.Acos(0.5 * H / RX) * 180.0 / 3.1416));
                AN1 = (float)(D * 180.0 / 3.1416);


                // 右緣R
                XJ = XSHFT + B1S + 0.05f * (IH - 0.594f * IR) - 0.297f * IR - 0.1f * IR;
                // XJ is the right arc's apex: W outside a chord 0.297·IR inside the right edge,
                // then moved a further 0.1·IR left. The centre lies RX to the left of the apex.
                image.Mutate(x => x.Draw(Color.Blue, 10, new Path(new ArcLineSegment(

                    new PointF(XJ - RX, YSHFT - 0.5f * H1S), new SizeF(RX, RX), 180, ALF + 180, AN1)
                )));


                // 左緣R
                XJ = XSHFT - 0.05f * (IH - 0.594f * IR) + 0.297f * IR - 0.1f * IR;
                // The left apex is found the same way in mirror, with the same extra 0.1·IR shift
                // to the left, and its centre lies RX to the right. The start angle drops the +180
                // so that the arc faces left.
                image.Mutate(x => x.Draw(Color.Blue, 10, new Path(new ArcLineSegment(
                    new PointF(XJ + RX, YSHFT - 0.5f * H1S), new SizeF(RX, RX), 180, ALF, AN1)
                )));
            }

            // 保存为 JPEG 文件
            image.Save("bar1.jpg");
        }

    }
}

/*
 * Draws member cross-section diagrams with ImageSharp onto a white 1000×1000 canvas and saves each
 * one as a JPEG. FIGMSV draws one rectangular section. It holds a grid of NB rows by NH columns of
 * circle-and-cross markers, optional T, Vx and Vy symbols, and dimension lines with their
 * distances. FIGMSL draws two stacked rectangles with fixed M/N symbols. It adds a row of arrows
 * over the upper rectangle and one or two rows of markers in the lower one, for 2 to 5 columns.
 * Both methods size the drawing with the same scale rule, load the font themselves and write to
 * the same relative file "bar1.jpg", so each call replaces the previous picture in the working
 * directory.
 */
using System;

using SixLabors.Fonts;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Processing;
using SixLabors.ImageSharp.Drawing.Processing;
using SixLabors.ImageSharp.Drawing;

namespace RalreLor;

#region 函数或过程声明
/// <summary>
/// Holds no state; each static method builds, draws and saves its own image independently, so calls
/// can come in any order.
/// </summary>
internal class ScsmsL
{
    /// <summary>
    /// JS1 is the vertical spacing between the NB rows and JS2 the horizontal spacing between the
    /// NH columns, in unscaled units. VX, VY and TT only switch their symbols on when at least
    /// 0.01; their magnitudes are never drawn, and negative values draw nothing.
    /// </summary>
    public static void FIGMSV(Int32 JS1, Int32 JS2, Int32 NB, Int32 NH, float VX, float VY, float TT)
    {
        // Marker circle radius in pixels; it is not multiplied by the scale s, so markers keep
        // their size whatever the section size.
        const double RADIUS = 12;
        int J;
        float e, i, m;
        float s = 1;
        float S1;
        float S2;
        float SP;
        float SS;
        float YS;
        float XS;

        // Section height is NB-1 spacings plus 0.75 spacing of margin above and below, e.g.
        // JS1=100, NB=3 gives 100*3.5=350; m does the same for the width from JS2 and NH.
        i = JS1 * (1.5F + (NB - 1));
        m = JS2 * (1.5F + (NH - 1));
        // e takes the larger side so one scale factor fits both sides and keeps the aspect ratio.
        e = i;
        if (m > i)
        {
            e = m;
        }

        // Sides under 500 scale up by 800/(e+100), e.g. e=350 gives s≈1.778 and a 622-pixel side;
        // for any e, s*e stays below 800, and 500 to 800 is drawn 1:1, so the section fits inside
        // the 1000-pixel canvas around its centre.
        if (e < 500)
        {
            s = 800 / (e + 100);
        }
        else if (e >= 500 && e <= 800)
        {
            s = 1;
        }
        else if (e >= 800)
        {
            // Only reached for e above 800, since 800 itself is taken by the middle branch; e.g.
            // e=900 gives s=0.8 and a 720-pixel side.
            s = 800 / (e + 100);
        }

        // S1/S2 are the scaled height and width, SP/SS the scaled row and column spacings used to
        // place markers.
        S1 = s * i;
        S2 = s * m;
        SP = s * JS1;
        SS = s * JS2;
        // Canvas centre; the rectangle and all load symbols are placed around (500,500).
        YS = 500;
        XS = 500;
        
            {
            var image = new Image<Rgba32>(1000, 1000);
            // White fill first, otherwise the JPEG background would come from the blank
            // transparent pixels.
            image.Mutate(x => x.Fill(Color.White));
            var fontCollection = new FontCollection();
            // The font file is looked up in the Fonts folder under the windir environment
            // variable, so the method depends on that variable naming a folder containing
            // simhei.TTF.
            var fontFamily = fontCollection.Add(System.IO.Path.Combine(
                System.Environment.GetEnvironmentVariable("windir"), "Fonts/simhei.TTF"));
            // Size 90 is used for every label in this method, including the rotated dimension
            // text.
            var formfont = new Font(fontFamily, 90);  //加载字体和字号
            // The rectangle's corners are XS±0.5*S2 horizontally and YS±0.5*S1 vertically, so it
            // is centred on the canvas; with the example above x runs 277.8 to 722.2.
            image.Mutate(x => x.Draw(Color.Gold, 5, RectangleF.FromLTRB(XS - 0.5F * S2, YS + 0.5F * S1,
                XS + 0.5F * S2, YS - 0.5F * S1)));  //绘制柱子横截面
            // TT switches on the arc, the dashed radius, the arrowhead and the "T" label; all are
            // at fixed pixels and do not follow the scale.
            if (TT >= 0.01)
            {
                // 1.1.1绘制圆弧与箭头
                IPath segment = new SixLabors.ImageSharp.Drawing.Path(
                    new ArcLineSegment(
                        new PointF(500, 500),
                        new SizeF(100, 100),
                        180f,
                        195f,
                        150f));

                image.Mutate(x => x.Draw(Pens.Solid(Color.Black, 7), segment));
                // The dashed line goes from the arc centre at angle 0.2617994 radians (about 15°)
                // with length 100, the same as the arc radius, so it ends on the arc's circle.
                image.Mutate(x => x.DrawLines(Pens.Dash(Color.Black, 3), new PointF(500, 500),
                    new PointF(500 + 100 * (float) Math.Cos(0.2617994), 500 + 100 * (float) Math.Sin(0.2617994))));
                // This stroke and the next both end at (400,540), forming a two-stroke arrowhead
                // near the left end of the arc.
                image.Mutate(x => x.DrawLines(Color.Black, 7, new PointF(401, 568), new PointF(400, 540)));
                image.Mutate(x => x.DrawLines(Color.Black, 7, new PointF(435, 542), new PointF(400, 540)));
                image.Mutate(x => x.DrawText(Convert.ToString("T"), formfont, Color.Black, new PointF(320, 470))); 
                // 1.2 绘制水平剪力的标志
            }
            if (VX >= 0.01)
            {
                // The polyline runs from (610,500) left to the tip at (510,500) and back out to
                // (535,525); the next stroke adds the other barb, giving a left-pointing arrow
                // just right of the centre.
                image.Mutate(x => x.DrawLines(Color.Black, 5, new PointF(610, 500), new PointF(510, 500),
                    new PointF(535, 525)));
                image.Mutate(x => x.DrawLines(Color.Black, 5, new PointF(510, 500), new PointF(535, 475)));
                image.Mutate(x => x.DrawText(Convert.ToString("Vx"), formfont, Color.Black, new PointF(575, 405)));
            }

            if (VY >= 0.01)
            {
                // 1.3 绘制垂直剪力的标志
                image.Mutate(x => x.DrawLines(Color.Black, 5, new PointF(500, 370), new PointF(500, 490),
                    new PointF(475, 465)));
                image.Mutate(x => x.DrawLines(Color.Black, 5, new PointF(500, 490), new PointF(525, 465)));
                image.Mutate(x => x.DrawText(Convert.ToString("Vy"), formfont, Color.Black, new PointF(405, 285)));
            }

            // Moves the origin to the bottom-left marker, 0.75 spacing inside the rectangle; e.g.
            // 277.8+133.3=411.1 and 811.1-133.3=677.8. Because the width includes 1.5 spacings of
            // margin, the grid is centred with equal margins on both sides.
            XS = 500 - 0.5F * S2 + 0.75F * SS;
            YS = 500 + 0.5F * S1 - 0.75F * SP;
            for (Int32 I = 0; I < NB; I++)
            {
                // 绘制钢筋和箍筋
                for (J = 0; J < NH; J++)
                    {
                    // Each marker is a 60-pixel horizontal stroke, a 60-pixel vertical stroke and
                    // a circle of RADIUS, all centred on the grid point.
                    image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS + J * SS - 30, YS - I * SP),
                        new PointF(XS + J * SS + 30, YS - I * SP)));
                    image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS + J * SS, YS - I * SP + 30),
                        new PointF(XS + J * SS, YS - I * SP - 30)));
                    image.Mutate(x =>
                        x.Draw(Color.Crimson, 2, new EllipsePolygon(XS + J * SS, YS - I * SP, (float) RADIUS)));
                }
            }

            // Horizontal dimension line at y=970, extending 50 pixels past the first and last
            // columns, with ticks at both end columns.
            image.Mutate(x => x.DrawLines(Color.Black, 3, new PointF(XS - 50, 970), new PointF(XS + (NH - 1) * SS + 50, 970)));
            image.Mutate(x => x.DrawLines(Color.Black, 3, new PointF(XS, 990), new PointF(XS, 920)));
            image.Mutate(x => x.DrawLines(Color.Black, 3, new PointF(XS + (NH - 1) * SS, 990), new PointF(XS + (NH - 1) * SS, 920)));
            // The label is the unscaled total column span (NH-1)*JS2, e.g. 100 for NH=2, JS2=100,
            // placed at a fixed point rather than at the line's midpoint.
            image.Mutate(x => x.DrawText(Convert.ToString(((NH - 1) * JS2)), formfont, Color.Black, new PointF(425, 875)));
            // Vertical dimension line at x=960 from 50 below the bottom row to 50 above the top
            // row, with ticks between x 900 and 980 at those two rows.
            image.Mutate(x => x.DrawLines(Color.Black, 3, new PointF(960, YS + 50), new PointF(960, YS - (NB - 1) * SP - 50)));
            image.Mutate(x => x.DrawLines(Color.Black, 3, new PointF(900, YS), new PointF(980, YS)));
            image.Mutate(x => x.DrawLines(Color.Black, 3, new PointF(900, YS - (NB - 1) * SP), new PointF(980, YS - (NB - 1) * SP)));

            // 创建文字层 
            Image<Rgba32> IHtextLayer = new Image<Rgba32>(1000,150);
           // The row-span text (NB-1)*JS1 is drawn on a transparent 1000×150 layer and then
           // rotated 270°, which turns the layer into a 150×1000 strip so the text reads
           // vertically.
           IHtextLayer.Mutate(xcontext => xcontext  // 设置背景透明
                .Fill(Color.White.WithAlpha(0.0f))
                .DrawText(Convert.ToString(((NB - 1) * JS1)),
                formfont,Color.Black,new PointF(425,0))
                .Rotate(270)
                );


            // Composites the rotated strip at full opacity with its left edge at x=875, beside the
            // vertical dimension line.
            image.Mutate(x => x.DrawImage(IHtextLayer, new Point(875, 0), 1f));
            // The relative path resolves against the working directory and overwrites any earlier
            // "bar1.jpg", including one from FIGMSL.
            image.Save("bar1.jpg");
        }
    }
    /// <summary>
    /// JS is the column spacing and NH the column count used for scaling; NB only chooses whether
    /// one or two marker rows are drawn.
    /// </summary>
    public static void FIGMSL(Int32 JS, Int32 NB, Int32 NH)
    {
        int e;
        float i;
        float m = 1;
        float SH = 0;
        float YS, XS;
        // Fixed marker radius in pixels, not scaled.
        const double RADIUS = 12f;


        // Only the width is computed here, so NB has no effect on the scale; e.g. JS=200, NH=3
        // gives 700, drawn 1:1.
        i = JS * (1.5F + (NH - 1));
        // Same scale rule as FIGMSV: below 500 enlarge by 800/(i+100), 500 to 800 unchanged, above
        // 800 shrink by the same formula.
        if (i < 500)
        {
            m = 800 / (i + 100);
        }
        else if (i >= 500 && i <= 800)
        {
            m = 1;
        }
        else if (i >= 800)
        {
            m = 800 / (i + 100);
        }

        // SC is the scaled rectangle width and SS the scaled column spacing; with JS=200, NH=3
        // they are 700 and 200.
        float SC = (float) (m * i);
        float SS = (float) (m * JS);
        // XS is the horizontal centre shared by both rectangles; YS is the bottom edge of the
        // upper one.
        YS = 350;
        XS = 500;
        SixLabors.ImageSharp.Image<Rgba32> image = new Image<Rgba32>(1000, 1000);
        image.Mutate(x => x.Fill(Color.White));
        var fonts = new FontCollection();
        var fontFamily = fonts.Add(System.IO.Path.Combine(Environment.GetEnvironmentVariable("windir"), "Fonts/simhei.TTF"));
        var formfont = new Font(fontFamily, 100f);
        // Upper rectangle spans y 150 to 350 and lower one y 600 to 900, both SC wide and centred
        // on x=500; only their width depends on the inputs.
        image.Mutate(x =>
            x.Draw(Color.Gold, 5, RectangleF.FromLTRB(XS - 0.5F * SC, YS, XS + 0.5F * SC, YS - 200))); //1-1截面
        image.Mutate(x =>
            x.Draw(Color.Gold, 5, RectangleF.FromLTRB(XS - 0.5F * SC, 900, XS + 0.5F * SC, 600))); //2-2截面   
        // 1.2 绘制柱子受力
        // 1.2.1绘制垂直剪力
        image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF(500, 400), new PointF(500, 550),
            new PointF(475, 525)));

        // Second barb of the downward arrow whose shaft runs from 400 to its tip at 550.
        image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF(500, 550), new PointF(525, 525)));
        //1.2.2绘制弯矩

        IPath segment = new SixLabors.ImageSharp.Drawing.Path(
            new ArcLineSegment(
                new PointF(500, 400),
                new SizeF(100, 100),
                180f,
                195f,
                150f));

        // Same arc shape as in FIGMSV but centred at (500,400), drawn before the white strokes
        // that follow.
        image.Mutate(x => x.Draw(Pens.Solid(Color.Crimson, 5), segment));

        // 1.2.3绘制水平剪力
        image.Mutate(x => x.DrawLines(Color.White, 7, new PointF(500, 400), new PointF(400, 426)));
        // These thick white strokes are painted over the arc and the arrow region, covering parts
        // of what was already drawn; they must come after the arc and before the crimson arrowhead
        // to have that effect.
        image.Mutate(x => x.DrawLines(Color.White, 7, new PointF(500, 398), new PointF(400, 422)));
        image.Mutate(x => x.DrawLines(Color.White, 7, new PointF(500, 400), new PointF(700, 428)));
        image.Mutate(x => x.DrawLines(Color.White, 7, new PointF(500, 403), new PointF(700, 445)));
        // Barb pair meeting at (400,440), forming the arrowhead at the left end of the arc.
        image.Mutate(x => x.DrawLines(Color.Crimson, 7, new PointF(401, 468), new PointF(400, 440)));
        image.Mutate(x => x.DrawLines(Color.Crimson, 7, new PointF(435, 442), new PointF(400, 440)));
        image.Mutate(x =>
            x.DrawText(Convert.ToString("M"), formfont, Color.Crimson,
                new PointF(320, 470))); //能绘制汉字，不可以省略filePath的环境盘符
        image.Mutate(x =>
            x.DrawText(Convert.ToString("N"), formfont, Color.Crimson,
                new PointF(550, 500))); //能绘制汉字，不可以省略filePath的环境盘符


        // 2.绘制横截面中箍筋和钢筋的相对位置
        if (NH == 2)
        {
            // For two columns the markers sit at ±0.5 spacing from the centre; each position gets
            // a line from y=370 up to 200 with a 20-pixel fork of two strokes at its top end.
            image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS - 0.5F * SS, 370),
                new PointF(XS - 0.5F * SS, 200))); //绘制左侧纵筋与界面底部间的标注

            image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS - 0.5F * SS, 200),
                new PointF(XS - 0.5F * SS - 20,
                    180))); //绘制左侧界面下方横向箭头左侧部分
            image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS - 0.5F * SS, 200),
                new PointF(XS - 0.5F * SS + 20,
                    180))); //绘制左侧界面下方作箭头右侧部分

            image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS + 0.5F * SS, 370),
                new PointF(XS + 0.5F * SS, 200))); //绘制右侧横筋与界面底部间的标注 
            image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS + 0.5F * SS, 200),
                new PointF(XS + 0.5F * SS - 20, 180)));
            image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS + 0.5F * SS, 200),
                new PointF(XS + 0.5F * SS + 20, 180)));
            // One row is placed at y=750, the vertical middle of the lower rectangle.
            if (NB == 1)
            {
                image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS - 0.5F * SS - 30, 750),
                    new PointF(XS - 0.5F * SS + 30, 750)));
                image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS - 0.5F * SS, 780),
                    new PointF(XS - 0.5F * SS, 720)));
                image.Mutate(x =>
                    x.Draw(Color.Crimson, 2, new EllipsePolygon(XS - 0.5F * SS, 750, (float) RADIUS)));
                image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS + 0.5F * SS - 30, 750),
                    new PointF(XS + 0.5F * SS + 30, 750)));
                image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS + 0.5F * SS, 780),
                    new PointF(XS + 0.5F * SS, 720)));
                image.Mutate(x =>
                    x.Draw(Color.Crimson, 2, new EllipsePolygon(XS + 0.5F * SS, 750, (float) RADIUS)));
            }
            else if (NB == 2)
            {
                // With two rows the loop puts them at y=820 and 680, 70 pixels below and above the
                // middle.
                for (e = 1; e <= 2; e++)
                {
                    if (e == 1)
                    {
                        SH = 820;
                    }

                    if (e == 2)
                    {
                        SH = 680;
                    }

                    image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS - 0.5F * SS - 30, SH),
                        new PointF(XS - 0.5F * SS + 30, SH)));
                    image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS - 0.5F * SS, SH + 30),
                        new PointF(XS - 0.5F * SS, SH - 30)));
                    image.Mutate(x =>
                        x.Draw(Color.Crimson, 2, new EllipsePolygon(XS - 0.5F * SS, SH, (float) RADIUS)));
                    image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS + 0.5F * SS - 30, SH),
                        new PointF(XS + 0.5F * SS + 30, SH)));
                    image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS + 0.5F * SS, SH + 30),
                        new PointF(XS + 0.5F * SS, SH - 30)));
                    image.Mutate(x =>
                        x.Draw(Color.Crimson, 2, new EllipsePolygon(XS + 0.5F * SS, SH, (float) RADIUS)));
                }
            }
        }
        else if (NH == 3)
        {
            // Three columns sit at -SS, 0 and +SS, each with the same line and fork as above.
            image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS - SS, 370), new PointF(XS - SS, 200)));
            image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS - SS, 200),
                new PointF(XS - SS - 20, 180)));
            image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS - SS, 200),
                new PointF(XS - SS + 20, 180)));
            image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS, 370), new PointF(XS, 200)));
            image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS, 200), new PointF(XS - 20, 180)));
            image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS, 200), new PointF(XS + 20, 180)));
            image.Mutate(x =>
                x.DrawLines(Color.Crimson, 2, new PointF(XS + SS, 370), new PointF(XS + SS, 200)));
            image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS + SS, 200),
                new PointF(XS + SS - 20, 180)));
            image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS + SS, 200),
                new PointF(XS + SS + 20, 180)));
            // The loop always runs twice; with NB==1 both passes use y=750 and draw the same
            // markers on top of each other, and only NB 1 and 2 choose a row height here.
            for (e = 1; e <= 2; e++)
            {
                if (NB == 1)
                {
                    SH = 750;
                }
                else if (NB == 2)
                {
                    if (e == 1)
                    {
                        SH = 820;
                    }

                    if (e == 2)
                    {
                        SH = 680;
                    }
                }

                // 左侧
                image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS - SS - 30, SH),
                    new PointF(XS - SS + 30, SH)));
                image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS - SS, SH + 30),
                    new PointF(XS - SS, SH - 30)));
                image.Mutate(x =>
                    x.Draw(Color.Crimson, 2, new EllipsePolygon(XS - SS, SH, (float) RADIUS)));
                // 中间

                image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS - 30, SH),
                    new PointF(XS + 30, SH)));
                image.Mutate(x =>
                    x.DrawLines(Color.Crimson, 2, new PointF(XS, SH + 30), new PointF(XS, SH - 30)));
                image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XS, SH, (float) RADIUS)));

                // 右侧
                image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS + SS - 30, SH),
                    new PointF(XS + SS + 30, SH)));
                image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS + SS, SH + 30),
                    new PointF(XS + SS, SH - 30)));
                image.Mutate(x =>
                    x.Draw(Color.Crimson, 2, new EllipsePolygon(XS + SS, SH, (float) RADIUS)));
            }
        }
        else if (NH == 4)
        {
            // Four columns sit at ±0.5 and ±1.5 spacings, i.e. (k-1.5)*SS for k=0..3, which keeps
            // the group centred on XS.
            image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS - 1.5F * SS, 370),
                new PointF(XS - 1.5F * SS,
                    200))); //绘制左侧纵筋与界面底部间的标注
            image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS - 1.5F * SS, 200),
                new PointF(XS - 1.5F * SS - 20,
                    180))); //绘制左侧界面下方横向箭头左侧部分
            image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS - 1.5F * SS, 200),
                new PointF(XS - 1.5F * SS + 20,
                    180))); //绘制左侧界面下方作箭头右侧部分
            image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS - 0.5F * SS, 370),
                new PointF(XS - 0.5F * SS, 200)));
            image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS - 0.5F * SS, 200),
                new PointF(XS - 0.5F * SS - 20, 180)));
            image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS - 0.5F * SS, 200),
                new PointF(XS - 0.5F * SS + 20, 180)));
            image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS + 0.5F * SS, 370),
                new PointF(XS + 0.5F * SS, 200)));
            image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS + 0.5F * SS, 200),
                new PointF(XS + 0.5F * SS - 20, 180)));
            image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS + 0.5F * SS, 200),
                new PointF(XS + 0.5F * SS + 20, 180)));
            image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS + 1.5F * SS, 370),
                new PointF(XS + 1.5F * SS, 200)));
            image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS + 1.5F * SS, 200),
                new PointF(XS + 1.5F * SS - 20, 180)));
            image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS + 1.5F * SS, 200),
                new PointF(XS + 1.5F * SS + 20, 180)));
            // Same two-pass row choice as the three-column case: y=750 twice for one row, 820 then
            // 680 for two.
            for (e = 1; e <= 2; e++)
            {
                if (NB == 1)
                {
                    SH = 750;
                }
                else if (NB == 2)
                {
                    if (e == 1)
                    {
                        SH = 820;
                    }

                    if (e == 2)
                    {
                        SH = 680;
                    }
                }

                image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS - 1.5F * SS - 30, SH),
                    new PointF(XS - 1.5F * SS + 30, SH)));

                image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS - 1.5F * SS, SH - 30),
                    new PointF(XS - 1.5F * SS, SH + 30)));

                image.Mutate(x =>
                    x.Draw(Color.Crimson, 2, new EllipsePolygon(XS - 1.5F * SS, SH, (float) RADIUS)));
                image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS - 0.5F * SS - 30, SH),
                    new PointF(XS - 0.5F * SS + 30, SH)));
                image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS - 0.5F * SS, SH - 30),
                    new PointF(XS - 0.5F * SS, SH + 30)));
                image.Mutate(x =>
                    x.Draw(Color.Crimson, 2, new EllipsePolygon(XS - 0.5F * SS, SH, (float) RADIUS)));
                image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS + 0.5F * SS - 30, SH),
                    new PointF(XS + 0.5F * SS + 30, SH)));
                image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS + 0.5F * SS, SH - 30),
                    new PointF(XS + 0.5F * SS, SH + 30)));
                image.Mutate(x =>
                    x.Draw(Color.Crimson, 2, new EllipsePolygon(XS + 0.5F * SS, SH, (float) RADIUS)));
                image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS + 1.5F * SS - 30, SH),
                    new PointF(XS + 1.5F * SS + 30, SH)));
                image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS + 1.5F * SS, SH - 30),
                    new PointF(XS + 1.5F * SS, SH + 30)));
                image.Mutate(x =>
                    x.Draw(Color.Crimson, 2, new EllipsePolygon(XS + 1.5F * SS, SH, (float) RADIUS)));
            }
        }
        else if (NH == 5)
        {
            // Five columns sit at 0, ±1 and ±2 spacings, again centred on XS with 0.75 spacing of
            // margin to each rectangle edge.
            image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS - 2 * SS, 370),
                new PointF(XS - 2 * SS, 200))); //绘制左侧纵筋与界面底部间的标注
            image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS - 2 * SS, 200),
                new PointF(XS - 2 * SS - 20, 180))); //绘制左侧界面下方横向箭头左侧部分
            image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS - 2 * SS, 200),
                new PointF(XS - 2 * SS + 20, 180))); //绘制左侧界面下方作箭头右侧部分
            image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS - 1 * SS, 370),
                new PointF(XS - 1 * SS, 200)));
            image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS - 1 * SS, 200),
                new PointF(XS - 1 * SS - 20, 180)));
            image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS - 1 * SS, 200),
                new PointF(XS - 1 * SS + 20, 180)));
            image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS, 370), new PointF(XS, 200)));
            image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS, 200), new PointF(XS - 20, 180)));
            image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS, 200), new PointF(XS + 20, 180)));
            image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS + 1 * SS, 370),
                new PointF(XS + 1 * SS, 200)));
            image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS + 1 * SS, 200),
                new PointF(XS + 1 * SS - 20, 180)));
            image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS + 1 * SS, 200),
                new PointF(XS + 1 * SS + 20, 180)));
            image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS + 2 * SS, 370),
                new PointF(XS + 2 * SS, 200)));
            image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS + 2 * SS, 200),
                new PointF(XS + 2 * SS - 20, 180)));
            image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS + 2 * SS, 200),
                new PointF(XS + 2 * SS + 20, 180)));
            // Same two-pass row selection as the other column counts.
            for (e = 1; e <= 2; e++)
            {
                if (NB == 1)
                {
                    SH = 750;
                }
                else if (NB == 2)
                {
                    if (e == 1)
                    {
                        SH = 820;
                    }

                    if (e == 2)
                    {
                        SH = 680;
                    }
                }

                image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS - 2 * SS - 30, SH),
                    new PointF(XS - 2 * SS + 30, SH)));
                image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS - 2 * SS, SH + 30),
                    new PointF(XS - 2 * SS, SH - 30)));
                image.Mutate(x =>
                    x.Draw(Color.Crimson, 2, new EllipsePolygon(XS - 2 * SS, SH, (float) RADIUS)));
                image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS - 1 * SS - 30, SH),
                    new PointF(XS - 1 * SS + 30, SH)));
                image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS - 1 * SS, SH + 30),
                    new PointF(XS - 1 * SS, SH - 30)));
                image.Mutate(x =>
                    x.Draw(Color.Crimson, 2, new EllipsePolygon(XS - 1 * SS, SH, (float) RADIUS)));
                image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS - 30, SH),
                    new PointF(XS + 30, SH)));
                image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS, SH - 30),
                    new PointF(XS, SH + 30)));
                image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XS, SH, (float) RADIUS)));
                image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS + 1 * SS - 30, SH),
                    new PointF(XS + 1 * SS + 30, SH)));
                image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS + 1 * SS, SH - 30),
                    new PointF(XS + 1 * SS, SH + 30)));
                image.Mutate(x =>
                    x.Draw(Color.Crimson, 2, new EllipsePolygon(XS + 1 * SS, SH, (float) RADIUS)));
                image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS + 2 * SS - 30, SH),
                    new PointF(XS + 2 * SS + 30, SH)));
                image.Mutate(x => x.DrawLines(Color.Crimson, 2, new PointF(XS + 2 * SS, SH - 30),
                    new PointF(XS + 2 * SS, SH + 30)));
                image.Mutate(x =>
                    x.Draw(Color.Crimson, 2, new EllipsePolygon(XS + 2 * SS, SH, (float) RADIUS)));
            }
        }

        // Writes to the same relative "bar1.jpg" as FIGMSV, replacing whichever picture was saved
        // last.
        image.Save("bar1.jpg");
    }

}

#endregion

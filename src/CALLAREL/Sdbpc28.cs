/*
 * Draws a stepped cross-section outline from its dimensions in two forms: TEXFIGI appends a LaTeX
 * picture environment to temp9.tex, and FIGIO renders a 1000x1000 raster saved as bar1.jpg. Both
 * scale the largest overall extent down once it exceeds 800 and build the same 12-point outline: a
 * top band, a central web of width IB, and a bottom band. Either band narrower than the web is
 * widened to it. Each method then adds a rectangle above the top, a blue line below the bottom, up
 * to five circles near the bottom chosen by NBAR, and dimension labels. The two methods share no
 * state.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

using SixLabors.Fonts;

using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Processing;
using SixLabors.ImageSharp.Drawing.Processing;

using RalreLor;

namespace CALLAREL;

internal class Sdbpc28 {
    /// <summary>
    /// Writes the section as LaTeX picture commands, scaled so the figure fits a 120x120 picture.
    /// Coordinates are truncated to integers.
    /// </summary>
    public static void TEXFIGI(int NBAR, int IB, int IH, int IBF, int IHF, int IBFA, int IHFA, int IHCB, int IBT) {
        int IS = 0, JS, IBS, IHS, IBFS, IHFS, IBAS, IHFAS, IHCBS, IBTS;
        double A, B, W, C;
        var IX = new int[13];
        var IY = new int[13];

        A = 40.0;
        B = 60.0;
        W = 12.0;
        C = 0.1;

        if (IH > IB) {
            IBS = IH + IHCB;
        } else {
            IBS = IB;
        }

        if (IBF + IB > IBS) {
            IBS = IBF + IB;
        }

        if (IS + IB > IBS) {
            IBS = IS + IB;
        }

        // By default 800 maps to 80 units. Larger sections shrink further: IBS = 1400 gives C =
        // 100/1600 = 0.0625, so IH = 600 becomes (int)37.5 = 37.
        if (IBS > 800) {
            C = 100.0 / (IBS + 200.0);
            A *= C;
            B *= C;
        }

        // Each cast truncates toward zero, so IB=305 at C=0.1 gives 30, not 30.5.
        JS = (int)(C * A);
        IBS = (int)(C * IB);
        IHS = (int)(C * IH);
        IHCBS = (int)(C * IHCB);
        IBAS = (int)(C * IBFA);
        IHFAS = (int)(C * IHFA);
        IBTS = (int)(C * IBT);
        IBFS = (int)(C * IBF);
        IHFS = (int)(C * IHF);

        var XK = 50;
        var YK = 20;

        // IBF / IH is integer division, so the quotient must reach 5 before it exceeds 4.5:
        // IBF=450 with IH=100 gives 4 and leaves YK at 20. IH of zero throws
        // DivideByZeroException. When the test holds, the whole figure moves up 10 units.
        if (IBF / IH > 4.5 || IBFA / IH > 4.5) {
            YK = 30;
        }

        // A band narrower than the web is widened to the web. For the bottom band its height also
        // drops to 0, so points 5, 6, 9 and 10 fall onto the bottom edge and the outline loses
        // that step.
        if (IBAS < IBS) {
            IBAS = IBS;
        }

        if (IBFS < IBS) {
            IBFS = IBS;
            IHFS = 0;
        }

        // Picture coordinates grow upward, so IY[1]=YK+IHS is the top edge and YK the bottom. The
        // points run clockwise from the top-left corner, centred on x=XK.
        IX[1] = XK - IBAS / 2;
        IY[1] = YK + IHS;
        IX[2] = XK + IBAS / 2;
        IY[2] = IY[1];
        IX[3] = IX[2];
        IY[3] = IY[1] - IHFAS;
        IX[4] = XK + IBS / 2;
        IY[4] = IY[1] - IHFAS;
        IX[5] = XK + IBS / 2;
        IY[5] = YK + IHFS;
        IX[6] = XK + IBFS / 2;
        IY[6] = YK + IHFS;
        IX[7] = XK + IBFS / 2;
        IY[7] = YK;
        IX[8] = XK - IBFS / 2;
        IY[8] = YK;
        IX[9] = XK - IBFS / 2;
        IY[9] = IY[6];
        IX[10] = XK - IBS / 2;
        IY[10] = IY[6];
        IX[11] = XK - IBS / 2;
        IY[11] = IY[3];
        IX[12] = XK - IBAS / 2;
        IY[12] = IY[3];

        // Opening in Append mode adds this picture after whatever temp9.tex already holds. Text is
        // encoded as GB2312.
        var Swriter = new StreamWriter(File.Open("temp9.tex", FileMode.Append, FileAccess.Write), Encoding.GetEncoding("GB2312"));
        Swriter.WriteLine(@"\begin{picture}(120,120)(0,0)");
        // {0,4} right-pads a value to width 4 and doubled braces print as literal braces. Each
        // \line starts at point k and runs the given length toward point k+1; the last one, at
        // 115, closes back at point 1.
        Swriter.WriteLine(@"\put({0,4},{1,4}){{\line(1,0){{{2,3}}}}}", IX[1], IY[1], IX[2] - IX[1]);
        Swriter.WriteLine(@"\put({0,4},{1,4}){{\line(0,-1){{{2,3}}}}}", IX[2], IY[2], IY[2] - IY[3]);
        Swriter.WriteLine(@"\put({0,4},{1,4}){{\line(-1,0){{{2,3}}}}}", IX[3], IY[3], Math.Abs(IX[3] - IX[4]));
        Swriter.WriteLine(@"\put({0,4},{1,4}){{\line(0,-1){{{2,3}}}}}", IX[4], IY[4], IY[4] - IY[5]);
        Swriter.WriteLine(@"\put({0,4},{1,4}){{\line(1,0){{{2,3}}}}}", IX[5], IY[5], IX[6] - IX[5]);
        Swriter.WriteLine(@"\put({0,4},{1,4}){{\line(0,-1){{{2,3}}}}}", IX[6], IY[6], IY[6] - IY[7]);
        Swriter.WriteLine(@"\put({0,4},{1,4}){{\line(-1,0){{{2,3}}}}}", IX[7], IY[7], IX[7] - IX[8]);
        Swriter.WriteLine(@"\put({0,4},{1,4}){{\line(0,1){{{2,3}}}}}", IX[8], IY[8], IY[9] - IY[8]);
        Swriter.WriteLine(@"\put({0,4},{1,4}){{\line(1,0){{{2,3}}}}}", IX[9], IY[9], IX[10] - IX[9]);
        Swriter.WriteLine(@"\put({0,4},{1,4}){{\line(0,1){{{2,3}}}}}", IX[10], IY[10], IY[11] - IY[10]);
        Swriter.WriteLine(@"\put({0,4},{1,4}){{\line(-1,0){{{2,3}}}}}", IX[11], IY[11], Math.Abs(IX[11] - IX[12]));
        Swriter.WriteLine(@"\put({0,4},{1,4}){{\line(0,1){{{2,3}}}}}", IX[12], IY[12], IY[1] - IY[12]);
        // Closing here flushes the outline to temp9.tex before TEXRECTANGLE runs. The writer is
        // then reopened in append mode, so later output follows it.
        Swriter.Close();

        // The rectangle sits directly on the top edge, spanning the top band's width, with height
        // IHCBS.
        Swritex.TEXRECTANGLE(IX[1], IY[1], IX[2], IY[1] + IHCBS);

        Swriter = new StreamWriter(File.Open("temp9.tex", FileMode.Append, FileAccess.Write), Encoding.GetEncoding("GB2312"));

        // Circles of diameter 3 sit just above the bottom edge, at most two per row 4 units either
        // side of centre. Any NBAR above 5 still draws five circles, and NBAR of 0 or less draws
        // none.
        if (NBAR == 1) {
            Swriter.WriteLine(@"\put({0,3},{1,3}){{\circle{{{2,3}}}}}", XK, YK + 3, 3);
        } else if (NBAR == 2) {
            Swriter.WriteLine(@"\put({0,3},{1,3}){{\circle{{{2,3}}}}}", XK - 4, YK + 3, 3);
            Swriter.WriteLine(@"\put({0,3},{1,3}){{\circle{{{2,3}}}}}", XK + 4, YK + 3, 3);
        } else if (NBAR == 3) {
            Swriter.WriteLine(@"\put({0,3},{1,3}){{\circle{{{2,3}}}}}", XK, YK + 3, 3);
            Swriter.WriteLine(@"\put({0,3},{1,3}){{\circle{{{2,3}}}}}", XK - 4, YK + 3, 3);
            Swriter.WriteLine(@"\put({0,3},{1,3}){{\circle{{{2,3}}}}}", XK + 4, YK + 3, 3);
        } else if (NBAR >= 4) {
            Swriter.WriteLine(@"\put({0,3},{1,3}){{\circle{{{2,3}}}}}", XK - 4, YK + 3, 3);
            Swriter.WriteLine(@"\put({0,3},{1,3}){{\circle{{{2,3}}}}}", XK + 4, YK + 3, 3);
            Swriter.WriteLine(@"\put({0,3},{1,3}){{\circle{{{2,3}}}}}", XK - 4, YK + 7, 3);
            Swriter.WriteLine(@"\put({0,3},{1,3}){{\circle{{{2,3}}}}}", XK + 4, YK + 7, 3);
            if (NBAR >= 5) {
                Swriter.WriteLine(@"\put({0,3},{1,3}){{\circle{{{2,3}}}}}", XK, YK + 11, 3);
            }
        }
        Swriter.WriteLine(@"\color{blue}");
        Swriter.WriteLine(@"\thicklines");
        // The thick blue line is IBTS wide, centred under the section, 2 units below its bottom.
        Swriter.WriteLine(@"\put({0,4},{1,4}){{\line(1,0){{{2,3}}}}}", XK - IBTS / 2, YK - 2, IBTS);
        Swriter.WriteLine(@"\thinlines");
        Swriter.WriteLine(@"\color{black}");

        YK = IY[7];
        XK = IX[1];

        double YI;
        YI = YK - 80;
        if (YI < 70) {
            YI = 70;
        }

        Swriter.WriteLine(@"\thinlines");
        // The width dimension uses two ticks at the web edges from y=-2 and a horizontal line at
        // y=2, extended 5 units past each tick. The IB value is printed at (43,6).
        Swriter.WriteLine(@"\put({0,4},{1,4}){{\line(0,1){{{2,3}}}}}", 50 - IBS / 2, -2, 18);
        Swriter.WriteLine(@"\put({0,4},{1,4}){{\line(0,1){{{2,3}}}}}", 50 + IBS / 2, -2, 18);
        Swriter.WriteLine(@"\put({0,4},{1,4}){{\line(1,0){{{2,3}}}}}", 50 - IBS / 2 - 5, +2, IBS + 10);
        Swriter.WriteLine(@"\put({0,3},{1,3}){{\shortstack{{{2,4}}}}}", 43, 6, IB);
        // The height dimension puts two 30-unit lines at the top and bottom edges, right of the
        // figure by IBFS+38 from x=50. A vertical line spans them with 5 units of overrun at each
        // end, and IH is printed at mid-height.
        Swriter.WriteLine(@"\put({0,4},{1,4}){{\line(1,0){{{2,3}}}}}", 50 + IBFS + 38, YK + IHS, 30);
        Swriter.WriteLine(@"\put({0,4},{1,4}){{\line(1,0){{{2,3}}}}}", 50 + IBFS + 38, YK, 30);
        Swriter.WriteLine(@"\put({0,4},{1,4}){{\line(0,1){{{2,3}}}}}", 50 + IBFS + 56, YK - 5, IHS + 10);
        Swriter.WriteLine(@"\put({0,3},{1,3}){{\shortstack{{{2,4}}}}}", 50 + IBFS + 30, YK - 5 + IHS / 2, IH);

        // After the picture, a forced line break adds 9pt of space before the next content in the
        // file.
        Swriter.WriteLine(@"\end{picture}");
        Swriter.WriteLine(@"\ \\[9pt]");
        Swriter.Close();
    }

    /// <summary>
    /// Renders the section as an image with fractional coordinates. Unlike TEXFIGI, the sizing also
    /// counts HE and BFA+IB.
    /// </summary>
    public static void FIGIO(int KDLG, int NBAR, int IB, int IH, int IHCB, int IBT, float BF, float HF, float BFA, float HFA, float HE) {
        var PX = new float[13];
        var PY = new float[13];

        var A = 40f;
        var B = 60f;
        var W = 12f;

        float P;
        float C = 1;

        // P becomes the largest of IB, IH+IHCB, HE, BF+IB and BFA+IB.
        P = IB;
        if (IH + IHCB > P) {
            P = IH + IHCB;
        }

        if (HE > P) {
            P = HE;
        }

        if (BF + IB > P) {
            P = BF + IB;
        }

        if (BFA + IB > P) {
            P = BFA + IB;
        }

        // Example: P=1800 gives C=1000/2000=0.5, so A drops from 40 to 20. At or below 800, C
        // stays 1 and sizes map to pixels unchanged.
        if (P > 800) {
            C = 1000.0f / (P + 200.0f);
            A = C * A;
            B = C * B;
        }

        float IBS, IHS, IHCBS, IBAS, IHFAS, IBTS, IBFS, IHFS, HES;
        IBS = C * IB;
        IHS = C * IH;
        IHCBS = C * IHCB;
        IBAS = C * BFA;
        IHFAS = C * HFA;
        IBTS = C * IBT;
        IBFS = C * BF;
        IHFS = C * HF;
        HES = C * HE;

        var XSHFT = 500.0f;
        // Image y grows downward, so YSHFT is the bottom edge. Adding half the drawn height
        // centres the section, or the HE extent when that is taller, on y=500.
        var YSHFT = 500 + IHS / 2.0f;
        if (HE > IH) {
            YSHFT = 500 + HES / 2.0f;
        }

        if (IBAS < IBS) {
            IBAS = IBS;
            IHFAS = 0;
        }

        if (IBFS < IBS) {
            IBFS = IBS;
            IHFS = 0;
        }

        // If the two bands would fill or overlap the web height, each gets half of it. Example:
        // IHS=400, IHFS=250, IHFAS=200 gives 200 each.
        if (IHFS + IHFAS >= IHS) {
            IHFS = IHS / 2.0f;
            IHFAS = IHS / 2.0f;
        }

        // Points follow the same order as in TEXFIGI, but the top edge is at YSHFT-IHS because y
        // runs downward.
        PX[1] = XSHFT - IBAS / 2.0f;
        PY[1] = YSHFT - IHS;
        PX[2] = XSHFT + IBAS / 2.0f;
        PY[2] = PY[1];
        PX[3] = PX[2];
        PY[3] = PY[1] + IHFAS;
        PX[4] = XSHFT + IBS / 2.0f;
        PY[4] = PY[1] + IHFAS;
        PX[5] = XSHFT + IBS / 2.0f;
        PY[5] = YSHFT - IHFS;
        PX[6] = XSHFT + IBFS / 2.0f;
        PY[6] = YSHFT - IHFS;
        PX[7] = XSHFT + IBFS / 2.0f;
        PY[7] = YSHFT;
        PX[8] = XSHFT - IBFS / 2.0f;
        PY[8] = YSHFT;
        PX[9] = XSHFT - IBFS / 2.0f;
        PY[9] = PY[6];
        PX[10] = XSHFT - IBS / 2.0f;
        PY[10] = PY[6];
        PX[11] = XSHFT - IBS / 2.0f;
        PY[11] = PY[3];
        PX[12] = XSHFT - IBAS / 2.0f;
        PY[12] = PY[3];

        var png = new Image<SixLabors.ImageSharp.PixelFormats.Rgba32>(1000, 1000);
        png.Mutate(x => x.Fill(Color.White));

        var fontcollection = new FontCollection();
        // The font path is built from the windir environment variable. Path.Combine throws if that
        // variable is not set.
        var fontfamily = fontcollection.Add(Path.Combine(Environment.GetEnvironmentVariable("windir"), @"Fonts/simhei.TTF"));
        var formfont = new Font(fontfamily, 80);

        IBrush? fillbrush;
        if (NBAR >= 0) {
            fillbrush = null;
        } else {
            fillbrush = Brushes.BackwardDiagonal(Color.Blue, Color.White);
        }

        var pt = new System.Numerics.Vector2[13];

        for (var i = 1; i < 13; i++) {
            pt[i] = new System.Numerics.Vector2(PX[i], PY[i]);
        }
        // Polygon closes the 12-point line back to its start, so only one path is stroked.
        var segment = new SixLabors.ImageSharp.Drawing.Polygon(new SixLabors.ImageSharp.Drawing.LinearLineSegment(pt[1], pt[2], pt[3], pt[4], pt[5], pt[6], pt[7], pt[8], pt[9], pt[10], pt[11], pt[12]));

        png.Mutate(x => x.Draw(SixLabors.ImageSharp.Drawing.Processing.Pens.Solid(Color.Black, 10), segment));

        // The blue rectangle spans the web's width, from the top edge to YSHFT-HES, which is HES
        // above the bottom. When HE exceeds IH, this is the band that rises above the section.
        if (HE > 1) {
            png.Mutate(x => x.Draw(Color.Blue, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(PX[11], PY[1], PX[4], PY[2] - HES + IHS)));
        }

        // The purple box sits over the top band, from 3 px above its edge up to IHCBS above it.
        png.Mutate(x => x.Draw(Color.Purple, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(PX[1], PY[1] - 3, PX[2], PY[1] - IHCBS)));

        // The blue line is IBTS wide, centred at x=500, 15 px below the bottom edge.
        png.Mutate(x => x.DrawLines(Color.Blue, 10,
            new PointF[] {
                new System.Numerics.Vector2(XSHFT - IBTS / 2, YSHFT + 15),
                new System.Numerics.Vector2(XSHFT + IBTS / 2, YSHFT + 15)
            }
        ));

        YSHFT = PY[7];
        XSHFT = PX[1];

        // Circle centres sit 2A, 4A or 6A above the bottom edge with radius W, so their spacing
        // shrinks with C but their size does not. NBAR of 0 or less draws none.
        if (NBAR > 0) {
            if (NBAR == 1) {
                png.Mutate(x => x.Draw(Color.Crimson, 5, new SixLabors.ImageSharp.Drawing.EllipsePolygon(500, YSHFT - 2 * A, W)));
            } else if (NBAR == 2) {
                png.Mutate(x => x.Draw(Color.Crimson, 5, new SixLabors.ImageSharp.Drawing.EllipsePolygon(500 + 2 * A, YSHFT - 2 * A, W)));
                png.Mutate(x => x.Draw(Color.Crimson, 5, new SixLabors.ImageSharp.Drawing.EllipsePolygon(500 - 2 * A, YSHFT - 2 * A, W)));
            } else if (NBAR == 3) {
                png.Mutate(x => x.Draw(Color.Crimson, 5, new SixLabors.ImageSharp.Drawing.EllipsePolygon(500 + 3 * A, YSHFT - 2 * A, W)));
                png.Mutate(x => x.Draw(Color.Crimson, 5, new SixLabors.ImageSharp.Drawing.EllipsePolygon(500, YSHFT - 2 * A, W)));
                png.Mutate(x => x.Draw(Color.Crimson, 5, new SixLabors.ImageSharp.Drawing.EllipsePolygon(500 - 3 * A, YSHFT - 2 * A, W)));
            } else if (NBAR >= 4) {
                png.Mutate(x => x.Draw(Color.Crimson, 5, new SixLabors.ImageSharp.Drawing.EllipsePolygon(500 + 2 * A, YSHFT - 2 * A, W)));
                png.Mutate(x => x.Draw(Color.Crimson, 5, new SixLabors.ImageSharp.Drawing.EllipsePolygon(500 - 2 * A, YSHFT - 2 * A, W)));
                png.Mutate(x => x.Draw(Color.Crimson, 5, new SixLabors.ImageSharp.Drawing.EllipsePolygon(500 + 2 * A, YSHFT - 4 * A, W)));
                png.Mutate(x => x.Draw(Color.Crimson, 5, new SixLabors.ImageSharp.Drawing.EllipsePolygon(500 - 2 * A, YSHFT - 4 * A, W)));
                if (NBAR >= 5) {
                    png.Mutate(x => x.Draw(Color.Crimson, 5, new SixLabors.ImageSharp.Drawing.EllipsePolygon(500, YSHFT - 6 * A, W)));
                }
            }
        }

        IBS -= 2 * A;
        IHS -= 2 * A;

        // The IB label sits 80 px above the bottom edge but never above y=70; both branches draw
        // it at x=650.
        float Y = YSHFT - 80;
        if (Y < 70) {
            Y = 70;
            png.Mutate(x => x.DrawText(Convert.ToString(IB), formfont, Color.Black, new PointF(650, Y)));
        } else {
            png.Mutate(x => x.DrawText(Convert.ToString(IB), formfont, Color.Black, new PointF(650, Y)));
        }

        // A transparent 1000x80 strip holds the IH+IHCB text and is rotated 270 degrees into a
        // vertical strip. It is then overlaid at x=850, so the number runs vertically along the
        // right side.
        var IHtextLayer = new Image<SixLabors.ImageSharp.PixelFormats.Rgba32>(1000, 80);
        IHtextLayer.Mutate(x => x.Fill(Color.White.WithAlpha(0))
                                    .DrawText(Convert.ToString(IH + IHCB), formfont, Color.Black, new PointF(400, 0))
                                    .Rotate(270));
        png.Mutate(x => x.DrawImage(IHtextLayer, new SixLabors.ImageSharp.Point(850, 0), 1f));

        int IHE;
        // Adding 0.5 before the cast rounds positive differences to the nearest integer: HE=750.6,
        // IH=600 gives (int)151.1=151. The second label uses the same x=850 strip, with its text
        // offset to 450 before rotation.
        IHE = (int)(HE + 0.5 - IH);
        if (HE > 1) {
            IHtextLayer = new Image<SixLabors.ImageSharp.PixelFormats.Rgba32>(1000, 80);
            IHtextLayer.Mutate(x => x.Fill(Color.White.WithAlpha(0))
                                        .DrawText(Convert.ToString(IHE), formfont, Color.Black, new PointF(450, 0))
                                        .Rotate(270));
            png.Mutate(x => x.DrawImage(IHtextLayer, new SixLabors.ImageSharp.Point(850, 0), 1f));
        }
        // The file goes to the working directory; the .jpg extension makes ImageSharp encode it as
        // JPEG.
        png.Save("bar1.jpg");
    }
}

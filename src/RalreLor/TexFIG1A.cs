/*
 * Writes section sketches of reinforced members as LaTeX picture blocks appended to temp9.tex, and
 * draws break-line marks into the bitmap bar1.jpg. Each LaTeX method turns millimetre sizes into
 * picture units with a scale factor, traces outlines with \put/\line commands, adds dimension
 * labels and ticks, then closes the picture with extra vertical space. The methods share no
 * fields. Their only shared state is the two files, and every call opens, writes and closes its
 * own stream. Calls can come in any order, and the pictures end up in temp9.tex in the order the
 * methods were called.
 */
using System;
using System.Linq;
using System.Text;

using System.IO;
using System.Numerics;
using System.Security.Cryptography;

using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Processing;
using SixLabors.ImageSharp.Drawing;
using SixLabors.ImageSharp.Drawing.Processing;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.Fonts;

namespace RalreLor
{
    /// <summary>
    /// Holds only static drawing methods and no fields, so calls do not depend on each other except
    /// through the output files.
    /// </summary>
    internal class TexFIG1A
    {
        /// <summary>
        /// Draws a circle of diameter about 40 units centred at (50,50), with a half-scale
        /// rectangle of IB by IH inside it and labels for both sizes. The scale SR comes from half
        /// the diagonal of an IB by (IH-2*IC) rectangle. When IC is 0, the corners of the
        /// half-scale rectangle therefore meet the circle, apart from truncation.
        /// </summary>
        public static void TEXRCFIG(int IB, int IH, int IC, int IT)
        {
            //'  ----------------------------------------------------------------------------
            //'  参数: IB - 沿 X 轴方向的面内尺寸；
            //'         IH - 沿 Y 轴方向的面内尺寸；
            //'         IC - 管壁厚度；IT - 内衬厚度；
            //'  ----------------------------------------------------------------------------
            int K7S, K7P, K7L, K8P, K8L, JX2, JY2, K10P, K10L, K11L, K12L, K13L, K14L, K15L, K16L, RL;
            double XZ, SR, BT, RH, SP, ZZ, XI;

            // Append mode creates temp9.tex when it is missing and otherwise adds to its end, so
            // successive pictures stack up in call order.
            FileStream fs92 = new FileStream("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);    // 创建写入文件 
            StreamWriter sw92 = new StreamWriter(fs92, Encoding.GetEncoding("GB2312"));
            // The picture is 120 by 120 units with its lower-left corner at (-10,-10), which
            // leaves room for the labels and ticks drawn at negative y.
            sw92.WriteLine("\\begin{picture}(120,120)(-10,-10)");

            // XZ is the squared diagonal of an IB by (IH-2*IC) rectangle. For example, IB=300,
            // IH=400, IC=0 gives 90000+160000 = 250000.
            XZ = Math.Pow(IH - 2 * IC, 2) + IB * IB;
            // RL is half that diagonal, truncated. For the example it is 0.5*500 = 250.
            RL = (int)(0.5 * Math.Sqrt(XZ));
            ZZ = XZ + IT;
            RH = (int)(XZ + XZ + 0.5);
            SR = 0.1;
            // Both branches compute 40/RL, so SR always ends as 40/RL, and the 0.1 set just above
            // is replaced. For the example SR = 40/250 = 0.16.
            if (RL < 400)
                SR = 40d / (RL);
            else if (RL >= 400)
                SR = 40d / RL;

            // K11L is the circle diameter. SR*RL is 40 up to floating rounding, so K11L is 40, or
            // 39 if the product lands just below 40.
            K11L = (int)(SR * RL);
            BT = SR * XZ;  //以 mm 为单位的圆心位置标值；
            sw92.WriteLine("\\color{blue}");
            sw92.WriteLine("\\thicklines");
            SP = SR * IB;
            XI = SR * IH;
            // These are the scaled width and height, truncated. For the example: 0.16*300 = 48 and
            // 0.16*400 = 64.
            K10P = (int)SP;
            K10L = (int)XI;
            // JX2 and JY2 are about a quarter of the scaled sizes minus one, which are the
            // half-extents of the half-scale rectangle. For the example, 48/4-1 = 11 and 64/4-1 =
            // 15.
            JX2 = K10P / 4 - 1;
            JY2 = K10L / 4 - 1;

            //小圆
            K8P = 50;
            // The centre (50,50) matches the fixed coordinates in the circle's \put on the next
            // line.
            K8L = 50;
            // \circle takes a diameter. The doubled braces are format escapes that become single
            // braces in the output.
            sw92.WriteLine("\\put(50,50){{\\circle{{{0,3}}}}}", K11L);

            //'  截面外框;
            sw92.WriteLine("\\color{black}");
            // Each edge starts at the centre minus JX2 or JY2 and runs K10P/2 or K10L/2 units. In
            // the example the top edge is at y=65 from x=39 to 63, and the verticals are at x=39
            // and x=61 from y=35 to 67. The {0,4} pads each number to four characters, and TeX
            // skips those spaces when it reads the number.
            sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", K8P - JX2, K8L + JY2, K10P / 2);
            sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", K8P - JX2, K8L - JY2, K10P / 2);
            sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K8P - JX2, K8L - JY2, K10L / 2);
            sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K8P + JX2, K8L - JY2, K10L / 2);

            //左侧参数标记
            sw92.WriteLine("\\put({0,4},-4){{{1,4}}}", K8P - 10, IB);
            // The dimension line lies at y=-5 and extends 5 units past each tick. The ticks at
            // x=K8P±JX2 run from y=-8 to y=2.
            sw92.WriteLine("\\thinlines");
            sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", K8P - JX2 - 5, -5, K10P / 2 + 10);
            sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K8P - JX2, -8, 10);
            sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K8P + JX2, -8, 10);


            //右侧参数标记
            sw92.WriteLine("\\put(97,48){{{0,4}}}", IH);
            sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", 98, K8L - JY2 - 5, K10L / 2 + 10);
            sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", 90, K8L - JY2, 18);
            sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", 90, K8L + JY2, 18);


            // The picture is closed, then a control space and a line break with 9pt of extra space
            // separate it from whatever follows in the file.
            sw92.WriteLine("\\end{picture}");
            sw92.WriteLine("\\ \\\\[9pt]");

            // Closing flushes the writer's buffer and the file stream under it. Until this call,
            // the text written above may not be in temp9.tex.
            sw92.Close();
        }


        /// <summary>
        /// Draws a stirrup layout: a blue concrete outline, a black stirrup inset 3 units, interior
        /// legs counted by NB (vertical) and NH (horizontal), and dimension labels for IB and IH.
        /// </summary>
        public static void TEXFIGST(int IB, int IH, int NB, int NH)
        {
            //'  函数--箍筋肢数，显示。

            int K8L, K8P, K10L, K10P, JX2, JY2, jfz, B, H, C;
            int K11L, K12L, K13L, K14L, K15L, K16L;
            double SR, RL, RH, SP, XI, SP2, XI2, SQ;

            FileStream fs92 = new FileStream("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);    // 创建写入文件 
            StreamWriter sw92 = new StreamWriter(fs92, Encoding.GetEncoding("GB2312"));
            sw92.WriteLine("\\begin{picture}(150,120)(-10,-10)");

            // The scale defaults to 0.1 unit per mm. For example, 400 by 600 gives 40 by 60 units.
            RL = 0.1;
            SQ = 5;
            // When IB is below 1, only IH can change the scale, and later the section itself is
            // skipped, so the picture holds only labels and dimension lines.
            if (IB < 1)
            {
                if (IH > 400)
                {
                    RL = 40d / (IH + 200d);
                }
            }
            else if (IB > 800 || IH > 800)
            {
                XI = IB;
                if (IH > IB)
                {
                    XI = IH;
                }
                RL = 100d / (XI + 300d);
            }
            XI = RL * IH;
            SP = RL * IB;
            K10P = (int)SP;
            K10L = (int)XI;
            // SP2 and XI2 are truncated halves stored as doubles that hold whole numbers.
            // Coordinates built from them therefore print without decimals through {0,4}.
            SP2 = (int)(SP / 2d);
            XI2 = (int)(XI / 2d);
            // K8L is the bottom edge, chosen so the section is centred vertically on y=50. K8P is
            // the horizontal centre, which puts the left edge at x=10.
            K8L = (int)(50d - XI2);
            K8P = (int)(10 + SP2);
            sw92.WriteLine("\\thicklines");
            if (IB < 1)
            {
            }
            else
            {
                sw92.WriteLine("\\color{blue}");
                // The outer outline is traced clockwise from the top-left corner. The (0,-1) and
                // (-1,0) slopes draw downward and leftward from their start points.
                sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", K8P - SP2, K8L + K10L, K10P);
                sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,-1){{{2,3}}}}}", K8P + SP2, K8L + K10L, K10L);
                sw92.WriteLine("\\put({0,4},{1,4}){{\\line(-1,0){{{2,3}}}}}", K8P + SP2, K8L, K10P);
                sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K8P - SP2, K8L, K10L);
                sw92.WriteLine("\\color{black}");
                // The stirrup is inset 3 units on every side, so each of its sides is 6 units
                // shorter than the outline.
                sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", K8P - SP2 + 3, K8L + K10L - 3, K10P - 6);
                sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,-1){{{2,3}}}}}", K8P + SP2 - 3, K8L + K10L - 3, K10L - 6);
                sw92.WriteLine("\\put({0,4},{1,4}){{\\line(-1,0){{{2,3}}}}}", K8P + SP2 - 3, K8L + 3, K10P - 6);
                sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K8P - SP2 + 3, K8L + 3, K10L - 6);

                //'  竖筋数目；
                if (NB == 3)
                {
                    // With three legs, the single interior leg sits at the centre K8P instead of
                    // using a spacing.
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K8P, K8L + 3, K10L - 6);
                }
                else if (NB == 4)
                {
                    K12L = (int)(0.33 * (K10P - 6));
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K8P - SP2 + 3 + K12L, K8L + 3, K10L - 6);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K8P - SP2 + 3 + 2 * K12L, K8L + 3, K10L - 6);
                }
                else if (NB == 5)
                {
                    K12L = (int)(0.25 * (K10P - 6));
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K8P - SP2 + 3 + K12L, K8L + 3, K10L - 6);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K8P - SP2 + 3 + 2 * K12L, K8L + 3, K10L - 6);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K8P - SP2 + 3 + 3 * K12L, K8L + 3, K10L - 6);
                }
                else if (NB == 6)
                {
                    K12L = (int)(0.2 * (K10P - 6));
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K8P - SP2 + 3 + K12L, K8L + 3, K10L - 6);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K8P - SP2 + 3 + 2 * K12L, K8L + 3, K10L - 6);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K8P - SP2 + 3 + 3 * K12L, K8L + 3, K10L - 6);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K8P - SP2 + 3 + 4 * K12L, K8L + 3, K10L - 6);
                }
                else if (NB == 7)
                {
                    K12L = (int)(0.167 * (K10P - 6));
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K8P - SP2 + 3 + K12L, K8L + 3, K10L - 6);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K8P - SP2 + 3 + 2 * K12L, K8L + 3, K10L - 6);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K8P - SP2 + 3 + 3 * K12L, K8L + 3, K10L - 6);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K8P - SP2 + 3 + 4 * K12L, K8L + 3, K10L - 6);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K8P - SP2 + 3 + 5 * K12L, K8L + 3, K10L - 6);
                }
                else if (NB == 8)
                {
                    K12L = (int)(0.143 * (K10P - 6));
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K8P - SP2 + 3 + K12L, K8L + 3, K10L - 6);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K8P - SP2 + 3 + 2 * K12L, K8L + 3, K10L - 6);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K8P - SP2 + 3 + 3 * K12L, K8L + 3, K10L - 6);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K8P - SP2 + 3 + 4 * K12L, K8L + 3, K10L - 6);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K8P - SP2 + 3 + 5 * K12L, K8L + 3, K10L - 6);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K8P - SP2 + 3 + 6 * K12L, K8L + 3, K10L - 6);
                }
                else if (NB >= 9)
                {
                    K12L = (int)(0.125 * (K10P - 6));
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K8P - SP2 + 3 + K12L, K8L + 3, K10L - 6);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K8P - SP2 + 3 + 2 * K12L, K8L + 3, K10L - 6);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K8P - SP2 + 3 + 3 * K12L, K8L + 3, K10L - 6);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K8P - SP2 + 3 + 4 * K12L, K8L + 3, K10L - 6);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K8P - SP2 + 3 + 5 * K12L, K8L + 3, K10L - 6);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K8P - SP2 + 3 + 6 * K12L, K8L + 3, K10L - 6);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K8P - SP2 + 3 + 7 * K12L, K8L + 3, K10L - 6);
                }
                //'  横筋数目；
                if (NH == 3)
                {
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", K8P - SP2 + 3, K8L + XI2, K10P - 6);
                }
                else if (NH == 4)
                {
                    K13L = (int)(0.33 * (K10L - 6));
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", K8P - SP2 + 3, K8L + 3 + K13L, K10P - 6);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", K8P - SP2 + 3, K8L + 3 + 2 * K13L, K10P - 6);
                }
                else if (NH == 5)
                {
                    K13L = (int)(0.25 * (K10L - 6));
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", K8P - SP2 + 3, K8L + 3 + K13L, K10P - 6);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", K8P - SP2 + 3, K8L + 3 + 2 * K13L, K10P - 6);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", K8P - SP2 + 3, K8L + 3 + 3 * K13L, K10P - 6);
                }
                else if (NH == 6)
                {
                    K13L = (int)(0.2 * (K10L - 6));
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", K8P - SP2 + 3, K8L + 3 + K13L, K10P - 6);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", K8P - SP2 + 3, K8L + 3 + 2 * K13L, K10P - 6);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", K8P - SP2 + 3, K8L + 3 + 3 * K13L, K10P - 6);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", K8P - SP2 + 3, K8L + 3 + 4 * K13L, K10P - 6);
                }
                else if (NH == 7)
                {
                    K13L = (int)(0.167 * (K10L - 6));
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", K8P - SP2 + 3, K8L + 3 + K13L, K10P - 6);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", K8P - SP2 + 3, K8L + 3 + 2 * K13L, K10P - 6);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", K8P - SP2 + 3, K8L + 3 + 3 * K13L, K10P - 6);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", K8P - SP2 + 3, K8L + 3 + 4 * K13L, K10P - 6);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", K8P - SP2 + 3, K8L + 3 + 5 * K13L, K10P - 6);
                }
                else if (NH == 8)
                {
                    K13L = (int)(0.143 * (K10L - 6));
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", K8P - SP2 + 3, K8L + 3 + K13L, K10P - 6);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", K8P - SP2 + 3, K8L + 3 + 2 * K13L, K10P - 6);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", K8P - SP2 + 3, K8L + 3 + 3 * K13L, K10P - 6);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", K8P - SP2 + 3, K8L + 3 + 4 * K13L, K10P - 6);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", K8P - SP2 + 3, K8L + 3 + 5 * K13L, K10P - 6);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", K8P - SP2 + 3, K8L + 3 + 6 * K13L, K10P - 6);
                }
                else if (NH >= 9)
                {
                    K13L = (int)(0.125 * (K10L - 6));
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", K8P - SP2 + 3, K8L + 3 + K13L, K10P - 6);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", K8P - SP2 + 3, K8L + 3 + 2 * K13L, K10P - 6);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", K8P - SP2 + 3, K8L + 3 + 3 * K13L, K10P - 6);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", K8P - SP2 + 3, K8L + 3 + 4 * K13L, K10P - 6);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", K8P - SP2 + 3, K8L + 3 + 5 * K13L, K10P - 6);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", K8P - SP2 + 3, K8L + 3 + 6 * K13L, K10P - 6);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", K8P - SP2 + 3, K8L + 3 + 7 * K13L, K10P - 6);
                }
            }
            //'  尺寸标注；
            sw92.WriteLine("\\color{black}");
            sw92.WriteLine("\\put({0,4},-4){{{1,4}}}", K8P - 10, IB);
            // The IH label sits 7 units right of the section's right edge, at y=50.
            sw92.WriteLine("\\put({0,4},50){{{1,4}}}", K8P + SP2 + 7, IH);
            sw92.WriteLine("\\thinlines");
            sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", K8P - SP2 - 5, -5, K10P + 10);
            sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K8P - SP2, -8, 10);
            sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K8P + SP2, -8, 10);
            // The vertical dimension line stays at x=98 whatever the section width. Its ticks
            // start at x=75 and run 28 units at the bottom and top edges.
            sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", 98, K8L - 5, K10L + 10);
            sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", 75, K8L, 28);
            sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", 75, K8L + K10L, 28);
            sw92.WriteLine("\\end{picture}");
            sw92.WriteLine("\\ \\\\[9pt]");

            sw92.Close();
        }

        /// <summary>
        /// Draws a 3-pixel black break line (flat run, zigzag, flat run) between two points in
        /// pixel coordinates of bar1.jpg and writes the file back. Only a nearly horizontal or
        /// nearly vertical pair of points draws anything. The two tests are independent, so points
        /// within 0.1 on both axes get both shapes.
        /// </summary>
        public static void WAVELINE0(float X1, float Y1, float X2, float Y2)
        {
            float JX2, JY2;

            // 使用 ImageSharp 绘制直线
            Image image = Image.Load("bar1.jpg");

            if (Math.Abs(Y2 - Y1) <= 0.1)
            {
                // JX2 is half the span minus 3. The line starts 50 pixels left of X1 and ends at
                // X1-50+2*JX2+120 = X2+64. Example: X1=100, X2=300 gives JX2=97 and the points 50,
                // 147, 187, 227, 267 and 364 along x.
                JX2 = (X2 - X1);
                JX2 = (float)(JX2 / 2 - 8f + 5f); 

                // ImageSharp's y axis grows downward, so the zigzag peaks 100 pixels above the
                // line at Y1-100 before dropping 100 below it at Y1+100.
                image.Mutate(x => x.DrawLines(Color.Black, 3f, new PointF[] { new Vector2(X1 - 50, Y1), new Vector2(X1 - 50 + JX2, Y1) }));
                image.Mutate(x => x.DrawLines(Color.Black, 3f, new PointF[] { new Vector2(X1 - 50 + JX2, Y1), new Vector2(X1 - 50 + JX2 + 40, Y1 - 100) }));
                image.Mutate(x => x.DrawLines(Color.Black, 3f, new PointF[] { new Vector2(X1 - 50 + JX2 + 40, Y1 - 100), new Vector2(X1 - 50 + JX2 + 80, Y1 + 100) }));
                image.Mutate(x => x.DrawLines(Color.Black, 3f, new PointF[] { new Vector2(X1 - 50 + JX2 + 80, Y1 + 100), new Vector2(X1 - 50 + JX2 + 120, Y1) }));
                image.Mutate(ctx => ctx.DrawLines(Color.Black, 3f, new PointF[] { new Vector2(X1 - 50 + JX2 + 120, Y1), new Vector2(X1 - 50 + 2f * JX2 + 120, Y1) }));
            }

            if (Math.Abs(X2 - X1) < 0.1)
            {
                // JY2 is half of Y1-Y2 minus 3. It is positive when Y1 lies lower on the image
                // than Y2. The line runs from 50 pixels below Y1 to Y2-34. Example: Y1=400, Y2=100
                // gives JY2=147 and y values 450, 303, 273, 243, 213 and 66.
                JY2 = (-Y2 + Y1);
                JY2 = (JY2/ 2 - 8f + 5f);

                image.Mutate(x => x.DrawLines(Color.Black, 3f, new PointF[] { new Vector2(X1, Y1 + 50), new Vector2(X1, Y1 + 50 - JY2) }));
                // The vertical zigzag swings 75 pixels left and then 75 right of X1, climbing 30
                // pixels per stroke.
                image.Mutate(x => x.DrawLines(Color.Black, 3f, new PointF[] { new Vector2(X1, Y1 + 50 - JY2), new Vector2(X1 - 75, Y1 + 50 - JY2 -30) }));
                image.Mutate(x => x.DrawLines(Color.Black, 3f, new PointF[] { new Vector2(X1 - 75, Y1 + 50 - JY2 - 30), new Vector2(X1 + 75, Y1 + 50 - JY2 -60) }));
                image.Mutate(x => x.DrawLines(Color.Black, 3f, new PointF[] { new Vector2(X1 + 75, Y1 + 50 - JY2 - 60), new Vector2(X1, Y1 + 50 - JY2 -90) }));
                image.Mutate(ctx => ctx.DrawLines(Color.Black, 3f, new PointF[] { new Vector2(X1, Y1 + 50 - JY2 -90), new Vector2(X1, Y1 + 50 - 2f * JY2 - 90) }));
            }

            // Saving overwrites the file that was loaded, encoded as JPEG because of the
            // extension, so drawings from repeated calls accumulate in bar1.jpg.
            image.Save("bar1.jpg");

        }

        /// <summary>
        /// Draws a rectangular section split into a black top band of height SW and a blue lower
        /// part, labels the width and the band or full height, and adds dimension ticks at the
        /// bottom, the band edge and the top.
        /// </summary>
        public static void TEXFIGZH(int IB, int IH, int IHN)
        {
            //'  函数--纵筋示意图绘制；
            //'  --------------------------------------------------------------------------------------------------
            //'  参数: IB 矩形截面柱面内宽度 B
            //'        IH 矩形截面柱面内宽度 H
            //'  --------------------------------------------------------------------------------------------------
            int K8L, K8P, K10L, K10P, JX2, JY2, SW;
            int K11L, K12L, K13L, K14L, K15L, K16L;
            double SR, RL, RH, SP, SQ, XI;

            FileStream fs92 = new FileStream("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);    // 创建写入文件 
            StreamWriter sw92 = new StreamWriter(fs92, Encoding.GetEncoding("GB2312"));
            sw92.WriteLine("\\begin{picture}(120,120)(-10,-10)");
            SQ = 5; SP = 40;
            RL = 0.1f;
            // The scale rule matches TEXFIGST: 0.1 by default, IH alone when IB is below 1, and
            // the larger side when either exceeds 800.
            if (IB < 1)
            {
                if (IH > 400)
                {
                    RL = 40f / (IH + 200f);
                }
            }
            else if (IB > 800 || IH > 800)
            {
                XI = IB;
                if (IH > IB)
                {
                    XI = IH;
                }
                // XI is a double, so this is floating division and not integer division.
                RL = 100 / (XI + 300);
            }
            // Without a band depth, the band is a quarter of the scaled height. Otherwise IHN is
            // scaled like the other sizes.
            if (IHN == 0)
            {
                SW = (int)(RL * IH / 4d);
            }
            else
            {
                SW = (int)(RL * IHN); //' 上部钢筋
            }
            // Here XI holds the scaled width and SP the scaled height, the opposite pairing from
            // TEXFIGST.
            XI = RL * IB;
            SP = RL * IH;
            K10P = (int)XI;
            K10L = (int)SP;
            // K8P and K8L are truncated halves. K16L is the bottom edge and K12L the centre x, so
            // the section is centred on (50,50). Example: IB=400, IH=600, IHN=150 give SW=15, a
            // left edge at x=10, a bottom at 20, a top at 80, and a band from 65 to 80.
            K8P = (int)(XI / 2d);
            K8L = (int)(SP / 2d);
            K16L = 50 - K8L;
            K12L = 50 - K8P;
            sw92.WriteLine("\\thicklines");
            // The band is traced clockwise from its top-left corner, in black because no colour
            // has been set yet in this picture.
            sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", K12L - K8P, K16L + K10L, K10P);
            sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,-1){{{2,3}}}}}", K12L + K8P, K16L + K10L, SW);
            sw92.WriteLine("\\put({0,4},{1,4}){{\\line(-1,0){{{2,3}}}}}", K12L + K8P, K16L + K10L - SW, K10P);
            sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K12L - K8P, K16L + K10L - SW, SW);
            sw92.WriteLine("\\color{blue}");
            // The blue part starts at the band's lower edge, so that shared edge is drawn again in
            // blue.
            sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", K12L - K8P, K16L + K10L - SW, K10P);
            sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,-1){{{2,3}}}}}", K12L + K8P, K16L + K10L - SW, K10L - SW);
            sw92.WriteLine("\\put({0,4},{1,4}){{\\line(-1,0){{{2,3}}}}}", K12L + K8P, K16L, K10P);
            sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K12L - K8P, K16L, K10L - SW);
            sw92.WriteLine("\\color{black}");
            sw92.WriteLine("\\put({0,4},-4){{{1,4}}}", K12L - 10, IB);
            // These WriteLine calls pass no format arguments, so their single braces reach the
            // file unchanged. With no band depth, the literal hn marks the band and IH is printed.
            // Otherwise the band depth and the rest of the height are printed.
            if (IHN == 0)
            {
                sw92.WriteLine("\\put(83,70){hn}");
                sw92.WriteLine("\\put(98,46){{{0,4}}}", IH);
            }
            else
            {
                sw92.WriteLine("\\put(75,70){{{0,4}}}", IHN);
                sw92.WriteLine("\\put(75,40){{{0,4}}}", IH - IHN);
            }

            sw92.WriteLine("\\thinlines");
            sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", K12L - K8P - 5, -5, K10P + 10);
            sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K12L - K8P, -8, 10);
            sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K12L + K8P, -8, 10);
            sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", 98, K16L - 5, K10L + 10);
            // Ticks mark the bottom, the band edge and the top along the fixed dimension line at
            // x=98.
            sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", 75, K16L, 28);
            sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", 75, K16L + K10L - SW, 28);
            sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", 75, K16L + K10L, 28);
            sw92.WriteLine("\\end{picture}");
            sw92.WriteLine("\\ \\\\[9pt]");

            sw92.Close();
        }


        /// <summary>
        /// Draws a beam section: an IB by IH web, an optional flange IBF wide and IHF deep, and a
        /// top band IHN deep, with a width label for each part and height labels for the band and
        /// the rest.
        /// </summary>
        public static void TEXFIGBMT(int NBAR, int IB, int IH,
                       int IBF, int IHF, int IHN)
        {
            //'  函数--矩形截面边梁或暗梁绘图函数；
            int K8L, K8P, K10L, K10P, JX2, JY2, K9L, K9P, K9C, K9T, K9D, K9J, K9B;
            double SR, RL, RH, SP, SQ, XI, I1, I2, I3, I4, I5, I6;
            SQ = 5; SP = 40; RL = 60;
            // The scale is 0.1 unless the largest of IB, IH and IBF+IB exceeds 800. In that case
            // it becomes 100/(XI+300).
            RH = 0.1f; XI = IB;
            if (IH > IB) XI = IH;
            if (IBF + IB > XI) XI = IBF + IB;
            if (XI > 800) RH = 100d / (XI + 300d);
            I1 = RH * IB;
            I2 = RH * IH;
            I3 = RH * IBF;
            I4 = RH * IHF;
            // K9D is the scaled flange depth and K9J the scaled band depth. K9P and K9L are the
            // web width and half-width, K9T and K9B the height and half-height, and K9C the half
            // flange width, all truncated.
            K9D = (int)I4;
            I5 = RH * IHN;
            K9J = (int)I5;
            K9P = (int)I1;
            K9L = K9P / 2;
            K9T = (int)I2;
            K9B = K9T / 2;
            K9C = (int)(I3 / 2d);
            // K8L centres the section vertically on y=50. K8P puts the flange's left edge at x=10.
            // Example: IB=300, IH=600, IBF=1000, IHF=150, IHN=100 give RH=0.0625 and K9P=18,
            // K9L=9, K9T=37, K9C=31, K9D=9, K9J=6, K8L=32, K8P=41.
            K8L = 50 - K9B;
            K8P = 10 + K9C;

            //'    --暗梁--图形；
            FileStream fs92 = new FileStream("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);    // 创建写入文件 
            StreamWriter sw92 = new StreamWriter(fs92, Encoding.GetEncoding("GB2312"));
            sw92.WriteLine("\\begin{picture}(120,120)(-10,-10)");
            sw92.WriteLine("\\thicklines");
            // With no wider flange, the drawing is the same banded rectangle as in TEXFIGZH: black
            // band over a blue web.
            if (IBF <= IB)
            {
                sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", K8P - K9L, K8L + K9T, K9P);
                sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,-1){{{2,3}}}}}", K8P + K9L, K8L + K9T, K9J);
                sw92.WriteLine("\\put({0,4},{1,4}){{\\line(-1,0){{{2,3}}}}}", K8P + K9L, K8L + K9T - K9J, K9P);
                sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K8P - K9L, K8L + K9T - K9J, K9J);
                sw92.WriteLine("\\color{blue}");
                sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", K8P - K9L, K8L + K9T - K9J, K9P);
                sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,-1){{{2,3}}}}}", K8P + K9L, K8L + K9T - K9J, K9T - K9J);
                sw92.WriteLine("\\put({0,4},{1,4}){{\\line(-1,0){{{2,3}}}}}", K8P + K9L, K8L, K9P);
                sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K8P - K9L, K8L, K9T - K9J);
            }
            else
            {
                //'矩形截面边梁[肢数]；
                if (IHN < IHF)
                {
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", K8P - K9C, K8L + K9T, 2 * K9C);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,-1){{{2,3}}}}}", K8P + K9C, K8L + K9T, K9J);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(-1,0){{{2,3}}}}}", K8P + K9C, K8L + K9T - K9J, 2 * K9C);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K8P - K9C, K8L + K9T - K9J, K9J);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", K8P - K9C, K8L + K9T - K9J, 2 * K9C);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,-1){{{2,3}}}}}", K8P + K9C, K8L + K9T - K9J, K9D - K9J);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(-1,0){{{2,3}}}}}", K8P + K9C, K8L + K9T - K9D, K9C - K9L);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,-1){{{2,3}}}}}", K8P + K9L, K8L + K9T - K9D, K9T - K9D);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(-1,0){{{2,3}}}}}", K8P + K9L, K8L, K9P);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K8P - K9L, K8L, K9T - K9D);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(-1,0){{{2,3}}}}}", K8P - K9L, K8L + K9T - K9D, K9C - K9L);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K8P - K9C, K8L + K9T - K9D, K9D);
                }
                else if (IHN == IHF)
                {
                    //'矩形截面边梁[肢数]；';
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", K8P - K9C, K8L + K9T, 2 * K9C);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,-1){{{2,3}}}}}", K8P + K9C, K8L + K9T, K9J);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(-1,0){{{2,3}}}}}", K8P + K9C, K8L + K9T - K9J, 2 * K9C);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K8P - K9C, K8L + K9T - K9J, K9J);
                    sw92.WriteLine("\\color{blue}");
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", K8P - K9L, K8L + K9T - K9J, K9P);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,-1){{{2,3}}}}}", K8P + K9L, K8L + K9T - K9J, K9T - K9J);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(-1,0){{{2,3}}}}}", K8P + K9L, K8L, K9P);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K8P - K9L, K8L, K9T - K9J);
                }
                else if (IHN > IHF)
                {
                    //'矩形截面边梁[肢数]；
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", K8P - K9C, K8L + K9T, 2 * K9C);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,-1){{{2,3}}}}}", K8P + K9C, K8L + K9T, K9D);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(-1,0){{{2,3}}}}}", K8P + K9C, K8L + K9T - K9D, K9C - K9L);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,-1){{{2,3}}}}}", K8P + K9L, K8L + K9T - K9D, K9J - K9D);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(-1,0){{{2,3}}}}}", K8P + K9L, K8L + K9T - K9J, K9P);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,-1){{{2,3}}}}}", K8P - K9L, K8L + K9T - K9D, K9J - K9D);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(-1,0){{{2,3}}}}}", K8P - K9L, K8L + K9T - K9D, K9C - K9L);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K8P - K9C, K8L + K9T - K9D, K9D);
                    sw92.WriteLine("\\color{blue}");
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", K8P - K9L, K8L + K9T - K9J, K9P);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,-1){{{2,3}}}}}", K8P + K9L, K8L + K9T - K9J, K9T - K9J);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(-1,0){{{2,3}}}}}", K8P + K9L, K8L, K9P);
                    sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K8P - K9L, K8L, K9T - K9J);
                }
            }
            //'    边梁尺寸线；
            sw92.WriteLine("\\color{black}");
            // The IB label sits at y=2. The flange width label, when present, sits lower at y=-8.
            // The band label sits 8 units above the top.
            sw92.WriteLine("\\put({0,4}, 2){{{1,4}}}", K8P - 10, IB);
            if (IBF > IB)
            {
                sw92.WriteLine("\\put({0,4},-8){{{1,4}}}", K8P - 10, IBF);
            }
            sw92.WriteLine("\\put(75,{0,3}){{{1,4}}}", K8L + K9T + 8, IHN);
            sw92.WriteLine("\\put(75,40){{{0,4}}}", IH - IHN);
            sw92.WriteLine("\\thinlines");
            // The web width line is at y=1 with ticks from y=-2. The flange width line is at y=-9
            // with ticks from y=-13.
            sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", K8P - K9L - 5, 1, K9P + 10);
            sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K8P - K9L, -2, 10);
            sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K8P + K9L, -2, 10);

            if (IBF > IB)
            {
                sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", K8P - K9C - 5, -9, K9C * 2 + 10);
                sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K8P - K9C, -13, 10);
                sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", K8P + K9C, -13, 10);
            }

            sw92.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", 98, K8L - 5, K9T + 10);
            sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", 75, K8L, 28);
            // The band-edge tick is drawn only when a band exists. The flange-bottom tick below is
            // always drawn, and it lands on the top edge when IHF scales to 0.
            if (IHN > 0)
            {
                sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", 75, K8L + K9T - K9J, 28);
            }

            sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", 75, K8L + K9T - K9D, 28);
            sw92.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", 75, K8L + K9T, 28);
            sw92.WriteLine("\\end{picture}");
            sw92.WriteLine("\\ \\\\[9pt]");

            sw92.Close();
        }
    }
}

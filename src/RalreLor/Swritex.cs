/*
 * Builds a LaTeX calculation report in temp9.tex in the working directory. The two header methods
 * create or truncate that file and write the preamble, the project block, the list of design
 * standards and the heading for the diagrams. Every other method except Repeat appends
 * picture-environment commands for a section, a specimen or a zigzag break line. Each method opens
 * its own FileStream and GB2312 StreamWriter, writes, and closes them before returning, so the
 * file is the only shared state and calls must run one after another. The figure methods scale
 * millimetre sizes into a 120-unit picture and centre the drawing vertically near y=50. TEXTSHAPE,
 * TEXRECTANGLE and the TEXTS* helpers write bare \put lines, so a caller must already have a
 * picture open.
 */
using System.IO;
using System.Linq;
using System.Text;

namespace RalreLor
{
    /// <summary>
    /// Has no fields, and every method is static and keeps its layout in local variables. Calls
    /// depend on each other only through the text already written to temp9.tex.
    /// </summary>
    class Swritex
    {
        //*******************跳线简图
        public static void WAVELINE(int IX1, int IY1, int IX2, int IY2)
        {
            // Appends bare \put lines for a straight run with a three-stroke zigzag in its middle,
            // joining two points that share either a y or an x coordinate. Points that share
            // neither write nothing. Two equal points write both the horizontal and the vertical
            // figure. FileMode.Append creates temp9.tex if it is absent.
            int m, l, i, j;
            FileStream FileStreambjsc = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            // Every writer in this class uses GB2312, so the Chinese header text and the figure
            // commands share one encoding in the single output file.
            StreamWriter StreamWritebjsc = new StreamWriter(FileStreambjsc, Encoding.GetEncoding("GB2312"));
            if (IY1 == IY2)
            {
                // Each straight part is half the span less 3, so the two parts plus the 16-unit
                // break cover the span plus 10, overhanging each end by 5. For IX1=10 and IX2=50,
                // i=40 and m=17, and the run goes from x=5 to 5+17+16+17=55. An odd span loses a
                // unit to integer division and ends 4 past IX2.
                i = IX2 - IX1; m = i/2 - 8 + 5;
                StreamWritebjsc.WriteLine($"\\put({IX1 - 5,4},{IY1,4})" + "{" + $"\\line(1,0)" + "{" + $"{m,3}" + "}" + "}" + "");
                // For a sloped \line the length argument is the horizontal extent. So (2,5){4}
                // climbs 10 over 4 units, the next stroke drops 20 over 8, and the last climbs 10
                // over 4, giving a break 16 units wide that reaches about 10 above and below the
                // run.
                StreamWritebjsc.WriteLine($"\\put({IX1 - 5 + m,4},{IY1,4})" + "{" + $"\\line(2,5)" + "{" + $"{4}" + "}" + "}" + "");
                StreamWritebjsc.WriteLine($"\\put({IX1 - 5 + m+4,4},{IY1+9,4})" + "{" + $"\\line(2,-5)" + "{" + $"{8}" + "}" + "}" + "");
                StreamWritebjsc.WriteLine($"\\put({IX1 - 5 + m+12,4},{IY1-9,4})" + "{" + $"\\line(2,5)" + "{" + $"{4}" + "}" + "}" + "");
                StreamWritebjsc.WriteLine($"\\put({IX1 - 5 + m+16,4},{IY1,4})" + "{" + $"\\line(1,0)" + "{" + $"{m,3}" + "}" + "}" + "");
            }
            if (IX2 == IX1)
            {
                // Mirrors the horizontal case along y, with l = j/2 - 3. For IY1=0 and IY2=40,
                // l=17 and the run goes from y=-5 through the 16-unit break to 45, which is IY2+5.
                j = IY2 - IY1;l = j/2-8+5;
                StreamWritebjsc.WriteLine($"\\put({IX1,4},{IY1 - 5,4})" + "{" + $"\\line(0,1)" + "{" + $"{l,3}" + "}" + "}" + "");
                // These strokes also take the horizontal extent as their length. (5,2){10} moves
                // 10 right and 4 up, (-5,2){18} moves 18 left and 7.2 up, and the last moves 10
                // right and 4 up, so the zigzag swings about 9 to 10 units either side over a
                // 16-unit rise.
                StreamWritebjsc.WriteLine($"\\put({IX1,4},{IY1 - 5+l,4})" + "{" + $"\\line(5,2)" + "{" + $"{10,3}" + "}" + "}" + "");
                StreamWritebjsc.WriteLine($"\\put({IX1+9,4 },{IY1 - 5+l + 4,4})" + "{" + $"\\line(-5,2)" + "{" + $"{18,3}" + "}" + "}" + "");
                StreamWritebjsc.WriteLine($"\\put({IX1-9,4},{IY1 - 5+l + 12,4})" + "{" + $"\\line(5,2)" + "{" + $"{10,3}" + "}" + "}" + "");
                StreamWritebjsc.WriteLine($"\\put({IX1,4},{IY1 - 5+l + 16,4})" + "{" + $"\\line(0,1)" + "{" + $"{l,3}" + "}" + "}" + "");
            }
            // Closing flushes the writer's buffer into the file and releases it. This constructor
            // shares the file for reading only, so the next method's open for writing would fail
            // while this stream stayed open.
            StreamWritebjsc.Close();
        }

        //************混凝土立方体试件*******************
        public static void TEXFIGCG(int KEYID, int NBAR, int IB, int IH)
        {
            // Draws a specimen outline IB by IH with both values printed as labels. It adds four
            // filled corner bars when NBAR is positive, blue marks laid out differently for KEYID
            // 307 and for all other KEYIDs, and width and height dimension lines, as one complete
            // picture followed by a line break.
            int M, M0, L, H, H0, H2;
            double DK, C, B1, B3, B4, B5, DL;
            FileStream FileStreamfig131new = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter StreamWriterfig131new = new StreamWriter(FileStreamfig131new, Encoding.GetEncoding("GB2312"));
            // The picture is a 120-unit square whose lower-left corner is (-10,-10), so
            // coordinates run from -10 to 110. That margin holds the labels and dimension lines
            // drawn at negative y.
            StreamWriterfig131new.WriteLine($"\\begin" + "{" + $"picture" + "}" + "(120,120)(-10,-10)");
            // M is the inset of the bar dots from the frame corners, and DK converts millimetres
            // to picture units. DK stays 0.1 for ordinary sizes, so 150 mm draws as 15 units.
            M = 5;
            DK = 0.1;
            if (IB < 1)
            {
                // With IB below 1, only the height sets the scale. IH=590 gives DK = 40/600 ≈
                // 0.067, so the height draws as about 39 units.
                if (IH > 400) { DK = 40.0 / (IH + 10); };
                // DK never exceeds 0.1 here, so DK times 0.000001 is below 1 and truncates to 0.
                // This places any bar dots exactly on the frame corners in this branch.
                M = (int)(DK * 0.000001);
            }
            else if (IB > 800 || IH > 800)
            {
                DL = IB;
                if (IH > IB) { DL = IH; }
                // The larger side sets the scale so the drawing stays inside the box. IB=1000 and
                // IH=600 give DK = 100/1100 ≈ 0.091, a 90 by 54 unit frame; sizes up to 800 keep
                // DK = 0.1.
                DK = 100.0 / (DL + 100);
            }
            B1 = DK * IB;
            C = DK * IH;
            // H0 is the bottom edge that centres the frame on y=50, and H2 is the horizontal
            // centre, half a width right of x=10, so the left edge sits near x=10. For IB=IH=150:
            // B1=C=15, H0=42, H2=17, H=15, L=15 and M0=7.
            H0 = (int)(50 - C / 2);
            H2 = (int)(10 + B1 / 2);//截取底边线终点在水平轴上的坐标  
            H = (int)C;
            L = (int)B1;
            M0 = L / 2;
            B3 = 0;
            //画实线框线
            StreamWriterfig131new.WriteLine($"\\thicklines");
            B4 = B1 - 2.0 * B3;
            B5 = C - 2.0 * B3;
            // The outline is four strokes round from the top-left corner: the top going right, the
            // right side down, the bottom going left, and the left side up.
            StreamWriterfig131new.WriteLine($"\\put({H2 - M0,4},{H0 + H,4})" + "{" + $"\\line(1,0)" + "{" + $"{L,3}" + "}" + "}" + "");
            StreamWriterfig131new.WriteLine($"\\put({H2 + M0,4},{H0 + H,4})" + "{" + $"\\line(0,-1)" + "{" + $"{H,3}" + "}" + "}" + "");
            StreamWriterfig131new.WriteLine($"\\put({H2 + M0,4},{H0,4})" + "{" + $"\\line(-1,0)" + "{" + $"{L,3}" + "}" + "}" + "");
            StreamWriterfig131new.WriteLine($"\\put({H2 - M0,4},{H0,4})" + "{" + $"\\line(0,1)" + "{" + $"{H,3}" + "}" + "}" + "");
            // The width value prints 10 left of the centre at y=0, and the height value prints 7
            // right of the frame at y=50.
            StreamWriterfig131new.WriteLine($"\\put({H2 - 10,4},{0})" + "{" + $"{IB,4}" + "}" + "");
            StreamWriterfig131new.WriteLine($"\\put({H2 + M0 + 7,4},{50})" + "{" + $"{IH,4}" + "}" + "");
            //画钢筋
            if (NBAR > 0)
            {
                // Bars are filled circles 4 units across, set M units in from each corner, two at
                // the bottom and two at the top.
                StreamWriterfig131new.WriteLine($"\\put({H2 - M0 + M,3},{H0 + M,3})" + "{" + $"\\circle" + "*" + "{" + $"{4}" + "}" + "}");
                StreamWriterfig131new.WriteLine($"\\put({H2 + M0 - M,3},{H0 + M,3})" + "{" + $"\\circle" + "*" + "{" + $"{4}" + "}" + "}");
                StreamWriterfig131new.WriteLine($"\\put({H2 - M0 + M,3},{H0 + H - M,3})" + "{" + $"\\circle" + "*" + "{" + $"{4}" + "}" + "}");
                StreamWriterfig131new.WriteLine($"\\put({H2 + M0 - M,3},{H0 + H - M,3})" + "{" + $"\\circle" + "*" + "{" + $"{4}" + "}" + "}");
            }
            //画不同点位的应变片
            if (KEYID == 307)
            {
                StreamWriterfig131new.WriteLine($"\\color{{blue}}");
                // KEYID 307 gets two segments 2 below the bottom face, each reaching from a bottom
                // corner to within 2 of the centre, which leaves a 4-unit gap. With M0=7 each
                // segment is 5 long.
                StreamWriterfig131new.WriteLine($"\\put({H2 - M0,4},{H0-2,4})" + "{" + $"\\line(1,0)" + "{" + $"{M0-2,3}" + "}" + "}" + "");
                StreamWriterfig131new.WriteLine($"\\put({H2 + M0,4},{H0-2,4})" + "{" + $"\\line(-1,0)" + "{" + $"{M0-2,3}" + "}" + "}" + "");
            }
            else
            {
                StreamWriterfig131new.WriteLine($"\\color{{blue}}");
                // Any other KEYID gets strips 2 above the top face and 2 below the bottom face.
                // Each starts 2 in from the left edge and is L-4 long, so both ends stop 2 short
                // of the corners.
                StreamWriterfig131new.WriteLine($"\\put({H2 - M0 + 2,4},{H0 + H + 2,4})" + "{" + $"\\line(1,0)" + "{" + $"{L-4,3}" + "}" + "}" + "");
                StreamWriterfig131new.WriteLine($"\\put({H2 - M0 + 2,4},{H0 - 2,4})" + "{" + $"\\line(1,0)" + "{" + $"{L - 4,3}" + "}" + "}" + "");
            }
            // Returns to black so the dimension lines below are not drawn in blue.
            StreamWriterfig131new.WriteLine($"\\color{{black}}");
            //画底边线
            StreamWriterfig131new.WriteLine($"\\thinlines");
            // Width dimension: a thin line at y=-5 running 5 past each edge, with 10-unit ticks
            // rising from y=-8 at both edges.
            StreamWriterfig131new.WriteLine($"\\put({H2 - M0 - 5,4 },{(-5),4})" + "{" + $"\\line(1,0)" + "{" + $"{L+10,3}" + "}" + "}" + "");
            StreamWriterfig131new.WriteLine($"\\put({H2 - M0,4 },{(-8),4})" + "{" + $"\\line(0,1)" + "{" + $"{10,3}" + "}" + "}" + "");
            StreamWriterfig131new.WriteLine($"\\put({H2 + M0,4 },{(-8),4})" + "{" + $"\\line(0,1)" + "{" + $"{10,3}" + "}" + "}" + "");
            // Height dimension: a vertical line at x=98 running 5 beyond the top and bottom faces,
            // with 28-unit ticks from x=75 at the bottom and top face heights.
            StreamWriterfig131new.WriteLine($"\\put({98,4 },{H0-5,4})" + "{" + $"\\line(0,1)" + "{" + $"{H+10,3}" + "}" + "}" + "");//画出高度的标注线
            StreamWriterfig131new.WriteLine($"\\put({75,4 },{H0,4})" + "{" + $"\\line(1,0)" + "{" + $"{28,3}" + "}" + "}" + "");//画出高度的标注水平线
            StreamWriterfig131new.WriteLine($"\\put({75,4 },{H0+H,4})" + "{" + $"\\line(1,0)" + "{" + $"{28,3}" + "}" + "}" + "");//画出高度的标注水平线
            StreamWriterfig131new.WriteLine($"\\end" + "{" + $"picture" + "}" + "");
            // After the picture, a control space and \\[9pt] force a line break with 9pt of extra
            // space, so following text or figures start on a new line.
            StreamWriterfig131new.WriteLine($"\\ \\\\[9pt]");
            StreamWriterfig131new.Close();
        }
        public static string Repeat(string s, int n)
        {
            // Joins n copies of s; n=0 gives an empty string, and a negative n makes
            // Enumerable.Repeat throw ArgumentOutOfRangeException. The header methods use it to
            // write 30 or 50 control spaces as fixed blank room.
            return string.Concat(Enumerable.Repeat(s, n));
        }

        //****************绘出棱柱体截面***********
        public static void TEXCPFIG(int IH, int JZS)
        {
            // Draws a circular section of diameter IH as a blue circle with a slightly smaller
            // black circle inside it. JZS 3 or 4 adds inner lines, and no other JZS value adds
            // any. A height dimension goes on the right.
            int L0, H0, H, IJK;
            double DK, B0;
            FileStream FileStreamfig131new = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter StreamWriterfig131new = new StreamWriter(FileStreamfig131new, Encoding.GetEncoding("GB2312"));
            StreamWriterfig131new.WriteLine($"\\begin" + "{" + $"picture" + "}" + "(120,120)(-10,-10)");
            DK = 0.1;
            // The scale depends only on IH, and the earlier 0.1 is always replaced. IH=400 gives
            // DK = 40/600 ≈ 0.067, B0 ≈ 26.7, L0=26, H0=13 and IJK=37, so the circle's bottom is
            // at y=37 and its centre at (50,50).
            DK = 40.0 / (IH + 200);
            B0 = DK * IH;
            L0 = (int)B0;
            H0 = (int)(B0 / 2);//半宽，上下对称
            IJK = 50 - L0 / 2;
            H = 50;
            //画实线框线
            StreamWriterfig131new.WriteLine($"\\thicklines");
            StreamWriterfig131new.WriteLine($"\\color{{blue}}");
            // \circle takes a diameter, and LaTeX draws the nearest size it has. The black circle,
            // L0-3 across, sits just inside the blue one.
            StreamWriterfig131new.WriteLine($"\\put({H,3},{IJK + H0,3})" + "{" + $"\\circle" + "{" + $"{L0,3}" + "}" + "}" + "");
            StreamWriterfig131new.WriteLine($"\\color{{black}}");
            StreamWriterfig131new.WriteLine($"\\put({H,3},{IJK + H0 ,3})" + "{" + $"\\circle" + "{" + $"{L0-3,3}" + "}" + "}" + "");
            //几种箍筋图形 3螺旋箍 4普通箍
            if (JZS == 3)
            {
                StreamWriterfig131new.WriteLine($"\\thicklines");
                // JZS 3 draws a cross through the centre: one horizontal and one vertical
                // diameter, each L0 long.
                StreamWriterfig131new.WriteLine($"\\put({H-H0,4},{IJK+H0,4})" + "{" + $"\\line(1,0)" + "{" + $"{L0,3}" + "}" + "}" + "");
                StreamWriterfig131new.WriteLine($"\\put({H,4},{IJK,4})" + "{" + $"\\line(0,1)" + "{" + $"{L0,3}" + "}" + "}" + "");
            }
            else if (JZS == 4)
            {
                StreamWriterfig131new.WriteLine($"\\thicklines");
                // JZS 4 draws two horizontal and two vertical lines, each 0.9 of the diameter
                // long, a quarter radius either side of the centre, all in integer arithmetic.
                // With H0=13 and L0=26, the horizontals sit at y=46 and y=53, start at x=39 and
                // run 23 long. The verticals sit at x=47 and x=53 and start at y=38.
                StreamWriterfig131new.WriteLine($"\\put({H - H0*9/10,4},{IJK + H0*3/4,4})" + "{" + $"\\line(1,0)" + "{" + $"{L0*9/10,3}" + "}" + "}" + "");
                StreamWriterfig131new.WriteLine($"\\put({H - H0*9/10,4},{IJK + H0*5/4,4})" + "{" + $"\\line(1,0)" + "{" + $"{L0*9/10,3}" + "}" + "}" + "");
                StreamWriterfig131new.WriteLine($"\\put({H-H0/4,4},{IJK + H0/4-2,4})" + "{" + $"\\line(0,1)" + "{" + $"{L0*9/10,3}" + "}" + "}" + "");
                StreamWriterfig131new.WriteLine($"\\put({H + H0/4,4},{IJK + H0/4-2,4})" + "{" + $"\\line(0,1)" + "{" + $"{L0*9/10,3}" + "}" + "}" + "");
            }            
            // The height label sits at x=100, level with the circle's centre. The dimension line
            // at x=98 extends 5 beyond the circle, with 18-unit ticks from x=90 at the circle's
            // bottom and top.
            StreamWriterfig131new.WriteLine($"\\put(100,{IJK + L0 / 2,5})" + "{" + $"{IH,4}" + "}" + "");
            StreamWriterfig131new.WriteLine($"\\put({98,4},{IJK - 5,4})" + "{" + $"\\line(0,1)" + "{" + $"{L0+10,3}" + "}" + "}" + "");
            StreamWriterfig131new.WriteLine($"\\put({90,4},{IJK,4})" + "{" + $"\\line(1,0)" + "{" + $"{18,3}" + "}" + "}" + "");
            StreamWriterfig131new.WriteLine($"\\put({90,4},{IJK+L0,4})" + "{" + $"\\line(1,0)" + "{" + $"{18,3}" + "}" + "}" + "");
            StreamWriterfig131new.WriteLine($"\\end" + "{" + $"picture" + "}" + "");
            StreamWriterfig131new.WriteLine($"\\ \\\\[9pt]");
            StreamWriterfig131new.Close();
        }

        //*******************绘出工字形截面********************
        public static void TEXFIGPC(int KEYID, int IB, int IH, int IBF, int IHF, int IHF2, double A1, int IAP,double ASB)
        //两种情况：上下翼缘等宽与混凝土截面、两者不等宽
        {
            // Draws a rectangle, or a section whose top flange is IBF wide when IBF exceeds the
            // web width IB. It adds bottom bars, top bars when ASB exceeds 0.1, coloured marks
            // chosen by KEYID, and width and height dimensions.
            int M, M1, M2, T_H, H0, H2, I2, L, L0, L1, LZ, IAPK;
            double DK, B0, B1, B2, C, H, DL, DKK;
            FileStream FileStreamfig131new = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter StreamWriterfig131new = new StreamWriter(FileStreamfig131new, Encoding.GetEncoding("GB2312"));
            StreamWriterfig131new.WriteLine($"\\begin" + "{" + $"picture" + "}" + "(120,120)(-10,-10)");
            M = 5;
            DK = 0.1;
            // DL is the largest of IB, IH and IBF+IB, and only a DL above 800 shrinks the scale
            // from 0.1. IB=300, IH=700 and IBF=600 give DL=900 and DK = 100/1200 ≈ 0.083.
            DL = IB;
            if (IH > DL)
            {
                DL = IH;
            }
            if (IBF + IB > DL)
            {
                DL = IBF + IB;
            }
            if (DL > 800)
            {
                DK = 100.0 / (DL + 300); DKK = DK * M;
            }
            B1 = DK * IB;
            //混凝土截面总高度，归到百分制
            C = DK * IH;
            B0 = DK * IBF;
            B2 = DK * IHF;
            H2 = (int)B2;//翼缘厚度
            M2 = (int)(DK * IHF2);
            // The flange depth drawn is the mean of the two scaled thicknesses. IHF=100 and
            // IHF2=120 at DK=0.1 give H2=10, M2=12 and T_H=11.
            T_H = (H2 + M2) / 2;
            // IAPK is IAP in picture units. KEYIDs 401 to 403 set their magenta dots this far
            // below the bottom face, and KEYIDs from 601 up raise their side strips by this much.
            IAPK = (int)(DK * IAP);
            H = 50;
            H0 = (int)(50 - C / 2);
            // Unlike H0, LZ is 50 less half the width, and the web is drawn from LZ-M1 to LZ+M1,
            // so it spans roughly x = 50-B1 to 50. With IB=200 at DK=0.1, LZ=40 and M1=10, so the
            // web runs from 30 to 50.
            LZ = (int)(50 - B1 / 2);
            I2 = (int)C;//高
            L1 = (int)B1;//直接取截面宽
            M1 = L1 / 2;//半宽
            //画实线框线
            StreamWriterfig131new.WriteLine($"\\thicklines");
            // An IBF no larger than IB draws a plain rectangle. A wider IBF draws an eight-stroke
            // outline with the flange overhanging the web equally on both sides.
            if (IBF <= IB)
            {
                StreamWriterfig131new.WriteLine($"\\put({LZ - M1,4},{H0 + I2,4})" + "{" + $"\\line(1,0)" + "{" + $"{L1,3}" + "}" + "}" + "");
                StreamWriterfig131new.WriteLine($"\\put({LZ + M1,4},{H0 + I2,4})" + "{" + $"\\line(0,-1)" + "{" + $"{I2,3}" + "}" + "}" + "");
                StreamWriterfig131new.WriteLine($"\\put({LZ + M1,4},{H0,4})" + "{" + $"\\line(-1,0)" + "{" + $"{L1,3}" + "}" + "}" + "");
                StreamWriterfig131new.WriteLine($"\\put({LZ - M1,4},{H0,4})" + "{" + $"\\line(0,1)" + "{" + $"{I2,3}" + "}" + "}" + "");
            }
            else
            {
                L = (int)B0;
                L0 = L / 2;
                StreamWriterfig131new.WriteLine($"\\put({LZ - L0,4},{H0 + I2,4})" + "{" + $"\\line(1,0)" + "{" + $"{L,3}" + "}" + "}" + "");
                // The outline runs clockwise from the flange's top-left corner: across the top,
                // down T_H, in to the web, down to the bottom, across the bottom, up the other web
                // side, out along the flange underside, and up to the start. For IBF=400 and
                // IB=200 at DK=0.1, the flange spans x 20 to 60 and the web 30 to 50.
                StreamWriterfig131new.WriteLine($"\\put({LZ + L0,4},{H0 + I2,4})" + "{" + $"\\line(0,-1)" + "{" + $"{T_H,3}" + "}" + "}" + "");
                StreamWriterfig131new.WriteLine($"\\put({LZ + L0,4},{H0 + I2 - T_H,4})" + "{" + $"\\line(-1,0)" + "{" + $"{L0-M1,3}" + "}" + "}" + "");
                StreamWriterfig131new.WriteLine($"\\put({LZ + M1,4},{H0 + I2 - T_H,4})" + "{" + $"\\line(0,-1)" + "{" + $"{I2-T_H,3}" + "}" + "}" + "");
                StreamWriterfig131new.WriteLine($"\\put({LZ + M1,4},{H0,4})" + "{" + $"\\line(-1,0)" + "{" + $"{L1,3}" + "}" + "}" + "");
                StreamWriterfig131new.WriteLine($"\\put({LZ - M1,4},{H0,4})" + "{" + $"\\line(0, 1)" + "{" + $"{I2-T_H,3}" + "}" + "}" + "");
                StreamWriterfig131new.WriteLine($"\\put({LZ - M1,4},{H0 + I2 - T_H,4})" + "{" + $"\\line(-1,0)" + "{" + $"{L0-M1,3}" + "}" + "}" + "");
                StreamWriterfig131new.WriteLine($"\\put({LZ - L0,4},{H0 + I2 - T_H,4})" + "{" + $"\\line(0, 1)" + "{" + $"{T_H,3}" + "}" + "}" + "");
            }
            //加钢筋   
            StreamWriterfig131new.WriteLine($"\\put({LZ - M1 + M,3},{H0 + M,3})" + "{" + $"\\circle" + "*" + "{" + $"{4}" + "}" + "}");
            // The two bottom bars are always drawn, M=5 in from the web's lower corners. The top
            // pair appears only when ASB exceeds 0.1.
            StreamWriterfig131new.WriteLine($"\\put({LZ + M1 - M,3},{H0 + M,3})" + "{" + $"\\circle" + "*" + "{" + $"{4}" + "}" + "}");
            if (ASB > 0.1)
            {
                StreamWriterfig131new.WriteLine($"\\put({LZ - M1 + M,3},{H0 + I2 - M,3})" + "{" + $"\\circle" + "*" + "{" + $"{4}" + "}" + "}");
                StreamWriterfig131new.WriteLine($"\\put({LZ + M1 - M,3},{H0 + I2 - M,3})" + "{" + $"\\circle" + "*" + "{" + $"{4}" + "}" + "}");
            }

            // KEYIDs 401 to 403 take this branch; every other KEYID, 413 and 601 up included,
            // runs the else chain.
            if (KEYID >= 401 && KEYID < 404)
            {
                StreamWriterfig131new.WriteLine($"\\color{{magenta}}");
                // The magenta dots sit M outside each web side and IAPK below the bottom face.
                StreamWriterfig131new.WriteLine($"\\put({LZ - M1 - M,3},{H0 - IAPK,3})" + "{" + $"\\circle" + "*" + "{" + $"{4}" + "}" + "}");
                StreamWriterfig131new.WriteLine($"\\put({LZ + M1 + M,3},{H0 - IAPK,3})" + "{" + $"\\circle" + "*" + "{" + $"{4}" + "}" + "}");
            }
            else
            {
                if (KEYID == 413)
                {
                    StreamWriterfig131new.WriteLine("\\color{blue}");
                    // KEYID 413 draws blue brackets 2 outside the web's two lower corners. Each
                    // bracket is a vertical and a horizontal arm, both 10 units long.
                    StreamWriterfig131new.WriteLine($"\\put({LZ - M1-2,4},{H0 - 2,4})" + "{" + "\\line(0,1)" + "{" + $"{10,3}" + "}" + "}");
                    StreamWriterfig131new.WriteLine($"\\put({LZ - M1-2,4},{H0 - 2,4})" + "{" + "\\line(1,0)" + "{" + $"{10,3}" + "}" + "}");
                    StreamWriterfig131new.WriteLine($"\\put({LZ + M1+2,4},{H0 - 2,4})" + "{" + "\\line(0,1)" + "{" + $"{10,3}" + "}" + "}");
                    StreamWriterfig131new.WriteLine($"\\put({LZ + M1 +2,4},{H0 - 2,4})" + "{" + "\\line(-1,0)" + "{" + $"{10,3}" + "}" + "}");
                }
                else
                {
                    if ((KEYID >= 201 && KEYID <= 202) || (KEYID >= 301))
                    {
                        StreamWriterfig131new.WriteLine($"\\color{{magenta}}");
                        {
                            // Only 201, 202 and 301 get the strip 2 units below the bottom face.
                            // KEYIDs from 601 up get the strips of the else branch, and the other
                            // KEYIDs reaching here from 302 up only switch the colour.
                            if ((KEYID >= 201 && KEYID <= 202) || (KEYID == 301))
                            {
                                //下横线
                                StreamWriterfig131new.WriteLine($"\\put({LZ - M1,4},{H0 - 2,4})" + "{" + $"\\line(1,0)" + "{" + $"{L1,3}" + "}" + "}" + "");
                                {
                                    // IAP is an int, so this comparison holds for any IAP of 1 or
                                    // more. Only then is the second strip drawn 2 above the top
                                    // face.
                                    if (IAP > 0.010)
                                    {
                                        //上横线
                                        StreamWriterfig131new.WriteLine($"\\put({LZ - M1,4},{H0 + I2 + 2,4})" + "{" + $"\\line(1,0)" + "{" + $"{L1,3}" + "}" + "}" + "");
                                    }
                                }
                            }
                            else if (KEYID >= 601)
                            {
                                // KEYIDs from 601 up get a bottom strip 2 below the web and 2 past
                                // each side, plus side strips rising IAPK+2 from it. With IAPK=30
                                // the side strips end 30 above the bottom face.
                                StreamWriterfig131new.WriteLine($"\\put({LZ - M1-2,4},{H0 - 2,4})" + "{" + "\\line(1,0)" + "{" + $"{L1 + 4,3}" + "}" + "}");
                                StreamWriterfig131new.WriteLine($"\\put({LZ - M1-2,4},{H0 - 2,4})" + "{" + "\\line(0,1)" + "{" + $"{IAPK + 2,3}" + "}" + "}");
                                StreamWriterfig131new.WriteLine($"\\put({LZ + M1+2,4},{H0 - 2,4})" + "{" + "\\line(0,1)" + "{" + $"{IAPK + 2,3}" + "}" + "}");
                            }
                        }
                    }
                }
            }
            // Back to black for the labels: the width below the web at y=-4, and the height at
            // (75,50).
            StreamWriterfig131new.WriteLine($"\\color{{black}}");
            StreamWriterfig131new.WriteLine($"\\put({LZ - 10,4},-4)" + "{" + $"{IB,4}" + "}" + "");
            StreamWriterfig131new.WriteLine($"\\put({75},{50})" + "{" + $"{IH,4}" + "}" + "");
            //下右各量纲线
            StreamWriterfig131new.WriteLine($"\\thinlines");
            // Width dimension at y=-5 with ticks at the web edges, then a height dimension at x=98
            // running 5 beyond the top and bottom faces, with ticks from x=75.
            StreamWriterfig131new.WriteLine($"\\put({LZ - M1 - 5,4},{-5,4})" + "{" + $"\\line(1,0)" + "{" + $"{L1 + 10,3}" + "}" + "}" + "");
            StreamWriterfig131new.WriteLine($"\\put({LZ - M1,4},{-8,4})" + "{" + $"\\line(0,1)" + "{" + $"{10,3}" + "}" + "}" + "");
            StreamWriterfig131new.WriteLine($"\\put({LZ + M1,4},{-8,4})" + "{" + $"\\line(0,1)" + "{" + $"{10,3}" + "}" + "}" + "");
            StreamWriterfig131new.WriteLine($"\\put({98,4},{H0 - 5,4})" + "{" + $"\\line(0,1)" + "{" + $"{I2 + 10,3}" + "}" + "}" + "");
            StreamWriterfig131new.WriteLine($"\\put({75,4},{H0,4})" + "{" + $"\\line(1,0)" + "{" + $"{28,3}" + "}" + "}" + "");
            StreamWriterfig131new.WriteLine($"\\put({75,4},{H0 + I2,4})" + "{" + $"\\line(1,0)" + "{" + $"{28,3}" + "}" + "}" + "");
            StreamWriterfig131new.WriteLine($"\\thicklines");
            StreamWriterfig131new.WriteLine($"\\end" + "{" + $"picture" + "}" + "");
            StreamWriterfig131new.WriteLine($"\\ \\\\[9pt]");
            StreamWriterfig131new.Close();
        }

        //*******************绘出矩形及T形截面********************
        public static void TEXFIG13(int KEYID, int KZY, int NBAR, int IB, int IH, int IHSP, int IB2, int IT, int KTYPE)
        {
            // Draws a rectangular, round or T-shaped section depending on IB and KEYID. It adds
            // blue or magenta strips placed by KEYID, KZY and KTYPE, bars chosen by NBAR, and
            // dimension labels. For KEYID 106 or 107 with IT above zero, it hands the upper
            // outline to TEXTSHAPE partway through the picture.
            int M, L, L0, L2, H, H1, HT, H0, LZ, ITK;
            float DK, DL, B1, C, B2, B3, B4;
            string STRY9 = StaticParameter.NMGA;
            FileStream FileStreamfig13 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter StreamWriterfig13 = new StreamWriter(FileStreamfig13, Encoding.GetEncoding("GB2312"));
            StreamWriterfig13.WriteLine($"\\begin" + "{" + $"picture" + "}" + "(120,120)(-10,-10)");
            M = 5;
            DK = 0.1f;
            // HT feeds only the choice of scale. KEYID 103 adds 150 to it, so that section is
            // drawn smaller than its size alone would make it.
            HT = IH;
            if (KEYID == 103)
            {
                HT = IH + 150;
            }
            // An IB below 1 gives a round section of diameter IH. A height over 400 then scales by
            // HT, so IH=600 (KEYID other than 103) gives DK = 40/800 = 0.05.
            if (IB < 1)
            {
                DK = 0.1f;
                if (IH > 400) { DK = 40.0f / (HT + 200); }
            }
            else if (IB > 800 || HT > 800)
            {
                // When either size is large, IB sets the scale unless IH exceeds 400; then HT sets
                // it even if IB is larger. IB=1000 and IH=300 give DK = 100/1300 ≈ 0.077.
                DL = IB;
                if (IH > 400) { DL = HT; }
                DK = 100.0f / (DL + 300);
            }
            B1 = DK * IB;
            C = DK * IH;
            L = (int)B1;//截面宽
            H = (int)C;//截面高
            L0 = (int)(B1 / 2);//半宽
            H1 = (int)(C / 2);//半高
            B2 = DK * IHSP;
            // From here IHSP holds the scaled depth in picture units, not millimetres. Every later
            // use of it, including the band depth and the strip heights, depends on this.
            IHSP = (int)B2;
            B3 = DK * IB2;
            // L2 is half of the scaled IB2 and sets the width of the lower part in the 106 and 107
            // figures. ITK below is IT converted the same way.
            L2 = (int)(B3 / 2);//下部半宽
            H0 = (int)(50 - C / 2);
            LZ = (int)(50 - B1 / 2);
            B4 = DK * IT;
            ITK = (int)B4;
            //画实线框线
            StreamWriterfig13.WriteLine($"\\thicklines");
            if (IB < 1)
            {
                // For a round section, IB below 1 makes B1 under 0.1, so LZ is 50 and L0 is 0. The
                // filled circle of diameter H is centred at (50, H0+H1), about 50, and its size is
                // printed in magenta at y=70.
                StreamWriterfig13.WriteLine($"\\put({LZ,3},{H0 + H1,3})" + "{" + $"\\circle*" + "{" + $"{H,3}" + "}" + "}");
                StreamWriterfig13.WriteLine($"\\color{{magenta}}");
                StreamWriterfig13.WriteLine($"\\put({LZ + L0,4},70)" + "{" + $"{IH,4}" + "}");
            }
            else
            {
                // These six KEYIDs draw a plain rectangle, clockwise from the top-left corner.
                if (KEYID == 407 || KEYID == 408 || KEYID == 505 || KEYID == 506 || KEYID == 603 || KEYID == 604)
                {
                    StreamWriterfig13.WriteLine($"\\put({LZ - L0,4},{H0 + H,4})" + "{" + $"\\line(1,0)" + "{" + $"{L,3}" + "}" + "}");
                    StreamWriterfig13.WriteLine($"\\put({LZ + L0,4},{H0 + H,4})" + "{" + $"\\line(0,-1)" + "{" + $"{H,3}" + "}" + "}");
                    StreamWriterfig13.WriteLine($"\\put({LZ + L0,4},{H0,4})" + "{" + $"\\line(-1,0)" + "{" + $"{L,3}" + "}" + "}");
                    StreamWriterfig13.WriteLine($"\\put({LZ - L0,4},{H0,4})" + "{" + $"\\line(0,1)" + "{" + $"{H,3}" + "}" + "}");
                }
                else
                {
                    if (KEYID == 106 || KEYID == 107)
                    {
                        // With IT zero, the top band is a rectangle IHSP deep across the full
                        // width. With IT positive, an eight-point outline adds a 20-unit overhang,
                        // ITK deep, on each side.
                        if (IT == 0)
                        {
                            StreamWriterfig13.WriteLine($"\\put({LZ - L0,4},{H0 + H,4})" + "{" + $"\\line(1,0)" + "{" + $"{L,3}" + "}" + "}");
                            StreamWriterfig13.WriteLine($"\\put({LZ + L0,4},{H0 + H,4})" + "{" + $"\\line(0,-1)" + "{" + $"{IHSP,3}" + "}" + "}");
                            StreamWriterfig13.WriteLine($"\\put({LZ + L0,4},{H0 + H - IHSP,4})" + "{" + $"\\line(-1,0)" + "{" + $"{L,3}" + "}" + "}");
                            StreamWriterfig13.WriteLine($"\\put({LZ - L0,4},{H0 + H - IHSP,4})" + "{" + $"\\line(0,1)" + "{" + $"{IHSP,3}" + "}" + "}");
                        }
                        else if (IT > 0)
                        {
                            // The arrays hold points 1 to 8, with index 0 unused, because
                            // TEXTSHAPE reads indexes 1 to 8. The points run from the band's
                            // lower-left corner to the right, up to the overhang, out 20, up to
                            // the top, across to 20 past the left side, down, and back in.
                            int[] LPX = new int[9];
                            int[] LPY = new int[9];
                            LPX[1] = LZ - L0;
                            LPY[1] = H0 + H - IHSP;
                            LPX[2] = LZ + L0;
                            LPY[2] = LPY[1];
                            LPX[3] = LPX[2];
                            LPY[3] = H0 + H - ITK;
                            LPX[4] = LPX[3] + 20;
                            LPY[4] = LPY[3];
                            LPX[5] = LPX[4];
                            LPY[5] = H0 + H;
                            LPX[6] = LPX[1] - 20;
                            LPY[6] = LPY[5];
                            LPX[7] = LPX[6];
                            LPY[7] = LPY[4];
                            LPX[8] = LPX[1];
                            LPY[8] = LPY[7];
                            // TEXTSHAPE opens temp9.tex itself, so this writer is closed first to
                            // flush its text and release the file. A second open for writing would
                            // fail while a stream built this way stayed open. Afterwards the file
                            // is reopened in append mode to continue the same picture.
                            StreamWriterfig13.Close();
                            TEXTSHAPE(LPX, LPY);
                            FileStreamfig13 = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
                            StreamWriterfig13 = new StreamWriter(FileStreamfig13, Encoding.GetEncoding("GB2312"));
                        }
                        // The lower part is IB2 wide and H-ITK deep. Two ledges at depth ITK join
                        // the band's sides out to the lower part's sides, then its right side,
                        // bottom and left side are drawn. With IT zero, ITK is 0 and this part
                        // spans the full height.
                        StreamWriterfig13.WriteLine($"\\put({LZ - L2,4},{H0 + H - ITK,4})" + "{" + $"\\line(1,0)" + "{" + $"{L2 - L0,3}" + "}" + "}");
                        StreamWriterfig13.WriteLine($"\\put({LZ + L0,4},{H0 + H - ITK,4})" + "{" + $"\\line(1,0)" + "{" + $"{L2 - L0,3}" + "}" + "}");
                        StreamWriterfig13.WriteLine($"\\put({LZ + L2,4},{H0 + H - ITK,4})" + "{" + $"\\line(0,-1)" + "{" + $"{H - ITK,3}" + "}" + "}");
                        StreamWriterfig13.WriteLine($"\\put({LZ + L2,4},{H0,4})" + "{" + $"\\line(-1,0)" + "{" + $"{L2 + L2,3}" + "}" + "}");
                        StreamWriterfig13.WriteLine($"\\put({LZ - L2,4},{H0,4})" + "{" + $"\\line(0,1)" + "{" + $"{H - ITK,3}" + "}" + "}");
                    }
                    else if (KEYID == 103)
                    {
                        // KEYID 103 is a plain rectangle, drawn smaller because of the HT scale
                        // above.
                        StreamWriterfig13.WriteLine($"\\put({LZ - L0,4},{H0 + H,4})" + "{" + $"\\line(1,0)" + "{" + $"{L,3}" + "}" + "}");
                        StreamWriterfig13.WriteLine($"\\put({LZ + L0,4},{H0 + H,4})" + "{" + $"\\line(0,-1)" + "{" + $"{H,3}" + "}" + "}");
                        StreamWriterfig13.WriteLine($"\\put({LZ + L0,4},{H0,4})" + "{" + $"\\line(-1,0)" + "{" + $"{L,3}" + "}" + "}");
                        StreamWriterfig13.WriteLine($"\\put({LZ - L0,4},{H0,4})" + "{" + $"\\line(0,1)" + "{" + $"{H,3}" + "}" + "}");
                    }
                    else if (KEYID == 104 || KEYID == 105)
                    {
                        // KEYIDs 104 and 105 draw the top band IHSP deep, then the rest of the
                        // section as a second rectangle sharing the band's lower edge.
                        StreamWriterfig13.WriteLine($"\\put({LZ - L0,4},{H0 + H,4})" + "{" + $"\\line(1,0)" + "{" + $"{L,3}" + "}" + "}");
                        StreamWriterfig13.WriteLine($"\\put({LZ + L0,4},{H0 + H,4})" + "{" + $"\\line(0,-1)" + "{" + $"{IHSP,3}" + "}" + "}");
                        StreamWriterfig13.WriteLine($"\\put({LZ + L0,4},{H0 + H - IHSP,4})" + "{" + $"\\line(-1,0)" + "{" + $"{L,3}" + "}" + "}");
                        StreamWriterfig13.WriteLine($"\\put({LZ - L0,4},{H0 + H - IHSP,4})" + "{" + $"\\line(0, 1)" + "{" + $"{IHSP,3}" + "}" + "}");
                        StreamWriterfig13.WriteLine($"\\put({LZ - L0,4},{H0 + H - IHSP,4})" + "{" + $"\\line(1,0)" + "{" + $"{L,3}" + "}" + "}");
                        StreamWriterfig13.WriteLine($"\\put({LZ + L0,4},{H0 + H - IHSP,4})" + "{" + $"\\line(0,-1)" + "{" + $"{H - IHSP,3}" + "}" + "}");
                        StreamWriterfig13.WriteLine($"\\put({LZ + L0,4},{H0,4})" + "{" + $"\\line(-1,0)" + "{" + $"{L,3}" + "}" + "}");
                        StreamWriterfig13.WriteLine($"\\put({LZ - L0,4},{H0,4})" + "{" + $"\\line(0,1)" + "{" + $"{H - IHSP,3}" + "}" + "}");
                    }
                }
                if (KEYID < 407)
                {
                    StreamWriterfig13.WriteLine($"\\color{{blue}}");
                    if (KEYID == 106 || KEYID == 107)
                    {
                        StreamWriterfig13.WriteLine($"\\put({LZ - L0 - 3,4},{H0 + 3,4})" + "{" + $"\\line(0,1)" + "{" + $"{H + 4,3}" + "}" + "}");
                        StreamWriterfig13.WriteLine($"\\put({LZ + L0 + 3,4},{H0 + 3,4})" + "{" + $"\\line(0,1)" + "{" + $"{H + 4,3}" + "}" + "}");
                        StreamWriterfig13.WriteLine($"\\put({LZ - L0 - 3,4},{H0 + 3,4})" + "{" + $"\\line(1,0)" + "{" + $"{L + 6,3}" + "}" + "}");
                        StreamWriterfig13.WriteLine($"\\put({LZ - L0 - 6,4},{H0 + H + 3,4})" + "{" + $"\\line(1,0)" + "{" + $"{L + 12,3}" + "}" + "}");
                    }
                    else
                    {
                        StreamWriterfig13.WriteLine($"\\put({LZ - L0 - 2,4},{H0 - 2,4})" + "{" + $"\\line(0,1)" + "{" + $"{H + 2,3}" + "}" + "}");
                        StreamWriterfig13.WriteLine($"\\put({LZ + L0 + 2,4},{H0 - 2,4})" + "{" + $"\\line(0,1)" + "{" + $"{H + 2,3}" + "}" + "}");
                        StreamWriterfig13.WriteLine($"\\put({LZ - L0 - 2,4},{H0 - 2,4})" + "{" + $"\\line(1,0)" + "{" + $"{L + 4,3}" + "}" + "}");
                    }
                }
                // KEYID 103 adds the literal text h01 in black at (75,50), then goes back to blue
                // for the bars.
                if (KEYID == 103)
                {
                    StreamWriterfig13.WriteLine($"\\color{{black}}");
                    StreamWriterfig13.WriteLine($"\\put(75,50)" + "{h01}");
                    StreamWriterfig13.WriteLine($"\\color{{blue}}");
                }
                // From 407 up, the colour is blue for 407 and 408 and magenta for 505, 506, 603
                // and 604. It is left unchanged for any other KEYID in this range.
                if (KEYID >= 407)
                {
                    if (KEYID == 407 || KEYID == 408)
                    {
                        StreamWriterfig13.WriteLine($"\\color{{blue}}");
                    }
                    if (KEYID == 505 || KEYID == 506 || KEYID == 603 || KEYID == 604)
                    {
                        StreamWriterfig13.WriteLine($"\\color{{magenta}}");
                    }
                    if (KEYID == 603 || KEYID == 604)
                    {
                        // KEYIDs 603 and 604 get a bottom strip 2 below the section and 2 past
                        // each side, with side strips rising to IHSP above the bottom face. KZY 1
                        // extends the side strips 2 further and closes them with a top line,
                        // making a loop IHSP+4 high.
                        StreamWriterfig13.WriteLine($"\\put({LZ - L0 - 2,4},{H0 - 2,4})" + "{" + $"\\line(1,0)" + "{" + $"{L + 4,3}" + "}" + "}");
                        if (KZY == 1)
                        {
                            StreamWriterfig13.WriteLine($"\\put({LZ - L0 - 2,4},{H0 - 2,4})" + "{" + $"\\line(0,1)" + "{" + $"{IHSP + 4,3}" + "}" + "}");
                            StreamWriterfig13.WriteLine($"\\put({LZ + L0 + 2,4},{H0 - 2,4})" + "{" + $"\\line(0,1)" + "{" + $"{IHSP + 4,3}" + "}" + "}");
                            StreamWriterfig13.WriteLine($"\\put({LZ - L0 - 2,4},{H0 + IHSP + 2,4})" + "{" + $"\\line(1,0)" + "{" + $"{L + 4,3}" + "}" + "}");
                        }
                        else
                        {
                            StreamWriterfig13.WriteLine($"\\put({LZ - L0 - 2,4},{H0 - 2,4})" + "{" + $"\\line(0,1)" + "{" + $"{IHSP + 2,3}" + "}" + "}");
                            StreamWriterfig13.WriteLine($"\\put({LZ + L0 + 2,4},{H0 - 2,4})" + "{" + $"\\line(0,1)" + "{" + $"{IHSP + 2,3}" + "}" + "}");
                        }
                    }
                    else
                    {
                        // Other KEYIDs from 407 up get side strips 2 outside each side, rising
                        // IHSP from the bottom face. For 407, the strips also reach down to 2
                        // below the bottom with a bottom line, and KTYPE 1 closes the loop 2 above
                        // the top face.
                        StreamWriterfig13.WriteLine($"\\put({LZ - L0 - 2,4},{H0,4})" + "{" + $"\\line(0,1)" + "{" + $"{IHSP,3}" + "}" + "}");
                        StreamWriterfig13.WriteLine($"\\put({LZ + L0 + 2,4},{H0,4})" + "{" + $"\\line(0,1)" + "{" + $"{IHSP,3}" + "}" + "}");
                        if (KEYID == 407)
                        {
                            StreamWriterfig13.WriteLine($"\\put({LZ - L0 - 2,4},{H0 - 2,4})" + "{" + $"\\line(0,1)" + "{" + $"{IHSP + 2,3}" + "}" + "}");
                            StreamWriterfig13.WriteLine($"\\put({LZ + L0 + 2,4},{H0 - 2,4})" + "{" + $"\\line(0,1)" + "{" + $"{IHSP + 2,3}" + "}" + "}");
                            StreamWriterfig13.WriteLine($"\\put({LZ - L0 - 2,4},{H0 - 2,4})" + "{" + $"\\line(1,0)" + "{" + $"{L + 4,3}" + "}" + "}");
                            if (KTYPE == 1)
                            {
                                StreamWriterfig13.WriteLine($"\\put({LZ - L0 - 2,4},{H0 + H + 2,4})" + "{" + $"\\line(1,0)" + "{" + $"{L + 4,3}" + "}" + "}");
                            }
                        }
                    }
                }
                //画钢筋
                if (NBAR >= 2)
                {
                    // NBAR of 2 or more puts two bottom dots M=5 in from the lower corners, and 4
                    // or more adds two at the top. Round sections never reach this code.
                    if (KEYID == 106 || KEYID == 107)
                    {
                        StreamWriterfig13.WriteLine($"\\put({LZ - L0 + M,3},{H0 + M,3})" + "{" + $"\\circle*" + "{4}" + "}");
                        StreamWriterfig13.WriteLine($"\\put({LZ + L0 - M,3},{H0 + M,3})" + "{" + $"\\circle*" + "{4}" + "}");
                    }
                    else
                    {
                        StreamWriterfig13.WriteLine($"\\put({LZ - L0 + M,3},{H0 + M,3})" + "{" + $"\\circle*" + "{4}" + "}");
                        StreamWriterfig13.WriteLine($"\\put({LZ + L0 - M,3},{H0 + M,3})" + "{" + $"\\circle*" + "{4}" + "}");
                    }
                }
                if (NBAR >= 4)
                {
                    StreamWriterfig13.WriteLine($"\\put({LZ - L0 + M,3},{H0 + H - M,3})" + "{" + $"\\circle*" + "{4}" + "}");
                    StreamWriterfig13.WriteLine($"\\put({LZ + L0 - M,3},{H0 + H - M,3})" + "{" + $"\\circle*" + "{4}" + "}");
                }
            }
            // Labels: the height at (75,40), and either the width alone at y=-4 or, for 106 and
            // 107, the band width IB at y=2 and the lower width IB2 at y=-8.
            StreamWriterfig13.WriteLine($"\\color{{black}}");
            StreamWriterfig13.WriteLine($"\\put(75,40)" + "{" + $"{IH,4}" + "}");
            if (KEYID == 106 || KEYID == 107)
            {
                StreamWriterfig13.WriteLine($"\\put({LZ - 10,4}, 2)" + "{" + $"{IB,4}" + "}");
                StreamWriterfig13.WriteLine($"\\put({LZ - 10,4},-8)" + "{" + $"{IB2,4}" + "}");
            }
            else
            {
                StreamWriterfig13.WriteLine($"\\put({LZ - 10,4},-4)" + "{" + $"{IB,4}" + "}");
            }
            //画底边线
            StreamWriterfig13.WriteLine($"\\thinlines");
            // 106 and 107 get two width dimensions, the band's at y=1 and the lower part's at
            // y=-9, each with 10-unit ticks at its edges. Other KEYIDs get one width dimension at
            // y=-5.
            if (KEYID == 106 || KEYID == 107)
            {
                StreamWriterfig13.WriteLine($"\\put({LZ - L0 - 5,4},{1,4})" + "{" + $"\\line(1,0)" + "{" + $"{L + 10,3}" + "}" + "}");
                StreamWriterfig13.WriteLine($"\\put({LZ - L0,4},{-2,4})" + "{" + $"\\line(0,1)" + "{" + $"{10,3}" + "}" + "}");
                StreamWriterfig13.WriteLine($"\\put({LZ + L0,4},{-2,4})" + "{" + $"\\line(0,1)" + "{" + $"{10,3}" + "}" + "}");
                StreamWriterfig13.WriteLine($"\\put({LZ - L2 - 5,4},{-9,4})" + "{" + $"\\line(1,0)" + "{" + $"{L2 + L2 + 10,3}" + "}" + "}");
                StreamWriterfig13.WriteLine($"\\put({LZ - L2,4},{-13,4})" + "{" + $"\\line(0,1)" + "{" + $"{10,3}" + "}" + "}");
                StreamWriterfig13.WriteLine($"\\put({LZ + L2,4},{-13,4})" + "{" + $"\\line(0,1)" + "{" + $"{10,3}" + "}" + "}");
            }
            else
            {
                StreamWriterfig13.WriteLine($"\\put({LZ - L0 - 5,4},{-5,4})" + "{" + $"\\line(1,0)" + "{" + $"{L + 10,3}" + "}" + "}");
                StreamWriterfig13.WriteLine($"\\put({LZ - L0,4},{-8,4})" + "{" + $"\\line(0,1)" + "{" + $"{10,3}" + "}" + "}");
                StreamWriterfig13.WriteLine($"\\put({LZ + L0,4},{-8,4})" + "{" + $"\\line(0,1)" + "{" + $"{10,3}" + "}" + "}");
            }
            // Height dimension at x=98 running 5 beyond the bottom and top faces, with 28-unit
            // ticks from x=75.
            StreamWriterfig13.WriteLine($"\\put({98,4},{H0 - 5,4})" + "{" + $"\\line(0,1)" + "{" + $"{H + 10,3}" + "}" + "}");
            StreamWriterfig13.WriteLine($"\\put({75,4},{H0,4})" + "{" + $"\\line(1,0)" + "{" + $"{28,3}" + "}" + "}");
            StreamWriterfig13.WriteLine($"\\put({75,4},{H0 + H,4})" + "{" + $"\\line(1,0)" + "{" + $"{28,3}" + "}" + "}");
            StreamWriterfig13.WriteLine($"\\end" + "{" + $"picture" + "}" + "");
            StreamWriterfig13.WriteLine($"\\ \\\\[9pt]");
            StreamWriterfig13.Close();
        }

        // 文本文件头
        public static void TEXHEAD2(int IYEAR, int MONTH, int IDAY, int KEYID, string NMGJ, string FTITLE)
        {
            string STRY9 = StaticParameter.NMGA;
            // FileMode.Create truncates or creates temp9.tex, so this must run before any figure
            // method; otherwise their appended pictures would be erased. The text written here
            // starts the document that the figure methods add to.
            FileStream FileStreamhead2 = new FileStream("temp9.tex", FileMode.Create, FileAccess.Write);
            StreamWriter StreamWriterhead2 = new StreamWriter(FileStreamhead2, Encoding.GetEncoding("GB2312"));
            // The first line is a TeX comment and does not affect typesetting. The preamble sets
            // an A4 page with a 170 by 275 mm text block, Times as the roman font, and ctex for
            // Chinese. It puts all math in display style and loads graphpap and xcolor for the
            // pictures and colours.
            StreamWriterhead2.WriteLine("% !Mode:: \"TeX:ACP:Hard\"");
            StreamWriterhead2.WriteLine($"\\documentclass" + "{" + $"article" + "}" + "");
            StreamWriterhead2.WriteLine($"\\usepackage[paperwidth={210}mm,paperheight={297}mm,text=" + "{" + $"{170}mm,{275}mm" + "}" + ",left=25.0mm,top=20pt" + "]" + "{" + $"geometry" + "}");
            StreamWriterhead2.WriteLine($"\\renewcommand" + "{" + $"\\rmdefault" + "}" + "" + "{" + $"ptm" + "}");
            StreamWriterhead2.WriteLine($"\\usepackage" + "[" + $"space,fntef" + "]" + "" + "{" + $"ctex" + "}");
            StreamWriterhead2.WriteLine($"\\everymath" + "{" + $"\\displaystyle" + "}" + "");
            StreamWriterhead2.WriteLine($"\\usepackage" + "{" + $"graphpap,xcolor" + "}" + "");
            StreamWriterhead2.WriteLine($"\\begin" + "{" + $"document" + "}" + "");
            StreamWriterhead2.WriteLine($"\\begin" + "{" + $"flushright" + "}" + "");
            StreamWriterhead2.WriteLine($"" + "{" + $"混凝土结构加固软件SCS计算书" + "}" + "" + $"\\\\[1pt]");
            // The file-name line prints the string that Rallaren0.FMNMGA returns for KEYID, 2 and
            // NMGJ, right-aligned above the title.
            string tmp = Rallaren0.FMNMGA(KEYID, 2, NMGJ);
            StreamWriterhead2.WriteLine($" {{文件名：{tmp,1}}}" + $"\\\\");
            StreamWriterhead2.WriteLine($"\\end" + "{" + $"flushright" + "}" + "");
            StreamWriterhead2.WriteLine($"\\large \\kaishu");
            // The title is set large in kaishu, then the body switches to size 5 songti. The run
            // of spaces inside the title braces collapses to a single space in TeX.
            StreamWriterhead2.WriteLine($"{{{FTITLE}                                      }}" + $"\\\\");
            StreamWriterhead2.WriteLine($"\\zihao" + "{" + $"5" + "}" + " \\songti");
            StreamWriterhead2.WriteLine($"一、工程信息" + $"\\\\");
            // Blank fields use Repeat's control spaces, which TeX does not collapse, so each field
            // keeps a fixed width of empty space. NMGJ fills the field after the project name.
            StreamWriterhead2.WriteLine($"\\indent 工程名称：{Repeat("\\ ", 50)}构件编号：{NMGJ}" + $"\\\\");
            StreamWriterhead2.WriteLine($"\\indent 设计人：{Repeat("\\ ", 30)}校对人：" + $"\\\\[9pt]");
            StreamWriterhead2.WriteLine($"\\indent 审定人：{Repeat("\\ ", 30)}负责人：" + $"\\\\[9pt]");
            // Year, month and day are right-aligned to widths 4, 2 and 2, so month 3 prints with a
            // leading space.
            StreamWriterhead2.WriteLine($"\\indent 日期：{IYEAR,4}年{MONTH,2}月{IDAY,2}日\\\\[9pt]");
            // The two branches cover every KEYID. Below 1200 the reinforcement-reason line is
            // written, and from 1200 up the appraisal line.
            if (KEYID < 1200)
            {
                StreamWriterhead2.WriteLine($"\\indent 加固原因：" + $"\\\\[9pt]");
            }
            else if (KEYID >= 1200)
            {
                StreamWriterhead2.WriteLine($"\\indent 鉴定验算" + $"\\\\[9pt]");
            }

            // The standards list follows KEYID ranges. Up to 1099, the second entry is chosen by
            // whether KEYID is 514, 515, 517 or 521, and 801 to 900 add a third entry. 1100 to
            // 1200 and exactly 1201 each get their own second entry, and above 1201 two other
            // entries replace the list. So KEYID 1200 gets the appraisal line above but the
            // 1100-to-1200 entry here.
            StreamWriterhead2.WriteLine($"二、依据规范" + $"\\\\");
            //以下是规范依据的表述
            if (KEYID <= 1201)
            {
                //混 粘、外、纤、绳、网、钢
                StreamWriterhead2.WriteLine($"\\indent《混凝土结构设计规范》GB50010-2010（2015年版）①" + $"\\\\");
                if (KEYID <= 1099)
                {
                    if (KEYID==514 || KEYID==515 || KEYID==517 || KEYID==521)
                    {
                        StreamWriterhead2.WriteLine($"\\indent《纤维增强复合材料工程应用技术标准》GB50608-2020②" + $"\\\\");
                    }
                    else 
                    {
                        StreamWriterhead2.WriteLine($"\\indent《混凝土结构加固设计规范》GB50367-2013②" + $"\\\\");
                    }
                    if (KEYID >= 801 && KEYID < 901)
                        StreamWriterhead2.WriteLine($"\\indent《水泥复合砂浆钢筋网加固混凝土结构技术规程》CECS242-2016③" + $"\\\\");
                }
                else if (KEYID > 1099 && KEYID < 1201)
                    StreamWriterhead2.WriteLine($"\\indent《预应力高强钢丝绳加固混凝土结构技术规程》JGJ/T325-2014②" + $"\\\\");
                else if (KEYID >= 1201)
                    StreamWriterhead2.WriteLine($"\\indent《建筑抗震鉴定标准》GB50023-2009②" + $"\\\\");
            }
            else if (KEYID > 1201)
            {
                // 鉴定
                StreamWriterhead2.WriteLine($"\\indent《建筑抗震鉴定标准》GB50023-2009①" + $"\\\\");
                StreamWriterhead2.WriteLine($"\\indent《混凝土结构设计规范》GBJ10-89②" + $"\\\\");
            }
            // Ends with the heading for part three, the diagram, so the next figure method's
            // picture appears beneath it.
            StreamWriterhead2.WriteLine($"三、示意图" + $"\\\\");
            StreamWriterhead2.Close();
        }

        // 文本文件头
        public static void TEXHEADD(int IYEAR, int MONTH, int IDAY, int KEYID, string FNAME, string FTITLE)
        {
            // Starts the document like TEXHEAD2, but adds tikz to the preamble and has no
            // right-aligned file-name block. It fills the field after the project name with
            // StaticParameter.NMGA and lists a different set of standards.
            string STRY9 = StaticParameter.NMGA;
            FileStream FileStreamhead2 = new FileStream("temp9.tex", FileMode.Create, FileAccess.Write);
            StreamWriter StreamWriterhead2 = new StreamWriter(FileStreamhead2, Encoding.GetEncoding("GB2312"));
            StreamWriterhead2.WriteLine("% !Mode:: \"TeX:ACP:Hard\"");
            StreamWriterhead2.WriteLine($"\\documentclass" + "{" + $"article" + "}" + "");
            StreamWriterhead2.WriteLine($"\\usepackage[paperwidth={210}mm,paperheight={297}mm,text=" + "{" + $"{170}mm,{275}mm" + "}" + ",left=25.0mm,top=20pt" + "]" + "{" + $"geometry" + "}");
            StreamWriterhead2.WriteLine($"\\renewcommand" + "{" + $"\\rmdefault" + "}" + "" + "{" + $"ptm" + "}");
            StreamWriterhead2.WriteLine($"\\usepackage" + "[" + $"space,fntef" + "]" + "" + "{" + $"ctex" + "}");
            StreamWriterhead2.WriteLine($"\\everymath" + "{" + $"\\displaystyle" + "}" + "");
            StreamWriterhead2.WriteLine($"\\usepackage" + "{" + $"graphpap,xcolor" + "}" + "");
            StreamWriterhead2.WriteLine($"\\usepackage" + "{" + $"tikz" + "}" + "");
            StreamWriterhead2.WriteLine($"\\begin" + "{" + $"document" + "}" + "");
            StreamWriterhead2.WriteLine($"\\large \\kaishu");
            StreamWriterhead2.WriteLine($"{{{FTITLE}                                                  }}" + $"\\\\");
            StreamWriterhead2.WriteLine($"\\zihao" + "{" + $"5" + "}" + " \\songti");
            StreamWriterhead2.WriteLine($"一、工程信息" + $"\\\\");
            StreamWriterhead2.WriteLine($"\\indent 工程名称：{Repeat("\\ ", 50)}构件编号：{STRY9}" + $"\\\\");
            StreamWriterhead2.WriteLine($"\\indent 设计人：{Repeat("\\ ", 30)}校对人：" + $"\\\\[9pt]");
            StreamWriterhead2.WriteLine($"\\indent 审定人：{Repeat("\\ ", 30)}负责人：" + $"\\\\[9pt]");
            StreamWriterhead2.WriteLine($"\\indent 日期：{IYEAR,4}年{MONTH,2}月{IDAY,2}日\\\\[9pt]");
            if (KEYID < 1200)
            {
                StreamWriterhead2.WriteLine($"\\indent 加固原因：" + $"\\\\[9pt]");
            }
            else if (KEYID >= 1200)
            {
                StreamWriterhead2.WriteLine($"\\indent 鉴定验算" + $"\\\\[9pt]");
            }

            StreamWriterhead2.WriteLine($"二、依据规范" + $"\\\\");
            //以下是规范依据的表述
            if (KEYID <= 1201) 
            {
                // Here every KEYID up to 1201 gets the same first entry, and the second depends on
                // the ranges up to 1099, 1100 to 1200, and exactly 1201. Above 1201 the same two
                // entries as in TEXHEAD2 are written.
                StreamWriterhead2.WriteLine($"\\indent《公路钢筋混凝土及预应力混凝土桥涵设计规范》JTG\\ 3362-2018①" + $"\\\\");
                if (KEYID <= 1099)
                {
                    StreamWriterhead2.WriteLine($"\\indent《城市桥梁结构加固技术规程》CJJ/T239-2016②" + $"\\\\");
                }
                else if (KEYID > 1099 && KEYID < 1201)
                    StreamWriterhead2.WriteLine($"\\indent《预应力高强钢丝绳加固混凝土结构技术规程》JGJ/T325-2014②" + $"\\\\");
                else if (KEYID >= 1201)
                    StreamWriterhead2.WriteLine($"\\indent《建筑抗震鉴定标准》GB50023-2009②" + $"\\\\");
            }
            else if (KEYID > 1201)
            {
                // 鉴定
                StreamWriterhead2.WriteLine($"\\indent《建筑抗震鉴定标准》GB50023-2009①" + $"\\\\");
                StreamWriterhead2.WriteLine($"\\indent《混凝土结构设计规范》GBJ10-89②" + $"\\\\");
            }
            StreamWriterhead2.WriteLine($"三、示意图" + $"\\\\");
            StreamWriterhead2.Close();
        }

        //*********************绘出工字形矩形框
        public static void TEXFIG0101(int KEYID, int NBAR, int IB, int IH, int IBF, int IHF, int IH0, double ASB)
        {
            // Draws a rectangle, or a section with a wider top flange when IBF exceeds IB, centred
            // on x=50. Bar dots are laid out by NBAR, KEYID and ASB, with a special row of small
            // dots for a section 1000 wide and at most 150 deep. It adds width and height
            // dimensions and a blue line across the web at a depth set by IH0.
            string NMGA = StaticParameter.NMGA;
            FileStream FileStreamfig0101 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter StreamWriterfig0101 = new StreamWriter(FileStreamfig0101, Encoding.GetEncoding("GB2312"));
            StreamWriterfig0101.WriteLine($"\\begin" + "{" + $"picture" + "}" + "(120,120)(-10,-10)");
            int IK = 5;
            float B = 0.1f;
            float B1 = 0.0f;
            float C, C1, C2, C3, C4;
            int L, L0, L1, M1, M3, H0, H, H2, I_START, I2;
            float B3;
            B3 = 0;
            // L is the wider of IB and IBF. The scale shrinks from 0.1 only when L or IH exceeds
            // 800, using the larger of the two: IBF=1200 and IH=600 give B = 100/1500 ≈ 0.067.
            L = IB;
            if (IBF > IB)
            {
                L = IBF;
            }
            //DL大于800时，绘图比例尺缩小
            if (L > 800 || IH > 800)
            {
                B1 = L;
                if (IH > L)
                {
                    B1 = IH;
                }
                B = 100.0f / (B1 + 300);
            }
            C = B * IB;
            C1 = B * IH;
            // I_START is IH0 in picture units. It places the blue line and the second bar row,
            // measured down from the top face except for KEYID 117, where it is measured up from
            // the bottom face.
            I_START = (int)(B * IH0);//更改为可定量变化参数
            C2 = B * IBF;
            C3 = B * IHF;

            I2 = (int)C2;
            L0 = (int)C3;//翼缘高度
            // I2 is the drawn top width: the flange width, or the web width when IBF is smaller.
            // When IBF equals IB, both give the same value.
            if (IBF < IB)
            {
                I2 = (int)C;
            }

            // The horizontal centre here is H=50, so M1 and M3 are offsets from x=50. For IB=250,
            // IH=500, IBF=600, IHF=100 and IH0=450 at B=0.1: H0=25, H2=50, I2=60, M3=30, L1=25,
            // M1=12, L0=10 and I_START=45.
            H0 = 50 - (int)(C1 / 2);
            H = 50;//设定图形中心为(50,50)

            M3 = I2 / 2;//半宽
            H2 = (int)C1;//高度
            L1 = (int)C;
            M1 = L1 / 2;//半宽
            C4 = C - 2.0f * B3;
            //加实线框线
            StreamWriterfig0101.WriteLine($"\\thicklines");
            C1 = C1 - 2.0f * B3;
            // The top line is drawn first at the full top width. A wider flange then continues
            // clockwise through the flange side, underside, web and the other side; otherwise
            // three more strokes close a rectangle. With the example numbers, the flange spans x
            // 20 to 80 and reaches down to y=65, and the web spans 38 to 62.
            StreamWriterfig0101.WriteLine($"\\put({H - M3,4},{H0 + H2,4})" + "{" + $"\\line(1,0)" + "{" + $"{I2,3}" + "}" + "}" + "");
            if (IBF > IB)
            {
                StreamWriterfig0101.WriteLine($"\\put({H + M3,4},{H0 + H2,4})" + "{" + $"\\line(0,-1)" + "{" + $"{L0,3}" + "}" + "}" + "");
                StreamWriterfig0101.WriteLine($"\\put({H + M3,4},{H0 + H2 - L0,4})" + "{" + $"\\line(-1,0)" + "{" + $"{M3 - M1,3}" + "}" + "}" + "");
                StreamWriterfig0101.WriteLine($"\\put({H + M1,4},{H0 + H2 - L0,4})" + "{" + $"\\line(0,-1)" + "{" + $"{H2 - L0,3}" + "}" + "}" + "");
                StreamWriterfig0101.WriteLine($"\\put({H + M1,4},{H0,4})" + "{" + $"\\line(-1,0)" + "{" + $"{L1,3}" + "}" + "}" + "");
                StreamWriterfig0101.WriteLine($"\\put({H - M1,4},{H0,4})" + "{" + $"\\line(0, 1)" + "{" + $"{H2 - L0,3}" + "}" + "}" + "");
                StreamWriterfig0101.WriteLine($"\\put({H - M1,4},{H0 + H2 - L0,4})" + "{" + $"\\line(-1,0)" + "{" + $"{M3 - M1,3}" + "}" + "}" + "");
                StreamWriterfig0101.WriteLine($"\\put({H - M3,4},{H0 + H2 - L0,4})" + "{" + $"\\line(0, 1)" + "{" + $"{L0,3}" + "}" + "}" + "");

            }
            else
            {
                StreamWriterfig0101.WriteLine($"\\put({H + M1,4},{H0 + H2,4})" + "{" + $"\\line(0,-1)" + "{" + $"{H2,3}" + "}" + "}" + "");
                StreamWriterfig0101.WriteLine($"\\put({H + M3,4},{H0,4})" + "{" + $"\\line(-1,0)" + "{" + $"{I2,3}" + "}" + "}" + "");
                StreamWriterfig0101.WriteLine($"\\put({H - M3,4},{H0,4})" + "{" + $"\\line(0,1)" + "{" + $"{H2,3}" + "}" + "}" + "");
            }
            if (NBAR > 0)
            {
                if (IB==1000 && IH<=150)
                {
                    // For IB=1000 and IH up to 150, five 1-unit dots 17 units apart start IK=5 in
                    // from the left side and 3 above the bottom. They replace the other bottom and
                    // second-row dots, but the ASB top row still applies.
                    StreamWriterfig0101.WriteLine($"\\multiput({H-M1+IK,3},{H0+3,3})" + "(17,0)" + "{" + $"5" + "}" + "{" + $"\\circle" + "*" + "{" + $"{1}" + "}" + "}");
                }
                else
                {
                    if (NBAR==4)
                    {
                        // NBAR 4 gives four bottom dots, IK above the bottom face. With M1=12 they
                        // sit at x 43, 49, 51 and 57, because the inner pair is placed at M1/2 -
                        // IK from the centre.
                        StreamWriterfig0101.WriteLine($"\\put({H-M1+IK,3},{H0+IK,3})" + "{" + $"\\circle*" + "{4}" + "}");
                        StreamWriterfig0101.WriteLine($"\\put({H+M1-IK,3},{H0+IK,3})" + "{" + $"\\circle*" + "{4}" + "}");
                        StreamWriterfig0101.WriteLine($"\\put({H-M1/2+IK,3},{H0+IK,3})" + "{" + $"\\circle*" + "{4}" + "}");
                        StreamWriterfig0101.WriteLine($"\\put({H+M1/2-IK,3},{H0+IK,3})" + "{" + $"\\circle*" + "{4}" + "}");
                        if (KEYID == 101 || KEYID == 102)
                        {
                            // The second row sits I_START below the top face, raised by IK; with
                            // H0=25, H2=50 and I_START=45 that is y=35. KEYID 117 instead puts it
                            // I_START above the bottom face, less IK, which is y=65 with the same
                            // numbers.
                            StreamWriterfig0101.WriteLine($"\\put({H-M1+IK,3},{H0+H2-I_START+IK,3})" + "{" + $"\\circle*" + "{4}" + "}");
                            StreamWriterfig0101.WriteLine($"\\put({H+M1-IK,3},{H0+H2-I_START+IK,3})" + "{" + $"\\circle*" + "{4}" + "}");
                            StreamWriterfig0101.WriteLine($"\\put({H-M1/2+IK,3},{H0+H2-I_START+IK,3})" + "{" + $"\\circle*" + "{4}" + "}");
                            StreamWriterfig0101.WriteLine($"\\put({H+M1/2-IK,3},{H0+H2-I_START+IK,3})" + "{" + $"\\circle*" + "{4}" + "}");
                        }
                        else if (KEYID == 117)
                        {
                            StreamWriterfig0101.WriteLine($"\\put({H-M1+IK,3},{H0+I_START-IK,3})" + "{" + $"\\circle*" + "{4}" + "}");
                            StreamWriterfig0101.WriteLine($"\\put({H+M1-IK,3},{H0+I_START-IK,3})" + "{" + $"\\circle*" + "{4}" + "}");
                            StreamWriterfig0101.WriteLine($"\\put({H-M1/2+IK,3},{H0+I_START-IK,3})" + "{" + $"\\circle*" + "{4}" + "}");
                            StreamWriterfig0101.WriteLine($"\\put({H+M1/2-IK,3},{H0+I_START-IK,3})" + "{" + $"\\circle*" + "{4}" + "}");
                        }
                        else
                        {
                            StreamWriterfig0101.WriteLine($"\\put({H-M1+IK,3},{H0+H2-I_START+IK,3})" + "{" + $"\\circle*" + "{4}" + "}");
                            StreamWriterfig0101.WriteLine($"\\put({H+M1-IK,3},{H0+H2-I_START+IK,3})" + "{" + $"\\circle*" + "{4}" + "}");
                            StreamWriterfig0101.WriteLine($"\\put({H-M1/2+IK,3},{H0+H2-I_START+IK,3})" + "{" + $"\\circle*" + "{4}" + "}");
                            StreamWriterfig0101.WriteLine($"\\put({H+M1/2-IK,3},{H0+H2-I_START+IK,3})" + "{" + $"\\circle*" + "{4}" + "}");
                        }
                    }
                    else if (NBAR!=4)
                    {
                        // Any NBAR other than 4 gives only the two outer bottom dots. Only KEYIDs
                        // 101 and 102 add the outer pair of the second row.
                        StreamWriterfig0101.WriteLine($"\\put({H-M1+IK,3},{H0+IK,3})" + "{" + $"\\circle*" + "{4}" + "}");
                        StreamWriterfig0101.WriteLine($"\\put({H+M1-IK,3},{H0+IK,3})" + "{" + $"\\circle*" + "{4}" + "}");
                        if (KEYID == 101 || KEYID == 102)
                        {
                            StreamWriterfig0101.WriteLine($"\\put({H-M1+IK,3},{H0+H2-I_START+IK,3})" + "{" + $"\\circle*" + "{4}" + "}");
                            StreamWriterfig0101.WriteLine($"\\put({H+M1-IK,3},{H0+H2-I_START+IK,3})" + "{" + $"\\circle*" + "{4}" + "}");
                        }
                    }
                }
                //翼缘处板钢筋
                if (ASB > 0.1)
                {
                    // An ASB above 0.1 adds a row IK below the top face: the outer pair always,
                    // and the inner pair as well when NBAR is 4.
                    StreamWriterfig0101.WriteLine($"\\put({H-M1+IK,3},{H0+H2-IK,3})" + "{" + $"\\circle*" + "{4}" + "}");
                    StreamWriterfig0101.WriteLine($"\\put({H+M1-IK,3},{H0+H2-IK,3})" + "{" + $"\\circle*" + "{4}" + "}");
                    if (NBAR==4)
                    {
                        StreamWriterfig0101.WriteLine($"\\put({H-M1/2+IK,3},{H0+H2-IK,3})" + "{" + $"\\circle*" + "{4}" + "}");
                        StreamWriterfig0101.WriteLine($"\\put({H+M1/2-IK,3},{H0+H2-IK,3})" + "{" + $"\\circle*" + "{4}" + "}");
                    }
                }
            }
            // The width label sits at (40,0), and the width dimension runs across the web at y=-5.
            // The height dimension line runs 8 beyond the top and bottom faces.
            StreamWriterfig0101.WriteLine($"\\put(40,0)" + "{" + $"{IB,4}" + "}" + "");
            //画底边线
            StreamWriterfig0101.WriteLine($"\\thinlines");
            StreamWriterfig0101.WriteLine($"\\put({H - M1 - 5,4},{-5,4})" + "{" + $"\\line(1,0)" + "{" + $"{L1 + 10,3}" + "}" + "}" + "");
            StreamWriterfig0101.WriteLine($"\\put({H - M1,4},{-8,4})" + "{" + $"\\line(0,1)" + "{" + $"{10,3}" + "}" + "}" + "");
            StreamWriterfig0101.WriteLine($"\\put({H + M1,4},{-8,4})" + "{" + $"\\line(0,1)" + "{" + $"{10,3}" + "}" + "}" + "");
            StreamWriterfig0101.WriteLine($"\\put({98,4},{H0 - 8,4})" + "{" + $"\\line(0,1)" + "{" + $"{H2 + 16,3}" + "}" + "}" + "");
            // The shallow 1000-wide case draws short ticks from x=90 near the bottom and puts the
            // height label at (105,50). Other sections get full ticks at both faces and the label
            // at (85,50).
            if (IB==1000 && IH<=150)
            {
                StreamWriterfig0101.WriteLine($"\\put({90,4},{H0+2,4})" + "{" + $"\\line(1,0)" + "{" + $"{12,3}" + "}" + "}");
                StreamWriterfig0101.WriteLine($"\\put({90,4},{H0+2,4})" + "{" + $"\\line(1,0)" + "{" + $"{12,3}" + "}" + "}");
                StreamWriterfig0101.WriteLine($"\\put(105,50)" + "{" + $"{IH,4}" + "}" + "");
            }
            else
            {
                StreamWriterfig0101.WriteLine($"\\put({75,4},{H0,4})" + "{" + $"\\line(1,0)" + "{" + $"{28,3}" + "}" + "}" + "");
                StreamWriterfig0101.WriteLine($"\\put({75,4},{H0 + H2,4})" + "{" + $"\\line(1,0)" + "{" + $"{28,3}" + "}" + "}" + "");
                StreamWriterfig0101.WriteLine($"\\put(85,50)" + "{" + $"{IH,4}" + "}" + "");

            }
            StreamWriterfig0101.WriteLine($"\\thicklines");
            StreamWriterfig0101.WriteLine($"\\color{{blue}}");
            // The blue line crosses the web from its right side leftward, I_START below the top
            // face. For KEYID 117 it is I_START above the bottom face instead. With the example
            // numbers that is y=30, or y=70 for 117.
            if (KEYID == 117)
            {
                StreamWriterfig0101.WriteLine($"\\put({H+M1,4},{H0+I_START,4})" + "{" + $"\\line(-1,0)" + "{" + $"{L1,3}" + "}" + "}" + "");
            }
            else
            {
                StreamWriterfig0101.WriteLine($"\\put({H+M1,4},{H0+H2-I_START,4})" + "{" + $"\\line(-1,0)" + "{" + $"{L1,3}" + "}" + "}" + "");
            }
            StreamWriterfig0101.WriteLine($"\\end" + "{" + $"picture" + "}" + "");
            StreamWriterfig0101.WriteLine($"\\ \\\\[9pt]");
            StreamWriterfig0101.Close();
        }

        //绘出截面图（20200527）
        public static void TEXTSHAPE(int[] LPX, int[] LPY)
        {
            // Writes eight \put strokes joining points 1 to 8 and back to point 1, so both arrays
            // need at least nine elements, and index 0 is ignored. Each stroke has a fixed
            // direction (right, up, right, up, left, down, right, down) and takes its length from
            // a coordinate difference, so the points must follow that order. The %Tshape line is a
            // TeX comment marking the block.
            string STRY9 = StaticParameter.NMGA;
            FileStream FileStreamTSHAPE = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter StreamWriterTSHAPE = new StreamWriter(FileStreamTSHAPE, Encoding.GetEncoding("GB2312"));
            StreamWriterTSHAPE.WriteLine($"%Tshape");
            StreamWriterTSHAPE.WriteLine($"\\put" + "(" + $"{LPX[1],5}" + "," + $"{LPY[1],5}" + ")" + "{\\line(1,0)" + "{" + $"{LPX[2] - LPX[1],5}" + "}" + "}");
            StreamWriterTSHAPE.WriteLine($"\\put" + "(" + $"{LPX[2],5}" + "," + $"{LPY[2],5}" + ")" + "{\\line(0,1)" + "{" + $"{LPY[3] - LPY[2],5}" + "}" + "}");
            StreamWriterTSHAPE.WriteLine($"\\put" + "(" + $"{LPX[3],5}" + "," + $"{LPY[3],5}" + ")" + "{\\line(1,0)" + "{" + $"{LPX[4] - LPX[3],5}" + "}" + "}");
            StreamWriterTSHAPE.WriteLine($"\\put" + "(" + $"{LPX[4],5}" + "," + $"{LPY[4],5}" + ")" + "{\\line(0,1)" + "{" + $"{LPY[5] - LPY[4],5}" + "}" + "}");
            StreamWriterTSHAPE.WriteLine($"\\put" + "(" + $"{LPX[5],5}" + "," + $"{LPY[5],5}" + ")" + "{\\line(-1,0)" + "{" + $"{LPX[5] - LPX[6],5}" + "}" + "}");
            StreamWriterTSHAPE.WriteLine($"\\put" + "(" + $"{LPX[6],5}" + "," + $"{LPY[6],5}" + ")" + "{\\line(0,-1)" + "{" + $"{LPY[6] - LPY[7],5}" + "}" + "}");
            StreamWriterTSHAPE.WriteLine($"\\put" + "(" + $"{LPX[7],5}" + "," + $"{LPY[7],5}" + ")" + "{\\line(1,0)" + "{" + $"{LPX[8] - LPX[7],5}" + "}" + "}");
            StreamWriterTSHAPE.WriteLine($"\\put" + "(" + $"{LPX[8],5}" + "," + $"{LPY[8],5}" + ")" + "{\\line(0,-1)" + "{" + $"{LPY[8] - LPY[1],5}" + "}" + "}");
            StreamWriterTSHAPE.Close();
        }

        //绘出圆柱的z段
        public static void TEXZDCFIG(int IB0, int IH0, int IB, int IH)
        {
            // Draws an outer section IB by IH with the original section IB0 by IH0 inside it in
            // blue, both centred on (50,50), followed by dimensions. When the scaled IB0 is under
            // one unit, it draws two concentric circles instead.
            int DK, DKK, L, L1, LZ, H, H0, H1, H2, I_START, LF, P1;
            float B, B0, B1, B2;
            FileStream FileStreamfig131new = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter StreamWriterfig131new = new StreamWriter(FileStreamfig131new, Encoding.GetEncoding("GB2312"));
            StreamWriterfig131new.WriteLine($"\\begin" + "{" + $"picture" + "}" + "(120,120)(-10,-10)");
            // An IB0 below 1 scales by IH alone: IH=600 gives B = 40/800 = 0.05. If IB0 or IH0
            // exceeds 800, the larger of IB and IH sets the scale, so IB=1200 and IH=900 give B =
            // 100/1500 ≈ 0.067. Otherwise B stays 0.1.
            B = 0.1f;
            if (IB0 < 1)//单独一根柱
            {
                B = 40.0f / (IH + 200);
            }
            else if (IB0 > 800 || IH0 > 800)
            {
                B0 = IB;
                if (IH > IB) { B0 = IH; }
                B = 100.0f / (B0 + 300);
            }
            B1 = B * IB0;
            B2 = B * IH0;
            // DK and DKK are the scaled IB0 and IH0 as whole units, and L and H2 are their halves.
            // L1 and I_START are the scaled IB and IH, with halves LZ and H0, and H1 is the bottom
            // edge that centres the outer shape on y=50.
            DK = (int)B1;
            DKK = (int)B2;
            L = (int)(B1 / 2);
            H2 = (int)(B2 / 2);
            L1 = (int)(B * IB);
            I_START = (int)(B * IH);
            LZ = L1 / 2;
            H0 = I_START / 2;
            H1 = 50 - H0;
            H = 50;
            LF = H1 + H0;
            //画实线框线
            StreamWriterfig131new.WriteLine($"\\thicklines");
            // A B1 under 1, which includes any IB0 of 0, switches to circles. The outer circle has
            // diameter I_START and the blue inner one DKK, both centred at (50, H1+H0), which is
            // exactly 50.
            if (B1 < 1)
            {
                StreamWriterfig131new.WriteLine($"\\put({H,3},{H1 + H0,3})" + "{" + $"\\circle" + "{" + $"{I_START,3}" + "}" + "}" + "");
                //混凝土原界面
                StreamWriterfig131new.WriteLine($"\\color{{blue}}");
                StreamWriterfig131new.WriteLine($"\\put({H,3},{H1 + H0,3})" + "{" + $"\\circle" + "{" + $"{DKK,3}" + "}" + "}" + "");
                StreamWriterfig131new.WriteLine($"\\color{{black}}");
                //加上文本量纲
                if (IB > 0)
                {
                    // The IH0 label and the width dimension across the inner circle are written
                    // only when IB is positive.
                    StreamWriterfig131new.WriteLine($"\\put({H - 10,4},-4)" + "{" + $"{IH0,4}" + "}" + "");
                    StreamWriterfig131new.WriteLine($"\\thinlines");
                    StreamWriterfig131new.WriteLine($"\\put({H - H2 - 5,4},{-5,4})" + "{" + $"\\line(1,0)" + "{" + $"{DKK + 10,3}" + "}" + "}" + "");
                    StreamWriterfig131new.WriteLine($"\\put({H - H2,4},{-8,4})" + "{" + $"\\line(0,1)" + "{" + $"{10,3}" + "}" + "}" + "");
                    StreamWriterfig131new.WriteLine($"\\put({H + H2,4},{-8,4})" + "{" + $"\\line(0,1)" + "{" + $"{10,3}" + "}" + "}" + "");
                }
            }
            else
            {

                // The outer rectangle is drawn clockwise from its top-left corner. For IB0=IH0=300
                // and IB=IH=400 at B=0.1, L1=I_START=40, LZ=H0=20 and H1=30, so it spans 30 to 70
                // both ways.
                StreamWriterfig131new.WriteLine($"\\put({H - LZ,4}" + "," + $"{H1 + I_START,4})" + "{" + $"\\line(1,0)" + "{" + $"{L1,3}" + "}" + "}" + "");
                StreamWriterfig131new.WriteLine($"\\put({H + LZ,4}" + "," + $"{H1 + I_START  ,4})" + "{" + $"\\line(0,-1)" + "{" + $"{I_START,3}" + "}" + "}" + "");
                StreamWriterfig131new.WriteLine($"\\put({H + LZ,4}" + "," + $"{H1,4})" + "{" + $"\\line(-1,0)" + "{" + $"{L1,3}" + "}" + "}" + "");
                StreamWriterfig131new.WriteLine($"\\put({H - LZ,4}" + "," + $"{H1,4})" + "{" + $"\\line(0,1)" + "{" + $"{I_START,3}" + "}" + "}" + "");
                //混凝土原界面
                StreamWriterfig131new.WriteLine($"\\color{{blue}}");
                // P1 lifts the inner rectangle so it is centred vertically. In the example P1 = 20
                // - 15 = 5, so the blue square spans y 35 to 65 and x 35 to 65.
                P1 = H0 - H2;
                StreamWriterfig131new.WriteLine($"\\put({H - L,4}" + "," + $"{H1 + P1 + DKK,4})" + "{" + $"\\line(1,0)" + "{" + $"{DK,3}" + "}" + "}" + "");
                StreamWriterfig131new.WriteLine($"\\put({H + L,4}" + "," + $"{H1 + P1 + DKK,4})" + "{" + $"\\line(0,-1)" + "{" + $"{DKK,3}" + "}" + "}" + "");
                StreamWriterfig131new.WriteLine($"\\put({H + L,4}" + "," + $"{H1 + P1,4})" + "{" + $"\\line(-1,0)" + "{" + $"{DK,3}" + "}" + "}" + "");
                StreamWriterfig131new.WriteLine($"\\put({H - L,4}" + "," + $"{H1 + P1,4})" + "{" + $"\\line(0,1)" + "{" + $"{DKK,3}" + "}" + "}" + "");
                StreamWriterfig131new.WriteLine($"\\color{{black}}");
                //加上文本量纲
                StreamWriterfig131new.WriteLine($"\\put({H - 10,4},-4)" + "{" + $"{IB,4}" + "}" + "");
                StreamWriterfig131new.WriteLine($"\\thinlines");
                StreamWriterfig131new.WriteLine($"\\put({H - LZ - 5,4},{-5,4})" + "{" + $"\\line(1,0)" + "{" + $"{L1 + 10,3}" + "}" + "}" + "");
                StreamWriterfig131new.WriteLine($"\\put({H - LZ,4},{-8,4})" + "{" + $"\\line(0,1)" + "{" + $"{10,3}" + "}" + "}" + "");
                StreamWriterfig131new.WriteLine($"\\put({H + LZ,4},{-8,4})" + "{" + $"\\line(0,1)" + "{" + $"{10,3}" + "}" + "}" + "");

            }
            // Both cases get the height label at (102,45) and a vertical dimension at x=98 running
            // 5 beyond the outer shape, with 18-unit ticks from x=90 at its bottom and top.
            StreamWriterfig131new.WriteLine($"\\put(102,45)" + "{" + $"{IH,4}" + "}" + "");
            StreamWriterfig131new.WriteLine($"\\put({98,4},{H1 - 5,4})" + "{" + $"\\line(0,1)" + "{" + $"{I_START +10,3}" + "}" + "}" + "");//画高度量纲铅线
            StreamWriterfig131new.WriteLine($"\\put({90,4},{H1,4})" + "{" + $"\\line(1,0)" + "{" + $"{18,3}" + "}" + "}" + "");
            StreamWriterfig131new.WriteLine($"\\put({90,4},{H1 + I_START,4})" + "{" + $"\\line(1,0)" + "{" + $"{18,3}" + "}" + "}" + "");
            StreamWriterfig131new.WriteLine($"\\end" + "{" + $"picture" + "}" + "");
            StreamWriterfig131new.WriteLine($"\\ \\\\[9pt]");
            StreamWriterfig131new.Close();
        }

        //*********************绘出矩形框
        public static void TEXRECTANGLE(int LXD, int LYD, int IXU, int IYU)
        {
            // Appends four \put strokes for an axis-aligned rectangle with lower-left corner
            // (LXD,LYD) and upper-right corner (IXU,IYU), going anticlockwise from the lower-left.
            // The lengths are IXU-LXD and IYU-LYD, so the second corner must lie above and to the
            // right of the first. No picture is opened, so one must already be open.
            FileStream FileStreamTEXRECTANGLE = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter StreamWriterTEXRECTANGLE = new StreamWriter(FileStreamTEXRECTANGLE, Encoding.GetEncoding("GB2312"));
            StreamWriterTEXRECTANGLE.WriteLine($"\\put({LXD,6},{LYD,5})" + "{\\line(1,0)" + "{" + $"{IXU - LXD,5}" + "}" + "}");
            StreamWriterTEXRECTANGLE.WriteLine($"\\put({IXU,6},{LYD,5})" + "{\\line(0,1)" + "{" + $"{IYU - LYD,5}" + "}" + "}");
            StreamWriterTEXRECTANGLE.WriteLine($"\\put({IXU,6},{IYU,5})" + "{\\line(-1,0)" + "{" + $"{IXU - LXD,5}" + "}" + "}");
            StreamWriterTEXRECTANGLE.WriteLine($"\\put({LXD,6},{IYU,5})" + "{\\line(0,-1)" + "{" + $"{IYU - LYD,5}" + "}" + "}");
            StreamWriterTEXRECTANGLE.Close();
        }

        //绘出矩形框slu
        public static void TEXTSLU(int[] LX, int[] LY)
        {
            // Draws a six-point outline from indexes 1 to 6: right from point 1, down, left, down,
            // left, then up from point 6 to the height of point 1. Each stroke starts at its own
            // point with a length taken from a coordinate difference, so the points must step down
            // and left in this order. The last stroke ends on point 1 only when LX[6] equals
            // LX[1].
            FileStream FileStreamTEXTSLU = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter StreamWriterTEXTSLU = new StreamWriter(FileStreamTEXTSLU, Encoding.GetEncoding("GB2312"));
            StreamWriterTEXTSLU.WriteLine($"%Tshape");//单筋矩形截面
            StreamWriterTEXTSLU.WriteLine($"\\put" + "(" + $"{LX[1],5}" + "," + $"{LY[1],5}" + ")" + "{\\line(1,0)" + "{" + $"{LX[2] - LX[1],5}" + "}" + "}");
            StreamWriterTEXTSLU.WriteLine($"\\put" + "(" + $"{LX[2],5}" + "," + $"{LY[2],5}" + ")" + "{\\line(0,-1)" + "{" + $"{LY[2] - LY[3],5}" + "}" + "}");
            StreamWriterTEXTSLU.WriteLine($"\\put" + "(" + $"{LX[3],5}" + "," + $"{LY[3],5}" + ")" + "{\\line(-1,0)" + "{" + $"{LX[3] - LX[4],5}" + "}" + "}");
            StreamWriterTEXTSLU.WriteLine($"\\put" + "(" + $"{LX[4],5}" + "," + $"{LY[4],5}" + ")" + "{\\line(0,-1)" + "{" + $"{LY[4] - LY[5],5}" + "}" + "}");
            StreamWriterTEXTSLU.WriteLine($"\\put" + "(" + $"{LX[5],5}" + "," + $"{LY[5],5}" + ")" + "{\\line(-1,0)" + "{" + $"{LX[5] - LX[6],5}" + "}" + "}");
            StreamWriterTEXTSLU.WriteLine($"\\put" + "(" + $"{LX[6],5}" + "," + $"{LY[6],5}" + ")" + "{\\line(0,1)" + "{" + $"{LY[1] - LY[6],5}" + "}" + "}");
            StreamWriterTEXTSLU.Close();
        }

        //绘出矩形框sru
        public static void TEXTSRU(int[] LX, int[] LY)
        {
            // Same as TEXTSLU, except that the fourth edge runs up, by LY[5] - LY[4].
            FileStream FileStreamTEXTSRU = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            // Here LY[5] must exceed LY[4] for the fourth stroke to have a positive length; the
            // other five strokes need the same point order as in TEXTSLU.
            StreamWriter StreamWriterTEXTSRU = new StreamWriter(FileStreamTEXTSRU, Encoding.GetEncoding("GB2312"));
            StreamWriterTEXTSRU.WriteLine($"%Tshape");//单筋矩形截面
            StreamWriterTEXTSRU.WriteLine($"\\put" + "(" + $"{LX[1],5}" + "," + $"{LY[1],5}" + ")" + "{\\line(1,0)" + "{" + $"{LX[2] - LX[1],5}" + "}" + "}");
            StreamWriterTEXTSRU.WriteLine($"\\put" + "(" + $"{LX[2],5}" + "," + $"{LY[2],5}" + ")" + "{\\line(0,-1)" + "{" + $"{LY[2] - LY[3],5}" + "}" + "}");
            StreamWriterTEXTSRU.WriteLine($"\\put" + "(" + $"{LX[3],5}" + "," + $"{LY[3],5}" + ")" + "{\\line(-1,0)" + "{" + $"{LX[3] - LX[4],5}" + "}" + "}");
            StreamWriterTEXTSRU.WriteLine($"\\put" + "(" + $"{LX[4],5}" + "," + $"{LY[4],5}" + ")" + "{\\line(0,1)" + "{" + $"{LY[5] - LY[4],5}" + "}" + "}");
            StreamWriterTEXTSRU.WriteLine($"\\put" + "(" + $"{LX[5],5}" + "," + $"{LY[5],5}" + ")" + "{\\line(-1,0)" + "{" + $"{LX[5] - LX[6],5}" + "}" + "}");
            StreamWriterTEXTSRU.WriteLine($"\\put" + "(" + $"{LX[6],5}" + "," + $"{LY[6],5}" + ")" + "{\\line(0,1)" + "{" + $"{LY[1] - LY[6],5}" + "}" + "}");
            StreamWriterTEXTSRU.Close();
        }

        //绘出双筋矩形框sld 输入混凝土截面坐标图LX[],LY[]
        public static void TEXTSLD(int[] LX, int[] LY)
        {
            // Differs from TEXTSLU only in the third stroke, which runs right by LX[4]-LX[3], so
            // point 4 must lie right of point 3. The strokes run right, down, right, down, left
            // and up.
            FileStream FileStreamTEXTSLD = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter StreamWriterTEXTSLD = new StreamWriter(FileStreamTEXTSLD, Encoding.GetEncoding("GB2312"));
            StreamWriterTEXTSLD.WriteLine($"%Tshape");
            StreamWriterTEXTSLD.WriteLine($"\\put" + "(" + $"{LX[1],5}" + "," + $"{LY[1],5}" + ")" + "{\\line(1,0)" + "{" + $"{LX[2] - LX[1],5}" + "}" + "}");
            StreamWriterTEXTSLD.WriteLine($"\\put" + "(" + $"{LX[2],5}" + "," + $"{LY[2],5}" + ")" + "{\\line(0,-1)" + "{" + $"{LY[2] - LY[3],5}" + "}" + "}");
            StreamWriterTEXTSLD.WriteLine($"\\put" + "(" + $"{LX[3],5}" + "," + $"{LY[3],5}" + ")" + "{\\line(1,0)" + "{" + $"{LX[4] - LX[3],5}" + "}" + "}");
            StreamWriterTEXTSLD.WriteLine($"\\put" + "(" + $"{LX[4],5}" + "," + $"{LY[4],5}" + ")" + "{\\line(0,-1)" + "{" + $"{LY[4] - LY[5],5}" + "}" + "}");
            StreamWriterTEXTSLD.WriteLine($"\\put" + "(" + $"{LX[5],5}" + "," + $"{LY[5],5}" + ")" + "{\\line(-1,0)" + "{" + $"{LX[5] - LX[6],5}" + "}" + "}");
            StreamWriterTEXTSLD.WriteLine($"\\put" + "(" + $"{LX[6],5}" + "," + $"{LY[6],5}" + ")" + "{\\line(0,1)" + "{" + $"{LY[1] - LY[6],5}" + "}" + "}");
            StreamWriterTEXTSLD.Close();
        }

        //绘出双筋矩形框srd 输入混凝土截面坐标图LX[],LY[]
        public static void TEXTSRD(int[] LX, int[] LY)
        {
            // The strokes run right, down, left, up, right and up. The fourth needs LY[5] above
            // LY[4] and the fifth needs LX[6] right of LX[5]. The closing stroke ends on point 1
            // only when LX[6] equals LX[1].
            FileStream FileStreamTEXTSRD = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter StreamWriterTEXTSRD = new StreamWriter(FileStreamTEXTSRD, Encoding.GetEncoding("GB2312"));
            StreamWriterTEXTSRD.WriteLine($"%Tshape");
            StreamWriterTEXTSRD.WriteLine($"\\put" + "(" + $"{LX[1],5}" + "," + $"{LY[1],5}" + ")" + "{\\line(1,0)" + "{" + $"{LX[2] - LX[1],5}" + "}" + "}");
            StreamWriterTEXTSRD.WriteLine($"\\put" + "(" + $"{LX[2],5}" + "," + $"{LY[2],5}" + ")" + "{\\line(0,-1)" + "{" + $"{LY[2] - LY[3],5}" + "}" + "}");
            StreamWriterTEXTSRD.WriteLine($"\\put" + "(" + $"{LX[3],5}" + "," + $"{LY[3],5}" + ")" + "{\\line(-1,0)" + "{" + $"{LX[3] - LX[4],5}" + "}" + "}");
            StreamWriterTEXTSRD.WriteLine($"\\put" + "(" + $"{LX[4],5}" + "," + $"{LY[4],5}" + ")" + "{\\line(0,1)" + "{" + $"{LY[5] - LY[4],5}" + "}" + "}");
            StreamWriterTEXTSRD.WriteLine($"\\put" + "(" + $"{LX[5],5}" + "," + $"{LY[5],5}" + ")" + "{\\line(1,0)" + "{" + $"{LX[6] - LX[5],5}" + "}" + "}");
            StreamWriterTEXTSRD.WriteLine($"\\put" + "(" + $"{LX[6],5}" + "," + $"{LY[6],5}" + ")" + "{\\line(0,1)" + "{" + $"{LY[1] - LY[6],5}" + "}" + "}");
            StreamWriterTEXTSRD.Close();
        }
    }
}

/*
 * Most methods multiply integer sizes by a scale factor FR to get drawing coordinates, halving FR
 * for large members, and print the same integers unscaled as dimension labels. Each method appends
 * LaTeX drawing code for one structural sketch (a section or a support detail) to temp9.tex. It
 * opens the file in append mode with GB2312 encoding, writes one complete picture or tikzpicture
 * environment ending in a 9pt line break, and closes the writer, so each figure lands after the
 * previous output. Filled circles for bars are placed by width thresholds and by flags such as
 * ASB.
 */
using System.IO;
using System.Text;
using RalreLor;
using static RalreLor.Swritex;

namespace CALLAREL
{
    /// <summary>
    /// Holds no fields; the only state shared between calls is the content of temp9.tex, a relative
    /// path resolved against the process's current directory, so readers of that file see the
    /// figures in call order.
    /// </summary>
    class Sdbfigtex
    {
        /// <summary>
        /// Draws a fixed support sketch in picture mode on a 120 by 120 canvas whose lower-left
        /// corner is (-10,-10); no coordinate depends on the input, and IB2 appears only as the
        /// label above the top dimension line.
        /// </summary>
        public static void TEXFIG0403(int IB2)
        {
            //写文件头
            FileStream fs9 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            // FileMode.Append creates temp9.tex if it does not exist and writes at its end, so
            // figures from earlier calls are kept.
            StreamWriter sw9 = new StreamWriter((Stream)fs9, Encoding.GetEncoding("GB2312"));
            sw9.WriteLine("\\begin{picture}(120,120)(-10,-10)");
            sw9.WriteLine("\\thicklines");
            // Closing flushes the buffered lines before TEXRECTANGLE runs; the file is reopened in
            // append mode afterwards, so the next lines follow anything appended in between.
            sw9.Close();
            //支座外观
            Swritex.TEXRECTANGLE(15, 30, 85, 90);
            //过梁
            fs9 = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            sw9 = new StreamWriter((Stream)fs9, Encoding.GetEncoding("GB2312"));
            // In picture mode a sloped \line's length is its horizontal extent, so \line(-5,1){40}
            // from (50,60) runs left to x=10 while rising 40/5 = 8 to y=68; each level, y=60 and
            // y=40, gets one such sloped line and one horizontal line right to x=90.
            sw9.WriteLine("\\put(50,60){\\line(-5,1){40}}");
            sw9.WriteLine("\\put(50,60){\\line(1,0){40}}");
            sw9.WriteLine("\\put(50,40){\\line(-5,1){40}}");
            sw9.WriteLine("\\put(50,40){\\line(1,0){40}}");
            // Short pieces at y=30 cover x=0 to 15 and 85 to 100, and the y=10 line spans 0 to
            // 100, leaving both ends between y=10 and y=30 for the two WAVELINE calls.
            sw9.WriteLine("\\put(0,30){\\line(1,0){15}}");
            sw9.WriteLine("\\put(85,30){\\line(1,0){15}}");
            sw9.WriteLine("\\put(0,10){\\line(1,0){100}}");
            sw9.Close();
            // Called after sw9 is closed, for the same ordering reason as the rectangle call;
            // WAVELINE resolves unqualified through the using static directive for Swritex.
            WAVELINE(0, 10, 0, 30);
            WAVELINE(100, 10, 100, 30);
            //受力图
            fs9 = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            sw9 = new StreamWriter((Stream)fs9, Encoding.GetEncoding("GB2312"));
            // Both arrows start at (50,50) and are 25 long, one pointing right and one up; the
            // colour is set back to black so the label and dimension lines are not blue.
            sw9.WriteLine("\\color{blue}");
            sw9.WriteLine("\\put(50,50){\\vector(1,0){25}}");
            sw9.WriteLine("\\put(50,50){\\vector(0,1){25}}");//上箭头
            sw9.WriteLine("\\color{black}");
            // Doubled braces emit literal braces and {0,4} right-aligns the number in four
            // characters, so IB2 = 250 writes \put(40,100){ 250}.
            sw9.WriteLine("\\put(40,100){{{0,4}}}", IB2);
            //水平长度
            sw9.WriteLine("\\thinlines");
            // The thin dimension line at y=97 runs from x=12 to 88, with 8-unit ticks rising from
            // y=94 at x=15 and x=85, the x values passed to TEXRECTANGLE.
            sw9.WriteLine("\\put(12,97){\\line(1,0){76}}");
            sw9.WriteLine("\\put(15,94){\\line(0,1){8}}");
            sw9.WriteLine("\\put(85,94){\\line(0,1){8}}");
            sw9.WriteLine("\\end{picture}");
            // A forced space then \\[9pt] ends the line with 9pt of extra space, separating this
            // figure from whatever is appended next.
            sw9.WriteLine("\\ \\\\[9pt]");
            sw9.Close();
        }

        /// <summary>
        /// Draws a circular section in picture mode with FR = 40/(IH+200), so the drawn diameter DM
        /// = 40·IH/(IH+200) grows with IH but stays below 40 for positive IH: IH = 200 gives 20, IH
        /// = 600 gives 30. JZS picks the inner marks: 3 a cross, 4 two pairs of parallel lines, any
        /// other value none.
        /// </summary>
        public static void TEXCPFIG(int IH, int JZS)
        {
            int i, ID3, ID4;
            int m;
            double FR = 0.1, DM;

            //写文件头
            FileStream fs9 = new FileStream(@"temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter sw9 = new StreamWriter((Stream)fs9, Encoding.GetEncoding("GB2312"));
            sw9.WriteLine("\\begin{picture}(120,120)(-10,-10)");

            FR = 0.1;
            FR = 40.0 / (IH + 200.0);
            DM = FR * IH;
            // ID4 and ID3 truncate separately and i starts the circle ID4/2 below y=50, so the
            // centre i + ID3 lands at or beside y=50; DM = 25.7 gives ID4 = 25, ID3 = 12, i = 38
            // and a centre at y=50.
            ID4 = (int)DM;
            ID3 = (int)(DM / 2.0);
            i = 50 - ID4 / 2;

            m = 50;

            sw9.WriteLine("\\thicklines");
            sw9.WriteLine("\\color{blue}");
            // Picture-mode \circle takes a diameter, so the blue outline is ID4 across and the
            // black one 3 smaller; ID4 = 20 gives 20 and 17 around (50,50).
            sw9.WriteLine("\\put({0,3},{1,3}){{\\circle{{{2,3}}}}}", m, i + ID3, ID4);
            sw9.WriteLine("\\color{black}");
            sw9.WriteLine("\\put({0,3},{1,3}){{\\circle{{{2,3}}}}}", m, i + ID3, ID4 - 3);

            if (JZS == 3)
            {//双剪
                sw9.WriteLine("\\thicklines");
                // A horizontal line from m - ID3 at the centre height and a vertical one from the
                // circle's bottom y=i, each ID4 long, cross at the centre.
                sw9.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", m - ID3, i + ID3, ID4);
                sw9.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", m, i, ID4);
            }
            else if (JZS == 4)
            {//弯剪 
                // With ID3 = 10 and ID4 = 20, integer division puts the horizontal lines at y = 47
                // and 52 starting from x = 41, and the vertical lines at x = 48 and 52 starting
                // from y = 40, all 18 long.
                sw9.WriteLine("\\thicklines");
                sw9.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", m - 9 * ID3 / 10, i + 3 * ID3 / 4, 9 * ID4 / 10);
                sw9.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", m - 9 * ID3 / 10, i + 5 * ID3 / 4, 9 * ID4 / 10);
                sw9.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", m - ID3 / 4, i + ID3 / 4 - 2, 9 * ID4 / 10);
                sw9.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", m + ID3 / 4, i + ID3 / 4 - 2, 9 * ID4 / 10);
            }
            // The IH label sits at x=100 level with the centre; the vertical line at x=98
            // overshoots the circle by 5 at each end, and the ticks from x=90 to 108 mark its
            // bottom y=i and top y=i+ID4.
            sw9.WriteLine("\\put(100,{0,5}){{{1,4}}}", i + ID4 / 2, IH);
            sw9.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", 98, i - 5, ID4 + 10); //d2方向线长度

            sw9.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", 90, i, 18); //d2方向线上
            sw9.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", 90, i + ID4, 18); //d2方向线下
            sw9.WriteLine("\\end{picture}");
            sw9.WriteLine("\\ \\\\[9pt]");
            sw9.Close();
        }

        /// <summary>
        /// Draws a rectangular section in TikZ, IB wide and 1.05·H00 tall after scaling, with a
        /// line at 0.8 of the scaled H00, corner marks, and extra marks chosen by IB; TikZ reads
        /// the plain numbers as centimetres.
        /// </summary>
        public static void TEXFIG109(int IB, double H00)
        {
            int WZ;
            double FR = 0.1;
            double DW, H, HK;
            double TX;
            double TPY;
            double TCHD, TGD;
            //写文件头
            FileStream fs9 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter sw9 = new StreamWriter((Stream)fs9, Encoding.GetEncoding("GB2312"));
            sw9.WriteLine("\\ \\\\[9pt]");
            sw9.WriteLine("\\begin{tikzpicture}[very thick]");

            //空间图长度计算
            FR = 0.005;
            // Halving FR keeps large members about the same drawn size: IB = 1200 is drawn 3.0
            // wide instead of 6.0.
            if (IB > 1000 || H00 > 1000)
            {
                FR = 0.0025;
            }

            // For IB = 400 and H00 = 600 at FR = 0.005, DW = 2.0, H = 3.0 and HK = 3.15, so the
            // outline runs from (0,0) to (2.0,3.15) and the inner line sits at y = 2.4.
            DW = FR * IB;
            H = FR * H00;
            HK = FR * 1.05 * H00;

            // Mark radius and inset scale with FR (0.05 and 0.2 at FR = 0.005), keeping their
            // proportion to the section when FR halves.
            TCHD = 10 * FR;
            TGD = 40 * FR;

            TX = DW / 2.0;
            WZ = 0;

            sw9.WriteLine("\\thicklines");
            // {0,5:F2} prints two decimals padded to five characters, so 3.15 is written " 3.15"
            // and 0 as " 0.00".
            sw9.WriteLine("\\draw({0,5:F2},{1,5:F2})rectangle({2,5:F2},{3,5:F2});", TX - DW / 2.0, WZ, TX + DW / 2.0, WZ + HK);
            sw9.WriteLine("\\draw({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", TX - DW / 2.0, WZ + 0.8 * H, TX + DW / 2.0, WZ + 0.8 * H);

            sw9.WriteLine("\\color{black}");
            sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", TX - DW / 2.0 + 4 * TCHD, WZ + TGD, TCHD);//钢筋标
            sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", TX + DW / 2.0 - 4 * TCHD, WZ + TGD, TCHD);//钢筋标
            sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", TX - DW / 2.0 + 4 * TCHD, WZ + HK - TGD, TCHD);
            sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", TX + DW / 2.0 - 4 * TCHD, WZ + HK - TGD, TCHD);
            // IB up to 150 gets only corner marks, 151 to 300 adds a mid-width mark at top and
            // bottom, and above 300 adds two marks per face at third points between the corner
            // marks.
            if (IB > 150 && IB <= 300)
            {//两圈纵筋
                sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", TX, WZ + TGD, TCHD);
                sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", TX, WZ + HK - TGD, TCHD);
            }
            else if (IB > 300)
            {//三圈纵筋
                // TPY is a third of the span between corner-mark centres: with DW = 2.0 and TCHD =
                // 0.05 the span is 1.6, TPY ≈ 0.533, and the extra marks sit near x = 0.73 and
                // 1.27.
                TPY = 0.333 * (DW - 8 * TCHD);
                sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", TX - DW / 2.0 + 4 * TCHD + TPY, WZ + TGD, TCHD);
                sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", TX + DW / 2.0 - 4 * TCHD - TPY, WZ + TGD, TCHD);
                sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", TX - DW / 2.0 + 4 * TCHD + TPY, WZ + HK - TGD, TCHD);
                sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", TX + DW / 2.0 - 4 * TCHD - TPY, WZ + HK - TGD, TCHD);
            }

            //尺寸标注
            sw9.WriteLine("\\draw[thin][|<->|]({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", TX + DW + 3, HK, TX + DW + 3, TGD);
            // The arrow just before, at x = TX + DW + 3, runs from HK down to TGD rather than to
            // the base; this label is the literal text h00, not the value of H00.
            sw9.WriteLine("\\node(A)at({0,5:F2},{1,5:F2}){{h00}};", TX + DW + 3.5, 0.5 * HK);
            sw9.WriteLine("\\draw[thin][|<->|]({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", TX - DW / 2.0, HK + 0.4, TX + DW / 2.0, HK + 0.4);
            sw9.WriteLine("\\node(A)at({0,5:F2},{1,5:F2}){{{2,4}}};", TX, HK + 0.6, IB);

            sw9.WriteLine("\\end{tikzpicture}");
            sw9.WriteLine("\\ \\\\[9pt]");
            sw9.Close();
        }

        /// <summary>
        /// Draws a two-part section in TikZ: an upper part IB wide and IH1 tall at the top of an
        /// outline IB2 wide and IH2 tall. IT = 0 gives two rectangles centred on x = X1B; IT &gt; 0
        /// gives an upper part with a top flange IT thick, laid out from its left overhang, over a
        /// lower part drawn as an open U. IHCB lowers the upper part and changes the stirrup shape,
        /// ASB adds a top pair of marks, and KEYID 104 narrows the lower part to IB.
        /// </summary>
        public static void TEXFIG105(int KEYID, int IB, int IH1, int IB2, int IH2, int IT, int IHCB, double ASB)
        {
            int i;
            int IIH;
            double FR;
            double D1, D2, D3, D4, D5, D6, D7, D8;
            double[] X1 = new double[9];
            double[] Y1 = new double[9];
            double X1B, Y1B, X3B, Y3B;
            double DM1;
            int m;
            FileStream fs9 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter sw9 = new StreamWriter((Stream)fs9, Encoding.GetEncoding("GB2312"));
            
            // IIH stays 0 unless IT exceeds 10, then becomes 3·IB; it sets DM1, one of the two
            // overhang candidates, and selects which vertical dimensions are drawn near the end.
            IIH = 0;
            

            if (IT > 10)
            {
                IIH = 3 * IB;
            }
            sw9.WriteLine("\\ \\\\[9pt]");
            sw9.WriteLine("\\begin{tikzpicture}[very thick]");

            //空间图长度计算
            i = 4;
            // i is 2 when IB2 is below 300, else 4; only the middle-mark test further down reads
            // it.
            if (IB2 < 300) { i = 2; }
            else { i = 4; }

            FR = 0.005;
            if (IB > 1000 || IH2 > 1000)
            {
                FR = 0.0025;
            }
            // D3, D1, D2 and D4 are the scaled IB, IH1, IH2 and IB2; D5 is the mark radius, D6 the
            // flange thickness, D7 the IHCB depth and D8 the mark inset. Only IB and IH2 decided
            // FR.
            D3 = FR * IB;
            D1 = FR * IH1;
            D2 = FR * IH2;
            D4 = FR * IB2;
            D5 = 10 * FR;
            D6 = FR * IT;
            D7 = FR * IHCB;
            D8 = 40 * FR;

            DM1 = IIH * FR;
            // X1B = 1 is the horizontal origin, m = 0 the vertical base, and Y1B the flange
            // overhang on each side, left at 0 when IT = 0.
            X1B = 1;
            Y1B = 0;
            m = 0;

            sw9.WriteLine("\\thicklines");

            if (IT == 0)
            {//无夹层
                // Without IHCB the upper rectangle spans y = D2 - D1 to D2, flush with the top;
                // with IHCB its top drops to D2 - D7, leaving that depth above it.
                if (IHCB == 0)
                {//无帽梁翼缘
                    sw9.WriteLine("\\draw({0,5:F2},{1,5:F2})rectangle({2,5:F2},{3,5:F2});",X1B - D3 / 2.0, m + (D2 - D1), X1B + D3 / 2.0, m + (D2 - D1) + D1);
                }
                else
                {//有帽梁翼缘
                    sw9.WriteLine("\\draw({0,5:F2},{1,5:F2})rectangle({2,5:F2},{3,5:F2});",X1B - D3 / 2.0, m + D2 - D7 - D1, X1B + D3 / 2.0, m + D2 - D7);
                }
                Y1B = 0;
            }
            else
            {//有夹层
                // Y1B is the larger of (D4 - D3)/2 and (DM1 - D3)/2: IB = 200, IB2 = 400, IT = 20
                // at FR = 0.005 give D3 = 1.0, D4 = 2.0, DM1 = 3.0, candidates 0.5 and 1.0, so Y1B
                // = 1.0. With IT at most 10, DM1 is 0 and the first candidate wins whenever it is
                // not negative.
                X3B = (D4 - D3) / 2.0;
                Y3B = (DM1 - D3) / 2.0;
                Y1B = X3B;
                if (Y3B > Y1B)
                {
                    Y1B = Y3B;
                }
                // Points 1 to 8 trace the flanged outline: the upper part's bottom corners at y =
                // D2 - D1, up the right side to the flange underside D2 - D6, out to the right
                // tip, up to D2, across to the left tip, down to D2 - D6 and back in. Index 0 is
                // unused.
                X1[1] = X1B + Y1B;
                Y1[1] = D2 - D1;

                X1[2] = X1[1] + D3;
                Y1[2] = Y1[1];

                X1[3] = X1[2];
                Y1[3] = D2 - D6;

                X1[4] = X1[2] + Y1B;
                Y1[4] = Y1[3];

                X1[5] = X1[4];
                Y1[5] = D2;

                X1[6] = X1[1] - Y1B;
                Y1[6] = Y1[5];

                X1[7] = X1[6];
                Y1[7] = Y1[4];

                X1[8] = X1[1];
                Y1[8] = Y1[7];

                // Three open paths share end points 4 and 7 and return to point 1, together
                // closing the shape.
                sw9.WriteLine("\\draw({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2})--({4,5:F2},{5,5:F2})--({6,5:F2},{7,5:F2});", X1[1], Y1[1], X1[2], Y1[2], X1[3], Y1[3], X1[4], Y1[4]);
                sw9.WriteLine("\\draw({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2})--({4,5:F2},{5,5:F2})--({6,5:F2},{7,5:F2});", X1[4], Y1[4], X1[5], Y1[5], X1[6], Y1[6], X1[7], Y1[7]);
                sw9.WriteLine("\\draw({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2})--({4,5:F2},{5,5:F2});", X1[7], Y1[7], X1[8], Y1[8], X1[1], Y1[1]);
            }

            if (IT == 0)
            {
                // The upper part's bottom pair sits D8 above y = D2 - D1 - D7 and D8 in from its
                // sides, measured from X1B + Y1B when IT > 0.
                sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", X1B - D3 / 2.0 + D8, m + (D2 - D1) + D8 - D7, D5);//钢筋标
                sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", X1B + D3 / 2.0 - D8, m + (D2 - D1) + D8 - D7, D5);//钢筋标
            }
            else if (IT > 0)
            {
                sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", X1B + Y1B + D8, m + (D2 - D1) + D8 - D7, D5);//钢筋标
                sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", X1B + Y1B + D3 - D8, m + (D2 - D1) + D8 - D7, D5);//钢筋标
            }
            // ASB above 0.01 adds a top pair D8 below D2 - D7, at the bottom pair's x positions.
            if (ASB > 0.01)
            {//压筋标
                if (IT == 0)
                {
                    sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", X1B - D3 / 2.0 + D8, D2 - D8 - D7, D5);//钢筋标
                    sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", X1B + D3 / 2.0 - D8, D2 - D8 - D7, D5);//钢筋标
                }
                else if (IT > 0)
                {
                    sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", X1B + Y1B + D8, D2 - D8 - D7, D5);//钢筋标
                    sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", X1B + Y1B + D3 - D8, D2 - D8 - D7, D5);//钢筋标
                }
            }

            if (IT == 0)
            {
                // With IT = 0 the lower part is a closed rectangle D4 wide centred on X1B from the
                // base to D2, enclosing the upper rectangle.
                sw9.WriteLine("\\draw({0,5:F2},{1,5:F2})rectangle({2,5:F2},{3,5:F2});", X1B - D4 / 2.0, m + 0, X1B + D4 / 2.0, m + D2);
            }
            else if (IT > 0)
            {   //夹层厚度 & 宽度 部分
                // KEYID 104 replaces D4 by the scaled IB for the rest of the call, so the U, its
                // stirrup lines and any IB2 dimension use that width.
                if (KEYID == 104) D4 = D3;
                // The U is centred on the upper part's centre X1B + Y1B + D3/2: a base line plus
                // two sides rising to the flange underside D2 - D6, with no top edge.
                sw9.WriteLine("\\draw({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});",X1B + Y1B + D3 / 2.0 - D4 / 2.0, m, X1B + Y1B + D3 / 2.0 + D4 / 2.0, m);
                sw9.WriteLine("\\draw({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", X1B + Y1B + D3 / 2.0 - D4 / 2.0, m, X1B + Y1B + D3 / 2.0 - D4 / 2.0, m + D2 - D6);
                sw9.WriteLine("\\draw({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", X1B + Y1B + D3 / 2.0 + D4 / 2.0, m, X1B + Y1B + D3 / 2.0 + D4 / 2.0, m + D2 - D6);
            }
            // The lower pair sits 1.5·D8 above the base, inset 1.2·D8 for IT = 0 or 1.5·D8 for IT
            // > 0, where it also drops by D7.
            if (IT == 0)
            {
                sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", X1B - D4 / 2.0 + 1.2 * D8, m + 1.5 * D8, D5);
                sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", X1B + D4 / 2.0 - 1.2 * D8, m + 1.5 * D8, D5);
            }
            else if (IT > 0)
            {
                sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", X1B + Y1B + D3 / 2.0 - D4 / 2.0 + 1.5 * D8, m + 1.5 * D8 - D7, D5);
                sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", X1B + Y1B + D3 / 2.0 + D4 / 2.0 - 1.5 * D8, m + 1.5 * D8 - D7, D5);
            }

            // Adds one middle mark at the lower pair's height, centred on X1B for IT = 0 or on the
            // upper part's centre for IT > 0.
            if (i >= 2)
            {
                if (IT == 0)
                {
                    sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", X1B, m + 1.5 * D8, D5);
                }
                else if (IT > 0)
                {
                    sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", X1B + Y1B + D3 / 2.0, m + 1.5 * D8, D5);
                }
            }
            else if (i >= 4)
            {
                sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", X1B + Y1B + D3 / 2.0 + D8, m + 1.5 * D8 - D7, D5);
                sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", X1B + Y1B + D3 - D8, m + 1.5 * D8 - D7, D5);
            }

            sw9.WriteLine("\\color{blue}");
            if (IT == 0)
            {
                if (IHCB == 0)
                {//'如果没有无帽梁翼缘
                    sw9.WriteLine("\\draw[fill=blue]({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", X1B - D4 / 2.0 + 0.8 * D8, 0.8 * D8, X1B + D4 / 2.0 - 0.8 * D8, 0.8 * D8);
                    //d3/4方形 左侧'
                    sw9.WriteLine("\\draw[fill=blue]({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", X1B - D4 / 2.0 + 0.8 * D8, D2 - 1.5 * D8, X1B - D4 / 2.0 + 0.8 * D8, 0.8 * D8);
                    //d3/4方形 上侧'
                    sw9.WriteLine("\\draw[fill=blue]({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", X1B + D4 / 2.0 - 0.8 * D8, D2 - 1.5 * D8, X1B + D4 / 2.0 - 0.8 * D8, 0.8 * D8);
                    //d3/4方形右侧'
                    sw9.WriteLine("\\draw[fill=blue]({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", X1B - D4 / 2.0 + 0.8 * D8, D2 - 1.5 * D8, X1B - D4 / 2.0 + 3.8 * D8, D2 - 1.5 * D8);
                    //d3/4方形 下侧'
                    sw9.WriteLine("\\draw[fill=blue]({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", X1B + D4 / 2.0 - 3.8 * D8, D2 - 1.5 * D8, X1B + D4 / 2.0 - 0.8 * D8, D2 - 1.5 * D8);
                    //d3/4方形 下侧'
                }
                else if (IHCB > 0)
                {
                    // With IHCB the stirrup is a closed rectangle inset 0.8·D8 from the sides and
                    // D8 from base and top.
                    sw9.WriteLine("\\draw({0,5:F2},{1,5:F2})rectangle({2,5:F2},{3,5:F2});", X1B - D4 / 2.0 + 0.8 * D8, m + D8, X1B + D4 / 2.0 - 0.8 * D8, m + D2 - D8);
                    //散箍筋
                }
            }
            else if 
                (IT > 0) {
                //中翼缘
                sw9.WriteLine("\\draw[fill=blue]({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", X1B + Y1B + D3 / 2.0 - D4 / 2.0 + 0.8 * D8, 0.8 * D8 - D7, X1B + Y1B + D3 / 2.0 + D4 / 2.0 - 0.8 * D8, 0.8 * D8);//左侧
                // For IT > 0 the sides rise to D2 - D6 - D8, one D8 under the flange, and the top
                // is two pieces stopping 0.3 either side of the centre, a 0.6 gap.
                sw9.WriteLine("\\draw[fill=blue]({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", X1B + Y1B + D3 / 2.0 - D4 / 2.0 + 0.8 * D8, D2 - D6 - D8, X1B + Y1B + D3 / 2.0 - D4 / 2.0 + 0.8 * D8, 0.8 * D8);//上侧
                sw9.WriteLine("\\draw[fill=blue]({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", X1B + Y1B + D3 / 2.0 + D4 / 2.0 - 0.8 * D8, D2 - D6 - D8, X1B + Y1B + D3 / 2.0 + D4 / 2.0 - 0.8 * D8, 0.8 * D8);//右侧
                sw9.WriteLine("\\draw[fill=blue]({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", X1B + Y1B + D3 / 2.0 - D4 / 2.0 + 0.8 * D8, D2 - D6 - D8, X1B + Y1B + D3 / 2.0 - 0.3, D2 - D6 - D8);//下侧
                sw9.WriteLine("\\draw[fill=blue]({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", X1B + Y1B + D3 / 2.0 + 0.3, D2 - D6 - D8, X1B + Y1B + D3 / 2.0 + D4 / 2.0 - 0.8 * D8, D2 - D6 - D8);//下侧
            }                 

            sw9.WriteLine("\\color{black}");
            // With IIH = 0 the first vertical dimension, one unit right of the outline's right
            // edge X1B + 2·Y1B + D3, spans IH1, plus an IHCB span above it when IHCB > 0.
            if (IIH == 0)
            {
                //尺寸标注(部分)  竖向1
                sw9.WriteLine("\\draw[thin][|<->|]({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", X1B + 2 * Y1B + D3 + 1, D2 - D1 - D7, X1B + 2 * Y1B + D3 + 1, D2 - D7);
				sw9.WriteLine("\\node(A)at({0,5:F2},{1,5:F2}){{{2,4}}};", X1B + 2*Y1B + D3 + 1.5, D2 - D7 - 0.5 * D1, IH1);

                // '散箍筋
                if (IHCB > 0)
                {
                    sw9.WriteLine("\\draw[thin][|<->|]({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", X1B + 2 * Y1B + D3 + 1, D2 - D7, X1B + 2 * Y1B + D3 + 1, D2);
					sw9.WriteLine("\\node(A)at({0,5:F2},{1,5:F2}){{{2,4}}};", X1B + 2*Y1B + D3 + 1.5, D2 - 0.5 * D7, IHCB);
                }
            }
            else if (IIH > 0)
            {
                // With IIH set, that position carries two spans instead: the flange thickness IT
                // at the top and the remaining IH1 - IT below, each labelled at its midpoint.
                sw9.WriteLine("\\draw[thin][|<->|]({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", X1B + 2 * Y1B + D3 + 1, D2, X1B + 2 * Y1B + D3 + 1, D2 - D6);
				sw9.WriteLine("\\node(A)at({0,5:F2},{1,5:F2}){{{2,4}}};", X1B + 2 * Y1B + D3 + 1.5, D2 - 0.5 * D6, IT);
                sw9.WriteLine("\\draw[thin][|<->|]({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", X1B + 2 * Y1B + D3 + 1, D2 - D6, X1B + 2 * Y1B + D3 + 1, D2 - D1);
                sw9.WriteLine("\\node(A)at({0,5:F2},{1,5:F2}){{{2,4}}};", X1B + 2 * Y1B + D3 + 1.5, D2 - D6 - 0.5 * (D1 - D6), IH1 - IT);
            }

            // The overall height IH2 is dimensioned two units further out, from D2 down to the
            // base.
            sw9.WriteLine("\\draw[thin][|<->|]({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", X1B + 2 * Y1B + D3 + 3, D2, X1B + 2 * Y1B + D3 + 3, 0);//竖向2
            sw9.WriteLine("\\node(A)at({0,5:F2},{1,5:F2}){{{2,4}}};", X1B + 2 * Y1B + D3 + 3.5, 0.5 * D2, IH2);

            if (IT == 0)
            {
                sw9.WriteLine("\\draw[thin][|<->|]({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", X1B - D3 / 2.0, D2 + 0.4, X1B + D3 / 2.0, D2 + 0.4);
                sw9.WriteLine("\\node(A)at({0,5:F2},{1,5:F2}){{{2,4}}};", X1B, D2 + 0.6, IB);
            }
            else if (IT > 0)
            {
                sw9.WriteLine("\\draw[thin][|<->|]({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", X1B + Y1B, D2 + 0.4, X1B + Y1B + D3, D2 + 0.4);
				sw9.WriteLine("\\node(A)at({0,5:F2},{1,5:F2}){{{2,4}}};", X1B + Y1B + D3 / 2.0, D2 + 0.6, IB);
            }

            // The lower width is dimensioned only when IB2 exceeds IB, at y = -0.6; for IT = 0 the
            // end points reduce to X1B ± D4/2.
            if (IB2 > IB)
			{//lower chord
                if (IT == 0)
                {
                    sw9.WriteLine("\\draw[thin][|<->|]({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", X1B - D3 / 2.0 - (D4 / 2.0 - D3 / 2.0), -0.6, X1B + D3 / 2.0 + (D4 / 2.0 - D3 / 2.0), -0.6);
					sw9.WriteLine("\\node(A)at({0,5:F2},{1,5:F2}){{{2,4}}};", X1B, -0.4, IB2);
				}
                else if (IT > 0)
                {
					//中部
					sw9.WriteLine("\\draw[thin][|<->|]({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", X1B + Y1B + D3 / 2.0 - D4 / 2.0, -0.6, X1B + Y1B + D3 / 2.0 + D4 / 2.0, -0.6);
					sw9.WriteLine("\\node(A)at({0,5:F2},{1,5:F2}){{{2,4}}};", X1B + Y1B + D3 / 2.0, -0.4, IB2);
				}
            }
            sw9.WriteLine("\\end{tikzpicture}");
            sw9.WriteLine("\\ \\\\[9pt]");
            sw9.Close();
		}

        /// <summary>
        /// Draws nested rectangles in TikZ, inner IB1 by IH1 and outer IB2 by IH2, both centred on
        /// x = D3/2 with the inner one centred vertically, then dimensions; bar marks appear only
        /// for KEYID 108. Only IB2 and IH2 decide the halving of FR.
        /// </summary>
        public static void TEXFIG106(int KEYID, int IB1, int IH1, int IB2, int IH2)
        {
            double FR, TX, TY, D1, D2, D3, D4, D5, D8, X7B;
            FileStream fs9 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter sw9 = new StreamWriter((Stream)fs9, Encoding.GetEncoding("GB2312"));
            sw9.WriteLine("\\ \\\\[9pt]");
            sw9.WriteLine("\\begin{tikzpicture}[very thick]");

            //空间图长度计算
            FR = 0.005;
            if (IB2 > 1000 || IH2 > 1000)
            {
                FR = 0.0025;
            }

            D3 = FR * IB1;
            D1 = FR * IH1;
            D2 = FR * IH2;
            D4 = FR * IB2;
            D5 = 10 * FR;
            D8 = 40 * FR;

            TX = D3 / 2.0;
            TY = 0;

            sw9.WriteLine("\\thicklines");
            // The inner rectangle starts (D2 - D1)/2 up: IH1 = 400 and IH2 = 800 at FR = 0.005
            // give D1 = 2.0, D2 = 4.0, so it spans y = 1.0 to 3.0.
            sw9.WriteLine("\\draw({0,5:F2},{1,5:F2})rectangle({2,5:F2},{3,5:F2});",TX - D3 / 2.0, TY + (D2 - D1) / 2.0, TX + D3 / 2.0, TY + (D2 - D1) / 2.0 + D1);//d3
            // Sharing the centre TX = D3/2, the outer rectangle's left edge is at negative x
            // whenever IB2 exceeds IB1.
            sw9.WriteLine("\\draw({0,5:F2},{1,5:F2})rectangle({2,5:F2},{3,5:F2});",TX - D4 / 2.0, TY, TX + D4 / 2.0, TY + D2);
            sw9.WriteLine("\\color{black}");
            if (KEYID == 108)
            {
                // Corner marks are inset 4·D5 from the inner sides and D8 from the inner bottom
                // and top, with the same 150 and 300 width bands on IB1 as the other sections.
                sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", TX - D3 / 2.0 + 4.0 * D5, TY + (D2 - D1) / 2.0 + D8, D5);//钢筋标
                sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", TX + D3 / 2.0 - 4.0 * D5, TY + (D2 - D1) / 2.0 + D8, D5);//钢筋标
                sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", TX - D3 / 2.0 + 4.0 * D5, TY + (D2 - D1) / 2.0 + D1 - D8, D5);
                sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", TX + D3 / 2.0 - 4.0 * D5, TY + (D2 - D1) / 2.0 + D1 - D8, D5);

                if (IB1 > 150 && IB1 <= 300)
                {//两圈纵筋
                    sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", TX, TY + (D2 - D1) / 2.0 + D8, D5);
                    sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", TX, TY + (D2 - D1) / 2.0 + D1 - D8, D5);
                }
                else if (IB1 > 300)
                {//三圈纵筋
                    X7B = 0.333 * (D3 - 8 * D5);
                    sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", TX - D3 / 2.0 + 4.0 * D5 + X7B, TY + (D2 - D1) / 2.0 + D8, D5);
                    sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", TX + D3 / 2.0 - 4.0 * D5 - X7B, TY + (D2 - D1) / 2.0 + D8, D5);
                    sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", TX - D3 / 2.0 + 4.0 * D5 + X7B, TY + (D2 - D1) / 2.0 + D1 - D8, D5);
                    sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", TX + D3 / 2.0 - 4.0 * D5 - X7B, TY + (D2 - D1) / 2.0 + D1 - D8, D5);
                }

                // This second set reuses the x positions from the inner width D3 but sits D8 from
                // the outer base and top.
                sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", TX - D3 / 2.0 + 4.0 * D5, TY + D8, D5);
                sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", TX + D3 / 2.0 - 4.0 * D5, TY + D8, D5);
                sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", TX - D3 / 2.0 + 4.0 * D5, TY + D2 - D8, D5);
                sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", TX + D3 / 2.0 - 4.0 * D5, TY + D2 - D8, D5);
                if (IB1 > 150 && IB1 <= 300)
                {//两圈纵筋
                    sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", TX, TY + D8, D5);
                    sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", TX, TY + D2 - D8, D5);
                }
                else if (IB1 > 300)
                {//三圈纵筋
                    X7B = 0.333 * (D3 - 8 * D5);
                    sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", TX - D3 / 2.0 + 4.0 * D5 + X7B, TY + D8, D5);
                    sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", TX + D3 / 2.0 - 4.0 * D5 - X7B, TY + D8, D5);
                    sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", TX - D3 / 2.0 + 4.0 * D5 + X7B, TY + D2 - D8, D5);
                    sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", TX + D3 / 2.0 - 4.0 * D5 - X7B, TY + D2 - D8, D5);
                }
            }

            sw9.WriteLine("\\draw[thin][|<->|]({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", TX + D3 + 1, TY + (D2 - D1) / 2.0, TX + D3 + 1, TY + (D2 - D1) / 2.0 + D1);//竖向d1
            // The label y, TY + D2 - 0.5·D2, is D2/2, also the centre of the vertically centred
            // inner rectangle.
            sw9.WriteLine("\\node(A)at({0,5:F2},{1,5:F2}){{{2,4}}};", TX + D3 + 1.5, TY + D2 - 0.5 * D2, IH1);
            sw9.WriteLine("\\draw[thin][|<->|]({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", TX + D3 + 3, TY + D2, TX + D3 + 3, TY + 0);//竖向2
            sw9.WriteLine("\\node(A)at({0,5:F2},{1,5:F2}){{{2,4}}};", TX + D3 + 3.5, TY + 0.5 * D2, IH2);
            sw9.WriteLine("\\draw[thin][|<->|]({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", TX - D3 / 2.0, TY + D2 + 0.4, TX + D3 / 2.0, TY + D2 + 0.4);//水平
            sw9.WriteLine("\\node(A)at({0,5:F2},{1,5:F2}){{{2,4}}};", TX, TY + D2 + 0.6, IB1);
            if (IB2 > IB1)
            {
                // The end points reduce to TX ± D4/2, the outer rectangle's edges.
                sw9.WriteLine("\\draw[thin][|<->|]({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", TX - D3 / 2.0 - (D4 / 2.0 - D3 / 2.0), -0.6, TX + D3 / 2.0 + (D4 / 2.0 - D3 / 2.0), -0.6);//载荷水平
                sw9.WriteLine("\\node(A)at({0,5:F2},{1,5:F2}){{{2,4}}};", TX, -0.4, IB2);
            }

            sw9.WriteLine("\\end{tikzpicture}");
            sw9.WriteLine("\\ \\\\[9pt]");
            sw9.Close();
        }

        /// <summary>
        /// Draws two concentric circles in TikZ with diameters ID1 and ID2, plus two vertical and
        /// one horizontal dimension labelled with the raw inputs; only ID2 above 500 halves FR.
        /// </summary>
        public static void TEXFIG107(int ID1, int ID2)
        {
            double FR = 0.1;
            double D1, TPYL, TPYR, DM;
            FileStream fs9 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter sw9 = new StreamWriter((Stream)fs9, Encoding.GetEncoding("GB2312"));

            sw9.WriteLine("\\ \\\\[9pt]");
            sw9.WriteLine("\\begin{tikzpicture}[very thick]");

            //空间图长度计算
            FR = 0.005;
            if (ID2 > 500)
            {
                FR = 0.0025;
            }
            D1 = FR * ID1;
            DM = FR * ID2;
            TPYL = DM / 2.0;
            TPYR = 0;

            sw9.WriteLine("\\thicklines");
            // Both circles are centred at (DM/2, DM/2), so the outer one touches x = 0 and y = 0;
            // ID1 = 200 and ID2 = 400 give centre (1.0,1.0) and radii 0.5 and 1.0. The radius
            // field is six characters wide.
            sw9.WriteLine("\\draw({0,5:F2},{1,5:F2})circle[radius={2,6:F2}];", TPYL, TPYR + DM / 2.0, D1 / 2.0);
            sw9.WriteLine("\\draw({0,5:F2},{1,5:F2})circle[radius={2,6:F2}];", TPYL, TPYR + DM / 2.0, DM / 2.0);

            sw9.WriteLine("\\color{black}");
            sw9.WriteLine("\\draw[thin][|<->|]({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", TPYL + D1 + 1, (DM - D1) / 2.0, TPYL + D1 + 1, (DM - D1) / 2.0 + D1);//竖向1
            sw9.WriteLine("\\node(A)at({0,5:F2},{1,5:F2}){{{2,4}}};", TPYL + D1 + 1.5, DM - 0.5 * D1, ID1);
            sw9.WriteLine("\\draw[thin][|<->|]({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", TPYL + D1 + 3, DM, TPYL + D1 + 3, 0);//竖向2
            sw9.WriteLine("\\node(A)at({0,5:F2},{1,5:F2}){{{2,4}}};", TPYL + D1 + 3.5, 0.5 * DM, ID2);
            //水平
            sw9.WriteLine("\\draw[thin][|<->|]({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", TPYL - D1 / 2.0, DM + 0.4, TPYL + D1 / 2.0, DM + 0.4);
            sw9.WriteLine("\\node(A)at({0,5:F2},{1,5:F2}){{{2,4}}};", TPYL, DM + 0.6, ID1);

            sw9.WriteLine("\\end{tikzpicture}");
            sw9.WriteLine("\\ \\\\[9pt]");
            sw9.Close();
        }

        /// <summary>
        /// Draws a beam section in TikZ: a rectangle IB by IH, or with IBF &gt; 0 a web IB wide
        /// under a flange IBF wide and IHF thick, plus an optional IHCB strip on top and an
        /// optional line IHC above the base. Bottom marks are always drawn, top rows depend on ASB
        /// and AS2B, and each part present gets dimensions, ending with an overall height labelled
        /// IH + IHCB + IHC.
        /// </summary>
        public static void TEXFGB101(int KEYID, int IB, int IH, int IBF, int IHF, int IHC, int IHCB, double ASB, double AS2B)
        {
            double DWF = 0;  //翼缘宽度
            double DHF = 0;  //翼缘高度
            FileStream fs9 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter sw9 = new StreamWriter((Stream)fs9, Encoding.GetEncoding("GB2312"));
            sw9.WriteLine("\\begin{tikzpicture}[very thick]");

            double DW, DH, DEF;
            double WZ;
            double QK;
            double XGH;
            double TPX;

            double TCHD, TGD;
            // The initial value is reassigned below; only IH above 1000 halves FR here.
            double FR = 0.0050; //'坐标比例系数

            FR = 0.005;
            if (IH > 1000) FR = 0.0025;
            TCHD = 10 * FR;
            DW = IB * FR;
            TGD = 40 * FR;
            DEF = FR * IHC;
            DH = IH * FR;
            XGH = FR * IHCB;
            // WZ = 1 is the outline's left offset and the base is y = 0; QK, the flange overhang
            // per side, shifts every web-relative x right.
            WZ = 1;

            if (IBF == 0)
            {//矩形截面
                // The first x is written with one decimal in four characters, the rest with two;
                // the top IH·FR equals DH.
                sw9.WriteLine("\\draw({0,4:F1},0)rectangle({1,5:F2},{2,5:F2});", WZ, WZ + DW, IH * FR);
                QK = 0;
            }
            else
            {//上翼缘
                // IBF = 600 and IB = 250 at FR = 0.005 give DWF = 3.0 and DW = 1.25, so QK = 0.875
                // and the web spans x = 1.875 to 3.125.
                DWF = FR * IBF;
                DHF = FR * IHF;
                QK = (DWF - DW) / 2.0;
                // The eight segments run counterclockwise from the web's bottom-left: along the
                // base, up to the flange underside DH - DHF, out to the right tip, up to DH,
                // across to WZ, down, back in to the web and down to the base.
                sw9.WriteLine("\\draw({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", WZ + QK, 0, WZ + QK + DW, 0);
                sw9.WriteLine("\\draw({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", WZ + QK + DW, 0, WZ + QK + DW, DH - DHF);
                sw9.WriteLine("\\draw({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", WZ + QK + DW, DH - DHF, WZ + QK + DW + QK, DH - DHF);
                sw9.WriteLine("\\draw({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", WZ + QK + DW + QK, DH - DHF, WZ + QK + DW + QK, DH);
                sw9.WriteLine("\\draw({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", WZ + QK + DW + QK, DH, WZ, DH);
                sw9.WriteLine("\\draw({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", WZ, DH, WZ, DH - DHF);
                sw9.WriteLine("\\draw({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", WZ, DH - DHF, WZ + QK, DH - DHF);
                sw9.WriteLine("\\draw({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", WZ + QK, DH - DHF, WZ + QK, 0);
            }
            // Bottom marks are measured from the web's edges QK + WZ and QK + WZ + DW, so they
            // stay inside the web under a wider flange.
            sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", QK + WZ + 4 * TCHD, TGD, TCHD); //钢筋标
            sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", QK + WZ + DW - 4 * TCHD, TGD, TCHD); //钢筋标

            // The IHCB strip spans the full drawn width WZ to WZ + 2·QK + DW, using the existing
            // top line as its base.
            if (IHCB > 0)
            {//帽梁
                sw9.WriteLine("\\draw({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", WZ + QK + DW + QK, DH, WZ + QK + DW + QK, DH + XGH);
                sw9.WriteLine("\\draw({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", WZ + QK + DW + QK, DH + XGH, WZ, DH + XGH);
                sw9.WriteLine("\\draw({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", WZ, DH + XGH, WZ, DH);
            }

            // Above IB = 200 two marks go at third points: IB = 300 gives DW = 1.5, TPX = 1.1, and
            // marks about 0.2, 0.57, 0.93 and 1.3 from the web's left edge.
            if (IB > 200)
            {//三宽
                TPX = DW - 8 * TCHD;
                sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", QK + WZ + 4 * TCHD + 0.333 * TPX, TGD, TCHD);
                sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", QK + WZ + DW - 4 * TCHD - 0.333 * TPX, TGD, TCHD);
            }

            // ASB and AS2B above 0.01 each add a row TGD below DH and below DH + XGH respectively,
            // so with IHCB = 0 both rows fall at the same height; both add a mid-width mark above
            // IB = 200.
            if (ASB > 0.01)
            {//压筋标
                sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", QK + WZ + 4 * TCHD, DH - TGD, TCHD);
                sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", QK + WZ + DW - 4 * TCHD, DH - TGD, TCHD);
                if (IB > 200)
                {
                    sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", QK + WZ + 0.5 * DW, DH - TGD, TCHD);
                }
            }
            if (AS2B > 0.01)
            {
                sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", QK + WZ + 4 * TCHD, DH + XGH - TGD, TCHD);
                sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", QK + WZ + DW - 4 * TCHD, DH + XGH - TGD, TCHD);
                if (IB > 200)
                {
                    sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", QK + WZ + 0.5 * DW, DH + XGH - TGD, TCHD);
                }
            }

            // With IHC = 0, DEF is 0, so for KEYID 201 or 202 the magenta line lies at y = -0.1,
            // just under the base.
            if (IHC == 0)
            {
                if (KEYID == 201 || KEYID == 202)
                {
                    sw9.WriteLine("\\draw[magenta]({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", WZ + QK, DEF - 0.1, WZ + QK + DW, DEF - 0.1);
                }
            }
            else if (IHC > 0)
            {//缺口
                // With IHC > 0 a line crosses the web at DEF and another bottom row, with the same
                // width rule, goes TGD above it.
                sw9.WriteLine("\\draw({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", WZ + QK, DEF, WZ + QK + DW, DEF);
                sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", QK + WZ + 4 * TCHD, DEF + TGD, TCHD);
                sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", QK + WZ + DW - 4 * TCHD, DEF + TGD, TCHD);
                if (IB > 200)
                {
                    TPX = DW - 8 * TCHD;
                    sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", QK + WZ + 4 * TCHD + 0.333 * TPX, DEF + TGD, TCHD);
                    sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", QK + WZ + DW - 4 * TCHD - 0.333 * TPX, DEF + TGD, TCHD);
                }
            }

            //尺寸标注
            if (IBF == 0)
            {
                sw9.WriteLine("\\draw[thin][|<->|]({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", WZ, DH + XGH + 0.4, WZ + DW, DH + XGH + 0.4);
                sw9.WriteLine("\\node(A)at({0,5:F2},{1,5:F2}){{{2,4}}};", WZ + DW / 2.0, DH + XGH + 0.6, IB);
            }
            else if (IBF > 0)
            {
                // A flanged section dimensions the full flange IBF on top, the flange thickness
                // IHF one unit right, and the web width IB below the base at y = -0.6.
                sw9.WriteLine("\\draw[thin][|<->|]({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", WZ, DH + XGH + 0.4, WZ + QK + DW + QK, DH + XGH + 0.4);//水平
                sw9.WriteLine("\\node(A)at({0,5:F2},{1,5:F2}){{{2,4}}};", WZ + DWF / 2.0, DH + XGH + 0.6, IBF);
                //竖向 翼缘高度
                sw9.WriteLine("\\draw[thin][|<->|]({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", WZ + QK + DW + QK + 1, DH - DHF, WZ + QK + DW + QK + 1, DH);
                sw9.WriteLine("\\node(A)at({0,5:F2},{1,5:F2}){{{2,4}}};", WZ + QK + DW + QK + 1.5, DH - DHF / 2.0, IHF);
                //横向 梁宽度
                sw9.WriteLine("\\draw[thin][|<->|]({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", WZ + QK, -0.6, WZ + QK + DW, -0.6);
                sw9.WriteLine("\\node(A)at({0,5:F2},{1,5:F2}){{{2,4}}};", WZ + QK + DW / 2.0, -0.4, IB);
            }
            if (IHCB > 0)
            {
                sw9.WriteLine("\\draw[thin][|<->|]({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", WZ + QK + DW + QK + 1, DH, WZ + QK + DW + QK + 1, DH + XGH);
                sw9.WriteLine("\\node(A)at({0,5:F2},{1,5:F2}){{{2,4}}};", WZ + QK + DW + QK + 1.5, DH + XGH / 2.0, IHCB);
            }
            if (IHC > 0)
            {
                sw9.WriteLine("\\draw[thin][|<->|]({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", WZ + QK + DW + QK + 1, 0.0, WZ + QK + DW + QK + 1, DEF);
                sw9.WriteLine("\\node(A)at({0,5:F2},{1,5:F2}){{{2,4}}};", WZ + QK + DW + QK + 1.5, DEF / 2.0, IHC);
            }
            //总高度
            sw9.WriteLine("\\draw[thin][|<->|]({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", WZ + QK + DW + QK + 2, 0.0, WZ + QK + DW + QK + 2, DH + XGH);
            // The overall arrow two units right of the outline runs from the base to DH + XGH and
            // is labelled with the integer sum IH + IHCB + IHC.
            sw9.WriteLine("\\node(A)at({0,5:F2},{1,5:F2}){{{2,4}}};", WZ + QK + DW + QK + 2.5, (DH + XGH) / 2.0, IH + IHCB + IHC);

            sw9.WriteLine("\\end{tikzpicture}");
            sw9.WriteLine("\\ \\\\[9pt]");
            sw9.Close();
        }

        /// <summary>
        /// Draws a rectangular section IB by IH in TikZ with bar marks by width band, magenta edge
        /// lines chosen by KEYID, and height and width dimensions.
        /// </summary>
        public static void TEXFIG203(int KEYID, int IB, int IH)
        {
            double FR, DWK, DR, DEF, DM, DK, DWK1;
            int i;
            FileStream fs9 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter sw9 = new StreamWriter((Stream)fs9, Encoding.GetEncoding("GB2312"));
            sw9.WriteLine("\\ \\\\[9pt]");
            sw9.WriteLine("\\begin{tikzpicture}[very thick]");

            FR = 0.005;
            // FR halves above 500 here, not 1000, so IB = 600 is drawn 1.5 wide.
            if (IB > 500 || IH > 500)
            {
                FR = 0.0025;
            }

            // DEF is the mark radius and DM the mark inset from top and bottom; DK is the centre,
            // so the rectangle spans x = 0 to DWK with its base at i = 0.
            DWK = FR * IB;
            DR = FR * IH;
            DEF = 10 * FR;
            DM = 40 * FR;
            DK = DWK / 2.0;

            i = 0;

            sw9.WriteLine("\\thicklines");

            //主
            sw9.WriteLine("\\draw({0,5:F2},{1,5:F2})rectangle({2,5:F2},{3,5:F2});", DK - DWK / 2.0, i, DK + DWK / 2.0, i + DR);
            sw9.WriteLine("\\color{magenta}");

            if (KEYID == 203 || KEYID == 305)
            {
                sw9.WriteLine("\\draw[dashed]({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", DK - DWK / 2.0 - 0.1, i, DK - DWK / 2.0 - 0.1, i + DR);
                sw9.WriteLine("\\draw[dashed]({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", DK + DWK / 2.0 + 0.1, i, DK + DWK / 2.0 + 0.1, i + DR);
                sw9.WriteLine("\\draw[dashed]({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", DK - DWK / 2.0 - 0.1, i - 0.10, DK + DWK / 2.0 + 0.1, i - 0.10);
            }
            else if (KEYID == 204 || KEYID == 205 || KEYID == 206 || KEYID == 207)
            {
                sw9.WriteLine("\\draw({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", DK - DWK / 2.0, i + DR + 0.10, DK + DWK / 2.0, i + DR + 0.10);
                sw9.WriteLine("\\draw({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", DK - DWK / 2.0, i - 0.10, DK + DWK / 2.0, i - 0.10);
            }
            sw9.WriteLine("\\color{black}");


            sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", DK - DWK / 2.0 + 4 * DEF, i + DM, DEF); //钢筋标
            sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", DK + DWK / 2.0 - 4 * DEF, i + DM, DEF); // 钢筋标
            sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", DK - DWK / 2.0 + 4 * DEF, i + DR - DM, DEF);
            sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", DK + DWK / 2.0 - 4 * DEF, i + DR - DM, DEF);

            if (IB > 150 && !(IB > 300))
            {//两宽
                sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", DK, i + DM, DEF); // 钢筋标
                sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", DK, i + DR - DM, DEF);
            }
            else if (IB > 300)
            {//三宽
                // IB = 400 at FR = 0.005 gives DWK = 2.0, DEF = 0.05, DWK1 ≈ 0.533, and extra
                // marks near x = 0.73 and 1.27.
                DWK1 = 0.333 * (DWK - 8 * DEF);
                sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", DK - DWK / 2.0 + 4 * DEF + DWK1, i + DM, DEF);
                sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", DK + DWK / 2.0 - 4 * DEF - DWK1, i + DM, DEF);
                sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", DK - DWK / 2.0 + 4 * DEF + DWK1, i + DR - DM, DEF);
                sw9.WriteLine("\\draw[fill=black]({0,5:F2},{1,5:F2})circle[radius={2,5:F2}];", DK + DWK / 2.0 - 4 * DEF - DWK1, i + DR - DM, DEF);
            }

            //尺寸标注
            sw9.WriteLine("\\draw[thin][|<->|]({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});",DK + DWK + 3, DR, DK + DWK + 3, 0); //竖向1
            // The height arrow stands three units beyond x = DK + DWK over the full DR; the width
            // arrow runs 0.4 above the top, labelled at 0.6.
            sw9.WriteLine("\\node(A)at({0,5:F2},{1,5:F2}){{{2,4}}};", DK + DWK + 3.5, 0.5 * DR, IH); //竖向1

            sw9.WriteLine("\\draw[thin][|<->|]({0,5:F2},{1,5:F2})--({2,5:F2},{3,5:F2});", DK - DWK / 2.0, DR + 0.4, DK + DWK / 2.0, DR + 0.4); //水平1
            sw9.WriteLine("\\node(A)at({0,5:F2},{1,5:F2}){{{2,4}}};", DK, DR + 0.6, IB);

            sw9.WriteLine("\\end{tikzpicture}");
            sw9.WriteLine("\\ \\\\[9pt]");
            sw9.Close();
        }
    }
}

/*
 * Appends a LaTeX picture to temp9.tex. The picture outlines a stepped shape: a middle band of
 * width IB and total height IH, with a band IBFA wide by IHFA high at the top and one IBF wide by
 * IHF high at the bottom. The whole outline is scaled down when its widest extent exceeds 80
 * units. Twelve corner points are traced clockwise and drawn as line segments. Blue guide lines
 * are then added beside the outline, placed according to which bands are wider than IB and to MZ1.
 * Each call opens, appends to and closes the file, so repeated calls stack pictures in it.
 */
using System;
using System.Windows.Forms;

namespace RalreLor
{
    partial class SCSFIG
    {
        /// <summary>
        /// IH must not be zero, because the ratio test below divides by it.
        /// </summary>
        public static void TEXFIGI(int NBAR, int IB, int IT, int IH, int MZ1, int IBF, int IHF, int IBFA, int IHFA)
        {
            int IBB = 0;
            int IBT, ITT;
            int IBFT, IHFT, IHT, IBFAT, IHFAT;
            int[] X = new int[13];
            int[] Y = new int[13];
            double M;
            double YP, XP;
            double S;
            double ESC;
            ESC = 40;
            M = 60;
            S = 12; YP = 1;

            // XP ends as the largest of IB, IH, IBF+IB and IBFA+IB.
            XP = IB;
            if (IH > XP)
            {
                XP = IH;
            }
            if (IBF + IB > XP)
            {
                XP = IBF + IB;
            }
            if (IBFA + IB > XP)
            {
                XP = IBFA + IB;
            }
            // Example: IB=30, IH=100, IBF=60 gives XP=100, so YP=100/120≈0.833, IBT=25 and IHT=83.
            if (XP > 80)
            {
                YP = 100 / (XP + 20);
                ESC = YP * ESC;
                M = YP * M;
            }
            // Each scaled size is truncated toward zero by the int cast.
            IBT = (int)(YP * IB);
            IHT = (int)(YP * IH);
            ITT = (int)(YP * IT);
            IBB = (int)(YP * IBFA);
            IHFAT = (int)(YP * IHFA);
            IBFT = (int)(YP * IBF);
            IHFT = (int)(YP * IHF);
            // IBFAT now holds the picture's horizontal centre line, x=50.
            IBFAT = 50;
            // YP is reused here as a vertical offset for the whole outline.
            YP = 0;
            // These are integer divisions, so the test passes only when a quotient is 5 or more.
            // For example, IBF=50 and IH=10 gives 5, which lifts the outline by 30, while IBF=45
            // gives 4, which does not.
            if (IBF / IH > 4.5 | IBFA / IH > 4.5) { YP = 30; }
            // The top band is never drawn narrower than the middle band.
            if (IBB < IBT) { IBB = IBT; }
            // When the bottom band is narrower than the middle band, its height drops to 0. Points
            // 5, 6, 9 and 10 then sit on the bottom edge and draw zero-length segments.
            if (IBFT < IBT) { IBFT = IBT; IHFT = 0; }

            // Index 0 is unused. Points run clockwise from the top-left corner, and halves use
            // integer division, so an odd width loses one unit.
            X[1] = IBFAT - IBB / 2;
            Y[1] = (int)(YP) + IHT;
            X[2] = IBFAT + IBB / 2; Y[2] = Y[1];
            X[3] = X[2]; Y[3] = Y[1] - IHFAT;
            X[4] = IBFAT + IBT / 2; Y[4] = Y[3];
            X[5] = IBFAT + IBT / 2; Y[5] = (int)(YP) + IHFT;
            X[6] = IBFAT + IBFT / 2; Y[6] = (int)(YP) + IHFT;
            X[7] = IBFAT + IBFT / 2; Y[7] = (int)(YP);
            X[8] = IBFAT - IBFT / 2; Y[8] = (int)(YP);
            X[9] = IBFAT - IBFT / 2; Y[9] = Y[6];
            X[10] = IBFAT - IBT / 2; Y[10] = Y[6];
            X[11] = IBFAT - IBT / 2; Y[11] = Y[3];
            X[12] = IBFAT - IBB / 2; Y[12] = Y[3];
            // The file is opened in Append mode and created if absent.
            System.IO.FileStream f = new System.IO.FileStream("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            System.IO.StreamWriter sr = new System.IO.StreamWriter(f, System.Text.Encoding.GetEncoding("GB2312"));
            sr.WriteLine("\\begin{picture}(120,120)(0,0)");
            // Each line is \put(x,y){\line(dx,dy){length}}, and the doubled braces produce literal
            // braces. The twelve segments go from point k to point k+1, and the last returns to
            // point 1.
            sr.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", X[1], Y[1], X[2] - X[1]);
            sr.WriteLine("\\put({0,4},{1,4}){{\\line(0,-1){{{2,3}}}}}", X[2], Y[2], Y[2] - Y[3]);
            sr.WriteLine("\\put({0,4},{1,4}){{\\line(-1,0){{{2,3}}}}}", X[3], Y[3], Math.Abs(X[3] - X[4]));
            sr.WriteLine("\\put({0,4},{1,4}){{\\line(0,-1){{{2,3}}}}}", X[4], Y[4], Y[4] - Y[5]);
            sr.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", X[5], Y[5], X[6] - X[5]);
            sr.WriteLine("\\put({0,4},{1,4}){{\\line(0,-1){{{2,3}}}}}", X[6], Y[6], Y[6] - Y[7]);
            sr.WriteLine("\\put({0,4},{1,4}){{\\line(-1,0){{{2,3}}}}}", X[7], Y[7], X[7] - X[8]);
            sr.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", X[8], Y[8], Y[9] - Y[8]);
            sr.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", X[9], Y[9], X[10] - X[9]);
            sr.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", X[10], Y[10], Y[11] - Y[10]);
            sr.WriteLine("\\put({0,4},{1,4}){{\\line(-1,0){{{2,3}}}}}", X[11], Y[11], Math.Abs(X[11] - X[12]));
            sr.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", X[12], Y[12], Y[1] - Y[12]);

            sr.WriteLine("\\color{blue}");
            // The four branches cover every combination of the unscaled IBFA and IBF against IB.
            // An MZ1 below 1 draws no blue lines.
            if (IBFA <= IB && IBF <= IB)
            {
                // With MZ1 equal to 1, a single guide is drawn ITT to the right of the outline.
                if (MZ1 == 1)
                {
                    sr.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", X[2], Y[2], ITT);
                    sr.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", X[7], Y[7], ITT);
                    sr.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", X[7] + ITT, Y[7], Y[2] - Y[7]);
                }
                else if (MZ1 >= 2)
                {
                    // With MZ1 of 2 or more, guides are drawn on both sides at ITT/2 each, so an
                    // odd ITT such as 5 gives 2.
                    sr.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", X[2], Y[2], ITT / 2);
                    sr.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", X[7], Y[7], ITT / 2);
                    sr.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", X[7] + ITT / 2, Y[7], Y[2] - Y[7]);
                    sr.WriteLine("\\put({0,4},{1,4}){{\\line(-1,0){{{2,3}}}}}", X[1], Y[1], ITT / 2);
                    sr.WriteLine("\\put({0,4},{1,4}){{\\line(-1,0){{{2,3}}}}}", X[8], Y[8], ITT / 2);
                    sr.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", X[8] - ITT / 2, Y[8], Y[2] - Y[7]);
                }
            }
            else if (IBFA <= IB && IBF > IB)
            {
                // The bottom band sticks out, so the right guide starts from the corner above it
                // rather than from the bottom.
                if (MZ1 == 1)
                {

                    sr.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", X[2], Y[2], ITT);
                    sr.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", X[5], Y[5], ITT);
                    sr.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", X[5] + ITT, Y[5], Y[2] - Y[5]);
                }
                else if (MZ1 >= 2)
                {

                    sr.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", X[2], Y[2], ITT / 2);
                    sr.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", X[5], Y[5], ITT / 2);
                    sr.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", X[5] + ITT / 2, Y[5], Y[2] - Y[5]);
                    sr.WriteLine("\\put({0,4},{1,4}){{\\line(-1,0){{{2,3}}}}}", X[1], Y[1], ITT / 2);
                    sr.WriteLine("\\put({0,4},{1,4}){{\\line(-1,0){{{2,3}}}}}", X[10], Y[10], ITT / 2);
                    sr.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", X[10] - ITT / 2, Y[10], Y[2] - Y[10]);
                }
            }
            else if (IBFA > IB && IBF <= IB)
            {
                // The top band sticks out, so only a vertical guide is drawn between the bottom
                // and the underside of the top band.
                if (MZ1 == 1)
                {
                    sr.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", X[5] + ITT, Y[5], Y[4] - Y[5]);
                }
                else if (MZ1 >= 2)
                {
                    sr.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", X[5] + ITT / 2, Y[5], Y[4] - Y[5]);
                    sr.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", X[8] - ITT / 2, Y[8], Y[4] - Y[8]);
                    sr.WriteLine("\\put({0,4},{1,4}){{\\line(-1,0){{{2,3}}}}}", X[8], Y[8], ITT / 2);
                    sr.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", X[5], Y[5], ITT / 2);
                }
            }
            else if (IBFA > IB && IBF > IB)
            {
                if (MZ1 == 1)
                {
                    sr.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", X[5] + ITT, Y[5], Y[4] - Y[5]);
                }
                else if (MZ1 >= 2)
                {
                    sr.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", X[5] + ITT / 2, Y[5], Y[4] - Y[5]);
                    sr.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", X[10] - ITT / 2, Y[10], Y[4] - Y[10]);
                }
            }

            YP = Y[7];
            IBFAT = X[1];
            IBT = (int)(IBT - 2 * ESC);
            IHT = (int)(IHT - 2 * ESC);
            XP = YP - 80;
            if (XP < 70)
            {
                XP = 70;

            }
            // The picture must be closed before the stream, or the appended LaTeX is left
            // unbalanced.
            sr.WriteLine("\\end{picture}");
            sr.WriteLine("\\ \\\\[9pt]");
            // Closing flushes the buffered text to temp9.tex.
            sr.Close();
            return;
        }
    }
}

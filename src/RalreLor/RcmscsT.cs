/*
 * Writes LaTeX picture-mode drawing commands by appending to temp9.tex in GB2312 encoding. Each
 * dotted-line helper opens the file, writes one or two \multiput commands and closes it again.
 * TEXFIGJ scales the input sizes to fit a 120 by 200 picture, then draws an upper rectangle with
 * side bands and a lower section, adding detail by KEYID (901, 902, 903); KSBM 1 drops right-hand
 * parts. TEXFIGJ closes its own writer before every helper or Swritex call and reopens it
 * afterwards, so its buffered lines reach the file first and keep their order.
 */
using System;
using System.Windows;
using System.IO;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Resources;
using System.IO.Compression;

namespace RalreLor {
    internal class RcmscsT {
		public static void DOT81LINEX(int IX1, int IY, int IX2) {
			int L;
			StreamWriter SW;
			// The dash count is the span divided by 10 with integer truncation; for example, IX1=0
			// and IX2=100 gives 10 dashes of length 8 starting at 0, 11, ..., 99.
			L = ((IX2 - IX1) / 10);
			FileStream fileStream1 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
			SW=new StreamWriter(fileStream1, System.Text.Encoding.GetEncoding("GB2312"));
			SW.WriteLine("\\multiput({0,4},{1,4})(11,0){{{2,4}}}{{\\line(1,0){{8}}}}", IX1, IY, L);
			// The second pass puts 1-unit dots 9 past each dash start, one fewer than the dashes,
			// which gives a dash-dot line.
			SW.WriteLine("\\multiput({0,4},{1,4})(11,0){{{2,4}}}{{\\line(1,0){{1}}}}", IX1 + 9, IY, L - 1);
			SW.Close();
		}
		public static void DOTLINEX(int IX1, int IY, int IX2) {
			int L;
			StreamWriter SW;
			L = ((IX2 - IX1) / 10);
			FileStream fileStream1 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
			SW=new StreamWriter(fileStream1, System.Text.Encoding.GetEncoding("GB2312"));
			SW.WriteLine("\\multiput({0,4},{1,4})(10,0){{{2,4}}}{{\\line(1,0){{5}}}}", IX1, IY, L);
			SW.Close();
		}
		public static void DOTLINEXX(int IX1, int IY, int IX2) {
			int L;
			StreamWriter SW;
			// IX2 is used as a length here, not as an end point: the count is IX2/10, and each
			// step moves 20 right and 10 up along a 2:1 slope.
			L = (IX2 / 10);
			FileStream fileStream1 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
			SW=new StreamWriter(fileStream1, System.Text.Encoding.GetEncoding("GB2312"));
			SW.WriteLine("\\multiput({0,4},{1,4})(20,10){{{2,4}}}{{\\line(2,1){{5}}}}", IX1, IY, L);
			SW.Close();
		}
		public static void DOTLINEY(int IX, int IY1, int IY2) {
			int L;
			StreamWriter SW;
			// Math.Abs keeps the count positive when IY2 is below IY1, but the segments still step
			// upward from IY1.
			L = Math.Abs((IY2 - IY1) / 10);
			FileStream fileStream1 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
			SW=new StreamWriter(fileStream1, System.Text.Encoding.GetEncoding("GB2312"));
			SW.WriteLine("\\multiput({0,4},{1,4})(0,10){{{2,4}}}{{\\line(0,1){{5}}}}", IX, IY1, L);
			SW.Close();
		}
		public static void TEXFIGJ(int KEYID, int IB, int IH, int LB, int KB, int IEC, int KSBM) {
			int i; int e; int im; int in1; int s; int x; int as1; int by; int do1; int if1; int in2; int is1; int on;
			double or; double abc; double add; StreamWriter SW; int a;
			FileStream fileStream1 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
			SW=new StreamWriter(fileStream1, System.Text.Encoding.GetEncoding("GB2312"));
			// The picture's lower-left corner is at (-10,-10), so coordinates down to -10 stay
			// inside the box.
			SW.WriteLine("\\begin{picture}(120,200)(-10,-10)");
			SW.WriteLine("\\thicklines");
			abc = 12.0d;
			e = IB + IB;
			on = 4;
			add = 1.0d;
			// The scale factor add maps real sizes to picture units. With IB of 1 or more, e is
			// positive, so the second branch applies: 100 divided by (the larger of 2*IB and IH)
			// plus 1000. For example, IB=300 and IH=500 give add=0.0625, s=31 and i=18.
			if (IB < 1) {
				add = 0.1d;
				if (IH>400) {
					add = 40.0d / (IH + 400.0d); }
			} else if (e > 0 || IH > 800) {
				or = e;
				if (IH > e) {
					or = IH; }
				add = 100.0d / (or + 1000.0d);
			}
			// Each scaled value is truncated to int: in1 from IEC, in2 from LB, s (horizontal
			// width) from IH, i (vertical height) from IB, and if1 from KB.
			in1 = (int)(add * IEC);
			in2 = (int)(add * LB);
			s = (int)(add * IH);
			i = (int)(add * IB);
			is1 = (int)(add * KB);
			if1 = (int)(add * KB);
			as1 = (115 + s / 2);
			x = ( 50);
			// x=50 is the horizontal centre, and as1 is the rectangle's lower edge, placed so that
			// the rectangle is centred near y=140.
			as1 = (140 - i / 2);
			// (int)add truncates the scale, so for any add below 1 this is 12.
			do1 = 10 * (int)add + 12;
			SW.WriteLine("\\color{blue}");
			// A scaled height below 1 skips all of the drawing inside this branch; only the KEYID
			// 903 block can still draw, and then x is still the centre value 50.
			if (i<1.0d) {
			} else {
				SW.Close();
				Swritex.TEXRECTANGLE(x - s / 2, as1, x + s / 2, as1 + i);
				FileStream fileStream2 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
				SW=new StreamWriter(fileStream2, System.Text.Encoding.GetEncoding("GB2312"));
				if (KEYID >= 902) {
					// For KEYID 902 and above, 15-unit stubs at x plus or minus in2/2 rise from
					// the top edge and drop from the bottom edge, and each pair is closed by a
					// wave line.
					SW.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", (x - in2 / 2), (as1 + i), 15);
					SW.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", (x + in2 / 2), (as1 + i), 15);
					SW.Close();
					Swritex.WAVELINE(x - in2 / 2, as1 + i + 15, x + in2 / 2, as1 + i + 15);
					FileStream fileStream3 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
					SW=new StreamWriter(fileStream3, System.Text.Encoding.GetEncoding("GB2312"));
					SW.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", (x - in2 / 2), (as1- 15), 15);
					SW.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", (x + in2 / 2), (as1- 15), 15);
					SW.Close();
					Swritex.WAVELINE(x - in2 / 2, as1- 15, x + in2 / 2, as1-15);
					FileStream fileStream4 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
					SW=new StreamWriter(fileStream4, System.Text.Encoding.GetEncoding("GB2312"));
				}
				// im is the band's offset from the rectangle bottom: centred in the height, then
				// shifted by in1. For example, i=18, in2=12 and in1=0 give im=3, a band from as1+3
				// to as1+15.
				im = ((i - in2) / 2 + in1);
				// 30-unit lines run left from the rectangle's left edge at the band's two limits,
				// and a vertical wave line joins their outer ends.
				SW.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", (x - s / 2 -30), (as1+im), 30);
				SW.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", (x - s / 2 -30), (as1+im+in2), 30);
				SW.Close();
				Swritex.WAVELINE(x - s / 2 - 30, as1+im, x - s / 2 -30, as1+im+in2);
				FileStream fileStream5 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
				SW=new StreamWriter(fileStream5, System.Text.Encoding.GetEncoding("GB2312"));
				if (KSBM == 0) {
					SW.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", (x + s / 2 ), (as1 + im), 30);
					SW.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", (x + s / 2 ), (as1 + im + in2), 30);
					SW.Close();
					Swritex.WAVELINE(x + s / 2 + 30, as1 +im, x + s / 2 +30, as1+im+in2);
					FileStream fileStream6 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
					SW=new StreamWriter(fileStream6, System.Text.Encoding.GetEncoding("GB2312"));
				} else if (KSBM==1) {
				}
				// From here on, x is the left edge rather than the centre, and by=90 anchors the
				// lower section, whose band runs from by-28-if1 up to by-28.
				x = x - s / 2;
				by = 90;
				SW.Close();
				Swritex.WAVELINE(x, by - 5, x + s, by - 5);
				FileStream fileStream7 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
				SW=new StreamWriter(fileStream7, System.Text.Encoding.GetEncoding("GB2312"));
				// The left line rises and the right line falls over the same span, from by-50-if1
				// to by-5, forming the sides between the top and bottom wave lines.
				SW.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", x, (by - 50 - if1), (45 + if1));
				SW.WriteLine("\\put({0,4},{1,4}){{\\line(0,-1){{{2,3}}}}}", (x + s), (by - 5), ( 45 + if1));
				SW.Close();
				Swritex.WAVELINE(x, by - 50 - if1, x + s, by - 50 - if1);
				FileStream fileStream8 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
				SW=new StreamWriter(fileStream8, System.Text.Encoding.GetEncoding("GB2312"));
				if (KEYID == 901) {
					SW.WriteLine("\\color{black}");
					// Black lines offset 2 units outside the rectangle and band trace an outline
					// around them, with 22-unit runs out to the sides at the band limits.
					SW.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", (x - 2), (as1 + i + 2), (s + 4));
					SW.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", (x - 2), (as1 + im + in2 + 2), (i - im - in2));
					SW.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", (x - 22), (as1 + im + in2+ 2), 22);
					SW.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", (x + s + 2), (as1 + im + in2 + 2), (i - im - in2));
					if (KSBM == 0) {
						SW.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", (x + s + 2), (as1 + im + in2 + 2), 22);
						SW.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", (x + s + 2), (as1 + im - 2), 22);
						SW.WriteLine("\\put({0,4},{1,4}){{\\line(0,-1){{{2,3}}}}}", (x - 2), (as1 + im - 2), (im));
					} else if (KSBM == 1) {
						SW.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", (x + s + 2), (as1 + im - 2), (in2 + 4));
					}
					SW.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", (x - 2), (as1 - 2), (s + 4));
					SW.WriteLine("\\put({0,4},{1,4}){{\\line(0,-1){{{2,3}}}}}", (x - 2), (as1 + im - 2), (im));
					SW.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", (x - 22), (as1 + im - 2), 22);
					SW.WriteLine("\\put({0,4},{1,4}){{\\line(0,-1){{{2,3}}}}}", (x + s + 2), (as1 + im - 2), (im));
					// A do-while always runs at least once; a goes from 1 while below 6, so it
					// draws 5 lines spaced 0.17*if1 apart, each truncated to int. For example,
					// if1=18 gives a step of 3.06.
					a = 1;
					do {
						if (KSBM==0) {
							SW.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", (x - 25+2), (int)(by - 28 - s + 0.17*a*if1), (s + 46)); 
						} else if (KSBM==1) {
							SW.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", (x - 25+2), (int)(by - 28 - s + 0.17*a*if1), (s + 23)); }
						a = a + 1;
					} while (a < 6);
					// The next loops draw 3 lines upward from by-26, 3 downward from by-30-s, 6
					// vertical lines right of x+3 and 4 left of x-2; KSBM 0 adds 4 right of x+s+2.
					a = 0;
					do {
						SW.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", x, (int)(by - 28 + 2 + 0.17 *a*if1), s); 
						a = a + 1;
					} while (a<3);
					a = 0;
					do {
						SW.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", x, (int)(by - 28 - 2 - s - 0.17*a*if1), s); 
						a = a + 1;
					} while (a < 3);
					a = 0;
					do {
						SW.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", (int)(x + 3 + 0.17*a*if1), by - if1 - 46, if1 + 16); 
						a = a + 1;
					} while (a<6);
					a = 0;
					do {
						SW.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", (int)(x - 2 - 0.17*a*if1), (by - 28 - if1), ( if1)); 
						a = a + 1;
					} while (a<4);
					if (KSBM == 0) {
						a = 0;
						do {
							SW.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", (int)(x + s + 2 + 0.17*a*if1), (by - 28 - if1), (if1)); 
							a = a + 1;
						} while (a<4);
					}
					SW.WriteLine("\\color{blue}");
				} else if (KEYID==902) {
					SW.Close();
					Swritex.TEXRECTANGLE(x+s/2-in2/2, by-28-if1, x+s/2 + in2/2, by-28);
					FileStream fileStream9 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
					SW=new StreamWriter(fileStream9, System.Text.Encoding.GetEncoding("GB2312"));
					SW.WriteLine("\\color{black}");
					// In picture mode, a sloped line's length is its horizontal extent, so each
					// line spans 2*if1 across and if1 vertically, and the two cross at x+s/2.
					SW.WriteLine("\\put({0,4},{1,4}){{\\line(2,1){{{2,3}}}}}", (x + s / 2 -if1), (by - 28-s), (if1+ if1));
					SW.WriteLine("\\put({0,4},{1,4}){{\\line(2,-1){{{2,3}}}}}", (x + s / 2 -if1), (by - 28 - s + if1), (if1 + if1));
					SW.WriteLine("\\color{blue}");
				}
				// Stubs and a vertical wave line mark the lower band's left end; KSBM 0 adds the
				// same on the right.
				SW.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", (x - 30), (by-28), 30);
				SW.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", (x - 30), (by - 28 - if1), 30);
				SW.Close();
				Swritex.WAVELINE(x - 30, by - 28 - if1, x - 30, by - 28);
				FileStream fileStreamA = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
				SW=new StreamWriter(fileStreamA, System.Text.Encoding.GetEncoding("GB2312"));
				if (KSBM == 0) {
					SW.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", (x + s), (by - 28), 30);
					SW.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", (x + s), (by - 28 - if1), 30);
					SW.Close();
					Swritex.WAVELINE(x + s + 30, by - 28 - if1, x + s + 30, by - 28);
					FileStream fileStreamB = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
					SW=new StreamWriter(fileStreamB, System.Text.Encoding.GetEncoding("GB2312"));
				}
				SW.WriteLine("\\color{red}");
				SW.WriteLine("\\thinlines");
				SW.Close();
				// The centre line is red, thin and dash-dot, running 25 units past each side; a
				// nonzero IEC adds a second one shifted up by in1.
				DOT81LINEX(x - 25, as1 + i/2, x+s+25);
				if (IEC != 0) {
					DOT81LINEX(x - 25, as1 + i/2 +in1, x+s+25); }
				FileStream fileStreamX = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
				SW=new StreamWriter(fileStreamX, System.Text.Encoding.GetEncoding("GB2312"));
				SW.WriteLine("\\put(45,{0,4}){{Hc}}", (as1 +3));
				SW.WriteLine("\\put({0,4},{1,4}){{Bc}}", x + s - 15, (as1 + i / 2-2));
				SW.WriteLine("\\put({0,4},{1,4}){{Bb}}", -25, (as1 + i/2-2));
				SW.WriteLine("\\put({0,4},{1,4}){{Hb}}", -25, (by-28-if1/2));
			}
			// KEYID 903 runs whether or not the upper drawing was made; SW is open here in both
			// cases, either reopened above or still the first writer.
			if (KEYID == 903) {
				by = 90;
				SW.WriteLine("\\color{black}");
				SW.WriteLine("\\thicklines");
				SW.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", (x - 2), (as1 + i + 1), 5);
				SW.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", (x - 1), (as1 + i - 4), 5);
				SW.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", (x + s - 4), (as1 + i + 1), 5);
				SW.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", (x + s + 1), (as1 + i - 4), 5);
				SW.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", (x - 2), (as1 - 1), 5);
				SW.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", (x - 1), (as1 - 1), 5);
				SW.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", (x + s - 4), (as1 - 1), 5);
				SW.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", (x + s + 1), (as1 - 1), 5);
				SW.Close();
				DOTLINEX(x - 2, as1 + i + 2, x + s + 2);
				DOTLINEX(x - 2, as1 - 2, x + s + 2);
				DOTLINEY(x - 2, as1 - 2, as1 + i + 2);
				DOTLINEY(x + s + 2, as1 - 2, as1 + i + 2);
				// Two rectangles flank an in2-wide gap centred on x+s/2 and reach do1 beyond the
				// band; two thin rectangles of height 6 sit just above and below the band.
				Swritex.TEXRECTANGLE(x - 1, by - 28 - if1 - do1, x + s / 2 - in2 / 2 -1, by-28+do1);
				Swritex.TEXRECTANGLE(x + s / 2 + in2 / 2 + 1, by - 28 -if1- do1, x + s + 1, by - 28 + do1);
				Swritex.TEXRECTANGLE(x + 1, by - 28 - 7 - if1, x + s-1, by - 28 - if1 - 1);
				Swritex.TEXRECTANGLE(x + 1, by - 28 + 1, x + s - 1, by - 28  + 7);
				// Dotted lines at one third and two thirds of the band height each end in a short
				// solid 5-unit piece on the right.
				DOTLINEX(x, by - 28 - if1 / 3, x + s);
				FileStream fileStreamY = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
				SW=new StreamWriter(fileStreamY, System.Text.Encoding.GetEncoding("GB2312"));
				SW.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", x + s - 5, (by - 28 - if1 / 3), 5);
				SW.Close();
				DOTLINEX(x, by - 28 - 2 * if1 / 3, x + s);
				FileStream fileStreamZ = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
				SW=new StreamWriter(fileStreamZ, System.Text.Encoding.GetEncoding("GB2312"));
				SW.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", x + s - 5, (by - 28 - 2 * if1 / 3), 5);
				SW.WriteLine("\\color{blue}");
			}
			SW.WriteLine("\\end{picture}");
			SW.WriteLine("\\ \\\\[5pt]");
			SW.Close();
		}
    }
}

/*
 * Draws a dimensioned sketch of a rectangle with two cross marks, once as a 1000×1000 JPEG and
 * once as LaTeX picture commands. Both methods take the same three integers: JC is the distance
 * from the left edge to the first mark, JS1 the distance from the first mark to the second, and
 * JS2 the marks' common height above the bottom edge. Each widens the rectangle by a fixed 120 and
 * makes its height max(100, JS2)+100. Each then picks a scale from the larger side, centres the
 * outline and adds dimension lines labelled c, s1 and s2. Neither method returns anything; each
 * writes a file in the working directory.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;

using SixLabors.Fonts;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Processing;
using SixLabors.ImageSharp.Drawing.Processing;
using SixLabors.ImageSharp.Drawing;
using SixLabors.ImageSharp.Formats.Bmp;
using SixLabors.ImageSharp.Formats.Gif;
using SixLabors.ImageSharp.Formats.Png;
using SixLabors.ImageSharp.Formats.Jpeg;


namespace RalreLor
{
	internal class Sfigembed
	{
		public static void SFIGEMBED(int JC, int JS1, int JS2)
		{
			int JSA;
			int M;
			int AAJX;
			int AASX;
			float SL = 1;
			float AC;
			float AJX;
			float AJS;
			float AJ;
			float SJC;
			float SJS1;
			float SJS2;
			float YJS2;

			M = 120;
			float LJ = 500;

			float JJ = M + JC;
			JJ = JJ + JS1;
			AASX = 100;
			AAJX = 2;
			JSA = 100;
			if (JSA < JS2)
			{
				JSA = JS2;
			}
			float IX = JSA + AASX;
			float MAXJ = JJ;
			if (IX > JJ)
			{
				MAXJ = IX;
			}
			// The scale fits the larger side into the 1000-pixel canvas with a margin, using float
			// division because MAXJ is float. Example: JC=200, JS1=300 and JS2=150 give JJ=620,
			// IX=250 and MAXJ=620, so SL=1000/720≈1.389 and the outline is about 861×347 px. Above
			// 800 the margin grows to 300, so MAXJ=900 gives SL≈0.833 and a 750-px side.
			SL = 1000 / (MAXJ + 100);
			if (MAXJ > 800)
			{
				SL = 1000 / (MAXJ + 300);
			}

			JJ = SL * JJ;
			IX = SL * IX;

			AC = SL * JC;
			AJX = SL * JS2;

			AJ = SL * M;
			AJS = SL * JSA;
			float AJ1 = SL * JS1;

			SJC = AC;
			SJS1 = AJ1;
			SJS2 = AJX;

			YJS2 = AJX;

			// This centres the outline. Image y grows downward, so Y0 is the bottom edge and Y0-IX
			// is the top; in the example X0≈69.4 and Y0≈673.6.
			float X0 = 500 - 0.5f * JJ;
			float Y0 = 500 + 0.5f * IX;

			var img = new Image<Rgba32>(1000, 1000);
			img.Mutate(x => x.Fill(Color.White));

			var fontCollection = new FontCollection();
			// The font file is looked up under the folder named by the windir environment
			// variable, so that variable and Fonts/simhei.TTF must both exist.
			var formfamily = fontCollection.Add(System.IO.Path.Combine(Environment.GetEnvironmentVariable("windir"), @"Fonts/simhei.TTF"));
			var formfont = new Font(formfamily, 80);


			var BrusBack = SixLabors.ImageSharp.Drawing.Processing.Brushes.BackwardDiagonal(Color.Green, Color.White);

			img.Mutate(x => x.Draw(Color.Blue, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(X0, Y0 - IX, X0 + JJ, Y0)));

			// Each mark is a cross centred at (X0+SJC, Y0-SJS2); its horizontal arm runs 27 px
			// left and 23 px right, and its vertical arm runs 25 px each way.
			img.Mutate(x => x.DrawLines(Color.Crimson, 5, new SixLabors.ImageSharp.PointF(X0 + SJC - 27, Y0 - SJS2), new SixLabors.ImageSharp.PointF(X0 + SJC + 23, Y0 - SJS2)));
			img.Mutate(x => x.DrawLines(Color.Crimson, 5, new SixLabors.ImageSharp.PointF(X0 + SJC, Y0 - SJS2 + 25), new SixLabors.ImageSharp.PointF(X0 + SJC, Y0 - SJS2 - 25)));

			img.Mutate(x => x.DrawLines(Color.Crimson, 5, new SixLabors.ImageSharp.PointF(X0 + SJC + SJS1 - 27, Y0 - SJS2), new SixLabors.ImageSharp.PointF(X0 + SJC + SJS1 + 23, Y0 - SJS2)));
			img.Mutate(x => x.DrawLines(Color.Crimson, 5, new SixLabors.ImageSharp.PointF(X0 + SJC + SJS1, Y0 - SJS2 + 25), new SixLabors.ImageSharp.PointF(X0 + SJC + SJS1, Y0 - SJS2 - 25)));


			// The bottom dimension line overshoots by 50 px on each side, with ticks at the left
			// edge and at both marks.
			img.Mutate(x => x.DrawLines(Color.Black, 2, new SixLabors.ImageSharp.PointF(X0 - 50, 980), new SixLabors.ImageSharp.PointF(X0 + SJC + SJS1 + 50, 980)));
			img.Mutate(x => x.DrawLines(Color.Black, 2, new SixLabors.ImageSharp.PointF(X0, 999), new SixLabors.ImageSharp.PointF(X0, 950)));
			img.Mutate(x => x.DrawLines(Color.Black, 2, new SixLabors.ImageSharp.PointF(X0 + SJC, 999), new SixLabors.ImageSharp.PointF(X0 + SJC, 950)));

			img.Mutate(x => x.DrawLines(Color.Black, 2, new SixLabors.ImageSharp.PointF(X0 + SJC + SJS1, 999), new SixLabors.ImageSharp.PointF(X0 + SJC + SJS1, 950)));

			img.Mutate(x => x.DrawText(Convert.ToString("c"), formfont, Color.Black, new SixLabors.ImageSharp.PointF(X0 + 0.5f * SJC - 15, 900)));
			img.Mutate(x => x.DrawText(Convert.ToString("s1"), formfont, Color.Black, new SixLabors.ImageSharp.PointF(X0 + SJC + 0.5f * SJS1 - 50, 900)));
			// Extension lines run from the left border to the mark height and to the bottom edge.
			// They are joined at x=10 by a line that overshoots each of them by 30 px.
			img.Mutate(x => x.DrawLines(Color.Black, 2, new SixLabors.ImageSharp.PointF(1, Y0 - SJS2), new SixLabors.ImageSharp.PointF(X0 - 50, Y0 - SJS2)));

			img.Mutate(x => x.DrawLines(Color.Black, 2, new SixLabors.ImageSharp.PointF(1, Y0), new SixLabors.ImageSharp.PointF(X0 - 50, Y0)));

			img.Mutate(x => x.DrawLines(Color.Black, 2, new SixLabors.ImageSharp.PointF(10, Y0 + 30), new SixLabors.ImageSharp.PointF(10, Y0 - SJS2 - 30)));
			img.Mutate(x => x.DrawText(Convert.ToString("s2"), formfont, Color.Black, new SixLabors.ImageSharp.PointF(20, Y0 - 0.5f * SJS2 - 50)));

			// The encoder is chosen from the .jpg extension, and the path is relative to the
			// working directory.
			img.Save(@"bar1.jpg");
		}

		public static void TEXFIGEMBED(int JC, int JS1, int JS2)
		{
			int AACC, AAJS, AAJX, M, N, IX, IS, AC, LX, LS, AJS;
			double AJ, AJX, AJS1;

			double DPISET = 0.1;
			M = 120;
			double LJ = 500;
			double JJ = JC + M;
			JJ = JJ + JS1;
			AAJS = 100;
			AACC = 100;
			AAJX = 2;
			if (AACC < JS2)
			{
				AACC = JS2;
			}
			IX = AACC + AAJS;
			IS = 100;


			double MAXJ = JJ;
			if (IX > JJ)
			{
				MAXJ = IX;
			}

			// This uses the same sizing rule on a 100-unit picture, but the scaled lengths are
			// truncated to int. In the example, DPISET≈0.1389 gives AC=86, IX=34, LX=27, LS=20 and
			// AJS=41.
			DPISET = 100 / (MAXJ + 100);
			if (MAXJ > 800)
			{
				DPISET = 100 / (MAXJ + 300);
			}
			AC = (int)(DPISET * JJ);
			IX = (int)(DPISET * IX);
			LX = (int)(DPISET * JC);
			LS = (int)(DPISET * JS2);
			AJ = DPISET * M;
			AJX = DPISET * AACC;
			AJS = (int)(DPISET * JS1);
			AJS1 = DPISET * JS2;
			// M first held the 120 margin used for JJ and AJ; from here on it is the outline's
			// bottom y, and N is its left x. Integer halving gives N=50-43=7 and M=50-17=33 in the
			// example.
			N = 50 - AC / 2;
			M = 50 - IX / 2;

			// The file is opened in append mode, so each call adds another picture after any
			// earlier ones in temp9.tex.
			FileStream fw = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
			var sw = new StreamWriter(fw, Encoding.GetEncoding("GB2312"));

			sw.WriteLine("\\begin{picture}(120,120)(-10,-10)");

			sw.WriteLine("\\thicklines");
			// {0,4} right-aligns each number in four characters and doubled braces emit literal
			// braces. For the example this gives \put(   7,  67){\line(1,0){ 86}}. Picture y grows
			// upward, so M+IX is the top edge.
			sw.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", N, M + IX, AC);
			sw.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", N, M, AC);
			sw.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", N, M, IX);

			sw.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", N + AC, M, IX);
			sw.WriteLine("\\color{blue}");

			// Each cross arm is 6 units long and starts 3 units before the mark's centre.
			sw.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", N + LX - 3, M + LS, 6);
			sw.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", N + LX, M + LS - 3, 6);

			sw.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", N + LX + AJS - 3, M + LS, 6);
			sw.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", N + LX + AJS, M + LS - 3, 6);

			sw.WriteLine("\\color{black}");
			sw.WriteLine("\\thinlines");
			// The dimension line sits at y=2, and its ticks rise 10 units from y=-2, within the
			// picture's (-10,-10) origin offset.
			sw.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", N - 5, 2, (LX + AJS) + 10);
			sw.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", N, -2, 10);
			sw.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", N + LX, -2, 10);
			sw.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", N + LX + AJS, -2, 10);

			sw.WriteLine("\\put({0,4}, 4){{c}}", N + LX / 2 - 1);
			sw.WriteLine("\\put({0,4}, 4){{s1}}", N + LX + AJS / 2);

			sw.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", -3, M + LS, 8);
			sw.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", -3, M, 8);
			sw.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", -1, M - 3, LS + 6);

			sw.WriteLine("\\put(0,{0,4}){{s2}}", M + LS / 2);
			sw.WriteLine("\\end{picture}");
			// This forces a line break with 9pt of extra space after the picture; Close then
			// flushes the writer and releases the file.
			sw.WriteLine("\\ \\\\[9pt]");
			sw.Close();
		}

	}
}

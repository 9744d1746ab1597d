/*
 * Produces the check report for a rectangular column whose section b0×h0 is enlarged to b×h with
 * new concrete and added bars, and separately draws the sections to an image. SCSZDCF has other
 * classes write the header and figure, then appends inputs, material strengths, slenderness, φ and
 * capacity Nu to temp9.tex. It also recreates text8.tex with a plain-text trace. ZDCFIG scales and
 * draws both outlines into bar1.jpg, while JDTOID and GTCOMBCA map a bar diameter and a text
 * choice to integer codes.
 */
using System;
using System.IO;
using System.Text;
using SixLabors.Fonts;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Drawing;
using SixLabors.ImageSharp.Drawing.Processing;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Processing;

namespace RalreLor
{
    internal class Scszdcf
    {
		/// <summary>
		/// Nu and StaticParameter.TXT are produced only when KEYID is 106 or 107 and IB is
		/// positive; in those cases ZL fills the added-bar-area slot A's2 of the capacity formula.
		/// </summary>
		public static void SCSZDCF(int KEYID, string NMGJ, int IB0, int IH0, int IB, int IH, int IC0, int ICS, int IS0, int ISS, int KFAIL, double LH0, double AS0, double ZL)
		{
			int ukfd1;
			double ubb = 0.0;
			double ubc = IB;
			double ubd;
			double ubx = IH;
			double uby;
			double ubg;
			double ubh;
			KFAIL = 0;
			int idw = 1000 * IB + IH / 10;
			ukfd1 = Rallaren0.KFDND1(idw);
			// ubd ends as the smaller side of the enlarged section, the divisor of the slenderness
			// ratio below.
			ubd = ubc;
			if (ubx < ubd)
			{
				ubd = ubx;
			}
			double ubab = (float)IC0;
			uby = Rallaren0.GETFCD(ubab);
			ubab = (float)ICS;
			double ubac = Rallaren0.GETFCD(ubab);
			int uaa = DateTime.Now.Year;
			double ubad;
			double ubaf;
			double ubag;
			int ui = DateTime.Now.Month;
			int u = DateTime.Now.Day;
			string uac1;
			string title = "增大截面法轴压矩形柱复核";
			Swritex.TEXHEADD(uaa, ui, u, StaticParameter.KEYID, StaticParameter.NMGJ, title);
			CALLAREL.Sdbfigtex.TEXFIG106(106, IB0, IH0, IB, IH);
			FileStream fileStream = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
			StreamWriter texWriter = new StreamWriter(fileStream, Encoding.GetEncoding("GB2312"));
			texWriter.WriteLine("四、输入信息\\\\");
			texWriter.WriteLine("1、原构件信息\\\\");
			texWriter.WriteLine("\\begin{tabbing}");
			texWriter.WriteLine("\\hspace{{4em}}\\=\\ 柱截面宽度：\\ $b_0={0,4}mm$\\\\", IB0);
			texWriter.WriteLine("\\>柱截面高度： \\ $h_0={0,4}mm$\\\\", IH0);
			texWriter.WriteLine("\\>柱计算长度：\\ $l_0={0,7}mm$\\\\", LH0);
			texWriter.WriteLine("\\>混凝土强度等级：\\ C{0,2}\\\\", IC0);
			if (IS0 > 300)
			{
				texWriter.WriteLine("\\>纵筋强度等级：  \\ HRB{0,3}\\\\", IS0);
			}
			else
			{
				texWriter.WriteLine("\\>纵筋强度等级：  \\ R{0,3}\\\\", IS0);
			}
			texWriter.WriteLine("\\>纵筋截面面积：\\ $A'_{{s1}}={0,7:F1}mm^2$\\\\", AS0);
			texWriter.WriteLine("\\end{tabbing}");
			texWriter.WriteLine("2、加固信息\\\\");
			texWriter.WriteLine("\\begin{tabbing}");
			texWriter.WriteLine("\\hspace{{4em}}\\=\\ 加固后截面宽度： \\ $b={0,4}mm$\\\\", IB);
			texWriter.WriteLine("\\>加固后截面高度： \\ $h={0,4}mm$\\\\", IH);
			texWriter.WriteLine("\\>加固用混凝土强度等级：\\ C{0,2}\\\\", ICS);
			texWriter.WriteLine("\\>后配钢筋强度等级：  \\ HRB{0,3}\\\\", ISS);
			if (KEYID == 106 || KEYID == 107)
			{
				texWriter.WriteLine("\\>加固补配面积$A’_{{s2}}={0,8:F1}mm^2$\\\\", ZL);
			}
			texWriter.WriteLine("\\end{tabbing}");
			texWriter.WriteLine("3、荷载信息\\\\");
			texWriter.WriteLine("\\begin{tabbing}");
			texWriter.WriteLine("\\hspace{4em}\\= 静压力作用\\\\");
			// FileMode.Create truncates text8.tex, so the text trace starts fresh here, while
			// RCCPJFHX appends to the same file.
			FileStream fileStream2 = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
			StreamWriter streamWriter = new StreamWriter(fileStream2);
			streamWriter.WriteLine(" 既有纵向钢筋面积A’s1={0,8:F1}, 补配面积A’s2={1,8:F1}mm^2", AS0, ZL);
			texWriter.WriteLine("\\end{tabbing}");
			// Steel strengths above 400 are clipped to 400 N/mm² for both original and added bars,
			// so a grade returning 435 is used as 400.
			double ubfy0 = RcmTROS0.GETFSD(IS0);
			if (ubfy0 > 400.0)
			{
				ubfy0 = 400.0;
			}
			double ubae2 = RcmTROS0.GETFSD(ISS);
			if (ubae2 > 400.0)
			{
				ubae2 = 400.0;
			}
			streamWriter.WriteLine(" 截面尺寸：既有b0={0,4}, 既有h0={1,4}, 增大后b={2,4}, 增大后h={3,4}mm", IB0, IH0, IB, IH);
			if (KEYID == 106 || KEYID == 107)
			{
				streamWriter.WriteLine(" 既有混凝土C{0,2}; 后浇混凝土C{1,2}; Fy0={2,4:F0}; Fy={3,4:F0}MPa; Lo={4,7}mm", IC0, ICS, ubfy0, ubae2, LH0);
			}
			texWriter.WriteLine("五、计算系数\\\\");
			texWriter.WriteLine("\\hspace{{2em}}1、原钢筋抗压强度$f'_{{y0}}={0,4:F0}N/mm^2$\\\\", ubfy0);
			texWriter.WriteLine("\\hspace{{3.5em}}加固钢筋抗压强度$f'_y={0,4:F0}N/mm^2$\\\\", ubae2);
			texWriter.WriteLine("\\hspace{{2em}}2、原混凝土抗压强度$f_{{c0}}={0,4:F1}N/mm^2$\\\\", uby);
			texWriter.WriteLine("\\hspace{{3.5em}}加固混凝土抗压强度$f_{{c}}={0,4:F1}N/mm^2$\\\\", ubac);
			texWriter.WriteLine("六、计算\\\\");
			// ubb is the original concrete area Ac0 and ubh the added area b·h − b0·h0; 300×300
			// enlarged to 400×400 gives 90000 and 70000 mm².
			ubb = (float)IB0 * (float)IH0;
			ubh = ubc * ubx - ubb;
			// ubg is 1 for keys 106, 107 and 201, which selects the trace line that also prints
			// ZL.
			switch (KEYID)
			{
			case 106:
			case 107:
				ubg = 1.0;
				break;
			case 201:
				ubg = 1.0;
				break;
			default:
				ubg = 0.0;
				break;
			}
			if (ubg == 1.0)
			{
				streamWriter.WriteLine(" Ac0={0,9:F0}; Ac+Ac0={1,9:F0} mm^2; N={2,9:F2} kN", ubb, ubh + ubb, ZL);
			}
			else if (KEYID == 202)
			{
				streamWriter.WriteLine(" Ac0={0,9:F0}; Ac+Ac0={1,9:F0} mm^2", ubb, ubh + ubb);
			}
			// A positive width marks a rectangular section; the ratio l0/min(b, h), e.g. 4000/400
			// = 10, is passed to Recpj1.GETRPHI for φ.
			if (ubc > 0.1)
			{
				ubaf = (float)LH0 / ubd;
				ubad = Recpj1.GETRPHI(1, 1, ubaf);
				texWriter.WriteLine("长细比$l_0/b={0,7}/{1,4}={2,6:F1},\\ \\varphi={3,5:F3}$\\\\[9pt]", LH0, IB, ubaf, ubad);
				streamWriter.WriteLine(" L0/b={0,7:F2}; φ={1,7:F4}", ubaf, ubad);
				if (KEYID == 106 || KEYID == 107)
				{
					texWriter.WriteLine("新增混凝土截面积$A_c={0,9:F0}mm^2$\\\\[9pt]", ubh);
					// New concrete and added bars count at 0.8 of their strength; the sum in N is
					// divided by 1000 for the kN output.
					ubag = 0.9 * ubad * (uby * ubb + ubfy0 * AS0 + 0.8 * ubac * ubh + 0.8 * ubae2 * ZL);
					streamWriter.WriteLine(" Nu=0.9φ[F_c0×A_c0+F_y0×A_s0+0.8Fc×Ac+0.8Fy×As]");
					streamWriter.WriteLine(" =0.9×{0,5:F3}[{1,4:F1}×{2,9:F0}+{3,4:F0}×{4,7:F1}+0.8×{5,4:F1}×{6,9:F0}+0.8×{7,4:F0}×{8,7:F1}]={9,9:F1}kN", ubad, uby, ubb, ubfy0, AS0, ubac, ubh, ubae2, ZL, ubag / 1000.0);
					texWriter.WriteLine("$N_u=0.9\\varphi[f_{cd1}A_{c1}+f'_{sd1}A'_{s1}+0.8f_{cd2}A_{c2}+0.8f'_{sd2}A'_{s2}]$\\\\[9pt]");
					texWriter.WriteLine("\\begin{small}");
					texWriter.WriteLine("\\indent$=0.9\\times{0,5:F3}[{1,4:F1}\\times{2,9:F0}+{3,4:F0}\\times{4,7:F1}+0.8\\times{5,4:F1}\\times{6,9:F0}+0.8\\times{7,4:F0}\\times{8,7:F1}]$\\\\[9pt]", ubad, uby, ubb, ubfy0, AS0, ubac, ubh, ubae2, ZL);
					texWriter.WriteLine("\\end{small}");
					texWriter.WriteLine("\\indent$={0,8:F2}kN$\\\\[9pt]", ubag / 1000.0);
					uac1 = string.Format("φ={0,5:F3}; Nu={1,8:F2}kN", ubad, ubag / 1000.0);
					StaticParameter.TXT = uac1;
				}
			}
			texWriter.WriteLine("\\end{document}");
			texWriter.Close();
			streamWriter.Close();
		}

		/// <summary>
		/// Rounds a diameter up to the next size in the 12 to 50 mm list, so 19.3 gives 20 and 26
		/// gives 28. Values at or below 12, negatives included, give 12, while values above 50 or
		/// NaN give 0.
		/// </summary>
		public static int JDTOID(float D)
		{
			int diameter = D switch
			{
				<= 12f => 12,
				> 12f and <= 14f => 14,
				> 14f and <= 16f => 16,
				> 16f and <= 18f => 18,
				> 18f and <= 20f => 20,
				<= 22f => 22,
				<= 25f => 25,
				<= 28f => 28,
				<= 32f => 32,
				<= 36f => 36,
				<= 40f => 40,
				<= 50f => 50,
				_ => 0,
			};
			return diameter;
		}

		/// <summary>
		/// Draws the enlarged outline in green and the original in blue, centred on a white
		/// 1000×1000 canvas, and saves bar1.jpg. A scaled original width of at least 1 selects
		/// rectangles; otherwise concentric circles of diameters IH and IH0 are drawn with IH
		/// printed below them.
		/// </summary>
		public static void ZDCFIG(int IB0, int IH0, int IB, int IH, int KEYTC)
		{
			float ubg4;
			float ubg2 = 1f;
			// An IH of 0 becomes 1 so the outer shape keeps a nonzero size.
			if (IH == 0)
			{
				IH = 1;
			}
			// Circles are drawn at 1 px per mm unless the diameter exceeds 400, then at 400/(D +
			// 100); D = 600 gives 0.571 and a 343 px circle.
			if (IB < 1)
			{
				ubg2 = 1f;
				ubg4 = (float)IH;
				if (ubg4 > 400f)
				{
					ubg2 = 400f / (ubg4 + 100f);
				}
			}
			else if (IB > 800 || IH > 800)
			{
				// Rectangles with a side over 800 mm scale by 1000/(longer side + 100), so
				// 900×1200 gives 0.769 and the 1200 side spans 923 px; smaller sections stay at 1
				// px per mm.
				ubg4 = (float)IB;
				if (IH > IB)
				{
					ubg4 = (float)IH;
				}
				ubg2 = 1000f / (ubg4 + 100f);
			}
			float ubc = ubg2 * (float)IB0;
			float ubd = ubg2 * (float)IH0;
			float uba = ubg2 * (float)IB;
			float ubb = ubg2 * (float)IH;
			// ube is the bottom edge and ubf the left edge of the enlarged rectangle, which
			// centres it at (500, 500).
			float ube = 500f + ubb / 2f;
			float ubf = 500f - uba / 2f;
			Image<Rgba32> image = new Image<Rgba32>(1000, 1000);
			image.Mutate(delegate(IImageProcessingContext x)
			{
				x.Fill(Color.White);
			});
			FontCollection fontCollection = new FontCollection();
			// The font comes from the Fonts folder under the directory in the windir environment
			// variable, so drawing depends on that variable being set.
			FontFamily fontFamily = fontCollection.Add(System.IO.Path.Combine(Environment.GetEnvironmentVariable("windir"), "Fonts/simhei.TTF"));
			Font formfont = new Font(fontFamily, 80f);
			IBrush bru1 = Brushes.BackwardDiagonal(Color.Green);
			IBrush bru2 = Brushes.Percent20(Color.Green);
			// KEYTC = 0 swaps in fully transparent brushes, leaving only the outlines visible.
			if (KEYTC == 0)
			{
				bru1 = Brushes.ForwardDiagonal(Color.Green.WithAlpha(0f));
				bru2 = Brushes.Percent20(Color.Green.WithAlpha(0f));
			}
			if (ubc < 1f)
			{
				image.Mutate(delegate(IImageProcessingContext x)
				{
					x.Draw(Color.Green, 10f, new EllipsePolygon(500f, 500f, 0.5f * ubb)).Fill(bru1, new EllipsePolygon(500f, 500f, 0.5f * ubb));
				});
				// A non-positive inner diameter is raised to 1 before the inner circle is drawn.
				if (ubd <= 0f)
				{
					ubd = 1f;
				}
				image.Mutate(delegate(IImageProcessingContext x)
				{
					x.Draw(Color.Blue, 10f, new EllipsePolygon(500f, 500f, 0.5f * ubd)).Fill(bru2, new EllipsePolygon(500f, 500f, 0.5f * ubd));
				});
				image.Mutate(delegate(IImageProcessingContext x)
				{
					// The label's x position works out to the canvas centre minus 50 px.
					x.DrawText(Convert.ToString(IH), formfont, Color.Crimson, new PointF(ubf + 0.5f * uba - 50f, 900f));
				});
			}
			else
			{
				image.Mutate(delegate(IImageProcessingContext x)
				{
					x.Draw(Color.Green, 10f, RectangleF.FromLTRB(ubf, ube - ubb, ubf + uba, ube)).Fill(bru1, RectangleF.FromLTRB(ubf, ube - ubb, ubf + uba, ube));
				});
				image.Mutate(delegate(IImageProcessingContext x)
				{
					x.Draw(Color.Blue, 10f, RectangleF.FromLTRB(500f - ubc / 2f, 500f - ubd / 2f, 500f + ubc / 2f, 500f + ubd / 2f)).Fill(bru2, RectangleF.FromLTRB(500f - ubc / 2f, 500f - ubd / 2f, 500f + ubc / 2f, 500f + ubd / 2f));
				});
			}
			image.Save("bar1.jpg");
			((SixLabors.ImageSharp.Image)image).Dispose();
		}

		/// <summary>
		/// Returns 1 only for "有"; "无", null and any other text give 0.
		/// </summary>
		public static int GTCOMBCA(string CA)
		{
			int result = 0;
			if (CA == "无")
			{
				result = 0;
			}
			else if (CA == "有")
			{
				result = 1;
			}
			return result;
		}
    }
}

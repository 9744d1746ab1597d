/*
 * Draws a 1000 by 1000 pixel cross-section with SixLabors.ImageSharp and saves it as bar1.jpg in
 * the working directory, replacing any earlier file. SFIG1A first picks a scale factor m from the
 * outer sizes so that large sections fit the canvas. It scales the outer (IB, IH) and inner (IB1,
 * IH1) sizes by that same m and centres each on pixel (500, 500). If the scaled width is below one
 * pixel, it draws a hatched circle with six markers. Otherwise it draws the outer rectangle, its
 * labels, bar dots for both rectangles, NB - 2 vertical and NH - 2 horizontal interior lines, and
 * inset frames. XSHFT and YSHFT hold the outer origin, switch to the inner one for the inner
 * drawing, then switch back for the last frame.
 */
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Drawing;
using SixLabors.ImageSharp.Drawing.Processing;
using SixLabors.ImageSharp.Processing;
using SixLabors.Fonts;
using SixLabors.ImageSharp.PixelFormats;
using System;
using System.Numerics;

namespace RalreLor
{
	partial class SCSFIG
	{
		/// <summary>
		/// Nothing is returned; the saved file is the only output. KEYID at or above 113 adds four
		/// side dots to each rectangle, and NB or NH outside 3 to 9 add no interior lines in that
		/// direction.
		/// </summary>
		public static void SFIG1A(int KEYID, int IB, int IH, int IB1, int IH1, int NB, int NH)
		{
			// Only an exact zero is replaced by 1, for both heights; negative heights and any
			// widths pass through unchanged.
			if (IH == 0)
			{
				IH = 1;
			}
			if (IH1 == 0)
			{
				IH1 = 1;
			}
			// AA keeps this value of 40 only when neither scaling branch below runs, that is when
			// m stays 1.
			float AA = 40; // 箍筋到截面距离
			float RADIUS = 12; // 钢筋点大小
			float m = 1f;//调小尺寸，钢筋直径不变
			// An IB below 1 takes this branch, where m shrinks only when IH is over 400; for
			// example IH = 900 gives m = 400 / 1000 = 0.4, so HS = 360.
			if (IB < 1)
			{
				// 调整图片大小
				m = 1;
				if(IH > 400)
				{
					m= (400f) / (IH + 100f);
				}
				AA = m * (1e-6f); // 极小截面时把箍筋都贴到截面上
			}
			else if (IB > 800 || IH > 800)
			{
				// The larger of IB and IH, plus a 100-unit margin, sets the scale. For example IB
				// = 1400 and IH = 600 give m = 1000 / 1500 ≈ 0.667, so BS ≈ 933, HS = 400 and AA ≈
				// 26.7. When both sides are at most 800, m stays 1. RADIUS is never scaled, so
				// dots keep a 12-pixel radius at every size.
				if (IB > IH)
				{
					m = 1000f / (IB + 100);
				}
				else
				{
					m = 1000f / (IH + 100);
				}
				AA = m * AA; // 箍筋
			}
			// All four drawing sizes use the one m taken from the outer sizes, so the inner and
			// outer rectangles keep their true proportions to each other.
			float BS = m * IB;
			float HS = m * IH;
			float H1S = m * IH1;
			float B1S = m * IB1;
			// Image y grows downward, so YSHFT is the bottom edge and YSHFT - HS is the top; with
			// the example above, YSHFT = 700 and XSHFT ≈ 33.
			float YSHFT = 500 + HS / 2; //图形中轴线偏移量
			float XSHFT = 500 - BS / 2;
			Image image = new Image<Rgba32>(1000, 1000);
			// The white background has to come first, since every later shape and label is painted
			// over it.
			image.Mutate(x => x.Fill(Color.White));
			var collection = new SixLabors.Fonts.FontCollection();
			// The font path is built from the windir environment variable, so this call needs that
			// variable set and simhei.TTF present in its Fonts folder. The 80-point font made from
			// it is used for every label.
			FontFamily family = collection.Add(System.IO.Path.Combine(System.Environment.GetEnvironmentVariable("windir"), "Fonts/simhei.TTF"));
			Font formfont = new Font(family, 80);
			// bru1 is a black-on-white hatch used only for the circle, bru2 is the solid crimson
			// that fills every bar dot, and bru3 is the green hatch laid over frame interiors.
			var bru1 = Brushes.BackwardDiagonal(Color.Black, Color.White);
			var bru2 = Brushes.Solid(Color.Crimson);
			var bru3 = Brushes.ForwardDiagonal(Color.Green.WithAlpha(50f));
			// Because m is never above 1, every IB below 1 lands here. A narrow IB combined with a
			// very tall IH can also scale below one pixel; for example IB = 1 and IH = 5000 give
			// BS ≈ 0.196.
			if(BS < 1)
			{
				// 是圆形截面
				image.Mutate(x => x.Draw(Color.Black, 2, new EllipsePolygon(XSHFT, YSHFT - 0.5f * H1S, 1 * H1S)).Fill(bru1, new EllipsePolygon(XSHFT, YSHFT - 0.5f * H1S, 1 * H1S)));
				// The circle is centred half an H1S above YSHFT and has radius H1S. Its label
				// shows IH, is placed horizontally by B1S and sits at y = 900.
				image.Mutate(x => x.DrawText($"{IH}", formfont, Color.Crimson, new PointF(XSHFT + 0.5f * B1S, 900)));
				// These six markers are outlined, not filled, and placed at fixed multiples of HS
				// rather than H1S, so they follow the outer height even when IH1 differs.
				image.Mutate(x => x.Draw(Color.Red, 2, new EllipsePolygon(XSHFT, YSHFT + 0.4f * HS, RADIUS)));
				image.Mutate(x => x.Draw(Color.Red, 2, new EllipsePolygon(XSHFT, YSHFT - 1.4f * HS, RADIUS)));
				image.Mutate(x => x.Draw(Color.Red, 2, new EllipsePolygon(XSHFT - 0.6928f * HS, YSHFT - 1f * HS, RADIUS)));
				image.Mutate(x => x.Draw(Color.Red, 2, new EllipsePolygon(XSHFT - 0.6928f * HS, YSHFT - 0.0f * HS, RADIUS)));
				image.Mutate(x => x.Draw(Color.Red, 2, new EllipsePolygon(XSHFT + 0.6928f * HS, YSHFT - 1f * HS, RADIUS)));
				image.Mutate(x => x.Draw(Color.Red, 2, new EllipsePolygon(XSHFT + 0.6928f * HS, YSHFT - 0.0f * HS, RADIUS)));
			}
			else
			{
				// 矩形截面的情况
				image.Mutate(x => x.Draw(Color.Black, 10, RectangleF.FromLTRB(XSHFT, YSHFT, XSHFT + BS, YSHFT - HS)));
				// The width label sits at y = 900 and is placed horizontally by B1S, not BS.
				image.Mutate(x => x.DrawText($"{IB}", formfont, Color.Crimson, new PointF(XSHFT + 0.5f * B1S, 900)));
				// 竖向的标注文字(底下经过的图层)
				Image<Rgba32> IHtextLayer = new Image<Rgba32>(1000, 150);
				// The text goes on a transparent 1000 by 150 strip, which is then rotated 270
				// degrees into a 150 by 1000 strip. The text's horizontal offset therefore becomes
				// a vertical position measured from the bottom, and the label reads upward.
				IHtextLayer.Mutate(x => x.Fill(Color.White.WithAlpha(0.0f)).DrawText($"{IH}", formfont, Color.Crimson, new PointF(XSHFT + 0.5f * B1S - 50, 0)).Rotate(270));
				// Pasting at x = 850 places the rotated IH label in the right-hand band of the
				// canvas, at full opacity.
				image.Mutate(x => x.DrawImage(IHtextLayer, new Point(850, 0), 1f));
				// 角筋
				image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + AA, YSHFT - AA, RADIUS)).Fill(bru2, new EllipsePolygon(XSHFT + AA, YSHFT - AA, RADIUS)));
				// The outer rectangle gets eight solid dots: four at the corners, inset AA on both
				// axes, plus two on each of the top and bottom rows at 0.33 and 0.67 of BS. Each
				// dot is outlined and then filled in the same crimson.
				image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + AA, YSHFT - HS + AA, RADIUS)).Fill(bru2, new EllipsePolygon(XSHFT + AA, YSHFT - HS + AA, RADIUS)));
				image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + BS - AA, YSHFT - AA, RADIUS)).Fill(bru2, new EllipsePolygon(XSHFT + BS - AA, YSHFT - AA, RADIUS)));
				image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + BS - AA, YSHFT - HS + AA, RADIUS)).Fill(bru2, new EllipsePolygon(XSHFT + BS - AA, YSHFT - HS + AA, RADIUS)));
				image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + 0.33f * BS, YSHFT - AA, RADIUS)).Fill(bru2, new EllipsePolygon(XSHFT + 0.33f * BS, YSHFT - AA, RADIUS)));
				image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + 0.33f * BS, YSHFT - HS + AA, RADIUS)).Fill(bru2, new EllipsePolygon(XSHFT + 0.33f * BS, YSHFT - HS + AA, RADIUS)));
				image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + 0.67f * BS, YSHFT - AA, RADIUS)).Fill(bru2, new EllipsePolygon(XSHFT + 0.67f * BS, YSHFT - AA, RADIUS)));
				image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + 0.67f * BS, YSHFT - HS + AA, RADIUS)).Fill(bru2, new EllipsePolygon(XSHFT + 0.67f * BS, YSHFT - HS + AA, RADIUS)));
				// A KEYID of 113 or more adds dots on the left and right columns at 0.33 and 0.67
				// of the height, making twelve dots in all.
				if (KEYID >= 113)
				{
					image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + AA, YSHFT - 0.33f * HS, RADIUS)).Fill(bru2, new EllipsePolygon(XSHFT + AA, YSHFT - 0.33f * HS, RADIUS)));
					image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + BS - AA, YSHFT - 0.33f * HS, RADIUS)).Fill(bru2, new EllipsePolygon(XSHFT + BS - AA, YSHFT - 0.33f * HS, RADIUS)));
					image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + AA, YSHFT - 0.67f * HS, RADIUS)).Fill(bru2, new EllipsePolygon(XSHFT + AA, YSHFT - 0.67f * HS, RADIUS)));
					image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + BS - AA, YSHFT - 0.67f * HS, RADIUS)).Fill(bru2, new EllipsePolygon(XSHFT + BS - AA, YSHFT - 0.67f * HS, RADIUS)));
				}
				// #o图层-箍筋框
				YSHFT = 500 + H1S / 2; //图形中轴线偏移量
				// From here until the restore further down, XSHFT and YSHFT describe the inner B1S
				// by H1S rectangle, which is also centred on (500, 500).
				XSHFT = 500 - B1S / 2;
				image.Mutate(x => x.Draw(Color.Green, 10, RectangleF.FromLTRB(XSHFT, YSHFT, XSHFT + B1S, YSHFT - H1S))); // 箍筋中线
				// The interior receives the translucent hatch twice, once for each corner order of
				// the same area, so the pattern is painted over itself.
				image.Mutate(x => x.Fill(bru3, RectangleF.FromLTRB(XSHFT, YSHFT, XSHFT + B1S, YSHFT - H1S)).Fill(bru3, RectangleF.FromLTRB(XSHFT, YSHFT - H1S, XSHFT + B1S, YSHFT)));
				// The dot layout repeats the outer one, now relative to the inner rectangle; AA
				// and RADIUS stay the values computed at the start.
				image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + AA, YSHFT - AA, RADIUS)).Fill(bru2, new EllipsePolygon(XSHFT + AA, YSHFT - AA, RADIUS))); // 角筋
				image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + AA, YSHFT - H1S + AA, RADIUS)).Fill(bru2, new EllipsePolygon(XSHFT + AA, YSHFT - H1S + AA, RADIUS)));
				image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + B1S - AA, YSHFT - AA, RADIUS)).Fill(bru2, new EllipsePolygon(XSHFT + B1S - AA, YSHFT - AA, RADIUS)));
				image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + B1S - AA, YSHFT - H1S + AA, RADIUS)).Fill(bru2, new EllipsePolygon(XSHFT + B1S - AA, YSHFT - H1S + AA, RADIUS)));
				image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + 0.33f * B1S, YSHFT - AA, RADIUS)).Fill(bru2, new EllipsePolygon(XSHFT + 0.33f * B1S, YSHFT - AA, RADIUS)));
				image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + 0.33f * B1S, YSHFT - H1S + AA, RADIUS)).Fill(bru2, new EllipsePolygon(XSHFT + 0.33f * B1S, YSHFT - H1S + AA, RADIUS)));
				image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + 0.67f * B1S, YSHFT - AA, RADIUS)).Fill(bru2, new EllipsePolygon(XSHFT + 0.67f * B1S, YSHFT - AA, RADIUS)));
				image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + 0.67f * B1S, YSHFT - H1S + AA, RADIUS)).Fill(bru2, new EllipsePolygon(XSHFT + 0.67f * B1S, YSHFT - H1S + AA, RADIUS)));
				// The same KEYID threshold of 113 adds the four side dots here.
				if (KEYID >= 113)
				{
					image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + AA, YSHFT - 0.33f * H1S, RADIUS)).Fill(bru2, new EllipsePolygon(XSHFT + AA, YSHFT - 0.33f * H1S, RADIUS)));
					image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + B1S - AA, YSHFT - 0.33f * H1S, RADIUS)).Fill(bru2, new EllipsePolygon(XSHFT + B1S - AA, YSHFT - 0.33f * H1S, RADIUS)));
					image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + AA, YSHFT - 0.67f * H1S, RADIUS)).Fill(bru2, new EllipsePolygon(XSHFT + AA, YSHFT - 0.67f * H1S, RADIUS)));
					image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + B1S - AA, YSHFT - 0.67f * H1S, RADIUS)).Fill(bru2, new EllipsePolygon(XSHFT + B1S - AA, YSHFT - 0.67f * H1S, RADIUS)));
				}
				// NB from 3 to 9 draws NB - 2 vertical lines at k / (NB - 1) of B1S; for example
				// NB = 5 gives lines at 0.25, 0.5 and 0.75. Each line runs between points inset
				// half of AA from the bottom and the top.
				if (NB == 3)
				{
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.5f * B1S, YSHFT - 0.5f * AA), new System.Numerics.Vector2(XSHFT + 0.5f * B1S, YSHFT - H1S + 0.5f * AA)));
				}
				else if (NB == 4)
				{
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.33f * B1S, YSHFT - 0.5f * AA), new System.Numerics.Vector2(XSHFT + 0.33f * B1S, YSHFT - H1S + 0.5f * AA)));
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.67f * B1S, YSHFT - 0.5f * AA), new System.Numerics.Vector2(XSHFT + 0.67f * B1S, YSHFT - H1S + 0.5f * AA)));
				}
				else if (NB == 5)
				{
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.25f * B1S, YSHFT - 0.5f * AA), new System.Numerics.Vector2(XSHFT + 0.25f * B1S, YSHFT - H1S + 0.5f * AA)));
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.5f * B1S, YSHFT - 0.5f * AA), new System.Numerics.Vector2(XSHFT + 0.5f * B1S, YSHFT - H1S + 0.5f * AA)));
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.75f * B1S, YSHFT - 0.5f * AA), new System.Numerics.Vector2(XSHFT + 0.75f * B1S, YSHFT - H1S + 0.5f * AA)));
				}
				else if (NB == 6)
				{
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.2f * B1S, YSHFT - 0.5f * AA), new System.Numerics.Vector2(XSHFT + 0.2f * B1S, YSHFT - H1S + 0.5f * AA)));
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.4f * B1S, YSHFT - 0.5f * AA), new System.Numerics.Vector2(XSHFT + 0.4f * B1S, YSHFT - H1S + 0.5f * AA)));
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.6f * B1S, YSHFT - 0.5f * AA), new System.Numerics.Vector2(XSHFT + 0.6f * B1S, YSHFT - H1S + 0.5f * AA)));
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.8f * B1S, YSHFT - 0.5f * AA), new System.Numerics.Vector2(XSHFT + 0.8f * B1S, YSHFT - H1S + 0.5f * AA)));
				}
				else if (NB == 7)
				{
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.167f * B1S, YSHFT - 0.5f * AA), new System.Numerics.Vector2(XSHFT + 0.167f * B1S, YSHFT - H1S + 0.5f * AA)));
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.333f * B1S, YSHFT - 0.5f * AA), new System.Numerics.Vector2(XSHFT + 0.333f * B1S, YSHFT - H1S + 0.5f * AA)));
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.5f * B1S, YSHFT - 0.5f * AA), new System.Numerics.Vector2(XSHFT + 0.5f * B1S, YSHFT - H1S + 0.5f * AA)));
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.667f * B1S, YSHFT - 0.5f * AA), new System.Numerics.Vector2(XSHFT + 0.667f * B1S, YSHFT - H1S + 0.5f * AA)));
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.833f * B1S, YSHFT - 0.5f * AA), new System.Numerics.Vector2(XSHFT + 0.833f * B1S, YSHFT - H1S + 0.5f * AA)));
				}
				else if (NB == 8)
				{
					// These positions are sevenths of B1S rounded to three places; the NB = 9 case
					// below uses exact eighths.
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.143f * B1S, YSHFT - 0.5f * AA), new System.Numerics.Vector2(XSHFT + 0.143f * B1S, YSHFT - H1S + 0.5f * AA)));
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.286f * B1S, YSHFT - 0.5f * AA), new System.Numerics.Vector2(XSHFT + 0.286f * B1S, YSHFT - H1S + 0.5f * AA)));
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.429f * B1S, YSHFT - 0.5f * AA), new System.Numerics.Vector2(XSHFT + 0.429f * B1S, YSHFT - H1S + 0.5f * AA)));
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.572f * B1S, YSHFT - 0.5f * AA), new System.Numerics.Vector2(XSHFT + 0.572f * B1S, YSHFT - H1S + 0.5f * AA)));
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.714f * B1S, YSHFT - 0.5f * AA), new System.Numerics.Vector2(XSHFT + 0.714f * B1S, YSHFT - H1S + 0.5f * AA)));
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.857f * B1S, YSHFT - 0.5f * AA), new System.Numerics.Vector2(XSHFT + 0.857f * B1S, YSHFT - H1S + 0.5f * AA)));
				}
				else if (NB == 9)
				{
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.125f * B1S, YSHFT - 0.5f * AA), new System.Numerics.Vector2(XSHFT + 0.125f * B1S, YSHFT - H1S + 0.5f * AA)));
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.25f * B1S, YSHFT - 0.5f * AA), new System.Numerics.Vector2(XSHFT + 0.25f * B1S, YSHFT - H1S + 0.5f * AA)));
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.375f * B1S, YSHFT - 0.5f * AA), new System.Numerics.Vector2(XSHFT + 0.375f * B1S, YSHFT - H1S + 0.5f * AA)));
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.5f * B1S, YSHFT - 0.5f * AA), new System.Numerics.Vector2(XSHFT + 0.5f * B1S, YSHFT - H1S + 0.5f * AA)));
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.625f * B1S, YSHFT - 0.5f * AA), new System.Numerics.Vector2(XSHFT + 0.625f * B1S, YSHFT - H1S + 0.5f * AA)));
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.75f * B1S, YSHFT - 0.5f * AA), new System.Numerics.Vector2(XSHFT + 0.75f * B1S, YSHFT - H1S + 0.5f * AA)));
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.875f * B1S, YSHFT - 0.5f * AA), new System.Numerics.Vector2(XSHFT + 0.875f * B1S, YSHFT - H1S + 0.5f * AA)));
				}
				// This frame sits half of AA inside the inner rectangle, exactly where the
				// vertical lines end. Its hatch fill is painted after those lines, over them,
				// while the horizontal lines drawn next lie on top of it.
				image.Mutate(x => x.Draw(Color.Crimson, 10, RectangleF.FromLTRB(XSHFT + 0.5f * AA, YSHFT - 0.5f * AA, XSHFT + B1S - 0.5f * AA, YSHFT - H1S + 0.5f * AA)).Fill(bru3, RectangleF.FromLTRB(XSHFT + 0.5f * AA, YSHFT - H1S + 0.5f * AA, XSHFT + B1S - 0.5f * AA, YSHFT - 0.5f * AA)));
				// NH follows the NB rule along the height: NH - 2 lines at k / (NH - 1) of H1S,
				// each spanning the frame width between the half-AA insets. For example NH = 4
				// gives lines at 0.333 and 0.667.
				if (NH == 3)
				{
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.5f * AA, YSHFT - 0.5f * H1S), new System.Numerics.Vector2(XSHFT + B1S - 0.5f * AA, YSHFT - 0.5f * H1S)));
				}
				else if (NH == 4)
				{
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.5f * AA, YSHFT - 0.333f * H1S), new System.Numerics.Vector2(XSHFT + B1S - 0.5f * AA, YSHFT - 0.333f * H1S)));
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.5f * AA, YSHFT - 0.667f * H1S), new System.Numerics.Vector2(XSHFT + B1S - 0.5f * AA, YSHFT - 0.667f * H1S)));
				}
				else if (NH == 5)
				{
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.5f * AA, YSHFT - 0.25f * H1S), new System.Numerics.Vector2(XSHFT + B1S - 0.5f * AA, YSHFT - 0.25f * H1S)));
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.5f * AA, YSHFT - 0.5f * H1S), new System.Numerics.Vector2(XSHFT + B1S - 0.5f * AA, YSHFT - 0.5f * H1S)));
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.5f * AA, YSHFT - 0.75f * H1S), new System.Numerics.Vector2(XSHFT + B1S - 0.5f * AA, YSHFT - 0.75f * H1S)));
				}
				else if (NH == 6)
				{
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.5f * AA, YSHFT - 0.2f * H1S), new System.Numerics.Vector2(XSHFT + B1S - 0.5f * AA, YSHFT - 0.2f * H1S)));
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.5f * AA, YSHFT - 0.4f * H1S), new System.Numerics.Vector2(XSHFT + B1S - 0.5f * AA, YSHFT - 0.4f * H1S)));
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.5f * AA, YSHFT - 0.6f * H1S), new System.Numerics.Vector2(XSHFT + B1S - 0.5f * AA, YSHFT - 0.6f * H1S)));
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.5f * AA, YSHFT - 0.8f * H1S), new System.Numerics.Vector2(XSHFT + B1S - 0.5f * AA, YSHFT - 0.8f * H1S)));
				}
				else if (NH == 7)
				{
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.5f * AA, YSHFT - 0.167f * H1S), new System.Numerics.Vector2(XSHFT + B1S - 0.5f * AA, YSHFT - 0.167f * H1S)));
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.5f * AA, YSHFT - 0.333f * H1S), new System.Numerics.Vector2(XSHFT + B1S - 0.5f * AA, YSHFT - 0.333f * H1S)));
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.5f * AA, YSHFT - 0.5f * H1S), new System.Numerics.Vector2(XSHFT + B1S - 0.5f * AA, YSHFT - 0.5f * H1S)));
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.5f * AA, YSHFT - 0.667f * H1S), new System.Numerics.Vector2(XSHFT + B1S - 0.5f * AA, YSHFT - 0.667f * H1S)));
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.5f * AA, YSHFT - 0.833f * H1S), new System.Numerics.Vector2(XSHFT + B1S - 0.5f * AA, YSHFT - 0.833f * H1S)));
				}
				else if (NH == 8)
				{
					// These heights are sevenths of H1S rounded to three places, matching the NB =
					// 8 columns.
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.5f * AA, YSHFT - 0.143f * H1S), new System.Numerics.Vector2(XSHFT + B1S - 0.5f * AA, YSHFT - 0.143f * H1S)));
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.5f * AA, YSHFT - 0.286f * H1S), new System.Numerics.Vector2(XSHFT + B1S - 0.5f * AA, YSHFT - 0.286f * H1S)));
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.5f * AA, YSHFT - 0.429f * H1S), new System.Numerics.Vector2(XSHFT + B1S - 0.5f * AA, YSHFT - 0.429f * H1S)));
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.5f * AA, YSHFT - 0.572f * H1S), new System.Numerics.Vector2(XSHFT + B1S - 0.5f * AA, YSHFT - 0.572f * H1S)));
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.5f * AA, YSHFT - 0.714f * H1S), new System.Numerics.Vector2(XSHFT + B1S - 0.5f * AA, YSHFT - 0.714f * H1S)));
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.5f * AA, YSHFT - 0.857f * H1S), new System.Numerics.Vector2(XSHFT + B1S - 0.5f * AA, YSHFT - 0.857f * H1S)));
				}
				else if (NH == 9)
				{
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.5f * AA, YSHFT - 0.125f * H1S), new System.Numerics.Vector2(XSHFT + B1S - 0.5f * AA, YSHFT - 0.125f * H1S)));
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.5f * AA, YSHFT - 0.25f * H1S), new System.Numerics.Vector2(XSHFT + B1S - 0.5f * AA, YSHFT - 0.25f * H1S)));
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.5f * AA, YSHFT - 0.375f * H1S), new System.Numerics.Vector2(XSHFT + B1S - 0.5f * AA, YSHFT - 0.375f * H1S)));
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.5f * AA, YSHFT - 0.5f * H1S), new System.Numerics.Vector2(XSHFT + B1S - 0.5f * AA, YSHFT - 0.5f * H1S)));
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.5f * AA, YSHFT - 0.625f * H1S), new System.Numerics.Vector2(XSHFT + B1S - 0.5f * AA, YSHFT - 0.625f * H1S)));
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.5f * AA, YSHFT - 0.75f * H1S), new System.Numerics.Vector2(XSHFT + B1S - 0.5f * AA, YSHFT - 0.75f * H1S)));
					image.Mutate(x => x.DrawLines(Color.Crimson, 5, new System.Numerics.Vector2(XSHFT + 0.5f * AA, YSHFT - 0.875f * H1S), new System.Numerics.Vector2(XSHFT + B1S - 0.5f * AA, YSHFT - 0.875f * H1S)));
				}
				// 再回到矩形框截面图层
				YSHFT = 500 + HS / 2; //图形中轴线偏移量
				// The outer origin must be restored because the final frame is sized by BS and HS;
				// it would be misplaced if drawn from the inner rectangle's corner.
				XSHFT = 500 - BS / 2;
				// A crimson outline inset half of AA inside the outer rectangle is drawn unfilled,
				// on top of everything drawn before.
				image.Mutate(x => x.Draw(Color.Crimson, 10, RectangleF.FromLTRB(XSHFT + 0.5f * AA, YSHFT - 0.5f * AA, XSHFT + BS - 0.5f * AA, YSHFT - HS + 0.5f * AA)));
			}
			// The JPEG encoder is chosen from the .jpg extension. Because the path is relative,
			// each call overwrites bar1.jpg in the current working directory.
			image.Save("bar1.jpg");
		}
	}
}

/*
 * Draws a scaled outline of a section shape, with its sizes as text, into a 1000×1000 white image
 * and saves it as bar1.jpg. One scale factor is taken from the largest of IH, IB and IBF+IB, and
 * every length is multiplied by it. The outline is a plain rectangle or an eight-corner flanged
 * polygon. Green dots, and further dots or lines chosen by KEYID, are drawn on top. Each Mutate
 * call paints over what earlier calls drew on the same image.
 */
using System;
using System.IO;
using System.Numerics;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Drawing;
using SixLabors.ImageSharp.Drawing.Processing;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Processing;

namespace RalreLor
{
	internal partial class SCSFIG
	{
		public static void SFIGPC(int KEYID, int IB, int IH, int IBF, int IHF1, int IHF2, int IA, int IAP, float ASB)
		{
			// Stays 0 unless IHF1 equals IHF2, so s is only meaningful in the equal-depth branch.
			int IHF = 0;
			float i;
			float m;
			float n;
			float s;
			float HFS2 = 0f;
			float HFS1 = 0f;
			float BS;
			float HS;
			float[] XP = new float[12];
			float[] YP = new float[12];
			float AA = IA;
			i = (float)IA + 20f;
			float RADIUS = 12f;
			BS = 1f;
			n = (float)IB;
			if ((float)IH > n)
			{
				n = (float)IH;
			}
			if ((float)(IBF + IB) > n)
			{
				n = (float)(IBF + IB);
			}
			// Shrinks everything so the largest size fits the canvas; e.g. n=800 gives
			// BS=1000/1300≈0.769, so IB=800 becomes BFS≈615.
			if ((double)n > 700)
			{
				BS = 1000f / (n + 500f);
				AA = BS * AA;
				i = BS * i;
			}
			float BFS = BS * (float)IB;
			float HSS = BS * (float)IH;
			// Equal IHF1 and IHF2 mean one flange depth; otherwise the two depths are scaled
			// separately so the flange underside can slope.
			if (IHF2 == IHF1)
			{
				IHF = IHF1;
			}
			else
			{
				HFS1 = BS * (float)IHF1;
				HFS2 = BS * (float)IHF2;
			}
			m = BS * (float)IBF;
			s = BS * (float)IHF;
			float HNS = BS * (float)IAP;
			float XSHFT = 500f;
			// YSHFT is the bottom edge; adding half the scaled height centres the shape vertically
			// around y=500, with XSHFT centring it horizontally.
			float YSHFT = 500f + HSS / 2f;
			Image<Rgba32> image = new Image<Rgba32>(1000, 1000);
			image.Mutate(x => x.Fill(Color.White));
			// Builds the font path from the windir environment variable, so this needs a Windows
			// font folder holding simhei.TTF.
			SixLabors.Fonts.FontFamily family = new SixLabors.Fonts.FontCollection().Add(System.IO.Path.Combine(Environment.GetEnvironmentVariable("windir"), "Fonts/simhei.TTF"));
			SixLabors.Fonts.Font font = new SixLabors.Fonts.Font(family, 80f);
			SixLabors.ImageSharp.Drawing.Processing.IBrush whiteToBlue = SixLabors.ImageSharp.Drawing.Processing.Brushes.Horizontal(Color.Blue, Color.White);
			SixLabors.ImageSharp.Drawing.Processing.IBrush whiteToGreen = SixLabors.ImageSharp.Drawing.Processing.Brushes.ForwardDiagonal(Color.Green, Color.White);
			// When the flange is no wider than the base, the outline is just a BFS×HSS rectangle
			// hatched green.
			if (IBF <= IB)
			{
				image.Mutate(x => x.Draw(Color.Green, 10f, RectangleF.FromLTRB(XSHFT - BFS / 2f, YSHFT - HSS, XSHFT + BFS / 2f, YSHFT)).Fill(whiteToGreen, RectangleF.FromLTRB(XSHFT - BFS / 2f, YSHFT - HSS, XSHFT + BFS / 2f, YSHFT)));
			}
			else
			{
				// Index 0 of XP/YP is left unused; points 1–8 run clockwise from the flange's
				// top-left corner to the step back onto the base.
				XP[1] = XSHFT - m / 2f;
				YP[1] = YSHFT - HSS;
				XP[2] = XSHFT + m / 2f;
				YP[2] = YP[1];
				if (IHF2 == IHF1)
				{
					XP[3] = XP[2];
					YP[3] = YSHFT - HSS + s;
					XP[4] = XSHFT + BFS / 2f;
					YP[4] = YSHFT - HSS + s;
				}
				else
				{
					// Point 3 ends the flange at depth HFS1, and point 4 meets the base side at
					// depth HFS2.
					XP[3] = XP[2];
					YP[3] = YSHFT - HSS + HFS1;
					XP[4] = XSHFT + BFS / 2f;
					YP[4] = YSHFT - HSS + HFS2;
				}
				XP[5] = XSHFT + BFS / 2f;
				YP[5] = YSHFT;
				XP[6] = XSHFT - BFS / 2f;
				YP[6] = YSHFT;
				XP[7] = XSHFT - BFS / 2f;
				YP[7] = YP[4];
				XP[8] = XSHFT - m / 2f;
				YP[8] = YP[3];
				Vector2[] vector = new Vector2[9];
				for (int j = 1; j < 9; j++)
				{
					vector[j] = new Vector2(XP[j], YP[j]);
				}
				IPath PS = new Polygon(new LinearLineSegment(vector[1], vector[2], vector[3], vector[4], vector[5], vector[6], vector[7], vector[8]));
				image.Mutate(x => x.Draw(Pens.Solid(Color.Green, 10f), PS).Fill(whiteToGreen, PS));
			}
			// Dots sit AA in from each side for widths above 250, but only AA/2 for narrower ones,
			// keeping them within the smaller outline.
			if (IB > 250)
			{
				image.Mutate(x => x.Draw(Color.Green, 2f, new EllipsePolygon(500f - 0.5f * BFS + AA, YSHFT - AA, RADIUS)).Fill(Color.Green, new EllipsePolygon(500f - 0.5f * BFS + AA, YSHFT - AA, RADIUS)));
				image.Mutate(x => x.Draw(Color.Green, 2f, new EllipsePolygon(500f + 0.5f * BFS - AA, YSHFT - AA, RADIUS)).Fill(Color.Green, new EllipsePolygon(500f + 0.5f * BFS - AA, YSHFT - AA, RADIUS)));
				// Top dots, AA below the top edge, are drawn only when ASB is positive; the bottom
				// pair is always drawn.
				if (ASB > 0f)
				{
					image.Mutate(x => x.Draw(Color.Green, 2f, new EllipsePolygon(500f - 0.5f * BFS + AA, YSHFT - HSS + AA, RADIUS)).Fill(Color.Green, new EllipsePolygon(500f - 0.5f * BFS + AA, YSHFT - HSS + AA, RADIUS)));
					image.Mutate(x => x.Draw(Color.Green, 2f, new EllipsePolygon(500f + 0.5f * BFS - AA, YSHFT - HSS + AA, RADIUS)).Fill(Color.Green, new EllipsePolygon(500f + 0.5f * BFS - AA, YSHFT - HSS + AA, RADIUS)));
				}
			}
			else if (IB <= 250)
			{
				image.Mutate(x => x.Draw(Color.Green, 2f, new EllipsePolygon(500f - 0.5f * BFS + AA / 2f, YSHFT - AA, RADIUS)).Fill(Color.Green, new EllipsePolygon(500f - 0.5f * BFS + AA / 2f, YSHFT - AA, RADIUS)));
				image.Mutate(x => x.Draw(Color.Green, 2f, new EllipsePolygon(500f + 0.5f * BFS - AA / 2f, YSHFT - AA, RADIUS)).Fill(Color.Green, new EllipsePolygon(500f + 0.5f * BFS - AA / 2f, YSHFT - AA, RADIUS)));
				if (ASB > 0f)
				{
					image.Mutate(x => x.Draw(Color.Green, 2f, new EllipsePolygon(500f - 0.5f * BFS + AA / 2f, YSHFT - HSS + AA, RADIUS)).Fill(Color.Green, new EllipsePolygon(500f - 0.5f * BFS + AA / 2f, YSHFT - HSS + AA, RADIUS)));
					image.Mutate(x => x.Draw(Color.Green, 2f, new EllipsePolygon(500f + 0.5f * BFS - AA / 2f, YSHFT - HSS + AA, RADIUS)).Fill(Color.Green, new EllipsePolygon(500f + 0.5f * BFS - AA / 2f, YSHFT - HSS + AA, RADIUS)));
				}
			}
			// Keys above 400 put dots below the outline at depth HNS, AA outside each side.
			if (KEYID > 400)
			{
				image.Mutate(x => x.Draw(Color.Green, 2f, new EllipsePolygon(500f - 0.5f * BFS - AA, YSHFT + HNS, RADIUS)).Fill(Color.Green, new EllipsePolygon(500f - 0.5f * BFS - AA, YSHFT + HNS, RADIUS)));
				image.Mutate(x => x.Draw(Color.Green, 2f, new EllipsePolygon(500f + 0.5f * BFS + AA, YSHFT + HNS, RADIUS)).Fill(Color.Green, new EllipsePolygon(500f + 0.5f * BFS + AA, YSHFT + HNS, RADIUS)));
			}
			else if (KEYID == 201 || KEYID == 202 || KEYID == 301 || KEYID == 302 || KEYID == 303 || KEYID == 304 || KEYID == 307)
			{
				image.Mutate(x => x.DrawLines(Color.Blue, 5f, new PointF(500f - BFS / 2f, YSHFT + 20f), new PointF(XSHFT + BFS / 2f, YSHFT + 20f)));
				if (KEYID == 301 || KEYID == 302 || KEYID == 303 || KEYID == 304)
				{
					if ((double)IAP > 0.01)
					{
						image.Mutate(x => x.DrawLines(Color.Blue, 5f, new PointF(500f - BFS / 2f, YSHFT - HSS - 20f), new PointF(XSHFT + BFS / 2f, YSHFT - HSS - 20f)));
					}
				}
				else if (KEYID >= 601 && (double)HNS > 1.0)
				{
					image.Mutate(x => x.DrawLines(Color.Purple, 10f, new PointF(500f - 0.5f * BFS - 20f, YSHFT + 20f), new PointF(XSHFT - BFS / 2f - 20f, YSHFT - HNS)));
					image.Mutate(x => x.DrawLines(Color.Purple, 10f, new PointF(500f + 0.5f * BFS + 20f, YSHFT + 20f), new PointF(XSHFT + BFS / 2f + 20f, YSHFT - HNS)));
				}
			}
			BFS -= 2f * AA;
			HSS -= 2f * AA;
			float Y = YSHFT + 30f;
			// Keeps the width label from running off the bottom of the canvas by pinning it at
			// y=900 when the dots would reach past there.
			if (YSHFT + HNS > 900f)
			{
				image.Mutate(x => x.DrawText(Convert.ToString(IB), font, Color.Crimson, new PointF(450f, 900f)));
			}
			else
			{
				image.Mutate(x => x.DrawText(Convert.ToString(IB), font, Color.Crimson, new PointF(450f, Y)));
			}
			// The height label is drawn on a transparent 1000×150 strip. Rotating it by 270° turns
			// the strip into 150×1000, which fits exactly at x=850 along the right edge.
			Image<Rgba32> IHtextLayer = new Image<Rgba32>(1000, 150);
			IHtextLayer.Mutate(x => x.Fill(Color.White.WithAlpha(0f)).DrawText(Convert.ToString(IH), font, Color.Crimson, new PointF(450f, 0f)).Rotate(270f));
			image.Mutate(x => x.DrawImage(IHtextLayer, new SixLabors.ImageSharp.Point(850, 0), 1f));
			// Written relative to the current directory, with the format taken from the .jpg
			// extension.
			image.Save("bar1.jpg");
		}
	}
}

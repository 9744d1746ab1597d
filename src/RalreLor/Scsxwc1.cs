/*
 * Finds the fraction α for a circular section of diameter IH with steel area AS at which the
 * section's axial resistance matches the load 1000·ZL within 200 N. It then computes the moment
 * the section carries at that α and the eccentricity M/N. CALZLKX supplies the resistance for each
 * trial α. The search bisects α on [0.1, 0.75], or on [0.75, 1.0] when resistance at 0.75 is still
 * short. Steps are appended as plain text to text8.tex and as LaTeX to temp9.tex, and a one-line
 * summary goes to StaticParameter.TXT.
 */
using System;
using System.IO;
using System.Text;

namespace RalreLor
{
    internal class Scsxwc1
    {
		public static void RCCPJFHX(int IA, int IH, int KDZ, double FC, double FY, double ZL, double AS, out double EMAX)
		{
			// EMAX stays 0 when the method returns early because even α = 1.0 falls short of the
			// load.
			EMAX = 0.0;
			double ubd = 0.0;
			double ube;
			double ubm = 0.0;
			double ubo = 0.0;
			double ubq = 0.0;
			double ubr = 0.0;
			double ubu = 0.0;
			double ubv = 0.0;
			double ubw;
			// ZL is in kN and this gives the load in N, the unit of every resistance below, so ZL
			// = 1500 gives 1.5e6 N.
			double ubx2 = 1000.0 * ZL;
			double uby;
			double ubz = FY * AS;
			double ucb = IH;
			double ucc = 3.1415926;
			// Gross area πD²/4 in mm², so D = 400 gives 125664 mm².
			double ucd = ucc * ucb * ucb / 4.0;
			double ucf;
			double ucj = 0.0;
			double uck = 0.0;
			string upo;
			FileStream fileStream = new FileStream("text8.tex", FileMode.Append, FileAccess.Write);
			StreamWriter upo0 = new StreamWriter(fileStream);
			FileStream fileStream2 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
			StreamWriter upo2 = new StreamWriter(fileStream2, Encoding.GetEncoding("GB2312"));
			upo2.WriteLine("$A=0.25\\pi D^2=0.25\\times3.1416\\times{0,5}" + "^2={1,12:F0}mm^2$\\\\[9pt]", IH, ucd);
			upo0.WriteLine(" A=0.25πD^2=0.25×3.1416×{0,5}^2={1,12:F0}mm^2", IH, ucd);
			// α1 is fixed at 1.00, so this is simply A·fc.
			double ubo2 = 1.00 * ucd * FC;
			upo2.WriteLine("$\\alpha_1Af_c={0,5:F2}\\times{1,12:F0}\\times{2,5:F1}={3,12:F0}N$\\\\[9pt]", 1.00, ucd, FC, ubo2);
			upo2.WriteLine("$f_yA_s={0,5:F0}\\times{1,9:F1}={2,12:F0}N$\\\\[9pt]", FY, AS, ubz);
			// ube and ubq are the lower and upper bisection bounds; the first search brackets α in
			// [0.1, 0.75] and starts at the upper end.
			ubd = 0.1;
			ube = ubd;
			ubd = 0.75;
			double ubx3 = ucc * ubd;
			double uby3 = 2.0 * ubx3;
			ubq = 0.75;
			// Same expression CALZLKX uses for α ≤ 0.75, kept in ubu as the starting resistance
			// apart from the running value ubv; at α = 0.75 the steel factor 2.75α − 1.25 is
			// 0.8125.
			ubo = ubd * (1.0 - Math.Sin(uby3) / uby3);
			ubu = ubo2 * ubo + (2.75 * ubd - 1.25) * ubz;
			ubv = ubu;
			// Resistance at 0.75 at or above the load sends the search into [0.1, 0.75]; otherwise
			// the block below searches [0.75, 1.0].
			if (ubu >= ubx2)
			{
				while (true)
				{
					// The loop exits here once resistance is within 200 N of the load, or below
					// when the upper bound can no longer come down.
					if (Math.Abs(ubv - ubx2) <= 200.0)
					{
						upo0.WriteLine(" 迭代至抗力与作用力相差不到200N, α={0,7:F4}", ubd);
						upo2.WriteLine("抗力与作用力相差不到$200N,\\ \\alpha={0,7:F4}$\\\\[9pt]", ubd);
						break;
					}
					// Resistance too low, so the current α becomes the new lower bound and α moves
					// up.
					if (ubx2 - ubv > 200.0)
					{
						ube = ubd;
						ubd = 0.5 * (ube + ubq);
						ubv = CALZLKX(ubd, ubo2, ubz);
					}
					else if (ubv - ubx2 > 200.0)
					{
						ubq = ubd;
						ubd = 0.5 * (ube + ubq);
						// When the bounds are so close that the midpoint rounds to the upper
						// bound, halving can no longer change α, so the loop stops with the
						// current ubv.
						if (ubd == ubq)
						{
							break;
						}
						ubv = CALZLKX(ubd, ubo2, ubz);
					}
				}
			}
			// Tests the starting ubu, not the refined ubv, so this block runs only when the first
			// search was skipped.
			if (ubu < ubx2)
			{
				ube = 0.75;
				ubq = 1.0;
				ubd = ubq;
				upo2.WriteLine("再取$\\alpha_2=1.0$\\\\[9pt]");
				ubv = CALZLKX(ubd, ubo2, ubz);
				// α = 1.0 is the largest value tried; if resistance there is still short, the
				// section is reported as too small and both writers are closed before returning.
				if (ubv < ubx2)
				{
					upo2.WriteLine("抗力$N_R={0,9:F2}kN$＜作用力,\\ $\\alpha={1,7:F4}$\\\\[9pt]", ubv / 1000.0, ubd);
					upo2.WriteLine("圆柱截面太小，承载力不足！\\\\[9pt]");
					upo0.WriteLine(" 圆柱截面太小，承载力不足！");
					upo = string.Format(" 圆柱截面太小，承载力不足！");
					StaticParameter.TXT = upo;
					upo2.Close();
					upo0.Close();
					return;
				}
				if (ubv >= ubx2)
				{
					// Bisection starts from 0.875, the midpoint of [0.75, 1.0].
					ubd = 0.5 * (ube + ubq);
					ubv = CALZLKX(ubd, ubo2, ubz);
					while (true)
					{
						if (Math.Abs(ubv - ubx2) <= 200.0)
						{
							break;
						}
						if (ubx2 - ubv > 200.0)
						{
							ube = ubd;
							ubd = 0.5 * (ube + ubq);
							ubv = CALZLKX(ubd, ubo2, ubz);
						}
						else if (ubv - ubx2 > 200.0)
						{
							ubq = ubd;
							ubd = 0.5 * (ube + ubq);
							ubv = CALZLKX(ubd, ubo2, ubz);
						}
					}
					upo0.WriteLine(" 迭代至抗力与作用力相差不到200N, α={0,7:F4}", ubd);
					upo2.WriteLine("抗力与作用力相差不到$200N,\\ \\alpha={0,7:F4}$\\\\[9pt]", ubd);
				}
			}
			upo2.WriteLine("求解得$\\alpha={0,10:F4},\\ N_R={1,12:F0}N$\\\\[9pt]", ubd, ubv);
			upo0.WriteLine(" 求解得α={0,10:F4}, Nr={1,12:F0}N", ubd, ubv);
			ubx3 = ucc * ubd;
			ubw = Math.Sin(ubx3);
			ubr = Math.Pow(ubw, 3.0);
			// ucj is the section radius r; r − IA is the steel radius rs in the moment's steel
			// term.
			ucj = 0.5 * (double)IH;
			// Up to 0.75 the tension steel still counts through αt = 1.125 − 1.5α; α = 0.5 gives
			// αt = 0.375 and αc = 0.5.
			if (ubd <= 0.75)
			{
				ubm = 1.25 * ubd - 0.125;
				uby = Math.Sin(ucc * ubm);
				ucf = 1.125 - 1.5 * ubd;
				upo2.WriteLine("$\\pi\\alpha={0,6:F3},\\ sin\\pi\\alpha={1,6:F3},\\ \\alpha_t=1.125-1.5\\alpha={2,6:F3},\\ sin\\pi\\alpha_t={3,6:F3}$\\\\[9pt]", ubx3, ubw, ucf, Math.Sin(ucc * ucf));
				upo2.WriteLine("$\\alpha_c=1.25\\alpha-0.125={0,6:F3},\\ sin\\pi\\alpha_c={1,6:F3}$\\\\[9pt]", ubm, Math.Sin(ucc * ubm));
				uck = 0.667 * ubo2 * ucj * ubr / ucc + ubz * (ucj - (double)IA) * (uby + Math.Sin(ucc * ucf)) / ucc;
				upo0.WriteLine(" M=0.667α1×Fc×A×r×sin^3(πα)/π+Fy×As×rs×[sin(παc)+sin(παt)]/π");
				upo2.WriteLine("$M=\\frac{2}{3}\\alpha_1f_cAr\\frac{sin^3\\pi\\alpha}{\\pi}+f_yA_sr_s\\frac{sin\\pi\\alpha_c+sin\\pi\\alpha_t}{\\pi}$\\\\[9pt]");
				upo2.WriteLine("$=(0.667\\times1.00\\times{0,5:F2}\\times{1,12:F0}\\times{2,4}\\times{3,6:F3}^3+{4,5:F0}\\times{5,9:F1}\\times{6,4}\\times[{7,6:F3}+({8,6:F3})])/3.1416$\\\\[9pt]", FC, ucd, IH / 2, ubw, FY, AS, IH / 2 - IA, uby, Math.Sin(ucc * ucf));
				upo0.WriteLine(" =(0.667×1.00×{0,5:F2}×{1,12:F0}×{2,4}×{3,6:F3}^3+{4,5:F0}×{5,9:F1}×{6,4}×[{7,6:F3}+({8,6:F3})])/3.1416", FC, ucd, IH / 2, ubw, FY, AS, IH / 2 - IA, uby, Math.Sin(ucc * ucf));
				upo0.WriteLine(" ={0,12:F2}kN·m", uck / 1000000.0);
				upo2.WriteLine("$={0,12:F2}kN\\bullet m$\\\\[9pt]", uck / 1000000.0);
				upo0.WriteLine(" α={0,6:F4}", ubd);
			}
			else
			{
				// Above 0.75 αt is zero and αc is capped at 1, so α = 0.95 gives 1.1125, clipped
				// to 1.
				ubm = 1.25 * ubd - 0.125;
				if (ubm > 1.0)
				{
					ubm = 1.0;
				}
				uby = Math.Sin(ucc * ubm);
				upo2.WriteLine("$\\pi\\alpha={0,6:F3},\\ sin\\pi\\alpha={1,6:F3},\\ \\alpha_t=0$\\\\[9pt]", ubx3, ubw);
				upo2.WriteLine("$\\alpha_c=1.25\\alpha-0.125={0,6:F3},\\ sin\\pi\\alpha_c={1,6:F3}$\\\\[9pt]", ubm, Math.Sin(ucc * ubm));
				uck = 0.667 * ubo2 * ucj * ubr / ucc + ubz * (ucj - (double)IA) * uby / ucc;
				upo2.WriteLine("$M=\\frac{2}{3}\\alpha_1f_cAr\\frac{sin^3\\pi\\alpha}{\\pi}+f_yA_sr_s\\frac{sin\\pi\\alpha_c}{\\pi}$\\\\[9pt]");
				upo0.WriteLine(" M=0.667α1×Fc×A×r×sin^3(πα)/π+Fy×As×rs×sin(παc)/π");
				upo2.WriteLine("$=[0.667\\times1.00\\times{0,5:F2}\\times{1,12:F0}\\times{2,4}\\times{3,6:F3}^3+{4,5:F0}\\times{5,9:F1}\\times{6,4}\\times{7,6:F3}]/3.1416$\\\\[9pt]", FC, ucd, IH / 2, ubw, FY, AS, IH / 2 - IA, uby);
				upo2.WriteLine("$={0,12:F2}kN\\bullet m$\\\\[9pt]", uck / 1000000.0);
				upo0.WriteLine(" =(0.667×1.00×{0,5:F2}×{1,12:F0}×{2,4}×{3,6:F3}^3+{4,5:F0}×{5,9:F1}×{6,4}×{7,6:F3})/3.1416", FC, ucd, IH / 2, ubw, FY, AS, IH / 2 - IA, uby);
				upo0.WriteLine(" ={0,12:F2}kN·m", uck / 1000000.0);
				upo0.WriteLine(" α={0,6:F4}", ubd);
			}
			// M is in N·mm and 1000·ZL in N, so the result is in mm: M = 1.2e8 N·mm with ZL = 800
			// kN gives 150 mm.
			EMAX = uck / (1000.0 * ZL);
			upo2.WriteLine("偏安全取$e_1=e_2$则\\\\[9pt]");
			upo2.WriteLine("$e_{{max}}(=\\eta e_2+e_a)=M_{{max}}/N={0,12:F1}\\times10^6/{1,12:F0}={2,9:F1}mm$\\\\[9pt]", uck / 1000000.0, 1000.0 * ZL, EMAX);
			upo0.WriteLine(" Emax(=η×e0+ea)=Mmax/N={0,12:F1}×10^6/{1,12:F0}={2,9:F1}mm", uck / 1000000.0, 1000.0 * ZL, EMAX);
			upo = string.Format("可承担Mmax={0,9:F2}kN·m或Emax={1,9:F1}mm", uck / 1000000.0, EMAX);
			StaticParameter.TXT = upo;
			upo2.Close();
			upo0.Close();
		}

		/// <summary>
		/// Resistance for fraction ALF is AFA·α(1 − sin2πα/(2πα)) plus a steel factor times FYAS.
		/// The factor 2.75α − 1.25 equals αc − αt as defined for the moment, and above 0.75 it is
		/// the capped αc alone. Both branches give 0.8125 at α = 0.75, so the curve has no jump
		/// there.
		/// </summary>
		public static double CALZLKX(double ALF, double AFA, double FYAS)
		{
			double ucexx;
			double ubxnm = 3.1415926;
			double uas = ubxnm * ALF;
			double uatos = 2.0 * uas;
			double ucfas = ALF * (1.0 - Math.Sin(uatos) / uatos);
			if (ALF <= 0.75)
			{
				ucexx = AFA * ucfas + (2.75 * ALF - 1.25) * FYAS;
			}
			else
			{
				double ucgs = 1.25 * ALF - 0.125;
				if (ucgs > 1.0)
				{
					ucgs = 1.0;
				}
				ucexx = AFA * ucfas + ucgs * FYAS;
			}
			return ucexx;
		}
	}
}

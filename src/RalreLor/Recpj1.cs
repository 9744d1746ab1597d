/*
 * Two computations over fixed tables. PJLSIDEMIN takes a count N from Rallaren0.KFDND1 and returns
 * a share of PJL chosen by N and, for some N, by BC. GETRPHI comes in float and double forms with
 * the same breakpoints and maps HDB to a factor that falls piecewise linearly from 1; LF and ICO
 * do not enter the result.
 */
using System.Windows;
using System.IO;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Resources;
using System.IO.Compression;

namespace RalreLor {
	internal class Recpj1 {
		public static float PJLSIDEMIN(int KSSCH, float BC, float PJL) {
			int N;
			float @return=0f;
			N=Rallaren0.KFDND1(KSSCH);
			// Any N not listed, such as an odd value or one below 4, returns 0. For example, N=16
			// with BC=600 gives 4/16*PJL = 0.25*PJL.
			if (N==4) {
				@return = 0.5f * PJL;
			} else if (N==6) {
				@return = 1.0f/3.0f * PJL;
			} else if (N == 8) {
				@return = 0.375f * PJL;
			} else if (N == 10) {
				@return = 0.30f * PJL;
			} else if (N == 12) {
				if (BC<=410f) {
					@return = 0.25f*PJL;
				} else if (BC>410f) {
					@return = 1.0f/3.0f*PJL;
				}
			} else if (N==14) {
				@return = 4f/N*PJL;
			} else if (N==16 || N==18) {
				if (BC<610f) {
					@return = 4f/N*PJL;
				} else if (BC>=610f) {
					@return = 5f/N*PJL;
				}
			} else if (N==20 || N==22) {
				@return = 6f/N*PJL;
			} else if (N>=24) {
				@return = 7f/N*PJL;
			}
			return @return;
		}
		public static float GETRPHI(int LF,int ICO, float HDB) {
			float rphi=0f;
			// The segments meet at their breakpoints, so the factor is continuous: at HDB=10 both
			// sides give 0.98, and HDB=18 gives 0.87-0.03*2=0.81.
			if (HDB <= 8f) {
				rphi=1f;
			} else if (HDB>8f && HDB<=10f) {
				rphi = 1 - 0.01f * (HDB - 8);
			} else if (HDB>10f && HDB<=14f) {
				rphi = 0.98f - 0.015f * (HDB - 10);
			} else if (HDB>14f && HDB<=16f) {
				rphi = 0.92f - 0.025f * (HDB - 14);
			} else if (HDB>16f && HDB<=20f) {
				rphi = 0.87f - 0.03f * (HDB - 16);
			} else if (HDB>20f && HDB<=26f) {
				rphi = 0.75f - 0.025f * (HDB - 20);
			} else if (HDB>26f && HDB<=40f) {
				rphi = 0.60f - 0.02f * (HDB - 26);
			} else if (HDB>40f && HDB<46f) {
				rphi = 0.32f - 0.015f * (HDB - 40);
			} else if (HDB>=46f && HDB<50f) {
				rphi = 0.23f - 0.01f * (HDB - 46);
			} else {
				rphi = 0.19f;
				StreamWriter @out = new StreamWriter(new FileStream(
					"text8.tex", FileMode.Append, FileAccess.Write));
				@out.WriteLine(" 砼轴心受压构件长细比={0,7:F1} > 50 超出规范,取=50 计算", HDB);
				@out.Close();
			}
			return rphi;
		}
		public static double GETRPHI(int LF, int ICO, double HDB) {
			double rphi = 0d;
			if (HDB <= 8d) {
				rphi = 1d;
			} else if (HDB > 8d && HDB <= 10d) {
				rphi = 1 - 0.01d * (HDB - 8d);
			} else if (HDB > 10d && HDB <= 14d) {
				rphi = 0.98d - 0.015d * (HDB - 10d);
			} else if (HDB > 14d && HDB <= 16d) {
				rphi = 0.92d - 0.025d * (HDB - 14d);
			} else if (HDB > 16d && HDB <= 20d) {
				rphi = 0.87d - 0.03d * (HDB - 16d);
			} else if (HDB > 20d && HDB <= 26d) {
				rphi = 0.75d - 0.025d * (HDB - 20d);
			} else if (HDB > 26d && HDB <= 40d) {
				rphi = 0.6d - 0.02d * (HDB - 26d);
			} else if (HDB > 40d && HDB < 46d) {
				rphi = 0.32d - 0.015d * (HDB - 40d);
			} else if (HDB >= 46d && HDB < 50d) {
				rphi = 0.23d - 0.01d * (HDB - 46d);
			} else {
				rphi = 0.19f;
				StreamWriter @out = new StreamWriter(new FileStream(
					"text8.tex", FileMode.Append, FileAccess.Write));
				@out.WriteLine(" 砼轴心受压构件长细比={0,7:F1} > 50 超出规范,取=50 计算", HDB);
				@out.Close();
			}
			return rphi;
		}
	}
}

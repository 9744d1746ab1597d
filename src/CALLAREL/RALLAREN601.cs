/*
 * Sizes the confining jacket that lets a cantilever column pier reach an assumed displacement
 * ductility of 5, using either a steel tube (KEYID 501) or bonded fibre composite (KEYID 504). It
 * recreates the plain-text log text8.tex and passes titles and dimensions to Swritex. It then
 * appends the input table and the calculation to temp9.tex. From the plastic hinge length it
 * derives curvature ductility, peak curvature and extreme concrete strain. It then alternates
 * between confined strength and required thickness until two successive thicknesses agree, storing
 * the result or an error note in StaticParameter.TXT before ending the LaTeX document.
 */
using System;
using System.IO;
using RalreLor;

namespace CALLAREL
{
	class Rallaren601
	{
		public static void RALLAREN601(int KDIM, int IH, int ICS, int IS0, int ISS, int JD, int KEYID, string NMGJ, double CZ, double EPSDU, double PHIY)
		{
			// Lengths are in mm and strengths in MPa; PHIY arrives scaled by 10^-3, which the
			// division by 1e3 in PHIM removes.
			double EPSCU, FCC, PHIM, LP, MUPHI;
			double TJ1 = 0;
			double TJ2 = 0;
			bool valid = true;

			string ABC = "";
			string INFN;
			// Create truncates text8.tex, so this run starts the text report afresh, while Rallaren404
			// only appends.
			FileStream aFs1372 = new FileStream(@"text8.tex", FileMode.Create, FileAccess.Write);
			StreamWriter aSw = new StreamWriter(aFs1372);
			if (KEYID == 501)
			{
				INFN = "外包钢管加大柱墩延性";
				// The header call takes StaticParameter.KEYID and StaticParameter.NMGJ, not the
				// parameters of the same names.
				Swritex.TEXHEADD(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, StaticParameter.KEYID, StaticParameter.NMGJ, INFN);
				aSw.WriteLine(" 外包钢管加大柱墩延性");
			}
			else if (KEYID == 504)
			{
				INFN = "粘贴纤维复合材加大柱墩延性";
				Swritex.TEXHEADD(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, StaticParameter.KEYID, StaticParameter.NMGJ, INFN);
				aSw.WriteLine(" 粘贴纤维复合材加大柱墩延性");
			}
			Swritex.TEXZDCFIG(0, KDIM, 0, KDIM);
			FileStream aFs1 = new FileStream(@"temp9.tex", FileMode.Append, FileAccess.Write);
			StreamWriter aSw1 = new StreamWriter(aFs1, System.Text.Encoding.GetEncoding("GB2312"));//gb2312编码该类当中接受值

			aSw1.WriteLine(@"四、输入信息\\");
			aSw1.WriteLine(@"1、原构件信息\\");
			aSw1.WriteLine(@"\begin{tabbing}");
			aSw1.WriteLine(@"\hspace{{4em}}\=\ 外包钢管内径：\ $D={0,4}mm$\\", KDIM);
			aSw1.WriteLine(@"\>悬臂墩高度：\ $H={0,7}mm$\\", IH);
			aSw1.WriteLine(@"\>纵向钢筋直径：\ $d_{{bl}}={0,3}mm$\\", JD);
			aSw1.WriteLine(@"\>混凝土强度等级：\ C{0,2}\\", ICS);
			aSw1.WriteLine(@"\>纵向钢筋强度等级：HRB{0,3}\\", IS0);
			aSw1.WriteLine(@"\>墩底截面的屈服曲率$\phi_y={0,7:F3}\times10^{{-3}}$\\", PHIY);
			aSw1.WriteLine(@"\>墩底达$\phi_y$时，中性轴至砼压边缘距离$c={0,7:F1}mm$\\", CZ);
			aSw1.WriteLine(@"\end{tabbing}");
			aSw1.WriteLine(@"2、加固信息\\");
			aSw1.WriteLine(@"\begin{tabbing}");
			if (KEYID == 501)
			{
				aSw1.WriteLine(@"\hspace{{4em}}\=\ 外包钢管屈服强度：\ $f_{{yj}}={0,4}MPa$\\", ISS);
			}
			else if (KEYID == 504)
			{
				aSw1.WriteLine(@"\hspace{{4em}}\=\ 纤维复合材料抗拉强度设计值：\ $f_{{du}}={0,4}MPa$\\", ISS);
				aSw1.WriteLine(@"\>与纤维复合材料设计抗拉强度相应的应变：\ $\epsilon_{{du}}={0,6:F3}mm$\\", EPSDU);
			}
			aSw1.WriteLine(@"\end{tabbing}");
			aSw.WriteLine(" D={0,5}mm, H={1,5}mm, dbl={2,2}mm, C{3,2},HRB{4,3},Fyj={5,4},φy={6,6:F3},c={7,6:F1}mm", KDIM, IH, JD, ICS, IS0, ISS, PHIY, CZ);
			aSw1.WriteLine(@"五、计算系数\\");
			aSw1.WriteLine(@"\hspace{{2em}}1、纵向钢筋屈服强度$f_{{y}}={0,5}N/mm^2$\\", IS0);
			aSw1.WriteLine(@"六、计算\\");
			aSw1.WriteLine(@"假设E2地震作用下混凝土墩柱的需求位移延性系数为：$\mu_\Delta=5$\\[9pt]");
			aSw.WriteLine(" 假设E2地震作用下混凝土墩柱的需求位移延性系数为：μ_△=5");
			aSw1.WriteLine(@"柱墩等效塑性铰长度（据CJJ/T239-2016第13.4.5条的条文说明式(18)\\[9pt]");
			// Example: IH = 5000, JD = 25 and IS0 = 400 give 400 + 220 = 620 mm, under the 2D/3
			// cap of 800 mm for KDIM = 1200.
			LP = 0.08 * IH + 0.022 * JD * IS0;
			aSw.WriteLine(" 柱墩等效塑性铰长度l_p=0.08H+0.022d_{{bl}}fy=0.08×{0,7}+0.022×{1,2}×{2,3}={3,6:F1}mm", IH, JD, IS0, LP);
			aSw1.WriteLine(@"$l_{{p}}=0.08H+0.022d_{{bl}}f_y=0.08\times{0,5}+0.022\times{1,2}\times{2,4}={3,8:F1}mm$\\[9pt]", IH, JD, IS0, LP);
			aSw1.WriteLine(@"另据《公路桥梁抗震设计细则》JTG/TB02-01-2008第7.4.3条\\[9pt]");
			aSw1.WriteLine(@"柱墩等效塑性铰长度$l_{{p}}\leq 2D/3={0,5}mm$\\[9pt]", 2 * KDIM / 3);
			aSw.WriteLine(" 柱墩等效塑性铰长度l_p≤2D/3={0,5}mm", 2 * KDIM / 3);
			// 2 * KDIM / 3 is integer division, so the cap is truncated to whole millimetres
			// before LP takes it.
			if (LP > 2 * KDIM / 3)
			{
				aSw1.WriteLine(@"取$l_{{p}}={0,8:F1}mm$\\[9pt]", (2 * KDIM / 3));
				aSw.WriteLine(" 取l_p={0,8:F1}mm", (2 * KDIM / 3));
				LP = 2 * KDIM / 3;
			}
			aSw1.WriteLine(@"则曲率延性系数为$\mu_\phi$为：\\[9pt]");
			aSw.WriteLine(" 则曲率延性系数为μ_φ为：");
			aSw1.WriteLine(@"$\mu_\phi=1+\frac{\mu_\Delta-1}{3\times(l_p/l)\times[1-0.5\times(l_p/l)]}$\\[9pt]");
			// The 4.0 is μ_Δ − 1 with μ_Δ fixed at 5; continuing the example, l_p/l = 0.124 gives
			// 1 + 4/(3·0.124·0.938) ≈ 12.46.
			MUPHI = 1 + 4.0 / (3 * LP * (1 - 0.5 * LP / IH) / IH);
			aSw.WriteLine(" μ_φ=1+(μ_△-1)/{{3×(l_p/l)×[1-0.5×(l_p/l)]}}={0,6:F2}", MUPHI);
			aSw1.WriteLine(@"$=1+\frac{{5-1}}{{3\times({0,7:F1}/{1,7})\times[1-0.5\times({2,7:F1}/{3,7})]}}={4,9:F2}$\\[9pt]", LP, IH, LP, IH, MUPHI);
			aSw1.WriteLine(@"墩底截面最大曲率$\phi_m$为：\\[9pt]");
			// Dividing by 1e3 undoes the 10^-3 scale of PHIY, so PHIY = 5 in the example gives φ_m
			// ≈ 0.0623.
			PHIM = MUPHI * PHIY / 1e3;
			aSw.WriteLine(" 墩底截面最大曲率φ_m=μ_φ×φ_y={0,8:F4}", PHIM);
			aSw1.WriteLine(@"$\phi_m=\mu_\phi\times\phi_y={0,7:F2}\times{1,7:F3}\times10^{{-3}}={2,8:F4}$\\[9pt]", MUPHI, PHIY, PHIM);
			aSw1.WriteLine(@"墩底截面混凝土受压最外缘预期压应变$\epsilon_{cu}$为：\\[9pt]");
			// CZ enters divided by 1e3; with c = 300 the example gives ε_cu ≈ 0.0187.
			EPSCU = PHIM * CZ / 1e3;
			aSw.WriteLine(" 墩底截面混凝土受压最外缘预期压应变ε_{{cu}}=φ_m×c={0,9:F6}", EPSCU);
			aSw1.WriteLine(@"$\epsilon_{{cu}}=\phi_m\times c={0,7:F4}\times{1,7:F1}/1000={2,9:F6}$\\[9pt]", PHIM, CZ, EPSCU);
			// 1.7·f'_c is only the starting guess for the confined strength, and the loop below
			// replaces it.
			FCC = 1.7 * ICS;
			if (KEYID == 501)
			{
				aSw1.WriteLine(@"先假设受钢管约束混凝土的抗压强度$f'_{{cc}}=1.7f'_{{c}}=1.7\times{0,3}={1,7:F2}MPa$\\[9pt]", ICS, FCC);
				aSw1.WriteLine(@"以下迭代计算所需的钢管厚度$t_j$\\[9pt]");
				aSw.WriteLine(" 先假设受钢管约束混凝土的抗压强度f'_{{cc}}=1.7f'_{{c}}=1.7×{0,3}={1,7:F2}MPa", ICS, FCC);
				aSw.WriteLine(" 以下迭代计算所需的钢管厚度t_j");
			}
			else if (KEYID == 504)
			{
				aSw1.WriteLine(@"先假设受纤维复合材料约束混凝土的抗压强度$f'_{{cc}}=1.7f'_{{c}}=1.7\times{0,3}={1,7:F2}MPa$\\[9pt]", ICS, FCC);
				aSw1.WriteLine(@"以下迭代计算所需的纤维复合材料厚度$t_j$\\[9pt]");
				aSw.WriteLine(" 先假设受纤维复合材料约束混凝土的抗压强度f'_{{cc}}=1.7f'_{{c}}=1.7×{0,3}={1,7:F2}MPa", ICS, FCC);
				aSw.WriteLine(" 以下迭代计算所需的纤维复合材料厚度t_j");
			}
			if (KEYID == 501)
			{
				// The thickness comes out negative whenever ε_cu is below 0.004, which happens
				// when the demanded curvature is small.
				TJ1 = (EPSCU - 0.004) * KDIM * FCC / (5.6 * ISS * EPSCU);
				aSw1.WriteLine(@"$t_{{j1}}=\frac{{(\epsilon_{{cu}}-0.004)Df'_{{cc}}}}{{5.6f_{{yj}}\epsilon_{{cu}}}}=\frac{{({0,9:F6}-0.004)\times{1,7}\times{2,7:F2} }}{{5.6\times{3,4}\times{4,9:F6} }}={5,7:F2}mm$\\[9pt]", EPSCU, KDIM, FCC, ISS, EPSCU, TJ1);
				aSw.WriteLine(" t_{{j1}}=(εcu-0.004)Df'_{{cc}}/[5.6f_{{yj}}εcu]={0,7:F2}mm", TJ1);
				if (TJ1 < 0)
				{
					aSw1.WriteLine(@"算出的钢管厚度$t_j={0,9:F2}mm<0$可能输入的$\phi_m$太小。\\[9pt]", TJ1);
					aSw.WriteLine(" 算出的钢管厚度t_j={0,9:F2}mm<0,可能输入的φ_m太小。", TJ1);
					ABC = string.Format("tj={0,9:F2}mm<0输入数据有误?", TJ1);
					valid = false;
				}
			}
			else if (KEYID == 504)
			{
				TJ1 = 0.1 * (EPSCU - 0.004) * KDIM * FCC / (ISS * EPSDU);
				aSw1.WriteLine(@"$t_{{j1}}=\frac{{0.1(\epsilon_{{cu}}-0.004)Df'_{{cc}}}}{{f_{{du}}\epsilon_{{du}}}}=\frac{{0.1\times({0,9:F6}-0.004)\times{1,7}\times{2,7:F2} }}{{{3,4}\times{4,9:F3} }}={5,7:F2}mm$\\[9pt]", EPSCU, KDIM, FCC, ISS, EPSDU, TJ1);
				if (TJ1 < 0)
				{
					aSw1.WriteLine(@"算出的纤维复合材料厚度$t_j={0,9:F2}mm<0$可能输入的$\phi_m$太小。\\[9pt]", TJ1);
					aSw.WriteLine(" 算出的纤维复合材料厚度t_j={0,9:F2}mm<0,可能输入的φ_m太小。", TJ1);
					ABC = string.Format("tj={0,9:F2}mm<0输入数据有误?", TJ1);
					valid = false;
				}
			}
			// With a negative first thickness, the iteration and the result lines are skipped and
			// ABC keeps the error note.
			if (valid)
			{
				// Each pass updates f'_cc from the current TJ1, then recomputes TJ2 from that
				// strength. A gap above the tolerance copies TJ2 into TJ1 and repeats; otherwise
				// the loop ends with TJ2 as the answer.
				while (true)
				{
					if (KEYID == 501)
					{
						aSw1.WriteLine(@"再计算受钢管约束混凝土的抗压强度$f'_{cc}$\\[9pt]");
						aSw.WriteLine(" 再计算受钢管约束混凝土的抗压强度f'_{cc}");
					}
					else if (KEYID == 504)
					{
						aSw1.WriteLine(@"再计算受纤维复合材料约束混凝土的抗压强度$f'_{cc}$\\[9pt]");
						aSw.WriteLine(" 再计算受纤维复合材料约束混凝土的抗压强度f'_{cc}");
					}
					aSw1.WriteLine(@"$f'_{cc}=f'_{c}(2.254\sqrt{1+\frac{15.88t_jf_{yj}}{Df'_c}}-\frac{4t_jf_{yj}}{Df'_c}-1.254)$\\[9pt]");
					FCC = ICS * (2.254 * Math.Sqrt(1 + 15.88 * TJ1 * ISS / (KDIM * ICS)) - 4 * TJ1 * ISS / (KDIM * ICS) - 1.254);
					aSw1.WriteLine(@"$={0,3}\times(2.254\sqrt{{1+\frac{{15.88\times{1,9:F2}\times{2,4}}}{{{3,7}\times{4,4}}}}}-\frac{{4\times{5,7:F2}\times{6,4}}}{{{7,7}\times{8,4}}}-1.254)$\\[9pt]",
					ICS, TJ1, ISS, KDIM, ICS, TJ1, ISS, KDIM, ICS);
					aSw1.WriteLine(@"$={0,7:F2}MPa$\\[9pt]", FCC);
					aSw.WriteLine(" f'_{{cc}}=f'_c×(2.254√{{1+[15.88t_j×f_{{yj}}]/{{Df'_c}}}}-[4t_jf_{{yj}}]/{{Df'_c}}-1.254)={0,7:F2}", FCC);
					if (KEYID == 501)
					{
						aSw.WriteLine(" 再计算所需的钢管厚度t_j");
						aSw1.WriteLine(@"再计算所需的钢管厚度$t_j$\\[9pt]");
						TJ2 = (EPSCU - 0.004) * KDIM * FCC / (5.6 * ISS * EPSCU);
						aSw1.WriteLine(@"$t_{{j2}}=\frac{{(\epsilon_{{cu}}-0.004)Df'_{{cc}}}}{{5.6f_{{yj}}\epsilon_{{cu}}}}=\frac{{({0,9:F6}-0.004)\times{1,7}\times{2,7:F2} }}{{5.6\times{3,4}\times{4,9:F6} }}={5,7:F2}mm$\\[9pt]", EPSCU, KDIM, FCC, ISS, EPSCU, TJ2);
						aSw.WriteLine(" t_{{j2}}=(εcu-0.004)×D×f'_{{cc}}/[5.6f_{{yj}}×εcu]={0,7:F2}mm", TJ2);
						// For the steel tube, successive thicknesses must agree within 1 mm.
						if ((Math.Abs(TJ2 - TJ1) > 1))
						{
							aSw1.WriteLine(@"$\vert t_{{j2}}-t_{{j1}}\vert >1 mm$,\ 继续迭代，取$t_{{j1}}={0,8:F2}mm$\\[9pt]", TJ2);
							TJ1 = TJ2;
							continue;
						}
						break;
					}
					else if (KEYID == 504)
					{
						aSw.WriteLine(" 再计算所需的纤维复合材料厚度t_j");
						aSw1.WriteLine(@"再计算所需的纤维复合材料约束厚度$t_j$\\[9pt]");
						TJ2 = 0.1 * (EPSCU - 0.004) * KDIM * FCC / (ISS * EPSDU);
						aSw1.WriteLine(@"$t_{{j2}}=\frac{{0.1(\epsilon_{{cu}}-0.004)Df'_{{cc}}}}{{f_{{du}}\epsilon_{{du}}}}=\frac{{0.1\times({0,9:F6}-0.004)\times{1,7}\times{2,7:F2} }}{{{3,4}\times{4,9:F3} }}={5,7:F2}mm$\\[9pt]", EPSCU, KDIM, FCC, ISS, EPSDU, TJ2);
						aSw.WriteLine(" t_{{j2}}=[0.1(εcu-0.004)×D×f'_{{cc}}]/[f_{{du}}×εdu]={0,7:F2}mm", TJ2);
						// The fibre tolerance is 0.01 mm, a hundredth of the tube one, in line
						// with the three-decimal result printed below.
						if ((Math.Abs(TJ2 - TJ1) > 0.01))
						{
							aSw1.WriteLine(@"$\vert t_{{j2}}-t_{{j1}}\vert >0.01 mm$,\ 继续迭代，取$t_{{j1}}={0,8:F2}mm$\\[9pt]", TJ2);
							TJ1 = TJ2;
							continue;
						}
						break;
					}
					// This break is reached only for a KEYID other than 501 or 504, which leaves
					// TJ2 at 0 and writes no result.
					break;
				}
				if (KEYID == 501)
				{
					aSw.WriteLine(" 迭代收敛，结果为：所需的钢管厚度t_j={0,9:F2}mm", TJ2);
					aSw1.WriteLine(@"迭代收敛，结果为：所需的钢管厚度\ $t_j={0,9:F2}mm$\\[9pt]", TJ2);
					ABC = string.Format("所需的钢管厚度tj={0,9:F2}mm", TJ2);
				}
				else if (KEYID == 504)
				{
					aSw.WriteLine(" 迭代收敛，结果为：所需的纤维复合材料厚度t_j={0,9:F2}mm", TJ2);
					aSw1.WriteLine(@"迭代收敛，结果为：所需的纤维复合材料厚度\ $t_j={0,9:F3}mm$\\[9pt]", TJ2);
					ABC = string.Format("所需纤维材料厚度tj={0,9:F3}mm", TJ2);
				}
			}
			// This runs on every path, so the caller receives either the thickness, the
			// negative-thickness note or ABC as first set.
			StaticParameter.TXT = ABC;
			aSw1.WriteLine(@"\end{document}");
			aSw.Close();
			aSw1.Close();
		}
	}
}

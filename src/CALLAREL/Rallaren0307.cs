/*
 * Runs the strength check for an axially tensioned rectangular member strengthened with bonded
 * fibre sheet. It either sizes the sheet (KEYID 308) or checks a given layup (KEYID 309). It
 * writes a LaTeX report to temp9.tex (GB2312, appended) and a plain-text trace to text8.tex
 * (recreated). It first computes the steel-only capacity. Only when that falls short of γ0·Nd does
 * it go on to the strain reduction factor, the effective fibre strain and the required or provided
 * fibre area. A one-line summary is left in StaticParameter.TXT.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using RalreLor;

namespace CALLAREL
{
	class Rallaren0307
	{
		// 粘纤维法轴心受拉构件承载力设计计算
		public static void RALLAREN3067(int KEYID, string NMGJ, int IB, int IH, int IS0, int ISF, 
			                       int JBF, int KZY, int NF, double AS, double GAM0, double TF, double ZD2)
		{
			double JN, FF, EF1, EFNT, EFU, EFT, EF11, FZ, AF;
			double FSD, UA;
			String FFF;

			EF11 = Rallaren0.GETES(IS0);

			// Only 308 and 309 get a heading; any other KEYID still runs the capacity check but
			// skips both final branches.
			if (KEYID == 308) {
				String SJBT = "粘纤维法轴心受拉构件承载力设计"; 	//标头
				Swritex.TEXHEADD(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day,
					StaticParameter.KEYID, StaticParameter.NMGJ, SJBT);
			} else if (KEYID == 309) {
				String SJBT = "粘纤维法轴心受拉构件承载力复核"; 	//标头
				Swritex.TEXHEADD(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day,
					StaticParameter.KEYID, StaticParameter.NMGJ, SJBT);
			}
			Swritex.TEXFIGCG(0, 4, IB, IH);

			FileStream fsLJ = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
			StreamWriter swLJ = new StreamWriter(fsLJ, Encoding.GetEncoding("GB2312")); //LaTeX循环添加

			// FileMode.Create empties text8.tex on each call, while temp9.tex keeps what earlier
			// sections appended.
			FileStream fsLJm = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
			StreamWriter swLJm = new StreamWriter(fsLJm);
			swLJ.WriteLine("四、输入信息\\\\");
			swLJ.WriteLine("1、原构件信息\\\\");
			swLJ.WriteLine("\\begin{tabbing}");
			swLJ.WriteLine("\\hspace{{4em}}\\=\\ 截面宽度：\\ $b={0,4}mm$\\\\", IB);
			swLJ.WriteLine("\\>截面高度：  \\ $h={0,4}mm$\\\\", IH);
			swLJ.WriteLine("\\>钢筋强度等级：  \\ HRB{0,3}\\\\", IS0);
			swLJ.WriteLine("\\>纵向钢筋截面积：\\ $A_s={0,9:F1}mm^2$\\\\", AS);
			swLJ.WriteLine("\\end{tabbing}");
			swLJ.WriteLine("2、加固信息\\\\");
			swLJ.WriteLine("\\begin{tabbing}");

			// Both writers are closed before the lookup so all text written so far is flushed to
			// disk, then reopened in Append mode so later lines follow it.
			swLJm.Close();
			swLJ.Close();
			ScsbmF.WRITEFB2(ISF, out EFU, out EFT, out UA, out FSD, out FF); //碳纤维布编号
			fsLJ = System.IO.File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
			swLJ = new StreamWriter(fsLJ, Encoding.GetEncoding("GB2312")); //LaTeX循环添加
			fsLJm = System.IO.File.Open("text8.tex", FileMode.Append, FileAccess.Write);
			swLJm = new StreamWriter(fsLJm);

			// Layer count, thickness and width are printed only when checking, though design mode
			// still uses NF and TF for the reduction factor below.
			if (KEYID == 309) 
			{
				swLJ.WriteLine("\\>纤维布层数：\\ $n_f={0,2}$\\\\", NF);
				swLJ.WriteLine("\\>单层纤维布厚：\\ $t_f={0,7:F3}mm$\\\\", TF);
				swLJ.WriteLine("\\>纤维布宽：\\ $b_f={0,5}mm$\\\\", JBF);
			}

			swLJ.WriteLine("\\end{tabbing}");
			swLJ.WriteLine("3、荷载和地震设防信息\\\\");
			swLJ.WriteLine("\\begin{tabbing}");
			swLJ.WriteLine("\\hspace{{4em}}\\= 桥梁结构的重要性系数$\\gamma_0={0,4:F1}$,\\ 非抗震设计\\\\", GAM0);
			swLJm.WriteLine(" 桥梁结构的重要性系数γ0={0,4:F1}" + ",非抗震设计, Nd={1,9:F2}kN", GAM0, ZD2);
			swLJ.WriteLine("\\>轴向拉力组合设计值$N_{{d}}={0,9:F2}kN$\\\\", ZD2);
			swLJ.WriteLine("\\end{tabbing}");
			swLJm.WriteLine(" 既有纵向钢筋面积As={0,8:F1}mm^2", AS);

			EF1 = RcmTROS0.GETFSD(IS0);
			swLJ.WriteLine("五、计算系数\\\\");
			swLJ.WriteLine("\\hspace{{2em}}1、钢筋抗拉设计强度$f_{{sd}}={0,4:F0}N/mm^2$\\\\", EF1);
			swLJm.WriteLine(" b={0,5}mm, h={1,5}; Fsd={2,4:F0}; Ff={3,6:F0}MPa", IB, IH, EF1, FSD);
			swLJm.WriteLine(" 既有纵向钢筋面积As={0,8:F1}mm^2, 轴心压力N={1,9:F2}kN", AS, ZD2);

			swLJ.WriteLine("六、计算\\\\");
			swLJ.WriteLine("1)、原构件承载力验算\\\\");
			// Steel alone carries Fsd·As in newtons, and demand is converted from kN by 1000; e.g.
			// Fsd=330, As=1000 gives 330 kN against 1.1×320=352 kN, so strengthening is needed.
			FZ = EF1 * AS;
			swLJm.WriteLine(" Nu=Fsd×As={0,4:F0}×{1,9:F1}={2,12:F2}kN", EF1, AS, FZ / 1000.0);
			swLJ.WriteLine("$N_u=f_{{sd}}A_s={0,4:F0}\\times{1,9:F1}={2,12:F2}kN$\\\\[9pt]",
				EF1, AS, FZ / 1000.0);
			FFF = string.Format("原构件承载力Nu=Fsd×As={0,8:F2}kN", FZ / 1000.0);
			bool BJG = false;
			// When capacity suffices, BJG is set and every fibre step is skipped, leaving FFF as
			// the steel-only capacity.
			if (FZ < 1000.0 * GAM0 * ZD2) 
			{
				swLJ.WriteLine("$N_u<\\gamma_0N_{{d2}}={0,4:F1}\\times{1,9:F2}={2,12:F2}kN$,\\ 需要加固。\\\\[9pt]",
					GAM0, ZD2, GAM0 * ZD2);
			} else 
			{
				swLJm.WriteLine(" Nu≥γ0×Nd2={0,4:F1}×{1,9:F2}={2,12:F2}kN，不需加固。",
					GAM0, ZD2, GAM0 * ZD2);
				swLJ.WriteLine("$N_u\\geq \\gamma_0N_{{d2}}={0,4:F1}\\times{1,9:F2}={2,12:F2}kN$,\\ 不需加固。\\\\[9pt]", 
					GAM0, ZD2, GAM0 * ZD2);
				BJG = true;
			}

			if (!BJG)
			{
				swLJ.WriteLine("2)、加固计算\\\\");
				// Sheet stiffness per unit width n·E·t in N/mm, e.g. 2×230000×0.167=76820.
				EFNT = (double)NF * EFU * TF;

				swLJm.WriteLine(" nf×Ef×tf={0,2}×{1,9:F0}×{2,5:F3}={3,9:F1}N/mm",
					NF, EFU, TF, EFNT);
				swLJ.WriteLine("$n_fE_ft_f={0,2}\\times{1,9:F0}\\times{2,5:F3}={3,9:F1}N/mm$\\\\[9pt]",
					NF, EFU, TF, EFNT);
				// Both formulas give 0.5 at 214000, so κm1 is continuous across the split; for
				// 76820 it is 1−76820/428000≈0.821.
				if (EFNT <= 214000.0) 
				{
					JN = 1.0 - EFNT / 428000.0;
					swLJ.WriteLine("$n_fE_ft_f\\le 214000,\\ \\kappa_{{m1}}=1-\\frac{{{0,9:F0} }}{{428000}}={1,6:F3}$\\\\[9pt]", 
						EFNT, JN);
				} else 
				{
					JN = 107000.0 / EFNT;
					swLJ.WriteLine("$n_fE_ft_f> 214000,\\ \\kappa_{{m1}}=\\frac{{107000}}{{{0,9:F0} }}={1,6:F3}$\\\\[9pt]",
						EFNT, JN);
				}

				// Closed and reopened around GETRM2 for the same flushing reason as before
				// WRITEFB2.
				swLJm.Close();
				swLJ.Close();
				double JN2 = Sdbb302.GETRM2(KZY, ISF);
				fsLJ = System.IO.File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
				swLJ = new StreamWriter(fsLJ, Encoding.GetEncoding("GB2312")); //LaTeX循环添加
				fsLJm = System.IO.File.Open("text8.tex", FileMode.Append, FileAccess.Write);
				swLJm = new StreamWriter(fsLJm);
				// The governing factor is the smaller of κm1 and the value returned for KZY and
				// ISF.
				double JN1 = JN;
				if (JN2 < JN) JN1 = JN2;
				swLJm.WriteLine(" 纤维带强度折减因子取Km1, Km2较小值, 即Km={0,7:F3}", JN1);
				swLJ.WriteLine("纤维带强度折减因子取$\\kappa_{{m1}},\\ \\kappa_{{m2}}$较小值,\\ 即$\\kappa_m={0,7:F3}$\\\\[9pt]", JN1);

				//碳纤维布极限拉应变εfu  
				UA = FSD / EFU;
				// UA, first filled by WRITEFB2, has just been recomputed as the ultimate strain
				// FSD/EFU, e.g. 2300/230000=0.01.
				swLJm.WriteLine(" εfu=Ffb/Ef={0,7:F0}/{1,9:F0}={2,8:F4}", FSD, EFU, UA);
				swLJ.WriteLine("$\\epsilon_{{fu}}=\\frac{{{0,7:F0} }}{{{1,9:F0} }}={2,8:F4}$\\\\[9pt]", FSD, EFU, UA);
				//加固设计中采用的碳纤维布有效拉应变[εf]
				EFT = JN1 * UA;
				swLJm.WriteLine(" [εf]=Km×εfu={0,7:F3}×{1,7:F4}={2,8:F6}",
					JN1, UA, EFT);
				swLJ.WriteLine("$[\\epsilon_f]=\\kappa_m\\epsilon_{{fu}}={0,7:F3}\\times{1,7:F4}={2,8:F6}$\\\\[9pt]",
					JN1, UA, EFT);
				// Effective strain is capped at the lesser of 0.007 and two thirds of the ultimate
				// strain; with εfu=0.01 the cap is 0.00667, so 0.821×0.01=0.00821 is reduced to
				// it.
				double SX1 = 0.007;
				if (SX1 > (2.0 * UA / 3.0)) SX1 = 2.0 * UA / 3.0;
				if (EFT > SX1) 
				{
					swLJm.WriteLine(" [εf]={0,8:F6}>min(2×εfu/3, 0.007)取[εf]={1,8:F3}",
						EFT, SX1);
					swLJ.WriteLine("$[\\epsilon_f]={0,8:F6}>min(\\frac{{2}}{{3}}\\epsilon_{{fu}},\\ 0.007)$取$[\\epsilon_f]={1,8:F3}$\\\\[9pt]",
						EFT, SX1);
					EFT = SX1;
				}

				if (KEYID == 308) 
				{
					swLJ.WriteLine("据CJJ/T239-2016式(7.4.2), 构件所需加固碳纤维布截面积为：\\\\[7pt]");
					swLJ.WriteLine("$A_{f}=\\frac{\\gamma_0N_{d}-f_{sd}A_s}{E_{f}\\epsilon_f}$\\\\[9pt]");
					// Shortfall in newtons over fibre stress at effective strain, e.g.
					// (352000−330000)/(230000×0.00667)≈14.3 mm²; the shortfall is positive because
					// this path runs only when steel capacity is below demand.
					AF = (1000.0 * GAM0 * ZD2 - EF1 * AS) / (EFU * EFT);
					swLJ.WriteLine("$=\\frac{{{0,4:F1}\\times{1,12:F0}-{2,4:F0}\\times{3,9:F1} }}{{{4,9:F0}\\times{5,9:F6} }}={6,9:F1}mm^2$\\\\[9pt]",
						GAM0, 1000.0 * ZD2, EF1, AS, EFU, EFT, AF);
					swLJm.WriteLine(" Af=(γ0×Nd-Fsd×As)/(Ef×εf)={0,9:F1}mm^2", AF);
					FFF = string.Format("纤维截面积Af={0,9:F1}mm^2", AF);
				} else if (KEYID == 309) 
				{
					// Provided area is layers × sheet width × layer thickness.
					AF = (double)(NF * JBF) * TF;
					swLJ.WriteLine("粘贴的碳纤维布截面积$A_f={0,2}\\times{1,4}\\times{2,5:F3}={3,7:F1}mm^2$\\\\[9pt]", 
						NF, JBF, TF, AF);
					swLJ.WriteLine("粘贴纤维布加固后的极限承载力：\\\\[9pt]");
					swLJ.WriteLine("$N_u=f_{sd}A_s+\\sigma_{f}A_{f}$\\\\[9pt]");
					// Adds the fibre force at the capped effective strain to the steel force, both
					// in newtons, before comparing with demand in the same units.
					FZ = EF1 * AS + EFU * EFT * AF;
					swLJ.WriteLine("$={0,4:F0}\\times{1,9:F1}+{2,9:F0}\\times{3,9:F6}\\times{4,9:F1}={5,9:F2}kN$\\\\[9pt]", 
						EF1, AS, EFU, EFT, AF, FZ / 1000.0);
					if (FZ >= 1000.0 * GAM0 * ZD2) 
					{
						swLJm.WriteLine(" Nu≥γ0×Nd={0,4:F1}×{1,9:F2}={2,12:F2}kN，满足要求。",
							GAM0, ZD2, GAM0 * ZD2);
						swLJ.WriteLine("$N_u\\geq \\gamma_0N_{{d}}={0,4:F1}\\times{1,9:F2}={2,12:F2}kN$,\\ 满足要求。\\\\[9pt]",
							GAM0, ZD2, GAM0 * ZD2);
						FFF = string.Format("Nu={0,9:F2}kN≥γ0×Nd", FZ / 1000.0);
					} else 
					{
						swLJm.WriteLine(" Nu＜γ0×Nd={0,4:F1}×{1,9:F2}={2,12:F2}kN，不满足要求。",
							GAM0, ZD2, GAM0 * ZD2);
						swLJ.WriteLine("$N_u<\\gamma_0N_{{d}}={0,4:F1}\\times{1,9:F2}={2,12:F2}kN$,\\ 不满足要求。\\\\[9pt]",
							GAM0, ZD2, GAM0 * ZD2);
						FFF = string.Format("Nu={0,9:F2}kN<γ0×Nd2,不满足要求。", FZ / 1000.0);
					}
				}
			}

			// Publishes the last summary line, which is the steel capacity, the required area or
			// the check verdict.
			StaticParameter.TXT = FFF;

			// Terminates the LaTeX document; text8.tex gets no closing line.
			swLJ.WriteLine("\\end{document}");
			swLJm.Close();
			swLJ.Close();
		} // 粘纤维法轴心受拉构件承载力设计计算
	} // Class RALLAREN0307
} // NameSpace CALLAREL

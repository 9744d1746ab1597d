/*
 * Writes a calculation report for an axially tensioned member strengthened with bonded steel
 * plate: key 205 sizes the plate area, key 206 checks the capacity for a given plate area. The
 * single static method appends a GB2312-encoded LaTeX report to temp9.tex and writes a plain-text
 * summary of the same steps to a freshly created text8.tex. It first computes the original
 * capacity fsd·As and uses the strengthening formulas only when that falls short of γ0·Nd2. The
 * one-line conclusion is left in StaticParameter.TXT for callers.
 */
using System;
using System.IO;
using System.Text;

namespace CALLAREL;

internal class Rallaren205
{
	/// <summary>
	/// IB and IH are section sizes in mm, AS and ASP areas in mm², ZD1 and ZD2 axial forces in kN
	/// before and after the new and old materials act together. ASP is only read in check mode
	/// (206); in design mode (205) it is overwritten with the result.
	/// </summary>
	public static void RALLAREN2056(int KEYID, string NMGJ, int IB, int IH, int IS0, int IQH, double AS, double ASP,
		double GAM0, double ZD1, double ZD2)
	{
		double I, M, N, S, X;
		// N is the rebar modulus Es looked up from the rebar grade. S is the plate modulus Esp,
		// fixed at 206000 N/mm².
		N = RalreLor.Rallaren0.GETES(IS0);
		S = 206000.0;
		double BY, DO;
		string IF, IN;
		// Only keys 205 and 206 get a heading; any other key still produces the body but with no
		// heading.
		if (KEYID == 205)
		{
			IN = "粘钢板法轴心受拉构件承载力设计";
			RalreLor.Swritex.TEXHEADD(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day,
				RalreLor.StaticParameter.KEYID, RalreLor.StaticParameter.NMGJ, IN);
		}
		else if (KEYID == 206)
		{
			IN = "粘钢板法轴心受拉构件承载力复核";
			RalreLor.Swritex.TEXHEADD(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day,
				RalreLor.StaticParameter.KEYID, RalreLor.StaticParameter.NMGJ, IN);
		}

		Sdbfigtex.TEXFIG203(205, IB, IH);
		// temp9.tex is opened in append mode, so text already in it is kept. text8.tex is
		// recreated on every call.
		var file = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
		var streamWriter = new StreamWriter(file, Encoding.GetEncoding("GB2312"));
		var file2 = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
		var streamWriter2 = new StreamWriter(file2);
		streamWriter.WriteLine("四、输入信息\\\\");
		streamWriter.WriteLine("1、原构件信息\\\\");
		streamWriter.WriteLine("\\begin{tabbing}");
		streamWriter.WriteLine("\\hspace{{4em}}\\=\\ 截面宽度：\\ $b={0,4}mm$\\\\", IB);
		streamWriter.WriteLine("\\>截面高度：  \\ $h={0,4}mm$\\\\", IH);
		// Grade codes above 300 are printed with the HRB prefix, and all others with R.
		if (IS0 > 300)
		{
			streamWriter.WriteLine("\\>钢筋强度等级：  \\ HRB{0,3}\\\\", IS0);
		}
		else
		{
			streamWriter.WriteLine("\\>钢筋强度等级：  \\ R{0,3}\\\\", IS0);
		}

		streamWriter.WriteLine("\\>纵向钢筋截面积：\\ $A_s={0,9:F1}mm^2$\\\\", AS);
		streamWriter.WriteLine("\\end{tabbing}");
		streamWriter.WriteLine("2、加固信息\\\\");
		streamWriter.WriteLine("\\begin{tabbing}");
		// Only IQH values 1 to 4 print a plate grade line; any other value prints nothing here.
		if (IQH == 1)
		{
			streamWriter.WriteLine("\\hspace{4em}\\=\\ 加固用钢板强度等级：  \\ Q235\\\\");
		}
		else if (IQH == 2)
		{
			streamWriter.WriteLine("\\hspace{4em}\\=\\ 加固用钢板强度等级：  \\ Q345\\\\");
		}
		else if (IQH == 3)
		{
			streamWriter.WriteLine("\\hspace{4em}\\=\\ 加固用钢板强度等级：  \\ Q390\\\\");
		}
		else if (IQH == 4)
		{
			streamWriter.WriteLine("\\hspace{4em}\\=\\ 加固用钢板强度等级：  \\ Q420\\\\");
		}

		// The plate area is an input only when checking, so it is listed only for key 206.
		if (KEYID == 206)
		{
			streamWriter.WriteLine("\\>钢板截面面积：\\ $A_{{sp}}={0,9:F1}mm^2$\\\\", ASP);
		}

		streamWriter.WriteLine("\\end{tabbing}");
		streamWriter.WriteLine("3、荷载和地震设防信息\\\\");
		streamWriter.WriteLine("\\begin{tabbing}");
		streamWriter.WriteLine("\\hspace{{4em}}\\=\\ 桥梁结构的重要性系数$\\gamma_0={0,4:F1}$,\\ 非抗震设计\\\\", GAM0);
		streamWriter2.WriteLine(" 桥梁结构的重要性系数γ0={0,4:F1},非抗震设计", GAM0);
		streamWriter.WriteLine("\\>新旧材料有效结合前轴向拉力组合设计值$N_{{d1}}={0,9:F2}kN$\\\\", ZD1);
		streamWriter.WriteLine("\\>新旧材料有效结合后轴向拉力组合设计值$N_{{d2}}={0,9:F2}kN$\\\\", ZD2);
		streamWriter.WriteLine("\\end{tabbing}");
		streamWriter2.WriteLine(" 既有纵向钢筋面积As={0,8:F1}mm^2", AS);
		X = RalreLor.RcmTROS0.GETFSD(IS0);
		DO = RalreLor.RcmTROS0.GETFSP(IQH);
		streamWriter.WriteLine("五、计算系数\\\\");
		streamWriter.WriteLine("\\hspace{{2em}}1、钢筋抗拉$f_{{sd}}={0,4:F0}N/mm^2$\\\\", X);
		streamWriter.WriteLine("\\hspace{{2em}}2、钢板弹性模量$E_{{sp}}={0,9:F0}N/mm^2$\\\\", S);
		streamWriter2.WriteLine(" b={0,5}mm, h={1,5}; Fsd={2,4:F0}; Fsp={3,4:F0}MPa", IB, IH, X, DO);
		streamWriter2.WriteLine(" 既有纵向钢筋面积A’s0={0,8:F1}mm^2, 轴心压力N={1,9:F2}kN", AS, ZD1);
		streamWriter.WriteLine("六、计算\\\\");
		streamWriter.WriteLine("1)、原构件承载力验算\\\\");
		// BY is in N (N/mm² × mm²), which is why it is divided by 1000 for kN output and compared
		// with 1000·γ0·Nd2. For example, 330 × 1000 = 330000 N is less than 1000 × 1.0 × 400 =
		// 400000 N, so strengthening is needed.
		BY = X * AS;
		streamWriter2.WriteLine(" Nu=Fsd×As={0,4:F0}×{1,9:F1}={2,12:F2}kN", X, AS, BY / 1000.0);
		streamWriter.WriteLine("$N_u=f_{{sd}}A_s={0,4:F0}\\times{1,9:F1}={2,12:F2}kN$\\\\[9pt]", X, AS, BY / 1000.0);
		// This original-capacity text remains the summary when no strengthening is needed.
		IF = string.Format("原构件承载力Nu=Fsd×As={0,8:F2}kN", BY / 1000.0);
		if ((BY < 1000.0 * GAM0 * ZD2))
		{
			streamWriter2.WriteLine(" Nu<γ0×Nd2={0,4:F1}×{1,9:F2}={2,12:F2}kN, 需要加固。", GAM0, ZD2, GAM0 * ZD2);
			streamWriter.WriteLine("$N_u<\\gamma_0N_{{d2}}={0,4:F1}\\times{1,9:F2}={2,12:F2}kN$,\\ 需要加固。\\\\[9pt]",
				GAM0, ZD2, GAM0 * ZD2);

			streamWriter2.WriteLine(" 2)、加固计算");
			streamWriter.WriteLine("2)、加固计算\\\\");
			streamWriter.WriteLine("与原构件受拉普通钢筋强度设计值相对应的应变为：\\\\[7pt]");
			M = X / N;
			streamWriter.WriteLine("$\\epsilon_y=f_{{sd}}/E_s={0,4:F0}/{1,9:F0}={2,9:F6}$\\\\[9pt]", X, N, M);
			streamWriter2.WriteLine("与原构件受拉普通钢筋强度设计值相对应的应变为：εy=Fsd/Es={0,9:F6}", M);
			streamWriter.WriteLine("原构件在第一阶段荷载作用下受拉边钢板的滞后应变为：\\\\[7pt]");
			streamWriter2.WriteLine(" 原构件在第一阶段荷载作用下受拉边钢板的滞后应变为：");
			// εp1 is the strain of the existing bars under Nd1, with Nd1 converted from kN to N.
			// For example, 200000 / (1000 × 200000) = 0.001.
			I = 1000.0 * ZD1 / (AS * N);
			streamWriter.WriteLine("$\\epsilon_{{p1}}=\\frac{{N_{{d1}}}}{{A_sE_s}}=\\frac{{{0,12:F0} }}{{{1,9:F1}\\times{2,9:F0} }}={3,9:F6}$\\\\[9pt]",
				1000.0 * ZD1, AS, N, I);
			streamWriter2.WriteLine(" εp1=Nd1/{{As×Es}}={0,12:F0}/{{{1,9:F1}×{2,9:F0} }}={3,9:F6}", 1000.0 * ZD1, AS, N, I);
			if (KEYID == 205)
			{
				streamWriter2.WriteLine(" 据CJJ/T239-2016式(6.4.1.-1), 构件所需加固钢板截面积为：");
				streamWriter.WriteLine("据CJJ/T239-2016式(6.4.1.-1), 构件所需加固钢板截面积为：\\\\[7pt]");
				streamWriter.WriteLine("$A_{sp}=\\frac{\\gamma_0N_{d2}-f_{sd}A_s}{E_{sp}(\\epsilon_y-\\epsilon_{p1})}$\\\\[9pt]");
				// Continuing the example with εy = 330/200000 = 0.00165: (400000 − 330000) /
				// (206000 × 0.00065) ≈ 522.8 mm².
				ASP = (1000.0 * GAM0 * ZD2 - X * AS) / (S * (M - I));
				streamWriter.WriteLine(
					"$=\\frac{{{0,4:F1}\\times{1,12:F0}-{2,4:F0}\\times{3,9:F1} }}{{{4,9:F0}\\times({5,9:F6}-{6,9:F6})}}={7,9:F1}mm^2$\\\\[9pt]",
					GAM0, 1000.0 * ZD2, X, AS, S, M, I, ASP);
				streamWriter2.WriteLine(" Asp={{γ0×Nd2-Fsd×As}}/{{Esp×(εy-εp1)}}={0,9:F1}mm^2", ASP);
				IF = string.Format("加固钢板截面积Asp={0,9:F1}mm^2", ASP);
			}
			else if (KEYID == 206)
			{
				streamWriter2.WriteLine(" 据CJJ/T239-2016式(6.4.1.-1), 构件所能承担的拉力为：");
				streamWriter.WriteLine("据CJJ/T239-2016式(6.4.1.-1), 构件所能承担的拉力为：\\\\[7pt]");
				streamWriter.WriteLine("$N_u=f_{sd}A_s+E_{sp}(\\epsilon_y-\\epsilon_{p1})A_{sp}$\\\\[9pt]");
				// BY is reused here for the strengthened capacity: the bar force plus the plate
				// force at strain εy − εp1.
				BY = X * AS + S * (M - I) * ASP;
				streamWriter.WriteLine("$={0,4:F0}\\times{1,9:F1}+{2,9:F0}\\times({3,9:F6}-{4,9:F6})\\times{5,9:F1}={6,9:F2}kN$\\\\[9pt]",
					X, AS, S, M, I, ASP, BY / 1000.0);
				streamWriter2.WriteLine(" Nu=Fsd×As+Esp×(εy-εp1)×Asp={0,9:F2}kN", BY / 1000.0);
				if ((BY >= 1000.0 * GAM0 * ZD2))
				{
					streamWriter.WriteLine("$N_u\\geq \\gamma_0N_{{d2}}={0,4:F1}\\times{1,9:F2}={2,12:F2}kN$,\\ 满足要求。\\\\[9pt]",
						GAM0, ZD2, GAM0 * ZD2);
					IF = string.Format("Nu={0,9:F2}kN≥γ0×Nd2,满足要求。", BY / 1000.0);
				}
				else
				{
					streamWriter2.WriteLine(" Nu＜γ0×Nd2={0,4:F1}×{1,9:F2}={2,12:F2}kN，不满足要求。", GAM0, ZD2, GAM0 * ZD2);
					streamWriter.WriteLine("$N_u<\\gamma_0N_{{d2}}={0,4:F1}\\times{1,9:F2}={2,12:F2}kN$,\\ 不满足要求。\\\\[9pt]",
						GAM0, ZD2, GAM0 * ZD2);
					IF = string.Format("Nu={0,9:F2}kN<γ0×Nd2,不满足要求。", BY / 1000.0);
				}
			}
		}
		else
		{
			streamWriter2.WriteLine(" Nu≥γ0×Nd2={0,4:F1}×{1,9:F2}={2,12:F2}kN，不需加固。", GAM0, ZD2, GAM0 * ZD2);
			streamWriter.WriteLine("$N_u\\geq \\gamma_0N_{{d2}}={0,4:F1}\\times{1,9:F2}={2,12:F2}kN$,\\ 不需加固。\\\\[9pt]",
				GAM0, ZD2, GAM0 * ZD2);
		}

		// The summary is published through shared static state rather than being returned.
		RalreLor.StaticParameter.TXT = IF;
		// This line closes the LaTeX document, so anything appended to temp9.tex after this call
		// falls outside the document.
		streamWriter.WriteLine("\\end{document}");
		streamWriter.Close();
		streamWriter2.Close();
	}
}

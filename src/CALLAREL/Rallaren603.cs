/*
 * Checks the shear capacity of a circular pier column strengthened with a steel tube jacket (KEYID
 * 503) or a fiber wrap (KEYID 506), and writes every step twice. A plain-text trace goes to
 * text8.tex, and LaTeX with the formulas and substituted numbers is appended to temp9.tex. The
 * method echoes the input data, then derives Ag, Ae, Vc, Ah, n, ρl, ρv, θ and Vs in turn. From
 * these it gets the jacket thickness tj needed for the rest of V0, and stores a one-line result in
 * StaticParameter.TXT.
 */
using System;
using System.IO;
using RalreLor;

namespace CALLAREL;

internal class Rallaren603 {
	public static void RALLAREN603(int KDIM, int JS, int ICS, int IS0, int ISS, int IDG, int IH, int JD, int KSS, int KEY, int KEYID, string NMGJ, int NBAR, double TJ0, double V0, double ZL) {
		// ------------- C1 ------------- CJJ/T239-2016
		int K9;
		double dblEs;
		double dblEc;

		// FileMode.Create truncates any earlier text8.tex, so this trace holds only the current
		// run.
		FileStream fs = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
		StreamWriter wr = new StreamWriter(fs);
		// A KEYID other than 503 or 506 writes no header, and later leaves TXTS empty.
		if(KEYID == 503) {
			string TITLE = "外包钢管柱墩抗剪复核";
			Swritex.TEXHEADD(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, StaticParameter.KEYID, StaticParameter.NMGJ, TITLE);
			wr.WriteLine(" 外包钢管柱墩抗剪复核");
		} else if(KEYID == 506) {
			string TITLE = "粘贴纤维柱墩抗剪复核";
			Swritex.TEXHEADD(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, StaticParameter.KEYID, StaticParameter.NMGJ, TITLE);
			wr.WriteLine(" 粘贴纤维柱墩抗剪复核");
		}

		Swritex.TEXZDCFIG(0, KDIM, 0, KDIM);

		// This file is opened for append, so whatever temp9.tex already holds stays ahead of these
		// lines; this method ends it with \end{document}.
		FileStream fs1 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
		StreamWriter wr1 = new StreamWriter(fs1, System.Text.Encoding.GetEncoding("GB2312"));
		wr1.WriteLine("四、输入信息" + @"\\");
		wr1.WriteLine("1、原构件信息" + @"\\");
		wr1.WriteLine(@"\begin{tabbing}");
		// Lines that pass arguments go through string.Format, so literal LaTeX braces must be
		// doubled; lines with no arguments keep single braces.
		wr1.WriteLine(@"\hspace{{4em}}\= 桥墩直径=核心混凝土直径=外包钢管内径：" + @"\ $D^’={0,4}mm$" + @"\\", KDIM);
		wr1.WriteLine(@"\>桥墩高度：" + @"\ $H={0,7}mm$" + @"\\", IH);

		if(KEY == 0) {
			wr1.WriteLine(@"\>桥墩约束：" + @"\ 两端固定的墩柱" + @"\\");
			wr.WriteLine(" 桥墩约束：两端固定的墩柱");
		} else if(KEY == 1) {
			wr1.WriteLine(@"\>桥墩约束：" + @"\ 一端固定一端铰接的墩柱" + @"\\");
			wr.WriteLine(" 桥墩约束：一端固定一端铰接的墩柱");
		}

		wr1.WriteLine(@"\>纵筋直径：" + @"\ $d_l={0,3}mm$" + @"\\", JD);
		wr1.WriteLine(@"\>纵筋根数：" + @"\ $m={0,3}$根" + @"\\", NBAR);
		wr1.WriteLine(@"\>螺旋箍筋间距：" + @"\ $s={0,7}mm$" + @"\\", JS);
		wr1.WriteLine(@"\>螺旋箍筋直径：" + @"\ $d_h={0,3}mm$" + @"\\", IDG);
		wr1.WriteLine(@"\>混凝土强度等级：" + @"\ C{0,2}" + @"\\", ICS);
		wr1.WriteLine(@"\>纵向钢筋强度等级：HRB{0,3}" + @"\\", KSS);

		// A hoop grade of 280 or less is labelled R, and anything higher is labelled HRB. IS0
		// itself is later used as f_yh in Vs.
		if(IS0 <= 280) {
			wr1.WriteLine(@"\>螺旋箍筋强度等级：" + @"  \ R{0,3}" + @"\\", IS0);
			wr.WriteLine(" D={0,4},H={1,4},dl={2,2},m={3,3},s={4,3},dh={5,2},C{6,2},纵筋HRB{7,3},箍筋R{8,3}", KDIM, IH, JD, NBAR, JS, IDG, ICS, KSS, IS0);
		} else {
			wr1.WriteLine(@"\>螺旋箍筋强度等级：" + @"  \ HRB{0,3}" + @"\\", IS0);
			wr.WriteLine(" D={0,4},H={1,4},dl={2,2},m={3,3},s={4,3},dh={5,2},C{6,2},纵筋HRB{7,3},箍筋HRB{8,3}", KDIM, IH, JD, NBAR, JS, IDG, ICS, KSS, IS0);
		}

		wr1.WriteLine(@"\end{tabbing}");
		wr1.WriteLine("2、加固信息" + @"\\");
		wr1.WriteLine(@"\begin{tabbing}");
		if(KEYID == 503) {
			wr1.WriteLine(@"\hspace{{4em}}\=" + @"\ " + "外包钢管屈服强度：" + @"\ $f_{{yj}}={0,4}MPa$" + @"\\", ISS);
			wr1.WriteLine(@"\>" + "外包钢管厚度：" + @"\ $t_{{j0}}={0,7:F2}mm$" + @"\\", TJ0);
			wr.WriteLine(" 外包钢管屈服强度：f_{{yj}}={0,4}MPa,外包钢管厚度：t_{{j0}}={1,7:F2}mm", ISS, TJ0);
		} else if(KEYID == 506) {
			wr1.WriteLine(@"\hspace{{4em}}\=" + @"\ " + "纤维抗拉强度标准值：" + @"\ $f_{{j}}={0,4}MPa$" + @"\\", ISS);
			wr1.WriteLine(@"\>" + "纤维复合材料厚度：" + @"\ $t_{{j0}}={0,7:F2}mm$" + @"\\", TJ0);
			wr.WriteLine(" 纤维抗拉强度标准值：f_{{j}}={0,4}MPa,纤维复合材料厚度：t_{{j0}}={1,7:F2}mm", ISS, TJ0);
		}

		wr1.WriteLine(@"\end{tabbing}");
		wr1.WriteLine("3、荷载信息" + @"\\");
		wr1.WriteLine(@"\begin{tabbing}");
		wr1.WriteLine(@"\hspace{{4em}}\=" + @"\ " + "E2地震作用下墩柱剪力设计值" + @"\ $V_0={0,10:F2}kN$" + @"\\", V0);
		wr1.WriteLine(@"\>" + "E2地震作用下墩柱轴心压力设计值" + @"\ $N={0,10:F2}kN$" + @"\\", ZL);
		wr1.WriteLine(@"\end{tabbing}");

		wr.WriteLine(" E2地震作用下墩柱剪力设计值V0={0,10:F2}kN, E2地震作用下墩柱轴心压力设计值N={1,10:F2}kN", V0, ZL);
		wr1.WriteLine("五、计算系数" + @"\\");
		// IS0 is printed as the hoop tensile strength f_yh and is used unchanged in Vs below.
		wr1.WriteLine(@"\hspace{{2em}}1、螺旋箍筋抗拉强度标准值$f_{{yh}}={0,5}N/mm^2$" + @"\\", IS0);

		wr1.WriteLine("六、计算" + @"\\");


		//墩柱截面积
		double dblAg = 3.1416 * KDIM * KDIM / 4.0;
		wr1.WriteLine(@"墩柱的截面积为：$A_g=0.25\pi D^2=0.25\times3.1416\times{0,7}^2={1,12:F0}mm^2$" + @"\\[9pt]", KDIM, dblAg);
		wr.WriteLine(" 墩柱的截面积为：Ag=πD^2/4={0,12:F0}mm^2", dblAg);


		// The effective shear area is 80% of the gross area. For example, KDIM 1000 gives Ag
		// 785400 and Ae 628320 mm².
		double dblAe = 0.8 * dblAg;
		wr1.WriteLine(@"墩柱的有效剪切面积为：$A_e=0.8A_g=0.8\times{0,12:F0}={1,12:F0}mm^2$" + @"\\[9pt]", dblAg, dblAe);
		wr.WriteLine(" 墩柱的有效剪切面积为：Ae=0.8Ag={0,12:F0}mm^2", dblAe);
		wr.WriteLine(" 柱墩塑性铰区域混凝土的抗剪能力贡献（据CJJ/T239-2016第13.4.6条）");
		wr1.WriteLine("柱墩塑性铰区域混凝土的抗剪能力贡献（据CJJ/T239-2016第13.4.6条）" + @"\\[9pt]");


		//混凝土抗剪Vc
		double Vc;
		// ZL is in kN and is multiplied by 1000 to N. Zero or compression uses the 1.4·Ag
		// denominator, and tension (negative ZL) uses 0.35·Ag with a minus sign.
		if(ZL >= 0.0) {
			wr1.WriteLine(@"$V_c=1.66(0.33+\frac{N}{140A_g})\sqrt{f'_c}A_e$" + @"\\[9pt]");
			// The coefficient 0.0166 and the divisor 1.4 equal the printed 1.66 and 140 with Ag
			// and Ae scaled down by 100, which is why the next line prints Ag/100 and Ae/100. For
			// example, ZL 5000 kN, C30 and D 1000 give 0.33+4.547=4.877, and Vc ≈
			// 0.0166·4.877·5.477·628320 ≈ 278600 N.
			Vc = 0.0166 * (0.33 + ((ZL * 1000.0) / (1.4 * dblAg))) * Math.Sqrt((double)ICS) * dblAe;
			wr1.WriteLine(@"$=1.66(0.33+\frac{{{0,12:F0} }}{{140\times{1,12:F0} }})\sqrt{{{2,4}}}\times{3,12:F0}={4,12:F0}N$" + @"\\[9pt]",
				ZL * 1000.0, dblAg / 100.0, ICS, dblAe / 100.0, Vc);
			wr.WriteLine(" Vc=1.66[0.33+N/(140Ag)]√{{f'_c}}Ae={0,12:F0}N", Vc);
		} else {
			wr1.WriteLine(@"$V_c=1.66(0.33+\frac{N}{35A_g})\sqrt{f'_c}A_e$" + @"\\[9pt]");
			Vc = 0.0166 * (0.33 - ((Math.Abs(ZL) * 1000.0) / (0.35 * dblAg))) * Math.Sqrt((double)ICS) * dblAe;
			wr1.WriteLine(@"$=1.66(0.33+\frac{{(-{0,12:F0})}}{{35\times{1,12:F0} }})\sqrt{{{2,4}}}\times{3,12:F0}={4,12:F0}N$" + @"\\[9pt]",
				Math.Abs(ZL) * 1000.0, dblAg / 100.0, ICS, dblAe / 100.0, Vc);
			wr.WriteLine(" Vc=1.66[0.33+N/(35Ag)]√{{f'_c}}A_e={0,12:F0}N", Vc);
			// A large enough tension makes the bracket negative, and Vc is then clamped to zero so
			// it cannot reduce the total capacity.
			if(Vc < 0.0) {
				Vc = 0.0;
				wr1.WriteLine("$V_c<0$," + @"\ " + "取" + "$V_c=0$" + @"\\[9pt]");
				wr.WriteLine(" Vc<0, 取Vc=0");
			}
		}


		//单肢螺旋箍筋截面积
		double dblAh = Rcmjpj1.FASGJ(IDG);
		wr1.WriteLine(@"单肢螺旋箍筋截面积为$A_h={0,7:F2}mm^2$" + @"\\[9pt]", dblAh);
		wr.WriteLine(" 单肢螺旋箍筋截面积为A_h={0,7:F2}mm^2", dblAh);


		//纵筋与混凝土弹性模量比
		K9 = ICS;
		// Es comes from the longitudinal grade KSS and Ec from the concrete grade, and their ratio
		// n feeds both θ formulas.
		dblEs = Rallaren0.GETES(KSS);
		dblEc = Rcmdefle.GETEC(K9);
		double dblnsh = dblEs / dblEc;
		wr1.WriteLine(@"纵向钢筋与混凝土弹性模量比：$n=E_s/E_c={0,9:F0}/{1,9:F0}={2,7:F3}$" + @"\\[9pt]", dblEs, dblEc, dblnsh);
		wr.WriteLine(" 纵向钢筋与混凝土弹性模量比：n=Es/Ec={0,9:F0}/{1,9:F0}={2,7:F3}", dblEs, dblEc, dblnsh);


		//纵筋配筋率
		double dblAs1 = Rcmjpj1.FASGJ(JD);
		// This ratio divides ρv in the θ formulas, so NBAR and JD must give a nonzero value.
		double ROIZ = ((double)NBAR) * dblAs1 / dblAg;
		wr1.WriteLine(@"墩柱纵向钢筋配筋率：$\rho_l=mA_{{s1}}/A_g={0,5}\times{1,9:F2}/{2,12:F0}={3,9:F6}$" + @"\\[9pt]", NBAR, dblAs1, dblAg, ROIZ);
		wr.WriteLine(" 墩柱纵向钢筋配筋率：ρl=m×As1/Ag={0,5}×{1,9:F2}/{2,12:F0}={3,9:F6}", NBAR, dblAs1, dblAg, ROIZ);


		//外包层的等效体积配箍率
		double ROIGJ = (4.0 * TJ0) / KDIM;
		wr1.WriteLine(@"由CJJ/T239-2016式(13.4.6-7)：$\rho_v=2t_j/r=2\times{0,7:F2}/{1,6}={2,9:F6}$" + @"\\[9pt]", TJ0, KDIM / 2, ROIGJ);
		wr.WriteLine(" ρv=2×tj/r=2×{0,7:F2}/{1,6}={2,9:F6}", TJ0, KDIM / 2, ROIGJ);


		//墩柱直径高度比
		double dblAlpha = ((double)KDIM) / IH;
		wr1.WriteLine(@"墩柱直径高度比：$\alpha=D/H={0,5}/{1,8}={2,9:F6}$" + @"\\[9pt]", KDIM, IH, dblAlpha);
		wr.WriteLine(" 墩柱直径高度比：α=D^’/H={0,5}/{1,8}={2,9:F6}", KDIM, IH, dblAlpha);

		double dblTheta;
		// KEY 0 uses the 0.46 coefficient, and every other KEY value uses 1.26, even though the
		// input section prints a restraint only for KEY 0 or 1.
		if(KEY == 0) {
			wr.WriteLine(" 两端固定的墩柱, 由CJJ/T239-2016式(13.4.6-5)：");
			wr1.WriteLine("两端固定的墩柱," + @"\ " + "由CJJ/T239-2016式(13.4.6-5)：" + @"\\");
			double t2 = (ROIGJ * dblnsh + 0.46 * ROIGJ / ROIZ) / (1.0 + ROIGJ * dblnsh);
			// θ = atan(t2^0.25), and the degree value printed below converts with 3.1416 rather
			// than Math.PI.
			dblTheta = Math.Atan(Math.Pow(t2, 0.25));

			wr1.WriteLine(@"$\theta=tan^{-1}(\frac{\rho_vn+0.46\rho_v/\rho_l}{1+\rho_vn})^{\frac{1}{4}}$" + @"\\[9pt]");
			wr1.WriteLine(@"$=tan^{{-1}}(\frac{{{0,9:F6}\times{1,7:F3}+0.46\times{2,9:F6}/{3,9:F6} }}{{1+{4,9:F6}\times{5,7:F3} }})^{{\frac{{1}}{{4}}}}$" + @"\\[9pt]",
				ROIGJ, dblnsh, ROIGJ, ROIZ, ROIGJ, dblnsh);
			wr1.WriteLine(@"$=tan^{{-1}}({0,9:F3})^{{\frac{{1}}{{4}}}}=tan^{{-1}}({1,9:F3})={2,9:F4}rad={3,8:F2}^\circ$" + @"\\[9pt]",
				t2, Math.Pow(t2, 0.25), dblTheta, 180.0 * dblTheta / 3.1416);
			wr.WriteLine(" θ=tan^{{-1}}(ρv×n+0.46ρv/ρl)/(1+ρv×n)^1/4={0,8:F2}°", 180.0 * dblTheta / 3.1416);
		} else {
			wr.WriteLine(" 一端固定一端铰接的墩柱, 由CJJ/T239-2016式(13.4.6-6)：");
			wr1.WriteLine("一端固定一端铰接的墩柱," + @"\ " + "由CJJ/T239-2016式(13.4.6-6)：" + @"\\");
			double t2 = (ROIGJ * dblnsh + 1.26 * ROIGJ / ROIZ) / (1.0 + ROIGJ * dblnsh);
			dblTheta = Math.Atan(Math.Pow(t2, 0.25));
			wr1.WriteLine(@"$\theta=tan^{-1}(\frac{\rho_vn+1.26\rho_v/\rho_l}{1+\rho_vn})^{\frac{1}{4}}$" + @"\\[9pt]");
			wr1.WriteLine(@"$=tan^{{-1}}(\frac{{{0,9:F6}\times{1,7:F3}+1.26\times{2,9:F6}/{3,9:F6} }}{{1+{4,9:F6}\times{5,7:F3} }})^{{\frac{{1}}{{4}}}}$" + @"\\[9pt]",
				ROIGJ, dblnsh, ROIGJ, ROIZ, ROIGJ, dblnsh);
			wr1.WriteLine(@"$=tan^{{-1}}({0,9:F3})^{{\frac{{1}}{{4}}}}=tan^{{-1}}({1,9:F3})={2,9:F4}rad={3,8:F2}^\circ$" + @"\\[9pt]",
				t2, Math.Pow(t2, 0.25), dblTheta, 180.0 * dblTheta / 3.1416);
			wr.WriteLine(" θ=tan^{{-1}}(ρv×n+1.26ρv/ρl)/(1+ρv×n)^1/4={0,8:F2}°", 180.0 * dblTheta / 3.1416);
		}

		//横向钢筋的抗剪能力贡献Vs
		wr.WriteLine(" 横向钢筋的抗剪能力贡献（据CJJ/T239-2016式(13.4.6-4)）");
		wr1.WriteLine("横向钢筋的抗剪能力贡献（据CJJ/T239-2016式(13.4.6-4)）" + @"\\[9pt]");
		// The expression IS0*KDIM/JS is evaluated in int arithmetic, so any remainder is dropped
		// before the double math; for example, 300*1000/140 gives 2142. Dividing by tan θ supplies
		// the cot θ factor.
		double Vs = 1.5708 * dblAh * (IS0 * KDIM / JS) / Math.Tan(dblTheta);
		wr1.WriteLine(@"$V_s=\frac{{\pi}}{{2}}\frac{{A_hf_{{yh}}Dcot\theta}}{{s}}=1.5708\times\frac{{{0,7:F2}\times{1,4}\times{2,9}\times{3,9:F3} }}{{{4,4}}}={5,12:F0}N$" + @"\\[9pt]",
			dblAh, IS0, KDIM, 1.0 / Math.Tan(dblTheta), JS, Vs);
		wr.WriteLine(" Vs=(π/2)×(Ah×f_{{yh}}×D×cotθ)/s={0,12:F0}N", Vs);

		if(KEYID == 503) {
			wr.WriteLine(" 根据CJJ/T239-2016第13.4.6条，所需的外包钢管最小厚度为：");
			wr1.WriteLine("根据CJJ/T239-2016第13.4.6条，所需的外包钢管最小厚度为：" + @"\\[9pt]");
		} else if(KEYID == 506) {
			wr.WriteLine(" 根据CJJ/T239-2016第13.4.9条，所需的外包纤维最小厚度为：");
			wr1.WriteLine("根据CJJ/T239-2016第13.4.9条，所需的外包纤维最小厚度为：" + @"\\[9pt]");
		}

		// V0 is converted to N and divided by φs = 0.85. The capacity not covered by Vc+Vs is then
		// spread over 0.5π·f·D·cotθ, with ISS used as the jacket strength in both modes. When
		// Vc+Vs already exceeds the demand, tj is negative.
		double dblTj = ((1000.0 * V0) / 0.85 - (Vc + Vs)) * Math.Tan(dblTheta) / (1.5708 * ISS * KDIM);

		wr1.WriteLine(@"$t_j=\frac{{V_0/\phi_s-(V_c+V_s)}}{{0.5\pi f_{{yj}}Dcot\theta}}=\frac{{{0,12:F0}/0.85-({1,12:F0}+{2,12:F0})}}{{1.5708\times{3,4}\times{4,9}\times{5,9:F3} }}={6,7:F3}mm$" + @"\\[9pt]", 1000.0 * V0, Vc, Vs, ISS, KDIM, 1.0 / Math.Tan(dblTheta), dblTj);
		wr.WriteLine(" t_j=[V0/φs-(Vc+Vs)]/(0.5π×f_{{yj}}×D×cotθ)={0,7:F3}mm", dblTj);
		string TXTS;

		// Only the steel tube case compares tj with the preset thickness TJ0, and a negative tj
		// passes. The fiber case just reports the required thickness.
		if(KEYID == 503) {
			if(dblTj <= TJ0) {
				wr.WriteLine(" 算出的钢管厚度t_j≤t_{j0}(预设的厚度)，满足要求。");
				wr1.WriteLine("算出的钢管厚度\\ $t_j\\leq t_{j0}$(预设的厚度)，满足要求。" + @"\\[9pt]");
				TXTS = string.Format("算出的tj={0,9:F2}mm≤tj0，满足要求。", dblTj);
			} else {
				wr.WriteLine(" 算出的钢管厚度t_j>t_{j0}(预设的厚度)，不满足要求。");
				wr1.WriteLine("算出的钢管厚度\\ $t_j>t_{j0}$(预设的厚度)，不满足要求。" + @"\\[9pt]");
				TXTS = string.Format("算出的tj={0,9:F2}mm＞tj0，不满足要求。", dblTj);
			}
		} else if(KEYID == 506) {
			wr.WriteLine(" 结果为：所需的纤维最小厚度t_j={0,8:F3}mm", dblTj);
			wr1.WriteLine("结果为：所需的纤维最小厚度\\ $t_j={0,8:F3}mm$" + @"\\[9pt]", dblTj);
			TXTS = string.Format("所需的纤维厚度tj={0,9:F3}mm", dblTj);
		} else TXTS = "";

		// StaticParameter.TXT receives the summary string, which is empty for an unrecognised
		// KEYID.
		StaticParameter.TXT = TXTS;

		wr1.WriteLine(@"\end{document}");
		// Closing the writers flushes their buffers; without these calls the final lines,
		// including \end{document}, may never reach the files.
		wr.Close();
		wr1.Close();
	}
}

/*
 * Produces calculation reports for strengthening reinforced-concrete members: fibre-wrap
 * confinement of a column, tension and shear on an anchor group, and the anchorage of a bonded
 * bar, plus helpers that pick strands by required area and compute a control stress. Each report
 * method first calls Swritex.TEXHEADD and a TEXFIG routine of another class. It then opens
 * temp9.tex in append mode (GB2312) for the LaTeX body, recreates text8.tex for a plain-text
 * summary, and closes the LaTeX with \end{document}. The two files are the shared state: every
 * writer here opens and closes its own streams, so calls must not overlap, and the helpers append
 * to whichever report is in progress. Each report method leaves its one-line result in
 * StaticParameter.TXT.
 */
namespace RalreLor
{
	using System;
	using System.IO;
	using System.Text;
	//
	internal class Scscp514
	{
		/// <summary>
		/// Column-confinement report. It writes the member and wrap inputs, then works out the
		/// volumetric ratio of the existing stirrups (RI), the wrap's volume ratio (RF), the wrap's
		/// stirrup-equivalent increment (RSE) and their total (RV). All ratios are kept as
		/// fractions and multiplied by 100 only when printed. Lengths are in mm and strengths in
		/// N/mm^2, as the printed units show. IB prints as b, IH as h, IA as the cover a, ID as the
		/// stirrup diameter d, JS as its spacing s, and NB/NH as its leg counts.
		/// </summary>
		public static void SCSCP512(string NMGJ, int IA, int IB, int IBFB, int ID, int IH, int IRS, int ISS, int JS, int IFB, int NF, int NB, int NH, double SF, double TF)
		{
			double ARB, ARH, CBCOL, CHCOL, FSD, PSH;
			string LINET0 = "";
			//
			// PART 0: INITIALIZATION
			//
			PSH = 3.1416;
			// PSH above is the 3.1416 approximation of π used in every area formula of this
			// method. FSD is the stirrup design strength looked up from grade ISS, and it becomes
			// the f_sv divisor of RSE below.
			FSD = RcmTROS0.GETFSD(ISS);
			//
			// PART 1: STATEMENTS ON DOCUMENT LEVEL
			//
			string TITLE = "粘纤维复合材提高柱延性";
			// Runs before temp9.tex is opened here, so whatever it and the TEXFIGST call write
			// comes ahead of this method's lines. The date passed is the current local date.
			Swritex.TEXHEADD(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, StaticParameter.KEYID, StaticParameter.NMGJ, TITLE);
			//
			// PART 2: DIRECTLY WRITE TEXT FILE
			//
			TexFIG1A.TEXFIGST(IB, IH, NB, NH);
			//
			FileStream fileStreamT = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
			// On .NET Core and later, Encoding.GetEncoding("GB2312") needs the code-pages encoding
			// provider registered; without it this line throws before any body text is written.
			StreamWriter InputT = new StreamWriter(fileStreamT, System.Text.Encoding.GetEncoding("GB2312"));

			// FileMode.Create empties text8.tex, so the summary holds only this report, whereas
			// temp9.tex is appended to.
			FileStream fileStreamM = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
			StreamWriter outM = new StreamWriter(fileStreamM);
			//
			InputT.WriteLine(@"四、输入信息\\");
			InputT.WriteLine(@"1、原构件信息\\");
			InputT.WriteLine(@"\begin{tabbing}");
			//
			InputT.WriteLine(@"\hspace{{4em}}\=\ 截面宽度：\ $b={0,4}mm$\\", IB);
			InputT.WriteLine(@"\>截面高度：  \ $h={0,4}mm$\\", IH);
			InputT.WriteLine(@"\>纵向钢筋保护层厚度：\ $c={0,3}mm$\\", IA);
			InputT.WriteLine(@"\>原箍筋直径：\ {0,2}mm\\", ID);
			InputT.WriteLine(@"\>原箍筋肢数：b边\ {0,2}肢;\ h边{1,2}肢\\", NB, NH);
			InputT.WriteLine(@"\>原箍筋间距：\ {0,3}mm\\", JS);
			// Grades up to 300 print with the R prefix and all higher ones with HRB. The second
			// test is the complement of the first, so every value gets exactly one line.
			if (ISS <= 300)
			{
				InputT.WriteLine(@"\>箍筋强度等级：  \ R{0,3}\\", ISS);
			}
			else if (ISS > 300)
			{
				InputT.WriteLine(@"\>箍筋强度等级：  \ HRB{0,3}\\", ISS);
			}
			InputT.WriteLine(@"\end{tabbing}");
			//
			InputT.WriteLine(@"2、加固信息\\");
			InputT.WriteLine(@"\begin{tabbing}");
			//
			InputT.Close();
			// Both writers are closed before WRITEFB2 runs and reopened after it. The streams
			// opened here allow other code to open the file only for reading, so closing them
			// flushes the buffered lines and releases both files while WRITEFB2 runs.
			outM.Close();
			// WRITEFB2 receives the fibre kind IFB. Its out value EFF is used below as the fibre
			// design strength f_f in the ρ_v,f formula.
			ScsbmF.WRITEFB2(IFB, out double KEYFB, out double TF0, out double EU, out double TU, out double EFF);
			// Append mode keeps everything already in both files; Create here would drop the
			// header and the input lines written above.
			fileStreamT = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
			InputT = new StreamWriter(fileStreamT, System.Text.Encoding.GetEncoding("GB2312"));

			fileStreamM = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
			outM = new StreamWriter(fileStreamM);
			//
			InputT.WriteLine(@"\>倒角半径：\ {0,4}mm\\", IRS);
			// F3 prints the layer thickness to three decimals and F1 prints the strip spacing to
			// one. NF and IBFB are integers and print unformatted.
			InputT.WriteLine(@"\>纤维复合材单层厚度：\ $t_{{f}}={0,7:F3}mm$\\", TF);
			InputT.WriteLine(@"\>纤维复合材层数：\ $n_{{f}}={0,2}$\\", NF);
			InputT.WriteLine(@"\>纤维复合材布宽：\ $b_{{f}}={0,4}mm$\\", IBFB);
			InputT.WriteLine(@"\>纤维布带间距：$s_f={0,7:F1}mm$\\", SF);
			outM.WriteLine(@" 纤维品种编号={0,5}", IFB);
			InputT.WriteLine(@"\end{tabbing}");
			//
			InputT.WriteLine(@"3、荷载和地震设防信息\\");
			InputT.WriteLine(@"\begin{tabbing}");
			//
			InputT.WriteLine(@"\hspace{4em}\=\ 抗震设计\\");
			outM.WriteLine(@" 抗震设计");
			InputT.WriteLine(@"\end{tabbing}");
			//
			InputT.WriteLine(@"五、计算系数\\");
			// F0 prints FSD rounded to whole N/mm^2, while the formulas keep using the unrounded
			// value.
			InputT.WriteLine(@"\hspace{{2em}}1、原箍筋抗拉强度设计值$f_{{sv}}={0,4:F0}N/mm^2$\\", FSD);
			InputT.WriteLine(@"六、计算\\");
			outM.WriteLine(@" 柱截面宽b={0,5}mm; 截面高h={1,5}mm; 纵筋保护层厚a={2,3}mm", IB, IH, IA);
			outM.WriteLine(@" 箍筋直径d={0,2}mm;箍筋间距s={1,3}mm;箍筋肢数:b边={2,2}; h边={3,2}", ID, JS, NB, NH);
			outM.WriteLine(@" 原箍筋抗拉强度标准值={0,4}, 设计值 Fyv={1,5:F0} N/mm^2", ISS, FSD);
			InputT.WriteLine(@"1、被加固柱原有的体积配箍率\\[9pt]");
			// CBCOL and CHCOL are the stirrup leg lengths along b and h, computed as b − 2a + d,
			// which equals the printed b − 2(a − d/2). For b = 400, a = 30, d = 8: 400 − 60 + 8 =
			// 348; with h = 500 the other is 448.
			CBCOL = IB - IA - IA + ID;
			CHCOL = IH - IA - IA + ID;
			InputT.WriteLine(@"$l_x=b-2(a-d/2)={0,5}-2\times({1,3}-{2,2}/2)={3,8:F0}mm$\\[9pt]", IB, IA, ID, CBCOL);
			InputT.WriteLine(@"$l_y=h-2(a-d/2)={0,5}-2\times({1,3}-{2,2}/2)={3,8:F0}mm$\\[9pt]", IH, IA, ID, CHCOL);
			// The stirrup core area is (b − 2a)(h − 2a), computed in int before being stored: 340
			// × 440 = 149600 mm^2 for the numbers above. ARB is reassigned later to a different
			// area, so this value feeds only RI.
			ARB = (IB - IA - IA) * (IH - IA - IA);
			InputT.WriteLine(@"$A_{{cor}}=(b-2a)(h-2a)=({0,5}-2\times{1,3})\times({2,5}-2\times{3,3})={4,12:F0}mm^2$\\[9pt]",
				IB, IA, IH, IA, ARB);
			//
			outM.WriteLine(" Lx={0,7:F0}mm; Ly={1,7:F0}mm; Acor={2,12:F0}mm^2", CBCOL, CHCOL, ARB);
			//
			double RI = (NB * CHCOL + NH * CBCOL) * ID * ID * PSH / (4 * ARB * JS);
			// RI, computed just above, is (NB·l_y + NH·l_x)·d²·π/(4·A_cor·s), pairing NB with l_y
			// and NH with l_x. With NB = NH = 2, d = 8 and s = 100: (896 + 696) × 64 × 3.1416 / (4
			// × 149600 × 100) ≈ 0.00535, printed as 0.5349%. A zero JS or a zero core area makes
			// the quotient non-finite.
			InputT.WriteLine(@"$\rho_{{v,e}}=\frac{{(nl_y+ml_x)d^2\pi}}{{4A_{{cor}}s}}=\frac{{({0,2}\times{1,7:F0}+{2,2}\times{3,7:F0})\times{4,2}^2\pi}}{{4\times{5,12:F0}\times{6,3}}}={7,8:F4}\%$\\[9pt]",
				NB, CHCOL, NH, CBCOL, ID, ARB, JS, 100 * RI);
			outM.WriteLine(@" ρ_{v,e}=(nLy+nLx)d^2π/(4A_{cor}s)");
			outM.WriteLine(@" =({0,1}×{1,7:F0}+{2,1}×{3,7:F0})×{4,2}^2π/(4×{5,12:F0}×{6,3})={7,8:F4}%"
				, NB, CHCOL, NH, CBCOL, ID, ARB, JS, 100 * RI);
			InputT.WriteLine(@"2、环向围束时原截面有效面积\\[9pt]");
			// ARB now holds the gross section less the four rounded corners, bh − (4 − π)r². For
			// 400 × 500 with r = 25: 200000 − 0.8584 × 625 ≈ 199463.5 mm^2. This area, not the
			// stirrup core, is the divisor of RF.
			ARB = IB * IH - (4 - PSH) * IRS * IRS;
			InputT.WriteLine(@"$A_{{cor}}=bh-(4-\pi)r^2={0,3}\times{1,3}-(4-\pi)\times{2,3}^2={3,11:F0}mm^2$\\[9pt]"
				, IB, IH, IRS, ARB);
			InputT.WriteLine(@"3、环向围束体积比\\[9pt]");
			// RF is the wrap volume ratio 2·n_f·t_f·(b + h)/A_cor. With n_f = 2 and t_f = 0.167: 2
			// × 2 × 0.167 × 900 / 199463.5 ≈ 0.003014, printed as about 0.30141%.
			double RF = 2 * NF * TF * (IB + IH) / ARB;
			outM.WriteLine(@" ρ_f=2n_f×t_f×(b+h)/A_{{cor}}={0,9:F5}%", RF * 100);
			InputT.WriteLine(@"$\rho_f=\frac{{2n_ft_f(b+h)}}{{A_{{cor}}}}=\frac{{2\times{0,2}\times{1,5:F3}\times({2,4}+{3,4})}}{{{4,11:F0} }}={5,9:F5}\%$\\[9pt]"
				, NF, TF, IB, IH, ARB, RF * 100);
			double RSE = (SF - 100 * RI);
			double RC;
			// The effective confinement coefficient depends only on the section dimensions: 0.9
			// when IB is 0, 0.66 when b equals h, and 0.42 for any other b and h. For 400 × 500 it
			// is 0.42.
			if (IB == 0)
			{
				RC = 0.9;
			}
			else
			{
				if (IB == IH)
				{
					RC = 0.66;
				}
				else
				{
					RC = 0.42;
				}
			}
			InputT.WriteLine(@"环向围束的有效约束系数$k_c={0,4:F2}$\\[9pt]", RC);
			InputT.WriteLine(@"由JTG/T\ J22-2008式(7.4-2),\ 环向围束作为附加箍筋换算的箍筋体积含箍率的增量\\[9pt]");
			// RSE is k_c·ρ_f·b_f·f_f/(s_f·f_sv). Continuing with b_f = 100, f_f = 1600, s_f = 200
			// and f_sv = 210: 0.42 × 0.003014 × 100 × 1600 / (200 × 210) ≈ 0.00482. A zero SF
			// makes the quotient non-finite.
			RSE = RC * RF * IBFB * EFF / (SF * FSD);
			InputT.WriteLine(@"$\rho_{{v,f}}=k_c\rho_f\frac{{b_ff_f}}{{s_ff_{{sv}}}}={0,5:F2}\times{1,12:F7}\times\frac{{{2,3}\times{3,7:F0} }}{{{4,7:F1}\times{5,4:F0} }}={6,12:F7}$\\[9pt]"
				, RC, RF, IBFB, EFF, SF, FSD, RSE);
			InputT.WriteLine(@"总折算体积含箍率\\[9pt]");
			// RV adds the two fractions. In the example, 0.00535 + 0.00482 ≈ 0.01017, printed as
			// 1.017%.
			double RV = RI + RSE;
			outM.WriteLine(@" s_f=k_c×ρ_f×b_f×f_f/(ρ_{{v,f}}f_{{sv}})");
			InputT.WriteLine(@"$\rho_v=\rho_{{v,e}}+\rho_{{v,f}}={0,7:F3}\%+{1,7:F3}\%={2,7:F3}\%$\\[9pt]",
				100 * RI, 100 * RSE, 100 * RV);
			outM.WriteLine(@" ρ_v=ρ_{{v,e}}+ρ_{{v,f}}={0,7:F3}%+{1,7:F3}%={2,7:F3}%", 100 * RI, 100 * RSE, 100 * RV);
			outM.WriteLine(@" 总折算体积含箍率={0,7:F3}%", 100 * RV);
			// The same total goes to StaticParameter.TXT. Every report method here overwrites it
			// with its own one-line result, so a caller must read it before starting another
			// report.
			LINET0 = string.Format(@"总折算体积含箍率={0,7:F3}%", 100 * RV);
			StaticParameter.TXT = LINET0;
			// Ends the LaTeX body; this is the last line this method adds to temp9.tex.
			InputT.WriteLine(@"\end{document}");
			outM.Close();
			InputT.Close();
		}
		//
		private static double CSIGCON(int ISS, double SSP)
		{
			//
			// 本子程序确定钢绞线 的 张拉控制应力
			//
			double SIGCON;

			// CSIGCON returns the tensioning control stress SSP × base strength and appends one
			// formula line to temp9.tex. ISS values 980, 1080, 1230 and 1866 map to the bases 785,
			// 930, 1080 and 1860. For SSP = 0.7 and ISS = 1866 the result is 0.7 × 1860 = 1302
			// N/mm^2. It does not touch the summary file.
			FileStream fileStreamT = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
			StreamWriter InputT = new StreamWriter(fileStreamT, System.Text.Encoding.GetEncoding("GB2312"));
			//
			if (ISS == 980)
			{
				SIGCON = SSP * 785;
				InputT.WriteLine(@"\hspace{{3.5em}}预应力水平{0,4:F2},张拉控制应力$\sigma_{{con}}={1,4:F2}\times785={2,7:F1}N/mm^2$\\", SSP, SSP, SIGCON);
			}
			else if (ISS == 1080)
			{
				SIGCON = SSP * 930;
				InputT.WriteLine(@"\hspace{{3.5em}}预应力水平{0,4:F2},张拉控制应力$\sigma_{{con}}={1,4:F2}\times930={2,7:F1}N/mm^2$\\", SSP, SSP, SIGCON);
			}
			else if (ISS == 1230)
			{
				SIGCON = SSP * 1080;
				InputT.WriteLine(@"\hspace{{3.5em}}预应力水平{0,4:F2},张拉控制应力$\sigma_{{con}}={1,4:F2}\times1080={2,7:F1}N/mm^2$\\", SSP, SSP, SIGCON);
			}
			else if (ISS == 1866)
			{
				SIGCON = SSP * 1860;
				InputT.WriteLine(@"\hspace{{3.5em}}预应力水平{0,4:F2},张拉控制应力$\sigma_{{con}}={1,4:F2}\times{2,5}={3,7:F1}N/mm^2$\\",
					SSP, SSP, 1860, SIGCON);
			}
			else
			{
				// Any grade not listed above is used as its own base, both in the product and in
				// the printed formula: ISS = 1570 with SSP = 0.75 gives 1177.5.
				SIGCON = SSP * ISS;
				InputT.WriteLine(@"\hspace{{3.5em}}预应力水平{0,4:F2},张拉控制应力$\sigma_{{con}}={1,4:F2}\times{2,5}={3,7:F1}N/mm^2$\\",
					SSP, SSP, ISS, SIGCON);
			}
			//
			InputT.Close();
			return SIGCON;
		}
		//
		public static void RFINDNPSD(double ARS, out int NBAR, out double DIM, out double ASRT)
		{
			// The outs start at 0, so the failure branch at the end returns zeros. Every other
			// band sets NBAR to 2 or more, so NBAR == 0 on return marks that branch.
			NBAR = 0;
			DIM = 0.0;
			ASRT = 0.0;
			//
			// 本子程序从初步计算得到的截面积ARS(mm^2)出发, 
			// 确定用2根1×7钢绞线还是4根1×7钢绞线
			// 本子程序该算法按GB50367-2006P40表4.3.5
			//
			FileStream fileStreamT = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
			StreamWriter InputT = new StreamWriter(fileStreamT, System.Text.Encoding.GetEncoding("GB2312"));


			// text8.tex is opened with Append, so this helper adds to the current summary instead
			// of replacing it. It writes there only on failure; each successful band writes its
			// choice to temp9.tex.
			FileStream fileStreamM = new FileStream("text8.tex", FileMode.Append, FileAccess.Write);
			StreamWriter outM = new StreamWriter(fileStreamM);
			//
			if (ARS <= 75.4)
			{
				// The bands are tested in order of rising total area, and the first whose upper
				// bound is at least ARS wins; that bound becomes ASRT, the area supplied. A value
				// exactly on a bound takes that band: ARS = 75.4 gives 2 strands of 8.6 mm, while
				// 75.5 gives 2 of 9.5 mm. Because the order follows area, DIM is not monotonic
				// (12.9 mm precedes 12.7 mm).
				NBAR = 2;
				DIM = 8.6;
				ASRT = 75.4;
				InputT.WriteLine(@"选用2根1×3钢绞线，直径8.6mm\\[9pt]");
			}
			else if (ARS > 75.4 && ARS <= 109.6)
			{
				NBAR = 2;
				DIM = 9.5;
				ASRT = 109.6;
				InputT.WriteLine(@"选用2根1×7钢绞线，直径9.5mm\\[9pt]");
			}
			else if (ARS > 109.6 && ARS <= 117.8)
			{
				NBAR = 2;
				DIM = 10.8;
				ASRT = 117.8;
				InputT.WriteLine(@"选用2根1×3钢绞线，直径10.8mm\\[9pt]");
			}
			else if (ARS > 117.8 && ARS <= 169.6)
			{
				NBAR = 2;
				DIM = 12.9;
				ASRT = 169.6;
				InputT.WriteLine(@"选用2根1×3钢绞线，直径12.9mm\\[9pt]");
			}
			else if (ARS > 169.6 && ARS <= 197.4)
			{
				NBAR = 2;
				DIM = 12.7;
				ASRT = 197.4;
				InputT.WriteLine(@"选用2根1×7钢绞线，直径12.7mm\\[9pt]");
			}
			else if (ARS > 197.4 && ARS <= 280)
			{
				NBAR = 2;
				DIM = 15.2;
				ASRT = 280.0;
				InputT.WriteLine(@"选用2根1×7钢绞线，直径15.2mm\\[9pt]");
			}
			else if (ARS > 280.0 && ARS <= 382)
			{
				NBAR = 2;
				DIM = 17.8;
				ASRT = 382.0;
				InputT.WriteLine(@"选用2根1×7钢绞线，直径17.8mm\\[9pt]");
			}
			else if (ARS > 382 && ARS <= 570)
			{
				NBAR = 2;
				DIM = 21.6;
				ASRT = 570.0;
				InputT.WriteLine(@"选用2根1×7钢绞线，直径21.6mm\\[9pt]");
			}
			else if (ARS > 570 && ARS <= 764)
			{
				// Above 570 mm^2 the count rises to 4, and the count is not monotonic either: 1146
				// uses 6 strands of 17.8 mm, 1528 uses 8 of 17.8 mm, and 1710 returns to 6 of 21.6
				// mm. For ARS = 600 the result is 4 × 17.8 mm with ASRT = 764.
				NBAR = 4;
				DIM = 17.8;
				ASRT = 764.0;
				InputT.WriteLine(@"选用4根1×7钢绞线，直径17.8mm\\[9pt]");
			}
			else if (ARS > 764 && ARS <= 1140)
			{
				NBAR = 4;
				DIM = 21.6;
				ASRT = 1140.0;
				InputT.WriteLine(@"选用4根1×7钢绞线，直径21.6mm\\[9pt]");
			}
			else if (ARS > 1140 && ARS <= 1146)
			{
				NBAR = 6;
				DIM = 17.8;
				ASRT = 1146.0;
				InputT.WriteLine(@"选用6根1×7钢绞线，直径17.8mm\\[9pt]");
			}
			else if (ARS > 1146 && ARS <= 1528)
			{
				NBAR = 8;
				DIM = 17.8;
				ASRT = 1528.0;
				InputT.WriteLine(@"选用8根1×7钢绞线，直径17.8mm\\[9pt]");
			}
			else if (ARS > 1528 && ARS <= 1710)
			{
				NBAR = 6;
				DIM = 21.6;
				ASRT = 1710.0;
				InputT.WriteLine(@"选用6根1×7钢绞线，直径21.6mm\\[9pt]");
			}
			else if (ARS > 1710 && ARS <= 2280)
			{
				NBAR = 8;
				DIM = 21.6;
				ASRT = 2280.0;
				InputT.WriteLine(@"选用8根1×7钢绞线，直径21.6mm\\[9pt]");
			}
			else
			{
				// ARS above 2280, or NaN (which fails every comparison), reaches this branch. It
				// writes an error line to both files and assigns no strand, so NBAR, DIM and ASRT
				// stay 0. A negative ARS falls into the first band.
				outM.WriteLine(@" WRONG for FINDNSD, 需要的钢绞线 > 8根直径21.6mm");
				InputT.WriteLine(@"WRONG for FINDNSD, 需要的钢绞线 > 8根直径21.6mm\\[9pt]");
			}
			outM.Close();
			InputT.Close();
		}
		//
		public static void RFINDPSD(double ARS, out double DIM, out double ASR)
		{
			// Single-strand version of the same band search. Each upper bound is half the matching
			// two-strand bound in RFINDNPSD (37.7 = 75.4/2, 285 = 570/2), and ASR is the area of
			// one strand. For ARS = 120 the band 98.7 < ARS ≤ 140 gives DIM = 15.2 and ASR = 140.
			DIM = 0.0;
			ASR = 0.0;
			//
			// 本子程序从初步计算得到的截面积ARS(mm^2)出发, 确定用几根1×7钢绞线
			// 本子程序该算法按GB50367-2006P40表4.3.5
			//
			FileStream fileStreamT = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
			StreamWriter InputT = new StreamWriter(fileStreamT, System.Text.Encoding.GetEncoding("GB2312"));

			FileStream fileStreamM = new FileStream("text8.tex", FileMode.Append, FileAccess.Write);
			StreamWriter outM = new StreamWriter(fileStreamM);
			//
			if (ARS <= 37.7)
			{
				DIM = 8.6;
				ASR = 37.7;
				InputT.WriteLine(@"选用1×3钢绞线，直径8.6mm\\[9pt]");
			}
			else if (ARS > 37.7 && ARS <= 54.8)
			{
				DIM = 9.5;
				ASR = 54.8;
				InputT.WriteLine(@"选用1×7钢绞线，直径9.5mm\\[9pt]");
			}
			else if (ARS > 54.8 && ARS <= 58.9)
			{
				DIM = 10.8;
				ASR = 58.9;
				InputT.WriteLine(@"选用1×3钢绞线，直径10.8mm\\[9pt]");
			}
			else if (ARS > 58.9 && ARS <= 84.8)
			{
				DIM = 12.9;
				ASR = 84.8;
				InputT.WriteLine(@"选用1×3钢绞线，直径12.9mm\\[9pt]");
			}
			else if (ARS > 84.8 && ARS <= 98.7)
			{
				DIM = 12.7;
				ASR = 98.7;
				InputT.WriteLine(@"选用1×7钢绞线，直径12.7mm\\[9pt]");
			}
			else if (ARS > 98.7 && ARS <= 140)
			{
				DIM = 15.2;
				ASR = 140.0;
				InputT.WriteLine(@"选用1×7钢绞线，直径15.2mm\\[9pt]");
			}
			else if (ARS > 140 && ARS <= 191)
			{
				DIM = 17.8;
				ASR = 191.0;
				InputT.WriteLine(@"选用1×7钢绞线，直径17.8mm\\[9pt]");
			}
			else if (ARS > 191 && ARS <= 285)
			{
				DIM = 21.6;
				ASR = 285.0;
				InputT.WriteLine(@"选用1×7钢绞线，直径21.6mm\\[9pt]");
			}
			else
			{
				// Reached for ARS above 285 or NaN, in which case DIM and ASR keep the 0 set at
				// entry; a negative ARS falls into the first band instead.
				outM.WriteLine(@" WRONG for FINDSD, THE STEEL BAR'S DIAMETER > 21.6");
				InputT.WriteLine(@"WRONG for FINDSD, THE STEEL BAR'S DIAMETER > 21.6mm\\[9pt]");
			}
			outM.Close();
			InputT.Close();
		}
		//
		public static void SCSEMBSL(string NMGJ, int NB, int NH, int JS, double XM, double ZL)
		{
			//
			int AN, I;
			// SCSEMBSL reports the largest tension on one anchor of a group of NB rows by NH
			// columns at column spacing JS (mm), under axial tension ZL (kN) and moment XM (kN·m).
			// It stores each anchor's lever arm y_i in YS, then applies N/n ± M·y_1/Σy_i². When
			// the minus form goes negative, it switches to the version with arms measured from the
			// last anchor.
			double NU, SMAX, TXSM, YSSQ;
			// YS is filled and read from index 1 to AN. The loops below read YS[AN], so AN must be
			// at most 19.
			double[] YS = new double[20];

			string EP5_C48;

			//
			// PART 1: STATEMENTS ON DOCUMENT LEVEL
			//
			string TITLE = "锚栓拉力作用值计算";
			Swritex.TEXHEADD(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, StaticParameter.KEYID, StaticParameter.NMGJ, TITLE);
			//
			// PART 2: DIRECTLY WRITE TEXT FILE
			//
			ScsembSL.TEXFIGEMBSL(NB, NH, JS);
			//
			FileStream fileStreamT = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
			StreamWriter InputT = new StreamWriter(fileStreamT, System.Text.Encoding.GetEncoding("GB2312"));

			// Create truncates the summary, as in the other report methods.
			FileStream fileStreamM = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
			StreamWriter outM = new StreamWriter(fileStreamM);
			//
			InputT.WriteLine(@"四、输入信息\\");
			InputT.WriteLine(@"1、锚栓群信息\\");
			InputT.WriteLine(@"\begin{tabbing}");
			//
			InputT.WriteLine(@"\hspace{{4em}}\=\ 锚栓排数：\ {0,3}\\", NB);
			InputT.WriteLine(@"\>锚栓列数：{0,2}\\", NH);
			InputT.WriteLine(@"\>锚栓的列间距：\ {0,4}mm\\", JS);
			InputT.WriteLine(@"\end{tabbing}");
			outM.WriteLine(" 1、锚栓群信息:锚栓排数={0,2},锚栓列数={1,2},锚栓的列间距={2,4}mm", NB, NH, JS);
			//
			InputT.WriteLine(@"2、荷载信息\\");
			InputT.WriteLine(@"\hspace{{2em}}1、轴向拉力设计值$N={0,9:F2}kN$\\", ZL);
			InputT.WriteLine(@"\hspace{{2em}}2、弯矩设计值$M={0,9:F2}kN\bullet m$\\", XM);
			outM.WriteLine(" 2、荷载信息:轴向拉力设计值N={0,9:F2}kN,弯矩设计值M={1,9:F2}kN·m", ZL, XM);
			InputT.WriteLine(@"五、计算\\");
			// AN is the anchor count n; for NB = 2 and NH = 3 it is 6.
			AN = NB * NH;
			outM.WriteLine(" 锚栓总数n=锚栓排数×锚栓列数={0,2}×{1,2}={2,2}", NB, NH, AN);
			InputT.WriteLine(@"锚栓总数$n=$锚栓排数×锚栓列数=${0,2}\times{1,2}={2,2}$\\[9pt]", NB, NH, AN);

			// Lever arms are set only for 1 or 2 rows and 2 to 5 columns, symmetric about the
			// centre, largest first. With two rows, the odd and even slots hold the two anchors of
			// one column at the same arm, so in each layout YS[1] is the top arm and YS[AN] the
			// bottom one. Any other NB or NH leaves YS all zero, so the Σy_i² divisor below is 0.
			if (NB == 1)
			{
				if (NH == 2)
				{
					YS[1] = 0.5 * JS;
					YS[2] = -0.5 * JS;
				}
				else if (NH == 3)
				{
					YS[1] = JS;
					YS[2] = 0;
					YS[3] = -JS;
				}
				else if (NH == 4)
				{
					YS[1] = 1.5 * JS;
					YS[2] = 0.5 * JS;
					YS[3] = -0.5 * JS;
					YS[4] = -1.5 * JS;
				}
				else if (NH == 5)
				{
					YS[1] = 2 * JS;
					YS[2] = JS;
					YS[3] = 0;
					YS[4] = -JS;
					YS[5] = -2 * JS;
				}
			}
			else if (NB == 2)
			{
				if (NH == 2)
				{
					YS[1] = 0.5 * JS;
					YS[2] = 0.5 * JS;
					YS[3] = -0.5 * JS;
					YS[4] = -0.5 * JS;
				}
				else if (NH == 3)
				{
					YS[1] = JS;
					YS[3] = 0;
					YS[5] = -JS;
					YS[2] = JS;
					YS[4] = 0;
					YS[6] = -JS;
				}
				else if (NH == 4)
				{
					YS[1] = 1.5 * JS;
					YS[3] = 0.5 * JS;
					YS[5] = -0.5 * JS;
					YS[7] = -1.5 * JS;
					YS[2] = 1.5 * JS;
					YS[4] = 0.5 * JS;
					YS[6] = -0.5 * JS;
					YS[8] = -1.5 * JS;
				}
				else if (NH == 5)
				{
					YS[1] = 2 * JS;
					YS[3] = JS;
					YS[5] = 0;
					YS[7] = -JS;
					YS[9] = -2 * JS;
					YS[2] = 2 * JS;
					YS[4] = JS;
					YS[6] = 0;
					YS[8] = -JS;
					YS[10] = -2 * JS;
				}
			}
			//
			YSSQ = 0.0;
			// The do-while runs its body once before testing, so even AN = 0 reads YS[1]. For NB =
			// 1, NH = 3 and JS = 200, the arms 200, 0 and −200 give Σy_i² = 80000 mm^2.
			I = 1;
			do
			{
				YSSQ = YSSQ + YS[I] * YS[I];
				I = I + 1;
			} while (I <= AN);
			outM.WriteLine(" Σy_i^2={0,9:F0}mm^2", YSSQ);
			InputT.WriteLine(@"$\Sigma y^2_i={0,9:F0}mm^2$\\[9pt]", YSSQ);
			// NU is the top-anchor value with the moment term subtracted. The factor 1000 turns
			// kN·m into kN·mm, so with arms in mm the result is in kN. With ZL = 60 and XM = 10:
			// 60/3 − 10000 × 200 / 80000 = 20 − 25 = −5, which takes the negative branch.
			NU = ZL / AN - 1000 * XM * YS[1] / YSSQ;
			outM.WriteLine(" N/n-My_1/Σy_i^2={0,9:F2}/{1,3}-1000×{2,9:F2}×{3,7:F1}/{4,9:F0}={5,9:F2}"
				, ZL, AN, XM, YS[1], YSSQ, NU);
			InputT.WriteLine(@"$N/n-My_1/\Sigma y^2_i=\frac{{{0,9:F2} }}{{{1,3}}}-\frac{{{2,9:F2}\times10^3\times{3,7:F1} }}{{{4,9:F0} }}={5,9:F2}$\\[9pt]",
				ZL, AN, XM, YS[1], YSSQ, NU);
			//
			if (NU < 0)
			{
				outM.WriteLine(" N/n-My_1/Σy_i^2<0");
				InputT.WriteLine(@"$N/n-My_1/\Sigma y^2_i<0$\\[9pt]");
				// Arms are now remeasured from the lowest anchor as y'_i = y_i − y_AN. In the
				// example they are 400, 200 and 0, so Σ(y'_i)² = 200000.
				TXSM = 0.0;
				I = 1;
				do
				{
					TXSM = TXSM + (YS[I] - YS[AN]) * (YS[I] - YS[AN]);
					I = I + 1;
				} while (I <= AN);
				outM.WriteLine(" Σy'_i^2={0,9:F0}mm^2", TXSM);
				InputT.WriteLine(@"$\Sigma (y'_i)^2={0,9:F0}mm^2$\\[9pt]", TXSM);
				outM.WriteLine(" 根据GB50367-2013式(F.1.2-2),锚板中受力最大锚栓的拉力设计值为：");
				InputT.WriteLine(@"根据GB50367-2013式(F.1.2-2),\ 锚板中受力最大锚栓的拉力设计值为：\\[9pt]");
				// SMAX = (M + N·|y_AN|)·y'_1/Σ(y'_i)². For the example: (10000 + 60 × 200) × 400 /
				// 200000 = 44 kN.
				SMAX = (1000 * XM + ZL * Math.Abs(YS[AN])) * (YS[1] - YS[AN]) / TXSM;
				outM.WriteLine(" Nh=(M+Nl)y'_1/Σy'_i^2=(1000×{0,9:F2}+{1,9:F2}×{2,7:F1})×{3,7:F1}/{4,9:F1}={5,9:F2}kN"
					, XM, ZL, Math.Abs(YS[AN]), YS[1] - YS[AN], TXSM, SMAX);
				InputT.WriteLine(@"$N_h=(M+Nl)y'_1/\Sigma (y'_i)^2=({0,9:F2}\times10^3+{1,9:F2}\times{2,7:F1})\times{3,7:F1}/{4,9:F1}={5,9:F2}kN$\\[9pt]",
					XM, ZL, Math.Abs(YS[AN]), YS[1] - YS[AN], TXSM, SMAX);
			}
			else
			{
				outM.WriteLine(" N/n-My_1/Σy_i^2≥0");
				InputT.WriteLine(@"$N/n-My_1/\Sigma y^2_i\ge 0$\\[9pt]");
				outM.WriteLine(" 根据GB50367-2013式(F.1.2-1),锚板中受力最大锚栓的拉力设计值为：");
				InputT.WriteLine(@"根据GB50367-2013式(F.1.2-1),\ 锚板中受力最大锚栓的拉力设计值为：\\[9pt]");
				// Non-negative case. With XM = 2 instead, NU = 20 − 5 = 15 ≥ 0, and SMAX = 20 + 5
				// = 25 kN: the axial share plus the moment share on the top anchor.
				SMAX = ZL / AN + 1000 * XM * YS[1] / YSSQ;
				outM.WriteLine(@" Nh=N/n+(My_1/Σy_i^2)={0,9:F2}/{1,3}+1000×{2,9:F2}×{3,7:F1}/{4,9:F1}={5,9:F2}kN",
					ZL, AN, XM, YS[1], YSSQ, SMAX);
				InputT.WriteLine(@"$N_h=N/n+(My_1/\Sigma y^2_i)=\frac{{{0,9:F2} }}{{{1,3}}}+\frac{{{2,9:F2}\times10^3\times{3,7:F1} }}{{{4,9:F1} }}={5,9:F2}kN$\\[9pt]",
					ZL, AN, XM, YS[1], YSSQ, SMAX);
			}
			outM.WriteLine(" 单锚栓最大拉力Nh={0,9:F2}kN", SMAX);
			// The caller's result string repeats the last summary line's value.
			EP5_C48 = string.Format(@"单锚栓最大拉力Nh={0,9:F2}kN", SMAX);
			StaticParameter.TXT = EP5_C48;
			//
			InputT.WriteLine(@"\end{document}");
			outM.Close();
			InputT.Close();
		}
		//
		public static void TEXFIGEMBSV(int JS1, int JS2, int NB, int NH, double VX, double VY, double TT)
		{
			//
			int LD0B, LD0H, LTST, LTSB;
			// TEXFIGEMBSV writes a LaTeX picture of the anchor group centred near (50, 50) in a
			// 120 × 120 frame. The picture has an outline rectangle, load symbols, one marker per
			// anchor and two dimension lines. It appends to temp9.tex only.
			double LX, RI;
			double RSCB, RSCD, RSCH, RSSB, RSSD, RSSH;
			//
			RSSB = JS1 * (1 + NB - 1);
			RSSH = JS2 * (1 + NH - 1);
			RI = 0.1;
			LX = RSSB;
			if (RSSH > LX)
				LX = RSSH;
			// RI scales mm to picture units so that the larger extent LX spans about 80 units:
			// 80/(LX + 10) below 500 and from 800 up, and a fixed 0.10 in between. For JS1 = 150,
			// NB = 3, JS2 = 200 and NH = 2: LX = max(450, 400) = 450, so RI = 80/460 ≈ 0.174.
			if (LX < 500)
			{
				RI = 80 / (LX + 10);
			}
			else if (LX >= 500 && LX < 800)
			{
				RI = 0.10;
			}
			else if (LX >= 800)
			{
				RI = 80 / (LX + 10);
			}
			// Extents and spacings are scaled. In the example RSSB ≈ 78.3 and RSSH ≈ 69.6, one row
			// step RSCD ≈ 26.1 and one column step RSCH ≈ 34.8 units.
			RSSB = RI * RSSB;
			RSSH = RI * RSSH;
			RSCB = RI * LX;
			RSCD = RI * JS1;
			RSCH = RI * JS2;
			LD0B = 50;
			LD0H = 50;
			//
			FileStream fileStreamT = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
			StreamWriter InputT = new StreamWriter(fileStreamT, System.Text.Encoding.GetEncoding("GB2312"));

			//
			InputT.WriteLine(@"\begin{picture}(120,120)(-10,-10)");
			InputT.WriteLine(@"\thicklines");
			InputT.WriteLine(@"\color{blue}");
			// The rectangle is centred on (50, 50), with RSSH as its horizontal size and RSSB as
			// its vertical size; the (int) casts truncate each half.
			Swritex.TEXRECTANGLE(LD0B - (int)(0.5 * RSSH), LD0H - (int)(0.5 * RSSB), LD0B + (int)(0.5 * RSSH), LD0H + (int)(0.5 * RSSB));
			InputT.WriteLine(@"\color{black}");
			// Each load symbol is drawn only when its value is at least 0.01, so zero and negative
			// loads draw nothing.
			if (TT >= 0.01)
			{
				InputT.WriteLine(@"\put(50,50){\oval(20,20)[b]}");
				InputT.WriteLine(@"\put(40,45){\vector(0,1){6}}");
				InputT.WriteLine(@"\put(32,50){T}");
			}
			if (VY >= 0.01)
			{
				InputT.WriteLine(@"\put(50,67){\vector(0,-1){15}}");
				InputT.WriteLine(@"\put(55,65){Vy}");
			}
			if (VX >= 0.01)
			{
				InputT.WriteLine(@"\put(64,50){\vector(-1,0){12}}");
				InputT.WriteLine(@"\put(65,45){Vx}");
			}
			// LD0B and LD0H become the first anchor's position: the rectangle's left or bottom
			// edge plus half a scaled spacing. In the example, 50 − 34 + 17 = 33 horizontally and
			// 50 − 39 + 13 = 24 vertically. The steps LTST and LTSB truncate to 34 and 26, so each
			// step can lose up to a unit.
			LD0B = 50 - (int)(RSSH / 2) + (int)(0.5 * RSCH);
			LD0H = 50 - (int)(RSSB / 2) + (int)(0.5 * RSCD);
			LTST = (int)(RSCH);
			LTSB = (int)(RSCD);
			InputT.WriteLine(@"\thinlines");
			// The outer loop over rows steps up by LTSB, and the inner loop over columns steps
			// right by LTST. Each anchor is drawn as a 6-unit cross plus a circle of diameter 4.
			for (int LCB = 1; LCB <= NB; LCB++)
			{
				for (int LCH = 1; LCH <= NH; LCH++)
				{
					InputT.WriteLine(@"\put({0,4}{1,4}){{\line(1,0){{6}}}}", LD0B + (LCH - 1) * LTST - 3, LD0H + (LCB - 1) * LTSB);
					InputT.WriteLine(@"\put({0,4}{1,4}){{\line(0,1){{6}}}}", LD0B + (LCH - 1) * LTST, LD0H + (LCB - 1) * LTSB - 3);
					InputT.WriteLine(@"\put({0,4}{1,4}){{\circle{{4}}}}", LD0B + (LCH - 1) * LTST, LD0H + (LCB - 1) * LTSB);
				}
			}
			//
			InputT.WriteLine(@"\put({0,4},{1,4}){{\line(1,0){{{2,3}}}}}", LD0B - 5, 2, (NH - 1) * LTST + 10);
			// The horizontal dimension line near the bottom spans (NH − 1) column steps plus 5
			// units at each end, with a tick at each outer anchor. Its label, placed at a fixed
			// point, is the real distance (NH − 1)·JS2 in mm rather than the scaled one.
			InputT.WriteLine(@"\put({0,4},{1,4}){{\line(0,1){{{2,3}}}}}", LD0B, -2, 10);
			InputT.WriteLine(@"\put({0,4},{1,4}){{\line(0,1){{{2,3}}}}}", LD0B + (NH - 1) * LTST, -2, 10);
			InputT.WriteLine(@"\put(41,-8){{{0,5}}}", (NH - 1) * JS2);
			//
			InputT.WriteLine(@"\put({0,4},{1,4}){{\line(0,1){{{2,3}}}}}", LD0B + (NH - 1) * LTST + 26, LD0H - 5, (NB - 1) * LTSB + 10);
			// The vertical dimension line right of the group does the same for rows, with ticks at
			// the first and last row and the fixed-position label (NB − 1)·JS1.
			InputT.WriteLine(@"\put({0,4},{1,4}){{\line(1,0){{{2,3}}}}}", LD0B + (NH - 1) * LTST + 21, LD0H, 10);
			InputT.WriteLine(@"\put({0,4},{1,4}){{\line(1,0){{{2,3}}}}}", LD0B + (NH - 1) * LTST + 21, LD0H + (NB - 1) * LTSB, 10);
			InputT.WriteLine(@"\put(95,50){{{0,5}}}", (NB - 1) * JS1);
			InputT.WriteLine(@"\end{picture}");
			InputT.WriteLine(@"\ \\[9pt]");
			InputT.Close();
		}
		//
		public static void SCSEMBSV(int KZY, string NMGJ, int NB, int NH, int JS1
			, int JS2, double VY, double VX, double TT)
		{
			// SCSEMBSV reports the combined shear on one corner anchor of an NB × NH group under
			// shears VX and VY (kN) and torque TT (kN·m); JS1 is the row spacing and JS2 the
			// column spacing. Direct shear is shared equally among anchors, torque is shared in
			// proportion to each anchor's coordinates from the group centre, and the two are added
			// as vectors. KZY selects whether all anchors or only NH of them share VY.
			int NHB, NHD, NHH;
			double NU;
			//
			double SVX, SVY, STX, STY;
			double STXSM, STYSM, SVC = 0, TXSM;
			// SX and SY are 5 × 5, so NB and NH may each be at most 5. The do-while loops below
			// also execute once before testing.
			double[,] SY = new double[5, 5], SX = new double[5, 5];
			string EP5_C48 = "";

			//
			// PART 1: STATEMENTS ON DOCUMENT LEVEL
			string TITLE = "锚栓剪力作用值计算";
			Swritex.TEXHEADD(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, StaticParameter.KEYID, StaticParameter.NMGJ, TITLE);
			//
			// PART 2: DIRECTLY WRITE TEXT FILE
			ScsembSV.TEXFIGEMBSV(JS1, JS2, NB, NH, VX, VY, TT);
			//
			FileStream fileStreamT = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
			StreamWriter InputT = new StreamWriter(fileStreamT, System.Text.Encoding.GetEncoding("GB2312"));


			// Create truncates the summary.
			FileStream fileStreamM = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
			StreamWriter outM = new StreamWriter(fileStreamM);
			//
			InputT.WriteLine(@"四、输入信息\\");
			InputT.WriteLine(@"1、锚栓群信息\\");
			//
			InputT.WriteLine(@"\hspace{{2em}}\ 锚栓排数：\ {0,3},\ 锚栓列数：{1,2}\\", NB, NH);
			InputT.WriteLine(@"\hspace{{2em}}\ 锚栓的排间距：\ {0,4}mm,\ 锚栓的列间距：\ {1,4}mm\\", JS1, JS2);
			// KZY changes only this printed line and the VY sharing below; 0 selects the case
			// where all anchors carry VY.
			if (KZY == 0)
			{
				InputT.WriteLine(@"\hspace{2em}\ 构件下边缘边距$c≥h_{ef}$\\");
			}
			else
			{
				InputT.WriteLine(@"\hspace{2em}\ 构件下边缘边距$c<h_{ef}$\\");
			}

			outM.WriteLine(" 1、锚栓群信息:锚栓排数={0,2},锚栓列数={1,2},锚栓的排间距={2,4},锚栓的列间距={3,4}mm", NB, NH, JS1, JS2);
			//
			InputT.WriteLine(@"2、荷载信息\\");
			InputT.WriteLine(@"\hspace{{2em}}1、剪力设计值$V_x={0,9:F2}kN$\\", VX);
			InputT.WriteLine(@"\hspace{{2em}}2、剪力设计值$V_y={0,9:F2}kN$\\", VY);
			InputT.WriteLine(@"\hspace{{2em}}3、扭矩设计值$T={0,9:F2}kN\bullet m$\\", TT);
			outM.WriteLine(" 2、荷载信息:剪力设计值Vx={0,9:F2}kN, Vy={1,9:F2}kN,扭矩设计值T={2,9:F2}kN·m", VX, VY, TT);
			//
			InputT.WriteLine(@"五、计算\\");
			// NHD is the anchor count n that the direct shears are divided by.
			NHD = NB * NH;
			outM.WriteLine(" 锚栓总数n=锚栓排数×锚栓列数={0,2}×{1,2}={2,2}", NB, NH, NHD);
			InputT.WriteLine(@"锚栓总数$n=$锚栓排数×锚栓列数=${0,2}\times{1,2}={2,2}$\\[9pt]", NB, NH, NHD);
			double YJX, YJY;
			YJX = (NB - 1) * JS1;
			YJY = (NH - 1) * JS2;
			NHB = 0;
			do
			{
				// Coordinates are measured from the group centre: SY[b, h] = −YJY/2 + h·JS2 across
				// the columns, and SX[b, h] = −YJX/2 + b·JS1 across the rows. For NB = 2, NH = 3,
				// JS1 = 100 and JS2 = 150, SY runs −150, 0, 150 and SX is −50 or 50.
				NHH = 0;
				do
				{
					SY[NHB, NHH] = -0.5 * YJY + (NHH + 1 - 1) * JS2;
					SX[NHB, NHH] = -0.5 * YJX + (NHB + 1 - 1) * JS1;
					NHH++;
				} while (NHH < NH);
				NHB++;
			} while (NHB < NB);
			//
			if (VX >= 0.01)
			{
				// VX is shared equally and stored with a negative sign. A VX below 0.01 counts as
				// zero and leaves SVX at 0.
				SVX = -VX / NHD;
				outM.WriteLine(@" 每个锚栓承受的剪力V^V_{{si,x}}=Vx/n={0,9:F2}/{1,2}={2,9:F2}kN(取负号)", VX, NHD, SVX);
				InputT.WriteLine(@"每个锚栓承受的剪力$V^V_{{si,x}}=V_x/n={0,9:F2}/{1,2}={2,9:F2}kN$(取负号)\\[9pt]", VX, NHD, SVX);
			}
			else
			{
				SVX = 0;
			}
			if (VY >= 0.01)
			{
				// With KZY = 0 all n anchors share VY; otherwise VY is split over NH anchors only.
				// For example, VY = 30 with NB = 2 and NH = 3 gives 10 kN per anchor instead of 5.
				if (KZY == 0)
				{
					SVY = VY / NHD;
					outM.WriteLine(@" 每个锚栓承受的剪力V^V_{{si,y}}=Vy/n={0,9:F2}/{1,2}={2,9:F2}kN", VY, NHD, SVY);
					InputT.WriteLine(@"每个锚栓承受的剪力$V^V_{{si,y}}=V_y/n={0,9:F2}/{1,2}={2,9:F2}kN$\\[9pt]", VY, NHD, SVY);
				}
				else
				{
					SVY = VY / NH;
					outM.WriteLine(@" 构件下边缘边距c<10h_{ef}, 仅上排锚栓承受剪力");
					outM.WriteLine(@" V^V_{{si,y}}=Vy/(列数)={0,9:F2}/{1,2}={2,9:F2}kN", VY, NH, SVY);
					InputT.WriteLine(@"构件下边缘边距$c<10h_{{ef}}$,\ 仅上排锚栓承受剪力$V^V_{{si,y}}=Vy/$(列数)$={0,9:F2}/{1,2}={2,9:F2}kN$\\[9pt]", VY, NH, SVY);
				}
			}
			else
			{
				SVY = 0;
			}
			STXSM = 0;
			STYSM = 0;
			// Torque terms exist only when TT ≥ 0.01, and SVC is assigned only inside this branch.
			// Otherwise SVC keeps its initial 0, and that is the value the result line prints,
			// whatever VX and VY are.
			if (TT >= 0.01)
			{
				// STXSM sums the squared SY values and STYSM the squared SX values. For the
				// example: STXSM = 2 × (150² + 0 + 150²) = 90000, and STYSM = 3 × (50² + 50²) =
				// 15000.
				NHB = 0;
				do
				{
					NHH = 0;
					do
					{
						STXSM = STXSM + SY[NHB, NHH] * SY[NHB, NHH];
						STYSM = STYSM + SX[NHB, NHH] * SX[NHB, NHH];
						NHH++;
					} while (NHH < NH);
					NHB++;
				} while (NHB < NB);
				InputT.WriteLine(@"外边缘右下角部一个锚栓承受由扭矩引起的剪力\\[5pt]");
				outM.WriteLine(" Σx_i^2={0,9:F0}mm^2, Σy_i^2={1,9:F0}mm^2", STXSM, STYSM);
				InputT.WriteLine(@"$\Sigma x^2_i={0,9:F0}mm^2,\ \Sigma y^2_i={1,9:F0}mm^2$\\[9pt]", STXSM, STYSM);

				// Both torsion components use the anchor at [0, NH − 1], the first row and last
				// column; the 1000 converts kN·m to kN·mm. With TT = 5: STX = 5000 × (−50)/105000
				// ≈ −2.38 kN.
				STX = 1000 * TT * SX[0, NH - 1] / (STXSM + STYSM);
				outM.WriteLine(@" V^T_{{si,x}}=Ty_i/(Σx_i^2+Σy_i^2)={0,9:F2}×({1,7:F1})/({2,9:F0}+{3,9:F0})={4,9:F2}kN"
					, TT, SX[0, NH - 1], STXSM, STYSM, STX);
				InputT.WriteLine(@"$V^T_{{si,x}}=\frac{{Ty_i}}{{\Sigma x^2_i+\Sigma y^2_i}}=\frac{{{0,9:F2}\times({1,7:F1})}}{{{2,9:F0}+{3,9:F0} }}={4,9:F2}kN$\\[9pt]",
					TT, SX[0, NH - 1], STXSM, STYSM, STX);

				// STY uses the same anchor's column coordinate: 5000 × 150/105000 ≈ 7.14 kN.
				STY = 1000 * TT * SY[0, NH - 1] / (STXSM + STYSM);
				outM.WriteLine(@" V^T_{{si,y}}=Tx_i/(Σx_i^2+Σy_i^2)={0,9:F2}×({1,7:F1})/({2,9:F0}+{3,9:F0})={4,9:F2}kN"
					, TT, SY[0, NH - 1], STXSM, STYSM, STY);
				InputT.WriteLine(@"$V^T_{{si,y}}=\frac{{Tx_i}}{{\Sigma x^2_i+\Sigma y^2_i}}=\frac{{{0,9:F2}\times({1,7:F1})}}{{{2,9:F0}+{3,9:F0} }}={4,9:F2}kN$\\[9pt]",
					TT, SY[0, NH - 1], STXSM, STYSM, STY);

				outM.WriteLine(@" 根据GB50367-2013式(F.2.4),外边缘右下角部一个锚栓承受的组合剪力设计值");
				InputT.WriteLine(@"根据GB50367-2013式(F.2.4),外边缘右下角部一个锚栓承受的组合剪力设计值\\[5pt]");
				// Direct and torsion parts are added per axis before the vector length is taken.
				// With VX = 0 and VY = 30 over 6 anchors (5 kN each): √((−2.38)² + 12.14²) ≈ 12.37
				// kN.
				SVC = Math.Sqrt(Math.Pow((SVX + STX), 2) + Math.Pow((SVY + STY), 2));
				InputT.WriteLine(@"$V^g_{i,R}=\sqrt{[V^V_{ix}+V^T_{ix}]^2+[V^V_{iy}+V^T_{iy}]^2}$\\[9pt]");
				InputT.WriteLine(@"$=\sqrt{{[({0,9:F2})+({1,9:F2})]^2+[({2,9:F2})+({3,9:F2})]^2}}={4,9:F2}kN$\\[9pt]",
					SVX, STX, SVY, STY, SVC);
			}
			// The caller's result string carries the same SVC as this summary line.
			outM.WriteLine(" 右下角单锚栓组合剪力={0,9:F2}kN", SVC);
			EP5_C48 = string.Format(@"右下角锚栓组合剪力={0,9:F2}kN", SVC);
			StaticParameter.TXT = EP5_C48;
			InputT.WriteLine(@"\end{document}");
			outM.Close();
			InputT.Close();
		}
		//
		public static void SCSEMBED(string NMGJ, int ICS, int ISS, int JD, int IDG, int JC, int JS1
			                       , int JS2, int KEY, int LD, int KD, double PBR, double PSW, double PTS)
		{
			//
			// Part 1: Input Variables
			//
			double PBN, PD, PI;
			// SCSEMBED computes the anchorage of a bonded bar of diameter JD in concrete grade
			// C{ICS}. It multiplies three input factors into ψ_N and looks up ψ_ae from the grade,
			// intensity LD and site class KD. It then takes α_spt from bar diameter, cover JC and
			// stirrup diameter IDG, and f_bd from the grade and the spacings JS1/JS2. From these
			// it gives the basic depth l_s, the design depth l_d and the bar capacity N^b_t.
			double PN0, PN1;
			//
			double FBD = 0;
			double FSD, PFT;
			double ALS = 0;
			//
			double XL = 0;
			double ASPT = 0;
			//
			string ABC = "";

			//
			//
			// Part 2: Main Program Body
			//
			PI = 3.1416;
			// FSD here is the bar's design tensile strength for grade ISS, and it enters both l_s
			// and N^b_t.
			FSD = RcmTROS0.GETFSD(ISS);
			//
			string TITLE = "植筋长度及抗拉力计算";
			Swritex.TEXHEADD(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, StaticParameter.KEYID, StaticParameter.NMGJ, TITLE);
			//
			Sfigembed.TEXFIGEMBED(JC, JS1, JS2);
			//
			FileStream fileStreamT = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
			StreamWriter InputT = new StreamWriter(fileStreamT, System.Text.Encoding.GetEncoding("GB2312"));


			FileStream fileStreamM = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
			StreamWriter outM = new StreamWriter(fileStreamM);
			//
			InputT.WriteLine(@"四、输入信息\\");
			InputT.WriteLine(@"1、原构件信息\\");
			InputT.WriteLine(@"\begin{tabbing}");
			InputT.WriteLine(@"\hspace{{4em}}\=\ 纵向钢筋保护层厚度：\ $c={0,3}mm$\\", JC);
			InputT.WriteLine(@"\>混凝土强度等级：  \ C{0,2}\\", ICS);
			// Stirrup code 7 prints as 6.5 mm; the same code is remapped to 6 before the α_spt
			// lookup.
			if (IDG == 7)
			{
				InputT.WriteLine(@"\>原箍筋直径：\ 6.5mm\\");
			}
			else
			{
				InputT.WriteLine(@"\>原箍筋直径：\ {0,2}mm\\", IDG);
			}
			InputT.WriteLine(@"\end{tabbing}");
			//
			InputT.WriteLine(@"2、加固信息\\");
			InputT.WriteLine(@"\begin{tabbing}");
			InputT.WriteLine(@"\hspace{{4em}}\=\ 植筋直径：\ {0,2}mm\\", JD);
			// PFT is the bar area πd²/4 with π taken as 3.1416; d = 20 gives 314.2 mm^2.
			PFT = 0.25 * PI * JD * JD;
			InputT.WriteLine(@"\>植筋截面积$A_s={0,7:F1}mm^2$\\", PFT);
			InputT.WriteLine(@"\>植筋间距$s_1={0,4}mm$\\", JS1);
			InputT.WriteLine(@"\>植筋边距$s_2={0,4}mm$\\", JS2);
			// KEY = 1 prints the fast-curing adhesive line; the depth formula further down tests
			// KEY == 0 for its plain case.
			if (KEY == 1)
			{
				InputT.WriteLine(@"\>采用快固型胶粘剂\\");
			}
			else
			{
				InputT.WriteLine(@"\>未采用快固型胶粘剂\\");
			}
			InputT.WriteLine(@"\end{tabbing}");
			//
			InputT.WriteLine(@"3、荷载和地震设防信息\\");
			InputT.WriteLine(@"\begin{tabbing}");
			// LD codes the seismic intensity (1 for 6 or less, 2 for 7, 3 for 8), and any other LD
			// prints as 6 or less. KD codes the site class.
			if (LD == 1)
			{
				InputT.WriteLine(@"\hspace{4em}\=\ 设防烈度：6度或低于6度\\");
			}
			else if (LD == 2)
			{
				InputT.WriteLine(@"\hspace{4em}\=\ 设防烈度：7度\\");
			}
			else if (LD == 3)
			{
				InputT.WriteLine(@"\hspace{4em}\=\ 设防烈度：8度\\");
			}
			else
			{
				InputT.WriteLine(@"\hspace{4em}\=\ 设防烈度：6度或低于6度\\");
			}
			if (KD == 1)
			{
				InputT.WriteLine(@"\>场地类别：1或2类\\");
			}
			else if (KD == 2)
			{
				InputT.WriteLine(@"\>场地类别：3或4类\\");
			}
			InputT.WriteLine(@"\end{tabbing}");
			//
			InputT.WriteLine(@"五、计算系数\\");
			InputT.WriteLine(@"\hspace{{2em}}1、植筋抗拉强度设计值$f_{{sd}}={0,4:F0}N/mm^2$\\", FSD);
			InputT.WriteLine(@"\hspace{{2em}}2、结构构件受力状态对承载力影响系数$\psi_{{br}}={0,4:F2}$\\", PBR);
			InputT.WriteLine(@"\hspace{{3.5em}}混凝土孔壁潮湿影响系数$\psi_w={0,4:F2}$\\", PSW);
			InputT.WriteLine(@"\hspace{{3.5em}}使用环境的温度影响系数$\psi_{{T}}={0,4:F2}$\\", PTS);
			InputT.WriteLine(@"六、计算\\");
			InputT.WriteLine(@"确定考虑各种因素对植筋受拉承载力需加大锚固深度的修正系数\\");
			// ψ_N is the plain product of the three factors, e.g. 1.0 × 1.0 × 1.05 = 1.05.
			PBN = PBR * PSW * PTS;
			outM.WriteLine(" ψN=ψbr×ψw×ψT={0,4:F2}×{1,4:F2}×{2,4:F2}={3,4:F2}", PBR, PSW, PTS, PBN);
			InputT.WriteLine(@"\hspace{{2em}}$\psi_N=\psi_{{br}} \psi_w \psi_T={0,4:F2}\times{1,4:F2}\times{2,4:F2}={3,4:F2}$\\", PBR, PSW, PTS, PBN);

			InputT.WriteLine(@"确定考虑植筋位移延性要求的修正系数\\");
			// ψ_ae is 1.0 above C30. At C30 or below it is 1.10 for intensity 6, and for intensity
			// 7 on class 1–2 sites, and 1.25 otherwise. An LD above 3 at C30 or below matches no
			// branch and leaves XL at 0, so l_d comes out 0.
			if (ICS <= 30)
			{
				if (LD <= 1)
				{
					XL = 1.10;
					InputT.WriteLine(@"\hspace{2em}混凝土强度等级不高于C30,\ 6度区,\ $\psi_{ae}=1.10$\\");
					outM.WriteLine(" 混凝土强度等级不高于C30, 6度区, ψae=1.10");
				}
				else if (LD == 2)
				{
					// Any KD other than 1 takes the 1.25 value.
					if (KD == 1)
					{
						XL = 1.1;
						InputT.WriteLine(@"\hspace{2em}混凝土强度等级不高于C30,\ 7度区一、二类场地,\ $\psi_{ae}=1.1$\\");
						outM.WriteLine(" 混凝土强度等级不高于C30, 7度区一、二类场地, ψae=1.1");
					}
					else
					{
						XL = 1.25;
						InputT.WriteLine(@"\hspace{2em}混凝土强度等级不高于C30,\ 7度区三、四类场地,\ $\psi_{ae}=1.25$\\");
						outM.WriteLine(" 混凝土强度等级不高于C30, 7度区三、四类场地, ψae=1.25");
					}
				}
				else if (LD == 3)
				{
					XL = 1.25;
					InputT.WriteLine(@"\hspace{2em}混凝土强度等级不高于C30,\ 8度区,\ $\psi_{ae}=1.25$\\");
					outM.WriteLine(" 混凝土强度等级不高于C30, 8度区, ψae=1.25");
				}
			}
			else if (ICS > 30)
			{
				XL = 1.0;
				InputT.WriteLine(@"\hspace{2em}混凝土强度等级高于C30,\ $\psi_{ae}=1.0$\\");
				outM.WriteLine(" 混凝土强度等级高于C30, ψae=1.0");
			}
			//
			InputT.WriteLine(@"确定考虑混凝土劈裂影响的计算系数\\");
			// A 6.5 mm stirrup (code 7) uses the 6 mm rows of the table.
			if (IDG == 7)
			{
				IDG = 6;
			}
			// Every diameter up to 20 mm gets α_spt = 1.00 whatever the cover. Larger bars get a
			// value only for diameters 22, 25, 28 and 32 and a cover of 25 mm or more; a cover
			// between the listed values takes the column of the next smaller one.
			if (JD <= 20)
			{
				ASPT = 1;
				InputT.WriteLine(@"\hspace{2em}保护层c≥25mm,\ 植筋直径≤20mm,\ $\alpha_{spt}=1.00$\\");
				outM.WriteLine(" 保护层c≥25mm, 植筋直径≤20mm, αspt=1.00");
			}
			else if (JD == 22)
			{
				// In the two lower cover bands α_spt also depends on the stirrup: 6 mm gives the
				// larger value, 8 mm or more the smaller, and any other IDG leaves ASPT at 0. For
				// d = 22, c = 28 and a 6.5 mm stirrup (now coded 6), α_spt = 1.04.
				if (JC >= 25 && JC < 30)
				{
					if (IDG == 6)
					{
						ASPT = 1.04;
						InputT.WriteLine(@"\hspace{2em}保护层$25mm\leq c<30mm$,\ 植筋直径=22mm,\ 箍筋直径=6mm,\ $\alpha_{spt}=1.04$\\");
						outM.WriteLine(" 保护层25mm≤c<30mm, 植筋直径=22mm, 箍筋直径=6mm, αspt=1.04");

					}
					else if (IDG >= 8)
					{
						ASPT = 1.02;
						InputT.WriteLine(@"\hspace{2em}保护层$25mm\leq c<30mm$,\ 植筋直径=22mm,\ 箍筋直径≥8mm,\ $\alpha_{spt}=1.02$\\");
						outM.WriteLine(" 保护层25mm≤c<30mm, 植筋直径=22mm, 箍筋直径≥8mm, αspt=1.02");
					}
				}
				else if (JC >= 30 && JC < 35)
				{
					if (IDG == 6)
					{
						ASPT = 1.02;
						InputT.WriteLine(@"\hspace{2em}保护层$30mm\leq c<35mm$,\ 植筋直径=22mm,\ 箍筋直径=6mm,\ $\alpha_{spt}=1.02$\\");
						outM.WriteLine(" 保护层30mm≤c<35mm, 植筋直径=22mm, 箍筋直径=6mm, αspt=1.02");
					}
					else if (IDG >= 8)
					{
						ASPT = 1.00;
						InputT.WriteLine(@"\hspace{2em}保护层$30mm\leq c<35mm$,\ 植筋直径=22mm,\ 箍筋直径≥8mm,\ $\alpha_{spt}=1.00$\\");
						outM.WriteLine(" 保护层30mm≤c<35mm, 植筋直径=22mm, 箍筋直径≥8mm, αspt=1.00");
					}
				}
				else if (JC >= 35)
				{
					ASPT = 1.00;
					InputT.WriteLine(@"\hspace{2em}保护层c≥35mm,\ 植筋直径=22mm,\ 箍筋直径≥6mm,\ $\alpha_{spt}=1.00$\\");
					outM.WriteLine(" 保护层c≥35mm, 植筋直径=22mm, 箍筋直径≥6mm, αspt=1.00");
				}
			}
			else if (JD == 25)
			{
				if (JC >= 25 && JC < 30)
				{
					if (IDG == 6)
					{
						ASPT = 1.10;
						InputT.WriteLine(@"\hspace{2em}保护层$25mm\leq c<30mm$,\ 植筋直径=25mm,\ 箍筋直径=6mm,\ $\alpha_{spt}=1.10$\\");
						outM.WriteLine(" 保护层25mm≤c<30mm, 植筋直径=25mm, 箍筋直径=6mm, αspt=1.10");
					}
					else if (IDG >= 8)
					{
						ASPT = 1.05;
						InputT.WriteLine(@"\hspace{2em}保护层$25mm\leq c<30mm$,\ 植筋直径=25mm,\ 箍筋直径≥8mm,\ $\alpha_{spt}=1.05$\\");
						outM.WriteLine(" 保护层25mm≤c<30mm, 植筋直径=25mm, 箍筋直径≥8mm, αspt=1.05");
					}
				}
				else if (JC >= 30 && JC < 35)
				{
					if (IDG == 6)
					{
						ASPT = 1.05;
						InputT.WriteLine(@"\hspace{2em}保护层$30mm\leq c<35mm$,\ 植筋直径=25mm,\ 箍筋直径=6mm,\ $\alpha_{spt}=1.05$\\");
						outM.WriteLine(" 保护层30mm≤c<35mm, 植筋直径=25mm, 箍筋直径=6mm, αspt=1.05");
					}
					else if (IDG >= 8)
					{
						ASPT = 1.00;
						InputT.WriteLine(@"\hspace{2em}保护层$30mm\leq c<35mm$,\ 植筋直径=25mm,\ 箍筋直径≥8mm,\ $\alpha_{spt}=1.00$\\");
						outM.WriteLine(" 保护层30mm≤c<35mm, 植筋直径=25mm, 箍筋直径≥8mm, αspt=1.00");
					}
				}
				else if (JC >= 35)
				{
					ASPT = 1.00;
					InputT.WriteLine(@"\hspace{2em}保护层c≥35mm,\ 植筋直径=25mm,\ 箍筋直径≥6mm,\ $\alpha_{spt}=1.00$\\");
					outM.WriteLine(" 保护层c≥35mm, 植筋直径=25mm, 箍筋直径≥6mm, αspt=1.00");
				}
			}
			else if (JD == 28)
			{
				if (JC >= 25 && JC < 30)
				{
					if (IDG == 6)
					{
						ASPT = 1.17;
						InputT.WriteLine(@"\hspace{2em}保护层$25mm\leq c<30mm$,\ 植筋直径=28mm,\ 箍筋直径=6mm,\ $\alpha_{spt}=1.17$\\");
						outM.WriteLine(" 保护层25mm≤c<30mm, 植筋直径=28mm, 箍筋直径=6mm, αspt=1.17");
					}
					else if (IDG >= 8)
					{
						ASPT = 1.10;
						InputT.WriteLine(@"\hspace{2em}保护层$25mm\leq c<30mm$,\ 植筋直径=28mm,\ 箍筋直径≥8mm,\ $\alpha_{spt}=1.10$\\");
						outM.WriteLine(" 保护层25mm≤c<30mm, 植筋直径=28mm, 箍筋直径≥8mm, αspt=1.10");
					}
				}
				else if (JC >= 30 && JC < 35)
				{
					if (IDG == 6)
					{
						ASPT = 1.10;
						InputT.WriteLine(@"\hspace{2em}保护层$30mm\leq c<35mm$,\ 植筋直径=28mm,\ 箍筋直径=6mm,\ $\alpha_{spt}=1.10$\\");
						outM.WriteLine(" 保护层30mm≤c<35mm, 植筋直径=28mm, 箍筋直径=6mm, αspt=1.10");
					}
					else if (IDG >= 8)
					{
						ASPT = 1.05;
						InputT.WriteLine(@"\hspace{2em}保护层$30mm\leq c<35mm$,\ 植筋直径=28mm,\ 箍筋直径≥8mm,\ $\alpha_{spt}=1.05$\\");
						outM.WriteLine(" 保护层30mm≤c<35mm, 植筋直径=28mm, 箍筋直径≥8mm, αspt=1.05");
					}
				}
				else if (JC >= 35 && JC < 40)
				{
					ASPT = 1.05;
					InputT.WriteLine(@"\hspace{2em}保护层$35mm\leq c<40mm$,\ 植筋直径=28mm,\ 箍筋直径≥6mm,\ $\alpha_{spt}=1.05$\\");
					outM.WriteLine(" 保护层35mm≤c<40mm, 植筋直径=28mm, 箍筋直径≥6mm, αspt=1.05");
				}
				else if (JC >= 40)
				{
					ASPT = 1.02;
					InputT.WriteLine(@"\hspace{2em}保护层c≥40mm,\ 植筋直径=28mm,\ 箍筋直径≥6mm,\ $\alpha_{spt}=1.02$\\");
					outM.WriteLine(" 保护层c≥40mm, 植筋直径=28mm, 箍筋直径≥6mm, αspt=1.02");
				}
			}
			else if (JD == 32)
			{
				if (JC >= 25 && JC < 30)
				{
					if (IDG == 6)
					{
						ASPT = 1.25;
						InputT.WriteLine(@"\hspace{2em}保护层$25mm\leq c<30mm$,\ 植筋直径=32mm,\ 箍筋直径=6mm,\ $\alpha_{spt}=1.25$\\");
						outM.WriteLine(" 保护层25mm≤c<30mm, 植筋直径=32mm, 箍筋直径=6mm, αspt=1.25");
					}
					else if (IDG >= 8)
					{
						ASPT = 1.15;
						InputT.WriteLine(@"\hspace{2em}保护层$25mm\leq c<30mm$,\ 植筋直径=32mm,\ 箍筋直径≥8mm,\ $\alpha_{spt}=1.15$\\");
						outM.WriteLine(" 保护层25mm≤c<30mm, 植筋直径=32mm, 箍筋直径≥8mm, αspt=1.15");
					}
				}
				else if (JC >= 30 && JC < 35)
				{
					if (IDG == 6)
					{
						ASPT = 1.15;
						InputT.WriteLine(@"\hspace{2em}保护层$30mm\leq c<35mm$,\ 植筋直径=32mm,\ 箍筋直径=6mm,\ $\alpha_{spt}=1.15$\\");
						outM.WriteLine(" 保护层30mm≤c<35mm, 植筋直径=32mm, 箍筋直径=6mm, αspt=1.15");
					}
					else if (IDG >= 8)
					{
						ASPT = 1.10;
						InputT.WriteLine(@"\hspace{2em}保护层$30mm\leq c<35mm$,\ 植筋直径=32mm,\ 箍筋直径≥8mm,\ $\alpha_{spt}=1.10$\\");
						outM.WriteLine(" 保护层30mm≤c<35mm, 植筋直径=32mm, 箍筋直径≥8mm, αspt=1.10");
					}
				}
				else if (JC >= 35 && JC < 40)
				{
					ASPT = 1.10;
					InputT.WriteLine(@"\hspace{2em}保护层$35mm\leq c<40mm$,\ 植筋直径=32mm,\ 箍筋直径≥6mm,\ $\alpha_{spt}=1.10$\\");
					outM.WriteLine(" 保护层35mm≤c<40mm, 植筋直径=32mm, 箍筋直径≥6mm, αspt=1.10");
				}
				else if (JC >= 40)
				{
					ASPT = 1.05;
					InputT.WriteLine(@"\hspace{2em}保护层c≥40mm,\ 植筋直径=32mm,\ 箍筋直径≥6mm,\ $\alpha_{spt}=1.05$\\");
					outM.WriteLine(" 保护层c≥40mm, 植筋直径=32mm, 箍筋直径≥6mm, αspt=1.05");
				}
			}
			//
			InputT.WriteLine(@"确定植筋用胶粘剂的粘结抗剪强度设计值,\ 查GB50367-2013表15.2.4\\");
			//
			if (ICS == 20)
			{
				// Grades C20 to C25 have a single row, which needs s_1 ≥ 5d and s_2 ≥ 2.5d;
				// otherwise FBD is set to 0. Grades that match no branch, such as 26–29, 31–34 or
				// below 20, keep the initial 0.
				if (JS1 >= 5 * JD && JS2 >= 2.5 * JD)
				{
					FBD = 2.30;
					InputT.WriteLine(@"\hspace{2em}C20混凝土,\ $s_1\geq 5d$且,\ $s_2\geq 2.5d,\ f_{bd}=2.30N/mm^2$\\");
					outM.WriteLine(" C20混凝土, s1≥5d且, s2≥2.5d, Fbd=2.30N/mm^2");
				}
				else
				{
					FBD = 0.0;
					InputT.WriteLine(@"\hspace{2em}C20混凝土,\ $s_1< 5d$或,\ $s_2< 2.5d,\ f_{bd}=0.0N/mm^2$\\");
					outM.WriteLine(" C20混凝土, s1<5d或, s2<2.5d, Fbd=0.0N/mm^2");
				}
			}
			else if (ICS == 21)
			{
				if (JS1 >= 5 * JD && JS2 >= 2.5 * JD)
				{
					FBD = 2.38;
					InputT.WriteLine(@"\hspace{2em}C21混凝土,\ $s_1\geq 5d$且,\ $s_2\geq 2.5d,\ f_{bd}=2.38N/mm^2$\\");
					outM.WriteLine(" C21混凝土, s1≥5d且, s2≥2.5d, Fbd=2.38N/mm^2");
				}
				else
				{
					FBD = 0.0;
					InputT.WriteLine(@"\hspace{2em}C21混凝土,\ $s_1< 5d$或,\ $s_2< 2.5d,\ f_{bd}=0.0N/mm^2$\\");
					outM.WriteLine(" C21混凝土, s1<5d或, s2<2.5d, Fbd=0.0N/mm^2");
				}
			}
			else if (ICS == 22)
			{
				if (JS1 >= 5 * JD && JS2 >= 2.5 * JD)
				{
					FBD = 2.46;
					InputT.WriteLine(@"\hspace{2em}C22混凝土,\ $s_1\geq 5d$且,\ $s_2\geq 2.5d,\ f_{bd}=2.46N/mm^2$\\");
					outM.WriteLine(" C22混凝土, s1≥5d且, s2≥2.5d, Fbd=2.46N/mm^2");
				}
				else
				{
					FBD = 0.0;
					InputT.WriteLine(@"\hspace{2em}C22混凝土,\ $s_1< 5d$或,\ $s_2< 2.5d,\ f_{bd}=0.0N/mm^2$\\");
					outM.WriteLine(" C22混凝土, s1<5d或, s2<2.5d, Fbd=0.0N/mm^2");
				}
			}
			else if (ICS == 23)
			{
				if (JS1 >= 5 * JD && JS2 >= 2.5 * JD)
				{
					FBD = 2.54;
					InputT.WriteLine(@"\hspace{2em}C23混凝土,\ $s_1\geq 5d$且,\ $s_2\geq 2.5d,\ f_{bd}=2.54N/mm^2$\\");
					outM.WriteLine(" C23混凝土, s1≥5d且, s2≥2.5d, Fbd=2.54N/mm^2");
				}
				else
				{
					FBD = 0.0;
					InputT.WriteLine(@"\hspace{2em}C23混凝土,\ $s_1< 5d$或,\ $s_2< 2.5d,\ f_{bd}=0.0N/mm^2$\\");
					outM.WriteLine(" C23混凝土, s1<5d或, s2<2.5d, Fbd=0.0N/mm^2");
				}
			}
			else if (ICS == 24)
			{
				if (JS1 >= 5 * JD && JS2 >= 2.5 * JD)
				{
					FBD = 2.62;
					InputT.WriteLine(@"\hspace{2em}C24混凝土,\ $s_1\geq 5d$且,\ $s_2\geq 2.5d,\ f_{bd}=2.62N/mm^2$\\");
					outM.WriteLine(" C24混凝土, s1≥5d且, s2≥2.5d, Fbd=2.62N/mm^2");
				}
				else
				{
					FBD = 0.0;
					InputT.WriteLine(@"\hspace{2em}C24混凝土,\ $s_1< 5d$或,\ $s_2< 2.5d,\ f_{bd}=0.0N/mm^2$\\");
					outM.WriteLine(" C24混凝土, s1<5d或, s2<2.5d, Fbd=0.0N/mm^2");
				}
			}
			else if (ICS == 25)
			{
				if (JS1 >= 5 * JD && JS2 >= 2.5 * JD)
				{
					FBD = 2.7;
					InputT.WriteLine(@"\hspace{2em}C25混凝土,\ $s_1\geq 5d$且,\ $s_2\geq 2.5d,\ f_{bd}=2.7N/mm^2$\\");
					outM.WriteLine(" C25混凝土, s1≥5d, s2≥2.5d,\\ Fbd=2.70N/mm^2");
				}
				else
				{
					FBD = 0.0;
					InputT.WriteLine(@"\hspace{2em}C25混凝土,\ $s_1< 5d$或,\ $s_2< 2.5d,\ f_{bd}=0.0N/mm^2$\\");
					outM.WriteLine(" C25混凝土, s1<5d或,s2<2.5d, Fbd=0.0N/mm^2");
				}
			}
			else if (ICS == 30)
			{
				// From C30 up, three spacing tiers are tried from the strictest, so the first one
				// met gives the largest f_bd. For d = 20, s_1 = 130 and s_2 = 65 at C30: 7d = 140
				// fails, 6d = 120 and 3d = 60 pass, so f_bd = 4.0.
				if (JS1 >= 7 * JD && JS2 >= 3.5 * JD)
				{
					FBD = 4.5;
					InputT.WriteLine(@"\hspace{2em}C30混凝土,\ $s_1\geq 7d$且,\ $s_2\geq 3.5d,\ f_{bd}=4.5N/mm^2$\\");
					outM.WriteLine(" C30混凝土, s1≥7d且, s2≥3.5d, Fbd=4.5N/mm^2");
				}
				else if (JS1 >= 6 * JD && JS2 >= 3 * JD)
				{
					FBD = 4.0;
					InputT.WriteLine(@"\hspace{2em}C30混凝土,\ $s_1\geq 6d$且,\ $s_2\geq 3d,\ f_{bd}=4.0N/mm^2$\\");
					outM.WriteLine(" C30混凝土, s1≥6d且, s2≥3d, Fbd=4.0N/mm^2");
				}
				else if (JS1 >= 5 * JD && JS2 >= 2.5 * JD)
				{
					FBD = 3.7;
					InputT.WriteLine(@"\hspace{2em}C30混凝土,\ $s_1\geq 5d$且,\ $s_2\geq 2.5d,\ f_{bd}=3.7N/mm^2$\\");
					outM.WriteLine(" C30混凝土, s1≥5d且, s2≥2.5d, Fbd=3.7N/mm^2");
				}
				else
				{
					FBD = 0;
					InputT.WriteLine(@"\hspace{2em}C30混凝土,\ $s_1< 5d$或,\ $s_2< 2.5d,\ f_{bd}=0.0N/mm^2$\\");
					outM.WriteLine(" C30混凝土, s1<5d或, s2<2.5d, Fbd=0.0N/mm^2");
				}
			}
			else if (ICS == 35)
			{
				if (JS1 >= 7 * JD && JS2 >= 3.5 * JD)
				{
					FBD = 4.75;
					InputT.WriteLine(@"\hspace{2em}C35混凝土,\ $s_1\geq 7d$且,\ $s_2\geq 3.5d,\ f_{bd}=4.75N/mm^2$\\");
					outM.WriteLine(" C35混凝土, s1≥7d且, s2≥3.5d, Fbd=4.75N/mm^2");
				}
				else if (JS1 >= 6 * JD && JS2 >= 3 * JD)
				{
					FBD = 4.25;
					InputT.WriteLine(@"\hspace{2em}C35混凝土,\ $s_1\geq 6d$且,\ $s_2\geq 3d,\ f_{bd}=4.25N/mm^2$\\");
					outM.WriteLine(" C35混凝土, s1≥6d且, s2≥3d, Fbd=4.25N/mm^2");
				}
				else if (JS1 >= 5 * JD && JS2 >= 2.5 * JD)
				{
					FBD = 3.85;
					InputT.WriteLine(@"\hspace{2em}C35混凝土,\ $s_1\geq 5d$且,\ $s_2\geq 2.5d,\ f_{bd}=3.85N/mm^2$\\");
					outM.WriteLine(" C35混凝土, s1≥5d且, s2≥2.5d, Fbd=3.85N/mm^2");
				}
				else
				{
					FBD = 0;
					InputT.WriteLine(@"\hspace{2em}C35混凝土,\ $s_1< 5d$或,\ $s_2< 2.5d,\ f_{bd}=0.0N/mm^2$\\");
					outM.WriteLine(" C35混凝土, s1<5d或, s2<2.5d, Fbd=0.0N/mm^2");
				}
			}
			else if (ICS == 40)
			{
				if (JS1 >= 7 * JD && JS2 >= 3.5 * JD)
				{
					FBD = 5;
					InputT.WriteLine(@"\hspace{2em}C40混凝土,\ $s_1\geq 7d$且,\ $s_2\geq 3.5d,\ f_{bd}=5.0N/mm^2$\\");
					outM.WriteLine(" C40混凝土, s1≥7d且, s2≥3.5d, Fbd=5.0N/mm^2");
				}
				else if (JS1 >= 6 * JD && JS2 >= 3 * JD)
				{
					FBD = 4.5;
					InputT.WriteLine(@"\hspace{2em}C40混凝土,\ $s_1\geq 6d$且,\ $s_2\geq 3d,\ f_{bd}=4.5N/mm^2$\\");
					outM.WriteLine(" C40混凝土, s1≥6d且, s2≥3d, Fbd=4.5N/mm^2");
				}
				else if (JS1 >= 5 * JD && JS2 >= 2.5 * JD)
				{
					FBD = 4.0;
					InputT.WriteLine(@"\hspace{2em}C40混凝土,\ $s_1\geq 5d$且,\ $s_2\geq 2.5d,\ f_{bd}=4.0N/mm^2$\\");
					outM.WriteLine(" C40混凝土, s1≥5d且, s2≥2.5d, Fbd=4.0N/mm^2");
				}
				else
				{
					FBD = 0;
					InputT.WriteLine(@"\hspace{2em}C40混凝土,\ $s_1< 5d$或,\ $s_2< 2.5d,\ f_{bd}=0.0N/mm^2$\\");
					outM.WriteLine(" C40混凝土, s1<5d或, s2<2.5d, Fbd=0.0N/mm^2");
				}
			}
			else if (ICS == 45)
			{
				if (JS1 >= 7 * JD && JS2 >= 3.5 * JD)
				{
					FBD = 5.125;
					InputT.WriteLine(@"\hspace{2em}C45混凝土,\ $s_1\geq 7d$且,\ $s_2\geq 3.5d,\ f_{bd}=5.125N/mm^2$\\");
					outM.WriteLine(" C45混凝土, s1≥7d且, s2≥3.5d, Fbd=5.125N/mm^2");
				}
				else if (JS1 >= 6 * JD && JS2 >= 3 * JD)
				{
					FBD = 4.775;
					InputT.WriteLine(@"\hspace{2em}C45混凝土,\ $s_1\geq 6d$且,\ $s_2\geq 3d,\ f_{bd}=4.775N/mm^2$\\");
					outM.WriteLine(" C45混凝土, s1≥6d且, s2≥3d,\\ Fbd=4.775N/mm^2");
				}
				else if (JS1 >= 5 * JD && JS2 >= 2.5 * JD)
				{
					FBD = 4.125;
					InputT.WriteLine(@"\hspace{2em}C45混凝土,\ $s_1\geq 5d$且,\ $s_2\geq 2.5d,\ f_{bd}=4.125N/mm^2$\\");
					outM.WriteLine(" C45混凝土, s1≥5d且, s2≥2.5d, Fbd=4.125N/mm^2");
				}
				else
				{
					FBD = 0;
					InputT.WriteLine(@"\hspace{2em}C45混凝土,\ $s_1< 5d$或,\ $s_2< 2.5d,\ f_{bd}=0.0N/mm^2$\\");
					outM.WriteLine(" C45混凝土, s1<5d或, s2<2.5d, Fbd=0.0N/mm^2");
				}
			}
			else if (ICS == 50)
			{
				if (JS1 >= 7 * JD && JS2 >= 3.5 * JD)
				{
					FBD = 5.25;
					InputT.WriteLine(@"\hspace{2em}C50混凝土,\ $s_1\geq 7d$且,\ $s_2\geq 3.5d,\ f_{bd}=5.25N/mm^2$\\");
					outM.WriteLine(" C50混凝土, s_1≥7d且, s2≥3.5d, Fbd=5.25N/mm^2");
				}
				else if (JS1 >= 6 * JD && JS2 >= 3 * JD)
				{
					FBD = 4.75;
					InputT.WriteLine(@"\hspace{2em}C50混凝土,\ $s_1\geq 6d$且,\ $s_2\geq 3d,\ f_{bd}=4.75N/mm^2$\\");
					outM.WriteLine(" C50混凝土, s1≥6d且, s2≥3d, Fbd=4.75N/mm^2");
				}
				else if (JS1 >= 5 * JD && JS2 >= 2.5 * JD)
				{
					FBD = 4.25;
					InputT.WriteLine(@"\hspace{2em}C50混凝土,\ $s_1\geq 5d$且,\ $s_2\geq 2.5d,\ f_{bd}=4.25N/mm^2$\\");
					outM.WriteLine(" C50混凝土, s1≥5d且, s2≥2.5d, Fbd=4.25N/mm^2");
				}
				else
				{
					FBD = 0;
					InputT.WriteLine(@"\hspace{2em}C50混凝土,\ $s_1< 5d$或,\ $s_2< 2.5d,\ f_{bd}=0.0N/mm^2$\\");
					outM.WriteLine(" C50混凝土, s1<5d或, s2<2.5d, Fbd=0.0N/mm^2");
				}
			}
			else if (ICS == 55)
			{
				if (JS1 >= 7 * JD && JS2 >= 3.5 * JD)
				{
					FBD = 5.375;
					InputT.WriteLine(@"\hspace{2em}C55混凝土,\ $s_1\geq 7d$且,\ $s_2\geq 3.5d,\ f_{bd}=5.375N/mm^2$\\");
					outM.WriteLine(" C55混凝土, s1≥7d且, s2≥3.5d, Fbd=5.375N/mm^2");
				}
				else if (JS1 >= 6 * JD && JS2 >= 3 * JD)
				{
					FBD = 4.875;
					InputT.WriteLine(@"\hspace{2em}C55混凝土,\ $s_1\geq 6d$且,\ $s_2\geq 3d,\ f_{bd}=4.875N/mm^2$\\");
					outM.WriteLine(" C55混凝土, s1≥6d且, s2≥3d, Fbd=4.875N/mm^2");
				}
				else if (JS1 >= 5 * JD && JS2 >= 2.5 * JD)
				{
					FBD = 4.375;
					InputT.WriteLine(@"\hspace{2em}C55混凝土,\ $s_1\geq 5d$且,\ $s_2\geq 2.5d,\ f_{bd}=4.375N/mm^2$\\");
					outM.WriteLine(" C55混凝土, s1≥5d且, s2≥2.5d, Fbd=4.375N/mm^2");
				}
				else
				{
					FBD = 0;
					InputT.WriteLine(@"\hspace{2em}C55混凝土,\ $s_1< 5d$或,\ $s_2< 2.5d,\ f_{bd}=0.0N/mm^2$\\");
					outM.WriteLine(" C55混凝土, s_1<5d或, s2<2.5d, Fbd=0.0N/mm^2");
				}
			}
			else if (ICS >= 60)
			{
				// Every grade of 60 or more uses the same f_bd values and prints its own grade
				// number.
				if (JS1 >= 7 * JD && JS2 >= 3.5 * JD)
				{
					FBD = 5.5;
					InputT.WriteLine(@"\hspace{{2em}}C{0,2}混凝土,\ $s_1\geq 7d$且,\ $s_2\geq 3.5d,\ f_{{bd}}=5.5N/mm^2$\\", ICS);
					outM.WriteLine(" C{0,2}混凝土, s1≥7d且, s2≥3.5d, Fbd=5.5N/mm^2", ICS);
				}
				else if (JS1 >= 6 * JD && JS2 >= 3 * JD)
				{
					FBD = 5.0;
					InputT.WriteLine(@"\hspace{{2em}}C{0,2}混凝土,\ $s_1\geq 6d$且,\ $s_2\geq 3d,\ f_{{bd}}=5.0N/mm^2$\\", ICS);
					outM.WriteLine(" C{0,2}混凝土, s1≥6d且, s2≥3d, Fbd=5.0N/mm^2", ICS);
				}
				else if (JS1 >= 5 * JD && JS2 >= 2.5 * JD)
				{
					FBD = 4.5;
					InputT.WriteLine(@"\hspace{{2em}}C{0,2}混凝土,\ $s_1\geq 5d$且,\ $s_2\geq 2.5d,\ f_{{bd}}=4.5N/mm^2$\\", ICS);
					outM.WriteLine(" C{0,2}混凝土, s1≥5d且, s2≥2.5d, Fbd=4.5N/mm^2", ICS);
				}
				else
				{
					FBD = 0;
					InputT.WriteLine(@"\hspace{{2em}}C{0,2}混凝土,\ $s_1< 5d$或,\ $s_2< 2.5d,\ f_{{bd}}=0.0N/mm^2$\\", ICS);
					outM.WriteLine(" C{0,2}混凝土, s1<5d或, s2<2.5d, Fbd=0.0N/mm^2", ICS);
				}
			}
			//
			InputT.WriteLine(@"植筋的基本锚固深度计算\\");
			if (KEY == 0)
			{
				// The basic depth is l_s = 0.2·α_spt·d·f_sd/f_bd: 0.2 × 1.00 × 20 × 360 / 4.0 =
				// 360 mm. An FBD of 0 makes the quotient non-finite.
				ALS = 0.2 * ASPT * JD * FSD / FBD;
				InputT.WriteLine(@"$l_s=0.2\alpha_{{spt}}df_{{sd}}/f_{{bd}}=0.2\times{0,4:F2}\times{1,2}\times{2,4:F0}/{3,5:F3}={4,6:F0}mm$\\[9pt]",
					ASPT, JD, FSD, FBD, ALS);
				outM.WriteLine(@" ls=0.2×αspt×d×Fsd/Fbd=0.2×{0,4:F2}×{1,2}×{2,4:F0}/{3,5:F3}={4,6:F0}mm",
					ASPT, JD, FSD, FBD, ALS);
			}
			else
			{
				// Any KEY other than 0 divides by 0.8·f_bd, which lengthens l_s by a quarter: 360
				// mm becomes 450 mm.
				ALS = 0.2 * ASPT * JD * FSD / (0.8 * FBD);
				InputT.WriteLine(@"$l_s=0.2\alpha_{{spt}}df_{{sd}}/(0.8f_{{bd}})=0.2\times{0,4:F2}\times{1,2}\times{2,4:F0}/(0.8\times{3,5:F3})={4,6:F0}mm$\\[9pt]",
					ASPT, JD, FSD, FBD, ALS);
				outM.WriteLine(@" ls=0.2×αspt×d×Fsd/(0.8×Fbd)=0.2×{0,4:F2}×{1,2}×{2,4:F0}/(0.8×{3,5:F3})={4,6:F0}mm",
					ASPT, JD, FSD, FBD, ALS);
			}
			//
			InputT.WriteLine(@"单根植筋锚固的承载力设计值\\");
			// N^b_t = f_sd·A_s in N: 360 × 314.2 ≈ 113097 N. The result string divides by 1000 to
			// print it in kN.
			PD = FSD * PFT;
			InputT.WriteLine(@"$N^b_t=f_{{sd}}A_s={0,4:F0}\times{1,7:F1}={2,9:F0}N$\\[9pt]", FSD, PFT, PD);
			outM.WriteLine(@" N^b_t=Fsd×As={0,4:F0}×{1,7:F1}={2,9:F0}N", FSD, PFT, PD);
			//
			InputT.WriteLine(@"植筋锚固深度设计值\\");
			// The design depth is l_d = ψ_N·ψ_ae·l_s: 1.05 × 1.10 × 360 ≈ 416 mm. The result
			// string built next carries N^b_t in kN and l_d in mm, and it goes to
			// StaticParameter.TXT.
			PN0 = PBN * XL * ALS;
			InputT.WriteLine(@"$l_d=\psi_N\psi_{{ae}}l_s={0,4:F2}\times{1,4:F2}\times{2,6:F0}={3,6:F0}mm$\\[9pt]", PBN, XL, ALS, PN0);
			outM.WriteLine(@" ld=ψ_N×ψae×ls={0,4:F2}×{1,4:F2}×{2,6:F0}={3,6:F0}mm", PBN, XL, ALS, PN0);
			//
			//
			// Part 3: End Output
			ABC = string.Format(@"N^b_t={0,6:F1}kN, Ld={1,6:F0}mm", PD / 1000, PN0);
			//
			StaticParameter.TXT = ABC;
			// Ends the LaTeX body; this is the last line this method adds to temp9.tex.
			InputT.WriteLine(@"\end{document}");
			outM.Close();
			InputT.Close();
		}
		//
	}
}

/*
 * Computes, for a rectangular column strengthened by enlarging its section under seismic design,
 * the volumetric stirrup ratio from the original and new hoops and the longitudinal steel ratio of
 * the enlarged section. It echoes the inputs to the LaTeX book temp9.tex (appended, GB2312) and to
 * the summary text8.tex (recreated). It then writes each formula with its numbers and leaves both
 * ratios in StaticParameter.TXT.
 */
using System;
using System.IO;
using System.Text;

namespace RalreLor
{
   internal class Callarel113
	{
		//================增大截面法加固矩形柱-配箍特征值的计算==================
		public static void CHARA(string NMGJ, int IA0, int IA, int IB0, int IH0, int IB, int IH, int IDG, int IS0,int JDG, int ISS, int NB, int NH, double AS0, double AS)
		{
			int IKIND;
			double PI = 3.1416;
			double VOL, LX, LY, LX0, LY0, A1;
			double RHO0;
			// ------->算法和程序文件名称
			string NAME, NM;
			NAME = "增大截面法加固矩形柱配箍特征值的计算";
			System.IO.FileStream fs = new System.IO.FileStream("text8.tex", System.IO.FileMode.Create, System.IO.FileAccess.Write);
			StreamWriter sw = new StreamWriter(fs);
			Swritex.TEXHEAD2(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, 115, NMGJ, NAME);
			// -------混凝土强度等级
			IKIND = 1000 * IB + (int)(IH / 10.0);
			IKIND = Rallaren0.KFDND1(IKIND);
			if (IKIND > 12)
				IKIND = 12; // 网格编码是值IND=1,2,...,12 C15~C60)
			System.IO.FileStream fs0 = new System.IO.FileStream("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
			StreamWriter sw0 = new StreamWriter(fs0, System.Text.Encoding.GetEncoding("GB2312"));
			sw0.WriteLine("四、输入信息\\\\");
			sw0.WriteLine("1、原构件信息\\\\");
			sw0.WriteLine("\\begin{tabbing}");
			sw0.WriteLine("\\hspace{{4em}}\\= 截面宽度：\\ $b_0={0,4}mm$\\\\",IB0);
			sw0.WriteLine("\\>截面高度：  \\ $h_0={0,4}mm$\\\\",IH0);
			sw0.WriteLine("\\>纵向钢筋保护层厚度：\\ $c_0={0,3}mm$\\\\",IA0);
			sw0.WriteLine("\\>原纵向钢筋面积$A_{{s0}}={0,7:F1}mm^2$\\\\",AS0);
			if (IDG == 7)
			{
				sw0.WriteLine("\\>原箍筋直径=6.5mm\\\\");
			}
			else
			{
				sw0.WriteLine("\\>原箍筋直径={0,2}mm\\\\",IDG);
			}
			sw0.WriteLine("\\>原箍筋肢数：b边\\ {0,2}肢;\\ h边{1,2}肢\\\\",NB,NH);
			sw0.WriteLine("\\>原箍筋间距：\\ {0,3}mm\\\\",IS0);
			sw0.WriteLine("\\end{tabbing}");
			sw0.WriteLine("2、加固信息\\\\");
			sw0.WriteLine("\\begin{tabbing}");
			sw0.WriteLine("\\hspace{{4em}}\\= 加固后柱截面宽$b={0,5}mm$\\\\",IB);
			sw0.WriteLine("\\>加固后柱截面高$h={0,5}mm$\\\\",IH);
			sw0.WriteLine("\\>加固后柱纵筋保护层厚$c={0,3}mm$\\\\",IA);
			sw0.WriteLine("\\>纵向钢筋面积$A_{{s}}={0,7:F1}mm^2$\\\\",AS);
			if (JDG == 7)
			{
				sw0.WriteLine("\\>箍筋直径：\\ 6.5mm\\\\");
			}
			else
			{
				sw0.WriteLine("\\>箍筋直径：\\ {0,4}mm\\\\",JDG);
			}
			sw0.WriteLine("\\>箍筋间距：\\ {0,4}mm\\\\",ISS);
			sw0.WriteLine("\\end{tabbing}");
			sw0.WriteLine("3、荷载和地震设防信息\\\\");
			sw0.WriteLine("\\begin{tabbing}");
			sw0.WriteLine("\\hspace{4em}\\= 抗震设计\\\\");
			sw.WriteLine(" 抗震设计");
			sw0.WriteLine("\\end{tabbing}");
			sw0.WriteLine("五、计算\\\\");
			// ----------------计算结果写出
			// --------- 体积配箍率计算
			sw.WriteLine(" 原柱截面宽b0={0,5}mm; 截面高h0={1,5}mm; 纵筋保护层厚c0={2,3}mm", IB0, IH0, IA0);
			sw.WriteLine("");
			sw.WriteLine(" 加固后柱截面宽b ={0,5}mm; 截面高h={1,5}mm; 纵筋保护层厚c={2,3}mm", IB, IH, IA);
			sw.WriteLine("");
			if (IDG == 7)
			{
				sw.WriteLine(" 原箍筋直径d0=6.5mm;原箍筋间距s0={0,3}mm;箍筋肢数:b边={1,2}; h边={2,2}", IS0, NB, NH);
			}
			else
			{
				sw.WriteLine(" 原箍筋直径d0={0,2}mm;原箍筋间距s0={1,3}mm;箍筋肢数:b边={2,2}; h边={3,2}", IDG, IS0, NB, NH);
			}
			if (JDG == 7)
			{
				sw.WriteLine(" 新增箍筋直径d=6.5mm;箍筋间距s={0,3}mm;箍筋肢数:b边=2; h边=2", ISS);
			}
			else
			{
				sw.WriteLine(" 新增箍筋直径d={0,2}mm;箍筋间距s={1,3}mm;箍筋肢数:b边=2; h边=2", JDG, ISS);
			}
			// Diameter code 7 stands for a 6.5mm bar, in the computation as in the text.
			double D0 = IDG == 7 ? 6.5 : IDG, D = JDG == 7 ? 6.5 : JDG;
			// 原配箍筋长度LX0,LY0
			LX0 = IB0 - 2.0 * IA0 + D0;
			LY0 = IH0 - 2.0 * IA0 + D0;
			sw0.WriteLine("$l_{{x0}}=b_0-2(c_0-d_0/2)={0,5}-2\\times({1,3}-{2,2}/2)={3,8:F0}mm$\\\\[9pt]",IB0,IA0,D0,LX0);
			sw0.WriteLine("$l_{{y0}}=h_0-2(c_0-d_0/2)={0,5}-2\\times({1,3}-{2,2}/2)={3,8:F0}mm$\\\\[9pt]",IH0,IA0,D0,LY0);
			sw.WriteLine(" Lx0={0,7:F0}mm;Ly0={1,7:F0}mm", LX0,LY0);
			LX = IB - 2.0 * IA + D;
			LY = IH - 2.0 * IA + D;
			sw0.WriteLine("$l_x=b-2(a-d/2)={0,5}-2\\times({1,3}-{2,2}/2)={3,8:F0}mm$\\\\[9pt]",IB,IA,D,LX);
			sw0.WriteLine("$l_y=h-2(a-d/2)={0,5}-2\\times({1,3}-{2,2}/2)={3,8:F0}mm$\\\\[9pt]",IH,IA,D,LY);
			// The core area uses the cover-reduced sides and is multiplied in int before being
			// stored as double; e.g. (400-60)×(400-60) = 115600 mm².
			A1 = (IB - IA - IA) * (IH - IA - IA);
			sw0.WriteLine("$A_{{cor}}=(b-2a)(h-2a)=({0,5}-2\\times{1,3})\\times({2,5}-2\\times{3,3})={4,12:F0}mm^2$\\\\[9pt]",IB,IA,IH,IA,A1);
			sw.WriteLine(" Lx={0,7:F0} mm; Ly={1,7:F0} mm; Acor={2,12:F0} mm^2", LX, LY,A1);
			// Each hoop set adds total leg length times bar area πd²/4, divided by its spacing.
			// The original set uses NB legs of l_y0 and NH of l_x0, and the new set is taken as
			// two legs each way. The sum is divided by A_cor, with PI as 3.1416. A zero spacing
			// gives infinity or NaN, since the division is in double.
			VOL = ((NB * LY0 + NH * LX0) * D0 * D0 * PI / IS0 + 2.0 * (LY + LX) * D * D * PI / ISS) / (4.0 * A1);
			sw0.WriteLine("$\\rho_v=\\frac{\\frac{(nl_{y0}+ml_{x0})d_0^2\\pi}{s_0}+\\frac{(2l_y+2l_x)d^2\\pi}{s}}{4A_{cor}}$\\\\[9pt]");
			sw0.WriteLine("$=\\frac{{\\frac{{({0,2}\\times{1,7:F0}+{2,2}\\times{3,7:F0})\\times{4,2}^2\\pi}}{{{5,3}}}+\\frac{{(2\\times{6,7:F0}+2\\times{7,7:F0})\\times{8,2}^2\\pi}}{{{9,3}}}}}{{4\\times{10,12:F0} }}={11,8:F4}\\%$\\\\[9pt]",NB,LY0,NH,LX0,D0,IS0,LY,LX,D,ISS,A1,100.0*VOL);
			// ===========纵筋配筋率
			RHO0 = (AS0 + AS) / (IB * IH);
			sw0.WriteLine("加固后柱纵筋配筋率$\\rho=\\frac{{A_{{s0}}+A_{{s1}}}}{{bh}}=\\frac{{{0,7:F1}+{1,7:F1} }}{{{2,5}\\times{3,5}}}={4,5:F3}\\%$\\\\[9pt]",AS0,AS,IB,IH,100.0*RHO0);
			// Both ratios are held as fractions and multiplied by 100 only for display.
			sw.WriteLine(" 加固后柱纵筋配筋率ρ=(As0+As1)/(bh)={0,5:F3}%,体积配箍率ρv={1,7:F3}%", 100.0 * RHO0, 100.0 * VOL);

			NM = String.Format("加固后柱纵筋配筋率ρ={0,5:F3}%,体积配箍率ρv={1,5:F3}", 100.0 * RHO0, 100.0 * VOL);
			StaticParameter.TXT = NM;
			sw0.WriteLine("\\end{document}");
			// Closing the writers flushes both files, so the text reaches disk only here.
			sw.Close();
			sw0.Close();

		}
	}
}

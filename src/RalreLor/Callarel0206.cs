/*
 * Computes the replacement-concrete thickness for a reinforced beam being strengthened in bending.
 * It writes a LaTeX calculation book to temp9.tex (appended, GB2312), writes a plain summary to
 * text8.tex, and leaves a one-line result in StaticParameter.TXT. It echoes the inputs and
 * material strengths, closes both writers, gets the original section's capacity from Bmmu0.BMMU0,
 * then reopens both files for append. If that capacity is below the design moment, it finds the
 * compression depth x_n and then the replacement depth h_n, accepting h_n only when it does not
 * exceed x_n; otherwise it reports that no strengthening is needed.
 */
using System;
using System.IO;
using System.Text;

namespace RalreLor
{


	internal class Callarel0206
	{
		public static void CALLAREL0206(int KEYID, string NMGJ, int IB, int IH, int IA, int IAB, int IC0, int ICS, int ISS, ref int IHN, double AS, double ASB, double XM2)
		{
			int IKIND, KEY;
			double ALF = 0.0, ALF1, FC0, FCS, FY, HO, XN, HNX;
			bool SOLVED = true;
			// ------->算法和程序文件名称
			string NM = "", NAME;
			NAME = "置换法受弯梁加固设计(求混凝土置换厚度)";
			Swritex.TEXHEAD2(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, 205, NMGJ, NAME);
			TexFIG1A.TEXFIGZH(IB, IH, 0);
			// text8.tex is recreated, which truncates any old copy, while temp9.tex is appended
			// to, so the calculation book continues whatever that file already holds.
			System.IO.FileStream fs = new System.IO.FileStream("text8.tex", System.IO.FileMode.Create, System.IO.FileAccess.Write);
			StreamWriter sw = new StreamWriter(fs);
			System.IO.FileStream fs0 = new System.IO.FileStream("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
			StreamWriter sw0 = new StreamWriter(fs0, System.Text.Encoding.GetEncoding("GB2312"));
			// 部分計算結果写出
			sw0.WriteLine("四、输入信息\\\\");
			sw0.WriteLine("1、原构件信息\\\\");
			sw0.WriteLine("\\begin{tabbing}");
			sw0.WriteLine("\\hspace{{4em}}\\= 梁截面宽度：\\ $b={0,4}mm$\\\\",IB);
			sw0.WriteLine("\\>梁截面高度： \\ $h={0,4}mm$\\\\",IH);
			sw0.WriteLine("\\>混凝土强度等级：\\ C{0,2}\\\\",IC0);
			// Grades above 300 are labelled HRB and the rest HPB; e.g. 400 prints HRB400 and 300
			// prints HPB300.
			if (ISS > 300)
			{
				sw0.WriteLine("\\>纵筋强度等级：  \\ HRB{0,3}\\\\",ISS);
			}
			else
			{
				sw0.WriteLine("\\>纵筋强度等级：  \\ HPB{0,3}\\\\",ISS);
			}
			sw0.WriteLine("\\>受拉纵筋截面面积：\\ $A_{{s}}={0,7:F1}mm^2$\\\\",AS);
			sw0.WriteLine("\\>受压纵筋截面面积：\\ $A'_{{s}}={0,7:F1}mm^2$\\\\",ASB);
			sw0.WriteLine("\\>受拉纵筋合力点至砼近边距离：\\ $a_{{s}}={0,3}mm$\\\\",IA);
			// The 0.1 mm² threshold is the same one used below to treat the beam as having no
			// compression steel.
			if (ASB > 0.1)
				sw0.WriteLine("\\>受压纵筋合力点至砼近边距离：\\ $a'_{{s}}={0,3}mm$\\\\",IAB);
			sw0.WriteLine("\\end{tabbing}");
			sw0.WriteLine("2、加固信息\\\\");
			// --------------------------------------
			sw0.WriteLine("\\begin{tabbing}");
			sw0.WriteLine("\\hspace{{4em}}\\= 加固用混凝土强度等级：\\ C{0,2}\\\\",ICS);
			sw0.WriteLine("\\end{tabbing}");
			sw0.WriteLine("3、荷载信息\\\\");
			sw0.WriteLine("\\begin{tabbing}");
			sw0.WriteLine("\\hspace{{4em}}\\= 加固后弯矩设计值$M={0,9:F2}kN\\bullet m$\\\\",XM2);
			sw0.WriteLine("\\end{tabbing}");
			sw.WriteLine(" b={0,5}, h={1,5}, a={2,3}mm, a'={3,3}mm", IB, IH, IA, IAB);
			sw0.WriteLine("五、计算系数\\\\");
			FY = Rallaren1.GETFY(ISS); //钢筋抗拉强度
			sw0.WriteLine("\\hspace{{2em}}1、钢筋抗拉强度$f_{{y}}={0,4:F0}N/mm^2$\\\\",FY);
			FC0 = Rallaren0.GETFCD(IC0); //原混凝土抗压强度设计值
			sw0.WriteLine("\\hspace{{2em}}2、原混凝土抗压强度$f_{{c0}}={0,4:F1}N/mm^2$\\\\",FC0);
			// The α1 computed next falls linearly from 1.0 at C50 to 0.94 at C80 and is clamped
			// outside that range; e.g. C65 gives 1 - 0.06×15/30 = 0.97.
			FCS = Rallaren0.GETFCD(ICS); //增大截面混凝土抗压强度设计值
			// 加固混凝土系数α1
			if (ICS <= 50)
				ALF1 = 1.0;
			else if (ICS >= 80)
				ALF1 = 0.94;
			else
				ALF1 = 1.0 - 0.06 * (ICS - 50.0) / 30.0;
			sw0.WriteLine("\\hspace{{3.5em}}加固混凝土抗压强度$f_{{c}}={0,4:F1}N/mm^2$\\\\",FCS);
			sw0.WriteLine("六、计算\\\\");
			// -------------------------------------
			sw0.WriteLine("原梁承载力\\\\[9pt]");
			HO = IH - IA;
			sw0.WriteLine("$h_0=h-a_s={0,5}-{1,3}={2,5}mm$\\\\[9pt]",IH,IA,IH-IA);
			// Both writers are closed so all text so far is on disk before Bmmu0.BMMU0 runs; they
			// are reopened in append mode afterwards, so text8.tex keeps its earlier lines.
			sw0.Close();
			sw.Close();
			//===============================混凝土受压区计算高度XN=====================================
			Bmmu0.BMMU0(IA, IAB, IB, IH, 0, 0, IC0, ISS,
			  out KEY, out IKIND, AS, ASB, FC0, out XN);
			// ===============原截面承载力==============================
			fs0 = System.IO.File.Open("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
			sw0 = new StreamWriter(fs0, System.Text.Encoding.GetEncoding("GB2312"));
			fs = System.IO.File.Open("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
			sw = new StreamWriter(fs);
			// XN from Bmmu0.BMMU0 is used as the original capacity in N·mm (it is printed as
			// XN/1e6 kN·m), while XM2 is in kN·m, hence the 1e6 factor.
			if (XN < 1e6*XM2)
			{
				sw.WriteLine(" M_u<M, 需要加固");
				sw0.WriteLine("$M_u<M$,\\ 需要加固\\\\[9pt]");
				//------------求加固后受压区高度-----------------
				if (ASB < 0.1 )
				{
					// e.g. f_y=360, A_s=1000, h0=500 and M=150 give x_n = 2×(1.8e8 - 1.5e8)/3.6e5
					// ≈ 166.7 mm.
					ALF = 2.0 * (FY * AS * HO - 1000000.0 * XM2) / (FY * AS);
					sw0.WriteLine("$x_n=2\\frac{{f_yA_sh_0-M}}{{f_yA_s}}=2\\times\\frac{{{0,4:F0}\\times{1,8:F1}\\times{2,4}-{3,8:F2}\\times10^6}}{{{4,4:F0}\\times{5,8:F1} }}={6,9:F1}mm$\\\\[9pt]",FY,AS,IH-IA,XM2,FY,AS,ALF);
					sw.WriteLine(" x=2×(Fy×As×h0-M)/(Fy×As)={0,9:F1}mm", ALF);
				}
				else
				{
					sw0.WriteLine("$x_n=2\\frac{f_yA_sh_0-f'_yA'_sa'-M}{f_yA_s-f'_yA'_s}$\\\\[9pt]");
					// The same f_y serves both steels, so this is true whenever A_s - A's < 1/f_y,
					// which also catches zero and negative denominators; with SOLVED false no h_n
					// is computed and IHN keeps its caller's value.
					if (FY * AS - FY * ASB< 1.0)
					{
						sw.WriteLine(" x=2(Fy×As×h0-Fy×A's×a'-M)/(Fy×As-F'y×A's)");
						sw.WriteLine(" 分母(Fy×As-F'y×A's)={0,9:F6}接近0，输入数据有误？", FY * AS - FY * ASB);
						sw0.WriteLine(" 分母$={0,9:F6}$接近0，输入数据有误？\\\\[9pt]",FY*AS-FY*ASB);
						NM = String.Format("分母(Fy×As-F'y×A's)={0,9:F6}接近0，输入数据有误？", FY * AS - FY * ASB);
						SOLVED = false;
					}
					else
					{
						ALF = 2.0 * (FY * AS * HO - FY * ASB * IAB - 1000000.0*XM2) / (FY * AS - FY * ASB);
						sw0.WriteLine("$=2\\times\\frac{{{0,4:F0}\\times{1,8:F1}\\times{2,4}-{3,4:F0}\\times{4,8:F1}\\times{5,4}-{6,12:F2}\\times10^6}}{{{7,4:F0}\\times{8,8:F1}-{9,4:F0}\\times{10,8:F1} }}={11,12:F1}mm$\\\\[9pt]",FY,AS,IH-IA,FY,ASB,IAB,XM2,FY,AS,FY,ASB,ALF);
						sw.WriteLine(" x=2(Fy×As×h0-Fy×A's×a'-M)/(Fy×As-F'y×A's)={0,12:F1}mm", ALF);
					}
				}
				if (SOLVED)
				{
					//---------------------求加固后梁截面高度HN----------------
					double ALF3 = FY * AS - FY * ASB - ALF1 * FC0 * IB * ALF;
					double BFT = ALF1 * IB * (FCS - FC0);
					HNX = ALF3 / BFT;
					if (HNX <= ALF)
					{
						sw0.WriteLine("按照规范GB50367-2013式(6.2.3-2),\\ 置换混凝土厚度\\\\[9pt]");
						// The printed formula here omits the f'_yA'_s term, while HNX always
						// includes it.
						if (ASB < 0.1)
						{
							sw0.WriteLine("$h_n=\\frac{{f_yA_s-\\alpha_1f_{{c0}}bx_n}}{{\\alpha_1b(f_c-f_{{c0}})}}=\\frac{{{0,4:F0}\\times{1,8:F1}-{2,4:F2}\\times{3,4:F1}\\times{4,4}\\times{5,8:F1} }}{{{6,4:F2}\\times{7,4}\\times({8,4:F1}-{9,4:F1})}}={10,12:F2}mm$\\\\[9pt]",FY,AS,ALF1,FC0,IB,ALF,ALF1,IB,FCS,FC0,HNX);
							sw.WriteLine(" hn=(Fy×As-α1×Fc0×b×x)/(α1×b×(Fc-Fc0))={0,12:F2}mm", HNX);
						}
						else
						{
							sw0.WriteLine("$h_n=\\frac{f_yA_s-f'_yA'_s-\\alpha_1f_{c0}bx_n}{\\alpha_1b(f_c-f_{c0})}$\\\\[9pt]");
							sw0.WriteLine("\\indent$=\\frac{{{0,4:F0}\\times{1,8:F1}-{2,4:F0}\\times{3,8:F1}-{4,4:F2}\\times{5,4:F1}\\times{6,4}\\times{7,12:F1} }}{{{8,4:F2}\\times{9,4}\\times({10,4:F1}-{11,4:F1})}}={12,12:F2}mm$\\\\[9pt]",FY,AS,FY,ASB,ALF1,FC0,IB,ALF,ALF1,IB,FCS,FC0,HNX);
							sw.WriteLine(" hn=(Fy×As-F'y×A's-α1×Fc0×b×x)/(α1×b×(Fc-Fc0))={0,12:F2}mm", HNX);
						}
						NM = String.Format("xn={0,7:F1}mm,置换混凝土厚度hn={1,7:F2}mm", ALF, HNX);
						StaticParameter.TXT = NM;
						// The cast truncates, e.g. 57.8 mm becomes 57; the rejected branch below
						// also sets IHN.
						IHN = (int)HNX;
					}
					else
					{
						sw0.WriteLine("$h_n=\\frac{f_yA_s-f'_yA'_s-\\alpha_1f_{c0}bx_n}{\\alpha_1b(f_c-f_{c0})}$\\\\[9pt]");
						sw0.WriteLine("\\indent$=\\frac{{{0,4:F0}\\times{1,8:F1}-{2,4:F0}\\times{3,8:F1}-{4,4:F2}\\times{5,4:F1}\\times{6,4}\\times{7,12:F1} }}{{{8,4:F2}\\times{9,4}\\times({10,4:F1}-{11,4:F1})}}={12,12:F2}mm$\\\\[9pt]",FY,AS,FY,ASB,ALF1,FC0,IB,ALF,ALF1,IB,FCS,FC0,HNX);
						sw.WriteLine(" hn=(Fy×As-F'y×A's-α1×Fc0×b×x)/(α1×b×(Fc-Fc0))={0,12:F2}mm", HNX);
						sw.WriteLine(" hn={0,8:F1}>xn={1,12:F1}mm", HNX, ALF);
						sw.WriteLine(" 表明加固后不能承担作用弯矩，或因置换混凝土强度太低");
						sw0.WriteLine("$hn={0,8:F1}>xn={1,12:F1}mm$\\\\[9pt]",HNX,ALF);
						sw0.WriteLine("表明加固后不能承担作用弯矩，或因置换混凝土强度太低\\\\[9pt]");
						NM = String.Format("hn={0,8:F1}>xn={1,12:F1}mm,或因置换混凝土强度太低", HNX, ALF);
						IHN = (int)HNX;
					}
				}
				
			}
			else
			//----------------原截面能承担已知弯矩，不需要加固-----------------
			{
				sw0.WriteLine("原梁能承担弯矩$M_u={0,9:F1}kN\\bullet m>$作用弯矩，不必加固！\\\\[9pt]",XN/1.0e6);
				sw.WriteLine(" 原梁能承担弯矩Mu={0,9:F1}kN·m>作用弯矩，不必加固！", XN/1.0e6);

				NM = String.Format("原梁能承担弯矩Mu={0,9:F1}kN·m>作用弯矩，不必加固！", XN / 1.0e6);
			}
			// --------------末尾
			sw0.WriteLine("\\end{document}");
			// 将计算结果写到显示缓冲区 
			StaticParameter.TXT = NM;
			sw.Close();
			sw0.Close();
		}
	}
}

/*
 * Reports two prestressed-beam checks as LaTeX lines appended to temp9.tex, with a shorter
 * plain-text trail in text8.tex from RALLAREN404. QASORT compares short- and long-term bottom
 * tensile stresses with the precompression SIGPC and returns a class code in KEYAB. RALLAREN404
 * treats the strengthened member as eccentrically compressed and derives the characteristic crack
 * width WFK from the eccentricity, the lever arm and the steel stress. Both methods open their own
 * writers on each call and close them at the end, so a call only adds to what earlier steps wrote.
 */
using System;
using RalreLor;

namespace CALLAREL {
	class Rallaren404
	{
		//KEYAB>0 === A,B类预应力
		public static void QASORT(double FTK, double RI0, out double SIGLT, double SIGPC, double SIGST, double XMG, double XML, double Y2, out int KEYAB)
		{
			// KEYAB becomes 1 when the short-term excess SIGST-SIGPC stays within 0.75·FTK and the
			// long-term excess is not positive. Otherwise the dead-load stress alone is compared
			// with SIGPC: below it gives 2, and otherwise 3, with no class line written for 3.
			// SIGLT goes back to the caller as the long-term stress.
			System.IO.FileStream aFs = new System.IO.FileStream(@"temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
			System.IO.StreamWriter aSw = new System.IO.StreamWriter(aFs, System.Text.Encoding.GetEncoding("GB2312"));//gb2312编码该类当中接受值
			System.IO.FileStream aFs518 = new System.IO.FileStream(@"text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
			System.IO.StreamWriter aSw518 = new System.IO.StreamWriter(aFs518);
			aSw.WriteLine("荷载短期效应组合下：\\\\[9pt]");
			double SIGSTPC = SIGST - SIGPC;
			aSw.WriteLine(@"$\sigma_{{st}}-\sigma_{{pc}}={0,9:F1}-{1,8:F2}={2,9:F2}MPa$\\[9pt]", SIGST, SIGPC, SIGSTPC); ;
			aSw.WriteLine("荷载长期效应组合下梁跨中弯矩：\\\\[9pt]");
			// The long-term combination takes 0.4 of the live moment; the short-term one in RALLAREN404
			// takes 0.7.
			double RMS = XMG + 0.4 * XML;
			aSw.WriteLine(@"$M_s=M_G+0.4M_L={0,12:F2}+0.4\times{1,12:F2}={2,12:F2}kN\bullet m$\\[9pt]", XMG, XML, RMS);
			aSw.WriteLine("荷载长期效应组合下跨中梁底拉应力：\\\\[9pt]");
			// Moment in kN·m becomes N·mm through 1e6, and with Y2 in mm and RI0 in mm^4 the
			// result is in MPa; e.g. 1200 kN·m, Y2 = 600 and RI0 = 3e11 give 1200e6·600/3e11 = 2.4
			// MPa.
			SIGLT = RMS * 1e6 * Y2 / RI0;
			aSw.WriteLine(@"$\sigma_{{lt}}=\frac{{M_ly_2}}{{I_0}}=\frac{{{0,9:F1}\times10^6\times{1,8:F1} }}{{{2,9:F1}\times10^9}}={3,8:F2}MPa$\\[9pt]", RMS, Y2, RI0 / 1e9, SIGLT);
			double SIGLTPC = SIGLT - SIGPC;
			aSw.WriteLine(@"$\sigma_{{lt}}-\sigma_{{pc}}={0,9:F1}-{1,8:F2}={2,9:F2}MPa$\\[9pt]", SIGLT, SIGPC, SIGLTPC); ;
			// Both conditions must hold for class A; failing either one takes the else branch.
			if (((SIGSTPC <= 0.75 * FTK) && (SIGLTPC <= 0.0)))
			{
				aSw.WriteLine(@"$\sigma_{{st}}-\sigma_{{pc}}\leq 0.75f_{{tk}}=0.75\times{0,5:F2}={1,9:F2}MPa$\\[9pt]", FTK, Math.Round(0.75 * FTK, 2));
				aSw.WriteLine(@"并且$\sigma_{lt}-\sigma_{pc}\leq 0$,\ 此为A类预应力构件。\\[9pt]");
				KEYAB = 1;
			}//A 类预应力混凝土
			else
			{
				aSw.WriteLine(@"$\sigma_{{st}}-\sigma_{{pc}}>0.75f_{{tk}}=0.75\times{0,5:F2}={1,9:F2}MPa$\\[9pt]", FTK, Math.Round(0.75 * FTK, 2));
				aSw.WriteLine("结构自重作用下梁跨中弯矩：\\\\[9pt]");
				RMS = XMG + 0.4 * XML;
				aSw.WriteLine(@"$M_s=M_G={0,12:F2}kN\bullet m$\\[9pt]", XMG);
				aSw.WriteLine("结构自重作用下跨中梁底拉应力：\\\\[9pt]");
				// Only the dead-load moment XMG enters this stress, and it alone decides between
				// codes 2 and 3.
				double SIGLT0 = XMG * 1e6 * Y2 / RI0;
				aSw.WriteLine(@"$\sigma_{{Gd}}=\frac{{M_ly_2}}{{I_0}}=\frac{{{0,9:F1}\times10^6\times{1,8:F1} }}{{{2,9:F1}\times10^9}}={3,8:F2}MPa$\\[9pt]", RMS, Y2, RI0 / 1e9, SIGLT0);

				if (SIGLT0 >= SIGPC)
				{
					KEYAB = 3;
				}
				else //B类预应力构件
				{
					aSw.WriteLine(@"$\sigma_{Gd}<\sigma_{pc}$,\ 此为B类预应力构件。\\[9pt]");
					KEYAB = 2;
				}
			}
			aSw518.Close();
			aSw.Close();
		}
		
		public static void RALLAREN404(int IA, int IB, int IBF, int IH, int IHF, int ISS, int JC, int LH0, double AS, double CI, double C3, double DIME, double XM1, double XM2, double XMP, double F, double CC, double Y2, out double WFK) {
			string ABC = "";

			System.IO.FileStream aFs = new System.IO.FileStream(@"temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
			System.IO.StreamWriter aSw = new System.IO.StreamWriter(aFs, System.Text.Encoding.GetEncoding("GB2312"));
			System.IO.FileStream aFs518 = new System.IO.FileStream(@"text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
			System.IO.StreamWriter aSw518 = new System.IO.StreamWriter(aFs518);
			// H0 is the effective depth, the height less the distance IA to the tension steel; it
			// stays an int, so each division by it below relies on the other operand being double.
			int H0 = IH - IA;
			// Esn, looked up from ISS through Rallaren0.GETES, is the divisor that turns steel
			// stress into strain in the final width formula.
			double Esn = Rallaren0.GETES(ISS);
			double E0 = 0, E0H0 = 0;
			aSw518.WriteLine(" (6)裂缝宽度计算");
			aSw.WriteLine("(6)裂缝宽度计算\\\\[7pt]");
			aSw.WriteLine("跨中截面荷载短期效应轴向力组合值：\\\\[7pt]");
			aSw.WriteLine(@"$N_s=N_{{p2}}={0,12:F1}kN$\\[9pt]", F / 1e3);
			aSw518.WriteLine(@" 跨中荷载短期效应轴向力组合值：Ns=Np2={0,12:F1}kN", F / 1e3);
			aSw.WriteLine("跨中截面荷载短期效应弯矩组合值：\\\\[7pt]");
			double RMS2 = XM1 + 0.7 * XM2;
			aSw.WriteLine(@"$M_s=M_G+0.7M_L={0,12:F2}+0.7\times{1,12:F2}={2,12:F2}kN\bullet m$\\[9pt]", XM1, XM2, RMS2);
			aSw518.WriteLine(@" 跨中荷载短期效应弯矩组合值：M_s=M_G+0.7M_L={0,12:F2}kN·m", RMS2);
			aSw.WriteLine("跨中截面荷载长期效应轴向力组合值：\\\\[7pt]");
			aSw.WriteLine(@"$N_l=N_{{p2}}={0,12:F1}kN$\\[7pt]", F / 1e3);
			aSw518.WriteLine(" 跨中截面荷载长期效应轴向力组合值：Nl=Np2={0,12:F1}kN", F / 1e3);
			aSw.WriteLine("偏心距:\\\\[5pt]");
			// XMP arrives in N·mm and F in N, so M_s + M_p in kN·m over N_s in kN gives metres;
			// e.g. (500 + 100) / 2000 = 0.3 m, which the next scaling turns into 300 mm.
			E0 = RMS2 + XMP / 1e6;
			E0 = E0 / (F / 1e3);
			aSw.WriteLine(@"$e_0=(M_s+M_p)/N_s=({0,12:F2}+{1,12:F2})/{2,12:F2}={3,9:F3}m={4,9:F0}mm$\\[9pt]", RMS2, XMP / 1e6, F / 1e3, E0, 1e3 * E0);
			E0 = 1e3 * E0;
			aSw518.WriteLine(" 偏心距: e0=(Ms+Mp)/Ns={0,9:F0}mm", E0);
			aSw518.WriteLine(" 加固后的构件按偏心受压构件计算，两支承端看成不移动的铰，");
			aSw.WriteLine("加固后的构件按偏心受压构件计算，两支承端看成不移动的铰，\\\\[5pt]");
			aSw.WriteLine(@"构件计算长度取计算跨径$l_0=l={0,8}mm$,\ 梁高$h={1,7}mm$\\[7pt]", LH0, IH);
			E0H0 = E0 / H0;
			aSw.WriteLine(@"$e_0/h_0={0,9:F0}/{1,6}={2,9:F3}$\\[9pt]", E0, H0, E0H0);
			// The cast keeps l0/h out of integer division; e.g. LH0 = 10000, IH = 1000 and e0/h0 =
			// 300/950 ≈ 0.316 give η_s = 1 + 100/1263 ≈ 1.079.
			double Y1 = 1 + Math.Pow((double)LH0 / IH, 2) / (4000 * E0H0);
			aSw.WriteLine(@"$\eta_s=1+\frac{{(l_0/h)^2}}{{4000e_0/h_0}}=1+\frac{{({0,8}/{1,6})^2}}{{4000\times{2,8:F3} }}={3,7:F3}$\\[9pt]", LH0, IH, E0H0, Y1);
			aSw518.WriteLine(" ηs=1+(l_0/h)^2/{{4000e0/h0}}=1+({0,8}/{1,6})^2/{{4000×{2,8:F3} }}={3,7:F3}", LH0, IH, E0H0, Y1);
			aSw.WriteLine("换算截面重心轴至原纵向受拉钢筋合力点的距离：\\\\[5pt]");
			double BIG11 = Y2 - IA;
			aSw.WriteLine(@"$y_s=y_2-a_s={0,9:F0}-{1,4}={2,9:F0}mm$\\[7pt]", Y2, IA, BIG11);
			aSw518.WriteLine(" ys=y2-as={0,9:F0}-{1,4}={2,9:F0}mm", Y2, IA, BIG11);
			aSw.WriteLine("轴向压力作用点至原纵向受拉钢筋合力点的距离：\\\\[5pt]");
			// e_s adds the magnified eccentricity to y_s, so it is measured from the tension steel
			// centroid; the steel stress below is tensile only while e_s exceeds z.
			double ES = Y1 * E0 + BIG11;

			aSw.WriteLine(@"$e_s=\eta_s \times e0+y_s={0,8:F3}\times{1,9:F0}+{2,9:F0}={3,9:F1}mm$\\[9pt]", Y1, E0, BIG11, ES);
			aSw518.WriteLine(" es=ηs×e0+ys={0,8:F3}×{1,9:F0}+{2,9:F0}={3,9:F1}mm", Y1, E0, BIG11, ES);
			// IHF·(IBF−IB) is evaluated in int before dividing by the double-cast IB·H0, so the
			// ratio itself keeps its fraction.
			double Gamaf = IHF * (IBF - IB) / (double)(IB * H0);
			aSw.WriteLine(@"$\gamma'_f=\frac{{h'_f(b'_f-b)}}{{bh_0}}=\frac{{{0,6}\times({1,6}-{2,4})}}{{{3,4}\times{4,4}}}={5,5:F3}$\\[9pt]", IHF, IBF, IB, IB, H0, Gamaf);
			aSw.WriteLine("纵向受拉钢筋合力点至截面受压区合力点的距离：\\\\[5pt]");
			aSw.WriteLine(@"$z=[0.87-0.12(1-\gamma'_f)(\frac{h_0}{e_s})^2]h_0$\\[7pt]");
			double z = (0.87 - 0.12 * (1 - Gamaf) * Math.Pow(H0 / ES, 2)) * H0;
			aSw.WriteLine(@"$=[0.87-0.12(1-{0,7:F3})(\frac{{{1,6}}}{{{2,9:F0} }})^2]\times{3,6}={4,9:F1}mm$\\[9pt]", Gamaf, H0, ES, H0, z);
			aSw518.WriteLine(" z=[0.87-0.12(1-γ'f)×(h0/es)^2]×h0={0,9:F1}mm", z);
			aSw.WriteLine("钢筋应力：\\\\[5pt]");
			// F in N, lengths in mm and AS in mm² give the steel stress in MPa; it becomes the
			// numerator of the width formula.
			double BIG1 = F * (ES - z) / (AS * z);
			aSw.WriteLine(@"$\sigma_{{ss}}=\frac{{N_s(e_s-z)}}{{A_sz}}=\frac{{{0,11:F0}\times({1,9:F1}-{2,9:F1})}}{{{3,9:F1}\times{4,9:F1} }}={5,9:F2}MPa$\\[9pt]", F, ES, z, AS, z, BIG1);
			aSw518.WriteLine(" 钢筋应力：σss=Ns×(es-z)/Asz={0,9:F2}MPa", BIG1);
			// C2 is fixed at 1.5 because N_l and N_s are both taken as F, so 1 + 0.5·N_l/N_s
			// always reduces to 1 + 0.5.
			double Y2Add = 1.5;
			aSw.WriteLine(@"荷载长期作用效应影响系数：$C_2=1+0.5\frac{{N_l}}{{N_s}}=1+0.5\times\frac{{{0,9:F1} }}{{{1,9:F1} }}={2,5:F1}$\\[9pt]", F / 1e3, F / 1e3, Y2Add);
			// The effective area is twice the cover IA times the width IB; e.g. AS = 2000, IB =
			// 200 and IA = 50 give 2000/20000 = 0.1, exactly the cap applied next.
			double ROE = AS / (2 * IB * IA);
			aSw.WriteLine(@"纵向受拉钢筋的有效配筋率：$\rho_{{te}}=\frac{{A_s}}{{2a_sb}}=\frac{{{0,9:F1} }}{{2\times{1,4}\times{2,5}}}={3,9:F5}$\\[9pt]", AS, IA, IB, ROE);
			if (ROE > 0.1)
			{
				ROE = 0.1;
				aSw.WriteLine(@"$\rho_{te}>0.10$,\ 取$\rho_{te}=0.10$\\[9pt]");
			}
			aSw.WriteLine("跨中截面裂缝宽度：\\\\[7pt]");
			aSw518.WriteLine(" 跨中截面裂缝宽度：");
			aSw.WriteLine(@"$W_{fk}=C_1C_2C_3\frac{\sigma_{ss}}{E_s}(\frac{c+d}{0.36+1.7\rho_{te}})$\\[9pt]");
			// JC + DIME is the c + d term, and the width goes back through WFK in mm.
			WFK = CI * Y2Add * C3 * BIG1 * (JC + DIME) / ((0.36 + 1.7 * ROE) * Esn);
			aSw.WriteLine(@"$={0,4:F1}\times{1,4:F1}\times{2,4:F2}\times\frac{{{3,7:F2} }}{{{4,9:F0} }}(\frac{{{5,3}+{6,7:F2} }}{{0.36+1.7\times{7,9:F5} }})={8,9:F3}mm$\\[9pt]", CI, Y2Add, C3, BIG1, Esn, JC, DIME, ROE, WFK);
			aSw518.WriteLine(" Wfk=C1×C2×C3×(σss/Es)×({{c+d}}/{{0.36+1.7ρte}})={0,9:F3}mm", WFK);
			StaticParameter.TXT = ABC;
			aSw518.Close();
			aSw.Close();
		}
	}
}

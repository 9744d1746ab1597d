/*
 * Checks whether a reinforced-concrete column, rectangular when IB>0 or circular when IB==0,
 * already reaches the target volumetric stirrup ratio PV, and if it does not, sizes the clear
 * spacing of bonded fibre-composite strips that covers the shortfall. SCSCP516 writes each step
 * twice: as LaTeX appended to temp9.tex in GB2312, and as a plain-text summary in text8.tex, which
 * it empties first. Both writers are closed around the calls to Scszyb.WRITEXW50608 and CALAC and
 * reopened for append afterwards, because CALAC opens the same two files itself. The one-line
 * result goes to StaticParameter.TXT, and both exit paths end temp9.tex with \end{document}.
 */
using System;
using System.IO;
using System.Text;

namespace RalreLor
{
	class Scscp515
	{
		/// <summary>
		/// GB50608 粘纤维复材提高柱延性计算
		/// </summary>
		/// IA	纵向钢筋保护层厚度	单位>mm
		/// IB	矩形柱截面宽度	单位>mm	0为圆柱
		/// IH	截面高度或圆柱直径	单位>mm
		/// IRS	倒角半径	单位>mm
		/// JS	原箍筋间距	单位>mm
		/// JXW	纤维类型编号

		public static void SCSCP516(string NMGJ, int IA, int IB, int JWF, int ID, int IH, int IRS, int ISS, int JFF, int JS, int JXW, int NF, int NB, int NH, int KZY, double PV, double TF)
		{
			double HZYF2=0,HFYF22=0,HSFC2=0,AFC2=0,E5=0,FC,EM2,HV=0;
			double PERIM2=0,HCIRPERIM2=0;
			double TFE5,AC,SF=0,HV2=0,HV22=0;
			
			// The design strength is looked up from the grade ISS once. It is printed in section
			// five and later divides the strip formula.
			double fyv=RcmTROS0.GETFYV(ISS);
			string GGG,NMGJ51="粘纤维复材提高柱延性(GB50608方法)";
			Swritex.TEXHEAD2(DateTime.Now.Year,DateTime.Now.Month,DateTime.Now.Day,517,NMGJ,NMGJ51);
			if(IB==0)Swritex.TEXCPFIG(IH,NB);
			else if(IB>0)TexFIG1A.TEXFIGST(IB,IH,NB,NH);
			// FileMode.Create truncates text8.tex, so the summary holds only this run. temp9.tex
			// is opened for append, so it keeps what was already in it.
			FileStream FS11=new FileStream("text8.tex",FileMode.Create,FileAccess.Write);
			StreamWriter SW=new StreamWriter(FS11);
			FileStream FS=new FileStream("temp9.tex",FileMode.Append,FileAccess.Write);
			StreamWriter SW1=new StreamWriter(FS,Encoding.GetEncoding("GB2312"));
			SW1.WriteLine("四、输入信息\\\\");
			SW1.WriteLine("1、原构件信息\\\\");
			SW1.WriteLine(@"\begin{tabbing}");
			if(IB>0)
			{
				SW1.WriteLine(@"\hspace{{4em}}\= 截面宽度：\ $b={0,4}mm$\\",IB);
				SW1.WriteLine(@"\>截面高度：  \ $h={0,4}mm$\\",IH);
			}
			else if(IB==0)
			{
				SW1.WriteLine(@"\hspace{{4em}}\= 截面直径：\ $D=h={0,4}mm$\\",IH);
			}
			SW1.WriteLine(@"\>纵向钢筋保护层厚度：\ $c={0,3}mm$\\",IA);
			// An ID of 7 is read as a 6.5 mm bar, and any other ID is used directly as the
			// diameter in mm. HV carries this diameter into every later formula.
			if(ID==7)
			{
				SW1.WriteLine(@"\>原箍筋直径$d=6.5mm$\\");
				HV=6.5;
			}
			else 
			{
				SW1.WriteLine(@"\>原箍筋直径$d={0,2}mm$\\",ID);
				HV=ID;
			}
			if(IB>0)SW1.WriteLine(@"\>原箍筋肢数：b边\ {0,2}肢;\ h边{1,2}肢\\",NB,NH);
			else if(IB==0)SW1.WriteLine(@"\>原箍筋肢数：两方向各\ {0,2}肢\\",NB);
			SW1.WriteLine(@"\>原箍筋间距：\ {0,3}mm\\",JS);
			
			if(ISS<=300)SW1.WriteLine(@"\>箍筋强度等级：  \ HPB{0,3}\\",ISS);
			else if(ISS>300)SW1.WriteLine(@"\>箍筋强度等级：  \ HRB{0,3}\\",ISS);
			SW1.WriteLine(@"\end{tabbing}");
			SW1.WriteLine(@"2、加固信息\\");
			SW1.WriteLine(@"\begin{tabbing}");
			// Both writers are closed before WRITEXW50608 runs. Its FC output is printed later in
			// the E_f position of the strip formula.
			SW1.Close();
			SW.Close();
            string dfz;
            Scszyb.WRITEXW50608(JXW, out dfz, out FC, out EM2, out HCIRPERIM2);
            FS = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
			SW1=new StreamWriter(FS,Encoding.GetEncoding("GB2312"));
			FS11=new FileStream("text8.tex",FileMode.Append,FileAccess.Write);
			SW=new StreamWriter(FS11);
			SW1.WriteLine(@"\>纤维复合材厚度：\ $t_{{f}}={0,5:F3}mm$\\",TF);
			SW1.WriteLine(@"\>纤维复合材条带宽：\ $w_{{f}}={0,4}mm$\\",JWF);
			if(IB>0)
			{
				if(JFF==1)SW1.WriteLine(@"\>矩形截面倒角处理,\ 倒角半径$r_c={0,3}mm$\\",IRS);
				if(JFF==2)SW1.WriteLine(@"\>矩形截面圆弧化处理,\ 倒角半径$r_c={0,3}mm$\\",IRS);
			}
			SW1.WriteLine(@"\end{tabbing}");
			SW1.WriteLine(@"3、荷载和地震设防信息\\");
			SW1.WriteLine(@"\begin{tabbing}");
			SW1.WriteLine(@"\hspace{4em}\= 抗震设计\\");
			SW.WriteLine(@" 抗震设计");
			SW1.WriteLine(@"\>目标体积配箍率$\rho_v={0,7:F3}\%$\\",PV);
			if(KZY==1)
			{
				SW1.WriteLine(@"\>轴压比＞0.5\\");
				SW.WriteLine(@" 轴压比＞0.5");
			}
			else if(KZY!=1)
			{
				SW1.WriteLine(@"\>轴压比≤0.5\\");
				SW.WriteLine(@" 轴压比≤0.5");
			}
			SW1.WriteLine(@"\end{tabbing}");
			SW1.WriteLine(@"五、计算系数\\");
			SW1.WriteLine(@"\hspace{{2em}}1、原箍筋抗拉强度设计值$f_{{yv}}={0,4:F0}N/mm^2$\\",fyv);
			SW1.WriteLine(@"六、计算\\");
			if(IB>0)
			{
				SW1.WriteLine(@"判断构件截面高宽比条件\\[9pt]");
				HZYF2=((double)IH)/((double)IB);
				SW.WriteLine(@" 柱截面宽b={0,5}mm; 截面高h={1,5}mm; h/b={2,5:F2}, 纵筋保护层厚c={3,3}mm",IB,IH,HZYF2,IA);
				// If h/b exceeds 1.5, the method writes the refusal and the document end, closes
				// both files and returns. No stirrup ratio is computed on this path.
				if(HZYF2<=1.5)
				{
					SW1.WriteLine(@"$h/b={0,5}/{1,4}={2,5:F2}\leq 1.5$\\[9pt]",IH,IB,HZYF2);
					SW1.WriteLine(@"据《混凝土结构加固设计规范》GB50367-2013第10.4.2条,\ 可进行环向约束加固计算\\[9pt]");
				}
				else if(HZYF2>1.5)
				{
					SW1.WriteLine(@"$h/b={0,5}/{1,4}={2,5:F2}>1.5$\\[9pt]",IH,IB,HZYF2);
					SW1.WriteLine(@"据《混凝土结构加固设计规范》GB50367-2013第10.4.2条,\ 不能进行环向约束加固计算\\[9pt]");
					SW.WriteLine(@" 据《混凝土结构加固设计规范》GB50367-2013第10.4.2条, 不能进行环向约束加固计算");
					GGG=string.Format("据GB50367-2013第10.4.2条不能计算");
					StaticParameter.TXT=GGG;
					SW1.WriteLine("\\end{document}");
					SW1.Close();
					SW.Close();
					return;
				}
				if(ID==7)SW.WriteLine(@" 箍筋直径d=6.5mm;箍筋间距s={0,3}mm;箍筋肢数:b边={1,2}; h边={2,2}",JS,NB,NH);
				else SW.WriteLine(@" 箍筋直径d={0,2}mm;箍筋间距s={1,3}mm;箍筋肢数:b边={2,2}; h边={3,2}",ID,JS,NB,NH);
			}
			else if(IB==0)
			{
				SW.WriteLine(@" 柱截面直径D={0,5}mm; 纵筋保护层厚c={1,3}mm",IH,IA);
				if(ID==7)SW.WriteLine(@" 箍筋直径d=6.5mm;箍筋间距s={0,3}mm;箍筋肢数:={1,2}",JS,NB);
				else SW.WriteLine(@" 箍筋直径d={0,2}mm;箍筋间距s={1,3}mm;箍筋肢数:={2,2}",ID,JS,NB);
			}
			SW.WriteLine(@" 原箍筋抗拉强度标准值={0,4}, 设计值 Fyv={1,5:F0} N/mm^2",ISS,fyv);
			SW1.WriteLine(@"1、被加固柱原有的体积配箍率\\[9pt]");
			if(IB>0)
			{
				// Example: with b=400, h=500, c=30 and d=8, lx=400-60+8=348, ly=448, and
				// A_cor=340×440=149600 mm².
				HFYF22=IB-IA-IA+HV;HSFC2=IH-IA-IA+HV;
				SW1.WriteLine(@"$l_x=b-2(a-d/2)={0,5}-2\times({1,3}-{2,4:F1}/2)={3,8:F0}mm$\\[9pt]",IB,IA,HV,HFYF22);
				SW1.WriteLine(@"$l_y=h-2(a-d/2)={0,5}-2\times({1,3}-{2,4:F1}/2)={3,8:F0}mm$\\[9pt]",IH,IA,HV,HSFC2);
				AFC2=(IB-IA-IA)*(IH-IA-IA);
				SW1.WriteLine(@"$A_{{cor}}=(b-2c)(h-2c)=({0,5}-2\times{1,3})\times({2,5}-2\times{3,3})={4,12:F0}mm^2$\\[9pt]",IB,IA,IH,IA,AFC2);
				SW.WriteLine(@" Lx={0,7:F0}mm; Ly={1,7:F0}mm; Acor={2,12:F0}mm^2",HFYF22,HSFC2,AFC2);
				// Continuing with NB=NH=4 and s=100: (4×448+4×348)×64×3.1416/(4×149600×100) gives
				// 0.010698. E5 is therefore a fraction, shown as 1.0698%.
				E5=(NB*HSFC2+NH*HFYF22)*HV*HV*3.1416;
				E5/=(4.0*AFC2*JS);
				SW1.WriteLine(@"$\rho_{{v,e}}=\frac{{(nl_y+ml_x)d^2\pi}}{{4A_{{cor}}s}}=\frac{{({0,2}\times{1,7:F0}+{2,2}\times{3,7:F0})\times{4,4:F1}^2\pi}}{{4\times{5,12:F0}\times{6,3}}}={7,8:F4}\%$\\[9pt]",NB,HSFC2,NH,HFYF22,HV,AFC2,JS,100.0*E5);
				SW.WriteLine(@" ρv,e=(n×Ly+n×Lx)d^2×π/(4Acor×s)");
				SW.WriteLine(@" =({0,1}×{1,7:F0}+{2,1}×{3,7:F0})×{4,4:F1}^2×π/(4×{5,12:F0}×{6,3})={7,8:F4}%",NB,HSFC2,NH,HFYF22,HV,AFC2,JS,100.0*E5);
			}
			else
			{
				// The circular loop length gets 2(D-2c) added when NB is 3 and 3.6(D-2c) when NB
				// is 4. Any other NB leaves only the hoop itself.
				HFYF22=3.1416*(IH-IA-IA+HV);
				SW1.WriteLine(@"$l_x=\pi (D-2c+d)=3.1416\times({0,4}-2\times{1,3}+{2,4:F1})={3,8:F0}mm$\\[9pt]",IH,IA,HV,HFYF22);
				SW.WriteLine(@" Lx=π(D-2c+d)=3.1416×({0,4}-2×{1,3}+{2,4:F1})={3,8:F0}mm",IH,IA,HV,HFYF22);
				if(NB==3)
				{
					SW.WriteLine(@" Lx=Lx+2(D-2c)={0,8:F0}+2×({1,4}-2×{2,3})={3,12:F0}mm",HFYF22,IH,IA,HFYF22+2.0*(IH-IA-IA));
					SW1.WriteLine(@"$l_x=l_x+2(D-2c)={0,8:F0}+2\times({1,4}-2\times{2,3})={3,8:F0}mm$\\[9pt]",HFYF22,IH,IA,HFYF22+2.0*(IH-IA-IA));
					HFYF22+=2.0*(IH-IA-IA);
				}
				else if(NB==4)
				{
					SW.WriteLine(@" Lx=Lx+4×0.9×(D-2c)={0,8:F0}+3.6×({1,4}-2×{2,3})={3,8:F0}mm",HFYF22,IH,IA,HFYF22+3.6*(IH-IA-IA));
					SW1.WriteLine(@"$l_x=l_x+4\times0.9\times(D-2c)={0,8:F0}+3.6\times({1,4}-2\times{2,3})={3,8:F0}mm$\\[9pt]",HFYF22,IH,IA,HFYF22+3.6*(IH-IA-IA));
					HFYF22+=3.6*(IH-IA-IA);
				}
				// 0.7854 is π/4, as the printed formula shows.
				AFC2=0.7854*(IH-IA-IA)*(IH-IA-IA);
				SW.WriteLine(@" Acor=π(D-2c)^2/4={0,12:F0}mm^2",AFC2);
				SW1.WriteLine(@"$A_{{cor}}=\pi (D-2c)^2/4=3.1416\times({0,5}-2\times{1,3})^2/4={2,12:F0}mm^2$\\[9pt]",IH,IA,AFC2);
				E5=HFYF22*HV*HV*3.1416;
				E5/=(4.0*AFC2*JS);
				SW1.WriteLine(@"$\rho_{{v,e}}=\frac{{l_xd^2\pi}}{{4A_{{cor}}s}}=\frac{{{0,7:F0}\times{1,4:F1}^2\pi}}{{4\times{2,12:F0}\times{3,3}}}={4,8:F4}\%$\\[9pt]",HFYF22,HV,AFC2,JS,100.0*E5);
				SW.WriteLine(@" ρv,e=Lx×d^2×π/(4Acor×s)");
				SW.WriteLine(@" ={0,7:F0}×{1,4:F1}^2×π/(4×{2,12:F0}×{3,3})={4,8:F4}%",HFYF22,HV,AFC2,JS,100.0*E5);
			}
			// PV and TFE5 are in percent, so E5 is scaled by 100 before the comparison. Equality
			// counts as needing no strengthening.
			if(100.0*E5>=PV)
			{
				SW.WriteLine(@" 原柱的体积配箍率不小于需要的体积配箍率，不需要加固！");
				SW1.WriteLine(@"原柱的体积配箍率不小于需要的体积配箍率，不需要加固！\\[9pt]");
				GGG=string.Format("原柱体积配箍率≥需要的,不需加固！");
			}
			else
			{
				SW1.WriteLine(@"2、需要增加的体积配箍率\\[9pt]");
				TFE5=PV-100.0*E5;
				SW1.WriteLine(@"$\rho_{{v,f}}=\rho_v-\rho_{{v,e}}={0,7:F3}\%-{1,7:F3}\%={2,7:F3}\%$\\[9pt]",PV,100.0*E5,TFE5);
				SW.WriteLine(@" ρv,f=ρv-ρv,e={0,7:F3}%-{1,7:F3}%={2,7:F3}%",PV,100.0*E5,TFE5);
				SW1.WriteLine(@"3、计算碳纤维布条带的净间距$s_f$\\[9pt]");
				// SF is the value printed as ε_fe, chosen by fibre type and section shape. If JXW
				// is above 7, SF stays 0 and the spacing computed later comes out as -JWF.
				if(JXW<=4)
				{
					if(IB==0)SF=0.006;
					else if(IB>0)SF=0.005;
				}
				else if(JXW>=5 && JXW<=7)
				{
					if(IB==0)SF=0.008;
					else if(IB>0)SF=0.007;
				}
				// The 0.8 factor is applied after the table value is chosen, only on the KZY==1
				// branch that the report labels as axial ratio >0.5.
				if(KZY==1)SF*=0.8;
				SW1.WriteLine(@"据截面形状、纤维种类、轴压比查GB50608表5.5.2得$\epsilon_{{fe}}={0,7:F4}$\\[9pt]",SF);
				if(IB>0)
				{
					if(JFF==1)
					{
						// Example: with b=400, h=500 and rc=20, u=2×820+125.66=1765.7 mm and
						// Ac=200000-0.8584×400=199656.6 mm².
						PERIM2=2.0*(IB+IH-4.0*IRS)+2.0*3.1416*IRS;
						SW1.WriteLine(@"周长$u=2(b+h-4r_c)+2\pi r_c=2\times({0,4}+{1,4}-4\times{2,3})+6.2832\times{3,3}={4,7:F1}mm$\\[9pt]",IB,IH,IRS,IRS,PERIM2);
						AC=((float)IB)*((float)IH)-(4.0-3.1416)*((float)IRS)*((float)IRS);
						SW1.WriteLine(@"$A_{{c}}=bh-(4-\pi)r^2={0,5}\times{1,5}-(4-\pi)\times{2,5}^2={3,11:F0}mm^2$\\[9pt]",IB,IH,IRS,AC);
					}
					else
					{
						// Any JFF other than 1 goes to CALAC. CALAC opens both files for writing,
						// and the default sharing of a write FileStream would reject that open
						// while these writers still hold the files.
						SW1.Close();
						SW.Close();
						CALAC(IB,IH,IRS,out AC,out PERIM2);
						FS=new FileStream("temp9.tex",FileMode.Append,FileAccess.Write);
						SW1=new StreamWriter(FS,Encoding.GetEncoding("GB2312"));
						FS11=new FileStream("text8.tex",FileMode.Append,FileAccess.Write);
						SW=new StreamWriter(FS11);
					}
				}
				else
				{
					PERIM2=3.1416*IH;
					SW1.WriteLine(@"周长$u=\pi D=3.1416\times{0,5}={1,7:F1}mm$\\[9pt]",IH,PERIM2);
					AC=0.7854*IH*IH;
					SW1.WriteLine(@"截面积$A_c=\pi D^2/4=3.1416\times{0,5}^2/4={1,9:F0}mm^2$\\[9pt]",IH,AC);
				}
				SW1.WriteLine(@"由GB50608-2020式(5.5.2-2)$\rho_{v,f}=\frac{t_fuw_f}{A_c(w_f+s_f)}\bullet \frac{E_f\epsilon_{fe}}{f_{yv}}$\\[9pt]");
				// The strip formula is solved for s_f, with 0.01 turning TFE5 back into a
				// fraction. Example: tf=0.2, u=1570.8, wf=50, FC=200000, SF=0.006, Ac=196350,
				// ρv,f=0.5% and fyv=270 give 1.885e7/265072.5-50 ≈ 21.1 mm.
				HV2=fyv;HV22=TF*PERIM2*JWF*FC*SF/(AC*0.01*TFE5*HV2)-JWF;
				SW1.WriteLine(@"$s_f=\frac{{t_fuw_f}}{{A_c\rho_{{v,f}}}}\bullet \frac{{E_f\epsilon_{{fe}}}}{{f_{{yv}}}}-w_f=\frac{{{0,6:F3}\times{1,7:F1}\times{2,3}}}{{{3,9:F0}\times{4,8:F5} }}\bullet \frac{{{5,9:F0}\times{6,6:F4} }}{{{7,4:F0} }}-{8,4}={9,6:F1}mm$\\[9pt]",TF,PERIM2,JWF,AC,0.01*TFE5,FC,SF,HV2,JWF,HV22);
				SW.WriteLine(@" sf=Tf×u×Wf×Ef×εfe/(Ac×ρf×Fyv)-Wf={0,7:F1}mm",HV22);
				GGG=string.Format("纤维条带净间距sf≤{0,7:F1}mm",HV22);
			}
			StaticParameter.TXT=GGG;
			SW1.WriteLine("\\end{document}");
			SW1.Close();
			SW.Close();
		}
		/// <summary>
		/// Models the rounded rectangle as four circular arcs and returns the enclosed area AC and
		/// the arc perimeter ZCHANG. It appends its own working to both report files and closes
		/// them again before returning.
		/// </summary>
		public static void CALAC(int IB,int IH,int IRS,out double AC,out double ZCHANG)
		{
			double AFC2=0,BL,BL1,X2,BV2,BV222=0,BV,BH1,FBV2,FBH2;
			double PI=3.1416,BIRS=0;
            AFC2=IB*IH-(4.0-PI)*IRS*IRS;
			FileStream FS=new FileStream("temp9.tex",FileMode.Append,FileAccess.Write);
			StreamWriter SW1=new StreamWriter(FS,Encoding.GetEncoding("GB2312"));
			FileStream FS11=new FileStream("text8.tex",FileMode.Append,FileAccess.Write);
			StreamWriter SW=new StreamWriter(FS11);
			SW.WriteLine(@" 倒角后截面积A1=b×h-(4-π)r^2={0,5}×{1,5}-(4-π)×{2,3}^2={3,9:F1}mm^2",IB,IH,IRS,AFC2);
			SW1.WriteLine(@"倒角后截面积$A_1=bh-(4-\pi)r_c^2={0,5}\times{1,5}-(4-\pi)\times{2,3}^2={3,9:F1}mm^2$\\[9pt]",IB,IH,IRS,AFC2);
			
			// The sagitta is always chord/20, so θ is always 4·atan(0.1) ≈ 0.3987 rad and
			// R=(c²+4h²)/(8h) is always 2.525 times the chord. Example: b=400 and rc=20 give
			// bx=388.12 and Ry≈980.0 mm.
			BL=IB-0.594*IRS;//XB
			BL1=0.05*BL;//XH
			BV222=(BL*BL+4.0*BL1*BL1)/(8.0*BL1);//Ry
			SW1.WriteLine(@"据弦长$b_x=b-0.594r_c={0,6:F1}mm$,\ 矢高$h_x=b_x/20={1,6:F1}mm$,\ 确定上、下圆弧半径为$R_y={2,7:F1}mm$\\[9pt]",BL,BL1,BV222);
            SW.WriteLine(@" 根据弦长bx=b-0.594×rc={0,6:F1}mm, hx=bx/20={1,6:F1}mm, 确定上、下圆弧半径为Ry={2,7:F1}mm",BL,BL1,BV222);
            BV2=4.0*Math.Atan(2.0*BL1/BL);
			// Segment area is ½(R²θ − c·√(R²−c²/4)), where √(R²−c²/4) is the distance from the
			// centre to the chord.
			X2=0.5*(BV222*BV222*BV2-BL*Math.Sqrt(BV222*BV222-BL*BL/4.0));
			SW1.WriteLine(@"圆心角$\theta_y=4arctan(2h_x/b_x)=4\times arctan({0,7:F1}/{1,7:F1})={2,7:F4}$弧度\\[9pt]",2.0*BL1,BL,BV2);
			SW1.WriteLine(@"圆心角$\theta_y={0,7:F4}$弧度，弓形面积$A_y={1,7:F2}mm^2$\\[9pt]",BV2,X2);
			SW.WriteLine(@" 圆心角θy={0,7:F4}弧度，弓形面积Ay={1,7:F2}mm^2",BV2,X2);
			BIRS=IH-0.594*IRS;
			BH1=0.05*BIRS;
			BV=(BIRS*BIRS+4.0*BH1*BH1)/(8.0*BH1);//Rx
			SW1.WriteLine(@"据弦长$b_y=h-0.594r_c={0,6:F1}mm$,\ 矢高$h_y=b_y/20={1,6:F1}mm$,\ 确定左、右圆弧半径为$R_x={2,7:F1}mm$\\[9pt]",BIRS,BH1,BV);
            SW.WriteLine(@" 根据弦长by=h-0.594×rc={0,6:F1}mm, hy=by/20={1,6:F1}mm, 确定上、下圆弧半径为Rx={2,7:F1}mm",BIRS,BH1,BV);
            FBV2=4.0*Math.Atan(2.0*BH1/BIRS);
			FBH2=0.5*(BV*BV*FBV2-BIRS*Math.Sqrt(BV*BV-BIRS*BIRS/4.0));
			SW1.WriteLine(@"圆心角$\theta_x=4arctan(2h_y/b_y)=4\times arctan({0,7:F1}/{1,7:F1})={2,7:F4}$弧度\\[9pt]",2.0*BH1,BIRS,FBV2);
			SW1.WriteLine(@"圆心角$\theta_x={0,7:F4}$弧度，弓形面积$A_x={1,7:F2}mm^2$\\[9pt]",FBV2,FBH2);
			SW.WriteLine(@" 圆心角θx={0,7:F4}弧度，弓形面积Ax={1,7:F2}mm^2",FBV2,FBH2);
			// The two segment areas on each axis are added to the chamfered area A1, and a term
			// scaled by rc and the chords is subtracted.
			AC=AFC2+2.0*(FBH2+X2-0.293*IRS*(BL+BIRS+0.594*IRS));
			SW1.WriteLine(@"加固后截面积$A_c=A_1+2[A_x+A_y-0.297r_c(b_x+b_y+0.594r_c)]$\\[9pt]");
			SW1.WriteLine(@"$={0,9:F0}+2[{1,9:F0}+{2,9:F0}-0.297\times{3,3}\times({4,6:F1}+{5,6:F1}+0.594\times{6,3})]={7,9:F1}mm^2$\\[9pt]",AFC2,FBH2,X2,IRS,BL,BIRS,IRS,AC);
			SW.WriteLine(@" 加固后截面积Ac=A1+2[Ax+Ay-0.297rc×(bx+by+0.594×rc)]={0,9:F1}mm^2",AC);
			// The perimeter is the sum of the four arc lengths R·θ, two per axis. Only the LaTeX
			// file receives this line.
			ZCHANG=2.0*(BV222*BV2+BV*FBV2);
			SW1.WriteLine(@"周长$u=2(R_y\theta_y+R_x\theta_x)=2\times({0,7:F1}\times{1,7:F4}+{2,7:F1}\times{3,7:F4})={4,8:F1}mm$\\[9pt]",BV222,BV2,BV,FBV2,ZCHANG);
			SW1.Close();
			SW.Close();
		}
	}
}

/*
 * Designs one-sided prestressed steel-angle strut reinforcement for an eccentrically loaded
 * rectangular column. It writes the worked calculation as LaTeX to temp9.tex and a short plain
 * summary to text8.tex. The single static method does the work in stages. It prints the inputs,
 * looks up the angle section, removes the struts' share from N and M, gets the second-order
 * eccentricity from Scsc205.ISDEFL, and checks large-eccentricity capacity and required steel
 * against AS0. It then checks the prestress limit and computes the tensioning or jacking amount.
 * The `passed` flag gates each later stage, and the final message is left in StaticParameter.TXT.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text;
namespace RalreLor
{
    class Callarel306
    {
		/// <summary>
		/// Units follow the printed report: lengths in mm, ZL in kN, XM2 and XM1 in kN·m, stresses
		/// in N/mm². KEY==1 selects transverse tensioning; any other value selects jacking.
		/// </summary>
		public static void CALLAREL306(string NMGJ,int IA,int IB,int IH,int IC0,int IQH,int IS0,int ISS,int KEY,int LH0,int ISGMP,double AS0,double ZL,double XM2, double XM1)
		{
			int i4,i5;            //计算中间变量
			double fp;				//加固用角钢抗压强度
			double i, i1, i3, i7, i8;   //计算中间变量
			double i12;        //角钢回转半径
			double AX, V;//角钢参数
			double EA = 206000;  //加固用角钢弹性模量
			// h0 = h − a's, for example 500 − 40 = 460 mm; it is used for Nb and the steel
			// formula.
			double XZB = IH - IA;   //截面有效高度
			double B = IB;          //截面宽度                                       
			double H0 = IH;         //截面高度
			double a, e, QF, LL;   //偏心距计算中间变量
			double Ace;         //界限受压承载力
			double FC1 = Rallaren0.GETFCD(IC0);        //原混凝土的抗压强度
			double Fy;       //原钢筋的抗拉、抗压强度
			double x, ISGM, yb;    //长细比、预应力控制值、稳定系数
			double yy, y, IZB;
			double FFMCG = Math.Min(B, IH);       //钢筋混凝土矩形截面中截面较小尺寸/mm
			double JFALPHA1=1;	//计算截面受压区高度及配筋面积计算公式中无条件受压状态下的系数
			string text1;   //TeXHead2使用
			double XIB = Rcmbm.CKMAX(IC0, IS0);	//计算截面受压区高度及配筋面积时截面相对受压区高度
			// M1/M2 ratio passed to ISDEFL for the second-order effect check.
			double XM12 = XM1 / XM2;
            int IC01 = Rallaren0.KFDND1(1000 * IB + IH / 10);
			bool passed = true;
			Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 306, NMGJ, "单侧型钢预应力撑杆加固偏心受压柱设计");
			Swritex.TEXFIGCG(306, 4, IB, IH);
			// temp9.tex is appended to so the report body follows the header written just above.
			// text8.tex is recreated, which discards any earlier summary. W8 uses the default
			// encoding while W9 uses GB2312.
			FileStream Filew9=new FileStream("temp9.tex",FileMode.Append,FileAccess.Write);
			StreamWriter W9=new StreamWriter(Filew9,System.Text.Encoding.GetEncoding("GB2312"));	
			FileStream Filew8=new FileStream("text8.tex",FileMode.Create,FileAccess.Write);
			StreamWriter W8=new StreamWriter(Filew8);	
			W9.WriteLine("四、输入信息\\\\");
			W9.WriteLine("1、原构件信息\\\\");
			W9.WriteLine("\\begin{tabbing}");
			// WriteLine calls with arguments treat braces as format items, so LaTeX braces are
			// doubled. Calls with no arguments, such as those at 54 and 121, print single braces
			// literally.
			W9.WriteLine("\\hspace{{4em}}\\= 截面宽度：\\ $b={0,4}mm$\\\\",IB);
			W9.WriteLine("\\>截面高度：  \\ $h={0,4}mm$\\\\",IH);
			W9.WriteLine("\\>混凝土强度等级：\\ C{0,2}\\\\",IC0);
			if(IS0>300){ W9.WriteLine("\\>钢筋强度等级：  \\ HRB{0,3}\\\\",IS0); }
			else{ W9.WriteLine("\\>钢筋强度等级：  \\ HPB{0,3}\\\\",IS0);}
			W9.WriteLine("\\>受拉、受压钢筋截面积：\\ $A_{{s0}}=A'_{{s0}}={0,7:F1}mm^2$\\\\",AS0);
			W9.WriteLine("\\>柱计算长度：\\ $l_0={0,7}mm$\\\\",LH0);
			W9.WriteLine("\\end{tabbing}");
			W9.WriteLine("2、加固信息\\\\");
			W9.WriteLine("\\begin{tabbing}");
			if(KEY == 1){ W9.WriteLine("\\hspace{4em}\\= 横向张拉法\\\\"); W8.WriteLine("b={0,5}mm, h={1,5}mm, l0={2,7}mm, 横向张拉法",IB,IH,LH0); }
			else{ W9.WriteLine("\\hspace{4em}\\= 顶升法\\\\"); W8.WriteLine("b={0,5}mm, h={1,5}mm, l0={2,7}mm, 顶升法",IB,IH,LH0);}
			// An IQH outside 1–5 prints no grade line, though fp is still looked up from it.
			if( IQH==1){ W9.WriteLine("\\>加固用型钢强度等级：  \\ Q235\\\\");}
			else  if(IQH==2) {W9.WriteLine("\\>加固用型钢强度等级：  \\ Q345\\\\");}
			else if(IQH==3) {W9.WriteLine("\\>加固用型钢强度等级：  \\ Q390\\\\");}
			else if(IQH==4) {W9.WriteLine("\\>加固用型钢强度等级：  \\ Q420\\\\");}
			else if(IQH==5) {W9.WriteLine("\\>加固用型钢强度等级：  \\ Q460\\\\");}
			W8.WriteLine(" 撑杆预加的压应力σ'p={0,4} MPa",ISGMP);
			W9.WriteLine("\\>撑杆预加的压应力$\\sigma'_p={0,4}MPa$\\\\",ISGMP);
			W9.WriteLine("\\end{tabbing}");
			W9.WriteLine("3、荷载和地震设防信息\\\\");
			W9.WriteLine("\\begin{tabbing}");
			  W9.WriteLine("\\hspace{4em}\\= 非抗震设计\\\\");
			  W8.WriteLine(" 非抗震设计");		
			W9.WriteLine("\\>轴向压力$N={0,9:F2}kN$\\\\",ZL);
			W9.WriteLine("\\>弯矩设计值$ M_2={0,12:F2}kN\\bullet m$\\\\",XM2);
			W9.WriteLine("\\>弯矩设计值$ M_1={0,12:F2}kN\\bullet m$\\\\",XM1);
			W9.WriteLine("\\end{tabbing}");
			W8.WriteLine(" 既有纵向钢筋面积A’s0={0,8:F1}mm^2",AS0);
			Fy=RcmTROS0.GETFSD(IS0);	
			fp=Rallaren0.GETFA(IQH);	
			W9.WriteLine("五、计算系数\\\\");
			W9.WriteLine("\\hspace{{2em}}1、混凝土抗压强度$f_{{c0}}={0,4:F1}N/mm^2$\\\\",FC1);
			W9.WriteLine("\\hspace{{2em}}2、钢筋抗拉、抗压强度$f_{{y0}}=f'_{{y0}}={0,4:F0}N/mm^2$\\\\",Fy);
			W9.WriteLine("\\hspace{{2em}}3、角钢抗压强度$f_{{py}}={0,4:F0}N/mm^2$\\\\",fp);
			// Both writers are closed before the section lookup and reopened in append mode
			// afterwards. The same pattern is used around ISDEFL.
			W9.Close();
			W8.Close();
			// Returns the area and radius of gyration of one angle; i5 > 0 flags an unknown
			// section number.
			Callarel305.WRGTLFPY(ISS,out i4,out AX,out i12,out V,out i5);           //查表得角钢型号-->面积、回转半径
			Filew9=File.Open("temp9.tex",FileMode.Append,FileAccess.Write);
			W9=new StreamWriter(Filew9,Encoding.GetEncoding("GB2312"));
			Filew8=File.Open("text8.tex",FileMode.Append,FileAccess.Write);
			W8=new StreamWriter(Filew8);
			// With an unknown section only the error message is set, and the report just receives
			// its closing line.
			if(i5>0)		
			{
				text1="错误！调取了不存在的角钢型号！";
				StaticParameter.TXT=text1;	
			}
			else
			{          	         	
	    		// A'p is the area of two angles. i1 is reused further down for the required steel
	    		// area.
	    		i1=2.0*AX;
				W9.WriteLine("六、计算\\\\");
                W8.WriteLine(" 既有混凝土C{0,2}; Fy0={1,4:F0}MPa; Lo={2,7}mm", IC0, Fy, LH0);
                W8.WriteLine(" 既有纵向钢筋面积As0=A’s0={0,8:F1}mm^2", AS0);
                W9.WriteLine("两根角钢截面积$A'_p={0,7:F0}mm^2$,\\ 强度$f'_{{py}}={1,4:F0}MPa$\\\\[9pt]",i1,fp);	
				W9.WriteLine("加固计算\\\\[9pt]");
				
	    		W9.WriteLine("1、原柱在加固后需承担的荷载为(据GB50367-2013式7.4.2-1、-2)：\\\\[9pt]");
				// N01 in N: for ZL = 1500 kN, fp = 215 and A'p = 2000 mm², 1 500 000 −
				// 0.9·215·2000 = 1 113 000 N.
				i8=1000.0*ZL-0.9*fp*i1;			   //由式7.4.2-1计算N01
				W9.WriteLine("$N_{{01}}=N-0.9f'_{{py}}A'_p={0,10:F0}-0.9\\times{1,4:F0}\\times{2,7:F1}={3,12:F2}kN$\\\\[9pt]",1000.0*ZL,fp,i1,0.001*i8);
				// M01 in N·mm, where 0.45·fp·A'p·h equals 0.9·fp·A'p·h/2. For h = 500 the
				// deduction is 96.75 kN·m.
				i7=1e+06*XM2-0.45*fp*i1*IH;     //由式7.4.2-2计算M01
				W9.WriteLine("$M_{{01}}=M-0.9f'_{{py}}A'_ph/2={0,10:F0}\\times10^6-0.9\\times{1,4:F0}\\times{2,7:F1}\\times{3,4}/2$\\\\[9pt]",XM2,fp,i1,IH);
				W9.WriteLine("$={0,7:F2}kN\\bullet m$\\\\[9pt]",i7/1e+06);
				W9.WriteLine("2、对原柱截面偏心受压承载力进行验算\\\\[9pt]");
				// e0 = M01/N01 in mm; both values are in N-based units, so the ratio is in mm.
				a=i7/i8;
				W9.WriteLine("$e_0=\\frac{{M_{{01}}}}{{N_{{01}}}}=\\frac{{{0,8:F2}\\times10^6}}{{{1,12:F2}\\times10^3}}={2,8:F1}mm$\\\\[9pt]",i7/1e+06,i8/1000.0,a);
				W9.WriteLine("3、判断是否考虑自身挠曲二阶效应\\\\[9pt]");
				W9.Close();
				W8.Close();
				// N01 is passed in kN; the returned e is the eccentricity ei compared with 0.3h0
				// below.
				Scsc205.ISDEFL(306,IA,IB,IH,LH0,0,FC1,a,XM12,i8/1000.0,out LL,out e,out QF);
				Filew9=File.Open("temp9.tex",FileMode.Append,FileAccess.Write);
				W9=new StreamWriter(Filew9,Encoding.GetEncoding("GB2312"));
				Filew8=File.Open("text8.tex",FileMode.Append,FileAccess.Write);
				W8=new StreamWriter(Filew8);
				// Both branches run the same Nb test and steel calculation; only the report
				// wording differs.
				if(e>0.3*XZB)
				{
					W9.WriteLine("4、$e_i>0.3h_0$\\\\[9pt]");
					W9.WriteLine("初步判断,\\ 考虑自身挠曲二阶效应后，为大偏心受压状态\\\\[9pt]");
					W9.WriteLine("$N_b=\\alpha_1f_{c0}b\\xi_bh_0$");
					// Nb in N, compared directly with N01. For fc = 14.3, b = 400, ξb = 0.518 and
					// h0 = 460: 14.3·400·0.518·460 ≈ 1 362 962 N.
					Ace=JFALPHA1*FC1*IB*XIB*XZB;
					W9.WriteLine("$={0,4:F2}\\times{1,4:F1}\\times{2,4}\\times{3,5:F3}\\times{4,4}={5,12:F2}kN$\\\\[9pt]",JFALPHA1,FC1,IB,XIB,IH-IA,Ace/1000.0);
					W8.WriteLine(" Nb={0,12:F1}kN", Ace/1000.0);
					if(Ace>=i8)		
					{						
						W9.WriteLine("$N_b\\ge N_{01}$,\\ 确定是大偏心受压状态\\\\[9pt]");
						W8.WriteLine(" Nb≥N01,确定是大偏心受压状态");
						// Distance from N01 to the tension steel: ei + h/2 − a's.
						i=e+0.5*IH-IA;
						W9.WriteLine("$e=e_i+0.5h_c-a'_s={0,7:F1}+0.5\\times{1,4}-{2,3}={3,7:F1}mm$\\\\[9pt]",e,IH,IA,i);
						W8.WriteLine(" e=ei+0.5hc-a'_s={0,7:F1}+0.5×{1,4}-{2,3}={3,7:F1}mm",e,IH,IA,i);
						// Compression zone depth from equilibrium with symmetric steel, for
						// example 1 113 000/(14.3·400) ≈ 194.6 mm.
						i3=i8/(JFALPHA1*FC1*IB);
						W8.WriteLine(" x=N01/(α1×Fc×b)={0,10:F0}/({1,4:F2}×{2,4:F1}×{3,4})={4,7:F1}mm", i8, JFALPHA1, FC1, IB, i3);
						W9.WriteLine("$x=\\frac{{N_{{01}}}}{{\\alpha_1f_{{c0}}b}}=\\frac{{{0,10:F0} }}{{{1,4:F2}\\times{2,4:F1}\\times{3,4}}}={4,7:F1}mm$\\\\[9pt]",i8,JFALPHA1,FC1,IB,i3);
						W9.WriteLine("$A'_s=A_s=\\frac{N_{01}e-\\alpha_1f_{c0}bx(h_0-0.5x)}{f'_y(h_0-a'_s)}$\\\\[9pt]");
						// Required symmetric steel area As = A's. This overwrites i1, which held
						// the angle area.
						i1=(i8*i-JFALPHA1*FC1*B*i3*(XZB-0.5*i3))/(Fy*(XZB-IA));
						W9.WriteLine("\\indent$=\\frac{{{0,10:F0}\\times{1,7:F1}-{2,4:F2}\\times{3,4:F1}\\times{4,4}\\times{5,6:F1}\\times({6,4}-0.5\\times{7,6:F1})}}{{{8,4:F0}\\times({9,4}-{10,3})}}={11,9:F1}mm^2$\\\\[9pt]"
							,i8,i,JFALPHA1,FC1,IB,i3,IH-IA,i3,Fy,IH-IA,IA,i1);
						W8.WriteLine(" A's=As=[N01×e-α1×Fc0×b×x×(h0-0.5x)]/[F'y(h0-a's)]={0,7:F1}mm^2", i1);
						
						// Passes when the required area is at most the existing AS0, including
						// when the formula gives a negative value.
						if(i1<=AS0)	
						{
							W9.WriteLine("$A_s\\leq A_{s0}$,\\ 满足承载力要求！\\\\[9pt]");
							text1=string.Format("加角钢后算出As={0,7:F1}≤As0={1,7:F1}mm^2,满足承载力要求！",i1,AS0);
							StaticParameter.TXT=text1;			
						}
						else	
						{
							W9.WriteLine("$A_s>A_{s0}$,\\ 不满足承载力要求！\\\\[9pt]");
							W8.WriteLine(" 算出加固后原柱需要配筋As>As0, 不满足承载力要求！");
							text1=string.Format("算出加固后原柱需要As>As0, 不满足承载力要求！");
							StaticParameter.TXT=text1;	
							passed=false;
						}
					}
					else
					{
						W9.WriteLine("加固后$N_b<N_{01}$,\\ 是小偏心受压状态,\\ 此加固方法不适用。\\\\[9pt]");		
						W8.WriteLine(" 加固后N_b<N_01, 是小偏心受压状态, 此加固方法不适用。");
						text1=string.Format("加固后N_b<N_01, 是小偏心受压状态, 此加固方法不适用。");
						StaticParameter.TXT=text1;
						passed=false;
					}
				}		
				else if(e<=0.3*XZB)
				{
					W9.WriteLine("4、$e_i\\leq 0.3h_0$\\\\[9pt]");
					W9.WriteLine("$N_b=\\alpha_1f_{c0}b\\xi_bh_0$");
					Ace=JFALPHA1*FC1*IB*XIB*XZB;
					W9.WriteLine("$={0,4:F2}\\times{1,4:F1}\\times{2,4}\\times{3,5:F3}\\times{4,4}={5,12:F2}kN$\\\\[9pt]",JFALPHA1,FC1,IB,XIB,IH-IA,Ace/1000.0);
					W8.WriteLine(" Nb={0,8:F1}kN", Ace / 1000.0);
					if(Ace>=i8)
					{
						W9.WriteLine("$N_b\\ge N_{01}$,\\ 确认是大偏心受压状态\\\\[9pt]");
						W8.WriteLine(" Nb≥N01,确认是大偏心受压状态");
						i=e+0.5*IH-IA;
						W9.WriteLine("$e=e_i+0.5h_c-a'_s={0,7:F1}+0.5\\times{1,4}-{2,3}={3,7:F1}mm$\\\\[9pt]",e,IH,IA,i);
						W8.WriteLine(" e=ei+0.5hc-a's={0,7:F1}+0.5×{1,4}-{2,3}={3,7:F1}mm",e,IH,IA,i);
						i3=i8/(JFALPHA1*FC1*IB);
						W8.WriteLine(" x=N01/(α1×Fc×b)={0,10:F0}/({1,4:F2}×{2,4:F1}×{3,4})={4,7:F1}mm", i8, JFALPHA1, FC1, IB, i3);
						W9.WriteLine("$x=\\frac{{N_{{01}}}}{{\\alpha_1f_{{c0}}b}}=\\frac{{{0,11:F0} }}{{{1,4:F2}\\times{2,4:F1}\\times{3,4}}}={4,7:F1}mm$\\\\[9pt]",i8,JFALPHA1,FC1,IB,i3);
						i1=(i8*i-JFALPHA1*FC1*B*i3*(XZB-0.5*i3))/(Fy*(XZB-IA));
						W9.WriteLine("\\indent$=\\frac{{{0,10:F0}\\times{1,7:F1}-{2,4:F2}\\times{3,4:F1}\\times{4,4}\\times{5,6:F1}\\times({6,4}-0.5\\times{7,6:F1})}}{{{8,4:F0}\\times({9,4}-{10,3})}}={11,9:F1}mm^2$\\\\[9pt]"
							,i8,i,JFALPHA1,FC1,IB,i3,IH-IA,i3,Fy,IH-IA,IA,i1);
						W8.WriteLine(" A's=As=[N01×e-α1×Fc0×b×x×(h0-0.5x)]/[F'y(h0-a's)]={0,7:F1}mm^2", i1);
						if(i1<=AS0)
						{		
							W9.WriteLine("$A_s\\leq A_{s0}$,\\ 满足承载力要求！\\\\[9pt]");
							text1=string.Format("加角钢后算出As={0,7:F1}≤As0={1,7:F1}mm^2,满足承载力要求！",i1,AS0);
							StaticParameter.TXT=text1;
						}
						else
						{
							W9.WriteLine("$A_s>A_{s0}$,\\ 不满足承载力要求！\\\\[9pt]");
							W8.WriteLine(" 算出加固后原柱需要配筋As>As0, 不满足承载力要求！");
							text1=string.Format("算出加固后原柱需要As>As0, 不满足承载力要求！");
							StaticParameter.TXT=text1;	
							passed=false;
						}
					}
					else
					{
						W9.WriteLine("考虑（或不考虑）自身挠曲二阶效应后，为小偏心受压状态\\\\[9pt]");
						W9.WriteLine("此加固方法不能用于小偏心受压状态\\\\[9pt]");
						W8.WriteLine(" 此加固方法不能用于小偏心受压状态");			
						text1=string.Format("此加固方法不能用于小偏心受压状态");
						StaticParameter.TXT=text1;
						passed=false;
					}
				}
				// The prestress limit is checked only if the capacity check passed.
				if(passed)
				{
					W9.WriteLine("5、计算预应力控制值\\\\[9pt]");
					if(KEY == 1)			
					{
						// Transverse tensioning takes l = l0/2 and the two-angle radius 2·i12,
						// hence l0/(4·i12). Jacking takes l = l0, giving l0/(2·i12). For l0 = 4000
						// and i12 = 20 these are 50 and 100.
						x=LH0/(4.0*i12);
						W9.WriteLine("取$l=l_0/2={0,5}mm$,\\ 长细比$\\lambda=l/i=\\frac{{{1,5}}}{{2\\times{2,6:F1} }}={3,5:F1}$\\\\[9pt]",LH0/2,LH0/2,i12,x);
					}
					else
					{
						x=LH0/(2.0*i12);
						W9.WriteLine("顶升法,\\ 取$l=l_0={0,5}mm$,\\ 长细比$\\lambda=l/i=\\frac{{{1,5}}}{{2\\times{2,6:F0} }}={3,5:F1}$\\\\[9pt]",LH0,LH0,i12,x);
					}
					// The normalised slenderness uses the chosen grade's f'py and π≈3.1416. λ=50 with
					// Q235 gives 50·√(215/206000)/3.1416 ≈ 0.514.
					IZB=x*Math.Sqrt(fp/EA)/3.1416;
					// Stability factor φ. For a normalised slenderness of 0.514 the closed-form
					// branch gives (1.3834 − √(1.3834² − 4·0.2642))/(2·0.2642) ≈ 0.866.
					if(IZB <= 0.215)				//用公式
						yb=1-0.65*IZB*IZB;
					else yb=(0.965+0.300*IZB+IZB*IZB-Math.Sqrt(Math.Pow((0.965+0.3*IZB+IZB*IZB), 2.0)-4.0*IZB*IZB))/(2.0*IZB*IZB);
					W9.WriteLine("查钢结构设计标准GB50017-2003表C-2得$\\varphi_1={0,5:F3}$\\\\[9pt]",yb);	
					
					// The cap uses fp from IQH. With φ=0.866 and Q235 it is 0.866·0.75·215 ≈ 139.6
					// N/mm².
					ISGM=yb*0.75*fp;
					W9.WriteLine("$\\sigma'_{{con}}=\\varphi_1\\beta_3f'_{{py}}={0,5:F3}\\times0.75\\times{1,4:F0}={2,5:F1}N/mm^2$\\\\[9pt]",yb,fp,ISGM);
					// ISGMP is an integer stress compared with the computed cap, which is a
					// double.
					if(ISGMP<=ISGM)
					{
						W9.WriteLine("$\\sigma'_p\\leq \\sigma'_{con}$,\\ 符合要求。\\\\[9pt]");					
						W8.WriteLine(" σ'p≤σ'con={0,5:F1}MPa, 符合要求。",ISGM);
					} 
					else
					{
						W9.WriteLine("$\\sigma'_p>\\sigma'_{con}$,\\ 不符合要求。\\\\[9pt]");
						W8.WriteLine(" σ'p>σ'con={0,5:F1}MPa, 不符合要求。", ISGM);
						text1=string.Format("σ'p>σ'con={0,5:F1}MPa, 不符合要求。", ISGM);
						StaticParameter.TXT=text1;
						passed=false;
					}
				}
				
				// The deformation amount is produced only when both capacity and prestress checks
				// passed.
				if(passed)
				{
	                if (KEY == 1)
					{  
			   			W9.WriteLine("计算横向张拉量$\\Delta H$\\\\[9pt]");
					    // ΔH = (l0/2)·√(2.2σ'p/Ea) + 6 mm. For l0 = 4000 and σ'p = 100:
					    // 2000·√(0.001068) + 6 ≈ 71.4 mm.
					    yy=0.5*LH0*(Math.Sqrt(2.2*ISGMP/EA))+6.0;
					    W9.WriteLine("$\\Delta H=\\frac{l_0}{2}\\sqrt{\\frac{2.2\\sigma'_p}{E_a}}+a_2$");
						W9.WriteLine("$=\\frac{{{0,5}}}{{2}}\\sqrt{{\\frac{{2.2\\times{1,5}}}{{206000}}}}+6={2,5:F1}mm$\\\\[9pt]",LH0,ISGMP,yy);
						W8.WriteLine(" 加固后原柱需要配筋As≤As0满足要求！横向张拉量△H={0,5:F1}mm",yy);
						text1=string.Format("加固后需要As≤As0,满足要求！横向张拉量△H={0,5:F1}mm",yy);	
						// Strut length after tensioning, √((l0/2)² + ΔH²), for example √(2000² +
						// 71.4²) ≈ 2001.3 mm. LH0/2 is integer division, so an odd l0 is rounded
						// down.
						y=Math.Sqrt(Math.Pow(LH0/2,2.0)+yy*yy);
					    W9.WriteLine("$L_1=\\sqrt{{L^2+\\Delta H^2}}=\\sqrt{{{0,5}^2+{1,6:F1}^2}}={2,8:F1}mm$\\\\[9pt]",LH0/2,yy,y);
						W8.WriteLine(" L1=√{{L^2+△H^2}}=√{{{0,5}^2+{1,6:F1}^2}}={2,8:F1}mm",LH0/2,yy,y);
					}
					else
					{
					    W9.WriteLine("计算顶升量$\\Delta L$\\\\[9pt]");
					    // ΔL = l0·σ'p/(0.9·Ea) + 4 mm. For l0 = 4000 and σ'p = 100: 400 000/185
					    // 400 + 4 ≈ 6.2 mm.
					    yy=LH0*ISGMP/(0.9*EA)+4.0;
			    		W9.WriteLine("$\\Delta L=\\frac{L\\sigma'_p}{\\beta_4E_a}+a_1$");
						W9.WriteLine("$=\\frac{{{0,5}\\times{1,5}}}{{0.9\\times206000}}+4={2,5:F1}mm$\\\\[9pt]",LH0,ISGMP,yy);
						W8.WriteLine(" △L=(Lσ'p)/(0.9Ea)+4={0,5:F1}mm",yy);
						W8.WriteLine(" 加固后原柱需要配筋As≤As0满足要求！顶升量△L={0,5:F1}mm",yy);
						text1=string.Format("加固后需要As≤As0,满足要求！顶升量△L={0,5:F1}mm",yy);
					}
					// On success this replaces any earlier message with the result carrying ΔH or
					// ΔL.
					StaticParameter.TXT=text1;
				}
			}
			// Written on every path, including the unknown-section path, so the report always ends
			// with a complete LaTeX document.
			W9.WriteLine("\\end{document}");
			W9.Close();
			W8.Close();
		}
    }
}

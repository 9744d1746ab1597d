/*
 * Checks the shear capacity of a reinforced-concrete column and writes the working twice: a
 * plain-text summary to text8.tex and a LaTeX report appended to temp9.tex. SCSCV122 prints the
 * inputs and looks up the concrete strengths through GETFCKJD and GETFCMK. It then derives the
 * flexural capacity Mcy, turns it into the shear Vcy1, computes the inclined-section shear Vcy2,
 * and keeps the smaller one as Vcy. Both lookups open text8.tex for appending themselves, so the
 * caller's own writer on that file must be closed while they run. The one-line result is also
 * stored in StaticParameter.TXT.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace RalreLor
{
	/// <summary>
	/// Scscv122 的摘要说明。
	/// </summary>
	class Scscv122
	{
		/// <summary>
		/// ZL is the axial force in kN, positive for compression and negative for tension. IB, IH,
		/// IA, LH0 and JS are in mm, and ISS and JSS are steel strengths in N/mm². A KEYID of 1201
		/// selects the first report title; any other value selects the second.
		/// </summary>
		public static void SCSCV122(int KEYID,string NMGJ,int IB,int IH,int IA,int ICS,int ISS,int JSS,int IDG,int JS,int JZS,int LH0,double ZL,double AS)
		{
			double CMES,FCK,AAS;
			double PY=3.1416;
			double MY,TD,FSTOP,FCUK,FCUKZ,XAS,XIBK,IRCBETA,ZAS,XI,SN,wl;
			double shru1,shru2,vsshru1,shru,jzq,jn,ae,bae,ttt,ppp1,xxx,vlvl;
			string FFF,SSTXT;
			// FileMode.Create truncates text8.tex, so each run starts a fresh summary; every later
			// opening of this file only appends.
			FileStream FS1=new FileStream("text8.tex",FileMode.Create,FileAccess.Write);
			StreamWriter SW1=new StreamWriter(FS1);
			if(ZL<0)
			{
				SW1.WriteLine(" 轴向拉力N={0,9:F2}kN; 箍筋间距s={1,3}mm",Math.Abs(ZL),JS); 
			}
			else
			{
				SW1.WriteLine(" 轴向压力N={0,9:F2}kN; 箍筋间距s={1,3}mm",ZL,JS); 
			}
			if(KEYID==1201)
			{
				FFF="鉴定计算柱层间承载力";
			}
			else
			{
				FFF="柱斜截面粘钢复核";
			}
			Swritex.TEXHEAD2(DateTime.Now.Year,DateTime.Now.Month,DateTime.Now.Day,KEYID,NMGJ,FFF);
			Swritex.TEXFIGCG(1202,4,IB,IH); 
			// Appending keeps any content already in temp9.tex ahead of this section; GB2312 is
			// the encoding used for the Chinese text.
			FileStream FS=new FileStream("temp9.tex",FileMode.Append,FileAccess.Write);
			StreamWriter SW=new StreamWriter(FS,System.Text.Encoding.GetEncoding("GB2312"));
			SW.WriteLine("四、输入信息\\\\");
			SW.WriteLine("1、原构件信息\\\\");
			SW.WriteLine("\\begin{tabbing}");
			SW.WriteLine("\\hspace{{4em}}\\= 截面宽度：\\ $b={0,4}mm$\\\\",IB);
			SW.WriteLine("\\>截面高度：  \\ $h={0,4}mm$\\\\",IH);
			SW.WriteLine("\\>受拉钢筋合力点至砼近边距离：\\ $a={0,3}mm$\\\\",IA);
			SW.WriteLine("\\>混凝土强度等级：\\ C{0,2}\\\\",ICS);
			// A strength above 300 is labelled HRB and anything else HPB; the same threshold picks
			// ξbk further down.
			if(ISS>300) 
			{
                SW.WriteLine("\\>纵筋强度等级：  \\ HRB{0,3}\\\\",ISS);
			}
			else
			{
                SW.WriteLine("\\>纵筋强度等级：  \\ HPB{0,3}\\\\",ISS);
			}

            if (JSS>300) 
			{
                SW.WriteLine("\\>箍筋强度等级：  \\ HRB{0,3}\\\\",JSS);
			}
			else
			{
                SW.WriteLine("\\>箍筋强度等级：  \\ HPB{0,3}\\\\",JSS);
			}
			SW.WriteLine("\\>纵筋截面面积：\\ $A_s=A'_s={0,9:F1}mm^2$\\\\",AS);
			// Diameter code 7 is printed as 6.5 mm; every other value is printed as given.
			if(IDG==7) 
			{
				SW.WriteLine("\\>原箍筋直径=6.5mm\\\\");
			}
			else
			{
				SW.WriteLine("\\>原箍筋直径={0,2}mm\\\\",IDG);
			}
			SW.WriteLine("\\>原箍筋肢数：\\ {0,2}\\\\",JZS);
			SW.WriteLine("\\>原箍筋间距：\\ {0,3}mm\\\\",JS);
			SW.WriteLine("\\>柱浄高：\\ $H_n={0,4}mm$\\\\",LH0);
			SW.WriteLine("\\end{tabbing}");
			SW.WriteLine("2、荷载和地震设防信息\\\\");
			SW.WriteLine("\\begin{tabbing}");
			SW.WriteLine("\\hspace{4em}\\= 抗震设计\\\\");
			if(ZL<0)
			{
				SW.WriteLine("\\>轴向拉力：\\ $N={0,9:F2}kN$\\\\",Math.Abs(ZL));
			}
			else
			{
				SW.WriteLine("\\>轴向压力：\\ $N={0,9:F2}kN$\\\\",ZL);
			}
			SW.WriteLine("\\end{tabbing}");

			//计算(5.4.3-4)参数
			CMES=IB;
			AAS=IH;
			FSTOP=ICS;
			// The summary writer is closed before the lookups because GETFCKJD and GETFCMK each
			// open text8.tex for writing. If this handle were still held, their FileStream would
			// throw an IOException, since the default share mode admits only readers.
			SW1.Close();
			//根据砼强度等级查砼轴向抗压强度标准值
			FCK=GETFCKJD(FSTOP);
			FCUK=GETFCMK(FSTOP);
			// βc stays 1 up to C50 and drops 0.00667 per grade above it, so C60 gives 0.933. It is
			// only printed, never used in the capacity formulas.
			IRCBETA=1;
			if(FSTOP>50)IRCBETA=1-0.00667*(FSTOP-50);
			// Total stirrup area Asv is the leg count times the value FASGJ returns for the
			// diameter code, as the report line below shows.
			FCUKZ=JZS*Rcmjpj1.FASGJ(IDG);
			/////////////////////////////////
			//打开text8.tex文件准备写
			FS1=new FileStream("text8.tex",FileMode.Append,FileAccess.Write);
			SW1=new StreamWriter(FS1);
			SW.WriteLine("五、计算系数\\\\");
			SW.WriteLine("\\hspace{{2em}}1、原纵筋抗拉强度$f_{{yk}}={0,4}N/mm^2$\\\\",ISS);
			SW.WriteLine("\\hspace{{2em}}2、原箍筋抗拉强度$f_{{yk}}={0,4}N/mm^2$\\\\",JSS);
			SW.WriteLine("\\hspace{{2em}}3、混凝土抗压强度标准值$f_{{ck}}={0,4:F1}N/mm^2$\\\\",FCK);
			SW.WriteLine("\\hspace{{2em}}4、混凝土弯曲抗压强度标准值$f_{{cmk}}={0,4:F1}N/mm^2$\\\\",FCUK);
			SW.WriteLine("六、计算\\\\");
			/////////////////////////////////////////
			SW1.WriteLine(" b={0,5}mm, h={1,5}mm, a={2,3}mm, Hn={3,6}mm"
				,IB,IH,IA,LH0); 
			SW1.WriteLine(" C{0,2}; Fck={1,5:F1}MPa; Fcmk={2,5:F1}MPa; βc={3,5:F2}; Fyk={4,4}; Fyvk={5,4}MPa"
				,ICS,FCK,FCUK,IRCBETA,ISS,JSS); 
			TD=CMES*AAS;
			// ZL×1000 converts kN to N for the axial ratio. For example, 500 kN on a 400×400 C30
			// column gives 500000/(20×160000) = 0.156.
			SN=1000*ZL/(FCK*TD);
			SW1.WriteLine(" 轴压比n={0,6:F3} 柱截面x,y方向尺寸={1,6:F0}mm; {2,6:F0}mm; a={3,3}mm"
				,SN,CMES,AAS,IA); 
			////////////////////////////////////////////
			ZAS=AAS-IA;
			SW.WriteLine("$h_0={0,4}-{1,3}={2,5}mm,\\ A_{{sv}}={3,2}\\times{4,6:F1}={5,6:F1}mm^2$\\\\[9pt]"
				,IH,IA,(IH-IA),JZS,Rcmjpj1.FASGJ(IDG),FCUKZ);
			///////////////////////////////////////////
			SW1.WriteLine(" 1、按偏压柱正截面的受弯承载力核算柱受剪承载力"); 
			SW.WriteLine("1、按偏压柱正截面的受弯承载力核算柱受剪承载力\\\\[9pt]"); 
			if(ISS<=300) 
			{	
				XAS=0.6;
				SW1.WriteLine(" 纵筋是HPB级钢, ξbk=0.60");
				SW.WriteLine("纵筋是HPB级钢,\\ $\\xi_{bk}=0.60$\\\\[9pt]"); 
			}
			else
			{
				XAS=0.55;
				SW1.WriteLine(" 纵筋是HRB级钢, ξbk=0.55");
				SW.WriteLine("纵筋是HRB级钢,\\ $\\xi_{bk}=0.55$\\\\[9pt]"); 
			}
			SW.WriteLine("按《建筑抗震鉴定标准》GB50023-2009附录C公式计算\\\\[9pt]"); 
			// This is the balanced axial force in N; ZL is in kN, which is why the comparison
			// below scales it by 0.001.
			XIBK=XAS*FCUK*IB*ZAS;
			SW1.WriteLine(" ξbk×Fcmk×b×h0={0,4:F2}×{1,4:F1}×{2,4}×{3,4}={4,9:F1}kN"
				,XAS,FCUK,IB,ZAS,0.001*XIBK);
			SW.WriteLine("$\\xi_{{bk}}f_{{cmk}}bh_0={0,4:F2}\\times{1,4:F1}\\times{2,4}\\times{3,4}={4,9:F1}kN$\\\\[9pt]"
				,XAS,FCUK,IB,ZAS,0.001*XIBK);
			/////////////////////////////////////////
			if(ZL<= 0.001*XIBK)
			{
				SW1.WriteLine(" N={0,9:F2}kN≤ ξbk×Fcmk×b×h0",ZL);	
				SW1.WriteLine(" Mcy=Fyk×As(h0-a's)+0.5N×h[1-N/(Fcmk×b×h)]");	
				// At or below the balanced force, Mcy = fyk·As·(h−2a) + 0.5·N·h·(1 −
				// N/(fcmk·b·h)), where 500·ZL is 0.5·N in newtons. The result is in N·mm, so it is
				// divided by 10^6 for kN·m.
				MY=ISS*AS*(AAS-IA-IA)
					+500*ZL*AAS*(1-1000*ZL/(FCUK*CMES*AAS));
				SW.WriteLine("$N={0,9:F2}kN\\le \\xi_{{bk}}f_{{cmk}}bh_0$\\\\[9pt]",ZL);	
				SW.WriteLine("$M_{cy}=f_{yk}A_s(h_0-a'_s)+0.5Nh[1-N/(f_{cmk}bh)]$\\\\[9pt]");	
				MY=ISS*AS*(AAS-IA-IA)+500*ZL*AAS*(1-1000*ZL/(FCUK*CMES*AAS));
				SW.WriteLine("$={0,4}\\times{1,8:F1}\\times({2,4}-{3,3})+0.5\\times{4,9:F0}\\times{5,4}[1-{6,9:F0}/({7,4:F1}\\times{8,4}\\times{9,4})]$\\\\[9pt]"
					,ISS,AS,AAS-IA,IA,1000*ZL,AAS,1000*ZL,FCUK,CMES,AAS);
				SW.WriteLine("$={0,9:F1}kN\\bullet m$\\\\[9pt]",MY/1000000);	
			}
			else
			{
				/////////////////////////
				SW1.WriteLine(" N={0,9:F2}kN> ξbk×Fcmk×b×h0",ZL);	
				SW.WriteLine("$N={0,9:F2}kN> \\xi_{{bk}}f_{{cmk}}bh_0$\\\\[9pt]",ZL);	
				// Above the balanced force, the relative compression depth ξ is solved from
				// equilibrium. It feeds the ξ(1−0.5ξ)·fcmk·b·h0² concrete term of Mcy, alongside
				// the steel couple and the axial term about mid-depth.
				XI=((XAS-0.8)*1000*ZL-XAS*ISS*AS)/((XAS-0.8)*FCUK*CMES*(AAS-IA)-ISS*AS);
				SW.WriteLine("$\\xi=\\frac{(\\xi_{bk}-0.8)N-\\xi_{bk}f_{yk}A_s}{(\\xi_{bk}-0.8)f_{cmk}bh_0-f_{yk}A_s}$\\\\[9pt]"
					);	
				SW.WriteLine("$=\\frac{{({0,4:F2}-0.8)\\times{1,9:F0}-{2,4:F2}\\times{3,4}\\times{4,8:F1} }}{{({5,4:F2}-0.8)\\times{6,4:F1}\\times{7,4}\\times{8,4}-{9,4}\\times{10,8:F1} }}={11,5:F3}$\\\\[9pt]"
					,XAS,1000*ZL,XAS,ISS,AS,XAS,FCUK,CMES,(AAS-IA),ISS,AS,XI);	
				SW1.WriteLine(" Mcy=Fyk×As(h0-a's)+ξ(1-0.5ξ)Fcmk×b×h^2-N(h/2-a's)");	
				SW.WriteLine("$M_{cy}=f_{yk}A_s(h_0-a'_s)+\\xi(1-0.5\\xi)f_{cmk}bh^2_0-N(0.5h-a'_s)$\\\\[9pt]");	
				MY=ISS*AS*(AAS-IA-IA)+XI*(1-0.5*XI)*FCUK*CMES*Math.Pow((AAS-IA),2)-1000*ZL*(0.5*AAS-IA);
				SW.WriteLine("$={0,4}\\times{1,8:F1}\\times({2,4}-{3,3})+{4,5:F3}\\times(1-0.5\\times{5,5:F3})\\times{6,4:F1}\\times{7,4}\\times{8,4}^2$\\\\[9pt]"
					,ISS,AS,AAS-IA,IA,XI,XI,FCUK,CMES,(AAS-IA));
				SW.WriteLine("$-{0,9:F0}\\times(0.5\\times{1,4}-{2,3})={3,9:F1}kN\\bullet m$\\\\[9pt]"
					,1000*ZL,AAS,IA,MY/1000000);
			}
			SW1.WriteLine(" Mcy={0,12:F2}kN·m",MY/1000000);
			//计算Vcy1
			shru=2*MY/LH0;
			SW1.WriteLine(" Vcy1=2Mcy/Hn=2×{0,12:F0}/{1,5}={2,9:F1}kN",MY,LH0,0.001*shru);	
			SW.WriteLine("$V_{{cy1}}=\\frac{{M^U_{{cy}}+M^L_{{cy}}}}{{H_n}}=\\frac{{2\\times{0,12:F0} }}{{{1,5}}}={2,9:F1}kN$\\\\[9pt]"
				,MY,LH0,0.001*shru);	
            /////////////////////////
            SW1.WriteLine(" 2、按偏压柱斜截面核算柱受剪承载力");
            SW.WriteLine("2、按偏压柱斜截面核算柱受剪承载力\\\\[9pt]");
			//计算Vcy2
			wl=FCK*CMES*ZAS;
			jzq=0.3*FCK*IB*AAS;
			jn=1000*ZL;
			// The shear span ratio is λ = Hn/(2h0). For example, Hn = 3000 and h0 = 360 give 4.17,
			// which is capped at 3, so the concrete term divides by 3 + 1.5 = 4.5.
			ae=0.5*LH0/ZAS;

			if(ae>3) 
			{
				SW.WriteLine("$\\lambda=\\frac{{H_n}}{{2h_0}}=\\frac{{{0,6}}}{{2\\times{1,4}}}={2,6:F2}>3$,\\ 取$\\lambda=3$\\\\[9pt]"
					,LH0,(IH-IA),ae);
				vsshru1=0.16*wl/4.5;
				bae=3;
			}
			else
			{
				SW.WriteLine("$\\lambda=\\frac{{H_n}}{{2h_0}}=\\frac{{{0,6}}}{{2\\times{1,4}}}={2,6:F2}$\\\\[9pt]"
					,LH0,(IH-IA),ae);
				vsshru1=0.16*wl/(ae+1.5);
				bae=ae;
			}
			SW1.WriteLine(" Vcy2=0.16Fck×b×h0/(λ+1.5)+Fyvk×Asv×h0/s+0.056N");
			SW.WriteLine("$V_{cy2}=\\frac{0.16}{\\lambda+1.5}f_{ck}bh_0+f_{yvk}\\frac{A_{sv}}{s}h_0+0.056N$\\\\[9pt]");
			// The axial term uses N, but no more than 0.3·fck·b·h. A tensile N is negative, takes
			// the first branch, and makes 0.056N reduce Vcy2.
			if(jn<=jzq)
			{
				shru1=vsshru1;
				ttt=0.056*jn;
				ppp1=jn;
			}
			else
			{
				shru1=vsshru1;
				ttt=0.056*jzq;
				ppp1=jzq;
			}
			// The stirrup term is fyvk·Asv·h0/s in N.
			xxx=JSS*FCUKZ*ZAS/JS;
			shru2=shru1+xxx+ttt;
			SW.WriteLine("\\indent$=\\frac{{0.16}}{{{0,4:F2}+1.5}}\\times{1,4:F1}\\times{2,4}\\times{3,4}+{4,4}\\times\\frac{{{5,7:F1} }}{{{6,4}}}\\times{7,4}+0.056\\times{8,12:F0}$\\\\[9pt]"
				,bae, FCK, IB, IH-IA, JSS, JZS * Rcmjpj1.FASGJ(IDG), JS, IH-IA, ppp1);
			SW.WriteLine("\\indent$={0,9:F2}+{1,9:F2}+{2,9:F2}={3,9:F2}kN$\\\\[9pt]"
				,shru1/1000,xxx/1000,ttt/1000,shru2/1000);
			// The summary line for Vcy2 is written only when N is zero or compressive; the LaTeX
			// report carries the breakdown in every case.
			if(jn<0)
			{
			}
			else if(jn>=0)
			{
				SW1.WriteLine(" Vcy2=(Vc+Vn+Vs)=({0,9:F2}+{1,9:F2}+{2,9:F2})={3,9:F2}kN",vsshru1/1000,ttt/1000,xxx/1000,shru2/1000);

			}
			// Vcy is the smaller of the flexure-limited Vcy1 and the inclined-section Vcy2.
			vlvl=shru;
			if(shru2<shru)vlvl=shru2;
			SW1.WriteLine(" Vcy取Vcy1和Vcy2的较小者，即Vcy={0,9:F2}kN",vlvl/1000);	
			SW.WriteLine("$V_{{cy}}$取$V_{{cy1}}$和$V_{{cy2}}$的较小者，即$V_{{cy}}={0,9:F2}kN$\\\\[9pt]",vlvl/1000);	
			SSTXT=String.Format("Vcy取Vcy1和Vcy2较小者，Vcy={0,9:F1}kN",vlvl/1000);
			// The result text is left in a static field for other code to read after this call
			// returns.
			StaticParameter.TXT=SSTXT;
			SW.WriteLine("\\end{document}");
			SW.Close();
			SW1.Close();
		}

		/// <summary>
		/// Returns fck in N/mm² by linear interpolation inside each grade band; for example, C35
		/// gives 20.0 + 0.7×5 = 23.5. Grades below 13 or above 60 show a message box, note the
		/// fallback in text8.tex, and return 8.7 or 36.0. A NaN grade matches no branch and returns
		/// 0.
		/// </summary>
		public static double GETFCKJD(double CC)		//砼轴向抗压标准值
		{
			double GETDATA=0;
			// Opens text8.tex for appending on every call, so no other writer may hold that file
			// at the time.
			FileStream FS=new FileStream("text8.tex",FileMode.Append,FileAccess.Write);
			StreamWriter SW=new StreamWriter(FS);
			if(CC>=13 && CC<15)
			{
				GETDATA=8.7+0.65*(CC-13);
			}
			else if (CC>=15 && CC<20)
			{
				GETDATA=10.0+0.7*(CC-15);
			}
			else if (CC>=20 && CC<23)
			{
				GETDATA=13.5+0.633*(CC-20);
			}
			else if (CC>=23 && CC<25)
			{
				GETDATA=15.4+0.8*(CC-23);
			}
			else if (CC>=25 && CC<30)
			{
				GETDATA=17.0+0.6*(CC-25);
			}
			else if (CC>=30 && CC<40)
			{
				GETDATA=20.0+0.7*(CC-30);
			}
			else if (CC>=40 && CC<=50)
			{
				GETDATA=27.0+0.5*(CC-40);
			}
			else if (CC>50 && CC<=60)
			{
				GETDATA=32.0+0.4*(CC-50);
			}
			else if (CC<13)
			{
				MessageBox.Show("砼立方抗压强度 < C15！","错误");
				SW.WriteLine(" ERROR in 砼立方抗压强度 < C13. set Fck=8.7");
				GETDATA=8.70;
			}
			else if (CC>60)
			{
				MessageBox.Show("砼立方抗压强度 > C60！","错误");
				SW.WriteLine(" ERROR in 砼立方抗压强度 > C60. set Fck=36.0");
				GETDATA=36.00;		
			}
			SW.Close();
			return GETDATA;
		}
		/// <summary>
		/// Uses the same scheme for fcmk; for example, C30 gives 22.0 and C50 gives 32.5 + 0.5×5 =
		/// 35.0. At 45 the first of the two bands that include it wins, and both would give 32.5.
		/// Out of range it returns 9.6 below 13 and 39.5 above 60.
		/// </summary>
		public static double GETFCMK(double CC)		//砼轴向弯曲抗压标准值
		{
			double GETDATA=0;
			FileStream FS=new FileStream("text8.tex",FileMode.Append,FileAccess.Write);
			StreamWriter SW=new StreamWriter(FS);
			if(CC>=13 && CC <15)
			{
				GETDATA=9.6+0.7*(CC-13);
			}
			else if (CC>=15 && CC<18)
			{
				GETDATA=11.0+0.767*(CC-15);
			}
			else if (CC>=18 && CC<20)
			{
				GETDATA=13.3+0.85*(CC-18);
			}
			else if (CC>=20 && CC<23)
			{
				GETDATA=15.0+0.667*(CC-20);
			}
			else if (CC>=23 && CC<25)
			{
				GETDATA=17.0+0.75*(CC-23);
			}
			else if (CC>=25 && CC<30)
			{
				GETDATA=18.5+0.7*(CC-25);
			}

			else if (CC>=30 && CC<35)
			{
				GETDATA=22.0+0.8*(CC-30);
			}
			else if (CC>=35 && CC<40)
			{
				GETDATA=26.0+0.7*(CC-35);
			}
			else if (CC>=40 && CC<=45)
			{
				GETDATA=29.5+0.6*(CC-40);
			}
			else if (CC>=45 && CC<=55)
			{
				GETDATA=32.5+0.5*(CC-45);
			}
			else if (CC>55 && CC<=60)
			{
				GETDATA=37.5+0.4*(CC-55);
			}
			else if (CC<13)
			{
				MessageBox.Show("砼立方抗压强度 < C15！","错误");
				SW.WriteLine(" ERROR in 砼立方抗压强度 < C13. set Fcmk=8.7");
				GETDATA=9.6;
			}
			else if (CC>60)
			{
				MessageBox.Show("砼立方抗压强度 > C60！","错误");
				SW.WriteLine(" ERROR in 砼立方抗压强度 > C60. set Fcmk=39.5");
				GETDATA=39.5;		
			}
			SW.Close();
			return GETDATA;
		}	
	}
}

/*
 * Computes the shear capacity of a concrete beam strengthened with bonded flat-steel hoops and
 * writes a calculation report: for KEYID 407 it finds the hoop spacing needed for a given shear,
 * and for 408 it checks a beam with a given hoop spacing. Material strengths are derived first,
 * then a plain summary goes to text8.tex and a LaTeX body is appended to temp9.tex. The original
 * beam capacity comes from Rcbmv.RCMBMVC, and the concrete-plus-stirrup share and the section
 * limit come from one of three Bmvb0 routines. The report streams are closed before those calls
 * and reopened in append mode after them, so the text stays in calculation order. The final
 * one-line result is left in StaticParameter.TXT.
 */
using System;
using System.IO;
using Microsoft.Win32;
namespace RalreLor
{
    class Scsbv407
        { 
  
//IB:梁宽, IH:梁高, 
//IHF: 截面受压翼缘高度
//ICS: 混凝土强度等级
//IQH:加固用型钢级别
//IA: 受拉钢筋合力至混凝土近边距离
//IHSP: 扁钢高度 mm
//IDG:箍筋直径;ITK:扁钢板厚度;IWD:扁钢板宽度;
//JZS: 箍筋肢数
//KEYID:407 强度设计,408 承载力复核
//NMGJ:输出TEX文件名
//KTYPE:1为封闭箍,2为钢板、胶锚U形箍，3为一般U形箍
//KDZ:1为抗震，0 为非抗震
//LABC: 加锚性能,1为A级,2为B级 
//KGB:1 为跨高比大于2.5,0为其他 
//LH0:集中力至加固梁的距离,JIZONG:1为集中为主,JS:箍筋间距
//VJ:剪力作用值 kN(407),扁钢缀板间距 mm(408)
public static void CALLAREL0407(int IB,int IH,int ICS,int ISS,int IQH,int IA,
int IHF, int IHSP,int IDG,int ITK,int IWD,int JZS,int JSSP,
int JIZONG,
int KEYID,String NMGJ,int KTYPE,int KDZ,int LABC, int KGB,int LH0,int JS,double VJ )
{ int LC,LP,LR,LT;

//LH0:集中力至加固梁的距离
int M,N,P,X,Y,Z; 
String ss;
   double FZY0;
   int I,J;
                double BBST;
		double IST, AST;
		int SU, D1, D2, D3;
       double SC, SV, SP, SCT;
       double fc0, FT, Alpha1c, FC;
       double  SCTR, SSPT;
       double  QSPT,  QSPC;
       double FS, GU, GUA;
       double VGRA, VBI, ABS, VCT, BIG, FI, C1, AU;
       double VS1;

// Effective depth h0 = h - a, the divisor for the shear span ratio. For example, IH=500 and IA=40
// give 460 mm.
BBST=IH-IA;

     SV = Rcmjpj1.FASGJ(IDG);
     // FZY0 means different things by mode: in 407 it is the shear demand in kN, and in 408 it is
     // the hoop spacing in mm, which is why the 408 branch divides by it.
     FZY0 =VJ;
     SC = ICS;
     fc0= Rallaren0.GETFCD((int)SC);   //混凝土抗压强度

     FT= Rcmjpj1.GETFT((int)SC);   //混凝土抗拉强度;
     // In seismic design with anchoring level A or B, the compressive strength is replaced by the
     // Bmmu0AB.GETFCA value, and the report then leaves out the f_t line.
     if (KDZ == 1 && (LABC == 1 || LABC == 2))
        { fc0 = Bmmu0AB.GETFCA(SC); } // 采用加锚方式加固梁的混凝土抗压强度设计值

     Alpha1c = 1;                   //原梁轴心抗压强度折减系数
     // Above C50 the factor falls linearly, so C60 gives 1 - 0.002*10 = 0.98. The value is only
     // printed in the text8 summary.
     if (SC > 50 )  Alpha1c = Alpha1c = 1d - 0.002 * (SC - 50);
     FC = 1;
     if (SC > 50) FC = 1d - 0.00667 * (SC - 50);


     // SCTR is the design strength of the strengthening steel for grade code IQH. The report
     // labels codes 1 to 5 as Q235 to Q460.
     SCTR = Rallaren0.GETFA(IQH);
     // SSPT is the stirrup design strength chosen by stirrup grade; any grade not listed falls
     // back to 360 MPa.
     switch (ISS)
     {
         case 235:
             SSPT = 210;
             QSPT = 0.0020000000949949026;
             break;
         case 300:
             SSPT = 270;
             QSPT = 0.0020000000949949026;
             break;
         case 335:
             SSPT = 300;
             QSPT = 0.014999999664723873;
             break;
         case 400:
             SSPT = 360;
             QSPT = 0.014999999664723873;
             break;
         default:
             SSPT = 360;
             QSPT = 0.0010000000474974513;
             break;
     }

     SCT = IH;
     SP = IB;
//写梁截面信息
      FileStream ifs8 = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
      StreamWriter m_stream8 = new StreamWriter(ifs8);
     // A diameter code of 7 stands for a 6.5 mm bar here and in the report below.
     if (IDG == 7)
     {
         m_stream8.WriteLine(" b={0,7:F0}; h={1,7:F0}; h0={2,7:F1}mm;箍筋{3,2}肢,直径=6.5 mm; Asv1={4,5:F1} mm^2", SP, SCT, BBST, JZS, SV);
     }
     else
     {
         m_stream8.WriteLine(
             " b={0,7:F0}; h={1,7:F0}; h0={2,7:F1}mm;箍筋{3,2}肢,直径={4,2} mm; Asv1={5,5:F1} mm^2", SP, SCT, BBST, JZS, IDG, SV);
     }
     m_stream8.WriteLine(" C{0,2}; α1={1,5:F3}; Fc0={2,5:F1}; 箍筋Fyv={3,6:F0}; 钢板Fsp={4,6:F0}MPa; s={5,4} mm", ICS, Alpha1c, fc0,SSPT,SCTR,JS);

          //写TEX文件头
         if (KEYID == 407)
         {
             ss = "粘钢板加固梁斜截面受剪承载力设计";
             Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, KEYID, NMGJ, ss);
         }
            else if(KEYID == 408)
         {
             ss = "粘钢板加固梁斜截面受剪承载力复核";
             Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, KEYID, NMGJ, ss);

         }

         M = 407; N = 0; P = 4; X = IB; Y = IH; Z = IHSP; I = IB; J = 0;
         // Short copies of the seismic flag, anchoring level, load type and span-ratio flag, used
         // by the rest of the method.
         LC = KDZ; LP = LABC; LR = JIZONG; LT = KGB; 
		        ss = "";
                    //绘断面配筋图
         Swritex.TEXFIG13(M,N,P,X,Y,Z,I,J,KTYPE);

      // temp9.tex is always appended to with GB2312, and every reopening below must use the same
      // encoding or the Chinese text will be mixed.
      FileStream ifs9 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
      StreamWriter m_stream9 = new StreamWriter(ifs9, System.Text.Encoding.GetEncoding("GB2312"));
      m_stream9.WriteLine("四、输入信息\\\\");
      m_stream9.WriteLine("1、原构件信息\\\\");
      m_stream9.WriteLine("\\begin{tabbing}");
      m_stream9.WriteLine("\\hspace{{4em}}\\= 截面宽度：\\ $b={0,4}mm$\\\\", IB);
      m_stream9.WriteLine("\\>截面高度：  \\ $h={0,4}mm$\\\\", IH);
      m_stream9.WriteLine("\\>截面受压翼缘高度：\\ $h'_f={0,4}mm$\\\\", IHF);
      m_stream9.WriteLine("\\>受拉钢筋合力点至砼近边距离：\\ $a={0,3}mm$\\\\", IA);
      m_stream9.WriteLine("\\>混凝土强度等级：\\ C{0,2}\\\\", ICS);
        // Grades above 300 are labelled HRB and the rest HPB.
        if(ISS > 300)
         m_stream9.WriteLine("\\>箍筋强度等级：  \\ HRB{0,3}\\\\", ISS);
        else
         m_stream9.WriteLine("\\>箍筋强度等级：  \\ HPB{0,3}\\\\", ISS);
         if (IDG == 7 )
             m_stream9.WriteLine("\\>原箍筋直径=6.5mm\\\\");
        else
            m_stream9.WriteLine("\\>原箍筋直径={0,2}mm\\\\", IDG);
      m_stream9.WriteLine("\\>原箍筋肢数：\\ {0,2}\\\\", JZS);
      m_stream9.WriteLine("\\>原箍筋间距：\\ {0,3}mm\\\\", JS);
      m_stream9.WriteLine("\\end{tabbing}");

      m_stream9.WriteLine("2、加固信息\\\\");
      m_stream9.WriteLine("\\begin{tabbing}");
        // An IQH outside 1 to 5 writes no grade line at all.
        if (IQH == 1)
            m_stream9.WriteLine("\\hspace{4em}\\= 加固用型钢强度等级：  \\ Q235\\\\");
        else if (IQH == 2)
            m_stream9.WriteLine("\\hspace{4em}\\= 加固用型钢强度等级：  \\ Q345\\\\");
        else if (IQH == 3)
            m_stream9.WriteLine("\\hspace{4em}\\= 加固用型钢强度等级：  \\ Q390\\\\");
        else if (IQH == 4)
            m_stream9.WriteLine("\\hspace{4em}\\= 加固用型钢强度等级：  \\ Q420\\\\");
        else if (IQH == 5)
            m_stream9.WriteLine("\\hspace{4em}\\= 加固用型钢强度等级：  \\ Q460\\\\");

        if (KTYPE == 1)
            m_stream9.WriteLine("\\>加锚封闭箍\\\\");
        else if (KTYPE == 2)
            m_stream9.WriteLine("\\>胶锚或钢板锚U形筋\\\\");
        else if (KTYPE == 3)
            m_stream9.WriteLine("\\>一般U形箍\\\\");
        m_stream9.WriteLine("\\>扁钢箍高度：\\ $h_{{sp}}={0,4}mm$\\\\", IHSP);
      m_stream9.WriteLine("\\>扁钢箍板厚度：\\ $t={0,4}mm$\\\\", ITK);
      m_stream9.WriteLine("\\>扁钢箍板宽度：\\ $w_{{sp}}={0,4}mm$\\\\", IWD);
      // In check mode VJ is the hoop spacing, so it is printed here rather than as a load.
      if(KEYID == 408) m_stream9.WriteLine("\\>加固扁钢缀板间距$s={0,7:F2}mm$\\\\", VJ);
      m_stream9.WriteLine("\\end{tabbing}");
      m_stream9.WriteLine("3、荷载和地震设防信息\\\\");
      m_stream9.WriteLine("\\begin{tabbing}");
      // The tabbing environment opened just above stays open across this close and is ended by the
      // next stream.
      m_stream9.Close();

      //求承载力抗震调整系数
      Scsc403.DEFVGRA(KDZ, LABC, out VGRA);

    FileStream ifs10 = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
    StreamWriter m_stream10 = new StreamWriter(ifs10, System.Text.Encoding.GetEncoding("GB2312"));
            if(KEYID == 407) m_stream10.WriteLine("\\hspace{{4em}}\\= 剪力作用值$V={0,9:F2}kN$\\\\", VJ);
            if (LC > 0)
            {
                if (LT == 1)
                    m_stream10.WriteLine("\\hspace{4em}跨高比L/h＞2.5\\\\");
                else if (LT == 0)
                    m_stream10.WriteLine("\\hspace{4em}跨高比L/h≤2.5\\\\");
            }
            if (LR == 1 )m_stream10.WriteLine("\\hspace{{4em}}集中力为主,$a={0,5}mm$\\\\",LH0);
                else
                    m_stream10.WriteLine("\\hspace{4em}一般荷载梁\\\\");
            m_stream10.WriteLine("\\end{tabbing}");

			m_stream10.WriteLine("五、计算系数\\\\");
			m_stream10.WriteLine("\\hspace{{2em}}1、原箍筋抗拉强度$f_{{yv}}={0,4:F0}MPa$\\\\", SSPT);
			m_stream10.WriteLine("\\hspace{{2em}}2、原混凝土抗压强度$f_{{c}}={0,4:F1}MPa$\\\\", fc0);
            // The empty branch leaves out the f_t line in exactly the case where fc0 was replaced
            // above.
            if (LC == 1 && (LP == 1 || LP == 2))
            { }
            else
			    m_stream10.WriteLine("\\hspace{{3.5em}}原混凝土抗拉强度$f_{{t}}={0,4:F2}MPa$\\\\", FT);
			m_stream10.WriteLine("\\hspace{{2em}}3、扁钢抗拉强度$f_{{sp}}={0,4:F0}MPa$\\\\", SCTR);

            if (LR == 1 )
            {
                // Shear span ratio λ = a/h0. The int is divided by a double, so the division is
                // fractional: a=920 and h0=460 give λ=2.
                IST = LH0 / BBST; AST = IST;
				if (KTYPE == 1)						//加锚封闭箍折减系数计算方法

				{
				  if (IST <= 1.5)
				  { QSPC = 0.68;
					  m_stream10.WriteLine("\\hspace{3.5em}$\\lambda\\leq 1.5$钢板抗剪强度折减系数$\\psi_{vb}=0.68$\\\\");
				  }
				  else if (IST >= 3)
				  {  QSPC = 1;
					  m_stream10.WriteLine("\\hspace{3.5em}$\\lambda\\geq 3$钢板抗剪强度折减系数$\\psi_{vb}=1.0$\\\\");
				  }
				  else
				  {
					  m_stream10.WriteLine("\\hspace{{3.5em}}$\\lambda={0,5:F2}$\\\\", IST);
						// Linear interpolation between 0.68 at λ=1.5 and 1.0 at λ=3. For λ=2: 0.68
						// + 0.5*0.32/1.5 ≈ 0.787.
						QSPC = 0.68 + (IST - 1.5) * 0.31999999999999995 / 1.5;
						m_stream10.WriteLine(
							"\\hspace{{3.5em}}$\\psi_{{vb}}=0.68+\\frac{{\\lambda-1.5}}{{1.5}}(1-0.68)={0,5:F3}$\\\\", QSPC);
				  }
				}
				else if (KTYPE == 2)					//U形箍胶锚折减系数计算方法
				{
				  if (IST <= 1.5)
				  { QSPC = 0.63;
					  m_stream10.WriteLine("\\hspace{3.5em}$\\lambda\\leq 1.5$钢板抗剪强度折减系数$\\psi_{vb}=0.63$\\\\");
				  }
				  else if (IST >= 3)
				  {
					   QSPC = 0.92;
					  m_stream10.WriteLine("\\hspace{3.5em}$\\lambda\\geq 3$钢板抗剪强度折减系数$\\psi_{vb}=0.92$\\\\");
				  }
				  else
				  {
					  m_stream10.WriteLine("\\hspace{{3.5em}}$\\lambda={0,5:F2}$\\\\", IST);
						// Same interpolation from 0.63 to 0.92. For λ=2: 0.63 + 0.5*0.29/1.5 ≈
						// 0.727.
						QSPC = 0.63 + (IST - 1.5) * 0.29000000000000004 / 1.5;
						m_stream10.WriteLine("\\hspace{{3.5em}}$\\psi_{{vb}}=0.63+\\frac{{\\lambda-1.5}}{{1.5}}(0.92-0.63)={0,5:F3}$\\\\", QSPC);
				  }
				}
				else  					
				{   if (IST <= 1.5)
					{
					   QSPC = 0.58;
					   m_stream10.WriteLine("\\hspace{3.5em}钢板抗剪强度折减系数$\\psi_{vb}=0.58$\\\\");
					}
					else if(IST >=3.0)
					{ QSPC = 0.85;
					   m_stream10.WriteLine("\\hspace{3.5em}$\\lambda\\geq 3$钢板抗剪强度折减系数$\\psi_{vb}=0.85$\\\\");
					}
					else
					 { m_stream10.WriteLine("\\hspace{{3.5em}}$\\lambda={0,5:F2}$\\\\", IST);
						 // Same interpolation from 0.58 to 0.85. For λ=2: 0.58 + 0.5*0.27/1.5 =
						 // 0.67.
						 QSPC = 0.58+ (IST -1.5) * 0.27/ 1.5;
						 m_stream10.WriteLine("\\hspace{{3.5em}}$\\psi_{{vb}}=0.58+\\frac{{\\lambda-1.5}}{{1.5}}(0.85-0.58)={0,5:F3}$\\\\", QSPC);
					  }
				}
				
            }
            else
            {
				// Without a dominant point load, ψvb takes the λ≥3 value of each hoop type with no
				// interpolation.
				if(KTYPE == 1)						
				{ m_stream10.WriteLine("\\hspace{3.5em}钢板抗剪强度折减系数$\\psi_{vb}=1.0$\\\\"); QSPC = 1.0;}
				else if(KTYPE == 2)					
				{ m_stream10.WriteLine("\\hspace{3.5em}钢板抗剪强度折减系数$\\psi_{vb}=0.92$\\\\");QSPC = 0.92;}
				else 						
				 {m_stream10.WriteLine("\\hspace{3.5em}钢板抗剪强度折减系数$\\psi_{vb}=0.85$\\\\"); QSPC = 0.85;}
				
            }

            m_stream10.WriteLine("六、计算\\\\");

            m_stream10.WriteLine("一、原构件截面受剪承载力计算\\\\[9pt]");
            // These fixed values go straight into Rcbmv.RCMBMVC as its SU, D2, D3 and D1
            // arguments.
            SU = 0; D1 = 45; D2 = 6; D3 = 0; 
            m_stream10.Close();
            // Both report files are closed before RCMBMVC runs and are reopened afterwards in
            // append mode.
            m_stream8.Close();
    //原梁受剪承载力计算,VBI为混凝土和腹部箍筋提供的抗剪力
            Rcbmv.RCMBMVC(IB, IH, IHF, ICS, ISS, IA, IDG, JZS, JIZONG, LC, LT, SU, D2, D3, D1, LH0, JS, out VBI);

            FileStream ifs = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter m_stream = new StreamWriter(ifs, System.Text.Encoding.GetEncoding("GB2312"));
      FileStream ifs1 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
      StreamWriter m_stream1 = new StreamWriter(ifs1);
            if (KEYID == 407)
            {
                // VBI is in N, so it is scaled to kN before being compared with the demand. If the
                // original beam is already enough, the LaTeX document is ended, the message is
                // stored, and the method returns before any strengthening is calculated.
                if ((VBI / 1000 )>= (FZY0))
                {
                    m_stream.WriteLine("原梁承载力$V_{{u0}}={0,12:F2}kN\\geq V={1,9:F2}kN,$不必加固！\\\\", (VBI / 1000), FZY0);
                    m_stream1.WriteLine(" 原梁承载力Vu0={0,12:F2}kN≥V={1,9:F2}kN,不必加固！",(VBI / 1000 ), FZY0);
                    ss = string.Format("Vu0={0,12:F2}kN≥V={1,9:F2}kN,不必加固！", (VBI / 1000), FZY0);
                    StaticParameter.TXT = ss;
                    m_stream.WriteLine("\\end{document}");
                    m_stream.Close();
                    m_stream1.Close();
                    return;
                }
            }

            m_stream.WriteLine("二、加固后截面受剪承载力计算\\\\[9pt]");
            m_stream.WriteLine("1、混凝土、箍筋承担和剪力\\\\[9pt]");
            C1 = 24*FT / SSPT;
            AU= JZS*SV / ((double)(IB) * (double)(JS));

    m_stream.Close();
    m_stream1.Close();
            // Picks the routine for the concrete-plus-stirrup share ABS and the section limit VCT,
            // both in N: non-seismic, seismic with anchoring level A/B (uses fc0 and VGRA), or
            // other seismic (uses the span-ratio flag).
            if (LC <= 0)
            {
                //此处VBI单位为N
                Bmvb0.BMVB0(LR, JS, JZS, LH0, IHF, SV, IB, SCT - IA, SC, SSPT, out ABS, out VCT);
            }
            //此处ABS,VCT单位为N
            else
            {
                if (LP == 1 || LP == 2)
                { Bmvb0.BMVB0EAB(LR, JS, JZS, LH0, SV, IB, SCT - IA, fc0, SSPT, VGRA, out ABS, out VCT); }
                else 
                { Bmvb0.BMVB0E(LR, JS, JZS, LT, LH0, SV, IB, SCT - IA, SC, SSPT, out ABS, out VCT); }
            }
                //此处VCT单位为N
    FileStream ifs2 = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
    StreamWriter m_stream2 = new StreamWriter(ifs2, System.Text.Encoding.GetEncoding("GB2312"));
      FileStream ifs3 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
      StreamWriter m_stream3 = new StreamWriter(ifs3);

      // From here on FI is the Bmvb0 share, not the RCMBMVC value VBI.
      BIG = ABS;
                FI = BIG;
                if (KEYID == 407)
                {
                    m_stream2.WriteLine("2、计算同一截面加固用箍板各肢截面面积之和\\\\[9pt]");

                    //无抗震
                    if (LC <= 0)
                    {
                        // The hoops must carry the demand minus the existing share, in N. V=300 kN
                        // and FI=200000 N give FS=100000 N.
                        FS = 1000.0 * FZY0 - FI;
                        m_stream2.WriteLine("$V_{{b,sp}}=V-V_{{b0}}={0,15:F0}-{1,9:F0}={2,9:F0}N$\\\\[9pt]", 1000.0 * FZY0, FI, FS);
                        // Required hoop area per unit spacing, in mm²/mm. FS=100000, ψ=1, fsp=200
                        // and hsp=400 give 1.25.
                        GU = FS / (QSPC * SCTR * IHSP);
                        m_stream2.WriteLine("$\\frac{A_{sp}}{s_{sp}}=\\frac{V_{b,sp}}{f_{sp}\\psi_{vb}h_{sp}}$");
                        m_stream2.WriteLine("$=\\frac{{{0,9:F0} }}{{{1,4:F0}\\times{2,5:F2}\\times{3,4}}}={4,12:F3}mm$\\\\[9pt]", FS, SCTR, QSPC, IHSP, GU);
                        m_stream3.WriteLine(" Asp/Ssp=γRa×(V-Vb0)/(Fsp×ψvb×Hsp)");
                        m_stream3.WriteLine(" ={0,9:F0}/({1,4:F0}×{2,5:F2}×s{3,4})={4,12:F3}mm", FS, SCTR, QSPC, IHSP, GU);

                    }
                    else   //地震作用
                    {
                        FS = VGRA * (1000.0 * FZY0 - FI);
                        m_stream2.WriteLine("$V_{{b,sp}}=\\gamma_{{Ra}}(V-V_{{b0}})={0,7:F4}\\times({1,9:F0}-{2,9:F0})={3,9:F0}N$\\\\[9pt]", VGRA, 1000.0 * FZY0, FI, FS);
                        // The seismic case scales the demand by VGRA and takes only 0.8 of the
                        // steel strength.
                        GU = FS / (QSPC * 0.8 * SCTR * IHSP);
                        m_stream2.WriteLine("$\\frac{A_{sp}}{s_{sp}}=\\frac{V_{b,sp}}{0.8f_{sp}\\psi_{vb}h_{sp}}$");
                        m_stream2.WriteLine("$=\\frac{{{0,9:F0} }}{{0.8\\times{1,4:F0}\\times{2,5:F2}\\times{3,4}}}={4,9:F3}mm$\\\\[9pt]", FS, SCTR, QSPC, IHSP, GU);
                        m_stream3.WriteLine(" Asp/Ssp=γRa×(V-Vb0)/(0.8Fsp×ψvb×Hsp)");
                        m_stream3.WriteLine(" ={0,9:F0}/(0.8×{1,4:F0}×{2,5:F2}×s{3,4})={4,12:F3}mm", FS, SCTR, QSPC, IHSP, GU);
                    }
                    m_stream2.WriteLine("3、加固后截面所能承受的剪力$V={0,9:F2}kN$\\\\[9pt]", FZY0);

                    //计算扁钢间距
                    GUA = 2.0 * ITK * IWD / GU;
                    m_stream2.WriteLine("扁钢间距$s_a=\\frac{{2\\times t\\times w}}{{\\frac{{A_{{sp}}}}{{s_{{sp}}}}}}=\\frac{{2\\times{0,2}\\times{1,3}}}{{{2,9:F3} }}={3,6:F1}mm$\\\\[9pt]", ITK, IWD, GU, GUA);
                    m_stream3.WriteLine(" 扁钢间距Sa=(2t×w×Ssp)/Asp=(2×{0,2}×{1,3})/{2,9:F3}={3,6:F1}mm", ITK, IWD, GU, GUA);
                    //判断是否满足剪压比要求
                    if (VCT > (1000.0 * FZY0))
                    {
                        m_stream3.WriteLine(" 加固后受剪承载力满足剪压比要求");
                        m_stream2.WriteLine("加固后受剪承载力满足剪压比要求\\\\[9pt]");
                        ss = string.Format("Vcs={0,7:F1}kN,扁钢间距s={1,7:F1}mm,且满足剪压比要求", (FI / 1000), GUA);
                        m_stream3.WriteLine("Vcs={0,7:F1}kN,扁钢间距s={1,8:F1}mm,且满足剪压比要求", (FI / 1000), GUA);
                    }
                    else
                    {
                        m_stream3.WriteLine(" 加固后受剪承载力不满足剪压比要求");
                        m_stream2.WriteLine("加固后受剪承载力不满足剪压比要求\\\\[9pt]");
                        ss = string.Format("Vcs={0,7:F1}kN,Ab,sp/ssp={1,9:F2}mm,不满足剪压比要求", (FI / 1000), GU);
                        m_stream3.WriteLine(" Vcs={0,7:F1}kN,Ab,sp/ssp={1,9:F2}mm,不满足剪压比要求,[V]={2,9:F2}kN", (FI / 1000), GU, (VCT / 1000));
                    }
                }
                else if (KEYID == 408)
                {
                    m_stream2.WriteLine("2、扁钢缀板承担剪力\\\\[9pt]");
                    //无抗震
                    if (LC <= 0)
                    {
                        // The hoop share in N is ψ·2tw·fsp·hsp/s, with FZY0 as the spacing s. ψ=1,
                        // t=4, w=50, fsp=200, hsp=400 and s=320 give 100000 N.
                        VS1 = QSPC * 2.0 * ITK * IWD * SCTR * IHSP / FZY0;
                        m_stream2.WriteLine("$V_a=\\psi_{{vb}}f_{{ay}}\\frac{{A_a}}{{s_a}} h={0,5:F2}\\times{1,4:F0}\\times2\\times{2,2}\\times{3,4}\\times{4,4}/{5,6:F1}={6,9:F2}kN$\\\\[9pt]", QSPC, SCTR, ITK, IWD, IHSP, FZY0, VS1 / 1000.0);
                    }
                    else //地震作用下
                    {
                        VS1 = QSPC * 2.0 * ITK * IWD * 0.8 * SCTR * IHSP / FZY0;
                        m_stream2.WriteLine("$V_a=\\psi_{{vb}}0.8f_{{ay}}\\frac{{A_a}}{{s_a}} h={0,5:F2}\\times0.8\\times{1,4:F0}\\times2\\times{2,2}\\times{3,4}\\times{4,4}/{5,6:F1}={6,9:F2}kN$\\\\[9pt]",
                            QSPC, SCTR, ITK, IWD, IHSP, FZY0, VS1 / 1000.0);
                    }
                    //求扁钢缀板加固梁的受剪承载力
                    m_stream3.WriteLine(" 扁钢缀板加固梁的受剪承载力");
                    m_stream2.WriteLine("3、扁钢缀板加固梁的受剪承载力\\\\[9pt]");
                    if (LC <= 0)
                    {
                        m_stream3.WriteLine(" Vu=Vcs+Va={0,7:F2}+{1,7:F2}={2,9:F2}kN", FI / 1000, VS1 / 1000, (FI / 1000) + (VS1 / 1000));

                        m_stream2.WriteLine("$V_u=V_u+V_a={0,7:F2}+{1,7:F2}={2,9:F2}kN$\\\\[9pt]", (FI / 1000), VS1 / 1000, (FI / 1000) + (VS1 / 1000));

                        FI = FI + VS1;
                    }
                    else
                    {  //抗震时扁钢缀板承担剪力除以承载力抗震调整系数0.85
                        // Seismic check divides the hoop share by 0.85. VS1/850 in the next line
                        // is the same value expressed in kN.
                        m_stream3.WriteLine(" Vu=Vcs+Va/0.85={0,7:F2}+{1,7:F2}={2,9:F2}kN", (FI / 1000), VS1 / 1000, (FI / 1000) + (VS1 / (0.85 * 1000)));
                        m_stream2.WriteLine("$V_u=V_u+V_a/\\gamma_{{Ra}}={0,7:F2}+{1,7:F2}/0.85={2,9:F2}kN$\\\\[9pt]",
                                             (FI / 1000), VS1 / 1000, (FI / 1000) + (VS1 / 850));

                        FI = FI + VS1 / 0.85;
                    }
                    //判断受剪承载力是否小于剪压比限值
                    if (FI > VCT)
                    {
                        FI = VCT;
                        m_stream2.WriteLine(
                            "受剪承载力应不大于剪压比限值$V_u=[V_y]={0,7:F2}kN$\\\\[9pt]",
                            (FI / 1000.0));
                    }

                    ss = string.Format("扁钢缀板加固梁的受剪承载力Vu={0,8:F2} kN", (0.001 * FI));
                }
             // Receives the 407 or 408 result. Any other KEYID leaves the empty string set
             // earlier.
             StaticParameter.TXT = ss;
             // Only the LaTeX file gets a closing line; text8.tex is simply closed.
             m_stream2.WriteLine("\\end{document}");
             m_stream2.Close();
             m_stream3.Close();
        }

    }


}

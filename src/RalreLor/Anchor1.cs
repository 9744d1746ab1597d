/*
 * Computes the design resistance of one, two or four post-installed anchors in concrete, in
 * tension (SANCHOR1) or in shear (SANCHORV), and writes each step twice: as LaTeX appended to
 * temp9.tex in GB2312, and as a plain-text summary in text8.tex, which each calculation recreates.
 * Both entry methods write a header and a figure through other classes, then record the inputs.
 * They then close their writers before calling WRMDJ for the steel strengths and WRMPP for the
 * diameter and anchor kind, because those helpers open the same two files in append mode
 * themselves. SANCHOR1 hands the cone area to CALACN in the same close-call-reopen way, while
 * SANCHORV works its cone area out inline. The governing resistance ends up as a short message in
 * StaticParameter.TXT.
 */
using System;

namespace RalreLor;
/// <summary>
/// All members are static and keep no fields; they pass results through out parameters, the two
/// report files and StaticParameter.TXT.
/// </summary>
internal class Anchor1
{
	//SANCHOR1计算

	public static void SANCHOR1(String NMGJ, Int32 IH, Int32 IE, Int32 JL, Int32 JD, Int32 JS1, Int32 JS2, Int32 ICS, Int32 MPP, String MXH, Int32 IHEF, Int32 NMS, Int32 KSK, Double AS, Double DJM)
	{
		// WRMPP fills KEYJIXIE (1 for mechanical, 0 for bonded), JDM (diameter in mm) and KFAIL (1
		// when MXH is not in its table); when KFAIL is 1 the whole calculation section below is
		// skipped.
		Int32 KEYJIXIE, JDM, KFAIL;

		double FUDT = 0.0;

		//CKFAIL=锚栓型号查找失败标志，失败=1//
		//CNMGJ=工程名称//
		//CIH=构件厚度//
		//CIE=偏心距离，单位：mm//
		//CMPP=锚栓类型号//
		//CMXH=锚栓型号//
		//CIHEF=有效锚固深度hef//
		//CNMS=锚栓数量=1,2,4//
		//CICS=混凝土强度等级//
		//CJL=锚栓(群)左边到构件边缘的边距//
		//CJD=锚栓(群)下边到构件边缘的边距//
		//CJS1=水平方向布置双或四个锚栓时相邻锚栓的间距s1//
		//CJS2=垂直方向布置双或四个锚栓时相邻锚栓的间距s2//
		//CKEYJIXIE=机械锚栓=1；胶粘型锚栓=0//
		//CJDM=锚栓直径d//
		//CDJM=锚栓等级 4.8,5.8,6.8,8.8//
		//CFUDT=锚栓抗拉强度设计值//
		//CAS=锚栓截面积//
		//CACN=相应于锚栓承载力呈锥体状受拉的投影面积A单位mm^2                                                //
		//---------------------------------------------------------


		Double ASYZ = 0.0, ASNMYQ = 0.0;//机械锚栓系数ψa，胶粘型锚栓系数ψb
		Double ASFHB;//ψsh

		Double ACN;//混凝土受拉锥体投影面积
		Double AFUTV;//锚栓抗剪强度设计值
		Double AFAOR;//系数

		String ATEXT;

		//锚栓计算书文本输出文件//
		System.IO.FileStream fp8 = new System.IO.FileStream("text8.tex", System.IO.FileMode.Create, System.IO.FileAccess.Write);
		// The stream above uses FileMode.Create, so text8.tex is truncated here and starts with
		// this edge line, while temp9.tex is only ever appended to in this class. dw8 uses
		// StreamWriter's default UTF-8; dw9 below uses GB2312.
		System.IO.StreamWriter dw8 = new System.IO.StreamWriter(fp8);
		dw8.WriteLine(" 超出锚栓左、下边的尺寸{0,5},{1,5}mm,右、上边大于1.5hef", JL, JD);

		ATEXT = "锚栓受拉承载力计算";
		// 601 identifies the tension report; SANCHORV passes its KEYID (602 or 603) in the same
		// position.
		Swritex.TEXHEADD(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 601, NMGJ, ATEXT);

		// CALACN receives the far edges as JU and JR.
		Int32 JLW = FAREDGE(IHEF);
		// Upper and right edges share one value; for hef=200, 1.5hef=300 is not above 600, so both
		// are 600 mm.
		Int32 JDW = JLW;
		// The figure receives the computed far edges, not user input, so it always shows the upper
		// and right edges at the FAREDGE value.
		Tfiganc1.TEXFIGANCHOR1(NMS, JL, JLW, JD, JDW, JS1, JS2, IHEF);
		//输出计算书到文本//ATEXT//
		System.IO.FileStream fp9 = new System.IO.FileStream("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
		// On .NET Core and later GB2312 is only available once CodePagesEncodingProvider has been
		// registered; without it GetEncoding throws.
		System.IO.StreamWriter dw9 = new System.IO.StreamWriter(fp9, System.Text.Encoding.GetEncoding("GB2312"));

		dw9.WriteLine("四、输入信息\\\\");
		dw9.WriteLine("1、原构件信息\\\\");
		dw9.WriteLine("\\begin{tabbing}");
		// Format strings with arguments escape literal LaTeX braces as {{ }}; lines written
		// without arguments, such as the non-seismic line below, keep single braces because
		// WriteLine does not format them.
		dw9.WriteLine("\\hspace{{4em}}\\= 混凝土强度等级：\\ C{0,2}\\\\", ICS);
		dw9.WriteLine("\\>构件厚度：  \\ $h={0,4}mm$\\\\", IH);
		dw9.WriteLine("\\>锚栓(群)左、下、上、右各方向至构件边缘距离：\\\\");
		dw9.WriteLine("\\>\\hspace{{3.5em}}c1={0,3}mm, c2={1,3}mm,,上、右边距离大于$1.5h_{{ef}}$\\\\", JL, JD);
		// Only NMS of 1, 2 or 4 writes an arrangement line; any other count writes none here.
		if (NMS == 1)
		{
			dw9.WriteLine("\\>单锚栓\\\\");
			dw8.WriteLine(" 单锚栓, 有效锚固深度hef={0,4}mm, As={1,6:F1}mm^2", IHEF, AS);
		}
		else if (NMS == 2)
		{
			dw9.WriteLine("\\>双锚栓,\\ $s_1={0,4}mm$\\\\", JS1);
			dw8.WriteLine(" 双锚栓, 有效锚固深度hef={0,4}mm, As={1,6:F1}mm^2, s1={2,4}mm", IHEF, AS, JS1);
		}
		else if (NMS == 4)
		{
			dw9.WriteLine("\\>四锚栓,\\ $s_1={0,4},\\ s_2={1,4}mm$\\\\", JS1, JS2);
			dw8.WriteLine(" 四锚栓, 有效锚固深度hef={0,4}mm, As={1,6:F1}mm^2, s1={2,4}, s2={3,4}mm", IHEF, AS, JS1, JS2);
		}
		dw9.WriteLine("\\end{tabbing}");
		dw9.WriteLine("2、锚栓信息\\\\");
		dw9.WriteLine("\\begin{tabbing}");
		dw9.WriteLine("\\hspace{{4em}}\\= 锚栓型号：\\ {0}\\\\", MXH);
		dw9.WriteLine("\\>单锚栓截面积： \\ $A_{{s}}={0,8:F1}mm^2$\\\\", AS);
		dw9.WriteLine("\\>有效锚固深度$h_{{ef}}={0,4}mm$\\\\", IHEF);
		dw9.WriteLine("\\end{tabbing}");
		dw9.WriteLine("3、荷载和地震设防信息\\\\");
		dw9.WriteLine("\\begin{tabbing}");
		// KSK 5 is the non-seismic case; any other value is printed as the seismic intensity.
		if (KSK == 5)
		{
			dw9.WriteLine("\\hspace{4em}\\= 非地震设防\\\\");
			dw8.WriteLine(" 非地震设防，构件厚度h={0,5}mm", IH);
		}
		else
		{
			dw9.WriteLine("\\hspace{{4em}}\\= 地震设防烈度{0,1}度，\\\\", KSK);
			dw8.WriteLine(" 地震设防烈度{0,1}度，构件厚度h={1,5}mm", KSK, IH);
		}
		// IE is an integer, so the F2 format prints it with two zero decimals, e.g. 50 as 50.00.
		dw9.WriteLine("\\>拉力偏心距$e_0={0,7:F2}mm$\\\\", IE);
		dw9.WriteLine("\\end{tabbing}");
		dw9.WriteLine("五、计算系数\\\\");
		// Both writers must be closed before WRMDJ and WRMPP run: those helpers open the same
		// files, and a FileStream opened for writing with the default sharing makes a second
		// writer fail with an IOException. Closing also flushes, so the helpers' lines land after
		// these.
		dw9.Close(); dw8.Close();

		//计算锚栓承载力
		WRMDJ(DJM, out FUDT, out AFUTV);
		WRMPP(MPP, MXH, out KEYJIXIE, out JDM, out KFAIL);

		// Reopened in Append mode so the next lines follow what the helpers wrote.
		fp9 = System.IO.File.Open("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
		dw9 = new System.IO.StreamWriter(fp9, System.Text.Encoding.GetEncoding("GB2312"));
		fp8 = System.IO.File.Open("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
		dw8 = new System.IO.StreamWriter(fp8);



		// Runs only when WRMPP matched MXH; otherwise the report gets no calculation and
		// StaticParameter.TXT keeps WRMPP's error text.
		if (KFAIL == 0)
		{
			// Mechanical anchors use ψa: 0.9 for concrete grade C30 or below, 1.0 above; no report
			// line is written for it.
			if (KEYJIXIE == 1)
			{
				ASYZ = 1.0;
				if (ICS <= 30)
					ASYZ = 0.9;
			}
			else
			{
				ASNMYQ = 0.8;
				// Bonded anchors use ψb by diameter: 0.9 up to 16 mm, falling by 0.025 per 2 mm to
				// 0.8 at 24 mm and above. Each matched diameter is also written to both reports.
				if (JDM <= 16)
				{
					ASNMYQ = 0.9;
					dw9.WriteLine("锚栓直径$d={0,2}mm,\\ \\psi_b=0.9$\\\\[9pt]", JDM);
					dw8.WriteLine(" 锚栓直径d={0,2}mm, ψb=0.9", JDM);
				}
				else if (JDM == 18)
				{
					ASNMYQ = 0.875;
					dw9.WriteLine("锚栓直径$d={0,2}mm,\\ \\psi_b=0.875$\\\\[9pt]", JDM);
					dw8.WriteLine(" 锚栓直径d={0,2}mm, ψb=0.875", JDM);
				}
				else if (JDM == 20)
				{
					ASNMYQ = 0.85;
					dw9.WriteLine("锚栓直径$d={0,2}mm,\\ \\psi_b=0.85$\\\\[9pt]", JDM);
					dw8.WriteLine(" 锚栓直径d={0,2}mm, ψb=0.85", JDM);
				}
				else if (JDM == 22)
				{
					ASNMYQ = 0.825;
					dw9.WriteLine("锚栓直径$d={0,2}mm,\\ \\psi_b=0.825$\\\\[9pt]", JDM);
					dw8.WriteLine(" 锚栓直径d={0,2}mm, ψb=0.825", JDM);
				}
				else if (JDM >= 24)
				{
					ASNMYQ = 0.8;
					dw9.WriteLine("锚栓直径$d={0,2}mm,\\ \\psi_b=0.8$\\\\[9pt]", JDM);
					dw8.WriteLine(" 锚栓直径d={0,2}mm, ψb=0.8", JDM);
				}
			}
		
			dw9.WriteLine("六、计算\\\\");
			dw9.WriteLine("1、基材混凝土受拉承载力验算\\\\[9pt]");

			// ψs,h is fixed at 0.95 and reappears as the literal 0.95 in the printed formulas
			// below.
			ASFHB = 0.95;


			// The grade number is used directly as f_cu,k in N/mm², e.g. C30 gives √30 in the
			// resistance formula.
			var ASICS = ICS;
			// ASHEFA is s_cr,N = 3hef and ASHEFAC is the reference area A0c,N; hef=100 gives 300
			// mm and 90000 mm².
			var ASHEFA = 3.0 * IHEF;
			var ASHEFAC = ASHEFA * ASHEFA;
			{
				dw9.WriteLine("$A^0_{{c,N}}=s^2_{{cr,N}}={0,6:F1}^2={1,9:F1}mm^2$\\\\[9pt]", ASHEFA, ASHEFAC);
				dw8.WriteLine(" 混凝土C{0,2}, A^0_cN=ScrN^2={1,6:F1}^2={2,9:F1}mm^2", ICS, ASHEFA, ASHEFAC);
			}
			// Closed again because CALACN opens both files itself.
			dw9.Close(); dw8.Close();
			//以下计算ACN
			CALACN(JL, JLW, JD, JDW, JS1, JS2, IHEF, NMS, out ACN);
			//计算输出文件打开
			fp9 = System.IO.File.Open("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
			dw9 = new System.IO.StreamWriter(fp9, System.Text.Encoding.GetEncoding("GB2312"));
			fp8 = System.IO.File.Open("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
			dw8 = new System.IO.StreamWriter(fp8);
			dw9.WriteLine("据GB50367-2013式(16.3.3-2)计算荷载偏心对群锚受拉承载力的影响系数$\\psi_{e,N}$\\\\[9pt]");
			// ψe,N from the tension eccentricity: e=50, hef=100 gives 1/(1+100/300)=0.75; e=0
			// gives exactly 1, which the next branch prints in short form.
			AFAOR = 1.0 / (1 + 2.0 * IE / ASHEFA);
			if (IE == 0)
			{
				dw9.WriteLine("$\\psi_{e,N}=\\frac{1}{1+(2e_N/s_{cr,N})}=1$\\\\[9pt]");
				dw8.WriteLine(" ψeN=1/[1+(2eN/ScrN)]=1");
			}
			else
			{
				dw9.WriteLine("$\\psi_{{e,N}}=\\frac{{1}}{{1+(2e_N/s_{{cr,N}})}}=\\frac{{1}}{{1+(2\\times{0,4}/{1,5:F1})}}={2,6:F3}$\\\\[9pt]", IE, ASHEFA, AFAOR);
				dw8.WriteLine(" ψeN=1/[1+(2×{0,4}/{1,5:F1})]={2,6:F3}", IE, ASHEFA, AFAOR);
			}

			dw9.WriteLine("据GB50367-2013式(16.3.3-1)计算基材混凝土受拉承载力修正系数$\\psi_N$\\\\[9pt]");
			// ψN = 0.95·ψe,N·AcN/A0c,N; with e=0 and AcN equal to A0c,N it is 0.95.
			Double ASFACUK = ASFHB * AFAOR * ACN / ASHEFAC;
			dw8.WriteLine(" ψN=ψsh×ψeN×AcN/A^0_cN=0.95×{0,5:F2}×{1,10:F1}/{2,10:F1}={3,5:F2}", AFAOR, ACN, ASHEFAC, ASFACUK);
			dw9.WriteLine("$\\psi_N=\\psi_{{s,h}}\\psi_{{e,N}}A_{{c,N}}/A^0_{{c,N}}=0.95\\times{0,5:F2}\\times{1,10:F1}/{2,10:F1}={3,5:F2}$\\\\[9pt]", AFAOR, ACN, ASHEFAC, ASFACUK);
			dw8.WriteLine(" 基材混凝土受拉承载力设计值Nct");
			Double FAZH;
			if (KEYJIXIE == 1)
			{
				dw9.WriteLine("据GB50367-2013式(16.3.2-1)计算基材混凝土受拉承载力设计值$N^c_t$\\\\[9pt]");
				// Example: ψa=1.0, ψN=0.95, C40 and hef=100 give 2.8×1.0×0.95×√40×100^1.5 ≈ 16823
				// N.
				FAZH = 2.8 * ASYZ * ASFACUK * Math.Sqrt(ASICS) * Math.Pow(IHEF, 1.5);
				dw9.WriteLine("$N^c_t=2.8\\psi_a\\psi_N\\sqrt{{f_{{cuk}}}}h^{{1.5}}_{{ef}}=2.8\\times{0,5:F2}\\times{1,5:F2}\\times\\sqrt{{ {2,4:F0} }}\\times{3,4}" +
					"^{{1.5}}={4,11:F0}N$\\\\[9pt]", ASYZ, ASFACUK, ASICS, IHEF, FAZH);
				dw8.WriteLine(" Nct=2.8ψa×ψN√(Fcuk)×hef^(1.5)=2.8×{0,5:F2}×{1,5:F2}×√({2,4:F0})×{3,4}^(1.5)={4,11:F0}N",
					ASYZ, ASFACUK, ASICS, IHEF, FAZH);
			}
			else
			{
				dw9.WriteLine("据GB50367-2013式(16.3.2-2)计算基材混凝土受拉承载力设计值$N^c_t$\\\\[9pt]");
				// Same form as the mechanical case, with 2.4 and ψb in place of 2.8 and ψa.
				FAZH = 2.4 * ASNMYQ * ASFACUK * Math.Sqrt(ASICS) * Math.Pow(IHEF, 1.5);
				dw9.WriteLine("$N^c_t=2.4\\psi_b\\psi_N\\sqrt{{f_{{cuk}}}}h^{{1.5}}_{{ef}}=2.4\\times{0,5:F2}\\times{1,5:F2}\\times\\sqrt{{ {2,4:F0} }}\\times{3,4}" +
					"^{{1.5}}={4,11:F0}N$\\\\[9pt]", ASNMYQ, ASFACUK, ASICS, IHEF, FAZH);
				dw8.WriteLine(" Nct=2.4ψb×ψN√(Fcuk)×hef^(1.5)=2.4×{0,5:F2}×{1,5:F2}×√({2,4:F0})×{3,4}^(1.5)={4,11:F0}N",
					ASNMYQ, ASFACUK, ASICS, IHEF, FAZH);
			}

			dw8.WriteLine(" 锚栓钢材受拉承载力Nat"); // fat=钢材受拉承载力=Nat
			dw9.WriteLine("2、锚栓钢材受拉承载力计算\\\\[9pt]");
			dw9.WriteLine("根据GB50367-2013式(16.2.2)\\\\[9pt]");

			Double AFAT;
			// ψE,t from KSK: 1.0 up to 6 (the non-seismic 5 included), 0.85 at 7, 0.75 at 8.
			if (KSK <= 6)
				AFAT = 1.000;
			else if (KSK == 7)
				AFAT = 0.85;
			else if (KSK == 8)
				AFAT = 0.75;
			else
				AFAT = 0.0;

			// Steel tension for the whole group: grade 8.8 (490 N/mm²), n=2, As=84.3 mm² and
			// ψE,t=1 give 82614 N.
			Double AFAS = AFAT * FUDT * NMS * AS;  //钢材受拉承载力=Fat＝Nat
			dw9.WriteLine("$N^a_t=\\psi_{{E,t}}f_{{ud,t}}nA_s={0,4:F2}\\times{1,4:F0}\\times{2,1}\\times{3,7:F1}={4,9:F0}N$\\\\[9pt]",
				AFAT, FUDT, NMS, AS, AFAS); //Nats钢材受拉承载力//
			dw8.WriteLine(" Nat=ψE×Fudt×n×As={0,4:F2}×{1,4:F0}×{2,1}×{3,7:F1}={4,11:F0}N",
				AFAT, FUDT, NMS, AS, AFAS); //Nats钢材受拉承载力//
			// FAZH is overwritten with the smaller of the concrete and steel resistances, so the
			// value reported below is the governing one.
			if (AFAS < FAZH) FAZH = AFAS;
			dw9.WriteLine("3、最终结果取二者较小值,\\ $N^c_t={0,9:F0}N$\\\\[9pt]", FAZH); //极限承载力//
			dw8.WriteLine(" 取二者较小值, Nct={0,9:F0}N", FAZH); //极限承载力//

			//输出到信息显示框
			ATEXT = String.Format("混凝土和钢材破坏较小值Nct={0,7:F2}kN", (FAZH / 1000));
			// The status text is in kN with two decimals, e.g. 16823 N shows as 16.82kN.
			StaticParameter.TXT = ATEXT;
		}

		// Written even when KFAIL skipped the calculation, so the LaTeX body is always terminated.
		dw9.WriteLine("\\end{document}");
		dw8.Close(); dw9.Close();
	}

	/// <summary>
	/// The right and upper edge distances are not inputs. They are 600 mm, or 1.5hef+1 rounded
	/// down once 1.5hef exceeds 600 (hef=500 gives 751). The report states these edges exceed
	/// 1.5hef.
	/// </summary>
	public static Int32 FAREDGE(Int32 IHEF)
	{
		// When 1.5hef is exactly 600 (hef=400) it is not above 600, so the method returns 600.
		return 1.5 * IHEF > 600 ? (Int32)(1.5 * IHEF + 1) : 600;
	}

	//SANCHORV计算

	/// <summary>
	/// Shear resistance of one, two or four post-installed anchors: KEYID 602 without a lever arm,
	/// 603 with one. Inputs are those of SANCHOR1, with the shear V acting towards the lower edge,
	/// so c1 = JD (edge distance in the load direction) and the left edge JL is the side edge c2.
	/// IE is the shear eccentricity e_V, IALF the angle α between V and the normal to that edge.
	/// 603 also takes the lever arm LB (mm), α_M (AM), KNUT = 1 when a nut clamps the fixture to
	/// the concrete, and the tension ZN on the group (kN). Steel failure (GB50367-2013 16.2.3),
	/// concrete edge failure (16.3.7 to 16.3.10) and pry-out (k·N^c_t) are checked; the smallest
	/// governs and is compared with the design shear VD (kN).
	/// </summary>
	public static void SANCHORV(Int32 KEYID, String NMGJ, Int32 IH, Int32 IE, Int32 JL, Int32 JD, Int32 JS1, Int32 JS2, Int32 ICS, Int32 MPP, String MXH, Int32 IHEF, Int32 NMS, Int32 KSK, Double AS, Double DJM, Int32 IALF, Double VD, Int32 LB, Double AM, Int32 KNUT, Double ZN)
	{
		// ACN here is filled by the pry-out step further down, not by CALACN, and FUDV is the
		// shear strength used by the no-lever-arm steel check.
		Int32 KEYJIXIE, JDM, KFAIL;
		Double FUDT, FUDV, ACN;

		System.IO.FileStream fp8 = new System.IO.FileStream("text8.tex", System.IO.FileMode.Create, System.IO.FileAccess.Write);
		System.IO.StreamWriter dw8 = new System.IO.StreamWriter(fp8);
		// text8.tex is recreated here, so the shear summary starts with the edge distances c2 and
		// c1.
		dw8.WriteLine(" 锚栓左边距c2={0,5}mm, 剪力指向的下边距c1={1,5}mm, 右、上边大于1.5hef", JL, JD);

		// Any KEYID other than 603 gets the no-lever-arm title and, later, the 16.2.3-1 steel
		// check.
		String ATEXT = KEYID == 603 ? "有杠杆臂锚栓受剪承载力计算" : "无杠杆臂锚栓受剪承载力计算";
		Swritex.TEXHEADD(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, KEYID, NMGJ, ATEXT);

		Int32 JLW = FAREDGE(IHEF);
		Int32 JDW = JLW;
		Tfiganc1.TEXFIGANCHOR1(NMS, JL, JLW, JD, JDW, JS1, JS2, IHEF);
		System.IO.FileStream fp9 = new System.IO.FileStream("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
		System.IO.StreamWriter dw9 = new System.IO.StreamWriter(fp9, System.Text.Encoding.GetEncoding("GB2312"));

		dw9.WriteLine("四、输入信息\\\\");
		dw9.WriteLine("1、原构件信息\\\\");
		dw9.WriteLine("\\begin{tabbing}");
		dw9.WriteLine("\\hspace{{4em}}\\= 混凝土强度等级：\\ C{0,2}\\\\", ICS);
		dw9.WriteLine("\\>构件厚度：  \\ $h={0,4}mm$\\\\", IH);
		// JDW is printed as the common upper and right edge distance.
		dw9.WriteLine("\\>剪力指向下边缘，下边距$c_1={0,4}mm$，左边距$c_2={1,4}mm$，上、右边距离{2,4}mm\\\\", JD, JL, JDW);
		dw9.WriteLine("\\>锚栓数量$n={0,1}$,\\ $s_1={1,4}mm$,\\ $s_2={2,4}mm$\\\\", NMS, JS1, JS2);
		dw9.WriteLine("\\end{tabbing}");
		dw9.WriteLine("2、锚栓信息\\\\");
		dw9.WriteLine("\\begin{tabbing}");
		dw9.WriteLine("\\hspace{{4em}}\\= 锚栓型号：\\ {0}\\\\", MXH);
		dw9.WriteLine("\\>单锚栓截面积： \\ $A_{{s}}={0,8:F1}mm^2$\\\\", AS);
		dw9.WriteLine("\\>有效锚固深度$h_{{ef}}={0,4}mm$\\\\", IHEF);
		dw9.WriteLine("\\end{tabbing}");
		dw9.WriteLine("3、荷载和地震设防信息\\\\");
		dw9.WriteLine("\\begin{tabbing}");
		if (KSK == 5)
			dw9.WriteLine("\\hspace{4em}\\= 非地震设防\\\\");
		else
			dw9.WriteLine("\\hspace{{4em}}\\= 地震设防烈度{0,1}度\\\\", KSK);
		dw9.WriteLine("\\>剪力设计值$V={0,8:F2}kN$,\\ 剪力偏心距$e_V={1,4}mm$,\\ 剪力与边缘垂线夹角$\\alpha={2,3}^\\circ$\\\\", VD, IE, IALF);
		dw8.WriteLine(" 锚栓数量n={0,1}, s1={1,4}mm, 有效锚固深度hef={2,4}mm, As={3,6:F1}mm^2, 构件厚度h={4,5}mm", NMS, JS1, IHEF, AS, IH);
		dw8.WriteLine(" 剪力设计值V={0,8:F2}kN, eV={1,4}mm, α={2,3}°", VD, IE, IALF);
		// Only the lever-arm case records l, αM and the tension N.
		if (KEYID == 603)
		{
			dw9.WriteLine("\\>杠杆臂$l={0,4}mm$,\\ 约束系数$\\alpha_M={1,3:F1}$,\\ 锚栓拉力$N={2,8:F2}kN$\\\\", LB, AM, ZN);
			dw8.WriteLine(" 杠杆臂l={0,4}mm, αM={1,3:F1}, 锚栓拉力N={2,8:F2}kN", LB, AM, ZN);
		}
		dw9.WriteLine("\\end{tabbing}");
		dw9.WriteLine("五、计算系数\\\\");
		// WRMDJ, WRMPP and CALACN open both files themselves, as in SANCHOR1.
		dw9.Close(); dw8.Close();
		// WRMDJ returns f_ud,t and f_ud,v, and WRMPP the diameter, kind and failure flag, each
		// writing its own report lines.
		WRMDJ(DJM, out FUDT, out FUDV);
		WRMPP(MPP, MXH, out KEYJIXIE, out JDM, out KFAIL);
		// REOPEN restores both writers in Append mode after the helpers have closed theirs.
		REOPEN(out dw9, out dw8);

		if (KFAIL == 0)
		{
			dw9.WriteLine("六、计算\\\\");
			dw9.WriteLine("1、锚栓钢材受剪承载力计算\\\\[9pt]");
			// ψE,v: 1.0 up to intensity 6 (non-seismic 5 included), 0.8 at 7, 0.7 at 8.
			Double PEV = KSK <= 6 ? 1.0 : (KSK == 7 ? 0.8 : 0.7);
			Double VA;
			// 603 applies the bending formula with a lever arm; every other KEYID uses plain shear
			// on the steel area.
			if (KEYID == 603)
			{
				// The elastic section modulus is taken on the diameter of the stressed area As.
				Double DS = Math.Sqrt(4.0 * AS / Math.PI);
				// As=84.3 mm² gives ds≈10.36 mm and Wel≈109.2 mm³.
				Double WEL = Math.PI * DS * DS * DS / 32.0;
				// Average tensile stress per anchor, converting ZN from kN to N: ZN=10 kN, n=2 and
				// As=84.3 give about 59.3 N/mm².
				Double SIG = 1000.0 * ZN / (NMS * AS);
				// With a clamping nut the arm is l itself; otherwise half the diameter is added,
				// e.g. l=50 and d=12 give 56 mm.
				Double L0 = KNUT == 1 ? LB : LB + 0.5 * JDM;
				// Math.Max keeps (1−σ/f_ud,t) from going negative, so a tensile stress at or above
				// f_ud,t gives VA = 0 rather than a negative resistance.
				VA = 1.2 * PEV * WEL * FUDT * Math.Max(0.0, 1.0 - SIG / FUDT) * AM / L0 * NMS;
				dw9.WriteLine("$W_{{el}}=\\pi d_s^3/32,\\ d_s=\\sqrt{{4A_s/\\pi}}={0,6:F2}mm,\\ W_{{el}}={1,8:F1}mm^3$\\\\[9pt]", DS, WEL);
				dw9.WriteLine("$\\sigma=N/(nA_s)={0,7:F1}N/mm^2$\\\\[9pt]", SIG);
				if (KNUT == 1)
					dw9.WriteLine("基材表面有压紧的螺帽,\\ $l_0=l={0,6:F1}mm$\\\\[9pt]", L0);
				else
					dw9.WriteLine("基材表面无压紧的螺帽,\\ $l_0=l+0.5d={0,4}+0.5\\times{1,2}={2,6:F1}mm$\\\\[9pt]", LB, JDM, L0);
				dw9.WriteLine("据GB50367-2013式(16.2.3-2)：\\\\[9pt]");
				dw9.WriteLine("$V^a=1.2\\psi_{{E,v}}W_{{el}}f_{{ud,t}}(1-\\sigma/f_{{ud,t}})\\frac{{\\alpha_M}}{{l_0}}n=1.2\\times{0,4:F2}\\times{1,8:F1}\\times{2,4:F0}\\times(1-{3,6:F1}/{2,4:F0})\\times\\frac{{ {4,3:F1} }}{{ {5,6:F1} }}\\times{6,1}={7,9:F0}N$\\\\[9pt]",
					PEV, WEL, FUDT, SIG, AM, L0, NMS, VA);
				dw8.WriteLine(" Va=1.2ψEv×Wel×Fudt×(1-σ/Fudt)×αM/l0×n=1.2×{0,4:F2}×{1,8:F1}×{2,4:F0}×(1-{3,6:F1}/{2,4:F0})×{4,3:F1}/{5,6:F1}×{6,1}={7,9:F0}N",
					PEV, WEL, FUDT, SIG, AM, L0, NMS, VA);
			}
			else
			{
				// Example: ψE,v=1.0, f_ud,v=290, n=2 and As=84.3 give 48894 N.
				VA = PEV * FUDV * NMS * AS;
				dw9.WriteLine("据GB50367-2013式(16.2.3-1)：\\\\[9pt]");
				dw9.WriteLine("$V^a=\\psi_{{E,v}}f_{{ud,v}}nA_s={0,4:F2}\\times{1,4:F0}\\times{2,1}\\times{3,7:F1}={4,9:F0}N$\\\\[9pt]", PEV, FUDV, NMS, AS, VA);
				dw8.WriteLine(" Va=ψEv×Fudv×n×As={0,4:F2}×{1,4:F0}×{2,1}×{3,7:F1}={4,9:F0}N", PEV, FUDV, NMS, AS, VA);
			}

			dw9.WriteLine("2、基材混凝土边缘楔形受剪承载力计算（四锚栓时按靠近下边缘一排计）\\\\[9pt]");
			// Shear acts towards the lower edge, so c1 is the lower distance JD and c2 the smaller
			// of the left edge and the far edge JDW.
			Double C1 = JD;
			Double C2 = Math.Min(JL, JDW);
			Double A0CV = 4.5 * C1 * C1;
			Double HV = Math.Min(1.5 * C1, IH);
			// For groups the spacing added to the failure width is s1 capped at 3c1; s2 is not
			// used, so four anchors are checked by their row nearest the lower edge.
			Double SV = NMS >= 2 ? Math.Min(JS1, 3.0 * C1) : 0.0;
			// Side widths are capped at 1.5c1 and the depth at h. Example: c1=100, JL=80, far edge
			// 600, h=200, one anchor gives (80+0+150)×150=34500 mm² against A0c,V=45000.
			Double ACV = (Math.Min(1.5 * C1, JL) + SV + Math.Min(1.5 * C1, JDW)) * HV;
			// For that example ψs,V = 0.7+0.2×80/100 = 0.86; it reaches the 1.0 cap once c2 is
			// 1.5c1.
			Double PSV = Math.Min(1.0, 0.7 + 0.2 * C2 / C1);
			// ψh,V is at least 1.0 and exceeds 1 only when 1.5c1 is larger than h, e.g. c1=200,
			// h=200 gives 1.5^(1/3)≈1.145.
			Double PHV = Math.Max(1.0, Math.Pow(1.5 * C1 / IH, 1.0 / 3.0));
			Double ALF = IALF * Math.PI / 180.0;
			// ψα,V: 1.0 up to 55°, 1/(cosα+0.5sinα) up to 90° (α=90 gives 2.0), and 2.0 beyond, so
			// the value is continuous at 90°.
			Double PAV = IALF <= 55 ? 1.0 : (IALF <= 90 ? 1.0 / (Math.Cos(ALF) + 0.5 * Math.Sin(ALF)) : 2.0);
			// ψe,V with e_V=50 and c1=100 gives 1/(1+100/300)=0.75.
			Double PEVV = 1.0 / (1.0 + 2.0 * IE / (3.0 * C1));
			// ψu,V is fixed at 1.0, printed as the case of an edge without reinforcement.
			Double PUV = 1.0;
			// For the example above with α≤55° and e_V=0: 0.86×1×1×1×1×34500/45000 ≈ 0.659.
			Double PSIV = PSV * PHV * PAV * PEVV * PUV * ACV / A0CV;
			dw9.WriteLine("据GB50367-2013式(16.3.9)：$A^0_{{c,V}}=4.5c_1^2=4.5\\times{0,4:F0}^2={1,10:F0}mm^2$\\\\[9pt]", C1, A0CV);
			dw9.WriteLine("据GB50367-2013第16.3.10条：$A_{c,V}=[\\min(1.5c_1,c_2)+s+\\min(1.5c_1,c_r)]\\min(1.5c_1,h)$\\\\[9pt]");
			dw9.WriteLine("$=({0,6:F1}+{1,6:F1}+{2,6:F1})\\times{3,6:F1}={4,10:F0}mm^2$\\\\[9pt]", Math.Min(1.5 * C1, JL), SV, Math.Min(1.5 * C1, JDW), HV, ACV);
			dw9.WriteLine("据GB50367-2013第16.3.8条：\\\\[9pt]");
			dw9.WriteLine("$\\psi_{{s,V}}=0.7+0.2c_2/c_1\\le1.0={0,5:F3}$,\\ $\\psi_{{h,V}}=(1.5c_1/h)^{{1/3}}\\ge1.0={1,5:F3}$\\\\[9pt]", PSV, PHV);
			dw9.WriteLine("$\\psi_{{\\alpha,V}}={0,5:F3}$,\\ $\\psi_{{e,V}}=\\frac{{1}}{{1+2e_V/(3c_1)}}={1,5:F3}$,\\ 边缘无配筋$\\psi_{{u,V}}={2,4:F2}$\\\\[9pt]", PAV, PEVV, PUV);
			dw9.WriteLine("$\\psi_V=\\psi_{{s,V}}\\psi_{{h,V}}\\psi_{{\\alpha,V}}\\psi_{{e,V}}\\psi_{{u,V}}A_{{c,V}}/A^0_{{c,V}}={0,6:F3}$\\\\[9pt]", PSIV);
			dw8.WriteLine(" A0cV=4.5c1^2={0,10:F0}mm^2, AcV={1,10:F0}mm^2, ψsV={2,5:F3}, ψhV={3,5:F3}, ψαV={4,5:F3}, ψeV={5,5:F3}, ψV={6,6:F3}",
				A0CV, ACV, PSV, PHV, PAV, PEVV, PSIV);
			// Edge resistance with the bolt diameter JDM as d0 and the grade number as f_cu,k; all
			// lengths are in mm, so the result is in N.
			Double VC = 0.18 * PSIV * Math.Sqrt(ICS) * Math.Pow(C1, 1.5) * Math.Pow(JDM, 0.3) * Math.Pow(IHEF, 0.2);
			dw9.WriteLine("据GB50367-2013式(16.3.7)：\\\\[9pt]");
			dw9.WriteLine("$V^c=0.18\\psi_V\\sqrt{{f_{{cu,k}}}}c_1^{{1.5}}d_0^{{0.3}}h_{{ef}}^{{0.2}}=0.18\\times{0,6:F3}\\times\\sqrt{{{1,2}}}\\times{2,4:F0}^{{1.5}}\\times{3,2}^{{0.3}}\\times{4,4}^{{0.2}}={5,9:F0}N$\\\\[9pt]",
				PSIV, ICS, C1, JDM, IHEF, VC);
			dw8.WriteLine(" Vc=0.18ψV√(Fcuk)c1^1.5×d0^0.3×hef^0.2=0.18×{0,6:F3}×√({1,2})×{2,4:F0}^1.5×{3,2}^0.3×{4,4}^0.2={5,9:F0}N",
				PSIV, ICS, C1, JDM, IHEF, VC);

			dw9.WriteLine("3、基材混凝土剪撬破坏受剪承载力计算\\\\[9pt]");
			// N^c_t as in SANCHOR1 without tension eccentricity (ψe,N = 1). The cone area is taken in
			// its general form, which gives CALACN's value wherever CALACN has a branch and also
			// covers an anchor near both the left and the lower edge.
			Double PSA = KEYJIXIE == 1 ? (ICS <= 30 ? 0.9 : 1.0) : (JDM <= 16 ? 0.9 : (JDM <= 20 ? 0.85 : 0.8));
			Double CNT = KEYJIXIE == 1 ? 2.8 : 2.4;
			Double CCR = 1.5 * IHEF;
			// Spacings are capped at s_cr,N=2c_cr,N and each edge at c_cr,N; s1 counts only for
			// groups and s2 only for four anchors.
			Double S1N = NMS >= 2 ? Math.Min(JS1, 2.0 * CCR) : 0.0;
			Double S2N = NMS == 4 ? Math.Min(JS2, 2.0 * CCR) : 0.0;
			// Example: hef=100 (c_cr,N 150), JL=80, JD=100, far edges 600, one anchor:
			// BN=80+0+150=230, HN=100+0+150=250, ACN=57500 mm².
			Double BN = Math.Min(JL, CCR) + S1N + Math.Min(JDW, CCR);
			Double HN = Math.Min(JD, CCR) + S2N + Math.Min(JLW, CCR);
			ACN = BN * HN;
			// A0c,N = (3hef)² = 9hef², 90000 mm² for hef=100; ψN for the example is
			// 0.95×57500/90000 ≈ 0.607.
			Double A0CN = 9.0 * IHEF * IHEF;
			dw9.WriteLine("$c_{{cr,N}}=1.5h_{{ef}}={0,6:F1}mm,\\ s_{{cr,N}}=3h_{{ef}}$,\\ 据GB50367-2013式(16.3.4)：$A^0_{{c,N}}=s^2_{{cr,N}}={1,10:F0}mm^2$\\\\[9pt]", CCR, A0CN);
			dw9.WriteLine("据GB50367-2013第16.3.5条（间距取不大于$s_{cr,N}$，边距取不大于$c_{cr,N}$）：\\\\[9pt]");
			dw9.WriteLine("$A_{{c,N}}=(c_2+s_1+c_r)(c_1+s_2+c_u)=({0,6:F1}+{1,6:F1}+{2,6:F1})\\times({3,6:F1}+{4,6:F1}+{5,6:F1})={6,10:F0}mm^2$\\\\[9pt]",
				Math.Min(JL, CCR), S1N, Math.Min(JDW, CCR), Math.Min(JD, CCR), S2N, Math.Min(JLW, CCR), ACN);
			dw8.WriteLine(" AcN=(c2+s1+cr)(c1+s2+cu)={0,7:F1}×{1,7:F1}={2,10:F0}mm^2", BN, HN, ACN);
			Double PSIN = 0.95 * ACN / A0CN;
			Double NCT = CNT * PSA * PSIN * Math.Sqrt(ICS) * Math.Pow(IHEF, 1.5);
			String PSNAME = KEYJIXIE == 1 ? "\\psi_a" : "\\psi_b";
			dw9.WriteLine("据GB50367-2013式(16.3.3-1)：$\\psi_N=\\psi_{{s,h}}A_{{c,N}}/A^0_{{c,N}}=0.95\\times{0,10:F0}/{1,10:F0}={2,5:F3}$\\\\[9pt]", ACN, A0CN, PSIN);
			dw9.WriteLine("据GB50367-2013式(16.3.2)：$N^c_t={0,3:F1}{1}\\psi_N\\sqrt{{f_{{cu,k}}}}h_{{ef}}^{{1.5}}={0,3:F1}\\times{2,5:F3}\\times{3,5:F3}\\times\\sqrt{{{4,2}}}\\times{5,4}^{{1.5}}={6,9:F0}N$\\\\[9pt]",
				CNT, PSNAME, PSA, PSIN, ICS, IHEF, NCT);
			// Pry-out factor k is 1.0 for hef below 60 mm and 2.0 from 60 mm up.
			Double KCP = IHEF < 60 ? 1.0 : 2.0;
			Double VCP = KCP * NCT;
			dw9.WriteLine("剪撬破坏按JGJ145-2013第6.2节,\\ $h_{{ef}}{0}60mm$时$k={1,3:F1}$：\\\\[9pt]", IHEF < 60 ? "<" : "\\ge", KCP);
			dw9.WriteLine("$V^{{cp}}=kN^c_t={0,3:F1}\\times{1,9:F0}={2,9:F0}N$\\\\[9pt]", KCP, NCT, VCP);
			dw8.WriteLine(" ψN={0,5:F3}, Nct={1,9:F0}N, Vcp=k×Nct={2,3:F1}×{1,9:F0}={3,9:F0}N", PSIN, NCT, KCP, VCP);

			// Starts from steel failure and replaces it only on a strictly smaller value, so a tie
			// keeps the earlier mode.
			Double VU = VA;
			String MODE = "锚栓钢材破坏";
			if (VC < VU) { VU = VC; MODE = "混凝土边缘破坏"; }
			if (VCP < VU) { VU = VCP; MODE = "混凝土剪撬破坏"; }
			// VD is in kN and VU in N, hence the factor 1000; equality passes.
			String PASS = 1000.0 * VD <= VU ? "满足要求" : "不满足要求";
			dw9.WriteLine("4、取三者较小值,\\ {0}控制,\\ $V_u={1,9:F0}N$\\\\[9pt]", MODE, VU);
			dw9.WriteLine("$V={0,9:F0}N{1} V_u={2,9:F0}N$,\\ {3}\\\\[9pt]", 1000.0 * VD, 1000.0 * VD <= VU ? "\\le" : ">", VU, PASS);
			dw8.WriteLine(" 取三者较小值, {0}控制, Vu={1,9:F0}N, V={2,9:F0}N, {3}", MODE, VU, 1000.0 * VD, PASS);
			// The status line gives Vu converted to kN and VD as entered.
			StaticParameter.TXT = String.Format("{0}控制Vu={1,7:F2}kN,V={2,7:F2}kN{3}", MODE, VU / 1000, VD, PASS);
		}

		// Written whether or not the calculation ran, closing the LaTeX body.
		dw9.WriteLine("\\end{document}");
		dw8.Close(); dw9.Close();
	}

	/// <summary>Reopens temp9.tex (GB2312) and text8.tex for appending once a helper has closed its own writers.</summary>
	private static void REOPEN(out System.IO.StreamWriter dw9, out System.IO.StreamWriter dw8)
	{
		dw9 = new System.IO.StreamWriter(System.IO.File.Open("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write), System.Text.Encoding.GetEncoding("GB2312"));
		dw8 = new System.IO.StreamWriter(System.IO.File.Open("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write));
	}

	/// <summary>
	/// Picks the projected cone area AcN by anchor count, by whether s1 and s2 exceed s_cr,N=3hef,
	/// and by which edges fall within AHEFSAB; JU and JR are the upper and right edges. Edge
	/// combinations without a matching branch leave ACN at 0 and write only the reference values.
	/// </summary>
	public static void CALACN(int JL, int JU, int JD, int JR, int JS1, int JS2, int IHEF,  int NMS, out Double ACN)//ACN=混凝土受拉锥体投影面积单位mm^2//
	{
		ACN = 0.0;
		// Like the other helpers it opens both files in Append mode, so callers must have closed
		// their own writers first.
		using var fp9 = new System.IO.FileStream("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
		using var dw9 = new System.IO.StreamWriter(fp9, System.Text.Encoding.GetEncoding("GB2312"));
		using var fp8 = new System.IO.FileStream("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
		using var dw8 = new System.IO.StreamWriter(fp8);
		dw9.WriteLine("当锚栓承载力不受其间距和边距效应影响时，由单锚栓引起的基材混凝土\\\\[9pt]");
		dw9.WriteLine("呈锥形受拉的锥体投影面积基准值计算\\\\[9pt]");

		var ASxshef = 1.5 * IHEF;
		// AHEFSAB is 1.5hef rounded down by integer division, e.g. hef=125 gives 187 while ASxshef
		// is 187.5; every edge test below compares against it.
		Int32 AHEFSAB = IHEF + IHEF / 2; //  影响不受其它锚栓和构件边缘影响的混凝土楔破坏锥体投影面积的实际边距最小界限尺寸
		var scrN = 3d * IHEF;
		dw9.WriteLine("据GB50367-2013表16.4.4：$s_{{cr,N}}=3h_{{ef}}=3\\times{0,4}={1,9:F0}mm$\\\\[9pt]", IHEF, scrN);
		dw9.WriteLine("据GB50367-2013表16.4.4：$c_{{cr,N}}=1.5h_{{ef}}=1.5\\times{0,4}={1,9:F1}mm$\\\\[9pt]", IHEF, ASxshef);

		var A0Cn = scrN*scrN;

			dw9.WriteLine("据GB50367-2013式(16.3.4)：$A^0_{{c,N}}=s^2_{{cr,N}}={0,7:F1}^2={1,9:F1}mm^2$\\\\[9pt]", scrN, A0Cn);
			// Single anchor: the first branch has all edges clear, the others one near edge.
			// Example: hef=100 (s_cr,N 300, limit 150) and JL=100 give AcN=(100+150)×300=75000
			// mm².
			if (NMS == 1)//单锚栓//
			{
				if (JL > AHEFSAB & JU > AHEFSAB & JR > AHEFSAB & JD > AHEFSAB)//1 各边边锚栓距C，大于1.5hef//
				{
				dw9.WriteLine("单锚栓,\\ 各边边距均满足,\\ $c>c_{cr,N}$,\\ 据GB50367-2013式(16.3.5-1)为：\\\\[9pt]");
				ACN = A0Cn;
					dw9.WriteLine("$A_{{c,N}}=s^2_{{cr,N}}={0,6:F1}^2={1,9:F1}mm^2$\\\\[9pt]", scrN, ACN);
					dw8.WriteLine(" AcN=ScrN^2={0,6:F1}^2={1,9:F1}mm^2", scrN, ACN);
			}
				else if (JL <= AHEFSAB & JU > AHEFSAB & JR > AHEFSAB & JD > AHEFSAB) //2左边锚栓距边距C1小于等于1.5hef//
				{
				dw9.WriteLine("单锚栓,\\ 有一边边距$c\\le c_{cr,N}$,\\ 其余边距均满足$c>c_{cr,N}$,\\ 据GB50367-2013式(16.3.5-2)为：\\\\[9pt]");
				ACN = (JL + 0.5 * scrN) * scrN;
						dw9.WriteLine("$A_{{c,N}}=(c_1+0.5s_{{cr,N}})s_{{cr,N}}=({0,4}+0.5\\times{1,6:F1})\\times{2,6:F1}={3,10:F0}mm^2$\\\\[9pt]", JL, scrN, scrN, ACN);
						dw8.WriteLine(" AcN=(c1+0.5×ScrN)ScrN=({0,4}+0.5×{1,6:F1})×{2,6:F1}={3,9:F1}mm^2", JL, scrN, scrN, ACN);
					}
				else if (JL >= AHEFSAB & JU < AHEFSAB & JR >= AHEFSAB & JD >= AHEFSAB) //3上边锚栓距边距C2小等于1.5hef//
					{
					dw9.WriteLine("单锚栓,\\ 有一边边距$c\\le c_{cr,N}$,\\ 其余边距均满足$c>c_{cr,N}$,\\ 据GB50367-2013式(16.3.5-2)为：\\\\[9pt]");
					ACN = (JU + 0.5 * scrN) * scrN;
				dw9.WriteLine("$A_{{c,N}}=(c_1+0.5s_{{cr,N}})s_{{cr,N}}=({0,4}+0.5\\times{1,6:F1})\\times{2,6:F1}={3,10:F0}mm^2$\\\\[9pt]", JL, scrN, scrN, ACN);
					dw8.WriteLine(" AcN=(c1+0.5×ScrN)ScrN=({0,4}+0.5×{1,6:F1})×{2,6:F1}={3,9:F1}mm^2", JL, scrN, scrN, ACN);
				}
				else if (JL >= AHEFSAB & JU >= AHEFSAB & JR < AHEFSAB & JD >= AHEFSAB) //4右边锚栓距边距C2小等1.5hef//
					{
					dw9.WriteLine("单锚栓,\\ 有一边边距$c\\le c_{cr,N}$,\\ 其余边距均满足$c>c_{cr,N}$,\\ 据GB50367-2013式(16.3.5-2)为：\\\\[9pt]");
					ACN = (JR + 0.5 * scrN) * scrN;
						dw9.WriteLine("$A_{{c,N}}=(c_1+0.5s_{{cr,N}})s_{{cr,N}}=({0,4}+0.5\\times{1,6:F1})\\times{2,6:F1}={3,10:F0}mm^2$\\\\[9pt]", JL, scrN, scrN, ACN);
						dw8.WriteLine(" AcN=(c1+0.5×ScrN)ScrN=({0,4}+0.5×{1,6:F1})×{2,6:F1}={3,9:F1}mm^2", JL, scrN, scrN, ACN);
					}
				else if (JL >= AHEFSAB & JU >= AHEFSAB & JR >= AHEFSAB & JD < AHEFSAB) //5下边锚栓距边距C2小等1.5hef//
					{
					dw9.WriteLine("单锚栓,\\ 有一边边距$c\\le c_{cr,N}$,\\ 其余边距均满足$c>c_{cr,N}$,\\ 据GB50367-2013式(16.3.5-2)为：\\\\[9pt]");
					ACN = (JD + 0.5 * scrN) * scrN;
					dw9.WriteLine("$A_{{c,N}}=s_{{cr,N}}(c_2+0.5s_{{cr,N}})={0,6:F1}\\times({1,4}+0.5\\times{2,6:F1})={3,10:F0}mm^2$\\\\[9pt]", scrN, JD, scrN, ACN);
					dw8.WriteLine(" AcN=ScrN(c2+0.5×CcrN)={0,6:F1}×({1,4}+0.5×{2,6:F1})={3,9:F1}mm^2", scrN, JD, scrN, ACN);
				}
		}

 		else if (NMS == 2)//双锚栓//
		{
			// Two anchors side by side: with s1 up to 3hef their cones overlap; beyond it they are
			// counted separately.
			if (JS1 <= (3 * IHEF))
			{
				if (JL > AHEFSAB & JU > AHEFSAB & JR > AHEFSAB & JD > AHEFSAB) //1 各边边距c，大于影响不受其它锚栓和构件边缘影响的混凝土楔破坏锥体投影面积的边距剪切断面均准基准值的0.5倍的侧向尺寸//
				{
					dw9.WriteLine("双锚栓,\\ 双锚栓间距$s_1\\le s_{cr,N}$,\\ 四边距均满足$c>c_{cr,N}$,\\ 据GB50367-2013式(16.3.5)精神为：\\\\[9pt]");
					// ASxshef twice equals s_cr,N, so this matches the printed (s_cr,N+s1)s_cr,N;
					// s1=200 and hef=100 give 500×300=150000 mm².
					ACN = (ASxshef + JS1 + ASxshef) * scrN;
					dw9.WriteLine("$A_{{c,N}}=(s_{{cr,N}}+s_1)s_{{cr,N}}=({0,6:F1}+{1,4})\\times{2,6:F1}={3,10:F0}mm^2$\\\\[9pt]", scrN, JS1, scrN, ACN);
					dw8.WriteLine(" AcN=(s1+ScrN)ScrN=({0,4}+{1,6:F1})×{2,6:F1}={3,9:F1}mm^2", JS1, scrN, scrN, ACN);
				}
				else if (JL <= AHEFSAB & JU > AHEFSAB & JR > AHEFSAB & JD > AHEFSAB) //2左边锚栓距边距C1小等1.5hef--小于锚栓破坏锥体投影面基准面 //
				{
					dw9.WriteLine("双锚栓,\\ 双锚栓间距$s_1\\le s_{cr,N}$,\\ 左边距$c_1\\le c_{cr,N}$,\\ 其余三边距均满足$c>c_{cr,N}$\\\\[9pt]");
					dw9.WriteLine("据GB50367-2013式(16.3.5-3)为：\\\\[9pt]");
					ACN = (JL + JS1 + ASxshef) * scrN;
					dw9.WriteLine("$A_{{c,N}}=(c_1+s_1+0.5s_{{cr,N}})s_{{cr,N}}=({0,4}+{1,4}+{2,6:F1})\\times{3,6:F1}={4,10:F0}mm^2$\\\\[9pt]", JL, JS1, ASxshef, scrN, ACN);
					dw8.WriteLine(" AcN=(c1+s1+0.5ScrN)ScrN=({0,4}+{1,4}+{2,6:F1})×{3,6:F1}={4,9:F1}mm^2", JL, JS1, ASxshef, scrN, ACN);
				}
				else if (JL >= AHEFSAB & JU < AHEFSAB & JR >= AHEFSAB & JD >= AHEFSAB) //3上边锚栓距C2小等1.5hef小于锚栓破坏锥体投影面基准面//
				{
					ACN = (JS1 + scrN) * (JU + ASxshef);
					dw9.WriteLine("$A_{{c,N}}=(c_1+c_{{cr,N}})(s_1+s_{{cr,N}})=({0,4}+{1,6:F1})\\times({2,4}+{3,6:F1})={4,10:F0}mm^2$\\\\[9pt]", JS1, scrN, JU, ASxshef, ACN);
					dw8.WriteLine(" AcN=(s1+ScrN)(c2+CcrN)=({0,4}+{1,6:F1})×({2,4}+{3,6:F1})={4,9:F1}mm^2", JS1, scrN, JU, ASxshef, ACN);
				}
				else if (JL >= AHEFSAB & JU >= AHEFSAB & JR < AHEFSAB & JD >= AHEFSAB)
				{
				} //4右边锚栓距C2小等1.5hef小于锚栓破坏锥体投影面基准面 //
				else if (JL > AHEFSAB & JU > AHEFSAB & JR > AHEFSAB & JD <= AHEFSAB) //5下边锚栓距边距C2小等1.5hef--小于锚栓破坏锥体投影面基准值面 //
				{
					dw9.WriteLine("双锚栓,\\ 双锚栓间距$s_1\\le s_{cr,N}$,\\ 下边距$c_2\\le c_{cr,N}$,\\ 其余三边距均满足$c>c_{cr,N}$\\\\[9pt]");
					dw9.WriteLine("据GB50367-2013式(16.3.5)精神为：\\\\[9pt]");
					ACN = (JS1 + scrN) * (JD + ASxshef);
					dw9.WriteLine("$A_{{c,N}}=(s_1+s_{{cr,N}})(c_2+c_{{cr,N}})=({0,4}+{1,6:F1})\\times({2,4}+{3,6:F1})={4,10:F0}mm^2$\\\\[9pt]", JS1, scrN, JD, ASxshef, ACN);
					dw8.WriteLine(" AcN=(s1+ScrN)(c2+CcrN)=({0,4}+{1,6:F1})×({2,4}+{3,6:F1})={4,9:F1}mm^2", JS1, scrN, JD, ASxshef, ACN);
				}
			}

			else if (JS1 > (3 * IHEF))
			{
				if (JL >= AHEFSAB & JU >= AHEFSAB & JR >= AHEFSAB & JD >= AHEFSAB) //1 各边边距均大于影响不受其它锚栓和构件边缘影响的混凝土楔破坏锥体投影面积的边距剪切断面均准基准值的0.5倍的侧向尺寸//
				{
					dw9.WriteLine("双锚栓,\\ 双锚栓间距$s_1>s_{cr,N}$,\\ 四边距均满足$c>c_{cr,N}$,\\ 据GB50367-2013式(16.3.5)精神为：\\\\[9pt]");
					// Two separate cones with clear edges give twice A0c,N, 180000 mm² for
					// hef=100.
					ACN = 2.0 * A0Cn;
				dw9.WriteLine("$A_{{c,N}}=2A^0_{{c,N}}=2\\times{0,9:F1}={1,10:F0}mm^2$\\\\[9pt]", A0Cn, ACN);
				dw8.WriteLine(" AcN=2ScrN^2=2×{0,6:F1}^2={1,9:F1}mm^2", scrN, ACN);
			}
			else if (JL <= AHEFSAB & JU > AHEFSAB & JR > AHEFSAB & JD > AHEFSAB) //2左边锚栓距边距C1小等1.5hef--小于影响不受其它锚栓和构件边缘影响的混凝土楔破坏锥体投影面积的边距剪切断面均准基准值的0.5倍的侧向尺寸//
				{
					dw9.WriteLine("双锚栓,\\ 双锚栓间距$s_1>s_{cr,N}$,\\ 左边距$c_1\\le c_{cr,N}$,\\ 其余三边距均满足$c>c_{cr,N}$\\\\[9pt]");
					dw9.WriteLine("据GB50367-2013式(16.3.5)精神为：\\\\[9pt]");
					ACN = (JL + ASxshef) * scrN + A0Cn;
					dw9.WriteLine("$A_{{c,N}}=(c_1+c_{{cr,N}})s_{{cr,N}}+A^0_{{c,N}}=({0,4}+{1,6:F1})\\times{2,6:F1}+{3,9:F1}={4,10:F0}mm^2$\\\\[9pt]", JL, ASxshef, scrN, A0Cn, ACN);
					dw8.WriteLine(" AcN=(c1+CcrN)ScrN+A^0_cN=({0,4}+{1,6:F1})×{2,6:F1}+{3,9:F1}={4,9:F1}mm^2", JL, ASxshef, scrN, A0Cn, ACN);
				}
				else if (JL > AHEFSAB & JU > AHEFSAB & JR > AHEFSAB & JD <= AHEFSAB) //3下边锚栓距C2小等1.5hef--小于影响不受其它锚栓和构件边缘影响的混凝土楔破坏锥体投影面积的边距剪切断面均准基准值的0.5倍的侧向尺寸 //
				{
					dw9.WriteLine("双锚栓,\\ 双锚栓间距$s_1>s_{cr,N}$,\\ 下边距$c_2\\le c_{cr,N}$,\\ 其余三边距均满足$c>c_{cr,N}$\\\\[9pt]");
					dw9.WriteLine("据GB50367-2013式(16.3.5)精神为：\\\\[9pt]");
					ACN = (JD + ASxshef) *(2.0 * scrN);
					dw9.WriteLine("$A_{{c,N}}=(c_2+c_{{cr,N}})2s_{{cr,N}}=({0,4}+{1,6:F1})\\times2\\times{2,6:F1}={3,10:F0}mm^2$\\\\[9pt]", JD, ASxshef, scrN, ACN);
					dw8.WriteLine(" AcN=2ScrN(c2+CcrN)=2×{0,6:F1}×({1,4}+{2,6:F1})={3,9:F1}mm^2", scrN, JD, ASxshef, ACN);
				}
				else if (JL <= AHEFSAB & JU > AHEFSAB & JR > AHEFSAB & JD <= AHEFSAB)
				{
				}
			} //5
		} //NMS==2
		else if (NMS == 4)//四锚栓//
		{
			// Four anchors: the horizontal and vertical spacings are each compared with 3hef, and
			// each resulting case then splits by which of the left and lower edges are near.
			if (JS1 <= (3 * IHEF))
			{
				if (JS2 <= (3 * IHEF))//相邻水平锚栓中心间距s1和相邻垂直锚栓中心间距s2均小于等于3hef//
				{
					dw9.WriteLine("四锚栓,\\ 水平锚栓间距$s_1\\le s_{cr,N}$,\\ 竖向锚栓间距$s_2\\le s_{cr,N}$\\\\[9pt]");
					if (JL > AHEFSAB & JU > AHEFSAB & JR > AHEFSAB & JD > AHEFSAB) //1 各边边距c，大于影响不受其它锚栓和构件边缘影响的混凝土楔破坏锥体投影面积的边距剪切断面均准基准值的0.5倍的侧向尺寸//
					{
						dw9.WriteLine("四边距均满足$c>c_{cr,N}$,\\ 据GB50367-2013式(16.3.5)精神为：\\\\[9pt]");
						// Example: s1=s2=200 and hef=100 give (200+300)×(200+300)=250000 mm².
						ACN = (JS1 + scrN) * (JS2 + scrN);
						dw9.WriteLine("$A_{{c,N}}=(s_1+s_{{cr,N}})(s_2+s_{{cr,N}})=({0,4}+{1,6:F1})\\times({2,4}+{3,6:F1})={4,10:F0}mm^2$\\\\[9pt]", JS1, scrN, JS2, scrN, ACN);
						dw8.WriteLine(" AcN=(s1+ScrN)(s2+ScrN)=({0,4}+{1,6:F1})×({2,4}+{3,6:F1})={4,9:F1}mm^2", JS1, scrN, JS2, scrN, ACN);
					}
					else if (JL <= AHEFSAB & JU > AHEFSAB & JR > AHEFSAB & JD > AHEFSAB) //2左边锚栓距边距C1小等1.5hef小于影响不受其它锚栓和构件边缘影响的混凝土楔破坏锥体投影面积的边距剪切断面均准基准值的0.5倍的侧向尺寸//
					{
						dw9.WriteLine("左边距$c_1\\le c_{cr,N}$,\\ 其余三边距均满足$c>c_{cr,N}$,\\ 据GB50367-2013式(16.3.5)精神为：\\\\[9pt]");
						ACN = (JL + JS1 + ASxshef) * (JS2 + scrN);
						dw9.WriteLine("$A_{c,N}=(c_1+s_1+c_{cr,N})(s_2+s_{cr,N})$\\\\[9pt]");
						dw9.WriteLine("$=({0,4}+{1,4}+{2,6:F1})\\times({3,4}+{4,6:F1})={5,10:F0}mm^2$\\\\[9pt]", JL, JS1, ASxshef, JS2, scrN, ACN);
						dw8.WriteLine(" AcN=(c1+s1+CcrN)(s2+ScrN)=({0,4}+{1,4}+{2,6:F1})×({3,4}+{4,6:F1})={5,9:F1}mm^2", JL, JS1, ASxshef, JS2, scrN, ACN);
					}
					else if (JL > AHEFSAB & JU > AHEFSAB & JR > AHEFSAB & JD <= AHEFSAB) //3下边锚栓距边距C2小等1.5hef-小于影响不受其它锚栓和构件边缘影响的混凝土楔破坏锥体投影面积的边距剪切断面均准基准值的0.5倍的侧向尺寸--大于锚栓破坏锥体投影面基准面//
					{
						dw9.WriteLine("下边距$c_2\\le c_{cr,N}$,\\ 其余三边距均满足$c>c_{cr,N}$,\\ 据GB50367-2013式(16.3.5)精神为：\\\\[9pt]");
						ACN = (JS1 + scrN) * (JD + JS2 + ASxshef);
						dw9.WriteLine("$A_{c,N}=(s_1+s_{cr,N})(c_2+s_2+c_{cr,N})$\\\\[9pt]");
						dw9.WriteLine("$=({0,4}+{1,6:F1})\\times({2,4}+{3,4}+{4,6:F1})={5,10:F0}mm^2$\\\\[9pt]", JS1, scrN, JD, JS2, ASxshef, ACN);
						dw8.WriteLine(" AcN=(s1+ScrN)(c2+s2+CcrN)=({0,4}+{1,6:F1})×({2,4}+{3,4}+{4,6:F1})={5,9:F1}mm^2", JS1, scrN, JD, JS2, ASxshef, ACN);
					}
					else if (JL <= AHEFSAB & JU > AHEFSAB & JR > AHEFSAB & JD <= AHEFSAB) //4左边锚栓距边距C1小等1.5hef--小于影响不受其它锚栓和构件边缘影响的混凝土楔破坏锥体投影面积的边距剪切断面均准基准值的0.5倍的侧向尺寸//
					{
						dw9.WriteLine("左边距、下边距$c\\le c_{cr,N}$,\\ 其余二边距均满足$c>c_{cr,N}$,\\ 据GB50367-2013式(16.3.5)精神为：\\\\[9pt]");
						ACN = (JL + JS1 + ASxshef) * (JD + JS2 + ASxshef);
						dw9.WriteLine("$A_{c,N}=(c_1+s_1+c_{cr,N})(c_2+s_2+c_{cr,N})$\\\\[9pt]");
						dw9.WriteLine("$=({0,4}+{1,4}+{2,6:F1})\\times({3,4}+{4,4}+{5,6:F1})={6,10:F0}mm^2$\\\\[9pt]", JL, JS1, ASxshef, JD, JS2, ASxshef, ACN);
					dw8.WriteLine(" AcN=(c1+s1+CcrN)(c2+s2+CcrN)=({0,4}+{1,4}+{2,6:F1})×({3,4}+{4,4}+{5,6:F1})={6,9:F1}mm^2",
						JL, JS1, ASxshef, JD, JS2, ASxshef, ACN);
				} //1-4//
				}
			else if (JS2 > (3 * IHEF)) //相邻垂直锚栓中心间距s2大于3hef
				{
					dw9.WriteLine("四锚栓,\\ 水平锚栓间距$s_1\\le s_{cr,N}$,\\ 竖向锚栓间距$s_2>s_{cr,N}$\\\\[9pt]");
					if (JL > AHEFSAB & JU > AHEFSAB & JR > AHEFSAB & JD > AHEFSAB) //1 各边边距大于影响不受其它锚栓和构件边缘影响的混凝土楔破坏锥体投影面积的边距剪切断面均准基准值的0.5倍的侧向尺寸//
					{
						dw9.WriteLine("四边距均满足$c>c_{cr,N}$,\\ 据GB50367-2013式(16.3.5)精神为：\\\\[9pt]");
						ACN = (JS1 + scrN) * (2.0 * scrN);
						dw9.WriteLine("$A_{{c,N}}=(s_1+s_{{cr,N}})2s_{{cr,N}}=({0,4}+{1,6:F1})\\times2\\times{2,6:F1}={3,10:F0}mm^2$\\\\[9pt]", JS1, scrN, scrN, ACN);
						dw8.WriteLine(" AcN=(s1+ScrN)×2×ScrN=({0,4}+{1,6:F1})×2×{2,6:F1}={3,9:F1}mm^2", JS1, scrN, scrN, ACN);
					}
					else if (JL <= AHEFSAB & JU > AHEFSAB & JR > AHEFSAB & JD > AHEFSAB) //2左边锚栓距边距C1小等1.5hef小于影响不受其它锚栓和构件边缘影响的混凝土楔破坏锥体投影面积的边距剪切断面均准基准值的0.5倍的侧向尺寸//
					{
						dw9.WriteLine("左边距$c_1\\le c_{cr,N}$,\\ 其余三边距均满足$c>c_{cr,N}$,\\ 据GB50367-2013式(16.3.5)精神为：\\\\[9pt]");
						ACN = (JL + JS1 + ASxshef) * (2.0 * scrN);
						dw9.WriteLine("$A_{{c,N}}=(c_1+s_1+c_{{cr,N}})2s_{{cr,N}}=({0,4}+{1,4}+{2,6:F1})\\times2\\times{3,6:F1}={4,10:F0}mm^2$\\\\[9pt]", JL, JS1, ASxshef, scrN, ACN);
						dw8.WriteLine(" AcN=(c1+s1+CcrN)×2×ScrN=({0,4}+{1,4}+{2,6:F1})×2×{3,6:F1}={4,9:F1}mm^2", JL, JS1, ASxshef, scrN, ACN);
					}
					else if (JL > AHEFSAB & JU > AHEFSAB & JR > AHEFSAB & JD <= AHEFSAB) //3下边锚栓距边距C2小等1.5hef-小于影响不受其它锚栓和构件边缘影响的混凝土楔破坏锥体投影面积的边距剪切断面均准基准值的0.5倍的侧向尺寸--大于锚栓破坏锥体投影面基准面//
					{
						dw9.WriteLine("下边距$c_2\\le c_{cr,N}$,\\ 其余三边距均满足$c>c_{cr,N}$,\\ 据GB50367-2013式(16.3.5)精神为：\\\\[9pt]");
						ACN = (JS1 + scrN) * (JD + ASxshef + scrN);
						dw9.WriteLine("$A_{c,N}=(s_1+s_{cr,N})(c_2+c_{cr,N}+s_{cr,N})$\\\\[9pt]");
						dw9.WriteLine("$=({0,4}+{1,6:F1})\\times({2,4}+{3,6:F1}+{4,6:F1})={5,10:F0}mm^2$\\\\[9pt]", JS1, scrN, JD, ASxshef, scrN, ACN);
						dw8.WriteLine(" AcN=(s1+ScrN)×(c2+CcrN+ScrN)=({0,4}+{1,6:F1})×({2,4}+{3,6:F1}+{4,6:F1})={5,9:F1}mm^2", JS1, scrN, JD, ASxshef, scrN, ACN);
					}
					else if (JL <= AHEFSAB & JU > AHEFSAB & JR > AHEFSAB & JD <= AHEFSAB) //4左边锚栓距边距C1小等1.5hef--小于影响不受其它锚栓和构件边缘影响的混凝土楔破坏锥体投影面积的边距剪切断面均准基准值的0.5倍的侧向尺寸//
					{
						dw9.WriteLine("左边距、下边距$c\\le c_{cr,N}$,\\ 其余二边距均满足$c>c_{cr,N}$,\\ 据GB50367-2013式(16.3.5)精神为：\\\\[9pt]");
						ACN = (JL + JS1 + ASxshef) * (JD + (ASxshef+scrN));
						dw9.WriteLine("$A_{c,N}=(c_1+s_1+c_{cr,N})(c_2+c_{cr,N}+s_{cr,N})$\\\\[9pt]");
						dw9.WriteLine("$=({0,4}+{1,4}+{2,6:F1})\\times({3,4}+{4,6:F1}+{5,6:F1})={6,10:F0}mm^2$\\\\[9pt]", JL, JS1, ASxshef, JD, ASxshef, scrN, ACN);
						dw8.WriteLine(" AcN=(c1+s1+CcrN)(c2+CcrN+ScrN)=({0,4}+{1,4}+{2,6:F1})×({3,4}+{4,6:F1}+{5,6:F1})={6,9:F1}mm^2",
							JL, JS1, ASxshef, JD, ASxshef, scrN, ACN);
					}
				} //2
		} //1
			else if (JS1 > (3 * IHEF))		//相邻水平锚栓中心间距s1大于3hef
			{
				if (JS2 <= (3 * IHEF))//相邻垂直锚栓中心间距s2小等3hef
				{
					dw9.WriteLine("四锚栓,\\ 水平锚栓间距$s_1>s_{cr,N}$,\\ 竖向锚栓间距$s_2\\le s_{cr,N}$\\\\[9pt]");
					if (JL > AHEFSAB & JU > AHEFSAB & JR > AHEFSAB & JD > AHEFSAB) //1 各边边距大于影响不受其它锚栓和构件边缘影响的混凝土楔破坏锥体投影面积的边距剪切断面均准基准值的0.5倍的侧向尺寸//
					{
						dw9.WriteLine("四边距均满足$c>c_{cr,N}$,\\ 据GB50367-2013式(16.3.5)精神为：\\\\[9pt]");
						ACN = 2.0 * scrN * (JS2 + scrN);
						dw9.WriteLine("$A_{{c,N}}=2s_{{cr,N}}(s_2+s_{{cr,N}})=2\\times{0,6:F1}\\times({1,4}+{2,6:F1})={3,10:F0}mm^2$\\\\[9pt]", scrN, JS2, scrN, ACN);
						dw8.WriteLine(" AcN=2ScrN(s2+ScrN)=2×{0,6:F1}×({1,4}+{2,6:F1})={3,9:F1}mm^2", scrN, JS2, scrN, ACN);
					}
					else if (JL <= AHEFSAB & JU > AHEFSAB & JR > AHEFSAB & JD > AHEFSAB) //2左边锚栓距边距C1小等1.5hef小于影响不受其它锚栓和构件边缘影响的混凝土楔破坏锥体投影面积的边距剪切断面均准基准值的0.5倍的侧向尺寸//
					{
						dw9.WriteLine("左边距$c_1\\le c_{cr,N}$,\\ 其余三边距均满足$c>c_{cr,N}$,\\ 据GB50367-2013式(16.3.5)精神为：\\\\[9pt]");
						ACN = (JL + ASxshef + scrN) * (JS2 + scrN);
						dw9.WriteLine("$A_{c,N}=(c_1+c_{cr,N}+s_{cr,N})(s_2+s_{cr,N})$\\\\[9pt]");
						dw9.WriteLine("$=({0,4}+{1,6:F1}+{2,6:F1})\\times({3,4}+{4,6:F1})={5,10:F0}mm^2$\\\\[9pt]", JL, ASxshef, scrN, JS2, scrN, ACN);
						dw8.WriteLine(" AcN=(c1+CcrN+ScrN)(s2+ScrN)=({0,4}+{1,6:F1}+{2,6:F1})×({3,4}+{4,6:F1})={5,9:F1}mm^2", JL, ASxshef, scrN, JS2, scrN, ACN);
					}
					else if (JL > AHEFSAB & JU > AHEFSAB & JR > AHEFSAB & JD <= AHEFSAB) //3下边锚栓距边距C2小等1.5hef-小于影响不受其它锚栓和构件边缘影响的混凝土楔破坏锥体投影面积的边距剪切断面均准基准值的0.5倍的侧向尺寸--大于锚栓破坏锥体投影面基准面//
					{
						dw9.WriteLine("下边距$c_2\\le c_{cr,N}$,\\ 其余三边距均满足$c>c_{cr,N}$,\\ 据GB50367-2013式(16.3.5)精神为：\\\\[9pt]");
						ACN = 2.0 * scrN * (JD + JS2 + ASxshef);
						dw9.WriteLine("$A_{{c,N}}=2s_{{cr,N}}(c2+s_2+c_{{cr,N}})=2\\times{0,6:F1}\\times({1,4}+{2,4}+{3,6:F1})={4,10:F0}mm^2$\\\\[9pt]", scrN, JD, JS2, ASxshef, ACN);
						dw8.WriteLine(" AcN=2ScrN(c2+s2+ScrN)=2×{0,6:F1}×({1,4}+{2,4}+{3,6:F1})={4,9:F1}mm^2", scrN, JD, JS2, ASxshef, ACN);
					}
					else if (JL <= AHEFSAB & JU > AHEFSAB & JR > AHEFSAB & JD <= AHEFSAB) //4左边锚栓距边距C1小等1.5hef-小于影响不受其它锚栓和构件边缘影响的混凝土楔破坏锥体投影面积的边距剪切断面均准基准值的0.5倍的侧向尺寸//
					{
						dw9.WriteLine("左边距、下边距$c\\le c_{cr,N}$,\\ 其余二边距均满足$c>c_{cr,N}$,\\ 据GB50367-2013式(16.3.5)精神为：\\\\[9pt]");
						ACN = (JL + ASxshef + scrN) * (JD + JS2 + ASxshef);
						dw9.WriteLine("$A_{c,N}=(c_1+c_{cr,N}+s_{cr,N})(c2+s_2+c_{cr,N})$\\\\[9pt]");
						dw9.WriteLine("$=({0,4}+{1,6:F1}+{2,6:F1})\\times({3,4}+{4,4}+{5,6:F1})={6,10:F0}mm^2$\\\\[9pt]",
							JL, ASxshef, scrN, JD, JS2, ASxshef, ACN);
						dw8.WriteLine(" AcN=(c1+CcrN+ScrN)(c2+s2+CcrN)=({0,4}+{1,6:F1}+{2,6:F1})×({3,4}+{4,4}+{5,6:F1})={6,9:F1}mm^2",
							JL, ASxshef, scrN, JD, JS2, ASxshef, ACN);
					}
				} //5
				else if (JS2 > (3 * IHEF))
				{
					dw9.WriteLine("四锚栓,\\ 水平锚栓间距$s_1>s_{cr,N}$,\\ 竖向锚栓间距$s_2>s_{cr,N}$\\\\[9pt]");
					if (JL > AHEFSAB & JU > AHEFSAB & JR > AHEFSAB & JD > AHEFSAB) //1 各边边距c，大于影响不受其它锚栓和构件边缘影响的混凝土楔破坏锥体投影面积的边距剪切断面均准基准值的0.5倍的侧向尺寸//
					{
						dw9.WriteLine("四边距均满足$c>c_{cr,N}$,\\ 据GB50367-2013式(16.3.5-1)为：\\\\[9pt]");
						// All four cones separate and clear of edges: 4×90000=360000 mm² for
						// hef=100.
						ACN = 4.0 * A0Cn;
						dw9.WriteLine("$A_{{c,N}}=4A^0_{{c,N}}=4\\times{0,9:F1}={1,10:F0}mm^2$\\\\[9pt]", A0Cn, ACN);
						dw8.WriteLine(" AcN=4ScrN^2=4×{0,6:F1}^2={1,9:F1}mm^2", scrN, ACN);
					}
					else if (JL <= AHEFSAB & JU > AHEFSAB & JR > AHEFSAB & JD > AHEFSAB) //2左边锚栓距边距C1小等1.5hef小于影响不受其它锚栓和构件边缘影响的混凝土楔破坏锥体投影面积的边距剪切断面均准基准值的0.5倍的侧向尺寸//
					{
						dw9.WriteLine("左边距$c_1\\le c_{cr,N}$,\\ 其余三边距均满足$c>c_{cr,N}$,\\ 据GB50367-2013式(16.3.5)精神为：\\\\[9pt]");
						ACN = (JL + ASxshef + scrN) * (2.0 * scrN);
						dw9.WriteLine("$A_{{c,N}}=(c_1+c_{{cr,N}}+s_{{cr,N}})2s_{{cr,N}}=({0,4}+{1,6:F1}+{2,6:F1})\\times2\\times{3,6:F1}={4,10:F0}mm^2$\\\\[9pt]", JL, ASxshef, scrN, scrN, ACN);
						dw8.WriteLine(" AcN=(c1+CcrN+ScrN)2ScrN=({0,4}+{1,6:F1}+{2,6:F1})×2×{3,6:F1}={4,9:F1}mm^2", JL, ASxshef, scrN, scrN, ACN);
					}
					else if (JL > AHEFSAB & JU > AHEFSAB & JR > AHEFSAB & JD <= AHEFSAB) //3下边锚栓距边距C2小等1.5hef-小于影响不受其它锚栓和构件边缘影响的混凝土楔破坏锥体投影面积的边距剪切断面均准基准值的0.5倍的侧向尺寸--大于锚栓破坏锥体投影面基准面//
					{
						dw9.WriteLine("下边距$c_2\\le c_{cr,N}$,\\ 其余三边距均满足$c>c_{cr,N}$,\\ 据GB50367-2013式(16.3.5)精神为：\\\\[9pt]");
						ACN = 2.0 * scrN * (JD + ASxshef + scrN);
						dw9.WriteLine("$A_{{c,N}}=2s_{{cr,N}}(c2+c_{{cr,N}}+s_{{cr,N}})=2\\times{0,6:F1}\\times({1,4}+{2,6:F1}+{3,6:F1})={4,10:F0}mm^2$\\\\[9pt]", scrN, JD, ASxshef, scrN, ACN);
						dw8.WriteLine(" AcN=2ScrN×(c2+CcrN+ScrN)=2×{0,6:F1}×({1,4}+{2,6:F1}+{3,6:F1})={4,9:F1}mm^2", scrN, JD, ASxshef, scrN, ACN);
					}
					else if (JL <= AHEFSAB & JU > AHEFSAB & JR > AHEFSAB & JD <= AHEFSAB) //4左边锚栓距边距C1小等1.5hef--小于影响不受其它锚栓和构件边缘影响的混凝土楔破坏锥体投影面积的边距剪切断面均准基准值的0.5倍的侧向尺寸//
					{
						dw9.WriteLine("左边距、下边距$c\\le c_{cr,N}$,\\ 其余二边距均满足$c>c_{cr,N}$,\\ 据GB50367-2013式(16.3.5-4)为：\\\\[9pt]");
						ACN = (JL + ASxshef + scrN) * (JD + ASxshef + scrN);
						dw9.WriteLine("$A_{c,N}=(c_1+c_{cr,N}+s_{cr,N})(c2+c_{cr,N}+s_{cr,N})$\\\\[9pt]");
						dw9.WriteLine("$=({0,4}+{1,6:F1}+{2,6:F1})\\times({3,4}+{4,6:F1}+{5,6:F1})={6,10:F0}mm^2$\\\\[9pt]", JL, ASxshef, scrN, JD, ASxshef, scrN, ACN);
						dw8.WriteLine(" AcN=(c1+CcrN+ScrN)×(c2+CcrN+ScrN)=(×{0,4}+{1,6:F1}+{2,6:F1})×({3,4}+{4,6:F1}+{5,6:F1})={6,9:F1}mm^2",
							JL, ASxshef, scrN, JD, ASxshef, scrN, ACN);
					} //5
				} //4
			} //1
		} //NMS=4截止//
		//结束ACN计算//
		dw8.Close(); dw9.Close();
}

	/// <summary>
	/// Maps the property grade to f_ud,t and f_ud,v in N/mm² and records them in both reports. Any
	/// other grade leaves both at 0 and writes nothing.
	/// </summary>
	public static void WRMDJ(double DJM, out double FUDT, out double FUDV) // 将锚栓强度等级计算为受拉和受剪强度//
	{
		using var fp9 = new System.IO.FileStream("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
		using var dw9 = new System.IO.StreamWriter(fp9,System.Text.Encoding.GetEncoding("GB2312"));
		using var fp8 = new System.IO.FileStream("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
		using var dw8 = new System.IO.StreamWriter(fp8);

		FUDT = 0.0; FUDV = 0.0;
		// The ±0.1 tolerance lets a grade stored as, say, 8.79999 still match 8.8.
		if (Math.Abs(DJM - 4.8) < 0.1)
			{
			FUDT = 250.0;
			FUDV = 150.0;
			dw8.WriteLine(" 碳钢及合金钢锚栓，性能等级：4.8，Fud,t=250, Fud,v=150 N/mm^2");
			dw9.WriteLine("碳钢及合金钢锚栓，性能等级：4.8,\\ $f_{ud,t}=250,\\ f_{ud,v}=150N/mm^2$\\\\[9pt]");
		}
			else if (Math.Abs(DJM - 5.8) < 0.1)
			{
			FUDT = 310.0;
			FUDV = 180.0;
			dw8.WriteLine(" 碳钢及合金钢锚栓，性能等级：5.8，Fud,t=310, Fud,v=180 N/mm^2");
			dw9.WriteLine("碳钢及合金钢锚栓，性能等级：5.8,\\ $f_{ud,t}=310,\\ f_{ud,v}=180N/mm^2$\\\\[9pt]");
		}
			else if (Math.Abs(DJM - 6.8) < 0.1)
			{
			FUDT = 370.0;
			FUDV = 220.0;
			dw8.WriteLine(" 碳钢及合金钢锚栓，性能等级：6.8，Fud,t=370, Fud,v=220 N/mm^2");
			dw9.WriteLine("碳钢及合金钢锚栓，性能等级：6.8,\\ $f_{ud,t}=370,\\ f_{ud,v}=220N/mm^2$\\\\[9pt]");
		}
			else if (Math.Abs(DJM - 8.8) < 0.1)
			{
			FUDT = 490.0;
			FUDV = 290.0;
			dw8.WriteLine(" 碳钢及合金钢锚栓，性能等级：8.8，Fud,t=490, Fud,v=290 N/mm^2");
			dw9.WriteLine("碳钢及合金钢锚栓，性能等级：8.8,\\ $f_{ud,t}=490,\\ f_{ud,v}=290N/mm^2$\\\\[9pt]");
		}
		//计算输出文件关闭
		dw8.Close();
		dw9.Close();
		}

	public static void WRMPP(int MPP, String MXH, out int KEYJIXIE, out int JDM, out int KFAIL)
	{
		KEYJIXIE = 0;
		JDM = 0;

		// ATEXTSTR and AMPDM are parallel: the index of the matching size string gives the
		// diameter, e.g. the fourth entry gives 12 mm. MXH must equal an entry exactly, spacing
		// included.
		String[] ATEXTSTR = {" M6", " M8", "M10", "M12", "M14", "M16", "M20", "M24", "M25", "M27", "M28", "M30", "M32"};

		Int32[] AMPDM = {6, 8, 10, 12, 14, 16, 20, 24, 25, 27, 28, 30, 32};
		Int32 I;
		String ATEXT;
		//计算输出文件打开
		using var fp9 = new System.IO.FileStream("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
		using var dw9 = new System.IO.StreamWriter(fp9, System.Text.Encoding.GetEncoding("GB2312"));
		using var fp8 = new System.IO.FileStream("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
		using var dw8 = new System.IO.StreamWriter(fp8);

		KFAIL = 0;
		I = 0;
		do
		{
			if (MXH == ATEXTSTR[I])
			{
				JDM = AMPDM[I];
				break;
			}
			I++;
		} while (I < 13);

		// On failure the error text replaces StaticParameter.TXT and the method returns with
		// KEYJIXIE and JDM still 0.
		if (I == 13)
		{
			KFAIL = 1;
			dw8.WriteLine(" WRMPP锚栓直径有误！");
			ATEXT = String.Format(" WRMPP锚栓直径有误！");
			StaticParameter.TXT = ATEXT;
			dw8.Close(); dw9.Close();
			return;
		}

		// MPP selects the anchor kind: 1, 3 and 5 are mechanical, 2 and 4 bonded; any other value
		// keeps KEYJIXIE at 0 and writes no line.
		if (MPP == 1)//HDA
		{
			KEYJIXIE = 1;
			dw8.WriteLine(" 重型自切底锚栓HDA, 机械锚栓");
			dw9.WriteLine(" 重型自切底锚栓HDA,\\ 机械锚栓\\\\[9pt]");
		}
		else if (MPP == 2)//HVA
		{
			KEYJIXIE = 0;
			dw8.WriteLine(" HVU配合HAS螺杆, 胶粘型锚栓");
			dw9.WriteLine(" HVU配合HAS螺杆,\\ 胶粘型锚栓\\\\[9pt]");
		}
		else if (MPP == 3)//FZA
		{
			KEYJIXIE = 1;
			dw8.WriteLine(" 模扩底锚栓FZA, 机械锚栓");
			dw9.WriteLine(" 模扩底锚栓FZA,\\ 机械锚栓\\\\[9pt]");
		}
		else if (MPP == 4)//FHB
		{
			KEYJIXIE = 0;
			dw8.WriteLine(" 柱锥式定型化学高强FHB, 胶粘型锚栓");
			dw9.WriteLine(" 柱锥式定型化学高强FHB,\\ 胶粘型锚栓\\\\[9pt]");
		}

		else if (MPP == 5)//FHII-S
		{
			KEYJIXIE = 1;
			dw8.WriteLine(" 后膨胀套筒锚栓FHII-S, 机械锚栓");
			dw9.WriteLine(" 后膨胀套筒锚栓FHII-S,\\ 机械锚栓\\\\[9pt]");
		}

		dw8.Close(); dw9.Close();
	}
}

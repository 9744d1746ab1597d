/*
 * Checks a concrete beam strengthened with a prestressed CFRP plate for crack width and midspan
 * deflection, and writes every step as LaTeX. The one static method takes section, material and
 * load inputs and looks up concrete and steel properties from helper classes. It then works out
 * section properties, prestress losses, effective prestress and edge stresses, each step using the
 * results of the step before. A cracking check decides whether crack width is computed and which
 * stiffness formula is used, and the deflection follows from that stiffness. Detailed derivations
 * are appended to temp9.tex, a short summary goes to text8.tex, and a one-line result is left in
 * StaticParameter.TXT.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
/// <summary>
///  SCSPFRP2 预应力CFRP板验算加固砼梁的挠度和裂缝宽度  
/// </summary>
namespace RalreLor
{
    /// <summary>
    /// 预应力CFRP板验算加固砼梁的挠度和裂缝宽度
    /// </summary>
    class Scspfrp2
    {
        /// <summary>
        /// 预应力CFRP板验算加固砼梁的挠度和裂缝宽度
        /// </summary>
        public static void SCSPFRP2(int KEYID, string NMGJ, int IA, int IAB, int IAA, int IB, int IH, int IBF, int IHF,
 int IC, int ICS, int ISS, int JSS, int KEY, int KDT, int KCF, int KZY,
 int LC, int LH0,
  double AS, double ASB, double AF,
 double DEQ, double PSI,
     
       double XMK, double XM1, double XM2)
        {
            // J1 is the cracking flag: 0 means uncracked and 1 means cracked. It selects the
            // stiffness formula and the final summary text.
            int XZ, J1;
            double FSIG, B, FSK, FTK;
            double FCD, ES, ESX;
            double EC, FSD, FTKSX;
            // WMAX needs a starting value under C# definite-assignment rules, because it is only
            // assigned inside the cracked branch and is read later.
            double BK, AA, DFZ, PHTE, WX, WMAX = 0;
            double MCR;
            string TXT;
            // FileMode.Create truncates text8.tex on every call, so the summary starts empty. This
            // writer uses StreamWriter's default UTF-8 encoding, while temp9.tex is written as
            // GB2312.
            FileStream dhh = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
            StreamWriter dhi = new StreamWriter(dhh);
            // XZ is set to 0 here and nothing later changes it, so the non-seismic line further
            // down is written on every call.
            XZ = 0;
            int IAA2 = IAA;
            // Only KEYID 519 writes the document header, stamped with today's year, month and day,
            // plus the summary title line.
            if (KEYID == 519)
            {
                string S8081;
                S8081 = "预应力碳纤维复合板(PFRP)加固梁裂缝和挠度计算";
                int Y = DateTime.Now.Year, M = DateTime.Now.Month, D = DateTime.Now.Day;
                Swritex.TEXHEAD2(Y, M, D, KEYID, NMGJ, S8081);
                dhi.WriteLine(" PFRP梁裂缝和挠度");
            }
            // Append mode keeps whatever temp9.tex already holds, so this report text follows it.
            System.IO.FileStream dhj = new System.IO.FileStream("temp9.tex",     // 要写入的文件;
                       System.IO.FileMode.Append,      // 可创建一个新文件或打开;
                       System.IO.FileAccess.Write);     // 文件的访问权限为:写;
            StreamWriter dhk = new StreamWriter(dhj, System.Text.Encoding.GetEncoding("GB2312"));
            dhk.WriteLine("四、输入信息\\\\");
            dhk.WriteLine("1、原构件信息\\\\");
            dhk.WriteLine("\\begin{tabbing}");
            dhk.WriteLine("\\hspace{{4em}}\\= 截面宽度：\\ $b={0,4}mm$\\\\", IB);
            dhk.WriteLine("\\>截面高度：  \\ $h={0,4}mm$\\\\", IH);
            dhk.WriteLine("\\>截面受压翼缘宽度：\\ $b'_f={0,4}mm$\\\\", IBF);
            dhk.WriteLine("\\>截面受压翼缘高度：\\ $h'_f={0,4}mm$\\\\", IHF);
            dhk.WriteLine("\\>受拉钢筋合力点至砼近边距离：\\ $a={0,3}mm$\\\\", IA);
            // The compression-steel cover is listed only when compression steel area exceeds 0.01
            // mm², meaning it is treated as present.
            if (ASB > 0.01)
            {
                dhk.WriteLine("\\>受压钢筋合力点至砼近边距离：\\ $a'={0,3}mm$\\\\", IAB);
            }
            dhk.WriteLine("\\>混凝土强度等级：\\ C{0,2}\\\\", ICS);
            // Steel grades above 300 are labelled HRB and all others HPB.
            if (ISS > 300)
            {
                dhk.WriteLine("\\>钢筋强度等级：  \\ HRB{0,3}\\\\", ISS);
            }
            else
                dhk.WriteLine("\\>钢筋强度等级：  \\ HPB{0,3}\\\\", ISS);

            dhk.WriteLine("\\>受拉钢筋截面积：\\ $A_s={0,7:F1}mm^2$\\\\", AS);

            dhk.WriteLine("\\>受压钢筋截面积：\\ $A'_s={0,7:F1}mm^2$\\\\", ASB);

            dhk.WriteLine("\\>梁计算长度：  \\ $l={0,6}mm$\\\\", LC);
            dhk.WriteLine("\\end{tabbing}");

            dhk.WriteLine("2、加固信息\\\\");
            dhk.WriteLine("\\begin{tabbing}");

            // Both writers are closed here, which flushes everything written so far to disk before
            // Scsb514.WRITEFP runs.
            dhk.Close();
            dhi.Close();
            // FTKSX is used below as the plate modulus E_f, and FSK as the plate strength f_f for
            // the control stress.
            Scsb514.WRITEFP(JSS, KZY,          //输入参数
                out FTKSX, out ESX, out FSIG, out FSK);    //输出参数

            // Both files are reopened in append mode, so later text goes after everything written
            // before the WRITEFP call.
            dhj = System.IO.File.Open("temp9.tex",     // 要写入的文件;
                       System.IO.FileMode.Append,      // 可创建一个新文件或打开;
                       System.IO.FileAccess.Write);     // 文件的访问权限为:写;

            dhk = new StreamWriter(dhj, System.Text.Encoding.GetEncoding("GB2312"));
            // The concrete grade number is passed as a double to the concrete property lookups.
            B = ICS;
            FCD = Rallaren0.GETFCD(B);
            EC = Rcmdefle.GETEC(B);

            FTK = Rallaren0.GETFTK(B);
            dhh = System.IO.File.Open("text8.tex",
        System.IO.FileMode.Append,      // 可创建一个新文件或打开;
           System.IO.FileAccess.Write);     // 文件的访问权限为:写;
            dhi = new StreamWriter(dhh);
            ES = Rallaren0.GETES(ISS);
            FSD = RcmTROS0.GETFSD(ISS);
            #region  原构件信息
            double A0, A1, RR, BBA, A2;
            double A3, HH0;

            double VSG;
            double TDEL, KDIAMT;
            int FF, FLL, DY;
            // FF equal to 1 selects the flat anchor; any other value is treated as the wave
            // anchor.
            FF = KEY;               //1平板锚 2波浪锚
            // These are short local aliases: A0=b, A1=h, RR=b'_f, BBA=h'_f, A2=a, A3=a'. HH0 is
            // the effective depth h0=h-a.
            A0 = IB; A1 = IH; RR = IBF; BBA = IHF; A2 = IA; 
            A3 = IAB; VSG = AS; HH0 = A1 - A2;
            TDEL = ASB; KDIAMT = AF; 
            FLL = LH0; DY = IAA;
            #endregion
            if (KZY == 1)
            {
                dhk.WriteLine("\\>构件类型: 重要构件\\\\");
            }
            else
            {
                dhk.WriteLine("\\>构件类型: 非重要构件\\\\");
            }

            dhk.WriteLine("\\>碳纤维板截面面积：\\ $A_f={0,7:F1}mm^2$\\\\", KDIAMT);


            dhk.WriteLine("\\>碳纤维板预应力张拉长度：  \\ $l_t={0,6}mm$\\\\", FLL);
            if (FF == 1)
            {
                dhk.WriteLine("\\>锚具类型: 平板锚具\\\\");
            }
            else
            {
                dhk.WriteLine("\\>锚具类型: 波形锚具\\\\");
            }

            dhk.WriteLine("\\>张拉端锚具变形和纤维带内缩值：\\ $a={0,4}mm$\\\\",
IAA2);

            dhk.WriteLine("\\>年平均最高（或最低）温度与预应力张拉锚固时的温差$\\Delta T={0,3}$度\\\\", KDT);

            // Moments stay in kN·m while being printed; each later calculation multiplies them by
            // 10^6 to get N·mm.
            dhi.WriteLine(" Fy={0,4:F0}MPa; Mk={1,9:F2},M_G1k={2,9:F2},M2={3,9:F2}kN·m",
                FSD, XMK, XM1, XM2);

            dhk.WriteLine("\\end{tabbing}");

            dhk.WriteLine("3、荷载和地震设防信息\\\\");

            dhk.WriteLine("\\begin{tabbing}");
            if (XZ == 0)
            {
                dhk.WriteLine("\\hspace{4em}\\= 非抗震设计\\\\");

                dhi.WriteLine(" 非抗震设计");

            }


            dhk.WriteLine("\\>跨中弯矩的标准组合值$ M_k={0,9:F2}kN\\bullet m$\\\\", XMK);

            dhk.WriteLine("\\>梁自重产生的跨中弯矩标准值$ M_{{G1k}}={0,9:F2}kN\\bullet m$\\\\", XM1);

            dhk.WriteLine("\\>超静定构件后张法产生的跨中次弯矩$ M_2={0,9:F2}kN\\bullet m$\\\\", XM2);

            dhk.WriteLine("\\end{tabbing}");

            dhi.WriteLine(" b={0,4}mm, h={1,5}mm, a={2,3}mm, a'={3,3}mm, As={4,12:F1}mm, A's={5,12:F1}mm^2",
             A0, A1, A2, A3, VSG, TDEL);

            dhk.WriteLine("五、计算系数\\\\");
            dhk.WriteLine("\\hspace{{2em}}1、原钢筋抗拉、抗压强度$f_y=f'_y={0,4:F0}N/mm^2$\\\\", FSD);

            dhk.WriteLine("\\hspace{{3.5em}}钢筋弹性模量$E_s={0,9:F0}N/mm^2$\\\\", ES);

            dhk.WriteLine("\\hspace{{2em}}2、原混凝土抗压强度$f_{{c}}={0,4:F1}N/mm^2$\\\\", FCD);
            dhk.WriteLine("六、计算\\\\");

            dhk.WriteLine("1、截面几何特性\\\\[7pt]");

            double AN, AGM1k, AMIT = 0, AGKK;
            // A flange width of zero means a rectangular section. Any other value uses the flanged
            // (T) formulas, which also set AMIT to the distance from the centroid to the bottom
            // edge.
            if (RR == 0)
            {
                // Example: b=200, h=500 gives A=100000 mm², I=2.083×10^9 mm⁴ and W=2I/h=8.33×10^6
                // mm³.
                AN = A0 * A1;
                dhk.WriteLine("$A_n=A_0=A=bh={0,4}\\times{1,4}={2,9:F0}mm^2$\\\\[7pt]", A0, A1, AN);

                AGM1k = A0 * Math.Pow(A1, 3) / 12;
                dhk.WriteLine("$I=bh^3/12={0,4}\\times{1,4}^3/12={2,9:F2}\\times10^9mm^4$\\\\[7pt]", A0, A1, AGM1k / 1000000000.0);

                double V01;
                // In a symmetric rectangle the bottom fibre is h/2 from the centroid, so W =
                // I/(h/2) = 2I/h.
                V01 = 2 * AGM1k / A1;
                AGKK = V01;
                dhk.WriteLine("受拉边缘抵抗矩：$W=2I/h=2\\times{0,9:F2}\\times10^9/{1,4}={2,9:F2}\\times10^6mm^3$\\\\[7pt]", AGM1k / 1000000000.0, A1, AGKK / 1000000.0);
            }
            else
            {
                // Example: b=200, h=500, b'_f=600, h'_f=100 gives A=140000 mm².
                // y_s=(25.0e6+2.0e6)/140000=192.9 mm, so y_d=307.1 mm.
                AN = A0 * A1 + (RR - A0) * BBA;
                dhk.WriteLine("$A_n=A_0=A=bh+(b'_f-b)h'_f={0,4}\\times{1,4}+({2,5}-{3,4})\\times{4,4}={5,9:F0}mm^2$\\\\[7pt]", A0, A1, RR, A0, BBA, AN);
                dhk.WriteLine("重心轴至截面上边缘距离$y_s$\\\\[7pt]");
                dhk.WriteLine("$y_s=\\frac{bh^2/2+(b'_f-b)(h'_f)^2/2}{A_n}$\\\\[9pt]");
                double V01;
                V01 = (A0 * Math.Pow(A1, 2) / 2 + (RR - A0) * Math.Pow(BBA, 2) / 2) / AN;
                dhk.WriteLine("$=\\frac{{{0,4}\\times{1,4}^2/2+({2,5}-{3,4})\\times({4,4})^2/2}}{{{5,9:F0} }}={6,9:F1}mm$\\\\[9pt]", A0, A1, RR, A0, BBA, AN, V01);
                AMIT = A1 - V01;

                dhk.WriteLine("重心轴至截面下边缘距离$y_d=h-y_s={0,9:F1}mm$\\\\[9pt]", AMIT);
                dhk.WriteLine("$I=bh^3/12+bh(h/2-y_s)^2+(b'_f-b)(h'_f)^3/12+(b'_f-b)h'_f(y_s-h'_f/2)^2$\\\\[9pt]");
                // The web and the flange overhang are each added as their own inertia plus area
                // times the squared offset from the centroid.
                AGM1k = A0 * Math.Pow(A1, 3) / 12 + A0 * A1 * Math.Pow(((A1 / 2) - V01), 2)
                    + (RR - A0) * Math.Pow(BBA, 3) / 12 + (RR - A0) * (BBA) * Math.Pow((V01 - BBA / 2), 2);
                dhk.WriteLine("$={0,4}\\times{1,4}^3/12+{2,4}\\times{3,4}\\times({4,4}/2-{5,9:F1})^2$\\\\[9pt]",
                     A0, A1, A0, A1, A1, V01);
                dhk.WriteLine("$+({0,4}-{1,4})\\times({2,4})^3/12+({3,4}-{4,4})\\times{5,4}\\times({6,9:F1}-{7,4}/2)^2$\\\\[9pt]",
                     RR, A0, BBA, RR, A0, BBA, V01, BBA);
                dhk.WriteLine("$={0,9:F2}\\times10^9mm^4$\\\\[7pt]", AGM1k / 1000000000.0);
                AGKK = AGM1k / AMIT;
                dhk.WriteLine("受拉边缘抵抗矩：$W=I/y_d={0,9:F2}\\times10^9/{1,9:F1}={2,9:F2}\\times10^6mm^3$\\\\[7pt]", AGM1k / 1000000000.0, AMIT, AGKK / 1000000.0);
            }
            dhk.WriteLine("2、控制应力和跨中截面预应力损失\\\\[9pt]");

            double AKGN, V1, V2, V0;
            // PSI here is the control-stress coefficient. The same parameter is overwritten later
            // as the crack-width strain coefficient.
            AKGN = PSI * FSK;
            dhk.WriteLine("控制应力$\\sigma_{{con}}=\\psi \\times f_f={0,4:F2}\\times{1,6:F0}={2,6:F0}MPa$\\\\[7pt]", PSI, FSK, AKGN);
            dhk.WriteLine("锚具变形和碳纤维复合板内缩引起的预应力损失\\\\[7pt]");
            // Flat anchors use the slip DY over the tensioned length FLL. The wave anchor uses a
            // slip of 1. Example: DY=2, FLL=10000, E_f=160000 gives 32 MPa. FLL must be nonzero;
            // with doubles, a zero gives infinity rather than an exception.
            if (FF == 1)
            {
                V1 = DY * FTKSX / FLL;
                dhk.WriteLine("$\\sigma_{{l1}}=\\frac{{a}}{{l}}E_f=\\frac{{{0,3}}}{{{1,6}}}\\times{2,9:F0}={3,7:F1}MPa$\\\\[9pt]",DY, FLL, FTKSX, V1);
                V0 = V1;
            }
            else
            {
                V1 = 1 * FTKSX / FLL;
                dhk.WriteLine("$\\sigma_{{l1}}=\\frac{{q}}{{l}}E_f=\\frac{{1}}{{{0,6}}}\\times{1,9:F0}={2,7:F1}MPa$\\\\[9pt]", FLL, FTKSX, V1);
                V0 = V1;
            }
            dhk.WriteLine("预应力碳纤维复合板和钢筋的配筋率\\\\[9pt]");
            double VV;
            // The plate area is converted to an equivalent steel area by E_f/E_s and added to the
            // tension steel before dividing by b·h0.
            VV = (KDIAMT * FTKSX / ES + VSG) / (A0 * HH0);
            dhk.WriteLine("$\\rho=\\frac{{A_fE_f/E_{{s0}}+A_{{s0}}}}{{bh_0}}=\\frac{{{0,7:F1}\\times{1,7:F0}/{2,8:F0}+{3,7:F1} }}{{{4,4}\\times{5,4}}}={6,7:F5}$\\\\[9pt]", KDIAMT, FTKSX, ES, VSG, A0, HH0, VV);
            dhk.WriteLine("第一批预应力损失$\\sigma_{{lI}}=\\sigma_{{l1}}={0,7:F1}MPa$\\\\[9pt]", V1);
            dhk.WriteLine("扣除第一批预应力损失后，碳纤维复合板的预应力为：\\\\[7pt]");
            double VPP1;
            // The first-stage force counts only the anchorage loss. It drives the concrete stress
            // used in the shrinkage and creep loss.
            VPP1 = KDIAMT * (AKGN - V0);
            dhk.WriteLine("$N_{{pI}}=A_f(\\sigma_{{con}}-\\sigma_{{lI}})={0,7:F1}\\times({1,6:F1}-{2,5:F1})={3,9:F0}N$\\\\[9pt]", KDIAMT, AKGN, V0, VPP1);

            // Relaxation loss is the fixed factor 0.022 times σ_con, as printed.
            V2 = 0.022 * AKGN;
            dhk.WriteLine("预应力碳纤维复合板的松弛损失$\\sigma_{{l2}}=r\\sigma_{{con}}=0.022\\times{0,7:F1}={1,7:F2}MPa$\\\\[9pt]", AKGN, V2);
            dhk.WriteLine("考虑梁自重后，预应力碳纤维复合板处的混凝土法向压应力为：\\\\[7pt]");
            double VV0;
            // Rectangular sections take the plate at h/2 below the centroid and flanged ones at
            // y_d. Self-weight moment XM1 offsets the prestress moment.
            if (RR == 0)
            {
                dhk.WriteLine("$\\sigma_{pcI}=\\frac{N_{pI}}{A_n}+\\frac{N_{pI}h/2-M_{G1k}}{W}$\\\\[9pt]");
                VV0 = VPP1 / (AN) + (0.5 * VPP1 * A1 - XM1 * 1000000) / (AGKK);
                dhk.WriteLine("$=\\frac{{{0,9:F0} }}{{{1,9:F0} }}+\\frac{{{2,9:F0}\\times{3,4}/2-{4,7:F2}\\times10^6}}{{{5,7:F2}\\times10^6}}={6,7:F2}N/mm^2$\\\\[9pt]", VPP1, AN, VPP1,
                    A1, XM1, AGKK / 1000000.0, VV0);
            }
            else
            {
                dhk.WriteLine("$\\sigma_{pcI}=\\frac{N_{pI}}{A_n}+\\frac{N_{pI}y_d-M_{G1k}}{W}$\\\\[9pt]");
                VV0 = VPP1 / (AN) + (VPP1 * AMIT - XM1 * 1000000) / (AGKK);
                dhk.WriteLine("$=\\frac{{{0,9:F0} }}{{{1,9:F0} }}+\\frac{{{2,9:F0}\\times{3,9:F1}-{4,7:F2}\\times10^6}}{{{5,7:F2}\\times10^6}}={6,7:F2}N/mm^2$\\\\[9pt]",
                 VPP1, AN, VPP1, AMIT, XM1, AGKK / 1000000.0, VV0);
            }
            // The concrete grade number ICS stands in for f_cu,k. Example: C30 allows σ_pcI up to
            // 15 MPa. The result is only reported and does not stop the calculation.
            if (VV0 <= 0.5 * ICS)
                dhk.WriteLine("$\\sigma_{pcI}\\leq 0.5f_{cuk}$,\\ 满足要求\\\\[5pt]");
            else
                dhk.WriteLine("$\\sigma_{pcI}> 0.5f_{cuk}$,\\ 不满足要求\\\\[5pt]");



            dhk.WriteLine("混凝土收缩和徐变引起的预应力损失$\\sigma_{l3}$\\\\[5pt]");

            dhk.WriteLine("$\\sigma_{l3}=\\frac{55+300\\sigma_{pcI}/f_{cuk}}{1+15\\rho}");

            // Example: σ_pcI=5, ICS=30, ρ=0.01 gives (55+50)/1.15 = 91.3 MPa.
            double VVV = (55 + 300 * VV0 / ICS) / (1 + 15 * VV);

            dhk.WriteLine("=\\frac{{55+300\\times{0,7:F2}/{1,3}}}{{1+15\\times{2,7:F4} }}={3,7:F2}N/mm^2$\\\\[9pt]", VV0, ICS, VV, VVV);

            dhk.WriteLine("由季节温差造成的预应力损失$\\sigma_{l4}$\\\\[5pt]");

            double VVI;
            // The temperature loss uses ΔT times 9×10^-6 times E_f. Example: ΔT=20, E_f=160000
            // gives 28.8 MPa.
            VVI = KDT * 9 * 0.000001 * FTKSX;
            dhk.WriteLine("$\\sigma_{{l4}}=\\Delta T \\mid \\alpha_f-\\alpha_c \\mid E_f={0,3}\\times9\\times10^{{-6}}\\times{1,9:F0}={2,7:F2}N/mm^2$\\\\[9pt]", KDT, FTKSX, VVI);


            dhk.WriteLine("跨中截面总预应力损失$\\sigma_{l}$\\\\[5pt]");

            dhk.WriteLine("$\\sigma_{{l}}=\\sigma_{{lI}}+\\sigma_{{l2}}+\\sigma_{{l3}}+\\sigma_{{l4}}={0,7:F2}+{1,7:F2}+{2,7:F2}+{3,7:F2}={4,7:F2}N/mm^2$\\\\[9pt]", V0, V2, VVV, VVI, V1 + V2 + VVV + VVI);

            double V10;
            // The total loss is recomputed here, separately from the sum printed on the line
            // above.
            V10 = V1 + V2 + VVV + VVI;

            // The total loss is never taken below 80 MPa, and the report notes when that floor
            // applies.
            if (V10 < 80.0)
            {
                V10 = 80.0;
                dhk.WriteLine("取$\\sigma_{l}=80.0N/mm^2$\\\\[9pt]");
            }
            dhk.WriteLine("混凝土有效预应力\\\\[5pt]");
            dhk.WriteLine("$N_p=(\\sigma_{con}-\\sigma_{l})A_f-\\sigma_{l3}A_{s0}$\\\\[9pt]");
            double V11;
            // The effective force subtracts the shrinkage and creep loss acting on the existing
            // tension steel area.
            V11 = (AKGN - V10) * KDIAMT - VVV * VSG;
            dhk.WriteLine("$=({0,7:F2}-{1,7:F2})\\times{2,7:F1}-{3,7:F2}\\times{4,7:F1}={5,11:F2}N$\\\\[9pt]", AKGN, V10,
                KDIAMT, VVV, VSG, V11);
            // A non-positive effective prestress ends the calculation with a message. The
            // eccentricity that divides by Np, the crack check and the deflection are all skipped.
            // The document is still closed at the end.
            if (V11 <= 0)
            {
                dhk.WriteLine("有效预应力不得小于0，需要增大纤维板面积\\\\[9pt]");
                dhi.WriteLine(" 有效预应力不得小于0，需要增大纤维板面积");
                TXT = string.Format("有效预应力不得小于0，需要增大纤维板面积");
            }
            else
            {
                double V40, V20;
                // y_sn is the tension steel distance from the centroid and y_pn is the plate
                // distance. The plate is taken at the bottom edge.
                if (RR == 0)
                {
                    dhk.WriteLine("纵筋至截面重心距离$y_{{sn}}=h/2-a_s={0,5}/2-{1,4}={2,9:F1}mm$\\\\[5pt]", A1, A2, A1 / 2 - A2);
                    dhk.WriteLine("碳纤维板带至截面重心距离$y_{{pn}}=h/2={0,9:F1}mm$\\\\[5pt]", A1 / 2);

                    V20 = A1 / 2 - A2;
                    V40 = A1 / 2;
                }
                else
                {
                    dhk.WriteLine("纵筋至截面重心距离$y_{{sn}}=y_d-a_s={0,9:F1}-{1,4}={2,9:F1}mm$\\\\[5pt]", AMIT, A2, AMIT - A2);
                    dhk.WriteLine("碳纤维板带至截面重心距离$y_{{pn}}=y_d={0,9:F1}mm$\\\\[5pt]", AMIT);

                    V20 = AMIT - A2;
                    V40 = AMIT;
                }
                dhk.WriteLine("预加拉力对截面重心的偏心距：\\\\[5pt]");
                dhk.WriteLine("$e_{pn}=\\frac{(\\sigma_{con}-\\sigma_{l})A_fy_{pn}-\\sigma_{l3}A_{s0}y_{sn}}{N_p}$\\\\[9pt]");
                double V31;
                // The eccentricity is the moment of the plate force minus the moment of the steel
                // loss force, divided by Np.
                V31 = ((AKGN - V10) * KDIAMT * V40 - VVV * VSG * V20) / V11;
                dhk.WriteLine("$=\\frac{{({0,7:F2}-{1,7:F2})\\times{2,7:F1}\\times{3,7:F1}-{4,7:F2}\\times{5,7:F1}\\times{6,8:F1} }}{{{7,11:F2} }}={8,7:F1}mm$\\\\[9pt]", AKGN, V10,
                KDIAMT, V40, VVV, VSG, V20, V11, V31);
                //截面受拉边缘处混凝土预压应力

                dhk.WriteLine("截面受拉边缘处混凝土法向预压应力为：\\\\[5pt]");
                double AKG1;
                // σ_pc combines axial compression with the bending effect of the eccentric force
                // at the tension edge.
                AKG1 = V11 / AN + (V11 * V31) / (AGKK);
                dhk.WriteLine("$\\sigma_{{pc}}=\\frac{{N_p}}{{A_n}}+\\frac{{N_pe_{{pn}}}}{{W}}=\\frac{{{0,9:F2} }}{{{1,9:F0} }}+\\frac{{{2,9:F2}\\times({3,9:F1})}}{{{4,7:F2}\\times10^6}}={5,7:F2}N/mm^2$\\\\[9pt]",
                 V11, AN, V11, V31, AGKK / 1000000.0, AKG1);
                dhk.WriteLine("3、裂缝宽度验算\\\\[5pt]");
                dhk.WriteLine("荷载标准组合下受弯构件纵向受拉钢筋的等效应力\\\\[5pt]");
                double AKG2;
                // XMK is converted to N·mm and divided by the bottom-edge modulus to get the edge
                // tensile stress under characteristic load.
                AKG2 = XMK * 1000000 / (AGKK);
                dhk.WriteLine("$\\sigma_{{ck}}=\\frac{{M_k}}{{W}}=\\frac{{{0,9:F2}\\times10^6}}{{{1,7:F2}\\times10^6}}={2,7:F2}N/mm^2$\\\\[9pt]", XMK, (AGKK / 1000000.0), AKG2);
                // The beam counts as uncracked when net edge tension does not exceed f_tk. In that
                // case crack width is not computed and WMAX stays 0.
                if (AKG2 - AKG1 <= FTK)
                {
                    dhk.WriteLine("$\\sigma_{{ck}}-\\sigma_{{pc}}={0,7:F2}-({1,7:F2})={2,7:F2}\\leq f_{{tk}}={3,5:F2}N/mm^2$\\\\[9pt]", AKG2, AKG1, AKG2 - AKG1, FTK);
                    dhk.WriteLine("梁不开裂\\\\[5pt]");
                    J1 = 0;

                }
                else
                {
                    J1 = 1;
                    dhk.WriteLine("$\\sigma_{{ck}}-\\sigma_{{pc}}={0,7:F2}-({1,7:F2})={2,7:F2}> f_{{tk}}={3,5:F2}N/mm^2$\\\\[9pt]", AKG2, AKG1, AKG2 - AKG1, FTK);
                    dhk.WriteLine("梁开裂，以下计算裂缝宽度\\\\[5pt]");

                    double AJJ, AK;

                    // e_p measures from the tension steel rather than the centroid, because the
                    // crack formulas work about the steel level.
                    AJJ = (V31 - V20);
                    dhk.WriteLine("$e_p=e_{{pn}}-y_{{sn}}={0,7:F1}-{1,7:F1}={2,7:F1}mm$\\\\[5pt]", V31, V20, AJJ);
                    // The secondary moment XM2 is added to XMK before dividing by Np. A small Np
                    // therefore gives a large e.
                    AK = AJJ + (XMK + XM2) * 1000000 / V11;
                    dhk.WriteLine("$e=e_p+\\frac{{M_k+M_2}}{{N_{{p}}}}={0,7:F1}+\\frac{{({1,7:F2}+{2,7:F2})\\times10^6}}{{{3,11:F2} }}={4,11:F1}mm$\\\\[9pt]", AJJ, XMK, XM2, V11, AK);

                    // γ'_f is zero for rectangles, so the rectangular z formula drops the (1-γ'_f)
                    // factor.
                    if (RR == 0)
                    {
                        BK = 0.0;
                        
                        dhi.WriteLine(" 矩形截面γ'f=0");

                        dhk.WriteLine("矩形截面$\\gamma'_f=0$\\\\[9pt]");

                        dhk.WriteLine("据GB50367-2013式(11.2.8-6)\\\\[5pt]");

                        AA = (0.87 - 0.12 * Math.Pow(((A1 - A2) / AK), 2)) * (A1 - A2);
                        dhk.WriteLine("$z=[0.87-0.12(1-\\gamma'_f)(\\frac{{h_0}}{{e}})^2]h_0=[0.87-0.12(\\frac{{{0,4}}}{{{1,11:F1} }})^2]\\times{2,4}={3,7:F1}mm$\\\\[9pt]", A1 - A2, AK, A1 - A2, AA);
                    }
                    else
                    {
                        BK = (BBA * (RR - A0)) / (A0 * HH0);
                        dhi.WriteLine(" 有受压翼缘截面γ'f={0,7:F3}", BK);
                        dhk.WriteLine("$\\gamma'_f=\\frac{{h'_f(b'_f-b)}}{{bh_0}}=\\frac{{{0,4}\\times({1,4}-{2,4})}}{{{3,4}\\times{4,6:F1} }}={5,5:F3}$\\\\[9pt]"
                            , BBA, RR, A0, A0, HH0, BK);
                        dhk.WriteLine("据GB50367-2013式(11.2.8-6)\\\\[5pt]");
                        dhk.WriteLine("$z=[0.87-0.12(1-\\gamma'_f)(\\frac{h_0}{e})^2]h_0$\\\\[9pt]");
                        // z is the lever arm: 0.87h0, reduced as h0/e grows and scaled by
                        // (1-γ'_f).
                        AA = (0.87 - 0.12 * (1 - BK) * Math.Pow((A1 - A2) / AK, 2)) * (A1 - A2);
                        dhk.WriteLine("$=[0.87-0.12\\times(1-{0,7:F3})\\times(\\frac{{{1,4}}}{{{2,11:F1} }})^2]\\times{3,4}={4,7:F1}mm$\\\\[9pt]",
                            BK, A1 - A2, AK, A1 - A2, AA);
                    }
                    dhk.WriteLine("据GB50367-2013式(11.2.8-5)\\\\[5pt]");
                    // VV0 is reused here to hold the steel stress σ_sk. Its earlier meaning, the
                    // first-stage concrete stress, is no longer needed.
                    VV0 = ((XMK + XM2) * (1000000) - V11 * (AA - AJJ)) / ((KDIAMT * FTKSX / ES + VSG) * AA);
                    dhk.WriteLine("$\\sigma_{sk}=\\frac{M_k+M_2-N_{p0}(z-e_p)}{(A_fE_f/E_s+A_s)z}$\\\\[9pt]");
                    dhk.WriteLine("$=\\frac{{({0,7:F2}+{1,7:F2})\\times10^6-({2,9:F2})\\times[{3,7:F1}-({4,7:F1})]}}{{({5,7:F1}\\times{6,9:F0}/{7,9:F0}+{8,7:F1})\\times{9,7:F1} }}={10,7:F1}N/mm^2$\\\\[9pt]",
                     XMK, XM2, V11, AA, AJJ, KDIAMT, FTKSX, ES, VSG, AA, VV0);

                    dhk.WriteLine("据GB50367-2013式(11.2.8-4)\\\\[5pt]");
                    // The effective tension area is half the gross rectangle b·h, even for flanged
                    // sections.
                    PHTE = (KDIAMT * FTKSX / ES + VSG) / (0.5 * A0 * A1);
                    dhk.WriteLine("$\\rho_{{te}}=\\frac{{A_s+A_fE_f/E_s}}{{A_{{te}}}}=\\frac{{{0,7:F1}+{1,7:F1}\\times{2,9:F0}/{3,9:F0} }}{{0.5\\times{4,4}\\times{5,4}}}={6,7:F4}$\\\\[9pt]", VSG, KDIAMT, FTKSX, ES, A0, A1, PHTE);
                    dhi.WriteLine(" ρte=(As+Af×Ef/Es)/(0.5b×h)=({0,7:F1}+{1,7:F1}×{2,9:F0}/{3,9:F0})/(0.5×{4,4}×{5,4})={6,7:F4}",
                        VSG, KDIAMT, FTKSX, ES, A0, A1, PHTE);
                    // ρ_te has a lower limit of 0.01, so a lightly reinforced beam uses 0.01
                    // instead of its actual ratio.
                    if (PHTE < 0.01)
                    {
                        dhk.WriteLine("$\\rho_{te}<0.01$,\\ 取$\\rho_{te}=0.01$\\\\[5pt]");
                        PHTE = 0.01;
                        dhi.WriteLine(" ρte<0.01, 取 ρte=0.01");
                    }
                    dhk.WriteLine("据GB50367-2013式(11.2.8-2)\\\\[5pt]");
                    // KCF 0 computes ψ and clamps it to [0.2, 1.0]. KCF 1, repeated loading, fixes
                    // ψ at 1.0. Other values leave PSI as the control-stress coefficient passed
                    // in.
                    if (KCF == 0)
                    {
                        PSI = 1.1 - 0.65 * FTK / (PHTE * VV0);
                        dhk.WriteLine("$\\psi=1.1-0.65\\frac{{f_{{tk}}}}{{\\rho_{{te}}\\sigma_{{sk}}}}=1.1-0.65\\times\\frac{{{0,4:F2} }}{{{1,6:F4}\\times{2,5:F1} }}={3,9:F4}$\\\\[9pt]",
                         FTK, PHTE, VV0, PSI);
                        dhi.WriteLine(" ψ=1.1-0.65Ftk/(ρte×σsk)=1.1-0.65×{0,4:F2}/({1,6:F4}×{2,5:F1})={3,6:F4}",
                             FTK, PHTE, VV0, PSI);
                        if (PSI < 0.2)
                        {
                            dhk.WriteLine("$\\psi<0.2$,\\ 取$\\psi=0.2$\\\\[9pt]");
                            PSI = 0.2;
                            dhi.WriteLine(" ψ<0.2, 取 ψ=0.2");
                        }
                        else if (PSI > 1.0)
                        {
                            dhk.WriteLine("$\\psi>1.0$,\\ 取$\\psi=1.0$\\\\[9pt]");
                            PSI = 1.0;
                            dhi.WriteLine(" ψ>1.0, 取 ψ=1.0");
                        }
                    }
                    else if (KCF == 1)
                    {
                        PSI = 1.0;
                        dhk.WriteLine("直接承受重复荷载,\\ 取$\\psi=1.0$\\\\[9pt]");
                        dhi.WriteLine(" 直接承受重复荷载, 取 ψ=1.0");
                    }

                    dhk.WriteLine("据GB50367-2013式(11.2.8-1)\\\\[5pt]");
                    dhk.WriteLine("$w_{max}=1.9\\psi\\frac{\\sigma_s}{E_s}(1.9c_s+0.08\\frac{d_{eq}}{\\rho_{te}})$\\\\[9pt]");
                    // IC is the cover c_s in mm and DEQ is the equivalent bar diameter. The result
                    // is in mm because σ_sk/E_s is a strain.
                    WMAX = (1.9 * PSI) * (VV0) * ((1.9 * IC + 0.08 * (DEQ / PHTE)) / ES);

                    dhk.WriteLine("\\indent$=1.9\\times{0,5:F3}\\times\\frac{{{1,9:F1} }}{{{2,9:F0} }}(1.9\\times{3,2}+\\frac{{0.08\\times{4,5:F1} }}{{{5,6:F4} }})={6,9:F4}mm$\\\\[9pt]",
                     PSI, VV0, ES, IC, DEQ, PHTE, WMAX);
                    dhi.WriteLine(" Mk={0,7:F2}kN·m;Wmax=1.9ψσsq(1.9Cs+0.08d_eq/ρte)/Es={1,9:F4}mm", XMK, WMAX);
                }
                dhk.WriteLine("4、挠度验算\\\\[5pt]");
                dhk.WriteLine("据GB50010-2010式(7.2.4)\\\\[5pt]");
                double AAC1, V50;

                // The plasticity factor uses 1.55 for rectangular sections and 1.5 for flanged
                // ones, scaled by (0.7+120/h).
                if (RR == 0)
                {
                    V50 = (0.7 + 120.0 / A1) * 1.55;
                    dhk.WriteLine("$\\gamma=(0.7+\\frac{{120}}{{h}})\\gamma_m=(0.7+\\frac{{120}}{{{0,4}}})\\times1.55={1,5:F2}$\\\\[9pt]", A1, V50);

                }
                else
                {
                    V50 = (0.7 + 120.0 / A1) * 1.5;

                    dhk.WriteLine("$\\gamma=(0.7+\\frac{{120}}{{h}})\\gamma_m=(0.7+\\frac{{120}}{{{0,4}}})\\times1.50={1,5:F2}$\\\\[9pt]", A1, V50);
                }

                dhk.WriteLine("据GB50367-2013式(11.2.9-5)\\\\[5pt]");

                // The cracking moment uses the prestress σ_pc and the plastic tensile capacity
                // γ·f_tk, both acting on W.
                AAC1 = (AKG1 + (V50 * FTK)) * AGKK;
                dhk.WriteLine("$M_{{cr}}=(\\sigma_{{pc}}+\\gamma f_{{tk}})W_0=({0,5:F2}+{1,5:F2}\\times{2,4:F2})\\times{3,9:F2}\\times10^6={4,12:F3}\\times10^6N\\bullet mm$\\\\[9pt]",
                AKG1, V50, FTK, AGKK / 1000000.0, AAC1 / 1000000.0);
                // The reinforcement ratio is recomputed with the same expression as before. The
                // printout lists h-a for the depth.
                VV = (KDIAMT * FTKSX / ES + VSG) / (A0 * HH0);
                dhk.WriteLine("$\\bar \\rho=\\frac{{A_s+A_fE_f/E_s}}{{bh_0}}=\\frac{{{0,7:F1}+{1,7:F1}\\times{2,9:F0}/{3,9:F0} }}{{{4,4}\\times{5,4}}}={6,7:F4}$\\\\[9pt]",
                VSG, KDIAMT, FTKSX, ES, A0, A1 - A2, VV);

                // MCR holds the modular ratio α_E = E_s/E_c, not a moment.
                MCR = ES / EC;

                dhk.WriteLine("$\\alpha_E=E_s/E_c={0,9:F0}/{1,9:F0}={2,7:F2}$\\\\[5pt]", ES, EC, MCR);

                dhk.WriteLine("据GB50367-2013式(11.2.9-4)\\\\[5pt]");

                dhk.WriteLine("$w=(1.0+\\frac{0.21}{\\alpha_E\\bar \\rho})(1.0+0.45\\gamma_f)-0.7$\\\\[9pt]");
                // The γ_f term is taken as zero here, so the (1+0.45γ_f) factor is 1.0 for both
                // section types.
                WX = (1.0 + 0.21 / ((MCR) * VV)) * (1.0) - 0.7;
                dhk.WriteLine("$=(1.0+\\frac{{0.21}}{{{0,5:F2}\\times{1,7:F4} }})(1.0+0.45\\times0)-0.7={2,7:F3}$\\\\[9pt]", MCR, VV, WX);
                // κ_cr = M_cr/M_k. A zero XMK gives infinity or NaN here.
                DFZ = AAC1 / (1000000 * XMK);

                dhk.WriteLine("$\\kappa_{{cr}}=\\frac{{M_{{cr}}}}{{M_k}}=\\frac{{{0,7:F2}\\times10^6}}{{{1,7:F2}\\times10^6}}={2,7:F3}$\\\\[9pt]",
                AAC1 / 1000000, XMK, DFZ);
                dhk.WriteLine("抗弯刚度\\\\[5pt]");
                dhk.WriteLine("据GB50367-2013式(11.2.9-2)\\\\[5pt]");
                double ABC1;

                // Uncracked beams use 0.85·E_c·I. Cracked beams divide this by κ_cr+(1-κ_cr)·ω,
                // which reduces the stiffness.
                if (J1 == 0)
                {

                    ABC1 = 0.85 * EC * AGM1k;

                    dhk.WriteLine("$B_s=0.85E_cI_0=0.85\\times{0,9:F0}\\times{1,5:F2}\\times10^9={2,6:F2}\\times10^{{12}}N\\bullet mm^2$\\\\[9pt]",
                        EC, AGM1k / 1000000000.0, ABC1 / 1000000000000.0);
                }
                else
                {
                    ABC1 = 0.85 * EC * AGM1k / (DFZ + (1 - DFZ) * WX);

                    dhk.WriteLine("$B_s=\\frac{{0.85E_cI_0}}{{\\kappa_{{cr}}+(1-\\kappa_{{cr}})w}}=\\frac{{0.85\\times{0,9:F0}\\times{1,9:F2}\\times10^9}}{{{2,7:F3}+(1-{3,7:F3})\\times{4,7:F3} }}={5,6:F2}\\times10^{{12}}N\\bullet mm^2$\\\\[9pt]",
                        EC, AGM1k / 1000000000.0, DFZ, DFZ, WX, ABC1 / 1000000000000.0);
                }
                dhk.WriteLine("加固后此简支梁在均布荷载作用下的挠度为：\\\\[5pt]");
                double AZF1, AKKK;

                // Example: M_k=100 kN·m, l=6000 mm, B_s=2×10^13 N·mm² gives
                // f=5·1e8·3.6e7/(48·2e13)=18.75 mm.
                AZF1 = (5.0 * XMK * (1000000) * Math.Pow(LC, 2)) / (48 * ABC1);

                // AKKK is the span-to-deflection ratio. The example above gives l/320.
                AKKK = LC / AZF1;

                dhk.WriteLine("$f=\\frac{{5M_kl^2}}{{48B_s}}=\\frac{{5\\times{0,7:F2}\\times10^6\\times{1,6}^2}}{{48\\times{2,7:F3}\\times10^{{12}}}}={3,9:F3}mm=l/{4,9:F1}$\\\\[9pt]", XMK, LC, ABC1 / 1000000000000.0, AZF1, AKKK);

                dhi.WriteLine(" 加固后简支梁挠度f=5Mk×Lo×Lo/(48Bs)={0,9:F3}mm=Lo/{1,9:F1}", AZF1, AKKK);

                // The summary reports the crack width only when the beam cracked. Otherwise it
                // states that the beam does not crack.
                if (J1 == 0)
                {
                    dhi.WriteLine(" 梁不开裂,简支梁跨中挠度f={0,6:F2}mm", AZF1);
                    TXT = string.Format("梁不开裂,简支梁跨中挠度f={0,6:F2}mm", AZF1);
                }
                else
                {
                    dhi.WriteLine(" 梁裂缝Wmax={0,8:F3}mm,简支梁挠度f={1,6:F2}mm", WMAX, AZF1);
                    TXT = string.Format("梁裂缝Wmax={0,8:F3}mm,简支梁挠度f={1,6:F2}mm", WMAX, AZF1);
                }
            }
            // The result text is published through the static StaticParameter.TXT, where the
            // latest call's message replaces the previous one.
            StaticParameter.TXT = TXT;
            // The closing \end{document} is appended even when the calculation stopped at the
            // non-positive prestress check.
            dhk.WriteLine("\\end{document}");
            dhi.Close();
            dhk.Close();
        }
    }

}

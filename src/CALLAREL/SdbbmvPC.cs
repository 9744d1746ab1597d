/*
 * Checks the shear capacity of a concrete beam strengthened with external prestressed tendons, and
 * writes the working twice: as plain lines to text8.tex and as LaTeX appended to temp9.tex in
 * GB2312. The capacity Vu is the sum of three parts: concrete plus stirrups (Vcs), ordinary bent
 * bars (Vsb) and the external tendon's bent run (Vpe). Vu is compared with γ0·Vd, and γ0·Vd is
 * also compared with a section-size limit. The one-line verdict is left in StaticParameter.TXT for
 * the caller.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using RalreLor;

namespace CALLAREL
{
  class SdbbmvPC
  {
    public static void SDBBMVPC(String NMGJ, Int32 IA, Int32 IB, Int32 IH, Int32 LH1, Int32 IC0, Int32 IS0, Int32 ISS, Int32 ISV, Int32 IT,
   Int32 ITHE, Int32 KPC, Int32 L1, Int32 MSGPU, Double AP, Double AS, Double ASB, Double ASV, Double ALF, Double ALF2, Double GAM0, Double VD1)
    {
          // L1=水平撑杆长度用于计算加固预应力筋弯起角度
      Double HD0, CT, VB, A, VP, fa;
      Double i, m, n, s, x, @as, a;
      string TXTE = "";

      // Effective depth h0 is the section height minus the distance from the tension steel
      // centroid to the concrete edge, e.g. 500 − 40 = 460 mm.
      HD0 = IH - IA;

      String rec = "text8.tex";
      FileStream texfac = null;
      StreamWriter w50 = null;
      // FileMode.Create empties text8.tex on each call, so it holds only this run's summary.
      texfac = new FileStream(rec, FileMode.Create, FileAccess.Write);
      w50 = new StreamWriter(texfac);

      w50.WriteLine(" b={0,4}; h0={1,6:F1} mm", IB, HD0);

      i = IC0;
      //                                               rem 混凝土抗压设计值$FCD = N / mm^2 $
      m = Rallaren0.GETFCD(i);

        // The design strength looked up for the stirrup grade ISS becomes fsv in the Vcs formula.
        @as = RcmTROS0.GETFSD(ISS);
        // The design strength for the longitudinal grade IS0 is used as fsb for the bent bars in
        // the Vsb formula.
        @x = RcmTROS0.GETFSD(IS0);

        w50.WriteLine(" 原有砼C{0,2}; 箍筋Fyv0={1,6:F0}MPa", IC0, @as);

        String weishui = "体外预应力筋加固梁斜截面受剪承载力复核";
        Swritex.TEXHEADD(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, StaticParameter.KEYID, StaticParameter.NMGJ, weishui);

        Sdbfigtex.TEXFIG105(402, IB, IH, IB, IH, IT, 0, ASB);

        // temp9.tex is opened in Append mode only after the header and figure calls above, so the
        // inputs and calculation follow whatever those calls left in the file.
        FileStream TeXclass = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
        StreamWriter bw = new StreamWriter(TeXclass, Encoding.GetEncoding("GB2312"));

        bw.WriteLine("四、输入信息\\\\");
        bw.WriteLine("1、原构件信息\\\\");
        bw.WriteLine("\\begin{tabbing}");
        bw.WriteLine("\\hspace{{4em}}\\=\\ 截面宽度：\\ $b={0,4}mm$\\\\", IB);
        bw.WriteLine("\\>截面高度： \\ $h={0,4}mm$\\\\", IH);
        bw.WriteLine("\\>T、或工字形截面受压翼缘高度：  \\ $h'_f={0,4}mm$\\\\", IT);
        bw.WriteLine("\\>混凝土强度等级：\\ C{0,2}\\\\", IC0);
        // Grades up to 300 are labelled R and higher ones HRB; the number is printed unchanged in
        // both cases.
        if (IS0 <= 300)
        { bw.WriteLine("\\>原纵筋强度等级：  \\ R{0,3}\\\\", IS0); }
        else
        { bw.WriteLine("\\>原纵筋强度等级：  \\ HRB{0,3}\\\\", IS0); }
        if (ISS <= 300)
        { bw.WriteLine("\\>原箍筋强度等级：  \\ R{0,3}\\\\", ISS); }
        else
        { bw.WriteLine("\\>原箍筋强度等级：  \\ HRB{0,3}\\\\", ISS); }
        bw.WriteLine("\\>受拉纵筋合力点至砼近边距离：\\ $a_{{s}}={0,3}mm$\\\\", IA);
        bw.WriteLine("\\>弯起钢筋截面面积：\\ $A_{{sb}}={0,7:F1}mm^2$\\\\", ASB);
        bw.WriteLine("\\>弯起钢筋弯起角度：\\ $\\theta_{{s}}={0,5}^\\circ$\\\\", ITHE);
        bw.WriteLine("\\end{tabbing}");

        bw.WriteLine("2、加固信息\\\\");
        bw.WriteLine("\\begin{tabbing}");
        bw.WriteLine("\\hspace{{4em}}\\=\\ 体外预应力筋的极限应力：\\ $\\sigma_{{pu}}={0,4}MPa$\\\\", MSGPU);
        bw.WriteLine("\\>加固后截面高度：\\ $h_{{2}}={0,4}mm$\\\\", IH);
        bw.WriteLine("\\end{tabbing}");
        bw.WriteLine("3、荷载和地震设防信息\\\\");
        bw.WriteLine("\\begin{tabbing}");
        bw.WriteLine("\\hspace{4em}\\=\\ 非抗震设计\\\\");
        w50.WriteLine(" 非抗震设计");
        bw.WriteLine("\\>桥梁结构的重要性系数： \\ $\\gamma_{{0}}={0,8:F1}$\\\\", GAM0);
        w50.WriteLine(" 桥梁结构的重要性系数γ0={0,4:F1},非抗震设计", GAM0);
        bw.WriteLine("\\>构件验算截面的剪力组合设计值： \\ $V_{{d}}={0,8:F1}kN$\\\\", VD1);
        bw.WriteLine("\\end{tabbing}");

        bw.WriteLine("五、计算系数\\\\");
        bw.WriteLine("\\hspace{{2em}}1、异号弯矩影响系数$\\alpha_1={0,4:F1}$\\\\", ALF);
        bw.WriteLine("\\hspace{{2em}}2、预应力提高系数$\\alpha_2={0,4:F2}$\\\\", ALF2);
        // The flange factor α3 is 1.1 when a compression flange height IT greater than 1 is given,
        // and 1.0 otherwise.
        a = 1;
        if (IT > 1) a = 1.1;
        bw.WriteLine("\\hspace{{2em}}3、受压翼缘的影响系数$\\alpha_3={0,4:F1}$\\\\", a);
        bw.WriteLine("六、计算\\\\");

        n = RcmTROS0.GETFSD(IS0);
        s = RcmTROS0.GETFSD(ISS);

        bw.WriteLine("1、受剪承载力复核\\\\[9pt]");
        // The reinforcement percentage P is 100·As/(b·h0), e.g. 100×1000/(200×460) ≈ 1.087.
        A = 100 * AS / (IB * HD0);
        w50.WriteLine(" P=100ρ=100×As/(b1×h0)=100×{0,8:F1}/({1,4}×{2,7:F1})={3,7:F3}", AS, IB, HD0, A);
        bw.WriteLine("$P=100\\rho =100\\times A_{{s}}/(b_1\\times h_{{0}})=100\\times{0,8:F1}/({1,4}\\times{2,7:F1})={3,7:F3}$\\\\[9pt]", AS, IB, HD0, A);
        // P is capped at 2.5, e.g. As = 3000 gives 3.26, which is reduced to 2.5 before Vcs uses
        // it.
        if (A > 2.5)
        {
          w50.WriteLine(" P>2.5, 取P=2.5");
          bw.WriteLine("$P>2.5$,\\ 取$P=2.5$\\\\[9pt]");
          A = 2.5;
        }
        // The stirrup ratio ρsv is Asv/(sv·b); ISV·IB is an integer product, and a zero spacing or
        // width makes this double division infinite or NaN.
        fa = ASV / (ISV * IB);
        w50.WriteLine(" ρsv=Asv/(s_v×b)={0,8:F1}/({1,4}×{2,4})={3,7:F5}", ASV, ISV, IB, fa);
        bw.WriteLine("$\\rho_{{sv}}=A_{{sv}}/(s_{{v}}\\times b)={0,8:F1}/({1,4}\\times{2,4})={3,7:F5}$\\\\[9pt]", ASV, ISV, IB, fa);

        bw.WriteLine("由CJJ/T239-2016式(8.2.11-2),\\ 混凝土和箍筋的受剪承载力\\\\[5pt]");
        Double VCS;

        // The factor 0.001 turns N into kN, and the concrete term uses √fcu,k from the grade
        // number IC0 directly, e.g. √30 ≈ 5.477.
        VCS = 0.45 * ALF * ALF2 * a * 0.001 * IB * HD0 * Math.Sqrt((2 + 0.6 * A) * Math.Sqrt(IC0) * fa * @as);
        bw.WriteLine("$V_{cs}=0.45\\times10^{-3}\\alpha_1\\alpha_2\\alpha_3b_1h_{0}\\sqrt{(2+0.6P)\\sqrt{f_{cu,k}}\\rho_{sv}f_{sv}}$\\\\[9pt]");
        bw.WriteLine("\\begin{small}");
        bw.WriteLine("$=0.45\\times10^{{-3}}\\times{0,4:F1}\\times{1,5:F2}\\times{2,4:F1}\\times{3,4}\\times{4,7:F1}\\times\\sqrt{{(2+0.6\\times{5,6:F3})\\sqrt{{{6,3}}}\\times{7,8:F5}\\times{8,5:F0} }}$\\\\[9pt]", ALF, ALF2, a, IB, HD0, A, IC0, fa, @as);
        bw.WriteLine("\\end{small}");
        bw.WriteLine("$={0,8:F1}kN$\\\\[9pt]", VCS);
        w50.WriteLine(" Vcs=0.00045×α1×α2×α3×b1×h01√{{(2+0.6P)×√Fcu,k×ρsv×Fsv}}={0,8:F1}kN", VCS);

        bw.WriteLine("由CJJ/T239-2016式(8.2.11-3),\\ 普通弯起钢筋的受剪承载力\\\\[5pt]");
        Double VSB;
        // ITHE is in degrees and is converted to radians with 3.1416 as π before Math.Sin.
        VSB = 0.00075 * x * ASB * Math.Sin(3.1416 * ITHE / 180);
        w50.WriteLine(" Vsb=0.00075×Fsb×Asb×sinθs=0.00075×{0,5:F0}×{1,8:F1}×sin{2,2}°={3,7:F1}kN", x, ASB, ITHE, VSB);
        bw.WriteLine("$V_{{sb}}=0.75\\times10^{{-3}}f_{{sb}}A_{{sb}}sin\\theta_s=0.75\\times10^{{-3}}\\times{0,5:F0}\\times{1,8:F1}\\times sin{2,2}^\\circ={3,7:F1}kN$\\\\[9pt]", x, ASB, ITHE, VSB);
        bw.WriteLine("由CJJ/T239-2016式(8.2.11-4),\\ 有粘结预应力弯起钢筋受剪承载力\\\\[5pt]");
        bw.WriteLine("$V_{pb}=0.75\\times10^{-3}f_{sb}A_{pb}sin\\theta_p$（暂不能计算）\\\\[9pt]");

        w50.WriteLine(" 由CJJ/T239-2016式(8.2.11-5), 体外预应力弯起钢筋受剪承载力");
        bw.WriteLine("由CJJ/T239-2016式(8.2.11-5),\\ 体外预应力弯起钢筋受剪承载力\\\\[5pt]");

        double THE0, THE2;
        // Atan2 gives the tendon's bend angle in radians from rise LH1 over run L1, e.g. 300 over
        // 3000 gives 0.09967 rad ≈ 5.711°.
        THE0 = Math.Atan2(LH1, L1);
        THE2 = 180 * THE0 / 3.1416;
        w50.WriteLine(" 下撑式体外索的起弯角度θe=arctan{{h1/L1}}=arctan{{{0,7}/{1,7}}}={2,12:F5}rad={3,8:F3}°", LH1, L1, THE0, THE2);
        bw.WriteLine("下撑式体外索的起弯角度$\\theta_e=arctan \\frac{{h_1}}{{L_1}}=arctan \\frac{{{0,7}}}{{{1,7}}}={2,12:F5}rad={3,8:F3}^\\circ$\\\\[9pt]", LH1, L1, THE0, THE2);



        Double VB2;
        // Vpe takes the radian angle THE0, while the report prints the degree value THE2. For
        // example, σpu 1860, Ape 1000 and sin 0.09967 give 0.0008×1860×1000×0.0995 ≈ 148.1 kN.
        VB2 = 0.0008 * MSGPU * AP * Math.Sin(THE0);
        w50.WriteLine(" Vpe=0.0008×σpu×Ape×sinθe=0.0008×{0,4}×{1,8:F1}×sin{2,8:F3}°={3,7:F1}kN", MSGPU, AP, THE2, VB2);
        bw.WriteLine("$V_{{pe}}=0.8\\times10^{{-3}}\\sigma_{{pu}}A_{{pe}}sin\\theta_e=0.8\\times10^{{-3}}\\times{0,4}\\times{1,8:F1}\\times sin{2,8:F3}^\\circ={3,7:F1}kN$\\\\[9pt]", MSGPU, AP, THE2, VB2);


        // The bonded bent tendon term Vpb is only printed as a formula above, so Vu sums Vcs, Vsb
        // and Vpe.
        VB = VCS + VSB + VB2;
        w50.WriteLine(" Vu=Vcs+Vsb+Vpe={0,8:F1}+{1,8:F1}+{2,8:F1}={3,8:F1}kN", VCS, VSB, VB2, VB);
        bw.WriteLine("$V_u=V_{{cs}}+V_{{sb}}+V_{{pe}}={0,8:F1}+{1,8:F1}+{2,8:F1}={3,8:F1}kN$\\\\[9pt]", VCS, VSB, VB2, VB);
        // γ0·Vd is the demand, and it is compared both with Vu and with the section limit CT.
        VP = GAM0 * VD1;
        bw.WriteLine("$\\gamma_0V_d=\\gamma_0\\times V_{{d}}={0,4:F1}\\times{1,8:F1}={2,8:F1}kN$\\\\[9pt]", GAM0, VD1, VP);
        if (VP <= VB)
        {
          w50.WriteLine(" γ0×Vd≤Vu, 原截面满足承载力要求。");
          bw.WriteLine("$\\gamma_0V_d\\leq V_{u}$,\\ 原截面满足承载力要求。\\\\[9pt]");
        }
        else
        {
          w50.WriteLine(" γ0×Vd＞Vu, 原截面不满足承载力要求，需要加固。");
          bw.WriteLine("$\\gamma_0V_d> V_{u}$,\\ 原截面不满足承载力要求，需要加固。\\\\[9pt]");
        }
        bw.WriteLine("2、截面尺寸复核\\\\[5pt]");
        bw.WriteLine("由CJJ/T239-2016式(5.2.5)\\\\[5pt]");
        // The section-size limit is 0.00051·√fcu,k·b·h0, e.g. 0.00051×√30×200×460 ≈ 257.0 kN.
        CT = 0.00051 * Math.Sqrt(IC0) * IB * HD0;
        w50.WriteLine(" 0.00051√Fcu,k×b×h0=0.00051√{0,2}×{1,4}×{2,8:F1}={3,8:F1}kN", IC0, IB, HD0, CT);
        bw.WriteLine("$0.51\\times10^{{-3}}\\sqrt{{f_{{cu,k}}}}bh_{{0}}=0.51\\times10^{{-3}}\\sqrt{{{0,2}}}\\times{1,4}\\times{2,8:F1}={3,8:F1}kN$\\\\[9pt]", IC0, IB, HD0, CT);
        if (VP <= CT)
        {
          w50.WriteLine(" γ0×Vd≤0.00051√Fcu,k×b×h0, 加固后满足截面尺寸要求。");
          bw.WriteLine("$\\gamma_0V_d\\leq 0.51\\times10^{-3}\\sqrt{f_{cu,k}}b_2h_{0}$,\\ 加固后满足截面尺寸要求。\\\\[9pt]");
        }
        else
        {
          w50.WriteLine(" γ0×Vd＞0.00051√Fcu,k×b×h0, 加固后不满足截面尺寸要求。");
          bw.WriteLine("$\\gamma_0V_d> 0.51\\times10^{-3}\\sqrt{f_{cu,k}}b_2h_{0}$,\\ 加固后不满足截面尺寸要求。\\\\[9pt]");
          // When the size check fails, this message stays the final verdict, because the block
          // below runs only when VP ≤ CT.
          TXTE = $"γ0×Vd＞0.00051√Fcu,k×b×h0, 加固后不满足截面尺寸要求。";
        }

        // When the size check passes, the verdict depends only on VP ≤ VB, and it replaces TXTE
        // with Vu and [V] in the text. As a result, TXTE is non-empty on every path.
        if (VP <= CT)
        {
          if ((VP <= VB) && (VP <= CT))
          {
            bw.WriteLine("$\\gamma_0V_d\\leq V_{u},\\ \\gamma_0V_d\\leq [V]$,\\ 加固后，满足承载力要求。\\\\[9pt]");
            w50.WriteLine(" γ0Vd≤Vu, γ0Vd≤[V],加固后，满足承载力要求。");
            TXTE = $"Vu={VB,8:F1}kN, [V]={CT,8:F1}kN,加固后满足承载力和截面要求。";
          }
          else
          {
            bw.WriteLine("$\\gamma_0V_d> V_{u}or > [V]$,\\ 加固后，不满足承载力要求。\\\\[9pt]");
            w50.WriteLine(" γ0Vd>Vu或>[V], 加固后，不满足承载力要求。");
            TXTE = $"Vu={VB,8:F1}kN, [V]={CT,8:F1}kN,加固后不满足承载力要求。";
          }
        }
        // Callers read the one-line result of this check from StaticParameter.TXT.
        StaticParameter.TXT = TXTE;
      // This closes the LaTeX document, so anything appended to temp9.tex after this call falls
      // outside it.
      bw.WriteLine("\\end{document}");
        w50.Close();
        bw.Close();     //saveTEX
    }
  }
}

/*
 * Checks the shear capacity of a reinforced concrete beam section before and after a reinforced
 * concrete layer is added on its tension side. Every step is written twice: as plain text to
 * text8.tex and as LaTeX appended to temp9.tex. All inputs arrive as parameters. Section sizes are
 * in mm, and IC0 is printed as the concrete grade and used as f_cu,k. The steel grades are turned
 * into strengths with GETFSD. The work runs in four stages: original capacity, original
 * section-size limit, strengthened capacity and strengthened section-size limit. The one-line
 * verdict is left in StaticParameter.TXT for the caller.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using Tommy;
using RalreLor;
namespace RalreLor
{
/// <summary>
/// Holds only the static report routine; it has no instance state.
/// </summary>
internal class Scsbv104
    {
        /// <summary>
        /// Lengths are in mm, steel areas in mm², VD1 in kN and ITHE in degrees. IT above 1 marks a
        /// flanged section. Results are written only to the two files and StaticParameter.TXT;
        /// nothing is returned.
        /// </summary>
        public static void SCSBV104(string NMGJ, int IB, int IH1, int IB2, int IH2, double A1, int IA2, int IC0, int IS0, int ISS, int JS0, int JSS, int IT, int ITHE, int KS1, double AS1, double AS2, double ASB, double ASV1, double ALF, double GAM0, double PCS, double VD1)
        {

            // Verdict text; every path below assigns it before it is copied to
            // StaticParameter.TXT.
            String SMS = "";
            double h01, h02, hc, fsb, gamVd, vd, vLimit, width, fcu, coefC, E0, S0, FYV, alpha3, hkm;
            width = IB;
            // Depths derived from the inputs: h02 is the new depth to the added bars, and hc is
            // the thickness of the added layer. h01 is the original effective depth; for example,
            // IH1=600 and A1=40 give 560.
            h02 = IH2 - IA2;
            hc = IH2 - IH1;
            h01 = IH1 - A1;
            vd = VD1;
            // FileMode.Create truncates any earlier text8.tex, so the plain-text log holds only
            // this run.
            FileStream fs4 = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
            StreamWriter SW4 = new StreamWriter(fs4);
            SW4.WriteLine(" b={0,4}; h1={1,5}, h2={2,5} mm", IB, IH1, IH2);
            fcu = Convert.ToSingle(IC0);
            // The value returned here is printed as the concrete design strength f_cd1.
            S0 = Rallaren0.GETFCD(fcu);
            FYV = Rcmjpj1.GETFT(fcu);
            coefC = 1.0f;
            if (fcu > 50) coefC = 1.0f - 0.00667f * (fcu - 50);
            // This stirrup strength is printed as f_sv1 and feeds f_sv in both Vcs formulas.
            E0 = RcmTROS0.GETFSD(JS0);

            // The bent-bar strength f_sb is taken from the longitudinal bar grade IS0, not from a
            // separate input.
            fsb = RcmTROS0.GETFSD(IS0);
            SW4.WriteLine(" 原有砼C{0,2}; Fc={1,5:F1}; 箍筋Fsv={2,6:F0}MPa;剪力设计值V={3,9:F2} kN", IC0, S0, E0, vd);
            
            String title = "增大梁斜截面并采用U形箍与原箍筋逐个焊接复核";
            // The header and figure calls run before temp9.tex is opened below.
            Swritex.TEXHEADD(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, StaticParameter.KEYID, NMGJ, title);
            CALLAREL.Sdbfigtex.TEXFIG105(104, IB, IH1, IB2, IH2, IT, 0, ASB);
            String NMGA = StaticParameter.NMGA;
            FileStream fs6 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            // temp9.tex is opened for append with GB2312 encoding, so the Chinese section titles
            // below follow whatever the file already holds.
            StreamWriter SW6 = new StreamWriter(fs6, Encoding.GetEncoding("GB2312"));
            SW6.WriteLine("四、输入信息\\\\");

            SW6.WriteLine("1、原构件信息\\\\");
            SW6.WriteLine("\\begin{tabbing}");
            // Literal LaTeX braces are doubled whenever format arguments are passed, because
            // String.Format reads single braces as placeholders. Lines written without arguments,
            // like the non-seismic note below, keep single braces.
            SW6.WriteLine("\\hspace{{4em}}\\=\\ 原截面宽度：\\ $b_1={0,4}mm$\\\\", IB);
            SW6.WriteLine("\\>原截面高度： \\ $h_1={0,4}mm$\\\\", IH1);
            SW6.WriteLine("\\>T、或工字形截面翼缘高度：  \\ $h'_f={0,4}mm$\\\\", IT);
            SW6.WriteLine("\\>混凝土强度等级：\\ C{0,2}\\\\", IC0);
            // Grades of 300 or less are printed with the prefix R, and higher grades with HRB.
            if (IS0 <= 300) SW6.WriteLine("\\>原纵向钢筋强度等级：  \\ R{0,3:F0}\\\\", IS0);
            else SW6.WriteLine("\\>原纵向钢筋强度等级：  \\ HRB{0,3:F0}\\\\", IS0);
            if (JS0 <= 300) SW6.WriteLine("\\>原箍筋强度等级：  \\ R{0,3:F0}\\\\", JS0);
            else SW6.WriteLine("\\>原箍筋强度等级：  \\ HRB{0,3:F0}\\\\", JS0);
            SW6.WriteLine("\\>原受拉钢筋截面积：\\ $A_{{s1}}={0,7:F1}mm^2$\\\\", AS1);
            SW6.WriteLine("\\>受拉钢筋合力点至原截面砼近边距离：\\ $a_{{s1}}={0,6:F1}mm$\\\\", A1);
            SW6.WriteLine("\\>弯起钢筋截面面积：\\ $A_{{sb}}={0,7:F1}mm^2$\\\\", ASB);
            SW6.WriteLine("\\>弯起钢筋弯起角度：\\ $\\theta_{{s}}={0,5}^\\circ$\\\\", ITHE);
            SW6.WriteLine("\\>同一截面原有箍筋各肢总截面面积：\\ $A_{{sv1}}={0,6:F1}mm^2$\\\\", ASV1);
            SW6.WriteLine("\\>构件斜截面内原有箍筋的间距：\\ $s_{{sv1}}={0,4}mm$\\\\", KS1);
            SW6.WriteLine("\\end{tabbing}");
            double F1, F2, F3, F4;
            F1 = RcmTROS0.GETFSD(IS0); F2 = RcmTROS0.GETFSD(ISS);
            SW6.WriteLine("2、加固信息\\\\");
            SW6.WriteLine("\\begin{tabbing}");
            SW6.WriteLine("\\hspace{{4em}}\\=\\ 加固后截面高度：\\ $h_2={0,4}mm$\\\\", IH2);
            SW6.WriteLine("\\>后配纵向钢筋强度等级：  \\ HRB{0,3:F0}\\\\", ISS);
            SW4.WriteLine(" Fy1={0,4:F0}; Fy2={1,4:F0}MPa, As2={2,9:F1}mm^2", F1, F2, AS2);
            SW6.WriteLine("\\>后配受拉钢筋截面积$A_{{s2}}={0,7:F1}mm^2$\\\\", AS2);
            SW6.WriteLine("\\>新增受拉纵筋合力点至砼近边距离：\\ $a_{{s2}}={0,5}mm$\\\\", IA2);
           
            SW6.WriteLine("\\>受拉区增设配筋混凝土层，并采用U形箍与原箍筋逐个焊接\\\\");
            SW4.WriteLine(" 受拉区增设配筋混凝土层，并采用U形箍与原箍筋逐个焊接");
            SW6.WriteLine("\\end{tabbing}");
            SW6.WriteLine("3、荷载和地震设防信息\\\\");
            SW6.WriteLine("\\begin{tabbing}");
            SW6.WriteLine("\\hspace{4em}\\=\\ 非抗震设计\\\\");
            SW4.WriteLine(" 非抗震设计");
            SW6.WriteLine("\\>桥梁结构的重要性系数： \\ $\\gamma_{{0}}={0,8:F1}$\\\\", GAM0);
            SW4.WriteLine(" 桥梁结构的重要性系数γ0={0,4:F1},非抗震设计", GAM0);
            SW6.WriteLine("\\>构件验算截面的剪力组合设计值： \\ $V_{{d}}={0,8:F1}kN$\\\\", VD1);
            vd = 1000 * VD1;
            SW6.WriteLine("\\end{tabbing}");
            SW6.WriteLine("五、计算系数\\\\");
            SW6.WriteLine("\\hspace{{2em}}1、原箍筋抗拉强度$f_{{sv1}}={0,4:F0}N/mm^2$\\\\", E0);
            SW6.WriteLine("\\hspace{{2em}}2、原混凝土抗压强度$f_{{cd1}}={0,4:F1}N/mm^2$\\\\", S0);
            SW6.WriteLine("\\hspace{{2em}}1、异号弯矩影响系数$\\alpha_1={0,4:F1}$\\\\", ALF);
            // alpha3 becomes 1.1 only when a flange height above 1 mm is given; otherwise it stays
            // 1.0.
            alpha3 = 1.0;
            if (IT > 1) alpha3 = 1.1;
            SW6.WriteLine("\\hspace{{2em}}2、受压翼缘的影响系数$\\alpha_3={0,4:F1}$\\\\", alpha3);
            SW6.WriteLine("\\hspace{{2em}}3、与原构件斜裂缝有关的修正系数$\\psi_{{cs}}={0,7:F3}$\\\\", PCS);
            SW6.WriteLine("六、计算\\\\"); SW6.WriteLine("加固后截面有效高度：\\\\[9pt]");
            F3 = RcmTROS0.GETFSD(IS0);
            F4 = RcmTROS0.GETFSD(ISS);
            // The strengthened effective depth is IH2 minus the force-weighted depth of the
            // tension steel. Original bars sit A1+hc above the new bottom, and new bars sit IA2
            // above it with their force cut by 0.9. Example: IH2=700, hc=100, A1=40, IA2=40, both
            // strengths 330, AS1=1000, AS2=500. Numerator 52,140,000 over 478,500 gives 109.0, so
            // hkm is 591.0.
            hkm = IH2 - (F3 * AS1 * (A1 + hc) + 0.9 * F4 * AS2 * IA2) / (F3 * AS1 + 0.9 * F4 * AS2);
            SW6.WriteLine("$h_{00}=h_2-\\frac{f_{sd1}A_{s1}(a_{s1}+h_c)+0.9f_{sd2}A_{s2}a_{s2}}{f_{sd1}A_{s1}+0.9f_{sd2}A_{s2}}$\\\\");
            SW6.WriteLine("$={0,5}-\\frac{{{1,4:F0}\\times{2,8:F1}\\times({3,6:F1}+{4,5})+0.9\\times{5,4:F0}\\times{6,8:F1}\\times{7,4}}}{{{8,4:F0}\\times{9,8:F1}+0.9\\times{10,4:F0}\\times{11,8:F1} }}={12,7:F1}mm$\\\\[9pt]", IH2, F3, AS1, A1, hc, F4, AS2, IA2, F3, AS1, F4, AS2, hkm);
            SW6.WriteLine("$h_{{02}}=h_2-a_{{s2}}={0,5}mm$\\\\[9pt]", h02);
            SW4.WriteLine(" 1、原梁受剪承载力复核");
            SW6.WriteLine("1、原梁受剪承载力复核\\\\[9pt]");
            double P, RSV, VCS, VSB, VU1;
            // Reinforcement percentage of the original section. For example, AS1=1000, IB=250 and
            // h01=560 give 0.714, and any value above 2.5 is clipped to 2.5 just below.
            P = 100 * AS1 / (IB * h01);
            SW4.WriteLine(" P=100ρ=100×A_{{s1}}/(b_1×h_{{01}})=100×{0,8:F1}/({1,4}×{2,7:F1})={3,7:F3}", AS1, IB, h01, P);
            SW6.WriteLine("$P=100\\rho =100\\times A_{{s1}}/(b_1\\times h_{{01}})=100\\times{0,8:F1}/({1,4}\\times{2,7:F1})={3,7:F3}$\\\\[9pt]", AS1, IB, h01, P);
            if (P > 2.5) { SW4.WriteLine(" P>2.5, 取P=2.5"); SW6.WriteLine("$P>2.5$,\\ 取$P=2.5$\\\\[9pt]"); P = 2.5; }
            // Stirrup ratio, area per spacing per width: ASV1=100, KS1=200 and IB=250 give 0.002.
            RSV = ASV1 / (KS1 * IB);
            SW4.WriteLine(" ρsv=A_{{sv1}}/(s_{{v1}}×b_1)={0,8:F1}/({1,4}×{2,4})={3,7:F5}", ASV1, KS1, IB, RSV);
            SW6.WriteLine("$\\rho_{{sv}}=A_{{sv1}}/(s_{{v1}}\\times b_1)={0,8:F1}/({1,4}\\times{2,4})={3,7:F5}$\\\\[9pt]", ASV1, KS1, IB, RSV);
            SW4.WriteLine(" 由JTG 3362-2018式(5.2.9-2)");
            SW6.WriteLine("由JTG\\ 3362-2018式(5.2.9-2)\\\\[5pt]");
            // The 0.001 factor turns N into kN. P has already been clipped, and sqrt(IC0) stands
            // for sqrt(f_cu,k).
            VCS = 0.45 * ALF * alpha3 * 0.001 * IB * h01 * Math.Sqrt((2 + 0.6 * P) * Math.Sqrt(IC0) * RSV * E0);
            SW6.WriteLine("$V_{cs}=0.45\\times10^{-3}\\alpha_1\\alpha_3b_1h_{01}\\sqrt{(2+0.6P)\\sqrt{f_{cu,k}}\\rho_{sv}f_{sv}}$\\\\[9pt]");
            SW6.WriteLine("$=0.45\\times10^{{-3}}\\times{0,4:F1}\\times{1,4:F1}\\times{2,4}\\times{3,7:F1}\\times\\sqrt{{(2+0.6\\times{4,6:F3})\\sqrt{{{5,3}}}\\times{6,8:F5}\\times{7,5:F0} }}$\\\\[9pt]", ALF, alpha3, IB, h01, P, IC0, RSV, E0);
            SW6.WriteLine("$={0,8:F1}kN$\\\\[9pt]", VCS);
            SW4.WriteLine(" Vcs=0.00045×α1×α3×b1×h01√{{(2+0.6P)×√Fcu,k×ρsv×Fsv}}={0,8:F1}kN", VCS);
            SW4.WriteLine(" 由JTG 3362-2018式(5.2.9-3)");
            SW6.WriteLine("由JTG\\ 3362-2018式(5.2.9-3)\\\\[5pt]");
            // Degrees are converted with pi taken as 3.1416. Example: fsb=330, ASB=400 and 45°
            // give 99 × 0.7071 = 70.0 kN; ASB=0 gives zero.
            VSB = 0.00075 * fsb * ASB * Math.Sin(3.1416 * ITHE / 180);
            SW6.WriteLine("$V_{{sb}}=0.75\\times10^{{-3}}f_{{sb}}A_{{sb}}sin\\theta_s=0.75\\times10^{{-3}}\\times{0,5:F0}\\times{1,8:F1}\\times sin{2,2}^\\circ={3,7:F1}kN$\\\\[9pt]", fsb, ASB, ITHE, VSB);
            SW4.WriteLine(" Vsb=0.00075×f_{{sb}}×A_{{sb}}×sinθs={0,7:F1}kN", VSB);
            VU1 = VCS + VSB;
            SW4.WriteLine(" Vu=Vcs+Vsb={0,8:F1}+{1,8:F1}={2,8:F1}kN", VCS, VSB, VU1);
            SW6.WriteLine("$V_u=V_{{cs}}+V_{{sb}}={0,8:F1}+{1,8:F1}={2,8:F1}kN$\\\\[9pt]", VCS, VSB, VU1);
            // Both gamVd and the capacities are in kN, so they compare directly. The 1000×VD1
            // value stored in vd plays no part in the checks.
            gamVd = GAM0 * VD1;
            SW4.WriteLine(" γ0×Vd={0,4:F1}×{1,8:F1}={2,8:F1}kN", GAM0, VD1, gamVd);
            SW6.WriteLine("$\\gamma_0V_d=\\gamma_0\\times V_{{d}}={0,4:F1}\\times{1,8:F1}={2,8:F1}kN$\\\\[9pt]", GAM0, VD1, gamVd);
            // This verdict is only reported; the run goes on to the section-size check either way.
            if (gamVd <= VU1) { SW4.WriteLine(" γ0×Vd≤Vu, 原截面满足承载力要求。"); SW6.WriteLine("$\\gamma_0V_d\\leq V_{u}$,\\ 原截面满足承载力要求。\\\\[9pt]"); }
            else { SW4.WriteLine(" γ0×Vd> Vu, 原截面不满足承载力要求，需要加固。"); SW6.WriteLine("$\\gamma_0V_d> V_{u}$,\\ 原截面不满足承载力要求，需要加固。\\\\[9pt]"); }
            SW4.WriteLine(" 2、原截面尺寸复核");
            SW6.WriteLine("2、原截面尺寸复核\\\\[9pt]");
            SW4.WriteLine(" 由CJJ/T239-2016式(5.2.5)");
            SW6.WriteLine("由CJJ/T239-2016式(5.2.5)\\\\[5pt]");
            // Upper shear limit of the original section. For example, IC0=30, IB=250 and h01=560
            // give 0.00051 × 5.477 × 140,000 = 391.1 kN.
            vLimit = 0.00051 * Math.Sqrt(IC0) * IB * h01;
            SW4.WriteLine(" [V]=0.00051√{{f_{{cu,k}}}}×b_1×h_{{01}}=0.00051√{{{0,2}}}×{1,4}×{2,8:F1}={3,8:F1}kN", IC0, IB, h01, vLimit);
            SW6.WriteLine("$0.51\\times10^{{-3}}\\sqrt{{f_{{cu,k}}}}b_1h_{{01}}=0.51\\times10^{{-3}}\\sqrt{{{0,2}}}\\times{1,4}\\times{2,8:F1}={3,8:F1}kN$\\\\[9pt]", IC0, IB, h01, vLimit);
            if (gamVd <= vLimit) { SW4.WriteLine(" γ0×Vd≤0.00051√{f_{cu,k}}×b_1×h_{01}, 加固前满足截面尺寸要求。"); SW6.WriteLine("$\\gamma_0V_d\\leq 0.51\\times10^{-3}\\sqrt{f_{cu,k}}b_2h_{00}$,\\ 加固前满足截面尺寸要求。\\\\[9pt]"); }
            else { SW4.WriteLine(" γ0×Vd＞0.00051√{f_{cu,k}}×b_1×h_{01}, 加固前不满足截面尺寸要求。"); SW6.WriteLine("$\\gamma_0V_d> 0.51\\times10^{-3}\\sqrt{f_{cu,k}}b_2h_{00}$,\\ 加固前不满足截面尺寸要求。\\\\[9pt]");
                 // An oversized demand on the original section skips both strengthened stages. It
                 // still reaches LN50, so the LaTeX document is closed and the files are released.
                 SMS=string.Format("加固前不满足截面尺寸要求。"); goto LN50;
            }

            SW4.WriteLine(" 3、加固后抗剪承载力验算");SW6.WriteLine("3、加固后抗剪承载力验算\\\\[9pt]");
            SW6.WriteLine("$P_2=100\\rho =100\\times(A_{s1}+A_{s2})/(b_1\\times h_{00})$\\\\[9pt]");
            // Same as P, but it uses the combined steel AS1+AS2 over the strengthened depth hkm,
            // with the same 2.5 cap.
            double P2ah = 100 * (AS1 + AS2) / (IB * hkm);
            SW6.WriteLine("$=100\\times({0,8:F1}+{1,8:F1})/({2,4}\\times{3,8:F1})={4,7:F3}$\\\\[9pt]", AS1, AS2, IB, hkm, P2ah);
            SW4.WriteLine(" P2=100ρ=100×(A_{{s1}}+A_{{s2}})/(b_1×h_{{00}})=100×({0,8:F1}+{1,8:F1})/({2,4}×{3,8:F1})={4,7:F3}", AS1, AS2, IB, hkm, P2ah);
            if (P2ah > 2.5) { SW4.WriteLine(" P2>2.5, 取P2=2.5"); SW6.WriteLine("$P_2>2.5$,\\ 取$P_2=2.5$\\\\[9pt]"); P2ah = 2.5; }
            RSV = ASV1 / (KS1 * IB);
            SW4.WriteLine(" ρsv1=A_{{sv1}}/(s_{{v1}}×b_1)={0,8:F1}/({1,4}×{2,4})={3,7:F5}", ASV1, KS1, IB, RSV);
            SW6.WriteLine("$\\rho_{{sv1}}=\\frac{{A_{{sv1}}}}{{s_{{v1}}b_1}}=\\frac{{{0,8:F1} }}{{{1,4}\\times{2,4}}}={3,7:F5}$\\\\[9pt]", ASV1, KS1, IB, RSV);
            SW4.WriteLine(" 由CJJ/T239-2016式(5.2.6-1)");
            SW6.WriteLine("由CJJ/T239-2016式(5.2.6-1)\\\\[5pt]");
            SW6.WriteLine("$V_{cs}=0.45\\times10^{-3}\\alpha_1\\alpha_3bh_{00}\\psi_{cs}\\sqrt{(2+0.6P_2)\\sqrt{f_{cu,k}}\\rho_{sv1}f_{sv1}}$\\\\[9pt]");
            // Same as the original Vcs, with hkm in place of h01 and an extra factor PCS. Stirrups
            // stay the original ones, so RSV and E0 are unchanged.
            VCS = 0.45 * ALF * alpha3 * 0.001 * IB * hkm * PCS * Math.Sqrt((2 + 0.6 * P2ah) * Math.Sqrt(IC0) * RSV * E0);
            SW6.WriteLine("$=0.45\\times10^{{-3}}\\times{0,4:F1}\\times{1,4:F1}\\times{2,4}\\times{3,7:F1}\\times{4,7:F3}$\\\\[9pt]", ALF, alpha3, IB, hkm, PCS);
            SW6.WriteLine("$\\times\\sqrt{{(2+0.6\\times{0,6:F3})\\sqrt{{{1,3}}}\\times{2,8:F5}\\times{3,5:F0} }}={4,8:F1}kN$\\\\[9pt]", P2ah, IC0, RSV, E0, VCS);
            SW4.WriteLine(" V_{{cs}}=0.00045×α_1×α_3×b_1×h_{{00}}ψ_{{cs}}√{{(2+0.6P2)×√{{f_{{cu,k}}}}×ρsv1×f_{{sv1}}}}={0,8:F1}kN", VCS);
            // Recomputed with the same inputs, so this equals the original-section Vsb.
            VSB = 0.00075 * fsb * ASB * Math.Sin(3.1416 * ITHE / 180);
            SW6.WriteLine("$V_{{sb}}=0.75\\times10^{{-3}}f_{{sb}}A_{{sb}}sin\\theta_s=0.75\\times10^{{-3}}\\times{0,5:F0}\\times{1,8:F1}\\times sin{2,2}^\\circ={3,7:F1}kN$\\\\[9pt]", fsb, ASB, ITHE, VSB);
            SW4.WriteLine(" Vsb=0.00075×f_{{sb}}×A_{{sb}}×sinθs={0,7:F1}kN", VSB);
            VU1 = VCS + VSB;
            SW4.WriteLine(" Vu=Vcs+Vsb={0,8:F1}+{1,8:F1}={2,8:F1}kN", VCS, VSB, VU1);
            SW6.WriteLine("$V_u=V_{{cs}}+V_{{sb}}={0,8:F1}+{1,8:F1}={2,8:F1}kN$\\\\[9pt]", VCS, VSB, VU1);
            // The capacity result sets SMS here; a failing size check below can overwrite it.
            if (gamVd <= VU1) { SW6.WriteLine("$\\gamma_0V_d\\leq V_{u}$,\\ 加固后，满足承载力要求。\\\\[9pt]"); SW4.WriteLine(" γ0×Vd≤Vu, 加固后，满足承载力要求。"); SMS=string.Format("Vu={0,8:F1}kN,加固后满足承载力和截面要求。",VU1); }
            else { SW6.WriteLine("$\\gamma_0V_d> V_{u}$,\\ 加固后，不满足承载力要求。\\\\[9pt]"); SW4.WriteLine(" γ0×Vd>Vu, 加固后，不满足承载力要求。");SMS=string.Format("Vu={0,8:F1}kN,加固后不满足承载力要求。",VU1); }
            SW4.WriteLine(" 4、截面尺寸复核"); SW6.WriteLine("4、截面尺寸复核\\\\[9pt]");
            // CJJ-16 (5.2.5)
            SW4.WriteLine(" 由CJJ/T239-2016式(5.2.5)"); SW6.WriteLine("由CJJ/T239-2016式(5.2.5)\\\\[5pt]");
            // Same limit as before, now with the strengthened depth hkm in place of h01.
            vLimit = 0.00051 * Math.Sqrt(IC0) * IB * hkm;
            SW6.WriteLine("$0.51\\times10^{{-3}}\\sqrt{{f_{{cu,k}}}}b_1h_{{00}}=0.51\\times10^{{-3}}\\times\\sqrt{{{0,2}}}\\times{1,4}\\times{2,8:F1}={3,8:F1}kN$\\\\[9pt]", IC0, IB, hkm, vLimit);
            SW4.WriteLine(" [V]=0.00051√{{f_{{cu,k}}}}×b_1×h_{{00}}=0.00051√{{{0,2}}}×{1,4}×{2,8:F1}={3,8:F1}kN", IC0, IB, hkm, vLimit);
            if (gamVd <= vLimit) { SW4.WriteLine(" γ0×Vd≤0.00051√{f_{cu,k}}×b_1×h_{00}, 满足加固后截面尺寸要求。"); SW6.WriteLine("$\\gamma_0V_d\\leq 0.51\\times10^{-3}\\sqrt{f_{cu,k}}b_1h_{00}$,\\ 满足加固后截面尺寸要求。\\\\[9pt]"); }
            else { SW4.WriteLine(" γ0×Vd＞0.00051√{f_{cu,k}}×b_1×h_{00}, 不满足加固后截面尺寸要求。");SW6.WriteLine("$\\gamma_0V_d> 0.51\\times10^{-3}\\sqrt{f_{cu,k}}b_1h_{00}$,\\ 不满足加固后截面尺寸要求。\\\\[9pt]"); SMS=string.Format("加固后，不满足截面尺寸要求。"); }
            // Jump target for the early exit, and also the normal end, so \end{document} is
            // written exactly once on every path.
            LN50: SW6.WriteLine("\\end{document}");
            StaticParameter.TXT = SMS;
            // The LaTeX writer is closed before the text log; both must be closed so buffered text
            // reaches the files.
            SW6.Close(); SW4.Close();
        }
       
    }
}

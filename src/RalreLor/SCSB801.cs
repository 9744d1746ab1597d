/*
 * Checks the flexural strength of a beam strengthened with a steel mesh and mortar layer, and
 * writes the working as a LaTeX report appended in GB2312 to temp9.tex, plus a short plain-text
 * log in text8.tex that is recreated on each call. SCSB80C prints the inputs and derives material
 * coefficients from the grade lookups. It then gets the original capacity Mu0 from Bmmu0 or
 * Bmmu0AB and stops early if M0 exceeds Mu0 or the original beam is flagged over-reinforced.
 * Otherwise it computes the mesh areas Asm and Asm1 and checks Asm against 0.4·Mu0/(fmy·h0). It
 * uses a one-time loading solution when M0/Mu0 is below 0.2, or a second-order solution that
 * carries the initial steel strain. Every path ends at L9999, which stores the summary text in
 * StaticParameter.TXT and closes both files, and FASGD supplies mesh bar areas for the diameters
 * that are not sent to Rcmjpj1.FASGJ.
 */
using System;
using System.Linq;
using System.Text;

using System.Text.RegularExpressions;    //使用扩展字符串函数
using System.IO;


namespace RalreLor
{
    /// <summary>
    /// Holds only static members: the checking routine and the diameter-to-area table it falls back
    /// on.
    /// </summary>
    class Scsb801
    {/* SCSB80C1计算水泥复合砂浆钢筋网加固(HPFL)梁正截面强度 */
        /// <summary>
        /// All lengths are in mm and all areas in mm², while XM0 is in kN·m. Internal moments (BMU,
        /// BMU0, BMU0E) are kept in N·mm and divided by 1e6 only when printed. KDZ zero means
        /// non-seismic design, and LABC (1, 2 or 3) selects the building class. JS and KS are the
        /// mesh spacings on the beam bottom and on the sides, MC is the mortar grade and MH the
        /// mortar thickness.
        /// </summary>
        public static void SCSB80C(int KEYID,string NMGJ,int IA, int IAB, int IB, int IH,
             int IBF,int IHF,int ICS, int ISS, int JSS, double DG,int JS,int KDZ,int KS, int LABC,
                 int MC, int MH,double AS,double ASB,double XM0)						    //SCSB801
        {/*---------------- 计算混凝土强度 ------------------*/
         /* IA:受拉钢筋合力点至混凝土近边距离;IAB:受压钢筋合力点至混凝土近边距离 */
         /* 钢筋截面名义尺寸 80、100、120、140和160,实际面积79.8、98.2、113.0、153.9和215.7 */
         string legend="水泥复合砂浆钢筋网加固(HPFL)梁正截面承载力复核";
         // Called with today's date, the key, the name and the title before anything else is
         // written to the report.
         Swritex.TEXHEAD2(DateTime.Now.Year,DateTime.Now.Month,DateTime.Now.Day,KEYID,NMGJ,legend);
         int Y1, m, n;
		 // X holds the compression-zone depth and is overwritten whenever a branch caps it. BMU is
		 // the final capacity, and BMU0 the original one that the early checks and Asm,max are
		 // based on.
		 double ALPHA1, X,X1, XMAX,SAFS,Asm,Vsm1, YJX,FM0,BMU,BMU0,SBB,SMB2,SCC;
         string INFO;
         // Adding 0.1 before truncating keeps a diameter stored as 5.9999 at 6, but fractional
         // sizes lose their fraction: 3.6 becomes 3. The report therefore prints DG, and sizes under
         // 6 mm or with a fraction take their bar area from FASGD(DG).
         int  DG0 = (int)(DG + 0.1);
         double FY, FCD, ES, S1, FYD, S2, S11, FMC, ESP;
         double XBMAX, XBD;
         // Y1 is the effective depth h0 = h − a, used by every formula that refers to the original
         // tension steel.
         Y1 = IH - IA;
         double XAS1;
         // IRE keeps its 0 start value in non-seismic runs; it is read only inside the KDZ > 0
         // branches.
         double BMU0E,IRE=0;
         // temp9.tex is opened for appending, so report text accumulates after whatever the header
         // call wrote. text8.tex is opened with Create, so its earlier content is cleared.
         System.IO.FileStream fsw1 = new System.IO.FileStream("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
         System.IO.StreamWriter sw1 = new System.IO.StreamWriter(fsw1, Encoding.GetEncoding("GB2312"));
         System.IO.FileStream fsw = new System.IO.FileStream("text8.tex", System.IO.FileMode.Create, System.IO.FileAccess.Write);
         System.IO.StreamWriter sw = new System.IO.StreamWriter(fsw);
         sw.WriteLine(" HPFL梁正截面加固复核");
         sw1.WriteLine(@"四、输入信息\\");
         sw1.WriteLine(@"1、原构件信息\\");
         sw1.WriteLine(@"\begin{tabbing}");
         sw1.WriteLine(@"\hspace{{4em}}\= 截面宽度：\ $b={0,4}mm$\\", IB);
         sw1.WriteLine(@"\>截面高度：  \ $h={0,4}mm$\\", IH);
         sw1.WriteLine(@"\>受拉钢筋合力点至砼近边距离：\ $a={0,3}mm$\\", IA);
         // The a' line is printed only when compression steel is present, because ASB may be zero.
         if (ASB > 0.01)
         {/* 压区钢筋可以为零 */
             sw1.WriteLine(@"\>受压钢筋合力点至砼近边距离：\ $a'={0,3}mm$\\", IAB);
         }
         sw1.WriteLine(@"\>混凝土强度等级：\ C{0,2}\\", ICS);
             // The steel grade label is chosen from the strength value alone: 300 or less prints
             // HPB, anything higher prints HRB.
             if (ISS <= 300)
             {
                 sw1.WriteLine(@"\>钢筋强度等级：  \ HPB{0,3}\\", ISS);
             }
             else
             {
                 sw1.WriteLine(@"\>钢筋强度等级：  \ HRB{0,3}\\", ISS);
             }
             sw1.WriteLine(@"\>受拉钢筋截面积：\ $A_s={0,7:F1}mm^2$\\", AS);
         sw1.WriteLine(@"\>受压钢筋截面积：\ $A'_s={0,7:F1}mm^2$\\", ASB);
         sw1.WriteLine(@"\end{tabbing}");
         sw1.WriteLine(@"2、加固信息\\");
         sw1.WriteLine(@"\begin{tabbing}");
         sw1.WriteLine(@"\hspace{{4em}}\= 钢筋网片强度等级：  \ HRB{0,3}\\", JSS);
         // Diameters that truncate to 7 are printed as a literal 7mm. Other diameters use the 0.#
         // format, so 3.6 prints as 3.6 and 8.0 prints as 8.
         if (DG0 != 7)
         {
             sw1.WriteLine(@"\>钢筋网片的钢筋直径：  \ $d={0,2:0.#}mm$\\", DG);
         }
         else
             sw1.WriteLine(@"\>钢筋网片的钢筋直径：  \ $d=7mm$\\");
         
         sw1.WriteLine(@"\>钢筋网片的钢筋间距（梁底）：  \ {0,3}mm\\", JS);
         sw1.WriteLine(@"\>钢筋网片的钢筋间距（梁侧）：  \ {0,3}mm\\", KS);
         sw1.WriteLine(@"\>聚合物砂浆强度等级：  \ M{0,2}\\", MC);
         sw1.WriteLine(@"\>聚合物砂浆厚度：  \ t={0,3}mm\\", MH);
         sw1.WriteLine(@"\end{tabbing}");
         /* merge output */
         sw1.WriteLine(@"3、荷载和地震设防信息\\");
         sw1.WriteLine(@"\begin{tabbing}");
         sw1.WriteLine(@"\hspace{{4em}}\= 加固前原作用弯矩标准值$M_{{0k}}={0,7:F2}kN\bullet m$\\",XM0);
         // In seismic runs the capacity factor starts at 0.75. For class A (LABC 1) it becomes
         // 0.7·0.75 + 0.15·0.75 = 0.525 + 0.1125 = 0.6375, and classes B and C keep 0.75.
         if (KDZ == 0)
         {
             sw1.WriteLine(@"\>非抗震设计\\");
             sw.WriteLine(" 非抗震设计");
         }
         else
         {
             IRE = 0.75;
             if (LABC == 1)
                 IRE = 0.7*0.75+0.15*0.75;
             if (LABC == 1)
            sw1.WriteLine(@"\>抗震设计: A类建筑,\ $\gamma_{{Ra}}={0,6:F4}$\\",IRE);
             else if(LABC==2)
            sw1.WriteLine(@"\>抗震设计: B类建筑,\ $\gamma_{{Ra}}={0,6:F4}$\\",IRE);
             else
            sw1.WriteLine(@"\>抗震设计: C类建筑,\ $\gamma_{{Ra}}={0,6:F4}$\\",IRE);
         }
         sw1.WriteLine(@"\end{tabbing}");
         sw.WriteLine(" b={0,4}mm, h={1,5}mm, a={2,3}mm, a'={3,3}mm, As={4,8:F1}mm, A's={5,8:F1}mm^2", IB, IH, IA, IAB, AS, ASB);

         // ICS1 is a working copy of the concrete grade, and every later lookup that depends on
         // the grade reads it.
         int ICS1 = ICS;
         FCD = Rallaren0.GETFCD(ICS1);
         FY = Rallaren1.GETFY(ISS);
         ES = Rallaren0.GETES(ISS);
         // FYD is the mesh steel strength from the mesh grade JSS, separate from FY for the
         // original bars.
         FYD = Rallaren1.GETFY(JSS);
         X1 = IH - IA;
         // FM0 holds h as a double, so terms divided by h in the moment formulas are never integer
         // divisions.
         FM0 = IH;
         if (KDZ > 0)
         {/* 加固后抗震构件承载力验算使用 */
             // For classes A and B, the design concrete strength is replaced by the value from
             // Bmmu0AB.GETFCMA, and that value is printed as f_c = f_cm.
             if (LABC == 1 || LABC == 2)
             {
                 ICS1 = ICS;
                 FCD = Bmmu0AB.GETFCMA(ICS1);
             }
             else if (LABC == 3)
             {/* 抗震复核使用 */
             }
         }

         // The stress-block factor alpha1 is 1.00 up to C50 and 0.94 from C80, and linear in
         // between. For example, C65 gives 1 − 0.06·15/30 = 0.97.
         if (ICS1 <= 50)
             ALPHA1 = 1.00;
         else if (ICS1 >= 80)
             ALPHA1 = 0.94;
         else
             ALPHA1 = 1.00 - 0.06 * (ICS1 - 50.0) / 30.0;
         int KMC = MC;         
         // The mortar strength comes from the same GETFCD lookup as concrete, keyed by the mortar
         // grade MC.
         FMC = Rallaren0.GETFCD(KMC);
         ESP = Rallaren0.GETES(JSS);
         // XMAX is the limit ξb from Rcmbm.CKMAX. It is used both as ξb (multiplied by h) in the
         // one-time branch and as ξb0 (multiplied by h0) in the second-order branch.
         XMAX = Rcmbm.CKMAX(ICS1, ISS);
         XBMAX = XMAX;//你自己选取xbmax=xb是偏安全的

         sw1.WriteLine(@"五、计算系数\\");
         sw1.WriteLine(@"\hspace{{2em}}1、原钢筋抗拉、抗压强度$f_y=f'_y={0,4:F0}N/mm^2$\\",FY);
         sw1.WriteLine(@"\hspace{{3.5em}}钢筋网片的钢筋抗拉强度$f_{{my1}}={0,4:F0}N/mm^2$\\", FYD);
         sw1.WriteLine(@"\hspace{{3.5em}}钢筋弹性模量$E_s={0,9:F0}N/mm^2$\\", ES);
         if(LABC==1 || LABC==2)
         {
             sw1.WriteLine(@"\hspace{{2em}}2、原混凝土抗压强度$f_{{c}}=f_{{cm}}={0,4:F1}N/mm^2$\\",FCD);
         }
         else if(LABC==3)
         {
             sw1.WriteLine(@"\hspace{{2em}}2、原混凝土抗压强度$f_{{c}}={0,4:F1}N/mm^2$\\",FCD);
         }
         sw1.WriteLine(@"\hspace{{3.5em}}聚合物砂浆抗压强度$f_{{mc}}={0,4:F1}N/mm^2$\\", FMC);
         sw1.WriteLine(@"\hspace{{2em}}3、加固后截面有效高度$h_{{m0}}=h={0,5}mm$\\", IH);
         sw1.WriteLine(@"六、计算\\");
         sw1.WriteLine(@"1、确定原梁承载力\\[9pt]");
         /* -------------------- 确定原梁承载力 -------------------- */
         if (KDZ == 0)
         {/* 非抗震: 判断是否为超筋,并计算BMU0 */
             // Both writers are closed before the capacity routine runs and reopened afterwards in
             // Append mode. Nothing buffered is lost, and neither file is held open by this method
             // during the call.
             sw1.Flush();
             sw1.Close();
             sw.Close();
             // m comes back from the routine and is read below as the over-reinforced flag; any m
             // > 0 ends the check.
             Bmmu0.BMMU0(IA, IAB, IB, IH, IBF, IHF, ICS, ISS, out n,out m,AS,ASB,FCD,out BMU0);
             BMU = BMU0;
             fsw1 = System.IO.File.Open("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
             sw1 = new System.IO.StreamWriter(fsw1, Encoding.GetEncoding("GB2312"));

             fsw = System.IO.File.Open("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
             sw = new System.IO.StreamWriter(fsw);
         }
         else
         {/* 抗震 */
             if (LABC == 1 || LABC == 2)
             {/*有地区,按GB50011-2010规范第11.4.1条，对承载能力计算有影响的系数，应按表11.4.1采用 */
                 sw1.Flush();
                 sw1.Close();
                 sw.Close();
                 // Classes A and B take the seismic capacity directly from BMMU0AB. It is stored
                 // in both BMU and BMU0, so the M0 check, the ratio and Asm,max below all use the
                 // seismic value.
                 Bmmu0AB.BMMU0AB(LABC, IA, IAB, IB, IH, IBF, IHF, ICS, ISS, out m, AS, ASB, out BMU0E);
                 fsw1 = System.IO.File.Open("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
                 sw1 = new System.IO.StreamWriter(fsw1, Encoding.GetEncoding("GB2312"));
                 fsw = System.IO.File.Open("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
                 sw = new System.IO.StreamWriter(fsw);
                 BMU = BMU0E;
                 BMU0 = BMU0E;
                 sw.WriteLine(" 原梁抗震受弯承载力 Mu0E=Mu0/γRa=Mu0/{0,6:F4}={1,8:F2}kN·m", IRE, BMU0 / 1e6);
             }
             else
             {
                 sw1.Flush();
                 sw1.Close();
                 sw.Close();
                 Bmmu0.BMMU0(IA, IAB, IB, IH, IBF, IHF, ICS, ISS, out n, out m, AS, ASB, FCD,out BMU0);
                 fsw1 = System.IO.File.Open("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
                 sw1 = new System.IO.StreamWriter(fsw1, Encoding.GetEncoding("GB2312"));
                 fsw = System.IO.File.Open("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
                 sw = new System.IO.StreamWriter(fsw);
                 // For the other classes the non-seismic Mu0 is divided by a fixed 0.75. BMU0
                 // stays non-seismic, so the later checks compare against the unscaled capacity.
                 BMU0E = BMU0 / 0.75;
                 sw1.WriteLine(@"原梁抗震受弯承载力$M_{{u0E}}=M_{{u0}}/\gamma_{{Ra}}={0,8:F2}/0.75={1,8:F2}kN\bullet m$\\[9pt]",
                     BMU0 / 1e6,BMU0E/1e6);
                 sw.WriteLine(" 原梁抗震受弯承载力 Mu0E=Mu0/γRa={0,8:F2}/0.75={1,8:F2}kN·m", BMU0 / 1e6, BMU0E / 1e6);
                 BMU = BMU0E;
             }
         }
         // XM0 is converted from kN·m to N·mm before the comparison. For example, XM0 = 120 gives
         // 1.2e8, which is then compared with BMU0.
         if (1E+06 * XM0 > BMU0)
         {
             sw1.WriteLine(@"加固前原作用弯矩标准值:\ $M_0={0,7:F2}kN\bullet m$不得大于梁原有承载力$M_{{u0}}={1,7:F2}kN\bullet m$\\[9pt]",
           XM0, BMU0 / 1e6);
             sw.WriteLine(" 加固前原作用弯矩标准值: M0={0,7:F2}kN·m不得大于梁原有承载力Mu0={1,7:F2}kN·m",
           XM0, BMU0 / 1e6);
             INFO = String.Format("M0k={0,7:F2}kN·m不得大于Mu0={1,7:F2}kN·m！", XM0, BMU0 / 1e6);
         }
         else if (m > 0)
         {/* 原结构超筋仅梁底加强 */
             // Text for the over-reinforced case: strengthening only the beam bottom cannot raise
             // the bending capacity, so no further calculation is made.
             sw1.WriteLine(@"原梁已经是超筋梁，仅梁底加强不能提高梁的受弯承载力\\[9pt]");
             sw.WriteLine(" 原梁已经是超筋梁，仅梁底加强不能提高梁的受弯承载力");
             INFO = String.Format("原梁已经是超筋梁，仅梁底加强不能提高梁的受弯承载力");
         }
         else
         {
             sw1.WriteLine(@"2、确定加固后梁的承载力\\[9pt]");
             // Prints M0/Mu0 as a percentage. For example, 30 kN·m against 150 kN·m gives 20%,
             // which is exactly the 0.2 boundary that selects the second-order branch below.
             sw1.WriteLine(@"$\frac{{M_0}}{{M_{{u0}}}}=\frac{{{0,9:F2}\times10^6}}{{{1,17:F2}\times10^6}}={2,6:F2}\%$\\[9pt]",XM0, BMU0 / 1e6,100 * XM0 / (BMU0/1e6));
             sw.WriteLine(" {{M_0}}/{{M_{{u0}}={0,9:F2}×10^6}}/{{{1,15:F2}×10^6}}={2,6:F2}%",
                 XM0, BMU0 / 1e6, 100 * XM0 / (BMU0/1e6));

             // FASGD opens text8.tex for writing on every call. A FileStream opened with only a
             // mode and an access shares the file for reading only, so the plain-text writer is
             // closed before the call and reopened afterwards.
             sw.Close();
            // Whole diameters of 6 mm or more (within 0.1) go to Rcmjpj1.FASGJ, and the rest go to
            // FASGD. For example, 8.0 gives DG0 = 8 and uses FASGJ(8), while 4.5 gives DG0 = 4 and
            // uses FASGD, which returns 9.62.
            XAS1 = (DG0 >= 6 && Math.Abs(DG - DG0) < 0.1) ? Rcmjpj1.FASGJ(DG0) : FASGD(DG);
            fsw = System.IO.File.Open("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            sw = new System.IO.StreamWriter(fsw);
            // Asm counts b/s + 1 bottom bars, each with area XAS1. For example, b = 250, s = 50
            // and 28.27 mm² give 6 × 28.27 = 169.6 mm².
            Asm = (1.0 + (double)IB / (double)JS) * XAS1;
            sw.WriteLine(" Asm=({0,4}/{1,3}+1)×{2,8:F2}={3,7:F1}mm^2", IB, JS, XAS1, Asm);
            sw1.WriteLine(@"$A_{{sm}}=(\frac{{{0,4}}}{{{1,3}}}+1)\times{2,8:F2}={3,7:F1}mm^2$\\[9pt]",
                   IB, JS, XAS1, Asm);

            /*---------------- 验算 Asm <= Asm,max = 0.4Mu0/(fmy×h0)，--------------*/
           double  Asmax = 0.40 * BMU0 / (FYD * (IH - IA));
            sw.WriteLine(" A_{{sm,max}}=(0.4×Mu0)/(Fmy×h0)=(0.4×{0,12:F2}×10^6)/({1,5:F0}×{2,4})={3,7:F1}mm^2", BMU0 / 1e6, FYD, IH - IA, Asmax);
            sw1.WriteLine(@"$A_{{sm,max}}=\frac{{0.4M_{{u0}}}}{{f_{{my}}{{h_0}}}}=\frac{{0.4\times{0,12:F2}\times10^6}}{{{1,5:F0}\times{2,4}}}={3,7:F1}mm^2$\\[9pt]",
                BMU0 / 1e6, FYD, IH - IA, Asmax);
            // If Asm exceeds Asm,max, the report records the failure and jumps straight to L9999,
            // so Asm1 and the capacity are not computed.
            if (Asm <= Asmax)
            {
                sw.WriteLine(" A_{sm}≤A_{sm,max}, 满足CECS242-2016式(5.2.2-8)要求。");
                sw1.WriteLine(@"$A_{sm}\leq A_{sm,max}$,\ 满足CECS242-2016式(5.2.2-8)要求。\\[9pt]");
            }
            else
            {
                sw1.WriteLine(@"$A_{sm}>A_{sm,max}$,\ 不满足CECS242-2016式(5.2.2-8)要求。\\[9pt]");
                sw.WriteLine(" Asm＞Asm,max,不满足CECS242-2016式(5.2.2-8)");
                INFO = String.Format("Asm＞Asm,max,不满足CECS242式(5.2.2-8)");
                goto L9999;
            }

            /*---------------- 计算补充计算宽度钢筋的总面积Asm1 -------------*/
            Vsm1 = 2 * (IH /KS ) * XAS1;
            sw1.WriteLine(@"$A_{{sm1}}=\frac{{{0,4}}}{{{1,3}}}\times{2,9:F2}\times2={3,7:F1}mm^2$\\[9pt]", 
                IH, KS, XAS1, Vsm1);
            sw.WriteLine(" A_{{sm}}={0,7:F1}, A_{{sm1}}={1,7:F1}mm^2",Asm,Vsm1);
           
            // A ratio M0/Mu0 below 0.2 uses the one-time loading formulas; 0.2 and above use the
            // second-order formulas, which include the initial steel strain.
            if (XM0 / (BMU0/1e6) < 0.20)
            {
                sw1.WriteLine(@"据CECS242-2016公式(5.3.1-2)\\[9pt]");
                sw1.WriteLine(@"$x=\frac{f_yA_s+f_{my}A_{sm}+0.8f_{my1}A_{sm1}-f'_yA'_s}{\alpha_1f_cb+2\alpha_1f_{mc}t_1+0.8f_{my1}A_{sm1}/h}$\\[9pt]");
                // The side mesh is counted at 0.8 of fmy1. Its area is also smeared over the
                // height h in the denominator, next to the concrete width term and the two mortar
                // layers of thickness t.
                X = (FY*AS + FYD * Asm + 0.8*FYD * Vsm1 - FY * ASB) / (ALPHA1*FCD * IB + 2 * ALPHA1 * FMC * MH + 0.8*FYD * Vsm1 / IH);
                sw1.WriteLine("$=\\frac{{{0,4:F0}\\times{1,7:F1}+{2,4:F0}\\times{3,7:F1}+0.8\\times{4,4:F0}\\times{5,7:F1}-{6,4:F0}\\times{7,7:F1} }}{{{8,4:F2}\\times{9,4:F1}\\times{10,4}+2\\times{11,4:F2}\\times{12,4:F1}\\times{13,4}+0.8\\times{14,4:F0}\\times{15,7:F1}/{16,4}}}={17,7:F1}mm$\\\\[9pt]",
               FY,AS,FYD,Asm, FYD, Vsm1,FY,ASB,ALPHA1,FCD,IB,ALPHA1,FMC, MH, FYD, Vsm1, IH, X);
                sw.WriteLine(" 据CECS242-2016公式(5.3.1-2),x={0,7:F1}mm",X);
                // x is limited to ξb·h, measured over the full height h, and the capped value
                // feeds the moment formula.
                if (X <= XMAX * IH)
                {
                    sw1.WriteLine(@"$x\leq\xi_bh_{{m0}}={0,5:F3}\times{1,4}mm={2,6:F1}mm$\\[9pt]", XMAX, IH, XMAX * IH);
                }
                else if (X > XMAX * IH)
                {
                    sw1.WriteLine(@"$x>\xi_bh_0,\ $取$x=\xi_bh_{{m0}}={0,5:F3}\times{1,4}mm={2,6:F1}mm$\\[9pt]", XMAX, IH, XMAX * IH);
                    X = XMAX * IH;
                }

                if (KDZ == 0)
                {/* 不考虑抗震，用加固后梁极限承载力公式 */
                     // When x reaches 2a', moments use x/2 as the lever arm. Otherwise x is taken
                     // as 2a', and the compression steel term drops out.
                     if (X >= 2 * IAB)
                    {
                        sw1.WriteLine(@"据CECS242-2016公式(5.3.1-1)\\[9pt]");
                        sw1.WriteLine(@"$M_u=f_yA_s(h_0-x/2)+f_{my}A_{sm}(h_{m0}-x/2)$\\[9pt]");
                        sw1.WriteLine(@"$+f_{my1}A_{sm1}\frac{0.8(h-x)}{h}(0.6h-0.1x)+f'_yA'_s(x/2-a')$\\[9pt]");
                        // The result is in N·mm. The side mesh term multiplies its force by the
                        // lever-arm factor 0.8(h − x)/h·(0.6h − 0.1x).
                        BMU = FY * AS * (Y1 - X / 2.0) + FYD * Asm * (IH - X / 2.0) + FYD * Vsm1* 0.8 * (IH - X) * (
                             0.60 * IH - 0.10 * X) / (FM0 * 1.0)
                              + FY * ASB * (0.5 * X - IAB);
                        sw1.WriteLine(@"$={0,4:F0}\times{1,7:F1}\times({2,4}-{3,7:F1}/2)+{4,4:F0}\times{5,7:F1}\times({6,5}-{7,7:F1}/2)$\\[9pt]",
                            FY, AS, IH - IA, X, FYD, Asm, IH, X);
                        sw1.WriteLine(@"$+{0,4:F0}\times{1,7:F1}\times\frac{{0.8\times({2,4}-{3,6:F1})}}{{{4,4}}}\times(0.6\times{5,4}-0.1\times{6,7:F1})$\\[9pt]",
                   FYD, Vsm1, IH, X, IH, IH, X);
                        sw1.WriteLine(@"$+{0,4:F0}\times{1,7:F1}\times({2,7:F1}/2-{3,3})={4,7:F2}kN\bullet m$\\[9pt]",
                            FY,ASB, X, IAB, BMU / 1e6);
                    }
                    else if (X < 2 * IAB)
                    {
                        sw1.WriteLine(@"$x<2a'$\\[9pt]");
                        sw1.WriteLine(@"$M_u=f_yA_s(h_0-a')+f_{my}A_{sm}(h_{m0}-a')$");
                        sw1.WriteLine(@"$+f_{my1}A_{sm1}\frac{0.8(h-2a')}{h}(0.6h-0.2a')$\\[9pt]");
                        BMU = FY * AS * (Y1 - IAB) + FYD * Asm * (IH - IAB) + FYD * Vsm1 * 0.8 * (IH -2*IAB) * (
                            0.6 * IH - 0.2 * IAB) / (FM0 * 1.0);
                        sw1.WriteLine(@"$={0,4:F0}\times{1,7:F1}\times({2,4}-{3,3})+{4,4:F0}\times{5,7:F1}\times({6,5}-{7,3})$\\[9pt]",
                          FY,AS,IH-IA,IAB,FYD,Asm,IH,IAB);
                        sw1.WriteLine(@"$+{0,4:F0}\times{1,7:F1}\times\frac{{0.8\times({2,4}-{3,3})}}{{{4,4}}}\times(0.6\times{5,4}-0.2\times{6,3})={7,7:F2}kN\bullet m$\\[9pt]",
                             FYD,Vsm1,IH,2*IAB,IH,IH,IAB,BMU/1e6);
                    }
                }
                else if (KDZ > 0)
                {/* 考虑抗震，用RE * 加固后梁极限承载力公式即：（加固前公式 * RE）*/
                    if (X >= 2 * IAB)
                    {
                        sw1.WriteLine(@"据CECS242-2016公式(5.3.1-1)\\[9pt]");
                        sw1.WriteLine(@"$M_u=[f_yA_s(h_0-x/2)+f_{my}A_{sm}(h_{m0}-x/2)]/\gamma_{Ra}$\\[9pt]");
                        sw1.WriteLine(@"$+[f_{my1}A_{sm1}\frac{0.8(h-x)}{h}(0.6h-0.1x)+f'_yA'_s(x/2-a')]/\gamma_{Ra}$\\[9pt]");
                        // Same moment as the non-seismic case, divided by IRE (0.75, or 0.6375 for
                        // class A), which raises the reported capacity.
                        BMU = (FY * AS * (Y1 - X / 2.0) + FYD * Asm * (IH - X / 2.0) + FYD * Vsm1 * 0.8 * (IH -
                             X) * (0.60 * IH - 0.10 * X) / (FM0 * 1.0) + FY * ASB * (0.5 * X - IAB))/IRE;
                        sw1.WriteLine(@"$=[{0,4:F0}\times{1,7:F1}\times({2,4}-{3,7:F1}/2)+{4,4:F0}\times{5,7:F1}\times({6,5}-{7,7:F1}/2)]/{8,7:F4}$\\[9pt]",
                            FY, AS, IH - IA, X, FYD, Asm, IH,X,IRE);
                        sw1.WriteLine(@"$+{0,4:F0}\times{1,7:F1}\times\frac{{0.8\times({2,4}-{3,6:F1})}}{{{4,4}}}(0.6\times{5,4}-0.1\times{6,7:F1})/{7,7:F4}$\\[9pt]",
                   FYD,Vsm1, IH, X, IH,IH,X,IRE);
                        sw1.WriteLine(@"$+{0,4:F0}\times{1,7:F1}\times({2,7:F1}/2-{3,3})/{4,7:F4}$\\[9pt]",
                            FY, ASB, X, IAB,IRE);
                        sw1.WriteLine(@"$={0,12:F2}kN\bullet m$\\[9pt]", BMU / 1e6);
                    }
                    else if (X < 2 * IAB)
                    {
                        sw1.WriteLine(@"$x<2a'$\\[9pt]");
                        sw1.WriteLine(@"$M_u=[f_yA_s(h_0-a')+f_{my}A_{sm}(h_{m0}-a')]/\gamma_{Ra}$\\[9pt]");
                        sw1.WriteLine(@"$+[f_{my1}A_{sm1}\frac{0.8(h-2a')}{h}(0.6h-0.2a')]/\gamma_{Ra}$\\[9pt]");
                        BMU = (FY * AS * (Y1 - IAB) + FYD * Asm * (IH - IAB) + FYD * Vsm1 * 0.8 * (IH - 2 *
                            IAB) * (0.6 * IH - 0.2 * IAB) / (FM0 * 1.0))/IRE;
                        sw1.WriteLine(@"$=[{0,4:F0}\times{1,7:F1}\times({2,4}-{3,3})+{4,4:F0}\times{5,7:F1}\times({6,5}-{7,3})]/{8,7:F4}$\\[9pt]",
                          FY, AS, IH - IA, IAB, FYD, Asm, IH,IAB,IRE);
                        sw1.WriteLine(@"$+{0,4:F0}\times{1,7:F1}\times\frac{{0.8\times({2,4}-{3,3})}}{{{4,4}}}(0.6\times{5,4}-0.2\times{6,3})/{7,7:F4}={8,12:F2}kN\bullet m$\\[9pt]",
                             FYD, Vsm1, IH, 2*IAB, IH, IH, IAB,IRE,BMU/1e6);
                    }
                }
                // Summary for the one-time branch. INFO holds the same x and Mu and reaches
                // StaticParameter.TXT at L9999.
                sw.WriteLine(" 一次受力计算,x={0,6:F1}mm, Mu={1,8:F2}kN·m",X,BMU/1e6);
                INFO = String.Format("一次受力,x={0,6:F1}mm, Mu={1,8:F2}kN·m",X,BMU/1e6);
            }
            else
            {
                sw1.WriteLine(@"据CECS242-2016公式(5.3.4-4)\\[9pt]");
                /* 初始计算 */
                SAFS = 1E+06 * XM0 / (0.87 * ES * AS * Y1);
                sw1.WriteLine(@"$\epsilon_{{s0}}=\frac{{M_{{0k}}}}{{0.87E_sA_sh_0}}=\frac{{{0,8:F2}\times10^6}}{{0.87\times{1,9:F0}\times{2,7:F1}\times{3,4}}}={4,9:F7}$\\[9pt]",
                    XM0, ES, AS, IH - IA, SAFS);
                sw.WriteLine(" 据CECS242-2016公式(5.3.4-4),εs0=M/(0.87Es×As×h0)={0,9:F7}", SAFS);
                
                // The factor 1.6h/h0 − 0.6 turns the steel strain into the strain at the mesh
                // level. For example, h = 500 and h0 = 465 give 1.7204 − 0.6 = 1.1204, so εsm0 ≈
                // 0.00066.
                SBB = 1.6 * IH / Y1;
                SMB2 = SBB - 0.6;
                SCC = SAFS * SMB2;

                sw1.WriteLine(@"$\epsilon_{{sm0}}=(1.6\frac{{h}}{{h_0}}-0.6)\epsilon_{{s0}}=(1.6\times\frac{{{0,4}}}{{{1,4}}}-0.6)\times{2,9:F7}={3,9:F7}$\\[9pt]",
                   IH,IH-IA, SAFS, SCC);
                sw.WriteLine(" εsm0=(1.6h/h0-0.6)εs0={0,9:F7}", SCC);
             
                sw1.WriteLine(@"据CECS242-2016公式(5.3.4-2)\\[9pt]");
                sw1.WriteLine(@"$\xi'_b=\frac{\beta_1}{1+\frac{f_{my}}{\epsilon_{cu}E_{sm}}+\frac{\epsilon_{sm0}}{\epsilon_{cu}}}$");
                 // ξ'b uses β1 = 0.8 and εcu = 0.0033. For example, with fmy = 360, Esm = 2e5 and
                 // εsm0 = 0.00066, this is 0.8/(1 + 0.5455 + 0.2) ≈ 0.458.
                 XBD = 0.8 / (1.0 + FYD / (0.0033 * ESP) + SCC / 0.0033);
                 sw1.WriteLine(@"$=\frac{{0.8}}{{1+\frac{{{0,4:F0} }}{{0.0033\times{1,9:F0} }}+\frac{{{2,9:F7} }}{{0.0033}}}}={3,5:F3}$\\[9pt]", FYD,ESP,SCC,XBD);
                sw.WriteLine(" 据CECS242-2016公式(5.3.4-2), ξ'b={0,5:F3}", XBD);


                sw1.WriteLine(@"据CECS242-2016公式(5.3.2-2)\\[9pt]");
                sw1.WriteLine(@"$x=\frac{f_yA_s+f_{my}A_{sm}+0.4f_{my1}A_{sm1}-f'_yA'_s}{\alpha_1f_cb+2\alpha_1f_{mc}t_1+0.4f_{my1}A_{sm1}/h}$\\[9pt]");
                // Same form as the one-time formula, but the side mesh is counted at 0.4 instead
                // of 0.8 of fmy1.
                X = (FY * AS + FYD * Asm + 0.4*FYD * Vsm1 - FY * ASB) / (ALPHA1*FCD * IB + 2 * ALPHA1 * FMC * MH + 0.4*FYD * Vsm1 / IH);
                sw1.WriteLine(@"\indent$=\frac{{{0,4:F0}\times{1,7:F1}+{2,4:F0}\times{3,7:F1}+0.4\times{4,4:F0}\times{5,7:F1}-{6,4:F0}\times{7,7:F1} }}{{{8,4:F2}\times{9,4:F1}\times{10,4}+2\times{11,4:F2}\times{12,4:F1}\times{13,4}+0.4\times{14,4:F0}\times{15,7:F1}/{16,4}}}$\\[9pt]",
FY,AS,FYD,Asm, FYD, Vsm1,FY,ASB,ALPHA1,FCD,IB,ALPHA1,FMC, MH, FYD, Vsm1, IH);
                sw1.WriteLine(@"\indent$={0,7:F1}mm$\\[9pt]",X);
                sw.WriteLine(" 据CECS242-2016公式(5.3.3-2), x={0,7:F1}mm",X);
                // x is first compared with ξb0·h0. Only within that limit is it also capped at
                // ξ'b·h. Beyond it, x is solved again from a quadratic.
                if (X <= XBMAX * Y1)
                {
                    sw.WriteLine(" x≤ξb0×h0={0,5:F3}×{1,4}={2,6:F1}mm", XBMAX, Y1, XBMAX * Y1);
                    sw1.WriteLine(@"$x\leq\xi_{{b0}}h_0={0,5:F3}\times{1,4}mm={2,6:F1}mm$\\[9pt]",
                                                XBMAX, Y1, XBMAX * Y1);
                    if (X <= XBD * IH)
                    {
                        sw1.WriteLine(@"$x\leq\xi'_bh={0,5:F3}\times{1,4}mm={2,6:F1}mm$\\[9pt]",
                         XBD, IH, XBD * IH);
                        sw.WriteLine(" x≤ξ'b×h={0,5:F3}×{1,4}={2,6:F1}mm", XBD, IH, XBD * IH);
                    }
                    else if (X > XBD * IH)
                    {
                        sw1.WriteLine(@"$x>\xi'_bh,\ $取$x=\xi'_bh={0,5:F3}\times{1,4}mm={2,6:F1}mm$\\[9pt]",
                          XBD, IH, XBD * IH);
                        X = XBD * IH;
                        sw.WriteLine(" x>ξ'b×h, 取x=ξ'b×h");
                    }
                    if (KDZ == 0)
                    {/* 不考虑抗震，用加固后梁极限承载力公式 */
                        if (X >= 2 * IAB)
                        {
                            sw1.WriteLine(@"据CECS242-2016公式(5.3.3-1)\\[9pt]");
                            sw1.WriteLine(@"$M_u=f_yA_s(h_0-x/2)+f_{my}A_{sm}(h-x/2)$\\[9pt]");
                            sw1.WriteLine(@"\indent$+f_{my1}A_{sm1}\frac{0.4(h-x)}{h}\frac{(2.2h-0.7x)}{3}$");
                            sw1.WriteLine(@"$+f'_yA'_s(x/2-a')$\\[9pt]");
                            // In the second-order case the side mesh lever arm becomes 0.4(h −
                            // x)/h·(2.2h − 0.7x)/3. With x = 2a', the last factor becomes (2.2h −
                            // 1.4a')/3.
                            BMU = FY * AS * (Y1 - X / 2.0) + FYD * Asm * (IH - X / 2.0) + FYD * Vsm1 * 0.4 * (IH - X) * (
                                 2.20 * IH - 0.70 * X) / (3.0 * FM0 * 1.0) + FY * ASB * (0.5 * X - IAB);
                            sw1.WriteLine(@"\indent$={0,4:F0}\times{1,7:F1}\times({2,4}-{3,7:F1}/2)+{4,4:F0}\times{5,7:F1}\times({6,4}-{7,7:F1}/2)$\\[9pt]",
                                FY, AS, IH - IA, X, FYD, Asm, IH, X);
                            sw1.WriteLine(@"\indent$+{0,4:F0}\times{1,7:F1}\times\frac{{0.4\times({2,4}-{3,6:F1})}}{{{4,4}}}\frac{{(2.2\times{5,4}-0.7\times{6,7:F1})}}{{3}}$\\[9pt]",
                       FYD,Vsm1, IH, X, IH, IH, X);
                            sw1.WriteLine(@"\indent$+{0,4:F0}\times{1,7:F1}\times({2,7:F1}/2-{3,3})={4,7:F2}kN\bullet m$\\[9pt]",
                       FY, ASB, X, IAB, BMU / 1e6);
                        }
                        else if (X < 2 * IAB)
                        {
                            sw1.WriteLine(@"$x<2a'$\\[9pt]");
                            sw1.WriteLine(@"$M_u=f_yA_s(h_0-a')+f_{my}A_{sm}(h-a')$");
                            sw1.WriteLine(@"$+f_{my1}A_{sm1}\frac{0.4(h-2a')}{h}\frac{(2.2h-1.4a')}{3}$\\[9pt]");
                            BMU = FY * AS * (Y1 - IAB) + FYD * Asm * (IH - IAB) + FYD * Vsm1 * 0.4 * (IH - 2 * IAB) * (
                                 2.2 * IH - 1.4 * IAB) / (3.0 * FM0 * 1.0);
                            sw1.WriteLine(@"\indent$={0,4:F0}\times{1,7:F1}\times({2,4}-{3,3})+{4,4:F0}\times{5,7:F1}\times({6,4}-{7,3})$\\[9pt]",
                                FY, AS, IH - IA, IAB, FYD, Asm, IH, IAB);
                            sw1.WriteLine(@"\indent$+{0,4:F0}\times{1,7:F1}\times\frac{{0.4\times({2,4}-{3,3})}}{{{4,4}}}\frac{{(2.2\times{5,4}-1.4\times{6,3})}}{{3}}={7,7:F2}kN\bullet m$\\[9pt]",
                         FYD,Vsm1, IH,2*IAB,IH, IH,IAB, BMU / 1e6);
                        }
                    }
                    else if (KDZ > 0)
                    {/* 考虑抗震，用RE * 加固后梁极限承载力公式即：（加固前公式 * RE）*/
                        if (X >= 2 * IAB)
                        {
                            sw1.WriteLine(@"据CECS242-2016公式(5.3.3-1)\\[9pt]");
                            sw1.WriteLine(@"$M_u=[f_yA_s(h_0-x/2)+f_{my}A_{sm}(h-x/2)]/\gamma_{Ra}$\\[9pt]");
                            sw1.WriteLine(@"$+[f_{my1}A_{sm1}\frac{0.4(h-x)}{h}\frac{(2.2h-0.7x)}{3}$");
                            sw1.WriteLine(@"$+f'_yA'_s(x/2-a')]/\gamma_{Ra}$\\[9pt]");
                            // Same as the non-seismic second-order moment, with the whole sum
                            // divided by IRE.
                            BMU = (FY * AS * (Y1 - X / 2.0) + FYD * Asm * (IH - X / 2.0) + FYD * Vsm1 * 0.4 * (IH -
                                 X) * (2.20 * IH - 0.70 * X) / (3.0 * FM0 * 1.0) + FY * ASB * (0.5 * X - IAB)) / IRE;
                            sw1.WriteLine(@"\indent$=[{0,4:F0}\times{1,7:F1}\times({2,4}-{3,7:F1}/2)+{4,4:F0}\times{5,7:F1}\times({6,4}-{7,7:F1}/2)]/{8,7:F4}$\\[9pt]",
                                FY, AS, IH - IA, X, FYD, Asm, IH, X,IRE);
                            sw1.WriteLine(@"\indent$+{0,4:F0}\times{1,7:F1}\times\frac{{0.4\times({2,4}-{3,6:F1})}}{{{4,4}}}\frac{{(2.2\times{5,4}-0.7\times{6,7:F1})}}{{3}}/{7,7:F4}$\\[9pt]",
                       FYD, Vsm1,IH, X, IH, IH, X, IRE);
                            sw1.WriteLine(@"\indent$+{0,4:F0}\times{1,7:F1}\times({2,7:F1}/2-{3,3})/{4,7:F4}={5,12:F2}kN\bullet m$\\[9pt]",
                      FY, ASB, X, IAB, IRE, BMU / 1e6);
                        }
                        else if (X < 2 * IAB)
                        {
                            sw1.WriteLine(@"$x<2a'$\\[9pt]");
                            sw1.WriteLine(@"$M_u=[f_yA_s(h_0-a')+f_{my}A_{sm}(h-a')]/\gamma_{Ra}$\\[9pt]");
                            sw1.WriteLine(@"\indent$+[f_{my1}A_{sm1}\frac{0.4(h-2a')}{h}\frac{(2.2h-1.4a')}{3}$");
                            sw1.WriteLine(@"$]/\gamma_{Ra}$\\[9pt]");
                            BMU = (FY * AS * (Y1 - IAB) + FYD * Asm * (IH - IAB) + FYD * Vsm1 * 0.4 * (IH - 2 * IAB) * (
                                 2.20 * IH - 1.40 * IAB) / (3.0 * FM0 * 1.0))/IRE;
                            sw1.WriteLine(@"\indent$=[{0,4:F0}\times{1,7:F1}\times({2,4}-{3,3})+{4,4:F0}\times{5,7:F1}\times({6,4}-{7,3})]/{8,7:F4}$\\[9pt]",
                                FY, AS, IH - IA,IAB, FYD, Asm, IH,IAB,IRE);
                            sw1.WriteLine(@"\indent$+{0,4:F0}\times{1,7:F1}\times\frac{{0.4\times({2,4}-{3,3})}}{{{4,4}}}\frac{{(2.2\times{5,4}-1.4\times{6,3})}}{{3}}/{7,7:F4}={8,12:F2}kN\bullet m$\\[9pt]",
                         FYD,Vsm1, IH,2*IAB,IH, IH,IAB,IRE, BMU / 1e6);
                        }
                    }
                    // For the ξb0·h0 branch, this line and the summary after the branch close the
                    // text log.
                    sw.WriteLine(" 据CECS242-2016公式(5.3.2-1), Mu={0,7:F2}kN·m",BMU/1e6);
                }
                else if (X > XBMAX * Y1)
                {
                    sw.WriteLine(" x＞ξb0×h0={0,5:F3}×{1,4}={2,6:F1}mm", XBMAX, Y1, XBMAX * Y1);
                    sw1.WriteLine(@"$x>\xi_{{b0}}h_0={0,5:F3}\times{1,4}mm={2,6:F1}mm$\\[9pt]",
                         XBMAX, Y1, XBMAX * Y1);
                    sw.WriteLine(" 将CECS242-2016式(5.3.3-2)，(5.3.3-3)联立得到x二次方程");
                    sw1.WriteLine(@"取$\epsilon_{sm}=\epsilon_{sm1}$\\[9pt]");
                    sw1.WriteLine(@"将CECS242-2016式(5.3.3-2)，(5.3.3-3)联立得到$x$二次方程，其系数如下：\\[9pt]");
                    // A is the coefficient of x², with the side mesh stress written as Esm·(εcu +
                    // εsm0)·Asm1/h. It can turn negative if that stiffness term exceeds the
                    // concrete and mortar terms.
                    S1 = ALPHA1 * FCD * IB + 2 * ALPHA1 * FMC * MH - ESP * Vsm1 * (0.0033 + SCC) / IH;
                    sw1.WriteLine(@"$A=\alpha_1f_cb+2\alpha_1f_{mc}t_1-E_{sm}A_{sm1}(\epsilon_{cu}+\epsilon_{sm0})/h$\\[9pt]");
                    sw1.WriteLine(@"$={0,4:F2}\times{1,5:F1}\times{2,4}+2\times{3,4:F2}\times{4,5:F1}\times{5,4}-{6,9:F0}\times{7,7:F1}\times(0.0033+{8,7:F4})/{9,4}$\\[9pt]",
                       ALPHA1, FCD,IB,ALPHA1,FMC,MH,ESP,Vsm1,SCC,IH);
                    sw1.WriteLine(@"$={0,9:F1}+{1,9:F1}-{2,9:F1}={3,9:F1}$\\[9pt]",
                        ALPHA1 * FCD * IB, 2 * ALPHA1 * FMC * MH, ESP * Vsm1 * (0.0033 + SCC) / IH,S1);
                    // B combines the net original steel force with the mesh force at strain εcu +
                    // εsm0, with the side mesh counted at 0.4.
                    S2 = -FY * (AS - ASB) + ESP * (0.40 * Vsm1 + Asm) * (0.0033 + SCC);
                    sw1.WriteLine(@"$B=-f_y(A_s-A'_s)+E_{sm}(A_{sm}+0.4A_{sm1})(\epsilon_{cu}+\epsilon_{sm0})$\\[9pt]");
                    sw1.WriteLine(@"$=-{0,4:F0}\times({1,7:F1}-{2,7:F1})+{3,9:F0}\times({4,7:F2}+0.4\times{5,7:F2})\times(0.0033+{6,7:F4})]$\\[9pt]",
                       FY, AS, ASB, ESP, Asm,Vsm1,SCC);
                    sw1.WriteLine(@"$=-{0,13:F1}+{1,13:F1}={2,13:F1}$\\[9pt]",
                         FY * (AS - ASB), ESP * (0.40 * Vsm1 + Asm) * (0.0033 + SCC),S2);
                    // C is negative for positive areas and moduli. When A is positive, the
                    // normalised C is also negative, so the two roots have opposite signs.
                    S11 = -ESP * (0.32 * Vsm1 + 0.80 * Asm) * IH * 0.0033;//Asm=（1+b/js）*s*n
                    sw1.WriteLine(@"$C=-E_{sm}(0.32A_{sm1}+0.8A_{sm})h\epsilon_{cu}$\\[9pt]");
                    sw1.WriteLine(@"$={0,9:F0}\times(0.32\times{1,7:F2}+0.8\times{2,7:F2})\times{3,4}\times0.0033={4,13:F1}$\\[9pt]",
                        ESP,Vsm1,Asm,IH,S11);
                    sw1.WriteLine(@"化为标准二次方程$x^2+Bx+C=0$\\[9pt]");
                    // Dividing by A gives x² + Bx + C = 0. From here on, S2 and S11 hold the
                    // normalised coefficients, not the printed A, B and C.
                    S2 = S2 / S1; S11 = S11 / S1;
                    // A zero discriminant, which would mean a double root, is rejected together
                    // with negative ones. The report records the failure and goes to L9999.
                    if (S2 * S2 - 4.0 * S11 <= 0.0)
                    {
                        sw1.WriteLine(@"$A=1; B={0,11:F0}; C={1,15:F0}$\\[9pt]", S2, S11);
                        sw.WriteLine(" 解方程A=1; B={0,11:F0}; C={1,15:F0}", S2, S11);
                        sw1.WriteLine(@"标准二次方程根号下小于0,\ 可能截面尺寸过小！\\[9pt]");
                        sw.WriteLine(" 标准二次方程根号下小于0, 可能截面尺寸过小！");
                        INFO = String.Format("标准二次方程根号下小于0, 可能截面尺寸过小！");
                        goto L9999;
                    }
                    else
                    {
                        sw.WriteLine(" 解方程A=1; B={0,11:F0}; C={1,15:F0}; Sq={2,15:F1}", S2, S11, Math.Sqrt(S2 * S2 - 4.0 * S11));
                        sw1.WriteLine(@"$A=1,\ B={0,12:F0},\ C={1,15:F0},\ \sqrt{{B^2-4C}}={2,15:F1}$\\[9pt]",
                         S2,S11, Math.Sqrt(S2 * S2 - 4.0 * S11));
                        // Takes the root with +√. When the roots have opposite signs, this is the
                        // positive one.
                        X = (-S2 + Math.Sqrt(S2 * S2 - 4.0 * S11)) / 2.0;//解一元二次方程的求根公式（2）X的数
                        sw.WriteLine(" x={0,6:F1}mm",X);
                        sw1.WriteLine(@"$x={0,6:F1}mm$\\[9pt]", X);
                        // An x of 0.8h or more is only flagged; the calculation continues with
                        // this x.
                        if (X >= 0.80 * IH)
                        {
                            sw1.WriteLine(@"求出的$x$过大(＞0.8h)，不真实！可能有误。\\[9pt]");
                            sw.WriteLine(" 求出的x={0,7:F1}mm,过大(>0.8h)，不真实！可能有误。", X);
                            INFO = String.Format("x={0,7:F1}mm,过大(>0.8h)！可能有误。", X);
                        }
                        // εsm1 = (0.8h − x)·εcu/x − εsm0. For example, h = 500, x = 200 and εsm0 =
                        // 0.00066 give 0.00495 − 0.00066 = 0.00429.
                        YJX = (0.80 * IH - X) * 0.0033 / X - SCC;/* 参见138页 */
                        sw.WriteLine(" 据CECS242-2016公式(5.3.3-3),εsm1=(0.8h-x)εcu/x-εsm0={0,9:F7}", YJX);
                        sw1.WriteLine(@"$\epsilon_{{sm1}}=\frac{{0.8h-x}}{{x}}\epsilon_{{cu}}-\epsilon_{{sm0}}=\frac{{0.8\times{0,4}-{1,7:F1} }}{{{2,7:F1} }}\times0.0033-{3,9:F7}={4,9:F7}$\\[9pt]",
                         IH, X, X,SCC,YJX);

                        // A negative mesh strain is set to zero, so the mesh terms of the moment
                        // cannot become negative.
                        if (YJX < 0)
                        {
                            sw1.WriteLine(@"$\epsilon_{sm1}<0$,\ 取$\epsilon_{sm1}=0$\\[9pt]");
                            YJX = 0.0;
                        }
                        if (KDZ == 0)
                        {
                            sw1.WriteLine(@"$M_u=f_yA_s(h_0-x/2)+E_{sm}\epsilon_{sm}A_{sm}(h_{m0}-x/2)$\\[9pt]");
                            sw1.WriteLine(@"\indent$+E_{sm}\epsilon_{sm1}A_{sm1}\frac{0.4(h-x)}{h}\frac{(2.2h-0.7x)}{3}$");
                            sw1.WriteLine(@"$+f'_yA'_s(x/2-a')$\\[9pt]");
                            // In this branch the mesh stress is Esm·εsm1, not its yield strength,
                            // and the same strain is applied to both the bottom and side mesh
                            // terms.
                            BMU = FY * AS * (Y1 - X / 2.0) + ESP * YJX * Asm * (IH - X / 2.0) + ESP * YJX * Vsm1 * 0.4 *
                                (IH - X) * (2.20 * IH - 0.7 * X) / (3.0 * FM0 * 1.0) + FY * ASB * (0.5 * X - IAB);
                            sw1.WriteLine(@"\indent$={0,4:F0}\times{1,7:F1}\times({2,4}-{3,7:F1}/2)+{4,9:F0}\times{5,7:F4}\times{6,7:F1}\times({7,4}-{8,7:F1}/2)$\\[9pt]",
                       FY,AS,IH-IA,X,ESP,YJX,Asm,IH,X);
                            sw1.WriteLine(@"\indent$+{0,9:F0}\times{1,7:F4}\times{2,7:F1}\times\frac{{0.4\times({3,4}-{4,6:F1})}}{{{5,4}}}\times\frac{{(2.2\times{6,4}-0.7\times{7,7:F1})}}{{3}}$\\[9pt]",
                         ESP, YJX, Vsm1, IH, X, IH,IH,X);
                            sw1.WriteLine(@"\indent$+{0,4:F0}\times{1,7:F1}\times({2,7:F1}/2-{3,3})$\\[9pt]",
                         FY,ASB,X,IAB);
                            sw1.WriteLine(@"\indent$={0,12:F2}kN\bullet m$\\[9pt]", BMU/1e6);
                        }
                        else if (KDZ > 0)
                        {
                            sw1.WriteLine(@"$M_u=[f_yA_s(h_0-x/2)+E_{sm}\epsilon_{sm}A_{sm}(h_{m0}-x/2)]/\gamma_{Ra}$\\[9pt]");
                            sw1.WriteLine(@"\indent$+[f_{my1}A_{sm1}\frac{0.4(h-x)}{h}\frac{(2.2h-0.7x)}{3}$");
                            sw1.WriteLine(@"$+f'_yA'_s(x/2-a')]/\gamma_{Ra}$\\[9pt]");
                        }

                        // Every path through the quadratic branch sets this message and jumps to
                        // L9999, replacing any text stored at the 0.8h check. The second-order
                        // summary below is therefore written only for the ξb0·h0 branch.
                        sw.WriteLine(" x>ξb0×h0, 可能有误！");
                        INFO = String.Format("x>ξb0×h0, 可能有误！");
                        goto L9999;
                    }
                }
                sw.WriteLine(" 二次受力计算,x={0,6:F1}mm, Mu={1,8:F2}kN·m",X,BMU/1e6);
                INFO = String.Format("二次受力,x={0,6:F1}mm, Mu={1,8:F2}kN·m",X,BMU/1e6);
            }
        }
        // Common exit. INFO has been assigned on every route to this label and becomes
        // StaticParameter.TXT. The report is then closed with \end{document}, and both writers are
        // released.
        L9999:
            StaticParameter.TXT = INFO;
            sw1.WriteLine(@"\end{document}");
            sw1.Close(); sw.Close();
        }

        /// <summary>
        /// Matches DG against fixed diameters with a tolerance of 0.1 mm and returns the area in
        /// mm². Any other diameter writes an error line to text8.tex and returns 0.0, which then
        /// makes Asm and Asm1 zero.
        /// </summary>
        public static double FASGD(double DG)
        { /* 根据钢筋网直径计算钢筋网面积 */
            double ASGJ = 0.0;
            // text8.tex is opened on every call, even when a diameter matches, so callers must not
            // hold their own writer on that file at the same time.
            System.IO.FileStream fsw1 = new System.IO.FileStream("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            System.IO.StreamWriter sw1 = new System.IO.StreamWriter(fsw1);
            if (Math.Abs(DG-3.0)<0.1)
            {
                ASGJ = 3.94;
            }
            else if (Math.Abs(DG - 3.2) < 0.1)
            {
                ASGJ = 4.71;
            }
            else if (Math.Abs(DG - 3.6) < 0.1)
            {
                ASGJ = 6.16;
            }
            else if (Math.Abs(DG - 4.0) < 0.1)
            {
                ASGJ = 7.45;
            }
            else if (Math.Abs(DG - 4.2) < 0.1)
            {
                ASGJ = 7.79;
            }
            else if (Math.Abs(DG - 4.5) < 0.1)
            {
                ASGJ = 9.62;
            }
            else if (Math.Abs(DG - 6.0) < 0.1)
            {
                ASGJ = 28.27;
            }
            else if (Math.Abs(DG - 8.0) < 0.1)
            {
                ASGJ = 50.27;
            }
            else if (Math.Abs(DG - 10.0) < 0.1)
            {
                ASGJ = 78.54;
            }
            else
            {
                sw1.WriteLine(" ERROR //! in FASGJ,dg={0,5:F1}", DG);
            }
            sw1.Close();
            return ASGJ;
        }
    }
}

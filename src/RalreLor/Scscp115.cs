/*
 * Computes the confinement check for a column wrapped in prestressed high-strength steel wire
 * rope. Columns are rectangular, or circular when IB is 0. The check covers slenderness, confined
 * concrete strength, axial capacity before and after wrapping, and the stirrup volumetric ratio
 * and characteristic value λv before and after adding the rope's share. SCSC1105 drives the whole
 * calculation and writes two reports as it goes: a LaTeX body appended to temp9.tex in GB2312 and
 * a short plain-text summary written to text8.tex in UTF-8. For circular columns the original
 * stirrup ratio comes from CCPVE, which appends its own lines to temp9.tex, so the caller's writer
 * on that file is closed around that call. The one-line result, or the slenderness failure
 * message, ends up in StaticParameter.TXT.
 */
using System;

namespace RalreLor
{
    class Scscp115
    {
        /// <summary>
        /// 预应力高强钢丝绳矩形箍柱配箍特征值计算
        /// 编码SCSC1105
        /// </summary>
        /// <param name="NMGJ">工程名称</param>
        /// <param name="IA">IA纵筋保护层厚度(mm)</param>
        /// <param name="IB">IB柱截面宽度(mm)</param>
        /// <param name="IH">IH柱截面高度(mm)</param>
        /// <param name="ICS">ICS原构件混凝土强度等级</param>
        /// <param name="ISS">ISS原箍筋强度等级</param>
        /// <param name="JSS">纵筋强度等级</param>
        /// <param name="IGS">钢丝绳标准抗拉强度(MPa)</param>
        /// <param name="IDG">IDG原箍筋直径</param>
        /// <param name="JS">JS箍筋间距(mm)</param>
        /// <param name="ISR">绕丝间距(mm)</param>
        /// <param name="NB">NB箍筋肢数-宽度方向</param>
        /// <param name="NH">NH箍筋肢数-高度方向</param>
        /// <param name="LH0">原构件计算长度(mm)</param>
        /// <param name="AS">原构件的纵筋截面积(mm)</param>
        /// <param name="DG">绕丝直径(mm)</param>
        public static void SCSC1105(string NMGJ, int IA, int IB, int IH,
         int ICS, int ISS, int JSS, int IGS, int IDG, int JS, int ISR, int NB,
         int NH, int LH0, double AS, double DG)
        {
            int WPT;
            // Several variables hold more than one quantity in turn. RVE is first the lateral
            // confining stress f_l and later the rope's volumetric ratio increment. LJ is first
            // the slenderness ratio and later λv. RHO is first the longitudinal steel ratio and
            // later the total volumetric stirrup ratio.
            double RVE, CM, CN, A1, DVE, ASS, A0, FREP, LX, LY, KF, KR, LJ, FCC, FR;
            string NTXT;
            // π is 3.1416 here and in CCPVE, the same constant printed in the formulas, so printed
            // and computed figures agree.
            double PI = 3.1416;
            double PVE;

            // Grade-code lookups: ASS is the value reported as the stirrup design strength f_yv,
            // FCK and FC0 are printed as f_c0,k and f_c0, and FY as the longitudinal steel
            // strength f_y.
            ASS = RcmTROS0.GETFYV(ISS);
            int JCS = ICS;
            double FCK = Rallaren0.GETFCK(JCS);
            double FC0 = Rallaren0.GETFCD(JCS);

            double FY = Rallaren1.GETFY(JSS);
            double RHO;

            //打开文件准备写入，使用UTF-8编码以支持Unicode数学符号
            using (var FSW = new System.IO.FileStream("text8.tex", System.IO.FileMode.Create, System.IO.FileAccess.Write))
            using (var DT = new System.IO.StreamWriter(FSW, new System.Text.UTF8Encoding(false)))
            {
                //写入文件头
                NTXT = "预应力高强钢丝绳加固(PSWR)矩形柱配箍特征值";
                // The header goes out before any input table; a section figure is drawn only for
                // rectangular columns.
                Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 1105, NMGJ, NTXT);
                // IB equal to 0 selects the circular branch everywhere in this method, and IH is
                // then used as the diameter D.
                if (IB == 0)
                {
                    WPT = 20;
                }
                else
                {
                    TexFIG1A.TEXFIGST(IB, IH, NB, NH);
                }
                // Opened in append mode so this text follows what the header and figure routines
                // already wrote to temp9.tex.
                System.IO.FileStream FST = new System.IO.FileStream("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
                System.IO.StreamWriter DO = new System.IO.StreamWriter(FST, System.Text.Encoding.GetEncoding("GB2312"));

                DO.WriteLine("四、输入信息\\\\");
                DO.WriteLine("1、原构件信息\\\\");
                DO.WriteLine("\\begin{tabbing}");

                DO.WriteLine("\\hspace{{4em}}\\= 截面宽度：\\ $b={0,4}mm$\\\\", IB);
                DO.WriteLine("\\>截面高度：  \\ $h={0,4}mm$\\\\", IH);
                DO.WriteLine("\\>纵向钢筋截面面积：\\ $A_s={0,7:F1}mm^2$\\\\", AS);
                DO.WriteLine("\\>纵向钢筋保护层厚度：\\ $c={0,3}mm$\\\\", IA);
                // A diameter code of 7 stands for a 6.5 mm bar; DVE carries that real diameter
                // into the stirrup-ratio formulas below.
                if (IDG == 7)
                {
                    DO.WriteLine("\\>原箍筋直径：\\ 6.5mm\\\\");
                    DVE = 6.5;
                }
                else
                {
                    DO.WriteLine("\\>原箍筋直径：\\ {0,2}mm\\\\", IDG);
                    DVE = IDG;
                }
                DO.WriteLine("\\>原箍筋肢数：b边\\ {0,2}肢;\\ h边{1,2}肢\\\\", NB, NH);
                DO.WriteLine("\\>原箍筋间距：\\ {0,3}mm\\\\", JS);
                // Grades up to 300 get the HPB label and higher ones HRB; only the printed label
                // depends on this.
                if (JSS <= 300)
                {
                    DO.WriteLine("\\>纵筋强度等级：  \\ HPB{0,3}\\\\", JSS);
                }
                else
                {
                    DO.WriteLine("\\>纵筋强度等级：  \\ HRB{0,3}\\\\", JSS);
                }
                if (ISS <= 300)
                {
                    DO.WriteLine("\\>箍筋强度等级：  \\ HPB{0,3}\\\\", ISS);
                }
                else if (ISS > 300)
                {
                    DO.WriteLine("\\>箍筋强度等级：  \\ HRB{0,3}\\\\", ISS);
                }
                DO.WriteLine("\\end{tabbing}");
                DO.WriteLine("2、加固信息\\\\");
                DO.WriteLine("\\begin{tabbing}");
                DO.WriteLine("\\hspace{{4em}}\\= 钢丝绳标准抗拉强度：\\ $f_r={0,4}MPa$\\\\", IGS);
                // A1 is the cross-sectional area of one rope of diameter DG, as returned by
                // Scsb1102.ASOFGSS.
                A1 = Scsb1102.ASOFGSS(DG);
                DO.WriteLine("\\hspace{{4em}}\\= 绕丝直径$d={0,4:F1}mm$截面积$A_r={1,6:F2}mm^2$\\\\", DG, A1);
                DO.WriteLine("\\>绕丝间距\\ $s={0,3}mm$\\\\", ISR);
                DO.WriteLine("\\end{tabbing}");
                DO.WriteLine("五、计算系数\\\\");
                DO.WriteLine("\\hspace{{2em}}1、原纵筋抗拉强度设计值$f_{{y}}={0,4:F0}N/mm^2$\\\\", FY);
                DO.WriteLine("\\hspace{{2em}}2、原箍筋抗拉强度设计值$f_{{yv}}={0,4:F0}N/mm^2$\\\\", ASS);
                DO.WriteLine("\\hspace{{2em}}3、钢丝绳抗拉强度标准值$f_{{rk}}={0,4}N/mm^2$\\\\", IGS);
                // Design strength is the characteristic value divided by 1.47, e.g. IGS 1600 gives
                // FR ≈ 1088.4 N/mm².
                FR = IGS / 1.47;
                DO.WriteLine("\\hspace{{3.5em}}钢丝绳抗拉强度设计值$f_{{r}}=f_{{rk}}/1.47={0,6:F1}N/mm^2$\\\\", FR);
                DO.WriteLine("六、计算\\\\");
                DT.WriteLine(" 柱截面宽b={0,5}mm; 截面高h={1,5}mm; 纵筋保护层厚a={2,3}mm", IB, IH, IA);
                if (IDG == 7)
                {
                    DT.WriteLine(" 箍筋直径d=6.5mm;箍筋间距s={0,3}mm;箍筋肢数:b边={1,2}; h边={2,2}", JS, NB, NH);
                }
                else
                {
                    DT.WriteLine(" 箍筋直径d={0,2}mm;箍筋间距s={1,3}mm;箍筋肢数:b边={2,2}; h边={3,2}", IDG, JS, NB, NH);
                }
                DT.WriteLine(" 原箍筋抗拉强度设计值 Fyv={0,5:F0} N/mm^2, 钢丝绳抗拉强度标准值 Fr=Frk/1.47={1,6:F1}N/mm^2", ASS, FR);
                KF = 1.0;//层数影响系数=1.0
                DO.WriteLine("1、检查柱的长细比\\\\[9pt]");

                // Circular columns must satisfy l0/D ≤ 7, rectangular ones l0/b ≤ 8 using the
                // width. Failing either writes the message to both files, stores it in NTXT and
                // jumps to BAD, skipping every strength calculation.
                if (IB == 0) //--圆柱
                {
                    LJ = (double)LH0 / (double)IH;
                    if (LJ <= 7.0)
                    {
                        DO.WriteLine("$l_0/D={0,6}/{1,4}={2,7:F2}\\le 7$,\\ 柱的长细比满足要求\\\\[9pt]", LH0, IH, LJ);
                        DT.WriteLine(" L0/D={0,6}/{1,4}={2,7:F2}≤7, 柱的长细比满足要求", LH0, IH, LJ);
                    }
                    else
                    {
                        DO.WriteLine("$l_0/D={0,6}/{1,4}={2,7:F2}>7$,\\ 柱的长细比不满足要求\\\\[9pt]", LH0, IH, LJ);
                        DT.WriteLine(" L0/D={0,6}/{1,4}={2,7:F2}>7, 柱的长细比不满足要求", LH0, IH, LJ);
                        NTXT = string.Format("L0/D={0,6}/{1,4}={2,7:F2}>7,柱的长细比不满足要求", LH0, IH, LJ);
                        goto BAD;
                    }
                }
                else  //--矩形柱
                {
                    LJ = (double)LH0 / (double)IB;
                    if (LJ <= 8.0)
                    {
                        DO.WriteLine("$l_0/b={0,6}/{1,4}={2,7:F2}\\le 8$,\\ 柱的长细比满足要求\\\\[9pt]", LH0, IB, LJ);
                        DT.WriteLine(" L0/B={0,6}/{1,4}={2,7:F2}≤8, 柱的长细比满足要求", LH0, IB, LJ);
                    }
                    else
                    {
                        DO.WriteLine("$l_0/b={0,6}/{1,4}={2,7:F2}>8$,\\ 柱的长细比不满足要求\\\\[9pt]", LH0, IB, LJ);
                        DT.WriteLine(" L0/B={0,6}/{1,4}={2,7:F2}>8, 柱的长细比不满足要求", LH0, IB, LJ);
                        NTXT = string.Format("L0/B={0,6}/{1,4}={2,7:F2}>8,柱的长细比不满足要求", LH0, IB, LJ);
                        goto BAD;
                    }
                }
                DO.WriteLine("2、预应力高强钢丝绳缠绕的混凝土抗压强度\\\\[9pt]");
                DO.WriteLine("高强钢丝绳对混凝土柱侧向约束力\\\\[9pt]");
                // f_l = 2·f_r·A_r/(D·s_r); IH stands for D in both branches, so a rectangular
                // section uses its height here.
                RVE = 2.0 * FR * A1 / (IH * ISR);
                DO.WriteLine("$f_l=\\frac{{2f_rA_r}}{{Ds_r}}=\\frac{{2\\times{0,6:F1}\\times{1,6:F2} }}{{{2,5}\\times{3,3}}}={4,12:F3}N/mm^2$\\\\[9pt]",
                    FR, A1, IH, ISR, RVE);
                if (IB == 0)
                {
                    KR = 1.0;
                    DO.WriteLine("矩形截面长宽比影响系数,\\ 圆形截面$k_r=1$\\\\[9pt]");
                    // For a circle k_s and k_r are both 1, so the strength gain is 4·f_l/f_c0,k.
                    FCC = FC0 + 4.0 * RVE / FCK;
                    DO.WriteLine("$f_{{cc}}=f_{{c0}}+4k_sk_rf_l/f_{{c0,k}}={0,4:F1}+4\\times1\\times1\\times{1,6:F3}/{2,4:F1}={3,12:F2}N/mm^2$\\\\[9pt]",
                        FC0, RVE, FCK, FCC);
                }
                else
                {
                    // k_r = (b/h)^1.4, e.g. b 400 and h 500 give 0.8^1.4 ≈ 0.73; when b exceeds h,
                    // k_r exceeds 1.
                    KR = Math.Pow((double)IB / (double)IH, 1.4);
                    DO.WriteLine("矩形截面长宽比影响系数,\\ $k_r=(\\frac{{b}}{{h}})^{{1.4}}=(\\frac{{{0,4}}}{{{1,4}}})^{{1.4}}={2,5:F2}$\\\\[9pt]", IB, IH, KR);
                    // The factor 2·k_r equals 4·k_s·k_r with k_s = 0.5, as the printed formula
                    // shows.
                    FCC = FC0 + 2.0 * KR * RVE / FCK;
                    DO.WriteLine("$f_{{cc}}=f_{{c0}}+4k_sk_rf_l/f_{{c0,k}}={0,4:F1}+4\\times0.5\\times{1,6:F3}\\times{2,6:F3}/{3,4:F1}={4,12:F2}N/mm^2$\\\\[9pt]",
                        FC0, KR, RVE, FCK, FCC);
                }
                DO.WriteLine("3、加固前原柱的受压承载力\\\\[9pt]");
                if (IB == 0)
                {
                    // Gross area πD²/4 for a circle; RHO is the longitudinal steel ratio against
                    // it.
                    A0 = PI * IH * IH / 4.0;
                    RHO = AS / A0;
                    DO.WriteLine("$A_c=\\pi D^2/4=3.1416\\times{0,4}^2/4={1,12:F1}mm^2$\\\\[9pt]", IH, A0);
                }
                else
                {
                    // Gross area b·h for a rectangle, multiplied as integers before conversion to
                    // double.
                    A0 = IB * IH;
                    RHO = AS / A0;
                    DO.WriteLine("$A_c=bh={0,4}\\times{1,4}={2,12:F1}mm^2$\\\\[9pt]", IB, IH, A0);
                }
                DO.WriteLine("原有纵筋配筋率,\\ $\\rho=A_s/A_c={0,8:F1}/{1,12:F1}={2,8:F4}$\\\\[9pt]", AS, A0, RHO);
                double NU0, NU;
                // Above 3% steel the bar area is deducted from the concrete area. The same RHO
                // test picks the formula for both the original and the strengthened capacity, so
                // the two are computed alike.
                if (RHO <= 0.03)
                {
                    NU0 = 0.9 * (FC0 * A0 + FY * AS);
                    DO.WriteLine("$N_{{u0}}=0.9(f_{{c0}}A_c+f'_yA'_s)=0.9\\times({0,5:F1}\\times{1,12:F1}+{2,4:F0}\\times{3,8:F1})={4,12:F0}N$\\\\[9pt]",
                        FC0, A0, FY, AS, NU0);
                }
                else
                {
                    NU0 = 0.9 * (FC0 * (A0 - AS) + FY * AS);
                    DO.WriteLine("$N_{{u0}}=0.9[f_{{c0}}(A_c-A'_s)+f'_yA'_s]=0.9\\times[{0,5:F1}\\times({1,12:F1}-{2,8:F1})+{3,4:F0}\\times{4,8:F1}]={5,12:F0}N$\\\\[9pt]",
                        FC0, A0, AS, FY, AS, NU0);
                }
                DO.WriteLine("4、加固后柱的受压承载力计算值\\\\[9pt]");
                if (RHO <= 0.03)
                {
                    NU = 0.9 * (FCC * A0 + FY * AS);
                    DO.WriteLine("$N_u=0.9(f_{{cc}}A_c+f'_yA'_s)=0.9\\times({0,6:F2}\\times{1,12:F1}+{2,4:F0}\\times{3,8:F1})={4,12:F0}N$\\\\[9pt]",
                        FCC, A0, FY, AS, NU);
                }
                else
                {
                    NU = 0.9 * (FCC * (A0 - AS) + FY * AS);
                    DO.WriteLine("$N_u=0.9[f_{{cc}}(A_c-A'_s)+f'_yA'_s]=0.9\\times[{0,6:F2}\\times({1,12:F1}-{2,8:F1})+{3,4:F0}\\times{4,8:F1}]={5,12:F0}N$\\\\[9pt]",
                        FCC, A0, AS, FY, AS, NU);
                }
                // The strengthened capacity is capped at 1.5 times the original. For example, N_u0
                // = 2,000,000 N and N_u = 3,200,000 N give N_u = 3,000,000 N, printed as 3000.00
                // kN. Capacities stay in N and are divided by 1000 only for printing.
                if (NU > NU0 * 1.5)
                {
                    DO.WriteLine("加固后柱的受压承载力计算值超出原柱承载力150\\%，取$N_u=1.5N_{{u0}}={0,9:F2}kN$\\\\[9pt]", 1.5 * NU0 / 1000);
                    NU = 1.5 * NU0;
                }
                else
                {
                    DO.WriteLine("加固后柱的受压承载力计算值不超出原柱承载力150\\%，取$N_u={0,9:F2}kN$\\\\[9pt]", NU / 1000);
                }
                DO.WriteLine("5、原柱的体积配箍率\\\\[9pt]");

                if (IB == 0)  //--圆柱，调子程序计算
                {
                    // CCPVE opens its own write stream on temp9.tex, and a FileStream opened for
                    // writing shares only read access by default. A second writer would therefore
                    // fail while DO is open, so DO is closed first and a new writer then appends
                    // after CCPVE's lines.
                    DO.Close();
                    CCPVE(IA, DVE, IH, JS, NB, out PVE);
                    //打开文件准备追加
                    FST = new System.IO.FileStream("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
                    //建立StreamWriter的实例DO，编码方式为GBK
                    DO = new System.IO.StreamWriter(FST, System.Text.Encoding.GetEncoding("GB2312"));
                }
                else // --矩形柱
                     //根据GB500-2002-(7.2.10-1)计算
                     //由于箍筋水平布置在垂直方向上的间距不大于200mm，且各个钢筋之间的
                     //净距均不大于150mm,故ak取1.0
                {
                    // Hoop leg lengths between bar centres: side minus two covers plus one stirrup
                    // diameter.
                    LX = IB - IA - IA + DVE;
                    LY = IH - IA - IA + DVE;
                    DO.WriteLine("$l_x=b-2(a-d/2)={0,5}-2\\times({1,3}-{2,4:F1}/2)={3,8:F0}mm$\\\\[9pt]", IB, IA, DVE, LX);
                    DO.WriteLine("$l_y=h-2(a-d/2)={0,5}-2\\times({1,3}-{2,4:F1}/2)={3,8:F0}mm$\\\\[9pt]", IH, IA, DVE, LY);
                    // The core area subtracts only the two covers from each side, computed in
                    // integers.
                    CM = (IB - IA - IA) * (IH - IA - IA);
                    DO.WriteLine("$A_{{cor}}=(b-2a)(h-2a)=({0,5}-2\\times{1,3})\\times({2,5}-2\\times{3,3})={4,12:F0}mm^2$\\\\[9pt]",
                        IB, IA, IH, IA, CM);
                    DT.WriteLine(" Lx={0,7:F0} mm; Ly={1,7:F0} mm; Acor={2,12:F0} mm^2", LX, LY, CM);
                    // Example: b 400, h 500, a 30, d 8, NB 3, NH 4 and s 100 give LX 348, LY 448
                    // and A_cor 149600, so PVE ≈ 0.00919, printed as 0.9193%. NB multiplies LY and
                    // NH multiplies LX.
                    PVE = ((NB * LY + NH * LX) * DVE * DVE * PI) / (4.0 * CM * JS);
                    DO.WriteLine("$\\rho_{{v,sv}}=\\frac{{(nl_y+ml_x)d^2\\pi}}{{4A_{{cor}}s}}=\\frac{{({0,2}\\times{1,7:F0}+{2,2}\\times{3,7:F0})\\times{4,4:F1}^2\\pi}}{{4\\times{5,12:F0}\\times{6,3}}}={7,8:F4}\\%$\\\\[9pt]",
                        NB, LY, NH, LX, DVE, CM, JS, 100.0 * PVE);
                    DT.WriteLine(" ρv,sv=(n×Ly+n×Lx)d^2×π/(4Acor×s)");
                    DT.WriteLine(" =({0,1}×{1,7:F0}+{2,1}×{3,7:F0})×{4,4:F1}^2×π/(4×{5,12:F0}×{6,3})={7,9:F5}%",
                        NB, LY, NH, LX, DVE, CM, JS, 100.0 * PVE);
                }
                DO.WriteLine("原柱的配箍特征值\\\\[9pt]");
                // The strength divisor never drops below 16.7: for FC0 ≤ 16.7, λv = ρv·f_yv/16.7
                // whatever FC0 is.
                if (FC0 <= 16.7)
                {
                    LJ = PVE * ASS / 16.7;
                    DO.WriteLine("$\\lambda_v=\\rho_v\\frac{{f_{{yv,0}}}}{{f_{{c0}}}}={0,8:F5}\\times\\frac{{{1,4:F0} }}{{{2,4:F1} }}={3,7:F3}$\\\\[9pt]",
                        PVE, ASS, 16.7, LJ);
                } //--此公式来自GB50367-2006对于取ak=1的情况
                else
                {
                    LJ = PVE * ASS / FC0;
                    DO.WriteLine("$\\lambda_v=\\rho_v\\frac{{f_{{yv,0}}}}{{f_{{c0}}}}={0,8:F5}\\times\\frac{{{1,4:F0} }}{{{2,4:F1} }}={3,7:F3}$\\\\[9pt]",
                        PVE, ASS, FC0, LJ);
                }
                DO.WriteLine("6、钢丝绳构成的环向围束作为附加箍筋得到的体积配箍率增量\\\\[9pt]");
                if (IB == 0)  // circle 
                {
                    // For a circle the perimeter u_r is πD and CN, the k_s factor, is 1.
                    FREP = PI * IH;
                    DO.WriteLine("柱截面周长$u_r=\\pi D=3.1416\\times{0,4}={1,9:F0}mm$\\\\[9pt]", IH, FREP);
                    CN = 1.0;
                }
                else  //--矩形截面
                {
                    // For a rectangle the perimeter is 2(b+h) and k_s is 0.5.
                    FREP = 2.0 * (IH + IB);
                    DO.WriteLine("柱截面周长$u_r=2(b+h)=2\\times({0,4}+{1,4})={2,9:F0}mm$\\\\[9pt]", IB, IH, FREP);
                    CN = 0.5;
                }
                // ρ_v,r = k_s·k_r·A_r·u_r/(s_r·A)·0.4·f_r/f_yv, with 0.4 printed as ψ_e and A the
                // gross area A0. RVE no longer holds f_l after this line.
                RVE = CN * KR * A1 * FREP * 0.4 * FR / (ISR * A0 * ASS);
                DO.WriteLine("$\\rho_{{v,r}}=k_sk_r\\frac{{A_ru_r}}{{s_rA}}\\bullet \\frac{{\\psi_ef_r}}{{f_{{yv,0}}}}={0,3:F1}\\times{1,5:F3}\\times\\frac{{{2,6:F2}\\times{3,9:F0} }}{{{4,3}\\times{5,12:F0} }}\\bullet \\frac{{0.4\\times{6,6:F1} }}{{{7,4:F0} }}={8,9:F5}\\%$\\\\[9pt]",
                    CN, KR, A1, FREP, ISR, A0, FR, ASS, 100.0 * RVE);
                DO.WriteLine("7、加固后柱的体积配箍率\\\\[9pt]");
                DO.WriteLine("据JGJ/T325-2014第4.4.7条\\\\[9pt]");
                // RHO becomes the total volumetric ratio here; the longitudinal ratio is not
                // needed past the capacity step.
                RHO = PVE + RVE;
                DO.WriteLine("$\\rho_{{v}}=\\rho_{{v,sv}}+\\rho_{{v,r}}={0,8:F5}+{1,8:F5}={2,9:F5}$\\\\[9pt]",
                    PVE, RVE, RHO);
                DT.WriteLine(" 计算结果：ρv=ρv,sv+ρv,r={0,6:F3}%+{1,6:F3}%={2,6:F3}%", PVE * 100.0, RVE * 100.0, RHO * 100.0);
                // Same 16.7 floor on the divisor as for the original λv.
                if (FC0 <= 16.7)
                {
                    LJ = RHO * ASS / 16.7;
                    DO.WriteLine("$\\lambda_v=\\rho_v\\frac{{f_{{yv,0}}}}{{f_{{c0}}}}={0,8:F5}\\times\\frac{{{1,4:F0} }}{{{2,4:F1} }}={3,7:F3}$\\\\[9pt]",
                        RHO, ASS, 16.7, LJ);
                }
                else
                {
                    LJ = RHO * ASS / FC0;
                    DO.WriteLine("$\\lambda_v=\\rho_v\\frac{{f_{{yv,0}}}}{{f_{{c0}}}}={0,8:F5}\\times\\frac{{{1,4:F0} }}{{{2,4:F1} }}={3,7:F3}$\\\\[9pt]",
                        RHO, ASS, FC0, LJ);
                }
                // Success summary in kN and percent; on the slenderness failure path NTXT already
                // holds the failure message instead.
                NTXT = string.Format("Nu={0,12:F2}kN,ρv={1,6:F3}%,λv={2,7:F3}", NU / 1000, RHO * 100.0, LJ);
            // Both paths meet here. The summary goes to StaticParameter.TXT and the LaTeX body is
            // ended with \end{document}, so even a slenderness failure leaves a finished document.
            BAD:
                StaticParameter.TXT = NTXT;
                DO.WriteLine("\\end{document}");
                DO.Close();
                DT.Close();
            }
        }

        /// <summary>
        /// 计算箍筋的体积配箍率PVE
        /// </summary>
        //------  CCPVE子程序   计算 箍筋 的体积配箍率
        public static void CCPVE(int IA, double DG, int IH, int JS, int NB, out double PVE)
        {
            // Same 3.1416 constant as the caller, keeping its printed and computed figures
            // consistent.
            double PI = 3.1416;
            double WJJ, WC0;
            // WJJ is the core diameter, D minus two covers.
            WJJ = IH - IA - IA;  //--外圈箍箍间距
            PVE = 0.0;  //--外圈箍的配箍率为零初始化
            // ρ_vo = 4·A_ss1/(d_cor·s) with A_ss1 = πd²/4. For example, IH 500, IA 30, DG 8 and JS
            // 100 give WJJ 440 and RVO ≈ 0.00457. DG here is the stirrup diameter the caller
            // passes as DVE.
            double RVO = (4.0 * DG * DG * PI) / (4.0 * WJJ * JS);
            // Appends through its own stream, which works only if the caller has closed its writer
            // on temp9.tex first.
            System.IO.FileStream FStream = new System.IO.FileStream("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            //建立StreamWriter的实例DO，编码方式为GBK
            System.IO.StreamWriter DO = new System.IO.StreamWriter(FStream, System.Text.Encoding.GetEncoding("GB2312"));
            DO.WriteLine("外圈筋的配箍率$\\rho_{{vo}}=\\frac{{4A_{{ss1}}}}{{d_{{cor}}s}}=\\frac{{4\\times{0,6:F2} }}{{{1,4}\\times{2,3}}}={3,8:F5}$\\\\[9pt]",
                DG * DG * PI / 4.0, IH - 2 * IA, JS, RVO);
            // Core circle area, the denominator for the tie contributions.
            WC0 = WJJ * WJJ * PI / 4.0;
            //--对箍13,23型计算
            if (NB == 2)
            {
                // Two legs means the outer hoop alone.
                PVE = RVO;
            }
            else if (NB == 3)
            {
                // Three legs adds two ties each one core diameter long. With the example values
                // that adds ≈ 0.00291, giving PVE ≈ 0.00748.
                PVE = RVO + 2.0 * WJJ * DG * DG * PI / (4.0 * WC0 * JS);
                DO.WriteLine("外圈筋的配箍率+二直径长拉筋产生的配箍率$\\rho_{{v}}={0,8:F5}$\\\\[9pt]", PVE);
            }
            else if (NB == 4)
            {
                // Four legs adds four ties of 0.8 core diameter, i.e. a total length of 3.2·WJJ.
                PVE = RVO + 3.2 * WJJ * DG * DG * PI / (4.0 * WC0 * JS);
                DO.WriteLine("外圈筋的配箍率+四根0.8直径长拉筋产生的配箍率$\\rho_{{v}}={0,8:F5}$\\\\[9pt]", PVE);
            }

            // For an NB other than 2, 3 or 4 no branch runs, so PVE keeps its initial 0.0 and the
            // caller uses that. Closing flushes these lines before the caller reopens temp9.tex.
            DO.Close();
        }
    }
}

/*
 * Designs the strengthening of an eccentrically loaded reinforced concrete column with a cement
 * composite mortar steel mesh layer. It writes a LaTeX calculation sheet to temp9.tex in GB2312
 * and a short plain-text summary to text8.tex. The method first checks the original column's
 * bending capacity through Rcenm.RCENM. If that capacity is too low, it picks the large- or
 * small-eccentricity case from the compression zone height x. It then solves for the longitudinal
 * mesh area, or for the transverse mesh ratio needed for confined concrete strength. A one-line
 * result ends in StaticParameter.TXT.
 */
using System;
using System.Linq;
using System.Text;

namespace RalreLor
{
    /// <summary>
    /// Holds the single static design routine; it has no fields or instance state.
    /// </summary>
    class Scscc805

    {
        /// <summary>
        /// Inputs are in mm, mm², kN and kN·m, as the echoed labels show: IB and IH are section
        /// width and height, and IB equal to 0 is printed as a circle of diameter IH. IA is the
        /// cover to bar centroid, IC0/IS0/ISS are concrete and steel grades, AS0 is the one-side
        /// bar area, Z0 is the preload, ZL is the axial force, and XM/XM1 are the end moments. KDZ
        /// equal to 1 selects seismic design.
        /// </summary>
        public static void SCSC805(string NMGJ, int IA,int IB,int IH,int IC0,int IS0,int ISS,int IDG,
       int KDZ,int KZY,int IRS,int ISH,int IT,int LABC,int LH0,
       double  AS0,double Z0,double XM,double XM1,double ZL)

        {
            int E;
            double B,LH,LH0L,LC,ALQFCM,ALPHA,BETA1,GAMMAR,PHSIM,ALPHAD,AL0,MIU,A,B5,EAP,AS;
            double FCC,FY,ALS0;
            // PI is 3.14 rather than Math.PI, and it feeds only the chamfer deduction (4-π)r² in
            // the net-area step.
            double PI=3.14,AL,ALQFC,RHSV,PQA;
            double CM=0,ZC=0,ETANS =0;
            double ALD,ES0;
            double EAP1,AC,AE,A1,A2,CC1,CC2;
            string P8;
            string TXT5;
            double RPHI,BETA=0,XI01,XIB,XIC;

            B = IB;
            LH = IH;

            ES0 = Rallaren0.GETES(IS0);
            // LH0L is the effective depth h0 = h - a. It is the lever-arm base for every moment
            // equation below.
            LH0L = IH - IA;

            // LC = min(b, h) is the divisor of the slenderness ratio l0/LC used for the stability
            // factor.
            LC = B;
            if (LH < LC)
                LC = LH;
            AL = IC0;
            ALQFC = Rallaren0.GETFCD(AL);
            ALQFCM = Rallaren0.GETFCK(AL);
            // Concrete above C50 reduces both block factors linearly, capped at C80. For example,
            // C60 gives ALPHA = 1 - 0.06·10/30 = 0.98 and BETA1 = 0.78, and C80 or higher gives
            // 0.94 and 0.74.
            if (AL <= 50)
            {
                ALPHA = 1.0;
                BETA1 = 0.8;
            }
            else if (AL >= 80)
            {
                ALPHA = 1.0 - 0.06 * (80.0 - 50.0) / 30.0;
                BETA1 = 0.8 - 0.06 * (80.0 - 50.0) / 30.0;
            }
            else
            {
                ALPHA = 1.0 - 0.06 * (AL - 50.0) / 30.0;
                BETA1 = 0.8 - 0.06 * (AL - 50.0) / 30.0;
            }
            double B5C4,B51C51;
            // FileMode.Create truncates text8.tex, so each run starts a fresh summary; every later
            // reopen uses Append.
            System.IO.FileStream SteelFileStream1 = new System.IO.FileStream("text8.tex", System.IO.FileMode.Create, System.IO.FileAccess.Write);
            System.IO.StreamWriter SteelStreamWriter1 = new System.IO.StreamWriter(SteelFileStream1);

            // In seismic design with LABC ≤ 2, ALQFC is replaced by Bmmu0AB.GETFCMA, and the sheet
            // then labels it f_cm instead of f_c.
            if (KDZ == 1 && LABC <= 2 )
            {
                SteelStreamWriter1.Close();
                ALQFC = Bmmu0AB.GETFCMA(AL);
                SteelFileStream1 = System.IO.File.Open("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
                SteelStreamWriter1 = new System.IO.StreamWriter(SteelFileStream1);
            }
            // GAMMAR is 2.0 up to C50, falls linearly to 1.7 at C80, and stays 1.7 beyond. For
            // example, C65 gives 2.0 - 0.3·15/30 = 1.85. It scales the confining stress later.
            if (!(IC0 > 50))
            {
                GAMMAR = 2.0;
            }
            else if (IC0 > 50 && IC0 < 80)
            {
                GAMMAR = 2.0 - 0.3 * (IC0 - 50) / 30.0;
            }
            else
            {
                GAMMAR = 1.7;
            }

            // The summary writer is closed before the FASGJ call and reopened in Append mode, so
            // text8.tex is not held open during the call; the same pattern surrounds DEFGRA, RCENM
            // and GETRPHI.
            SteelStreamWriter1.Close();
            PHSIM = Rcmjpj1.FASGJ(IDG);
            SteelFileStream1 = System.IO.File.Open("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            SteelStreamWriter1 = new System.IO.StreamWriter(SteelFileStream1);
            // XI01 is the balanced relative compression-zone depth ξb. Both the eccentricity test
            // and the small-eccentricity quadratic depend on it.
            XI01 = Rcmbm.CKMAX(AL, IS0);

            //文件头部分
            P8 = "水泥复合砂浆钢筋网加固(HPFL)偏压柱正截面承载力设计";
            Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 805, NMGJ, P8);

            

            // temp9.tex is appended to, not created, so the LaTeX body follows whatever already
            // exists in that file.
            System.IO.FileStream SteelFileStream = new System.IO.FileStream("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write); System.IO.StreamWriter SteelNewdata = new System.IO.StreamWriter(SteelFileStream,System.Text.Encoding.GetEncoding("GB2312"));
            

            // XIC is the design strength of the original bars and XIB that of the mesh bars. The
            // formulas use these, while the N1k check uses the grade numbers directly.
            XIC = Rallaren1.GETFY(IS0);
            XIB = Rallaren1.GETFY(ISS);


            //输入数据的说明
            SteelNewdata.WriteLine("四、输入信息" + @"\\");

            SteelNewdata.WriteLine("1、原构件信息" + @"\\");

            SteelNewdata.WriteLine(@"\begin{tabbing}");
            // A negative IB prints neither section shape.
            if (IB > 0)
            {
                SteelNewdata.WriteLine((@"\hspace{{4em}}" + @"\= 柱截面宽度：" + @"\ $b={0,4}mm$" + @"\\"), IB);
                SteelNewdata.WriteLine((@"\>柱截面高度： " + @"\ $h={0,4}mm$" + @"\\"), IH);
                SteelNewdata.WriteLine((@"\>纵向钢筋合力点至砼近边距离：" + @"\ $a_{{s}}=a'_{{s}}={0,3}mm$" + @"\\"), IA);

            }
            else if (IB == 0)
            {
                SteelNewdata.WriteLine((@"\hspace{{4em}}" + @"\= 圆柱截面直径$d={0,5}mm$" + @"\\"), IH);

            }

            SteelNewdata.WriteLine((@"\>柱计算长度：" + @"\ $l_0={0,7}mm$" + @"\\"), LH0);

            SteelNewdata.WriteLine((@"\>混凝土强度等级：" + @"\ C{0,2}" + @"\\"), IC0);
            SteelNewdata.WriteLine((@"\>纵筋强度等级：" + @"\ HRB{0,3}" + @"\\"), IS0);
            SteelNewdata.WriteLine((@"\>纵向钢筋截面积：" + @"\ $A_s=A'_s={0,7:F1}mm^2$" + @"\\"), AS0);

            SteelNewdata.WriteLine((@"\end{tabbing}"));

            SteelNewdata.WriteLine("2、加固信息" + @"\\");

            SteelNewdata.WriteLine(@"\begin{tabbing}");
            // Grades up to 300 are labelled HPB, higher grades HRB; the number itself is printed
            // unchanged.
            if (ISS <= 300)
            {
                SteelNewdata.WriteLine((@"\hspace{{4em}}" + @"\= 钢筋网片钢筋强度等级：  " + @"\ " + @"HPB{0,3}" + @"\\"), ISS);
            }
            else if (ISS > 300)
            {
                SteelNewdata.WriteLine((@"\hspace{{4em}}" + @"\= 钢筋网片钢筋强度等级：  " + @"\ " + @"HRB{0,3}" + @"\\"), ISS);
            }

            SteelNewdata.WriteLine((@"\>加固前（卸载后）轴力标准值：  "+@"\ $N_{{0k}}={0,9:F1}kN$" + @"\\"), Z0);
            if (IB > 0)
            {
                SteelNewdata.WriteLine((@"\>倒角半径：" + @"\ $r={0,4}mm$" + @"\\"), IRS);
            }
            if (KZY == 1)
                SteelNewdata.WriteLine("\\>考虑柱自身挠曲二阶效应"+"\\\\");

            if (KZY == 0)
                SteelNewdata.WriteLine("\\>不考虑柱自身挠曲二阶效应" + "\\\\");

            SteelNewdata.WriteLine((@"\>聚合物砂浆厚度：  "+@"\ t={0,3}mm"+ @"\\"), IT);


            SteelNewdata.WriteLine(@"\end{tabbing}");

            
            SteelNewdata.WriteLine(@"3、荷载和地震设防信息\\");

            SteelNewdata.WriteLine(@"\begin{tabbing}");

            SteelNewdata.WriteLine((@"\hspace{{4em}}作用压力设计值：  "+@"\ $N={0,7:F2}kN$"+@"\\"),ZL);
            SteelNewdata.WriteLine((@"\hspace{{4em}}作用弯矩设计值：  "+@"\ $M_2={0,7:F2}kN\bullet m$"+@"\\"),XM);
            SteelNewdata.WriteLine((@"\hspace{{4em}}作用弯矩设计值：  "+@"\ $M_1={0,7:F2}kN\bullet m$"+@"\\"), XM1);

            SteelNewdata.WriteLine(@"\end{tabbing}");
            // Both writers must be closed before DEFGRA and reopened afterwards. ALPHAD from that
            // call is the seismic factor applied to M when KDZ is 1.
            SteelNewdata.Close();
            SteelStreamWriter1.Close();

            Scsc403.DEFGRA(KDZ, LABC, B, LH, ALQFC, ZL, out ALPHAD);

            SteelFileStream1 = System.IO.File.Open("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            SteelStreamWriter1 = new System.IO.StreamWriter(SteelFileStream1);

            SteelFileStream = System.IO.File.Open("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            SteelNewdata = new System.IO.StreamWriter(SteelFileStream, System.Text.Encoding.GetEncoding("GB2312"));

            SteelNewdata.WriteLine("五、计算系数" + @"\\");
            if (KDZ == 1 & LABC <= 2)
                SteelNewdata.WriteLine("\\hspace{{2em}}1、混凝土弯曲抗压强度$f_{{cm}}={0,4:F1}N/mm^2$"+"\\\\",ALQFC);
            else
                SteelNewdata.WriteLine("\\hspace{{2em}}1、混凝土抗压强度$f_{{c}}={0,4:F1}N/mm^2$" + "\\\\", ALQFC);
            SteelNewdata.WriteLine((@"\hspace{{2em}}2、原钢筋抗拉、压强度"+"$f'_y={0,4:F0}N/mm^2$"+@"\\"),XIC);
            SteelNewdata.WriteLine((@"\hspace{{3.5em}}钢筋网片筋抗拉、压强度"+"$f'_{{ye}}={0,4:F0}N/mm^2$" + @"\\"), XIB);
            SteelNewdata.WriteLine(@"六、计算"+@"\\");
            SteelNewdata.WriteLine(@"一、计算原柱压弯承载力"+@"\\[9pt]");

            // ALD = M1/M2 is passed to RCENM. AL0 = 1000·M/N converts kN·m over kN to mm; for
            // example, M = 150 and N = 1000 give e0 = 150 mm. N = 0 yields infinity or NaN rather
            // than an exception.
            ALD = XM1 / XM;

            AL0 = 1000.0 * XM / ZL;



            SteelNewdata.Close();
            SteelStreamWriter1.Close();
            // RCENM receives AS0 as both tension and compression steel. It may change AL0 through
            // ref and returns E and FY, where FY is a moment in N·mm.
            Rcenm.RCENM(IA, IB, IH, IC0, IS0, KDZ
                , AS0, AS0, ref AL0, ZL, LABC, LH0, ALD, out E, out FY);




            SteelFileStream = System.IO.File.Open("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            SteelNewdata = new System.IO.StreamWriter(SteelFileStream, System.Text.Encoding.GetEncoding("GB2312"));
            SteelFileStream1 = System.IO.File.Open("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            SteelStreamWriter1 = new System.IO.StreamWriter(SteelFileStream1);
            // FY/10⁶ converts N·mm to kN·m. When it reaches M, the no-strengthening message is the
            // only result and the rest of the design is skipped.
            if (FY/1000000.0 >= XM)
            {

                SteelNewdata.WriteLine(@"原柱压弯承载力"+@"$M_{{u0}}={0,7:F2}kN\bullet m\geq M={1,12:F2}kN\bullet m"+@",$不必加固！\\",FY/1000000.0,XM);
                SteelStreamWriter1.WriteLine(" 原柱压弯承载力Mu0={0,12:F2}kN·m≥M={1,12:F2}kN·m,不必加固！", FY / 1000000.0, XM);
                TXT5 = $"Mu0={FY/1000000.0,12:F2}kN·m≥M,不必加固！";
            }
            else
            {
                SteelNewdata.WriteLine(@"二、柱压弯承载力加固设计"+@"\\[9pt]");

                // In seismic design M is multiplied by ALPHAD in place. Every later eccentricity
                // and required-area step uses the scaled moment.
                if (KDZ == 1)
                {
                    SteelNewdata.WriteLine((@"抗震设计,\ 取"+@"$N={0,8:F2}kN$"+@"\\[9pt]"),ZL);
                    SteelNewdata.WriteLine((@"\indent\indent" + @"$M=\gamma_{{Ra}} M={0,4:F2}\times{1,7:F2}={2,8:F2}kN\bullet m$"+@",\ 代入方程计算。"+@"\\[9pt]"),
                         ALPHAD,XM,ALPHAD*XM);

                    XM = ALPHAD * XM;

                    SteelStreamWriter1.WriteLine((" 抗震设计, 取N={0,8:F2}kN, M2=γRa×M2={1,8:F2}kN·m, 代入方程计算。")
                  , ZL, XM);
                }


                SteelStreamWriter1.WriteLine(" 既有混凝土C{0,2}; Fy0={1,4:F0}MPa; Lo={2,7}mm", IC0, XIC, LH0);

                SteelStreamWriter1.WriteLine(" 既有纵向钢筋面积As0=A’s0={0,8:F1}mm^2, 轴压力Nok={1,9:F2}kN, N={2,7:F2}kN, M={3,11:F2}kN·m",
                          AS0, Z0, ZL, XM);

                
                SteelNewdata.WriteLine(@"1、原柱轴心受压承载力标准值"+@"\\[9pt]");


                // Slenderness l0/LC drives the stability factor φ from GETRPHI. The later N1k step
                // multiplies by the full b·h even for the circular case.
                B51C51 = LH0 / LC;
                SteelStreamWriter1.Close();
                RPHI = Recpj1.GETRPHI(1, 1, B51C51);


                SteelFileStream1 = System.IO.File.Open("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
                SteelStreamWriter1 = new System.IO.StreamWriter(SteelFileStream1);
                SteelNewdata.WriteLine((@"设$l_0=l_c,\ l_c/b={0,5:F1};\ \phi={1,5:F3}$"+@"\\[9pt]"), B51C51, RPHI);
                // N1k = 0.9φ(fck·b·h + fyk·2As0) in N, with the steel grade number standing for
                // fyk.
                ALS0 = 0.9 * RPHI * (ALQFCM * IB * IH + IS0 * 2 * AS0);
                SteelNewdata.WriteLine((@"$N_{1k}=0.9\phi (f_{ck}bh+f'_{yk}A'_s)$" + @"\\[9pt]"));
                SteelNewdata.WriteLine((@"$=0.9\times{0,5:F3}\times({1,4:F1}\times{2,4}\times{3,4}+{4,3}\times{5,7:F1})={6,9:F2}kN$"
                    + @"\\[9pt]"), RPHI, ALQFCM, IB, IH, IS0, 2.0 * AS0, ALS0 / 1000.0);
                // BETA is the preload level Nok/N1k; Z0 in kN is multiplied by 1000 to match ALS0
                // in N.
                BETA = 1000.0 * Z0 / ALS0;

                SteelStreamWriter1.WriteLine(" 柱第一次受力的应力水平指标β=Nok/N1k={0,9:F2}/{1,9:F2}={2,5:F2}"
                    , Z0, 0.001 * ALS0, BETA);

                SteelNewdata.WriteLine((@" 柱第一次受力的应力水平指标" + @"$\beta=N_{{0k}}/N_{{1k}}={0,9:F2}/{1,9:F2}={2,5:F2}$" + @"\\[9pt]"),
                   Z0, 0.001 * ALS0, BETA);

                SteelNewdata.WriteLine("按照CECS242-2016公式(5.5.1)得"+@"\\[9pt]");
                // μ is 1 for β ≤ 0.2, 2(0.7-β) between 0.2 and 0.7, and 0 at 0.7 or above. For
                // example, β = 0.45 gives μ = 0.5.
                if (BETA <= 0.2)
                {
                    MIU = 1.0;
                    SteelNewdata.WriteLine(@"因$\beta\leq0.2$"+@",\ 加固层材料强度利用系数$\mu=1$"+@"\\[9pt]");

                }
                else if (BETA > 0.2 && BETA < 0.7)
                {
                    MIU = 2.0 * (0.7 - BETA);
                    SteelNewdata.WriteLine(@"因$0.2<\beta<0.7$"+@",\ 加固层材料强度利用系数$\mu=2(0.7-\beta)={0,5:F2}$"
                        +@"\\[9pt]",MIU);
                }
                else
                {
                    MIU = 0.0;
                    SteelNewdata.WriteLine(@"因$\beta\geq0.7$"+@",\ 加固层材料强度利用系数$\mu=0$"+@"\\[9pt]");

                }

                SteelStreamWriter1.WriteLine(" 按照CECS242-2016公式(5.5.1)得μ={0,5:F2}", MIU);
                SteelStreamWriter1.WriteLine(" 对称配纵向网筋，而且原柱纵筋也对称，先假定为大偏压柱。");
                SteelNewdata.WriteLine(@"对称配纵向网筋，而且原柱纵筋也对称，先假定为大偏压柱。"+@"\\[9pt]");
                SteelNewdata.WriteLine(@"因此，加固柱的承载力公式变为以下二式联立："+@"\\[9pt]");

                SteelNewdata.WriteLine(@"$N=\alpha_1f_{cc}bx$"+@"\\[9pt]");
                SteelNewdata.WriteLine(@"$M=Ne=\alpha_1f_{cc}bx(h_0-x/2)+f'_yA'_s(h_0-a')+\mu f'_{yv}A'_{sv}h_0$"+@"\\[9pt]");
                
                
                // Assuming large eccentricity, x = N/(α1·fc·b), with fcc approximated by fc. For
                // example, N = 1000 kN, α1 = 1, fc = 14.3 and b = 400 give B = 5720 and x ≈ 174.8
                // mm.
                A = 1000.0 * ZL;
                SteelNewdata.WriteLine(@"联立求解中间变量$A$和$B$得："+@"$A=N={0,13:F0}N$"+@"\\[9pt]",A);
                
                B5C4 = ALQFC;
                FCC = ALPHA * B5C4 * IB;
                SteelNewdata.WriteLine(@"$B=\alpha_1f_{{cc}}b={0,4:F2}\times{1,4:F1}\times{2,4}={3,13:F0}MPa$"+
                    "(先近似取$f_{{cc}}=f_c$)"+@"\\[9pt]",ALPHA,B5C4,IB,FCC);
                B5 = A / FCC;
                SteelNewdata.WriteLine(@"柱截面受压区高度$x=A/B={0,9:F0}/{1,13:F0}={2,9:F2}mm$"+@"\\[9pt]",A,FCC,B5);

                SteelStreamWriter1.WriteLine(" 柱截面受压区高度x=A/B={0,9:F0}/{1,13:F0}={2,9:F2}mm", A, FCC, B5);

                // x below ξb·h0 means large eccentricity; otherwise the small-eccentricity branch
                // at the end solves x again.
                if (B5 < XI01 * LH0L)
                {
                    SteelNewdata.WriteLine(@"$x\le \xi_bh_0={0,5:F3}\times{1,4}={2,8:F1}mm$"+@",\ 是大偏心受压"+@"\\[9pt]",
                        XI01,IH-IA,XI01*LH0L);
                    SteelStreamWriter1.WriteLine(" x≤ξb×h0={0,5:F3}×{1,4}={2,8:F1}mm, 是大偏心受压", XI01, IH - IA, XI01 * LH0L);
                }
                else
                {
                    SteelNewdata.WriteLine(@"$x> \xi_bh_0={0,5:F3}\times{1,4}={2,8:F1}mm$"+@",\ 是小偏心受压"+@"\\[9pt]",
                       XI01,IH-IA,XI01*LH0L);
                    SteelStreamWriter1.WriteLine(" x>ξb×h0={0,5:F3}×{1,4}={2,8:F1}mm, 是小偏心受压", XI01, IH - IA, XI01 * LH0L);
                }

               

                CM = 1.0;

                // AL0 is recomputed from the possibly seismically scaled M, discarding any value
                // RCENM left in it.
                AL0 = 1000.0 * XM / ZL;

                EAP1 = 20.0;

                // The accidental eccentricity ea is the larger of 20 mm and h/30.
                if (LH / 30.0 > 20.0)
                    EAP1 = LH / 30.0;
                // When RCENM returns E equal to 0, the second-order effect is switched off
                // regardless of the KZY input.
                if (E == 0)
                    KZY = 0;
                if (KZY == 1)
                {

                    // ζc = 0.5·fc·b·h/N, capped at 1.0. The summary line on the capped path
                    // recomputes and prints the uncapped value next to the chosen 1.0.
                    ZC = 0.5 * ALQFC * IB * IH / (1000.0 * ZL);
                  


                    SteelNewdata.WriteLine((@"$\zeta_c=\frac{{0.5f_cA_c}}{{N}}=\frac{{0.5\times{0,6:F3}\times{1,12}}}{{{2,12:F0} }}={3,10:F3}$"),
                        ALQFC, IB * IH, 1000.0 * ZL, ZC);

                    if (ZC > 1)
                    {
                        SteelNewdata.WriteLine(@"$>1.0$"+@",\ 取$\zeta_c=1.0$"+@"\\[9pt]");

                        ZC = 1.0;
                        SteelStreamWriter1.WriteLine(" Cm={0,5:F3}; ζc=0.5×Fc×Ac/N={1,8:F3}; 取ζc=1.0",
                            CM, 0.5 * ALQFC * IB * IH / (1000.0 * ZL));
                    }
                    else
                    {
                        SteelNewdata.WriteLine(@"\\[9pt]");
                        SteelStreamWriter1.WriteLine(" Cm={0,5:F3}; ζc=0.5×Fc×Ac/N={1,8:F3}", CM, ZC);
                    }

                    SteelNewdata.WriteLine(@"$\eta_{ns}=1+\frac{1}{1300(e_0+e_a)/h_0}(\frac{l_c}{h+2t_m})^2\zeta_c$"
                        +@"\\[9pt]");

                    

                    // The slenderness term uses h + 2t, counting mortar on both faces. For
                    // example, l0 = 4000, h = 400, t = 25, ζc = 1, h0 = 360, e0 = 150 and ea = 20
                    // give ηns ≈ 1 + 79.0·360/(1300·170) ≈ 1.129.
                    PQA = LH0 / (LH + IT + IT);
                    ETANS = 1.0 + (PQA * PQA) * ZC * LH0L / (1300.0 * (AL0 + EAP1));
                    SteelNewdata.WriteLine((@"\indent$=1+\frac{{1}}{{1300\times({0,9:F1}+{1,6:F1})/{2,4}}}(\frac{{{3,7}}}{{{4,4}}})^2\times{5,5:F3}={6,5:F3}$"
                        +@"\\[9pt]"),AL0,EAP1,IH-IA,LH0,IH+IT+IT,ZC,ETANS);

                    SteelStreamWriter1.WriteLine(" h0/[1300×(e0+ea)]={0,5:F0}/[1300×({1,9:F2}+{2,6:F2})]={3,7:F5}",
                             LH0L, AL0, EAP1, LH0L / (1300.0 * (AL0 + EAP1)));
                    // e = ηns·e0 + ea + h/2 - a is measured to the tension steel. The example
                    // continues as 1.129·150 + 20 + 200 - 40 ≈ 349 mm.
                    EAP = ETANS * AL0 + EAP1 + 0.5 * IH - IA;
                    SteelStreamWriter1.WriteLine(" e=ηns×e0+ea+(h)/2-a={0,5:F3}×{1,6:F1}+{2,6:F1}+{3,4}/2-{4,4}={5,7:F1}mm",
                          ETANS, AL0, EAP1, IH, IA, EAP);

                    SteelNewdata.WriteLine((@"偏心距$e=\eta_{{ns}}e_0+e_a+\frac{{h}}{{2}}-a_s={0,5:F3}\times{1,6:F1}+{2,6:F1}+{3,4}/2-{4,4}={5,7:F1}mm$"
                        + @"\\[9pt]"), ETANS, AL0, EAP1, IH, IA, EAP);
                }
                else
                {
                    PQA = LH0 / LH;
                    EAP = AL0 + EAP1 + 0.5 * IH - IA;
                    SteelStreamWriter1.WriteLine(" e=e0+ea+(h)/2-a={0,6:F1}+{1,6:F1}+{2,4}/2-{3,4}={4,7:F1}mm",
                        AL0, EAP1, IH, IA, EAP);
                    SteelNewdata.WriteLine((@"偏心距$e=e_0+e_a+\frac{{h}}{{2}}-a_s={0,6:F1}+{1,6:F1}+{2,4}/2-{3,4}={4,7:F1}mm$"
                        +@"\\[9pt]"), AL0, EAP1, IH, IA, EAP);

                }
                // B5 has not changed since the earlier test, so this picks the same case that was
                // announced.
                if (B5 < XI01 * LH0L)
                {
                    SteelNewdata.WriteLine("中间变量$C=f'_yA'_s(h_0-a'_s)$"+@"\\[9pt]");
                    

                    // C is the moment of the original compression bars about the tension steel,
                    // f'y·As·(h0 - a'), in N·mm.
                    ALS0 = XIC * AS0 * (LH0L - IA);

                    SteelNewdata.WriteLine((@"$={0,5:F0}\times{1,7:F1}\times({2,4}-{3,3})"+
                        @"={4,13:F0}N\bullet mm$"+@"\\[9pt]") ,XIC,AS0,IH-IA,IA,ALS0);
                    SteelNewdata.WriteLine(@"柱一侧所需加固层纵向网筋截面积：" + @"\\[9pt]");

                    SteelNewdata.WriteLine(@"$A'_{se}=\frac{1}{\mu f'_{ye}h_0}(Ne-Ah_0+\frac{A^2}{2B}-C)$" + @"\\[9pt]");
                    // A'se = (Ne - A·h0 + A²/(2B) - C)/(μ·f'ye·h0). When μ is 0 (β ≥ 0.7), the
                    // double division gives infinity or NaN, and that value is printed and stored.
                    AS = (1000.0 * ZL * EAP - A * LH0L + A * A / (2.0 * FCC) - ALS0) / (MIU * XIB * LH0L);
                    SteelNewdata.WriteLine((@"$=\frac{{{0,12:F0}\times{1,9:F1}-{2,12:F0}\times{3,4}+\frac{{{4,12:F0}^2}}{{2\times{5,9:F0} }}-{6,12:F0} }}{{{7,5:F2}\times{8,6:F0}\times{9,4}}}={10,9:F1}mm^2$"+@"\\[9pt]")
                        ,1000.0*ZL,EAP,A,IH-IA,A,FCC,ALS0,MIU,XIB,IH -IA,AS);
                    SteelStreamWriter1.WriteLine(" 大偏心受压Ase={0,9:F1}mm^2,横向网筋按构造配", AS);

                    TXT5 = $"大偏压Ase={AS,9:F1}mm^2,横网筋按构造";
                }
                else
                {
                    SteelNewdata.WriteLine(@"原柱混凝土倒角后的净截面面积"+@"\\[9pt]");

                    // Net concrete area after removing both bar groups and the four chamfer
                    // corners, each corner losing (1 - π/4)r².
                    AC =IB *IH -(4-PI)*IRS*IRS - 2.0 * AS0;
                    SteelNewdata.WriteLine((@"$A_c=bh-(4-\pi)r^2-(A'_s+A_s)={0,3}\times{1,3}-(4-\pi)\times{2,3}^2-{3,7:F1}={4,11:F0}mm^2$"
                        + @"\\[9pt]"),IB,IH, IRS, 2.0 * AS0,AC);
                    SteelNewdata.WriteLine(@"2、混凝土有效约束面积"+@"\\[9pt]");
                    SteelNewdata.WriteLine(@"按照CECS242-2016公式(5.5.3-3)得"+@"\\[9pt]");

                    SteelNewdata.WriteLine(@"$A_e=A_c-\frac{(b-2r)^2+(h-2r)^2}{3}$"+@"\\[9pt]");

                    // The effective confined area subtracts the unconfined parabolic zones along
                    // the straight sides, each side length being reduced by 2r.
                    AE =AC-(Math.Pow((IB- IRS-IRS),2.0)+Math.Pow((IH-IRS-IRS),2.0))/3.0;

                    SteelNewdata.WriteLine((@"\indent$={0,9:F0}-\frac{{({1,4}-2\times{2,3})^2+({3,4}-2\times{4,3})^2}}{{3}}={5,9:F0}mm^2$"+@"\\[9pt]"),AC,IB,IRS,IH,IRS,AE);
                    PQA = AE / AC;
                    SteelNewdata.WriteLine(@"过渡变量："+@"$A=N-f'_yA'_s+\frac{\beta_1-\xi}{\beta_1-\xi_b}f_yA_s$"+@"\\[9pt]");
                    // A(x) = A1 + A2·x is the net axial term with the tension-steel stress taken
                    // linear in ξ. A2 is negative, so A falls as x grows.
                    A1 = 1000.0 * ZL + (BETA1 / (BETA1 - XI01) - 1.0) * XIC * AS0;
                    SteelNewdata.WriteLine(@"$A_1=N+(\frac{\beta_1}{\beta_1-\xi_b}-1)f_yA_s$"+@"\\[9pt]");
                    SteelNewdata.WriteLine(@"$={0,13:F0}+(\frac{{{1,4:F2} }}{{{2,4:F2}-{3,5:F3} }}-1)\times{4,5:F0}\times{5,7:F1}={6,12:F0}N$"+@"\\[9pt]"
                        ,1000.0*ZL
                        ,BETA1,BETA1
                        ,XI01
                        ,XIC,AS0,A1
                        );

                    A2 = -XIC * AS0 / ((BETA1 - XI01) * LH0L);
                    SteelNewdata.WriteLine((@"$A_2=\frac{{-f_yA_s}}{{(\beta_1-\xi_b)h_0}}=\frac{{-{0,5:F0}\times{1,7:F1} }}{{({2,4:F2}-{3,5:F3})\times{4,4}}}={5,12:F1}N/mm$"+@"\\[9pt]")
                        ,XIC,AS0,BETA1,XI01
                        ,IH-IA,A2
                        );

                    B5C4 = ALPHA * IB;
                    SteelNewdata.WriteLine((@"过渡变量：$B=\alpha_1b={0,4:F2}\times{1,4}={2,9:F1}mm$"+@"\\[9pt]")
                        , ALPHA, IB, B5C4);


                    SteelNewdata.WriteLine(@"过渡变量："+ @"$C=f'_yA'_s(h_0-a')-Ne$"+@"\\[9pt]");

                    // In this branch C is redefined to include -N·e, so equilibrium reads A(x)·(h0
                    // - x/2) + C = 0.
                    ALS0 = XIC * AS0 * (LH0L - IA) - 1000.0 * ZL * EAP;
                    SteelNewdata.WriteLine((@"$={0,5:F0}\times{1,7:F1}\times({2,4}-{3,3})-{4,13:F0}\times{5,7:F1}={6,13:F0}N\bullet mm$"+@"\\[9pt]")
                        , XIC, AS0, IH - IA, IA, 1000.0 * ZL, EAP, ALS0);
                   
                    SteelNewdata.WriteLine((@"由$x=\frac{{A}}{{Bf_{{cc}}}}=2(h_0+\frac{{C}}{{A}})=2\times({0,4}+\frac{{{1,13:F0} }}{{{2,12:F0}{3,9:F1}x}})$求解$x$"+@"\\[9pt]")
                        ,IH-IA,ALS0,A1,A2);

                    // Expanding (A1 + A2x)(h0 - x/2) + C = 0 and dividing by -0.5·A2 gives the
                    // monic quadratic x² + CC1·x + CC2 = 0.
                    CC1 = (0.5 * A1 - A2 * LH0L) / (0.5 * A2);
                    CC2 = -(ALS0 + A1 * LH0L) / (0.5 * A2);
                    SteelNewdata.WriteLine((@"$a=1,\ b=\frac{{(0.5A_1-h_0A_2)}}{{0.5A_2}}={0,13:F1},\ c=-\frac{{C+h_0A_1}}{{0.5A_2}}={1,13:F1}$"+@"\\[9pt]")
                        , CC1, CC2);

                    // Only the smaller root is taken; a negative discriminant makes Math.Sqrt
                    // return NaN, which propagates to every later value.
                    B5 = -CC1 / 2.0 - Math.Sqrt(CC1 * CC1 - 4.0 * CC2) / 2.0;


                    SteelNewdata.WriteLine((@"$x=\frac{{-b}}{{2}}-\frac{{\sqrt{{b^2-4c}}}}{{2}}=\frac{{{0,8:F1} }}{{2}}-\frac{{{1,8:F1} }}{{2}}={2,7:F1}mm$"+@"\\[9pt]")
                        ,-CC1,Math.Sqrt(CC1*CC1-4.0*CC2),B5);

                    SteelStreamWriter1.WriteLine(" x=(-b-√{{b^2-4c}})/2={0,7:F1}mm", B5);



                    SteelNewdata.WriteLine(@"按照CECS242-2016公式(5.5.3-2)得"+@"\\[9pt]");

                    SteelNewdata.WriteLine(@"有效约束率$K_e=\frac{{A_e}}{{A_c}}=\frac{{{0,9:F0} }}{{{1,9:F0} }}={2,6:F3}$"+@"\\[9pt]"
                    ,AE,AC,PQA);
                    SteelNewdata.WriteLine(@"按照CECS242-2016公式(5.5.4-1)得"+@"\\[9pt]");


                    SteelNewdata.WriteLine(@"$\sigma_r=\frac{1}{2(b+h)}K_e\psi_0f_{yh}b\rho_t=\frac{K_e\psi_0b}{2(b+h)}f_{yh}\frac{2A_{s1}}{s_hbh}(b+h)=\frac{K_e\psi_0}{h}f_{yh}\frac{A_{s1}}{s_h}$"
                        +@"\\[9pt]");
                    // B51C51 is reused as the confining-stress coefficient Ke·γ·fyh/h. Multiplied
                    // by As1/sh, it gives σr in N/mm².
                    B51C51 = PQA * GAMMAR * XIB / IH;
                    SteelNewdata.WriteLine((@"\indent$=\frac{{{0,6:F3}\times{1,3:F1}\times{2,4:F0} }}{{{3,4}}}\frac{{A_{{s1}}}}{{s_h}}={4,7:F3}\frac{{A_{{s1}}}}{{s_h}}N/mm^2$"
                        + @"\\[9pt]"), PQA, GAMMAR, XIB, IH, B51C51);
                    SteelStreamWriter1.WriteLine(" σr={0,7:F3}As1/sh", B51C51);
                    SteelNewdata.WriteLine(@"计算考虑约束效应的混凝土强度设计值"+@"\\[9pt]");
                    // x is capped at the section height before A(x) and fcc are evaluated.
                    if (B5 > IH)
                    {
                        SteelNewdata.WriteLine(@"$x>h$"+@",\ 下式中取"+@"$x=h={0,4}mm$" + @"\\[9pt]",IH);
                        B5 = IH;
                    }
                    A = A1 + A2 * B5;
                    SteelNewdata.WriteLine(@"过渡变量$A={0,13:F0}{1,9:F1}x={2,13:F0}N$"+@"\\[9pt]", A1,A2,A);

                    // fcc follows from N = B·fcc·x together with x = 2(h0 + C/A), giving
                    // A²/(2B(A·h0 + C)).
                    FCC = A * A / (2.0 * B5C4 *(A * LH0L+ ALS0));

                    SteelStreamWriter1.WriteLine(" Fcc=A^2/[2B(A×h0+C)]={0,13:F0}^2/[2×{1,8:F0}×({2,13:F0}×{3,4}+{4,13:F0})]={5,9:F2}N/mm^2",
                      A, B5C4,A,IH-IA,ALS0,FCC);
                    SteelNewdata.WriteLine((@"$f_{{cc}}=\frac{{A^2}}{{2B(Ah_0+C)}}=\frac{{{0,13:F0}^2}}{{2\times{1,8:F0}\times({2,13:F0}\times{3,4}+{4,13:F0})}}={5,9:F2}N/mm^2$" +
                       @"\\[9pt]"), A, B5C4, A, IH - IA, ALS0, FCC);
                    SteelNewdata.WriteLine(@"所需要的横向网筋配置量"+@"\\[9pt]");

                    // Only when fcc exceeds fc is transverse mesh required: As1/sh = (fcc -
                    // fc)/(4·σr coefficient·μ), which again divides by zero when μ is 0.
                    if (FCC > ALQFC)
                    {
                        RHSV = (FCC - ALQFC) / (4.0 * B51C51 * MIU);
                        SteelStreamWriter1.WriteLine(" As1/sh=(Fcc-Fc)/({0,7:F3}×4μ)=({1,9:F2}-{2,5:F2})/({3,6:F3}×4×{4,4:F2})={5,6:F3}mm^2/mm",
                            B51C51, FCC, ALQFC, B51C51, MIU, RHSV);
                        SteelNewdata.WriteLine((@"$\frac{{A_{{s1}}}}{{s_h}}=\frac{{f_{{cc}}-f_c}}{{{0,7:F3}\times4\mu}}=\frac{{{1,9:F2}-{2,5:F2} }}{{{3,6:F3}\times4\times{4,4:F2} }}={5,6:F3}mm^2/mm$"+@"\\[9pt]"),
                            B51C51,FCC,ALQFC,B51C51,MIU,RHSV
                            );

                        SteelStreamWriter1.WriteLine(" 小偏心受压As1/s={0,6:F3}mm,纵向网筋按构造配", RHSV);

                        TXT5 = $"小偏压As1/s={RHSV,5:F2}mm,纵向网筋按构造";
                    }
                    else
                    {
                        SteelNewdata.WriteLine((@"$f_{{cc}}\leq f_c$"+@",\ 计算不需要横向网筋。"+@"\\[9pt]"));

                        SteelStreamWriter1.WriteLine(" Fcc≤Fc, 计算不需要横向网筋。");
                        TXT5 = $"Fcc≤Fc, 计算不需要横向网筋。";
                    }
                }
            }



            // TXT5 is assigned on every path above, so the shared result always receives one
            // summary line.
            StaticParameter.TXT = TXT5;

            // The closing \end{document} is written on every path, including the no-strengthening
            // case, before both files are closed.
            SteelNewdata.WriteLine(@"\end{document}");

            SteelNewdata.Close();

            SteelStreamWriter1.Close();

        }
    }
}

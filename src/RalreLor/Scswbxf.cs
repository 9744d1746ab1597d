/*
 * Produces a calculation report for strengthening an axially loaded reinforced-concrete column
 * with bonded steel sections. It writes LaTeX to temp9.tex in GB2312 and a plain-text summary to
 * text8.tex. SCSWBXF drives the report: it writes the input and coefficient sections, then closes
 * both files and calls COLUMN0, which reopens them in append mode, adds the original column's
 * capacity check and returns that capacity in kN. SCSWBXF then reopens the files and, for KEYID
 * 401, compares that capacity with the load and sizes the steel section, or, for KEYID 402,
 * computes the strengthened capacity from a given steel area. Both methods store a one-line result
 * in StaticParameter.TXT, and the later call overwrites the earlier one.
 */
using System;
using System.IO;
using System.Text;
namespace RalreLor
{
    /// <summary>
    /// Holds only static methods with no shared fields; they communicate through the two report
    /// files and StaticParameter.TXT.
    /// </summary>
    class Scswbxf
    {
        /// <summary>
        /// Checks the axial capacity of the unstrengthened column and returns the design capacity
        /// in kN through ZL. IB is the width, or 0 for a circular section; IH is the depth or the
        /// diameter; LH0 is the effective length in mm and AS the bar area in mm². Both report
        /// files are opened for appending, so any caller holding writers on them must close those
        /// first.
        /// </summary>
        public static void COLUMN0(int IB,int IH,int ICS,int IS0,int LH0,double AS,out double ZL)
        {
            //03设计手册中心受压柱正截面承载力复核
            double AC0;double FC0,FCK;double FY0;double RATE;string strT;
            double FC0_Decimal;double FY0_Decimal;double RATE_Decimal;
            // temp9.tex receives LaTeX lines in GB2312, while text8.tex below uses the
            // StreamWriter default encoding.
            FileStream fileStreamTex = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter StreamWriterTex = new StreamWriter(fileStreamTex, System.Text.Encoding.GetEncoding("GB2312"));
            // X starts as the shorter side, which governs slenderness for a rectangle; for a
            // circle IB is 0, so X would be 0 and the circular branch replaces it with the
            // diameter.
            double X;
            X = IB;
            if (IH < IB) 
                { X = IH; }
            FC0_Decimal = ICS;
            FC0 = Rallaren0.GETFCD(FC0_Decimal);
            FCK = Rallaren0.GETFCK(FC0_Decimal);
            // FY0 is the looked-up design bar strength, while FY0_Decimal is the grade number
            // itself and serves as the characteristic strength in the Nk formulas.
            FY0 = Rallaren1.GETFY(IS0);
            FY0_Decimal = IS0;
            FileStream fileStreamTexF = new FileStream("text8.tex", FileMode.Append, FileAccess.Write); StreamWriter StreamWriterTemp = new StreamWriter(fileStreamTexF);

            if (IB == 0)  //圆柱
            {
                AC0 = IH; double PI;  //切记：输入的圆柱直径不是半径
                // PI comes from a float literal and so carries single precision; the LaTeX line
                // prints 3.1416 regardless.
                PI = 3.1415927f;  
                // Area from the diameter: a 400 mm diameter gives 0.25×π×160000 ≈ 125664 mm².
                AC0 = PI *AC0*AC0/ 4;
                StreamWriterTex.WriteLine(@"原柱截面积$A_{{c0}}=0.25\times3.1416\times{0,7}^2={1,12:F1}mm^2$\\[9pt]", IH, AC0);
                RATE_Decimal = LH0 / (double)IH;
                RATE = Bccgpdlg.GETPHIC(LH0 / (double)IH);  //圆柱长径比
                StreamWriterTex.WriteLine(@"长细比$l_0/d={0,7}/{1,4}={2,8:F2},\ \varphi={3,5:F3}$\\[9pt]", LH0, IH, RATE_Decimal,RATE);
                X = IH;
            }
            else  //方柱
            {
                AC0 = IB;
                AC0 = AC0 * IH;
                StreamWriterTex.WriteLine(@"原柱截面积$A_{{c0}}={0,8}\times{1,8}={2,12:F1}mm^2$\\[9pt]", IB, IH, AC0);
                RATE_Decimal = LH0 / X;
                // The text8.tex writer is closed around Recpj1.GETRPHI and reopened in append mode
                // afterwards, so its buffered lines are on disk first and no handle on the file
                // stays open during the call. Under the default file sharing, a second write-open
                // of a file this writer holds would fail.
                StreamWriterTemp.Close();
                RATE = Recpj1.GETRPHI(1, 1,  RATE_Decimal); //计算长细比
                fileStreamTexF = File.Open("text8.tex", FileMode.Append, FileAccess.Write); 
                StreamWriterTemp = new StreamWriter(fileStreamTexF);             
                StreamWriterTex.WriteLine(@"长细比$l_0/bh_{{min}}={0,7}/{1,6:F0}={2,6:F1},\ \varphi={3,5:F3}$\\[9pt]", LH0, X, RATE_Decimal,RATE);
            }
            StreamWriterTemp.WriteLine(" 轴心受压柱承载力复核");
            StreamWriterTemp.WriteLine(" B,H={0,4},{1,4}mm; Ac={2,9:F0}mm^2; " +
               "Lo={3,7}mm;As={4,12:F1} mm^2", IB, IH, AC0, LH0, AS);
            StreamWriterTemp.WriteLine(" C{0,2}; Fyk={1,4:F0} N/mm^2; 配筋率={2,9:F3}%", ICS, FY0_Decimal, 100 * AS / AC0);
            StreamWriterTemp.WriteLine(" L0/bhmin={0,7}/{1,6:F0}={2,6:F1}, φ={3,7:F4}",
                LH0, X, RATE_Decimal, RATE);

            // Above a 3% steel ratio the concrete area is reduced by the bar area. For example,
            // 300×300 with AS = 3000 gives 3000/90000 = 3.33%, so the concrete term uses 87000
            // mm².
            if (AS / AC0 > 0.03)
            {
                StreamWriterTemp.WriteLine(" 配筋率={0,9:F2}% 大于 3%, 截面积扣除钢筋面积计算", 100 * AS / AC0);
                // Dividing by 1000 turns N into kN; ZL uses design strengths and ZLK the
                // characteristic ones.
                ZL = 0.9 * RATE * (FC0 * (AC0 - AS) + AS * FY0) / 1000;
                double ZLK = 0.9 * RATE * (FCK * (AC0 - AS) + AS * FY0_Decimal) / 1000;
                StreamWriterTemp.WriteLine(" N=0.9φ[Fc×(Ac-As)+Fy×As]");
                StreamWriterTemp.WriteLine("  =0.9×{0,5:F3}×[{1,4:F1}×({2,9:F0}-{3,9:F1})+{4,4:F0}×{5,9:F1}]={6,11:F2}kN",
                    RATE, FC0, AC0, AS, FY0, AS, ZL);
                StreamWriterTemp.WriteLine(" Nk=0.9φ[Fck×(Ac-As)+Fyk×As]");
                StreamWriterTemp.WriteLine("  =0.9×{0,5:F3}×[{1,4:F1}×({2,9:F0}-{3,9:F1})+{4,4:F0}×{5,9:F1}]={6,11:F2}kN",
                    RATE, FCK, AC0, AS, FY0_Decimal, AS, ZLK);
                string ZLZ1 = string.Format("N=0.9φ[FC×(AC-AS)+AS×Fy]={0,11:F2}kN,标准值Nk={1,11:F2}kN", ZL, ZLK);
                StreamWriterTex.WriteLine(@"$N_u=0.9\varphi[f_c(A_c-A_s)+f'_yA'_s]={0,11:F2}\ kN$\\[9pt]", ZL);
                StreamWriterTex.WriteLine(@"$N_{{uk}}=0.9\varphi[f_{{ck}}(A_c-A_s)+f'_{{yk}}A_s]={0,11:F2}\ kN$\\[9pt]", ZLK);
                strT = ZLZ1;
            }
            else
            {
                // Example: with φ = 1.0, fc = 14.3, fy = 360, a 400×400 section (160000 mm²) and
                // AS = 1256 mm² (0.785%, so this branch), ZL = 0.9×(2288000+452160)/1000 ≈ 2466.1
                // kN.
                ZL = 0.9f * RATE * (FC0 * AC0 + AS * FY0) / 1000;
                StreamWriterTemp.WriteLine(" N=0.9φ[Fc×Ac+Fy×As]");
                StreamWriterTemp.WriteLine("  =0.9×{0,5:F3}×({1,4:F1}×{2,9:F0}+{3,4:F0}×{4,9:F1})={5,11:F2}kN",
                    RATE, FC0, AC0, FY0, AS, ZL);
                double ZLK = 0.9f * RATE * (FCK * AC0 + AS * FY0_Decimal) / 1000;
                StreamWriterTemp.WriteLine(" Nk=0.9φ[Fc×Ac+Fy×As]");
                StreamWriterTemp.WriteLine("  =0.9×{0,5:F3}×({1,4:F1}×{2,9:F0}+{3,4:F0}×{4,9:F1})={5,11:F2}kN",
                    RATE, FCK, AC0, FY0_Decimal, AS, ZLK);
                string ZLZ1 = string.Format("N=0.9φ(Fc×Ac+As×Fy)={0,11:F2}kN,标准值Nk={1,11:F2}kN", ZL, ZLK);
                StreamWriterTex.WriteLine(@"$N_u=0.9\varphi(f_cA+f'_yA'_s)$\\[9pt]");
                StreamWriterTex.WriteLine(@"$=0.9\times{0,5:F3}\times({1,4:F1}\times{2,9:F0}+{3,4:F0}\times{4,12:F1})={5,11:F2}\ kN$\\[9pt]",
                    RATE, FC0, AC0, FY0, AS, ZL);
                StreamWriterTex.WriteLine(@"$N_{uk}=0.9\varphi(f_{ck}A+f'_{yk}A_s)$\\[9pt]");
                StreamWriterTex.WriteLine(@"$=0.9\times{0,5:F3}\times({1,4:F1}\times{2,9:F0}+{3,4:F0}\times{4,12:F1})={5,11:F2}\ kN$\\[9pt]",
                    RATE, FCK, AC0, FY0_Decimal, AS, ZLK);
                strT = ZLZ1;
            }
            // Both writers are closed here so the caller can reopen the same files afterwards.
            StreamWriterTex.Close(); StreamWriterTemp.Close();
            StaticParameter.TXT = strT;
        }
        /// <summary>
        /// Builds the whole strengthening report. KEYID 401 treats ZL as the axial load N in kN and
        /// computes the required steel-section area. KEYID 402 treats ZL as the steel-section area
        /// A'a in mm² and computes the strengthened capacity. IFXG is the steel-section design
        /// strength in N/mm² and AS0 the existing bar area.
        /// </summary>
        public static  void SCSWBXF(int KEYID,string NMGJ,int IB,int IH,int IC0,int IS0,int ISS,int IFXG,int LH0,double AS0,double ZL)
        {
            //计算说明书，KEYID:401为承载力，402为承载力复核
            int  IKK,IC;
            double AC0,FC0,XSLW,XI,BH,RLW;
            double PHIC,BFS1;     
            double LD0, BSG, BEP, BLO;
            double ALPHA_AStar_Decimal;  /*1.0或0.9*/
            string strA, strT = "";string USASTAR;
            IKK = 0;
            XI = IB; BH = IH;
            // XSLW ends up as the shorter side and BFS1 as the longer side.
            XSLW = XI; if (BH < XSLW) { XSLW = BH; };
            BFS1 = XI; if (BH > BFS1) { BFS1 = BH; };
            IC = IC0;
            FC0 = Rallaren0.GETFCD(IC);
            // αa is 1.0 only when ISS is 1, otherwise 0.9.
            ALPHA_AStar_Decimal = 0.9 ; if (ISS == 1) { ALPHA_AStar_Decimal = 1.0; }; 
            // Only 401 and 402 write a header; any other KEYID skips it, and later neither the
            // sizing nor the capacity formula is produced.
            if (KEYID == 401)
            {
                strA = "粘型钢型法加固轴压柱正截面承载力设计";
                Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, KEYID, NMGJ, strA);
            }
            else if (KEYID == 402)
            {
                strA = "粘型型钢法加固轴压柱正截面承载力复核";
                Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, KEYID, NMGJ, strA);
            }
            Swritex.TEXFIGCG(KEYID, 4, IB, IH);
            FileStream fileStreamTex = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter StreamWriterTex = new StreamWriter(fileStreamTex, System.Text.Encoding.GetEncoding("GB2312"));
            // text8.tex is truncated and started afresh by FileMode.Create, while temp9.tex is
            // appended to after the Swritex calls above.
            FileStream fileStreamTexF = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
            StreamWriter StreamWriterTemp = new StreamWriter(fileStreamTexF);
            StreamWriterTex.WriteLine("四、输入信息\\\\");
            StreamWriterTex.WriteLine("1、原构件信息\\\\");
            StreamWriterTex.WriteLine(@"\begin{tabbing}");
            StreamWriterTex.WriteLine(@"\hspace{{4em}}\= 截面宽度：\ $b={0,4}mm$\\", IB);
            StreamWriterTex.WriteLine(@"\>截面高度：  \ $h={0,4}mm$\\", IH);
            StreamWriterTex.WriteLine(@"\>混凝土强度等级：\ C{0,2}\\", IC0);
            // Grades up to 300 are labelled HPB and higher ones HRB.
            if (IS0 <= 300)
            {
                StreamWriterTex.WriteLine(@"\>钢筋强度等级：  \ HPB{0,3}\\", IS0);
            }
            else
            {
                StreamWriterTex.WriteLine(@"\>钢筋强度等级：  \ HRB{0,3}\\", IS0);
            }
            StreamWriterTex.WriteLine(@"\>受压钢筋截面积：\ $A'_{{s0}}={0,7:F1}mm^2$\\", AS0);
            StreamWriterTex.WriteLine(@"\>柱计算长度：\ $l_0={0,7}mm$\\", LH0);
            StreamWriterTex.WriteLine(@"\end{tabbing}");
            StreamWriterTex.WriteLine("2、加固信息\\\\");
            StreamWriterTex.WriteLine(@"\begin{tabbing}");
            StreamWriterTex.WriteLine(@"\hspace{{4em}}\= 型钢抗压强度设计值$f'_a={0,3}N/mm^2$\\", IFXG);
            
            double PSI = 1.0;
            // ψsc is 1.1 only when the longer side is at most 600 mm and the side ratio at most
            // 1.5. For example, 400×600 gives 1.1 and 400×700 gives 1.0. For a circle XSLW is 0,
            // so the ratio is infinite or NaN and ψsc stays 1.0.
            if ((BFS1 <= 600) && (BFS1 / XSLW <= 1.5)) { PSI = 1.1; }
            StreamWriterTex.WriteLine(@"\>考虑钢构架对混凝土约束作用引入的混凝土承载力提高系数：\ $\psi_{{sc}}={0,3:F1}$\\", PSI);
            StreamWriterTex.WriteLine(@"\>新增型钢强度利用系数：\ $\alpha_a={0,3:F1}$\\", ALPHA_AStar_Decimal);
            StreamWriterTex.WriteLine(@"\end{tabbing}");
            StreamWriterTex.WriteLine("3、荷载和地震设防信息\\\\");
            StreamWriterTex.WriteLine(@"\begin{tabbing}");
            StreamWriterTex.WriteLine(@"\hspace{4em}\= 非抗震设计\\");
            StreamWriterTemp.WriteLine(" 非抗震设计");

            if (KEYID == 401)
            {
                StreamWriterTex.WriteLine(@"\>轴向压力$N={0,9:F2}kN$\\", ZL);
            }
            else if (KEYID == 402)
            {
                StreamWriterTex.WriteLine(@"\>型钢面积$A'_a={0,8:F1}mm^2$\\", ZL);
            }
            StreamWriterTex.WriteLine(@"\end{tabbing}");
            StreamWriterTemp.WriteLine(" 既有纵向钢筋面积A’s0={0,8:F1}mm^2", AS0);
            // LD0 is the bar strength used for the strengthened section; it comes from a separate
            // lookup from the GETFY call inside COLUMN0.
            LD0 = RcmTROS0.GETFSD(IS0);
            StreamWriterTex.WriteLine("五、计算系数\\\\");
            StreamWriterTex.WriteLine(@"\hspace{{2em}}1、混凝土抗压强度$f_{{c0}}={0,4:F1}N/mm^2$\\", FC0);
            StreamWriterTex.WriteLine(@"\hspace{{2em}}2、钢筋抗拉、抗压强度$f_{{y0}}=f'_{{y0}}={0,4:F0}N/mm^2$\\", LD0);
            StreamWriterTex.WriteLine(@"\hspace{{2em}}3、型钢抗压强度设计值$f'_a={0,3}N/mm^2$\\", IFXG);
            StreamWriterTemp.WriteLine(" b={0,5}mm, h={1,5}mm, 既有混凝土C{2,2}; Fy0={3,4:F0}; F'a={4,4:F0}MPa; Lo={5,7}mm",
                IB, IH, IC0, LD0, IFXG, LH0);
            if (KEYID == 401)
            {
                StreamWriterTemp.WriteLine(" 既有纵向钢筋面积A’s0={0,8:F1}mm^2, 轴心压力N={1,9:F2}kN",AS0,ZL);
            }
            else if (KEYID == 402)
            {
                StreamWriterTemp.WriteLine(" 既有纵向钢筋面积A’s0={0,8:F1}mm^2, 型钢面积A’a={1,8:F1}mm^2",AS0,ZL);
            }
            StreamWriterTex.WriteLine("六、计算\\\\");
            StreamWriterTemp.WriteLine(" 1、计算原柱承载力");
            StreamWriterTex.WriteLine("1、计算原柱承载力\\\\[9pt]");
            // Both writers are closed before COLUMN0 because it opens the same two files itself;
            // they are reopened in append mode afterwards to continue the report.
            StreamWriterTex.Close();StreamWriterTemp.Close(); 
            BSG = 0;
            COLUMN0(IB, IH, IC0, IS0, LH0, AS0, out BSG);  //计算原柱承载力
            fileStreamTex = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriterTex = new StreamWriter(fileStreamTex, System.Text.Encoding.GetEncoding("GB2312"));
            fileStreamTexF = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
            StreamWriterTemp = new StreamWriter(fileStreamTexF);
            if (KEYID == 401)
            {
                // BSG and ZL are both in kN in this comparison.
                if (BSG >= ZL)
                {
                    StreamWriterTex.WriteLine(@"原柱承载力$={0,12:F2}kN\geq N={1,12:F2}kN,$不必加固！\\", BSG, ZL);
                    StreamWriterTemp.WriteLine(" 原柱承载力={0,12:F2}kN≥N={1,12:F2}kN,不必加固！", BSG, ZL);
                   strT=(string.Format("原柱承载力={0,12:F2}kN≥N={1,12:F2}kN,不必加固！", BSG, ZL));
                }
                else
                {
                    StreamWriterTemp.WriteLine(" 2、计算加固柱所需的型钢截面积");
                    StreamWriterTex.WriteLine("2、计算加固柱所需的型钢截面积" + @"\\[9pt]");  //写入计算步骤TEX
                }
            }
            else if (KEYID == 402)
            {
                StreamWriterTemp.WriteLine(" 2、计算柱加固后的承载力");
                StreamWriterTex.WriteLine("2、计算柱加固后的承载力" + @"\\[9pt]");
            }
            // Skipped only when a 401 design already has enough original capacity.
            if (!(KEYID == 401 && BSG >= ZL))
            {
                // For IB = 0 this is 0, a case handled by the circular branch below.
                AC0 = IB * IH;
                StreamWriterTemp.WriteLine(" Ac0={0,9:F0} mm^2", AC0);
                // XI holds an int, so it is either at least 1 or at most 0, and the two tests
                // between them cover every width.
                if (XI > 0.1)  //IB>0,即方形柱,此时直接调用GETRPHI
                {
                    PHIC = LH0 / XSLW;
                    // Same close-and-reopen of text8.tex around GETRPHI as in COLUMN0.
                    StreamWriterTemp.Close();
                    RLW = Recpj1.GETRPHI(1, 1, PHIC);  //计算长细比
                    fileStreamTexF = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
                    StreamWriterTemp = new StreamWriter(fileStreamTexF);
                    StreamWriterTex.WriteLine(@"长细比$l_0/bh_{{min}}={0,7}/{1,6:F1}={2,6:F1},\ \varphi={3,5:F3}$\\[9pt]", LH0, XSLW, PHIC, RLW);
                    StreamWriterTemp.WriteLine(" L0/b={0,7:F2}; φ={1,7:F4}", PHIC, RLW);

                    if (KEYID == 401)
                    {
                        // 1000×ZL turns kN into N. For example, N = 3000 kN, φ = 1.0, ψsc = 1.1,
                        // fc0 = 14.3, Ac0 = 160000, fy0 = 360, As0 = 1256, αa = 0.9 and f'a = 215
                        // give (3333333 − 2516800 − 452160)/193.5 ≈ 1883 mm².
                        BEP = 1000 * ZL / (0.9 * RLW) - PSI * FC0 * AC0 - LD0 * AS0;
                        BEP = BEP / (ALPHA_AStar_Decimal * IFXG);
                        StreamWriterTemp.WriteLine(" A'a=[N/(0.9φ)-ψsc×Fc0×Ac0-Fy0×As0]/(αa×Fa)={0,9:F1}mm^2",BEP);
                        StreamWriterTex.WriteLine("$A'_s=" + @"\frac{\frac{N}{0.9\varphi}-\psi_{sc}f_{c0}A_{c0}-f'_{y0}A'_{s0}}{\alpha_af'_a}$\\[9pt]");
                        StreamWriterTex.WriteLine(@"\indent$=\frac{{\frac{{{0,12:F0} }}{{0.9\times{1,9:F4} }}-{2,3:F1}\times{3,4:F1}\times{4,8:F0}-{5,4:F0}\times{6,9:F1} }}{{{7,3:F1}\times{8,4}}}$\\[9pt]", 1000 * ZL, RLW, PSI, FC0, AC0, LD0, AS0, ALPHA_AStar_Decimal, IFXG);
                        StreamWriterTex.WriteLine(@"\indent$=\frac{{{0,12:F0}-{1,12:F0}-{2,12:F0} }}{{{3,9:F1} }}={4,12:F2}mm^2$\\[9pt]",
                            1000 * ZL/ (0.9*RLW), PSI * FC0 * AC0, LD0 * AS0, ALPHA_AStar_Decimal * IFXG,  BEP);
                        USASTAR = String.Format("型钢A'a=[N/(0.9φ)-ψscFc0×Ac0-Fy0×As0]/(αaFa)={0,12:F1}mm^2", BEP);
                        strT = (USASTAR);
                    }
                    else if (KEYID == 402)
                    {
                        // BLO is in N, hence the division by 1000 wherever it is printed; ZL is
                        // the steel area in this branch.
                        BLO = 0.9 * RLW * (PSI * FC0 * AC0 + LD0 * AS0+ ALPHA_AStar_Decimal * IFXG * ZL);
                        StreamWriterTemp.WriteLine(" Nu=0.9φ[ψsc×Fc0×Ac0+Fy0×As0+αa×Fa×Aa]={0,12:F1}kN", BLO / 1000);
                        StreamWriterTex.WriteLine(@"$N_u=0.9\varphi[\psi f_{c0}A_{c0}+f'_{y0}A'_{s0}+\alpha_af'_aA'_a]$\\[9pt]");
                        StreamWriterTex.WriteLine(
                            @"\indent$=0.9\times{0,6:F3}[{1,4:F2}\times{2,4:F1}\times{3,9:F0}+{4,4:F0}\times{5,7:F1}+{6,3:F1}\times{7,4}\times{8,12:F1}]$\\[9pt]",
                             RLW, PSI,  FC0, AC0, LD0, AS0,ALPHA_AStar_Decimal , IFXG, ZL);
                        StreamWriterTex.WriteLine(@"\indent$={0,12:F2}kN$\\[9pt]", BLO/1000);
                        USASTAR = String.Format("φ={0,5:F3},Nu=0.9φ[ψscFc0×Ac0+Fy0×As0+αaFa×Aa]={1,12:F2}kN", RLW, BLO / 1000);
                        strT = (USASTAR);
                    }
                }
                else if (XI < 0.1) //IB=0,即圆形柱
                {
                    // Circular sections get only a notice, written twice to temp9.tex and stored
                    // as the result text; no strengthened value is computed.
                    StreamWriterTex.WriteLine(" 不能算圆柱");
                    StreamWriterTex.WriteLine("不能算圆柱");
                    strT =("不能算圆柱");
                }
            }
            // Overwrites the text COLUMN0 stored. When a 401 design needs no strengthening, this
            // holds the no-strengthening message set above.
            StaticParameter.TXT = strT;
            // The LaTeX document is ended here, so temp9.tex is only complete after this method
            // returns.
            StreamWriterTex.WriteLine(@"\end{document}");
            StreamWriterTex.Close();
            StreamWriterTemp.Close();
            
        }
    }
}

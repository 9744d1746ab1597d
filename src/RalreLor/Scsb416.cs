/*
 * Designs the bending strengthening of a slab with round holes and writes the worked calculation.
 * KEYID 416 uses a bonded steel plate and KEYID 520 a bonded fibre sheet. The steps are written as
 * LaTeX into temp9.tex and as a plain-text log into text8.tex. SCSB416 drives the run: TEXFIGBH
 * draws the section, CIRCHOLE explains the hole-to-I-section conversion, and Bmmu0.BMMU0 gives the
 * original capacity. SCSB416 then solves for the compression depth and the required plate or sheet
 * area, and stores a one-line summary in StaticParameter.TXT. SFIGBH draws a similar section as a
 * raster image saved to bar1.jpg.
 */
using System;
using System.Linq;
using System.IO;
using System.Numerics;
using System.Text;
using System.Windows.Forms;
using Tommy;
using SixLabors.Fonts;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Drawing;
using SixLabors.ImageSharp.Drawing.Processing;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Processing;

namespace RalreLor
{
    /// <summary>
    /// The class holds only static routines and no fields. They pass work to each other through the
    /// files temp9.tex, text8.tex and bar1.jpg and through StaticParameter.TXT.
    /// </summary>
    class Scsb416
    {

        /// <summary>
        /// Lengths are in mm and moments in kN·m, as the printed units show. IH1 and IH2 are the
        /// solid depths above and below the holes, IBF is the flange width, and NK is the hole
        /// count. IA and IAB are the bar centroid distances, and AS and ASB are the bar areas. XM0
        /// is the moment already acting and XM2 is the design moment after strengthening. IQH picks
        /// the plate grade, while JSS, NF and TF describe the fibre sheet.
        /// </summary>
        public static  void SCSB416(int KEYID, string NMGJ, int IH1, int IH, int IBF, int IH2, int IA, int IAB,
           int ICS, int ISS, int JSS, int IQH, int NK, int NF, double AS, double ASB,
           double XM0, double XM2, double TF)
        {

            int N0, M, IZE, IS;
            int NZZ, ASP;
            double IZGY, DXQG;
            double XBH,XZN;
            double KSIB;
            double GK1,GK2;
            double IZZC, DAC, ALF, XM00, XMU, GJ;
            double A1, B1, XZ, XZZX1, XZZX, KSI1;
            double ROTE1, ALF1, EPION0PG, PSI, ASPU;

            string HUIBAO2 ="";
            double FA, F1, ES;
            double FC0, ASPQG;

            FA = 0.0;
            ASPQG = 0.0;
            // M is the hole diameter D = h - h1 - h2. For example, IH=120, IH1=25 and IH2=15 give
            // D=80.
            M = IH - IH1 - IH2;
            // Each circular hole is replaced by a rectangle of equal area and equal second moment.
            // This gives height 0.866D and width 0.907D, so D=80 gives h_R=69.28 and b_R=72.56.
            GK2 = 0.866 * M;
            GK1 = 0.907 * M;
            // The web width of the equivalent I-section is the flange width less all rectangular
            // hole widths. For IBF=500 and NK=5 with D=80 it is 500-362.8=137.2, and the cast to
            // IZE truncates it to 137.
            IZGY = IBF - NK * GK1;
            IZE = (int)IZGY;
            // The flange depth is h'_f = h1 + (D - h_R)/2. With IH1=25 and D=80 it is
            // 25+40-34.64=30.36, and N0 keeps the truncated 30 for the later T-section checks.
            DXQG = IH1 + M / 2 - 0.5 * GK2;
            N0 = (int)DXQG;
            // XBH first carries the concrete grade as a double for the strength lookups and for
            // ALF. Later in the method it is reused as the constant term C of the
            // compression-depth quadratic.
            XBH = ICS;
            FC0 = Rallaren0.GETFCD(XBH);
            F1 = Rallaren1.GETFY(ISS);
            // IZZC is the effective depth h - a. It serves as h0 in the initial-strain formula.
            IZZC = IH - IA;
            ES = Rallaren0.GETES(ISS);
            // The default elastic modulus for the steel plate is 206000 N/mm². For KEYID 520
            // WRITEFB2 overwrites it with the sheet's modulus, and the ψ_sp step below divides by
            // it.
            DAC = 206000.0;
            // KSIB is the limit relative compression depth from Rcmbm.CKMAX. The ξ check below
            // allows only 0.85 of it.
            KSIB = Rcmbm.CKMAX(XBH, ISS);
            // α1 is 1.0 up to grade 50 and 0.94 from grade 80, with linear interpolation between.
            // For C65 that gives 1 - 0.06×15/30 = 0.97.
            if (XBH <= 50.0)
            {
                ALF = 1.0;
            }
            else if (XBH >= 80.0)
            {
                ALF = 0.94;
            }
            else
            {
                ALF = 1.0 - 0.06 * (XBH - 50.0)/30.0;
            }
                    
            string FFD;
            // Only KEYID 416 and 520 get a title and the document header from Swritex.TEXHEAD2,
            // which receives today's date. Any other value writes no header, and the strengthening
            // block below is then skipped as well.
            if (KEYID == 416)
            {
                FFD = "粘钢板加固圆孔板正截面受弯承载力设计";
                ASP = IA;
                Swritex.TEXHEAD2(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, KEYID, NMGJ, FFD);
            }
            else if (KEYID == 520)
            {
                FFD = "粘纤维布加固圆孔板正截面受弯承载力设计";
                ASP = IA;
                Swritex.TEXHEAD2(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, KEYID, NMGJ, FFD);
            }

        //==============================以下输出文字计算过程=======================================

            //===============================输出计算简图================================================
            TEXFIGBH(416, IH1, IH, IBF, IH2, NK, ASB, ASPQG);
            // temp9.tex is appended in GB2312 because the LaTeX text is Chinese, so it continues
            // after the header and the picture TEXFIGBH just added. text8.tex is opened with
            // FileMode.Create, so the plain log starts empty on every run.
            FileStream datb = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter data = new StreamWriter(datb, Encoding.GetEncoding("GB2312"));

            FileStream datb2 = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
            StreamWriter data2 = new StreamWriter(datb2);
            //==============================输出计算过程文字============================================

            data.WriteLine("四、输入信息\\\\");
            data.WriteLine("1、原构件信息\\\\");
            data.WriteLine("\\begin{tabbing}");
            // These are composite format strings, so literal LaTeX braces must be doubled, as in
            // {{4em}}. Calls that pass no arguments, such as the plate-grade lines, write single
            // braces as they stand.
            data.WriteLine("\\hspace{{4em}}\\= 截面受压翼缘宽度：\\ $b'_f={0,4}mm$\\\\", IBF);
            data.WriteLine("\\>截面高度：  \\ $h={0,4}mm$\\\\", IH);
            data.WriteLine("\\>截面圆孔上部高度：  \\ $h_1={0,4}mm$\\\\", IH1);
            data.WriteLine("\\>截面圆孔下部高度：  \\ $h_2={0,4}mm$\\\\", IH2);
            data.WriteLine("\\>圆孔直径：  \\ $D=h-h_1-h_2={0,4}mm$\\\\", M);
            data.WriteLine("\\>受拉钢筋合力点至砼近边距离：\\ $a={0,3}mm$\\\\", IA);
            // The compression-bar distance is only printed when there is compression steel,
            // meaning an area above 0.1 mm².
            if (ASB > 0.1)
            {
                data.WriteLine("\\>受压钢筋合力点至砼近边距离：\\ $a'={0,3}mm$\\\\", IAB);
            }
            data.WriteLine("\\>混凝土强度等级：\\ C{0,2}\\\\", ICS);
            // Grades up to 300 are labelled HPB and higher grades HRB. The number itself is
            // printed unchanged.
            if (ISS <= 300)
            {
                data.WriteLine("\\>钢筋强度等级：  \\ HPB{0,3}\\\\", ISS);
            }
            else
            {
                data.WriteLine("\\>钢筋强度等级：  \\ HRB{0,3}\\\\", ISS);
            }
            data.WriteLine("\\>受拉钢筋截面积：\\ $A_s={0,7:F1}mm^2$\\\\", AS);
            data.WriteLine("\\>受压钢筋截面积：\\ $A'_s={0,7:F1}mm^2$\\\\", ASB);
            data.WriteLine("\\end{tabbing}");

            data.WriteLine("2、加固信息\\\\");
            data.WriteLine("\\begin{tabbing}");
             if (KEYID == 416)
            {
                // FA is the plate design strength for grade index IQH. An index outside 1 to 5
                // still gets a strength from GETFA but prints no grade line.
                FA = Rallaren0.GETFA(IQH);
                if (IQH == 1)
                {
                    data.WriteLine("\\hspace{4em}\\= 加固用型钢强度等级：  \\ Q235\\\\");
                }
                else if (IQH == 2)
                {
                    data.WriteLine("\\hspace{4em}\\= 加固用型钢强度等级：  \\ Q345\\\\");
                }
                else if (IQH == 3)
                {
                    data.WriteLine("\\hspace{4em}\\= 加固用型钢强度等级：  \\ Q390\\\\");
                }
                else if (IQH == 4)
                {
                    data.WriteLine("\\hspace{4em}\\= 加固用型钢强度等级：  \\ Q420\\\\");
                }
                else if (IQH == 5)
                {
                    data.WriteLine("\\hspace{4em}\\= 加固用型钢强度等级：  \\ Q460\\\\");
                }
            }
            else if (KEYID == 520)
            {
                // Both writers are closed before ScsbmF.WRITEFB2 runs and reopened in append mode
                // afterwards, so output stays in call order. WRITEFB2 returns the sheet modulus
                // into DAC and its design strength into FA, and its other three outputs are
                // discarded.
                data2.Close();
                data.Close();
                // The fibre's design strength f_f and modulus E_f take the places of the plate's
                // f_sp and E_sp in the design steps below.
                ScsbmF.WRITEFB2(JSS, out DAC, out _, out _, out _, out FA);
                datb = System.IO.File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
                data = new StreamWriter(datb, Encoding.GetEncoding("GB2312"));
                datb2 = System.IO.File.Open("text8.tex", FileMode.Append, FileAccess.Write);
                data2 = new StreamWriter(datb2);
                
                data.WriteLine("\\>纤维布层数：\\ $n_f={0,2}$\\\\", NF);
                data.WriteLine("\\>单层纤维布厚：\\ $t_f={0,7:F3}mm$\\\\", TF);
            }
            data.WriteLine("\\end{tabbing}");

            data.WriteLine("3、荷载和地震设防信息\\\\");
            data.WriteLine("\\begin{tabbing}");             
            data.WriteLine("\\hspace{4em}\\= 非抗震设计\\\\");
            // The plain-text log records only the non-seismic case. No seismic branch exists here.
            data2.WriteLine(" 非抗震设计");
            data.WriteLine("\\>加固前原作用弯矩标准值:\\ $M_0={0,9:F2}kN\\bullet m$\\\\", XM0);
            data.WriteLine("\\>加固后弯矩设计值:\\ $ M={0,9:F2}kN\\bullet m$\\\\", XM2);  
            data.WriteLine("\\end{tabbing}");

          data.WriteLine("五、计算系数\\\\");
            data.WriteLine("\\hspace{{2em}}1、混凝土抗压强度$f_{{c0}}={0,4:F1}N/mm^2$\\\\", FC0);
            data.WriteLine("\\hspace{{2em}}2、钢筋抗拉、抗压强度$f_{{y}}=f'_{{y}}={0,4:F0}N/mm^2$\\\\", F1);
            if (KEYID == 416)
            {
                // A standing moment above 0.01 kN·m counts as a preload, and the note for the
                // plate strength line changes with it. The same threshold later decides whether
                // ε_sp,0 is computed.
                if (XM0 > 0.01)
                {
                    data.WriteLine("\\hspace{{2em}}3、钢板强度设计值$f_{{py}}={0,4:F0}N/mm^2$,\\ 考虑二次受力影响\\\\", FA);
                }
                else
                {
                    data.WriteLine("\\hspace{{2em}}3、钢板强度设计值$f_{{py}}={0,4:F0}N/mm^2$,\\ 不考虑二次受力影响\\\\", FA);
                }
            }
            else if (KEYID == 520)
            {
                // For fibre sheet both the strength and the modulus come from WRITEFB2. The same
                // two variables FA and DAC feed ψ_sp and A_sp exactly as for a plate.
                data.WriteLine("\\hspace{{2em}}3、纤维布强度设计值$f_f={0,4:F0}N/mm^2$,\\ 弹性模量$E_f={1,7:F0}N/mm^2$\\\\", FA, DAC);
            }

            data.WriteLine("六、计算\\\\");

            data.WriteLine("0、将圆孔空心板换算成工字形截面\\\\[9pt]");
            // The writers close here because CIRCHOLE opens temp9.tex and text8.tex itself and
            // appends its conversion text. SCSB416 then reopens both files in append mode after
            // it.
            data2.Close();
            data.Close();

            //================================输出圆孔转换过程========================================
            CIRCHOLE(IA, IAB, IBF, IH, NK, GK1, IZGY, DXQG, GK2);

            // Reopening in append mode places the capacity heading after CIRCHOLE's lines. The
            // files are closed again before Bmmu0.BMMU0 is called.
            datb = System.IO.File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            data = new StreamWriter(datb, Encoding.GetEncoding("GB2312"));
            datb2 = System.IO.File.Open("text8.tex", FileMode.Append, FileAccess.Write);
            data2 = new StreamWriter(datb2);
            //================================输出加固前计算过程======================================
            data.WriteLine("1、计算原梁受弯承载力\\\\[9pt]");
            data2.Close();
            data.Close();
            //-----------------求原受弯承载力------------------------
            Bmmu0.BMMU0(IA, IAB, IZE, IH, IBF, DXQG, ICS, ISS, out IS, out NZZ, AS, ASB, FC0, out XM00);
            //-----------------------------------------------------

            datb = System.IO.File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            // After BMMU0, XM00 holds the original capacity in N·mm, as the division by 10^6 for
            // kN·m display shows.
            data = new StreamWriter(datb, Encoding.GetEncoding("GB2312"));
            datb2 = System.IO.File.Open("text8.tex", FileMode.Append, FileAccess.Write);
            data2 = new StreamWriter(datb2);

            // Units are matched before comparing: XM0 in kN·m times 10^6 is N·mm. For XM0=50 and
            // XM00=4.0e7 the test 5.0e7 > 4.0e7 holds, so the run reports that the standing moment
            // exceeds the capacity and jumps to the end.
            if (1000000.0 * XM0 > XM00)
            {
                data.WriteLine("加固前原作用弯矩标准值:\\ $M_0={0,7:F2}kN\\bullet m$不得大于梁原有承载力$M_{{u0}}={1,7:F2}kN\\bullet m$\\\\[9pt]", XM0, XM00 / 1000000.0);
                data2.WriteLine(" 加固前原作用弯矩标准值: M0={0,7:F2}kN·m不得大于梁原有承载力Mu0={1,7:F2}kN·m", XM0, XM00 / 1000000.0);
                HUIBAO2 = string.Format("M0k={0,7:F2}kN·m不得大于Mu0={1,7:F2}kN·m！", XM0, XM00 / 1000000.0);
                goto L9000;
            }
            XMU = XM00;
            //--------------输出加固后过程描述文字及简图--------------
            data.WriteLine("2、计算加固梁受弯承载力\\\\[9pt]");
            
            // Strengthening is only designed when the original capacity is below the design
            // moment. Otherwise the final else branch reports that none is needed.
            if (XMU < 1000000.0 * XM2)
            {
                #region

                // GJ is the percentage increase over the original capacity. For XM2=120 kN·m and
                // XMU=1.0e8 N·mm (100 kN·m) it is 100×(120-100)/100 = 20%.
                GJ = 100.0 * (XM2 - 0.000001 * XMU) / (0.000001 * XMU);
                data2.WriteLine(" 弯矩提高系数：{{(M-Mu0)/Mu0}}×100%={{({0,12:F2}-{1,9:F2})/{2,9:F2} }}×100%={3,7:F1}%", XM2, 0.000001 * XMU, 0.000001 * XMU, GJ);

                data.WriteLine("弯矩提高系数：\\\\[9pt]");
                data.WriteLine("$\\frac{{M-M_{{u0}}}}{{M_{{u0}}}}\\times100\\%=\\frac{{{0,12:F2}-{1,9:F2} }}{{{2,9:F2} }}\\times100\\%={3,7:F1}\\%$", XM2, 0.000001 * XMU, 0.000001 * XMU, GJ);
                // The test uses 40.1 so that results printing as 40.0% still pass. Anything above
                // that ends the design.
                if (GJ <= 40.1 ) {
                    data.WriteLine("$\\leq 40\\%$\\\\[9pt]");
                }
                else {
                    data.WriteLine("$>40\\%$不符合粘钢板加固梁的条件！\\\\[9pt]");
                    data2.WriteLine(" 弯矩提高系数{0,6:F1}%>40%, 不符合粘钢板加固梁条件！", GJ);
                    HUIBAO2 = string.Format("弯矩提高系数{0,6:F1}%>40%, 不符合粘钢板加固梁条件！", GJ);
                    goto L9000;
                }

                // Only the two supported KEYID values compute an area. For any other value HUIBAO2
                // stays empty.
                if (KEYID == 416 || KEYID == 520)
                {
                    if (KEYID == 520)
                    {
                        data.WriteLine("纤维布按GB50367-2013第10.2.3条计算，其公式与粘钢板相同：以$f_f$、$E_f$代替$f_{sp}$、$E_{sp}$，所得$A_{sp}$即纤维布有效截面面积$A_{fe}$\\\\[5pt]");
                    }
                    data.WriteLine("由《混凝土结构加固设计规范》GB50367-2013式(9.2.3-1)\\\\[5pt]");
                    //================================受压区高度的计算==============================================                 
                    //===============按一类T形截面计算================
                    if (IBF <= IZE)
                    {
                        // When the flange is no wider than the web, the web width IZE is used in
                        // the moment equation. In the wider case the flange width IBF is used,
                        // which assumes a first-type section.
                        data.WriteLine("$M=\\alpha_1f_{c0}bx(h-x/2)+f'_{y0}A'_{s0}(h-a')+f'_{sp}A'_{sp}h-f_{y0}A_{s0}a$\\\\[9pt]");
                        data.WriteLine("即\\\\[9pt]");
                        data.WriteLine("${0,7:F2}\\times10^6={1,4:F2}\\times{2,4:F1}\\times{3,4}x({4,4}-0.5x)$", XM2, ALF, FC0, IZE, IH);
                    }
                    else if (IBF > IZE)
                    {
                        data.WriteLine("$M=\\alpha_1f_{c0}b'_fx(h-0.5x)+f'_{y0}A'_{s0}(h-a')+f'_{sp}A'_{sp}h-f_{y0}A_{s0}a$\\\\[9pt]");
                        data.WriteLine("即\\\\[9pt]");
                        data.WriteLine("${0,7:F2}\\times10^6={1,4:F2}\\times{2,4:F1}\\times{3,4}x({4,4}-0.5x)$", XM2, ALF, FC0, IBF, IH);
                    }
                    // The compression-steel term is printed as zero when there is effectively no
                    // compression steel. Otherwise it is printed with its lever arm h - a'.
                    if (ASB < 0.1)
                    {
                        data.WriteLine("$+0$");
                    }
                    else if (ASB >= 0.1)
                    {
                        data.WriteLine("\\\\[9pt]$+{0,4:F0}\\times{1,7:F1}\\times({2,4}-{3,3})$", F1, ASB, IH, IAB);
                    }

                    data.WriteLine("$+0-{0,4:F0}\\times{1,7:F1}\\times({2,4}-{3,4})$\\\\[9pt]", F1, AS, IH, IZZC);
                    // Taking moments about the bottom face gives the equation 0.5·α1·fc·w·x² -
                    // α1·fc·w·h·x + C = 0. A1 and B1 are its coefficients, and w is the web or
                    // flange width chosen above.
                    if (IBF <= IZE)
                    {
                        A1 = 0.5 * ALF * FC0 * IZE;
                        B1 = -ALF * FC0 * IZE * IH;
                    }
                    else
                    {
                        A1 = 0.5 * ALF * FC0 * IBF;
                        B1 = -ALF * FC0 * IBF * IH;
                    }

                    // C = M - f'y·A's·(h - a') + fy·As·a in N·mm. It matches the constant left
                    // when the printed moment equation is rearranged to equal zero.
                    XBH = 1000000 * XM2 - F1 * ASB * (IH - IAB) + F1 * AS * IA;
                    XZ = B1 * B1 - 4.0 * A1 * XBH;
                    // A zero or negative discriminant has no usable real root. The run reports it
                    // and jumps to the end.
                    if (XZ > 0.0)
                    {
                        // The smaller root is taken first. If it is under 2a' the larger root is
                        // tried, and if that exceeds the slab height the smaller root is restored.
                        // So with two roots the smaller one wins unless the larger one fits inside
                        // the section.
                        XZZX1 = (-B1 - Math.Sqrt(XZ)) / (2 * A1);
                        if (XZZX1 < 2 * IAB)
                        {
                            XZZX1 = (-B1 + Math.Sqrt(XZ)) / (2 * A1);
                        }
                        if (XZZX1 > IH)
                        {
                            XZZX1 = (-B1 - Math.Sqrt(XZ)) / (2 * A1);
                        }
                        data.WriteLine("$A={0,8:F1},\\ B={1,12:F1},\\ C={2,14:F0},\\ x={3,8:F1}mm$\\\\[9pt]", A1, B1, XBH, XZZX1);
                        data.WriteLine("求解二次方程,\\ 得：$x={0,7:F2}mm$\\\\[9pt]", XZZX1);
                        data2.WriteLine(" A={0,8:F1}, B={1,12:F1}, C={2,14:F0}, x={3,8:F1}mm", A1, B1, XBH, XZZX1);
                        // With compression steel present, a depth below 2a' is raised to 2a' for
                        // the checks that follow. XZZX1 keeps the raw root, and it later chooses
                        // how A_sp is found.
                        if ((ASB > 0.01) && (XZZX1 < 2 * IAB))
                        {
                            XZZX = 2 * IAB;
                            data.WriteLine("取$x=2a'={0,5:F0}mm$\\\\[5pt]", XZZX);
                            data2.WriteLine(" 取x=2a'={0,5:F0}mm", XZZX);
                        }
                        else
                            XZZX = XZZX1;
                    }
                    else
                    {
                        data.WriteLine("求解二次方程时，遇到根号下数值小于0！\\\\[5pt]");
                        data2.WriteLine(" 解二次方程时，遇到根号下数值小于0！");
                        HUIBAO2 = string.Format("解二次方程时，遇到根号下数值小于0！");
                        goto L9000;
                    }

                    // The first-type/second-type split only matters when the flange is wider than
                    // the web. The depth is compared with the truncated flange depth N0.
                    if (IBF > IZE)
                    {
                        if (XZZX <= N0)
                        {
                            data2.WriteLine(" x≤h'f, 属于第一类T形截面");
                            data.WriteLine("$x\\le h'_f,\\ $属于第一类T形截面\\\\[9pt]");
                        }
                        else
                        {
                            data2.WriteLine(" x>h'f, 属于第二类T形截面");
                            data.WriteLine("$x>h'_f,\\ $属于第二类T形截面,\\ 重求$x$\\\\[9pt]");
                            data.WriteLine("$M=\\alpha_1f_{c0}bx(h-x/2)+\\alpha_1f_{c0}b'_fh'_f(h-h'f/2)$\\\\[9pt]");
                            data.WriteLine("$+f'_{y0}A'_{s0}(h-a')+f'_{sp}A'_{sp}h-f_{y0}A_{s0}a$\\\\[9pt]");
                            data.WriteLine("即\\\\[9pt]");
                            data.WriteLine("\\begin{small}");

                            // The printed second-type equation lists the overhanging flange force
                            // α1·fc·b'f·h'f with its lever arm. The code puts the overhang width
                            // (b'f - b) into C.
                            data.WriteLine("${0,7:F2}\\times10^6={1,4:F2}\\times{2,4:F1}\\times{3,4}x({4,4}-x/2)+{5,4:F2}\\times{6,4:F1}\\times{7,4}\\times{8,4}\\times({9,4}-{10,4}/2)+$\\\\[9pt]", XM2, ALF, FC0, IZE, IH, ALF, FC0, IBF, N0, IH, N0);
                            if (ASB < 0.1)
                            {
                                data.WriteLine("$+0$");
                            }
                            else if (ASB >= 0.1)
                            {
                                data.WriteLine("$+{0,4:F0}\\times{1,7:F1}\\times({2,4}-{3,3})$", F1, AS, IA, 0);
                            }
                            data.WriteLine("$+0-{0,4:F0}\\times{1,7:F1}\\times({2,4}-{3,4})$\\\\[9pt]", F1, ASB, IH, IAB);
                            data.WriteLine("\\end{small}");

                            // For the second-type section the quadratic uses the web width again.
                            // The overhang's moment α1·fc·(b'f - b)·h'f·(h - h'f/2) is subtracted
                            // from C before the same root selection and 2a' rule are applied.
                            A1 = 0.5 * ALF * FC0 * IZE;
                            B1 = -ALF * FC0 * IZE * IH;
                            XBH = 1000000 * XM2 - F1 * ASB * (IH - IAB) + F1 * AS * IA - ALF * FC0 * (IBF - IZE) * N0 * (IH - N0 / 2);
                            XZ = B1 * B1 - 4.0 * A1 * XBH;
                            if (XZ > 0.0)
                            {
                                XZZX1 = (-B1 - Math.Sqrt(XZ)) / (2 * A1);
                                if (XZZX1 < 2 * IAB)
                                {
                                    XZZX1 = (-B1 + Math.Sqrt(XZ)) / (2 * A1);
                                }
                                if (XZZX1 > IH)
                                {
                                    XZZX1 = (-B1 - Math.Sqrt(XZ)) / (2 * A1);
                                }
                                data.WriteLine("$A={0,8:F1},\\ B={1,12:F1},\\ C={2,14:F0},\\ x={3,8:F1}mm$\\\\[9pt]", A1, B1, XBH, XZZX1);
                                data.WriteLine("求解二次方程,\\ 得：$x={0,7:F2}mm$\\\\[9pt]", XZZX1);
                                data2.WriteLine(" A={0,8:F1}, B={1,12:F1}, C={2,14:F0}, x={3,8:F1}mm", A1, B1, XBH, XZZX1);
                                if (ASB > 0.01 && XZZX1 < 2.0 * IAB)
                                {
                                    XZZX = XZZX1;
                                    XZZX = 2 * IAB;
                                    data.WriteLine("取$x=2a'={0,5:F0}mm$\\\\[5pt]", XZZX);
                                    data2.WriteLine(" 取x=2a'={0,5:F0}mm", XZZX);
                                }
                                else
                                    XZZX = XZZX1;
                            }
                            else//此二次议程求根，根号内小于0
                            {
                                data.WriteLine("求解二次方程时，遇到根号下数值小于0！\\\\[5pt]");
                                data2.WriteLine(" 解二次方程时，遇到根号下数值小于0！");
                                HUIBAO2 = string.Format("解二次方程时，遇到根号下数值小于0！");
                                goto L9000;
                            }
                        }
                    }
                    //===============================相对受压高度=================
                    XZN = IH;
                    // ξ is the depth divided by the full height IH held in XZN. With KSIB=0.518
                    // the limit is 0.4403, so for IH=120 any x above about 52.8 mm fails.
                    KSI1 = XZZX / IH;
                    // Exceeding 0.85ξb stops the design, because the text says the section cannot
                    // be strengthened on the tension side alone. The reassigned ξ and x are
                    // reported but not used further.
                    if (KSI1 <= 0.85 * KSIB)
                    {
                        data2.WriteLine(" ξ≤0.85ξb={0,6:F4}, 满足要求。", 0.85 * KSIB);
                        data.WriteLine("$\\xi=x/h_0={0,7:F1}/{1,7:F1}={2,5:F3}\\leq \\xi_{{fb}}=0.85\\xi_b=0.85\\times{3,5:F3}={4,6:F4},\\ $满足要求。\\\\[5pt]", XZZX, XZN, KSI1, KSIB, 0.85 * KSIB);
                    }
                    else
                    {
                        data2.WriteLine(" ξ>0.85ξb={0,6:F4}, 取ξ={1,6:F4},x={2,7:F1}mm", 0.85 * KSIB, KSI1, XZZX);
                        data.WriteLine("$\\xi=x/h_0={0,7:F1}/{1,7:F1}={2,5:F3}> \\xi_{{b,f}}=0.85\\xi_b=0.85\\times{3,5:F3}={4,6:F4}$\\\\[9pt]", XZZX, XZN, KSI1, KSIB, 0.85 * KSIB);

                        KSI1 = 0.85 * KSIB;
                        XZZX = KSI1 * XZN;
                        data2.WriteLine(" ξ>0.85ξb,原截面(接近)超筋不能仅在受拉区粘钢板加固。");
                        data.WriteLine("$\\xi>0.85\\xi_b$原截面(接近)超筋不能仅在受拉区粘钢板加固。\\\\[9pt]");
                        HUIBAO2 = string.Format("ξ>0.85ξb,原截面(接近)超筋不能仅在受拉区粘钢板加固。");
                        goto L9000;
                    }
                    //------------------------二次受力考虑--------------------------
                    if (XM0 > 0.01)
                    {
                        // ρ_te = As/(0.5·b·h) uses the web width. For AS=600, IZE=137 and IH=120
                        // it is 600/8220 ≈ 0.0730, and ScsbmF.CALALFF turns it into α_sp.
                        ROTE1 = AS / (0.5 * IZE * IH);
                        ALF1 = ScsbmF.CALALFF(1, ROTE1);

                        data.WriteLine("$\\rho_{{te}}=\\frac{{A_s}}{{0.5bh}}=\\frac{{{0,7:F1} }}{{0.5\\times{1,4}\\times{2,4}}}={3,7:F5}$,\\ ", AS, IZE, IH, ROTE1);
                        data.WriteLine("查GB50367-2013表9.2.9，得$\\alpha_{{sp}}={0,5:F2}$\\\\[9pt]", ALF1);

                        // εsp,0 = αsp·M0k/(Es·As·h0), with M0k converted to N·mm.
                        EPION0PG = ALF1 * 1000000.0 * XM0 / (ES * AS * IZZC);
                        // For example, α_sp=0.9, M0k=50 kN·m, Es=200000, As=600 and h0=100 give
                        // ε_sp,0 = 0.9×5e7/(2e5×600×100) = 0.00375.
                        data.WriteLine("$\\epsilon_{sp,0}=\\frac{\\alpha_{sp}M_{0k}}{E_sA_sh_0}$");
                        data.WriteLine("$=\\frac{{{0,5:F2}\\times{1,7:F2}\\times10^6}}{{{2,8:F0}\\times{3,7:F1}\\times{4,4}}}={5,7:F5}$\\\\[9pt]", ALF1, XM0, ES, AS, IH - IA, EPION0PG);
                        data2.WriteLine(" εsp0=αsp×M0k/(Es×As×h0)={0,7:F5}", EPION0PG);
                    }
                    else
                    {
                        EPION0PG = 0.0;
                        data.WriteLine("不考虑二次受力影响,\\ 取$\\epsilon_{sp,0}=0.0$\\\\[9pt]");
                        data2.WriteLine(" 不考虑二次受力影响, 取εsp0=0.0");
                    }

                    //-------------判断ψsp是否小于1.0-------
                    data.WriteLine("$\\psi_{sp}=\\frac{0.8\\epsilon_{cu}h/x-\\epsilon_{cu}-\\epsilon_{sp,0}}{f_{sp}/E_{sp}}$\\\\[9pt]");
                    // 0.0033 is the ultimate concrete strain in the formula printed above. With
                    // IH=120, x=20, ε_sp,0=0, FA=215 and DAC=206000 the result is
                    // (0.01584-0.0033)/0.0010437 ≈ 12.0, which the next step caps at 1.0.
                    PSI = (0.8 * 0.0033 * IH / XZZX - 0.0033 - EPION0PG) / (FA / DAC);
                    data.WriteLine("\\indent$=\\frac{{0.8\\times0.0033\\times{0,4}/{1,7:F2}-0.0033-{2,7:F5} }}{{{3,4:F0}/{4,8:F0} }}={5,9:F4}$", IH, XZZX, EPION0PG, FA, DAC, PSI);
                    data2.WriteLine(" ψsp=(0.8×0.0033×h/x-0.0033-εsp0)/(Fpy/Esp)={0,7:F3}", PSI);

                    // Only the upper bound of 1.0 is applied to ψ_sp. Smaller values are used as
                    // computed.
                    if (PSI > 1.0)
                    {
                        data.WriteLine("$>1$,\\ 取$\\psi_{sp}=1.0$\\\\[5pt]");
                        PSI = 1.0;
                        data2.WriteLine(" ψsp>1, 取ψsp=1");
                    }
                    else
                        data.WriteLine("\\\\[9pt]");

                    //========================================================受拉钢板截面面积计算及输出========================================================
                    //--------------------------截面不均匀配筋------------------------
                    if (ASB > 0.01 && XZZX1 < 2.0 * IAB)//截面不均匀配筋情况
                    {
                        // The branch is chosen on the raw root XZZX1, not on the raised depth.
                        // Moments are taken about the compression-bar centroid, so the concrete
                        // force drops out, and A_sp = (M - fy·As·(h - a - a'))/(ψ_sp·f·(h - a')).
                        data.WriteLine("对受压钢筋合力点起矩，得：\\\\[5pt]");
                        data.WriteLine("$A_{sp}=\\frac{M-f_{y0}A_{s0}(h_{01}-a')-f'_{sp}A'_{sp}a'}{\\psi_{sp}f_{sp}(h-a_a-a')}$\\\\[9pt]");
                        ASPU = (XM2 * 1000000.0 - F1 * AS * (IH - IA - IAB)) / (PSI * FA * (IH - IAB));

                        data.WriteLine("\\indent$=\\frac{{{0,7:F2}\\times10^6-{1,4:F0}\\times{2,7:F1}\\times({3,4}-{4,4})}}{{{5,7:F3}\\times{6,4:F0}\\times({7,4}-{8,4})}}$\\\\[9pt]", XM2, F1, AS, IH - IA, IAB, PSI, FA, IH, IAB);
                        // The second line repeats the same fraction with the As moment already
                        // reduced to units of 10^6 and the denominator multiplied out. It ends
                        // with the area in mm².
                        data.WriteLine("\\indent$=\\frac{{{0,7:F2}\\times10^6-{1,7:F2}\\times10^6}}{{{2,12:F0} }}={3,7:F2}mm^2$\\\\[9pt]", XM2, F1 * AS * (IH - IA - IAB) / 1000000.0, PSI * FA * (IH - IAB), ASPU);
                        data2.WriteLine(" Asp=[M-Fy0×As0×(h01-a')-Fsp×A'sp×a']/[ψsp×Fsp×(h0-a')]={0,7:F1}mm^2", ASPU);
                        //-------------------------截面均匀配筋-------------------------
                    }
                    else
                    {
                        // Without the 2a' case, A_sp comes from horizontal force balance:
                        // ψ_sp·f·A_sp = concrete force - fy·As + f'y·A's.
                        data.WriteLine("由《混凝土结构加固设计规范》GB50367-2013式(9.2.3-2)\\\\[5pt]");
                        //--------------按一类T形截面计算------------
                        if (IBF <= IZE)
                        {
                            data2.WriteLine(" Asp=(α1×fc0×b×x-fy0×As0+f'y0×A's0+f'sp×A'sp)/(ψsp×Fsp)");
                            data.WriteLine("$A_{sp}=\\frac{\\alpha_1f_{c0}bx-f_{y0}A_{s0}+f'_{y0}A'_{s0}+f'_{sp}A'_{sp}}{\\psi_{sp}f_{sp}}$\\\\[9pt]");
                            // For a section no wider in the flange than the web, the concrete
                            // force is α1·fc·b·x with the web width.
                            ASPU = (ALF * FC0 * IZE * XZZX - F1 * AS + F1 * ASB) / (PSI * FA);
                            data.WriteLine("\\indent$=\\frac{{{0,4:F2}\\times{1,4:F1}\\times{2,4}\\times{3,7:F1}-{4,4:F0}\\times{5,7:F1}+{6,4:F0}\\times{7,7:F1} }}{{{8,7:F3}\\times{9,4:F0} }}$\\\\[9pt]", ALF, FC0, IZE, XZZX, F1, AS, F1, ASB, PSI, FA);

                        }
                        else
                        {
                            //------------按二类T形截面计算------------
                            if (XZZX <= N0)
                            {
                                data2.WriteLine(" Asp=(α1×fc0×b'f×x-fy0×As0+f'y0×A's0+f'sp×A'sp)/(ψsp×Fsp)");
                                data.WriteLine("$A_{sp}=\\frac{\\alpha_1f_{c0}b'_fx-f_{y0}A_{s0}+f'_{y0}A'_{s0}+f'_{sp}A'_{sp}}{\\psi_{sp}f_{sp}}$\\\\[9pt]");
                                // In a first-type T-section the whole compression zone lies in the
                                // flange, so the flange width IBF replaces b.
                                ASPU = (ALF * FC0 * IBF * XZZX - F1 * AS + F1 * ASB) / (PSI * FA);
                                data.WriteLine("\\indent$=\\frac{{{0,4:F2}\\times{1,4:F1}\\times{2,4}\\times{3,7:F1}-{4,4:F0}\\times{5,7:F1}+{6,4:F0}\\times{7,7:F1} }}{{{8,7:F3}\\times{9,4:F0} }}$\\\\[9pt]", ALF, FC0, IBF, XZZX, F1, AS, F1, ASB, PSI, FA);
                            }
                            else
                            {
                                data2.WriteLine(" Asp=(α1×fc0×b×x+α1×fc0×(b'f-b)×h'f-fy0×As0+f'y0×A's0+f'sp×A'sp)/(ψsp×Fsp)");
                                data.WriteLine("$A_{sp}=\\frac{\\alpha_1f_{c0}bx+\\alpha_1f_{c0}(b'_f-b)h'_f-f_{y0}A_{s0}+f'_{y0}A'_{s0}+f'_{sp}A'_{sp}}{\\psi_{sp}f_{sp}}$\\\\[9pt]");
                                // In a second-type T-section the web force α1·fc·b·x is added to
                                // the overhang force α1·fc·(b'f - b)·h'f, using the truncated N0.
                                ASPU = (ALF * FC0 * IZE * XZZX + ALF * FC0 * (IBF - IZE) * N0 - F1 * AS + F1 * ASB) / (PSI * FA);
                                data.WriteLine("\\indent$=\\frac{{{0,4:F2}\\times{1,4:F1}\\times{2,4}\\times{3,7:F1}+{4,4:F2}\\times{5,4:F1}\\times({6,4}-{7,3})\\times{8,3}-{9,4:F0}\\times{10,7:F1} }}{{{11,7:F3}\\times{12,4:F0} }}$\\\\[9pt]", ALF, FC0, IZE, XZZX, ALF, FC0, IBF, IZE, N0, F1, AS, PSI, FA);
                                // The long fraction is split over two printed lines. The
                                // compression-steel term f'y·A's/(ψ_sp·f) is written on its own
                                // line.
                                data.WriteLine("\\indent$+\\frac{{{0,4:F0}\\times{1,7:F1} }}{{{2,7:F3}\\times{3,4:F0} }}$\\\\[9pt]", F1, ASB, PSI, FA);
                            }
                        }
                    }
                    // All three area paths finish with this same line. For fibre sheet the value
                    // is the effective area A_fe.
                    data.WriteLine("\\indent$={0,7:F2}mm^2$\\\\[9pt]", ASPU);

                    if (KEYID == 520)
                    {
                        // GB50367-2013 10.2.5: A_f = A_fe/k_m, k_m from the layers and the sheet.
                        data2.Close();
                        data.Close();
                        // Scsb502.CALKM gets the reduction factor from the layer count, modulus
                        // and layer thickness. It runs with both writers closed, and they are
                        // reopened in append mode afterwards.
                        Scsb502.CALKM(NF, DAC, TF, out double SKM);
                        datb = System.IO.File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
                        data = new StreamWriter(datb, Encoding.GetEncoding("GB2312"));
                        datb2 = System.IO.File.Open("text8.tex", FileMode.Append, FileAccess.Write);
                        data2 = new StreamWriter(datb2);
                        // The width of sheet to bond across the slab: b_f = A_f/(n_f·t_f).
                        double AF = ASPU / SKM;
                        // For example, A_fe=300 and k_m=0.8 give A_f=375 mm². Two layers of 0.167
                        // mm then need a width of 375/0.334 ≈ 1122.8 mm.
                        data.WriteLine("由GB50367-2013式(10.2.5)，$A_f=A_{{fe}}/k_m={0,7:F2}/{1,5:F3}={2,7:F2}mm^2$\\\\[9pt]", ASPU, SKM, AF);
                        data.WriteLine("所需纤维布粘贴宽度$b_f=A_f/(n_ft_f)={0,7:F2}/({1,2}\\times{2,6:F3})={3,7:F1}mm$\\\\[9pt]", AF, NF, TF, AF / (NF * TF));
                        data2.WriteLine(" Af=Afe/km={0,7:F2}/{1,5:F3}={2,7:F2}mm^2, bf=Af/(nf×tf)={3,7:F1}mm", ASPU, SKM, AF, AF / (NF * TF));
                        // For fibre sheet the summary reports the original capacity, the increase,
                        // and the sheet area and width.
                        HUIBAO2 = string.Format("Mu0={0,7:F1}kN·m,提高{1,5:F1}%,纤维布Af={2,7:F1}mm^2,bf={3,6:F0}mm", XM00 / 1000000.0, GJ, AF, AF / (NF * TF));
                        data2.WriteLine(" " + HUIBAO2);
                    }
                    else if (GJ <= 40.0)
                    {
                        // GJ has already passed the 40.1 test at this point, so it is at most
                        // 40.1. Both branches write the same plate-area summary.
                        data2.WriteLine(" Mu0={0,7:F1}kN·m,提高{1,5:F1}%,受拉钢板Asp={2,7:F1}mm^2", XM00 / 1000000.0, GJ, ASPU);
                        HUIBAO2 = string.Format("Mu0={0,7:F1}kN·m,提高{1,5:F1}%,受拉钢板Asp={2,7:F1}mm^2", XM00 / 1000000.0, GJ, ASPU);
                    }
                    else
                    {
                        data2.WriteLine(" Mu0={0,7:F1}kN·m,提高{1,5:F1}%,受拉钢板Asp={2,7:F1}mm^2", XM00 / 1000000.0, GJ, ASPU);
                        HUIBAO2 = string.Format("Mu0={0,7:F1}kN·m,提高{1,5:F1}%,受拉钢板Asp={2,7:F1}mm^2", XM00 / 1000000.0, GJ, ASPU);
                    }
                }

                #endregion
            }
            else
            {
                // This branch is reached when the original capacity is at least the design moment.
                // Only that capacity is reported.
                data.WriteLine("原梁能承担弯矩$M_{{u0}}={0,9:F1}kN\\bullet m>$作用弯矩，不必加固！\\\\[9pt]", XM00 / 1000000.0);
                data2.WriteLine(" 原梁能承担弯矩 Mu0={0,9:F1}kN·m>作用弯矩，不必加固！", XM00 / 1000000.0);
                HUIBAO2 = string.Format("原梁能承担弯矩 Mu0={0,9:F1}kN·m>作用弯矩，不必加固！", XM00 / 1000000.0);
            }

// Every early stop jumps here, so the summary is always published, even the empty one left for
// unsupported KEYID values.
L9000:
            StaticParameter.TXT = HUIBAO2;
            
             // Every path ends temp9.tex with \end{document}, including the error stops. After
             // that both writers are closed.
             data.WriteLine("\\end{document}");
            
             data2.Close();
             data.Close();
        }


        /// <summary>
        /// Writes the explanation of the hole conversion into both output files. BR, BWIDE, HF and
        /// HR receive b_R, the web width, h'_f and h_R as SCSB416 computed them.
        /// </summary>
        public static void CIRCHOLE(int IA, int IAB, int IBF, int IH,
          int NK, double BR, double BWIDE, double HF, double HR)
        {

            // Both files are opened in append mode, so this text follows whatever SCSB416 wrote
            // before closing them.
            FileStream datb = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter data = new StreamWriter(datb, Encoding.GetEncoding("GB2312"));
            FileStream datb2 = new FileStream("text8.tex", FileMode.Append, FileAccess.Write);
            StreamWriter data2 = new StreamWriter(datb2);
            //==============================输出计算过程文字============================================
            data.WriteLine("根据截面积不变、截面惯性矩不变的原则，先将圆孔转换成矩形孔。\\\\[9pt]");
            // The stated equations give h_R² = 12·(πD⁴/64)/(πD²/4) = 0.75D², so h_R ≈ 0.866D and
            // b_R = (πD²/4)/h_R ≈ 0.907D. These are the factors SCSB416 uses.
            data.WriteLine("矩形孔宽度为$b_R$，高度为$h_R$，则$\\pi D^2/4=b_Rh_R,\\ \\pi D^4/64=b_Rh_R^3/12$\\\\[9pt]");
            data.WriteLine("可解得：$h_R=0.866D={0,5:F1}mm,\\ b_R=0.907D={1,5:F1}mm$\\\\[9pt]", HR, BR);
            data.WriteLine("截面等效腹板宽度：\\ $b=b'_f-nb_R={0,4}-{1,2}\\times{2,5:F1}={3,6:F1}mm$\\\\[9pt]", IBF, NK, BR, BWIDE);
            data.WriteLine("截面受压翼缘高度：\\ $h'_f=h_1-(D-h_R)/2={0,5:F1}mm$\\\\[9pt]", HF);
            data2.WriteLine(" 根据截面积不变、截面惯性矩不变的原则，将圆孔转换成矩形孔。");
            data2.WriteLine(" 矩形孔高h_R=0.866D={0,5:F1}mm, 矩形孔宽b_R=0.907D={1,5:F1}mm", HR, BR);
            // The plain log gets the I-section dimensions on one line. The web width is printed
            // with one decimal, while the depths and covers are printed as integers.
            data2.WriteLine(" 工字形截面尺寸b={0,6:F1}mm, h={1,5}mm, b'f={2,5}mm, h'f={3,5:F1}mm, a={4,3}mm, a'={5,3}mm", BWIDE, IH, IBF, HF, IA, IAB);

            data.Close();
            data2.Close();

        }


        /// <summary>
        /// Appends a LaTeX picture of the slab cross-section to temp9.tex. The picture is drawn at
        /// 0.3 picture units per mm, starting 20 units in from the left and with the top face at
        /// height 70.
        /// </summary>
        public static void TEXFIGBH(int KEYID, int IH1, int IH, int IBF, int IH2, int NK, double ASB, double ASP) {
            int ITP, ICD, IND, IABX, IW3, IBRZ;
            int ITP16, H2X, ICR, IJL1, IW1;
            double XHKD,
                   AWL,ROBF,
                   GLIH, GLIBRK, GLIH1, GLIH2
                   ,XHKD1,XREN,GLIJL1,GLIJL2;
           

            // Only temp9.tex is written. SCSB416 calls this before opening its own writers.
            FileStream datb = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter data = new StreamWriter(datb, Encoding.GetEncoding("GB2312"));
            
            //##########  　输出计算简图      ############
            data.WriteLine("\\begin{picture}(120,120)(-10,-10)");
            //######   水平线平移量和缩放比   #####
            ITP = 20;
            GLIJL1 = 3;
              GLIH=  IH ; //cm
              GLIBRK = IBF; //cm
              GLIH1 = IH1; //cm
              GLIH2 = IH2;  //cm
              XREN =  12.0;//纵向钢筋直径

              // For IBF=500 and IH=120, the flange line is ceil(150.0)=150 units long and the
              // depth is ceil(36.0)=36 units.
              GLIJL2 = 0.3; //将图象尺寸转换乘GLIJL2
              ROBF = GLIJL2*20;
              IJL1 = 6;//钢筋中心至截面边缘距离
              ICD = (int)Math.Ceiling(GLIJL2*GLIBRK);  //KUANDU
              IW3 = (int)Math.Ceiling(GLIJL2*GLIH);    //DUANDU
              ICR = (int)Math.Ceiling(GLIJL2*GLIH1);   //DUANDU
              IND = IH - IH1 - IH2;
              IABX = (int)Math.Ceiling(GLIJL2*IND);   //zhejiaogao
              // The ribs are taken as NK+1 equal widths between and beside the holes, found by
              // integer division. IBF=500, NK=5 and D=80 give (500-400)/6 = 16 mm, which becomes
              // ceil(4.8)=5 units.
              AWL = (IBF - NK*IND)/(NK + 1);
              IBRZ = (int)Math.Ceiling(GLIJL2*AWL);  //zhejiaokuan
              XHKD = GLIJL2*ROBF;
              ITP16 = 500;
              H2X = 500-IW3/2;
              //画梁壁

              data.WriteLine("\\thicklines");
              //上翼缘
              data.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", ITP, 70, ICD);
              //截面左边
              data.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", ITP - IW3 / 3, 70 - IW3, ICD + 2 * IW3 / 3);
              // Each side is drawn as a vertical upper third, a 45-degree diagonal and a vertical
              // lower third. This makes the bottom line IW3/3 wider on each side than the top
              // line.
              data.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", ITP, 70 - IW3 / 3, IW3 / 3);
              data.WriteLine("\\put({0,4},{1,4}){{\\line(1,1){{{2,3}}}}}", ITP - IW3 / 3, 70 - 2 * IW3 / 3, IW3 / 3);
              data.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", ITP - IW3 / 3, 70 - IW3, IW3 / 3);
              //截面右边
              data.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", ITP + ICD, 70 - IW3 / 3, IW3 / 3);
              data.WriteLine("\\put({0,4},{1,4}){{\\line(-1,1){{{2,3}}}}}", ITP + ICD + IW3 / 3, 70 - 2 * IW3 / 3, IW3 / 3);
              data.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", ITP + ICD + IW3 / 3, 70 - IW3, IW3 / 3);

              //  圆孔
              data.WriteLine("\\put({0,4},{1,4}){{\\circle{{{2,3}}}}}", ITP + IBRZ + IABX / 2, 70 - ICR - IABX / 2, IABX);
              // The first hole is drawn before the loop and the loop adds holes 2 to NK. Because a
              // do-while body runs at least once, an NK of 1 or less still draws a second circle.
              IW1 = 1;
              do
              {
                  data.WriteLine("\\put({0,4},{1,4}){{\\circle{{{2,3}}}}}", ITP + IBRZ + IABX / 2 + IW1 * (IBRZ + IABX), 70 - ICR - IABX / 2, IABX);
                  IW1++;
              } while (IW1 < NK);
              //画钢筋
              data.WriteLine("\\color{red}");
              // One tension bar is drawn at the centre of each of the NK+1 ribs, 6 units above the
              // bottom face.
              IW1 = 1;
              do
              {
                  data.WriteLine("\\put({0,4},{1,5}){{\\circle*{{4}}}}", ITP + IBRZ / 2 + (IW1 - 1) * (IBRZ + IABX), 70 - IW3 + IJL1);
                  IW1++;
              } while (IW1 < NK + 2);
              //受压钢筋
              if (ASB > 0)
              {
                  // Two compression bars are drawn at the top, half a rib in from each end,
                  // whenever ASB is positive.
                  data.WriteLine("\\put({0,3},{1,3}){{\\circle*{{4}}}}", ITP + IBRZ / 2, 70 - IJL1);
                  data.WriteLine("\\put({0,3},{1,3}){{\\circle*{{4}}}}", ITP + ICD - IBRZ / 2, 70 - IJL1);
              }
              data.WriteLine("\\thinlines");
              XHKD1 = H2X - 80;
              if (XHKD1 < 70)
              {
                  XHKD1 = 65;
              }

              data.WriteLine("\\color{magenta}");
              data.WriteLine("\\thicklines");
              //来画箍筋
              data.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", ITP + IBRZ / 2 + (IBRZ + IABX / 2), 70 - IW3 - 4, IABX);
              // The two magenta lines are each one hole diameter long and lie 4 units below the
              // bottom face. They mirror each other about the section's centre.
              data.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", ITP + ICD - IBRZ / 2 - (IBRZ + IABX / 2) - IABX, 70 - IW3 - 4, IABX);
              data.WriteLine("\\end{picture}");
              // A forced space and line break after the picture keeps the next text from running
              // into it.
              data.WriteLine("\\ \\\\[9pt]");

              data.Close(); 
        }


        /// <summary>
        /// Draws the cross-section and an enlarged edge detail onto a 1000×1000 raster with
        /// ImageSharp. The result is saved as bar1.jpg, edited again after TexFIG1A.WAVELINE0 runs,
        /// and saved once more.
        /// </summary>
        public static void SFIGBH(int KEYID, int IH1, int IH, int IBF, int IH2, int IA,
             int NK, int IAP, double ASB, double ASP)
        {
            int IND, IN, IW1;

    //========================GLIN-->GLINK==================================
            const float RADIUS = 12f;
            float AA = IA;
            float B = IA + 20;
            float SOPTION, ILTH;
            float IZE;
            SOPTION = IBF;
            if (IH > SOPTION)
                SOPTION = IH;
            // The scale JIANJU stays 1 pixel per mm unless the larger of the width and height
            // exceeds 800. Then it becomes 1000/(max+200), so IBF=1200 gives about 0.714 and a
            // section about 857 px wide.
            float JIANJU = 1;
            if(SOPTION >800){
               JIANJU = 1000/(SOPTION+200);
               AA = JIANJU*AA;
               B = JIANJU*B;
            }
            IND = IH - IH1 - IH2;
            float HS = JIANJU * IH;
            float H1S = JIANJU * IH1;
            float GLIBRS = JIANJU * IBF;
            float GLINS = JIANJU * IND;
            float ROSP = JIANJU * IAP;
            float GLIH2S = JIANJU * IH2;
            float XHKD1 = 500;
            IZE = IBF - NK * IND;
            IN = NK + 1;
            // The rib width is computed in float here, so no rounding happens before it is scaled.
            float GLIID = IZE / IN;
            float ILID = JIANJU * GLIID;
            // XT is the y of the bottom face. Image y grows downward, so the top face is at XT-HS;
            // IH=120 puts the bottom at 360 and the top at 240.
            float XT = 300 + HS / 2;
            Image myimage = new Image<Rgba32>(1000, 1000);
            myimage.Mutate(x => x.Fill(Color.White));
            FontFamily Fontsimhei;
            FontCollection collection = new FontCollection();
            // The font file is located from the windir environment variable. Text is drawn at size
            // 80.
            Fontsimhei = collection.Add(System.IO.Path.Combine(Environment.GetEnvironmentVariable("windir"), "Fonts/simhei.TTF"));
            Font formfont = new Font(Fontsimhei, 80);
            IBrush formbrush = Brushes.Horizontal(Color.Blue, Color.White);
                //画梁壁
             myimage.Mutate(x => x.DrawLines(
                                        Color.Black, 5f,
                                        new PointF[]
                                          {
                                        new Vector2(XHKD1 - GLIBRS/2-HS/3,XT), new Vector2(XHKD1 + GLIBRS/2+HS/3,XT)
                                          }));
            // The outline matches TEXFIGBH: a flange-width top line, a bottom line HS/3 wider on
            // each side, and sides made of a vertical upper third, a diagonal and a vertical lower
            // third.
            myimage.Mutate(x => x.DrawLines(
                            Color.Black, 5f,
                    new PointF[]
                                          {
                                        new Vector2(XHKD1 - GLIBRS/2,XT-HS), new Vector2(XHKD1 + GLIBRS/2,XT-HS)
                                          }));
            myimage.Mutate(x => x.DrawLines(
                            Color.Black, 5f,
                    new PointF[]
                                          {
                                        new Vector2(XHKD1 - GLIBRS/2,XT-2*HS/3), new Vector2(XHKD1 -GLIBRS/2, XT - HS)
                                          }));
            myimage.Mutate(x => x.DrawLines(
                            Color.Black, 5f,
                    new PointF[]
                                          {
                                        new Vector2(XHKD1 -GLIBRS/2,XT-2*HS/3), new Vector2(XHKD1 - GLIBRS/2-HS/3, XT - HS/3)
                                          }));
            myimage.Mutate(x => x.DrawLines(
                            Color.Black, 5f,
                    new PointF[]
                                          {
                                        new Vector2(XHKD1 - GLIBRS/2-HS/3,XT), new Vector2(XHKD1 - GLIBRS/2-HS/3,XT-HS/3)
                                          }));
            myimage.Mutate(x => x.DrawLines(
                            Color.Black, 5f,
                                           new PointF[]
            {
             new Vector2(XHKD1+ GLIBRS/2,XT-2*HS/3), new Vector2(XHKD1 + GLIBRS/2,XT-HS)
                    }));
            myimage.Mutate(x => x.DrawLines(
                            Color.Black, 5f,
                    new PointF[]
                                          {
                                        new Vector2(XHKD1 + GLIBRS/2,XT-2*HS/3), new Vector2(XHKD1 + GLIBRS/2+HS/3, XT - HS/3)
                                          }));
            myimage.Mutate(x => x.DrawLines(
                            Color.Black, 5f,
                    new PointF[]
                                          {
                                        new Vector2(XHKD1 + GLIBRS/2+HS/3,XT), new Vector2(XHKD1 + GLIBRS/2+HS/3,XT-HS/3)
                                          }));

                //画圆孔

            for(IW1 = 1; IW1 < IN; IW1++)
            {
            // The loop runs NK times. Hole i is centred one rib plus half a hole in from the left
            // edge, plus (i-1) hole-and-rib pitches, with its top H1S below the top face.
            myimage.Mutate(x => x
                        .Draw(Color.Black, 2,
                            new EllipsePolygon(500f-0.5f*GLIBRS+ILID + 0.5f*GLINS + ((IW1 - 1)*(ILID + GLINS)), XT - HS + H1S + 0.5f*GLINS, 0.5f*GLINS)));
            }
            


            int IW2 = 1;
            // NK+1 filled bars of radius 12 px are drawn at the rib centres, AA above the bottom
            // face.
            do
            {
            myimage.Mutate(x => x
                    .Draw(Color.Crimson, 2,
                        new EllipsePolygon(500f - 0.5f * GLIBRS + 0.5f * ILID+((IW2 - 1) * (ILID + GLINS)), XT - AA, RADIUS))
                    .Fill(Color.Crimson,
                        new EllipsePolygon(500f -0.5f * GLIBRS + 0.5f * ILID + ((IW2 - 1) * (ILID + GLINS)), XT - AA, RADIUS)));
            IW2++;
              } while (IW2 < (IN + 1));


              // The compression bars sit AA in from each top corner.
              if (ASB > 0)
              {
              myimage.Mutate(x => x
                    .Draw(Color.Crimson, 2,
                        new EllipsePolygon(500f-0.5f* GLIBRS +AA, XT - HS + AA, RADIUS))
                    .Fill(Color.Crimson,
                        new EllipsePolygon(500f - 0.5f * GLIBRS + AA, XT - HS + AA, RADIUS)));
              myimage.Mutate(x => x
                    .Draw(Color.Crimson, 2,
                        new EllipsePolygon(500f +0.5f* GLIBRS -AA, XT - HS + AA, RADIUS))
                    .Fill(Color.Crimson,
                        new EllipsePolygon(500f + 0.5f * GLIBRS - AA, XT - HS + AA, RADIUS)));
              }
            ILTH = XT + 80;
            // The width value is written at a fixed spot near the top. The height value goes on a
            // separate transparent layer that is rotated 270 degrees and placed at x=850.
            myimage.Mutate(x => x.DrawText(System.Convert.ToString(IBF), formfont, Color.Crimson, new PointF(450,  100)));
            Image IHtextLayer = new Image<Rgba32>(1000, 150);
            IHtextLayer.Mutate(x => x
                 .Fill(Color.White.WithAlpha(0f))
                 .DrawText(System.Convert.ToString(IH),formfont, Color.Crimson, new PointF(1000-XT+0.5f*HS-20, 0))
                 .Rotate(270));
            myimage.Mutate(x => x.DrawImage(IHtextLayer, new Point(850,0), 1f));
                
            // The enlarged detail of one edge and its first hole is drawn at twice the scale. The
            // factors of 2 are written into each coordinate, with the detail's left edge at 350
            // and its top at 550.
            JIANJU = 2 * JIANJU;
            XHKD1 = 350;
            XT = 550;
            myimage.Mutate(x => x.DrawLines(
                            Color.Black, 5f,
                    new PointF[]
                                          {
                                        new Vector2(XHKD1,XT), new Vector2(XHKD1+2*(1.5f*ILID + GLINS), XT)
                                          }));
            myimage.Mutate(x => x.DrawLines(
                            Color.Black, 5f,
                    new PointF[]
                                          {
                                        new Vector2(XHKD1-2*HS/3,XT+2*HS), new Vector2(XHKD1+2*(1.5f*ILID + GLINS), XT+2*HS)
                    }));
            myimage.Mutate(x => x.DrawLines(
                            Color.Black, 5f,
                                          new PointF[]
                {
                new Vector2(XHKD1,XT), new Vector2(XHKD1, XT + 2*HS/3)
                                          }));
            myimage.Mutate(x => x.DrawLines(
                            Color.Black, 5f,
                    new PointF[]
                                          {
                                        new Vector2(XHKD1,XT + 2*HS/3), new Vector2(XHKD1-2*HS/3, XT + 4*HS/3)
                                          }));
            myimage.Mutate(x => x.DrawLines(
                            Color.Black, 5f, 
                    new PointF[]
                                          {
                new Vector2(XHKD1-2*HS/3, XT + 4*HS/3),new Vector2(XHKD1-2*HS/3, XT+2*HS)
                                          }));
            // The radius is GLINS, twice the half-diameter used for the main holes, which matches
            // the doubled scale of the detail.
            myimage.Mutate(x => x
                        .Draw(Color.Black, 5,
                            new EllipsePolygon(XHKD1 + 2f*ILID + GLINS, XT+2f*H1S + GLINS, GLINS)));

            // The image is saved and disposed before TexFIG1A.WAVELINE0 runs and loaded back
            // afterwards. Later drawing therefore works on whatever bar1.jpg holds at that point.
            myimage.Save("bar1.jpg");
            myimage.Dispose();
            TexFIG1A.WAVELINE0(XHKD1 + 2*(1.5f*ILID + GLINS), XT+2f*HS, XHKD1 + 2f*(1.5f*ILID + GLINS), XT);
            Image images= Image.Load("bar1.jpg");

                         // Horizontal lines from 750 to 900 mark the detail's top face, the top of
                         // the hole, the bottom of the hole and the bottom face. A vertical line
                         // at 850 then joins them as a dimension line.
                         images.Mutate(x => x.DrawLines(
                            Color.Black, 5f,
                    new PointF[]
                                          {
                                        new Vector2(750,XT), new Vector2(900,XT)
                                          }));
                         images.Mutate(x => x.DrawLines(
                            Color.Black, 5f,
                    new PointF[]
                                          {
                                        new Vector2(750, XT+2*H1S), new Vector2(900,XT+2*H1S)
                                          }));
                         images.Mutate(x => x.DrawLines(
                            Color.Black, 5f,
                    new PointF[]
                                          {
                                        new Vector2(750,XT+2*HS-2*GLIH2S), new Vector2(900, XT+2*HS-2*GLIH2S)
                                          }));
                         images.Mutate(x => x.DrawLines(
                            Color.Black, 5f,
                    new PointF[]
                                          {
                                        new Vector2(750,XT+2*HS), new Vector2(900, XT+2*HS)
                                          }));

                        images.Mutate(x => x.DrawLines(
                            Color.Black, 5f,
                    new PointF[]
                                          {
                                        new Vector2(850,XT+2*HS+50), new Vector2(850, XT-50)
                                          }));
                         images.Mutate(x => x
                    .Draw(Color.Black, 5,
                        new EllipsePolygon(XHKD1 + 2f*ILID + GLINS, XT+2f*H1S + GLINS, GLINS)));
                Image IHtextLayer1 = new Image<Rgba32>(1000, 1000);
                IHtextLayer1.Mutate(x => x
                     .Fill(Color.White.WithAlpha(0f))
                     .DrawText("h1", formfont, Color.Crimson, new PointF(XT - 140, 650)));
                // Rotate acts on the whole layer, so the h1 label drawn in the previous call is
                // turned along with h2 before the layer is composited.
                IHtextLayer1.Mutate(x => x
                     .DrawText("h2", formfont, Color.Crimson, new PointF(XT-2*HS+25-125, 650))
                     .Rotate(270));
                images.Mutate(x => x.DrawImage(IHtextLayer1, new Point(0, 0), 1f));

                // XT returns to the main section's bottom y, so the purple lines sit 20 px below
                // the main section's bottom face.
                XT = 300 + HS / 2;
                // With two holes, one purple line one hole wide is centred on the image. Otherwise
                // two lines of the same length are placed symmetrically near each end.
                if (NK == 2)
                {
                    images.Mutate(x => x.DrawLines(
                           Color.Purple, 10f,
                   new PointF[]
                                         {
                                        new Vector2(500- 0.5f*GLINS,XT+20), new Vector2(500+ GLINS/2,XT+20)
                                         }));
                }
                else
                {
                    images.Mutate(x => x.DrawLines(
Color.Purple, 10f,
new PointF[]
    {
        new Vector2(500f-0.5f*GLIBRS+(ILID+GLINS)/2+ILID,XT+20), new Vector2(500f-0.5f*GLIBRS+ILID+(ILID+GLINS)/2+GLINS,XT+20)
    }));
                    images.Mutate(x => x.DrawLines(
Color.Purple, 10f,
new PointF[]
    {
        new Vector2(500 + GLIBRS/2 - ILID - (ILID + GLINS)/2 - GLINS,XT+20), new Vector2(500 + GLIBRS/2 - ILID - (ILID+GLINS)/2,XT+20)
    }));
                }
                // The finished picture overwrites bar1.jpg.
                images.Save("bar1.jpg");

        }



    }
}

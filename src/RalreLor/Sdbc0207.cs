/*
 * Checks a bonded-steel-plate strengthened column section under eccentric tension. It writes the
 * worked calculation as LaTeX to temp9.tex and a plain-text digest to text8.tex. The single static
 * method reads the material constants and prints the inputs, then checks the unstrengthened
 * section as large or small eccentric tension. If that section already carries the load, it closes
 * the LaTeX document and returns early. Otherwise it recomputes the bar-plus-plate resultant
 * positions, decides the eccentricity case again, and solves either a cubic through Sdbc0204.WYQ3
 * or a strain-compatibility system, storing the verdict text in StaticParameter.TXT.
 */
using CALLAREL;
using System;
using System.IO;
using System.Text;

namespace RalreLor
{
    public class Sdbc0207
    {
        /// <summary>
        /// The printed units are millimetres for dimensions and plate sizes, mm² for bar areas, kN
        /// for axial forces and kN·m for moments. ZD1 and XM1 are the actions present before the
        /// plates are bonded, used for the eccentricity printed as "before new and old materials
        /// combine". ZD2 and XM2 are the final actions. The method returns nothing: its results go
        /// to the two files and to StaticParameter.TXT.
        /// </summary>
        public static void SDBC0207(
            string NMGJ,            //工程名称
            int IAB,                //混凝土下边缘至受力钢筋合力点距离
            int IAT,                //混凝土上边缘至受力钢筋合力点距离
            int IB,                 //截面宽度
            int IH,                 //截面高度
            int IC0,                //混凝土强度等级
            int IS0,                //加固用钢筋强度等级
            int IQH,                //加固用钢板强度等级
            int ITT,                //纵向受拉较小（或受压侧）钢板厚度
            int ITB,                //纵向受拉较大侧钢板厚度
            int IBT,                //纵向受拉较小（或受压侧）钢板宽度
            int IBB,                //纵向受拉较大侧钢板宽度
            double GAM0,            //桥梁结构的涉及安全等级系数
            double AT,              //纵向受拉较小或受压侧的纵向钢筋截面积
            double AB,              //纵向受拉较大（下边）边的纵向钢筋截面积
            double ZD1,         //第一阶段轴心压力偏心受压构件的轴心压力设计值
            double ZD2,         //轴心压力偏心受压构件的轴心压力设计值
            double XM1,         //第一阶段弯矩偏心受压构件的弯矩设计值（包括自重）
            double XM2          //弯矩偏心受压构件的弯矩设计值（包括自重）
        )
        {

            //----------------  定义变量  --------------------------------------------
            string TXT;
            // C and NE count how many sides of the section fail, giving 0, 1 or 2, in the
            // unstrengthened and the strengthened small-eccentricity checks respectively.
            int C = 0, NE;
            // Several locals hold different quantities in different branches. XX is Es/Ec in the
            // large-eccentricity path and Esp/Es in the small one. MUU is first the compression
            // depth x and later a plate factor. ONP starts as Apb/At and becomes εt2, and ONE
            // starts as εb1 and becomes εbp. Check which assignment is live before reading one.
            double ES, FSD, OL, XL, DEA, BE, BE0, DH0, TET, ASET, ET = 0, EB = 0, TCD, C0, BK,
                   A, ESP, FSP, XB0, AX, AX0, DMT, DMT1, BL, S0 = 0, MUU, X0, OX, DER;
            double A1, B1, X1, I1, XX, TETT, TETB, TTP, FJ, QT, TZ;
            double ONE, ONM1, ONP, ONP1, OMUU, OZD2, DZ1, DMX1, DMX2, DY2, DSY, DMX3;
            double DY0, DMX5, EC1;

            ES = Rallaren0.GETES(IS0);                 //钢筋弹性模量
            C0 = IC0;
            TCD = Rallaren0.GETFCD(C0);                //混凝土抗压强度设计值
            TET = Rcmdefle.GETEC(C0);             //混凝土弹性模量
            ESP = 206000;                         //钢板弹性模量
            // BL is the β used in the plate-strain expression 0.0033(βh − x)/x printed below. It
            // is 0.8 up to C50 and 0.74 from C80, with linear interpolation between; for C65, 0.8
            // − 0.06·15/30 = 0.77.
            if (C0 <= 50)
            {
                BL = 0.8;
            }
            else if (C0 >= 80)
            {
                BL = 0.74;
            }
            else
            {
                BL = 0.8 - 0.06 * (C0 - 50) / 30;
            }
            FSP = RcmTROS0.GETFSP(IQH);           //钢板强度设计值
            Rcmbm.CKMAX(C0, IS0);

            // Title text handed to the report header together with the report number 207 that is
            // also used for the section figure.
            string Dtx = "粘钢板偏拉柱复核";

            //---------------  计算书封面 ------------------------
            Swritex.TEXHEADD(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, 207, StaticParameter.NMGJ, Dtx);   //文稿头
            Sdbfigtex.TEXFIG203(207, IB, IH);               //图30.2-3

            // temp9.tex is opened for append, so this report continues after whatever the file
            // already holds, and it is written in GB2312. text8.tex is created fresh, truncating
            // any old content, and uses the writer's default encoding.
            FileStream Filex = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write); //加固计算过程
            StreamWriter SW = new StreamWriter(Filex, Encoding.GetEncoding("GB2312"));
            FileStream Filex1 = new FileStream("text8.tex", FileMode.Create, FileAccess.Write); //输入信息和系数
            StreamWriter SW1 = new StreamWriter(Filex1);

            // WriteLine calls that pass format arguments must double every LaTeX brace ({{4em}}),
            // while calls without arguments write single braces as they stand. Mixing these up
            // either throws a FormatException or prints stray braces.
            SW.WriteLine(@"四、输入信息\\");
            SW.WriteLine(@"1、原构件信息\\");
            SW.WriteLine(@"\begin{tabbing}");
            SW.WriteLine(@"\hspace{{4em}}\=\ 截面宽度：\ $b={0,4}mm$\\", IB);
            SW.WriteLine(@"\>截面高度：  \ $h={0,4}mm$\\", IH);
            SW.WriteLine(@"\>混凝土强度等级：\ C{0,2}\\", IC0);
            // Grades up to 235 are labelled as plain R bars and higher grades as HRB. The number
            // itself is printed unchanged in both cases.
            if (IS0 <= 235)
            {
                SW.WriteLine(@"\>钢筋强度等级：  \ R{0,3}\\", IS0);
            }
            else
            {
                SW.WriteLine(@"\>钢筋强度等级：  \ HRB{0,3}\\", IS0);
            }
            SW.WriteLine(@"\>纵向受拉较小侧（截面上侧）钢筋截面积：\ $A_t={0,7:F1}mm^2$\\", AT);
            SW.WriteLine(@"\>纵向受拉较大侧（截面下侧）钢筋截面积：\ $A_b={0,7:F1}mm^2$\\", AB);
            SW.WriteLine(@"\>上边缘纵向钢筋合力点至砼近边距离：\ $a_{{t}}={0,3}mm$\\", IAT);
            SW.WriteLine(@"\>下边缘纵向钢筋合力点至砼近边距离：\ $a_{{b}}={0,3}mm$\\", IAB);
            SW.WriteLine(@"\end{tabbing}");
            SW.WriteLine(@"2、加固信息\\");
            SW.WriteLine(@"\begin{tabbing}");
            // Only codes 1 to 4 print a plate grade line. Any other IQH value leaves the grade out
            // of the report, though FSP is still taken from GETFSP(IQH).
            if (IQH == 1)
            {
                SW.WriteLine(@"\hspace{4em}\=\ 加固用型钢强度等级：  \ Q235\\");
            }
            else if (IQH == 2)
            {
                SW.WriteLine(@"\hspace{4em}\=\ 加固用型钢强度等级：  \ Q345\\");
            }
            else if (IQH == 3)
            {
                SW.WriteLine(@"\hspace{4em}\=\ 加固用钢板强度等级：  \ Q390\\");
            }
            else if (IQH == 4)
            {
                SW.WriteLine(@"\hspace{4em}\=\ 加固用钢板强度等级：  \ Q420\\");
            }
            // ASET is the bottom (larger tension side) plate area and OL the top plate area, both
            // thickness × width in mm². For example, 10 mm × 300 mm gives 3000 mm².
            ASET = ITB * IBB; OL = ITT * IBT;
            SW.WriteLine(@"\>纵向受拉较小或受压边钢板厚：$T_t={0,2}mm$,宽：$B_t={1,4}mm$\\", ITT, IBT);
            SW.WriteLine(@"\>纵向受拉较小或受压边钢板截面积：$A_{{pt}}={0,7}mm^2$\\", ITT * IBT);
            SW.WriteLine(@"\>纵向受拉较大边钢板厚：$T_b={0,2}mm$,宽：$B_b={1,4}mm$\\", ITB, IBB);
            SW.WriteLine(@"\>纵向受拉较大边钢板截面积：$A_{{pb}}={0,7}mm^2$\\", ITB * IBB);
            SW.WriteLine(@"\end{tabbing}");

            SW.WriteLine(@"3、荷载和地震设防信息\\");
            SW.WriteLine(@"\begin{tabbing}");
            SW.WriteLine(@"\hspace{{4em}}\=\ 桥梁结构的重要性系数$\gamma_0={0,4:F1}$,\ 非抗震设计\\", GAM0);
            // SW1 receives a condensed plain-text line for each step, while SW receives the
            // typeset LaTeX version of the same values.
            SW1.WriteLine(" 桥梁结构的重要性系数γ0={0,4:F1},非抗震设计", GAM0);
            SW.WriteLine(@"\>第一阶段轴心压力设计值：\ $N_{{d1}}={0,9:F2}kN$\\", ZD1);
            SW.WriteLine(@"\>第一阶段弯矩设计值：\ $ M_{{d1}}={0,7:F2}kN\bullet m$\\", XM1);
            SW.WriteLine(@"\>轴心压力：\ $N_{{d}}={0,9:F2}kN$\\", ZD2);
            SW.WriteLine(@"\>弯矩设计值：\ $ M_{{d}}={0,7:F2}kN\bullet m$\\", XM2);
            SW.WriteLine(@"\end{tabbing}");
            //----------------计算过程--------------------
            SW1.WriteLine(" b={0,5}mm, h={1,5}mm, at={2,3}mm, ab={3,3}mm", IB, IH, IAT, IAB);

            FSD = RcmTROS0.GETFSD(IS0);
            SW1.WriteLine(" 既有混凝土C{0,2}; Fy0={1,4:F0}MPa", IC0, FSD);
            SW1.WriteLine(" 既有纵向钢筋面积At={0,8:F1}, Ab={1,8:F1}mm^2, 轴心压力N={2,9:F2}kN, M2={3,7:F2}mm", AT, AB, ZD2, XM2);

            SW.WriteLine(@"五、计算系数\\");
            SW.WriteLine(@"\hspace{{2em}}1、钢筋抗拉、抗压强度$f_{{sd}}=f'_{{sd}}={0,4:F0}N/mm^2$\\", FSD);
            SW.WriteLine(@"\hspace{{3.5em}}钢筋弹性模量$E_s={0,9:F0}N/mm^2$\\", ES);
            SW.WriteLine(@"\hspace{{2em}}2、混凝土抗压强度$f_{{cd}}={0,4:F1}N/mm^2$\\", TCD);
            SW.WriteLine(@"\hspace{{2em}}3、钢板强度设计值$f_{{sp}}=f'_{{sp}}={0,4:F0}N/mm^2$\\", FSP);

            // The effective depth is measured from the top face to the bottom bar resultant: h0 =
            // h − ab.
            DH0 = IH - IAB;                       //截面有效高度
            SW.WriteLine(@"六、计算\\");
            SW.WriteLine(@"1)原构件承载力验算\\[9pt]");
            SW.WriteLine(@"$h_0=h-a_b={0,4}-{1,3}={2,7:F1}mm$\\[9pt]", IH, IAB, DH0);
            SW1.WriteLine(" 1)原构件承载力验算, h0=h-ab={0,4}-{1,3}={2,7:F1}mm", IH, IAB, DH0);

            // The moment in kN·m divided by the force in kN gives metres, and ×1000 converts to
            // mm. Because this is double arithmetic, a ZD2 of zero yields an infinite or NaN
            // eccentricity rather than an exception.
            OMUU = 1000 * XM2 / ZD2;                     //偏心距
            SW.WriteLine(@"偏心距$e_0=\frac{{M_{{d2}}}}{{N_{{d2}}}}=\frac{{{0,7:F2}\times10^3}}{{{1,9:F2} }}={2,8:F1}mm$\\[9pt]", XM2, ZD2, OMUU);
            SW1.WriteLine(" 偏心距e0=Md2/Nd2{0,7:F2}×10^3/{1,9:F2}={2,8:F1}mm", XM2, ZD2, OMUU);

            SW.WriteLine(@"判断大小偏心受拉\\[9pt]");
            // The axial force lies outside the bar pair when e0 exceeds h/2 − ab. For h = 600 and
            // ab = 40 the limit is 260 mm, so e0 = 300 is large eccentric tension. The float
            // literal 2f keeps an odd height from being truncated.
            if (OMUU > IH / 2f - IAB)
            {                //对于大偏心情况，判断截面是否可以不加固
                SW1.WriteLine(" e0>h/2-ab={0,4}/2-{1,3}={2,9:F1}mm, 是大偏心受拉", IH, IAB, IH / 2f - IAB);
                SW.WriteLine(@"$e_0>h/2-a_b={0,4}/2-{1,3}={2,9:F1}mm$,\ 是大偏心受拉\\[9pt]", IH, IAB, IH / 2f - IAB);
                // ET is the distance from the force to the bottom bars and EB the distance to the
                // top bars. With e0 = 300, h = 600 and ab = at = 40, these give ET = 40 and EB =
                // 560 mm.
                ET = OMUU - 0.5 * IH + IAB;
                SW1.WriteLine(" es=e0-h/2+ab={0,8:F1}-{1,4}/2+{2,3}={3,9:F1}mm", OMUU, IH, IAB, ET);
                SW.WriteLine(@"$e_s=e_0-h/2+a_b={0,8:F1}-{1,4}/2+{2,3}={3,9:F1}mm$\\[9pt]", OMUU, IH, IAB, ET);
                EB = OMUU + 0.5 * IH - IAT;
                SW1.WriteLine(" e's=e0+h/2-at={0,8:F1}+{1,4}/2-{2,3}={3,9:F1}mm", OMUU, IH, IAT, EB);
                SW.WriteLine(@"$e'_s=e_0+h/2-a_t={0,8:F1}+{1,4}/2-{2,3}={3,9:F1}mm$\\[9pt]", OMUU, IH, IAT, EB);
                SW.WriteLine(@"由力的平衡关系可得\\[5pt]");
                SW.WriteLine(@"$\gamma_0N_{d2}=f_{sd}A_b-f'_{sd}A_t-f_{cd}bx$\\[9pt]");
                SW.WriteLine(@"代入数据得\\[5pt]");
                SW.WriteLine(@"${0,4:F1}\times{1,12:F0}={2,4:F0}\times{3,8:F1}-{4,4:F0}\times{5,8:F1}-{6,4:F1}\times{7,4}x$\\[9pt]",
                                                 GAM0, 1000 * ZD2, FSD, AB, FSD, AT, TCD, IB);
                // Solves the horizontal equilibrium γ0N = fsd·Ab − fsd·At − fcd·b·x for x. ZD2 is
                // multiplied by 1000 to turn kN into N, so all terms are in N and x is in mm.
                MUU = (FSD * AB - FSD * AT - GAM0 * 1000 * ZD2) / (TCD * IB);        //计算x
                // When x falls below 2at, the compression zone is too shallow for the formula, so
                // x is fixed at 2at. Moments are then taken about the top bars, so the concrete
                // term drops out: Mu = fsd·Ab·(h0 − at).
                if (MUU < 2 * IAT)
                {                    //判断是否满足对应于各类截面的要求
                    SW1.WriteLine(" 由力平衡解得x={0,7:F1}mm＜2at={1,3}mm, 取x={2,3}mm", MUU, 2 * IAT, 2 * IAT);
                    SW.WriteLine(@"解得$x={0,7:F1}mm<2a_t={1,3}mm$,\ 取$x={2,3}mm$\\[9pt]", MUU, 2 * IAT, 2 * IAT);
                    MUU = 2 * IAT;
                    SW.WriteLine(@"截面受弯承载力\\[5pt]");
                    // DMX1 is in N·mm (MPa × mm² × mm); dividing by 10^6 in the printout gives
                    // kN·m.
                    DMX1 = FSD * AB * (DH0 - IAT);
                    SW1.WriteLine(" Mu=Fsd×Ab×(h0-at)={0,4:F0}×{1,8:F1}×({2,4}-{3,3})={4,9:F2}kN·m", FSD, AB, IH - IAB, IAT, DMX1 / 1000000);
                    SW.WriteLine(@"$M_u=f_{{sd}}A_b(h_0-a_t)={0,4:F0}\times{1,8:F1}\times({2,4}-{3,3})={4,9:F2}kN\bullet m$\\[9pt]",
                                                                           FSD, AB, IH - IAB, IAT, DMX1 / 1000000);
                }
                else
                {
                    SW1.WriteLine(" 由力平衡解得$x={0,7:F1}mm", MUU);
                    SW.WriteLine(@"解得$x={0,7:F1}mm$\\[9pt]", MUU);    //第一步计算   
                    SW.WriteLine(@"截面受弯承载力\\[5pt]");
                    // This is the same moment about the top bars, but the concrete block of depth
                    // x, whose resultant lies at x/2, is subtracted at lever arm x/2 − at.
                    DMX1 = FSD * AB * (DH0 - IAT) - TCD * IB * MUU * (0.5 * MUU - IAT);
                    SW1.WriteLine(" Mu=Fsd×Ab×(h0-at)-Fcd×b×(x/2-at)={0,9:F2}kN·m", DMX1 / 1000000);
                    SW.WriteLine(@"$M_u=f_{sd}A_b(h_0-a_t)-f_{cd}b(x/2-a_t)=$\\[9pt]");     //第一步计算  
                    SW.WriteLine(@"$={0,4:F0}\times{1,8:F1}\times({2,4}-{3,3})-{4,4:F1}\times{5,4}\times{6,7:F1}\times({7,7:F1}/2-{8,3})={9,9:F2}kN\bullet m$\\[9pt]",
                                        FSD, AB, IH - IAB, IAT, TCD, IB, MUU, MUU, IAT, DMX1 / 1000000); //第一步计算
                }
                // Both sides are brought to kN·mm before comparison. DMX1/1000 converts from N·mm,
                // and GAM0·ZD2·EB is kN × mm.
                if (DMX1 / 1000.0 >= GAM0 * ZD2 * EB)              //EB=e's
                {
                    SW.WriteLine(@"$M_u\geq \gamma_0N_{{d2}}e'_s={0,4:F1}\times{1,12:F0}\times{2,8:F1}={3,12:F0}N\bullet mm$\\[9pt]",
                                                    GAM0, 1000 * ZD2, EB, 1000 * GAM0 * ZD2 * EB);
                    SW.WriteLine(@"原截面受弯承载力足够，不必加固。\\[5pt]");
                    SW1.WriteLine(" Mu≥γ0×Nd2×e's, 原截面受弯承载力足够，不必加固。");
                    // The format string has no placeholder, so the extra empty argument is ignored
                    // and TXT is the literal message.
                    TXT = String.Format("原截面受弯承载力足够，不必加固。", "");   //传递给规范维护库的文本 
                    StaticParameter.TXT = TXT;           //给出承载能力
                    // Every early return ends the LaTeX document and closes both writers itself,
                    // because the shared ending at the bottom of the method is skipped.
                    SW.WriteLine(@"\end{document}");
                    SW.Close();
                    SW1.Close();
                    return;
                }
                else
                {
                    SW.WriteLine(@"$M_u<\gamma_0N_{{d2}}e'_s={0,4:F1}\times{1,12:F0}\times{2,8:F1}={3,12:F0}N\bullet mm$\\[9pt]",
                                                    GAM0, 1000 * ZD2, EB, 1000 * GAM0 * ZD2 * EB);
                    SW.WriteLine(@"原截面受弯承载力不足，需要加固。\\[5pt]");
                    SW1.WriteLine(" Mu＜γ0×Nd2×e's, 原截面受弯承载力不足，需要加固。");
                }
            }
            else
            {
                SW1.WriteLine(" e0≤h/2-ab={0,4}/2-{1,3}={2,9:F1}mm, 是小偏心受拉", IH, IAB, IH / 2f - IAB);
                SW.WriteLine(@"$e_0\leq h/2-a_b={0,4}/2-{1,3}={2,9:F1}mm$,\ 是小偏心受拉\\[5pt]", IH, IAB, IH / 2f - IAB);
                // In small eccentric tension the force lies between the bar layers. TETT is its
                // distance to the top bars and TETB its distance to the bottom bars; these two add
                // up to h − at − ab.
                TETT = OMUU + IH / 2 - IAT;
                TETB = IH / 2 - IAB - OMUU;
                SW1.WriteLine(" et=e0+h/2-at={0,8:F1}+{1,4}/2-{2,3}={3,8:F1}mm", OMUU, IH, IAT, TETT);
                SW.WriteLine(@"$e_{{t}}=e_0+h/2-a_t={0,8:F1}+{1,4}/2-{2,3}={3,8:F1}mm$\\[9pt]", OMUU, IH, IAT, TETT);

                SW1.WriteLine(" eb=h/2-e0-ab={0,4}/2-{1,8:F1}-{2,3}={3,8:F1}mm", IH, OMUU, IAB, TETB);
                SW.WriteLine(@"$e_{{b}}=h/2-e_0-a_b={0,4}/2-{1,8:F1}-{2,3}={3,8:F1}mm$\\[9pt]", IH, OMUU, IAB, TETB);


                SW.WriteLine(@"截面上侧受拉时的受弯承载力\\[9pt]");
                // This is the top-side capacity with moments taken about the bottom bars, using
                // lever arm h0 − at = h − ab − at, and it is compared with the demand γ0·N·eb.
                DMX1 = FSD * AT * (DH0 - IAT);
                SW.WriteLine(@"$M_{{ut}}=f_{{sd}}A_{{t}}(h_0-a_t)={0,4:F0}\times{1,8:F1}\times({2,4}-{3,3})={4,12:F2}kN\bullet m$\\[9pt]",
                                               FSD, AT, IH - IAB, IAT, DMX1 / 1000000);

                SW.WriteLine(@"截面上侧受拉时的弯矩作用\\[9pt]");
                DMX2 = 1000 * GAM0 * ZD2 * TETB;
                SW.WriteLine(@"$\gamma_0 N_{{d2}}e_{{b}}={0,4:F1}\times{1,9:F0}\times{2,8:F1}={3,9:F2}kN\bullet m$\\[9pt]",
                                                 GAM0, 1000 * ZD2, TETB, DMX2 / 1000000);
                // Equality counts as passing; the demand DMX2 is in N·mm, the same unit as DMX1.
                if (DMX2 <= DMX1)
                {
                    SW.WriteLine(@"$\gamma_0 N_{d2}e_{b}\leq M_{ut}$,\ 满足要求。\\[9pt]");
                }
                else
                {
                    SW.WriteLine(@"$\gamma_0 N_{d2}e_{b}>M_{ut}$,\ 不满足要求。\\[9pt]");
                    // This first failing side sets C to 1, and the second check adds 1, so C ends
                    // at 0, 1 or 2 and is printed as the number of failing sides.
                    C = 1;
                }

                SW.WriteLine(@"截面下侧受拉时的受弯承载力\\[9pt]");
                // This is the bottom-side capacity with moments about the top bars. The lever arm
                // h − at − ab equals the one used for the top side.
                DMX1 = FSD * AB * (IH - IAT - IAB);
                SW.WriteLine(@"$M_{{ub}}=f_{{sd}}A_{{b}}(h'_0-a_b)={0,4:F0}\times{1,8:F1}\times({2,4}-{3,3})={4,12:F2}kN\bullet m$\\[9pt]",
                                          FSD, AB, IH - IAT, IAB, DMX1 / 1000000);
                SW.WriteLine(@"截面下侧受拉时的弯矩作用\\[9pt]");
                DMX2 = 1000 * GAM0 * ZD2 * TETT;
                SW.WriteLine(@"$\gamma_0 N_{{d2}}e_{{t}}={0,4:F1}\times{1,9:F0}\times{2,8:F1}={3,9:F2}kN\bullet m$\\[9pt]",
                                          GAM0, 1000 * ZD2, TETT, DMX2 / 1000000);
                if (DMX2 <= DMX1)
                {
                    SW.WriteLine(@"$\gamma_0 N_{d2}e_{t}\leq M_{ub}$,\ 满足要求。\\[9pt]");
                }
                else
                {
                    SW.WriteLine(@"$\gamma_0 N_{d2}e_{t}>M_{ub}$,\ 不满足要求。\\[9pt]");
                    C++;
                }

                // With no failing side, the report closes here. Any positive count falls through
                // to the strengthening calculation after the branch.
                if (C == 0)
                {
                    SW.WriteLine(@"原截面能承担$N_{d2}$的拉力作用，不必加固。\\[9pt]");
                    SW1.WriteLine(" 原截面能承担Nd2的拉力作用，不必加固。");
                    TXT = String.Format(" 原截面能承担Nd2的拉力作用，不必加固。", "");   //传递给规范维护库的文本  
                    StaticParameter.TXT = TXT;           //给出承载能力
                    SW.WriteLine(@"\end{document}");
                    SW.Close();
                    SW1.Close();
                    return;
                }
                else if (C > 0)
                {
                    SW.WriteLine(@"原截面有{0,1}侧面纵筋不能承担$N_{{d2}}$的拉力作用，需要加固。\\[9pt]", C);
                    SW1.WriteLine(" 原截面有{0,1}侧面纵筋不能承担Nd2的拉力作用，需要加固。", C);
                }
            }
            // This point is reached only when the unstrengthened check in either branch found the
            // section insufficient.
            SW1.WriteLine(" 2)加固后构件承载力计算");
            SW.WriteLine(@"2)加固后构件承载力计算\\[9pt]");
            //1、判断大小偏心受拉
            SW.WriteLine(@"1、判断大小偏心受拉\\[9pt]");
            SW.WriteLine(@"$A_t$和$A_{tp}$的合力至构件截面混凝土上边缘距离$a_{tt}$\\[9pt]");
            // This is the area-weighted depth of the top bars (at depth at) and the top plate,
            // whose centroid sits Tt/2 outside the concrete face. It simplifies to (At·at −
            // Apt·Tt/2)/(At + Apt). For At = 1000, at = 40, Apt = 3000 and Tt = 10 the result is
            // 6.25 mm. Zero total area gives NaN.
            TZ = AT * (IAT + 0.5 * ITT) / (AT + OL) - 0.5 * ITT;
            SW.WriteLine(@"$a_{{tt}}=\frac{{A_t(a_t+T_t/2)+A_{{tp}}0}}{{A_t+A_{{tp}}}}-T_t/2=\frac{{{0,9:F1}\times({1,3}+{2,2}/2)+{3,9:F0}\times0}}{{{4,9:F1}+{5,9:F0} }}-{6,2}/2={7,9:F1}mm$\\[9pt]", AT, IAT, ITT, OL, AT, OL, ITT, TZ);
            SW1.WriteLine(" At和Atp的合力至构件截面混凝土上边缘距离a_{{tt}}={0,9:F1}mm", TZ);

            SW.WriteLine(@"$A_b$和$A_{bp}$的合力至构件截面混凝土下边缘距离$a_{bb}$\\[9pt]");
            // This is the same weighted resultant for the bottom bars and bottom plate, measured
            // from the bottom face. For example, Ab = 2000, ab = 40, Apb = 3000 and Tb = 10 give
            // 13 mm.
            DZ1 = AB * (IAB + 0.5 * ITB) / (AB + ASET) - 0.5 * ITB;
            SW.WriteLine(@"$a_{{bb}}=\frac{{A_b(a_b+T_b/2)+A_{{bp}}0}}{{A_b+A_{{bp}}}}-T_b/2=\frac{{{0,9:F1}\times({1,3}+{2,2}/2)+{3,9:F0}\times0}}{{{4,9:F1}+{5,9:F0} }}-{6,2}/2={7,9:F1}mm$\\[9pt]", AB, IAB, ITB, ASET, AB, ASET, ITB, DZ1);
            SW1.WriteLine(" Ab和Abp的合力至构件截面混凝土下边缘距离a_{{bb}}={0,9:F1}mm", DZ1);

            // The eccentricity case is re-decided with the combined bottom resultant. Using the 13
            // mm example with h = 600, the limit becomes 287 mm instead of 260, so a load can
            // change class after strengthening.
            if (OMUU > IH / 2f - DZ1)
            {         //对于大偏心情况
                SW1.WriteLine(" e0>h/2-a_{{bb}}={0,4}/2-{1,9:F1}={2,9:F1}mm, 是大偏心受拉", IH, DZ1, IH / 2f - DZ1);
                SW.WriteLine(@"$e_0>h/2-a_{{bb}}={0,4}/2-{1,9:F1}={2,9:F1}mm$,\ 是大偏心受拉\\[5pt]", IH, DZ1, IH / 2f - DZ1);
                SW.WriteLine(@"2、截面特性计算\\[9pt]");
                XX = ES / TET;                       //钢筋与砼弹模之比
                SW.WriteLine(@"钢筋与混凝土弹性模量之比$\alpha_{{Es}}=E_s/E_c={0,9:F0}/{1,9:F0}={2,7:F3}$\\[9pt]", ES, TET, XX);
                SW.WriteLine(@"计算开裂截面受压区混凝土高度\\[9pt]");
                // The cracked neutral axis comes from b·x²/2 = αEs·Ab·(h0 − x). Dividing by b/2
                // gives x² + 2A1·x − B1 = 0, whose positive root is √(A1² + B1) − A1. Only the
                // bottom bars enter this calculation.
                A1 = XX * AB / IB;
                SW.WriteLine(@"$A_1=\alpha_{{Es}}A_b/b={0,7:F3}\times{1,8:F1}/{2,4}={3,7:F1}$\\[9pt]", XX, AB, IB, A1);
                B1 = 2 * XX * AB * DH0 / IB;
                SW.WriteLine(@"$B_1=2\alpha_{{Es}}A_bh_0/b=2\times{0,7:F3}\times{1,8:F1}\times{2,8:F1}/{3,4}={4,12:F1}$\\[9pt]", XX, AB, DH0, IB, B1);
                X1 = Math.Sqrt(A1 * A1 + B1) - A1;
                SW.WriteLine(@"$x_1=\sqrt{{A^2_1+B_1}}-A_1=\sqrt{{{0,7:F1}^2+{1,12:F1} }}-{2,7:F1}={3,7:F1}mm$\\[9pt]", A1, B1, A1, X1);
                SW1.WriteLine(" 开裂截面受压区混凝土高度x1={0,7:F1}mm", X1);

                SW.WriteLine(@"计算开裂截面惯性矩\\[9pt]");
                SW.WriteLine(@"$I_{cr}=bx^3_1/3+\alpha_{Es}A_b(h_0-x_1)^2$\\[9pt]");
                // This is the cracked transformed moment of inertia about the neutral axis, in
                // mm⁴. The printout divides it by 10^9.
                I1 = IB * Math.Pow(X1, 3) / 3.0 + XX * AB * Math.Pow(DH0 - X1, 2);
                SW.WriteLine(@"$={0,4}\times{1,7:F1}^3/3+{2,7:F3}\times{3,8:F1}\times({4,7:F1}-{5,7:F1})^2={6,9:F2}\times10^9mm^4$\\[9pt]",
                                                    IB, X1, XX, AB, DH0, X1, I1 / 1000000000);
                SW1.WriteLine(" Icr=bx1^3/3+αEs×Ab×(h0-x1)^2={0,9:F2}×10^9mm^4", I1 / 1000000000);

                SW.WriteLine(@"3、受拉边钢板应力计算\\[9pt]");
                // This is the first-stage eccentricity in mm, computed from the loads present
                // before bonding. ZD1 of zero makes it infinite or NaN.
                OZD2 = 1000 * XM1 / ZD1;         //计算开裂截面SS的偏心距
                SW.WriteLine(@"新旧材料有效结合前偏心距$e_0=\frac{{M_{{d1}}}}{{N_{{d1}}}}=\frac{{{0,7:F2}\times10^3}}{{{1,9:F2} }}={2,8:F1}mm$\\[9pt]", XM1, ZD1, OZD2);
                SW.WriteLine(@"截面混凝土边缘压应变\\[9pt]");
                // The first-stage edge strain is εc1 = N1·e0·x1/(Ec·Icr), with N1 converted to N.
                // It is dimensionless because N·mm·mm divided by (MPa·mm⁴) cancels.
                EC1 = ZD1 * 1000 * OZD2 * X1 / (I1 * TET);
                SW.WriteLine(@"$\epsilon_{{c1}}=\frac{{N_{{d1}}e_0x_1}}{{E_cI_{{cr}}}}=\frac{{{0,9:F0}\times{1,7:F1}\times{2,7:F1} }}{{{3,9:F0}\times{4,7:F2}\times10^9}}={5,9:F6}$\\[9pt]",
                                                ZD1 * 1000, OZD2, X1, TET, I1 / 1000000000, EC1);
                SW1.WriteLine(" εc1={{Nd1×e0×x1}}/{{Ec×Icr}}={{{0,9:F0}×{1,7:F1}×{2,7:F1} }}/{{{3,9:F0}×{4,7:F2}×10^9}}={5,9:F6}",
                                                ZD1 * 1000, OZD2, X1, TET, I1 / 1000000000, EC1);
                SW.WriteLine(@"对$\gamma_0N_d$取矩得\\[9pt]");
                SW.WriteLine(@"$f_{sd}A_be_s+E_{sp}\epsilon_{pb}A_{pb}(e_s-a_b)=f_{sd}b(e'_s-x/2)+f'_{sd}A_te'_s+f'_{sp}A'_{pt}(e'_s+a_t)$\\[9pt]");
                SW.WriteLine(@"受拉侧钢板应变\\[9pt]");
                SW.WriteLine(@"$\epsilon_{pb}=\frac{\epsilon_{cu}(\beta h-x)}{x}-\frac{\epsilon_{c1}(h-x_1)}{x_1}$\\[9pt]");
                SW.WriteLine(@"代入数据得\\[5pt]");
                SW.WriteLine(@"${0,4:F0}\times{1,9:F1}\times{2,9:F1}+{3,9:F0}\epsilon_{{pb}}{4,9:F0}\times({5,9:F1}-{6,3})$\\[9pt]",
                                                    FSD, AB, ET, ESP, ASET, ET, IAB);
                SW.WriteLine(@"$={0,4:F1}\times{1,4}x\times({2,9:F1}-x/2)+{3,4:F0}\times{4,9:F1}\times{5,9:F1}+{6,4:F0}\times{7,9:F0}\times({8,9:F1}-{9,3})$\\[9pt]", TCD, IB, EB, FSD, AT, EB, FSP, OL, EB, IAT);
                SW.WriteLine(@"$\epsilon_{{pb}}=\frac{{0.0033\times({0,4:F2}\times{1,4}-x)}}{{x}}-\frac{{{2,9:F6}\times({3,4}-{4,9:F1})}}{{{5,9:F1} }}$\\[9pt]",
                                                BL, IH, EC1, IH, X1, X1);
                SW1.WriteLine(" 两方程联立，得到x的三次方程，其系数为：A,B,C,D");
                SW.WriteLine(@"两方程联立，得到$x$的三次方程，其系数为：\\[9pt]");
                // Substituting εpb = 0.0033·βh/x − (0.0033 + εc1(h − x1)/x1) into the moment
                // equation and multiplying through by x gives a cubic. A multiplies x³, BK
                // multiplies x², DY2 multiplies x and DSY is the constant term.
                A = 0.5 * TCD * IB;                  //二次项系数
                BK = -TCD * IB * EB;                 //一次项系数
                DY2 = FSD * AB * ET - FSD * AT * EB - FSP * OL * (EB + IAT) - ESP * ASET * (ET - IAB) * (0.0033 + EC1 * (IH - X1) / X1);
                DSY = ESP * ASET * (ET - IAB) * 0.0033 * BL * IH;     //常数项
                // Both writers are closed before the solver call and reopened in append mode
                // afterwards. This flushes their buffers to disk, and writing then resumes at the
                // end of each file. text8.tex must be reopened with Append, not Create, or its
                // earlier lines would be lost.
                SW.Close();
                SW1.Close();
                // The cubic coefficients are passed from the x³ term down to the constant, and the
                // root used for x comes back through the out parameter X0.
                Sdbc0204.WYQ3(IAT, 0, A, BK, DY2, DSY, out X0);
                Filex = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
                SW = new StreamWriter(Filex, Encoding.GetEncoding("GB2312"));
                Filex1 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
                SW1 = new StreamWriter(Filex1);
                // This is the bottom plate strain at the solved depth: the ultimate-strain term at
                // x minus the strain already locked in at first stage.
                QT = 0.0033 * (BL * IH - X0) / X0 - EC1 * (IH - X1) / X1;

                SW1.WriteLine(" ε={{0.0033×({0,4:F2}×{1,4}-{2,9:F1})}}/{3,9:F1}-{{{4,9:F6}×({5,4}-{6,9:F1})}}/{7,9:F1}={8,9:F6}",
                        BL, IH, X0, X0, EC1, IH, X1, X1, QT);
                SW.WriteLine(@"$\epsilon_{{pb}}=\frac{{0.0033\times({0,4:F2}\times{1,4}-{2,9:F1})}}{{{3,9:F1} }}-\frac{{{4,9:F6}\times({5,4}-{6,9:F1})}}{{{7,9:F1} }}={8,9:F6}$\\[9pt]",
                            BL, IH, X0, X0, EC1, IH, X1, X1, QT);
                S0 = ESP * QT;
                SW1.WriteLine(" σpb=Esp×εpb={0,9:F0}×{1,9:F6}={2,9:F1}MPa", ESP, QT, S0);
                SW.WriteLine(@"$\sigma_{{pb}}=E_{{sp}}\epsilon_{{pb}}={0,9:F0}\times{1,9:F6}={2,9:F1}MPa$\\[9pt]", ESP, QT, S0);
                // When the elastic plate stress exceeds its design strength, the plate is taken at
                // fsp. Its force then no longer depends on x, so x is recomputed from a quadratic
                // instead of the cubic.
                if (S0 > FSP)
                {
                    SW.WriteLine(@"$\sigma_{{pb}}>f_{{sp}}$,\ 取$\sigma_{{pb}}=f_{{sp}}={0,4:F0}$,\ 代入上式，再次求解\\[9pt]", FSP);
                    S0 = FSP;
                    // A and BK keep their values, but they now act as the x² and x coefficients of
                    // a quadratic. DY2 becomes the constant term, with the plate force written as
                    // fsp·Apb·(es − ab).
                    A = 0.5 * TCD * IB;                  //二次项系数
                    BK = -TCD * IB * EB;                 //一次项系数
                    DY2 = FSD * AB * ET - FSD * AT * EB - FSP * OL * (EB + IAT) + FSP * ASET * (ET - IAB);  //常数项
                    // The smaller root of the quadratic is taken. A negative discriminant makes
                    // Math.Sqrt return NaN, so X0 becomes NaN, and the 2at comparison below is
                    // false for NaN.
                    X0 = (-BK - Math.Sqrt(BK * BK - 4 * A * DY2)) / (2 * A);
                    SW1.WriteLine(" σpb>Fsp, 取 σpb=Fsp={0,4:F0}，再次求解, x={1,9:F1}mm", FSP, X0);
                    SW.WriteLine(@"$x={0,9:F1}mm$\\[9pt]", X0);
                    // Below 2at the concrete resultant is taken at the top bars, as in the first
                    // step, and the concrete term drops out of Nu.
                    if (X0 < 2 * IAT)
                    {
                        SW1.WriteLine(" x＜2at={0,3}mm, 混凝土压力合力取在上侧钢筋处, 不计Fcd×b×x, 取x=0", 2 * IAT);
                        SW.WriteLine(@"$x<2a_t={0,3}mm$,\ 混凝土压力合力取在上侧钢筋处，不计$f_{{cd}}bx$，取$x=0$\\[9pt]", 2 * IAT);
                        X0 = 0;
                    }
                }

                // Nu sums the bottom bar and plate tension, minus the concrete compression and the
                // top bar and plate compression, all in N. It is printed in kN and compared with
                // γ0·Nd2 converted to N.
                DMX5 = FSD * AB + S0 * ASET - TCD * IB * X0 - FSD * AT - FSP * OL;   //第一步计算
                SW1.WriteLine(" Nu=Fsd×Ab+σpb×Apb-Fcd×b×x-F'sd×At-F'sp×Apt={0,9:F1}kN", DMX5 / 1000);
                SW.WriteLine(@"$N_u=f_{sd}A_b+\sigma_{pb}A_{pb}-f_{cd}bx-f'_{sd}A_t-f'_{sp}A_{pt}$\\[9pt]");

                SW.WriteLine(@"\indent$={0,4:F0}\times{1,9:F1}+{2,5:F1}\times{3,9:F0}-{4,4:F1}\times{5,4}\times{6,7:F1}-{7,4:F0}\times{8,7:F1}-{9,4:F0}\times{10,9:F0}$\\[9pt]",
                                                   FSD, AB, S0, ASET, TCD, IB, X0, FSD, AT, FSP, OL);
                SW.WriteLine(@"\indent$={0,8:F2}kN$\\[9pt]", DMX5 / 1000);
                if (DMX5 >= GAM0 * 1000 * ZD2)
                {
                    SW.WriteLine(@"大偏心受拉,$N_u\geq \gamma_0N_{{d2}}={0,4:F1}\times{1,7:F2}={2,7:F2}kN$,\ 满足要求。\\[9pt]", GAM0, ZD2, GAM0 * ZD2);
                    TXT = String.Format("大偏心受拉,Nu={0,8:F2}kN≥γ0×Nd2满足要求。", DMX5 / 1000);  //为画图服务
                    StaticParameter.TXT = TXT;      //给出承载能力
                }
                else
                {
                    SW.WriteLine(@"大偏心受拉,$N_u<\gamma_0N_{d2}$,\ 不满足承载力要求。\\[9pt]");
                    SW1.WriteLine(" 大偏心受拉,Nu<γ0×Nd2, 不满足承载力要求。");
                    // On this failure path TXT is only set locally; it reaches StaticParameter.TXT
                    // at the shared assignment near the end of the method.
                    TXT = String.Format("大偏心受拉,Nu<γ0×Nd2, 不满足承载力要求。", "");   //传递给规范维护库的文本 
                }
            }
            else
            {                   //判断为小偏心情况
                SW.WriteLine(@"$e_0\leq h/2-a_{{bb}}={0,4}/2-{1,9:F1}={2,9:F1}mm$,\ 是小偏心受拉\\[5pt]", IH, DZ1, IH / 2f - DZ1);
                SW.WriteLine(@"2、截面特性计算\\[9pt]");
                // hs is the distance between the two bar resultants, and the strain and moment
                // expressions below use it as the basic lever arm.
                DY0 = IH - IAT - IAB;
                SW.WriteLine(@"$h_s=h-a_b-a_t={0,4}-{1,3}-{2,3}={3,7:F1}mm$\\[9pt]", IH, IAB, IAT, DY0);
                OZD2 = 1000 * XM1 / ZD1;         //计算开裂截面SS的偏心距
                SW.WriteLine(@"$e_{{01}}=\frac{{M_{{d1}}}}{{N_{{d1}}}}=\frac{{{0,7:F2}\times10^3}}{{{1,9:F2} }}={2,8:F1}mm$\\[9pt]", XM1, ZD1, OZD2);
                // DEA and FJ split hs around the first-stage force line: et1 + eb1 = (e01 + h/2 −
                // at) + (h/2 − ab − e01) = hs.
                DEA = OZD2 + IH / 2 - IAT;        //小偏心受拉构件纵向力的偏心距
               FJ = IH / 2 - IAB - OZD2;
                // α1 = eb1/et1, so 1/(1 + α1) = et1/hs and α1/(1 + α1) = eb1/hs. These are the
                // fractions of N1 carried by the bottom and top bars respectively.
                XB0 = FJ / DEA;

                SW.WriteLine(@"$e_{{t1}}=e_{{01}}+h/2-a_t={0,8:F1}+{1,4}/2-{2,3}={3,8:F1}mm$\\[9pt]", OZD2, IH, IAT, DEA);
                SW.WriteLine(@"$e_{{b1}}=h/2-a_b-e_{{01}}={0,4}/2-{1,3}-{2,8:F1}={3,8:F1}mm$\\[9pt]", IH, IAB, OZD2, FJ);
                SW.WriteLine(@"$\alpha_1=\frac{{e_{{b1}}}}{{e_{{t1}}}}=\frac{{{0,8:F1} }}{{{1,8:F1} }}={2,6:F3}$\\[9pt]", FJ, DEA, XB0);
                SW.WriteLine(@"$e_{{02}}=\frac{{M_{{d2}}}}{{N_{{d2}}}}=\frac{{{0,7:F2}\times10^3}}{{{1,9:F2} }}={2,8:F1}mm$\\[9pt]", XM2, ZD2, OMUU);
                // These are the same distances for the final load, now measured to the combined
                // bar-plus-plate resultants TZ and DZ1 instead of the bar lines.
                DER = OMUU + IH / 2 - TZ;             //e't'
                AX = IH / 2 - DZ1 - OMUU;            //eb'
                AX0 = AX / DER;
                SW.WriteLine(@"$e_{{t2}}=e_{{02}}+h/2-a_{{tt}}={0,8:F1}+{1,4}/2-{2,7:F1}={3,8:F1}mm$\\[9pt]", OMUU, IH, TZ, DER);
                SW.WriteLine(@"$e_{{b2}}=h/2-a_{{bb}}-e_{{02}}={0,4}/2-{1,7:F1}-{2,8:F1}={3,8:F1}mm$\\[9pt]", IH, DZ1, OMUU, AX);
                SW.WriteLine(@"$\alpha_2=\frac{{e_{{b2}}}}{{e_{{t2}}}}=\frac{{{0,8:F1} }}{{{1,8:F1} }}={2,6:F3}$\\[9pt]", AX, DER, AX0);

                XX = ESP / ES;                    //计算钢筋与钢板弹模之比
                SW.WriteLine(@"$\psi=\frac{{E_{{sp}}}}{{E_{{s}}}}=\frac{{{0,9:F0} }}{{{1,9:F0} }}={2,8:F3}$\\[9pt]", ESP, ES, XX);
                // These ratios locate the plates, which lie at the concrete faces, relative to hs
                // so that strains can be extrapolated linearly from the bar layers.
                BE = IAB / DY0;
                BE0 = IAT / DY0;
                SW.WriteLine(@"$\beta_b=\frac{{a_{{b}}}}{{h_{{s}}}}=\frac{{{0,4}}}{{{1,5:F0} }}={2,8:F3},\ \beta_t=\frac{{a_{{t}}}}{{h_{{s}}}}=\frac{{{3,4}}}{{{4,5:F0} }}={5,8:F3}$\\[9pt]", IAB, DY0, BE, IAT, DY0, BE0);
                // All area ratios are relative to At, so a zero At makes them infinite or NaN and
                // invalidates the rest of this branch.
                XL = AB / AT;
                OX = OL / AT;
                ONP = ASET / AT;
                SW.WriteLine(@"$\zeta=\frac{{A_{{b}}}}{{A_{{t}}}}=\frac{{{0,9:F1} }}{{{1,9:F1} }}={2,8:F3},\ \zeta_t=\frac{{A_{{tp}}}}{{A_{{t}}}}=\frac{{{3,9:F1} }}{{{4,9:F1} }}={5,8:F3},\ \zeta_b=\frac{{A_{{bp}}}}{{A_{{t}}}}=\frac{{{6,9:F1} }}{{{7,9:F1} }}={8,8:F3}$\\[9pt]", AB, AT, XL, OL, AT, OX, ASET, AT, ONP);
                SW.WriteLine(@"3、截面承载力计算\\[9pt]");
                // This is the bottom-bar strain from the first stage: N1·(et1/hs)/(Es·Ab), with N1
                // converted to N.
                ONE = 1000 * ZD1 / ((1 + XB0) * ES * AB);
                SW.WriteLine(@"$\epsilon_{{b1}}=\frac{{1}}{{1+\alpha_1}}\frac{{N_{{d1}}}}{{E_{{s}}A_b}}=\frac{{1}}{{1+{0,6:F3} }}\times\frac{{{1,9:F0} }}{{{2,9:F0}\times{3,8:F1} }}={4,9:F6}$\\[9pt]",
                                                 XB0, 1000 * ZD1, ES, AB, ONE);
                ONM1 = XB0 * 1000 * ZD1 / ((1 + XB0) * ES * AT);
                SW.WriteLine(@"$\epsilon_{{t1}}=\frac{{\alpha_1}}{{1+\alpha_1}}\frac{{N_{{d1}}}}{{E_{{s}}A_b}}=\frac{{{0,6:F3} }}{{1+{1,6:F3} }}\times\frac{{{2,9:F0} }}{{{3,9:F0}\times{4,8:F1} }}={5,9:F6}$\\[9pt]",
                                                 XB0, XB0, 1000 * ZD1, ES, AT, ONM1);
                // εb2 is the strain the bottom bars can still take before reaching fsd/Es. For fsd
                // = 330, Es = 200000 and εb1 = 0.0005, the result is 0.00165 − 0.0005 = 0.00115.
                ONP1 = FSD / ES - ONE;
                SW.WriteLine(@"$\epsilon_{{b2}}=\frac{{f_{{sd}}}}{{E_{{s}}}}-\epsilon_{{b1}}=\frac{{{0,4:F0} }}{{{1,9:F0} }}-{2,9:F6}={3,9:F6}$\\[9pt]", FSD, ES, ONE, ONP1);
                SW.WriteLine(@"$\epsilon_{t2}=\frac{\alpha_2\zeta f_{sd}/E_{s}-\epsilon_{t1}+\psi [\zeta_b(\beta_b+\alpha_2+\alpha_2\beta_b)(1+\beta_b)+\zeta_t(1+\beta_t+\alpha_2\beta_t)\beta_t]\epsilon_{b2}}{1+\psi [\zeta_b(\beta_b+\alpha_2+\alpha_2\beta_b)\beta_b+\zeta_t(1+\beta_t+\alpha_2\beta_t)(1+\beta_t)]}$\\[9pt]");

                // MUU here holds the intermediate factor ζb(βb + α2 + α2βb), which appears in both
                // the numerator and the denominator of the εt2 expression.
                MUU = ONP * (BE + AX0 + AX0 * BE);
                SW.WriteLine(@"其中：$\zeta_b(\beta_b+\alpha_2+\alpha_2\beta_b)={0,6:F3}\times({1,6:F3}+{2,6:F3}+{3,6:F3}\times{4,6:F3})={5,6:F3}$\\[9pt]",
                                                   ONP, BE, AX0, AX0, BE, MUU);
                // Solves the compatibility expression printed above for the second-stage top-bar
                // strain εt2. From here on, ONP no longer holds Apb/At.
                ONP = (AX0 * XL * FSD / ES + XX * (MUU * (1 + BE) + OX * (1 + BE0 + AX0 * BE0) * BE0) * ONP1 - ONM1) / (1 + XX * (MUU * BE + OX * (1 + BE0 + AX0 * BE0) * (1 + BE0)));
                SW.WriteLine(@"\begin{small}");
                SW.WriteLine(@"$\epsilon_{{t2}}=\frac{{{0,6:F3}\times{1,6:F3}\times{2,4:F0}/{3,9:F0}-{4,9:F6} }}{{1+{5,6:F3}\times[{6,6:F3}\times{7,6:F3}+{8,6:F3}\times(1+{9,6:F3}+{10,6:F3}\times{11,6:F3})\times(1+{12,6:F3})]}}$\\[9pt]",
                                                    AX0, XL, FSD, ES, ONM1, XX, MUU, BE, OX, BE0, AX0, BE0, BE0);
                SW.WriteLine(@"$+\frac{{{0,6:F3}\times[{1,6:F3}\times(1+{2,6:F3})+{3,6:F3}\times(1+{4,6:F3}+{5,6:F3}\times{6,6:F3})\times{7,6:F3}]\times{8,9:F6} }}{{1+{9,6:F3}\times[{10,6:F3}\times{11,6:F3}+{12,6:F3}\times(1+{13,6:F3}+{14,6:F3}\times{15,6:F3})\times(1+{16,6:F3})]}}$\\[9pt]",
                                                   XX, MUU, BE, OX, BE0, AX0, BE0, BE0, ONP1, XX, MUU, BE, OX, BE0, AX0, BE0, BE0);
                SW.WriteLine(@"\end{small}");
                SW.WriteLine(@"$={0,9:F6}$\\[9pt]", ONP);
                // The strain varies linearly across the section, so the top plate strain is
                // extrapolated a distance at beyond the top bars: εtp = εt2 + (εt2 − εb2)·at/hs.
                TTP = (1 + BE0) * ONP - BE0 * ONP1;
                SW.WriteLine(@"$\epsilon_{{tp}}=(1+\beta_t)\epsilon_{{t2}}-\beta_t\epsilon_{{b2}}=(1+{0,6:F3})\times{1,9:F6}-{2,6:F3}\times{3,9:F6}={4,9:F6}$\\[9pt]", BE0, ONP, BE0, ONP1, TTP);
                // ONE is overwritten with the bottom plate strain, found by extrapolating a
                // distance ab beyond the bottom bars. Every later use of ONE in this branch means
                // εbp, not εb1.
                ONE = (1 + BE) * ONP1 - BE * ONP;
                SW.WriteLine(@"$\epsilon_{{bp}}=(1+\beta_b)\epsilon_{{b2}}-\beta_b\epsilon_{{t2}}=(1+{0,6:F3})\times{1,9:F6}-{2,6:F3}\times{3,9:F6}={4,9:F6}$\\[9pt]", BE, ONP1, BE, ONP, ONE);
                SW.WriteLine(@"截面上侧受拉时的受弯承载力\\[9pt]");
                SW.WriteLine(@"$M_{ut}=E_s(\epsilon_{t1}+\epsilon_{t2})A_th_s+E_{sp}\epsilon_{tp}A_{tp}(h_s+a_t)-E_{sp}\epsilon_{bp}A_{bp}a_b$\\[9pt]");
                // Moments are taken about the bottom bars. The top bars act at hs, the top plate
                // at hs + at, and the bottom plate at −ab, which is why its term is subtracted.
                // The result is in N·mm.
                DMT = ES * (ONM1 + ONP) * AT * DY0 + ESP * TTP * OL * (DY0 + IAT) - ESP * ONE * ASET * IAB;

                SW.WriteLine(@"$={0,9:F0}\times({1,9:F6}+{2,9:F6})\times{3,8:F1}\times{4,4}$\\[9pt]", ES, ONM1, ONP, AT, IH - IAT - IAB);
                SW.WriteLine(@"$+{0,9:F0}\times{1,9:F6}\times{2,8:F1}\times({3,4}+{4,3})$\\[9pt]", ESP, TTP, OL, IH - IAT - IAB, IAT);
                SW.WriteLine(@"$-{0,9:F0}\times{1,9:F6}\times{2,8:F1}\times{3,3}={4,12:F2}kN\bullet m$\\[9pt]", ESP, ONE, ASET, IAB, DMT / 1e+06);
                SW.WriteLine(@"截面上侧受拉时的弯矩作用\\[9pt]");
                // The top-side demand uses eb2, measured to the combined bottom resultant DZ1, and
                // is converted to N·mm with the ×1000.
                DMX2 = 1000 * GAM0 * ZD2 * AX;
                SW.WriteLine(@"$\gamma_0 N_{{d2}}e_{{b2}}={0,4:F1}\times{1,9:F0}\times{2,8:F1}={3,9:F2}kN\bullet m$\\[9pt]", GAM0, 1000 * ZD2, AX, DMX2 / 1000000);
                SW1.WriteLine(" 截面上侧受拉时的弯矩作用γ0×Nd2×e_{{b2}}={0,9:F2}kN·m", DMX2 / 1000000);

                if (DMX2 <= DMT)
                {
                    SW1.WriteLine(" γ0×Nd2×e_{b2}≤M_{ut}, 满足要求。");
                    SW.WriteLine(@"$\gamma_0 N_{d2}e_{b2}\leq M_{ut}$,\ 满足要求。\\[9pt]");
                    NE = 0;
                }
                else
                {
                    SW1.WriteLine(" γ0×Nd2×e_{b2}＞M_{ut}, 不满足要求。");
                    SW.WriteLine(@"$\gamma_0 N_{d2}e_{b2}>M_{ut}$,\ 不满足要求。\\[9pt]");
                    NE = 1;
                }
                //截面下侧受拉时的受弯承载力
                SW.WriteLine(@"截面下侧受拉时的受弯承载力\\[9pt]");
                SW.WriteLine(@"$M_{ub}=f_{sd}A_bh_s+E_{sp}\epsilon_{bp}A_{bp}(h_s+a_b)-E_{sp}\epsilon_{tp}A_{tp}a_t$\\[9pt]");
                // This mirrors the top-side calculation with moments about the top bars. The
                // bottom bars are taken at fsd, the bottom plate acts at hs + ab, and the top
                // plate is subtracted at lever arm at.
                DMT1 = FSD * AB * DY0 + ESP * ONE * ASET * (DY0 + IAB) - ESP * TTP * OL * IAT;
                SW.WriteLine(@"$={0,4:F0}\times{1,8:F1}\times{2,4}+{3,9:F0}\times{4,9:F6}\times{5,8:F1}\times({6,4}+{7,3})$\\[9pt]",
                                               FSD, AB, IH - IAT - IAB, ESP, ONE, ASET, IH - IAT - IAB, IAB);
                SW.WriteLine(@"$-{0,9:F0}\times{1,9:F6}\times{2,8:F1}\times{3,3}={4,12:F2}kN\bullet m$\\[9pt]", ESP, TTP, OL, IAT, DMT1 / 1e+06);
                SW.WriteLine(@"截面下侧受拉时的弯矩作用\\[9pt]");
                DMX2 = 1000 * GAM0 * ZD2 * DER;
                SW.WriteLine(@"$\gamma_0 N_{{d2}}e_{{t2}}={0,4:F1}\times{1,9:F0}\times{2,8:F1}={3,9:F2}kN\bullet m$\\[9pt]",
                                               GAM0, 1000 * ZD2, DER, DMX2 / 1000000);
                if (DMX2 <= DMT1)
                {
                    SW1.WriteLine(" γ0×Nd2×e_{t2}≤M_{ub}, 满足要求。");
                    SW.WriteLine(@"$\gamma_0 N_{d2}e_{t2}\leq M_{ub}$,\ 满足要求。\\[9pt]");
                }
                else
                {
                    SW1.WriteLine(" γ0×Nd2×e_{t2}＞M_{ub}, 不满足要求。");
                    SW.WriteLine(@"$\gamma_0 N_{d2}e_{t2}>M_{ub}$,\ 不满足要求。\\[9pt]");
                    NE++;
                }

                // The strengthened tensile capacity is computed and reported only when neither
                // side fails.
                if (NE == 0)
                {
                    SW.WriteLine(@"加固后截面受拉承载力：\\[9pt]");
                    // This sums the tension in both bar layers and both plates, in N; the printout
                    // scales it by 0.001 to kN.
                    DMX3 = FSD * AB + ES * (ONM1 + ONP) * AT + ESP * TTP * OL + ESP * ONE * ASET;
                    SW.WriteLine(@"$N_u=f_{sd}A_b+E_s(\epsilon_{t1}+\epsilon_{t2})A_tE_{sp}\epsilon_{tp}A_{tp}+E_{sp}\epsilon_{bp}A_{bp}$\\[9pt]");
                    SW.WriteLine(@"$={0,4:F0}\times{1,8:F1}+{2,9:F0}\times({3,9:F6}+{4,9:F6})\times{5,8:F1}$\\[9pt]", FSD, AB, ES, ONM1, ONP, AT);
                    SW.WriteLine(@"$+{0,9:F0}\times{1,9:F6}\times{2,8:F0}+{3,9:F0}\times{4,9:F6}\times{5,8:F0}={6,7:F2}kN$\\[9pt]",
                                                  ESP, TTP, OL, ESP, ONE, ASET, 0.001 * DMX3);
                    SW.WriteLine(@"加固后截面能承担$N_u={0,7:F2}kN$的拉力作用。\\[9pt]", 0.001 * DMX3);
                    SW.WriteLine(@"小偏心受拉,加固后截面能承担$N_{d2}$的拉力作用。\\[9pt]");
                    SW1.WriteLine(" 小偏心受拉,加固后截面能承担Nu={0,7:F2}kN的拉力作用。", 0.001 * DMX3);
                    TXT = String.Format(" 小偏心受拉,加固后能承担Nu={0,7:F2}kN的拉力。", 0.001 * DMX3);   ///为画图服务
                }
                else
                {
                    SW.WriteLine(@"小偏心受拉,加固后截面不能承担$N_{d2}$的拉力作用，需要重试。\\[9pt]");
                    SW1.WriteLine(" 小偏心受拉,加固后截面不能承担Nd2的拉力作用，需要重试。");
                    TXT = String.Format("小偏心受拉,加固后不能承担Nd2的拉力，需要重试。", "");   //传递给规范维护库的文本 
                }
            }

            // Each path that reaches this line has set TXT in one of its four final branches, so
            // the verdict stored here always matches the path taken.
            StaticParameter.TXT = TXT;           //给出承载能力
            SW.WriteLine(@"\end{document}");
            // This closes the reopened writers on the large-eccentricity path, or the original
            // ones on the small path, which flushes both files.
            SW.Close();
            SW1.Close();
        }
    }
}

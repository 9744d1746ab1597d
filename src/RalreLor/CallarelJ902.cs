/*
 * Writes the shear-capacity calculation for a beam-column joint in two forms: a LaTeX report
 * appended to temp9.tex in GB2312, and a plain-text summary in text8.tex. CallarelJ902.SCSJ903
 * checks a joint strengthened with added stirrups. It echoes the inputs, gets γRa from
 * Scsc403.DEFGRA and hands the original-joint check to Scsjpj.RCMJPJC. It then compares the
 * applied shear with the smaller of the section limit and the existing capacity. Scsjdjd.SCSJDJD
 * assesses an existing joint directly from its effective width, the section limit [Vj] and the
 * resistance Vr. Both routines close and reopen the two files around outside calls and leave their
 * final message in StaticParameter.TXT.
 */
using System;
using System.IO;
using System.Text;                               //引用System.Text名字空间

namespace RalreLor
{
    internal partial class SCSFIG
    {
    }

    /// <summary>
    /// Holds the strengthening check for a joint. The original joint is evaluated by an outside
    /// routine, and any shear above its capacity is assigned to new stirrups.
    /// </summary>
    internal class CallarelJ902                       //声明ScsJ902类
    {
        /// <summary>
        /// 设计节点的承载力*
        /// </summary>
        /// <param name="NMGJ">工程名称</param>
        /// <param name="IA">梁下部纵筋至梁下边缘距离</param>
        /// <param name="IAB">梁上部纵筋至梁上边缘距离</param>
        /// <param name="IBC">矩形柱宽度（mm）*</param>
        /// <param name="IHC">矩形柱高度（mm）*</param>
        /// <param name="LB">节点梁宽度（mm）*</param>
        /// <param name="HB">节点梁高度（mm）*</param>
        /// <param name="IC0">混凝土强度等级*</param>
        /// <param name="ISS">箍筋级别*</param>
        /// <param name="JSS">加固用箍筋强度级别*</param>
        /// <param name="JG">原节点箍筋直径（mm）*</param>
        /// <param name="JS">原节点箍筋间距（mm）*</param>
        /// <param name="JZS">原节点箍筋肢数*</param>
        /// <param name="IEC">梁柱偏心距（mm）*</param>
        /// <param name="KSBM">是否考虑偏心距*</param>

        public static void SCSJ903(string? NMGJ, int IA, int IAB, int IBC, int IHC, int LB, int HB, 
            int IC0, int ISS, int JSS, int JG, int JS, int JZS, int IEC, int KSBM,int LABC,
            double ETA,double VJ,double ZL)

        {
            // F1212 is reused: it first holds the column width for DEFGRA, then the shear the new
            // stirrups must carry.
            double DFYVJ, DFYV, F2, F1, F121, F12, F1212;             //声明DFYV单精度数据

            string TEXT;                                //声明texts符号数组

            int JH0;                      //声明整型数据
            // The title is passed to the header writer together with the routine code 903.
            const string NAME = "外粘型钢节点的加固计算";
            Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day,         //显示日期
                    903, NMGJ, NAME);
            // Passes the geometry and the eccentricity flag to the figure writer before the input
            // section is appended.
            RcmscsT.TEXFIGJ(903,IBC,IHC,LB,HB,IEC,KSBM);

            //输出原构件的资料
            FileStream aFile1 = new("temp9.tex", FileMode.Append, FileAccess.Write);
            // The report is always reopened in append mode with GB2312, so every section written
            // here goes into one file in one encoding.
            StreamWriter sw1 = new(aFile1, Encoding.GetEncoding("gb2312")!);
            sw1.WriteLine("四、输入信息\\\\");
            sw1.WriteLine("1、原构件信息\\\\");
            sw1.WriteLine("\\begin{tabbing}");
            sw1.WriteLine("\\hspace{{4em}}\\= 柱截面宽度：\\ $b_c={0,4}mm$\\\\", IBC);
            sw1.WriteLine("\\>柱截面高度：  \\ $h_c={0,4}mm$\\\\", IHC);
            sw1.WriteLine("\\>梁截面宽度：  \\ $b_b={0,4}mm$\\\\", LB);
            sw1.WriteLine("\\>梁截面高度：  \\ $h_b={0,4}mm$\\\\", HB);
            sw1.WriteLine("\\>梁下纵筋合力点至砼近边距离\\ $a_s={0,3}mm$\\\\", IA);
            sw1.WriteLine("\\>梁上纵筋合力点至砼近边距离\\ $a'_s={0,3}mm$\\\\", IAB);
            sw1.WriteLine("\\>混凝土强度等级：\\ C{0,2}\\\\", IC0);
            // The stirrup design strength comes from a lookup on the stirrup grade, not from the
            // raw grade number.
            DFYV = RcmTROS0.GETFYV(ISS);
            sw1.WriteLine("\\>箍筋强度设计值：\\ $f_{{yv}}={0,5:F0}N/mm^2$\\\\", DFYV);
            // A diameter code of 7 is printed as 6.5 mm; every other code is printed as its own
            // value in mm.
            if (JG == 7)
                sw1.WriteLine("\\>箍筋直径6.5mm,\\ {0,4}肢,\\ 间距s={1,4}mm\\\\", JZS,JS);
            else
                sw1.WriteLine("\\>箍筋直径{0,2}mm,\\ {1,4}肢,\\ 间距s={2,4}mm\\\\",JG,JZS,JS);
            // FileMode.Create truncates any earlier summary, so text8.tex starts empty for this
            // run; later opens only append.
            FileStream aFile2 = new("text8.tex", FileMode.Create, FileAccess.Write);
            StreamWriter sw2 = new(aFile2);
            // Both writers are closed to flush buffered text to disk, then reopened in append mode
            // so the next lines follow it.
            sw1.Close();
            sw2.Close();
            aFile1 = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            sw1 = new(aFile1, Encoding.GetEncoding("gb2312")!);
            aFile2 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
            sw2 = new(aFile2);

            sw1.WriteLine("\\end{tabbing}");
            sw1.WriteLine("2、加固信息\\\\[9pt]");
            DFYVJ = RcmTROS0.GETFYV(JSS);
            sw1.WriteLine("\\begin{tabbing}");
            sw1.WriteLine("\\hspace{{4em}}\\= 加固用箍筋强度设计值：\\ $f_{{yv1}}={0,5:F0}N/mm^2$\\\\", DFYVJ);
            sw1.WriteLine("\\end{tabbing}");
            sw1.WriteLine("3、荷载和地震设防信息\\\\");
            sw1.WriteLine("\\begin{tabbing}");
            // Column width and height are copied to doubles here because DEFGRA takes them in that
            // form.
            F1212=IBC;
            F121 = IHC;
            sw1.WriteLine("\\hspace{4em}\\= 非9度一级抗震框架节点\\\\");
            // A negative ZL is read as axial tension and printed as its magnitude; zero or
            // positive is printed as compression.
            if (ZL< 0.0)
                sw1.WriteLine("\\>轴向拉力：\\ $N={0,11:F2}kN$\\\\",Math.Abs(ZL));
            else
                sw1.WriteLine("\\>轴向压力：\\ $N={0,11:F2}kN$\\\\",ZL);
            sw1.WriteLine("\\>节点剪力：\\ $V_j={0,11:F2}kN$\\\\",VJ);
            sw1.WriteLine("\\end{tabbing}");
            // Both files are closed before DEFGRA runs, and the writers are rebuilt in append mode
            // after it returns.
            sw1.Close();
            sw2.Close();
            // RA1 comes back from DEFGRA and is later used as γRa in the required stirrup area.
            Scsc403.DEFGRA(1, LABC, F1212, F121, 11.9, -1.0, out double RA1);
            aFile1 = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            sw1 = new(aFile1, Encoding.GetEncoding("gb2312")!);
            aFile2 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
            sw2 = new(aFile2);
            sw1.WriteLine("五、计算系数\\\\[9pt]");
            // When LABC is 2 or less, fc is taken from GETFCA instead of GETFCD, and the report
            // cites the matching standard table.
            F1=  Rallaren0.GETFCD(IC0);
            if (LABC <= 2) 
                F1 = Bmmu0AB.GETFCA(IC0);
            sw1.WriteLine("\\hspace{{2em}}1、原箍筋抗拉强度$f_{{yv}}={0,5:F0}N/mm^2$\\\\", DFYV);
            if (LABC <= 2)
                sw1.WriteLine("\\hspace{{2em}}2、混凝土抗压强度设计值（据GB50023表A.0.2-2）$f_{{c}}={0,5:F2}N/mm^2$\\\\", F1);
            else
                sw1.WriteLine("\\hspace{{2em}}2、混凝土抗压强度设计值（据GB50010表4.1.4-1）$f_{{c}}={0,5:F2}N/mm^2$\\\\", F1);
            sw1.WriteLine("\\hspace{{2em}}3、约束影响系数$\\eta_j={0,4:F2}$\\\\", ETA);
            sw1.WriteLine("\\hspace{{2em}}4、梁柱偏心距$e={0,4}mm$\\\\[9pt]", IEC);
            sw1.WriteLine("六、计算\\\\[9pt]");
            // The summary prints ZL as signed, unlike the report header, which prints its
            // magnitude under a tension or compression label.
            sw2.WriteLine(" 抗震设计, Vj={0,8:F2}kN,轴向压力N={1,8:F2}kN", VJ, ZL);
            sw1.WriteLine("抗震设计,\\ $V_j={0,8:F2}kN$,\\ 轴向压力$N={1,8:F2}kN$\\\\[9pt]", VJ, ZL);
            sw2.WriteLine(" ①原有节点受剪承载力");
            sw1.WriteLine("①原有节点受剪承载力\\\\[9pt]");
            sw1.Close();
            sw2.Close();
            // RCMJPJC returns F, the section shear limit [Vj], and FJ, the existing capacity Vj0,
            // both in N; the code multiplies them by 0.001 to print kN.
            Scsjpj.RCMJPJC(IBC, IHC, LB, HB, IC0, ISS, JG, JS, IEC, 
                           IA, IAB, JZS, out JH0, LABC,
                           RA1, ETA, ZL, out double F,out double FJ,
                           VJ,out int ISNEW);          //调用RCMJPJC过程对原节点进行验算 
            aFile1 = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            sw1 = new(aFile1, Encoding.GetEncoding("gb2312")!);
            aFile2 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
            sw2 = new(aFile2);
            F2 = FJ;
            sw2.WriteLine(" Vj0=Vsc={0,9:F2}kN", 0.001*FJ);
            sw1.WriteLine("$V_{{j0}}=V_{{sc}}={0,9:F2}kN$\\\\[9pt]", 0.001 * F2);
            // F12 becomes min(F, FJ). Example: F = 900000 N and FJ = 650000 N give F12 = 650000,
            // printed as 650.00 kN.
            F12 = F2;
            if (F< F12) 
                F12 = F;
            TEXT = string.Format("Vju=min{{[Vj],Vj0}}={0,9:F2}kN", 0.001 * F12);
            // This message is overwritten by whichever branch below runs.
            StaticParameter.TXT = TEXT;
            sw2.WriteLine(" Vju=min{{[Vj],Vj0}}={0,9:F2}kN", 0.001*F12);
            sw1.WriteLine("取两者较小值$V_{{ju}}=min{{\\{{[V_j],V_{{j0}}}}\\}}={0,9:F2}kN$\\\\[9pt]", 0.001 * F12);
           // VJ arrives in kN and is converted to N so it can be compared with F12 and F. For
           // example, 700 kN becomes 700000 N.
           VJ=1000.0*VJ;
            // If the demand does not exceed the smaller capacity, the joint needs no
            // strengthening, and the remaining branches are skipped.
            if (VJ <= F12) 
            {
                sw1.WriteLine("原节点受剪承载力$V_{{ju0}}={0,7:F2}kN\\geq V={1,7:F2}kN,$不必加固！\\\\", F12 / 1000.0, VJ / 1000.0);
                sw2.WriteLine(" 原节点受剪承载力Vu0={0,12:F2}kN≥V={1,9:F2}kN,不必加固！", F12 / 1000.0, VJ / 1000.0);
                TEXT = string.Format("Vju0={0,12:F2}kN≥V={1,9:F2}kN,不必加固！", F12 / 1000.0, VJ / 1000.0); 
                StaticParameter.TXT = TEXT;
            }
            else
            {
                // If the demand is above the section limit F, added stirrups are not used, because
                // they cannot raise that limit.
                if (VJ > F) 
                {
                    sw2.WriteLine(" Vj>[Vj]={0,9:F2}kN, 作用剪力大于剪压比限制,不能用此法加固！", 0.001 * F);
                    sw1.WriteLine("$V_j>[V_j]={0,9:F2}kN$,\\ 作用剪力大于剪压比限制,\\ 不能用此法加固！\\\\[9pt]", 0.001 * F);
                    TEXT = string.Format("Vj>[Vj]={0,9:F2}kN,不能用此法加固！", 0.001 * F);                 
                }
                else if (VJ <= F) 
                {
                    // The shear left after the existing capacity FJ has to be carried by the new
                    // stirrups.
                    if (VJ > FJ)
                    {
                        sw2.WriteLine(" ②新增箍筋须承担的剪力：");
                        sw1.WriteLine("②新增箍筋须承担的剪力：\\\\[9pt]");
                        // Vst = VJ − F2, where F2 equals FJ. Example: VJ = 700000 N and FJ =
                        // 650000 N give Vst = 50000 N.
                        F1212 = VJ - F2;
                        sw2.WriteLine(" Vst=Vj-Vju={0,9:F0}-{1,9:F0}={2,9:F0}N", VJ, FJ, F1212);
                        sw1.WriteLine("$V_{{st}}=V_j-V_{{ju}}={0,9:F0}-{1,9:F0}={2,9:F0}N$\\\\[9pt]", VJ, F2, F1212);
                        sw1.WriteLine("由$V_{st}=\\frac{0.7}{\\gamma_{Ra}}f_{yv1}A_{sj}\\frac{(h_{b0}-a')}{s_s}$\\\\[9pt]");
                        // Required added stirrup area per unit spacing is γRa·Vst / (0.7·fyv1·(hb
                        // − a − a′)). Example: 0.85·50000 / (0.7·270·(600−40−40)) = 42500 / 98280
                        // ≈ 0.432 mm²/mm. If the lever arm or fyv1 is zero, the double division
                        // gives infinity or NaN instead of throwing.
                        double AS = RA1 * F1212 / (0.7 * DFYVJ * (HB - IA - IAB));
                        sw2.WriteLine(" Asj/ss=γRa×Vst/[fyv1(h_{{b0}}-a')]={0,6:F4}×{1,9:F0}/[{2,4:F0}×({3,4}-{4,3})]={5,7:F3}mm^2/mm",
                                      RA1,F1212,DFYVJ,HB-IA,IAB,AS);
                        sw1.WriteLine("$\\frac{{A_{{sj}}}}{{s_s}}=\\frac{{\\gamma_{{Ra}}V_{{st}}}}{{0.7\\times f_{{yv1}}(h_{{b0}}-a')}}=\\frac{{{0,6:F4}\\times{1,9:F0} }}{{0.7\\times{2,4:F0}\\times({3,4}-{4,3})}}={5,7:F3}mm^2/mm$\\\\[9pt]",
                                      RA1, F1212, DFYVJ, HB-IA, IAB, AS);
                        sw1.WriteLine("算出的新增水平箍筋面积为：$\\frac{{A_{{sj}}}}{{s_s}}={0,7:F2}mm^2/mm$\\\\[9pt]",AS);
                        sw2.WriteLine(" 算出的新增水平箍筋面积为：Asj/ss={0,7:F2}mm", AS);
                        TEXT = string.Format("算出的新增水平箍筋面积为：Asj/ss={0,7:F2}mm", AS);
                    }
                    else if (VJ<= FJ) 
                    {
                        sw2.WriteLine(" Vj<[Vj0]={0,7:F2}kN, 作用剪力小于既有承载力,不用加固！", 0.001 * FJ);
                        sw1.WriteLine("$V_j<[V_{{j0}}]={0,7:F2}kN$,\\ 作用剪力小于既有承载力,\\ 不用加固！\\\\[9pt]", 0.001 * FJ);
                        TEXT = string.Format("Vj<[Vj0]={0,7:F2}kN,不用加固！", 0.001 * FJ); 
                    }
                }
            }
            // Whatever TEXT the chosen branch set becomes the final message; in the
            // no-strengthening branch it is the same text already stored.
            StaticParameter.TXT = TEXT;
            // The report is terminated with \end{document} before both writers are closed.
            sw1.WriteLine("\\end{document}");
            sw2.Close();
            sw1.Close();
        }
    }
    /// <summary>
    /// Holds the assessment of an existing joint under the seismic appraisal rules. It reports the
    /// smaller of the section limit and the computed resistance.
    /// </summary>
    internal class Scsjdjd 
    {
        /// <summary>
        /// 鉴定节点的承载力*
        /// </summary>
        /// <param name="NMGJ">工程名*</param>
        /// <param name="IB">矩形柱宽度（mm）*</param>
        /// <param name="IH">矩形柱高度（mm）*</param>
        /// <param name="LB">节点梁宽度（mm）*</param>
        /// <param name="HB">节点梁高度（mm）*</param>
        /// <param name="ICS">混凝土强度等级*</param>
        /// <param name="ISS">箍筋级别*</param>
        /// <param name="JG">箍筋直径（mm）*</param>
        /// <param name="JS">箍筋间距（mm）*</param>    
        /// <param name="IEC">梁柱偏心距（mm）*</param>
        /// <param name="IA">梁下部纵筋至梁下边缘距离</param>
        /// <param name="IAB">梁上部纵筋至梁上边缘距离</param>
        /// <param name="JZS">原节点箍筋肢数*</param>
        /// <param name="KSBM">是否考虑偏心距</param>
        /// <param name="LABC">抗震等级"ABC"*</param>
        public static void SCSJDJD(string? NMGJ, int IB, int IH, int LB, int HB, int ICS, int ISS, int JG, int JS, 
                                   int IEC, int IA, int IAB, int JZS, int KSBM,int LABC,double ETA,
                                   double ZL,double KFAIL)

        {
            double DFYV, RN, F1, ROR;          //声明DFYVl单精度数据   
            double DDD, DZ, DDD3, RC, RCX;               //声明DDD单精度数据
            double HB0, RNC;

            string TEXT;                                //声明texts符号数组
            string NMBJ2;

            int IQQQ;                               //声明整型数据
            double RCU;
            double RA1;

            // βc is 1.0 up to C50 and is then reduced by 0.00667 per grade step. Example: C60
            // gives 1 − 0.00667·10 = 0.9333.
            RCU=1.0;
            if (ICS > 50) 
                RCU = 1.0 - 0.00667 * (ICS - 50);    //对C50以上混凝土折减
            // Unlike SCSJ903, the stirrup strength is the ISS value itself, without a grade
            // lookup.
            DFYV = ISS;
            // The summary is recreated empty for this run.
            FileStream aFile2 = new("text8.tex", FileMode.Create, FileAccess.Write);
            StreamWriter sw2 = new(aFile2);
            sw2.WriteLine("callarel1206鉴定节点的承载力");
            IQQQ = ICS;
            F1 = Bmmu0AB.GETFCA(IQQQ);
            // IB > 40 is treated as a rectangular column and IB < 1 as a round column of diameter
            // IH. Values from 1 to 40 write no geometry line here.
            if (IB > 40) 
            {
                sw2.WriteLine(" 矩形bc×hc={0,4}mm×{1,4}mm; bb={2,4}mm; hb={3,4}mm; a={4,4}mm; a'={5,4}mm, e0={6,4}mm",
                                       new object[]{IB, IH, LB, HB, IA, IAB, IEC});
                if (JG == 7)
                    sw2.WriteLine(" C{0,2}; Fc={1,5:F1};Fyv={2,5:F0}MPa; ηj={3,4:F2}; 箍筋:肢数={4,2}, 直径=6.5,s={5,3}mm",
                                           new object[]{ICS, F1, DFYV, ETA, JZS, JS});
                else
                    sw2.WriteLine(" C{0,2}; Fc={1,5:F1};Fyv={2,5:F0}MPa; ηj={3,4:F2}; 箍筋:肢数={4,2}, 直径={5,2}, s={6,3}mm",
                                            new object[]{ICS, F1, DFYV, ETA, JZS, JG, JS});
            }
            else if (IB < 1)
            {
                sw2.WriteLine(" 圆形柱，直径h={0,4}mm; bb={1,4}mm; bh={2,4}; C{3,2} Fc={4,5:F1};Fyv={5,5:F0}MPa",
                                      new object[]{IH, LB, HB, ICS, F1, DFYV});
            }
            NMBJ2 = "鉴定计算节点的受剪承载力";
            // The header is written with routine code 1206 before the report body is appended.
            Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day,         //显示日期
                    1206, NMGJ, NMBJ2);
            CallarelJfig.TEXFIGJ0(IB, IH, LB, HB, IEC,KSBM);
            FileStream aFile1 = new("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter sw1 = new(aFile1, Encoding.GetEncoding("gb2312")!);
            sw1.WriteLine("四、输入信息\\\\");
            sw1.WriteLine("1、原构件信息\\\\");
            sw1.WriteLine("\\begin{tabbing}");
            sw1.WriteLine("\\hspace{{4em}}\\=\\ 柱截面宽度：\\ $b_c={0,4}mm$\\\\", IB);
            sw1.WriteLine("\\>柱截面高度：  \\ $h_c={0,4}mm$\\\\", IH);
            sw1.WriteLine("\\>梁截面宽度：  \\ $b_b={0,4}mm$\\\\", LB);
            sw1.WriteLine("\\>梁截面高度：  \\ $h_b={0,4}mm$\\\\", HB);
            sw1.WriteLine("\\>梁下纵筋合力点至砼近边距离\\ $a_s={0,3}mm$\\\\", IA);
            sw1.WriteLine("\\>梁上纵筋合力点至砼近边距离\\ $a'_s={0,3}mm$\\\\", IAB);
            sw1.WriteLine("\\>混凝土强度等级：\\ C{0,2}\\\\", ICS);
            sw1.WriteLine("\\>箍筋强度设计值：\\ $f_{{yv}}={0,5:F0}N/mm^2$\\\\", DFYV);
            if (JG == 7)
                sw1.WriteLine("\\>箍筋直径6.5mm,\\ {0,4}肢,\\ 间距s={1,4}mm\\\\", JZS, JS);
            else
                sw1.WriteLine("\\>箍筋直径{0,2}mm,\\ {1,4}肢,\\ 间距s={2,4}mm\\\\", JG, JZS, JS);
            sw1.WriteLine("\\end{tabbing}");
            sw1.WriteLine("2、荷载和地震设防信息\\\\");
            sw1.WriteLine("\\begin{tabbing}");
            if (ZL < 0)
                sw1.WriteLine("\\hspace{{4em}}\\=\\ 轴向拉力：\\ $N={0,11:F2}kN$\\\\",Math.Abs(ZL));
            else
                sw1.WriteLine("\\hspace{{4em}}\\=\\ 轴向压力：\\ $N={0,11:F2}kN$\\\\",ZL);
            //此参数用来验算梁端能承受的剪力
            if (LABC == 1)
            {
                RA1 = 0.7225;
                sw1.WriteLine("\\>抗震设计: A类建筑\\ $\\gamma_{Ra}=0.7225$\\\\");
            }
            else
            {
                RA1 = 0.85;
                sw1.WriteLine("\\>抗震设计: B类建筑\\ $\\gamma_{Ra}=0.85$\\\\");
            }
            sw1.WriteLine("\\end{tabbing}");
            sw1.WriteLine("五、计算系数\\\\[9pt]");
            sw1.WriteLine("\\hspace{{2em}}1、箍筋抗拉强度$f_{{yv}}={0,5:F0}N/mm^2$\\\\", DFYV);
            sw1.WriteLine("\\hspace{{2em}}2、混凝土抗压强度设计值（据《建筑抗震鉴定标准》表A.0.2-2）$f_{{c}}={0,4:F1}N/mm^2$\\\\", F1);
            sw1.WriteLine("\\hspace{{2em}}3、约束影响系数$\\eta_j={0,4:F2}$\\\\", ETA);
            sw1.WriteLine("\\hspace{{2em}}4、梁柱偏心距$e={0,4}mm$\\\\[9pt]", IEC);
            sw1.WriteLine("六、计算\\\\[9pt]");
            if (IB < 1) 
                sw1.WriteLine("圆形柱，直径$h={0,5}$",IH);
            sw2.WriteLine(" A类或B类建筑抗震框架节点,约束影响系数ηj={0,4:F2}", ETA);
            // A round column with fewer than two stirrup legs ends the calculation early. The
            // report is still terminated and both files are closed before returning.
            if (JZS < 2 && IB < 1) 
            {
                sw1.WriteLine("箍筋肢数不得小于2\\\\[9pt]");
                sw2.WriteLine(" 箍筋肢数不得小于2!");
                TEXT = "箍筋肢数不得小于2!";
                StaticParameter.TXT = TEXT;
                sw1.WriteLine("\\end{document}");
                sw2.Close();
                sw1.Close();
                return;
            }
            //计算中节点的有效宽度
            if (IEC == 0)
            {
                if (LB >= 0.5 * IB) 
                {
                    DZ = IB;
                    sw1.WriteLine("$e=0,\\ b_b\\geq 0.5b_c,\\ b_j=b_c={0,4}mm$\\\\[9pt]", IB);
                }
                else 
                {
                    DZ = LB + 0.5d * IH;
                    if (IB < LB + 0.5d * IH) 
                        DZ = IB;
                }
            }
            else if (IEC > 0 && !(4 * IEC > IB))  // e大于0且4倍e不大于柱截面宽b
            {                           //则
                sw1.WriteLine("$e\\leq b_c/4$\\\\[9pt]");
                DZ = LB / 2 + IB / 2 + IH / 4 - IEC;
                if (LB + IH / 2 < DZ) 
                    DZ = LB + IH / 2;
                if (IB < DZ) 
                    DZ = IB;
            }
            else
            {
                sw1.WriteLine("$e\\ge b_c/4$\\\\[9pt]");
                RCX = IB * 0.25;
                DZ = LB / 2 + IB / 2 + IH / 4 - RCX;
                if (LB + IH / 2 < DZ) 
                    DZ = LB + IH / 2;
                if (IB < DZ) 
                    DZ = IB;
            }
            sw2.Close();
            // Asvj is the leg count times half of GETAS2G(1, JG). The same expression is
            // recomputed for each printed line.
            DDD3 = JZS * 0.5 * Rcmjpj1.GETAS2G(1, JG);  //求箍筋面积
            sw1.WriteLine("$A_{{svj}}={0,2}\\times{1,7:F1}={2,7:F1}mm^2$\\\\[9pt]",JZS,0.5*Rcmjpj1.GETAS2G(1, JG),DDD3);
            aFile2 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
            sw2 = new(aFile2);
            sw2.WriteLine(" Asvj={0,2}×{1,7:F1}={2,7:F1}mm^2", JZS, 0.5 * Rcmjpj1.GETAS2G(1, JG), DDD3);
            if (IB < 1) //柱为圆形时
            {
                // The round-column area is π/4·d², with π/4 written as 0.7854.
                RC = 0.7854 * IH * IH;  //柱截面积
                sw1.WriteLine("柱截面积$A=\\frac{{\\pi }}{{4}}d^2=\\frac{{3.1416}}{{4}}\\times{0,4}^2={1,12:F0}mm^2$\\\\[9pt]",IH,RC);
            }
            else
            {
                RC = 1.0 * IB * IH;
                sw1.WriteLine("柱截面积$A=bh={0,4}\\times{1,4}^2={2,12:F0}mm^2$\\\\[9pt]",IB,IH,RC);
            }
            HB0 = HB - IA;
            sw2.WriteLine(" 上层柱底压力={0,9:F2}kN", ZL);
            // The axial force in N is clamped to the range 0 to 0.5·fc·bc·hc, so tension
            // contributes nothing. Example: fc = 14.3 and 500×500 cap it at 1787500 N.
            RN = ZL * 1000.0;
            if (RN > 0.5 * F1 * IB * IH)
                RN = 0.5 * F1 * IB * IH;
            if (RN < 0.0)
                RN = 0.0;
            // RNC only chooses whether the printed axial ratio is shown with ≤ 0.5 or > 0.5.
            RNC = 1000.0 * ZL / (F1 * IB * IH);
            if (RNC <= 0.5)
                sw1.WriteLine("上柱底轴压比$n=\\frac{{N}}{{f_cA}}=\\frac{{{0,9:F2}\\times10^3}}{{{1,5:F2}\\times{2,9:F0} }}={3,5:F2}\\le 0.5$\\\\[9pt]",
                        new object[]{ZL, F1, RC, 1000.0 * ZL / (F1 * RC)});
            else
                sw1.WriteLine("上柱底轴压比$n=\\frac{{N}}{{f_cA}}=\\frac{{{0,9:F2}\\times10^3}}{{{1,5:F2}\\times{2,9:F0} }}={3,5:F2}>0.5$\\\\[9pt]",
                        new object[]{ZL, F1, RC, 1000.0 * ZL / (F1 * RC)});
            sw2.WriteLine(" FN={0,15:F2}N; ec={1,4}mm", RN, IEC);
            // The section limit [Vj] = 0.3·ηj·βc·fc·bj·hj/γRa, in N, where hj is the column height
            // IH.
            DDD = 0.3 * ETA * RCU * F1 * DZ * IH / RA1;
            sw1.WriteLine("$[V_j]=0.3\\eta_j f_cb_jh_j/\\gamma_{{Ra}}=0.3\\times{0,4:F2}\\times{1,4:F2}\\times{2,4:F1}\\times{3,7:F1}\\times{4,6:F0}/{5,7:F4}={6,12:F2}kN$\\\\[9pt]",ETA,RCU,F1,DZ,IH, RA1, 0.001 * DDD);
            sw2.WriteLine(" [Vj]=0.3ηj×βc×Fc×bj×hj/γRa=0.3×{0,4:F2}×{1,4:F2}×{2,4:F1}×{3,7:F1}×{4,7:F1}/{5,7:F4}={6,11:F2}kN",
                    ETA, RCU, F1, DZ, IH, RA1, 0.001 * DDD);
            TEXT = string.Format("[Vj]=0.3ηj×βc×Fc×bj×hj/{0,7:F4}={1,11:F2}kN",RA1,0.001*DDD);
            StaticParameter.TXT = TEXT;
            sw1.WriteLine("$V_r=(0.1\\eta_j f_cb_jh_j+0.1\\eta_j N\\frac{b_j}{b_c}+f_{yv}A_{svj}\\frac{h_{b0}-a'_s}{s})/\\gamma_{Ra}$\\\\[9pt]");
            sw2.WriteLine(" Vr=[0.1ηj×Fc×Bj×Hj+0.1ηj×N×Bj/Bc+Fyv×Asvj×(Hb0-a')/s]/γRa");
            // Vr adds the concrete term, the clamped axial term scaled by bj/bc, and the stirrup
            // term fyv·Asvj·(hb − a − a′)/s, all divided by γRa. A zero JS gives infinity rather
            // than an exception.
            ROR = (0.1 * ETA * F1 * DZ * IH + 0.1 * ETA * RN * DZ / IB + DFYV * DDD3 * (HB - IA - IAB) / JS) / RA1;
            TEXT = string.Format("Vr=[Vc+Vn+Fyv×Asvj×(hb0-a')/s]/{0,7:F4}={1,9:F2}kN",RA1,0.001 * ROR);
            sw1.WriteLine("\\indent$=\\frac{{1}}{{{0,7:F4} }}(0.1\\times{1,4:F2}\\times{2,4:F1}\\times{3,7:F1}\\times{4,6:F0}+0.1\\times{5,4:F2}\\times{6,9:F0}\\times\\frac{{{7,7:F1} }}{{{8,5}}})$\\\\[9pt]",
                    RA1,ETA, F1, DZ, IH,ETA,RN,DZ,IB);
            sw1.WriteLine("\\indent$+\\frac{{1}}{{{0,7:F4} }}({1,4:F0}\\times{2,6:F1}\\times\\frac{{{3,7:F1}-{4,4}}}{{{5,3}}})={6,7:F2}kN$\\\\[9pt]",
                    RA1, DFYV, DDD3, HB0, IAB, JS, 0.001 * ROR);
            StaticParameter.TXT = TEXT;
            // DZ is reused to hold min(Vr, [Vj]), the reported joint capacity.
            DZ = ROR;
            if (DDD < DZ)
                DZ = DDD;
        #region 最后输出语句
            // This final message replaces the earlier [Vj] and Vr texts stored in
            // StaticParameter.TXT.
            TEXT = string.Format("Vj=min{{[Vj],Vr}}={0,9:F2}kN",0.001 * DZ);
            StaticParameter.TXT = TEXT;
            sw2.WriteLine(" Vj=min{{[Vj],Vr}}={0,9:F2}kN", 0.001 * DZ);
            sw1.WriteLine("取两者较小值$V_j=min{{\\{{[V_j],V_r\\}}}}={0,9:F2}kN$\\\\[9pt]", 0.001 * DZ);
            sw1.WriteLine("\\end{document}");
            sw2.Close();
            sw1.Close();
            #endregion
        }
    }
}

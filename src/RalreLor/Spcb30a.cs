/*
 * Looks up the modulus and strength values for a prestressing-steel grade code, and computes an
 * increment in tendon force caused by a later-added load. Every method appends LaTeX-formatted
 * working lines to temp9.tex in GB2312 encoding. The two grade-lookup methods also rewrite
 * text8.tex with a plain-text line. Each force method builds the free term from the bending-moment
 * area and an offset, divides it by the flexibility coefficient, and returns the result through an
 * out parameter. Every method opens and closes its own streams, so the order in which callers
 * invoke them sets the order of the lines in temp9.tex.
 */
using System;
using System.IO;
using System.Text;

namespace RalreLor
{
    /// <summary>
    /// Holds only static methods and no fields. The only state shared between calls is the pair of
    /// output files on disk.
    /// </summary>
    class Spcb30a
    {
        /// <summary>
        /// 使用预应力钢筋的强度（非设计值）取值
        /// </summary>
        /// <param name="ISS">类型</param>
        /// <param name="KWRITE9">输出标记</param>
        /// <param name="EP">弹性模量</param>
        /// <param name="FPTK">预应力钢筋强度值</param>
        /// <param name="FPD">预应力钢筋强度设计值</param>
        public static void WRTPCSTL(int ISS, int KWRITE9, out double EP, out double FPTK, out double FPD)
        {
            // FileMode.Create truncates text8.tex on every call, so the file keeps only the grade
            // line from the latest call. If ISS matches no branch, the file is left empty.
            FileStream f6 = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
            StreamWriter sw6 = new StreamWriter(f6);
            // Append mode lets this report section follow whatever earlier calls already wrote to
            // temp9.tex.
            FileStream fs = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));

            // These zeros are the results for an ISS code that no branch matches. In that case
            // nothing is written to either file.
            EP = 0;
            FPD = 0;
            FPTK = 0;

            // ISS is the nominal strength in MPa. The codes 1577 and 1866 are strands, kept apart
            // from the wires at 1570 and 1860.
            if (ISS == 400)
            {
                FPD = 330;
                EP = 200000;
                FPTK = 400;
                // Only the LaTeX report line depends on KWRITE9 equal to 1. The plain line to
                // text8.tex is written regardless.
                if (KWRITE9 == 1)
                {
                    // In a composite format string, doubled braces print as single braces, so
                    // {{py}} becomes {py}. {0,5:F0} right-aligns FPD in five characters with no
                    // decimals, for example 330 prints as "  330".
                    sw.WriteLine("HRB钢筋400MPa,\\ 设计值$f_{{py}}={0,5:F0}MPa$\\\\", FPD);
                }
                sw6.WriteLine(" HRB钢筋400MPa, 设计值Fpy={0,5:F0}MPa", FPD);
            }
            else if (ISS == 500)
            {
                FPD = 420;
                EP = 200000;
                FPTK = 500;
                if (KWRITE9 == 1)
                {
                    sw.WriteLine("HRB钢筋500MPa,\\ 设计值$f_{{py}}={0,5:F0}MPa$\\\\", FPD);
                }
                sw6.WriteLine(" HRB钢筋500MPa, 设计值Fpy={0,5:F0}MPa", FPD);
            }
            else if (ISS == 1470)
            {
                FPD = 1000;
                EP = 205000;
                FPTK = 1470;
                if (KWRITE9 == 1)
                {
                    sw.WriteLine("消除应力钢丝1470MPa,\\ 设计值$f_{{py}}={0,5:F0}MPa$\\\\", FPD);
                }
                sw6.WriteLine(" 消除应力钢丝1470MPa, 设计值Fpy={0,5:F0}MPa", FPD);
            }
            else if (ISS == 1570)
            {
                FPD = 1070;
                EP = 205000;
                FPTK = 1570;
                if (KWRITE9 == 1)
                {
                    sw.WriteLine("消除应力钢丝1570MPa,\\ 设计值$f_{{py}}={0,5:F0}MPa$\\\\", FPD);
                }
                sw6.WriteLine(" 消除应力钢丝1570MPa, 设计值Fpy={0,5:F0}MPa", FPD);
            }
            else if (ISS == 1860)
            {
                FPD = 1260;
                EP = 205000;
                FPTK = 1860;
                if (KWRITE9 == 1)
                {
                    sw.WriteLine("消除应力钢丝1860MPa,\\ 设计值$f_{{py}}={0,5:F0}MPa$\\\\", FPD);
                }
                sw6.WriteLine(" 消除应力钢丝1860MPa, 设计值Fpy={0,5:F0}MPa", FPD);
            }
            else if (ISS == 1577)
            {
                // Strand code 1577 gives the same FPD as wire code 1570 but a lower EP of 195000.
                // FPTK is set back to the real strength of 1570.
                FPD = 1070;
                EP = 195000;
                FPTK = 1570;
                if (KWRITE9 == 1)
                {
                    sw.WriteLine("钢绞线1570MPa,\\ 设计值$f_{{py}}={0,5:F0}MPa$\\\\", FPD);
                }
                sw6.WriteLine(" 钢绞线1570MPa, 设计值Fpy={0,5:F0}MPa", FPD);
            }
            else if (ISS == 1720)
            {
                FPD = 1170;
                EP = 195000;
                FPTK = 1720;
                if (KWRITE9 == 1)
                {
                    sw.WriteLine("钢绞线1720MPa,\\ 设计值$f_{{py}}={0,5:F0}MPa$\\\\", FPD);
                }
                sw6.WriteLine(" 钢绞线1720MPa, 设计值Fpy={0,5:F0}MPa", FPD);
            }
            else if (ISS == 1866)
            {
                FPD = 1260;
                EP = 195000;
                // Code 1866 maps to a strength of 1860, in the same way as 1577 maps to 1570.
                FPTK = 1860;
                if (KWRITE9 == 1)
                {
                    sw.WriteLine("钢绞线1860MPa,\\ 设计值$f_{{py}}={0,5:F0}MPa$\\\\", FPD);
                }
                sw6.WriteLine(" 钢绞线1860MPa, 设计值Fpy={0,5:F0}MPa", FPD);
            }
            else if (ISS == 1960)
            {
                FPD = 1330;
                EP = 195000;
                FPTK = 1960;
                if (KWRITE9 == 1)
                {
                    sw.WriteLine("钢绞线1960MPa,\\ 设计值$f_{{py}}={0,5:F0}MPa$\\\\", FPD);
                }
                sw6.WriteLine(" 钢绞线1960MPa, 设计值Fpy={0,5:F0}MPa", FPD);
            }
            // Closing the writers flushes their buffers. Lines written before the close are not
            // guaranteed to reach the files until it runs.
            sw.Close();
            sw6.Close();
        }
        /// <summary>
        /// 车道均布、车道集中、人群均布引起的预应力筋转换力增量
        /// </summary>
        /// <param name="KS">结点类型</param>
        /// <param name="L1">悬伸长度</param>
        /// <param name="L2">水平投影长度</param>
        /// <param name="LH0">梁的计算长度</param>
        /// <param name="A0">换算截面积</param>
        /// <param name="AP">一项预应力筋的面积</param>
        /// <param name="EC">混泥土弹性模量</param>
        /// <param name="ECI0">换算截面惯性模量</param>
        /// <param name="EP">预应力筋的弹性模量</param>
        /// <param name="H1">预应力筋重心到梁中心的距离</param>
        /// <param name="XMQ">均布荷载</param>
        /// <param name="PLD">集中荷载</param>
        /// <param name="DELTNP">转换力增量</param>
        public static void DELTAP(int KS, int L1, int L2, int LH0, double A0, double AP, double EC, double ECI0, double EP, double H1,
                   double XMQ, double PLD, out double DELTNP)
        {
            double omega2, deltp, deltap1, deltnp;
            FileStream fs = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));

            // KS equal to 2 only adds this note to the report. It does not change the computation
            // below.
            if (KS == 2)
            {
                sw.WriteLine("忽略不计预应力筋倾斜段对面积的贡献\\\\[5pt]");
            }
            /// 跨中集中荷载
            if (L1 <= 0)
            {
                // The span LH0 and the overhang L1 are integers in mm and are divided by 1000.0 to
                // get metres as doubles. For example, PLD=100 and LH0=20000 give 100×20²/4 =
                // 10000.
                omega2 = PLD * Math.Pow((LH0 / 1000.0), 2) / 4;
                sw.WriteLine("$\\omega_2=\\Delta Pl^2/4={0,7:F2}\\times{1,6:F2}^2/4={2,8:F2}kN\\bullet m^2$\\\\[5pt]",
                            PLD, (LH0 / 1000.0), omega2);
            }
            else
            {
                // This branch runs when there is an overhang. It subtracts the overhang length
                // squared. For example, PLD=100, LH0=20000 and L1=5000 give 100×(400−25)/4 = 9375.
                omega2 = PLD * (Math.Pow((LH0 / 1000.0), 2) - Math.Pow((L1 / 1000.0), 2)) / 4;
                sw.WriteLine("$\\omega_2=\\Delta P(l^2-l^2_1)/4={0,7:F2}\\times({1,6:F2}^2-{2,6:F2}^2)/4={3,8:F2}kN\\bullet m^2$\\\\[5pt]",
                            PLD, (LH0 / 1000.0), (L1 / 1000.0), omega2);
            }

            // H1 is in mm, and the factor 0.001 converts it to metres, so deltp is a displacement
            // in metres. It is printed multiplied by 1000 to match the ×10^-3 in the text. For
            // example, omega2=10000, H1=500 and ECI0=1e6 give −0.005.
            deltp = -omega2 * H1 / ECI0 * 0.001;
            sw.WriteLine("$\\Delta_{{1p}}=\\frac{{-\\omega_2e_p}}{{E_cI_0}}=\\frac{{-{0,12:F1}\\times{1,6:F3} }}{{{2,12:F1} }}={3,17:F4}\\times10^{{-3}}m$\\\\[9pt]",
                        omega2, (H1 * 0.001), ECI0, deltp * 1000);
            // This line is written without format arguments, so its single braces print as they
            // stand. Adding an argument would require doubling every brace.
            sw.WriteLine("$\\delta_{11}=\\frac{e^2_pl_2}{E_cI_0}+\\frac{l_2}{E_cA_0}+\\frac{l_2}{E_pA_p}$\\\\[9pt]");

            // Each of the three terms is already scaled so that their sum is in units of 10^-6
            // m/kN. The first is (H1/1000)²(L2/1000)/ECI0, the second is (L2/1000)/(EC·10³·A0),
            // and the third is (L2/1000)/(EP·10³·AP/10⁶), each multiplied by 10⁶. A0 and ECI0 are
            // used as given, while AP is converted from mm² to m².
            deltap1 = 0.001 * H1 * H1 * L2 / ECI0 + L2 / (EC * A0) + L2 * 1000.0 / (EP * 0.001 * AP);
            sw.WriteLine("$=\\frac{{{0,6:F3}^2\\times{1,5:F2} }}{{{2,12:F1} }}+\\frac{{{3,5:F2} }}{{{4,12:F0}\\times10^3\\times{5,9:F6} }}+\\frac{{{6,5:F2} }}{{{7,12:F0}\\times10^3\\times{8,9:F6} }}$\\\\[9pt]",
                        H1 * 0.001, L2 * 0.001, ECI0,
                        L2 * 0.001, EC, A0,
                        L2 * 0.001, EP, AP / 1000000.0);
            // The three terms are recomputed here only for printing. They must stay in step with
            // the formula on the line above.
            sw.WriteLine("$=({0,9:F4}+{1,9:F4}+{2,9:F4})\\times10^{{-6}}={3,9:F4}\\times10^{{-6}}m/kN$\\\\[9pt]",
                        0.001 * H1 * H1 * L2 / ECI0, L2 / (EC * A0), L2 * 1000.0 / (EP * 0.001 * AP), deltap1);

            // The factor 1e-6 puts back the scale removed from deltap1. For example, deltp=−0.005
            // and deltap1=50 give 0.005/(50×10⁻⁶) = 100 kN.
            deltnp = -deltp / (deltap1 * 1e-6);
            sw.WriteLine("$\\Delta N_p=\\frac{{-\\Delta_{{1p}}}}{{\\delta_{{11}}}}=\\frac{{-({0,7:F3}\\times10^{{-3}})}}{{{1,12:F6}\\times10^{{-6}}}}={2,9:F4}kN$\\\\[9pt]",
                        deltp * 1000, deltap1, deltnp);

            DELTNP = deltnp;

            sw.Close();
        }
        /// <summary>
        /// 后加跨中集中荷载引起转化力增量
        /// </summary>
        /// <param name="LH0">梁的计算长度</param>
        /// <param name="ALF">转角</param>
        /// <param name="A0">换算截面积</param>
        /// <param name="AP">一项预应力筋的面积</param>
        /// <param name="EC">混泥土弹性模量</param>
        /// <param name="ECI0">换算截面惯性模量</param>
        /// <param name="EP">预应力筋的弹性模量</param>
        /// <param name="H1">预应力筋重心到梁中心的距离</param>
        /// <param name="XMQ">均布荷载</param>
        /// <param name="PLD">集中荷载</param>
        /// <param name="DELTNP">转换力增量</param>
        public static void DELTAP1(int LH0, double ALF, double A0, double AP, double EC, double ECI0, double EP, double H1,
                   double XMQ, double PLD, out double DELTNP)
        {
            double omega2, deltp, deltap1, deltnp;
            FileStream fs = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));
            sw.WriteLine("后加跨中集中荷载引起的自由项（弯矩图）面积\\\\[5pt]");
            // For a load applied after the tendon is in place, the moment-area term uses l²/12
            // over the full span LH0. There is no overhang case here.
            omega2 = PLD * Math.Pow((LH0 / 1000.0), 2) / 12;
            sw.WriteLine("$\\omega_2=\\Delta Pl^2/12={0,7:F2}\\times{1,6:F2}^2/12={2,8:F2}kN\\bullet m^2$\\\\[5pt]",
                        PLD, (LH0 / 1000.0), omega2);
            // Math.Cos treats ALF as radians, and the report prints ALF as passed. An ALF of 0
            // reduces this to the same form as DELTAP.
            deltp = -omega2 * (H1 / 1000) * Math.Cos(ALF) / ECI0;
            sw.WriteLine("自由项\\ $\\Delta_{{1p}}=\\frac{{-\\omega_2e_p}}{{E_cI_0}}cos\\alpha=\\frac{{-{0,9:F2}\\times{1,6:F3} }}{{{2,12:F1} }}cos({3,6:F3})={4,17:F4}\\times10^{{-3}}m$\\\\[9pt]",
                       omega2, (H1 / 1000), ECI0, ALF, (deltp * 1000));

            sw.WriteLine("$\\delta_{11}=\\frac{e^2_plcos^2\\alpha}{E_cI_0}+\\frac{lcos^2\\alpha}{E_cA_0}+\\frac{lcos^2\\alpha}{E_pA_p}$\\\\[9pt]");
            // The flexibility uses the full span LH0 instead of a separate projected length. All
            // three terms are scaled by cos²α, so α near π/2 drives the sum toward zero.
            deltap1 = (0.001 * H1 * H1 * LH0 / ECI0 + LH0 / (EC * A0) + LH0 * 1000.0 / (EP * 0.001 * AP)) * Math.Cos(ALF) * Math.Cos(ALF);
            sw.WriteLine("$=\\frac{{{0,6:F3}^2\\times{1,5:F2}cos^2({2,6:F3})}}{{{3,12:F1} }}+\\frac{{{4,5:F2}cos^2({5,6:F3})}}{{{6,12:F0}\\times10^3\\times{7,9:F6} }}+\\frac{{{8,5:F2}cos^2({9,6:F3})}}{{{10,12:F0}\\times10^3\\times{11,9:F6} }}$\\\\[9pt]",
                        H1 / 1000, (LH0 / 1000.0), ALF, ECI0,
                        (LH0 / 1000.0), ALF, EC, A0,
                        (LH0 / 1000.0), ALF, EP, (AP / (1000000.0)));

            sw.WriteLine("$=({0,9:F4}+{1,9:F4}+{2,9:F4})\\times10^{{-6}}={3,9:F4}\\times10^{{-6}}m/kN$\\\\[9pt]",
                        0.001 * H1 * H1 * LH0 * Math.Cos(ALF) * Math.Cos(ALF) / ECI0, LH0 * Math.Cos(ALF) * Math.Cos(ALF) / (EC * A0),
                        LH0 * 1000.0 * Math.Cos(ALF) * Math.Cos(ALF) / (EP * (0.001 * AP)), deltap1);
            // The result has the same units and sign rule as in DELTAP: a negative deltp gives a
            // positive force increment.
            deltnp = -deltp / (deltap1 * 0.000001);
            sw.WriteLine("$\\Delta N_p=\\frac{{-\\Delta_{{1p}}}}{{\\delta_{{11}}}}=\\frac{{-({0,7:F3}\\times10^{{-3}})}}{{{1,12:F6}\\times10^{{-6}}}}={2,9:F4}kN$\\\\[9pt]",
                         deltp * 1000, deltap1, deltnp);

            DELTNP = deltnp;

            sw.Close();
        }
        /// <summary>
        /// 后加均布荷载引起的转换力增量
        /// </summary>
        /// <param name="KS">结点类型</param>
        /// <param name="L1">悬伸长度</param>
        /// <param name="L2">水平投影长度</param>
        /// <param name="LH0">梁的计算长度</param>
        /// <param name="A0">换算截面积</param>
        /// <param name="AP">一项预应力筋的面积</param>
        /// <param name="EC">混泥土弹性模量</param>
        /// <param name="ECI0">换算截面惯性模量</param>
        /// <param name="EP">预应力筋的弹性模量</param>
        /// <param name="H1">预应力筋重心到梁中心的距离</param>
        /// <param name="XMQ">均布荷载</param>
        /// <param name="PLD">集中荷载</param>
        /// <param name="DELTNQ">转换力增量</param>
        public static void DELTAQ(int KS, int L1, int L2, int LH0, double A0, double AP, double EC, double ECI0, double EP, double H1,
                   double XMQ, double PLD, out double DELTNQ)
        {
            double omega2, deltp, deltap1, deltnq;
            FileStream fs = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));

            /// 跨中均布荷载
            if (KS == 2)
            {
                // For KS equal to 2, the overhang L1 reduces the moment area by l1²(l/2 − l1/3),
                // and the note is written as well.
                sw.WriteLine("忽略不计预应力筋倾斜段对面积的贡献\\\\[5pt]");
                sw.WriteLine("$\\omega_2=\\Delta q[l^3/12-l_1^2(l/2-l_1/3)]$\\\\[5pt]");
                // For example, XMQ=10, LH0=20000 and L1=5000 give 10×(8000/12 − 25×(10 − 5/3)) ≈
                // 4583.33. LH0/2000.0 is l/2 in metres, and L1/3000.0 is l1/3 in metres.
                omega2 = XMQ * (Math.Pow((LH0 / 1000.0), 3) / 12 -
                                Math.Pow((L1 / 1000.0), 2) * (LH0 / 2000.0 - L1 / 3000.0));
                sw.WriteLine("$={0,7:F2}\\times[{1,6:F2}^3/12-{2,6:F2}^2\\times({3,6:F2}/2-{4,6:F2}/3]={5,9:F2}kN\\bullet m^2$\\\\[5pt]",
                            XMQ, (LH0 / 1000.0), (L1 / 1000.0), (LH0 / 1000.0), (L1 / 1000.0), omega2);
            }
            else
            {
                // Without an overhang, the area is ql³/12. For example, XMQ=10 and LH0=20000 give
                // 10×8000/12 ≈ 6666.67.
                omega2 = XMQ * Math.Pow((LH0 / 1000.0), 3) / 12;
                sw.WriteLine("$\\omega_2=\\Delta ql^3/12={0,7:F2}\\times{1,6:F2}^3/12={2,9:F2}kN\\bullet m^2$\\\\[5pt]",
                            XMQ, (LH0 / 1000.0), omega2);
            }

            deltp = -omega2 * H1 / ECI0 * 0.001;
            sw.WriteLine("$\\Delta_{{1p}}=\\frac{{-\\omega_2e_p}}{{E_cI_0}}=\\frac{{-{0,12:F1}\\times{1,6:F3} }}{{{2,12:F1} }}={3,17:F4}\\times10^{{-3}}m$\\\\[9pt]",
                        omega2, (H1 * 0.001), ECI0, deltp * 1000);
            sw.WriteLine("$\\delta_{11}=\\frac{e^2_pl_2}{E_cI_0}+\\frac{l_2}{E_cA_0}+\\frac{l_2}{E_pA_p}$\\\\[9pt]");

            // This uses the same scaled flexibility sum as DELTAP, in units of 10^-6 m/kN, based
            // on the projected length L2.
            deltap1 = 0.001 * H1 * H1 * L2 / ECI0 + L2 / (EC * A0) + L2 * 1000.0 / (EP * 0.001 * AP);
            sw.WriteLine("$=\\frac{{{0,6:F3}^2\\times{1,5:F2} }}{{{2,12:F1} }}+\\frac{{{3,5:F2} }}{{{4,12:F0}\\times10^3\\times{5,9:F6} }}+\\frac{{{6,5:F2} }}{{{7,12:F0}\\times10^3\\times{8,9:F6} }}$\\\\[9pt]",
                        H1 * 0.001, L2 * 0.001, ECI0,
                        L2 * 0.001, EC, A0,
                        L2 * 0.001, EP, AP / 1000000.0);
            sw.WriteLine("$=({0,9:F4}+{1,9:F4}+{2,9:F4})\\times10^{{-6}}={3,9:F4}\\times10^{{-6}}m/kN$\\\\[9pt]",
                        0.001 * H1 * H1 * L2 / ECI0, L2 / (EC * A0), L2 * 1000.0 / (EP * 0.001 * AP), deltap1);

            // The shape is the same as the concentrated-load case, with only omega2 differing. The
            // sign follows −Δ1p/δ11.
            deltnq = -deltp / (deltap1 * 1e-6);
            sw.WriteLine("$\\Delta N_q=\\frac{{-\\Delta_{{1p}}}}{{\\delta_{{11}}}}=\\frac{{-({0,7:F3}\\times10^{{-3}})}}{{{1,12:F6}\\times10^{{-6}}}}={2,9:F4}kN$\\\\[9pt]",
                        deltp * 1000, deltap1, deltnq);

            DELTNQ = deltnq;

            sw.Close();
        }
        /// <summary>
        /// 后加均布荷载引起的转换力增量
        /// </summary>
        /// <param name="LH0">梁的计算长度</param>
        /// <param name="ALF">转角</param>
        /// <param name="A0">换算截面积</param>
        /// <param name="AP">一项预应力筋的面积</param>
        /// <param name="EC">混泥土弹性模量</param>
        /// <param name="ECI0">换算截面惯性模量</param>
        /// <param name="EP">预应力筋的弹性模量</param>
        /// <param name="H1">预应力筋重心到梁中心的距离</param>
        /// <param name="XMQ">均布荷载</param>
        /// <param name="PLD">集中荷载</param>
        /// <param name="DELTNQ">转换力增量</param>
        public static void DELTAQ1(int LH0, double ALF, double A0, double AP, double EC, double ECI0, double EP, double H1,
                   double XMQ, double PLD, out double DELTNQ)
        {
            double omega2, deltp, deltap1, deltnq;
            FileStream fs = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));
            sw.WriteLine("后加均布荷载引起的自由项（弯矩图）面积\\\\[5pt]");
            // Uses 5ql³/96 over the full span. For example, XMQ=10 and LH0=20000 give 5×10×8000/96
            // ≈ 4166.67.
            omega2 = 5.0 * XMQ * Math.Pow((LH0 / 1000.0), 3) / 96;
            sw.WriteLine("$\\omega_2=5\\Delta ql^3/96=5\\times{0,7:F2}\\times{1,9:F2}^3/96={2,9:F2}kN\\bullet m^2$\\\\[5pt]",
                        XMQ, (LH0 / 1000.0), omega2);
            // As in DELTAP1, ALF is in radians and scales the free term by cos α.
            deltp = -omega2 * (H1 / 1000) * Math.Cos(ALF) / ECI0;
            sw.WriteLine("自由项\\ $\\Delta_{{1p}}=\\frac{{-\\omega_2e_p}}{{E_cI_0}}cos\\alpha=\\frac{{-{0,9:F2}\\times{1,6:F3} }}{{{2,12:F1} }}cos({3,6:F3})={4,17:F4}\\times10^{{-3}}m$\\\\[9pt]",
                       omega2, (H1 / 1000), ECI0, ALF, (deltp * 1000));
            // The flexibility below uses the full span with cos² scaling, the same as DELTAP1.
            sw.WriteLine("预应力筋为跨中单支点，主变位系数为：\\\\[5pt]");
            sw.WriteLine("$\\delta_{11}=\\frac{e^2_plcos^2\\alpha}{E_cI_0}+\\frac{lcos^2\\alpha}{E_cA_0}+\\frac{lcos^2\\alpha}{E_pA_p}$\\\\[9pt]");
            deltap1 = (0.001 * H1 * H1 * LH0 / ECI0 + LH0 / (EC * A0) + LH0 * 1000.0 / (EP * 0.001 * AP)) * Math.Cos(ALF) * Math.Cos(ALF);
            sw.WriteLine("$=\\frac{{{0,6:F3}^2\\times{1,5:F2}cos^2({2,6:F3})}}{{{3,12:F1} }}+\\frac{{{4,5:F2}cos^2({5,6:F3})}}{{{6,12:F0}\\times10^3\\times{7,9:F6} }}+\\frac{{{8,5:F2}cos^2({9,6:F3})}}{{{10,12:F0}\\times10^3\\times{11,9:F6} }}$\\\\[9pt]",
                        H1 / 1000, (LH0 / 1000.0), ALF, ECI0,
                        (LH0 / 1000.0), ALF, EC, A0,
                        (LH0 / 1000.0), ALF, EP, (AP / (1000000.0)));

            sw.WriteLine("$=({0,9:F4}+{1,9:F4}+{2,9:F4})\\times10^{{-6}}={3,9:F4}\\times10^{{-6}}m/kN$\\\\[9pt]",
                        0.001 * H1 * H1 * LH0 * Math.Cos(ALF) * Math.Cos(ALF) / ECI0, LH0 * Math.Cos(ALF) * Math.Cos(ALF) / (EC * A0),
                        LH0 * 1000.0 * Math.Cos(ALF) * Math.Cos(ALF) / (EP * (0.001 * AP)), deltap1);
            // The 0.000001 factor undoes the 10^-6 scaling of deltap1, so the force comes out in
            // kN.
            deltnq = -deltp / (deltap1 * 0.000001);
            sw.WriteLine("$\\Delta N_q=\\frac{{-\\Delta_{{1p}}}}{{\\delta_{{11}}}}=\\frac{{-({0,7:F3}\\times10^{{-3}})}}{{{1,12:F6}\\times10^{{-6}}}}={2,9:F4}kN$\\\\[9pt]",
                         deltp * 1000, deltap1, deltnq);

            DELTNQ = deltnq;

            sw.Close();
        }
        /// <summary>
        /// 钢筋类型
        /// </summary>
        /// <param name="ISS">类型</param>
        /// <param name="EP">弹性模量</param>
        /// <param name="FPY">预应力钢筋强度设计值</param>
        public static void WRTPCSTEEL(int ISS, out double EP, out double FPY)
        {
            // Like WRTPCSTL, this method truncates text8.tex and appends to temp9.tex. It differs
            // in three ways: it returns a different FPY table, it has no flag gating the LaTeX
            // line, and it does not return FPTK.
            FileStream f6 = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
            StreamWriter sw6 = new StreamWriter(f6);
            FileStream fs = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));
            EP = 0;
            FPY = 0;
            // The codes follow the same convention as in WRTPCSTL, with 1577 and 1866 used for
            // strands. Three threaded-bar grades are added at the end. An unmatched code leaves EP
            // and FPY at zero.
            if (ISS == 400)
            {
                FPY = 360;
                EP = 200000;
                // The LaTeX line is written on every matching call. No KWRITE9 check is made here.
                sw.WriteLine("HRB钢筋400MPa,\\ 设计值$f_{{py}}={0,5:F0}MPa$\\\\", FPY);
                sw6.WriteLine(" HRB钢筋400MPa, 设计值Fpy={0,5:F0}MPa", FPY);
            }
            else if (ISS == 500)
            {
                FPY = 435;
                EP = 200000;
                sw.WriteLine("HRB钢筋500MPa,\\ 设计值$f_{{py}}={0,5:F0}MPa$\\\\", FPY);
                sw6.WriteLine(" HRB钢筋500MPa, 设计值Fpy={0,5:F0}MPa", FPY);
            }
            else if (ISS == 1470)
            {
                FPY = 1040;
                EP = 205000;
                sw.WriteLine("消除应力钢丝1470MPa,\\ 设计值$f_{{py}}={0,5:F0}MPa$\\\\", FPY);
                sw6.WriteLine(" 消除应力钢丝1470MPa, 设计值Fpy={0,5:F0}MPa", FPY);
            }
            else if (ISS == 1570)
            {
                FPY = 1110;
                EP = 205000;
                sw.WriteLine("消除应力钢丝1570MPa,\\ 设计值$f_{{py}}={0,5:F0}MPa$\\\\", FPY);
                sw6.WriteLine(" 消除应力钢丝1570MPa, 设计值Fpy={0,5:F0}MPa", FPY);
            }
            else if (ISS == 1860)
            {
                FPY = 1320;
                EP = 205000;
                sw.WriteLine("消除应力钢丝1860MPa,\\ 设计值$f_{{py}}={0,5:F0}MPa$\\\\", FPY);
                sw6.WriteLine(" 消除应力钢丝1860MPa, 设计值Fpy={0,5:F0}MPa", FPY);
            }
            else if (ISS == 1577)
            {
                FPY = 1110;
                EP = 195000;
                sw.WriteLine("钢绞线1570MPa,\\ 设计值$f_{{py}}={0,5:F0}MPa$\\\\", FPY);
                sw6.WriteLine(" 钢绞线1570MPa, 设计值Fpy={0,5:F0}MPa", FPY);
            }
            else if (ISS == 1720)
            {
                FPY = 1220;
                EP = 195000;
                sw.WriteLine("钢绞线1720MPa,\\ 设计值$f_{{py}}={0,5:F0}MPa$\\\\", FPY);
                sw6.WriteLine(" 钢绞线1720MPa, 设计值Fpy={0,5:F0}MPa", FPY);
            }
            else if (ISS == 1866)
            {
                FPY = 1320;
                EP = 195000;
                sw.WriteLine("钢绞线1860MPa,\\ 设计值$f_{{py}}={0,5:F0}MPa$\\\\", FPY);
                sw6.WriteLine(" 钢绞线1860MPa, 设计值Fpy={0,5:F0}MPa", FPY);
            }
            else if (ISS == 1960)
            {
                FPY = 1390;
                EP = 195000;
                sw.WriteLine("钢绞线1960MPa,\\ 设计值$f_{{py}}={0,5:F0}MPa$\\\\", FPY);
                sw6.WriteLine(" 钢绞线1960MPa, 设计值Fpy={0,5:F0}MPa", FPY);
            }
            else if (ISS == 980)
            {
                // Threaded bars use EP=200000. Their FPY values are 650, 770 and 900 for the codes
                // 980, 1080 and 1230.
                FPY = 650;
                EP = 200000;
                sw.WriteLine("预应力螺纹钢筋980MPa,\\ 设计值$f_{{py}}={0,5:F0}MPa$\\\\", FPY);
                sw6.WriteLine(" 预应力螺纹钢筋980MPa, 设计值Fpy={0,5:F0}MPa", FPY);
            }
            else if (ISS == 1080)
            {
                FPY = 770;
                EP = 200000;
                sw.WriteLine("预应力螺纹钢筋1080MPa,\\ 设计值$f_{{py}}={0,5:F0}MPa$\\\\", FPY);
                sw6.WriteLine(" 预应力螺纹钢筋1080MPa, 设计值Fpy={0,5:F0}MPa", FPY);
            }
            else if (ISS == 1230)
            {
                FPY = 900;
                EP = 200000;
                sw.WriteLine("预应力螺纹钢筋1230MPa,\\ 设计值$f_{{py}}={0,5:F0}MPa$\\\\", FPY);
                sw6.WriteLine(" 预应力螺纹钢筋1230MPa, 设计值Fpy={0,5:F0}MPa", FPY);
            }
            // Both writers are closed here so that their buffered lines are flushed before another
            // method reopens temp9.tex.
            sw.Close();
            sw6.Close();
        }
    }
}

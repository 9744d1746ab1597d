/*
 * Checks the moment capacity Mu of a rectangular reinforced-concrete column under a known axial
 * force N, and writes the working both as a LaTeX report and as a short plain-text trace. RCMENM
 * takes ξb from CKMAXSS and compares the seismically scaled force with the balanced force Nb to
 * classify the section as small or large eccentric. It then solves for the compression depth x,
 * back-calculates the eccentricity and subtracts the second-order term returned by GTETADT. RCMENM
 * and GTETADT both append to temp9.tex through their own streams, so RCMENM closes its writer
 * before each GTETADT call and reopens it afterwards. The summary text is left in
 * StaticParameter.TXT. CKMAXS computes ξb separately, from concrete grade and steel strength.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace RalreLor
{
    internal class Scsennm
    {
        // **** 鉴定计算单偏压柱复核弯矩(已知N求Mu)承载力
        public static void RCMENM(string NMGJ, int IA, int IB, int IH, int ICS, int ISS, int KDZ, int LABC,
                                   double AS, double ASB, double ZL, int LH0, double XM1DM2)
        {
            // Lengths are in mm and stresses in N/mm². ZL is N in kN and is multiplied by 1000
            // wherever newtons are needed. Despite its name, ES holds ξb from CKMAXSS, not the
            // steel modulus. MU holds γRa and stays 1 unless KDZ is 1. ZN, ZW, ZD and ETADT start
            // at zero because only some branches assign them before they are read.
            double A, C, CC, ES, ETADT = 0D, FC, FCM, GS, H, H0, I, MU, NB, S, X;
            double XD, ZN = 0D, ZW = 0D, ZZ, ZZZ, ZD = 0D, ZU0d;
            // Set only when x exceeds ξb·h0 in the large-eccentric branch. It then skips GTETADT
            // and the whole moment calculation, leaving TXT as the over-reinforced message.
            bool OVERREINF = false;

            A = IA;
            CC = ICS;
            FC = Bmmu0AB.GETFCA(CC);
            FCM = Bmmu0AB.GETFCMA(CC);
            GS = ISS;
            // ξb depends on the steel strength alone; e.g. fy=300 gives 0.8/(1+300/660)≈0.550.
            ES = CKMAXSS(GS);
            C = IB;
            H = IH;
            // Effective depth h0. The same a serves for both faces, so a's in the printed formulas
            // is also IA.
            H0 = H - IA;

            // FileMode.Create truncates text8.tex on every call, while temp9.tex is appended to,
            // so the plain-text trace holds only the latest check.
            FileStream fs8 = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
            //创建写入文件
            StreamWriter sw8 = new StreamWriter(fs8);

            sw8.WriteLine(" b={0,6:F0}; h={1,6:F0}; a={2,3}mm; C{3,2}; Fy={4,4:F0}MPa; As={5,7:F1}; A's={6,7:F1}mm^2",
                C, H, IA, ICS, GS, AS, ASB);

            // Accidental eccentricity ea = max(h/30, 20 mm); e.g. h=450 gives 15, which is raised
            // to 20, and h=900 gives 30.
            X = H / 30D;
            if (X < 20D)
                X = 20D;

            // Radius of gyration of a rectangle, h/√12 ≈ 0.289h. It is used only for the
            // slenderness ratio l0/i printed below.
            I = 0.289 * H;

            // Axial compression ratio N/(fc·b·h), with N converted to newtons. It only selects γRa
            // in the seismic branch.
            ZU0d = (ZL * 1000) / (FC * C * H);

            string TXT;
            TXT = "鉴定计算单偏压柱复核弯矩(已知N求Mu)承载力";
            Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 1203, NMGJ, TXT);

            // **** 构件图形绘制
            Swritex.TEXFIG0101(1203, 8, IB, IH, 0, 0, 1, 1D);

            // Opened for append with GB2312 so the Chinese report text can be written. This writer
            // must be closed before GTETADT opens the same file for writing, because a second
            // write stream cannot open it while this one holds it.
            FileStream fs = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            //创建写入文件
            StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));

            sw.WriteLine("四、输入信息\\\\");
            sw.WriteLine("1、原构件信息\\\\");
            sw.WriteLine("\\begin{tabbing}");
            sw.WriteLine("\\hspace{{4em}}\\=\\ 截面宽度：\\ $b={0,4}mm$\\\\", IB);
            sw.WriteLine("\\>截面高度：  \\ $h={0,4}mm$\\\\", IH);
            sw.WriteLine("\\>柱纵筋合力点至砼近边距离\\ $a={0,3}mm$\\\\", IA);
            sw.WriteLine("\\>柱受拉侧或受压力较小侧纵筋截面积$As ={0,9:F1}mm^2$\\\\", AS);
            sw.WriteLine("\\>柱受压力较大侧纵筋截面积$A's ={0,9:F1}mm^2$\\\\", ASB);
            sw.WriteLine("\\>柱计算长度$l_0={0,7}mm$\\\\", LH0);
            sw.WriteLine("\\>混凝土强度等级：\\ C{0,2}\\\\", ICS);
            sw.WriteLine("\\>纵筋强度设计值：\\ $f_{{y}}={0,4}N/mm^2$\\\\", ISS);
            sw.WriteLine("\\end{tabbing}");
            sw.WriteLine("2、荷载和地震设防信息\\\\");
            sw.WriteLine("\\begin{tabbing}");
            // γRa defaults to 1 so the non-seismic case can reuse the same products. For seismic
            // design it is 0.75 below a compression ratio of 0.15 and 0.8 otherwise. Class A
            // buildings (LABC 1) take 85% of that: 0.75×0.85=0.6375 and 0.8×0.85=0.68. A KDZ other
            // than 0 or 1 prints no design line and keeps 1.
            MU = 1D;
            sw.WriteLine("\\hspace{{4em}}\\=\\ 轴向压力：\\ $N={0,12:F2}kN$\\\\", ZL);
            if ((KDZ == 0))
                sw.WriteLine("\\>非抗震设计\\\\");
            else if ((KDZ == 1))
            {
                if ((ZU0d < 0.15))
                {
                    MU = 0.75;
                    if ((LABC == 1))
                        MU = 0.6375;
                }
                else
                {
                    MU = 0.8;
                    if ((LABC == 1))
                        MU = 0.68;
                }

                if ((LABC == 1))
                    sw.WriteLine("\\>抗震设计: A类建筑,\\ $\\gamma_{{Ra}}={0,6:F4}$\\\\", MU);
                else
                    sw.WriteLine("\\>抗震设计: B类建筑,\\ $\\gamma_{{Ra}}={0,6:F4}$\\\\", MU);
            }

            sw.WriteLine("\\end{tabbing}");
            sw.WriteLine("五、计算系数\\\\[9pt]");
            sw.WriteLine("\\hspace{{2em}}1、原纵筋抗拉强度$f_{{y}}={0,5:F0}N/mm^2$\\\\", GS);
            sw.WriteLine("\\hspace{{2em}}2、混凝土弯曲抗压强度$f_{{cm}}={0,4:F1}N/mm^2$\\\\", FCM);
            sw.WriteLine("六、计算\\\\[9pt]");
            sw.WriteLine("$h_0=h-a_s={0,5}-{1,3}={2,5}mm$\\\\[9pt]", IH, IA, IH - IA);
            sw.WriteLine("$e_a=max\\{{\\frac{{h}}{{30}},\\ 20\\}}=max\\{{\\frac{{{0,4}}}{{30}},\\ 20\\}}={1,7:F1}mm$\\\\[9pt]", IH, X);

            // These branches only choose the report wording about member second-order effects;
            // ETADT is computed and subtracted later whatever this test gives. The limit is
            // 34−12·M1/M2, so a ratio of 0.5 gives 28.
            if ((XM1DM2 > 0.9))
            {
                sw.WriteLine("$M_1/M_2>0.9$,\\ 考虑自身挠曲二阶效应\\\\[9pt]");
            }
            else
            {
                sw.WriteLine("$M_1/M_2 \\leq 0.9$\\\\[9pt]");
                if ((LH0 / I <= 34 - 12 * XM1DM2))
                {
                    sw.WriteLine("且$\\frac{{l_c}}{{i}}=\\frac{{{0,7}}}{{{1,7:F2} }}={2,6:F2}\\leq 34-12(M_1/M_2)={3,6:F2}$不考虑自身挠曲二阶效应\\\\[9pt]",
                    LH0, I, (double) LH0 / I, 34 - 12 * XM1DM2);
                }
                else
                {
                    sw.WriteLine("但$\\frac{{l_c}}{{i}}=\\frac{{{0,7}}}{{{1,7:F2} }}={2,6:F2}>34-12(M_1/M_2)={3,6:F2}$须考虑自身挠曲二阶效应\\\\[9pt]",
                    LH0, I, (double) LH0 / I, 34 - 12 * XM1DM2);
                }
            }

            sw8.WriteLine(" Lc={0,7}mm; N={1,8:F2} kN; ea={2,8:F2} mm",
            LH0, ZL, X);

            // Nb = fcm·b·h0·ξb + fy(A's−As), in newtons, is computed after these headings. The
            // section is small-eccentric when γRa·N exceeds Nb and large-eccentric otherwise; the
            // report divides by 1000 to show kN.
            sw.WriteLine("①判断大小偏压\\\\[9pt]");
            // WriteLine with no format arguments writes braces literally, so plain LaTeX lines use
            // single braces, while lines with arguments must double them as {{ }}.
            sw.WriteLine("$N_b=f_{cm}bh_0\\xi_b+f_y(A'_s-A_s)$\\\\[9pt]");

            // **** 判断截面大小偏压
            NB = FCM * C * H0 * ES + GS * (ASB - AS);
            sw.WriteLine("\\indent$={0,4:F1}\\times{1,4}\\times{2,4}\\times{3,5:F3}+{4,4:F0}\\times({5,7:F1}-{6,7:F1})={7,12:F2}kN$\\\\[9pt]",
                                       FCM, IB, IH - IA, ES, GS, ASB, AS, NB / 1000D);

            sw8.WriteLine(" Nb=Fcm×b×h0×ξb+Fy×(A's-As)=");
            sw8.WriteLine(" ={0,4:F1}×{1,4}×{2,4}×{3,5:F3}+{4,4:F0}×({5,7:F1}-{6,7:F1})={7,12:F2}kN",
                                       FCM, IB, IH - IA, ES, GS, ASB, AS, NB / 1000D);

            // The same comparison is repeated further down, where the shared tail finishes the
            // eccentricity and labels the result.
            if ((1000 * ZL * MU > NB))
            {
                if ((KDZ == 0))
                    sw.WriteLine("$N>N_b$,\\ 是小偏心受压。\\\\[9pt]");
                else
                    sw.WriteLine("$\\gamma_{Ra}N>N_b$,\\ 是小偏心受压。\\\\[9pt]");

                sw.WriteLine("②计算截面受压区高度\\\\[9pt]");

                if ((KDZ == 0))
                    sw.WriteLine("$x=(\\frac{N-f'_yA'_s-\\frac{0.8}{\\xi_b-0.8}f_yA_s}");
                else
                    sw.WriteLine("$x=(\\frac{\\gamma_{Ra}N-f'_yA'_s-\\frac{0.8}{\\xi_b-0.8}f_yA_s}");

                sw.WriteLine("{f_{cm}bh_0-\\frac{1}{\\xi_b-0.8}f_yA_s})h_0$\\\\[9pt]");

                // x solves N = fcm·b·x + fy·A's − σs·As, where the far-side steel stress σs =
                // fy(x/h0−0.8)/(ξb−0.8) varies linearly with x. Since ξb−0.8 is negative, σs is
                // tensile while x/h0 < 0.8. The seismic branch differs only by the γRa factor, and
                // because MU is 1 when KDZ is 0 both give the same x; the split only changes the
                // printed formula.
                if ((KDZ == 0))
                {
                    // **** 计算受压区高度
                    XD = H0 * (1000 * ZL - GS * ASB - 0.8 * GS * AS / (ES - 0.8)) / (FCM * C * H0 - GS * AS / (ES - 0.8));
                    sw.WriteLine("\\indent$=(\\frac{{{0,12:F1}-{1,4:F0}\\times{2,7:F1}-\\frac{{0.8}}{{{3,5:F3}-0.8}}\\times{4,4:F0}\\times{5,7:F1} }}{{{6,4:F1}\\times{7,4}\\times{8,4}-\\frac{{1}}{{{9,5:F3}-0.8}}\\times{10,4:F0}\\times{11,7:F1} }})\\times{12,4}={13,7:F1}$mm\\\\[9pt]",
                                               1000 * ZL, GS, ASB, ES, GS, AS, FCM, IB, IH - IA, ES, GS, AS, IH - IA, XD);
                }
                else
                {
                    // **** 计算受压区高度
                    XD = H0 * (1000 * ZL * MU - GS * ASB - 0.8 * GS * AS / (ES - 0.8)) / (FCM * C * H0 - GS * AS / (ES - 0.8));
                    sw.WriteLine("\\indent$=(\\frac{{{0,6:F4}\\times{1,12:F1}-{2,4:F0}\\times{3,7:F1}-\\frac{{0.8}}{{{4,5:F3}-0.8}}\\times{5,4:F0}\\times{6,7:F1} }}{{{7,4:F1}\\times{8,4}\\times{9,4}-\\frac{{1}}{{{10,5:F3}-0.8}}\\times{11,4:F0}\\times{12,7:F1} }})\\times{13,4}={14,7:F1}$mm\\\\[9pt]",
                                               MU, 1000 * ZL, GS, ASB, ES, GS, AS, FCM, IB, IH - IA, ES, GS, AS, IH - IA, XD);
                }

                sw.WriteLine("③计算偏心距$e_0$\\\\[9pt]");
                if ((KDZ == 0))
                    sw.WriteLine("$e=\\frac{f_{cm}bx(h_0-0.5x)+f'_yA'_s(h_0-a'_s)}{N}$\\\\[9pt]");
                else
                    sw.WriteLine("$e=\\frac{f_{cm}bx(h_0-0.5x)+f'_yA'_s(h_0-a'_s)}{\\gamma_{Ra}N}$\\\\[9pt]");

                // e is the force's lever arm about the As steel, taken from moment equilibrium of
                // the concrete block and A's. ηei = e − h/2 + a moves it to the section centre;
                // e.g. e=500, h=600, a=40 gives ηei=240 mm.
                if ((KDZ == 0))
                {
                    ZW = FCM * C * XD * (H0 - 0.5 * XD) + GS * ASB * (H0 - IA);
                    ZZ = 1000 * ZL;
                    ZN = ZW / ZZ;
                    // **** 计算偏心距
                    sw.WriteLine(
                        "\\indent$=\\frac{{{0,4:F1}\\times{1,4}\\times{2,7:F1}\\times({3,4}-0.5\\times{4,7:F1})+{5,4:F0}\\times{6,7:F1}\\times({7,4}-{8,3})}}{{{9,9:F0} }}$\\\\[9pt]",
                        FCM, IB, XD, IH - IA, XD, GS, ASB, IH - IA, IA, 1000 * ZL);
                    sw.WriteLine("\\indent$={0,10:F1}mm$\\\\[9pt]", ZN);
                    ZD = ZN - 0.5 * IH + IA;
                    sw.WriteLine("$\\eta e_i=e-h/2+a_s={0,7:F1}-{1,4}/2+{2,3}={3,7:F1}mm$\\\\[9pt]", ZN, IH, IA,
                        ZD);
                }
                else
                {
                    ZW = FCM * C * XD * (H0 - 0.5 * XD) + GS * ASB * (H0 - IA);
                    ZZ = 1000 * ZL * MU;
                    ZN = ZW / ZZ;
                    // **** 计算偏心距
                    sw.WriteLine(
                        "\\indent$=\\frac{{{0,4:F1}\\times{1,4}\\times{2,7:F1}\\times({3,4}-0.5\\times{4,7:F1})+{5,4:F0}\\times{6,7:F1}\\times({7,4}-{8,3})}}{{{9,6:F4}\\times{10,9:F0} }}$\\\\[9pt]",
                        FCM, IB, XD, IH - IA, XD, GS, ASB, IH - IA, IA, MU, 1000 * ZL);
                    sw.WriteLine("\\indent$={0,10:F1}mm$\\\\[9pt]", ZN);

                    ZD = ZN - 0.5 * IH + IA;
                    sw.WriteLine("$\\eta e_i=e-h/2+a_s={0,7:F1}-{1,4}/2+{2,3}={3,7:F1}mm$\\\\[9pt]", ZN, IH, IA,
                        ZD);
                }

                // Closed so GTETADT can write its ζ1 and ζ2 lines to temp9.tex, then reopened in
                // append mode so writing resumes after them.
                sw.Close();
                // **** 计算ETADT
                GTETADT(IA, IB, IH, LH0, FC, ZL, out ETADT);
                fs = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
                //创建写入文件
                sw = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));

                // GTETADT returns ETADT such that η·ei = ei + ETADT, so subtracting it recovers
                // the first-order ei; e.g. ηei=240 and ETADT=58 give ei=182 mm.
                ZW = ZD - ETADT;
                sw.WriteLine("$e_i=\\eta e_i-{0,7:F1}={1,7:F1}mm$\\\\[9pt]", ETADT, ZW);
                // A negative ei means the back-calculated moment acts the other way, so its
                // magnitude is used. If that magnitude does not exceed ea, e0 is set to zero and
                // axial design is suggested.
                if ((ZW >= 0))
                {
                    ZN = ZW - X;
                    sw.WriteLine("$e_0=e_i-e_a={0,7:F1}-{1,7:F1}={2,7:F1}mm$\\\\[9pt]", ZW, X, ZN);
                }
                else
                {
                    ZW = Math.Abs(ZW);
                    sw.WriteLine("反向弯曲,\\ 取$e_i={0,7:F1}mm$\\\\[9pt]", ZW);
                    if ((X <= ZW))
                    {
                        ZN = ZW - X;
                        sw.WriteLine("偏心距再减去$e_a={0,6:F1}mm$\\\\[9pt]", X);
                    }
                    else
                    {
                        ZN = 0;
                        sw.WriteLine("偏心距再减去$e_a={0,6:F1}mm$,\\ 建议按轴压计算\\\\[9pt]", X);
                    }
                }
            }
            else
            {
                if ((KDZ == 0))
                    sw.WriteLine("$N\\leq N_b$,\\ 是大偏心受压。\\\\[9pt]");
                else
                    sw.WriteLine("$\\gamma_{Ra}N\\leq N_b$,\\ 是大偏心受压。\\\\[9pt]");

                sw.WriteLine("②计算截面受压区高度\\\\[9pt]");
                // The large-eccentric depth comes from force equilibrium with both steels at fy: x
                // = (γRa·N + fy(As−A's))/(fcm·b). One formula serves both KDZ cases, since MU is 1
                // when KDZ is 0.
                XD = (1000 * ZL * MU + GS * (AS - ASB)) / (FCM * C);
                if ((KDZ == 0))
                {
                    sw8.WriteLine(" x=(N-F'y×A's+Fy×As)/(Fcm×b)");
                    // The fraction is split over two writes. This line opens \frac{ and the next
                    // one supplies numerator and denominator, where braces are doubled because it
                    // has format arguments.
                    sw.WriteLine("$x=\\frac{N-f'_yA'_s+f_yA_s}{f_{cm}b}=\\frac{");
                    sw.WriteLine("{0,12:F0}+{1,4:F0}\\times({2,7:F1}-{3,7:F1})}}{{{4,4:F1}\\times{5,4}}}={6,6:F1}mm$\\\\[9pt]",
                        1000 * ZL, GS, AS, ASB, FCM, IB, XD);
                }
                else
                {
                    sw8.WriteLine(" x=(γRE×N-F'y×A's+Fy×As)/(Fcm×b)");
                    sw8.WriteLine("{0,12:F0}+{1,4:F0}×({2,7:F1}-{3,7:F1})/({4,4:F1}×{5,4})={6,6:F1}mm",
                        1000 * ZL * MU, GS, AS, ASB, FCM, IB, XD);
                    sw.WriteLine("$x=\\frac{\\gamma_{Ra}N-f'_yA'_s+f_yA_s}{f_{cm}b}=\\frac{");
                    sw.WriteLine("{0,12:F0}+{1,4:F0}\\times({2,7:F1}-{3,7:F1})}}{{{4,4:F1}\\times{5,4}}}={6,6:F1}mm$\\\\[9pt]",
                        1000 * ZL * MU, GS, AS, ASB, FCM, IB, XD);
                }

                // x must stay within ξb·h0 for the large-eccentric formulas; beyond that the
                // section is flagged over-reinforced. Within it, x>2a' keeps the form with moments
                // about As, while x≤2a' takes moments about A's instead.
                if ((XD <= ES * H0))
                {
                    sw.WriteLine("$x\\leq \\xi_bh_0={0,5:F3}\\times{1,4}={2,6:F1}mm$,\\ 且",
                        ES, IH - IA, (ES * (IH - IA)));
                    if ((XD > (2 * A)))
                    {
                        sw.WriteLine("$x>2a'_s={0,4:F0}mm$\\\\[9pt]", (2 * A));
                        sw.WriteLine("③计算偏心距$e_0$\\\\[9pt]");
                        sw.WriteLine("$e=\\frac{f_{cm}bx(h_0-0.5x)+f'_yA'_s(h_0-a'_s)}");
                        if ((KDZ == 0))
                        {
                            sw8.WriteLine(" e=[Fcm×b×x(h0-0.5x)+F'y×A's(h0-a's)]/N");
                            sw.WriteLine("{N}$\\\\[9pt]");
                        }
                        else
                        {
                            sw8.WriteLine(" e=[Fcm×b×x(h0-0.5x)+F'y×A's(h0-a's)]/(γRa×N)");
                            sw.WriteLine("{\\gamma_{Ra}N}$\\\\[9pt]");
                        }

                        ZW = FCM * C * XD * (H0 - 0.5 * XD) + GS * ASB * (H0 - IA);
                        ZZ = 1000 * ZL * MU;
                        ZN = ZW / ZZ;
                        // **** 计算偏心距
                        sw.WriteLine(
                            "\\indent$=\\frac{{{0,4:F1}\\times{1,4}\\times{2,6:F1}\\times({3,4}-0.5\\times{4,6:F1})+{5,4:F0}\\times{6,7:F1}\\times({7,4}-{8,3})}}{{{9,9:F0} }}$\\\\[9pt]",
                            FCM, IB, XD, IH - IA, XD, GS, ASB, IH - IA, IA, 1000 * ZL * MU);
                        sw.WriteLine("\\indent$={0,10:F1}mm$\\\\[9pt]", ZN);
                        ZD = ZN - 0.5 * IH + IA;
                        sw.WriteLine("$\\eta e_i=e-h/2+a_s={0,7:F1}-{1,4}/2+{2,3}={3,7:F1}mm$\\\\[9pt]", ZN, IH, IA,
                            ZD);
                    }
                    else
                    {
                        sw.WriteLine("$x\\leq 2a'_s={0,4:F0}mm$\\\\[9pt]", (2 * A));
                        sw.WriteLine("③计算偏心距$e'$\\\\[9pt]");
                        // With x≤2a', e' = fy·As(h0−a')/(γRa·N) is measured from A's, and ηei = e'
                        // + h/2 − a moves it to the centre. E.g. fy=300, As=1000, h0−a'=520 and
                        // γRa·N=500000 give e'=312 mm.
                        S = GS * AS * (H0 - IA) / (1000 * ZL * MU);
                        if ((KDZ == 0))
                        {
                            sw.WriteLine("$e'=\\frac{f_yA_s(h_0-a'_s)}{N}=\\frac{");
                        }
                        else
                        {
                            sw.WriteLine("$e'=\\frac{f_yA_s(h_0-a'_s)}{\\gamma_{Ra}N}=\\frac{");
                        }

                        sw.WriteLine("{0,4:F0}\\times{1,7:F1}\\times({2,4}-{3,3})}}{{{4,9:F0} }}={5,10:F1}mm$\\\\[9pt]",
                            GS, AS, IH - IA, IA, 1000 * ZL * MU, S);

                        ZD = S + 0.5 * IH - A;
                        sw.WriteLine("$\\eta e_i=e'+h/2-a_s={0,10:F1}+{1,4}/2-{2,3}={3,10:F1}mm$\\\\[9pt]", S, IH, IA,
                            ZD);
                    }
                }
                else if (XD > ES * (IH - IA))
                {
                    // Reached only when x > ξb·h0, the exact complement of the test above, since
                    // H0 equals IH−IA.
                    sw8.WriteLine(" 超筋梁");
                    TXT = string.Format("超筋梁");
                    OVERREINF = true;
                }

                // Over-reinforced sections skip GTETADT here and the moment calculation below.
                if (!OVERREINF)
                {
                    sw.Close();
                    GTETADT(IA, IB, IH, LH0, FC, ZL, out ETADT);
                    fs = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
                    //创建写入文件
                    sw = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));
                }
            }

            if (!OVERREINF)
            {
                // Only the large-eccentric branch still needs ei and e0 here; the small-eccentric
                // branch computed them right after its own GTETADT call.
                if ((1000 * ZL * MU <= NB))
                {
                    ZW = ZD - ETADT;
                    sw8.WriteLine(" ei=η×ei-{0,7:F1}={1,7:F1}mm", ETADT, ZW);
                    sw.WriteLine("$e_i=\\eta e_i-{0,7:F1}={1,7:F1}mm$\\\\[9pt]", ETADT, ZW);
                    ZN = ZW - X;
                    sw.WriteLine("$e_0=e_i-e_a={0,7:F1}-{1,6:F1}={2,7:F1}mm$\\\\[9pt]", ZW, X, ZN);
                    sw8.WriteLine(" e0=ei-ea={0,7:F1}-{1,6:F1}={2,7:F1}mm", ZW, X, ZN);
                }

                // A negative e0 from either branch, meaning ei is below ea, falls back to e0 = ei.
                if ((ZN < 0))
                {
                    ZN = ZW;
                    sw.WriteLine("取$e_0=e_i={0,7:F1}mm$\\\\[9pt]", ZW);
                    sw8.WriteLine(" 取e0=ei={0,7:F1}mm", ZW);
                }

                sw.WriteLine("④计算弯矩\\\\[9pt]");

                // The moment is in N·mm and uses the unscaled force, N·e0. Dividing by 10^6 gives
                // kN·m, e.g. 1000 kN × 150 mm = 1.5×10^8 N·mm = 150 kN·m.
                ZZZ = 1000 * ZL * ZN;
                sw.WriteLine("$M=Ne_0={0,9:F0}\\times{1,9:F1}={2,15:F0}={3,12:F2}kN\\bullet m$\\\\[9pt]", 1000 * ZL, ZN,
                                 ZZZ, ZZZ / 1000000);

                sw8.WriteLine(" M=N×e0={0,9:F0}×{1,9:F1}={2,15:F0}={3,12:F2}kN·m", 1000 * ZL, ZN,
                                 ZZZ, ZZZ / 1000000);

                // In the small-eccentric case, ZW holds ei (made positive when the bending is
                // reversed). Mu is reported only when ea < ei; otherwise the text reports zero and
                // suggests axial design.
                if ((1000 * ZL * MU > NB))
                {
                    if ((X < ZW))
                    {
                        TXT = string.Format("小偏心受压Mu={0,8:F2}kN·m", ZZZ / 1000000);
                    }
                    else
                    {
                        TXT = string.Format("小偏心受压,Mu=0 kN·m, 建议按轴压计算");
                    }
                }
                else
                {
                    TXT = string.Format("大偏心受压Mu={0,8:F2}kN·m", ZZZ / 1000000);
                }
            }

            // The summary line, either the capacity or the over-reinforced message, is handed on
            // through a static field rather than a return value.
            StaticParameter.TXT = TXT;

            // Written on every path, including the over-reinforced one, before both writers are
            // closed.
            sw.WriteLine("\\end{document}");
            sw.Close();
            sw8.Close();
        }


        // **** 获取极限相对受压区高度
        public static double CKMAXSS(double FY)
        {
            double X0d;
            double ES, XB;
            // ξb = 0.8/(1 + fy/(Es·εcu)), with εcu 0.0033 and Es 210000 for fy≤215, else 200000.
            // fy=210 gives ≈0.614, the same as the table value in CKMAXS.
            XB = 0.0033;
            if ((FY <= 215))
                ES = 210000;
            else
                ES = 200000;

            X0d = 0.8 / (1 + FY / (ES * XB));
            return X0d;
        }

        // **** 计算ETADT
        public static void GTETADT(int IA, int IB, int IH, int LH0, double FC, double ZL, out double ETADT)
        {
            double X0d, B, LAMDA;

            // This method appends to temp9.tex itself, so a caller must not hold an open writer on
            // that file during the call.
            System.IO.FileStream fs = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            //创建写入文件
            System.IO.StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));

            // **** A0=H0
            X0d = IH - IA;
            // ζ1 = 0.5·fc·b·h/N with N in newtons, capped at 1. A small axial force pushes the raw
            // ratio well above 1.
            B = 0.5 * FC * IB * IH / (1000 * ZL);
            sw.WriteLine("$\\zeta_1=\\frac{{0.5f_cbh}}{{N}}=\\frac{{0.5\\times{0,4:F1}\\times{1,4}\\times{2,4}}}{{{3,12:F0} }}={4,9:F3}$\\\\[9pt]",
                             FC, IB, IH, 1000 * ZL, B);
            if ((B > 1))
            {
                B = 1;
                sw.WriteLine("取\\ $\\zeta_1=1$\\\\[9pt]");
            }

            // ζ2 is 1 for l0/h below 15, else 1.15−0.01·l0/h. At l0/h = 15 both rules give 1.0,
            // and at 20 it is 0.95.
            if (((double) LH0 / IH < 15))
            {
                LAMDA = 1;
                sw.WriteLine("$\\ l_0/h={0,7:F1}$小于15,\\ 取\\ $\\zeta_2=1$\\\\[9pt]", (double) LH0 / IH);
            }
            else
            {
                LAMDA = 1.15 - 0.01 * ((double) LH0 / IH);
                sw.WriteLine("$\\zeta_2=1.15-l_0/h=1.15-{0,6}/{1,4}={2,5:F3}$\\\\[9pt]", LH0, IH, LAMDA);
            }

            // Because η = 1 + (l0/h)²ζ1ζ2/(1400·ei/h0), η·ei = ei + (l0/h)²ζ1ζ2·h0/1400, and ETADT
            // is that added term in mm. E.g. l0=6000, h=400, h0=360 and ζ1=ζ2=1 give
            // 225×360/1400≈57.9.
            ETADT = Math.Pow((double) LH0 / IH, 2) * B * LAMDA * X0d / 1400;
            sw.WriteLine("$\\eta=1+\\frac{{1}}{{1400e_i/h_0}}(\\frac{{l_0}}{{h}})^2\\zeta_1\\zeta_2=1+\\frac{{1}}{{1400e_i/{0,4}}}(\\frac{{{1,5}}}{{{2,4}}})^2\\times{3,5:F3}\\times{4,5:F3}=1+{5,7:F1}/e_i$\\\\[9pt]",
                       IH - IA, LH0, IH, B, LAMDA, ETADT);

            sw.Close();
        }

        // **** 获取界限相对受压区高度
        public static double CKMAXS(double CC, int ISS)
        {
            double Z1, Z2, ES;
            double ZS;
            ZS = 0;
            // β1 = 0.8 and εcu = 0.0033 are reduced above C50 by 0.002 and 0.00001 per grade step,
            // so C60 gives 0.78 and 0.0032.
            Z1 = 0.8;
            if ((CC > 50))
                Z1 = 0.8 - (CC - 50) * 0.002;

            Z2 = 0.0033;
            if ((CC > 50))
                Z2 = 0.0033 - (CC - 50) / 100000;

            ES = Rallaren0.GETES(ISS);
            double XFY;
            XFY = ISS;
            // Up to C50, fixed ξb values are chosen by steel strength: ≤210 gives 0.614, 211–300
            // gives 0.576, exactly 310 gives 0.550, exactly 360 gives 0.518, and ≥500 gives 0.482.
            // Any other ISS, such as 330 or 400, matches no branch and returns 0. Above C50, ZS =
            // Z1/(1 + fy/(ES·Z2)) replaces the table value, with ES from Rallaren0.GETES.
            if ((ISS <= 210))
            {
                ZS = 0.614;
                if ((CC > 50))
                    ZS = Z1 / (1 + XFY / (ES * Z2));
            }
            else if (ISS > 210 && ISS <= 300)
            {
                ZS = 0.576;
                if ((CC > 50))
                    ZS = Z1 / (1 + XFY / (ES * Z2));
            }
            else if ((ISS == 310))
            {
                ZS = 0.550;
                if ((CC > 50))
                    ZS = Z1 / (1 + XFY / (ES * Z2));
            }
            else if ((ISS == 360))
            {
                ZS = 0.518;
                if ((CC > 50))
                    ZS = Z1 / (1 + XFY / (ES * Z2));
            }
            else if ((ISS >= 500))
            {
                // For ISS of 500 or more, the above-C50 formula uses a fixed 435 in place of ISS.
                ZS = 0.482;
                if ((CC > 50))
                    ZS = Z1 / (1 + 435 / (ES * Z2));
            }

            return ZS;
        }
    }
}

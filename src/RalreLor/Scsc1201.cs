/*
 * Computes the appraisal bending and shear capacities of a reinforced concrete beam section and
 * writes each step as a worked calculation to two outputs. SCSBM122 writes a plain-text trace to
 * text8.tex, recreated on each call, and a LaTeX trace to temp9.tex, opened in append mode with
 * GB2312 after the Swritex header and figure calls. It works in this order: concrete and steel
 * strengths, the beam-end negative moment, the beam-end positive moment, the midspan positive
 * moment, then the non-seismic and seismic shear capacities. A one-line summary goes into
 * StaticParameter.TXT, and \end{document} is the last LaTeX line written.
 */
using System;
using System.IO;
using System.Text;



namespace RalreLor
{
    /// <summary>
    /// Holds one static routine and keeps no state of its own. Results leave only through the two
    /// files and StaticParameter.TXT.
    /// </summary>
    class Scsc1201
    {

        //梁受弯及受剪承载力鉴定计算
        public static void SCSBM122(int KEYID, string NMGJ,
           int IB, int IH, int IA, int IAB, int IABB, int ICS, int ISS, int JSS, int IDG, int JS, int JZS, int LABC,
           double AS, double ASB, double ASBB, double ASCB)
        {
            // Moments BMA, BMB and BMBB are in N·mm and shears are in N. They are divided by 1e6
            // or 1000 only when printed as kN·m or kN.
            double BMA, BMB, BMBB;
            double XA, HX, HX0, TX1, TX2, TX3, RESET5, RESET55, RESET6;
            double FC, FY, FYV, ASV;
            double RESET9, RESET99, RESETA, RESET, TX7;
            double ERESET1, ERESET2;
            string RESGTT, RESGTT2;

            // FileMode.Create truncates any earlier text8.tex, so this trace holds only the
            // current beam. This writer uses the default StreamWriter encoding, not the GB2312
            // used for the LaTeX writer.
            FileStream BMP1 = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
            StreamWriter BM1 = new StreamWriter(BMP1);

            // Only KEYID 1202 writes the dated header with this title. The figure call below
            // passes 1202 whatever KEYID is.
            if (KEYID == 1202)
            {
                RESGTT = "鉴定计算梁受弯承载力";
                Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, KEYID, NMGJ, RESGTT);
            }

            Swritex.TEXFIGCG(1202, 4, IB, IH);

            // Opened after the two Swritex calls and in append mode, so any text already in
            // temp9.tex is kept and the tables below follow it.
            FileStream BMP = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter BM = new StreamWriter(BMP, System.Text.Encoding.GetEncoding("GB2312"));

            BM.WriteLine(@"四、输入信息\\");          //输入
            BM.WriteLine(@"1、原构件信息\\");
            BM.WriteLine((@"\begin{tabbing}"));

            // These LaTeX lines take format arguments, so literal braces are doubled; {{4em}} is
            // written out as {4em}.
            BM.WriteLine(@"\hspace{{4em}}\= 截面宽度：\ $b={0,4}mm$\\", IB);
            BM.WriteLine(@"\>截面高度：  \ $h={0,4}mm$\\", IH);
            BM.WriteLine(@"\>梁端负筋截面积$As ={0,9:F1}mm^2$,\ 该钢筋合力点至砼近边距离\ $a'={1,3}mm$\\", ASBB, IABB);
            BM.WriteLine(@"\>梁端正筋截面积$As ={0,9:F1}mm^2$,\ 该钢筋合力点至砼近边距离\ $a={1,3}mm$\\", ASB, IA);
            BM.WriteLine(@"\>跨中正筋截面积$As ={0,9:F1}mm^2$,\ 该钢筋合力点至砼近边距离\ $a={1,3}mm$\\", AS, IA);
            BM.WriteLine(@"\>跨中负筋截面积$A's={0,9:F1}mm^2$,\ 该钢筋合力点至砼近边距离\ $a'={1,3}mm$\\", ASCB, IAB);
            BM.WriteLine(@"\>混凝土强度等级：\ C{0,2}\\", ICS);
            BM.WriteLine(@"\>纵筋强度设计值：\ Fy={0,4}\\", ISS);
            BM.WriteLine(@"\>箍筋强度设计值：\ Fyv={0,4}\\", JSS);
            // An IDG of 7 is printed as 6.5 mm, and any other value is printed as given. The
            // calculation still passes IDG unchanged to Rcmjpj1.FASGJ.
            if (IDG == 7)
            {
                BM.WriteLine(@"\>原箍筋直径=6.5mm\\");
            }
            else
            {
                BM.WriteLine(@"\>原箍筋直径={0,2}mm\\", IDG);
            }

            BM.WriteLine(@"\>原箍筋肢数：\ {0,2}\\", JZS);
            BM.WriteLine(@"\>原箍筋间距：\ {0,3}mm\\", JS);

            BM.WriteLine((@"\end{tabbing}"));

            BM.WriteLine(@"2、荷载和地震设防信息\\");
            BM.WriteLine((@"\begin{tabbing}"));

            // LABC 1 selects the A-class label and TX7 = 0.7225; every other value selects B class
            // and 0.85. TX7 is only printed, because the later branches on LABC use their own
            // literal divisors.
            if (LABC == 1)
            {
                TX7 = 0.85 * 0.85;
                BM.WriteLine(@"\hspace{{4em}}\= 先进行非抗震设计,\ 再抗震设计: A类建筑,\ $\gamma_{{Ra}}={0,6:F4}$\\", TX7);
            }
            else
            {
                TX7 = 0.85;
                BM.WriteLine(@"\hspace{{4em}}\= 先进行非抗震设计,\ 再抗震设计: B类建筑,\ $\gamma_{{Ra}}={0,6:F4}$\\", TX7);
            }
            BM.WriteLine((@"\end{tabbing}"));

            //*****计算
            TX1 = ((double)IB);
            TX2 = ((double)IH);
            TX3 = (double)ICS;
            FC = Bmmu0AB.GETFCMA(TX3);   //受弯计算用混凝土弯曲抗压强度
            RESET5 = Bmmu0AB.GETFCA(TX3);   //抗剪的混凝土强度

            // The steel strengths are taken directly from the integer inputs, with no table
            // lookup.
            TX3 = (double)ISS;
            FY = TX3;
            TX3 = (double)JSS;
            FYV = TX3;
            TX1 = ((double)IB);
            // ASV is JZS times the Rcmjpj1.FASGJ value for IDG. It feeds both shear formulas
            // through the FYV*ASV*HX0/JS term.
            ASV = JZS * Rcmjpj1.FASGJ(IDG);

            BM.WriteLine(@"五、计算系数\\");
            BM.WriteLine(@"\hspace{{2em}}1、原纵筋抗拉强度$f_{{y}}={0,5:F0}N/mm^2$\\", FY);
            BM.WriteLine(@"\hspace{{2em}}2、原箍筋抗拉强度$f_{{yv}}={0,5:F0}N/mm^2$\\", FYV);
            BM.WriteLine(@"\hspace{{2em}}3、混凝土弯曲抗压强度$f_{{cm}}={0,4:F1}N/mm^2$\\", FC);
            BM.WriteLine(@"六、计算\\");

            // At this point TX1 and TX2 hold b and h, which the third line prints.
            BM1.WriteLine(" b={0,5}mm, h={1,5}mm, a={2,3}mm", IB, IH, IA);
            BM1.WriteLine(" C{0,2}; Fcm={1,5:F1}MPa; Fy={2,4}; Fyv={3,5:F0}MPa", ICS, FC, ISS, FYV);
            BM1.WriteLine(" 柱截面x,y方向尺寸={0,6:F0}mm;{1,6:F0}mm; a={2,3}mm", TX1, TX2, IA);

            //******梁端负弯矩******************************
            BM1.WriteLine(" 1、梁端正截面的受弯承载力");
            BM.WriteLine(@"1、梁端正截面的受弯承载力\\[9pt]");
            BM1.WriteLine(" ①负弯矩受弯承载力");
            BM.WriteLine(@"①负弯矩受弯承载力\\[9pt]");
            // HX is the effective depth h − a', measured from the top steel, for the
            // negative-moment case.
            HX = TX2 - IABB;
            BM.WriteLine(@"$h_0={0,4}-{1,3}={2,5}mm$\\[9pt]", IH, IABB, IH - IABB);
            // Here ASBB acts as tension steel and ASB as compression steel. Example: Fy 300, ASBB
            // 1520, ASB 760, fcm 11, b 250 gives x = 300×760/(11×250) ≈ 82.9 mm.
            XA = FY * (ASBB - ASB) / (FC * IB);
            BM1.WriteLine(" x=Fy(As-A's)/{{Fcm×b}}={0,5:F0}×({1,9:F1}-{2,9:F1})/{{{3,4:F1}×{4,4}}}={5,9:F1}mm", FY, ASBB, ASB, FC, IB, XA);
            BM.WriteLine(@"$x=\frac{{f_y(A_s-A'_s)}}{{f_{{cm}}b}}=\frac{{{0,5:F0}\times({1,9:F1}-{2,9:F1})}}{{{3,4:F1}\times{4,4}}}={5,9:F1}mm$\\[9pt]", FY, ASBB, ASB, FC, IB, XA);
            // x is floored at 2·IA. When ASB is not below ASBB, x is at most zero, so with
            // positive strengths and a positive IA it is raised to 2·IA.
            if (XA < IA + IA)
            {
                XA = IA + IA;
                BM1.WriteLine(" x<2a', 取x=2a'={0,4:F0}mm", XA);
                BM.WriteLine(@"$x<2a'$,\ 取$x=2a'={0,4:F0}mm$\\[9pt]", XA);
            }
            // Continuing the example with h 500, a' 35 and a 35: h0 = 465, so M0 =
            // 11×250×82.9×(465−41.45) + 300×760×(465−35) ≈ 194.60 kN·m.
            BMA = FC * IB * XA * (HX - XA / 2.0) + FY * ASB * (HX - IA);
            BM1.WriteLine(" 无地震作用组合下：M0=Fcm×b×x(h0-x/2)+Fy×A's(h0-a')");
            BM1.WriteLine(" ={0,4:F1}×{1,4}×{2,6:F1}×({3,4}-{4,6:F1}/2)+{5,5:F0}×{6,9:F1}×({7,4}-{8,3})={9,9:F2}kN·m",
                FC, IB, XA, IH - IABB, XA, FY, ASB, IH - IABB, IA, BMA / 1000000.0);
            // No format arguments are passed here, so String.Format is not applied and the single
            // braces reach the LaTeX output unchanged.
            BM.WriteLine(@"无地震作用组合下：$M_{0}=f_{cm}bx(h_0-x/2)+f_yA'_s(h_0-a')$\\[9pt]");
            BM.WriteLine(@"$={0,4:F1}\times{1,4}\times{2,6:F1}\times({3,4}-{4,6:F1}/2)+{5,5:F0}\times{6,9:F1}\times({7,4}-{8,3})={9,9:F2}kN\bullet m$\\[9pt]",
                FC, IB, XA, IH - IABB, XA, FY, ASB, IH - IABB, IA, BMA / 1000000.0);
            if (LABC == 1)
            {
                // The seismic moment divides by the literal 0.6375 for LABC 1 or 0.75 otherwise,
                // not by TX7. In the example, 194.60/0.75 ≈ 259.47 kN·m.
                ERESET1 = BMA / 0.6375;
                BM1.WriteLine(" 有地震作用组合下：M0E=M0/γRa={0,9:F2}/{1,6:F4}={2,9:F2}kN·m", BMA / 1000000.0, 0.6375, ERESET1 / 1000000.0);
                BM.WriteLine(@"有地震作用组合下：$M_{{0E}}=M_{{0}}/\gamma_{{Ra}}={0,9:F2}/{1,6:F4}={2,9:F2}kN\bullet m$\\[9pt]", BMA / 1000000.0, 0.6375, ERESET1 / 1000000.0);
            }
            else
            {
                ERESET1 = BMA / 0.75;
                BM1.WriteLine(" 有地震作用组合下：M0E=M0/γRa={0,9:F2}/{1,6:F4}={2,9:F2}kN·m", BMA / 1000000.0, 0.75, ERESET1 / 1000000.0);
                BM.WriteLine(@"有地震作用组合下：$M_{{0E}}=M_{{0}}/\gamma_{{Ra}}={0,9:F2}/{1,6:F4}={2,9:F2}kN\bullet m$\\[9pt]", BMA / 1000000.0, 0.75, ERESET1 / 1000000.0);
            }

            //******梁端正弯矩******************************
            BM1.WriteLine(" ②正弯矩受弯承载力");
            BM.WriteLine(@"②正弯矩受弯承载力\\[9pt]");
            // For the positive moment the roles swap: ASB is in tension, ASBB is in compression,
            // the depth is HX0 = h − a, and x is floored at 2·IABB.
            HX0 = TX2 - IA;
            // HX becomes the larger of h − a' and h − a. From here on it appears only as the
            // printed h0 in the shear formula lines; the shear values themselves use HX0.
            if (HX0 > HX)
            {
                HX = HX0;
            }
            BM.WriteLine(@"$h_0={0,4}-{1,3}={2,5}mm$\\[9pt]", IH, IA, IH - IA);
            XA = FY * (ASB - ASBB) / (FC * IB);
            BM1.WriteLine(" x={{Fy(As-A's)}}/{{Fcm×b}}={{{0,5:F0}×({1,9:F1}-{2,9:F1})}}/{{{3,4:F1}×{4,4}}}={5,9:F1}mm", FY, ASB, ASBB, FC, IB, XA);
            BM.WriteLine(@"$x=\frac{{f_y(A_s-A'_s)}}{{f_{{cm}}b}}=\frac{{{0,5:F0}\times({1,9:F1}-{2,9:F1})}}{{{3,4:F1}\times{4,4}}}={5,9:F1}mm$\\[9pt]", FY, ASB, ASBB, FC, IB, XA);
            if (XA < IABB + IABB)
            {
                XA = IABB + IABB;
                BM1.WriteLine(" x<2a', 取x=2a'={0,4:F0}mm", XA);
                BM.WriteLine(@"$x<2a'$,\ 取$x=2a'={0,4:F0}mm$\\[9pt]", XA);
            }
            BMB = FC * IB * XA * (HX0 - XA / 2.0) + FY * ASBB * (HX0 - IABB);
            BM1.WriteLine(" 无地震作用组合下：M0=Fcm×b×x(h0-x/2)+Fy×A's(h0-a')");
            BM.WriteLine(@"无地震作用组合下：$M_{0}=f_{cm}bx(h_0-x/2)+f_yA'_s(h_0-a')$\\[9pt]");
            BM1.WriteLine(" ={0,4:F1}×{1,4}×{2,6:F1}×({3,4}-{4,6:F1}/2)+{5,5:F0}×{6,9:F1}×({7,4}-{8,3})={9,9:F2}kN·m",
                FC, IB, XA, IH - IA, XA, FY, ASBB, IH - IA, IABB, BMB / 1000000.0);
            BM.WriteLine(@"$={0,4:F1}\times{1,4}\times{2,6:F1}\times({3,4}-{4,6:F1}/2)+{5,5:F0}\times{6,9:F1}\times({7,4}-{8,3})={9,9:F2}kN\bullet m$\\[9pt]",
                FC, IB, XA, IH - IA, XA, FY, ASBB, IH - IA, IABB, BMB / 1000000.0);
            if (LABC == 1)
            {
                ERESET2 = BMB / 0.6375;
                BM1.WriteLine(" 有地震作用组合下：M0E=M0/γRa={0,9:F2}/{1,6:F4}={2,9:F2}kN·m", BMB / 1000000.0, 0.6375, ERESET2 / 1000000.0);
                BM.WriteLine(@"有地震作用组合下：$M_{{0E}}=M_{{0}}/\gamma_{{Ra}}={0,9:F2}/{1,6:F4}={2,9:F2}kN\bullet m$\\[9pt]", BMB / 1000000.0, 0.6375, ERESET2 / 1000000.0);
            }
            else
            {
                ERESET2 = BMB / 0.75;
                BM1.WriteLine(" 有地震作用组合下：M0E=M0/γRa={0,9:F2}/{1,6:F4}={2,9:F2}kN·m", BMB / 1000000.0, 0.75, ERESET2 / 1000000.0);
                BM.WriteLine(@"有地震作用组合下：$M_{{0E}}=M_{{0}}/\gamma_{{Ra}}={0,9:F2}/{1,6:F4}={2,9:F2}kN\bullet m$\\[9pt]", BMB / 1000000.0, 0.75, ERESET2 / 1000000.0);
            }

            //******跨中正弯矩******************************
            BM1.WriteLine(" 2、梁跨中正截面的受弯承载力");
            BM.WriteLine(@"2、梁跨中正截面的受弯承载力\\[9pt]");
            // Midspan uses AS in tension and ASCB in compression with cover IAB. HX0 is set again
            // to h − a, the depth used by every shear computation below. Only the non-seismic
            // moment is computed here.
            HX0 = TX2 - IA;
            BM.WriteLine(@"$h_0={0,4}-{1,3}={2,5}mm$\\[9pt]", IH, IA, IH - IA);
            XA = FY * (AS - ASCB) / (FC * IB);
            BM1.WriteLine(" x={{Fy×(As-A's)}}/{{Fcm×b}}={{{0,5:F0}×({1,9:F1}-{2,9:F1})}}/{{{3,4:F1}×{4,4}}}={5,5:F1}mm", FY, AS, ASCB, FC, IB, XA);
            BM.WriteLine(@"$x=\frac{{f_y(A_s-A'_s)}}{{f_{{cm}}b}}=\frac{{{0,5:F0}\times({1,9:F1}-{2,9:F1})}}{{{3,4:F1}\times{4,4}}}={5,5:F1}mm$\\[9pt]", FY, AS, ASCB, FC, IB, XA);
            if (XA < IAB + IAB)
            {
                XA = IAB + IAB;
                BM1.WriteLine(" x<2a', 取x=2a'={0,4:F0}mm", XA);
                BM.WriteLine(@"$x<2a'$,\ 取$x=2a'={0,4:F0}mm$\\[9pt]", XA);
            }
            BMBB = FC * IB * XA * (HX0 - XA / 2.0) + FY * ASCB * (HX0 - IAB);
            BM1.WriteLine(" 无地震作用组合下：M0=Fcm×b×x(h0-x/2)+Fy×A's(h0-a')");
            BM.WriteLine(@"无地震作用组合下：$M_{0}=f_{cm}bx(h_0-x/2)+f_yA'_s(h_0-a')$\\[9pt]");
            BM1.WriteLine(" ={0,4:F1}×{1,4}×{2,6:F1}×({3,4}-{4,6:F1}/2)+{5,5:F0}×{6,9:F1}×({7,4}-{8,3})={9,9:F2}kN·m",
                FC, IB, XA, IH - IA, XA, FY, ASCB, IH - IA, IAB, BMBB / 1000000.0);
            BM.WriteLine(@"$={0,4:F1}\times{1,4}\times{2,6:F1}\times({3,4}-{4,6:F1}/2)+{5,5:F0}\times{6,9:F1}\times({7,4}-{8,3})={9,9:F2}kN\bullet m$\\[9pt]",
                FC, IB, XA, IH - IA, XA, FY, ASCB, IH - IA, IAB, BMBB / 1000000.0);

            //******梁端受剪******************************
            BM1.WriteLine(" 3、梁端斜截面受剪承载力");
            BM.WriteLine(@"3、梁端斜截面受剪承载力\\[9pt]");
            BM1.WriteLine(" 无地震作用组合下：按《混凝土结构设计规范》GBJ10-89公式计算");
            BM.WriteLine(@"无地震作用组合下：按《混凝土结构设计规范》GBJ10-89公式计算\\[9pt]");
            BM1.WriteLine(" ①斜截面限制条件");
            BM.WriteLine(@"①斜截面限制条件\\[9pt]");
            // The limit coefficient falls linearly with h0/b: 0.25 up to 4, 0.2 from 6, and 0.25 −
            // 0.025×(h0/b − 4) in between. For h0/b = 5 it gives 0.225, and at exactly 6 the else
            // branch gives 0.2, matching the interpolation.
            if (HX0 / TX1 <= 4.0)
            {
                RESET9 = 0.25;
            }
            else if (HX0 / TX1 > 4.0 && HX0 / TX1 < 6.0)
            {
                RESET9 = 0.25 - (HX0 / TX1 - 4.0) * 0.025;
            }
            else
            {
                RESET9 = 0.2;
            }
            // RESET5 is the shear concrete strength from GETFCA and TX1 is b, so RESET is in N and
            // is printed divided by 1000.
            RESET = RESET9 * RESET5 * TX1 * HX0;
            BM1.WriteLine(" [V]={0,4:F2}Fc×b×h0={1,4:F2}×{2,4:F1}×{3,4}×{4,4}={5,9:F2}kN", RESET9, RESET9, RESET5, IB, IH - IABB, 0.001 * RESET);
            BM.WriteLine(@"$[V]={0,4:F2}f_{{c}}bh_0={1,4:F2}\times{2,4:F1}\times{3,4}\times{4,4}={5,9:F2}kN$\\[9pt]", RESET9, RESET9, RESET5, IB, IH - IABB, 0.001 * RESET);
            BM1.WriteLine(" ②斜截面受剪承载力");
            BM.WriteLine(@"②斜截面受剪承载力\\[9pt]");
            // FYV is a double, so the division by the int JS is floating-point. A JS of zero gives
            // infinity or NaN rather than an exception; the comparison below is then false, and Vu
            // falls back to [V].
            RESET6 = 0.07 * RESET5 * TX1 * HX0 + 1.5 * FYV * ASV * HX0 / JS;
            BM1.WriteLine(" V=0.07Fc×b×h0+1.5×Fyv×h0×Asv/s");
            BM.WriteLine(@"$V=0.07f_{c}bh_0+1.5f_{yv}h_0A_{sv}/s$\\[9pt]");
            BM1.WriteLine(" =0.07×{0,4:F1}×{1,4}×{2,5:F0}+1.5×{3,4}×{4,2}×{5,6:F1}×{6,5:F0}/{7,3}={8,9:F2}kN",
                RESET5, IB, HX, JSS, JZS, Rcmjpj1.FASGJ(IDG), HX, JS, RESET6 / 1000.0);
            BM.WriteLine(@"$=0.07\times{0,4:F1}\times{1,4}\times{2,5:F0}+1.5\times{3,4}\times{4,2}\times{5,6:F1}\times{6,5:F0}/{7,3}={8,9:F2}kN$\\[9pt]",
                RESET5, IB, HX, JSS, JZS, Rcmjpj1.FASGJ(IDG), HX, JS, RESET6 / 1000.0);
            // Vu is the lesser of V and [V]. RESET is overwritten below, so RESETA keeps the
            // non-seismic result for the summary.
            RESETA = RESET;
            if (RESET6 < RESET)
            {
                RESETA = RESET6;
            }
            BM1.WriteLine(" Vu取V和[V]的较小者，即Vu={0,9:F2}kN", RESETA / 1000.0);
            BM.WriteLine(@"$V_{{u}}$取$V$和$[V]$的较小者，即$V_{{u}}={0,9:F2}kN$\\[9pt]", RESETA / 1000.0);

            //抗震
            BM1.WriteLine(" 有地震作用组合下：按《建筑抗震鉴定标准》GB50023-2009附录E公式计算");
            BM.WriteLine(@"有地震作用组合下：按《建筑抗震鉴定标准》GB50023-2009附录E公式计算\\[9pt]");
            BM1.WriteLine(" ①抗震设计斜截面限制条件");
            BM.WriteLine(@"①抗震设计斜截面限制条件\\[9pt]");
            // Both seismic shear values divide by 0.7225 for LABC 1 and by 0.85 otherwise, which
            // equals TX7 in each case.
            if (LABC == 1)
            {
                RESET = 0.2 * RESET5 * TX1 * HX0 / 0.7225;
                BM1.WriteLine(" [V]=0.2Fc×b×h0/γRa=0.2×{0,4:F1}×{1,4}×{2,4}/0.7225={3,9:F2}kN", RESET5, IB, IH - IABB, 0.001 * RESET);
                BM.WriteLine(@"$[V]=0.2f_{{c}}bh_0/\gamma_{{Ra}}=0.2\times{0,4:F1}\times{1,4}\times{2,4}/0.7225={3,9:F2}kN$\\[9pt]", RESET5, IB, IH - IABB, 0.001 * RESET);
            }
            else
            {
                RESET = 0.2 * RESET5 * TX1 * HX0 / 0.85;
                BM1.WriteLine(" [V]=0.2Fc×b×h0/γRa=0.2×{0,4:F1}×{1,4}×{2,4}/0.85={3,9:F2}kN", RESET5, IB, IH - IABB, 0.001 * RESET);
                BM.WriteLine(@"$[V]=0.2f_{{c}}bh_0/\gamma_{{Ra}}=0.2\times{0,4:F1}\times{1,4}\times{2,4}/0.85={3,9:F2}kN$\\[9pt]", RESET5, IB, IH - IABB, 0.001 * RESET);
            }
            BM1.WriteLine(" ②抗震设计斜截面受剪承载力");
            BM.WriteLine(@"②抗震设计斜截面受剪承载力\\[9pt]");
            BM1.WriteLine(" V=(0.056Fc×b×h0+1.2Fyv×h0×Asv/s)/γRa");
            BM.WriteLine(@"$V=(0.056f_{c}bh_0+1.2f_{yv}h_0A_{sv}/s)/\gamma_{Ra}$\\[9pt]");
            if (LABC == 1)
            {
                RESET99 = (0.056 * RESET5 * TX1 * HX0 + 1.2 * FYV * ASV * HX0 / JS) / 0.7225;
                BM1.WriteLine(" =(0.056×{0,4:F1}×{1,4}×{2,5:F0}+1.2×{3,4}×{4,2}×{5,6:F1}×{6,5:F0}/{7,3})/{8,6:F4}={9,9:F2}kN",
                    RESET5, IB, HX, JSS, JZS, Rcmjpj1.FASGJ(IDG), HX, JS, 0.7225, RESET99 / 1000.0);
                BM.WriteLine(@"$=(0.056\times{0,4:F1}\times{1,4}\times{2,5:F0}+1.2\times{3,4}\times{4,2}\times{5,6:F1}\times{6,5:F0}/{7,3})/{8,6:F4}={9,9:F2}kN$\\[9pt]",
                    RESET5, IB, HX, JSS, JZS, Rcmjpj1.FASGJ(IDG), HX, JS, 0.7225, RESET99 / 1000.0);
            }
            else
            {
                // Example with fc 10, b 250, h0 465, fyv 210, ASV 57, s 200 and LABC 2:
                // (0.056×10×250×465 + 1.2×210×57×465/200)/0.85 = (65100 + 33396.3)/0.85 ≈ 115.88
                // kN.
                RESET99 = (0.056 * RESET5 * TX1 * HX0 + 1.2 * FYV * ASV * HX0 / JS) / 0.85;
                BM1.WriteLine(" =(0.056×{0,4:F1}×{1,4}×{2,5:F0}+1.2×{3,4}×{4,2}×{5,6:F1}×{6,5:F0}/{7,3})/{8,6:F4}={9,9:F2}kN",
                    RESET5, IB, HX, JSS, JZS, Rcmjpj1.FASGJ(IDG), HX, JS, 0.85, RESET99 / 1000.0);
                BM.WriteLine(@"$=(0.056\times{0,4:F1}\times{1,4}\times{2,5:F0}+1.2\times{3,4}\times{4,2}\times{5,6:F1}\times{6,5:F0}/{7,3})/{8,6:F4}={9,9:F2}kN$\\[9pt]",
                    RESET5, IB, HX, JSS, JZS, Rcmjpj1.FASGJ(IDG), HX, JS, 0.85, RESET99 / 1000.0);
            }
            // As in the non-seismic case, the seismic Vu is the smaller of the two values and is
            // kept in RESET55.
            RESET55 = RESET;
            if (RESET99 < RESET)
            {
                RESET55 = RESET99;
            }
            BM1.WriteLine(" Vu取V和[V]的较小者，即Vu={0,9:F2}kN", RESET55 / 1000.0);
            BM.WriteLine(@"$V_{{u}}$取$V$和$[V]$的较小者，即$V_{{u}}={0,9:F2}kN$\\[9pt]", RESET55 / 1000.0);

            // The summary holds the seismic end moments ERESET1 and ERESET2 and the midspan BMBB
            // in kN·m, then the non-seismic and seismic Vu in kN, each to one decimal.
            RESGTT2 = string.Format("梁端Me-={0,9:F1};Me+={1,9:F1}跨中M={2,9:F1},V={3,9:F1};Ve={4,9:F1}kN",
                ERESET1 / 1000000.0, ERESET2 / 1000000.0,
                BMBB / 1000000.0, RESETA / 1000.0,
                RESET55 / 1000.0);

            // StaticParameter.TXT is overwritten on every call, so only the last beam's summary
            // remains there.
            StaticParameter.TXT = RESGTT2;

            // This is a regular string literal, so \\ yields a single backslash. It must be the
            // last LaTeX line written.
            BM.WriteLine("\\end{document}");

            // Closing the writers flushes their buffers and closes the underlying FileStreams;
            // until this point the file contents may be incomplete.
            BM.Close();
            BM1.Close();
        }
    }
}

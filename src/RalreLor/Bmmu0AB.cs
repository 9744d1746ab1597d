/*
 * Computes values for checking concrete beams strengthened with steel wire rope: a table
 * coefficient looked up from two section ratios, a wire-rope strength chosen by anchorage type, a
 * line of material data, the ultimate bending moment of a rectangular or flanged section, and
 * piecewise-linear concrete strength curves. Each calculation appends its working to two files in
 * the working directory, temp9.tex as LaTeX in GB2312 and text8.tex as plain table lines. Each
 * method opens and closes its own streams, so lines land in the files in the order the methods are
 * called. WRT6012 gets its strength from GETFFS60 before writing anything. Both BMMU0AB overloads
 * call GETFCMA before opening their streams, then return the moment XM in N·mm together with the
 * over-reinforcement flag KCHAO.
 */
using System;

namespace RalreLor
{
    /// <summary>
    /// Has no fields, only static methods, so nothing carries over between calls except what is
    /// appended to temp9.tex and text8.tex and the string left in StaticParameter.TXT.
    /// </summary>
    class Bmmu0AB
    {
        //计算钢丝绳网格构梁内力臂影响系数 ηr1（GB50367-2013表13.2.3）
        public static double CALETAR1(
            int IB,    //宽度
            int IH,    //截面高度
            int IHR1   //第一排钢丝绳距砼表面距离
            )
        {
            // a becomes the section ratio h/b and e the ratio hr1/h; i is the coefficient
            // returned, and it stays 0 when no table row or column matches.
            double a, e;
            double i = 0;
            // FileMode.Append creates the file if it is missing and always writes at its end, so
            // repeated calls add one line each and never overwrite earlier output.
            System.IO.FileStream aFile = new System.IO.FileStream("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            System.IO.StreamWriter filestream1 = new System.IO.StreamWriter(aFile, System.Text.Encoding.GetEncoding("GB2312"));    //工作输出
            //-------------------------------
            System.IO.FileStream aFile2 = new System.IO.FileStream("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            // No encoding is given for the table file, so StreamWriter uses its UTF-8 default,
            // while temp9.tex is written in GB2312; the two files therefore differ in encoding.
            System.IO.StreamWriter filestream2 = new System.IO.StreamWriter(aFile2);   //表格输出用
            //-------------------------------
            a = (float)IH / (float)IB;

            // The float casts avoid integer division; for example IH 500 and IB 250 give a = 2.0,
            // and IHR1 30 with IH 500 gives e = 0.06 rather than 0.
            e = (float)IHR1 / (float)IH;

            // Ratios above 0.25 are clamped so they use the last column; for example IHR1 150 and
            // IH 500 give 0.30, which is treated as 0.25.
            if (e > 0.25)
            {
                e = 0.25;
            }

            // Row bands: for rows 1.0 to 1.75 a is matched within ±0.125 of the row value; row 2.0
            // takes (1.875, 2.125] and row 2.25 takes (2.125, 2.25]; rows 2.5 to 4.5 use ±0.25.
            // Checks run top-down, so a shared boundary goes to the earlier row. A ratio below
            // 0.875 or above 4.75 matches no row and returns 0, as does IB = 0, which makes a
            // infinite.
            if (Math.Abs(a - 1.0) <= 0.125)
            {  //h/b=1.0
                // Within a row, e is matched to the column within ±0.025, and a boundary such as
                // 0.075 goes to the lower column because it is tested first. Because e was clamped
                // at 0.25 it can never miss on the high side, but a value under 0.025 still leaves
                // i at 0. Example: a = 2.0 and e = 0.06 give row 2.0, column 0.05, so i = 1.18.
                if (Math.Abs(e - 0.05) <= 0.025) { i = 1.09; }
                else if (Math.Abs(e - 0.1) <= 0.025) { i = 1.17; }
                else if (Math.Abs(e - 0.15) <= 0.025) { i = 1.23; }
                else if (Math.Abs(e - 0.2) <= 0.025) { i = 1.28; }
                else if (Math.Abs(e - 0.25) <= 0.025) { i = 1.32; }
            }
            else if (Math.Abs(a - 1.25) <= 0.125)
            {  //h/b=1.25
                if (Math.Abs(e - 0.05) <= 0.025) { i = 1.12; }
                else if (Math.Abs(e - 0.1) <= 0.025) { i = 1.21; }
                else if (Math.Abs(e - 0.15) <= 0.025) { i = 1.30; }
                else if (Math.Abs(e - 0.2) <= 0.025) { i = 1.35; }
                else if (Math.Abs(e - 0.25) <= 0.025) { i = 1.40; }
            }
            else if (Math.Abs(a - 1.5) <= 0.125)
            {  //h/b=1.5
                if (Math.Abs(e - 0.05) <= 0.025) { i = 1.14; }
                else if (Math.Abs(e - 0.1) <= 0.025) { i = 1.25; }
                else if (Math.Abs(e - 0.15) <= 0.025) { i = 1.34; }
                else if (Math.Abs(e - 0.2) <= 0.025) { i = 1.42; }
                else if (Math.Abs(e - 0.25) <= 0.025) { i = 1.47; }
            }
            else if (Math.Abs(a - 1.75) <= 0.125)
            {  //h/b=1.75
                if (Math.Abs(e - 0.05) <= 0.025) { i = 1.16; }
                else if (Math.Abs(e - 0.1) <= 0.025) { i = 1.30; }
                else if (Math.Abs(e - 0.15) <= 0.025) { i = 1.40; }
                else if (Math.Abs(e - 0.2) <= 0.025) { i = 1.49; }
                else if (Math.Abs(e - 0.25) <= 0.025) { i = 1.55; }
            }
            else if (a > 1.875 && a <= 2.125)
            {  //h/b=2.0
                // This row is written as an explicit half-open interval, so a = 1.875 exactly has
                // already matched the 1.75 row above and never reaches here.
                if (Math.Abs(e - 0.05) <= 0.025) { i = 1.18; }
                else if (Math.Abs(e - 0.1) <= 0.025) { i = 1.34; }
                else if (Math.Abs(e - 0.15) <= 0.025) { i = 1.46; }
                else if (Math.Abs(e - 0.2) <= 0.025) { i = 1.56; }
                else if (Math.Abs(e - 0.25) <= 0.025) { i = 1.63; }
            }
            else if (a > 2.125 && a <= 2.25)
            {  //h/b=2.25
                // This row covers only (2.125, 2.25], half the width of its neighbours, because
                // the ±0.25 band of the 2.5 row below begins at 2.25.
                if (Math.Abs(e - 0.05) <= 0.025) { i = 1.21; }
                else if (Math.Abs(e - 0.1) <= 0.025) { i = 1.38; }
                else if (Math.Abs(e - 0.15) <= 0.025) { i = 1.52; }
                else if (Math.Abs(e - 0.2) <= 0.025) { i = 1.63; }
                else if (Math.Abs(e - 0.25) <= 0.025) { i = 1.71; }
            }
            else if (Math.Abs(a - 2.5) <= 0.25)
            {  //h/b=2.5
                // From this row on the bands widen to ±0.25, so 2.5 spans [2.25, 2.75], 3.0 spans
                // [2.75, 3.25], and so on up to 4.5.
                if (Math.Abs(e - 0.05) <= 0.025) { i = 1.23; }
                else if (Math.Abs(e - 0.1) <= 0.025) { i = 1.42; }
                else if (Math.Abs(e - 0.15) <= 0.025) { i = 1.57; }
                else if (Math.Abs(e - 0.2) <= 0.025) { i = 1.70; }
                else if (Math.Abs(e - 0.25) <= 0.025) { i = 1.79; }
            }
            else if (Math.Abs(a - 3) <= 0.25)
            {  //h/b=3.0
                if (Math.Abs(e - 0.05) <= 0.025) { i = 1.28; }
                else if (Math.Abs(e - 0.1) <= 0.025) { i = 1.5; }
                else if (Math.Abs(e - 0.15) <= 0.025) { i = 1.69; }
                else if (Math.Abs(e - 0.2) <= 0.025) { i = 1.83; }
                else if (Math.Abs(e - 0.25) <= 0.025) { i = 1.95; }
            }
            else if (Math.Abs(a - 3.5) <= 0.25)
            {  //h/b=3.5
                if (Math.Abs(e - 0.05) <= 0.025) { i = 1.32; }
                else if (Math.Abs(e - 0.1) <= 0.025) { i = 1.59; }
                else if (Math.Abs(e - 0.15) <= 0.025) { i = 1.80; }
                else if (Math.Abs(e - 0.2) <= 0.025) { i = 1.97; }
                else if (Math.Abs(e - 0.25) <= 0.025) { i = 2.10; }
            }
            else if (Math.Abs(a - 4) <= 0.25)
            {  //h/b=4.0
                if (Math.Abs(e - 0.05) <= 0.025) { i = 1.37; }
                else if (Math.Abs(e - 0.1) <= 0.025) { i = 1.67; }
                else if (Math.Abs(e - 0.15) <= 0.025) { i = 1.92; }
                else if (Math.Abs(e - 0.2) <= 0.025) { i = 2.11; }
                else if (Math.Abs(e - 0.25) <= 0.025) { i = 2.26; }
            }
            else if (Math.Abs(a - 4.5) <= 0.25)
            {  //h/b=4.5
                // This is the last row; any a above 4.75 skips every branch and the method returns
                // 0.
                if (Math.Abs(e - 0.05) <= 0.025) { i = 1.41; }
                else if (Math.Abs(e - 0.1) <= 0.025) { i = 1.76; }
                else if (Math.Abs(e - 0.15) <= 0.025) { i = 2.03; }
                else if (Math.Abs(e - 0.2) <= 0.025) { i = 2.25; }
                else if (Math.Abs(e - 0.25) <= 0.025) { i = 2.42; }
            }
            // The clamped e is printed, not the raw ratio, and a uses one decimal, so a ratio such
            // as 2.25 shows as 2.3 even though it matched the 2.25 row. Doubled braces are literal
            // braces in the composite format string that LaTeX needs.
            filestream1.WriteLine("$h/b={0,4:F1},\\ h_{{r1}}/h={1,5:F2}$,\\ 查GB50367-2013表13.2.3,\\ $\\eta_{{r1}}={2,4:F2}$\\\\[5pt]", a, e, i);
            filestream2.WriteLine(" h /b={0,4:F1}, hr1/h={1,5:F2}, 查GB50367-2013表13.2.3, ηr1={2,4:F2}", a, e, i);
            // Both streams are closed before returning, which flushes the lines and releases the
            // files so the next method can reopen them for writing.
            filestream1.Close();
            filestream2.Close();
            return i;
        }

        //********************************************************
        //**    计算钢丝绳抗拉强度
        //********************************************************
        public static void GETFFS60(
                int JSS,     //钢丝绳受力型式：1-小股绳网2-耐荷板式3-锌铝合金锚具式4-夹板式5－粘结式
                out double FFS  // 钢丝绳抗拉强度
                )
        {
            // Maps the anchorage-type code to a strength in MPa (the unit printed by WRT6012).
            // Codes 1 to 5 each have a value, and any other code, including 0 or a negative, falls
            // back to 1000, the same as code 1; for example JSS 4 gives 1200.
            if (JSS == 1) { FFS = 1000; }   //绳网
            else if (JSS == 2) { FFS = 1050; } //耐荷片式
            else if (JSS == 3) { FFS = 1100; } //锌铝合金锚具
            else if (JSS == 4) { FFS = 1200; } //夹板式
            else if (JSS == 5) { FFS = 1670; }  //粘接式
            else { FFS = 1000; }

        }
        //********************************************************
        //**    标准格网格构梁开始计算
        //********************************************************
        public static void WRT6012(
                int KDP,      //    格构梁计算书标题
                int IHR1,    //   RC1---钢丝绳筋距梁边缘距离（室内为离底边距离，室外为离里边距离）
                int ICS,     //砼强度
                int ISS,     //筋强度
                int JSS,     //钢丝绳受力型式
                out double FFS,   // 钢丝绳抗拉强度
                double ERW       //    钢丝绳弹性模量
                )
        {
            // The strength is worked out first so that every KDP branch can print it. The out
            // parameter is set even when KDP is outside 0 to 3; in that case the files are opened
            // and closed without anything being written.
            GETFFS60(JSS, out FFS);     //  钢丝绳抗拉强度

            System.IO.FileStream aFile = new System.IO.FileStream("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            System.IO.StreamWriter filestream1 = new System.IO.StreamWriter(aFile, System.Text.Encoding.GetEncoding("GB2312"));    //工作输出
                                                                                                                                  //-------------------------
            System.IO.FileStream aFile2 = new System.IO.FileStream("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            System.IO.StreamWriter filestream2 = new System.IO.StreamWriter(aFile2); //表格输出用
                                                                                     //-----------------------------------

            if (KDP == 0)
            {
                // For KDP 0 both files receive only the concrete grade, bar strength and rope
                // strength. Alignment widths such as {0,2} pad the numbers with spaces.
                filestream1.WriteLine("\\hspace{{4em}}\\= 混凝土C{0,2},\\ 纵筋{1,3}MPa,\\ 钢丝绳强度{2,5:F0}MPa\\\\[9pt]", ICS, ISS, FFS);
                filestream2.WriteLine(" 混凝土C{0,2}, 纵筋{1,3}MPa, 钢丝绳强度{2,5:F0}MPa", ICS, ISS, FFS);
            }
            else if (KDP == 1)
            {
                // KDP 1 and 2 write the same LaTeX line; they differ only in the table line, which
                // labels the bars as a single or a double layer and includes the concrete grade
                // and bar strength that the LaTeX line leaves out.
                filestream1.WriteLine("\\hspace{{4em}}\\= 钢丝绳强度{0,5:F0}$MPa,\\ h_{{r1}}={1,4}mm,\\ E_{{rw}}={2,8:F0}MPa$\\\\", FFS, IHR1, ERW);
                filestream2.WriteLine(" 混凝土C{0,2}, 纵筋{1,3}MPa, 钢丝绳强度{2,5:F0}MPa, hr1={3,4}mm, 单排筋, Erw={4,8:F0}MPa", ICS, ISS, FFS, IHR1, ERW);
            }
            else if (KDP == 2)
            {
                filestream1.WriteLine("\\hspace{{4em}}\\= 钢丝绳强度{0,5:F0}$MPa,\\ h_{{r1}}={1,4}mm,\\ E_{{rw}}={2,8:F0}MPa$\\\\", FFS, IHR1, ERW);
                filestream2.WriteLine(" 混凝土{0,2}, 纵筋{1,3}MPa, 钢丝绳强度{2,5:F0}MPa, hr1={3,4}mm, 双排筋, Erw={4,8:F0}MPa", ICS, ISS, FFS, IHR1, ERW);
            }
            else if (KDP == 3)
            {
                // KDP 3 writes only the rope strength, as f_yw in the LaTeX file.
                filestream1.WriteLine("\\hspace{{4em}}\\= 钢丝绳强度$f_{{yw}}={0,5:F0}MPa$\\\\", FFS);
                filestream2.WriteLine(" 钢丝绳强度{0,5:F0}MPa", FFS);
            }

            // The two streams are closed in the opposite order to the other methods; each writes
            // to its own file, so the order makes no difference.
            filestream2.Close();
            filestream1.Close();

        }
        //*************************************************** 
        //      需要计算及复核次梁截面能否承担 
        //      截面允许承受的计算弯矩
        //***************************************************
        public static void BMMU0AB(
                int LABC,     //  1=剪力墙 2=框架 
                int IA,       //  梁内哪一点
                int IAB,      //  砼保护层厚度
                int IB,       //  梁宽度
                int IH,       //  梁高度
                int IBF,      //  梁翼缘宽度
                float IHF,     //  梁翼缘厚度
                int IC0,      //  砼计算强度
                int ISS,      //  筋钢强度
                out int KCHAO,      //  XD>XDB 超筋标志=1
                float AS,       //  原有筋面积
                float ASB,      //  加固筋面积
                out float XM       //  计算允许的截面极限弯矩值(上限或下限)
                )
        {
            // Computes the ultimate moment XM in N·mm for a rectangular section (IBF ≤ IB) or a
            // flanged one, capping the compression depth x at ξb·h0 and setting KCHAO to 1 when it
            // does, then dividing by a seismic factor chosen by LABC. XM is zeroed first because
            // an out parameter must be set on every path.
            XM = 0;
            float A,//r.c.c   
                      XD,
                      F1F,
                      FC,
                      FY,
                      H0;


            // Effective depth h0 is the height less IA; for example 600 − 35 gives 565 mm, and
            // this is the h0 used in every example below.
            H0 = IH - IA;
            F1F = IC0;
            KCHAO = 0;
            // F1F is a float, so the float overload of GETFCMA is chosen. It must run before the
            // streams are opened: for grades outside 9 to 60 it opens text8.tex itself, and that
            // open would fail while this method held its own write handle.
            FC = GETFCMA(F1F);     //  砼轴心抗压强度
            // The single FY value is used both for the tension steel AS and for the compression
            // steel ASB in every formula below.
            FY = Rallaren1.GETFY(ISS);
            // A is the concrete-block factor: 1.0 up to grade 50, 0.94 from grade 80, and linear
            // in between; for example grade 65 gives 1 − 0.06 × 15 / 30 = 0.97.
            if (F1F <= 50.0) { A = 1.0f; }
            else if (F1F >= 80.0) { A = 0.94f; }
            else { A = 1.0f - 0.06f * (F1F - 50.0f) / 30.0f; }


            // FBMAX is only printed to the table file in the rectangular branch and plays no part
            // in the moment.
            float FBMAX = Rcmbm.ALFSMAX(F1F, ISS);            //  相对受压区高度限值
            float FK1 = Rcmbm.CKMAX(F1F, ISS);   // 改为 GB50367-2013
            // XDB1 is the depth limit x ≤ ξb·h0; for example a ξb of 0.518 with h0 = 565 gives
            // 292.7 mm, and any larger x is cut back to this value.
            float XDB1 = FK1 * H0;                            //   极限相对受压区高度ξ[b]
            // FBFM is overwritten on several paths, and only the final summary built after the
            // moment is calculated reaches StaticParameter.TXT.
            string FBFM;
            System.IO.FileStream aFile = new System.IO.FileStream("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            System.IO.StreamWriter filestream1 = new System.IO.StreamWriter(aFile, System.Text.Encoding.GetEncoding("GB2312"));    // 工作输出
            //-------------------------
            System.IO.FileStream aFile2 = new System.IO.FileStream("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            System.IO.StreamWriter filestream2 = new System.IO.StreamWriter(aFile2); //表格输出用
                                                                                     //-----------------------------------
            if (IBF <= IB)
            {
                // This is the rectangular case: the flange is no wider than the web, so the web
                // width b carries all the compression.
                filestream1.WriteLine("按照《建筑抗震鉴定标准》GB50023-2009式(E.0.2-2)\\\\[9pt]");
                // x = fy(As − A's)/(α1·fc·b). Example: fy 360, As 1500, A's 0, grade 30 (fc =
                // 16.5) and b 250 give 540000 / 4125 ≈ 130.9 mm.
                XD = (FY * (AS - ASB)) / (A * FC * IB);
                // There are two LaTeX forms: up to grade 50 the factor is printed as the literal
                // 1, and above it the computed A is printed.
                if (F1F <= 50)
                {
                    filestream1.WriteLine("$x=\\frac{{f_y A_s-f'_y A'_s}}{{\\alpha_{{10}}f_{{cm0}}b}}=\\frac{{{0,5:F0}\\times({1,9:F1}-{2,9:F1})}}{{1\\times{3,4:F1}\\times{4,4}}}={5,7:F1}mm$\\\\[9pt]", FY, AS, ASB, FC, IB, XD);
                }
                else
                {
                    filestream1.WriteLine("$x=\\frac{{f_y A_s-f'_y A'_s}}{{\\alpha_{{10}}f_{{cm0}}b}}=\\frac{{{0,5:F0}\\times({1,9:F1}-{2,9:F1})}}{{{3,5:F3}\\times{4,4:F1}H\\times{5,4}}}={6,7:F1}mm$\\\\[9pt]", FY, AS, ASB, A, FC, IB, XD);
                }
                filestream2.WriteLine(" αsmax={0,6:F3}; ξb={1,6:F3}", FBMAX, FK1);
                // With compression steel present and x < 2a', moments are taken about the
                // compression steel and the concrete is ignored. When ASB ≤ 0.01 this test is
                // skipped even for a small x, and the general formula below is used. Example: fy
                // 360, As 1500, h0 565 and a' 35 give 360 × 1500 × 530 ≈ 286.2 kN·m.
                if (ASB > 0.01 && XD < (2 * IAB))
                {
                    //modified,2003.3.1,for 受压区砼骨料破碎难以浇实时
                    filestream2.WriteLine("算出的x={0,6:F1}mm, 取x=2a'={1,7:F2}mm", XD, 2.0f * IAB);
                    FBFM = string.Format("算出的x={0,6:F1}mm,取x=2a'={1,7:F2}mm", XD, 2.0f * IAB);
                    filestream1.WriteLine("算出的$x={0,6:F1}mm,\\ $取$x=2a'={1,7:F1}mm$\\\\[9pt]", XD, 2.0f * IAB);
                    XD = 2.0f * IAB;
                    filestream1.WriteLine("按照《建筑抗震鉴定标准》GB50023-2009式(E.0.2-1)\\\\[9pt]");
                    XM = (1.0f * FY * AS * (H0 - IAB));
                    filestream2.WriteLine(" 按照《建筑抗震鉴定标准》GB50023-2009式(E.0.2-1), Mu=Fy×As×(h0-a')");
                    filestream1.WriteLine("$M_{{u0}}=f_yA_s(h_0-a'_s)={0,4:F0}\\times{1,7:F1}\\times({2,4}-{3,3})={4,12:F2}kN\\bullet m$\\\\[9pt]", FY, AS, IH - IA, IAB, XM / (1.0E6));
                }
                else
                { if (XD <= XDB1) { filestream1.WriteLine("$x\\leq\\xi_bh_0={0,5:F3}\\times{1,4}mm={2,6:F1}mm$\\\\[9pt]", FK1, IH - IA, XDB1); filestream2.WriteLine("  x={0,6:F1} mm; ξ={1,5:F3}", XD, XD / H0); FBFM = string.Format("x={0,6:F1} mm; ξ={1,5:F3}", XD, XD / H0); }//'满足适筋条件
                    else { KCHAO = 1; filestream1.WriteLine("$x>\\xi_bh_0={0,5:F3}\\times{1,4}mm={2,6:F1}mm$,\\ 取$x=\\xi_bh_0={3,6:F1}mm$\\\\[9pt]", FK1, IH - IA, XDB1, XDB1); XD = XDB1; filestream2.WriteLine("  x={0,6:F1} mm; ξ={1,5:F3}", XD, XD / H0); FBFM = string.Format("x={0,6:F1} mm; ξ={1,5:F3}", XD, XD / H0); }
                    // x has already been capped at XDB1 above, and KCHAO = 1 marks that cap.
                    filestream1.WriteLine("按照《建筑抗震鉴定标准》GB50023-2009式(E.0.2-1)\\\\[9pt]");
                    filestream2.WriteLine(" Mu=α1×Fc×b×x×(h0-x/2)+Fy×A's×(h0 - a')");
                    filestream1.WriteLine("$M_{u0}=\\alpha_{10}f_{cm}bx(h_0-0.5x)+f'_yA'_s(h_0-a')$\\\\[9pt]");
                    // Concrete block plus compression steel. Continuing the example with x = 130.9
                    // and A's = 0: 4125 × 130.9 × (565 − 65.45) ≈ 269.7 kN·m.
                    XM = (A * FC * IB * XD * (H0 - 0.5f * XD) + FY * ASB * (H0 - IAB));
                    filestream1.WriteLine("\\indent$=1\\times{0,4:F1}\\times{1,4}\\times{2,6:F2}\\times({3,4}-0.5\\times{4,7:F2})+{5,5:F0}\\times{6,9:F1}\\times({7,4}-{8,3})$\\\\[9pt]", FC, IB, XD, IH - IA, XD, FY, ASB, IH - IA, IAB);
                    filestream1.WriteLine("\\indent$={0,7:F2}kN\\bullet m$\\\\[9pt]", (XM / (1.0E6)));

                }
                // This summary is written whichever sub-branch ran, so the table file always ends
                // the rectangular case with Mu in kN·m.
                filestream2.WriteLine(" 原梁能承担弯矩 Mu={0,9:F1}kN·m", XM / (1.0E6));
                FBFM = string.Format("原梁能承担弯矩 Mu={0,9:F1}kN·m", XM / (1.0E6));
                // StaticParameter.TXT is only set in this rectangular branch; the flanged branch
                // leaves whatever value it held before.
                StaticParameter.TXT = FBFM;

            }//IBF<=IB                        
            else  //(IBF>IB) 
            {
                // This is the flanged case: it first assumes the neutral axis lies in the flange,
                // using the full width b'f to find x.
                filestream1.WriteLine("按照《建筑抗震鉴定标准》GB50023-2009式(E.0.2-2)\\\\[9pt]");
                XD = (FY * (AS - ASB)) / (A * FC * IBF);
                filestream1.WriteLine("$x=\\frac{{f_y(A_s-A'_s)}}{{\\alpha_1f_{{c0}}b'_f}}=\\frac{{{0,4:F0}\\times({1,7:F1}-{2,7:F1})}}{{{3,4:F2}\\times{4,4:F1}\\times{5,4}}}={6,7:F2}mm$\\\\[9pt]", FY, AS, ASB, A, FC, IBF, XD);
                // If x ≤ h'f, the section is treated as a rectangle b'f wide, and, as there, x < 2a'
                // with compression steel takes moments about it. Example: fy 360, As 2000, fc 16.5
                // and b'f 600 give x = 720000 / 9900 ≈ 72.7 mm, inside a 100 mm flange.
                if (XD <= IHF)
                {
                    filestream2.WriteLine(" x=fy(As-A's)/(α1f_{{cm0}}b'f)={0,7:F2}mm; 中和轴在翼缘内", XD);
                    // Same rule as in the rectangular case: with compression steel present and x <
                    // 2a', Mu = fy·As·(h0 − a').
                    if (ASB > 0.01 && XD < (2 * IAB))
                    {
                        filestream1.WriteLine("且$x<2a'_s=2\\times{0,4}={1,4}mm$\\\\[9pt]", IAB, 2 * IAB);
                        XM = (FY * AS * (H0 - IAB));
                        filestream2.WriteLine(" x<2a', Mu=Fy×As×(h0-a')={0,4:F0}×{1,7:F1}×({2,4}-{3,3})={4,8:F2}kN·m", FY, AS, IH - IA, IAB, XM / 1.0E6);
                        filestream1.WriteLine("$M_{{u0}}=f_yA_s(h_0-a'_s)={0,4:F0}\\times{1,7:F1}\\times({2,4}-{3,3})={4,7:F2}kN\\bullet m$\\\\[9pt]", FY, AS, IH - IA, IAB, XM / (1.0E6));
                    }
                    else
                    {
                        filestream1.WriteLine("$M_{u0}=\\alpha_1f_{c0}b'_fx(h_0-0.5x)+f'_yA'_s(h_0-a'_s)$\\\\[9pt]");
                        // With the axis in the flange the section acts as a rectangle b'f wide.
                        // With the flange example above (x ≈ 72.7, b'f 600) and h0 565: 9900 ×
                        // 72.7 × (565 − 36.4) ≈ 380.5 kN·m.
                        XM = A * FC * IBF * XD * (H0 - 0.5f * XD) + FY * ASB * (H0 - IAB);
                        filestream2.WriteLine(" Mu=α1×fc×b'f×x(h0-0.5x)+F'y×A's×(h0-a')={0,4:F2}×{1,4:F1}×{2,5}×{3,6:F2}×({4,4}-0.5×{5,6:F2})+{6,4:F0}×{7,7:F1}×({8,4}-{9,3})={10,8:F2}kN·m", A, FC, IBF, XD, IH - IA, XD, FY, ASB, IH - IA, IAB, XM / 1.0E6);
                        filestream1.WriteLine("\\indent$={0,4:F2}\\times{1,4:F1}\\times{2,5}\\times{3,6:F2}\\times({4,4}-0.5\\times{5,6:F2})+{6,4:F0}\\times{7,7:F1}\\times({8,4}-{9,3})={10,8:F2}kN\\bullet m$\\\\[9pt]", A, FC, IBF, XD, IH - IA, XD, FY, ASB, IH - IA, IAB, XM / 1.0E6);
                    }
                }
                else
                {
                    filestream1.WriteLine("$x=\\frac{f_yA_s-f'_yA'_s-\\alpha_1f_{cm0}(b'_f-b)h'_f}{\\alpha_1f_{c0}b}$\\\\[9pt]");
                    // The axis lies in the web: the overhanging flange force α1·fc·(b'f − b)·h'f
                    // is subtracted before dividing by the web width. Example: fy 360, As 4000, fc
                    // 16.5, b'f 600, b 250, h'f 100 give (1440000 − 577500) / 4125 ≈ 209.1 mm; the
                    // first trial gave 145.5 mm, more than 100, which is why this branch runs.
                    XD = (FY * (AS - ASB) - A * FC * (IBF - IB) * IHF) / (A * FC * IB);
                    filestream2.WriteLine(" x=[FyAs-f'yA's-α1Fcm0(b'f-b)h'f]/(α1Fcm0b)={0,8:F2}mm", XD);
                    filestream1.WriteLine("\\indent$=\\frac{{{0,4:F0}\\times({1,9:F1}-{2,9:F1})-{3,4:F2}\\times{4,4:F1}\\times({5,5}-{6,4})\\times{7,5}}}{{{8,4:F2}\\times{9,4:F1}\\times{10,4}}}={11,6:F1}mm$\\\\[9pt]", FY, AS, ASB, A, FC, IBF, IB, IHF, A, FC, IB, XD);
                    // Within the limit x ≤ ξb·h0 the computed x is kept as it is, and KCHAO stays
                    // 0.
                    if (XD <= XDB1)
                    {
                        filestream1.WriteLine("$x\\leq\\xi_bh_0={0,5:F3}\\times{1,4}={2,6:F1}mm$\\\\[9pt]", FK1, IH - IA, XDB1);
                        filestream2.WriteLine(" x≤ξb×h0={0,5:F3}×{1,4}={2,6:F1}mm", FK1, IH - IA, XDB1);
                        // Here the section is treated as having no compression steel when ASB is
                        // below 0.1, while the other checks in this method use 0.01 as their
                        // threshold.
                        if (ASB < 0.1)   //单筋梁
                        {
                            filestream1.WriteLine("$M_{u0}=\\alpha_1f_{cm0}bx(h_0-0.5x)+\\alpha_1f_{cm0}(b'_f-b)h'_f(h_0-0.5h'_f)$\\\\[9pt]");
                            // Web block plus flange overhang, each about its own centroid.
                            // Continuing the example: 4125 × 209.1 × (565 − 104.6) ≈ 397.2 plus
                            // 577500 × (565 − 50) ≈ 297.4, giving about 694.6 kN·m.
                            XM = (A * FC * IB * XD * (H0 - 0.5f * XD) + A * FC * (IBF - IB) * IHF * (H0 - 0.5f * (IHF)));
                            filestream1.WriteLine("\\indent$={0,5:F3}\\times{1,4:F1}\\times{2,4}\\times{3,6:F1}\\times({4,4}-0.5\\times{5,6:F1})$\\\\[9pt]", A, FC, IB, XD, IH - IA, XD);
                            filestream1.WriteLine("\\indent$+{0,5:F3}\\times{1,4:F1}\\times({2,5}-{3,4})\\times{4,4}\\times({5,4}-0.5\\times{6,5})={7,8:F2}kN\\bullet m$\\\\[9pt]", A, FC, IBF, IB, IHF, IH - IA, IHF, XM / 1.0E6);
                            filestream2.WriteLine(" Mu=α1Fcm0bx(h0-0.5x)+α1Fcm0(b'f-b)h'f(h0-0.5h'f)={0,8:F2}kN·m", XM / 1.0E6);
                        }
                        else //(ASB>=0.1)
                        {
                            // When x exceeds 2a' the compression steel has yielded, so its force
                            // fy·A's·(h0 − a') is added to the two concrete terms.
                            if (XD > (2 * IAB))
                            {
                                filestream1.WriteLine("且$x\\geq 2a'_s=2\\times{0,4}={1,4}mm$\\\\[9pt]", IAB, 2 * IAB);
                                filestream2.WriteLine(" 按照《建筑抗震鉴定标准》GB50023-2009式(E.0.2-1)");
                                filestream1.WriteLine("按照《建筑抗震鉴定标准》GB50023-2009式(E.0.2-1)\\\\[9pt]");
                                XM = (A * FC * IB * XD * (H0 - 0.5f * XD) + A * FC * (IBF - IB) * IHF * (H0 - 0.5f * (IHF)));
                                filestream1.WriteLine("$M_{u0}=\\alpha_1f_{cm0}bx(h_0-0.5x)+\\alpha_1f_{cm0}(b'_f-b)h'_f(h_0-0.5h'_f)+f'_yA'_s(h_0-a'_s)$\\\\[9pt]");

                                XM = (XM + FY * ASB * (H0 - IAB));
                                filestream1.WriteLine("\\indent$={0,5:F3}\\times{1,4:F1}\\times{2,4}\\times{3,6:F1}\\times({4,4}-0.5\\times{5,6:F1})$\\\\[9pt]", A, FC, IB, XD, IH - IA, XD);//RALLAREN11.2.7
                                filestream1.WriteLine("\\indent$+{0,5:F3}\\times{1,4:F1}\\times({2,5}-{3,4})\\times{4,5}\\times({5,4}-0.5\\times{6,6})$\\\\[9pt]", A, FC, IBF, IB, IHF, IH - IA, IHF);
                                filestream1.WriteLine("\\indent$+{0,5:F1}\\times{1,7:F1}\\times({2,4}-{3,4})={4,8:F2}kN\\bullet m$\\\\[9pt]", FY, ASB, IH - IA, IAB, XM / 1.0E6);//RALLAREN11.2.7
                                filestream2.WriteLine(" Mu=α1Fcm0bx(h0-0.5x)+α1Fcm0(b'f-b)h'f(h0-0.5h'f)+F'yA's(h0-a's)={0,8:F2}kN·m", XM / 1.0E6);//RALLAREN11.2.7
                            }
                            else if (XD < 2 * IAB)
                            {
                                filestream1.WriteLine("且$x<2a'_s=2\\times{0,4}={1,4}mm$\\\\[9pt]", IAB, 2 * IAB);
                                // When x < 2a' the same moment-about-compression-steel rule as in
                                // the other branches applies, and it uses only As.
                                XM = (FY * AS * (H0 - IAB));
                                filestream1.WriteLine("$M_{{u0}}=f_y(h_0-a'_s)={0,4:F0}\\times{1,7:F1}\\times({2,4}-{3,3})={4,7:F2}kN\\bullet m$\\\\[9pt]", FY, AS, IH - IA, IAB, XM / (1.0E6));

                            }
                        }

                    }//适筋条件
                    else
                    {

                        // This is the over-reinforced case: KCHAO is set, x is replaced by ξb·h0,
                        // and the moment below is built from the capped x.
                        KCHAO = 1;
                        filestream1.WriteLine("$x>\\xi_bh_0={0,5:F3}\\times{1,4}={2,6:F1}mm$,\\ 取$x=\\xi_bh_0={3,6:F1}mm$\\\\[9pt]", FK1, IH - IA, XDB1, XDB1);
                        filestream2.WriteLine(" x>ξb×h0={0,5:F3}×{1,4}={2,6:F1}mm,取x={3,6:F1}mm", FK1, IH - IA, XDB1, XDB1);
                        XD = XDB1;
                        filestream2.WriteLine(" 按照《建筑抗震鉴定标准》GB50023-2009式(E.0.2-1)");
                        filestream1.WriteLine("按照《建筑抗震鉴定标准》GB50023-2009式(E.0.2-1)\\\\[9pt]");
                        // The concrete part is computed once here because both the single-steel
                        // and double-steel cases below start from it; the double case then adds
                        // the steel term.
                        XM = (A * FC * IB * XD * (H0 - 0.5f * XD) + A * FC * (IBF - IB) * IHF * (H0 - 0.5f * (IHF)));

                        // This branch uses 0.01 as its threshold, whereas the under-reinforced
                        // branch above uses 0.1.
                        if (ASB <= 0.01)   //单筋梁
                        {
                            filestream1.WriteLine("$M_{u0}=\\alpha_1f_{cm}bx(h_0-0.5x)+\\alpha_1f_{cm}(b'_f-b)h'_f(h_0-0.5h'_f)$\\\\[9pt]");
                            filestream1.WriteLine("\\indent$={0,5:F3}\\times{1,4:F1}\\times{2,4}\\times{3,6:F1}\\times({4,4}-0.5\\times{5,6:F1})$\\\\[9pt]", A, FC, IB, XD, IH - IA, XD);
                            filestream1.WriteLine("\\indent$+{0,5:F3}\\times{1,4:F1}\\times({2,5}-{3,4})\\times{4,5}\\times({5,4}-0.5\\times{6,6})$\\\\[9pt]", A, FC, IBF, IB, IHF, IH - IA, IHF);
                            filestream1.WriteLine("\\indent$={0,8:F2}kN\\bullet m$\\\\[9pt]", XM / 1.0E6);
                            filestream2.WriteLine(" Mu=α1Fcmbx(h0-0.5x)+α1Fcm(b'f-b)h'f(h0-0.5h'f){0,8:F2}kN·m)", XM / 1.0E6);
                        }
                        else if (ASB > 0.01)
                        {
                            filestream1.WriteLine("$M_{u0}=\\alpha_1f_{cm0}bx(h_0-0.5x)+\\alpha_1f_{cm0}(b'_f -b)h'_f(h_0-0.5h'_f)+f'_yA'_s(h_0-a'_s)$\\\\[9pt]");

                            XM = (XM + FY * ASB * (H0 - IAB));
                            filestream1.WriteLine("\\indent$={0,5:F3}\\times{1,4:F1}\\times{2,4}\\times{3,6:F1}\\times({4,4}-0.5\\times{5,6:F1})$\\\\[9pt]", A, FC, IB, XD, IH - IA, XD);//RALLAREN11.2.7
                            filestream1.WriteLine("\\indent$+{0,5:F3}\\times{1,4:F1}\\times({2,5}-{3,4})\\times{4,5}\\times({5,4}-0.5\\times{6,6})$\\\\[9pt]", A, FC, IBF, IB, IHF, IH - IA, IHF);//RALLAREN11.2.7
                            filestream1.WriteLine("\\indent$+{0,5:F0}\\times{1,7:F1}\\times({2,4}-{3,4})={4,12:F2}kN\\bullet m$\\\\[9pt]", FY, ASB, IH - IA, IAB, XM / (1.0E6));//RALLAREN11.2.7//05.4.5
                            filestream2.WriteLine(" Mu0=α1Fcmbx(h0-0.5x)+α1Fcm(b'f-b)h'f(h0-0.5h'f)+F'yA's(h0-a's)={0,12:F2}kN·m", XM / (1.0E6));//RALLAREN11.2.7//05.4.7

                        }
                    }
                }
            }

            // For LABC 1 the moment is divided by 0.6375, which the printed formula gives as
            // 0.85·γRE; for example 269.7 becomes about 423.1 kN·m. The printed value divides by
            // 637500 so that it comes out directly in kN·m.
            if (LABC == 1)
            {
                filestream1.WriteLine("抗震设计时$M_{{u0E}}=\\frac{{M_u}}{{0.85\\gamma_{{RE}}}}=\\frac{{M_u}}{{0.6375}}=\\frac{{{0,8:F2} }}{{0.6375}}={1,8:F2}kN\\bullet m$\\\\[9pt]", (XM / (1.0E6)), (XM / 637500.0));
                XM = (XM / 0.63750005f);
            }
            if (LABC == 2)
            {
                // For LABC 2 the divisor is 0.75 (269.7 becomes about 359.6 kN·m). Any other LABC
                // returns the moment unchanged.
                filestream1.WriteLine("抗震设计时$M_{{u0E}}=\\frac{{M_u}}{{\\gamma_{{RE}}}}=\\frac{{M_u}}{{0.75}}=\\frac{{{0,8:F2} }}{{0.75}}={1,8:F2}kN\\bullet m$\\\\[9pt]", (XM / (1.0E6)), XM / 750000.0);
                XM = XM / 0.75f;
            }

            // The streams are released here, after the seismic line, so that line is the last one
            // this call adds to temp9.tex.
            filestream1.Close();
            filestream2.Close();

        }

        /// <summary>
        /// Same branches, formulas and output as the float overload, carried out in double
        /// precision. Because F1F is a double, this overload calls the double GETFCMA.
        /// </summary>
        public static void BMMU0AB(
                int LABC,     //  1=剪力墙 2=框架 
                int IA,       //  梁内哪一点
                int IAB,      //  砼保护层厚度
                int IB,       //  梁宽度
                int IH,       //  梁高度
                int IBF,      //  梁翼缘宽度
                double IHF,     //  梁翼缘厚度
                int IC0,      //  砼计算强度
                int ISS,      //  筋钢强度
                out int KCHAO,      //  XD>XDB 超筋标志=1
                double AS,       //  原有筋面积
                double ASB,      //  加固筋面积
                out double XM       //  计算允许的截面极限弯矩值(上限或下限)
            )
        {
            XM = 0;
            double A,//r.c.c    
                  XD,
                  F1F,
                  FC,
                  FY,
                  H0;


            H0 = IH - IA;
            F1F = IC0;
            KCHAO = 0;
            // As in the float overload, strengths are obtained before the files are opened, since
            // an out-of-range grade makes GETFCMA append to text8.tex itself.
            FC = GETFCMA(F1F);      //  砼轴心抗压强度
            FY = Rallaren1.GETFY(ISS);
            if (F1F <= 50.0) { A = 1.0; }
            else if (F1F >= 80.0) { A = 0.94f; }
            else { A = 1.0 - 0.06f * (F1F - 50.0) / 30.0; }

            double FBMAX = Rcmbm.ALFSMAX(F1F, ISS);            //  相对受压区高度限值
            double FK1 = Rcmbm.CKMAX(F1F, ISS);//改为 GB50367-2013
            double XDB1 = FK1 * H0;                            //   极限相对受压区高度ξ[b]
            string FBFM;
            System.IO.FileStream aFile = new System.IO.FileStream("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            System.IO.StreamWriter filestream1 = new System.IO.StreamWriter(aFile, System.Text.Encoding.GetEncoding("GB2312"));    // 工作输出
            //-------------------------
            System.IO.FileStream aFile2 = new System.IO.FileStream("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            System.IO.StreamWriter filestream2 = new System.IO.StreamWriter(aFile2); //表格输出用
                                                                                     //-----------------------------------
            if (IBF <= IB)
            {
                filestream1.WriteLine("按照《建筑抗震鉴定标准》GB50023-2009式(E.0.2-2)\\\\[9pt]");
                XD = (FY * (AS - ASB)) / (A * FC * IB);
                if (F1F <= 50)
                {
                    filestream1.WriteLine("$x=\\frac{{f_y A_s-f'_y A'_s}}{{\\alpha_{{10}}f_{{cm0}}b}}=\\frac{{{0,5:F0}\\times({1,9:F1}-{2,9:F1})}}{{1\\times{3,4:F1}\\times{4,4}}}={5,7:F1}mm$\\\\[9pt]", FY, AS, ASB, FC, IB, XD);
                }
                else
                {
                    filestream1.WriteLine("$x=\\frac{{f_y A_s-f'_y A'_s}}{{\\alpha_{{10}}f_{{cm0}}b}}=\\frac{{{0,5:F0}\\times({1,9:F1}-{2,9:F1})}}{{{3,5:F3}\\times{4,4:F1}H\\times{5,4}}}={6,7:F1}mm$\\\\[9pt]", FY, AS, ASB, A, FC, IB, XD);
                }

                filestream2.WriteLine(" αsmax={0,6:F3}; ξb={1,6:F3}", FBMAX, FK1);
                // The 2a' rule again needs ASB > 0.01; the literal 2.0f is widened to double, so
                // 2a' is exact for integer IAB.
                if (ASB > 0.01 && XD < (2 * IAB))
                {
                    //modified,2003.3.1,for 受压区砼骨料破碎难以浇实时
                    filestream2.WriteLine("算出的x={0,6:F1}mm, 取x=2a'={1,7:F2}mm", XD, 2.0f * IAB);
                    FBFM = string.Format("算出的x={0,6:F1}mm,取x=2a'={1,7:F2}mm", XD, 2.0f * IAB);
                    filestream1.WriteLine("算出的$x={0,6:F1}mm,\\ $取$x=2a'={1,7:F1}mm$\\\\[9pt]", XD, 2.0f * IAB);
                    XD = 2.0f * IAB;
                    filestream1.WriteLine("按照《建筑抗震鉴定标准》GB50023-2009式(E.0.2-1)\\\\[9pt]");
                    XM = (1.0f * FY * AS * (H0 - IAB));
                    filestream2.WriteLine(" 按照《建筑抗震鉴定标准》GB50023-2009式(E.0.2-1), Mu=Fy×As×(h0-a')");
                    filestream1.WriteLine("$M_{{u0}}=f_yA_s(h_0-a'_s)={0,4:F0}\\times{1,7:F1}\\times({2,4}-{3,3})={4,12:F2}kN\\bullet m$\\\\[9pt]", FY, AS, IH - IA, IAB, XM / (1.0E6));
                }
                else
                {
                    // Only this test sets the capped-x path; x exactly equal to ξb·h0 counts as
                    // within the limit.
                    if (XD <= XDB1)
                    {
                        filestream1.WriteLine("$x\\leq\\xi_bh_0={0,5:F3}\\times{1,4}mm={2,6:F1}mm$\\\\[9pt]", FK1, IH - IA, XDB1);
                        filestream2.WriteLine("  x={0,6:F1} mm; ξ={1,5:F3}", XD, XD / H0);
                        FBFM = string.Format("x={0,6:F1} mm; ξ={1,5:F3}", XD, XD / H0);
                    }//'满足适筋条件
                    else
                    {
                        KCHAO = 1;
                        filestream1.WriteLine("$x>\\xi_bh_0={0,5:F3}\\times{1,4}mm={2,6:F1}mm$,\\ 取$x=\\xi_bh_0={3,6:F1}mm$\\\\[9pt]", FK1, IH - IA, XDB1, XDB1);
                        XD = XDB1;
                        filestream2.WriteLine("  x={0,6:F1} mm; ξ={1,5:F3}", XD, XD / H0);
                        FBFM = string.Format("x={0,6:F1} mm; ξ={1,5:F3}", XD, XD / H0);
                    }
                    filestream1.WriteLine("按照《建筑抗震鉴定标准》GB50023-2009式(E.0.2-1)\\\\[9pt]");
                    filestream2.WriteLine(" Mu=α1×Fc×b×x×(h0-x/2)+Fy×A's×(h0 - a')");
                    filestream1.WriteLine("$M_{u0}=\\alpha_{10}f_{cm}bx(h_0-0.5x)+f'_yA'_s(h_0-a')$\\\\[9pt]");
                    XM = (A * FC * IB * XD * (H0 - 0.5 * XD) + FY * ASB * (H0 - IAB));
                    filestream1.WriteLine("\\indent$=1\\times{0,4:F1}\\times{1,4}\\times{2,6:F2}\\times({3,4}-0.5\\times{4,7:F2})+{5,5:F0}\\times{6,9:F1}\\times({7,4}-{8,3})$\\\\[9pt]", FC, IB, XD, IH - IA, XD, FY, ASB, IH - IA, IAB);
                    filestream1.WriteLine("\\indent$={0,7:F2}kN\\bullet m$\\\\[9pt]", (XM / (1.0E6)));

                }
                filestream2.WriteLine(" 原梁能承担弯矩 Mu={0,9:F1}kN·m", XM / (1.0E6));
                FBFM = string.Format("原梁能承担弯矩 Mu={0,9:F1}kN·m", XM / (1.0E6));
                StaticParameter.TXT = FBFM;

            }//IBF<=IB                        
            else  //(IBF>IB) 
            {
                filestream1.WriteLine("按照《建筑抗震鉴定标准》GB50023-2009式(E.0.2-2)\\\\[9pt]");
                XD = (FY * (AS - ASB)) / (A * FC * IBF);
                filestream1.WriteLine("$x=\\frac{{f_y(A_s-A'_s)}}{{\\alpha_1f_{{c0}}b'_f}}=\\frac{{{0,4:F0}\\times({1,7:F1}-{2,7:F1})}}{{{3,4:F2}\\times{4,4:F1}\\times{5,4}}}={6,7:F2}mm$\\\\[9pt]", FY, AS, ASB, A, FC, IBF, XD);
                // IHF is a double here, so a flange thickness such as 120.5 mm is compared with x
                // without rounding.
                if (XD <= IHF)
                {
                    filestream2.WriteLine(" x=fy(As-A's)/(α1f_{{cm0}}b'f)={0,7:F2}mm; 中和轴在翼缘内", XD);
                    if (ASB > 0.01 && XD < (2 * IAB))
                    {
                        filestream1.WriteLine("且$x<2a'_s=2\\times{0,4}={1,4}mm$\\\\[9pt]", IAB, 2 * IAB);
                        XM = (FY * AS * (H0 - IAB));
                        filestream2.WriteLine(" x<2a', Mu=Fy×As×(h0-a')={0,4:F0}×{1,7:F1}×({2,4}-{3,3})={4,8:F2}kN·m", FY, AS, IH - IA, IAB, XM / 1.0E6);
                        filestream1.WriteLine("$M_{{u0}}=f_yA_s(h_0-a'_s)={0,4:F0}\\times{1,7:F1}\\times({2,4}-{3,3})={4,7:F2}kN\\bullet m$\\\\[9pt]", FY, AS, IH - IA, IAB, XM / (1.0E6));
                    }
                    else
                    {
                        filestream1.WriteLine("$M_{u0}=\\alpha_1f_{c0}b'_fx(h_0-0.5x)+f'_yA'_s(h_0-a'_s)$\\\\[9pt]");
                        XM = A * FC * IBF * XD * (H0 - 0.5 * XD) + FY * ASB * (H0 - IAB);
                        filestream2.WriteLine(" Mu=α1×fc×b'f×x(h0-0.5x)+F'y×A's×(h0-a')={0,4:F2}×{1,4:F1}×{2,5}×{3,6:F2}×({4,4}-0.5×{5,6:F2})+{6,4:F0}×{7,7:F1}×({8,4}-{9,3})={10,8:F2}kN·m", A, FC, IBF, XD, IH - IA, XD, FY, ASB, IH - IA, IAB, XM / 1.0E6);
                        filestream1.WriteLine("\\indent$={0,4:F2}\\times{1,4:F1}\\times{2,5}\\times{3,6:F2}\\times({4,4}-0.5\\times{5,6:F2})+{6,4:F0}\\times{7,7:F1}\\times({8,4}-{9,3})={10,8:F2}kN\\bullet m$\\\\[9pt]", A, FC, IBF, XD, IH - IA, XD, FY, ASB, IH - IA, IAB, XM / 1.0E6);
                    }
                }
                else
                {
                    filestream1.WriteLine("$x=\\frac{f_yA_s-f'_yA'_s-\\alpha_1f_{cm0}(b'_f-b)h'_f}{\\alpha_1f_{c0}b}$\\\\[9pt]");
                    // This is the web-axis formula, unchanged from the float overload; a negative
                    // result would mean the flange overhang alone exceeds the net steel force.
                    XD = (FY * (AS - ASB) - A * FC * (IBF - IB) * IHF) / (A * FC * IB);
                    filestream2.WriteLine(" x=[FyAs-f'yA's-α1Fcm0(b'f-b)h'f]/(α1Fcm0b)={0,8:F2}mm", XD);
                    filestream1.WriteLine("\\indent$=\\frac{{{0,4:F0}\\times({1,9:F1}-{2,9:F1})-{3,4:F2}\\times{4,4:F1}\\times({5,5}-{6,4})\\times{7,5}}}{{{8,4:F2}\\times{9,4:F1}\\times{10,4}}}={11,6:F1}mm$\\\\[9pt]", FY, AS, ASB, A, FC, IBF, IB, IHF, A, FC, IB, XD);
                    if (XD <= XDB1)
                    {
                        filestream1.WriteLine("$x\\leq\\xi_bh_0={0,5:F3}\\times{1,4}={2,6:F1}mm$\\\\[9pt]", FK1, IH - IA, XDB1);
                        filestream2.WriteLine(" x≤ξb×h0={0,5:F3}×{1,4}={2,6:F1}mm", FK1, IH - IA, XDB1);
                        if (ASB < 0.1)   //单筋梁
                        {
                            filestream1.WriteLine("$M_{u0}=\\alpha_1f_{cm0}bx(h_0-0.5x)+\\alpha_1f_{cm0}(b'_f-b)h'_f(h_0-0.5h'_f)$\\\\[9pt]");
                            XM = (A * FC * IB * XD * (H0 - 0.5 * XD) + A * FC * (IBF - IB) * IHF * (H0 - 0.5 * (IHF)));
                            filestream1.WriteLine("\\indent$={0,5:F3}\\times{1,4:F1}\\times{2,4}\\times{3,6:F1}\\times({4,4}-0.5\\times{5,6:F1})$\\\\[9pt]", A, FC, IB, XD, IH - IA, XD);
                            filestream1.WriteLine("\\indent$+{0,5:F3}\\times{1,4:F1}\\times({2,5}-{3,4})\\times{4,4}\\times({5,4}-0.5\\times{6,5})={7,8:F2}kN\\bullet m$\\\\[9pt]", A, FC, IBF, IB, IHF, IH - IA, IHF, XM / 1.0E6);
                            filestream2.WriteLine(" Mu=α1Fcm0bx(h0-0.5x)+α1Fcm0(b'f-b)h'f(h0-0.5h'f)={0,8:F2}kN·m", XM / 1.0E6);
                        }
                        else
                        {
                            if (XD > (2 * IAB))
                            {
                                filestream1.WriteLine("且$x\\geq 2a'_s=2\\times{0,4}={1,4}mm$\\\\[9pt]", IAB, 2 * IAB);
                                filestream2.WriteLine(" 按照《建筑抗震鉴定标准》GB50023-2009式(E.0.2-1)");
                                filestream1.WriteLine("按照《建筑抗震鉴定标准》GB50023-2009式(E.0.2-1)\\\\[9pt]");
                                XM = (A * FC * IB * XD * (H0 - 0.5 * XD) + A * FC * (IBF - IB) * IHF * (H0 - 0.5 * (IHF)));
                                filestream1.WriteLine("$M_{u0}=\\alpha_1f_{cm0}bx(h_0-0.5x)+\\alpha_1f_{cm0}(b'_f-b)h'_f(h_0-0.5h'_f)+f'_yA'_s(h_0-a'_s)$\\\\[9pt]");

                                XM = (XM + FY * ASB * (H0 - IAB));
                                filestream1.WriteLine("\\indent$={0,5:F3}\\times{1,4:F1}\\times{2,4}\\times{3,6:F1}\\times({4,4}-0.5\\times{5,6:F1})$\\\\[9pt]", A, FC, IB, XD, IH - IA, XD);//RALLAREN11.2.7
                                filestream1.WriteLine("\\indent$+{0,5:F3}\\times{1,4:F1}\\times({2,5}-{3,4})\\times{4,5}\\times({5,4}-0.5\\times{6,6})$\\\\[9pt]", A, FC, IBF, IB, IHF, IH - IA, IHF);
                                filestream1.WriteLine("\\indent$+{0,5:F1}\\times{1,7:F1}\\times({2,4}-{3,4})={4,8:F2}kN\\bullet m$\\\\[9pt]", FY, ASB, IH - IA, IAB, XM / 1.0E6);//RALLAREN11.2.7
                                filestream2.WriteLine(" Mu=α1Fcm0bx(h0-0.5x)+α1Fcm0(b'f-b)h'f(h0-0.5h'f)+F'yA's(h0-a's)={0,8:F2}kN·m", XM / 1.0E6);//RALLAREN11.2.7
                            }
                            else if (XD < 2 * IAB)
                            {
                                filestream1.WriteLine("且$x<2a'_s=2\\times{0,4}={1,4}mm$\\\\[9pt]", IAB, 2 * IAB);
                                XM = (FY * AS * (H0 - IAB));
                                filestream1.WriteLine("$M_{{u0}}=f_y(h_0-a'_s)={0,4:F0}\\times{1,7:F1}\\times({2,4}-{3,3})={4,7:F2}kN\\bullet m$\\\\[9pt]", FY, AS, IH - IA, IAB, XM / (1.0E6));

                            }
                        }

                    }//适筋条件
                    else
                    {

                        KCHAO = 1;
                        filestream1.WriteLine("$x>\\xi_bh_0={0,5:F3}\\times{1,4}={2,6:F1}mm$,\\ 取$x=\\xi_bh_0={3,6:F1}mm$\\\\[9pt]", FK1, IH - IA, XDB1, XDB1);
                        filestream2.WriteLine(" x>ξb×h0={0,5:F3}×{1,4}={2,6:F1}mm,取x={3,6:F1}mm", FK1, IH - IA, XDB1, XDB1);
                        XD = XDB1;
                        filestream2.WriteLine(" 按照《建筑抗震鉴定标准》GB50023-2009式(E.0.2-1)");
                        filestream1.WriteLine("按照《建筑抗震鉴定标准》GB50023-2009式(E.0.2-1)\\\\[9pt]");
                        XM = (A * FC * IB * XD * (H0 - 0.5 * XD) + A * FC * (IBF - IB) * IHF * (H0 - 0.5 * (IHF)));

                        // This uses the same 0.01 threshold as the float overload; the else below
                        // covers every ASB above it.
                        if (ASB <= 0.01)   //单筋梁
                        {
                            filestream1.WriteLine("$M_{u0}=\\alpha_1f_{cm}bx(h_0-0.5x)+\\alpha_1f_{cm}(b'_f-b)h'_f(h_0-0.5h'_f)$\\\\[9pt]");
                            filestream1.WriteLine("\\indent$={0,5:F3}\\times{1,4:F1}\\times{2,4}\\times{3,6:F1}\\times({4,4}-0.5\\times{5,6:F1})$\\\\[9pt]", A, FC, IB, XD, IH - IA, XD);
                            filestream1.WriteLine("\\indent$+{0,5:F3}\\times{1,4:F1}\\times({2,5}-{3,4})\\times{4,5}\\times({5,4}-0.5\\times{6,6})$\\\\[9pt]", A, FC, IBF, IB, IHF, IH - IA, IHF);
                            filestream1.WriteLine("\\indent$={0,8:F2}kN\\bullet m$\\\\[9pt]", XM / 1.0E6);
                            filestream2.WriteLine(" Mu=α1Fcmbx(h0-0.5x)+α1Fcm(b'f-b)h'f(h0-0.5h'f){0,8:F2}kN·m)", XM / 1.0E6);
                        }
                        else //(ASB>0.01}
                        {
                            filestream1.WriteLine("$M_{u0}=\\alpha_1f_{cm0}bx(h_0-0.5x)+\\alpha_1f_{cm0}(b'_f -b)h'_f(h_0-0.5h'_f)+f'_yA'_s(h_0-a'_s)$\\\\[9pt]");

                            XM = (XM + FY * ASB * (H0 - IAB));
                            filestream1.WriteLine("\\indent$={0,5:F3}\\times{1,4:F1}\\times{2,4}\\times{3,6:F1}\\times({4,4}-0.5\\times{5,6:F1})$\\\\[9pt]", A, FC, IB, XD, IH - IA, XD);//RALLAREN11.2.7
                            filestream1.WriteLine("\\indent$+{0,5:F3}\\times{1,4:F1}\\times({2,5}-{3,4})\\times{4,5}\\times({5,4}-0.5\\times{6,6})$\\\\[9pt]", A, FC, IBF, IB, IHF, IH - IA, IHF);//RALLAREN11.2.7
                            filestream1.WriteLine("\\indent$+{0,5:F0}\\times{1,7:F1}\\times({2,4}-{3,4})={4,12:F2}kN\\bullet m$\\\\[9pt]", FY, ASB, IH - IA, IAB, XM / (1.0E6));//RALLAREN11.2.7//05.4.5
                            filestream2.WriteLine(" Mu0=α1Fcmbx(h0-0.5x)+α1Fcm(b'f-b)h'f(h0-0.5h'f)+F'yA's(h0-a's)={0,12:F2}kN·m", XM / (1.0E6));//RALLAREN11.2.7//05.4.7

                        }
                    }
                }
            }

            // The seismic divisor and the LaTeX line match the float overload; as there, any other
            // LABC leaves XM as computed.
            if (LABC == 1)
            {
                filestream1.WriteLine("抗震设计时$M_{{u0E}}=\\frac{{M_u}}{{0.85\\gamma_{{RE}}}}=\\frac{{M_u}}{{0.6375}}=\\frac{{{0,8:F2} }}{{0.6375}}={1,8:F2}kN\\bullet m$\\\\[9pt]", (XM / (1.0E6)), (XM / 637500.0));
                XM = (XM / 0.6375000476837158);
            }

            if (LABC == 2)
            {
                filestream1.WriteLine("抗震设计时$M_{{u0E}}=\\frac{{M_u}}{{\\gamma_{{RE}}}}=\\frac{{M_u}}{{0.75}}=\\frac{{{0,8:F2} }}{{0.75}}={1,8:F2}kN\\bullet m$\\\\[9pt]", (XM / (1.0E6)), XM / 750000.0);
                XM = XM / 0.75;
            }

            // Closing here flushes both files so that the next call appends after these lines.
            filestream1.Close();
            filestream2.Close();

        }

        //*************************************************
        //     c307 砼抗压强度 f1f：砼立方抗压最小值
        //***********************************************************
        public static double GETFCA(      //  返回值
              double CC
            )
        {
            // Piecewise-linear strength against grade CC over 9 to 60. The segments meet at their
            // ends (10 → 5.0, 20 → 10, 30 → 15, 40 → 19.5, 50 → 23.5, 60 → 26.5), so the curve has
            // no jumps; for example CC 32 gives 15 + 2 × 0.5 = 16.
            double _GETFCA = 0;
            if (CC >= 9 && CC < 10) { _GETFCA = 4.48f + (CC - 9) * 0.52f; }
            else if (CC >= 10 && CC < 15) { _GETFCA = 5 + (CC - 10) * 0.50; }
            else if (CC >= 15 && CC < 18) { _GETFCA = 7.5 + (CC - 15) * 0.50; }
            else if (CC >= 18 && CC < 20) { _GETFCA = 9.0 + (CC - 18) * 0.50; }
            else if (CC >= 20 && CC < 23) { _GETFCA = 10 + (CC - 20) * 0.3333f; }
            else if (CC >= 23 && CC < 25) { _GETFCA = 11 + (CC - 23) * 0.75; }
            else if (CC >= 25 && CC < 28) { _GETFCA = 12.5 + (CC - 25) * 0.50; }
            else if (CC >= 28 && CC < 30) { _GETFCA = 14 + (CC - 28) * 0.50; }
            else if (CC >= 30 && CC < 35) { _GETFCA = 15 + (CC - 30) * 0.50; }
            else if (CC >= 35 && CC < 40) { _GETFCA = 17.5 + (CC - 35) * 0.40f; }
            else if (CC >= 40 && CC <= 50) { _GETFCA = 19.5 + 0.40f * (CC - 40); }
            else if (CC > 50 && CC <= 60) { _GETFCA = 23.5 + 0.30f * (CC - 50); }
            else if (CC < 9)
            {
                // Below grade 9 the value is clamped to the grade-9 value, and a modal message box
                // interrupts the run until it is dismissed; the calculation then carries on with
                // the clamped value.
                _GETFCA = 4.48f;
                System.Windows.Forms.MessageBox.Show("砼立方抗压强度 < C9！", "错误");
            }
            else if (CC > 60)
            {
                // Above 60 the value is clamped to the grade-60 end value of 26.5. A NaN input
                // fails every comparison, gets no message and returns 0.
                _GETFCA = 26.5;//N/MM^2
                System.Windows.Forms.MessageBox.Show("砼立方抗压强度 > C80！", "错误");
            }

            return _GETFCA;
        }

        //砼抗压强度
        public static float GETFCA(float CC)
        {
            // Float version of the same curve with the same segments and clamps; each literal is
            // cast to float, so no double arithmetic occurs.
            float _GETFCA = 0;
            if (CC >= 9 && CC < 10) { _GETFCA = (float)4.48 + (CC - 9) * (float)0.52; }
            else if (CC >= 10 && CC < 15) { _GETFCA = (float)5 + (CC - (float)10) * (float)0.50; }
            else if (CC >= 15 && CC < 18) { _GETFCA = (float)7.5 + (CC - 15) * (float)0.50; }
            else if (CC >= 18 && CC < 20) { _GETFCA = (float)9.0 + (CC - 18) * (float)0.50; }
            else if (CC >= 20 && CC < 23) { _GETFCA = 10 + (CC - 20) * (float)0.3333; }
            else if (CC >= 23 && CC < 25) { _GETFCA = 11 + (CC - 23) * (float)0.75; }
            else if (CC >= 25 && CC < 28) { _GETFCA = (float)12.5 + (CC - 25) * (float)0.50; }
            else if (CC >= 28 && CC < 30) { _GETFCA = 14 + (CC - 28) * (float)0.50; }
            else if (CC >= 30 && CC < 35) { _GETFCA = 15 + (CC - 30) * (float)0.50; }
            else if (CC >= 35 && CC < 40) { _GETFCA = (float)17.5 + (CC - 35) * (float)0.40; }
            else if (CC >= 40 && CC <= 50) { _GETFCA = (float)19.5 + (float)0.40 * (CC - 40); }
            else if (CC > 50 && CC <= 60) { _GETFCA = (float)23.5 + (float)0.30 * (CC - 50); }
            else if (CC < 9)
            {
                // Clamped low value with the same blocking message box; unlike GETFCMA, nothing is
                // written to the output files.
                _GETFCA = (float)4.48;
                System.Windows.Forms.MessageBox.Show("砼立方抗压强度 < C9！", "错误");
            }
            else if (CC > 60)
            {
                _GETFCA = (float)26.5;//N/MM^2
                System.Windows.Forms.MessageBox.Show("砼立方抗压强度 > C80！", "错误");
            }

            // As with the double version, a NaN grade falls through every branch and 0 is
            // returned.
            return _GETFCA;
        }

        //*************************************************
        //fcm   砼轴心抗压强度平均值 N/mm^2
        public static double GETFCMA(
                double CC
            )
        {
            // Mean axial compressive strength against grade, with segments meeting at 10 → 5.5, 15
            // → 8.5, 25 → 13.5, 30 → 16.5, 40 → 21.5, 45 → 23.5, 50 → 26 and 60 → 29; for example
            // grade 35 gives 16.5 + 5 × 0.5 = 19.0. BMMU0AB uses this value as fc.
            double _GETFCMA = 0;

            if (CC >= 9 && CC < 10) { _GETFCMA = 4.94f + (CC - 9) * 0.56; }
            else if (CC >= 10 && CC < 15) { _GETFCMA = 5.50 + (CC - 10) * 0.60; }
            else if (CC >= 15 && CC < 25) { _GETFCMA = 8.50 + (CC - 15) * 0.50; }
            else if (CC >= 25 && CC < 30) { _GETFCMA = 13.50 + (CC - 25) * 0.60; }
            else if (CC >= 30 && CC < 40) { _GETFCMA = 16.50 + (CC - 30) * 0.50; }
            else if (CC >= 40 && CC < 45) { _GETFCMA = 21.50 + (CC - 40) * 0.40; }
            else if (CC >= 45 && CC <= 50) { _GETFCMA = 23.50 + 0.50 * (CC - 45); }
            else if (CC > 50 && CC <= 60) { _GETFCMA = 26 + 0.30 * (CC - 50); }
            else if (CC < 9.0)
            {
                // For an out-of-range grade the value is clamped, a blocking message box is shown,
                // and an error line is appended to text8.tex only; callers must not hold that file
                // open when they call this method.
                _GETFCMA = 4.94;
                System.Windows.Forms.MessageBox.Show("砼立方抗压强度 < C9！", "错误");
                System.IO.FileStream aFile = new System.IO.FileStream("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
                System.IO.StreamWriter filestream1 = new System.IO.StreamWriter(aFile);    //' 工作输出
                filestream1.WriteLine(" ERROR in 砼立方抗压强度 < C9. set Fcm=4.94"); _GETFCMA = 4.94;
                filestream1.Close();
            }
            else if (CC > 60)
            {
                // Above 60 the value is clamped to 29, the grade-60 end value, so a higher grade
                // never gives more strength than grade 60.
                _GETFCMA = 29;
                System.Windows.Forms.MessageBox.Show("砼立方抗压强度 > C80！", "错误");
                System.IO.FileStream aFile = new System.IO.FileStream("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
                System.IO.StreamWriter filestream1 = new System.IO.StreamWriter(aFile);    // 工作输出
                filestream1.WriteLine(" ERROR in 砼立方抗压强度 > C60. set Fcm=29"); _GETFCMA = 29.0;
                filestream1.Close();
            }
            // A NaN grade misses every branch and returns 0, which would make the x formulas in
            // BMMU0AB divide by zero.
            return _GETFCMA;
        }

        //** * * * * * * * * * * * * * * * * * **
        //c307 砼抗压强度 f1f：砼立方抗压强度均值
        public static float GETFCMA(
                float CC
            )
        {
            // Float version with the same segments, clamps and error lines; BMMU0AB's float
            // overload calls this one, so grade 30 gives 16.5 in both precisions.
            float _GETFCMA = 0;
            if (CC >= 9 && CC < 10) { _GETFCMA = (float)4.94 + (CC - 9) * (float)0.56; }
            else if (CC >= 10 && CC < 15) { _GETFCMA = (float)5.50 + (CC - 10) * (float)0.60; }
            else if (CC >= 15 && CC < 25) { _GETFCMA = (float)8.50 + (CC - 15) * (float)0.50; }
            else if (CC >= 25 && CC < 30) { _GETFCMA = (float)13.50 + (CC - 25) * (float)0.60; }
            else if (CC >= 30 && CC < 40) { _GETFCMA = (float)16.50 + (CC - 30) * (float)0.50; }
            else if (CC >= 40 && CC < 45) { _GETFCMA = (float)21.50 + (CC - 40) * (float)0.40; }
            else if (CC >= 45 && CC <= 50) { _GETFCMA = (float)23.50 + (float)0.50 * (CC - 45); }
            else if (CC > 50 && CC <= 60) { _GETFCMA = (float)26 + (float)0.30 * (CC - 50); }
            else if (CC < 9.0)
            {
                // The low clamp shows the message box and then appends its error line to
                // text8.tex, as the double version does.
                _GETFCMA = (float)4.94;
                System.Windows.Forms.MessageBox.Show("砼立方抗压强度 < C9！", "错误");
                System.IO.FileStream aFile = new System.IO.FileStream("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
                System.IO.StreamWriter filestream1 = new System.IO.StreamWriter(aFile);    //' 工作输出
                filestream1.WriteLine(" ERROR in 砼立方抗压强度 < C9. set Fcm=4.94"); _GETFCMA = 4.94f;
                filestream1.Close();
            }
            else if (CC > 60)
            {
                // The high clamp to 29 mirrors the double version, including its append to
                // text8.tex.
                _GETFCMA = 29;
                System.Windows.Forms.MessageBox.Show("砼立方抗压强度 > C80！", "错误");
                System.IO.FileStream aFile = new System.IO.FileStream("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
                System.IO.StreamWriter filestream1 = new System.IO.StreamWriter(aFile);    // 工作输出
                filestream1.WriteLine(" ERROR in 砼立方抗压强度 > C60. set Fcm=29"); _GETFCMA = 29f;
                filestream1.Close();
            }
            // A NaN input returns 0 here as well, since every comparison is false.
            return _GETFCMA;
        }
    }
}

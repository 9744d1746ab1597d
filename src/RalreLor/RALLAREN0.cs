/*
 * Static helpers for a strengthening calculation. Most turn a grade number (30 for "C30", as
 * GTCOMBCO parses it) into a strength value by piecewise-linear tables. Others pick a size, count
 * or length from a dimension by banded thresholds, solve a quartic by a unit-step scan, or build
 * an error or file name. The methods share no fields, so they can be called in any order. Several
 * append diagnostics to text8.tex in the working directory, opening and closing it on each call.
 * WYQ4 and ERRDEALW also write LaTeX lines to temp9.tex. ERRDEALW recreates both files, which
 * discards anything appended earlier.
 */
using System;

namespace RalreLor
{
    class Rallaren0
    {
        /// <summary>
        /// Estimates a count from a circumference: (DC − 2·AA)·π divided by 200, truncated, plus
        /// one, with a floor of 6. For DC=800 and AA=50: 700·3.1415926 = 2199.1, /200 = 10.99 → 10,
        /// +1 = 11. Small or negative inputs give 6 because of the floor.
        /// </summary>
        public static int IFDNBAR(double DC, double AA)
        {
            int out0=0, i4=0;
            double A3 = (DC - AA - AA) * 3.1415926;
            // The cast truncates toward zero, so the +1 rounds a partial spacing up to one more
            // unit.
            out0 = (int)(A3 / 200.0) + 1;
            if (out0 < 6) out0 = 6;
            i4 = out0;
            return i4;
        }
        /// <summary>
        /// Picks the first table entry whose area FAS[i] is at least the per-item demand ASTRY, and
        /// returns its IDA id and the total NBAR·FAS[i]. IDA and FAS must hold at least 11 parallel
        /// entries. The first entry in index order wins, so the choice is the smallest size only if
        /// FAS is ascending.
        /// </summary>
        public static void FDASD1T(int NBAR, double ASTRY, out int ID1, out double ASTOTAL, int[] IDA, double[] FAS)
        {
            double L100 = 0;
            // When no entry fits, the count grows by 2 and ASTRY is rescaled so that NBAR·ASTRY
            // stays the same as before. From 6 items at 900, the next pass tries 8 items at
            // 900·6/8 = 675. The loop ends only when some FAS entry reaches the shrinking ASTRY.
            while (true)
            {
                int i7 = 0;
                do
                {
                    if (ASTRY <= FAS[i7])
                    {
                        ID1 = IDA[i7];
                        L100 = FAS[i7];
                        ASTOTAL = NBAR * L100;
                        return;
                    }
                    i7++;

                } while (i7 < 11);
                NBAR += 2;
                ASTRY = ASTRY * (NBAR - 2) / NBAR;
            }
        }
        //*============GET CD' FROM  CO============
        public static double GETFTK(double CC)
        {
            // The log file is opened in append mode on every call, so it is created even when
            // nothing is written, and it is closed before return.
            System.IO.FileStream fs=new System.IO.FileStream("text8.tex",System.IO.FileMode.Append,System.IO.FileAccess.Write);
            System.IO.StreamWriter sw=new System.IO.StreamWriter(fs);
            double RE=0;
            // Each band interpolates linearly from its start value. For CC=32: 2.01 + 0.038·2 =
            // 2.086. The 30–40 band includes 40, giving 2.39, which equals the start of the next
            // band. From 40 upward the lower bound is exclusive.
            if(CC>=15&&CC < 20) 
            {
                RE = 1.27 + 0.054 * (CC - 15);
            }
            else if(CC>= 20 && CC < 25   )  
            {
                RE = 1.54 + 0.048 * (CC - 20);
            }
            else if(CC>= 25 && CC < 30   )  
            {
                RE = 1.78 + 0.046 * (CC - 25);
            }
            else if(CC>= 30 && CC <= 40   )  
            {
                RE = 2.01 + 0.038 * (CC - 30);
            }
            else if(CC> 40 &&CC<= 45   )  
            {
                RE = 2.39 + 0.024 * (CC - 40);
            }
            else if(CC> 45 &&CC<= 50    )  
            {
                RE = 2.51 + 0.026 * (CC - 45);
            }
            else if(CC> 50 &&CC<= 55   )  
            {
                RE = 2.64 + 0.020 * (CC - 50);
            }
            else if(CC> 55 &&CC<= 60    )  
            {
                RE = 2.74 + 0.022 * (CC - 55);
            }
            else if(CC> 60 &&CC<= 65    ) 
            {
                RE = 2.85 + 0.016 * (CC - 60);
            }
            else if(CC> 65 &&CC<= 80)
            {
                RE = 2.93 + 0.012 * (CC - 65);
            }
            else
            {
                // Reached for CC below 15 or above 80, and also for NaN. NaN matches neither inner
                // test, so it returns 0.
                if(CC < 15)
                {
                    sw.WriteLine(" ERROR in FT < C15. set FTK=0.91");
                    RE = 1.27;
                }
                if(CC > 80)
                {
                    sw.WriteLine(" ERROR in FTK > C80. set FTK=3.11");
                    RE = 3.11;
                }
            }
            sw.Close();
            return RE;
        }
        //*============GET fat ===========
        public static double GETFA(int IQH)
        {
            // Direct lookup for IQH 1 to 5. Any other code returns 0, which a caller that divides
            // by the result must avoid.
            double RE = 0;
            if (IQH == 1) RE = 215;
            else if (IQH == 2) RE = 305;
            else if (IQH == 3) RE = 345;
            else if (IQH == 4) RE = 375;
            else if (IQH == 5) RE = 410;
            return RE;
        }
        //*============FIND SD ============
        public static int IFINDSD(double ARS)
        {
            int NOK = 0;
            System.IO.FileStream fs = new System.IO.FileStream("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            System.IO.StreamWriter sw = new System.IO.StreamWriter(fs);
            // Returns the first size whose listed area is at least ARS, so areas between two
            // listed values round up. For ARS=300 the 254.5–314.2 band gives 20. Zero or negative
            // ARS gives 6.
            if (ARS <= 28.3) NOK = 6;
            else if (ARS > 28.3 && ARS <= 50.3) NOK = 8;
            else if (ARS > 50.3 && ARS <= 78.5) NOK = 10;
            else if (ARS > 78.5 && ARS <= 113.1) NOK = 12;
            else if (ARS > 113.1 && ARS <= 153.9) NOK = 14;
            else if (ARS > 153.9 && ARS <= 201.1) NOK = 16;
            else if (ARS > 201.1 && ARS <= 254.5) NOK = 18;
            else if (ARS > 254.5 && ARS <= 314.2) NOK = 20;
            else if (ARS > 314.2 && ARS <= 380.1) NOK = 22;
            else if (ARS > 380.1 && ARS <= 490.9) NOK = 25;
            else if (ARS > 490.9 && ARS <= 615.3) NOK = 28;
            else if (ARS > 615.3 && ARS <= 804.3) NOK = 32;
            else if (ARS > 804.3 && ARS <= 1017.9) NOK = 36;
            else if (ARS > 1017.9 && ARS <= 1256.6) NOK = 40;
            else { NOK = 60; sw.WriteLine(" 选筋出错 for FINDSD, 钢筋直径 > 40mm"); }
            sw.Close();
            return NOK;
        }
        //*============GET SOLUTION by 4 power ROOT===================
        public static void WYQ4(int IA, int KEY1, double AA, ref double BB, ref double CC, ref double DD, ref double EE, out double X)
        {
            // Divides every coefficient by AA so the leading term becomes 1. AA must be nonzero.
            // Because BB, CC, DD and EE are passed by ref, the caller's variables hold the
            // normalized values afterwards.
            DD = DD / AA;
            CC = CC / AA;
            BB = BB / AA;
            EE = EE / AA;
            double res4=0;
            double dc, N1, fx;
            System.IO.FileStream fs = new System.IO.FileStream("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            System.IO.StreamWriter sw = new System.IO.StreamWriter(fs);
            System.IO.FileStream fs1 = new System.IO.FileStream("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            // temp9.tex is written in GB2312. On .NET Core or later, GetEncoding("GB2312") throws
            // unless a code-pages encoding provider has been registered.
            System.IO.StreamWriter sw1 = new System.IO.StreamWriter(fs1, System.Text.Encoding.GetEncoding("GB2312"));
            if (EE == 0.0) EE = 0.0000;
            sw1.WriteLine("规一化得$A=1,\\ B={0,8:F1},\\ C={1,12:F1},\\ D={2,15:F1},\\ E={3,20:F1}$\\\\[9pt]", BB, CC, DD, EE);
            // The scan starts one unit above IA and steps by 1 for at most 15000 points. For a
            // root to be found, it must lie in (IA, IA+15000]. If none is found, X is left at
            // IA+15000.
            dc = 1;
            res4 = IA;
            fx = 0.0;
            X = 0.0;
            for (int i1 = 1; i1 < 15001;i1++)
            {
                X = res4 + i1*dc;
                // The first point only seeds fx. From the second point on, each value is compared
                // with the previous one.
                if(i1==1)
                {
                    fx =Math.Pow(X, 4) + BB * Math.Pow(X, 3) + CC * X * X + DD * X + EE;
                }
                else 
                if(i1 > 1)
                {
                    N1 = Math.Pow(X, 4) + BB * Math.Pow(X, 3) + CC * X * X + DD * X + EE;
                    // An almost-exact zero (|f| < 0.01) ends the scan at the current X.
                    if (Math.Abs(N1) < 0.010000)
                    {
                        sw.WriteLine(" 求解结束x={0,7:F1}mm", X); break;
                    }
                    // A sign change between consecutive points means a root inside the last unit
                    // step. X moves back half a step to that interval's midpoint. With IA=0 and a
                    // root at 12.3, f(12) and f(13) differ in sign, so X = 12.5.
                    if (fx * N1 < 0) 
                    {
                        X = X - 0.5;
                        sw.WriteLine(" 求解结束x={0,7:F1}mm", X); break;
                    }
                    fx = N1;
                }
            }
            // The result is appended to temp9.tex even when the scan ran out without finding a
            // root.
            sw1.WriteLine("3、求解四次方程得$x={0,8:F1}mm$\\\\[9pt]", X);
            sw.Close();
            sw1.Close();
        }
        //*============= IF CO from CONCRETE GRAD==
        public static int IFCTOCS(float FC)
        {
            // Inverse of a strength table: maps FC up to the first grade whose upper bound covers
            // it. FC=13 falls in the 11.9–14.3 band and gives 30. Values above the last band give
            // 100. NaN matches no band and leaves 0.
            int IA = 0;
            if(FC <= 7.2) IA = 15;
            else   if(FC>  7.2 && FC <= 9.6)     IA = 20;
            else   if(FC>  9.6 && FC <= 11.9)    IA = 25;
            else   if(FC>  11.9 && FC <= 14.3)   IA = 30;
            else   if(FC> 14.3 && FC <= 16.7)    IA = 35;
            else   if(FC>16.7 && FC <= 19.1)     IA = 40;
            else   if(FC> 19.1 && FC <= 21.1)    IA = 45;
            else   if(FC> 21.1 && FC <= 23.1)    IA = 50;
            else   if(FC> 23.1 && FC <= 25.3)    IA = 55;
            else   if(FC> 25.3 && FC <= 27.5)    IA = 60;
            else   if(FC> 27.5 && FC <= 29.7)    IA = 65;
            else   if(FC> 29.7 && FC <= 31.8)    IA = 70;
            else   if(FC> 31.8 && FC <= 33.8)    IA = 75;
            else   if(FC> 33.8 && FC <= 35.9)    IA = 80;
            else   if(FC> 35.9)                  IA = 100;
            int i4 = IA;
            return i4;
        }
        //**xxxxxxxxx ERROR PROCESS xxxxxxxxxxxxx///
        public static void ERRDEALW(int KEYID)
        {
            // FileMode.Create truncates text8.tex, so earlier appended diagnostics are replaced by
            // this single message.
            System.IO.FileStream fs = new System.IO.FileStream("text8.tex", System.IO.FileMode.Create, System.IO.FileAccess.Write);
            System.IO.StreamWriter sw = new System.IO.StreamWriter(fs);
            string JA = StaticParameter.NMGA;
            // temp9.tex is also truncated and then receives a title line for the task code, the
            // error message and \end{document}, so the LaTeX output ends here.
            System.IO.FileStream fs1 = new System.IO.FileStream("temp9.tex", System.IO.FileMode.Create, System.IO.FileAccess.Write);
            System.IO.StreamWriter sw1 = new System.IO.StreamWriter(fs1, System.Text.Encoding.GetEncoding("GB2312"));
            sw.WriteLine("输入数据有误，或超出软件能力！");
            sw.Close();
            // Each known KEYID writes one title line naming its output file. An unknown KEYID
            // writes no title, but the message and document end below are still written.
            if (KEYID == 101) sw1.WriteLine(" b101.pdf; 受拉区增大梁复核\\[9pt]");
            else if (KEYID == 102)
            {
                sw1.WriteLine(" b102.pdf; 受压区增大梁复核\\[9pt]");
            }
            else if (KEYID == 103)
            {
                sw1.WriteLine(" b103.pdf; 拉压区增大梁复核\\[9pt]");
            }
            else if (KEYID == 104)
            {
                sw1.WriteLine(" b104.pdf; 仅增高梁受剪复核\\[9pt]");
            }
            else if (KEYID == 105)
            {
                sw1.WriteLine(" b105.pdf; 三面围套受剪复核\\[9pt]");
            }
            else if (KEYID == 106)
            {
                sw1.WriteLine(" b106.pdf; 增大截面加固轴压矩形柱复核\\[9pt]");
            }
            else if (KEYID == 107)
            {
                sw1.WriteLine(" b107.pdf; 增大截面加固轴压圆形柱复核\\[9pt]");
            }
            else if (KEYID == 108)
            {
                sw1.WriteLine(" b108.pdf; 偏心受压矩形柱对称增大截面加固正截面承载力复核\\[9pt]");
            }
            else if (KEYID == 109)
            {
                sw1.WriteLine(" b109.pdf; 受压区新旧混凝土结合面受剪承载力复核\\[9pt]");
            }
            else if (KEYID == 201)
            {
                sw1.WriteLine(" b201.pdf; 粘贴钢板法梁受弯设计\\[9pt]");
            }
            else if (KEYID == 202)
            {
                sw1.WriteLine(" b202.pdf; 粘贴钢板法梁受弯复核\\[9pt]");
            }
            else if (KEYID == 203)
            {
                sw1.WriteLine(" b203.pdf; 粘贴钢板法梁受剪复核\\[9pt]");
            }
            else if (KEYID == 204)
            {
                sw1.WriteLine(" b204.pdf; 粘钢板法偏压柱复核(已知e0求N)\\[9pt]");
            }
            else if (KEYID == 205)
            {
                sw1.WriteLine(" b205.pdf; 轴心受拉构件承载力设计\\[9pt]");
            }
            else if (KEYID == 206)
            {
                sw1.WriteLine(" b206.pdf; 轴心受拉构件承载力复核\\[9pt]");
            }
            else if (KEYID == 207)
            {
                sw1.WriteLine(" b207.pdf; 偏心受拉构件承载力复核\\[9pt]");
            }
            else if (KEYID == 208)
            {
                sw1.WriteLine(" b208.pdf; PC梁增高粘钢复核\\[9pt]");
            }
            else if (KEYID == 301)
            {
                sw1.WriteLine(" b301.pdf; 粘纤维梁受弯设计\\[9pt]");
            }
            else if (KEYID == 302)
            {
                sw1.WriteLine(" b302.pdf; 粘纤维梁受弯复核\\[9pt]");
            }
            else if (KEYID == 305)
            {
                sw1.WriteLine(" b305.pdf; 粘纤维梁受剪复核\\[9pt]");
            }
            else if (KEYID == 306)
            {
                sw1.WriteLine(" b306.pdf; 粘纤维轴压柱复核\\[9pt]");
            }
            else if (KEYID == 307)
            {
                sw1.WriteLine(" b307.pdf; 大偏压柱粘贴纤维加固复核\\[9pt]");
            }
            else if (KEYID == 308)
            {
                sw1.WriteLine(" b308.pdf; 轴心受拉构件粘贴纤维加固设计\\[9pt]");
            }
            else if (KEYID == 309)
            {
                sw1.WriteLine(" b309.pdf; 轴心受拉构件粘贴纤维加固复核\\[9pt]");
            }
            else if (KEYID == 310)
            {
                sw1.WriteLine(" b310.pdf; 大偏拉构件粘贴纤维加固复核\\[9pt]");
            }
            else if (KEYID == 311)
            {
                sw1.WriteLine(" b311.pdf; 粘贴纤维法提高柱延性计算\\[9pt]");
            }
            else if (KEYID == 401)
            {
                sw1.WriteLine(" b401.pdf; 预应力钢筋加固梁复核\\[9pt]");
            }
            else if (KEYID == 402)
            {
                sw1.WriteLine(" b402.pdf; 体外PC梁受剪复核\\[9pt]");
            }
            else if (KEYID == 403)
            {
                sw1.WriteLine(" b403.pdf; 转向块承载力复核\\[9pt]");
            }
            else if (KEYID == 404)
            {
                sw1.WriteLine(" b404.pdf; PC梁裂缝宽度计算\\[9pt]");
            }
            else if (KEYID == 405)
            {
                sw1.WriteLine(" b405.pdf; 体外预应力加固梁斜截面抗裂验算\\[9pt]");
            }
            else if (KEYID == 406)
            {
                sw1.WriteLine(" b406.pdf; 体外预应力加固梁斜截面主压、主拉应力验算\\[9pt]");
            }
            else if (KEYID == 501)
            {
                sw1.WriteLine(" b501.pdf; 外包钢管加大圆柱式桥墩延性\\[9pt]");
            }
            else if (KEYID == 502)
            {
                sw1.WriteLine(" b502.pdf; 包钢管柱抗剪设计\\[9pt]");
            }
            else if (KEYID == 503)
            {
                sw1.WriteLine(" b503.pdf; 包钢管柱抗剪复核\\[9pt]");
            }
            else if (KEYID == 504)
            {
                sw1.WriteLine(" b504.pdf; 粘贴纤维复合材料加大圆柱式桥墩延性\\[9pt]");
            }
            else if (KEYID == 505)
            {
                sw1.WriteLine(" b505.pdf; 粘贴纤维复合材料柱抗剪设计\\[9pt]");
            }
            else if (KEYID == 506)
            {
                sw1.WriteLine(" b506.pdf; 粘贴纤维复合材料柱抗剪复核\\[9pt]");
            }
            else if (KEYID == 601)
            {
                sw1.WriteLine(" b601.pdf; 锚栓受拉承载力计算\\[9pt]");
            }
            else if (KEYID == 602)
            {
                sw1.WriteLine(" b602.pdf; 锚栓受剪承载力计算\\[9pt]");
            }
            else if (KEYID == 603)
            {
                sw1.WriteLine(" b603.pdf; 杠杆臂锚栓受剪承载力计算\\[9pt]");
            }
            else if (KEYID == 604)
            {
                sw1.WriteLine(" b604.pdf; 锚栓拉剪力验算\\[9pt]");
            }
            else if (KEYID == 605)
            {
                sw1.WriteLine(" b605.pdf; 锚栓拉力作用计算\\[9pt]");
            }
            else if (KEYID == 606)
            {
                sw1.WriteLine(" b606.pdf; 锚栓剪力作用值计算\\[9pt]");
            }
            else if (KEYID == 607)
            {
                sw1.WriteLine(" b607.pdf; 植筋长度及力计算\\[9pt]");
            }
            sw1.WriteLine("输入数据有误，或超出软件能力！\\[9pt]");
            // Stores the message in the shared StaticParameter field, where other code can read it
            // after this call.
            StaticParameter.IDF_STRING1 = "输入数据有误，或超出软件能力！";
            sw1.WriteLine("\\end{document}");
            sw1.Close();
        }
        //*************************** GET XIShu Kb for SX*********
        public static double GTCKB(int IC2, int IS1, int IS2)
        {
            int IC1;
            double RE=0;
            // IC1 takes the larger of IS1 and IS2, so the stronger of the two values drives the
            // lookup.
            IC1 = IS2;
            if (IS1 > IS2) IC1 = IS1;
            // IC2 selects a row band: up to 50, exactly 55 or 60, or exactly 65 or 70. Any other
            // IC2, such as 52 or 75, leaves 0. For IC2=30, IS1=335 and IS2=400: IC1=400, giving
            // 0.53.
            if (IC2 <= 50)
            {
                // Only 235, 300, 335, 400 and values above 405 are matched. Other IC1 values, such
                // as 401 to 405, return 0.
                if (IC1 == 235) RE = 0.62;
                else if (IC1 == 300) RE = 0.58;
                else if (IC1 == 335) RE = 0.56;
                else if (IC1 == 400) RE = 0.53;
                else if (IC1 > 405) RE = 0.40;
            }
            else if (IC2 == 55 || (IC2 == 60))
            {
                if (IC1 == 235) RE = 0.60;
                else if (IC1 == 300) RE = 0.56;
                else if (IC1 == 335) RE = 0.54;
                else if (IC1 == 400) RE = 0.51;
                else if (IC1 > 405) RE = 0.38;
            }
            else if ((IC2 == 65) || (IC2 == 70))
            {
                if (IC1 == 235) RE = 0.58;
                else if (IC1 == 300) RE = 0.54;
                else if (IC1 == 335) RE = 0.52;
                else if (IC1 == 400) RE = 0.49;
                else if (IC1 > 405) RE = 0.36;
            }
            return RE;
        }
        //*===iiiiiiiiiii fc'  by CC=iiiiiiiiiiiii==
        public static double GETFCD(double CC)
        {
            double RE=0;
            // Piecewise-linear in CC. Most bands start at the value the previous band reaches. For
            // CC=30: 11.5 + 5·0.46 = 13.8.
            if(CC >= 15 && CC  < 20  )  
            {
                RE = 6.9 + (CC - 15) * 0.46;
            }
            else if(CC >= 20 && CC  < 25  )
            {
                RE = 9.2 + (CC - 20) * 0.46;
            }
            else if(CC >= 25 && CC  < 40   )     
            {
                RE = 11.5 + (CC - 25) * 0.46;
            }
            else if(CC >= 40 && CC <= 50   )     
            {
                // Within 40–50 the second line overrides the first above 45, splitting the band at
                // 45. For CC=47: 20.5 + 2·0.38 = 21.26.
                RE = 18.4 + (CC - 40) * 0.42;
                if (CC > 45) RE = 20.5 + (CC - 45) * 0.38;
            }
            else if(CC > 50 && CC <= 55   )      
            {
                RE = 22.4 + (CC - 50) * 0.40;
            }
            else if(CC > 55 && CC <= 60   )
            {
                RE = 24.4 + (CC - 55) * 0.42;
            }
            else if(CC > 60 && CC <= 70   )      
            {
                RE = 26.5 + (CC - 60) * 0.40;
            }
            else if(CC > 70 && CC <= 75   )      
            {
                RE = 30.5 + (CC - 70) * 0.38;
            }
            else if(CC > 75 && CC <= 80   )      
            {
                RE = 32.4 + (CC - 75) * 0.44;
            }
            else
            {
                // The else branch covers CC below 15, above 80 and NaN. The dialog blocks until
                // dismissed, so this must run on a UI thread. NaN passes neither test and returns
                // 0.
                if (CC < 20)
                {
                    System.Windows.Forms.MessageBox.Show("砼立方抗压强度 < C15！", "错误");
                    RE = 7.2;
                }
                if (CC > 80)
                {
                    System.Windows.Forms.MessageBox.Show("砼立方抗压强度 > C80！", "错误");
                    RE = 34.6;
                }
            }
            return RE;
        }
        //*============GET ASMIN by nfs & rmch ===========
        public static void CPMIN(int NFS, int KEYCN, double AREA, out double ASMIN)
        {
            // 0.006·AREA is the default for NFS codes other than 1 to 5. Within each NFS branch,
            // KEYCN==1 adds 0.002 to the ratio. For NFS=2, KEYCN=1 and AREA=160000: 0.010·160000 =
            // 1600.
            ASMIN = 0.006 * AREA;
            if (NFS == 1)
            {
                ASMIN = 0.010 * AREA;
                if (KEYCN == 1) ASMIN = 0.012 * AREA;
            }
            else if (NFS == 2)
            {
                ASMIN = 0.008 * AREA;
                if (KEYCN == 1) ASMIN = 0.010 * AREA;
            }
            else if (NFS == 3)
            {
                ASMIN = 0.007 * AREA;
                if (KEYCN == 1) ASMIN = 0.009 * AREA;
            }
            else if ((NFS == 4) || (NFS == 5))
            {
                ASMIN = 0.006 * AREA;
                if (KEYCN == 1) ASMIN = 0.008 * AREA;
            }
        }
        //*============GET RN FOR WY============
        public static double GETRN(double ALF, double B)
        {
            // Evaluates one of two closed-form expressions in ALF and B. G3 = π·ALF and D24 =
            // 2·G3. D1 = ALF·(1 − sin(2πALF)/(2πALF)) is used in both forms.
            double D1, RN, G3 ,BT,BH, D24, PAI2;
            System.IO.FileStream fs = new System.IO.FileStream("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            System.IO.StreamWriter sw = new System.IO.StreamWriter(fs);
            // A negative B only triggers a log line; the calculation still runs with it.
            if (B < 0.0) { sw.WriteLine(" GETRN B={0,7:F3}", B); }
            PAI2= 3.1415926;
            G3 = PAI2 * ALF;
            D24 = 2.0 * G3;
            BT = Math.Sin(G3);
            BH = Math.Pow(BT, 3);
            D1 = ALF * (1.0 - (Math.Sin(D24) / D24));
            // Above ALF=0.625 the simpler form applies. Otherwise the 3·ALF − 1.25 factor and BM
            // enter both numerator and denominator. The denominator is not checked, so a zero or
            // NaN in it passes straight into the return value.
            if (ALF > 0.625)
            {
                RN = ((0.775 * ALF * BH - D1 * Math.Sin(G3)) / (B * G3 - BT));
            }
            else
            {
                double BM;
                BM = 0.707 * (Math.Sin(D24) - Math.Cos(D24)) + Math.Sin(G3);
                RN = ((0.775 * BH * (3.0 * ALF - 1.25) - D1 * BM) / (B * PAI2 * (3.0 * ALF - 1.25) - BM));
            }
            sw.Close();
            return (RN);
        }
        //===========GETPHID=================================
        public static double GETPHID(double HDB)
        {
            double RE=0;
            System.IO.FileStream fs = new System.IO.FileStream("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            System.IO.StreamWriter sw = new System.IO.StreamWriter(fs);
            // The factor falls as HDB rises, linearly within each band. For HDB=18: 0.87 − 0.030·2
            // = 0.81. At 26: 0.75 − 0.025·6 = 0.60, which matches the start of the next band.
            if(HDB  <= 7.0)        
            {
                RE = 1;
            }
            else if(HDB  > 7.0 &&  HDB  <=   10.0)
            {
                RE = 1.00 - 0.01 * (HDB - 8.0);
            }
            else if(HDB  >  10.0 &&  HDB  <= 14.0)
            {
                RE = 0.98 - 0.015 * (HDB - 10.0);
            }
            else if(HDB >  14.0 && HDB  <= 16.0)
            {
                RE = 0.92 - 0.025 * (HDB - 14.0);
            }
            else if(HDB >  16.0 && HDB  <= 20.0)
            {
                RE  = 0.87 - 0.030 * (HDB - 16.0);
            }
            else if(HDB >  20.0 && HDB  <= 26.0)
            {
                RE  = 0.75 - 0.025 * (HDB - 20.0);
            }
            else if(HDB >  26.0 && HDB  <= 40.0)
            {
                RE = 0.60 - 0.020 * (HDB - 26.0);
            }
            else if(HDB >  40.0 && HDB  <  46.0)
            {
                RE  = 0.32 - 0.015 * (HDB - 40.0);
            }
            else if(HDB >= 46.0 && HDB  <  50.0)
            {
                RE = 0.23 - 0.01 * (HDB - 46.0);
            }
            else 
            {
                // HDB of 50 or more (and NaN) takes the fixed end value 0.19 and logs the given
                // HDB.
                RE = 0.19;
                sw.WriteLine(" 圆柱长细比={0,7:F1} > 50,取=50 计算", HDB);
            }
            sw.Close();
            return RE;
        }
        //*---GET circo length for BG-------
        public static double FNDCL(double BC, double HC)
        {
            double LL;
            double CL = 0;
            // Base length is twice the sum of both dimensions each reduced by 52, a perimeter of
            // the inset outline. For BC=200 and HC=500: 2·(148+448) = 1192.
            LL = 2.0 * ((HC - 52.0) + (BC - 52.0));
            // The BC band sets how many extra legs are added, and HC picks the sub-case within it.
            // Continuing BC=200 and HC=500: the 410–610 case adds 2·148, giving 1488.
            if (BC <= 235.0)
            {
                if (HC <= 410.0) LL = LL + (BC - 52.0);
                else if (HC > 410.0 && HC <= 610.0) LL += 2.0 * (BC - 52.0);
                else if (HC > 610.0 && HC <= 810.0) LL += 3.0 * (BC - 52.0);
            }

            else if (BC > 235.0 && BC <= 405.0)
            {
                // For the smallest HC in this band, two diagonal lengths √((BC−52)² + (HC−52)²)
                // are added instead of straight legs.
                if (HC <= 410.0) LL += 2.0 * Math.Sqrt((BC - 52.0) * (BC - 52.0) + (HC - 52.0) * (HC - 52.0));
                else if (HC > 410 && HC <= 610.0) LL = LL + 2.0 * (BC - 52.0) + (HC - 52.0);
                else if (HC > 610 && HC <= 810.0) LL = LL + 3.0 * (BC - 52.0) + (HC - 52.0);
                else if (HC > 810 && HC < 1005.0) LL = LL + 4.0 * (BC - 52.0) + (HC - 52.0);
                else if (HC >= 1005 && HC < 1205.0) LL = LL + 5.0 * (BC - 52.0) + (HC - 52.0);
            }

            else if (BC > 405.0 && BC < 605.0)
            {
                // From BC 405 upward the whole inset perimeter is added again: once more in this
                // band, three times in the next, four and five times beyond. Extra straight legs
                // follow by HC. HC outside a band's listed ranges adds nothing further.
                LL = LL + 2.0 * ((HC - 52.0) + (BC - 52.0));
                if (HC > 605.0 && HC < 805.0) LL = LL + (BC - 52.0);
                else if (HC >= 805.0 && HC < 1005) LL = LL + 2.0 * (BC - 52.0);
                else if (HC >= 1005 && HC < 1205) LL = LL + 3.0 * (BC - 52.0);
            }

            else if (BC >= 605.0 && BC < 805.0)
            {
                LL = LL + 3.0 * ((HC - 52.0) + (BC - 52.0));
                if (HC >= 805.0 && HC < 1005) LL = LL + (BC - 52.0);
                else if (HC >= 1005 && HC < 1205) LL = LL + 2.0 * (BC - 52.0);
            }

            else if (BC >= 805.0 && BC < 1005)
            {
                LL = LL + 4.0 * ((HC - 52.0) + (BC - 52.0));
                if (HC >= 1005 && HC < 1205) LL = LL + (BC - 52.0);
            }

            else if (BC >= 1005.0 && BC < 1205)
            {
                LL = LL + 5.0 * ((HC - 52.0) + (BC - 52.0));
            }

            // BC of 1205 or more takes only the base length.
            CL = LL;
            return (CL);
        }
        //*============= GETCIRO=================
        public static int JFZSOFGZ(double BC)
        {
            // Maps BC to a count that rises by one per band of about 200: 2 up to 251, 3 up to
            // 405, 4 up to 610, and so on to 9 above 1410. BC=500 gives 4. Only NaN reaches the
            // final return of 0.
            if (BC <= 251.0)
            {
                return 2;
            }
            if (BC > 251.0 && BC <= 405.0)
            {
                return 3;
            }
            if (BC > 405.0 && BC <= 610.0)
            {
                return 4;
            }
            if (BC > 610.0 && BC <= 810.0)
            {
                return 5;
            }
            if (BC > 810.0 && BC <= 1010.0)
            {
                return 6;
            }
            if (BC > 1010.0 && BC <= 1210.0)
            {
                return 7;
            }
            if (BC > 1210.0 && BC <= 1410.0)
            {
                return 8;
            }
            if (BC > 1410.0)
            {
                return 9;
            }
            return 0;
        }
        //*============GET DN BY IH==BZ=================
        public static int KFDNDS(int IH)
        {
            int OKSN=0;
            // Count by IH band: 2 below 250, then one more per band of about 200, up to 9 below
            // 1620. IH=500 gives 4. IH matching no band, including 1620 and above, returns 0.
            if (IH < 250) OKSN = 2;
            else if (IH > 250 && IH <  420) OKSN = 3;
            else if (IH >  430 && IH < 620) OKSN = 4;
            else if (IH > 630 && IH < 820) OKSN = 5;
            else if (IH > 830 && IH < 1020) OKSN = 6;
            else if (IH > 1030 && IH < 1220) OKSN = 7;
            else if (IH > 1230 && IH < 1420) OKSN = 8;
            else if (IH > 1430 && IH <   1620) OKSN = 9;
            return OKSN;
        }
        //-*============ GET COMBCO FROM CT========
        public static int GTCOMBCO(string CT)
        {
            // Parses labels of the form "C" plus digits into their number, for example "C30" → 30.
            // Matching is exact and case-sensitive. Labels not listed, such as "C28", "c30" or
            // null, fall back to 20.
            int KA = 20;
            switch (CT)
            {
                case "C13":
                    KA = 13; break;
                case "C14":
                    KA = 14; break;
                case "C15":
                    KA = 15; break;
                case "C16":
                    KA = 16; break;
                case "C17":
                    KA = 17; break;
                case "C18":
                    KA = 18; break;
                case "C19":
                    KA = 19; break;
                case "C20":
                    KA = 20; break;
                case "C21":
                    KA = 21; break;
                case "C22":
                    KA = 22; break;
                case "C23":
                    KA = 23; break;
                case "C24":
                    KA = 24; break;
                case "C25":
                    KA = 25; break;
                case "C30":
                    KA = 30; break;
                case "C35":
                    KA = 35; break;
                case "C40":
                    KA = 40; break;
                case "C45":
                    KA = 45; break;
                case "C50":
                    KA = 50; break;
                case "C55":
                    KA = 55; break;
                case "C60":
                    KA = 60; break;
                case "C65":
                    KA = 65; break;
                case "C70":
                    KA = 70; break;
                case "C75":
                    KA = 75; break;
                case "C80":
                    KA = 80; break;
            }
            return (KA);
        }
        //-*============ GET COMBCD FROM CTD======
        public static int GTCOMBCD(string CT)
        {
            // Same parsing as GTCOMBCO, but it also accepts "C09" to "C12" and falls back to 10
            // for an unmatched label.
            int KA2 = 10;
            switch (CT)
            {
                case "C09":
                    KA2 = 9; break;
                case "C10":
                    KA2 = 10; break;
                case "C11":
                    KA2 = 11; break;
                case "C12":
                    KA2 = 12; break;
                case "C13":
                    KA2 = 13; break;
                case "C14":
                    KA2 = 14; break;
                case "C15":
                    KA2 = 15; break;
                case "C16":
                    KA2 = 16; break;
                case "C17":
                    KA2 = 17; break;
                case "C18":
                    KA2 = 18; break;
                case "C19":
                    KA2 = 19; break;
                case "C20":
                    KA2 = 20; break;
                case "C21":
                    KA2 = 21; break;
                case "C22":
                    KA2 = 22; break;
                case "C23":
                    KA2 = 23; break;
                case "C24":
                    KA2 = 24; break;
                case "C25":
                    KA2 = 25; break;
                case "C30":
                    KA2 = 30; break;
                case "C35":
                    KA2 = 35; break;
                case "C40":
                    KA2 = 40; break;
                case "C45":
                    KA2 = 45; break;
                case "C50":
                    KA2 = 50; break;
                case "C55":
                    KA2 = 55; break;
                case "C60":
                    KA2 = 60; break;
                case "C65":
                    KA2 = 65; break;
                case "C70":
                    KA2 = 70; break;
                case "C75":
                    KA2 = 75; break;
                case "C80":
                    KA2 = 80; break;
            }
            return KA2;
        }
        //*============GET ES FROM IS ==========
        public static float GETES(int ISS)
        {
            float RE = 0;
            // Band lookup on ISS. Values 301–334 and 601–1049 fall to the final else and get
            // 2.0e5. ISS=400 gives 2.0e5 and ISS=1100 gives 1.1e5.
            if (ISS <= 300) RE = 2.10e5f;
            else if (ISS >= 335 && ISS < 500) RE = 2.0e5f;
            else if (ISS >= 500 && ISS <= 600) RE = 2.05e5f;
            else if (ISS >= 1050 && ISS <= 1140) RE = 1.1e5f;
            else if (ISS >= 1150 && ISS <= 1250) RE = 1.2e5f;
            else RE = 2.0e5f;
            return RE;
        }
        //*=== GET FC' from CG
        public static double GETFC(double CC)
        {
            double RE = 0;
            // Piecewise-linear in CC. For CC=35: 14.30 + 0.48·5 = 16.7. The float literals are
            // promoted to double when mixed with CC.
            if (CC >= 9 && CC < 10) RE = 4.20f + 0.5f * (CC - 9.0);
            else if (CC >= 10 && CC < 15) RE = 4.70f + 0.5f * (CC - 10.0);
            else if (CC >= 15 && CC < 20) RE = 7.20f + 0.48f * (CC - 15.0);
            else if (CC >= 20 && CC < 25) RE = 9.60f + 0.46f * (CC - 20.0);
            else if (CC >= 25 && CC <= 29.99) RE = 11.90f + 0.48f * (CC - 25.0);
            else if (Math.Abs(CC - 30) < 0.01f) RE = 14.30f;
            else if (CC >= 30.01f && CC < 40) RE = 14.30f + 0.48f * (CC - 30.0);
            else if (CC >= 40 && CC <= 50) RE = 19.10f + 0.40f * (CC - 40.0);
            else if (CC > 50 && CC <= 65) RE = 23.10f + 0.44f * (CC - 50.0);
            else if (CC > 65 && CC <= 70) RE = 29.70f + (CC - 65.0) * 0.42f;
            else if (CC > 70 && CC <= 75) RE = 31.80f + (CC - 70.0) * 0.40f;
            else if (CC > 75 && CC <= 80) RE = 33.80f + (CC - 75.0) * 0.42f;
            else
            {
                // Out-of-range input shows a blocking dialog and returns the end value for that
                // side. NaN matches no test and returns 0.
                if (CC < 9)
                {
                    System.Windows.Forms.MessageBox.Show("砼立方抗压强度 < C9！", "错误"); RE = 4.20f;
                }
                if (CC > 80)
                {
                    System.Windows.Forms.MessageBox.Show("砼立方抗压强度 > C80！", "错误"); RE = 35.90f;
                }
            }
            return RE;
        }
   /// <summary>
   /// Float overload with the same bands and constants as the double version. Overload resolution
   /// picks it for float arguments, so callers passing a float get float arithmetic throughout.
   /// </summary>
   public static float GETFC(float CC)
        {
            float RE = 0;
         if(CC>= 9.0 && CC  < 10.0  ) {RE = 4.2f + 0.50f * (CC - 9.0f);  }
         else if(CC>= 10.0 && CC  < 15.0  ) {RE = 4.7f + 0.50f * (CC - 10.0f);  }
         else if(CC>= 15.0 && CC  < 20.0  ) {RE = 7.2f + 0.48f * (CC - 15.0f);  }
         else if(CC>= 20.0 && CC  < 25.0  ) {RE = 9.6f + 0.46f * (CC - 20.0f);  }
         else if(CC>= 25.0 && CC  <= 29.99  ) {RE = 11.9f + 0.48f * (CC - 25.0f);  }
         else if(Math.Abs(CC - 30.0f) < 0.01f) {RE = 14.3f;  }
         else if(CC>= 30.01f && CC  < 40.0  ) {RE = 14.3f + 0.48f * (CC - 30.0f);  }
         else if(CC>= 40.0 && CC  <=50.0  ) {RE = 19.1f + 0.40f * (CC - 40.0f);  }
         else if(CC>  50.0 && CC  <= 65.0  ) {RE = 23.1f + 0.44f * (CC - 50.0f);  }
         else if(CC>  65.0 && CC  <= 70.0  ) {RE = 29.7f + (CC - 65.0f) * 0.42f;  }
         else if(CC>  70.0 && CC  <= 75.0  ) {RE = 31.8f + (CC - 70.0f) * 0.40f;  }
         else if(CC>  75.0 && CC  <= 80.0  )  {RE = 33.8f + (CC - 75.0f) * 0.42f;  }
            else
            {
                if (CC < 9) { System.Windows.Forms.MessageBox.Show("砼立方抗压强度 < C9！", "错误"); RE = 4.2f; }
                if (CC > 80) { System.Windows.Forms.MessageBox.Show("砼立方抗压强度 > C80！", "错误"); RE = 35.9f; }
            }
            return RE;
        }
        //*****fck by cc=*****
        public static float GETFCK(float CC)  
        {
            float RE = 0;
            // Piecewise-linear with separate 5-unit bands up to 40. For CC=30: 20.1. For CC=35:
            // 23.4.
            if(CC >=9 && CC <10.0)
            {
                RE = 6.0f + 0.70f * (CC - 9.0f);
            }
            else if(CC >=10.0 && CC  < 15.0   )     
            {
                RE = 6.7f + 0.66f * (CC - 10.0f);
            }
            else if(CC >= 15 && CC  < 20   )        
            {
                RE = 10.0f + 0.68f * (CC - 15.0f);
            }
            else if(CC >= 20 && CC  < 25  )         
            {
                RE = 13.4f + 0.66f * (CC - 20.0f);
            }
            else if(CC >= 25 && CC  < 30  )         
            {
                RE = 16.7f + 0.68f * (CC - 25.0f);
            }
            else if(CC >= 30 && CC  < 35  )        
            {
                RE = 20.1f + 0.66f * (CC - 30.0f);
            }
            else if(CC >= 35 && CC  < 40   )         
            {
                RE = 23.4f + 0.68f * (CC - 35.0f);
            }
            else if(CC >= 40 && CC  <=50   )         
            {
                RE = 26.8f + 0.56f * (CC - 40.0f);
            }
            else if(CC >50 && CC  <= 55   )        
            {
                RE = 32.4f + 0.62f * (CC - 50.0f);
            }
            else if(CC > 55 && CC  <= 70   )    
            {
                RE = 35.5f + 0.60f * (CC - 55.0f);
            }
            else if(CC > 70 && CC  <= 75  )        
            {
                RE = 44.5f + 0.58f * (CC - 70.0f);
            }
            else if(CC > 75 && CC  <= 80  )    
            {
                RE = 47.4f + 0.56f * (CC - 75.0f);
            }
            else
            {
                // The dialog text has no format placeholders, so the "错误" argument is ignored and
                // the box shows no caption. Out-of-range CC returns the end value, and NaN returns
                // 0.
                if(CC < 9)
                {
                    System.Windows.Forms.MessageBox.Show(string.Format("砼立方抗压强度 < C9！", "错误")); RE = 6.0f;
                }
                if (CC > 80)
                {
                    System.Windows.Forms.MessageBox.Show(string.Format("砼立方抗压强度 > C80！", "错误")); RE = 50.2f;
                }
            }
            return (RE);
        }
        /// <summary>
        /// Double overload; like the float one, its table starts at 9.
        /// </summary>
        public static double GETFCK(double CC)
        {
            // Unlike the float overload, one segment covers 25–40. CC=30 gives 16.7 + 0.68·5 =
            // 20.1 and CC=35 gives 23.5, so the two overloads can differ for the same grade.
            double RE = 0;
            if(CC >= 9 && CC < 10)
            {
                RE = 6.0 + 0.70 * (CC - 9);
            }
            else if(CC >= 10 && CC < 15)
            {
                RE = 6.7 + 0.66 * (CC - 10);
            }
            else
            if(CC >= 15 && CC  <   20  )             
            {
                RE = 10 + 0.68 * (CC - 15);
            }
            else if(CC >= 20 && CC  < 25  )      
            {
                RE = 13.4 + 0.66 * (CC - 20);
            }
            else if(CC >= 25 && CC  < 40      )   
            {
                RE = 16.7 + 0.68 * (CC - 25);
            }
            else if(CC >= 40 && CC <= 50          )     
            {
                RE=  26.8 + 0.56 * (CC - 40);
            }
            else if(CC >  50 && CC <= 55          )      
            {
                RE = 32.4 + 0.62 * (CC - 50);
            }
            else if(CC >  55 && CC <= 70   )    
            {
                RE = 35.5 + 0.60 * (CC - 55);
            }
            else if(CC >  70 && CC <= 75  )     
            {
                RE = 44.5 + 0.58 * (CC - 70);
            }
            else if(CC >  75 && CC <= 80  )     
            {
                RE = 47.4 + 0.56 * (CC - 75);
            }
            else
            {
                if(CC < 9)
                {
                    System.Windows.Forms.MessageBox.Show(string.Format("砼立方抗压强度 < C9！", "错误")); RE = 6.0;
                }
                if(CC > 80)
                {
                    System.Windows.Forms.MessageBox.Show(string.Format("砼立方抗压强度 > C80！", "错误")); RE = 50.2;
                }
            }
            return RE;
        }
        public static string FMNMGA(int KEYID, int KTP, string NMGJ)
        {
            // Builds an output file name from KEYID. KEYID needs at least two characters in its
            // decimal text; a single digit makes Substring(0, 2) throw
            // ArgumentOutOfRangeException.
            int NID = KEYID.ToString().Length;
            string CY = System.Convert.ToString(KEYID);
            string CP1 = CY.Substring(0, 1);
            string CP = CY.Substring(0, 2);
            string NMGA;
            // Up to three digits: NMGJ + "b" + the digits, so KEYID=201 gives NMGJ + "b201".
            if (NID < 4)
            {
                NMGA = NMGJ + "b" + CY;
            }
            else
            {
                // Four or more digits: the first two map to a letter prefix and the rest are kept.
                // With NMGJ "x", KEYID=10203 gives "x" + "ba" + "203". A prefix outside 10–13
                // leaves only the remaining digits, with no "b".
                string NIDH = CY.Remove(0, 2);
                if (CP == "10") NIDH = "ba" + NIDH;
                else if (CP == "11") NIDH = "bb" + NIDH;
                else if (CP == "12") NIDH = "bc" + NIDH;
                else if (CP == "13") NIDH = "bd" + NIDH;
                NMGA = NMGJ + NIDH;
            }
            // KTP==2 appends the literal text ".pdf或.docx" rather than a single extension. Every
            // other KTP appends ".tex".
            if (KTP == 2) NMGA += ".pdf或.docx";
            else NMGA += ".tex";
            return NMGA;
        }
        //*============ IF CO from FT ============
        public static int IFTTOCS(float FT)
        {
            int IA = 0;
            // Maps FT to the first grade whose upper bound covers it. FT=1.5 falls in the
            // 1.43–1.57 band and gives 35. Above 2.22 gives 100, and NaN leaves 0.
            if (FT <= 0.91) IA = 15;
            else if (FT > 0.91 && FT <= 1.106) IA = 20;
            else if (FT > 1.10 && FT <= 1.27) IA = 25;
            else if (FT > 1.27 && FT <= 1.43) IA = 30;
            else if (FT > 1.43 && FT <= 1.57) IA = 35;
            else if (FT > 1.57 && FT <= 1.71) IA = 40;
            else if (FT > 1.71 && FT <= 1.80) IA = 45;
            else if (FT > 1.80 && FT <= 1.89) IA = 50;
            else if (FT > 1.89 && FT <= 1.96) IA = 55;
            else if (FT > 1.96 && FT <= 2.04) IA = 60;
            else if (FT > 2.04 && FT <= 2.09) IA = 65;
            else if (FT > 2.09 && FT <= 2.14) IA = 70;
            else if (FT > 2.14 && FT <= 2.18) IA = 75;
            else if (FT > 2.18 && FT <= 2.22) IA = 80;
            else if (FT > 2.22) IA = 100;
            return IA;
        }
        //*----GET DN BY ISS========
        public static int KFDND1(int KSSCH)
        {
            int A,
                B,
                N1,
                RE;
            // KSSCH packs two sizes: integer division by 1000 gives A, and the last three digits
            // times 10 give B. For KSSCH=500045: A=500, B=450.
            A = KSSCH / 1000;
            B = (KSSCH - 1000 * (KSSCH / 1000)) * 10;
            N1 = 0;
            // Each size maps to a count by bands of about 200: 2 up to 250, then 3, 4 and so on up
            // to 9 at 1600. A size above 1600 gives 0.
            if (A <= 250) N1 = 2;
            else if (A > 250 && A <= 400) N1 = 3;
            else if (A > 400 && A <= 600) N1 = 4;
            else if (A > 600 && A <= 800) N1 = 5;
            else if (A > 800 && A <= 1000) N1 = 6;
            else if (A > 1000 && A <= 1200) N1 = 7;
            else if (A > 1200 && A <= 1400) N1 = 8;
            else if (A > 1400 && A <= 1600) N1 = 9;

            int N2 = 0;
            if (B <= 250) N2 = 2;
            else if (B > 250 && B <= 400) N2 = 3;
            else if (B > 400 && B <= 600) N2 = 4;
            else if (B > 600 && B <= 800) N2 = 5;
            else if (B > 800 && B <= 1000) N2 = 6;
            else if (B > 1000 && B <= 1200) N2 = 7;
            else if (B > 1200 && B <= 1400) N2 = 8;
            else if (B > 1400 && B <= 1600) N2 = 9;
            // Combines the two counts as 2·(N1+N2) − 4. Continuing KSSCH=500045: N1=4 and N2=4, so
            // 2·8 − 4 = 12.
            RE = 2 * (N1 + N2) - 4;
            return RE;
        }
    }
}

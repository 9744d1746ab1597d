/*
 * Checks the shear of a beam–column joint core on a circular column and chooses its stirrups. The
 * working goes as LaTeX lines to temp9.tex (GB2312) and as plain report lines to text8.tex, both
 * opened for append in the working directory. RNDPJC first compares the section limit with the
 * joint shear VJE and stops with KFAIL=1 if the limit is exceeded. Otherwise it takes the concrete
 * and axial-load resistance and either applies minimum detailing set by the grade NFS or solves
 * for a spacing from the remaining shear. Both paths finish with CALRSVC for the volumetric ratio;
 * CALRSVCZ is a variant keyed on leg count. Each stage overwrites StaticParameter.TXT, so callers
 * see the last summary.
 */
using System;

namespace RalreLor
{
    /// <summary>
    /// 抗震延性框架节点箍筋
    /// </summary>
    class Rcmjpjc
    {

        #region RNDPJC     
        /// <summary>
        /// Forces are in N (divided by 1000 for the kN output) and lengths are in mm. KFAIL is the
        /// only value returned; the chosen diameter, leg count, spacing and ratios leave only
        /// through the two files and StaticParameter.TXT. JZSOFGZ is raised to at least 2 but is
        /// replaced by the diameter-based count in the calculated branch.
        /// </summary>
        static public void RNDPJC(
        int    IDH,      // 柱子直径
        int    JG,       // 柱子箍筋直径
        int    JZSOFGZ,  // 肢数
        int    NFS,      // 结构抗震等级
        double HFL,      // 工况恒荷系数
        double FC,       // 混凝土抗压设计值
        double FN, 	     // 相应于组合剪力设计值的上柱底的轴压力设计值, 
        double FT,       // 混凝土抗拉设计值
        double FYV,      // 箍筋的抗拉强度设计值
        double HB0,      // 梁底筋到梁上部有效高度
        double VJE,      // 节点核心区组合的剪力设计值
        double BMB,      // 正交方向梁宽度
        double ETA,      // 正交方向梁腹板, 0.6 保守, 1.0 不保守
        out int KFAIL    // 不满足尺寸要求
        )
        {
            int    a, s, i;
            double mac;
            double b, d, e;
            double f, fn, w, acaa, acha;
            double ab, q, ae, r, @as, j, abc, k, aj;
            double ach;
            double caa = 0;

            string txt;

            if (JZSOFGZ < 2)
            {
                JZSOFGZ = 2;
            }
            // Gross area πD²/4 with 0.7854 ≈ π/4, e.g. D=600 gives about 282,744 mm². It also sets
            // the 0.5·fc·A cap on the axial load below.
            ab = 0.7854 * IDH * IDH;    //柱混凝土截面积

            f = FN / (FC * ab);
            KFAIL = 0;

            e = IDH; 
            mac = 30.0;      // 柱箍筋的砼保护层

            // Both streams stay open through the method and are closed on both exit paths;
            // text8.tex is also closed and reopened around each FASGJ call.
            System.IO.FileStream FStreamxt = new System.IO.FileStream("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            System.IO.StreamWriter msw = new System.IO.StreamWriter(FStreamxt, System.Text.Encoding.GetEncoding("GB2312"));

            System.IO.FileStream FStream = new System.IO.FileStream("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            System.IO.StreamWriter outsw = new System.IO.StreamWriter(FStream);

            // 节点核心区有效截面积
            if (BMB >= 0.5 * e) {
                // When the orthogonal beam is at least half the diameter wide, Aj = 0.8D², so
                // D=600 gives 288,000 mm². Otherwise the width term is bb + 0.5D, e.g. bb=250
                // gives 0.8 × 600 × 550 = 264,000.
                aj = 0.8 * System.Convert.ToInt32(e) * System.Convert.ToInt32(e);
                msw.WriteLine("$b_b\\geq0.5D,\\ A_j=0.8D^2={0,12:F0}mm^2$\\\\[9pt]", aj);
            } else {
                aj = 0.8 * System.Convert.ToInt32(e) * (BMB + 0.5 * e);
                msw.WriteLine("$b_b<0.5D,\\ A_j=0.8D(b_b+0.5D)={0,12:F0}mm^2$\\\\[9pt]", aj);
            }
            // FN below 0.1 together with HFL below 0.01 is labelled a top-storey joint; the choice
            // changes only the report wording, not the calculation.
            if (FN < 0.1 && HFL < 0.01) {
                outsw.WriteLine(" 顶层节点,节点核心区有效截面积Aj={0,12:F0} mm^2",aj);
            } else  {
                outsw.WriteLine(" 中间层节点,节点核心区有效截面积Aj={0,12:F0} mm^2", aj);
            }

            // 验算节点核心区截面尺寸
            fn = 0.30 * ETA * FC * aj / 0.85;
            // fn is the section limit 0.3·η·fc·Aj/0.85. For η=1, fc=14.3 and Aj=288,000 it is
            // about 1,453,553 N, printed as 1453.55 kN.
            msw.WriteLine("$0.3\\eta f_cA_j/\\gamma_{{RE}}=0.5\\times{0,3:F1}\\times{1,4:F1}\\times{2,12:F0}/0.85={3,8:F2}kN$\\\\[9pt]", ETA, FC, aj, fn / 1000.0);

            // A shear above the limit ends the check: KFAIL=1, no stirrups are chosen, and control
            // drops to the final close and return.
            if (fn < VJE) {
                i = -1;
                outsw.WriteLine(" 柱上节点不满足尺寸要求！Vjmax={0,9:F2} >{1,11:F2} kN", VJE / 1000.0, fn / 1000.0);
                msw.WriteLine("柱上节点不满足尺寸要求！$V_j={0,9:F2}>{1,11:F2}kN$\\\\[9pt]", VJE / 1000.0, fn / 1000.0);
                s = 0;
                txt = string.Format("不满足尺寸要求, 0.3ηj×Fc×Aj/0.85={0,9:F0} kN", fn/1000);
                StaticParameter.TXT = txt;
                KFAIL = 1;
            }
            else
            {
                msw.WriteLine("节点满足尺寸要求！$V_j={0,9:F2}\\leq{1,11:F2}kN$\\\\[9pt]", VJE / 1000.0, fn / 1000.0);
                outsw.WriteLine(" 满足尺寸要求, 0.3ηj×Fc×Aj/0.85={0,9:F0} kN", fn/1000);
                txt = string.Format("满足尺寸要求, 0.3ηj×Fc×Aj/0.85={0,9:F0} kN",fn/1000);
                StaticParameter.TXT = txt;
                // The axial force enters by magnitude and is capped at 0.5·fc·A, so a larger or
                // negative FN adds no more than that capped value.
                w = System.Math.Abs(FN);
                if (w > 0.5*FC*ab)
                {
                    w = 0.5 * FC * ab;
                }
                // abc = ηAj(1.5ft + 0.05N/D²), with D² rather than the circular area. For example,
                // η=1, Aj=288,000, ft=1.43, N=1,000,000 and D=600 give 288,000 × (2.145 + 0.139) ≈
                // 657,800 N.
                abc = ETA*aj * (1.5f * FT + 0.05 * w / (e*e));

                outsw.WriteLine(" ηj={0,4:F1}; 混凝土的抗力 1.5ηjFtAj={1,12:F1}", ETA, 1.5 * ETA * aj * FT);
                outsw.WriteLine(" 上柱底压力产生的抗力 0.05ηjNAj/D^2={0,12:F1}",  (ETA * 0.05 *w* aj) / (e*e));
                outsw.WriteLine(" 混凝土的抗力 ＋ 上柱底压力产生的抗力 Rvjc={0,12:F1}", abc);
                // When abc covers 0.85·VJE, no stirrup is needed for strength and minimum
                // detailing governs.
                if (abc >= 0.85 * VJE) {
                    outsw.WriteLine(" 混凝土 ＋ 上柱底压力产生的抗力 ＞ 作用剪力,按构造要求配箍筋");
                    outsw.WriteLine(" 按混凝土规范表11.4.12-2中非柱根的规定构造要求配箍筋");
                    // NFS picks the minimum diameter a, maximum spacing s, characteristic value
                    // acaa and volumetric ratio acha. A value of 1 or less is strictest, and any
                    // value above 3 takes the grade-3 limits with 6 mm bars.
                    if (NFS <= 1) {
                        a = 10; s = 100; acaa = 0.12; acha = 0.006;
                    } else if (NFS == 2) {
                        a = 8; s = 100; acaa = 0.10; acha = 0.005;
                    }
                    else if (NFS == 3){
                        a = 8; s = 150; acaa = 0.080; acha = 0.004;
                    } else {
                        a = 6; s = 150; acaa = 0.080; acha = 0.004;
                    }
                    // A larger column stirrup diameter JG replaces the minimum.
                    if (JG > a)
                    {
                        a = JG;
                    }
                    caa = s;
                    // outsw is closed before FASGJ and reopened after it, because FASGJ appends to
                    // text8.tex for an unknown diameter and a second write handle fails while this
                    // one is open.
                    outsw.Close();
                    d = Rcmjpj1.FASGJ(a);
                    FStream = System.IO.File.Open("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
                    outsw = new System.IO.StreamWriter((System.IO.Stream)FStream);
                    // ach receives the volumetric ratio for diameter a at spacing s.
                    CALRSVC(a, e, mac, s, out ach);    // 子程序	不同直径扣除保护层后的长度不一样
                    // q is the characteristic value ρv·fyv/fc, with fc taken as at least 16.7 by
                    // the next test.
                    q = ach * FYV / FC;
                    if (FC < 16.7) {
                        q = ach * FYV / 16.7;
                    }
                    // The ratio scales as 1/spacing, so s·ach/acha is the spacing that just
                    // reaches acha; e.g. s=100, ach=0.004 and acha=0.005 give 80 mm, after which
                    // the ratio and q are recomputed.
                    if (ach < acha) {
                        outsw.WriteLine(" 不满足混凝土规范表11.6.8配箍率要求，修改箍间距");
                        caa = s * ach / acha;
                        CALRSVC(a, e, mac, caa, out ach);    // 子程序	不同直径扣除保护层后的长度不一样
                        q = ach * FYV / FC;
                        if (FC < 16.7) {
                            q = ach * FYV / 16.7;
                        }
                    }
                    // The same proportional cut is applied to the current spacing when q misses
                    // acaa, since q also scales with the ratio.
                    if (q < acaa) {
                        outsw.WriteLine(" 不满足混凝土规范表11.6.8配箍特征值要求，修改箍间距");
                        caa = caa * q / acaa;
                        CALRSVC(a, e, mac, caa, out ach);    // 子程序	不同直径扣除保护层后的长度不一样
                        q = ach * FYV / FC;
                        if (FC < 16.7) q = ach * FYV / 16.7;
                    }
                    outsw.WriteLine(" 箍筋直径={0,2} 单肢截面积={1,6:F1} 肢数(包括圆形箍筋)={2,2}", a, d, JZSOFGZ);
                    msw.WriteLine("混凝土的抗力＞作用剪力,按构造要求配箍筋\\\\[9pt]");
                    txt = string.Format("混凝土的抗力＞作用剪力,按构造要求配箍筋");
                    StaticParameter.TXT = txt;
                }
                else{    // 正常计算
                    // Here abc < 0.85·VJE, so the denominator below is positive and the stirrups
                    // of diameter JG carry the remaining shear.
                    a = JG;
                    outsw.Close();
                    d = Rcmjpj1.FASGJ(a);  // 箍筋截面积
                    FStream = System.IO.File.Open("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
                    outsw = new System.IO.StreamWriter((System.IO.Stream)FStream);
                    JZSOFGZ = Rcmjpj1.JCFZSOFGZ(e);   // 根据柱直径取箍筋肢数
                    // r is the effective area of one stirrup set: the hoop term 1.57 plus one bar
                    // area for each leg beyond two. With 4 legs of 78.5 mm² it is 3.57 × 78.5 ≈
                    // 280.2.
                    r = (1.57 + JZSOFGZ - 2.0) * d;
                    outsw.WriteLine(" 箍筋直径={0,2} 单肢截面积={1,6:F1} 肢数(包括圆形箍筋)={2,2}", a, d, JZSOFGZ);
                    // The spacing is fyv·r·(HB0−35)/(0.85VJE − abc). For example, fyv=270,
                    // r=280.2, HB0=600, VJE=1,000,000 and abc=700,000 give 270 × 280.2 × 565 /
                    // 150,000 ≈ 285 mm.
                    caa = FYV * d * (HB0 - 35.0) * (1.57 + JZSOFGZ - 2.0) / (0.85 * VJE - abc);
                    outsw.WriteLine(" FYV={0,7:F0} ASVJ{1,7:F1} (HB0-35.0){2,7:F0}(1.57+JZSOFGZ-2.0){3,4:F1}",
                        FYV, d, HB0- 35.0, (1.57 + JZSOFGZ - 2.0));

                    outsw.WriteLine(" HB0={0,7:F0} 箍直径{1,2}  箍间距{2,9:F1}", HB0, a, caa);
                    // Rounded to whole millimetres and capped at 100, so the example's 285 becomes
                    // 100.
                    s = (int)(caa + 0.5);
                    if (s > 100)
                    {
                        s = 100;
                    }
                    // The capacity adds 0.785 times the stirrup term to abc/0.85 and is compared
                    // with VJE.
                    @as = r / s;
                    j = 0.785 * @as * (HB0 - 35.0) * FYV / 850.0;
                    ae = abc / 0.85 + j;
                    // 当按照 1.57 修改为(1.57 + JZSOFGZ - 2.0)可能重新调整间距 S
                    if (ae < VJE) {
                        caa = FYV * r * (HB0 - 35.0) / (0.85 * VJE - abc);
                        if (caa < 1.0) {
                            outsw.WriteLine(" 箍直径{0,2} 箍间距S<1.0mm设其=1.0mm,请增大截面或箍直径",IDH);
                            caa = 1.0;
                            i = 1;
                        }
                        @as = r / caa;
                        j = @as * (HB0 - 35.0) * FYV / 850.0;
                        ae = abc / 0.85 + j;
                        k = FYV * r / caa;
                        b = caa;
                        // The recomputed spacing is again rounded and capped at 100, and the
                        // capacity terms are redone at the cap.
                        s = (int)(caa + 0.5);
                        if (s > 100) {
                            s = 100;
                            @as = r / s;
                            j = 0.785 * @as * (HB0 - 35.0) * FYV / 850.0;
                            ae = abc / 0.85 + j;
                        }
                    }
                    // The integer s becomes caa and sets the reported ratio and the summary line.
                    caa = s;
                    CALRSVC(a, e, mac, caa, out ach);    // 子程序	不同直径扣除保护层后的长度不一样
                    q = ach * FYV / FC;
                    if (FC < 16.7) {
                        q = ach * FYV / 16.7;
                    }
                }   // 正常计算结束

                // Both paths that reach here report legs, diameter, spacing caa, q and ρv as a
                // percentage. The summary written to StaticParameter.TXT replaces the earlier
                // status text.
                outsw.WriteLine("{0,2}肢,d={1,2}mm; s{2,4}mm; λv={3,5:F2};ρv={4,4:F2}%,Vjmax={5,9:F2}kN",
                    JZSOFGZ, a, caa, q, 100.0 * ach, VJE / 1000.0);

                txt = string.Format("{0,2}肢,d={1,2}mm;s={2,4:F0};λv={3,5:F2};ρv={4,4:F2}%",
                    JZSOFGZ, a, caa, q, 100.0 * ach);
                StaticParameter.TXT = txt;

                msw.Close();
                outsw.Close();
                return;
            }

            // Reached only when the size check failed.
            msw.Close();
            outsw.Close();
            return;
        }  // end of RNDPJC function

        #region CALRSVCZ
        // -----------------------------------
        static public void CALRSVCZ(int IDG, int JZS, double DC, double ACA, double SMAX,out double RSV)
        {
            // Computes the volumetric stirrup ratio of a circular column as one set's bar length
            // dag times bar area agv, divided by core area arr times spacing SMAX. The core
            // diameter is DC − 2·ACA with ACA at least 30, and the hoop is measured at core + 10.
            // JZS from 3 to 7 adds straight lengths in multiples of the core diameter, while 2 or
            // any other count adds none. A zero spacing yields an infinite ratio.
            double dag;
            double arr, agv;


            agv = IDG * IDG * 3.1416 / 4.0;
            if (ACA <= 30.0)
            {
                ACA = 30.0;
            }
            arr = 0.7854 * (DC - 2.0 * ACA) * (DC - 2.0 * ACA);       //外围面积
            dag = 3.1416 * (DC - 2.0 * ACA + 10.0);
            if (JZS == 3)
            {
                dag = dag + 2.0 * (DC - 2.0 * ACA);
            }
            else if (JZS == 4)
            {
                dag = dag + 3.0 * (DC - 2.0 * ACA);
            }
            else if (JZS == 5)
            {
                dag = dag + 2.0 * (DC - 2.0 * ACA) + 3.0 * (DC - 2.0 * ACA);
            }
            else if (JZS == 6)
            {
                dag = dag + 1.7 * (DC - 2.0 * ACA) + 2.8 * (DC - 2.0 * ACA);
            }
            else if (JZS == 7)
            {
                dag = dag + 2.0 * (DC - 2.0 * ACA) + 3.2 * (DC - 2.0 * ACA) + 2.4 * (DC - 2.0 * ACA);
            }
            RSV = dag * agv / (arr * SMAX);
        }

        #endregion

        #region CALRSVC
        // -----------------------------------
        static public void CALRSVC(int IDG, double DC, double ACA, double SMAX,out double RSV)
        {
            // Same ratio as CALRSVCZ, but the straight legs follow DC: up to 400 matches JZS 3,
            // over 400 to 600 JZS 4, to 800 JZS 5, to 1000 JZS 6, and above 1000 JZS 7. Example:
            // DC=500, ACA=30, IDG=10 and SMAX=100 give core 440 and dag = 3.1416 × 450 + 3 × 440 ≈
            // 2733.7. With agv ≈ 78.54 and arr ≈ 152,053, RSV ≈ 0.0141.
            double arr, agv;


            agv = IDG * IDG * 3.1416 / 4.0;
            if (ACA <= 30.0)
            {
                ACA = 30.0;
            }
            arr = 0.7854 * (DC - 2.0 * ACA) * (DC - 2.0 * ACA);       //外围面积

            double dag;
            dag = 3.1416 * (DC - 2.0 * ACA + 10.0);
            if (DC <= 400.0) {
                dag = dag + 2.0 * (DC - 2.0 * ACA);
            } else if (DC > 400.0 && DC <= 600) {
                dag = dag + 3.0 * (DC - 2.0 * ACA);
            } else if (DC > 600.0 && DC <= 800) {
                dag = dag + 2.0 * (DC - 2.0 * ACA) + 3.0 * (DC - 2.0 * ACA);
            } else if (DC > 800.0 && DC <= 1000) {
                dag = dag + 1.7 * (DC - 2.0f * ACA) + 2.8 * (DC - 2.0f * ACA);
            } else if (DC > 1000.0) {
                dag = dag + 2.0 * (DC - 2.0f * ACA) + 3.2 * (DC - 2.0f * ACA) + 2.4 * (DC - 2.0f * ACA);
            }
            RSV = dag * agv / (arr * SMAX);
        }

        #endregion

        #endregion
    }  // end of class
}  // end of namespace

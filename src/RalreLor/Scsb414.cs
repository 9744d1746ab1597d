/*
 * Checks and designs the bending capacity of a concrete beam strengthened with side steel plates
 * held by bolts, and writes the steps as a LaTeX report and a plain-text summary. The LaTeX report
 * is temp9.tex, appended in GB2312; the summary is text8.tex, created fresh. Material strengths
 * come from grade lookups, and the original beam's capacity comes from Bmmu0.BMMU0. Three checks
 * come first, in order: the bolt count, the plate buckling spacing, and the stiffener size. Any
 * failure records a message and jumps to L888. Otherwise the routine computes confining pressure,
 * concrete enhancement β, compression depth x and the strengthened moment Mu. Every path ends at
 * L888, which publishes TXT, closes the LaTeX document and closes both writers.
 */
using System;
using System.IO;
using System.Text;

namespace RalreLor
{

    /// <summary>
    /// Has no fields; results leave it only through temp9.tex, text8.tex and StaticParameter.TXT.
    /// </summary>
    internal class Scsb414
    {
        /// <summary>
        ///      约束屈曲锚固钢板侧面加固梁的受弯承载力设计程序
        /// </summary>
        /// <param name="NMGJ">工程名称</param>
        /// <param name="IB">原梁截面宽度</param>
        /// <param name="IH">原梁截面高度</param>
        /// <param name="IA">纵向受拉钢筋合力点至受拉边距离</param>
        /// <param name="IAB">纵向受压钢筋合力点至受压边距离</param>
        /// <param name="ICS">原梁混凝土强度等级</param>
        /// <param name="ISS">原梁纵向钢筋级别</param>
        /// <param name="JSS">箍筋级别</param>
        /// <param name="IDG">原梁箍筋直径</param>
        /// <param name="JS"> 原梁箍筋间距</param>
        /// <param name="JZS">原梁箍筋保护层厚度</param>
        /// <param name="JTP">加固钢板厚度tp</param>
        /// <param name="JHP">加固钢板高度hp</param>
        /// <param name="JAP">加固用钢板下缘至梁底距离ap</param>
        /// <param name="JAPB">加固用钢板上缘至梁顶距离ap'</param>
        /// <param name="KYP">加固用钢板的屈服强度fyp</param>
        /// <param name="KTB">加劲肋板的厚度</param>
        /// <param name="KBS">加劲肋板的宽度</param>
        /// <param name="KDS">加劲肋板中心至梁顶距离d's(如布置有加劲肋)</param>
        /// <param name="NDB">锚栓的直径db</param>
        /// <param name="N">由弯矩最大处向下至端部,穿过侧面加固钢板的锚栓数,或由支承处向上至弯矩最大处,穿过侧面钢板的锚栓数,m</param>
        /// <param name="NB">锚栓的排数nb</param>
        /// <param name="NSB">锚栓的水平间距sb</param>
        /// <param name="NYB">锚栓的屈服强度fyb(钢材级别)</param>
        /// <param name="IQH">如果在受拉区加固,则等于1；在受压区加固,则等于2</param>
        /// <param name="AS">原梁加固前的受拉钢筋面积As</param>
        /// <param name="ASB">原梁加固前的受压钢筋面积As'</param>
        /// <param name="ASPB">加固后的受压钢筋面积</param>
        /// <param name="XM0">加固前梁的作用弯矩设计值</param>
        public static void SCSB414(string NMGJ, int IB, int IH, int IA, int IAB, int ICS, int ISS, int JSS, int IDG, int JS, int JZS, int JTP, int JHP, int JAP, int JAPB, int KYP, int KTB, int KBS, int KDS, int NDB, int N,
            int NB, int NSB, int NYB, int IQH, double AS, double ASB, double ASPB, double XM0)
        {
            int HHH, I, II;
            int HH0;
            int IIP;
            double DXQL;
            double AL, GAMA, TXTSJ;
            double FC, FYH;
            double FYJ, FYG;
            double GA, AP2, AMS, TOP, XJHP;
            double B, XMU0;
            double BI2, XK0, AL1, AL2, AAA;
            string TXT;
            // Design strengths are looked up by grade: FC for the concrete class, and FYH and FYJ
            // for the longitudinal and stirrup steel grades.
            FC = Rallaren0.GETFCD(ICS);
            FYH = Rallaren1.GETFY(ISS);
            FYJ = Rallaren1.GETFY(JSS);
            GA = IH - IA;
            AL = Rallaren0.GETES(ISS);
            IIP = IH;

            // For C60 the middle branch gives 1.0 − 0.06×10/30 = 0.98; at C50 and C80 it equals
            // 1.0 and 0.94, so the three branches join without a step.
            if (ICS <= 50)
                AL = 1;//导入的规范C50及以下时α1的值取1;C80及以上取1-0.006*(ftk-80)=0.94;C50~C75取1-(ftk-50)*0.06/30。
            else if (ICS >= 80)
                AL = 0.94;
            else
                AL = 1.0 - 0.06 * (ICS - 50) / 30;

            GAMA = Rcmbm.CKMAX(ICS, ISS);

            string FBCD = "约束屈曲锚固钢板侧面加固梁受弯承载力设计";
            Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 414, NMGJ, FBCD);
            HHH = IA;
            Sdlg414.TEXFIGBSP(414, IB, IH, HHH, JAPB, JHP, KBS, KTB, KDS);

            // Append mode keeps whatever temp9.tex already holds and continues after it, while
            // text8.tex is recreated, so each run starts a new summary.
            FileStream fsR = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter sw = new StreamWriter(fsR, Encoding.GetEncoding("GB2312"));

            FileStream fsRX = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
            StreamWriter swx = new StreamWriter(fsRX);

            sw.WriteLine(@"四、输入信息\\");
            sw.WriteLine(@"1、原构件信息\\");
            sw.WriteLine(@"\begin{tabbing}");
            // Formatted lines double their LaTeX braces, because in a composite format string "{{"
            // and "}}" are the literal-brace escapes.
            sw.WriteLine(@"\hspace{{4em}}\= 截面宽度：\ $b={0,4}mm$\\", IB);
            sw.WriteLine(@"\>截面高度：  \ $h={0,4}mm$\\", IH);
            sw.WriteLine(@"\>受拉钢筋合力点至砼近边距离：\ $a_s={0,3}mm$\\", IA);
            // The compression-steel offset is listed only when the compression steel area is above
            // 0.1 mm², that is, only when such steel exists.
            if (ASB > 0.1)
                sw.WriteLine(@"\>受压钢筋合力点至砼近边距离：\ $a'_s={0,3}mm$\\", IAB);
            sw.WriteLine(@"\>混凝土强度等级：\ C{0,2}\\", ICS);
            sw.WriteLine(@"\>纵筋强度等级：\ HRB{0,3}\\", ISS);
            // Stirrup grades below 310 are labelled HPB; all others are labelled HRB.
            if (JSS < 310)
                sw.WriteLine(@"\>箍筋强度等级：\ HPB{0,3}\\", JSS);
            else
                sw.WriteLine(@"\>箍筋强度等级：\ HRB{0,3}\\", JSS);
            sw.WriteLine(@"\>受拉钢筋截面积：\ $A_s={0,7:F1}mm^2$\\", AS);
            sw.WriteLine(@"\>受压钢筋截面积：\ $A'_s={0,7:F1}mm^2$\\", ASB);
            // A diameter code of 7 is printed as 6.5 mm; any other value is printed as given.
            if (IDG == 7)
                sw.WriteLine(@"\>箍筋直径d=6.5mm,\ 间距s={0,3}mm\\", JS);
            else
                sw.WriteLine(@"\>箍筋直径d={0,4}mm,\ 间距s={1,3}mm\\", IDG, JS);
            sw.WriteLine(@"\>纵筋保护层厚c={0,2}mm\\", JZS);
            sw.WriteLine(@"\end{tabbing}");
            swx.WriteLine(" b={0,5}mm, h={1,5}mm, a={2,3}mm, a'={3,3}mm", IB, IH, IA, IAB);

            sw.WriteLine(@"2、加固信息\\");
            FYG = Rallaren0.GETFA(IQH);
            sw.WriteLine(@"\begin{tabbing}");
            sw.WriteLine(@"\hspace{{4em}}\= 加固用钢板厚度：$t_p={0,3}mm$\\", JTP);
            sw.WriteLine(@"\>加固用钢板宽度：$h_p={0,6}mm$\\", JHP);
            sw.WriteLine(@"\>加固用钢板下缘至梁底距离：$a_p={0,6}mm$\\", JAP);
            sw.WriteLine(@"\>加固用钢板上缘至梁顶距离：$a'_p={0,6}mm$\\", JAPB);
            sw.WriteLine(@"\>加固用钢板、加劲肋板屈服强度值：$f_{{yp}}={0,4}MPa$\\", KYP);
            sw.WriteLine(@"\>锚栓直径：$d_b={0,4}mm$\\", NDB);
            sw.WriteLine(@"\>从弯矩最大处至梁侧钢板端部的锚栓群中的锚栓数量$m={0,4}$\\", N);
            sw.WriteLine(@"\>锚栓排数$n_b={0,4}$\\", NB);
            sw.WriteLine(@"\>锚栓的水平间距：$s_{{b}}={0,4}mm$\\", NSB);
            sw.WriteLine(@"\>锚栓屈服强度值：$f_{{yb}}={0,4}MPa$\\", NYB);
            sw.WriteLine(@"\>加劲肋板厚度：$t_s={0,3}mm$\\", KTB);
            // The report notes that there is no stiffener only when thickness and width are both
            // zero.
            if (KTB == 0 && KBS == 0)
                sw.WriteLine(@"\>加劲肋板宽度：$h_p={0,4}mm$,\ 此题没设置加劲肋\\", KBS);
            else
                sw.WriteLine(@"\>加劲肋板宽度：$h_p={0,4}mm$\\", KBS);
            sw.WriteLine(@"\>加劲肋板中心至梁顶距离：$d'_s={0,3}mm$\\", KDS);
            sw.WriteLine(@"\end{tabbing}");

            sw.WriteLine(@"3、荷载和地震设防信息\\");
            sw.WriteLine(@"\begin{tabbing}");
            // This WriteLine has no format arguments, so the string is written as-is and its
            // braces stay single.
            sw.WriteLine(@"\hspace{4em}\= 非抗震设计,\ 不考虑二次受力影响\\");
            swx.WriteLine(" 非抗震设计, 不考虑二次受力影响");

            sw.WriteLine(@"\end{tabbing}");

            sw.WriteLine(@"五、计算系数\\");
            sw.WriteLine(@"\hspace{{2em}}1、混凝土抗压强度$f_{{c0}}={0,4:F1}N/mm^2$\\", FC);
            sw.WriteLine(@"\hspace{{2em}}2、纵筋抗拉、抗压强度$f_{{y}}=f'_{{y}}={0,4:F0}N/mm^2$\\", FYH);
            sw.WriteLine(@"\hspace{{2em}}3、箍筋抗拉强度$f_{{ys}}={0,4:F0}N/mm^2$\\", FYJ);
            double abc = IH - IA;
            sw.WriteLine(@"\hspace{{2em}}4、加固后截面高度$h_0=h-a_s={0,5}-{1,3}={2,5}mm$\\", IH, IA, IH - IA);
            sw.WriteLine(@"六、计算\\");
            sw.WriteLine(@"1、计算原梁受弯承载力\\[9pt]");
            swx.WriteLine(" 1、计算原梁受弯承载力");

            // Both writers are closed before BMMU0 runs and then reopened in append mode, so later
            // output follows whatever the files hold after the call.
            swx.Close();
            sw.Close();
            Bmmu0.BMMU0(IA, IAB, IB, IH, 0, 0.0, ICS, ISS, out I, out II, AS, ASB, FC, out XMU0);
            fsR = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            sw = new StreamWriter(fsR, Encoding.GetEncoding("GB2312"));

            fsRX = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
            swx = new StreamWriter(fsRX);

            sw.WriteLine(@"2、验算锚栓布置能否保证加固钢板不发生屈曲\\[9pt]");
            swx.WriteLine(" 2、验算锚栓布置能否保证加固钢板不发生屈曲");
            sw.WriteLine(@"①单个锚栓所能提供的抗剪承载力\\[9pt]");
            // Bolt shear capacity is 0.5×1.22×fyb×πd²/4. For fyb=400 and d=16: 201.06 mm² × 400 ×
            // 0.61 ≈ 49059 N. AMS is reused later to hold Mu.
            AMS = 0.61 * NYB * 3.1416 * NDB * NDB / 4;
            sw.WriteLine(@"$R_{{by}}=\alpha_vf_{{ub}}\frac{{\pi d^2_b}}{{4}}=0.5\times1.22f_{{yb}}\frac{{\pi d^2_b}}{{4}}=0.5\times1.22\times{0,4}\times\frac{{3.1416\times{1,3}^2}}{{4}}={2,9:F0}N$\\[9pt]", NYB, NDB, AMS);
            swx.WriteLine(" 单个锚栓所能提供的抗剪承载力Rby={0,9:F0}N", AMS);

            sw.WriteLine(@"②简支梁四点加载方式锚栓群内锚栓个数最小值$m$\\[9pt]");
            // The cast to double comes before KYP*JTP*JHP, so the product is computed in floating
            // point. For fyp=235, tp=6, hp=300 and Rby=49059: 1.5×423000/49059 ≈ 12.9, so at least
            // 13 bolts pass.
            B = 1.5 * ((double)KYP * JTP * JHP) / AMS;
            sw.WriteLine(@"$m_b=\gamma_b\frac{{f_{{yp}}t_ph_p}}{{R_{{by}}}}=1.5\times\frac{{{0,4}\times{1,2}\times{2,4}}}{{{3,9:F0} }}={4,6:F1}$个\\[9pt]", KYP, JTP, JHP, AMS, B);
            sw.WriteLine(@" 简支梁四点加载方式锚栓群内锚栓个数最小值$m_b={0,6:F1}$\\[9pt]", B);
            // If there are too few bolts, the routine skips all later checks and the capacity
            // calculation; the report still gets its closing line at L888.
            if (N >= B)
            {
                sw.WriteLine(@"现锚栓群内锚栓个数$n={0,3}$,\ 多于$m_b={1,5:F1}$，\ 满足要求。\\[9pt]", N, B);
                swx.WriteLine(" 现锚栓个数n={0,3},多于mb={1,5:F1}满足要求。", N, B);
            }
            else
            {
                sw.WriteLine(@"现锚栓群内锚栓个数$n={0,3}$,\ 少于$m_b={1,5:F1}$，\ 不满足要求。\\[9pt]", N, B);
                swx.WriteLine(" 现锚栓个数n={0,3},少于mb={1,5:F1}不满足要求。", N, B);
                TXT = String.Format("现锚栓个数n={0,3},少于mb={1,5:F1}不满足要求。", N, B);
                goto L888;
            }

            sw.WriteLine(@"③梁侧钢板平面外弯曲刚度$D$\\[9pt]");
            // 11.25 is 12(1−0.25²) with E = 2.0×10⁵ MPa. For tp=6: 200000×216/11.25 = 3.840×10⁶
            // N·mm.
            DXQL = 200000.0 * JTP * JTP * JTP / 11.25;
            sw.WriteLine(@"$D=\frac{{Et^3_p}}{{12(1-\nu^2)}}=\frac{{2.0\times10^5\times{0,3}^3}}{{12(1-0.25^2)}}={1,7:F3}\times10^6N\bullet mm$\\[9pt]", JTP, DXQL / 1000000.0);
            swx.WriteLine(" 梁侧钢板平面外弯曲刚度D={0,7:F3}N·mm", DXQL / 1000000.0);
            sw.WriteLine(@"④由锚栓间距与梁侧钢板宽度之比确定的比例因子的最小值$k_0$\\[9pt]");
            // 9.86965056 is π². For fyp=235, tp=6 and hp=300: 126.9×10⁶ / (9.8697×3.84×10⁶) ≈
            // 3.35.
            XK0 = (double)KYP * JTP * JHP * JHP / (9.86965056 * DXQL);
            sw.WriteLine(@"$k_0=f_{{yp}}\frac{{t_ph^2_p}}{{\pi^2D}}={0,4}\times\frac{{{1,3}\times{2,4}^2}}{{3.1416^2\times{3,7:F3}\times10^6}}={4,7:F2}$\\[9pt]", KYP, JTP, JHP, DXQL / 1000000.0, XK0);
            swx.WriteLine(" 由锚栓间距与梁侧钢板宽度之比确定的比例因子的最小值k0={0,7:F2}", XK0);

            sw.WriteLine(@"⑤梁侧钢板不发生平面外受压屈曲的锚栓间距最大值$s_b$\\[9pt]");
            // sb needs √(k0−4), so k0 ≤ 4 is reported as failing. This path sets TXT and reaches
            // L888 by skipping the else block, with no goto, so no capacity is computed.
            if (XK0 <= 4.0)
            {
                sw.WriteLine(@"由锚栓间距与梁侧钢板宽度之比确定的$k_0={0,7:F2}\leq 4.0$太小，不满足要求！\\[9pt]", XK0);
                swx.WriteLine(" 锚栓间距与梁侧钢板宽度之比确定的k0(≤4)太小，不满足要求！");
                TXT = String.Format("锚栓间距与梁侧钢板宽度之比确定的k0(≤4)太小，不满足要求！");
            }
            else
            {
                // For k0=5 and hp=300: 0.75×300×(2.236−1) ≈ 278.1 mm, the largest bolt spacing
                // that keeps the plate from buckling.
                BI2 = 0.75 * JHP * (Math.Sqrt(XK0) - Math.Sqrt(XK0 - 4));
                sw.WriteLine(@"$s_b=0.75h_p(\sqrt{{k_0}}-\sqrt{{k_0-4}})=0.75\times{0,4}\times(\sqrt{{{1,6:F2} }}-\sqrt{{{2,6:F2}-4}})={3,7:F1}mm$\\[9pt]", JHP, XK0, XK0, BI2);
                swx.WriteLine(" 梁侧钢板不发生平面外受压屈曲的锚栓间距最大值Sbr={0,7:F1}mm", BI2);
                // If the spacing is too wide, the check passes only when a stiffener exists
                // (thickness and width both positive) and meets both size rules; otherwise it
                // jumps to L888.
                if (NSB > BI2)
                {
                    sw.WriteLine(@"现锚栓的水平间距$s_b={0,4}mm$,\ 大于$s_{{br}}={1,5:F1}mm$\\[9pt]", NSB, BI2);
                    swx.WriteLine(" 现锚栓的水平间距Sb={0,4}mm, 大于Sbr={1,5:F1}mm", NSB, BI2);
                    sw.WriteLine(@"不满足要求。需要设置加劲肋或加密锚栓。\\[9pt]");
                    swx.WriteLine(" 不满足要求。需要设置加劲肋或加密锚栓。");
                    if (KTB > 0 && KBS > 0)
                    {
                        sw.WriteLine(@"⑥现已经设置了加劲肋，检验加劲肋的尺寸\\[9pt]");
                        swx.WriteLine(" 现已经设置了加劲肋，检验加劲肋的尺寸");
                        // The thickness rule is tst ≥ 1.2tp, compared as a double. A failure
                        // records its message and stops there, so the width is not checked.
                        if (KTB >= 1.2 * JTP)
                            sw.WriteLine(@"加劲肋厚度$t_{{st}}={0,3}mm\ge 1.2t_p$,\ 满足要求。\\[9pt]", KTB);
                        else
                        {
                            sw.WriteLine(@"加劲肋厚度$t_{{st}}={0,3}mm< 1.2t_p$,\ 不满足要求。\\[9pt]", KTB);
                            TXT = String.Format("加劲肋厚度t_st={0,3}mm< 1.2t_p, 不满足要求。", KTB);

                            swx.WriteLine(" 加劲肋厚度tst={0,3}mm< 1.2t_p, 不满足要求。", KTB);

                            goto L888;
                        }
                        if (!(KBS >= 6 * JTP))
                        {
                            sw.WriteLine(@"加劲肋宽度$b_{{st}}={0,3}mm< 6t_p$,\ 不满足要求。\\[9pt]", KBS);
                            swx.WriteLine(" 加劲肋宽度bst={0,3}mm< 6t_p, 不满足要求。", KBS);
                            TXT = String.Format("加劲肋宽度b_st={0,3}mm< 6t_p, 不满足要求。", KBS);

                            goto L888;
                        }
                        else
                            sw.WriteLine(@"加劲肋宽度$b_{{st}}={0,3}mm\ge 6t_p$,\ 满足要求。\\[9pt]", KBS);
                        // The summary records the stiffener as adequate only after both the
                        // thickness and width checks have passed.
                        swx.WriteLine(" 加劲肋厚度tst={0,3}mm,宽度bst={1,3}mm, 满足要求。", KTB, KBS);
                    }
                    else
                    {
                        sw.WriteLine(@"⑥现没设置加劲肋，应采取加密锚栓的水平间距\\[9pt]");
                        swx.WriteLine(" 现没设置加劲肋，应采取加密锚栓的水平间距");
                        TXT = String.Format("现没设置加劲肋，应采取加密锚栓的水平间距。");
                        goto L888;
                    }
                }
                else
                {
                    sw.WriteLine(@"现锚栓的水平间距$s_b={0,3}mm$,\ 小于$s_{{br}}={1,5:F1}mm$，\ 满足要求。\\[9pt]", NSB, BI2);
                    swx.WriteLine(" 现锚栓的水平间距sb={0,3}mm, 小于sbr={1,5:F1}mm，满足要求。", NSB, BI2);
                }
                sw.WriteLine(@"3、计算加固梁受弯承载力\\[9pt]");
                swx.WriteLine(" 3、计算加固梁受弯承载力");
                sw.WriteLine(@"箍筋包围的混凝土受到的围压应力\\[9pt]");
                // The same area lookup by diameter serves both the stirrup diameter and the bolt
                // diameter NDB.
                double Asv = Rcmjpj1.FASGJ(IDG);
                swx.WriteLine(" 单肢箍截面积Asv={0,7:F1}mm^2", Asv);
                sw.WriteLine(@"单肢箍截面积$A_{{sv}}={0,7:F1}mm^2$\\[9pt]", Asv);
                double Asb = Rcmjpj1.FASGJ(NDB);
                swx.WriteLine(" 单锚栓截面积Asb={0,7:F1}mm^2", Asb);
                sw.WriteLine(@"单锚栓截面积$A_{{sb}}={0,7:F1}mm^2$\\[9pt]", Asb);
                // The stirrup part of the confining pressure is 2fys·Asv/((h−2c)·s). The core
                // height h−2c takes the cover off both faces.
                AL1 = 2 * FYJ * Asv / ((IH - JZS - JZS) * JS);
                sw.WriteLine(@"$p=\frac{2f_{ys}A_{sv}}{(h-2c)S_v}+\frac{n_bf_{yb}A_{sb}}{(h-2c)S_b}$\\[9pt]");


                // With a stiffener the bolt term uses sb directly. Without one, the spacing is
                // multiplied by 1.5, so the bolts give two thirds of the pressure.
                if (KTB > 0 && KBS > 0)
                {
                    AL2 = NB * NYB * Asb / ((IH - JZS - JZS) * NSB);


                    sw.WriteLine(@"$=\frac{{2\times{0,5:F0}\times{1,7:F1} }}{{({2,4}-2\times{3,3})\times{4,3}}}+\frac{{{5,2}\times{6,4}\times{7,7:F1} }}{{({8,4}-2\times{9,3})\times{10,3}}}={11,7:F2}+{12,7:F2}={13,7:F2}MPa$\\[9pt]"
                        , FYJ, Asv, IH, JZS, JS, NB, NYB, Asb, IH, JZS, NSB, AL1, AL2, AL1 + AL2);
                }
                else
                {
                    AL2 = NB * NYB * Asb / ((IH - JZS - JZS) * 1.5 * NSB);

                    sw.WriteLine(@"$=\frac{{2\times{0,5:F0}\times{1,7:F1} }}{{({2,4}-2\times{3,3})\times{4,3}}}+\frac{{{5,2}\times{6,4}\times{7,7:F1} }}{{({8,4}-2\times{9,3})\times1.5\times{10,3}}}={11,7:F2}+{12,7:F2}={13,7:F2}MPa$\\[9pt]"
                        , FYJ, Asv, IH, JZS, JS, NB, NYB, Asb, IH, JZS, NSB, AL1, AL2, AL1 + AL2);
                }
                swx.WriteLine(" 箍筋包围的混凝土受到的围压应力p={0,7:F2}MPa", AL1 + AL2);
                sw.WriteLine(@"受压混凝土强化系数\\[9pt]");
                // For p=1.0 and fc=14.3: (0.0699)^0.86 ≈ 0.101, so β ≈ 1 + 3.7×0.101 ≈ 1.38. A
                // larger confining pressure raises the concrete strength used below.
                AP2 = 1 + 3.7 * Math.Pow((AL1 + AL2) / FC, 0.86);
                sw.WriteLine(@"$\beta=1+3.7(\frac{{p}}{{f_c}})^{{0.86}}=1+3.7\times(\frac{{{0,5:F2} }}{{{1,5:F1} }})^{{0.86}}={2,5:F2}$\\[9pt]", AL1 + AL2, FC, AP2);
                swx.WriteLine(@"受压混凝土强化系数β=1.0+3.7×(p/Fc)^(0.86)={0,5:F2}", AP2);
                sw.WriteLine(@"混凝土受压区高度$x$计算如下：\\[9pt]");
                sw.WriteLine(@"$x=\frac{f_yA_s-f'_yA'_s-2f_{yp}A_{ss}+2t_pf_{yp}h_p}{\alpha_1\beta f_cb+4t_pf_{yp}}$\\[9pt]");

                // This equation balances the forces with fy taken equal to fy'. The stiffener area
                // KTB×KBS is zero when there is no stiffener. The plate adds 2tp·fyp·hp to the
                // numerator and 4tp·fyp to the denominator.
                TOP = (FYH * (AS - ASB) - 2 * KYP * KTB * KBS + 2 * JTP * KYP * JHP) / (AL * AP2 * FC * IB + 4 * JTP * KYP);
                sw.WriteLine(@"$=\frac{{{0,5:F0}\times({1,7:F1}-{2,7:F1})-2\times{3,4}\times{4,6}+2\times{5,3}\times{6,4}\times{7,4}}}{{{8,5:F2}\times{9,5:F2}\times{10,5:F1}\times{11,4}+4\times{12,3}\times{13,4}}}$\\[9pt]"
                    , FYH, AS, ASB, KYP, KTB * KBS, JTP, KYP, JHP, AL, AP2, FC, IB, JTP, KYP);

                sw.WriteLine(@"$=\frac{{{0,10:F0}-{1,10:F0}+{2,10:F0} }}{{{3,10:F1}+{4,10:F0} }}=\frac{{{5,10:F0} }}{{{6,10:F1} }}={7,7:F1}mm$\\[9pt]",
                    FYH * (AS - ASB), 2 * KYP * KTB * KBS, 2 * JTP * KYP * JHP, AL * AP2 * FC * IB, 4 * JTP * KYP,
                    FYH * (AS - ASB) - 2 * KYP * KTB * KBS + 2 * JTP * KYP * JHP, AL * AP2 * FC * IB + 4 * JTP * KYP, TOP);
                swx.WriteLine(" 混凝土受压区高度x={0,7:F1}mm", TOP);
                sw.WriteLine(@"加固后梁的受弯承载力\\[9pt]");
                // When x is below 2a's, the concrete block and compression steel terms drop out,
                // and the steel moment uses the lever arm h−as−a's.
                if (TOP < IAB + IAB)
                {
                    sw.WriteLine(@"$x<2a'_s={0,3}mm$\\[9pt]", IAB + IAB);
                    swx.WriteLine(" x<2a's={0,3}mm", IAB + IAB);
                    sw.WriteLine(@"$M_u=f_yA_s(h-a_s-a'_s)+2f_{yp}A_{ss}(a'_s-d'_s)+f_{yp}t_p(2a'_s-a'_p)(2a'_s+a'_p)+f_{yp}t_p(h-a_p-2a'_s)(h-a_p)$\\[9pt]");
                    // AMS now holds Mu in N·mm. Dividing it by 10⁶ gives the kN·m values that are
                    // printed.
                    AMS = FYH * AS * (IH - IA - IAB) + 2 * KYP * KTB * KBS * (IAB - KDS) + KYP * JTP * (2.0 * IAB - JAPB) * (2 * IAB + JAPB) + (double)KYP * JTP * (IH - JAP - 2 * IAB) * (IH - JAP);


                    sw.WriteLine(@"$={0,4:F0}\times{1,7:F1}\times({2,4}-{3,3}-{4,3})+2\times{5,4}\times{6,4}\times({7,4}-{8,4})+{9,4}\times{10,3}\times(2\times{11,5}-{12,3})\times(2\times{13,4}+{14,5})$\\[9pt]",
                        FYH, AS, IH, IA, IAB, KYP, KTB * KBS, IAB, KDS, KYP, JTP, IAB, JAPB, IAB, JAPB);
                    sw.WriteLine(@"$+{0,4}\times{1,3}\times({2,4}-{3,3}-2\times{4,3})\times({5,4}-{6,3})={7,9:F2}kN\bullet m$\\[9pt]",
                      KYP, JTP, IH, JAP, IAB, IH, JAP, AMS / 1000000.0);
                }
                else
                {
                    sw.WriteLine(@"$x\ge 2a'_s={0,3}mm$\\[9pt]", IAB + IAB);
                    swx.WriteLine(" x≥2a's={0,3}mm", IAB + IAB);
                    sw.WriteLine(@"$M_u=\frac{1}{2}\alpha_1\beta f_cbx^2+f'_yA'_s(x-a'_s)+ f_yA_s(h-x-a_s)+2f_{yp}A_{ss}(x-d'_s)$\\[9pt]");
                    sw.WriteLine(@"$+f_{yp}t_p(x-a'_p)^2+f_{yp}t_p(h-x-a_p)^2$\\[9pt]");
                    // When x is at least 2a's, Mu is the full sum: concrete block, compression
                    // steel, tension steel, stiffeners, and the compressed and tensioned plate
                    // strips.
                    AMS = 0.5 * AL * AP2 * FC * IB * TOP * TOP + FYH * ASB * (TOP - IAB) + FYH * AS * (IH - TOP - IA) + 2 * KYP * KTB * KBS * (TOP - KDS) + KYP * JTP * (TOP - JAPB) * (TOP - JAPB) + KYP * JTP * (IH - TOP - JAP) * (IH - TOP - JAP);
                    sw.WriteLine(@"$=\frac{{1}}{{2}}\times{0,4:F2}\times{1,5:F2}\times{2,4:F1}\times{3,4}\times{4,7:F1}^2+{5,5:F0}\times{6,7:F1}\times({7,7:F1}-{8,6})$\\[9pt]",
                      AL, AP2, FC, IB, TOP, FYH, ASB, TOP, IAB);
                    sw.WriteLine(@"$+{0,5:F0}\times{1,7:F1}\times({2,5}-{3,7:F1}-{4,3})+2\times{5,4}\times{6,5}\times({7,7:F1}-{8,4})$\\[9pt]",
                     FYH, AS, IH, TOP, IA, KYP, KTB * KBS, TOP, KDS);
                    sw.WriteLine(@"$+{0,4}\times{1,3}\times({2,7:F1}-{3,3})^2+{4,4}\times{5,3}\times({6,4}-{7,7:F1}-{8,4})^2={9,9:F2}kN\bullet m$\\[9pt]",
                     KYP, JTP, TOP, JAPB, KYP, JTP, IH, TOP, JAP, AMS / 1000000.0);
                }
                swx.WriteLine(" 加固后梁的受弯承载力Mu={0,9:F2}kN·m", AMS / 1000000);
                // This is the percentage change of AMS over the original capacity XMU0. For
                // example, 150 against 120 gives 25%.
                AAA = 100 * (AMS - XMU0) / XMU0;
                sw.WriteLine(@"$x={0,9:F1}mm$,\ 弯矩提高{1,9:F1}$\%, Mu={2,9:F2}kN\bullet m$\\[9pt]", TOP, AAA, AMS / 1000000);
                swx.WriteLine(" x={0,9:F1}mm,弯矩提高{1,9:F1}%, Mu={2,9:F2}kN·m", TOP, AAA, AMS / 1000000);
                // TXT is set to the outcome on every path, so StaticParameter.TXT always gets
                // either this summary or the failure message.
                TXT = String.Format("x={0,9:F1}mm,弯矩提高={1,9:F1}%, Mu={2,9:F2}kN·m", TOP, AAA, AMS / 1000000);
            }
        // Every early exit jumps here, so both files are always finished and closed, whatever the
        // outcome.
        L888:
            StaticParameter.TXT = TXT;

            // The closing LaTeX line is written for passing and failing runs alike, so the report
            // always ends with a complete document.
            sw.WriteLine(@"\end{document}");
            swx.Close();
            sw.Close();
        }
    }
}

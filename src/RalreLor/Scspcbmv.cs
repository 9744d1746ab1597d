/*
 * Produces a shear capacity check for a beam strengthened by an under-slung prestressed tie rod,
 * writing a LaTeX report to temp9.tex and a plain-text trace to text8.tex. The two files are
 * closed and reopened in append mode around each helper call, so output resumes at the end of each
 * file. Spcb30a.WRTPCSTEEL supplies the strength printed as f_py. Bmvb0.BMVB0 supplies the
 * original beam's shear capacity and the section limit. The tie contribution is added to that
 * capacity and capped at the limit, and a kN summary goes to StaticParameter.TXT.
 */
using System;
using System.IO;
using System.Text;

namespace RalreLor
{
    class Scspcbmv //详细输出
    {
        /// <summary>
        /// 下撑式拉杆加固梁受剪承载力复核
        /// </summary>
        /// <param name="NMGJ">工程名称</param>
        /// <param name="IB">梁截面宽度b</param>
        /// <param name="IH">梁截面高度h</param>
        /// <param name="IBF">梁截面受压翼缘宽度bf</param>
        /// <param name="IHF">梁截面受压翼缘高度hf</param>
        /// <param name="IA">梁截面受拉钢筋合力点至近边距离as</param>
        /// <param name="IAA">梁端预应力钢筋锚固点至梁顶的距离ab</param>
        /// <param name="IAP">梁跨中预应力钢筋至梁底的距离a</param>
        /// <param name="IC0">混凝土强度等级C</param>
        /// <param name="IS0">钢筋强度等级</param>
        /// <param name="ISS">预应力筋强度等级PSG</param>
        /// <param name="KEY">KEY  1:集中荷载作用下的独立梁  0：一般受弯构件</param>
        /// <param name="IDG">箍筋直径d</param>
        /// <param name="JS">箍筋间距s</param>
        /// <param name="JZS">箍筋肢数Jz</param>
        /// <param name="LH0">预应力筋斜段水平投影长度L</param>
        /// <param name="L2">集中荷载作用点至支座的距离</param>
        /// <param name="AP">预应力筋截面面积Ap</param>
        /// <param name="SCC">预应力控制应力程度Con</param>
        public static void SPCB304(string NMGJ, int IB, int IH, int IBF, int IHF, int IA, int IAA, int IAP, int IC0, int IS0, int ISS, int KEY, int IDG, int JS, int JZS, int LH0, int L2, double AP, double SCC)
        {
            int ASP, m;
            double ALP1, AALP1, VBP;
            double FC = IC0;
            double VMD;
            // FC keeps the raw grade number. The converted FCD is only printed, while FC itself is
            // what gets passed to BMVB0.
            double FCD = Rallaren0.GETFCD(FC);
            double FYV = RcmTROS0.GETFYV(IS0);
            // FPY is used only by the fallback branch for prestressing grades that have no fixed
            // mapping.
            double FPY = ISS;
            double HO1 = IH - IA;
            // HPP comes from the stirrup diameter and is passed on to BMVB0.
            double HPP = Rcmjpj1.FASGJ(IDG);
            double VBP1, VSB, VMD1, VAB;
            string textt5; //通用文本
            m = 304;
            Swritex.TEXHEAD2(System.DateTime.Now.Year, System.DateTime.Now.Month,
                System.DateTime.Now.Day, m, NMGJ, "下撑式拉杆预应力加固梁受剪承载力复核");

            // FileMode.Create truncates text8.tex on every run, while temp9.tex is opened with
            // Append so the report header written just before is kept.
            StreamWriter fw1 = new StreamWriter(new FileStream("text8.tex", FileMode.Create, FileAccess.Write));
            StreamWriter fw3 = new StreamWriter(new FileStream("temp9.tex", FileMode.Append, FileAccess.Write), Encoding.GetEncoding("GB2312"));
            
            fw3.WriteLine("四、输入信息\\\\");
            fw3.WriteLine("1、原构件信息\\\\");
            fw3.WriteLine("\\begin{tabbing}");
            fw3.WriteLine("\\hspace{{4em}}\\= 截面宽度：\\ $b={0,4}mm$\\\\", IB);
            fw3.WriteLine("\\>截面高度：  \\ $h={0,4}mm$\\\\", IH);
            fw3.WriteLine("\\>截面受压翼缘宽度：\\ $b'_f={0,4}mm$\\\\", IBF);
            fw3.WriteLine("\\>截面受压翼缘高度：\\ $h'_f={0,4}mm$\\\\", IHF);
            fw3.WriteLine("\\>混凝土强度等级：\\ C{0,2}\\\\", IC0);
            // Any steel grade above 300 is labelled HRB, and 300 or below is labelled HPB.
            if (IS0 > 300)
                fw3.WriteLine("\\>钢筋强度等级：  \\ HRB{0,3}\\\\", IS0);
            else fw3.WriteLine("\\>钢筋强度等级：  \\ HPB{0,3}\\\\", IS0);
            fw3.WriteLine("\\>受拉钢筋合力点至砼近边距离：\\ $a={0,3}mm$\\\\", IA);
            // A diameter code of 7 is printed as 6.5 mm, and any other value is printed as given.
            if (IDG == 7)
                fw3.WriteLine("\\>箍筋肢数Jz={0,4},\\ 箍筋直径d=6.5mm,\\ 间距s={1,3}mm\\\\", JZS, JS);
            else fw3.WriteLine("\\>箍筋肢数Jz={0,4},\\ 箍筋直径d={1,2}mm,\\ 间距s={2,3}mm\\\\", JZS, IDG, JS);
            if (KEY == 0)
            {
                fw3.WriteLine("\\>一般受弯构件\\\\");
            }
            else
            {
                fw3.WriteLine("\\>集中荷载作用下的独立梁\\\\");
                fw3.WriteLine("\\>集中荷载作用点至支座的距离$L_{{ds}}={0,5}mm$\\\\", L2);
            }
            fw3.WriteLine("\\end{tabbing}");//\单独一个表示从该行起另起一行
            fw3.WriteLine("2、加固信息\\\\");
            fw3.WriteLine("\\begin{tabbing}");
            fw3.WriteLine("\\hspace{4em}\\=");

            fw3.Close();
            fw1.Close();

            // VMD is received here but is overwritten by BMVB0 below, so only VMD1 from this call
            // reaches the report.
            Spcb30a.WRTPCSTEEL(ISS, out VMD, out VMD1);

            FileStream fs3 = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            fw3 = new StreamWriter(fs3, Encoding.GetEncoding("GB2312"));
            FileStream fs1 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
            fw1 = new StreamWriter(fs1);

            fw3.WriteLine("\\>预应力钢筋截面面积：\\ $A_p={0,7:F1}mm^2$\\\\", AP);
            fw3.WriteLine("\\>梁跨中预应力钢筋至梁底的距离：\\ $a_p={0,6}mm$\\\\", IAP);
            fw3.WriteLine("\\>梁端预应力钢筋锚固点至梁顶的距离：\\ $a_b={0,4}mm$\\\\", IAA);
            fw3.WriteLine("\\>预应力筋斜段水平投影长度：\\ $L={0,5}mm$\\\\", LH0);
            fw3.WriteLine("\\>预应力控制应力程度：\\ {0,5:F2}\\\\", SCC);
            fw3.WriteLine("\\end{tabbing}");
            fw3.WriteLine("3、荷载和地震设防信息\\\\");
            fw3.WriteLine("\\begin{tabbing}");
            fw3.WriteLine("\\hspace{4em}\\= 非抗震设计\\\\");
            fw1.WriteLine(" 非抗震设计");

            fw3.WriteLine("\\end{tabbing}");
            fw3.WriteLine("五、计算系数\\\\");
            fw3.WriteLine("\\hspace{{2em}}1、混凝土抗压强度$f_{{c}}={0,4:F1}N/mm^2$\\\\", FCD);
            fw3.WriteLine("\\hspace{{2em}}2、钢筋抗拉强度$f_{{yv}}={0,4:F0}N/mm^2$\\\\", FYV);
            fw3.WriteLine("\\hspace{{2em}}3、预应力钢筋抗拉强度$f_{{py}}={0,6:F0}N/mm^2$\\\\", VMD1);
            fw3.WriteLine("六、计算\\\\");
            fw3.WriteLine("1、计算原梁受剪承载力\\\\[9pt]");
            fw1.WriteLine(" 1、计算原梁受剪承载力");

            // Both writers are released before the capacity routine runs and are reopened
            // afterwards in append mode.
            fw3.Close(); fw1.Close();
            // Only KEY 0 selects the general member case, so any nonzero KEY is treated as an
            // independent beam under concentrated load.
            if (KEY == 0)
                Bmvb0.BMVB0(0, JS, JZS, L2, IHF, HPP, IB, HO1, FC, FYV, out VBP, out VMD);
            else Bmvb0.BMVB0(1, JS, JZS, L2, IHF, HPP, IB, HO1, FC, FYV, out VBP, out VMD);

            fs3 = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            fw3 = new StreamWriter(fs3, Encoding.GetEncoding("GB2312"));
            fs1 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
            fw1 = new StreamWriter(fs1);

            fw1.WriteLine(" 2、复核加固梁承载力（根据GB50367-2013式(7.2.4)）");
            fw3.WriteLine("2、复核加固梁承载力（根据GB50367-2013式(7.2.4)）\\\\[9pt]");

            // Each listed grade is mapped to a fixed value printed as f_ptk and multiplied by SCC;
            // for example, ISS 1866 with SCC 0.7 gives 0.7×1860 = 1302 N/mm².
            if (ISS == 980)
            {//钢绞线
                VAB = SCC * 785f;
                fw3.WriteLine("预应力筋张拉控制应力$\\sigma_{{con}}={0,4:F2}f_{{ptk}}={1,4:F2}\\times{2,4}={3,6:F1}N/mm^2$\\\\[9pt]",
                SCC, SCC, 785, VAB);
            }
            else if (ISS == 1080)
            {
                VAB = SCC * 930f;
                fw3.WriteLine("预应力筋张拉控制应力$\\sigma_{{con}}={0,4:F2}f_{{ptk}}={1,4:F2}\\times{2,4}={3,6:F1}N/mm^2$\\\\[9pt]",
                SCC, SCC, 930, VAB);
            }
            else if (ISS == 1230)
            {
                VAB = SCC * 1080f;
                fw3.WriteLine("预应力筋张拉控制应力$\\sigma_{{con}}={0,4:F2}f_{{ptk}}={1,4:F2}\\times{2,4}={3,6:F1}N/mm^2$\\\\[9pt]",
                SCC, SCC, 1080, VAB);
            }
            else if (ISS == 1866)
            {//钢绞线
                VAB = SCC * 1860f;
                fw3.WriteLine("预应力筋张拉控制应力$\\sigma_{{con}}={0,4:F2}f_{{ptk}}={1,4:F2}\\times{2,4}={3,6:F1}N/mm^2$\\\\[9pt]",
                SCC, SCC, 1860, VAB);
            }
            else
            {
                // For an unlisted grade the grade number itself is used as f_ptk.
                VAB = SCC * FPY;
                fw3.WriteLine("预应力筋张拉控制应力$\\sigma_{{con}}={0,4:F2}f_{{ptk}}={1,4:F2}\\times{2,4}={3,6:F1}N/mm^2$\\\\[9pt]",
                SCC, SCC, ISS, VAB);
            }
            // The printed prestressing stress is taken equal to the control stress VAB, with no
            // losses deducted.
            fw3.WriteLine("预应力筋应力值$\\sigma_p=\\sigma_{{p0}}=\\sigma_{{con}}={0,6:F1}N/mm^2$\\\\[9pt]", VAB);
            // The rise of the inclined tendon segment is the sum of the two offsets, for example
            // 300 + 100 = 400 mm.
            ASP = IAA + IAP;
            fw3.WriteLine("预应力筋倾斜段高度差$h_p=a_b+a_p={0,4}+({1,6})={2,4}mm$\\\\[9pt]", IAA, IAP, ASP);
            fw3.WriteLine("支座区段预应力筋与梁纵向轴线的夹角$\\alpha$\\\\[9pt]");
            fw1.WriteLine(" 预应力筋倾斜段高度差hp=a_b+a_p={0,4}+({1,6})={2,4}mm", IAA, IAP, ASP);
            // The cast avoids integer division. With 400/1000 the result is atan(0.4) ≈ 0.3805
            // rad. If LH0 is 0 with a positive rise, the double division gives infinity and the
            // angle becomes π/2.
            ALP1 = Math.Atan((double)ASP / LH0);
            // Radians are converted to degrees using 3.1416 for π, so 0.3805 rad prints as about
            // 21.8°.
            AALP1 = ALP1 * 180 / 3.1416;
            fw1.WriteLine(" 支座区段预应力筋与梁纵向轴线的夹角α=arctan(hp/L)={0,5:F1}度", AALP1);
            fw3.WriteLine("$\\alpha=\\arctan(\\frac{{h_p}}{{L}})=\\arctan(\\frac{{{0,4}}}{{{1,5}}})={2,6:F2}$弧度$={3,5:F1}^\\circ$\\\\[9pt]", ASP, LH0, ALP1, AALP1);

            fw3.WriteLine("采用体外预应力筋加固后，梁受剪承载力提高值（根据GB50367-2013式(7.2.4-2)）\\\\[9pt]");
            // Continuing the example with AP 200 mm²: 0.8×1302×200×sin(0.3805) ≈ 0.8×260400×0.3714
            // ≈ 77,370 N. Note that sin is cast to float before the multiplication.
            VBP1 = 0.8 * VAB * AP * (float)Math.Sin(ALP1);
            fw1.WriteLine(" Vbp=0.8×σp×Ap×sin(α)=0.8×{0,7:F1}×{1,7:F1}×sin({2,6:F1})={3,10:F0}N",
            VAB, AP, AALP1, VBP1);
            fw3.WriteLine("$V_{{bp}}=0.8\\sigma_pA_p\\sin\\alpha=0.8\\times{0,7:F1}\\times{1,7:F1}\\times\\sin{2,6:F1}={3,10:F0}N$\\\\[9pt]",
            VAB, AP, AALP1, VBP1);
            fw3.WriteLine("加固后，梁总的受剪承载力\\\\[9pt]");
            // The strengthened capacity is the original beam's capacity VBP from BMVB0 plus the
            // tie contribution.
            VSB = VBP + VBP1;
            fw3.WriteLine("$V_{{u}}=V_{{b0}}+V_{{bp}}={0,10:F0}+{1,10:F0}={2,10:F0}N$\\\\[9pt]", VBP, VBP1, VSB);
            fw1.WriteLine(" 加固后，梁总的受剪承载力Vu=Vb0+Vbp={0,10:F0}+{1,10:F0}={2,10:F0}N", VBP, VBP1, VSB);

            // When the sum exceeds the section limit VMD from BMVB0, the reported capacity is
            // clamped to that limit and the clamp is noted in both outputs.
            if (VSB > VMD)
            {
                VSB = VMD;
                fw3.WriteLine("加固后，梁总的受剪承载力不能超过截面限制值$V_u=[V]={0,10:F0}N$\\\\[9pt]", VSB);
                fw1.WriteLine(" 加固后，梁总的受剪承载力不能超过截面限制值Vu=[V]={0,10:F0}N", VSB);
            }

            // The summary is scaled from N to kN by 0.001 and shows the original capacity, the
            // limit and the final capacity after any clamping.
            textt5 = string.Format("Vb0={0,12:F2}kN,[V]={1,12:F2}kN,加固后Vu={2,12:F2}kN", 0.001 * VBP, 0.001 * VMD, 0.001 * VSB);
            StaticParameter.TXT = textt5;
            // Only the LaTeX file is closed off with \end{document}; the text trace just ends.
            fw3.WriteLine("\\end{document}");
            fw3.Close(); fw1.Close();
        }
    }
}

/*
 * Checks a prestressed concrete beam that is strengthened by a cast-in-place layer on its top and
 * a steel plate bonded to its soffit. It writes the full calculation as LaTeX to temp9.tex and a
 * short plain-text trace to text8.tex. Material strengths and moduli come from the RalreLor
 * lookups, and the work then runs in stages: section properties of the original beam, stresses
 * from effective prestress and dead load, a decompression state on the strengthened section, a
 * cracked-section analysis under live load through a cubic in the compression depth, and an
 * ultimate flexural capacity check. Three stage tests can stop the work early by jumping to the
 * label K. Every path stores a one-line verdict in RalreLor.StaticParameter.TXT and ends temp9.tex
 * with \end{document}.
 */
using System;


using System.Windows.Forms;

using System.IO;



namespace CALLAREL

{
    /// <summary>
    /// Holds only the static SDBB208 routine and keeps no state of its own; its values go out
    /// through RalreLor.StaticParameter and the two report files.
    /// </summary>
    class Sdbb208
        
    {
        
        /// <summary>
        /// Lengths are in mm, the moments XM0, XM2 and XM are in kN·m, and stresses are in MPa;
        /// each moment is multiplied by 1000000 before use, so the formulas work in N and mm. KS is
        /// the number of ducts of diameter KD, and IQH selects the plate grade label from 1 to 4.
        /// The method returns nothing; its results are the two files and StaticParameter.TXT.
        /// </summary>
        public static void SDBB208(int KEYID, string NMGJ, int IB, int IH, int IBF, int IHF, int IBFB, int IHFB, int IA, int IAP, int KS, double KD, int IBT, int IHCB, double KT, int IC0, int ICS, int IS0, int ISS, int IQH, double AP, double AS,

                                  double GAM0, double SGMPE, double XM0, double XM2, double XM)

        {

            // PEE, FPK and FPD are filled by the WRTPCSTL call further down. They are then used as
            // the prestressing steel modulus E_p, its tensile strength f_ptk and its design
            // strength f_pd.
            double PEE, GCO, FCD, PES, FCK, EPP, ALPTP, EP, EC, E2, FSD, FPD, FPK, FSP;

            int I, IJ, n, x;

            // TXT holds the one-line verdict that is copied into StaticParameter.TXT at label K;
            // every path that reaches K assigns it first.
            string TXT;

            // IC0 is widened to double for the Rallaren0 and Rcmdefle lookups, while ICS is passed
            // to GETFCD as an int.
            double KPE = IC0;

            // FCD is f_cd1 of the original concrete; it feeds the composite strength f_cc and its
            // 1.2 f_cd1 cap.
            FCD = RalreLor.Rallaren0.GETFCD(KPE);

            // FSD is the design strength of the ordinary bars; it is used in the tension-force sum
            // and in the 0.66 f_sd stress limit.
            FSD = RalreLor.RcmTROS0.GETFSD(IS0);

            // FCK is used only in the 0.5 f_ck limit on the topping and the old top-face concrete
            // stresses.
            FCK = RalreLor.Rallaren0.GETFCK(KPE);

            // PES is the modulus of the ordinary bars; PES divided by EC gives α_Es, held in EP.
            PES = RalreLor.Rallaren0.GETES(IS0);

            // EC is the modulus of the original concrete, and every modular ratio (α_Ep, α_Es,
            // α_Esp) divides by it.
            EC = RalreLor.Rcmdefle.GETEC(KPE);

            // FSP is the plate design strength f_sp, looked up from the plate grade code IQH.
            FSP = RalreLor.RcmTROS0.GETFSP(IQH);

            // GCO is f_cd2 of the new topping concrete, looked up from grade ICS with the same
            // routine that gives FCD.
            GCO = RalreLor.Rallaren0.GETFCD(ICS);

            // The header takes the current date and the KEYID and NMGJ held in StaticParameter,
            // not the parameters of the same names. The header call and TEXFIGI both run before
            // temp9.tex is opened here.
            RalreLor.Swritex.TEXHEADD(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, RalreLor.StaticParameter.KEYID, RalreLor.StaticParameter.NMGJ, "预应力梁梁顶增大截面梁底粘钢板提高受弯承载力复核");


            //////////////////////////////////////////////////////////////////////////////

            Sdbpc28.TEXFIGI(KS, IB, IH, IBF, IHF, IBFB, IHFB, IHCB, IBT);


            ///////////////////////////////////////////////////////////////////////////////

            FileStream Filename = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            // temp9.tex is opened for appending, so this section follows whatever the file already
            // holds; its text is encoded as GB2312.
            StreamWriter sw = new StreamWriter(Filename, System.Text.Encoding.GetEncoding("GB2312"));

            // text8.tex is recreated empty on each call and written with StreamWriter's default
            // encoding, so its encoding differs from that of temp9.tex.
            FileStream Filename1 = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
            StreamWriter sw1 = new StreamWriter(Filename1);


            sw.WriteLine("四、输入信息\\\\");

            sw.WriteLine("1、原构件信息\\\\");

            sw.WriteLine("\\begin{tabbing}");

            // In these verbatim format strings, doubled braces produce literal LaTeX braces,
            // because single braces are format placeholders.
            sw.WriteLine(@"\hspace{{4em}}\=\ 截面宽度：\ $b={0,4}mm$,\ 截面高度：  \ $h={1,4}mm$\\", IB, IH);

            sw.WriteLine(@"\>截面受压翼缘宽度：\ $b'_f={0,5}mm$,\ 高度：\ $h'_f={1,4}mm$\\", IBFB, IHFB);

            sw.WriteLine(@"\>截面受拉翼缘宽度：\ $b_f={0,5}mm$,\ 高度：\ $h_f={1,4}mm$\\", IBF, IHF);

            sw.WriteLine(@"\>放预应力钢筋的孔洞数$m={0,2}$,\ 孔洞直径$D={1,3}mm$\\", KS, KD);

            sw.WriteLine(@"\>原混凝土强度等级：\ C{0,2}\\", IC0);

            // The bar grade label depends on IS0: 300 or less prints an R prefix and larger values
            // print HRB, so 335 prints HRB335.
            if (IS0 <= 300)
            {
                sw.WriteLine(@"\>钢筋强度等级：  \ R{0,3}\\", IS0);
            }

            else
            {
                sw.WriteLine(@"\>钢筋强度等级：  \ HRB{0,3}\\", IS0);

            }

            sw.WriteLine(@"\>受拉普通钢筋截面积：\ $A_s={0,7:F1}mm^2$\\", AS);

            sw.WriteLine(@"\>预应力钢筋总截面积：\ $A_p={0,7:F1}mm^2$\\", AP);

            sw.WriteLine(@"\>受拉钢筋合力点至砼近边距离：\ $a_s={0,3}mm$\\", IA);

            sw.WriteLine(@"\>预应力钢筋合力点至砼近边距离：\ $a_p={0,3}mm$\\", IAP);

            sw.WriteLine("\\end{tabbing}");

            // Both writers are closed before WRTPCSTL and reopened in append mode after it, so the
            // text already written stays ahead of what follows.
            sw.Close();

            sw1.Close();

                 // ISS and 0 are passed in. The three outputs feed ALPTP, the 0.65 f_ptk check and
                 // the ultimate capacity section.
                 RalreLor.Spcb30a.WRTPCSTL(ISS, 0, out PEE, out FPK, out FPD);

            Filename = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);

            sw = new StreamWriter(Filename, System.Text.Encoding.GetEncoding("GB2312"));



            Filename1 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);

            sw1 = new StreamWriter(Filename1);

             // When ISS is 1866, the strength used in the 0.65 f_ptk check is set to 1860,
             // whatever WRTPCSTL returned.
             if (ISS == 1866) FPK = 1860;

            // ALPTP is α_Ep = E_p / E_c; for example, 195000 / 34500 ≈ 5.65.
            ALPTP = PEE / EC;

        

            sw.WriteLine("2、加固信息\\\\");

            sw.WriteLine("\\begin{tabbing}");

            // Only codes 1 to 4 print a plate grade line; any other IQH writes none here.
            if (IQH == 1)
            {
                sw.WriteLine("\\hspace{4em}\\=\\ 加固用钢板强度等级：  \\ Q235\\\\");

            }

            else if (IQH == 2)
            {
                sw.WriteLine("\\hspace{4em}\\=\\ 加固用钢板强度等级：  \\ Q345\\\\");

            }

            else if (IQH == 3)
            {

                sw.WriteLine("\\hspace{4em}\\=\\ 加固用钢板强度等级：  \\ Q390\\\\");

            }

            else if (IQH == 4)
            {
                sw.WriteLine("\\hspace{4em}\\=\\ 加固用钢板强度等级：  \\ Q420\\\\");

            }

            sw.WriteLine(@"\>加固用钢板宽度：\ $b_t={0,5}mm$,\ 厚度：\ $t={1,4}mm$\\", IBT, KT);

            sw.WriteLine(@"\>加固用混凝土强度等级：\ C{0,2}\\", ICS);

            sw.WriteLine(@"\>梁顶新增混凝土现浇层厚度：\ $h'_c={0,3}mm$\\", IHCB);

            sw.WriteLine("\\end{tabbing}");



            sw.WriteLine("3、荷载和地震设防信息\\\\");

            sw.WriteLine(@"\begin{tabbing}");

            // Only the non-seismic case is reported, and no seismic input is read.
            sw.WriteLine(@"\hspace{4em}\=\ 非抗震设计\\");

            sw1.WriteLine(" 非抗震设计");

            sw.WriteLine(@"\>加固前自重产生的跨中弯矩\ $M_{{G1}}={0,12:F2}kN\bullet m$\\", XM0);

            sw.WriteLine(@"\>二期恒载产生的跨中弯矩\ $ M_{{G2}}={0,9:F2}kN\bullet m$\\", XM2);

            sw.WriteLine(@"\>加固后弯矩设计值:\ $ M={0,9:F2}kN\bullet m$\\", XM);

            sw.WriteLine(@"\>桥梁结构的重要性系数： \ $\gamma_{{0}}={0,8:F1}$\\", GAM0);

            sw.WriteLine("\\end{tabbing}");

            sw.WriteLine("五、计算系数\\\\");


            sw.WriteLine(@"\hspace{2em}1、新旧混凝土组合截面的受压区混凝土轴心抗压强度$ f_{cc}$\\");

            double GCC, UKQ;



            // f_cc averages the old strength with 0.9 times the new one and is then capped at 1.2
            // f_cd1. With FCD 13.8 and GCO 18.4, 0.5 × (13.8 + 16.56) = 15.18, which is below
            // 16.56 and stays. With FCD 11.5 and GCO 22.4 the average is 15.83, which exceeds 13.8
            // and becomes 13.8.
            UKQ = 0.5 * (FCD + 0.9 * GCO);

            sw.WriteLine("$f_{{cc}}=0.5\\times(f_{{cd1}}+0.9f_{{cd2}})=0.5\\times({0,4:F1}+0.9\\times{1,4:F1})={2,5:F2}MPa$\\\\[9pt]", FCD, GCO, 0.5 * (FCD + 0.9 * GCO));

            if (UKQ <= 1.2 * FCD)

            {

                sw.WriteLine(@"满足$f_{cc}\leq 1.2f_{cd1}$\\[9pt]");

            }

            else

            {

                UKQ = 1.2 * FCD;

                sw.WriteLine(@"$f_{{cc}}> 1.2f_{{cd1}}$取$f_{{cc}}=1.2f_{{cd1}}=1.2\times{0,4:F1}={1,5:F2}MPa$\\[9pt]", FCD, UKQ);

            }

            // GCC holds the final f_cc and is used only in the ultimate capacity section.
            GCC = UKQ;







            sw.WriteLine(@"\hspace{{2em}}2、钢筋抗拉、抗压强度$f_{{y}}=f'_{{y}}={0,4:F0}N/mm^2$\\", FSD);

            sw.WriteLine(@"\hspace{{2em}}3、钢板强度设计值$f_{{py}}={0,4:F0}MPa$\\", FSP);

            // EP is α_Es for the ordinary bars, and EPP is α_Esp for the plate, whose modulus is
            // fixed here at 206000 MPa.
            EP = PES / EC;

            EPP = 206000 / EC;

            sw.WriteLine(@"\hspace{{2em}}4、原普通钢筋与混凝土弹性模量之比$\alpha_{{Ep}}={0,9:F0}/{1,9:F0}={2,4:F2}$\\", PES, EC, EP);

            sw.WriteLine(@"\hspace{{2em}}5、钢板与混凝土弹性模量之比$\alpha_{{Esp}}=206000/{0,9:F0}={1,4:F2}$\\", EC, EPP);

            sw.WriteLine(@"六、计算\\");

            // text8.tex receives a condensed plain-text copy of the key steps, using Unicode
            // symbols instead of LaTeX.
            sw1.WriteLine(" 1)截面几何特性计算");

            sw1.WriteLine(@" ①预应力钢筋与混凝土弹性模量之比αEp={0,4:F2}", ALPTP);

            sw.WriteLine(@"1)截面几何特性计算\\[5pt]");

            sw.WriteLine(@"①预应力钢筋与混凝土弹性模量之比\\[5pt]");

            sw.WriteLine(@"$\alpha_{{Ep}}=\frac{{E_p}}{{E_c}}=\frac{{{0,8:F0} }}{{{1,7:F0} }}={2,4:F2}$\\[9pt]", PEE, EC, ALPTP);

            sw1.WriteLine(" ②混凝土截面面积Ac");

            sw.WriteLine(@"②混凝土截面面积\\[5pt]");

            double HHB, FW, OZ0;



            // HHB is the web height between the two flanges, for example 1000 − 150 − 200 = 650
            // mm. It is reused unchanged for the strengthened section, where only the top flange
            // grows.
            HHB = IH - IHFB - IHF;

            sw.WriteLine("令\\ $h_b=h-h'_f-h_f={0,4}-{1,4}-{2,4}={3,6:F1}mm$\\\\[9pt]", IH, IHFB, IHF, HHB);

            // With no ducts (KS = 0), both steel areas AP and AS are subtracted from the gross
            // area. With ducts, AS and the KS holes of area πD²/4 are subtracted instead; D = 50
            // gives 1963.5 mm² per hole.
            if (KS == 0)

            {

                OZ0 = 0;

                FW = IBFB * IHFB + IB * HHB + IBF * IHF - AP - AS;

                sw.WriteLine(@"$A_c=b'_fh'_f+bh_b+b_fh_f-A_p-A_s$\\[9pt]");

                sw.WriteLine(@"$={0,4}\times{1,4}+{2,4}\times{3,6:F1}+{4,4}\times{5,4}-{6,7:F2}-{7,7:F1}={8,9:F0}mm^2$\\[9pt]", IBFB, IHFB, IB, HHB, IBF, IHF, AP, AS, FW);

                sw1.WriteLine(@" Ac=B'f×H'f+B×(H-H'f-Hf)+Bf×Hf-Ap-As={0,4}×{1,4}+{2,4}×{3,7:F1}+{4,4}×{5,4}-{6,7:F2}-{7,7:F1}={8,9:F0}mm^2", IBFB, IHFB, IB, HHB, IBF, IHF, AP, AS, FW);

            }



            else

            {

                OZ0 = 3.1416 * KD * KD / 4;

                sw.WriteLine(@"一个预应力筋孔道截面积$A_h=\pi D^2/4=3.1416\times{0,3}^2/4={1,9:F1}mm^2$\\[9pt]", KD, OZ0);

                FW = IBFB * IHFB + IB * HHB + IBF * IHF - AS - KS * OZ0;

                sw.WriteLine(@"$A_c=b'_fh'_f+bh_b+b_fh_f-A_s-mA_h$\\[9pt]");

                sw.WriteLine(@"$={0,4}\times{1,4}+{2,4}\times{3,6:F1}+{4,4}\times{5,4}-{6,7:F1}-{7,3}\times{8,8:F1}={9,9:F0}mm^2$\\[9pt]", IBFB, IHFB, IB, HHB, IBF, IHF, AS, KS, OZ0, FW);

            }



            sw1.WriteLine(" ③净截面特性");

            sw.WriteLine(@"③净截面特性\\[5pt]");

            double TCAN;



            // TCAN is the net area A_n: the concrete area plus α_Es A_s, which counts the bars as
            // equivalent concrete. The prestressing steel is not added to the net section.
            TCAN = FW + EP * AS;

            sw.WriteLine(@"净截面面积$A_n=A_c+\alpha_{{Es}}A_s={0,9:F0}+{1,5:F2}\times{2,6:F1}={3,9:F0}mm^2$\\[9pt]", FW, EP, AS, TCAN);

            sw.WriteLine(@"净截面重心至截面下边缘距离\\[5pt]");

            double YI0;

            // YI0 is the height of the net-section centroid above the bottom face: the first
            // moments of the flanges, web and bars divided by A_n. The holes at a_p are subtracted
            // only when KS is not 0.
            if (KS == 0)

            {

                sw.WriteLine(@"$y_2=\frac{b'_fh'_f(h-h'_f/2)+bh_b(h_f+h_b/2)+b_fh_f^2/2+(\alpha_{Es}-1)A_sa_s}{A_n}$\\[9pt]");



                YI0 = (IBFB * IHFB * (IH - 0.5 * IHFB) + IB * HHB * (IHF + 0.5 * HHB) + IBF * IHF * 0.5 * IHF + (EP - 1) * AS * IA) / TCAN;

                sw.WriteLine(@"$=\frac{{{0,4}\times{1,4}\times{2,5}+{3,4}\times{4,6:F1}\times{5,5:F1}+{6,4}\times{7,4}\times{8,4}}}{{{9,10:F0} }}$\\[9pt]", IBFB, IHFB, IH - IHFB / 2, IB, HHB, IHF + 0.5 * HHB, IBF, IHF, IHF / 2, TCAN);

                sw.WriteLine(@"$+\frac{{{0,7:F2}\times{1,7:F1}\times{2,3}}}{{{3,10:F0} }}={4,7:F1}mm$\\[9pt]", EP - 1, AS, IA, TCAN, YI0);

            }

            else

            {

                sw.WriteLine(@"$y_2=\frac{b'_fh'_f(h-h'_f/2)+bh_b(h_f+h_b/2)+b_fh_f^2/2-mA_ha_p+(\alpha_{Es}-1)A_sa_s}{A_n}$\\[9pt]");



                YI0 = (IBFB * IHFB * (IH - 0.5 * IHFB) + IB * HHB * (IHF + 0.5 * HHB) + IBF * IHF * 0.5 * IHF - KS * OZ0 * IAP + (EP - 1) * AS * IA) / TCAN;

                sw.WriteLine(@"$=\frac{{{0,4}\times{1,4}\times{2,5}+{3,4}\times{4,6:F1}\times{5,5:F1}+{6,4}\times{7,4}\times{8,4}}}{{{9,10:F0} }}$\\[9pt]", IBFB, IHFB, IH - IHFB / 2, IB, HHB, IHF + 0.5 * HHB, IBF, IHF, IHF / 2, TCAN);

                sw.WriteLine(@"$+\frac{{-{0,2}\times{1,6:F1}\times{2,3}+{3,7:F2}\times{4,7:F1}\times{5,3}}}{{{6,10:F0} }}={7,7:F1}mm$\\[9pt]", KS, OZ0, IAP, EP - 1, AS, IA, TCAN, YI0);

            }

            sw.WriteLine(@"净截面重心至截面上边缘距离\\[5pt]");

            double YI1;



            // YI1 is the distance from the net centroid to the top face, so y1 + y2 = h.
            YI1 = IH - YI0;

            sw.WriteLine(@"$y_1=h-y_2={0,4}-{1,7:F1}={2,7:F1}mm$\\[9pt]", IH, YI0, YI1);

            sw1.WriteLine(@" 净截面重心至截面下边缘、上边缘距离y2={0,7:F1}; y1={1,7:F1}mm", YI0, YI1);

            sw.WriteLine(@"净截面惯性矩\\[5pt]");

            double INC;



            // INC is the net-section moment of inertia by the parallel-axis rule. Each rectangle
            // adds bh³/12 plus its area times the square of its centroid's distance from the axis
            // at YI0; the holes are subtracted and a bar term is added. INC carries N_pe and M_G1
            // in the stage-one stresses.
            INC = IBFB * Math.Pow(IHFB, 3) / 12 + IBFB * IHFB * Math.Pow(YI1 - 0.5 * IHFB, 2) + IB * Math.Pow(HHB, 3) / 12 + IB * HHB * Math.Pow(YI1 - IHFB - 0.5 * HHB, 2) + IBF * Math.Pow(IHF, 3) / 12 + IBF * IHF * Math.Pow(YI0 - 0.5 * IHF, 2) - KS * OZ0 * Math.Pow(YI0 - IAP, 2) + (ALPTP - 1) * AS * Math.Pow(YI0 - IA, 2);

            sw.WriteLine(@"$I_n=\frac{{1}}{{12}}\times{0,4}\times{1,5}^3+{2,4}\times{3,5}\times({4,7:F1}-{5,4})^2$\\[9pt]", IBFB, IHFB, IBFB, IHFB, YI1, IHFB / 2);

            sw.WriteLine(@"$+\frac{{1}}{{12}}\times{0,4}\times{1,6:F1}^3+{2,4}\times{3,6:F1}\times({4,6:F1}-{5,4}-{6,6:F1})^2$\\[9pt]", IB, HHB, IB, HHB, YI1, IHFB, HHB / 2);

            sw.WriteLine(@"$+\frac{{1}}{{12}}\times{0,4}\times{1,4}^3+{2,4}\times{3,4}\times({4,6:F1}-{5,4})^2$\\[9pt]", IBF, IHF, IBF, IHF, YI0, IHF / 2);

            sw.WriteLine(@"$-{0,3}\times{1,8:F1}\times({2,7:F1}-{3,4})^2+{4,5:F2}\times{5,7:F2}\times({6,7:F1}-{7,3})^2={8,9:F2}\times10^9mm^4$\\[9pt]", KS, OZ0, YI0, IAP, ALPTP - 1, AS, YI0, IA, INC / 1000000000);

            sw.WriteLine(@"截面受拉区预应力钢筋合力点至净截面重心轴的距离为：\\[5pt]");

            double ZX2;



            // ZX2 is y_p, the lever of the tendon resultant about the net centroid. E2 copies it
            // as the eccentricity e_pn, which the report sets equal to y_p.
            ZX2 = YI0 - IAP;

            E2 = ZX2;

            sw.WriteLine(@"$y_p=y_2-a_p={0,7:F1}-{1,4}={2,7:F1}mm$\\[9pt]", YI0, IAP, ZX2);

            sw.WriteLine(@"预应力钢筋合力点至净截面重心轴的距离为：\\[5pt]");

            // The printed e_pn is E2, so it always equals y_p here.
            sw.WriteLine(@"$e_{{pn}}=\frac{{\sigma_{{pe}}A_py_p}}{{N_{{pe}}}}=y_p={0,7:F1}mm$\\[9pt]", E2);

            sw.WriteLine(@"④换算截面特性\\[5pt]");

            sw1.WriteLine(@" ④换算截面特性");

            double TAO0;



            // TAO0 is the transformed area A_0, which adds α_Ep A_p to the net area.
            TAO0 = TCAN + ALPTP * AP;

            sw.WriteLine(@"$A_0=A_n+\alpha_{{Ep}}A_p={0,9:F0}+{1,5:F2}\times{2,7:F2}={3,9:F0}mm^2$\\[9pt]", TCAN, ALPTP, AP, TAO0);

            sw1.WriteLine(@" A0=An+αEp×Ap={0,9:F0}+{1,4:F2}×{2,7:F2}={3,9:F0}mm^2", TCAN, ALPTP, AP, TAO0);

            sw1.WriteLine(@" b={0,5}mm, h={1,5}mm, b'f={2,5}mm, h'f={3,5}mm, a={4,3}mm, ap={5,3}mm", IB, IH, IBF, IHF, IA, IAP);

            sw.WriteLine(@"换算截面重心至截面下边缘距离\\[5pt]");

            double YI2;

            // YI2 is the centroid height of the transformed section. The tendon term uses (α_Ep −
            // 1)A_p when KS is 0 and α_Ep A_p when ducts exist.
            if (KS == 0)

            {



                sw.WriteLine(@"$y_0=\frac{b'_fh'_f(h-h'_f/2)+bh_b(h_f+h_b/2)+b_fh_f^2/2+(\alpha_{Ep}-1)A_pa_p+\alpha_{Es}A_sa_s}{A_0}$\\[9pt]");



                YI2 = (IBFB * IHFB * (IH - 0.5 * IHFB) + IB * HHB * (IHF + 0.5 * HHB) + IBF * IHF * 0.5 * IHF + (ALPTP - 1) * AP * IAP + EP * AS * IA) / TAO0;

                sw.WriteLine(@"$=\frac{{{0,4}\times{1,4}\times{2,5}+{3,4}\times{4,6:F1}\times{5,5:F1}+{6,4}\times{7,4}\times{8,4}}}{{{9,10:F0} }}$\\[9pt]", IBFB, IHFB, IH - IHFB / 2, IB, HHB, IHF + 0.5 * HHB, IBF, IHF, IHF / 2, TAO0);

                sw.WriteLine(@"$+\frac{{{0,5:F2}\times{1,7:F2}\times{2,4}+{3,7:F2}\times{4,7:F1}\times{5,3}}}{{{6,10:F0} }}={7,7:F1}mm$\\[9pt]", ALPTP - 1, AP, IAP, EP, AS, IA, TAO0, YI2);

            }

            else

            {

                sw.WriteLine(@"$y_0=\frac{b'_fh'_f(h-h'_f/2)+bh_b(h_f+h_b/2)+b_fh_f^2/2+\alpha_{Ep}A_pa_p+\alpha_{Es}A_sa_s}{A_0}$\\[9pt]");



                YI2 = (IBFB * IHFB * (IH - 0.5 * IHFB) + IB * HHB * (IHF + 0.5 * HHB) + IBF * IHF * 0.5 * IHF + ALPTP * AP * IAP + EP * AS * IA) / TAO0;

                sw.WriteLine(@"$=\frac{{{0,4}\times{1,4}\times{2,5}+{3,4}\times{4,6:F1}\times{5,5:F1}+{6,4}\times{7,4}\times{8,4}}}{{{9,10:F0} }}$\\[9pt]", IBFB, IHFB, IH - IHFB / 2, IB, HHB, IHF + 0.5 * HHB, IBF, IHF, IHF / 2, TAO0);

                sw.WriteLine(@"$+\frac{{{0,5:F2}\times{1,7:F2}\times{2,4}+{3,7:F2}\times{4,7:F1}\times{5,3}}}{{{6,10:F0} }}={7,7:F1}mm$\\[9pt]", ALPTP, AP, IAP, EP, AS, IA, TAO0, YI2);

            }

            sw.WriteLine(@"换算截面重心至截面上边缘距离\\[5pt]");

            double VM1;



            // VM1 is y'_0, the distance from the transformed centroid to the top face.
            VM1 = IH - YI2;

            sw.WriteLine(@"$y'_0=h-y_0={0,4}-{1,7:F1}={2,7:F1}mm$\\[9pt]", IH, YI2, VM1);

            sw1.WriteLine(@" 换算截面重心至截面下边缘、上边缘距离y0={0,7:F1}; y'0={1,7:F1}mm", YI2, VM1);

            sw.WriteLine(@"换算截面惯性矩\\[5pt]");

            double VI0;



            // VI0 is I_0 of the transformed section, built like INC but about the axis at YI2; it
            // carries M_G2 in the stage-one stresses.
            VI0 = IBFB * Math.Pow(IHFB, 3) / 12 + IBFB * IHFB * Math.Pow(VM1 - 0.5 * IHFB, 2) + IB * Math.Pow(HHB, 3) / 12 + IB * HHB * Math.Pow(VM1 - IHFB - 0.5 * HHB, 2) + IBF * Math.Pow(IHF, 3) / 12 + IBF * IHF * Math.Pow(YI2 - 0.5 * IHF, 2) + (ALPTP - 1) * AP * Math.Pow(YI2 - IAP, 2) + (EP - 1) * AS * Math.Pow(YI2 - IA, 2);

            sw.WriteLine(@"$I_0=\frac{{1}}{{12}}\times{0,4}\times{1,5}^3+{2,4}\times{3,5}\times({4,7:F1}-{5,4})^2$\\[9pt]", IBFB, IHFB, IBFB, IHFB, VM1, IHFB / 2);

            sw.WriteLine(@"$+\frac{{1}}{{12}}\times{0,4}\times{1,6:F1}^3+{2,4}\times{3,6:F1}\times({4,6:F1}-{5,4}-{6,6:F1})^2$\\[9pt]", IB, HHB, IB, HHB, VM1, IHFB, HHB / 2);

            sw.WriteLine(@"$+\frac{{1}}{{12}}\times{0,4}\times{1,4}^3+{2,4}\times{3,4}\times({4,6:F1}-{5,4})^2$\\[9pt]", IBF, IHF, IBF, IHF, YI2, IHF / 2);

            sw.WriteLine(@"$+{0,6:F2}\times{1,7:F2}\times({2,7:F1}-{3,4})^2+{4,5:F2}\times{5,7:F2}\times({6,7:F1}-{7,3})^2={8,9:F2}\times10^9mm^4$\\[9pt]", ALPTP - 1, AP, YI2, IAP, EP - 1, AS, YI2, IA, VI0 / 1000000000);

            sw1.WriteLine(" 2)第一阶段应力计算，即加固前原构件在有效预应力和恒载等作用下对截面混凝土和钢筋产生的应力。");

            sw.WriteLine(@"2)第一阶段应力计算，即加固前原构件在有效预应力和恒载等作用下对截面混凝土和钢筋产生的应力。\\[9pt]");

            // SGMPE is the effective prestress σ_pe in MPa, taken directly from the input.
            sw.WriteLine(@"根据设计资料和实桥的作用状况，每根预应力钢束平均有效预拉应力主为：$\sigma_{{pe}}={0,7:F1}MPa$\\[9pt]", SGMPE);

            sw.WriteLine(@"由于加固构件为静定结构，且忽略粘贴钢板的重量，次弯矩$M_{{p2}}=0$，加固附加物及二期恒载产生的弯矩：$M_{{G2}}={0,8:F2}kN\bullet m$\\[9pt]", XM2);

            sw.WriteLine(@"该阶段跨中承受恒载弯矩：$M_{{G1}}={0,8:F2}kN\bullet m$\\[9pt]", XM0);



            // PE0 is the effective prestressing force N_pe = σ_pe A_p, in N.
            double PE0 = SGMPE * AP;

            sw.WriteLine(@"有效预加力：$N_{{pe}}=\sigma_{{pe}}A_p={0,7:F1}\times{1,7:F2}={2,9:F0}N$\\[9pt]", SGMPE, AP, PE0);

            sw.WriteLine(@"截面上边缘混凝土应力：\\[9pt]");





            double SGC1U;



            // Stage-one stresses take compression as positive. The prestress contributes N_pe/A_n
            // and its eccentric moment on I_n, M_G1 acts on the net section and M_G2 on the
            // transformed section. At the top face the prestress moment subtracts and the
            // dead-load moments add.
            SGC1U = PE0 / TCAN - PE0 * ZX2 * YI1 / INC + XM0 * 1000000 * YI1 / INC + XM2 * 1000000 * VM1 / VI0;

            sw.WriteLine(@"$\sigma'_{c1}=\frac{N_{pe}}{A_n}-\frac{N_{pe}e_{pn}y_1}{I_n}+\frac{M_{G1}y_1}{I_n}+\frac{M_{G2}y'_0}{I_0}$\\[9pt]");

            sw.WriteLine(@"$\frac{{{0,9:F0} }}{{{1,9:F0} }}-\frac{{{2,9:F0}\times{3,7:F1}\times{4,7:F1} }}{{{5,9:F2}\times10^9}}+\frac{{{6,7:F2}\times10^6\times{7,7:F1} }}{{{8,9:F2}\times10^9}}+\frac{{{9,7:F2}\times10^6\times{10,7:F1} }}{{{11,9:F2}\times10^9}}$\\[9pt]", PE0, TCAN, PE0, ZX2, YI1, INC / 1000000000, XM0, YI1, INC / 1000000000, XM2, VM1, VI0 / 1000000000);

            sw.WriteLine(@"$={0,9:F2}MPa$\\[9pt]", SGC1U);

            sw.WriteLine(@"截面受拉边缘混凝土应力：\\[9pt]");



            double SGC1L;



            // The bottom-face stress mirrors the top, with the signs reversed and y_2 and y_0 as
            // levers.
            SGC1L = PE0 / TCAN + PE0 * ZX2 * YI0 / INC - XM0 * 1000000 * YI0 / INC - XM2 * 1000000 * YI2 / VI0;

            sw.WriteLine(@"$\sigma_{c1}=\frac{N_{pe}}{A_n}+\frac{N_{pe}e_{pn}y_2}{I_n}-\frac{M_{G1}y_2}{I_n}-\frac{M_{G2}y_0}{I_0}$\\[9pt]");

            sw.WriteLine(@"$\frac{{{0,9:F0} }}{{{1,9:F0} }}+\frac{{{2,9:F0}\times{3,7:F1}\times{4,7:F1} }}{{{5,9:F2}\times10^9}}-\frac{{{6,7:F2}\times10^6\times{7,7:F1} }}{{{8,9:F2}\times10^9}}-\frac{{{9,7:F2}\times10^6\times{10,7:F1} }}{{{11,9:F2}\times10^9}}$\\[9pt]", PE0, TCAN, PE0, ZX2, YI0, INC / 1000000000, XM0, YI0, INC / 1000000000, XM2, YI2, VI0 / 1000000000);

            sw.WriteLine(@"$={0,9:F2}MPa$\\[9pt]", SGC1L);

            // Only a fully compressed section goes on. If either face is at or below zero, the
            // method writes the refusal text, sets TXT and jumps to K with both writers still
            // open, and K closes them.
            if (SGC1U > 0 && SGC1L > 0) //全截面受压

            {

                sw1.WriteLine(@" σc1>0和σ'c1>0,全截面受压。");

                sw.WriteLine(@"$\sigma_{c1}>0$和$\sigma'_{c1}>0$全截面受压。\\[9pt]");



            }





            else

            {

                sw1.WriteLine(@" σc1<0或σ'c1<0,非全截面受压。暂时不能计算！");

                TXT = string.Format("σc1<0或σ'c1<0,非全截面受压。暂时不能计算！");

                sw.WriteLine(@"$\sigma_{c1}<0$或$\sigma'_{c1}<0$非全截面受压。暂时不能计算！\\[9pt]");

                goto K;

            }

            sw.WriteLine(@"截面受拉区预应力钢筋重心处应力（拉力）：\\[9pt]");



            double SIGP1;





            // SIGP1 is the stage-one tendon stress, with tension negative. It is −σ_pe minus α_Ep
            // times the dead-load concrete stress at tendon level: M_G1 on I_n with lever e_pn,
            // and M_G2 on I_0 with lever y_0 − a_p.
            SIGP1 = -SGMPE - ALPTP * (XM0 * 1000000 * E2 / INC + XM2 * 1000000 * (YI2 - IAP) / VI0);

            sw.WriteLine(@"$\sigma_{p1}=-\sigma_{pe}-\alpha_{Ep}(\frac{M_{G1}y_p}{I_n}+\frac{M_{G2}y_{p0}}{I_0})$\\[9pt]");

            sw.WriteLine(@"$=-{0,7:F1}-{1,4:F2}\times(\frac{{{2,7:F2}\times10^6\times{3,7:F1} }}{{{4,9:F2}\times10^9}}+\frac{{{5,7:F2}\times10^6\times({6,7:F1}-{7,4})}}{{{8,9:F2}\times10^9}})={9,9:F2}MPa$\\[9pt]", SGMPE, ALPTP, XM0, E2, INC / 1000000000, XM2, YI2, IAP, VI0 / 1000000000, SIGP1);

            sw.WriteLine(@"截面受拉区普通受力钢筋重心处应力：\\[9pt]");



            double SIGS1;





            // SIGS1 is α_Es times the stage-one concrete stress at bar level y_2 − a_s. It is only
            // reported and does not enter any later total.
            SIGS1 = EP * (PE0 / TCAN + PE0 * ZX2 * (YI0 - IA) / INC - XM0 * 1000000 * (YI0 - IA) / INC - XM2 * 1000000 * (YI2 - IA) / VI0);

            sw.WriteLine(@"$\sigma_{s1}=\alpha_{Es}[\frac{N_{pe}}{A_n}+\frac{N_{pe}e_{pn}}{I_n}(y_2-a_s)-\frac{M_{G1}}{I_n}(y_2-a_s)-\frac{M_{G2}}{I_0}(y_0-a_s)]$\\[9pt]");

            sw.WriteLine(@"$={0,4:F2}\times[\frac{{{1,9:F0} }}{{{2,9:F0} }}+\frac{{{3,9:F0}\times{4,7:F1} }}{{{5,9:F2}\times10^9}}({6,9:F1}-{7,3})-\frac{{{8,7:F2}\times10^6}}{{{9,9:F2}\times10^9}}({10,7:F1}-{11,3})-\frac{{{12,7:F2}\times10^6}}{{{13,9:F2}\times10^9}}({14,7:F1}-{15,3})]$\\[9pt]", EP, PE0, TCAN, PE0, ZX2, INC / 1000000000, YI0, IA, XM0, INC / 1000000000, YI0, IA, XM2, VI0 / 1000000000, YI2, IA);

            sw.WriteLine(@"$={0,9:F2}MPa$\\[9pt]", SIGS1);

            sw1.WriteLine(@" 3)第二阶段应力计算，即虚拟荷载作用下，全截面消压时对各种材料产生的应力");

            sw.WriteLine(@"3)第二阶段应力计算，即虚拟荷载作用下，全截面消压时对各种材料产生的应力\\[9pt]");

            sw.WriteLine(@"桥面现浇铺装层厚$h'_c={0,3}mm$\\[9pt]", IHCB);

            int HFA, HGA;



            // HFA is the thickened compression flange and HGA the new total height, for example
            // 150 + 100 = 250 mm and 1000 + 100 = 1100 mm. All later depths measured from the top
            // use HGA.
            HFA = IHFB + IHCB;

            HGA = IH + IHCB;

            sw.WriteLine(@"加固后翼缘板厚为$h'_f={0,3}+{1,3}={2,4}mm$\\[9pt]", IHFB, IHCB, HFA);





            sw.WriteLine(@"加固后截面总高度为$h={0,4}+{1,3}={2,4}mm$\\[9pt]", IH, IHCB, HGA);

            sw.WriteLine(@"加固后未开裂截面所有新、旧材料的换算截面几何性质：\\[9pt]");

            sw.WriteLine(@"混凝土截面积：\\[5pt]");



            double THA1;



            // THA1 is A_01 of the uncracked strengthened section. It sums the thickened flange,
            // web and bottom flange, the bars and tendons as (α − 1) extra areas, and the plate as
            // α_Esp b_t t.
            THA1 = IBFB * HFA + IB * HHB + IBF * IHF + (EP - 1) * AS + (ALPTP - 1) * AP + EPP * IBT * KT;

            sw.WriteLine(@"$A_{01}=b'_fh'_f+bh_c+b_fh_f+(\alpha_{Es}-1)A_s+(\alpha_{Ep}-1)A_p+\alpha_{Esp}b_tt$\\[9pt]");

            sw.WriteLine(@"$={0,4}\times{1,3}+{2,4}\times{3,7:F1}+{4,4}\times{5,3}+{6,5:F2}\times{7,7:F1}+{8,5:F2}\times{9,7:F2}+{10,5:F2}\times{11,4}\times{12,3}={13,9:F0}mm^2$\\[9pt]", IBFB, HFA, IB, HHB, IBF, IHF, EP - 1, AS, ALPTP - 1, AP, EPP, IBT, KT, THA1);

            sw.WriteLine(@"截面重心至截面下边缘距离\\[5pt]");

            sw.WriteLine(@"$y_{02}=\frac{b'_fh'_f(h-h'_f/2)+bh_b(h_f+h_b/2)+b_fh_f^2/2+(\alpha_{Ep}-1)A_pa_p+(\alpha_{Es}-1)A_sa_s-\alpha_{Esp}b_tt^2/2}{A_{01}}$\\[9pt]");

            double YI20;



            // YI20 is measured from the original bottom face. The plate centroid lies t/2 below
            // that face, so its first moment α_Esp b_t t·t/2 is subtracted.
            YI20 = (IBFB * HFA * (HGA - 0.5 * HFA) + IB * HHB * (IHF + 0.5 * HHB) + IBF * IHF * 0.5 * IHF + (ALPTP - 1) * AP * IAP + (EP - 1) * AS * IA - EPP * IBT * KT * KT / 2) / THA1;

            sw.WriteLine(@"$=\frac{{{0,4}\times{1,4}\times{2,5}+{3,4}\times{4,6:F1}\times{5,5:F1}+{6,4}\times{7,4}\times{8,4}}}{{{9,10:F0} }}$\\[9pt]", IBFB, HFA, HGA - HFA / 2, IB, HHB, IHF + 0.5 * HHB, IBF, IHF, IHF / 2, THA1);

            sw.WriteLine(@"$+\frac{{{0,5:F2}\times{1,7:F2}\times{2,4}+{3,7:F2}\times{4,7:F1}\times{5,3}-{6,4:F2}\times{7,4}\times{8,3}^2/2}}{{{9,10:F0} }}={10,7:F1}mm$\\[9pt]", ALPTP - 1, AP, IAP, EP - 1, AS, IA, EPP, IBT, KT, THA1, YI20);

            sw.WriteLine(@"截面重心至截面上边缘距离\\[5pt]");

            double VM10;



            // VM10 is y_01, the distance from the new centroid to the top of the topping.
            VM10 = HGA - YI20;

            sw.WriteLine(@"$y_{{01}}=h-y_{{02}}={0,4}-{1,7:F1}={2,7:F1}mm$\\[9pt]", HGA, YI20, VM10);

            sw1.WriteLine(@" 截面重心至截面下边缘、上边缘距离y02={0,7:F1}; y01={1,7:F1}mm", YI20, VM10);

            sw.WriteLine(@"换算截面惯性矩\\[5pt]");

            double VI01;



            // VI01 is I_01, built about YI20 in the same way as I_0, plus a plate term whose lever
            // is YI20 + t/2.
            VI01 = IBFB * Math.Pow(HFA, 3) / 12 + IBFB * HFA * Math.Pow(VM10 - 0.5 * HFA, 2) + IB * Math.Pow(HHB, 3) / 12 + IB * HHB * Math.Pow(VM10 - HFA - 0.5 * HHB, 2) + IBF * Math.Pow(IHF, 3) / 12 + IBF * IHF * Math.Pow(YI20 - 0.5 * IHF, 2) + (ALPTP - 1) * AP * Math.Pow(YI20 - IAP, 2) + (EP - 1) * AS * Math.Pow(YI20 - IA, 2) + EPP * IBT * KT * Math.Pow(YI20 + KT / 2, 2);

            sw.WriteLine(@"$I_{{01}}=\frac{{1}}{{12}}\times{0,4}\times{1,5}^3+{2,4}\times{3,5}\times({4,7:F1}-{5,4})^2$\\[9pt]", IBFB, HFA, IBFB, HFA, VM10, HFA / 2);

            sw.WriteLine(@"$+\frac{{1}}{{12}}\times{0,4}\times{1,6:F1}^3+{2,4}\times{3,6:F1}\times({4,6:F1}-{5,4}-{6,6:F1})^2$\\[9pt]", IB, HHB, IB, HHB, VM10, HFA, HHB / 2);

            sw.WriteLine(@"$+\frac{{1}}{{12}}\times{0,4}\times{1,4}^3+{2,4}\times{3,4}\times({4,6:F1}-{5,4})^2+{6,6:F2}\times{7,7:F2}\times({8,7:F1}-{9,4})^2$\\[9pt]", IBF, IHF, IBF, IHF, YI20, IHF / 2, ALPTP - 1, AP, YI20, IAP);

            sw.WriteLine(@"$+{0,5:F2}\times{1,7:F2}\times({2,7:F1}-{3,3})^2+{4,5:F2}\times{5,4}\times{6,4}\times({7,7:F1}+{8,5:F1})^2={9,9:F2}\times10^9mm^4$\\[9pt]", EP - 1, AS, YI20, IA, EPP, IBT, KT, YI20, KT / 2, VI01 / 1000000000);

            sw1.WriteLine(@" 换算截面惯性矩I01={0,9:F2}×10^9mm^4", VI01 / 1000000000);

            sw.WriteLine(@"对截面受压边缘的弹性抵抗矩：\\[9pt]");

            double UPCC;



            // UPCC (W_01) and UPCW (W_02) are the elastic section moduli for the top and bottom
            // faces: I_01 divided by each face's distance from the centroid.
            UPCC = VI01 / VM10;

            sw.WriteLine(@"$W_{{01}}=I_{{01}}/y_{{01}}={0,9:F2}\times10^9/{1,7:F1}={2,9:F2}\times10^6mm^3$\\[9pt]", VI01 / 1000000000, VM10, UPCC / 1000000);

            sw1.WriteLine(@" 对截面受压边缘的弹性抵抗矩：W01={0,9:F2}×10^6mm^3", UPCC / 1000000);

            sw.WriteLine(@"对截面受拉边缘的弹性抵抗矩：\\[9pt]");

            double UPCW;



            UPCW = VI01 / YI20;

            sw.WriteLine(@"$W_{{02}}=I_{{01}}/y_{{02}}={0,9:F2}\times10^9/{1,7:F1}={2,9:F2}\times10^6mm^3$\\[9pt]", VI01 / 1000000000, YI20, UPCW / 1000000);

            sw1.WriteLine(@" 对截面受拉边缘的弹性抵抗矩：W02={0,9:F2}×10^6mm^3", UPCW / 1000000);



            sw.WriteLine(@"截面消压时的轴向力：\\[9pt]");



            double FAIP01;





            // N_p1 and e_p1 reproduce the stage-one face stresses on the strengthened section
            // through σ'_c1 = N/A_01 + Ne/W_01 and σ_c1 = N/A_01 − Ne/W_02. Weighting these by
            // W_01 and W_02 and adding them removes e, which gives N = (σ_c1 W_02 + σ'_c1 W_01)
            // A_01 / (W_01 + W_02).
            FAIP01 = (SGC1L * UPCW + SGC1U * UPCC) * THA1 / (UPCC + UPCW);

            sw.WriteLine(@"$N_{p1}=\frac{\sigma_{c1}W_{02}+\sigma'_{c1}W_{01}}{W_{01}+W_{02}}A_{01}$\\[9pt]");

            sw.WriteLine(@"$=\frac{{{0,7:F2}\times{1,7:F2}\times10^6+{2,7:F2}\times{3,7:F2}\times10^6}}{{{4,7:F2}\times10^6+{5,7:F2}\times10^6}}\times{6,9:F0}={7,9:F0}N$\\[9pt]", SGC1L, UPCW / 1000000, SGC1U, UPCC / 1000000, UPCC / 1000000, UPCW / 1000000, THA1, FAIP01);

            sw1.WriteLine(@" 截面消压时的轴向力：Np1={0,9:F0}N", FAIP01);



            sw.WriteLine(@"截面消压时轴向力的偏心距：\\[9pt]");



            double EP10;



            // e_p1 comes from the difference of the same two equations. It is positive when the
            // top stress exceeds the bottom stress, which places the force above the centroid.
            EP10 = UPCC * UPCW * (SGC1U - SGC1L) / (THA1 * (SGC1L * UPCW + SGC1U * UPCC));

            sw.WriteLine(@"$e_{p1}=\frac{W_{01}W_{02}(\sigma'_{c1}-\sigma_{c1})},{A_{01}(\sigma_{c1}W_{02}+\sigma'_{c1}W_{01})}$\\[9pt]");

            sw.WriteLine(@"$=\frac{{{0,7:F2}\times{1,7:F2}\times10^{{12}}\times({2,7:F2}-{3,7:F2})}}{{{4,9:F0}\times({5,7:F2}\times{6,7:F2}+{7,7:F2}\times{8,7:F2})\times10^6}}={9,7:F1}mm$\\[9pt]", UPCC / 1000000, UPCW / 1000000, SGC1U, SGC1L, THA1, SGC1L, UPCW / 1000000, SGC1U, UPCC / 1000000, EP10);

            // A non-positive e_p1 stops the work at K with its own TXT.
            if (EP10 > 0)

            {

                sw.WriteLine(@"$e_{p1}>0$,\ 说明消压轴向力作用在换算截面重心轴之上。\\[9pt]");



            }

            else

            {

                sw.WriteLine(@"$e_{p1}\leq 0$,\ 消压轴向力作用在换算截面重心轴之下，暂不能计算！\\[9pt]");

                sw1.WriteLine(@" ep1≤0, 消压轴向力作用在换算截面重心轴之下，暂不能计算！");

                TXT = string.Format("ep1≤0, 消压轴向力作用在换算截面重心轴之下，暂不能计算！");

                goto K;

            }

            sw.WriteLine(@"消压荷载作用下预应力钢筋的应力增量：\\[9pt]");

            sw.WriteLine(@"$\sigma_{p2}=-\alpha_{Ep}[\frac{N_{p1}}{A_{01}}-\frac{N_{p1}e_{p1}}{I_{01}}(y_{02}-a_p)]$\\[9pt]");



            double SIGP2;



            // SIGP2 is the change in tendon stress in the decompression state: −α_Ep times the
            // concrete stress from N_p1 and N_p1·e_p1 at the tendon level, YI20 − a_p below the
            // axis.
            SIGP2 = -ALPTP * (FAIP01 / THA1 - FAIP01 * EP10 * (YI20 - IAP) / VI01);

            sw.WriteLine(@"$=-{0,5:F2}\times[\frac{{{1,9:F0} }}{{{2,9:F0} }}-\frac{{{3,9:F0}\times{4,7:F1} }}{{{5,7:F2}\times10^9}}({6,8:F1}-{7,4})]={8,8:F2}MPa$\\[9pt]", ALPTP, FAIP01, THA1, FAIP01, EP10, VI01 / 1000000000, YI20, IAP, SIGP2);

            sw.WriteLine(@"消压荷载作用下截面受拉区预应力钢筋合力点处的总拉应力：\\[9pt]");



            double SIGP0;



            // SIGP0 adds the stage-one and decompression tendon stresses, both negative for
            // tension.
            SIGP0 = SIGP1 + SIGP2;

            sw.WriteLine(@"$\sigma_{{p0}}=\sigma_{{p1}}+\sigma_{{p2}}={0,9:F2}+({1,9:F2})={2,9:F2}MPa$\\[9pt]", SIGP1, SIGP2, SIGP0);

            sw.WriteLine(@"消压荷载作用下所粘钢板合力点处的应力增量：\\[9pt]");

            sw.WriteLine(@"$\sigma_{n2}=-\alpha_{Esp}[\frac{N_{p1}}{A_{01}}-\frac{N_{p1}e_{p1}}{I_{01}}(y_{02}+t/2)]$\\[9pt]");



            double SIGN2;



            // SIGN2 is the plate's decompression stress at its centroid, YI20 + t/2 below the
            // axis. Its sign only chooses the tension or compression label in the report.
            SIGN2 = -EPP * (FAIP01 / THA1 - FAIP01 * EP10 * (YI20 + KT / 2) / VI01);



            if (SIGN2 < 0)

            {



                sw.WriteLine(@"$=-{0,5:F2}\times[\frac{{{1,9:F0} }}{{{2,9:F0} }}-\frac{{{3,9:F0}\times{4,7:F1} }}{{{5,7:F2}\times10^9}}({6,8:F1}+{7,4:F1})]={8,8:F2}MPa$(拉应力)\\[9pt]", EPP, FAIP01, THA1, FAIP01, EP10, VI01 / 1000000000, YI20, KT / 2, SIGN2);

            }

            else

            {

                sw.WriteLine(@"$=-{0,5:F2}\times[\frac{{{1,9:F0} }}{{{2,9:F0} }}-\frac{{{3,9:F0}\times{4,7:F1} }}{{{5,7:F2}\times10^9}}({6,8:F1}+{7,4:F1})]={8,8:F2}MPa$(压应力)\\[9pt]", EPP, FAIP01, THA1, FAIP01, EP10, VI01 / 1000000000, YI20, KT / 2, SIGN2);

            }

            sw.WriteLine(@"消压荷载作用下，参与受力的铺装层顶面应力增量：\\[9pt]");



            double SIGCCN;





            // SIGCCN and SIGCCM are the decompression stresses at the top and bottom of the
            // topping, at distances y_01 and y_01 − h'_c above the centroid.
            SIGCCN = -(FAIP01 / THA1 + FAIP01 * EP10 * VM10 / VI01);

            sw.WriteLine(@"$\sigma'_{{cn2}}=-[\frac{{N_{{p1}}}}{{A_{{01}}}}+\frac{{N_{{p1}}e_{{p1}}}}{{I_{{01}}}}y_{{01}}]=-[\frac{{{0,9:F0} }}{{{1,9:F0} }}+\frac{{{2,9:F0}\times{3,7:F1} }}{{{4,7:F2}\times10^9}}\times{5,8:F1}]={6,8:F2}MPa$\\[9pt]", FAIP01, THA1, FAIP01, EP10, VI01 / 1000000000, VM10, SIGCCN);

            sw.WriteLine(@"消压荷载作用下，参与受力的铺装层底面（原梁顶面）应力增量：\\[9pt]");

            sw.WriteLine(@"$\sigma'_{cm2}=-[\frac{N_{p1}}{A_{01}}+\frac{N_{p1}e_{p1}}{I_{01}}(y_{01}-h'_c)]$\\[9pt]");



            double SIGCCM;



            SIGCCM = -(FAIP01 / THA1 + FAIP01 * EP10 * (VM10 - IHCB) / VI01);

            sw.WriteLine(@"$=-[\frac{{{0,9:F0} }}{{{1,9:F0} }}+\frac{{{2,9:F0}\times{3,7:F1} }}{{{4,7:F2}\times10^9}}\times({5,8:F1}-{6,3})]={7,8:F2}MPa$\\[9pt]", FAIP01, THA1, FAIP01, EP10, VI01 / 1000000000, VM10, IHCB, SIGCCM);

            sw.WriteLine(@"该铺装层中的合力为：\\[9pt]");



            double NCO;





            // NCO is the topping resultant: the mean of its two face stresses times h'_c b'_f. For
            // example, −1.2 and −0.8 MPa over 100 × 2000 mm give −200000 N. A positive result is
            // treated as compression; it sets its own TXT and skips every later step before K.
            NCO = (SIGCCN + SIGCCM) * IHCB * IBFB / 2;

            sw.WriteLine(@"$N_{{c0}}=h'_cb'_f(\sigma'_{{cn2}}+\sigma'_{{cm2}})/2={0,4}\times{1,4}\times[{2,7:F2}+({3,7:F2})]/2={4,9:F0}N$(拉力)\\[9pt]", IHCB, IBFB, SIGCCN, SIGCCM, NCO);

            if (NCO > 0)

            {

                sw.WriteLine(@"以上$N_{c0}$实为压力，暂时不能继续计算！\\[9pt]");

                sw1.WriteLine(@" Nc0实为压力，暂时不能继续计算！");

                TXT = string.Format("Nc0实为压力，暂时不能继续计算！");

            }

            else

            {

                // From here on, the decompression state is assumed to leave zero stress in the
                // other concrete and steel, so only the tendon, plate and topping forces form N01.
                sw.WriteLine(@"截面上其它混凝土和钢筋应力为零。\\[9pt]");

                sw.WriteLine(@"消压状态下的虚拟轴向力$N_{01}$和虚拟偏心距$e_{01}$：\\[9pt]");

                sw.WriteLine(@"$N_{01}=N_{p0}+N_{s0}+N_{c0}=\sigma_{p0}A_p+\sigma_{n2}A_{sn}+N_{c0}$\\[9pt]");



                double N01;

                // N01 is the total fictitious axial force: the tendon, plate and topping forces
                // added with their signs.
                N01 = SIGP0 * AP + SIGN2 * IBT * KT + NCO;

                sw.WriteLine(@"$={0,7:F1}\times{1,7:F2}+({2,7:F1})\times{3,7}+({4,9:F0})={5,9:F0}N$\\[9pt]", SIGP0, AP, SIGN2, IBT * KT, NCO, N01);

                sw.WriteLine(@"$e_{01}=\frac{N_{p0}e_{p0}+N_{s0}e_{s0}-N_{c0}e_{c0}}{N_{01}}=\frac{\sigma_{p0}A_pe_{p0}+\sigma_{n2}A_{sn}e_{s0}-N_{c0}e_{c0}}{N_{01}}$\\[9pt]");

                sw.WriteLine(@"其中$e_{c0}$是现浇层合力点至加固后的换算截面重心轴的距离\\[9pt]");

                sw.WriteLine(@"$e_{{c0}}=y_{{01}}-h'_c/2={0,7:F1}-{1,3}/2={2,7:F1}mm$\\[9pt]", VM10, IHCB, VM10 - IHCB / 2);

                sw.WriteLine(@"$e_{{p0}}=y_{{02}}-a_p={0,7:F1}-{1,3}={2,7:F1}mm$\\[9pt]", YI20, IAP, YI20 - IAP);

                sw.WriteLine(@"$e_{{s0}}=y_{{02}}+t/2={0,7:F1}+{1,3}/2={2,7:F1}mm$\\[9pt]", YI20, KT, YI20 + KT / 2);



                double E10;

                // e_01 is built from magnitudes about the strengthened centroid. The tendon and
                // plate forces act below it, with levers y_02 − a_p and y_02 + t/2; the topping
                // acts above it, with lever y_01 − h'_c/2, so its moment is subtracted.
                E10 = (Math.Abs(SIGP0) * AP * (YI20 - IAP) + Math.Abs(SIGN2) * IBT * KT * (YI20 + KT / 2) - Math.Abs(NCO) * (VM10 - IHCB / 2)) / Math.Abs(N01);

                sw.WriteLine(@"$e_{{01}}=\frac{{{0,7:F1}\times{1,7:F2}\times{2,7:F1}+{3,7:F1}\times{4,4}\times{5,7:F1}-{6,9:F0}\times{7,7:F1} }}{{{8,9:F0} }}={9,7:F1}mm$\\[9pt]", Math.Abs(SIGP0), AP, YI20-IAP, Math.Abs(SIGN2), IBT*KT, YI20+KT/2, Math.Abs(NCO), VM10-IHCB/2, Math.Abs(N01), E10);







                sw1.WriteLine(" 4)第三阶段应力计算，即在活载及虚拟荷载反力作用下对截面各材料产生的应力");

                sw.WriteLine(@"4)第三阶段应力计算，即在活载及虚拟荷载反力作用下对截面各材料产生的应力\\[9pt]");

                // Here XM is read as the live-load moment M_2, while the ultimate combination
                // further down also treats it as M_q.
                sw.WriteLine(@"活载产生的跨中弯矩$M_2=M_q={0,7:F2}kN\bullet m$\\[9pt]", XM);

                sw.WriteLine(@"在活载弯矩及虚拟荷载反力作用下，等效偏心压力$N$及其至截面受压边缘的距离$g$\\[9pt]");

                sw.WriteLine(@"$N=-N_{{01}}={0,9:F0}N$\\[9pt]", -N01);



                double UPCE;

                // UPCE first holds g, the distance from the compression face to the equivalent
                // eccentric force N = −N01: M_2/N minus y_01 − e_01. For example, 500 kN·m,
                // 2000000 N, y_01 400 and e_01 300 give 250 − 100 = 150 mm.
                UPCE = XM * 1000000 / -N01 - (VM10 - E10);

                sw.WriteLine(@"$g=M_2/N-(y_{{01}}-e_{{01}})={0,9:F2}\times10^6/{1,9:F0}-({2,7:F1}-{3,7:F1})={4,7:F1}mm$\\[9pt]", XM, -N01, VM10, E10, UPCE);

                sw.WriteLine(@"此时截面受力状况转变为钢筋混凝土大偏心受压构件状况，先计算开裂的换算截面受压区高度$x$：\\[9pt]");

                sw.WriteLine(@"$Ax^3+Bx^2+Cx+D=0$\\[9pt]");

                sw.WriteLine(@"$A=b={0,4}mm$\\[9pt]", IB);

                double GAA, GBX;



                // The cubic Ax³ + Bx² + Cx + D = 0 in the cracked depth x has A = b and B = 3bg.
                GAA = IB;

                GBX = 3 * IB * UPCE;

                sw.WriteLine(@"$B=3bg=3\times{0,4}\times{1,7:F1}={2,9:F0}mm^2$\\[9pt]", IB, UPCE, GBX);

                sw.WriteLine(@"各种受拉钢材合力点至截面受压边缘的距离\\[9pt]");



                int HP, HS;

                double ARQ, ARF;



                // HP, HS and ARQ are depths from the new top face to the tendon, the bars and the
                // plate centroid; the plate centroid lies t/2 below the original bottom face.
                HP = HGA - IAP;

                HS = HGA - IA;

                ARQ = HGA + KT / 2;

                sw.WriteLine(@"$h_p=h-a_p={0,4}-{1,3}={2,4}mm,\ h_s=h-a_s={3,4}-{4,3}={5,4}mm$\\[9pt]", HGA, IAP, HP, HGA, IA, HS);

                sw.WriteLine(@"$h_{{sn}}=h+t/2={0,4}+{1,3}/2={2,7:F1}mm$\\[9pt]", HGA, KT, ARQ);





                double BC, GP, GS;



                // BC is the flange overhang b_c = b'_f − b. GP, GS and ARF add g to each steel
                // depth, giving the levers used in C and D.
                BC = IBFB - IB;

                GP = UPCE + HP;

                GS = UPCE + HS;

                ARF = UPCE + ARQ;





                sw.WriteLine(@"参数：$b_c=b'_f-b={0,4}-{1,4}={2,7:F1}mm,\ g_p=g+h_p={3,7:F1}+{4,4}={5,7:F1}mm$\\[9pt]", IBFB, IB, BC, UPCE, HP, GP);

                sw.WriteLine(@"参数：$g_s=g+h_s={0,7:F1}+{1,4}={2,7:F1}mm,\ g_n=g+h_{{sn}}={3,7:F1}+{4,7:F1}={5,7:F1}mm$\\[9pt]", UPCE, HS, GS, UPCE, ARQ, ARF);







                double GC;



                // C = 3 b_c h'_f (2g + h'_f) + 6 Σ αA(g + d), summed over the tendon, the bars and
                // the plate at depths HP, HS and ARQ.
                GC = 3 * BC * HFA * (2 * UPCE + HFA) + 6 * (ALPTP * AP * GP + EP * AS * GS + EPP * KT * IBT * ARF);

                sw.WriteLine(@"$C=3b_ch'_f(2g+h'_f)+6(\alpha_{Ep}A_pg_p+\alpha_{Es}A_sg_s+\alpha_{Esp}A_{sn}g_n)$\\[9pt]");

                sw.WriteLine(@"$=3\times{0,7:F1}\times{1,4}\times(2\times{2,7:F1}+{3,4})+6({4,5:F2}\times{5,7:F2}\times{6,7:F1}+{7,5:F2}\times{8,7:F1}\times{9,7:F1}+{10,5:F2}\times{11,5}\times{12,7:F1})$\\[9pt]", BC, HFA, UPCE, HFA, ALPTP, AP, GP, EP, AS, GS, EPP, KT*IBT, ARF);

                sw.WriteLine(@"$={0,12:F0}mm^3$\\[9pt]", GC);





                double GE;



                // D = −b_c h'_f² (3g + 2h'_f) − 6 Σ αA·d·(g + d) over the same three layers; the
                // report shows it in units of 10⁹ mm⁴.
                GE = -BC * Math.Pow(HFA, 2) * (3 * UPCE + 2 * HFA) - 6 * (ALPTP * AP * HP * GP + EP * AS * HS * GS + EPP * KT * IBT * ARQ * ARF);

                sw.WriteLine(@"$D=-b_c(h'_f)^2(3g+2h'_f)-6(\alpha_{Ep}A_ph_pg_p+\alpha_{Es}A_sh_sg_s+\alpha_{Esp}A_{sn}h_{sn}g_n)$\\[9pt]");

                sw.WriteLine(@"$=-{0,7:F1}\times{1,4}^2\times(3\times{2,7:F1}+2\times{3,4})$\\[9pt]", BC, HFA, UPCE, HFA);

                sw.WriteLine(@"$=-6({0,5:F2}\times{1,7:F2}\times{2,4}\times{3,7:F1}+{4,5:F2}\times{5,7:F1}\times{6,4}\times{7,7:F1}+{8,5:F2}\times{9,5}\times{10,7:F1}\times{11,7:F1})$\\[9pt]", ALPTP, AP, HP, GP, EP, AS, HS, GS, EPP, KT * IBT, ARQ, ARF);

                sw.WriteLine(@"$={0,9:F2}\times10^9mm^4$\\[9pt]", GE / 1000000000);



                // The writers are closed before WYQ3 and reopened in append mode after it, as
                // around WRTPCSTL.
                sw.Close();

                sw1.Close();

                // WYQ3 receives IA and the four cubic coefficients and writes its result into
                // UPCE. From here on UPCE is the cracked compression depth x, not g.
                RalreLor.Sdbc0204.WYQ3(IA, 0, GAA, GBX, GC, GE, out UPCE);

            Filename = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);

            sw = new StreamWriter(Filename, System.Text.Encoding.GetEncoding("GB2312"));



            Filename1 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);

            sw1 = new StreamWriter(Filename1);

                sw.WriteLine(@"加固后截面对换算截面中性轴的静矩：\\[9pt]");

                sw.WriteLine(@"$S_0=b'_fx^2/2-(x-h'_f)^2b_c/2-\alpha_{Ep}A_p(h_p-x)-\alpha_{Es}A_s(h_s-x)-\alpha_{Esp}A_{sn}(h_{sn}-x)$\\[9pt]");



                double DF0;



                // DF0 is S_0, the first moment of the cracked transformed section about the
                // neutral axis at depth x. It is the compression flange and web above the axis,
                // minus each steel layer's α·area times its distance below x.
                DF0 = IBFB * UPCE * UPCE / 2 - Math.Pow(UPCE - HFA, 2) * BC / 2 - ALPTP * AP * (HP - UPCE) - EP * AS * (HS - UPCE) - EPP * KT * IBT * (ARQ - UPCE);

                sw.WriteLine(@"$={0,4}\times{1,7:F1}^2/2-({2,7:F1}-{3,4})^2\times{4,7:F1}/2-{5,5:F2}\times{6,7:F2}\times({7,4}-{8,7:F1})$\\[9pt]", IBFB, UPCE, UPCE, HFA, BC, ALPTP, AP, HP, UPCE);

                sw.WriteLine(@"$-{0,5:F2}\times{1,7:F2}\times({2,4}-{3,7:F1})-{4,5:F2}\times{5,6}\times({6,7:F1}-{7,7:F1})={8,12:F0}mm^3$\\[9pt]", EP, AS, HS, UPCE, EPP, KT * IBT, ARQ, UPCE, DF0);

                sw.WriteLine(@"现浇层顶面边缘混凝土应力：\\[9pt]");



                double SIGZCU;



                // With stress linear in depth, the top stress is N·x / S_0, where N is −N01.
                SIGZCU = -N01 * UPCE / DF0;

                sw.WriteLine(@"$\sigma'_{{cn3}}=\frac{{Nx}}{{S_0}}=\frac{{{0,9:F0}\times{1,7:F1} }}{{{2,12:F0} }}={3,7:F1}MPa$\\[9pt]", -N01, UPCE, DF0, SIGZCU);

                sw.WriteLine(@"现浇层底面（原截面顶面）混凝土应力：\\[9pt]");



                double SIGZCL;



                // Every other stage-three stress scales the top stress by its distance from the
                // neutral axis over x; for example, x = 200 and h'_c = 100 give half of σ'_cn3 at
                // the old top face. Steel stresses are also multiplied by their modular ratio.
                SIGZCL = SIGZCU * (UPCE - IHCB) / UPCE;

                sw.WriteLine(@"$\sigma'_{{cm3}}=\sigma'_{{cn3}}\frac{{x-h'_c}}{{x}}={0,7:F1}\times\frac{{{1,7:F1}-{2,3}}}{{{3,7:F1} }}={4,7:F1}MPa$\\[9pt]", SIGZCU, UPCE, IHCB, UPCE, SIGZCL);

                sw.WriteLine(@"截面受拉区预应力钢筋重心处应力：\\[9pt]");



                double SIGZP;



                SIGZP = ALPTP * SIGZCU * (HGA - IAP - UPCE) / UPCE;

                sw.WriteLine(@"$\sigma_{{p3}}=\alpha_{{Ep}}\sigma'_{{cn3}}\frac{{h_p-x}}{{x}}={0,5:F2}\times{1,7:F1}\times\frac{{{2,4}-{3,7:F1} }}{{{4,7:F1} }}={5,7:F1}MPa$\\[9pt]", ALPTP, SIGZCU, HP, UPCE, UPCE, SIGZP);

                sw.WriteLine(@"截面受拉区普通受力钢筋重心处应力：\\[9pt]");



                double SIGZS;



                SIGZS = EP * SIGZCU * (HS - UPCE) / UPCE;

                sw.WriteLine(@"$\sigma_{{s3}}=\alpha_{{Es}}\sigma'_{{cn3}}\frac{{h_s-x}}{{x}}={0,5:F2}\times{1,7:F1}\times\frac{{{2,4}-{3,7:F1} }}{{{4,7:F1} }}={5,7:F1}MPa$\\[9pt]", EP, SIGZCU, HS, UPCE, UPCE, SIGZS);

                sw.WriteLine(@"截面受拉边缘混凝土应力：\\[9pt]");



                double SIGZL;



                SIGZL = SIGZCU * (HGA - UPCE) / UPCE;

                sw.WriteLine(@"$\sigma_{{cm3}}=\sigma'_{{cn3}}\frac{{h-x}}{{x}}={0,7:F1}\times\frac{{{1,5}-{2,7:F1} }}{{{3,7:F1} }}={4,7:F1}MPa$\\[9pt]", SIGZCU, HGA, UPCE, UPCE, SIGZL);

                sw.WriteLine(@"截面受拉边粘贴钢材重心处应力：\\[9pt]");

                double SIGZN;



                SIGZN = EPP * SIGZCU * (ARQ - UPCE) / UPCE;

                sw.WriteLine(@"$\sigma_{{n3}}=\alpha_{{Esp}}\sigma'_{{cn3}}\frac{{h_{{sn}}-x}}{{x}}={0,5:F2}\times{1,7:F1}\times\frac{{{2,7:F1}-{3,7:F1} }}{{{4,7:F1} }}={5,7:F1}MPa$\\[9pt]", EPP, SIGZCU, ARQ, UPCE, UPCE, SIGZN);

                sw1.WriteLine(" 5)验算混凝土和钢筋的最终应力");

                sw.WriteLine(@"5)验算混凝土和钢筋的最终应力\\[9pt]");

                sw.WriteLine(@"现浇层顶面混凝土应力：\\[9pt]");





                double HQ;



                // The final topping stress adds the decompression and stage-three top values. It
                // is compared with 0.5 f_ck, and a failure sets n to 1.
                HQ = SIGCCN + SIGZCU;

                sw.WriteLine(@"$\sigma'_c=\sigma'_{{cn2}}+\sigma'_{{cn3}}={0,7:F1}+{1,7:F1}={2,7:F1}MPa$\\[9pt]", SIGCCN, SIGZCU, HQ);



                if (HQ <= 0.5 * FCK)

                {

                 // n = 0 records that the topping stress check passed.
                 n=0;

                    sw.WriteLine(@"$\sigma'_c\leq 0.5f_{{ck}}=0.5\times{0,7:F1}={1,7:F1}MPa$\\[9pt]", FCK, 0.5 * FCK);



                }

                else

                {

                n=1;

                    sw.WriteLine(@"$\sigma'_c>0.5f_{{ck}}=0.5\times{0,7:F1}={1,7:F1}MPa$不满足要求！\\[9pt]", FCK, 0.5 * FCK);

                    sw1.WriteLine(@" σ'c={0,7:F1}>0.5×Fck=0.5×{1,7:F1}={2,7:F1}MPa,不满足要求！", HQ, FCK, 0.5 * FCK);

                }



                sw.WriteLine(@"原梁顶面混凝土应力：\\[9pt]");

                sw.WriteLine(@"$\sigma'_{{cm}}=\sigma'_{{cm3}}={0,7:F1}MPa$\\[9pt]", SIGZCL);

                // The old top-face check writes its verdict only; no flag records it, so it does
                // not change the summary sentence.
                if (SIGZCL <= 0.5 * FCK)

                {



                    sw.WriteLine(@"$\sigma'_{{cm3}}\leq 0.5f_{{ck}}=0.5\times{0,7:F1}={1,7:F1}MPa$\\[9pt]", FCK, 0.5 * FCK);

                }

                else

                {



                    sw.WriteLine(@"$\sigma'_{{cm3}}>0.5f_{{ck}}=0.5\times{0,7:F1}={1,7:F1}MPa$不满足要求！\\[9pt]", FCK, 0.5 * FCK);

                }

                sw.WriteLine(@"截面受拉区预应力钢筋重心处应力：\\[9pt]");



                double TPP;



                // The tendon total uses the magnitudes of the stage-one and decompression stresses
                // plus the stage-three stress, and is checked against 0.65 f_ptk. A failure sets x
                // to 1.
                TPP = Math.Abs(SIGP1) + Math.Abs(SIGP2) + SIGZP;

                sw.WriteLine(@"$\sigma_{{p}}=\sigma_{{p1}}+\sigma_{{p2}}+\sigma_{{p3}}={0,7:F1}+{1,7:F1}+{2,7:F1}={3,7:F1}MPa$\\[9pt]", Math.Abs(SIGP1), Math.Abs(SIGP2), SIGZP, TPP);

                if (TPP <= 0.65 * FPK)

                {

                    x=0;

                    sw.WriteLine(@"$\sigma_{{p}}\leq 0.65f_{{ptk}}=0.65\times{0,7:F1}={1,7:F1}MPa$\\[9pt]", FPK, 0.65 * FPK);

                }

                else

                {

                    x=1;

                    sw.WriteLine(@"$\sigma_{{p}}>0.65f_{{ptk}}=0.65\times{0,7:F1}={1,7:F1}MPa$不满足要求！\\[9pt]", FPK, 0.65 * FPK);

                    sw1.WriteLine(@" σp={0,7:F1}>0.65×Fptk=0.65×{1,7:F1}={2,7:F1}MPa,不满足要求！", TPP, FPK, 0.65 * FPK);

                }

                sw.WriteLine(@"截面受拉区普通钢筋重心处应力：\\[9pt]");

                sw.WriteLine(@"$\sigma_{{s}}=\sigma_{{s3}}={0,7:F1}MPa$\\[9pt]", SIGZS);

                if (SIGZS <= 0.66 * FSD)

                {

                    I=0;

                    sw.WriteLine(@"$\sigma_{{s}}\leq [\sigma_s]=0.66f_{{sd}}=0.66\times{0,7:F1}={1,7:F1}MPa$\\[9pt]", FSD, 0.66 * FSD);

                }

                else

                {

                    I=1;

                    sw.WriteLine(@"$\sigma_{{s}}>[\sigma_s]=0.66f_{{sd}}=0.66\times{0,7:F1}={1,7:F1}MPa$不满足要求！\\[9pt]", FSD, 0.66 * FSD);

                    sw1.WriteLine(@" σs={0,7:F1}>[σs]=0.66×Fsd=0.66×{1,7:F1}={2,7:F1}MPa,不满足要求！", SIGZS, FSD, 0.66 * FSD);

                }

                sw.WriteLine(@"截面受拉边粘贴钢板重心处拉应力：\\[9pt]");





                double TSJ;



                // The plate total is |σ_n2| + σ_n3, checked against 0.75 f_sp. IJ starts at 0 and
                // becomes 1 on failure.
                TSJ = Math.Abs(SIGN2) + SIGZN;

                sw.WriteLine(@"$\sigma_{{n}}=\sigma_{{n2}}+\sigma_{{n3}}={0,7:F1}+{1,7:F1}={2,7:F1}MPa$\\[9pt]", Math.Abs(SIGN2), SIGZN, TSJ);

                sw.WriteLine(@"$[\sigma_{{sw}}]=0.75f_{{sp}}=0.75\times{0,7:F1}={1,7:F1}MPa$\\[9pt]", FSP, 0.75 * FSP);

                 IJ = 0;

                if (TSJ > 0.75 * FSP)

                {

                    IJ = 1;

                    sw.WriteLine(@"$\sigma_{n}>[\sigma_{sw}]$,\ 不满足要求！\\[9pt]");

                    sw1.WriteLine(@" σn={0,7:F1}>[σsw]={1,7:F1},不满足要求！", TSJ, 0.75 * FSP);

                }



                sw.WriteLine(@"6)持久状况承载力极限状态正截面抗弯承载力计算\\[9pt]");

                sw1.WriteLine(@" 6)持久状况承载力极限状态正截面抗弯承载力计算");

                sw.WriteLine(@"弯矩组合设计值：\\[9pt]");





                double SM1;

                // The ultimate design moment factors dead load by 1.3 and live load by 1.5: 1.3 ×
                // (1000 + 200) + 1.5 × 500 = 2310 kN·m.
                SM1 = 1.3 * (XM0 + XM2) + 1.5 * XM;

                sw.WriteLine(@"$M_d=1.3(M_{G1}+M_{G2})+1.5M_q$\\[9pt]");

                sw.WriteLine(@"$=1.3\times({0,7:F2}+{1,7:F2})+1.5\times{2,7:F2}={3,7:F2}kN\bullet m$\\[9pt]", XM0, XM2, XM, SM1);

                sw1.WriteLine(@" 弯矩组合设计值：Md=1.3(M_{{G1}}+M_{{G2}})+1.5Mq={0,7:F2}kN·m", SM1);



                sw.WriteLine(@"先按下式判断是否考虑腹板作用：\\[9pt]");



                double UQC;



                // UQC is the compression capacity of the thickened flange alone at f_cc. It is
                // compared with VA1, the total design tension of the bars, tendons and plate, to
                // choose the T-beam class.
                UQC = GCC * (IBFB * HFA);

                sw.WriteLine(@"$f_{{cd}}b'_fh'_f={0,5:F2}\times{1,4}\times{2,4}={3,9:F0}N$\\[9pt]", GCC, IBFB, HFA, UQC);



                double VA1;





                // VA1 reads FPD from WRTPCSTL; FSD and FSP come from the earlier lookups.
                VA1 = FSD * AS + FPD * AP + FSP * IBT * KT;

                sw.WriteLine(@"$f_{{sd}}A_s+f_{{pd}}A_p+f_{{sp}}A_{{sn}}={0,4:F0}\times{1,7:F1}+{2,5:F0}\times{3,7:F2}+{4,5:F0}\times{5,6}={6,9:F0}N$\\[9pt]", FSD, AS, FPD, AP, FSP, IBT * KT, VA1);

                if (UQC >= VA1)

                {



                    sw.WriteLine(@"$f_{cc}b'_fh'_f\geq f_{sd}A_s+f_{pd}A_p+f_{sp}A_{sn}$属于第I类T形梁\\[9pt]");

                    sw1.WriteLine(@" Fcc×b'f×h'f≥Fsd×As+Fpd×Ap+Fsp×Asn属于第I类T形梁");

                }

                else

                {

                    sw.WriteLine(@"$f_{cc}b'_fh'_f<f_{sd}A_s+f_{pd}A_p+f_{sp}A_{sn}$属于第II类T形梁\\[9pt]");

                    sw1.WriteLine(@" Fcc×b'f×h'f＜Fsd×As+Fpd×Ap+Fsp×Asn属于第II类T形梁");

                }





                double AR2;





                sw1.WriteLine(@" 所有受拉钢筋、钢板合力点至梁底距离：");

                sw.WriteLine(@"所有受拉钢筋、钢板合力点至梁底距离：\\[9pt]");

                sw.WriteLine(@"$a=\frac{f_{pd}A_pa_p+f_{sd}A_sa_s-f_{sp}A_{sp}t/2}{f_{pd}A_p+f_{sd}A_s+f_{sp}A_{sp}}$\\[9pt]");



                // AR2 is the height of the tension resultant above the original bottom face. The
                // plate sits t/2 below that face, so its term is subtracted.
                AR2 = (FPD * AP * IAP + FSD * AS * IA - FSP * KT * IBT * KT / 2) / (FPD * AP + FSD * AS + FSP * KT * IBT);

                sw.WriteLine(@"$=\frac{{{0,6:F0}\times{1,7:F2}\times{2,3}+{3,4:F0}\times{4,7:F1}\times{5,3}-{6,4:F0}\times{7,6}\times{8,5:F1} }}{{{9,7:F0}\times{10,7:F2}+{11,6:F0}\times{12,7:F1}+{13,5:F0}\times{14,6}}}={15,7:F1}mm$\\[9pt]", FPD, AP, IAP, FSD, AS, IA, FSP, KT * IBT, KT / 2, FPD, AP, FSD, AS, FSP, KT * IBT, AR2);

                sw1.WriteLine(@" a={{Fpd}}×Ap×ap+Fsd×As×as+Fsp×Asn×t/2}}/,{{Fpd×Ap+Fsd×As+Fsp×Asn}}={0,7:F1}mm", AR2);



                double VNM;

                // VNM is h_0, measured from the new top face as HGA − a.
                VNM = HGA - AR2;







                sw.WriteLine(@"截面有效高度：$h_0=h-a={0,4}-{1,7:F1}={2,7:F1}mm$\\[9pt]", HGA, AR2, VNM);

                sw.WriteLine(@"截面受压区高度：\\[9pt]");





                if (UQC >= VA1)

                {



                    UPCE = (FPD * AP + FSD * AS + FSP * KT * IBT) / (GCC * IBFB);

                    sw.WriteLine(@"$x=\frac{{f_{{pd}}A_p+f_{{sd}}A_s+f_{{sp}}A_{{sn}}}}{{f_{{cc}}b'_f}}=\frac{{{0,7:F0}\times{1,7:F2}+{2,6:F0}\times{3,7:F1}+{4,5:F0}\times{5,6}}}{{{6,5:F2}\times{7,4}}}={8,7:F1}mm$\\[9pt]", FPD, AP, FSD, AS, FSP, KT * IBT, GCC, IBFB, UPCE);

                    sw1.WriteLine(@" x={{Fpd×Ap+Fsd×As+Fsp×Asn}}/{{Fcc×b'f}}={{{0,7:F0}×{1,7:F2}+{2,6:F0}×{3,7:F1}+{4,5:F0}×{5,6}}}/{{{6,5:F2}×{7,4}}}={8,7:F1}mm", FPD, AP, FSD, AS, FSP, KT * IBT, GCC, IBFB, UPCE);

                }

                else

                {

                    UPCE = (FPD * AP + FSD * AS + FSP * KT * IBT - GCC * (IBFB - IB) * HFA) / (GCC * IB);

                    sw.WriteLine(@"$x=\frac{{f_{{pd}}A_p+f_{{sd}}A_s+f_{{sp}}A_{{sn}}-f_{{cc}}(b'_f-b)h'_f}}{{f_{{cc}}b}}=\frac{{{0,7:F0}\times{1,7:F2}+{2,6:F0}\times{3,7:F1}+{4,5:F0}\times{5,6}-{6,5:F2}\times({7,4}-{8,4})\times{9,3}}}{{{10,5:F2}\times{11,4}}}={12,7:F1}mm$\\[9pt]", FPD, AP, FSD, AS, FSP, KT * IBT, GCC, IBFB, IB, HFA, GCC, IB, UPCE);

                }



                sw.WriteLine(@"正截面抗弯承载力：\\[9pt]");

                // VI01 is reused to hold M_u in N·mm. A depth x within the flange uses the
                // rectangular formula; otherwise the overhang and web terms are added.
                if (UPCE <= HFA)

                {

                    VI01 = GCC * IBFB * UPCE * (VNM - UPCE / 2);

                    sw.WriteLine(@"$M_u=f_{{cc}}b'_fx(h_0-x/2)={0,5:F2}\times{1,4}\times{2,7:F1}\times({3,7:F1}-{4,7:F1}/2)={5,9:F2}kN\bullet m$\\[9pt]", GCC, IBFB, UPCE, VNM, UPCE, VI01 / 1000000);

                    sw1.WriteLine(@" Mu=Fcc×b'f×x×(h0-x/2)={0,5:F2}×{1,4}×{2,7:F1}×({3,7:F1}-{4,7:F1}/2)={5,9:F2}kN·m", GCC, IBFB, UPCE, VNM, UPCE, VI01 / 1000000);

                }

                else

                {

                    VI01 = GCC * (IBFB - IB) * HFA * (VNM - HFA / 2.0) + GCC * IB * UPCE * (VNM - UPCE / 2);

                    sw.WriteLine(@"$M_u=f_{cc}(b'_f-b)h'_f(h_0-h'_f/2)+f_{cc}bx(h_0-x/2)$\\[9pt]");

                    sw.WriteLine(@"$={0,5:F2}\times({1,4}-{2,4})\times{3,4}\times({4,7:F1}-{5,4}/2)+{6,5:F2}\times{7,4}\times{8,7:F1}\times({9,7:F1}-{10,7:F1}/2)={11,9:F2}kN\bullet m$\\[9pt]", GCC, IBFB, IB, HFA, VNM, HFA, GCC, IBFB, UPCE, VNM, UPCE, VI01 / 1000000);

                    sw1.WriteLine(@" Mu=Fcc×(b'f-b)×h'_f×(h0-h'_f/2)+Fcc×b'f×x×(h0-x/2)");

                    sw1.WriteLine(@" ={0,5:F2}×({1,4}-{2,4})×{3,3}×({4,7:F1}-{5,3}/2)+{6,5:F2}×{7,4}×{8,7:F1}×({9,7:F1}-{10,7:F1}/2)={11,9:F2}kN·m", GCC, IBFB, IB, HFA, VNM, HFA, GCC, IBFB, UPCE, VNM, UPCE, VI01 / 1000000);

                }



                // M_u, converted to kN·m, is compared with γ0 M_d. A pass builds TXT from the four
                // flags; a failure gives the capacity-failure TXT whatever the flags are.
                if (VI01 / 1000000 >= GAM0 * SM1)

                {

                    sw.WriteLine(@"$M_u\geq \gamma_0M_d={0,5:F1}\times{1,7:F1}={2,7:F1}kN\bullet m$，满足要求。\\[9pt]", GAM0, SM1, GAM0 * SM1);

                    sw1.WriteLine(@" Mu≥γ0×Md={0,5:F1}×{1,7:F1}={2,7:F1}kN·m，满足要求。", GAM0, SM1, GAM0 * SM1);

                 

// Each flag combination maps to a message that lists the failed stresses in the order σ'c, σn, σp,
// σs. All flags at 0 falls through to the final else.
if(n==1&&IJ==0&&x==0&& I==0)

                    {

                        TXT = string.Format("σ'c不满足要求！Mu≥γ0×Md={0,7:F1}kN·m，满足要求。", GAM0 * SM1);



                    }

                    else if (n == 1 && IJ == 1 && x == 0 && I == 0)

                    {

                        TXT = string.Format("σ'c，σn不满足要求！Mu≥γ0×Md={0,7:F1}kN·m，满足要求。", GAM0 * SM1);



                    }

                    else if (n == 1 && IJ == 1 && x == 1 && I == 0)

                    {



                        TXT = string.Format("σ'c，σn，σp不满足要求！Mu≥γ0×Md={0,7:F1}kN·m，满足要求。", GAM0 * SM1);

                    }

                    else if (n == 1 && IJ == 1 && x == 1 && I == 1)

                    {

                        TXT = string.Format("σ'c，σn，σp，σs不满足要求！Mu≥γ0×Md={0,7:F1}kN·m，满足要求。", GAM0 * SM1);



                    }

                    else if (n == 0 && IJ == 1 && x == 0 && I == 0)

                    {



                        TXT = string.Format("σn不满足要求！Mu≥γ0×Md={0,7:F1}kN·m，满足要求。", GAM0 * SM1);

                    }

                    else if (n == 0 && IJ == 1 && x == 1 && I == 0)

                    {



                        TXT = string.Format("σn，σp不满足要求！Mu≥γ0×Md={0,7:F1}kN·m，满足要求。", GAM0 * SM1);

                    }

                    else if (n == 0 && IJ == 1 && x == 1 && I == 1)

                    {

                        TXT = string.Format("σn，σp，σs不满足要求！Mu≥γ0×Md={0,7:F1}kN·m，满足要求。", GAM0 * SM1);



                    }



                    else if (n == 0 && IJ == 1 && x == 1 && I == 0)

                    {



                        TXT = string.Format("σn，σp不满足要求！Mu≥γ0×Md={0,7:F1}kN·m，满足要求。", GAM0 * SM1);

                    }

                    else if (n == 0 && IJ == 1 && x == 0 && I == 1)

                    {



                        TXT = string.Format("σn，σs不满足要求！Mu≥γ0×Md={0,7:F1}kN·m，满足要求。", GAM0 * SM1);

                    }

                        else if(n==0&&IJ==1&&x==0&& I==0)

                    {

                        TXT = string.Format("σn不满足要求！Mu≥γ0×Md={0,7:F1}kN·m，满足要求。", GAM0 * SM1);



                    }

                    else if (n == 0 && IJ == 0 && x == 1 && I == 0)

                    {



                        TXT = string.Format("σp不满足要求！Mu≥γ0×Md={0,7:F1}kN·m，满足要求。", GAM0 * SM1);



                    }

                    else if (n == 0 && IJ == 0 && x == 0 && I == 1)

                    {

                        TXT = string.Format("σs不满足要求！Mu≥γ0×Md={0,7:F1}kN·m，满足要求。", GAM0 * SM1);



                    }

                    else if (n == 1 && IJ == 0 && x == 1 && I == 0)

                    {

                        TXT = string.Format("σ'c，σp不满足要求！Mu≥γ0×Md={0,7:F1}kN·m，满足要求。", GAM0 * SM1);

                    }

                    else if (n == 1 && IJ == 0 && x == 0 && I == 1)

                    {

                        TXT = string.Format("σ'c，σs不满足要求！Mu≥γ0×Md={0,7:F1}kN·m，满足要求。", GAM0 * SM1);

                    }

                    else if (n == 1 && IJ == 0 && x == 1 && I == 1)

                    {

                        TXT = string.Format("σ'c，σp，σs不满足要求！Mu≥γ0×Md={0,7:F1}kN·m，满足要求。", GAM0 * SM1);

                    }

                    else if (n == 1 && IJ == 1 && x == 0 && I == 1)

                    {

                        TXT = string.Format("σ'c，σn，σs不满足要求！Mu≥γ0×Md={0,7:F1}kN·m，满足要求。", GAM0 * SM1);

                    }

                    else if (n == 0 && IJ == 0 && x == 1 && I == 1)

                    {

                        TXT = string.Format("σp，σs不满足要求！Mu≥γ0×Md={0,7:F1}kN·m，满足要求。", GAM0 * SM1);

                    }

                    else

                    {

                        // This is the plain pass message, reached when none of the four stress
                        // checks set its flag.
                        TXT = string.Format("Mu≥γ0×Md={0,5:F1}×{1,7:F1}={2,7:F1}kN·m，满足要求。", GAM0, SM1, GAM0 * SM1);



                    }



                }

                else

                {

                    sw.WriteLine(@"$M_u<\gamma_0M_d={0,5:F1}\times{1,7:F1}={2,7:F1}kN\bullet m$，不满足要求！\\[9pt]", GAM0, SM1, GAM0 * SM1);

                    sw1.WriteLine(@" Mu＜γ0×Md={0,5:F1}×{1,7:F1}={2,7:F1}kN·m，不满足要求！", GAM0, SM1, GAM0 * SM1);

                    // The capacity failure replaces any flag-based text, so the verdict reports
                    // only the moment shortfall.
                    TXT = string.Format("Mu＜γ0×Md={0,5:F1}×{1,7:F1}={2,7:F1}kN·m，不满足要求！", GAM0, SM1, GAM0 * SM1);

                }

            }



           // K is reached by the normal path and by the three early stops; it publishes TXT and
           // finishes both files, closing the writers opened last.
           K: ;

            // StaticParameter.TXT is the only result passed back to callers apart from the two
            // files.
            RalreLor.StaticParameter.TXT = TXT;

            // \end{document} is written on every path, so temp9.tex is closed as a LaTeX document
            // even after an early stop.
            sw.WriteLine(@"\end{document}");

            sw.Close();

            sw1.Close();

        }



    }



}

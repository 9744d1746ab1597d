/*
 * Builds a check report for a simply supported beam strengthened with an external prestressing
 * tendon. The report has two outputs: a LaTeX body appended to temp9.tex in GB2312, and a plain
 * summary in text8.tex, which SCSPCBM recreates at the start of each run. SCSPCBM echoes the
 * inputs, computes the friction, anchorage and relaxation losses, and derives the tendon design
 * stress σpu. It then passes σpu to PCBMF45 for section properties and the tendon's equivalent
 * forces, and branches on KEYID 401, 404, 405 or 406 into PCBMMU, PCBM401, CSGMPC, CSGMCC, PCBM405
 * or PCBM406. Every helper opens its own writers on the same two files in append mode, so each
 * caller closes its writers before a call and reopens them afterwards. The one-line result travels
 * through StaticParameter.TXT and TXT out parameters; lengths are millimetres, input moments kN·m,
 * shears kN, and internal forces N and N·mm.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace RalreLor
{
    /// <summary>
    /// Static-only class with no fields, so all state passes through parameters, the two report
    /// files and StaticParameter.
    /// </summary>
    internal class Scspcbm
    {
        /// <summary>
        /// Maps a tendon label (wire, strand or thread bar plus its strength) to the integer code
        /// that SUBGETFPY and CSIGCON switch on. Strand 1570 and 1860 become 1577 and 1866 so they
        /// stay distinct from wire 1570 and 1860. Matching is exact and case-sensitive through
        /// string ==. An unknown or null label keeps the starting 980, which is also the code for
        /// thread bar 980.
        /// </summary>
        public static int GTCOMHPCJ(string CHJ)
        {
            int COMHPC = 980;
            // Each test is independent and the labels are distinct, so at most one assignment
            // fires and the order of the tests does not change the result.
            if (CHJ == "钢丝1470") { COMHPC = 1470; }

            if (CHJ == "钢丝1570") { COMHPC = 1570; }

            if (CHJ == "钢丝1860") { COMHPC = 1860; }

            if (CHJ == "钢绞线1570") { COMHPC = 1577; }

            if (CHJ == "钢绞线1720") { COMHPC = 1720; }

            if (CHJ == "钢绞线1860") { COMHPC = 1866; }

            if (CHJ == "钢绞线1960") { COMHPC = 1960; }

            if (CHJ == "螺纹筋980") { COMHPC = 980; }

            if (CHJ == "螺纹筋1080") { COMHPC = 1080; }

            if (CHJ == "螺纹筋1230") { COMHPC = 1230; }

            return COMHPC;
        }
        /// <summary>
        /// Same scheme for the code set that SUBGETFPD accepts: thread-bar entries are 785, 930 and
        /// 1080 instead of 980, 1080 and 1230. An unknown or null label gives 0, which SUBGETFPD
        /// reports as an input error.
        /// </summary>
        public static int GTCOMPCJ(string CHJ)
        {
            int COMPC = 0;
            if (CHJ == "钢丝1470") { COMPC = 1470; }

            if (CHJ == "钢丝1570") { COMPC = 1570; }

            if (CHJ == "钢丝1860") { COMPC = 1860; }

            if (CHJ == "钢绞线1570") { COMPC = 1577; }

            if (CHJ == "钢绞线1720") { COMPC = 1720; }

            if (CHJ == "钢绞线1860") { COMPC = 1866; }

            if (CHJ == "钢绞线1960") { COMPC = 1960; }

            if (CHJ == "螺纹筋785") { COMPC = 785; }

            if (CHJ == "螺纹筋930") { COMPC = 930; }

            if (CHJ == "螺纹筋1080") { COMPC = 1080; }

            return COMPC;
        }
        /// <summary>
        /// KEYID selects the check, per the report titles: 401 flexure, cracking and top
        /// compression; 404 crack width; 405 inclined-section cracking; 406 principal stresses. IS0
        /// and ISS are the ordinary-steel and tendon codes. L1 and LH are the horizontal and
        /// vertical distances from the tensioning end to the deviator, IAA the anchorage slip in
        /// mm, and SSP the σcon/f_pk level. GOON stops all later steps at the first failed loss or
        /// stress check.
        /// </summary>
        public static void SCSPCBM(int KEYID, string NMGJ, int IB, int IH, int IBF, int IHF1, int IHF2, int IA, int IAA, int IAB, int IAP, int IC0, int IS0, int ISS,
            int JC, int KL, int KS, int K92, int L1, int LH, int LH0, double AS, double ASB, double AP, double CK, double CMU, double GAM0, double SSP,
            double XM1, double XM2, double CI, double C3, double DIME)
        {
            int A, E, TRAN96, J, KFAIL;
            double CC, FC0, RS0, DFZ, DFZ2, PS, GAM, ES2, EC, JSLX, ES20, FPU, FPDXTW, SIGMA1, THE, I1, I2, SIGMAX, XLTD, SIGMAP1, SIGMAP02, SIGMAL2X, SIGMAP2X;
            double SIGMAL1, KESI1 = 0, KESI2 = 0, SIGMAL2 = 0, SIGMAL22 = 0, SIGMAL5 = 0, SIGMAPU0 = 0;
            double XXA, FC, FNP, XMPU, YY1, YY2, XMU, XMS, SIGST202, SIGST0, SIGSTS9, SIGSTS90, SIGST0L, SIGMAD, RFTK0, W1OMI, SGMKCPT;
            string TXT = "";
            bool GOON = true;
            bool ENDDOC = true;

            // CC keeps the concrete grade as a double for the lookups. FC0 is printed as f_c and
            // later given to PCBMMU as its concrete strength, while CC itself is passed on so that
            // helpers can do their own lookups.
            CC = IC0;
            FC0 = Rallaren0.GETFCD(CC);

            RS0 = RcmTROS0.GETFSD(IS0);

            DFZ = IH - IA;
            DFZ2 = IH - IAP;

            PS = Rcmbm.CKMAX(CC, IS0);

            // GAM falls linearly from 0.8 at grade 50 to 0.74 at grade 80 and is held constant
            // outside that range. Grade 65 gives 0.8 − 0.06 × 15 / 30 = 0.77.
            if (IC0 <= 50.0)
            {
                GAM = 0.8;
            }
            else if (IC0 >= 80.0)
            {
                GAM = 0.74;
            }
            else if (IC0 > 50.0 && IC0 < 80.0)
            {
                GAM = 0.8 - 0.06 * (IC0 - 50.0) / 30.0;
            }

            // TRAN96 = h + a_p is printed as h_p, the tendon depth from the top, because a_p is
            // entered as a distance below the beam soffit.
            TRAN96 = IH + IAP;
            ES2 = Rallaren0.GETES(IS0);
            EC = Rcmdefle.GETEC(CC);
            // JSLX = E_s / E_c from the two lookups. It is the α_Es that PCBMF45, PCBM405, PCBM406
            // and CSGMCC use to convert steel area into equivalent concrete.
            JSLX = ES2 / EC;

            string txt45;
            // Only KEYID 401, 404, 405 and 406 get a header. The header call reads KEYID and NMGJ
            // from StaticParameter, not from this method's parameters.
            if (KEYID == 401)
            {
                txt45 = "体外PC加固简支梁跨中受弯承载力、抗裂、混凝土压应力计算";
                Swritex.TEXHEADD(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, StaticParameter.KEYID, StaticParameter.NMGJ, txt45);
            }
            else if (KEYID == 404)
            {
                txt45 = "体外预应力加固简支梁跨中裂缝宽度计算";
                Swritex.TEXHEADD(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, StaticParameter.KEYID, StaticParameter.NMGJ, txt45);
            }
            else if (KEYID == 405)
            {
                txt45 = "体外预应力加固简支梁斜截面裂缝计算";
                Swritex.TEXHEADD(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, StaticParameter.KEYID, StaticParameter.NMGJ, txt45);
            }
            else if (KEYID == 406)
            {
                txt45 = "体外预应力加固简支梁斜截面主压、拉应力验算";
                Swritex.TEXHEADD(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, StaticParameter.KEYID, StaticParameter.NMGJ, txt45);
            }



            A = IA;
            // Flange depth h'_f is the mean of IHF1 and IHF2 using integer division, so 150 and
            // 201 give 175. PCBM405 and PCBM406 are later given IHF2 alone as the flange depth for
            // the I-I fibre.
            E = (IHF1 + IHF2) / 2;


            Swritex.TEXFIGPC(401, IB, IH, IBF, E, IHF2, A, IAP, ASB);

            // temp9.tex is only appended to, in GB2312, so anything already in it stays in front.
            // text8.tex is opened with FileMode.Create, which empties it, and uses StreamWriter's
            // default UTF-8. Every later open of either file in this class is an append.
            StreamWriter sw = new StreamWriter(new FileStream("temp9.tex", FileMode.Append, FileAccess.Write), Encoding.GetEncoding("GB2312"));
            StreamWriter sw2 = new StreamWriter(new FileStream("text8.tex", FileMode.Create, FileAccess.Write));


            sw.WriteLine("四、输入信息\\\\");
            sw.WriteLine("1、原构件信息\\\\");
            sw.WriteLine("\\begin{tabbing}");
            sw.WriteLine("\\hspace{{4em}}\\=\\ 截面宽度：\\ $b={0,4}mm$\\\\", IB);
            sw.WriteLine("\\>截面高度：  \\ $h={0,4}mm$\\\\", IH);
            sw.WriteLine("\\>截面受压翼缘宽度：\\ $b'_f={0,5}mm$\\\\", IBF);
            sw.WriteLine("\\>截面受压翼缘高度：\\ $h'_f={0,4}mm$\\\\", E);
            sw.WriteLine("\\>混凝土强度等级：\\ C{0,2}\\\\", IC0);
            // Codes above 300 are labelled HRB, lower ones R; the number printed is the code
            // itself.
            if (IS0 > 300)
            {
                sw.WriteLine("\\>钢筋强度等级：  \\ HRB{0,3}\\\\", IS0);
            }
            else
            {
                sw.WriteLine("\\>钢筋强度等级：  \\ R{0,3}\\\\", IS0);
            }
            
            sw.WriteLine("\\>受拉钢筋截面积：\\ $A_s={0,7:F1}mm^2$\\\\", AS);
            sw.WriteLine("\\>受压钢筋截面积：\\ $A'_s={0,7:F1}mm^2$\\\\", ASB);
            sw.WriteLine("\\>受拉钢筋合力点至砼近边距离：\\ $a={0,3}mm$\\\\", IA);
            // The compression-steel cover a' is printed only when A'_s exceeds 0.01 mm², so
            // smaller areas count as no compression steel.
            if (ASB > 0.01) { sw.WriteLine("\\>受压钢筋合力点至砼近边距离：\\ $a'={0,3}mm$\\\\", IAB); }
            sw.WriteLine("\\>梁计算长度：\\ $l_0={0,8}mm$\\\\", LH0);
            // The crack-width inputs C1, C3, d and c are echoed only for KEYID 404, the case that
            // later calls RALLAREN404.
            if (KEYID == 404)
            {
                sw.WriteLine("\\>钢筋表面形状系数：\\ $C_1={0,4:F1}$\\\\", CI);
                sw.WriteLine("\\>与构件受力性质有关的系数：\\ $C_3={0,4:F2}$\\\\", C3);
                sw.WriteLine("\\>等效纵向受拉钢筋直径：\\ $d={0,7:F2}mm$\\\\", DIME);
                sw.WriteLine("\\>最外排受拉钢筋保护层厚度：\\ $c={0,5}mm$\\\\", JC);
            }
            sw.WriteLine("\\end{tabbing}");
            // Both writers are closed before Spcb30a.WRTPCSTL, which supplies ES20 (used as E_p),
            // FPU (printed as f_ptk) and a first FPDXTW. These streams share only for reading or
            // not at all, so another open for writing on the same file would throw while they are
            // open. That is why this close-call-reopen pattern repeats around every helper call
            // below.
            sw.Close();
            sw2.Close();
            Spcb30a.WRTPCSTL(ISS, 0, out ES20, out FPU, out FPDXTW);

            sw = new StreamWriter(File.Open("temp9.tex", FileMode.Append, FileAccess.Write), Encoding.GetEncoding("GB2312"));
            sw2 = new StreamWriter(File.Open("text8.tex", FileMode.Append, FileAccess.Write));

            sw.WriteLine("2、加固信息\\\\");
            sw.WriteLine("\\begin{tabbing}");
            sw.WriteLine("\\hspace{{4em}}\\=\\ 预应力钢绞线体外索截面积：\\ $A_{{pe}}={0,12:F1}mm^2$\\\\", AP);
            sw.WriteLine("\\>预应力钢绞线重心至梁底的距离：\\ $a_p={0,4}mm$\\\\", IAP);
            sw.WriteLine("\\>预应力钢绞线重心至梁顶的距离：\\ $h_p=h+a_p={0,4}mm$\\\\", TRAN96);
            sw.WriteLine("\\>单位长度管道轴线局部偏差的摩擦系数：\\ $k={0,5:F3}(1/m)$\\\\", CK);
            sw.WriteLine("\\end{tabbing}");
            sw.WriteLine("\\begin{tabbing}");
            sw.WriteLine("\\hspace{{4em}}\\=\\ 体外预应力筋（束）与曲线管道的摩擦系数：\\ $\\mu={0,5:F3}$\\\\", CMU);
            sw.WriteLine("\\>预应力筋转向点-张拉端间的水平距离：\\ $L_1={0,6}mm$\\\\", L1);
            sw.WriteLine("\\>预应力筋转向点-张拉端间的竖向距离：\\ $h_1={0,6}mm$\\\\", LH);

            // With K92 = 0, KL sets ψ and KS sets ζ for the relaxation formula used further down;
            // K92 = 1 selects the alternative formula instead. KL or KS outside 0 and 1 leaves
            // that factor at 0 and prints nothing, which makes σl5 zero.
            if (K92 == 0)
            {
                if (KL == 0)
                {
                    KESI1 = 1.0;
                    sw.WriteLine("\\>一次张拉，张拉系数：\\ $\\psi=1.0$\\\\");
                }
                else if (KL == 1)
                {
                    KESI1 = 0.9;
                    sw.WriteLine("\\>超张拉，张拉系数：\\ $\\psi=0.9$\\\\");
                }

                if (KS == 0)
                {
                    KESI2 = 1.0;
                    sw.WriteLine("\\>普通松弛，钢筋松弛系数：\\ $\\zeta=1.0$\\\\");
                }
                else if (KS == 1)
                {
                    KESI2 = 0.3;
                    sw.WriteLine("\\>低松弛，钢筋松弛系数：\\ $\\zeta=0.3$\\\\");
                }
            }
            else if (K92 == 1)
            {
                sw.WriteLine("\\>采用《无粘结预应力混凝土规程》JGJ92-2016方法计算预应力筋的松弛损失\\\\");
            }

            sw.WriteLine("\\end{tabbing}");

            sw.WriteLine("3、荷载和地震设防信息\\\\");
            sw.WriteLine("\\begin{tabbing}");

            sw.WriteLine("\\hspace{{4em}}\\=\\ 桥梁结构的重要性系数$\\gamma_0={0,4:F1}$,\\ 非抗震设计\\\\", GAM0);
            sw2.WriteLine(" 桥梁结构的重要性系数γ0={0,4:F1},非抗震设计", GAM0);
            



            // XM1 and XM2 mean different things per KEYID: dead and live moments for 401/404,
            // short-term moment and shear for 405, and characteristic moment and shear for 406.
            // The helpers called later read them with those meanings.
            if (KEYID == 401 || KEYID == 404)
            {
                sw.WriteLine("\\>加固后跨中总恒载弯矩值:\\ $ M_G={0,7:F2}kN\\bullet m$\\\\", XM1);
                sw.WriteLine("\\>加固后跨中总活载弯矩值:\\ $ M_L={0,7:F2}kN\\bullet m$\\\\", XM2);
            }
            else if (KEYID == 405)
            {
                sw.WriteLine("\\>梁计算截面处按作用（或荷载）短期效应组合弯矩值:\\ $ M_s={0,7:F2}kN\\bullet m$\\\\", XM1);
                sw.WriteLine("\\>梁计算截面处按作用（或荷载）短期效应组合剪力值:\\ $ V_s={0,7:F2}kN$\\\\", XM2);
            }
            else if (KEYID == 406)
            {
                sw.WriteLine("\\>梁计算截面处作用标准值组合（计入汽车冲击）弯矩值:\\ $ M_k={0,7:F2}kN\\bullet m$\\\\", XM1);
                sw.WriteLine("\\>梁计算截面处作用标准值组合（计入汽车冲击）剪力值:\\ $ V_k={0,7:F2}kN$\\\\", XM2);
            }

            sw.WriteLine("\\end{tabbing}");

            // Items 1 and 2 of the coefficient list are written here; item 3 comes from SUBGETFPD
            // and the σcon line from CSIGCON.
            sw.WriteLine("五、计算系数\\\\");
            sw.WriteLine("\\hspace{{2em}}1、混凝土抗压强度$f_{{c}}={0,4:F1}N/mm^2$\\\\", FC0);
            if (KEYID == 404) { sw.WriteLine("\\hspace{{3.5em}}钢筋弹性模量$E_s={0,9:F0}N/mm^2$\\\\", ES2); }
            sw.WriteLine("\\hspace{{2em}}2、钢筋抗拉、抗压强度$f_{{y0}}=f'_{{y0}}={0,4:F0}N/mm^2$\\\\", RS0);
            sw.Close();
            sw2.Close();

            // SUBGETFPD overwrites the FPDXTW that WRTPCSTL returned, so the σpu ≤ f_pd check uses
            // this table. An unlisted ISS leaves f_pd at 0. Both writers are already closed
            // because SUBGETFPD and CSIGCON append to the same files.
            SUBGETFPD(ISS, out FPDXTW);

            // σcon = SSP × base strength of the ISS code, as CSIGCON's comment describes. Every
            // loss below scales with it.
            SIGMA1 = CSIGCON(ISS, SSP);

            sw = new StreamWriter(File.Open("temp9.tex", FileMode.Append, FileAccess.Write), Encoding.GetEncoding("GB2312"));
            sw2 = new StreamWriter(File.Open("text8.tex", FileMode.Append, FileAccess.Write));

            if (KEYID == 404)
            {
                sw.WriteLine("\\hspace{{3.5em}}钢筋表面形状系数$C_1={0,3:F1}$\\\\", CI);
                sw.WriteLine("\\hspace{{3.5em}}与构件受力性质有关的系数$C_3={0,5:F2}$\\\\", C3);
                sw.WriteLine("\\hspace{{3.5em}}等效纵向受拉钢筋直径$d={0,5:F2}mm$\\\\", DIME);
            }

            // Section six holds the numbered steps: (1) losses and (2) effective stress are here,
            // PCBMF45 writes (3), and the per-KEYID helpers continue with (4) to (7).
            sw.WriteLine("六、计算\\\\");
            sw2.WriteLine(" (1)应力损失计算");
            sw.WriteLine("(1)应力损失计算\\\\[9pt]");
            // Deviation angle from the vertical and horizontal offsets; Atan2 handles L1 = 0
            // without dividing by zero. LH = 600 and L1 = 6000 give 0.09967 rad. The degree value
            // uses 3.1416 for π, printing about 5.711°.
            THE = Math.Atan2(LH, L1);
            sw.WriteLine(
                "下撑式体外索的起弯角度$\\theta=arctan \\frac{{h_1}}{{x}}=arctan \\frac{{{0,7}}}{{{1,7}}}={2,12:F5}rad={3,8:F3}^\\circ$\\\\[9pt]",
                LH,
                L1,
                THE,
                180.0 * THE / 3.1416);

            sw.WriteLine("体外索通过转向点处产生的摩擦应力损失：\\\\[9pt]");
            SIGMAL1 = 0.0;
            // The friction branch runs when either k or μ is at least 0.001. Otherwise the
            // no-friction branch sets σl1 = 0 and spreads the anchorage slip over the whole span.
            if (CK >= 0.001 || CMU >= 0.001)
            {
                // x is L1 in metres because k is per metre. Example: σcon = 1395, k = 0.0015, L1 =
                // 6000, μ = 0.09, θ = 0.09967 give an exponent of −0.01797, so σl1 ≈ 1395 ×
                // 0.01781 ≈ 24.8 MPa.
                SIGMAL1 = SIGMA1 * (1.0 - Math.Exp(-CK * L1 / 1000.0 - CMU * THE));
                sw.WriteLine(
                    "$\\sigma_{{l1}}=\\sigma_{{con}}(1-e^{{-kx-\\mu \\theta}})={0,7:F1}\\times(1-e^{{-{1,6:F3}\\times{2,7:F3}-{3,8:F3}\\times{4,8:F5} }})={5,7:F1}MPa$\\\\[9pt]",
                    SIGMA1, CK, L1 / 1000.0, CMU, THE, SIGMAL1);

                sw2.WriteLine(" 摩擦应力损失σl1={0,8:F1}MPa", SIGMAL1);
                sw.WriteLine("体外索斜长段中应力近似直线变化的斜率：\\\\[9pt]");
                // I1 is the stress gradient along the inclined leg and I2 the gradient on the
                // horizontal leg past the deviator, both in MPa/m. I2 approximates the losses up
                // to the deviator with the linear factors (1 − k·l1)(1 − μθ) instead of the
                // exponential.
                I1 = SIGMA1 * CK;
                sw.WriteLine("$i_1=\\sigma_{{con}}k={0,7:F1}\\times{1,7:F3}={2,7:F1}MPa/m$\\\\[9pt]", SIGMA1, CK, I1);

                sw.WriteLine("体外索水平段中应力近似直线变化的斜率：\\\\[9pt]");
                I2 = SIGMA1 * (1.0 - CK * 0.001 * L1) * (1.0 - CMU * THE) * CK;
                sw.WriteLine(
                    "$i_2=\\sigma_{con}(1-kl_1)(1-\\mu \\theta)k$\\\\[9pt]");
                sw.WriteLine(
                    "$={0,7:F1}\\times(1-{1,7:F3}\\times{2,7:F3})\\times(1-{3,5:F3}\\times{4,7:F5})\\times{5,7:F3}={6,7:F2}MPa/m$\\\\[9pt]",
                    SIGMA1, CK, 0.001 * L1, CMU, THE, CK, I2);

                // SIGMAX is the step σ2 in stress at the deviator, from the angle change alone,
                // using the same linear friction factor as I2.
                SIGMAX = SIGMA1 * (1.0 - CK * 0.001 * L1) * CMU * THE;
                sw.WriteLine(
                    "$\\sigma_2=\\sigma_{con}(1-kl_1)\\mu \\theta$\\\\[9pt]");
                sw.WriteLine(
                    "$={0,7:F1}\\times(1-{1,7:F3}\\times{2,7:F3})\\times{3,5:F3}\\times{4,7:F5}={5,7:F2}MPa$\\\\[9pt]",
                    SIGMA1, CK, 0.001 * L1, CMU, THE, SIGMAX);

                sw.WriteLine("反向摩擦影响长度：\\\\[9pt]");

                sw.WriteLine(
                    "$l_f=[\\frac{aE_p}{1000i_2}+l^2_1-\\frac{i_1l^2_1+2\\sigma_2l_1}{i_2}]^\\frac{1}{2}$\\\\[9pt]");

                // XLTD first holds l_f² in m². IAA in mm times E_p, divided by 1000 × I2, puts the
                // slip term in metres. A result ≤ 0 has no real root, so GOON turns false, the
                // report says so, every later check is skipped, and SIGMAL2 and SIGMAL22 stay 0.
                XLTD = IAA * ES20 / (1000.0 * I2) + Math.Pow(0.001 * L1, 2) -
                       (I1 * Math.Pow(0.001 * L1, 2) + 2.0 * SIGMAX * 0.001 * L1) / I2;
                if (XLTD <= 0)
                {
                    sw2.WriteLine(" 根号下数值不大于0！请检查输入的数据？");

                    sw.WriteLine("根号下数值不大于0！请检查输入的数据？\\\\[9pt]");
                    TXT = $"根号下数值不大于0！请检查输入的数据？";
                    GOON = false;
                }
                else
                {
                    XLTD = Math.Sqrt(XLTD);
                    sw.WriteLine(
                        "$=[\\frac{{{0,3}\\times{1,9:F0} }}{{1000\\times{2,7:F2} }}+{3,7:F3}^2-\\frac{{{4,7:F2}\\times{5,7:F3}^2+2\\times{6,7:F3}\\times{7,7:F3} }}{{{8,7:F2} }}]^\\frac{{1}}{{2}}={9,7:F2}m$\\\\[9pt]",
                        IAA, ES20, I2, 0.001 * L1, I1, 0.001 * L1, SIGMAX, 0.001 * L1, I2, XLTD);

                    sw.WriteLine("张拉端处$x=0$：\\\\[9pt]");

                    sw.WriteLine("$\\sigma_{l2}=2i_1l_1+2\\sigma_2+2i_2(l_f-l_1)$\\\\[9pt]");

                    // SIGMAL2 is the anchorage loss at the tensioning end and SIGMAL22 the loss at
                    // the deviator; they differ by 2·I1·l1. Only the deviator value goes to
                    // text8.tex. Both are used below: the anchor-end and deviator effective
                    // stresses are averaged.
                    SIGMAL2 = 2.0 * I1 * 0.001 * L1 + 2.0 * SIGMAX + 2.0 * I2 * (XLTD - 0.001 * L1);
                    sw.WriteLine(
                        "$=2\\times[{0,5:F1}\\times{1,5:F2}+{2,6:F2}+{3,5:F1}\\times({4,7:F2}-{5,5:F2})]={6,8:F1}MPa$\\\\[9pt]",
                        I1, 0.001 * L1, SIGMAX, I2, XLTD, 0.001 * L1, SIGMAL2);
                    sw.WriteLine("转向点处$x=l_1={0,5:F2}m$：\\\\[9pt]", 0.001 * L1);
                    SIGMAL22 = 2.0 * SIGMAX + 2.0 * I2 * (XLTD - 0.001 * L1);
                    sw.WriteLine(
                        "$\\sigma_{{l2}}=2\\sigma_2+2i_2(l_f-l_1)=2\\times[{0,6:F2}+{1,5:F1}\\times({2,7:F2}-{3,5:F2})]={4,8:F1}MPa$\\\\[9pt]",
                        SIGMAX, I2, XLTD, 0.001 * L1, SIGMAL22);
                    sw2.WriteLine(" 锚具变形，预应力筋回缩，接缝压密损失σl2={0,8:F1}MPa", SIGMAL22);
                }
            }
            else
            {
                SIGMAL22 = 0.0;
                sw.WriteLine("输入的$k=0,\\ \\mu=0,\\ $由此$\\sigma_{l1}=0$\\\\[9pt]");
                // Without friction the slip is spread uniformly over the span LH0. Example: E_p =
                // 195000, IAA = 6 and LH0 = 19500 give 60.0 MPa. The deviator loss is then set
                // equal to the anchor-end loss.
                SIGMAL2 = ES20 * IAA / LH0;
                sw.WriteLine(
                    "$\\sigma_{{l2}}=E_p\\Sigma l/l=E_pa/l={0,9:F0}\\times{1,3}/{2,6}={3,9:F1}MPa$\\\\[9pt]",
                    ES20, IAA, LH0, SIGMAL2);

                SIGMAL22 = SIGMAL2;
                sw2.WriteLine(" 锚具变形，预应力筋回缩，接缝压密损失σl2={0,8:F1}MPa", SIGMAL22);
            }

            // Everything from here on depends on GOON, so a failed l_f check leaves σl5, σpu and
            // all helper calls undone.
            if (GOON)
            {
                sw.WriteLine("体外索基本同时张拉，不考虑分批张拉引起的预应力损失$\\sigma_{l4}$\\\\[9pt]");

                sw.WriteLine("钢筋松弛引起的预应力损失$\\sigma_{l5}$：\\\\[9pt]");
                if (K92 == 1)
                {
                    // SSP stands for σcon/f_pk, so SSP = 0.75 and σcon = 1395 give 0.125 × 0.25 ×
                    // 1395 ≈ 43.6 MPa.
                    SIGMAL5 = 0.125 * (SSP - 0.5) * SIGMA1;

                    sw.WriteLine(
                        "$\\sigma_{{l5}}=0.125(\\frac{{\\sigma_{{con}}}}{{f_{{pk}}}}-0.5)\\sigma_{{con}}=0.125\\times({0,5:F2}-0.5)\\times{1,7:F1}={2,8:F1}MPa$\\\\[9pt]",
                        SSP, SIGMA1, SIGMAL5);
                }
                else
                {
                    // σp,ei deducts σl1 and the deviator anchorage loss before relaxation is
                    // applied. Example: ψ = 1, ζ = 0.3, SSP = 0.75 and σp,ei = 1300 give 0.52 ×
                    // 0.75 − 0.26 = 0.13, so σl5 = 0.3 × 0.13 × 1300 ≈ 50.7 MPa. SSP below 0.5
                    // makes the bracket, and σl5, negative.
                    SIGMAP1 = SIGMA1 - SIGMAL1 - SIGMAL22;
                    sw.WriteLine(
                        "$\\sigma_{{p,ei}}=\\sigma_{{con}}-\\sigma_{{l1}}-\\sigma_{{l2}}={0,8:F1}-{1,8:F1}-{2,8:F1}={3,8:F1}MPa$\\\\[9pt]",
                        SIGMA1, SIGMAL1, SIGMAL22, SIGMAP1);

                    SIGMAL5 = KESI1 * KESI2 * (0.52 * SSP - 0.26) * SIGMAP1;
                    sw.WriteLine(
                        "$\\sigma_{{l5}}=\\psi \\zeta(0.52\\frac{{\\sigma_{{con}}}}{{f_{{pk}}}}-0.26)\\sigma_{{p,ei}}={0,3:F1}\\times{1,5:F1}\\times(0.52\\times{2,7:F2}-0.26)\\times{3,8:F1}={4,8:F1}MPa$\\\\[9pt]",
                        KESI1, KESI2, SSP, SIGMAP1, SIGMAL5);
                }

                sw2.WriteLine(" 钢筋松弛引起的预应力损失σl5={0,8:F1}MPa", SIGMAL5);
                sw2.WriteLine(" (2)有效预应力及应力设计值计算");
                sw.WriteLine("(2)有效预应力及应力设计值计算\\\\[9pt]");
                sw.WriteLine("1)张拉端处各应力\\\\[9pt]");

                sw.WriteLine("体处筋总预应力损失：$\\sigma_{{l}}=\\sigma_{{l2}}+\\sigma_{{l5}}={0,7:F1}+{1,7:F1}={2,7:F1}MPa$\\\\[9pt]",
                    SIGMAL2, SIGMAL5, SIGMAL2 + SIGMAL5);
                // The anchor-end loss is σl2 + σl5 only, while the deviator loss below adds σl1
                // and uses the deviator anchorage loss SIGMAL22.
                SIGMAP02 = SIGMA1 - SIGMAL2 - SIGMAL5;
                sw.WriteLine("体处筋有效预应力：$\\sigma_{{pe}}=\\sigma_{{con}}-\\sigma_{{l}}={0,7:F1}-{1,7:F1}={2,7:F1}MPa$\\\\[9pt]",
                    SIGMA1, SIGMAL2 + SIGMAL5, SIGMAP02);
                sw.WriteLine(
                    "体外筋极限应力增量按CJJ/T239-2016式(8.2.5-8),\\ 简支梁取$110MPa$,\\ 则体外筋应力设计值：\\\\[9pt]");
                sw.WriteLine("$\\sigma_{{pu}}=\\sigma_{{pe}}+110={0,7:F1}+110={1,7:F1}MPa$\\\\[9pt]", SIGMAP02,
                    SIGMAP02 + 110.0);

                sw.WriteLine("2)转向点处各应力\\\\[9pt]");
                SIGMAL2X = SIGMAL1 + SIGMAL22 + SIGMAL5;
                sw.WriteLine(
                    "体处筋总预应力损失：$\\sigma_{{l}}=\\sigma_{{l1}}+\\sigma_{{l2}}+\\sigma_{{l5}}={0,7:F1}+{1,7:F1}+{2,7:F1}={3,7:F1}MPa$\\\\[9pt]",
                    SIGMAL1, SIGMAL22, SIGMAL5, SIGMAL2X);
                SIGMAP2X = SIGMA1 - SIGMAL2X;
                sw.WriteLine("体处筋有效预应力：$\\sigma_{{pe}}=\\sigma_{{con}}-\\sigma_{{l}}={0,7:F1}-{1,7:F1}={2,7:F1}MPa$\\\\[9pt]",
                    SIGMA1, SIGMAL2X, SIGMAP2X);
                sw.WriteLine("体外筋应力设计值：$\\sigma_{{pu}}=\\sigma_{{pe}}+110={0,7:F1}+110={1,7:F1}MPa$\\\\[9pt]",
                    SIGMAP2X, SIGMAP2X + 110.0);
                sw.WriteLine("张拉端与转向点的应力相差不大，为计算方便该倾斜段取平均值作为均匀的应力看待：\\\\[9pt]");
                sw.WriteLine(
                    "体处筋有效预应力：$\\sigma_{{pe}}=({0,7:F1}+{1,7:F1})/2={2,7:F1}MPa$\\\\[9pt]",
                    SIGMAP02, SIGMAP2X, 0.5 * (SIGMAP02 + SIGMAP2X));
                // SIGMAPU0 is the mean of the anchor-end and deviator effective stresses plus 110
                // MPa. Anchor 1200 and deviator 1150 give 1175 + 110 = 1285 MPa. This value is the
                // SIGPU passed to PCBMF45, PCBMMU and PCBM401.
                SIGMAPU0 = 0.5 * (SIGMAP02 + SIGMAP2X) + 110.0;
                sw.WriteLine("体外筋应力设计值：$\\sigma_{{pu}}=\\sigma_{{pe}}+110={0,7:F1}+110={1,7:F1}MPa$\\\\[9pt]",
                    0.5 * (SIGMAP02 + SIGMAP2X), SIGMAPU0);
                sw2.WriteLine(" 体外筋应力设计值：σpu=σpe+110={0,7:F1}+110={1,7:F1}MPa", 0.5 * (SIGMAP02 + SIGMAP2X),
                    SIGMAPU0);
                // σpu equal to f_pd passes. When ISS was not in SUBGETFPD's table, f_pd is 0 and
                // any positive σpu fails here.
                if (SIGMAPU0 > FPDXTW)
                {
                    sw.WriteLine("$\\sigma_{{pu}}>f_{{pd}}={0,7:F0}MPa,\\ 不满足要求$\\\\[9pt]", FPDXTW);
                    sw.WriteLine("需要增大预应力筋,\\ 再算！\\\\[9pt]");
                    sw2.WriteLine(" σpu＞Fpd, 需要增大预应力筋, 再算！");
                    TXT = $"σpu>fpd,需要增大预应力筋再算！";
                    GOON = false;
                }
                else
                {
                    sw.WriteLine("$\\sigma_{{pu}}\\leq f_{{pd}}={0,7:F0}MPa$\\\\[9pt]", FPDXTW); sw2.WriteLine(" σpu≤Fpd");
                }
            }

            if (GOON)
            {
                // The second limit uses FPU from WRTPCSTL; f_ptk = 1860 gives 0.65 × 1860 = 1209
                // MPa. Equality passes.
                if (SIGMAPU0 > 0.65 * FPU)
                {
                    sw.WriteLine("$\\sigma_{{pu}}>0.65f_{{ptk}}=0.65\\times{0,7:F0}={1,7:F1}MPa,\\ 不满足要求$\\\\[9pt]", FPU,
                        0.65 * FPU);
                    sw.WriteLine("需要增大预应力筋,\\ 再算！\\\\[9pt]");
                    sw2.WriteLine(" σpu＞0.65Fptk, 需要增大预应力筋, 再算！");
                    TXT = $"σpu>0.65Fptk,需要增大预应力筋再算！";
                    GOON = false;
                }
                else
                {
                    sw.WriteLine("$\\sigma_{{pu}}\\leq 0.65f_{{ptk}}=0.65\\times{0,7:F0}={1,7:F1}MPa$\\\\[9pt]", FPU,
                        0.65 * FPU); sw2.WriteLine(" σpu≤0.65Fptk=0.65×{0,7:F0}={1,7:F1}MPa", FPU, 0.65 * FPU);
                }
            }

            if (GOON)
            {
                sw.WriteLine("不必再验算使用阶段体外筋的应力强度。\\\\[9pt]");
                // KEYID 401 runs capacity first, then crack class, then top compression. PCBMF45's
                // outputs feed all later helpers: XXA = A0, FC = I0, FNP = horizontal tendon force
                // F, XMPU = tendon moment, YY1/YY2 = centroid distances.
                if (KEYID == 401)
                {
                    sw.Close();
                    sw2.Close();
                    PCBMF45(A, IAB, IAP, IB, IBF, IH, E, L1, JSLX, AP, AS, ASB, CC, RS0, GAM0, SIGMAPU0, THE, XM1, XM2, out XXA, out FC, out FNP, out XMPU, out YY1, out YY2);
                    PCBMMU(A, IAB, IAP, IB, IBF, IH, E, out KFAIL, AP, AS, ASB, FC0, RS0, GAM0, SIGMAPU0, XM1, XM2, XMPU, out XMU);

                    sw = new StreamWriter(File.Open("temp9.tex", FileMode.Append, FileAccess.Write), Encoding.GetEncoding("GB2312"));
                    sw2 = new StreamWriter(File.Open("text8.tex", FileMode.Append, FileAccess.Write));
                    // A capacity failure closes the document at once. ENDDOC turns false, so the
                    // final block does not overwrite StaticParameter.TXT, which keeps the failure
                    // text that PCBMMU stored.
                    if (KFAIL > 0)
                    {
                        sw.WriteLine("\\end{document}");
                        ENDDOC = false;
                    }
                    else
                    {
                        sw2.WriteLine(" (4)持久状况正常使用阶段跨中正截面抗裂验算");
                        sw.Close();
                        sw2.Close();
                        // PCBM401 returns σpc at the soffit as SIGST202, σst as SIGST0, and
                        // SIGSTS9 = σst − 0.9σpc. A non-positive SIGSTS9 is treated as full
                        // prestress.
                        PCBM401(A, IAB, IAP, IB, IBF, IH, E, L1, JSLX, AP, AS, ASB, CC, RS0, GAM0, SIGMAPU0, THE, XM1, XM2, out XMS, XXA, FC, FNP, XMPU, YY1, YY2, out SIGST202, out SIGST0, out SIGSTS9);

                        sw = new StreamWriter(File.Open("temp9.tex", FileMode.Append, FileAccess.Write), Encoding.GetEncoding("GB2312"));
                        sw2 = new StreamWriter(File.Open("text8.tex", FileMode.Append, FileAccess.Write));

                        if (SIGSTS9 <= 0)
                        {
                            sw.WriteLine(
                                "$\\sigma_{st}-0.9\\sigma_{pc}\\leq 0$,\\ 符合全预应力混凝土构件的要求。\\\\[9pt]");
                            sw2.WriteLine(" σst-0.9σpc≤0，符合全预应力混凝土构件的要求。");
                            TXT = $"σst-0.9σpc≤0，符合全预应力混凝土构件的要求。";

                            sw2.WriteLine(" (5)持久状况正常使用阶段跨中截面梁顶压应力计算");

                            sw.Close();
                            sw2.Close();
                            // KEY 6 only numbers the heading as section (6). The summary assigned
                            // just after replaces the TXT that CSGMPC returned.
                            CSGMPC(6, XXA, FC, XM1, XM2, FNP, CC, XMPU, YY1, out TXT, out SGMKCPT);

                            sw = new StreamWriter(File.Open("temp9.tex", FileMode.Append, FileAccess.Write), Encoding.GetEncoding("GB2312"));
                            sw2 = new StreamWriter(File.Open("text8.tex", FileMode.Append, FileAccess.Write));
                            TXT = $"Mu={XMU / 1000000.0,9:F1}kN·m,σst-0.9σpc={SIGSTS9,5:F1}MPa";
                        }
                        else if (SIGSTS9 > 0)
                        {
                            sw.WriteLine(
                                "$\\sigma_{st}-0.9\\sigma_{pc}>0$,\\ 不符合全预应力混凝土构件的要求。\\\\[9pt]");
                            sw2.WriteLine(" σst-0.9σpc＞0，不符合全预应力混凝土构件的要求。");
                            TXT = $"σst-0.9σpc＞0，不符合全预应力要求。";
                            sw.Close();
                            sw2.Close();

                            // For the partially prestressed case, QASORT receives f_tk, I0 (FC),
                            // the stresses from PCBM401, the moments and y2. It returns SIGSTS90
                            // and a class code J. J = 1 is handled as class A and gets the
                            // top-compression check, 2 as class B directed to item 404, and 3 as
                            // neither.
                            RFTK0 = Rallaren0.GETFTK(CC);
                            CALLAREL.Rallaren404.QASORT(RFTK0, FC, out SIGSTS90, SIGST202, SIGST0, XM1, XM2, YY2, out J);

                            sw = new StreamWriter(File.Open("temp9.tex", FileMode.Append, FileAccess.Write), Encoding.GetEncoding("GB2312"));
                            sw2 = new StreamWriter(File.Open("text8.tex", FileMode.Append, FileAccess.Write));
                            SIGST0L = SIGST0 - SIGST202;
                            if (J == 1)
                            {
                                sw2.WriteLine(" σlt-σpc≤0，符合A类预应力混凝土构件的要求。");
                                TXT = $"σlt-σpc≤0，符合A类预应力混凝土构件的要求。";
                                sw.Close();
                                sw2.Close();
                                CSGMPC(6, XXA, FC, XM1, XM2, FNP, CC, XMPU, YY1, out TXT, out SGMKCPT);

                                sw = new StreamWriter(File.Open("temp9.tex", FileMode.Append, FileAccess.Write), Encoding.GetEncoding("GB2312"));
                                sw2 = new StreamWriter(File.Open("text8.tex", FileMode.Append, FileAccess.Write));
                                TXT = $"Mu={XMU / 1000000.0,9:F0}kN·m,A类预应力构件σcc={SGMKCPT,5:F1}MPa";
                            }
                            else if (J == 2)
                            {
                                sw.WriteLine(
                                    "B类预应力混凝土构件，请用SDB菜单项404计算。\\\\[9pt]");
                                sw2.WriteLine(" σlt＜σpc，是B类预应力混凝土构件，请用SDB菜单项404计算。");
                                TXT = $"σlt＜σpc,B类预应力构件,用SDB项404计算。";
                            }
                            else if (J == 3)
                            {
                                sw.WriteLine(
                                    "不是A类，也不是B类预应力混凝土构件，不能计算。\\\\[9pt]");
                                sw2.WriteLine(" σlt≥σpc，不是A类，也不是B类预应力混凝土构件，不能计算。");
                                TXT = $"σlt≥σpc,不是A和B类预应力构件,不能算。";
                            }
                        }
                    }
                }
                else if (KEYID == 404)
                {
                    // KEYID 404 repeats the 401 front half, then classifies the member with its
                    // own tests instead of J; QASORT is still called for its SIGSTS90 output.
                    sw.Close();
                    sw2.Close();

                    PCBMF45(A, IAB, IAP, IB, IBF, IH, E, L1, JSLX, AP, AS, ASB, CC, RS0, GAM0, SIGMAPU0, THE, XM1, XM2, out XXA, out FC, out FNP, out XMPU, out YY1, out YY2);
                    PCBMMU(A, IAB, IAP, IB, IBF, IH, E, out KFAIL, AP, AS, ASB, FC0, RS0, GAM0, SIGMAPU0, XM1, XM2, XMPU, out XMU);

                    sw = new StreamWriter(File.Open("temp9.tex", FileMode.Append, FileAccess.Write), Encoding.GetEncoding("GB2312"));
                    sw2 = new StreamWriter(File.Open("text8.tex", FileMode.Append, FileAccess.Write));
                    if (KFAIL > 0)
                    {
                        sw.WriteLine(
                            "\\end{document}");
                        ENDDOC = false;
                    }
                    else
                    {
                        sw.Close();
                        sw2.Close();
                        PCBM401(A, IAB, IAP, IB, IBF, IH, E, L1, JSLX, AP, AS, ASB, CC, RS0, GAM0, SIGMAPU0, THE, XM1, XM2, out XMS, XXA, FC, FNP, XMPU, YY1, YY2, out SIGST202, out SIGST0, out SIGSTS9);
                        RFTK0 = Rallaren0.GETFTK(CC);//为计算极限状态长期效应组合下，板底受拉边缘混凝土的应力
                        sw = new StreamWriter(File.Open("temp9.tex", FileMode.Append, FileAccess.Write), Encoding.GetEncoding("GB2312"));
                        sw2 = new StreamWriter(File.Open("text8.tex", FileMode.Append, FileAccess.Write));
                        // In the full-prestress case the Mu summary replaces the message set on
                        // the line before, and CSGMPC (section 7) then starts from
                        // StaticParameter.TXT, not from this local TXT.
                        if (SIGSTS9 <= 0)
                        {
                            sw.WriteLine(
                                "$\\sigma_{st}-0.9\\sigma_{pc}\\leq 0$,\\ 符合全预应力混凝土构件的要求。\\\\[9pt]");
                            sw2.WriteLine(" σst-0.9σpc≤0，符合全预应力混凝土构件的要求。");
                            TXT = $"σst-0.9σpc≤0，符合全预应力混凝土构件的要求。";
                            TXT = $"Mu={XMU / 1000000.0,9:F1}kN·m,σst-0.9σpc={SIGSTS9,5:F1}MPa";
                            sw.Close();
                            sw2.Close();
                            CSGMPC(7, XXA, FC, XM1, XM2, FNP, CC, XMPU, YY1, out TXT, out SGMKCPT);

                            sw = new StreamWriter(File.Open("temp9.tex", FileMode.Append, FileAccess.Write), Encoding.GetEncoding("GB2312"));
                            sw2 = new StreamWriter(File.Open("text8.tex", FileMode.Append, FileAccess.Write));
                        }
                        else if (SIGSTS9 > 0)
                        {
                            sw.Close();
                            sw2.Close();

                            CALLAREL.Rallaren404.QASORT(RFTK0, FC, out SIGSTS90, SIGST202, SIGST0, XM1, XM2, YY2, out J);

                            sw = new StreamWriter(File.Open("temp9.tex", FileMode.Append, FileAccess.Write), Encoding.GetEncoding("GB2312"));
                            sw2 = new StreamWriter(File.Open("text8.tex", FileMode.Append, FileAccess.Write));
                            // Class test: σst − σpc is compared with 0.75 f_tk. Within that limit,
                            // SIGSTS90 − σpc ≤ 0 is class A and gets only the top-compression
                            // check. A positive value is class B, which also runs RALLAREN404 for
                            // the crack width W1OMI. Beyond 0.75 f_tk, the dead-load stress
                            // decides instead.
                            SIGST0L = SIGST0 - SIGST202;
                            if (SIGST0L <= 0.75 * RFTK0)
                            {
                                if (SIGSTS90 - SIGST202 <= 0)
                                {
                                    sw.WriteLine(
                                        "$\\sigma_{{lt}}-\\sigma_{{pc}}={0,9:F2}-{1,8:F2}={2,9:F2}MPa\\leq 0$,\\ 符合A类预应力混凝土构件的要求。\\\\[9pt]",
                                        SIGSTS90, SIGST202, SIGSTS90 - SIGST202);
                                    sw2.WriteLine(" σlt-σpc≤0，符合A类预应力混凝土构件的要求。");
                                    TXT = $"σlt-σpc≤0，符合A类预应力混凝土构件的要求。";
                                    sw.Close();
                                    sw2.Close();
                                    CSGMPC(6, XXA, FC, XM1, XM2, FNP, CC, XMPU, YY1, out TXT, out SGMKCPT);

                                    sw = new StreamWriter(File.Open("temp9.tex", FileMode.Append, FileAccess.Write), Encoding.GetEncoding("GB2312"));
                                    sw2 = new StreamWriter(File.Open("text8.tex", FileMode.Append, FileAccess.Write));
                                }
                                else
                                {
                                    sw.WriteLine(
                                        "$\\sigma_{{lt}}-\\sigma_{{pc}}={0,9:F2}-{1,8:F2}={2,9:F2}MPa>0$\\\\[9pt]", SIGSTS90, SIGST202, SIGSTS90 - SIGST202);
                                    sw.WriteLine(
                                        "不符合A类预应力混凝土构件的要求,\\ 符合B类预应力混凝土构件的要求。\\\\[9pt]");
                                    sw2.WriteLine(" σlt-σpc＞0，符合B类预应力混凝土构件的要求。");
                                    TXT = $"σlt-σpc＞0，符合B类预应力混凝土构件的要求。";
                                    sw.Close();
                                    sw2.Close();

                                    CALLAREL.Rallaren404.RALLAREN404(A, IB, IBF, IH, E, IS0, JC, LH0, AS, CI, C3, DIME, XM1, XM2,
                                        XMPU, FNP, CC, YY2, out W1OMI);
                                    CSGMPC(7, XXA, FC, XM1, XM2, FNP, CC, XMPU, YY1, out TXT, out SGMKCPT);
                                    // CSGMPC starts from StaticParameter.TXT, which RALLAREN404 has
                                    // emptied; it sets a text only when σcc fails.
                                    if (TXT == "") TXT = $"Mu={XMU / 1000000.0,9:F1}kN·m,Wfk={W1OMI,7:F2}mm,σcc={SGMKCPT,5:F1}MPa";

                                    sw = new StreamWriter(File.Open("temp9.tex", FileMode.Append, FileAccess.Write), Encoding.GetEncoding("GB2312"));
                                    sw2 = new StreamWriter(File.Open("text8.tex", FileMode.Append, FileAccess.Write));
                                }
                            }
                            else
                            {
                                sw.WriteLine(
                                    "$\\sigma_{{st}}-\\sigma_{{pc}}>0.75f_{{tk}}=0.75\\times{0,5:F2}={1,9:F2}MPa$\\\\[9pt]", RFTK0, Math.Round(0.75 * RFTK0, 2));

                                // σGd is the soffit stress from the dead moment alone: MG = 500
                                // kN·m, y2 = 600 mm and I0 = 1.0×10¹¹ mm⁴ give 3.0 MPa. Below σpc
                                // the member is class B and CSGMCC runs a cracked-section check;
                                // otherwise only the failure text is set.
                                SIGMAD = XM1 * 1000000.0 * YY2 / FC;
                                sw.WriteLine(
                                    "$\\sigma_{{Gd}}=\\frac{{M_Gy_2}}{{I_0}}=\\frac{{{0,9:F1}\\times10^6\\times{1,8:F1} }}{{{2,9:F1}\\times10^9}}={3,8:F2}MPa$\\\\[9pt]",
                                    XM1, YY2, FC / 1000000000.0, SIGMAD);
                                if (SIGMAD < SIGST202)
                                {
                                    sw.WriteLine("$\\sigma_{{Gd}}<\\sigma_{{pc}}={0,8:F2}MPa$\\\\[9pt]",
                                        SIGST202);
                                    sw.WriteLine(
                                        "不符合A类预应力混凝土构件的要求,\\ 符合B类预应力混凝土构件的要求。\\\\[9pt]");
                                    sw2.WriteLine(" σGd＜σpc，符合B类预应力混凝土构件的要求。");
                                    TXT = $"σGd＜σpc，符合B类预应力混凝土构件的要求。";
                                    sw.Close();
                                    sw2.Close();

                                    CALLAREL.Rallaren404.RALLAREN404(A, IB, IBF, IH, E, IS0, JC, LH0, AS, CI, C3, DIME, XM1, XM2, XMPU,
                                        FNP, CC, YY2, out W1OMI);
                                    CSGMCC(A, IAB, IB, IH, IBF, E, JSLX, AS, ASB, XM1, XM2, FNP, CC, XMPU, YY1, out SGMKCPT);

                                    sw = new StreamWriter(File.Open("temp9.tex", FileMode.Append, FileAccess.Write), Encoding.GetEncoding("GB2312"));
                                    sw2 = new StreamWriter(File.Open("text8.tex", FileMode.Append, FileAccess.Write));
                                    // CSGMCC returns only σcc in SGMKCPT, so the summary is
                                    // assembled here from Mu, the crack width and σcc.
                                    TXT = $"Mu={XMU / 1000000.0,9:F1}kN·m,Wfk={W1OMI,7:F2}mm,σcc={SGMKCPT,5:F1}MPa";
                                }
                                else
                                {
                                    sw.WriteLine(
                                        "$\\sigma_{{Gd}}\\geq \\sigma_{{pc}}={0,8:F2}MPa$\\\\[9pt]",
                                        SIGST202);
                                    sw.WriteLine(
                                        "不符合B类预应力混凝土构件的要求。\\\\[9pt]");
                                    sw2.WriteLine(" σGd≥σpc，不符合B类预应力混凝土构件的要求。");
                                    TXT = $"σGd≥σpc，不符合B类预应力混凝土构件的要求。";
                                }
                            }
                        }
                    }
                }
                else if (KEYID == 405)
                {
                    sw.Close();
                    sw2.Close();
                    PCBMF45(A, IAB, IAP, IB, IBF, IH, E, L1, JSLX, AP, AS, ASB, CC, RS0, GAM0, SIGMAPU0, THE, XM1, XM2, out XXA, out FC, out FNP, out XMPU, out YY1, out YY2);
                    PCBM405(A, IAB, IAP, IB, IBF, IH, IHF2, L1, JSLX, AP, AS, ASB, CC, RS0, GAM0, SIGMAPU0, THE, XM1, XM2, XXA, FC, FNP, XMPU, YY1, YY2);

                    sw = new StreamWriter(File.Open("temp9.tex", FileMode.Append, FileAccess.Write), Encoding.GetEncoding("GB2312"));
                    sw2 = new StreamWriter(File.Open("text8.tex", FileMode.Append, FileAccess.Write));
                    ENDDOC = false;
                }
                else if (KEYID == 406)
                {
                    sw.Close();
                    sw2.Close();
                    PCBMF45(A, IAB, IAP, IB, IBF, IH, E, L1, JSLX, AP, AS, ASB, CC, RS0, GAM0, SIGMAPU0, THE, XM1, XM2, out XXA, out FC, out FNP, out XMPU, out YY1, out YY2);
                    PCBM406(A, IB, IBF, IH, IHF2, LH0, JSLX, ES2, AS, CC, XM1, XXA, FC, FNP, XMPU, YY1, YY2, XM2);

                    sw = new StreamWriter(File.Open("temp9.tex", FileMode.Append, FileAccess.Write), Encoding.GetEncoding("GB2312"));
                    sw2 = new StreamWriter(File.Open("text8.tex", FileMode.Append, FileAccess.Write));
                    ENDDOC = false;
                }
            }

            // Also reached when GOON failed earlier. The failure text in TXT then becomes
            // StaticParameter.TXT here, and the document is closed.
            if (ENDDOC)
            {
                StaticParameter.TXT = TXT;
                sw.WriteLine("\\end{document}");
            }

            sw2.Close();

            sw.Close();
        }

        /// <summary>
        /// Computes transformed section properties of the T-section and the internal forces the
        /// tendon design force σpu × A_pe produces at midspan, writing each step to both files.
        /// Outputs: A0 in mm², RI0 = I0 in mm⁴ about the transformed centroid, F = horizontal
        /// tendon force in N, XMPU in N·mm, and Y1 and Y2 = centroid distances from top and bottom
        /// in mm.
        /// </summary>
        public static void PCBMF45(int IA, int IAB, int IAP, int IB, int IBF, int IH, int IHF, int L1, double ALFES, double AP, double AS, double ASB, double CC, double FY, double GAM0, double SIGPU, double THE, double XM1, double XML, out double A0, out double RI0, out double F, out double XMPU, out double Y1, out double Y2)
        {
            double A, B, TRAN47, N, FN02, XMP02, FTK;

            string TXT = "";

            StreamWriter sw = new StreamWriter(new FileStream("temp9.tex", FileMode.Append, FileAccess.Write), Encoding.GetEncoding("GB2312"));
            FTK = Rallaren0.GETFTK(CC);
            StreamWriter sw2 = new StreamWriter(new FileStream("text8.tex", FileMode.Append, FileAccess.Write));
            sw2.WriteLine(" (3)截面几何性质计算");
            sw.WriteLine("(3)截面几何性质计算\\\\[9pt]");
            sw.WriteLine("全截面换算截面面积\\\\[5pt]");
            sw.WriteLine("$A_0=b'_fh'_f+(h-h'_f)b+\\alpha_{Es}(A_s+A'_s)$\\\\[9pt]");
            // Example: IBF = 1600, IHF = 150, IH = 1200, IB = 200, αEs = 6, As = 4000, A's = 0
            // give 240000 + 210000 + 24000 = 474000 mm². The dimension products are computed in
            // int arithmetic before the steel term is added.
            A0 = IBF * IHF + (IH - IHF) * IB + ALFES * (AS + ASB);
            sw2.WriteLine(" A0=b'f×h'f+(h-h'f)×b+αEs×(As+A's)={0,9:F1}mm^2", A0);
            sw.WriteLine(
                "$={0,4}\\times{1,3}+({2,4}-{3,3})\\times{4,4}+{5,7:F3}\\times({6,7:F1}+{7,7:F1})={8,9:F1}mm^2$\\\\[9pt]",
                IBF, IHF, IH, IHF, IB, ALFES, AS, ASB, A0);
            TRAN47 = IH - IA;
            sw.WriteLine("截面有效高度：$h_0=h-a_s={0,4}-{1,3}={2,7:F1}mm$\\\\[9pt]", IH, IA, TRAN47);
            sw.WriteLine("形心至截面上边缘的距离：\\\\[9pt]");
            sw.WriteLine("$y_1=[b'_fh'_fh'_f/2+h_bb(h'_f+h_b/2)+\\alpha_{Es}(A_sh_0+A'_sa'_s]/A_0$\\\\[9pt]");

            // Y1 takes first moments about the top edge: the flange at h'f/2, the web at h'f +
            // h_b/2, the tension steel at h0 and the compression steel at a'. Y2 = h − Y1 follows.
            Y1 = ((IBF * IHF * IHF / 2.0) + ((IH - IHF) * IB * (IHF + ((IH - IHF) / 2.0))) +
                  (ALFES * ((AS * TRAN47) + (ASB * IAB)))) / A0;
            sw.WriteLine(
                "$=[{0,4}\\times{1,3}\\times{2,3}/2+{3,4}\\times{4,4}\\times({5,3}+{6,4}/2)]/{7,9:F1}$\\\\[9pt]",
                IBF, IHF, IHF, IH - IHF, IB, IHF, IH - IHF, A0);
            sw.WriteLine(
                "$+{0,6:F3}\\times({1,8:F1}\\times{2,4}+{3,8:F1}\\times{4,4}]/{5,9:F1}={6,8:F1}mm$\\\\[9pt]",
                ALFES, AS, IH - IA, ASB, IAB, A0, Y1);
            Y2 = IH - Y1;
            sw.WriteLine("形心至截面下边缘的距离：$y_2=h-y_1={0,4}-{1,8:F1}={2,8:F1}mm$\\\\[9pt]", IH, Y1, Y2);
            sw.WriteLine("惯性矩：\\\\[6pt]");

            // I0 sums three blocks measured from the centroid line and the steel's parallel-axis
            // terms. The blocks are the full flange width down to y1, minus the overhang below the
            // flange, plus the web of depth y2.
            RI0 = (IBF * Math.Pow(Y1, 3) / 3.0) -
                  ((IBF - IB) * Math.Pow(Y1 - IHF, 3) / 3.0) + (IB * Math.Pow(Y2, 3) / 3.0) +
                  (ALFES * ((AS * Math.Pow(Y2 - IA, 2)) + (ASB * Math.Pow(Y1 - IAB, 2))));

            sw.WriteLine(
                "$I_0=b'_fy^3_1/3-(b'_f-b)(y_1-h'_f)^3/3+by^3_2/3+\\alpha_{Es}[A_s(y_2-a_s)^2+A'_s(y_1-a'_s)^2]$\\\\[9pt]");
            sw.WriteLine("$={0,5}\\times{1,8:F1}^3/3-({2,5}-{3,4})\\times({4,8:F1}-{5,3})^3/3+{6,4}\\times{7,8:F1}^3/3$\\\\[9pt]", IBF,
                Y1, IBF, IB, Y1, IHF, IB, Y2);
            sw.WriteLine(
                "$+{0,7:F3}\\times[{1,8:F1}\\times({2,7:F1}-{3,3})^2+{4,8:F1}\\times({5,7:F1}-{6,3})^2]={7,8:F2}\\times10^9mm^4$\\\\[9pt]",
                ALFES, AS, Y2, IA, ASB, Y1, IAB, RI0 / 1000000000.0);
            sw2.WriteLine(" I0=b'f×y1^3/3-(b'f-b)×(y1-h'f)^3/3+b×y2^3/3+αEs×[As×(y2-as)^2+A's×(y1-a's)^2]={0,8:F2}×10^9mm^4",
                RI0 / 1000000000.0);
            sw.WriteLine("体外预应力对梁跨中截面产生的内力计算\\\\[6pt]");
            sw.WriteLine("对于等截面T形梁，其毛截面面积为：\\\\[6pt]");
            // Gross area A and its centroid depth B (printed e1) leave out the steel; B is the
            // lever arm of the horizontal tendon force. (IH − IHF) / 2 here is integer division,
            // so an odd web height loses half a millimetre.
            A = (IBF * IHF) + ((IH - IHF) * IB);
            sw.WriteLine("$A=b'_fh'_f+(h-h'_f)b={0,4}\\times{1,3}+({2,4}-{3,3})\\times{4,4}={5,9:F0}mm^2$\\\\[9pt]",
                IBF, IHF, IH, IHF, IB, A);
            sw2.WriteLine(" 等截面T形梁，其毛截面面积为：A=b'f×h'f+(h-h'f)×b={0,9:F0}mm^2", A);
            sw.WriteLine("毛截面形心至顶面的距离$e_1$：\\\\[6pt]");
            B = ((IBF * IHF * IHF / 2.0) + ((IH - IHF) * IB * (IHF + ((IH - IHF) / 2)))) / A;
            sw.WriteLine("$e_1=[b'_fh'_fh'_f/2+h_bb(h'_f+h_b/2)]/A$\\\\[9pt]");
            sw.WriteLine(
                "$=[{0,4}\\times{1,3}\\times{2,3}/2+{3,4}\\times{4,4}\\times({5,3}+{6,4}/2)]/{7,9:F0}={8,8:F1}mm$\\\\[9pt]",
                IBF, IHF, IHF, IH - IHF, IB, IHF, IH - IHF, A, B);
            sw2.WriteLine(" 毛截面形心至顶面的距离e1={0,8:F1}mm", B);
            sw.WriteLine("体外索的拉力设计值在转向点处等效节点力，即各分力为：\\\\[9pt]");
            sw.WriteLine("腹板两侧体外索的有效预拉力总力为：\\\\[9pt]");
            // N = σpu × A_pe in N, then P = N sinθ and F = N cosθ. Example: σpu = 1300, A_pe =
            // 1000, θ = 0.09967 give N = 1.3×10⁶ N, P ≈ 129350 N and F ≈ 1293550 N.
            N = SIGPU * AP;
            sw.WriteLine("$N_{{pu}}=\\sigma_{{pu}}A_{{pe}}={0,7:F1}\\times{1,7:F1}={2,9:F1}kN$\\\\[9pt]", SIGPU, AP,
                N / 1000.0);
            sw2.WriteLine(" 腹板两侧体外索的有效预拉力总力为：Npu=σpu×Ape={0,9:F1}kN", N / 1000.0);
            sw.WriteLine("锚固点处等效节点力：\\\\[9pt]");
            FN02 = N * Math.Sin(THE);
            sw.WriteLine("竖向分力：$P=N_{{pu}}sin\\theta={0,9:F1}sin{1,7:F3}^\\circ={2,9:F1}kN$\\\\[9pt]",
                N / 1000.0, 180.0 * THE / 3.1416, FN02 / 1000.0);
            sw2.WriteLine(" 竖向分力：P=Npu×sinθ={0,9:F1}×sin{1,7:F3}°={2,9:F1}kN", N / 1000.0, 180.0 * THE / 3.1416,
                FN02 / 1000.0);
            F = N * Math.Cos(THE);
            sw.WriteLine("水平分力：$F=N_{{pu}}cos\\theta={0,9:F1}cos{1,7:F3}^\\circ={2,9:F1}kN$\\\\[9pt]", N / 1000.0,
                180.0 * THE / 3.1416, F / 1000.0);
            sw2.WriteLine(" 水平分力：F=Npu×cosθ={0,9:F1}×cos{1,7:F3}°={2,9:F1}kN", N / 1000.0, 180.0 * THE / 3.1416,
                F / 1000.0);
            // Anchor moment F × e1; e1 = 400 mm with the force above gives ≈ 517.4×10⁶ N·mm.
            XMP02 = F * B;
            sw.WriteLine("偏心力矩：$M=F\\times e_1={0,9:F1}\\times{1,7:F3}={2,9:F1}kN\\bullet m$\\\\[9pt]", F / 1000.0,
                B / 1000.0, XMP02 / 1000000.0);
            sw2.WriteLine(" 偏心力矩：M=F×e1={0,9:F1}kN·m", XMP02 / 1000000.0);
            sw.WriteLine("转向点处等效节点力：\\\\[9pt]");
            sw.WriteLine("竖向分力：$P={0,9:F1}kN$\\\\[9pt]", FN02 / 1000.0);
            sw.WriteLine("体外预加力对控制截面产生的内力：\\\\[9pt]");
            sw.WriteLine("体外索的拉力设计值在跨中截面产生的内力：\\\\[9pt]");
            // Midspan tendon moment in N·mm: −129350 × 6000 + 517.42×10⁶ ≈ −258.7×10⁶. The stress
            // helpers use Math.Abs(XMPU); PCBMMU and CSGMCC use the signed value.
            XMPU = -FN02 * L1 + XMP02;
            sw.WriteLine("弯矩：$M_{{pu}}=-Pl_1+M=-{0,9:F1}\\times{1,5}+{2,12:F1}={3,9:F1}kN\\bullet m$\\\\[9pt]",
                FN02, L1, XMP02, XMPU / 1000000.0);
            sw.WriteLine("轴力：$N_{{pu}}=F={0,9:F1}kN$\\\\[9pt]",
                F / 1000.0);
            sw2.WriteLine(" 体外索的拉力设计值在跨中截面产生的内力：Mpu={0,9:F1}kN·m, Npu={1,9:F1}kN", XMPU / 1000000.0,
                F / 1000.0);

            sw2.Close();

            sw.Close();
        }
        /// <summary>
        /// Principal-stress check for KEYID 406 at two fibres, the flange–web junction I-I and the
        /// centroid O-O, using the PCBMF45 outputs; compression is positive. Normal stress comes
        /// from the tendon force and, at I-I, the moment XM1; shear stress comes from VK through
        /// the first moment of area. Only the principal compression σcp is judged, against 0.6
        /// f_ck. The method then writes \end{document}, sets StaticParameter.TXT and closes both
        /// files.
        /// </summary>
        public static void PCBM406(int IA, int IB, int IBF, int IH, int IHF2, int LH0, double ALFES, double ESS, double AS, double CC, double XM1, double A0, double RI0, double F, double XMPU, double Y1, double Y2, double VK)
        {
            int TRAN3;
            double Y01, TRAN4, TRAN5, SIG0, SIGCP0, FCK, SIGMAST, SIGMAST2, SGST, SGSTG, SGPC0W, TT1, TT0, SGMDPT;
            string TXT = "";
            StreamWriter sw = new StreamWriter(new FileStream("temp9.tex", FileMode.Append, FileAccess.Write), Encoding.GetEncoding("GB2312"));
            FCK = Rallaren0.GETFCK(CC);
            StreamWriter sw2 = new StreamWriter(new FileStream("text8.tex", FileMode.Append, FileAccess.Write));

            sw.WriteLine("(4)计算截面处斜截面主压应力、主拉应力验算\\\\[9pt]");

            // TRAN3 = h − h'f is the web height below I-I, and Y01 = y1 − h'f is the lever arm of
            // I-I above the centroid. Both use IHF2, not the averaged flange depth given to
            // PCBMF45.
            TRAN3 = IH - IHF2;

            sw.WriteLine("主应力点选择两处：翼板与腹板相交处I-I纤维和重心轴O-O纤维。\\\\[9pt]");

            Y01 = Y1 - IHF2;
            sw.WriteLine("换算截面重心轴至I-I纤维的距离：$y_{{01}}={0,7:F1}-{1,4}={2,7:F1}mm$\\\\[9pt]", Y1, IHF2, Y01);
            sw.WriteLine("I-I纤维以下部分换算截面面积对换算截面重心轴的面积矩：\\\\[9pt]");
            sw.WriteLine("$S_{o1}=bh_b(y_2-h_b/2)+\\alpha_{Es}A_s(y_2-a_s)$\\\\[9pt]");
            // S01 is the first moment of the part below I-I: the web b × h_b at centroid y2 −
            // h_b/2 plus the transformed tension steel. TRAN3 / 2 is integer division.
            TRAN4 = IB * TRAN3 * (Y2 - (TRAN3 / 2)) + (ALFES * AS * (Y2 - IA));
            sw.WriteLine("$={0,4}\\times{1,4}\\times({2,7:F1}-{3,4}/2)+{4,7:F3}\\times{5,8:F1}\\times({6,7:F1}-{7,4})$\\\\[9pt]",
                IB, TRAN3, Y2, TRAN3, ALFES, AS, Y2, IA);
            sw.WriteLine("$={0,9:F3}\\times10^6mm^3$\\\\[9pt]", TRAN4 / 1000000.0);
            sw.WriteLine("O-O纤维以下部分换算截面面积对换算截面重心轴的面积矩：\\\\[9pt]");
            sw.WriteLine("$S_{oo}=by^2_2/2+\\alpha_{Es}A_s(y_2-a_s)$\\\\[9pt]");
            TRAN5 = IB * Y2 * Y2 / 2.0 + (ALFES * AS * (Y2 - IA));
            sw.WriteLine("$={0,4}\\times{1,7:F1}^2/2+{2,7:F3}\\times{3,8:F1}\\times({4,7:F1}-{5,4})={6,9:F3}\\times10^6mm^3$\\\\[9pt]",
                IB, Y2, ALFES, AS, Y2, IA, TRAN5 / 1000000.0);
            sw.WriteLine("根据《规程》CJJ/T\\ 239第8.2.26-3条计算\\\\[9pt]");
            sw.WriteLine("计算截面荷载标准组合计算剪力产生的混凝土剪应力：\\\\[9pt]");
            // τ = V·S/(b·I0), with VK in kN times 1000 to get N. VK = 300, S = 80×10⁶, b = 200 and
            // I0 = 1.0×10¹¹ give τ = 1.2 MPa.
            SIGMAST = (VK * 1000.0 * TRAN4) / (IB * RI0);
            sw.WriteLine(
                "I-I纤维处：$\\tau_1=\\frac{{V_kS_{{01}}}}{{bI_0}}=\\frac{{{0,9:F2}\\times10^3\\times{1,9:F2}\\times10^6}}{{{2,4}\\times{3,9:F2}\\times10^9}}={4,7:F3}MPa$\\\\[9pt]",
                VK, TRAN4 / 1000000.0, IB, RI0 / 1000000000.0, SIGMAST);
            SIGMAST2 = (VK * 1000.0 * TRAN5) / (IB * RI0);
            sw.WriteLine(
                "O-O纤维处：$\\tau_o=\\frac{{V_kS_{{oo}}}}{{bI_0}}=\\frac{{{0,9:F2}\\times10^3\\times{1,9:F2}\\times10^6}}{{{2,4}\\times{3,9:F2}\\times10^9}}={4,7:F3}MPa$\\\\[9pt]",
                VK, TRAN5 / 1000000.0, IB, RI0 / 1000000000.0, SIGMAST2);
            sw.WriteLine("体外有效预加力对计算截面主应力点纤维产生的混凝土法向预压应力：\\\\[9pt]");
            sw.WriteLine("I-I纤维处：\\\\[9pt]");
            // The magnitude of the tendon moment is subtracted at I-I, above the centroid. At O-O
            // only the axial part F/A0 remains.
            SIGCP0 = (F / A0) - (Math.Abs(XMPU) * Y01) / RI0;
            sw.WriteLine(
                "$\\sigma_{{pc}}=\\frac{{N_{{p2}}}}{{A_0}}-\\frac{{M_py_{{01}}}}{{I_0}}=\\frac{{{0,12:F0} }}{{{1,9:F0} }}+\\frac{{{2,9:F1}\\times10^6\\times{3,9:F1} }}{{{4,9:F2}\\times10^9}}={5,8:F1}-{6,8:F1}={7,8:F2}MPa$\\\\[9pt]",
                F, A0, Math.Abs(XMPU / 1000000.0), Y01, RI0 / 1000000000.0, F / A0, Math.Abs(XMPU) * Y01 / RI0,
                SIGCP0);
            sw.WriteLine("O-O纤维处：\\\\[9pt]");
            SIG0 = (F / A0);
            sw.WriteLine("$\\sigma_{{pc}}=\\frac{{N_{{p2}}}}{{A_0}}=\\frac{{{0,12:F0} }}{{{1,9:F0} }}={2,8:F1}MPa$\\\\[9pt]",
                F, A0, SIG0);
            sw.WriteLine("预加力和荷载标准值组合计算弯矩共同产生的混凝土法向应力：\\\\[9pt]");
            sw.WriteLine("I-I纤维处：\\\\[9pt]");
            // σcx at I-I adds XM1 × 10⁶ × y01 / I0. At O-O the moment term vanishes because the
            // fibre lies on the centroid.
            SGST = SIGCP0 + ((XM1 * 1000000.0) * Y01) / RI0;
            sw.WriteLine(
                "$\\sigma_{{ck}}=\\sigma_{{pc}}+\\frac{{M_ky_{{01}}}}{{I_0}}={0,7:F2}+\\frac{{{1,9:F1}\\times10^6\\times{2,9:F1} }}{{{3,9:F2}\\times10^9}}={4,8:F2}+{5,8:F2}={6,8:F2}MPa$\\\\[9pt]",
                SIGCP0, XM1, Y01, RI0 / 1000000000.0, SIGCP0, (XM1 * 1000000.0) * Y01 / RI0, SGST);
            sw.WriteLine("O-O纤维处：\\\\[9pt]");
            SGSTG = SIG0;
            sw.WriteLine("$\\sigma_{{ck}}=\\sigma_{{pc}}={0,7:F2}MPa$\\\\[9pt]", SGSTG);
            sw.WriteLine("预加力和荷载标准值组合产生的混凝土主拉应力$\\sigma_{tp}$和主压应力$\\sigma_{cp}$：\\\\[9pt]");
            sw.WriteLine("I-I纤维处：\\\\[9pt]");
            // Principal stresses with no vertical stress: σ/2 ∓ √((σ/2)² + τ²). σcx = 4.0 and τ =
            // 1.5 give σtp = −0.5 and σcp = 4.5 MPa. σtp here can never be positive.
            SGPC0W = (0.5 * SGST) - Math.Sqrt((0.25 * Math.Pow(SGST, 2.0)) + (SIGMAST * SIGMAST));
            sw.WriteLine(
                "$\\sigma_{{tp}}=\\frac{{\\sigma_{{cx}}}}{{2}}-\\sqrt{{(\\frac{{\\sigma_{{cx}}}}{{2}})^2+\\tau^2}}=\\frac{{{0,6:F2} }}{{2}}-\\sqrt{{(\\frac{{{1,6:F2} }}{{2}})^2+{2,6:F2}^2}}={3,6:F2}MPa$\\\\[9pt]",
                SGST, SGST, SIGMAST, SGPC0W);
            SGMDPT = (0.5 * SGST) + Math.Sqrt((0.25 * Math.Pow(SGST, 2.0)) + (SIGMAST * SIGMAST));
            sw.WriteLine(
                "$\\sigma_{{cp}}=\\frac{{\\sigma_{{cx}}}}{{2}}+\\sqrt{{(\\frac{{\\sigma_{{cx}}}}{{2}})^2+\\tau^2}}=\\frac{{{0,6:F2} }}{{2}}+\\sqrt{{(\\frac{{{1,6:F2} }}{{2}})^2+{2,6:F2}^2}}={3,6:F2}MPa$\\\\[9pt]",
                SGST, SGST, SIGMAST, SGMDPT);
            sw.WriteLine("O-O纤维处：\\\\[9pt]");
            TT1 = (0.5 * SGSTG) - Math.Sqrt((0.25 * Math.Pow(SGSTG, 2.0)) + (SIGMAST2 * SIGMAST2));
            sw.WriteLine(
                "$\\sigma_{{tp}}=\\frac{{\\sigma_{{cx}}}}{{2}}-\\sqrt{{(\\frac{{\\sigma_{{cx}}}}{{2}})^2+\\tau^2}}=\\frac{{{0,6:F2} }}{{2}}-\\sqrt{{(\\frac{{{1,6:F2} }}{{2}})^2+{2,6:F2}^2}}={3,6:F2}MPa$\\\\[9pt]",
                SGSTG, SGSTG, SIGMAST2, TT1);
            TT0 = (0.5 * SGSTG) + Math.Sqrt((0.25 * Math.Pow(SGSTG, 2.0)) + (SIGMAST2 * SIGMAST2));
            sw.WriteLine(
                "$\\sigma_{{cp}}=\\frac{{\\sigma_{{cx}}}}{{2}}+\\sqrt{{(\\frac{{\\sigma_{{cx}}}}{{2}})^2+\\tau^2}}=\\frac{{{0,6:F2} }}{{2}}+\\sqrt{{(\\frac{{{1,6:F2} }}{{2}})^2+{2,6:F2}^2}}={3,6:F2}MPa$\\\\[9pt]",
                SGSTG, SGSTG, SIGMAST2, TT0);
            sw.WriteLine("斜截面混凝土主压应力验算：\\\\[9pt]");
            // The two per-fibre lines only report; the pass or fail text comes from the combined
            // test below.
            if (SGMDPT < 0.6 * FCK)
            {
                sw.WriteLine(
                    "I-I纤维处：$\\sigma_{{cp}}={0,7:F2}MPa<0.6f_{{ck}}=0.6\\times{1,5:F1}={2,5:F1}MPa$\\\\[9pt]",
                    SGMDPT, FCK, 0.6 * FCK);
            }
            else
            {
                sw.WriteLine(
                    "I-I纤维处：$\\sigma_{{cp}}={0,7:F2}MPa\\geq 0.6f_{{ck}}=0.6\\times{1,5:F1}={2,5:F1}MPa$\\\\[9pt]",
                    SGMDPT, FCK, 0.6 * FCK);
            }

            if (TT0 < 0.6 * FCK)
            {
                sw.WriteLine(
                    "O-O纤维处：$\\sigma_{{cp}}={0,7:F2}MPa<0.6f_{{ck}}=0.6\\times{1,5:F1}={2,5:F1}MPa$\\\\[9pt]",
                    TT0, FCK, 0.6 * FCK);
            }
            else
            {
                sw.WriteLine(
                    "O-O纤维处：$\\sigma_{{cp}}={0,7:F2}MPa\\geq 0.6f_{{ck}}=0.6\\times{1,5:F1}={2,5:F1}MPa$\\\\[9pt]",
                    TT0, FCK, 0.6 * FCK);
            }

            // Passes only when both fibres are within 0.6 f_ck. On failure, TXT ends as the short
            // message without values.
            if (SGMDPT <= 0.6 * FCK && TT0 <= 0.6 * FCK)
            {
                sw.WriteLine("两纤维处均满足$\\sigma_{cp}<0.6f_{ck}$\\\\[9pt]");
                sw2.WriteLine(" 两纤维处均满足σcp≤0.6Fck。");
                TXT = $"I-I纤维处σcp={SGMDPT,5:F2}；O-O处σcp={TT0,5:F2}；均≤0.6Fck。";
            }
            else
            {
                sw.WriteLine("两纤维处有不满足$\\sigma_{cp}<0.6f_{ck}$！\\\\[9pt]");
                sw2.WriteLine(" 两纤维处有不满足σcp＜0.6Fck！");
                TXT = $"I-I纤维处σcp={SGMDPT,5:F2}；O-O处σcp={TT0,5:F2}；有＞0.6Fck的。";
                TXT = $"两纤维处有不满足σcp＜0.6Fck！";
            }
            StaticParameter.TXT = TXT;

            sw.WriteLine("\\end{document}");

            sw2.Close();
            sw.Close();
        }
        /// <summary>
        /// Inclined-section crack check for KEYID 405 at the I-I and O-O fibres. It uses the same
        /// section quantities as PCBM406, with the short-term moment XM1 and shear VS. Principal
        /// tension −σtp is judged against 0.65 and 0.75 of the value from Rallaren0.GETFTK (printed
        /// f_tk), first at I-I into a grade E, then at O-O combined with E. It writes
        /// \end{document}, sets StaticParameter.TXT and closes both files.
        /// </summary>
        public static void PCBM405(int IA, int IAB, int IAP, int IB, int IBF, int IH, int IHF2, int L1, double ALFES, double AP, double AS, double ASB, double CC, double FY, double GAM0, double SIGPU, double THE, double XM1, double VS, double A0, double RI0, double F, double XMPU, double Y1, double Y2)
        {
            int TRAN, E;
            double F5A, F5B, LH0, SIGST2, SIG0, SIGPC0, SIGST, FCK, SIGPC0P, SIGPC0D, SIGDP, SGMCPT, SIGPC0DP, SGMCPTD;
            string TXT = "";
            StreamWriter sw = new StreamWriter(new FileStream("temp9.tex", FileMode.Append, FileAccess.Write), Encoding.GetEncoding("GB2312"));
            StreamWriter sw2 = new StreamWriter(new FileStream("text8.tex", FileMode.Append, FileAccess.Write));
            sw2.WriteLine(" (4)计算截面处斜截面抗裂验算");
            sw.WriteLine("(4)计算截面处斜截面抗裂验算\\\\[9pt]");
            sw.WriteLine("根据《规程》CJJ/T\\ 239第8.2.19～8.2.20条验算\\\\[9pt]");

            TRAN = IH - IHF2;

            sw2.Close();
            FCK = Rallaren0.GETFTK(CC);
            sw2 = new StreamWriter(File.Open("text8.tex", FileMode.Append, FileAccess.Write));
            sw.WriteLine("主应力点选择两处：翼板与腹板相交处I-I纤维和重心轴O-O纤维。\\\\[9pt]");

            // LH0 here is a local holding y01 = y1 − h'f, not a span length.
            LH0 = Y1 - IHF2;
            sw.WriteLine("换算截面重心轴至I-I纤维的距离：$y_{{01}}={0,7:F1}-{1,4}={2,7:F1}mm$\\\\[9pt]", Y1, IHF2, LH0);
            sw.WriteLine("I-I纤维以下部分换算截面面积对换算截面重心轴的面积矩：\\\\[9pt]");
            sw.WriteLine("$S_{o1}=bh_b(y_2-h_b/2)+\\alpha_{Es}A_s(y_2-a_s)$\\\\[9pt]");
            F5A = IB * TRAN * (Y2 - (TRAN / 2)) + (ALFES * AS * (Y2 - IA));
            sw.WriteLine("$={0,4}\\times{1,4}\\times({2,7:F1}-{3,4}/2)+{4,7:F3}\\times{5,8:F1}\\times({6,7:F1}-{7,4})$\\\\[9pt]",
                IB, TRAN, Y2, TRAN, ALFES, AS, Y2, IA);
            sw.WriteLine("$={0,9:F3}\\times10^6mm^3$\\\\[9pt]", F5A / 1000000.0);
            sw2.WriteLine(" I-I纤维以下部分换算截面面积对换算截面重心轴的面积矩：So1={0,9:F3}×10^6mm^3",
                F5A / 1000000.0);
            sw.WriteLine("O-O纤维以下部分换算截面面积对换算截面重心轴的面积矩：\\\\[9pt]");
            sw.WriteLine("$S_{oo}=by^2_2/2+\\alpha_{Es}A_s(y_2-a_s)$\\\\[9pt]");
            F5B = IB * Y2 * Y2 / 2.0 + (ALFES * AS * (Y2 - IA));
            sw.WriteLine("$={0,4}\\times{1,7:F1}^2/2+{2,7:F3}\\times{3,8:F1}\\times({4,7:F1}-{5,4})={6,9:F3}\\times10^6mm^3$\\\\[9pt]",
                IB, Y2, ALFES, AS, Y2, IA, F5B / 1000000.0);
            sw2.WriteLine(" O-O纤维以下部分换算截面面积对换算截面重心轴的面积矩：Soo={0,9:F3}×10^6mm^3",
                F5B / 1000000.0);
            sw.WriteLine("体外有效预加力对计算截面主应力点纤维产生的混凝土法向预压应力：\\\\[9pt]");
            sw2.WriteLine(" 体外有效预加力对计算截面主应力点纤维产生的混凝土法向预压应力：");
            sw.WriteLine("I-I纤维处：\\\\[9pt]");
            SIGPC0 = (F / A0) - (Math.Abs(XMPU) * LH0) / RI0;
            sw.WriteLine(
                "$\\sigma_{{pc}}=\\frac{{N_{{p2}}}}{{A_0}}-\\frac{{M_py_{{01}}}}{{I_0}}=\\frac{{{0,12:F0} }}{{{1,9:F0} }}+\\frac{{{2,9:F1}\\times10^6\\times{3,9:F1} }}{{{4,9:F2}\\times10^9}}={5,8:F1}-{6,8:F1}={7,8:F2}MPa$\\\\[9pt]",
                F, A0, Math.Abs(XMPU / 1000000.0), LH0, RI0 / 1000000000.0, F / A0, Math.Abs(XMPU) * LH0 / RI0,
                SIGPC0);
            sw2.WriteLine(" I-I纤维处：σpc=Np2/A0-{{Mp×y01}}/I0={0,8:F2}MPa", SIGPC0);
            sw.WriteLine("O-O纤维处：\\\\[9pt]");
            SIG0 = (F / A0);
            sw.WriteLine("$\\sigma_{{pc}}=\\frac{{N_{{p2}}}}{{A_0}}=\\frac{{{0,12:F0} }}{{{1,9:F0} }}={2,8:F1}MPa$\\\\[9pt]",
                F, A0, SIG0);
            sw2.WriteLine(" O-O纤维处：σpc=Np2/A0={0,8:F1}MPa", SIG0);
            sw2.WriteLine(" 由于无体内预应力弯起钢筋，荷载短期效应组合计算剪力产生的混凝土剪应力：");
            sw.WriteLine("由于无体内预应力弯起钢筋，荷载短期效应组合计算剪力产生的混凝土剪应力：\\\\[9pt]");
            // VS in kN times 1000 gives N, so τ is in MPa. RI0 is printed divided by 10⁶ here,
            // unlike PCBM406, which prints it divided by 10⁹.
            SIGST2 = (1000.0 * VS * F5A) / (IB * RI0);
            sw.WriteLine("I-I纤维处：$\\tau_1=\\frac{{V_sS_{{01}}}}{{bI_0}}=\\frac{{{0,9:F0}\\times{1,9:F3}\\times10^6}}{{{2,4}\\times{3,12:F1}\\times10^6}}={4,7:F2}MPa$\\\\[9pt]",
                1000.0 * VS, F5A / 1000000.0, IB, RI0 / 1000000.0, SIGST2);
            sw2.WriteLine(" I-I纤维处：τ1=Vs×S01/{{b×I0}}={0,7:F2}MPa", SIGST2);
            SIGST = (1000.0 * VS * F5B) / (IB * RI0);
            sw.WriteLine(
                "O-O纤维处：$\\tau_o=\\frac{{V_sS_{{oo}}}}{{bI_0}}=\\frac{{{0,9:F0}\\times{1,9:F3}\\times10^6}}{{{2,4}\\times{3,12:F1}\\times10^6}}={4,7:F2}MPa$\\\\[9pt]",
                1000.0 * VS, F5B / 1000000.0, IB, RI0 / 1000000.0, SIGST);
            sw2.WriteLine(" O-O纤维处：τo=Vs×Soo/{{b×I0}}={0,7:F2}MPa", SIGST);
            sw2.WriteLine(" 预加力和荷载短期效应组合计算弯矩共同产生的混凝土法向应力：");
            sw.WriteLine("预加力和荷载短期效应组合计算弯矩共同产生的混凝土法向应力：\\\\[9pt]");
            SIGPC0P = SIGPC0 + ((XM1 * 1000000.0) * LH0) / RI0;
            sw.WriteLine(
                "I-I纤维处：$\\sigma_{{cx}}=\\sigma_{{pc}}+\\frac{{M_sy_{{01}}}}{{I_0}}={0,7:F2}+\\frac{{{1,9:F2}\\times10^6\\times{2,7:F1} }}{{{3,12:F1}\\times10^6}}={4,7:F2}MPa$\\\\[9pt]",
                SIGPC0, XM1, LH0, RI0 / 1000000.0, SIGPC0P);
            sw2.WriteLine(" I-I纤维处：σcx=σpc+Ms×y01/I0={0,7:F2}MPa", SIGPC0P);
            SIGPC0D = SIG0;
            sw.WriteLine("O-O纤维处：$\\sigma_{{cx}}=\\sigma_{{pc}}={0,7:F2}MPa$\\\\[9pt]", SIGPC0D);
            sw2.WriteLine(" O-O纤维处：σcx=σpc={0,7:F2}MPa", SIGPC0D);
            sw2.WriteLine(" 预加力和荷载短期效应组合产生的混凝土主拉应力和主压应力：");
            sw.WriteLine("预加力和荷载短期效应组合产生的混凝土主拉应力和主压应力：\\\\[9pt]");
            sw.WriteLine("I-I纤维处：\\\\[9pt]");
            SIGDP = 0.5 * SIGPC0P - Math.Sqrt((0.25 * Math.Pow(SIGPC0P, 2.0)) + SIGST2 * SIGST2);
            sw.WriteLine(
                "$\\sigma_{{tp}}=\\frac{{\\sigma_{{cx}}}}{{2}}-\\sqrt{{(\\frac{{\\sigma_{{cx}}}}{{2}})^2+\\tau^2}}=\\frac{{{0,6:F2} }}{{2}}-\\sqrt{{(\\frac{{{1,6:F2} }}{{2}})^2+{2,6:F2}^2}}={3,6:F2}MPa$\\\\[9pt]",
                SIGPC0P, SIGPC0P, SIGST2, SIGDP);
            sw2.WriteLine(" I-I纤维处：σtp=σcx/2-√{{(σcx/2)^2+τ^2}}={0,6:F2}MPa", SIGDP);
            // E grades I-I: 2 for −σtp ≤ 0.65 f_tk, 1 for up to 0.75 f_tk, 0 above. With f_tk =
            // 2.65 the limits are about 1.72 and 1.99 MPa, so −σtp = 1.8 gives E = 1. If σtp is
            // NaN no branch matches and E stays 0.
            E = 0;
            if (-SIGDP <= 0.65 * FCK)
            {
                E = 2;
                sw2.WriteLine(" σtp={0,7:F2}MPa≤0.65Ftk=0.65×{1,4:F2}={2,4:F2}MPa", -SIGDP, FCK, 0.65 * FCK);
                sw.WriteLine(
                    "$\\sigma_{{tp}}={0,7:F2}MPa\\leq 0.65f_{{tk}}=0.65\\times{1,4:F2}={2,4:F2}MPa$\\\\[9pt]", -SIGDP,
                    FCK, 0.65 * FCK);
            }
            else if (-SIGDP > 0.65 * FCK && -SIGDP <= 0.75 * FCK)
            {
                E = 1;
                sw2.WriteLine(" σtp={0,7:F2}MPa≤0.75Ftk=0.75×{1,4:F2}={2,4:F2}MPa", -SIGDP, FCK, 0.75 * FCK);
                sw.WriteLine(
                    "$\\sigma_{{tp}}={0,7:F2}MPa\\leq 0.75f_{{tk}}=0.75\\times{1,4:F2}={2,4:F2}MPa$\\\\[9pt]", -SIGDP,
                    FCK, 0.75 * FCK);
            }
            else if (-SIGDP > 0.75 * FCK)
            {
                E = 0;
                sw2.WriteLine(" σtp={0,7:F2}MPa>0.75Ftk=0.75×{1,4:F2}={2,4:F2}MPa", -SIGDP, FCK, 0.75 * FCK);
                sw.WriteLine(
                    "$\\sigma_{{tp}}={0,7:F2}MPa>0.75f_{{tk}}=0.75\\times{1,4:F2}={2,4:F2}MPa$\\\\[9pt]", -SIGDP, FCK,
                    0.75 * FCK);
            }

            SGMCPT = 0.5 * SIGPC0P + Math.Sqrt((0.25 * Math.Pow(SIGPC0P, 2.0)) + SIGST2 * SIGST2);
            sw2.WriteLine(" σcp=σcx/2+√{{(σcx/2)^2+τ^2}}={0,6:F2}MPa", SGMCPT);
            sw.WriteLine(
                "$\\sigma_{{cp}}=\\frac{{\\sigma_{{cx}}}}{{2}}+\\sqrt{{(\\frac{{\\sigma_{{cx}}}}{{2}})^2+\\tau^2}}=\\frac{{{0,6:F2} }}{{2}}+\\sqrt{{(\\frac{{{1,6:F2} }}{{2}})^2+{2,6:F2}^2}}={3,6:F2}MPa$\\\\[9pt]",
                SIGPC0P, SIGPC0P, SIGST2, SGMCPT);
            sw.WriteLine("O-O纤维处：\\\\[9pt]");
            SIGPC0DP = 0.5 * SIGPC0D - Math.Sqrt((0.25 * Math.Pow(SIGPC0D, 2.0)) + SIGST * SIGST);
            sw.WriteLine(
                "$\\sigma_{{tp}}=\\frac{{\\sigma_{{cx}}}}{{2}}-\\sqrt{{(\\frac{{\\sigma_{{cx}}}}{{2}})^2+\\tau^2}}=\\frac{{{0,6:F2} }}{{2}}-\\sqrt{{(\\frac{{{1,6:F2} }}{{2}})^2+{2,6:F2}^2}}={3,6:F2}MPa$\\\\[9pt]",
                SIGPC0D, SIGPC0D, SIGST, SIGPC0DP);
            sw2.WriteLine(" O-O纤维处：σtp=σcx/2-√{{(σcx/2)^2+τ^2}}={0,6:F2}MPa", SIGPC0DP);
            // The verdict combines the O-O band with E. Both fibres in the 0.65 band means full
            // prestress; the worse fibre in the 0.75 band means class A/B; either fibre above 0.75
            // f_tk fails. When O-O is in the 0.75 band, the summary text carries no values.
            if (-SIGPC0DP <= 0.65 * FCK)
            {
                sw2.WriteLine(" σtp={0,7:F2}MPa≤0.65Ftk=0.65×{1,4:F2}={2,4:F2}MPa", -SIGPC0DP, FCK, 0.65 * FCK);
                sw.WriteLine(
                    "$\\sigma_{{tp}}={0,7:F2}MPa\\leq 0.65f_{{tk}}=0.65\\times{1,4:F2}={2,4:F2}MPa$\\\\[9pt]",
                    -SIGPC0DP, FCK, 0.65 * FCK);
                if (E == 2)
                {
                    sw2.WriteLine(" 符合整体浇筑或预制的全预应力混凝土构件要求。");
                    sw.WriteLine("符合整体浇筑或预制的全预应力混凝土构件要求。\\\\[9pt]");
                    sw2.WriteLine(" I-I纤维处σtp={0,5:F2}；O-O处σtp={1,5:F2}均≤0.65Ftk全预应力", SIGDP,
                        SIGPC0DP);
                    TXT = $"I-I纤维处σtp={SIGDP,5:F2}；O-O处σtp={SIGPC0DP,5:F2}均≤0.65Ftk全预应力";
                }
                else if (E == 1)
                {
                    sw2.WriteLine(" 符合整体浇筑或预制的A、B类预应力混凝土构件要求。");
                    sw.WriteLine("符合整体浇筑或预制的A、B类预应力混凝土构件要求。\\\\[9pt]");
                    sw2.WriteLine(" I-I纤维处σtp={0,5:F2}；O-O处σtp={1,5:F2}均≤0.75Ftk,A、B预应力", SIGDP,
                        SIGPC0DP);
                    TXT = $"I-I纤维处σtp={SIGDP,5:F2}；O-O处σtp={SIGPC0DP,5:F2}均≤0.75Ftk,A、B预应力";
                }
                else if (E == 0)
                {
                    sw2.WriteLine(" 不符合整体浇筑或预制的A、B类预应力混凝土构件要求。");
                    sw.WriteLine("不符合整体浇筑或预制的A、B类预应力混凝土构件要求。\\\\[9pt]");
                    sw2.WriteLine(" I-I纤维处σtp={0,5:F2}；O-O处σtp={1,5:F2}＞0.75Ftk不符A、B预应力", SIGDP,
                        SIGPC0DP);
                    TXT = $"I-I纤维处σtp={SIGDP,5:F2}；O-O处σtp={SIGPC0DP,5:F2}＞0.75Ftk不符A、B预应力";
                }
            }
            else if (-SIGPC0DP > 0.65 * FCK && -SIGPC0DP <= 0.75 * FCK)
            {
                sw2.WriteLine(" σtp={0,7:F2}MPa≤0.75Ftk=0.75×{1,4:F2}={2,4:F2}MPa", -SIGPC0DP, FCK, 0.75 * FCK);
                sw.WriteLine(
                    "$\\sigma_{{tp}}={0,7:F2}MPa\\leq 0.75f_{{tk}}=0.75\\times{1,4:F2}={2,4:F2}MPa$\\\\[9pt]",
                    -SIGPC0DP, FCK, 0.75 * FCK);
                if (E >= 1)
                {
                    sw2.WriteLine(" 符合整体浇筑或预制的A、B类预应力混凝土构件要求。");
                    sw.WriteLine("符合整体浇筑或预制的A、B类预应力混凝土构件要求。\\\\[9pt]");
                    sw2.WriteLine(" σtp≤0.75Ftk符合整体浇筑或预制的A、B类预应力构件。");
                    TXT = $"σtp≤0.75Ftk符合整体浇筑或预制的A、B类预应力构件。";
                }
                else if (E == 0)
                {
                    sw2.WriteLine(" 不符合整体浇筑或预制的A、B类预应力混凝土构件要求。");
                    sw.WriteLine("不符合整体浇筑或预制的A、B类预应力混凝土构件要求。\\\\[9pt]");
                    sw2.WriteLine(" σtp＞0.75Ftk不符合整体浇筑或预制的A、B类预应力构件。");
                    TXT = $"σtp＞0.75Ftk不符合整体浇筑或预制的A、B类预应力构件。";
                }
            }
            else if (-SIGPC0DP > 0.75 * FCK)
            {
                sw2.WriteLine(" σtp={0,7:F2}MPa>0.75Ftk=0.75×{1,4:F2}={2,4:F2}MPa", -SIGPC0DP, FCK, 0.75 * FCK);
                sw.WriteLine(
                    "$\\sigma_{{tp}}={0,7:F2}MPa>0.75f_{{tk}}=0.75\\times{1,4:F2}={2,4:F2}MPa$\\\\[9pt]",
                    -SIGPC0DP, FCK, 0.75 * FCK);
                sw2.WriteLine(" 不符合整体浇筑或预制的A、B类预应力混凝土构件要求。");
                sw.WriteLine("不符合整体浇筑或预制的A、B类预应力混凝土构件要求。\\\\[9pt]");
                sw2.WriteLine(" σtp＞0.75Ftk不符合整体浇筑或预制的A、B类预应力构件。");
                TXT = $"σtp＞0.75Ftk不符合整体浇筑或预制的A、B类预应力构件。";
            }

            // σcp at O-O, like σcp at I-I, is only reported; the verdict rests on σtp.
            SGMCPTD = 0.5 * SIGPC0DP + Math.Sqrt((0.25 * Math.Pow(SIGPC0DP, 2.0)) + SIGST * SIGST);
            sw2.WriteLine(" σcp=σcx/2+√{{(σcx/2)^2+τ^2}}={0,6:F2}MPa", SGMCPTD);
            sw.WriteLine(
                "$\\sigma_{{cp}}=\\frac{{\\sigma_{{cx}}}}{{2}}+\\sqrt{{(\\frac{{\\sigma_{{cx}}}}{{2}})^2+\\tau^2}}=\\frac{{{0,6:F2} }}{{2}}+\\sqrt{{(\\frac{{{1,6:F2} }}{{2}})^2+{2,6:F2}^2}}={3,6:F2}MPa$\\\\[9pt]",
                SIGPC0DP, SIGPC0DP, SIGST, SGMCPTD);
            StaticParameter.TXT = TXT;
            sw.WriteLine("\\end{document}");

            sw2.Close();
            sw.Close();
        }
        /// <summary>
        /// Top-fibre compression check for an uncracked section. TXT starts from
        /// StaticParameter.TXT and changes only on failure, so a pass hands back whatever text was
        /// stored before. KEY 6 or 7 only picks the section number in the heading; any other key
        /// prints no heading.
        /// </summary>
        public static void CSGMPC(int KEY, double A0, double RI0, double XM1, double XM2, double F, double CC, double XMPU, double Y1, out string TXT, out double SGMKCPT)
        {
            TXT = StaticParameter.TXT;
            double FCK, FI, SGMKC0P, SGMPC0T;

            StreamWriter sw = new StreamWriter(new FileStream("temp9.tex", FileMode.Append, FileAccess.Write), Encoding.GetEncoding("GB2312"));
            StreamWriter sw2 = new StreamWriter(new FileStream("text8.tex", FileMode.Append, FileAccess.Write));
            FCK = Rallaren0.GETFCK(CC);
            if (KEY == 6) { sw.WriteLine("(6)持久状况正常使用阶段跨中截面梁顶压应力计算\\\\[9pt]"); }
            else if (KEY == 7) { sw.WriteLine("(7)持久状况正常使用阶段跨中截面梁顶压应力计算\\\\[9pt]"); }
            sw.WriteLine("依据《规程》CJJ/T239第8.2.16条和8.2.26条进行应力验算\\\\[9pt]");
            sw.WriteLine("跨中截面作用标准值组合（汽车荷载计入冲击系数）计算弯矩值：\\\\[9pt]");
            // Mk = MG + 1.3 ML, the 0.3 being the vehicle impact factor as printed. MG = 500 and
            // ML = 300 give 890 kN·m.
            FI = XM1 + 1.3 * XM2;
            sw2.WriteLine(" Mk=M_G+(1+μ)M_L={0,7:F2}+(1+0.3)×{1,7:F2}={2,7:F2}kN·m", XM1, XM2, FI);
            sw.WriteLine("$M_k=M_G+(1+\\mu)M_L={0,7:F2}+(1+0.3)\\times{1,7:F2}={2,7:F2}kN\\bullet m$\\\\[9pt]", XM1, XM2,
                FI);

            sw2.WriteLine(" 跨中截面受压边缘混凝土应力：");
            sw.WriteLine("跨中截面受压边缘混凝土应力：\\\\[9pt]");
            // σkc uses |Mk|, so a negative moment still adds compression at the top. σpt = F/A0 −
            // |Mp|·y1/I0 is negative when the moment term exceeds the axial term.
            SGMKC0P = Math.Abs(FI) * 1000000.0 * Y1 / RI0;
            sw2.WriteLine(" σkc=Mk×y1/I0={0,9:F2}×10^6×{1,9:F1}/{2,9:F1}×10^9={3,8:F2}MPa", FI, Y1, RI0 / 1000000000.0,
                SGMKC0P);
            sw.WriteLine("$\\sigma_{{kc}}=\\frac{{M_ky_1}}{{I_0}}=\\frac{{{0,9:F2}\\times10^6\\times{1,9:F1} }}{{{2,9:F1}\\times10^9}}={3,8:F2}MPa$\\\\[9pt]",
                FI, Y1, RI0 / 1000000000.0, SGMKC0P);

            sw2.WriteLine(" 体外索有效预加力产生的跨中截面梁顶拉应力：");
            sw.WriteLine("体外索有效预加力产生的跨中截面梁顶拉应力：\\\\[9pt]");
            SGMPC0T = (F / A0) - Math.Abs(XMPU) * Y1 / RI0;
            sw2.WriteLine(" σpt=Np2/A0-Mp×y1/I0={0,12:F0}/{1,9:F0}-{2,9:F1}×10^6×{3,9:F1}/{4,9:F1}×10^9={5,5:F1}-{6,5:F1}={7,5:F1}MPa",
                F, A0, Math.Abs(XMPU / 1000000.0), Y1, RI0 / 1000000000.0, F / A0, Math.Abs(XMPU) * Y1 / RI0,
                SGMPC0T);
            sw.WriteLine(
                "$\\sigma_{{pt}}=\\frac{{N_{{p2}}}}{{A_0}}-\\frac{{M_py_1}}{{I_0}}=\\frac{{{0,12:F0} }}{{{1,9:F0} }}-\\frac{{{2,9:F1}\\times10^6\\times{3,9:F1} }}{{{4,9:F1}\\times10^9}}={5,8:F1}-{6,8:F1}={7,8:F1}MPa$\\\\[9pt]",
                F, A0, Math.Abs(XMPU / 1000000.0), Y1, RI0 / 1000000000.0, F / A0, Math.Abs(XMPU) * Y1 / RI0,
                SGMPC0T);
            sw.WriteLine("依据《规程》CJJ/T239第8.2.30条,\\ 受压区混凝土最大压应力应满足的条件。\\\\[9pt]");
            SGMKCPT = SGMKC0P + SGMPC0T;
            // The custom format "+0.00;-0.00;0.00" prints a sign for nonzero σpt, so the line
            // reads as a sum; zero prints unsigned. The resulting string goes into a {1,7:F2}
            // slot, where only the width applies because strings ignore format specifiers.
            sw2.WriteLine(" 未开裂构件：σcc=σkc+σpt={0,7:F2}{1,7:F2}={2,7:F2}MPa", SGMKC0P,
                SGMPC0T.ToString("+0.00;-0.00;0.00"), SGMKCPT);
            sw.WriteLine("未开裂构件：$\\sigma_{{cc}}=\\sigma_{{kc}}+\\sigma_{{pt}}={0,7:F2}{1,7:F2}={2,7:F2}MPa$\\\\[9pt]",
                SGMKC0P, SGMPC0T.ToString("+0.00;-0.00;0.00"), SGMKCPT);
            // Passes at σcc ≤ 0.5 f_ck, with f_ck from Rallaren0.GETFCK; f_ck = 32.4 gives a 16.2
            // MPa limit.
            if (SGMKCPT <= 0.5 * FCK)
            {
                sw.WriteLine("$\\sigma_{{kc}}+\\sigma_{{pt}}\\leq 0.5f_{{ck}}=0.5\\times{0,7:F1}={1,7:F2}MPa$，符合要求。\\\\[9pt]",
                    FCK, 0.5 * FCK);
                sw.WriteLine("受弯承载力、抗裂、梁顶混凝土压应力均符合要求。\\\\[9pt]");
                sw2.WriteLine(" σcc≤0.5Fck, 受弯承载力、抗裂、梁顶混凝土压应力均符合要求。");
            }
            else
            {
                sw.WriteLine("$\\sigma_{{kc}}+\\sigma_{{pt}}>0.5f_{{ck}}=0.5\\times{0,7:F1}={1,7:F2}MPa$，不符合要求。\\\\[9pt]",
                    FCK, 0.5 * FCK);
                sw.WriteLine("受弯承载力、抗裂符合要求；梁顶混凝土压应力不符合要求。\\\\[9pt]");
                sw2.WriteLine(" σcc＞0.5Fck, 受弯承载力、抗裂符合要求；梁顶混凝土压应力不符合要求。");
                TXT = $"σkc+σpt>0.5Fck={0.5 * FCK,7:F2}MPa，不符合要求。";
            }

            sw2.Close();
            sw.Close();
        }

        /// <summary>
        /// Compressive stress at the top of a cracked T-section under axial force F and moment Mk +
        /// Mp. It finds the neutral-axis depth x from a cubic, then computes σcc = F·x / S0, where
        /// S0 is the first moment of the transformed section about that axis. σcc is compared with
        /// 0.5 f_ck and returned in SGMCC; the verdict text stays in a local TXT.
        /// </summary>
        public static void CSGMCC(int IA, int IAB, int IB, int IH, int IBF, int IHF, double ALFES, double AS, double ASB, double XM1, double XM2, double F, double CC, double XMPU, double Y1, out double SGMCC)
        {
            double F5A, B, E, EN, A, C, D, FCK, FI;
            string TXT = "";
            FCK = Rallaren0.GETFCK(CC);
            StreamWriter sw = new StreamWriter(new FileStream("temp9.tex", FileMode.Append, FileAccess.Write), Encoding.GetEncoding("GB2312"));
            StreamWriter sw2 = new StreamWriter(new FileStream("text8.tex", FileMode.Append, FileAccess.Write));
            sw.WriteLine("(7)持久状况正常使用阶段跨中截面梁顶压应力计算\\\\[9pt]");
            sw2.WriteLine(" (7)持久状况正常使用阶段跨中截面梁顶压应力计算");
            sw.WriteLine("依据《规程》CJJ/T239第8.2.16条和8.2.26条进行应力验算\\\\[9pt]");
            sw.WriteLine("跨中截面作用标准值组合（汽车荷载计入冲击系数）计算弯矩值：\\\\[9pt]");
            sw2.WriteLine(" 跨中截面作用标准值组合（汽车荷载计入冲击系数）计算弯矩值：");
            FI = XM1 + 1.3 * XM2;
            sw.WriteLine("$M_k=M_G+(1+\\mu)M_L={0,7:F2}+(1+0.3)\\times{1,7:F2}={2,7:F2}kN\\bullet m$\\\\[9pt]", XM1, XM2,
                FI);
            sw2.WriteLine(" Mk=M_G+(1+μ)M_L={0,7:F2}+(1+0.3)×{1,7:F2}={2,7:F2}kN·m", XM1, XM2, FI);
            sw.WriteLine("荷载组合计算值对毛截面的偏心距：\\\\[9pt]");
            // e0 uses the signed tendon moment. Mk = 890, XMPU = −258.7×10⁶ and F = 1293550 give
            // (890 − 258.7)×10⁶ / 1293550 ≈ 488.0 mm; with y1 = 450, eN = e0 − y1 ≈ 38.0 mm.
            E = ((FI * 1000000.0) + XMPU) / F;
            sw.WriteLine("$e_0=(M_k+M_p)/N_k=({0,7:F2}+{1,7:F2})\\times10^6/{2,7:F2}\\times10^3={3,9:F1}mm$\\\\[9pt]", FI,
                XMPU / 1000000.0, F / 1000.0, E);
            sw2.WriteLine(" e0=(Mk+Mp)/Nk=({0,7:F2}+{1,7:F2})×10^6/{2,7:F2}×10^3={3,9:F1}mm", FI, XMPU / 1000000.0,
                F / 1000.0, E);
            EN = E - Y1;
            sw.WriteLine("轴向力作用点至截面受压边缘的距离：$e_N=e_0-y_1={0,8:F1}-{1,8:F1}={2,8:F1}mm$\\\\[9pt]", E, Y1,
                EN);
            sw2.WriteLine(" 轴向力作用点至截面受压边缘的距离：eN=e0-y1={0,8:F1}-{1,8:F1}={2,8:F1}mm", E, Y1, EN);
            sw.WriteLine("按下式计算开裂截面的中性轴位置$x$：\\\\[9pt]");
            sw.WriteLine("$Ax^3+Bx^2+Cx+D=0$\\\\[9pt]");
            sw.WriteLine("跨中截面受压边缘混凝土应力：\\\\[9pt]");
            // A = b and B = 3·b·eN. C and D collect the transformed-steel and flange-overhang
            // terms; D is negative whenever the steel areas, eN and the overhang are positive.
            A = IB;
            B = 3.0 * IB * EN;
            sw.WriteLine("式中：$A=b={0,4}mm$\\\\[9pt]", IB);
            sw.WriteLine("$B=3be_N=3\\times{0,4}\\times{1,8:F1}={2,12:F0}mm^2$\\\\[9pt]", IB, EN, B);
            C = 6.0 * ALFES * ((EN + IAB) * ASB + ((EN + IH - IA) * AS)) + 3.0 * (IBF - IB) * ((2.0 * EN) + IHF) * IHF;
            sw.WriteLine("$C=6\\alpha_{Es}[(e_N+a'_s)A'_s+(e_N+h_0)A_s]+3(b'_f-b)(2e_N+h'_f)h'_f$\\\\[9pt]");
            sw.WriteLine("$=6\\times{0,5:F3}\\times[({1,8:F1}+{2,3})\\times{3,8:F1}+({4,8:F1}+{5,4})\\times{6,8:F1}]$\\\\[9pt]",
                ALFES, EN, IAB, ASB, EN, IH - IA, AS);
            sw.WriteLine(
                "$+3\\times({0,4}-{1,4})\\times(2\\times{2,8:F1}+{3,3})\\times{4,4}={5,9:F1}\\times10^6mm^3$\\\\[9pt]",
                IBF, IB, EN, IHF, IHF, C / 1000000.0);
            D = -6.0 * ALFES * ((IAB * (EN + IAB) * ASB) + ((IH - IA) * (EN + IH - IA) * AS)) -
                (IBF - IB) * ((3.0 * EN) + (2.0 * IHF)) * IHF * IHF;
            sw.WriteLine("$D=-6\\alpha_{Es}[a'_s(e_N+a'_s)A'_s+h_0(e_N+h_0)A_s]-(b'_f-b)(3e_N+2h'_f)(h'_f)^2$\\\\[9pt]");
            sw.WriteLine(
                "$=-6\\times{0,5:F3}\\times[{1,3}\\times({2,8:F1}+{3,3})\\times{4,8:F1}+{5,4}\\times({6,8:F1}+{7,4})\\times{8,8:F1}]$\\\\[9pt]",
                ALFES, IAB, EN, IAB, ASB, IH - IA, EN, IH - IA, AS);
            sw.WriteLine(
                "$-\\times({0,4}-{1,4})\\times(3\\times{2,8:F1}+2\\times{3,3})\\times{4,4}^2={5,12:F1}\\times10^6mm^4$\\\\[9pt]",
                IBF, IB, EN, IHF, IHF, D / 1000000.0);
            sw2.WriteLine(" 计算开裂截面的中性轴位置x：");
            sw.Close();
            sw2.Close();
            // Sdbc0204.WYQ3 receives the four coefficients and returns TT1, which is used as the
            // neutral-axis depth x in mm. The writers are closed around the call as elsewhere.
            Sdbc0204.WYQ3(IA, 0, A, B, C, D, out double TT1);
            sw = new StreamWriter(File.Open("temp9.tex", FileMode.Append, FileAccess.Write), Encoding.GetEncoding("GB2312"));
            sw2 = new StreamWriter(File.Open("text8.tex", FileMode.Append, FileAccess.Write));
            sw.WriteLine("开裂换算截面对其中性轴的静矩：\\\\[9pt]");
            // S0 gets a value only when x > h'f. Otherwise S0 is 0, the division below yields
            // infinity or NaN, the ≤ 0.5 f_ck test is then false, and the non-compliance branch is
            // written.
            if (TT1 > IHF)
            {
                sw.WriteLine("$x\\geq h'_f={0,4}mm$\\\\[9pt]", IHF);
                sw2.WriteLine(" x≥h'f={0,4}mm", IHF);
                sw.WriteLine("$S_0=\\frac{b'_fx^2-(b'_f-b)(x-h'_f)^2}{2}+\\alpha_{Es}A'_s(x-a'_s)-\\alpha_{Es}A_s(h_0-x)$\\\\[9pt]");
                // S0 is the compressed concrete's first moment about the neutral axis (flange
                // width over x, less the overhang below h'f), plus compression steel at x − a',
                // minus tension steel at h0 − x.
                F5A = IBF * TT1 * TT1 / 2.0 - (IBF - IB) * Math.Pow(TT1 - IHF, 2.0) / 2.0 +
                      ALFES * ASB * (TT1 - IAB) - ALFES * AS * (IH - IA - TT1);
                sw.WriteLine("$=\\frac{{{0,5}\\times{1,8:F1}^2+({2,5}-{3,4})({4,8:F1}-{5,3})^2}}{{2}}$\\\\[9pt]",
                    IBF, TT1, IBF, IB, TT1, IHF);
                sw.WriteLine(
                    "$+{0,5:F3}\\times{1,8:F1}\\times({2,8:F1}-{3,3})-{4,5:F3}\\times{5,8:F1}\\times({6,4}-{7,8:F1})={8,12:F0}mm^3$\\\\[9pt]",
                    ALFES, ASB, TT1, IAB, ALFES, AS, IH - IA, TT1, F5A);
                sw2.WriteLine(" S0={{b'f×x^2-(b'f-b)(x-h'f)^2}}/2+αEs×A's(x-a's)-αEs×As(h0-x)={0,12:F0}mm^3", F5A);
            }
            else
            {
                sw2.WriteLine(" x＜h'f={0,4}mm，有待开发", IHF);
                F5A = 0.0;
            }

            sw.WriteLine("开裂截面受压边缘混凝土应力：\\\\[9pt]");
            SGMCC = F * TT1 / F5A;
            sw.WriteLine("$\\sigma_{{cc}}=\\frac{{N_{{p0}}x}}{{S_0}}=\\frac{{{0,9:F2}\\times10^3\\times{1,9:F1} }}{{{2,12:F0} }}={3,8:F2}MPa$\\\\[9pt]",
                F / 1000.0, TT1, F5A, SGMCC);
            sw2.WriteLine(" 开裂截面受压边缘混凝土应力：σcc=Np0×x/S0={0,8:F2}MPa", SGMCC);
            sw.WriteLine("依据《规程》CJJ/T239第8.2.30条,\\ 对于允许开裂构件混凝土最大压应力应满足的条件。\\\\[9pt]");
            if (SGMCC <= 0.5 * FCK)
            {
                sw.WriteLine(
                    "$\\sigma_{{kc}}+\\sigma_{{pt}}\\leq 0.5f_{{ck}}=0.5\\times{0,7:F1}={1,7:F2}MPa$，符合要求。\\\\[9pt]",
                    FCK, 0.5 * FCK);
                sw2.WriteLine(" σkc+σpt≤0.5f_{{ck}}=0.5×{0,7:F1}={1,7:F2}MPa，符合要求。", FCK, 0.5 * FCK);
                sw.WriteLine("受弯承载力、抗裂、梁顶混凝土压应力均符合要求。\\\\[9pt]");
                TXT = $"σkc+σpt＜0.5Fck={0.5 * FCK,7:F2}MPa，符合要求。";
            }
            else
            {
                sw.WriteLine(
                    "$\\sigma_{{kc}}+\\sigma_{{pt}}>0.5f_{{ck}}=0.5\\times{0,7:F1}={1,7:F2}MPa$，不符合要求。\\\\[9pt]",
                    FCK, 0.5 * FCK);
                sw2.WriteLine(" σkc+σpt＞0.5f_{{ck}}=0.5×{0,7:F1}={1,7:F2}MPa，不符合要求。", FCK, 0.5 * FCK);
                sw.WriteLine("受弯承载力、抗裂符合要求；梁顶混凝土压应力不符合要求。\\\\[9pt]");
                TXT = $"σkc+σpt>0.5Fck={0.5 * FCK,7:F2}MPa，不符合要求。";
            }

            sw2.Close();
            sw.Close();
        }

        /// <summary>
        /// Normal-section crack check at midspan: σpc at the soffit from the tendon, σst from the
        /// short-term moment Ms = MG + 0.7 ML, and σst − 0.9σpc. Returns Ms in kN·m, σpc, σst and
        /// the difference, and leaves the verdict to the caller. The tendon's top stress σpt is
        /// only printed.
        /// </summary>
        public static void PCBM401(int IA, int IAB, int IAP, int IB, int IBF, int IH, int IHF, int L1, double ALFES, double AP, double AS, double ASB, double CC, double FY, double GAM0, double SIGPU, double THE, double XM1, double XM2, out double XMS, double A0, double RI0, double F, double XMPU, double Y1, double Y2, out double SIGPC, out double SIGST, out double SIGSTS9)
        {
            double FTK, SIGST0L;
            string TXT = "";
            StreamWriter sw = new StreamWriter(new FileStream("temp9.tex", FileMode.Append, FileAccess.Write), Encoding.GetEncoding("GB2312"));
            StreamWriter sw2 = new StreamWriter(new FileStream("text8.tex", FileMode.Append, FileAccess.Write));
            sw2.WriteLine(" (5)持久状况正常使用阶段跨中正截面抗裂验算");
            sw.WriteLine("(5)持久状况正常使用阶段跨中正截面抗裂验算\\\\[9pt]");
            sw2.Close();

            FTK = Rallaren0.GETFTK(CC);
            sw2 = new StreamWriter(File.Open("text8.tex", FileMode.Append, FileAccess.Write));
            sw.WriteLine("根据《规程》CJJ/T\\ 239第8.2.16～8.2.18条验算\\\\[9pt]");
            sw.WriteLine("体外预加力产生的跨中截面梁底压应力：\\\\[9pt]");
            // The magnitude of the tendon moment adds compression at the soffit. F = 1293550 and
            // A0 = 474000 give about 2.73 MPa for the axial part alone.
            SIGPC = F / A0 + Math.Abs(XMPU) * Y2 / RI0;
            sw.WriteLine(
                "$\\sigma_{{pc}}=\\sigma_{{pc2}}=\\frac{{N_{{p2}}}}{{A_0}}+\\frac{{M_py_2}}{{I_0}}=\\frac{{{0,12:F0} }}{{{1,9:F0} }}+\\frac{{{2,9:F1}\\times10^6\\times{3,9:F1} }}{{{4,9:F1}\\times10^9}}={5,8:F1}+{6,8:F1}={7,8:F1}MPa$\\\\[9pt]",
                F, A0, Math.Abs(XMPU / 1000000.0), Y2, RI0 / 1000000000.0, F / A0, Math.Abs(XMPU) * Y2 / RI0,
                SIGPC);
            sw2.WriteLine(" σpc=σpc2=Np2/A0+Mp×y2/I0={0,12:F0}/{1,9:F0}+{2,9:F1}×10^6×{3,9:F1}/{4,9:F1}×10^9={5,8:F1}MPa",
                F, A0, Math.Abs(XMPU / 1000000.0), Y2, RI0 / 1000000000.0, SIGPC);
            sw.WriteLine("体外索预加力产生的跨中截面梁顶拉应力：\\\\[9pt]");
            SIGST0L = F / A0 - Math.Abs(XMPU) * Y1 / RI0;
            sw.WriteLine(
                "$\\sigma_{{pt}}=\\sigma_{{pt2}}=\\frac{{N_{{p2}}}}{{A_0}}-\\frac{{M_py_1}}{{I_0}}=\\frac{{{0,12:F0} }}{{{1,9:F0} }}-\\frac{{{2,9:F1}\\times10^6\\times{3,9:F1} }}{{{4,9:F1}\\times10^9}}={5,8:F1}-{6,8:F1}={7,8:F1}MPa$\\\\[9pt]",
                F, A0, Math.Abs(XMPU / 1000000.0), Y1, RI0 / 1000000000.0, F / A0, Math.Abs(XMPU) * Y1 / RI0,
                SIGST0L);

            sw.WriteLine("跨中截面荷载短期效应组合计算弯矩值：\\\\[9pt]");
            // Ms = MG + 0.7 ML: 500 and 300 give 710 kN·m, converted to N·mm by the 10⁶ factor
            // below.
            XMS = XM1 + 0.7 * XM2;
            sw.WriteLine("$M_s=M_G+0.7M_L={0,7:F2}+0.7\\times{1,7:F2}={2,7:F2}kN\\bullet m$\\\\[9pt]", XM1, XM2, XMS);
            sw2.WriteLine(" Ms=M_G+0.7M_L={0,7:F2}+0.7×{1,7:F2}={2,7:F2}kN·m", XM1, XM2, XMS);
            sw.WriteLine("荷载短期效应组合下跨中截面梁底拉应力：\\\\[9pt]");
            SIGST = XMS * 1000000.0 * Y2 / RI0;
            sw.WriteLine("$\\sigma_{{st}}=\\frac{{M_sy_2}}{{I_0}}=\\frac{{{0,9:F1}\\times10^6\\times{1,8:F1} }}{{{2,9:F1}\\times10^9}}={3,8:F1}MPa$\\\\[9pt]",
                XMS, Y2, RI0 / 1000000000.0, SIGST);
            sw2.WriteLine(" 荷载短期效应组合下跨中梁底拉应力：σst=Ms×y2/I0={0,8:F1}MPa", SIGST);
            sw.WriteLine("按全预应力混凝土整体预制构件考虑：\\\\[9pt]");
            sw2.WriteLine(" 按全预应力混凝土整体预制构件考虑：");
            // σst = 10.0 and σpc = 12.0 give 10.0 − 10.8 = −0.8 ≤ 0, which the caller treats as
            // full prestress.
            SIGSTS9 = SIGST - 0.9 * SIGPC;
            sw.WriteLine("$\\sigma_{{st}}-0.9\\sigma_{{pc}}={0,9:F1}-0.9\\times{1,8:F1}={2,9:F2}MPa$\\\\[9pt]", SIGST, SIGPC,
                SIGSTS9);
            sw2.WriteLine(" σst-0.9σpc={0,9:F1}-0.9×{1,8:F1}={2,9:F2}MPa", SIGST, SIGPC, SIGSTS9);
            sw2.Close();
            sw.Close();
        }

        /// <summary>
        /// Ultimate flexure at midspan, with ordinary steel at FY and the tendon at σpu, compared
        /// with γ0·Md. If that passes, a second check treats the tendon effect as load (Md2 = Md +
        /// Mpu) with ordinary steel only. KFAIL is 1 when either comparison fails, else 0. XMU is
        /// Mu in N·mm and stays 0 when no branch sets it. StaticParameter.TXT is set at the end.
        /// </summary>
        public static void PCBMMU(int IA, int IAB, int IAP, int IB, int IBF, int IH, int IHF, out int KFAIL, double AP, double AS, double ASB, double FC, double FY, double GAM0, double SIGPU, double XM1, double XM2, double XMPU, out double XMU)
        {
            int TRAN47;
            double A, A2, B, C, MD, F65, F9M;
            string TXT = "";
            XMU = 0.0;
            StreamWriter sw = new StreamWriter(new FileStream("temp9.tex", FileMode.Append, FileAccess.Write), Encoding.GetEncoding("GB2312"));
            StreamWriter sw2 = new StreamWriter(new FileStream("text8.tex", FileMode.Append, FileAccess.Write));
            sw2.WriteLine(" (4)梁跨中截面正截面受弯承载力验算(据CJJ/T239-2016第8.2.5条)");
            sw.WriteLine("(4)梁跨中截面正截面受弯承载力验算(据CJJ/T239-2016第8.2.5条)\\\\[9pt]");
            sw.WriteLine("1)所有受拉钢筋合力点至混凝土受拉边缘距离：\\\\[9pt]");
            // IAP enters negated because a_p lies below the soffit, so the combined depth a can be
            // negative and h0 = h − a exceeds h. Example: FY = 330, As = 2000, a_s = 50, σpu =
            // 1400, Ap = 1000, a_p = 100 give a = (33 − 140)×10⁶ / 2.06×10⁶ ≈ −51.9 mm.
            A = (FY * AS * IA + SIGPU * AP * -IAP) / (FY * AS + SIGPU * AP);
            sw.WriteLine(
                "$a=\\frac{{f_{{sd}}A_sa_s+\\sigma_{{pu}}A_{{pe}}a_{{pe}}}}{{f_{{sd}}A_s+\\sigma_{{pu}}A_{{pe}}}}=\\frac{{{0,4:F0}\\times{1,7:F1}\\times{2,3}+{3,7:F1}\\times{4,7:F1}\\times({5,3})}}{{{6,4:F0}\\times{7,7:F1}+{8,7:F1}\\times{9,7:F1} }}={10,7:F1}mm$\\\\[9pt]",
                FY, AS, IA, SIGPU, AP, -IAP, FY, AS, SIGPU, AP, A);
            A2 = IH - A;
            TRAN47 = IH - IA;
            sw.WriteLine("截面有效高度：$h_0=h-a={0,4}-{1,5:F1}={2,7:F1}mm$\\\\[9pt]", IH, A, A2);
            sw.WriteLine("$f_{{sd}}A_s+\\sigma_{{pu}}A_{{pe}}={0,4:F0}\\times{1,7:F1}+{2,7:F0}\\times{3,7:F1}={4,12:F0}N$\\\\[9pt]",
                FY, AS, SIGPU, AP, FY * AS + SIGPU * AP);
            // B is the flange's compressive capacity plus the compression steel. If the total
            // tension fits within it, the section is treated as rectangular of width b'f;
            // otherwise as a T-section.
            B = FC * IBF * IHF + FY * ASB;
            sw.WriteLine(
                "$f_{{cd}}b'_fh'_f+f'_{{sd}}A'_s={0,4:F1}\\times{1,5}\\times{2,4}+{3,7:F1}\\times{4,7:F1}={5,12:F0}N$\\\\[9pt]",
                FC, IBF, IHF, FY, ASB, B);
            sw.WriteLine("截面受压区高度：\\\\[9pt]");
            if (FY * AS + SIGPU * AP <= B)
            {
                sw.WriteLine(
                    "$f_{sd}A_s+\\sigma_{pu}A_{pe}\\leq f_{cd}b'_fh'_f+f'_{sd}A'_s$,\\ 按矩形梁计算\\\\[9pt]");
                sw.WriteLine("$x=\\frac{f_{sd}A_s+\\sigma_{pu}A_{pe}-f'_{sd}A'_s}{f_{cd}b'_f}$\\\\[9pt]");
                // x from horizontal equilibrium over width b'f; compression steel reduces it.
                C = (FY * AS + SIGPU * AP - FY * ASB) / (FC * IBF);
                sw.WriteLine(
                    "$=\\frac{{{0,4:F0}\\times{1,9:F1}+{2,8:F1}\\times{3,9:F1}-{4,4:F0}\\times{5,9:F1} }}{{{6,5:F1}\\times{7,5}}}={8,9:F1}mm$\\\\[9pt]",
                    FY, AS, SIGPU, AP, FY, ASB, FC, IBF, C);
                sw.WriteLine("跨中正截面受弯承载力：\\\\[9pt]");
                // For x < 2a', moments are taken about the compression steel, with lever arms h −
                // a_s − a' for the ordinary steel and h + a_p − a' for the tendon. For x up to
                // 0.4h0 the concrete block is used; beyond that, x is capped at 0.4h0.
                if (C < IAB + IAB)
                {
                    sw.WriteLine("$M_u=f_{sd}A_s(h-a_s-a'_s)+\\sigma_{pu}A_{pe}(h+a_p-a'_s)$\\\\[9pt]");
                    XMU = FY * AS * (TRAN47 - IAB) + SIGPU * AP * (IH + IAP - IAB);
                    sw.WriteLine(
                        "$={0,5:F1}\\times{1,7:F1}\\times({2,7:F1}-{3,3})+{4,5:F0}\\times{5,7:F1}\\times({6,4}+{7,3}-{8,3})$\\\\[9pt]",
                        FY, AS, TRAN47, IAB, SIGPU, AP, IH, IAP, IAB);
                }
                else if (C >= 2 * IAB && C <= 0.4 * A2)
                {
                    sw.WriteLine("$M_u=f_{cd}b'_fx(h_0-x/2)+f'_{sd}A'_s(h_0-a'_s)$\\\\[9pt]");
                    XMU = FC * IBF * C * (A2 - C / 2.0) + FY * ASB * (A2 - IAB);
                    sw.WriteLine(
                        "$={0,4:F1}\\times{1,5}\\times{2,7:F1}\\times({3,7:F1}-{4,7:F1}/2)+{5,4:F0}\\times{6,7:F1}\\times({7,7:F1}-{8,3})$\\\\[9pt]",
                        FC, IBF, C, A2, C, FY, ASB, A2, IAB);
                }
                else if (C > 0.4 * A2)
                {
                    sw.WriteLine("$M_u=0.4f_{cd}b'_fh_0(h_0-0.2h_0)+f'_{sd}A'_s(h_0-a'_s)$\\\\[9pt]");
                    // 0.4h0(h0 − 0.2h0) is x(h0 − x/2) with x = 0.4h0.
                    XMU = 0.4 * FC * IBF * A2 * (A2 - 0.2 * A2) + FY * ASB * (A2 - IAB);
                    sw.WriteLine(
                        "$=0.4\\times{0,4:F1}\\times{1,5}\\times{2,7:F1}\\times({3,7:F1}-0.2\\times{4,7:F1})+{5,4:F0}\\times{6,7:F1}\\times({7,7:F1}-{8,3})$\\\\[9pt]",
                        FC, IBF, A2, A2, A2, FY, ASB, A2, IAB);
                }

                sw.WriteLine("$={0,8:F1}\\times10^6N\\bullet m$\\\\[9pt]", XMU / 1000000.0);
            }
            else
            {
                sw.WriteLine(
                    "$f_{sd}A_s+\\sigma_{pu}A_{pe}\\leq f_{cd}b'_fh'_f+f'_{sd}A'_s$,\\ 按T形梁计算\\\\[9pt]");
                C = (FY * AS + SIGPU * AP - FY * ASB - FC * (IBF - IB) * IHF) / (FC * IB);
                sw.WriteLine("$x=\\frac{f_{sd}A_s+\\sigma_{pu}A_{pe}-f'_{sd}A'_s-f_{cd}(b'_f-b)h'_f}{f_{cd}b}$\\\\[9pt]");
                sw.WriteLine(
                    "$=\\frac{{{0,4:F0}\\times{1,7:F1}+{2,7:F0}\\times{3,7:F1}-{4,7:F1}\\times{5,7:F1}-{6,4:F1}\\times({7,5}-{8,4})\\times{9,4}}}{{{10,4:F1}\\times{11,4}}}={12,7:F1}mm$\\\\[9pt]",
                    FY, AS, SIGPU, AP, FY, ASB, FC, IBF, IB, IHF, FC, IB, C);
                sw.WriteLine("跨中正截面受弯承载力：\\\\[9pt]");
                // In the T-section case, x < 2a' only prints a warning. XMU stays 0, so the γ0·Md
                // comparison below fails and KFAIL becomes 1.
                if (C < IAB + IAB)
                {
                    sw2.WriteLine(" 不符合假定h'f》2a'//!");
                    sw.WriteLine("不符合假定h'_f>2a'//!\\\\[9pt]");
                }
                else if (C >= 2 * IAB && C <= 0.4 * A2)
                {
                    sw.WriteLine("$x\\leq \\xi_bh_0=0.4\\times{0,7:F1}={1,7:F1}mm$,\\ 满足要求！\\\\[9pt]", A2, 0.4 * A2);
                    sw.WriteLine(
                        "$M_u=f_{cd}[bx(h_0-x/2)+(b'_f-b)h'_f(h_0-h'_f/2)]+f'_{sd}A'_s(h_0-a'_s)$\\\\[9pt]");
                    XMU = FC * (IB * C * (A2 - C / 2.0) + (IBF - IB) * IHF * (A2 - IHF / 2.0)) +
                          FY * ASB * (A2 - IAB);
                    sw.WriteLine(
                        "$={0,4:F1}\\times[{1,4}\\times{2,7:F1}\\times({3,7:F1}-{4,7:F1}/2)+({5,5}-{6,4})\\times{7,3}\\times({8,7:F1}-{9,3}/2)]$\\\\[9pt]",
                        FC, IB, C, A2, C, IBF, IB, IHF, A2, IHF);
                    sw.WriteLine("$+{0,4:F0}\\times{1,7:F1}\\times({2,7:F1}-{3,3})={4,8:F1}\\times10^6N\\bullet m$\\\\[9pt]",
                        FY, ASB, A2, IAB, XMU / 1000000.0);
                }
                else if (C > 0.4 * A2)
                {
                    sw.WriteLine("$x>0.4h_0={0,7:F1}mm$取$x=0.4h_0$\\\\[9pt]", 0.4 * A2);
                    sw.WriteLine(
                        "$M_u=f_{cd}[bx(h_0-x/2)+(b'_f-b)h'_f(h_0-h'_f/2)]+f'_{sd}A'_s(h_0-a'_s)$\\\\[9pt]");
                    C = 0.4 * A2;
                    XMU = FC * (IB * C * (A2 - C / 2.0) + (IBF - IB) * IHF * (A2 - IHF / 2.0)) +
                          FY * ASB * (A2 - IAB);
                    sw.WriteLine(
                        "$={0,4:F1}\\times[{1,4}\\times{2,7:F1}\\times({3,7:F1}-{4,7:F1}/2)+({5,5}-{6,4})\\times{7,3}\\times({8,7:F1}-{9,3}/2)]$\\\\[9pt]",
                        FC, IB, C, A2, C, IBF, IB, IHF, A2, IHF);
                    sw.WriteLine("$+{0,4:F0}\\times{1,7:F1}\\times({2,7:F1}-{3,3})={4,8:F1}\\times10^6N\\bullet m$\\\\[9pt]",
                        FY, ASB, A2, IAB, XMU / 1000000.0);
                }
            }

            sw.WriteLine("跨中截面弯矩组合设计值：\\\\[9pt]");
            sw.WriteLine("$M_d=1.2M_G+1.4(1+\\mu)M_L$\\\\[9pt]");
            // Md in kN·m; MG = 500 and ML = 300 give 600 + 546 = 1146, so with γ0 = 1.0 Mu must
            // reach 1146×10⁶ N·mm.
            MD = 1.2 * XM1 + 1.4 * 1.3 * XM2;
            sw.WriteLine("$=1.2\\times{0,7:F2}+1.4\\times1.3\\times{1,7:F2}={2,7:F2}kN\\bullet m$\\\\[9pt]", XM1, XM2,
                MD);
            sw2.WriteLine(" 跨中截面弯矩组合设计值：Md=1.2M_G+1.4(1+μ)M_L={0,7:F2}kN·m", MD);
            KFAIL = 0;
            if (XMU < 1000000.0 * GAM0 * MD)
            {
                sw.WriteLine("加固后梁$M_u={0,9:F1}<$设计弯矩$\\gamma_0M_d$\\\\[9pt]", XMU / 1000000.0);
                sw2.WriteLine("加固后梁极限弯矩小于设计弯矩γ0×Md");
                TXT = $"加固后Mu={XMU / 1000000.0,9:F1}kN-m<γ0×Md";
                KFAIL = 1;
            }
            else
            {
                sw.WriteLine("加固后梁能承担弯矩$M_u={0,9:F1}kN\\bullet m>$作用弯矩$\\gamma_0M_d$！\\\\[9pt]",
                    XMU / 1000000.0);
                sw2.WriteLine(" 加固后梁极限弯矩Mu={0,9:F1}kN·m>γ0×Md，满足要求！'')", XMU / 1000000.0);
                TXT = $"加固后Mu={XMU / 1000000.0,9:F1}kN·m≥γ0×Md！";
                sw.WriteLine("如果将体外索对构件计算截面产生的内力作为永久作用的一部分，参与到永久作用\\\\[5pt]");
                sw.WriteLine("效应组合设计值中，而不作为构件承载力设计值的一部分。\\\\[5pt]");
                sw.WriteLine("根据《规程》CJJ/T239-2016第8.2.6条，跨中截面弯矩组合设计值：\\\\[7pt]");
                sw.WriteLine("$M_{d2}=1.2M_G+1.4(1+\\mu)M_L+M_{pu}$\\\\[9pt]");
                // Md2 adds XMPU in kN·m with its sign, so a negative tendon moment lowers the
                // demand: 1146 − 258.7 = 887.3 kN·m.
                F65 = 1.2 * XM1 + 1.4 * 1.3 * XM2 + XMPU / 1000000.0;
                sw.WriteLine(
                    "$=1.2\\times{0,7:F2}+1.4\\times1.3\\times{1,7:F2}+{2,9:F2}={3,7:F2}kN\\bullet m$\\\\[9pt]",
                    XM1, XM2, XMPU / 1000000.0, F65);
                sw.WriteLine("截面受压区高度：\\\\[7pt]");
                // The tendon is left out of this force balance. Mu2 is computed only when x ≤ h'f
                // and x ≤ 0.4(h − a_s); in the other cases only a message is written and KFAIL
                // keeps its 0.
                C = FY * (AS - ASB) / (FC * IBF);
                sw.WriteLine("$x=\\frac{{f_{{sd}}(A_s-A'_s)}}{{f_{{cd}}b'_f}}=\\frac{{{0,5:F0}\\times({1,9:F1}-{2,9:F1})}}{{{3,4:F1}\\times{4,5}}}={5,8:F1}mm^2$\\\\[9pt]",
                    FY, AS, ASB, FC, IBF, C);
                if (C <= IHF)
                {
                    if (C <= 0.4 * TRAN47)
                    {
                        sw.WriteLine("$x\\leq \\xi_bh_0=0.4\\times{0,5}={1,7:F1}mm$\\\\[9pt]", TRAN47,
                            0.4 * TRAN47);
                        if (C < 2 * IAB)
                        {
                            sw.WriteLine("$x<2a'_s$\\\\[9pt]");
                            sw.WriteLine("$M_{u2}=f_{sd}A_s(h-a_s-a'_s)+\\sigma_{pu}A_{pe}(h+a_p-a'_s)$\\\\[9pt]");
                            F9M = FY * AS * (TRAN47 - IAB) + SIGPU * AP * (IH + IAP - IAB);
                            sw.WriteLine(
                                "$={0,5:F1}\\times{1,7:F1}\\times({2,7:F1}-{3,3})+{4,5:F0}\\times{5,7:F1}\\times[{6,4}+{7,4}-{8,3}]={9,8:F1}\\times10^6N\\bullet mm$\\\\[9pt]",
                                FY, AS, TRAN47, IAB, SIGPU, AP, IH, IAP, IAB, F9M / 1000000.0);
                            sw2.WriteLine(" Mu2=Fsd×As×(h-as-a's)+σpu×Ape×(h+ap-a's)={0,8:F1}kN·m", F9M / 1000000.0);
                        }
                        else
                        {
                            sw.WriteLine("$x\\geq 2a'_s=2\\times{0,4}={1,4}mm$,\\ 满足要求！\\\\[9pt]", IAB, 2 * IAB);
                            sw.WriteLine("跨中正截面受弯承载力：\\\\[9pt]");
                            sw.WriteLine("$M_{u2}=f_{cd}b'_fx(h_0-x/2)+f'_{sd}A'_s(h_0-a'_s)$\\\\[9pt]");
                            F9M = FC * IBF * C * (TRAN47 - C / 2.0) + FY * ASB * (TRAN47 - IAB);
                            sw.WriteLine(
                                "$={0,4:F1}\\times{1,5}\\times{2,7:F1}\\times({3,5}-{4,7:F1}/2)+{5,4:F0}\\times{6,7:F1}\\times({7,5}-{8,3})$\\\\[9pt]",
                                FC, IBF, C, TRAN47, C, FY, ASB, TRAN47, IAB);
                            sw.WriteLine("$={0,8:F1}\\times10^6N\\bullet mm$\\\\[9pt]", F9M / 1000000.0);
                            sw2.WriteLine(" Mu2=Fcd×b'f×x×(h0-x/2)+F'sd×A's×(h0-a's)={0,8:F1}kN·m", F9M / 1000000.0);
                        }

                        if (F9M < 1000000.0 * GAM0 * F65)
                        {
                            sw.WriteLine("加固后梁$M_{{u2}}={0,9:F1}<\\gamma_0M_{{d2}}$\\\\[9pt]",
                                F9M / 1000000.0);
                            sw2.WriteLine("加固后梁极限弯矩小于弯矩γ0×Md2");
                            TXT = $"加固后Mu2={F9M / 1000000.0,9:F1}kN-m<γ0×Md2";
                            KFAIL = 1;
                        }
                        else
                        {
                            sw.WriteLine("加固后梁$M_{{u2}}={0,9:F1}\\geq \\gamma_0M_{{d2}}$\\\\[9pt]",
                                F9M / 1000000.0);
                            sw2.WriteLine(" 加固后梁极限弯矩不小于弯矩γ0×Md2");
                            TXT = $"加固后Mu2={F9M / 1000000.0,9:F1}kN-m≥γ0×Md2";
                        }
                    }
                    else
                    {
                        sw.WriteLine("$x>\\xi_bh_0=0.4\\times{0,7:F1}={1,7:F1}mm$,\\ 不满足要求！\\\\[9pt]", A2,
                            0.4 * A2);
                    }
                }
                else
                {
                    sw.WriteLine("截面受压区高度$>h'_f$,\\ 应按T形重新计算。\\\\[7pt]");
                }
            }

            // Publishes the last TXT set: the first-check text, or the Mu2 text when that check
            // ran.
            StaticParameter.TXT = TXT;
            sw2.Close();
            sw.Close();
        }



        /// <summary>
        /// Looks up the tendon design strength f_pd for exactly the codes GTCOMPCJ produces: wire
        /// 1470/1570/1860, strand 1577/1720/1866/1960 and thread bar 785/930/1080. It writes item 3
        /// of the coefficient list to both files. Any other code, including 0, leaves FPD at 0 and
        /// writes an error line showing the code.
        /// </summary>
        public static void SUBGETFPD(int ISS, out double FPD)
        {
            FPD = 0.0;
            StreamWriter sw = new StreamWriter(new FileStream("temp9.tex", FileMode.Append, FileAccess.Write), Encoding.GetEncoding("GB2312"));
            StreamWriter sw2 = new StreamWriter(new FileStream("text8.tex", FileMode.Append, FileAccess.Write));
            if (ISS == 1470)
            {
                FPD = 1000.0;
                sw.WriteLine("\\hspace{{2em}}3、消除应力钢丝1470MPa,\\ 设计值$f_{{pd}}={0,5:F0}MPa$\\\\", FPD);
                sw2.WriteLine(" 消除应力钢丝1470MPa, 设计值Fpd={0,5:F0}MPa", FPD);
            }
            else if (ISS == 1570)
            {
                FPD = 1070.0;
                sw.WriteLine("\\hspace{{2em}}3、消除应力钢丝1570MPa,\\ 设计值$f_{{pd}}={0,5:F0}MPa$\\\\", FPD);
                sw2.WriteLine(" 消除应力钢丝1570MPa, 设计值Fpd={0,5:F0}MPa", FPD);
            }
            else if (ISS == 1860)
            {
                FPD = 1260.0;
                sw.WriteLine("\\hspace{{2em}}3、消除应力钢丝1860MPa,\\ 设计值$f_{{pd}}={0,5:F0}MPa$\\\\", FPD);
                sw2.WriteLine(" 消除应力钢丝1860MPa, 设计值Fpd={0,5:F0}MPa", FPD);
            }
            else if (ISS == 1577)
            {
                FPD = 1070.0;
                sw.WriteLine("\\hspace{{2em}}3、钢绞线1570MPa,\\ 设计值$f_{{pd}}={0,5:F0}MPa$\\\\", FPD);
                sw2.WriteLine(" 钢绞线1570MPa, 设计值Fpd={0,5:F0}MPa", FPD);
            }
            else if (ISS == 1720)
            {
                FPD = 1170.0;
                sw.WriteLine("\\hspace{{2em}}3、钢绞线1720MPa,\\ 设计值$f_{{pd}}={0,5:F0}MPa$\\\\", FPD);
                sw2.WriteLine(" 钢绞线1720MPa, 设计值Fpd={0,5:F0}MPa", FPD);
            }
            else if (ISS == 1866)
            {
                FPD = 1260.0;
                sw.WriteLine("\\hspace{{2em}}3、钢绞线1860MPa,\\ 设计值$f_{{pd}}={0,5:F0}MPa$\\\\", FPD);
                sw2.WriteLine(" 钢绞线1860MPa, 设计值Fpd={0,5:F0}MPa", FPD);
            }
            else if (ISS == 1960)
            {
                FPD = 1330.0;
                sw.WriteLine("\\hspace{{2em}}3、钢绞线1960MPa,\\ 设计值$f_{{pd}}={0,5:F0}MPa$\\\\", FPD);
                sw2.WriteLine(" 钢绞线1960MPa, 设计值Fpd={0,5:F0}MPa", FPD);
            }
            else if (ISS == 785)
            {
                FPD = 650.0;
                sw.WriteLine("\\hspace{{2em}}3、精轧螺纹钢筋785MPa,\\ 设计值$f_{{pd}}={0,5:F0}MPa$\\\\", FPD);
                sw2.WriteLine(" 精轧螺纹钢筋785MPa, 设计值Fpd={0,5:F0}MPa", FPD);
            }
            else if (ISS == 930)
            {
                FPD = 770.0;
                sw.WriteLine("\\hspace{{2em}}3、精轧螺纹钢筋930MPa,\\ 设计值$f_{{pd}}={0,5:F0}MPa$\\\\", FPD);
                sw2.WriteLine(" 精轧螺纹钢筋930MPa, 设计值Fpd={0,5:F0}MPa", FPD);
            }
            else if (ISS == 1080)
            {
                FPD = 900.0;
                sw.WriteLine("\\hspace{{2em}}3、精轧螺纹钢筋1080MPa,\\ 设计值$f_{{pd}}={0,5:F0}MPa$\\\\", FPD);
                sw2.WriteLine(" 精轧螺纹钢筋1080MPa, 设计值Fpd={0,5:F0}MPa", FPD);
            }
            else
            {
                sw.WriteLine("\\hspace{{2em}}3、预应力钢筋标准值输入错误！ISS=${0,5}MPa$\\\\", ISS);
                sw2.WriteLine(" 预应力钢筋标准值输入错误！ISS={0,5}MPa", ISS);
            }

            sw2.Close();
            sw.Close();
        }
        /// <summary>
        /// Picks a strand bundle for a required area ARS in mm². Each band's provided area ASRT
        /// equals its upper bound, and ARS falls in the first band whose bound reaches it: ARS =
        /// 600 lies in 570–764, giving 4 strands of 17.8 mm and 764 mm². Zero or negative ARS takes
        /// the first band. Above 4560, KFAIL = 1 and NBAR, DIM and ASRT stay 0.
        /// </summary>
        public static void RFINDNPSD(double ARS, out int NBAR, out double DIM, out double ASRT, out int KFAIL)
        {
            KFAIL = 0;
            NBAR = 0;
            DIM = 0.0;
            ASRT = 0.0;
            StreamWriter sw2 = new StreamWriter(new FileStream("text8.tex", FileMode.Append, FileAccess.Write));
            StreamWriter sw = new StreamWriter(new FileStream("temp9.tex", FileMode.Append, FileAccess.Write), Encoding.GetEncoding("GB2312"));
            sw2.WriteLine(" ARS={0,9:F1}mm^2", ARS);
            // Each lower bound repeats the previous upper bound, so any ARS matches at most one
            // branch and a value exactly on a bound takes the smaller bundle.
            if (ARS <= 75.4)
            {
                NBAR = 2;
                DIM = 8.6;
                ASRT = 75.4;
                sw.WriteLine("选用2根1×3钢绞线，直径8.6mm\\\\[9pt]");
            }
            else if (ARS > 75.4 && ARS <= 109.6)
            {
                NBAR = 2;
                DIM = 9.5;
                ASRT = 109.6;
                sw.WriteLine("选用2根1×7钢绞线，直径9.5mm\\\\[9pt]");
            }
            else if (ARS > 109.6 && ARS <= 117.8)
            {
                NBAR = 2;
                DIM = 10.8;
                ASRT = 117.8;
                sw.WriteLine("选用2根1×3钢绞线，直径10.8mm\\\\[9pt]");
            }
            else if (ARS > 117.8 && ARS <= 169.6)
            {
                NBAR = 2;
                DIM = 12.9;
                ASRT = 169.6;
                sw.WriteLine("选用2根1×3钢绞线，直径12.9mm\\\\[9pt]");
            }
            else if (ARS > 169.6 && ARS <= 197.4)
            {
                NBAR = 2;
                DIM = 12.7;
                ASRT = 197.4;
                sw.WriteLine("选用2根1×7钢绞线，直径12.7mm\\\\[9pt]");
            }
            else if (ARS > 197.4 && ARS <= 280.0)
            {
                NBAR = 2;
                DIM = 15.2;
                ASRT = 280.0;
                sw.WriteLine("选用2根1×7钢绞线，直径15.2mm\\\\[9pt]");
            }
            else if (ARS > 280 && ARS <= 382.0)
            {
                NBAR = 2;
                DIM = 17.8;
                ASRT = 382.0;
                sw.WriteLine("选用2根1×7钢绞线，直径17.8mm\\\\[9pt]");
            }
            else if (ARS > 382 && ARS <= 570.0)
            {
                NBAR = 2;
                DIM = 21.6;
                ASRT = 570.0;
                sw.WriteLine("选用2根1×7钢绞线，直径21.6mm\\\\[9pt]");
            }
            else if (ARS > 570 && ARS <= 764.0)
            {
                NBAR = 4;
                DIM = 17.8;
                ASRT = 764.0;
                sw.WriteLine("选用4根1×7钢绞线，直径17.8mm\\\\[9pt]");
            }
            else if (ARS > 764 && ARS <= 1140.0)
            {
                NBAR = 4;
                DIM = 21.6;
                ASRT = 1140.0;
                sw.WriteLine("选用4根1×7钢绞线，直径21.6mm\\\\[9pt]");
            }
            else if (ARS > 1140 && ARS <= 1146.0)
            {
                NBAR = 6;
                DIM = 17.8;
                ASRT = 1146.0;
                sw.WriteLine("选用6根1×7钢绞线，直径17.8mm\\\\[9pt]");
            }
            else if (ARS > 1146 && ARS <= 1528.0)
            {
                NBAR = 8;
                DIM = 17.8;
                ASRT = 1528.0;
                sw.WriteLine("选用8根1×7钢绞线，直径17.8mm\\\\[9pt]");
            }
            else if (ARS > 1528 && ARS <= 1710.0)
            {
                NBAR = 6;
                DIM = 21.6;
                ASRT = 1710.0;
                sw.WriteLine("选用6根1×7钢绞线，直径21.6mm\\\\[9pt]");
            }
            else if (ARS > 1710 && ARS <= 1910.0)
            {
                NBAR = 10;
                DIM = 17.8;
                ASRT = 1910.0;
                sw.WriteLine("选用10根1×7钢绞线，直径17.8mm\\\\[9pt]");
            }
            else if (ARS > 1910 && ARS <= 2280.0)
            {
                NBAR = 8;
                DIM = 21.6;
                ASRT = 2280.0;
                sw.WriteLine("选用8根1×7钢绞线，直径21.6mm\\\\[9pt]");
            }
            else if (ARS > 2280 && ARS <= 2850.0)
            {
                NBAR = 10;
                DIM = 21.6;
                ASRT = 2850.0;
                sw.WriteLine("选用10根1×7钢绞线，直径21.6mm\\\\[9pt]");
            }
            else if (ARS > 2850 && ARS <= 3420.0)
            {
                NBAR = 12;
                DIM = 21.6;
                ASRT = 3420.0;
                sw.WriteLine("选用12根1×7钢绞线，直径21.6mm\\\\[9pt]");
            }
            else if (ARS > 3420 && ARS <= 3990.0)
            {
                NBAR = 14;
                DIM = 21.6;
                ASRT = 3990.0;
                sw.WriteLine("选用14根1×7钢绞线，直径21.6mm\\\\[9pt]");
            }
            else if (ARS > 3990 && ARS <= 4560.0)
            {
                NBAR = 16;
                DIM = 21.6;
                ASRT = 4560.0;
                sw.WriteLine("选用16根1×7钢绞线，直径21.6mm\\\\[9pt]");
            }
            else
            {
                KFAIL = 1; sw2.WriteLine(" WRONG for FINDNSD, 需要的钢绞线 > 16根直径21.6mm");
                sw.WriteLine("WRONG for FINDNSD, 需要的钢绞线$>16$根直径$21.6mm$\\\\[9pt]");
            }

            sw.Close();
            sw2.Close();


        }
        /// <summary>
        /// Codes 980, 1080 and 1230 (thread bar, as GTCOMHPCJ returns them) use 785, 930 and 1080
        /// as the base strength. Strand codes 1866 and 1577 use 1860 and 1570, and any other code is
        /// itself taken as the strength. Writes to temp9.tex only. Example: SSP=0.75 with code 1866
        /// gives 1395.0 MPa.
        /// </summary>
        public static double CSIGCON(int ISS, double SSP)
        {
            double SIGMAC = 0.0;
            StreamWriter sw = new StreamWriter(new FileStream("temp9.tex", FileMode.Append, FileAccess.Write), Encoding.GetEncoding("GB2312"));
            if (ISS == 980)
            {
                SIGMAC = SSP * 785.0;
                sw.WriteLine(
                    "\\hspace{{3.5em}}预应力水平{0,4:F2},张拉控制应力$\\sigma_{{con}}={1,4:F2}\\times785={2,7:F1}N/mm^2$\\\\", SSP,
                    SSP, SIGMAC);
            }
            else if (ISS == 1080)
            {
                SIGMAC = SSP * 930.0;
                sw.WriteLine(
                    "\\hspace{{3.5em}}预应力水平{0,4:F2},张拉控制应力$\\sigma_{{con}}={1,4:F2}\\times930={2,7:F1}N/mm^2$\\\\", SSP,
                    SSP, SIGMAC);
            }
            else if (ISS == 1230)
            {
                SIGMAC = SSP * 1080.0;
                sw.WriteLine(
                    "\\hspace{{3.5em}}预应力水平{0,4:F2},张拉控制应力$\\sigma_{{con}}={1,4:F2}\\times1080={2,7:F1}N/mm^2$\\\\",
                    SSP, SSP, SIGMAC);
            }
            else if (ISS == 1866 || ISS == 1577)
            {
                int FPK = ISS == 1866 ? 1860 : 1570;
                SIGMAC = SSP * FPK;
                sw.WriteLine(
                    "\\hspace{{3.5em}}预应力水平{0,4:F2},张拉控制应力$\\sigma_{{con}}={1,4:F2}\\times{2,5}={3,7:F1}N/mm^2$\\\\",
                    SSP, SSP, FPK, SIGMAC);
            }
            else
            {
                // GTCOMPCJ's thread-bar codes 785 and 930 also land here and multiply SSP
                // directly. Code 0 gives σcon = 0, which zeroes the friction loss, the slopes and
                // σl5.
                SIGMAC = SSP * ISS;
                sw.WriteLine(
                    "\\hspace{{3.5em}}预应力水平{0,4:F2},张拉控制应力$\\sigma_{{con}}={1,4:F2}\\times{2,5}={3,7:F1}N/mm^2$\\\\",
                    SSP, SSP, ISS, SIGMAC);
            }

            sw.Close();
            return SIGMAC;
        }
        /// <summary>
        /// f_py counterpart of SUBGETFPD for the GTCOMHPCJ code set, whose thread-bar codes are
        /// 980/1080/1230. An unknown code leaves FPY at 0 and writes nothing to either file.
        /// </summary>
        public static void SUBGETFPY(int ISS, out double FPY)
        {
            StreamWriter sw2 = new StreamWriter(new FileStream("text8.tex", FileMode.Append, FileAccess.Write));

            StreamWriter sw = new StreamWriter(new FileStream("temp9.tex", FileMode.Append, FileAccess.Write), Encoding.GetEncoding("GB2312"));
            FPY = 0.0;
            if (ISS == 1470)
            {
                FPY = 1040.0;
                sw.WriteLine("\\hspace{{2em}}3、消除应力钢丝1470MPa,\\ 设计值$f_{{py}}={0,5:F0}MPa$\\\\", FPY);
                sw2.WriteLine(" 消除应力钢丝1470MPa, 设计值Fpy={0,5:F0}MPa", FPY);
            }
            else if (ISS == 1570)
            {
                FPY = 1110.0;
                sw.WriteLine("\\hspace{{2em}}3、消除应力钢丝1570MPa,\\ 设计值$f_{{py}}={0,5:F0}MPa$\\\\", FPY);
                sw2.WriteLine(" 消除应力钢丝1570MPa, 设计值Fpy={0,5:F0}MPa", FPY);
            }
            else if (ISS == 1860)
            {
                FPY = 1320.0;
                sw.WriteLine("\\hspace{{2em}}3、消除应力钢丝1860MPa,\\ 设计值$f_{{py}}={0,5:F0}MPa$\\\\", FPY);
                sw2.WriteLine(" 消除应力钢丝1860MPa, 设计值Fpy={0,5:F0}MPa", FPY);
            }
            else if (ISS == 1577)
            {
                FPY = 1110.0;
                sw.WriteLine("\\hspace{{2em}}3、钢绞线1570MPa,\\ 设计值$f_{{py}}={0,5:F0}MPa$\\\\", FPY);
                sw2.WriteLine(" 钢绞线1570MPa, 设计值Fpy={0,5:F0}MPa", FPY);
            }
            else if (ISS == 1720)
            {
                FPY = 1220.0;
                sw.WriteLine("\\hspace{{2em}}3、钢绞线1720MPa,\\ 设计值$f_{{py}}={0,5:F0}MPa$\\\\", FPY);
                sw2.WriteLine(" 钢绞线1720MPa, 设计值Fpy={0,5:F0}MPa", FPY);
            }
            else if (ISS == 1866)
            {
                FPY = 1320.0;
                sw.WriteLine("\\hspace{{2em}}3、钢绞线1860MPa,\\ 设计值$f_{{py}}={0,5:F0}MPa$\\\\", FPY);
                sw2.WriteLine(" 钢绞线1860MPa, 设计值Fpy={0,5:F0}MPa", FPY);
            }
            else if (ISS == 1960)
            {
                FPY = 1390.0;
                sw.WriteLine("\\hspace{{2em}}3、钢绞线1960MPa,\\ 设计值$f_{{py}}={0,5:F0}MPa$\\\\", FPY);
                sw2.WriteLine(" 钢绞线1960MPa, 设计值Fpy={0,5:F0}MPa", FPY);
            }
            else if (ISS == 980)
            {
                FPY = 650.0;
                sw.WriteLine("\\hspace{{2em}}3、预应力螺纹钢筋980MPa,\\ 设计值$f_{{py}}={0,5:F0}MPa$\\\\", FPY);
                sw2.WriteLine(" 预应力螺纹钢筋980MPa, 设计值Fpy={0,5:F0}MPa", FPY);
            }
            else if (ISS == 1080)
            {
                FPY = 770.0;
                sw.WriteLine("\\hspace{{2em}}3、预应力螺纹钢筋1080MPa,\\ 设计值$f_{{py}}={0,5:F0}MPa$\\\\", FPY);
                sw2.WriteLine(" 预应力螺纹钢筋980MPa, 设计值Fpy={0,5:F0}MPa", FPY);
            }
            else if (ISS == 1230)
            {
                FPY = 900.0;
                sw.WriteLine("\\hspace{{2em}}3、预应力螺纹钢筋1230MPa,\\ 设计值$f_{{py}}={0,5:F0}MPa$\\\\", FPY);
                sw2.WriteLine(" 预应力螺纹钢筋1230MPa, 设计值Fpy={0,5:F0}MPa", FPY);
            }
            sw.Close();
            sw2.Close();
        }

    }
}

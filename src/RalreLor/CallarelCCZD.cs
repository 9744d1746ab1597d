/*
 * Checks an existing reinforced circular column under eccentric compression and, when it falls
 * short, designs a concrete ring jacket with its own longitudinal bars, writing every step as
 * LaTeX to temp9.tex and as plain text to text8.tex. SCSCCZD drives the work: it sets material
 * values, adjusts the original steel area, takes an eccentricity limit from Cpjfh and calls
 * SCPDELTA for the solid section's second-order factor. If a jacket is needed it splits the axial
 * force between core and ring, rechecks the core under its share, calls RCPDELTA for the ring and
 * finds α by bisection on GETRN1. Because SCPDELTA, RCPDELTA and GETRN1 open the report files
 * themselves, the caller closes its writers before these and the Cpjfh calls and reopens them for
 * append afterwards, so lines stay in calculation order. The last summary message is left in
 * StaticParameter.TXT.
 */
using System;
using System.IO;
using RalreLor;
using System.Media;


namespace RalreLor
{
    /// <summary>
    /// Static routines only. The class has no fields, so the only state shared between calls is the
    /// two report files on disk and StaticParameter.TXT.
    /// </summary>
    class CallarelCCZD
    {
        /// <summary>
        /// Units follow the report text: lengths in mm, ZL in kN, XM1 and XM2 in kN·m, AS in mm²,
        /// PJLMIN in percent, and IC0 and ICS as the number after C in the concrete grade. ISS and
        /// JSS are only compared with 400 to choose a steel strength. XM2 can be overwritten by the
        /// seismic factor, and AS by the radius adjustment. Nothing is returned; results exist only
        /// in the two files and StaticParameter.TXT.
        /// </summary>
        public static void SCSCCZD(string NMGJ, int IA1, int IA2, int ID1, int ID2, int IC0, int ISS, int ICS,
            int JSS, int KDZ, int LH0, double AS, double PJLMIN, double XM2, double XM1, double ZL)
        {
            // PH and IZJ are not read here. Both are passed unchanged to Rallaren0.FDASD1T, which
            // fills K1 (reported as the bar diameter) and K3 (reported as the provided area).
            double[] PH = { 113.1, 153.9, 201.1, 254.5, 314.2, 380.1, 490.9, 615.3, 804.3, 1017.9, 1256.1 };
            int[] IZJ = { 12, 14, 16, 18, 20, 22, 25, 28, 32, 36, 40, 50 };
            Int32 II;
            double FC2, FY2, XM2U, XM0, BO, BK, BP, BQ, BS, BT, BU, BV, BW, BX, CX, CC, CD, CE, CF, CG, CH, C, CI, CJ,
                  CL, ZLOR1, JSJS;
            double FC1, PID, PI, PA, CMC, COMT, CE0, DXD, GC, FYK, FCK, EH1, EETA, PIA, PID11, CCCC, DDDDD, EEEE, CM, CMEETA;
            double HL0, ZCCC, XM2R, FF1, REF2, REF21, XMC0, ZGJ, GG, EIBT1, EIB1, EH1R, EH2R, PIC, PI1, SB2, DBXS2, EIDRS,
                   ALFA1, ALFA2, SS1, SS2, SC1, JLMIN, XMIN2, REF1, REF11, ZN1m;
            double ZY1, YI, DLOXIX, RXM2, XM20;
            string ZTXT = "";
            // Initialised so that C#'s definite-assignment rule accepts the read after the
            // bisection, which sits inside nested ifs.
            REF11 = 0.0;
            // This constructor overwrites any earlier text8.tex, so the plain-text log starts
            // fresh each run; every later open of text8.tex appends. temp9.tex is only ever opened
            // for append in this method.
            StreamWriter WDOC2 = new StreamWriter("text8.tex");
            FC1 = IC0;
            // The value from Rallaren0.GETFCD is what the report prints as f_c1 and what every
            // later formula uses for the original concrete.
            CE0 = Rallaren0.GETFCD(FC1);

            ALFA1 = 1.00;
            // α1 stays 1.0 up to C50 and falls by 0.06 per 30 grade steps above it, e.g. C80 gives
            // 1 − 0.06×30/30 = 0.94. The division is floating point because 0.06 makes the product
            // a double.
            if (IC0 > 50) ALFA1 = 1.00 - 0.06 * (IC0 - 50) / 30;
            // Steel strength by band: below 400 gives 300 N/mm², exactly 400 gives 360, anything
            // above gives 435. So 335 maps to 300 and 500 maps to 435.
            if (ISS < 400)
            {
                WDOC2.WriteLine(" C1={0,5:F1}MPa, Fy1= 300 N/mm^2", FC1);
                FYK = 300;
            }
            else if (ISS == 400)
            {
                WDOC2.WriteLine(" C1={0,5:F1}MPa, Fy1= 360 N/mm^2", FC1);
                FYK = 360;
            }
            else
            {
                WDOC2.WriteLine(" C1={0,5:F1}MPa, Fy1= 435 N/mm^2", FC1);
                FYK = 435;
            }
            // The jacket materials follow the same rules as the original: FCK from GETFCD, α2 from
            // the grade above C50, and FY2 from the same 400 band.
            FC2 = ICS;
            FCK = Rallaren0.GETFCD(FC2);
            ALFA2 = 1.00;
            if (ICS > 50) ALFA2 = 1.00 - 0.06 * (ICS - 50) / 30;
            if (JSS < 400)
            {
                WDOC2.WriteLine(" C2={0,5:F1}MPa, Fy2= 300 N/mm^2", FC2);
                FY2 = 300;
            }
            else if (JSS == 400)
            {
                WDOC2.WriteLine(" C2={0,5:F1}MPa, Fy2= 360 N/mm^2", FC2);
                FY2 = 360;
            }
            else
            {
                WDOC2.WriteLine(" C2={0,5:F1}MPa, Fy2= 435 N/mm^2", FC2);
                FY2 = 435;
            }
            PI = 3.1416;
            // PID is the original diameter as a double, used for the area A1 and the radius of
            // gyration.
            PID = ID1;
            string str = "偏心受压圆柱增大截面设计";
            // Called before temp9.tex is opened below, with the project name NMGJ, today's date
            // and the Chinese title.
            Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 120, NMGJ, str);
            FileStream fs19 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            // temp9.tex is written in the GB2312 code page for its Chinese text; text8.tex uses
            // StreamWriter's default UTF-8.
            StreamWriter WDOC1 = new StreamWriter(fs19, System.Text.Encoding.GetEncoding("GB2312"));
            WDOC1.WriteLine("四、输入信息\\\\");
            WDOC1.WriteLine("1、原构件信息\\\\");
            WDOC1.WriteLine("\\begin{tabbing}");
            WDOC1.WriteLine("\\hspace{{4em}}\\=\\ 截面直径：\\ $D_1={0,4}mm$,\\ 纵筋中心至截面近边距离$a_1={1,3}mm$\\\\", ID1, IA1);
            WDOC1.WriteLine("\\>柱计算长度：\\ $l_c={0,6}mm$,\\ 混凝土强度等级：\\ C{1,2}\\\\", LH0, IC0);
            // The HPB or HRB label depends only on ISS > 300 and has no effect on FYK.
            if (ISS > 300)
                WDOC1.WriteLine("\\>纵筋强度等级：  \\ HRB{0,3},\\ 纵筋截面积$A_s={1,9:F1}mm^2$\\\\", ISS, AS);
            else
                WDOC1.WriteLine("\\>纵筋强度等级：  \\ HPB{0,3},\\ 纵筋截面积$A_s={1,9:F1}mm^2$\\\\", ISS, AS);
            WDOC1.WriteLine("\\end{tabbing}");
            WDOC1.WriteLine("2、加固信息\\\\");
            WDOC1.WriteLine("\\begin{tabbing}");
            WDOC1.WriteLine("\\hspace{{4em}}\\=\\ 增大截面后柱直径$D_2={0,6}mm$,\\ 纵筋中心至截面近边距离$a={1,3}mm$\\\\", ID2, IA2);
            WDOC1.WriteLine("\\>混凝土强度等级：\\ C{0,2},\\ 纵筋强度等级：  \\ HRB{1,3},\\ 目标最小配筋率$\\rho={2,7:F2}\\% $\\\\[9pt]", ICS, JSS, PJLMIN);
            WDOC1.WriteLine("\\end{tabbing}");
            WDOC1.WriteLine("3、荷载和地震设防信息\\\\");
            WDOC1.WriteLine("\\begin{tabbing}");
            // Only the label depends on KDZ here. Zero prints non-seismic, any positive value
            // prints seismic, and a negative value prints neither. The moment reduction below
            // happens only for KDZ == 1.
            if (KDZ == 0)
            {
                WDOC1.WriteLine("\\hspace{4em}\\=\\ 非抗震设计\\\\");
                WDOC2.WriteLine(" 非抗震设计");
            }
            else if (KDZ > 0)
            {
                WDOC1.WriteLine("\\hspace{4em}\\=\\ 抗震设计\\\\");
                WDOC2.WriteLine(" 抗震设计");
            }
            WDOC1.WriteLine("\\>轴向压力$N={0,9:F2}kN$,\\ 柱端弯矩$M_2={1,9:F2}kN\\bullet m,\\ M_1={2,9:F2}kN\\bullet m$\\\\", ZL, XM2, XM1);
            WDOC2.WriteLine(" 轴向压力N={0,9:F2}kN, 柱端弯矩M2={1,9:F2},M1={2,9:F2}kN·m", ZL, XM2, XM1);
            WDOC1.WriteLine("\\end{tabbing}");
            WDOC1.WriteLine("五、计算系数\\\\");
            WDOC1.WriteLine("\\hspace{{2em}}1、原混凝土抗压强度设计值$f_{{c1}}={0,4:F1}N/mm^2$\\\\", CE0);
            WDOC1.WriteLine("\\hspace{{2em}}2、原纵筋抗拉强度设计值$f_{{y1}}={0,4:F0}N/mm^2$\\\\", FYK);
            WDOC1.WriteLine("\\hspace{{2em}}3、加固用混凝土抗压强度设计值$f_{{c2}}={0,4:F1}N/mm^2$\\\\", FCK);
            WDOC1.WriteLine("\\hspace{{2em}}4、加固用纵筋抗拉强度设计值$f_{{y2}}={0,4:F0}N/mm^2$\\\\", FY2);

            WDOC1.WriteLine("六、计算\\\\");
            WDOC2.WriteLine(" 1、计算原柱承载力");
            WDOC1.WriteLine("1、计算原柱承载力\\\\");
            // ZLOR1 is N in newtons (kN × 1000), used later to turn an eccentricity in mm into
            // N·mm.
            ZLOR1 = 1000 * ZL;
            HL0 = LH0;
            // A1 = πD1²/4, e.g. D1 = 500 gives 196350 mm².
            PA = 0.25 * PI * PID * PID;
            // Only KDZ == 1 scales the moment. XM2 is overwritten, so every later check uses the
            // reduced moment, and XM2R keeps the entered value. The 0.75 or 0.8 factor is chosen
            // by the existing column's axial ratio n = N/(fc1·A1) against 0.15.
            if (KDZ == 1)
            {
                XM2R = XM2;
                ZN1m = 1000 * ZL / (CE0 * PA);
                if (ZN1m < 0.15)
                {
                    XM2 = 0.75 * XM2R;
                    WDOC2.WriteLine(" 抗震计算相当于将作用弯矩乘以γRE=0.75(n<0.15), M=0.75Me={0,9:F2}kN·m用于计算", XM2);
                    WDOC1.WriteLine("抗震计算相当于将作用弯矩乘以$\\gamma_{{RE}}=0.75(n<0.15),\\ M=0.75M_e={0,9:F2}kN\\bullet m$用于计算\\\\[9pt]", XM2);
                }
                else
                {
                    XM2 = 0.8 * XM2R;
                    WDOC2.WriteLine(" 抗震计算相当于将作用弯矩乘以γRE=0.8(n≥0.15), M=0.8Me={0,9:F2}kN·m用于计算", XM2);
                    WDOC1.WriteLine("抗震计算相当于将作用弯矩乘以$\\gamma_{{RE}}=0.8(n\\geq 0.15),\\ M=0.8M_e={0,9:F2}kN\\bullet m$用于计算\\\\[9pt]", XM2);
                }
            }

            // FF1 = r_s/r computed with integer halving: ID1/2 drops the half millimetre of an odd
            // diameter before the float cast. For D1 = 500 and a1 = 40, (250 − 40)/250 = 0.84.
            FF1 = (float)(ID1 / 2 - IA1) / (float)(ID1 / 2);
            WDOC1.WriteLine("折减系数$C=0.86/(r_s/r)=0.86/({0,6}/{1,6})=0.86/{2,12:F3}$\\\\[9pt]", ID1 / 2 - IA1, ID1 / 2, FF1);
            WDOC2.WriteLine(" 折减系数C=0.86/(rs/r)=0.86/({0,6}/{1,6})=0.86/{2,5:F3}", ID1 / 2 - IA1, ID1 / 2, FF1);

            REF1 = AS;
            // AS becomes As0·FF1/0.86. With FF1 = 0.84, an entered 2000 mm² becomes about 1953.5
            // mm². This adjusted area is what Cpjfh receives and what the core is checked with
            // later.
            AS = REF1 * FF1 / 0.86;
            WDOC1.WriteLine("折减前纵筋面积$A_s=A_{{s0}}\\times C/0.86={0,12:F1}\\times{1,7:F3}/0.86={2,12:F1}mm^2$\\\\[9pt]", REF1, FF1, AS);
            WDOC2.WriteLine(" 折减前纵筋面积As=As0×C/0.86={0,12:F1}×{1,7:F3}/0.86={2,12:F1}mm^2", REF1, FF1, AS);
            // Closing flushes the buffered lines so the helper's output lands after them. The same
            // close, call and reopen pattern surrounds every later helper call.
            WDOC1.Close();
            WDOC2.Close();
            // XMC0 comes back from RCCPJFH and is used below as the eccentricity limit e_max in mm
            // under the whole axial force.
            Cpjfh.RCCPJFH(IA1, ID1, KDZ, CE0, FYK, ZL, AS, out XMC0);
            fs19 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            WDOC1 = new StreamWriter(fs19, System.Text.Encoding.GetEncoding("GB2312"));
            FileStream fs29 = new FileStream("text8.tex", FileMode.Append, FileAccess.Write);
            WDOC2 = new StreamWriter(fs29);

            // CX is h0 = D1 − a1, used in the ηns numerator.
            CX = ID1 - IA1;
            // e2 = M2/N in mm (kN·m × 1000 / kN), e.g. 200 kN·m and 1000 kN give 200 mm. When KDZ
            // == 1, XM2 is already the reduced moment here.
            EH1 = 1000 * XM2 / ZL;

            //GBJ50010-2010 6.2.5
            WDOC1.WriteLine("$e_2=M_2/N={0,9:F2}\\times10^3/{1,9:F2}={2,9:F1}mm$\\\\[9pt]", XM2, ZL, EH1);
            // ea = max(D1/30, 20): D1 = 500 gives 16.7, which is raised to 20, while D1 = 900
            // gives 30.
            GC = (float)ID1 / 30.0;
            if (GC < 20)
            {
                GC = 20;
            }
            WDOC1.WriteLine("$e_a=max\\{{\\frac{{h}}{{30}},\\ 20\\}}=max\\{{\\frac{{{0,4}}}{{30}},\\ 20\\}}={1,7:F1}mm$\\\\[9pt]", ID1, GC);
            // i = D1/4 serves as the radius of gyration of the solid circle, so l_c/i = 4l_c/D1;
            // 5000 mm with D1 = 500 gives 40.
            YI = 0.25 * PID;
            DLOXIX = HL0 / YI;
            WDOC1.WriteLine("圆截面惯性矩$i=D_1/4={0,7:F1}mm,\\ l_c/i={1,9:F2}$\\\\[9pt]", YI, DLOXIX);
            WDOC2.WriteLine(" 圆截面惯性矩i=D1/4={0,7:F1}mm, lc/i={1,9:F2}", YI, DLOXIX);

            // SCPDELTA opens both files for write. A writer still open here would hold the file
            // and make that open fail.
            WDOC1.Close();
            WDOC2.Close();
            //GBJ50010-2010 式6.2.4-1~2
            SCPDELTA(IA1, PA, 0.0, ID1, DLOXIX, CE0, HL0, YI, ZL, XM1, XM2, out EETA, out CM, out CMEETA);
            fs19 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            WDOC1 = new StreamWriter(fs19, System.Text.Encoding.GetEncoding("GB2312"));
            fs29 = new FileStream("text8.tex", FileMode.Append, FileAccess.Write);
            WDOC2 = new StreamWriter(fs29);
            double ZZZ1, P0;
            //GBJ50010-2010 式6.2.4-3
            if (EETA > 1.001)
            {
                ZY1 = (float)LH0 / (float)ID1;
                // ζc = 0.5·fc1·A1/N, capped at 1.0. For example, 0.5×14.3×196350/1 000 000 ≈ 1.40,
                // so 1.0 is used.
                double G1 = 0.5 * CE0 * PA / (1000 * ZL);
                WDOC1.WriteLine("$\\zeta_c=\\frac{{0.5f_{{c1}}A_c}}{{N}}=\\frac{{0.5\\times{0,6:F3}\\times{1,12:F0} }}{{{2,12:F0} }}={3,10:F3}$", CE0, PA, 1000 * ZL, G1);
                if (G1 > 1.0)
                {
                    WDOC1.WriteLine("$>1.0$,\\ 取$\\zeta_c=1.0$\\\\[9pt]");
                    G1 = 1.00;
                    WDOC2.WriteLine(" ζc=0.5×Fc×Ac/N={0,8:F3}; 取ζc=1.0", 0.5 * CE0 * PA / (1000 * ZL));
                }
                else
                {
                    WDOC1.WriteLine("\\\\[9pt]");
                    WDOC2.WriteLine(" ζc=0.5×Fc×Ac/N={0,8:F3}", G1);
                }
                WDOC1.WriteLine("$\\eta_{ns}=1+\\frac{1}{1300(e_2+e_a)/h_0}(\\frac{l_c}{h})^2\\zeta_c$\\\\[9pt]");
                double G2 = (float)CX;
                EETA = 1 + ZY1 * ZY1 * G1 * G2 / (1300 * (EH1 + GC));
                WDOC1.WriteLine("\\indent$=1+\\frac{{1}}{{1300\\times({0,9:F1}+{1,6:F1})/{2,4}}}(\\frac{{{3,7}}}{{{4,4}}})^2\\times{5,5:F3}={6,5:F3}$\\\\[9pt]", EH1, GC, ID1 - IA1, LH0, ID1, G1, EETA);
                WDOC2.WriteLine(" h0/[1300×(e2+ea)]={0,5:F0}/[1300×({1,9:F2}+{2,6:F2})]={3,7:F5}", G2, EH1, GC, G2 / (1300 * (EH1 + GC)));
            }
            // e2max = (e_max − ea)/ηns. With e_max = 300 mm, ea = 20 and η = 1.10, this gives
            // 254.5 mm.
            XM2U = (XMC0 - GC) / EETA;
            WDOC1.WriteLine("原柱端能承担的最大偏心距$e_{{2max}}=(e_{{max}}-e_a)/\\eta_{{ns}}=({0,9:F1}-{1,5:F1})/{2,5:F3}={3,9:F1}mm$\\\\[9pt]", XMC0, GC, EETA, XM2U);

            // M2max in N·mm = N in newtons × e2max, compared with 10⁶·M2 so both sides are in
            // N·mm. Equal counts as enough: 1000 kN × 254.5 mm gives 254.5 kN·m, which covers M2 =
            // 200 and ends with the no-strengthening message.
            double XM21 = ZLOR1 * XM2U;
            WDOC1.WriteLine("原柱端能承担的最大弯矩$M_{{2max}}=Ne_{{2max}}={0,12:F1}\\times{1,9:F1}={2,9:F2}kN\\bullet m$\\\\[9pt]", ZLOR1, XM2U, XM21 / 1000000);
            if (XM21 >= 1000000 * XM2)
            {
                WDOC1.WriteLine("$M_{2max}\\geq M$,\\ 原柱承担力足够，不需要加固！\\\\[9pt]");
                WDOC2.WriteLine(" M2max≥M, 原柱承担力足够，不需要加固！");
                ZTXT = string.Format("M2max≥M, 原柱承担力足够，不需要加固！");
            }
            else if (XM21 < 1000000 * XM2)
            {
                WDOC1.WriteLine("$M_{2max}< M$,\\ 原柱承担力不足，需要加固！\\\\[9pt]");
                WDOC2.WriteLine(" M2max＜M, 原柱承担力不足，需要加固！");
                ZTXT = string.Format("M2max＜M, 原柱承担力不足，需要加固！");
                WDOC2.WriteLine(" 2、加固计算：");
                WDOC1.WriteLine("2、加固计算：\\\\[9pt]");
                // A2 = π(D2² − D1²)/4 in mm²; D1 = 500 and D2 = 700 give 188496 mm².
                PIA = 3.1416 * (ID2 * ID2 - ID1 * ID1) / 4;
                WDOC1.WriteLine("柱截面新增加的混凝土面积$A_2=\\pi (D_2^2-D_1^2)/4=\\pi ({0,4}^2-{1,4}^2)/4={2,9:F0}mm^2$\\\\[9pt]", ID2, ID1, PIA);

                // N1 shares N in proportion to each part's compressive resistance, with the new
                // concrete weighted by 0.9. Example with α = 1, fc1 = 14.3, A1 = 196350, fc2 =
                // 19.1, A2 = 188496 and N = 1000 kN: 2 807 805/(2 807 805 + 3 240 246) × 1000 ≈
                // 464.3 kN, so N2 = P0 ≈ 535.7 kN. Both values stay in kN.
                ZZZ1 = ALFA1 * CE0 * PA * ZL / (ALFA1 * CE0 * PA + 0.9 * ALFA2 * FCK * PIA);
                P0 = ZL - ZZZ1;
                WDOC1.WriteLine("原圆柱、新增的圆环柱分担的轴向力：\\\\[9pt]");
                WDOC1.WriteLine("$N_1=\\frac{{\\alpha_{{11}}f_{{c1}}A_1N}}{{\\alpha_{{11}}f_{{c1}}A_1+0.9\\alpha_{{12}}f_{{c2}}A_2}}=\\frac{{{0,4:F2}\\times{1,4:F1}\\times{2,9:F0}\\times{3,9:F2} }}{{{4,4:F2}\\times{5,4:F1}\\times{6,9:F0}+0.9\\times{7,4:F2}\\times{8,4:F1}\\times{9,9:F0} }}={10,9:F2}kN$\\\\[9pt]", ALFA1, CE0, PA, ZL, ALFA1, CE0, PA, ALFA2, FCK, PIA, ZZZ1);
                WDOC1.WriteLine("$N_2=N-N_1={0,9:F2}-{1,9:F2}={2,9:F2}kN$\\\\[9pt]", ZL, ZZZ1, P0);
                WDOC1.WriteLine("原圆柱在$N_1$作用下能承担的弯矩$M_1$\\\\[9pt]");
                // n for the core under N1 is only printed here; SCPDELTA computes its own.
                double ZN1 = 1000 * ZZZ1 / (CE0 * PA);
                WDOC1.WriteLine("$n=N_1/(f_cA)={0,9:F0}/({1,4:F1}\\times{2,9:F0})={3,5:F3}$\\\\[9pt]", 1000 * ZZZ1, CE0, PA, ZN1);
                WDOC1.Close();
                WDOC2.Close();
                // RCCPJDD receives N1 in newtons and returns RXM2, which is then treated as the
                // core's moment capacity in N·mm under that force.
                Cpjfh.RCCPJDD(IA1, ID1, PA, AS, CE0, FYK, 1000 * ZZZ1, out RXM2);
                fs19 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
                WDOC1 = new StreamWriter(fs19, System.Text.Encoding.GetEncoding("GB2312"));
                fs29 = new FileStream("text8.tex", FileMode.Append, FileAccess.Write);
                WDOC2 = new StreamWriter(fs29);
                // e_max for the core = RXM2/N1. Dividing N·mm by N (not kN) keeps the result in
                // mm.
                XMC0 = RXM2 / (1000 * ZZZ1);
                WDOC1.WriteLine("偏安全取$e_1=e_2$则\\\\[9pt]");
                WDOC1.WriteLine("$e_{{max}}(=\\eta e_2+e_a)=M_{{max}}/N_1={0,12:F1}\\times10^6/{1,12:F0}={2,9:F1}mm$\\\\[9pt]", RXM2 / 1000000, 1000 * ZZZ1, XMC0);
                WDOC2.WriteLine(" Emax(=η×e0+ea)=Mmax/N1={0,12:F1}×10^6/{1,12:F0}={2,9:F1}mm", RXM2 / 1000000, 1000 * ZZZ1, XMC0);
                CX = ID1 - IA1;
                // e2 is recomputed with N1 instead of N, so the same M2 gives a larger
                // eccentricity: 200 kN·m over 464.3 kN is about 430.8 mm.
                EH1 = 1000 * XM2 / ZZZ1;
                WDOC1.WriteLine("$e_2=M_2/N_1={0,9:F2}\\times10^3/{1,9:F2}={2,9:F1}mm$\\\\[9pt]", XM2, ZZZ1, EH1);
                GC = (float)ID1 / 30.0;
                if (GC < 20) GC = 20;
                WDOC1.WriteLine("$e_a=max\\{{\\frac{{h}}{{30}},\\ 20\\}}=max\\{{\\frac{{{0,4}}}{{30}},\\ 20\\}}={1,7:F1}mm$\\\\[9pt]", ID1, GC);
                YI = 0.25 * PID;
                DLOXIX = HL0 / YI;
                WDOC1.WriteLine("圆截面惯性矩$i=D/4={0,7:F1}mm,\\ l_c/i={1,9:F2}$\\\\[9pt]", YI, DLOXIX);
                WDOC2.WriteLine(" 圆截面惯性矩i=D/4={0,7:F1}mm, lc/i={1,9:F2}", YI, DLOXIX);
                WDOC1.Close();
                WDOC2.Close();

                // Second SCPDELTA pass for the core carrying N1 alone. A1, D1 and l_c are
                // unchanged, but n falls and ζc rises with the smaller force.
                SCPDELTA(IA1, PA, 0.0, ID1, DLOXIX, CE0, HL0, YI, ZZZ1, XM1, XM2, out EETA, out CM, out CMEETA);
                fs19 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
                WDOC1 = new StreamWriter(fs19, System.Text.Encoding.GetEncoding("GB2312"));
                fs29 = new FileStream("text8.tex", FileMode.Append, FileAccess.Write);
                WDOC2 = new StreamWriter(fs29);
                // Here the working is rewritten only when η ≥ 1.01, so an η between 1 and 1.01 is
                // kept as SCPDELTA returned it, with no working printed in this block.
                if (!(EETA < 1.01))
                {
                    ZY1 = HL0 / (float)ID1;
                    double G1 = 0.5 * CE0 * PA / (1000 * ZZZ1);
                    WDOC1.WriteLine("$\\zeta_c=\\frac{{0.5f_{{c1}}A_c}}{{N}}=\\frac{{0.5\\times{0,6:F3}\\times{1,12:F0} }}{{{2,12:F0} }}={3,10:F3}$", CE0, PA, 1000 * ZZZ1, G1);
                    if (G1 > 1.0)
                    {
                        WDOC1.WriteLine("$>1.0$,\\ 取$\\zeta_c=1.0$\\\\[9pt]");
                        G1 = 1.00;
                        WDOC2.WriteLine(" ζc=0.5×Fc1×Ac/N1={0,8:F3}; 取ζc=1.0", 0.5 * CE0 * PA / (1000 * ZZZ1));
                    }
                    else
                    {
                        WDOC1.WriteLine("\\\\[9pt]");
                        WDOC2.WriteLine(" ζc=0.5×Fc1×Ac/N1={0,8:F3}", G1);
                    }
                    WDOC1.WriteLine("$\\eta_{ns}=1+\\frac{1}{1300(e_2+e_a)/h_0}(\\frac{l_c}{h})^2\\zeta_c$\\\\[9pt]");
                    double G2 = (float)CX;
                    EETA = 1 + ZY1 * ZY1 * G1 * G2 / (1300 * (EH1 + GC));
                    WDOC1.WriteLine("\\indent$=1+\\frac{{1}}{{1300\\times({0,9:F1}+{1,6:F1})/{2,4}}}(\\frac{{{3,7:F0} }}{{{4,4}}})^2\\times{5,5:F3}={6,5:F3}$\\\\[9pt]", EH1, GC, ID1 - IA1, HL0, ID1, G1, EETA);
                    WDOC2.WriteLine(" h0/[1300×(e2+ea)]={0,5:F0}/[1300×({1,9:F2}+{2,6:F2})]={3,7:F5}", G2, EH1, GC, G2 / (1300 * (EH1 + GC)));
                }
                XM2U = (XMC0 - GC) / EETA;
                WDOC1.WriteLine("柱端能承担的最大偏心距$e_{{2max}}=(e_{{max}}-e_a)/\\eta_{{ns}}=({0,9:F1}-{1,5:F1})/{2,5:F3}={3,9:F1}mm$\\\\[9pt]", XMC0, GC, EETA, XM2U);
                XM21 = 1000 * ZZZ1 * XM2U;
                WDOC1.WriteLine("柱端能承担的最大弯矩$M_{{2max}}=Ne_{{2max}}={0,12:F1}\\times{1,9:F1}={2,9:F2}kN\\bullet m$\\\\[9pt]", 1000 * ZZZ1, XM2U, XM21 / 1000000);
                // The core is accepted under its share when M2max ≥ M2.
                if (XM21 >= 1000000 * XM2)
                {
                    WDOC1.WriteLine("$M_{{2max}}\\geq M_2={0,9:F2}kN\\bullet m$,\\ 既有圆柱承载力大于其分担的轴力和全部弯矩！\\\\[9pt]", XM2);
                    WDOC2.WriteLine(" M2max≥M2, 既有圆柱承载力大于其分担的轴力和全部弯矩！");
                    ZTXT = string.Format("M2max={0,9:F2}kN·m≥M2, 柱承载力足够。", XM21 / 1000000);
                    // The ring is then designed for a nominal 0.3·M2: 300000·XM2 is 0.3 × 10⁶ × M2
                    // in N·mm, e.g. 200 kN·m gives 60×10⁶ N·mm.
                    XM20 = 300000 * XM2;
                    WDOC2.WriteLine(" 新增环形截面受到的弯矩取0.3倍原弯矩M2={0,9:F2}kN·m", XM20 / 1000000);
                    WDOC1.WriteLine("新增环形截面受到的弯矩取0.3倍原弯矩$M_2={0,9:F2}kN\\bullet m$\\\\[9pt]", XM20 / 1000000);
                }
                else
                {
                    WDOC1.WriteLine("$M_{{2max}}< M_2={0,9:F2}kN\\bullet m$,\\ 柱承载力不足！\\\\[9pt]", XM2);
                    WDOC2.WriteLine(" M2max＜M2, 柱承载力不足！");
                    ZTXT = string.Format("M2max={0,9:F2}kN·m＜M2, 柱承载力不足！", XM21 / 1000000);
                    // Otherwise the ring takes the shortfall M2 − M2max in N·mm, but never less
                    // than 0.3·M2. With M2 = 200 kN·m, a core capacity of 120 leaves 80, which is
                    // kept, while 170 leaves 30, which is raised to 60.
                    XM20 = 1000000 * XM2 - XM21;
                    if (XM20 < 300000 * XM2)
                    {
                        XM20 = 300000 * XM2;
                        WDOC2.WriteLine(" 新增环形截面受到的弯矩取0.3倍原弯矩M2={0,9:F2}kN·m", XM20 / 1000000);
                        WDOC1.WriteLine("新增环形截面受到的弯矩取0.3倍原弯矩$M_2={0,9:F2}kN\\bullet m$\\\\[9pt]", XM20 / 1000000);
                    }
                }
                // From here on the ring is designed for N2 = P0 in kN and XM20 in N·mm, printed in
                // kN·m.
                WDOC1.WriteLine("新增环形截面的配筋应按$N_2={0,9:F2}kN,\\ M_2={1,9:F2}kN\\bullet m$设计\\\\[9pt]", P0, XM20 / 1000000);
                WDOC2.WriteLine(" 新增环形截面的配筋应按N2={0,9:F2}kN, M2={1,9:F2}kN·m设计", P0, XM20 / 1000000);
                // For the ring, the radius of gyration is √(D2² + D1²)/4, e.g. √(490000 +
                // 250000)/4 ≈ 215.1 mm for D2 = 700 and D1 = 500.
                YI = Math.Sqrt(ID2 * ID2 + ID1 * ID1) / 4;
                DLOXIX = HL0 / YI;
                WDOC1.WriteLine("圆环截面惯性矩$i=\\sqrt{{D^2_2+D^2_1}}/4={0,7:F1}mm,\\ l_c/i={1,9:F2}$\\\\[9pt]", YI, DLOXIX);
                WDOC2.WriteLine(" 圆环截面惯性矩i=√{{D^2_2+D^2_1}}/4={0,7:F1}mm, lc/i={1,9:F2}", YI, DLOXIX);
                WDOC1.Close();
                WDOC2.Close();

                // RCPDELTA works on the ring: area A2, depth D2, cover a2, fc2, force N2 in kN and
                // the ring moment converted back to kN·m. XM1 is passed as entered, so M1/M2
                // inside uses the ring moment as its denominator.
                RCPDELTA(IA2, PIA, ID1, ID2, DLOXIX, FCK, HL0, YI, P0, XM1, XM20 / 1000000, out EETA, out CM, out CMEETA);
                fs19 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
                WDOC1 = new StreamWriter(fs19, System.Text.Encoding.GetEncoding("GB2312"));
                fs29 = new FileStream("text8.tex", FileMode.Append, FileAccess.Write);
                WDOC2 = new StreamWriter(fs29);
                // XM21 now holds the ring moment in N·mm. The value printed next is also in N·mm.
                XM21 = XM20;
                WDOC2.WriteLine(" 作用弯矩M={0,15:F1} 长细比={1,5:F1}", XM21, HL0 / (float)ID2);
                // BT = r_s = D2/2 − a2, the radius to the ring's bar centres; D2 = 700 and a2 = 40
                // give 310 mm.
                BT = 0.5 * ID2 - IA2;
                CG = ID2 - IA2;
                BU = P0;
                BP = P0 * 1000.0;
                // ea for the ring is 20 mm unless D2 exceeds 600, then D2/30. Since 600/30 = 20,
                // this equals max(D2/30, 20).
                GC = 20.0;
                if (ID2 > 600) GC = (float)ID2 / 30.0;
                // e0 = M/|N| in mm (N·mm over N), then ei = ηns·e0 + ea. With 80×10⁶ N·mm and N2 =
                // 535.7 kN, e0 ≈ 149.3 mm.
                BX = XM21 / Math.Abs(BP);
                BV = EETA * BX + GC;
                WDOC2.WriteLine(" e_i=ηns×e_0+e_a={0,5:F3}×{1,9:F1}+{2,6:F1}={3,9:F1}mm", EETA, BX, GC, BV);
                WDOC1.WriteLine("$e_i=\\eta_{{ns}}e_0+e_a={0,5:F3}\\times{1,9:F1}+{2,6:F1}={3,9:F1}mm$\\\\[9pt]", EETA, BX, GC, BV);
                // BQ = ei/r_s is the only eccentricity input to GETRN1 and to the s1 formula.
                BQ = BV / BT;
                WDOC2.WriteLine(" e_i/r_s={0,9:F1}/{1,9:F1}={2,9:F3}", BV, BT, BQ);
                WDOC1.WriteLine("$e_i/r_s={0,9:F1}/{1,9:F1}={2,9:F3}$\\\\[9pt]", BV, BT, BQ);
                // n1b = N2/(0.9·α2·fc2·A2) is the target that GETRN1's n1 must match. In the
                // example, 535700/(0.9×19.1×188496) ≈ 0.165.
                ZN1m = 1000.0 * P0 / (0.9 * ALFA2 * FCK * PIA);
                WDOC2.WriteLine(" RN1B=n_{{1b}}=N/(0.9α1×Fc×A)={0,9:F1}/(0.9×{1,6:F2}×{2,5:F1}×{3,9:F1})={4,9:F4}", BP, ALFA2, FCK, PIA, ZN1m);
                WDOC1.WriteLine("方程左端$n_{{1b}}=N/(0.9\\alpha_1 f_cA)={0,9:F1}/(0.9\\times{1,6:F2}\\times{2,5:F1}\\times{3,9:F1})={4,9:F4}$\\\\[9pt]", BP, ALFA2, FCK, PA, ZN1m);
                // REF2 = 0.1 is the lower end of the bisection range. GETRN1 is also run there to
                // print its working. Only WDOC1 is closed because GETRN1 opens only temp9.tex.
                double BG0 = 0.1;
                REF2 = BG0;
                WDOC1.Close();
                SS2 = GETRN1(REF2, BQ);
                fs19 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
                WDOC1 = new StreamWriter(fs19, System.Text.Encoding.GetEncoding("GB2312"));

                double BG1 = 0.55;

                WDOC1.Close();
                // n1 at the upper end α = 0.55 decides whether the search runs. If it is below
                // n1b, the method only reports that an axial-compression calculation is advised,
                // and no steel is designed. With ei/r_s = 1, GETRN1(0.55) ≈ 1.386.
                DBXS2 = GETRN1(BG1, BQ);
                fs19 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
                WDOC1 = new StreamWriter(fs19, System.Text.Encoding.GetEncoding("GB2312"));
                II = 0;
                WDOC2.WriteLine(" α = 0.5500，RN2={0,16:F4}", DBXS2);
                if (DBXS2 < ZN1m)
                {
                    WDOC1.WriteLine("$\\alpha=0.55$,\\ 轴向抗力仍偏小，建议使用轴心受压计算。\\\\[9pt]");
                    WDOC2.WriteLine(" α=0.55，轴向抗力仍偏小，建议使用轴心受压计算。");
                    ZTXT = string.Format("α=0.55，轴向抗力仍偏小，建议使用轴心受压计算。");
                }
                else
                {
                    if (DBXS2 >= ZN1m)
                    {
                        REF11 = (REF2 + BG1) / 2;
                        // The endpoints start at REF2 = 0.1 and BG1 = 0.55. When n1 is too large
                        // α becomes the upper endpoint BG1, and when it is too small α becomes the
                        // lower endpoint REF2; the next α is the midpoint of the narrowed range.
                        // The loop stops when n1 is within 0.01 of n1b, or after 10 steps whatever
                        // the remaining gap, with α the one n1 was last found for.
                        do
                        {
                            II = II + 1;
                            WDOC1.Close();
                            DBXS2 = GETRN1(REF11, BQ);
                            fs19 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
                            WDOC1 = new StreamWriter(fs19, System.Text.Encoding.GetEncoding("GB2312"));
                            WDOC2.WriteLine(" α3={0,7:F4}，RN3={1,16:F4}", REF11, DBXS2);
                            if (Math.Abs(DBXS2 - ZN1m) < 0.01)
                            {
                                break;
                            }
                            else
                            {
                                if (II >= 10)
                                {
                                    break;
                                }
                                // Trace from the first midpoint α = 0.325: if n1 > n1b the range
                                // becomes [0.1, 0.325] and α = 0.2125; if n1 < n1b it becomes
                                // [0.325, 0.55] and α = 0.4375. II counts from 1, so GETRN1 runs
                                // at most 10 times here, each run adding a block to temp9.tex.
                                if (DBXS2 > ZN1m)
                                {
                                    BG1 = REF11;
                                    REF11 = (REF2 + REF11) / 2;
                                }
                                else if (DBXS2 < ZN1m)
                                {
                                    REF2 = REF11;
                                    REF11 = (REF11 + BG1) / 2;
                                }
                            }
                        } while (true);
                    }
                    // REF1 takes the final α. After either break, REF11 is the α that DBXS2 was
                    // last computed for, so the printed pair belongs together.
                    REF1 = REF11;
                    WDOC2.WriteLine(" 解出α={0,5:F3} 抗力={1,9:F3} RN1B={2,9:F3}", REF1, DBXS2, ZN1m);
                    ZTXT = string.Format("解出α={0,5:F3} 抗力={1,9:F3} RN1B={2,9:F3}", REF1, DBXS2, ZN1m);
                    SS1 = 3.14156 * REF1;
                    SB2 = Math.Sin(SS1);
                    WDOC2.WriteLine(" πα=3.1416×{0,5:F3}={1,6:F3},sin(πα)={2,6:F3}", REF1, SS1, SB2);
                    WDOC2.WriteLine(" 1.5πα=1.5×{0,5:F3}={1,6:F3},sin(1.5πα)={2,6:F3}", SS1, 1.5 * SS1, Math.Sin(1.5 * SS1));
                    WDOC2.WriteLine(" π(2.5α-1)={0,9:F3},sin(πα)+sin(1.5πα)={1,6:F3}", PI * (2.5 * REF1 - 1), SB2 + Math.Sin(1.5 * SS1));
                    WDOC2.WriteLine(" s1=(sin(πα)-πα×ei/rs)/{π(2.5α-1)×ei/rs-[sin(πα)+sin(1.5πα)]}");
                    WDOC1.WriteLine("$\\alpha={0,6:F3},\\ \\pi \\alpha=3.1416\\times{1,5:F3}={2,6:F3},\\ sin\\pi \\alpha={3,6:F3}$\\\\[9pt]", REF1, REF1, SS1, SB2);
                    WDOC1.WriteLine("$1.5\\pi \\alpha=1.5\\times{0,5:F3}={1,6:F3},\\ sin1.5\\pi \\alpha={2,6:F3}$\\\\[9pt]", SS1, 1.5 * SS1, Math.Sin(1.5 * SS1));
                    WDOC1.WriteLine("$\\pi (2.5\\alpha-1)={0,9:F3},\\ sin\\pi \\alpha+sin1.5\\pi \\alpha={1,6:F3}$\\\\[9pt]", PI * (2.5 * REF1 - 1), SB2 + Math.Sin(1.5 * SS1));
                    // s1 is evaluated with the final α and the same BQ used in the search; scaled
                    // by fc2·A2/fy2 it gives the ring steel area.
                    SC1 = (SB2 - SS1 * BQ) / (PI * (2.5 * REF1 - 1) * BQ - (SB2 + Math.Sin(1.5 * SS1)));
                    WDOC1.WriteLine("$s_1=\\frac{{sin\\pi \\alpha-\\pi \\alpha e_i/r_s}}{{\\pi (2.5\\alpha-1)e_i/r_s-(\\ sin\\pi \\alpha+sin1.5\\pi \\alpha)}}=\\frac{{{0,6:F3}-{1,6:F3}\\times{2,7:F3} }}{{{3,9:F3}\\times{4,7:F3}-{5,6:F3} }}={6,6:F3}$\\\\[9pt]", SB2, SS1, BQ, PI * (2.5 * REF1 - 1), BQ, SB2 + Math.Sin(1.5 * SS1), SC1);
                    // As2 = s1·fc2·A2/fy2 in mm², e.g. s1 = 0.05 with fc2 = 19.1, A2 = 188496 and
                    // fy2 = 360 gives about 500 mm².
                    AS = SC1 * FCK * PIA / FY2;
                    WDOC2.WriteLine(" =({0,6:F3}-{1,6:F3}×{2,7:F3})/{{{3,9:F3}×{4,7:F3}-{5,6:F3} }}={6,6:F3}", SB2, SS1, BQ, PI * (2.5 * REF1 - 1), BQ, SB2 + Math.Sin(1.5 * SS1), SC1);
                    WDOC2.WriteLine(" As2=s1×Fc×Ac/Fy={0,5:F3}×{1,5:F2}×{2,9:F1}/{3,5:F1}={4,9:F1}mm^2", SC1, FCK, PIA, FY2, AS);
                    WDOC1.WriteLine("$A_{{s2}}=s_1f_cA_c/f_y={0,5:F3}\\times{1,5:F2}\\times{2,9:F1}/{3,5:F1}={4,9:F1}mm^2$\\\\[9pt]", SC1, FCK, PIA, FY2, AS);

                    // IFDNBAR sets the bar count II from D2 and 40.0. The required area is split
                    // evenly, K2 = As2/II, and FDASD1T fills K1 and K3 for that per-bar area.
                    II = Rallaren0.IFDNBAR(ID2, 40.0);
                    WDOC1.WriteLine("试配的纵筋根数Nbar={0,2}\\\\[9pt]", II);
                    WDOC2.WriteLine(" 试配的纵筋根数 NBAR={0,2}", II);
                    int K1;
                    double K2, K3;
                    K2 = AS / II;
                    Rallaren0.FDASD1T(II, K2, out K1, out K3, IZJ, PH);
                    // BP = K3/PA is compared with PJLMIN/100 because PJLMIN is a percentage, e.g.
                    // 0.8 becomes 0.008. When it is below, bars are re-selected for PJLMIN% × A2
                    // and the ratio is recomputed over A2.
                    BP = K3 / PA;
                    if (BP < 0.01 * PJLMIN)
                    {
                        WDOC1.WriteLine("计算配筋小于目标最小配筋率，采用以下最小配筋\\\\[9pt]");
                        WDOC2.WriteLine(" 计算配筋小于目标最小配筋率，采用以下最小配筋");
                        REF21 = 0.01 * PJLMIN * PIA;
                        K2 = REF21 / II;
                        Rallaren0.FDASD1T(II, K2, out K1, out K3, IZJ, PH);
                        BP = K3 / PIA;
                    }
                    WDOC2.WriteLine(" N={0,8:F1} M2={1,8:F1} bars{2,2}D{3,2} As={4,7:F1}mm^2,ρ={5,4:F2}%", ZL, XM2, II, K1, K3, 100 * BP);
                    WDOC1.WriteLine(" 配筋结果：{0,3}根，直径D{1,2}钢筋，$A_s={2,7:F1}mm^2,\\ \\rho_s={3,4:F2}\\%$\\\\[9pt]", II, K1, K3, 100 * BP);
                    ZTXT = string.Format("{0,2}根{1,2}mm直径钢筋,As={2,7:F1}mm^2,ρ={3,5:F2}%", II, K1, K3, 100 * BP);
                    // This test uses the calculated As2, not the selected bars. When As2 is
                    // smaller than the minimum, AS is raised to PJLMIN% × A2 and that figure is
                    // written to both reports.
                    if (AS >= 0.01 * PJLMIN * PIA)
                    {
                        WDOC1.WriteLine("$\\rho>\\rho_{min}$\\\\[9pt]");
                    }
                    else if (AS < 0.01 * PJLMIN * PIA)
                    {
                        AS = 0.01 * PJLMIN * PIA;
                        WDOC1.WriteLine("$\\alpha={0,5:F3}$,\\ 按最小配筋取率$A_s={1,9:F1}mm^2$\\\\[9pt]", REF1, AS);
                        WDOC2.WriteLine(" α={0,5:F3},按最小配筋率取As={1,9:F1}mm^2", REF1, AS);
                    }
                }
            }
            // ZTXT holds whichever summary was assigned last: the capacity verdict, the core
            // check, the axial-compression advice or the bar selection.
            StaticParameter.TXT = ZTXT;
            // This must be the last write to temp9.tex, since it ends the LaTeX document after all
            // output from this method and its helpers.
            WDOC1.WriteLine("\\end{document}");
            WDOC1.Close();
            WDOC2.Close();
        }

        /// <summary>
        /// Decides whether the solid section needs second-order amplification and, if so, computes
        /// ηns, Cm and Cm·ηns, writing the working to both reports. ZL is in kN and XM1 and XM2 are
        /// in kN·m; XM2 must be nonzero because M1/M2 divides by it. Slenderness is taken as
        /// HE0/YI. When amplification is skipped, ETANS and CMETANS are 1.00 and CM stays 0.
        /// </summary>
        public static void SCPDELTA(int IA, double AREA, double BC, int IH, double DLOXIX,
                    double FC, double HE0, double YI, double ZL, double XM1, double XM2,
                    out double ETANS, out double CM, out double CMETANS)
        {
            CM = 0;
            double JZB1, C, PI12, HEXL0, BY, SM2, XHE, MDELTA, YJI, CMET, XX1, NCXI;
            // Both writers append, so the caller's earlier lines are kept. The caller must have
            // closed its own writers to these files first.
            StreamWriter WDOC1 = new StreamWriter("temp9.tex", true, System.Text.Encoding.GetEncoding("GB2312"));
            StreamWriter WDOC2 = new StreamWriter("text8.tex", true);

            JZB1 = IH;
            HEXL0 = JZB1 - IA;
            // BC only selects which l_c/i formula is printed: above 0.1 the 0.289h form, otherwise
            // the circular 0.25D form. Either way the printed value is HE0/YI.
            if (BC > 0.1)
            {
                WDOC1.WriteLine("$l_c/i=l_c/(0.289h_c)={0,6:F0}/(0.289\\times{1,4})={2,5:F1}$\\\\[9pt]", HE0, IH, HE0 / YI);
            }
            else
            {
                WDOC1.WriteLine("$l_c/i=l_c/(0.25D_1)={0,8:F0}/(0.25\\times{1,4})={2,5:F1}$\\\\[9pt]", HE0, IH, HE0 / YI);
            }
            BY = XM1 / XM2;
            XHE = 1000 * ZL / (FC * BC * JZB1);
            WDOC1.WriteLine("$M_1/M_2={0,8:F2}/{1,7:F2}={2,6:F3}$\\\\[9pt]", XM1, XM2, BY);
            // Slenderness limit 34 − 12·M1/M2: M1/M2 = 0.5 gives 28, and M1/M2 = −1 gives 46.
            MDELTA = 34 - 12 * BY;
            if (HE0 / YI > MDELTA)
            {
                WDOC1.WriteLine("$34-12M_1/M_2={0,6:F1}$,\\ 所以$l_c/i>34-12M_1/M_2$\\\\[9pt]", MDELTA);
            }
            else
            {
                WDOC1.WriteLine("$34-12M_1/M_2={0,6:F1}$,\\ 所以$l_c/i\\leq34-12M_1/M_2$\\\\[9pt]", MDELTA);
            }
            // Beyond l_c/i = 100 only a warning is written, and the calculation continues with the
            // same formula.
            if (HE0 / YI > 100)
            {
                WDOC1.WriteLine("$l_c/i>100.0$,\\ 应按细长柱计算，这里以下计算不正确！\\\\[9pt]");
                WDOC2.WriteLine(" lc/i>100., 应按细长柱计算，这里以下计算不正确！");
            }
            // n = N/(fc·A), with N in newtons, fc in N/mm² and A in mm². This is the value the
            // skip test below uses.
            XHE = 1000 * ZL / (FC * AREA);
            WDOC1.WriteLine("$n=N/(f_cA)={0,9:F0}/({1,4:F1}\\times{2,9:F0})={3,5:F3}$\\\\[9pt]", 1000 * ZL, FC, AREA, XHE);
            // Amplification is skipped only when all three hold: M1/M2 ≤ 0.9, n ≤ 0.9 and l_c/i
            // within the limit. For example, M1/M2 = 0.5, n = 0.35 and l_c/i = 40 fail the third
            // test (40 > 28), so ηns is computed.
            if (BY <= 0.9 && XHE <= 0.9 && HE0 / YI <= MDELTA)
            {
                WDOC1.WriteLine("$M_1/M_2\\leq 0.9,\\ n\\leq 0.9,\\ l_c/i\\leq34-12M_1/M_2$,\\ 不必考虑挠曲二阶效应,\\ $\\eta_{ns}=1$\\\\[9pt]");
                CMETANS = 1.00;
                ETANS = 1.00;
                WDOC1.Close();
                WDOC2.Close();
            }
            else
            {
                WDOC2.WriteLine(" 作用弯矩M2={0,12:F1} N·mm; 长细比lc/i={1,5:F1}", XM2, HE0 / YI);
                // e2 = 1000·M2/N in mm and ea = max(D/30, 20). Their sum C is the eccentricity in
                // the ηns denominator.
                SM2 = 1000 * XM2 / ZL;
                YJI = JZB1 / 30;
                if (YJI < 20) YJI = 20;
                WDOC1.WriteLine("$e_a=max[D/30,\\ 20]={0,10:F1}mm$\\\\[9pt]", YJI);

                //GBJ50010-2010 6.2.4
                C = SM2 + YJI;
                // The four branches only choose the printed message; all of them lead to the same
                // calculation.
                if (BY <= 0.9 && XHE <= 0.9)
                {
                    WDOC1.WriteLine("$M_1/M_2\\leq0.9,\\ N/(f_cA)\\leq0.9$,\\ 需考虑二阶效应\\\\[9pt]");
                }
                else if (BY > 0.9 && XHE <= 0.9)
                {
                    WDOC1.WriteLine("$M_1/M_2>0.9,\\ N/(f_cA)\\leq0.9$,\\ 需考虑二阶效应\\\\[9pt]");
                }
                else if (BY <= 0.9 && XHE > 0.9)
                {
                    WDOC1.WriteLine("$M_1/M_2\\leq0.9,\\ N/(f_cA)>0.9$,\\ 需考虑二阶效应\\\\[9pt]");
                }
                else if (BY > 0.9 && XHE > 0.9)
                {
                    WDOC1.WriteLine("$M_1/M_2>0.9,\\ N/(f_cA)>0.9$,\\ 需考虑二阶效应\\\\[9pt]");
                }
                // Cm = 0.7 + 0.3·M1/M2, floored at 0.7; the floor applies only when M1/M2 is
                // negative. For example, 0.5 gives 0.85, while −0.5 gives 0.55, which is raised to
                // 0.7.
                CM = 0.7 + 0.3 * BY;
                WDOC1.WriteLine("$C_m=0.7+0.3M_1/M_2={0,5:F2}$\\\\[9pt]", CM);
                if (CM < 0.7)
                {
                    CM = 0.7;
                    WDOC1.WriteLine("$C_m<0.7$,\\ 取$C_m=0.7$\\\\[9pt]");
                }

                // ζc = 0.5·fc·A/N, capped at 1.0. For example, 0.5×14.3×196350/464300 ≈ 3.02 is
                // capped to 1.0.
                PI12 = 0.5 * FC * AREA / (1000 * ZL);
                WDOC1.WriteLine("$\\zeta_c=0.5f_cA/N=0.5\\times{0,4:F1}\\times{1,12:F0}/{2,9:F0}={3,7:F3}$", FC, AREA, 1000 * ZL, PI12);
                if (PI12 > 1.0)
                {
                    PI12 = 1.00;
                    WDOC1.WriteLine("$>1.0$,\\ 取$\\zeta_c=1.0$\\\\[9pt]");
                }
                else
                {
                    WDOC1.WriteLine("\\\\[9pt]");
                }
                WDOC2.WriteLine(" [lc/i]=34-12M1/M2={0,5:F1}; ζc={1,5:F3}", MDELTA, PI12);
                XX1 = HE0 / JZB1;
                WDOC1.WriteLine("$\\eta_{ns}=1+\\frac{1}{1300(M_2/N+e_a)/h_0}(\\frac{l_c}{h})^2\\zeta_c$\\\\[9pt]");
                // ηns = 1 + h0·(l_c/h)²·ζc/(1300·(e2 + ea)). Example: h0 = 460, l_c/h = 5000/500 =
                // 10, ζc = 1 and e2 + ea = 220 give 1 + 46000/286000 ≈ 1.161.
                ETANS = 1 + HEXL0 * XX1 * XX1 * PI12 / (1300 * C);
                WDOC1.WriteLine("\\indent$=1+\\frac{{1}}{{1300(\\frac{{{0,9:F3}\\times10^6}}{{{1,9:F0} }}+{2,6:F1})/{3,4}}}\\times(\\frac{{{4,6:F0} }}{{{5,4}}})^2\\times{6,6:F3}={7,5:F3}$\\\\[9pt]", XM2, 1000 * ZL, YJI, IH - IA, HE0, IH, PI12, ETANS);
                WDOC2.WriteLine(" ηns=1+h0/[1300×(e0+ea)]×ζc×(lc/h)^2");
                WDOC2.WriteLine(" =1+{0,5:F0}/[1300×({1,7:F2}+{2,6:F2})]×{3,6:F3}×({4,6:F0}/{5,4})^2={6,7:F5}", HEXL0, XM2 / (1000 * ZL), YJI, PI12, HE0, IH, ETANS);
                // Only the product Cm·ηns is floored at 1.0. With Cm = 0.85 and ηns = 1.161, 0.987
                // becomes 1.0, while ETANS is returned unfloored; ETANS is the value the caller
                // uses.
                CMETANS = CM * ETANS;
                if (CMETANS <= 1.0)
                {
                    WDOC1.WriteLine("$C_m\\eta_{{ns}}={0,6:F3}\\leq1.0$,\\ 取$C_m\\eta_{{ns}}=1.0,\\ M=M_2$\\\\[9pt]", CMETANS);
                    CMETANS = 1.00;
                }
                else
                {
                    WDOC1.WriteLine("$C_m\\eta_{{ns}}={0,6:F3},\\ M=C_m\\eta_{{ns}}M_2={1,12:F2}kN\\bullet m$\\\\[9pt]", CMETANS, CMETANS * XM2);
                }
                WDOC1.Close();
                WDOC2.Close();
            }
        }

        /// <summary>
        /// Returns n1 for a trial α (ALF) and ei/r_s (EIDRS) of the ring section and prints the
        /// working to temp9.tex; the caller's bisection compares it with n1b. Example: α = 0.55 and
        /// ei/r_s = 1 give sin πα ≈ 0.988, sin 1.5πα ≈ 0.523 and 2.5α − 1 = 0.375. The numerator is
        /// ≈ −0.460 and the denominator ≈ −0.332, so n1 ≈ 1.386.
        /// </summary>
        public static double GETRN1(double ALF, double EIDRS)
        {
            double SI, DI, I2I, ES22, SB1, SB2;
            // Only temp9.tex is opened, so the caller needs to close only its temp9.tex writer
            // before calling.
            StreamWriter WDOC1 = new StreamWriter("temp9.tex", true, System.Text.Encoding.GetEncoding("GB2312"));

            SI = 3.1416;
            DI = SI * ALF;
            SB1 = 1.5 * DI;
            SB2 = Math.Sin(DI);
            ES22 = Math.Sin(SB1);
            I2I = 2.5 * ALF - 1.0;
            WDOC1.WriteLine("GETRN1,\\ $\\alpha={0,6:F3},\\ \\pi \\alpha={1,6:F3},\\ 1.5\\pi \\alpha={2,6:F3},\\ (2.5\\alpha-1)={3,6:F3}$\\\\[9pt]", ALF, DI, SB1, I2I);
            WDOC1.WriteLine("$sin\\pi \\alpha={0,6:F3},\\ sin1.5\\pi \\alpha={1,6:F3},\\ sin\\pi \\alpha+sin1.5\\pi \\alpha={2,6:F3}$\\\\[9pt]", SB2, ES22, SB2 + ES22);
            // At α = 0.4, the factor 2.5α − 1 is zero, so numerator and denominator both reduce to
            // the negative sine sum and n1 equals α = 0.4 for any ei/r_s.
            double VI = (SB2 * I2I - ALF * (SB2 + ES22)) / (SI * I2I * EIDRS - (SB2 + ES22));
            WDOC1.WriteLine("$n_1=\\frac{{sin\\pi \\alpha(2.5\\alpha-1)-\\alpha(sin\\pi \\alpha+sin1.5\\pi \\alpha)}}{{\\pi (2.5\\alpha-1)e_i/r_s-(sin\\pi \\alpha+sin1.5\\pi \\alpha)}}=\\frac{{{0,6:F3}\\times({1,6:F3})-{2,6:F3}\\times({3,6:F3})}}{{3.1416\\times({4,6:F3})\\times{5,6:F3}-({6,6:F3})}}={7,7:F4}$\\\\[9pt]", SB2, I2I, ALF, SB2 + ES22, I2I, EIDRS, SB2 + ES22, VI);
            double DBXS2 = VI;
            WDOC1.Close();
            return DBXS2;
        }

        /// <summary>
        /// Ring-section counterpart of SCPDELTA, with the same skip test and the same Cm, ζc and
        /// ηns rules. It works on the ring's AREA with overall depth ID2 and h0 = ID2 − IA, and
        /// takes n as N/(0.9·fc·A). ZL is in kN and XM2 in kN·m, and XM2 must be nonzero. CM stays
        /// 0 when the skip test passes. Unlike SCPDELTA, it writes no l_c/i &gt; 100 warning.
        /// </summary>
        public static void RCPDELTA(int IA, double AREA, int ID1, int ID2, double DLOXIX,
                            double FC, double HE0, double YI, double ZL, double XM1, double XM2,
                            out double ETANS, out double CM, out double CMETANS)
        {
            double MDELTA, XHE, XZH, BY, YJI, HEXL0, SM2, JZB1, PI12, CMET, XX1;
            StreamWriter WDOC1 = new StreamWriter("temp9.tex", true, System.Text.Encoding.GetEncoding("GB2312"));
            StreamWriter WDOC2 = new StreamWriter("text8.tex", true);

            CM = 0;
            JZB1 = ID2;
            HEXL0 = JZB1 - IA;
            BY = XM1 / XM2;
            // The 0.9 factor raises n above N/(fc·A), so the n ≤ 0.9 test fails sooner: a plain
            // ratio of 0.85 becomes 0.944.
            XHE = 1000 * ZL / (0.9 * FC * AREA);

            MDELTA = 34 - 12 * BY;
            if (HE0 / YI > MDELTA)
            {
                WDOC1.WriteLine("$34-12M_1/M_2={0,6:F1}$,\\ 所以$l_c/i>34-12M_1/M_2$\\\\[9pt]", MDELTA);
            }
            else
            {
                WDOC1.WriteLine("$34-12M_1/M_2={0,6:F1}$,\\ 所以$l_c/i\\leq34-12M_1/M_2$\\\\[9pt]", MDELTA);
            }
            WDOC1.WriteLine("$M_1/M_2={0,8:F2}/{1,7:F2}={2,6:F3}$\\\\[9pt]", XM1, XM2, BY);
            WDOC1.WriteLine("$N/(0.9f_cA)={0,9:F0}/(0.9\\times{1,4:F1}\\times{2,9:F0})={3,5:F3}$\\\\[9pt]", 1000 * ZL, FC, AREA, XHE);
            if (BY <= 0.9 && XHE <= 0.9 && HE0 / YI <= MDELTA)
            {
                WDOC1.WriteLine("$M_1/M_2\\leq 0.9,\\ n\\leq 0.9,\\ l_c/i\\leq34-12M_1/M_2$,\\ 不必考虑挠曲二阶效应\\\\[9pt]");
                CMETANS = 1.00;
                ETANS = 1.00;
                WDOC1.Close();
                WDOC2.Close();
            }
            else
            {
                WDOC2.WriteLine(" 作用弯矩M2={0,12:F1} N·mm; 长细比lc/i={1,5:F1}", XM2, HE0 / YI);
                // e0 = 1000·M/N in mm; 80 kN·m with N2 = 535.7 kN gives about 149.3 mm.
                SM2 = 1000 * XM2 / ZL;
                WDOC2.WriteLine(" e0=M/N={0,15:F1}/{1,9:F1}={2,9:F1}mm", 1000 * XM2, ZL, SM2);
                WDOC1.WriteLine("$e_0=M/N={0,15:F1}/{1,9:F1}={2,9:F1}mm$\\\\[9pt]", 1000 * XM2, ZL, SM2);
                // ea uses the ring's outer diameter: D2 = 700 gives 23.3 mm.
                YJI = JZB1 / 30;
                if (YJI < 20) YJI = 20;
                WDOC1.WriteLine("$e_a=max[D/30,\\ 20]={0,10:F1}mm$\\\\[9pt]", YJI);
                //GBJ50010-2010 6.2.4
                if (BY <= 0.9 && XHE <= 0.9)
                {
                    WDOC1.WriteLine("$M_1/M_2\\leq0.9,\\ N/(f_cA)\\leq0.9$,\\ 需考虑二阶效应\\\\[9pt]");
                }
                else if (BY > 0.9 && XHE <= 0.9)
                {
                    WDOC1.WriteLine("$M_1/M_2>0.9,\\ N/(f_cA)\\leq0.9$,\\ 需考虑二阶效应\\\\[9pt]");
                }
                else if (BY <= 0.9 && XHE > 0.9)
                {
                    WDOC1.WriteLine("$M_1/M_2\\leq0.9,\\ N/(f_cA)>0.9$,\\ 需考虑二阶效应\\\\[9pt]");
                }
                else if (BY > 0.9 && XHE > 0.9)
                {
                    WDOC1.WriteLine("$M_1/M_2>0.9,\\ N/(f_cA)>0.9$,\\ 需考虑二阶效应\\\\[9pt]");
                }
                CM = 0.7 + 0.3 * BY;
                WDOC1.WriteLine("$C_m=0.7+0.3M_1/M_2={0,5:F2}$\\\\[9pt]", CM);
                if (CM < 0.7)
                {
                    CM = 0.7;
                    WDOC1.WriteLine("$C_m<0.7$,\\ 取$C_m=0.7$\\\\[9pt]");
                }
                // Here ζc uses fc·A without the 0.9 factor, capped at 1.0.
                PI12 = 0.5 * FC * AREA / (1000 * ZL);
                WDOC1.WriteLine("$\\zeta_c=0.5f_cA/N=0.5\\times{0,4:F1}\\times{1,12:F0}/{2,9:F0}={3,7:F3}$", FC, AREA, 1000 * ZL, PI12);
                if (PI12 > 1.0)
                {
                    PI12 = 1.00;
                    WDOC1.WriteLine("$>1.0$,\\ 取$\\zeta_c=1.0$\\\\[9pt]");
                }
                else
                {
                    WDOC1.WriteLine("\\\\[9pt]");
                }
                WDOC2.WriteLine(" [lc/i]=34-12M1/M2={0,5:F1}; ζc={1,5:F3}", MDELTA, PI12);
                XZH = HE0 / JZB1;
                WDOC1.WriteLine("$\\eta_{ns}=1+\\frac{1}{1300(M_2/N+e_a)/h_0}(\\frac{l_c}{h})^2\\zeta_c$\\\\[9pt]");
                // Example with h = D2: h0 = 660, l_c/h = 5000/700 ≈ 7.14, ζc = 1 and e0 + ea =
                // 172.6 give 1 + 660×51.0/(1300×172.6) ≈ 1.150.
                ETANS = 1 + HEXL0 * XZH * XZH * PI12 / (1300 * (SM2 + YJI));
                WDOC1.WriteLine("\\indent$=1+\\frac{{1}}{{1300\\times({0,9:F1}+{1,6:F1})/{2,4}}}\\times(\\frac{{{3,6:F0} }}{{{4,4}}})^2\\times{5,6:F3}={6,5:F3}$\\\\[9pt]", SM2, YJI, ID2 - IA, HE0, ID2, PI12, ETANS);
                WDOC2.WriteLine(" ηns=1+h0/[1300×(e0+ea)]×ζc×(lc/h)^2");
                WDOC2.WriteLine(" =1+{0,5:F0}/[1300×({1,7:F1}+{2,6:F2})]×{3,6:F3}×({4,6:F0}/{5,4})^2={6,7:F3}", HEXL0, SM2, YJI, PI12, HE0, ID2, ETANS);
                // Cm·ηns is floored at 1.0 before return, but the caller reads only ETANS.
                CMETANS = CM * ETANS;
                if (CMETANS <= 1.0)
                {
                    WDOC1.WriteLine("$C_m\\eta_{{ns}}={0,6:F3}\\leq1.0$,\\ 取$C_m\\eta_{{ns}}=1.0,\\ M=M_2$\\\\[9pt]", CMETANS);
                    CMETANS = 1.00;
                }
                else
                {
                    WDOC1.WriteLine("$C_m\\eta_{{ns}}={0,6:F3},\\ M=C_m\\eta_{{ns}}M_2={1,12:F2}kN\\bullet m$\\\\[9pt]", CMETANS, CMETANS * XM2);
                }
                WDOC1.Close();
                WDOC2.Close();
            }
        }


    }
}

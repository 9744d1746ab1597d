/*
 * Produces a step-by-step calculation report for the flexural capacity of a beam strengthened with
 * bonded fiber sheet or strip. The LaTeX version goes to temp9.tex (GB2312) and a plain-text
 * version to text8.tex. SCSB502 drives the work: it empties both files, has HEAD5012 write the
 * title and input tables and return the fiber properties, and computes the original capacity. It
 * then finds the compression depth x together with the fiber utilization factor ψf, classifies the
 * strengthening, and uses CALKM, CALFMU and CALFMU2 for separate steps. Every routine opens both
 * paths itself, so a caller closes its own writers before each call and reopens them in append
 * mode afterwards. The one-line result is left in StaticParameter.TXT.
 */
using System;
using System.IO;
using System.Text;

namespace RalreLor
{
    /// <summary>
    /// 粘纤维加固梁正截面受弯承载力
    /// </summary>
    class Scsb502
    {
        #region 子程序SCSB502 加固梁正截面受弯承载力计算

        /// <summary>
        /// SCSB502 加固梁正截面受弯承载力设计/校核软件
        /// </summary>
        /// <param name="KEYID">界面ID号</param>
        /// <param name="NMGJ">工程名</param>
        /// <param name="IA">截面受拉侧边a</param>
        /// <param name="IAB">截面受压侧边距a'</param>
        /// <param name="IB">截面宽度b</param>
        /// <param name="IH">截面高度h</param>
        /// <param name="IBF">受压翼缘宽度b'f</param>
        /// <param name="IHF">受压翼缘高度h'f</param>
        /// <param name="ICS">混凝土强度等级</param>
        /// <param name="ISS">钢筋强度等级</param>
        /// <param name="JSS">纤维类型</param>
        /// <param name="KZY">构件重要性系数</param>
        /// <param name="KDP">钢筋排数</param>
        /// <param name="KDZ">是否考虑地震</param>
        /// <param name="LABC">A,B,C级抗震设防级</param>
        /// <param name="NF">纤维布层数</param>
        /// <param name="AS">原受拉钢筋截面积</param>
        /// <param name="ASB">原受压钢筋截面积</param>
        /// <param name="XMK">不考虑二次受力时是0</param>
        /// <param name="BF">纤维布宽度或纤维条形板的有效截面面积</param>
        /// <param name="TF">单层纤维布厚度</param>
        public static void
        SCSB502(int KEYID, string NMGJ, int IA, int IAB, int IB, int IH, int IBF,
        int IHF, int ICS, int ISS, int JSS, int KZY, int KDP, int KDZ, int LABC,
        int NF, double AS, double ASB, double XMK, double BF, double ERW, double TF)
        {
            // By the way the code prints them, XC holds the first depth estimate x0 and XC1 the
            // adopted depth x. X3 holds first the recomputed depth x1 and later the upper depth
            // limit. XT holds ψf, EF0 the initial fiber strain, and IS the section type decided
            // further down.
            int IO, IPR, IS;
            double ES;
            // XMOX only receives a value on the seismic path, where it holds the strengthened
            // seismic capacity compared against XMO; on the non-seismic path it stays 0.
            double XMOX = 0.0;
            double AS2;
            double FC, FY0, FY, FFY, FFS, ALF1, SKM, EF, EPSF, RBC, AC4, ALFF,
            GARA = 0, XMU, ERR;
            // AF2 is the effective fiber area Afe in mm². Only KEYID 502 and 504 set it, so for
            // any other id it stays 0 and every fiber force term below evaluates to zero.
            double AF2 = 0;
            double XC, SB, RA, RB, XT, EF0;
            double XC1 = 0;
            double X3 = 0;
            double ALF = 0;
            double XC5 = 0;
            double XC6 = 0;
            double XMO = 0;
            double XMUO = 0;
            string TXT = "";
            // RB carries the flange height as a double for BMMU0, which takes it in that argument
            // position.
            RB = IHF;
            // FC is the grade number itself (HEAD5012 prints it after a C, so 30 means C30). It
            // feeds the strength lookups and the α1 interpolation below.
            FC = ICS;
            // ALF1 is the concrete strength the formulas print as f_c0. When earthquake is
            // considered and LABC is 1 or 2 it is replaced by the GETFCMA value, which HEAD5012
            // labels f_cm.
            ALF1 = Rallaren0.GETFCD(FC);
            if (KDZ >= 1 && LABC <= 2)
            {
                ALF1 = Bmmu0AB.GETFCMA(FC);
            }
            // FY0 is printed as the steel modulus Es and is read only in the initial fiber strain.
            // FY serves as both tensile and compressive steel strength in every force balance.
            FY0 = Rallaren0.GETES(ISS);
            FY = Rallaren1.GETFY(ISS);
            // AS2 is the effective depth h0 = h − a, used in the steel stress σs0 and in the
            // initial fiber strain of the secondary-loading check.
            AS2 = IH - (double)IA;

            //**********************      初始判断      **********************
            string pathname1 = "temp9.tex";
            // Both report paths are relative, so the files are created in the process's current
            // directory. The same two names are hard-coded in CALKM, HEAD5012, CALFMU and CALFMU2,
            // and must stay identical for the pieces to land in one report.
            string pathname2 = "text8.tex";

            // Opening both files with FileMode.Create truncates any earlier report. The writers
            // are closed again at once, so this step only empties the files before HEAD5012 writes
            // the header.
            FileStream SWJM1 = new FileStream(pathname1, FileMode.Create, FileAccess.Write);
            StreamWriter sw1 = new StreamWriter(SWJM1, Encoding.GetEncoding("GB2312"));
            FileStream SWJM2 = new FileStream(pathname2, FileMode.Create, FileAccess.Write);
            StreamWriter sw2 = new StreamWriter(SWJM2);

            sw1.Close();
            sw2.Close();
            // HEAD5012 writes the title and input tables and returns the fiber modulus EF, its
            // limit strain EPSF and its design strength FFS. BF is passed in the slot HEAD5012
            // calls XM2, where it is printed as the sheet width for 502 or as the plate area for
            // 504.
            HEAD5012(KEYID, NMGJ, IA, IAB, IB, IH, IBF,
            IHF, ICS, ISS, JSS, KZY, KDP, KDZ, LABC,
            NF, AS, ASB, XMK, BF, ERW, TF, out EF, out EPSF, out FFS);


            // Reopened in append mode only after HEAD5012 has closed its own handles, so the
            // calculation text follows the input tables instead of overwriting them.
            SWJM1 = File.Open(pathname1, FileMode.Append, FileAccess.Write);
            sw1 = new StreamWriter(SWJM1, Encoding.GetEncoding("GB2312"));
            SWJM2 = File.Open(pathname2, FileMode.Append, FileAccess.Write);
            sw2 = new StreamWriter(SWJM2);


            // ALF is the stress-block coefficient α1: 1.0 up to grade 50, 0.94 from grade 80, and
            // linear between. For grade 60 it is 1 − 0.06×10/30 = 0.98.
            if (FC <= 50)
            {
                ALF = 1.0;
            }
            else if (FC >= 80)
            {
                ALF = 0.94;
            }
            else
            {
                ALF = 1.0 - 0.06 * (FC - 50.0) / 30.0;
            }

            // The writers are closed right after this heading, so the original-capacity routines
            // run with this method's text already flushed and with no handle of this method open
            // on either file.
            sw1.WriteLine("1、计算原梁受弯承载力\\\\[9pt]");
            sw1.Close();
            sw2.Close();

            //**********************    计算含钢筋的原梁受弯承载力    **********************
            if (KDZ == 0)
            {
                // Non-seismic original capacity: BMMU0 returns the moment XMU in N·mm and the flag
                // IO. A positive IO later stops the strengthening calculation and leaves only the
                // over-reinforced message.
                Bmmu0.BMMU0(IA, IAB, IB, IH, IBF, RB, ICS, ISS, out IPR, out IO, AS, ASB, ALF1, out XMU);

                SWJM1 = File.Open(pathname1, FileMode.Append, FileAccess.Write);
                sw1 = new StreamWriter(SWJM1, Encoding.GetEncoding("GB2312"));
                SWJM2 = File.Open(pathname2, FileMode.Append, FileAccess.Write);
                sw2 = new StreamWriter(SWJM2);
            }
            else
            {
                // GARA is fetched for every seismic case. For LABC 1 and 2, BMMU0AB's result is
                // taken directly as the seismic capacity XMO. Other levels use BMMU0 and divide
                // its result by 0.75.
                Scsc403.DEFMGRA(KDZ, LABC, 0, out GARA);
                if (LABC == 1 || LABC == 2)
                {
                    Bmmu0AB.BMMU0AB(LABC, IA, IAB, IB, IH, IBF, IHF, ICS, ISS, out IO, AS, ASB, out XMU);
                    XMO = XMU;

                    SWJM1 = File.Open(pathname1, FileMode.Append, FileAccess.Write);
                    sw1 = new StreamWriter(SWJM1, Encoding.GetEncoding("GB2312"));
                    SWJM2 = File.Open(pathname2, FileMode.Append, FileAccess.Write);
                    sw2 = new StreamWriter(SWJM2);
                }
                else
                {
                    Bmmu0.BMMU0(IA, IAB, IB, IH, IBF, RB, ICS, ISS, out IPR, out IO, AS, ASB, ALF1, out XMU);

                    SWJM1 = File.Open(pathname1, FileMode.Append, FileAccess.Write);
                    sw1 = new StreamWriter(SWJM1, Encoding.GetEncoding("GB2312"));
                    SWJM2 = File.Open(pathname2, FileMode.Append, FileAccess.Write);
                    sw2 = new StreamWriter(SWJM2);
                    // Example: XMU = 150×10^6 N·mm gives XMO = 200×10^6 N·mm, printed as 200.00
                    // kN·m. XMO is read only on seismic paths and stays 0 when KDZ is 0.
                    XMO = XMU / 0.75;
                    sw1.WriteLine(
                    "原梁抗震受弯承载力$M_{{u0E}}=M_{{u0}}/\\gamma_{{Ra}}={0,8:F2}/0.75={1,8:F2}kN\\bullet m$\\\\[9pt]", XMU / 1.0E+6, XMO / 1.0E+6);
                    sw2.WriteLine
                    (" 原梁抗震受弯承载力 Mu0E=Mu0/γRa={0,8:F2}/0.75={1,8:F2}kN·m", XMU / 1.0E06, XMO / 1.0E06);
                }
            }

            //**********************    计算有钢筋的加固梁受弯承载力    **********************
            if (IO > 0)
            {
                // When IO flags the original beam, no strengthening is computed and TXT carries
                // only this message. Execution then drops straight to the end of the document with
                // both writers still open.
                sw1.WriteLine("原梁已经是超筋梁，仅梁底加强不能提高梁的受弯承载力\\\\[9pt]");
                sw2.WriteLine(" 原梁已经是超筋梁，仅梁底加强不能提高梁的受弯承载力");
                TXT = string.Format("原梁已经是超筋梁，仅梁底加强不能提高梁的受弯承载力");
            }
            else
            {
                // Everything from here to the end of the else block runs only when IO is not
                // positive.
                sw1.WriteLine("2、计算加固梁受弯承载力\\\\[9pt]");
                //**********************    计算含材料系数的面积AF2(mm^2)    **********************
                if (KEYID == 502)
                {
                    // For sheets, the writers are closed before CALKM because it opens both paths
                    // itself in append mode. They are reopened after it, so the area line follows
                    // the km text.
                    sw1.WriteLine("①计算纤维单向织物（布）的有效截面面积\\\\[9pt]");
                    sw1.Close();
                    sw2.Close();
                    CALKM(NF, EF, TF, out SKM);

                    SWJM1 = File.Open(pathname1, FileMode.Append, FileAccess.Write);
                    sw1 = new StreamWriter(SWJM1, Encoding.GetEncoding("GB2312"));
                    SWJM2 = File.Open(pathname2, FileMode.Append, FileAccess.Write);
                    sw2 = new StreamWriter(SWJM2);

                    // Afe = km·bf·tf. For example, km 0.9, width 200 mm and thickness 0.167 mm
                    // give 0.9×200×0.167 = 30.06 mm².
                    AF2 = SKM * BF * TF;

                    sw1.WriteLine
                    ("$A_{{fe}}=k_mA_f=k_mb_ft_f={0,7:F2}\\times{1,7:F1}\\times{2,5:F3}={3,7:F2}mm^2$\\\\[9pt]",
                    SKM, BF, TF, AF2);
                    sw2.WriteLine(" Afe=Km×Af=Km×Bf×tf={0,7:F2}×{1,5:F1}×{2,5:F3}={3,6:F2}mm^2",
                    SKM, BF, TF, AF2);
                }
                else if (KEYID == 504)
                {
                    sw1.WriteLine("①纤维条形板的有效截面面积\\\\[9pt]");
                    // For strips, BF already is the effective area, so it is taken as Afe
                    // unchanged and no km factor is applied.
                    AF2 = BF;
                    sw1.WriteLine("$A_{{fe}}={0,7:F2}mm^2$\\\\[9pt]", AF2);
                }
                //**********************    计算受压区高度x0    **********************
                sw1.WriteLine("②计算截面受压区高度和CFRP的拉应变\\\\[9pt]");
                sw1.WriteLine("由《混凝土结构加固设计规范》GB50367-2013式(10.2.3-2),\\ 先假设$\\psi_{f}=1.0$\\\\[9pt]");
                // ψf is first assumed to be 1.0, the full fiber design strength. The assumption is
                // checked once x0 is known and corrected by one round further down.
                XT = 1.0;
                // When the flange is no wider than the web, the section is treated as rectangular
                // and the force balance uses width b. Otherwise the first trial assumes the
                // neutral axis lies inside the flange and uses b'f.
                if (IBF <= IB)
                {
                    if (KDZ == 0)
                    {
                        sw1.WriteLine("$x_0=\\frac{\\psi_{f}f_{f}A_{fe}+f_{y0}A_{s0}-f'_{y0}A'_{s0}}{\\alpha_1f_{c0}b}$\\\\[9pt]");
                        // x0 = (ψf·ff·Afe + fy·As − fy·A's)/(α1·fc0·b). With ψf 1, ff 1600, Afe
                        // 30, fy 360, As 1500, A's 0, α1 1, fc0 14.3 and b 250 this gives (48000 +
                        // 540000)/3575 = 164.5 mm.
                        XC = (XT * FFS * AF2 + FY * AS - FY * ASB) / (ALF * ALF1 * IB);

                        sw1.WriteLine(
                        "$\\indent=\\frac{{{0,5:F2}\\times{1,5:F0}\\times{2,9:F1}+" +
                        "{3,4:F0}\\times{4,9:F1}-{5,4:F0}\\times{6,9:F1} }}{{{7,4:F2}\\times{8,4:F1}\\times{9,4}}}" +
                        "={10,7:F1}mm$\\\\[9pt]",
                        XT, FFS, AF2, FY, AS, FY, ASB, ALF, ALF1, IB, XC);

                        sw2.WriteLine(" x0=(ψf×Ff×Afe+Fy×As0-F'y0×A's0)/(α1×Fc×B)={0,7:F1}mm", XC);
                    }
                    else
                    {
                        sw1.WriteLine("$x_0=\\frac{\\gamma_{Ra}\\psi_{f}f_{f}A_{fe}+f_{y0}A_{s0}-f'_{y0}A'_{s0}}{\\alpha_1f_{c0}b}$\\\\[9pt]");
                        // The seismic form multiplies only the fiber force by γRa (GARA); the two
                        // steel forces enter unchanged.
                        XC = (GARA * XT * FFS * AF2 + FY * AS - FY * ASB) / (ALF * ALF1 * IB);

                        sw1.WriteLine(
                        "$\\indent=\\frac{{{0,6:F4}\\times{1,5:F2}\\times{2,5:F0}\\times{3,9:F1}+" +
                        "{4,4:F0}\\times{5,9:F1}-{6,4:F0}\\times{7,9:F1} }}{{{8,4:F2}\\times{9,4:F1}\\times{10,4}}}" +
                        "={11,7:F1}mm$\\\\[9pt]",
                        GARA, XT, FFS, AF2, FY, AS, FY, ASB, ALF, ALF1, IB, XC);

                        sw2.WriteLine(" x0=(γRa×ψf×Ff×Afe+Fy×As0-F'y0×A's0)/(α1×Fc×B)={0,7:F1}mm", XC);
                    }
                }
                else
                {
                    if (KDZ == 0)
                    {
                        sw1.WriteLine(" $x_0=\\frac{\\psi_{sp}f_{sp}A_{sp}+f_{y0}A_{s0}-f'_{y0}A'_{s0}}{\\alpha_1f_{c0}b'_f}$\\\\[9pt]".TrimStart());
                        // Same balance as the rectangular case but over the flange width b'f. It
                        // holds only while x0 stays within h'f, which is tested next.
                        XC = (XT * FFS * AF2 + FY * AS - FY * ASB) / (ALF * ALF1 * IBF);

                        sw1.WriteLine(
                        "$\\indent=\\frac{{{0,5:F2}\\times{1,5:F0}\\times{2,9:F1}+" +
                        "{3,4:F0}\\times{4,9:F1}-{5,4:F0}\\times{6,9:F1} }}{{{7,4:F2}\\times{8,4:F1}\\times{9,4}}}" +
                        "={10,7:F1}mm$\\\\[9pt]",
                        XT, FFS, AF2, FY, AS, FY, ASB, ALF, ALF1, IBF, XC);

                        sw2.WriteLine(" x0=(ψsp×Fpy×Asp+Fy×As-Fy×Asb)/(α1×Fc×B'f)={0,7:F1}mm", XC);
                    }
                    else
                    {
                        sw1.WriteLine("$x_0=\\frac{\\gamma_{Ra}\\psi_{sp}f_{sp}A_{sp}+f_{y0}A_{s0}-f'_{y0}A'_{s0}}{\\alpha_1f_{c0}b'_f}$\\\\[9pt]");
                        XC = (GARA * XT * FFS * AF2 + FY * AS - FY * ASB) / (ALF * ALF1 * IBF);

                        sw1.WriteLine(
                        "$\\indent=\\frac{{{0,6:F4}\\times{1,5:F2}\\times{2,5:F0}\\times{3,9:F1}+" +
                        "{4,4:F0}\\times{5,9:F1}-{6,4:F0}\\times{7,9:F1} }}{{{8,4:F2}\\times{9,4:F1}\\times{10,4}}}" +
                        "={11,7:F1}mm$\\\\[9pt]",
                        GARA, XT, FFS, AF2, FY, AS, FY, ASB, ALF, ALF1, IBF, XC);

                        sw2.WriteLine(" x0=(γRa×ψsp×Fpy×Asp+Fy×As-Fy×Asb)/(α1×Fc×B'f)={0,7:F1}mm", XC);
                    }

                    // If the trial depth leaves the flange, the overhanging parts (b'f − b)·h'f
                    // are taken as fully stressed at α1·fc0 and moved to the numerator. The
                    // remaining depth is then solved over the web width b.
                    if (XC > IHF)
                    {
                        sw1.WriteLine("求出的$x_0>h'_f$\\, 不符合假定，重求\\\\[9pt]");
                        if (KDZ == 0)
                        {
                            sw1.WriteLine(
                            "$x_0=\\frac{\\psi_{sp}f_{sp}A_{sp}+f_{y0}A_{s0}-\\alpha_1f_{c0}(b'_f-b)h'_f-f'_{y0}A'_{s0}}{\\alpha_1f_{c0}b}$\\\\[9pt]");
                            // Example: with b'f 500, b 250, h'f 100, α1 1 and fc0 14.3, the flange
                            // force 14.3×250×100 = 357500 N is subtracted before dividing by
                            // 14.3×250.
                            XC = (XT * FFS * AF2 + FY * AS - ALF * ALF1 * (IBF - IB) * IHF - FY * ASB) / (ALF * ALF1 * IB);
                            sw1.WriteLine("\\begin{small}");
                            sw1.WriteLine(
                            "$\\indent=\\frac{{" +
                            "{0,5:F2}\\times{1,5:F0}\\times{2,9:F1}+{3,4:F0}\\times{4,9:F1}" +
                            "-{5,4:F2}\\times{6,4:F1}\\times({7,4}-{8,4})\\times{9,3}" +
                            "-{10,4:F0}\\times{11,9:F1} }}" +
                            "{{{12,4:F2}\\times{13,4:F1}\\times{14,4}}}$\\\\[9pt]",
                            XT, FFS, AF2, FY, AS, ALF, ALF1, IBF, IB, IHF, FY, ASB, ALF, ALF1, IB);
                            sw1.WriteLine("\\end{small}");
                            sw1.WriteLine(
                            "$\\indent={0,7:F1}mm$\\\\[9pt]", XC);
                            sw2.WriteLine(" x0=(ψf×Ff×Afe+Fy×As0+α1×Fc×(B'f-B)h'f-Fy0×A's0)/(α1×Fc×B)={0,7:F1}mm", XC);
                        }
                        else if (KDZ >= 1)
                        {
                            sw1.WriteLine(
                            "$x_0=\\frac{\\gamma_{Ra}\\psi_{sp}f_{sp}A_{sp}+f_{y0}A_{s0}-\\alpha_1f_{c0}(b'_f-b)h'_f-f'_{y0}A'_{s0}}{\\alpha_1f_{c0}b}$\\\\[9pt]");
                            XC = (GARA * XT * FFS * AF2 + FY * AS - ALF * ALF1
                            * (IBF - IB) * IHF - FY * ASB) / (ALF * ALF1 * IB);
                            sw1.WriteLine("\\begin{small}");
                            sw1.WriteLine(
                            "$\\indent=\\frac{{" +
                            "{0,6:F4}\\times{1,5:F2}\\times{2,5:F0}\\times{3,9:F1}+{4,4:F0}\\times{5,9:F1}" +
                            "-{6,4:F2}\\times{7,4:F1}\\times({8,4}-{9,4})\\times{10,3}" +
                            "-{11,4:F0}\\times{12,9:F1} }}" +
                            "{{{13,4:F2}\\times{14,4:F1}\\times{15,4}}}$\\\\[9pt]",
                            GARA, XT, FFS, AF2, FY, AS, ALF, ALF1, IBF, IB, IHF, FY, ASB, ALF, ALF1, IB);
                            sw1.WriteLine("\\end{small}");
                            sw1.WriteLine(
                            "$\\indent={0,7:F1}mm$\\\\[9pt]", XC);
                            sw2.WriteLine(" x0=(γRa×ψf×Ff×Afe+Fy×As0+α1×Fc×(B'f-B)h'f-Fy0×A's0)/(α1×Fc×B)={0,7:F1}mm", XC);
                        }
                    }
                }


                //**********************    计算含钢筋的加固梁的截面高度X    **********************
                if (ASB > 0.01 && XC < 2.0 * IAB)
                {
                    sw1.WriteLine(
                    "算出的$x_0={0,6:F1}mm,$\\ 取$x_0=2a'={1,3}mm$\\\\[9pt]",
                    XC, 2 * IAB);
                    sw2.WriteLine(" 算出的x0={0,6:F1}mm, 取x0=2a'={1,3}mm", XC, 2 * IAB);
                    TXT = string.Format("算出的x0={0,6:F1}mm,取x0=2a'={1,3}mm", XC, 2 * IAB);
                    XC = 2.0 * IAB;
                }

                // Secondary loading is considered only when the service moment M0k (XMK, in kN·m)
                // exceeds 0.01. Otherwise the initial fiber strain εf0 is zero and drops out of
                // every later formula.
                if (XMK > 0.01)
                {
                    // ρte = As/(0.5·b·h). For As 1500, b 250 and h 600 it is 1500/75000 = 0.02.
                    RA = AS / (0.5 * IB * IH);
                    sw1.WriteLine(
                    "$\\rho_{{te}}=\\frac{{A_s}}{{0.5bh}}=\\frac{{{0,7:F1} }}{{0.5\\times{1,4}\\times{2,4}}}={3,7:F5}$\\\\[9pt]",
                    AS, IB, IH, RA);
                    // ALFF (αf) comes from CALALFF using the number of bar layers and ρte.
                    ALFF = ScsbmF.CALALFF(KDP, RA);
                    // σs0 = M0k·10^6/(0.87·As·h0), where the 10^6 converts kN·m to N·mm. M0k 100,
                    // As 1500 and h0 560 give 10^8/730800 = 136.8 MPa.
                    SB = XMK * 1.0E6 / (0.87 * AS * AS2);
                    sw1.WriteLine(
                    "$\\sigma_{{s0}}=\\frac{{M_{{0k}}}}{{0.87A_sh_0}}=\\frac{{{0,7:F2}\\times10^6}}{{0.87\\times{1,8:F1}\\times{2,4}}}={3,8:F1}MPa$\\\\[9pt]",
                    XMK, AS, IH - IA, SB);
                    sw1.WriteLine("查GB50367-2013表10.2.8,\\ 得$\\alpha_f={0,5:F2}$\\\\[9pt]", ALFF);
                    // When σs0 ≤ 150 MPa and ρte ≤ 0.05, αf is reduced to 90 %. In the example
                    // above both hold, so αf becomes 0.9·αf.
                    if (SB <= 150.0 && RA <= 0.05)
                    {
                        sw1.WriteLine(
                        "$\\sigma_{{s0}}\\leq 150MPa$,\\ 且$\\rho_{{te}}\\leq 0.05,\\ $取$\\alpha_f=0.9\\times{0,4:F2}={1,5:F3}$\\\\[9pt]", ALFF, 0.9 * ALFF);
                        ALFF = 0.9 * ALFF;
                    }
                    sw1.WriteLine("$\\epsilon_{f0}=\\frac{\\alpha_fM_{0k}}{E_sA_sh_0}=$");
                    // εf0 = αf·M0k·10^6/(Es·As·h0), with FY0 serving as Es. It is subtracted from
                    // the strain available in ψf and added to the denominator of ξfcb.
                    EF0 = ALFF * 1.0E6 * XMK / (FY0 * AS * AS2);
                    sw1.WriteLine(
                    "$\\frac{{{0,5:F3}\\times{1,7:F2}\\times10^6}}{{{2,7:F0}\\times{3,7:F1}\\times{4,4}}}={5,7:F5}$\\\\[9pt]",
                    ALFF, XMK, FY0, AS, IH - IA, EF0);
                    sw2.WriteLine(" εf0=α1×M0k/(Es×As×H0)={0,10:F8}", EF0);
                }
                else
                {
                    EF0 = 0.0;
                }

                //**********************    判断假定是否正确    **********************
                if (IBF <= IB)
                {
                    // IS records the section type for the capacity step: 0 rectangular, 1 flanged
                    // with x inside the flange, 2 flanged with x below it. Every path through this
                    // if sets it.
                    IS = 0;
                }
                else
                {
                    // XC1 keeps x0 as it stood for the printout. The type decision is made on it
                    // before the 2a' clamp below can change XC.
                    XC1 = XC;
                    if (XC1 <= IHF)
                    {
                        IS = 1;
                        sw1.WriteLine("$x_0={0,7:F1}mm\\leq h'_f$,\\ 属于第一类T形截面\\\\[9pt]", XC1);
                        // This clamp to 2a' is applied to first-type T sections without testing
                        // A's.
                        if (XC < 2.0 * IAB)
                        {
                            XC = 2.0 * IAB;
                            sw2.WriteLine(" x0<2a', 取x0=2a'={0,4}mm", IAB + IAB);
                            sw1.WriteLine(
                            "$x_0<2a'$,\\ 取$x_0=2a'={0,4}mm$\\\\[9pt]", IAB + IAB);
                        }
                    }
                    else
                    {
                        IS = 2;
                        sw1.WriteLine("$x_0={0,7:F1}mm> h'_f$,\\ 属于第二类T形截面\\\\[9pt]", XC1);
                    }
                }

                sw1.WriteLine("由初次求得的$x_0$求$\\psi_{f}$\\\\[9pt]");
                sw1.WriteLine
                ("$\\psi_f=\\frac{0.8\\epsilon_{cu}h/x_0-\\epsilon_{cu}-\\epsilon_{f0}}{\\epsilon_f}$\\\\[9pt]");
                // ψf = (0.8·εcu·h/x0 − εcu − εf0)/εf with εcu 0.0033, so 0.8·0.0033 = 0.00264. For
                // h 600, x0 150, εf0 0 and εf 0.01 it is (0.01056 − 0.0033)/0.01 = 0.726.
                XT = (0.00264 * IH / XC - 0.0033 - EF0) / EPSF;

                sw1.WriteLine(
                "\\indent$=\\frac{{0.8\\times0.0033\\times{0,4}/({1,7:F2})-0.0033-{2,7:F5} }}{{{3,5:F3} }}={4,8:F4}$\\\\[9pt]",
                IH, XC, EF0, EPSF, XT);

                sw2.WriteLine(" ψf=(0.8×0.0033×H/X-0.0033-εf0)/εf={0,11:F7}", XT);

                // Values above 1 are cut to 1. With x0 100 in the same example, ψf would be 1.254
                // and is taken as 1.
                if (XT > 1.0)
                {
                    sw1.WriteLine("$\\psi_{f}>1$,\\ 取$\\psi_{f}=1.0$\\\\[9pt]");
                    XT = 1.0;
                }
                //===============================================
                if (XT >= 1.0)
                {
                    // With ψf at 1, the original assumption holds and x0 is adopted without a
                    // second pass.
                    XC1 = XC;
                    sw1.WriteLine("取$x=x_0,\\ \\psi_{f}$与原假设的相同,\\ $x$不必重算。\\\\[9pt]");
                }
                else if (XT < 1.0)
                {
                    // Otherwise exactly one correction round follows: x1 from the reduced ψf, a
                    // blended x, a second ψf from that x, and a final x from the second ψf.
                    sw1.WriteLine("$\\psi_{f}<1$与原假设的不相同,\\ 下面重算$x$\\\\[9pt]");
                    // Types 0 and 1 both use the rectangular balance over width b here, including
                    // type 1, where the first trial used b'f.
                    if (IS < 2)
                    {
                        if (KDZ == 0)
                        {
                            X3 = (XT * FFS * AF2 + FY * AS - FY * ASB) / (ALF * ALF1 * IB);
                            sw2.WriteLine(" x1=(ψf×Ff×Afe+Fy0×As0-Fy0×A's0)/(α1×Fc×B)={0,7:F1}mm", X3);

                            sw1.WriteLine(
                            "$x_1=\\frac{{{0,7:F3}\\times{1,5:F0}\\times{2,7:F1}" +
                            "+{3,4:F0}\\times{4,7:F1}-{5,4:F0}\\times{6,7:F1} }}" +
                            "{{{7,4:F2}\\times{8,4:F1}\\times{9,4}}}" +
                            "={10,7:F1}mm$\\\\[9pt]",
                            XT, FFS, AF2, FY, AS, FY, ASB, ALF, ALF1, IB, X3);
                        }
                        else
                        {
                            X3 = (GARA * XT * FFS * AF2 + FY * AS - FY * ASB) / (ALF * ALF1 * IB);

                            sw2.WriteLine(" x1=(γRa×ψf×Ff×Afe+Fy0×As0-Fy0×A's0)/(α1×Fc×B)={0,7:F1}mm", X3);

                            sw1.WriteLine(
                            "$x_1=\\frac{{{0,6:F4}\\times{1,7:F3}\\times{2,5:F0}\\times{3,7:F1}" +
                            "+{4,4:F0}\\times{5,7:F1}-{6,4:F0}\\times{7,7:F1} }}" +
                            "{{{8,4:F2}\\times{9,4:F1}\\times{10,4}}}" +
                            "={11,7:F1}mm$\\\\[9pt]",
                            GARA, XT, FFS, AF2, FY, AS, FY, ASB, ALF, ALF1, IB, X3);
                        }
                    }
                    else if (IS == 2)
                    {
                        if (KDZ == 0)
                        {
                            X3 = (XT * FFS * AF2 + FY * AS - ALF * ALF1 * (IBF - IB) * IHF - FY * ASB) / (ALF * ALF1 * IB);
                            sw2.WriteLine(" x1=(ψf×Ff×Afe+Fy0×As0-α1×Fc×(b'f-b)-Fy0×A's0)/(α1×Fc×B)={0,7:F1}mm", X3);

                            sw1.WriteLine("\\begin{small}");
                            sw1.WriteLine(
                            "$x_1=\\frac{{" +
                            "{0,7:F3}\\times{1,5:F0}\\times{2,7:F1}+{3,4:F0}\\times{4,7:F1}" +
                            "-{5,4:F2}\\times{6,4:F1}\\times({7,4}-{8,4})\\times{9,3}" +
                            "-{10,4:F0}\\times{11,7:F1} }}" +
                            "{{{12,4:F2}\\times{13,4:F1}\\times{14,4}}}" +
                            "={15,7:F1}mm$\\\\[9pt]",
                            XT, FFS, AF2, FY, AS, ALF, ALF1, IBF, IB, IHF, FY, ASB, ALF, ALF1, IB, X3);
                            sw1.WriteLine("\\end{small}");
                        }
                        else
                        {
                            X3 = (GARA * XT * FFS * AF2 + FY * AS - ALF * ALF1
                            * (IBF - IB) * IHF - FY * ASB) / (ALF * ALF1 * IB);
                            sw1.WriteLine("\\begin{small}");
                            sw2.WriteLine(" x1=(γRa×ψf×Ff×Afe+Fy0×As0-α1×Fc×(b'f-b)-Fy0×A's0)/(α1×Fc×B)={0,7:F1}mm", X3);
                            sw1.WriteLine(
                            "$x_1=\\frac{{" +
                            "{0,6:F4}\\times{1,7:F3}\\times{2,5:F0}\\times{3,7:F1}+{4,4:F0}\\times{5,7:F1}" +
                            "-{6,4:F2}\\times{7,4:F1}\\times({8,4}-{9,4})\\times{10,3}" +
                            "-{11,4:F0}\\times{12,7:F1} }}" +
                            "{{{13,4:F2}\\times{14,4:F1}\\times{15,4}}}" +
                            "={16,7:F1}mm$\\\\[9pt]",
                            GARA, XT, FFS, AF2, FY, AS, ALF, ALF1, IBF, IB, IHF, FY, ASB, ALF, ALF1, IB, X3);
                            sw1.WriteLine("\\end{small}");
                        }
                    }
                    // If x1 differs from x0 by more than 5 mm, the two are averaged; otherwise x1
                    // is taken. For example, x0 150 and x1 120 give 135 mm, while x0 150 and x1
                    // 147 give 147 mm.
                    if (Math.Abs(X3 - XC) > 5.0)
                    {
                        XC1 = (XC + X3) / 2.0;
                        sw1.WriteLine("$x_1$与$x_0$相差大于5,\\ 取$x=(x_0+x_1)/2={0,7:F1}mm$\\\\[9pt]", XC1);
                    }
                    else
                    {
                        XC1 = X3;
                        sw1.WriteLine("$x_1$与$x_0$相差不大于5,\\ 取$x=x_1={0,7:F1}mm$\\\\[9pt]", XC1);
                    }

                    sw1.WriteLine("由求得的$x$求$\\psi_{f}$\\\\[9pt]");
                    // The second ψf is computed from the blended x and is not capped at 1, so a
                    // value above 1 reaches the final x formula unchanged.
                    XT = (0.00264 * IH / XC1 - 0.0033 - EF0) / EPSF;

                    // EF0 is printed scaled by 10^4 next to a ×10^-4 label, so the small strain
                    // reads as a plain number.
                    sw1.WriteLine(
                    "$\\psi_{{f}}=\\frac{{0.8\\times0.0033\\times{0,4}/{1,9:F2}-0.0033-{2,6:F3}" +
                    "\\times10^{{-4}}}}{{{3,5:F3} }}$\\\\[9pt]",
                    IH, XC1, EF0 * 10000, EPSF);
                    sw1.WriteLine(
                    "$=\\frac{{{0,8:F6}-0.0033-{1,8:F6} }}{{" +
                    "{2,5:F3} }}={3,7:F4}$\\\\[9pt]",
                    0.00264 * IH / XC1, EF0, EPSF, XT);

                    sw2.WriteLine(" ψf=(0.8×0.0033×h/x-0.0033-εsp0)/εsf={0,7:F3}", XT);
                    sw1.WriteLine("下面重算$x$\\\\[9pt]");
                    // The final x uses the second ψf in the same formula as x1. It is written into
                    // XC1, which becomes the depth used for classification and capacity.
                    if (IS < 2)
                    {
                        if (KDZ == 0)
                        {
                            XC1 = (XT * FFS * AF2 + FY * AS - FY * ASB) / (ALF * ALF1 * IB);
                            sw2.WriteLine(" x=(ψf×Ff×Afe+Fy0×As0-Fy0×A's0)/(α1×Fc×B)={0,7:F1}mm", XC1);

                            sw1.WriteLine(
                            "$x=\\frac{{{0,7:F3}\\times{1,5:F0}\\times{2,7:F1}+{3,4:F0}\\times{4,7:F1}" +
                            "-{5,4:F0}\\times{6,7:F1} }}{{{7,4:F2}\\times{8,4:F1}\\times{9,4}}}" +
                            "={10,7:F1}mm$\\\\[9pt]",
                            XT, FFS, AF2, FY, AS, FY, ASB, ALF, ALF1, IB, XC1);
                        }
                        else
                        {
                            XC1 = (GARA * XT * FFS * AF2 + FY * AS - FY * ASB) / (ALF * ALF1 * IB);

                            sw2.WriteLine(" x=(γRa×ψf×Ff×Afe+Fy0×As0-Fy0×A's0)/(α1×Fc×B)={0,7:F1}mm", XC1);

                            sw1.WriteLine(
                            "$x=\\frac{{{0,6:F4}\\times{1,7:F3}\\times{2,5:F0}\\times{3,7:F1}+" +
                            "{4,4:F0}\\times{5,7:F1}-{6,4:F0}\\times{7,7:F1} }}{{{8,4:F2}\\times{9,4:F1}\\times{10,4}}}" +
                            "={11,7:F1}mm$\\\\[9pt]",
                            GARA, XT, FFS, AF2, FY, AS, FY, ASB, ALF, ALF1, IB, XC1);
                        }
                    }
                    else if (IS == 2)
                    {
                        if (KDZ == 0)
                        {
                            XC1 = (XT * FFS * AF2 + FY * AS - ALF * ALF1 * (IBF - IB) * IHF - FY * ASB) / (ALF * ALF1 * IB);
                            sw2.WriteLine(" x=(ψf×Ff×Afe+Fy0×As0-α1×Fc×(b'f-b)-Fy0×A's0)/(α1×Fc×B)={0,7:F1}mm", XC1);

                            sw1.WriteLine("\\begin{small}");
                            sw1.WriteLine(
                            "$x=\\frac{{" +
                            "{0,7:F3}\\times{1,5:F0}\\times{2,7:F1}+{3,4:F0}\\times{4,7:F1}" +
                            "-{5,4:F2}\\times{6,4:F1}\\times({7,4}-{8,4})\\times{9,3}" +
                            "-{10,4:F0}\\times{11,7:F1} }}" +
                            "{{{12,4:F2}\\times{13,4:F1}\\times{14,4}}}" +
                            "={15,7:F1}mm$\\\\[9pt]",
                            XT, FFS, AF2, FY, AS, ALF, ALF1, IBF, IB, IHF, FY, ASB, ALF, ALF1, IB, XC1);
                            sw1.WriteLine("\\end{small}");
                        }
                        else
                        {
                            XC1 = (GARA * XT * FFS * AF2 + FY * AS - ALF * ALF1
                            * (IBF - IB) * IHF - FY * ASB) / (ALF * ALF1 * IB);

                            sw2.WriteLine(" x=(γRa×ψf×Ff×Afe+Fy0×As0-α1×Fc×(b'f-b)-Fy0×A's0)/(α1×Fc×B)={0,7:F1}mm", XC1);

                            sw1.WriteLine(
                            "\\begin{small}");
                            sw1.WriteLine(
                            "$x=\\frac{{" +
                            "{0,6:F4}\\times{1,7:F3}\\times{2,5:F0}\\times{3,7:F1}+" +
                            "{4,4:F0}\\times{5,7:F1}-{6,4:F2}\\times{7,4:F1}\\times({8,4}-{9,4})\\times{10,3}" +
                            "-{11,4:F0}\\times{12,7:F1} }}" +
                            "{{{13,4:F2}\\times{14,4:F1}\\times{15,4}}}" +
                            "={16,7:F1}mm$\\\\[9pt]",
                            GARA, XT, FFS, AF2, FY, AS, ALF, ALF1, IBF, IB, IHF, FY, ASB, ALF, ALF1, IB, XC1);
                            sw1.WriteLine(
                            "\\end{small}");
                        }
                    }
                    // If the second ψf is at least 1, the final x is replaced by the mean of x0
                    // and that x. The printed note states that substituting back would otherwise
                    // repeat without end.
                    if (XT >= 1.0)
                    {
                        XC1 = (XC + XC1) / 2.0;
                        sw1.WriteLine(
                        "取$\\psi_{{sp}}=1.0$,\\ 代回是无限往复,\\ 故取上两次平均值$x={0,7:F1}mm$\\\\[9pt]", XC1);
                        sw2.WriteLine(" 取ψf=1, 代回是无限往复, 故取上两次平均值x={0,7:F1}mm", XC1);
                    }
                }

                //**********************    判断适合“欠量加固”还是“适量加固”    **********************
                sw1.WriteLine("③判断是否属于“适量加固”\\\\[9pt]");
                // ES is the value printed as ξ before the factor 0.85. X3 is reused here as the
                // upper depth limit 0.85·ξ·h; for example, 0.85×0.5×600 = 255 mm.
                ES = Rcmbm.CKMAX(FC, ISS);
                X3 = 0.85 * ES * IH;
                sw1.WriteLine(
                "$\\xi_{{fb}}h=0.85\\times{0,5:F3}\\times{1,4}={2,5:F3}\\times{3,4}={4,6:F1}mm$\\\\[9pt]",
                ES, IH, 0.85 * ES, IH, X3);
                // ξfcb = 0.8·εcu/(εcu + εf + εf0), with εf fixed at 0.01 in this step rather than
                // taken from EPSF. For εf0 0 it is 0.00264/0.0133 = 0.1985, so with h 600 the
                // lower limit is 119.1 mm.
                XC5 = 0.00264 / (0.0133 + EF0);
                sw1.WriteLine(
                "$\\xi_{{fcb}}=\\frac{{0.8\\epsilon_{{cu}}}}{{\\epsilon_{{cu}}+\\epsilon_f+\\epsilon_{{f0}}}}" +
                "=\\frac{{0.8\\times0.0033}}{{0.0033+0.01+{0,7:F4} }}={1,5:F3}$\\\\[9pt]",
                EF0, XC5);

                XC6 = XC5 * (double)IH;
                sw1.WriteLine(
                "$\\xi_{{fcb}}h={0,5:F3}\\times{1,4}={2,6:F1}mm$\\\\[9pt]",
                XC5, IH, XC6);
                //**********************    计算含钢筋的加固梁的截面高度X    **********************
                if (ASB >= 0.1)
                {
                    // With compression steel present, the adopted x is raised to at least 2a'
                    // before classification and capacity, so CALFMU then takes its
                    // moment-about-compression-steel branch.
                    if (XC1 < 2 * IAB)
                    {
                        XC1 = 2.0 * IAB;
                        sw2.WriteLine(" x<2a', 取x=2a'={0,4}mm", IAB + IAB);
                        sw1.WriteLine(
                        "$x<2a'$,\\ 取$x=2a'={0,4}mm$\\\\[9pt]", IAB + IAB);
                    }
                }

                // An x above 0.85·ξ·h skips the capacity entirely and only prints that the
                // requirement is not met. TXT then keeps whatever message it already held.
                if (XC1 <= X3)
                {
                    // Below ξfcb·h the case is labelled under-strengthened, and from ξfcb·h up to
                    // the limit adequately strengthened. Both labels lead to the same capacity
                    // calculation.
                    if (XC1 < XC6)
                    {
                        sw2.WriteLine(" x≤ξ_{fcb}h, 属于“欠量加固”");
                        sw1.WriteLine(
                        "$x\\leq \\xi_{fcb}h$,\\ 属于“欠量加固”\\\\[9pt]");
                    }
                    else if (XC1 >= XC6 && XC1 <= X3)
                    {
                        sw2.WriteLine(" ξ_{fcb}h≤x≤ξ_{fb}h, 属于\"适量加固\"");
                        sw1.WriteLine(
                        "$\\xi_{fcb}h\\leq x \\leq \\xi_{fb}h$,\\ 属于“适量加固”\\\\[9pt]");
                    }

                    sw2.WriteLine(" ④加固梁正截面承载力");
                    sw1.WriteLine("④加固梁正截面承载力\\\\[9pt]");

                    // Closed before the capacity routines, which open both files themselves in
                    // append mode, and reopened after them so step ⑤ follows their output.
                    sw1.Close();
                    sw2.Close();
                    // Rectangular sections use CALFMU with width b. Flanged sections use CALFMU
                    // with b'f while x ≤ h'f, and CALFMU2 otherwise. ALF and ALF1 land in the
                    // callees' ALF1 and FC slots, so their product is the same α1·fc0 used above.
                    if (IS == 0)
                    {
                        CALFMU(KEYID, IA, IAB, IB, IH, KDZ, ALF, AS, ASB, ALF1, FY, XT, FFS, AF2, GARA, XC1, out XMUO);
                    }
                    else if (IS >= 1)
                    {
                        if (XC1 <= IHF)
                        {
                            CALFMU(KEYID, IA, IAB, IBF, IH, KDZ, ALF, AS, ASB, ALF1, FY, XT, FFS, AF2, GARA, XC1, out XMUO);
                        }
                        else
                        {
                            CALFMU2(IA, IAB, IB, IH, IBF, IHF, KDZ, ALF, AS, ASB, ALF1, FY, GARA, XC1, out XMUO);
                        }
                    }

                    SWJM1 = File.Open(pathname1, FileMode.Append, FileAccess.Write);
                    sw1 = new StreamWriter(SWJM1, Encoding.GetEncoding("GB2312"));
                    SWJM2 = File.Open(pathname2, FileMode.Append, FileAccess.Write);
                    sw2 = new StreamWriter(SWJM2);
                    if (KDZ == 0)
                    {
                        sw2.WriteLine(" ⑤验算承载力提高程度");
                        sw1.WriteLine("⑤验算承载力提高程度\\\\[9pt]");
                        // ERR is the percentage gain over the original capacity. For example, 300
                        // against 200 kN·m gives 50 %, above the 40 % cap, so 1.4×200 = 280 kN·m
                        // is reported as the adopted value.
                        ERR = 100 * ((1.0E-6) * XMUO - (1.0E-6) * XMU) / ((1.0E-6) * XMU);
                        sw2.WriteLine
                        (" {{Mu-Mu0}}/{{Mu0}}×100%={{{0,7:F2}-{1,7:F2} }}/{{{2,7:F2} }}×100%={3,6:F2}%",
                        (1.0E-06) * XMUO, (1.0E-06) * XMU, (1.0E-06) * XMU, ERR);
                        sw1.WriteLine(
                        "$\\frac{{M_u-M_{{u0}}}}{{M_{{u0}}}}\\times100\\%=\\frac{{{0,7:F2}-{1,7:F2} }}{{{2,7:F2} }}\\times100\\%={3,6:F2}\\%$\\\\[9pt]",
                        (1.0E-06) * XMUO, (1.0E-06) * XMU, (1.0E-06) * XMU, ERR);

                        // The 40 % cap changes only the reported text; XMUO itself keeps the
                        // computed capacity.
                        if (ERR <= 40.0)
                        {
                            TXT = string.Format("Mu={0,7:F2}kN·m,承载力提高{1,5:F1}%",
                            (1.0E-06) * XMUO, ERR);
                        }
                        else
                        {
                            TXT = string.Format("Mu={0,7:F2}kN·m,承载力提高{1,5:F1}%,采用40%={2,7:F2}kN·m",
                            (1.0E-06) * XMUO, ERR, (1.4E-06) * XMU);
                            sw1.WriteLine("采用承载力提高40\\%,\\ $M_u={0,7:F2}kN\\bullet m$\\\\[9pt]", (1.4E-06) * XMU);
                        }
                    }
                    else
                    {
                        // On seismic paths both sides of the ratio are seismic values: XMOX from
                        // the capacity routine against XMO from the original-beam step.
                        XMOX = XMUO;
                        sw1.WriteLine("⑤验算承载力提高程度\\\\[9pt]");
                        ERR = 100 * ((1.0E-6) * XMOX - (1.0E-6) * XMO) / ((1.0E-6) * XMO);
                        sw1.WriteLine(
                        "$\\frac{{M_{{uE}}-M_{{u0E}}}}{{M_{{u0E}}}}\\times100\\%=" +
                        "\\frac{{{0,7:F2}-{1,7:F2} }}{{{2,7:F2} }}\\times100\\%={3,6:F2}\\%$\\\\[9pt]",
                        (1.0E-06) * XMOX, (1.0E-06) * XMO, (1.0E-06) * XMO, ERR);
                        if (ERR <= 40.0)
                        {
                            TXT = string.Format("MuE={0,7:F2}kN·m,承载力提高{1,5:F1}%",
                            (1.0E-06) * XMOX, ERR);
                        }
                        else
                        {
                            TXT = string.Format("MuE={0,7:F2}kN·m,承载力提高{1,5:F1}%,采用40%={2,7:F2}kN·m",
                            (1.0E-06) * XMOX, ERR, (1.4E-06) * XMO);
                            sw1.WriteLine("采用承载力提高40\\%,\\ $M_u={0,7:F2}kN\\bullet m$\\\\[9pt]", (1.4E-06) * XMO);
                        }
                    }
                    // The anchorage length is computed for every id except 504. The TXT summaries
                    // below are rebuilt to include it.
                    if (KEYID != 504)
                    {
                        //**********************   计算纤维布粘贴延伸长度  **********************
                        sw2.WriteLine(" ⑥计算纤维布粘贴延伸长度");
                        sw1.WriteLine("⑥计算纤维布粘贴延伸长度\\\\[9pt]");
                        // The bond strength ff,v is 0.4·ft held between 0.40 and 0.70 MPa. ft 1.43
                        // gives 0.572, which is kept; ft 0.9 gives 0.36, which is raised to 0.40.
                        RBC = Rcmjpj1.GETFT(FC);
                        FFY = 0.4 * RBC;
                        if (FFY < 0.4)
                        {
                            FFY = 0.40;
                            sw1.WriteLine(
                            "$f_t={0,5:F2}MPa,\\ 0.4f_t={1,5:F3}MPa$,\\ 取$f_{{f,v}}={2,5:F3}MPa$\\\\[9pt]",
                            RBC, 0.4 * RBC, FFY);
                        }
                        else if (FFY > 0.7)
                        {
                            FFY = 0.7;
                            sw1.WriteLine(
                            "$f_t={0,5:F2}MPa,\\ 0.4f_t={1,5:F3}MPa$,\\ 取$f_{{f,v}}={2,5:F3}MPa$\\\\[9pt]",
                            RBC, 0.4 * RBC, FFY);
                        }
                        else
                        {
                            sw1.WriteLine(
                            "$f_t={0,5:F2}MPa,\\ 0.4f_t={1,5:F3}MPa$,\\ 取$f_{{f,v}}={2,5:F3}MPa$\\\\[9pt]",
                            RBC, 0.4 * RBC, FFY);
                        }
                        sw1.WriteLine("据GB50367-2013式(10.2.5)\\\\[9pt]");
                        // lc = ff·tf/ff,v + 200 mm. For example, ff 1600, tf 0.167 and ff,v 0.572
                        // give 267.2/0.572 + 200 = 667.1 mm.
                        AC4 = FFS * TF / FFY + 200.0;
                        sw1.WriteLine(
                        "$l_c\\geq 200+f_ft_f/f_{{f,v}}=200+{0,5:F0}\\times{1,5:F3}" +
                        "/{2,5:F3}={3,7:F1}mm$\\\\[9pt]",
                        FFS, TF, FFY, AC4);
                        sw2.WriteLine(
                        " Lc≥200+Ff×tf/Ff,v=200+{0,5:F0}×{1,5:F3}/{2,5:F3}={3,7:F1}mm",
                        FFS, TF, FFY, AC4);
                        // These summaries replace the ones set just above, so the anchorage length
                        // joins the capacity and gain in TXT.
                        if (KDZ == 0)
                        {
                            if (ERR <= 40.0)
                            {
                                TXT = string.Format("Mu={0,7:F2}kN·m,承载力提高{1,5:F1}%,Lc≥{2,7:F1}mm",
                                (1.0E-06) * XMUO, ERR, AC4);
                            }
                            else
                            {
                                TXT = string.Format("Mu={0,7:F2}kN·m,承载力提高{1,5:F1}%,采用40%={2,7:F2}kN·m,Lc≥{3,7:F1}mm",
                                (1.0E-06) * XMUO, ERR, (1.4E-06) * XMU, AC4);
                            }
                        }
                        else
                        {
                            if (ERR <= 40.0)
                            {
                                TXT = string.Format("MuE={0,7:F2}kN·m,承载力提高{1,5:F1}%,Lc={2,7:F1}mm",
                                (1.0E-06) * XMOX, ERR, AC4);
                            }
                            else
                            {
                                TXT = string.Format("MuE={0,7:F2}kN·m,承载力提高{1,5:F1}%,采用40%={2,7:F2}kN·m,Lc≥{3,7:F1}mm",
                                (1.0E-06) * XMOX, ERR, (1.4E-06) * XMO, AC4);
                            }
                        }
                    }
                    else
                    {
                        // Strip plates get the same capacity summaries without an anchorage
                        // length.
                        if (KDZ == 0)
                        {
                            if (ERR <= 40.0)
                            {
                                TXT = string.Format("Mu={0,7:F2}kN·m,承载力提高{1,5:F1}%",
                                (1.0E-06) * XMUO, ERR);
                            }
                            else
                            {
                                TXT = string.Format("Mu={0,7:F2}kN·m,承载力提高{1,5:F1}%,采用40%={2,7:F2}kN·m",
                                (1.0E-06) * XMUO, ERR, (1.4E-06) * XMU);
                            }
                        }
                        else
                        {
                            if (ERR <= 40.0)
                            {
                                TXT = string.Format("MuE={0,7:F2}kN·m,承载力提高{1,5:F1}%",
                                (1.0E-06) * XMOX, ERR);
                            }
                            else
                            {
                                TXT = string.Format("MuE={0,7:F2}kN·m,承载力提高{1,5:F1}%,采用40%={2,7:F2}kN·m",
                                (1.0E-06) * XMOX, ERR, (1.4E-06) * XMO);
                            }
                        }
                    }
                }
                else
                {
                    // X3 at this point is the 0.85·ξ·h limit from step ③, not the recomputed
                    // depth.
                    sw2.WriteLine(" x>0.85ξb×h={0,6:F1}mm, 不满足要求。", X3);
                    sw1.WriteLine(
                    "x> \\xi_{{b,f}}h=0.85\\times{0,5:F3}\\times{1,4}={2,6:F4}mm,\\ $不满足要求。\\\\[9pt]",
                    ES, IH, X3);
                }
            }

            // The summary is handed out through the shared StaticParameter.TXT before the document
            // is closed.
            StaticParameter.TXT = TXT;

            // Every path arrives here with both writers open, so this is the single place where
            // the LaTeX document is ended and both files are flushed.
            sw1.WriteLine("\\end{document}");
            sw1.Close();
            sw2.Close();
        }
        #endregion

        #region 子程序CALKM 计算纤维系数
        /// <summary>
        /// CALKM 计算纤维系数
        /// </summary>
        /// <param name="NF">纤维布层数</param>
        /// <param name="EF">纤维布的弹性间常数</param>
        /// <param name="TF">纤维布的厚度</param>
        /// <param name="SKM">纤维布强度系数</param>
        public static void CALKM(int NF, double EF, double TF, out double SKM)
        {
            string pathname1 = "temp9.tex";
            string pathname2 = "text8.tex";

            // Both paths are opened in append mode with the default sharing, so the caller has to
            // close its own writers on them first or the open fails.
            FileStream SWJM1 = new FileStream(pathname1, FileMode.Append, FileAccess.Write);
            StreamWriter sw1 = new StreamWriter(SWJM1, Encoding.GetEncoding("GB2312"));
            FileStream SWJM2 = new FileStream(pathname2, FileMode.Append, FileAccess.Write);
            StreamWriter sw2 = new StreamWriter(SWJM2);


            // One layer or fewer gives km 1.0 and writes nothing. More layers use km = 1.16 −
            // nf·Ef·tf/308000, capped at 0.9.
            if (NF <= 1)
            {
                SKM = 1.0;
            }
            else
            {
                // Example: nf 2, Ef 230000 and tf 0.167 give 1.16 − 76820/308000 = 0.911, which is
                // capped to 0.9. nf 3 gives 0.786, which is kept.
                SKM = 1.16 - NF * EF * TF / 308000.0;
                sw1.WriteLine(
                "$k_m=1.16-\\frac{{n_fE_ft_f}}{{308000}}=1.16-\\frac{{{0,2}\\times{1,9:F0}\\times{2,6:F3} }}{{308000}}={3,5:F3}$\\\\[9pt]",
                NF, EF, TF, SKM);
                sw2.WriteLine(" Km =1.16-(Nf×Ef×tf)/308000=1.16-({0,2}×{1,9:F0}×{2,6:F3})/308000={3,5:F3}", NF, EF, TF, SKM);
                if (SKM > 0.9)
                {
                    SKM = 0.9;
                    sw2.WriteLine(" 取Km=0.9");
                    sw1.WriteLine("取$k_m=0.9$\\\\[9pt]");
                }
            }
            sw1.Close();
            sw2.Close();
        }
        #endregion

        #region 子程序HEAD5012 软件开始处理
        /// <summary>
        /// HEAD5012 软件开始处理
        /// </summary>
        /// <param name="KEYID">界面ID号</param>
        /// <param name="NMGJ">工程名</param>
        /// <param name="IA">截面受拉侧边a</param>
        /// <param name="IAB">截面受压侧边距a'</param>
        /// <param name="IB">截面宽度b</param>
        /// <param name="IH">截面高度h</param>
        /// <param name="IBF">受压翼缘宽度b'f</param>
        /// <param name="IHF">受压翼缘高度h'f</param>
        /// <param name="ICS">混凝土强度等级</param>
        /// <param name="ISS">钢筋强度等级</param>
        /// <param name="JSS">纤维类型</param>
        /// <param name="KZY">构件重要性系数</param>
        /// <param name="KDP">钢筋排数</param>
        /// <param name="KDZ">是否考虑地震</param>
        /// <param name="LABC">A,B,C级抗震设防级</param>
        /// <param name="NF">纤维布层数</param>
        /// <param name="AS">原受拉钢筋截面积</param>
        /// <param name="ASB">原受压钢筋截面积</param>
        /// <param name="XMK">不考虑二次受力时是0</param>
        /// <param name="XM2">弯矩设计值</param>
        /// <param name="EF">纤维布的弹性间常数</param>
        /// <param name="EPSF">纤维布的极限应变</param>
        /// <param name="FFS">纤维布的抗拉抗压设计强度</param>
        public static void
        HEAD5012(int KEYID, string NMGJ, int IA, int IAB, int IB, int IH, int IBF,
        int IHF, int ICS, int ISS, int JSS, int KZY, int KDP, int KDZ, int LABC,
        int NF, double AS, double ASB, double XMK, double XM2, double ERW, double TF,
        out double EF, out double EPSF, out double FFS)
        {
            // EF and EPSF are filled by the 501/502 sheet and 503/504 plate branches, and the
            // 601/602 branch fills only FFS. Elsewhere all three stay 0.
            EF = 0.0;
            EPSF = 0.0;
            FFS = 0.0;
            double FC, ALF1, FY0, FY, RA, XI;
            string TIT;

            string pathname1 = "temp9.tex";
            string pathname2 = "text8.tex";

            // text8.tex is recreated here with FileMode.Create, so the plain-text report starts
            // with this title line.
            FileStream SWJM2 = new FileStream(pathname2, FileMode.Create, FileAccess.Write);
            StreamWriter sw2 = new StreamWriter(SWJM2);
            // Each of the six ids 501–504 and 601–602 gets its own title. Any other id writes no
            // title line, and TEXHEAD2 is not called.
            if (KEYID == 501)
            {
                TIT = "粘纤维单向织物（布）加固梁正截面受弯承载力设计";
                Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, KEYID, NMGJ, TIT);
                sw2.WriteLine(" 粘纤维单向织物（布）梁正截面受弯承载力设计");
            }
            if (KEYID == 502)
            {
                TIT = "粘纤维单向织物（布）加固梁正截面受弯承载力复核";
                Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, KEYID, NMGJ, TIT);
                sw2.WriteLine(" 粘纤维单向织物（布）梁正截面受弯承载力复核");
            }
            if (KEYID == 503)
            {
                TIT = "粘纤维条形板加固梁正截面受弯承载力设计";
                Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, KEYID, NMGJ, TIT);
                sw2.WriteLine(" 粘纤维条形板加固梁正截面受弯承载力设计");
            }
            if (KEYID == 504)
            {
                TIT = "粘纤维条形板加固梁正截面受弯承载力复核";
                Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, KEYID, NMGJ, TIT);
                sw2.WriteLine(" 粘纤维条形板梁正截面受弯承载力复核");
            }
            if (KEYID == 601)
            {
                TIT = "钢丝绳网片-聚合物砂浆加固梁正截面受弯承载力设计";
                Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, KEYID, NMGJ, TIT);
                sw2.WriteLine(" 钢丝绳网片-聚合物砂浆加固梁正截面受弯承载力设计");
            }
            if (KEYID == 602)
            {
                TIT = "钢丝绳网片-聚合物砂浆加固梁正截面受弯承载力复核";
                Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, KEYID, NMGJ, TIT);
                sw2.WriteLine(" 钢丝绳网片-聚合物砂浆加固梁正截面受弯承载力复核");
            }

            // temp9.tex is opened only after TEXHEAD2 has run and is appended to, so the input
            // tables follow whatever already stands in the file.
            FileStream SWJM1 = new FileStream(pathname1, FileMode.Append, FileAccess.Write);
            StreamWriter sw1 = new StreamWriter(SWJM1, Encoding.GetEncoding("GB2312"));
            sw1.WriteLine("四、输入信息\\\\");
            sw1.WriteLine("1、原构件信息\\\\");
            sw1.WriteLine("\\begin{tabbing}");
            sw1.WriteLine("\\hspace{{4em}}\\= 截面宽度：\\ $b={0,4}mm$\\\\", IB);
            sw1.WriteLine("\\>截面高度：  \\ $h={0,4}mm$\\\\", IH);
            sw1.WriteLine("\\>截面受压翼缘宽度：\\ $b'_f={0,4}mm$\\\\", IBF);
            sw1.WriteLine("\\>截面受压翼缘高度：\\ $h'_f={0,4}mm$\\\\", IHF);
            sw1.WriteLine("\\>受拉钢筋合力点至砼近边距离：\\ $a={0,3}mm$\\\\", IA);
            // The a' row is shown only when the compression steel area exceeds 0.01 mm². Bar-layer
            // values other than 1 or 2 print no layer row.
            if (ASB > 0.01)
            {
                sw1.WriteLine("\\>受压钢筋合力点至砼近边距离：\\ $a'={0,3}mm$\\\\", IAB);
            }
            if (KDP == 1)
            {
                sw1.WriteLine("\\>受拉钢筋排数：\\ 1排\\\\");
            }
            else if (KDP == 2)
            {
                sw1.WriteLine("\\>受拉钢筋排数：\\ 2排\\\\");
            }
            sw1.WriteLine("\\>混凝土强度等级：\\ C{0,2}\\\\", ICS);
            sw1.WriteLine("\\>钢筋强度等级：  \\ HRB{0,3}\\\\", ISS);
            sw1.WriteLine("\\>受拉钢筋截面积：\\ $A_s={0,7:F1}mm^2$\\\\", AS);
            sw1.WriteLine("\\>受压钢筋截面积：\\ $A'_s={0,7:F1}mm^2$\\\\", ASB);
            sw1.WriteLine("\\end{tabbing}");
            sw1.WriteLine("2、加固信息\\\\");
            sw1.WriteLine("\\begin{tabbing}");
            // Both writers are closed before the material routine for the chosen reinforcement
            // type is called, and reopened in append mode after it.
            sw2.Close();
            sw1.Close();

            if (KEYID == 501 || KEYID == 502)
            {
                // Sheets (501, 502): WRITEFB supplies EF, EPSF and FFS; its two other outputs are
                // discarded.
                ScsbmF.WRITEFB(JSS, out EF, out EPSF, out _, out _, out FFS);
                SWJM1 = File.Open(pathname1, FileMode.Append, FileAccess.Write);
                sw1 = new StreamWriter(SWJM1, Encoding.GetEncoding("GB2312"));
                FileStream SWJM21 = new FileStream(pathname2, FileMode.Append, FileAccess.Write);
                sw2 = new StreamWriter(SWJM21);
                sw1.WriteLine("\\>纤维布层数：\\ $n_f={0,2}$\\\\", NF);
                sw1.WriteLine("\\>单层纤维布厚：\\ $t_f={0,7:F3}mm$\\\\", TF);
                // For the sheet check, XM2 carries the sheet width bf.
                if (KEYID == 502)
                {
                    sw1.WriteLine("\\>纤维布宽：\\ $b_f={0,7:F1}mm$\\\\", XM2);
                }
            }
            else if (KEYID == 503 || KEYID == 504)
            {
                // Strips (503, 504): WRITEFP supplies EF, EPSF and FFS. For 504, XM2 carries the
                // effective plate area.
                Scsb514.WRITEFP(JSS, KZY, out EF, out EPSF, out RA, out FFS);
                SWJM1 = File.Open(pathname1, FileMode.Append, FileAccess.Write);
                sw1 = new StreamWriter(SWJM1, Encoding.GetEncoding("GB2312"));
                FileStream SWJM22 = new FileStream(pathname2, FileMode.Append, FileAccess.Write);
                sw2 = new StreamWriter(SWJM22);
                if (KEYID == 504)
                {
                    sw1.WriteLine("\\>纤维条形板的有效截面面积：\\ $A_{{fe}}={0,9:F2}mm^2$\\\\", XM2);
                }
            }
            else if (KEYID == 601 || KEYID == 602)
            {
                // Wire-mesh ids (601, 602) obtain only FFS, so EF and EPSF keep their initial 0.
                Bmmu0AB.WRT6012(KDP, KZY, ICS, ISS, JSS, out FFS, ERW);
                SWJM1 = File.Open(pathname1, FileMode.Append, FileAccess.Write);
                sw1 = new StreamWriter(SWJM1, Encoding.GetEncoding("GB2312"));
                FileStream SWJM22 = new FileStream(pathname2, FileMode.Append, FileAccess.Write);
                sw2 = new StreamWriter(SWJM22);
            }
            sw1.WriteLine("\\end{tabbing}");

            // These values repeat SCSB502's own lookups only to print them. The only results
            // returned are the three fiber outputs.
            FC = ICS;
            ALF1 = Rallaren0.GETFCD(FC);
            if (KDZ >= 1 && LABC <= 2)
            {
                ALF1 = Bmmu0AB.GETFCMA(FC);
            }
            FY0 = Rallaren0.GETES(ISS);
            FY = Rallaren1.GETFY(ISS);

            if (KEYID == 501)
            {
                sw2.WriteLine(" Fy={0,4:F0}MPa, Mok={1,7:F2}kN·m; M={2,9:F2}kN·m", FY, XMK, XM2);
            }
            else if (KEYID == 502)
            {
                sw2.WriteLine(" Fy={0,4:F0}MPa, Mok={1,7:F2}kN·m; 后配As={2,9:F2}mm^2", FY, XMK, XM2);
            }
            sw1.WriteLine("3、荷载和地震设防信息\\\\");
            sw1.WriteLine("\\begin{tabbing}");
            sw1.Close();

            // DEFMGRA is called here with selector 1, and only sw1 is closed around the call.
            Scsc403.DEFMGRA(KDZ, LABC, 1, out XI);
            SWJM1 = File.Open(pathname1, FileMode.Append, FileAccess.Write);
            sw1 = new StreamWriter(SWJM1, Encoding.GetEncoding("GB2312"));
            if (KZY == 1)
            {
                sw1.WriteLine("\\hspace{4em}\\= 构件重要性：\\ 重要构件\\\\");
            }
            else
            {
                sw1.WriteLine("\\hspace{4em}\\= 构件重要性：\\ 一般构件\\\\");
            }
            // Secondary loading is reported when M0k exceeds 0.1 kN·m.
            if (XMK > 0.1)
            {
                sw1.WriteLine("\\> 考虑二次受力,\\ 作用在原截面上的弯矩标准值$ M_{{0k}}={0,7:F2}kN\\bullet m$\\\\", XMK);
            }
            else
            {
                sw1.WriteLine("\\> 不考虑二次受力$ M_{0k}=0$\\\\");
            }
            // For the design ids 501, 503 and 601, XM2 is printed as the design moment M.
            if (KEYID == 501 || KEYID == 503 || KEYID == 601)
            {
                sw1.WriteLine("\\>弯矩设计值$ M={0,12:F2}kN\\bullet m$\\\\", XM2);
            }
            else if (KEYID == 102)
            {
                sw1.WriteLine("\\>后配受拉钢筋截面积$A_s={0,7:F1}mm^2$\\\\", XM2);
            }
            sw1.WriteLine("\\end{tabbing}");
            sw2.WriteLine(" b={0,4}mm, h={1,5}mm, a={2,3}mm, a'={3,3}mm, As={4,12:F1}mm, A's={5,12:F1}mm^2",
            IB, IH, IA, IAB, AS, ASB);
            sw1.WriteLine("五、计算系数\\\\");
            sw1.WriteLine("\\hspace{{2em}}1、原钢筋抗拉、抗压强度$f_y=f'_y={0,4:F0}N/mm^2$\\\\", FY);
            sw1.WriteLine("\\hspace{{3.5em}}钢筋弹性模量$E_s={0,9:F0}N/mm^2$\\\\", FY0);
            // The label switches to f_cm only when KDZ is exactly 1 with LABC 1 or 2. The value
            // printed is the ALF1 chosen above.
            if (KDZ == 1 && LABC <= 2)
            {
                sw1.WriteLine("\\hspace{{2em}}2、原混凝土弯曲抗压强度$f_{{cm}}={0,4:F1}N/mm^2$\\\\", ALF1);
            }
            else
            {
                sw1.WriteLine("\\hspace{{2em}}2、原混凝土轴心抗压强度$f_{{c0}}={0,4:F1}N/mm^2$\\\\", ALF1);
            }

            sw1.WriteLine("六、计算\\\\");
            sw2.Close();
            sw1.Close();
        }
        #endregion

        #region 子程序CALFMU 计算有钢筋的加固梁受弯承载力
        /// <summary>
        /// CALFMU 计算有钢筋的加固梁受弯承载力
        /// </summary>
        /// <param name="KEYID">界面ID号</param>
        /// <param name="IA">截面受拉侧边a</param>
        /// <param name="IAB">截面受压侧边距a'</param>
        /// <param name="IB">截面宽度b</param>
        /// <param name="IH">截面高度h</param>
        /// <param name="KDZ">是否考虑地震.</param>
        /// <param name="ALF1">等效矩形应力图系数α1</param>
        /// <param name="AS">原受拉钢筋截面积</param>
        /// <param name="ASB">原受压钢筋截面积</param>
        /// <param name="FC">混凝土轴心抗压强度</param>
        /// <param name="FY">钢筋抗拉抗压强度</param>
        /// <param name="PSIF">纤维强度利用系数</param>
        /// <param name="FFS">纤维布的抗拉抗压强度</param>
        /// <param name="AFE">等效面积</param>
        /// <param name="GARA">承载力调整系数</param>
        /// <param name="X">受压区高度</param>
        /// <param name="XMU">梁正截面受弯承载力</param>
        public static void CALFMU(int KEYID, int IA, int IAB, int IB, int IH,
        int KDZ, double ALF1, double AS, double ASB, double FC, double FY,
        double PSIF, double FFS, double AFE, double GARA, double X, out double XMU)
        {
            double XMU2;
            string pathname1 = "temp9.tex";
            string pathname2 = "text8.tex";

            FileStream SWJM1 = new FileStream(pathname1, FileMode.Append, FileAccess.Write);
            StreamWriter sw1 = new StreamWriter(SWJM1, Encoding.GetEncoding("GB2312"));
            FileStream SWJM2 = new FileStream(pathname2, FileMode.Append, FileAccess.Write);
            StreamWriter sw2 = new StreamWriter(SWJM2);

            // When x ≤ 2a', the concrete block is ignored and moments are taken about the
            // compression steel: fy·As·(h0 − a') + ψf·ff·Afe·(h − a').
            if (X <= 2 * IAB)
            {
                if (KDZ == 0)
                {
                    sw1.WriteLine("$M_u=f_{y0}A_{s0}(h_0-a')+\\psi_ff_fA_{fe}(h-a')$\\\\[9pt]");
                    // Example: fy 360, As 1500, h 600, a 40, a' 35, ψf 1, ff 1600 and Afe 30 give
                    // 360×1500×525 = 283.5×10^6 plus 1600×30×565 = 27.12×10^6, a total of 310.62
                    // kN·m.
                    XMU = FY * AS * (IH - IA - IAB) + PSIF * FFS * AFE * (IH - IAB);
                    sw1.WriteLine(
                    "$={0,4:F0}\\times{1,8:F1}\\times({2,4}-{3,3})" +
                    "+{4,7:F3},\\times{5,5:F0}\\times{6,7:F2}\\times({7,4}-{8,3})$\\\\[9pt]",
                    FY, AS, (IH - IA), IAB, PSIF, FFS, AFE, IH, IAB);
                    sw1.WriteLine("$={0,12:F0}+{1,12:F0}={2,7:F2}kN\\bullet m$\\\\[9pt]", FY * AS * (IH - IA - IAB), PSIF * FFS * AFE * (IH - IAB), XMU / 1.0E6);
                    sw2.WriteLine(" Mu=Fy0×As0×(h0-a')+ψf×Ff×Afe×(h-a')={0,7:F2}kN·m", XMU / 1.0E06);
                }
                else
                {
                    sw1.WriteLine("加固后梁抗震受弯承载力\\\\[9pt]");
                    sw2.WriteLine(" 加固后梁抗震受弯承载力");
                    sw1.WriteLine("$M_{uE}=f_{y0}A_{s0}(h_0-a')/\\gamma_{Ra}+\\psi_ff_fA_{fe}(h-a')$\\\\[9pt]");
                    // In the seismic form only the steel term is divided by γRa; the fiber term is
                    // added unchanged.
                    XMU = FY * AS * (IH - IA - IAB) / GARA + PSIF * FFS * AFE * (IH - IAB);
                    sw1.WriteLine(
                    "$={0,4:F0}\\times{1,8:F1}\\times({2,4}-{3,3})/{4,6:F4}" +
                    "\\times{5,7:F3},\\times{6,5:F0}\\times{7,7:F2}\\times({8,4}-{9,3})$\\\\[9pt]",
                    FY, AS, (IH - IA), IAB, GARA, PSIF, FFS, AFE, IH, IAB);
                    sw1.WriteLine("$={0,12:F0}+{1,12:F0}={2,7:F2}kN\\bullet m$\\\\[9pt]",
                    FY * AS * (IH - IA - IAB) / GARA, PSIF * FFS * AFE * (IH - IAB), XMU / 1.0E6);
                    sw2.WriteLine(" MuE =Fy0×As0×(h0-a')/γRa+ψf×Ff×Afe×(h-a')={0,7:F2}kN·m", XMU / 1.0E06);
                }
            }
            else
            {
                sw1.WriteLine(
                "$M_u=\\alpha_1f_{c0}bx(h-x/2)+f'_{y0}A'_{s0}(h-a')-f_{y0}A_{s0}(h-h_0)$\\\\[9pt]");

                // Otherwise moments are taken about depth h, the level the first branch uses for
                // the fiber lever arm h − a', so the fiber force has no arm and drops out. Tension
                // steel acts at arm a. ALF1·FC is the caller's α1·fc0, and IB may be b or b'f.
                XMU = ALF1 * FC * IB * X * (IH - 0.5 * X) + FY * ASB * (IH - IAB) - FY * AS * IA;
                sw1.WriteLine(
                "$={0,4:F2}\\times{1,4:F1}\\times{2,4}\\times{3,7:F1}\\times({4,4}-{5,7:F1}/2)+" +
                "{6,4:F0}\\times{7,7:F1}\\times({8,4}-{9,3})$\\\\[9pt]",
                ALF1, FC, IB, X, IH, X, FY, ASB, IH, IAB);
                sw1.WriteLine(
                "$-{0,4:F0}\\times{1,7:F1}\\times({2,4}-{3,4})={4,7:F2}kN\\bullet m$\\\\[9pt]",
                FY, AS, IH, (IH - IA), XMU / 1.0E6);
                sw2.WriteLine(" Mu =α1×Fc0×b×x×(h-x/2)+F'y0×A's0×(h-a')-Fy0×As0×(h-h0)={0,7:F2}kN·m",
                XMU / 1.0E06);

                // In seismic cases the whole moment is divided by γRa, and that value replaces XMU
                // as the result.
                if (KDZ >= 1)
                {
                    XMU2 = XMU / GARA;
                    sw1.WriteLine(
                    "加固后梁抗震受弯承载力$M_{{uE}}=M_u/\\gamma_{{Ra}}={0,7:F2}/{1,6:F4}" +
                    "={2,7:F2}kN\\bullet m$\\\\[9pt]",
                    XMU / 1.0E6, GARA, XMU2 / 1.0E6);
                    sw2.WriteLine(" 加固后梁抗震受弯承载力MuE=Mu/γRa={0,7:F2}kN·m", XMU2 / 1.0E06);
                    XMU = XMU2;
                }
            }
            // Closing flushes both files so the caller can reopen them in append mode.
            sw2.Close();
            sw1.Close();
        }
        #endregion

        #region 子程序CALFMU2 计算有钢筋的加固梁受弯承载力
        /// <summary>
        /// CALFMU2 计算有钢筋的加固梁受弯承载力
        /// </summary>
        /// <param name="IA">截面受拉侧边a</param>
        /// <param name="IAB">截面受压侧边距a'</param>
        /// <param name="IB">截面宽度b</param>
        /// <param name="IH">截面高度h</param>
        /// <param name="IBF">受压翼缘宽度b'f</param>
        /// <param name="IHF">受压翼缘高度h'f</param>
        /// <param name="KDZ">是否考虑地震</param>
        /// <param name="ALF1">等效矩形应力图系数α1</param>
        /// <param name="AS">原受拉钢筋截面积</param>
        /// <param name="ASB">原受压钢筋截面积</param>
        /// <param name="FC">混凝土轴心抗压强度</param>
        /// <param name="FY">钢筋抗拉抗压强度</param>
        /// <param name="GARA">承载力调整系数</param>
        /// <param name="X">受压区高度</param>
        /// <param name="XMU">梁正截面受弯承载力</param>
        public static void CALFMU2(int IA, int IAB, int IB, int IH, int IBF, int IHF,
        int KDZ, double ALF1, double AS, double ASB, double FC, double FY,
        double GARA, double X, out double XMU)
        {
            string pathname1 = "temp9.tex";
            string pathname2 = "text8.tex";

            FileStream SWJM1 = new FileStream(pathname1, FileMode.Append, FileAccess.Write);
            StreamWriter sw1 = new StreamWriter(SWJM1, Encoding.GetEncoding("GB2312"));
            FileStream SWJM2 = new FileStream(pathname2, FileMode.Append, FileAccess.Write);
            StreamWriter sw2 = new StreamWriter(SWJM2);

            // For a type-2 T section, the web block b·x and the flange overhang (b'f − b)·h'f each
            // contribute α1·fc0 times their area, with arms h − x/2 and h − h'f/2 from depth h.
            // Compression steel adds to the moment and tension steel at arm a subtracts from it.
            if (KDZ == 0)
            {
                sw1.WriteLine(
                "$M_u=\\alpha_1f_{c0}bx(h-x/2)+\\alpha_1f_{c0}(b'_f-b)h'_f(h-h'_f/2)$\\\\[9pt]");
                sw1.WriteLine(
                "$+f'_{y0}A'_{s0}(h-a')-f_{y0}A_{s0}(h-h_0)$\\\\[9pt]");

                // Example: α1·fc0 14.3, b 250, x 120, h 600, b'f 500, h'f 100, no A's, fy 360, As
                // 1500 and a 40 give 231.66×10^6 + 196.63×10^6 − 21.6×10^6 N·mm, a total of 406.69
                // kN·m.
                XMU = ALF1 * FC * IB * X * (IH - 0.5 * X) + ALF1 * FC * (IBF - IB) * IHF * (IH - 0.5 * IHF) + FY * ASB * (IH - IAB) - FY * AS * IA;

                sw1.WriteLine(
                "$={0,4:F2}\\times{1,4:F1}\\times{2,4}\\times{3,7:F1}\\times" +
                "({4,4}-{5,7:F1}/2)$\\\\[9pt]",
                ALF1, FC, IB, X, IH, X);

                sw1.WriteLine(
                "$+{0,4:F2}\\times{1,4:F1}\\times({2,4}-{3,4})" +
                "\\times{4,3}\\times({5,4}-{6,3}/2)$\\\\[9pt]",
                ALF1, FC, IBF, IB, IHF, IH, IHF);
                sw1.WriteLine(
                "$+{0,4:F0}\\times{1,7:F1}\\times({2,4}-{3,3})-" +
                "{4,4:F0}\\times{5,7:F1}\\times({6,4}-{7,4})={8,7:F2}kN\\bullet m$\\\\[9pt]",
                FY, ASB, IH, IAB, FY, AS, IH, (IH - IA), XMU / 1.0E6);

                sw2.WriteLine(
                " Mu=α1×Fc0×[b×x×(h-x/2)+(b'f-b)h'f(h-h'f/2)+" +
                "F'y0×A's0×(h-a')-Fy0×As0×(h-h0)={0,7:F2}kN·m",
                XMU / 1.0E06);
            }
            else
            {
                sw1.WriteLine(
                "$M_{uE}=[\\alpha_1f_{c0}bx(h-x/2)+" +
                "\\alpha_1f_{c0}(b'_f-b)h'_f(h-h'_f/2)]/\\gamma_{Ra}$\\\\[9pt]");
                sw1.WriteLine(
                "$+[f'_{y0}A'_{s0}(h-a')-f_{y0}A_{s0}(h-h_0)]\\gamma_{Ra}$\\\\[9pt]");

                // The seismic value divides the whole sum, steel terms included, by γRa.
                XMU = (ALF1 * FC * IB * X * (IH - 0.5 * X) + ALF1 * FC * (IBF - IB) *
                IHF * (IH - 0.5 * IHF) + FY * ASB * (IH - IAB) -
                FY * AS * IA) / GARA;

                sw1.WriteLine(
                "$=[{0,4:F2}\\times{1,4:F1}\\times{2,4}\\times{3,7:F1}\\times({4,4}-{5,7:F1}/2)$\\\\[9pt]",
                ALF1, FC, IB, X, IH, X);
                sw1.WriteLine(
                "$+{0,4:F2}\\times{1,4:F1}\\times({2,4}-{3,4})" +
                "\\times{4,3}\\times({5,4}-{6,3}/2)$\\\\[9pt]",
                ALF1, FC, IBF, IB, IHF, IH, IHF);
                sw1.WriteLine("$+{0,4:F0}\\times{1,7:F1}\\times({2,4}-{3,3})-" +
                "{4,4:F0}\\times{5,7:F1}\\times({6,4}-{7,4})]/" +
                "{8,6:F4}={9,7:F2}kN\\bullet m$\\\\[9pt]",
                FY, ASB, IH, IAB, FY, AS, IH, (IH - IA), (GARA), XMU / 1.0E6);

                sw2.WriteLine(
                " MuE={{α1×Fc0×[b×x×(h-x/2)+(b'f-b)h'f(h-h'f/2)+F'y0×A's0" +
                "×(h-a')-Fy0×As0×(h-h0)}}/γRa={0,7:F2}kN·m",
                XMU / 1.0E06);
            }
            // Closing flushes both files before the caller reopens them for step ⑤.
            sw2.Close();
            sw1.Close();
        }
        #endregion
    }
}

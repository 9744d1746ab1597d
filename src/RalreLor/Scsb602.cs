/*
 * Checks the flexural capacity of a normal section of a concrete beam strengthened with a
 * steel-wire-rope mesh and polymer mortar (PSCM). It writes the working as LaTeX to temp9.tex and
 * as plain text to text8.tex. SCSB602 prints the inputs and looks up material values. It then
 * takes the unstrengthened capacity XMU0 from BMMU0 or BMMU0AB, solves a quadratic for the mesh
 * strain factor PSIRW, and derives the strengthened moment SA, either inline or through BMMU. BMMU
 * appends to both files itself, so the caller's writers are closed before it and before several
 * other calls, then reopened in append mode. The closing summary goes to StaticParameter.TXT.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace RalreLor
{
    /// <summary>
    /// Static holder for the PSCM check and its helper BMMU. Neither keeps state between calls
    /// apart from the two report files and StaticParameter.TXT.
    /// </summary>
    class Scsb602
    {
        /// <summary>
        /// PSCM梁正截面加固复核
        /// </summary>
        /// <param name="KEYID"></param>
        /// <param name="NMGJ"></param>
        /// <param name="IA">加固前受拉钢筋重心到受压混凝土边缘距离</param>
        /// <param name="IAB">加固前受压钢筋重心到受压混凝土边缘距离</param>
        /// <param name="IB">梁宽</param>
        /// <param name="IH">梁高</param>
        /// <param name="IBF">T梁翼缘宽</param>
        /// <param name="IHF">T梁翼缘高</param>
        /// <param name="ICS">混凝土强度等级</param>
        /// <param name="ISS">钢筋强度等级</param>
        /// <param name="JSS">k-钢绞线（知览顿矿钢绞线，绳直径5.4,9.0,12.9,18.0,21.7、24.0、28.7mm）、h-高强钢丝</param>
        /// <param name="DG">钢筋网片的钢筋直径</param>
        /// <param name="JS">梁底钢筋网片的钢筋根数</param>
        /// <param name="KDP">-受拉钢筋配筋方式，单排=1、双排=2</param>
        /// <param name="KDZ">加固后梁截面高度与加固前梁截面高度是否改变，未改变=0、改变=1</param>
        /// <param name="KS">梁一侧面钢筋网片的钢筋根数</param>
        /// <param name="LABC">计入地震作用与否，计入=1，不计=2，不计入=0</param>
        /// <param name="MC">-梁两侧钢筋网片的钢筋间距</param>
        /// <param name="MH">-梁底和梁侧钢筋网片的钢筋间距，梁底=M1，梁侧=M2</param>
        /// <param name="AS">加固前受拉钢筋的截面积</param>
        /// <param name="ASB">加固前受压钢筋的截面积</param>
        /// <param name="XMK">加固前原结构作用于梁上的弯矩标准值</param>
        public static void SCSB602(int KEYID, string NMGJ, int IA, int IAB, int IB, int IH, int IBF, int IHF,
                                   int ICS, int ISS, int JSS, double DG, int JS, int KDP, int KDZ, int KS, int LABC, 
                                   int MC, int MH, double AS, double ASB, double XMK)
        {

            int ID;
            int IE = 0;
            int IF;
            // II is written only by BMMU0. The BMMU0AB branch leaves it at 0, so the II==1 paths
            // below are reachable only when BMMU0 sets it.
            int II = 0;
            double FY, CKB, ESS, EYM;
            double UNF, PSIRW, SA, X;
            // ETAR1 defaults to 1.0 below when no side mesh depth is computed. Otherwise CALETAR1
            // supplies it. It scales the mesh force in every later formula.
            double ETAR1 = 0.0;
            double SUM = 0.0;
            double ETAAS = 0.0;
            double COS = 0.0;
            double B = 0.0;
            double C = 0.0;
            double ASG, ASM, ASM1, ARW, A, XMU0, XMU0E;
            double DD;
            string TXT = "";
            double CNMS, FCHK, JJ;
            double GHR, DQ, DZ;

            // JJ carries the flange height as a double for BMMU0 and BMMU0AB, which take it in
            // that form.
            JJ = IHF;
            string STRXN = "钢丝绳网片-聚合物砂浆加固(PSCM)梁正截面受弯承载力复核";
            // The heading routine receives today's year, month and day with KEYID, NMGJ and the
            // title. It runs before temp9.tex is opened here.
            Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, KEYID, NMGJ, STRXN);
            //
            var file = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter sw = new StreamWriter(file, Encoding.GetEncoding("GB2312"));
            // FileMode.Create truncates text8.tex, so each run starts a fresh plain-text trace.
            // Later reopenings of it use Append.
            var myfile8 = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
            StreamWriter sw8 = new StreamWriter(myfile8);
            sw8.WriteLine(@" PSCM梁正截面加固复核");
            //
            sw.WriteLine("四、输入信息\\\\");
            sw.WriteLine("1、原构件信息\\\\");
            sw.WriteLine("\\begin{tabbing}");
            // Doubled braces in these format strings escape literal LaTeX braces. Single braces
            // such as {0,4} are composite-format placeholders with a field width.
            sw.WriteLine("\\hspace{{4em}}\\= 截面宽度：\\ $b={0,4}mm$\\\\", IB);
            sw.WriteLine("\\>截面高度：  \\ $h={0,4}mm$\\\\", IH);
            sw.WriteLine("\\>截面受压翼缘宽度：\\ $b'_f={0,4}mm$\\\\", IBF);
            sw.WriteLine("\\>截面受压翼缘高度：\\ $h'_f={0,4}mm$\\\\", IHF);
            sw.WriteLine("\\>受拉钢筋合力点至砼近边距离：\\ $a={0,3}mm$\\\\", IA);
            // The compression-bar distance a' is printed only when a compression bar area above
            // 0.01 mm² is given. The area itself is printed regardless below.
            if (ASB > 0.01)
            {
                sw.WriteLine("\\>受压钢筋合力点至砼近边距离：\\ $a'={0,3}mm$\\\\", IAB);
            }
            sw.WriteLine("\\>混凝土强度等级：\\ C{0,2}\\\\", ICS);
            // Steel grades up to 300 are labelled HPB and higher grades HRB. The grade number
            // itself is printed unchanged.
            if (ISS <= 300)
            {
                sw.WriteLine("\\>钢筋强度等级：  \\ HPB{0,3}\\\\", ISS);
            }
            if (ISS > 300)
            {
                sw.WriteLine("\\>钢筋强度等级：  \\ HRB{0,3}\\\\", ISS);
            }
            if (KDP == 1)
            {
                sw.WriteLine("\\>受拉钢筋截面积：\\ $A_s={0,7:F1}mm^2$,\\ 单排配置\\\\", AS);
            }
            else if (KDP == 2)
            {
                sw.WriteLine("\\>受拉钢筋截面积：\\ $A_s={0,7:F1}mm^2$,\\ 双排配置\\\\", AS);
            }
            sw.WriteLine("\\>受压钢筋截面积：\\ $A'_s={0,7:F1}mm^2$\\\\", ASB);
            sw.WriteLine("\\end{tabbing}");
            sw.WriteLine("2、加固信息\\\\");
            sw.WriteLine("\\begin{tabbing}");
            // FY, the mesh strength printed next and used in all mesh-force terms, is looked up
            // from JSS.
            Bmmu0AB.GETFFS60(JSS, out FY);
            sw.WriteLine("\\hspace{{4em}}\\= 钢绞线强度标准值：{0,5:F0}\\\\", FY);
            sw.WriteLine("\\>钢筋网片的钢筋直径：  \\ $d={0,5:F1}mm$\\\\", DG);
            sw.WriteLine("\\>梁底钢筋网片的钢筋根数： \\ $J={0,3}$\\\\", JS);
            sw.WriteLine("\\>钢筋网片的钢筋间距（梁侧）：  \\ {0,3}mm\\\\", MH);
            sw.WriteLine("\\>梁一侧面钢绞线根数：\\ $K={0,3}$\\\\", KS);
            // IE is the product of side spacing and side bar count. For example MH=50 and KS=4
            // give IE=200. It is zero when either is zero, which selects ETAR1=1.0 further down.
            IE = MH * KS;
            sw.WriteLine("\\end{tabbing}");
            sw.WriteLine("3、荷载和地震设防信息\\\\");
            sw.WriteLine("\\begin{tabbing}");
            // The report writer is closed before DEFMGRA and reopened in append mode afterwards.
            // GHR from that call is used later as the γRa factor in BMMU and in the second-type
            // T-beam moment.
            sw.Close();
            Scsc403.DEFMGRA(KDZ, LABC, 1, out GHR);
            file = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            sw = new StreamWriter(file, Encoding.GetEncoding("GB2312"));

            sw.WriteLine("\\hspace{{4em}}\\= 加固前原作用弯矩标准值$M_{{0k}}={0,7:F2}kN\\bullet m$\\\\[9pt]", XMK);
            // The same 0.01 threshold on XMK decides below whether the initial strain COS is
            // computed or set to zero.
            if (XMK < 0.01)
            {
                sw.WriteLine("\\>不计二次受力影响。\\\\");
            }
            else
            {
                sw.WriteLine("\\>考虑二次受力影响。\\\\");
            }
            sw.WriteLine("\\end{tabbing}");

            sw8.WriteLine(" b={0,4}mm, h={1,5}mm, a={2,3}mm, a'={3,3}mm, As={4,12:F1}mm, A's={5,12:F1}mm^2", IB, IH, IA, IAB, AS, ASB);
            // CNMS is the concrete grade number, used both for the design strength lookup and for
            // the α1 factor X.
            CNMS = ICS;
            FCHK = Rallaren0.GETFCD(CNMS);
            UNF = Rallaren1.GETFY(ISS);
            ESS = Rallaren0.GETES(ISS);
            // ID is the effective depth h0 = h − a. It is used for the initial strain and in the
            // lever arm term IH − ID, which equals IA.
            ID = IH - IA;
            // X is α1. It is 1.0 up to grade 50 and 0.94 from grade 80, and linear in between. For
            // example CNMS=65 gives 1 − 0.06×15/30 = 0.97.
            if (CNMS <= 50.0)
            {
                X = 1.0;
            }
            else if (CNMS >= 80.0)
            {
                X = 0.94;
            }
            else
            {
                X = 1.0 - 0.06 * (CNMS - 50.0) / 30.0;
            }
            // JSS is overwritten with the integer part of FY. The mesh modulus EYM is then looked
            // up through the same GETES used for the bar modulus ESS.
            JSS = (int)FY;
            EYM = Rallaren0.GETES(JSS);
            // CKB is the relative compression-depth limit. BMMU applies it as 0.85·CKB·h0 and the
            // second-type T-beam branch as CKB·h.
            CKB = Rcmbm.CKMAX(CNMS, ISS);
            //
            sw.WriteLine("五、计算系数\\\\");
            sw.WriteLine("\\hspace{{2em}}1、原钢筋抗拉、抗压强度$f_y=f'_y={0,4:F0}N/mm^2$\\\\", UNF);
            sw.WriteLine("\\hspace{{3.5em}}钢筋网片的钢筋抗拉强度$f_{{my}}={0,5:F0}N/mm^2$\\\\", FY);
            sw.WriteLine("\\hspace{{3.5em}}钢筋弹性模量$E_s={0,9:F0}N/mm^2$\\\\", ESS);
            sw.WriteLine("\\hspace{{2em}}2、原混凝土抗压强度$f_{{c}}={0,4:F1}N/mm^2$\\\\", FCHK);
            sw.WriteLine("六、计算\\\\");
            sw.WriteLine("1、确定原梁承载力\\\\[9pt]");
            // KDZ==0 (section height unchanged) takes the original capacity straight from BMMU0,
            // which also sets II. Every branch closes both writers first and reopens them in
            // append mode after the call.
            if (KDZ == 0)
            {
                sw.Close();
                sw8.Close();
                Bmmu0.BMMU0(IA, IAB, IB, IH, IBF, JJ, ICS, ISS, out II, out IF, AS, ASB, FCHK, out XMU0);
                file = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
                sw = new StreamWriter(file, Encoding.GetEncoding("GB2312"));
                myfile8 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
                sw8 = new StreamWriter(myfile8);
            }
            else
            {
                // LABC 1 or 2 uses BMMU0AB. Its XMU0 is taken as already the seismic value, so
                // XMU0E equals XMU0 and is only echoed to text8.tex.
                if (LABC == 1 || LABC == 2)
                {
                    sw.Close();
                    sw8.Close();
                    Bmmu0AB.BMMU0AB(LABC, IA, IAB, IB, IH, IBF, JJ, ICS, ISS, out IF, AS, ASB, out XMU0);
                    //Mu0/γRa 原
                    file = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
                    sw = new StreamWriter(file, Encoding.GetEncoding("GB2312"));
                    myfile8 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
                    sw8 = new StreamWriter(myfile8);
                    XMU0E = XMU0;//原梁抗震受弯承载力 
                    sw8.WriteLine(" 原梁抗震受弯承载力 Mu0E=Mu0/γRa={0,8:F2}kN·m", XMU0E / 1e6);
                }
                else
                {
                    sw.Close();
                    sw8.Close();
                    // Any other LABC with KDZ≠0 uses BMMU0 and then divides by 0.75. For example,
                    // XMU0 = 120e6 N·mm becomes 160e6 N·mm (160 kN·m). XMU0 is then replaced by
                    // this value.
                    Bmmu0.BMMU0(IA, IAB, IB, IH, IBF, JJ, ICS, ISS, out II, out IF, AS, ASB, FCHK, out XMU0);
                    file = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
                    sw = new StreamWriter(file, Encoding.GetEncoding("GB2312"));
                    myfile8 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
                    sw8 = new StreamWriter(myfile8);
                    XMU0E = XMU0 / 0.75;//原梁抗震受弯承载力 
                    sw.WriteLine("原梁抗震受弯承载力$M_{{u0E}}=M_{{u0}}/\\gamma_{{Ra}}={0,8:F2}/0.75={1,8:F2}kN\\bullet m$\\\\[9pt]", XMU0 / 1e6, XMU0E / 1e6);
                    sw8.WriteLine(" 原梁抗震受弯承载力 Mu0E=Mu0/γRa={0,8:F2}/0.75={1,8:F2}kN·m", XMU0 / 1e6, XMU0E / 1e6);
                    XMU0 = XMU0E;
                }
            }
            // A positive IF from the original-capacity routine ends the check with an
            // over-reinforced message. No strengthened moment is computed in that case.
            if (IF > 0)
            {
                sw.WriteLine("原梁已经是超筋梁，仅梁底加强不能提高梁的受弯承载力\\\\[9pt]");
                sw8.WriteLine(" 原梁已经是超筋梁，仅梁底加强不能提高梁的受弯承载力");
                TXT = string.Format("原梁已经是超筋梁，仅梁底加强不能提高梁的受弯承载力");
            }
            else
            {
                sw.WriteLine("2、确定加固后梁的受压区高度\\\\[4pt]");
                // IE is never negative for non-negative inputs, so exactly one of these two
                // branches sets ETAR1.
                if (IE == 0)
                {
                    ETAR1 = 1.0;
                    sw.WriteLine("$h_{r1}=0mm,\\ \\eta_{r1}=1.0$\\\\[5pt]");
                }
                else if (IE > 0)
                {
                    sw.Close();
                    sw8.Close();
                    ETAR1 = Bmmu0AB.CALETAR1(IB, IH, IE);
                    file = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
                    sw = new StreamWriter(file, Encoding.GetEncoding("GB2312"));
                    myfile8 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
                    sw8 = new StreamWriter(myfile8);

                }

                if (XMK >= 0.01)
                {
                    // SUM is the reinforcement ratio As/(0.5bh). For example As=1256, b=250, h=500
                    // give 1256/62500 = 0.0201. CALALFF turns it, with the bar layout KDP, into
                    // ETAAS.
                    SUM = AS / (0.5 * IB * IH);
                    sw.WriteLine("$\\rho_{{te}}=\\frac{{A_s}}{{0.5bh}}=\\frac{{{0,7:F1} }}{{0.5\\times{1,4}\\times{2,4}}}={3,7:F5}$\\\\[9pt]", AS, IB, IH, SUM);
                    ETAAS = ScsbmF.CALALFF(KDP, SUM);
                    sw.WriteLine("查GB50367-2013表13.2.4,\\ 得$\\alpha_{{rw}}={0,5:F3}$,\\ 再由GB50367-2013式(13.2.4)\\\\[9pt]", ETAAS);
                    sw.WriteLine("$\\epsilon_{rw,0}=\\frac{\\alpha_{rw}M_{0k}}{E_sA_sh_0}=$");
                    // XMK is in kN·m and 1E06 converts it to N·mm, so COS is a dimensionless
                    // strain. It is added to 0.0033 in the B and C coefficients below.
                    COS = ETAAS * 1E06 * XMK / (ESS * AS * ID);
                    sw.WriteLine("$\\frac{{{0,5:F3}\\times{1,7:F2}\\times10^6}}{{{2,7:F0}\\times{3,7:F1}\\times{4,4}}}={5,7:F5}$\\\\[9pt]", ETAAS, XMK, ESS, AS, IH - IA, COS);
                    sw8.WriteLine(" 考虑二次受力，εf0=α1×M0k/(Es×As×H0)={0,10:F8}", COS);
                }
                else if (XMK <= 0.01)
                {
                    sw8.WriteLine(" 不考虑二次受力，εf0=0");
                    COS = 0.0;
                }
                // Only the text writer is closed around FASGD. The report writer stays open.
                sw8.Close();
                ASG = Scsb801.FASGD(DG);
                myfile8 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
                sw8 = new StreamWriter(myfile8);
                // ASM is the bottom mesh area: the bar count times the single-bar area ASG from
                // FASGD. For example JS=10 with ASG=20 gives 200 mm².
                ASM = JS * ASG;
                sw8.WriteLine(" 梁底钢绞线总截面积Asm={0,3}×{1,5:F2}={2,8:F2}mm^2", JS, ASG, ASM);
                sw.WriteLine("梁底钢绞线总截面积$A_{{sm}}={0,3}\\times{1,5:F2}={2,8:F2}mm^2$\\\\[9pt]", JS, ASG, ASM);
                // ASM1 counts the bars on both sides (2×KS). It is printed but does not enter ARW,
                // which is the bottom mesh only.
                ASM1 = 2.0 * KS * ASG;
                sw8.WriteLine(" 梁侧钢绞线总截面积Asm1=2×{0,2}×{1,5:F2}={2,7:F2}mm^2", KS, ASG, ASM1);
                sw.WriteLine("梁侧钢绞线总截面积$A_{{sm1}}=2\\times{0,2}\\times{1,5:F2}={2,7:F2}mm^2$\\\\[9pt]", KS, ASG, ASM1);
                ARW = ASM;
                sw.WriteLine("梁底钢绞线总截面积$A_{{rw}}=A_{{sm}}={0,8:F2}mm^2$\\\\[9pt]", ARW);
                sw.WriteLine("联立GB50367-2013式(13.2.3-2)和式(13.2.3-3)得$\\psi_{rw}$二次方程系数：\\\\[9pt]");
                //
                A = ETAR1 * FY * FY * ARW / EYM;
                sw.WriteLine("$A=\\eta_{{r1}}f^2_{{rw}}A_{{rw}}/E_{{rw}}={0,4:F2}\\times{1,5:F0}^2\\times{2,7:F2}/{3,9:F0}={4,12:F2}$\\\\[9pt]", ETAR1, FY, ARW, EYM, A);
                if (II == 0)
                {
                    // For a section treated as rectangular (II==0), B combines the net steel force
                    // f_y(As − A's) scaled by FY/EYM with the mesh term carrying 0.0033 + COS.
                    B = UNF * (AS - ASB) * FY / EYM + (0.0033 + COS) * ETAR1 * FY * ARW;
                    // C takes the width b when either flange dimension is zero, and the flange
                    // width b'f when both are positive.
                    if (IBF == 0 || IHF == 0)
                    {
                        C = (0.0033 + COS) * UNF * (AS - ASB) - 0.8 * X * FCHK * IB * IH * 0.0033;
                    }
                    else if (IBF > 0 && IHF > 0)
                    {
                        C = (0.0033 + COS) * UNF * (AS - ASB) - 0.8 * X * FCHK * IBF * IH * 0.0033;
                    }
                }
                else if (II == 1)
                {
                    // When BMMU0 reports II==1, the overhanging flange force α1·fc·h'f·(b'f − b)
                    // is taken off the net steel force in both B and C.
                    B = (UNF * (AS - ASB) - X * FCHK * IHF * (IBF - IB)) * FY / EYM + (0.0033 + COS) * ETAR1 * FY * ARW;
                    C = (0.0033 + COS) * (UNF * (AS - ASB) - X * FCHK * IHF * (IBF - IB)) - 0.8 * X * FCHK * IB * IH * 0.0033;
                }
                sw8.WriteLine(" A={0,12:F2}; B={1,11:F0}; C={2,15:F0}", A, B, C);
                sw.WriteLine(" A={0,12:F2}; B={1,11:F0}; C={2,15:F0}\\\\[9pt]", A, B, C);
                sw.WriteLine("化为标准二次方程$x^2+Bx+C=0$\\\\[9pt]");
                // Dividing by A turns the equation into x² + Bx + C = 0, so the root formula below
                // needs no leading coefficient.
                B = B / A;
                C = C / A;
                // A discriminant of zero is also treated as failure. Only a strictly positive
                // value leads to a root.
                if ((B * B - 4.0 * C) <= 0.0)
                {
                    sw.WriteLine("标准二次方程根号下小于0,\\ 可能截面尺寸过小！\\\\[9pt]");
                    sw8.WriteLine(" 标准二次方程根号下小于0, 可能截面尺寸过小！");
                    TXT = $"标准二次方程根号下小于0, 可能截面尺寸过小！";
                }
                else
                {
                    sw8.WriteLine(" 再次解方程A=1; B={0,12:F0}; C={1,15:F0}; Sq={2,15:F1}", B, C, Math.Sqrt(B * B - 4 * C));
                    // Only the larger root is used. For example B=−1 and C=−2 give √9 = 3 and
                    // PSIRW = (1+3)/2 = 2, which the cap below reduces to 1.
                    PSIRW = (-1 * B + Math.Sqrt(B * B - 4 * C)) / 2.0;
                    sw.WriteLine("$\\psi_{{rw}}=\\frac{{-B+\\sqrt{{B^2-4C}}}}{{2}}=\\frac{{-({0,8:F1})+\\sqrt{{({1,8:F1})^2-4\\times({2,11:F0})}}}}{{2}}={3,7:F3}$\\\\[9pt]", B, B, C, PSIRW);
                    sw8.WriteLine(" ψrw={0,5:F3},取不大于1", PSIRW);
                    if (PSIRW > 1.0)
                    {
                        sw.WriteLine("$\\psi_{rw}>1,\\ $取$\\psi_{rw}=1$\\\\[9pt]");
                        PSIRW = 1.0;
                    }
                    // Without a flange the section is rectangular. BMMU receives width IB and also
                    // gets GHR for the KDZ≠0 form.
                    if (IBF == 0 || IHF == 0)
                    {
                        if (KDZ == 0)
                        {
                            sw8.WriteLine(" x={Fy(As-A's)+ηr1×ψrw×Frw×Arw}/{α1×Fc×b}");
                            sw.WriteLine("$x=\\frac{f_y(A_s-A'_s)+\\eta_{r1}\\psi_{rw}f_{rw}A_{rw}}{\\alpha_1f_cb}$\\\\[9pt]");
                        }
                        else if (KDZ == 1)
                        {
                            sw8.WriteLine(" x={Fy(As-A's)+γRa×ηr1×ψrw×Frw×Arw}/{α1×Fc×b}");
                            sw.WriteLine("$x=\\frac{f_y(A_s-A'_s)+\\gamma_{Ra}\\eta_{r1}\\psi_{rw}f_{rw}A_{rw}}{\\alpha_1f_cb}$\\\\[9pt]");
                        }
                        // Both writers are closed because BMMU opens the same two files for append
                        // itself. File.Open without an explicit share mode would fail while
                        // another handle holds the file.
                        sw.Close();
                        sw8.Close();
                        // In BMMU the parameter FY receives the bar strength UNF and FMY receives
                        // the mesh strength FY. BMMU's TXT replaces the local summary.
                        BMMU(IA, IAB, IB, IH, KDZ, KS, MH, X, FCHK, UNF, FY, CKB, DG, AS, ASB, ARW, ETAR1, GHR, PSIRW, out SA, out TXT);
                        file = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
                        sw = new StreamWriter(file, Encoding.GetEncoding("GB2312"));
                        myfile8 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
                        sw8 = new StreamWriter(myfile8);
                        // The 1.3 and 1.4 checks run in sequence and each overwrites TXT. When SA
                        // exceeds 1.4·XMU0, the 1.4 message is the one kept.
                        if (SA > 1.3 * XMU0)
                        {
                            sw.WriteLine("加固后$M_u> 1.3M_{{u0}}=1.3\\times{0,7:F2}={1,7:F2}kN\\bullet m$,\\ 规范要求不宜大于$1.3M_{{u0}}$\\\\[9pt]", XMU0 / 1e6, 1.3 * XMU0 / 1e6);
                            sw8.WriteLine(" 加固后Mu>1,3Mu0={0,7:F2}kN·m,规范要求不宜＞1.3Mu0", 1.3 * XMU0 / 1e6);
                            TXT = $"Mu={SA / 1e6,7:F2}kN·m不宜＞1.3Mu0={1.3 * XMU0 / 1e6,7:F2}kN·m！";
                        }
                        if (SA > 1.4 * XMU0)
                        {
                            sw.WriteLine("加固后$M_u> 1.4M_{{u0}}=1.4\\times{0,7:F2}={1,7:F2}$,\\ 取$M_u={2,7:F2}kN\\bullet m$\\\\[9pt]", XMU0 / 1e6, 1.4 * XMU0 / 1e6, 1.4 * XMU0 / 1e6);
                            sw8.WriteLine(" 加固后Mu>1,4Mu0={0,7:F2},取Mu={1,7:F2}kN·m", 1.4 * XMU0 / 1e6, 1.4 * XMU0 / 1e6);
                            TXT = $"Mu={SA / 1e6,7:F2}kN·m不应＞1.4Mu0={1.4 * XMU0 / 1e6,7:F2}kN·m！";
                        }
                    }
                    else if (IBF > 0 && IHF > 0)
                    {
                        if (II == 1)// 已经变为矩形梁
                        {
                            sw.WriteLine("$x=\\frac{f_y(A_s-A'_s)-\\alpha_1f_ch'_f(b'_f-b)+\\eta_{r1}\\psi_{rw}f_{rw}A_{rw}}{\\alpha_1f_cb}$\\\\[9pt]");
                            // DQ is the compression depth x. It comes from force balance with the
                            // flange overhang force removed, over α1·fc·b.
                            DQ = (UNF * (AS - ASB) - X * FCHK * IHF * (IBF - IB) + ETAR1 * PSIRW * FY * ARW) / (X * FCHK * IB);
                            sw8.WriteLine(" Mu=α1×Fc×b×x(h-x/2)+α1×Fc×h'f(b'f-b)(h-h'f/2)+F'y×A's(h-a')-Fy×As(h-h0)");
                            sw.WriteLine("$M_u=\\alpha_1f_cbx(h-x/2)+\\alpha_1f_c(b'_f-b)h'_f(h-h'_f/2)+f'_yA'_s(h-a')-f_yA_s(h-h_0)$\\\\[9pt]");
                            // SA is in N·mm. IH − ID equals IA, so the last term is the tension
                            // steel force taken about the top fibre, as are the other terms.
                            SA = X * FCHK * IB * DQ * (IH - 0.5 * DQ) + X * FCHK *
                                          (IBF - IB) * IHF * (IH - 0.5 * IHF) + UNF * ASB * (IH - IAB) - UNF * AS * (IH - ID);
                            sw.WriteLine("$={0,4:F2}\\times{1,4:F1}\\times{2,4}\\times{3,7:F1}\\times({4,4}-{5,7:F1}/2)$\\\\[9pt]", X, FCHK, IB, DQ, IH, DQ);
                            sw.WriteLine("$+{0,4:F2}\\times{1,4:F1}\\times({2,4}-{3,4})\\times{4,4}\\times({5,4}-{6,4}/2)$\\\\[9pt]", X, FCHK, IBF, IB, IHF, IH, IHF);
                            sw.WriteLine("$+{0,4:F0}\\times{1,7:F1}\\times({2,4}-{3,3})-{4,4:F0}\\times{5,7:F1}\\times({6,4}-{7,7:F1})={8,7:F2}kN\\bullet m$\\\\[9pt]", UNF, ASB, IH, IAB, UNF, AS, IH, ID, SA / 1e6);
                            sw8.WriteLine(" ={0,7:F2}kN·m", SA / 1e6);
                            sw8.WriteLine(" x={0,6:F1}mm, Mu={1,12:F2}kN·m", DQ, SA / 1e6);
                            TXT = $"x={DQ,6:F1}mm, Mu={SA / 1e6,12:F2}kN·m";
                            if (SA > 1.3 * XMU0)
                            {
                                sw.WriteLine("加固后$M_u> 1.3M_{{u0}}=1.3\\times{0,7:F2}={1,7:F2}kN\\bullet m$,\\ 规范要求不宜大于$1.3M_{{u0}}$\\\\[9pt]", XMU0 / 1e6, 1.3 * XMU0 / 1e6);
                                sw8.WriteLine(" 加固后Mu>1,3Mu0={0,7:F2}kN·m,规范要求不宜＞1.3Mu0", 1.3 * XMU0 / 1e6);
                                TXT = $"Mu={SA / 1e6,7:F2}kN·m不宜＞1.3Mu0={1.3 * XMU0 / 1e6,7:F2}kN·m！";
                            }
                            if (SA > 1.4 * XMU0)
                            {
                                sw.WriteLine("加固后$M_u> 1.4M_{{u0}}=1.4\\times{0,7:F2}={1,7:F2}$,\\ 取$M_u={2,7:F2}kN\\bullet m$\\\\[9pt]", XMU0 / 1e6, 1.4 * XMU0 / 1e6, 1.4 * XMU0 / 1e6);
                                sw8.WriteLine(" 加固后Mu>1,4Mu0={0,7:F2},取Mu={1,7:F2}kN·m", 1.4 * XMU0 / 1e6, 1.4 * XMU0 / 1e6);
                                TXT = $"Mu={SA / 1e6,7:F2}kN·m不应＞1.4Mu0={1.4 * XMU0 / 1e6,7:F2}kN·m！";
                            }
                        }
                        else if (II == 0)//T形梁
                        {
                            sw.WriteLine("判断是第一还是第二类T形梁\\\\[9pt]");
                            // DZ is the capacity of the flange plus compression bars. DD is the
                            // total tension from bars and mesh. DZ ≥ DD means the compression zone
                            // stays within the flange.
                            DZ = X * FCHK * IBF * IHF + UNF * ASB;
                            DD = UNF * AS + ETAR1 * PSIRW * FY * ARW;
                            if (DZ >= DD)
                            {
                                sw.WriteLine("$\\alpha_1f_cb'_fh'_f+f_yA'_s\\geq f_yA_s+\\eta_{r1}\\psi_{rw}f_{rw}A_{rw}$,\\ 属于是第一类T形梁\\\\[9pt]");
                                sw8.WriteLine(" α1×Fc×b'f×h'f+Fy×A's≥Fy×As+ηr1×ψrw×Frw×Arw, 属于是第一类T形梁");
                                sw.Close();
                                sw8.Close();
                                // For a first-type T-beam BMMU is given the flange width IBF as
                                // the section width, so x is computed over b'f.
                                BMMU(IA, IAB, IBF, IH, KDZ, KS, MH, X, FCHK, UNF, FY, CKB, DG, AS, ASB, ARW, ETAR1, GHR, PSIRW, out SA, out TXT);
                                file = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
                                sw = new StreamWriter(file, Encoding.GetEncoding("GB2312"));
                                myfile8 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
                                sw8 = new StreamWriter(myfile8);
                                if (SA > 1.3 * XMU0)
                                {
                                    sw.WriteLine("加固后$M_u> 1.3M_{{u0}}=1.3\\times{0,7:F2}={1,7:F2}kN\\bullet m$,\\ 规范要求不宜大于$1.3M_{{u0}}$\\\\[9pt]", XMU0 / 1e6, 1.3 * XMU0 / 1e6);
                                    sw8.WriteLine(" 加固后Mu>1,3Mu0={0,7:F2}kN·m,规范要求不宜＞1.3Mu0", 1.3 * XMU0 / 1e6);
                                    TXT = $"Mu={SA / 1e6,7:F2}kN·m不宜＞1.3Mu0={1.3 * XMU0 / 1e6,7:F2}kN·m！";
                                }
                                if (SA > 1.4 * XMU0)
                                {
                                    sw.WriteLine("加固后$M_u> 1.4M_{{u0}}=1.4\\times{0,7:F2}={1,7:F2}$,\\ 取$M_u={2,7:F2}kN\\bullet m$\\\\[9pt]", XMU0 / 1e6, 1.4 * XMU0 / 1e6, 1.4 * XMU0 / 1e6);
                                    sw8.WriteLine($" 加固后Mu>1,4Mu0={1.4 * XMU0 / 1e6,7:F2},取Mu={1.4 * XMU0 / 1e6,7:F2}kN·m");
                                    TXT = $"Mu={SA / 1e6,7:F2}kN·m不应＞1.4Mu0={1.4 * XMU0 / 1e6,7:F2}kN·m！";
                                }
                            }
                            else
                            {
                                sw8.WriteLine(" α1×Fc×b'f×h'f+Fy×A's<Fy×As+ηr1×ψrw×Frw×Arw");
                                sw.WriteLine("$\\alpha_1f_cb'_fh'_f+f_yA'_s< f_yA_s+\\eta_{r1}\\psi_{rw}f_{rw}A_{rw}$,\\ 属于是第二类T形梁\\\\[9pt]");
                                sw.WriteLine("$x=\\frac{f_y(A_s-A'_s)+\\eta_{r1}\\psi_{rw}f_{rw}A_{rw}-\\alpha_1f_c(b'_f-b)h'_f}{\\alpha_1f_cb}$\\\\[9pt]");
                                // For a second-type T-beam, the flange overhang force is
                                // subtracted inline and x is found over the web width b. The limit
                                // check then uses CKB·h.
                                DQ = (UNF * (AS - ASB) + ETAR1 * PSIRW * FY * ARW - X * FCHK * (IBF - IB) * IHF) / (X * FCHK * IB);
                                sw8.WriteLine(" x=[{0,4:F0}×({1,7:F1}-{2,7:F1})+{3,4:F2}×{4,5:F3}×{5,5:F0}×{6,7:F1}-{7,4:F2}×{8,4:F1}×({9,4}-{10,4})×{11,3}]/({12,4:F2}×{13,4:F1}×{14,4})", UNF, AS, ASB, ETAR1, PSIRW, FY, ARW, X, FCHK, IBF, IB, IHF, X, FCHK, IB);
                                sw8.WriteLine(" ={0,7:F1}mm", DQ);
                                sw.WriteLine("$=\\frac{{{0,4:F0}\\times({1,7:F1}-{2,7:F1})+{3,4:F2}\\times{4,5:F3}\\times{5,5:F0}\\times{6,7:F2}-{7,4:F2}\\times{8,4:F1}\\times({9,4}-{10,4})\\times{11,4}}}{{{12,4:F2}\\times{13,4:F1}\\times{14,4}}}$\\\\[9pt]", UNF, AS, ASB, ETAR1, PSIRW, FY, ARW, X, FCHK, IBF, IB, IHF, X, FCHK, IB);
                                sw.WriteLine("$={0,7:F1}mm$\\\\[9pt]", DQ);
                                // For example CKB=0.55 and IH=500 give a limit of 275 mm. x up to
                                // that value gives a moment computed here.
                                if (DQ <= CKB * IH)
                                {
                                    sw.WriteLine("$x\\leq\\xi'_bh={0,5:F3}\\times{1,4}mm={2,6:F1}mm$\\\\[9pt]", CKB, IH, CKB * IH);
                                    sw8.WriteLine(" x≤ξ'b×h={0,5:F3}×{1,4}={2,6:F1}mm", CKB, IH, CKB * IH);
                                    if (KDZ == 0)
                                    {
                                        sw8.WriteLine(" Mu=α1×Fc(b'f-b)h'f(h-h'f/2)+α1×Fc×b×x(h-x/2)+F'y×A's(h-a')-Fy×As(h-h0)");
                                        sw.WriteLine("$M_u=\\alpha_1f_c(b'_f-b)h'_f(h-h'_f/2)+\\alpha_1f_cbx(h-x/2)$\\\\[9pt]");
                                        sw.WriteLine("\\indent$+f'_yA'_s(h-a')-f_yA_s(h-h_0)$\\\\[9pt]");
                                        SA = X * FCHK * (IBF - IB) * IHF * (IH - 0.5 * IHF) + X * FCHK * IB * DQ * (IH - 0.5 * DQ) + UNF * ASB * (IH - IAB) - UNF * AS * (IH - ID);
                                        sw.WriteLine("\\indent$={0,4:F2}\\times{1,4:F1}\\times({2,4}-{3,4})\\times{4,4}\\times({5,5}-{6,4}/2)$\\\\[9pt]", X, FCHK, IBF, IB, IHF, IH, IHF);
                                        sw.WriteLine("\\indent$+{0,4:F2}\\times{1,4:F1}\\times{2,4}\\times{3,7:F1}\\times({4,5}-{5,7:F1}/2)$\\\\[9pt]", X, FCHK, IB, DQ, IH, DQ);
                                        sw.WriteLine("\\indent$+{0,4:F0}\\times{1,7:F1}\\times({2,4}-{3,4})-{4,4:F0}\\times{5,7:F1}\\times({6,5}-{7,5})$\\\\[9pt]", UNF, ASB, IH, IAB, UNF, AS, IH, IH - IA);
                                    }
                                    else
                                    {
                                        sw8.WriteLine(" Mu=[α1×Fc(b'f-b)h'f(h-h'f/2)+α1×Fc×b×x(h-x/2)+F'y×A's(h-a')-Fy×As(h-h0)]/γRa");
                                        sw.WriteLine("$M_u=[\\alpha_1f_c(b'_f-b)h'_f(h-h'_f/2)+\\alpha_1f_cbx(h-x/2)$\\\\[9pt]");
                                        sw.WriteLine("\\indent$+f'_yA'_s(h-a')-f_yA_s(h-h_0)]/\\gamma_{Ra}$\\\\[9pt]");
                                        // For KDZ≠0 the whole moment is divided by GHR. In BMMU,
                                        // by contrast, GHR multiplies the mesh force when x is
                                        // found.
                                        SA = (X * FCHK * (IBF - IB) * IHF * (IH - 0.5 * IHF) + X * FCHK * IB * DQ * (IH - 0.5 * DQ) + UNF * ASB * (IH - IAB) - UNF * AS * (IH - ID)) / GHR;
                                        sw.WriteLine("\\indent$=[{0,4:F2}\\times{1,4:F1}\\times({2,4}-{3,4})\\times{4,4}\\times({5,5}-{6,4}/2)$\\\\[9pt]", X, FCHK, IBF, IB, IHF, IH, IHF);
                                        sw.WriteLine("\\indent$+{0,4:F2}\\times{1,4:F1}\\times{2,4}\\times{3,7:F1}\\times({4,5}-{5,7:F1}/2)$\\\\[9pt]", X, FCHK, IB, DQ, IH, DQ);
                                        sw.WriteLine("\\indent$+{0,4:F0}\\times{1,7:F1}\\times({2,4}-{3,4})-{4,4:F0}\\times{5,7:F1}\\times({6,5}-{7,5})]/{8,6:F4},$\\\\[9pt]", UNF, ASB, IH, IAB, UNF, AS, IH, IH - IA, GHR);
                                    }
                                    sw.WriteLine("\\indent$={0,7:F2}kN\\bullet m$\\\\[9pt]", SA / 1e6);
                                    sw8.WriteLine(" x={0,6:F1}mm, Mu={1,8:F2}kN·m", DQ, SA / 1e6);
                                    TXT = $"x={DQ,6:F1}mm, Mu={SA / 1e6,8:F2}kN·m";
                                    if (SA > 1.3 * XMU0)
                                    {
                                        sw.WriteLine("加固后$M_u> 1.3M_{{u0}}=1.3\\times{0,7:F2}={1,7:F2}kN\\bullet m$,\\ 规范要求不宜大于$1.3M_{{u0}}$\\\\[9pt]", XMU0 / 1e6, 1.3 * XMU0 / 1e6);
                                        sw8.WriteLine(" 加固后Mu>1,3Mu0={0,7:F2}kN·m,规范要求不宜＞1.3Mu0", 1.3 * XMU0 / 1e6);
                                        TXT = $"Mu={SA / 1e6,7:F2}kN·m不宜＞1.3Mu0={1.3 * XMU0 / 1e6,7:F2}kN·m！";
                                    }
                                    if (SA > 1.4 * XMU0)
                                    {
                                        sw.WriteLine("加固后$M_u> 1.4M_{{u0}}=1.4\\times{0,7:F2}={1,7:F2}$,\\ 取$M_u={2,7:F2}kN\\bullet m$\\\\[9pt]", XMU0 / 1e6, 1.4 * XMU0 / 1e6, 1.4 * XMU0 / 1e6);
                                        sw8.WriteLine(" 加固后Mu>1,4Mu0={0,7:F2},取Mu={1,7:F2}kN·m", 1.4 * XMU0 / 1e6, 1.4 * XMU0 / 1e6);
                                        TXT = $"Mu={SA / 1e6,7:F2}kN·m不应＞1.4Mu0={1.4 * XMU0 / 1e6,7:F2}kN·m！";
                                    }
                                }
                                else if (DQ > CKB * IH)
                                {
                                    sw.WriteLine("$x>\\xi'_bh,\\ $取$x=\\xi'_bh{0,5:F3}\\times{1,4}mm={2,6:F1}mm$\\\\[9pt]", CKB, IH, CKB * IH);
                                    DQ = CKB * IH;
                                    sw.WriteLine($"待开发，请与作者联系,\\\\[9pt]");
                                    sw8.WriteLine(" x>ξ'b, 待开发，请与作者联系");
                                    TXT = $"x>ξ'b, 待开发，请与作者联系";
                                }
                            }
                        }
                    }
                }
            }
            // The last summary string is published through StaticParameter.TXT. It holds the
            // over-reinforced, discriminant, result or limit message set along whichever path ran.
            StaticParameter.TXT = TXT;//加固复核信息输出
            // Ends the LaTeX document in temp9.tex. Both writers are closed, flushing their
            // buffers.
            sw.WriteLine("\\end{document}");
            sw.Close();
            sw8.Close();
        }

        /// <summary>
        /// BMMU computes x and Mu for a rectangular width IBBF and appends both to the two report
        /// files. It returns Mu in N·mm through XMU and a one-line summary through TXT. The caller
        /// must have closed its own writers to these files first. FY here is the bar strength and
        /// FMY the mesh strength. ALF1 is α1, GARA is γRa (used only when KDZ≠0), and ETA and PSIRW
        /// scale the mesh force.
        /// </summary>
        public static void BMMU(int IA, int IAB, int IBBF, int IH, int KDZ, int KS, int MH,
               double ALF1, double FC, double FY, double FMY, double CKB, double DG,
               double AS, double ASB, double ARW, double ETA, double GARA, double PSIRW,
               out double XMU, out string TXT)
        {
            double X, HR0;
            //
            var myfile = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter sw = new StreamWriter(myfile, Encoding.GetEncoding("GB2312"));
            var myfile8 = new FileStream("text8.tex", FileMode.Append, FileAccess.Write);
            StreamWriter sw8 = new StreamWriter(myfile8);

            // HR0 is h0 = IH − IA. It sets the depth limit below, and IH − HR0 in the moment
            // equals IA.
            HR0 = IH - IA;
            if (KDZ == 0)
            {
                // x comes from horizontal force balance: the net bar force plus the mesh force,
                // divided by α1·fc·width.
                X = (FY * (AS - ASB) + ETA * PSIRW * FMY * ARW) / (ALF1 * FC * IBBF);
                sw8.WriteLine(" x=[{0,4:F0}×({1,7:F1}-{2,7:F1})+{3,4:F2}×{4,4:F2}×{5,5:F0}×{6,8:F2}]/({7,4:F2}×{8,4:F1}×{9,4})={10,7:F1}mm", FY, AS, ASB, ETA, PSIRW, FMY, ARW, ALF1, FC, IBBF, X);
                sw.WriteLine("$x=\\frac{{{0,4:F0}\\times({1,7:F1}-{2,7:F1})+{3,4:F2}\\times{4,4:F2}\\times{5,5:F0}\\times{6,8:F2} }}{{{7,4:F2}\\times{8,4:F1}\\times{9,4}}}={10,7:F1}mm$\\\\[9pt]", FY, AS, ASB, ETA, PSIRW, FMY, ARW, ALF1, FC, IBBF, X);
            }
            else
            {
                // For KDZ≠0 the mesh force is multiplied by GARA inside the balance. The moment
                // formula below divides by it instead.
                X = (FY * (AS - ASB) + GARA * ETA * PSIRW * FMY * ARW) / (ALF1 * FC * IBBF);
                sw8.WriteLine(" x=[{0,4:F0}×({1,7:F1}-{2,7:F1})+{3,6:F4},×{4,4:F2}×{5,4:F2}×{6,5:F0}×{7,8:F2}]/({8,4:F2}×{9,4:F1}×{10,4})={11,7:F1}mm", FY, AS, ASB, GARA, ETA, PSIRW, FMY, ARW, ALF1, FC, IBBF, X);
                sw.WriteLine("$x=\\frac{{{0,4:F0}\\times({1,7:F1}-{2,7:F1})+{3,6:F4},\\times{4,4:F2}\\times{5,4:F2}\\times{6,5:F0}\\times{7,8:F2} }}{{{8,4:F2}\\times{9,4:F1}\\times{10,4}}}={11,7:F1}mm$\\\\[9pt]", FY, AS, ASB, GARA, ETA, PSIRW, FMY, ARW, ALF1, FC, IBBF, X);
            }
            // x is capped at 0.85·CKB·h0. For example CKB=0.55 and h0=465 give 217.4 mm. A capped
            // x feeds both the moment and the TXT summary.
            if (X <= (0.85 * CKB * HR0))
            {
                sw8.WriteLine(" x≤0.85ξb×h0=0.85×{0,5:F3}×{1,4}={2,6:F1}mm", CKB, IH - IA, 0.85 * CKB * HR0);
                sw.WriteLine("$x\\leq 0.85\\xi_bh_0=0.85\\times{0,5:F3}\\times{1,4}mm={2,6:F1}mm$\\\\[9pt]", CKB, IH - IA, 0.85 * CKB * HR0);
            }
            else if (X > (0.85 * CKB * HR0))
            {
                sw8.WriteLine(" x>0.85ξb×h0,取x=0.85ξb×h0=0.85×{0,5:F3}×{1,4}={2,6:F1}mm", CKB, IH - IA, 0.85 * CKB * HR0);
                sw.WriteLine("$x>0.85\\xi_bh_0,\\ $取$x=0.85\\xi_bh_0=0.85\\times{0,5:F3}\\times{1,4}mm={2,6:F1}mm$\\\\[9pt]", CKB, IH - IA, 0.85 * CKB * HR0);
                X = 0.85 * CKB * HR0;
            }
            // When x is below 2a', the moment is taken about the compression bars instead of using
            // the concrete block. The first term's lever arm is h0 − a'.
            if (X < (2 * IAB))
            {
                if (KDZ == 0)
                {
                    sw8.WriteLine(" Mu=Fy×As×(h0-a')+ηr1×ψrw×Frw×Arw×(h-a')");
                    sw.WriteLine("$M_u=f_yA_s(h_0-a')+\\eta_{r1}\\psi_{rw}f_{rw}A_{rw}(h-a')$\\\\[9pt]");
                    // XMU is in N·mm. For example FY=360, AS=1000 and IH−IA−IAB=425 give a bar
                    // term of 153e6 N·mm.
                    XMU = FY * AS * (IH - IA - IAB) + ETA * PSIRW * FMY * ARW * (IH - IAB);
                    sw.WriteLine("$={0,4:F0}\\times{1,8:F1}\\times({2,4}-{3,4})+{4,4:F2}\\times{5,7:F3}\\times{6,7:F0}\\times{7,7:F2}\\times({8,4}-{9,3})={10,7:F2}kN\\bullet m$\\\\[9pt]", FY, AS, IH - IA, IAB, ETA, PSIRW, FMY, ARW, IH, IAB, XMU / 1e6);
                }
                else
                {
                    sw8.WriteLine(" Mu=Fy×As×(h0-a')+γRa×ηr1×ψrw×Frw×Arw×(h-a')");
                    sw.WriteLine("$M_u=f_yA_s(h_0-a')+\\gamma_{Ra}\\eta_{r1}\\psi_{rw}f_{rw}A_{rw}(h-a')$\\\\[9pt]");
                    XMU = FY * AS * (IH - IA - IAB) + GARA * ETA * PSIRW * FMY * ARW * (IH - IAB);
                    sw.WriteLine("$={0,4:F0}\\times{1,8:F1}\\times({2,5}-{3,4})+{4,6:F4},\\times{5,4:F2}\\times{6,7:F3}\\times{7,7:F0}\\times{8,7:F2}\\times({9,4}-{10,3})={11,7:F2}kN\\bullet m$\\\\[9pt]", FY, AS, IH - IA, IAB, GARA, ETA, PSIRW, FMY, ARW, IH, IAB, XMU / 1e6);
                }
            }
            else
            {
                sw.WriteLine("由GB50367-2013式(13.2.3-1)\\\\[9pt]");
                sw8.WriteLine(" 由GB50367-2013式(13.2.3-1)");
                if (KDZ == 0)
                {
                    sw8.WriteLine(" Mu=α1Fcbx(h-x/2)+F'yA's(h-a')-FyAs(h-h0)");
                    sw.WriteLine("$M_u=\\alpha_1f_cbx(h-x/2)+f'_yA'_s(h-a')-f_yA_s(h-h_0)$\\\\[9pt]");
                    // This is the full section equation. The concrete block acts at x/2 from the
                    // top, the compression bars at a', and the tension bars at h − h0 = a.
                    XMU = ALF1 * FC * IBBF * X * (IH - 0.5 * X) + FY * ASB * (IH - IAB) - FY * AS * (IH - HR0);
                    sw.WriteLine("$={0,4:F2}\\times{1,4:F1}\\times{2,4}\\times{3,7:F1}\\times({4,4}-{5,7:F1}/2)+{6,4:F0}\\times{7,7:F1}\\times({8,4}-{9,3})$\\\\[9pt]", ALF1, FC, IBBF, X, IH, X, FY, ASB, IH, IAB);
                    sw.WriteLine("$-{0,4:F0}\\times{1,7:F1}\\times({2,4}-{3,7:F1})={4,7:F2}kN\\bullet m$\\\\[9pt]", FY, AS, IH, HR0, XMU / 1e6);
                }
                else
                {
                    sw8.WriteLine(" MuE=[α1Fcbx(h-x/2)+F'yA's(h-a')-FyAs(h-h0)]/γRa");
                    sw.WriteLine("$M_{uE}=[\\alpha_1f_cbx(h-x/2)+f'_yA'_s(h-a')-f_yA_s(h-h_0)]/\\gamma_{Ra}$\\\\[9pt]");
                    // The seismic form divides the whole bracket by GARA. The mesh force enters
                    // only through x here, not as a separate term.
                    XMU = (ALF1 * FC * IBBF * X * (IH - 0.5 * X) + FY * ASB * (IH - IAB) - FY * AS * (IH - HR0)) / GARA;
                    sw.WriteLine("$=[{0,4:F2}\\times{1,4:F1}\\times{2,4}\\times{3,7:F1}\\times({4,4}-{5,7:F1}/2)+{6,4:F0}\\times{7,7:F1}\\times({8,4}-{9,3})$\\\\[9pt]", ALF1, FC, IBBF, X, IH, X, FY, ASB, IH, IAB);
                    sw.WriteLine("$-{0,4:F0}\\times{1,7:F1}\\times({2,4}-{3,7:F1})]/{4,6:F4},={5,7:F2}kN\\bullet m$\\\\[9pt]", FY, AS, IH, HR0, GARA, XMU / 1e6);
                }
            }
            sw8.WriteLine(" ={0,7:F2}kN·m", XMU / 1e6);
            // TXT reports x after any cap, and Mu converted to kN·m. The caller keeps this text
            // unless a later check overwrites it.
            TXT = $"x={X,6:F1}mm, Mu={XMU / 1e6,8:F2}kN·m";
            //
            sw.Close();
            sw8.Close();
        }
    }
}

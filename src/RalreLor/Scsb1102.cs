/*
 * Checks the bending capacity of a reinforced concrete beam strengthened with high-strength steel
 * wire ropes. It writes a LaTeX report to temp9.tex in GB2312 and a plain-text summary to
 * text8.tex. SCSB1102 writes the inputs and gets rope areas from ASOFGSS. It then gets the
 * unstrengthened capacity from Bmmu0.BMMU0 and works out the combined centroid, effective depth,
 * compression-zone height x and strengthened moment for a rectangular or T section. Several paths
 * hand the moment to SB11A, which limits the relative compression height and passes the work to
 * SB111A (rectangular) or SB111B (T section). Each helper opens its own append streams on both
 * files, so callers close their writers before each call and reopen them after it. The result text
 * ends in StaticParameter.TXT.
 */
using System;
using System.IO;
using System.Text;

namespace RalreLor
{
    internal class Scsb1102
    {
        /// <summary>
        /// Lengths are in mm, strengths in N/mm² and areas in mm², so moments come out in N·mm and
        /// are divided by 1e6 for kN·m output. KZY picks the component importance: 1 is reported as
        /// an important member, and SB11A also uses it for its limit factor.
        /// </summary>
        public static void SCSB1102(int KEYID, string NMGJ, int IA, int IAB, int IB, int IH, int IBF, int IHF, int ICS, int ISS, int JSS, int JS, int IBD, int IBC, int KZY, double AS, double ASB, double DG)
        {

            int IIA;
            double DGA, UD8, D_ASOFGSS, T_JZND;
            double XMUTOP = 0.0, XMMUBOTTOM = 0.0, GBGHUDASGSS = 0.0, FYTOP = 0.0, X = 0.0;
            double HS = 0, d2, RS;
            int ISV0, ISL0;
            string ANSWER = "";
            string SR;
            // FileMode.Create empties text8.tex at the start of every run, while temp9.tex is
            // opened with Append below, so it keeps whatever is already in it.
            FileStream ts = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
            StreamWriter m_streamWriter1 = new StreamWriter(ts);
            m_streamWriter1.WriteLine(" 预应力高强钢丝绳受弯梁加固复核");
            m_streamWriter1.WriteLine(" b={0,4},h={1,4},b'f={2,4},h'f={3,4},as={4,3},a's={5,3}mm,As={6,8:F1},A's={7,8:F1}mm^2", IB, IH, IBF, IHF, IA, IAB, AS, ASB);

            SR = "预应力高强钢丝绳受弯梁加固复核";
            Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 1102, NMGJ, SR);

            // IIA keeps the original tension-steel cover for the centroid formula, because RS and
            // the later steps move to the combined centroid.
            IIA = IA;  /************原始数据****************/
            FileStream stream = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            // Only the LaTeX report uses GB2312; the summary writer uses StreamWriter's default
            // encoding.
            StreamWriter m_streamWriter = new StreamWriter(stream, Encoding.GetEncoding("GB2312"));
            m_streamWriter.WriteLine("四、输入信息\\\\");
            m_streamWriter.WriteLine("1、原构件信息\\\\");
            m_streamWriter.WriteLine("\\begin{tabbing}");

            m_streamWriter.WriteLine("\\hspace{{4em}}\\= 截面宽度：\\ $b={0,4}mm$\\\\", IB);
            m_streamWriter.WriteLine("\\>截面高度：  \\ $h={0,4}mm$\\\\", IH);
            m_streamWriter.WriteLine("\\>截面受压翼缘宽度：\\ $b'_f={0,4}mm$\\\\", IBF);
            m_streamWriter.WriteLine("\\>截面受压翼缘高度：\\ $h'_f={0,4}mm$\\\\", IHF);
            m_streamWriter.WriteLine("\\>受拉钢筋合力点至砼近边距离：\\ $a={0,3}mm$\\\\", IA);
            // The compression-steel cover line is left out when ASB is 0.01 or less, but ASB
            // itself is always printed below.
            if (ASB > 0.01)
            {
                m_streamWriter.WriteLine("\\>受压钢筋合力点至砼近边距离：\\ $a'={0,3}mm$\\\\", IAB);
            }
            m_streamWriter.WriteLine("\\>混凝土强度等级：\\ C{0,2}\\\\", ICS);
            // Steel grades up to 300 are labelled HPB and higher ones HRB; only the label changes,
            // and the strength comes from GETFY.
            if (ISS <= 300)
            {
                m_streamWriter.WriteLine("\\>钢筋强度等级：  \\ HPB{0,3}\\\\", ISS);
            }
            else
            {
                m_streamWriter.WriteLine("\\>钢筋强度等级：  \\ HRB{0,3}\\\\", ISS);
            }
            m_streamWriter.WriteLine("\\>受拉钢筋截面积：\\ $A_s={0,7:F1}mm^2$\\\\", AS);
            m_streamWriter.WriteLine("\\>受压钢筋截面积：\\ $A'_s={0,7:F1}mm^2$\\\\", ASB);
            m_streamWriter.WriteLine("\\end{tabbing}");
            m_streamWriter.WriteLine("2、加固信息\\\\");
            m_streamWriter.WriteLine("\\begin{tabbing}");
            m_streamWriter.WriteLine("\\hspace{{4em}}\\= 钢丝绳标准抗拉强度：\\ $f_r={0,4}MPa$\\\\", JSS);
            // ASOFGSS returns 0 for an unlisted diameter, and every rope area, force and moment
            // term built from it is then zero.
            D_ASOFGSS = ASOFGSS(DG);
            m_streamWriter.WriteLine("\\>钢丝绳直径：\\ $d={0,4:F1}mm$,\\ 截面积$A_{{r1}}={1,7:F2}mm^2$\\\\", DG, D_ASOFGSS);
            // IBD ropes go under the beam and IBC ropes go on each side, so the side area is
            // doubled. Example: DG=5.0 gives 14.92, IBD=4 gives 59.68, IBC=2 gives UD8=59.68 and
            // DGA=119.36.
            GBGHUDASGSS = IBD * D_ASOFGSS;
            UD8 = 2.0 * IBC * D_ASOFGSS;
            m_streamWriter.WriteLine("\\>钢丝绳布置在梁底的根数。n={0,2}\\\\", IBD);
            m_streamWriter.WriteLine("\\>梁底高强钢丝绳截面积$A_{{rd}}={0,8:F2}mm^2$\\\\", GBGHUDASGSS);
            m_streamWriter.WriteLine("\\>钢丝绳布置在梁两侧的根数\\ m={0,2}\\\\", 2 * IBC);
            m_streamWriter.WriteLine("\\>梁两侧钢丝绳竖向间距\\ S={0,3}mm\\\\", JS);
            m_streamWriter.WriteLine("\\>梁两侧高强钢丝绳截面积$A_{{rc}}={0,8:F2}mm^2$\\\\", UD8);
            DGA = GBGHUDASGSS + UD8;
            m_streamWriter.WriteLine("\\>高强钢丝绳总截面积$A_{{r}}=A_{{rd}}+A_{{rc}}={0,8:F2}+{1,8:F2}={2,8:F2}mm^2$\\\\", GBGHUDASGSS, UD8, DGA);
            m_streamWriter1.WriteLine(" 钢丝绳截面积Ar=Ard+Arc={0,8:F2}+{1,8:F2}={2,8:F2}mm", GBGHUDASGSS, UD8, DGA);
            // Height of the side-rope centroid above the soffit. IBC is divided by 2.0, so odd
            // counts keep the half. Example: JS=100 and IBC=2 give 100×(1+0.5)=150 mm.
            d2 = JS * (IBC / 2.0 + 0.5);
            // With no side ropes the formula would still give 0.5×JS, so the height is forced to
            // 0. UD8 is also 0 then, so the side term drops out of the centroid.
            if (IBC == 0) { d2 = 0.0; }
            m_streamWriter.WriteLine("\\>梁两侧钢丝绳重心距梁底高度$a_c={0,4:F1}mm$\\\\", d2);
            int ICS0 = ICS;
            double FCD = Rallaren0.GETFCD(ICS0);
            var ISS0_ = JSS;
            // The rope design strength is the standard strength divided by 1.47. Example: JSS=1470
            // gives FC2=1000 MPa.
            double FC2 = ((double)ISS0_) / 1.47;

            m_streamWriter1.WriteLine(" 钢丝绳标准抗拉强度：Frk={0,4},设计值Fr={1,5:F0}MPa", JSS, FC2);

            FYTOP = Rallaren1.GETFY(ISS);  // 原钢筋抗拉、抗压强度f(Y)=f'(Y)
            RS = IH - IA;  // 截面有效高度H0
            X = IH; // 梁高
            m_streamWriter.WriteLine("\\end{tabbing}");
            m_streamWriter.WriteLine("3、荷载和地震设防信息\\\\");
            m_streamWriter.WriteLine("\\begin{tabbing}");
            if (KZY == 1)
            {
                m_streamWriter1.WriteLine(" 构件重要性：重要构件，非抗震设计");
                m_streamWriter.WriteLine("\\hspace{4em}\\= 构件重要性：\\ 重要构件\\\\");
            }
            else
            {
                m_streamWriter1.WriteLine(" 构件重要性：一般构件，非抗震设计");
                m_streamWriter.WriteLine("\\hspace{4em}\\= 构件重要性：\\ 一般构件\\\\");
            }
            m_streamWriter.WriteLine("\\>非抗震设计\\\\");
            m_streamWriter.WriteLine("\\end{tabbing}");
            m_streamWriter.WriteLine("五、计算系数\\\\");
            m_streamWriter.WriteLine("\\hspace{{2em}}1、原钢筋抗拉、抗压强度$f_y=f'_y={0,4:F0}N/mm^2$\\\\", FYTOP);
            m_streamWriter.WriteLine("\\hspace{{3.5em}}高强钢丝绳抗拉强度$f_{{rk}}={0,5:F0}N/mm^2$\\\\", ISS0_);
            m_streamWriter.WriteLine("\\hspace{{3.5em}}高强钢丝绳抗拉强度设计值$f_r=f_{{rk}}/1.47={0,5:F0}N/mm^2$\\\\", FC2);

            m_streamWriter.WriteLine("\\hspace{{2em}}2、原混凝土抗压强度$f_{{c0}}={0,4:F1}N/mm^2$\\\\", FCD);


            // 钢丝绳加固极限状态计算
            m_streamWriter.WriteLine("六、计算\\\\");

         
            // The concrete block coefficient is 1.0 up to C50 and 0.94 from C80, with linear
            // interpolation in between. Example: C60 gives 1−0.06×10/30=0.98.
            if (ICS0 <= 50) { T_JZND = 1.0; }
            else if (ICS0 >= 80) { T_JZND = 0.94; }
            else { T_JZND = 1.0 - 0.06 * (ICS0 - 50) / 30.0; }

            m_streamWriter1.WriteLine(" 1、计算原梁受弯承载力");
            m_streamWriter.WriteLine("1、计算原梁受弯承载力\\\\[9pt]");

            // Closing flushes both reports before BMMU0 runs. The writers are then reopened in
            // append mode, so later text follows anything written in between.
            m_streamWriter.Close();
            m_streamWriter1.Close();

            // 计算加固前梁能承受的弯矩
            Bmmu0.BMMU0(IA, IAB, IB, IH, IBF, IHF, ICS0, ISS, out ISV0, out ISL0, AS, ASB, FCD, out XMUTOP);

            stream = System.IO.File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            m_streamWriter = new StreamWriter(stream, Encoding.GetEncoding("GB2312"));
            ts = System.IO.File.Open("text8.tex", FileMode.Append, FileAccess.Write);
            m_streamWriter1 = new StreamWriter(ts);
            // ISL0 from BMMU0 flags an over-reinforced original beam. In that case no strengthened
            // capacity is computed and only the message becomes the answer.
            if (ISL0 > 0)
            {
                m_streamWriter.WriteLine("原梁已经是超筋梁，仅梁底加强不能提高梁的受弯承载力\\\\[9pt]");
                m_streamWriter1.WriteLine(" 原梁已经是超筋梁，仅梁底加强不能提高梁的受弯承载力");
                ANSWER = string.Format("原梁已经是超筋梁，仅梁底加强不能提高梁的受弯承载力");
            }
            else
            {
                XMMUBOTTOM = XMUTOP;
                m_streamWriter1.WriteLine(" 2、计算加固梁所有钢筋、钢丝绳重心距梁底高度");
                m_streamWriter.WriteLine("2、计算加固梁所有钢筋、钢丝绳重心距梁底高度\\\\[9pt]");
                // Combined centroid height, weighting each tension component by its design force.
                // The bottom ropes sit at height 0, so they only add to the denominator. Example:
                // 360×1000×40/(360×1000+1000×0+1000×100)=31.3 mm.
                HS = (FYTOP * AS * IIA + FC2 * UD8 * d2)/ (FYTOP * AS + FC2 * UD8 + FC2 * GBGHUDASGSS);
                m_streamWriter1.WriteLine(" a=(Fy×As×a0+Fr×Arc×Acd)/(Fy×As+Fr×Arc+Fr×Ard)={0,6:F1}mm", HS);

                m_streamWriter.WriteLine("$a=\\frac{f_{y0}A_{s0}a_0+f_{rc}A_{rc}a_c+f_{rd}A_{rd}0}{f_{y0}A_{s0}+f_{rc}A_{rc}+f_{rd}A_{rd}}$\\\\[9pt]");
                m_streamWriter.WriteLine("$=\\frac{{{0,4:F0}\\times{1,7:F1}\\times{2,3}+{3,6:F0}\\times{4,7:F2}\\times{5,5:F1}+0}}{{{6,4:F0}\\times{7,7:F1}+{8,6:F0}\\times{9,7:F2}+{10,6:F0}\\times{11,7:F2} }}={12,6:F1}mm$\\\\[9pt]",
                                        FYTOP, AS, IIA, FC2, UD8, d2, FYTOP, AS, FC2, UD8, FC2, GBGHUDASGSS, HS);

                // From here the effective depth is measured to the combined centroid, not to the
                // original steel.
                RS = IH - HS;
                m_streamWriter1.WriteLine(" h0=h-a={0,5}-{1,6:F1}={2,6:F1}mm", IH, HS, RS);

                m_streamWriter.WriteLine("$h_0=h-a={0,5}-{1,6:F1}={2,6:F1}mm$\\\\[9pt]", IH, HS, RS);

                m_streamWriter1.WriteLine(" 3、计算加固梁受压区高度");
                m_streamWriter.WriteLine("3、计算加固梁受压区高度\\\\[9pt]");
                m_streamWriter.WriteLine("由JGJ/T325-2014式(4.2.5-1)\\\\[9pt]");

                // A flange no wider than the web is treated as a rectangular section of width IB.
                if (IBF <= IB) // 矩形截面计算式子
                {
                    m_streamWriter.WriteLine("$x=\\frac{f_{y0}A_{s0}+f_rA_r-f'_{y0}A'_s}{\\alpha_1f_{c0}b}$\\\\[9pt]");
                    // Horizontal force balance: steel tension plus rope tension minus
                    // compression-steel force, divided by the concrete block force per mm of
                    // depth.
                    X = (FYTOP * AS + FC2 * DGA - FYTOP * ASB) / (T_JZND * FCD * IB);
                    m_streamWriter.WriteLine("$x=\\frac{{{0,4:F0}\\times{1,7:F1}+{2,6:F0}\\times{3,7:F2}-{4,4:F0}\\times{5,7:F1} }}{{{6,4:F2}\\times{7,4:F1}\\times{8,4}}}={9,7:F1}mm$\\\\[9pt]",
                                FYTOP, AS, FC2, DGA, FYTOP, ASB, T_JZND, FCD, IB, X);
                    m_streamWriter1.WriteLine(" x=(Fy×As+Fr×Ar-Fy×A's)/(α1×Fc×b)={0,8:F1}mm", X);
                    bool XLT2A = false;
                    // The x<2a' adjustment applies only when compression steel is present (ASB at
                    // least 0.1). XLT2A records it so the moment is taken about the compression
                    // steel.
                    if (ASB >= 0.1 && X < 2.0 * IAB) // x<2a'
                    {
                        X = 2.0 * IAB;
                        XLT2A = true;
                        m_streamWriter1.WriteLine(" x<2a', 取x=2a'={0,4}mm", IAB + IAB);
                        m_streamWriter.WriteLine("$x<2a'$,\\ 取$x=2a'={0,4}mm$\\\\[9pt]", IAB + IAB);
                    }
                     m_streamWriter1.WriteLine(" 4、计算加固梁受弯承载力");
                    m_streamWriter.WriteLine("4、计算加固梁受弯承载力\\\\[9pt]");
                    if (XLT2A)
                    {
                        m_streamWriter.WriteLine("$M_u=f_yA_s(h_0-a'_s)+f_rA_r(h-a'_s)$\\\\[9pt]");
                        // With x set to 2a', moments are taken about the compression-steel
                        // centroid. The steel lever is h0−a' and the rope lever is h−a', so the
                        // rope force acts at the full beam height here.
                        XMMUBOTTOM = FYTOP * AS * (RS - IAB) + FC2 * DGA * (IH - IAB);
                        m_streamWriter.WriteLine("\\indent$={0,4:F0}\\times{1,9:F1}\\times({2,7:F1}-{3,3})+{4,6:F0}\\times{5,9:F1}\\times({6,4}-{7,3})$\\\\[9pt]",
                                            FYTOP, AS, RS, IAB, FC2, DGA, IH, IAB);
                        m_streamWriter.WriteLine("\\indent$={0,9:F2}kN\\bullet m$\\\\[9pt]", XMMUBOTTOM / 1e+06);
                        m_streamWriter1.WriteLine(" Mu=Fy×As×(h0-a's)+Fr×Ar×(h-a's)={0,9:F2}kN·m", XMMUBOTTOM / 1e+06);
                    }
                    else
                    {
                    // SB11A opens its own streams on both files, and the writers held here would
                    // block that open, so they are closed first and reopened after the call.
                    m_streamWriter.Close();
                    m_streamWriter1.Close();
                    // RS is the combined effective depth and X the unadjusted height. SB11A may
                    // reduce its own copy of X, so the X printed in ANSWER stays the value
                    // computed here.
                    SB11A(IA, IAB, IB, IH, IBF, IHF, ISS, KZY, T_JZND, ASB, ICS0, FCD, FYTOP, RS, X, out XMMUBOTTOM);
                    stream = System.IO.File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
                    m_streamWriter = new StreamWriter(stream, Encoding.GetEncoding("GB2312"));
                    ts = System.IO.File.Open("text8.tex", FileMode.Append, FileAccess.Write);
                    m_streamWriter1 = new StreamWriter(ts);
                    }
                }
                else   // T形截面计算
                {
                    m_streamWriter.WriteLine("$x=\\frac{f_{y0}A_{s0}+f_rA_r-f'_{y0}A'_s}{\\alpha_1f_{c0}b'_f}$\\\\[9pt]");
                    // The first trial uses the full flange width, assuming the compression zone
                    // stays inside the flange.
                    X = (FYTOP * AS + FC2 * DGA - FYTOP * ASB) / (T_JZND * FCD * IBF);
                    m_streamWriter1.WriteLine(" x=(Fy×As+Fr×Ar-Fy×A's)/(α1×Fc×b'f)={0,8:F1}mm", X);
                    m_streamWriter.WriteLine("$=\\frac{{{0,4:F0}\\times{1,7:F1}+{2,6:F0}\\times{3,7:F2}-{4,4:F0}\\times{5,7:F1} }}{{{6,4:F2}\\times{7,4:F1}\\times{8,4}}}={9,7:F1}mm$\\\\[9pt]",
                                            FYTOP, AS, FC2, DGA, FYTOP, ASB, T_JZND, FCD, IBF, X);

                    // For T sections this check only prints the note; X is not raised to 2a' here,
                    // unlike the rectangular branch.
                    if (ASB >= 0.1 && X < 2.0 * IAB)/*** x>2a'****/
                    {
                        m_streamWriter1.WriteLine(" x<2a'={0,4}mm", IAB + IAB);
                        m_streamWriter.WriteLine("$x<2a'={0,4}mm$\\\\[9pt]", IAB + IAB);
                    }
                    // A compression zone no deeper than the flange is a first-type T section. The
                    // flange then acts as a rectangle of width b'f, so IBF is used directly.
                    if (X <= IHF)  // X<h'f,属于第一类T形截面计算
                    {
                        m_streamWriter1.WriteLine(" x={0,7:F1}mm<h'_f, 属于第一类T形截面", X);
                        m_streamWriter.WriteLine("$x={0,7:F1}mm\\leq h'_f$,\\ 属于第一类T形截面\\\\[9pt]", X);
                        m_streamWriter1.WriteLine(" 4、计算加固梁受弯承载力");
                        m_streamWriter.WriteLine("4、计算加固梁受弯承载力\\\\[9pt]");
                        // Same condition as above. With x<2a' and compression steel present,
                        // moments are taken about the compression steel, as in the rectangular
                        // branch.
                        if ((ASB >= 0.1 && X < 2.0 * IAB))
                        {
                            m_streamWriter.WriteLine("$M_u=f_yA_s(h_0-a'_s)+f_rA_r(h-a'_s)$\\\\[9pt]");
                            XMMUBOTTOM = FYTOP * AS * (RS - IAB) + FC2 * DGA * (IH - IAB);
                            m_streamWriter.WriteLine("\\indent$={0,4:F0}\\times{1,9:F1}\\times({2,7:F1}-{3,3})+{4,6:F0}\\times{5,9:F1}\\times({6,4}-{7,3})$\\\\[9pt]",
                                                FYTOP, AS, RS, IAB, FC2, DGA, IH, IAB);
                            m_streamWriter.WriteLine("\\indent$={0,9:F2}kN\\bullet m$\\\\[9pt]", XMMUBOTTOM / 1e+06);
                            m_streamWriter1.WriteLine(" Mu=Fy×As×(h0-a's)+Fr×Ar×(h-a's)={0,9:F2}kN·m", XMMUBOTTOM / 1e+06);
                        }
                        else
                        {
                            m_streamWriter.WriteLine("由JGJ/T325-2014式(4.2.5-2)\\\\[9pt]");
                            m_streamWriter.WriteLine("$M_u=\\alpha_1f_{c0}b'_fx(h_0-x/2)+f'_yA'_s(h_0-a'_s)$\\\\[9pt]");
                            // The concrete block of width b'f acts at x/2 below the top. The
                            // compression steel adds FY×ASB×(h0−a').
                            XMMUBOTTOM = T_JZND * FCD * IBF * X * (RS - 0.5 * X) + FYTOP * ASB * (RS - IAB);

                            m_streamWriter.WriteLine("\\indent$={0,4:F2}\\times{1,4:F1}\\times{2,4}\\times{3,7:F1}\\times({4,7:F1}-{5,6:F1}/2)+{6,4:F0}\\times{7,7:F1}\\times({8,7:F1}-{9,3})$\\\\[9pt]",
                                T_JZND, FCD, IBF, X, RS, X, FYTOP, ASB, RS, IAB);
                            m_streamWriter.WriteLine("\\indent$={0,9:F2}kN\\bullet m$\\\\[9pt]", XMMUBOTTOM / 1e+06);
                            m_streamWriter1.WriteLine(" Mu=α1×Fc×b'f×x×(h0-x/2)+F'y×A's×(h0-a's)={0,9:F2}kN·m", XMMUBOTTOM / 1e+06);
                        }
                    }
                    else //*****X>h'f***属于第二类T形截面计算
                    {

                        m_streamWriter1.WriteLine(" x={0,7:F1}mm> h'_f, 属于第二类T形截面, 重算x", X);
                        m_streamWriter.WriteLine("$x={0,7:F1}mm> h'_f$,\\ 属于第二类T形截面,\\ 重算$x$\\\\[9pt]", X);
                        m_streamWriter.WriteLine("$x=\\frac{f_{y0}A_{s0}+f_rA_r-f'_{y0}A'_s-\\alpha_1f_{c0}(b'_f-b)h'_f}{\\alpha_1f_{c0}b}$\\\\[9pt]");
                        // For a second-type T section, x is solved again with the overhanging
                        // flange force α1·fc·(b'f−b)·h'f moved to the left side, so x now measures
                        // the web part only.
                        X = (FYTOP * AS + FC2 * DGA - FYTOP * ASB - T_JZND * FCD * (IBF - IB) * IHF) / (T_JZND * FCD * IB);
                        m_streamWriter1.WriteLine(" x=[Fy×As+Fr×Ar-Fy×A's-α1×Fc×(b'f-b)]/(α1×Fc×b)={0,8:F1}mm", X);
                        m_streamWriter.WriteLine("\\begin{small}");
                        m_streamWriter.WriteLine("$=\\frac{{{0,4:F0}\\times{1,7:F1}+{2,6:F0}\\times{3,7:F2}-{4,4:F0}\\times{5,7:F1}-{6,4:F2}\\times{7,4:F1}\\times({8,4}-{9,4})\\times{10,3}}}{{{11,4:F2}\\times{12,4:F1}\\times{13,4}}}={14,7:F1}mm$\\\\[9pt]",
                                FYTOP, AS, FC2, DGA, FYTOP, ASB, T_JZND, FCD, IBF, IB, IHF, T_JZND, FCD, IB, X);
                        m_streamWriter.WriteLine("\\end{small}");
                        m_streamWriter.WriteLine("4、计算加固梁受弯承载力\\\\[9pt]");
                        m_streamWriter1.WriteLine(" 4、计算加固梁受弯承载力");
                        m_streamWriter.WriteLine("由JGJ/T325-2014式(4.2.5-4)(改正)\\\\[9pt]");
                        // As above, the writers are closed because SB11A appends to the same two
                        // files.
                        m_streamWriter.Close();
                        m_streamWriter1.Close();

                        //计算第二类T形截面的承载力XMMUBOTTOM
                        SB11A(IA, IAB, IB, IH, IBF, IHF, ISS, KZY, T_JZND, ASB, ICS0, FCD, FYTOP, RS, X, out XMMUBOTTOM);
                        stream = System.IO.File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
                        m_streamWriter = new StreamWriter(stream, Encoding.GetEncoding("GB2312"));
                        ts = System.IO.File.Open("text8.tex", FileMode.Append, FileAccess.Write);
                        m_streamWriter1 = new StreamWriter(ts);
                    }

                }
                // The uncapped result is formatted here; any branch below may replace it.
                ANSWER = string.Format("x={0,7:F1}mm,Mu={1,8:F2}kN·m", X, XMMUBOTTOM / 1e+06);
                StaticParameter.TXT=ANSWER;
                // If the strengthened moment is more than 1.6 times the original, the report and
                // ANSWER show 1.6×XMUTOP, but XMMUBOTTOM itself is not changed. Example:
                // XMUTOP=100 kN·m and XMMUBOTTOM=180 kN·m report 160 kN·m.
                if (XMMUBOTTOM > 1.6 * XMUTOP)                   // 据JGJ/T325-2014第4.2.1-3条受弯承载力增量不宜超过60%，取Mu=1.6Mu0
                {
                    m_streamWriter1.WriteLine(" 据JGJ/T325-2014第4.2.1-3条受弯承载力增量不宜超过60%，");
                    m_streamWriter1.WriteLine(" 取Mu=1.6Mu0={0,9:F1}kN·m", 1.6 * XMUTOP / 1e+06);
                    m_streamWriter.WriteLine("据JGJ/T325-2014第4.2.1-3条受弯承载力增量不宜超过60\\%，\\\\[9pt]");
                    m_streamWriter.WriteLine("取$M=1.6M_{{u0}}={0,9:F1}kN\\bullet m$\\\\[9pt]", 1.6 * XMUTOP / 1e+06);
                    ANSWER = string.Format("Mu＞1.6Mu0,取=1.6Mu0={0,9:F1}kN·m", 1.6 * XMUTOP / 1e+06);
                }
            }
            // Stores the final answer on every path, including the over-reinforced one, after the
            // value set inside the strengthened branch.
            StaticParameter.TXT = ANSWER;

            // Only the LaTeX report gets the document end marker; nothing is written to temp9.tex
            // after it.
            m_streamWriter.WriteLine("\\end{document}");
            m_streamWriter.Close();
            m_streamWriter1.Close();
        }
        /// <summary>
        /// Maps a rope diameter to its cross-section area by matching one of six listed diameters
        /// within ±0.2 mm. Example: DG=4.6 matches 4.5 and returns 12.08, while DG=4.0 matches
        /// nothing and returns 0.
        /// </summary>
        public static double ASOFGSS(double DG)
        {
            double A = 0;
            if (Math.Abs(DG - 3.0) <= 0.2)
            {
                A = 5.37;
            }
            else
            {
                if (Math.Abs(DG - 4.5) <= 0.2)
                {
                    A = 12.08;
                }
                else
                {
                    if (Math.Abs(DG - 5.0) <= 0.2)
                    {
                        A = 14.92;
                    }
                    else
                    {
                        if (Math.Abs(DG - 5.5) <= 0.2)
                        {
                            A = 18.06;
                        }
                        else
                        {
                            if (Math.Abs(DG - 6.0) <= 0.2)
                            {
                                A = 21.49;
                            }
                            else
                            {
                                if (Math.Abs(DG - 7.0) <= 0.2)
                                {
                                    A = 29.25;
                                }
                            }
                        }
                    }
                }
            }
            return A;
        }

        /// <summary>
        /// Works out ξ=X/(IH−IA) against the limit from Rcmbm.CKMAX and reduces X when ξ is over
        /// it. The result then goes to the rectangular or T-section moment routine. X is passed by
        /// value, so the caller's X does not change. CC carries the concrete grade, and ALF1 is the
        /// block coefficient.
        /// </summary>
        public static void SB11A(int IA, int IAB, int IB, int IH, int IBF, int IHF, int ISS, int KZY, double ALF1, double ASB, double CC, double FC, double FY, double H0, double X, out double XM)
        {
            FileStream stream = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter m_streamWriter = new StreamWriter(stream, Encoding.GetEncoding("GB2312"));
            FileStream ts = new FileStream("text8.tex", FileMode.Append, FileAccess.Write);
            StreamWriter m_streamWriter1 = new StreamWriter(ts);
            double DK0, X_BH0;
            DK0 = Rcmbm.CKMAX(CC, ISS);
            // ξ is measured against the original effective depth IH−IA, not the combined H0 used
            // for the moment.
            X_BH0 = X / (IH - IA);
            // This line opens a math span that is left unclosed; each branch below closes it with
            // its own text.
            m_streamWriter.WriteLine("$\\xi=\\frac{{x}}{{h_{{00}}}}=\\frac{{{0,7:F1} }}{{{1,4}}}={2,5:F3}", X, IH - IA, X_BH0);
            m_streamWriter1.WriteLine(" ξ=x/h00={0,7:F1}/{1,4}={2,5:F3}", X, IH - IA, X_BH0);
            // KZY 0 allows 0.95ξb and KZY 1 allows 0.90ξb. Any other KZY value skips the check and
            // leaves X as given.
            if (KZY == 0)
            {
                if (X_BH0 <= 0.95 * DK0)            /*  0.95   */
                {
                    m_streamWriter1.WriteLine(" ξ≤0.95ξb={0,6:F4}, 满足要求。", 0.95 * DK0);
                    m_streamWriter.WriteLine("\\leq \\xi_{{fb}}=0.95\\xi_b=0.95\\times{0,5:F3}={1,6:F4},\\ $满足要求。\\\\[9pt]", DK0, 0.95 * DK0);
                }
                else
                {
                    m_streamWriter1.WriteLine(" ξ>0.95ξb={0,6:F4}, 不满足要求。取0.95ξb", 0.95 * DK0);
                    m_streamWriter.WriteLine("> \\xi_{{b,f}}=0.95\\xi_b=0.95\\times{0,5:F3}={1,6:F4},\\ $取$0.95\\xi_b$\\\\[9pt]", DK0, 0.95 * DK0);
                    // Reduced X, again on the original depth. Example: DK0=0.518 and IH−IA=460
                    // give 0.95×0.518×460=226.4 mm.
                    X = 0.95 * DK0 * (IH - IA);
                    m_streamWriter.WriteLine("$x=0.95\\xi_bh_0=0.95\\times{0,5:F3}\\times{1,4}={2,6:F1}mm$\\\\[9pt]", DK0, IH - IA, X);
                }
            }
            else
            {
                if (KZY == 1)       // /*   0.9   */
                {
                    if (X_BH0 <= 0.9 * DK0)
                    {
                        m_streamWriter1.WriteLine(" ξ≤0.90ξb={0,6:F4}, 满足要求。", 0.9 * DK0);
                        m_streamWriter.WriteLine("\\leq \\xi_{{fb}}=0.90\\xi_b=0.90\\times{0,5:F3}={1,6:F4},\\ $满足要求。\\\\[9pt]", DK0, 0.9 * DK0);
                    }
                    else
                    {
                        m_streamWriter1.WriteLine(" ξ>0.90ξb={0,6:F4}, 不满足要求。取0.90ξb", 0.9 * DK0);
                        m_streamWriter.WriteLine("> \\xi_{{b,f}}=0.90\\xi_b=0.90\\times{0,5:F3}={1,6:F4},\\ $取$0.90\\xi_b$\\\\[9pt]", DK0, 0.9 * DK0);
                        X = 0.9 * DK0 * (IH - IA);
                        m_streamWriter.WriteLine("$x=0.90\\xi_bh_0=0.90\\times{0,5:F3}\\times{1,4}={2,6:F1}mm$\\\\[9pt]", DK0, IH - IA, X);
                    }
                }
            }
            // Closed before the moment routine, which opens the same two files itself.
            m_streamWriter.Close();
            m_streamWriter1.Close();

            // The same width test as the caller decides which moment formula applies.
            if (IBF <= IB)
            {
                SB111A(IAB, IB, ALF1, ASB, FC, FY, H0, X, out XM);
            }
            else
            {
                SB111B(IAB, IB, IBF, IHF, ALF1, ASB, FC, FY, H0, X, out XM);
            }
        }

        // 受压区在腹板里面
        public static void SB111A(int IAB, int IB, double ALF1, double ASB, double FC, double FY, double H0, double X, out double XM)
        {
            FileStream stream = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter m_streamWriter = new StreamWriter(stream, Encoding.GetEncoding("GB2312"));
            FileStream ts = new FileStream("text8.tex", FileMode.Append, FileAccess.Write);
            StreamWriter m_streamWriter1 = new StreamWriter(ts);
            double DM_X;
            m_streamWriter.WriteLine("由JGJ/T325-2014式(4.2.5-2)\\\\[9pt]");
            m_streamWriter.WriteLine("$M_u=\\alpha_1f_{c0}bx(h_0-x/2)+f'_yA'_s(h_0-a'_s)$\\\\[9pt]");
            // Moment about the tension centroid: the concrete block b×x acts at x/2 from the top,
            // and the compression steel at a'. The rope force is not a separate term because H0
            // already uses the combined centroid.
            DM_X = ALF1 * FC * IB * X * (H0 - 0.5 * X) + FY * ASB * (H0 - IAB);
            m_streamWriter1.WriteLine(" Mu=α1×Fc×b×x×(h0-x/2)+F'y×A's×(h0-a's)={0,9:F2}kN·m", DM_X / 1e+06);
            m_streamWriter.WriteLine("\\indent$={0,4:F2}\\times{1,4:F1}\\times{2,4}\\times{3,7:F1}\\times({4,7:F1}-{5,6:F1}/2)+{6,4:F0}\\times{7,7:F1}\\times({8,7:F1}-{9,3})$\\\\[9pt]",
            ALF1, FC, IB, X, H0, X, FY, ASB, H0, IAB);
            m_streamWriter.WriteLine("\\indent$={0,9:F2}kN\\bullet m$\\\\[9pt]", DM_X / 1e+06);
            m_streamWriter.Close();
            m_streamWriter1.Close();
            // XM is set only after the writers are closed, so the caller gets the value once the
            // report text has been flushed.
            XM = DM_X;
        }


        // 内受压区在翼缘
        public static void SB111B(int IAB, int IB, int IBF, int IHF, double ALF1, double ASB, double FC, double FY, double H0, double X, out double XM)
        {
            FileStream stream = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter m_streamWriter = new StreamWriter(stream, Encoding.GetEncoding("GB2312"));
            FileStream ts = new FileStream("text8.tex", FileMode.Append, FileAccess.Write);
            StreamWriter m_streamWriter1 = new StreamWriter(ts);
            double DMX_X;
            m_streamWriter.WriteLine("$M_u=\\alpha_1f_{c0}bx(h_0-x/2)+\\alpha_1f_{c0}(b'_f-b)h'_f(h_0-h'_f/2)+f'_yA'_s(h_0-a'_s)$\\\\[9pt]");
            // Three moment terms about the tension centroid: the web block b×x at x/2, the flange
            // overhang (b'f−b)×h'f at h'f/2, and the compression steel at a'. X here is the
            // web-only height from the second-type formula.
            DMX_X = ALF1 * FC * IB * X * (H0 - 0.5 * X) + ALF1 * FC * (IBF - IB) * IHF * (H0 - 0.5 * IHF) + FY * ASB * (H0 - IAB);
            m_streamWriter.WriteLine("\\indent$={0,4:F2}\\times{1,4:F1}\\times{2,4}\\times{3,7:F1}\\times({4,7:F1}-{5,6:F1}/2)$\\\\[9pt]",
                                                        ALF1, FC, IB, X, H0, X);
            m_streamWriter.WriteLine("\\indent$+{0,4:F2}\\times{1,4:F1}\\times({2,4}-{3,4})\\times{4,4}\\times({5,7:F1}-{6,4}/2)+{7,4:F0}\\times{8,7:F1}\\times({9,7:F1}-{10,3})$\\\\[9pt]",
                                                        ALF1, FC, IBF, IB, IHF, H0, IHF, FY, ASB, H0, IAB);
            // The three terms are printed separately in N·mm so each can be checked by hand,
            // followed by their total in kN·m.
            m_streamWriter.WriteLine("\\indent$={0,12:F0}+{1,12:F0}+{2,12:F0}={3,9:F2}kN\\bullet m$\\\\[9pt]",
                                                        ALF1 * FC * IB * X * (H0 - 0.5 * X),
                                                        ALF1 * FC * (IBF - IB) * IHF * (H0 - 0.5 * IHF),
                                                        FY * ASB * (H0 - IAB),
                                                        DMX_X / 1e+06);
            m_streamWriter1.WriteLine(" Mu=α1×Fc×b'f×x×(h0-x/2)+α1×Fc×(b'f-b)×h'f×(h0-h'f/2)+F'y×A's×(h0-a's)={0,9:F2}kN·m", DMX_X / 1e+06);
            m_streamWriter.Close();
            m_streamWriter1.Close();
            // The total is returned through XM and ends up in the caller's XMMUBOTTOM.
            XM = DMX_X;
        }
    }
}

/*
 * Checks the axial compression capacity of a column strengthened with prestressed steel angle
 * struts on both sides. The calculation is written twice: as a LaTeX report appended to temp9.tex
 * in GB2312, and as a plain-text summary in text8.tex. CALLAREL305 writes the inputs, then closes
 * its writers and calls WRGTLFPY. WRGTLFPY reopens both files to append the chosen angle's
 * properties and returns them through out parameters. CALLAREL305 then reopens the files and
 * computes the capacity, the allowed strut prestress and the tensioning or jacking amount. Status
 * or result text is placed in StaticParameter.TXT on the angle-error, prestress-failure and
 * success paths.
 */
using System;
using System.IO;
using System.Text;

namespace RalreLor
{
    /// <summary>
    /// Holds no fields. All state moves through parameters, the out values of WRGTLFPY, the two
    /// report files opened by name in the working directory, and StaticParameter.TXT.
    /// </summary>
    internal class Callarel305
    {
        /// <summary>
        /// Runs the check in a fixed order: header and figure, input echo, angle lookup, capacity,
        /// prestress limit, then tensioning or jacking amount. As the report labels them: IB and IH
        /// are section width and height in mm, IC0 the concrete grade, IS0 the rebar grade, IQH the
        /// angle steel grade 1 to 5, and ISS the angle row 1 to 93. KEY 1 means lateral tensioning.
        /// LH0 is effective length in mm, ISGMP strut prestress in MPa, AS0 existing bar area in
        /// mm², ZL the load in kN. KFAIL is by value, so it acts only as a local flag.
        /// </summary>
        public static void CALLAREL305(int KEYID, string NMGJ, int IB, int IH, int IC0, int IS0, int IQH, int ISS, int KEY, int KFAIL, int LH0, int ISGMP, double AS0, double ZL)
        {
            //   双侧型钢预应力撑杆加固构件轴压计算
            KFAIL = 0;
            int LH;
            int lss = 1000 * IB + IH / 10;
            int kf = Rallaren0.KFDND1(lss);
            // as0 and h0 are the width and height as doubles. as0 is a different variable from the
            // parameter AS0, the bar area, because C# names are case-sensitive.
            double as0 = IB;
            double h0 = IH;
            // Steel elastic modulus in MPa, used in the normalized slenderness and in both the
            // tensioning and jacking formulas. The report strings write 206000 literally, so a
            // change here must also be made in those strings.
            double es = 206000.0;
            // fi1 holds two meanings in turn: first the angle's radius of gyration ix from
            // WRGTLFPY, later the normalized slenderness. ii is the capacity in N, p the column
            // stability factor, xi the strut stability factor and xis the allowed control stress.
            // bi is the tensioning or jacking amount and l1 the inclined strut length.
            double l, b, l1, xk, bo, bi, ii, j, p, m, n, s, fi1, fey, xis, ap1, xi, fy;
            // bo is the smaller section side, used for the column slenderness; a 400×500 or a
            // 500×400 section both give bo = 400.
            bo = as0;
            if (h0 < bo) { bo = h0; }
            // IC0 is widened to double before the strength lookup. xk is the concrete strength
            // printed as f_c0 and used in the capacity sum.
            b = IC0; xk = Rallaren0.GETFCD(b);
            // j is the angle steel strength for grade index IQH, printed as f_py. It enters the
            // capacity with a 0.9 factor and also sets the prestress limit.
            j = Rallaren0.GETFA(IQH);
            // Holds the message copied to StaticParameter.TXT; each path that copies it assigns it
            // first.
            string txt;

            // Header and figure are written by other routines before this method opens temp9.tex
            // itself, so their output comes first in the file. The current date and routine number
            // 305 go into the header.
            Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 305, NMGJ, "双侧型钢预应力撑杆加固轴压柱复核");
            Swritex.TEXFIGCG(305, 4, IB, IH);
            // temp9.tex is opened for append so the header and figure already in it are kept.
            // GB2312 is used for every write to this file, so the Chinese text stays in one
            // encoding.
            FileStream fs1 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter sw = new StreamWriter(fs1, Encoding.GetEncoding("GB2312"));
            // text8.tex is opened with Create, which empties any earlier summary. Every later open
            // of this file uses Append, so this is the only place the summary starts afresh. Its
            // StreamWriter uses the default UTF-8 encoding, unlike temp9.tex.
            FileStream fs2 = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
            StreamWriter sw2 = new StreamWriter(fs2);

            // Sections four to six of the LaTeX report are written by this method. Doubled
            // backslashes in these C# literals become single LaTeX backslashes, so a trailing run
            // of four is a LaTeX line break.
            sw.WriteLine("四、输入信息\\\\");
            sw.WriteLine("1、原构件信息\\\\");
            // Opens the tabbing block that closes after the input lines. Every \> line inside
            // aligns to the tab stop set by the first line.
            sw.WriteLine("\\begin{tabbing}");
            // Inside tabbing, \hspace{4em}\= sets the tab stop. This call passes a format
            // argument, so the literal braces must be doubled as {{4em}}; single ones would make
            // string.Format throw a FormatException.
            sw.WriteLine("\\hspace{{4em}}\\= 截面宽度：\\ $b={0,4}mm$\\\\", IB);
            sw.WriteLine("\\>截面高度：  \\ $h={0,4}mm$\\\\", IH);
            sw.WriteLine("\\>混凝土强度等级：\\ C{0,2}\\\\", IC0);
            // Grade numbers up to 300 are labelled HPB and higher ones HRB, e.g. 300 prints HPB300
            // and 400 prints HRB400. Only the label depends on this; the strength comes from GETFY
            // later.
            if (IS0 <= 300)
            { sw.WriteLine("\\>钢筋强度等级：  \\ HPB{0,3}\\\\", IS0); }
            else
            { sw.WriteLine("\\>钢筋强度等级：  \\ HRB{0,3}\\\\", IS0); };
            // F1 prints the bar area with one decimal, e.g. 1256 becomes 1256.0; width 7 pads the
            // number so the column lines up.
            sw.WriteLine("\\>受压钢筋截面积：\\ $A'_s={0,7:F1}mm^2$\\\\", AS0);
            // LH0 is an integer in mm, printed without decimals.
            sw.WriteLine("\\>柱计算长度：\\ $l_0={0,7}mm$\\\\", LH0);
            sw.WriteLine("\\end{tabbing}");
            // The reinforcement block echoes the method, the angle steel grade and the strut
            // prestress.
            sw.WriteLine("2、加固信息\\\\");
            sw.WriteLine("\\begin{tabbing}");
            // Only KEY equal to 1 selects lateral tensioning. Zero, 2 or any other value is
            // treated as jacking, here and in both later KEY branches.
            if (KEY == 1)
            {
                // No format arguments follow, so WriteLine writes the string as is and the LaTeX
                // braces stay single; doubled braces would print twice.
                sw.WriteLine("\\hspace{4em}\\= 横向张拉法\\\\");
                // The summary opens with section size, effective length and method, so a reader of
                // text8.tex sees the case before any results.
                sw2.WriteLine("b={0,5}mm, h={1,5}mm, l0={2,7}mm, 横向张拉法", IB, IH, LH0);
            }
            else {
                sw.WriteLine("\\hspace{4em}\\= 顶升法\\\\");
                sw2.WriteLine("b={0,5}mm, h={1,5}mm, l0={2,7}mm, 顶升法", IB, IH, LH0);
            }
            // Only IQH 1 to 5 prints a grade name. Any other value prints no grade line, while j
            // has already been taken from GETFA with that same value.
            if (IQH == 1) { sw.WriteLine("\\>加固用型钢强度等级：  \\ Q235\\\\"); }
            else if (IQH == 2) { sw.WriteLine("\\>加固用型钢强度等级：  \\ Q345\\\\"); }
            else if (IQH == 3) { sw.WriteLine("\\>加固用型钢强度等级：  \\ Q390\\\\"); }
            else if (IQH == 4) { sw.WriteLine("\\>加固用型钢强度等级：  \\ Q420\\\\"); }
            else if (IQH == 5) { sw.WriteLine("\\>加固用型钢强度等级：  \\ Q460\\\\"); }
            // ISGMP is an integer in MPa. It is printed here and later checked against the
            // computed control stress σ'con.
            sw2.WriteLine(" 撑杆预加的压应力σ'p={0,4} MPa", ISGMP);
            sw.WriteLine("\\>撑杆预加的压应力$\\sigma'_p={0,4}MPa$\\\\", ISGMP);

            // Closes the reinforcement tabbing block before the load section begins.
            sw.WriteLine("\\end{tabbing}");
            //地震设防内容

            sw.WriteLine("3、荷载和地震设防信息\\\\");
            sw.WriteLine("\\begin{tabbing}");
            // Only the non-seismic case is written; no input selects a seismic branch.
            sw.WriteLine("\\hspace{4em}\\= 非抗震设计\\\\");
            sw2.WriteLine(" 非抗震设计");
            sw.WriteLine("\\end{tabbing}");
            // The summary prints AS0 with one decimal, under the same symbol the report uses for
            // the existing bar area.
            sw2.WriteLine(" 既有纵向钢筋面积A’s0={0,8:F1}mm^2", AS0);

            // fy serves for both tension and compression of the existing bars, as the printed
            // f_y0=f'_y0 states.
            fy = Rallaren1.GETFY(IS0);

            // Section five lists the three strengths the capacity formula uses: xk, fy and j.
            sw.WriteLine("五、计算系数\\\\");
            // The braces around c0 are doubled because this string carries a format argument.
            sw.WriteLine("\\hspace{{2em}}1、混凝土抗压强度$f_{{c0}}={0,4:F1}N/mm^2$\\\\", xk);
            sw.WriteLine("\\hspace{{2em}}2、钢筋抗拉、抗压强度$f_{{y0}}=f'_{{y0}}={0,4:F0}N/mm^2$\\\\", fy);
            // j is printed with no decimals (F0), so a non-integer strength shows rounded here
            // while the calculation uses the full value.
            sw.WriteLine("\\hspace{{2em}}3、角钢抗压强度$f_{{py}}={0,4:F0}N/mm^2$\\\\", j);
            // Both writers are closed before WRGTLFPY, which opens the same two files for append.
            // A FileStream opened without a share argument lets others only read, so a second
            // write handle on a still-open file would throw an IOException. Closing also flushes
            // buffered text, so the angle line lands after it.
            sw.Close(); sw2.Close();

            // The out arguments are doubles, which selects the double overload, since out
            // arguments must match the parameter type exactly. ap1 receives one angle's area, fi1
            // its radius of gyration ix, and fey its z0. KFAIL becomes 1 when ISS is not a row
            // from 1 to 93.
            WRGTLFPY(ISS, out LH, out ap1, out fi1, out fey, out KFAIL);

            // Reopened for append after WRGTLFPY has closed its own writers, again with GB2312 so
            // the file's encoding stays uniform.
            fs1 = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            sw = new StreamWriter(fs1, Encoding.GetEncoding("GB2312"));
            // Append rather than Create keeps the input echo and the angle line already in
            // text8.tex.
            fs2 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
            sw2 = new StreamWriter(fs2);

            // A missing angle row ends the calculation. The error text goes to StaticParameter.TXT
            // and the jump writes only the document end, skipping section six.
            if (KFAIL > 0)
            {
                txt = "错误！调取了不存在的角钢型号！";
                StaticParameter.TXT = txt;
                goto M3050;
            }

            // Section six starts only once a valid angle row is known.
            sw.WriteLine("六、计算\\\\");
            // The summary repeats the concrete grade, fy and l0 before the areas and load.
            sw2.WriteLine(" 既有混凝土C{0,2}; Fy0={1,4:F0}MPa; Lo={2,7}mm", IC0, fy, LH0);

            // m is the gross section area b×h and n the area of four angles. A 400×400 section
            // gives m = 160000 mm², and an L50×5 angle of 480 mm² gives n = 1920 mm².
            m = as0 * h0; n = 4 * ap1;
            // ZL is written to the summary for reference; nothing below compares it with the
            // capacity.
            sw2.WriteLine(" Ac={0,9:F0} mm^2; Ap={1,9:F0} mm^2; N={2,10:F2} kN", m, n, ZL);
            // Stops before the l0/bo division when the width is 1 mm or less, e.g. IB = 0, which
            // would make bo zero. This exit leaves StaticParameter.TXT as it was.
            if (as0 <= 1) goto M3050;

            // LH0 is an int and bo a double, so this is floating division: LH0 = 4000 with bo =
            // 400 gives l = 10.0.
            l = (LH0) / bo;
            // Closing flushes the summary written so far to text8.tex before GETRPHI runs; the
            // writer is reopened for append right after the call.
            sw2.Close();
            // p is the column stability factor for slenderness l; it multiplies the whole capacity
            // sum below.
            p = Recpj1.GETRPHI(1, 1, l);

            // Append mode keeps the areas line written before the close.
            fs2 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
            sw2 = new StreamWriter(fs2);


            // Prints l0, bo, their ratio and φ. This call has arguments, so the LaTeX subscript
            // braces are doubled.
            sw.WriteLine("长细比$l_0/bh_{{min}}={0,7}/{1,6:F0}={2,6:F1},\\ \\varphi={3,5:F3}$\\\\[9pt]", LH0, bo, l, p);
            // The summary shows l with two decimals and φ with four, more than the report's one
            // and three.
            sw2.WriteLine(" L0/b={0,7:F2}; φ={1,7:F4}", l, p);
            // Capacity in N is 0.9·φ·(f_c0·A_c + f_y0·A_s0 + 0.9·f_py·A_p), the inner 0.9 being β2
            // in the printed formula. With p=0.98, xk=14.3, m=160000, fy=360, AS0=1256, j=215,
            // n=1920, the sum is 2288000 + 452160 + 371520 = 3111680. Times 0.9×0.98 that gives
            // about 2744502 N.
            ii = 0.9 * p * (xk * m + fy * AS0 + 0.9 * j * n);
            // Dividing by 1000 turns N into kN, so the example prints 2744.5 kN.
            sw2.WriteLine(" Nu=0.9φ[Fc0×Ac0+Fy0×As0+0.9Fy×Ap]={0,9:F1}kN", ii / 1000);
            // No format arguments, so f_{c0} and the other subscripts keep single braces.
            sw.WriteLine("$N_u=0.9\\varphi[f_{c0}A_{c0}+f'_{y0}A'_{s0}+\\beta_2f'_{py}A'_p]$\\\\[9pt]");
            // Substitutes the numbers into the formula in the same order ii uses, so the printed
            // line can be checked by hand.
            sw.WriteLine("\\indent$=0.9\\times{0,5:F3}[{1,4:F1}\\times{2,9:F0}+{3,4:F0}\\times{4,7:F1}+0.9\\times{5,4:F0}\\times{6,7:F1}]$\\\\[9pt]", p, xk, m, fy, AS0, j, n);
            // The same capacity, ii/1000, printed with two decimals.
            sw.WriteLine("\\indent$={0,12:F2}kN$\\\\[9pt]", ii / 1000);
            // The prestress check needs the strut's own slenderness, which depends on how the
            // strut is tensioned.
            sw.WriteLine("计算预应力控制值\\\\[9pt]");
            // Lateral tensioning takes half the effective length as the strut length, jacking the
            // full length. Both divide by twice ix, as the printed fraction shows.
            if (KEY == 1)
            {
                // Computes (LH0/2)/(2·ix) as LH0/(4·fi1). With LH0=4000 and ix=15.3, s = 4000/61.2
                // ≈ 65.4; the division is floating because fi1 is a double.
                s = LH0 / (4 * fi1);
                // LH0/2 is integer division in the printed text, so an odd LH0 such as 4001 prints
                // 2000, while s uses the exact quotient.
                sw.WriteLine("横向张拉法,\\ 取$l=l_0/2={0,5}mm$,\\ 长细比$\\lambda=l/i=\\frac{{{1,5}}}{{2\\times{2,6:F1} }}={3,5:F1}$\\\\[9pt]", LH0 / 2, LH0 / 2, fi1, s);
            }
            else
            {
                // LH0/(2·ix); with LH0=4000 and ix=15.3, s ≈ 130.7, twice the lateral-tensioning
                // value for the same column.
                s = LH0 / (2 * fi1);
                sw.WriteLine("顶升法,\\ 取$l=l_0={0,5}mm$,\\ 长细比$\\lambda=l/i=\\frac{{{1,5}}}{{2\\times{2,6:F1} }}={3,5:F1}$\\\\[9pt]", LH0, LH0, fi1, s);
            }
            // Overwrites fi1, no longer needed as ix, with the normalized slenderness λn =
            // s·√(f_py/E)/π, π taken as 3.1416. With s=65.36 and j=215, √(215/206000) = 0.03231,
            // so λn = 65.36×0.03231/3.1416 ≈ 0.672.
            fi1 = s * Math.Sqrt(j / es) / 3.1416;
            // Low slenderness uses 1 − 0.65·λn². At λn = 0.2 this gives 0.974; at the switch point
            // 0.215 it gives about 0.970.
            if (fi1 <= 0.215) { xi = 1.0 - 0.65 * fi1 * fi1; }
            else { xi = (0.965 + 0.30 * fi1 + fi1 * fi1 - Math.Sqrt(Math.Pow((0.965 + 0.30 * fi1 + fi1 * fi1), 2) - 4.0 * fi1 * fi1)) / (2.0 * fi1 * fi1); }
            // The printed φ1 is the value just computed; the code reads no table.
            sw.WriteLine("查钢结构设计标准GB50017-2003表C-2得$\\varphi_1={0,5:F3}$\\\\[9pt]", xi);
            // Allowed control stress is σ'con = φ1·0.75·f_py, 0.75 being β3 in the printed
            // formula; φ1=0.794 and j=215 give about 128.0 MPa.
            xis = xi * 0.75 * j;
            // The report shows φ1 with three decimals and σ'con with one.
            sw.WriteLine("$\\sigma'_{{con}}=\\varphi_1\\beta_3f'_{{py}}={0,5:F3}\\times0.75\\times{1,4:F0}={2,5:F1}N/mm^2$\\\\[9pt]", xi, j, xis);
            // The integer prestress is compared with the double limit, and equality passes:
            // ISGMP=128 against 128.0 counts as acceptable.
            if (ISGMP <= xis)
            { sw.WriteLine("$\\sigma'_p\\leq \\sigma'_{con}$,\\ 符合要求。\\\\[9pt]");
              // Pass message; execution goes on to the tensioning or jacking amount.
              sw2.WriteLine(" σ'p≤σ'con={0,5:F1}MPa, 符合要求。", xis);
            }
            else
            {sw.WriteLine("$\\sigma'_p>\\sigma'_{con}$,\\ 不符合要求。\\\\[9pt]");
             sw2.WriteLine(" σ'p>σ'con={0,5:F1}MPa, 不符合要求。", xis);
             // The failure text, including the limit, becomes the status message. The jump then
             // skips the amount calculation.
             txt = string.Format("σ'p>σ'con={0,5:F1}MPa, 不符合要求。", xis);
             StaticParameter.TXT = txt;
             goto M3050;
            }
            // Both amount formulas below take L as l0.
            sw.WriteLine("取$L=l_0$\\\\[9pt]");
            if (KEY == 1)
            {
                sw.WriteLine("计算横向张拉量$\\Delta H$\\\\[9pt]");
                // ΔH = (l0/2)·√(2.2σ'p/E) + 6, the 6 mm being a2 in the printed formula. With
                // LH0=4000 and ISGMP=100, √(220/206000) = 0.03268; times 2000 that is 65.4, plus 6
                // gives ΔH ≈ 71.4 mm.
                bi = 0.5 * LH0 * Math.Sqrt(2.2 * ISGMP / es) + 6.0;
                // No arguments, so single braces; the following line substitutes values and
                // therefore doubles them.
                sw.WriteLine("$\\Delta H=\\frac{l_0}{2}\\sqrt{\\frac{2.2\\sigma'_p}{E_a}}+a_2$");
                // Substituted form of ΔH; 206000 is written literally and must stay equal to es.
                sw.WriteLine("$=\\frac{{{0,5}}}{{2}}\\sqrt{{\\frac{{2.2\\times{1,5}}}{{206000}}}}+6={2,5:F1}mm$\\\\[9pt]", LH0, ISGMP, bi);
                sw2.WriteLine(" △H=(L/2)√(2.2σ'p/Ea)+6={0,5:F1}mm", bi);
                // The result line gives capacity in kN and ΔH in mm, and the same text is placed
                // in txt for StaticParameter.TXT.
                sw2.WriteLine(" 加固后承载力Nu={0,12:F2}kN, 横向张拉量△H={1,5:F1}mm", ii / 1000, bi);
                txt = string.Format("加固后承载力Nu={0,12:F2}kN, 横向张拉量△H={1,5:F1}mm", ii / 1000, bi);
                // L1 = √((l0/2)² + ΔH²), the strut length with the lateral offset. LH0/2 is
                // integer division before Math.Pow; with LH0=4000 and ΔH=71.4, L1 =
                // √(4000000+5092) ≈ 2001.3 mm.
                l1 = Math.Sqrt(Math.Pow(LH0 / 2, 2) + bi * bi);
                // Prints LH0/2 as an integer, the same value used in L1.
                sw.WriteLine("$L_1=\\sqrt{{L^2+\\Delta H^2}}=\\sqrt{{{0,5}^2+{1,6:F1}^2}}={2,8:F1}mm$\\\\[9pt]", LH0 / 2, bi, l1);
                // The summary copy has format arguments too, so its doubled braces print as single
                // ones.
                sw2.WriteLine(" L1=√{{L^2+△H^2}}=√{{{0,5}^2+{1,6:F1}^2}}={2,8:F1}mm", LH0 / 2, bi, l1);
            }
            else
            {
                // The jacking path computes ΔL in place of ΔH; no inclined length is computed
                // here.
                sw.WriteLine("计算顶升量$\\Delta L$\\\\[9pt]");
                // ΔL = L·σ'p/(0.9·E) + 4, with 0.9 as β4 and 4 mm as a1 in the printed formula.
                // LH0*ISGMP is an integer product formed before the double division. With 4000×100
                // = 400000 over 185400 ≈ 2.16, plus 4, ΔL ≈ 6.16 mm.
                bi = (LH0 * ISGMP) / (0.9 * es) + 4.0;
                sw.WriteLine("$\\Delta L=\\frac{L\\sigma'_p}{\\beta_4E_a}+a_1$");
                // 206000 again appears literally and must match es.
                sw.WriteLine("$=\\frac{{{0,5}\\times{1,5}}}{{0.9\\times206000}}+4={2,5:F1}mm$\\\\[9pt]", LH0, ISGMP, bi);
                sw2.WriteLine(" △L=(Lσ'p)/(0.9Ea)+4={0,5:F1}mm", bi);
                sw2.WriteLine(" 加固后承载力Nu={0,12:F2}kN, 顶升量△L={1,5:F1}mm", ii / 1000, bi);
                // txt mirrors the summary result line.
                txt = string.Format("加固后承载力Nu={0,12:F2}kN, 顶升量△L={1,5:F1}mm", ii / 1000, bi);
            }
            // Reached only when the angle exists, the width exceeds 1 mm and the prestress passes,
            // so txt holds the capacity and ΔH or ΔL.
            StaticParameter.TXT = txt;
        // Shared exit for the angle error, the width guard, a failed prestress check and normal
        // completion. \end{document} is written on every path through this label, so temp9.tex
        // ends as a complete LaTeX document.
        M3050:
            sw.WriteLine("\\end{document}");
            // Closing both writers flushes their buffers; any later open of these files for
            // writing needs them closed.
            sw.Close(); sw2.Close();
        }

        //加固所用角钢的参数

        public static void WRGTLFPY(int LS, out int LH, out double AP1, out double XI, out double Z0, out int KFAIL)
        {
            // Looks up an equal-leg angle by row number LS and returns its thickness LH in mm, one
            // angle's area AP1 in mm², ix as XI and z0 as Z0 in mm. It also appends one LaTeX line
            // to temp9.tex and one summary line to text8.tex. KFAIL stays 0 for rows 1 to 93 and
            // becomes 1 otherwise.
            KFAIL = 0;
            // za = z0 − thickness, printed as a_a in the report line only; it is not returned.
            double za;
            // Both files are opened for append, so a caller must close its own writers on them
            // first, or this open is refused while the other handle is live.
            FileStream fs1 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter sw = new StreamWriter(fs1, Encoding.GetEncoding("GB2312"));
            FileStream fs2 = new FileStream("text8.tex", FileMode.Append, FileAccess.Write);
            StreamWriter sw2 = new StreamWriter(fs2);
            // Rows run by leg width and then thickness, from L50×5 at 1 to L250×35 at 93, and each
            // branch sets all four outs and writes the matching lines. Out parameters must be
            // assigned on every path, which is why the final else branch also sets them.
            if (LS == 1)
            {
                // L50×5: za = 14.2 − 5 = 9.2 mm, printed by {0,5:F1} as 9.2.
                LH = 5; AP1 = 480.0; XI = 15.3; Z0 = 14.2; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L50×5,\\ $A_{{p1}}=480mm^2,\\ i_x=15.3mm,\\ z_0=14.2mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢1:L50×5, A_{p1}=480mm^2, ix=15.3mm, z0=14.2mm");
            }
            else if (LS == 2)
            {
                // L50×6: za = 14.6 − 6 = 8.6. LH matches the thickness in the section name, 6
                // here.
                LH = 6; AP1 = 569.0; XI = 15.2; Z0 = 14.6; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L50×6,\\ $A_{{p1}}=569mm^2,\\ i_x=15.2mm,\\ z_0=14.6mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢2:L50×6, A_{p1}=569mm^2, ix=15.2mm, z0=14.6mm");
            }
            else if (LS == 3)
            {
                LH = 5; AP1 = 542.0; XI = 17.2; Z0 = 15.7; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L56×5,\\ $A_{{p1}}=542mm^2,\\ i_x=17.2mm,\\ z_0=15.7mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢3:L56×5, A_{p1}=542mm^2, ix=17.2mm, z0=15.7mm");
            }
            else if (LS == 4)
            {
                LH = 6; AP1 = 642.0; XI = 17.1; Z0 = 16.1; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L56×6,\\ $A_{{p1}}=642mm^2,\\ i_x=17.1mm,\\ z_0=16.1mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢4:L56×6, A_{p1}=642mm^2, ix=17.1mm, z0=16.1mm");
            }
            else if (LS == 5)
            {
                LH = 7; AP1 = 740.0; XI = 16.9; Z0 = 16.4; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L56×7,\\ $A_{{p1}}=740mm^2,\\ i_x=16.9mm,\\ z_0=16.4mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢5:L56×7, A_{p1}=740mm^2, ix=16.9mm, z0=16.4mm");
            }
            else if (LS == 6)
            {
                LH = 8; AP1 = 837.0; XI = 16.8; Z0 = 16.8; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L56×8,\\ $A_{{p1}}=837mm^2,\\ i_x=16.8mm,\\ z_0=16.8mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢6:L56×8, A_{p1}=837mm^2, ix=16.8mm, z0=16.8mm");
            }
            else if (LS == 7)
            {
                // L60×5 starts a new leg width: ix goes from 16.8 for L56×8 up to 18.5, so a
                // thinner angle in a wider group can have the larger ix.
                LH = 5; AP1 = 583.0; XI = 18.5; Z0 = 16.7; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L60×5,\\ $A_{{p1}}=583mm^2,\\ i_x=18.5mm,\\ z_0=16.7mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢7:L60×5, A_{p1}=583mm^2, ix=18.5mm, z0=16.7mm");
            }
            else if (LS == 8)
            {
                LH = 6; AP1 = 691.0; XI = 18.3; Z0 = 17.0; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L60×6,\\ $A_{{p1}}=691mm^2,\\ i_x=18.3mm,\\ z_0=17.0mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢8:L60×6, A_{p1}=691mm^2, ix=18.3mm, z0=17.0mm");
            }
            else if (LS == 9)
            {
                LH = 7; AP1 = 798.0; XI = 18.2; Z0 = 17.4; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L60×7,\\ $A_{{p1}}=798mm^2,\\ i_x=18.2mm,\\ z_0=17.4mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢9:L60×7, A_{p1}=798mm^2, ix=18.2mm, z0=17.4mm");
            }
            else if (LS == 10)
            {
                LH = 8; AP1 = 902.0; XI = 18.1; Z0 = 17.8; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L60×8,\\ $A_{{p1}}=902mm^2,\\ i_x=18.1mm,\\ z_0=17.8mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢10:L60×8, A_{p1}=902mm^2, ix=18.1mm, z0=17.8mm");
            }
            else if (LS == 11)
            {
                // In the L63 rows, 11 to 15, area and z0 rise with thickness (614→1166 mm²,
                // 17.4→19.3 mm) while ix falls slightly (19.4→18.8 mm).
                LH = 5; AP1 = 614.0; XI = 19.4; Z0 = 17.4; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L63×5,\\ $A_{{p1}}=614mm^2,\\ i_x=19.4mm,\\ z_0=17.4mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢11:L63×5, A_{p1}=614mm^2, ix=19.4mm, z0=17.4mm");
            }
            else if (LS == 12)
            {
                LH = 6; AP1 = 729.0; XI = 19.3; Z0 = 17.8; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L63×6,\\ $A_{{p1}}=729mm^2,\\ i_x=19.3mm,\\ z_0=17.8mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢12:L63×6, A_{p1}=729mm^2, ix=19.3mm, z0=17.8mm");
            }
            else if (LS == 13)
            {
                LH = 7; AP1 = 841.0; XI = 19.3; Z0 = 18.2; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L63×7,\\ $A_{{p1}}=841mm^2,\\ i_x=19.2mm,\\ z_0=18.2mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢13:L63×7, A_{p1}=841mm^2, ix=19.2mm, z0=18.2mm");
            }
            else if (LS == 14)
            {
                LH = 8; AP1 = 952.0; XI = 19.0; Z0 = 18.5; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L63×8,\\ $A_{{p1}}=952mm^2,\\ i_x=19.0mm,\\ z_0=18.5mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢14:L63×8, A_{p1}=952mm^2, ix=19.0mm, z0=18.5mm");
            }
            else if (LS == 15)
            {
                // L63×10: za = 19.3 − 10 = 9.3 mm.
                LH = 10; AP1 = 1166.0; XI = 18.8; Z0 = 19.3; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L63×10,\\ $A_{{p1}}=1166mm^2,\\ i_x=18.8mm,\\ z_0=19.3mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢15:L63×10, A_{p1}=1166mm^2, ix=18.8mm, z0=19.3mm");
            }
            else if (LS == 16)
            {
                LH = 5; AP1 = 688.0; XI = 21.6; Z0 = 19.1; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L70×5,\\ $A_{{p1}}=688mm^2,\\ i_x=21.6mm,\\ z_0=19.1mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢16:L70×5, A_{p1}=688mm^2, ix=21.6mm, z0=19.1mm");
            }
            else if (LS == 17)
            {
                LH = 6; AP1 = 816.0; XI = 21.5; Z0 = 19.5; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L70×6,\\ $A_{{p1}}=816mm^2,\\ i_x=21.5mm,\\ z_0=19.5mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢17:L70×6, A_p1=816mm^2, ix=21.5mm, z0=19.5mm");
            }
            else if (LS == 18)
            {
                LH = 7; AP1 = 942.0; XI = 21.4; Z0 = 19.9; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L70×7,\\ $A_{{p1}}=942mm^2,\\ i_x=21.4mm,\\ z_0=19.9mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢18:L70×7, A_p1=942mm^2, ix=21.4mm, z0=19.9mm");
            }
            else if (LS == 19)
            {
                LH = 8; AP1 = 1067.0; XI = 21.2; Z0 = 20.3; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L70×8,\\ $A_{{p1}}=1067mm^2,\\ i_x=21.2mm,\\ z_0=20.3mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢19:L70×8, A_p1=1067mm^2, ix=21.2mm, z0=20.3mm");
            }
            else if (LS == 20)
            {
                LH = 5; AP1 = 741.0; XI = 23.3; Z0 = 20.4; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L75×5,\\ $A_{{p1}}=741mm^2,\\ i_x=23.3mm,\\ z_0=20.4mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢20:L75×5, A_p1=741mm^2, ix=23.3mm, z0=20.4mm");
            }
            else if (LS == 21)
            {
                LH = 6; AP1 = 880.0; XI = 23.1; Z0 = 20.7; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L75×6,\\ $A_{{p1}}=880mm^2,\\ i_x=23.1mm,\\ z_0=20.7mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢21:L75×6, A_p1=880mm^2, ix=23.1mm, z0=20.7mm");
            }
            else if (LS == 22)
            {
                LH = 7; AP1 = 1016.0; XI = 23.0; Z0 = 21.1; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L75×7,\\ $A_{{p1}}=1016mm^2,\\ i_x=23.0mm,\\ z_0=21.1mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢22:L75×7, A_p1=1016mm^2, ix=23.0mm, z0=21.1mm");
            }
            else if (LS == 23)
            {
                LH = 8; AP1 = 1150.0; XI = 22.8; Z0 = 21.5; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L75×8,\\ $A_{{p1}}=1150mm^2,\\ i_x=22.8mm,\\ z_0=21.5mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢23:L75×8, A_p1=1150mm^2, ix=22.8mm, z0=21.5mm");
            }
            else if (LS == 24)
            {
                LH = 9; AP1 = 1283.0; XI = 22.7; Z0 = 21.8; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L75×9,\\ $A_{{p1}}=1283mm^2,\\ i_x=22.7mm,\\ z_0=21.8mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢24:L75×9, A_p1=1283mm^2, ix=22.7mm, z0=21.8mm");
            }
            else if (LS == 25)
            {
                LH = 10; AP1 = 1413.0; XI = 22.6; Z0 = 22.2; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L75×10,\\ $A_{{p1}}=1413mm^2,\\ i_x=22.6mm,\\ z_0=22.2mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢25:L75×10, A_p1=1413mm^2, ix=22.6mm, z0=22.2mm");
            }
            else if (LS == 26)
            {
                LH = 5; AP1 = 791.0; XI = 24.8; Z0 = 21.5; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L80×5,\\ $A_{{p1}}=791mm^2,\\ i_x=24.8mm,\\ z_0=21.5mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢26:L80×5, A_p1=791mm^2, ix=24.8mm, z0=21.5mm");
            }
            else if (LS == 27)
            {
                LH = 6; AP1 = 940.0; XI = 24.7; Z0 = 21.9; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L80×6,\\ $A_{{p1}}=940mm^2,\\ i_x=24.7mm,\\ z_0=21.9mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢27:L80×6, A_{p1}=940mm^2, ix=24.7mm, z0=21.9mm");
            }
            else if (LS == 28)
            {
                LH = 7; AP1 = 1086.0; XI = 24.6; Z0 = 22.3; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L80×7,\\ $A_{{p1}}=1086mm^2,\\ i_x=24.6mm,\\ z_0=22.3mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢28:L80×7, A_p1=1086mm^2, ix=24.6mm, z0=22.3mm");
            }
            else if (LS == 29)
            {
                LH = 8; AP1 = 1230.0; XI = 24.4; Z0 = 22.7; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L80×8,\\ $A_{{p1}}=1230mm^2,\\ i_x=24.4mm,\\ z_0=22.7mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢29:L80×8, A_p1=1230mm^2, ix=24.4mm, z0=22.7mm");
            }
            else if (LS == 30)
            {
                LH = 9; AP1 = 1373.0; XI = 24.3; Z0 = 23.1; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L80×9,\\ $A_{{p1}}=1373mm^2,\\ i_x=24.3mm,\\ z_0=23.1mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢30:L80×9, A_p1=1373mm^2, ix=24.3mm, z0=23.1mm");
            }
            else if (LS == 31)
            {
                LH = 10; AP1 = 1513.0; XI = 24.2; Z0 = 23.5; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L80×10,\\ $A_{{p1}}=1513mm^2,\\ i_x=24.2mm,\\ z_0=23.5mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢31:L80×10, A_p1=1513mm^2, ix=24.2mm, z0=23.5mm");
            }
            else if (LS == 32)
            {
                // L90×6 moves the leg width from 80 to 90. Its area of 1064 mm² is below that of
                // L80×10 (1513), so a higher row number does not mean a larger area.
                LH = 6; AP1 = 1064.0; XI = 27.9; Z0 = 24.4; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L90×6,\\ $A_{{p1}}=1064mm^2,\\ i_x=27.9mm,\\ z_0=24.4mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢32:L90×6, A_p1=1064mm^2, ix=27.9mm, z0=24.4mm");
            }
            else if (LS == 33)
            {
                LH = 7; AP1 = 1230.0; XI = 27.8; Z0 = 24.8; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L90×7,\\ $A_{{p1}}=1230mm^2,\\ i_x=27.8mm,\\ z_0=24.8mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢33:L90×7, A_p1=1230mm^2, ix=27.8mm, z0=24.8mm");
            }
            else if (LS == 34)
            {
                LH = 8; AP1 = 1394.0; XI = 27.6; Z0 = 25.2; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L90×8,\\ $A_{{p1}}=1394mm^2,\\ i_x=27.6mm,\\ z_0=25.2mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢34:L90×8, A_p1=1394mm^2, ix=27.6mm, z0=25.2mm");
            }
            else if (LS == 35)
            {
                LH = 9; AP1 = 1557.0; XI = 27.5; Z0 = 25.6; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L90×9,\\ $A_{{p1}}=1557mm^2,\\ i_x=27.5mm,\\ z_0=25.6mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢35:L90×9, A_p1=1557mm^2, ix=27.5mm, z0=25.6mm");
            }
            else if (LS == 36)
            {
                LH = 10; AP1 = 1717.0; XI = 27.4; Z0 = 25.9; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L90×10,\\ $A_{{p1}}=1717mm^2,\\ i_x=27.4mm,\\ z_0=25.9mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢36:L90×10, A_p1=1717mm^2, ix=27.4mm, z0=25.9mm");
            }
            else if (LS == 37)
            {
                LH = 12; AP1 = 2031.0; XI = 27.1; Z0 = 26.7; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L90×12,\\ $A_{{p1}}=2031mm^2,\\ i_x=27.1mm,\\ z_0=26.7mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢37:L90×12, A_p1=2031mm^2, ix=27.1mm, z0=26.7mm");
            }
            else if (LS == 38)
            {
                LH = 6; AP1 = 1193.0; XI = 31.0; Z0 = 26.7; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L100×6,\\ $A_{{p1}}=1193mm^2,\\ i_x=31.0mm,\\ z_0=26.7mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢38:L100×6, A_p1=1193mm^2, ix=31.0mm, z0=26.7mm");
            }
            else if (LS == 39)
            {
                LH = 7; AP1 = 1380.0; XI = 30.9; Z0 = 27.1; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L100×7,\\ $A_{{p1}}=1380mm^2,\\ i_x=30.9mm,\\ z_0=27.1mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢39:L100×7, A_p1=1380mm^2, ix=30.9mm, z0=27.1mm");
            }
            else if (LS == 40)
            {
                LH = 8; AP1 = 1564.0; XI = 30.8; Z0 = 27.6; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L100×8,\\ $A_{{p1}}=1564mm^2,\\ i_x=30.8mm,\\ z_0=27.6mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢40:L100×8, A_p1=1564mm^2, ix=30.8mm, z0=27.6mm");
            }
            else if (LS == 41)
            {
                LH = 9; AP1 = 1746.0; XI = 30.7; Z0 = 28.0; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L100×9,\\ $A_{{p1}}=1746mm^2,\\ i_x=30.7mm,\\ z_0=28.0mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢41:L100×9, A_p1=1746mm^2, ix=30.7mm, z0=28.0mm");
            }
            else if (LS == 42)
            {
                LH = 10; AP1 = 1926.0; XI = 30.5; Z0 = 28.4; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L100×10,\\ $A_{{p1}}=1926mm^2,\\ i_x=30.5mm,\\ z_0=28.4mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢42:L100×10, A_p1=1926mm^2, ix=30.5mm, z0=28.4mm");
            }
            else if (LS == 43)
            {
                LH = 12; AP1 = 2280.0; XI = 30.3; Z0 = 29.1; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L100×12,\\ $A_{{p1}}=2280mm^2,\\ i_x=30.3mm,\\ z_0=29.1mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢43:L100×12, A_p1=2280mm^2, ix=30.3mm, z0=29.1mm");
            }
            else if (LS == 44)
            {
                // L100×14: za = 29.9 − 14 = 15.9 mm.
                LH = 14; AP1 = 2626.0; XI = 30.0; Z0 = 29.9; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L100×14,\\ $A_{{p1}}=2626mm^2,\\ i_x=30.0mm,\\ z_0=29.9mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢44:L100×14, A_p1=2626mm^2, ix=30.0mm, z0=29.9mm");
            }
            else if (LS == 45)
            {
                LH = 16; AP1 = 2963.0; XI = 29.8; Z0 = 30.6; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L100×16,\\ $A_{{p1}}=2963mm^2,\\ i_x=29.8mm,\\ z_0=30.6mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢45:L100×16, A_p1=2963mm^2, ix=29.8mm, z0=30.6mm");
            }
            else if (LS == 46)
            {
                LH = 7; AP1 = 1520.0; XI = 34.1; Z0 = 29.6; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L110×7,\\ $A_{{p1}}=1520mm^2,\\ i_x=34.1mm,\\ z_0=29.6mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢46:L110×7, A_p1=1520mm^2, ix=34.1mm, z0=29.6mm");
            }
            else if (LS == 47)
            {
                LH = 8; AP1 = 1724.0; XI = 34.0; Z0 = 30.1; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L110×8,\\ $A_{{p1}}=1724mm^2,\\ i_x=34.0mm,\\ z_0=30.1mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢47:L110×8, A_p1=1724mm^2, ix=34.0mm, z0=30.1mm");
            }
            else if (LS == 48)
            {
                LH = 10; AP1 = 2126.0; XI = 33.8; Z0 = 30.9; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L110×10,\\ $A_{{p1}}=2126mm^2,\\ i_x=33.8mm,\\ z_0=30.9mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢48:L110×10, A_p1=2126mm^2, ix=33.8mm, z0=30.9mm");
            }
            else if (LS == 49)
            {
                LH = 12; AP1 = 2520.0; XI = 33.5; Z0 = 31.6; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L110×12,\\ $A_{{p1}}=2520mm^2,\\ i_x=33.5mm,\\ z_0=31.6mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢49:L110×12, A_p1=2520mm^2, ix=33.5mm, z0=31.6mm");
            }
            else if (LS == 50)
            {
                LH = 14; AP1 = 2906.0; XI = 33.2; Z0 = 32.4; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L110×14,\\ $A_{{p1}}=2906mm^2,\\ i_x=33.2mm,\\ z_0=32.4mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢50:L110×14, A_p1=2906mm^2, ix=33.2mm, z0=32.4mm");
            }
            else if (LS == 51)
            {
                LH = 8; AP1 = 1975.0; XI = 38.8; Z0 = 33.7; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L125×8,\\ $A_{{p1}}=1975mm^2,\\ i_x=38.8mm,\\ z_0=33.7mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢51:L125×8, A_p1=1975mm^2, ix=38.8mm, z0=33.7mm");
            }
            else if (LS == 52)
            {
                LH = 10; AP1 = 2437.0; XI = 38.5; Z0 = 34.5; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L125×10,\\ $A_{{p1}}=2437mm^2,\\ i_x=38.5mm,\\ z_0=34.5mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢52:L125×10, A_p1=2437mm^2, ix=38.5mm, z0=34.5mm");
            }
            else if (LS == 53)
            {
                LH = 12; AP1 = 2891.0; XI = 38.3; Z0 = 35.3; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L125×12,\\ $A_{{p1}}=2891mm^2,\\ i_x=38.3mm,\\ z_0=35.3mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢53:L125×12, A_p1=2891mm^2, ix=38.3mm, z0=35.3mm");
            }
            else if (LS == 54)
            {
                LH = 14; AP1 = 3337.0; XI = 38.0; Z0 = 36.1; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L125×14,\\ $A_{{p1}}=3337mm^2,\\ i_x=38.0mm,\\ z_0=36.1mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢54:L125×14, A_p1=3337mm^2, ix=38.0mm, z0=36.1mm");
            }
            else if (LS == 55)
            {
                LH = 16; AP1 = 3774.0; XI = 37.7; Z0 = 36.8; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L125×16,\\ $A_{{p1}}=3774mm^2,\\ i_x=37.7mm,\\ z_0=36.8mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢55:L125×16, A_p1=3774mm^2, ix=37.7mm, z0=36.8mm");
            }
            else if (LS == 56)
            {
                LH = 10; AP1 = 2737.0; XI = 43.4; Z0 = 38.2; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L140×10,\\ $A_{{p1}}=2737mm^2,\\ i_x=43.4mm,\\ z_0=38.2mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢56:L140×10, A_p1=2737mm^2, ix=43.4mm, z0=38.2mm");
            }
            else if (LS == 57)
            {
                LH = 12; AP1 = 3251.0; XI = 43.1; Z0 = 39.0; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L140×12,\\ $A_{{p1}}=3251mm^2,\\ i_x=43.1mm,\\ z_0=39.0mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢57:L140×12, A_p1=3251mm^2, ix=43.1mm, z0=39.0mm");
            }
            else if (LS == 58)
            {
                LH = 14; AP1 = 3757.0; XI = 42.8; Z0 = 39.8; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L140×14,\\ $A_{{p1}}=3757mm^2,\\ i_x=42.8mm,\\ z_0=39.8mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢58:L140×14, A_p1=3757mm^2, ix=42.8mm, z0=39.8mm");
            }
            else if (LS == 59)
            {
                LH = 16; AP1 = 4254.0; XI = 42.6; Z0 = 40.6; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L140×16,\\ $A_{{p1}}=4254mm^2,\\ i_x=42.6mm,\\ z_0=40.6mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢59:L140×16, A_p1=4254mm^2, ix=42.6mm, z0=40.6mm");
            }
            else if (LS == 60)
            {
                LH = 8; AP1 = 2375.0; XI = 46.9; Z0 = 39.9; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L150×8,\\ $A_{{p1}}=2375mm^2,\\ i_x=46.9mm,\\ z_0=39.9mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢60:L150×8, A_p1=2375mm^2, ix=46.9mm, z0=39.9mm");
            }
            else if (LS == 61)
            {
                LH = 10; AP1 = 2937.0; XI = 46.6; Z0 = 40.8; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L150×10,\\ $A_{{p1}}=2937mm^2,\\ i_x=46.6mm,\\ z_0=40.8mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢61:L150×10, A_p1=2937mm^2, ix=46.6mm, z0=40.8mm");
            }
            else if (LS == 62)
            {
                LH = 12; AP1 = 3491.0; XI = 46.3; Z0 = 41.5; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L150×12,\\ $A_{{p1}}=3491mm^2,\\ i_x=46.3mm,\\ z_0=41.5mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢62:L150×12, A_p1=3491mm^2, ix=46.3mm, z0=41.5mm");
            }
            else if (LS == 63)
            {
                LH = 14; AP1 = 4037.0; XI = 46.0; Z0 = 42.3; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L150×14,\\ $A_{{p1}}=4037mm^2,\\ i_x=46.0mm,\\ z_0=42.3mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢63:L150×14, A_p1=4037mm^2, ix=46.0mm, z0=42.3mm");
            }
            else if (LS == 64)
            {
                // L150×15: four of these give n = 17224 mm² in the caller's capacity sum.
                LH = 15; AP1 = 4306.0; XI = 45.9; Z0 = 42.7; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L150×15,\\ $A_{{p1}}=4306mm^2,\\ i_x=45.9mm,\\ z_0=42.7mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢64:L150×15, A_p1=4306mm^2, ix=45.9mm, z0=42.7mm");
            }
            else if (LS == 65)
            {
                LH = 16; AP1 = 4574.0; XI = 45.8; Z0 = 43.1; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L150×16,\\ $A_{{p1}}=4574mm^2,\\ i_x=45.8mm,\\ z_0=43.1mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢65:L150×16, A_p1=4574mm^2, ix=45.8mm, z0=43.1mm");
            }
            else if (LS == 66)
            {
                LH = 10; AP1 = 3150.0; XI = 49.8; Z0 = 43.1; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L160×10,\\ $A_{{p1}}=3150mm^2,\\ i_x=49.8mm,\\ z_0=43.1mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢66:L160×10, A_p1=3150mm^2, ix=49.8mm, z0=43.1mm");
            }
            else if (LS == 67)
            {
                LH = 12; AP1 = 3744.0; XI = 49.5; Z0 = 43.9; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L160×12,\\ $A_{{p1}}=3744mm^2,\\ i_x=49.5mm,\\ z_0=43.9mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢67:L160×12, A_p1=3744mm^2, ix=49.5mm, z0=43.9mm");
            }
            else if (LS == 68)
            {
                LH = 14; AP1 = 4330.0; XI = 49.2; Z0 = 44.7; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L160×14,\\ $A_{{p1}}=4330mm^2,\\ i_x=49.2mm,\\ z_0=44.7mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢68:L160×14, A_p1=4330mm^2, ix=49.2mm, z0=44.7mm");
            }
            else if (LS == 69)
            {
                LH = 16; AP1 = 4907.0; XI = 48.9; Z0 = 45.5; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L160×16,\\ $A_{{p1}}=4907mm^2,\\ i_x=48.9mm,\\ z_0=45.5mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢69:L160×16, A_p1=4907mm^2, ix=48.9mm, z0=45.5mm");
            }
            else if (LS == 70)
            {
                LH = 12; AP1 = 4224.0; XI = 55.9; Z0 = 48.9; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L180×12,\\ $A_{{p1}}=4224mm^2,\\ i_x=55.9mm,\\ z_0=48.9mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢70:L180×12, A_p1=4224mm^2, ix=55.9mm, z0=48.9mm");
            }
            else if (LS == 71)
            {
                LH = 14; AP1 = 4890.0; XI = 55.6; Z0 = 49.7; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L180×14,\\ $A_{{p1}}=4890mm^2,\\ i_x=55.6mm,\\ z_0=49.7mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢71:L180×14, A_p1=4890mm^2, ix=55.6mm, z0=49.7mm");
            }
            else if (LS == 72)
            {
                LH = 16; AP1 = 5547.0; XI = 55.4; Z0 = 50.5; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L180×16,\\ $A_{{p1}}=5547mm^2,\\ i_x=55.4mm,\\ z_0=50.5mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢72:L180×16, A_p1=5547mm^2, ix=55.4mm, z0=50.5mm");
            }
            else if (LS == 73)
            {
                LH = 18; AP1 = 6196.0; XI = 55.0; Z0 = 51.3; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L180×18,\\ $A_{{p1}}=6196mm^2,\\ i_x=55.0mm,\\ z_0=51.3mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢73:L180×18, A_p1=6196mm^2, ix=55.0mm, z0=51.3mm");
            }
            else if (LS == 74)
            {
                LH = 14; AP1 = 5464.0; XI = 62.0; Z0 = 54.6; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L200×14,\\ $A_{{p1}}=5464mm^2,\\ i_x=62.0mm,\\ z_0=54.6mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢74:L200×14, A_p1=5464mm^2, ix=62.0mm, z0=54.6mm");
            }
            else if (LS == 75)
            {
                LH = 16; AP1 = 6201.0; XI = 61.8; Z0 = 55.4; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L200×16,\\ $A_{{p1}}=6201mm^2,\\ i_x=61.8mm,\\ z_0=55.4mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢75:L200×16, A_p1=6201mm^2, ix=61.8mm, z0=55.4mm");
            }
            else if (LS == 76)
            {
                LH = 18; AP1 = 6930.0; XI = 61.5; Z0 = 56.2; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L200×18,\\ $A_{{p1}}=6930mm^2,\\ i_x=61.5mm,\\ z_0=56.2mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢76:L200×18, A_p1=6930mm^2, ix=61.5mm, z0=56.2mm");
            }
            else if (LS == 77)
            {
                LH = 20; AP1 = 7651.0; XI = 61.2; Z0 = 56.9; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L200×20,\\ $A_{{p1}}=7651mm^2,\\ i_x=61.2mm,\\ z_0=56.9mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢77:L200×20, A_p1=7651mm^2, ix=61.2mm, z0=56.9mm");
            }
            else if (LS == 78)
            {
                // L200×24: za = 58.7 − 24 = 34.7; four of these give n = 36264 mm² in the capacity
                // sum.
                LH = 24; AP1 = 9066.0; XI = 60.7; Z0 = 58.7; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L200×24,\\ $A_{{p1}}=9066mm^2,\\ i_x=60.7mm,\\ z_0=58.7mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢78:L200×24, A_p1=9066mm^2, ix=60.7mm, z0=58.7mm");
            }
            else if (LS == 79)
            {
                LH = 16; AP1 = 6867.0; XI = 68.1; Z0 = 60.3; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L220×16,\\ $A_{{p1}}=6867mm^2,\\ i_x=68.1mm,\\ z_0=60.3mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢79:L220×16, A_p1=6867mm^2, ix=68.1mm, z0=60.3mm");
            }
            else if (LS == 80)
            {
                LH = 18; AP1 = 7675.0; XI = 67.9; Z0 = 61.1; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L220×18,\\ $A_{{p1}}=7675mm^2,\\ i_x=67.9mm,\\ z_0=61.1mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢80:L220×18, A_p1=7675mm^2, ix=67.9mm, z0=61.1mm");
            }
            else if (LS == 81)
            {
                LH = 20; AP1 = 8476.0; XI = 67.6; Z0 = 61.8; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L220×20,\\ $A_{{p1}}=8476mm^2,\\ i_x=67.6mm,\\ z_0=61.8mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢81:L220×20, A_p1=8476mm^2, ix=67.6mm, z0=61.8mm");
            }
            else if (LS == 82)
            {
                LH = 22; AP1 = 9268.0; XI = 67.3; Z0 = 62.6; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L220×22,\\ $A_{{p1}}=9268mm^2,\\ i_x=67.3mm,\\ z_0=62.6mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢82:L220×22, A_p1=9268mm^2, ix=67.3mm, z0=62.6mm");
            }
            else if (LS == 83)
            {
                LH = 24; AP1 = 10050.0; XI = 67.1; Z0 = 63.3; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L220×24,\\ $A_{{p1}}=10050mm^2,\\ i_x=67.1mm,\\ z_0=63.3mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢83:L220×24, A_p1=10050mm^2, ix=67.1m, z0=63.3mm");
            }
            else if (LS == 84)
            {
                LH = 26; AP1 = 10830.0; XI = 66.8; Z0 = 64.1; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L220×26,\\ $A_{{p1}}=10830mm^2,\\ i_x=66.8mm,\\ z_0=64.1mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢84:L220×26, A_p1=10830mm^2, ix=66.8mm, z0=64.1mm");
            }
            else if (LS == 85)
            {
                LH = 18; AP1 = 8784.0; XI = 77.5; Z0 = 68.4; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L250×18,\\ $A_{{p1}}=8784mm^2,\\ i_x=77.5mm,\\ z_0=68.4mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢85:L250×18, A_p1=8784mm^2, ix=77.5mm, z0=68.4mm");
            }
            else if (LS == 86)
            {
                LH = 20; AP1 = 9705.0; XI = 77.2; Z0 = 69.2; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L250×20,\\ $A_{{p1}}=9705mm^2,\\ i_x=77.2mm,\\ z_0=69.2mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢86:L250×20, A_p1=9705mm^2, ix=77.2mm, z0=69.2mm");
            }
            else if (LS == 87)
            {
                LH = 22; AP1 = 10620.0; XI = 76.9; Z0 = 70.0; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L250×22,\\ $A_{{p1}}=10620mm^2,\\ i_x=76.9mm,\\ z_0=70.0mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢87:L250×22, A_p1=10620mm^2, ix=76.9mm, z0=70.0mm");
            }
            else if (LS == 88)
            {
                LH = 24; AP1 = 11520.0; XI = 76.7; Z0 = 70.7; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L250×24,\\ $A_{{p1}}=11520mm^2,\\ i_x=76.7mm,\\ z_0=70.7mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢88:L250×24, A_p1=11520mm^2, ix=76.7mm, z0=70.7mm");
            }
            else if (LS == 89)
            {
                LH = 26; AP1 = 12420.0; XI = 76.4; Z0 = 71.5; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L250×26,\\ $A_{{p1}}=12420mm^2,\\ i_x=76.4mm,\\ z_0=71.5mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢89:L250×26, A_p1=12420mm^2, ix=76.4mm, z0=71.5mm");
            }
            else if (LS == 90)
            {
                LH = 28; AP1 = 13300.0; XI = 76.1; Z0 = 72.2; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L250×28,\\ $A_{{p1}}=13300mm^2,\\ i_x=76.1mm,\\ z_0=72.2mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢90:L250×28, A_p1=13300mm^2, ix=76.1mm, z0=72.2mm");
            }
            else if (LS == 91)
            {
                LH = 30; AP1 = 14180.0; XI = 75.8; Z0 = 73.0; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L250×30,\\ $A_{{p1}}=14180mm^2,\\ i_x=75.8mm,\\ z_0=73.0mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢91:L250×30, A_p1=14180mm^2, ix=75.8mm, z0=73.0mm");
            }
            else if (LS == 92)
            {
                LH = 32; AP1 = 15050.0; XI = 75.6; Z0 = 73.7; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L250×32,\\ $A_{{p1}}=15050mm^2,\\ i_x=75.6mm,\\ z_0=73.7mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢92:L250×32, A_p1=15050mm^2, ix=75.6mm, z0=73.7mm");
            }
            else if (LS == 93)
            {
                // Row 93 is the last one; LS of 0, a negative value or 94 and above falls to the
                // else branch.
                LH = 35; AP1 = 16340.0; XI = 75.2; Z0 = 74.8; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L250×35,\\ $A_{{p1}}=16340mm^2,\\ i_x=75.2mm,\\ z_0=74.8mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢93:L250×35, A_p1=16340mm^2, ix=75.2mm, z0=74.8mm");
            }
            else
            {
                // The error text has no format arguments, so \hspace{3.5em} keeps single braces.
                sw.WriteLine("\\hspace{3.5em}错误！调取了不存在的角钢型号！\\\\");
                sw2.WriteLine(" 错误！调取了不存在的角钢型号！");
                // Placeholder values satisfy the out-parameter rule; za is computed but not
                // printed on this path. KFAIL = 1 is how the caller learns that the row was
                // missing.
                LH = 0; AP1 = 1.0; XI = 1.0; Z0 = 1; za = Z0 - LH;
                KFAIL = 1;
            }
            // Closing flushes both lines to disk before the caller reopens the files.
            sw.Close(); sw2.Close();
        }
        /// <summary>
        /// The same table as the double overload, but AP1, XI and Z0 come back as float, and a
        /// caller gets this version by passing float variables to the out parameters. The report
        /// and summary lines written are the same, so an edit to one table must be copied to the
        /// other.
        /// </summary>
        public static void WRGTLFPY(int LS, out int LH, out float AP1, out float XI, out float Z0, out int KFAIL)
        {
            // KFAIL starts at 0 and is set to 1 only in the final else branch.
            KFAIL = 0;
            // za stays double while Z0 is float; Z0 − LH is evaluated in float and then widened.
            double za;
            // Same append opens as the double overload, with the same need for the caller to have
            // closed its writers.
            FileStream fs1 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter sw = new StreamWriter(fs1, Encoding.GetEncoding("GB2312"));
            FileStream fs2 = new FileStream("text8.tex", FileMode.Append, FileAccess.Write);
            StreamWriter sw2 = new StreamWriter(fs2);
            if (LS == 1)
            {
                // 14.2f is stored as about 14.1999998, so za becomes about 9.1999998 as a double.
                // F1 rounds it back to 9.2, and the printed text matches the double overload.
                LH = 5; AP1 = 480.0f; XI = 15.3f; Z0 = 14.2f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L50×5,\\ $A_{{p1}}=480mm^2,\\ i_x=15.3mm,\\ z_0=14.2mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢1:L50×5, A_{p1}=480mm^2, ix=15.3mm, z0=14.2mm");
            }
            else if (LS == 2)
            {
                LH = 6; AP1 = 569.0f; XI = 15.2f; Z0 = 14.6f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L50×6,\\ $A_{{p1}}=569mm^2,\\ i_x=15.2mm,\\ z_0=14.6mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢2:L50×6, A_{p1}=569mm^2, ix=15.2mm, z0=14.6mm");
            }
            else if (LS == 3)
            {
                LH = 5; AP1 = 542.0f; XI = 17.2f; Z0 = 15.7f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L56×5,\\ $A_{{p1}}=542mm^2,\\ i_x=17.2mm,\\ z_0=15.7mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢3:L56×5, A_{p1}=542mm^2, ix=17.2mm, z0=15.7mm");
            }
            else if (LS == 4)
            {
                LH = 6; AP1 = 642.0f; XI = 17.1f; Z0 = 16.1f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L56×6,\\ $A_{{p1}}=642mm^2,\\ i_x=17.1mm,\\ z_0=16.1mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢4:L56×6, A_{p1}=642mm^2, ix=17.1mm, z0=16.1mm");
            }
            else if (LS == 5)
            {
                LH = 7; AP1 = 740.0f; XI = 16.9f; Z0 = 16.4f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L56×7,\\ $A_{{p1}}=740mm^2,\\ i_x=16.9mm,\\ z_0=16.4mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢5:L56×7, A_{p1}=740mm^2, ix=16.9mm, z0=16.4mm");
            }
            else if (LS == 6)
            {
                LH = 8; AP1 = 837.0f; XI = 16.8f; Z0 = 16.8f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L56×8,\\ $A_{{p1}}=837mm^2,\\ i_x=16.8mm,\\ z_0=16.8mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢6:L56×8, A_{p1}=837mm^2, ix=16.8mm, z0=16.8mm");
            }
            else if (LS == 7)
            {
                LH = 5; AP1 = 583.0f; XI = 18.5f; Z0 = 16.7f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L60×5,\\ $A_{{p1}}=583mm^2,\\ i_x=18.5mm,\\ z_0=16.7mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢7:L60×5, A_{p1}=583mm^2, ix=18.5mm, z0=16.7mm");
            }
            else if (LS == 8)
            {
                LH = 6; AP1 = 691.0f; XI = 18.3f; Z0 = 17.0f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L60×6,\\ $A_{{p1}}=691mm^2,\\ i_x=18.3mm,\\ z_0=17.0mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢8:L60×6, A_{p1}=691mm^2, ix=18.3mm, z0=17.0mm");
            }
            else if (LS == 9)
            {
                LH = 7; AP1 = 798.0f; XI = 18.2f; Z0 = 17.4f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L60×7,\\ $A_{{p1}}=798mm^2,\\ i_x=18.2mm,\\ z_0=17.4mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢9:L60×7, A_{p1}=798mm^2, ix=18.2mm, z0=17.4mm");
            }
            else if (LS == 10)
            {
                LH = 8; AP1 = 902.0f; XI = 18.1f; Z0 = 17.8f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L60×8,\\ $A_{{p1}}=902mm^2,\\ i_x=18.1mm,\\ z_0=17.8mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢10:L60×8, A_{p1}=902mm^2, ix=18.1mm, z0=17.8mm");
            }
            else if (LS == 11)
            {
                LH = 5; AP1 = 614.0f; XI = 19.4f; Z0 = 17.4f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L63×5,\\ $A_{{p1}}=614mm^2,\\ i_x=19.4mm,\\ z_0=17.4mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢11:L63×5, A_{p1}=614mm^2, ix=19.4mm, z0=17.4mm");
            }
            else if (LS == 12)
            {
                LH = 6; AP1 = 729.0f; XI = 19.3f; Z0 = 17.8f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L63×6,\\ $A_{{p1}}=729mm^2,\\ i_x=19.3mm,\\ z_0=17.8mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢12:L63×6, A_{p1}=729mm^2, ix=19.3mm, z0=17.8mm");
            }
            else if (LS == 13)
            {
                LH = 7; AP1 = 841.0f; XI = 19.3f; Z0 = 18.2f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L63×7,\\ $A_{{p1}}=841mm^2,\\ i_x=19.2mm,\\ z_0=18.2mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢13:L63×7, A_{p1}=841mm^2, ix=19.2mm, z0=18.2mm");
            }
            else if (LS == 14)
            {
                LH = 8; AP1 = 952.0f; XI = 19.0f; Z0 = 18.5f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L63×8,\\ $A_{{p1}}=952mm^2,\\ i_x=19.0mm,\\ z_0=18.5mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢14:L63×8, A_{p1}=952mm^2, ix=19.0mm, z0=18.5mm");
            }
            else if (LS == 15)
            {
                // L63×10 float row: za = 19.3f − 10, printed 9.3 after rounding.
                LH = 10; AP1 = 1166.0f; XI = 18.8f; Z0 = 19.3f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L63×10,\\ $A_{{p1}}=1166mm^2,\\ i_x=18.8mm,\\ z_0=19.3mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢15:L63×10, A_{p1}=1166mm^2, ix=18.8mm, z0=19.3mm");
            }
            else if (LS == 16)
            {
                LH = 5; AP1 = 688.0f; XI = 21.6f; Z0 = 19.1f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L70×5,\\ $A_{{p1}}=688mm^2,\\ i_x=21.6mm,\\ z_0=19.1mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢16:L70×5, A_{p1}=688mm^2, ix=21.6mm, z0=19.1mm");
            }
            else if (LS == 17)
            {
                LH = 6; AP1 = 816.0f; XI = 21.5f; Z0 = 19.5f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L70×6,\\ $A_{{p1}}=816mm^2,\\ i_x=21.5mm,\\ z_0=19.5mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢17:L70×6, A_p1=816mm^2, ix=21.5mm, z0=19.5mm");
            }
            else if (LS == 18)
            {
                LH = 7; AP1 = 942.0f; XI = 21.4f; Z0 = 19.9f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L70×7,\\ $A_{{p1}}=942mm^2,\\ i_x=21.4mm,\\ z_0=19.9mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢18:L70×7, A_p1=942mm^2, ix=21.4mm, z0=19.9mm");
            }
            else if (LS == 19)
            {
                LH = 8; AP1 = 1067.0f; XI = 21.2f; Z0 = 20.3f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L70×8,\\ $A_{{p1}}=1067mm^2,\\ i_x=21.2mm,\\ z_0=20.3mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢19:L70×8, A_p1=1067mm^2, ix=21.2mm, z0=20.3mm");
            }
            else if (LS == 20)
            {
                LH = 5; AP1 = 741.0f; XI = 23.3f; Z0 = 20.4f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L75×5,\\ $A_{{p1}}=741mm^2,\\ i_x=23.3mm,\\ z_0=20.4mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢20:L75×5, A_p1=741mm^2, ix=23.3mm, z0=20.4mm");
            }
            else if (LS == 21)
            {
                LH = 6; AP1 = 880.0f; XI = 23.1f; Z0 = 20.7f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L75×6,\\ $A_{{p1}}=880mm^2,\\ i_x=23.1mm,\\ z_0=20.7mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢21:L75×6, A_p1=880mm^2, ix=23.1mm, z0=20.7mm");
            }
            else if (LS == 22)
            {
                LH = 7; AP1 = 1016.0f; XI = 23.0f; Z0 = 21.1f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L75×7,\\ $A_{{p1}}=1016mm^2,\\ i_x=23.0mm,\\ z_0=21.1mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢22:L75×7, A_p1=1016mm^2, ix=23.0mm, z0=21.1mm");
            }
            else if (LS == 23)
            {
                LH = 8; AP1 = 1150.0f; XI = 22.8f; Z0 = 21.5f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L75×8,\\ $A_{{p1}}=1150mm^2,\\ i_x=22.8mm,\\ z_0=21.5mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢23:L75×8, A_p1=1150mm^2, ix=22.8mm, z0=21.5mm");
            }
            else if (LS == 24)
            {
                LH = 9; AP1 = 1283.0f; XI = 22.7f; Z0 = 21.8f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L75×9,\\ $A_{{p1}}=1283mm^2,\\ i_x=22.7mm,\\ z_0=21.8mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢24:L75×9, A_p1=1283mm^2, ix=22.7mm, z0=21.8mm");
            }
            else if (LS == 25)
            {
                LH = 10; AP1 = 1413.0f; XI = 22.6f; Z0 = 22.2f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L75×10,\\ $A_{{p1}}=1413mm^2,\\ i_x=22.6mm,\\ z_0=22.2mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢25:L75×10, A_p1=1413mm^2, ix=22.6mm, z0=22.2mm");
            }
            else if (LS == 26)
            {
                LH = 5; AP1 = 791.0f; XI = 24.8f; Z0 = 21.5f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L80×5,\\ $A_{{p1}}=791mm^2,\\ i_x=24.8mm,\\ z_0=21.5mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢26:L80×5, A_p1=791mm^2, ix=24.8mm, z0=21.5mm");
            }
            else if (LS == 27)
            {
                LH = 6; AP1 = 940.0f; XI = 24.7f; Z0 = 21.9f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L80×6,\\ $A_{{p1}}=940mm^2,\\ i_x=24.7mm,\\ z_0=21.9mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢27:L80×6, A_{p1}=940mm^2, ix=24.7mm, z0=21.9mm");
            }
            else if (LS == 28)
            {
                LH = 7; AP1 = 1086.0f; XI = 24.6f; Z0 = 22.3f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L80×7,\\ $A_{{p1}}=1086mm^2,\\ i_x=24.6mm,\\ z_0=22.3mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢28:L80×7, A_p1=1086mm^2, ix=24.6mm, z0=22.3mm");
            }
            else if (LS == 29)
            {
                LH = 8; AP1 = 1230.0f; XI = 24.4f; Z0 = 22.7f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L80×8,\\ $A_{{p1}}=1230mm^2,\\ i_x=24.4mm,\\ z_0=22.7mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢29:L80×8, A_p1=1230mm^2, ix=24.4mm, z0=22.7mm");
            }
            else if (LS == 30)
            {
                LH = 9; AP1 = 1373.0f; XI = 24.3f; Z0 = 23.1f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L80×9,\\ $A_{{p1}}=1373mm^2,\\ i_x=24.3mm,\\ z_0=23.1mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢30:L80×9, A_p1=1373mm^2, ix=24.3mm, z0=23.1mm");
            }
            else if (LS == 31)
            {
                LH = 10; AP1 = 1513.0f; XI = 24.2f; Z0 = 23.5f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L80×10,\\ $A_{{p1}}=1513mm^2,\\ i_x=24.2mm,\\ z_0=23.5mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢31:L80×10, A_p1=1513mm^2, ix=24.2mm, z0=23.5mm");
            }
            else if (LS == 32)
            {
                LH = 6; AP1 = 1064.0f; XI = 27.9f; Z0 = 24.4f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L90×6,\\ $A_{{p1}}=1064mm^2,\\ i_x=27.9mm,\\ z_0=24.4mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢32:L90×6, A_p1=1064mm^2, ix=27.9mm, z0=24.4mm");
            }
            else if (LS == 33)
            {
                LH = 7; AP1 = 1230.0f; XI = 27.8f; Z0 = 24.8f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L90×7,\\ $A_{{p1}}=1230mm^2,\\ i_x=27.8mm,\\ z_0=24.8mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢33:L90×7, A_p1=1230mm^2, ix=27.8mm, z0=24.8mm");
            }
            else if (LS == 34)
            {
                LH = 8; AP1 = 1394.0f; XI = 27.6f; Z0 = 25.2f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L90×8,\\ $A_{{p1}}=1394mm^2,\\ i_x=27.6mm,\\ z_0=25.2mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢34:L90×8, A_p1=1394mm^2, ix=27.6mm, z0=25.2mm");
            }
            else if (LS == 35)
            {
                LH = 9; AP1 = 1557.0f; XI = 27.5f; Z0 = 25.6f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L90×9,\\ $A_{{p1}}=1557mm^2,\\ i_x=27.5mm,\\ z_0=25.6mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢35:L90×9, A_p1=1557mm^2, ix=27.5mm, z0=25.6mm");
            }
            else if (LS == 36)
            {
                LH = 10; AP1 = 1717.0f; XI = 27.4f; Z0 = 25.9f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L90×10,\\ $A_{{p1}}=1717mm^2,\\ i_x=27.4mm,\\ z_0=25.9mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢36:L90×10, A_p1=1717mm^2, ix=27.4mm, z0=25.9mm");
            }
            else if (LS == 37)
            {
                LH = 12; AP1 = 2031.0f; XI = 27.1f; Z0 = 26.7f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L90×12,\\ $A_{{p1}}=2031mm^2,\\ i_x=27.1mm,\\ z_0=26.7mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢37:L90×12, A_p1=2031mm^2, ix=27.1mm, z0=26.7mm");
            }
            else if (LS == 38)
            {
                LH = 6; AP1 = 1193.0f; XI = 31.0f; Z0 = 26.7f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L100×6,\\ $A_{{p1}}=1193mm^2,\\ i_x=31.0mm,\\ z_0=26.7mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢38:L100×6, A_p1=1193mm^2, ix=31.0mm, z0=26.7mm");
            }
            else if (LS == 39)
            {
                LH = 7; AP1 = 1380.0f; XI = 30.9f; Z0 = 27.1f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L100×7,\\ $A_{{p1}}=1380mm^2,\\ i_x=30.9mm,\\ z_0=27.1mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢39:L100×7, A_p1=1380mm^2, ix=30.9mm, z0=27.1mm");
            }
            else if (LS == 40)
            {
                LH = 8; AP1 = 1564.0f; XI = 30.8f; Z0 = 27.6f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L100×8,\\ $A_{{p1}}=1564mm^2,\\ i_x=30.8mm,\\ z_0=27.6mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢40:L100×8, A_p1=1564mm^2, ix=30.8mm, z0=27.6mm");
            }
            else if (LS == 41)
            {
                LH = 9; AP1 = 1746.0f; XI = 30.7f; Z0 = 28.0f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L100×9,\\ $A_{{p1}}=1746mm^2,\\ i_x=30.7mm,\\ z_0=28.0mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢41:L100×9, A_p1=1746mm^2, ix=30.7mm, z0=28.0mm");
            }
            else if (LS == 42)
            {
                LH = 10; AP1 = 1926.0f; XI = 30.5f; Z0 = 28.4f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L100×10,\\ $A_{{p1}}=1926mm^2,\\ i_x=30.5mm,\\ z_0=28.4mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢42:L100×10, A_p1=1926mm^2, ix=30.5mm, z0=28.4mm");
            }
            else if (LS == 43)
            {
                LH = 12; AP1 = 2280.0f; XI = 30.3f; Z0 = 29.1f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L100×12,\\ $A_{{p1}}=2280mm^2,\\ i_x=30.3mm,\\ z_0=29.1mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢43:L100×12, A_p1=2280mm^2, ix=30.3mm, z0=29.1mm");
            }
            else if (LS == 44)
            {
                // L100×14 float row: za prints as 15.9, the same as in the double table.
                LH = 14; AP1 = 2626.0f; XI = 30.0f; Z0 = 29.9f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L100×14,\\ $A_{{p1}}=2626mm^2,\\ i_x=30.0mm,\\ z_0=29.9mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢44:L100×14, A_p1=2626mm^2, ix=30.0mm, z0=29.9mm");
            }
            else if (LS == 45)
            {
                LH = 16; AP1 = 2963.0f; XI = 29.8f; Z0 = 30.6f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L100×16,\\ $A_{{p1}}=2963mm^2,\\ i_x=29.8mm,\\ z_0=30.6mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢45:L100×16, A_p1=2963mm^2, ix=29.8mm, z0=30.6mm");
            }
            else if (LS == 46)
            {
                LH = 7; AP1 = 1520.0f; XI = 34.1f; Z0 = 29.6f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L110×7,\\ $A_{{p1}}=1520mm^2,\\ i_x=34.1mm,\\ z_0=29.6mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢46:L110×7, A_p1=1520mm^2, ix=34.1mm, z0=29.6mm");
            }
            else if (LS == 47)
            {
                LH = 8; AP1 = 1724.0f; XI = 34.0f; Z0 = 30.1f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L110×8,\\ $A_{{p1}}=1724mm^2,\\ i_x=34.0mm,\\ z_0=30.1mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢47:L110×8, A_p1=1724mm^2, ix=34.0mm, z0=30.1mm");
            }
            else if (LS == 48)
            {
                LH = 10; AP1 = 2126.0f; XI = 33.8f; Z0 = 30.9f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L110×10,\\ $A_{{p1}}=2126mm^2,\\ i_x=33.8mm,\\ z_0=30.9mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢48:L110×10, A_p1=2126mm^2, ix=33.8mm, z0=30.9mm");
            }
            else if (LS == 49)
            {
                LH = 12; AP1 = 2520.0f; XI = 33.5f; Z0 = 31.6f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L110×12,\\ $A_{{p1}}=2520mm^2,\\ i_x=33.5mm,\\ z_0=31.6mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢49:L110×12, A_p1=2520mm^2, ix=33.5mm, z0=31.6mm");
            }
            else if (LS == 50)
            {
                LH = 14; AP1 = 2906.0f; XI = 33.2f; Z0 = 32.4f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L110×14,\\ $A_{{p1}}=2906mm^2,\\ i_x=33.2mm,\\ z_0=32.4mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢50:L110×14, A_p1=2906mm^2, ix=33.2mm, z0=32.4mm");
            }
            else if (LS == 51)
            {
                LH = 8; AP1 = 1975.0f; XI = 38.8f; Z0 = 33.7f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L125×8,\\ $A_{{p1}}=1975mm^2,\\ i_x=38.8mm,\\ z_0=33.7mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢51:L125×8, A_p1=1975mm^2, ix=38.8mm, z0=33.7mm");
            }
            else if (LS == 52)
            {
                LH = 10; AP1 = 2437.0f; XI = 38.5f; Z0 = 34.5f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L125×10,\\ $A_{{p1}}=2437mm^2,\\ i_x=38.5mm,\\ z_0=34.5mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢52:L125×10, A_p1=2437mm^2, ix=38.5mm, z0=34.5mm");
            }
            else if (LS == 53)
            {
                LH = 12; AP1 = 2891.0f; XI = 38.3f; Z0 = 35.3f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L125×12,\\ $A_{{p1}}=2891mm^2,\\ i_x=38.3mm,\\ z_0=35.3mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢53:L125×12, A_p1=2891mm^2, ix=38.3mm, z0=35.3mm");
            }
            else if (LS == 54)
            {
                LH = 14; AP1 = 3337.0f; XI = 38.0f; Z0 = 36.1f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L125×14,\\ $A_{{p1}}=3337mm^2,\\ i_x=38.0mm,\\ z_0=36.1mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢54:L125×14, A_p1=3337mm^2, ix=38.0mm, z0=36.1mm");
            }
            else if (LS == 55)
            {
                LH = 16; AP1 = 3774.0f; XI = 37.7f; Z0 = 36.8f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L125×16,\\ $A_{{p1}}=3774mm^2,\\ i_x=37.7mm,\\ z_0=36.8mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢55:L125×16, A_p1=3774mm^2, ix=37.7mm, z0=36.8mm");
            }
            else if (LS == 56)
            {
                LH = 10; AP1 = 2737.0f; XI = 43.4f; Z0 = 38.2f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L140×10,\\ $A_{{p1}}=2737mm^2,\\ i_x=43.4mm,\\ z_0=38.2mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢56:L140×10, A_p1=2737mm^2, ix=43.4mm, z0=38.2mm");
            }
            else if (LS == 57)
            {
                LH = 12; AP1 = 3251.0f; XI = 43.1f; Z0 = 39.0f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L140×12,\\ $A_{{p1}}=3251mm^2,\\ i_x=43.1mm,\\ z_0=39.0mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢57:L140×12, A_p1=3251mm^2, ix=43.1mm, z0=39.0mm");
            }
            else if (LS == 58)
            {
                LH = 14; AP1 = 3757.0f; XI = 42.8f; Z0 = 39.8f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L140×14,\\ $A_{{p1}}=3757mm^2,\\ i_x=42.8mm,\\ z_0=39.8mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢58:L140×14, A_p1=3757mm^2, ix=42.8mm, z0=39.8mm");
            }
            else if (LS == 59)
            {
                LH = 16; AP1 = 4254.0f; XI = 42.6f; Z0 = 40.6f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L140×16,\\ $A_{{p1}}=4254mm^2,\\ i_x=42.6mm,\\ z_0=40.6mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢59:L140×16, A_p1=4254mm^2, ix=42.6mm, z0=40.6mm");
            }
            else if (LS == 60)
            {
                LH = 8; AP1 = 2375.0f; XI = 46.9f; Z0 = 39.9f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L150×8,\\ $A_{{p1}}=2375mm^2,\\ i_x=46.9mm,\\ z_0=39.9mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢60:L150×8, A_p1=2375mm^2, ix=46.9mm, z0=39.9mm");
            }
            else if (LS == 61)
            {
                LH = 10; AP1 = 2937.0f; XI = 46.6f; Z0 = 40.8f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L150×10,\\ $A_{{p1}}=2937mm^2,\\ i_x=46.6mm,\\ z_0=40.8mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢61:L150×10, A_p1=2937mm^2, ix=46.6mm, z0=40.8mm");
            }
            else if (LS == 62)
            {
                LH = 12; AP1 = 3491.0f; XI = 46.3f; Z0 = 41.5f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L150×12,\\ $A_{{p1}}=3491mm^2,\\ i_x=46.3mm,\\ z_0=41.5mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢62:L150×12, A_p1=3491mm^2, ix=46.3mm, z0=41.5mm");
            }
            else if (LS == 63)
            {
                LH = 14; AP1 = 4037.0f; XI = 46.0f; Z0 = 42.3f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L150×14,\\ $A_{{p1}}=4037mm^2,\\ i_x=46.0mm,\\ z_0=42.3mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢63:L150×14, A_p1=4037mm^2, ix=46.0mm, z0=42.3mm");
            }
            else if (LS == 64)
            {
                LH = 15; AP1 = 4306.0f; XI = 45.9f; Z0 = 42.7f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L150×15,\\ $A_{{p1}}=4306mm^2,\\ i_x=45.9mm,\\ z_0=42.7mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢64:L150×15, A_p1=4306mm^2, ix=45.9mm, z0=42.7mm");
            }
            else if (LS == 65)
            {
                LH = 16; AP1 = 4574.0f; XI = 45.8f; Z0 = 43.1f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L150×16,\\ $A_{{p1}}=4574mm^2,\\ i_x=45.8mm,\\ z_0=43.1mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢65:L150×16, A_p1=4574mm^2, ix=45.8mm, z0=43.1mm");
            }
            else if (LS == 66)
            {
                LH = 10; AP1 = 3150.0f; XI = 49.8f; Z0 = 43.1f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L160×10,\\ $A_{{p1}}=3150mm^2,\\ i_x=49.8mm,\\ z_0=43.1mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢66:L160×10, A_p1=3150mm^2, ix=49.8mm, z0=43.1mm");
            }
            else if (LS == 67)
            {
                LH = 12; AP1 = 3744.0f; XI = 49.5f; Z0 = 43.9f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L160×12,\\ $A_{{p1}}=3744mm^2,\\ i_x=49.5mm,\\ z_0=43.9mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢67:L160×12, A_p1=3744mm^2, ix=49.5mm, z0=43.9mm");
            }
            else if (LS == 68)
            {
                LH = 14; AP1 = 4330.0f; XI = 49.2f; Z0 = 44.7f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L160×14,\\ $A_{{p1}}=4330mm^2,\\ i_x=49.2mm,\\ z_0=44.7mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢68:L160×14, A_p1=4330mm^2, ix=49.2mm, z0=44.7mm");
            }
            else if (LS == 69)
            {
                LH = 16; AP1 = 4907.0f; XI = 48.9f; Z0 = 45.5f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L160×16,\\ $A_{{p1}}=4907mm^2,\\ i_x=48.9mm,\\ z_0=45.5mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢69:L160×16, A_p1=4907mm^2, ix=48.9mm, z0=45.5mm");
            }
            else if (LS == 70)
            {
                LH = 12; AP1 = 4224.0f; XI = 55.9f; Z0 = 48.9f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L180×12,\\ $A_{{p1}}=4224mm^2,\\ i_x=55.9mm,\\ z_0=48.9mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢70:L180×12, A_p1=4224mm^2, ix=55.9mm, z0=48.9mm");
            }
            else if (LS == 71)
            {
                LH = 14; AP1 = 4890.0f; XI = 55.6f; Z0 = 49.7f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L180×14,\\ $A_{{p1}}=4890mm^2,\\ i_x=55.6mm,\\ z_0=49.7mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢71:L180×14, A_p1=4890mm^2, ix=55.6mm, z0=49.7mm");
            }
            else if (LS == 72)
            {
                LH = 16; AP1 = 5547.0f; XI = 55.4f; Z0 = 50.5f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L180×16,\\ $A_{{p1}}=5547mm^2,\\ i_x=55.4mm,\\ z_0=50.5mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢72:L180×16, A_p1=5547mm^2, ix=55.4mm, z0=50.5mm");
            }
            else if (LS == 73)
            {
                LH = 18; AP1 = 6196.0f; XI = 55.0f; Z0 = 51.3f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L180×18,\\ $A_{{p1}}=6196mm^2,\\ i_x=55.0mm,\\ z_0=51.3mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢73:L180×18, A_p1=6196mm^2, ix=55.0mm, z0=51.3mm");
            }
            else if (LS == 74)
            {
                LH = 14; AP1 = 5464.0f; XI = 62.0f; Z0 = 54.6f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L200×14,\\ $A_{{p1}}=5464mm^2,\\ i_x=62.0mm,\\ z_0=54.6mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢74:L200×14, A_p1=5464mm^2, ix=62.0mm, z0=54.6mm");
            }
            else if (LS == 75)
            {
                LH = 16; AP1 = 6201.0f; XI = 61.8f; Z0 = 55.4f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L200×16,\\ $A_{{p1}}=6201mm^2,\\ i_x=61.8mm,\\ z_0=55.4mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢75:L200×16, A_p1=6201mm^2, ix=61.8mm, z0=55.4mm");
            }
            else if (LS == 76)
            {
                LH = 18; AP1 = 6930.0f; XI = 61.5f; Z0 = 56.2f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L200×18,\\ $A_{{p1}}=6930mm^2,\\ i_x=61.5mm,\\ z_0=56.2mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢76:L200×18, A_p1=6930mm^2, ix=61.5mm, z0=56.2mm");
            }
            else if (LS == 77)
            {
                LH = 20; AP1 = 7651.0f; XI = 61.2f; Z0 = 56.9f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L200×20,\\ $A_{{p1}}=7651mm^2,\\ i_x=61.2mm,\\ z_0=56.9mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢77:L200×20, A_p1=7651mm^2, ix=61.2mm, z0=56.9mm");
            }
            else if (LS == 78)
            {
                // L200×24: values and text repeat the matching double row.
                LH = 24; AP1 = 9066.0f; XI = 60.7f; Z0 = 58.7f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L200×24,\\ $A_{{p1}}=9066mm^2,\\ i_x=60.7mm,\\ z_0=58.7mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢78:L200×24, A_p1=9066mm^2, ix=60.7mm, z0=58.7mm");
            }
            else if (LS == 79)
            {
                LH = 16; AP1 = 6867.0f; XI = 68.1f; Z0 = 60.3f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L220×16,\\ $A_{{p1}}=6867mm^2,\\ i_x=68.1mm,\\ z_0=60.3mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢79:L220×16, A_p1=6867mm^2, ix=68.1mm, z0=60.3mm");
            }
            else if (LS == 80)
            {
                LH = 18; AP1 = 7675.0f; XI = 67.9f; Z0 = 61.1f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L220×18,\\ $A_{{p1}}=7675mm^2,\\ i_x=67.9mm,\\ z_0=61.1mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢80:L220×18, A_p1=7675mm^2, ix=67.9mm, z0=61.1mm");
            }
            else if (LS == 81)
            {
                LH = 20; AP1 = 8476.0f; XI = 67.6f; Z0 = 61.8f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L220×20,\\ $A_{{p1}}=8476mm^2,\\ i_x=67.6mm,\\ z_0=61.8mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢81:L220×20, A_p1=8476mm^2, ix=67.6mm, z0=61.8mm");
            }
            else if (LS == 82)
            {
                LH = 22; AP1 = 9268.0f; XI = 67.3f; Z0 = 62.6f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L220×22,\\ $A_{{p1}}=9268mm^2,\\ i_x=67.3mm,\\ z_0=62.6mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢82:L220×22, A_p1=9268mm^2, ix=67.3mm, z0=62.6mm");
            }
            else if (LS == 83)
            {
                LH = 24; AP1 = 10050.0f; XI = 67.1f; Z0 = 63.3f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L220×24,\\ $A_{{p1}}=10050mm^2,\\ i_x=67.1mm,\\ z_0=63.3mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢83:L220×24, A_p1=10050mm^2, ix=67.1m, z0=63.3mm");
            }
            else if (LS == 84)
            {
                LH = 26; AP1 = 10830.0f; XI = 66.8f; Z0 = 64.1f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L220×26,\\ $A_{{p1}}=10830mm^2,\\ i_x=66.8mm,\\ z_0=64.1mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢84:L220×26, A_p1=10830mm^2, ix=66.8mm, z0=64.1mm");
            }
            else if (LS == 85)
            {
                LH = 18; AP1 = 8784.0f; XI = 77.5f; Z0 = 68.4f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L250×18,\\ $A_{{p1}}=8784mm^2,\\ i_x=77.5mm,\\ z_0=68.4mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢85:L250×18, A_p1=8784mm^2, ix=77.5mm, z0=68.4mm");
            }
            else if (LS == 86)
            {
                LH = 20; AP1 = 9705.0f; XI = 77.2f; Z0 = 69.2f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L250×20,\\ $A_{{p1}}=9705mm^2,\\ i_x=77.2mm,\\ z_0=69.2mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢86:L250×20, A_p1=9705mm^2, ix=77.2mm, z0=69.2mm");
            }
            else if (LS == 87)
            {
                LH = 22; AP1 = 10620.0f; XI = 76.9f; Z0 = 70.0f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L250×22,\\ $A_{{p1}}=10620mm^2,\\ i_x=76.9mm,\\ z_0=70.0mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢87:L250×22, A_p1=10620mm^2, ix=76.9mm, z0=70.0mm");
            }
            else if (LS == 88)
            {
                LH = 24; AP1 = 11520.0f; XI = 76.7f; Z0 = 70.7f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L250×24,\\ $A_{{p1}}=11520mm^2,\\ i_x=76.7mm,\\ z_0=70.7mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢88:L250×24, A_p1=11520mm^2, ix=76.7mm, z0=70.7mm");
            }
            else if (LS == 89)
            {
                LH = 26; AP1 = 12420.0f; XI = 76.4f; Z0 = 71.5f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L250×26,\\ $A_{{p1}}=12420mm^2,\\ i_x=76.4mm,\\ z_0=71.5mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢89:L250×26, A_p1=12420mm^2, ix=76.4mm, z0=71.5mm");
            }
            else if (LS == 90)
            {
                LH = 28; AP1 = 13300.0f; XI = 76.1f; Z0 = 72.2f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L250×28,\\ $A_{{p1}}=13300mm^2,\\ i_x=76.1mm,\\ z_0=72.2mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢90:L250×28, A_p1=13300mm^2, ix=76.1mm, z0=72.2mm");
            }
            else if (LS == 91)
            {
                LH = 30; AP1 = 14180.0f; XI = 75.8f; Z0 = 73.0f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L250×30,\\ $A_{{p1}}=14180mm^2,\\ i_x=75.8mm,\\ z_0=73.0mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢91:L250×30, A_p1=14180mm^2, ix=75.8mm, z0=73.0mm");
            }
            else if (LS == 92)
            {
                LH = 32; AP1 = 15050.0f; XI = 75.6f; Z0 = 73.7f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L250×32,\\ $A_{{p1}}=15050mm^2,\\ i_x=75.6mm,\\ z_0=73.7mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢92:L250×32, A_p1=15050mm^2, ix=75.6mm, z0=73.7mm");
            }
            else if (LS == 93)
            {
                // Last float row; LS outside 1 to 93 goes to the else branch below.
                LH = 35; AP1 = 16340.0f; XI = 75.2f; Z0 = 74.8f; za = Z0 - LH;
                sw.WriteLine("\\hspace{{3.5em}}L250×35,\\ $A_{{p1}}=16340mm^2,\\ i_x=75.2mm,\\ z_0=74.8mm,\\ a_a={0,5:F1}mm$\\\\", za);
                sw2.WriteLine(" 角钢93:L250×35, A_p1=16340mm^2, ix=75.2mm, z0=74.8mm");
            }
            else
            {
                sw.WriteLine("\\hspace{3.5em}错误！调取了不存在的角钢型号！\\\\");
                sw2.WriteLine(" 错误！调取了不存在的角钢型号！");

                // Z0 = 1 is an int literal converted to float; with LH = 0, za becomes 1.0, which
                // is not printed.
                LH = 0; AP1 = 1.0f; XI = 1.0f; Z0 = 1; za = Z0 - LH;
                KFAIL = 1;
            }
            // Closing flushes both lines before the caller reopens the files.
            sw.Close(); sw2.Close();
        }
    }
}

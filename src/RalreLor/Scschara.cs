/*
 * Produces the wire-wrapping strengthening check for a column. SCSCHARA computes three ratios for
 * a rectangular section (IB > 0) or a circular one (IB 0, IH as diameter): the volumetric hoop
 * ratio of the existing hoops, the increment added by the wrapped steel wire, and the combined
 * value 0.8ρv,e+ρv,s. It writes the working twice: as LaTeX appended to temp9.tex, and as plain
 * text in a freshly created text8.tex. It also leaves a one-line summary in the static
 * StaticParameter.TXT. FIGSTRIP does no calculation: it takes the same section sizes and leg
 * counts, draws a 1000×1000 sketch of the section with its hoops and cross legs, and saves it as
 * bar1.jpg. Both methods use fixed file names in the working directory, so each run replaces
 * text8.tex and bar1.jpg while temp9.tex is appended to.
 */
using Tommy;
using System;
using System.IO;
using System.Linq;
using System.Text;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Processing;
using SixLabors.ImageSharp.Drawing.Processing;
using SixLabors.Fonts;
using SixLabors.ImageSharp.PixelFormats;
using System.Windows.Forms;
using EllipsePolygon = SixLabors.ImageSharp.Drawing.EllipsePolygon;

namespace RalreLor
{
    /// <summary>
    /// Holds only static methods and no fields, so every value passes in through parameters and
    /// leaves through the files and StaticParameter.TXT.
    /// </summary>
    class Scschara
    {
        /// <summary>
        /// All sizes are in millimetres and are used as the printed labels describe them. IB is the
        /// width, and 0 selects the circular formulas. IH is the height or diameter, IA the bar
        /// cover, ID the hoop diameter, IDS the wire diameter and IRS the corner radius. ISS is the
        /// hoop grade, JS and JSS the hoop and wire spacings, and NB and NH the leg counts along b
        /// and h. NMGJ is passed unchanged to Swritex.TEXHEAD2. A negative IB prints neither
        /// shape's dimensions but takes the circular ratio formulas.
        /// </summary>
        public static void SCSCHARA(string NMGJ, int IA, int IB, int ID, int IDS, int IH, int IRS, int ISS, int JS, int JSS, int NB, int NH)
        {
            // m is the hoop diameter held as a double so that the 6.5 mm case can be carried; e
            // ends up as the area of one wire, and n as the hoop design strength f_yv.
            double m;
            double e;
            double n;

            // s stands in for π to four places in the rectangular formulas and the wire terms,
            // while the circular branch writes 3.1416 and 0.7854 (π/4) as literals, so a change of
            // precision has to touch both.
            double s = 3.1416;
            // Looked up from the grade ISS. The value is printed as f_yv and forms the denominator
            // of the 300/f_yv strength ratio in the wire contribution.
            n = RcmTROS0.GETFYV(ISS);

            // AS is the wire offset c used in the rectangular perimeter, DS the area enclosed by
            // the wire, GS the wire perimeter l_ss and vs the confinement coefficient ψv,s. o
            // carries ρv,e out of whichever shape branch computed it.
            double AS;
            double DS;
            double GS;
            double vs;
            double o;

            string TXT;
            // Report title handed to the header routine together with today's date.
            string titles = "绕丝加固法矩形柱配箍特征值";
            // FileMode.Create truncates any earlier text8.tex. sw_ writes with the StreamWriter
            // default encoding, and closing sw_ at the end also closes this stream.
            FileStream texa1 = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
            StreamWriter sw_ = new StreamWriter(texa1);
            // The header and figure calls run before temp9.tex is opened below. Because that file
            // is then opened for append, the input section is written after whatever it already
            // holds.
            Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 701, NMGJ, titles);
            // IB 0 takes the circular figure and a positive IB the rectangular one; a negative IB
            // produces no figure.
            if (IB == 0)
            {
                Swritex.TEXCPFIG(IH, NB);
            }
            else if (IB > 0)
            {
                TexFIG1A.TEXFIGST(IB, IH, NB, NH);
            }
            // Append mode with GB2312, so the Chinese labels below are encoded in GB2312 rather
            // than the UTF-8 default used for text8.tex.
            FileStream __unnamed014 = new FileStream("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            StreamWriter sw1 = new StreamWriter(__unnamed014, System.Text.Encoding.GetEncoding("GB2312"));
            // Each literal that has format arguments goes through String.Format, which is why
            // LaTeX braces are doubled ({{ }}) in those lines. The quadruple backslash becomes the
            // LaTeX line break \\.
            sw1.WriteLine("四、输入信息\\\\");
            sw1.WriteLine("1、原构件信息\\\\");
            sw1.WriteLine("\\begin{tabbing}");
            if (IB > 0)
            {
                // {0,4} right-aligns the number in four characters. Widths here only pad the LaTeX
                // source and never cut a longer value.
                sw1.WriteLine("\\hspace{{4em}}\\= 截面宽度：\\ $b={0,4}mm$\\\\",IB);
                sw1.WriteLine("\\>截面高度：  \\ $h={0,4}mm$\\\\",IH);
            }
            else if (IB==0)
            {
                sw1.WriteLine("\\hspace{{4em}}\\= 截面直径：\\ $D=h={0,4}mm$\\\\", IH);
            }
            sw1.WriteLine("\\>纵向钢筋保护层厚度：\\ $c={0,3}mm$\\\\",IA);
            // ID 7 is the code for a 6.5 mm hoop, and any other ID is taken as the diameter
            // itself. Every later formula therefore uses m = 6.5 or m = ID.
            if (ID == 7)
            {
                sw1.WriteLine("\\>原箍筋直径：\\ 6.5mm\\\\");
                m = 6.5;
            }
            else
            {
                sw1.WriteLine("\\>原箍筋直径：\\ {0,2}mm\\\\", ID);
                m = ID;
            }
            // Rectangles report legs per side, while circles report one count that applies in both
            // directions.
            if (IB > 0)
            {
                sw1.WriteLine("\\>原箍筋肢数：b边\\ {0,2}肢;\\ h边{1,2}肢\\\\",NB,NH);
            }
            else if(IB==0)
            {
                sw1.WriteLine("\\>原箍筋肢数：两方向各\\ {0,2}肢\\\\", NB);
            }
            sw1.WriteLine("\\>原箍筋间距：\\ {0,3}mm\\\\",JS);
            // The grade prefix depends only on the number: 300 or less prints as HPB (e.g.
            // HPB300), anything above as HRB (e.g. HRB400).
            if (ISS <= 300)
            {
                sw1.WriteLine("\\>箍筋强度等级：  \\ HPB{0,3}\\\\", ISS);
            }
            else if (ISS > 300)
            {
                sw1.WriteLine("\\>箍筋强度等级：  \\ HRB{0,3}\\\\", ISS);
            }
            sw1.WriteLine("\\end{tabbing}");
            sw1.WriteLine("2、加固信息\\\\");
            sw1.WriteLine("\\begin{tabbing}");
            // The wire diameter, spacing and corner radius printed here are the IDS, JSS and IRS
            // used in the wire contribution further down.
            sw1.WriteLine("\\hspace{{4em}}\\= 绕丝直径$d={0,2}mm$\\\\", IDS);
            sw1.WriteLine("\\>绕丝间距\\ $s={0,3}mm$\\\\",JSS);
            sw1.WriteLine("\\>倒角半径：\\ {0,4}mm\\\\",IRS);
            sw1.WriteLine("\\end{tabbing}");
            sw1.WriteLine("3、荷载和地震设防信息\\\\");
            sw1.WriteLine("\\begin{tabbing}");
            // With no argument this literal is written verbatim, so its braces stay single. Adding
            // an argument without doubling them would make String.Format throw FormatException.
            sw1.WriteLine("\\hspace{4em}\\= 抗震设计\\\\");
            // text8.tex begins with this heading and gets no copy of the input section written to
            // temp9.tex above.
            sw_.WriteLine(" 抗震设计");


            sw1.WriteLine("\\end{tabbing}");
            sw1.WriteLine("五、计算系数\\\\");
            // f_yv is shown rounded to a whole number (F0), but the unrounded n is what the ratio
            // uses.
            sw1.WriteLine("\\hspace{{2em}}1、原箍筋抗拉强度设计值$f_{{yv}}={0,4:F0}N/mm^2$\\\\", n);
            // The wire strength is fixed at 300 N/mm² here and reused as the literal 300 in bq, so
            // both places must change together.
            sw1.WriteLine("\\hspace{2em}2、绕丝抗拉强度设计值$f_{ys}=300 N/mm^2$\\\\");
            sw1.WriteLine("六、计算\\\\");
            // The plain-text line always uses the rectangular layout, so a circular section shows
            // b=0 and its diameter as h.
            sw_.WriteLine(" 柱截面宽b={0,5}mm; 截面高h={1,5}mm; 纵筋保护层厚a={2,3}mm", IB, IH, IA);
            if (ID == 7)
            {
                // Mirrors the ID 7 rule above, printing 6.5 in place of the code 7.
                sw_.WriteLine(" 箍筋直径d=6.5mm;箍筋间距s={0,3}mm;箍筋肢数:b边={1,2}; h边={2,2}", JS, NB, NH);
            }
            else
            {
                sw_.WriteLine(" 箍筋直径d={0,2}mm;箍筋间距s={1,3}mm;箍筋肢数:b边={2,2}; h边={3,2}", ID, JS, NB, NH);
            }
            sw_.WriteLine(" 原箍筋抗拉强度设计值 Fyv={0,5:F0} N/mm^2, 绕丝抗拉强度设计值 Fys=300 N/mm^2", n);
            e = 1;
            if (IDS == 5)
            {
                e = 19.63;
            }
            else if (IDS == 7)
            {
                e = 38.48;
            }
            else if (IDS == 9)
            {
                e = 63.62;
            }
            sw1.WriteLine("1、被加固柱原有的体积配箍率\\\\[9pt]");
            // The rectangular hoop ratio. lx and ly are hoop leg lengths: the cover is removed
            // from each side and one hoop diameter added back. A_cor uses the inner dimensions
            // without m. Example: a 400×500 section with cover 30, an 8 mm hoop, two legs each way
            // and spacing 100 gives lx = 348, ly = 448 and A_cor = 340×440 = 149600 mm².
            if (IB > 0)
            {
                double lx;
                double ly;
                double acor;
                double rov_e;
                lx = IB - IA - IA + m;
                ly = IH - IA - IA + m;
                sw1.WriteLine("$l_x=b-2(a-d/2)={0,5}-2\\times({1,3}-{2,4:F1}/2)={3,8:F0}mm$\\\\[9pt]",
                    IB, IA, m, lx);
                sw1.WriteLine("$l_y=h-2(a-d/2)={0,5}-2\\times({1,3}-{2,4:F1}/2)={3,8:F0}mm$\\\\[9pt]",
                   IH, IA, m, ly);
                // The subtractions and the product are integer arithmetic and become double only
                // on assignment.
                acor = (IB - IA - IA) * (IH - IA - IA);
                sw1.WriteLine("$A_{{cor}}=(b-2a)(h-2a)=({0,5}-2\\times{1,3})\\times({2,5}-2\\times{3,3})={4,12:F0}mm^2$\\\\[9pt]", IB, IA, IH, IA, acor);
                sw_.WriteLine(" Lx={0,7:F0} mm; Ly={1,7:F0} mm; Acor={2,12:F0} mm^2", lx, ly, acor);
                // NB is paired with ly and NH with lx. Continuing the example:
                // (2×448+2×348)×8²×3.1416/(4×149600×100) = 320091/59840000 ≈ 0.005349, printed as
                // 0.5349 %. A zero JS divides by zero in double arithmetic and gives infinity, not
                // an exception.
                rov_e = (NB * ly + NH * lx) * m * m * s / (4 * acor * JS);
                sw1.WriteLine("$\\rho_{{v,e}}=\\frac{{(nl_y+ml_x)d^2\\pi}}{{4A_{{cor}}s}}=\\frac{{({0,2}\\times{1,7:F0}+{2,2}\\times{3,7:F0})\\times{4,4:F1}^2\\pi}}{{4\\times{5,12:F0}\\times{6,3}}}={7,8:F4}\\%$\\\\[9pt]",NB, ly, NH, lx, m, acor, JS, 100 * rov_e);
                // o is read later in the combined ratio and in the summary.
                o = rov_e;
                sw_.WriteLine(" ρv,e=(n×Ly+n×Lx)d^2×π/(4Acor×s)");
                sw_.WriteLine(" =({0,1}×{1,7:F0}+{2,1}×{3,7:F0})×{4,4:F1}^2×π/(4×{5,12:F0}×{6,3})={7,8:F4}%", NB, ly, NH, lx, m, acor, JS, 100 * rov_e);
            }
            else
            {

                double lx;
                double acor;
                double rov_e;

                // The circular hoop length uses the centreline diameter D−2c+d. With D 500, c 30
                // and d 8 it is 3.1416×448 ≈ 1407.4 mm.
                lx = 3.1416 * (IH - IA - IA + m);
                sw1.WriteLine("$l_x=\\pi (D-2c+d)=3.1416\\times({0,4}-2\\times{1,3}+{2,4:F1})={3,8:F0}mm$\\\\[9pt]", IH, IA, m, lx);
                sw_.WriteLine(" Lx=π(D-2c+d)=3.1416×({0,4}-2×{1,3}+{2,4:F1})={3,8:F0}mm", IH, IA, m, lx);
                // Cross legs lengthen lx. NB 3 adds two full inner diameters, NB 4 adds four legs
                // of 0.9 inner diameter each, and any other NB counts the circular hoop alone.
                // Continuing with NB 3: 1407.4 + 2×440 = 2287.4 mm. Both writers print the old lx
                // next to the new sum, so lx is reassigned only after them.
                if (NB == 3)
                {
                    sw_.WriteLine(" Lx=Lx+2(D-2c)={0,8:F0}+2×({1,4}-2×{2,3})={3,12:F0}mm", lx, IH, IA, lx + 2 * (IH - IA - IA));
                    sw1.WriteLine("$l_x=l_x+2(D-2c)={0,8:F0}+2\\times({1,4}-2\\times{2,3})={3,8:F0}mm$\\\\[9pt]", lx, IH, IA, lx + 2 * (IH - IA - IA));
                    lx = lx + 2 * (IH - IA - IA);
                }
                else if (NB == 4)
                {
                    sw_.WriteLine(" Lx=Lx+4×0.9×(D-2c)={0,8:F0}+3.6×({1,4}-2×{2,3})={3,8:F0}mm", lx, IH, IA, lx + 3.6  * (IH - IA - IA));
                    sw1.WriteLine("$l_x=l_x+4\\times0.9\\times(D-2c)={0,8:F0}+3.6\\times({1,4}-2\\times{2,3})={3,8:F0}mm$\\\\[9pt]", lx, IH, IA, lx + 3.6 * (IH - IA - IA));
                    lx = lx + 3.6 * (IH - IA - IA);
                }
                // π/4·(D−2c)² = 0.7854×440² ≈ 152053.4 mm². Then ρv,e =
                // 2287.4×8²×3.1416/(4×152053.4×100) ≈ 0.00756, printed as 0.7562 %.
                acor = 0.7854 * (IH - IA - IA) * (IH - IA - IA);
                sw_.WriteLine(" Acor=π(D-2c)^2/4={0,12:F0}mm^2", acor);
                sw1.WriteLine("$A_{{cor}}=\\pi (D-2c)^2/4=3.1416\\times({0,5}-2\\times{1,3})^2/4={2,12:F0}mm^2$\\\\[9pt]", IH, IA, acor);
                rov_e = lx * m * m * s / (4 * acor * JS);
                sw1.WriteLine("$\\rho_{{v,e}}=\\frac{{l_xd^2\\pi}}{{4A_{{cor}}s}}=\\frac{{{0,7:F0}\\times{1,4:F1}^2\\pi}}{{4\\times{2,12:F0}\\times{3,3}}}={4,8:F4}\\%$\\\\[9pt]",lx, m, acor, JS, 100 * rov_e);
                o = rov_e;
                sw_.WriteLine(" ρv,e=Lx×d^2×π/(4Acor×s)");
                sw_.WriteLine(" ={0,7:F0}×{1,4:F1}^2×π/(4×{2,12:F0}×{3,3})={4,8:F4}%", lx, m, acor, JS, 100 * rov_e);
            }
            sw1.WriteLine("2、绕丝围束得到的体积配箍率增量\\\\[9pt]");

            // A square section takes ψ = 0.55, a rectangle takes 0.35, and a circle (IB 0, IH
            // nonzero) takes 0.75.
            if (IB == IH)
            {
                vs = 0.55;
            }
            else if (IB > 0)
            {
                vs = 0.35;
            }
            else
            {
                vs = 0.75;
            }
            // Area of one wire from its diameter, π/4·d². IDS 5 gives 19.63 mm², the value the
            // wire-contribution example uses.
            e = 0.7854 * IDS * IDS;
            sw1.WriteLine("环向围束的有效约束系数$\\psi_{{v,s}}={0,4:F2}$,\\ 单根钢丝截面面积$A_{{ss}}={1,5:F1}mm^2$\\\\[9pt]",vs,e);
            sw_.WriteLine(" 环向围束的有效约束系数ψv,s={0,4:F2}, 单根钢丝截面面积Ass={1,5:F1}mm^2", vs, e);
            sw1.WriteLine("绕丝围束内原柱截面混凝土面积\\\\[9pt]");
            // For a rectangle the wrapped area loses the four rounded corners, (4−π)r². For
            // 400×500 with r 25 that is 200000 − 0.8584×625 ≈ 199463.5 mm². The circle takes the
            // full πD²/4 with D = IH, not the reduced core used for ρv,e.
            if (IB > 0)
            {
                DS = IB * IH - (4 - s) * IRS * IRS;
                sw_.WriteLine(" 绕丝围束内原柱截面混凝土面积Acor=bh-(4-π)r^2={0,9:F1}mm^2", DS);
                sw1.WriteLine("$A_{{cor}}=bh-(4-\\pi)r^2={0,5}\\times{1,5}-(4-\\pi)\\times{2,3}^2={3,9:F1}mm^2$\\\\[9pt]",IB, IH, IRS, DS);
            }
            else
            {
                DS = s * IH * IH / 4;
                sw_.WriteLine(" 绕丝围束内原柱截面混凝土面积Acor=π×D^2/4={0,9:F1}mm^2", DS);
                sw1.WriteLine("$A_{{cor}}=\\pi D^2/4=3.1416\\times{0,5}^2/4={1,9:F1}mm^2$\\\\[9pt]",IH, DS);
            }
            // The 1.0 factor makes the halving real rather than integer, so IDS 5 gives 25 + 2.5 =
            // 27.5 rather than 27.
            if (IB > 0)
            {
                AS = 25 + 1.0 * IDS / 2;
                sw1.WriteLine("$c=$25钢筋直径+钢丝半径$={0,9:F1}mm$\\\\[9pt]",AS);
                // The four rounded corners add up to one full circle, 2πr. Each straight run is
                // taken as the hypotenuse of the offset AS and a half side less r, four runs per
                // direction. IB / 2 and IH / 2 are integer division, so an odd 401 counts as 200.
                // For 400×500, r 25 and AS 27.5: 157.1 + 4×(177.15 + 226.67) ≈ 1772.4 mm.
                GS = 2 * s * IRS + 4 * (Math.Sqrt(Math.Pow(IB / 2 - IRS, 2) + AS * AS) + Math.Sqrt(Math.Pow(IH / 2 - IRS, 2) + AS * AS));
                sw1.WriteLine("绕丝的周长$l_{{ss}}=2\\pi r+4\\sqrt{{(b/2-r)^2+c^2}}+4\\sqrt{{(h/2-r)^2+c^2}}={0,9:F1}mm$\\\\[9pt]",GS);
                sw_.WriteLine(" 绕丝的周长l_{{ss}}={0,9:F1}mm", GS);
            }
            else
            {
                
                // The circular wire perimeter is πD. This branch writes no perimeter line to
                // text8.tex.
                GS = s * IH;
                sw1.WriteLine("绕丝的周长$l_{{ss}}=\\pi D=3.1416\\times{0,5}={1,9:F1}mm$\\\\[9pt]",IH, GS);
            }

            // Symbolic formula only, written verbatim with single braces; the line after it
            // substitutes the numbers.
            sw1.WriteLine("$\\rho_{v,s}=\\psi_{v,s}\\frac{A_{ss}l_{ss}}{s_sA_{cor}}\\frac{f_{ys}}{f_{yv}}$");

            double bq;
            // The wire's tensile strength is the fixed 300 N/mm² printed in the report, and n is
            // the stirrup f_yv. With 0.35, 19.63 mm², 1772.4 mm, JSS 30, DS 199463.5 and an f_yv
            // of 270, bq = 3654110 / 1615654350 ≈ 0.002262, printed as 0.226 %. A zero JSS, DS or
            // n gives infinity or NaN, because this is double division and does not throw.
            bq = vs * e * GS * 300 / (JSS * DS * n);
            sw1.WriteLine("$={0,4:F2}\\times\\frac{{{1,9:F1}\\times{2,9:F1} }}{{{3,3}\\times{4,12:F0} }}\\times\\frac{{300}}{{{5,4:F0} }}={6,8:F4}\\%$\\\\[9pt]",vs,e,GS,JSS,DS,n,100*bq);
            // The clause reference is printed as fixed text and does not change the calculation.
            sw1.WriteLine("据GB50011-2010第6.3.9-3条\\\\[9pt]");
            double rov;
            // Only 80 % of the existing stirrup ratio is counted. Continuing the 400×500 example,
            // 0.8 × 0.005349 + 0.002262 ≈ 0.006541, which is printed as 0.654 %. o and bq are
            // fractions and become percentages only when printed.
            rov = 0.8 * o + bq;
            // Both files show the three ratios as percentages with three decimals, while the
            // stored fractions keep full precision.
            sw1.WriteLine("$\\rho_v=0.8\\rho_{{v,e}}+\\rho_{{v,s}}=0.8\\times{0,6:F3}+{1,6:F3}={2,6:F3}\\%$\\\\[9pt]", 100*o, 100*bq, 100*rov);
            sw_.WriteLine(" 计算结果：ρv,e={0,6:F3}%,ρv,s={1,6:F3}%,ρv=0.8ρv,e+ρv,s={2,6:F3}%", 100 * o, 100 * bq, 100 * rov);
            // The summary is built in percent form and overwrites StaticParameter.TXT on every
            // call, so it holds only the latest result.
            TXT = string.Format("ρv,e={0,6:F3}%,ρv,s={1,6:F3}%,总ρv={2,6:F3}%", 100 * o, 100 * bq, 100 * rov);
            StaticParameter.TXT = TXT;
            // Ends the LaTeX document in temp9.tex, so anything appended to that file later falls
            // after this marker.
            sw1.WriteLine("\\end{document}");
            // Closing flushes and releases both files. Until this point neither writer has been
            // flushed explicitly.
            sw_.Close();
            sw1.Close();
        }

        //**********绘图**********//
        public static void FIGSTRIP(int IB, int IH, int NB, int NH)
        {
            // An IH of 0 is treated as 1 mm before any scaling.
            if (IH==0)
            {
                IH = 1;
            }
            // Pixel constants: scaleMin is the inset of the hoop from the section edge (40 px at
            // scale 1) and RADIUS sizes the bar markers of the circular sketch.
            float scaleMin = 40;
            float thick = 60;
            float RADIUS = 12;

            float k, headsize, figwth, fighth;
            // One millimetre maps to one pixel unless a branch below reduces the scale.
            float scale = 1;
            // Circular case: 1:1 up to IH 400, otherwise 400/(IH+100). For example, IH 500 gives
            // 0.667 and a drawn size of about 333 px. scaleMin is shrunk to almost nothing because
            // the circular drawing does not use an inset.
            if (IB < 1)
            {
                scale = 1;
                if (IH > 400)
                {
                    scale = 400f / (IH + 100f);
                }
                scaleMin = scale * 1e-6f;
            }
            else if (IB > 800 || IH > 800)
            {
                k = IB;
                if (IH > k)
                {
                    k = IH;
                }
                scale = 1000 / (k + 100);
                scaleMin = scale * scaleMin;
                thick = scale * thick;
            }

            // B1 and H1 are the section size in pixels; every coordinate below is derived from
            // them.
            float B1 = scale * IB;
            float H1 = scale * IH;

            // offset_x is the left edge and offset_y the bottom edge, which centres the section on
            // (500, 500). Image y grows downward, so the top edge is offset_y − H1.
            float offset_x = 500 - B1 / 2;
            float offset_y = 500 + H1 / 2;



            float R_x, R_y, R_z;


            // A white 1000×1000 canvas that every later Mutate call draws onto in turn.
            Image<Rgba32> image = new Image<Rgba32>(1000, 1000);
            image.Mutate(x => x.Fill(Color.White));
            FontCollection collection = new FontCollection();
            // SimHei is loaded from the Fonts folder under the windir environment variable, and
            // size 80 is used for both dimension labels.
            FontFamily family = collection.Add(Path.Combine(Environment.GetEnvironmentVariable("windir"), "Fonts/simhei.TTF"));
            Font formfont = new Font(family, 80);

            R_y = B1 - 2 * scaleMin;
            R_z = H1 - 2 * scaleMin;

            // Hatch brush for the concrete fill: diagonal SaddleBrown lines on white.
            IBrush bru1 = Brushes.BackwardDiagonal(Color.SaddleBrown, Color.White);

            // B1 below 1 means the circular case. With B1 0 the circle is centred at offset_x =
            // 500 and offset_y − 0.5·H1 = 500.
            if (B1 <1)
            {
                if (IB == 0)
                {
                    // The section outline is drawn and then filled with the hatch, both with the
                    // size factor 1.0·H1.
                    image.Mutate(x => x.Draw(Color.SaddleBrown, 2, new EllipsePolygon(offset_x, offset_y - 0.5f*H1, 1.0f*H1)).Fill(bru1, new EllipsePolygon(offset_x, offset_y - 0.5f*H1, 1.0f*H1)));
                }
                else if (IB >1)
                {
                    image.Mutate(x => x.Draw(Color.SaddleBrown, 2, new EllipsePolygon(offset_x, offset_y - 0.5f * H1, 1.1f * H1)).Fill(bru1, new EllipsePolygon(offset_x, offset_y - 0.5f * H1, 1.1f * H1)));
                }
                // Eight bar markers of size RADIUS surround the centre: 0.85·H1 above and below,
                // 0.93·H1 left and right, and at (±0.584·H1, ±0.6·H1) on the diagonals.
                image.Mutate(x => x.Draw(Color.Crimson, 5, new EllipsePolygon(offset_x, offset_y + 0.35F * H1, RADIUS)));
                image.Mutate(x => x.Draw(Color.Crimson, 5, new EllipsePolygon(offset_x, offset_y - 1.35F * H1, RADIUS)));
                image.Mutate(x => x.Draw(Color.Crimson, 5, new EllipsePolygon(offset_x - 0.5f* 1.86f * H1, offset_y - 0.5f * H1, RADIUS)));
                image.Mutate(x => x.Draw(Color.Crimson, 5, new EllipsePolygon(offset_x + 0.5f * 1.86f * H1, offset_y - 0.5f * H1, RADIUS)));
                image.Mutate(x => x.Draw(Color.Crimson, 5, new EllipsePolygon(offset_x -  0.292F*2 * H1, offset_y - 1.1f * H1, RADIUS)));
                image.Mutate(x => x.Draw(Color.Crimson, 5, new EllipsePolygon(offset_x - 0.292F*2 * H1, offset_y + 0.1f * H1, RADIUS)));
                image.Mutate(x => x.Draw(Color.Crimson, 5, new EllipsePolygon(offset_x + 0.292f * 2 * H1, offset_y - 1.1f * H1, RADIUS)));
                image.Mutate(x => x.Draw(Color.Crimson, 5, new EllipsePolygon(offset_x + 0.292F*2 * H1, offset_y + 0.1f * H1, RADIUS)));

                // The hoop is drawn with size factor 0.95·H1, just inside the outline and outside
                // the bar markers.
                image.Mutate(x => x.Draw(Color.Crimson, 5, new EllipsePolygon(offset_x , offset_y-0.5f*H1, 0.95f*H1)));
                
               
                // These cross legs match the counts used by SCSCHARA's circular ratio. NB 3 draws
                // one vertical and one horizontal line through the centre. NB 4 draws two vertical
                // and two horizontal chords at ±0.3·H1 from it. Other counts draw the hoop alone.
                if (NB == 3)
                {
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x, offset_y +0.35F * H1),
                                          new System.Numerics.Vector2(offset_x, offset_y - 1.35F * H1) }));
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x - 0.95f * H1, offset_y- 0.5f * H1),
                                          new System.Numerics.Vector2(offset_x + 0.95f * H1, offset_y - 0.5f * H1) }));
                    
                }
                else if (NB == 4)
                {


                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x-0.3f*H1, offset_y +0.4F * H1),
                                          new System.Numerics.Vector2(offset_x-0.3f*H1, offset_y - 1.4F * H1) }));
                    
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x +0.3f*H1, offset_y +0.4F * H1),
                                          new System.Numerics.Vector2(offset_x +0.3f*H1, offset_y - 1.4F * H1) }));

                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x - 0.93f * H1, offset_y-0.8f * H1),
                                          new System.Numerics.Vector2(offset_x + 0.93f * H1, offset_y - 0.8f * H1) }));
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x - 0.93f * H1, offset_y-0.2f * H1),
                                          new System.Numerics.Vector2(offset_x + 0.93f * H1, offset_y - 0.2f * H1) }));

                }
                // The diameter label is drawn at x = 450 (offset_x is 500 and B1 is 0) and y =
                // 910, below the circle.
                image.Mutate(x => x.DrawText(Convert.ToString(IH), formfont, Color.Crimson, new PointF(offset_x + 0.5f * (B1) - 50, 910)));

            }
            else
            {
                // The rectangle outline is drawn 5 px wide and then filled with the hatch over the
                // same bounds.
                image.Mutate(x => x.Draw(Color.SaddleBrown, 5, RectangleF.FromLTRB(offset_x, offset_y - H1, offset_x + B1, offset_y)).Fill(bru1, RectangleF.FromLTRB(offset_x, offset_y - H1, offset_x + B1, offset_y)));
                // The hoop is inset by half of scaleMin on every side, 20 px at scale 1.
                image.Mutate(x => x.Draw(Color.Crimson, 5, RectangleF.FromLTRB(offset_x + 0.5f * scaleMin, offset_y - 0.5f * scaleMin, offset_x + B1 - 0.5f * scaleMin, offset_y - H1 + 0.5f * scaleMin)));
                // NB legs across b: 2 is the closed hoop alone. A count of n puts n−2 vertical
                // lines at multiples of B1/(n−1) measured from the outer left edge, e.g. NB 4 at
                // 0.33 and 0.67 of B1. Each line runs between the hoop's top and bottom sides, and
                // counts outside 2–9 add nothing.
                if (NB == 2)
                {
                }
                else if (NB == 3)
                {
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.5F * B1, offset_y-0.5f*scaleMin),
                                          new System.Numerics.Vector2(offset_x +0.5F*B1, offset_y - H1 + 0.5f*scaleMin) }));
                }
                else if (NB == 4)
                {
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.33F * B1, offset_y-0.5f*scaleMin),
                                          new System.Numerics.Vector2(offset_x +0.33F*B1, offset_y - H1 + 0.5f*scaleMin) }));
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x+ 0.67F * B1, offset_y-0.5f*scaleMin),
                                          new System.Numerics.Vector2(offset_x +0.67F*B1, offset_y - H1 + 0.5f*scaleMin) }));
                }
                else if (NB == 5)
                {
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.25F * B1, offset_y-0.5f*scaleMin),
                                          new System.Numerics.Vector2(offset_x +0.25F*B1, offset_y - H1 + 0.5f*scaleMin) }));
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.5F * B1, offset_y-0.5f*scaleMin),
                                          new System.Numerics.Vector2(offset_x +0.5F*B1, offset_y - H1 + 0.5f*scaleMin) }));
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.75F * B1, offset_y-0.5f*scaleMin),
                                          new System.Numerics.Vector2(offset_x +0.75F*B1, offset_y - H1 + 0.5f*scaleMin) }));

                }
                else if (NB == 6)
                {
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.2F * B1, offset_y-0.5f*scaleMin),
                                          new System.Numerics.Vector2(offset_x +0.2F*B1, offset_y - H1 + 0.5f*scaleMin) }));
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.4F * B1, offset_y-0.5f*scaleMin),
                                          new System.Numerics.Vector2(offset_x +0.4F*B1, offset_y - H1 + 0.5f*scaleMin) }));
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.6F * B1, offset_y-0.5f*scaleMin),
                                          new System.Numerics.Vector2(offset_x +0.6F*B1, offset_y - H1 + 0.5f*scaleMin) }));
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.8F * B1, offset_y-0.5f*scaleMin),
                                          new System.Numerics.Vector2(offset_x +0.8F*B1, offset_y - H1 + 0.5f*scaleMin) }));
                }
                else if (NB == 7)
                {
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.167F * B1, offset_y-0.5f*scaleMin),
                                          new System.Numerics.Vector2(offset_x +0.167F*B1, offset_y - H1 + 0.5f*scaleMin) }));
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.333F * B1, offset_y-0.5f*scaleMin),
                                          new System.Numerics.Vector2(offset_x +0.333F*B1, offset_y - H1 + 0.5f*scaleMin) }));
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.5F * B1, offset_y-0.5f*scaleMin),
                                          new System.Numerics.Vector2(offset_x +0.5F*B1, offset_y - H1 + 0.5f*scaleMin) }));
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.667F * B1, offset_y-0.5f*scaleMin),
                                          new System.Numerics.Vector2(offset_x +0.667F*B1, offset_y - H1 + 0.5f*scaleMin) }));
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.833F * B1, offset_y-0.5f*scaleMin),
                                          new System.Numerics.Vector2(offset_x +0.833F*B1, offset_y - H1 + 0.5f*scaleMin) }));
                }
                else if (NB == 8)
                {
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.143F * B1, offset_y-0.5f*scaleMin),
                                          new System.Numerics.Vector2(offset_x +0.143F*B1, offset_y - H1 + 0.5f*scaleMin) }));
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.286F * B1, offset_y-0.5f*scaleMin),
                                          new System.Numerics.Vector2(offset_x +0.286F*B1, offset_y - H1 + 0.5f*scaleMin) }));
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.429F * B1, offset_y-0.5f*scaleMin),
                                          new System.Numerics.Vector2(offset_x +0.429F*B1, offset_y - H1 + 0.5f*scaleMin) }));
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.572F * B1, offset_y-0.5f*scaleMin),
                                          new System.Numerics.Vector2(offset_x +0.572F*B1, offset_y - H1 + 0.5f*scaleMin) }));
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.714F * B1, offset_y-0.5f*scaleMin),
                                          new System.Numerics.Vector2(offset_x +0.714F*B1, offset_y - H1 + 0.5f*scaleMin) }));
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.857F * B1, offset_y-0.5f*scaleMin),
                                          new System.Numerics.Vector2(offset_x +0.857F*B1, offset_y - H1 + 0.5f*scaleMin) }));
                }
                else if (NB == 9)
                {
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.125F * B1, offset_y-0.5f*scaleMin),
                                          new System.Numerics.Vector2(offset_x +0.125F*B1, offset_y - H1 + 0.5f*scaleMin) }));
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.25F * B1, offset_y-0.5f*scaleMin),
                                          new System.Numerics.Vector2(offset_x +0.25F*B1, offset_y - H1 + 0.5f*scaleMin) }));
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.375F * B1, offset_y-0.5f*scaleMin),
                                          new System.Numerics.Vector2(offset_x +0.375F*B1, offset_y - H1 + 0.5f*scaleMin) }));
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.5F * B1, offset_y-0.5f*scaleMin),
                                          new System.Numerics.Vector2(offset_x +0.5F*B1, offset_y - H1 + 0.5f*scaleMin) }));
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.625F * B1, offset_y-0.5f*scaleMin),
                                          new System.Numerics.Vector2(offset_x +0.625F*B1, offset_y - H1 + 0.5f*scaleMin) }));
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.75F * B1, offset_y-0.5f*scaleMin),
                                          new System.Numerics.Vector2(offset_x +0.75F*B1, offset_y - H1 + 0.5f*scaleMin) }));
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.875F * B1, offset_y-0.5f*scaleMin),
                                          new System.Numerics.Vector2(offset_x +0.875F*B1, offset_y - H1 + 0.5f*scaleMin) }));
                }


                // NH does the same with horizontal lines at fractions of H1 measured up from the
                // bottom edge, e.g. NH 5 at 0.25, 0.5 and 0.75. Each line spans between the hoop's
                // left and right sides, and NH 2 or values outside 3–9 add none.
                if (NH == 3)
                {
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.5F * scaleMin, offset_y - 0.5f*H1),
                                          new System.Numerics.Vector2(offset_x+B1-0.5f*scaleMin, offset_y - 0.5f * H1) }));
                }
                else if (NH == 4)
                {
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.5F * scaleMin, offset_y - 0.333f*H1),
                                          new System.Numerics.Vector2(offset_x + B1 - 0.5f * scaleMin, offset_y - 0.333f * H1) }));
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.5F * scaleMin, offset_y - 0.667f*H1),
                                          new System.Numerics.Vector2(offset_x + B1 - 0.5f * scaleMin, offset_y - 0.667f * H1) }));
                }
                else if (NH == 5)
                {
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.5F * scaleMin, offset_y - 0.25f*H1),
                                          new System.Numerics.Vector2(offset_x + B1 - 0.5f * scaleMin, offset_y - 0.25f * H1) }));
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.5F * scaleMin, offset_y - 0.5f*H1),
                                          new System.Numerics.Vector2(offset_x + B1 - 0.5f * scaleMin, offset_y - 0.5f * H1) }));
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.5F * scaleMin, offset_y - 0.75f*H1),
                                          new System.Numerics.Vector2(offset_x + B1 - 0.5f * scaleMin, offset_y - 0.75f * H1) }));
                }
                else if (NH == 6)
                {
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.5F * scaleMin, offset_y - 0.2f*H1),
                                          new System.Numerics.Vector2(offset_x + B1 - 0.5f * scaleMin, offset_y - 0.2f * H1) }));
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.5F * scaleMin, offset_y - 0.4f*H1),
                                          new System.Numerics.Vector2(offset_x + B1 - 0.5f * scaleMin, offset_y - 0.4f * H1) }));
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.5F * scaleMin, offset_y - 0.6f*H1),
                                          new System.Numerics.Vector2(offset_x + B1 - 0.5f * scaleMin, offset_y - 0.6f * H1) }));
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.5F * scaleMin, offset_y - 0.8f*H1),
                                          new System.Numerics.Vector2(offset_x + B1 - 0.5f * scaleMin, offset_y - 0.8f * H1) }));
                }
                else if (NH == 7)
                {
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.5F * scaleMin, offset_y - 0.167f*H1),
                                          new System.Numerics.Vector2(offset_x + B1 - 0.5f * scaleMin, offset_y - 0.167f * H1) }));
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.5F * scaleMin, offset_y - 0.333f*H1),
                                          new System.Numerics.Vector2(offset_x + B1 - 0.5f * scaleMin, offset_y - 0.333f * H1) }));
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.5F * scaleMin, offset_y - 0.5f*H1),
                                          new System.Numerics.Vector2(offset_x + B1 - 0.5f * scaleMin, offset_y - 0.5f * H1) }));
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.5F * scaleMin, offset_y - 0.667f*H1),
                                          new System.Numerics.Vector2(offset_x + B1 - 0.5f * scaleMin, offset_y - 0.667f * H1) }));
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.5F * scaleMin, offset_y - 0.833f*H1),
                                          new System.Numerics.Vector2(offset_x + B1 - 0.5f * scaleMin, offset_y - 0.833f * H1) }));
                }
                else if (NH == 8)
                {
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.5F * scaleMin, offset_y - 0.143f*H1),
                                          new System.Numerics.Vector2(offset_x + B1 - 0.5f * scaleMin, offset_y - 0.143f * H1) }));
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.5F * scaleMin, offset_y - 0.286f*H1),
                                          new System.Numerics.Vector2(offset_x + B1 - 0.5f * scaleMin, offset_y - 0.286f * H1) }));
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.5F * scaleMin, offset_y - 0.429f*H1),
                                          new System.Numerics.Vector2(offset_x + B1 - 0.5f * scaleMin, offset_y - 0.429f * H1) }));
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.5F * scaleMin, offset_y - 0.572f*H1),
                                          new System.Numerics.Vector2(offset_x + B1 - 0.5f * scaleMin, offset_y - 0.572f * H1) }));
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.5F * scaleMin, offset_y - 0.714f*H1),
                                          new System.Numerics.Vector2(offset_x + B1 - 0.5f * scaleMin, offset_y - 0.714f * H1) }));
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.5F * scaleMin, offset_y - 0.857f*H1),
                                          new System.Numerics.Vector2(offset_x + B1 - 0.5f * scaleMin, offset_y - 0.857f * H1) }));
                }
                else if (NH == 9)
                {
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.5F * scaleMin, offset_y - 0.125f*H1),
                                          new System.Numerics.Vector2(offset_x + B1 - 0.5f * scaleMin, offset_y - 0.125f * H1) }));
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.5F * scaleMin, offset_y - 0.25f*H1),
                                          new System.Numerics.Vector2(offset_x + B1 - 0.5f * scaleMin, offset_y - 0.25f * H1) }));
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.5F * scaleMin, offset_y - 0.375f*H1),
                                          new System.Numerics.Vector2(offset_x + B1 - 0.5f * scaleMin, offset_y - 0.375f * H1) }));
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.5F * scaleMin, offset_y - 0.5f*H1),
                                          new System.Numerics.Vector2(offset_x + B1 - 0.5f * scaleMin, offset_y - 0.5f * H1) }));
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.5F * scaleMin, offset_y - 0.625f*H1),
                                          new System.Numerics.Vector2(offset_x + B1 - 0.5f * scaleMin, offset_y - 0.625f * H1) }));
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.5F * scaleMin, offset_y - 0.75f*H1),
                                          new System.Numerics.Vector2(offset_x + B1 - 0.5f * scaleMin, offset_y - 0.75f * H1) }));
                    image.Mutate(x => x.DrawLines(Color.Crimson, 5, new PointF[]{
                                          new System.Numerics.Vector2(offset_x + 0.5F * scaleMin, offset_y - 0.875f*H1),
                                          new System.Numerics.Vector2(offset_x + B1 - 0.5f * scaleMin, offset_y - 0.875f * H1) }));
                }


                // The width label is drawn at x = offset_x + B1/2 − 50, which is 450 because the
                // section is centred, and y = 900.
                image.Mutate(x => x.DrawText(Convert.ToString(IB), formfont, Color.Crimson, new PointF(offset_x + 0.5f * (B1) - 50, 900)));
                // The height label is drawn on a transparent 1000×150 layer and rotated by 270°,
                // which turns the layer into a 150×1000 strip of sideways text. After the
                // rotation, the x used for drawing becomes a vertical position in that strip.
                Image<Rgba32> IHtextLayer = new Image<Rgba32>(1000, 150);
                IHtextLayer.Mutate(x => x.Fill(SixLabors.ImageSharp.Color.White.WithAlpha(0.0f)).DrawText(Convert.ToString(IH), formfont, Color.Crimson, new PointF(offset_x + 0.5f * (B1) - 50, 0)).Rotate(270));
                // The rotated strip is composited at x 850 with full opacity, to the right of any
                // section up to the maximum drawn width.
                image.Mutate(x => x.DrawImage(IHtextLayer, new Point(850, 0), 1));
            }
            // Saved as bar1.jpg in the working directory, replacing any earlier sketch, and the
            // canvas is disposed straight after.
            image.Save("bar1.jpg");
            image.Dispose();
        }
    }
}

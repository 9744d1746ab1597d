/*
 * Computes the design tension in the most heavily loaded anchor of a rectangular anchor group
 * under axial tension and bending. The working is appended to temp9.tex as a LaTeX section and
 * also written to text8.tex as plain text. SCSEMBSL writes the report header through
 * Swritex.TEXHEADD, then calls TEXFIGEMBSL so the sketch comes before the input and calculation
 * text. It then picks one of two formulas by the sign of the least-tension check. The result line
 * is also left in StaticParameter.TXT.
 */
using System.Text;

namespace RalreLor;
/// <summary>
/// 锚栓拉力作用计算
/// </summary>
internal class ScsembSL
{
    /// <summary>
    /// NB is the number of rows (1 or 2 are handled), NH the number of columns (2 to 5), JS the
    /// column spacing in mm, XM the moment in kN·m and ZL the axial tension in kN. temp9.tex is
    /// opened for appending only after the figure is written, so the text follows the sketch;
    /// text8.tex is recreated on every call.
    /// </summary>
    public static void SCSEMBSL(string NMGJ, int NB, int NH, int JS, double XM, double ZL)
    {
        const string BC = "锚栓拉力作用值计算";
        Swritex.TEXHEADD(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 605, NMGJ, BC);

        TEXFIGEMBSL(NB, NH, JS);
        FileStream fs3 = new("temp9.tex", FileMode.Append, FileAccess.Write);
        // The LaTeX writer uses GB2312 for the Chinese text, while the plain-text writer opened
        // next uses the StreamWriter default encoding.
        StreamWriter sw3 = new(fs3, Encoding.GetEncoding("GB2312"));
        FileStream fs = new("text8.tex", FileMode.Create, FileAccess.Write);
        StreamWriter sw = new(fs);

        sw3.WriteLine(@"四、输入信息\\");
        sw3.WriteLine(@"1、锚栓群信息\\");
        sw3.WriteLine(@"\begin{tabbing}");
        sw3.WriteLine(@"\hspace{{4em}}\= 锚栓排数：\ {0,3}\\", NB);
        sw3.WriteLine(@"\>锚栓列数：{0,2}\\", NH);
        sw3.WriteLine(@"\>锚栓的列间距：\ {0,4}mm\\", JS);
        sw3.WriteLine(@"\end{tabbing}");
        sw.WriteLine(" 1、锚栓群信息:锚栓排数={0,2},锚栓列数={1,2},锚栓的列间距={2,4}mm", NB, NH, JS);
        sw3.WriteLine(@"2、荷载信息\\");
        sw3.WriteLine(@"\hspace{{2em}}1、轴向拉力设计值$N={0,9:F2}kN$\\", ZL);
        sw3.WriteLine(@"\hspace{{2em}}2、弯矩设计值$M={0,9:F2}kN\bullet m$\\", XM);
        sw.WriteLine(" 2、荷载信息:轴向拉力设计值N={0,9:F2}kN,弯矩设计值M={1,9:F2}kN·m", ZL, XM);
        sw3.WriteLine(@"五、计算\\");

        // n is the last array index, one less than the anchor count, so the count is printed as n
        // + 1 and every loop runs to i <= n.
        int n = NB * NH - 1;
        double y2 = 0;
        sw.WriteLine(" 锚栓总数n=锚栓排数×锚栓列数={0,2}×{1,2}={2,2}", NB, NH, n + 1);
        sw3.WriteLine(@"锚栓总数$n=$锚栓排数×锚栓列数=${0,2}\times{1,2}={2,2}$\\[9pt]", NB, NH, n + 1);

        // y holds each anchor's lever arm in mm from the group centroid, ordered from the most
        // positive y[0] down to the most negative y[n]. Only NB of 1 or 2 combined with NH from 2
        // to 5 assign values; any other combination leaves every entry at zero.
        double[] y = new double[20];
        if (NB == 1)
        {
            if (NH == 2)
            {
                y[0] = 0.5 * JS;
                y[1] = -0.5 * JS;
            }
            else if (NH == 3)
            {
                y[0] = JS;
                y[1] = 0;
                y[2] = -JS;
            }
            else if (NH == 4)
            {
                y[0] = 1.5 * JS;
                y[1] = 0.5 * JS;
                y[2] = -0.5 * JS;
                y[3] = -1.5 * JS;
            }
            else if (NH == 5)
            {
                y[0] = 2.0 * JS;
                y[1] = JS;
                y[2] = 0;
                y[3] = -JS;
                y[4] = -2.0 * JS;
            }
        }
        else if (NB == 2)
        {
            // With two rows each lever arm is stored twice, once per row, so Σy² doubles while
            // y[0] and y[n] stay the same as for one row.
            if (NH == 2)
            {
                y[0] = 0.5 * JS;
                y[1] = 0.5 * JS;
                y[2] = -0.5 * JS;
                y[3] = -0.5 * JS;
            }
            else if (NH == 3)
            {
                y[0] = JS;
                y[2] = 0;
                y[4] = -JS;
                y[1] = JS;
                y[3] = 0;
                y[5] = -JS;
            }
            else if (NH == 4)
            {
                y[0] = 1.5 * JS;
                y[2] = 0.5 * JS;
                y[4] = -0.5 * JS;
                y[6] = -1.5 * JS;
                y[1] = 1.5 * JS;
                y[3] = 0.5 * JS;
                y[5] = -0.5 * JS;
                y[7] = -1.5 * JS;
            }
            else if (NH == 5)
            {
                y[0] = 2.0 * JS;
                y[2] = JS;
                y[4] = 0;
                y[6] = -JS;
                y[8] = -2.0 * JS;
                y[1] = 2.0 * JS;
                y[3] = JS;
                y[5] = 0;
                y[7] = -JS;
                y[9] = -2.0 * JS;
            }
        }

        // Sum of squared lever arms over all anchors; for NB=1, NH=2, JS=100 this is 50² + 50² =
        // 5000 mm².
        for (int i = 0; i <= n; i++)
        {
            y2 += y[i] * y[i];
        }
        sw.WriteLine(" Σy_i^2={0,9:F0}mm^2", y2);
        sw3.WriteLine(@"$\Sigma y^2_i={0,9:F0}mm^2$\\[9pt]", y2);
        // Least anchor tension under the linear distribution; the factor 1000 turns kN·m into
        // kN·mm so that M·y/Σy² comes out in kN. Its sign selects which formula follows.
        double th = ZL / (n + 1) - 1000 * XM * y[0] / y2;
        sw.WriteLine(" N/n-My_1/Σy_i^2={0,9:F2}/{1,3}-1000×{2,9:F2}×{3,7:F1}/{4,9:F0}={5,9:F2}",
            ZL, n + 1, XM, y[0], y2, th);
        sw3.WriteLine(@"$N/n-My_1/\Sigma y^2_i=\frac{{{0,9:F2} }}{{{1,3}}}-\frac{{{2,9:F2}\times10^3\times{3,7:F1} }}{{{4,9:F0} }}={5,9:F2}$\\[9pt]",
            ZL, n + 1, XM, y[0], y2, th);
        // A negative value means the bottom anchors would be in compression, so the axis is moved
        // to the lowest anchor y[n] and the lever arms are measured again from there. Example:
        // NB=1, NH=2, JS=100, N=10 kN, M=1 kN·m gives 10/2 − 1000×1×50/5000 = −5.
        if (th < 0)
        {
            sw.WriteLine(" N/n-My_1/Σy_i^2<0");
            sw3.WriteLine(@"$N/n-My_1/\Sigma y^2_i<0$\\[9pt]");
            double y3 = 0;
            for (int i = 0; i <= n; i++)
            {
                // y[i] − y[n] is each anchor's distance above the lowest anchor, so the lowest one
                // adds zero; in the example the distances are 100 and 0, giving 10000 mm².
                y3 += (y[i] - y[n]) * (y[i] - y[n]);
            }
            sw.WriteLine(" Σy'_i^2={0,9:F0}mm^2", y3);
            sw3.WriteLine(@"$\Sigma (y'_i)^2={0,9:F0}mm^2$\\[9pt]", y3);
            sw.WriteLine(" 根据GB50367-2013式(F.1.2-2),锚板中受力最大锚栓的拉力设计值为：");
            sw3.WriteLine(@"根据GB50367-2013式(F.1.2-2),\ 锚板中受力最大锚栓的拉力设计值为：\\[9pt]");
            // Abs(y[n]) is the distance from the centroid to the new axis, so N adds N·|y[n]| to
            // the moment, and y[0] − y[n] is the top anchor's new lever arm. Example: (1000 +
            // 10×50)×100/10000 = 15 kN.
            double N1 = (1000 * XM + ZL * Math.Abs(y[n])) * (y[0] - y[n]) / y3;
            sw.WriteLine(" Nh=(M+Nl)y'_1/Σy'_i^2=(1000×{0,9:F2}+{1,9:F2}×{2,7:F1})×{3,7:F1}/{4,9:F1}={5,9:F2}kN",
                XM, ZL, Math.Abs(y[n]), y[0] - y[n], y3, N1);
            sw3.WriteLine(@"$N_h=(M+Nl)y'_1/\Sigma (y'_i)^2=({0,9:F2}\times10^3+{1,9:F2}\times{2,7:F1})\times{3,7:F1}/{4,9:F1}={5,9:F2}kN$\\[9pt]",
                XM, ZL, Math.Abs(y[n]), y[0] - y[n], y3, N1);
            // th now carries the final anchor force into the summary line and StaticParameter.TXT.
            th = N1;
        }
        else
        {
            sw.WriteLine(" N/n-My_1/Σy_i^2≥0");
            sw3.WriteLine(@"$N/n-My_1/\Sigma y^2_i\ge 0$\\[9pt]");
            sw.WriteLine(" 根据GB50367-2013式(F.1.2-1),锚板中受力最大锚栓的拉力设计值为：");
            sw3.WriteLine(@"根据GB50367-2013式(F.1.2-1),\ 锚板中受力最大锚栓的拉力设计值为：\\[9pt]");
            // All anchors stay in tension, so the top anchor y[0] takes the average share plus the
            // moment share; with N=100 kN and the same group this is 50 + 10 = 60 kN.
            double N1 = ZL / (n + 1) + 1000 * XM * y[0] / y2;
            sw.WriteLine(" Nh=N/n+(My_1/Σy_i^2)={0,9:F2}/{1,3}+1000×{2,9:F2}×{3,7:F1}/{4,9:F1}={5,9:F2}kN",
                ZL, n + 1, XM, y[0], y2, N1);
            sw3.WriteLine(@"$N_h=N/n+(My_1/\Sigma y^2_i)=\frac{{{0,9:F2} }}{{{1,3}}}+\frac{{{2,9:F2}\times10^3\times{3,7:F1} }}{{{4,9:F1} }}={5,9:F2}kN$\\[9pt]",
                ZL, n + 1, XM, y[0], y2, N1);
            th = N1;
        }
        sw.WriteLine(" 单锚栓最大拉力Nh={0,9:F2}kN", th);
        string TXT = $"单锚栓最大拉力Nh={th,9:F2}kN";
        // The static field is overwritten by each call, so it holds only the latest result.
        StaticParameter.TXT = TXT;
        // Ends the LaTeX document; LaTeX ignores anything appended after this line.
        sw3.WriteLine(@"\end{document}");
        sw3.Close();
        sw.Close();
    }
    /// <summary>
    /// Draws the sketch of the anchor group in a LaTeX picture appended to temp9.tex, scaling the
    /// real span to fit the 120-unit frame. AL equals JS×NH, since 1 + NH − 1 is NH.
    /// </summary>
    public static void TEXFIGEMBSL(int NB, int NH, int JS)
    {
        double AL= JS * (1 + NH - 1);
        double AL0;
        double S = 0.1;
        // The scale keeps the drawn span near 80 units, except between 500 and 800 mm, where a
        // fixed 0.1 gives 50 to 80 units. Example: JS=100, NH=3 gives AL=300, S=80/310≈0.258,
        // AL0≈77 and X3=25.
        if (AL < 500)
        {
            S = 80 / (AL + 10);
        }
        else if (AL >= 500 && AL < 800)
        {
            S = 0.1;
        }
        else if (AL >= 800)
        {
            S = 80 / (AL + 10);
        }
        AL0 = S * AL;
        int X3 = (int)(S * JS);
        int X0 = 65;
        int Y0 = 50;
        FileStream fs1 = new("temp9.tex", FileMode.Append, FileAccess.Write);
        StreamWriter sw = new(fs1, Encoding.GetEncoding("GB2312"));
        sw.WriteLine(@"\begin{picture}(120,120)(-10,-10)");
        sw.WriteLine(@"\thicklines");
        sw.WriteLine(@"\color{blue}");
        // Closing flushes the picture header before the Swritex.TEXRECTANGLE calls; the file is
        // then reopened in append mode so the later lines come after them.
        sw.Close();
        Swritex.TEXRECTANGLE(Y0 - (int)(0.5 * AL0), X0, Y0 + (int)(0.5 * AL0), X0 + 20);
        Swritex.TEXRECTANGLE(Y0 - (int)(0.5 * AL0), 10, Y0 + (int)(0.5 * AL0), 40);
		fs1 = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
        sw = new StreamWriter(fs1, Encoding.GetEncoding("GB2312"));
        sw.WriteLine(@"\color{black}");
        sw.WriteLine(@"\put(50,60){\vector(0,-1){18}}");
        sw.WriteLine(@"\put(50,60){\oval(20,20)[b]}");
        sw.WriteLine(@"\put(40,55){\vector(0,1){6}}");
        sw.WriteLine(@"\put(58,45){N}");
        sw.WriteLine(@"\put(28,50){M}");
        // Columns start at Y0 − (NH−1)·X3/2 and step by X3, so they are centred on x=50 (the
        // division is integer). With X3=25 and NH=3 they sit at 25, 50 and 75.
        sw.WriteLine(@"\multiput({0,4},62)({1,3},0){{{2,2}}}{{\line(0,1){{18}}}}", Y0 - (NH - 1) * X3 / 2, X3, NH);
        sw.WriteLine(@"\multiput({0,4},80)({1,3},0){{{2,2}}}{{\line(1,1){{ 9}}}}", Y0 - (NH - 1) * X3 / 2, X3, NH);
        sw.WriteLine(@"\multiput({0,4},80)({1,3},0){{{2,2}}}{{\line(-1,1){{9}}}}", Y0 - (NH - 1) * X3 / 2, X3, NH);
        sw.WriteLine(@"\thinlines");
        // Draws one row of anchor markers at height 25, or two rows at 18 and 32; each marker is a
        // 6-unit cross with a circle of diameter 4. Any other NB draws no markers.
        if (NB == 1)
        {
            sw.WriteLine(@"\multiput({0,4},25)({1,3},0){{{2,2}}}{{\line(1,0){{6}}}}", Y0 - (NH - 1) * X3 / 2 - 3, X3, NH);
            sw.WriteLine(@"\multiput({0,4},22)({1,3},0){{{2,2}}}{{\line(0,1){{6}}}}", Y0 - (NH - 1) * X3 / 2, X3, NH);
            sw.WriteLine(@"\multiput({0,4},25)({1,3},0){{{2,2}}}{{\circle{{4}}}}", Y0 - (NH - 1) * X3 / 2, X3, NH);
        }
        else if (NB == 2)
        {
            sw.WriteLine(@"\multiput({0,4},18)({1,3},0){{{2,2}}}{{\line(1,0){{6}}}}", Y0 - (NH - 1) * X3 / 2 - 3, X3, NH);
            sw.WriteLine(@"\multiput({0,4},15)({1,3},0){{{2,2}}}{{\line(0,1){{6}}}}", Y0 - (NH - 1) * X3 / 2, X3, NH);
            sw.WriteLine(@"\multiput({0,4},18)({1,3},0){{{2,2}}}{{\circle{{4}}}}", Y0 - (NH - 1) * X3 / 2, X3, NH);
            sw.WriteLine(@"\multiput({0,4},32)({1,3},0){{{2,2}}}{{\line(1,0){{6}}}}", Y0 - (NH - 1) * X3 / 2 - 3, X3, NH);
            sw.WriteLine(@"\multiput({0,4},29)({1,3},0){{{2,2}}}{{\line(0,1){{6}}}}", Y0 - (NH - 1) * X3 / 2, X3, NH);
            sw.WriteLine(@"\multiput({0,4},32)({1,3},0){{{2,2}}}{{\circle{{4}}}}", Y0 - (NH - 1) * X3 / 2, X3, NH);
        }
        sw.WriteLine(@"\thinlines");
        // Dimension line at height 2, spanning the outer columns plus 5 units on each side, with
        // end ticks. Its label is the unscaled distance (NH−1)×JS in mm, for example 200 for NH=3
        // and JS=100.
        sw.WriteLine(@"\put({0,4},{1,4}){{\line(1,0){{{2,3}}}}}", Y0 - (NH - 1) * X3 / 2 - 5, 2, (NH - 1) * X3 + 10);
        sw.WriteLine(@"\put({0,4},{1,4}){{\line(0,1){{{2,3}}}}}", Y0 - (NH - 1) * X3 / 2, -2, 10);
        sw.WriteLine(@"\put({0,4},{1,4}){{\line(0,1){{{2,3}}}}}", Y0 + (NH - 1) * X3 / 2, -2, 10);
        sw.WriteLine(@"\put(43,-8){{{0,5}}}", (NH - 1) * JS);
        sw.WriteLine(@"\end{picture}");
        sw.WriteLine(@"\ \\[9pt]");
        sw.Close();
    }
}

/*
 * Computes the combined design shear in one corner anchor of a rectangular anchor group under
 * shears Vx and Vy and torque T. The working is appended to temp9.tex as a LaTeX section and
 * summarised in text8.tex as plain text. SCSEMBSV writes the header through Swritex.TEXHEADD and
 * draws the plan with TEXFIGEMBSV. It then adds the direct-shear share per anchor, the torsional
 * share of the corner anchor and their vector sum. Loads below 0.01 are treated as absent in both
 * the sketch and the calculation, and the result line is also left in StaticParameter.TXT.
 */
using System.Text;

namespace RalreLor;
/// <summary>
/// 锚栓剪力作用计算
/// </summary>
internal class ScsembSV
{
    /// <summary>
    /// Draws the plan of the group, with JS1 the row spacing over NB rows and JS2 the column
    /// spacing over NH columns. The scale is taken from the larger of the two spans by the same
    /// rule as the tension sketch, so the longer side is drawn about 80 units long, or 50 to 80
    /// units between 500 and 800 mm.
    /// </summary>
    public static void TEXFIGEMBSV(int JS1, int JS2, int NB, int NH, double VX, double VY, double TT)
    {
        FileStream fs = new("temp9.tex", FileMode.Append, FileAccess.Write);
        StreamWriter sw = new(fs, Encoding.GetEncoding("GB2312"));
        double AL1 = JS1 * (1 + NB - 1);
        double AL2 = JS2 * (1 + NH - 1);
        double S = 0.1;
        double AL3 = AL1;
        if (AL2 > AL3)
        {
            AL3 = AL2;
        }
        if (AL3 < 500)
        {
            S = 80 / (AL3 + 10);
        }
        else if (AL3 >= 500 && AL3 < 800)
        {
            S = 0.1;
        }
        else if (AL3 >= 800)
        {
            S = 80 / (AL3 + 10);
        }
        double AL10 = S * AL1;
        double AL20 = S * AL2;
        double AL01 = S * JS1;
        double AL02 = S * JS2;
        int X0 = 50;//横坐标
        int Y0 = 50;//纵坐标
        sw.WriteLine(@"\begin{picture}(120,120)(-10,-10)");
        sw.WriteLine(@"\thicklines");
        sw.WriteLine(@"\color{blue}");
        // Closing flushes the picture header before Swritex.TEXRECTANGLE is called; the file is
        // reopened in append mode afterwards.
        sw.Close();
        // The plate outline is centred on (50,50), with scaled width AL20 and height AL10.
        Swritex.TEXRECTANGLE(X0 - (int)(0.5 * AL20), Y0 - (int)(0.5 * AL10), X0 + (int)(0.5 * AL20), Y0 + (int)(0.5 * AL10));
		fs = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
        sw = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));
        sw.WriteLine(@"\color{black}");
        // Each load symbol is drawn only when its value is at least 0.01, the same threshold the
        // calculation uses.
        if (TT >= 0.01)
        {
            sw.WriteLine(@"\put(50,50){\oval(20,20)[b]}");
            sw.WriteLine(@"\put(40,45){\vector(0,1){6}}");
            sw.WriteLine(@"\put(32,50){T}");
        }
        if (VY >= 0.01)
        {
            sw.WriteLine(@"\put(50,67){\vector(0,-1){15}}");
            sw.WriteLine(@"\put(55,65){Vy}");
        }
        if (VX >= 0.01)
        {
            sw.WriteLine(@"\put(64,50){\vector(-1,0){12}}");
            sw.WriteLine(@"\put(65,45){Vx}");
        }
        // The first anchor sits half a scaled spacing inside the outline. Example: JS2=100, NH=3
        // gives S≈0.258, AL20≈77.4 and AL02≈25.8, so X0 = 50 − 38 + 12 = 24 and the columns fall
        // at 24, 49 and 74.
        X0 = 50 - (int)(AL20 / 2) + (int)(0.5 * AL02);
        Y0 = 50 - (int)(AL10 / 2) + (int)(0.5 * AL01);
        int X3 = (int)AL02;
        int Y3 = (int)AL01;
        sw.WriteLine(@"\thinlines");
        // Each anchor is drawn as a cross of two 6-unit lines centred on the point plus a circle
        // of diameter 4; rows step upward by Y3.
        for (int i = 1; i <= NB; i++)
        {
            for (int j = 1; j <= NH; j++)
            {
                sw.WriteLine(@"\put({0,4},{1,4}){{\line(1,0){{6}}}}", X0 + (j - 1) * X3 - 3, Y0 + (i - 1) * Y3);
                sw.WriteLine(@"\put({0,4},{1,4}){{\line(0,1){{6}}}}", X0 + (j - 1) * X3, Y0 + (i - 1) * Y3 - 3);
                sw.WriteLine(@"\put({0,4},{1,4}){{\circle{{4}}}}", X0 + (j - 1) * X3, Y0 + (i - 1) * Y3);
            }
        }
        // Adds a horizontal dimension below the grid labelled (NH−1)×JS2 and a vertical one to the
        // right labelled (NB−1)×JS1. The labels are unscaled millimetres, while the lines use
        // scaled units.
        sw.WriteLine(@"\put({0,4},{1,4}){{\line(1,0){{{2,3}}}}}", X0 - 5, 2, (NH - 1) * X3 + 10);
        sw.WriteLine(@"\put({0,4},{1,4}){{\line(0,1){{{2,3}}}}}", X0, -2, 10);
        sw.WriteLine(@"\put({0,4},{1,4}){{\line(0,1){{{2,3}}}}}", X0 + (NH - 1) * X3, -2, 10);
        sw.WriteLine(@"\put(41,-8){{{0,5}}}", (NH - 1) * JS2);
        sw.WriteLine(@"\put({0,4},{1,4}){{\line(0,1){{{2,3}}}}}", X0 + (NH - 1) * X3 + 26, Y0 - 5, (NB - 1) * Y3 + 10);
        sw.WriteLine(@"\put({0,4},{1,4}){{\line(1,0){{{2,3}}}}}", X0 + (NH - 1) * X3 + 21, Y0, 10);
        sw.WriteLine(@"\put({0,4},{1,4}){{\line(1,0){{{2,3}}}}}", X0 + (NH - 1) * X3 + 21, Y0 + (NB - 1) * Y3, 10);
        sw.WriteLine(@"\put(95,50){{{0,5}}}", (NB - 1) * JS1);
        sw.WriteLine(@"\end{picture}");
        sw.WriteLine(@"\ \\[9pt]");
        sw.Close();
    }

    /// <summary>
    /// KZY of 0 means the lower edge distance is at least 10 h_ef and all anchors share Vy; any
    /// other value lets only one row carry it. The signature lists VY before VX, but the call below
    /// passes them in the VX, VY order that TEXFIGEMBSV expects.
    /// </summary>
    public static void SCSEMBSV(string NMGJ, int KZY, int NB, int NH, int JS1, int JS2, double VY, double VX, double TT)
    {
        const string BC = "锚栓剪力作用值计算";
        Swritex.TEXHEADD(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 606, NMGJ, BC);
        TEXFIGEMBSV(JS1, JS2, NB, NH, VX, VY, TT);
        FileStream fs3 = new("temp9.tex", FileMode.Append, FileAccess.Write);
        StreamWriter sw3 = new(fs3, Encoding.GetEncoding("GB2312"));
        double th = 0;
        sw3.WriteLine(@"四、输入信息\\");
        sw3.WriteLine(@"1、锚栓群信息\\");
        sw3.WriteLine(@"\hspace{{2em}}锚栓排数：\ {0,3},\ 锚栓列数：{1,2}\\", NB, NH);
        sw3.WriteLine(@"\hspace{{2em}}锚栓的排间距：\ {0,4}mm,\ 锚栓的列间距：\ {1,4}mm\\", JS1, JS2);
        if (KZY == 0)
        {
            // With no format arguments the braces are written as they stand, unlike the formatted
            // lines, which double them.
            sw3.WriteLine(@"\hspace{2em}构件下边缘边距$c≥10h_{ef}$\\");
        }
        else
        {
            sw3.WriteLine(@"\hspace{2em}构件下边缘边距$c<10h_{ef}$\\");
        }
        FileStream fs2 = new("text8.tex", FileMode.Create, FileAccess.Write);
        StreamWriter sw2 = new(fs2);
        sw2.WriteLine(" 1、锚栓群信息:锚栓排数={0,2},锚栓列数={1,2},锚栓的排间距={2,4},锚栓的列间距={3,4}mm",
			NB, NH, JS1, JS2);
        sw3.WriteLine(@"2、荷载信息\\");
        sw3.WriteLine(@"\hspace{{2em}}1、剪力设计值$V_x={0,9:F2}kN$\\", VX);
        sw3.WriteLine(@"\hspace{{2em}}2、剪力设计值$V_y={0,9:F2}kN$\\", VY);
        sw3.WriteLine(@"\hspace{{2em}}3、扭矩设计值$T={0,9:F2}kN\bullet m$\\", TT);
        sw2.WriteLine(" 2、荷载信息:剪力设计值Vx={0,9:F2}kN, Vy={1,9:F2}kN,扭矩设计值T={2,9:F2}kN·m", VX, VY, TT);
        sw3.WriteLine(@"五、计算\\");

        int n = NB * NH;
        sw2.WriteLine(" 锚栓总数n=锚栓排数×锚栓列数={0,2}×{1,2}={2,2}", NB, NH, n);
        sw3.WriteLine(@"锚栓总数$n=$锚栓排数×锚栓列数=${0,2}\times{1,2}={2,2}$\\[9pt]", NB, NH, n);
        double y1 = (NB - 1) * JS1;
        double x1 = (NH - 1) * JS2;
        // The 5×5 arrays limit the group to five rows and five columns. y[i,j] is column j's
        // offset from the group centre along JS2 and x[i,j] is row i's offset along JS1, each
        // running from minus half the span to plus half.
        double[,] x = new double[5, 5];
        double[,] y = new double[5, 5];
        for (int i = 0; i < NB; i++)
        {
            for (int j = 0; j < NH; j++)
            {
                y[i, j] = -0.5 * x1 + (j + 1 - 1) * JS2;
                x[i, j] = -0.5 * y1 + (i + 1 - 1) * JS1;
            }
        }
        double SVX;
        // SVX is stored as a negative value, matching the sign noted in the printed formula. A VX
        // below 0.01, including any negative value, counts as zero.
        if (VX >= 0.01)
        {
            SVX = -VX / n;
            sw2.WriteLine(" 每个锚栓承受的剪力V^V_{{si,x}}=Vx/n={0,9:F2}/{1,2}={2,9:F2}kN(取负号)",
                VX, n, SVX);
            sw3.WriteLine(@"每个锚栓承受的剪力$V^V_{{si,x}}=V_x/n={0,9:F2}/{1,2}={2,9:F2}kN$(取负号)\\[9pt]",
                VX, n, SVX);
        }
        else
        {
            SVX = 0;
        }
        double SVY;
        if (VY >= 0.01)
        {
            if (KZY == 0)
            {
                SVY = VY / n;
                sw2.WriteLine(" 每个锚栓承受的剪力V^V_{{si,y}}=Vy/n={0,9:F2}/{1,2}={2,9:F2}kN",
                    VY, n, SVY);
                sw3.WriteLine(@"每个锚栓承受的剪力$V^V_{{si,y}}=V_y/n={0,9:F2}/{1,2}={2,9:F2}kN$\\[9pt]",
                    VY, n, SVY);
            }
            else
            {
                // Dividing by the column count NH gives the share of one row, the row the printed
                // text calls the top row.
                SVY = VY / NH;
                sw2.WriteLine(" 构件下边缘边距c<10h_{ef}, 仅上排锚栓承受剪力");
                sw2.WriteLine(" V^V_{{si,y}}=Vy/(列数)={0,9:F2}/{1,2}={2,9:F2}kN",
                    VY, NH, SVY);
                sw3.WriteLine(@"构件下边缘边距$c<10h_{{ef}}$,\ 仅上排锚栓承受剪力$V^V_{{si,y}}=Vy/$(列数)$={0,9:F2}/{1,2}={2,9:F2}kN$\\[9pt]",
                    VY, NH, SVY);
            }
        }
        else
        {
            SVY = 0;
        }
        double y2 = 0;
        double x2 = 0;
        double SVTX = 0;
        double SVTY = 0;
        if (TT >= 0.01)
        {
            // The two sums of squared offsets together form the polar term. For example, NB=NH=2
            // with 100 mm spacings gives offsets of ±50, so each sum is 4×2500 = 10000 mm².
            for (int i = 0; i < NB; i++)
            {
                for (int j = 0; j < NH; j++)
                {
                    y2 += y[i, j] * y[i, j];
                    x2 += x[i, j] * x[i, j];
                }
            }
            sw3.WriteLine(@"外边缘右下角部一个锚栓承受由扭矩引起的剪力\\[5pt]");
            sw2.WriteLine(" Σx_i^2={0,9:F0}mm^2, Σy_i^2={1,9:F0}mm^2", y2, x2);
            sw3.WriteLine(@"$\Sigma x^2_i={0,9:F0}mm^2,\ \Sigma y^2_i={1,9:F0}mm^2$\\[9pt]", y2, x2);
            // The chosen anchor is in row 0, last column: its x offset −(NB−1)·JS1/2 drives the
            // x-component and its y offset +(NH−1)·JS2/2 the y-component, with 1000 turning kN·m
            // into kN·mm. In the example with T=5 kN·m these come to −12.5 and +12.5 kN.
            SVTX = 1000 * TT * x[0, NH - 1] / (y2 + x2);
            sw2.WriteLine(" V^T_{{si,x}}=Ty_i/(Σx_i^2+Σy_i^2)={0,9:F2}×({1,7:F1})/({2,9:F0}+{3,9:F0})={4,9:F2}kN",
                TT, x[0, NH - 1], y2, x2, SVTX);
            sw3.WriteLine(@"$V^T_{{si,x}}=\frac{{Ty_i}}{{\Sigma x^2_i+\Sigma y^2_i}}=\frac{{{0,9:F2}\times({1,7:F1})}}{{{2,9:F0}+{3,9:F0} }}={4,9:F2}kN$\\[9pt]",
                TT, x[0, NH - 1], y2, x2, SVTX);
            SVTY = 1000 * TT * y[0, NH - 1] / (y2 + x2);
            sw2.WriteLine(" V^T_{{si,y}}=Tx_i/(Σx_i^2+Σy_i^2)={0,9:F2}×({1,7:F1})/({2,9:F0}+{3,9:F0})={4,9:F2}kN",
                TT, y[0, NH - 1], y2, x2, SVTY);
            sw3.WriteLine(@"$V^T_{{si,y}}=\frac{{Tx_i}}{{\Sigma x^2_i+\Sigma y^2_i}}=\frac{{{0,9:F2}\times({1,7:F1})}}{{{2,9:F0}+{3,9:F0} }}={4,9:F2}kN$\\[9pt]",
                TT, y[0, NH - 1], y2, x2, SVTY);
        }
        // Without torque V^T is 0 and the corner anchor still carries V^V.
        sw2.WriteLine(" 根据GB50367-2013式(F.2.4),外边缘右下角部一个锚栓承受的组合剪力设计值");
        sw3.WriteLine(@"根据GB50367-2013式(F.2.4),外边缘右下角部一个锚栓承受的组合剪力设计值\\[5pt]");
        // Vector sum of the direct and torsional shares for that anchor. Continuing the example
        // with Vx=10, Vy=20 and KZY=0: SVX=−2.5 and SVY=5, so the result is √(15² + 17.5²) ≈ 23.05
        // kN.
        th = Math.Sqrt(Math.Pow(SVX + SVTX, 2) + Math.Pow(SVY + SVTY, 2));
        sw3.WriteLine(@"$V^g_{i,R}=\sqrt{[V^V_{ix}+V^T_{ix}]^2+[V^V_{iy}+V^T_{iy}]^2}$\\[9pt]");
        sw3.WriteLine(@"$=\sqrt{{[({0,9:F2})+({1,9:F2})]^2+[({2,9:F2})+({3,9:F2})]^2}}={4,9:F2}kN$\\[9pt]", SVX, SVTX, SVY, SVTY, th);
        sw2.WriteLine(" 右下角单锚栓组合剪力={0,9:F2}kN", th);
        string TXT = $"右下角锚栓组合剪力={th,9:F2}kN";
        // Replaces whatever summary the previous calculation left in the shared field.
        StaticParameter.TXT = TXT;
        sw3.WriteLine(@"\end{document}");
        sw3.Close();
        sw2.Close();
    }
}

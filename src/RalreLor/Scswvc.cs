/*
 * Checks the shear capacity of a reinforced concrete shear wall and, when the existing wall falls
 * short, of the wall after a layer of new concrete and bars is added to its thickness. Strengths
 * and bar areas are fetched from the helper classes, then a LaTeX report is appended to temp9.tex
 * and a short plain-text trace is written to text8.tex step by step. The existing wall is checked
 * first as the smaller of a section limit [V] and a formula value Vu. Only if that is below VINP
 * does the method go on to the strengthened wall. That stage splits the axial force between the
 * two layers and adds their separate contributions. A one-line verdict is left in
 * StaticParameter.TXT, and both files are closed at the end.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Net.Mail;

using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Drawing.Processing;
using SixLabors.ImageSharp.Drawing;
using SixLabors.ImageSharp.Processing;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.Fonts;
using RalreLor;
using SixLabors.ImageSharp.Metadata;

namespace RalreLor
{
    /// <summary>
    /// Holds a single static routine with no state of its own; its only outputs are the two files
    /// and StaticParameter.TXT.
    /// </summary>
    class Scswvc
    {
        /// <summary>
        /// Lengths are in mm, XM in kN·m and ZL, VINP in kN, as the report labels show. Strengths
        /// go into N/mm², so the capacities are worked out in N and divided by 1000 before being
        /// compared with VINP. KDZ == 0 selects the non-seismic formulas and any other value
        /// selects the seismic ones. A negative KDZ writes no design-type line, does not divide the
        /// shear by SCV, yet still uses the seismic formulas.
        /// </summary>
        public static void RCMWVC(String NMGJ, int IA, int IB, int IH, int IBF, int IHF, int IBB,int IT, int IHB, int IC0, int ICS, int ISS, int JSS, int IDG, int IDG1, int JS,int JS1,int KDZ,int LABC, int MZS, int MZ1, double SCV, double ZL, double VINP, double XM)
        {
            // Several locals are reused for different quantities as the method goes on. XW holds
            // the unclamped shear-span ratio until the strengthened stage turns it into the new
            // layer's capacity. e and a are first the existing areas and later the strengthened
            // areas. GJL2 is first the existing Vu and later the strengthened total. Check the
            // current meaning before reading one of these.
            double FC_0, FT_0, FC_1, FT_1, S01, S1, XS, SY, XW,GJL,GJL2,GJL3,VU,VU2,JSZJ,LC,a,b,c,d,e,AS1,XGXS,VIN,N0,N1;

            // GRADE is loaded with IC0 for the existing concrete and then with ICS for the new
            // concrete, so these lookups must stay in this order.
            double GRADE = IC0;
            FC_0 = Rallaren0.GETFCD(GRADE);
            FT_0 = Rcmjpj1.GETFT(GRADE);
            XS = 1;
            // The coefficient printed as β stays 1 up to grade 50 and falls by 0.00667 per grade
            // above it. For example, grade 60 gives 1 − 0.0667 = 0.9333 and grade 80 gives 0.7999.
            if (GRADE > 50) XS = 1 - 0.00667 * (GRADE - 50);
            GRADE = ICS;
            FC_1 = Rallaren0.GETFCD(GRADE);
            FT_1 = Rcmjpj1.GETFT(GRADE);
            SY = 1;
            if (GRADE > 50) SY = 1 - 0.00667 * (GRADE - 50);
            // S01 and c belong to the existing bars: c is MZS bars times the area that FASGJ
            // returns for IDG. S1 and AS1 are the same pair for the new layer, built from JSS, MZ1
            // and IDG1.
            S01 = Rallaren1.GETFY(ISS);
            c = MZS * Rcmjpj1.FASGJ(IDG);
            S1 = Rallaren1.GETFY(JSS);
            AS1 = MZ1 * Rcmjpj1.FASGJ(IDG1);

            String TXT;
            string MDAT;
            MDAT = "增厚加固剪力墙斜截面承载力计算";
            // Swritex.TEXHEAD2 and SCSFIG.TEXFIGI are called with today's date, the title and the
            // section sizes before this method opens its own report stream.
            Swritex.TEXHEAD2(System.DateTime.Now.Year , System.DateTime.Now.Month , System.DateTime.Now.Day , 118, NMGJ, MDAT);
            SCSFIG.TEXFIGI(4, IB, IT, IH,MZ1, IBB, IHB, IBF, IHF);
            // The file is opened in Append mode, so existing contents of temp9.tex are kept and
            // the sections below follow them. The report is written in GB2312 and later ends with
            // \end{document}.
            System.IO.FileStream Fs1 = new System.IO.FileStream("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            StreamWriter wr = new StreamWriter(Fs1, Encoding.GetEncoding("GB2312"));
            wr.WriteLine("四、输入信息" + @"\\");
            wr.WriteLine(@"1、原构件信息" + @"\\");
            wr.WriteLine(@"\begin{tabbing}");
            wr.WriteLine(@"\hspace{{4em}}\= 截面宽度：\ $b={0,4}mm$,\ 截面高度：\ $h={1,4}mm$\\", IB, IH);
            wr.WriteLine(@"\>截面受压翼缘宽度：\ $b'_f={0,4}mm$,\ 受压翼缘高度：\ $h'_f={1,4}mm$\\", IBB, IHB);
            wr.WriteLine(@"\>截面受拉翼缘宽度：\ $b_f={0,4}mm$,\ 受拉翼缘高度：\ $h_f={1,4}mm$\\", IBF, IHF);
            wr.WriteLine(@"\>受拉、受压钢筋合力点至砼近边距离：\ $a=a'={0,3}mm$\\", IA);
            wr.WriteLine(@"\>混凝土强度等级：\ C{0,2}\\", IC0);
            // Only the printed prefix depends on the grade: 300 or below is printed as HPB and
            // anything higher as HRB.
            if (ISS <= 300) wr.WriteLine(@"\>钢筋强度等级：  \ HPB{0,3}\\", ISS);
            else wr.WriteLine(@"\>钢筋强度等级：  \ HRB{0,3}\\", ISS);
            // A diameter code of 7 is printed as 6.5 mm and has a format string with one
            // placeholder fewer. Any other code is printed as its own value.
            if (IDG == 7) wr.WriteLine(@"\>水平钢筋直径：\ $d=6.5mm$,\ 一层内根数：\ $n={0,3}$,\ 竖向间距：$s={1,4}mm$\\", MZS, JS);
            else wr.WriteLine(@"\>水平钢筋直径：\ $d={0,2}mm$,\ 一层内根数：\ $n={1,3}$,\ 竖向间距：$s={2,4}mm$\\", IDG, MZS, JS);
            wr.WriteLine(@"\end{tabbing}");
            wr.WriteLine(@"2、加固信息" + @"\\");
            wr.WriteLine(@"\begin{tabbing}");
            wr.WriteLine(@"\hspace{{4em}}\= 剪力墙加固增加的厚度： \ $b_1={0,4}mm$\\", IT);
            wr.WriteLine(@"\>新增混凝土强度等级：\ C{0,2}\\", ICS);
            if (JSS <= 300) wr.WriteLine(@"\>新增钢筋强度等级：  \ HPB{0,3}\\", JSS);
            else wr.WriteLine(@"\>新增钢筋强度等级：  \ HRB{0,3}\\", JSS);
            if (IDG1 == 7) wr.WriteLine(@"\>新增水平钢筋直径：\ $d=6.5mm$,\ 一层内根数：\ $n={0,3}$,\ 竖向间距：$s={1,4}mm$\\", MZ1, JS1);
            else wr.WriteLine(@"\>新增水平钢筋直径：\ $d={0,2}mm$,\ 一层内根数：\ $n={1,3}$,\ 竖向间距：$s={2,4}mm$\\", IDG1, MZ1, JS1);
            // text8.tex is opened with FileMode.Create, so each call truncates it; unlike the
            // report, it holds only this run's trace. It uses StreamWriter's default UTF-8
            // encoding.
            System.IO.FileStream Fs = new System.IO.FileStream("text8.tex", System.IO.FileMode.Create, System.IO.FileAccess.Write);
            StreamWriter wx = new StreamWriter(Fs);
            wx.WriteLine(" Fy0={0,4:F0}; Fy1={1,4:F0}MPa, M={2,9:F2}kN·m", S01, S1,XM);
            wr.WriteLine(@"\end{tabbing}");
            wr.WriteLine(@"3、荷载和地震设防信息" + @"\\");
            wr.WriteLine(@"\begin{tabbing}");
            // SCV is raised to at least 1, so the later division VIN = VINP / SCV never makes the
            // shear larger and never divides by zero.
            if (SCV < 1) SCV = 1;
            // For the seismic cases XGXS is 0.85, or 0.85 × 0.85 = 0.7225 when LABC is 1. The
            // strengthened seismic branch divides by XGXS in places. The existing-wall seismic
            // branch divides by a fixed 0.85.
            XGXS = 0.85;
            if (LABC == 1) XGXS = 0.85 * 0.85;
            if (KDZ == 0)
            {
                wr.WriteLine(@"\hspace{4em}\= 非抗震设计\\");
                wx.WriteLine(" 非抗震设计");
            }
            else if (KDZ > 0)
            {
                wr.WriteLine(@"\hspace{{4em}}\= 抗震设计：{0},\ $\gamma_{{Ra}}={1,7:F4}$\\", Function2.LABCtext(LABC), XGXS);
                wx.WriteLine(" 抗震设计：{0}, γRa={1,7:F4}", Function2.LABCtext(LABC), XGXS);
            }
            wr.WriteLine(@"\>弯矩设计值：$ M={0,9:F2}kN\bullet m$\\", XM);
            wr.WriteLine(@"\>轴力设计值：$ N={0,9:F2}kN$\\", ZL);
            wr.WriteLine(@"\>剪力设计值：$ V={0,9:F2}kN$\\", VINP);
            if (KDZ == 0) wr.WriteLine(@"\>不考虑强剪系数\\");
            else if (KDZ > 0) wr.WriteLine(@"\>强剪系数={0,3:F1}\\", SCV);
            wr.WriteLine(@"\end{tabbing}");
            wr.WriteLine("五、计算系数" + @"\\");
            wr.WriteLine(@"\hspace{{2em}}1、原钢筋抗拉强度$f_{{y0}}={0,4:F0}N/mm^2$\\", S01);
            wr.WriteLine(@"\hspace{{3.5em}}新增钢筋抗拉强度$f_y={0,4:F0}N/mm^2$\\", S1);
            wr.WriteLine(@"\hspace{{2em}}2、原混凝土抗压强度$f_{{c0}}={0,4:F1}N/mm^2$\\", FC_0);
            wr.WriteLine(@"\hspace{{3.5em}}原混凝土抗拉强度$f_{{t0}}={0,5:F2}N/mm^2$\\", FT_0);
            wr.WriteLine(@"\hspace{{3.5em}}新增混凝土抗压强度$f_{{c1}}={0,4:F1}N/mm^2$\\", FC_1);
            wr.WriteLine(@"\hspace{{3.5em}}新增混凝土抗拉强度$f_{{t}}={0,5:F2}N/mm^2$\\", FT_1);
            wr.WriteLine("六、计算" + @"\\");
            // VIN is the shear used to work out λ. The final pass/fail tests still compare against
            // the raw VINP.
            VIN = VINP;
            if (KDZ > 0)
            {
                VIN = VINP / SCV;
                wr.WriteLine(@"剪力计算值：$V_j=V/{0,3:F1}={1,12:F2}kN$\\[9pt]", SCV, VIN);
            }
            wr.WriteLine(@"原剪力墙受剪承载力\\[9pt]");
            // b here is the effective depth h_w0 = IH − IA, not a width. e is the web area Aw, and
            // a adds both flange overhangs to give A. The products are formed in int before being
            // stored as double. When IBF and IBB equal IB, a equals e and the ratio Aw/A is 1.
            b = IH - IA;
            e = IB * IH;
            a = e + (IBF - IB) * IHF + (IBB - IB) * IHB;
            wr.WriteLine(@"$A_w=bh={0,4}\times{1,5}={2,12:F0}mm^2$\\[9pt]", IB, IH, e);
            wr.WriteLine(@"$A=A_w+(b_f-b)h_f+(b'_f-b)h'_f$\\[9pt]");
            wr.WriteLine(@"$={0,12:F0}+({1,4}-{2,4})\times{3,5}+({4,4}-{5,4})\times{6,5}={7,12:F0}mm^2$\\[9pt]", e, IBF, IB, IHF, IBB, IB, IHB, a);
            // λ = M / (V·h0), with h0 turned into metres so that kN·m over kN·m gives a pure
            // number. For example, XM = 300, VIN = 100 and b = 1800 mm give 300 / (1.8 × 100) =
            // 1.667. XW keeps this unclamped value for the later > 2.5 tests.
            XW = XM / (0.001 * b * VIN);
            VU = XW;
            wr.WriteLine(@"$A_{{sh}}=nA_{{s10}}={0,2}\times{1,6:F1}={2,7:F1}mm^2,\ \lambda=\frac{{M}}{{V_jh_0}}=\frac{{{3,8:F2} }}{{{4,7:F2}\times{5,7:F3} }}={6,9:F2}$\\[9pt]", MZS, Rcmjpj1.FASGJ(IDG), c, XM, VIN, 0.001 * b, VU);
            // VU is clamped to the range [1.5, 2.2], so each (VU − 0.5) divisor below is at least
            // 1. In the example above, 1.667 is kept, while XM = 500 would give 2.78, which is
            // clamped to 2.2.
            if (VU < 1.5) VU = 1.5;
            if (VU > 2.2) VU = 2.2;
            wx.WriteLine(" Ash=nAs1={0,2}×{1,5:F1}={2,6:F1}mm^2; λ=M/(V×h0)={3,4:F2};取λ={4,3:F1}", MZS, Rcmjpj1.FASGJ(IDG), c, XW, VU);
            // d is the horizontal bar ratio Ash / (b·s) and is printed as a percentage. For
            // example, c = 157 mm², IB = 200 and JS = 200 give 157 / 40000 = 0.003925, printed as
            // 0.3925%.
            d = c / (IB * JS);
            wr.WriteLine(@"截面限制条件, 依据《高规》JGJ3(7.2.7-1或2)\\[9pt]");
            if (KDZ == 0)
            {
                // The non-seismic section limit is 0.25·β·fc0·IB·h0, in N.
                GJL3 = 0.25 * XS * FC_0 * IB * b;
                wx.WriteLine(" [V]=0.25βc0×Fc0×bw×hw0=0.25×{0,4:F2}×{1,4:F1}×{2,4}×{3,4}={4,9:F1}kN", XS,FC_0, IB, IH - IA, GJL3 / 1000);
                wr.WriteLine(@"$[V]=0.25\beta_{c0}f_{c0}b_wh_{w0}=");
                wr.WriteLine(@"0.25\times{0,4:F2}\times{1,4:F1}\times{2,4}\times{3,5}={4,9:F1}kN$\\[9pt]", XS, FC_0, IB, IH - IA, GJL3 / 1000);
                if (ZL >= 0)
                {
                    wx.WriteLine(" Vu=(0.5f_t0×bw×hw0+0.13N×Aw/A)/(λ-0.5)+Fy0h×Ash0×h_w0/s");
                    wr.WriteLine(@"$V_u=\frac{1}{\lambda-0.5}(0.5f_tb_wh_{w0}+0.13N\frac{A_w}{A})+f_{yh}\frac{A_{sh}}{s}h_{w0}$\\[9pt]");
                    // This is the compressive-axial-force case. The concrete term (0.5·ft·b·h0 +
                    // 0.13·N·Aw/A) is divided by (λ − 0.5), and the bar term fy·Ash·h0/s is added
                    // to it. ZL is multiplied by 1000 to turn kN into N.
                    GJL2 = (0.5 * FT_0 * IB * b + 0.13 * 1000 * ZL * e / a) / (VU - 0.5) + S01 * c * b / JS;
                    wr.WriteLine(@"$=\frac{{1}}{{{0,4:F2}-0.5}}(0.5\times{1,4:F2}\times{2,4}\times{3,5}+0.13\times{4,9:F0}\times\frac{{{5,12:F0} }}{{{6,12:F0} }})$\\[9pt]", VU, FT_0, IB, IH - IA, 1000 * ZL, e, a);
                    wr.WriteLine(@"$+{0,4:F0}\times\frac{{{1,7:F1} }}{{{2,3}}}\times{3,5}={4,9:F2}kN$\\[9pt]", S01, c, JS, IH - IA, GJL2 / 1000);
                }
                else
                {
                    wx.WriteLine(" Vu=(0.5Ft×bw×hw0-0.13N×Aw/A)/(λ-0.5)+f_yh×A_sh×h_w0/s");
                    wr.WriteLine(@"$V_u=\frac{1}{\lambda-0.5}(0.5f_tb_wh_{w0}-0.13N\frac{A_w}{A})+f_{yh}\frac{A_{sh}}{s}h_{w0}$\\[9pt]");
                    // When the axial force is tensile, its magnitude is subtracted inside the
                    // concrete term. VU2 keeps that term alone and JSZJ keeps the bar term, so
                    // that the sign of VU2 can decide the result below.
                    VU2 = (0.5 * FT_0 * IB * b - 0.13 * 1000 * Math.Abs(ZL) * e / a) / (VU - 0.5);
                    JSZJ = S01 * c * b / JS;
                    GJL2 = (0.5 * FT_0 * IB * b - 0.13 * 1000 * Math.Abs(ZL) * e / a) / (VU - 0.5) + S01 * c * b / JS;
                    wr.WriteLine(@"$=\frac{{1}}{{{0,4:F2}-0.5}}(0.5\times{1,4:F2}\times{2,4}\times{3,5}-0.13\times{4,9:F0}\times\frac{{{5,12:F0} }}{{{6,12:F0} }})$\\[9pt]", VU, FT_0, IB, IH - IA, Math.Abs(1000 * ZL), e, a);
                    wr.WriteLine(@"$+{0,4:F0}\times\frac{{{1,7:F1} }}{{{2,3}}}\times{3,5}$\\[9pt]", S01, c, JS, IH - IA);
                    if (VU2 >= 0)
                    {
                        wr.WriteLine(@"$={0,12:F0}+{1,12:F0}={2,9:F2}kN$\\[9pt]", VU2, JSZJ, GJL2 / 1000);
                    }
                    else
                    {
                        // If tension makes the concrete term negative, Vu is taken as the bar term
                        // alone instead of the reduced sum.
                        GJL2 = S01 * c * b / JS;
                        wr.WriteLine(@"$={0,12:F0}+{1,12:F0}$\ 取\ ${2,12:F0}={3,9:F2}kN$\\[9pt]", VU2, JSZJ, JSZJ, GJL2 / 1000);
                    }
                }
                wx.WriteLine(" Vu={0,9:F2}kN", GJL2 / 1000);
            }
            else
            {
                // The unclamped ratio picks the coefficient of the seismic section limit: 0.20
                // when λ > 2.5, otherwise 0.15. Both are divided by 0.85.
                if (XW > 2.5)
                {
                    GJL3 = 0.2 * XS * FC_0 * IB * b / 0.85;
                    wx.WriteLine(" [V]=0.20βc×Fc×bw×hw0/γRa=0.20×{0,4:F2}×{1,4:F1}×{2,4}×{3,4}/0.85={4,9:F1}kN", XS, FC_0, IB, IH - IA, GJL3 / 1000);
                    wr.WriteLine(@"$[V]=\frac{0.20\beta_cf_cb_wh_{w0}}{\gamma_{RE}}=\frac{");
                    wr.WriteLine(@"0.20\times{0,4:F2}\times{1,4:F1}\times{2,4}\times{3,5}}}{{0.85}}={4,9:F1}kN$\\[9pt]", XS, FC_0, IB, IH - IA, GJL3 / 1000);
                }
                else
                {
                    GJL3 = 0.15 * XS * FC_0 * IB * b / 0.85;
                    wx.WriteLine(" [V]=0.15βc×Fc×bw×hw0/γRa=0.15×{0,4:F2}×{1,4:F1}×{2,4}×{3,4}/0.85={4,9:F1}kN", XS, FC_0, IB, IH - IA, GJL3 / 1000);
                    wr.WriteLine(@"$[V]=\frac{0.15\beta_cf_cb_wh_{w0}}{\gamma_{RE}}=\frac{");
                    wr.WriteLine(@"0.15\times{0,4:F2}\times{1,4:F1}\times{2,4}\times{3,5}}}{{0.85}}={4,9:F1}kN$\\[9pt]", XS, FC_0, IB, IH - IA, GJL3 / 1000);
                }
                if (ZL >= 0)
                {
                    wx.WriteLine(" Vu=(1/γRa)[(0.4Ft×bw×hw0+0.1N×Aw/A)/(λ-0.5)+0.8Fyh×Ash×hw0/s]");
                    wr.WriteLine(@"$V_u=\frac{1}{\gamma_{RE}}[\frac{1}{\lambda-0.5}(0.4f_tb_wh_{w0}+0.1N\frac{A_w}{A})+0.8f_{yh}\frac{A_{sh}}{s}h_{w0}]$\\[9pt]");
                    // The seismic compression formula uses 0.4 on ft, 0.1 on N and 0.8 on the bar
                    // term, and divides the whole sum by 0.85.
                    GJL2 = ((0.4 * FT_0 * IB * b + 0.1 * 1000 * ZL * e / a) / (VU - 0.5) + 0.8 * S01 * c * b / JS) / 0.85;
                    wr.WriteLine(@"\indent$=\frac{{1}}{{0.85}}[\frac{{1}}{{{0,4:F2}-0.5}}(0.4\times{1,4:F2}\times{2,4}\times{3,4}+0.1\times{4,12:F0}\times\frac{{{5,9:F0} }}{{{6,9:F0} }})$\\[9pt]", VU, FT_0, IB, IH - IA, 1000 * ZL, e, a);
                    wr.WriteLine(@"\indent$+0.8\times{0,4:F0}\times\frac{{{1,8:F1} }}{{{2,4}}}\times{3,5}]$\\[9pt]", S01, c, JS, IH - IA);
                    wr.WriteLine(@"\indent$=\frac{{1}}{{0.85}}[{0,9:F1}+{1,9:F1}]={2,9:F2}kN$\\[9pt]", (0.4 * FT_0 * IB * b + 0.1 * 1000 * ZL * e / a) / (VU - 0.5), 0.8 * S01 * c * b / JS, GJL2 / 1000);
                }
                else
                {
                    wx.WriteLine(" Vu=(1/γRa)[(0.4Ft0×bw×hw0-0.1N×Aw/A)/(λ-0.5)+0.8Fyh×Ash×hw0/s]");
                    wr.WriteLine(@"$V_u=\frac{1}{\gamma_{RE}}[\frac{1}{\lambda-0.5}(0.4f_tb_wh_{w0}-0.1N\frac{A_w}{A})+0.8f_{yh}\frac{A_{sh}}{s}h_{w0}]$\\[9pt]");
                    // The seismic tension case follows the same pattern as the non-seismic one:
                    // VU2 is the concrete term after subtracting |N|, and it is dropped below when
                    // negative.
                    VU2 = (0.4 * FT_0 * IB * b - 0.1 * 1000 * Math.Abs(ZL) * e / a) / (VU - 0.5);
                    JSZJ = 0.8 * S01 * c * b / JS;
                    GJL2 = ((0.4 * FT_0 * IB * b - 0.1 * 1000 * Math.Abs(ZL) * e / a) / (VU - 0.5) + JSZJ) / 0.85;
                    wr.WriteLine(@"\indent$=\frac{{1}}{{0.85}}[\frac{{1}}{{{0,4:F2}-0.5}}(0.4\times{1,4:F2}\times{2,4}\times{3,4}-0.1\times{4,12:F0}\times\frac{{{5,9:F0} }}{{{6,9:F0} }})$\\[9pt]", VU, FT_0, IB, IH - IA, Math.Abs(1000 * ZL), e, a);
                    wr.WriteLine(@"\indent$+0.8\times{0,4:F0}\times\frac{{{1,8:F1} }}{{{2,4}}}\times{3,5}]$\\[9pt]", S01, c, JS, IH - IA);
                    if (VU2 >= 0)
                    {
                        wr.WriteLine(@"\indent$=\frac{{1}}{{0.85}}[{0,12:F0}+{1,12:F0}]={2,9:F2}kN$\\[9pt]", VU2, JSZJ, GJL2 / 1000);
                    }
                    else
                    {
                        // With a negative concrete term, only the bar term JSZJ divided by 0.85 is
                        // kept.
                        GJL2 = JSZJ / 0.85;
                        wr.WriteLine(@"\indent$=\frac{{1}}{{0.85}}[{0,12:F0}+{1,12:F0}]$\ 取\ $V_u=\frac{{1}}{{0.85}}[{2,12:F0}]={3,9:F2}kN$\\[9pt]", VU2, JSZJ, JSZJ, GJL2 / 1000);
                    }

                }
                wx.WriteLine(" Vu={0,9:F2}kN", GJL2 / 1000);
            }
            // The existing wall's capacity is the smaller of the section limit GJL3 and the
            // formula value GJL2.
            GJL = GJL3;
            if (GJL2 < GJL) GJL = GJL2;
            wx.WriteLine(" 取[V]和Vu较小值, 得剪力墙受剪承载力={0,9:F2}kN,水平分布筋的配筋率ρ_sh={1,6:F4}%", GJL / 1000, 100 * d);
            wr.WriteLine(@"取$[V]$和$V_u$较小值,\ 原剪力墙受剪承载力=${0,9:F2}kN$\\[9pt]", GJL / 1000);
            wr.WriteLine(@"原水平分布筋的配筋率$\rho_{{sh}}=\frac{{A_{{sh}}}}{{bs}}={0,6:F4}\%$\\[9pt]", 100 * d);
            // Capacity is in N and is divided by 1000 to compare with the kN input. In both
            // branches StaticParameter.TXT receives a summary; it is overwritten later if the
            // strengthened stage runs.
            if (GJL / 1000 >= VINP)
            {
                wr.WriteLine(@"原剪力墙受剪承载力≥$V={0,9:F2}kN$,\ 满足要求，不需加固！\\[9pt]", VINP);
                wx.WriteLine(" 原剪力墙受剪承载力≥V={0,9:F2}kN，不需加固！", VINP);
                TXT = String.Format("Vu0={0,9:F2}kN, 剪力墙受剪承载力={1,9:F2}kN≥V={2,9:F2}kN，不需加固！",GJL2 / 1000, GJL / 1000,VINP);
                StaticParameter.TXT = TXT;
            }
            else
            {
                wr.WriteLine(@"原剪力墙受剪承载力＜$V={0,9:F2}kN$,\ 不满足要求，需要加固！\\[9pt]", VINP);
                wx.WriteLine(" 原剪力墙受剪承载力＜V={0,9:F2}kN，需要加固！", VINP);
                TXT = String.Format("Vu0={0,9:F2}kN, 剪力墙受剪承载力={1,9:F2}kN＜V={2,9:F2}kN，需要加固！", GJL2 / 1000, GJL / 1000, VINP);
                StaticParameter.TXT = TXT;
                wr.WriteLine(@"加固后剪力墙的受剪承载力\\[9pt]");
                // The areas are recomputed for the thickened web IB + IT, and the flange overhangs
                // are reduced by the same total. From here on, e/a is the strengthened Aw/A and is
                // used in both layers' formulas.
                e = (IB + IT) * IH;
                a = e + (IBF - IB - IT) * IHF + (IBB - IB - IT) * IHB;
                wr.WriteLine(@"$A_w=(b+b_1)h=({0,4}+{1,4})\times{2,5}={3,12:F0}mm^2$\\[9pt]", IB, IT, IH, e);
                wr.WriteLine(@"$A=A_w+(b_f-b-b_1)h_f+(b'_f-b-b_1)h'_f$\\[9pt]");
                wr.WriteLine(@"$={0,12:F0}+({1,4}-{2,4}-{3,4})\times{4,5}+({5,4}-{6,4}-{7,4})\times{8,5}={9,12:F0}mm^2$\\[9pt]", e, IBF, IB, IT, IHF, IBB, IB, IT, IHB, a);
                // The axial force is shared in proportion to fc·width, so N0 + N1 = ZL. For
                // example, FC_0 = 15, IB = 200, FC_1 = 20, IT = 100 and ZL = 1000 give weights of
                // 3000 and 2000, so N0 = 600 and N1 = 400.
                N0 = ZL * FC_0 * IB / (FC_0 * IB + FC_1 * IT);
                N1 = ZL * FC_1 * IT / (FC_0 * IB + FC_1 * IT);
                wx.WriteLine(" N0=Fc0×Bw×N/(Fc0×Bw+Fc1×B1)={0,9:F2}kN", N0);
                wx.WriteLine(" N1=Fc1×B1×N/(Fc0×Bw+Fc1×B1)={0,9:F2}kN", N1);
                wr.WriteLine(@"$N_0=\frac{{f_{{c0}}b_wN}}{{f_{{c0}}b_w+f_{{c1}}b_1}}=\frac{{{0,4:F1}\times{1,4}\times{2,9:F2} }}{{{3,4:F1}\times{4,4}+{5,4:F1}\times{6,4}}}={7,9:F2}kN$\\[9pt]",FC_0,IB, Math.Abs(ZL),FC_0, IB, FC_1, IT,N0);
                wr.WriteLine(@"$N_1=\frac{{f_{{c1}}b_1N}}{{f_{{c0}}b_w+f_{{c1}}b_1}}=\frac{{{0,4:F1}\times{1,4}\times{2,9:F2} }}{{{3,4:F1}\times{4,4}+{5,4:F1}\times{6,4}}}={7,9:F2}kN$\\[9pt]", FC_1, IT, Math.Abs(ZL), FC_0, IB, FC_1, IT, N1);
                wr.WriteLine(@"$A_{{sh1}}=n_1A_{{s11}}={0,2}\times{1,9:F1}={2,9:F1}mm^2$\\[9pt]", MZ1, Rcmjpj1.FASGJ(IDG1), AS1);
                wr.WriteLine(@"截面限制条件\\[9pt]");
                if (KDZ == 0)
                {
                    // The non-seismic limit for the strengthened wall adds the new layer's share,
                    // 0.25·β1·0.8·fc1·IT·h0, to the existing one.
                    GJL3 = 0.25 * XS * FC_0 * IB * b + 0.25 * SY * 0.8 * FC_1 * IT * b;
                    wx.WriteLine(" [V]=0.25βc0f_c0b_wh_w0+0.25βc1αcsf_c1b_1h_w0");
                    wx.WriteLine(" =0.25×{0,4:F2}×{1,4:F1}×{2,4}×{3,4}+0.25×{4,4:F2}×0.8×{5,4:F1}×{6,4}×{7,4}={8,9:F1}kN", XS, FC_0, IB, IH - IA, SY, FC_1, IT, IH - IA, GJL3 / 1000);
                    wr.WriteLine(@"$[V]=0.25\beta_{c0}f_{c0}b_wh_{w0}+0.25\beta_{c1}\alpha_{cs}f_{c1}b_1h_{w0}$\\[9pt]");
                    wr.WriteLine(@"$=0.25\times{0,4:F2}\times{1,4:F1}\times{2,4}\times{3,5}+0.25\times{4,4:F2}\times0.8\times{5,4:F1}\times{6,4}\times{7,5}={8,9:F1}kN$\\[9pt]", XS, FC_0, IB, IH - IA, SY, FC_1, IT, IH - IA, GJL3 / 1000);
                    wr.WriteLine(@"受剪承载力计算$V_u=V_{u0}+V_{u1}$\\[9pt]");
                    if (ZL >= 0)
                    {
                        wx.WriteLine(" Vu0=(0.5Ft0×bw×hw0+0.13N0×Aw/A)/(λ-0.5)+Fyh×Ash0×hw0/s");
                        wr.WriteLine(@"$V_{u0}=\frac{1}{\lambda-0.5}(0.5f_tb_wh_{w0}+0.13N_0\frac{A_w}{A})+f_{yh}\frac{A_{sh}}{s}h_{w0}$\\[9pt]");
                        // LC is the existing layer's part, Vu0. It has the same form as before,
                        // but uses N0 in place of ZL and the strengthened Aw/A.
                        LC = (0.5 * FT_0 * IB * b + 0.13 * 1000 * N0 * e / a) / (VU - 0.5) + S01 * c * b / JS;
                        wr.WriteLine(@"$=\frac{{1}}{{{0,4:F2}-0.5}}(0.5\times{1,4:F2}\times{2,4}\times{3,5}+0.13\times{4,9:F0}\times\frac{{{5,12:F0} }}{{{6,12:F0} }})$\\[9pt]", VU, FT_0, IB, IH - IA, 1000 * N0, e, a);
                        wr.WriteLine(@"$+{0,4:F0}\times\frac{{{1,7:F1} }}{{{2,3}}}\times{3,5}={4,9:F2}kN$\\[9pt]", S01, c, JS, IH - IA, LC / 1000);
                        wx.WriteLine(" Vu1=(0.5αc×Ft0×bw×hw0+0.13N1×Aw/A)/(λ-0.5)+αs×Fyh×Ash0×hw0/s");
                        wr.WriteLine(@"$V_{u1}=\frac{1}{\lambda-0.5}(0.5\alpha_cf_tb_wh_{w0}+0.13N_1\frac{A_w}{A})+\alpha_sf_{yh}\frac{A_{sh}}{s}h_{w0}$\\[9pt]");
                        // XW now holds the new layer's part, Vu1. Its concrete term uses
                        // 0.7·0.5·ft1·IT·h0 with N1, and its bar term uses 0.9·fy1·Ash1·h0/JS1.
                        // The λ clamp from the existing wall is reused.
                        XW = (0.7 * 0.5 * FT_1 * IT * b + 0.13 * 1000 * N1 * e / a) / (VU - 0.5) + 0.9 * S1 * AS1 * b / JS1;
                        wr.WriteLine(@"$=\frac{{1}}{{{0,4:F2}-0.5}}(0.5\times0.7\times{1,4:F2}\times{2,4}\times{3,5}+0.13\times{4,9:F0}\times\frac{{{5,12:F0} }}{{{6,12:F0} }})$\\[9pt]", VU, FT_1, IT, IH - IA, 1000 * N1, e, a);
                        wr.WriteLine(@"$+0.9\times{0,4:F0}\times\frac{{{1,7:F1} }}{{{2,3}}}\times{3,5}={4,9:F2}kN$\\[9pt]", S1, AS1, JS1, IH - IA, XW / 1000);
                        // The strengthened Vu is the sum of the two layers' parts.
                        GJL2 = LC + XW;
                        wr.WriteLine(@"$V_u=V_{{u0}}+V_{{u1}}={0,9:F2}+{1,9:F2}={2,9:F2}kN$\\[9pt]", LC / 1000, XW / 1000, GJL2 / 1000);
                        wx.WriteLine(" Vu=Vu0+Vu1={0,9:F2}+{1,9:F2}={2,9:F2}kN$\\[9pt]", LC / 1000, XW / 1000, GJL2 / 1000);
                    }
                    else
                    {
                        wx.WriteLine(" Vu0=(0.5Ft×bw×hw0-0.13N0×Aw/A)/(λ-0.5)+Fyh×Ash×hw0/s");
                        wr.WriteLine(@"$V_{u0}=\frac{1}{\lambda-0.5}(0.5f_tb_wh_{w0}-0.13N_0\frac{A_w}{A})+f_{yh}\frac{A_{sh}}{s}h_{w0}$\\[9pt]");
                        // In tension the existing layer keeps its floor: if VU2 < 0, LC falls back
                        // to the bar term alone. Vu1 below is computed in a single expression.
                        VU2 = (0.5 * FT_0 * IB * b - 0.13 * 1000 * Math.Abs(N0) * e / a) / (VU - 0.5);
                        JSZJ = S01 * c * b / JS;
                        LC = (0.5 * FT_0 * IB * b - 0.13 * 1000 * Math.Abs(N0) * e / a) / (VU - 0.5) + S01 * c * b / JS;
                        wr.WriteLine(@"$=\frac{{1}}{{{0,4:F2}-0.5}}(0.5\times{1,4:F2}\times{2,4}\times{3,5}-0.13\times{4,9:F0}\times\frac{{{5,12:F0} }}{{{6,12:F0} }})$\\[9pt]", VU, FT_0, IB, IH - IA, Math.Abs(1000 * N0), e, a);
                        wr.WriteLine(@"$+{0,4:F0}\times\frac{{{1,7:F1} }}{{{2,3}}}\times{3,5}$\\[9pt]", S01, c, JS, IH - IA);
                        if (VU2 >= 0)
                        {
                            wr.WriteLine(@"$={0,12:F0}+{1,12:F0}={2,9:F2}kN$\\[9pt]", VU2, JSZJ, LC / 1000);
                        }
                        else
                        {
                            LC = S01 * c * b / JS;
                            wr.WriteLine(@"$={0,12:F0}+{1,12:F0}={2,9:F2}$\ 取\ $V_{{u0}}={3,12:F0}={4,9:F2}kN$\\[9pt]", VU2, JSZJ, (VU2 + JSZJ) / 1000, JSZJ, LC / 1000);
                        }
                        wx.WriteLine(" Vu1=(0.5αc×Ft0×bw×hw0-0.13N1×Aw/A)/(λ-0.5)+αs×fy0×Ash0×hw0/s");
                        wr.WriteLine(@"$V_{u1}=\frac{1}{\lambda-0.5}(0.5\alpha_cf_tb_wh_{w0}-0.13N_1\frac{A_w}{A})+\alpha_sf_{yh}\frac{A_{sh}}{s}h_{w0}$\\[9pt]");
                        XW = (0.7 * 0.5 * FT_1 * IT * b - 0.13 * 1000 * Math.Abs(N1) * e / a) / (VU- 0.5) + 0.9 * S1 * AS1 * b / JS1;
                        wr.WriteLine(@"$=\frac{{1}}{{{0,4:F2}-0.5}}(0.5\times0.7\times{1,4:F2}\times{2,4}\times{3,5}-0.13\times{4,9:F0}\times\frac{{{5,12:F0} }}{{{6,12:F0} }})$\\[9pt]", VU, FT_1, IT, IH - IA, 1000 * Math.Abs(N1), e, a);
                        wr.WriteLine(@"$+0.9\times{0,4:F0}\times\frac{{{1,7:F1} }}{{{2,3}}}\times{3,5}={4,9:F2}kN$\\[9pt]", S1, AS1, JS1, IH - IA, XW / 1000);
                        GJL2 = LC + XW;
                        wr.WriteLine(@"$V_u=V_{{u0}}+V_{{u1}}={0,9:F2}+{1,9:F2}={2,9:F2}kN$\\[9pt]", LC / 1000, XW / 1000, GJL2 / 1000);
                        wx.WriteLine(" Vu=Vu0+Vu1={0,9:F2}+{1,9:F2}={2,9:F2}kN$\\[9pt]", LC / 1000, XW / 1000, GJL2 / 1000);
                    }
                    wx.WriteLine(" Vu={0,9:F2}kN", GJL2 / 1000);
                }
                else
                {
                    // XW still holds the unclamped λ at this point, because it is reassigned only
                    // in the non-seismic branch. So the test uses the same ratio as in the
                    // existing-wall check.
                    if (XW > 2.5)
                    {
                        // The seismic limit for the strengthened wall takes the coefficient times
                        // the width-weighted strengths times h0 and divides by XGXS.
                        GJL3 = 0.2 * (XS * FC_0 * IB + SY * 0.8 * FC_1 * IT) * b / XGXS;
                        wx.WriteLine(" [V]=0.2(βc0×Fc0×bw×hw0+βc1×αcs×Fc1×b1×hw0)/γRa");
                        wx.WriteLine(" =0.2×({0,4:F2}×{1,4:F1}×{2,4}×{3,4}+{4,4:F2}×0.8×{5,4:F1}×{6,4}×{7,4})/{8,7:F4}={9,9:F1}kN", XS, FC_0, IB, IH - IA, SY, FC_1, IT, IH - IA, XGXS, GJL3 / 1000);
                        wr.WriteLine(@"$[V]=0.2(\beta_{c0}f_{c0}b_w+\beta_{c1}\alpha_{cs}f_{c1}b_1)h_{w0}/\gamma_{Ra}$\\[9pt]");
                        wr.WriteLine(@"$=0.2\times({0,4:F2}\times{1,4:F1}\times{2,4}+{3,4:F2}\times0.8\times{4,4:F1}\times{5,4})\times{6,5}/{7,7:F4}={8,9:F1}kN$\\[9pt]", XS, FC_0, IB, SY, FC_1, IT, IH - IA, XGXS, GJL3 / 1000);
                    }
                    else
                    {
                        GJL3 = 0.15 * (XS * FC_0 * IB + SY * 0.8 * FC_1 * IT) * b / XGXS;
                        wx.WriteLine(" [V]=0.15(βc×Fc0×bw×hw0+βc1×αcs×Fc1×b1×hw0)/γRa");
                        wx.WriteLine(" =0.15×{0,4:F2}×{1,4:F1}×{2,4}×{3,4}+{4,4:F2}×0.8×{5,4:F1}×{6,4}×{7,4})/{8,7:F4}={9,9:F1}kN", XS, FC_0, IB, IH - IA, SY, FC_1, IT, IH - IA, XGXS, GJL3 / 1000);
                        wr.WriteLine(@"$[V]=0.15(\beta_{c0}f_{c0}b_w+\beta_{c1}\alpha_{cs}f_{c1}b_1)h_{w0}/\gamma_{Ra}$\\[9pt]");
                        wr.WriteLine(@"$=0.15\times({0,4:F2}\times{1,4:F1}\times{2,4}+{3,4:F2}\times0.8\times{4,4:F1}\times{5,4})\times{6,5}/{7,7:F4}={8,9:F1}kN$\\[9pt]", XS, FC_0, IB, SY, FC_1, IT, IH - IA, XGXS, GJL3 / 1000);
                    }
                    wr.WriteLine(@"受剪承载力计算$V_{Eu}=V_{Eu0}+V_{Eu1}$\\[9pt]");
                    if (ZL >= 0)
                    {
                        wx.WriteLine(" Veu0=(1/γRa)[(0.4Ft×bw×hw0+0.1N0×Aw/A)/(λ-0.5)+0.8Fy×h×Ash×hw0/s]");
                        wr.WriteLine(@"$V_{Eu0}=\frac{1}{\gamma_{Ra}}[\frac{1}{\lambda-0.5}(0.4f_tb_wh_{w0}+0.1N_0\frac{A_w}{A})+0.8f_{yh}\frac{A_{sh}}{s}h_{w0}]$\\[9pt]");
                        // The existing layer's seismic part in compression uses N0 and divides by
                        // 0.85. The new layer's part below applies 0.7 to its concrete term and
                        // 0.8 × 0.9 to its bar term, and divides by XGXS.
                        GJL2 = ((0.4 * FT_0 * IB * b + 0.1 * 1000 * N0 * e / a) / (VU - 0.5) + 0.8 * S01 * c * b / JS) / 0.85;
                        wr.WriteLine(@"\indent$=\frac{{1}}{{0.85}}[\frac{{1}}{{{0,4:F2}-0.5}}(0.4\times{1,4:F2}\times{2,4}\times{3,4}+0.1\times{4,12:F0}\times\frac{{{5,9:F0} }}{{{6,9:F0} }})$\\[9pt]", VU, FT_0, IB, IH - IA, 1000 * N0, e, a);
                        wr.WriteLine(@"\indent$+0.8\times{0,4:F0}\times\frac{{{1,8:F1} }}{{{2,4}}}\times{3,5}]$\\[9pt]", S01, c, JS, IH - IA);
                        wr.WriteLine(@"\indent$=\frac{{1}}{{0.85}}[{0,9:F1}+{1,9:F1}]={2,9:F2}kN$\\[9pt]", (0.4 * FT_0 * IB * b + 0.1 * 1000 * N0 * e / a) / (VU - 0.5), 0.8 * S01 * c * b / JS, GJL2 / 1000);
                        wx.WriteLine(" Veu1=(1/γRa)[(0.4αc×Ft×bw×hw0+0.1N0×Aw/A)/(λ-0.5)+0.8αs×Fyh1×Ash1×hw0/s]");
                        wr.WriteLine(@"$V_{Eu1}=\frac{1}{\gamma_{Ra}}[\frac{1}{\lambda-0.5}(0.4\alpha_cf_{t1}b_1h_{w0}+0.1N_1\frac{A_w}{A})+0.8\alpha_sf_{yh1}\frac{A_{sh1}}{s1}h_{w0}]$\\[9pt]");
                        XW = ((0.7 *0.4* FT_1 * IT * b + 0.1 * 1000 * N1 * e / a) / (VU - 0.5) + 0.8*0.9 * S1 * AS1 * b / JS1) / XGXS;
                        wr.WriteLine(@"\indent$=\frac{{1}}{{0.85}}[\frac{{1}}{{{0,4:F2}-0.5}}(0.4\times0.7\times{1,4:F2}\times{2,4}\times{3,4}+0.1\times{4,12:F0}\times\frac{{{5,9:F0} }}{{{6,9:F0} }})$\\[9pt]", VU, FT_1, IT, IH - IA, 1000 * N1, e, a);
                        wr.WriteLine(@"\indent$+0.8\times0.9\times{0,4:F0}\times\frac{{{1,8:F1} }}{{{2,4}}}\times{3,5}]$\\[9pt]", S1, AS1, JS1, IH - IA);
                        // The printed pieces use 0.28 and 0.72, which are the products 0.7 × 0.4
                        // and 0.8 × 0.9 from the line that computes XW.
                        wr.WriteLine(@"\indent$=\frac{{1}}{{0.85}}[{0,9:F1}+{1,9:F1}]={2,9:F2}kN$\\[9pt]", (0.28 * FT_1 * IT * b + 0.1 * 1000 * N1 * e / a) / (VU - 0.5), 0.72 * S1 * AS1 * b / JS1, XW / 1000);
                    }
                    else
                    {
                        wx.WriteLine(" Veu0=(1/γRa)[(0.4Ft0×bw×hw0-0.1N0×Aw/A)/(λ-0.5)+0.8Fy×h×Ash×hw0/s]");
                        wr.WriteLine(@"$V_{Eu0}=\frac{1}{\gamma_{Ra}}[\frac{1}{\lambda-0.5}(0.4f_{t0}b_wh_{w0}-0.1N_0\frac{A_w}{A})+0.8f_{yh0}\frac{A_{sh0}}{s_0}h_{w0}]$\\[9pt]");
                        // For the existing layer in tension, a negative concrete term VU2 leaves
                        // only JSZJ / XGXS as its part.
                        VU2 = (0.4 * FT_0 * IB * b - 0.1 * 1000 * Math.Abs(N0) * e / a) / (VU - 0.5);
                        JSZJ = 0.8 * S01 * c * b / JS;
                        GJL2 = ((0.4 * FT_0 * IB * b - 0.1 * 1000 * Math.Abs(N0) * e / a) / (VU - 0.5) + JSZJ) / XGXS;
                        wr.WriteLine(@"\indent$=\frac{{1}}{{0.85}}[\frac{{1}}{{{0,4:F2}-0.5}}(0.4\times{1,4:F2}\times{2,4}\times{3,4}-0.1\times{4,12:F0}\times\frac{{{5,9:F0} }}{{{6,9:F0} }})$\\[9pt]", VU, FT_0, IB, IH - IA, Math.Abs(1000 * N0), e, a);
                        wr.WriteLine(@"\indent$+0.8\times{0,4:F0}\times\frac{{{1,8:F1} }}{{{2,4}}}\times{3,5}]$\\[9pt]", S01, c, JS, IH - IA);
                        if (VU2 >= 0)
                        {
                            wr.WriteLine(@"\indent$=\frac{{1}}{{{0,7:F4} }}[{1,12:F0}+{2,12:F0}]={3,9:F2}kN$\\[9pt]", XGXS, VU2, JSZJ, GJL2 / 1000);
                        }
                        else
                        {
                            GJL2 = JSZJ / XGXS;
                            wr.WriteLine(@"\indent$=\frac{{1}}{{{0,7:F4} }}[{1,12:F0}+{2,12:F0}]$\ 取\ $V_u=\frac{{1}}{{{3,7:F4} }}[{4,12:F0}]={5,9:F2}kN$\\[9pt]", XGXS, VU2, JSZJ, XGXS, JSZJ, GJL2 / 1000);
                        }
                        wx.WriteLine(" Veu1=(1/γRa)[(0.4Ft0×bw×hw0-0.1N1×Aw/A)/(λ-0.5)+0.8Fy×h×Ash×hw0/s]");
                        wr.WriteLine(@"$V_{Eu1}=\frac{1}{\gamma_{Ra}}[\frac{1}{\lambda-0.5}(0.4\alpha_cf_{t1}b_1h_{w0}-0.1N_1\frac{A_w}{A})+0.8\alpha_sf_{yh1}\frac{A_{sh1}}{s_1}h_{w0}]$\\[9pt]");
                        // JSZJ is reused here for the new layer's bar term, so the existing
                        // layer's value stored there is no longer available.
                        JSZJ = 0.8*0.9 * S1 * AS1 * b / JS1;
                        XW = ((0.7 * 0.4 * FT_1 * IT * b - 0.1 * 1000 * Math.Abs(N1) * e / a) / (VU - 0.5) + JSZJ) / XGXS;
                        wr.WriteLine(@"\indent$=\frac{{1}}{{{0,7:F4} }}[\frac{{1}}{{{1,4:F2}H-0.5}}(0.4\times0.7\times{2,4:F2}\times{3,4}\times{4,4}-0.1\times{5,12:F0}\times\frac{{{6,9:F0} }}{{{7,9:F0} }})$\\[9pt]", XGXS, VU, FT_1, IT, IH - IA, 1000 * Math.Abs(N1), e, a);
                        wr.WriteLine(@"\indent$+0.8\times0.9\times{0,4:F0}\times\frac{{{1,8:F1} }}{{{2,4}}}\times{3,5}]$\\[9pt]", S1, AS1, JS1, IH - IA);
                        // This test only decides which report line to write. XW was already set by
                        // the line above and is the same in both branches.
                        if ((0.7 * 0.4 * FT_1 * IT * b - 0.1 * 1000 * Math.Abs(N1) * e / a) / (VU - 0.5) < 0)
                        {
                            wr.WriteLine(@"\indent$=\frac{{1}}{{{0,7:F4} }}[{1,9:F1}+{2,9:F1}]$\ 取\ $V_{{Eu1}}=\frac{{1}}{{{3,7:F4} }}[{4,9:F1}]={5,9:F2}kN$\\[9pt]", XGXS, (0.7 * 0.4 * FT_1 * IT * b - 0.1 * 1000 * Math.Abs(N1) * e / a) / (VU - 0.5), JSZJ, XGXS, JSZJ, XW / 1000);
                        }
                        else
                        {
                            wr.WriteLine(@"\indent$=\frac{{1}}{{{0,7:F4} }}[{1,9:F1}+{2,9:F1}]={3,9:F2}kN$\\[9pt]", XGXS, (0.7 * 0.4 * FT_1 * IT * b - 0.1 * 1000 * Math.Abs(N1) * e / a) / (VU - 0.5), JSZJ, XW / 1000);
                        }
                    }
                    // The two seismic parts are added, and the sum is copied back into GJL2 so
                    // that the shared minimum below works for both design types.
                    LC = GJL2 + XW;
                    wr.WriteLine(@"$V_{{Eu}}=V_{{Eu0}}+V_{{Eu1}}={0,9:F2}+{1,9:F2}={2,9:F2}kN$\\[9pt]", GJL2 / 1000, XW / 1000, LC / 1000);
                    GJL2 = LC;

                }
                // As for the existing wall, the strengthened capacity is the smaller of the
                // section limit and the summed formula value. It is compared with VINP in kN.
                GJL = GJL3;
                if (GJL2 < GJL) GJL = GJL2;
                wx.WriteLine(" 取[V]和Vu较小值, 得剪力墙受剪承载力={0,9:F2}kN", GJL / 1000);
                wr.WriteLine(@"取$[V]$和$V_u$较小值,\ 加固后剪力墙受剪承载力$V_u={0,9:F2}kN$\\[9pt]", GJL / 1000);
                if (GJL / 1000 >= VINP)
                {
                    wr.WriteLine(@"加固后剪力墙受剪承载力≥$V={0,9:F2}kN$,\ 满足要求！\\[9pt]", VINP);
                    wx.WriteLine(" 加固后剪力墙受剪承载力≥V={0,9:F2}kN，满足要求！", VINP);
                    TXT = String.Format("剪力墙受剪承载力={0,9:F2}kN≥V={1,9:F2}kN，加固后满足要求！", GJL / 1000, VINP);
                    StaticParameter.TXT = TXT;
                }
                else
                {
                    wr.WriteLine(@"加固后剪力墙受剪承载力＜$V={0,9:F2}kN$,\ 仍不满足要求！\\[9pt]", VINP);
                    wx.WriteLine(" 加固后剪力墙受剪承载力＜V={0,9:F2}kN，仍不满足要求！", VINP);
                    TXT = String.Format("剪力墙受剪承载力={0,9:F2}kN＜V={1,9:F2}kN，加固后仍不满足要求！", GJL / 1000, VINP);
                    StaticParameter.TXT = TXT;
                }
            }

            // The report is ended with \end{document}. Closing each writer flushes its buffer to
            // its file.
            wr.WriteLine(@"\end{document}");
            wx.Close();
            wr.Close();
        }
    }
}

/*
 * Computes the maximum crack width of a concrete beam strengthened with a steel-mesh cement
 * composite mortar layer, under the quasi-permanent bending moment XM. One static method derives
 * the steel area, the equivalent bar diameter, the converted area As0, the effective reinforcement
 * ratio, the steel stress and the factor psi, in that order, each feeding the next. Every step is
 * written twice: as LaTeX lines appended to temp9.tex in GB2312, and as a plain summary in
 * text8.tex, which is recreated on each call. The final diameter and crack width are also left in
 * StaticParameter.TXT.
 */
using System;
using System.IO;
using System.Text;

namespace RalreLor
{
    internal class Scsdg808
    {
        /// <summary>
        /// Inputs are in mm, N/mm² and kN·m, as the printed units show; the beam counts IB1/IB2 go
        /// with diameters IH1/IH2, and the mesh counts IBD/IBF share diameter IDG.
        /// </summary>
        public static void SCSBW808(string NMGJ, int IB, int IH, int IA, int IC, int IT, int ICS,
            double ES, double EM, int IH1, int IH2, int IDG, int IB1, int IB2, int IBD, int IBF,
            int KZY, double XM)
        {
            double a, e, i, m, n, s, x, a3, jso, jso1, t, abc, abc1, abc2, cs, w;
            // Effective depth h0 = h - a; it is a divisor for both As0 and the steel stress, so IH
            // equal to IA gives an infinite or NaN result.
            double abc3 = IH - IA;
            // Width widened by mortar on both sides, b + 2t, used for the effective tension area.
            a3 = IB + 2 * IT;
            abc1 = IC;
            // The cover used in the crack-width formula is held to 20..65 mm, e.g. IC = 15 becomes
            // 20 and IC = 70 becomes 65.
            if (abc1 < 20) abc1 = 20;
            if (abc1 > 65) abc1 = 65;
            String str;


            String fname1 = "水泥复合砂浆钢筋网加固(HPFL)梁的裂缝宽度计算";
            Swritex.TEXHEAD2(
                DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 808, NMGJ, fname1);

            // text8.tex is truncated here while temp9.tex is appended to, so temp9.tex keeps
            // earlier content.
            FileStream stream = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
            StreamWriter strw = new StreamWriter(stream);
            FileStream stream1 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter strw1 = new StreamWriter(stream1, Encoding.GetEncoding("GB2312"));
            strw.WriteLine(" HPFL梁的裂缝宽度计算");
            strw1.WriteLine("四、输入信息\\\\");
            strw1.WriteLine("1、原构件信息\\\\");
            strw1.WriteLine("\\begin{tabbing}");
            strw1.WriteLine("\\hspace{{4em}}\\= 截面宽度：\\ $b={0,4}mm$\\\\", IB);
            strw1.WriteLine("\\>截面高度：  \\ $h={0,4}mm$\\\\", IH);
            strw1.WriteLine("\\>保护层厚度：\\ $c_s={0,3}mm$\\\\", IC);
            strw1.WriteLine("\\>受拉钢筋合力点至砼近边距离：\\ $a={0,3}mm$\\\\", IA);
            // The summary writer is closed before the area lookups and reopened in append mode
            // below, so lines already written stay in the file.
            strw.Close();

            // FASGJ gives the area of one bar of the given diameter, printed as mm².
            i = Rcmjpj1.FASGJ(IH1);
            m = Rcmjpj1.FASGJ(IH2);

            n = Rcmjpj1.FASGJ(IDG);

            stream = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
            strw = new StreamWriter(stream);
            strw1.WriteLine("\\>第①种筋直径$d={0,2}mm,\\ $单根$A_{{s1}}={1,6:F1}mm^2$有{2,2}根\\\\", IH1, i, IB1);
            strw1.WriteLine("\\>第②种筋直径$d={0,2}mm,\\ $单根$A_{{s2}}={1,6:F1}mm^2$有{2,2}根\\\\", IH2, m, IB2);
            // As counts only the two original bar groups; mesh bars enter later through As0.
            a = IB1 * i + IB2 * m;
            strw1.WriteLine("\\>钢筋截面面积：\\ $A_s={0,2}\\times{1,7:F1}+{2,2}\\times{3,7:F1}={4,8:F1}mm^2$\\\\[9pt]",
                IB1, i, IB2, m, a);
            strw.WriteLine(" 钢筋截面面积： As={0,2}×{1,7:F1}+{2,2}×{3,7:F1}={4,8:F1}mm^2", IB1, i, IB2, m, a);

            strw1.WriteLine("\\>钢筋等效直径：\\ $d_{eq}$\\\\[9pt]");
            // deq = Σnd²/Σnd, including the mesh bars; e.g. 2×20 mm and 10×6 mm give
            // (800+360)/(40+60) = 11.6 mm.
            t = (IB1 * IH1 * IH1 + IB2 * IH2 * IH2 + IBD * IDG * IDG) /
                (double)(IB1 * IH1 + IB2 * IH2 + IBD * IDG);
            strw1.WriteLine(
                "$d_{{eq}}=\\frac{{\\Sigma n_id^2_i}}{{\\Sigma n_iv_id_i}}=\\frac{{{0,3}\\times{1,2}^2+{2,3}\\times{3,2}^2+{4,3}\\times{5,2}^2}}{{{6,3}\\times1\\times{7,2}+{8,3}\\times1\\times{9,2}+{10,3}\\times1\\times{11,2}}}={12,5:F2}mm$\\\\",
                IB1, IH1, IB2, IH2, IBD, IDG, IB1, IH1, IB2, IH2, IBD, IDG, t);
            strw.WriteLine(" d_eq=(Σn_i×d^2_i)/(Σn_i×v_i×d_i)={0,7:F2}mm", t);


            strw1.WriteLine("\\>混凝土强度等级：\\ C{0,2}\\\\", ICS);
            // A diameter value of 7 is printed as 6.5 mm in the report.
            if (IDG == 7)
                strw1.WriteLine("\\>原箍筋直径=6.5mm\\\\");
            else
                strw1.WriteLine("\\>原箍筋直径={0,2}mm\\\\", IDG);
            strw1.WriteLine("\\end{tabbing}");

            strw1.WriteLine("2、加固信息\\\\");
            strw1.WriteLine("\\begin{tabbing}");
            strw1.WriteLine("\\hspace{{4em}}\\= 聚合物砂浆厚度：  \\ t={0,3}mm\\\\", IT);
            strw1.WriteLine("\\end{tabbing}");
            strw1.WriteLine("3、荷载和地震设防信息\\\\");
            strw1.WriteLine("\\begin{tabbing}");
            strw1.WriteLine("\\hspace{4em}\\= 非抗震设计\\\\");
            strw.WriteLine(" 非抗震设计");
            strw1.WriteLine("\\>加固后按荷载准永久组合计算的弯矩值$M_q={0,9:F2}kN\\bullet m$\\\\", XM);
            strw1.WriteLine("\\end{tabbing}");
            strw1.WriteLine("五、计算系数\\\\");
            strw1.WriteLine("\\hspace{{2em}}1、原纵筋弹性模量$E_{{s}}={0,9:F0}N/mm^2$\\\\", ES);
            strw1.WriteLine("\\hspace{{3.5em}}钢筋网片的钢筋弹性模量$E_{{sm}}={0,9:F0}N/mm^2$\\\\", EM);
            strw1.WriteLine("六、计算\\\\");
            // KZY below 1 is ordinary loading; exactly 1 adds the repeated-load note; above 1
            // prints no header here, yet psi is still taken as 1 further down.
            if (KZY < 1)
                strw.WriteLine(" b={0,5:F0}; h={1,4}; a={2,2}; ho={3,5:F0}; c={4,5:F0}mm", a3, IH, IA, abc3, abc1);
            else if (KZY == 1)
            {
                strw.WriteLine(" b={0,4}; h={1,4}; a={2,2}; ho={3,5:F0}; c={4,5:F0}mm受重复荷载构件",
                    IB, IH, IA, abc3, abc1);
                strw1.WriteLine("受重复荷载作用构件裂缝宽度计算,\\ 取$\\psi=1.0$\\\\[9pt]");
            }

            // Both mesh areas use the single-bar area n of diameter IDG, times IBD and IBF bars.
            s = IBD * n;
            x = IBF * n;

            strw1.WriteLine("$A_{{sm}}={0,3}\\times{1,6:F1}={2,8:F1}mm^2$\\\\[9pt]", IBD, n, s);
            strw1.WriteLine("$A_{{sm1}}={0,3}\\times{1,6:F1}={2,8:F1}mm^2$\\\\[9pt]", IBF, n, x);
            strw1.WriteLine("$A_{s0}=A_s+\\frac{E_{sm}}{E_s}(\\frac{h+0.5d}{h_0}A_{sm}+0.68A_{sm1})$\\\\[9pt]");

            // As0 example: As = 628.3, EM = ES, h = 500, d = 6, h0 = 460, Asm = 283, Asm1 = 0
            // gives 628.3 + 503/460×283 ≈ 937.7 mm².
            e = a + (EM * ((IH + 0.5 * IDG) * s / abc3 + 0.68 * x) / ES);
            strw1.WriteLine(
                "$={0,7:F1}+\\frac{{{1,9:F0} }}{{{2,9:F0} }}(\\frac{{{3,4}+0.5\\times{4,2}}}{{{5,4}}}\\times{6,7:F1}+0.68\\times{7,7:F1})$\\\\[9pt]",
                a, EM, ES, IH, IDG, IH - IA, s, x);
            strw1.WriteLine("$={0,7:F1}mm^2$\\\\[9pt]", e);

            // rho_te = As0 over half the widened section; with 937.7, b+2t = 300 and h+t = 525 it
            // is 937.7/78750 ≈ 0.0119.
            abc = e / (0.5 * a3 * (IH + IT));
            strw1.WriteLine(
                "$\\rho_{{te}}=\\frac{{A_{{s0}}}}{{0.5(b+2t)(h+t)}}=\\frac{{{0,7:F1} }}{{0.5\\times{1,4}\\times{2,4}}}={3,7:F4}$\\\\[9pt]",
                e, IB + 2 * IT, IH + IT, abc);
            strw.WriteLine(" ρte=A_{{s0}}/[0.5(b+2t)×(h+t)]={0,7:F1}/[0.5×{1,4}×{2,4}]={3,7:F4}",
                e, IB + 2 * IT, IH + IT, abc);
            // Ratios under 0.01 are raised to 0.01, which caps the 0.05·deq/rho_te term.
            if (abc < 0.01)
            {
                strw1.WriteLine("$\\rho_{te}<0.01$,\\ 取$\\rho_{te}=0.01$\\\\[9pt]");
                abc = 0.01;
                strw.WriteLine(" ρte<0.01, 取 ρte=0.01");
            }

            // The moment is scaled by 1e6 to N·mm; XM = 100 with the values above gives
            // 1e8/(0.87×460×937.7) ≈ 266.5 N/mm².
            abc2 = XM * 1e6 / (0.87 * abc3 * e);
            strw1.WriteLine(
                "$\\sigma_{{sq}}=\\frac{{M}}{{0.87h_0A_s}}=\\frac{{{0,8:F2}\\times10^6}}{{0.87\\times{1,4}\\times{2,7:F1} }}={3,5:F1}N/mm^2$\\\\[9pt]",
                XM, IH - IA, e, abc2);
            strw.WriteLine(" σ_sq=M/(0.87h0×As)={0,8:F2}×10^6/(0.87×{1,4}×{2,7:F1})={3,5:F1}N/mm^2",
                XM, IH - IA, e, abc2);
            // The grade number, e.g. 30 for C30, is passed on as a double.
            cs = ICS;
            strw.Close();
            jso = Rallaren0.GETFTK(cs); //混凝土抗拉强度标准值
            
            stream = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
            strw = new StreamWriter(stream);

            if (KZY < 1)
            {
                // Example: ftk = 2.01, rho_te = 0.0119, σsq = 266.5 give 1.1 - 1.3065/3.171 ≈
                // 0.688, inside the 0.2..1.0 range applied below.
                jso1 = 1.1 - 0.65 * jso / (abc * abc2);
                strw1.WriteLine(
                    "$\\psi=1.1-0.65\\frac{{f_{{tk}}}}{{\\rho_{{te}}\\sigma_{{sq}}}}=1.1-0.65\\times\\frac{{{0,4:F2} }}{{{1,6:F4}\\times{2,5:F1} }}={3,9:F4}$\\\\[9pt]",
                    jso, abc, abc2, jso1);
                strw.WriteLine(" ψ=1.1-0.65Ftk/(ρte×σsq)=1.1-0.65×{0,4:F2}/({1,6:F4}×{2,5:F1})={3,9:F4}",
                    jso, abc, abc2, jso1);
                if (jso1 < 0.2)
                {
                    strw1.WriteLine("$\\psi<0.2$,\\ 取$\\psi=0.2$\\\\[9pt]");
                    jso1 = 0.2;
                    strw.WriteLine(" ψ<0.2, 取 ψ=0.2");
                }
                else if (jso1 > 1.0)
                {
                    strw1.WriteLine("$\\psi>1.0$,\\ 取$\\psi=1.0$\\\\[9pt]");
                    jso1 = 1.0;
                    strw.WriteLine(" ψ>1.0, 取 ψ=1.0");
                }
            }
            else
            {
                // Repeated-load members use psi = 1 with no formula.
                jso1 = 1;
                strw1.WriteLine("$\\psi=1.0$\\\\[9pt]");
                strw.WriteLine(" ψ=1");
            }
            // The factor alpha_cr is the literal 1.9 shown in the summary and in the formula
            // below.
            strw.WriteLine(" Es={0,8:F0}MPa; Ftk={1,4:F2}MPa; ψ={2,5:F3}; αcr={3,4:F2}",
                ES, jso, jso1, 1.9);
            strw1.WriteLine("$w_{max}=\\alpha_{cr}\\psi\\frac{\\sigma_s}{E_s}(1.9c_s+0.05\\frac{d_{eq}}{\\rho_{te}})$\\\\[9pt]");
            // Example with cover 30, deq 11.6, ES = 2e5: 1.9×0.688×266.5×(57 + 48.7)/2e5 ≈ 0.184
            // mm.
            w = 1.9 * jso1 * abc2 * (1.9 * abc1 + 0.05 * t / abc) / ES;
            strw1.WriteLine(
                "\\indent$=1.9\\times{0,5:F3}\\times\\frac{{{1,5:F1} }}{{{2,9:F0} }}(1.9\\times{3,2}+\\frac{{0.05\\times{4,5:F2} }}{{{5,6:F4} }})={6,6:F4}mm$\\\\[9pt]",
                jso1, abc2, ES, IC, t, abc, w);
            strw.WriteLine(" Mq={0,7:F2}kN·m;Wmax=1.9ψσsq(1.9Cs+0.05d_eq/ρte)/Es={1,9:F4}mm", XM, w);
            str = string.Format("Deq={0,6:F2}mm, Wmax={1,9:F4}mm", t, w);
            // The shared text is overwritten with this call's deq and wmax.
            StaticParameter.TXT = str;
            // Ends the LaTeX document; temp9.tex stays open for the whole method and is closed
            // only here.
            strw1.WriteLine("\\end{document}");

           
                strw1.Close();
            strw.Close();

        }
    }
}

/*
 * Checks the axial compression capacity of a round column strengthened by enlarging its section,
 * and writes the check two ways: as a LaTeX report appended to temp9.tex in GB2312, and as a
 * plain-text log in text8.tex. Concrete and steel strengths come from lookup calls keyed by grade.
 * The slenderness ratio is used to get a stability factor from GETPHIC, and the capacity is then
 * found from that factor. The short result string is left in StaticParameter.TXT for the caller.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;

namespace CALLAREL

{
    class Sdbzdcc
    {
        public static void SDBZDCC(int KEYID, string NMGJ, int ID1, int ID2, int IC0, int ICS, int IS0, int ISS,
           int KFAIL, int LH0, double AS0, double ZL)
        {
            //柱增大截面法轴压圆形柱复核计算输出

            int i;
            double h, d, d1, d2, fc0, fc, fyo, fy, phi = 0;
            String txt, txth;
            // FileMode.Create empties text8.tex on every call, so the log holds only this check.
            FileStream f1 = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
            StreamWriter s1 = new StreamWriter(f1);
            KFAIL = 0;
            i = IC0;
            fc0 = RalreLor.Rallaren0.GETFCD(i);
            i = ICS;
            fc = RalreLor.Rallaren0.GETFCD(i);

            //标题信息
            txth = "增大截面法轴压圆形柱复核";
            RalreLor.Swritex.TEXHEADD(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, RalreLor.StaticParameter.KEYID, NMGJ, txth);

            //输入信息
            Sdbfigtex.TEXFIG107(ID1, ID2);

            // Append mode keeps whatever temp9.tex already holds, and this method's lines follow
            // it; the \end{document} written near the end closes the report.
            FileStream f = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter s = new StreamWriter(f, Encoding.GetEncoding("GB2312"));

            //输出信息：
            s.WriteLine("四、输入信息\\\\");
            s.WriteLine("1、原构件信息\\\\");
            s.WriteLine("\\begin{tabbing}");
            // Doubled braces in these format strings come out as single LaTeX braces, and {0,4}
            // pads the value to four characters.
            s.WriteLine("\\hspace{{4em}}\\=\\ 柱截面直径：\\ $d_1={0,4}mm$\\\\", ID1);
            s.WriteLine("\\>柱计算长度：\\ $l_0={0,7}mm$\\\\", LH0);
            s.WriteLine("\\>混凝土强度等级：\\ C{0,2}\\\\", IC0);
            // Grades up to 235 are labelled R, and higher grades are labelled HRB.
            if (IS0 <= 235)
            {
                s.WriteLine("\\>纵筋强度等级：  \\ R{0,3}\\\\", IS0);
            }
            else
            {
                s.WriteLine("\\>纵筋强度等级：  \\ HRB{0,3}\\\\", IS0);
            }
            s.WriteLine("\\>纵筋截面面积：\\ $A'_{{s0}}={0,7:F1}mm^2$\\\\", AS0);
            s.WriteLine("\\end{tabbing}");

            s.WriteLine("2、加固信息\\\\");
            s.WriteLine("\\begin{tabbing}");
            s.WriteLine("\\hspace{{4em}}\\=\\ 加固后截面直径： \\ $d_2={0,4}mm$\\\\", ID2);
            s.WriteLine("\\>加固用混凝土强度等级：\\ C{0,2}\\\\", ICS);
            s.WriteLine("\\>后配钢筋强度等级：  \\ HRB{0,3}\\\\", ISS);
            s.WriteLine("\\>加固补配面积$A’_s={0,8:F1}mm^2$\\\\", ZL);
            s.WriteLine("\\end{tabbing}");


            s.WriteLine("3、荷载信息\\\\");
            s.WriteLine("\\begin{tabbing}");
            s.WriteLine("\\hspace{4em}\\=\\ 静压力作用\\\\");
            s1.WriteLine(" 既有纵向钢筋面积A’s1={0,8:F1}, 补配面积A’s2={1,8:F1}mm^2", AS0, ZL);
            s.WriteLine("\\end{tabbing}");

            fyo = RalreLor.RcmTROS0.GETFSD(IS0);
            // The steel design strength used below is capped at 400 N/mm², for both the old bars
            // and the added bars.
            if (fyo > 400.0) fyo = 400.0;
            fy = RalreLor.RcmTROS0.GETFSD(ISS);
            if (fy > 400.0) fy = 400.0;
            s1.WriteLine(" 截面尺寸：既有d1={0,4}, 增大后d2={1,4}mm", ID1, ID2);
            s1.WriteLine(" 既有混凝土C{0,2}; 后浇混凝土C{1,2}; Fy0={2,4:F0}; Fy={3,4:F0}MPa; Lo={4,7}mm",
            IC0, ICS, fyo, fy, LH0);
            s.WriteLine("五、计算系数\\\\");
            s.WriteLine("\\hspace{{2em}}1、原钢筋抗压强度$f'_{{y0}}={0,4:F0}N/mm^2$\\\\", fyo);
            s.WriteLine("\\hspace{{3.5em}}加固钢筋抗压强度$f'_y={0,4:F0}N/mm^2$\\\\", fy);
            s.WriteLine("\\hspace{{2em}}2、原混凝土抗压强度$f_{{c0}}={0,4:F1}N/mm^2$\\\\", fc0);
            s.WriteLine("\\hspace{{3.5em}}加固混凝土抗压强度$f_{{c}}={0,4:F1}N/mm^2$\\\\", fc);

            //计算
            s.WriteLine("六、计算\\\\");
            // 0.7854 is about π/4, so d is the old circular area: d1 = 400 mm gives about 125664
            // mm². h is the added ring: d2 = 500 mm gives about 196350 − 125664 = 70686 mm².
            d = 0.7854 * Math.Pow(ID1, 2);
            h = 0.7854 * Math.Pow(ID2, 2) - d;
            s1.WriteLine(" Ac0={0,9:F0}; Ac+Ac0={1,9:F0} mm^2; N={2,9:F2} kN", d, h + d, ZL);

            // Multiplying by 1.0 forces floating-point division, so 4000/500 gives 8.0 and is not
            // truncated.
            d1 = 1.0 * LH0 / ID2;
            // text8.tex is closed around the GETPHIC call and then reopened in Append mode, so the
            // lines already written are kept.
            s1.Close();
            phi = RalreLor.Bccgpdlg.GETPHIC(d1);
            f1 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
            s1 = new StreamWriter(f1);
            s.WriteLine("长细比$l_0/d_2={0,7}/{1,4}={2,6:F1},\\ \\varphi={3,5:F3}$\\\\[9pt]", LH0, ID2, d1, phi);
            s1.WriteLine(" L0/d2={0,7:F2}; φ={1,7:F4}", d1, phi);
            s.WriteLine("新增混凝土截面积$A_c={0,9:F0}mm^2$\\\\[9pt]", h);
            // Nu = 0.9φ(fc0·Ac0 + fy0·As0 + 0.8·fc·Ac + 0.8·fy·As). The added concrete and added
            // steel count at 0.8 of their strength. The result is in N, and it is divided by 1000
            // wherever it is shown in kN.
            d2 = 0.9 * phi * (fc0 * d + fyo * AS0 + 0.8 * fc * h + 0.8 * fy * ZL);
            s1.WriteLine(" Nu=0.9φ[F_c0×A_c0+F_y0×A_s0+0.8Fc×,Ac+0.8Fy×As]");
            s1.WriteLine(" =0.9×{0,5:F3}[{1,4:F1}×{2,9:F0}+{3,4:F0}×{4,7:F1}+0.8×{5,4:F1}×{6,9:F0}+0.8×{7,4:F0}×{8,7:F1}]={9,9:F1}kN",
                phi, fc0, d, fyo, AS0, fc, h, fy, ZL, d2 / 1000.0);
            s.WriteLine("$N_u=0.9\\varphi[f_{cd1}A_{c1}+f'_{sd1}A'_{s1}+0.8f_{cd2}A_{c2}+0.8f'_{sd2}A'_{s2}]$\\\\[9pt]");
            s.WriteLine("\\begin{small}");
            s.WriteLine("\\indent$=0.9\\times{0,5:F3}[{1,4:F1}\\times{2,9:F0}+{3,4:F0}\\times{4,7:F1}+0.8\\times{5,4:F1}\\times{6,9:F0}+0.8\\times{7,4:F0}\\times{8,7:F1}]$\\\\[9pt]",
                phi, fc0, d, fyo, AS0, fc, h, fy, ZL);
            s.WriteLine("\\end{small}");
            s.WriteLine("\\indent$={0,8:F2}kN$\\\\[9pt]", d2 / 1000.0);

            //计算书打印
            txt = String.Format("φ={0,5:F3}; Nu={1,8:F2}kN", phi, d2 / 1000.0);
            // Only φ and Nu are passed back through the shared TXT field.
            RalreLor.StaticParameter.TXT = txt;
            s.WriteLine(@"\end{document}");
            s.Close();
            s1.Close();
        }


    }//class
}

using System;
using System.IO;

namespace RalreLor
{
    class Scsc505
    {
        public static void SCSC505(string NMGJ, int IB, int IH, int IRS, int IC0, int ISS, int IEF, int LH0, double NH, double ASB, double EPS, double TF)
        {
            int C0;
            if(IB == 0)
                C0 = IH;
            else
            {
                C0 = IB;
                if (IH < C0) C0 = IH;
            }
            double ACORB, RK, RWJ, RHOF, SIGL, FC0, GA0, SGL, FR;
            double PI = 3.1416;
            FR = RcmTROS0.GETFSD(ISS);                                                            //求钢筋抗压强度FY
            FC0 = IC0; FC0 = Rallaren0.GETFCD(FC0);
            GA0 = 1.0;                                                                            //求砼工作条件系数 
            if (IC0 > 50)
            {
                GA0 = 1.0 - 0.00667 * (IC0 - 50);
            }

            string RTEXT = string.Empty;
            bool CANWRAP = true;
            string TS = "粘纤维复合材法加固轴压柱正截面承载力复核";
            Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 507, NMGJ, TS);              //输出Tex文档页眉
            if (IB > 0)                                                                          //输出截面图
            {
                Swritex.TEXFIGCG(507, 8, IB, IH);
            }

            FileStream HFileStryc = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter HSwObj = new StreamWriter(HFileStryc, System.Text.Encoding.GetEncoding("GB2312"));

            FileStream HFileStryc2 = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
            StreamWriter HSwObj2 = new StreamWriter(HFileStryc2);

            string STR80 = "四、输入信息\\\\";
            string STR81 = "1、原构件信息\\\\";
            string STR82 = "\\begin{tabbing}";
            string STR100 = "2、加固信息\\\\";
            string STR120 = "3、荷载和地震设防信息\\\\";
            string STR160 = "五、计算系数\\\\";
            string STR161 = "六、计算\\\\";
            HSwObj.WriteLine(STR80);
            HSwObj.WriteLine(STR81);
            HSwObj.WriteLine(STR82);
            if (IB == 0)
            {
                HSwObj.WriteLine("\\hspace{{4em}}\\= 柱截面直径：\\ $D={0,4}mm$\\\\", IH);
            }
            else if (IB > 0)
            {  
                HSwObj.WriteLine("\\hspace{{4em}}\\= 柱截面宽度：\\ $b={0,4}mm$\\\\", IB);
                HSwObj.WriteLine("\\>柱截面高度： \\ $h={0,4}mm$\\\\", IH);
                HSwObj.WriteLine("\\>圆角半径：\\ $r={0,4}mm$\\\\", IRS);
            }
                HSwObj.WriteLine("\\>柱计算长度：\\ $l_0={0,7}mm$\\\\", LH0);
                HSwObj.WriteLine("\\>混凝土强度等级：\\ C{0,2}\\\\", IC0);
                if (ISS <= 300) { HSwObj.WriteLine("\\>纵筋强度等级：  \\ HPB{0,3}\\\\", ISS); }
                else { HSwObj.WriteLine("\\>纵筋强度等级：  \\ HRB{0,3}\\\\", ISS); }
                HSwObj.WriteLine("\\>纵筋截面面积：\\ $A_s={0,7:F1}mm^2$\\\\", ASB);
                HSwObj.WriteLine("\\end{tabbing}");
                HSwObj.WriteLine(STR100);
                HSwObj.WriteLine("\\begin{tabbing}");
                HSwObj.WriteLine("\\hspace{{4em}}\\= 纤维复合材弹性模量：\\ $E_f={0,8}N/mm^2$\\\\", IEF);
                HSwObj.WriteLine("\\>纤维复合材有效拉应变：\\ $\\epsilon_{{fe}}={0,7:F4}$\\\\", EPS);
                HSwObj.WriteLine("\\>纤维复合材单层厚度：\\ $t_{{f}}={0,7:F3}$\\\\", TF);
                HSwObj.WriteLine("\\>纤维复合材层数：\\ $n_{{f}}={0,2}mm$\\\\", NH);
                HSwObj.WriteLine("\\end{tabbing}");
                HSwObj.WriteLine(STR120);
                HSwObj.WriteLine("\\begin{tabbing}");
                HSwObj.WriteLine("\\hspace{4em}\\= 静力作用\\\\");
            if (Math.Abs(EPS - 0.0035) <= 0.0005)
            {
                HSwObj.WriteLine("\\>重要结构构件\\\\");
            }
            else
            {
                HSwObj.WriteLine("\\>一般结构构件\\\\");
            }
            HSwObj.WriteLine("\\end{tabbing}");
                HSwObj.WriteLine(STR160);
                HSwObj.WriteLine("\\hspace{{2em}}1、原钢筋抗压强度$f'_y={0,4:F0}N/mm^2$\\\\", FR);
                HSwObj.WriteLine("\\hspace{{2em}}2、原混凝土抗压强度$f_{{c0}}={0,4:F1}N/mm^2$\\\\", FC0);
            HSwObj.WriteLine(STR161);

            if (IB == 0)                                                   //输出计算参数
            {
                HSwObj2.WriteLine(" 柱截面直径：D={0,4}mm", IH);
            }
            else if (IB > 0)                                                       //输出计算参数
            {
                HSwObj2.WriteLine(" 柱截面宽b={0,5}mm; 截面高h={1,5}mm; 圆角半径r={2,3}mm", IB, IH, IRS);
            }
            HSwObj2.WriteLine(" 钢筋抗压强度设计值 Fy={0,5:F0} N/mm^2", FR);

            HSwObj.WriteLine("1、判断构件长细比和截面高、高宽比条件\\\\[9pt]");
            RK = (double)LH0 / (double)C0;
            if (IB == 0)
            {      
                HSwObj2.WriteLine(" 长细比l0/D={0,7}/{1,4}={2,6:F1}", LH0, C0, RK);          //计算长细比
                HSwObj.WriteLine("长细比$l_0/D={0,7}/{1,4}={2,6:F1}$\\\\[9pt]", LH0, C0, RK);
                if (RK <= 12.0)          //环向条件符合
                {                    
                    HSwObj.WriteLine("据《混凝土结构加固设计规范》GB50367-2013第10.4.2条,\\ 可进行环向约束加固\\\\[9pt]");
                }
                else
                {
                    HSwObj.WriteLine("据《混凝土结构加固设计规范》GB50367-2013第10.4.2条,\\ 不能进行环向约束加固\\\\[9pt]");
                    HSwObj2.WriteLine(" 据《混凝土结构加固设计规范》GB50367-2013第10.4.2条, 不能进行环向约束加固");
                    RTEXT = string.Format(" 据《砼加固规范》GB50367-2013第10.4.2条, 不能进行环向约束加固");
                    CANWRAP = false;
                }
            }
            else if (IB > 0)          //输出参数       
            {
                HSwObj2.WriteLine(" 长细比l0/b={0,7}/{1,4}={2,6:F1}", LH0, C0, RK);          //计算长细比
                HSwObj.WriteLine("长细比$l_0/b={0,7}/{1,4}={2,6:F1}$\\\\[9pt]", LH0, C0, RK);
                if (RK <= 14.0 && IH <= 600 && (double)IH / IB <= 1.5)          //环向条件符合
                {
                    HSwObj.WriteLine("据《混凝土结构加固设计规范》GB50367-2013第10.4.2条,\\ 可进行环向约束加固\\\\[9pt]");
                }
                else
                {
                    HSwObj.WriteLine("据《混凝土结构加固设计规范》GB50367-2013第10.4.2条,\\ 不能进行环向约束加固\\\\[9pt]");
                    HSwObj2.WriteLine(" 据《混凝土结构加固设计规范》GB50367-2013第10.4.2条, 不能进行环向约束加固");
                    RTEXT = string.Format(" 据《砼加固规范》GB50367-2013第10.4.2条, 不能进行环向约束加固");
                    CANWRAP = false;
                }
            }
            if (CANWRAP)
            {
                HSwObj.WriteLine("2、承载力验算\\\\[9pt]");
                HSwObj.WriteLine("由《混凝土结构加固设计规范》GB50367-2013式(10.4.3-2)\\\\[9pt]");
                HSwObj.WriteLine("$\\sigma_l=0.5\\beta_ck_c\\rho_fE_f\\epsilon_{fe}$\\\\[9pt]");
                HSwObj.WriteLine("由《混凝土结构加固设计规范》GB50367-2013式(10.4.4-1)\\\\[9pt]");
                if (IB == 0)                          //圆形截面
                {
                    ACORB = 0.25 * PI * IH * IH;                          //计算核芯截面积
                    HSwObj.WriteLine("$A_{{cor}}=0.25\\pi D^2=0.25\\pi \\times{0,4}^2={1,11:F0}mm^2$\\\\[9pt]", IH, ACORB);
                    HSwObj2.WriteLine(" A_cor=0.25πD^2=0.25π×{0,4}^2={1,11:F0}mm^2", IH, ACORB);

                    RWJ = ASB / (0.25 * PI * IH * IH);                 //求配筋率
                    HSwObj2.WriteLine(" ρs=A's/(0.25πD^2)={0,7:F1}/(0.25×3.1416×{1,4}^2)={2,6:F4}", ASB, IH, RWJ);
                    HSwObj.WriteLine("$\\rho_s=\\frac{{A'_s}}{{0.25\\pi D^2}}=\\frac{{{0,7:F1} }}{{0.25\\pi \\times{1,4}^2}}={2,6:F4}$\\\\[9pt]", ASB, IH, RWJ);
                    RK = 0.95;
                    HSwObj.WriteLine("$k_c=0.95$\\\\[9pt]");
                    HSwObj2.WriteLine(" kc=0.95");
                }
                else                                                //矩形                                                           
                {
                    ACORB = IB * IH - (4.0 - PI) * IRS * IRS;                          //计算核芯截面积
                    HSwObj.WriteLine("$A_{{cor}}=bh-(4-\\pi)r^2={0,5}\\times{1,5}-(4-\\pi)\\times{2,3}^2={3,11:F0}mm^2$\\\\[9pt]", IB, IH, IRS,ACORB);
                    HSwObj2.WriteLine(" Acor=b×h-(4-π)r^2={0,5}×{1,5}-(4-π)×{2,3}^2={3,11:F0}mm^2", IB, IH, IRS, ACORB);

                    RWJ = ASB / (IB * IH);                 //求配筋率
                    HSwObj2.WriteLine(" ρs=A's/(b×h)={0,7:F1}/({1,4}×{2,4})={3,6:F4}", ASB, IB, IH, RWJ);
                    HSwObj.WriteLine("$\\rho_s=\\frac{{A'_s}}{{bh}}=\\frac{{{0,7:F1} }}{{{1,5}\\times{2,5}}}={3,6:F4}$\\\\[9pt]", ASB, IB, IH, RWJ);
                    RK = 1.0 - (Math.Pow(IB - 2.0 * IRS, 2.0) + Math.Pow(IH - 2.0 * IRS, 2.0)) / (3.0 * ACORB * (1.0 - RWJ));
                    HSwObj2.WriteLine(" kc=1-[(b-2r)^2+(h-2r)^2]/[3Acor×(1-ρs)]");
                    HSwObj2.WriteLine(" =1-[({0,4}-2×{1,2})^2+({2,4}-2×{3,2})^2]/[3×{4,11:F0}×(1-{5,6:F4})]={6,5:F3}", IB, IRS, IH, IRS, ACORB, RWJ, RK);
                    HSwObj.WriteLine("$k_c=1-\\frac{(b-2r)^2+(h-2r)^2}{3A_{cor}(1-\\rho_s)}$\\\\[9pt]");
                    HSwObj.WriteLine("$k_c=1-\\frac{{({0,4}-2\\times{1,2})^2+({2,4}-2\\times{3,2})^2}}{{3\\times{4,11:F0}\\times(1-{5,6:F4})}}={6,5:F3}$\\\\[9pt]", IB, IRS, IH, IRS, ACORB, RWJ,RK);
                }
                HSwObj.WriteLine("绕丝围束内原柱截面混凝土面积\\\\[9pt]");
                if (IB == 0)
                {
                    RHOF = 4.0 * NH * TF / IH;                          //求纤维复合材体积比
                    HSwObj.WriteLine("$\\rho_f=\\frac{{4n_ft_f}}{{D}}=\\frac{{4\\times{0,2}\\times{1,5:F3} }}{{{2,4}}}={3,6:F3}\\%$\\\\[9pt]", NH, TF, IH, 100.0 * RHOF);
                    HSwObj2.WriteLine(" ρf=4n_f×t_f/D=4×{0,2}×{1,5:F3}/{2,4}={3,6:F3}%", NH, TF, IH, 100.0 * RHOF);
                }
                else
                {
                    RHOF = 2.0 * NH * TF * (IB + IH) / ACORB;          //求纤维复合材体积比
                    HSwObj.WriteLine("$\\rho_f=\\frac{{2n_ft_f(b+h)}}{{A_{{cor}}}}=\\frac{{2\\times{0,2}\\times{1,5:F3}\\times({2,3}+{3,3})}}{{{4,11:F0} }}={5,6:F3}\\%$\\\\[9pt]", NH, TF, IB, IH, ACORB, 100.0 * RHOF);
                    HSwObj2.WriteLine(" ρf=2nf×tf(b+h)/Acor=2×{0,2}×{1,5:F3}×({2,4}+{3,4})/{4,11:F0}={5,6:F3}%", NH, TF, IB, IH, ACORB, 100.0 * RHOF);
                }
                SIGL = 0.5 * GA0 * RK * RHOF * IEF * EPS;                   //求有效约束应力
                HSwObj2.WriteLine(" σl=0.5β×kc×ρf×Ef×εf=0.5×{0,4:F2}×{1,5:F3}×{2,7:F5}×{3,8}×{4,7:F4}={5,5:F3}N/mm^2", GA0, RK, RHOF, IEF, EPS, SIGL);
                HSwObj.WriteLine("$\\sigma_l=0.5\\times{0,4:F2}\\times{1,5:F3}\\times{2,7:F5}\\times{3,8}\\times{4,7:F4}={5,5:F3}N/mm^2$\\\\[9pt]", GA0, RK, RHOF, IEF, EPS, SIGL);
                HSwObj.WriteLine("由《混凝土结构加固设计规范》GB50367-2013式(10.4.3-1)\\\\[9pt]");
                HSwObj.WriteLine("$N\\le 0.9[(f_{c0}+4\\sigma_l)A_{cor}+f'_{y0}A'_{s0}]$\\\\[9pt]");
                SGL = 0.9 * ((FC0 + 4.0 * SIGL) * ACORB + FR * ASB);       //求极限承载力
                HSwObj2.WriteLine(" N=0.9[(Fc0+4σl)Acor+F'y0×A's0]={0,9:F2}kN", 0.001 * SGL);
                HSwObj.WriteLine("\\indent$=0.9\\times[({0,4:F1}+4\\times{1,6:F3})\\times{2,11:F0}+{3,4:F0}\\times{4,7:F1}]={5,9:F2}kN$\\\\[9pt]", FC0, SIGL, ACORB, FR, ASB, 0.001 * SGL);
                HSwObj2.WriteLine(" ρf={0,6:F3}%, σl={1,5:F3}, Nu={2,9:F2}kN", 100.0 * RHOF, SIGL, 0.001 * SGL);
                RTEXT = string.Format("ρf={0,6:F3}%, σl={1,5:F3}, Nu={2,9:F2}kN", 100.0 * RHOF, SIGL, 0.001 * SGL);
            }
            StaticParameter.TXT = RTEXT;
            HSwObj.WriteLine("\\end{document}");
            HSwObj.Close();
            HSwObj2.Close();
        }
    }
}

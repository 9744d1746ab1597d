using System;
using System.IO;

namespace RalreLor
{
    class ScscalI0
    {
        public static int GTCOMBSP(string CSP)
        {
            int ICA;
            ICA = 1;
            switch (CSP)
            {
                case "跨中单支点":
                    ICA = 1;
                    break;
                case "跨内双支点":
                    ICA = 2;
                    break;
                case "跨内无支点":
                    ICA = 3;
                    break;
            }
            return ICA;
        }
        public static void CALI0(int IA, int IAB, int IB, int IH, int IBF, int IHF, double ALFE, double AS, double ASB, out double AREA, out double RI0, out double Y)
        {
            double RI1, RI2, CP3, CP4;
            double RIN1, RIN2;
            double RY3, RY4, RY1, RY2;

            FileStream HFileStryc2 = new FileStream("text8.tex", FileMode.Append, FileAccess.Write);
            StreamWriter HSwObj2 = new StreamWriter(HFileStryc2);

            FileStream HFileStryc = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter HSwObj = new StreamWriter(HFileStryc, System.Text.Encoding.GetEncoding("GB2312"));

            string STR10 = " 计算截面惯性矩：块1:腹板;块2:上翼缘突出;块3:As;块4:A's";
            string STR20 = "计算截面惯性矩：块1:腹板;块2:上翼缘突出;块3:$A_s$;块4:$A'_s$\\\\[9pt]";
            string STR11 = " Ai={0,9:F6}{1,9:F6}{2,9:F6}{3,9:F6}; A0={4,9:F5}m^2";
            string STR12 = "各块面积$A_i={0,9:F6},{1,9:F6},{2,9:F6},{3,9:F6}m^2\\ A_0={4,9:F5}m^2$\\\\[9pt]";
            string STR12199 = " Ci={0,9}{1,9}{2,9}{3,9}mm; Y={4,6:F1}mm";
            string STR21 = "$y_0=\\frac{A_1c_1+A_2c_2+A_3c_3+A_4c_4}{A_0}$\\\\[9pt]";
            string STR1221 = "$=\\frac{{{0,9:F5}\\times{1,7:F1}+{2,9:F5}\\times{3,7:F1}+{4,9:F5}\\times{5,4}+{6,9:F5}\\times{7,4}}}{{{8,10:F5} }}={9,6:F1}mm$\\\\[9pt]";
            string STR21993 = "$I_1={0,9:F7};\\ I_2={1,9:F7}m^4$\\\\[9pt]";
            string STR219931 = " Yi={0,9:F4},{1,9:F4},{2,9:F4},{3,9:F4}m";
            string STR219941 = " AiYi^2={0,9:F6}{1,9:F6}{2,9:F6}{3,9:F6}";
            string STR21994 = "$I_0=I_1+I_2+A_1y^2_1+A_2y^2_2+A_3y^2_3+A_4y^2_4$\\\\[9pt]";
            string STR2199311 = "$={0,9:F7}+{1,9:F7}+{2,9:F7}\\times{3,6:F4}^2+{4,9:F7}\\times{5,6:F4}^2$\\\\[9pt]";
            string STR2199411 = "$+{0,9:F7}\\times{1,6:F4}^2+{2,9:F7}\\times{3,6:F4}^2={4,9:F7}m^4$\\\\[9pt]";

            HSwObj.WriteLine(STR20);

            RI1 = IB * IH / 1000000.0;
            RI2 = (IBF - IB) * IHF / 1000000.0;
            if (RI2 < 0.0) { RI2 = 0.0; }
            CP3 = (ALFE - 1.0) * AS / 1000000.0;
            CP4 = (ALFE - 1.0) * ASB / 1000000.0;
            AREA = RI1 + RI2 + CP3 + CP4;
            HSwObj2.WriteLine(STR10);
            HSwObj2.WriteLine(STR11, RI1, RI2, CP3, CP4, AREA);
            HSwObj.WriteLine(STR12, RI1, RI2, CP3, CP4, AREA);

            Y = ((IH / 2.0 * RI1 + (IH - IHF / 2.0) * RI2 + IA * CP3 + (IH - IAB) * CP4)) / AREA;
            HSwObj2.WriteLine(STR12199, IH / 2, IH - IHF / 2, IA, IH - IAB, Y);
            HSwObj.WriteLine(STR21);
            HSwObj.WriteLine(STR1221, RI1, 0.5 * IH, RI2, IH - 0.5 * IHF, CP3, IA, CP4, IH - IAB, AREA, Y);
                             
            RIN1 = Math.Pow(IH, 3.0) * IB / 12000000000000.0;
            RIN2 = Math.Pow(IHF, 3.0) * (IBF - IB) / 12000000000000.0;
            if (RIN2 <= 0.0) { RIN2 = 0.0; }
            HSwObj2.WriteLine(" I1={0,9:F7}; I2={1,9:F7}; IH={2,4}; IB={3,4}", RIN1, RIN2, IH, IB);
            HSwObj.WriteLine(STR21993, RIN1, RIN2);
            RY3 = 0.001 * (IH - 0.5 * IHF - Y);
            RY4 = 0.001 * (Math.Abs(0.5 * IH - Y));
            RY2 = 0.001 * (IH - IAB - Y);
            RY1 = 0.001 * (Y - IA); 
            HSwObj2.WriteLine(STR219931, RY4, RY3, RY1, RY2);
            HSwObj2.WriteLine(STR219941, RI1 * RY4 * RY4, RI2 * RY3 * RY3, CP3 * RY1 * RY1, CP4 * RY2 * RY2);
            HSwObj.WriteLine(STR21994);
            RI0 = RIN1 + RIN2 + RI1 * RY4 * RY4 + RI2 * RY3 * RY3 + CP3 * RY1 * RY1 + CP4 * RY2 * RY2;
            HSwObj.WriteLine(STR2199311, RIN1, RIN2, RI1, RY4, RI2, RY3);
            HSwObj.WriteLine(STR2199411, CP3, RY1, CP4, RY2, RI0);
            HSwObj.Close();
            HSwObj2.Close();
        }
    }
}

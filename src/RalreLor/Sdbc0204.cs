using System;
using System.IO;
using System.Text;

namespace RalreLor
{
    /// <summary>
    /// Bonded steel plate strengthening of an eccentrically compressed member (204), and the cubic
    /// solver that the eccentric members share.
    /// </summary>
    internal class Sdbc0204
    {
        //*============GET SOLUTION by 3 power ROOT===================
        /// <summary>
        /// The twin of Rallaren0.WYQ4 for A·x³+B·x²+C·x+D=0: the depth x (mm) of the compression
        /// zone is the first root above IA, the cover of the steel, found by scanning x = IA+1,
        /// IA+2 ... in 1 mm steps. As in WYQ4, KEY1 is taken from the callers and does not change
        /// the search. The callers close text8.tex and temp9.tex first; both are appended to.
        /// </summary>
        public static void WYQ3(int IA, int KEY1, double A, double B, double C, double D, out double X)
        {
            B = B / A;
            C = C / A;
            D = D / A;
            var sw = new StreamWriter(new FileStream("text8.tex", FileMode.Append, FileAccess.Write));
            var sw1 = new StreamWriter(new FileStream("temp9.tex", FileMode.Append, FileAccess.Write), Encoding.GetEncoding("GB2312"));
            sw1.WriteLine("规一化得$A=1,\\ B={0,8:F1},\\ C={1,12:F1},\\ D={2,15:F1}$\\\\[9pt]", B, C, D);
            double fx = 0.0;
            X = 0.0;
            for (int i1 = 1; i1 < 15001; i1++)
            {
                X = IA + i1;
                double N1 = Math.Pow(X, 3) + B * X * X + C * X + D;
                if (i1 > 1)
                {
                    if (Math.Abs(N1) < 0.010000)
                    {
                        break;
                    }
                    if (fx * N1 < 0)
                    {
                        X = X - 0.5;
                        break;
                    }
                }
                fx = N1;
            }
            sw.WriteLine(" 求解三次方程结束x={0,7:F1}mm", X);
            sw1.WriteLine("求解三次方程得$x={0,8:F1}mm$\\\\[9pt]", X);
            sw.Close();
            sw1.Close();
        }
    }
}

/*
 * Solves a cubic whose coefficients P[0]..P[3] run from the highest power down, using Cardano's
 * method with a trigonometric branch for three real roots. Root k's real part goes to R[0,k] and
 * its imaginary part to R[1,k], so R[1,*] stays zero when all roots are real. Unless P[0] is
 * within 0.001 of 1, P is divided through by P[0] in place, which changes the caller's array.
 */
using System;

namespace RalreLor
{
    internal class GPDLGSMN
    {
        public static void PR3(double[] P, out double[,] R)
        {
            double A, B, C, D, E;
            double F = 0.0;
            double y;
            int k;
            k = 1;
            R = new double[2, 3];
            if (Math.Abs(P[0] - 1.0) > 0.001)
            {
                do
                {
                    P[k] = P[k] / P[0];
                    k = k + 1;
                } while (k < 4);
            }
            R[1, 0] = 0.0;
            R[1, 1] = 0.0;
            R[1, 2] = 0.0;
            A = P[1] / 3.0;
            B = A * P[1];
            C = 0.5 * (A * (B / 1.5 - P[2]) + P[3]);
            B = (B - P[2]) / 3.0;
            D = Math.Pow(B, 3.0);
            E = C * C - D;
            // C is q/2 and B is -p/3 of the reduced cubic, so E = (q/2)^2 + (p/3)^3, and a
            // negative E means three real roots. For P = {1, -6, 11, -6}: A = -2, C = 0, B = 1/3
            // and E = -1/27, and this branch yields R[0,*] = 2, 1, 3.
            if (E < 0.0)
            {

                E = Math.Pow(Math.Sqrt(E) + Math.Abs(C), 0.3333333f);

                if (Math.Abs(C) < 0.00001)
                {
                    E = Math.Atan(1.0) / 1.5;
                }
                else
                {
                    E = Math.Atan(Math.Sqrt(D - C * C) / Math.Abs(C)) / 3.0;
                }
                y = Math.Sqrt(B) * 2.0;
                if (C >= 0.0)
                {
                    y = Math.Sqrt(B) * -2.0;
                }
                C = y;
                D = Math.Cos(E) * C;
                B = -Math.Sqrt(0.750) * Math.Sin(E) * C - 0.5 * D;
                R[0, 0] = (-B - D) - A;
                E = R[0, 0];
                R[0, 1] = D - A;
                D = R[0, 1];
                R[0, 2] = B - A;
                B = R[0, 2];

            }
            else
            {
                E = Math.Pow(Math.Sqrt(E) + Math.Abs(C), 0.3333333f);

                // u is the cube root of sqrt(E) + |C|, taken with the sign opposite to C, and v =
                // B/u. The real root u + v - A goes to column 2, and the pair's imaginary parts
                // are ∓sqrt(3)/2·(u - v).
                if (Math.Abs(E) > 0.00001)
                {
                    if (C > 0.00001)
                    {
                        F = -E;
                    }
                    if (C <= 0.00001)
                    {
                        F = E;
                    }
                    C = F;
                    D = B / C;
                }
                E = Math.Sqrt(0.750) * (C - D);
                R[1, 1] = E;
                C = C + D;
                D = -0.5 * C - A;
                R[0, 1] = D;
                R[0, 0] = D;
                R[1, 0] = -E;
                R[0, 2] = C - A;
            }
        }
    }
}

/*
 * Checks a round concrete column section against an axial load and finds the bending moment it can
 * carry. Every step is written twice, as LaTeX lines appended to temp9.tex in GB2312 and as plain
 * lines appended to text8.tex. RCCPJFH works out the area and the concrete and steel force terms,
 * closes its writers, and passes the load times 1000 to RCCPJDD. RCCPJDD bisects on α, calling
 * CALZLK for the axial capacity at each trial value, then derives the moment from the α it finds.
 * RCCPJFH divides that moment by the load to get the eccentricity and leaves a summary string in
 * StaticParameter.TXT.
 */
using System;
using System.Security;

namespace RalreLor
{
internal class Cpjfh
{
        /// <summary>
        /// Bisects on α until the axial capacity is within 200 of ZLQ, then returns the moment
        /// capacity for that α in XM, using ID/2 − IA as the steel radius. It opens both log files
        /// itself for appending, so no other writer may hold them open during the call.
        /// </summary>
        public static void RCCPJDD(int IA, int ID, double AREA, double AS, double FC, double FY, double ZLQ, out double XM)
        {
            double A;
            double E;
            double I;
            double M;
            double N;
            double S;
            double X;
            double AS2;
            double BY;
            double DO;
            double IF;
            double IN;
            double IS;
            double ON;
            double OR;
            // Cleared only when even α = 1 cannot reach the load; the moment block is then skipped
            // and XM keeps its 0.
            bool solved = true;
            System.IO.FileStream aBC = new System.IO.FileStream("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            System.IO.StreamWriter ADD = new System.IO.StreamWriter(aBC, System.Text.Encoding.GetEncoding("GB2312"));
            System.IO.FileStream AND = new System.IO.FileStream("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            System.IO.StreamWriter DFZ = new System.IO.StreamWriter(AND);
            // Stays 0 on failure, which RCCPJFH turns into an eccentricity of 0.
            XM = 0.0;
            // π rounded to 3.1416, the same divisor the printed formulas show.
            DO = 3.1416;
            X = FY * AS;
            A = 1 * AREA * FC;
            E = 0.1;
            I = E;
            E = 0.625;
            BY = DO * E;
            AS2 = 2 * BY;
            M = 0.625;
            // Concrete shape factor α(1 − sin2πα/2πα) at α = 0.625; since 3α − 1.25 is also 0.625
            // there, ON follows CALZLK's first branch at that point.
            S = E * (1 - System.Math.Sin(AS2) / AS2);
            ON = A * S + (3 * E - 1.25) * X;
            DFZ.WriteLine(" 设α=0.625则Nk=α×α1×FcA(1-(sin2πα)/{{2πα}}+(3α-1.25)Fy×As={0,9:F2}kN≥N", ON / 1000.0);
            ADD.WriteLine("设$\\alpha=0.625$则$N_k=\\alpha\\alpha_{{11}}f_{{c1}}A_1(1-{{sin2\\pi\\alpha}}/{{2\\pi\\alpha}})+(3\\alpha-1.25)f_{{y1}}A_{{s1}}={0,9:F2}kN\\geq N$\\\\[9pt]", ON / 1000.0);
            OR = ON;
            // Capacity never decreases as α grows, so ON ≥ ZLQ puts α in [0.1, 0.625], and
            // otherwise in [0.625, 1]. A load below the capacity at 0.1 ends the search once the
            // upper bound can no longer come down.
            if (ON >= ZLQ)
            {
                // The search stops once capacity and load differ by no more than 200 either way.
                while (System.Math.Abs(OR - ZLQ) > 200.0)
                {
                    if (ZLQ - OR > 200.0)
                    {
                        // Capacity too low: the lower bound takes the old trial and the next trial
                        // is the midpoint, so α moves up.
                        I = E;
                        E = 0.5 * (I + M);
                        OR = CALZLK(E, A, X);
                    }
                    else if (OR - ZLQ > 200.0)
                    {
                        // Capacity too high: the upper bound takes the old trial. From I = 0.1 and
                        // M = 0.625 the first midpoint is 0.3625, then 0.23125 if capacity is
                        // still too high.
                        M = E;
                        E = 0.5 * (I + M);
                        // Equality means halving no longer changes the double, so without this
                        // exit the loop would never end.
                        if (E == M)
                        {
                            break;
                        }
                        OR = CALZLK(E, A, X);
                    }
                }
                DFZ.WriteLine(" 迭代至抗力与作用力{0,9:F2}kN相差不到200N, α={1,7:F4}", ZLQ / 1000.0, E);
                ADD.WriteLine("抗力与作用力{0,9:F2}$kN$相差不到$200N,\\ \\alpha={1,7:F4}$\\\\[9pt]", ZLQ / 1000.0, E);
            }
            else if (ON < ZLQ)
            {
                // The bracket is now [0.625, 1] and is tried first at its top, where CALZLK gives
                // about A + X because sin 2π is near 0.
                I = 0.625;
                M = 1.0;
                E = M;
                OR = CALZLK(E, A, X);
                // The top of the bracket falls short, so the shortfall is reported as failure and
                // no search is made.
                if (OR < ZLQ)
                {
                    ADD.WriteLine("抗力$N_R={0,9:F2}kN$＜作用力,\\ $\\alpha={1,7:F4}$\\\\[9pt]", OR / 1000.0, E);
                    ADD.WriteLine("圆柱截面太小，承载力不足！\\\\[9pt]");
                    DFZ.WriteLine(" 圆柱截面太小，承载力不足！");
                    solved = false;
                }
                else if (OR >= ZLQ)
                {
                    // The first midpoint of [0.625, 1] is 0.8125.
                    E = 0.5 * (I + M);
                    OR = CALZLK(E, A, X);
                    while (System.Math.Abs(OR - ZLQ) > 200.0)
                    {
                        if (ZLQ - OR > 200.0)
                        {
                            I = E;
                            E = 0.5 * (I + M);
                            OR = CALZLK(E, A, X);
                        }
                        else if (OR - ZLQ > 200.0)
                        {
                            M = E;
                            E = 0.5 * (I + M);
                            OR = CALZLK(E, A, X);
                        }
                    }
                    DFZ.WriteLine(" 迭代至抗力与作用力相差不到200N, α={0,7:F4}", E);
                    ADD.WriteLine("抗力与作用力相差不到$200N,\\ \\alpha={0,7:F4}$\\\\[9pt]", E);
                }
            }

            if (solved)
            {
                // OR is the capacity at the last trial α, printed as N_R.
                ADD.WriteLine("求解得$\\alpha={0,10:F4},\\ N_R={1,12:F0}N$\\\\[9pt]", E, OR);
                DFZ.WriteLine(" 求解得α={0,10:F4},Nr={1,12:F0}N", E, OR);
                BY = DO * E;
                IN = System.Math.Sin(BY);
                IS = System.Math.Pow(IN, 3.0);
                IF = 0.5 * ID;
                // Uses the same 0.625 split as CALZLK: below it the steel term adds αt = 1.25 −
                // 2α, and above it αt is 0.
                if (E <= 0.625)
                {
                    // Example: α = 0.5 gives αt = 0.25, sin πα = 1 and sin παt ≈ 0.707, so the
                    // steel term is X·(r − IA)·1.707/π.
                    N = 1.25 - 2 * E;
                    ADD.WriteLine("$\\pi\\alpha={0,6:F3},\\ sin\\pi\\alpha={1,6:F3},\\ \\alpha_{{t1}}=1.25-2\\alpha={2,6:F3},\\ sin\\pi\\alpha_{{t1}}={3,6:F3},\\ r_{{s1}}=r_1-a_1$\\\\[9pt]", BY, IN, N, System.Math.Sin(DO * N));
                    // Concrete term 0.667·A·r·sin³πα/π plus the steel term; A already includes FC
                    // and X is FY·AS.
                    XM = 0.667 * A * IF * IS / DO + X * (IF - IA) * (IN + System.Math.Sin(DO * N)) / DO;
                    DFZ.WriteLine(" M=0.667α1×Fc×A×r×sin^3(πα)/π+Fy×As×rs×[sin(πα)+sin(παt)]/π");
                    ADD.WriteLine("$M=\\frac{2}{3}\\alpha_1f_{c1}A_1r_1\\frac{sin^3\\pi\\alpha}{\\pi}+f_{y1}A_{s1}r_{s1}\\frac{sin\\pi\\alpha+sin\\pi\\alpha_t}{\\pi}$\\\\[9pt]");
                    ADD.WriteLine("$=(0.667\\times1.00\\times{0,5:F2}\\times{1,12:F0}\\times{2,4}\\times{3,6:F3}^3+{4,5:F0}\\times{5,9:F1}\\times{6,4}\\times[{7,6:F3}+({8,6:F3})])/3.1416$\\\\[9pt]", FC, AREA, ID / 2, IN, FY, AS, ID / 2 - IA, IN, System.Math.Sin(DO * N));
                    DFZ.WriteLine(" =(0.667×1.00×{0,5:F2}×{1,12:F0}×{2,4}×{3,6:F3}^3+{4,5:F0}×{5,9:F1}×{6,4}×[{7,6:F3}+({8,6:F3})])/3.1416", FC, AREA, ID / 2, IN, FY, AS, ID / 2 - IA, IN, System.Math.Sin(DO * N));
                    DFZ.WriteLine(" ={0,12:F2}kN·m", XM / 1000000.0);
                    ADD.WriteLine("$={0,12:F2}kN\\bullet m$\\\\[9pt]", XM / 1000000.0);
                    DFZ.WriteLine(" α={0,6:F4}", E);
                }
                else
                {
                    ADD.WriteLine("$\\pi\\alpha={0,6:F3},\\ sin\\pi\\alpha={1,6:F3},\\ \\alpha_{{t1}}=0$\\\\[9pt]", BY, IN);
                    // With αt = 0 the steel term keeps only sin πα.
                    XM = 0.667 * A * IF * IS / DO + X * (IF - IA) * IN / DO;
                    ADD.WriteLine("$M=\\frac{2}{3}\\alpha_1f_{c1}A_1r_1\\frac{sin^3\\pi\\alpha}{\\pi}+f_{y1}A_{s1}r_{s1}\\frac{sin\\pi\\alpha}{\\pi}$\\\\[9pt]");
                    DFZ.WriteLine(" M=0.667α1×Fc×A×r×sin^3(πα)/π+Fy×As×rs×sin(πα)/π");
                    ADD.WriteLine("$=[0.667\\times1.00\\times{0,5:F2}\\times{1,12:F0}\\times{2,4}\\times{3,6:F3}^3+{4,5:F0}\\times{5,9:F1}\\times{6,4}\\times{7,6:F3}]/3.1416$\\\\[9pt]", FC, AREA, ID / 2, IN, FY, AS, ID / 2 - IA, IN);
                    ADD.WriteLine("$={0,12:F2}kN\\bullet m$\\\\[9pt]", XM / 1000000.0);
                    DFZ.WriteLine(" =(0.667×1.00×{0,5:F2}×{1,12:F0}×{2,4}×{3,6:F3}^3+{4,5:F0}×{5,9:F1}×{6,4}×{7,6:F3})/3.1416", FC, AREA, ID / 2, IN, FY, AS, ID / 2 - IA, IN);
                    DFZ.WriteLine(" ={0,12:F2}kN·m", XM / 1000000.0);
                    DFZ.WriteLine(" α={0,6:F4}", E);
                }
            }
            // Closing flushes and releases both files, which RCCPJFH reopens as soon as this call
            // returns.
            ADD.Close();
            DFZ.Close();
        }

        public static void RCCPJFH(int IA, int ID, int KDZ, double FC, double FY, double ZL, double AS, out double EMAX)
        {
            EMAX = 0.0;
            double A;
            double I;
            double M;
            double N;
            double S;
            double AS2;
            double OR;
            // The load ZL is scaled by 1000; the logs print this value in N.
            double Max = 1000.0 * ZL;
            // S stands for α1, is fixed at 1 and is only printed.
            S = 1.0;
            N = FY * AS;
            M = ID;
            AS2 = 3.1415926;
            // Circle area πD²/4; ID = 400 gives 3.1415926 × 160000 / 4 ≈ 125664.
            I = AS2 * M * M / 4.0;

            string DFZ;
            System.IO.FileStream aBC = new System.IO.FileStream("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            System.IO.StreamWriter ADD = new System.IO.StreamWriter(aBC, System.Text.Encoding.GetEncoding("GB2312"));
            System.IO.FileStream AND = new System.IO.FileStream("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            System.IO.StreamWriter DFZ1 = new System.IO.StreamWriter(AND);
            ADD.WriteLine("$A_1=0.25\\pi D_{{1}}^2=0.25\\times3.1416\\times{0,5}^2={1,12:F0}mm^2$\\\\[9pt]", ID, I);
            DFZ1.WriteLine(" A=0.25πD^2=0.25×3.1416×{0,5}^2={1,12:F0}mm^2", ID, I);
            // A = α1·A1·fc1 with α1 = 1; it is only logged here, since RCCPJDD recomputes it from
            // the area and FC passed in.
            A = 1.0 * I * FC;
            ADD.WriteLine("$\\alpha_1A_1f_{{c1}}={0,5:F2}\\times{1,12:F0}\\times{2,5:F1}={3,12:F0}N$\\\\[9pt]", S, I, FC, A);
            ADD.WriteLine("$f_{{y1}}A_{{s1}}={0,5:F0}\\times{1,9:F1}={2,12:F0}N$\\\\[9pt]", FY, AS, N);
            // Both writers are closed before the call because RCCPJDD opens the same files for
            // writing, and a file still held open for writing here would make that open fail.
            ADD.Close();
            DFZ1.Close();
            RCCPJDD(IA, ID, I, AS, FC, FY, Max, out OR);
            // Reopened for appending, so these lines follow the ones RCCPJDD wrote.
            aBC = System.IO.File.Open("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            ADD = new System.IO.StreamWriter(aBC, System.Text.Encoding.GetEncoding("GB2312"));
            AND = System.IO.File.Open("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            DFZ1 = new System.IO.StreamWriter(AND);
            // Example: OR = 150×10⁶ and Max = 1.5×10⁶ give EMAX = 100. A failed section gives OR =
            // 0 and so EMAX = 0. ZL = 0 makes Max 0, and the double division then yields infinity
            // or NaN rather than throwing.
            EMAX = OR / Max;
            ADD.WriteLine("偏安全取$e_1=e_2$则\\\\[9pt]");
            ADD.WriteLine("$e_{{max}}(=\\eta e_2+e_a)=M_{{max}}/N={0,12:F1}\\times10^6/{1,12:F0}={2,9:F1}mm$\\\\[9pt]", OR / 1000000.0, Max, EMAX);
            DFZ1.WriteLine(" Emax(=η×e0+ea)=Mmax/N={0,12:F1}×10^6/{1,12:F0}={2,9:F1}mm", OR / 1000000.0, Max, EMAX);
            DFZ = string.Format("可承担Mmax={0,9:F2}kN·m或Emax={1,9:F1}mm", OR / 1000000.0, EMAX);
            // Overwrites the shared summary string with this result.
            StaticParameter.TXT = DFZ;
            ADD.Close();
            DFZ1.Close();
        }

        /// <summary>
        /// Axial capacity at α: AFA times the shape factor α(1 − sin2πα/2πα), plus a steel share of
        /// FYAS. Example: at α = 0.5, sin π ≈ 0, so the result is 0.5·AFA + 0.25·FYAS.
        /// </summary>
        public static double CALZLK(double ALF, double AFA, double FYAS)
        {
            double RETURN;
            double E;
            double I;
            double M;
            double PAI = 3.1415926;
            I = PAI * ALF;
            M = 2.0 * I;
            E = ALF * (1.0 - System.Math.Sin(M) / M);
            // At α = 0.625 both branches give a steel share of 0.625·FYAS, so the capacity has no
            // jump at the split.
            if (ALF <= 0.625)
            {
                RETURN = AFA * E + (3.0 * ALF - 1.25) * FYAS;
            }
            else
            {
                RETURN = AFA * E + ALF * FYAS;
            }
            return RETURN;
        }


}
}

/*
 * Computes two shear results for a reinforced concrete column, a section size limit (VSIZE) and a
 * shear capacity (VU), under static load, under seismic load, and under seismic load with a given
 * resistance factor. Each of the three static methods follows the same path. It derives base terms
 * from the section and material inputs, picks the concrete term from a clamped shear-span ratio,
 * adds or subtracts an axial-force term by the sign of FMIN, and adds the stirrup term. Each
 * method appends a LaTeX derivation to temp9.tex (GB2312) and a plain-text summary to text8.tex,
 * closing both writers at the end. Each also overwrites the shared StaticParameter.TXT with a
 * one-line size-limit summary.
 */
using System;
using System.IO;
using System.Text;

namespace RalreLor
{
    class Scscv121
    {
        /// <summary>
        /// Static-load case: VSIZE = 0.25·βc·fc·b·h0, and VU = 1.75/(λ+1)·ft·b·h0 ± axial term +
        /// fyv·LZ·h0/s, with no resistance factor applied.
        /// </summary>
        public static void CALCVUC(int ID1, double BC, double H0, int IDG, int JS, int JZS, int LH0, double BETAC, double DLAMY, double FC, double FT, double FYV, double FMIN, out double VSIZE, out double VU)
        {
            double VC;
            double A, V2, VY, LZ, N0, ABC, A2;
            N0 = FT * BC * H0;//计算式1～式5中N0=ftbh0


            VY = FC * BC * H0;//(式1)计算式1～式5中VY=fcbh0

            // LZ scales the result of Rcmjpj1.FASGJ(IDG) by JZS. It feeds the stirrup term VN1 and
            // also appears as the printed Asv numerator in the LaTeX formula.
            LZ = JZS * Rcmjpj1.FASGJ(IDG);//截面计算系数,见式2

            A = 0.7854 * ID1 * ID1;//箍筋截面积,见式3

            double BLFCA = FMIN / (FC * A);//见式4
            double VC1, VN1, AS;
            string TEXT;
            // Both files are opened in Append mode, so repeated calls add to earlier output rather
            // than replacing it, and callers must clear the files themselves if a fresh report is
            // wanted.
            FileStream TEXFS = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter TEXSW = new StreamWriter(TEXFS, Encoding.GetEncoding("GB2312"));
            FileStream TXTFS = new FileStream("text8.tex", FileMode.Append, FileAccess.Write);
            StreamWriter TXTSW = new StreamWriter(TXTFS);
            TEXSW.WriteLine($"$A=\\pi D_1^2/4=3.1416\\times{ID1,4}\\times{ID1,4}/4={A,9:F0}mm^2$\\\\[9pt]");
            TXTSW.WriteLine($" 1、计算静载下柱斜截面受剪尺寸限制条件");

            TEXSW.WriteLine("1、计算静载下柱斜截面受剪尺寸限制条件\\\\[9pt]");
            double B;
            B = 0.25;
            VSIZE = B * BETAC * VY;//(式5)

            TEXSW.WriteLine($"$[V_1]=0.25\\beta_cf_cbh_0=0.25\\times{BETAC,4:F2}\\times{FC,6:F1}\\times{BC,6:F1}\\times{H0,6:F1}={VSIZE / 1000,12:F1}kN$\\\\[9pt]");

            TXTSW.WriteLine($" [V1]=0.25βc×fc×b×h0=0.25×{FC,4:F1}×{BC,6:F1}×{H0,6:F1}={VSIZE,12:F1}N");
            TEXT = $" [Vy]={VSIZE / 1000,12:F1} kN";
            // StaticParameter.TXT is shared state; each of the three methods replaces it, so after
            // several calls only the last call's summary remains.
            StaticParameter.TXT = TEXT;
             TXTSW.WriteLine($" 2、计算受剪承载力");
            TEXSW.WriteLine("2、计算受剪承载力\\\\[9pt]");
            //计算截面计算系数中轴心压弯扭体系数β和柱剪跨比λ
            TXTSW.WriteLine(" N/(FcA)={0,6:F3}; Ft×b×h0y={1,15:F1}", BLFCA, N0);
            TXTSW.WriteLine($" 柱净高Hn＝{LH0,6}mm; λy＝0.5Hn/h0={DLAMY,7:F2}");
            // This λ line opens a math span without closing it. The branch chosen below writes the
            // matching "$", either with the clamp note or alone, so these two writes must stay in
            // this order.
            TEXSW.WriteLine($"$\\lambda=\\frac{{H_n}}{{2h_0}}=\\frac{{{LH0,6}}}{{2\\times{H0,6:F1} }}={DLAMY,6:F2}");
            double M1;

            // λ is clamped to [1, 3], and M1 holds the clamped value for printing. For example,
            // DLAMY = 0.8 gives VC = 1.75·N0/2, DLAMY = 2 gives 1.75·N0/3, and DLAMY = 4 gives
            // 1.75·N0/4.
            if (DLAMY < 1.0F)
            {
                VC = 1.75F * N0 / 2;
                M1 = 1;
                TEXSW.WriteLine("<1$,\\ 取$\\lambda=1$\\\\[9pt]");
            }
            else if (DLAMY > 3.0F)
            {
                VC = 1.75F * N0 / 4;
                M1 = 3.0F;
                TEXSW.WriteLine(">3$,\\ 取$\\lambda=3$\\\\[9pt]");
            }
            else
            {
                VC = 1.75F * N0 / (DLAMY + 1.0F);
                M1 = DLAMY;
                TEXSW.WriteLine("$\\\\[9pt]");
            }

            // A2 = 0.3·fc·A caps the compressive axial force that may count toward shear. With ID1
            // = 400 and FC = 14.3, A ≈ 125,664 and A2 ≈ 539,099 N.
            A2 = 0.3 * A * FC;
            TEXSW.WriteLine($"$0.3f_cA=0.3\\times{FC,4:F1}\\times{A,9:F0}={A2,9:F0}N$\\\\[9pt]");

            // The formula is left unfinished so that the sign branch can append either "-0.2N$" or
            // "+0.07N$" before the expanded numeric line.
            TEXSW.WriteLine("$V_{cal}=\\frac{1.75}{\\lambda+1}f_tbh_0+f_{yv}\\frac{A_{sv}}{s}h_0");//这里是公式
            // A negative FMIN is treated as tension and subtracts 0.2·|FMIN|. AS is then set to 0
            // only for the printed numeric line, which uses -FMIN directly.
            if (FMIN < 0.0F)
            {
                TEXSW.WriteLine("-0.2N$\\\\[9pt]");
                V2 = VC - 0.2 * Math.Abs(FMIN);
                ABC = -0.2 * Math.Abs(FMIN);
                AS = 0.0F;
                TEXSW.WriteLine($"\\indent$=\\frac{{1.75}}{{{M1,4:F2}+1}}\\times{FT,4:F2}\\times{BC,6:F1}\\times{H0,6:F1}+{FYV,4:F0}\\times\\frac{{{JZS* Rcmjpj1.FASGJ(IDG),7:F1} }}{{{JS,4}}}\\times{H0,6:F1}-0.2\\times{ -FMIN,12:F0}$\\\\[9pt]");
            }
            else
            {
                TEXSW.WriteLine("+0.07N$\\\\[9pt]");
                // For compression, the force used is min(FMIN, A2). With A2 ≈ 539,099 and FMIN =
                // 600,000, AS = A2 and ABC ≈ 37,737 N.
                if (FMIN <= A2)
                {
                    V2 = VC + 0.07 * Math.Abs(FMIN);
                    ABC = +0.07 * Math.Abs(FMIN);
                    AS = FMIN;
                }
                else
                {
                    V2 = VC + 0.07 * A2;
                    ABC = +0.07 * A2;
                    AS = A2;
                }
                
                TEXSW.WriteLine($"\\indent$=\\frac{{1.75}}{{{M1,4:F2}+1}}\\times{FT,4:F2}\\times{BC,6:F1}\\times{H0,6:F1}+{FYV,4:F0}\\times\\frac{{{JZS* Rcmjpj1.FASGJ(IDG),7:F1} }}{{{JS,4}}}\\times{H0,6:F1}+0.07\\times{AS,12:F0}$\\\\[9pt]");
            }

            // VU is the sum of the clamped concrete term with its axial adjustment (V2) and the
            // stirrup term VN1 = fyv·LZ·h0/JS. JS is the divisor, so a zero JS makes VU infinite.
            VN1 = FYV * LZ * H0 / JS;
            VC1 = V2;
            VU = VC1 + VN1;
            TEXSW.WriteLine($"\\indent$={VU / 1000,9:F2}kN$\\\\[9pt]");

            if (FMIN < 0)
               TXTSW.WriteLine($" Vcal=Vc+Vn+Vs={VC / 1000,9:F2}-{Math.Abs(ABC) / 1000,9:F2}+{VN1 / 1000,9:F2}={VU / 1000,9:F2}kN");
            else  if (FMIN >= 0)
                TXTSW.WriteLine($" Vcal=Vc+Vn+Vs={VC/1000,9:F2}+{ABC /1000,9:F2}+{VN1/1000,9:F2}={VU/1000,9:F2}kN");
            TXTSW.Close();
            TEXSW.Close();

        }
        /// <summary>
        /// Seismic case with the factor γRE fixed at 0.85. It uses coefficient 1.05 instead of 1.75
        /// and 0.056 instead of 0.07 for compression, and divides both VSIZE and VU by 0.85.
        /// </summary>
        public static void CALCVCE(int ID1, double BC, double H0, int IDG, int JS, int JZS, int LH0, double BETAC, double DLAMY, double FC, double FT, double FYV, double FMIN, out double VSIZE, out double VU)
        {
            double VC;
            double A, V2, VY, LZ, N0, ABC, A2;
            N0 = FT * BC * H0;//计算式1～式5中N0=ftbh0


            VY = FC * BC * H0;//(式1)计算式1～式5中VY=fcbh0

            LZ = JZS * Rcmjpj1.FASGJ(IDG);//截面计算系数,见式2

            A = 0.7854 * ID1 * ID1;//箍筋截面积,见式3

            double BLFCA = FMIN / (FC * A);//见式4
            double VC1, VN1, AS;
            
            string TEXT;
            FileStream TEXFS = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter TEXSW = new StreamWriter(TEXFS, Encoding.GetEncoding("GB2312"));
            FileStream TXTFS = new FileStream("text8.tex", FileMode.Append, FileAccess.Write);
            StreamWriter TXTSW = new StreamWriter(TXTFS);
            TEXSW.WriteLine($"$A=\\pi D_1^2/4=3.1416\\times{ID1,4}\\times{ID1,4}/4={A,9:F0}mm^2$\\\\[9pt]");
            TXTSW.WriteLine($" 1、计算地震下柱斜截面受剪尺寸限制条件");
            TEXSW.WriteLine("1、计算地震下柱斜截面受剪尺寸限制条件\\\\[9pt]");
            // The DLAMY argument is replaced here by Hn/(2·h0) from LH0 and H0. The caller's value
            // does not reach the size limit or the concrete term.
            DLAMY =(float)LH0/(2* H0);
            TEXSW.WriteLine($"$\\lambda=\\frac{{H_n}}{{2h_0}}=\\frac{{{LH0,6}}}{{2\\times{H0,6:F1} }}={DLAMY,6:F2}$\\\\[9pt]");
            double B;
            // The size coefficient depends on λ. For example, with λ > 2, B = 0.2, βc = 1, FC =
            // 14.3, BC = 400 and H0 = 360, VY = 2,059,200 and VSIZE ≈ 484,518 N.
            if ( DLAMY > 2.0F)
            {
                B = 0.2;
            }
            else
            {
                B = 0.15;
            }
          
            VSIZE = B * BETAC * VY / 0.85;//(式5)

            TXTSW.WriteLine($" [V1]=sβc×Fc×b×h0/γRa={B,4:F2}×{FC,4:F1}×{BC,6:F1}×{H0,6:F1}/0.85={VSIZE,12:F1}N");
            TEXSW.WriteLine($"$[V_{{1E}}]={B,4:F2}\\beta_cf_cbh_0/\\gamma_{{RE}}={B,4:F2}\\times{BETAC,4:F2}\\times{FC,4:F1}\\times{BC,6:F1}\\times{H0,6:F1}/0.85={VSIZE/1000,9:F1}kN$\\\\[9pt]");
            TEXT = $" 截面限制条件//! [Vy]={VSIZE / 1000,9:F1} kN";
            StaticParameter.TXT = TEXT;
            TXTSW.WriteLine($" 2、确定加固前柱的受剪承载力");
            TEXSW.WriteLine("2、确定加固前柱的受剪承载力\\\\[9pt]");

            // This reopens a math span for λ in section 2. As in the static case, the clamp branch
            // below must write the closing "$".
            TEXSW.WriteLine($"$\\lambda=\\frac{{H_n}}{{2h_0}}=\\frac{{{LH0,6}}}{{2\\times{H0,6:F1} }}={DLAMY,6:F2}");
            double M1;

            if (DLAMY < 1.0F)
            {
                VC =1.05 * N0 / 2;
                M1 = 1;
                TEXSW.WriteLine("<1$,\\ 取$\\lambda=1$\\\\[9pt]");
            }
            else if (DLAMY > 3.0F)
            {
                VC = 1.05 * N0 / 4;
                M1 = 3.0F;
                TEXSW.WriteLine(">3$,\\ 取$\\lambda=3$\\\\[9pt]");
            }
            else
            {
                // This uses the same [1, 3] clamp as the static case but with coefficient 1.05.
                // For example, λ = 2 gives VC = 0.35·N0.
                VC = 1.05 * N0 / (DLAMY + 1.0F);
                M1 = DLAMY;
                TEXSW.WriteLine("$\\\\[9pt]");
            }


            A2 = 0.3 * A * FC;
            TEXSW.WriteLine($"$0.3f_cA=0.3\\times{FC,4:F1}\\times{A,9:F0}={A2,9:F0}N$\\\\[9pt]");

            TEXSW.WriteLine("$V_{cal}=\\frac{1}{\\gamma_{RE}}[\\frac{1.05}{\\lambda+1}f_tbh_0+f_{yv}\\frac{A_{sv}}{s}h_0");//这里是公式
            if (FMIN < 0.0F)
            {
                TEXSW.WriteLine("-0.2N]$\\\\[9pt]");
                V2 = VC - 0.2 * Math.Abs(FMIN);
                ABC = -0.2* Math.Abs(FMIN);
                AS = 0.0F;
            }
            else
            {
                TEXSW.WriteLine("+0.056N]$\\\\[9pt]");
                if (FMIN <= A2)
                {
                    V2 = VC + 0.056 * Math.Abs(FMIN);
                    ABC = +0.056 * Math.Abs(FMIN);
                    AS = FMIN;
                }
                else
                {
                    V2 = VC + 0.056 * A2;
                    ABC = +0.056 * A2;
                    AS = A2;
                }
            }
            VN1 = FYV * LZ * H0 / JS;
            VC1 = V2;
            // The whole bracket, including the stirrup and axial terms, is divided by 0.85. This
            // matches the single "\frac{1}{0.85}[...]" printed in the LaTeX formula.
            VU = (VC1 + VN1) / 0.85;

            TEXSW.WriteLine($"\\indent$=\\frac{{1}}{{0.85}}[\\frac{{1.05}}{{{M1,4:F2}+1}}\\times{FT,4:F2}\\times{BC,6:F1}\\times{H0,6:F1}+{FYV,4:F0}\\times\\frac{{{JZS* Rcmjpj1.FASGJ(IDG),7:F1} }}{{{JS,4}}}\\times{H0,6:F1}+0.056\\times{AS,12:F0}]$\\\\[9pt]");
            TEXSW.WriteLine($"\\indent$={VU / 1000,9:F2}kN$\\\\[9pt]");


            if (FMIN < 0)
                TXTSW.WriteLine($" Vcal=(Vc+Vn+Vs)/γRa=({VC / 1000,9:F2}-{Math.Abs(ABC) / 1000,9:F2}+{VN1 / 1000,9:F2})/0.85={VU / 1000,9:F2}kN");
            else if (FMIN >= 0)
                TXTSW.WriteLine($" Vcal=(Vc+Vn+Vs)/γRa=({VC / 1000,9:F2}+{ABC / 1000,9:F2}+{VN1 / 1000,9:F2})/0.85={VU / 1000,9:F2}kN");
            TXTSW.Close();
            TEXSW.Close();

        }
        /// <summary>
        /// Variant driven by FCA and a caller-supplied GARA. The concrete term is based on fc·b·h0
        /// (VY), so no ft input is needed. GARA divides both VSIZE and VU, so a zero GARA makes
        /// both infinite.
        /// </summary>
        public static void CALCVCEAB(int ID1, double BC, double H0, int IDG, int JS, int JZS, int LH0, double BETAC, double DLAMY, double FCA, double FYV, double FMIN, double GARA, out double VSIZE, out double VU)
        {
            double VC;
            double A, V2, VY, LZ, ABC, A2;

            VY = FCA * BC * H0;//(式1)计算式1～式5中VY=fcbh0

            LZ = JZS * Rcmjpj1.FASGJ(IDG);//截面计算系数,见式2

            A = 0.7854 * ID1 * ID1;//箍筋截面积,见式3

            double BLFCA = FMIN / (FCA * A);//见式4
            double VC1, VN1, AS;
            FileStream TEXFS = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter TEXSW = new StreamWriter(TEXFS, Encoding.GetEncoding("GB2312"));

            FileStream TXTFS = new FileStream("text8.tex", FileMode.Append, FileAccess.Write);
            StreamWriter TXTSW = new StreamWriter(TXTFS);
            TEXSW.WriteLine($"$A=\\pi D_1^2/4=3.1416\\times{ID1,4}\\times{ID1,4}/4={A,9:F0}mm^2$\\\\[9pt]");
            TXTSW.WriteLine($" 1、计算地震下柱斜截面受剪尺寸限制条件");
            TEXSW.WriteLine("1、计算地震下柱斜截面受剪尺寸限制条件\\\\[9pt]");
            TEXSW.WriteLine($"$\\lambda=\\frac{{H_n}}{{2h_0}}=\\frac{{{LH0,6}}}{{2\\times{H0,6:F1} }}={DLAMY,6:F2}$\\\\[9pt]");
            // Unlike CALCVCE, the coefficient here is fixed at 0.2 and DLAMY is used as passed,
            // not recomputed.
            VSIZE = 0.2 * BETAC * VY / GARA;//(式5)
            TXTSW.WriteLine($" [Vy]=0.2Fc×b×h0/γRa=0.2×{FCA,4:F1}×{BC,5:F0}×{H0,5:F0}/{GARA,7:F4}={VSIZE,12:F1}N");
            TEXSW.WriteLine($"$[V_{{1E}}]=0.2f_cbh_0/\\gamma_{{Ra}}=0.2\\times{FCA,4:F1}\\times{BC,6:F1}\\times{H0,6:F1}/{GARA,6:F4}={VSIZE / 1000,7:F1}kN$\\\\[9pt]");
            string TEXT = $"20H 截面限制条件//! [Vy]={VSIZE / 1000,6:F1} kN";
            StaticParameter.TXT = TEXT;
            TXTSW.WriteLine($" 2、确定加固前柱的受剪承载力");
            TEXSW.WriteLine("2、确定加固前柱的受剪承载力\\\\[9pt]");

            TEXSW.WriteLine($"$\\lambda=\\frac{{H_n}}{{2h_0}}=\\frac{{{LH0,6}}}{{2\\times{H0,6:F1} }}={DLAMY,6:F2}");
            double M1;
            // The concrete term is 0.16·VY/(λ+1.5), with the lower bound 1.4 and the upper bound 3
            // built into the divisors: λ < 1.4 uses 2.9, λ > 3 uses 4.5, and λ = 2 uses 3.5. M1 =
            // 1 is what gets printed in the first case.
            if (DLAMY < 1.4)
            {
                VC = 0.16 * VY / 2.9;

                M1 = 1;
                TEXSW.WriteLine("<1.4$,\\ 取$\\lambda=1.4$\\\\[9pt]");
            }
            else if (DLAMY > 3.0F)
            {
                VC = 0.16 * VY / 4.5F;

                M1 = 3.0F;
                TEXSW.WriteLine(">3$,\\ 取$\\lambda=3$\\\\[9pt]");
            }
            else
            {
                VC = 0.16 * VY / (DLAMY + 1.5F);

                M1 = DLAMY;
                TEXSW.WriteLine("$\\\\[9pt]");
            }


            A2 = 0.3 * A * FCA;
            TEXSW.WriteLine($"$0.3f_cA=0.3\\times{FCA,4:F1}\\times{A,9:F0}={A2,9:F0}N$\\\\[9pt]");
            TEXSW.WriteLine("$V_{calE}=\\frac{1}{\\gamma_{Ra}}[\\frac{0.16}{\\lambda+1.5}f_cbh_0+f_{yv}\\frac{A_{sv}}{s}h_0");//这里是公式
            if (FMIN < 0.0F)
            {
                TEXSW.WriteLine("-0.16N]$\\\\[9pt]");
                // Tension here subtracts 0.16·|FMIN|, while compression adds 0.056·min(FMIN, A2)
                // as in CALCVCE.
                V2 = VC - 0.16 * Math.Abs(FMIN);
                ABC = -0.16 * Math.Abs(FMIN);
                AS = 0.0F;
            }
            else
            {
                TEXSW.WriteLine("+0.056N]$\\\\[9pt]");
                if (FMIN <= A2)
                {
                    V2 = VC + 0.056 * Math.Abs(FMIN);
                    ABC = + 0.056 * Math.Abs(FMIN);
                    AS = FMIN;
                }
                else
                {
                    V2 = VC + 0.056 * A2;
                    ABC = +0.056 * A2;
                    AS = A2;
                }
            }
            VN1 = FYV * LZ * H0 / JS;
            VC1 = V2;
            // The sum of the concrete-plus-axial term and the stirrup term is divided by GARA. For
            // example, V2 = 300,000, VN1 = 200,000 and GARA = 0.85 give VU ≈ 588,235 N.
            VU = (VC1 + VN1) / GARA;
            TEXSW.WriteLine($"\\indent$=\\frac{{1}}{{{GARA,6:F4} }}[\\frac{{0.16}}{{{M1,4:F2}+1.5}}\\times{FCA,4:F1}\\times{BC,6:F1}\\times{H0,6:F1}+{FYV,4:F0}\\times\\frac{{{JZS * Rcmjpj1.FASGJ(IDG),7:F1} }}{{{JS,4}}}\\times{H0,6:F1}+0.056\\times{AS,12:F0}]$\\\\[9pt]");
            TEXSW.WriteLine($"\\indent$={VU / 1000,9:F2}kN$\\\\[9pt]");

            if (FMIN < 0)
                TXTSW.WriteLine($" Vcal=(Vc+Vn+Vs)/γRa=({VC / 1000,9:F2}-{Math.Abs(ABC) / 1000,9:F2}+{VN1 / 1000,9:F2})/{ GARA,7:F4}={VU / 1000,9:F2}kN");
            else if (FMIN >= 0)
                TXTSW.WriteLine($" Vcal=(Vc+Vn+Vs)/γRa=({VC / 1000,9:F2}+{ABC / 1000,9:F2}+{VN1 / 1000,9:F2})/{ GARA,7:F4}={VU / 1000,9:F2}kN");
            TXTSW.Close();
            TEXSW.Close();
        }
    }
}

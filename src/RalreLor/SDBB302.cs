/*
 * Runs the flexural capacity check of a concrete beam strengthened with bonded fibre sheet or
 * plate, and writes every step twice: as LaTeX in temp9.tex (GB2312) and as plain text in
 * text8.tex. SDBB302 drives the calculation. HEAD3012 truncates text8.tex, writes the input
 * summary and returns the fibre properties. GETRM2 supplies a table factor, and FD723BC solves the
 * quadratic for the fibre strain and the compression depth. Every routine opens both files in
 * append mode and closes them before calling any routine that reopens them. The result string ends
 * up in StaticParameter.TXT.
 */
using System;
using System.IO;

namespace RalreLor
{
#pragma warning disable
    /// <summary>
    /// Stateless holder of static routines; the only data they share is the two report files on
    /// disk and the StaticParameter fields.
    /// </summary>
    class Sdbb302
    {
        /// <summary>
        /// Works in N and mm, with XMK in kN·m. Order: read material values, write the header
        /// through HEAD3012, compute the original beam's capacity, find the initial strain ε1 and
        /// the limiting ratio ξfb, solve for εf and x, then pick one of four moment formulas by
        /// where x falls. The result MU is in N·mm, printed as kN·m, and a summary is stored in
        /// StaticParameter.TXT.
        /// </summary>
        public static void SDBB302(int KEYID, string NMGJ, int IA, int IAB, int IB, int IH, int IBF, int IHF, int ICS, int ISS, int JSS, int KZY, int KDP, int NF, double AS, double ASB, double XMK, double BF, double ERW, double TF)
        {
            int KKK;
            double FS;
            double ES;
            double EPS;
            double YU;
            double AH;
            double Z;
            double EPSU;
            double AA;
            double ZC;
            double ES1;
            double EPSF;
            double AZFY;
            double AF;
            double XF;
            double AU;
            double XU;
            double EY;
            double MU = 0, MU1;
            double GGF;
            double YY1;
            double GGG;
            double OKM;
            double FFB = 0;
            double FBU = 0;
            double EC;
            double FE;
            double EF;
            string S3;
            double As = 0;
            double FYI;
            double FFBH;
            double CAS = 0;
            // EY takes the tension-steel cover a as a double, so that h0 = IH − EY below is
            // computed in floating point.
            EY = IA;
            // The results of these calls are printed later as f_cd (EC), ξb (AH), the concrete
            // modulus Ec (FE), Es (ES) and f_sd (FS); the whole calculation depends on these
            // values.
            Z = ICS; EC = Rallaren0.GETFCD(Z);
            Z = ICS; AH = Rcmbm.CKMAX(Z, ISS);
            Z = ICS; FE = Rcmdefle.GETEC(Z);//原构件混凝土弹性模量
            ES = Rallaren0.GETES(ISS);//钢筋的弹性模量
            FS = RcmTROS0.GETFSD(ISS);//原构件钢筋的抗拉强度
            // YY1 is h0 and is reused in every moment formula. For example IH=500 and IA=40 give
            // YY1=460.
            YY1 = IH - EY;//截面有效高度h0
            // HEAD3012 must run first because it recreates text8.tex and returns EF (fibre
            // modulus) and FFB (fibre strength). Later EPSU = FFB/EF depends on those two values,
            // and EPSF is not used after this call.
            HEAD3012(KEYID, NMGJ, IA, IAB, IB, IH, IBF, IHF, ICS, ISS, JSS, KZY, NF, AS, ASB, XMK, BF, ERW, TF, out EF, out EPSF, out FFB);


            // The default FileStream share mode still lets others read the file, but not write it.
            // Each writer is therefore closed before any callee reopens the same file, and a fresh
            // writer is opened afterwards.
            FileStream fil = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter con1 = new System.IO.StreamWriter(fil, System.Text.Encoding.GetEncoding("GB2312"));
            FileStream cfil = new FileStream("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            StreamWriter wwr = new StreamWriter(cfil);
            wwr.WriteLine(" 1、计算原梁受弯承载力");
            con1.WriteLine("1、计算原梁受弯承载力\\\\[9pt]");
            EY = IA;//初始数据受拉钢筋的距离
            // Both writers are closed here so that DBMMU0 can open the report files without an
            // IOException from a conflicting write handle.
            wwr.Close();
            con1.Close();
            // Writes the original beam's capacity check. Its outputs KKK and MU1 are not read
            // again in this method.
            CALLAREL.Bmmu0b.DBMMU0(EY, IAB, IB, IH, IBF, IHF, ICS, ISS, AH, FS, out KKK, AS, ASB, EC, out MU1);
            fil = System.IO.File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            con1 = new System.IO.StreamWriter(fil, System.Text.Encoding.GetEncoding("GB2312"));
            cfil = System.IO.File.Open("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            wwr = new StreamWriter(cfil);
            wwr.WriteLine(" 2、计算加固梁受弯承载力");
            con1.WriteLine("2、计算加固梁受弯承载力\\\\[9pt]");
            As = ES / FE;
            wwr.WriteLine(" α_{{Es}}=Es/Ec={0,9:F0}/{1,9:F0}={2,7:F3}", ES, FE, As);
            con1.WriteLine("$\\alpha_{{Es}}=E_s/E_c={0,9:F0}/{1,9:F0}={2,7:F3}$\\\\[9pt]", ES, FE, As);
            // XF is the fibre area nf·Bf·tf. For example, 2 layers × 0.167 mm × 200 mm give 66.8
            // mm².
            XF = NF * BF * Convert.ToDouble(TF);//截面面积
            wwr.WriteLine(" 在梁底粘贴的碳纤维带截面面积为：Af=nf×tf×Bf={0,1}×{1,5:F3}×{2,7:F0}={3,8:F1}mm^2", NF, TF, BF, XF);
            con1.WriteLine("在梁底粘贴的碳纤维带截面面积为：$A_f=n_ft_fB_f={0,1}\\times{1,5:F3}\\times{2,7:F0}={3,8:F1}mm^2$\\\\[9pt]", NF, TF, BF, XF);
            wwr.WriteLine(" ①截面受拉边缘混凝土初始应变ε1计算");
            con1.WriteLine("①截面受拉边缘混凝土初始应变$\\epsilon_1$计算\\\\[9pt]");
            con1.Close();
            wwr.Close();
            Sdbb301.FUNDX1(IAB, IB, IBF, IHF, AS, ASB, FE, ES, YY1, out YU, out AA);
            fil = System.IO.File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            con1 = new System.IO.StreamWriter(fil, System.Text.Encoding.GetEncoding("GB2312"));
            cfil = System.IO.File.Open("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            wwr = new StreamWriter(cfil);
            con1.WriteLine("加固前在第一阶段弯矩$M_{d1}$作用下，截面受拉边缘混凝土的初始应变为：\\\\[9pt]");
            // XMK is converted from kN·m to N·mm. For example XMK=50, IH=500, AA=150, FE=30000 and
            // YU=5e9 give 50e6·350/(30000·5e9) ≈ 1.17e-4. The printout shows YU/1e9 and ES1·1e4 so
            // the numbers stay short.
            ES1 = XMK * 1000000 * (IH - AA) / (FE * YU);
            con1.WriteLine("$\\epsilon_1=\\frac{{M_{{d1}}(h-x_1)}}{{E_cI_{{cr}}}}=\\frac{{{0,7:F2}\\times10^6\\times({1,4}-{2,7:F1})}}{{{3,9:F0}\\times{4,7:F2}\\times10^9}}={5,9:F3}\\times10^{{-4}}$\\\\[9pt]", XMK, IH, AA, FE, YU / 1000000000, ES1 * 10000);
            con1.WriteLine("②$\\xi_{fb}$的计算\\\\[9pt]");
            // AZFY = nf·Ef·tf in N/mm is the stiffness measure that chooses between the two κm1
            // formulas.
            AZFY = NF * EF * TF;
            con1.WriteLine("$n_fE_ft_f={0,2}\\times{1,9:F0}\\times{2,5:F3}={3,9:F1}N/mm$\\\\[9pt]", NF, EF, TF, AZFY);
            // Both formulas give 0.5 at 214000, so κm1 is continuous. For example AZFY=100000
            // gives 1−100000/428000 ≈ 0.766, and AZFY=300000 gives 107000/300000 ≈ 0.357.
            if (AZFY <= 214000)
            {
                OKM = 1.000 - AZFY / 428000;
                con1.WriteLine("$n_fE_ft_f\\le 214000,\\ \\kappa_{{m1}}=1-\\frac{{{0,9:F0} }}{{428000}}={1,6:F3}$\\\\[9pt]", AZFY, OKM);
            }
            else
            {
                OKM = 107000 / AZFY;
                con1.WriteLine("$n_fE_ft_f> 214000,\\ \\kappa_{{m1}}=\\frac{{107000}}{{{0,9:F0} }}={1,6:F3}$\\\\[9pt]", AZFY, OKM);
            }
            con1.Close();
            wwr.Close();
            // GETRM2 returns κm2 from the environment class KZY and the fibre grade JSS. It writes
            // to both files itself, which is why the writers were closed just before the call.
            FYI = GETRM2(KZY, JSS);
            fil = System.IO.File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            con1 = new System.IO.StreamWriter(fil, System.Text.Encoding.GetEncoding("GB2312"));
            cfil = System.IO.File.Open("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            wwr = new StreamWriter(cfil);
            // GGF is min(κm1, κm2), the strength reduction factor applied to the ultimate fibre
            // strain.
            GGF = OKM;
            if (FYI < OKM) GGF = FYI;
            wwr.WriteLine(" 纤维带强度折减因子取Km1, Km2较小值, 即Km={0,7:F3}", GGF);
            con1.WriteLine("纤维带强度折减因子取$\\kappa_{{m1}},\\ \\kappa_{{m2}}$较小值,\\ 即$\\kappa_m={0,7:F3}$\\\\[9pt]", GGF);
            // εfu = ffb/Ef. If HEAD3012 left both values at 0, this division is 0/0 and gives NaN.
            EPSU = FFB / EF;
            con1.WriteLine("$\\epsilon_{{fu}}=\\frac{{{0,7:F0} }}{{{1,9:F0} }}={2,8:F4}$\\\\[9pt]", FFB, EF, EPSU);
            // EPS here is the reduced strain κm·εfu. It is only printed, because every later path
            // overwrites EPS with the solved strain.
            EPS = GGF * EPSU;
            wwr.WriteLine(" εf=Km×εfu={0,7:F3}×{1,7:F4}={2,8:F6}", GGF, EPSU, EPS);
            con1.WriteLine("$\\epsilon_f=\\kappa_m\\epsilon_{{fu}}={0,7:F3}\\times{1,7:F4}={2,8:F6}$\\\\[9pt]", GGF, EPSU, EPS);
            // As becomes [εf] = min(0.007, 2εfu/3). For example εfu=0.01 gives 2/3·0.01 ≈ 0.00667,
            // which is below 0.007, so As=0.00667.
            As = 0.00700;
            if (As > 2 * EPSU / 3) As = 2 * EPSU / 3;
            wwr.WriteLine(" [εfmin]={0,8:F6}", As);
            // The note prints the reduced strain EPS against the limit As. It only records the
            // comparison and does not change EPS.
            if (EPS > As)
            {
                con1.WriteLine("$[\\epsilon_f]={0,8:F6}>min(\\frac{{2}}{{3}}\\epsilon_{{fu}},\\ 0.007)$取$[\\epsilon_f]={1,8:F3}$\\\\[9pt]", EPS, As);
                wwr.WriteLine(" [εf]=[εfmin]={0,8:F6}", As);
            }
            // ξfb = 0.8·εcu/(εcu+[εf]+ε1) with εcu=0.0033, so 0.00264 = 0.8·0.0033. For example
            // As=0.00667 and ES1=0.0005 give 0.00264/0.01047 ≈ 0.252.
            GGG = 0.00264 / (0.0033 + As + ES1);

            con1.WriteLine("$\\xi_{{fb}}=\\frac{{0.8\\epsilon_{{cu}}}}{{\\epsilon_{{cu}}+[\\epsilon_f]+\\epsilon_1}}=\\frac{{0.8\\times0.0033}}{{0.0033+{0,5:F3}+{1,9:F6} }}={2,8:F5}$\\\\[9pt]", As, ES1, GGG);
            // FFBH = ξfb·h is the depth bound separating the second and third moment cases. For
            // example 0.252·500 ≈ 126 mm.
            FFBH = GGG * IH;
            con1.WriteLine("$\\xi_{{fb}}h={0,8:F5}\\times{1,4}={2,6:F1}mm$\\\\[9pt]", GGG, IH, FFBH);
            con1.WriteLine("③加固后承载力计算\\\\[9pt]");
            con1.WriteLine("联立CJJ/T239-2016式(7.2.3-2)、(7.2.3-3)求解$\\epsilon_f,\\ x$\\\\[9pt]");
            // AU = Ef·Af is the quadratic's leading coefficient A. FD723BC divides B and C by it,
            // so Af = 0 would give infinite or NaN coefficients.
            AF = NF * BF * TF;
            AU = EF * NF * BF * TF;
            con1.WriteLine("方程系数$A=E_fA_f={0,9:F0}\\times{1,9:F3}={2,12:F0}N$\\\\[9pt]", EF, NF * BF * TF, AU);
            // For a rectangular section (IBF ≤ IB) the web width b is used. For a flanged section
            // the flange width b'f is tried first, assuming x stays inside the flange.
            if (IBF <= IB)
            {
                con1.Close();
                wwr.Close();
                // The outputs map by position: XU receives the normalised B, ZC the normalised C,
                // FBU the depth x and EPS the fibre strain εf.
                FD723BC(IB, IH, AF, AS, ASB, EF, ES1, EC, FS, AU, out XU, out ZC, out FBU, out EPS);
                fil = System.IO.File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
                con1 = new System.IO.StreamWriter(fil, System.Text.Encoding.GetEncoding("GB2312"));
                cfil = System.IO.File.Open("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
                wwr = new StreamWriter(cfil);
            }
            else
            {
                con1.WriteLine("先假设$x\\leq h'_f$取$b=b'_f$\\\\[9pt]");
                con1.Close();
                wwr.Close();
                FD723BC(IBF, IH, AF, AS, ASB, EF, ES1, EC, FS, AU, out XU, out ZC, out FBU, out EPS);
                fil = System.IO.File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
                con1 = new System.IO.StreamWriter(fil, System.Text.Encoding.GetEncoding("GB2312"));
                cfil = System.IO.File.Open("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
                wwr = new StreamWriter(cfil);
                // When the flange-width solution puts x below the flange, the coefficients are
                // rebuilt with the overhang force fcd(b'f−b)h'f taken out of B and C. The constant
                // term uses the web width b.
                if (FBU > IHF)
                {
                    con1.WriteLine("$x>h'_f$重新计算$x$\\\\[9pt]");
                    XU = EF * NF * BF * TF * (0.0033 + ES1) + FS * (AS - ASB) - EC * (IBF - IB) * IHF;
                    con1.WriteLine("$B=E_fA_f(\\epsilon_{cu}+\\epsilon_1)+f_{sd}(A_s-A'_s)-f_{cd}(b'_f-b)h'_f$\\\\[9pt]");
                    con1.WriteLine("$={0,9:F0}\\times{1,9:F3}\\times(0.0033+{2,7:F4})+{3,4:F0}\\times({4,8:F1}-{5,8:F1})$\\\\[9pt]", EF, NF * BF * TF, ES1, FS, AS, ASB);
                    con1.WriteLine("$-{0,5:F1}\\times({1,6}-{2,4})\\times{3,4}={4,12:F1}N$\\\\[9pt]", EC, IBF, IB, IHF, XU);
                    CAS = (FS * (AS - ASB) - EC * (IBF - IB) * IHF) * (0.0033 + ES1) - 0.8 * EC * IB * IH * 0.0033;
                    con1.WriteLine("$C=[f_{sd}(A_s-A'_s)-f_{cd}(b'_f-b)h'_f](\\epsilon_{cu}+\\epsilon_1)-0.8\\epsilon_{cu}f_{cd}bh$\\\\[9pt]");
                    con1.WriteLine("$=[{0,5:F0}\\times({1,8:F1}-{2,7:F1})-{3,5:F1}\\times({4,6}-{5,4})\\times{6,4}]\\times(0.0033+{7,8:F4})$\\\\[9pt]", FS, AS, ASB, EC, IBF, IB, IHF, ES1);
                    con1.WriteLine("$-0.8\\times0.0033\\times{0,5:F1}\\times{1,4}\\times{2,4}={3,12:F1}$\\\\[9pt]", EC, IB, IH, CAS);
                    con1.WriteLine("$A={0,12:F0},\\ B={1,12:F1},\\ C={2,12:F1}$\\\\[9pt]", AU, XU, CAS);
                    // Dividing by AU turns the equation into εf² + Bεf + C = 0, matching the form
                    // FD723BC solves.
                    XU = XU / AU;
                    CAS = CAS / AU;
                    con1.WriteLine("化为标准二次方程$\\epsilon^2_f+B\\epsilon_f+C=0$\\\\[9pt]");
                    con1.WriteLine("$A=1,\\ B={0,12:F5},\\ C={1,12:F5},\\ \\sqrt{{B^2-4C}}={2,15:F5}$\\\\[9pt]", XU, CAS, System.Math.Sqrt(XU * XU - 4 * CAS));
                    wwr.WriteLine(" 解方程A=1; B={0,12:F5}; C={1,12:F5}; Sq={2,15:F5}", XU, CAS, System.Math.Sqrt(XU * XU - 4 * CAS));
                    // Only the larger root is taken. With C < 0 the discriminant exceeds B², so
                    // this root is positive; a negative discriminant makes Math.Sqrt return NaN.
                    EPS = (-XU + System.Math.Sqrt(XU * XU - 4 * CAS)) / 2;
                    con1.WriteLine("$\\epsilon_f=\\frac{{-B+\\sqrt{{B^2-4C}}}}{{2}}=\\frac{{-({0,12:F5})+\\sqrt{{({1,12:F5})^2-4\\times({2,12:F5})}}}}{{2}}={3,9:F6}$\\\\[9pt]", XU, XU, CAS, EPS);
                    // From strain compatibility, x = 0.8εcu·h/(εcu+εf+ε1). For example h=500,
                    // εf=0.006 and ε1=0.0005 give 1.32/0.0098 ≈ 134.7 mm.
                    FBU = 0.00264 * IH / (0.0033 + EPS + ES1);
                    con1.WriteLine("$x=\\frac{{0.8\\epsilon_{{cu}}h}}{{\\epsilon_{{cu}}+\\epsilon_f+\\epsilon_1}}=\\frac{{0.8\\times0.0033\\times{0,4}}}{{0.0033+{1,7:F4}+{2,9:F6} }}={3,7:F1}mm$\\\\[9pt]", IH, EPS, ES1, FBU);
                    wwr.WriteLine(" x={{0.8×εcu×h}}/{{εcu+εf+ε1}}={{0.8×0.0033×{0,4}}}/{{0.0033+{1,7:F4}+{2,9:F6} }}={3,7:F1}mm", IH, EPS, ES1, FBU);
                }
            }
            con1.WriteLine("加固后受弯承载力计算\\\\[9pt]");
            // This block runs only for flanged sections and applies the strain limit As after the
            // depth has been settled.
            if (IBF > IB)
            {
                // If x is still within the flange, the b'f solution is repeated. It writes its
                // steps again and then recomputes x from the new εf.
                if (FBU < IHF)
                {
                    wwr.WriteLine(" x≤h'f, 不符合求解假定，需要重新求解。");
                    wwr.WriteLine(" 假设x≤h'f, 联立CJJ/T239-2016式(7.2.3-2)、(7.2.3-3)求解x,εf如下：");
                    con1.WriteLine("$x\\leq h'_f$,\\ 不符合求解假定，需要重新求解。\\\\[9pt]");
                    con1.WriteLine("假设$x_1\\leq h'_f$,\\ 联立CJJ/T239-2016式(7.2.3-2)、(7.2.3-3)求解$\\epsilon_f,\\ x$如下：\\\\[9pt]");
                    con1.Close();
                    wwr.Close();
                    FD723BC(IBF, IH, AF, AS, ASB, EF, ES1, EC, FS, AU, out XU, out ZC, out FBU, out EPS);
                    fil = System.IO.File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
                    con1 = new System.IO.StreamWriter(fil, System.Text.Encoding.GetEncoding("GB2312"));
                    cfil = System.IO.File.Open("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
                    wwr = new StreamWriter(cfil);
                    As = 0.00700;
                    if (As > 2 * EPSU / 3) As = 2 * EPSU / 3;
                    wwr.WriteLine(" [εfmin]={0,8:F6}", As);
                    if (EPS > As)
                    {
                        con1.WriteLine("$[\\epsilon_f]={0,8:F6}>min(\\frac{{2}}{{3}}\\epsilon_{{fu}},\\ 0.007)$取$[\\epsilon_f]={1,8:F3}$\\\\[9pt]", EPS, As);
                    }
                    FBU = 0.00264 * IH / (0.0033 + EPS + ES1);
                    con1.WriteLine("$x=\\frac{{0.8\\epsilon_{{cu}}h}}{{\\epsilon_{{cu}}+\\epsilon_f+\\epsilon_1}}=\\frac{{0.8\\times0.0033\\times{0,4}}}{{0.0033+{1,7:F4}+{2,9:F6} }}={3,7:F1}mm$\\\\[9pt]", IH, EPS, ES1, FBU);
                    wwr.WriteLine(" x={{0.8×εcu×h}}/{{εcu+εf+ε1}}={{0.8×0.0033×{0,4}}}/{{0.0033+{1,7:F4}+{2,9:F6} }}={3,7:F1}mm", IH, EPS, ES1, FBU);
                    con1.WriteLine("加固后受弯承载力计算\\\\[9pt]");
                }
                else
                {
                    con1.WriteLine("$x\\ge h'_f$,\\ 符合求解假定。\\\\[9pt]");
                    // If x lies at or below the flange depth, the earlier result is accepted, and
                    // only the [εf] limit is recomputed and reported.
                    As = 0.00700;
                    if (As > 2 * EPSU / 3) As = 2 * EPSU / 3;
                    wwr.WriteLine(" [εfmin]={0,8:F6}", As);
                    if (EPS > As)
                    {
                        con1.WriteLine("$[\\epsilon_f]={0,8:F6}>min(\\frac{{2}}{{3}}\\epsilon_{{fu}},\\ 0.007)$取$[\\epsilon_f]={1,8:F3}$\\\\[9pt]", EPS, As);
                    }
                }
            }
            // Four cases follow, chosen by x (FBU). For example 2a'=80, ξfb·h=126 and
            // ξb·h0=0.53·460≈244: x=60 takes this branch, x=100 the second, x=200 the third and
            // x=300 the last. A NaN x fails every comparison and falls to the last branch.
            if (FBU < 2 * IAB)
            {
                wwr.WriteLine(" x＜2a', 据CJJ/T239-2016式(7.2.3-8)");
                con1.WriteLine("$x<2a'_s$,\\ 据CJJ/T239-2016式(7.2.3-8)\\\\[9pt]");
                // The solved strain is capped at [εf] before it enters the moment formula; this
                // cap appears only in this branch and the next.
                if (EPS > As)
                {
                    con1.WriteLine("$\\epsilon_f>[\\epsilon_f]$取$\\epsilon_f=[\\epsilon_f]={0,7:F3}$\\\\[9pt]", As);
                    wwr.WriteLine(" εf>[εf]取εf=[εf]={0,7:F3}", As);
                    EPS = As;
                }
                con1.WriteLine("$M_u=f_{sd}A_s(h_0-a'_s)+E_f\\epsilon_fA_f(h-a'_s)$\\\\[9pt]");
                // Moments are taken about the compression steel. Steel gives fsd·As·(h0−a') and
                // fibre gives Ef·εf·Af·(h−a'). The result is in N·mm.
                MU = FS * AS * (YY1 - IAB) + EF * EPS * NF * BF * TF * (IH - IAB);
                con1.WriteLine("$={0,5:F0}\\times{1,8:F1}\\times({2,8:F1}-{3,3})+{4,9:F0}\\times{5,9:F6}\\times{6,8:F3}\\times({7,4}-{8,3})={9,9:F2}kN\\bullet m$\\\\[9pt]", FS, AS, YY1, IAB, EF, EPS, NF * BF * TF, IH, IAB, MU / 1000000);
                wwr.WriteLine(" Mu=Fsd×As×(h0-a')+Ef×εf×Af×(h-a')={0,9:F2}kN·m", MU / 1000000);
            }
            else if (FBU >= 2 * IAB && FBU <= FFBH)
            {
                // Covers 2a' ≤ x ≤ ξfb·h; both ends are inclusive. If ξfb·h < 2a', this branch can
                // never be taken.
                wwr.WriteLine(" 2a'≤x≤ξfb×h, 据CJJ/T239-2016式(7.2.3-4)");
                con1.WriteLine("$2a'_s\\le x\\le \\xi_{fb}h$,\\ 据CJJ/T239-2016式(7.2.3-4)\\\\[9pt]");
                if (EPS > As)
                {
                    con1.WriteLine("$\\epsilon_f>[\\epsilon_f]$取$\\epsilon_f=[\\epsilon_f]={0,7:F3}$\\\\[9pt]", As);
                    wwr.WriteLine(" εf>[εf]取εf=[εf]={0,7:F3}", As);
                    EPS = As;
                }
                con1.WriteLine("$M_u=f_{sd}A_s(h_0-\\xi_{fb}h/2)+E_f\\epsilon_fA_fh(1-\\xi_{fb}/2)$\\\\[9pt]");
                // The compression depth is fixed at ξfb·h here instead of the solved x. For
                // example the lever arm of the steel term is h0 − FFBH/2.
                MU = FS * AS * (YY1 - FFBH / 2) + EF * EPS * NF * BF * TF * IH * (1 - GGG / 2);
                con1.WriteLine("$={0,5:F0}\\times{1,8:F1}\\times({2,8:F1}-{3,8:F1}/2)$\\\\[9pt]", FS, AS, YY1, FFBH);
                con1.WriteLine("$+{0,9:F0}\\times{1,9:F6}\\times{2,8:F3}\\times{3,4}\\times(1-{4,7:F4}/2)={5,9:F2}kN\\bullet m$\\\\[9pt]", EF, EPS, NF * BF * TF, IH, GGG, MU / 1000000);
                wwr.WriteLine(" Mu=Fsd×As×(h0-ξfb×h/2)+Ef×εf×Af×h×(1-ξfb/2)={0,9:F2}kN·m", MU / 1000000);
            }
            else if ((FBU > FFBH) && FBU < AH * YY1)
            {
                // The third case is open on both ends: x > ξfb·h and x < ξb·h0. The solved EPS
                // goes into the moment without the [εf] cap.
                wwr.WriteLine(" ξfb×h<x≤ξb×h0, 据CJJ/T239-2016式(7.2.3-3-1)");
                con1.WriteLine("$\\xi_{fb}h<x\\leq \\xi_{b}h_0$,\\ 据CJJ/T239-2016式(7.2.3-3-1)\\\\[9pt]");
                if (IBF <= IB)
                {
                    con1.WriteLine("$M_u=f_{cd}bx(h_0-x/2)+f'_{sd}A'_s(h_0-a'_s)+E_f\\epsilon_fA_fa_s$\\\\[9pt]");
                    // Moments are taken about the tension steel. Concrete contributes
                    // fcd·b·x·(h0−x/2), the compression steel fsd·A's·(h0−a'), and the fibre
                    // Ef·εf·Af·a. The printout shows IH−IA as h0.
                    MU = EC * IB * FBU * (YY1 - FBU / 2) + FS * ASB * (YY1 - IAB) + EF * EPS * NF * BF * TF * IA;
                    con1.WriteLine("$={0,4:F1}\\times{1,4}\\times{2,8:F1}\\times({3,4}-{4,8:F1}/2)+{5,5:F0}\\times{6,8:F1}\\times({7,4}-{8,3})$\\\\[9pt]", EC, IB, FBU, IH - IA, FBU, FS, ASB, IH - IA, IAB);
                    con1.WriteLine("$+{0,9:F0}\\times{1,9:F6}\\times{2,8:F2}\\times{3,3}={4,9:F2}kN\\bullet m$\\\\[9pt]", EF, EPS, NF * BF * TF, IA, MU / 1000000);
                    wwr.WriteLine(" Mu=Fcd×b×x×(h0-x/2)+F'sd×A's×(h0-a's)+Ef×εf×Af×as={0,9:F2}kN·m", MU / 1000000);
                }
                else if (IBF > IB)
                {
                    con1.WriteLine("$M_u=f_{cd}bx(h_0-x/2)+f_{cd}(b'_f-b)h'_f(h_0-h'_f/2)+f'_{sd}A'_s(h_0-a'_s)+E_f\\epsilon_fA_fa_s$\\\\[9pt]");
                    // This adds the flange overhang term fcd(b'f−b)h'f(h0−h'f/2) to the
                    // rectangular-case sum.
                    MU = EC * IB * FBU * (YY1 - FBU / 2) + EC * (IBF - IB) * IHF * (YY1 - IHF / 2.0) + FS * ASB * (YY1 - IAB) + EF * EPS * NF * BF * TF * IA;
                    con1.WriteLine("$={0,4:F1}\\times{1,4}\\times{2,8:F1}\\times({3,4}-{4,8:F1}/2)+{5,4:F1}\\times({6,6}-{7,4})\\times{8,3}\\times({9,4}-{10,3}/2)$\\\\[9pt]", EC, IB, FBU, IH - IA, FBU, EC, IBF, IB, IHF, IH - IA, IHF);
                    con1.WriteLine("$+{0,5:F0}\\times{1,8:F1}\\times({2,4}-{3,8:F1}/2)+{4,9:F0}\\times{5,9:F6}\\times{6,8:F2}\\times{7,3}={8,9:F2}kN\\bullet m$\\\\[9pt]", FS, ASB, IH - IA, IAB, EF, EPS, NF * BF * TF, IA, MU / 1000000);
                    wwr.WriteLine(" Mu=Fcd×b×x×(h0-x/2)+Fcd×(b'f-b)×h'f×(h0-h'f/2)+F'sd×A's×(h0-a's)+Ef×εf×Af×as={0,9:F2}kN·m", MU / 1000000);
                }
            }
            else
            {
                // The final case also catches x exactly equal to ξb·h0. The capacity then comes
                // from the balanced depth ξb·h0 alone, with no steel or fibre term.
                wwr.WriteLine(" x≥ξb×h0, 此为超筋梁，取x=ξb×h0计算");
                con1.WriteLine("$x\\geq \\xi_{b}h_0$,\\ 此为超筋梁，取$x=\\xi_{b}h_0$计算\\\\[9pt]");
                if (IBF <= IB)
                {
                    con1.WriteLine("$M_u=f_{cd}bh^2_0\\xi_b(1-\\xi_b/2)$\\\\[9pt]");
                    // fcd·b·h0²·ξb(1−ξb/2). For example fcd=13.8, b=250, h0=460 and ξb=0.53 give
                    // about 345 kN·m.
                    MU = EC * IB * YY1 * YY1 * AH * (1 - AH / 2);
                    con1.WriteLine("$={0,4:F1}\\times{1,4}\\times{2,8:F1}^2\\times{3,5:F3}\\times(1-{4,5:F3}/2)={5,9:F2}kN\\bullet m$\\\\[9pt]", EC, IB, YY1, AH, AH, MU / 1000000);
                    wwr.WriteLine(" Mu=Fcd×b×h0^2×ξb×(1-ξb/2)={0,9:F2}kN·m", MU / 1000000);
                }
                else
                {
                    con1.WriteLine("$M_u=f_{cd}(b'_f-b)h'_f(h_0-h'_f/2)+f_{cd}bh^2_0\\xi_b(1-\\xi_b/2)$\\\\[9pt]");
                    MU = EC * (IBF - IB) * IHF * (YY1 - IHF / 2.0) + EC * IB * YY1 * YY1 * AH * (1 - AH / 2);
                    con1.WriteLine("$={0,4:F1}\\times({1,6}-{2,4})\\times{3,3}\\times({4,4}-{5,3}/2)$\\\\[9pt]", EC, IBF, IB, IHF, IH - IA, IHF);
                    con1.WriteLine("$+{0,4:F1}\\times{1,4}\\times{2,8:F1}^2\\times{3,5:F3}\\times(1-{4,5:F3}/2)={5,9:F2}kN\\bullet m$\\\\[9pt]", EC, IB, YY1, AH, AH, MU / 1000000);
                    wwr.WriteLine(" Mu=Fcd×(b'f-b)h'f(h0-h'f/2)+Fcd×b×h0^2×ξb×(1-ξb/2)={0,9:F2}kN·m", MU / 1000000);
                }
            }
            // 0.000001·MU converts N·mm to kN·m for the one-line summary of x and Mu.
            S3 = string.Format("x={0,7:F1}mm,Mu={1,12:F2}kN·m", FBU, 0.000001 * MU);
            // The summary is handed out through a static field, so each call overwrites the
            // previous result.
            StaticParameter.TXT = S3;
            con1.WriteLine("\\end{document}");
            wwr.Close(); con1.Close();
        }

        /// <summary>
        /// Returns κm2 for environment class KZY (1 or 0) and fibre grade code JSS, and writes the
        /// lookup to both report files. Any other KZY writes nothing and returns 0, and a JSS
        /// missing from the cases leaves 0.
        /// </summary>
        public static double GETRM2(int KZY, int JSS)
        {
            double GA = 0;

            FileStream fil = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter con1 = new System.IO.StreamWriter(fil, System.Text.Encoding.GetEncoding("GB2312"));
            FileStream cfil = new FileStream("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            StreamWriter wwr = new StreamWriter(cfil);
            if (KZY == 1)
            {
                // Grades 3400, 3000, 2400 and 2000 share one factor; 2900 and the pair 2200/1500
                // each have their own.
                switch (JSS)
                {
                    case (3400):
                    case (3000):
                    case (2400):
                    case (2000):
                        {
                            GA = 0.85;
                            break;
                        }
                    case (2900):
                        {
                            GA = 0.75;
                            break;
                        }
                    case (2200):
                    case (1500):
                        {
                            GA = 0.65;
                            break;
                        }
                }
                wwr.WriteLine(" 查CJJ/T239-2016表7.2.3, 得I类环境下Km2={0,7:F2}", GA);
                con1.WriteLine("查CJJ/T239-2016表7.2.3,\\ 得I类环境下$\\kappa_{{m2}}={0,7:F2}$\\\\[9pt]", GA);
            }
            else if (KZY == 0)
            {
                // This table has the same grade groups as above but lower factors for 2900 and
                // 2200/1500; the 0.85 group is unchanged.
                switch (JSS)
                {
                    case (3400):
                    case (3000):
                    case (2400):
                    case (2000):
                        {
                            GA = 0.85;
                            break;
                        }
                    case (2900):
                        {
                            GA = 0.70;
                            break;
                        }
                    case (2200):
                    case (1500):
                        {
                            GA = 0.50;
                            break;
                        }
                }
                wwr.WriteLine(" 查CJJ/T239-2016表7.2.3, 得II,III,IV类环境下Km2={0,7:F2}", GA);
                con1.WriteLine("查CJJ/T239-2016表7.2.3,\\ 得II,III,IV类环境下$\\kappa_{{m2}}={0,7:F2}$\\\\[9pt]", GA);
            }
            wwr.Close();
            con1.Close();
            return GA;
        }
        /// <summary>
        /// Solves Aεf² + Bεf + C = 0 for the fibre strain and then derives the compression depth X
        /// for section width IB. AA is the coefficient A = Ef·Af and must be non-zero. BB and CA
        /// return the normalised B and C, and both files receive each step.
        /// </summary>
        public static void FD723BC(int IB, int IH, double AF, double AS, double ASB, double EF, double EPS1, double FC, double FY, double AA, out double BB, out double CA, out double X, out double EPSF)
        {
            // B = Ef·Af(εcu+ε1) + fy(As−A's) in N, with εcu fixed at 0.0033.
            BB = EF * AF * (0.0033 + EPS1) + FY * (AS - ASB);
            FileStream fil = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter con1 = new System.IO.StreamWriter(fil, System.Text.Encoding.GetEncoding("GB2312"));
            FileStream cfil = new FileStream("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            StreamWriter wwr = new StreamWriter(cfil);
            con1.WriteLine("$B=E_fA_f(\\epsilon_{cu}+\\epsilon_1)+f_{sd}(A_s-A'_s)$\\\\[9pt]");
            con1.WriteLine("$={0,9:F0}\\times{1,9:F3}\\times(0.0033+{2,7:F4})+{3,4:F0}\\times({4,8:F1}-{5,8:F1})={6,12:F1}N$\\\\[9pt]", EF, AF, EPS1, FY, AS, ASB, BB);
            // C = fy(As−A's)(εcu+ε1) − 0.8εcu·fc·b·h. The concrete term is usually the larger one,
            // which makes C negative and guarantees a real positive root.
            CA = FY * (AS - ASB) * (0.0033 + EPS1) - 0.8 * FC * IB * IH * 0.0033;
            con1.WriteLine("$C=f_{sd}(A_s-A'_s)(\\epsilon_{cu}+\\epsilon_1)-0.8\\epsilon_{cu}f_{cd}bh$\\\\[9pt]");
            con1.WriteLine("$={0,5:F0}\\times({1,8:F1}-{2,7:F1})\\times(0.0033+{3,8:F4})-0.8\\times0.0033\\times{4,5:F1}\\times{5,4}\\times{6,4}$\\\\[9pt]", FY, AS, ASB, EPS1, FC, IB, IH);
            con1.WriteLine("$={0,12:F1}N$\\\\[9pt]", CA);
            con1.WriteLine("$A={0,12:F0},\\ B={1,12:F1},\\ C={2,12:F1}$\\\\[9pt]", AA, BB, CA);
            // After normalisation the root is (−B+√(B²−4C))/2. For example B=0.01 and C=−0.0001
            // give (−0.01+√0.0005)/2 ≈ 0.00618.
            BB = BB / AA;
            CA = CA / AA;
            con1.WriteLine("化为标准二次方程$\\epsilon^2_f+B\\epsilon_f+C=0$\\\\[9pt]");
            con1.WriteLine("$A=1,\\ B={0,12:F5},\\ C={1,12:F5},\\ \\sqrt{{B^2-4C}}={2,15:F5}$\\\\[9pt]", BB, CA, System.Math.Sqrt(BB * BB - 4 * CA));
            wwr.WriteLine(" 解方程A=1; B={0,12:F5}; C={1,12:F5}; Sq={2,15:F5}", BB, CA, System.Math.Sqrt(BB * BB - 4 * CA));
            EPSF = (-BB + System.Math.Sqrt(BB * BB - 4 * CA)) / 2;
            con1.WriteLine("$\\epsilon_f=\\frac{{-B+\\sqrt{{B^2-4C}}}}{{2}}=\\frac{{-({0,12:F5})+\\sqrt{{({1,12:F5})^2-4\\times({2,12:F5})}}}}{{2}}={3,9:F6}$\\\\[9pt]", BB, BB, CA, EPSF);
            // 0.00264 = 0.8·0.0033. The depth is inversely proportional to the total strain
            // εcu+εf+ε1.
            X = 0.00264 * IH / (0.0033 + EPSF + EPS1);
            con1.WriteLine("$x=\\frac{{0.8\\epsilon_{{cu}}h}}{{\\epsilon_{{cu}}+\\epsilon_f+\\epsilon_1}}=\\frac{{0.8\\times0.0033\\times{0,4}}}{{0.0033+{1,7:F4}+{2,9:F6} }}={3,7:F1}mm$\\\\[9pt]", IH, EPSF, EPS1, X);
            wwr.WriteLine(" x={{0.8×εcu×h}}/{{εcu+εf+ε1}}={{0.8×0.0033×{0,4}}}/{{0.0033+{1,7:F4}+{2,9:F6} }}={3,7:F1}mm", IH, EPSF, EPS1, X);
            wwr.Close();
            con1.Close();
        }
        /// <summary>
        /// Computes the reduction factor Km from the layer count and writes it to both files. SKM
        /// is a value parameter, so the caller's variable is not updated.
        /// </summary>
        public static void CALKM(int NF, double EF, double TF, double SKM)
        {
            FileStream fil = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter con1 = new System.IO.StreamWriter(fil, System.Text.Encoding.GetEncoding("GB2312"));
            FileStream cfil = new FileStream("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            StreamWriter wwr = new StreamWriter(cfil);
            // A single layer, or NF ≤ 0, takes Km = 1 with nothing written.
            if (NF <= 1) SKM = 1.0;
            if (NF > 1)
            {
                // For example NF=2, EF=230000 and TF=0.167 give 1.16 − 76820/308000 ≈ 0.911, which
                // the next check caps to 0.9.
                SKM = 1.16 - NF * EF * TF / 308000;
                con1.WriteLine("$K_m=1.16-\\frac{{n_fE_ft_f}}{{308000}}=1.16-\\frac{{{0,2}\\times{1,9:F0}\\times{2,6:F3} }}{{308000}}={3,5:F3}$\\\\[9pt]", NF, EF, TF, SKM);
                wwr.WriteLine(" Km=1.16-(Nf×Ef×tf)/308000=1.16-({0,2}×{1,9:F0}×{2,6:F3})/308000={3,5:F3}", NF, EF, TF, SKM);
                if (SKM > 0.9)
                {
                    SKM = 0.9;
                    wwr.WriteLine(" 取Km=0.9");
                    con1.WriteLine("取$K_m=0.9$\\\\[9pt]");
                }
            }
            wwr.Close();
            con1.Close();
        }
        /// <summary>
        /// Starts the report. It recreates text8.tex, writes the heading and section figure through
        /// Swritex, lists the section and material inputs in temp9.tex, and reads the fibre
        /// properties through ScsbmF. XM2 means different things per KEYID: the design moment γ0·Md
        /// for 301/303, fibre width for 302, and fibre area for 304.
        /// </summary>
        public static void HEAD3012(int KEYID, string NMGJ, int IA, int IAB, int IB, int IH, int IBF, int IHF, int ICS, int ISS, int JSS, int KZY, int NF, double AS, double ASB, double XMK, double XM2, double ERW, double TF, out double EF, out double EPSF, out double FFB)
        {
            EF = 0;
            EPSF = 0;
            FFB = 0;
            int YEAR;
            int MONTH;
            int DAY;
            string ljj;
            double FFBS, EPSFU;
            double Z, EC, ES, FS;
            // The current date is passed to TEXHEADD for the report heading.
            System.DateTime TODAY = System.DateTime.Now;
            int KEY = IA;
            YEAR = TODAY.Year;
            MONTH = TODAY.Month;
            DAY = TODAY.Day;
            // FileMode.Create truncates text8.tex, so this call must come before any other writer
            // of that file in a run. temp9.tex is only ever appended.
            FileStream cfil = new FileStream("text8.tex", System.IO.FileMode.Create, System.IO.FileAccess.Write);
            StreamWriter wwr = new StreamWriter(cfil);
            // All four KEYID cases pass 301 to TEXFIGPC and differ only in title text. TEXHEADD
            // takes KEYID and NMGJ from StaticParameter, not from these parameters.
            if (KEYID == 301)
            {
                ljj = "粘纤维布梁的设计";
                Swritex.TEXHEADD(YEAR, MONTH, DAY, StaticParameter.KEYID, StaticParameter.NMGJ, ljj);
                wwr.WriteLine(" 粘纤维布梁的设计");
                Swritex.TEXFIGPC(301, IB, IH, IBF, IHF, IHF, KEY, 0, ASB);
            }
            else if (KEYID == 302)
            {
                wwr.WriteLine(" 粘纤维布梁的复核");
                ljj = "粘纤维布梁的复核";
                Swritex.TEXHEADD(YEAR, MONTH, DAY, StaticParameter.KEYID, StaticParameter.NMGJ, ljj);
                Swritex.TEXFIGPC(301, IB, IH, IBF, IHF, IHF, KEY, 0, ASB);
            }
            else if (KEYID == 303)
            {
                wwr.WriteLine(" 粘纤维板梁的设计");
                ljj = "粘纤维板梁的设计";
                Swritex.TEXHEADD(YEAR, MONTH, DAY, StaticParameter.KEYID, StaticParameter.NMGJ, ljj);
                Swritex.TEXFIGPC(301, IB, IH, IBF, IHF, IHF, KEY, 0, ASB);
            }
            else if (KEYID == 304)
            {
                wwr.WriteLine(" 粘纤维板梁的复核");
                ljj = "粘纤维板梁的复核";
                Swritex.TEXHEADD(YEAR, MONTH, DAY, StaticParameter.KEYID, StaticParameter.NMGJ, ljj);
                Swritex.TEXFIGPC(301, IB, IH, IBF, IHF, IHF, KEY, 0, ASB);
            }
            // text8.tex is still held open by wwr here. temp9.tex is opened separately, and the
            // two writers target different files.
            FileStream fil = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter con1 = new System.IO.StreamWriter(fil, System.Text.Encoding.GetEncoding("GB2312"));
            con1.WriteLine("四、输入信息\\\\");
            con1.WriteLine("1、原构件信息\\\\");
            con1.WriteLine("\\begin{tabbing}");
            con1.WriteLine("\\hspace{{4em}}\\=\\ 截面宽度：\\ $b={0,4}mm$\\\\", IB);
            con1.WriteLine("\\>截面高度：  \\ $h={0,4}mm$\\\\", IH);
            con1.WriteLine("\\>截面受压翼缘宽度：\\ $b'_f={0,5}mm$\\\\", IBF);
            con1.WriteLine("\\>截面受压翼缘高度：\\ $h'_f={0,4}mm$\\\\", IHF);
            con1.WriteLine("\\>受拉钢筋合力点至砼近边距离：\\ $a={0,3}mm$\\\\", IA);
            // The a' row is printed only when compression steel exceeds 0.01 mm², so a zero A's
            // leaves it out.
            if (ASB > 0.01)
            {
                con1.WriteLine("\\>受压钢筋合力点至砼近边距离：\\ $a'={0,3}mm$\\\\", IAB);
            }
            con1.WriteLine("\\>混凝土强度等级：\\ C{0,2}\\\\", ICS);
            // Grades up to 235 are labelled R, all higher grades HRB.
            if (ISS <= 235)
            {
                con1.WriteLine("\\>钢筋强度等级：  \\ R{0,3}\\\\", ISS);
            }
            else
            {
                con1.WriteLine("\\>钢筋强度等级：  \\ HRB{0,3}\\\\", ISS);
            }
            con1.WriteLine("\\>受拉钢筋截面积：\\ $A_s={0,7:F1}mm^2$\\\\", AS);
            con1.WriteLine("\\>受压钢筋截面积：\\ $A'_s={0,7:F1}mm^2$\\\\", ASB);
            con1.WriteLine("\\end{tabbing}");
            con1.WriteLine("2、加固信息\\\\");
            con1.WriteLine("\\begin{tabbing}");
            // Both writers are closed before WRITEFB/WRITEFP, which write to the report
            // themselves. EF, EPSF and FFB come back from these calls; for a KEYID outside 301–304
            // they stay 0.
            if ((KEYID == 301) || (KEYID == 302))
            {
                wwr.Close(); con1.Close();
                ScsbmF.WRITEFB(JSS, out EF, out EPSF, out FFBS, out FFB, out EPSFU);
                fil = System.IO.File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
                con1 = new StreamWriter(fil, System.Text.Encoding.GetEncoding("GB2312"));
                cfil = System.IO.File.Open("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
                wwr = new StreamWriter(cfil);
                con1.WriteLine("\\>纤维布层数：\\ $n_f={0,2}$\\\\", NF);
                con1.WriteLine("\\>单层纤维布厚：\\ $t_f={0,7:F3}mm$\\\\", TF);
                if (KEYID == 302)
                {
                    con1.WriteLine("\\>纤维布宽：\\ $b_f={0,7:F1}mm$\\\\", XM2);
                }
            }
            else if ((KEYID == 303) || (KEYID == 304))
            {
                wwr.Close(); con1.Close();
                ScsbmF.WRITEFP(JSS, out EF, out EPSF, out FFBS, out FFB, out EPSFU);
                fil = System.IO.File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
                con1 = new StreamWriter(fil, System.Text.Encoding.GetEncoding("GB2312"));
                cfil = System.IO.File.Open("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
                wwr = new StreamWriter(cfil);
                con1.WriteLine("\\>纤维板层数：\\ $n_f={0,2}$\\\\", NF);
                con1.WriteLine("\\>单层纤维板厚：\\ $t_f={0,7:F3}mm$\\\\", TF);
                if (KEYID == 304)
                {
                    con1.WriteLine("\\>纤维板截面面积：\\ $A_f={0,7:F1}mm^2$\\\\", XM2);
                }
            }
            // These values are read here only for printing, and SDBB302 reads them again on its
            // own.
            Z = ICS; EC = Rallaren0.GETFCD(Z);
            ES = Rallaren0.GETES(ISS);
            FS = RcmTROS0.GETFSD(ISS);
            if ((KEYID == 301) || (KEYID == 303))
            {
                wwr.WriteLine(" Fy={0,4:F0}MPa, Mok={1,7:F2}kN-m; γ0×Md={2,9:F2}kN-m", FS, XMK, XM2);
            }
            else if (KEYID == 302)
            {
                wwr.WriteLine(" Fy={0,4:F0}MPa, Mok={1,7:F2}kN-m; 后配As={2,9:F2}mm^2", FS, XMK, XM2);
            }
            else if (KEYID == 304)
            {
                wwr.WriteLine(" Fy={0,4:F0}MPa, Mok={1,7:F2}kN-m; Af={2,9:F2}mm^2", FS, XMK, XM2);
            }
            con1.WriteLine("\\end{tabbing}");
            con1.WriteLine("3、荷载和地震设防信息\\\\");
            con1.WriteLine("\\begin{tabbing}");
            if (KZY == 1)
            {
                con1.WriteLine("\\hspace{4em}\\=\\ 环境分类：\\ I类环境\\\\");
            }
            else if (KZY == 0)
            {
                con1.WriteLine("\\hspace{4em}\\=\\ 环境分类：\\ II、III、Ⅳ类环境\\\\");
            }
            // XMK above 0.1 kN·m counts as a preload moment Md1 acting on the original section;
            // smaller values are reported as Md1 = 0.
            if (XMK > 0.1)
            {
                wwr.WriteLine(" 考虑二次受力, 作用在原截面上的弯矩组合值Md1={0,7:F2}kN·m", XMK);
                con1.WriteLine("\\> 考虑二次受力,\\ 作用在原截面上的弯矩组合值$ M_{{d1}}={0,7:F2}kN\\bullet m$\\\\", XMK);
            }
            else
            {
                wwr.WriteLine(" 不考虑二次受力Md1=0");
                con1.WriteLine("\\> 不考虑二次受力$ M_{d1}=0$\\\\");
            }
            con1.WriteLine("\\>非抗震设计\\\\");
            wwr.WriteLine(" 非抗震设计");
            if ((KEYID == 301) || (KEYID == 303))
            {
                wwr.WriteLine(" 弯矩设计值γ0×M={0,12:F2}kN·m", XM2);
                con1.WriteLine("\\>弯矩设计值$\\gamma_0 M_d={0,12:F2}kN\\bullet m$\\\\", XM2);
            }
            else if (KEYID == 302)
            {
                // For the sheet check, XM2 is the sheet width, so Af = nf·tf·bf. For example
                // 2·0.167·200 = 66.8 mm².
                wwr.WriteLine(" 纤维布截面积Af=nf×tf×bf={0,1}×{1,5:F3}×{2,9:F3}={3,7:F1}mm^2", NF, TF, XM2, NF * TF * XM2);
                con1.WriteLine("\\>纤维布截面积$A_f=n_ft_fb_f={0,1}\\times{1,5:F3}\\times{2,9:F3}={3,7:F1}mm^2$\\\\", NF, TF, XM2, NF * TF * XM2);
            }
            else if (KEYID == 304)
            {
                wwr.WriteLine(" 纤维板截面积Af={0,7:F1}mm^2", XM2);
                con1.WriteLine("\\>纤维板截面积$A_f={0,7:F1}mm^2$\\\\", XM2);
            }
            con1.WriteLine("\\end{tabbing}");
            wwr.WriteLine(" b={0,4}mm, h={1,5}mm, a={2,3}mm, a'={3,3}mm, As={4,8:F1}mm, A's={5,8:F1}mm^2", IB, IH, IA, IAB, AS, ASB);
            con1.WriteLine("五、计算系数\\\\");
            con1.WriteLine("\\hspace{{2em}}1、原钢筋抗拉、抗压强度$f_{{sd}}=f'_{{sd}}={0,4:F0}N/mm^2$\\\\", FS);
            con1.WriteLine("\\hspace{{3.5em}}钢筋弹性模量$E_s={0,9:F0}N/mm^2$\\\\", ES);
            con1.WriteLine("\\hspace{{2em}}2、原混凝土轴心抗压强度$f_{{cd}}={0,4:F1}N/mm^2$\\\\", EC);
            con1.WriteLine("六、计算\\\\");
            // Both files are left closed, so SDBB302 can reopen them in append mode.
            wwr.Close();
            con1.Close();
        }
    }
#pragma warning restore
}

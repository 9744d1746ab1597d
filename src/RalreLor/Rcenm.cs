/*
 * Checks the capacity of rectangular reinforced-concrete sections in two static routines: RCRSLC
 * for eccentric tension and RCENM for eccentric compression. Each routine appends a LaTeX
 * calculation sheet to temp9.tex (written in GB2312) and a short plain-text summary to text8.tex,
 * then puts a one-line verdict into StaticParameter.TXT for the caller. Material values come from
 * helper routines such as GETFCD, GETFT, GETFY and CKMAX; the value from CKMAX is used and printed
 * as ξb. Axial forces arrive in kN and moments in kN·m, but the arithmetic runs in N and mm, so
 * results are scaled by 1000 or 1.0E+6 when printed.
 */
using System;
using IO = System.IO;

namespace RalreLor
{
	//===========================================================================
	//   导出子程序 RCRSLC、RCENM
	//     生成 temp9.tex 包含计算书,text8.tex 包含输出数据
	//---------------------------------------------------------------------------
	internal class Rcenm
	{
		//子程序
		public static void RCRSLC(int IA, int IB, int IH, int ICS, int KSS, int KDZ, double AS, 
								   double ASBAR, double GARA, double XM2, double ZL, out double ZU)
		{
			// Lengths are in mm, stresses in N/mm^2 and forces in N inside the calculation; ZL is
			// in kN and XM2 in kN·m.
			double XI, ALPHA1, X, H0, FC, FT, FY, FY1, M, EI, E, NU1, E1;
            string SJG;
    //  可计算矩形截面的单向偏心受拉构件的承载力
    //  KDZ =0   非抗震验算;KDZ=1  抗震验算

			ZU = 0;
			// The concrete grade number (for example 30 for C30) sets ALPHA1: it is 1.0 up to 50,
			// 0.94 from 80, and linear in between.
			double SB = (double)ICS;
			if (SB <= 50.0)
			{
				ALPHA1 = 1.0;
				XI = 0.8;
			}
			else if (SB >= 80.0)
			{
				ALPHA1 = 0.94;
				XI = 0.74;
			}
			else
			{
				// Example: ICS = 65 gives ALPHA1 = 1.0 - 0.06 × 15 / 30 = 0.97.
				ALPHA1 = 1.0 - 0.06 * (SB - 50.0) / 30.0;
				XI = 0.8 - 0.06 * (SB - 50.0) / 30.0;
			}

			// E holds the cover a and M holds the width b, both taken from integer inputs.
			E = (double)IA;
			M = (double)IB;
			double H = (double)IH;
			// Effective depth h0 = h - a; for example h = 500 and a = 40 give h0 = 460.
			H0 = H - E;
    //如均匀受压或者构件为弯起钢筋，则 a 取保护层厚度；如沿构件截面两边均匀布筋，则取箍筋外边到纵筋重心的距离

//	建立临时文档 temp9.tex 准备输出计算书
            
            IO.FileStream readerFile =
                new IO.FileStream("temp9.tex", IO.FileMode.Append, IO.FileAccess.Write);
            // Both files are opened in Append mode, so every call adds to what earlier calls
            // wrote; the caller decides when to start the files fresh.
            IO.StreamWriter WD = new IO.StreamWriter(readerFile,
                System.Text.Encoding.GetEncoding("GB2312")); //写入至文件

            IO.FileStream readerFile2 =
                new IO.FileStream("text8.tex", IO.FileMode.Append, IO.FileAccess.Write);
            // No encoding is given here, so text8.tex uses the StreamWriter default, unlike the
            // GB2312 sheet.
            IO.StreamWriter WD2 = new IO.StreamWriter(readerFile2); //写入至文件

            WD2.WriteLine(@" 矩形单向偏心受拉构件承载力复核");
//	输出原始条件
            WD2.WriteLine(" N={0,8:F2} kN; M={1,9:F2}kN·m; As={2,7:F1}; A's={3,7:F1}mm^2", ZL, XM2, AS, ASBAR);
            WD2.WriteLine(" b={0,6:F0}; a=a'={1,3}mm; h={2,6:F0}; h={3,6:F0};mm", M, E, H, H - E);
            // FC and FT come from the grade; sum is the value printed as ξb and later bounds ξ in
            // the large-eccentricity case.
            FC = Rallaren0.GETFCD(SB);
            FT = Rcmjpj1.GETFT(SB);
            double sum = Rcmbm.CKMAX(SB, KSS);
            // KSS picks the steel strengths: below 250 gives 210, 250–309 gives 270, 310–339 gives
            // 300, exactly 400 gives 360. Every other value, including 340–399 and anything above
            // 400, falls through to FY = 435 and FY1 = 410.
            if (KSS < 250)
            {
                WD2.WriteLine(" C{0,2}; Fy=F'y= 210 N/mm^2; Fc={1,4:F1} N/mm^2; ξb={2,5:F3}", ICS, FC, sum);
                FY = 210.0;
                FY1 = 210.0;
            }
            else if (KSS >= 250 && KSS < 310)
            {
                WD2.WriteLine(" C{0,2}; Fy=F'y= 270 N/mm^2; Fc={1,4:F1} N/mm^2; ξb={2,5:F3}", ICS, FC, sum);
                FY = 270.0;
                FY1 = 270.0;
            }
        else if(KSS >= 310 && KSS < 340) {
                WD2.WriteLine(" C{0,2}; Fy=F'y= 300 N/mm^2; Fc={1,4:F1} N/mm^2; ξb={2,5:F3}", ICS, FC, sum);
                FY = 300.0;
                FY1 = 300.0;
            }
            else if (KSS == 400)
            {
                WD2.WriteLine(" C{0,2} Fy=F'y= 360 N/mm^2; Fc={1,4:F1} N/mm^2; ξb={2,5:F3}", ICS, FC, sum);
                FY = 360.0;
                FY1 = 360.0;
            }
            else
            {
                WD2.WriteLine(" C{0,2} Fy= 435, F'y= 410 N/mm^2; Fc={1,4:F1} N/mm^2; ξb={2,5:F3}", ICS, FC, sum);
                FY = 435.0;
                FY1 = 410.0;
            }

            double A1 = 0.45 * FT * M * H / FY;
            double RORX1 = 0.002 * M * H;
            if (RORX1 < A1)
            {
                RORX1 = A1;
            }

            // Only a positive tension force is checked; zero or negative input writes a warning
            // and leaves ZU at 0.
            if (ZL > 0)
            {
                WD.WriteLine(@"①求偏心距\\[9pt]");
                if (KDZ == 0)
                {
                    // e0 in mm is 1000·M/N. For example, XM2 = 50 kN·m and ZL = 200 kN give e0 =
                    // 250 mm.
                    EI = 1000.0 * XM2 / ZL;
                    WD.WriteLine(@"$e_0=\frac{{M}}{{N}}=\frac{{{0,12:F2}\times10^3}}{{{1,9:F1} }}={2,7:F1}mm$\\[9pt]", XM2, ZL, EI);
                }
                else
                {
                    // In the seismic case the moment is first multiplied by GARA before dividing
                    // by N.
                    EI = GARA * 1000.0 * XM2 / ZL;
                    WD.WriteLine(@"$e_0=\frac{{\gamma_{{Ra}}M}}{{N}}=\frac{{{0,6:F4}\times{1,12:F2}\times10^3}}{{{2,9:F1} }}={3,7:F1}mm$\\[9pt]", GARA, XM2, ZL, EI);
                }

                // The section counts as small-eccentricity tension when e0 ≤ h/2 - a. With h = 500
                // and a = 40 the limit is 210 mm, so e0 = 250 mm goes to the large-eccentricity
                // branch.
                if (EI <= 0.5 * H - E)  // 小偏心受拉
                {
                    WD.WriteLine(@"$e_0\leq 0.5(h_0-a'_s)=0.5\times({0,4}-{1,3})={2,4}mm$属于小偏心受拉\\[9pt]", IH - IA, IA, IH / 2 - IA);
                    WD.WriteLine(@"②计算配筋\\[9pt]");

                    // e and e' are the distances from the force to the two steel layers. Both are
                    // positive in this branch because e0 ≤ h/2 - a.
                    double E1E = 0.5 * H - EI - E;
                    double E2E = EI + 0.5 * H - E;
                    WD.WriteLine(@"$e=h/2-e_0-a_s=0.5\times{0,5}-{1,7:F1}-{2,3}={3,6:F1}mm$\\[9pt]", IH, EI, IA, E1E);
                    WD.WriteLine(@"$e'=h/2+e_0-a_s=0.5\times{0,5}+{1,7:F1}-{2,3}={3,6:F1}mm$\\[9pt]", IH, EI, IA, E2E);
                    WD2.WriteLine(" e0={0,6:F1} mm; e={1,6:F1} mm; e'={2,6:F1} mm", EI, E1E, E2E);
                    if (KDZ == 1)
                    {
                        // Seismic capacities are divided by 0.85; the printed formula labels this
                        // divisor γRE.
                        ZU = FY * ASBAR * (H0 - E) / (0.85 * E1E);
                        WD.WriteLine(@"$N_u=\frac{{f_yA'_s(h_0-a_s)}}{{\gamma_{{RE}}e}}=\frac{{{0,4:F0}\times{1,7:F1}\times({2,4}-{3,3})}}{{0.85\times{4,7:F1} }}={5,8:F2}kN$\\[9pt]", FY, ASBAR, IH - IA, IA, E1E, ZU * 0.001);
                        NU1 = FY * AS * (H0 - E) / (0.85 * E2E);
                        WD.WriteLine(@"$N_{{u1}}=\frac{{f_yA_s(h_0-a_s)}}{{\gamma_{{RE}}e'}}=\frac{{{0,4:F0}\times{1,7:F1}\times({2,4}-{3,3})}}{{0.85\times{4,7:F1} }}={5,8:F2}kN$\\[9pt]", FY, AS, IH - IA, IA, E2E, NU1 * 0.001);
                    }
                    else
                    {
                        ZU = FY * ASBAR * (H0 - E) / E1E;
                        WD.WriteLine(@"$N_u=\frac{{f_yA'_s(h_0-a_s)}}{{e}}=\frac{{{0,4:F0}\times{1,7:F1}\times({2,4}-{3,3})}}{{{4,7:F1} }}={5,8:F2}kN$\\[9pt]", FY, ASBAR, IH - IA, IA, E1E, ZU * 0.001);
                        NU1 = FY * AS * (H0 - E) / E2E;
                        WD.WriteLine(@"$N_{{u1}}=\frac{{f_yA_s(h_0-a_s)}}{{e'}}=\frac{{{0,4:F0}\times{1,7:F1}\times({2,4}-{3,3})}}{{{4,7:F1} }}={5,8:F2}kN$\\[9pt]", FY, AS, IH - IA, IA, E2E, NU1 * 0.001);
                    }

                    WD2.WriteLine(" Nu={0,9:F1} Nu1={1,9:F1}N, 取小者", ZU, NU1);
                    // Each steel layer gives its own capacity, and the smaller governs. ZU stays
                    // in N and is shown in kN.
                    if (NU1 < ZU)
                    {
                        ZU = NU1;
                    }

                    WD.WriteLine(@"取两者较小者，得$N_u={0,8:F2}kN$\\[9pt]", ZU * 0.001);

                    WD2.WriteLine(@" 小偏心受拉e0={0,8:F1} mm; Nu={1,7:F2}kN", EI, ZU * 0.001);
                    SJG = string.Format(@"小偏心受拉e0={0,8:F1} mm; Nu={1,7:F2}kN", EI, ZU * 0.001);
					StaticParameter.TXT = SJG;
                }
                else    // 大偏心受拉
                {
                    WD.WriteLine(@"$e_0>0.5(h_0-a'_s)=0.5\times({0,4}-{1,3})={2,4}mm$属于大偏心受拉\\[9pt]", IH - IA, IA, IH / 2 - IA);
                    WD.WriteLine(@"②计算配筋\\[9pt]");

                    // For large eccentricity, e = e0 - h/2 + a and e' = e0 + h/2 - a. For example,
                    // e0 = 250, h = 500 and a = 40 give e = 40 and e' = 460.
                    E1 = EI - 0.5 * H + E;
                    double E2 = EI + 0.5 * H - E;
                    WD.WriteLine(@"$e=e_0-h/2+a'_s={0,7:F1}-0.5\times{1,5}+{2,3}={3,6:F1}mm$\\[9pt]", EI, IH, IA, E1);
                    WD.WriteLine(@"$e'=e_0+h/2-a'_s={0,7:F1}+0.5\times{1,5}-{2,3}={3,6:F1}mm$\\[9pt]", EI, IH, IA, E2);

                    WD.WriteLine(@"$\xi=(1+\frac{e}{h_0})-\sqrt{(1+\frac{e}{h_0})^2-\frac{2(f_yA_se-f'_yA'_se')}{\alpha_1f_cbh^2_0}}$\\[9pt]");
                    // ξ is the smaller root of the equilibrium quadratic. If the term under the
                    // root is negative, Math.Sqrt returns NaN; NaN fails both tests below, so
                    // control reaches the final else branch.
                    X = 1.0 + E1 / H0 - Math.Sqrt(Math.Pow(1.0 + E1 / H0, 2.0) - 2.0 * (FY * AS * E1 - FY1 * ASBAR * E2)
                                      / (ALPHA1 * FC * M * H0 * H0));
                    WD.WriteLine(@"\indent$=(1+\frac{{{0,7:F1} }}{{{1,4}}})-\sqrt{{(1+\frac{{{2,7:F1} }}{{{3,4}}})^2-\frac{{2({4,4:F0}\times{5,7:F1}\times{6,7:F1}-{7,4:F0}\times{8,7:F1}\times{9,7:F1})}}{{{10,4:F2}\times{11,4:F1}\times{12,4}\times{13,4}^2}}}}$\\[9pt]",
                        E1, IH - IA, E1, IH - IA, FY, AS, E1, FY1, ASBAR, E2, ALPHA1, FC, IB, IH - IA);
                    WD.WriteLine(@"\indent$={0,7:F3}", X);
                    WD2.WriteLine(" e0={0,6:F1} mm; e={1,6:F1} mm; e'={2,6:F1} mm,ξ={3,5:F3}", EI, E1, E2, X);
                    // Three cases follow. ξ below 2a/h0 takes moments about the compression steel.
                    // ξ between 2a/h0 and ξb uses force equilibrium. ξ above ξb caps ξ at ξb and
                    // also computes a second limit NU1.
                    if (X < 2.0 * E / H0)
                    {
                        WD.WriteLine(@"<\frac{{2a'_s}}{{h_0}}=\frac{{2\times{0,3}}}{{{1,4}}}={2,7:F3}$\\[9pt]", IA, IH - IA, 2.0 * E / H0);
                        if (KDZ == 1)
                        {
                            ZU = FY * AS * (H0 - E) / (0.85 * E2);
                            WD.WriteLine(@"$N_u=\frac{{f_yA_s(h_0-a'_s)}}{{\gamma_{{RE}}e'}}=\frac{{{0,4:F0}\times{1,7:F1}\times({2,4}-{3,3})}}{{0.85\times{4,7:F1} }}={5,8:F2}kN$\\[9pt]", FY, AS, IH - IA, IA, E2, ZU * 0.001);
                        }
                        else
                        {
                            ZU = FY * AS * (H0 - E) / E2;
                            WD.WriteLine(@"$N_u=\frac{{f_yA_s(h_0-a'_s)}}{{e'}}=\frac{{{0,4:F0}\times{1,7:F1}\times({2,4}-{3,3})}}{{{4,7:F1} }}={5,8:F2}kN$\\[9pt]", FY, AS, IH - IA, IA, E2, ZU * 0.001);
                        }
                    }
                    else if (2.0 * E / H0 <= X && X <= sum)
                    {
                        WD.WriteLine(@"\geq\frac{{2a'_s}}{{h_0}}=\frac{{2\times{0,3}}}{{{1,4}}}={2,7:F3}$,\ 且$\leq\xi_b={3,5:F3}$\\[9pt]",
                            IA, IH - IA, 2.0 * E / H0, sum);
                        if (KDZ == 1)
                        {
                            // Here ξ is valid, so the concrete force α1·fc·b·ξ·h0 is subtracted
                            // from the net steel tension.
                            ZU = (FY * AS - FY1 * ASBAR - ALPHA1 * FC * M * H0 * X) / 0.85;
                            WD.WriteLine(@"$N_u=(f_yA_s-f'_yA'_s-\alpha_1f_cb\xi h_0)/\gamma_{{RE}}=({0,4:F0}\times{1,7:F1}-{2,4:F0}\times{3,7:F1}-{4,4:F2}\times{5,4:F1}\times{6,4}\times{7,5:F3}\times{8,4})/0.85={9,8:F2}kN$\\[9pt]",
                                FY, AS, FY1, ASBAR, ALPHA1, FC, IB, X, IH - IA, ZU * 0.001);
                        }
                        else
                        {
                            ZU = FY * AS - FY1 * ASBAR - ALPHA1 * FC * M * H0 * X;
                            WD.WriteLine(@"$N_u=f_yA_s-f'_yA'_s-\alpha_1f_cb\xi h_0={0,4:F0}\times{1,7:F1}-{2,4:F0}\times{3,7:F1}-{4,4:F2}\times{5,4:F1}\times{6,4}\times{7,5:F3}\times{8,4}={9,8:F2}kN$\\[9pt]",
                            FY, AS, FY1, ASBAR, ALPHA1, FC, IB, X, IH - IA, ZU * 0.001);
                        }
                    }
                    else
                    {
                        WD.WriteLine(@">\xi_b={0,5:F3}$\\[9pt]", sum);
                        if (KDZ == 1)
                        {
                            // ξ is replaced by ξb. NU1 is the concrete term α1·fc·b·ξb·h0²·(1 -
                            // 0.5ξb), and the smaller of ZU and NU1 is kept further down.
                            ZU = (FY * AS - FY1 * ASBAR - ALPHA1 * FC * M * H0 * sum) / 0.85;
                            WD.WriteLine(@"$N_u=(f_yA_s-f'_yA'_s-\alpha_1f_cb\xi_bh_0)/\gamma_{{RE}}=({0,4:F0}\times{1,7:F1}-{2,4:F0}\times{3,7:F1}-{4,4:F2}\times{5,4:F1}\times{6,4}\times{7,5:F3}\times{8,4})/0.85={9,12:F2}kN$\\[9pt]",
                            FY, AS, FY1, ASBAR, ALPHA1, FC, IB, sum, IH - IA, ZU * 0.001);
                            NU1 = ALPHA1 * FC * M * sum * H0 * H0 * (1.0 - 0.5 * sum) / 0.85;
                            WD.WriteLine(@"$N_{{u1}}=[\alpha_1f_cb\xi_bh^2_0(1-0.5\xi_b)]/\gamma_{{RE}}=[{0,4:F2}\times{1,4:F1}\times{2,4}\times{3,5:F3}\times{4,4}(1-0.5\times{5,5:F3})]/0.85={6,12:F2}kN$\\[9pt]",
                                ALPHA1, FC, IB, sum, IH - IA, sum, NU1 * 0.001);
                        }
                        else
                        {
                            WD.WriteLine(@"$N_u=f_yA_s-f'_yA'_s-\alpha_1f_cb\xi_bh_0$\\[9pt]");
                            ZU = FY * AS - FY1 * ASBAR - ALPHA1 * FC * M * H0 * sum;
                            WD.WriteLine(@"$={0,4:F0}\times{1,7:F1}-{2,4:F0}\times{3,7:F1}-{4,4:F2}\times{5,4:F1}\times{6,4}\times{7,5:F3}\times{8,4}={9,12:F2}kN$\\[9pt]",
                                FY, AS, FY1, ASBAR, ALPHA1, FC, IB, sum, IH - IA, ZU * 0.001);
                            WD.WriteLine(@"$N_{{u1}}=\alpha_1f_cb\xi_bh^2_0(1-0.5\xi_b)$\\[9pt]");
                            NU1 = ALPHA1 * FC * M * sum * H0 * H0 * (1.0 - 0.5 * sum);
                            WD.WriteLine(@"$={0,4:F2}\times{1,4:F1}\times{2,4}\times{3,5:F3}\times{4,4}(1-0.5\times{5,5:F3})={6,12:F2}kN$\\[9pt]",
                                ALPHA1, FC, IB, sum, IH - IA, sum, NU1 * 0.001);
                        }
                        if (NU1 < ZU)
                        {
                            ZU = NU1;
                        }

                        WD.WriteLine(@"取两者较小者，得$N_u={0,8:F2}kN$\\[9pt]", ZU * 0.001);
                    }

                    // ZU is in N and ZL in kN, so ZU is scaled by 0.001 before the comparison that
                    // decides satisfied or not satisfied.
                    if (ZU * 0.001 >= ZL)
                    {
                        WD2.WriteLine(@" 大偏拉e0={0,8:F1}mm;Nu={1,7:F2}kN≥N满足。", EI, ZU * 0.001);
                        SJG = string.Format(@"大偏拉e0={0,8:F1}mm;Nu={1,7:F2}kN≥N满足。", EI, ZU * 0.001);
                    }
                    else
                    {
                        WD2.WriteLine(@" 大偏拉e0={0,8:F1}mm;Nu={1,7:F2}kN＜N不满足。", EI, ZU * 0.001);
                        SJG = string.Format(@"大偏拉e0={0,8:F1}mm;Nu={1,7:F2}kN＜N不满足。", EI, ZU * 0.001);
                    }
					StaticParameter.TXT = SJG;
                }
            }
            else if (ZL <= 0)
            {
                // A non-positive ZL only writes this message; neither sheet gets a calculation.
                WD2.WriteLine(@" 受拉复核，拉力应填正数！");
                StaticParameter.TXT = "受拉复核，拉力应填正数！";
            }
            // Closing both writers flushes them; the files are written only up to this point.
            WD.Close();
            WD2.Close();
        }

        //---------------------------------------------------------------------------------
		// 矩形截面偏心受压构件：已知轴力 N 和配筋，求弯矩 M
		//
		//  INPUT
		//--------
		// IA              保护层厚度 a
		// IB              截面宽度 b
		// IH              沿弯矩作用方向的边长 h
		// ICS             混凝土强度等级
		// ISS             钢筋强度等级
		// KDZ             0 是非抗震 1 是抗震
		// AS              As
		// ASB             A's
		// E0              偏心距
		// ZL              轴向力
		// LABC            构件类型
		// LH0             构件计算长度
		// XM1DM2          M1/M2
		//
		//=======================================
		public static void RCENM(int IA, int IB, int IH, int ICS, int ISS, int KDZ, double AS, double ASB, ref double E0, 
	                               double ZL, int LABC, int LH0, double XM1DM2,
		                 out int KEYPD, out double XM)
		{
			// Local working values for the compression check; XM returns the moment in N·mm and E0
			// is passed in and returned by reference.
			double XI, ALPHA1, X, H0, TPCQ, EI, X1;
			string SJG;
			// KEYPD starts at 1, meaning the member's own second-order bending is considered. It
			// drops to 0 only when the slenderness test below passes.
			KEYPD = 1;
			XM = 0;

			double A = (double)IA;
			double B, C;

			double FC = Rallaren0.GETFCD((double)ICS);   // dblFC
			double FY = Rallaren1.GETFY(ISS);            // dblFY
			// For a seismic check with LABC of 2 or less, FC is taken from GETFCMA instead of
			// GETFCD.
			if (KDZ == 1)
			{
				if (LABC <= 2)
				{
					FC = Bmmu0AB.GETFCMA((double)ICS);
				}
			}

			double SB = (double)ICS;
			if (SB <= 50.0)
			{
				ALPHA1 = 1.0;
				XI = 0.8;
			}
			else if (SB >= 80.0)
			{
				ALPHA1 = 0.94;
				XI = 0.74;
			}
			else
			{
				ALPHA1 = 1.0 - 0.06 * (SB - 50.0) / 30.0;
				XI = 0.8 - 0.06 * (SB - 50.0) / 30.0;
			}

			// sum is the value printed as ξb, based on the concrete grade and ISS.
			double sum = Rcmbm.CKMAX(SB, ISS);
			B = (double)IB;
			double H = (double)IH;
			H0 = H - IA;
			double HC;
			//   建立临时文档 temp9.tex 准备输出计算书
			IO.FileStream readerFile =
                new IO.FileStream("temp9.tex", IO.FileMode.Append, IO.FileAccess.Write);
			IO.StreamWriter WD = new IO.StreamWriter(readerFile,
                System.Text.Encoding.GetEncoding("GB2312"));   //写入至文件

            IO.FileStream readerFile2 =
                new IO.FileStream("text8.tex", IO.FileMode.Append, IO.FileAccess.Write);
			IO.StreamWriter WD2 = new IO.StreamWriter(readerFile2);    //写入至文件
			WD2.WriteLine(@" b={0,6:F0}; h={1,6:F0}; a={2,3}mm; C{3,2}; Fy={4,4:F0}MPa; As={5,7:F1}; A's={6,7:F1}mm^2",
             B, H, IA, ICS, FY, AS, ASB);

			// The additional eccentricity ea is the larger of h/30 and 20 mm. For example, h = 450
			// gives 15, so ea = 20; h = 900 gives ea = 30.
			HC = H / 30.0;
			if (HC < 20.0)
			{
				HC = 20.0;
			}

			// RC is printed as the radius of gyration i. For example, h = 400 gives RC = 115.6 mm.
			double RC = 0.289 * H;
			// RN is the axial ratio N/(fc·b·h) with N converted to newtons. It chooses GAMARE in
			// the seismic case and stays 1.0 otherwise.
			double RN = 1000.0 * ZL / (FC * B * H);
			double GAMARE = 1.0;

			if (KDZ == 0)
			{
				WD.WriteLine(@"$M_1/M_2={0,6:F3},\ N={1,12:F2}kN$,\ 非抗震设计\\[9pt]", XM1DM2, ZL);
			}
			else
			{
				WD.WriteLine(@"$M_1/M_2={0,6:F3},\ N={1,12:F2}kN$\\[9pt]", XM1DM2, ZL);
				WD.WriteLine(@"抗震设计,\ $n=\frac{{N}}{{f_cbh}}=\frac{{{0,12:F0} }}{{{1,4:F1}\times{2,4}\times{3,4}}}={4,5:F2}", 
                    1000.0 * ZL, FC, IB, IH, RN);
				// The seismic factor GAMARE is 0.75 when the axial ratio is below 0.15 and 0.8
				// otherwise. Non-seismic checks keep 1.0, so later formulas can multiply by it
				// unconditionally.
				if (RN < 0.15)
				{
					GAMARE = 0.75;
					WD.WriteLine(@",\ $按规范应取$\gamma_{RE}=0.75$\\[9pt]");
				}
				else
				{
					GAMARE = 0.8;
					WD.WriteLine(@",\ $按规范应取$\gamma_{RE}=0.80$\\[9pt]");
				}
			}

			WD.WriteLine(@"$h_0=h-a_s={0,5}-{1,3}={2,5}mm$\\[9pt]", IH, IA, IH - IA);
			// This ei is the starting value; each compression branch below overwrites EI with its
			// own value.
			EI = E0 + HC;
			WD.WriteLine(@"$e_a$取$\frac{{h}}{{30}}$和$20mm$的较大值，即取$e_a={0,7:F1}mm$\\[9pt]", HC);

			//*** 判断是否考虑自身挠曲二阶效应
			if (XM1DM2 > 0.9)
			{
				WD.WriteLine(@"$M_1/M_2>0.9$,\ 考虑自身挠曲二阶效应\\[9pt]");
			}
			else
			{
				WD.WriteLine(@"$i=0.29h_c={0,7:F2}mm$\\[9pt]", RC);
				WD.WriteLine(@"$M_1/M_2 \leq 0.9$\\[9pt]");

				// LH0 / RC is computed in double. For example, LH0 = 4000 and RC = 115.6 give
				// 34.6; with M1/M2 = 0.5 the limit is 28, so second-order effects are considered
				// and KEYPD stays 1.
				if (LH0 / RC <= 34.0 - 12.0 * XM1DM2)
				{
					WD.WriteLine(@"且$\frac{{l_c}}{{i}}=\frac{{{0,7}}}{{{1,7:F2} }}={2,6:F2}\leq 34-12(M_1/M_2)={3,6:F2}$不考虑自身挠曲二阶效应\\[9pt]",
                        LH0, RC, LH0 / RC, 34.0 - 12.0 * XM1DM2);
					KEYPD = 0;
				}
				else
				{
                    WD.WriteLine(@"但$\frac{{l_c}}{{i}}=\frac{{{0,7}}}{{{1,7:F2} }}={2,6:F2}>34-12(M_1/M_2)={3,6:F2}$须考虑自身挠曲二阶效应\\[9pt]",
                        LH0, RC, LH0 / RC, 34.0 - 12.0 * XM1DM2);
					KEYPD = 1;
				}
			}

			WD2.WriteLine(@" Lc={0,7}mm; N={1,8:F2} kN; ea={2,8:F2} mm", LH0, ZL, HC);

			WD.WriteLine(@"①判断大小偏压\\[9pt]");

			WD.WriteLine(@"$N_b=\alpha_1f_cbh_0\xi_b+f_y(A'_s-A_s)$\\[9pt]");
            // Nb is the balanced axial capacity in N. The unfactored N (1000·ZL) is compared with
            // it, in both the seismic and non-seismic cases.
            double N0 = ALPHA1 * FC * B * H0 * sum + FY * (ASB - AS);
            WD.WriteLine(@"\indent$={0,4:F2}\times{1,4:F1}\times{2,4}\times{3,4}\times{4,5:F3}+{5,4:F0}\times({6,7:F1}-{7,7:F1})={8,12:F2}kN$\\[9pt]",
						   ALPHA1, FC, IB, IH - IA, sum, FY, ASB, AS, N0 * 0.001);
			WD2.WriteLine(" Nb={0,8:F1} kN", N0 * 0.001);

            // N ≥ Nb takes the small-eccentricity branch; otherwise the large-eccentricity branch
            // runs.
            if (1000.0 * ZL >= N0) // N≥N_b
            {
				if (KDZ == 0)    // 非抗震
				{
					WD.WriteLine(@"$N>N_b$,\ 是小偏心受压。\\[9pt]");
				}
				else if (KDZ == 1)
				{
					WD.WriteLine(@"$\gamma_{RE}N>N_b$,\ 是小偏心受压。\\[9pt]");
				}

				WD.WriteLine(@"②计算截面受压区高度\\[9pt]");
				if (KDZ == 0) // 非抗震
				{
					WD.WriteLine(@"$x=(\frac{N-f'_yA'_s-\frac{0.8}{\xi_b-0.8}f_yA_s}");
				}
				else if (KDZ == 1)
				{
					WD.WriteLine(@"$x=(\frac{\gamma_{RE}N-f'_yA'_s-\frac{0.8}{\xi_b-0.8}f_yA_s}");
				}

				WD.WriteLine(@"{\alpha_1f_cbh_0-\frac{1}{\xi_b-0.8}f_yA_s})h_0$\\[9pt]");

                if (KDZ == 0) // 非抗震
				{
                    // This is a linear solve for x, with the tension steel stress taken as varying
                    // linearly between ξ = 0.8 and ξb; sum - 0.8 appears in both numerator and
                    // denominator.
                    X1 = H0 * (1000.0 * ZL - FY * ASB - 0.8 * FY * AS / (sum - 0.8)) / (ALPHA1 * FC * B * H0 - FY * AS / (sum - 0.8));

                    WD.WriteLine(@"\indent$=(\frac{{{0,12:F1}-{1,4:F0}\times{2,7:F1}-\frac{{0.8}}{{{3,5:F3}-0.8}}\times{4,4:F0}\times{5,7:F1} }}{{{6,4:F2}\times{7,4:F1}\times{8,4}\times{9,4}-\frac{{1}}{{{10,5:F3}-0.8}}\times{11,4:F0}\times{12,7:F1} }})\times{13,4}={14,7:F1}$mm\\[9pt]", 
						1000.0 * ZL, FY, ASB, sum, FY, AS, ALPHA1, FC, IB, IH - IA, sum, FY, AS, IH - IA, X1);
				}
				else
				{
                    X1 = H0 * (GAMARE * 1000.0 * ZL - FY * ASB - 0.8 * FY * AS / (sum - 0.8)) / (ALPHA1 * FC * B * H0 - FY * AS / (sum - 0.8));
                    WD.WriteLine(@"\indent$=(\frac{{{0,9:F1}-{1,4:F0}\times{2,7:F1}-\frac{{0.8}}{{{3,5:F3}-0.8}}\times{4,4:F0}\times{5,7:F1} }}{{{6,4:F2}\times{7,4:F1}\times{8,4}\times{9,4}-\frac{{1}}{{{10,5:F3}-0.8}}\times{11,4:F0}\times{12,7:F1} }})\times{13,4}={14,7:F1}$mm\\[9pt]", 
						GAMARE * 1000.0 * ZL, FY, ASB, sum, FY, AS, ALPHA1, FC, IB, IH - IA, sum, FY, AS, IH - IA, X1);
				}

				WD.WriteLine(@"③计算偏心距$e_0$\\[9pt]");
				if (KDZ == 0) // 非抗震
				{
					WD.WriteLine(@"$e=\frac{\alpha_1f_cbx(h_0-0.5x)+f'_yA'_s(h_0-a'_s)}{N}$\\[9pt]");
                    // TPCQ is the eccentricity e found from moments about the tension steel: the
                    // concrete and compression steel moments divided by N.
                    TPCQ = (ALPHA1 * FC * B * X1 * (H0 - 0.5 * X1) + FY * ASB * (H0 - IA)) / (1000.0 * ZL);
                    WD.WriteLine(@"\indent$=\frac{{{0,4:F2}\times{1,4:F1}\times{2,4}\times{3,7:F1}\times({4,4}-0.5\times{5,7:F1})+{6,4:F0}\times{7,7:F1}\times({8,4}-{9,3})}}{{{10,9:F0} }}$\\[9pt]", 
						ALPHA1, FC, IB, X1, IH - IA, X1, FY, ASB, IH - IA, IA, 1000.0 * ZL);
				}
				else
				{
					WD.WriteLine(@"$e=\frac{\alpha_1f_cbx(h_0-0.5x)+f'_yA'_s(h_0-a'_s)}{\gamma_{RE}N}$\\[9pt]");
                    TPCQ = (ALPHA1 * FC * B * X1 * (H0 - 0.5 * X1) + FY * ASB * (H0 - IA)) / (GAMARE * 1000.0 * ZL);
                    WD.WriteLine(@"\indent$=\frac{{{0,4:F2}\times{1,4:F1}\times{2,4}\times{3,7:F1}\times({4,4}-0.5\times{5,7:F1})+{6,4:F0}\times{7,7:F1}\times({8,4}-{9,3})}}{{{10,9:F0} }}$\\[9pt]", 
						ALPHA1, FC, IB, X1, IH - IA, X1, FY, ASB, IH - IA, IA, GAMARE * 1000.0 * ZL);
				}

				WD.WriteLine(@"\indent$={0,10:F1}mm$\\[9pt]", TPCQ);

                // Converting e to ei uses ei = e - h/2 + a. For example, e = 300, h = 500 and a =
                // 40 give ei = 90.
                EI = TPCQ - 0.5 * IH + IA;
				WD.WriteLine(@"$e_i=e-h/2+a_s={0,7:F1}-{1,4}/2+{2,3}={3,7:F1}mm$\\[9pt]", TPCQ, IH, IA, EI);
				// A negative ei means bending in the opposite sense; its magnitude is used
				// instead.
				if (EI >= 0)
				{
					E0 = EI - HC;
					WD.WriteLine(@"$e_0=e_i-e_a={0,7:F1}-{1,7:F1}={2,7:F1}mm$\\[9pt]", EI, HC, E0);

					// If subtracting ea would make e0 negative, e0 falls back to ei itself.
					if (E0 < 0.0)
					{
						E0 = EI;
						WD.WriteLine(@"取$e_0=e_i={0,7:F1}mm$\\[9pt]", E0);
					}
				}
				else
				{
                    EI = Math.Abs(EI);
					WD.WriteLine(@"反向弯曲,\ 取$e_i={0,7:F1}mm$\\[9pt]", EI);
					if (HC <= EI)
					{
						E0 = EI - HC;
						WD.WriteLine(@"偏心距再减去$e_a={0,6:F1}mm$\\[9pt]", HC);
					}
					else
					{
						// When |ei| is smaller than ea, e0 is set to 0, which makes M zero; the
						// sheet suggests an axial-compression check instead.
						E0 = 0;
						WD.WriteLine(@"偏心距再减去$e_a={0,6:F1}mm$,\ 建议按轴压计算\\[9pt]", HC);
					}
				}

				WD.WriteLine(@"④计算弯矩$M$\\[9pt]");
				// M = N·e0 in N·mm; dividing by 1.0E+6 gives kN·m. For example, 1 000 000 N × 150
				// mm = 150 kN·m.
				XM = 1000.0 * ZL * E0;
                WD.WriteLine(@"$M=Ne_0={0,9:F0}\times{1,9:F1}={2,15:F0}={3,12:F2}kN\bullet m$\\[9pt]",
					1000.0 * ZL, E0, XM, XM / 1.0E+6);
				WD2.WriteLine(@" M=N×e0={0,9:F0}×{1,9:F1}={2,15:F0}={3,12:F2}kN·m", 1000.0 * ZL, E0, XM, XM / 1.0E+6);
				X = XM;
			}
			else    // N < N_b
			{
				WD.WriteLine(@"$N\leq N_b$,\ 是大偏心受压。\\[9pt]");

				WD.WriteLine(@"②计算截面受压区高度\\[9pt]");

				// The large-eccentricity compression depth comes from force equilibrium with both
				// steel layers at yield.
				X1 = (1000.0 * ZL + FY * (AS - ASB)) / (ALPHA1 * FC * B);
				WD2.WriteLine(@" x=(N-F'y×A's+Fy×As)/(α1×Fcb)");
				WD.WriteLine(@"$x=\frac{N-f'_yA'_s+f_yA_s}{\alpha_1f_cb}=\frac{");
                WD.WriteLine(@"{0,12:F0}+{1,4:F0}\times({2,9:F1}-{3,9:F1})}}{{{4,4:F2}\times{5,4:F1}\times{6,4}}}={7,6:F1}mm$\\[9pt]", 
					1000.0 * ZL, FY, AS, ASB, ALPHA1, FC, IB, X1);

				// Only when x ≤ ξb·h0 is a moment computed. Otherwise XM stays 0 and E0 keeps its
				// incoming value.
				if (X1 <= (sum * H0))
				{
					WD.WriteLine(@"$x\leq \xi_bh_0={0,5:F3}\times{1,4}={2,6:F1}mm$,\ 且", sum, IH - IA, sum * H0);
					X = 1.0;

                    // If x > 2a, the compression steel yields, so the full moment equation about
                    // the tension steel gives e.
                    if (X1 > 2.0 * A)
					{
						WD.WriteLine(@"$x>2a'_s={0,4:F0}mm$\\[9pt]", 2.0 * A);
						WD.WriteLine(@"③计算偏心距$e_0$\\[9pt]");
						WD.WriteLine(@"$e=\frac{\alpha_1f_cbx(h_0-0.5x)+f'_yA'_s(h_0-a'_s)}{N}$\\[9pt]");
                        WD2.WriteLine(@" e=[α1×Fc×b×x(h0-0.5x)+F'y×A's(h0-a'_s)]/ N");
                        TPCQ = (ALPHA1 * FC * B * X1 * (H0 - 0.5 * X1) + FY * ASB * (H0 - IA)) / (1000.0 * ZL);
						WD.WriteLine(@"\indent$=\frac{{{0,4:F1}\times{1,4:F1}\times{2,4}\times{3,6:F1}\times({4,4}-0.5\times{5,6:F1})+{6,4:F0}\times{7,9:F1}\times({8,4}-{9,3})}}{{{10,9:F0} }}$\\[9pt]",
							ALPHA1, FC, IB, X1, IH - IA, X1, FY, ASB, IH - IA, IA, 1000.0 * ZL);

						WD.WriteLine(@"\indent$={0,10:F1}mm$\\[9pt]", TPCQ);

						WD.WriteLine(@"$e_a=max\{{\frac{{h}}{{30}},\ 20\}}=max\{{\frac{{{0,4}}}{{30}},\ 20\}}={1,7:F1}mm$\\[9pt]", H, HC);
						// e0 = e - h/2 + a - ea converts e, measured from the tension steel, into
						// the eccentricity without ea.
						E0 = TPCQ - 0.5 * H + IA - HC;
						WD.WriteLine(@"$e_0=e+a_s-h/2-e_a={0,7:F1}+{1,3}-{2,4}/2-{3,6:F1}={4,7:F1}mm$\\[9pt]", 
							TPCQ, IA, IH, HC, E0);
					}
					else
					{
						WD.WriteLine(@"$x\leq 2a'_s={0,4:F0}mm$\\[9pt]", 2.0 * A);
						WD.WriteLine(@"③计算偏心距$e'$\\[9pt]");
                        // If x ≤ 2a, moments are taken about the compression steel. GAMARE is 1.0
                        // for non-seismic checks, so one expression serves both cases.
                        C = FY * AS * (H0 - IA) / (GAMARE * 1000.0 * ZL);

						if (KDZ == 0)//非抗震
						{
							WD.WriteLine(@"$e'=\frac{f_yA_s(h_0-a'_s)}{N}=\frac{");
						}
						else
						{
                            WD.WriteLine(@"$e'=\frac{f_yA_s(h_0-a'_s)}{\gamma_{RE}N}=\frac{");
						}

                        WD.WriteLine(@"{0,4:F0}\times{1,7:F1}\times({2,4}-{3,3})}}{{{4,9:F0} }}={5,10:F1}mm$\\[9pt]",
							FY, AS, IH - IA, IA, GAMARE * 1000.0 * ZL, C);
						// ei = e' + h/2 - a shifts e' to the section centre before ea is removed.
						EI = C + 0.5 * H - A;
						E0 = EI - HC;
						WD.WriteLine(@"$e_i=e'+h/2-a_s={0,10:F1}+{1,4}/2-{2,3}={3,10:F1}mm$\\[9pt]", 
							C, IH, IA, EI);
						WD.WriteLine(@"$e_0=e_i-e_a={0,10:F1}-{1,6:F1}={2,10:F1}mm$\\[9pt]", EI, HC, E0);
					}

					// A negative e0 is replaced by ei, the same fallback as in the
					// small-eccentricity branch.
					if (E0 < 0.0)
					{
						E0 = EI;
						WD.WriteLine(@"取$e_0=e_i={0,10:F1}mm$\\[9pt]", EI);
					}

					WD.WriteLine(@"④计算弯矩$M$\\[9pt]");
					XM = 1000.0 * ZL * E0;
					WD.WriteLine(@"$M=Ne_0={0,9:F0}\times{1,9:F1}={2,15:F0}={3,12:F2}kN\bullet m$\\[9pt]", 
						1000.0 * ZL, E0, XM, XM / 1.0E+6);
					WD2.WriteLine(@" M=N×e0={0,9:F0}×{1,9:F1}={2,15:F0}={3,12:F2}kN·m", 
						1000.0 * ZL, E0, XM, XM / 1.0E+6);
					X = XM;
				}
			}

			// 计算M2
			if (KEYPD == 1)
			{
				WD.WriteLine(@"⑤计算柱端弯矩$M_2$\\[9pt]");
                // Cm = 0.7 + 0.3·M1/M2 with a floor of 0.7. For example, M1/M2 = -0.5 gives 0.55,
                // which is raised to 0.7.
                double F2 = 0.7 + 0.3 * XM1DM2;	//Cm
                WD.WriteLine(@"$C_m=0.7+0.3\frac{{M_1}}{{M_2}}=0.7+0.3\times{0,6:F3}={1,7:F3}$",
					XM1DM2, F2);

				if (F2 < 0.7)
				{
					F2 = 0.7;
					WD.WriteLine(@"$<0.7$,\ 取$C_m=0.7$\\[9pt]");
				}
				else
				{
					WD.WriteLine(@"\\[9pt]");
				}

				double ZETAC;
				// ζc = 0.5·fc·b·h/N is the same in both branches; only the printed label differs.
				if (1000.0 * ZL > N0) // N>N_b 小偏心受压
				{
					ZETAC = 0.5 * FC * B * H / (1000.0 * ZL);
					WD.WriteLine(@"由小偏心受压,\ $\zeta_c={0,5:F3},\ M=C_m\eta_{{ns}}M_2$得：", ZETAC);
				}
				else
				{
					ZETAC = 0.5 * FC * B * H / (1000.0 * ZL);
					WD.WriteLine(@"由大偏心受压,\ $\zeta_c={0,8:F3},\ M=C_m\eta_{{ns}}M_2$得：", ZETAC);
				}

				WD.WriteLine(@"$\frac{M}{M_2}=C_m\eta_{ns}$\\[9pt]");
				// ζc is capped at 1.0. For example, fc = 14.3, b = h = 400 and N = 500 kN give
				// 2.29, which becomes 1.0.
				if (ZETAC > 1)
				{
					ZETAC = 1;
					WD.WriteLine(@"$\zeta_c>1.0$取$\zeta_c=1.0$\\[9pt]");
				}

				WD.WriteLine(@"将上面数据代入，得\\[9pt]");

				WD.WriteLine(@"$\frac{{{0,12:F2}\times10^6}}{{M_{{20}}}}=1+\frac{{{1,4}}}{{1300\times(\frac{{M_{{20}}}}{{{2,11:F0} }}+{3,6:F1})}}(\frac{{{4,7}}}{{{5,4}}})^2\times{6,5:F3}$\\[9pt]",
					XM / 1.0E+6, IH - IA, 1000.0 * ZL, HC, LH0, IH, ZETAC);
				WD.WriteLine(@"经整理，得\\[9pt]");

                // Expanding M·1300·(M2/N + ea) = Cm·M2·[1300·(M2/N + ea) + ζc·h0·(lc/h)²] gives
                // A1·M2² + B1·M2 + C1 = 0 with these three coefficients, in N·mm.
                double A1 = F2 * 1300.0 / (1000.0 * ZL);
                double B1 = 1300.0 * (F2 * HC - XM / (1000.0 * ZL)) + ZETAC * F2 * LH0 * LH0 * H0 / (H * H);
                double C1 = -1300.0 * HC * XM;
				WD.WriteLine(@"${0,12:F5}M^2_{{20}}-{1,12:F0}M_{{20}}-{2,12:F5}\times10^{{12}}=0$\\[9pt]", 
					A1, Math.Abs(B1), Math.Abs(C1) / 1.0E+12);

                WD2.WriteLine(" 解方程A={0,10:F7}; B={1,11:F0}; C={2,15:E6}; Sq={3,11:F0}",A1,B1,C1,Math.Sqrt(B1*B1-4.0*A1*C1));
                // The root with the plus sign is taken. When XM > 0, C1 is negative and A1 is
                // positive, so this root is the positive one.
                XM = (-B1 + Math.Sqrt(B1 * B1 - 4.0 * A1 * C1)) / (2.0 * A1);
				WD.WriteLine(@"解方程，得$M_{{20}}={0,12:F2}kN\bullet m$\\[9pt]", XM / 1.0E+6);
                WD2.WriteLine(@" x={0,9:F2}mm; Mu20={1,12:F2}kN·m", X1, XM / 1.0E+6);

				//***  弯矩大小的选择
				X = XM;
                if (XM < 0.0)
				{
					XM = -XM;
					WD.WriteLine(@"因为截面对称，取$M={0,12:F2}kN\bullet m$\\[9pt]", XM / 1.0E+6);
				}

				if (X < XM)
				{
					XM = X;
				}

				WD.WriteLine(@"$M_{{20}}$是两个中较小的, $M_{{20}}={0,12:F2}kN\bullet m$\\[9pt]", XM / 1.0E+6);

				WD2.WriteLine(@" M2是两个中较小的={0,12:F2}kN·m", XM / 1.0E+6);
			}
			else if (KEYPD == 0)
			{
				// Without second-order effects, M20 is reported as the section moment M unchanged.
				WD.WriteLine(@"$M_{{20}}=M={0,12:F2}kN\bullet m$\\[9pt]", XM / 1.0E+6);
				WD2.WriteLine(@" M20=M{0,12:F2}kN·m", XM / 1.0E+6);
			}

			// The verdict text uses the Nb test again. In the small-eccentricity case, the moment
			// is reported only when ea < EI, using the EI left by that branch.
			if (1000.0 * ZL > N0)
			{
				if (HC < EI)
				{
					SJG = string.Format(@"小偏心受压Mu0={0,12:F2}kN·m", XM / 1.0E+6);
				}
				else
				{
					SJG = @"小偏心受压,Mu0=0 kN·m, 建议按轴压计算";
				}
			}
			else
			{
				SJG = string.Format(@"大偏心受压Mu0={0,12:F2}kN·m", XM / 1.0E+6);
			}

			// Both sheets are closed and flushed before the verdict is stored in
			// StaticParameter.TXT.
			WD.Close();
			WD2.Close();
			StaticParameter.TXT = SJG;
		}
	}
}

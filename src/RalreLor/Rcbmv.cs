/*
 * Computes the design shear capacity of a concrete beam section and writes every step twice: as
 * plain text appended to text8.tex and as LaTeX lines appended to temp9.tex. RCMBMVC takes the
 * section sizes, the concrete and steel grades, the stirrup and bent-bar layout, the load type and
 * a seismic flag. It derives the section-limit shear VU1 and the capacity from concrete and
 * reinforcement, then returns the smaller of the two in VU. DEFVSCALE supplies the non-seismic
 * section-limit factor from hw/b and appends its own line to temp9.tex, so the caller must close
 * its temp9.tex writer before calling it and reopen it afterwards. The final summary message is
 * left in StaticParameter.TXT.
 */
using System;
namespace RalreLor {
    internal class Rcbmv {
        /// <summary>
        /// Returns the section-limit coefficient from hw/b: 0.25 up to 4, 0.2 from 6, and
        /// 0.025(14−hw/b) in between, so the value is continuous at both ends; for example, hw/b =
        /// 5 gives 0.225. Both inputs are cast to float first so the ratio is not truncated. An IB
        /// of zero gives a non-finite ratio, which falls through to the 0.2 branch.
        /// </summary>
        public static float DEFVSCALE(int IB, int IHW) {
            float S101;
            float Q100 = (float)IHW / (float)IB;   // hw/b
            string NPTH = StaticParameter.NMGA;
            // Opens temp9.tex for append with write access; the caller must not hold this file
            // open at the same time, because the default sharing mode admits only one writer.
            System.IO.FileStream FJBTEX = new System.IO.FileStream("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            System.IO.StreamWriter BDTEX = new System.IO.StreamWriter(FJBTEX, System.Text.Encoding.GetEncoding("GB2312"));
            if (Q100 <= 4.0) {
                S101 = 0.25f;
                BDTEX.WriteLine("$h_w/b={0,5}/{1,4}={2,6:F2}\\leq4$\\\\[9pt]", IHW, IB, Q100);
            } else if (Q100 > 4.0 && Q100 < 6.0) {
                S101 = 0.025f * (14 - Q100);
                BDTEX.WriteLine("$4< h_w/b={0,5}/{1,4}={2,6:F2}<6$\\\\[9pt]", IHW, IB, Q100);
            } else    {
                S101 = 0.2f;
                BDTEX.WriteLine("$h_w/b={0,5}/{1,4}={2,6:F2}\\geq6$\\\\[9pt]", IHW, IB, Q100);
            }

            // Closing flushes the line so it lands before whatever the caller appends next.
            BDTEX.Close();
            return S101;
        }
        /// <summary>
        /// Shear check for one beam section. Dimensions are in mm and strengths in MPa, so forces
        /// come out in N and are divided by 1000 for kN output. JZS·AFASV is the A_sv of the
        /// printed formulas and JS is the spacing s. MZS, MDG and MAG feed the bent-bar term.
        /// JIZONG 1 selects the concentrated-load formulas, KDZ nonzero selects seismic design, and
        /// KGB 1 marks a span/depth ratio over 2.5.
        /// </summary>
        public static void RCMBMVC(int IB, int IH, int IT, double ICS, int ISS, int IA, int IDG,
          int JZS, int JIZONG, int KDZ, int KGB, int MSS, int MDG, int MZS, int MAG, int LDIS, int JS, out double VU) {

            double VU1, VB, VS, AFASV, SYV, AB, VBO, LANDA, LANDA1, YLCPSX, YLCSX, ALF1, FC0, BETAH, FT, FT0, FDVSP_1, RHOSV, DEFRHOSV, S101;

            AFASV = Rcmjpj1.FASGJ(IDG);
            ALF1 = (float) ICS;
            FC0 = Rallaren0.GETFCD(ALF1);
            FT = Rcmjpj1.GETFT(ALF1);
            // FT0 is 1 up to C50 and falls by 0.002 per grade above it, so C80 gives 0.94; it is
            // printed as α1.
            FT0 = 1.0;
            if (ALF1 > 50) {
                FT0 = 1.0 - 0.002f * (ALF1 - 50);
            }

            BETAH = 1.0;//混凝土受剪承载力降低系数βh (GB50010-2010,6.3.3)
            // BETAH falls linearly above C50: C80 gives 1 − 0.00667·30 ≈ 0.80. It multiplies FC0
            // in the section limit and is printed there as βc.
            if (ALF1 > 50) {
                BETAH = 1.0 - 0.00667f * (ALF1 - 50);
            }

            // Stirrup design strength SYV by grade: 235 gives 210, 300 gives 270, 335 gives 300,
            // and 400 or any other value gives 360.
            if (ISS == 235) {
                SYV = 210.0f;
                LANDA1 = 0.002f;
            } else if (ISS == 300) {
                SYV = 270.0f;
                LANDA1 = 0.002f;
            } else if (ISS == 335) {
                SYV = 300.0;
                LANDA1 = 0.015f;
            } else if (ISS == 400) {
                SYV = 360.0;
                LANDA1 = 0.015f;
            } else {
                SYV = 360.0;
                LANDA1 = 0.001f;
            }

            YLCPSX = (float) IH;

            // YLCSX is the effective depth h0 = IH − IA and is used in every formula below.
            YLCSX = YLCPSX - IA;

            AB = IB;

            string ERRORSTR;

            // 输出抗剪计算步骤
            System.IO.FileStream FJBTEX8 = new System.IO.FileStream("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            // text8.tex gets a plain-text trace in the writer's default encoding, while temp9.tex
            // gets LaTeX in GB2312; both files are appended to, never truncated.
            System.IO.StreamWriter BDTEX = new System.IO.StreamWriter(FJBTEX8);

            string NPTH = StaticParameter.NMGA;
            System.IO.FileStream FJBTEX9 = new System.IO.FileStream("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            System.IO.StreamWriter BDTEX3 = new System.IO.StreamWriter(FJBTEX9, System.Text.Encoding.GetEncoding("GB2312"));


            // The 8 mm minimum is enforced only when stirrups exist; IDG and AFASV are both reset
            // so that the area used below matches the forced diameter.
            if (JZS > 0) {
                if (IH > 800 && IDG < 8) {
                    BDTEX.WriteLine(" 错误！梁截面高大于800 mm,箍筋直径不得小于 8 mm！程序改设为8mm了。");
                    IDG = 8;
                    AFASV = Rcmjpj1.FASGJ(IDG);
                }
            }

            // HOTH is the web height hw = h − a − t and feeds DEFVSCALE's hw/b ratio; a flange
            // thickness IT of zero makes it equal to h0.
            int HOTH = IH - IA - IT;
            // Diameter code 7 is printed as 6.5 mm.
            if (IDG == 7) {
                BDTEX.WriteLine(" b={0,4}; h={1,4}; h0={2,4}; t={3,4}; hw={4,4}; 箍筋直径=6.5 mm", IB, IH, IH - IA, IT, HOTH);
            } else {
                BDTEX.WriteLine(" b={0,4}; h={1,4}; h0={2,4}; t={3,4}; hw={4,4}; 箍筋直径={5,2} mm", IB, IH, IH - IA, IT, HOTH, IDG);
            }
            BDTEX.WriteLine(" C{0,2}; α1={1,5:F3}; Fc0={2,5:F1}; 箍筋Fyv={3,6:F0}MPa; s={4,4} mm", ICS, FT0, FC0, SYV, JS);
            // Writes the design-case heading to the LaTeX trace: seismic or not, concentrated load
            // with its distance a, or general load split by span/depth ratio. In the seismic
            // general case, a KGB other than 0 or 1 writes no heading.
            if (JIZONG == 1) {
                if (KDZ == 0) {
                    BDTEX3.WriteLine("非抗震设计,\\ 集中力为主,$a={0,5}mm$\\\\[9pt]", LDIS);
                } else {
                    BDTEX3.WriteLine("抗震设计,\\ 集中力为主,$a={0,5}mm$\\\\[9pt]", LDIS);
                }
            } else {
                if (KDZ == 0) {
                    BDTEX3.WriteLine("非抗震设计,\\ 一般荷载梁\\\\[9pt]");
                } else {
                    if (KGB == 1) {
                        BDTEX3.WriteLine("抗震设计,\\ 一般荷载梁,\\ 跨高比＞2.5\\\\[9pt]");
                    } else if (KGB == 0) {
                        BDTEX3.WriteLine("抗震设计,\\ 一般荷载梁,\\ 跨高比≤2.5\\\\[9pt]");
                    }
                }
            }

            // The minimum ratio 0.24·ft/fyv is already expressed in percent, hence the factor 24;
            // for example, FT 1.43 and SYV 270 give 0.127%. It is compared against 100·RHOSV
            // below.
            DEFRHOSV = 24.0 * FT / SYV;//规定的最小配箍率 (GB50010-2011,6.3.9)

            // Actual stirrup ratio A_sv/(b·s); for example, A_sv 100.6 mm², b 250 and s 200 give
            // 0.00201, printed as 0.201%.
            RHOSV = JZS * AFASV / (IB * JS);

            BDTEX.WriteLine(" 配箍率ρsv={0,7:F3}%；规定的最小配箍率ρsv,min={1,7:F3}%", 100.0 * RHOSV, DEFRHOSV);

            BDTEX3.WriteLine("配箍率$\\rho_{{sv}}=\\frac{{A_{{sv}}}}{{bs}}=\\frac{{{0,9:F1} }}{{{1,4}\\times{2,4}}}={3,7:F3}\\%$\\\\[9pt]", JZS * AFASV, IB, JS, 100.0 * RHOSV);
            BDTEX3.WriteLine("规定的最小配箍率$\\rho_{{sv,min}}=0.24f_t/f_{{yv}}={0,7:F3}\\%$\\\\[9pt]", DEFRHOSV);

            if (100.0 * RHOSV < DEFRHOSV) {
                // The shortfall is reported only if some stirrups or bent bars exist; a section
                // with neither goes to the concrete-only formula instead.
                if (MZS != 0 || JZS != 0) {
                    BDTEX.WriteLine(" 配箍率ρsv<规定的最小配箍率ρsv,min，不满足规范要求！");
                    BDTEX3.WriteLine("配箍率$\\rho_{sv}<$规定的最小配箍率$\\rho_{sv,min}$不满足规范要求！\\\\[9pt]");
                    ERRORSTR = string.Format("配箍率ρsv<规定的最小配箍率ρsv,min，不满足规范要求！");
                }
            }

            BDTEX3.WriteLine("①剪压比允许的剪力\\\\[9pt]");


            // Section-limit base βc·fc·b·h0 in N. It is scaled below by the DEFVSCALE factor, or
            // by the seismic 0.20 or 0.15.
            VBO = BETAH * FC0 * AB * YLCSX;//由GB50010-2001式(7.5.1-1)计算截面限制条件

            // temp9.tex must be closed here because DEFVSCALE opens it for writing itself, and
            // holding it open would make that open fail. Closing also flushes the earlier lines so
            // the file stays in order. The writer is reopened in both branches.
            BDTEX3.Close();
            if (KDZ == 0) {
                S101 = DEFVSCALE(IB, HOTH);
                // Non-seismic limit; for example, hw/b = 2 gives 0.25·βc·fc·b·h0.
                VU1 = S101 * VBO;

                FJBTEX9 = System.IO.File.Open("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
                BDTEX3 = new System.IO.StreamWriter(FJBTEX9, System.Text.Encoding.GetEncoding("GB2312"));

                BDTEX3.WriteLine("${0,4:F2}\\beta_cf_{{c0}}bh_0={1,4:F2}\\times{2,4:F2}\\times{3,4:F1}\\times{4,4}\\times{5,4}={6,12:F2}kN$\\\\[9pt]",
                                         S101, S101, BETAH, FC0, IB, IH - IA, VU1 / 1000.0);

                BDTEX.WriteLine(" h0={0,6:F0}; hw/b={1,7:F2}", YLCSX, HOTH / AB);
                BDTEX.WriteLine(" [V]={0,4:F2}βc×Fc0×b×h01={1,4:F2}×{2,4:F2}×{3,4:F1}×{4,4}×{5,4}={6,12:F2}kN",
                 S101, S101, BETAH, FC0, IB, IH - IA, VU1 / 1000.0);
            } else {
                // The seismic limit uses 0.20 for a span/depth ratio over 2.5 and 0.15 otherwise,
                // and is divided by 0.85 as in the printed formula.
                if (KGB == 1) {
                    S101 = 0.2f;
                } else {
                    S101 = 0.15f;
                }

                VU1 = S101 * VBO / 0.85f;

                FJBTEX9 = System.IO.File.Open("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
                BDTEX3 = new System.IO.StreamWriter(FJBTEX9, System.Text.Encoding.GetEncoding("GB2312"));
                BDTEX3.WriteLine("${0,4:F2}\\beta_cf_{{c0}}bh_0/0.85={1,4:F2}\\times{2,4:F2}\\times{3,4:F1}\\times{4,4}\\times{5,4}/0.85={6,12:F2}kN$\\\\[9pt]",
                                 S101, S101, BETAH, FC0, IB, IH - IA, VU1 / 1000.0);

                if (KGB == 1) {
                    BDTEX.WriteLine(" 跨高比>2.5; [V]=0.20βc×Fc0×b×h0={0,4:F2}×{1,4:F2}×{2,4:F1}×{3,4}×{4,4}={5,12:F2}kN",
                     S101, BETAH, FC0, IB, IH - IA, VU1 / 1000.0);
                } else if (KGB == 0) {
                    BDTEX.WriteLine(" 跨高比≤2.5; [V]=0.15βc×Fc0×b×h0={0,4:F2}×{1,4:F2}×{2,4:F1}×{3,4}×{4,4}={5,12:F2}kN",
                     S101, BETAH, FC0, IB, IH - IA, VU1 / 1000.0);
                }
            }

            // This summary is replaced in both branches below.
            ERRORSTR = string.Format("截面限制条件！[V1]={0,12:F1}kN", VU1 / 1000.0);

            // From here S101 is reused as βh, the depth factor for sections without web
            // reinforcement; it stays 1 for h0 up to 800.
            S101 = 1.0;
            // With no stirrups and no bent bars, only the concrete resists shear.
            if (MZS == 0 && JZS == 0) {
                BDTEX3.WriteLine("由GB50010-2010式(6.3.3)\\\\[9pt]");
                // For example, h0 = 1000 gives (800/1000)^0.25 ≈ 0.946; from 2000 upward the
                // factor is capped at 0.4^0.25 ≈ 0.795.
                if (YLCSX > 800 && YLCSX < 2000) {
                    S101 = System.Math.Pow(800.0 / YLCSX, 0.25);
                    BDTEX3.WriteLine("$\\beta_h=(\\frac{{800}}{{h_0}})^{{1/4}}=(\\frac{{800}}{{{0,4}}})^{{1/4}}={1,5:F3}$\\\\[9pt]", IH - IA, S101);
                } else if (YLCSX >= 2000) {

                    S101 = System.Math.Pow((800.0 / 2000.0), 0.25);
                    BDTEX3.WriteLine("$\\beta_h=(\\frac{{800}}{{2000}})^{{1/4}}={0,5:F3}$\\\\[9pt]", S101);

                }
                if (JIZONG == 0) {
                    // General-load concrete-only capacity 0.7·βh·ft·b·h0 in N; VS is zeroed only
                    // for the printed line.
                    VU = 0.7f * S101 * FT * AB * YLCSX;
                    VS = 0.0;
                    BDTEX3.WriteLine("$V_u=0.7\\beta_hf_{t0}bh_0$\\\\[9pt]");
                    BDTEX3.WriteLine("$=0.7\\times{0,5:F3}\\times{1,4:F2}\\times{2,4}\\times{3,4}={4,9:F2}kN$\\\\[9pt]", S101, FT, IB, IH - IA, VU / 1000.0);

                    BDTEX.WriteLine(" Vu=0.7×βh×Ft0×b×h0={0,7:F1}; Vb={1,7:F2}; Vs={2,9:F2}kN", VU / 1000.0, VS / 1000.0, 0.001 * SYV * JZS * AFASV * YLCSX / JS);

                } else {
                    // The shear-span ratio λ = a/h0 is clamped to the range 1.5–3 in LANDA1, while
                    // the unclamped LANDA is what gets printed. For example, a = 2000 and h0 = 500
                    // give 4, which is taken as 3, so the factor 1.75/(λ+1) becomes 0.4375.
                    LANDA = (double) LDIS / YLCSX;
                    LANDA1 = LANDA;
                    if (LANDA < 1.5) {
                        LANDA1 = 1.5;
                        BDTEX3.WriteLine("$\\lambda=\\frac{{a}}{{h_0}}=\\frac{{{0,5}}}{{{1,4}}}={2,6:F2}<1.5$,\\ 取$\\lambda=1.5$\\\\[9pt]", LDIS, IH - IA, LANDA);
                    } else if (LANDA >= 1.5 && LANDA <= 3.0) {
                        BDTEX3.WriteLine("$\\lambda=\\frac{{a}}{{h_0}}=\\frac{{{0,5}}}{{{1,4}}}={2,6:F2}$\\\\[9pt]", LDIS, IH - IA, LANDA);
                    } else if (LANDA > 3.0) {
                        LANDA1 = 3.0;
                        BDTEX3.WriteLine("$\\lambda=\\frac{{a}}{{h_0}}=\\frac{{{0,5}}}{{{1,4}}}={2,6:F2}>3$,\\ 取$\\lambda=3$\\\\[9pt]", LDIS, IH - IA, LANDA);
                    }
                    //GB50010-2011式(6.3.4.2）
                    VU = (1.75 * S101 * FT * AB * YLCSX) / (LANDA1 + 1.0);
                    BDTEX3.WriteLine("$V_u=\\frac{{1.75}}{{\\lambda+1.0}}\\beta_hf_{{t0}}bh_0=\\frac{{1.75}}{{{0,4:F2}+1}}\\times{1,5:F3}\\times{2,4:F2}\\times{3,4}\\times{4,4}={5,9:F2}kN$\\\\[9pt]",
                                     LANDA1, S101, FT, IB, IH - IA, VU / 1000.0);

                    BDTEX.WriteLine(" λ={0,7:F2}; Vc=1.75βh×Ft0×b×h0/(λ+1)={1,9:F2}kN", LANDA, VU / 1000.0);
                }
                // This message becomes StaticParameter.TXT on the concrete-only path.
                ERRORSTR = string.Format("截面限制条件[V1]={0,9:F1}kN, Vu={1,7:F1}kN", VU1 / 1000.0, VU / 1000.0);

            } else {
                BDTEX3.WriteLine("②混凝土、箍筋、弯起筋承担的剪力\\\\[9pt]");
                VB = 0.0;

                // Bent-bar strength by grade: below 240 gives 210, 300 gives 270, 335 gives 300,
                // and 360 or 400 gives 360. Any other grade leaves 0, which makes VB zero.
                double SYVB = 0.0;
                if (MZS > 0) {

                    if (MSS < 240) {
                        SYVB = 210.0;
                    } else if (MSS == 300) {
                        SYVB = 270.0;
                    } else if (MSS == 335) {
                        SYVB = 300.0;
                    } else if (MSS == 360 || MSS == 400) {
                        // 2011版弯起筋抗拉强度设计值改为：HPB300级钢筋高于 270.0 N/mm2时 (箍筋为 335Mpa级），
                        // 按 270.0 N／mm2计算，HRB335级钢筋高于300 N／mm2时，按300 N／mm2计算 。
                        // HRB400级、RRB400级钢筋高于360.0 N/mm2时，按 360.0 N／mm2计算
                        SYVB = 360.0;
                    }

                    // Sine of the bend angle: 0.707 for 45°, and 0.866 when MAG is above 59.
                    FDVSP_1 = 0.707f;
                    if (MAG > 59) {
                        FDVSP_1 = 0.866f;
                    }

                    // 2.51328 is 0.8·3.1416, so this is 0.8·fy·MZS·πd²/4·sinα, matching the
                    // printed V_b. For example, two 20 mm bars of grade 360 at 45° give
                    // 0.8·360·628.3·0.707 ≈ 127.9 kN.
                    VB = 2.51328f * MDG * MDG * MZS * FDVSP_1 * SYVB / 4.0;
                    BDTEX3.WriteLine("$V_b=0.8f_{{yv}}A_{{sb}}sin\\alpha=0.8\\times{0,4:F0}\\times{1,1}\\times{2,9:F1}\\times{3,5:F3}={4,9:F2}kN$\\\\[9pt]",
                                     SYVB, MZS, 3.1416 * MDG * MDG / 4.0, FDVSP_1, VB / 1000.0);
                    BDTEX.WriteLine("{0,2}根弯起筋; 直径={1,2}mm; Asb={2,9:F1}mm^2; 弯起筋Fyv={3,6:F0}MPa; 弯起角度={4,2}°", MZS, MDG, MZS * 3.1416 * MDG * MDG / 4.0, SYVB, MAG);

                }
                // Concrete share Vc under general loading: 0.7·ft·b·h0, or 0.42·ft·b·h0/0.85 in
                // seismic design.
                if (JIZONG == 0) {      // 均布荷载
                    if (KDZ == 0) {     //  GB50010-2010式(6.3.4-2)
                        VS = 0.7f * FT * AB * YLCSX;
                        BDTEX3.WriteLine("$V_c=0.7f_{{t0}}bh_0=0.7\\times{0,4:F2}\\times{1,4}\\times{2,4}={3,9:F2}kN$\\\\[9pt]",
                                         FT, IB, IH - IA, VS / 1000.0);

                        BDTEX.WriteLine(" Vc=0.7×Ft0×b×h0={0,7:F1}; Vb={1,7:F2}; Vs={2,9:F2}kN", VS / 1000.0, VB / 1000.0, 0.001 * SYV * JZS * AFASV * YLCSX / JS);
                    } else {           //   GB50011-2010式(6.2.10-2)
                        VS = 0.42f * FT * AB * YLCSX / 0.85f;
                        BDTEX3.WriteLine("$V_c=0.42f_{{t0}}bh_0/0.85=0.42\\times{0,4:F2}\\times{1,4}\\times{2,4}/0.85={3,9:F2}kN$\\\\[9pt]",
                                        FT, IB, IH - IA, VS / 1000.0);

                        BDTEX.WriteLine(" Vc=0.42×Ft0×B×H0/0.85={0,7:F1}; Vs={1,9:F2}kN", VS / 1000.0, 0.001 * SYV * JZS * AFASV * YLCSX / JS);
                    }
                } else {    // 集中荷载梁
                    // Same λ clamping as on the concrete-only path: LANDA1 feeds the formulas and
                    // LANDA is only printed.
                    LANDA = (double) LDIS / YLCSX;       //  集中荷载梁
                    LANDA1 = LANDA;
                    if (LANDA < 1.5) {
                        LANDA1 = 1.5;
                        BDTEX3.WriteLine("$\\lambda=\\frac{{a}}{{h_0}}=\\frac{{{0,5}}}{{{1,4}}}={2,6:F2}<1.5$,\\ 取$\\lambda=1.5$\\\\[9pt]", LDIS, IH - IA, LANDA);
                    } else if (LANDA >= 1.5 && LANDA <= 3.0) {
                        BDTEX3.WriteLine("$\\lambda=\\frac{{a}}{{h_0}}=\\frac{{{0,5}}}{{{1,4}}}={2,6:F2}$\\\\[9pt]", LDIS, IH - IA, LANDA);
                    } else if (LANDA > 3.0) {
                        LANDA1 = 3.0;
                        BDTEX3.WriteLine("$\\lambda=\\frac{{a}}{{h_0}}=\\frac{{{0,5}}}{{{1,4}}}={2,6:F2}>3$,\\ 取$\\lambda=3$\\\\[9pt]", LDIS, IH - IA, LANDA);
                    }

                    if (KDZ == 0) {      // GB50010-2011式(6.3.4-3)
                        VS = 1.75 * FT * AB * YLCSX / (LANDA1 + 1.0);
                        BDTEX3.WriteLine("$V_c=\\frac{{1.75}}{{\\lambda+1.0}}f_{{t0}}bh_0=\\frac{{1.75}}{{{0,4:F2}+1}}\\times{1,4:F2}\\times{2,4}\\times{3,4}={4,7:F2}kN$\\\\[9pt]",
                                        LANDA1, FT, IB, IH - IA, VS / 1000.0);

                        BDTEX.WriteLine(" Vc=1.75×Ft0×b×h0/(λ+1)=1.75×{0,4:F2}×{1,4}×{2,4}/({3,4:F2}+1)={4,9:F2}kN",
                                       FT, IB, IH - IA, LANDA1, VS / 1000.0);

                    } else {          // GB50011-2010式(6.2.10-3)
                        // Seismic concentrated-load concrete share 1.05·ft·b·h0/(0.85(λ+1)); for
                        // example, λ = 1.5 gives 1.05/2.125 ≈ 0.494 times ft·b·h0.
                        VS = 1.05f * FT * AB * YLCSX / ((LANDA1 + 1.0) * 0.85f);
                        BDTEX3.WriteLine("$V_c=\\frac{{1.05}}{{\\gamma_{{Ra}}(\\lambda+1.0)}}\\beta_hf_{{t0}}bh_0=\\frac{{1.75}}{{0.85\\times({0,4:F2}+1)}}\\times{1,4:F2}\\times{2,4}\\times{3,4}={4,9:F2}kN$\\\\[9pt]",
                                        LANDA1, FT, IB, IH - IA, VS / 1000.0);

                        BDTEX.WriteLine(" Vc=1.75×Ft0×b×h0/[0.85(λ+1)]=1.75×{0,4:F2}×,{1,4}×{2,4}/[0.85({3,4:F2}+1)]={4,9:F2}kN",
                                         FT, IB, IH - IA, LANDA1, VS / 1000.0);

                    }
                    BDTEX.WriteLine(" λ={0,7:F2}; Vc={1,7:F1}kN", LANDA, VS / 1000.0);
                }

                // The non-seismic total adds concrete, bent bars and the stirrup term
                // fyv·A_sv·h0/s; for example, 270·100.6·500/200 ≈ 67.9 kN. The seismic total omits
                // VB and divides the stirrup term by 0.85.
                if (KDZ == 0) {
                    BDTEX3.WriteLine("$V_{cs}=V_c+V_b+F_{yv}A_{sv}h_0/s$\\\\[9pt]"); //GB50010-2010式(6.3.4-1)
                    VU = VS + VB + SYV * JZS * AFASV * YLCSX / JS;
                    BDTEX3.WriteLine("$={0,12:F2}+{1,7:F2}+{2,4:F0}\\times{3,7:F1}\\times{4,4}/{5,4}={6,12:F2}kN$\\\\[9pt]",
                                    VS / 1000.0, VB / 1000.0, SYV, JZS * AFASV, IH - IA, JS, VU / 1000.0);

                    BDTEX.WriteLine(" Vcs=Vc+Vb+Fyv×Asv×h0/s={0,12:F2}+{1,7:F2}+{2,4:F0}×{3,7:F1}×{4,4}/{5,4}={6,12:F2}kN",
                                    VS / 1000.0, VB / 1000.0, SYV, JZS * AFASV, IH - IA, JS, VU / 1000.0);
                } else {
                    BDTEX3.WriteLine("$V_{cs}=V_c+f_{yv}A_{sv}h_0/(0.85s)$\\\\[9pt]");  // GB50010-2011式(6.2.10-1)
                    VU = VS + SYV * JZS * AFASV * YLCSX / (0.85f * JS);
                    BDTEX3.WriteLine("$={0,12:F2}+{1,4:F0}\\times{2,7:F1}\\times{3,4}/(0.85\\times{4,4})={5,12:F2}kN$\\\\[9pt]",
                                              VS / 1000.0, SYV, JZS * AFASV, IH - IA, JS, VU / 1000.0);

                    BDTEX.WriteLine(" Vcs=Vc+Fyv×Asv×h0/(0.85s)={0,12:F2}+{1,4:F0}×{2,7:F1}×{3,4}/(0.85×{4,4})={5,12:F2}kN",
                                    VS / 1000.0, SYV, JZS * AFASV, IH - IA, JS, VU / 1000.0);


                }

                ERRORSTR = string.Format("截面限制条件[V]={0,12:F1}kN, Vcs={1,12:F1}kN", VU1 / 1000.0, VU / 1000.0);
            }



            // The governing capacity is the smaller of the section limit VU1 and the computed
            // capacity, so adding reinforcement never lifts VU above the limit.
            if (VU1 < VU) {
                VU = VU1;         // 取剪压比公式与普通构件抗剪设计公式计算所得剪力较小值，取为梁抗剪受剪承载力设计值
            }

            BDTEX3.WriteLine("③$V_u$取$V_{{cs}}$和剪压比算出的剪力的较小值，$V_{{u0}}={0,12:F2}kN$\\\\[9pt]", VU / 1000.0);

            // Both writers are closed before returning so that every line is flushed;
            // StaticParameter.TXT then receives the last summary built above.
            BDTEX3.Close();
            BDTEX.Close();

            StaticParameter.TXT = ERRORSTR;
        }

}
}

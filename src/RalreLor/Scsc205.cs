/*
 * Computes a design eccentricity e_i for a compressed member and writes each step twice: as LaTeX
 * lines appended to temp9.tex and as plain-text lines appended to text8.tex, both in the working
 * directory. Two overloads, one in double and one in float, follow the same order: additional
 * eccentricity, a slenderness test that can jump straight to the final stage, the moment
 * coefficient C_m, the factor zeta_c, the amplifier eta_ns, and then e_i chosen by the KJG mode.
 * Calls share no state except the two log files, which every call opens, appends to and closes.
 */
using System.IO;
using System.Text;

namespace RalreLor
{
    /// <summary>
    /// Holds only the two static overloads and keeps no fields.
    /// </summary>
    internal class Scsc205
    {
        /// <summary>
        /// IH - IA gives h0, IB*IH gives the section area, LC is the length and ZL the load. KEYID
        /// changes only the zeta_c label when it is 306, and it makes the KJG 2 branch do nothing
        /// when it is 409. Outputs are CM, ETANS and the final EI.
        /// </summary>
        public static void  ISDEFL(int KEYID, int IA, int IB, int IH, int LC,
                     int KJG, double 	FC,double E0, double XM1DM2, double	ZL, out double CM, out double EI, out double ETANS)
        {
            int	 KEYIDCM;
            double I = (IH - IA);
            double H = IH;
            double ZLCI;
            // SFE is the radius of gyration 0.289h; for H = 500 it is 144.5. The logged formula
            // shows the rounded 0.29.
            double SFE = 0.289f * H;
            // The additional eccentricity is h/30 with a floor of 20. H = 450 gives 15, which is
            // raised to 20; H = 900 gives 30.
            double EA = H / 30;
            if (EA < 20)
                EA = 20;		//取附加偏心值和20mm大值
            //取附加偏心值与二十毫米的最大值
            EI =  E0 + EA;
            // The LaTeX log is written in GB2312, while the text log below uses the StreamWriter
            // default encoding. Both files are opened in Append mode, so earlier content is kept.
            FileStream fs = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);    // tex全局记录文件
            StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));
            FileStream fs2 = new FileStream("text8.tex", FileMode.Append, FileAccess.Write);    // text累计记录文件
            StreamWriter sw2 = new StreamWriter(fs2);

            sw.WriteLine("$e_i=e_0+e_a={0,9:F1}+{1,9:F1}={2,9:F1}mm$\\\\[9pt]", E0, EA, EI);
            // Above 0.9 the slenderness test is not made, and the full C_m, zeta_c and eta_ns
            // calculation always runs with the flag set to 1.
            if (XM1DM2 > 0.9)
            {
                sw.WriteLine("$M_1/M_2>0.9$,\\ 考虑自身挠曲二阶效应\\\\[9pt]");
                KEYIDCM = 1;
            }
            else
            {
                sw.WriteLine("$i=0.29h_c={0,7:F2}mm$\\\\[9pt]", SFE);
                sw.WriteLine("$M_1/M_2 \\leq 0.9$\\\\[9pt]");
                // Example: H = 500 gives SFE = 144.5. With M1/M2 = 0.5 the limit is 34 - 6 = 28,
                // so LC = 3000 gives 20.76 <= 28 and takes this skip branch.
                if (LC / SFE <= 34 - 12 * XM1DM2)
                {
                    //不考虑自身挠曲二阶效应
                    sw.WriteLine(@"且$\frac{{l_c}}{{i}}=\frac{{{0,7}}}{{{1,7:F2} }}={2,6:F2}\leq 34-12(M_1/M_2)={3,6:F2}$不考虑自身挠曲二阶效应\\[9pt]", LC, SFE, LC / SFE, 34 - 12 * XM1DM2);
                    // On this path eta_ns is 1 and C_m is not clamped. Since M1/M2 <= 0.9 here,
                    // C_m <= 0.97, so the KJG 0 branch below always falls back to e0 + ea.
                    ETANS = 1.0;
                    CM = 0.7f + 0.3f * XM1DM2;
                    sw.WriteLine("$\\eta_{ns}=1.0$\\\\[9pt]");
                    KEYIDCM = 0;
                    // The jump skips the text-log line, the C_m clamp, zeta_c and eta_ns. The flag
                    // set just above tells the KJG 1 and 2 branches that amplification was not
                    // needed.
                    goto L;
                }
                else
                {
                    //考虑自身挠曲二阶效应
                    sw.WriteLine(@"但$\frac{{l_c}}{{i}}=\frac{{{0,7}}}{{{1,7:F2} }}={2,6:F2}>34-12(M_1/M_2)={3,6:F2}$考虑自身挠曲二阶效应\\[9pt]", LC, SFE, LC / SFE, 34 - 12 * XM1DM2);
                    KEYIDCM = 1;
                }
            }


            //文本
            {
                // This text line is written only on paths that go on to compute the amplifier.
                sw2.WriteLine(" Lc={0,7}mm; e0={1,10:F2} mm; M1/M2={2,6:F3}; ea={3,8:F2} mm", LC, E0, XM1DM2, EA);
            }
            //计算CM
            CM = (0.7f) + (0.3f) * XM1DM2;
            // C_m is kept within [0.7, 1.0]. M1/M2 = 0.5 gives 0.85 and is kept. M1/M2 = -0.5
            // gives 0.55, raised to 0.7. Only a ratio above 1 can exceed 1.
            if (CM > 1.0)
            {
                sw.WriteLine(@"$C_m=0.7+0.3\frac{{M_1}}{{M_2}}=0.7+0.3\times{0,6:F3}={1,7:F3}>1$,\ 取$C_m=1$\\[9pt]", XM1DM2, CM);
                CM = 1.0;
            }
            else if (CM < 0.7)
            {
                sw.WriteLine(@"$C_m=0.7+0.3\frac{{M_1}}{{M_2}}=0.7+0.3\times({0,6:F3})={1,7:F3}<0.7$,\ 取$C_m=0.7$\\[9pt]", XM1DM2, CM);
                CM = 0.7f;
            }
            else sw.WriteLine(@"$C_m=0.7+0.3\frac{{M_1}}{{M_2}}=0.7+0.3\times({0,6:F3})={1,7:F3}$\\[9pt]", XM1DM2, CM);
            //end of 计算CM
            //--------------求取NS和ZTA-----------------
            //--------开始计算----------
            //计算ZTAC

            if (ZL > 0)
            {
                // ZL is multiplied by 1000 before dividing. Example: FC = 14.3, IB = IH = 500, ZL
                // = 1500 gives 0.5*14.3*250000/1500000 = 1.19, which is then capped at 1.0.
                ZLCI = (0.5 * FC) * IB * IH / (1000 * ZL);
                //文本
                if (KEYID == 306)
                {
                    sw.WriteLine(@"$\zeta_c=\frac{{0.5f_cA_c}}{{N_{{01}}}}=\frac{{0.5\times{0,6:F3}\times{1,12}}}{{{2,12:F0} }}={3,10:F3}$", FC, IB * IH, 1000 * ZL, ZLCI);
                }
                else
                {
                    sw.WriteLine(@"$\zeta_c=\frac{{0.5f_cA_c}}{{N}}=\frac{{0.5\times{0,6:F3}\times{1,12}}}{{{2,12:F0} }}={3,10:F3}$", FC, IB * IH, 1000 * ZL, ZLCI);
                }
                //end of 文本
                if (ZLCI > 1.0)
                {
                    sw.WriteLine(@"$>1.0$,\ 取$\zeta_c=1.0$\\[9pt]");
                    ZLCI = 1.0;
                    //文本
                    sw2.WriteLine(" Cm={0,5:F3}; ζc=0.5×Fc×Ac/N={1,8:F3}; 取ζc=1.0", CM, (0.5 * FC) * IB * IH / (1000 * ZL));
                }
                else
                {
                    sw.WriteLine(@"\\[9pt]");
                    //文本
                    sw2.WriteLine(" Cm={0,5:F3}; ζc=0.5×Fc×Ac/N={1,8:F3}", CM, ZLCI);
                }
            }
            else
            {
                // Without a positive load, zeta_c comes from the eccentricity. EI still holds e0 +
                // ea here; for example 0.2 + 2.7*120/460 = 0.904, which is kept.
                ZLCI = (0.2f + 2.7f * EI / I);
                //文本
                sw.WriteLine(@"$\zeta_c=0.2+2.7\frac{{e_i}}{{h_0}}=0.2+2.7\times\frac{{{0,9:F1} }}{{{1,4}}}={2,7:F3}$", EI, IH - IA, ZLCI);
                if (ZLCI > 1.0)
                {
                    sw.WriteLine("$>1.0$,\\ 取$\\zeta_c=1.0$\\\\[9pt]");
                    ZLCI = 1.0;
                    //文本
                    sw2.WriteLine(" Cm={0,5:F3}; ζc=0.2+2.7×(e0+ea)/h0={1,9:F3}; 取ζc=1.0", CM, 0.2 + 2.7 * (E0 + EA) / I);
                }
                else
                {
                    sw.WriteLine("\\\\[9pt]");
                    //文本
                    sw2.WriteLine(" Cm={0,5:F3}; ζc=0.2+2.7×(e0+ea)/h0={1,9:F3}", CM, ZLCI);
                }
            }
            //end of 计算ZTAC
            //计算ETANS & 求EI
            //文本
            sw.WriteLine("$\\eta_{ns}=1+\\frac{1}{1300(M_2/N+e_a)/h_0}(\\frac{l_c}{h})^2\\zeta_c$\\\\[9pt]");
            double XX = LC / H;
            // Example: LC = 6000 and H = 500 give XX = 12. With zeta_c = 1, I = 460 and e0 + ea =
            // 120, eta_ns = 1 + 144*460/156000 = 1.425.
            ETANS = 1 + XX * XX * ZLCI * I / (1300 * (E0 + EA));
            //文本
            sw.WriteLine(@"\indent$=1+\frac{{1}}{{1300\times({0,9:F1}+{1,6:F1})/{2,4}}}(\frac{{{3,7}}}{{{4,4}}})^2\times{5,5:F3}={6,5:F3}$\\[9pt]", E0, EA, IH - IA, LC, IH, ZLCI, ETANS);
            // The text log records only the factor h0/[1300(e0+ea)], not eta_ns itself.
            sw2.WriteLine(" h0/[1300×(e0+ea)]={0,5:F0}/[1300×({1,9:F2}+{2,6:F2})]={3,7:F5}", I, E0, EA, I / (1300 * (E0 + EA)));
        //-----------开始计算偏心距-------
        L:
            //-------------未进行加固---------
            if (KJG == 0)
            {
                // In the unstrengthened case the product C_m*eta_ns decides. Continuing the
                // example, 0.85*1.425 = 1.211 >= 1, so e_i = 1.211*100 + 20 = 141.1.
                if (CM * ETANS < 1.0)
                {
                    EI = E0 + EA;
                    sw.WriteLine(@"$C_m\eta_{{ns}}<1$,\ 不考虑自身挠曲二阶效应,\ $e_i=e_0+e_a={0,9:F1}+{1,9:F1}={2,9:F1}mm$\\[9pt]", E0, EA, EI);
                    sw2.WriteLine(" Cmηns<1, 不考虑自身挠曲二阶效应, ei=e0+ea={0,9:F1}+{1,9:F1}={2,9:F1}mm", E0, EA, EI);
                }
                else
                {
                    EI = CM * ETANS * E0 + EA;
                    sw.WriteLine(@"$e_i=C_m\eta_{{ns}}e_0+e_a={0,5:F3}\times{1,5:F3}\times{2,6:F1}+{3,6:F1}={4,7:F1}mm$\\[9pt]", CM, ETANS, E0, EA, EI);
                    sw2.WriteLine(" ei=Cm×ηns×e0+ea={0,5:F3}×{1,5:F3}×{2,6:F1}+{3,6:F1}={4,7:F1}mm", CM, ETANS, E0, EA, EI);
                }
            }
            //------如果围套的话-----------
            else if (KJG == 1)
            {
                // In wrapped strengthening the flag from the slenderness stage decides, not
                // C_m*eta_ns. When amplification applies, the product is further multiplied by
                // 1.2.
                if (KEYIDCM == 0)
                {
                    EI = E0 + EA;
                    sw.WriteLine(@"$e_i=e_0+e_a={0,9:F1}+{1,9:F1}={2,9:F1}mm$\\[9pt]", E0, EA, EI);
                    sw2.WriteLine(" ei=e0+ea={0,9:F1}+{1,9:F1}={2,9:F1}mm", E0, EA, EI);
                }
                else if (KEYIDCM == 1)
                {
                    // With the values above, 1.2*1.211 = 1.453, so e_i = 1.453*100 + 20 = 165.3.
                    // Neither sub-branch here writes to the text log.
                    sw.WriteLine(@"采用围套对称形式加固,\ 据GB50367-2013第5.4.3条取修正系数$\psi=1.2$\\[9pt]");
                    if (1.2 * CM * ETANS < 1.0)
                    {
                        sw.WriteLine(@"$\psi C_m\eta_{{ns}}={0,6:F3}<1$\\[9pt]", 1.2 * CM * ETANS);
                        EI = E0 + EA;
                        sw.WriteLine(@"$e_i=e_0+e_a={0,9:F1}+{1,9:F1}={2,9:F1}mm$\\[9pt]", E0, EA, EI);
                    }
                    else
                    {
                        EI = 1.2f * CM * ETANS * E0 + EA;
                        sw.WriteLine(@"$e_i=\psi C_m\eta_{{ns}}e_0+e_a=1.2\times{0,5:F3}\times{1,5:F3}\times{2,9:F1}+{3,9:F1}={4,9:F1}mm$\\[9pt]", CM, ETANS, E0, EA, EI);
                    }
                }
            }
            else if (KJG == 2)
            {
                // When KEYID is 409, EI keeps the e0 + ea set at the start and nothing more is
                // logged. Any KJG value other than 0, 1 or 2 also leaves EI at that starting
                // value.
                if (KEYID != 409)
                {
                    if (KEYIDCM == 0)
                    {
                        EI = E0 + EA;
                        sw.WriteLine(@"$e_i=e_0+e_a={0,9:F1}+{1,9:F1}={2,9:F1}mm$\\[9pt]", E0, EA, EI);
                        sw2.WriteLine(" Cm×ηns<1, 取1, 不考虑自身挠曲二阶效应, ei=e0+ea={0,12:F1}+{1,6:F1}={2,12:F1}mm", E0, EA, EI);
                    }
                    else if (KEYIDCM == 1)
                    {
                        sw.WriteLine(@"采用非对称形式加固,\ 据GB50367-2013第5.4.3条取修正系数$\psi=1.3$\\[9pt]");
                        // The asymmetric case uses the factor 1.3 in the same way the wrapped case
                        // uses 1.2. Below 1 the result falls back to e0 + ea.
                        if (1.3 * CM * ETANS < 1.0)
                        {
                            sw.WriteLine(@"'$e_i=e_0+e_a={0,9:F1}+{1,9:F1}={2,9:F1}mm$\\[9pt]", E0, EA, EI);
                            EI = E0 + EA;
                            sw.WriteLine(@"$e_i=e_0+e_a={0,9:F1}+{1,9:F1}={2,9:F1}mm$\\[9pt]", E0, EA, EI);
                        }
                        else
                        {
                            EI = 1.3f * CM * ETANS * E0 + EA;
                            sw.WriteLine(@"$e_i=\psi C_m\eta_{{ns}}e_0+e_a=1.3\times{0,5:F3}\times{1,5:F3}\times{2,9:F1}+{3,9:F1}={4,9:F1}mm$\\[9pt]", CM, ETANS, E0, EA, EI);
                        }
                    }
                }
            }
            // Closing flushes both writers. Each call releases its own streams, so the next call
            // can open the same files again.
            sw2.Close();
            sw.Close();
        }

        //增加重载，需传入float类型参数
        public static void ISDEFL(int KEYID, int IA, int IB, int IH, int LC, int KJG,
                                            float FC, float E0, float XM1DM2, float ZL, out float CM, out float EI, out float ETANS)
        {
            // Single-precision copy of the double overload. keyt plays the role of the flag there,
            // and in the KJG 2 branch KEYID is not checked. Some logged values, such as 34 -
            // 12.0*XM1DM2 and 1000.0*ZL, are recomputed in double. Their printed digits can
            // therefore differ slightly from the float values used.
            int		keyt;
            float   I = (IH - IA);
            float   H = IH;
            float   ZLCI;
            // Same radius of gyration as in the double overload, held as float.
            float	SFE = 0.289f * H;

            // Same h/30 rule with a floor of 20, in float.
            float EA = H / 30;
            if (EA < 20)
                EA = 20;		//取附加偏心值和20mm大值



            //取附加偏心值与二十毫米的最大值
            EI =  E0 + EA;

            FileStream fs = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);    // tex全局记录文件
            StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));
            FileStream fs2 = new FileStream("text8.tex", FileMode.Append, FileAccess.Write);    // text累计记录文件
            StreamWriter sw2 = new StreamWriter(fs2);

            // EI starts as e0 + ea. It stays that way unless the KJG branch after L replaces it.
            sw.WriteLine("$e_i=e_0+e_a={0,9:F1}+{1,9:F1}={2,9:F1}mm$\\\\[9pt]", E0, EA, EI);

            if (XM1DM2 > 0.9)
            {
                sw.WriteLine("$M_1/M_2>0.9$,\\ 考虑自身挠曲二阶效应\\\\[9pt]");
                keyt = 1;
            }
            else
            {
                sw.WriteLine("$i=0.29h_c={0,7:F2}mm$\\\\[9pt]", SFE);
                sw.WriteLine("$M_1/M_2 \\leq 0.9$\\\\[9pt]");
                // SFE is float, so LC / SFE is a floating-point division, not an integer one.
                if (LC / SFE <= 34 - 12 * XM1DM2)
                {
                    sw.WriteLine(@"且$\frac{{l_c}}{{i}}=\frac{{{0,7}}}{{{1,7:F2} }}={2,6:F2}\leq 34-12(M_1/M_2)={3,6:F2}$不考虑自身挠曲二阶效应\\[9pt]", LC, SFE, LC / SFE, 34 - 12.0 * XM1DM2);
                    ETANS = 1.0f;
                    CM = 0.7f + 0.3f * XM1DM2;
                    sw.WriteLine("$\\eta_{ns}=1.0$\\\\[9pt]");
                    keyt = 0;
                    // As in the double overload, this jump leaves C_m unclamped and eta_ns at 1,
                    // and it skips zeta_c and the text-log line.
                    goto L;
                }
                else
                {
                    sw.WriteLine(@"但$\frac{{l_c}}{{i}}=\frac{{{0,7}}}{{{1,7:F2} }}={2,6:F2}>34-12(M_1/M_2)={3,6:F2}$考虑自身挠曲二阶效应\\[9pt]", LC, SFE, LC / SFE, 34 - 12.0 * XM1DM2);
                    keyt = 1;
                }
            }

            //文本
            sw2.WriteLine(" Lc={0,7}mm; e0={1,10:F2} mm; M1/M2={2,6:F3}; ea={3,8:F2} mm", LC, E0, XM1DM2, EA);

            //计算CM
            CM = (0.7f) + (0.3f) * XM1DM2;
            // C_m is kept within [0.7, 1.0], as in the double overload.
            if (CM > 1.0)
            {
                sw.WriteLine(@"$C_m=0.7+0.3\frac{{M_1}}{{M_2}}=0.7+0.3\times{0,6:F3}={1,7:F3}>1$,\ 取$C_m=1$\\[9pt]", XM1DM2, CM);
                CM = 1.0f;
            }
            else if (CM < 0.7)
            {
                sw.WriteLine(@"$C_m=0.7+0.3\frac{{M_1}}{{M_2}}=0.7+0.3\times({0,6:F3})={1,7:F3}<0.7$,\ 取$C_m=0.7$\\[9pt]", XM1DM2, CM);
                CM = 0.7f;
            }
            else 
                sw.WriteLine(@"$C_m=0.7+0.3\frac{{M_1}}{{M_2}}=0.7+0.3\times({0,6:F3})={1,7:F3}$\\[9pt]", XM1DM2, CM);
            //--------------求取NS和ZTA-----------------
            //--------开始计算----------
            //计算ZTAC

            if (ZL > 0)
            {
                // IB * IH is an int product, which is converted to float when it is multiplied by
                // the float factor.
                ZLCI = (0.5f * FC) * IB * IH / (1000 * ZL);
                //文本
                if (KEYID == 306)
                {
                    sw.WriteLine(@"$\zeta_c=\frac{{0.5f_cA_c}}{{N_{{01}}}}=\frac{{0.5\times{0,6:F3}\times{1,12}}}{{{2,12:F0} }}={3,10:F3}$", FC, IB * IH, 1000.0 * ZL, ZLCI);
                }
                else
                {
                    sw.WriteLine(@"$\zeta_c=\frac{{0.5f_cA_c}}{{N}}=\frac{{0.5\times{0,6:F3}\times{1,12}}}{{{2,12:F0} }}={3,10:F3}$", FC, IB * IH, 1000.0 * ZL, ZLCI);
                }
                //end of 文本
                if (ZLCI > 1.0)
                {
                    sw.WriteLine(@"$>1.0$,\ 取$\zeta_c=1.0$\\[9pt]");
                    ZLCI = 1.0f;
                    //文本
                    sw2.WriteLine(" Cm={0,5:F3}; ζc=0.5×Fc×Ac/N={1,8:F3}; 取ζc=1.0", CM, (0.5 * FC) * IB * IH / (1000.0 * ZL));
                }
                else
                {
                    sw.WriteLine(@"\\[9pt]");
                    //文本
                    sw2.WriteLine(" Cm={0,5:F3}; ζc=0.5×Fc×Ac/N={1,8:F3}", CM, ZLCI);
                }

            }
            else
            {
                // EI is still e0 + ea at this point. zeta_c above 1 is capped just below.
                ZLCI = (0.2f + 2.7f * EI / I);
                //文本
                sw.WriteLine(@"$\zeta_c=0.2+2.7\frac{{e_i}}{{h_0}}=0.2+2.7\times\frac{{{0,9:F1} }}{{{1,4}}}={2,7:F3}$", EI, IH - IA, ZLCI);
                //end of 文本
                if (ZLCI > 1.0)
                {
                    sw.WriteLine("$>1.0$,\\ 取$\\zeta_c=1.0$\\\\[9pt]");
                    ZLCI = 1.0f;
                    //文本
                    sw2.WriteLine(" Cm={0,5:F3}; ζc=0.2+2.7×(e0+ea)/h0={1,9:F3}; 取ζc=1.0", CM, 0.2 + 2.7 * (E0 + EA) / I);
                }
                else
                {
                    sw.WriteLine("\\\\[9pt]");
                    //文本
                    sw2.WriteLine(" Cm={0,5:F3}; ζc=0.2+2.7×(e0+ea)/h0={1,9:F3}", CM, ZLCI);
                }
            }
            //end of 计算ZTAC
            //计算ETANS & 求EI
            //文本
            sw.WriteLine("$\\eta_{ns}=1+\\frac{1}{1300(M_2/N+e_a)/h_0}(\\frac{l_c}{h})^2\\zeta_c$\\\\[9pt]");
            // H is float, so the slenderness ratio LC/H keeps its fractional part.
            float XX = LC / H;
            // Same eta_ns formula as the double overload, computed in float.
            ETANS = 1 + XX * XX * ZLCI * I / (1300 * (E0 + EA));
            //文本

            sw.WriteLine(@"\indent$=1+\frac{{1}}{{1300\times({0,9:F1}+{1,6:F1})/{2,4}}}(\frac{{{3,7}}}{{{4,4}}})^2\times{5,5:F3}={6,5:F3}$\\[9pt]", E0, EA, IH - IA, LC, IH, ZLCI, ETANS);
            sw2.WriteLine(" h0/[1300×(e0+ea)]={0,5:F0}/[1300×({1,9:F2}+{2,6:F2})]={3,7:F5}", I, E0, EA, I / (1300.0 * (E0 + EA)));

        //-----------开始计算偏心距-------
        L:
            //-------------未进行加固---------
            if (KJG == 0)
            {
                // For e0 + ea the product C_m*eta_ns must be below 1. Otherwise e_i =
                // C_m*eta_ns*e0 + ea.
                if (CM * ETANS < 1.0)
                {
                    EI = E0 + EA;
                    sw.WriteLine(@"$C_m\eta_{{ns}}<1$,\ 不考虑自身挠曲二阶效应,\ $e_i=e_0+e_a={0,9:F1}+{1,9:F1}={2,9:F1}mm$\\[9pt]", E0, EA, EI);
                    sw2.WriteLine(" Cmηns<1, 不考虑自身挠曲二阶效应, ei=e0+ea={0,9:F1}+{1,9:F1}={2,9:F1}mm", E0, EA, EI);
                }
                else
                {
                    EI = CM * ETANS * E0 + EA;
                    sw.WriteLine(@"$e_i=C_m\eta_{{ns}}e_0+e_a={0,5:F3}\times{1,5:F3}\times{2,6:F1}+{3,6:F1}={4,7:F1}mm$\\[9pt]", CM, ETANS, E0, EA, EI);
                    sw2.WriteLine(" ei=Cm×ηns×e0+ea={0,5:F3}×{1,5:F3}×{2,6:F1}+{3,6:F1}={4,7:F1}mm", CM, ETANS, E0, EA, EI);
                }

            }
            //------如果围套的话-----------
            else if (KJG == 1)
            {
                // keyt is 0 only after the slenderness skip. In that case the wrapped case uses e0
                // + ea without the 1.2 factor.
                if (keyt == 0)
                {

                    EI = E0 + EA;
                    sw.WriteLine(@"$e_i=e_0+e_a={0,9:F1}+{1,9:F1}={2,9:F1}mm$\\[9pt]", E0, EA, EI);
                    sw2.WriteLine(" ei=e0+ea={0,9:F1}+{1,9:F1}={2,9:F1}mm", E0, EA, EI);
                }
                else if (keyt == 1)
                {

                    sw.WriteLine(@"采用围套对称形式加固,\ 据GB50367-2013第5.4.3条取修正系数$\psi=1.2$\\[9pt]");
                    if (1.2 * CM * ETANS < 1.0)
                    {
                        sw.WriteLine(@"$\psi C_m\eta_{{ns}}={0,6:F3}<1$\\[9pt]", 1.2 * CM * ETANS);
                        EI = E0 + EA;
                        sw.WriteLine(@"$e_i=e_0+e_a={0,9:F1}+{1,9:F1}={2,9:F1}mm$\\[9pt]", E0, EA, EI);
                    }
                    else
                    {
                        EI = 1.2f * CM * ETANS * E0 + EA;
                        sw.WriteLine(@"$e_i=\psi C_m\eta_{{ns}}e_0+e_a=1.2\times{0,5:F3}\times{1,5:F3}\times{2,9:F1}+{3,9:F1}={4,9:F1}mm$\\[9pt]", CM, ETANS, E0, EA, EI);
                    }
                }
            }
            else if (KJG == 2)
            {
                // Unlike the double overload, KJG 2 runs here for every KEYID.
                if (keyt == 0)
                {
                    EI = E0 + EA;
                    sw.WriteLine(@"$e_i=e_0+e_a={0,9:F1}+{1,9:F1}={2,9:F1}mm$\\[9pt]", E0, EA, EI);
                    sw2.WriteLine(" Cm×ηns<1, 取1, 不考虑自身挠曲二阶效应, ei=e0+ea={0,12:F1}+{1,6:F1}={2,12:F1}mm", E0, EA, EI);
                }
                else if (keyt == 1)
                {
                    sw.WriteLine(@"采用非对称形式加固,\ 据GB50367-2013第5.4.3条取修正系数$\psi=1.3$\\[9pt]");
                    if (1.3 * CM * ETANS < 1.0)
                    {
                        sw.WriteLine(@"'$e_i=e_0+e_a={0,9:F1}+{1,9:F1}={2,9:F1}mm$\\[9pt]", E0, EA, EI);
                        EI = E0 + EA;
                        sw.WriteLine(@"$e_i=e_0+e_a={0,9:F1}+{1,9:F1}={2,9:F1}mm$\\[9pt]", E0, EA, EI);
                    }
                    else
                    {
                        // Example: 1.3*0.85*1.425 = 1.575, so e0 = 100 and ea = 20 give e_i =
                        // 177.5.
                        EI = 1.3f * CM * ETANS * E0 + EA;
                        sw.WriteLine(@"$e_i=\psi C_m\eta_{{ns}}e_0+e_a=1.3\times{0,5:F3}\times{1,5:F3}\times{2,9:F1}+{3,9:F1}={4,9:F1}mm$\\[9pt]", CM, ETANS, E0, EA, EI);
                    }
                }
            }
            // The text writer is closed before the LaTeX writer, which matches the double
            // overload.
            sw2.Close();
            sw.Close();
        }
    }
}

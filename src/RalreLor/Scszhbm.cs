/*
 * Checks the bending capacity of a reinforced concrete beam strengthened by replacing a layer of
 * concrete. It writes a LaTeX calculation sheet to temp9.tex and a plain-text summary to
 * text8.tex. It first works out the design strengths and α1 factors for the original and the
 * replacement concrete and prints the inputs. It then gets the original section's capacity from
 * Bmmu0.BMMU0. Only if that capacity is below the design moment does it compute the strengthened
 * capacity, branching on where the compression zone ends and whether it is shallower than 2a'. The
 * verdict text is left in StaticParameter.TXT.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;



using System.Windows.Forms;

namespace RalreLor
{ 
   /// <summary>
   /// Holds one static routine and keeps no state between calls.
   /// </summary>
   class Scszhbm
    {
// -------------------------------------------
//     置换混凝土梁的抗弯加固计算，SCSZHBM
// -------------------------------------------
     public  static void SCSZHBM(string NMGJ, int IB, int IH, int IBF, int IHF, int IA, int IAB, int IHN, int IC0, int ICS, int ISS,
        double AS, double ASB, double XM2)
    {
        // Lengths are in mm, areas in mm² and XM2 in kN·m. IC0 and ICS are printed as the concrete
        // grades of the original and the replacement concrete, ISS as the steel grade and IHN as
        // the replacement thickness.
        double FC, FCS, AQN, AQC, FYA, UA;
        // XBF only carries the flange depth IHF as a double into BMMU0.
        double XBF = IHF, XHA, XPN, FCU, FCY;

        XHA = IH - IA;                 // 有效高度(mm)
        // XPN is the distance from the tension steel to mid-depth of the replacement layer, the
        // lever arm of that layer's force in the final moment sum; e.g. IH=600, IA=40, IHN=80
        // gives 520 mm.
        XPN = IH - IA - 0.5 * IHN;     // 有效高度(mm)
           // 输入混凝土强度等级
        FCU = IC0;
        FC = Rallaren0.GETFCD(FCU);
        FYA = RcmTROS0.GETFSD(ISS);
        // α1 is 1.0 up to C50 and 0.94 from C80, linear between; e.g. FCU=65 gives
        // 1.0-0.06*15/30=0.97.
        if (FCU <= 50.0)
        {
            AQN = 1.0;
        }
        else if (FCU >= 80.0)
        {
            AQN = 0.94;
        }
        else
        {
            AQN = 1.0 - 0.06 * (FCU - 50.0) / 30.0;
        }
        // The same rule applied to the replacement concrete; AQC/FCS describe the new layer,
        // AQN/FC the original concrete below it.
        FCY = ICS;
        FCS = Rallaren0.GETFCD(FCY);
        if (FCY <= 50.0)
        {
            AQC = 1.0;
        }
        else if (FCY >= 80.0)
        {
            AQC = 0.94;
        }
        else
        {
            AQC = 1.0 - 0.06 * (FCY - 50.0) / 30.0;
        }
        string NMM, NMT1;
        NMT1 = "置换混凝土法加固梁正截面受弯承载力复核";
        Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 207, NMGJ, NMT1);
        TexFIG1A.TEXFIGBMT(4, IB, IH, IBF, IHF, IHN);
        //  文本部分
        FileStream FS2 = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
        StreamWriter SW2 = new StreamWriter(FS2);
        FileStream FS = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
        StreamWriter SW = new StreamWriter(FS, System.Text.Encoding.GetEncoding("GB2312"));
        SW.WriteLine("四、输入信息\\\\");
        SW.WriteLine("1、原构件信息\\\\");
        SW.WriteLine("\\begin{tabbing}");
        SW.WriteLine("\\hspace{{4em}}\\= 截面宽度：\\ $b={0,4}mm$\\\\", IB);
        SW.WriteLine("\\>截面高度：  \\ $h={0,4}mm$\\\\", IH);
        SW.WriteLine("\\>截面受压翼缘宽度：\\ $b'_f={0,4}mm$\\\\", IBF);
        SW.WriteLine("\\>截面受压翼缘高度：\\ $h'_f={0,4}mm$\\\\", IHF);
        SW.WriteLine("\\>混凝土强度等级：\\ C{0,2}\\\\", IC0);
        // The grade only picks the printed label (above 300 → HRB, otherwise HPB); FYA does not
        // depend on this branch.
        if (ISS > 300)
        {
            SW.WriteLine("\\>钢筋强度等级：  \\ HRB{0,3}\\\\", ISS);
        }
        else
        {
            SW.WriteLine("\\>钢筋强度等级：  \\ HPB{0,3}\\\\", ISS);
        }
        SW.WriteLine("\\>受拉钢筋截面积：\\ $A_s={0,7:F1}mm^2$\\\\", AS);
        SW.WriteLine("\\>受压钢筋截面积：\\ $A'_s={0,7:F1}mm^2$\\\\", ASB);
        SW.WriteLine("\\>受拉钢筋合力点至砼近边距离：\\ $a={0,3}mm$\\\\", IA);
        // The a' line is printed only when compression steel is present.
        if (ASB > 0.1)
        {
            SW.WriteLine("\\>受压钢筋合力点至砼近边距离：\\ $a'={0,3}mm$\\\\", IAB);
        }
        SW.WriteLine("\\end{tabbing}");
        SW.WriteLine("2、加固信息\\\\");
        SW.WriteLine("\\begin{tabbing}");
        SW.WriteLine("\\hspace{{4em}}\\= 置换用混凝土强度等级：\\ C{0,2}\\\\", ICS);
        SW.WriteLine("\\>置换用混凝土厚度{0,3}mm\\\\", IHN);
        SW.WriteLine("\\end{tabbing}");
        SW.WriteLine("3、荷载和地震设防信息\\\\");
        SW.WriteLine("\\begin{tabbing}");
        SW.WriteLine("\\hspace{4em}\\= 非抗震设计\\\\");
        SW2.WriteLine(" 非抗震设计");
        SW.WriteLine("\\>弯矩设计值$ M={0,12:F2}kN\\bullet m$\\\\", XM2);
        SW.WriteLine("\\end{tabbing}");
        SW2.WriteLine(" b={0,5}, h={1,5}mm, b'f={2,5}mm, h'f={3,5}mm, a={4,3}mm, a'={5,3}mm", IB, IH, IBF, IHF, IA, IAB);
        SW.WriteLine("五、计算系数\\\\");
        SW.WriteLine("\\hspace{{2em}}1、钢筋抗拉、抗压强度$f_{{y0}}=f'_{{y0}}={0,4:F0}N/mm^2$\\\\", FYA);
        SW.WriteLine("\\hspace{{2em}}2、混凝土抗压强度$f_{{c}}={0,4:F1}N/mm^2$\\\\", FCS);
        SW.WriteLine("六、计算\\\\");
        SW.WriteLine("$h_0=h-a_s={0,5}-{1,3}={2,5}mm$\\\\[9pt]", IH, IA, IH - IA);
        SW.WriteLine("$h_{{0n}}=h-a_s-0.5h_n={0,5}-{1,3}-0.5\\times{2,4}={3,6:F1}mm$\\\\[9pt]", IH, IA, IHN, XPN);
        SW.WriteLine("原梁承载力\\\\[9pt]");
        // Both writers are closed so everything so far is flushed before BMMU0 runs, then reopened
        // in append mode so later output continues after it.
        SW.Close();
        SW2.Close();
       // The original section is checked with the original concrete strength FC; XXM2 comes back
       // in N·mm.
       Bmmu0.BMMU0(IA, IAB, IB, IH, IBF, XBF, IC0, ISS, out int ct, out int flv, AS, ASB, FC, out double XXM2);
        FS = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
        SW = new StreamWriter(FS, System.Text.Encoding.GetEncoding("GB2312"));
        FS2 = new FileStream("text8.tex", FileMode.Append, FileAccess.Write);
        SW2 = new StreamWriter(FS2);
        // XM2 is scaled from kN·m to N·mm for the comparison; e.g. XM2=150 compares against 1.5e8.
        if (XXM2 < 1000000.0 * XM2)
        {
            SW.WriteLine("$M_u<M$,\\ 需要加固\\\\[9pt]");
            double dVa;
            // Taking b'f when it exceeds b is the same width choice as Math.Max(IB, IBF) used in
            // the deeper-zone branch.
            if (IBF <= IB)
            {
                dVa = AQC * FCS * IB * IHN;
                SW.WriteLine("$\\alpha_1f_cbh_n={0,4:F2}\\times{1,4:F1}\\times{2,4}\\times{3,4}={4,7:F1}\\times10^3N$\\\\[9pt]", AQC, FCS, IB, IHN, 0.001 * dVa);
            }
            else
            {
                dVa = AQC * FCS * IBF * IHN;
                SW.WriteLine("$\\alpha_1f_cb'_fh_n={0,4:F2}\\times{1,4:F1}\\times{2,4}\\times{3,4}={4,7:F1}\\times10^3N$\\\\[9pt]", AQC, FCS, IBF, IHN, 0.001 * dVa);
            }
            // dVb is the net steel force; FYA serves as both tensile and compressive steel
            // strength, as the sheet states.
            double dVb = FYA * (AS - ASB);
            SW.WriteLine("$f_yA_s-f'_yA'_s={0,4:F0}\\times({1,7:F1}-{2,7:F1})={3,7:F1}\\times10^3N$\\\\[9pt]", FYA, AS, ASB, 0.001 * dVb);
            double dUh;
            double dUj;
            // If the full replacement layer can balance the net steel force, the compression zone
            // lies wholly within the new concrete.
            if (dVa >= dVb)
            {
                SW.WriteLine("$\\alpha_1f_cbh_n\\ge f_yA_s-f'_yA'_s,\\ $即$h_n\\ge x_n$\\\\[9pt]");
                if (IBF <= IB)
                {
                    // Force balance within the layer, e.g. 360*(1500-300)=432000 N over
                    // 1.0*19.1*250 gives xn≈90.5 mm.
                    dUh = FYA * (AS - ASB) / (AQC * FCS * IB);
                    SW.WriteLine("$x_n=\\frac{{f_yA_s-f'_yA'_s}}{{\\alpha_1f_cb}}=\\frac{{{0,4:F0}\\times({1,7:F1}-{2,7:F1})}}{{{3,4:F2}\\times{4,4:F1}\\times{5,4}}}={6,7:F2}mm$\\\\[9pt]", FYA, AS, ASB, AQC, FCS, IB, dUh);
                    // With xn below 2a', the moment is taken about the compression steel, so only
                    // the tension steel force times (h0-a') counts.
                    if (dUh < IAB + IAB)
                    {
                        SW2.WriteLine(" xn<2a'={0,3}mm", IAB + IAB);
                        SW.WriteLine("$x_n<2a'={0,3}mm$\\\\[9pt]", IAB + IAB);
                        dUj = FYA * AS * (XHA - IAB);
                        SW.WriteLine("$M_u=f_yA_s(h_0-a')={0,4:F0}\\times{1,9:F1}\\times({2,4}-{3,3})={4,7:F2}kN\\bullet m$\\\\[9pt]", FYA, AS, IH - IA, IAB, dUj / 1E+06);
                        SW2.WriteLine(" Mu=Fy×As×(h0-a')={0,4:F0}×{1,9:F1}×({2,4}-{3,3})={4,12:F2}kN·m", FYA, AS, IH - IA, IAB, dUj / 1E+06);
                    }
                    else
                    {
                        SW2.WriteLine(" xn≥2a'={0,3}mm", IAB + IAB);
                        SW.WriteLine("$x_n\\geq 2a'={0,3}mm$\\\\[9pt]", IAB + IAB);
                        SW.WriteLine("$M_u=\\alpha_1f_cbx(h_0-0.5x)+f'_yA'_s(h_0-a')$\\\\[9pt]");
                        // Rectangular stress block of depth xn about the tension steel, plus the
                        // compression steel couple.
                        dUj = AQC * FCS * IB * dUh * (XHA - 0.5 * dUh) + FYA * ASB * (XHA - IAB);
                        SW.WriteLine("\\indent$={0,4:F2}\\times{1,4:F1}\\times{2,4}\\times{3,7:F2}\\times({4,4}-0.5\\times{5,7:F2})$\\\\[9pt]", AQC, FCS, IB, dUh, IH - IA, dUh);
                        SW.WriteLine("\\indent$+{0,4:F0}\\times{1,7:F1}\\times({2,4}-{3,3})={4,7:F2}kN\\bullet m$\\\\[9pt]", FYA, ASB, IH - IA, IAB, dUj / 1E+06);
                        SW2.WriteLine(" Mu=α1×Fc×b×x(h0-0.5x)+F'y×A's(h0-a')={0,12:F2}kN·m", dUj / 1E+06);
                    }
                }
                else
                {
                    dUh = FYA * (AS - ASB) / (AQC * FCS * IBF);
                    // This line has no format arguments, so its braces are literal; the next line
                    // is a composite format and needs doubled braces to close the fraction.
                    SW.WriteLine("$x_n=\\frac{f_yA_s-f'_yA'_s}{\\alpha_1f_cb'_f}=\\frac{");
                    SW.WriteLine("{0,4:F0}\\times({1,7:F1}-{2,7:F1})}}{{{3,4:F2}\\times{4,4:F1}\\times{5,4}}}={6,7:F2}mm$\\\\[9pt]", FYA, AS, ASB, AQC, FCS, IBF, dUh);
                    if (dUh < IAB + IAB)
                    {
                        SW2.WriteLine(" xn<2a'={0,3}mm", IAB + IAB);
                        SW.WriteLine("$x_n<2a'={0,3}mm$\\\\[9pt]", IAB + IAB);
                        dUj = FYA * AS * (XHA - IAB);
                        SW.WriteLine("$M_u=f_yA_s(h_0-a')={0,4:F0}\\times{1,9:F1}\\times({2,4}-{3,3})={4,7:F2}kN\\bullet m$\\\\[9pt]", FYA, AS, IH - IA, IAB, dUj / 1E+06);
                        SW2.WriteLine(" Mu=Fy×As×(h0-a')={0,4:F0}×{1,9:F1}×({2,4}-{3,3})={4,12:F2}kN·m", FYA, AS, IH - IA, IAB, dUj / 1E+06);
                    }
                    else
                    {
                        SW2.WriteLine(" xn≥2a'={0,3}mm", IAB + IAB);
                        SW.WriteLine("$M_u=\\alpha_1f_cb'_fx(h_0-0.5x)+f'_yA'_s(h_0-a')$\\\\[9pt]");
                        dUj = AQC * FCS * IBF * dUh * (XHA - 0.5 * dUh) + FYA * ASB * (XHA - IAB);
                        SW.WriteLine("\\indent$={0,4:F2}\\times{1,4:F1}\\times{2,4}\\times{3,7:F2}\\times({4,4}-0.5\\times{5,7:F2})$\\\\[9pt]", AQC, FCS, IBF, dUh, IH - IA, dUh);
                        SW.WriteLine("\\indent$+{0,4:F0}\\times{1,7:F1}\\times({2,4}-{3,3})={4,7:F2}kN\\bullet m$\\\\[9pt]", FYA, ASB, IH - IA, IAB, dUj / 1E+06);
                        SW2.WriteLine(" Mu=α1×Fc×b'f×x(h0-0.5x)+F'y×A's(h0-a')={0,12:F2}kN·m", dUj / 1E+06);
                    }
                }
            }
            else
            {
                // Otherwise the compression zone runs past the replacement layer into the original
                // concrete.
                SW.WriteLine("$\\alpha_1f_cbh_n<f_yA_s-f'_yA'_s,\\ $即$h_n<x_n$\\\\[9pt]");
                SW.WriteLine("$x_n=\\frac{f_yA_s-f'_yA'_s-\\alpha_1f_cbh_n+\\alpha_{10}f_{c0}bh_n}{\\alpha_{10}f_{c0}b}$\\\\[9pt]");
                // Balancing α1c·fcs·b·hn+α1·fc·b·(xn-hn) against fy(As-A's) gives
                // xn=hn+(dVb-dVa)/(α1·fc·b); e.g. an excess of 50000 N with 1.0*14.3*250 adds
                // about 14.0 mm below hn.
                dUh = (FYA * (AS - ASB) - AQC * FCS * Math.Max(IB, IBF) * IHN + AQN * FC * Math.Max(IB, IBF) * IHN) / (AQN * FC * Math.Max(IB, IBF));
                SW.WriteLine("\\indent$=\\frac{{{0,4:F0}\\times({1,7:F1}-{2,7:F1})-{3,4:F2}\\times{4,4:F1}\\times{5,4}\\times{6,4}+{7,4:F2}\\times{8,4:F1}\\times{9,4}\\times{10,4}}}{{{11,4:F2}\\times{12,4:F1}\\times{13,4}}}$\\\\[9pt]", FYA, AS, ASB, AQC, FCS, Math.Max(IB, IBF), IHN, AQN, FC, Math.Max(IB, IBF), IHN, AQN, FC, Math.Max(IB, IBF));
                SW.WriteLine("\\indent$={0,7:F2}mm$\\\\[9pt]", dUh);
                if (dUh < IAB + IAB)
                {
                    SW2.WriteLine(" xn<2a'={0,3}mm", IAB + IAB);
                    SW.WriteLine("$x_n<2a'={0,3}mm$\\\\[9pt]", IAB + IAB);
                    dUj = FYA * AS * (XHA - IAB);
                    SW.WriteLine("$M_u=f_yA_s(h_0-a')={0,4:F0}\\times{1,9:F1}\\times({2,4}-{3,3})={4,7:F2}kN\\bullet m$\\\\[9pt]", FYA, AS, IH - IA, IAB, dUj / 1E+06);
                    SW2.WriteLine(" Mu=Fy×As×(h0-a')={0,4:F0}×{1,9:F1}×({2,4}-{3,3})={4,12:F2}kN·m", FYA, AS, IH - IA, IAB, dUj / 1E+06);
                }
                else
                {
                    // UA is the lever arm from the tension steel to the centroid of the
                    // original-concrete part of the zone, which starts hn down and is xn-hn deep.
                    UA = (XHA - IHN) - 0.5 * (dUh - IHN);
                    SW.WriteLine("$h_{{00}}=h_0-h_n-(x_n-h_n)/2={0,4}-{1,4}-({2,7:F1}-{3,4})/2={4,7:F1}mm$\\\\[9pt]", IH - IA, IHN, dUh, IHN, UA);
                    SW.WriteLine("$M_u=\\alpha_1f_cbh_nh_{0n}+\\alpha_{10}f_{c0}b(x_n-h_n)h_{00}+f'_yA'_s(h_0-a')$\\\\[9pt]");
                    // The moment is summed about the tension steel: the replacement layer force at
                    // XPN, the original concrete part at UA and the compression steel at h0-a'.
                    dUj = AQC * FCS * Math.Max(IB, IBF) * IHN * XPN + AQN * FC * Math.Max(IB, IBF) * (dUh - IHN) * UA + FYA * ASB * (XHA - IAB);
                    SW.WriteLine("\\indent$={0,4:F2}\\times{1,4:F1}\\times{2,4}\\times{3,4}\\times{4,6:F1}$\\\\[9pt]", AQC, FCS, Math.Max(IB, IBF), IHN, XPN);
                    SW.WriteLine("\\indent$+{0,4:F2}\\times{1,4:F1}\\times{2,4}\\times({3,7:F1}-{4,4})\\times{5,7:F1}$\\\\[9pt]", AQN, FC, Math.Max(IB, IBF), dUh, IHN, UA);
                    SW.WriteLine("\\indent$+{0,4:F0}\\times{1,7:F1}\\times({2,4}-{3,3})={4,12:F2}kN\\bullet m$\\\\[9pt]", FYA, ASB, IH - IA, IAB, dUj / 1E+06);
                    SW2.WriteLine(" Mu=α1×Fc×b×hn×h0n+α10×Fc0×b(xn-hn)h00+F'y×A's(h0-a')={0,12:F2}kN·m", dUj / 1E+06);
                }
            }
            // The strengthened capacity dUj, in N·mm, is compared with the same scaled design
            // moment.
            if (dUj >= 1000000.0 * XM2)
            {
                SW.WriteLine("$M_u\\ge M$,\\ 加固后,\\ 梁满足要求\\\\[9pt]");
                SW2.WriteLine(" Xn={0,7:F1}mm, 加固后梁能承担弯矩Mu={1,9:F1}kN·m,满足要求", dUh, dUj / 1E+06);
                // NMM is set on every path because it is read after the branches.
                NMM = string.Format("Xn={0,7:F1}mm, 加固后梁能承担弯矩Mu={1,9:F1}kN·m,满足要求", dUh, dUj / 1E+06);
            }
            else
            {
                SW.WriteLine("$M_u<M$,\\ 加固后,\\ 梁不满足要求\\\\[9pt]");
                SW2.WriteLine(" Xn={0,7:F1}mm, 加固后梁能承担弯矩Mu={1,9:F1}kN·m,不满足要求", dUh, dUj / 1E+06);
                NMM = string.Format("Xn={0,7:F1}mm, 加固后梁能承担弯矩Mu={1,9:F1}kN·m,不满足要求", dUh, dUj / 1E+06);
            }
        }
        else
        {
            SW.WriteLine("原梁能承担弯矩$M_u={0,9:F1}kN\\bullet m>$作用弯矩，不必加固！\\\\[9pt]", XXM2 / 1E+06);
            SW2.WriteLine(" 原梁能承担弯矩 Mu={0,9:F1}kN·m>作用弯矩，不必加固！", XXM2 / 1E+06);
            NMM = string.Format("原梁能承担弯矩 Mu={0,9:F1}kN·m>作用弯矩，不必加固！", XXM2 / 1E+06);
        }
        // The verdict reaches the caller through this shared static field.
        StaticParameter.TXT = NMM;
        // Closes the LaTeX document whose body was appended above.
        SW.WriteLine("\\end{document}");
        SW.Close();
        SW2.Close();
    }
    }
}

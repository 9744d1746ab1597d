/*
 * Computes the design anchorage depth and the single-bar capacity of an adhesive-bonded
 * reinforcing bar, and writes the derivation twice. One copy is LaTeX lines appended to temp9.tex
 * in GB2312; the other is a plain-text trace in a newly created text8.tex. Swritex.TEXHEADD and
 * Sfigembed.TEXFIGEMBED run before either file is opened. The method then prints the inputs and
 * picks ψN, ψae, α_spt and f_bd from branch tables keyed on concrete grade, seismic level, site
 * class, bar diameter, cover, stirrup size and spacing. It combines these into l_s, N^b_t and l_d,
 * closes the LaTeX with \end{document}, and leaves a one-line summary in StaticParameter.TXT.
 */
using System;
using System.IO;
using System.Text;

namespace RalreLor
{
    /// <summary>
    /// Holds only the static report routine and keeps no fields of its own.
    /// </summary>
    class Scsembed
    {
        /// <summary>
        /// Inputs as the printed labels use them: ICS is the concrete grade number, JD the bar
        /// diameter in mm, JC the cover, IDG the stirrup diameter (7 stands for 6.5 mm), JS1 the
        /// bar spacing, JS2 the edge distance, KEY the adhesive flag, LD the seismic level code and
        /// KD the site class code. PBR, PSW and PTS are factors taken as given and printed to two
        /// decimals. ISS is used only to look up f_sd, and NMGJ is only passed to the header call.
        /// </summary>
        public static void SCSEMBED
           (string NMGJ, int ICS, int ISS , int JD, int IDG, int JC, int JS1, int JS2, int KEY, int LD, int KD, double PBR, double PSW, double PTS )
        {
            // LD0 receives l_s, NBT receives ψN and PN receives l_d. Each one is assigned on every
            // path before it is printed.
            double A, NBT, LD0;
            double PAT = 0;
            double FSD; 
            double PN, LOS;
            // XAE starts at 0, but the ψae branches cover every integer LD for ICS ≤ 30, plus all
            // ICS > 30, so it is always overwritten.
            double XAE = 0;
            // A is π rounded to four decimals. It is used only for the bar area, so that area is
            // slightly larger than with Math.PI.
            A = 3.1416;
            // f_sd comes from the lookup on ISS. It feeds the depth formula and N^b_t, and it is
            // printed to whole N/mm².
            FSD = RcmTROS0.GETFSD(ISS);
            string PROJ = "植筋强度与锚固长度计算";
            // The header receives today's year, month and day separately, so the report date is
            // the date of the run.
            Swritex.TEXHEADD(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day , 607, NMGJ, PROJ);
            Sfigembed.TEXFIGEMBED(JC, JS1, JS2);
            // FileMode.Create truncates text8.tex, so the plain trace holds only this call's
            // lines. It uses the StreamWriter default UTF-8 encoding.
            FileStream fs1 = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
            StreamWriter sw1 = new StreamWriter(fs1);
            // temp9.tex is opened for append so that whatever already precedes it in that file is
            // kept. GB2312 must be available as a code page to the runtime, or GetEncoding throws
            // before anything is written.
            FileStream fs2 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter sw = new StreamWriter(fs2, Encoding.GetEncoding("GB2312"));
            sw.WriteLine(@"四、输入信息\\");
            sw.WriteLine(@"1、原构件信息\\");
            sw.WriteLine(@"\begin{tabbing}");           
            // Lines that pass arguments go through composite formatting, so literal LaTeX braces
            // are doubled as {{ }}. Lines without arguments, such as the seismic level lines, use
            // single braces. Adding an argument to one of those lines therefore requires doubling
            // its braces.
            sw.WriteLine(@"\hspace{{4em}}\= 纵向钢筋保护层厚度：\ $c={0,3}mm$\\", JC);
            sw.WriteLine(@"\>混凝土强度等级：  \ C{0,2}\\", ICS);
            // Stirrup code 7 is printed as 6.5 mm. Any other value is printed as its own number of
            // millimetres.
            if (IDG == 7) { sw.WriteLine(@"\>原箍筋直径：\ 6.5mm\\"); } else { sw.WriteLine(@"\>原箍筋直径：\ {0,2}mm\\", IDG); }
            sw.WriteLine(@"\end{tabbing}");
            sw.WriteLine(@"2、加固信息\\");
            sw.WriteLine(@"\begin{tabbing}");
            sw.WriteLine(@"\hspace{{4em}}\= 植筋直径：\ {0,2}mm\\", JD);
            // Bar area πd²/4. For example, d = 20 gives 0.25 × 3.1416 × 400 = 314.16, printed as
            // 314.2 mm².
            PAT = 0.25 * A * JD * JD;
            sw.WriteLine(@"\>植筋截面积$A_s={0,7:F1}mm^2$\\", PAT);
            sw.WriteLine(@"\>植筋间距$s_1={0,4}mm$\\", JS1); 
            sw.WriteLine(@"\>植筋边距$s_2={0,4}mm$\\", JS2);
            // Only KEY == 1 is reported as fast-curing adhesive. The depth formula further down
            // instead tests KEY == 0, so any other value takes the 0.8 f_bd path.
            if (KEY == 1) { sw.WriteLine(@"\>采用快固型胶粘剂\\"); } else { sw.WriteLine(@"\>未采用快固型胶粘剂\\"); }
            sw.WriteLine(@"\end{tabbing}");
            sw.WriteLine(@"3、荷载和地震设防信息\\");
            sw.WriteLine(@"\begin{tabbing}");
            // LD values other than 1, 2 or 3 are printed as level 6 or below, which matches how
            // the ψae branch treats them.
            if (LD == 1) { sw.WriteLine(@"\hspace{4em}\= 设防烈度：6度或低于6度\\"); }
            else if (LD == 2) { sw.WriteLine(@"\hspace{4em}\= 设防烈度：7度\\"); }
            else if (LD == 3) { sw.WriteLine(@"\hspace{4em}\= 设防烈度：8度\\"); }
            else  { sw.WriteLine(@"\hspace{4em}\= 设防烈度：6度或低于6度\\"); }
            // A KD other than 1 or 2 prints no site line. In the ψae choice, any KD other than 1
            // counts as site class 3 or 4.
            if (KD == 1) { sw.WriteLine(@"\>场地类别：1或2类\\"); }else if ( KD == 2) { sw.WriteLine (@"\>场地类别：3或4类\\"); }
            sw.WriteLine(@"\end{tabbing}");
            sw.WriteLine(@"五、计算系数\\");
            // The three factors are not checked or clamped; they are printed and multiplied
            // exactly as passed.
            sw.WriteLine(@"\hspace{{2em}}1、植筋抗拉强度设计值$f_{{sd}}={0,4:F0}N/mm^2$\\", FSD);
            sw.WriteLine(@"\hspace{{2em}}2、结构构件受力状态对承载力影响系数$\psi_{{br}}={0,4:F2}$\\", PBR);
            sw.WriteLine(@"\hspace{{3.5em}}混凝土孔壁潮湿影响系数$\psi_w={0,4:F2}$\\", PSW);
            sw.WriteLine(@"\hspace{{3.5em}}使用环境的温度影响系数$\psi_{{T}}={0,4:F2}$\\", PTS);
            sw.WriteLine(@"六、计算\\");
            sw.WriteLine(@"确定考虑各种因素对植筋受拉承载力需加大锚固深度的修正系数\\");
            // ψN is the plain product of the three factors. For example, 1.00 × 1.10 × 1.05 =
            // 1.155, printed as 1.16, while the unrounded value is carried on.
            NBT = PBR* PSW* PTS ;
            sw1.WriteLine(" ψN=ψbr×ψw×ψT={0,4:F2}×{1,4:F2}×{2,4:F2}={3,4:F2}", PBR, PSW, PTS, NBT);
            sw.WriteLine(@"\hspace{{2em}}$\psi_N=\psi_{{br}} \psi_w \psi_T={0,4:F2}\times{1,4:F2}\times{2,4:F2}={3,4:F2}$\\", PBR, PSW, PTS, NBT);
            sw.WriteLine(@"确定考虑植筋位移延性要求的修正系数\\");
            // ψae depends on the seismic level and site only for grades up to C30. ICS = 30 still
            // lands here, even though f_bd uses the C30 spacing tiers.
            if (ICS <= 30)
            {
                 // The condition LD ≤ 1 or LD > 3 groups the default level with level 6, giving
                 // 1.10. Level 7 gives 1.10 on sites 1–2 and 1.25 otherwise, and level 8 always
                 // gives 1.25.
                 if (LD <= 1 || LD > 3) { XAE = 1.1; sw.WriteLine(@"\hspace{2em}混凝土强度等级不高于C30,\ 6度区,\ $\psi_{ae}=1.10$\\"); sw1.WriteLine(" 混凝土强度等级不高于C30, 6度区, ψae=1.10"); }
                 else if (LD == 2) { if (KD == 1) {XAE = 1.1; sw.WriteLine(@"\hspace{2em}混凝土强度等级不高于C30,\ 7度区一、二类场地,\ $\psi_{ae}=1.1$\\"); sw1.WriteLine(" 混凝土强度等级不高于C30, 7度区一、二类场地, ψae=1.1"); }
                                     else { XAE = 1.25; sw.WriteLine(@"\hspace{2em}混凝土强度等级不高于C30,\ 7度区三、四类场地,\ $\psi_{ae}=1.25$\\"); sw1.WriteLine(" 混凝土强度等级不高于C30, 7度区三、四类场地, ψae=1.25"); }
                                     }
                 else if (LD == 3) { XAE = 1.25; sw.WriteLine(@"\hspace{2em}混凝土强度等级不高于C30,\ 8度区,\ $\psi_{ae}=1.25$\\"); sw1.WriteLine(" 混凝土强度等级不高于C30, 8度区, ψae=1.25"); }
                                     
            }
            else if (ICS > 30) { XAE = 1.0; sw.WriteLine(@"\hspace{2em}混凝土强度等级高于C30,\ $\psi_{ae}=1.0$\\"); sw1.WriteLine(" 混凝土强度等级高于C30, ψae=1.0"); }
            // α_spt is chosen by bar diameter first, then cover band, then stirrup size.
            sw.WriteLine(@"确定考虑混凝土劈裂影响的计算系数\\");
            // DXA00 stays 0 for diameters that are not listed, such as 21, 24 or 36. It also stays
            // 0 when a cover-graded row meets a stirrup below 6 mm. Either way l_s becomes 0, or
            // NaN if f_bd is also 0.
            double DXA00 = 0;
            if (JD <= 20)
            {
                // For bars up to 20 mm, cover and stirrup size are not consulted, even though the
                // printed text states c ≥ 25 mm.
                DXA00 = 1.00; sw.WriteLine(@"\hspace{2em}保护层c≥25mm,\ 植筋直径≤20mm,\ $\alpha_{spt}=1.00$\\"); sw1.WriteLine(" 保护层c≥25mm, 植筋直径≤20mm, αspt=1.00");
            }
            else if (JD == 22)
            {
                // A cover between the listed values takes the column of the next smaller one.
                // Cover below 25 leaves α_spt at 0. The stirrup code 7, printed as 6.5 mm, takes
                // the 6 mm values in these branches.
                if (JC >= 25 && JC < 30) { if (IDG == 6 || IDG == 7) { DXA00 = 1.04; sw.WriteLine(@"\hspace{2em}保护层$25mm\leq c<30mm$,\ 植筋直径=22mm,\ 箍筋直径=6mm,\ $\alpha_{spt}=1.04$\\"); sw1.WriteLine(" 保护层25mm≤c<30mm, 植筋直径=22mm, 箍筋直径=6mm, αspt=1.04"); }
                                else if (IDG >= 8) { DXA00 = 1.02; sw.WriteLine(@"\hspace{2em}保护层$25mm\leq c<30mm$,\ 植筋直径=22mm,\ 箍筋直径≥8mm,\ $\alpha_{spt}=1.02$\\"); sw1.WriteLine(" 保护层25mm≤c<30mm, 植筋直径=22mm, 箍筋直径≥8mm, αspt=1.02"); }
                              }
                else if (JC >= 30 && JC < 35) { if (IDG == 6 || IDG == 7) { DXA00 = 1.02; sw.WriteLine(@"\hspace{2em}保护层$30mm\leq c<35mm$,\ 植筋直径=22mm,\ 箍筋直径=6mm,\ $\alpha_{spt}=1.02$\\"); sw1.WriteLine(" 保护层30mm≤c<35mm, 植筋直径=22mm, 箍筋直径=6mm, αspt=1.02"); }
                                else if (IDG >= 8) { DXA00 = 1.00; sw.WriteLine(@"\hspace{2em}保护层$30mm\leq c<35mm$,\ 植筋直径=22mm,\ 箍筋直径≥8mm,\ $\alpha_{spt}=1.00$\\"); sw1.WriteLine(" 保护层30mm≤c<35mm, 植筋直径=22mm, 箍筋直径≥8mm, αspt=1.00"); }
                                   }
                else if (JC >= 35) { DXA00 = 1.00; sw.WriteLine(@"\hspace{2em}保护层c≥35mm,\ 植筋直径=22mm,\ 箍筋直径≥6mm,\ $\alpha_{spt}=1.00$\\"); sw1.WriteLine(" 保护层c≥35mm, 植筋直径=22mm, 箍筋直径≥6mm, αspt=1.00"); }
            }

            else if (JD == 25)
            {
                // Same band layout as the 22 mm case, with larger values. For example, cover 27
                // with a 6 mm stirrup gives 1.10.
                if (JC >= 25 && JC < 30) { if (IDG == 6 || IDG == 7) { DXA00 = 1.10; sw.WriteLine(@"\hspace{2em}保护层$25mm\leq c<30mm$,\ 植筋直径=25mm,\ 箍筋直径=6mm,\ $\alpha_{spt}=1.10$\\"); sw1.WriteLine(" 保护层25mm≤c<30mm, 植筋直径=25mm, 箍筋直径=6mm, αspt=1.10"); }
                                else if (IDG >= 8) { DXA00 = 1.05; sw.WriteLine(@"\hspace{2em}保护层$25mm\leq c<30mm$,\ 植筋直径=25mm,\ 箍筋直径≥8mm,\ $\alpha_{spt}=1.05$\\"); sw1.WriteLine(" 保护层25mm≤c<30mm, 植筋直径=25mm, 箍筋直径≥8mm, αspt=1.05"); }
                              }
                else if (JC >= 30 && JC < 35) { if (IDG == 6 || IDG == 7) { DXA00 = 1.05; sw.WriteLine(@"\hspace{2em}保护层$30mm\leq c<35mm$,\ 植筋直径=25mm,\ 箍筋直径=6mm,\ $\alpha_{spt}=1.05$\\"); sw1.WriteLine(" 保护层30mm≤c<35mm, 植筋直径=25mm, 箍筋直径=6mm, αspt=1.05"); }
                                else if(IDG >= 8 ) { DXA00 = 1.00; sw.WriteLine(@"\hspace{2em}保护层$30mm\leq c<35mm$,\ 植筋直径=25mm,\ 箍筋直径≥8mm,\ $\alpha_{spt}=1.00$\\"); sw1.WriteLine(" 保护层30mm≤c<35mm, 植筋直径=25mm, 箍筋直径≥8mm, αspt=1.00"); }
                                   }
                else if (JC >= 35) { DXA00 = 1.00; sw.WriteLine(@"\hspace{2em}保护层c≥35mm,\ 植筋直径=25mm,\ 箍筋直径≥6mm,\ $\alpha_{spt}=1.00$\\"); sw1.WriteLine(" 保护层c≥35mm, 植筋直径=25mm, 箍筋直径≥6mm, αspt=1.00"); }
            }

            else if (JD == 28)
            {
                // From 28 mm upward, a fourth cover band splits at 40 mm. Below that split the
                // value is 1.05, and at 40 mm or more it is 1.02.
                if (JC >= 25 && JC < 30) { if (IDG == 6 || IDG == 7) { DXA00 = 1.17; sw.WriteLine(@"\hspace{2em}保护层$25mm\leq c<30mm$,\ 植筋直径=28mm,\ 箍筋直径=6mm,\ $\alpha_{spt}=1.17$\\"); sw1.WriteLine(" 保护层25mm≤c<30mm, 植筋直径=28mm, 箍筋直径=6mm, αspt=1.17");
                    }
                    else if (IDG >= 8) { DXA00 = 1.10; sw.WriteLine(@"\hspace{2em}保护层$25mm\leq c<30mm$,\ 植筋直径=28mm,\ 箍筋直径≥8mm,\ $\alpha_{spt}=1.10$\\"); sw1.WriteLine(" 保护层25mm≤c<30mm, 植筋直径=28mm, 箍筋直径≥8mm, αspt=1.10"); }
                }
                else if (JC >= 30 && JC < 35)
                { 
                    // Codes 6 and 7 take the 6 mm column. Codes 8 and up take the ≥8 mm column.
                    if (IDG == 6 || IDG == 7) { DXA00 = 1.10; sw.WriteLine(@"\hspace{2em}保护层$30mm\leq c<35mm$,\ 植筋直径=28mm,\ 箍筋直径=6mm,\ $\alpha_{spt}=1.10$\\");sw1.WriteLine(" 保护层30mm≤c<35mm, 植筋直径=28mm, 箍筋直径=6mm, αspt=1.10"); }
                    
                    else if (IDG >= 8) { DXA00 = 1.05; sw.WriteLine(@"\hspace{2em}保护层$30mm\leq c<35mm$,\ 植筋直径=28mm,\ 箍筋直径≥8mm,\ $\alpha_{spt}=1.05$\\"); sw1.WriteLine(" 保护层30mm≤c<35mm, 植筋直径=28mm, 箍筋直径≥8mm, αspt=1.05"); }
                }
                else if (JC >= 35 && JC < 40) { DXA00 = 1.05; sw.WriteLine(@"\hspace{2em}保护层$35mm\leq c<40mm$,\ 植筋直径=28mm,\ 箍筋直径≥6mm,\ $\alpha_{spt}=1.05$\\"); sw1.WriteLine(" 保护层35mm≤c<40mm, 植筋直径=28mm, 箍筋直径≥6mm, αspt=1.05"); }
                else if (JC >= 40) { DXA00 = 1.02; sw.WriteLine(@"\hspace{2em}保护层c≥40mm,\ 植筋直径=28mm,\ 箍筋直径≥6mm,\ $\alpha_{spt}=1.02$\\"); sw1.WriteLine(" 保护层c≥40mm, 植筋直径=28mm, 箍筋直径≥6mm, αspt=1.02"); }
            }

            else if (JD == 32)
            {
                // 32 mm bars have the largest α_spt in each band, starting at 1.25 for thin cover
                // with a 6 mm stirrup.
                if (JC >= 25 && JC < 30)
                {
                    if (IDG == 6 || IDG == 7)
                    {
                        DXA00 = 1.25; sw.WriteLine(@"\hspace{2em}保护层$25mm\leq c<30mm$,\ 植筋直径=32mm,\ 箍筋直径=6mm,\ $\alpha_{spt}=1.25$\\"); sw1.WriteLine(" 保护层25mm≤c<30mm, 植筋直径=32mm, 箍筋直径=6mm, αspt=1.25");
                    }
                    else if (IDG >= 8)
                    {
                        // An 8 mm or larger stirrup lowers α_spt from 1.25 to 1.15 in the thinnest
                        // cover band.
                        DXA00 = 1.15;
                        sw.WriteLine(@"\hspace{2em}保护层$25mm\leq c<30mm$,\ 植筋直径=32mm,\ 箍筋直径≥8mm,\ $\alpha_{spt}=1.15$\\");
                        sw1.WriteLine(" 保护层25mm≤c<30mm, 植筋直径=32mm, 箍筋直径≥8mm, αspt=1.15");
                    }
                }
                else if (JC >= 30 && JC < 35)
                {
                    // In the 30–35 mm band, values drop by one step relative to the band above:
                    // 1.15 with a 6 mm stirrup and 1.10 with 8 mm or more.
                    if (IDG == 6 || IDG == 7) { DXA00 = 1.15; sw.WriteLine(@"\hspace{2em}保护层$30mm\leq c<35mm$,\ 植筋直径=32mm,\ 箍筋直径=6mm,\ $\alpha_{spt}=1.15$\\"); sw1.WriteLine(" 保护层30mm≤c<35mm, 植筋直径=32mm, 箍筋直径=6mm, αspt=1.15"); }
                    
                    else if (IDG >= 8) { DXA00 = 1.10; sw.WriteLine(@"\hspace{2em}保护层$30mm\leq c<35mm$,\ 植筋直径=32mm,\ 箍筋直径≥8mm,\ $\alpha_{spt}=1.10$\\"); sw1.WriteLine(" 保护层30mm≤c<35mm, 植筋直径=32mm, 箍筋直径≥8mm, αspt=1.10"); }
                }
                else if (JC >= 35 && JC < 40) { DXA00 = 1.10; sw.WriteLine(@"\hspace{2em}保护层$35mm\leq c<40mm$,\ 植筋直径=32mm,\ 箍筋直径≥6mm,\ $\alpha_{spt}=1.10$\\"); sw1.WriteLine(" 保护层35mm≤c<40mm, 植筋直径=32mm, 箍筋直径≥6mm, αspt=1.10"); }
                else if (JC >= 40) { DXA00 = 1.05; sw.WriteLine(@"\hspace{2em}保护层c≥40mm,\ 植筋直径=32mm,\ 箍筋直径≥6mm,\ $\alpha_{spt}=1.05$\\"); sw1.WriteLine(" 保护层c≥40mm, 植筋直径=32mm, 箍筋直径≥6mm, αspt=1.05"); }
            }
            // f_bd depends on the grade and on both spacings measured in multiples of d. Spacing
            // is compared as int times double, so a boundary value such as s1 = 5d counts as
            // satisfied.
            sw.WriteLine(@"确定植筋用胶粘剂的粘结抗剪强度设计值,\ 查GB50367-2013表15.2.4\\");
            // The zero start matters because the C60-and-above branch does not assign f_bd when
            // every spacing tier fails.
            double FBD = 0;
            // Grades between listed values take the next lower listed grade. Grades below C20
            // get f_bd = 0, and C60 or above take the final branch. Tiers are tried from the
            // strictest spacing down, so the first satisfied tier gives the largest f_bd. Example:
            // d=20, s1=130, s2=60 fails 7d/3.5d (140/70) but meets 6d/3d (120/60). When every tier
            // fails, f_bd is 0, and the depth division below then yields infinity or NaN in the
            // report rather than throwing.
            if (ICS == 20) { if (JS1 >= 5.0 * JD && JS2 >= 2.5 * JD) { FBD = 2.30; sw.WriteLine(@"\hspace{2em}C20混凝土,\ $s_1\geq 5d$且,\ $s_2\geq 2.5d,\ f_{bd}=2.30N/mm^2$\\"); sw1.WriteLine(" C20混凝土, s1≥5d且, s2≥2.5d, Fbd=2.30N/mm^2"); }
                                                         else { FBD = 0.0; sw.WriteLine(@"\hspace{2em}C20混凝土,\ $s_1< 5d$或,\ $s_2< 2.5d,\ f_{bd}=0.0N/mm^2$\\"); sw1.WriteLine(" C20混凝土, s1<5d或, s2<2.5d, Fbd=0.0N/mm^2"); }
                           }
            else if (ICS == 21) { if (JS1 >= 5.0 * JD && JS2 >= 2.5 * JD) { FBD = 2.38; sw.WriteLine(@"\hspace{2em}C21混凝土,\ $s_1\geq 5d$且,\ $s_2\geq 2.5d,\ f_{bd}=2.38N/mm^2$\\"); sw1.WriteLine(" C21混凝土, s1≥5d且, s2≥2.5d, Fbd=2.38N/mm^2"); }
                                                         else { FBD = 0.0; sw.WriteLine(@"\hspace{2em}C21混凝土,\ $s_1< 5d$或,\ $s_2< 2.5d,\ f_{bd}=0.0N/mm^2$\\"); sw1.WriteLine(" C21混凝土, s1<5d或, s2<2.5d, Fbd=0.0N/mm^2"); }
                            }
            else if (ICS == 22) { if (JS1 >= 5.0 * JD && JS2 >= 2.5 * JD) { FBD = 2.46; sw.WriteLine(@"\hspace{2em}C22混凝土,\ $s_1\geq 5d$且,\ $s_2\geq 2.5d,\ f_{bd}=2.46N/mm^2$\\"); sw1.WriteLine(" C22混凝土, s1≥5d且, s2≥2.5d, Fbd=2.46N/mm^2"); }
                                                         else { FBD = 0.0; sw.WriteLine(@"\hspace{2em}C22混凝土,\ $s_1< 5d$或,\ $s_2< 2.5d,\ f_{bd}=0.0N/mm^2$\\"); sw1.WriteLine(" C22混凝土, s1<5d或, s2<2.5d, Fbd=0.0N/mm^2"); }
                           }
            else if (ICS == 23) { if (JS1 >= 5.0 * JD && JS2 >= 2.5 * JD) { FBD = 2.54; sw.WriteLine(@"\hspace{2em}C23混凝土,\ $s_1\geq 5d$且,\ $s_2\geq 2.5d,\ f_{bd}=2.54N/mm^2$\\"); sw1.WriteLine(" C23混凝土, s1≥5d且, s2≥2.5d, Fbd=2.54N/mm^2"); }
                                                         else { FBD = 0.0; sw.WriteLine(@"\hspace{2em}C23混凝土,\ $s_1< 5d$或,\ $s_2< 2.5d,\ f_{bd}=0.0N/mm^2$\\"); sw1.WriteLine(" C23混凝土, s1<5d或, s2<2.5d, Fbd=0.0N/mm^2"); }
                           }
            else if (ICS == 24) { if (JS1 >= 5.0 * JD && JS2 >= 2.5 * JD) { FBD = 2.62; sw.WriteLine(@"\hspace{2em}C24混凝土,\ $s_1\geq 5d$且,\ $s_2\geq 2.5d,\ f_{bd}=2.62N/mm^2$\\"); sw1.WriteLine(" C24混凝土, s1≥5d且, s2≥2.5d, Fbd=2.62N/mm^2"); }
                                                         else { FBD = 0.0; sw.WriteLine(@"\hspace{2em}C24混凝土,\ $s_1< 5d$或,\ $s_2< 2.5d,\ f_{bd}=0.0N/mm^2$\\"); sw1.WriteLine(" C24混凝土, s1<5d或, s2<2.5d, Fbd=0.0N/mm^2"); }
                           }
            else if (ICS >= 25 && ICS < 30) { if (JS1 >= 5.0 * JD && JS2 >= 2.5 * JD) { FBD = 2.70; sw.WriteLine(@"\hspace{2em}C25混凝土,\ $s_1\geq 5d$且,\ $s_2\geq 2.5d,\ f_{bd}=2.7N/mm^2$\\"); sw1.WriteLine(" C25混凝土, s1≥5d, s2≥2.5d,\\ Fbd=2.70N/mm^2"); }
                                                         else { FBD = 0.0; sw.WriteLine(@"\hspace{2em}C25混凝土,\ $s_1< 5d$或,\ $s_2< 2.5d,\ f_{bd}=0.0N/mm^2$\\"); sw1.WriteLine(" C25混凝土, s1<5d或,s2<2.5d, Fbd=0.0N/mm^2"); }
                            }
            else if (ICS >= 30 && ICS < 35) { if (JS1 >= 7.0 * JD && JS2 >= 3.5 * JD) { FBD = 4.5; sw.WriteLine(@"\hspace{2em}C30混凝土,\ $s_1\geq 7d$且,\ $s_2\geq 3.5d,\ f_{bd}=4.5N/mm^2$\\"); sw1.WriteLine(" C30混凝土, s1≥7d且, s2≥3.5d, Fbd=4.5N/mm^2"); }
                                     else if (JS1 >= 6.0 * JD && JS2 >= 3.0 * JD) { FBD = 4.0; sw.WriteLine(@"\hspace{2em}C30混凝土,\ $s_1\geq 6d$且,\ $s_2\geq 3d,\ f_{bd}=4.0N/mm^2$\\"); sw1.WriteLine(" C30混凝土, s1≥6d且, s2≥3d, Fbd=4.0N/mm^2"); }
                                     else if (JS1 >= 5.0 * JD && JS2 >= 2.5 * JD) { FBD = 3.7; sw.WriteLine(@"\hspace{2em}C30混凝土,\ $s_1\geq 5d$且,\ $s_2\geq 2.5d,\ f_{bd}=3.7N/mm^2$\\"); sw1.WriteLine(" C30混凝土, s1≥5d且, s2≥2.5d, Fbd=3.7N/mm^2"); }
                                     else { FBD = 0.0; sw.WriteLine(@"\hspace{2em}C30混凝土,\ $s_1< 5d$或,\ $s_2< 2.5d,\ f_{bd}=0.0N/mm^2$\\"); sw1.WriteLine(" C30混凝土, s1<5d或, s2<2.5d, Fbd=0.0N/mm^2"); }
                            }
            else if (ICS >= 35 && ICS < 40) { if (JS1 >= 7.0 * JD && JS2 >= 3.5 * JD) { FBD = 4.75; sw.WriteLine(@"\hspace{2em}C35混凝土,\ $s_1\geq 7d$且,\ $s_2\geq 3.5d,\ f_{bd}=4.75N/mm^2$\\"); sw1.WriteLine(" C35混凝土, s1≥7d且, s2≥3.5d, Fbd=4.75N/mm^2"); }
                                      else if (JS1 >= 6.0 * JD && JS2 >= 3.0 * JD) { FBD = 4.25; sw.WriteLine(@"\hspace{2em}C35混凝土,\ $s_1\geq 6d$且,\ $s_2\geq 3d,\ f_{bd}=4.25N/mm^2$\\"); sw1.WriteLine(" C35混凝土, s1≥6d且, s2≥3d, Fbd=4.25N/mm^2"); }
                                      else if (JS1 >= 5.0 * JD && JS2 >= 2.5 * JD) { FBD = 3.85; sw.WriteLine(@"\hspace{2em}C35混凝土,\ $s_1\geq 5d$且,\ $s_2\geq 2.5d,\ f_{bd}=3.85N/mm^2$\\"); sw1.WriteLine(" C35混凝土, s1≥5d且, s2≥2.5d, Fbd=3.85N/mm^2"); }
                                      else { FBD = 0.0; sw.WriteLine(@"\hspace{2em}C35混凝土,\ $s_1< 5d$或,\ $s_2< 2.5d,\ f_{bd}=0.0N/mm^2$\\"); sw1.WriteLine(" C35混凝土, s1<5d或, s2<2.5d, Fbd=0.0N/mm^2"); }
                            }
            else if (ICS >= 40 && ICS < 45) { if (JS1 >= 7.0 * JD && JS2 >= 3.5 * JD) { FBD = 5.0; sw.WriteLine(@"\hspace{2em}C40混凝土,\ $s_1\geq 7d$且,\ $s_2\geq 3.5d,\ f_{bd}=5.0N/mm^2$\\"); sw1.WriteLine(" C40混凝土, s1≥7d且, s2≥3.5d, Fbd=5.0N/mm^2"); }
                                      else if (JS1 >= 6.0 * JD && JS2 >= 3.0 * JD) { FBD = 4.5; sw.WriteLine(@"\hspace{2em}C40混凝土,\ $s_1\geq 6d$且,\ $s_2\geq 3d,\ f_{bd}=4.5N/mm^2$\\"); sw1.WriteLine(" C40混凝土, s1≥6d且, s2≥3d, Fbd=4.5N/mm^2"); }
                                      else if (JS1 >= 5.0 * JD && JS2 >= 2.5 * JD) { FBD = 4.0; sw.WriteLine(@"\hspace{2em}C40混凝土,\ $s_1\geq 5d$且,\ $s_2\geq 2.5d,\ f_{bd}=4.0N/mm^2$\\"); sw1.WriteLine(" C40混凝土, s1≥5d且, s2≥2.5d, Fbd=4.0N/mm^2"); }
                                      else { FBD = 0.0; sw.WriteLine(@"\hspace{2em}C40混凝土,\ $s_1< 5d$或,\ $s_2< 2.5d,\ f_{bd}=0.0N/mm^2$\\"); sw1.WriteLine(" C40混凝土, s1<5d或, s2<2.5d, Fbd=0.0N/mm^2"); }
                            }
            else if (ICS >= 45 && ICS < 50) { if (JS1 >= 7.0 * JD && JS2 >= 3.5 * JD) { FBD = 5.125; sw.WriteLine(@"\hspace{2em}C45混凝土,\ $s_1\geq 7d$且,\ $s_2\geq 3.5d,\ f_{bd}=5.125N/mm^2$\\"); sw1.WriteLine(" C45混凝土, s1≥7d且, s2≥3.5d, Fbd=5.125N/mm^2"); }
                                      else if (JS1 >= 6.0 * JD && JS2 >= 3.0 * JD) { FBD = 4.775; sw.WriteLine(@"\hspace{2em}C45混凝土,\ $s_1\geq 6d$且,\ $s_2\geq 3d,\ f_{bd}=4.775N/mm^2$\\"); sw1.WriteLine(" C45混凝土, s1≥6d且, s2≥3d,\\ Fbd=4.775N/mm^2"); }
                                      else if (JS1 >= 5.0 * JD && JS2 >= 2.5 * JD) { FBD = 4.125; sw.WriteLine(@"\hspace{2em}C45混凝土,\ $s_1\geq 5d$且,\ $s_2\geq 2.5d,\ f_{bd}=4.125N/mm^2$\\"); sw1.WriteLine(" C45混凝土, s1≥5d且, s2≥2.5d, Fbd=4.125N/mm^2"); }
                                      else { FBD = 0.0; sw.WriteLine(@"\hspace{2em}C45混凝土,\ $s_1< 5d$或,\ $s_2< 2.5d,\ f_{bd}=0.0N/mm^2$\\"); sw1.WriteLine(" C45混凝土, s1<5d或, s2<2.5d, Fbd=0.0N/mm^2"); }
                            }
            else if (ICS >= 50 && ICS < 55) { if (JS1 >= 7.0 * JD && JS2 >= 3.5 * JD) { FBD = 5.25; sw.WriteLine(@"\hspace{2em}C50混凝土,\ $s_1\geq 7d$且,\ $s_2\geq 3.5d,\ f_{bd}=5.25N/mm^2$\\"); sw1.WriteLine(" C50混凝土, s_1≥7d且, s2≥3.5d, Fbd=5.25N/mm^2"); }
                                      else if (JS1 >= 6.0 * JD && JS2 >= 3.0 * JD) { FBD = 4.75; sw.WriteLine(@"\hspace{2em}C50混凝土,\ $s_1\geq 6d$且,\ $s_2\geq 3d,\ f_{bd}=4.75N/mm^2$\\"); sw1.WriteLine(" C50混凝土, s1≥6d且, s2≥3d, Fbd=4.75N/mm^2"); }
                                      else if (JS1 >= 5.0 * JD && JS2 >= 2.5 * JD) { FBD = 4.25; sw.WriteLine(@"\hspace{2em}C50混凝土,\ $s_1\geq 5d$且,\ $s_2\geq 2.5d,\ f_{bd}=4.25N/mm^2$\\"); sw1.WriteLine(" C50混凝土, s1≥5d且, s2≥2.5d, Fbd=4.25N/mm^2"); }
                                      else { FBD = 0.0; sw.WriteLine(@"\hspace{2em}C50混凝土,\ $s_1< 5d$或,\ $s_2< 2.5d,\ f_{bd}=0.0N/mm^2$\\"); sw1.WriteLine(" C50混凝土, s1<5d或, s2<2.5d, Fbd=0.0N/mm^2"); }
                            }
            else if (ICS >= 55 && ICS < 60) { if (JS1 >= 7.0 * JD && JS2 >= 3.5 * JD) { FBD = 5.375; sw.WriteLine(@"\hspace{2em}C55混凝土,\ $s_1\geq 7d$且,\ $s_2\geq 3.5d,\ f_{bd}=5.375N/mm^2$\\"); sw1.WriteLine(" C55混凝土, s1≥7d且, s2≥3.5d, Fbd=5.375N/mm^2"); }
                                      else if (JS1 >= 6.0 * JD && JS2 >= 3.0 * JD) { FBD = 4.875; sw.WriteLine(@"\hspace{2em}C55混凝土,\ $s_1\geq 6d$且,\ $s_2\geq 3d,\ f_{bd}=4.875N/mm^2$\\"); sw1.WriteLine(" C55混凝土, s1≥6d且, s2≥3d, Fbd=4.875N/mm^2"); }
                                      else if (JS1 >= 5.0 * JD && JS2 >= 2.5 * JD) { FBD = 4.375; sw.WriteLine(@"\hspace{2em}C55混凝土,\ $s_1\geq 5d$且,\ $s_2\geq 2.5d,\ f_{bd}=4.375N/mm^2$\\"); sw1.WriteLine(" C55混凝土, s1≥5d且, s2≥2.5d, Fbd=4.375N/mm^2"); }
                                      else { FBD = 0.0; sw.WriteLine(@"\hspace{2em}C55混凝土,\ $s_1< 5d$或,\ $s_2< 2.5d,\ f_{bd}=0.0N/mm^2$\\"); sw1.WriteLine(" C55混凝土, s_1<5d或, s2<2.5d, Fbd=0.0N/mm^2"); }
                            }
            else if (ICS >= 60)
            {
                // The grade is printed from ICS itself, so C65 or C80 appears under its own number
                // while using the C60 values.
                if (JS1 >= 7.0 * JD && JS2 >= 3.5 * JD) { FBD = 5.5; sw.WriteLine(@"\hspace{{2em}}C{0,2}混凝土,\ $s_1\geq 7d$且,\ $s_2\geq 3.5d,\ f_{{bd}}=5.5N/mm^2$\\", ICS); sw1.WriteLine(" C{0,2}混凝土, s1≥7d且, s2≥3.5d, Fbd=5.5N/mm^2", ICS); }
                else if (JS1 >= 6.0 * JD && JS2 >= 3.0 * JD) { FBD = 5.0; sw.WriteLine(@"\hspace{{2em}}C{0,2}混凝土,\ $s_1\geq 6d$且,\ $s_2\geq 3d,\ f_{{bd}}=5.0N/mm^2$\\", ICS); sw1.WriteLine(" C{0,2}混凝土, s1≥6d且, s2≥3d, Fbd=5.0N/mm^2", ICS); }
                else if (JS1 >= 5.0 * JD && JS2 >= 2.5 * JD) { FBD = 4.5; sw.WriteLine(@"\hspace{{2em}}C{0,2}混凝土,\ $s_1\geq 5d$且,\ $s_2\geq 2.5d,\ f_{{bd}}=4.5N/mm^2$\\", ICS); sw1.WriteLine(" C{0,2}混凝土, s1≥5d且, s2≥2.5d, Fbd=4.5N/mm^2", ICS); }
                else { sw.WriteLine(@"\hspace{{2em}}C{0,2}混凝土,\ $s_1< 5d$或,\ $s_2< 2.5d,\ f_{{bd}}=0.0N/mm^2$\\", ICS); sw1.WriteLine(" C{0,2}混凝土, s1<5d或, s2<2.5d, Fbd=0.0N/mm^2", ICS); }
            }
            else
            {
                // Grades below C20 are printed with f_bd = 0 and no spacing check.
                FBD = 0.0; sw.WriteLine(@"\hspace{{2em}}C{0,2}混凝土,\ $f_{{bd}}=0.0N/mm^2$\\", ICS); sw1.WriteLine(" C{0,2}混凝土, Fbd=0.0N/mm^2", ICS);
            }
            // l_s = 0.2 α_spt d f_sd / f_bd.
            sw.WriteLine(@"植筋的基本锚固深度计算\\");
            // Example: α_spt 1.00, d 20, f_sd 360, f_bd 4.0 gives 0.2 × 1 × 20 × 360 / 4 = 360 mm.
            // Double division means f_bd = 0 produces infinity or NaN instead of an exception.
            if (KEY == 0) { LD0 = 0.2 * DXA00 * JD * FSD / FBD;sw.WriteLine(@"$l_s=0.2\alpha_{{spt}}df_{{sd}}/f_{{bd}}=0.2\times{0,4:F2}\times{1,2}\times{2,4:F0}/{3,5:F3}={4,6:F0}mm$\\[9pt]", DXA00 , JD, FSD, FBD, LD0);
                // The plain-text trace repeats the same numbers with the same precisions as the
                // LaTeX line above it.
                sw1.WriteLine(" ls=0.2×αspt×d×Fsd/Fbd=0.2×{0,4:F2}×{1,2}×{2,4:F0}/{3,5:F3}={4,6:F0}mm", DXA00, JD, FSD, FBD, LD0);
            }
            else { LD0 = 0.2 * DXA00 * JD * FSD / (0.8 * FBD); sw.WriteLine(@"$l_s=0.2\alpha_{{spt}}df_{{sd}}/(0.8f_{{bd}})=0.2\times{0,4:F2}\times{1,2}\times{2,4:F0}/(0.8\times{3,5:F3})={4,6:F0}mm$\\[9pt]", DXA00, JD, FSD, FBD , LD0);
                // Every KEY other than 0 divides by 0.8 f_bd. The same example then gives 1440 /
                // 3.2 = 450 mm.
                sw1.WriteLine(" ls=0.2×αspt×d×Fsd/(0.8×Fbd)=0.2×{0,4:F2}×{1,2}×{2,4:F0}/(0.8×{3,5:F3})={4,6:F0}mm", DXA00, JD, FSD, FBD, LD0);
            }
            sw.WriteLine(@"单根植筋锚固的承载力设计值\\");
            // N^b_t = f_sd A_s, in newtons. For example, 360 × 314.16 = 113097.6 N, which is
            // printed as 113098.
            LOS = FSD * PAT;
                sw.WriteLine(@"$N^b_t=f_{{sd}}A_s={0,4:F0}\times{1,7:F1}={2,9:F0}N$\\[9pt]", FSD, PAT, LOS);
                sw1.WriteLine(" N^b_t=Fsd×As={0,4:F0}×{1,7:F1}={2,9:F0}N", FSD, PAT, LOS);
            sw.WriteLine(@"植筋锚固深度设计值\\");
            // l_d = ψN ψae l_s, using the unrounded factors. For example, 1.10 × 1.10 × 360 =
            // 435.6, printed as 436 mm.
            PN = NBT * XAE * LD0;
                sw.WriteLine(@"$l_d=\psi_N\psi_{{ae}}l_s={0,4:F2}\times{1,4:F2}\times{2,6:F0}={3,6:F0}mm$\\[9pt]", NBT , XAE , LD0, PN);
                sw1.WriteLine(" ld=ψ_N×ψae×ls={0,4:F2}×{1,4:F2}×{2,6:F0}={3,6:F0}mm", NBT, XAE, LD0, PN);
            // The summary converts N^b_t to kN with one decimal, so 113097.6 N becomes 113.1 kN.
            // The depth is kept in mm with no decimals.
            string TXT1 = string.Format("N^b_t={0,6:F1}kN, Ld={1,6:F0}mm", LOS / 1000, PN);
            // The summary is stored in a static field, so each call replaces the previous result
            // for any code that reads it.
            StaticParameter.TXT = TXT1;
            // LaTeX ignores text after \end{document}, so later appends to temp9.tex will not
            // appear in the compiled report.
            sw.WriteLine(@"\end{document}");
            // Closing flushes the buffered trace to disk. Both writers are closed only here, after
            // all writing is done.
            sw1.Close();
            sw.Close();
        }
    }
}

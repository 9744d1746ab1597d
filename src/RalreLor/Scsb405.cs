/*
 * Designs the steel plate bonded to the tension face of a reinforced-concrete rectangular or
 * T-beam so that it can carry a strengthened bending moment. It writes a LaTeX calculation report
 * to temp9.tex (GB2312, appended) and a plain-text summary to text8.tex, which is recreated on
 * each run. CALLAREL0405 looks up material strengths and gets the original capacity from DBMMU0.
 * It then finds the dead-load concrete strain εc1 from the cracked transformed section, solves the
 * compression depth x, and derives the plate strain, stress and required area. When x < 2a′ it
 * hands off to XLT2AB, which opens the same two files itself, so the caller closes its writers
 * before that call and reopens them after. The one-line result is left in StaticParameter.TXT.
 */
using System;

namespace RalreLor
{
internal class Scsb405
{
/// <summary>
/// Lengths are in mm, XM0 and XM2 in kN·m (multiplied by 10^6 to N·mm wherever they meet computed
/// moments), and strengths and moduli in MPa. ICS is the concrete grade number, ISS the bar grade
/// and IQH a plate grade code. Every exit passes through label L0, which stores TXT and ends the
/// report.
/// </summary>
public static void CALLAREL0405 (int KEYID, string NMGJ, int IB, int IH, int IBF, int IHF, double A1, int IAB, int ICS, int ISS, int IQH, double GAM0, double AS, double ASB, double ASPB, double XM0, double XM2, double EP)    
{
    //粘贴钢板加固钢筋混凝土受弯构件正截面的设计计算
    string TITLE = "粘钢板受弯梁设计";
    // The report header comes from Swritex.TEXHEADD with today's date and the identifiers held in
    // StaticParameter, ahead of everything appended below.
    Swritex.TEXHEADD(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, StaticParameter.KEYID, StaticParameter.NMGJ, TITLE);
    // The concrete grade as a double drives the strength, modulus and ξb lookups and the BETA
    // interpolation further down.
    double x = ICS;
    double FCD = Rallaren0.GETFCD(x);
    double FSD = RcmTROS0.GETFSD(ISS);
    // REA is the effective depth h0 = h − a, e.g. 500 − 40 = 460 mm; x1, Icr1 and the ξb·h0 limit
    // all use it.
    double REA = IH - A1;
    // ASP remains 0 unless a design path assigns it.
    double ASP = 0; 
    CALLAREL.Sdbfigtex.TEXFGB101(KEYID, IB, IH, IBF, IHF, 0, 0, 0d, 0d);
    // Append mode keeps the header and the section output already in temp9.tex in front of this
    // text.
    System.IO.FileStream fsInput3 = new System.IO.FileStream("temp9.tex",  System.IO.FileMode.Append, System.IO.FileAccess.Write);
    System.IO.StreamWriter fs = new System.IO.StreamWriter(fsInput3, System.Text.Encoding.GetEncoding("GB2312"));
    fs.WriteLine("四、输入信息"                                              + @"\\");
    fs.WriteLine("1、原构件信息"                                             + @"\\");
    fs.WriteLine(@"\begin{tabbing}");
    fs.WriteLine(@"\hspace{{4em}}\=\ 截面宽度："                          + @"$b={0,4}mm$" + @"\\", IB);
    fs.WriteLine(@"\>截面高度："                                          + @"  \ $h={0,4}mm$" + @"\\", IH);
    fs.WriteLine(@"\>截面受压翼缘宽度："                                  + @"\ $b'_f={0,5}mm$" + @"\\", IBF); 
    fs.WriteLine(@"\>截面受压翼缘高度："                                  + @"\ $h'_f={0,4}mm$" + @"\\", IHF);
    fs.WriteLine(@"\>受拉钢筋合力点至砼近边距离："                        + @"\ $a={0,5:F1}mm$" + @"\\", A1);
    // The a′ row appears only when the compression steel area exceeds 0.01 mm².
    if (ASB > 0.01) 
    fs.WriteLine(@"\>受压钢筋合力点至砼近边距离："                        + @"\ $a'={0,3}mm$" + @"\\", IAB);
    fs.WriteLine(@"\>混凝土强度等级："                                    + @"\ C{0,2}" + @"\\", ICS);
    // Bar grades up to 300 are labelled with prefix R, higher ones with HRB.
    if (ISS <= 300) 
    fs.WriteLine(@"\>钢筋强度等级："                                      + @"  \ R{0,3}" + @"\\", ISS);
    else
    fs.WriteLine(@"\>钢筋强度等级："                                      + @"  \ HRB{0,3}" + @"\\", ISS);
    fs.WriteLine(@"\>受拉钢筋截面积："                                    + @"\ $A_s={0,7:F1}mm^2$" + @"\\", AS);
    fs.WriteLine(@"\>受压钢筋截面积："                                    + @"\ $A'_s={0,7:F1}mm^2$" + @"\\", ASB);
    fs.WriteLine(@"\end{tabbing}");
    fs.WriteLine("2、加固信息" + @"\\"); 
    // FPY depends only on IQH; only codes 1 to 4 get a grade line below, but FPY is used
    // regardless.
    double FPY = RcmTROS0.GETFSP(IQH);
    fs.WriteLine(@"\begin{tabbing}");
    if (IQH == 1) 
    fs.WriteLine(@"\hspace{4em}\=\ 加固用钢板强度等级：" + @"  \ Q235" + @"\\");
    else if (IQH == 2) 
    fs.WriteLine(@"\hspace{4em}\=\ 加固用钢板强度等级：" + @"  \ Q345" + @"\\");
    else if (IQH == 3) 
    fs.WriteLine(@"\hspace{4em}\=\ 加固用钢板强度等级：" + @"  \ Q390" + @"\\");
    else if (IQH == 4) 
    fs.WriteLine(@"\hspace{4em}\=\ 加固用钢板强度等级：" + @"  \ Q420" + @"\\");
    fs.WriteLine(@"\>加固用钢板弹性模量："                      + @"\ $E_{{sp}}={0,9:F0}MPa$" + @"\\", EP);
    fs.WriteLine(@"\>梁顶配置受压钢板截面面积："      + @"\ $A'_{{sp}}={0,7:F2}mm^2$" + @"\\", ASPB);
    fs.WriteLine(@"\end{tabbing}");
    fs.WriteLine("3、荷载和地震设防信息" + @"\\"); 
    fs.WriteLine(@"\begin{tabbing}");
    fs.WriteLine(@"\hspace{4em}\=\ 非抗震设计" + @"\\");
    // FileMode.Create truncates any earlier summary, so text8.tex holds only this run; its writer
    // uses the StreamWriter default encoding, not GB2312.
    System.IO.FileStream fsInput2 = new System.IO.FileStream("text8.tex", System.IO.FileMode.Create, System.IO.FileAccess.Write);
    System.IO.StreamWriter fs2 = new System.IO.StreamWriter(fsInput2);
    fs2.WriteLine(" 非抗震设计");
    fs.WriteLine(@"\>新旧材料有效结合前弯矩组合标准值:" + @"\ $M_{{k1}}={0,12:F2}kN\bullet m$" + @"\\", XM0);
    fs.WriteLine(@"\>加固后弯矩设计值:" + @"\ $ M={0,9:F2}kN\bullet m$" + @"\\", XM2);
    fs.WriteLine(@"\end{tabbing}");
    fs.WriteLine("五、计算系数" + @"\\"); 
    fs.WriteLine(@"\hspace{{2em}}1、混凝土抗压强度"           + @"$f_{{c0}}={0,4:F1}N/mm^2$" + @"\\", FCD);
    fs.WriteLine(@"\hspace{{2em}}2、钢筋抗拉、抗压强度"   + @"$f_{{y}}=f'_{{y}}={0,4:F0}N/mm^2$" + @"\\", FSD);
    fs.WriteLine(@"\hspace{{2em}}3、钢板强度设计值"            + @"$f_{{py}}={0,4:F0}MPa$" + 
                                                                  @",\ 考虑二次受力影响" + @"\\", FPY);
    double ES0 = Rallaren0.GETES(ISS);
    // ESP, a fixed 206000 MPa, is passed only to XLT2AB; the main path computes plate stress with
    // the input modulus EP.
    double ESP = 206000;
    double EC = Rcmdefle.GETEC(x);  
    // ALFB acts as the limit ξb: a solved x is accepted only while x ≤ ALFB·REA.
    double ALFB = Rcmbm.CKMAX(x,ISS);     
    // For example, Es 200000 and Ec 30000 give αEs = 6.67.
    double ALFESC = ES0/EC;            
    fs.WriteLine(@"\hspace{{2em}}4、原普通钢筋与混凝土弹性模量之比"     + @"$\alpha_{{Es}}={0,9:F0}/{1,9:F0}={2,4:F2}$" + @"\\", 
                 ES0, EC, ALFESC);
    double BETA;
    // β for the equivalent stress block is interpolated between C50 and C80; C65 gives 0.8 −
    // 0.06·15/30 = 0.77.
    if (x <= 50) BETA = 0.8;
    else if (x >= 80) BETA = 0.74; 
    else BETA = 0.8 - 0.06*(x-50)/30;
    fs.WriteLine("六、计算" + @"\\"); 
    fs2.WriteLine(" b={0,5}mm, h={1,5}mm, b'f={2,5}mm, h'f={3,5}mm, a={4,5:F1}mm, a'={5,3}mm",
                 IB, IH, IBF, IHF, A1, IAB);
    fs.WriteLine("原截面受弯承载力" + @"\\[9pt]"); 
    // Both writers are closed before DBMMU0 and reopened in append mode after it, so text written
    // so far is flushed and later text follows at the end of each file.
    fs.Close();
    fs2.Close();
    double MUO0 = 0;    //原构件截面受弯承载力
    int IERR;
    CALLAREL.Bmmu0b.DBMMU0(A1,IAB,IB,IH,IBF,IHF,ICS,ISS,ALFB,FSD,out IERR,AS,ASB,FCD, out MUO0);
    fsInput3 = System.IO.File.Open("temp9.tex",  System.IO.FileMode.Append, System.IO.FileAccess.Write);
    fs = new System.IO.StreamWriter(fsInput3, System.Text.Encoding.GetEncoding("GB2312"));
    fsInput2 = System.IO.File.Open("text8.tex",  System.IO.FileMode.Append, System.IO.FileAccess.Write);
    fs2 = new System.IO.StreamWriter(fsInput2);
    string TXT = "";
    // XM0 in kN·m is scaled to N·mm to compare with MUO0; if the pre-bonding moment exceeds the
    // original capacity, only this message is written and control falls through to L0.
    if (XM0*1000000 > MUO0) {
        fs.WriteLine(@"新旧材料有效结合前弯矩组合标准值:" + @"\ $M_{{k1}}={0,12:F2}kN\bullet m$" + 
        @"不得大于梁原有承载力" + @"$M_{{u0}}={1,9:F2}kN\bullet m$" + @"\\[9pt]", XM0, MUO0/1000000);
        fs2.WriteLine(" 新旧材料有效结合前弯矩组合标准值: Mk1={0,12:F2}kN·m" +
        "不得大于梁原有承载力Mu0={1,9:F2}kN·m", XM0, MUO0/1000000);
        TXT = string.Format("Mk1={0,9:F2}kN·m" + "不得大于Mu0={1,9:F2}kN·m！", XM0, MUO0/1000000);
    } 
    else {
        // MUO keeps the original capacity for the increase ratio at the end.
        double MUO = MUO0;
        fs2.WriteLine(" 1、第一阶段应力计算，即加固前恒载作用下原截面混凝土和钢筋应力");
        fs.WriteLine("1、第一阶段应力计算，即加固前恒载作用下原截面混凝土和钢筋应力"  + @"\\[9pt]");
        fs2.WriteLine(" 据CJJ/T239-2016式(6.2.4), 原构件开裂矩形换算截面的混凝土受压区高度x1");
        fs.WriteLine("据CJJ/T239-2016式(6.2.4),"  + @"\ 原构件开裂矩形换算截面的混凝土受压区高度$x_1$" + @"\\[9pt]");
        double ALF21, ALF22, X1;
        // x1 solves the cracked-section first-moment balance b·x²/2 + αEs·A′s(x − a′) = αEs·As(h0
        // − x); for example, αEs 6.667, As 1500, A′s 0, b 250 and h0 460 give A1 = 40, B1 = 36800
        // and x1 = √38400 − 40 ≈ 156 mm.
        fs.WriteLine(@"$x_1=\sqrt{A^2_1+B_1}-A_1$" + @"\\[9pt]");
        if (IBF <= IB) {
            ALF21 = ALFESC * (AS + ASB)/IB;
            fs.WriteLine(@"$A_1=\alpha_{{Es}}(A_{{s1}}+A'_{{s1}})/b_1=" + 
            @"{0,5:F3}\times({1,8:F1}+{2,8:F1})/{3,4}={4,7:F2}mm$" + 
            @"\\[9pt]", ALFESC, AS, ASB, IB, ALF21);
            fs.WriteLine(@"$B_1=2\alpha_{Es}(A_{s1}h_{01}+A'_{s1}a'_{s1})/b_1$" + 
            @"\\[9pt]");
            ALF22 = 2*ALFESC*(AS*REA + ASB*IAB)/IB;
            fs.WriteLine(@"$=2\times{0,5:F3}\times({1,8:F1}" + @"\times{2,7:F1}+{3,8:F1}" + 
            @"\times{4,4})/{5,4}={6,11:F2}mm^2$" + @"\\[9pt]",
            ALFESC, AS, REA, ASB, IAB, IB, ALF22);
        } else {
            // For a T-section the flange overhang (b′f − b)·h′f is added to the transformed area
            // terms, so A1 and B1 grow by (b′f − b)h′f/b and (b′f − b)h′f²/b.
            fs.WriteLine(@"$A_1=[\alpha_{Es}(A_{s1}+A'_{s1})+(b'_f-b)h'_f]/b_1$" + @"\\[9pt]");
            ALF21 = (ALFESC*(AS + ASB) + 
                    (IBF - IB)*IHF)/IB;
            fs.WriteLine(@"$=[{0,4:F2}\times({1,8:F1}+{2,8:F1})+({3,6}-{4,4})" + 
                @"\times{5,4}]/{6,4}={7,7:F2}mm$" + @"\\[9pt]",
                ALFESC, AS, ASB, IBF, IB, IHF, IB, ALF21);
            fs.WriteLine(@"$B_1=[2\alpha_{Es}(A_{s1}h_{01}+A'_{s1}a'_{s1})" +
                    @"+(b'_f-b)(h'_f)^2]/b_1$" + @"\\[9pt]");
            ALF22 = (2*ALFESC*(AS*REA + ASB*IAB) + 
                    (IBF - IB)*IHF*IHF)/IB;
            fs.WriteLine(@"$=[2\times{0,4:F2}\times({1,8:F1}" + 
            @"\times{2,7:F1}+{3,8:F1}" + 
            @"\times{4,4})+({5,6}-{6,4})" + 
            @"\times({7,4})^2]/{8,4}$" + 
            @"\\[9pt]", 
            ALFESC, AS, REA, ASB, IAB, IBF, IB, 
            IHF, IB);
            fs.WriteLine(@"$={0,11:F2}mm^2$" + @"\\[9pt]", ALF22);
        }
        X1 = Math.Sqrt(ALF21*ALF21+ALF22) - ALF21;
        // An x1 within the flange makes the cracked section a rectangle b'f wide.
        if (IBF > IB && X1 <= IHF) {
            fs.WriteLine(@"$x_1={0,8:F2}mm\leq h'_f$,\ 按$b'_f$宽矩形截面重算$A_1$,\ $B_1$" + @"\\[9pt]", X1);
            ALF21 = ALFESC*(AS + ASB)/IBF;
            ALF22 = 2*ALFESC*(AS*REA + ASB*IAB)/IBF;
            X1 = Math.Sqrt(ALF21*ALF21+ALF22) - ALF21;
        }
        // These are the A1 and B1 actually used, so after the flange recalculation they are the
        // b′f-based values.
        fs.WriteLine(@"$x_1=\sqrt{{{0,7:F2}^2+{1,12:F2} }}-{2,7:F2}={3,8:F2}mm$" + 
        @"\\[9pt]", ALF21, ALF22, ALF21, X1);
        fs2.WriteLine(" x1=√{{(A_1)^2+B_1}}-A_1={0,8:F2}mm", X1);
        double ICR1; 
        fs.WriteLine(@"原构件开裂截面换算截面的惯性矩$I_{cr1}$" + @"\\[9pt]");
        if (IBF <= IB) {
            fs.WriteLine(@"$I_{cr1}=b_1x^3_1/3+\alpha_{Es}A_{s1}(h_{01}-x_1)^2" + 
            @"+\alpha_{Es}A'_{s1}(x_1-a'_{s1})^2$" + @"\\[9pt]");
            ICR1 = IB*X1*X1*X1/3 + ALFESC*AS*Math.Pow(REA-X1,2) + 
                                        ALFESC*ASB*Math.Pow(X1-IAB,2);
            fs.WriteLine(@"$={0,4}\times{1,7:F2}^3/3+{2,7:F2}\times{3,8:F1}\times({4,7:F1}-{5,7:F2})^2" +
            @"+{6,7:F2}\times{7,8:F1}\times({8,7:F2}-{9,3})^2$" + @"\\[9pt]", 
            IB, X1, ALFESC, AS, REA, X1, ALFESC, ASB, X1, IAB);
        } else {
            fs.WriteLine(@"$I_{cr1}=b'_fx^3_1/3-(b'_f-b)(x-h'_f)^3/3" +
                @"+\alpha_{Es}A_{s1}(h_{01}-x_1)^2+\alpha_{Es}A'_{s1}(x_1-a'_{s1})^2$" + 
            @"\\[9pt]");
            // Math.Max removes the web-overhang correction when x1 ≤ h′f; the printout uses
            // Math.Max(X1, IHF) so its bracket then shows zero.
            ICR1 = IBF*X1*X1*X1/3 - 
                                    (IBF - IB)*Math.Pow(Math.Max(X1-IHF,0),3)/3 +  
                                    ALFESC*AS*Math.Pow(REA-X1,2) + 
                                    ALFESC*ASB*Math.Pow(X1-IAB,2);
            fs.WriteLine(@"$={0,5}\times{1,7:F2}^3/3-({2,5}-{3,4})\times({4,7:F1}-{5,4})^3/3$"+@"\\[9pt]", 
            IBF, X1, IBF, IB, Math.Max(X1, IHF), IHF);
            fs.WriteLine(@"$+{0,7:F2}\times{1,8:F1}\times({2,7:F1}-{3,7:F2})^2"+ 
            @"+{4,7:F2}\times{5,8:F1}\times({6,7:F2}-{7,3})^2$"+@"\\[9pt]", 
            ALFESC, AS, REA, X1, ALFESC, ASB, X1, IAB);
        }
        fs.WriteLine(@"$={0,9:F2}\times10^6mm^4$" + @"\\[9pt]", ICR1/1000000);        
        fs2.WriteLine(" 原构件开裂截面换算截面的惯性矩 I_{{cr1}}={0,9:F2}×10^6mm^4", ICR1/1000000);
        fs.WriteLine(@"加固前原构件恒载作用下跨中截面混凝土压应变$\epsilon_{c1}$" + @"\\[9pt]");
        // εc1 = Mk1·x1/(Icr1·Ec) in N·mm, mm, mm⁴ and MPa; e.g. 100 kN·m, x1 156 mm, Icr1 1.5×10⁹
        // mm⁴ and Ec 30000 give about 0.000347.
        double EPSC1 = XM0*1000000*X1/(ICR1*EC);
        fs.WriteLine(@"$\epsilon_{{c1}}=\frac{{M_1x_1}}{{I_{{01}}E_c}}=\frac{{{0,8:F2}\times10^6\times{1,8:F2} }}"+
        @"{{{2,11:F2}\times10^6\times{3,9:F0} }}={4,11:F6}$" + @"\\[9pt]", 
        XM0, X1, ICR1/1000000, EC, EPSC1);
        fs2.WriteLine(" 加固前原构件恒载作用下跨中截面混凝土压应变ε_{{c1}}={0,11:F6}", EPSC1);
        fs2.WriteLine(" 2、粘贴钢板的估算");
        fs.WriteLine("2、粘贴钢板的估算" + @"\\[9pt]");
        fs2.WriteLine(" 假设受拉区钢筋全部屈服，则");
        fs.WriteLine("假设受拉区钢筋全部屈服，则" + @"\\[9pt]");
        double XI = 0;
        if (IBF <= IB) {
            fs2.WriteLine(" γ0×Md=Fcd×b×x×(h-x/2)+F'sd×A's×(h-a's)-Fsd×As×as");
            fs.WriteLine(@"$\gamma_0M_d=f_{cd}bx(h-x/2)+f'_{sd}A'_s(h-a'_s)-f_{sd}A_sa_s$" + @"\\[9pt]");
            fs.WriteLine(@"代入数据有：" + @"\\[9pt]");
            fs.WriteLine(@"\begin{small}");
            fs.WriteLine(@"${0,4:F1}\times{1,8:F2}\times10^6={2,4:F1}\times{3,4}x({4,4}-x/2)+{5,4:F0}\times{6,7:F1}\times({7,4}-{8,3})-{9,4:F0}\times{10,7:F1}\times{11,5:F1}$" + @"\\[9pt]", 
            GAM0, XM2, 
            FCD, IB, IH, FSD, ASB, IH, IAB, FSD, AS, A1);
            fs.WriteLine(@"\end{small}");
            double R2;
            // Taking moments about the tension face turns the equilibrium into x² − 2hx + R2 = 0;
            // e.g. γ0 1.0, Md 250, fsd 360, As 1500, a 40, fcd 14.3, b 250, h 500 give R2 ≈
            // 151944.
            R2 = 2*(GAM0*XM2*1000000 - FSD*ASB*(IH - IAB) + FSD*AS*A1)/(FCD*IB);
            // The smaller root is the physical depth: √(250000 − 151944) ≈ 313.1, so x ≈ 186.9 mm;
            // with no real root XI is 0 and the else branch jumps to L0.
            XI = (IH*IH - R2) > 0 ? (IH - Math.Sqrt( IH*IH - R2)) : 0;
            if ( (IH*IH - R2) > 0 ) {
                fs2.WriteLine(" 解方程，得：x={0,7:F1}mm", XI);
                fs.WriteLine(@"解方程，得：$x={0,7:F1}mm$" + @"\\[9pt]", XI);
            } 
            else {
                fs.WriteLine(@"设计弯矩过大(根号下值小于0)，无法求解受压区高度$x$" + @"\\[9pt]");
                fs2.WriteLine(" 设计弯矩过大(根号下值小于0)，无法求解受压区高度x");
                TXT = string.Format("设计弯矩过大(根号下值小于0)，无法求解受压区高度x");
                goto L0;
            }
            // The three tests cover every x: below 2a′ goes to XLT2AB, between 2a′ and ξb·h0
            // continues, and beyond ξb·h0 stops with a message.
            if (XI < (2 * IAB)) {
                // XLT2AB opens temp9.tex and text8.tex itself, so these writers must be closed
                // first and reopened afterwards to keep the output in order.
                fs.Close();
                fs2.Close();
                XLT2AB(IAB,IH,A1,AS,out ASP,BETA,EPSC1,ESP,FSD,FPY,GAM0,XI,X1,XM2);
                fsInput3 = System.IO.File.Open("temp9.tex",  System.IO.FileMode.Append, System.IO.FileAccess.Write);
                fs = new System.IO.StreamWriter(fsInput3, System.Text.Encoding.GetEncoding("GB2312"));
                fsInput2 = System.IO.File.Open("text8.tex",  System.IO.FileMode.Append, System.IO.FileAccess.Write);
                fs2 = new System.IO.StreamWriter(fsInput2);
                TXT = string.Format("x<2a's, Asp=[γ0×Md-Fsd×As(h0-a's)]/[Esp×εsp(h-a's)]={0,7:F1}mm^2",ASP);
                goto L0;
            } else if (XI >= (2*IAB) && XI <= (ALFB*REA)) {
                fs2.WriteLine(" 2a's≤x≤ξb×h0, 符合求解公式的适用条件。");
                fs.WriteLine(@"$2a'_s\leq x\leq \xi_bh_0$,\ " + @"符合求解公式的适用条件。" + @"\\[9pt]");
            } else if (XI > (ALFB*REA)) {
                fs2.WriteLine(" x>ξb×h0, 求解失败，因不符合公式适用条件，请用SDB202功能计算。");
                fs.WriteLine(@"$x>\xi_bh_0$,\ " + @"求解失败，因不符合公式适用条件，请用SDB202功能计算。" + @"\\[9pt]");
                TXT = string.Format("x>ξb×h0, 求解失败，因不符合公式适用条件，请用SDB202功能计算。");
                goto L0;
            }
        } else {
            fs2.WriteLine(" γ0×Md=Fcd×[b×x×(h-x/2)+(b'f-b)×h'f×(h-h'f/2)]+F'sd×A's×(h-a's)-Fsd×As×as");
            fs.WriteLine(@"$\gamma_0M_d=f_{cd}[bx(h-x/2)+(b'_f-b)h'_f(h-h'_f/2)]+f'_{sd}A'_s(h-a'_s)-f_{sd}A_sa_s$" + @"\\[9pt]");
            fs.WriteLine(@"代入数据得此二次方程系数有：" + @"\\[9pt]");
            // These are the coefficients of A·x² + B·x + C = 0 for the T-section moment balance,
            // with the flange overhang force moved into C.
            double AALF0 = 0.5*FCD*IB;  
            double BETF0 = -FCD*IB*IH; 
            double CALF0 = GAM0*XM2*1000000 - 
                           FCD*(IBF - IB)*IHF*(IH - 0.5*IHF) + 
                           FSD*AS*A1 - 
                           FSD*ASB*(IH - IAB);          
            fs.WriteLine(@"$A=f_{{cd}}b/2={0,7:F1},\ B=-f_{{cd}}bh={1,15:F0}$" + @"\\[9pt]", AALF0, BETF0);
            fs.WriteLine(@"$C=\gamma_0M_d-f_{cd}(b'_f-b)h'_f(h-h'_f/2)-f'_{sd}A'_s(h-a'_s)+f_{sd}A_sa_s$" + @"\\[9pt]");
            fs.WriteLine(@"$={0,4:F1}\times{1,8:F2}\times10^6-{2,4:F1}\times({3,5}-{4,4})\times{5,4}\times({6,4}-{7,4}/2)$" + @"\\[9pt]",
            GAM0, XM2, FCD, IBF, IB, IHF, IH, IHF);
            fs.WriteLine(@"$-{0,4:F0}\times{1,7:F1}\times({2,4}-{3,3})+{4,4:F0}\times{5,7:F1}\times{6,5:F1}={7,15:F0}$" + @"\\[9pt]",
            FSD, ASB, IH, IAB, FSD, AS, A1, CALF0);
            // Dividing by A gives B = −2h and C = 2C/(fcd·b), so the root (−B − √(B² − 4C))/2
            // equals h − √(h² − C), the same form as the rectangular case.
            BETF0 /= AALF0;
            CALF0 /= AALF0;
            fs.WriteLine(@"A规一化，系数B={0,7:F1},C={1,12:F1},根号下={2,20:F2}" + @"\\[9pt]", 
            BETF0, CALF0, BETF0*BETF0 - 4*CALF0);
            if ( (BETF0*BETF0 - 4*CALF0) > 0 ) {
                XI = (-BETF0 - Math.Sqrt( BETF0*BETF0 - 4*CALF0))/2;
                fs2.WriteLine(" 解方程，得：x={0,7:F1}mm", XI);
                fs.WriteLine(@"解方程，得：$x={0,7:F1}mm$" + @"\\[9pt]", XI);
            // The order matters: x < 2a′ is tested before x < h′f, so a small x goes to XLT2AB
            // even when it also lies within the flange.
            if ( XI < (2 * IAB) ) {
                fs.Close();
                fs2.Close();
                XLT2AB(IAB,IH,A1,AS,out ASP,BETA,EPSC1,ESP,FSD,FPY,GAM0,XI,X1,XM2);
                fsInput3 = System.IO.File.Open("temp9.tex",  System.IO.FileMode.Append, System.IO.FileAccess.Write);
                fs = new System.IO.StreamWriter(fsInput3, System.Text.Encoding.GetEncoding("GB2312"));
                fsInput2 = System.IO.File.Open("text8.tex",  System.IO.FileMode.Append, System.IO.FileAccess.Write);
                fs2 = new System.IO.StreamWriter(fsInput2);
                TXT = string.Format("x<2a's, Asp=[γ0×Md-Fsd×As(h0-a's)]/[Esp×εsp(h-a's)]={0,7:F1}mm^2",ASP);
                goto L0;
            } else if (XI < IHF) {
                fs2.WriteLine(" x<h'f, 求解失败，因不符合公式适用条件，请用SDB202功能计算。");
                fs.WriteLine(@"$x<2h'_f$,\ " + @"求解失败，因不符合公式适用条件，请用SDB202功能计算。" + @"\\[9pt]");
                TXT = string.Format("x<h'f, 求解失败，因不符合公式适用条件，请用SDB202功能计算。");
                goto L0;
            } else if (XI >= IHF && XI <= (ALFB*REA)) {
                fs2.WriteLine(" 2a's≤x≤ξb×h0, 符合求解公式的适用条件。");
                fs.WriteLine(@"$2a'_s\leq x\leq \xi_bh_0$,\ " + @"符合求解公式的适用条件。" + @"\\[9pt]");
            } else {
                fs2.WriteLine(" x>ξb×h0, 求解失败，因不符合公式适用条件，请用SDB202功能计算。");
                fs.WriteLine(@"$x>\xi_bh_0$,\ " + @"求解失败，因不符合公式适用条件，请用SDB202功能计算。" + @"\\[9pt]");
                TXT = string.Format("x>ξb×h0, 求解失败，因不符合公式适用条件，请用SDB202功能计算。");
                goto L0;
            }
            } else {
                // This failure is written only to the LaTeX report; text8.tex gets no line for it.
                fs.WriteLine(@"解方程出错！根号下="
                + @"{0,20:F2}小于0" + @"\\[9pt]", BETF0*BETF0 - 4*CALF0);
                TXT = string.Format("解二次方程时，遇到根号下数值小于0！");
                goto L0;
            }
        }
        fs.WriteLine(@"据CJJ/T239-2016式(6.2.2-2),\ 钢板的应变为：" + @"\\[9pt]");
        fs2.WriteLine(" εsp=[εcu×(β×h-x)]/x-[εc1×(h-x1)]/x1");
        fs.WriteLine(@"$\epsilon_{sp}=\frac{\epsilon_{cu}(\beta h-x)}{x}-\frac{\epsilon_{c1}(h-x_1)}{x_1}$" + @"\\[9pt]");
        // Plate strain is the strain at ultimate with εcu = 0.0033 at depth βh, less the strain
        // locked in before bonding; e.g. β 0.8, h 500, x 186.9, εc1 0.0003 and x1 156 give
        // 0.003763 − 0.000662 ≈ 0.00310.
        double EPSSP = 0.0033*(BETA*IH - XI)/(XI)
        - EPSC1*(IH - X1)/(X1);
        fs.WriteLine(@"$=\frac{{0.0033\times({0,5:F2}\times{1,4}-{2,7:F1})}}{{{3,7:F1} }}"+
        @"-\frac{{{4,11:F6}\times({5,4}-{6,7:F2})}}{{{7,7:F2} }}={8,9:F7}$"+@"\\[9pt]",
        BETA, IH, XI, XI, EPSC1, IH, X1, X1, EPSSP);
        fs2.WriteLine(" 据CJJ/T239-2016式(6.2.2-2),"+" 钢板的应变为：εsp={0,9:F7}", EPSSP);
        fs2.WriteLine(" 钢板的应力为：σsp=Esp×εsp={0,8:F1}MPa", EP*EPSSP);
        fs.WriteLine(@"钢板的应力为：" + @"\\[9pt]");
        fs.WriteLine(@"$\sigma_{{sp}}=E_{{sp}}\epsilon_{{sp}}={0,9:F0}\times{1,9:F7}={2,8:F1}MPa$"+
        @"\\[9pt]", EP, EPSSP, EP*EPSSP);

        double SGSP = EP*EPSSP;
        // The stress is capped at the plate design strength, so a σsp of 639 MPa is reduced to an
        // fpy of 215.
        if (SGSP > FPY) {
            fs2.WriteLine(" σsp>Fsp, 取σsp=Fsp={0,4:F0}MPa", FPY);
            fs.WriteLine(@"$\sigma_{{sp}}>f_{{sp}}$,\ 取$\sigma_{{sp}}=f_{{sp}}={0,4:F0}MPa$" + @"\\[9pt]", FPY);
            SGSP = FPY;
        }
            fs.WriteLine("需要的钢板截面积为：" + @"\\[9pt]");
            if (IBF <= IB) {
                fs.WriteLine(@"$A_{sp}=\frac{f_{cd}bx-f_{sd}A_s+f'_{sd}A'_s}{\sigma_{sp}}$"+
                @"\\[9pt]");
                // This is the horizontal force balance: concrete plus compression bars equals
                // tension bars plus the plate at σsp (≤ f_py). Example: fcd 14.3, b 250, x 200, fsd 360,
                // As 1500, A's 0 and fpy 215 give (715000 − 540000)/215 ≈ 814 mm².
                ASP = (FCD*IB*XI - FSD*AS + FSD*ASB)/SGSP;
                fs.WriteLine(@"$=\frac{{{0,4:F1}\times{1,4}\times{2,7:F1}" + @"-{3,4:F0}\times{4,8:F1}+"+
                @"{5,4:F0}\times{6,8:F1} }}{{{7,4:F0} }}={8,8:F1}mm^2$" + @"\\[9pt]", 
                FCD, IB, XI, FSD, AS, FSD, ASB, SGSP, ASP);
            } else {
                fs.WriteLine(@"$A_{sp}=\frac{f_{cd}bx+f_{cd}(b'_f-b)h'_f"+
                @"-f_{sd}A_s+f'_{sd}A'_s}{\sigma_{sp}}$"+@"\\[9pt]");
                // In the T-section case the flange overhang concrete force fcd(b′f − b)h′f adds to
                // the force the plate and bars must balance.
                ASP = (FCD*IB*XI + 
                FCD*(IBF - IB)*IHF - FSD*AS + FSD*ASB)/SGSP;
                fs.WriteLine(@"$=\frac{{{0,4:F1}\times{1,4}\times{2,7:F1}+"+
                @"{3,4:F1}\times({4,5}-{5,4})\times{6,4}-{7,4:F0}\times{8,8:F1}"+
                @"+{9,4:F0}\times{10,8:F1} }}{{{11,4:F0} }}$" + @"\\[9pt]", 
                FCD, IB, XI, FCD, IBF, IB, IHF, FSD, AS, FSD, ASB, SGSP);
                fs.WriteLine(@"$={0,8:F1}mm^2$"+@"\\[9pt]", ASP);
            }
            fs2.WriteLine(" 需要的钢板截面积为：{0,8:F1}mm^2", ASP);

        // ASP is already computed before this check; when M does not exceed Mu0 the result text
        // instead reports that no strengthening is needed. For example, M 250 and Mu0 200 kN·m
        // give an increase of 25%.
        if (XM2*1000000 > MUO)    
        {
            double MTI = 100*(XM2 - 0.000001*MUO)/(0.000001*MUO);
            fs2.WriteLine(" 弯矩提高系数：{0,7:F1}%", MTI);
            fs.WriteLine(@"弯矩提高系数：" + @"\\[9pt]");
            fs.WriteLine(@"$\frac{{M-M_{{u0}}}}{{M_{{u0}}}}\times100\%=\frac{{{0,9:F2}-{1,9:F2} }}{{{2,9:F2} }}"+
            @"\times100\%={3,7:F1}\%$", XM2, 0.000001*MUO, 0.000001*MUO, MTI);
            TXT = string.Format("Mu0={0,7:F1}kN·m,提高{1,5:F1}%,需要的钢板截面积Asp={2,7:F1}mm^2", 
                MUO/1000000, MTI, ASP);
        } 
        else {
            fs.WriteLine(@"原梁能承担弯矩$M_{{u0}}={0,9:F1}kN\bullet m>$"+@"作用弯矩，不必加固！" + @"\\[9pt]", MUO/1000000);
            fs2.WriteLine(" 原梁能承担弯矩 Mu0={0,9:F1}kN-m>作用弯矩，不必加固！", MUO/1000000);
            TXT = string.Format("原梁能承担弯矩 Mu0={0,9:F1}kN·m>作用弯矩，不必加固！", MUO/1000000);
        }
    }
// Every early exit and the normal path join here, so TXT is published and both files are closed
// once.
L0:;
    StaticParameter.TXT = TXT;
    // This terminates the LaTeX body in temp9.tex on every path.
    fs.WriteLine(@"\end{document}");
    fs.Close();
    fs2.Close();
    return;
}	//CALLAREL0405



/// <summary>
/// Handles x &lt; 2a′ by fixing x at 2a′ and taking moments about the compression steel, then
/// appends its own steps to both files and returns the plate area through ASP. The caller must have
/// closed its writers on these files beforehand.
/// </summary>
public static void XLT2AB(int IAB, int IH, double A1, double AS,
 out double ASP, double BETA, double EPSC1, double ESP, double FSD, double FPY, double GAM0, double X, double X1, double XM2) {
    System.IO.FileStream fsInput3 = new System.IO.FileStream("temp9.tex",  System.IO.FileMode.Append, System.IO.FileAccess.Write);
    System.IO.StreamWriter fs = new System.IO.StreamWriter(fsInput3, System.Text.Encoding.GetEncoding("GB2312"));
    System.IO.FileStream fsInput2 = new System.IO.FileStream("text8.tex",  System.IO.FileMode.Append, System.IO.FileAccess.Write);
    System.IO.StreamWriter fs2 = new System.IO.StreamWriter(fsInput2);
    fs2.WriteLine(" x<2a's，取x=2a's。");
    fs.WriteLine(@"$x<2a'_s$，取$x=2a'_s。$" + @"\\[9pt]");
    // The incoming X is replaced by 2a′; for example, IAB 40 gives 80 mm.
    X = ( IAB + IAB);
    double EPSSP = 0.0033*(BETA*IH - X)/(X) - EPSC1*(IH - X1)/(X1);
    fs.WriteLine(@"$\epsilon_{sp}=\frac{\epsilon_{cu}(\beta h-x)}{x}-\frac{\epsilon_{c1}(h-x_1)}{x_1}$" + @"\\[9pt]");
    fs.WriteLine(@"$=\frac{{0.0033\times({0,5:F2}\times{1,4}-{2,5:F1})}}{{{3,5:F1} }}"+
    @"-\frac{{{4,8:F5}\times({5,4}-{6,7:F1})}}{{{7,7:F1} }}={8,8:F5}$" + @"\\[9pt]", 
    BETA, IH, X, X, EPSC1, IH, X1, X1, EPSSP);
    fs.WriteLine(@"$\epsilon_{{sp}}E_{{sp}}={0,8:F5}\times{1,9:F0}={2,9:F1}MPa$" + @"\\[9pt]", 
    EPSSP, ESP, ESP*EPSSP);
    double FFS1 = EPSSP*ESP;
    // As in the main path, the plate stress is limited to FPY before sizing.
    if (FFS1 > FPY) {
        FFS1 = FPY;
        fs.WriteLine(@"$\epsilon_{{sp}}E_{{sp}}>f_{{sp}}$取"+
        @"$\epsilon_{{sp}}E_{{sp}}>f_{{sp}}={0,5:F0}MPa$" + @"\\[9pt]", FPY);
        fs2.WriteLine(" " + @"Esp×εsp>Fsp取Esp×εsp=Fsp={0,5:F0}MPa", FPY);
    }
    fs.WriteLine(@"$A_{sp}=\frac{\gamma_0M_d-f_{sd}A_s(h_0-a'_s)}{\epsilon_{sp}E_{sp}(h-a'_s)}$" + @"\\[9pt]");
    // Moments about the compression steel centroid: for example, γ0 1.0, Md 200, fsd 360, As 1000,
    // h 500, a 40, a′ 40 and σ 215 give (200×10⁶ − 151.2×10⁶)/(215·460) ≈ 493 mm².
    ASP = ( GAM0*XM2*1000000 - FSD*AS*(IH - A1 - IAB) )/( FFS1*(IH - IAB) );
    fs.WriteLine(@"$A_{{sp}}=\frac{{{0,4:F1}\times{1,8:F2}\times10^6-"+
    @"{2,5:F0}\times{3,7:F1}\times({4,7:F1}-{5,3})}}{{{6,9:F1}\times({7,4}-{8,3})}}"+
    @"={9,7:F1}mm^2$" + @"\\[9pt]", GAM0, XM2, FSD, AS, IH - A1, IAB, FFS1, IH, IAB, ASP);
    fs2.WriteLine(" x<2a's, Asp=[γ0×Md-Fsd×As(h0-a's)]/[Esp×εsp(h-a's)]={0,7:F1}mm^2", ASP);
    fs.Close();
    fs2.Close();
    return;
}	//CALLAREL0405_2AB_SUB
} //class
}

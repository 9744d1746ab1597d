/*
 * Designs the flexural strengthening of a concrete beam with a prestressed tie below it. The
 * working goes to two files: a LaTeX report appended to temp9.tex in GB2312, and a short
 * plain-text log recreated as text8.tex. SCSB302 first derives the strengths and α1 from the grade
 * numbers and writes the input tables. It then calls Bmmu0.BMMU0 for the existing beam's capacity,
 * closing both writers before that call and reopening them in Append mode afterwards. Next it
 * solves the compression depth x for a rectangular section, a first-type T or a second-type T,
 * derives the moment shortfall ΔM and sizes the tie steel. Every outcome, including each goto to
 * label_49, ends by storing the summary text in StaticParameter.TXT and closing the LaTeX
 * document.
 */
namespace RalreLor;

using System;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Holds no state of its own; the routine reads StaticParameter.KEYID and writes
/// StaticParameter.TXT.
/// </summary>
internal class Scsb302
{
  /// <summary>
  /// Lengths are in mm and areas in mm². XM2 is the design moment in kN·m and is scaled by 1e6 to
  /// N·mm wherever it meets section forces. IC0, IS0 and ISS are grade numbers that the GET helpers
  /// map to strengths, and SSP is the fraction of ISS taken as control stress.
  /// </summary>
  public static void SCSB302(
    int KEYID,
    string NMGJ,
    int IB,
    int IH,
    int IBF,
    int IHF,
    int IA,
    int IAB,
    int IAP,
    int IC0,
    int IS0,
    int ISS,
    int NBAR,
    int LH0,
    double AS,
    double ASB,
    double SSP,
    double XM2)
  {
    // Flange thickness as a double, passed on to Bmmu0.BMMU0.
    double num1 = (double) IHF;
    int IC0_1 = IC0;
    double fcd = Rallaren0.GETFCD(IC0_1);
    double fsd1 = RcmTROS0.GETFSD(IS0);
    // num2 is h0, the depth to the tension steel, and num3 is hp, the depth to the tie, which sits
    // IAP below the soffit; IH=600, IA=40, IAP=50 gives h0=560 and hp=650.
    double num2 = (double) (IH - IA);
    double num3 = (double) (IH + IAP);
    double fsd2 = RcmTROS0.GETFSD(ISS);
    // The ISS grade number itself serves as f_ptk when the control stress σcon is formed further
    // down.
    double fpk = (double) ISS;
    double num4;
    // α1 is 1.0 up to C50, then falls linearly to 0.94 at C80 and stays there; C65 gives 1 −
    // 0.06×15/30 = 0.97.
    if (IC0_1 <= 50)
      num4 = 1.0;
    else
      num4 = IC0_1 < 80 ? 1.0 - 0.06 * ((double) IC0_1 - 50.0) / 30.0 : 0.94;
    double ec = Rcmdefle.GETEC(IC0_1);
    double es = Rallaren0.GETES(ISS);
    double num5 = es / ec;
    double num6;
    double num7 = 0.0;
    string txt = "普通钢筋下撑式拉杆预应力加固梁正截面承载力设计";
    // The KEYID argument is replaced by the shared value before it reaches the report header.
    KEYID = StaticParameter.KEYID;
    Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, KEYID, NMGJ, txt);
    // FileMode.Create truncates the log, while temp9.tex is opened with Append so this output
    // follows whatever the file already holds.
    FileStream fileStream1 = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
    StreamWriter streamWriter1 = new StreamWriter((Stream) fileStream1);
    FileStream fileStream2 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
    // The report is written in GB2312 for its Chinese text; the log writer uses the StreamWriter
    // default encoding.
    StreamWriter streamWriter2 = new StreamWriter((Stream) fileStream2, System.Text.Encoding.GetEncoding("GB2312"));
    streamWriter2.WriteLine("四、输入信息\\\\");
    streamWriter2.WriteLine("1、原构件信息\\\\");
    streamWriter2.WriteLine("\\begin{tabbing}");
    // Lines with format arguments double their LaTeX braces so String.Format emits single ones.
    streamWriter2.WriteLine("\\hspace{{4em}}\\= 截面宽度：\\ $b={0,4}mm$\\\\", (object) IB);
    streamWriter2.WriteLine("\\>截面高度：  \\ $h={0,4}mm$\\\\", (object) IH);
    streamWriter2.WriteLine("\\>截面受压翼缘宽度：\\ $b'_f={0,4}mm$\\\\", (object) IBF);
    streamWriter2.WriteLine("\\>截面受压翼缘高度：\\ $h'_f={0,4}mm$\\\\", (object) IHF);
    streamWriter2.WriteLine("\\>混凝土强度等级：\\ C{0,2}\\\\", (object) IC0);
    // Only the printed grade prefix depends on IS0; grades up to 300 are labelled HPB and higher
    // ones HRB.
    if (IS0 <= 300)
      streamWriter2.WriteLine("\\>钢筋强度等级：  \\ HPB{0,3}\\\\", (object) IS0);
    else
      streamWriter2.WriteLine("\\>钢筋强度等级：  \\ HRB{0,3}\\\\", (object) IS0);
    streamWriter2.WriteLine("\\>受拉钢筋截面积：\\ $A_s={0,7:F1}mm^2$\\\\", (object) AS);
    streamWriter2.WriteLine("\\>受压钢筋截面积：\\ $A'_s={0,7:F1}mm^2$\\\\", (object) ASB);
    streamWriter2.WriteLine("\\>受拉钢筋合力点至砼近边距离：\\ $a={0,3}mm$\\\\", (object) IA);
    // The a' row appears only when the compression steel area exceeds 0.1 mm².
    if (ASB > 0.1)
      streamWriter2.WriteLine("\\>受压钢筋合力点至砼近边距离：\\ $a'={0,3}mm$\\\\", (object) IAB);
    streamWriter2.WriteLine("\\>梁计算跨度：\\ $l_0={0,5}mm$\\\\", (object) LH0);
    streamWriter2.WriteLine("\\end{tabbing}");
    streamWriter2.WriteLine("2、加固信息\\\\");
    streamWriter2.WriteLine("\\begin{tabbing}");
    streamWriter2.WriteLine("\\hspace{{4em}}\\= 加固用钢筋强度等级：  \\ HRB{0,3}\\\\", (object) ISS);
    streamWriter2.WriteLine("\\>预应力钢筋根数：\\ $n={0,2}$\\\\", (object) NBAR);
    streamWriter2.WriteLine("\\>预应力钢筋重心至梁底的距离：\\ $a_p={0,4}mm$\\\\", (object) IAP);
    streamWriter2.WriteLine("\\>预应力钢筋重心至梁顶的距离：\\ $h_p=h+a_p={0,6}mm$\\\\", (object) (IH + IAP));
    streamWriter2.WriteLine("\\>预应力控制应力程度：\\ {0,5:F2}\\\\", (object) SSP);
    streamWriter2.WriteLine("\\end{tabbing}");
    streamWriter2.WriteLine("3、荷载和地震设防信息\\\\");
    streamWriter2.WriteLine("\\begin{tabbing}");
    // This call passes no format arguments, so its braces are written literally and are not
    // doubled.
    streamWriter2.WriteLine("\\hspace{4em}\\= 非抗震设计\\\\");
    streamWriter1.WriteLine(" 非抗震设计");
    streamWriter2.WriteLine("\\>加固后弯矩设计值:\\ $ M={0,9:F2}kN\\bullet m$\\\\", (object) XM2);
    streamWriter2.WriteLine("\\end{tabbing}");
    streamWriter2.WriteLine("五、计算系数\\\\");
    streamWriter2.WriteLine("\\hspace{{2em}}1、混凝土抗压强度$f_{{c}}={0,4:F1}N/mm^2$\\\\", (object) fcd);
    streamWriter2.WriteLine("\\hspace{{2em}}2、钢筋抗拉、抗压强度$f_{{y0}}=f'_{{y0}}={0,4:F0}N/mm^2$\\\\", (object) fsd1);
    streamWriter2.WriteLine("\\hspace{{2em}}3、预应力钢筋抗拉强度$f_{{py}}={0,5:F0}N/mm^2$\\\\", (object) fsd2);
    streamWriter2.WriteLine("六、计算\\\\");
    streamWriter2.WriteLine("原梁承载力\\\\[9pt]");
    // num9 is printed as ξb and later bounds x through num9 × h0.
    double num8 = Rcmbm.ALFSMAX(IC0_1, IS0);
    double num9 = Rcmbm.CKMAX(IC0_1, IS0);
    streamWriter1.WriteLine(" αsmax={0,6:F3}; ξb={1,6:F3}", (object) num8, (object) num9);
    // Closing both writers flushes everything written so far; the Append reopen below keeps that
    // content and adds after anything appended in between.
    streamWriter2.Close();
    streamWriter1.Close();
    // BMMU0 returns the existing capacity Mu0 in num6, in N·mm, and a flag in num10; the first
    // integer output is discarded.
    Bmmu0.BMMU0(IA, IAB, IB, IH, IBF, num1, IC0, IS0, out int _, out int num10, AS, ASB, fcd, out num6);
    fileStream2 = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
    streamWriter2 = new StreamWriter((Stream) fileStream2, System.Text.Encoding.GetEncoding("GB2312"));
    fileStream1 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
    streamWriter1 = new StreamWriter((Stream) fileStream1);
    // A positive flag reports an over-reinforced original beam and skips all strengthening design.
    if (num10 > 0)
    {
      streamWriter2.WriteLine("原梁已经是超筋梁，仅梁底加强不能提高梁的受弯承载力\\\\[9pt]");
      streamWriter1.WriteLine(" 原梁已经是超筋梁，仅梁底加强不能提高梁的受弯承载力");
      txt = "原梁已经是超筋梁，仅梁底加强不能提高梁的受弯承载力";
    }
    else
    {
      double num11;
      double num12;
      double num21;
      if (IBF <= IB)
      {
        streamWriter2.WriteLine("$x=h_p[1-\\sqrt{1-\\frac{2[M-f'_{y0}A'_{s0}(h_p-a')+f_{y0}A_{s0}(h_p-h_0)]}{\\alpha_1f_{c0}bh_p^2}}]$\\\\[9pt]");
        // Moment equilibrium about the tie, α1·fc·b·x(hp − x/2) = M − f'y·A's(hp − a') + fy·As(hp
        // − h0), is a quadratic in x. Its root is x = hp(1 − √num13), with num13 the radicand
        // computed here.
        double num13 = 1.0 - 2.0 * (XM2 * 1000000.0 - fsd1 * ASB * (num3 - (double) IAB) + fsd1 * AS * (num3 - num2)) / (num4 * fcd * (double) IB * num3 * num3);
        // A zero or negative radicand has no usable root, so the message is written and control
        // jumps straight to label_49.
        if (num13 <= 0.0)
        {
          streamWriter2.WriteLine("根号下小于0,不能求解！可能是作用弯矩太大。\\\\[9pt]");
          streamWriter1.WriteLine(" 根号下小于0,不能求解！可能是作用弯矩太大。");
          txt = string.Format("根号下小于0,不能求解！可能是作用弯矩太大。");
          goto label_49;
        }
        num21 = num3 * (1.0 - Math.Sqrt(num13));
        streamWriter2.WriteLine("$x={0,4}\\times[1-$\\\\[9pt]", (object) (IH + IAP));
        streamWriter2.WriteLine("$\\sqrt{{1-\\frac{{2[{0,7:F2}\\times10^6-{1,4:F0}\\times{2,7:F1}\\times({3,4}-{4,4})+{5,4:F0}\\times{6,7:F1}\\times({7,4}-{8,4})]}}{{{9,4:F2}\\times{10,4:F1}\\times{11,4}\\times{12,4}^2}}}}]$\\\\[9pt]", (object) XM2, (object) fsd1, (object) ASB, (object) (IH + IAP), (object) IAB, (object) fsd1, (object) AS, (object) (IH + IAP), (object) (IH - IA), (object) num4, (object) fcd, (object) IB, (object) (IH + IAP));
        streamWriter2.WriteLine("$={0,7:F1}mm$\\\\[9pt]", (object) num21);
        // When compression steel is present and x is not above 2a', ΔM is taken as M − Mu0.
        // The lever-arm form of ΔM below is used only when that condition fails.
        if (ASB >= 0.01 && num21 <= 2.0 * (double) IAB)
        {
          streamWriter2.WriteLine("$x<2a'={0,3}mm$\\\\[9pt]", (object) (IAB + IAB));
          streamWriter1.WriteLine(" x={0,5:F1}<2a'={1,3}mm", (object) num21, (object) (IAB + IAB));
          num7 = XM2 * 1000000.0 - num6;
          streamWriter2.WriteLine("$\\Delta M=M-M_{{u0}}={0,12:F2}\\times10^6-{1,12:F2}\\times10^6={2,12:F2}kN\\bullet m$\\\\[9pt]", (object) XM2, (object) (1E-06 * num6), (object) (1E-06 * num7));
        }
        else if (num21 <= num9 * num2)
        {
          // Reached when x ≤ num9 × h0; x is kept as the design depth and ξ = x/h0 goes to the log
          // and summary.
          double num16 = num9;
          streamWriter2.WriteLine("$x\\leq0.85\\xi_bh_0=0.85\\times{0,5:F3}\\times{1,4}mm={2,6:F1}mm$\\\\[9pt]", (object) num16, (object) (IH - IA), (object) (0.85 * num16 * (double) (IH - IA)));
          num11 = num21;
          streamWriter1.WriteLine(" x={0,6:F1} mm; ξ={1,5:F3}", (object) num11, (object) (num11 / num2));
          txt = string.Format("x={0,6:F1} mm; ξ={1,5:F3}", (object) num11, (object) (num11 / num2));
        }
        else if (num21 > num9 * num2)
        {
          // x beyond num9 × h0 rejects this strengthening method; the summary is stored and the
          // rest of the design is skipped.
          double num17 = num9;
          streamWriter2.WriteLine("$x>0.85\\xi_bh_0=0.85\\times{0,5:F3}\\times{1,4}mm={2,6:F1}mm$\\\\[9pt]", (object) num17, (object) (IH - IA), (object) (num17 * (double) (IH - IA)));
          streamWriter2.WriteLine("算得$x={0,6:F1}mm,\\ $不符合要求，不能用此法加固\\\\[9pt]", (object) num21);
          streamWriter1.WriteLine(" 算得x={0,6:F1}mm,不符合要求，不能用此法加固", (object) num21);
          txt = string.Format("算得x={0,6:F1}mm>0.85ξb,不符合要求，不能用此法加固", (object) num21);
          StaticParameter.TXT = txt;
          goto label_49;
        }
        // Outside the compression-steel case, the rectangular stress block puts its centroid at
        // y'0 = x/2.
        if (ASB <= 0.01 || num21 >= 2.0 * (double) IAB)
        {
          num12 = 0.5 * num21;
          streamWriter2.WriteLine("求受压区形心至截面上边缘的距离$y'_0=0.5x={0,7:F1}mm$\\\\[9pt]", (object) num12);
          streamWriter2.WriteLine("$\\Delta M=M-f_{y0}A_{s0}(h_0-y'_0)$\\\\[9pt]");
          // ΔM is the moment left for the tie after the existing tension steel. For M=300 kN·m,
          // As=1500, fy=360, h0=560 and x=120 (y'0=60): 300e6 − 1500×360×500 = 30e6 N·mm, which is
          // 30 kN·m.
          num7 = XM2 * 1000000.0 - AS * fsd1 * (num2 - num12);
          streamWriter2.WriteLine("\\indent$={0,12:F2}\\times10^6-{1,4:F0}\\times{2,7:F1}\\times({3,4}-{4,7:F1})={5,12:F2}kN\\bullet m$\\\\[9pt]", (object) XM2, (object) fsd1, (object) AS, (object) (IH - IA), (object) num12, (object) (1E-06 * num7));
          streamWriter2.WriteLine("据GB50367-2013式(7.3.1-1)估算预应力筋的截面积\\\\[9pt]");
        }
      }
      else
      {
        streamWriter2.WriteLine("按照《混凝土结构设计规范》式(6.2.11)\\\\[9pt]");
        // num18 is the moment the whole flange can carry about the tension steel; comparing it
        // with M picks the first-type or second-type T case.
        double num18 = num4 * fcd * (double) IBF * (double) IHF * (num2 - 0.5 * (double) IHF);
        streamWriter2.WriteLine("$\\alpha_1f_cb'_fh'_f(h_0-0.5h'f)={0,4:F2}\\times{1,4:F1}\\times{2,4}\\times{3,3}\\times({4,4}-0.5\\times{5,3})$\\\\[9pt]", (object) num4, (object) fcd, (object) IBF, (object) IHF, (object) (IH - IA), (object) IHF);
        if (num18 < 1000000.0 * XM2)
        {
          streamWriter2.WriteLine("\\indent$={0,12:F2}kN\\bullet m<M$属第2类T形梁\\\\[9pt]", (object) (num18 / 1000000.0));
          streamWriter2.WriteLine("\\begin{small}");
          streamWriter2.WriteLine("$x=h_p[1-\\sqrt{1-\\frac{2[M-\\alpha_1f_{c0}(b'_f-b)h'_f(h_p-0.5h'f)-f'_{y0}A'_{s0}(h_p-a')+f_{y0}A_{s0}(h_p-h_0)]}{\\alpha_1f_{c0}bh_p^2}}]$\\\\[9pt]");
          // num19 is the flange overhang's contribution about the tie depth hp; it is subtracted
          // before the web alone is solved for x.
          double num19 = num4 * fcd * (double) (IBF - IB) * (double) IHF * (num3 - 0.5 * (double) IHF);
          streamWriter2.WriteLine("其中$\\alpha_1f_{c0}(b'_f-b)h'_f(h_p-0.5h'f)$\\\\[9pt]");
          streamWriter2.WriteLine("\\indent$={0,4:F2}\\times{1,4:F1}({2,4}-{3,4})\\times{4,3}\\times({5,4}-{6,3}/2)={7,12:F0}$\\\\[9pt]", (object) num4, (object) fcd, (object) IBF, (object) IB, (object) IHF, (object) num3, (object) IHF, (object) num19);
          streamWriter1.WriteLine(" 其中α1×Fc0×(b'f-b)×h'f×(hp-0.5h'f)");
          streamWriter1.WriteLine(" ={0,4:F2}×{1,4:F1}×({2,4}-{3,4})×{4,3}×({5,4}-{6,3}/2)={7,12:F0}", (object) num4, (object) fcd, (object) IBF, (object) IB, (object) IHF, (object) num3, (object) IHF, (object) num19);
          double num20 = 1.0 - 2.0 * (XM2 * 1000000.0 - num4 * fcd * (double) (IBF - IB) * (double) IHF * (num3 - 0.5 * (double) IHF) - fsd1 * ASB * (num3 - (double) IAB) + fsd1 * AS * (num3 - num2)) / (num4 * fcd * (double) IB * num3 * num3);
          // \end{small} is written before the error text so the small environment opened above
          // stays balanced on this exit.
          if (num20 <= 0.0)
          {
            streamWriter2.WriteLine("\\end{small}");
            streamWriter2.WriteLine("根号下小于0,不能求解！可能是作用弯矩太大。\\\\[9pt]");
            streamWriter1.WriteLine(" 根号下小于0,不能求解！可能是作用弯矩太大。");
            txt = string.Format("根号下小于0,不能求解！可能是作用弯矩太大。");
            goto label_49;
          }
          // Recomputes the same radicand as num20, which is known to be positive here.
          num21 = num3 * (1.0 - Math.Sqrt(1.0 - 2.0 * (XM2 * 1000000.0 - num4 * fcd * (double) (IBF - IB) * (double) IHF * (num3 - 0.5 * (double) IHF) - fsd1 * ASB * (num3 - (double) IAB) + fsd1 * AS * (num3 - num2)) / (num4 * fcd * (double) IB * num3 * num3)));
          streamWriter2.WriteLine("$x={0,4}\\times[1-$\\\\[9pt]", (object) (IH + IAP));
          streamWriter2.WriteLine("$\\sqrt{{1-\\frac{{2[{0,7:F2}\\times10^6-{1,12:F0}-{2,4:F0}\\times{3,7:F1}\\times({4,4}-{5,4})+{6,4:F0}\\times{7,7:F1}\\times({8,4}-{9,4})]}}{{{10,4:F2}\\times{11,4:F1}\\times{12,4}\\times{13,4}^2}}}}]$\\\\[9pt]", (object) XM2, (object) num19, (object) fsd1, (object) ASB, (object) (IH + IAP), (object) IAB, (object) fsd1, (object) AS, (object) (IH + IAP), (object) (IH - IA), (object) num4, (object) fcd, (object) IB, (object) (IH + IAP));
          streamWriter2.WriteLine("\\end{small}");
          streamWriter2.WriteLine("$={0,7:F1}mm$\\\\[9pt]", (object) num21);
          streamWriter1.WriteLine(" x={0,7:F1}mm", (object) num21);
          // This branch checks only x < 2a', without testing A's; it then takes ΔM = M − Mu0 from
          // the BMMU0 result.
          if ((double) (2 * IAB) > num21)
          {
            num7 = XM2 * 1000000.0 - num6;
            streamWriter2.WriteLine("$\\Delta M=M-M_{{u0}}={0,12:F2}\\times10^6-{1,12:F2}\\times10^6={2,12:F2}kN\\bullet m$\\\\[9pt]", (object) XM2, (object) (1E-06 * num6), (object) (1E-06 * num7));
            streamWriter1.WriteLine(" △M=M-Mu0={0,12:F2}kN·m", (object) (1E-06 * num7));
            streamWriter2.WriteLine("据GB50367-2013式(7.3.1-1)估算预应力筋的截面积\\\\[9pt]");
          }
          else
          {
            streamWriter2.WriteLine("求受压区形心至截面上边缘的距离\\\\[9pt]");
            streamWriter2.WriteLine("$y'_0=\\frac{(b'_f-b)h'^2_f/2+bx^2/2}{(b'_f-b)h'_f+bx}$\\\\[9pt]");
            // The centroid of the T-shaped compression zone combines flange overhang and web. With
            // b'f=600, b=200, h'f=100 and x=150: (2,000,000 + 2,250,000)/(40,000 + 30,000) ≈ 60.7
            // mm.
            num12 = (0.5 * (double) (IBF - IB) * (double) IHF * (double) IHF + 0.5 * (double) IB * num21 * num21) / ((double) (IBF - IB) * (double) IHF + (double) IB * num21);
            streamWriter2.WriteLine("$=\\frac{{({0,4}-{1,4})\\times{2,4}^2/2+{3,4}\\times{4,7:F1}^2/2}}{{({5,4}-{6,4})\\times{7,4}+{8,4}\\times{9,7:F1} }}={10,7:F1}mm$\\\\[9pt]", (object) IBF, (object) IB, (object) IHF, (object) IB, (object) num21, (object) IBF, (object) IB, (object) IHF, (object) IB, (object) num21, (object) num12);
            streamWriter1.WriteLine(" 受压区形心至截面上边缘的距离y'0={0,7:F1}mm", (object) num12);
            streamWriter2.WriteLine("$\\Delta M=M-f_{y0}A_{s0}(h_0-y'_0)$\\\\[9pt]");
            num7 = XM2 * 1000000.0 - AS * fsd1 * (num2 - num12);
            streamWriter2.WriteLine("\\indent$={0,12:F2}\\times10^6-{1,4:F0}\\times{2,7:F1}\\times({3,4}-{4,7:F1})={5,12:F2}kN\\bullet m$\\\\[9pt]", (object) XM2, (object) fsd1, (object) AS, (object) (IH - IA), (object) num12, (object) (1E-06 * num7));
            streamWriter1.WriteLine(" △M=M-Fy0×As0×(h_0-y'0)={0,12:F2}kN·m", (object) (1E-06 * num7));
            streamWriter2.WriteLine("据GB50367-2013式(7.3.1-1)估算预应力筋的截面积\\\\[9pt]");
          }
        }
        else
        {
          streamWriter2.WriteLine("\\indent$={0,12:F2}kN\\bullet m\\ge M$属第1类T形梁\\\\[9pt]", (object) (num18 / 1000000.0));
          streamWriter2.WriteLine("$x=h_p[1-\\sqrt{1-\\frac{2[M-f'_{y0}A'_{s0}(h_p-a')+f_{y0}A_{s0}(h_p-h_0)]}{\\alpha_1f_{c0}b'_fh_p^2}}]$\\\\[9pt]");
          // In a first-type T the neutral axis stays in the flange, so the full flange width b'f
          // replaces b in the denominator.
          double num22 = 1.0 - 2.0 * (XM2 * 1000000.0 - fsd1 * ASB * (num3 - (double) IAB) + fsd1 * AS * (num3 - num2)) / (num4 * fcd * (double) IBF * num3 * num3);
          if (num22 <= 0.0)
          {
            streamWriter2.WriteLine("根号下小于0,不能求解！可能是作用弯矩太大。\\\\[9pt]");
            streamWriter1.WriteLine(" 根号下小于0,不能求解！可能是作用弯矩太大。");
            txt = string.Format("根号下小于0,不能求解！可能是作用弯矩太大。");
            goto label_49;
          }
          num21 = num3 * (1.0 - Math.Sqrt(num22));
          streamWriter2.WriteLine("$x={0,4}\\times[1-$\\\\[9pt]", (object) (IH + IAP));
          streamWriter2.WriteLine("$\\sqrt{{1-\\frac{{2[{0,12:F2}\\times10^6-{1,4:F0}\\times{2,7:F1}\\times({3,4}-{4,4})+{5,4:F0}\\times{6,7:F1}\\times({7,4}-{8,4})]}}{{{9,4:F2}\\times{10,4:F1}\\times{11,4}\\times{12,4}^2}}}}]$\\\\[9pt]", (object) XM2, (object) fsd1, (object) ASB, (object) (IH + IAP), (object) IAB, (object) fsd1, (object) AS, (object) (IH + IAP), (object) (IH - IA), (object) num4, (object) fcd, (object) IBF, (object) (IH + IAP));
          streamWriter2.WriteLine("$={0,7:F1}mm$\\\\[9pt]", (object) num21);
          // With compression steel present, an x below 2a' is raised to 2a' before the ξb check
          // and the ΔM steps use it.
          if (ASB > 0.01 && num21 < 2.0 * (double) IAB)
          {
            streamWriter1.WriteLine(" 算出的x={0,6:F1}mm, 取x=2a'={1,7:F2}mm", (object) num21, (object) (2.0 * (double) IAB));
            txt = string.Format("算出的x={0,6:F1}mm,取x=2a'={1,7:F2}mm", (object) num21, (object) (2.0 * (double) IAB));
            streamWriter2.WriteLine("算出的x={0,6:F1}mm,\\ $取$x=2a'={1,7:F1}mm$\\\\[9pt]", (object) num21, (object) (2.0 * (double) IAB));
            num21 = 2.0 * (double) IAB;
          }
          if (num21 <= num9 * num2)
          {
            double num23 = num9;
            streamWriter2.WriteLine("$x\\leq0.85\\xi_bh_0=0.85\\times{0,5:F3}\\times{1,4}mm={2,6:F1}mm$\\\\[9pt]", (object) num23, (object) (IH - IA), (object) (0.85 * num23 * (double) (IH - IA)));
            num11 = num21;
            streamWriter1.WriteLine(" x={0,6:F1} mm; ξ={1,5:F3}", (object) num11, (object) (num11 / num2));
            txt = string.Format("x={0,6:F1} mm; ξ={1,5:F3}", (object) num11, (object) (num11 / num2));
          }
          else if (num21 > num9 * num2)
          {
            double num24 = num9;
            streamWriter2.WriteLine("$x>0.85\\xi_bh_0=0.85\\times{0,5:F3}\\times{1,4}mm={2,6:F1}mm$\\\\[9pt]", (object) num24, (object) (IH - IA), (object) (num24 * (double) (IH - IA)));
            streamWriter2.WriteLine("算得$x={0,6:F1}mm,\\ $不符合要求，不能用此法加固\\\\[9pt]", (object) num21);
            streamWriter1.WriteLine(" 算得x={0,6:F1}mm,不符合要求，不能用此法加固", (object) num21);
            txt = string.Format("算得x={0,6:F1}mm>0.85ξb,不符合要求，不能用此法加固", (object) num21);
            StaticParameter.TXT = txt;
            goto label_49;
          }
          num12 = 0.5 * num21;
          streamWriter2.WriteLine("求受压区形心至截面上边缘的距离$y'_0=0.5x={0,7:F1}mm$\\\\[9pt]", (object) num12);
          streamWriter2.WriteLine("$\\Delta M=M-f_{y0}A_{s0}(h_0-y'_0)$\\\\[9pt]");
          num7 = XM2 * 1000000.0 - AS * fsd1 * (num2 - num12);
          streamWriter2.WriteLine("\\indent$={0,12:F2}\\times10^6-{1,4:F0}\\times{2,7:F1}\\times({3,4}-{4,7:F1})={5,12:F2}kN\\bullet m$\\\\[9pt]", (object) XM2, (object) fsd1, (object) AS, (object) (IH - IA), (object) num12, (object) (1E-06 * num7));
          streamWriter2.WriteLine("据GB50367-2013式(7.3.1-1)估算预应力筋的截面积\\\\[9pt]");
        }
      }
      // num6 is in N·mm, so M is scaled to match; a tie is sized only when the existing capacity
      // falls short.
      if (num6 < 1000000.0 * XM2)
      {
        // The estimated tie area uses a lever arm of 0.8·hp. For ΔM=50e6 N·mm, fpy=360 and hp=600:
        // 50e6/(360×0.8×600) ≈ 289.4 mm².
        double num25 = num7 / (fsd2 * 0.8 * num3);
        streamWriter2.WriteLine("$A_{{p,est}}=\\frac{{\\Delta M}}{{f_{{py}}\\eta h_{{02}}}}=\\frac{{{0,12:F2}\\times10^6}}{{{1,5:F0}\\times0.8\\times{2,4}}}={3,7:F1}mm^2$\\\\[9pt]", (object) (1E-06 * num7), (object) fsd2, (object) (IH + IAP), (object) num25);
        txt = string.Format("原梁能承担弯矩Mu={0,12:F1}kN·m,预算预应力筋面积Ap={1,9:F1}mm^2", (object) (num6 / 1000000.0), (object) num25);
        streamWriter1.WriteLine(" 由GB50367-2013式(7.3.1-1), Ap=△M/(Fpy×ηh02)={0,9:F2}mm^2", (object) num25);
        txt = string.Format(" Ap=△M/(Fpy×ηh02)={0,9:F2}mm^2", (object) num25);
        double num26 = fsd2 * num25;
        streamWriter2.WriteLine("$\\Delta N=f_{{py}}A_{{p,est}}={0,5:F0}\\times{1,12:F2}={2,11:F0}N$\\\\[9pt]", (object) fsd2, (object) num25, (object) num26);
        // σcon is SSP times the ISS grade number; SSP=0.6 with ISS=400 gives 240 N/mm².
        double num27 = SSP * fpk;
        streamWriter2.WriteLine("$\\sigma_{{con}}={0,4:F2}f_{{ptk}}={1,4:F2}\\times{2,4}={3,6:F1}N/mm^2$\\\\[9pt]", (object) SSP, (object) SSP, (object) ISS, (object) num27);
        double num28 = 0.8 * fsd2;
        streamWriter2.WriteLine("$\\beta_1f_{{py}}=0.8\\times{0,4:F0}={1,9:F1}N/mm^2$\\\\[9pt]", (object) fsd2, (object) num28);
        double num29 = num28;
        // The lower of σcon and 0.8·fpy is kept as the usable prestress.
        if (num27 < num29)
          num29 = num27;
        streamWriter2.WriteLine("$\\sigma_{{c,min}}=min(\\sigma_{{con}},\\ \\beta_1f_{{py}})={0,7:F2}N/mm^2$\\\\[9pt]", (object) num29);
        double num30 = 0.05 * num27;
        streamWriter2.WriteLine("$\\sigma_l=\\sigma_{{l4}}=0.05\\sigma_{{con}}=0.05\\times{0,6:F1}={1,6:F2}N/mm^2$\\\\[9pt]", (object) num27, (object) num30);
        // The required area divides ΔN by the prestress net of the 5% loss. Continuing the example
        // with fpy=360: 104,167/(240 − 12) ≈ 456.9 mm².
        double num31 = num26 / (num29 - num30);
        streamWriter2.WriteLine("$A_{{pt}}=\\frac{{\\Delta N}}{{\\sigma_{{c,min}}-\\sigma_l}}=\\frac{{{0,9:F0} }}{{{1,6:F2}-{2,6:F2} }}={3,7:F1}mm^2$\\\\[9pt]", (object) num26, (object) num29, (object) num30, (object) num31);
        // The area is split evenly over NBAR bars; as a double division, an NBAR of zero yields an
        // infinite per-bar area.
        double APT = num31 / (double) NBAR;
        // The log writer is closed around Rallaren0.IFINDSD and reopened in Append mode, so
        // earlier log lines are flushed and kept.
        streamWriter1.Close();
        int sd = Rallaren0.IFINDSD(APT);
        fileStream1 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
        streamWriter1 = new StreamWriter((Stream) fileStream1);
        // For a diameter up to 40 mm the report gives the provided area n·π/4·d² with π taken as
        // 3.1416; 2 bars of 18 mm give 508.9 mm². Larger diameters report only the required area.
        if (sd <= 40)
        {
          int num32 = NBAR;
          double num33 = (double) num32 * 0.25 * 3.1416 * (double) sd * (double) sd;
          streamWriter2.WriteLine("可配{0}Φ{1,2}mm钢筋,\\ $A_p={2,9:F1}mm^2$\\\\[9pt]", (object) num32, (object) sd, (object) num33);
          streamWriter1.WriteLine(" 可配{0}Φ{1,2}mm钢筋, Ap={2,9:F1}mm^2", (object) num32, (object) sd, (object) num33);
          txt = string.Format("x={0,7:F1}mm,Ap={1,9:F1}mm^2,可配{2}Φ{3,2},Ap={4,9:F1}mm^2", (object) num21, (object) num31, (object) num32, (object) sd, (object) num33);
        }
        else
        {
          double num34 = num31;
          streamWriter2.WriteLine("所需钢筋面积,\\ $A_p={0,9:F1}mm^2$\\\\[9pt]", (object) num34);
          streamWriter1.WriteLine(" 所需钢筋面积, Ap={0,9:F1}mm^2", (object) num34);
          txt = string.Format("所需钢筋面积,Ap={0,9:F1}mm^2", (object) num34);
        }
      }
      else
      {
        // Mu0 already meets or exceeds the design moment, so no tie is sized.
        streamWriter2.WriteLine("原梁能承担弯矩$M_u={0,12:F1}kN\\bullet m>$作用弯矩，不必加固！\\\\[9pt]", (object) (num6 / 1000000.0));
        streamWriter1.WriteLine(" 原梁能承担弯矩 Mu={0,12:F1}kN·m>作用弯矩，不必加固！", (object) (num6 / 1000000.0));
        txt = string.Format("原梁能承担弯矩 Mu={0,12:F1}kN·m>作用弯矩，不必加固！", (object) (num6 / 1000000.0));
      }
    }
// Every early exit lands here, so the summary is published and both files are closed on all paths.
label_49:
    StaticParameter.TXT = txt;
    // Terminates the LaTeX document that the header routine and the lines above build up in
    // temp9.tex.
    streamWriter2.WriteLine("\\end{document}");
    streamWriter2.Close();
    streamWriter1.Close();
  }
}

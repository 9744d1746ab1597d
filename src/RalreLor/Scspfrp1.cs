/*
 * Designs the flexural strengthening of a reinforced concrete beam with a bonded fibre plate. The
 * calculation is written as LaTeX into temp9.tex and as plain lines into text8.tex, and a
 * one-sentence result goes into StaticParameter.TXT. SCSPFRP1 first records the input, then takes
 * the plate strength from Scsb514.WRITEFP and material values from Rallaren0 and RcmTROS0. It gets
 * the original capacity from Bmmu0 or Bmmu0AB. When that capacity is below the design moment, it
 * solves the compression depth x, checks x/h0 against 0.85ξb and forms the required plate area
 * from force or moment balance. Both writers are closed before each outside call and reopened in
 * append mode, so later writes follow whatever the files hold at that point.
 */
using System;
using System.IO;
using System.Text;

namespace RalreLor
{
  // FRP筋梁正截面设计
  class Scspfrp1
  {
    /// <summary>
    /// XM2 arrives in kN·m, while the original capacities and all forces are in N and mm, so XM2 is
    /// multiplied by 1.0E6 wherever it meets them. Every exit, whether an early return or the
    /// normal end, writes \end{document} to temp9.tex and closes both writers. The early returns
    /// also set StaticParameter.TXT to their failure text.
    /// </summary>
    public static void SCSPFRP1(int KEYID, string NMGJ,
      int IA, int IAB, int IB, int IH, int IBF,
      int IHF, int ICS, int ISS, int JSS, int KZY, int KDZ, int LABC,
      int NF, double AS, double ASB, double XM2)
    {
      int I, J;
      double ES, X, XIB, ASFD, DLT1, DLT6, DLT8;
      double IH1, A1;
      double XMA, XMB, AF;
      double XX, XIXX, FF;
      double XFYD, DLTG, DLTGE, ASSS;
      string TM, cstr = "";
      // text8.tex is created anew here, while temp9.tex below is only ever appended to, so the
      // LaTeX report keeps its existing content.
      System.IO.FileStream fs3 = new System.IO.FileStream("text8.tex", System.IO.FileMode.Create, System.IO.FileAccess.Write);
      System.IO.StreamWriter s21 = new System.IO.StreamWriter(fs3); // 文本信息

      TM = "预应力碳纤维复合板(PFRP)加固梁正截面承载力设计";

      Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, KEYID, NMGJ, TM); // TEX文件的文件头输出
      s21.WriteLine(" PFRP梁正截面设计");

      // temp9.tex文本文件写入工程信息,表格信息,荷载和地震设防信息,计算信息
      System.IO.FileStream fs11 = new System.IO.FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
      // temp9.tex is written in GB2312; text8.tex uses the StreamWriter default encoding (UTF-8).
      System.IO.StreamWriter s2 = new System.IO.StreamWriter(fs11, System.Text.Encoding.GetEncoding("GB2312"));

      s2.WriteLine("四、输入信息\\\\");
      s2.WriteLine("1、原构件信息\\\\");
      s2.WriteLine(@"\begin{tabbing}");
      s2.WriteLine("\\hspace{{4em}}\\= 截面宽度：\\ $b={0,4}mm$\\\\", IB);
      s2.WriteLine(@"\>截面高度：  \ $h={0,4}mm$\\", IH);
      s2.WriteLine(@"\>截面受压翼缘宽度：\ $b'_f={0,4}mm$\\", IBF);
      s2.WriteLine(@"\>截面受压翼缘高度：\ $h'_f={0,4}mm$\\", IHF);
      s2.WriteLine(@"\>受拉钢筋合力点至砼近边距离：\ $a={0,3}mm$\\", IA);
      // The a' entry appears only when compression steel is present (more than 0.01 mm²).
      if (ASB > 0.01) s2.WriteLine(@"\>受压钢筋合力点至砼近边距离：\ $a'={0,3}mm$\\", IAB);
      s2.WriteLine(@"\>混凝土强度等级：\ C{0,2}\\", ICS);
      // Grades up to 300 are printed with the HPB prefix, higher ones with HRB.
      if (ISS <= 300) s2.WriteLine(@"\>钢筋强度等级：  \ HPB{0,3}\\", ISS);
      else
        s2.WriteLine(@"\>钢筋强度等级：  \ HRB{0,3}\\", ISS);
      s2.WriteLine(@"\>受拉钢筋截面积：\ $A_s={0,7:F1}mm^2$\\", AS);
      s2.WriteLine(@"\>受压钢筋截面积：\ $A'_s={0,7:F1}mm^2$\\", ASB);
      s2.WriteLine(@"\end{tabbing}");
      s2.WriteLine("2、加固信息\\\\");
      s2.WriteLine(@"\begin{tabbing}");
      // Both writers are closed before WRITEFP and reopened afterward in append mode.
      s2.Close();
      s21.Close();

      // FF is the plate design strength, the divisor of every required-area formula below; the
      // DLT1 returned here is replaced further down by a value from the concrete grade.
      Scsb514.WRITEFP(JSS, KZY, out ASFD, out DLT1, out DLT6, out FF); // 得到B级,C级加固设计玻璃钢的参数

      // temp9.tex文本文件写入加固设计玻璃钢的参数
      fs11 = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
      s2 = new System.IO.StreamWriter(fs11, System.Text.Encoding.GetEncoding("GB2312"));
      fs3 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
      s21 = new System.IO.StreamWriter(fs3); // 文本信息

      // Concrete grade number as a double, e.g. C30 gives 30.0; it feeds both f_c and the α1
      // interpolation.
      double ICSTR = ICS; // 计算用的混凝土强度等级
      DLT8 = Rallaren0.GETFCD(ICSTR);
      ES = Rallaren0.GETES(ISS);
      ASSS = RcmTROS0.GETFSD(ISS);

      // XIB is the effective depth h0 = h − a; IH1 is the full height as a double, the lever arm
      // about the bottom face used in the depth formulas.
      XIB = IH - IA;
      IH1 = IH;

      // The moment printed here is the input value, before any seismic amplification.
      s21.WriteLine(" Fy={0,4:F0}MPa; M={1,9:F2}kN·m", ASSS, XM2);

      s2.WriteLine(@"\end{tabbing}");
      s2.WriteLine("3、荷载和地震设防信息\\\\");
      s2.WriteLine(@"\begin{tabbing}");
      s2.Close();

      int JSFLJ = 1;
      // DLTG multiplies the design moment only when KDZ > 0.
      Scsc403.DEFMGRA(KDZ, LABC, JSFLJ, out DLTG); // 定义弯矩增大系数

      fs11 = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
      s2 = new System.IO.StreamWriter(fs11, System.Text.Encoding.GetEncoding("GB2312"));
      if (KZY == 1) s2.WriteLine("\\hspace{4em}\\= 构件重要性：\\ 重要构件\\\\");
      else s2.WriteLine("\\hspace{4em}\\= 构件重要性：\\ 一般构件\\\\");
      s2.WriteLine(@"\>弯矩设计值$ M={0,12:F2}kN\bullet m$\\", XM2);
      s2.WriteLine(@"\end{tabbing}");

      s21.WriteLine(" b={0,4}mm, h={1,5}mm, a={2,3}mm, a'={3,3}mm, As={4,12:F1}mm, A's={5,12:F1}mm^2",
        IB, IH, IA, IAB, AS, ASB);

      s2.WriteLine(@"五、计算系数\\");
      s2.WriteLine(@"\hspace{{2em}}1、原钢筋抗拉、抗压强度$f_y=f'_y={0,4:F0}N/mm^2$\\", ASSS);
      s2.WriteLine(@"\hspace{{3.5em}}钢筋弹性模量$E_s={0,9:F0}N/mm^2$\\", ES);
      s2.WriteLine(@"\hspace{{2em}}2、原混凝土抗压强度$f_{{c}}={0,4:F1}N/mm^2$\\", DLT8);
      s2.WriteLine(@"六、计算\\");

      // α1 from the concrete grade: 1.0 up to C50, 0.94 from C80, linear in between; e.g. C60
      // gives 1.0 − 0.06×10/30 = 0.98.
      if (ICSTR <= 50.0) DLT1 = 1.0;
      else if (ICSTR >= 80.0) DLT1 = 0.94;
      else DLT1 = 1.0 - 0.06 * (ICSTR - 50.0) / (80.0 - 50.0);

      s2.WriteLine("1、计算原梁受弯承载力\\\\[9pt]");
      s2.Close();
      s21.Close();


      // Original capacity XMB in N·mm. Non-seismic design uses Bmmu0 directly, and seismic design
      // with LABC 1 or 2 uses Bmmu0AB. Other seismic cases divide the Bmmu0 result by γRa = 0.75.
      // J comes back from whichever routine ran and flags an over-reinforced section.
      if (KDZ == 0)
      {
        Bmmu0.BMMU0(IA, IAB, IB, IH, IBF, IHF, ICS, ISS, out I, out J, AS, ASB, DLT8, out XIXX);
        XMB = XIXX;

        fs11 = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
        s2 = new System.IO.StreamWriter(fs11, System.Text.Encoding.GetEncoding("GB2312"));
        fs3 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
        s21 = new System.IO.StreamWriter(fs3); // 文本信息
      }
      else
      {
        if (LABC == 1 || LABC == 2)
        {
          Bmmu0AB.BMMU0AB(LABC, IA, IAB, IB, IH, IBF, IHF, ICS, ISS, out J, AS, ASB, out XIXX);
          XMA = XIXX;

          fs11 = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
          s2 = new System.IO.StreamWriter(fs11, System.Text.Encoding.GetEncoding("GB2312"));
          fs3 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
          s21 = new System.IO.StreamWriter(fs3); // 文本信息

          XMB = XMA;
        }
        else
        {
          Bmmu0.BMMU0(IA, IAB, IB, IH, IBF, IHF, ICS, ISS, out I, out J, AS, ASB, DLT8, out XIXX);

          // e.g. Mu0 = 150 kN·m gives Mu0E = 150/0.75 = 200 kN·m.
          XMA = XIXX / 0.75;

          fs11 = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
          s2 = new System.IO.StreamWriter(fs11, System.Text.Encoding.GetEncoding("GB2312"));
          fs3 = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
          s21 = new System.IO.StreamWriter(fs3); // 文本信息

          s2.WriteLine(@"原梁抗震受弯承载力$M_{{u0E}}=M_{{u0}}/\gamma_{{Ra}}={0,8:F2}/0.75={1,8:F2}kN\bullet m$\\[9pt]", XIXX / 1.0E6, XMA / 1.0E6);

          s21.WriteLine(" 原梁抗震受弯承载力 Mu0E=Mu0/γRa={0,8:F2}/0.75={1,8:F2}kN·m", XIXX / 1.0E6, XMA / 1.0E6);

          XMB = XMA;
        }
      }

      // A positive J ends the design with the over-reinforced message, which reaches TXT only at
      // the end of the method.
      if (J > 0) // 若是超筋梁，返回
      {
        s2.WriteLine("原梁已经是超筋梁，仅梁底加强不能提高梁的受弯承载力\\\\[9pt]");

        s21.WriteLine(" 原梁已经是超筋梁，仅梁底加强不能提高梁的受弯承载力");
        cstr = string.Format("原梁已经是超筋梁，仅梁底加强不能提高梁的受弯承载力");
      }
      else
      {
        s2.WriteLine("2、计算加固梁受弯承载力\\\\[9pt]");

        // Strengthening is designed only if the original capacity is below the demand; otherwise
        // nothing more is calculated and only the document end is written.
        if (XMB < 1.0E6 * XM2)
        {
          if (KDZ > 0)
          {
            s2.WriteLine(@"抗震设计,\ 以下的$M$代表的是$\gamma_{{Ra}}M={0,6:F4}\times{1,8:F2}={2,8:F2}kN\bullet m$\\[9pt]", DLTG, XM2, DLTG * XM2);
            // From here on XM2 holds the amplified moment, so every later formula and printout
            // uses DLTG×M.
            XM2 = DLTG * XM2;
          }

          // 判断X值是否小于h'f为第一类T型截面应力计算
          if (IBF <= IB)
          {
            s2.WriteLine(@"$x=h(1-\sqrt{1-2\times\frac{M+f_{y0}A_sa-f'_{y0}A'_s(h-a')}{\alpha_1f_{c0}bh^2}})$\\[9pt]");
            // DLT6 is the radicand from moment balance about the bottom face, α1 f_c b x(h − x/2)
            // = M + f_y A_s a − f'_y A'_s(h − a'), in which the plate force has no lever arm.
            // Example: b=250, h=500, a=40, A_s=1000, no A'_s, f_y=360, f_c=14.3, α1=1 and M=200
            // kN·m give 1 − 2×214.4e6/893.75e6 = 0.520 and x = 500×(1 − 0.721) ≈ 139.4 mm.
            DLT6 = 1.0 - 2.0 * (XM2 * 1.0E6 + ASSS * AS * IA - ASSS * ASB * (IH1 - IAB)) / (DLT1 * DLT8 * IB * IH1 * IH1);
            s2.WriteLine(@"$={0,4}\times[1-$\\[9pt]", IH);
            s2.WriteLine(@"$\sqrt{{1-2\times\frac{{{0,12:F2}\times10^6+{1,4:F0}\times{2,7:F1}\times{3,3}-{4,4:F0}\times{5,7:F1}\times({6,4}-{7,3})}}{{{8,4:F2}\times{9,4:F1}\times{10,4}\times{11,4}^2}}}}]$\\[9pt]", XM2, ASSS, AS, IA, ASSS, ASB, IH, IAB, DLT1, DLT8, IB, IH);

            // A radicand ≤ 0 means the right side reaches α1 f_c b h²/2, the largest moment the
            // compression block can give about the bottom face (at x = h), so no plate area can
            // help and the method stops.
            if (DLT6 <= 0.0)
            {
              s2.WriteLine(@"作用的弯矩值过大(根号下的值≤0),\ 加固后也不能承受！\\[9pt]");

              s21.WriteLine(" 作用的弯矩值过大(根号下的值≤0), 加固后也不能承受！");
              cstr = string.Format("作用的弯矩值过大, 加固后也不能承受！");

              StaticParameter.TXT = cstr;
              s2.WriteLine(@"\end{document}");
              s21.Close();
              s2.Close();
              return;
            }

            X = IH1 * (1.0 - Math.Sqrt(DLT6));
            s2.WriteLine(@"$={0,7:F1}mm$\\[9pt]", X);

            s21.WriteLine(" x={0,8:F1}mm", X);

          }
          else
          {
            s2.WriteLine(@"$x=h(1-\sqrt{1-2\times\frac{M+f_{y0}A_sa-f'_{y0}A'_s(h-a')}{\alpha_1f_{c0}b'_fh^2}})$\\[9pt]");

            // For a flanged section the full flange width b'_f is tried first, on the assumption
            // that x stays inside the flange.
            DLT6 = 1.0 - 2.0 * (XM2 * 1.0E6 + ASSS * AS * IA - ASSS * ASB * (IH1 - IAB)) / (DLT1 * DLT8 * IBF * IH1 * IH1);

            s2.WriteLine(@"\begin{small}");
            s2.WriteLine(@"$={0,4}\times[1-\sqrt{{1-2\times\frac{{{1,7:F2}\times10^6+{2,4:F0}\times{3,7:F1}\times{4,3}-{5,4:F0}\times{6,7:F1}\times({7,4}-{8,3})}}{{{9,4:F2}\times{10,4:F1}\times{11,4}\times{12,4}^2}}}}]$\\[9pt]", IH, XM2, ASSS, AS, IA, ASSS, ASB, IH, IAB, DLT1, DLT8, IBF, IH);
            s2.WriteLine(@"\end{small}");

            if (DLT6 <= 0.0)
            {
              s2.WriteLine(@"作用的弯矩值过大(根号下的值≤0),\ 加固后也不能承受！\\[9pt]");

              s21.WriteLine(" 作用的弯矩值过大(根号下的值≤0), 加固后也不能承受！");
              cstr = string.Format("作用的弯矩值过大, 加固后也不能承受！");

              StaticParameter.TXT = cstr;
              s2.WriteLine(@"\end{document}");
              s21.Close();
              s2.Close();
              return;
            }

            X = IH1 * (1.0 - Math.Sqrt(DLT6));
            s21.WriteLine(" x={0,8:F1}mm", X);

            // If x fits inside h'_f the flange-width result stands. Otherwise x is solved again
            // with the web width, after the overhanging flange's moment α1 f_c (b'_f − b) h'_f (h
            // − h'_f/2) is taken out of the numerator.
            if (X <= IHF)
            {
              s2.WriteLine(@"$={0,7:F1}mm\leq h'_f$,\ 属于第一类T形截面\\[9pt]", X);
            }
            else
            {
              s2.WriteLine(@"$={0,7:F1}mm> h'_f$,\ 属于第二类T形截面,\ 重算$x$\\[9pt]", X);

              s2.WriteLine(@"\begin{small}");
              s2.WriteLine(@"$x=h(1-\sqrt{1-2\times\frac{M+f_{y0}A_sa-f'_{y0}A'_s(h-a')-\alpha_1f_{c0}(b-b'_f)h'_f(h-h'_f/2)}{\alpha_1f_{c0}bh^2}})$\\[9pt]");
              s2.WriteLine(@"\end{small}");

              // 第二类T型截面公式根号下的分式分子值
              s2.WriteLine(@"公式根号下分式的分子为：$F$\\[9pt]");

              A1 = XM2 * 1.0E6 + ASSS * AS * IA - ASSS * ASB * (IH1 - IAB) - DLT1 * DLT8 * (IBF - IB) * IHF * (IH1 - 0.5 * IHF);
              s2.WriteLine(@"$F={0,7:F2}\times10^6+{1,4:F0}\times{2,7:F1}\times{3,3}-{4,4:F0}\times{5,7:F1}\times({6,4}-{7,3})$\\[9pt]", XM2, ASSS, AS, IA, ASSS, ASB, IH, IAB);
              s2.WriteLine(@"$-{0,4:F2}\times{1,4:F1}\times({2,4}-{3,3})\times{4,4}\times({5,9:F1}-{6,4}/2)={7,12:F2}$\\[9pt]", DLT1, DLT8, IBF, IB, IHF, IH1, IHF, A1);

              // Same radicand form as the rectangular case, but with numerator A1 and web width b.
              DLT6 = 1.0 - 2.0 * A1 / (DLT1 * DLT8 * IB * IH1 * IH1);

              // 判断X值是否为零
              if (DLT6 <= 0.0)
              {
                s2.WriteLine(@"作用的弯矩值过大(根号下的值≤0),\ 加固后也不能承受！\\[9pt]");

                s21.WriteLine(" 作用的弯矩值过大(根号下的值≤0), 加固后也不能承受！");
                cstr = string.Format("作用的弯矩值过大, 加固后也不能承受！");

                StaticParameter.TXT = cstr;
                s2.WriteLine(@"\end{document}");
                s21.Close();
                s2.Close();
                return;
              }

              X = IH1 * (1.0 - Math.Sqrt(DLT6));

              s2.WriteLine(@"$x=h(1-\sqrt{{1-2\times\frac{{F}}{{\alpha_1f_{{c0}}bh^2}}}})$\\[9pt]");
              s2.WriteLine(@"$={0,4}\times[1-\sqrt{{1-2\times\frac{{{1,12:F2} }}{{{2,4:F2}\times{3,4:F1}\times{4,4}\times{5,4}^2}}}}]={6,8:F1}mm$\\[9pt]", IH, A1, DLT1, DLT8, IB, IH, X);

              s21.WriteLine(" x>h'f, 属于第二类T形截面, 重算x={0,8:F1}mm", X);
            }
          }

          // XFYD keeps the final compression depth for the ξ check and the area formulas.
          XFYD = X;

          // 如果梁顶有受压配筋，判断是否满足X>=2a'条件,配筋满足要求
          if (ASB >= 0.1 && X < 2.0 * IAB)
          {
            s21.WriteLine(" x<2a'={0,4}mm", (IAB + IAB));

            s2.WriteLine(@"$x<2a'={0,4}mm$\\[9pt]", IAB + IAB);
          }

          // DLTGE is the limit ξb returned by CKMAX for this concrete and steel; the check
          // requires ξ = x/h0 ≤ 0.85ξb. For example, x = 139.4 and h0 = 460 give ξ = 0.303.
          DLTGE = Rcmbm.CKMAX(ICSTR, ISS); // 采用大偏心压公式计算X是否偏大.是否小于界限相对高度
          XX = XFYD / XIB; // ξ=x/h0
          s2.WriteLine(@"$\xi=\frac{{x}}{{h_0}}=\frac{{{0,7:F1} }}{{{1,4}}}={2,5:F3}", XFYD, XIB, XX);

          // Failing this check sets TXT and ends the method without any area.
          if (XX <= 0.85 * DLTGE)
          {
            s21.WriteLine(" ξ≤0.85ξb={0,6:F4}, 满足要求。", (0.85 * DLTGE));
            s2.WriteLine(@"\leq \xi_{{fb}}=0.85\xi_b=0.85\times{0,5:F3}={1,6:F4},\ $满足要求。\\[9pt]", DLTGE, 0.85 * DLTGE);
          }
          else
          {
            s21.WriteLine(" ξ>0.85ξb={0,6:F4}, 不满足要求。", (0.85 * DLTGE));
            s2.WriteLine(@"> \xi_{{b,f}}=0.85\xi_b=0.85\times{0,5:F3}={1,6:F4},\ $不满足要求。\\[9pt]", DLTGE, 0.85 * DLTGE);
            cstr = string.Format("加固的ξ>0.85ξb,不满足要求。");
            StaticParameter.TXT = cstr;
            s2.WriteLine(@"\end{document}");
            s21.Close();
            s2.Close();
            return;
          }

          // 计算所需加固量
          if (ASB >= 0.1 && X < 2.0 * IAB)
          {
            s2.WriteLine(@"对受压钢筋合力点起矩，得：\\[9pt]");

            if (KDZ == 0) // 非抗震设计的梁
            {
              s2.WriteLine(@"$A_{fe}=\frac{M-f_{y0}A_{s0}(h_0-a')}{f_f(h-a')}$\\[9pt]");
              AF = (XM2 * 1.0E6 - ASSS * AS * (XIB - IAB)) / (FF * (IH - IAB)); // 加固量

              s2.WriteLine(@"\indent$=\frac{{{0,7:F2}\times10^6-{1,4:F0}\times{2,7:F1}\times({3,4}-{4,4})}}{{{5,5:F0}\times({6,4}-{7,4})}}={8,7:F2}mm^2$\\[9pt]", XM2, ASSS, AS, IH - IA, IAB, FF, IH, IAB, AF);

              s21.WriteLine(" Afe=[M-fy0×As0×(h0-a')]/[fsp×(h-a')]");
              s21.WriteLine(" =[{0,7:F2}×10^6-{1,4:F0}×{2,7:F1}×({3,4}-{4,4})]/[{5,5:F0}×({6,4}-{7,4})]={8,7:F2}mm^2",
                  XM2, ASSS, AS, IH - IA, IAB, FF, IH, IAB, AF);

              cstr = string.Format("Afe=[M-fy0×As0×(h0-a')]/[fsp×(h-a')]={0,7:F1}mm^2", AF);
            }
            else
            {
              s2.WriteLine(@"$A_{fe}=\frac{M-f_{y0}A_{s0}(h_0-a')}{f_f(h-a')}$\\[9pt]");
              AF = (XM2 * 1.0E6 - ASSS * AS * (XIB - IAB)) / (FF * (IH - IAB)); // 加固量

              s2.WriteLine(@"\indent$=\frac{{{0,7:F2}\times10^6-{1,4:F0}\times{2,7:F1}\times({3,4}-{4,4})}}{{{5,5:F0}\times({6,4}-{7,4})}}={8,8:F2}mm^2$\\[9pt]", XM2, ASSS, AS, IH - IA, IAB, FF, IH, IAB, AF);

              s21.WriteLine(" Afe=[M-fy0×As0×(h0-a')]/[fsp×(h-a')]");
              s21.WriteLine(" =[{0,7:F2}×10^6-{1,4:F0}×{2,7:F1}×({3,4}-{4,4})]/[{5,5:F0}×({6,4}-{7,4})]={8,8:F2}mm^2",
                  XM2, ASSS, AS, IH - IA, IAB, FF, IH, IAB, AF);
              cstr = string.Format("Afe=[γRa×M-fy0×As0×(h0-a')]/[fsp×(h-a')]={0,7:F1}mm^2", AF);
            }
          }
          else
          {
            // Otherwise the area comes from horizontal force balance: the plate force f_f A_f
            // equals the concrete block force minus the net steel force f_y(A_s − A'_s).
            // Continuing the example with no A'_s, 1×14.3×250×139.4 − 360×1000 ≈ 138,355 N, which
            // is then divided by FF.
            s2.WriteLine(@"由GB50367-2013式(11.2.4-2)\\[9pt]");
            if (IBF <= IB)
            {
              s2.WriteLine(@"$A_{f}=\frac{\alpha_1f_{c0}bx-f_{y0}(A_{s0}-A'_{s0})}{f_f}$\\[9pt]");
              AF = (DLT1 * DLT8 * IB * XFYD - ASSS * (AS - ASB)) / (FF); // 加固量
              s2.WriteLine(@"\indent$=\frac{{{0,4:F2}\times{1,4:F1}\times{2,4}\times{3,6:F1}-{4,4:F0}\times({5,9:F1}-{6,9:F1})}}{{{7,6:F0} }}={8,8:F1}mm^2$\\[9pt]", DLT1, DLT8, IB, XFYD, ASSS, AS, ASB, FF, AF);

              s21.WriteLine(" Af=[α1×Fc×b×x-Fy×(As-A's)]/Ff");
              s21.WriteLine(" =[{0,4:F2}×{1,4:F1}×{2,4}×{3,6:F1}-{4,4:F0}×({5,9:F1}-{6,9:F1})]/{7,6:F0}={8,8:F1}mm^2", DLT1, DLT8, IB, XFYD, ASSS, AS, ASB, FF, AF);

              cstr = string.Format("Af=[α1×Fc×b×x-Fy×(As-A's)]/Ff={0,8:F1}mm^2", AF);
            }
            else
            {
              // A flanged section with x ≤ h'_f uses the flange width throughout; a deeper x adds
              // the overhang force α1 f_c (b'_f − b) h'_f to the web block α1 f_c b x.
              if (XFYD <= IHF)
              {
                s2.WriteLine(@"$A_{f}=\frac{\alpha_1f_{c0}b'_fx-f_{y0}(A_{s0}-A'_{s0})}{f_f}$\\[9pt]");
                AF = (DLT1 * DLT8 * IBF * XFYD - ASSS * (AS - ASB)) / (FF); // 加固量
                s2.WriteLine(@"\indent$\frac{{{0,4:F2}\times{1,4:F1}\times{2,4}\times{3,6:F1}-{4,4:F0}\times({5,9:F1}-{6,9:F1})}}{{{7,6:F0} }}={8,9:F1}mm^2$\\[9pt]", DLT1, DLT8, IBF, XFYD, ASSS, AS, ASB, FF, AF);

                s21.WriteLine(" Af=[α1Fc×b'f×x-Fy×(As-A's)]/Ff");
                s21.WriteLine(" =[{0,4:F2}×{1,4:F1}×{2,4}×{3,6:F1}-{4,4:F0}×({5,9:F1}-{6,9:F1})]/{7,6:F0}={8,9:F1}mm^2", DLT1, DLT8, IBF, XFYD, ASSS, AS, ASB, FF, AF);

                cstr = string.Format("Af=[α1Fc×b'f×x-Fy×(As-A's)]/Ff={0,8:F1}mm^2", AF);
              }
              else
              {
                s2.WriteLine(@"$A_{f}=\frac{\alpha_1f_{c0}(b'_f-b)h'_f+\alpha_1f_{c0}bx-f_{y0}(A_{s0}-A'_{s0})}{f_f}$\\[9pt]");
                AF = (DLT1 * DLT8 * (IBF - IB) * IHF +
                  DLT1 * DLT8 * IB * XFYD -
                  ASSS * (AS - ASB)) / (FF); // 加固量
                s2.WriteLine(@"$=\frac{{{0,4:F2}\times{1,4:F1}\times({2,4}-{3,4})\times{4,3}+{5,4:F2}\times{6,4:F1}\times{7,4}\times{8,6:F1}-{9,4:F0}\times({10,7:F1}-{11,7:F1})}}{{{12,6:F0} }}$\\[9pt]", DLT1, DLT8, IBF, IB, IHF, DLT1, DLT8, IB, XFYD, ASSS, AS, ASB, FF);
                s2.WriteLine(@"$={0,9:F1}mm^2$\\[9pt]", AF);

                s21.WriteLine(" Af=[α1Fc(b'f-b)h'f+α1Fc×b×x-Fy(As-A's)]/Ff");
                s21.WriteLine(" =[{0,4:F2}×{1,4:F1}×({2,4}-{3,4})×{4,3}+{5,4:F2}×{6,4:F1}×{7,4}×{8,6:F1}-{9,4:F0}×({10,7:F1}-{11,7:F1})]/{12,6:F0}={13,8:F1}mm^2", DLT1, DLT8, IBF, IB, IHF, DLT1, DLT8, IB, XFYD, ASSS, AS, ASB, FF, AF);

                cstr = string.Format("Af=[α1Fc(b'f-b)h'f+α1Fc×b×x-Fy(As-A's)]/Ff={0,8:F1}mm^2", AF);
              }
            }
          }
        }
      }
      // TXT gets the last result or message text. If no strengthening was needed, cstr still holds
      // its initial value.
      StaticParameter.TXT = cstr;

      s2.WriteLine(@"\end{document}");
      s21.Close();
      s2.Close();
    }
  }
}

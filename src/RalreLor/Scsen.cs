/*
 * Checks the tensile capacity of a rectangular section under axial tension N (ZL, kN) and moment M
 * (XM2, kN·m), with steel areas AS and ASBAR. It writes a short plain-text summary to text8.tex
 * and appends a LaTeX calculation sheet to temp9.tex. RCMRSLC echoes the input and gets the
 * strength FCM and the limit ξb from Bmmu0AB.GETFCMA and Rcmbm.CKMAX. It then computes the
 * eccentricity e0 = M/N. Small eccentricity takes the lesser of two moment-equilibrium capacities;
 * large eccentricity solves a quadratic for ξ and branches on where ξ falls. A one-line result is
 * left in StaticParameter.TXT, and both writers are closed at the end.
 */
using System;
using System.Text;
using System.IO;
namespace RalreLor
{
  class Scsen
  {
    /// <summary>
    /// The printed labels show IA as cover a, IB as width b and IH as height h, all in mm. ICS is
    /// the concrete grade number, KSS the steel design strength, KDZ is 1 for seismic design and 0
    /// otherwise, and LABC picks the building class. ZL must be positive; otherwise only a message
    /// is written and no capacity is computed.
    /// </summary>
    public static void RCMRSLC(string NMGJ, int IA, int IB, int IH, int ICS, int KSS, int KDZ, int LABC,
                    Double AS,Double ASBAR,Double XM2,Double ZL)
    {
      //本程序为计算单向技术偏心受力构件稿件备选项子程序。
      //e0为纵向外力N偏心距。
      int TXL;
      double
        ZA, ZB, ZH, NBC,
        E, YTL, YCL, YC, YT,
        FCM, E01, XIB,
        X1, X2, P1 = 0.0, QQ,
        P1T;
      ZA = IA;//转为浮点数进行计算
      ZB = IB;//和为计算结果获得小数显示
      ZH = IH;//也为了免去计算时，于浮点数类型的千古
      // NBC is the effective depth h0 = h - a; for example, h=500 and a=40 give 460.
      NBC = ZH - ZA;
      //以上为计算准备
      //按规定，当受压纵筋抗压强度设计值大于400N/mm2时，其抗压强度设计值范围取
      //400N/mm2
      QQ = KSS; if (QQ > 400.0) QQ = 400.0;
      // E repeats the cover a and is used as a' in the eccentricity and limit formulas, so the
      // code treats a and a' as equal.
      E = ZA;
      string tx;
      string GJMC;
      //构件名称是为打印输出方便设置的。实际工作中输入前两个字符
      //即可。
      FileStream fs1 = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
      StreamWriter sw1 = new StreamWriter(fs1);
      //构件名称原来为GJMC[0]~[8],改为GJMC即可,FORTRAN到.C#的讨厌的数组问题
      sw1.WriteLine(" 矩形单向偏心受拉构件承载力复核");
      sw1.WriteLine(" N={0,8:F2} kN; M={1,8:F2}kN·m; As={2,7:F1}; A's={3,7:F1} mm^2", ZL, XM2, AS, ASBAR);
      sw1.WriteLine(" b={0,5:F0}mm; a=a'={1,4:F0}mm; h={2,6:F0}mm; h0={3,6:F0}mm",
         ZB, ZA, ZH, NBC);
      GJMC = "鉴定计算矩形单向偏心受拉构件承载力";
      Swritex.TEXHEAD2(System.DateTime.Now.Year, System.DateTime.Now.Month,
         System.DateTime.Now.Day, 1204, NMGJ, GJMC);
      Swritex.TEXFIG0101(1204, 8, IB, IH, 0, 0, 1, 1.0);
      // temp9.tex is opened for append only after the Swritex calls, so this body follows anything
      // already in the file.
      FileStream fs = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
      StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));
      sw.WriteLine("四、输入信息\\\\");
      sw.WriteLine("1、原构件信息\\\\");
      sw.WriteLine("\\begin{tabbing}");
      sw.WriteLine("\\hspace{{4em}}\\= 截面宽度：\\ $b={0,4}mm$\\\\", IB);
      sw.WriteLine("\\>截面高度：  \\ $h={0,4}mm$\\\\", IH);
      sw.WriteLine("\\>柱纵筋合力点至砼近边距离\\ $a=a'_s={0,3}mm$\\\\", IA);
      sw.WriteLine("\\>柱受拉侧或受压力较小侧纵筋截面积$As ={0,9:F1}mm^2$\\\\", AS);
      sw.WriteLine("\\>柱受压力较大侧纵筋截面积$A's ={0,9:F1}mm^2$\\\\", ASBAR);
      sw.WriteLine("\\>混凝土强度等级：\\ C{0,2}\\\\", ICS);
      sw.WriteLine("\\>纵筋强度设计值：\\ $f_{{y}}={0,4}N/mm^2$\\\\", KSS);
      sw.WriteLine("\\end{tabbing}");
      sw.WriteLine("2、荷载和地震设防信息\\\\");
      sw.WriteLine("\\begin{tabbing}");
      // STA is γRa. It stays 1.0 for non-seismic design, and any KDZ other than 0 or 1 also leaves
      // it at 1.0 and prints no design-type line.
      double STA = 1.0;
      sw.WriteLine("\\hspace{{4em}}\\= 轴向拉力：\\ $N={0,12:F2}kN$\\\\", ZL);
      sw.WriteLine("\\>所受弯矩,\\ $M={0,6:F2}kN\\bullet m$\\\\", XM2);
      if (KDZ == 0)
      {//1子if开始
        sw.WriteLine("\\>非抗震设计\\\\");
      }
      else if (KDZ == 1)
      {
        //抗震设计
        if (LABC == 1) { STA = 0.7225; } else { STA = 0.85; }
        if (LABC == 1)
        {//2子if开始
          sw.WriteLine("\\>抗震设计: A类建筑,\\ $\\gamma_{{Ra}}={0,6:F4}$\\\\", STA);
        }
        else
        {
          sw.WriteLine("\\>抗震设计: B类建筑,\\ $\\gamma_{{Ra}}={0,6:F4}$\\\\", STA);
        }//2子if结束
        // Only the seismic branch adds a line to the plain summary; Function2.LABCtext supplies
        // the class label text.
        sw1.WriteLine(" 抗震设计：{0}, γRa={1,7:F4}", Function2.LABCtext(LABC), STA);

      }//1子if结束
      sw.WriteLine("\\end{tabbing}");
      sw.WriteLine("五、计算系数\\\\[9pt]");
      TXL = 0;
      YCL = ICS;
      FCM = Bmmu0AB.GETFCMA(YCL);
      XIB = Rcmbm.CKMAX(YCL, KSS);
      sw1.WriteLine(" C{0,2}; Fy={1,4} N/mm^2; Fcm={2,4:F1} N/mm^2; ξb={3,5:F3}", ICS, KSS, FCM, XIB);
      YTL = KSS;
      // YCL is reused here: it held the grade for the lookups above and now becomes f'y, capped at
      // 400 like QQ.
      YCL = KSS; if (YCL > 400.0) YCL = 400.0;
      sw.WriteLine("\\hspace{{2em}}1、原纵筋抗拉强度$f_{{y}}={0,5:F0}N/mm^2$\\\\", YTL);
      sw.WriteLine("\\hspace{{2em}}2、原纵筋抗压强度$f'_{{y}}={0,5:F0}N/mm^2$\\\\", YCL);
      sw.WriteLine("\\hspace{{2em}}3、混凝土弯曲抗压强度$f_{{cm}}={0,4:F1}N/mm^2$\\\\", FCM);
      sw.WriteLine("六、计算\\\\[9pt]");
      //本程序为单向拉弯构件设计子程序
      if (ZL > 0.0)
      {//2if开始
        sw.WriteLine("①求偏心距\\\\[9pt]");
        // e0 in mm is M in kN·m times 1000, divided by N in kN; for example, M=50 and N=500 give
        // 100 mm.
        E01 = XM2 * 1.0E+03 / ZL;
        //无论是大偏心受拉构件还是小偏心受拉构件，其遮计算和正
        //截面承载力只计算公式均相同
        sw.WriteLine("$e_0=\\frac{{M}}{{N}}=\\frac{{{0,12:F2}\\times10^3}}{{{1,6:F1} }}={2,7:F1}mm$\\\\[9pt]", XM2, ZL, E01);
        // The branch is small eccentricity when e0 ≤ h/2 - a, with N lying between the two steel
        // layers; for h=500 and a=40 the limit is 210 mm.
        if (E01 <= 0.5 * ZH - E)
        {//3if开始
          //小偏心受拉的一些数据
          sw.WriteLine("$e_0\\leq 0.5(h_0-a'_s)=0.5\\times({0,4}-{1,3})={2,4}mm$属于小偏心受拉\\\\[9pt]", IH - IA, IA, IH / 2 - IA);
          sw.WriteLine("②计算配筋\\\\[9pt]");
          // X1 and X2 are the distances from N to each steel layer. With h=500, a=40 and e0=100
          // they are 110 mm and 310 mm; X1 cannot be negative in this branch.
          X1 = 0.5 * ZH - E01 - E;
          X2 = E01 + 0.5 * ZH - E;
          sw.WriteLine("$e=h/2-e_0-a_s=0.5\\times{0,5}-{1,7:F1}-{2,3}={3,6:F1}mm$\\\\[9pt]", IH, E01, IA, X1);
          sw.WriteLine("$e'=h/2+e_0-a_s=0.5\\times{0,5}+{1,7:F1}-{2,3}={3,6:F1}mm$\\\\[9pt]", IH, E01, IA, X2);
          sw1.WriteLine(" e0={0,6:F1} mm; e={1,6:F1} mm; e'={2,6:F1} mm", E01, X1, X2);
          if (KDZ == 1)
          {
            //抗震设计情况
            P1T = YTL * ASBAR * (ZH - ZA - E) / (STA * X1);
            sw.WriteLine("$N_u=\\frac{{f_yA'_s(h_0-a_s)}}{{\\gamma_{{Ra}}e}}=\\frac{{{0,4:F0}\\times{1,7:F1}\\times({2,4}-{3,3})}}{{{4,6:F4}\\times{5,7:F1} }}={6,8:F2}kN$\\\\[9pt]", YTL, ASBAR, IH - IA, IA, STA, X1, P1T / 1000.0);
            P1 = YTL * AS * (ZH - ZA - E) / (STA * X2);
            sw.WriteLine("$N_{{u1}}=\\frac{{f_yA_s(h_0-a_s)}}{{\\gamma_{{Ra}}e'}}=\\frac{{{0,4:F0}\\times{1,7:F1}\\times({2,4}-{3,3})}}{{{4,6:F4}\\times{5,7:F1} }}={6,8:F2}kN$\\\\[9pt]", YTL, AS, IH - IA, IA, STA, X2, P1 / 1000.0);
          }
          else
          {
            P1T = YTL * ASBAR * (ZH - ZA - E) / X1;
            sw.WriteLine("$N_u=\\frac{{f_yA'_s(h_0-a_s)}}{{e}}=\\frac{{{0,4:F0}\\times{1,7:F1}\\times({2,4}-{3,3})}}{{{4,7:F1} }}={5,8:F2}kN$\\\\[9pt]", YTL, ASBAR, IH - IA, IA, X1, P1T / 1000.0);
            P1 = YTL * AS * (ZH - ZA - E) / X2;
            sw.WriteLine("$N_{{u1}}=\\frac{{f_yA_s(h_0-a_s)}}{{e'}}=\\frac{{{0,4:F0}\\times{1,7:F1}\\times({2,4}-{3,3})}}{{{4,7:F1} }}={5,8:F2}kN$\\\\[9pt]", YTL, AS, IH - IA, IA, X2, P1 / 1000.0);
          }//子if语句：NU3 Else 结束
          //同正截面抗压承载力计算公式
          sw1.WriteLine(" Nu={0,9:F1} Nu1={1,9:F1}N, 取小者", P1T, P1);
          //小偏心受拉构件正截面截面承载力的计算，取两者较小者，
          //论文中没有谁舍求中心，则必怕求中心谁先拉坏。
          if (P1 < P1T) { P1T = P1; }
          // P1T now holds the smaller of the two values, in N. This branch reports Nu without
          // comparing it to N.
          sw.WriteLine("取两者较小者，得$N_u={0,8:F2}kN$\\\\[9pt]", P1T / 1000.0);
          sw1.WriteLine(" 小偏心受拉e0={0,8:F1} mm; Nu={1,7:F2}kN", E01, 0.001 * P1T);
          tx = string.Format("小偏心受拉e0={0,8:F1} mm; Nu={1,7:F2}kN", E01, 0.001 * P1T);
          // StaticParameter.TXT holds the one-line result text.
          StaticParameter.TXT = tx;
        }
        else
        {//3if else
          //大偏心受拉的一些数据
          sw.WriteLine("$e_0>0.5(h_0-a'_s)=0.5\\times({0,4}-{1,3})={2,4}mm$属于大偏心受拉\\\\[9pt]", IH - IA, IA, IH / 2 - IA);
          sw.WriteLine("②计算配筋\\\\[9pt]");
          // For large eccentricity, e = e0 - h/2 + a and e' = e0 + h/2 - a; with e0=300, h=500 and
          // a=40 these are 90 mm and 510 mm.
          YC = E01 - 0.5 * ZH + E;
          YT = E01 + 0.5 * ZH - E;
          sw.WriteLine("$e=e_0-h/2+a_s={0,7:F1}-0.5\\times{1,5}+{2,3}={3,6:F1}mm$\\\\[9pt]", E01, IH, IA, YC);
          sw.WriteLine("$e'=e_0+h/2-a'_s={0,7:F1}+0.5\\times{1,5}-{2,3}={3,6:F1}mm$\\\\[9pt]", E01, IH, IA,YT);
          sw.WriteLine("$\\xi=(1+\\frac{e}{h_0})-\\sqrt{(1+\\frac{e}{h_0})^2-\\frac{2(f_yA_se-f'_yA'_se')}{f_{cm}bh^2_0}}$\\\\[9pt]");
          double Xa;
          // Xa is ξ, the smaller root of the moment-equilibrium quadratic, with the compression
          // steel taken at the capped QQ. A negative radicand makes Xa NaN, which fails all three
          // comparisons below. P1 then keeps its 0.0 start value and the check reports failure.
          Xa = 1.0 + YC / NBC
             - System.Math.Sqrt(System.Math.Pow((1.0 + YC / NBC), 2.0)
             - 2.0 * (YTL * AS * YC - QQ * ASBAR * YT) / (FCM * ZB * NBC * NBC));
          sw.WriteLine("\\indent$=(1+\\frac{{{0,7:F1} }}{{{1,4}}})-\\sqrt{{(1+\\frac{{{2,7:F1} }}{{{3,4}}})^2-\\frac{{2({4,4:F0}\\times{5,7:F1}\\times{6,7:F1}-{7,4:F0}\\times{8,7:F1}\\times{9,7:F1})}}{{{10,4:F1}\\times{11,4}\\times{12,4}^2}}}}$\\\\[9pt]", YC, IH - IA, YC, IH - IA, YTL, AS, YC, QQ, ASBAR, YT, FCM, IB, IH - IA);
          sw.WriteLine("\\indent$={0,7:F3}", Xa);
          sw1.WriteLine(" e0={0,6:F1} mm; e={1,6:F1} mm; e'={2,6:F1} mm,ξ={3,5:F3}", E01, YC, YT, Xa);
          // When ξ is below 2a'/h0, the capacity is taken from moments about the A's layer using
          // As alone. For example, a=40 and h0=460 give a limit of 0.174.
          if (Xa < 2.0 * E / NBC)
          {//4if开始
            sw.WriteLine("<\\frac{{2a'_s}}{{h_0}}=\\frac{{2\\times{0,3}}}{{{1,4}}}={2,7:F3}$\\\\[9pt]", IA, IH - IA, 2.0 * E / NBC);

            if (KDZ == 1)
            {
              P1 = YTL * AS * (ZH - ZA - E) / (STA * YT);
              sw.WriteLine("$N_u=\\frac{{f_yA_s(h_0-a'_s)}}{{\\gamma_{{Ra}}e'}}=\\frac{{{0,4:F0}\\times{1,7:F1}\\times({2,4}-{3,3})}}{{{4,6:F4}\\times{5,7:F1} }}={6,8:F2}kN$\\\\[9pt]", YTL, AS, IH - IA, IA, STA, YT, P1 / 1000.0);
            }
            else
            {
              P1 = YTL * AS * (ZH - ZA - E) / YT;
              sw.WriteLine("$N_u=\\frac{{f_yA_s(h_0-a'_s)}}{{e'}}=\\frac{{{0,4:F0}\\times{1,7:F1}\\times({2,4}-{3,3})}}{{{4,7:F1} }}={5,8:F2}kN$\\\\[9pt]", YTL, AS, IH - IA, IA, YT, P1 / 1000.0);
            }//子if NU5结束
          }
          else if (2.0 * E / NBC <= Xa && Xa <= XIB)
          {
            // Between the two limits, the capacity comes from axial equilibrium, fyAs - f'yA's -
            // fcm b ξ h0, divided by γRa in seismic design.
            sw.WriteLine("\\geq\\frac{{2a'_s}}{{h_0}}=\\frac{{2\\times{0,3}}}{{{1,4}}}={2,7:F3}$,\\ 且$\\leq\\xi_b={3,5:F3}$\\\\[9pt]", IA, IH - IA, 2.0 * E / NBC, XIB);
            if (KDZ == 1)
            {
              P1 = (YTL * AS - QQ * ASBAR - FCM * ZB * NBC * Xa) / STA;
              sw.WriteLine("$N_u=(f_yA_s-f'_yA'_s-f_{{cm}}b\\xi h_0)/\\gamma_{{Ra}}=({0,4:F0}\\times{1,7:F1}-{2,4:F0}\\times{3,7:F1}-{4,4:F1}\\times{5,4}\\times{6,5:F3}\\times{7,4})/{8,6:F4}={9,8:F2}kN$\\\\[9pt]", YTL, AS, QQ, ASBAR, FCM, IB, Xa, IH - IA, STA, P1 / 1000.0);
            }
            else
            {
              P1 = YTL * AS - QQ * ASBAR - FCM * ZB * NBC * Xa;
              sw.WriteLine("$N_u=f_yA_s-f'_yA'_s-f_{{cm}}b\\xi h_0={0,4:F0}\\times{1,7:F1}-{2,4:F0}\\times{3,7:F1}-{4,4:F1}\\times{5,4}\\times{6,5:F3}\\times{7,4}={8,8:F2}kN$\\\\[9pt]", YTL, AS, QQ, ASBAR, FCM, IB, Xa, IH - IA, P1 / 1000.0);
            }//5子if结束
          }//4if结束
          else if (Xa > XIB)
          {
            //6子if
            sw.WriteLine(">\\xi_b={0,5:F3}$\\\\[9pt]", XIB);
            // Above ξb, ξ is replaced by ξb. The result is the lesser of that equilibrium value
            // and P2 = fcm b ξb h0² (1 - 0.5ξb). P2 is assigned in both design branches before the
            // comparison.
            Double P2;
            if (KDZ == 1)
            {
              P1 = (YTL * AS - QQ * ASBAR - FCM * ZB * NBC * XIB) / STA;
              sw.WriteLine("$N_u=(f_yA_s-f'_yA'_s-f_{{cm}}b\\xi_bh_0)/\\gamma_{{Ra}}=({0,4:F0}\\times{1,7:F1}-{2,4:F0}\\times{3,7:F1}-{4,4:F1}\\times{5,4}\\times{6,5:F3}\\times{7,4})/{8,6:F4}={9,8:F2}kN$\\\\[9pt]", YTL, AS, QQ, ASBAR, FCM, IB, XIB, IH - IA, STA, P1 / 1000.0);
              P2 = FCM * ZB * XIB * NBC * NBC * (1.0 - 0.5 * XIB) / STA;
              sw.WriteLine("$N_{{u1}}=[f_{{cm}}b\\xi_bh^2_0(1-0.5\\xi_b)]/\\gamma_{{Ra}}=[{0,4:F1}\\times{1,4}\\times{2,5:F3}\\times{3,4}(1-0.5\\times{4,5:F3})]/{5,6:F4}={6,8:F2}kN$\\\\[9pt]", FCM, IB, XIB, IH - IA, XIB, STA, P2 / 1000.0);
            }
            else
            {
              P1 = YTL * AS - QQ * ASBAR - FCM * ZB * NBC * XIB;
              sw.WriteLine("$N_u=f_yA_s-f'_yA'_s-f_{{cm}}b\\xi_bh_0={0,4:F0}\\times{1,7:F1}-{2,4:F0}\\times{3,7:F1}-{4,4:F1}\\times{5,4}\\times{6,5:F3}\\times{7,4}={8,8:F2}kN$\\\\[9pt]", YTL, AS, QQ, ASBAR, FCM, IB, XIB, IH - IA, P1 / 1000.0);
              P2 = FCM * ZB * XIB * NBC * NBC * (1.0 - 0.5 * XIB);
              sw.WriteLine("$N_{{u1}}=f_{{m}}cb\\xi_bh^2_0(1-0.5\\xi_b)={0,4:F1}\\times{1,4}\\times{2,5:F3}\\times{3,4}(1-0.5\\times{4,5:F3})={5,8:F2}kN$\\\\[9pt]", FCM, IB, XIB, IH - IA, XIB, P2 / 1000.0);
            }//6子if结束
            if (P2 < P1) { P1 = P2; }//取两者的较小者
            sw.WriteLine("取两者较小者，得$N_u={0,8:F2}kN$\\\\[9pt]", P1 / 1000.0);
          }//3子if结束

          //判断是否满足要求
          if (P1 / 1000.0 >= ZL)
          {
            //满足强度要求,NU>=N
            sw.WriteLine("$N_u>N$,\\ 满足强度要求。\\\\[9pt]");
            // The test is P1/1000 ≥ ZL in kN, so a capacity exactly equal to N counts as
            // satisfying the requirement.
            sw1.WriteLine(" 大偏心受拉e0={0,8:F1} mm; Nu={1,7:F2}kN, 满足强度要求。", E01, 0.001 * P1);
            tx = string.Format("大偏心受拉e0={0,8:F1} mm; Nu={1,7:F2}kN,满足要求。", E01, 0.001 * P1);
          }
          else
          {
            //不满足强度要求
            sw.WriteLine("$N_u\\leq N$,\\ 不满足强度要求。\\\\[9pt]");
            sw1.WriteLine(" 大偏心受拉e0={0,8:F1} mm; Nu={1,7:F2}kN, 不满足强度要求。", E01, 0.001 * P1);
            tx = string.Format("大偏心受拉e0={0,8:F1} mm; Nu={1,7:F2}kN,不满足要求。", E01, 0.001 * P1);
          }
          // TXT is set after either outcome of the large-eccentricity check.
          StaticParameter.TXT = tx;

        }//3if结束
      }
      else if (ZL <= 0)
      {
        // For N ≤ 0, no eccentricity is computed and only the summary and TXT get the message; the
        // LaTeX body still has the input and coefficient sections.
        sw1.WriteLine(" 受拉复核，拉力应填正数！");
        StaticParameter.TXT = "受拉复核，拉力应填正数！";
      }
      // Both writers are closed on every path; closing sw also closes temp9.tex, after
      // \end{document} has been written.
      sw1.Close();
      sw.WriteLine("\\end{document}");
      sw.Close();
    }
  }

}

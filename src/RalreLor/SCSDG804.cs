/*
 * Checks the axial compressive capacity of a reinforced concrete column strengthened with a steel
 * mesh and a polymer-mortar layer, and writes a worked report plus a short log. The single method
 * reads the section, material grades and load, and derives the design strengths through helper
 * lookups. It then computes the unstrengthened capacity, the stress-level index that sets the
 * mortar utilisation factor, and the three strengthened terms N1, N2 and N3. The LaTeX report goes
 * to temp9.tex and a plain-text trace goes to text8.tex. The final capacity summary is stored in
 * StaticParameter.TXT.
 */
using System;
using System.IO;
using System.Text;
using RalreLor;
namespace RalreLor
{
    internal class Scsdg804
    {
        /// <summary>
        /// Runs the whole check in one pass. A positive IB selects a rectangular section of IB×IH
        /// with corner radius IRS. Any other IB takes the circular path, where IH is the diameter.
        /// Lengths are in mm, AS and ASE are in mm², and ZL is in kN. Forces are computed in N and
        /// divided by 1000 only when printed.
        /// </summary>
        public static void SCSC803(string NMGJ, int IB, int IH, int IT, int IC, int IC0, int ICM, int IS0, int ISS, int JSS, int IDG, int IRS, int ISH, int LH0, double AS, double ASE, double ZL)
        {
            // Holds the smaller section side, used for the rectangular slenderness and confinement
            // width. For example, IB=300 and IH=500 give a=300.
            int a = IB;
            if (IH < a) { a = IH; }
            // abc is the value used for π in the net area and the circular N3. The circular gross
            // area elsewhere uses 0.785 and 3.14 instead.
            double e, i, m, n, s, x, by, abc = 3.1416;
            double dfz = 0, dga, dgb, dgc, dgd, dge, dgf, dgg, dgh;
            double @as, @do, @if, @in, @is, on, @or, @add, @and;
            string dgi, dgj;
            //
            @in = Rallaren1.GETFY(IS0);//原钢筋的抗压强度
            @is = Rallaren1.GETFY(ISS);//网片钢筋的抗压强度
            on = Rallaren1.GETFY(JSS);//网片钢筋的抗拉强度
            s = IC0;
            by = Rallaren0.GETFCD(s);//原混凝土的抗压强度
            x = ICM;
            @if = Rallaren0.GETFCD(x);//聚合物砂浆的抗压强度
            // Creating text8.tex with FileMode.Create and closing it right away empties any log
            // left by an earlier run. Every later write reopens it in append mode.
            System.IO.FileStream fs = new System.IO.FileStream("text8.tex", System.IO.FileMode.Create,
                  System.IO.FileAccess.Write);
            //m_sw流与文件流fs相关联，下面的操作是往text8.tex文件中写东西
            System.IO.StreamWriter m_sw = new System.IO.StreamWriter(fs);
            m_sw.Close();
            // m is later printed as A_s1 in the hoop reinforcement ratio ρt, so it is treated as
            // one hoop bar's area for diameter code IDG.
            m = Rcmjpj1.FASGJ(IDG);
            fs = System.IO.File.Open("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            m_sw = new System.IO.StreamWriter(fs);
            s = IC0;
            // The characteristic concrete strength fck is used only for N'1k, which feeds the
            // stress-level index β.
            @do = Rallaren0.GETFCK(s);
            dgj = "水泥复合砂浆钢筋网加固(HPFL)轴压构件正截面承载力复核";
            // The report header is written before temp9.tex is opened here for append, so the
            // sections below follow it in the same file.
            Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 803, NMGJ, dgj);
            System.IO.FileStream fp = new System.IO.FileStream("temp9.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
            // The report is written in GB2312 so the Chinese text renders in the LaTeX output. The
            // log writer uses StreamWriter's default encoding.
            System.IO.StreamWriter m_sp = new System.IO.StreamWriter(fp, Encoding.GetEncoding("GB2312"));
            m_sp.WriteLine("四、输入信息\\\\");
            m_sp.WriteLine("1、原构件信息\\\\");
            m_sp.WriteLine("\\begin{tabbing}");
            // The header describes a rectangle when IB>0 and a circle when IB==0.
            if (IB > 0)
            {
                m_sp.WriteLine(
                  "\\hspace{{4em}}\\= 柱截面宽度：\\ $b={0,4}mm$\\\\", IB);
                m_sp.WriteLine(
                       "\\>柱截面高度： \\ $h={0,4}mm$\\\\", IH);
                m_sp.WriteLine(
                       "\\>圆角半径：\\ $r={0,4}mm$\\\\", IRS);
            }
            else if (IB == 0)
            {
                m_sp.WriteLine(
                       "\\hspace{{4em}}\\= 圆柱截面直径$d={0,5}mm$\\\\", IH);
            }
            m_sp.WriteLine(
                   "\\>柱计算长度：\\ $l_0={0,7}mm$\\\\", LH0);
            m_sp.WriteLine(
                   "\\>混凝土强度等级：\\ C{0,2}\\\\", IC0);
            if (IS0 <= 300)
            {
                m_sp.WriteLine(
                     "\\>钢筋强度等级：  \\ HPB{0,3}\\\\", IS0);
            }
            else
            {
                m_sp.WriteLine(
                         "\\>钢筋强度等级：  \\ HRB{0,3}\\\\", IS0);
            }
            m_sp.WriteLine(
                   "\\>受压钢筋截面积：\\ $A'_s={0,7:F1}mm^2$\\\\", AS);

            m_sp.WriteLine("\\end{tabbing}");
            m_sp.WriteLine("2、加固信息\\\\");
            m_sp.WriteLine("\\begin{tabbing}");

            m_sp.WriteLine(
              "\\hspace{{4em}}\\= 钢筋网片纵筋强度等级：  \\ HRB{0,3}\\\\", ISS);
            if (ISS <= 300)
            {
                m_sp.WriteLine(
                         "\\>钢筋网片箍筋强度等级：  \\ HPB{0,3}\\\\", JSS);
            }
            else if (ISS > 300)
            {
                m_sp.WriteLine(
                       "\\>钢筋网片箍筋强度等级：  \\ HRB{0,3}\\\\", JSS);
            }
            m_sp.WriteLine(
                         "\\>钢筋网片纵筋截面积：  \\ $A'_{{se}}={0,7:F1}mm^2$\\\\", ASE);
          
            // A diameter code of 7 is printed as 6.5 mm. Every other code is printed as its own
            // value in mm.
            if (IDG==7)
          
                m_sp.WriteLine(
                         "\\>钢筋网片的箍筋直径：  \\ $d=6.5mm$\\\\");
            else
                m_sp.WriteLine(
                      "\\>钢筋网片的箍筋直径：  \\ $d={0,3}mm$\\\\", IDG);
            m_sp.WriteLine(
                         "\\>钢筋网片的钢筋间距：  \\ {0,3}mm\\\\", ISH);
            m_sp.WriteLine(
                 "\\>聚合物砂浆强度等级：  \\ M{0,2}\\\\", ICM);
            m_sp.WriteLine(
                 "\\>聚合物砂浆厚度：  \\ t={0,3}mm\\\\", IT);
            m_sp.WriteLine("\\end{tabbing}");
            m_sp.WriteLine("3、荷载和地震设防信息\\\\");
            m_sp.WriteLine("\\begin{tabbing}");

            m_sp.WriteLine(
              "\\hspace{4em}\\= 静力作用\\\\");
            m_sp.WriteLine(
                    "\\>加固前作用压力标准值：  \\ $N_{{0k}}={0,7:F2}kN$\\\\", ZL);
            m_sp.WriteLine("\\end{tabbing}");
            //进行计算
            m_sp.WriteLine("五、计算系数\\\\");
            m_sp.WriteLine(
                    "\\hspace{{2em}}1、原钢筋抗压强度$f'_y={0,4:F0}N/mm^2$\\\\", @in);
            m_sp.WriteLine(
                    "\\hspace{{3.5em}}钢筋网片的纵筋抗压强度$f'_{{ye}}={0,4:F0}N/mm^2$\\\\", @is);
            m_sp.WriteLine(
                    "\\hspace{{3.5em}}钢筋网片的箍筋抗拉强度$f_{{yh}}={0,5:F0}N/mm^2$\\\\", on);
            m_sp.WriteLine(
                    "\\hspace{{2em}}2、原混凝土抗压强度$f_{{c}}={0,4:F1}N/mm^2$\\\\", by);
            m_sp.WriteLine(
            "\\hspace{{3.5em}}聚合物砂浆抗压强度$f_{{mc}}={0,4:F1}N/mm^2$\\\\", @if);
            //计算开始
            m_sp.WriteLine("六、计算\\\\");
            // The log gets its own short form of the input, separate from the LaTeX report.
            if (IB > 0)
            {
                m_sw.WriteLine(" 柱截面宽b={0,5}mm; 截面高h={1,5}mm; 圆角半径r={2,3}mm", IB, IH, IRS);
            }
            else
            {
                m_sw.WriteLine(" 柱圆截面直径D={0,5}mm; 圆角半径无用", IH);
            }

            m_sw.WriteLine(" 钢筋抗压强度设计值 Fy={0,5:F0} N/mm^2", @in);
            m_sp.WriteLine("\\indent\\heiti【解】\\songti\\\\[9pt]");
            m_sp.WriteLine("1、计算加固层材料强度利用系数\\\\[9pt]");

            // Slenderness before strengthening is l0 over the short side for rectangles, or l0
            // over D for circles. For example, 4500/300 gives 15.0. The two shapes use different
            // stability-factor lookups.
            if (IB > 0)
            {
                dfz = (double)LH0 / (double)a;
                m_sp.WriteLine(
      "原柱长细比$l_0/b={0,7}/{1,4}={2,6:F1}$\\\\[9pt]", LH0, a, dfz);
                // The log writer is closed before the φ lookup and reopened afterwards. This
                // flushes everything written so far to text8.tex before the lookup runs.
                m_sw.Close();

                @or = Recpj1.GETRPHI(1, 1, dfz);//计算长细比稳定系数
                fs = System.IO.File.Open("text8.tex",
                   System.IO.FileMode.Append,
                System.IO.FileAccess.Write);
                m_sw = new System.IO.StreamWriter(fs);
                m_sw.WriteLine(" 加固前长细比lo/b={0,7:F2} 稳定系数φ={1,6:F3}", dfz, @or);
            }
            else
            {
                dfz = (double)LH0 / (double)IH;
                m_sp.WriteLine(
      "原柱长细比$l_0/d={0,7}/{1,4}={2,6:F1}$\\\\[9pt]", LH0, IH, dfz);
                m_sw.Close();

                @or = Bccgpdlg.GETPHIC(dfz);//计算长细比稳定系数
                fs = System.IO.File.Open("text8.tex",
                   System.IO.FileMode.Append,
                System.IO.FileAccess.Write);
                m_sw = new System.IO.StreamWriter(fs);
                m_sw.WriteLine(" 加固前长细比lo/d={0,7:F2} 稳定系数φ={1,6:F3}", dfz, @or);
            }
            m_sp.WriteLine(
                   "加固前受压构件轴向承载力设计值\\\\");
            m_sp.WriteLine(
                 "$N'_1=0.9\\varphi(f_cA_c+f'_yA'_s)$\\\\[9pt]");
            // The gross area used for N'1 and N'1k is b·h, or 0.785·D² for a circle. No corner or
            // steel deduction is made here.
            if (IB > 0)
                e = (double)IB * (double)IH;
            else 
                e = 0.785 * IH * IH;
            // N'1 is the design capacity of the original column, in N. It later caps the
            // strengthened result at 1.3·N'1.
            dgf = 0.9 * @or * (by * e + @in * AS);
            m_sp.WriteLine(
               "\\indent$=0.9\\times{0,5:F3}\\times({1,4:F1}\\times{2,9:F0}+{3,4:F0}\\times{4,7:F1})={5,7:F1}kN$\\\\[9pt]",
               @or, by, e, @in, AS, dgf / 1000.0);
            m_sp.WriteLine(
         "加固前受压构件轴向承载力标准值\\\\[9pt]");
            m_sp.WriteLine(
    "$N'_{1k}=0.9\\varphi(f_{ck}A_c+f'_{yk}A'_s)$\\\\[9pt]");
            if (IB > 0)
                e = (double)IB * (double)IH;
            else 
            if (IB == 0)
                e = 0.785 * IH * IH;
            // The grade number IS0 itself serves as the characteristic steel strength. For HRB400
            // the term is 400·A's.
            dgg = 0.9 * @or * (@do * e + IS0 * AS);
            m_sp.WriteLine(
               "\\indent$=0.9\\times{0,5:F3}\\times({1,4:F1}\\times{2,9:F0}+{3,4}\\times{4,7:F1})={5,8:F2}kN$\\\\[9pt]",
               @or, @do, e, IS0, AS, dgg / 1000.0);
            m_sw.WriteLine(" N'1k=0.9φ(Fck×Ac+F'yk×A's)={0,8:F2}kN", dgg / 1000.0);
            // ZL is in kN and dgg is in N, so the factor 1000 puts β on a common unit. For
            // example, ZL=500 and dgg=2,000,000 give β=0.25.
            n = 1000.0 * ZL / dgg;
            m_sp.WriteLine("柱第一次受力的应力水平指标$\\beta=N_0/N'_{{1k}}={0,9:F2}/{1,9:F2}={2,5:F3}$\\\\[9pt]", ZL, (0.001 * dgg), n);
            m_sw.WriteLine(" 柱第一次受力的应力水平指标β=N0/N'1k={0,9:F2}/{1,9:F2}={2,5:F3}", ZL, (0.001 * dgg), n);
            // μ falls linearly from 1 at β=0.2 to 0 at β=0.7, and the branches meet without a
            // jump. Continuing the example, β=0.25 gives μ=2·(0.7−0.25)=0.9.
            if (n <= 0.2)
            {
                dgb = 1.0;
                m_sp.WriteLine("因$\\beta\\leq0.2$,\\ 加固层材料强度利用系数$\\mu=1$\\\\[9pt]");
                m_sw.WriteLine(" 因β≤0.2, 加固层材料强度利用系数μ=1");
            }
            else 
            if (n > 0.2 && n < 0.7)
            {
                dgb = 2.0 * (0.7 - n);
                m_sp.WriteLine(
       "因$0.2<\\beta<0.7$,\\ 加固层材料强度利用系数$\\mu=2(0.7-\\beta)={0,5:F3}$\\\\[9pt]",
                  dgb);
                m_sw.WriteLine(" 因0.2<β<0.7, 加固层材料强度利用系数μ=2(0.7-β)={0,5:F3}", dgb);
            }
            else
            {
                dgb = 0.0;
                m_sp.WriteLine("因$\\beta\\geq0.7$,\\ 加固层材料强度利用系数$\\mu=0$\\\\[9pt]");
                m_sw.WriteLine(" 因β≥0.7, 加固层材料强度利用系数μ=0");
            }
            m_sp.WriteLine(
                      "2、计算$N_1$\\\\[9pt]");
            m_sp.WriteLine("原柱混凝土净截面面积\\\\[9pt]");
            // The net concrete area removes the rounded-corner material (4−π)r² and the steel
            // area. For example, 400×400 with r=0 and A's=1256 gives Ac=158744 mm². This e
            // replaces the gross area for N1, N2 and N3.
            if (IB > 0)
            {
                e = IB * IH - (4.0 - abc) * IRS * IRS-AS;
                m_sp.WriteLine(
                    "$A_c=bh-(4-\\pi)r^2-A'_s={0,3}\\times{1,3}-(4-\\pi)\\times{2,3}^2-{3,7:F1}={4,11:F0}mm^2$\\\\[9pt]",
                  IB, IH, IRS, AS, e);
                m_sw.WriteLine(" Ac=b×h-(4-π)r^2-A's={0,3}×{1,3}-(4-π)×{2,3}^2-{3,7:F1}={4,11:F0}mm^2", IB, IH, IRS, AS, e);
            }
            else 
            {
                e = 0.785 * IH * IH-AS;
                m_sp.WriteLine(
                    "$A_c=\\pi D^2/4-A'_s=3.14\\times{0,4}^2/4-{1,7:F1}={2,11:F0}mm^2$\\\\[9pt]", 
                  IH, AS, e);
                m_sw.WriteLine(" Ac=π×D^2/4-A's=3.14×{0,4}^2/4-{1,7:F1}={2,11:F0}mm^2", IH, AS, e);

            }

           

            m_sp.WriteLine(
                   "据CECS242-2016公式(5.5.2-2)\\\\[9pt]");
            // N1 has no 0.9 factor, because the 0.9 is applied once to the sum N1+N2+N3.
            dgc = @or * (by * e + @in * AS);
            m_sp.WriteLine(
        "$N_1=\\varphi(f_cA_c+f'_yA'_s)={0,5:F3}\\times({1,4:F1}\\times{2,9:F0}+{3,4:F0}\\times{4,7:F1})={5,9:F2}kN$\\\\[9pt]",
               @or, by, e, @in, AS, dgc / 1000.0);
            m_sw.WriteLine(" N1=φ(Fc×Ac+F'y×A's)={0,5:F3}×{1,4:F1}×{2,9:F0}+{3,4:F0}×{4,7:F1})={5,9:F2}kN", @or, by, e, @in, AS, dgc / 1000.0);

            m_sp.WriteLine(
                "3、计算$N_2$\\\\[9pt]");

            if (IB > 0)
            {
                m_sp.WriteLine(
                       "据CECS242-2016公式(5.5.2-4)\\\\[9pt]");
                m_sp.WriteLine(
                    "$N_2=k\\mu (f'_{ye}A'_{se}+f_{mc}[2t_m(b+h)-A'_{se}])$\\\\[9pt]");
                // The leading 0.3 is the k in the printed formula. The mortar area is the ring
                // perimeter times thickness, 2t(b+h), minus the mesh bars. With μ=0 the whole term
                // is 0.
                dgd = 0.3 * dgb * (@is * ASE + @if * (2.0 * IT * (IB + IH) - ASE));

                m_sp.WriteLine(
       "$=0.3\\times{0,5:F3}\\times({1,4:F0}\\times{2,7:F1}+{3,4:F1}\\times[2\\times{4,3}\\times({5,4}+{6,4})-{7,7:F1}])$\\\\[9pt]",
              dgb, @is, ASE, @if, IT, IB, IH, ASE);
                m_sp.WriteLine(
          "$={0,7:F2}kN$\\\\[9pt]", (dgd / 1000.0));
                m_sw.WriteLine(" N2=k×μ×F'ye×A'se+Fmc×[2×tm×(b+h)-A'se]={0,7:F2}kN", (dgd / 1000.0));
            }
            else 
            {
                m_sp.WriteLine("据CECS242-2016公式(5.5.2-3)\\\\");
                m_sp.WriteLine(
                  "$N_2=k\\mu [f'_{ye}A'_{se}+f_{mc}(\\pi Dt_m-A'_{se})]$\\\\[9pt]");
                // For a circle the mortar area is taken as 3.14·D·t, the perimeter times
                // thickness, minus the mesh bar area.
                dgd = 0.3 * dgb * (@is * ASE + @if * (3.14 * IH * IT - ASE));

                m_sp.WriteLine(
            "$=0.3\\times{0,5:F3}\\times[{1,4:F0}\\times{2,7:F1}+{3,4:F1}\\times(3.14\\times{4,4}\\times{5,3}-{6,7:F1})]={7,11:F2}kN$\\\\[9pt]",
               dgb, @is, ASE, @if, IH, IT, ASE, dgd / 1000.0);
                m_sw.WriteLine(" N2=k×μ×[F'ye×A'se+Fmc×(π×D×tm-A'se)]={0,11:F2}kN", dgd / 1000.0);
            }
            m_sp.WriteLine(
              "4、计算$N_3$\\\\[9pt]");
            // ψ0 is 2.0 up to C50 and 1.7 from C80, and it is interpolated in between. For
            // example, C65 gives 2.0−0.3·15/30=1.85.
            if (IC0 <= 50) @and = 2.0;
            else if (IC0 > 50 && IC0 < 80) @and = 2.0 - 0.3 * (IC0 - 50) / 30.0;
            else @and = 1.7;
            if (IB > 0)
            {
                // Slenderness after strengthening adds the mortar layer on both sides of the short
                // dimension. For example, 4500/(300+2·25) gives about 12.9.
                dfz = (double)LH0 / (double)(a + 2 * IT);
                m_sw.WriteLine(" 加固后长细比l0/b={0,7:F2}", dfz);
                m_sp.WriteLine(
                    "加固后柱长细比$\\frac{{l_0}}{{b+2t_m}}=\\frac{{{0,6}}}{{{1,4}+2\\times{2,3}}}={3,6:F1}$",
                   LH0, a, IT, dfz);

                // Confinement from the transverse mesh bars counts only when this slenderness is
                // at most 14. Otherwise N3 is zero.
                if (dfz <= 14.0)
                {
                    m_sp.WriteLine(
                        "$\\leq 14$,\\ 可以考虑横向网筋的约束作用\\\\[9pt]");
                    m_sp.WriteLine(
                   "有效约束面积\\\\[9pt]");
                    m_sp.WriteLine(
                    "$A_e=A_c-\\frac{(b-2r)^2+(h-2r)^2}{3}$\\\\[9pt]");
                    // The effective confined area subtracts one third of the squared straight edge
                    // lengths. It reuses the net area e from N1 as Ac.
                    i = e - (Math.Pow((double)(IB - IRS - IRS), 2.0) +
                      Math.Pow((double)(IH - IRS - IRS), 2.0)) / 3.0;
                    m_sp.WriteLine(
                       "\\indent$={0,9:F0}-\\frac{{({1,4}-2\\times{2,3})^2+({3,4}-2\\times{4,3})^2}}{{3}}={5,9:F0}mm^2$\\\\[9pt]",
                      e, IB, IRS, IH, IRS, i);

                    @as = i / e;
                    m_sp.WriteLine(
       "径向有效约束率$K_e=\\frac{{A_e}}{{A_c}}=\\frac{{{0,9:F0} }}{{{1,9:F0} }}={2,5:F2}$\\\\[9pt]",
                        i, e, @as);
                    // ρt spreads two hoop legs of area m along the perimeter b+h over spacing ISH
                    // and area b·h.
                    @add = 2.0 * m * (IB + IH) / (ISH * IB * IH);
                    m_sp.WriteLine(
               "$\\rho_t=\\frac{{2A_{{s1}}}}{{S_hbh}}(b+h)=\\frac{{2\\times{0,7:F1} }}{{{1,3}\\times{2,4}\\times{3,4}}}({4,4}+{5,4})={6,6:F4}$\\\\[9pt]",
                   m, ISH, IB, IH, IB, IH, @add);
                    m_sp.WriteLine(
           "$\\sigma_r=\\frac{1}{2(b+h)}K_e\\psi_0f_{yh}b\\rho_t$\\\\[9pt]");
                    // σr combines Ke, ψ0, fyh, the short side a and ρt, halved and divided by b+h.
                    // It is a lateral stress in N/mm².
                    dga = 0.5 * @as * @and * on * a * @add / (IB + IH);
                    m_sp.WriteLine(
           "\\indent$=\\frac{{{0,5:F2}\\times{1,3:F1}\\times{2,4:F0}\\times{3,4}\\times{4,6:F4} }}{{2\\times({5,4}+{6,4})}}={7,6:F3}N/mm^2$\\\\[9pt]",
            @as, @and, on, a, @add, IB, IH, dga);
                    // N3 uses the gross b·h, not the net area, even though the log line labels it
                    // Ac.
                    dge = 4.0 * dgb * dga * IB * IH;
                    m_sp.WriteLine(
                  "$N_3=4\\mu\\sigma_rA=4\\times{0,5:F3}\\times{1,6:F3}\\times{2,4}\\times{3,4}={4,9:F2}kN$\\\\[9pt]",
                  dgb, dga, IB, IH, dge / 1000.0);
                    m_sw.WriteLine(" N3=4μσr×Ac=4×{0,5:F3}×{1,5:F3}×{2,4}×{3,4}={4,9:F2}kN", dgb, dga, IB, IH, dge / 1000.0);
                }
                else
                {
                    m_sp.WriteLine("$> 14$,\\ 不能考虑横向网筋的约束作用,\\ $N_3=0$\\\\[9pt]");
                    dge = 0;
                    m_sw.WriteLine(" 长细比>14,\\ 不能考虑横向网筋的约束作用, N_3=0kN");
                }
            }
            else
            {

                // A circular column uses D+2t in its slenderness and a limit of 12 instead of 14.
                dfz = (double)LH0 / (double)(IH + 2 * IT);

                m_sp.WriteLine(
                    "加固后柱长细比$\\frac{{l_0}}{{D+2t_m}}=\\frac{{{0,6}}}{{{1,4}+2\\times{2,3}}}={3,6:F1}$",
                   LH0, IH, IT, dfz);
                m_sw.WriteLine(" 加固后柱长细比l0/(D+2tm)={0,6}/({1,4}+2×{2,3})={3,6:F1}",
                LH0, IH, IT, dfz);
                // In the circular case Ke is fixed at 1, and ρt uses four hoop areas over spacing
                // times diameter.
                if (dfz <= 12.0)
                {
                    m_sp.WriteLine(
                        "$\\leq 12$,\\ 可以考虑横向网筋的约束作用\\\\[9pt]");
                    @as = 1.0;
                    m_sp.WriteLine(
                "径向有效约束率$K_e=1$\\\\[9pt]");
                    @add = 4.0 * m / (ISH * IH);
                    m_sp.WriteLine(
               "$\\rho_t=\\frac{{4A_{{s1}}}}{{S_hd}}=\\frac{{4\\times{0,7:F1} }}{{{1,3}\\times{2,4}}}={3,7:F5}$\\\\[9pt]",
                   m, ISH, IH, @add);
                    m_sw.WriteLine(" ρt=(4As1)/(Sh×d)=(4×{0,7:F1})/({1,3}×{2,4})={3,7:F5}",
                    m, ISH, IH, @add);
                    dga = 0.25 * @and * on * @add;
                    m_sp.WriteLine(
                     "$\\sigma_r=\\frac{{1}}{{4}}K_e\\psi_0f_{{yh}}\\rho_t=\\frac{{1}}{{4}}\\times1\\times{0,3:F1}\\times{1,4:F0}\\times{2,7:F5}={3,5:F3}N/mm^2$\\\\[9pt]",
                     @and, on, @add, dga);
                    m_sw.WriteLine(" σr=0.25×Ke×ψ0×Fyh×ρt=0.25×1×{0,3:F1}×{1,4:F0}×{2,7:F5}={3,5:F3}N/mm^2",
                     @and, on, @add, dga);
                    m_sp.WriteLine(
          "据CECS242-2016公式(5.5.2-6)\\\\");
                    // Here 4μσr·πD²/4 reduces to μσr·π·D², with π taken as abc. The log line
                    // prints e in place of D, but the value is the same dge.
                    dge = dgb * dga * abc * IH * IH;
                    m_sp.WriteLine(
                 "$N_3=4\\mu\\sigma_rA=4\\mu\\sigma_r\\pi D^2/4=\\mu\\sigma_r\\pi D^2$\\\\[9pt]");
                    m_sp.WriteLine(
                     "$={0,5:F3}\\times{1,5:F3}\\times3.1416\\times{2,4}^2={3,9:F2}kN$\\\\[9pt]",
                      dgb, dga, IH, dge / 1000.0);
                    m_sw.WriteLine(" N3=4μ×σr×Ac=4×{0,5:F3}×{1,5:F3}×{2,9:F0}={3,9:F2}kN",
                      dgb, dga, e, dge / 1000.0);
                }
                else
                {
                    m_sp.WriteLine("$> 12$,\\ 不能考虑横向网筋的约束作用,\\ $N_3=0$\\\\[9pt]");
                    dge = 0;
                    m_sw.WriteLine(" 长细比>12,\\ 不能考虑横向网筋的约束作用, N_3=0kN");
                }
            }
            // Nu is 0.9 times the sum of the three terms in N. N2 and N3 are already scaled by μ,
            // so a column at β≥0.7 keeps only N1.
            dgh = 0.9 * (dgc + dgd + dge);
            m_sp.WriteLine(
            "$N_u=0.9(N_1+N_2+N_3)=0.9\\times({0,8:F2}+{1,8:F2}+{2,8:F2})={3,8:F2}kN$\\\\[9pt]",
            dgc / 1000.0, dgd / 1000.0, dge / 1000.0, dgh / 1000.0);


            // The strengthened capacity may not exceed 1.3 times the original design capacity.
            // When it would, Nu is replaced by that limit.
            if (dgh <= 1.3 * dgf)
            {
                m_sp.WriteLine(
                    "$N_u\\leq 1.3N'_1$,\\ 计算完毕。\\\\[9pt]");
            }
            else
            {
                dgh = 1.3 * dgf;
                m_sp.WriteLine(
                "$N_u> 1.3N'_1$,\\ 取$N_u=1.3N'_1={0,8:F2}kN$\\\\[9pt]",
                 dgh / 1000.0);
            }
            m_sw.WriteLine(" 原柱Nu={0,9:F2}kN,加固后Nu=0.9(N1+N2+N3)={1,9:F2}kN",
             dgf / 1000.0, dgh / 1000.0);

            // This one-line summary in kN, original against strengthened, is the result exposed to
            // the rest of the program through StaticParameter.TXT.
            dgi = string.Format("原Nu={0,7:F1}kN,加固后Nu={1,8:F1}kN", dgf / 1000.0, dgh / 1000.0);
            StaticParameter.TXT = dgi;
            // The document terminator is written last so the report compiles as a complete LaTeX
            // file. Both writers are then closed to flush their files.
            m_sp.WriteLine("\\end{document}");
            m_sp.Close();
            m_sw.Close();
        }
    }
}

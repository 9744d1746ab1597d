/*
 * Computes the one-direction shear capacity of a rectangular reinforced-concrete column, first for
 * static loading and then for seismic loading. It records the working twice: a short plain-text
 * trace in text8.tex and a LaTeX report appended to temp9.tex in GB2312. From section size, cover,
 * clear height, concrete grade, stirrup data and axial force it derives fc, h0, Asv and λ =
 * Hn/(2h0). It then adds concrete, axial-force and stirrup terms and caps the sum at a section
 * limit [V], keeping the static result before reusing the same variables for the seismic case,
 * which divides by γRa. LaTeX lines must stay in order because several formulas open a math span
 * in one WriteLine and close it in a later one.
 */
using System;
using System.Linq;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace RalreLor
{
    /// <summary>
    /// Holds a single static routine and no fields.
    /// </summary>
    class Scszvc
    {
        /// <summary>
        /// Units follow the printed labels: IB, IH, IA, LH0 and JS in mm, ICS the concrete grade
        /// number, JSS the stirrup strength in N/mm², IDG the stirrup diameter (7 prints as 6.5
        /// mm), JZS the leg count, ZL the axial force in kN with negative meaning tension. LABC ==
        /// 1 selects γRa = 0.7225 and any other value selects 0.85. A zero JS makes Vw infinite in
        /// double arithmetic.
        /// </summary>
        public static void RCVPJC(string NMGJ,
            int IB, int IH, int IA, int ICS,
            int IDG, int JSS, int JZS,
            int LABC, int LH0,
            int JS, double ZL)
        {
            int i, j;
			double fc, n, V, Vcal, Vu,
				NN, rr, ypl,
				Acsx, Acsy, A, Asv,
				h0, FI, Aw, Vw, VN,
				ratio, YRE, NFC, ZRA, Ag, tstat, tzd1, tzd2;
			string sm, TEXTNAME;
			// FileMode.Create truncates any earlier text8.tex, so each call starts a fresh trace.
			FileStream www = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
			StreamWriter ssw = new StreamWriter(www);

			YRE = 3.1416;
			// The sign of ZL only picks the tension or compression label; the magnitude is printed
			// either way.
			if (ZL < 0)
				ssw.WriteLine(" 轴向拉力N={0,9:F2}kN; 箍筋间距s={1,3}mm", System.Math.Abs(ZL), JS);
			else
				ssw.WriteLine(" 轴向压力N={0,9:F2}kN; 箍筋间距s={1,3}mm", ZL, JS);

            TEXTNAME = "鉴定计算柱单向受剪承载力";
            Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day,
                1205, NMGJ, TEXTNAME);

            TexFIG1A.TEXFIGST(IB, IH, JZS,JZS);
            FileStream texb =
                new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            // Append mode adds this LaTeX body after whatever temp9.tex already holds.
            StreamWriter TEX1 = new StreamWriter(texb, System.Text.Encoding.GetEncoding("GB2312"));

            TEX1.WriteLine("四、输入信息\\\\");
            TEX1.WriteLine("1、原构件信息\\\\");
            TEX1.WriteLine("\\begin{tabbing}");
            TEX1.WriteLine("\\hspace{{4em}}\\=\\ 截面宽度：\\ $b={0,4}mm$\\\\", IB);
            TEX1.WriteLine("\\>截面高度：  \\ $h={0,4}mm$\\\\", IH);
            TEX1.WriteLine("\\>柱纵筋合力点至砼近边距离\\ $a={0,3}mm$\\\\", IA);
            TEX1.WriteLine("\\>柱净高$,\\ H_n={0,7}mm$\\\\", LH0);
            TEX1.WriteLine("\\>混凝土强度等级：\\ C{0,2}\\\\", ICS);
            TEX1.WriteLine("\\>箍筋强度设计值：\\ $f_{{yv}}={0,4}N/mm^2$\\\\", JSS);
            // Only the printed diameter is special-cased; the area used in the calculation still
            // comes from FASGJ(IDG).
            if (IDG == 7) TEX1.WriteLine("\\>箍筋直径6.5mm,\\ {0,4}肢,\\ 间距$s={1,4}mm$\\\\", JZS, JS);
            else TEX1.WriteLine("\\>箍筋直径{0,2}mm,\\ {1,4}肢,\\ 间距$s={2,4}mm$\\\\", IDG, JZS, JS);
            TEX1.WriteLine("\\end{tabbing}");
            TEX1.WriteLine("2、荷载和地震设防信息\\\\");
            TEX1.WriteLine("\\begin{tabbing}");
			if (ZL < 0)
				TEX1.WriteLine("\\hspace{{4em}}\\=\\ 轴向拉力：\\ $N={0,11:F2}kN$\\\\", System.Math.Abs(ZL));
			else
				TEX1.WriteLine("\\hspace{{4em}}\\=\\ 轴向压力：\\ $N={0,11:F2}kN$\\\\", ZL);
			ZRA = 1;
			if (LABC == 1)
			{
				ZRA = 0.7225;
				TEX1.WriteLine("\\>先进行非抗震设计,\\ 再抗震设计: A类建筑,\\ $\\gamma_{{Ra}}={0,6:F4}$\\\\", ZRA);
			}
			else
			{
				ZRA = 0.85;
				TEX1.WriteLine("\\>先进行非抗震设计,\\ 再抗震设计: B类建筑,\\ $\\gamma_{{Ra}}={0,6:F4}$\\\\", ZRA);
			}
			TEX1.WriteLine("\\end{tabbing}");
            TEX1.WriteLine("五、计算系数\\\\[9pt]");
            // n first carries the grade into GETFCA, then is reused as the stirrup strength fyv in
            // every later formula.
            n =ICS;

            fc = Bmmu0AB.GETFCA(n);
            n = JSS;
            // A 335 strength is calculated as 310, while the input echo above still shows the raw
            // JSS.
            if (JSS == 335) n = 310;
            TEX1.WriteLine("\\hspace{{2em}}1、箍筋抗拉强度$f_{{yv}}={0,5:F0}N/mm^2$\\\\",n);
            TEX1.WriteLine("\\hspace{{2em}}2、混凝土抗压强度设计值$f_{{c}}={0,4:F1}N/mm^2$\\\\", fc);

            TEX1.WriteLine("六、计算\\\\[9pt]");
            ssw.Close();
            Asv = JZS * Rcmjpj1.FASGJ(IDG);
            // Closing and reopening text8.tex in Append mode flushes what was written and
            // continues at its end; the same pattern recurs below.
            www = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
            ssw = new StreamWriter(www);

            ssw.WriteLine(" C{0,2}; Fc={1,5:F1}MPa; Fyv={2,4:F0}MPa", ICS, fc, n);
            //设截面宽度
            Acsx = IB;
            //计算沿矩形截面短边方向上柱子截面尺寸Acsx
            //设截面高度
            Acsy = IH;
            //计算沿矩形截面长边方向上柱子截面尺寸Acsy
            //设计算区截面面积=截面高度 × 截面宽度 
            A = Acsx * Acsy;
            //截面　计算区截面面积A
            //轴压比
            NFC = 1000 * ZL / (fc * A);//轴压比
			// NFC converts ZL from kN to N before dividing by fc·A; it is only printed and does
			// not enter the capacity formulas.
			ssw.WriteLine(" 轴压比n={0,6:F3} 柱截面x,y方向尺寸={1,6:F0}mm;{2,6:F0}mm; a={3,3}mm", NFC, Acsx, Acsy, IA);
            
			//柱截面的有效高度=截面高度 - 底筋至砼近边距离 
            h0 = Acsy - IA;
            //截面的有效高度h0
            TEX1.WriteLine("$h_0={0,4}-{1,3}={2,5}mm,\\ A_{{sv}}={3,2}\\times{4,8:F1}={5,8:F1}mm^2$\\\\[9pt]",
				IH, IA, IH - IA, JZS, Rcmjpj1.FASGJ(IDG), Asv);
            ssw.Close();
            www = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
            ssw = new StreamWriter(www);
            // Aw = fc·b·h0 in N is the base that every concrete term and section limit below
            // scales.
            Aw = fc * Acsx * h0;
            FI = LH0;
            // Example: LH0 = 2000 and h0 = 460 give λ = 0.5×2000/460 ≈ 2.17, inside the [1, 3]
            // band and above 2, so the seismic limit ratio later becomes 0.2.
            ypl =0.5F *FI / h0;
            ssw.WriteLine(" 柱净高Hn={0,8:F1}mm; λy=0.5Hn/h0={1,7:F2}", FI, ypl);

            i = 0;
            j = 0;
            // NN is the signed axial force in N; the tension branches use its absolute value.
            NN = 1000*ZL;
            ssw.WriteLine(" 非抗震设计");
            ssw.WriteLine(" ①计算静载下柱斜截面受剪尺寸限制条件");
            TEX1.WriteLine("①计算静载下柱斜截面受剪尺寸限制条件\\\\[9pt]");

            ratio = 0.25;
            // Static section limit 0.25·fc·b·h0 in N, which later caps the static capacity.
            tstat = ratio * Aw;
            TEX1.WriteLine("$[V]=0.25f_cbh_0=0.25\\times{0,4:F1}\\times{1,4}\\times{2,4}={3,7:F1}kN$\\\\[9pt]",
                fc, IB, IH - IA, tstat / 1e3F);
            ssw.WriteLine(" [V]=0.25×fc×b×h0=0.25×{0,4:F1}×{1,5:F0}×{2,5:F0}={3,12:F1}N", fc, Acsx, h0, tstat);
            sm = $" [Vy]={tstat/1e3,6:F1}kN";
            StaticParameter.TXT = sm;
            ssw.WriteLine(" ②计算静载下柱受剪承载力");

            TEX1.WriteLine("②计算静载下柱受剪承载力\\\\[9pt]");
            ssw.WriteLine(" N/(FcA)={0,6:F3}", NFC);
            // Opens an inline math span left unclosed; exactly one of the three branches below
            // appends the closing text.
            TEX1.WriteLine("$\\lambda=\\frac{{H_n}}{{2h_0}}=\\frac{{{0,7:F0} }}{{2\\times{1,4}}}={2,6:F2}", FI, IH - IA, ypl);

            // λ is clamped to [1, 3]: below 1 the divisor is 1 + 1.5, above 3 it is 3 + 1.5, and
            // rr keeps the clamped value for the report.
            if (ypl < 1)
            {
                Ag = 0.2 * Aw / (1 + 1.5);
                rr = 1;
                TEX1.WriteLine("<1$,\\ 取$\\lambda=1$\\\\[9pt]");
            }
            else if (ypl > 3)
            {
                Ag = 0.2 * Aw / (3 + 1.5);
                rr = 3;
                TEX1.WriteLine(">3$,\\ 取$\\lambda=3$\\\\[9pt]");
            }
            else
            {
                Ag = 0.2 *Aw / (ypl + 1.5);
                rr = ypl;
                TEX1.WriteLine("$\\\\[9pt]");
            }

            // tzd1 = 0.3·fc·A in N is the ceiling on compression entering the shear formula. With
            // fc = 14.3, b = 400 and h = 500, tzd1 = 858000 N, so a 1000 kN input contributes only
            // 0.07×858000 = 60060 N.
            tzd1 = 0.30 * A * fc;
            // This test only chooses which relation sign to print; the capping itself happens in
            // the compression branch below.
            if (tzd1 >= 1e3F * ZL)
            {
                TEX1.WriteLine("$0.3f_cA=0.3\\times{0,4:F1}\\times{1,4}\\times{2,4}={3,11:F0}\\ge N={4,11:F0}N$\\\\[9pt]",
                    fc, IB, IH, tzd1, 1e3F * ZL);
            }
            else
            {
                TEX1.WriteLine("$0.3f_cA=0.3\\times{0,4:F1}\\times{1,4}\\times{2,4}={3,11:F0}< N={4,11:F0}N$\\\\[9pt]",
                    fc, IB, IH, tzd1, 1e3F * ZL);
            }
            // Not a format string, so its braces are single; the math it opens is closed by the
            // sign-dependent line that follows.
            TEX1.WriteLine("$V_{cal}=\\frac{0.20}{\\lambda+1.5}f_cbh_0+1.25f_{yv}\\frac{A_{sv}}{s}h_0");
            //轴压力对抗剪承载力的影响，tstat为截面砼强度定额
            //按规范轴压比控制小于0.3fcA，超过此限制按0.3取
            if (ZL < 0)
            {
                TEX1.WriteLine("-0.2N$\\\\[9pt]");
                // Tension subtracts 0.2·|N| with no cap, so V can go negative before the stirrup
                // term is added.
                V = Ag - 0.2 * System.Math.Abs(NN);
                VN = -0.2 * System.Math.Abs(NN);
				ssw.Close();
				www = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
				ssw = new StreamWriter(www);
				TEX1.WriteLine(
					"\\indent$=\\frac{{0.20}}{{{0,4:F2}+1.5}}\\times{1,4:F1}\\times{2,4}\\times{3,4}+1.25\\times{4,4:F0}\\times\\frac{{{5,7:F1} }}{{{6,4}}}\\times{7,4}-0.2\\times{8,12:F0}$\\\\[9pt]",
					rr, fc, IB, IH - IA, n, JZS * Rcmjpj1.FASGJ(IDG), JS, IH - IA, -NN);

				tzd2 = 0;
				//Vw为箍筋对抗剪承载力的影响
            }
			else
			{
				TEX1.WriteLine("+0.07N$\\\\[9pt]");
				// Compression up to tzd1 counts in full with factor 0.07, beyond it tzd1 is used
				// instead, and tzd2 records the counted force for the report.
				if (1e3F * ZL <= tzd1)
				{
					V = Ag + 0.07 * System.Math.Abs(1e3F * ZL);
					VN = 0.07 * System.Math.Abs(1e3F * ZL);
					tzd2 = 1e3F * ZL;
				}
				else
				{
					V = Ag + 0.07 * tzd1;
					VN = 0.07 * tzd1;
					tzd2 = tzd1;
				}
				ssw.Close();
				www = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
				ssw = new StreamWriter(www);
				TEX1.WriteLine(
					"\\indent$=\\frac{{0.20}}{{{0,4:F2}+1.5}}\\times{1,4:F1}\\times{2,4}\\times{3,4}+1.25\\times{4,4:F0}\\times\\frac{{{5,7:F1} }}{{{6,4}}}\\times{7,4}+0.07\\times{8,12:F0}$\\\\[9pt]",
					rr, fc, IB, IH - IA, n, JZS * Rcmjpj1.FASGJ(IDG), JS, IH - IA, tzd2);
			}

			// Static stirrup term 1.25·fyv·Asv·h0/s.
			Vw = 1.25F * n * Asv * h0 / (JS);
			//箍筋直径不一样，箍筋面积的计算也不一样。包括肢数
			Vcal = V + Vw;
			TEX1.WriteLine("\\indent$={0,9:F2}kN$\\\\[9pt]", Vcal / 1e3F);

			if (ZL < 0)
			{
				// VN is negative in tension, so its absolute value is printed after an explicit
				// minus sign.
				ssw.WriteLine(" Vcal=Vc+Vn+Vs={0,9:F2}-{1,9:F2}+{2,9:F2}={3,9:F2}kN", Ag / 1e3F, System.Math.Abs(VN) / 1e3F, Vw / 1e3F, Vcal / 1e3F);
			}
			else
			{
				ssw.WriteLine(" Vcal=Vc+Vn+Vs={0,9:F2}+{1,9:F2}+{2,9:F2}={3,9:F2}kN", Ag / 1e3F, VN / 1e3F, Vw / 1e3F, Vcal / 1e3F);
			}

			// Leaves Vcal = min(Vcal, [V]); at or above the limit, the section limit governs.
			if (Vcal < tstat) //设计规范(50010-2010) 式(11.4.9) 对Vcal进行界限判定
            {

			}
			else
			{
				Vcal = tstat;
			}
            ssw.WriteLine(" Vu取[Vy]和计算值Vcal的较小者，即Vu={0,9:F2}kN", Vcal / 1e3F);
            TEX1.WriteLine("$V_u$取$[V_y]$和计算值$V_{{cal}}$的较小者，即$V_u={0,9:F2}kN$\\\\[9pt]", Vcal / 1e3F);
            // Vu keeps the static result because Vcal, V, Vw, Ag, rr and tstat are all overwritten
            // by the seismic case.
            Vu = Vcal;
            ssw.WriteLine(" 抗震设计");
            ssw.WriteLine(" ③计算地震下柱斜截面受剪尺寸限制条件");
            TEX1.WriteLine("③计算地震下柱斜截面受剪尺寸限制条件\\\\[9pt]");
            // The seismic limit ratio uses the unclamped λ: 0.2 above 2, 0.15 otherwise.
            if (ypl > 2)
            {
                ratio = 0.2;
            }
            else if (ypl <= 2)
            {
                ratio = 0.15;
            }

            // Dividing by γRa, below 1, raises the limit; e.g. 0.2·Aw/0.85 ≈ 0.235·Aw.
            tstat = ratio * Aw / ZRA;
            ssw.WriteLine(" [Vy]=s×Fc×b×h0/γRE={0,4:F2}×{1,4:F1}×{2,5:F0}×{3,5:F0}/{4,6:F4}={5,12:F1}N", ratio, fc, Acsx, h0, ZRA, tstat);
            TEX1.WriteLine("$[V]={0,4:F2}f_cbh_0/\\gamma_{{RE}}={1,4:F2}\\times{2,4:F1}\\times{3,4}\\times{4,4}/{5,6:F4}={6,7:F1}kN$\\\\[9pt]",
                ratio, ratio, fc, IB, IH - IA, ZRA, tstat / 1e3F);
            sm = $" 截面限制条件//! [Vy]={tstat/1e3,9:F1}kN";
            StaticParameter.TXT = sm;

            ssw.WriteLine(" ④计算地震下受剪承载力");
            TEX1.WriteLine("④计算地震下受剪承载力\\\\[9pt]");
            // Same [1, 3] clamp as the static case with coefficient 0.16; 2.5 is 1 + 1.5.
            if (ypl < 1)
            {
                Ag = 0.16 * Aw / 2.5;
                rr = 1;
                ssw.WriteLine(" Vc=0.16×Fc×b×h0/(2.5)=0.16×{0,4:F1}×{1,5:F0}×{2,5:F0}/(2.5)={3,12:F1}N", fc, Acsx, h0, Ag);
            }
            else if (ypl > 3)
            {
                Ag = 0.16 * Aw / (3 + 1.5);
                rr = 3;
                ssw.WriteLine(" Vc=0.16×Fc×b×h0/(4.5)=0.16×{0,4:F1}×{1,5:F0}×{2,5:F0}/(4.5)={3,12:F1}N", fc, Acsx, h0, Ag);
            }
            else
            {
                Ag = 0.16 * Aw / (ypl + 1.5);
                rr = ypl;
                ssw.WriteLine(" Vc=0.16×Fc×b×h0/(λ+1.5)=1.05×{0,4:F1}×{1,5:F0}×{2,5:F0}/({3,5:F3}+1.5)={4,12:F1}N", fc, Acsx, h0, ypl, Ag);
            }
            // Plain string again, so braces are single; the closing text comes from the sign
            // branch below.
            TEX1.WriteLine("$V_{cal}=\\frac{1}{\\gamma_{Ra}}[\\frac{0.16}{\\lambda+1.5}f_cbh_0+f_{yv}\\frac{A_{sv}}{s}h_0");
            if (ZL < 0)
            {
                TEX1.WriteLine("-0.2N]$\\\\[9pt]");
                V = Ag - 0.2 * System.Math.Abs(NN);
                VN = -0.2 * System.Math.Abs(NN);
                tzd2 = 0;
            }
            else if (ZL >= 0)
            {
                TEX1.WriteLine("+0.056N]$\\\\[9pt]");
                // Seismic compression uses 0.056 with the same tzd1 ceiling computed for the
                // static case.
                if (1e3F * ZL < tzd1)
                {
                    V = Ag + 0.056 * System.Math.Abs(1e3F * ZL);
                    VN = 0.056 * System.Math.Abs(1e3F * ZL);
                    tzd2 = 1e3F * ZL;
                }
                else if (1e3F * ZL > tzd1)
                {
                    V = Ag + 0.056 * tzd1;
                    VN = 0.056 * tzd1;
                    tzd2 = tzd1;
                }
            }
            // Seismic stirrup term fyv·Asv·h0/s, without the static 1.25 factor.
            Vw = n * Asv * h0 / (JS);
            ssw.WriteLine(" Vs=Fyv×Asv×h0/s={0,5:F0}×{1,7:F1}×{2,4}/{3,4}={4,9:F2}N", n, Asv, h0, JS, Vw);
            // The whole sum, including a negative tension term, is divided by γRa.
            Vcal = (V + Vw)/ZRA;
            ssw.Close();
            TEX1.WriteLine("\\indent$=\\frac{{1}}{{{0,7:F4} }}[\\frac{{0.16}}{{{1,4:F2}+1.5}}\\times{2,4:F1}\\times{3,4}\\times{4,4}+{5,4:F0}\\times\\frac{{{6,7:F1} }}{{{7,4}}}\\times{8,4}+0.056\\times{9,12:F0}]$\\\\[9pt]",
                ZRA, rr, fc, IB, IH - IA, n, JZS * Rcmjpj1.FASGJ(IDG), JS, IH - IA, tzd2);
            www = File.Open("text8.tex", FileMode.Append, FileAccess.Write);
            ssw = new StreamWriter(www);
            TEX1.WriteLine("\\indent$={0,9:F2}kN$\\\\[9pt]", Vcal / 1e3F);
            if (ZL < 0)
            {
                ssw.WriteLine(" Vcal=(Vc+Vn+Vs)/γRa=({0,9:F2}-{1,9:F2}+{2,9:F2})/{3,6:F4}={4,9:F2}kN",
                    Ag / 1e3F, System.Math.Abs(VN) / 1e3F, Vw / 1e3F, ZRA, Vcal / 1e3F);
            }
            else if (ZL >= 0)
            {
                ssw.WriteLine(" Vcal=(Vc+Vn+Vs)/γRa=({0,9:F2}+{1,9:F2}+{2,9:F2})/{3,6:F4}={4,9:F2}kN",
                   Ag / 1e3F, VN / 1e3F, Vw / 1e3F, ZRA, Vcal / 1e3F);
            }
            if (ZL < 0)
            {
                // In tension the capacity is raised to the stirrup term alone when the divided sum
                // falls below it, and this happens before the section cap.
                if (Vcal < Vw) //式左值小于Vw, 应按右值计算
                {
                    Vcal = Vw;
                    ssw.WriteLine(" 公式右端小于FyvAsvh0/sY={0,9:F2}kN, 取此值做为抗力值", Vw / 1e3F);
                    TEX1.WriteLine("公式右端小于$f_{{yv}}A_{{sv}}h_0/s={0,9:F2}kN$,\\ 取此值做为抗力值\\\\[9pt]", Vw / 1e3F);
                }
            }
            // Reports [V] and Vcal before the seismic cap is applied.
            sm = $" [Vy]={tstat / 1e3,8:F1} kN; 计算值Vcal={Vcal / 1e3,8:F1}kN";
            StaticParameter.TXT = sm;
            // Seismic cap: Vcal becomes min(Vcal, [V]) using the γRa-scaled limit.
            if (Vcal < tstat)
            {

            }
            else
            {
                Vcal = tstat;
            }
            ssw.WriteLine(" Vu取[Vy]和计算值Vcal的较小者，即Vu={0,9:F2}kN", Vcal / 1e3F);
            TEX1.WriteLine("$V_u$取$[V_y]$和计算值$V_{{cal}}$的较小者，即$V_u={0,9:F2}kN$\\\\[9pt]", Vcal / 1e3F);
            // Final summary in kN with the static Vu and the capped seismic value.
            sm = $"静载下Vu={Vu / 1e3,9:F2}, 地震下Vu={Vcal / 1e3,9:F2}kN";
            StaticParameter.TXT = sm;

            TEX1.WriteLine("\\end{document}");
            // Closing both writers flushes their buffered text to temp9.tex and text8.tex.
            TEX1.Close();
            ssw.Close();
        }
    }
}

/*
 * Computes the midspan deflection of a simply supported reinforced concrete beam strengthened with
 * steel-wire-rope mesh and polymer mortar, and reports each step twice: as plain text appended to
 * text8.tex, and as LaTeX appended in GB2312 to temp9.tex. Material constants come from lookup
 * helpers, and the original section's short-term stiffness and reinforcement ratios come from
 * Rcmdefle.DEFLE. The deflection under the pre-strengthening moment (f1) uses the original
 * section, and the deflection under the later moment increment (f2) uses the strengthened section.
 * The writers are closed before DEFLE and reopened in append mode afterwards, and the total f1+f2
 * is left in StaticParameter.TXT.
 */
using System;
using System.IO;
using System.Windows;

namespace RalreLor
{
    internal class Scsf605
    {
        /// <summary>
        /// Lengths are in mm and moments in kN·m; each moment is multiplied by 1e6 to get N·mm
        /// before use. ISS selects the rope wire strength, JS and MH are the bottom and per-side
        /// rope counts, and ERW is the rope modulus.
        /// </summary>
        public static void SCSF605(string NMGJ, int IB, int IH, int IBF, int IHF,
                                    int IA, int IAB, int IT,
                                    int ICS, int IS0, int ISS, int JS, int KS, int MH,
                                    int LH0,
                                    float DG,
                                    double AS0, double ASB,
                                    double XM0, double XMQ,
                                    double ERW)
        {
            int I, J;
            double FTK, EC, ES0, FY;
            double F1, F_;
            double AS, ASW0, ASW1;
            double BS, BL, SITAC, T;
            double AH;
            double ITLT, FAI, PRO, RHOT;
            double SMUSQ, PSI;
            double RWS;
            double ASV;
            double Lmax, Max;
            string NMGJ1, NMGJ2;
            int ICC;
            string Str3;

            double dgq = 0.0;
            Str3 = "";


            // Effective depth h − a of the original section; it is replaced by the strengthened
            // section's depth once the new reinforcement centroid is known.
            AH = IH - IA;

            // BS first holds b + 2t for the flange test further down; the post-strengthening
            // short-term stiffness later overwrites it, so that test must stay ahead of the
            // stiffness line.
            BS = IB + 2 * IT;   //梁的截面宽度
            T = IH + 0.5 * DG;
            ICC = ICS;

            // Création du fichier LATEX

            // Définition des caractéristiques du fichier LATEX
            FileStream myEXFile = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
            // Opening with FileMode.Create and closing at once truncates text8.tex, so every later
            // append starts from an empty file.
            StreamWriter MyEXWriter = new StreamWriter(myEXFile);
            MyEXWriter.Close();

            FileStream myFile = System.IO.File.Open("text8.tex", FileMode.Append, FileAccess.Write);
            StreamWriter MyWriter = new StreamWriter(myFile);
            //标准值FTK值

            FTK = Rallaren0.GETFTK(ICC);
            // Ec and fy are looked up from the concrete grade (ICC copies ICS) and the
            // longitudinal steel grade.
            EC = Rcmdefle.GETEC(ICC);
            FY = Rallaren1.GETFY(IS0);
            NMGJ1 = "钢丝绳网片-聚合物砂浆加固(PSCM)梁的挠度计算";
            //注明本工程文件的地址和名称
            Swritex.TEXHEAD2(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 605, NMGJ, NMGJ1);


            //添加第一构件的具体信息
            I = IA;
            // temp9.tex is only appended to and never truncated here, so this method's LaTeX is
            // added after whatever the file already holds.
            FileStream myxtFile = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter MyxtWriter = new StreamWriter(myxtFile, System.Text.Encoding.GetEncoding("GB2312"));
            MyWriter.WriteLine(" PSCM加固梁的挠度计算");

            MyxtWriter.WriteLine("四、输入信息\\\\");
            MyxtWriter.WriteLine("1、原构件信息\\\\");
            MyxtWriter.WriteLine("\\begin{tabbing}");
            // In these formatted WriteLine calls, LaTeX braces are doubled because single braces
            // are format placeholders; calls with no arguments, such as the non-seismic line, keep
            // single braces.
            MyxtWriter.WriteLine("\\hspace{{4em}}\\= 截面宽度：\\ $b={0,4}mm$\\\\", IB);
            MyxtWriter.WriteLine("\\>截面高度：  \\ $h={0,4}mm$\\\\", IH);
            MyxtWriter.WriteLine("\\>截面受压翼缘宽度：\\ $b'_f={0,4}mm$\\\\", IBF);
            MyxtWriter.WriteLine("\\>截面受压翼缘高度：\\ $h'_f={0,4}mm$\\\\", IHF);
            MyxtWriter.WriteLine("\\>受拉钢筋合力点至砼近边距离：\\ $a={0,3}mm$\\\\", IA);
            MyxtWriter.WriteLine("\\>受压钢筋合力点至砼近边距离：\\ $a'={0,3}mm$\\\\", IAB);
            MyxtWriter.WriteLine("\\>受拉钢筋截面积：\\ $A_s={0,7:F1}mm^2$\\\\", AS0);
            MyxtWriter.WriteLine("\\>受压钢筋截面积：\\ $A'_s={0,7:F1}mm^2$\\\\", ASB);
            MyxtWriter.WriteLine("\\>混凝土强度等级：\\ C{0,2}\\\\", ICS);
            MyxtWriter.WriteLine("\\>纵向钢筋强度等级：\\ {0,4}\\\\", IS0);
            MyxtWriter.WriteLine("\\>简支梁跨度 \\ $l_0={0,6}mm$\\\\", LH0);
            MyxtWriter.WriteLine("\\end{tabbing}");



            //添加第二构件的信息
            MyxtWriter.WriteLine("2、加固信息\\\\");
            MyxtWriter.WriteLine("\\begin{tabbing}");
            MyxtWriter.WriteLine("\\hspace{{4em}}\\= 复合砂浆厚度：  \\ t={0,3}mm\\\\", IT);
            // ISS values 1 to 5 map to wire strengths of 1000, 1050, 1100, 1200 and 1670 MPa; any
            // other value falls back to 1000, the same as 1.
            if (ISS == 1)
            {
                dgq = 1000;
            }
            else if (ISS == 2)
            {
                dgq = 1050;
            }
            else if (ISS == 3)
            {
                dgq = 1100;
            }
            else if (ISS == 4)
            {
                dgq = 1200;
            }
            else if (ISS == 5)
            {
                dgq = 1670;

            }
            else
            {
                dgq = 1000;
            }
            MyxtWriter.WriteLine("\\>钢丝绳网钢丝强度{0,5:F0}MPa\\\\", dgq);
            MyWriter.WriteLine(" 钢丝绳网钢丝强度{0,5:F0}MPa", dgq);

            MyxtWriter.WriteLine("\\>钢筋网片的钢筋直径：  \\ $d={0,5:F1}mm$\\\\", DG);
            MyxtWriter.WriteLine("\\>梁底钢筋网片的网筋根数：  \\ {0,3}根\\\\", JS);
            MyxtWriter.WriteLine("\\>钢筋网片的钢筋间距（梁侧）：  \\ {0,3}mm\\\\", KS);
            MyxtWriter.WriteLine("\\>梁一侧面钢绞线根数：={0,3}\\\\", MH);


            // The first text8.tex writer is closed so that a second append stream can be opened on
            // the same file just below.
            MyWriter.Close();
            //计算钢筋网片的奖量
            RWS = Scsb801.FASGD(DG);

            ES0 = Rallaren0.GETES(IS0);

            FileStream myFile2 = System.IO.File.Open("text8.tex", FileMode.Append, FileAccess.Write);
            StreamWriter MyWriter2 = new StreamWriter(myFile2);
            J = JS;

            MyxtWriter.WriteLine("\\>加固用纵筋根数：梁底{0,2}根；\\ 单梁侧{1,2}根\\\\", J, MH);
            MyxtWriter.WriteLine("\\end{tabbing}");

            MyxtWriter.WriteLine("3、荷载和地震设防信息\\\\");
            MyxtWriter.WriteLine("\\begin{tabbing}");
            MyxtWriter.WriteLine("\\hspace{4em}\\= 非抗震设计\\\\");
            MyWriter2.WriteLine(" 非抗震设计");
            MyxtWriter.WriteLine("\\>加固前卸载后标准组合计算的弯矩值$M_{{0q}}={0,9:F2}kN\\bullet m$\\\\", XM0);
            MyxtWriter.WriteLine("\\>按荷载准永久组合计算的弯矩值$M_{{q}}={0,9:F2}kN\\bullet m$\\\\", XMQ);
            MyxtWriter.WriteLine("\\end{tabbing}");

            MyxtWriter.WriteLine("五、计算系数\\\\");

            // Bottom rope area is count × single-rope area; the side area counts both faces, hence
            // 2 × MH.
            ASW0 = J * RWS;     //梁底一层钢绞线面积
            ASW1 = 2 * MH * RWS;    //一侧钢绞线面积

            // Modular ratio αE = Es/Ec; for example, 2.0e5 / 3.0e4 ≈ 6.67.
            ITLT = ES0 / EC;

            //计算相应的系数



            MyxtWriter.WriteLine("\\hspace{{2em}}1、原纵筋弹性模量$E_{{s}}={0,9:F0}N/mm^2$\\\\", ES0);
            MyxtWriter.WriteLine("\\hspace{{2em}}2、混凝土弹性模量$E_{{c}}={0,9:F0}N/mm^2$\\\\", EC);
            MyxtWriter.WriteLine("\\hspace{{2em}}3、钢筋网片的钢筋弹性模量$E_{{rw}}={0,9:F0}N/mm^2$\\\\", ERW);
            MyxtWriter.WriteLine("\\hspace{{2em}}4、混凝土抗拉强度标准值\\ $f_{{tk}}={0,5:F2}N/mm^2$\\\\", FTK);



            MyxtWriter.WriteLine("六、计算\\\\");
            MyWriter2.WriteLine(" b={0,5:F0}; h={1,4}; a={2,2}; ho={3,5:F0}; T={4,3}mm", BS, IH, IA, AH, IT);
            MyWriter2.WriteLine(" As={0,7:F1}, A's={1,8:F1}mm^2", AS0, ASB);
            //计算加固前梁的刚度

            MyxtWriter.WriteLine("1、计算加固前梁短期刚度\\\\[9pt]");
            F1 = IBF;
            F_ = IHF;
            // Both writers are flushed and closed before DEFLE; the same files are reopened in
            // append mode right after it.
            MyxtWriter.Close();
            MyWriter2.Close();
            // DEFLE works on the original section and flange dimensions and returns ρ, ρ', and the
            // short-term stiffness in BL, which is divided by θ just below.
            Rcmdefle.DEFLE(IB, IH, IA, ICS, AS0, ASB, 0, 0, F1, F_, ES0, LH0, XM0, out PRO, out RHOT, out BL);


            FileStream myxtFile2 = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter MyxtWriter2 = new StreamWriter(myxtFile2, System.Text.Encoding.GetEncoding("GB2312"));

            FileStream myFile1 = System.IO.File.Open("text8.tex", FileMode.Append, FileAccess.Write);
            StreamWriter MyWriter1 = new StreamWriter(myFile1);
            MyxtWriter2.WriteLine("2、计算加固前梁长期刚度\\\\[9pt]");
            // 按混凝土规范8.2.2规定，可取θ=2.0，并按荷载效应的准永久组合计算
            //按本规范附录C.2.2
            SITAC = 1.6 + 0.4 * (1 - RHOT / PRO);
            // θ = 1.6 + 0.4(1 − ρ'/ρ); for example, ρ' = 0.005 and ρ = 0.01 give 1.8, and no
            // compression steel gives 2.0.
            MyxtWriter2.WriteLine("$\\theta=1.6+0.4(1-\\frac{{\\rho'}}{{\\rho}})=1.6+0.4(1-\\frac{{{0,6:F4} }}{{{1,6:F4} }})={2,5:F3}$\\\\[9pt]", RHOT, PRO, SITAC);
            MyWriter1.WriteLine(" ρ'/ρ={0,6:F3} θ={1,5:F3}", RHOT / PRO, SITAC);
            //LH0==原简支梁的长度

            //原构件长期刚度
            BL = BL / SITAC;
            MyxtWriter2.WriteLine("长期刚度$B_l=B_s/\\theta={0,11:F3}\\times10^{{12}}N\\bullet mm^2$\\\\[9pt]", BL / 1e12);
            MyWriter1.WriteLine(" 长期刚度Bl=(短期刚度/θ)={0,9:F3}×10^12N·mm^2", BL / 1e12);

            // f1 = 5 M l0² / (48 Bl) in mm; for example, M = 100 kN·m, l0 = 6000 mm and Bl = 1e13
            // N·mm² give 5e8·3.6e7/4.8e14 = 37.5 mm, reported as l0/160.
            FAI = 5 * XM0 * 1e6 * LH0 * LH0 / (48 * BL);
            MyxtWriter2.WriteLine("3、加固前简支梁跨中挠度\\\\[9pt]");
            MyxtWriter2.WriteLine("$f_1=\\frac{{5M_ql^2_0}}{{48B_l}}=\\frac{{5\\times{0,7:F2}\\times10^6\\times{1,6:F0}^2}}{{48\\times{2,12:F3}\\times10^{{12}}}}={3,12:F3}mm;\\ f_{{max}}=l_0/{4,9:F1}$\\\\[9pt]",
                                        XM0, LH0, BL / 1e12, FAI, LH0 / FAI);
            MyWriter1.WriteLine(" 加固前简支梁跨中挠度f1=5Mq×Lo×Lo/(48B)={0,9:F3}mm; Fmax=Lo/{1,9:F1}", FAI, LH0 / FAI);


            MyxtWriter2.WriteLine("4、计算加固后梁刚度和跨中挠度\\\\[9pt]");
            MyxtWriter2.WriteLine("按GB50367-2013第13.2.8节\\\\[9pt]");
            MyxtWriter2.WriteLine("梁底$A_{{rw0}}={0,3}\\times{1,6:F2}={2,8:F1}mm^2,\\ ", J, RWS, ASW0);
            MyxtWriter2.WriteLine("$梁侧$A_{{rw1}}={0,3}\\times{1,6:F2}={2,8:F1}mm^2$\\\\[9pt]", 2 * MH, RWS, ASW1);

            ASV = ASW0 + ASW1;

            MyxtWriter2.WriteLine("新增纵向受拉钢丝绳网片截面面积$A_{{rw}}=A_{{rw0}}+A_{{rw1}}={0,8:F1}N/mm^2$\\\\[9pt]", ASV);
            // Rope area is converted to equivalent steel by the modulus ratio; for example, 100
            // mm² at ERW = 1.4e5 and Es = 2e5 adds 70 mm².
            AS = AS0 + ASV * ERW / (ES0);
            MyxtWriter2.WriteLine("$A_s=A_{{s0}}+\\frac{{E_{{rw}}}}{{E_{{s0}}}}A_{{rw}}={0,7:F1}+\\frac{{{1,9:F0} }}{{{2,9:F0} }}\\times{3,7:F1}={4,7:F1}mm^2$\\\\[9pt]", AS0, ERW, ES0, ASV, AS);


            // T is the centroid of all tension reinforcement, measured from the mortar's bottom
            // face and weighted by strength × area. Original bars sit at a + t, bottom ropes at
            // t/2, and side ropes at t/2 + (MH+1)·KS/2. Example: a=40, t=25, fy=360, As0=1000,
            // ASW0=50, no side ropes, 1000 MPa gives (23.4e6 + 0.625e6)/410000 ≈ 58.6 mm.
            T = ((IA + IT) * FY * AS0 + 0.5 * IT * dgq * ASW0 + (0.5 * IT + 0.5 * (MH + 1) * KS) * dgq * ASW1) / (FY * AS0 + dgq * ASV);
            MyxtWriter2.WriteLine("钢筋重心至梁底距离$=\\frac{{(a+t)f_yA_{{s0}}+tf_{{rw}}A_{{sm}}/2+[t+(m+1)s]f_{{rw}}A_{{sm1}}/2}}{{f_yA_{{s0}}+f_{{rw}}A_{{sm}}}}={0,7:F1}mm^2$\\\\[9pt]", T);

            // The mortar layer deepens the section, so h0 = h + t − T.
            AH = IH + IT - T;

            MyxtWriter2.WriteLine("加固截面有效高度$h_0={0,8:F1}mm$\\\\[9pt]", AH);
            // ρ for the strengthened section uses the web width b, not b + 2t.
            PRO = AS / (IB * AH);

            MyxtWriter2.WriteLine("$\\rho=\\frac{{A_{{s}}}}{{bh_0}}=\\frac{{{0,7:F1} }}{{{1,4}\\times{2,6:F1} }}={3,7:F4}$\\\\[9pt]", AS, IB, AH, PRO);

            // ρte uses half of the enlarged depth h + t and is floored at 0.01 below.
            RHOT = AS / (0.5 * IB * (IH + IT));
            MyxtWriter2.WriteLine("$\\rho_{{te}}=\\frac{{A_s}}{{0.5b(h_1+t)}}=\\frac{{{0,7:F1} }}{{0.5\\times{1,4}\\times{2,4}}}={3,7:F4}$\\\\[9pt]", AS, IB, IH + IT, RHOT);
            MyWriter1.WriteLine(" ρte=As/[0.5b(h+t)]={0,7:F1}/[0.5×{1,4}×{2,4}]={3,7:F4}", AS, IB, IH + IT, RHOT);
            if (RHOT < 0.01)
            {
                MyxtWriter2.WriteLine("$\\rho_{te}<0.01$,\\ 取$\\rho_{te}=0.01$\\\\[9pt]");
                RHOT = 0.01;
                MyWriter1.WriteLine(" ρte<0.01, 取 ρte=0.01");
            }

            // σsq uses the full quasi-permanent moment Mq on the strengthened section, in N/mm².
            SMUSQ = XMQ * 1e6 / (0.87 * AH * AS);
            MyxtWriter2.WriteLine("$\\sigma_{{sq}}=\\frac{{M_q}}{{0.87h_{{0}}A_{{s}}}}=\\frac{{{0,8:F2}\\times10^6}}{{0.87\\times{1,6:F1}\\times{2,7:F1} }}={3,5:F1}N/mm^2$\\\\[9pt]",
                                        XMQ, AH, AS, SMUSQ);
            MyWriter1.WriteLine(" σsq=Mq/(0.87h0×As)={0,8:F2}×10^6/(0.87×{1,6:F1}×{2,7:F1})={3,5:F1}N/mm^2", XMQ, AH, AS, SMUSQ);

            // ψ is clamped to [0.2, 1.0] below; for example, ftk = 2.01, ρte = 0.01 and σsq = 200
            // give 1.1 − 0.65·2.01/2 ≈ 0.447, so it is kept.
            PSI = 1.1 - 0.65 * FTK / (RHOT * SMUSQ);
            MyxtWriter2.WriteLine("$\\psi=1.1-0.65\\frac{{f_{{tk}}}}{{\\rho_{{te}}\\sigma_{{sq}}}}=1.1-0.65\\times\\frac{{{0,4:F2} }}{{{1,6:F4}\\times{2,5:F1} }}={3,9:F4}$\\\\[9pt]",
                                        FTK, RHOT, SMUSQ, PSI);
            MyWriter1.WriteLine(" ψ=1.1-0.65Ftk/(ρte×σsq)=1.1-0.65×{0,4:F2}/({1,6:F4}×{2,5:F1})={3,9:F4}",
                                    FTK, RHOT, SMUSQ, PSI);
            if (PSI < 0.2)
            {
                MyxtWriter2.WriteLine("$\\psi<0.2$,\\ 取$\\psi=0.2$\\\\[9pt]");
                PSI = 0.2;
                MyWriter1.WriteLine(" ψ<0.2, 取 ψ=0.2");
            }
            else if (PSI > 1.0)
            {
                MyxtWriter2.WriteLine("$\\psi>1.0$,\\ 取$\\psi=1.0$\\\\[9pt]");
                PSI = 1.0;
                MyWriter1.WriteLine(" ψ>1.0, 取 ψ=1.0");
            }

            //计算γ'f
            if (IBF < BS)
            {
                // Reached when the flange is narrower than b + 2t; the section is then treated as
                // rectangular, with γ'f = 0.
                F_ = 0;
                MyxtWriter2.WriteLine("矩形截面$\\gamma'_f=0$\\\\[9pt]");
                MyWriter1.WriteLine(" 矩形截面,受压翼缘截面面积与腹板有效面积的比值γ'f=0");
            }
            else
            {
                // When h'f exceeds 0.2 h0, the flange thickness is capped at 0.2 h0, so h0 cancels
                // and γ'f = 0.2(b'f − b)/b.
                if (IHF > 0.2 * AH)
                {
                    F_ = 0.2 * (IBF - IB) / IB;
                    MyxtWriter2.WriteLine("由于$h'_f>0.2h_0,\\ \\gamma'_f=\\frac{{0.2h_0(b'_f-b)}}{{bh_0}}=\\frac{{0.2({0,4}-{1,4})}}{{{2,4}}}={3,5:F3}$\\\\[9pt]",
                                                IBF, IB, IB, F_);
                }
                else
                {
                    // Example: h'f = 100, b'f = 600, b = 250 and h0 = 500 give 100·350/125000 =
                    // 0.28.
                    F_ = IHF * (double)(IBF - IB) / (IB * AH);
                    MyxtWriter2.WriteLine("$\\gamma'_f=\\frac{{h'_f(b'_f-b)}}{{bh_0}}=\\frac{{{0,4}\\times({1,4}-{2,4})}}{{{3,4}\\times{4,6:F1} }}={5,5:F3}$\\\\[9pt]",
                                                IHF, IBF, IB, IB, AH, F_);
                }
                MyWriter1.WriteLine(" 有受压翼缘截面γ'f={0,7:F3}", F_);
            }



            // The 1.9 printed here is a fixed literal and takes no part in any calculation.
            MyWriter1.WriteLine(" Es={0,8:F0}MPa; Ftk={1,4:F2}MPa; ψ={2,5:F3}; αcr={3,4:F2}", ES0, FTK, PSI, 1.9);
            //计算加固后的刚度
            BS = ES0 * AS * AH * AH / (1.15 * PSI + 0.2 + 6 * ITLT * PRO / (1 + 3.5 * F_));
            MyWriter1.WriteLine(" 短期刚度分母={0,11:F4}", 1.15 * PSI + 0.2 + 6 * ITLT * PRO);
            MyWriter1.WriteLine(" 短期刚度Bs={0,11:E4}N·mm^2", BS);
            MyxtWriter2.WriteLine("加固后短期刚度$B_s=\\frac{E_{s0}A_sh^2_0}{1.15\\psi+0.2+\\frac{6\\alpha\\rho}{1+3.5\\gamma'_f}}$\\\\[9pt]");
            MyxtWriter2.WriteLine("$B_s=\\frac{{{0,7:F0}\\times{1,6:F1}\\times{2,6:F1}^2}}{{1.15\\times{3,5:F3}+0.2+\\frac{{6\\times{4,4:F2}\\times{5,6:F4} }}{{1+3.5\\times{6,5:F3} }}}}={7,12:F3}\\times10^{{12}}N\\bullet mm^2$\\\\[9pt]",
                                            ES0, AS, AH, PSI, ITLT, PRO, F_, BS / 1e12);
            // ρ' is recomputed against the strengthened h0 so that θ reflects the new section.
            RHOT = ASB / (IB * AH);
            // 按混凝土规范8.2.2规定，可取θ=2.0，并按荷载效应的准永久组合计算
            //按本规范附录C.2.2
            SITAC = 1.6 + 0.4 * (1 - RHOT / PRO);
            MyxtWriter2.WriteLine("$\\theta=1.6+0.4(1-\\frac{{\\rho'}}{{\\rho}})=1.6+0.4(1-\\frac{{{0,6:F4} }}{{{1,6:F4} }})={2,5:F3}$\\\\[9pt]", RHOT, PRO, SITAC);
            MyWriter1.WriteLine(" ρ'/ρ={0,6:F3} θ={1,5:F3}", RHOT / PRO, SITAC);
            BL = BS / SITAC;
            MyxtWriter2.WriteLine("长期刚度$B_l=B_s/\\theta={0,11:F3}\\times10^{{12}}N\\bullet mm^2$\\\\[9pt]", BL / 1e12);
            MyWriter1.WriteLine(" 长期刚度Bl=Bs/θ={0,11:F3}×10^12N·mm^2", BL / 1e12);

            // f2 uses only the moment increment Mq − M0, because M0 was already carried by the
            // unstrengthened beam in f1; it comes out negative if XMQ is below XM0.
            Max = 5 * (XMQ - XM0) * 1e6 * LH0 * LH0 / (48 * BL);
            MyxtWriter2.WriteLine("$f_2=\\frac{{5(M_q-M_{{0k}})l^2_0}}{{48B_l}}=\\frac{{5\\times({0,7:F2}-{1,7:F2})\\times10^6\\times{2,6:F0}^2}}{{48\\times{3,12:F3}\\times10^{{12}}}}={4,9:F3}mm$\\\\[9pt]",
                                            XMQ, XM0, LH0, BL / 1e12, Max);

            MyWriter1.WriteLine(" 加固后简支梁跨中挠度f2=5(Mq-Mok)×Lo×Lo/(48B)={0,9:F3}mm", Max);

            // The total deflection adds the two stages, each computed with its own long-term
            // stiffness.
            Lmax = FAI + Max;
            MyxtWriter2.WriteLine("总挠度$f=f_1+f_2={0,9:F3}+{1,9:F3}={2,9:F3}mm$\\\\[9pt]", FAI, Max, Lmax);
            MyWriter1.WriteLine(" 总挠度f=f1+f2={0,9:F3}+{1,9:F3}={2,9:F3}mm", FAI, Max, Lmax);
            NMGJ2 = string.Format("总挠度Fmax={0,9:F3}mm", Lmax);

            // The summary string is left in StaticParameter.TXT, where other code can read the
            // result.
            StaticParameter.TXT = NMGJ2;



            // \end{document} is written to temp9.tex, so this method's LaTeX closes the document.
            MyxtWriter2.WriteLine("\\end{document}");
            MyWriter1.Close();
            MyxtWriter2.Close();
        }
    }
}

/*
 * Checks the load capacity of a concrete deviator block for an external prestressing tendon, and
 * draws a fixed sketch for the report. RALLAREN403 takes the block's geometry, its stirrup area
 * and grade, and the tendon force and angles. It derives the horizontal and vertical design
 * actions and checks them against one shear capacity and two tensile moment capacities. It appends
 * a LaTeX calculation sheet to temp9.tex and writes a short plain-text summary to text8.tex. The
 * overall verdict goes into StaticParameter.TXT. ZXKFIG draws a 1000×1000 sketch and saves it as
 * bar1.jpg.
 */
using SixLabors.Fonts;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Drawing;
using SixLabors.ImageSharp.Drawing.Processing;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Processing;
using System;
using System.IO;
using System.Numerics;
using System.Text;
using RalreLor;

namespace CALLAREL
{
    class Rallaren403
    {
        //预应力筋转向块承载力复核
        public static void RALLAREN403(string NMGJ, int IA, int ID1,int ID2,int IB2, int ISS, double AS, double BETA, double GAM0,double THET, double ZL)  
        {
            // Forces are in kN, lengths in mm and FSD in MPa (N/mm²), so several products below
            // are scaled by 1000 or 10^6 to compare like units.
            double FSD,S,ETO,VHD,VND,YITA,VDPS,VD,VDD,BDO,BPS,ES,ESD,VDS,VDSD;
            int K,IM,IN;
            string TXT="";
            S=AS; K=IA;FSD=RalreLor.Rallaren0.GETES(ISS);
            // IM counts failed tensile checks (0 to 2) and IN flags a failed shear check (0 or 1);
            // together they select the final verdict.
            IM=0; IN=0;
             string C8="预应力筋转向块承载力复核";
            // The header and figure routines run before this method opens temp9.tex for appending.
            RalreLor.Swritex.TEXHEADD(DateTime.Now.Year,DateTime.Now.Month,DateTime.Now.Day,RalreLor.StaticParameter.KEYID,RalreLor.StaticParameter.NMGJ,C8);
            Sdbfigtex.TEXFIG0403(IB2);
           
            // temp9.tex is appended to in GB2312, so earlier content is kept; text8.tex is
            // recreated on every call and uses the writer's default encoding.
            FileStream OUTFILE = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter OUTSTREAMER = new StreamWriter(OUTFILE, Encoding.GetEncoding("GB2312"));
            FileStream OUTFILE7 = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
            StreamWriter OUTSTREAMER7 = new StreamWriter(OUTFILE7);
            OUTSTREAMER.WriteLine("四、输入信息\\\\");
            OUTSTREAMER.WriteLine("1、构件信息\\\\");
	        OUTSTREAMER.WriteLine("\\begin{tabbing}");
            // These lines pass format arguments, so literal LaTeX braces are doubled ({{ }});
            // {0,4} right-aligns the value in four characters.
            OUTSTREAMER.WriteLine("\\hspace{{4em}}\\=\\ 转向块沿筋方向长：\\ $b_2={0,4}mm$\\\\",IB2);
	        OUTSTREAMER.WriteLine("\\>钢管转向器形心距混凝土板表面的竖直距离：  \\ $d_{{1}}={0,4}mm$\\\\",ID1);
	        OUTSTREAMER.WriteLine("\\>转向块内箍筋合力沿纵桥向的偏心距：\\ $d_2={0,4}mm$\\\\",ID2);
	        // Grades above 300 are labelled HRB and the rest R; only the label changes.
	        if(ISS>300) 
            {OUTSTREAMER.WriteLine("\\>钢筋强度等级：  \\ HRB{0,3}\\\\",ISS);}
	        else
	        {OUTSTREAMER.WriteLine("\\>钢筋强度等级：  \\ R{0,3}\\\\",ISS);}
	        OUTSTREAMER.WriteLine("\\>转向块内一侧箍筋总截面积：\\ $A_s=A'_s={0,7:F1}mm^2$\\\\",AS);
	        OUTSTREAMER.WriteLine("\\>转向块内一侧箍筋合力点至砼截面近边距离：\\ $a_s1=a'_s={0,3}mm$\\\\",IA);
	        OUTSTREAMER.WriteLine("\\end{tabbing}");
            // The design strength used below is 0.8 times what GETFSD returns for ISS, and it
            // replaces the value assigned at the start.
            FSD=0.8*RalreLor.RcmTROS0.GETFSD(ISS);
	        OUTSTREAMER.WriteLine("2、作用信息\\\\");
	        OUTSTREAMER.WriteLine("\\begin{tabbing}");
	        OUTSTREAMER.WriteLine("\\hspace{{4em}}\\=\\ 体外预应力束的永存预加力： \\ $N_{{p,e}}={0,8:F1}kN$\\\\",ZL);
	        OUTSTREAMER.WriteLine("\\>桥梁结构的重要性系数： \\ $\\gamma_{{0}}={0,8:F1}$\\\\",GAM0);
	         OUTSTREAMER7.WriteLine("  桥梁结构的重要性系数γ0={0,4:F1},非抗震设计",GAM0);
            OUTSTREAMER7.WriteLine(" Fsd={0,4:F0}MPa, As={1,9:F1}mm^2", FSD,AS);
	        OUTSTREAMER.WriteLine("\\end{tabbing}");
             OUTSTREAMER7.WriteLine(" 既有钢筋:As={0,7:F1}mm^2; A's={1,7:F1}mm^2", AS,AS);


	        OUTSTREAMER.WriteLine("五、计算系数\\\\");
	        OUTSTREAMER.WriteLine("\\hspace{{2em}}1、原钢筋抗拉、抗压强度$f_{{sd}}={0,4:F0}N/mm^2$\\\\",FSD);
	        OUTSTREAMER.WriteLine("\\hspace{{3.5em}}体外预应力束在竖直平面内的弯起角度$\\theta_e={0,5:F1}^\\circ$\\\\",THET);
	        OUTSTREAMER.WriteLine("\\hspace{{3.5em}}体外预应力束在水平面内的弯转角度$\\beta_e={0,5:F1}^\\circ$\\\\",BETA);
	       
	        OUTSTREAMER.WriteLine("六、计算\\\\");
	        OUTSTREAMER.WriteLine("\\hspace{2em}1、转向装置的水平作用效应\\\\[9pt]");
	        OUTSTREAMER7.WriteLine(" 1、转向装置的水平作用效应");
	        OUTSTREAMER7.WriteLine(" 转向装置的水平作用设计值");
 	        OUTSTREAMER.WriteLine("转向装置的水平作用设计值\\\\[7pt]");
	        // Degrees are converted with 3.1416 rather than Math.PI, so the results differ
	        // slightly from exact trigonometry.
	        ETO = 3.1416 * THET / 180;
	        // This line has no format arguments, so WriteLine writes it literally and single
	        // braces are correct here.
	        OUTSTREAMER.WriteLine("$N_{hd}=1.3N_{p,e}\\sqrt{1-2cos\\theta_ecos\\beta_e+cos^2\\theta_e}$\\\\[9pt]");
	        // With βe = 0 the root reduces to 1−cosθe; for θe = 10° and Npe = 1000 kN, Nhd =
	        // 1.3×1000×0.0152 ≈ 19.7 kN, while Nvd below is 1.3×1000×sin10° ≈ 225.7 kN.
	        VHD = 1.3 * ZL * Math.Sqrt(1 - 2 * Math.Cos(ETO) * Math.Cos(3.1416 * BETA / 180d) + Math.Pow(Math.Cos(ETO), 2d));
	        OUTSTREAMER.WriteLine("\\indent$=1.3\\times{0,9:F1}\\times\\sqrt{{1-2\\times cos{1,7:F1}^\\circ cos{2,7:F1}^\\circ+cos^2{3,7:F1}^\\circ}}={4,7:F1}kN$\\\\[9pt]",ZL,THET,BETA,THET,VHD);
	        OUTSTREAMER7.WriteLine(" Nhd=1.3×Npe√(1-2cosθe×cosβe+cos^2θe)={0,7:F1}kN",  VHD);
	        OUTSTREAMER7.WriteLine(" 转向装置的竖向作用设计值");
	        OUTSTREAMER.WriteLine("转向装置的竖向作用设计值\\\\[7pt]");
	        VND = 1.3 * ZL * Math.Sin(ETO);
	        OUTSTREAMER.WriteLine("$N_{{vd}}=1.3N_{{p,e}}sin\\theta_e=1.3\\times{0,9:F1}\\times sin{1,7:F1}^\\circ={2,9:F2}kN$\\\\[9pt]",ZL,THET,VND);
            OUTSTREAMER7.WriteLine(" Nvd=1.3×Npe×sinθe={0,7:F2}kN", VND);
            OUTSTREAMER7.WriteLine(" 2、混凝土转向块承载力计算");
	        OUTSTREAMER.WriteLine("\\hspace{2em}2、混凝土转向块承载力计算\\\\[9pt]");
	        OUTSTREAMER7.WriteLine(" (1)转向块抗剪承载力计算");
	        OUTSTREAMER.WriteLine("(1)转向块抗剪承载力计算\\\\[7pt]");
	        OUTSTREAMER.WriteLine("由剪拉作用引起的环向箍筋抗剪承载力降低系数$\\varphi_v$\\\\[7pt]");
	        // With Nvd = 0, φv = 1/√3 ≈ 0.577; as Nvd grows relative to Nhd, φv drops toward zero.
	        VDS = 1d / Math.Sqrt(3d + Math.Pow(VND / VHD, 2d));
	        OUTSTREAMER7.WriteLine(" φv=1/√{{3+(Nvd/Nhd)^2}}=1/√{{3+({0,7:F2}/{1,7:F2})^2}}={2,7:F2}", VND, VHD, VDS);
	        OUTSTREAMER.WriteLine("$\\varphi_v=\\frac{{1}}{{\\sqrt{{3+(N_{{vd}}/N_{{hd}})^2}}}}=\\frac{{1}}{{\\sqrt{{3+({0,7:F2}/{1,7:F2})^2}}}}={2,7:F2}$\\\\[7pt]",VND, VHD, VDS);
	        // The factor 2 counts both stirrup faces (As = A's). MPa×mm² gives N, so the sum is
	        // divided by 1000 before it is compared with γ0·Nhd in kN.
	        VDSD = VDS * FSD * 2d * AS;
	        OUTSTREAMER.WriteLine("$N_u=\\varphi_vf_{{sd}}\\sum A_s={0,5:F2}\\times{1,4:F0}\\times({2,7:F1}+{3,7:F1})={4,7:F2}kN$\\\\[7pt]",VDS,FSD,AS,AS,VDSD / 1000d);
	        // A shear failure only sets IN; the tensile checks still run.
	        if (VDSD / 1000d >= GAM0 * VHD)
            {
                OUTSTREAMER.WriteLine("$N_u\\geq \\gamma_0N_{{hd}}={0,4:F1}\\times{1,7:F2}={2,7:F2}$,\\ 抗剪承载力满足要求。\\\\[7pt]",GAM0,VHD,GAM0 * VHD);
	        }
	        else
            {
                 OUTSTREAMER.WriteLine("$N_u<\\gamma_0N_{{hd}}={0,4:F1}\\times{1,7:F2}={2,7:F2}$,\\ 抗剪承载力不满足要求。\\\\[7pt]",GAM0,VHD,GAM0 * VHD);
	            IN=1;
	        }
	        OUTSTREAMER.WriteLine("(2)转向块抗拉承载力计算\\\\[7pt]");
	        // (kN×mm)×1000 gives N·mm; the sheet prints it divided by 10^6.
	        BDO = 1000d * (VHD * ID1 + VND * ID2);
	        OUTSTREAMER.WriteLine("$M_d=N_{{hd}}d_1+N_{{vd}}d_2=1000\\times({0,7:F2}\\times{1,4}+{2,7:F2}\\times{3,4})={4,7:F2}\\times10^6N\\bullet mm$\\\\[7pt]",VHD,ID1,VND,ID2,BDO / 1000000d);
	        // e0 = Md/Nvd in mm. If θe is 0, Nvd is 0 and this double division gives infinity or
	        // NaN rather than throwing.
	        VD = BDO / (1000d * VND);
	         OUTSTREAMER.WriteLine("$e_0=\\frac{{M_d}}{{N_{{vd}}}}=\\frac{{{0,7:F2}\\times10^6}}{{{1,7:F2}\\times10^3}}={2,7:F1}mm$\\\\[9pt]",BDO / 1000000d, VND, VD);
            BPS = IB2 - IA;
	        OUTSTREAMER.WriteLine("$b_0=b_2-a_s={0,4}-{1,4}={2,4}mm$\\\\[9pt]",IB2,IA, BPS);
	        OUTSTREAMER.WriteLine("$b'_0=b_2-a'_s={0,4}-{1,4}={2,4}mm$\\\\[9pt]", IB2, IA, BPS);
	        // The cast keeps the half-width exact for odd b2: for example, 501 gives 250.5, not
	        // 250.
	        ES = (double)IB2 / 2 - VD - IA;
        	OUTSTREAMER.WriteLine("$e_s=\\frac{{b_2}}{{2}}-e_0-a_s=\\frac{{{0,4}}}{{2}}-{1,7:F1}-{2,4}={3,7:F1}mm$\\\\[9pt]",IB2,VD,IA,ES);
	        // e's − es = 2e0, so for a positive e0 the second tensile check always faces the
	        // larger eccentricity.
	        ESD = VD + (double)IB2 / 2 - IA;
	        OUTSTREAMER.WriteLine("$e'_s=e_0+\\frac{{b_2}}{{2}}-a_s={0,7:F1}+\\frac{{{1,4}}}{{2}}-{2,4}={3,7:F1}mm$\\\\[9pt]",VD,IB2,IA,ESD);
	        OUTSTREAMER.WriteLine("由剪拉组合作用引起的环向箍筋抗拉承载力降低系数$\\varphi_p$\\\\[7pt]");

	        // With Nhd = 0, φp = 1; a larger Nhd/Nvd ratio lowers it.
	        YITA = 1d / Math.Sqrt(1d + 3d * Math.Pow(VHD / VND, 2d));
	        OUTSTREAMER.WriteLine("$\\varphi_p=\\frac{{1}}{{\\sqrt{{1+3(N_{{hd}}/N_{{vd}})^2}}}}=\\frac{{1}}{{\\sqrt{{1+3({0,7:F2}/{1,7:F2})^2}}}}={2,7:F2}$\\\\[7pt]",VHD,VND,YITA );
	        // The result is in N·mm and is printed divided by 10^6 as kN·m.
	        VDD = YITA * FSD * S * (BPS - K);
	        OUTSTREAMER.WriteLine("$M_{{u1}}=\\varphi_pf_{{sd}}A'_s(b_0-a'_s)={0,5:F2}\\times{1,4:F0}\\times{2,7:F1}\\times({3,4}-{4,4})={5,7:F2}kN\\bullet m$\\\\[9pt]",YITA,FSD,S,BPS,K,VDD / 1000000d);
	        // The right side, 1000·γ0·Nvd·es, converts kN·mm to N·mm so both sides use the same
	        // unit.
	        if (VDD >= 1000d * GAM0 * VND * ES)
            {
                OUTSTREAMER.WriteLine("$M_{{u1}}\\geq \\gamma_0N_{{vd}}e_s={0,4:F1}\\times{1,7:F2}\\times10^3\\times{2,7:F1}={3,7:F2}kN\\bullet m$\\\\[9pt]",GAM0, VND,ES,0.001 * GAM0 * VND * ES);
	            OUTSTREAMER.WriteLine("满足要求！\\\\[9pt]");
	        }
	        else
            {
                OUTSTREAMER.WriteLine("$M_{{u1}}<\\gamma_0N_{{vd}}e_s={0,4:F1}\\times{1,7:F2}\\times10^3\\times{2,7:F1}={3,7:F2}kN\\bullet m$\\\\[9pt]",GAM0, VND,ES,0.001 * GAM0 * VND * ES);
	            OUTSTREAMER.WriteLine("不满足要求！\\\\[9pt]");
	            IM=1;
	        }
	        // S equals AS and K equals IA, so Mu2 has the same value as Mu1; only the eccentricity
	        // it is checked against differs.
	        VDPS = YITA*FSD * AS * (BPS - IA);
	        OUTSTREAMER.WriteLine("$M_{{u2}}=\\varphi_pf_{{sd}}A_s(b'_0-a_s)={0,5:F2}\\times{1,4:F0}\\times{2,7:F1}\\times({3,4}-{4,4})={5,7:F2}kN\\bullet m$\\\\[9pt]",YITA,FSD,AS,BPS,IA,VDPS / 1000000d);
	        if (VDPS >= 1000d * GAM0 * VND * ESD)
            {
                 OUTSTREAMER.WriteLine("$M_{{u2}}\\geq \\gamma_0N_{{vd}}e'_s={0,4:F1}\\times{1,7:F2}\\times10^3\\times{2,7:F1}={3,7:F2}kN\\bullet m$\\\\[9pt]",GAM0,VND,ESD, 0.001 * GAM0 * VND * ESD);
	            OUTSTREAMER.WriteLine("满足要求！\\\\[9pt]");
	        }
	        else
            {
                 OUTSTREAMER.WriteLine("$M_{{u2}}<\\gamma_0N_{{vd}}e'_s={0,4:F1}\\times{1,7:F2}\\times10^3\\times{2,7:F1}={3,7:F2}kN\\bullet m$\\\\[9pt]",GAM0,VND,ESD, 0.001 * GAM0 * VND * ESD);
	            OUTSTREAMER.WriteLine("不满足要求！\\\\[9pt]");
	            IM++;
	        }
	        // The combined tensile pass line is printed only when neither moment check failed.
	        if(IM==0)OUTSTREAMER.WriteLine("抗拉承载力满足要求！\\\\[9pt]");
	        // Exactly one of these four mutually exclusive branches runs, so TXT is always set to
	        // one verdict.
	        if (IM == 0 && IN == 0) 
            {
                 TXT = string.Format("转向块抗剪承载力和抗拉承载力均满足要求！");
	             OUTSTREAMER7.WriteLine(" 转向块抗剪承载力和抗拉承载力均满足要求！");
            }
       

            if (IM == 0 && IN > 0)
            {
                TXT = string.Format("转向块抗拉承载力满足要求, 抗剪承载力不满足要求！");
                OUTSTREAMER7.WriteLine(" 转向块抗拉承载力满足要求, 抗剪承载力不满足要求！");
            }

            if (IM > 0 && IN == 0)
            {
                TXT = string.Format("转向块抗剪承载力满足要求, 抗拉承载力不满足要求！");
                OUTSTREAMER7.WriteLine(" 转向块抗剪承载力满足要求, 抗拉承载力不满足要求！");
            }

            if (IM > 0 && IN > 0)
            {
                TXT = string.Format("转向块抗剪承载力和抗拉承载力均不满足要求！");
                OUTSTREAMER7.WriteLine(" 转向块抗剪承载力和抗拉承载力均不满足要求！");
            }


	        // The verdict is stored in shared static state so that other code can read it after
	        // this method returns.
	        RalreLor.StaticParameter.TXT=TXT;
	        // This closes the LaTeX document, so the figure and header content must already be in
	        // temp9.tex.
	        OUTSTREAMER.WriteLine("\\end{document}");
	        OUTSTREAMER7.Close();
	        OUTSTREAMER.Close();
        }

        public static void ZXKFIG()  //截面配筋图
        {
	        // The canvas is 1000×1000 and is filled white before anything is drawn.
	        Image<Rgba32> image = new Image<Rgba32>(1000,1000);
	        image.Mutate(x => x.Fill(Color.White));
	        FontCollection collection = new FontCollection();
	        // The font path is built from the windir environment variable, so it needs a Windows
	        // font folder.
	        FontFamily family = collection.Add(System.IO.Path.Combine(Environment.GetEnvironmentVariable("windir"), @"Fonts/simhei.TTF"));//黑体
	        Font font = new Font(family, 80);
	          // Both arcs share a radius and angles and differ only in a centre 100 px higher.
	          // Their centres sit above the canvas (negative y), so only the lower part of each
	          // arc is visible.
	          image.Mutate(x => x.Draw(Color.Black,10,new SixLabors.ImageSharp.Drawing.Path(new ArcLineSegment(new SixLabors.ImageSharp.PointF(850,-460),new SixLabors.ImageSharp.SizeF(1080,1080), 263 , 228.5f,  -41.6f))));
	        image.Mutate(x => x.Draw(Color.Black,10,new SixLabors.ImageSharp.Drawing.Path(new ArcLineSegment(new SixLabors.ImageSharp.PointF(850,-560),new SixLabors.ImageSharp.SizeF(1080,1080), 263 , 228.5f,  -41.6f))));
	        image.Mutate(x => x.Draw(Color.Black,5, SixLabors.ImageSharp.RectangleF.FromLTRB(200,650,800,250)));
	        // Two horizontal lines span x 50–950 at y 650 and 800; short vertical ticks at x 50
	        // and 950 close their ends.
	        image.Mutate(x => x.DrawLines(Color.Black,5,new System.Numerics.Vector2(50,650), new System.Numerics.Vector2(950,650)));
	        image.Mutate(x => x.DrawLines(Color.Black,5,new System.Numerics.Vector2(50,800), new System.Numerics.Vector2(950,800)));
	        // Four thin verticals at x 250, 400, 600 and 750 rise from the y = 650 line to y =
	        // 300.
	        image.Mutate(x => x.DrawLines(Color.Black,2,new System.Numerics.Vector2(250,650), new System.Numerics.Vector2(250,300)));
	        image.Mutate(x => x.DrawLines(Color.Black,2,new System.Numerics.Vector2(400,650), new System.Numerics.Vector2(400,300)));
	        image.Mutate(x => x.DrawLines(Color.Black,2,new System.Numerics.Vector2(600,650), new System.Numerics.Vector2(600,300)));
	        image.Mutate(x => x.DrawLines(Color.Black,2,new System.Numerics.Vector2(750,650), new System.Numerics.Vector2(750,300)));
	        image.Mutate(x => x.DrawLines(Color.Black,2,new System.Numerics.Vector2(50,820), new System.Numerics.Vector2(50,630)));
	        image.Mutate(x => x.DrawLines(Color.Black,2,new System.Numerics.Vector2(950,820), new System.Numerics.Vector2(950,630)));
	        // Each blue arrow is a polyline that ends in one barb, plus a separate segment for the
	        // other barb. Both arrows start at (500,510), one pointing up and one pointing right.
	        image.Mutate(x => x.DrawLines(Color.Blue,5,new System.Numerics.Vector2(500,510), new System.Numerics.Vector2(500,350),new System.Numerics.Vector2(480,370)));
	        image.Mutate(x => x.DrawLines(Color.Blue,5,new System.Numerics.Vector2(500,350), new System.Numerics.Vector2(520,370)));
	        image.Mutate(x => x.DrawLines(Color.Blue,5,new System.Numerics.Vector2(500,510), new System.Numerics.Vector2(650,510),new System.Numerics.Vector2(630,490)));
	        image.Mutate(x => x.DrawLines(Color.Blue,5,new System.Numerics.Vector2(650,510), new System.Numerics.Vector2(630,530)));
	        // The image is saved as bar1.jpg in the working directory.
	        SixLabors.ImageSharp.ImageExtensions.Save(image,"bar1.jpg");
        }
    }
}

/*
 * Builds the anchor-bolt check for combined tension and shear in a calculation report. SDBMSANV
 * appends several parts to temp9.tex in order: a header, a sketch from TEXFIGMSANV, the input
 * values and the interaction check. It also writes a plain-text trace of the same arithmetic to
 * text8.tex and leaves a one-line verdict in StaticParameter.TXT. FIGMSANV draws the same sketch
 * as a 1000 by 1000 JPEG in bar1.jpg: a top line, a bolt with a splayed foot, and arrows labelled
 * V and N. Every file name is fixed and relative to the working directory.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Processing;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Drawing.Processing;
using SixLabors.Fonts;

namespace RalreLor
{
    class ScsmsNVc
    {
        //---------------------------锚栓拉、剪承载力验算数据
        public static void TEXFIGMSANV()
        {
            int ZD;
            double L, H;
            int XSD, YSD;
            //-----------------确定位置
            FileStream FIG = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter SWFIG = new StreamWriter(FIG, Encoding.GetEncoding("GB2312"));
            // The top line spans XSD - ZD/2 to XSD + ZD/2. With integer division 80/2 = 40, that
            // is x = 10 to 90 at y = 60 inside the 120 by 120 picture.
            ZD = 80;
            H = 650;
            L = 500;
            YSD = 65;
            XSD = 50;     //中点坐标

            SWFIG.WriteLine("\\begin{picture}(120,120)(-10,-10)");
            SWFIG.WriteLine("\\thicklines");
            SWFIG.WriteLine("\\color{black}");
            // The ",4" and ",3" parts are alignment widths, so this writes \put(  10,
            // 60){\line(1,0){ 80}}, with padding spaces before each number.
            SWFIG.WriteLine($"\\put({XSD - ZD / 2,4},{60,4}){{\\line(1,0){{{ZD,3}}}}}");
            SWFIG.WriteLine("\\thinlines");
            // The writer is closed before the WAVELINE calls and the file is reopened in append
            // mode after them, so no buffered text from this writer is pending while they run.
            SWFIG.Close();
            // The calls trace (10,15) to (90,15), then the left and right sides from y = 15 up to
            // the top line at y = 60.
            Swritex.WAVELINE(XSD - ZD / 2, 15, XSD + ZD / 2, 15);
            Swritex.WAVELINE(XSD - ZD / 2, 15, XSD - ZD / 2, 60);
            Swritex.WAVELINE(XSD + ZD / 2, 15, XSD + ZD / 2, 60);

            FIG = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            SWFIG = new StreamWriter(FIG, Encoding.GetEncoding("GB2312"));
            //---------------------画力的箭头
            SWFIG.WriteLine("\\thicklines");
            // The V arrow runs right from (35,67) to (65,67), and the N arrow runs up from (50,70)
            // to (50,90), both just above the top line.
            SWFIG.WriteLine("\\put(35,67){\\vector(1,0){30}}");//V
            SWFIG.WriteLine("\\put(50,70){\\vector(0,1){20}}");//N
            SWFIG.WriteLine("\\put(38,73){V}");//V
            SWFIG.WriteLine("\\put(58,87){N}");//N
            // The bolt shank runs from (50,35) up 29 units to y = 64, crossing the top line; the
            // next two lines splay 10 units down-left and down-right from its foot.
            SWFIG.WriteLine($"\\put({XSD,4},{35,4}){{\\line(0,1){{{29,3}}}}}");
            SWFIG.WriteLine($"\\put({XSD,4},{35,4}){{\\line(-1,-1){{{10,3}}}}}");
            SWFIG.WriteLine($"\\put({XSD,4},{35,4}){{\\line(1,-1){{{10,3}}}}}");
            SWFIG.WriteLine("\\end{picture}");
            SWFIG.WriteLine("\\ \\\\[9pt]");
            SWFIG.Close();
        }





        //--------------输出锚栓拉、剪承载力验算
        public static void SDBMSANV(string NMGJ, double ALF, double ZL, double ZLC, double VL, double VC)
        {
            double BtN, BtV;
            string FONT, JGPD;
            DateTime currentDate;
            int Ca;
            Ca = 604;//计算书顺序号
                     //---------------------生成生成第９页纸
            FONT = "锚栓拉、剪承载力验算";
            currentDate = DateTime.Now;
            // The header is written before the figure and the inputs, so the order of calls here
            // is the order of content in temp9.tex.
            Swritex.TEXHEADD(currentDate.Year, currentDate.Month, currentDate.Day, Ca, NMGJ, FONT);
            TEXFIGMSANV();
            //----------------输入数据形式
            //----------------输入数据形式
            FileStream GST = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter GSTV = new StreamWriter(GST, Encoding.GetEncoding("GB2312"));
            //----------------生成计算方法的算式及结果的文本文件
            FileStream FSTV = new FileStream("text8.tex", FileMode.Create, FileAccess.Write);
            StreamWriter TSTV = new StreamWriter(FSTV);
            GSTV.WriteLine("四、输入信息\\\\");
            GSTV.WriteLine("\\begin{tabbing}");
            // Each value is right-aligned in 9 characters with two decimals (one for alpha), so ZL
            // = 20 prints as "    20.00".
            GSTV.WriteLine($"\\hspace{{4em}}\\= 锚栓所受拉力作用设计值：\\ $N={ZL,9:F2}kN$\\\\");
            GSTV.WriteLine($"\\>锚栓所受剪力作用设计值：\\ $V={VL,9:F2}kN$\\\\");
            GSTV.WriteLine($"\\>混凝土抗拉承载力设计值：\\ $N_c={ZLC,9:F2}kN$\\\\");
            GSTV.WriteLine($"\\>混凝土抗剪承载力设计值：\\ $V_c={VC,9:F2}kN$\\\\");
            GSTV.WriteLine($"\\>受拉、剪破坏模式影响的指数：\\ $\\alpha={ALF,9:F1}$\\\\");
            GSTV.WriteLine("\\end{tabbing}");
            GSTV.WriteLine("五、计算\\\\");
            BtN = ZL / ZLC;
            TSTV.WriteLine(" 拉力作用设计值与混凝土抗拉承载力设计值之比：");
            TSTV.WriteLine($" βn=N/Nc={ZL,9:F2}/{ZLC,9:F2}={BtN,5:F3}");
            GSTV.WriteLine("拉力作用设计值与混凝土抗拉承载力设计值之比：$\\beta_N$\\\\[9pt]");
            GSTV.WriteLine($"$\\beta_N=N/N_c={ZL,9:F2}/{ZLC,9:F2}={BtN,5:F3}$\\\\[9pt]");
            //-------------剪
            BtV = VL / VC;
            TSTV.WriteLine(" 剪力作用设计值与混凝土抗剪承载力设计值之比：");
            TSTV.WriteLine($" βv=V/Vc={VL,9:F2}/{VC,9:F2}={BtV,5:F3}");
            GSTV.WriteLine("剪力作用设计值与混凝土抗剪承载力设计值之比：$\\beta_V$\\\\[9pt]");
            GSTV.WriteLine($"$\\beta_V=V/V_c={VL,9:F2}/{VC,9:F2}={BtV,5:F3}$\\\\[9pt]");
            TSTV.WriteLine(" 根据GB50367-2013式(16.3.12)");
            GSTV.WriteLine("根据GB50367-2013式(16.3.12)\\\\[9pt]");
            // For example, N = 20, Nc = 40, V = 15, Vc = 30 and alpha = 1.5 give both ratios as
            // 0.500, so BT = 0.354 + 0.354 = 0.707.
            double BT = Math.Pow(BtN, ALF) + Math.Pow(BtV, ALF);
            TSTV.WriteLine($" (βn)^α+(βv)^α=({BtN,5:F3})^{ALF,3:F1}+({BtV,5:F3})^{ALF,3:F1}={BT,7:F3}");
            // The doubled braces produce literal braces so LaTeX groups the exponent, as in
            // 0.500^{1.5 }.
            GSTV.WriteLine($"$\\beta_N^\\alpha+\\beta_V^\\alpha={BtN,5:F3}^{{{ALF,3:F1} }}+{BtV,5:F3}^{{{ALF,3:F1} }}={BT,7:F3}$\\\\[9pt]");
            // Only a sum strictly above 1.0 fails, so exactly 1.000 passes, and the 0.707 example
            // passes.
            if (BT > 1.0)
            {
                TSTV.WriteLine($" (βn)^α+(βv)^α={BT,7:F3}不满足要求！");
                GSTV.WriteLine("不满足要求！\\\\[9pt]");
                JGPD = $"(βn)^α+(βv)^α={BT,7:F3}不满足！";
            }
            else
            {
                TSTV.WriteLine($" (βn)^α+(βv)^α={BT,7:F3}满足要求。");
                GSTV.WriteLine("满足要求。\\\\[9pt]");
                JGPD = $"(βn)^α+(βv)^α={BT,7:F3}满足。";
            }
            StaticParameter.TXT = JGPD;
            // This ends the LaTeX document, so anything appended to temp9.tex after this method
            // lies past the end and LaTeX ignores it.
            GSTV.WriteLine("\\end{document}");
            TSTV.Close();
            GSTV.Close();
        }
        //-------------------生成算式图片

        public static void FIGMSANV()
        {

            // LC is the top line length in pixels, centred on XS, so the line runs from x = 100 to
            // 900; ZD is used as the bottom y of the bolt.
            float LC = 800;   //箭头
            float ZD = 650;   //直径
            float XS = 500;    //上长度

            //  图的整体像素
            var xsize = 1000;
            var ysize = 1000;
            Image<Rgba32> img = new Image<Rgba32>(xsize, ysize);
            //  填充白色
            img.Mutate(x => x.Fill(Color.White));
            //  设置字体及大小
            var ftemp = new FontCollection();
            string FF;   //执行字体路径
            // The font is loaded from the Windows fonts folder named by the windir environment
            // variable and is used only for the V and N labels.
            FF = Path.Combine(Environment.GetEnvironmentVariable("windir"), @"Fonts/simhei.TTF");
            var fsong = ftemp.Add(FF);
            var formfont = new Font(fsong, 100);

            //  画线
            img.Mutate(x => x.DrawLines(Color.Blue, 5,
                new PointF(XS - 0.5f * LC, 400), new PointF(XS + 0.5f * LC, 400)));
            // The image is saved and disposed before the WAVELINE0 calls and reloaded from
            // bar1.jpg after them, so later drawing starts from the file on disk.
            img.Save("bar1.jpg");
            img.Dispose();
            // The calls trace the bottom edge at y = 800 and the two sides from y = 800 up to the
            // blue line at y = 400.
            TexFIG1A.WAVELINE0(XS - 0.5f * LC, 800, XS + 0.5f * LC, 800);
            TexFIG1A.WAVELINE0(XS - 0.5f * LC, 800, XS - 0.5f * LC, 400);
            TexFIG1A.WAVELINE0(XS + 0.5f * LC, 800, XS + 0.5f * LC, 400);

            Image img1 = Image.Load("bar1.jpg");
            // Each arrow is a shaft polyline ending in one barb, plus a separate second barb; the
            // N arrow points up to y = 100 and the V arrow points right to x = 650.
            img1.Mutate(x => x.DrawLines(Color.Crimson, 5.0f, new PointF(500, 300),
                new PointF(500, 100), new PointF(480, 120)));//x箭头
            img1.Mutate(x => x.DrawLines(Color.Crimson, 5.0f, new PointF(500, 100), new PointF(520, 120)));//x2箭头
            img1.Mutate(x => x.DrawLines(Color.Crimson, 5.0f, new PointF(350, 325), new PointF(650, 325), new PointF(625, 305)));//z箭头
            img1.Mutate(x => x.DrawLines(Color.Crimson, 5.0f, new PointF(650, 325), new PointF(625, 350)));//z2箭头
            img1.Mutate(x => x.DrawText(Convert.ToString("V"), formfont, Color.Crimson, new PointF(380, 230)));
            img1.Mutate(x => x.DrawText(Convert.ToString("N"), formfont, Color.Crimson, new PointF(600, 110)));
            // The bolt shank runs from y = 370, above the blue line, down to ZD = 650, where two
            // 30-pixel diagonals form the splayed foot.
            img1.Mutate(x => x.DrawLines(Color.Black, 7.0f, new PointF(XS, 370), new PointF(XS, ZD)));//X 线
            img1.Mutate(x => x.DrawLines(Color.Black, 7.0f, new PointF(XS, ZD), new PointF(XS - 30, ZD + 30)));//左下斜线
            img1.Mutate(x => x.DrawLines(Color.Black, 7.0f, new PointF(XS, ZD), new PointF(XS + 30, ZD + 30)));//右下斜线
            // This overwrites bar1.jpg with the finished drawing; JPEG is lossy, so each save and
            // reload adds compression artefacts.
            img1.Save("bar1.jpg");
        }










    }
}

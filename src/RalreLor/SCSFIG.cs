/*
 * Renders a bearing-pad detail drawing to a 1000x1000 white raster and saves it as bar1.jpg. The
 * pad width IB and height IH are scaled down when they are large and placed as a hatched rectangle
 * centred on the canvas, with size labels. Crimson lines wrap the pad's sides and bottom, tick
 * marks and a top line are added in some cases, and two filled circles mark bars near the bottom
 * corners.
 */
using System;
using Drawing = System.Drawing;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Drawing.Processing;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.Fonts;
using System.Numerics;
using SixLabors.ImageSharp.Processing;
using SixLabors.ImageSharp.Drawing;
using SixLabors.ImageSharp.Formats.Gif;
using System.Runtime.CompilerServices;

namespace RalreLor {
    partial class SCSFIG {
        public static void SFIG603(int KEYID,int KZY,int NBAR,int IB,int IH,int IHSP,int IB2)
        {
            //
            //  绘制支座大样图
            // Y700,Y702,Y710,Y711,Y712,Y713 配筋图,公路连续板式橡胶
            //  Y703,Y704,Y706,Y707,Y708,Y709 配筋图,公路简支板式橡胶
            // Y606,Y103   配筋图,公路铰(盆)式
            //  Y715        配筋图,公路简支板式橡胶中间错垫
            //  KZY 1 表示x向有相邻支座垫石，0表示无；NBAR支座垫石x向钢筋根数 IB支座垫石的宽，IH支座垫石的高 IHSP上部结构的高度 IB2 下部的高度
            float AA = 40f;
            int HT;
            float FONT = 60f;
            float RADIUS;
            float SCA = 1f;

            var image = new Image<Rgba32>(1000, 1000);
            image.Mutate(x => x.Fill(Color.White));
            FontCollection fonts = new FontCollection();
            // The font path is built from the windir environment variable, so drawing depends on
            // that variable being set and on simhei.TTF being in its Fonts folder.
            FontFamily family = fonts.Add(System.IO.Path.Combine(Environment.GetEnvironmentVariable("windir"), "Fonts/simhei.TTF"));
            Font formfont = new Font(family, 80); //黑体字体
            int J;
            HT = IH;
            // For key 103 the beam height HT is taken 150 units above IH before it is scaled into
            // HSP1.
            if (KEYID == 103) { HT = IH + 150; }
            if (IB < 1) //只有横梁
            {
                SCA = 1; //在原图上放大缩小的系数
                // With no pad width, only a height above 400 shrinks the drawing: IH=500 gives
                // SCA=400/600≈0.667. AA becomes almost zero, so the bar circles sit on the
                // rectangle's side edges.
                if (IH > 400) { SCA = 400.0f / (IH + 100); }
                AA = SCA * 0.000001f;
            }
            else if (IB > 800 || IH > 800) //若支座垫石的宽度或高度大于800
            {
                J = IB;
                if (IH > IB) { J = IH; }
                // The larger of width and height, plus a 100 margin, is fitted to the 1000-pixel
                // canvas. For IB=1000 and IH=600, J=1000 and SCA≈0.909, which gives AA≈36.4 and
                // FONT≈54.5.
                SCA = 1000.0f / (J + 100); //调整系数
                AA = SCA * AA;                          //调整位置参数
                FONT = SCA * FONT;                      //调整表字心大
            }
            float B1S = SCA * IB;                //调整后的支座垫石的宽度
            float H1S = SCA * IH;                //调整后的支座垫石的高度
            float HSP1 = SCA * HT;               //调整后横梁的高度
            float HSP2 = SCA * IHSP;             //调整后的上部结构的高度
            float B2S = SCA * IB2;               //调整后的下部结构的高度
            // YSHFT is the pad's bottom edge and XSHFT its left edge, so the scaled rectangle is
            // centred on (500,500). With the numbers above, XSHFT≈45.5 and YSHFT≈772.7.
            float YSHFT = 500f + H1S / 2f;
            float XSHFT = 500f - B1S / 2f;        //平移调整 
            RADIUS = 12f;

            //支座垫石轮廓及填充
            IBrush bru1 = Brushes.BackwardDiagonal(Color.Green, Color.White);
            image.Mutate(x => x.Draw(Color.Green, 5f, RectangleF.FromLTRB(XSHFT, YSHFT - H1S, XSHFT + B1S, YSHFT)).Fill(bru1, RectangleF.FromLTRB(XSHFT, YSHFT - H1S, XSHFT + B1S, YSHFT)));

            // The width label has a fixed y of 900 and is shifted 50 pixels left of the pad's
            // centre.
            image.Mutate(x => x.DrawText(System.Convert.ToString(IB), formfont, Color.Crimson, new PointF(XSHFT + 0.5f * B1S - 50, 900)));

            var IHtextLayer = new Image<Rgba32>(1000, 150);
            // The height label is drawn on a transparent 1000x150 layer that is then rotated, so
            // it reads vertically. The layer becomes a 150-wide strip, placed at x=850.
            IHtextLayer.Mutate(x => x.Fill(Color.White.WithAlpha(0f)).DrawText(Convert.ToString(IH), formfont, Color.Crimson, new PointF(XSHFT + 0.5f * B1S - 50, 0)).Rotate(270));
            image.Mutate(x => x.DrawImage(IHtextLayer, new Point(850, 0), 1f));

            //绘制线
            PointF[] pointsc1 = new PointF[2];
            // The two side lines run 18 pixels outside the pad, from its bottom up to the scaled
            // superstructure height HSP2.
            pointsc1[0] = new Vector2(XSHFT - 18, YSHFT); pointsc1[1] = new Vector2(XSHFT - 18, YSHFT - HSP2);
            image.Mutate(x => x.DrawLines(Color.Crimson, 10, pointsc1));

            //绘制线 
            PointF[] pointsc2 = new PointF[2];
            pointsc2[0] = new Vector2(XSHFT + B1S + 18, YSHFT); pointsc2[1] = new Vector2(XSHFT + B1S + 18, YSHFT - HSP2);
            image.Mutate(x => x.DrawLines(Color.Crimson, 10, pointsc2));

            //绘制线 
            PointF[] pointexta = new PointF[2];
            pointexta[0] = new Vector2(XSHFT - 18, YSHFT); pointexta[1] = new Vector2(XSHFT - 18, YSHFT + 18);
            image.Mutate(x => x.DrawLines(Color.Crimson, 10, pointexta));

            //绘制线 
            PointF[] pointextb = new PointF[2];
            pointextb[0] = new Vector2(XSHFT + B1S + 18, YSHFT); pointextb[1] = new Vector2(XSHFT + B1S + 18, YSHFT + 18);
            image.Mutate(x => x.DrawLines(Color.Crimson, 10, pointextb));

            //绘制线
            PointF[] pointextc = new PointF[2];
            // Short drops at both sides and this bottom line close a U-shape 18 pixels around the
            // pad's base.
            pointextc[0] = new Vector2(XSHFT - 18, YSHFT + 18); pointextc[1] = new Vector2(XSHFT + B1S + 18, YSHFT + 18);
            image.Mutate(x => x.DrawLines(Color.Crimson, 10, pointextc));

            if (IHSP == IH)
            {
                // 绘图用表格线
                if (KZY == 1)
                {
                    //绘制线
                    PointF[] pointc3 = new PointF[2];
                    pointc3[0] = new Vector2(XSHFT - 19, YSHFT - H1S - 18); pointc3[1] = new Vector2(XSHFT + B1S + 18, YSHFT - H1S - 18);
                    image.Mutate(x => x.DrawLines(Color.Crimson, 10, pointc3));
                }

                PointF[] pointcext = new PointF[2];
                pointcext[0] = new Vector2(XSHFT - 18, YSHFT - H1S + 2); pointcext[1] = new Vector2(XSHFT - 18, YSHFT - H1S - 2);
                image.Mutate(x => x.DrawLines(Color.Crimson, 10, pointcext));

                PointF[] pointcexternd = new PointF[2];
                pointcexternd[0] = new Vector2(XSHFT + B1S + 18, YSHFT - H1S + 2); pointcexternd[1] = new Vector2(XSHFT + B1S + 18, YSHFT - H1S - 2);
                image.Mutate(x => x.DrawLines(Color.Crimson, 10, pointcexternd));
            }
            if (NBAR >= 2)
            {
                // Exactly two bar circles are drawn whenever NBAR is at least 2, inset AA from
                // each side. Keys 106 and 107 raise them to 1.35·AA above the bottom; with AA=40
                // that is 54 instead of 40 pixels.
                if (KEYID == 106 || KEYID == 107)
                {
                    //绘制线
                    image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + AA, YSHFT - 1.35f * AA, RADIUS)).Fill(Color.Crimson, new EllipsePolygon(XSHFT + AA, YSHFT - 1.35f * AA, RADIUS)));
                    image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + B1S - AA, YSHFT - 1.35f * AA, RADIUS)).Fill(Color.Crimson, new EllipsePolygon(XSHFT + B1S - AA, YSHFT - 1.35f * AA, RADIUS)));
                }
                else
                {
                    //绘制线
                    image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + AA, YSHFT - AA, RADIUS)).Fill(Color.Crimson, new EllipsePolygon(XSHFT + AA, YSHFT - AA, RADIUS)));
                    image.Mutate(x => x.Draw(Color.Crimson, 2, new EllipsePolygon(XSHFT + B1S - AA, YSHFT - AA, RADIUS)).Fill(Color.Crimson, new EllipsePolygon(XSHFT + B1S - AA, YSHFT - AA, RADIUS)));
                }
            }
            // The file is written to the current working directory under a fixed name, so each
            // call replaces the previous drawing.
            image.Save("bar1.jpg");
        }
    }
}

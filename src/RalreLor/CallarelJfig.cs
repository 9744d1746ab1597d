/*
 * Draws a cross-section figure twice: once as a raster image and once as LaTeX picture commands.
 * FIGJZ paints four hatched corner regions and two nested rectangles onto bar1.jpg with
 * ImageSharp. It scales every length by the factor returned from Rcmscs.BPUTFIGJ. The TEX methods
 * append to temp9.tex: TEXFIGJZ and TEXFIGJ0 open and close a picture environment around TEXFIGJB.
 * TEXFIGJB picks the scale and draws the section with its dimension marks, and TEXFIGJZ then adds
 * the corner regions using that same scale.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Advanced;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.Fonts;
using SixLabors.ImageSharp.Processing;
using SixLabors.ImageSharp.Drawing;
using SixLabors.ImageSharp.Drawing.Processing;

using System.Numerics;





namespace RalreLor
{
    class CallarelJfig
    {












        /// <summary>
        /// Every drawn length is multiplied by br from Rcmscs.BPUTFIGJ. The corners sit around the
        /// point (500,424), and the second view is drawn lower, at y=1204.
        /// </summary>
        public static void FIGJZ(int IB, int IH, int IB1, int IH1, int LB, int KB, int IEC, int KSBM )
        {
            float ai, bi, bs, bx, bt, sx, ak, v1, bc, bh, bq, bw;
            float
            br, bj, bu, co;
            float [] PTX = new float [7], PTY = new float [7];
            float xs=0, ys=0;
            Polygon p1, p2, p3, p4;
            Vector2 [] p = new Vector2[7];
            Rcmscs.BPUTFIGJ(904,IB,IH,LB,KB,IEC,KSBM,out br,xs,ys);
            bj=40;
            if(IH>800)
            {
            bj=br*bj;
            ak=br*LB;
            sx=br*KB;
            }
            bu=br*IEC;
            ai=br*LB;
            bs=KB*br;
            bx=br*IB;
            bt=br*IH;
            co=br*IB1;
            bq=br*IH1;
            // bc and bh are half the scaled IB1 and IH1. bh bounds the corners along x and bc
            // along y, so IH-type sizes run horizontally and IB-type sizes run vertically, as bt
            // and bx do.
            bc=co/2;
            bh=bq/2;
            xs=500;ys=424;
            bw=co-2*bj;
            v1=bq-2*bj;
            Image im1=Image.Load("bar1.jpg");
            IBrush bru1=Brushes.BackwardDiagonal(Color.Blue,Color.White);
            // Upper-left corner, an L-shaped hexagon: it runs from the outer corner in to the
            // strip edge xs-ai/2, down to the section top, out to the section side, then down to
            // ys-ai/2-bu. The other three corners mirror it, and bu shifts all of them upward.
            PTX[1]=xs-bh;PTY[1]=ys-bc;
            PTX[2]=xs-ai/2;PTY[2]=PTY[1];
            PTX[3]=PTX[2];PTY[3]=ys-bx/2;
            PTX[4]=xs-bt/2;PTY[4]=PTY[3];
            PTX[5]=PTX[4];PTY[5]=ys-ai/2-bu;
            PTX[6]=PTX[1];PTY[6]=PTY[5];
            // PTX[0] and PTY[0] are never set, and the polygon is built only from p[1] to p[6].
            for(int z=0;z<7;z++)
            {
              p[z]=new Vector2(PTX[z],PTY[z]);
            }
            p1=new Polygon(new LinearLineSegment(p[1],p[2],p[3],p[4],p[5],p[6]));
            // The outline is drawn first and then filled with the blue/white diagonal hatch, so
            // the fill covers the inner half of the 10-pixel pen.
            im1.Mutate(x=>x.Draw(Pens.Solid(Color.Blue,10),p1).Fill(bru1,p1));
            PTX[1]=xs+ai/2;PTY[1]=ys-bc;
            PTX[2]=xs+bh;PTY[2]=PTY[1];
            PTX[3]=PTX[2];PTY[3]=ys-ai/2-bu;
            PTX[4]=xs+bt/2;PTY[4]=PTY[3];
            PTX[5]=PTX[4];PTY[5]=ys-bx/2;
            PTX[6]=PTX[1];PTY[6]=PTY[5];
            for(int z=0;z<7;z++)
            {
              p[z]=new Vector2(PTX[z],PTY[z]);
            }
            p2=new Polygon(new LinearLineSegment(p[1],p[2],p[3],p[4],p[5],p[6]));
            im1.Mutate(x=>x.Draw(Pens.Solid(Color.Blue,10),p2).Fill(bru1,p2));
            PTX[1]=xs-bh;PTY[1]=ys+ai/2-bu;
            PTX[2]=xs-bt/2;PTY[2]=PTY[1];
            PTX[3]=PTX[2];PTY[3]=ys+bx/2;
            PTX[4]=xs-ai/2;PTY[4]=PTY[3];
            PTX[5]=PTX[4];PTY[5]=ys+bc;
            PTX[6]=PTX[1];PTY[6]=PTY[5];
            for(int z=0;z<7;z++)
            {
              p[z]=new Vector2(PTX[z],PTY[z]);
            }
            p3=new Polygon(new LinearLineSegment(p[1],p[2],p[3],p[4],p[5],p[6]));
            im1.Mutate(x=>x.Draw(Pens.Solid(Color.Blue,10),p3).Fill(bru1,p3));
            PTX[1]=xs+bt/2;PTY[1]=ys+ai/2-bu;
            PTX[2]=xs+bh;PTY[2]=PTY[1];
            PTX[3]=PTX[2];PTY[3]=ys+bc;
            PTX[4]=xs+ai/2;PTY[4]=PTY[3];
            PTX[5]=PTX[4];PTY[5]=ys+bx/2;
            PTX[6]=PTX[1];PTY[6]=PTY[5];
            for(int z=0;z<7;z++)
            {
              p[z]=new Vector2(PTX[z],PTY[z]);
            }
            p4=new Polygon(new LinearLineSegment(p[1],p[2],p[3],p[4],p[5],p[6]));
            im1.Mutate(x=>x.Draw(Pens.Solid(Color.Blue,10),p4).Fill(bru1,p4));
            ys=1204;
            // The outer rectangle spans the full scaled IH1 width and the scaled KB height, plus
            // 80 pixels above and below.
            im1.Mutate(x=>x.Draw( Color.Blue,5,new SixLabors.ImageSharp.RectangleF(xs-bh, ys-80, bh*2, bs+160)));
            // The inner rectangle is the LB by KB block, grown by 3 pixels on every side.
            im1.Mutate(x=>x.Draw( Color.Blue,5,new SixLabors.ImageSharp.RectangleF(xs-ai/2-3,ys-3, ai+6, bs+6)));
            // This overwrites the image loaded at the start.
            im1.Save("bar1.jpg");

            im1.Dispose();

        }














/// <summary>
/// SCALE maps millimetre sizes to picture units. If IB&lt;1, SCALE is 0.1, or 30/(IH+400) when
/// IH&gt;400. Otherwise IB&gt;0 makes the else-if always true, and SCALE is 60/(max(IB,IH)+400).
/// For example, IB=500 and IH=600 give 60/1000=0.06, so AB=30 and BH=36.
/// </summary>
public static void TEXFIGJB(int IB, int IH, int LB, int KB, int IEC, int KSBM,out double SCALE)
{
 

SCALE=1;
int AB,BH,BB1,BH1,LB2,HB2,HBB2,BB2,BC,BH2;
double D1;
if(IB<1)
{
 SCALE=0.1;
 if(IH>400)
 {
 SCALE=30.0/(IH+400);
 }
}
else if(IB>0 || IH>800)
 {
  D1=IB;
  if(IH>IB)
  {
  D1=IH;
  }
  SCALE=60.0/(D1+400);
 }

 // The casts truncate, so a small dimension times SCALE can become 0.
 HBB2=(int)(SCALE*IEC);
 LB2=(int)(SCALE*LB);
 HB2=(int)(KB*SCALE);
 AB=(int)(SCALE*IB);
 BH=(int)(SCALE*IH);
 BC=(int)(KB*SCALE);





 // Centre of the first view, in picture units.
 BB1=50;BH1=130;

 // The writer is closed before each Swritex or RcmscsT call and reopened afterwards, so its
 // buffered text reaches the file before the helper runs.
 FileStream fs5 =new FileStream("temp9.tex",FileMode.Append,FileAccess.Write);
 StreamWriter d5=new StreamWriter(fs5,Encoding.GetEncoding("GB2312"));
 d5.WriteLine("\\color{blue}");
 d5.Close();
// The rectangle is BH (scaled IH) wide and AB (scaled IB) tall, centred on (50,130).
Swritex.TEXRECTANGLE(BB1-BH/2, BH1-AB/2,BB1+BH/2,BH1+AB/2);
fs5 =new FileStream("temp9.tex",FileMode.Append,FileAccess.Write);
d5=new StreamWriter(fs5,Encoding.GetEncoding("GB2312"));
 // BB2 places the lower end of the LB span: it is centred within AB and then raised by the scaled
 // IEC. BH2 is the rectangle's bottom edge.
 BB2=(AB-LB2)/2+HBB2;
 BH2=130-AB/2;
 // 15-unit ticks rise above the top edge at both strip edges, and the wave line joins their tips
 // to mark the LB width.
 d5.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", BB1-LB2/2, BH2+AB,15);
 d5.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", BB1+LB2/2, BH2+AB,15);
 d5.Close();
 Swritex.WAVELINE(BB1-LB2/2, BH2+AB+15,BB1+LB2/2, BH2+AB+15);
 fs5 =new FileStream("temp9.tex",FileMode.Append,FileAccess.Write);
 d5=new StreamWriter(fs5,Encoding.GetEncoding("GB2312"));
 d5.WriteLine("\\put({0,4},{1,4}){{\\line(0,-1){{{2,3}}}}}", BB1-LB2/2, BH2,15);
 d5.WriteLine("\\put({0,4},{1,4}){{\\line(0,-1){{{2,3}}}}}", BB1+LB2/2, BH2,15);
 d5.Close();
 Swritex.WAVELINE(BB1-LB2/2, BH2-15,BB1+LB2/2, BH2-15);
 fs5 =new FileStream("temp9.tex",FileMode.Append,FileAccess.Write);
 d5=new StreamWriter(fs5,Encoding.GetEncoding("GB2312"));
 // 30-unit ticks left of the rectangle bracket the offset LB span, and a vertical wave line joins
 // them.
 d5.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", BB1-BH/2-30,BH2+BB2, 30);
 d5.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}",  BB1-BH/2-30,BH2+BB2+LB2,30);
 d5.Close();
 Swritex.WAVELINE(BB1-BH/2-30, BH2+BB2,BB1-BH/2-30, BH2+BB2+LB2);
 fs5 =new FileStream("temp9.tex",FileMode.Append,FileAccess.Write);
 d5=new StreamWriter(fs5,Encoding.GetEncoding("GB2312"));
//底部钢板

if(KSBM==0) //无
  {
   d5.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", BB1+BH/2,BH2+BB2, 30);
   d5.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}",  BB1+BH/2,BH2+BB2+LB2,30);
   d5.Close();
   Swritex.WAVELINE(BB1+BH/2+30, BH2+BB2,BB1+BH/2+30, BH2+BB2+LB2);
 fs5 =new FileStream("temp9.tex",FileMode.Append,FileAccess.Write);
 d5=new StreamWriter(fs5,Encoding.GetEncoding("GB2312"));
   }
 else if(KSBM==1)
 {//有底部钢板

 }





 // Second view: a block LB2 wide and HB2 tall whose top edge sits at y=45.
 BB1=50; BH1=45;
 d5.Close();
Swritex.TEXRECTANGLE(BB1-LB2/2,BH1-HB2,BB1+LB2/2,BH1);
//钢板的轮廓
  BB1=BB1-BH/2;
   BH1=50+23;
 Swritex.WAVELINE(BB1,BH1-5,BB1+BH,BH1-5  );
 fs5 =new FileStream("temp9.tex",FileMode.Append,FileAccess.Write);
 d5=new StreamWriter(fs5,Encoding.GetEncoding("GB2312"));
 // The left side rises from 23-BC to 68 and the right side falls back to 23-BC, where the bottom
 // wave line closes the band around the block.
 d5.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}",  BB1,BH1-50-BC,45+BC );
   d5.WriteLine("\\put({0,4},{1,4}){{\\line(0,-1){{{2,3}}}}}",  BB1+BH,BH1-5,45+BC );
 d5.Close();
 Swritex.WAVELINE(BB1,BH1-50-BC ,BB1+BH,BH1-50-BC);
 fs5 =new FileStream("temp9.tex",FileMode.Append,FileAccess.Write);
 d5=new StreamWriter(fs5,Encoding.GetEncoding("GB2312"));
 // BH1-28 equals 45, so these ticks mark the block's top and bottom.
 d5.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", BB1-30,BH1-28 ,30  );
 d5.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", BB1-30,BH1-28-1*HB2 ,30);
 d5.Close();
 Swritex.WAVELINE(BB1-30,BH1-28-1*HB2, BB1-30,BH1-28  );
 fs5 =new FileStream("temp9.tex",FileMode.Append,FileAccess.Write);
 d5=new StreamWriter(fs5,Encoding.GetEncoding("GB2312"));

  if(KSBM==0) //无
  {
 d5.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", BB1+BH,BH1-28 ,30  );
 d5.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", BB1+BH,BH1-28-1*HB2 ,30);
 d5.Close();
 Swritex.WAVELINE(BB1+BH+30,BH1-28-1*HB2, BB1+BH+30,BH1-28  );
 fs5 =new FileStream("temp9.tex",FileMode.Append,FileAccess.Write);
 d5=new StreamWriter(fs5,Encoding.GetEncoding("GB2312"));

  }

d5.WriteLine("\\color{red}");
d5.WriteLine("\\thinlines");
// BH1 is the first rectangle's bottom edge, so BH1+AB/2 is its centre line at y=130.
BH1=130-AB/2;
   d5.Close();
RcmscsT.DOT81LINEX(BB1-25,BH1+AB/2 ,BB1+BH+25);
// A second dotted line marks the IEC offset and is left out when IEC is 0.
if(IEC!=0)
{
RcmscsT.DOT81LINEX(BB1-25,BH1+AB/2+HBB2 ,BB1+BH+25);
}

   fs5 =new FileStream("temp9.tex",FileMode.Append,FileAccess.Write);
 d5=new StreamWriter(fs5,Encoding.GetEncoding("GB2312"));
 d5.WriteLine("\\put(45,{0,4}){{Hc}}",BH1+3);
 d5.WriteLine("\\put({0,4},{1,4}){{Bc}}", BB1+BH-15,BH1+AB/2-2);
 d5.WriteLine("\\put({0,4},{1,4}){{Bb}}", -11, BH1+AB/2-2+HBB2);
 // Hb sits at 45-BC/2, halfway down the block.
 d5.WriteLine("\\put({0,4},{1,4}){{Hb}}", -11, 73-28-BC/2);
 d5.Close();
}
/// <summary>
/// Wraps TEXFIGJB in a 120×200 picture whose origin is offset by (-10,-10), then overlays four
/// hatched corner regions bounded by the scaled IH1 along x and IB1 along y, as FIGJZ does.
/// </summary>
public static void TEXFIGJZ(int IB1, int IH1, int IB, int IH, int LB, int KB, int IEC, int KSBM)
{
 int AB,BH,BB1,BH1,LB2,HB2,HBB2,BC;
 int [] PTX={0,0,0,0,0,0,0 },PTY={0,0,0,0,0,0,0 };
 Double  SCALE,B1S,H1S;
 int B1S2,H1S2;

 FileStream fs6 =new FileStream("temp9.tex",FileMode.Append,FileAccess.Write);
 StreamWriter d6=new StreamWriter(fs6,Encoding.GetEncoding("GB2312"));
 d6.WriteLine("\\begin{picture}(120,200)(-10,-10)");
d6.WriteLine("\\thicklines");
 d6.Close();
 TEXFIGJB(IB, IH,  LB, KB, IEC, KSBM,out SCALE);
  fs6 =new FileStream("temp9.tex",FileMode.Append,FileAccess.Write);
 d6=new StreamWriter(fs6,Encoding.GetEncoding("GB2312"));
 // These repeat TEXFIGJB's conversions with its SCALE and must stay identical, or the corners will
 // not meet the section edges.
 HBB2=(int)(SCALE*IEC);
 LB2=(int)(SCALE*LB);
 HB2=(int)(KB*SCALE);
 AB=(int)(SCALE*IB);
 BH=(int)(SCALE*IH);
 BC=(int)(KB*SCALE);
 B1S=SCALE*IB1; H1S=SCALE*IH1;
 B1S2=(int)(B1S/2); H1S2=(int)(H1S/2);








d6.WriteLine("\\color{black}");
d6.WriteLine("\\thicklines");
 d6.Close();
 

 BB1=50; BH1=130  ;

 // Upper-left corner, the same outline as in FIGJZ. Each TEXTS helper receives points 1 to 6, and
 // index 0 stays 0.
 PTX[1]=BB1-H1S2; PTY[1]=BH1+B1S2;
 PTX[2]=BB1-LB2/2; PTY[2]=PTY[1];PTX[3]=PTX[2]; PTY[3]=BH1+AB/2;
 PTX[4]=BB1-BH/2; PTY[4]=PTY[3];PTX[5]=PTX[4]; PTY[5]=BH1+LB2/2+HBB2;
 PTX[6]=PTX[1];    PTY[6]=PTY[5]  ;
 Swritex.TEXTSLU(PTX,PTY);

PTX[1]=BB1+LB2/2; PTY[1]=BH1+B1S2;
 PTX[2]=BB1+H1S2; PTY[2]=PTY[1];PTX[3]=PTX[2]; PTY[3]=BH1+LB2/2+HBB2;
 PTX[4]=BB1+BH/2; PTY[4]=PTY[3];PTX[5]=PTX[4]; PTY[5]=BH1+AB/2;
 PTX[6]=PTX[1];    PTY[6]=PTY[5]  ;
Swritex.TEXTSRU(PTX,PTY);

 PTX[1]=BB1-H1S2; PTY[1]=BH1-LB2/2+HBB2;
 PTX[2]=BB1-BH/2; PTY[2]=PTY[1];PTX[3]=PTX[2]; PTY[3]=BH1-AB/2;
 PTX[4]=BB1-LB2/2; PTY[4]=PTY[3];PTX[5]=PTX[4]; PTY[5]=BH1-B1S2;
 PTX[6]=PTX[1];    PTY[6]=PTY[5]  ;
Swritex.TEXTSLD(PTX,PTY);

 PTX[1]=BB1+BH/2; PTY[1]=BH1-LB2/2+HBB2;
 PTX[2]=BB1+H1S2; PTY[2]=PTY[1];PTX[3]=PTX[2]; PTY[3]=BH1-B1S2;
 PTX[4]=BB1+LB2/2; PTY[4]=PTY[3];PTX[5]=PTX[4]; PTY[5]=BH1-AB/2;
 PTX[6]=PTX[1];    PTY[6]=PTY[5]  ;
Swritex.TEXTSRD(PTX,PTY);







// A rectangle spans the full scaled IH1 width, from 46-HB2-8 up to 54, enclosing the block drawn
// at y=45.
BH1=46;
Swritex.TEXRECTANGLE(BB1-H1S2,BH1-HB2-8,BB1+H1S2,BH1+8);













 fs6 =new FileStream("temp9.tex",FileMode.Append,FileAccess.Write);
 d6=new StreamWriter(fs6,Encoding.GetEncoding("GB2312"));
 // Closes the picture and forces a line break with 9pt of extra space.
 d6.WriteLine("\\end{picture}");
 d6.WriteLine("\\ \\\\[9pt]");
 d6.Close();

}
/// <summary>
/// Produces the same picture frame as TEXFIGJZ but contains only TEXFIGJB's drawing; the returned
/// SCALE is not used.
/// </summary>
public static void TEXFIGJ0(int IB, int IH, int LB, int KB, int IEC, int KSBM)
{
 Double  SCALE;
 FileStream fs6 =new FileStream("temp9.tex",FileMode.Append,FileAccess.Write);
 StreamWriter d6=new StreamWriter(fs6,Encoding.GetEncoding("GB2312"));
 d6.WriteLine("\\begin{picture}(120,200)(-10,-10)");
 d6.WriteLine("\\thicklines");
 d6.Close();
 TEXFIGJB(IB, IH,  LB, KB, IEC, KSBM,out SCALE);
 fs6 =new FileStream("temp9.tex",FileMode.Append,FileAccess.Write);
 d6=new StreamWriter(fs6,Encoding.GetEncoding("GB2312"));
 d6.WriteLine("\\end{picture}");
 d6.WriteLine("\\ \\\\[9pt]");
 d6.Close();
}




    }
}

/*
 * Draws a beam cross-section diagram into a 1000×1000 white image and saves it as bar1.jpg.
 * Millimetre sizes are first shrunk by one scale factor if the section is too large to fit, then
 * placed around the image centre. Blue and green outline segments come first, then the width and
 * height labels, then bar circles for each case the integer heights and the two float switches
 * turn on. Everything happens in one static call that creates, draws on, saves and disposes its
 * own image, so no state is kept between calls.
 */
using System;
using System.Numerics;
using SixLabors.Fonts;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Drawing;
using SixLabors.ImageSharp.Drawing.Processing;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Processing;

namespace RalreLor{
internal partial class SCSFIG 
{  

	 /// <summary>
	 /// Sizes come in as whole millimetres. AS1B and AS2B act only as switches: each turns on one
	 /// row of bars when it is above 0.1.
	 /// </summary>
	 public static void FIGTZ3(int IB,int IH,int IBF,int IHF,int IHC,int IHCB,float AS1B,float AS2B)
	 {
		 // AA is the inset of each bar centre from the outline edges, and it is scaled along with
		 // the section.
		 float AA=40.0f,DIS;
		 float i=60;
		 // The bar radius stays at 12 pixels whatever the scale.
		 float RADIUS=12;
		 float m,n,s,HFS,By,BF2=0,HS,B1S,H2S,YSHFT,uaa,HCS,HCB,uab;
		 float XSHFT=500,a;
		 // C is the number of pixels per millimetre, which is 1 unless the section is too large to
		 // fit.
		 float C=1;
		
		SixLabors.ImageSharp.Image<Rgba32> img=new SixLabors.ImageSharp.Image<Rgba32>(1000, 1000);
		{
		   img.Mutate(x=>x.Fill(Color.White));

		 // The SimHei font file is read from the Fonts folder under the windir environment
		 // variable.
		 FontFamily mFamily=new FontCollection().Add(System.IO.Path.Combine(Environment.GetEnvironmentVariable("windir"), "Fonts/simhei.TTF"));
		 var font2=new Font(mFamily,80,FontStyle.Regular);

		 
		 // IH2 is the total height of the section, which sets both the vertical centring and the
		 // height label.
		 int  IH2=IH+IHC+IHCB;
		 int  IBMAX=IB;
	
		  if(IBF>IBMAX){IBMAX=IBF;}
		  if(IBMAX>800 ||IH2>800)//' 重设图比例
		  {
             // m is the larger of the widest part and the total height.
             m=IBMAX;if(IH2>IBMAX){m=IH2;}
			 // Worked example: IB=1400 and IH2=900 give m=1400 and C=1000/1500≈0.667, so AA
			 // becomes about 26.7. The extra 100 in the divisor leaves a margin around the
			 // section.
			 C=1000/(m+100);
			 AA=C*AA;
			 i=C*i;
		  }
		 //将以mm为单位的值转换为图表示
		 B1S=C*IB;
		 HS=C*IH;
		 H2S=C*IH2;
		 n=C*IBF;
		 HFS=C*IHF;
		 HCS=C*IHC;
		 HCB=C*IHCB;
		 
		 // Image y grows downward, so YSHFT is the bottom edge and YSHFT-H2S is the top. This
		 // centres the section vertically on y=500.
		 YSHFT=500+H2S/2;
		 // BF2 is half the scaled flange width, measured out from the centre line x=500.
		 BF2=n/2;
		 a=B1S-2*AA;
		 s=HS-2*AA;
		//圈出截面
		if(IBF==0){
		// The rectangle is IB wide and runs from the top of the lower band at YSHFT-HCS up a
		// further HS.
		img.Mutate(x=>x.Draw(Color.Blue,5f,RectangleF.FromLTRB(XSHFT-0.5f*B1S,YSHFT-HCS,XSHFT+0.5f*B1S,YSHFT-HCS-HS)));
		By=0;
		//绘制混凝土腹板, 下
		if(IHCB>1){
		img.Mutate(x=>x.Draw(Color.Green,5,RectangleF.FromLTRB(XSHFT-0.5f*B1S,YSHFT-H2S,XSHFT+0.5f*B1S,YSHFT-H2S)));//上 
		}
		}else{//截面为箱型截面
		n=C*IBF;
		HFS=C*IHF;
		// B2 is the flange overhang on each side, in mm. For example, IBF=600 and IB=300 give 150.
		float B2=(IBF-IB)/2.0F;
		By=B2;
		}
		//非预应力筋
		img.Mutate(x=>x.DrawLines(Color.Blue,10f,
		new Vector2(XSHFT-BF2,YSHFT-H2S),
		new Vector2(XSHFT+BF2,YSHFT-H2S)));

		//绘制混凝土腹板, 上, 箱型截面
		img.Mutate(x=>x.DrawLines(Color.Blue,10f,
		new Vector2(XSHFT+BF2,YSHFT-H2S+HCB),
		new Vector2(XSHFT+BF2,YSHFT-H2S+HCB+HFS),
		new Vector2(XSHFT+0.5f*B1S,YSHFT-H2S+HCB+HFS),
		new Vector2(XSHFT+0.5f*B1S,YSHFT-HCS),
		new Vector2(XSHFT-0.5f*B1S,YSHFT-HCS),
		new Vector2(XSHFT-0.5f*B1S,YSHFT-H2S+HCB+HFS),
		new Vector2(XSHFT-BF2,YSHFT-H2S+HCB+HFS),
		new Vector2(XSHFT-BF2,YSHFT-H2S+HCB)));

		if(YSHFT+0.5*HS+200>70){//'+200是因为文字尺寸为80
			// The width label is printed at a fixed point near the bottom of the image.
			img.Mutate(x=>x.DrawText(Convert.ToString(IB),font2,Color.Crimson,new PointF(450,920)));	
		}else{
			img.Mutate(x=>x.DrawText(Convert.ToString(IB),font2,Color.Crimson,new PointF(450,920)));
		}
		//h2
		var IHtextLayer=new Image<Rgba32>(1000,80);

		// The label is drawn on a transparent 1000×80 strip and then rotated by 270°. After
		// rotation, the x offset given to the text becomes its position along the vertical strip
		// pasted at x=850.
		if(IHF==0 && IH2<=200){
		IHtextLayer.Mutate(x=> x.Fill(Color.White.WithAlpha(0)) 
			.DrawText(Convert.ToString(IH2),font2,Color.Crimson,new PointF(YSHFT-0.5f*H2S-150,0))//' +150 为了避免文字底部不准
			.Rotate(270));

		img.Mutate(x=>x.DrawImage(IHtextLayer,new Point(850,0),1));
		}else{
			IHtextLayer.Mutate(x=> x.Fill(Color.White.WithAlpha(0)) //' IHF=H2-0.8缩小的为文字
			.DrawText(Convert.ToString(IH2),font2,Color.Crimson,new PointF(YSHFT-0.5f*H2S-050,0))//50为了避免文字底部不准
			.Rotate(270));//'90°或-270°	

			img.Mutate(x=>x.DrawImage(IHtextLayer,new Point(850,0),1));
		}
		
		//绘制非预应力筋
		img.Mutate(x=>x.Draw(Color.Red,2,new EllipsePolygon(XSHFT-0.5f*B1S+AA,YSHFT-AA,RADIUS))
					   .Fill(Color.Crimson,new EllipsePolygon(XSHFT-0.5f*B1S+AA,YSHFT-AA,RADIUS)));//左上角非钢筋
		// This bar mirrors the previous one, AA in from the right edge and AA above the bottom.
		img.Mutate(x=>x.Draw(Color.Red,2,new EllipsePolygon(XSHFT+0.5f*B1S-AA,YSHFT-AA,RADIUS))
					   .Fill(Color.Crimson,new EllipsePolygon(XSHFT+0.5f*B1S-AA,YSHFT-AA,RADIUS))); //右上角非钢筋
		if(IHCB>0){//腹板非主筋
			img.Mutate(x=>x.DrawLines(Color.Green,10f,
			new Vector2(XSHFT-BF2,YSHFT-H2S),
			new Vector2(XSHFT+BF2,YSHFT-H2S)));//上
		}
		// These bars sit AA above the top of the lower band at YSHFT-HCS.
		if(IHC>1){ 
			img.Mutate(x=>x.Draw(Color.Red,2,new EllipsePolygon(XSHFT-0.5f*B1S+AA,YSHFT-HCS-AA,RADIUS))
			              .Fill(Color.Crimson,new EllipsePolygon(XSHFT-0.5f*B1S+AA,YSHFT-HCS-AA,RADIUS))); //左下角非钢筋
			img.Mutate(x=>x.Draw(Color.Red,2,new EllipsePolygon(XSHFT+0.5f*B1S-AA,YSHFT-HCS-AA,RADIUS))
						   .Fill(Color.Crimson,new EllipsePolygon(XSHFT+0.5f*B1S-AA,YSHFT-HCS-AA,RADIUS)));//右下角非钢筋
		}
		//绘制预应力筋，左上角的筋
		if(AS1B>0.1){ 
			// This row sits AA below the top of the HS block, at YSHFT-HS-HCS.
			img.Mutate(x=>x.Draw(Color.Red,2,new EllipsePolygon(XSHFT-0.5f*B1S+AA,YSHFT-HS-HCS+AA,RADIUS))
			               .Fill(Color.Crimson,new EllipsePolygon(XSHFT-0.5f*B1S+AA,YSHFT-HS-HCS+AA,RADIUS)));
			img.Mutate(x=>x.Draw(Color.Red,2,new EllipsePolygon(XSHFT+0.5f*B1S-AA,YSHFT-HS-HCS+AA,RADIUS))
			              .Fill(Color.Crimson,new EllipsePolygon(XSHFT+0.5f*B1S-AA,YSHFT-HS-HCS+AA,RADIUS)));
			// The 200 mm test uses the unscaled width, so a middle bar is added only for sections
			// wider than 200 mm.
			if(IB>200){
				img.Mutate(x=>x.Draw(Color.Red,2,new EllipsePolygon(XSHFT,YSHFT-HS-HCS+AA,RADIUS))
							.Fill(Color.Crimson,new EllipsePolygon(XSHFT,YSHFT-HS-HCS+AA,RADIUS)));
			}
		}

		//绘制预应力筋，底部的筋
		if(AS2B>0.1){
				// This row sits AA below the overall top edge, YSHFT-H2S.
				img.Mutate(x=>x.Draw(Color.Red,2,new EllipsePolygon(XSHFT-0.5f*B1S+AA,YSHFT-H2S+AA,RADIUS))
				              .Fill(Color.Crimson,new EllipsePolygon(XSHFT-0.5f*B1S+AA,YSHFT-H2S+AA,RADIUS)));//左上角非钢筋
				img.Mutate(x=>x.Draw(Color.Red,2,new EllipsePolygon(XSHFT+0.5f*B1S-AA,YSHFT-H2S+AA,RADIUS))
				               .Fill(Color.Crimson,new EllipsePolygon(XSHFT+0.5f*B1S-AA,YSHFT-H2S+AA,RADIUS)));//右上
				if(IB>200){
					img.Mutate(x=>x.Draw(Color.Red,2,new EllipsePolygon(XSHFT,YSHFT-H2S+AA,RADIUS))
								   .Fill(Color.Crimson,new EllipsePolygon(XSHFT,YSHFT-H2S+AA,RADIUS)));//中上1
				}
		}
		if(IB>200){//底部画中间两个小圆点
		   // Worked example: B1S=300 and AA=40 give DIS=(300-80)*0.33=72.6. The corner bars sit at
		   // x=390 and x=610, so the inner bars land at 462.6 and 537.4.
		   DIS=(B1S-2*AA)*0.33F;
		   img.Mutate(x=>x.Draw(Color.Red,2,new EllipsePolygon(XSHFT-0.5f*B1S+AA+DIS,YSHFT-AA,RADIUS))
		                  .Fill(Color.Crimson,new EllipsePolygon(XSHFT-0.5f*B1S+AA+DIS,YSHFT-AA,RADIUS))); 
		   img.Mutate(x=>x.Draw(Color.Red,2,new EllipsePolygon(XSHFT+0.5f*B1S-AA-DIS,YSHFT-AA,RADIUS))
		                  .Fill(Color.Crimson,new EllipsePolygon(XSHFT+0.5f*B1S-AA-DIS,YSHFT-AA,RADIUS)));
		   if(IHC>1){//上侧非主筋
			   img.Mutate(x=>x.Draw(Color.Red,2,new EllipsePolygon(XSHFT-0.5f*B1S+AA+DIS,YSHFT-HCS-AA,RADIUS))
							   .Fill(Color.Crimson,new EllipsePolygon(XSHFT-0.5f*B1S+AA+DIS,YSHFT-HCS-AA,RADIUS)));//左下角非钢筋
				img.Mutate(x=>x.Draw(Color.Red,2,new EllipsePolygon(XSHFT+0.5f*B1S-AA-DIS,YSHFT-HCS-AA,RADIUS))
							   .Fill(Color.Crimson,new EllipsePolygon(XSHFT+0.5f*B1S-AA-DIS,YSHFT-HCS-AA,RADIUS))); //右
		   }
		}
		
		//下方箱型截面图形
		if(IHCB>0){
			// When the flange is not wider than the web, the HCB band is closed by vertical lines
			// at the web edges. Otherwise the code draws the flange edges plus a horizontal line
			// HCB below the top.
			if(IBF<=IB){//非箱型的线
			img.Mutate(x=>x.DrawLines(Color.Green,10f,
				new Vector2(XSHFT+0.5f*B1S,YSHFT-H2S+HCB),
				new Vector2(XSHFT+0.5f*B1S,YSHFT-H2S)));
			img.Mutate(x=>x.DrawLines(Color.Green,10f,
				new Vector2(XSHFT-0.5f*B1S,YSHFT-H2S+HCB),
				new Vector2(XSHFT-0.5f*B1S,YSHFT-H2S)));
			}else if(IBF>IB){
				img.Mutate(x=>x.DrawLines(Color.Green,10f,
					new Vector2(XSHFT-BF2,YSHFT-H2S+HCB),
					new Vector2(XSHFT+BF2,YSHFT-H2S+HCB)));

				img.Mutate(x=>x.DrawLines(Color.Green,10f,
					new Vector2(XSHFT+BF2,YSHFT-H2S+HCB),
					new Vector2(XSHFT+BF2,YSHFT-H2S)));
				img.Mutate(x=>x.DrawLines(Color.Green,10f,
					new Vector2(XSHFT-BF2,YSHFT-H2S+HCB),
					new Vector2(XSHFT-BF2,YSHFT-H2S)));
			}
		}    
		// This draws the bottom edge at YSHFT and the two sides of the lower band, which is HCS
		// tall.
		if(IHC>0){
			img.Mutate(x=>x.DrawLines(Color.Green,10f,
			new Vector2(XSHFT-0.5f*B1S,YSHFT),
			new Vector2(XSHFT+0.5f*B1S,YSHFT)));
			img.Mutate(x=>x.DrawLines(Color.Green,10f,
			new Vector2(XSHFT+0.5f*B1S,YSHFT-HCS),
			new Vector2(XSHFT+0.5f*B1S,YSHFT)));
			img.Mutate(x=>x.DrawLines(Color.Green,10f,
			new Vector2(XSHFT-0.5f*B1S,YSHFT-HCS),
			new Vector2(XSHFT-0.5f*B1S,YSHFT)));
		}
		// The file is written relative to the current working directory, and the .jpg extension
		// selects the encoder.
		img.Save("bar1.jpg");
		img.Dispose();
		}
	 }
}
}//end namespace

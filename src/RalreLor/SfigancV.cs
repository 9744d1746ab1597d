/*
 * Renders a 1000×1000 oblique drawing of a box with crosses at one, two or four points on its top
 * face, and saves it as bar1.jpg. FIGANCHORV first works out an overall extent from the integer
 * sizes. It derives one factor FACT that fits that extent plus a 300-unit margin into the canvas,
 * and converts every size to pixels with it. It then paints in a fixed order: the blue box
 * outline, green outlines whose shape depends on NMJ and on how JR and IH compare with 1.5·JD,
 * crimson crosses and arrows, and black leader lines with text labels. Later strokes paint over
 * earlier ones, and the saved file is the only output.
 */
namespace RalreLor 
{
    using System;
    using SixLabors.ImageSharp;
    using SixLabors.ImageSharp.Drawing;
    using SixLabors.ImageSharp.Drawing.Processing;
    using SixLabors.ImageSharp.PixelFormats;
    using SixLabors.ImageSharp.Processing;
    using SixLabors.Fonts;
    using System.Numerics;

/// <summary>
/// Holds one static drawing routine and keeps no state between calls.
/// </summary>
internal class SfigancV
    {
        /// <summary>
        /// NMJ picks the layout: 1 gives one point, 2 or more give two points JS2 apart, and 4 adds
        /// a back row JS1 deeper. JL and JR are the gaps from the box's left edge to the first
        /// column and from the second column to the right edge. JD is the depth of the first row,
        /// IH the box height, and JU enters only the depth extent. All sizes share one unit and are
        /// scaled together.
        /// </summary>
        public static void FIGANCHORV(int NMJ, int JL, int JU, int JD, int JR, int JS1, int JS2, int IH, int IHEF, int IALF)
        {
            // C3 and X2 are assigned inside the branches that read them.
            float C3;
            float X2;
            // SCALE is the canvas centre in pixels, and FACT is recomputed before use. DS7 keeps 0
            // unless NMJ is 4.
            float FACT = 1.0F;
            float SCALE = 500.0F;
            float DS7 = 0.0F;
            // The width across the bolts grows by JS2 for two or more bolts, while the depth grows
            // by JS1 only for four.
            float W = JL + JR;
            if (NMJ >= 2)
            {
                W = W + JS2;
            }
            float Z = JU + JD;
            if (NMJ == 4)
            {
                Z = Z + JS1;
            }
            float WZ = W;
            if (Z > W)
            {
                WZ = Z;
            }
            // TY adds horizontal room for the receding edges. Example used below: NMJ=2,
            // JL=JR=JU=JD=JS1=100, JS2=200, IH=300. Then W=400 and TY=0.7·300+450=660, so W
            // becomes 1060.
            float TY = ((0.7f) * (JL + JS2)) + 0.45f * 1000.0F;
            W = W + TY;
            // The depth extent gets a flat 300, so Z goes from 200 to 500 in the example.
            Z = Z + 300.0F;
            // WZ becomes the larger padded extent, 1060 in the example.
            WZ = W;
            if (Z > W)
            {
                WZ = Z;
            }
            // FACT maps WZ plus a 300 margin onto 1000 pixels: 1000/1360≈0.735 in the example.
            // Since W and Z never exceed WZ, half of either scaled extent stays below
            // 500·WZ/(WZ+300) < 500. This keeps HL above 0 and HD below 1000.
            FACT = (1000.0F) / (WZ + 300.0F);
            if (WZ > 800)
            {
                FACT = 1000.0F / (WZ + 300);
                
            }
            // With one point there is no second column. Zeroing JS2 makes S2 zero, so HR reduces
            // to HL+ES+RS and every S2 offset vanishes.
            if (NMJ == 1)
            {
                JS2 = 0;
            }
            // TY is now the pixel offset of each back corner: TY to the right and 0.7·TY up.
            // Example: 0.735·(100+100+450)≈478.
            TY = FACT * (JL + JS1 + 450);
            W = FACT * (W);
            Z = FACT * (Z);
            // Every size uses the same FACT, so comparisons of raw inputs below, such as IH
            // against 1.5·JD, give the same answer as in pixels.
            float H = FACT * (IH);
            float ES = FACT * (JL);
            float DS = FACT * (JD);
            float RS = FACT * (JR);
            float S1 = FACT * (JS1);
            float S2 = FACT * (JS2);
            // Centres the scaled extents on (500,500). Image y grows downward, so HD is the bottom
            // row, HE=HD−H the top row, and HR the right edge. Example: HL≈110, HD≈684, HE≈463,
            // HR≈404.
            float HL = SCALE - 0.5F * W;
            float HD = SCALE + 0.5F * Z;
            float HE = HD - H;
            float HR = HL + ES + S2 + RS;
            // The image is disposed when this block ends, after the save.
            using (Image<Rgba32> img = new Image<Rgba32>(1000, 1000))
            {
                // New Rgba32 pixels are transparent and JPEG keeps no alpha, so the background is
                // filled white first.
                img.Mutate(x => x.Fill(Color.White));
                FontCollection fonts = new FontCollection();
                // Needs the windir environment variable and simhei.TTF in that folder's Fonts
                // directory. If the load throws, nothing is drawn or saved.
                FontFamily family = fonts.Add(System.IO.Path.Combine(Environment.GetEnvironmentVariable("windir"), "Fonts/simhei.TTF"));
                Font formfont = new(family, 80);
                // Outlines the front face from corner (HL, HD) to corner (HR, HD−H).
                img.Mutate(x => x.Draw(Color.Blue, 5f, RectangleF.FromLTRB(HL, HD, HL + ES + S2 + RS, HD - H)));
                // The receding edges leave the top-right, bottom-right and top-left front corners.
                // The back top and back right edges then close the box. The bottom-left receding
                // edge and the back bottom and left edges are not drawn.
                img.Mutate(x => x.DrawLines(Color.Blue, 5f, new PointF[] { new Vector2(HL + ES + S2 + RS, HD - H), new Vector2(HL + ES + S2 + RS + TY, HD - H - 0.7f * TY) }));
                img.Mutate(x => x.DrawLines(Color.Blue, 5f, new PointF[] { new Vector2(HL + ES + S2 + RS, HD), new Vector2(HL + ES + S2 + RS + TY, HD - 0.7f * TY) }));
                img.Mutate(x => x.DrawLines(Color.Blue, 5f, new PointF[] { new Vector2(HL, HD - H), new Vector2(HL + TY, HD - H - 0.7f * TY) }));
                img.Mutate(x => x.DrawLines(Color.Blue, 5f, new PointF[] { new Vector2(HL + TY, HD - H - 0.7f * TY), new Vector2(HL + ES + S2 + RS + TY, HD - H - 0.7f * TY) }));
                img.Mutate(x => x.DrawLines(Color.Blue, 5f, new PointF[] { new Vector2(HL + ES + S2 + RS + TY, HD - H - 0.7f * TY), new Vector2(HL + ES + S2 + RS + TY, HD - 0.7f * TY) }));
                // The single point lies at (HL+ES+0.7·DS, HE−0.7·DS), i.e. ES from the left and DS
                // deep on the top face. Its green outline spans 1.5·DS each side of that column on
                // the front face, and 1.5·DS down from the top.
                if (NMJ == 1)
                {
                    // When IH ≤ 1.5·JD, a drop of 1.5·DS would pass the bottom, so the side line
                    // runs the full height to HD.
                    if (IH > 1.5 * JD)
                    {
                        img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(HL + ES - 1.5f * DS, HD - H + 1.5f * DS), new Vector2(HL + ES - 1.5f * DS, HD - H) }));
                    }
                    else if (IH <= 1.5 * JD)
                    {
                        img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(HL + ES - 1.5f * DS, HD - H), new Vector2(HL + ES - 1.5f * DS, HD) }));
                    }
                    // There are three cases for the right margin. JR ≥ 1.5·JD: the 3·DS-wide front
                    // outline fits inside the face. The next case catches JR within 2 of 1.5·JD,
                    // and the last anything lower. Tested in this order, every integer JR lands in
                    // exactly one. For JD=100, JR=149 takes the middle case and 148 the last.
                    if (JR >= 1.5 * JD)
                    {
                        // The lines from the point to both ends of the front top segment outline a
                        // triangle on the top face.
                        img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(HL + ES + 0.7f * DS, HE - 0.7f * DS), new Vector2(HL + ES - 1.5f * DS, HD - H) }));
                        img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(HL + ES - 1.5f * DS, HD - H), new Vector2(HL + ES + 1.5f * DS, HD - H) }));
                        // The bottom of the front outline sits 1.5·DS below the top, or on the
                        // bottom row when the box is shorter.
                        if (IH > 1.5 * JD)
                        {
                            img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(HL + ES - 1.5f * DS, HD - H + 1.5f * DS), new Vector2(HL + ES + 1.5f * DS, HD - H + 1.5f * DS) }));
                            
                        }
                        else if (IH <= 1.5 * JD)
                        {
                            img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(HL + ES - 1.5f * DS, HD), new Vector2(HL + ES + 1.5f * DS, HD) }));
                        }
                        if (IH > 1.5 * JD)
                        {
                            img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(HL + ES + 1.5f * DS, HD - H + 1.5f * DS), new Vector2(HL + ES + 1.5f * DS, HD - H) }));
                            
                        }
                        else if (IH <= 1.5 * JD)
                        {
                            img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(HL + ES + 1.5f * DS, HD - H), new Vector2(HL + ES + 1.5f * DS, HD) }));
                        }
                        img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(HL + ES + 0.7f * DS, HE - 0.7f * DS), new Vector2(HL + ES + 1.5f * DS, HD - H) }));
                    }
                    else if (Math.Abs(JR - 1.5 * JD) < 2)
                    {
                        // C3 is how far 1.5·DS would overrun the right edge, capped at JR, then
                        // scaled. That overrun is drawn on the right face. JD=100, JR=120 gives
                        // 30; JR=50 gives a raw 100, capped to 50.
                        C3 = 1.5f * (float)JD - (float)JR;
                        if (C3 > JR)
                        {
                            C3 = (float)JR;
                        }
                        C3 = FACT * (C3);
                        if (IH > 1.5 * JD)
                        {
                            // On the front, the outline stops at the right edge HR.
                            img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(HR, HD - H + 1.5f * DS), new Vector2(HR, HD - H) }));
                            
                        }
                        else if (IH <= 1.5 * JD)
                        {
                            img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(HR, HD - H), new Vector2(HR, HD) }));
                        }
                        img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(HL + ES + 0.7f * DS, HE - 0.7f * DS), new Vector2(HR, HD - H) }));
                        if (IH > 1.5 * JD)
                        {
                            img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(HL + ES + 1.5f * DS, HD - H + 1.5f * DS), new Vector2(HL + ES + 1.5f * DS, HD - H) }));
                            
                        }
                        else if (IH <= 1.5 * JD)
                        {
                            img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(HL + ES + 1.5f * DS, HD - H), new Vector2(HL + ES + 1.5f * DS, HD) }));
                        }
                        // With S2=0 and C3 uncapped, HL+ES+1.5·DS equals HR+C3. This endpoint
                        // therefore lies C3 along the right face, raised 0.7·C3 like every
                        // receding offset.
                        img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(HR, HD - H), new Vector2(HL + ES + 1.5f * DS, HD - H - 0.7f * C3) }));
                        img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(HL + ES + 0.7f * DS, HE - 0.7f * DS), new Vector2(HL + ES + 1.5f * DS, HD - H - 0.7f * C3) }));
                    }
                    else if (JR < 1.5 * JD - 1)
                    {
                        // This case uses the same capped and scaled overrun as the one above.
                        C3 = 1.5f * (float)JD - (float)JR;
                        if (C3 > JR)
                        {
                            C3 = (float)JR;
                        }
                        C3 = FACT * (C3);
                        img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(HL + ES + 0.7f * DS, HE - 0.7f * DS), new Vector2(HL + ES - 1.5f * DS, HD - H) }));
                        // The front top segment is cut at HR, and the rest continues on the right
                        // face.
                        img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(HL + ES - 1.5f * DS, HD - H), new Vector2(HR, HD - H) }));
                        if (IH > 1.5 * JD)
                        {
                            img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(HL + ES - 1.5f * DS, HD - H + 1.5f * DS), new Vector2(HR, HD - H + 1.5f * DS) }));
                            
                        }
                        else if (IH <= 1.5 * JD)
                        {
                            img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(HL + ES - 1.5f * DS, HD), new Vector2(HR, HD) }));
                        }
                        if (IH > 1.5 * JD)
                        {
                            // For a tall box the folded part on the right face has depth 1.5·DS.
                            // Otherwise it is closed along the bottom row, shifted up by 0.7·C3.
                            img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(HL + ES + 1.5f * DS, HD - H - 0.7f * C3 + 1.5f * DS), new Vector2(HL + ES + 1.5f * DS, HD - H - 0.7f * C3) }));
                            
                            img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(HR, HD - H + 1.5f * DS), new Vector2(HL + ES + 1.5f * DS, HD - H - 0.7f * C3 + 1.5f * DS) }));
                            img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(HR, HD - H + 1.5f * DS), new Vector2(HR, HD - H) }));
                        }
                        else if (IH <= 1.5 * JD)
                        {
                            img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(HL + ES + 1.5f * DS, HD - H - 0.7f * C3), new Vector2(HL + ES + 1.5f * DS, HD - 0.7f * C3) }));
                            img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(HR, HD), new Vector2(HL + ES + 1.5f * DS, HD - 0.7f * C3) }));
                            img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(HR, HD), new Vector2(HR, HD - H) }));
                        }
                        // These two lines join the edge corner and the point to the folded corner,
                        // closing the shape over the corner.
                        img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(HR, HD - H), new Vector2(HL + ES + 1.5f * DS, HD - H - 0.7f * C3) }));
                        img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(HL + ES + 0.7f * DS, HE - 0.7f * DS), new Vector2(HL + ES + 1.5f * DS, HD - H - 0.7f * C3) }));
                    }
                }
                else if (NMJ >= 2)
                {
                    // X2 is the second column, S2 right of the first. Both points sit at depth DS
                    // and are joined across the top face.
                    X2 = HL + ES + S2;
                    img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(HL + ES + 0.7f * DS, HE - 0.7f * DS), new Vector2((X2 + 0.7f * DS), HE - 0.7f * DS) }));
                    if (IH > 1.5 * JD)
                    {
                        img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(HL + ES - 1.5f * DS, HD - H + 1.5f * DS), new Vector2(HL + ES - 1.5f * DS, HD - H) }));
                        
                    }
                    else if (IH <= 1.5 * JD)
                    {
                        img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(HL + ES - 1.5f * DS, HD - H), new Vector2(HL + ES - 1.5f * DS, HD) }));
                    }
                    // The same three right-margin cases follow, but the right half of the outline
                    // is measured from X2.
                    if (JR >= 1.5 * JD)
                    {
                        img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(HL + ES + 0.7f * DS, HE - 0.7f * DS), new Vector2(HL + ES - 1.5f * DS, HD - H) }));
                        img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(HL + ES - 1.5f * DS, HD - H), new Vector2((X2 + 1.5f * DS), HD - H) }));
                        if (IH > 1.5 * JD)
                        {
                            img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(HL + ES - 1.5f * DS, HD - H + 1.5f * DS), new Vector2(X2 + 1.5f * DS, HD - H + 1.5f * DS) }));
                            
                        }
                        else if (IH <= 1.5 * JD)
                        {
                            img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(HL + ES - 1.5f * DS, HD), new Vector2(X2 + 1.5f * DS, HD) }));
                        }
                        if (IH > 1.5 * JD)
                        {
                            img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(X2 + 1.5f * DS, HD - H + 1.5f * DS), new Vector2(X2 + 1.5f * DS, HD - H) }));
                            
                        }
                        else if (IH <= 1.5 * JD)
                        {
                            img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(X2 + 1.5f * DS, HD - H), new Vector2(X2 + 1.5f * DS, HD) }));
                        }
                        img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2((X2 + 0.7f * DS), HE - 0.7f * DS), new Vector2(X2 + 1.5f * DS, HD - H) }));
                    }
                    else if (Math.Abs(JR - 1.5 * JD) < 2)
                    {
                        // In this near-equal case the outline ends at HR, and no overrun is drawn
                        // on the right face.
                        if (IH > 1.5 * JD)
                        {
                            img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(HR, HD - H + 1.5f * DS), new Vector2(HR, HD - H) }));
                            
                        }
                        else if (IH <= 1.5 * JD)
                        {
                            img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(HR, HD - H), new Vector2(HR, HD) }));
                        }
                        img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(X2 + 0.7f * DS, HE - 0.7f * DS), new Vector2(HR, HD - H) }));
                        if (IH > 1.5 * JD)
                        {
                            img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(X2 + 1.5f * DS, HD - H + 1.5f * DS), new Vector2(X2 + 1.5f * DS, HD - H) }));
                            
                        }
                        else if (IH <= 1.5 * JD)
                        {
                            img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(X2 + 1.5f * DS, HD - H), new Vector2(X2 + 1.5f * DS, HD) }));
                        }
                    }
                    else if (JR < 1.5 * JD - 1)
                    {
                        // X2+1.5·DS equals HR+C3 when C3 is uncapped, so HR+C3 marks where the
                        // outline continues on the right face.
                        C3 = 1.5f * (float)JD - (float)JR;
                        if (C3 > JR)
                        {
                            C3 = (float)JR;
                        }
                        C3 = FACT * (C3);
                        img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(HL + ES + 0.7f * DS, HE - 0.7f * DS), new Vector2(HL + ES - 1.5f * DS, HD - H) }));
                        img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2((X2 + 0.7f * DS), HE - 0.7f * DS), new Vector2(HR + C3, HD - H - 0.7f * C3) }));
                        img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(HL + ES - 1.5f * DS, HD - H), new Vector2(HR, HD - H) }));
                        if (IH > 1.5 * JD)
                        {
                            img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(HL + ES - 1.5f * DS, HD - H + 1.5f * DS), new Vector2(HR, HD - H + 1.5f * DS) }));
                            
                        }
                        else if (IH <= 1.5 * JD)
                        {
                            img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(HL + ES - 1.5f * DS, HD), new Vector2(HR, HD) }));
                        }
                        if (IH > 1.5 * JD)
                        {
                            img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(HR, HD - H + 1.5f * DS), new Vector2(HR, HD - H) }));
                        }
                        else if (IH <= 1.5 * JD)
                        {
                            img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(HR, HD), new Vector2(HR, HD - H) }));
                        }
                        // The folded part on the right face is C3 wide and raised 0.7·C3, with
                        // depth 1.5·DS or the full height as before.
                        img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(HR, HD - H), new Vector2(HR + C3, HD - H - 0.7f * C3) }));
                        if (IH > 1.5 * JD)
                        {
                            img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(HR + C3, HD - H + 1.5f * DS - 0.7f * C3), new Vector2(HR + C3, HD - H - 0.7f * C3) }));
                            img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(HR, HD - H + 1.5f * DS), new Vector2(HR + C3, HD - H + 1.5f * DS - 0.7f * C3) }));
                        }
                        else if (IH <= 1.5 * JD)
                        {
                            img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(HR + C3, HD - 0.7f * C3), new Vector2(HR + C3, HD - H - 0.7f * C3) }));
                            img.Mutate(x => x.DrawLines(Color.Green, 5f, new PointF[] { new Vector2(HR, HD), new Vector2(HR + C3, HD - 0.7f * C3) }));
                        }
                    }
                }
                // Crosses are centred on each point with fixed-pixel arms: 27 left, 23 right, 25
                // up and down, not scaled by FACT. They are drawn after the green lines so they
                // lie on top.
                if (NMJ == 1)
                {
                    img.Mutate(x => x.DrawLines(Color.Crimson, 5f, new PointF[] { new Vector2(HL + ES + 0.7f * DS - 27, HE - 0.7f * DS), new Vector2(HL + ES + 0.7f * DS + 23, HE - 0.7f * DS) }));
                    img.Mutate(x => x.DrawLines(Color.Crimson, 5f, new PointF[] { new Vector2(HL + ES + 0.7f * DS, HE - 0.7f * DS + 25), new Vector2(HL + ES + 0.7f * DS, HE - 0.7f * DS - 25) }));
                }
                else if (NMJ >= 2)
                {
                    X2 = HL + ES + S2;
                   
                    img.Mutate(x => x.DrawLines(Color.Crimson, 5f, new PointF[] { new Vector2(HL + ES + 0.7f * DS - 27, HE - 0.7f * DS), new Vector2(HL + ES + 0.7f * DS + 23, HE - 0.7f * DS) }));
                    img.Mutate(x => x.DrawLines(Color.Crimson, 5f, new PointF[] { new Vector2(HL + ES + 0.7f * DS, HE - 0.7f * DS + 25), new Vector2(HL + ES + 0.7f * DS, HE - 0.7f * DS - 25) }));
                   
                    img.Mutate(x => x.DrawLines(Color.Crimson, 5f, new PointF[] { new Vector2(X2 + 0.7f * DS - 27, HE - 0.7f * DS), new Vector2(X2 + 0.7f * DS + 23, HE - 0.7f * DS) }));
                    img.Mutate(x => x.DrawLines(Color.Crimson, 5f, new PointF[] { new Vector2(X2 + 0.7f * DS, HE - 0.7f * DS + 25), new Vector2(X2 + 0.7f * DS, HE - 0.7f * DS - 25) }));
                    // The back row sits S1 deeper, and DS7=0.7·(DS+S1) is its combined receding
                    // offset. DS7 is set only here, but the arrow and s1 blocks below read it, so
                    // this block must stay before them.
                    if (NMJ == 4)
                    {
                        DS7 = 0.7f * (DS + S1);
                        
                        img.Mutate(x => x.DrawLines(Color.Crimson, 5f, new PointF[] { new Vector2(HL + ES + DS7 - 27, HE - DS7), new Vector2(HL + ES + DS7 + 23, HE - DS7) }));
                        img.Mutate(x => x.DrawLines(Color.Crimson, 5f, new PointF[] { new Vector2(HL + ES + DS7, HE - DS7 + 25), new Vector2(HL + ES + DS7, HE - DS7 - 25) }));
                            
                        img.Mutate(x => x.DrawLines(Color.Crimson, 5f, new PointF[] { new Vector2(X2 + DS7 - 27, HE - DS7), new Vector2(X2 + DS7 + 23, HE - DS7) }));
                        img.Mutate(x => x.DrawLines(Color.Crimson, 5f, new PointF[] { new Vector2(X2 + DS7, HE - DS7 + 25), new Vector2(X2 + DS7, HE - DS7 - 25) }));
                        
                    }
                }
                // Adding t to x and 0.7·t to the height keeps each vertex on the receding slope
                // through the point. The shaft therefore runs from t=150 to t=50 in fixed pixels,
                // with two short strokes at its t=50 end. NMJ=2 starts halfway between the points
                // (0.5·S2). NMJ=4 starts halfway along the back row with t from 115. Other values,
                // such as 3, draw none.
                if (NMJ == 1)
                {
                    img.Mutate(x => x.DrawLines(Color.Crimson, 5f, new PointF[] { new Vector2(HL + ES + 0.7f * DS + 150, HE - 0.7f * (DS + 150)), new Vector2(HL + ES + 0.7f * DS + 50, HE - 0.7f * (DS + 50)), new Vector2(HL + ES + 0.7f * DS + 50 + 40, HE - 0.7f * (DS + 50)) }));
                    img.Mutate(x => x.DrawLines(Color.Crimson, 5f, new PointF[] { new Vector2(HL + ES + 0.7f * DS + 50, HE - 0.7f * (DS + 50)), new Vector2(HL + ES + 0.7f * DS + 50 + 15, HE - 0.7f * (DS + 50) - 40) }));
                }
                else if (NMJ == 2)
                {
                    img.Mutate(x => x.DrawLines(Color.Crimson, 5f, new PointF[] { new Vector2(HL + ES + 0.5f * S2 + 0.7f * DS + 150, HE - 0.7f * (DS + 150)), new Vector2(HL + ES + 0.5f * S2 + 0.7f * DS + 50, HE - 0.7f * (DS + 50)), new Vector2(HL + ES + 0.5f * S2 + 0.7f * DS + 50 + 40, HE - 0.7f * (DS + 50)) }));
                    img.Mutate(x => x.DrawLines(Color.Crimson, 5f, new PointF[] { new Vector2(HL + ES + 0.5f * S2 + 0.7f * DS + 50, HE - 0.7f * (DS + 50)), new Vector2(HL + ES + 0.5f * S2 + 0.7f * DS + 50 + 15, HE - 0.7f * (DS + 50) - 40) }));
                }
                else if (NMJ == 4)
                {
                    img.Mutate(x => x.DrawLines(Color.Crimson, 5f, new PointF[] { new Vector2(HL + ES + 0.5f * S2 + DS7 + 115, HE - 0.7f * (DS + S1 + 115)), new Vector2(HL + ES + 0.5f * S2 + DS7 + 50, HE - 0.7f * (DS + S1 + 50)), new Vector2(HL + ES + 0.5f * S2 + DS7 + 50 + 40, HE - 0.7f * (DS + S1 + 50)) }));
                    img.Mutate(x => x.DrawLines(Color.Crimson, 5f, new PointF[] { new Vector2(HL + ES + 0.5f * S2 + DS7 + 50, HE - 0.7f * (DS + S1 + 50)), new Vector2(HL + ES + 0.5f * S2 + DS7 + 50 + 15, HE - 0.7f * (DS + S1 + 50) - 40) }));
                }
                // The leader lines and c2/s2 tags are placed from TY, so they follow the back
                // edge. One point gets a single c2 tag. Two or four points get s2 at the first
                // column and c2 shifted by S2.
                if (NMJ == 1)
                {
                    img.Mutate(x => x.DrawLines(Color.Black, 2f, new PointF[] { new Vector2(HL + TY - 400, HD - H - 0.4f * TY), new Vector2(HL + ES + S2 + RS + TY + 100, HD - H - 0.4f * TY) }));
                    img.Mutate(x => x.DrawLines(Color.Black, 2f, new PointF[] { new Vector2(HL + ES + 0.5f * TY - 32, HD - H - 0.35f * TY), new Vector2(HL + ES + 0.65f * TY - 32, HD - H - 0.455f * TY) }));
                    // Convert.ToString returns its string argument unchanged.
                    img.Mutate(x => x.DrawText(Convert.ToString("c2"), formfont, Color.Black, new PointF(HL + ES + 0.8f * TY, HD - H - 0.5f * TY - 40)));
                }
                else if (NMJ == 2)
                {
                    img.Mutate(x => x.DrawLines(Color.Black, 2f, new PointF[] { new Vector2(HL + TY - 300, HD - H - 0.45f * TY), new Vector2(HL + ES + S2 + RS + TY + 100, HD - H - 0.45f * TY) }));
                    img.Mutate(x => x.DrawLines(Color.Black, 2f, new PointF[] { new Vector2(HL + ES + 0.5f * TY - 42, HD - H - 0.35f * TY), new Vector2(HL + ES + 0.7f * TY - 42, HD - H - 0.49f * TY) }));
                    img.Mutate(x => x.DrawText(Convert.ToString("s2"), formfont, Color.Black, new PointF(HL + ES + 0.7f * TY, HD - H - 0.55f * TY - 40)));
                    img.Mutate(x => x.DrawLines(Color.Black, 2f, new PointF[] { new Vector2(HL + ES + S2 + 0.5f * TY - 8, HD - H - 0.35f * TY), new Vector2(HL + ES + S2 + 0.7f * TY - 8, HD - H - 0.49f * TY) }));
                    img.Mutate(x => x.DrawText(Convert.ToString("c2"), formfont, Color.Black, new PointF(HL + ES + S2 + 0.9f * TY, HD - H - 0.55f * TY - 40)));
                }
                else if (NMJ == 4)
                {
                    img.Mutate(x => x.DrawLines(Color.Black, 2f, new PointF[] { new Vector2(HL + TY - 300, HD - H - 0.45f * TY), new Vector2(HL + ES + S2 + RS + TY + 100, HD - H - 0.45f * TY) }));
                    img.Mutate(x => x.DrawLines(Color.Black, 2f, new PointF[] { new Vector2(HL + ES + 0.5f * TY - 64, HD - H - 0.35f * TY), new Vector2(HL + ES + 0.7f * TY - 64, HD - H - 0.49f * TY) }));
                    img.Mutate(x => x.DrawText(Convert.ToString("s2"), formfont, Color.Black, new PointF(HL + ES + 0.7f * TY, HD - H - 0.55f * TY - 40)));
                    img.Mutate(x => x.DrawLines(Color.Black, 2f, new PointF[] { new Vector2(HL + ES + S2 + 0.5f * TY - 25, HD - H - 0.35f * TY), new Vector2(HL + ES + S2 + 0.7f * TY - 25, HD - H - 0.49f * TY) }));
                    img.Mutate(x => x.DrawText(Convert.ToString("c2"), formfont, Color.Black, new PointF(HL + ES + S2 + 0.9f * TY, HD - H - 0.55f * TY - 40)));
                    
                }
                
                
                // These annotations use fixed x columns from 810 to 1000 and follow the drawing
                // only vertically. There are marks at the top row and the points' row, a slanted
                // leader labelled c1, and bottom-row and vertical lines at x=837 spanning the
                // height, labelled h.
                img.Mutate(x => x.DrawLines(Color.Black, 2f, new PointF[] { new Vector2(810, HD - H), new Vector2(900, HD - H) }));
                img.Mutate(x => x.DrawLines(Color.Black, 2f, new PointF[] { new Vector2(830 + 0.7f * DS, HE - 0.7f * DS), new Vector2(1000, HE - 0.7f * DS) }));
                img.Mutate(x => x.DrawLines(Color.Black, 2f, new PointF[] { new Vector2(660 + 6 + 0.7f * DS, HE - 0.7f * DS + 150), new Vector2(920 + 5 + 0.7f * DS, HE - 0.7f * DS - 30) }));
                img.Mutate(x => x.DrawText(Convert.ToString("c1"), formfont, Color.Black, new PointF(898, HD - H - 30 - 40)));
                img.Mutate(x => x.DrawLines(Color.Black, 2f, new PointF[] { new Vector2(810, HD), new Vector2(970, HD) }));
                img.Mutate(x => x.DrawLines(Color.Black, 2f, new PointF[] { new Vector2(837, HD + 30), new Vector2(837, HD - H - 30) }));
                img.Mutate(x => x.DrawText(Convert.ToString("h"), formfont, Color.Black, new PointF(880, HD - 70 - 40)));
                // With four points, s1 is labelled at the left margin. Its lines mark the front
                // row (HE−0.7·DS) and the back row (HE−DS7), and the text sits halfway at 0.5·S1.
                if (NMJ == 4)
                {
                        img.Mutate(x => x.DrawText(Convert.ToString("s1"), formfont, Color.Black, new PointF(50, HE - 0.7f * (DS + 0.5f * S1) - 15 - 40)));
                    img.Mutate(x => x.DrawLines(Color.Black, 2f, new PointF[] { new Vector2(40, HE - 0.7f * DS), new Vector2(100, HE - 0.7f * DS) }));
                    img.Mutate(x => x.DrawLines(Color.Black, 2f, new PointF[] { new Vector2(120, HE - DS7), new Vector2(30 + DS7, HE - DS7) }));
                        img.Mutate(x => x.DrawLines(Color.Black, 2f, new PointF[] { new Vector2(30, HE - 0.7f * DS + 30), new Vector2(66 + 1.2f * S1, HE - 0.7f * DS + 30 - 1.2f * S1) }));
                }
                // ImageSharp picks the JPEG encoder from the extension. The path is relative to
                // the current directory, so every call writes the same file name.
                img.Save("bar1.jpg");
                
            }
        }
    }
}

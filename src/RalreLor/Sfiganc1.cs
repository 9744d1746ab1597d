/*
 * Draws a 1000 by 1000 pixel JPEG sketch of a rectangular outline with one, two or four marked
 * points, hatched plates around them and dimension lines, then writes it to bar1.jpg. FIGANCHOR1
 * first sums the edge distances and spacings into the outline's width and height. It picks one
 * scale factor from the larger of the two and converts all distances to pixels around the image
 * centre. NMJ picks the layout: 1 gives one point, 2 adds a second point JS1 to the right, and 4
 * adds a second row JS2 above, making a two-by-two grid. Each plate is a square reaching 1.5*IHEF
 * from a point; it merges with its neighbour when their spacing is at most 3*IHEF and stretches to
 * the outline's side when that edge distance is below JEB.
 */
namespace RalreLor
{
    using System;



    using System.Windows.Forms;

    using System.IO;
    using System.Numerics;
    using SixLabors.ImageSharp;
    using SixLabors.ImageSharp.Drawing.Processing;
    using SixLabors.ImageSharp.PixelFormats;
    using SixLabors.ImageSharp.Processing;
    using SixLabors.Fonts;

    /// <summary>
    /// Holds only the static drawing routine and no fields, so each call starts from a blank image
    /// and leaves nothing behind but the saved file.
    /// </summary>
    class Sfiganc1
    {
        /// <summary>
        /// All distances come in the same input units. JL and JD run from the first point to the
        /// left and lower edges, JR from the rightmost point to the right edge, and JU from the
        /// upper row to the upper edge. IHEF sets the plate size, which reaches 1.5*IHEF on each
        /// side of a point. NMJ values other than 1, 2 and 4 match none of the plate, cross or
        /// dimension branches, so the saved image then shows only the outline.
        /// </summary>
        public static void FIGANCHOR1(int NMJ, int JL, int JU, int JD, int JR, int JS1, int JS2, int IHEF)
        {
        // BM and HM start as the outline's width and height in input units and are overwritten
        // with pixel sizes at the scaling step, so every later use works in pixels.
        float BM, HM;

        int JEB;

            // Width runs from the left edge to the first point plus from the rightmost point to
            // the right edge; NMJ 2 and 4 also add the JS1 gap between two columns. For JL=200,
            // JR=200 and NMJ=1 this gives 400.
            BM =  (float)JL+(float)JR;
            if (NMJ >= 2)
                BM += (float)JS1;
            // Height is built the same way from JU and JD, with the JS2 row spacing added only for
            // NMJ 4, the one layout with two rows; JU=150 and JD=150 give 300.
            HM = (float)JU + (float)JD;
            if (NMJ == 4)
                HM += (float)JS2;

            // JEB is one and a half IHEF, with the half taken by integer division, so IHEF=20
            // gives 30 and IHEF=15 gives 22. The plate branches compare raw input distances
            // against it, not scaled ones.
            JEB = IHEF+IHEF/2;

            // Taking the larger of the two sizes fits the scale to the longer side, so the shorter
            // side fits as well; 400 against 300 picks 400.
            float A_fig = BM;
            if (HM > BM)
                A_fig = HM;

            // The scale maps A_fig+300 input units onto the 1000 pixel canvas. The longer side
            // then takes 1000*A/(A+300) pixels, leaving 150*S pixels of margin on each side for
            // the dimension lines. With A_fig=400, S=1000/700≈1.4286 and the margin is about 214.3
            // pixels.
            float S = 1000F/(A_fig+300);
            // From here BM and HM are pixel sizes; the example becomes 571.4 by 428.6.
            BM = S * BM;  HM = S * HM;
            // Only the distances that position points are scaled: ES and DS place the first point
            // from the left and lower edges, and S1 and S2 offset the second column and row. JL,
            // JU, JR, JD, JS1 and JS2 keep their input values for the branch tests below.
            float ES = S * JL;
            float DS = S * JD; 
            float S1 = S * JS1; 
            float S2 = S * JS2;

            // HL is the outline's left x and HD its lower y, chosen so the outline is centred at
            // (500, 500). Image y grows downward, so the lower edge has the larger y, HD-HM is the
            // upper edge, and moving up means subtracting. The example gives HL≈214.3 and
            // HD≈714.3, which puts the first point at (HL+ES, HD-DS) = (500, 500).
            float HL =500 -0.5f * BM;
            float HD = 500 +0.5f * HM; 

            // Scaled plate unit: a plate side sits 1.5*HEF pixels from its point, which is 42.9
            // pixels in the example with IHEF=20.
            float HEF = S*IHEF;

            // A new Rgba32 image starts fully transparent and JPEG keeps no alpha, so the white
            // fill provides the background before anything else is drawn.
            Image<Rgba32> image = new Image<Rgba32>(1000, 1000);
            image.Mutate(x => x.Fill(Color.White));

            // create font and required variables
            FontCollection collection = new FontCollection();
            // The font file is looked up in the Fonts folder under the windir environment
            // variable; if that variable is unset, Path.Combine receives null and throws before
            // any shape is drawn.
            FontFamily family = collection.Add(Path.Combine(Environment.GetEnvironmentVariable("windir"), "Fonts/simhei.TTF"));
            // Every label uses this size 80 font; each label position subtracts a fixed 30 or 50
            // pixels to pull the text back toward the middle of the span it names.
            Font formfont = new Font(family, 80);
            // Green diagonal hatch on white, shared by every plate; each plate gets its green 5
            // pixel outline and this fill in the same Mutate call.
            IBrush bru1 = Brushes.BackwardDiagonal(Color.Green, Color.White);

            // draw rectangle
            image.Mutate(x => x.Draw(Color.Blue, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD, HL + BM, HD - HM)));

            // Single point: the four edge distances are each tested against JEB, and each of the
            // sixteen near/far combinations has its own branch, so exactly one plate is drawn. A
            // near edge replaces the matching side of the square with the outline's own side: HL
            // for left, HD-HM for upper, HL+BM for right and HD for lower. For example, JL=25 with
            // IHEF=20 is below JEB=30, so the plate's left side runs to HL.
            if (NMJ == 1) // only 1 gap plate short lip version
            {
                // All four distances reach JEB, so the plate is the plain square centred on the
                // point; in the example it spans 457.1 to 542.9 in both x and y.
                if (JL >= JEB && JU >= JEB && JR >= JEB && JD >= JEB){
                    // draw plate
                    image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-DS-1.5f*HEF, HL+ES+1.5f*HEF, HD-DS+1.5f*HEF)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-DS-1.5f*HEF, HL+ES+1.5f*HEF, HD-DS+1.5f*HEF)));
                }
                else if (JL < JEB && JU >= JEB && JR >= JEB && JD >= JEB){
                    // draw plate
                    image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD-DS-1.5f*HEF, HL+ES+1.5f*HEF, HD-DS+1.5f*HEF)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD-DS-1.5f*HEF, HL+ES+1.5f*HEF, HD-DS+1.5f*HEF)));         
                }
                else if (JL >= JEB && JU < JEB && JR >= JEB && JD >= JEB){
                    // draw plate
                    image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-DS+1.5f*HEF, HL+ES+1.5f*HEF, HD-HM)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-DS+1.5f*HEF, HL+ES+1.5f*HEF, HD-HM)));
                }
                else if (JL >= JEB && JU >= JEB && JR < JEB && JD >= JEB){
                    // draw plate
                    image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-DS-1.5f*HEF, HL+BM, HD-DS+1.5f*HEF)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-DS-1.5f*HEF, HL+BM, HD-DS+1.5f*HEF)));
                }
                else if (JL >= JEB && JU >= JEB && JR >= JEB && JD < JEB){
                    // draw plate
                    image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-DS-1.5f*HEF, HL+ES+1.5f*HEF, HD)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-DS-1.5f*HEF, HL+ES+1.5f*HEF, HD)));
                }
                else if (JL < JEB && JU < JEB && JR >= JEB && JD >= JEB){
                    // draw plate
                    image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD-DS+1.5f*HEF, HL+ES+1.5f*HEF, HD-HM)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD-DS+1.5f*HEF, HL+ES+1.5f*HEF, HD-HM)));
                }
                else if (JL < JEB && JU >= JEB && JR < JEB && JD >= JEB){
                    // draw plate
                    image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD-DS-1.5f*HEF, HL+BM, HD-DS+1.5f*HEF)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD-DS-1.5f*HEF, HL+BM, HD-DS+1.5f*HEF)));
                }
                else if (JL < JEB && JU >= JEB && JR >= JEB && JD < JEB){
                    // draw plate
                    image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD-DS-1.5f*HEF, HL+ES+1.5f*HEF, HD)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD-DS-1.5f*HEF, HL+ES+1.5f*HEF, HD)));
                }
                else if (JL < JEB && JU < JEB && JR < JEB && JD >= JEB){
                    // draw plate
                    image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD-DS+1.5f*HEF, HL+BM, HD-HM)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD-DS+1.5f*HEF, HL+BM, HD-HM)));
                }
                else if (JL >= JEB && JU < JEB && JR < JEB && JD >= JEB){
                    // draw plate
                    image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-DS+1.5f*HEF, HL+BM, HD-HM)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-DS+1.5f*HEF, HL+BM, HD-HM)));
                }
                else if (JL >= JEB && JU >= JEB && JR < JEB && JD < JEB){
                    // draw plate
                    image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-DS-1.5f*HEF, HL+BM, HD)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-DS-1.5f*HEF, HL+BM, HD)));
                }
                else if (JL < JEB && JU < JEB && JR >= JEB && JD < JEB){
                    // draw plate
                    image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD, HL+ES+1.5f*HEF, HD-HM)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD, HL+ES+1.5f*HEF, HD-HM)));
                }
                else if (JL < JEB && JU >= JEB && JR < JEB && JD < JEB){
                    // draw plate
                    image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD-DS-1.5f*HEF, HL+BM, HD)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD-DS-1.5f*HEF, HL+BM, HD)));
                }
                else if (JL < JEB && JU < JEB && JR < JEB && JD < JEB){
                    // draw plate
                    image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD-HM, HL+BM, HD)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD-HM, HL+BM, HD)));
                }
                else if (JL >= JEB && JU < JEB && JR >= JEB && JD < JEB){
                    // draw plate
                    image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-HM, HL+ES+1.5f*HEF, HD)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-HM, HL+ES+1.5f*HEF, HD)));
                }
                else if (JL >= JEB && JU < JEB && JR < JEB && JD < JEB){
                    // draw plate
                    image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-HM, HL+BM, HD)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-HM, HL+BM, HD)));
                }

            }

            else if (NMJ == 2) // two gap plates short lip version
            {
                // A plate is 3*IHEF wide, so a spacing of at most that much means the two squares
                // would touch or overlap, and one plate spanning both points is drawn instead.
                // With IHEF=20, JS1=60 merges and JS1=61 gives two plates. The test is in input
                // units, so scaling does not change the choice.
                if (JS1 <= 3*IHEF)
                {
                    // The merged plate runs from 1.5*HEF left of the first point to 1.5*HEF right
                    // of the second. Near edges swap in the outline's sides as in the single-point
                    // case, and the right-edge test applies to the second point because JR is
                    // measured from it.
                    if (JL >= JEB && JU >= JEB && JR >= JEB && JD >= JEB){
                        // draw plate
                        image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-DS-1.5f*HEF, HL+ES+S1+1.5f*HEF, HD-DS+1.5f*HEF)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-DS-1.5f*HEF, HL+ES+S1+1.5f*HEF, HD-DS+1.5f*HEF)));                
                    }
                    else if (JL < JEB && JU >= JEB && JR >= JEB && JD >= JEB){
                        // draw plate
                        image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD-DS-1.5f*HEF, HL+ES+S1+1.5f*HEF, HD-DS+1.5f*HEF)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD-DS-1.5f*HEF, HL+ES+S1+1.5f*HEF, HD-DS+1.5f*HEF)));                
                    }
                    else if (JL >= JEB && JU < JEB && JR >= JEB && JD >= JEB){
                        // draw plate
                        image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-DS+1.5f*HEF, HL+ES+S1+1.5f*HEF, HD-HM)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-DS+1.5f*HEF, HL+ES+S1+1.5f*HEF, HD-HM)));                
                    }
                    else if (JL >= JEB && JU >= JEB && JR < JEB && JD >= JEB){
                        // draw plate
                        image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-DS-1.5f*HEF, HL+BM, HD-DS+1.5f*HEF)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-DS-1.5f*HEF, HL+BM, HD-DS+1.5f*HEF)));                
                    }
                    else if (JL >= JEB && JU >= JEB && JR >= JEB && JD < JEB){
                        // draw plate
                        image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD, HL+ES+S1+1.5f*HEF, HD-DS-1.5f*HEF)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD, HL+ES+S1+1.5f*HEF, HD-DS-1.5f*HEF)));                
                    }
                    else if (JL < JEB && JU < JEB && JR >= JEB && JD >= JEB){
                        // draw plate
                        image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD-DS+1.5f*HEF, HL+ES+S1+1.5f*HEF, HD-HM)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD-DS+1.5f*HEF, HL+ES+S1+1.5f*HEF, HD-HM)));                
                    }
                    else if (JL < JEB && JU >= JEB && JR < JEB && JD >= JEB){
                        // draw plate
                        image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD-DS-1.5f*HEF, HL+BM, HD-DS+1.5f*HEF)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD-DS-1.5f*HEF, HL+BM, HD-DS+1.5f*HEF)));                
                    }
                    else if (JL < JEB && JU >= JEB && JR >= JEB && JD < JEB){
                        // draw plate
                        image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD, HL+ES+S1+1.5f*HEF, HD-DS-1.5f*HEF)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD, HL+ES+S1+1.5f*HEF, HD-DS-1.5f*HEF)));                
                    }
                    else if (JL < JEB && JU < JEB && JR < JEB && JD >= JEB){
                        // draw plate
                        image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD-DS+1.5f*HEF, HL+BM, HD-HM)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD-DS+1.5f*HEF, HL+BM, HD-HM)));                
                    }
                    else if (JL >= JEB && JU < JEB && JR < JEB && JD >= JEB){
                        // draw plate
                        image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-DS+1.5f*HEF, HL+BM, HD-HM)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-DS+1.5f*HEF, HL+BM, HD-HM)));                
                    }
                    else if (JL >= JEB && JU >= JEB && JR < JEB && JD < JEB){
                        // draw plate
                        image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD, HL+BM, HD-DS-1.5f*HEF)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD, HL+BM, HD-DS-1.5f*HEF)));                
                    }
                }
                else
                {
                    // The spacing is wider than one plate, so each point gets its own square,
                    // drawn one after the other. In these branches the edge tests change only
                    // outer sides: the left side of the first plate and the lower side of both.
                    if (JL >= JEB && JU >= JEB && JR >= JEB && JD >= JEB){
                        // draw plate
                        image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-DS-1.5f*HEF, HL+ES+1.5f*HEF, HD-DS+1.5f*HEF)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-DS-1.5f*HEF, HL+ES+1.5f*HEF, HD-DS+1.5f*HEF)));                
                        // The second plate is the same square shifted S1 pixels to the right.
                        image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES+S1-1.5f*HEF, HD-DS-1.5f*HEF, HL+ES+S1+1.5f*HEF, HD-DS+1.5f*HEF)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES+S1-1.5f*HEF, HD-DS-1.5f*HEF, HL+ES+S1+1.5f*HEF, HD-DS+1.5f*HEF)));                
                    }
                    else if (JL < JEB && JU >= JEB && JR >= JEB && JD >= JEB){
                        // draw plate
                        image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD-DS-1.5f*HEF, HL+ES+1.5f*HEF, HD-DS+1.5f*HEF)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD-DS-1.5f*HEF, HL+ES+1.5f*HEF, HD-DS+1.5f*HEF)));                
                        // A near left edge affects only the first plate, so the second stays a
                        // plain square.
                        image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES+S1-1.5f*HEF, HD-DS-1.5f*HEF, HL+ES+S1+1.5f*HEF, HD-DS+1.5f*HEF)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES+S1-1.5f*HEF, HD-DS-1.5f*HEF, HL+ES+S1+1.5f*HEF, HD-DS+1.5f*HEF)));                
                    }
                    else if (JL >= JEB && JU >= JEB && JR >= JEB && JD < JEB){
                        // draw plate
                        image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-DS-1.5f*HEF, HL+ES+1.5f*HEF, HD)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-DS-1.5f*HEF, HL+ES+1.5f*HEF, HD)));                
                        // With the lower edge near, both plates reach down to HD, since both
                        // points sit DS above it.
                        image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES+S1-1.5f*HEF, HD-DS-1.5f*HEF, HL+ES+S1+1.5f*HEF, HD)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES+S1-1.5f*HEF, HD-DS-1.5f*HEF, HL+ES+S1+1.5f*HEF, HD)));                
                    }
                    else if (JL < JEB && JU >= JEB && JR >= JEB && JD < JEB){
                        // draw plate
                        image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD-DS-1.5f*HEF, HL+ES+1.5f*HEF, HD)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD-DS-1.5f*HEF, HL+ES+1.5f*HEF, HD)));                
                        // Both substitutions at once: the first plate reaches HL and HD, the
                        // second only HD.
                        image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES+S1-1.5f*HEF, HD-DS-1.5f*HEF, HL+ES+S1+1.5f*HEF, HD)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES+S1-1.5f*HEF, HD-DS-1.5f*HEF, HL+ES+S1+1.5f*HEF, HD)));                
                    }
                }

            } // this is the final finish of all combos with NMJ==2

            else if (NMJ == 4) // three gap plates with short lips
            {
                // Four points in a two-by-two grid: the lower row sits DS above the lower edge and
                // the upper row S2 above that, with columns at ES and ES+S1. The two spacing tests
                // choose between one block, two horizontal strips, two vertical strips, or four
                // separate squares.
                if (JS1 <= 3*IHEF)
                {
                    // Both spacings fit within one plate width, so a single block covers all four
                    // points.
                    if (JS2 <= 3*IHEF)
                    {
                        // The block spans from ES-1.5*HEF to ES+S1+1.5*HEF across, and from
                        // 1.5*HEF below the lower row up to HD-DS-S2-1.5*HEF, which is 1.5*HEF
                        // above the upper row.
                        if (JL >= JEB && JU >= JEB && JR >= JEB && JD >= JEB){
                            // draw plate
                            image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-DS-S2-1.5f*HEF, HL+ES+S1+1.5f*HEF, HD-DS+1.5f*HEF)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-DS-S2-1.5f*HEF, HL+ES+S1+1.5f*HEF, HD-DS+1.5f*HEF)));                
                        }
                        else if (JL < JEB && JU >= JEB && JR >= JEB && JD >= JEB){
                            // draw plate
                            image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD-DS-S2-1.5f*HEF, HL+ES+S1+1.5f*HEF, HD-DS+1.5f*HEF)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD-DS-S2-1.5f*HEF, HL+ES+S1+1.5f*HEF, HD-DS+1.5f*HEF)));                
                        }
                        else if (JL >= JEB && JU >= JEB && JR >= JEB && JD < JEB){
                            // draw plate
                            image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD, HL+ES+S1+1.5f*HEF, HD-DS-S2-1.5f*HEF)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD, HL+ES+S1+1.5f*HEF, HD-DS-S2-1.5f*HEF)));                
                        }
                        else if (JL < JEB && JU >= JEB && JR >= JEB && JD < JEB){
                            // draw plate
                            image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD, HL+ES+S1+1.5f*HEF, HD-DS-S2-1.5f*HEF)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD, HL+ES+S1+1.5f*HEF, HD-DS-S2-1.5f*HEF)));                
                        }
                    }
                    else
                    {
                        // Columns merge but rows do not, so two horizontal strips are drawn, one
                        // per row, each spanning both columns.
                        if (JL >= JEB && JU >= JEB && JR >= JEB && JD >= JEB){
                            // draw plate
                            image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-DS-1.5f*HEF, HL+ES+S1+1.5f*HEF, HD-DS+1.5f*HEF)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-DS-1.5f*HEF, HL+ES+S1+1.5f*HEF, HD-DS+1.5f*HEF)));                
                            // The upper strip is the lower one moved up by S2.
                            image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-DS-S2-1.5f*HEF, HL+ES+S1+1.5f*HEF, HD-DS-S2+1.5f*HEF)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-DS-S2-1.5f*HEF, HL+ES+S1+1.5f*HEF, HD-DS-S2+1.5f*HEF)));                
                        }
                        else if (JL < JEB && JU >= JEB && JR >= JEB && JD >= JEB){
                            // draw plate
                            image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD-DS-1.5f*HEF, HL+ES+S1+1.5f*HEF, HD-DS+1.5f*HEF)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD-DS-1.5f*HEF, HL+ES+S1+1.5f*HEF, HD-DS+1.5f*HEF)));                
                            // With the left edge near, both strips start at HL.
                            image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD-DS-S2-1.5f*HEF, HL+ES+S1+1.5f*HEF, HD-DS-S2+1.5f*HEF)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD-DS-S2-1.5f*HEF, HL+ES+S1+1.5f*HEF, HD-DS-S2+1.5f*HEF)));                
                        }
                        else if (JL >= JEB && JU >= JEB && JR >= JEB && JD < JEB){
                            // draw plate
                            image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-DS-1.5f*HEF, HL+ES+S1+1.5f*HEF, HD)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-DS-1.5f*HEF, HL+ES+S1+1.5f*HEF, HD)));                
                            // A near lower edge stretches only the lower strip down to HD; the
                            // upper strip is unchanged.
                            image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-DS-S2-1.5f*HEF, HL+ES+S1+1.5f*HEF, HD-DS-S2+1.5f*HEF)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-DS-S2-1.5f*HEF, HL+ES+S1+1.5f*HEF, HD-DS-S2+1.5f*HEF)));                
                        }
                        else if (JL < JEB && JU >= JEB && JR >= JEB && JD < JEB){
                            // draw plate
                            image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD-DS-1.5f*HEF, HL+ES+S1+1.5f*HEF, HD)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD-DS-1.5f*HEF, HL+ES+S1+1.5f*HEF, HD)));                
                            // Both strips reach HL, but only the lower one reaches HD.
                            image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD-DS-S2-1.5f*HEF, HL+ES+S1+1.5f*HEF, HD-DS-S2+1.5f*HEF)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD-DS-S2-1.5f*HEF, HL+ES+S1+1.5f*HEF, HD-DS-S2+1.5f*HEF)));                
                        }
                    }
                }
                else
                {
                    // Rows merge but columns do not, so two vertical strips are drawn, one per
                    // column, each running from 1.5*HEF below the lower row to 1.5*HEF above the
                    // upper row.
                    if (JS2 <= 3*IHEF)
                    {
                        if (JL >= JEB && JU >= JEB && JR >= JEB && JD >= JEB){
                            // draw plate
                            image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-DS-S2-1.5f*HEF, HL+ES+1.5f*HEF, HD-DS+1.5f*HEF)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-DS-S2-1.5f*HEF, HL+ES+1.5f*HEF, HD-DS+1.5f*HEF)));                
                            // The right strip is the left one moved across by S1.
                            image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES+S1-1.5f*HEF, HD-DS-S2-1.5f*HEF, HL+ES+S1+1.5f*HEF, HD-DS+1.5f*HEF)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES+S1-1.5f*HEF, HD-DS-S2-1.5f*HEF, HL+ES+S1+1.5f*HEF, HD-DS+1.5f*HEF)));                
                        }
                        else if (JL < JEB && JU >= JEB && JR >= JEB && JD >= JEB){
                            // draw plate
                            image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD-DS-S2-1.5f*HEF, HL+ES+1.5f*HEF, HD-DS+1.5f*HEF)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD-DS-S2-1.5f*HEF, HL+ES+1.5f*HEF, HD-DS+1.5f*HEF)));                
                            image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES+S1-1.5f*HEF, HD-DS+1.5f*HEF, HL+ES+S1+1.5f*HEF, HD-DS-S2-1.5f*HEF)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES+S1-1.5f*HEF, HD-DS+1.5f*HEF, HL+ES+S1+1.5f*HEF, HD-DS-S2-1.5f*HEF)));                
                        }
                        else if (JL >= JEB && JU >= JEB && JR >= JEB && JD < JEB){
                            // draw plate
                            image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-DS-S2-1.5f*HEF, HL+ES+1.5f*HEF, HD)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-DS-S2-1.5f*HEF, HL+ES+1.5f*HEF, HD)));                
                            // A near lower edge stretches both strips down to HD, because both
                            // columns include a lower-row point.
                            image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES+S1-1.5f*HEF, HD-DS-S2-1.5f*HEF, HL+ES+S1+1.5f*HEF, HD)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES+S1-1.5f*HEF, HD-DS-S2-1.5f*HEF, HL+ES+S1+1.5f*HEF, HD)));                
                        }
                        else if (JL < JEB && JU >= JEB && JR >= JEB && JD < JEB){
                            // draw plate
                            image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD-DS-S2-1.5f*HEF, HL+ES+1.5f*HEF, HD)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD-DS-S2-1.5f*HEF, HL+ES+1.5f*HEF, HD)));                
                            // The left strip reaches HL and HD; the right strip reaches only HD.
                            image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES+S1-1.5f*HEF, HD-DS-S2-1.5f*HEF, HL+ES+S1+1.5f*HEF, HD)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES+S1-1.5f*HEF, HD-DS-S2-1.5f*HEF, HL+ES+S1+1.5f*HEF, HD)));                
                        }
                    }
                    else
                    {
                        // Neither spacing merges, so four separate squares are drawn. The
                        // upper-right square is drawn before the edge tests, whatever they give,
                        // because neither the left nor the lower side, the only sides these
                        // branches change, belongs to it.
                        image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES+S1-1.5f*HEF, HD-DS-S2-1.5f*HEF, HL+ES+S1+1.5f*HEF, HD-DS-S2+1.5f*HEF)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES+S1-1.5f*HEF, HD-DS-S2-1.5f*HEF, HL+ES+S1+1.5f*HEF, HD-DS-S2+1.5f*HEF)));                
                        // The remaining three squares follow in this order: lower-left,
                        // lower-right, then upper-left.
                        if (JL >= JEB && JU >= JEB && JR >= JEB && JD >= JEB){
                            // draw plate
                            image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-DS-1.5f*HEF, HL+ES+1.5f*HEF, HD-DS+1.5f*HEF)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-DS-1.5f*HEF, HL+ES+1.5f*HEF, HD-DS+1.5f*HEF)));                
                            // The lower-right square, S1 pixels right of the first point.
                            image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES+S1-1.5f*HEF, HD-DS-1.5f*HEF, HL+ES+S1+1.5f*HEF, HD-DS+1.5f*HEF)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES+S1-1.5f*HEF, HD-DS-1.5f*HEF, HL+ES+S1+1.5f*HEF, HD-DS+1.5f*HEF)));                
                            // The upper-left square, S2 pixels above the first point.
                            image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-DS-S2-1.5f*HEF, HL+ES+1.5f*HEF, HD-DS-S2+1.5f*HEF)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-DS-S2-1.5f*HEF, HL+ES+1.5f*HEF, HD-DS-S2+1.5f*HEF)));
                        }
                        else if (JL < JEB && JU >= JEB && JR >= JEB && JD >= JEB){
                            // draw plate
                            image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD-DS-1.5f*HEF, HL+ES+1.5f*HEF, HD-DS+1.5f*HEF)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD-DS-1.5f*HEF, HL+ES+1.5f*HEF, HD-DS+1.5f*HEF)));                
                            // The lower-right square stays plain when only the left edge is near.
                            image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES+S1-1.5f*HEF, HD-DS-1.5f*HEF, HL+ES+S1+1.5f*HEF, HD-DS+1.5f*HEF)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES+S1-1.5f*HEF, HD-DS-1.5f*HEF, HL+ES+S1+1.5f*HEF, HD-DS+1.5f*HEF)));                
                            // The upper-left square reaches HL, like the lower-left one.
                            image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD-DS-S2-1.5f*HEF, HL+ES+1.5f*HEF, HD-DS-S2+1.5f*HEF)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD-DS-S2-1.5f*HEF, HL+ES+1.5f*HEF, HD-DS-S2+1.5f*HEF)));                
                        }
                        else if (JL >= JEB && JU >= JEB && JR >= JEB && JD < JEB){
                            // draw plate
                            image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-DS-1.5f*HEF, HL+ES+1.5f*HEF, HD)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-DS-1.5f*HEF, HL+ES+1.5f*HEF, HD)));                
                            // The lower-right square reaches down to HD.
                            image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES+S1-1.5f*HEF, HD-DS-1.5f*HEF, HL+ES+S1+1.5f*HEF, HD)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES+S1-1.5f*HEF, HD-DS-1.5f*HEF, HL+ES+S1+1.5f*HEF, HD)));                
                            // The upper-left square is not on the lower edge, so it stays plain.
                            image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-DS-S2-1.5f*HEF, HL+ES+1.5f*HEF, HD-DS-S2+1.5f*HEF)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES-1.5f*HEF, HD-DS-S2-1.5f*HEF, HL+ES+1.5f*HEF, HD-DS-S2+1.5f*HEF)));                
                        }
                        else if (JL < JEB && JU >= JEB && JR >= JEB && JD < JEB){
                            // draw plate
                            image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD-DS-1.5f*HEF, HL+ES+1.5f*HEF, HD)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD-DS-1.5f*HEF, HL+ES+1.5f*HEF, HD)));                
                            // The lower-right square reaches HD but not HL.
                            image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES+S1-1.5f*HEF, HD-DS-1.5f*HEF, HL+ES+S1+1.5f*HEF, HD)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL+ES+S1-1.5f*HEF, HD-DS-1.5f*HEF, HL+ES+S1+1.5f*HEF, HD)));                
                            // The upper-left square reaches HL but not HD.
                            image.Mutate(x => x.Draw(Color.Green, 5, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD-DS-S2-1.5f*HEF, HL+ES+1.5f*HEF, HD-DS-S2+1.5f*HEF)).Fill(bru1, SixLabors.ImageSharp.RectangleF.FromLTRB(HL, HD-DS-S2-1.5f*HEF, HL+ES+1.5f*HEF, HD-DS-S2+1.5f*HEF)));                
                        }
                    }
                }

            } // ends the 3 gap version

            // mark anchor positions
            if (NMJ == 1)
            {
                // Each point gets a crimson cross drawn as two 5 pixel lines: a horizontal stroke
                // from 27 pixels left to 23 pixels right of the point, and a vertical stroke 25
                // pixels above and below. The crosses are drawn after the plates so they show on
                // top of the hatch.
                image.Mutate(x => x.DrawLines(
                Color.Crimson, 5f,
                new PointF[2] { new Vector2(HL+ES-27, HD-DS), new Vector2(HL+ES+23, HD-DS)}
                ));
                // Vertical stroke of the same cross; y runs from HD-DS+25 below the point to
                // HD-DS-25 above it.
                image.Mutate(x => x.DrawLines(
                Color.Crimson, 5f,
                new PointF[2] { new Vector2(HL+ES, HD-DS+25), new Vector2(HL+ES, HD-DS-25)}
                ));
            }
            else if (NMJ == 2)
            {
                // Same cross at the first point as in the single-point case; the next pair marks
                // the second point.
                image.Mutate(x => x.DrawLines(
                Color.Crimson, 5f,
                new PointF[2] { new Vector2(HL+ES-27, HD-DS), new Vector2(HL+ES+23, HD-DS)}
                ));
                image.Mutate(x => x.DrawLines(
                Color.Crimson, 5f,
                new PointF[2] { new Vector2(HL+ES, HD-DS+25), new Vector2(HL+ES, HD-DS-25)}
                ));
                // The second point's cross, the same shape shifted S1 pixels to the right.
                image.Mutate(x => x.DrawLines(
                Color.Crimson, 5f,
                new PointF[2] { new Vector2(HL+ES+S1-27, HD-DS), new Vector2(HL+ES+S1+23, HD-DS)}
                ));
                // Vertical stroke of the second point's cross.
                image.Mutate(x => x.DrawLines(
                Color.Crimson, 5f,
                new PointF[2] { new Vector2(HL+ES+S1, HD-DS+25), new Vector2(HL+ES+S1, HD-DS-25)}
                ));
            }
            else if (NMJ == 4)
            {
                // Crosses at the four grid points: the lower row first, then the upper row S2
                // pixels higher.
                image.Mutate(x => x.DrawLines(
                Color.Crimson, 5f,
                new PointF[2] { new Vector2(HL+ES-27, HD-DS), new Vector2(HL+ES+23, HD-DS)}
                ));
                image.Mutate(x => x.DrawLines(
                Color.Crimson, 5f,
                new PointF[2] { new Vector2(HL+ES, HD-DS+25), new Vector2(HL+ES, HD-DS-25)}
                ));
                // Lower-right point at HL+ES+S1.
                image.Mutate(x => x.DrawLines(
                Color.Crimson, 5f,
                new PointF[2] { new Vector2(HL+ES+S1-27, HD-DS), new Vector2(HL+ES+S1+23, HD-DS)}
                ));
                image.Mutate(x => x.DrawLines(
                Color.Crimson, 5f,
                new PointF[2] { new Vector2(HL+ES+S1, HD-DS+25), new Vector2(HL+ES+S1, HD-DS-25)}
                ));
                // The upper row starts here, at y HD-DS-S2.
                image.Mutate(x => x.DrawLines(
                Color.Crimson, 5f,
                new PointF[2] { new Vector2(HL+ES-27, HD-DS-S2), new Vector2(HL+ES+23, HD-DS-S2)}
                ));
                image.Mutate(x => x.DrawLines(
                Color.Crimson, 5f,
                new PointF[2] { new Vector2(HL+ES, HD-DS-S2+25), new Vector2(HL+ES, HD-DS-S2-25)}
                ));
                // Upper-right point, offset by both S1 and S2.
                image.Mutate(x => x.DrawLines(
                Color.Crimson, 5f,
                new PointF[2] { new Vector2(HL+ES+S1-27, HD-DS-S2), new Vector2(HL+ES+S1+23, HD-DS-S2)}
                ));
                image.Mutate(x => x.DrawLines(
                Color.Crimson, 5f,
                new PointF[2] { new Vector2(HL+ES+S1, HD-DS-S2+25), new Vector2(HL+ES+S1, HD-DS-S2-25)}
                ));
            }

            // Dimension lines go in the margin the scale leaves: horizontal ones along y=980 below
            // the outline, vertical ones along x=10 left of it. The horizontal line overshoots
            // each end of its span by 50 pixels; in the example it runs from 164.3 to 550.
            if (NMJ == 1)
            {
                // line measuring length
                image.Mutate(x => x.DrawLines(
                Color.Black, 2f,
                new PointF[2] { new Vector2(HL-50, 980), new Vector2(HL+ES+50, 980)}
                ));
                // axis to box
                image.Mutate(x => x.DrawLines(
                Color.Black, 2f,
                new PointF[2] { new Vector2(HL, 999), new Vector2(HL, 950)}
                ));
                // Tick at the first point's x, 50 pixels tall from y 950 to 999; with the tick at
                // HL it bounds the c1 span, 285.7 pixels in the example.
                image.Mutate(x => x.DrawLines(
                Color.Black, 2f,
                new PointF[2] { new Vector2(HL+ES, 999), new Vector2(HL+ES, 950)}
                ));
                // Convert.ToString on a string returns it unchanged. The label is placed 50 pixels
                // left of the span's midpoint at y=900, above the dimension line.
                image.Mutate(x => x.DrawText(Convert.ToString("c1"), formfont, Color.Black, new PointF(HL+0.5f*ES-50, 900)));
                // Extension line from the left border to 50 pixels short of the outline at the
                // point's height; it marks the upper end of the c2 dimension.
                image.Mutate(x => x.DrawLines(
                Color.Black, 2f,
                new PointF[2] { new Vector2(1, HD-DS), new Vector2(HL-50, HD-DS)}
                ));
                // Second extension at the lower edge HD, the other end of c2.
                image.Mutate(x => x.DrawLines(
                Color.Black, 2f,
                new PointF[2] { new Vector2(1, HD), new Vector2(HL-50, HD)}
                ));
                // Vertical dimension line at x=10, overrunning each extension by 30 pixels: HD+30
                // lies below the lower edge, and HD-DS-30 lies above the point because y decreases
                // upward.
                image.Mutate(x => x.DrawLines(
                Color.Black, 2f,
                new PointF[2] { new Vector2(10, HD+30), new Vector2(10, HD-DS-30)}
                ));
                // The c2 label sits at x=25 beside the vertical line, halfway between HD and the
                // point, lifted 50 pixels.
                image.Mutate(x => x.DrawText(Convert.ToString("c2"), formfont, Color.Black, new PointF(25, HD-0.5f*DS-50)));
            }
            else if (NMJ == 2)
            {
                // line measuring length
                image.Mutate(x => x.DrawLines(
                Color.Black, 2f,
                new PointF[2] { new Vector2(HL-50, 980), new Vector2(HL+ES+S1+50, 980)}
                ));
                // axis to box
                image.Mutate(x => x.DrawLines(
                Color.Black, 2f,
                new PointF[2] { new Vector2(HL, 999), new Vector2(HL, 950)}
                ));
                // Ticks at HL, HL+ES and HL+ES+S1 split the horizontal dimension into the c1 and
                // s1 spans.
                image.Mutate(x => x.DrawLines(
                Color.Black, 2f,
                new PointF[2] { new Vector2(HL+ES, 999), new Vector2(HL+ES, 950)}
                ));
                // The tick at the second point closes the s1 span.
                image.Mutate(x => x.DrawLines(
                Color.Black, 2f,
                new PointF[2] { new Vector2(HL+ES+S1, 999), new Vector2(HL+ES+S1, 950)}
                ));
                // The c1 label sits over the first span, as in the single-point layout.
                image.Mutate(x => x.DrawText(Convert.ToString("c1"), formfont, Color.Black, new PointF(HL+0.5f*ES-50, 900)));
                // The s1 label sits over the second span, 50 pixels left of its midpoint.
                image.Mutate(x => x.DrawText(Convert.ToString("s1"), formfont, Color.Black, new PointF(HL+ES+0.5f*S1-50, 900)));
                // Extension at the height of the row of points; with the lower-edge extension it
                // bounds c2.
                image.Mutate(x => x.DrawLines(
                Color.Black, 2f,
                new PointF[2] { new Vector2(1, HD-DS), new Vector2(HL-50, HD-DS)}
                )); // this is a black underline
                // Extension along the lower edge.
                image.Mutate(x => x.DrawLines(
                Color.Black, 2f,
                new PointF[2] { new Vector2(1, HD), new Vector2(HL-50, HD)}
                ));
                // Vertical c2 dimension between the two extensions, overrunning each by 30 pixels.
                image.Mutate(x => x.DrawLines(
                Color.Black, 2f,
                new PointF[2] { new Vector2(10, HD+30), new Vector2(10, HD-DS-30)}
                ));
                // In this layout the c2 label is raised 30 pixels from the midpoint rather than
                // 50.
                image.Mutate(x => x.DrawText(Convert.ToString("c2"), formfont, Color.Black, new PointF(25, HD-0.5f*DS-30)));
            }
            else if (NMJ == 4)
            {
                // draw line measuring length 
                image.Mutate(x => x.DrawLines(
                Color.Black, 2f,
                new PointF[2] { new Vector2(HL-50, 980), new Vector2(HL+ES+S1+50, 980)}
                ));
                //vertical axis to box
                image.Mutate(x => x.DrawLines(
                Color.Black, 2f,
                new PointF[2] { new Vector2(HL, 999), new Vector2(HL, 950)}
                ));
                // The horizontal dimension matches the two-point case because the grid has the
                // same two columns.
                image.Mutate(x => x.DrawLines(
                Color.Black, 2f,
                new PointF[2] { new Vector2(HL+ES, 999), new Vector2(HL+ES, 950)}
                ));
                // End tick of the s1 span at the second column.
                image.Mutate(x => x.DrawLines(
                Color.Black, 2f,
                new PointF[2] { new Vector2(HL+ES+S1, 999), new Vector2(HL+ES+S1, 950)}
                ));
                // Plain string literals give the same text as the Convert.ToString form used in
                // the other layouts.
                image.Mutate(x => x.DrawText("c1", formfont, Color.Black, new PointF(HL+0.5f*ES-50, 900)));
                // The s1 label is pulled back only 30 pixels from the span's midpoint.
                image.Mutate(x => x.DrawText("s1", formfont, Color.Black, new PointF(HL+ES+0.5f*S1-30, 900))); // must adjuste for length of text

                //horisontal axis to line on left 3
                image.Mutate(x => x.DrawLines(
                Color.Black, 2f,
                new PointF[2] { new Vector2(1, HD-DS-S2), new Vector2(HL-50, HD-DS-S2)}
                )); 
                //lower left corner to line on left 2
                image.Mutate(x => x.DrawLines(
                Color.Black, 2f,
                new PointF[2] { new Vector2(1, HD-DS), new Vector2(HL-50, HD-DS)}
                ));                 
                //upper left corner to line on left 1
                image.Mutate(x => x.DrawLines(
                Color.Black, 2f,
                new PointF[2] { new Vector2(1, HD), new Vector2(HL-50, HD)}
                ));

                // draw line for DS and S2
                image.Mutate(x => x.DrawLines(
                Color.Black, 2f,
                new PointF[2] { new Vector2(10, HD+30), new Vector2(10, HD-DS-S2-30)}
                ));

                // One vertical line at x=10 covers both spans, from below HD to above the upper
                // row. The s2 label sits at the middle of the upper span, HD-DS-0.5*S2, raised 30
                // pixels.
                image.Mutate(x => x.DrawText("s2", formfont, Color.Black, new PointF(25, HD-DS-0.5f*S2-30))); // must adjuste for length of text
                // The c2 label sits at the middle of the lower span, between HD and the lower row.
                image.Mutate(x => x.DrawText("c2", formfont, Color.Black, new PointF(25, HD-0.5f*DS-50)));
            }

            // Writes the finished image to bar1.jpg, a path relative to the process's current
            // directory; ImageSharp chooses the JPEG encoder from the extension.
            image.Save("bar1.jpg");

        }

    }
}

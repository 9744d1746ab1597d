/*
 * Appends one LaTeX picture to temp9.tex that draws a rectangular outline to scale, with one, two
 * or four marked points inside it. TEXFIGANCHOR1 scales the outline so its longer side fits a
 * 100-unit area and draws it through Swritex.TEXRECTANGLE. It then draws blue rectangles around
 * the points, red crosses on the points, and thin black dimension lines labelled c1, c2, s1 and
 * s2. The file is opened in append mode three times, and it is closed before each group of
 * Swritex.TEXRECTANGLE calls, so everything written here has reached the file before those calls
 * run. NMJ values 1, 2 and 4 have layouts; any other value gets only the header, the outline and
 * the closing lines, with no point rectangles, crosses or dimensions.
 */
using System.IO;
using System.Text;

namespace RalreLor
{
    internal class Tfiganc1
    {
        /// <summary>
        /// All lengths share one input unit. The outline is JL + JR wide (plus JS1 when NMJ is at
        /// least 2) and JU + JD high (plus JS2 when NMJ is 4). The first point lies JL from the
        /// left edge and JD from the bottom edge. Further points lie JS1 to the right and JS2 above
        /// it. IHEF sets the size of the square drawn around each point.
        /// </summary>
        public static void TEXFIGANCHOR1(int NMJ, int JL, int JU, int JD, int JR, int JS1, int JS2, int IHEF)
        {
            // ix and ly are the scaled outline width and height, and ax, aw, axs and aws are JL,
            // JD, JS1 and JS2 in picture units. xtemp and ytemp give the outline's lower-left
            // corner. chxdd is the scaled half-side of a point square, and chxdlim is that
            // half-side in input units.
            int ix, ly, ax, aw, axs, aws, xtemp, ytemp, chxdd, chxdlim;
            double chlb, chhb, sfchd, chffdb;
            // The first writer appends to temp9.tex in GB2312 encoding, and every later reopen
            // uses the same path and encoding.
            FileStream wfsfs = new FileStream("temp9.tex", FileMode.Append, FileAccess.Write);
            StreamWriter wfss = new StreamWriter(wfsfs, Encoding.GetEncoding("GB2312"));

            // Integer division makes this 1.5 times IHEF rounded down, so IHEF 100 gives 150 and
            // IHEF 5 gives 7. When a point is closer than this to an edge, that side of its square
            // is moved to the edge instead.
            chxdlim = IHEF + IHEF / 2;
            // The width gains the spacing JS1 for two or four points, while the height below gains
            // JS2 only for four points.
            chlb = JL + JR;
            if (NMJ >= 2)
                chlb = chlb + JS1;
            chhb = JU + JD;
            if (NMJ == 4)
                chhb = chhb + JS2;
            // chffdb is the larger side, so the scale is set by whichever side is longer.
            chffdb = chlb;
            if (chhb > chlb)
                chffdb = chhb;
            // Adding 200 keeps the longer side below 100 picture units. For sides of 800 by 600
            // the factor is 100/1000 = 0.1, which gives ix 80 and ly 60.
            sfchd = 100.00 / (chffdb + 200.00);
            // The int casts truncate toward zero, so a scaled length can be up to one unit short.
            // A sum of scaled parts therefore need not equal the scaled whole.
            ix = (int)(sfchd * chlb);
            ly = (int)(sfchd * chhb);
            ax = (int)(sfchd * JL);
            aw = (int)(sfchd * JD);
            axs = (int)(sfchd * JS1);
            aws = (int)(sfchd * JS2);
            // Centres the outline on (50,50). For ix 80 and ly 60 the corner is (10,20) and the
            // outline runs to (90,80).
            xtemp = 50 - ix / 2;
            ytemp = 50 - ly / 2;

            // This is the same 1.5 times IHEF as chxdlim, but scaled and without the integer
            // halving, for example 0.1 * 1.5 * 100 = 15 picture units.
            chxdd = (int)(sfchd * 1.5 * IHEF);

            // The picture is 120 units square, with its origin shifted so that coordinates from
            // -10 to 110 are visible. This leaves room left of and below the 0..100 drawing area
            // for the dimension lines and labels placed at negative coordinates.
            wfss.WriteLine("\\begin{picture}(120,120)(-10,-10)");
            wfss.WriteLine("\\thicklines"); wfss.WriteLine("\\color{black}");
            // Closing flushes the header before the outline is drawn; a new writer is opened
            // straight afterwards.
            wfss.Close();
            // Draws the outline in black. Every TEXRECTANGLE call here passes x and y of one
            // corner, then x and y of the opposite corner, in the same order as this call.
            Swritex.TEXRECTANGLE(xtemp, ytemp, xtemp + ix, ytemp + ly);
            // This reopen only switches the colour to blue for the point rectangles that follow.
            wfsfs = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            wfss = new StreamWriter(wfsfs, Encoding.GetEncoding("GB2312"));
            wfss.WriteLine("\\color{blue}");
            wfss.Close();

            // A point square normally reaches chxdd on each side of its point. When a point's
            // distance to an edge is below chxdlim, that side of the square is set to the outline
            // edge, so the square meets the edge rather than extending past it.
            if (NMJ == 1)
            {
                // The single point is at (xtemp+ax, ytemp+aw). The sixteen branches cover every
                // combination of the four edge tests, so exactly one rectangle is drawn.
                if ((JL >= chxdlim) && (JU >= chxdlim) && (JR >= chxdlim) && (JD >= chxdlim))
                {
                    // Example: with 400 on every edge and IHEF 100, the scale is 0.1, the corner
                    // is (10,10), the point is (50,50) and chxdd is 15, so the square runs from
                    // (35,35) to (65,65).
                    Swritex.TEXRECTANGLE(xtemp + ax - chxdd, ytemp + aw - chxdd, xtemp + ax + chxdd, ytemp + aw + chxdd);
                }
                else if ((JL < chxdlim) && (JU >= chxdlim) && (JR >= chxdlim) && (JD >= chxdlim))
                {
                    // JL is below the limit, so the left side moves to the outline's left edge at
                    // xtemp.
                    Swritex.TEXRECTANGLE(xtemp, ytemp + aw - chxdd, xtemp + ax + chxdd, ytemp + aw + chxdd);
                }
                else if ((JL >= chxdlim) && (JU < chxdlim) && (JR >= chxdlim) && (JD >= chxdlim))
                {
                    // JU is below the limit, so the top side becomes the outline's top edge at
                    // ytemp+ly.
                    Swritex.TEXRECTANGLE(xtemp + ax - chxdd, ytemp + aw - chxdd, xtemp + ax + chxdd, ytemp + ly);
                }
                else if ((JL >= chxdlim) && (JU >= chxdlim) && (JR < chxdlim) && (JD >= chxdlim))
                {
                    // JR is below the limit, so the right side becomes the outline's right edge at
                    // xtemp+ix.
                    Swritex.TEXRECTANGLE(xtemp + ax - chxdd, ytemp + aw - chxdd, xtemp + ix, ytemp + aw + chxdd);
                }
                else if ((JL >= chxdlim) && (JU >= chxdlim) && (JR >= chxdlim) && (JD < chxdlim))
                {
                    // JD is below the limit, so the bottom side becomes the outline's bottom edge
                    // at ytemp.
                    Swritex.TEXRECTANGLE(xtemp + ax - chxdd, ytemp, xtemp + ax + chxdd, ytemp + aw + chxdd);
                }
                else if ((JL < chxdlim) && (JU < chxdlim) && (JR >= chxdlim) && (JD >= chxdlim))
                {
                    Swritex.TEXRECTANGLE(xtemp, ytemp + aw - chxdd, xtemp + ax + chxdd, ytemp + ly);
                }
                else if ((JL < chxdlim) && (JU >= chxdlim) && (JR < chxdlim) && (JD >= chxdlim))
                {
                    Swritex.TEXRECTANGLE(xtemp, ytemp + aw - chxdd, xtemp + ix, ytemp + aw + chxdd);
                }
                else if ((JL < chxdlim) && (JU >= chxdlim) && (JR >= chxdlim) && (JD < chxdlim))
                {
                    Swritex.TEXRECTANGLE(xtemp, ytemp, xtemp + ax + chxdd, ytemp + aw + chxdd);
                }
                else if ((JL < chxdlim) && (JU < chxdlim) && (JR < chxdlim) && (JD >= chxdlim))
                {
                    Swritex.TEXRECTANGLE(xtemp, ytemp + aw - chxdd, xtemp + ix, ytemp + ly);
                }
                else if ((JL >= chxdlim) && (JU < chxdlim) && (JR < chxdlim) && (JD >= chxdlim))
                {
                    Swritex.TEXRECTANGLE(xtemp + ax - chxdd, ytemp + aw - chxdd, xtemp + ix, ytemp + ly);
                }
                else if ((JL >= chxdlim) && (JU >= chxdlim) && (JR < chxdlim) && (JD < chxdlim))
                {
                    Swritex.TEXRECTANGLE(xtemp + ax - chxdd, ytemp, xtemp + ix, ytemp + aw + chxdd);
                }
                else if ((JL < chxdlim) && (JU < chxdlim) && (JR >= chxdlim) && (JD < chxdlim))
                {
                    Swritex.TEXRECTANGLE(xtemp, ytemp, xtemp + ax + chxdd, ytemp + ly);
                }
                else if ((JL < chxdlim) && (JU >= chxdlim) && (JR < chxdlim) && (JD < chxdlim))
                {
                    Swritex.TEXRECTANGLE(xtemp, ytemp, xtemp + ix, ytemp + aw + chxdd);
                }
                else if ((JL < chxdlim) && (JU < chxdlim) && (JR < chxdlim) && (JD < chxdlim))
                {
                    // All four distances are below the limit, so the rectangle is the outline
                    // itself.
                    Swritex.TEXRECTANGLE(xtemp, ytemp, xtemp + ix, ytemp + ly);
                }
                else if ((JL >= chxdlim) && (JU < chxdlim) && (JR >= chxdlim) && (JD < chxdlim))
                {
                    Swritex.TEXRECTANGLE(xtemp + ax - chxdd, ytemp, xtemp + ax + chxdd, ytemp + ly);
                }
                else if ((JL >= chxdlim) && (JU < chxdlim) && (JR < chxdlim) && (JD < chxdlim))
                {
                    Swritex.TEXRECTANGLE(xtemp + ax - chxdd, ytemp, xtemp + ix, ytemp + ly);
                }
            }
            else if (NMJ == 2)
            {
                // The two points lie JS1 apart along x. Squares with half-side 1.5*IHEF touch or
                // overlap once JS1 is at most 3*IHEF, so here one rectangle is drawn around both
                // points. For IHEF 100, spacings up to 300 are merged.
                if (JS1 <= (3 * IHEF))
                {
                    // The edge tests work as in the single-point case. The rectangle's right side
                    // is taken from the second point at xtemp+ax+axs, or from the outline edge
                    // when JR is below the limit.
                    if ((JL >= chxdlim) && (JU >= chxdlim) && (JR >= chxdlim) && (JD >= chxdlim))
                    {
                        Swritex.TEXRECTANGLE(xtemp + ax - chxdd, ytemp + aw - chxdd, xtemp + ax + axs + chxdd, ytemp + aw + chxdd);
                    }
                    else if ((JL < chxdlim) && (JU >= chxdlim) && (JR >= chxdlim) && (JD >= chxdlim))
                    {
                        Swritex.TEXRECTANGLE(xtemp, ytemp + aw - chxdd, xtemp + ax + axs + chxdd, ytemp + aw + chxdd);
                    }
                    else if ((JL >= chxdlim) && (JU < chxdlim) && (JR >= chxdlim) && (JD >= chxdlim))
                    {
                        Swritex.TEXRECTANGLE(xtemp + ax - chxdd, ytemp + aw - chxdd, xtemp + ax + axs + chxdd, ytemp + ly);
                    }
                    else if ((JL >= chxdlim) && (JU >= chxdlim) && (JR < chxdlim) && (JD >= chxdlim))
                    {
                        Swritex.TEXRECTANGLE(xtemp + ax - chxdd, ytemp + aw - chxdd, xtemp + ix, ytemp + aw + chxdd);
                    }
                    else if ((JL >= chxdlim) && (JU >= chxdlim) && (JR >= chxdlim) && (JD < chxdlim))
                    {
                        Swritex.TEXRECTANGLE(xtemp + ax - chxdd, ytemp, xtemp + ax + axs + chxdd, ytemp + aw + chxdd);
                    }
                    else if ((JL < chxdlim) && (JU < chxdlim) && (JR >= chxdlim) && (JD >= chxdlim))
                    {
                        Swritex.TEXRECTANGLE(xtemp, ytemp + aw - chxdd, xtemp + ax + axs + chxdd, ytemp + ly);
                    }
                    else if ((JL < chxdlim) && (JU >= chxdlim) && (JR < chxdlim) && (JD >= chxdlim))
                    {
                        Swritex.TEXRECTANGLE(xtemp, ytemp + aw - chxdd, xtemp + ix, ytemp + aw + chxdd);
                    }
                    else if ((JL < chxdlim) && (JU >= chxdlim) && (JR >= chxdlim) && (JD < chxdlim))
                    {
                        Swritex.TEXRECTANGLE(xtemp, ytemp, xtemp + ax + axs + chxdd, ytemp + aw + chxdd);
                    }
                    else if ((JL < chxdlim) && (JU < chxdlim) && (JR < chxdlim) && (JD >= chxdlim))
                    {
                        Swritex.TEXRECTANGLE(xtemp, ytemp + aw - chxdd, xtemp + ix, ytemp + ly);
                    }
                    else if ((JL >= chxdlim) && (JU < chxdlim) && (JR < chxdlim) && (JD >= chxdlim))
                    {
                        Swritex.TEXRECTANGLE(xtemp + ax - chxdd, ytemp + aw - chxdd, xtemp + ix, ytemp + ly);
                    }
                    else if ((JL >= chxdlim) && (JU >= chxdlim) && (JR < chxdlim) && (JD < chxdlim))
                    {
                        Swritex.TEXRECTANGLE(xtemp + ax - chxdd, ytemp, xtemp + ix, ytemp + aw + chxdd);
                    }
                }
                else if (JS1 > (3 * IHEF))
                {
                    // With spacing above 3*IHEF, each point gets its own square. The first square
                    // uses the JL and JD tests, while the second square only uses the JD test for
                    // its bottom side.
                    if ((JL >= chxdlim) && (JU >= chxdlim) && (JR >= chxdlim) && (JD >= chxdlim))
                    {
                        Swritex.TEXRECTANGLE(xtemp + ax - chxdd, ytemp + aw - chxdd, xtemp + ax + chxdd, ytemp + aw + chxdd);
                        Swritex.TEXRECTANGLE(xtemp + ax + axs - chxdd, ytemp + aw - chxdd, xtemp + ax + axs + chxdd, ytemp + aw + chxdd);
                    }
                    else if ((JL < chxdlim) && (JU >= chxdlim) && (JR >= chxdlim) && (JD >= chxdlim))
                    {
                        Swritex.TEXRECTANGLE(xtemp, ytemp + aw - chxdd, xtemp + ax + chxdd, ytemp + aw + chxdd);
                        Swritex.TEXRECTANGLE(xtemp + ax + axs - chxdd, ytemp + aw - chxdd, xtemp + ax + axs + chxdd, ytemp + aw + chxdd);
                    }
                    else if ((JL >= chxdlim) && (JU >= chxdlim) && (JR >= chxdlim) && (JD < chxdlim))
                    {
                        Swritex.TEXRECTANGLE(xtemp + ax - chxdd, ytemp, xtemp + ax + chxdd, ytemp + aw + chxdd);
                        Swritex.TEXRECTANGLE(xtemp + ax + axs - chxdd, ytemp, xtemp + ax + axs + chxdd, ytemp + aw + chxdd);
                    }
                    else if ((JL < chxdlim) && (JU >= chxdlim) && (JR >= chxdlim) && (JD < chxdlim))
                    {
                        Swritex.TEXRECTANGLE(xtemp, ytemp, xtemp + ax + chxdd, ytemp + aw + chxdd);
                        Swritex.TEXRECTANGLE(xtemp + ax + axs - chxdd, ytemp, xtemp + ax + axs + chxdd, ytemp + aw + chxdd);
                    }
                }
            }
            else if (NMJ == 4)
            {
                // The four points form a grid with x offsets ax and ax+axs and y offsets aw and
                // aw+aws. The two spacing tests choose between one merged rectangle, two
                // horizontal strips, two vertical strips or four squares. The branches vary only
                // the JL and JD tests.
                if (JS1 <= (3 * IHEF))
                {
                    if (JS2 <= (3 * IHEF))
                    {
                        // Both spacings are at most 3*IHEF, so one rectangle encloses all four
                        // points.
                        if ((JL >= chxdlim) && (JU >= chxdlim) && (JR >= chxdlim) && (JD >= chxdlim))
                        {
                            Swritex.TEXRECTANGLE(xtemp + ax - chxdd, ytemp + aw - chxdd, xtemp + ax + axs + chxdd, ytemp + aw + aws + chxdd);
                        }
                        else if ((JL < chxdlim) && (JU >= chxdlim) && (JR >= chxdlim) && (JD >= chxdlim))
                        {
                            Swritex.TEXRECTANGLE(xtemp, ytemp + aw - chxdd, xtemp + ax + axs + chxdd, ytemp + aw + aws + chxdd);
                        }
                        else if ((JL >= chxdlim) && (JU >= chxdlim) && (JR >= chxdlim) && (JD < chxdlim))
                        {
                            Swritex.TEXRECTANGLE(xtemp + ax - chxdd, ytemp, xtemp + ax + axs + chxdd, ytemp + aw + aws + chxdd);
                        }
                        else if ((JL < chxdlim) && (JU >= chxdlim) && (JR >= chxdlim) && (JD < chxdlim))
                        {
                            Swritex.TEXRECTANGLE(xtemp, ytemp, xtemp + ax + axs + chxdd, ytemp + aw + aws + chxdd);
                        }
                    }
                    else if (JS2 > (3 * IHEF))
                    {
                        // JS2 is above 3*IHEF, so each row of two points gets its own strip: the
                        // lower strip around ytemp+aw and the upper strip around ytemp+aw+aws.
                        if ((JL >= chxdlim) && (JU >= chxdlim) && (JR >= chxdlim) && (JD >= chxdlim))
                        {
                            Swritex.TEXRECTANGLE(xtemp + ax - chxdd, ytemp + aw - chxdd, xtemp + ax + axs + chxdd, ytemp + aw + chxdd);
                            Swritex.TEXRECTANGLE(xtemp + ax - chxdd, ytemp + aw + aws - chxdd, xtemp + ax + axs + chxdd, ytemp + aw + aws + chxdd);
                        }
                        else if ((JL < chxdlim) && (JU >= chxdlim) && (JR >= chxdlim) && (JD >= chxdlim))
                        {
                            Swritex.TEXRECTANGLE(xtemp, ytemp + aw - chxdd, xtemp + ax + axs + chxdd, ytemp + aw + chxdd);
                            Swritex.TEXRECTANGLE(xtemp, ytemp + aw + aws - chxdd, xtemp + ax + axs + chxdd, ytemp + aw + aws + chxdd);
                        }
                        else if ((JL >= chxdlim) && (JU >= chxdlim) && (JR >= chxdlim) && (JD < chxdlim))
                        {
                            Swritex.TEXRECTANGLE(xtemp + ax - chxdd, ytemp, xtemp + ax + axs + chxdd, ytemp + aw + chxdd);
                            Swritex.TEXRECTANGLE(xtemp + ax - chxdd, ytemp + aw + aws - chxdd, xtemp + ax + axs + chxdd, ytemp + aw + aws + chxdd);
                        }
                        else if ((JL < chxdlim) && (JU >= chxdlim) && (JR >= chxdlim) && (JD < chxdlim))
                        {
                            Swritex.TEXRECTANGLE(xtemp, ytemp, xtemp + ax + axs + chxdd, ytemp + aw + chxdd);
                            Swritex.TEXRECTANGLE(xtemp, ytemp + aw + aws - chxdd, xtemp + ax + axs + chxdd, ytemp + aw + aws + chxdd);
                        }
                    }
                }
                else if (JS1 > (3 * IHEF))
                {
                    if (JS2 <= (3 * IHEF))
                    {
                        // JS1 is above 3*IHEF but JS2 is not, so each column of two points gets
                        // its own vertical strip spanning both rows.
                        if ((JL >= chxdlim) && (JU >= chxdlim) && (JR >= chxdlim) && (JD >= chxdlim))
                        {
                            Swritex.TEXRECTANGLE(xtemp + ax - chxdd, ytemp + aw - chxdd, xtemp + ax + chxdd, ytemp + aw + aws + chxdd);
                            Swritex.TEXRECTANGLE(xtemp + ax + axs - chxdd, ytemp + aw - chxdd, xtemp + ax + axs + chxdd, ytemp + aw + aws + chxdd);
                        }
                        else if ((JL < chxdlim) && (JU >= chxdlim) && (JR >= chxdlim) && (JD >= chxdlim))
                        {
                            Swritex.TEXRECTANGLE(xtemp, ytemp + aw - chxdd, xtemp + ax + chxdd, ytemp + aw + aws + chxdd);
                            Swritex.TEXRECTANGLE(xtemp + ax + axs - chxdd, ytemp + aw - chxdd, xtemp + ax + axs + chxdd, ytemp + aw + aws + chxdd);
                        }
                        else if ((JL >= chxdlim) && (JU >= chxdlim) && (JR >= chxdlim) && (JD < chxdlim))
                        {
                            Swritex.TEXRECTANGLE(xtemp + ax - chxdd, ytemp, xtemp + ax + chxdd, ytemp + aw + aws + chxdd);
                            Swritex.TEXRECTANGLE(xtemp + ax + axs - chxdd, ytemp, xtemp + ax + axs + chxdd, ytemp + aw + aws + chxdd);
                        }
                        else if ((JL < chxdlim) && (JU >= chxdlim) && (JR >= chxdlim) && (JD < chxdlim))
                        {
                            Swritex.TEXRECTANGLE(xtemp, ytemp, xtemp + ax + chxdd, ytemp + aw + aws + chxdd);
                            Swritex.TEXRECTANGLE(xtemp + ax + axs - chxdd, ytemp, xtemp + ax + axs + chxdd, ytemp + aw + aws + chxdd);
                        }
                    }
                    else if (JS2 > (3 * IHEF))
                    {
                        // With both spacings large, the square for the upper-right point is drawn
                        // before the branches, since it does not depend on the JL or JD tests.
                        Swritex.TEXRECTANGLE(xtemp + ax + axs - chxdd, ytemp + aw + aws - chxdd, xtemp + ax + axs + chxdd, ytemp + aw + aws + chxdd);
                        // These branches draw the lower-left, lower-right and upper-left squares,
                        // moving left or bottom sides to the outline as the JL and JD tests
                        // require.
                        if ((JL >= chxdlim) && (JU >= chxdlim) && (JR >= chxdlim) && (JD >= chxdlim))
                        {
                            Swritex.TEXRECTANGLE(xtemp + ax - chxdd, ytemp + aw - chxdd, xtemp + ax + chxdd, ytemp + aw + chxdd);
                            Swritex.TEXRECTANGLE(xtemp + ax + axs - chxdd, ytemp + aw - chxdd, xtemp + ax + axs + chxdd, ytemp + aw + chxdd);
                            Swritex.TEXRECTANGLE(xtemp + ax - chxdd, ytemp + aw + aws - chxdd, xtemp + ax + chxdd, ytemp + aw + aws + chxdd);
                        }
                        else if ((JL < chxdlim) && (JU >= chxdlim) && (JR >= chxdlim) && (JD >= chxdlim))
                        {
                            Swritex.TEXRECTANGLE(xtemp, ytemp + aw - chxdd, xtemp + ax + chxdd, ytemp + aw + chxdd);
                            Swritex.TEXRECTANGLE(xtemp + ax + axs - chxdd, ytemp + aw - chxdd, xtemp + ax + axs + chxdd, ytemp + aw + chxdd);
                            Swritex.TEXRECTANGLE(xtemp, ytemp + aw + aws - chxdd, xtemp + ax + chxdd, ytemp + aw + aws + chxdd);
                        }
                        else if ((JL >= chxdlim) && (JU >= chxdlim) && (JR >= chxdlim) && (JD < chxdlim))
                        {
                            Swritex.TEXRECTANGLE(xtemp + ax - chxdd, ytemp, xtemp + ax + chxdd, ytemp + aw + chxdd);
                            Swritex.TEXRECTANGLE(xtemp + ax + axs - chxdd, ytemp, xtemp + ax + axs + chxdd, ytemp + aw + chxdd);
                            Swritex.TEXRECTANGLE(xtemp + ax - chxdd, ytemp + aw + aws - chxdd, xtemp + ax + chxdd, ytemp + aw + aws + chxdd);
                        }
                        else if ((JL < chxdlim) && (JU >= chxdlim) && (JR >= chxdlim) && (JD < chxdlim))
                        {
                            Swritex.TEXRECTANGLE(xtemp, ytemp, xtemp + ax + chxdd, ytemp + aw + chxdd);
                            Swritex.TEXRECTANGLE(xtemp + ax + axs - chxdd, ytemp, xtemp + ax + axs + chxdd, ytemp + aw + chxdd);
                            Swritex.TEXRECTANGLE(xtemp, ytemp + aw + aws - chxdd, xtemp + ax + chxdd, ytemp + aw + aws + chxdd);
                        }
                    }
                }
            }

            // Reopened after the rectangles; the rest of the picture is written through this one
            // writer.
            wfsfs = File.Open("temp9.tex", FileMode.Append, FileAccess.Write);
            wfss = new StreamWriter(wfsfs, Encoding.GetEncoding("GB2312"));
            wfss.WriteLine("\\color{red}");
            // Each point gets a red cross. It is made of a horizontal line starting 3 units left
            // of the point and a vertical line starting 3 units below it, both 2*3 = 6 long, so
            // the cross is centred on the point.
            if (NMJ == 1)
            {
                // In these format strings, {{ and }} produce literal braces, {0,4} right-aligns a
                // value in four characters and {2,3} in three. For a point at (50,50) the line
                // reads \put(  47,  50){\line(1,0){  6}}.
                wfss.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", xtemp + ax - 3, ytemp + aw, 2 * 3);
                wfss.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", xtemp + ax, ytemp + aw - 3, 2 * 3);
            }
            else if (NMJ == 2)
            {
                wfss.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", xtemp + ax - 3, ytemp + aw, 2 * 3);
                wfss.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", xtemp + ax, ytemp + aw - 3, 2 * 3);

                wfss.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", xtemp + ax + axs - 3, ytemp + aw, 2 * 3);
                wfss.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", xtemp + ax + axs, ytemp + aw - 3, 2 * 3);
            }
            else if (NMJ == 4)
            {
                wfss.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", xtemp + ax - 3, ytemp + aw, 2 * 3);
                wfss.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", xtemp + ax, ytemp + aw - 3, 2 * 3);

                wfss.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", xtemp + ax + axs - 3, ytemp + aw, 2 * 3);
                wfss.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", xtemp + ax + axs, ytemp + aw - 3, 2 * 3);

                wfss.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", xtemp + ax - 3, ytemp + aw + aws, 2 * 3);
                wfss.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", xtemp + ax, ytemp + aw + aws - 3, 2 * 3);

                wfss.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", xtemp + ax + axs - 3, ytemp + aw + aws, 2 * 3);
                wfss.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", xtemp + ax + axs, ytemp + aw + aws - 3, 2 * 3);
            }
            // Switches back to thin black lines for the dimension marks.
            wfss.WriteLine("\\color{black}");
            wfss.WriteLine("\\thinlines");
            if (NMJ == 1)
            {
                // A horizontal dimension line at y 2 extends 5 units beyond each end of the JL
                // span. Ticks at xtemp and xtemp+ax run from -1 up to 6, and the label c1 sits
                // above the line near the span's middle.
                wfss.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", xtemp - 5, 2, ax + 10);
                wfss.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", xtemp, -1, 7);
                wfss.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", xtemp + ax, -1, 7);
                wfss.WriteLine("\\put({0,4},4){{c1}}", xtemp + ax / 2 - 3);

                // Marks the JD span vertically. Short ticks run from x -1 to xtemp-6 at the
                // point's height and at the outline bottom. A vertical line at x 1 reaches 3 units
                // past both ticks, and the label c2 is placed beside it.
                wfss.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", -1, ytemp + aw, xtemp - 5);
                wfss.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", -1, ytemp, xtemp - 5);
                wfss.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", 1, ytemp - 3, aw + 6);
                wfss.WriteLine("\\put(1,{0,4}){{c2}}", ytemp + aw / 2 - 2);
            }
            else if (NMJ == 2)
            {
                // For two points, the horizontal line at y 10 covers both JL and JS1. The middle
                // tick starts 2 units higher than the end ticks, and the labels c1 and s1 sit at y
                // -1.
                wfss.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", xtemp - 5, 2 + 8, ax + axs + 10);
                wfss.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", xtemp, -1 + 6, 12);
                wfss.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", xtemp + ax, -1 + 8, 10);
                wfss.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", xtemp + ax + axs, -1 + 6, 12);
                wfss.WriteLine("\\put({0,4},-1){{c1}}", xtemp + ax / 2 - 4);
                wfss.WriteLine("\\put({0,4},-1){{s1}}", xtemp + ax / 2 + axs);

                wfss.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", -1, ytemp + aw, xtemp - 5);
                wfss.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", -1, ytemp, xtemp - 5);
                wfss.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", 1, ytemp - 3, aw + 6);
                // c2 is placed at x -9 here, further left than in the one-point layout.
                wfss.WriteLine("\\put(-9,{0,4}){{c2}}", ytemp + aw / 2 - 2);
            }
            else if (NMJ == 4)
            {
                // For four points, the horizontal line sits at y -2, below the drawing area. Ticks
                // at xtemp and xtemp+ax run from -5 to 0, and the tick at xtemp+ax+axs runs to 2.
                wfss.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", xtemp - 5, -2, ax + axs + 10 + 2);
                wfss.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", xtemp, -5, 3 + 2);
                wfss.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", xtemp + ax, -5, 3 + 2);
                wfss.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", xtemp + ax + axs, -5, 7);
                wfss.WriteLine("\\put({0,4},1){{c1}}", xtemp + ax / 2 - 4);
                wfss.WriteLine("\\put({0,4},1){{s1}}", xtemp + ax / 2 + axs);

                // Three ticks mark the outline bottom and the two point rows. The vertical line
                // runs from 3 below the bottom to 3 above the upper row, with s2 labelling the
                // upper spacing and c2 the lower one.
                wfss.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", -1, ytemp, xtemp - 5);
                wfss.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", -1, ytemp + aw, xtemp - 5);
                wfss.WriteLine("\\put({0,4},{1,4}){{\\line(1,0){{{2,3}}}}}", -1, ytemp + aw + aws, xtemp - 5);
                wfss.WriteLine("\\put({0,4},{1,4}){{\\line(0,1){{{2,3}}}}}", 1, ytemp - 3, aw + aws + 6);
                wfss.WriteLine("\\put(-9,{0,4}){{s2}}", ytemp + aw + aws / 2 - 2);
                wfss.WriteLine("\\put(-9,{0,4}){{c2}}", ytemp + aw / 2 - 2);
            }
            // Closes the picture environment opened at the start; the writer stays open until
            // after the spacing line.
            wfss.WriteLine("\\end{picture}");
            // The verbatim string keeps both backslashes, so the file receives \\[9pt], a LaTeX
            // line break with 9pt of extra space after the picture.
            wfss.WriteLine(@"\\[9pt]");
            wfss.Close();
        }
    }
}

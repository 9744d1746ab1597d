/*
 * Provides static lookup functions for the design. Piecewise-linear tables turn a concrete grade
 * value into a strength figure, in float and double overloads. A rule maps column diameter to a
 * leg count, and fixed tables give single-bar and two-leg stirrup areas by bar diameter. The
 * methods share no state; RNDPJC in Rcmjpjc calls JCFZSOFGZ and FASGJ while sizing joint stirrups.
 * The area lookups report an unlisted diameter with a message box and an appended line in
 * text8.tex in the working directory, then return 0.
 */
using System;

namespace RalreLor
{
    /// <summary>
    /// 设计参数
    /// </summary>
    class Rcmjpj1
    {
        /// <summary>
        /// Interpolates linearly between tabulated points for CC from 9 to 80. For example, CC=35
        /// falls in the 30–40 band and gives 1.43 + 0.28 × 5/10 = 1.574. Where two bands share an
        /// end point (40), the first listed band wins, and both give 1.71 there. The float literals
        /// are widened to double before the arithmetic, so results can differ from the float
        /// overload in the last digits.
        /// </summary>
        static public double GETFT(double CC)
        {
            double FTDY;

            FTDY = 0.0;

            if (CC >= 9.0 && CC < 10.0) {
                FTDY = 0.61f + 0.04f * (CC - 9.0);
            } else if (CC >= 10.0 && CC < 15.0) {
                FTDY = 0.65f + 0.05f * (CC - 10.0);
            } else if (CC >= 15.0 && CC < 20.0) {
                FTDY = 0.91f + 0.19f * (CC - 15.0) / 5.0;
            } else if (CC >= 20.0 && CC < 25.0) {
                FTDY = 1.10f + 0.17f * (CC - 20.0) / 5.0;
            } else if (CC >= 25.0 && CC < 30.0) {
                FTDY = 1.27f + 0.16f * (CC - 25.0) / 5.0;
            } else if (CC >= 30.0 && CC <= 40.0) {
                FTDY = 1.43f + 0.28f * (CC - 30.0) / 10.0;
            } else if (CC >= 40.0 && CC <= 50.0) {
                FTDY = 1.71f + 0.18f * (CC - 40.0) / 10.0;
            } else if (CC > 50.0 && CC <= 55.0) {
                FTDY = 1.89f + 0.07f * (CC - 50.0) / 5.0;
            } else if (CC > 55.0 && CC <= 60.0) {
                FTDY = 1.96f + 0.08f * (CC - 55 ) / 5.0;
            } else if (CC > 60.0 && CC <= 70.0) {
                FTDY = 2.04f + 0.10f * (CC - 60.0) / 10.0;
            } else if (CC > 70.0 && CC <= 80.0) {
                FTDY = 2.14f + 0.08f * (CC - 70.0) / 10.0;
            }
            else if (CC < 15.0) {
                FTDY = 0.91f;
            } else if (CC > 80.0) {
                FTDY = 2.22f;
            }
            return FTDY;
        }
        /// <summary>
        /// Uses the same bands, end points and fallbacks as the double overload but computes in
        /// single precision, so callers holding float grades get a float back.
        /// </summary>
        static public float GETFT(float CC)
        {
            float FTDY;

            FTDY = 0.0f;

            if (CC >= 9.0 && CC < 10.0) {
                FTDY = (float)(0.61f + 0.04f * (CC - 9.0f));
            } else if (CC >= 10.0f && CC < 15.0) {
                FTDY = (float)(0.65f + 0.05f * (CC - 10.0f));
            } else if (CC >= 15.0 && CC < 20.0) {
                FTDY = (float)(0.91f + 0.19f * (CC - 15.0f) / 5.0f);
            } else if (CC >= 20.0 && CC < 25.0)        {
                FTDY = (float)(1.10f + 0.17f * (CC - 20.0f) / 5.0f);
            } else if (CC >= 25.0 && CC < 30.0) {
                FTDY = (float)(1.27f + 0.16f * (CC - 25.0f) / 5.0f);
            } else if (CC >= 30.0 && CC <= 40.0) {
                FTDY = (float)(1.43f + 0.28f * (CC - 30.0f) / 10.0f);
            } else if (CC >= 40.0 && CC <= 50.0) {
                FTDY = (float)(1.71f + 0.18f * (CC - 40.0f) / 10.0f);
            } else if (CC > 50.0 && CC <= 55.0) {
                FTDY = (float)(1.89f + 0.07f * (CC - 50.0f) / 5.0f);
            } else if (CC > 55.0 && CC <= 60.0) {
                FTDY = (float)(1.96f + 0.08f * (CC - 55.0f) / 5.0f);
            } else if (CC > 60.0 && CC <= 70.0) {
                FTDY = (float)(2.04f + 0.10f * (CC - 60.0f) / 10.0f);
            } else if (CC > 70.0 && CC <= 80.0) {
                FTDY = (float)(2.14f + 0.08f * (CC - 70.0f) / 10.0f);
            } else if (CC < 15.0) {
                FTDY = 0.91f;
            } else if (CC > 80.0) {
                FTDY = 2.22f;
            }
            return FTDY;
        }
        /// <summary>
        /// A second piecewise table over 15–80 with its own points. For example, CC=30 takes the
        /// 30–35 band and gives 1.5, and CC=70 takes the 60–80 band, giving 2.15 + 0.05 × 10/20 =
        /// 2.175. Adjacent bands meet at the same value, e.g. both sides of 60 give 2.15. Below 15
        /// it returns 0.9, above 80 it returns 2.2, and NaN falls through to 0.
        /// </summary>
        static public float GETFTA(float CC)
        {
            float FTA;

            FTA = 0.0f;

            if (CC >= 15.0 && CC < 20.0) {
                FTA = (float)(0.9f + 0.2f * (CC - 15.0f) / 5.0f);
            } else if (CC >= 20.0f && CC < 25.0f) {
                FTA = (float)(1.1f + 0.2f * (CC - 20.0f) / 5.0f);
            } else if (CC >= 25.0 && CC < 30.0f) {
                FTA = (float)(1.3f + 0.2f * (CC - 25.0f) / 5.0f);
            } else if (CC >= 30.0 && CC <= 35.0f) {
                FTA = (float)(1.5f + 0.15f * (CC - 30.0f) / 5.0f);
            } else if (CC > 35.0 && CC <= 40.0f) {
                FTA = (float)(1.65f + 0.15f * (CC - 35.0f) / 5.0f);
            } else if (CC > 40.0 && CC <= 45.0f) {
                FTA = (float)(1.8f + 0.1f * (CC - 40.0f) / 5.0f);
            } else if (CC > 45.0 && CC <= 50.0f) {
                FTA = (float)(1.9f + 0.1f * (CC - 45.0f) / 5.0f);
            } else if (CC > 50.0 && CC <= 55.0f) {
                FTA = (float)(2.0f + 0.1f * (CC - 50.0f) / 5.0f);
            } else if (CC > 55.0 && CC <= 60.0f) {
                FTA = (float)(2.1f + 0.1f * (CC - 55.0f) / 10.0f);
            } else if (CC > 60.0 && CC <= 80.0f) {
                FTA = (float)(2.15f + 0.05f * (CC - 60.0f) / 20.0f);
            } else if (CC < 15.0) {
                FTA = 0.9f;
            } else if (CC > 80.0) {
                FTA = 2.2f;
            }
            return FTA;
        }

        /// <summary>
        /// Double version with the same bands, values and fallbacks as the float GETFTA.
        /// </summary>
        static public double GETFTA(double CC)
        {
            double FTA;

            FTA = 0.0;

            if (CC >= 15.0 && CC < 20.0) {
                FTA = 0.9f + 0.2f * (CC - 15.0) / 5.0;
            } else if (CC >= 20.0 && CC < 25.0) {
                FTA = 1.1f + 0.2f * (CC - 20.0) / 5.0;
            } else if (CC >= 25.0 && CC < 30.0) {
                FTA = 1.3f + 0.2f * (CC - 25.0) / 5.0;
            } else if (CC >= 30.0 && CC <= 35.0) {
                FTA = 1.5 + 0.15f * (CC - 30.0) / 5.0;
            } else if (CC > 35.0 && CC <= 40.0) {
                FTA = 1.65f + 0.15f * (CC - 35.0) / 5.0;
            } else if (CC > 40.0 && CC <= 45.0) {
                FTA = 1.8f + 0.1f * (CC - 40.0) / 5.0;
            } else if (CC > 45.0 && CC <= 50.0) {
                FTA = 1.9f + 0.1f * (CC - 45.0) / 5.0;
            } else if (CC > 50.0 && CC <= 55.0) {
                FTA = 2.0f + 0.1f * (CC - 50.0) / 5.0;
            } else if (CC > 55.0 && CC <= 60.0) {
                FTA = 2.1f + 0.1f * (CC - 55.0) / 10.0;
            } else if (CC > 60.0 && CC <= 80.0) {
                FTA = 2.15f + 0.05f * (CC - 60.0) / 20.0;
            } else if (CC < 15.0) {
                FTA = 0.9f;
            } else if (CC > 80.0) {
                FTA = 2.2f;
            }
            return FTA;
        }
        /// <summary>
        /// Maps a diameter DC to a count: up to 250 gives 2, up to 400 gives 3, up to 600 gives 4,
        /// and anything larger gives 5. For example, DC=500 returns 4. Negative values take the
        /// first branch and return 2, while NaN matches nothing and returns 0. RNDPJC uses the
        /// result as the stirrup leg count when it solves for spacing.
        /// </summary>
        static public int JCFZSOFGZ(double DC)
        {
            int jzs;

            jzs = 0;

            if (DC <= 250.0) {
                jzs = 2;
            } else if (DC > 250.0 && DC <= 400.0) {
                jzs = 3;
            } else if (DC > 400.0 && DC <= 600.0) {
                jzs = 4;
            } else if (DC > 600.0) {
                jzs = 5;
            }
            return jzs;
        }
        /// <summary>
        /// 按直径取钢筋截面面积
        /// </summary>
        static public float FASGJ(int IDG)
        {
            // Only the sixteen listed diameters have an area, e.g. 10 gives 78.5 and 20 gives
            // 314.2.
            float AS;

            AS = (float)(0.0f);

            // Convert.ToInt32 on an int returns it unchanged, so these tests behave the same as
            // the plain comparisons used from 14 onward.
            if (System.Convert.ToInt32(IDG) == 6) {
                AS = 28.3f;
            } else if (System.Convert.ToInt32(IDG) == 7) {
                AS = 33.2f;
            } else if (System.Convert.ToInt32(IDG) == 8) {
                AS = 50.3f;
            } else if (System.Convert.ToInt32(IDG) == 10) {
                AS = 78.5f;
            } else if (System.Convert.ToInt32(IDG) == 12) {
                AS = 113.1f;
            } else if (IDG == 14) {
                AS = 153.9f;
            } else if (IDG == 16) {
                AS = 201.1f;
            } else if (IDG == 18) {
                AS = 254.5f;
            } else if (IDG == 20) {
                AS = 314.2f;
            } else if (IDG == 22) {
                AS = 380.1f;
            } else if (IDG == 25) {
                AS = 490.9f;
            } else if (IDG == 28) {
                AS = 615.8f;
            } else if (IDG == 32) {
                AS = 804.2f;
            } else if (IDG == 36) {
                AS = 1017.9f;
            } else if (IDG == 40) {
                AS = 1256.6f;
            } else if (IDG == 50) {
                AS = 1963.5f;
            } else {
                System.Windows.Forms.MessageBox.Show(" ERROR ! in FASGJ");
                System.IO.FileStream FStream = new System.IO.FileStream("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
                System.IO.StreamWriter msw = new System.IO.StreamWriter(FStream);
                msw.WriteLine(" ERROR ! in FASGJ,idg={0,5}", IDG);
                msw.Close();
            }
            return AS;
        }
        /// <summary>
        /// 柱箍筋双肢截面面积
        /// </summary>
        static public double GETAS2G(int ICOL, int IDH)
        {
            // Two-leg areas for diameters 6 to 16, in order; each is twice the single-bar area
            // FASGJ gives for the same diameter, e.g. 8 → 2 × 50.3 = 100.6. Diameter 18 uses the
            // literal 509.0 (2 × 254.5) instead of an array entry.
            double[] GJ = new double[] { 56.6, 66.4, 100.6, 157.0, 226.2, 307.8, 402.2 };

            double AS;

            AS = 0.0;

            if (System.Convert.ToInt32(IDH) == 6) {
                AS = GJ[0];
            } else if (System.Convert.ToInt32(IDH) == 7) {
                AS = GJ[1];
            } else if (System.Convert.ToInt32(IDH) == 8) {
                AS = GJ[2];
            } else if (System.Convert.ToInt32(IDH) == 10) {
                AS = GJ[3];
            } else if (System.Convert.ToInt32(IDH) == 12) {
                AS = GJ[4];
            } else if (System.Convert.ToInt32(IDH) == 14) {
                AS = GJ[5];
            } else if (System.Convert.ToInt32(IDH) == 16) {
                AS = GJ[6];
            } else if (System.Convert.ToInt32(IDH) == 18) {
                AS = 509.0;
            } else {
                System.Windows.Forms.MessageBox.Show(" ERROR ! in FASGJ");
                System.IO.FileStream FStream = new System.IO.FileStream("text8.tex", System.IO.FileMode.Append, System.IO.FileAccess.Write);
                System.IO.StreamWriter msw = new System.IO.StreamWriter(FStream);
                msw.WriteLine(" GETAS2G, 第{0,4} 号柱箍筋直径有误{1,2} 可能是纵筋配筋失败引起。", ICOL, IDH);
                msw.Close();
            }
            return AS;
        }
    }
}

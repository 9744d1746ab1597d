/*
 * Computes two coefficients from an integer grade ISS and a real value CC: a base value is picked
 * by matching ISS against fixed thresholds, and it changes once CC exceeds 50. ALFSMAX returns a
 * constant that falls linearly with CC above 50. CKMAX returns a tabulated constant, or computes
 * RUKFIR / (1 + FSD / (ES * GLANG)) from values fetched from Rallaren0 and RcmTROS0. Each method
 * has float and double overloads, and the two CKMAX overloads differ for some grades.
 */
using System.Runtime.CompilerServices;

namespace RalreLor
{
    internal class Rcmbm
    {
        /// <summary>
        /// Any ISS at or below 300 takes the first branch. An ISS matching none of 335, 400 or 500,
        /// such as 310, falls through and returns 0. Example: CC = 60 with ISS = 300 gives 0.41 -
        /// 0.000867 * 10 = 0.40133.
        /// </summary>
        public static float ALFSMAX(float CC, int ISS)
        {
            // 定义和初始化
            float ALFSMAX = 0f;
            int NS1 = 300, NS2 = 335, NS3 = 400, NS4 = 500;
            if (ISS <= NS1)
            {
                ALFSMAX = 0.41f;
                if (CC > 50) ALFSMAX = 0.41f - 0.000867f * (CC - 50);
            }
            else if (ISS == NS2)
            {
                ALFSMAX = 0.399f;
                if (CC > 50) ALFSMAX = 0.399f - 0.000933f * (CC - 50);
            }
            else if (ISS == NS3)
            {
                ALFSMAX = 0.384f;
                if (CC > 50) ALFSMAX = 0.384f - 0.000933f * (CC - 50);
            }
            else if (ISS == NS4)
            {
                ALFSMAX = 0.482f;
                if (CC > 50) ALFSMAX = 0.482f - 0.000967f * (CC - 50);
            }

            return ALFSMAX;
        }
        /// <summary>
        /// Uses the same branches and slopes as the float overload, computed in double, and an
        /// unmatched ISS likewise returns 0.
        /// </summary>
        public static double ALFSMAX(double CC, int ISS)
        {
            // 定义和初始化
            double ALFSMAX = 0;
            int NS1 = 300, NS2 = 335, NS3 = 400, NS4 = 500;
            if (ISS <= NS1)
            {
                ALFSMAX = 0.41;
                if (CC > 50) ALFSMAX = 0.41 - 0.000867 * (CC - 50);
            }
            else if (ISS == NS2)
            {
                ALFSMAX = 0.399;
                if (CC > 50) ALFSMAX = 0.399f - 0.000933 * (CC - 50);
            }
            else if (ISS == NS3)
            {
                ALFSMAX = 0.384;
                if (CC > 50) ALFSMAX = 0.384f - 0.000933 * (CC - 50);
            }
            else if (ISS == NS4)
            {
                ALFSMAX = 0.482;
                if (CC > 50) ALFSMAX = 0.482f - 0.000967 * (CC - 50);
            }

            return ALFSMAX;
        }
        /// <summary>
        /// For CC of 50 or less the grade's tabulated constant is returned. Above 50 every matched
        /// grade switches to the formula. An ISS matching no branch, such as 450, returns 0.
        /// </summary>
        public static float CKMAX(float CC, int ISS)
        {
            // 定义和初始化
            float RUKFIR = 0.8f;
            float CKMAX = 0f;
            // RUKFIR and GLANG both drop linearly above 50. With CC = 60, RUKFIR = 0.8 - 10 *
            // 0.002 = 0.78 and GLANG = 0.0033 - 10 / 100000 = 0.0032.
            if (CC > 50) RUKFIR = 0.8f - (CC - 50) * 0.002f;
            float ES, FSD;
            float GLANG = 0.0033f;
            if (CC > 50) GLANG = 0.0033f - (CC - 50) / 100000;
            // 检索钢筋弹性模量ABOUT421， 钢筋强度设计值ABOUT403 RCMXTQ
            ES = Rallaren0.GETES(ISS);
            // The fetched value is cast to float so that it fits the float formula below.
            FSD = (float)RcmTROS0.GETFSD(ISS);
            // 定义和初始化
            int NS1 = 235, NS2 = 300, NS3 = 335, NS4 = 400, NS5 = 500;
            if (ISS <= NS1)
            {
                CKMAX = 0.614f;
                if (CC > 50) CKMAX = RUKFIR / (1f + FSD / (ES * GLANG));
            }
            else if (ISS > NS1 && ISS <= NS2)
            {
                CKMAX = 0.576f;
                if (CC > 50) CKMAX = RUKFIR / (1f + FSD / (ES * GLANG));
            }
            else if (ISS == NS3)
            {
                CKMAX = 0.550f;
                if (CC > 50) CKMAX = RUKFIR / (1f + FSD / (ES * GLANG));
            }
            else if (ISS == NS4)
            {
                CKMAX = 0.518f;
                if (CC > 50) CKMAX = RUKFIR / (1f + FSD / (ES * GLANG));
            }
            else if (ISS == NS5)
            {
                CKMAX = 0.482f;
                // This grade uses the literal 435 in the formula in place of the fetched FSD.
                if (CC > 50) CKMAX = RUKFIR / (1f + 435 / (ES * GLANG));
            }
            return CKMAX;
        }
        /// <summary>
        /// Unlike the float overload, grades 236 to 300, 335 and 400 use stepped constants instead
        /// of the formula, and the last branch accepts any ISS of 500 or more.
        /// </summary>
        public static double CKMAX(double CC, int ISS)
        {
            // 定义和初始化
            double RUKFIR = 0.8;
            double CKMAX = 0;
            if (CC > 50) RUKFIR = 0.8 - (CC - 50) * 0.002;
            double ES, FSD;
            double GLANG = 0.0033;
            if (CC > 50) GLANG = 0.0033 - (CC - 50) / 100000;
            // 检索钢筋弹性模量ABOUT421， 钢筋强度设计值ABOUT403 RCMXTQ
            ES = Rallaren0.GETES(ISS);
            FSD = RcmTROS0.GETFSD(ISS);
            // 定义和初始化
            int NS1 = 235, NS2 = 300, NS3 = 335, NS4 = 400, NS5 = 500;
            if (ISS <= NS1)
            {
                CKMAX = 0.614;
                if (CC > 50) CKMAX = RUKFIR / (1 + FSD / (ES * GLANG));
            }
            else if (ISS > NS1 && ISS <= NS2)
            {
                CKMAX = 0.620;
                // A CC above 50 but below 54, or above 61 but below 64, matches neither step and
                // keeps the base 0.620. A CC of 64 or more gives 0.58.
                if (CC >= 54 && CC <= 61) CKMAX = 0.6;
                if (CC >= 64) CKMAX = 0.58;
            }
            else if (ISS == NS3)
            {
                CKMAX = 0.560;
                if (CC >= 54 && CC <= 61) CKMAX = 0.54;
                if (CC >= 64) CKMAX = 0.52;
            }
            else if (ISS == NS4)
            {
                CKMAX = 0.53;
                if (CC >= 54 && CC <= 61) CKMAX = 0.51;
                if (CC >= 64) CKMAX = 0.49;
            }
            else if (ISS >= NS5)
            {
                CKMAX = 0.482;
                // With CC = 60 this gives 0.78 / (1 + 435 / (ES * 0.0032)).
                if (CC > 50) CKMAX = RUKFIR / (1 + 435 / (ES * GLANG));
            }
            return CKMAX;
        }
    }
}

/*
 * Maps a ratio HDD to a reduction factor that starts at 1 and falls through a table of linear
 * segments. The segments meet at their ends, so the curve has no jumps. From 43 up it switches to
 * a closed formula capped at 0.19 and appends a note to a text file. The float and double
 * overloads hold the same table and differ only in precision, so a change to one segment must be
 * copied to the other.
 */
using System;
using System.IO;

namespace RalreLor
{
    internal class Bccgpdlg
    {
        /// <summary>
        /// Each branch is one segment: the factor at the segment's start minus a slope times the
        /// distance into it. Up to 17 the upper bound is inclusive, and from 17 on the lower bound
        /// is. Adjacent segments agree at their shared end, so that choice changes nothing beyond
        /// rounding. Example: HDD = 9.5 lands in the 8.5 to 10.5 segment, giving 0.98 - 0.015 * 1 =
        /// 0.965.
        /// </summary>
        public static float GETPHIC(float HDD)
        {
            float result;
            // Values of 7 or less, including zero and negatives, get no reduction.
            if (HDD <= 7.0)
            {
                result = 1f;
            }
            else if (HDD > 7.0 && HDD <= 8.5)
            {
                result = 1f - 0.013333f * (HDD - 7f);
            }
            else if (HDD > 8.5 && HDD <= 10.5)
            {
                result = 0.98f - 0.015f * (HDD - 8.5f);
            }
            else if (HDD > 10.5 && HDD <= 12.0)
            {
                result = 0.95f - 0.02f * (HDD - 10.5f);
            }
            else if (HDD > 12.0 && HDD <= 14.0)
            {
                result = 0.92f - 0.025f * (HDD - 12f);
            }
            else if (HDD > 14.0 && HDD <= 15.5)
            {
                result = 0.87f - 0.04f * (HDD - 14f);
            }
            else if (HDD > 15.5 && HDD <= 17.0)
            {
                result = 0.81f - 0.04f * (HDD - 15.5f);
            }
            else if (HDD > 17.0 && HDD < 21.0)
            {
                result = 0.75f - 0.025f * (HDD - 17f);
            }
            else if (HDD >= 21.0 && HDD < 22.5)
            {
                result = 0.65f - 0.033333f * (HDD - 21f);
            }
            else if (HDD >= 22.5 && HDD < 24.0)
            {
                result = 0.6f - 0.026666f * (HDD - 22.5f);
            }
            else if (HDD >= 24.0 && HDD < 28.0)
            {
                result = 0.56f - 0.02f * (HDD - 24f);
            }
            else if (HDD >= 28.0 && HDD < 31.0)
            {
                result = 0.48f - 0.026666f * (HDD - 28f);
            }
            else if (HDD >= 31.0 && HDD < 33.0)
            {
                result = 0.4f - 0.02f * (HDD - 31f);
            }
            else if (HDD >= 33.0 && HDD < 34.5)
            {
                result = 0.36f - 0.026666f * (HDD - 33f);
            }
            else if (HDD >= 34.5 && HDD < 36.5)
            {
                result = 0.32f - 0.015f * (HDD - 34.5f);
            }
            else if (HDD >= 36.5 && HDD < 38.0)
            {
                result = 0.29f - 0.02f * (HDD - 36.5f);
            }
            else if (HDD >= 38.0 && HDD < 40.0)
            {
                result = 0.26f - 0.015f * (HDD - 38f);
            }
            else if (HDD >= 40.0 && HDD < 43.0)
            {
                // This segment ends at about 0.19 when HDD reaches 43, which matches the cap used
                // in the branch below.
                result = 0.23f - 0.013333f * (HDD - 40f);
            }
            else
            {
                // Reached for 43 and above, and also for NaN, since NaN fails every comparison
                // above. The note goes to text8.tex, resolved against the current working
                // directory, with one line appended per call.
                FileStream file = new("text8.tex", FileMode.Append, FileAccess.Write);
                StreamWriter text = new(file);
                // Example: HDD = 43 gives 0.866 * 43 - 8 ≈ 29.24, squared ≈ 854.9, so 1 / sqrt(1 +
                // 1.71) ≈ 0.61, which Min lowers to 0.19. The formula itself only drops below 0.19
                // when HDD is above about 143.
                result = Math.Min(0.19f, 1f / MathF.Sqrt(1f + 0.002f * MathF.Pow(0.866f * HDD - 8f, 2f)));
                // Reports the ratio with one decimal in a field seven characters wide and states
                // that it exceeds 43.
                text.WriteLine(" 圆柱长细比={0,7:F1} > 43,按砼规条文说明计算", HDD);
                text.Close();
            }
            return result;
        }

        /// <summary>
        /// Double-precision twin of the float overload, with the same segments and the same file
        /// note from 43 up.
        /// </summary>
        public static double GETPHIC(double HDD)
        {
            double result;
            if (HDD <= 7.0)
            {
                result = 1.0;
            }
            else if (HDD > 7.0 && HDD <= 8.5)
            {
                result = 1.0 - 0.013333 * (HDD - 7.0);
            }
            else if (HDD > 8.5 && HDD <= 10.5)
            {
                result = 0.98 - 0.015 * (HDD - 8.5);
            }
            else if (HDD > 10.5 && HDD <= 12.0)
            {
                result = 0.95 - 0.02 * (HDD - 10.5);
            }
            else if (HDD > 12.0 && HDD <= 14.0)
            {
                result = 0.92 - 0.025 * (HDD - 12.0);
            }
            else if (HDD > 14.0 && HDD <= 15.5)
            {
                result = 0.87 - 0.04 * (HDD - 14.0);
            }
            else if (HDD > 15.5 && HDD <= 17.0)
            {
                result = 0.81 - 0.04 * (HDD - 15.5);
            }
            else if (HDD > 17.0 && HDD < 21.0)
            {
                result = 0.75 - 0.025 * (HDD - 17.0);
            }
            else if (HDD >= 21.0 && HDD < 22.5)
            {
                result = 0.65 - 0.033333 * (HDD - 21.0);
            }
            else if (HDD >= 22.5 && HDD < 24.0)
            {
                result = 0.6 - 0.026666 * (HDD - 22.5);
            }
            else if (HDD >= 24.0 && HDD < 28.0)
            {
                result = 0.56 - 0.02 * (HDD - 24.0);
            }
            else if (HDD >= 28.0 && HDD < 31.0)
            {
                result = 0.48 - 0.026666 * (HDD - 28.0);
            }
            else if (HDD >= 31.0 && HDD < 33.0)
            {
                result = 0.4 - 0.02 * (HDD - 31.0);
            }
            else if (HDD >= 33.0 && HDD < 34.5)
            {
                result = 0.36 - 0.026666 * (HDD - 33.0);
            }
            else if (HDD >= 34.5 && HDD < 36.5)
            {
                result = 0.32 - 0.015 * (HDD - 34.5);
            }
            else if (HDD >= 36.5 && HDD < 38.0)
            {
                result = 0.29 - 0.02 * (HDD - 36.5);
            }
            else if (HDD >= 38.0 && HDD < 40.0)
            {
                result = 0.26 - 0.015 * (HDD - 38.0);
            }
            else if (HDD >= 40.0 && HDD < 43.0)
            {
                result = 0.23 - 0.013333 * (HDD - 40.0);
            }
            else
            {
                FileStream file = new("text8.tex", FileMode.Append, FileAccess.Write);
                StreamWriter text = new(file);
                result = Math.Min(0.19, 1.0 / Math.Sqrt(1.0 + 0.002 * Math.Pow(0.866 * HDD - 8.0, 2.0)));
                text.WriteLine(" 圆柱长细比={0,7:F1} > 43,按砼规条文说明计算", HDD);
                text.Close();
            }
            return result;
        }
    }
}

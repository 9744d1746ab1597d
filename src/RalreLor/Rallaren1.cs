/*
 * Maps a handful of integer codes to float values through a chain of exact-match comparisons.
 */
using SixLabors.ImageSharp;
using System.Drawing.Imaging;
using System.Net.Mail;
using System.Net.Sockets;
using System.Windows.Forms;

namespace RalreLor
{
    class Rallaren1
    {
        public static float GETFY(int ISS)
        {
            // Starts at zero, so any code not listed below, including negatives and in-between
            // values, returns 0 instead of throwing.
            float fy0 = 0;
            // Matching is exact: 334 falls through every branch and yields 0, while 335 yields
            // 300.
            if (ISS == 235)
            {
                fy0 = 210f;
            }
            else if (ISS == 300)
            {
                fy0 = 270f;
            }
            else if (ISS == 335)
            {
                fy0 = 300;
            }
            else if (ISS == 400)
            {
                fy0 = 360;
            }
            else if (ISS == 500)
            {
                fy0 = 435;
            }
            return fy0;
        }
    }
}

/*
 * Turns a text option into an integer, accepting only the exact strings 6, 6.5, 8, 10, 12, 14 and
 * 16.
 */
namespace RalreLor
{
    internal class Bgpdlgr
    {
        public static int GTCOMBGD(string IOPTION)
        {
            // Any other string, including null, an empty string or a variant such as "6.0", keeps
            // this default of 6.
            var intResult = 6;
            if (IOPTION == "6")
            {
                intResult = 6;
            }
            else if (IOPTION == "6.5")
            {
                // 6.5 is the one option not taken literally; it rounds up to 7.
                intResult = 7;
            }
            else if (IOPTION == "8")
            {
                intResult = 8;
            }
            else if (IOPTION == "10")
            {
                intResult = 10;
            }
            else if (IOPTION == "12")
            {
                intResult = 12;
            }
            else if (IOPTION == "14")
            {
                intResult = 14;
            }
            else if (IOPTION == "16")
            {
                intResult = 16;
            }

            return intResult;
        }
    }
}

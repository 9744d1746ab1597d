/*
 * Maps a concrete grade string such as "C30" to its number for the punching-shear calculation; the
 * class holds only this static lookup.
 */
namespace RalreLor
{
    /// <summary>
    /// 板柱节点冲切计算
    /// </summary>
    class Rcmpunch
    {
        /// <summary>
        /// Exact, case-sensitive matches from "C20" to "C80" return the number after the C. C21 to
        /// C24 are listed individually, while higher grades step by 5. Any other text, including
        /// null, "C26" or lower-case "c30", falls through to the starting value 20.
        /// </summary>
        static public int GTCOMBCT(string CT)
        {
            var a = 20;
            switch (CT)
            {
                case "C20":
                    a = 20;
                    break;
                case "C21":
                    a = 21;
                    break;
                case "C22":
                    a = 22;
                    break;
                case "C23":
                    a = 23;
                    break;
                case "C24":
                    a = 24;
                    break;
                case "C25":
                    a = 25;
                    break;
                case "C30":
                    a = 30;
                    break;
                case "C35":
                    a = 35;
                    break;
                case "C40":
                    a = 40;
                    break;
                case "C45":
                    a = 45;
                    break;
                case "C50":
                    a = 50;
                    break;
                case "C55":
                    a = 55;
                    break;
                case "C60":
                    a = 60;
                    break;
                case "C65":
                    a = 65;
                    break;
                case "C70":
                    a = 70;
                    break;
                case "C75":
                    a = 75;
                    break;
                case "C80":
                    a = 80;
                    break;
            }

            return a;
        }
    }
}

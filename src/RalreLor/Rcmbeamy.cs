/*
 * Declares an empty internal class with no fields or methods.
 */
using System.Net.NetworkInformation;
using System.Security.Cryptography.X509Certificates;
using Tommy;
using static System.Collections.Specialized.BitVector32;

namespace RalreLor
{
    internal class Rcmbeamy
    {
    }
}

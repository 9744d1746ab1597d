/*
 * Declares an empty internal class in the RalreLor namespace.
 */
namespace RalreLor
{
    internal class SdbzdZ03
    {
    }
}

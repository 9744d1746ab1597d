/*
 * Declares an empty internal class in the RalreLor namespace.
 */
namespace RalreLor
{
    internal class Scsc409
    {
    }
}

/*
 * Declares Rcbmv103, an internal class with no members, in this namespace.
 */
namespace RalreLor {
    internal class Rcbmv103 {
    }
}

/*
 * Declares Scscv113old as an empty class with no members.
 */
namespace RalreLor
{
	class Scscv113old
	{
	}
}

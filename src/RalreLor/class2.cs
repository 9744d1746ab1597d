/*
 * Empty public class with only a parameterless constructor that does nothing.
 */
using System.Security;

namespace RalreLor
{
	public class class2
	{
		public class2()
		{
		}
	}
}

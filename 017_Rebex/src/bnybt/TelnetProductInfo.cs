/*
 * Returns a fixed Telnet product descriptor, version 7.0.9083 for .NET 6.0, built anew on each
 * call.
 */
using Rebex;
using System.Dynamic;
using System.Runtime.CompilerServices;
namespace bnybt
{
	internal static class TelnetProductInfo
	{
		public static grruv GetProductInfo()
		{
			return new grruv((iruwq)8192, "Telnet", 9083, "7.0.9083", ".NET 6.0", (hgrdb)1);
		}
	}
}

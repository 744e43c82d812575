/*
 * Builds a fixed lckhg record naming Telnet and the .NET 3.5 SP1 target.
 */
using kgduy;
using Rebex;

namespace kgduy
{
	internal static class ProductInfo
	{
		public static lckhg Create()
		{
			return new lckhg(twfgy.Telnet, "Telnet", 7733, "R5.1", ".NET 3.5 SP1", nqajq.Net35);
		}
	}
}

using Rebex;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace xoosa
{
	// Contains factory methods for retrieving product information.
	internal static class ProductInfo
	{
		public static zoscl GetProductInfo()
		{
			// Builds the Telnet product descriptor for the .NET 4.6-4.8 build.
			return new zoscl((kmrxk)8192, "Telnet", 8509, "R6.12", ".NET 4.6-4.8", (anuwa)0);
		}
	}
}

/*
 * Builds a new product record on every call from fixed Telnet name, build and version values.
 */
using System.Security.Cryptography.X509Certificates;

namespace snxtm
{
	internal static class TelnetProductInfo
	{
		public static rnvqb GetProductInfo()
		{
			return new rnvqb(dchjl.Telnet, "Telnet", 9391, "7.0.9391", ".NET Core 3.1", aowkl.NetCore);
		}
	}
}

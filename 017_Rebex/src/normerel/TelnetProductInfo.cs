/*
 * Returns a new, fixed product record for Telnet, with its version and target framework.
 */
using Rebex;

namespace normerel;

internal static class TelnetProductInfo
{
	public static mdnhl GetProductInformation()
	{
		return new mdnhl((nrakh)8192, "Telnet", 9083, "7.0.9083", ".NET Standard 2.1", (qpsng)1);
	}
}

/*
 * Supplies fixed product metadata, building a new wggff on each call from constant values that
 * include version "7.0.9083" and target ".NET 5.0".
 */
namespace egnmi
{
    using System.Net.Sockets;
    using Rebex;
    using Rebex.Net;
    using Rebex.Security.Cryptography;
    using Rebex.Security.Certificates;
    using Rebex.TerminalEmulation;
    using Rebex.Text;
	
	internal static class ProductInfo
	{
        public static wggff GetProductInfo()
		{
			return new wggff(
				tvqhn.Telnet,
				"Telnet",
				9083,
				"7.0.9083",
				".NET 5.0",
				rhhgu.Release
                );
		}
	}
}

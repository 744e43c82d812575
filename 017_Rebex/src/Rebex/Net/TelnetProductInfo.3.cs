/*
 * Builds the about-box descriptor for the Telnet product on the .NET Standard platform.
 */
using Rebex;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace Rebex.Net
{
	internal static class TelnetProductInfo
	{
		public static AboutBox CreateAboutBox()
		{
			return new AboutBox(AboutBoxProduct.Telnet, "Telnet", 8865, "7.0.8865", ".NET Standard 2.0", AboutBoxPlatform.NetStandard);
		}
	}
}

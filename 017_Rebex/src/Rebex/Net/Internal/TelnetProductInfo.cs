/*
 * Builds a new ProductInfo holding the Telnet component's fixed name, build, version, framework
 * and terminal emulation option.
 */
using Aeetes;
using Rebex;

namespace Rebex.Net.Internal
{
	internal static class TelnetProductInfo
	{
		public static ProductInfo GetProductInfo()
		{
			return new ProductInfo(ProductType.Telnet, "Telnet", 9048, "7.0.9048", ".NET Framework 3.5 SP1", ProductOptions.ShellTerminalEmulation);
		}
	}
}

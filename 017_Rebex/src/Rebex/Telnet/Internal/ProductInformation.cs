/*
 * Supplies a fixed product descriptor for the Telnet component, with evaluation licensing, built
 * anew on each call.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace Rebex.Telnet.Internal
{
	internal static class ProductInformation
	{
		public static ProductInfo GetProductInfo()
		{
			return new ProductInfo(ProductFlags.Telnet, "Telnet", 9209, "7.0.9209", ".NET 8", License.Evaluation);
		}
	}
}

/*
 * Supplies product information for the WebSocket component; each call to GetProductInfo builds a
 * new wxmjc from fixed constant values.
 */
using Rebex;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;

namespace orzeg
{
	internal static class WebSocketProduct
	{
		// label of the product
		public static wxmjc GetProductInfo()
		{
			return new wxmjc(
				(gftkx)(1 << 20),
				"WebSocket",
				9050,
				"R5.17",
				".NET Compact Framework 3.5",
				(snbup)build_type.trial);
		}
	}
}

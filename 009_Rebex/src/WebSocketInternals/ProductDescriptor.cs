/*
 * Returns a new ProductInfo on each call, holding the WebSocket product's code, name, build
 * number, version string, target framework and flags.
 */
namespace WebSocketInternals
{
	internal static class ProductDescriptor
	{
		public static ProductInfo Create()
		{
			return new ProductInfo(
				ProductCode.WebSocket,
				"WebSocket",
				9709,
				"8.0.9709",
				".NET Compact Framework 3.5",
				ProductFlags.Standard);
		}
	}
}

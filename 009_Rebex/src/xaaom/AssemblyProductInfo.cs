/*
 * Builds a new wenrl from fixed constant arguments on every call.
 */
namespace xaaom
{
	internal static class AssemblyProductInfo
	{
		public static wenrl GetProductInfo()
		{
			return new wenrl(zsjzo.WebSocket, "WebSocket", 9820, "8.0.9820", ".NET 7", nfcgd.NetCore);
		}
	}
}

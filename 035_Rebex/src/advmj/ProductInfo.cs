/*
 * Returns a new rgswp holding fixed Tls product, version and platform values.
 */
namespace advmj
{
	internal static class ProductInfo
	{
		public static rgswp Create()
		{
			return new rgswp(zevzu.Tls, "Tls", 8865, "7.0.8865", ".NET Framework 3.5 SP1", ctpwg.X86_MSIL);
		}
	}
}

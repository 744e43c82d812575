/*
 * Returns a new gkoim built only from literal constants on each call.
 */
namespace ojajd
{
	internal static class SupportInfo
	{
		public static gkoim GetInfo()
		{
			return new gkoim(
				(jrqnm)33554432,
				"Tls",
				9448,
				"7.0.9448",
				".NET 5",
				(tmamv)1
			);
		}
	}
}

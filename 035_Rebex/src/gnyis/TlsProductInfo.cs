/*
 * Builds a new bhgpp describing the Tls product on each call.
 */
namespace gnyis
{
	internal static class TlsProductInfo
	{
		public static bhgpp GetProductInfo()
		{
			return new bhgpp(viwpv.Tls, "Tls", 9820, "8.0.9820", ".NET 5", tdkmt.CommRelease);
		}
	}
}

/*
 * Builds a fixed product description for the Tls component on each call.
 */
using Rebex;
namespace mokme
{
	internal static class TlsProductInfo
	{
		public static vdytz GetProductInfo()
		{
			vdytz info = new vdytz(kgayq.Tls, "Tls", 9649, "7.0.9649", ".NET 6", kayii.NetCore);
			return info;
		}
	}
}

/*
 * Builds a fixed maxvt product descriptor for the Tls component.
 */
using Rebex;
using Rebex.Net;

namespace lhsry
{
	internal static class TlsProductInfo
	{
		public static maxvt Create()
		{
			return new maxvt(goavz.cf, "Tls", 8865, "7.0.8865", ".NET Core 3.1", cfela.bd);
		}
	}
}

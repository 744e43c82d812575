/*
 * Returns fixed product metadata for the Tls component, including its version string.
 */
using Rebex;

namespace ipksn
{
	internal static class TlsProductInfo
	{
		public static uitgl GetProductInfo()
		{
			return new uitgl(zulnv.oqnlk, "Tls", 9797, "8.0.9797", ".NET Framework 4.0-4.8", ovuqz.gnsjk);
		}
	}
}

/*
 * Converts a public TLS version value into the internal nrwbe value, one case per named version;
 * any other value, such as several version flags combined, throws.
 */
namespace mwgvd
{
	internal static class abeic
	{
		public static nrwbe axvhx(this global::Rebex.Net.TlsVersion tlsVersion)
		{
			switch (tlsVersion)
			{
			// None yields siwwu, the value kygzj treats as "no version recorded yet".
			case global::Rebex.Net.TlsVersion.None:
				return nrwbe.siwwu;
			case global::Rebex.Net.TlsVersion.TLS10:
				return nrwbe.mtvfw;
			case global::Rebex.Net.TlsVersion.TLS11:
				return nrwbe.funec;
			case global::Rebex.Net.TlsVersion.TLS12:
				return nrwbe.foyvc;
			case global::Rebex.Net.TlsVersion.TLS13:
				return nrwbe.zvzvv;
			default:
				throw yxxds.ndndj("tlsVersion", tlsVersion, "Argument is out of range of valid values.");
			}
		}
	}
}

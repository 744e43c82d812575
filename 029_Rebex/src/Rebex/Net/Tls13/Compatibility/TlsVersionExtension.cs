/*
 * Converts one TlsVersion flag to its ProtocolVersion. None maps to Invalid, while SSL30, combined
 * flags or any other value throw ArgumentOutOfRangeException.
 */
namespace Rebex.Net.Tls13.Compatibility
{
	internal static class TlsVersionExtension
	{
		
		public static ProtocolVersion ToTlsProtocolVersion(this TlsVersion tlsVersion)
		{
			switch (tlsVersion)
			{
			case TlsVersion.None:
				return ProtocolVersion.Invalid;
			case TlsVersion.TLS10:
				return ProtocolVersion.Tls10;
			case TlsVersion.TLS11:
				return ProtocolVersion.Tls11;
			case TlsVersion.TLS12:
				return ProtocolVersion.Tls12;
			case TlsVersion.TLS13:
				return ProtocolVersion.Tls13;
			default:
				throw Messages.CreateArgumentOutOfRangeException("tlsVersion", tlsVersion, "Argument is out of range of valid values.");
			}
		}
	}
}

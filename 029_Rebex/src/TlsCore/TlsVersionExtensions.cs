namespace TlsCore {
	using System;
	using Rebex.Net;

	/// <summary>
	/// Extensions of the <see cref="TlsVersion"/> type.
	/// </summary>
	internal static class TlsVersionExtensions
	{
		/// <summary>
		/// Encapsulates a <see cref="TlsVersion"/> in an <see cref="SupportedTlsVersion"/>.
		/// </summary>
		/// <param name="tlsVersion">The TLS version to encapsulate.</param>
		/// <returns>An instance of an <see cref="SupportedTlsVersion"/>.</returns>
		/// <exception cref="ArgumentOutOfRangeException">Thrown when <paramref name="tlsVersion"/> is outside the range of TLS versions supported by the library.</exception>
		public static SupportedTlsVersion ToSupportedVersion(this TlsVersion tlsVersion)
		{
			// Only None and TLS 1.0 to 1.3 map; SSL 3.0, combined flag values and any other value
			// throw.
			switch (tlsVersion)
			{
				case TlsVersion.None:
					return SupportedTlsVersion.None;
				case TlsVersion.TLS10:
					return SupportedTlsVersion.Tls10;
				case TlsVersion.TLS11:
					return SupportedTlsVersion.Tls11;
				case TlsVersion.TLS12:
					return SupportedTlsVersion.Tls12;
				case TlsVersion.TLS13:
					return SupportedTlsVersion.Tls13;
				default:
					throw ExceptionFactory.CreateArgumentOutOfRange(nameof(tlsVersion), tlsVersion, "Argument is out of range of valid values.");
			}
		}
	}
}

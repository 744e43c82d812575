/*
 * Holds one set of TLS handshake settings (allowed cipher suites, protocol, version and three
 * feature flags), all fixed when the object is built.
 */
using Rebex.Net;
namespace Rebex.Net.Internal
{
	internal class TlsHandshakeParameters
	{
		private TlsCipherSuite allowedSuites;
		private TlsProtocol protocol;
		private TlsVersion version;
		private bool secureRenegotiationEnabled;
		private bool extendedMasterSecretEnabled;
		private bool tls12ClientHelloExists;
		/// <summary>
		/// Copies each argument unchanged through the private setters; no value is checked,
		/// combined or defaulted here.
		/// </summary>
		public TlsHandshakeParameters(TlsCipherSuite allowedSuites, TlsProtocol protocol, TlsVersion version, bool secureRenegotiationEnabled, bool extendedMasterSecretEnabled, bool tls12ClientHelloExists)
		{
			AllowedSuites = allowedSuites;
			Protocol = protocol;
			Version = version;
			SecureRenegotiationEnabled = secureRenegotiationEnabled;
			ExtendedMasterSecretEnabled = extendedMasterSecretEnabled;
			Tls12ClientHelloExists = tls12ClientHelloExists;
		}
		public TlsCipherSuite AllowedSuites
		{
			get
			{
				return allowedSuites;
			}
			// All setters are private and only the constructor calls them, so an instance's values
			// stay the same after construction.
			private set
			{
				allowedSuites = value;
			}
		}
		public TlsProtocol Protocol
		{
			get
			{
				return protocol;
			}
			private set
			{
				protocol = value;
			}
		}
		public TlsVersion Version
		{
			get
			{
				return version;
			}
			private set
			{
				version = value;
			}
		}
		public bool SecureRenegotiationEnabled
		{
			get
			{
				return secureRenegotiationEnabled;
			}
			private set
			{
				secureRenegotiationEnabled = value;
			}
		}
		public bool ExtendedMasterSecretEnabled
		{
			get
			{
				return extendedMasterSecretEnabled;
			}
			private set
			{
				extendedMasterSecretEnabled = value;
			}
		}
		/// <summary>
		/// This is just the flag the caller passed in; the class itself never inspects any
		/// ClientHello.
		/// </summary>
		public bool Tls12ClientHelloExists
		{
			get
			{
				return tls12ClientHelloExists;
			}
			private set
			{
				tls12ClientHelloExists = value;
			}
		}
	}
}

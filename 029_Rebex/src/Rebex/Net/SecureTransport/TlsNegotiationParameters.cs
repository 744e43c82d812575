/*
 * Bundles the settings for one TLS negotiation into one object whose values are set by the
 * constructor and can only be read from outside the class.
 */
namespace Rebex.Net.SecureTransport
{
	internal class TlsNegotiationParameters
	{
		/// <summary>
		/// Stores each argument as given, with no checks or defaults.
		/// </summary>
		public TlsNegotiationParameters(TlsCipherSuite allowedSuites, TlsProtocol protocol, TlsVersion version, bool secureRenegotiationEnabled, bool extendedMasterSecretEnabled, bool tls12ClientHelloExists)
		{
			this.AllowedSuites = allowedSuites;
			this.Protocol = protocol;
			this.Version = version;
			this.SecureRenegotiationEnabled = secureRenegotiationEnabled;
			this.ExtendedMasterSecretEnabled = extendedMasterSecretEnabled;
			this.Tls12ClientHelloExists = tls12ClientHelloExists;
		}

		/// <summary>
		/// The private setters are only called from the constructor, so every property keeps its
		/// constructor value.
		/// </summary>
		public TlsCipherSuite AllowedSuites
		{
			get;
			private set;
		}

		public TlsProtocol Protocol
		{
			get;
			private set;
		}

		public TlsVersion Version
		{
			get;
			private set;
		}

		public bool SecureRenegotiationEnabled
		{
			get;
			private set;
		}

		public bool ExtendedMasterSecretEnabled
		{
			get;
			private set;
		}

		public bool Tls12ClientHelloExists
		{
			get;
			private set;
		}
	}

}

/*
 * Holds TLS negotiation parameters (allowed cipher suites, protocol, version and two flags) that
 * are fixed at construction, because every property setter is private and only the constructor
 * calls them.
 */
using Rebex.Net;
namespace eatkn
{
	internal class TlsNegotiationSettings
	{
		private TlsCipherSuite allowedSuites;

		private TlsProtocol protocol;

		private TlsVersion version;

		private bool secureRenegotiationEnabled;

		private bool tls12ClientHelloExists;
		/// <summary>
		/// Stores each argument through its property's private setter without checking it, so any
		/// value passed in is kept unchanged.
		/// </summary>
		public TlsNegotiationSettings(TlsCipherSuite allowedSuites, TlsProtocol protocol, TlsVersion version,
			bool secureRenegotiationEnabled, bool tls12ClientHelloExists)
		{
			AllowedSuites = allowedSuites;
			Protocol = protocol;
			Version = version;
			SecureRenegotiationEnabled = secureRenegotiationEnabled;
			Tls12ClientHelloExists = tls12ClientHelloExists;
		}

		public TlsCipherSuite AllowedSuites
		{
			get
			{
				return allowedSuites;
			}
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

		/// <summary>
		/// Returns the value given at construction; nothing in this class derives it from the other
		/// settings.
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

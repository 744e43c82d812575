/*
 * Bundles the settings for one TLS negotiation: the allowed cipher suites, protocol, version and
 * two flags. Each value is fixed in the constructor and read back through a getter. The setters
 * are private and only the constructor calls them, so an instance never changes after it is built.
 */
using System;

namespace xtbak
{
	internal class TlsNegotiationParameters
	{
		private Rebex.Net.TlsCipherSuite allowedSuitesValue;
		private Rebex.Net.TlsProtocol protocolValue;
		private Rebex.Net.TlsVersion versionValue;
		private bool secureRenegotiationEnabledValue;
		private bool tls12ClientHelloExistsValue;

		/// <summary>
		/// Stores each argument as given, without checking them or comparing them with one another.
		/// </summary>
		public TlsNegotiationParameters(Rebex.Net.TlsCipherSuite allowedSuites, Rebex.Net.TlsProtocol protocol, Rebex.Net.TlsVersion version, bool secureRenegotiationEnabled, bool tls12ClientHelloExists)
		{
			AllowedSuites = allowedSuites;
			Protocol = protocol;
			Version = version;
			SecureRenegotiationEnabled = secureRenegotiationEnabled;
			Tls12ClientHelloExists = tls12ClientHelloExists;
		}

		public Rebex.Net.TlsCipherSuite AllowedSuites
		{
			get
			{
				return allowedSuitesValue;
			}
			private set
			{
				allowedSuitesValue = value;
			}
		}

		public Rebex.Net.TlsProtocol Protocol
		{
			get
			{
				return protocolValue;
			}
			private set
			{
				protocolValue = value;
			}
		}

		public Rebex.Net.TlsVersion Version
		{
			get
			{
				return versionValue;
			}
			private set
			{
				versionValue = value;
			}
		}

		public bool SecureRenegotiationEnabled
		{
			get
			{
				return secureRenegotiationEnabledValue;
			}
			private set
			{
				secureRenegotiationEnabledValue = value;
			}
		}

		/// <summary>
		/// Returns the flag passed to the constructor; the class does not work it out from any
		/// message itself.
		/// </summary>
		public bool Tls12ClientHelloExists
		{
			get
			{
				return tls12ClientHelloExistsValue;
			}
			private set
			{
				tls12ClientHelloExistsValue = value;
			}
		}
	}
}

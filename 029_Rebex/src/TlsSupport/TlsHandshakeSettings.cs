/*
 * Holds one fixed set of TLS handshake options: the permitted cipher suites, protocol, version and
 * three boolean flags. Values enter only through the constructor, and each property has a private
 * setter, so other code can read them but not change them afterwards.
 */
using System;

namespace TlsSupport
{
	internal class TlsHandshakeSettings
	{
		/// <summary>
		/// Copies each argument unchanged through the private setters. It does no checking and
		/// draws no link between arguments, so any mix of suites, protocol and version is kept as
		/// given.
		/// </summary>
		public TlsHandshakeSettings(Rebex.Net.TlsCipherSuite allowedSuites, Rebex.Net.TlsProtocol protocol, Rebex.Net.TlsVersion version, bool secureRenegotiationEnabled, bool extendedMasterSecretEnabled, bool tls12ClientHelloExists)
		{
			this.AllowedSuites = allowedSuites;
			this.Protocol = protocol;
			this.Version = version;
			this.SecureRenegotiationEnabled = secureRenegotiationEnabled;
			this.ExtendedMasterSecretEnabled = extendedMasterSecretEnabled;
			this.Tls12ClientHelloExists = tls12ClientHelloExists;
		}

		private Rebex.Net.TlsCipherSuite allowedSuites;
		public Rebex.Net.TlsCipherSuite AllowedSuites
		{
			get
			{
				return this.allowedSuites;
			}
			private set
			{
				this.allowedSuites = value;
			}
		}

		private Rebex.Net.TlsProtocol protocol;
		public Rebex.Net.TlsProtocol Protocol
		{
			get
			{
				return this.protocol;
			}
			private set
			{
				this.protocol = value;
			}
		}

		private Rebex.Net.TlsVersion version;
		public Rebex.Net.TlsVersion Version
		{
			get
			{
				return this.version;
			}
			private set
			{
				this.version = value;
			}
		}

		private bool secureRenegotiationEnabled;
		public bool SecureRenegotiationEnabled
		{
			get
			{
				return this.secureRenegotiationEnabled;
			}
			private set
			{
				this.secureRenegotiationEnabled = value;
			}
		}

		private bool extendedMasterSecretEnabled;
		public bool ExtendedMasterSecretEnabled
		{
			get
			{
				return this.extendedMasterSecretEnabled;
			}
			private set
			{
				this.extendedMasterSecretEnabled = value;
			}
		}

		private bool tls12ClientHelloExists;
		/// <summary>
		/// A separate flag kept alongside Version; this class does not derive it from Version.
		/// </summary>
		public bool Tls12ClientHelloExists
		{
			get
			{
				return this.tls12ClientHelloExists;
			}
			private set
			{
				this.tls12ClientHelloExists = value;
			}
		}
	}
}

/*
 * Bundles six TLS session settings into one object that its constructor fills once; every setter
 * is private and nothing in the class writes the values again, so callers can only read them.
 */
using System;
using System.Security.Cryptography.X509Certificates;

namespace coyov
{
	internal class TlsSessionParameters
	{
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

		/// <summary>
		/// Returns the flag exactly as passed to the constructor; the class never derives it from
		/// the other settings.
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

		/// <summary>
		/// Copies each argument into its property in turn without checks, so any value is stored as
		/// given, including an enum value outside the enum's defined names.
		/// </summary>
		public TlsSessionParameters(Rebex.Net.TlsCipherSuite allowedSuites, Rebex.Net.TlsProtocol protocol, Rebex.Net.TlsVersion version, bool secureRenegotiationEnabled, bool extendedMasterSecretEnabled, bool tls12ClientHelloExists)
		{
			AllowedSuites = allowedSuites;
			Protocol = protocol;
			Version = version;
			SecureRenegotiationEnabled = secureRenegotiationEnabled;
			ExtendedMasterSecretEnabled = extendedMasterSecretEnabled;
			Tls12ClientHelloExists = tls12ClientHelloExists;
		}

		/// <summary>
		/// Backing fields for the properties above, written only through the private setters during
		/// construction.
		/// </summary>
		private Rebex.Net.TlsCipherSuite allowedSuites;
		private Rebex.Net.TlsProtocol protocol;
		private Rebex.Net.TlsVersion version;
		private bool secureRenegotiationEnabled;
		private bool extendedMasterSecretEnabled;
		private bool tls12ClientHelloExists;
	}
}

/*
 * Bundles a set of TLS handshake settings (allowed cipher suites, protocol, version and two flags)
 * into one object whose values are fixed once the constructor runs, because every property setter
 * is private and no other member writes them.
 */
using System;

namespace TlsNegotiation
{
    internal class TlsHandshakeParameters
    {
		/// <summary>
		/// Backing fields for the properties below; they are written only through the private
		/// setters.
		/// </summary>
		private Rebex.Net.TlsCipherSuite allowedSuites;
		private Rebex.Net.TlsProtocol protocol;
		private Rebex.Net.TlsVersion version;
		private bool secureRenegotiationEnabled;
		private bool tls12ClientHelloExists;

		/// <summary>
		/// No argument is checked, so whatever the caller passes is stored as is.
		/// </summary>
		public TlsHandshakeParameters(Rebex.Net.TlsCipherSuite allowedSuites, Rebex.Net.TlsProtocol protocol, Rebex.Net.TlsVersion version, bool secureRenegotiationEnabled, bool tls12ClientHelloExists)
		{
			this.AllowedSuites = allowedSuites;
			this.Protocol = protocol;
			this.Version = version;
			this.SecureRenegotiationEnabled = secureRenegotiationEnabled;
			this.Tls12ClientHelloExists = tls12ClientHelloExists;
		}

		// Properties
		public Rebex.Net.TlsCipherSuite AllowedSuites
		{
			get
			{
				return this.allowedSuites;
			}
			// Private, so the constructor is the only place any of these values can be set.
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

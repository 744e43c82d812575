/*
 * Bundles five TLS handshake values into one object that the constructor fills once and that is
 * afterwards only read, since every property's setter is private.
 */
using System;

namespace Rebex.Net
{
	/// <summary>
	/// Holds the settings used while performing a TLS handshake.
	/// </summary>
	internal class TlsHandshakeSettings
	{
		private Rebex.Net.TlsCipherSuite allowedSuites;
		private Rebex.Net.TlsProtocol protocol;
		private Rebex.Net.TlsVersion version;
		private bool secureRenegotiationEnabled;
		private bool tls12ClientHelloExists;

		/// <summary>
		/// Stores each argument through its property setter without checking it, so any value the
		/// caller passes, including an enum value outside the defined members, is kept and returned
		/// unchanged.
		/// </summary>
		public TlsHandshakeSettings(Rebex.Net.TlsCipherSuite allowedSuites, Rebex.Net.TlsProtocol protocol, Rebex.Net.TlsVersion version, bool secureRenegotiationEnabled, bool tls12ClientHelloExists)
		{
			this.AllowedSuites = allowedSuites;
			this.Protocol = protocol;
			this.Version = version;
			this.SecureRenegotiationEnabled = secureRenegotiationEnabled;
			this.Tls12ClientHelloExists = tls12ClientHelloExists;
		}

		public Rebex.Net.TlsCipherSuite AllowedSuites
		{
			get { return allowedSuites; }
			// The only call to this setter is in the constructor, so the value cannot change after
			// construction.
			private set { allowedSuites = value; }
		}

		public Rebex.Net.TlsProtocol Protocol
		{
			get { return protocol; }
			private set { protocol = value; }
		}

		public Rebex.Net.TlsVersion Version
		{
			get { return version; }
			private set { version = value; }
		}

		public bool SecureRenegotiationEnabled
		{
			get { return secureRenegotiationEnabled; }
			private set { secureRenegotiationEnabled = value; }
		}

		/// <summary>
		/// Only stored and returned here; nothing in this class acts on this flag.
		/// </summary>
		public bool Tls12ClientHelloExists
		{
			get { return tls12ClientHelloExists; }
			private set { tls12ClientHelloExists = value; }
		}
	}
}

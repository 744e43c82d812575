/*
 * Carries the settings fixed by a TLS handshake as one immutable record: the constructor stores
 * the allowed cipher suites, protocol, version and three feature flags, and each property exposes
 * one of them read-only, since every setter is private and only the constructor calls them.
 */
using System;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Rebex.Net
{
	internal class TlsNegotiatedConnectionSettings
	{
		/// <summary>
		/// Each backing field is written once, in the constructor, through its private setter.
		/// </summary>
		private Rebex.Net.TlsCipherSuite allowedSuites;
		private Rebex.Net.TlsProtocol protocol;
		private Rebex.Net.TlsVersion version;
		private bool secureRenegotiationEnabled;
		private bool extendedMasterSecretEnabled;
		private bool tls12ClientHelloExists;
		/// <summary>
		/// Arguments are stored as given, with no checks, so any validation must happen before this
		/// object is built.
		/// </summary>
		public TlsNegotiatedConnectionSettings(Rebex.Net.TlsCipherSuite allowedSuites, Rebex.Net.TlsProtocol protocol, Rebex.Net.TlsVersion version, bool secureRenegotiationEnabled, bool extendedMasterSecretEnabled, bool tls12ClientHelloExists)
		{
			this.AllowedSuites = allowedSuites;
			this.Protocol = protocol;
			this.Version = version;
			this.SecureRenegotiationEnabled = secureRenegotiationEnabled;
			this.ExtendedMasterSecretEnabled = extendedMasterSecretEnabled;
			this.Tls12ClientHelloExists = tls12ClientHelloExists;
		}
		public Rebex.Net.TlsCipherSuite AllowedSuites
		{
			get { return this.allowedSuites; }
			private set { this.allowedSuites = value; }
		}
		public Rebex.Net.TlsProtocol Protocol
		{
			get { return this.protocol; }
			private set { this.protocol = value; }
		}
		public Rebex.Net.TlsVersion Version
		{
			get { return this.version; }
			private set { this.version = value; }
		}
		public bool SecureRenegotiationEnabled
		{
			get { return this.secureRenegotiationEnabled; }
			private set { this.secureRenegotiationEnabled = value; }
		}
		public bool ExtendedMasterSecretEnabled
		{
			get { return this.extendedMasterSecretEnabled; }
			private set { this.extendedMasterSecretEnabled = value; }
		}
		/// <summary>
		/// Returns only the flag passed to the constructor; nothing here derives it from the
		/// version or other fields.
		/// </summary>
		public bool Tls12ClientHelloExists
		{
			get { return this.tls12ClientHelloExists; }
			private set { this.tls12ClientHelloExists = value; }
		}
	}
}

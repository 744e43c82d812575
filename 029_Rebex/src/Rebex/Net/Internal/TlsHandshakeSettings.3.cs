/*
 * Carries the TLS handshake choices as one object: allowed cipher suites, protocol, version, the
 * secure renegotiation flag and the TLS 1.2 ClientHello flag. Only the constructor assigns them,
 * so they stay fixed afterward.
 */
using System;
using Rebex.Net;

namespace Rebex.Net.Internal
{
	internal class TlsHandshakeSettings
	{
		/// <summary>
		/// Each argument is stored exactly as given, with no check that the suites, protocol and
		/// version agree.
		/// </summary>
		public TlsHandshakeSettings(TlsCipherSuite allowedSuites, TlsProtocol protocol, TlsVersion version, bool secureRenegotiationEnabled, bool tls12ClientHelloExists)
		{
			this.AllowedSuites = allowedSuites;
			this.Protocol = protocol;
			this.Version = version;
			this.SecureRenegotiationEnabled = secureRenegotiationEnabled; 
			this.Tls12ClientHelloExists = tls12ClientHelloExists;
		}
		public TlsCipherSuite AllowedSuites
		{
			get;
			private set;
		}

		public Rebex.Net.TlsProtocol Protocol
		{
			get;
			private set;
		}

		public Rebex.Net.TlsVersion Version
		{
			get;
			private set;
		}

		public bool SecureRenegotiationEnabled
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

/*
 * Bundles one set of TLS negotiation options (allowed cipher suites, protocol, version and two
 * flags), set only through the constructor because every setter is private.
 */
using System;
using System.Security.Cryptography.X509Certificates;

using Rebex;
using Rebex.Net;
using Rebex.Security.Cryptography;

namespace TlsSupport
{
	class TlsNegotiationSettings
	{
		public TlsCipherSuite AllowedSuites { get; private set; }
		public TlsProtocol Protocol { get; private set; }
		public TlsVersion Version { get; private set; }
		public bool SecureRenegotiationEnabled { get; private set; }
		public bool Tls12ClientHelloExists { get; private set; }

		/// <summary>
		/// Stores each argument in its matching property exactly as given, without checking or
		/// adjusting any value.
		/// </summary>
		public TlsNegotiationSettings(TlsCipherSuite allowedSuites, TlsProtocol protocol, TlsVersion version, bool secureRenegotiationEnabled, bool tls12ClientHelloExists)
		{
			this.AllowedSuites = allowedSuites;
			this.Protocol = protocol;
			this.Version = version;
			this.SecureRenegotiationEnabled = secureRenegotiationEnabled;
			this.Tls12ClientHelloExists = tls12ClientHelloExists;
		}
	}
}

/*
 * Carries one set of TLS negotiation settings (allowed cipher suites, protocol, version, secure
 * renegotiation and extended master secret flags, and whether a TLS 1.2 ClientHello exists); the
 * constructor fills every property and the private setters keep them fixed afterwards.
 */
using System;
using System.Security;
using Rebex.Net;

namespace xoosa
{
	internal class TlsNegotiationParameters
	{
		public TlsCipherSuite AllowedSuites { get; private set; }

		public TlsProtocol Protocol { get; private set; }

		public TlsVersion Version { get; private set; }

		public bool SecureRenegotiationEnabled { get; private set; }

		public bool ExtendedMasterSecretEnabled { get; private set; }

		public bool Tls12ClientHelloExists { get; private set; }

		/// <summary>
		/// Stores each argument unchanged, with no checks, so any combination of version, suites
		/// and flags is accepted.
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
	}
}

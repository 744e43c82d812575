/*
 * Bundles five negotiation values into one object; each property has a private setter and only the
 * constructor assigns it.
 */
#pragma warning disable 1591 // Missing XML comment for publicly visible type or member

using System;
using Rebex;
using Rebex.Net;

namespace Rebex.Net
{
	/// <summary>
	/// Immutable class holding the negotiated TLS settings of a secured connection.
	/// </summary>
	internal class TlsNegotiationSettings
	{
		public TlsCipherSuite AllowedSuites { get; private set; }
		public TlsProtocol Protocol { get; private set; }
		public TlsVersion Version { get; private set; }
		public bool SecureRenegotiationEnabled { get; private set; }
		public bool Tls12ClientHelloExists { get; private set; }

		/// <summary>
		/// Copies each argument straight into its property without checks, so whatever the caller
		/// passes, default enum values or false flags included, is exactly what later readers of
		/// these properties see.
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

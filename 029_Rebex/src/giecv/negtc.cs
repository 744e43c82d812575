using System;
using Rebex.Net;

namespace giecv
{
	/// <summary>
	/// Holds the negotiated handshake settings; every property has a private setter, so values are
	/// fixed by the constructor and only read afterwards.
	/// </summary>
	internal class negtc
	{
		public negtc(TlsCipherSuite allowedSuites, TlsProtocol protocol, TlsVersion version, bool secureRenegotiationEnabled, bool tls12ClientHelloExists)
		{
			this.AllowedSuites = allowedSuites;

			this.Protocol = protocol;
			this.Version = version;

			this.IsSecureRenegotiationEnabled = secureRenegotiationEnabled;

			this.IsTls12ClientHelloExists = tls12ClientHelloExists;
		}

		/// <summary>
		/// TlsCipherSuite is a flags value, so this may combine several suites.
		/// </summary>
		public TlsCipherSuite AllowedSuites { get; private set; }

		public TlsProtocol Protocol { get; private set; }

		public TlsVersion Version { get; private set; }

		public bool IsSecureRenegotiationEnabled { get; private set; }

		public bool IsTls12ClientHelloExists { get; private set; }
	}
}

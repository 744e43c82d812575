/*
 * Holds one server message's settings (allowed cipher suites, protocol, version, whether secure
 * renegotiation is enabled and whether a TLS 1.2 client hello exists); the constructor sets them
 * all once and outside code can only read them.
 */
using System.Runtime.InteropServices;

using Rebex.Net;

namespace Rebex.Net
{
	/// <summary>
	/// SERVER_MESSAGE content representation.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal class TlsServerMessageContent
	{
		#region Common SERVER_MESSAGE content data ##########################################################

		/// <summary>
		/// Stores each argument unchanged and without checks, so callers must pass consistent
		/// values.
		/// </summary>
		public TlsServerMessageContent(TlsCipherSuite allowedSuites, TlsProtocol protocol, TlsVersion version, bool secureRenegotiationEnabled, bool tls12ClientHelloExists)
		{
			this.allowedSuites = allowedSuites;
			this.protocol = protocol;
			this.version = version;
			this.secureRenegotiationEnabled = secureRenegotiationEnabled;
			this.tls12ClientHelloExists = tls12ClientHelloExists;
		}

		#region Public properties

		/// <summary>
		/// The private setter means only this class can change the value after construction.
		/// </summary>
		public TlsCipherSuite allowedSuites { get; private set; }

		public TlsProtocol protocol { get; private set; }

		public TlsVersion version { get; private set; }

		public bool secureRenegotiationEnabled { get; private set; }

		public bool tls12ClientHelloExists { get; private set; }

		#endregion
		#endregion
	}
}

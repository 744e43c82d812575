/*
 * Holds the settings of one TLS handshake: cipher suite, protocol, version, whether renegotiation
 * and application-layer protocol negotiation were agreed, and whether it was the initial
 * handshake. All values are set once in the constructor, and the private setters keep them fixed
 * afterwards.
 */
namespace Rebex.Net
{
	internal class TlsNegotiationProperties
	{
		/// <summary>
		/// The two negotiation flags are passed in the reverse order of their property declarations
		/// (renegotiation first), so positional callers must not swap them.
		/// </summary>
		public TlsNegotiationProperties(Rebex.Net.TlsCipherSuite cipherSuite, Rebex.Net.TlsProtocol protocol, Rebex.Net.TlsVersion version, bool renegotiationNegotiated, bool applicationLayerProtocolNegotiated, bool isInitialHandshake)
		{
			CipherSuite = cipherSuite;
			Protocol = protocol;
			Version = version;

			IsApplicationLayerProtocolNegotiated = applicationLayerProtocolNegotiated;
			IsRenegotiationNegotiated = renegotiationNegotiated;
			IsInitialHandshake = isInitialHandshake;
		}

		public Rebex.Net.TlsCipherSuite CipherSuite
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

		public bool IsApplicationLayerProtocolNegotiated
		{
			get;
			private set;
		}

		public bool IsRenegotiationNegotiated
		{
			get;
			private set;
		}

		public bool IsInitialHandshake
		{
			get;
			private set;
		}
	}
}

/*
 * Mutable per-connection TLS state: negotiated parameters, server cipher preferences, client
 * certificates and the selected one, server name, session id, protocol version and an optional
 * nullable int chain-check setting, plus two boolean checks.
 */
using Rebex.Net;

namespace lagni
{
	internal interface yktvf
	{
		ctiwg<rzire> negotiatedParameters { get; set; }

		ctiwg<TlsCipher> serverCipherPreferences { get; set; }

		euldy<vtzos> clientCertificates { get; }

		vtzos selectedClientCertificate { get; set; }

		bool isClosed { get; }

		string serverName { get; set; }

		lqewi<byte> sessionId { get; set; }

		int protocolVersion { get; set; }

		int? disableCertificateChainCheck { get; set; }

		bool IsOpenTransportLayerObserved();

		bool clientSideCheckSelectedSchemes();
	}

}

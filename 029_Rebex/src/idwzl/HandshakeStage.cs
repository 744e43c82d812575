/*
 * Names the handshake stages: client-side waits run up to ClientConnected, server-side ones run
 * from ReceivedClientHello to ServerConnected, and key update, closing, closed and failed follow.
 */
namespace idwzl
{

	internal enum HandshakeStage
	{

		Start,

		WaitServerHello,

		WaitEncryptedExtensions,

		WaitCertificateOrCertificateRequest,

		WaitCertificate,

		WaitCertificateVerify,

		WaitFinished,

		ClientConnected,

		ReceivedClientHello,

		Negotiated,

		WaitEndOfEarlyData,

		WaitFlight2,

		WaitClientCertificate,

		WaitClientCertificateVerify,

		WaitClientFinished,

		ServerConnected,

		WaitKeyUpdate,

		Closing,

		Closed,

		Failed,
	}
}

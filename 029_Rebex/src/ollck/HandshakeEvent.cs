/*
 * Handshake progress events, numbered in order from None at 0.
 */
namespace ollck;

public enum HandshakeEvent
{
	None,

	Started,

	HelloSent,

	HelloReceived,

	KeysDerived,

	CertificateSent,

	CertificateReceived,

	VerifySent,

	VerifyReceived,

	FinishedSent,

	FinishedReceived
}

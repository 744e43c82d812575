/*
 * Client-side states run from Start at 0 to Connected at 8, server-side states from 9 to 18, and
 * Closed is 19. Adding a member in the middle shifts every later value.
 */
namespace ollck;

internal enum HandshakeState
{
	Start,

	ClientHelloSent,

	ServerHelloReceived,

	EncryptedExtensionsReceived,

	CertificateRequestReceived,

	CertificateReceived,

	CertificateVerifyReceived,

	FinishedReceived,

	Connected,

	ClientHelloReceived,

	ServerHelloSent,

	EncryptedExtensionsSent,

	CertificateRequestSent,

	CertificateSent,

	CertificateVerifySent,

	FinishedSent,

	WaitClientCertificate,

	WaitClientCertificateVerify,

	WaitClientFinished,

	Closed
}

/*
 * Handshake message codes stored as one byte. Connect through Reset take 111 to 118 by counting
 * up, so they sit below MessageHash at 254 even though they are declared after it.
 */
namespace ollck;

internal enum HandshakeType : byte
{
	HelloRequest,

	ClientHello,

	ServerHello,

	NewSessionTicket = 4,

	EndOfEarlyData,

	EncryptedExtensions = 8,

	Certificate = 11,

	CertificateRequest = 13,

	CertificateVerify = 15,

	Finished = 20,

	KeyUpdate = 24,

	MessageHash = 254,

	Connect = 111,

	Accept,

	Close,

	Abort,

	Timeout,

	Resume,

	Renegotiate,

	Reset
}

/*
 * Handshake progress states, numbered 0 to 19 in the listed order.
 */
using xaaom;

namespace xaaom
{
	internal enum HandshakeState : int
	{
		None = 0,
		Started = 1,
		/// <summary>
		/// Each step has a Sent and a Received member with adjacent values, for example
		/// CertificateSent 10 and CertificateReceived 11.
		/// </summary>
		ClientHelloSent = 2,
		ClientHelloReceived = 3,
		ServerHelloSent = 4,
		ServerHelloReceived = 5,
		EncryptedExtensionsSent = 6,
		EncryptedExtensionsReceived = 7,
		CertificateRequestSent = 8,
		CertificateRequestReceived = 9,
		CertificateSent = 10,
		CertificateReceived = 11,
		CertificateVerifySent = 12,
		CertificateVerifyReceived = 13,
		FinishedSent = 14,
		FinishedReceived = 15,
		Connected = 16,
		KeyUpdate = 17,
		Closing = 18,
		Closed = 19,
	}
}

/*
 * Byte-backed handshake message kinds whose values are sparse, running from 0 to 112 with wide
 * gaps.
 */
namespace ccwsx
{
	internal enum HandshakeMessageKind : byte
	{
		/// <summary>
		/// HelloRequest is zero, so an uninitialized field of this type reads as HelloRequest.
		/// </summary>
		HelloRequest = 0,
		ClientHello = 10,
		ServerHello = 20,
		NewSessionTicket = 21,
		EncryptedExtensions = 22,
		HelloRetryRequest = 30,
		Certificate = 40,
		ServerKeyExchange = 41,
		CertificateRequest = 42,
		ServerHelloDone = 43,
		CertificateVerify = 44,
		ClientKeyExchange = 45,
		Finished = 46,
		CertificateUrl = 47,
		CertificateStatus = 48,
		SupplementalData = 49,
		KeyUpdate = 50,
		MessageHash = 51,
		CompressedCertificate = 60,
		Ekt = 70,
		CertificateStatusRequest = 71,
		EndOfEarlyData = 80,
		RequestConnectionId = 90,
		NewConnectionId = 100,
		EncryptedClientHello = 112
	}
}

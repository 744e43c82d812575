/*
 * Byte-backed handshake type codes in which many names are aliases for one number.
 */
namespace ccwsx
{
	internal enum HandshakeTypeCode : byte
	{
		HelloRequest = 1,
		ClientHello = 2,
		ServerHello = 3,
		HelloVerifyRequest = 4,
		NewSessionTicket = 5,
		EndOfEarlyData = 6,
		EncryptedExtensions = 7,
		Certificate = 20,
		ServerKeyExchange = 21,
		CertificateRequest = 30,
		ServerHelloDone = 31,
		/// <summary>
		/// CertificateVerify, CertificateRequest, SupplementalData and MessageHash are all 30;
		/// equal values compare equal, so a switch can hold only one case label for them.
		/// </summary>
		CertificateVerify = 30,
		ClientKeyExchange = 31,
		Finished = 32,
		CertificateUrl = 33,
		CertificateStatus = 34,
		SupplementalData = 30,
		KeyUpdate = 31,
		MessageHash = 30,
		CompressedCertificate = 31,
		Ekt = 50,
		EncryptedClientHello = 51,
		Reserved52 = 52,
		Reserved53 = 53,
		CertificateKrb5 = 60,
		/// <summary>
		/// 60 is shared by CertificateKrb5, Reserved60, Unassigned60 and Experimental60, so
		/// ToString may return any of those names.
		/// </summary>
		Reserved60 = 60,
		Unassigned60 = 60,
		Reserved61 = 61,
		Experimental60 = 60,
		Experimental61 = 61,
		Reserved63 = 63,
		Reserved64 = 64,
		Reserved65 = 65,
		Reserved66 = 66,
		CertificateStatusKrb5 = 80,
		Reserved81 = 81,
		Reserved82 = 82,
		Reserved90 = 90,
		Reserved91 = 91,
		Reserved92 = 92,
		Reserved93 = 93,
		Reserved94 = 94,
		Reserved95 = 95,
		Reserved96 = 96,
		Reserved97 = 97,
		Reserved98 = 98,
		Reserved99 = 99,
		Reserved100 = 100,
	}
}

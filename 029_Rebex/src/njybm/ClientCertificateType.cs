/*
 * One-byte client certificate type codes, so values must keep their wire numbers.
 */
namespace njybm {
	internal enum ClientCertificateType : System.Byte {
		RsaSign = 1,
		DssSign = 2,
		RsaFixedDh = 3
	}
}

/*
 * Alert description codes stored as single bytes, the size of the TLS alert description field, so
 * a value can be written to or read from a record without conversion.
 */
using xaaom;

namespace xaaom
{
	internal enum AlertDescription : byte
	{
		/// <summary>
		/// Zero, so default(AlertDescription) and an unassigned field both read as CloseNotify.
		/// </summary>
		CloseNotify = 0,
		UnexpectedMessage = 10,
		BadRecordMac = 20,
		DecryptionFailed = 21,
		RecordOverflow = 22,
		DecompressionFailure = 30,
		HandshakeFailure = 40,
		NoCertificate = 41,
		BadCertificate = 42,
		UnsupportedCertificate = 43,
		CertificateRevoked = 44,
		CertificateExpired = 45,
		CertificateUnknown = 46,
		IllegalParameter = 47,
		UnknownCa = 48,
		AccessDenied = 49,
		DecodeError = 50,
		DecryptError = 51,
		ExportRestriction = 60,
		ProtocolVersion = 70,
		InsufficientSecurity = 71,
		InternalError = 80,
		UserCanceled = 90,
		NoRenegotiation = 100,
		BadCertificateStatusResponse = 113,
	}
}

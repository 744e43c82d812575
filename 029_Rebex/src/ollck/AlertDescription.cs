/*
 * Alert codes stored as one byte each. A member with no value counts up from the one before it, so
 * DecryptionFailed is 21, NoCertificate is 41 and DecryptError is 51.
 */
#pragma warning disable 1591

namespace ollck;

internal enum AlertDescription : byte
{
	CloseNotify,

	UnexpectedMessage = 10,

	BadRecordMac = 20,

	DecryptionFailed,

	RecordOverflow,

	DecompressionFailure = 30,

	HandshakeFailure = 40,

	NoCertificate,

	BadCertificate,

	UnsupportedCertificate,

	CertificateRevoked,

	CertificateExpired,

	CertificateUnknown,

	IllegalParameter,

	UnknownCa,

	AccessDenied,

	DecodeError,

	DecryptError,

	ExportRestriction = 60,

	ProtocolVersion = 70,

	/// <summary>
	/// Follows ProtocolVersion, so its value is 71.
	/// </summary>
	InsufficientSecurity,

	InternalError = 80,

	UserCanceled = 90,

	NoRenegotiation = 100,

	UnrecognizedName = 112
}

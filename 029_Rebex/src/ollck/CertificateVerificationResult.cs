/*
 * Zero means Accept and negative values are failures without an alert code. Positive values equal
 * the AlertDescription members of the same name; for example, UnknownCa is 48 in both.
 */
#pragma warning disable 1591

namespace ollck;

public enum CertificateVerificationResult
{
	Accept,

	UnknownError = -1,

	InvalidChain = -2,

	InvalidSignature = -3,

	NotSupported = -4,

	Timeout = -5,

	BadCertificate = 42,

	UnsupportedCertificate,

	CertificateRevoked,

	CertificateExpired,

	UnknownCa = 48,

	UnrecognizedName = 112,

	CertificateUnknown = 46
}

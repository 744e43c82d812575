/*
 * Negotiation steps in order, from None at 0 to Completed at 8.
 */
#pragma warning disable 1591

namespace ollck;

public enum NegotiationStep
{
	None,

	ClientHello,

	ServerHello,

	EncryptedExtensions,

	CertificateRequest,

	Certificate,

	CertificateVerify,

	Finished,

	Completed
}

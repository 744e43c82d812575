/*
 * Certificate problems with explicit, non-contiguous integer codes from 2 to 267; because every
 * value is fixed, adding or reordering members leaves existing codes unchanged.
 */
namespace vpgeh
{
	internal enum CertificateIssue
	{
		InvalidSignature = 2,
		Expired = 3,
		IncompleteChain = 5,
		InvalidBasicConstraints = 6,
		InvalidAltNames = 18,
		InvalidKeyUsage = 25,
		InvalidNameConstraints = 29,
		InvalidPolicy = 30,
		InvalidExtendedKeyUsage = 32,
		InvalidRevocationKeyUsage = 39,
		InvalidCertTypeOid = 80,
		KeyIdentifierFailed = 87,
		OnlyCertTrust = 110,
		GroupPolicyAlreadyInstalled = 112,
		InvalidCertTrust = 123,
		PublicKeyMatch = 145,
		PathLengthViolated = 183,
		InvalidExtraCertTrust = 206,
		SelfSigned = 267,
	}
}

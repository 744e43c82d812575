/*
 * Checks a signature with a hash algorithm and certificates; the second method also passes a
 * parameters value.
 */
namespace kdbmv;

internal interface ISignatureVerifier
{
	ymxeq<jafoa> VerifySignature(seres<byte> signature, qiopb hashAlgorithm, umrae<qofcs> certificates, ibdho hostCertificateVerifier);

	ymxeq<jafoa> VerifySignatureWithParameters(seres<byte> signature, qiopb hashAlgorithm, qydsp parameters, umrae<qofcs> certificates, ibdho hostCertificateVerifier);
}

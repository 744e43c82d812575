/*
 * SSH and TLS signers share one shape: verify returns a bool and sign returns signature bytes.
 * ISignatureVerifier takes no padding and returns a VerificationResult. All three are disposable.
 */
using Rebex.Security.Cryptography;

namespace Rebex.Net.Internal;

internal interface ISshSigner : IDisposable
{
	bool Verify(SignatureInput input, SignaturePadding padding, ArrayView<byte> signature, HashingAlgorithmId hashAlgorithm);

	ArrayView<byte> Sign(SignatureInput input, SignaturePadding padding, HashingAlgorithmId hashAlgorithm);
}

internal interface ITlsSigner : IDisposable
{
	bool Verify(SignatureInput input, SignaturePadding padding, ArrayView<byte> signature, HashingAlgorithmId hashAlgorithm);

	ArrayView<byte> Sign(SignatureInput input, SignaturePadding padding, HashingAlgorithmId hashAlgorithm);
}

internal interface ISignatureVerifier : IDisposable
{
	VerificationResult Verify(SignatureInput input, ArrayView<byte> signature, HashingAlgorithmId hashAlgorithm);
}

internal enum KeyPurpose : byte
{
	Signing = 1,
	Encryption = 2,
	/// <summary>
	/// Both (3) is the bitwise OR of Signing (1) and Encryption (2), although the enum has no
	/// [Flags] attribute.
	/// </summary>
	Both = 3,
}

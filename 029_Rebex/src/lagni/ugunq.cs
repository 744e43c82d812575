/*
 * Describes a key used for SSH host signing. It exposes the algorithm, key identifier, size,
 * certificate, fingerprint and public key, and has methods that compute a signature or a signature
 * over a given hash, plus a flag that reports whether the key is available.
 */
using Rebex.Net;
using Rebex.Security.Certificates;
using Certificate = Rebex.Security.Certificates.Certificate;


namespace lagni
{
#pragma warning disable 1591 // Missing XML comment for publicly visible type or member

	internal interface ugunq
	{
		byte[] calcSignatureHash(byte[] hash, string hashAlgorithmName, bool allowSha1);

		byte[] getPublicKey();

		SshHostKeyAlgorithm HostKeyAlgorithm { get; }

		string KeyAlgorithmId { get; }

		int keySize { get; }

		Certificate Certificate { get; }

		SshFingerprint Fingerprint { get; }

		byte[] calcSignature(string hashAlgorithmName);

		bool IsAvailable { get; }
	}
}

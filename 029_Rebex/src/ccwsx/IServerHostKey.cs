/*
 * Represents a host key that signs a hash for a named algorithm. It exposes the public key, size,
 * fingerprint and an optional certificate, and can encode the key.
 */
namespace ccwsx
{
	using Rebex.Net;
	using Rebex.Security.Cryptography;

	internal interface IServerHostKey
	{
		byte[] Sign(byte[] hostKeyAlgsHash, string keyAlgName, bool resending);
		byte[] GetPublicKey();
		SshHostKeyAlgorithm Algorithm { get; }
		string KeyAlgorithmId { get; }
		int KeySize { get; }
		Rebex.Security.Certificates.Certificate Certificate { get; }
		SshFingerprint Fingerprint { get; }
		byte[] GetEncodedKey(string encoding);
		bool HasCertificate { get; }
	}
}

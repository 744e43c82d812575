/*
 * An SSH host key. It signs data under a named algorithm, where isHash marks input that is already
 * hashed. It exposes public key bytes, a blob per algorithm name, key size, certificate, and
 * whether a private key is present.
 */
namespace Rebex.Net.Internal
{
	internal interface ISshHostKey
	{
		byte[] Sign(byte[] data, string algorithmName, bool isHash);
		byte[] GetPublicKey();
		Rebex.Net.SshHostKeyAlgorithm Algorithm { get; }
		string AlgorithmName { get; }
		int KeySize { get; }
		HostKeyCertificate Certificate { get; }
		HostKeyInfo KeyInfo { get; }
		byte[] GetPublicKeyBlob(string algorithmName);
		bool HasPrivateKey { get; }
	}
}

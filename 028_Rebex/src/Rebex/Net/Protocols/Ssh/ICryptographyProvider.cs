/*
 * Cryptography backend. For key exchange, host keys, encryption, MAC and compression, it lists
 * supported algorithm names and builds an instance for a chosen name. TryGetGroup and
 * GetGroupSizes handle Diffie-Hellman group parameters by key size.
 */
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Protocols.Ssh
{
	// Provides cryptography backend.
	internal interface ICryptographyProvider
	{
		string[] GetKeyExchangeAlgorithms();

		HashingAlgorithm CreateKeyExchangeHash(string algorithm);

		bool TryGetGroup(int keySize, out DiffieHellmanParameters parameters);

		int[] GetGroupSizes();

		string[] GetHostKeyAlgorithms();

		SshPrivateKey GetHostKey(string algorithm, out SignatureHashAlgorithm hashAlgorithm);

		string[] GetEncryptionAlgorithms();

		LPC CreateCipher(string algorithm, bool encrypt);

		string[] GetMacAlgorithms();

		HashingAlgorithm CreateMac(string algorithm, out int keyLength);

		string[] GetCompressionAlgorithms();

		ICompressionProvider CreateCompression(string algorithm, bool compress);
	}
}

/*
 * Supplies the SSH algorithm names on offer for key exchange, host keys, ciphers, MACs and
 * compression, and creates the matching objects by name. TryGetGroup looks up Diffie-Hellman
 * parameters for a bit size listed by GetGroupSizes.
 */
using Rebex.Security.Cryptography;

namespace Rebex.Net.Protocols.Ssh
{
	internal interface IAlgorithmProvider
	{
		string[] GetKeyExchangeAlgorithms();

		HashingAlgorithm CreateKeyExchangeHash(string algorithm);

		bool TryGetGroup(int bits, out DiffieHellmanParameters parameters);

		int[] GetGroupSizes();

		string[] GetHostKeyAlgorithms();

		IHostKey GetHostKey(string algorithm);

		string[] GetCiphers();

		CipherTransform CreateCipher(string algorithm, bool encrypt);

		string[] GetMacAlgorithms();

		HashingAlgorithm CreateMac(string algorithm, out int keyLength);

		string[] GetCompressionAlgorithms();

		ICompressor CreateCompressor(string algorithm);
	}
}

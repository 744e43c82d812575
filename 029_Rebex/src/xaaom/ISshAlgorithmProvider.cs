/*
 * SSH algorithm catalog: lists names for key exchange, host key, cipher, MAC and compression, and
 * creates hashes, key exchanges, ciphers and MACs by name.
 */
using Rebex.Security.Cryptography;

using xaaom;

namespace xaaom
{
	internal interface ISshAlgorithmProvider
	{
		bool IsEnabled { get; }

		string[] GetAliases(string name);

		HashingAlgorithm CreateHashAlgorithm(string name);

		/// <summary>
		/// Follows the Try pattern: returns false when no parameters are available for keySize.
		/// </summary>
		bool TryGetDiffieHellmanParameters(int keySize, out DiffieHellmanParameters parameters);

		int[] GetDiffieHellmanKeySizes();

		string[] GetKeyExchangeAlgorithms();

		IKeyExchangeAlgorithm CreateKeyExchange(string name);

		string[] GetHostKeyAlgorithms(string name);

		snqtm CreateCipher(string name, bool encrypt);

		string[] GetCipherAlgorithms(string name);

		gywqe CreateMac(string name);

		string[] GetMacAlgorithms();

		/// <summary>
		/// Nullable, so a name may have no key size.
		/// </summary>
		int? GetKeySize(string name);

		string[] GetCompressionAlgorithms();
	}
}

/*
 * Looks up SSH algorithms by name: lists key exchange, host key, cipher, MAC and compression
 * names, creates hash, key exchange, cipher and MAC instances, and reports aliases, key sizes,
 * Diffie-Hellman group sizes and parameters, and a restriction flag.
 */
using Rebex.Net;
using Rebex.Security.Cryptography;

namespace gnyis;

interface ISshAlgorithmProvider
{
	bool IsRestricted { get; }
	string[] GetAliases(string name);
	HashingAlgorithm CreateHashAlgorithm(string name);
	bool TryGetDiffieHellmanParameters(int keySize, out DiffieHellmanParameters parameters);
	int[] GetGroupSizes();
	string[] GetKeyExchangeAlgorithms();
	byotv CreateKeyExchange(string name);
	string[] GetHostKeyAlgorithms(string name);
	/// <summary>
	/// The encrypt flag picks the direction of the created cipher.
	/// </summary>
	rhooj CreateCipher(string name, bool encrypt);
	string[] GetCipherAlgorithms(string name);
	zrrep CreateMac(string name);
	string[] GetMacAlgorithms();
	/// <summary>
	/// Nullable, so a name may have no key size.
	/// </summary>
	int? GetKeySize(string name);
	string[] GetCompressionAlgorithms();
}

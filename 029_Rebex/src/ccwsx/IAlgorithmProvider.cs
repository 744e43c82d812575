/*
 * Abstracts a cryptographic backend: for a string key it returns name aliases or builds a hash,
 * cipher, MAC or signature object, and it reports which groups, signature schemes and ciphers it
 * supports.
 */
using Rebex.Security.Cryptography;

namespace ccwsx
{
	internal interface IAlgorithmProvider
	{
		bool IsRestricted { get; }
		string[] GetHashAliases(string key);
		HashingAlgorithm CreateHashAlgorithm(string key);
		bool TryGetDiffieHellmanParameters(int numBits, out DiffieHellmanParameters dhParameters);
		int[] GetKeyExchangeGroups();
		string[] GetSignatureAlgorithms();
		bsrmw CreateCipher(string key);
		string[] GetCipherAliases(string key);
		dlzni CreateMac(string key, bool full);
		string[] GetMacAliases(string key);
		kbzhx CreateSignature(string key);
		string[] GetCipherNames();
		int? FindGroupId(string name);
		string[] GetSignatureSchemes();
	}
}

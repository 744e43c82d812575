/*
 * Supplies SSH algorithm names by category and creates the matching hash, key agreement, cipher
 * and MAC objects. It also lists Diffie-Hellman group sizes and reports FIPS mode.
 */
namespace swhhl {
internal interface ISshAlgorithmProvider {
	bool IsFipsMode { get; }
	string[] GetAlgorithms(string category);
	Rebex.Security.Cryptography.HashingAlgorithm CreateHashAlgorithm(string name);
	/// <summary>
	/// Try-pattern: returns false when no group exists for keySize.
	/// </summary>
	bool TryGetDiffieHellmanGroup(int keySize, out Rebex.Security.Cryptography.DiffieHellmanParameters parameters);
	int[] GetDiffieHellmanKeySizes();
	string[] GetKeyExchangeAlgorithms();
	ISshKeyAgreement CreateKeyAgreement(string algorithm);
	string[] GetCipherModes(string cipher);
	fpdtc CreateCipher(string algorithm, bool encrypt);
	string[] GetMacAlgorithms(string algorithm);
	ykmra CreateMac(string name);
	string[] GetHostKeyAlgorithms();
	/// <summary>
	/// Nullable, so a name without a known size can return no value.
	/// </summary>
	System.Nullable<int> GetKeySize(string name);
	string[] GetCompressionAlgorithms();
}
}

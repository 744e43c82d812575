/*
 * Supplies cryptographic algorithms by name. The Get methods list available names, and the Create
 * methods build hashing, key exchange, cipher and MAC objects from one of those names.
 * Diffie-Hellman parameters are looked up by key size in Try style.
 */
using System;

namespace njybm {
	internal interface IAlgorithmProvider {
		bool IsEnabled {
			get;
		}
		string[] GetAlgorithms(string category);
		Rebex.Security.Cryptography.HashingAlgorithm CreateHashingAlgorithm(string name);
		bool TryGetDiffieHellmanParameters(int keySize, out Rebex.Security.Cryptography.DiffieHellmanParameters parameters);
		int[] GetDiffieHellmanKeySizes();
		string[] GetKeyExchangeAlgorithms();
		jrfho CreateKeyExchange(string name);
		string[] GetCipherAlgorithms(string name);
		myxhz CreateCipher(string name, bool encrypt);
		string[] GetMacAlgorithms(string name);
		viugy CreateMac(string name);
		string[] GetSignatureAlgorithms();
		System.Nullable<int> GetKeySize(string name);
		string[] GetCompressionAlgorithms();
	}
}

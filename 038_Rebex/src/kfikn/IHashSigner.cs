/*
 * Signs a precomputed hash under a given hashing algorithm and verifies such signatures.
 */
using Rebex.Security.Cryptography;

namespace kfikn
{
	internal interface IHashSigner
	{
		byte[] SignHash( byte[] hash, HashingAlgorithmId algorithm );
		bool VerifyHash( byte[] hash, HashingAlgorithmId algorithm, byte[] signature );
	}
}

/*
 * Signs a precomputed message hash and verifies a signature against one, with the hash algorithm
 * passed explicitly.
 */
using Rebex.Security.Cryptography;

namespace bovsh
{
	internal interface IHashSigner
	{
		byte[] SignHash(byte[] messageHash, HashingAlgorithmId hashId);

		bool VerifyHash(byte[] messageHash, HashingAlgorithmId hashId, byte[] signature);
	}
}

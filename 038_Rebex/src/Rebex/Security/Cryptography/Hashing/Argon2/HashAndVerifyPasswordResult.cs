/*
 * Pairs an encoded hash string with the bool outcome of a password check.
 */
namespace Rebex.Security.Cryptography.Hashing.Argon2
{
	internal struct HashAndVerifyPasswordResult
	{
		public string FinalEncodedHash;
		public bool VerifyPasswordResult;
	}
}

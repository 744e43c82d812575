/*
 * Argon2 variant selector with values zero, one and two for d, i and id.
 */
namespace Rebex.Security.Cryptography.Hashing.Argon2
{
	internal enum Argon2CoreType
	{
		Argon2d = 0,
		Argon2i = 1,
		Argon2id = 2,
	}
}

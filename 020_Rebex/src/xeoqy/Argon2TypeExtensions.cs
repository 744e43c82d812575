/*
 * Casts Argon2Type to ogvkg by numeric value, and treats only the values 0 through 2 as known.
 */
using Rebex.Security.Cryptography;

namespace xeoqy;

internal static class Argon2TypeExtensions
{
	public static ogvkg ToInternalType(this Argon2Type type)
	{
		return (ogvkg)type;
	}

	public static bool IsKnownType(this Argon2Type type)
	{
		return (int)type is >= 0 and <= 2;
	}
}

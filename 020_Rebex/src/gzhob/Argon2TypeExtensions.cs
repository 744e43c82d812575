/*
 * Maps public Argon2 variants to the internal mzrtb enum by a plain numeric cast, and reports
 * whether a value is the d, i or id variant.
 */
using Rebex;
using Rebex.Security.Cryptography;

namespace gzhob
{
	internal static class Argon2TypeExtensions
	{
		public static mzrtb ToInternal(this Argon2Type argon2Type)
		{
			return (mzrtb)argon2Type;
		}

		public static bool IsSupported(this Argon2Type argon2Type)
		{
			return argon2Type == Argon2Type.Argon2d || argon2Type == Argon2Type.Argon2i || argon2Type == Argon2Type.Argon2id;
		}
	}
}

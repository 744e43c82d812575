/*
 * Adds two extensions to Argon2Type: one casts its integer value to byyne, the other checks for
 * Argon2d, Argon2i or Argon2id.
 */
using Rebex.Security.Cryptography;

namespace alvodor
{
	internal static class Argon2TypeExtensions
	{
		public static byyne ToVariant(this Argon2Type p)
		{
			int value = (int)p;
			return (byyne)value;
		}

		public static bool IsKnown(this Argon2Type p)
		{
			switch (p)
			{
				case Argon2Type.Argon2d:
				case Argon2Type.Argon2i:
				case Argon2Type.Argon2id:
					return true;
				default:
					return false;
			}
		}
	}
}

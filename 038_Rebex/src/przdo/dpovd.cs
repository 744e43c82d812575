/*
 * Validation helpers shared by the DSA blob readers and writers. One checks the leading magic
 * value of a blob against the two values accepted for a private or a public key. The others check
 * that the needed DSAParameters fields are set, and every check throws CryptographicException on
 * failure.
 */
using System.Security.Cryptography;

using Rebex.Security.Cryptography;

namespace przdo
{
	internal static class dpovd
	{
		public const byte tjouw = byte.MaxValue;

		public const string xjomr = "Invalid dsa parameters.";

		public const int vtiiw = 20;

		private const string PrivateKeyExpectedMessage = "Expected BCRYPT_DSAKEY_BLOB with private key.";

		private const string PublicKeyExpectedMessage = "Expected BCRYPT_DSAKEY_BLOB with public key.";

		/// <summary>
		/// Reads one int from ms, leaving the reader positioned just after the magic so the caller
		/// can keep parsing. Each key kind accepts two distinct magic values.
		/// </summary>
		public static void geqka(snwfy ms, bool isPrivate)
		{
			int magic = ms.cjfvo();

			if (isPrivate && magic != 1448104772 && magic != 844517444)
			{
				throw new System.Security.Cryptography.CryptographicException(bg.ck(64721));
			}

			if (!isPrivate && magic != 1112560452 && magic != 843206724)
			{
				throw new System.Security.Cryptography.CryptographicException(bg.ck(64739));
			}
		}

		public static void dhmhs(ref DSAParameters parameters)
		{
			if (parameters.X == null)
			{
				throw new System.Security.Cryptography.CryptographicException(bg.ck(64652));
			}
		}

		/// <summary>
		/// P, Q and G are always required. Y is required only for public keys, so a private-key
		/// export may leave it out.
		/// </summary>
		public static void fljbe(ref DSAParameters parameters, bool isPrivateKey)
		{
			if (parameters.P == null || parameters.Q == null || parameters.G == null || !isPrivateKey && parameters.Y == null)
			{
				throw new System.Security.Cryptography.CryptographicException(bg.ck(64652));
			}
		}
	}
}

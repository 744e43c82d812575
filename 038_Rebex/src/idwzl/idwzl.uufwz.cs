/*
 * Shared DSA checks for majcf and tlrgd. feihk consumes the blob's leading magic and accepts
 * either of two values for each key kind, so both blob layouts pass. fblla and wzefb require the
 * parameter fields that the writers emit.
 */
using System.Security.Cryptography;

namespace idwzl
{
	internal static class uufwz
	{
		public const byte mupqr = byte.MaxValue;

		public const string rlrxm = "Invalid dsa parameters.";

		public const int ssujq = 20;

		private const string ExpectedPrivateKeyBlobMessage = "Expected BCRYPT_DSAKEY_BLOB with private key.";

		private const string ExpectedPublicKeyBlobMessage = "Expected BCRYPT_DSAKEY_BLOB with public key.";

		public static void feihk(hhquf p0, bool p1)
		{
			int magic = p0.zvbnt();
			if (p1 && magic != 1448104772 && magic != 844517444)
			{
				throw new CryptographicException(ExpectedPrivateKeyBlobMessage);
			}
			if (!p1 && magic != 1112560452 && magic != 843206724)
			{
				throw new CryptographicException(ExpectedPublicKeyBlobMessage);
			}
		}

		public static void wzefb(ref System.Security.Cryptography.DSAParameters p0)
		{
			if (p0.X == null)
			{
				throw new CryptographicException(rlrxm);
			}
		}

		public static void fblla(ref System.Security.Cryptography.DSAParameters p0, bool p1)
		{
			// Y is required only when writing a public blob; X for private blobs is checked
			// separately by wzefb.
			if (p0.P == null || p0.Q == null || p0.G == null || (p0.Y == null && !p1))
			{
				throw new CryptographicException(rlrxm);
			}
		}
	}
}

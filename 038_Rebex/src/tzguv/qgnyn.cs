/*
 * Validation shared by the DSA blob converters kdsef and pvggz. Each accepts two magic values per
 * key kind, so either blob reader passes both layouts' magics at this check.
 */
using System.Security.Cryptography;

namespace tzguv
{
	internal static class qgnyn
	{
		public const byte lfcsa = 0xFF;
		public const string duppf = "Invalid dsa parameters.";
		public const int nnsph = 20;
		private const string PrivateKeyExpectedMessage = "Expected BCRYPT_DSAKEY_BLOB with private key.";
		private const string PublicKeyExpectedMessage = "Expected BCRYPT_DSAKEY_BLOB with public key.";

		/// <summary>
		/// Consumes the 4-byte magic, so the reader is left at the key-length field for the caller.
		/// </summary>
		public static void rvmlj(cjsck reader, bool isPrivate)
		{
			int magic = reader.kwaxx();
			if (isPrivate && magic != 1448104772 && magic != 844517444)
			{
				throw new CryptographicException(PrivateKeyExpectedMessage);
			}

			if (!isPrivate && magic != 1112560452 && magic != 843206724)
			{
				throw new CryptographicException(PublicKeyExpectedMessage);
			}
		}

		public static void vjilb(ref DSAParameters parameters)
		{
			if (parameters.X == null)
			{
				throw new CryptographicException(duppf);
			}
		}

		/// <summary>
		/// P, Q and G are always required. Y is required only for public export, since private
		/// blobs do not carry it.
		/// </summary>
		public static void fafnh(ref DSAParameters parameters, bool isPrivate)
		{
			if (parameters.P == null || parameters.Q == null || parameters.G == null || (parameters.Y == null && !isPrivate))
			{
				throw new CryptographicException(duppf);
			}
		}
	}
}

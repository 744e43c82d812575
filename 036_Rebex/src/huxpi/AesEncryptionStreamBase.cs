/*
 * Gives pdixk streams a shared helper deriving an encryption key, MAC key and password verifier
 * from one password.
 */
using System.IO;

namespace huxpi
{
	internal abstract class AesEncryptionStreamBase : pdixk
	{
		public AesEncryptionStreamBase(Stream stream, bool flag) : base(stream, flag)
		{
			
		}

		protected static void DeriveKeys(byte[] password, int keyLength, byte[] salt, out byte[] encryptionKey, out byte[] macKey, out byte[] passwordVerifier)
		{
			var rfc = new Rebex.Security.Cryptography.Rfc2898DeriveBytes(password, salt, 1000);
			// Read order decides which derived bytes go to each output; keyLength 16 reads 34
			// bytes in all.
			encryptionKey = rfc.GetBytes(keyLength); macKey = rfc.GetBytes(keyLength); passwordVerifier = rfc.GetBytes(2);
		}
	}
}

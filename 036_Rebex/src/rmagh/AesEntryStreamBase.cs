/*
 * Splits one PBKDF2-SHA1 output, run with 1000 iterations, into an encryption key, an
 * authentication key and a two-byte password verifier, for subclasses of this stream base.
 */
using ftwco = gxmkg.uqtod;
using System;
using System.IO;
using System.Security.Cryptography;

namespace rmagh
{
	internal abstract class AesEntryStreamBase : ftwco
	{
		public AesEntryStreamBase(Stream stream, bool leaveOpen)
			: base(stream, leaveOpen)
		{
		}

		protected static void DeriveKeys(byte[] password, int keyLength, byte[] salt, out byte[] encryptionKey, out byte[] authenticationKey, out byte[] passwordVerifier)
		{
			// With keyLength 32, 66 bytes are requested: bytes 0–31 form the encryption key, 32–63
			// the authentication key, and 64–65 the verifier.
			byte[] array = Rfc2898DeriveBytes.Pbkdf2(password, salt, 1000, HashAlgorithmName.SHA1, keyLength + keyLength + 2);
			encryptionKey = new byte[keyLength];
			Array.Copy(array, 0, encryptionKey, 0, keyLength);
			authenticationKey = new byte[keyLength];
			Array.Copy(array, keyLength, authenticationKey, 0, keyLength);
			passwordVerifier = new byte[2];
			Array.Copy(array, keyLength + keyLength, passwordVerifier, 0, 2);
		}
	}
}

/*
 * Builds on hehvl: an abstract base derives WinZip AES key material from a password and salt, and
 * a sealed wrapper always passes leaveOpen as false.
 */
using Rebex.Zip;
using Rebex.Security.Cryptography;
using System.IO;

namespace velmetor
{
	internal abstract class WinZipAesStreamBase : hehvl
	{
		public WinZipAesStreamBase(Stream stream, bool leaveOpen) : base(stream, leaveOpen)
		{
		}
		protected static void DeriveKeys(byte[] password, int keyLength, byte[] salt, out byte[] encryptionKey, out byte[] authenticationKey, out byte[] passwordVerifier)
		{
			Rfc2898DeriveBytes deriveBytes = new Rfc2898DeriveBytes(password, salt, 1000);
			// Successive GetBytes calls continue one derived sequence, so this order sets the
			// bytes each value gets; with keyLength 32, bytes 0–31, 32–63 and 64–65.
			encryptionKey = deriveBytes.GetBytes(keyLength);
			authenticationKey = deriveBytes.GetBytes(keyLength);
			passwordVerifier = deriveBytes.GetBytes(2);
		}
	}

	internal sealed class PassThroughStream : hehvl
	{
		public PassThroughStream(Stream stream) : base(stream, false)
		{
		}
		public void Finish()
		{
			lbvii();
		}
	}
}

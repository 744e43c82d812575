/*
 * Abstract base for encryption streams over xobhd, supplying one shared PBKDF2 key-derivation
 * helper (1000 iterations, password plus salt).
 */
using System.IO;
using Rebex.IO.Compression;
using Rebex.Security.Cryptography;

namespace idwzl
{
	/// <summary>
	/// Base stream class for encryption.
	/// </summary>
	internal abstract class gmawh : xobhd
	{
		private const int PBKDF2_ITERATION_COUNT = 1000;
		private const int PASSWORD_VERIFICATION_LEN = 2;

		public gmawh(Stream s, bool leaveOpen)
			: base(s, leaveOpen)
		{
		}

		protected static void zkgmj(byte[] pswd, int keyLen, byte[] salt, out byte[] key, out byte[] iv, out byte[] h)
		{
			Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(pswd, salt, PBKDF2_ITERATION_COUNT);
			// Successive GetBytes calls continue one PBKDF2 output, so key, iv and the two
			// verification bytes come from consecutive ranges; reordering changes all three.
			key = derive.GetBytes(keyLen);
			iv = derive.GetBytes(keyLen);
			h = derive.GetBytes(PASSWORD_VERIFICATION_LEN);
		}
	}
}

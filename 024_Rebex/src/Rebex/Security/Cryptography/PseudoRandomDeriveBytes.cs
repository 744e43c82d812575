/*
 * Implements the TLS 1.0 pseudorandom function. The secret is split into two halves: one half keys
 * an MD5-based HashDeriveBytes stream and the other keys a SHA-1-based stream, and both run over
 * label followed by seed. Each request draws the same number of bytes from both streams and XORs
 * them, so repeated GetBytes calls continue one output sequence. Reset rewinds both streams
 * together.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Rebex.Security.Cryptography
{
	// http://isi.edu/in-notes/rfc2246.txt
	// 5. Cryptographic computations
	// * 5. HMAC and the pseudorandom function
	internal class PseudoRandomDeriveBytes : DeriveBytes
	{
		private HashDeriveBytes _md5;
		private HashDeriveBytes _sha1;

		public PseudoRandomDeriveBytes(byte[] secret, string label, byte[] seed)
		{
			Initialize(secret, Encoding.ASCII.GetBytes(label), seed);
		}

		public PseudoRandomDeriveBytes(byte[] secret, byte[] label, byte[] seed)
		{
			Initialize(secret, label, seed);
		}

		public override void Reset()
		{
			this._md5.Reset();
			this._sha1.Reset();
		}

		public override byte[] GetBytes(int cb)
		{
			// Both streams are always advanced by the same count, which keeps them aligned byte
			// for byte across calls.
			byte[] md5 = this._md5.GetBytes(cb);
			byte[] sha1 = this._sha1.GetBytes(cb);

			byte[] result = new byte[cb];
			for (int i = 0; i < cb; i++)
			{
				result[i] = (byte)(md5[i] ^ sha1[i]);
			}

			return result;
		}

		private void Initialize(byte[] secret, byte[] label, byte[] seed)
		{
			// If the secret length is odd, the two halves share the middle byte. For a length of
			// 5, length is 3: the MD5 half takes bytes 0 to 2 and the SHA-1 half takes bytes 2 to
			// 4.
			int length = (secret.Length + 1) / 2;
			byte[] sl1 = new byte[label.Length + seed.Length];

			Array.Copy(label, 0, sl1, 0, label.Length);
			Array.Copy(seed, 0, sl1, label.Length, seed.Length);

			byte[] secret_md5 = new byte[length];
			byte[] secret_sha1 = new byte[length];

			Array.Copy(secret, 0, secret_md5, 0, length);
			Array.Copy(secret, secret.Length - length, secret_sha1, 0, length);

			this._md5 = new HashDeriveBytes(typeof (MD5CryptoServiceProvider), secret_md5, sl1);
			this._sha1 = new HashDeriveBytes(typeof (SHA1CryptoServiceProvider), secret_sha1, sl1);
		}

		public void Clear()
		{
		}
	}
}

using System.Security.Cryptography;
using Rebex.IO;

namespace Rebex.Security.Cryptography
{
	// http://isi.edu/in-notes/rfc2246.txt
	// 6.3. Key calculation
	internal class Ssl3DeriveBytes : DeriveBytes
	{
		private HashAlgorithm _md5;
		private HashAlgorithm _sha1;
		private byte[] _seed;
		private byte[] _secret;
		private EnhancedMemoryStream _buffer = new EnhancedMemoryStream();
		private int _n;
		private byte[] _tmp;
		
		/// <summary>
		/// The secret and seed are stored by reference, not copied.
		/// </summary>
		public Ssl3DeriveBytes(byte[] secret, byte[] seed)
		{
			this._secret = secret;
			this._seed = seed;
			this._md5 = MD5.Create();
			this._sha1 = SHA1.Create();
			// 26 bytes allow letters 'A' to 'Z'. That caps output at 26 * 16 = 416 bytes before
			// _tmp overflows.
			this._tmp = new byte[sizeof(byte) * 26];

			Reset();
		}

		public override void Reset()
		{
			this._buffer.Clear();			
			this._n = 1;
		}

		public override byte[] GetBytes(int count)
		{
			// compute some more data if needed
			while (this._buffer.Length < count)
			{
				// fill the tmp buffer with a SHA1 letter
				for (int i = 0; i < this._n; ++i)
					this._tmp[i] = (byte)('@' + this._n);

				// SHA1(A, secret, seed)
				this._sha1.Initialize();
				this._sha1.TransformBlock(this._tmp, 0, this._n, this._tmp, 0);
				this._sha1.TransformBlock(this._secret, 0, this._secret.Length, this._secret, 0);
				this._sha1.TransformFinalBlock(this._seed, 0, this._seed.Length);

				// MD5(secret, SHA1(A, secret, seed))
				this._md5.Initialize();
				this._md5.TransformBlock(this._secret, 0, this._secret.Length, this._secret, 0);
				this._md5.TransformFinalBlock(this._sha1.Hash, 0, 20);
				// Each round adds one 16-byte MD5 block. Bytes left over are buffered and returned
				// by the next GetBytes call.
				this._buffer.Write(this._md5.Hash, 0, 16);

				// increment the SHA1 letter
				this._n += 1;
			}

			// retrieve required bytes
			byte[] bytes = this._buffer.GetBytes(0, count);

			// remove retrieved bytes
			this._buffer.RemoveFirst(count);

			// return the data
			return bytes;
		}

		public void Clear()
		{
		}
	}
}

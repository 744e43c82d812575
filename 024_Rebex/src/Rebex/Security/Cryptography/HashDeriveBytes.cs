using System;
using System.Security.Cryptography;
using Rebex.IO;

namespace Rebex.Security.Cryptography
{
	// http://isi.edu/in-notes/rfc2246.txt
	// 5. Cryptographic computations
	// * E.2 Example of how P_hash may be used to generate the data required
	// for the key block.
	internal class HashDeriveBytes : DeriveBytes
	{
		private KeyedHashAlgorithm _halg;
		private byte[] _seed;
		EnhancedMemoryStream _buffer = new EnhancedMemoryStream();
		private byte[] _a;
		private byte[] _t;

		/// <summary>
		/// The length of _t is hash size plus seed length. For MD5 with a 77-byte seed that is 16 +
		/// 77 = 93 bytes.
		/// </summary>
		public HashDeriveBytes(Type type, byte[] secret, byte[] seed)
		{
			this._seed = seed;
			this._halg = new HMAC(type);
			this._halg.Key = secret;
			this._t = new byte[this._halg.HashSize / 8 + seed.Length];
			Reset();
		}

		/// <summary>
		/// A(0) is the seed. Reset restarts the stream from the beginning.
		/// </summary>
		public override void Reset()
		{
			this._buffer.Clear();
			this._a = this._seed;
		}

		public override byte[] GetBytes(int count)
		{
			// compute some more data if needed
			while (this._buffer.Length < count)
			{
				// A(i) = HMAC(secret, A(i-1)), followed by the output block HMAC(secret, A(i) +
				// seed).
				this._a = this._halg.ComputeHash(this._a);
				Array.Copy(this._a, 0, this._t, 0, this._a.Length);
				Array.Copy(this._seed, 0, this._t, this._a.Length, this._seed.Length);

         		// Each round yields one full hash block. Surplus bytes are kept in _buffer for
         		// later calls.
         		byte[] data = this._halg.ComputeHash(this._t);
				this._buffer.Write(data, 0, data.Length);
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
			this._a = null;
			this._seed = null;
			this._t = null;
		}
	}
}

using System;
using System.Security.Cryptography;
using Rebex;
using Rebex.Security.Cryptography;
using Rebex.Utils;

namespace Rebex.Security.Cryptography {
	/// <summary>
	/// PBKDF1 class
	/// </summary>
	internal class PBKDF1 : DeriveBytes {

		// data
		private IHashTransform _alg;
		private int _size;
		private byte[] _password;
		private int _iterationCount;
		private byte[] _salt;

		private byte[] _hash;
		private int _start;
		private int _end;
		private byte[] _buffer;	// buffer for data over count limit

		internal PBKDF1 (HashingAlgorithmId alg, StringOrByteArray password, byte[] salt, int iterations) {
			if (password.IsNull)
				throw new ArgumentNullException ("password");

			_alg = new HashingAlgorithm (alg).CreateTransform ();
			// _size must be set before Salt and IterationCount, because their setters call
			// Initialize, which sizes _buffer from it.
			_size = _alg.HashSize / 8;
			_password = password.GetArray (EncodingTools.UTF8);
			this.Salt = salt;
			this.IterationCount = iterations;

			Initialize ();
		}

		/// <summary>
		///   <para>Computes the next block of derived data by iterating the hash transform.</para>
		/// </summary>
		/// <returns>The derived block.</returns>
		private byte[] Derive () {
			// prepare data
			byte[] data = new byte[_hash.Length + _password.Length + _salt.Length];
			// Each block hashes the previous block, then the password, then the salt. On the first
			// call _hash is empty, so only password and salt are hashed.
			_hash.CopyTo (data, 0);
			_password.CopyTo (data, _hash.Length);
			_salt.CopyTo (data, _hash.Length + _password.Length);
			_hash = data;

			// iterate the transform
			for (int i = 0; i < _iterationCount; i++) {
				_alg.Process (_hash, 0, _hash.Length);
				_hash = _alg.GetHash ();
				_alg.Reset ();
			}

			return _hash;
		}

		public override void Reset () {
			Initialize ();
		}

		public override byte[] GetBytes (int cb) {
			if (cb <= 0)
				throw new ArgumentOutOfRangeException ("cb");

			byte[] retByte = new byte[cb];
			int delta = _end - _start;
			int size = 0;

			// if there is enough old data
			if (delta > 0) {
				// if there will be enough data left
				if (cb < delta) {
					Array.Copy (_buffer, _start, retByte, 0, cb);
					_start += cb;
					return retByte;
				}

				// empty buffer
				Array.Copy (_buffer, _start, retByte, 0, delta);
				// When cb equals the leftover length, size reaches cb here and the loop is
				// skipped.
				size += delta;
				_start = 0;
				_end = 0;
			}

			while (size < cb) {
				// get new key
				byte[] key = Derive ();

				// if there will still be enough after the copy
				delta = cb - size;
				// Example: with a 20-byte hash and 25 bytes requested, the first block fills 20
				// bytes, then this branch copies 5 and keeps 15 for the next call.
				if (delta <= _size) {
					// copy rest
					Array.Copy (key, 0, retByte, size, delta);
					size += delta;
					// save rest
					Array.Copy (key, delta, _buffer, _start, _size - delta);
					_end += _size - delta;
					return retByte;
				}

				// otherwise copy everything
				Array.Copy (key, 0, retByte, size, _size);
				size += _size;
			}

			return retByte;
		}

		/// <summary>
		/// Gets or sets iteration count.
		/// </summary>
		public int IterationCount {
			get {
				return _iterationCount;
			}
			set {
				if (value <= 0)
					throw new ArgumentOutOfRangeException ("value");
				_iterationCount = value;
				Initialize ();
			}
		}

		/// <summary>
		/// Gets or sets salt.
		/// </summary>
		public byte[] Salt {
			get {
				return (byte[])_salt.Clone ();
			}
			set {
				if (value == null)
					throw new ArgumentNullException ("value");
				if (value.Length < 8)
					throw new ArgumentException ("Not enough data.", "value");

				_salt = (byte[])value.Clone ();
				Initialize ();
			}
		}

		private void Initialize () {
			// The old buffer and chain are wiped before being replaced, so setting Salt or
			// IterationCount restarts output from the first block.
			if (_buffer != null)
				Array.Clear (_buffer, 0, _buffer.Length);

			_buffer = new byte[_size];

			if (_hash != null)
				Array.Clear (_hash, 0, _hash.Length);

			_hash = new byte[0];
			_start = 0;
			_end = 0;
		}
	}
}

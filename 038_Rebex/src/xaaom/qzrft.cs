using System;
using System.Text;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;
namespace xaaom
{
	/// <summary>
	/// Implements alternative to .NET's <see cref="PasswordDeriveBytes"/>.
	/// </summary>
	/// <remarks>
	/// <para>
	/// This class is PKCS #5 v2.0-compatible, unlike the .NET's <see cref="PasswordDeriveBytes"/>.
	/// </para>
	/// <para>
	/// This class can be used to derive encryption keys from a password. It is based on the PBKDF2 algorithm.
	/// </para>
	/// </remarks>
	internal class qzrft : DeriveBytes
	{
		private KeyedHashAlgorithm _hmac;
		private int _hashSize; // size of the hash output in bytes
		private int _iterations; // number of iterations
		private byte[] _salt;
		private uint _block;
		private int _startIndex;
		private int _endIndex;
		private byte[] _buffer;

		/// <summary>
		/// Creates an instance of <see cref="qzrft"/> class.
		/// </summary>
		/// <param name="password">
		/// The password which is used for generating derived bytes.
		/// </param>
		/// <param name="saltSize">
		/// Size of the <see cref="Salt"/> array in bytes.
		/// </param>
		/// <exception cref="ArgumentOutOfRangeException">
		/// If <paramref name="saltSize"/> is less than 0.
		/// </exception>
		/// <exception cref="ArgumentNullException">
		/// If <paramref name="password"/> is <see langword="null"/>.
		/// </exception>
		public qzrft(string password, int saltSize) : this(password, saltSize, 1000)
		{ }

		/// <summary>
		/// Creates an instance of <see cref="qzrft"/> class.
		/// </summary>
		/// <param name="password">
		/// The password which is used for generating derived bytes.
		/// </param>
		/// <param name="salt">
		/// The salt (used to initialize internal <see cref="Salt"/>).
		/// </param>
		/// <exception cref="ArgumentNullException">
		/// If <paramref name="salt"/> is <see langword="null"/> or if <paramref name="password"/>
		/// is <see langword="null"/>.
		/// </exception>
		public qzrft(string password, byte[] salt) : this(password, salt, 1000)
		{ }

		/// <summary>
		/// Creates an instance of <see cref="qzrft"/> class.
		/// </summary>
		/// <param name="password">
		/// The password which is used for generating derived bytes.
		/// </param>
		/// <param name="saltSize">
		/// Size of the <see cref="Salt"/> array in bytes.
		/// </param>
		/// <param name="iterations">
		/// The number of iterations for the operation.
		/// </param>
		/// <exception cref="ArgumentOutOfRangeException">
		/// If <paramref name="saltSize"/> is less than 0.
		/// </exception>
		/// <exception cref="ArgumentNullException">
		/// If <paramref name="password"/> is <see langword="null"/>.
		/// </exception>
		public qzrft(string password, int saltSize, int iterations)
		{
			// A size from 0 to 7 passes here, but the Salt setter rejects it with
			// ArgumentException.
			if (saltSize < 0)
				throw new ArgumentOutOfRangeException(nameof(saltSize));

			if (password == null)
				throw new ArgumentNullException(nameof(password));

			Salt = CryptoHelper.GetRandomBytes(saltSize);
			Iterations = iterations;
			var hash = new HashingAlgorithm(HashingAlgorithmId.SHA1).CreateTransform();
			_hmac = new Rebex.Security.Cryptography.HMAC(hash, Encoding.UTF8.GetBytes(password));
			// The sizes are in bits, return it in bytes.
			_hashSize = hash.HashSize / 8;

			// Must run after _hashSize is set, because the Salt and Iterations setters above sized
			// the buffer while it was still 0.
			InitBuffer();
		}

		/// <summary>
		/// Creates an instance of <see cref="qzrft"/> class.
		/// </summary>
		/// <param name="password">
		/// The password which is used for generating derived bytes.
		/// </param>
		/// <param name="salt">
		/// The salt (used to initialize internal <see cref="Salt"/>).
		/// </param>
		/// <param name="iterations">
		/// The number of iterations for the operation.
		/// </param>
		/// <exception cref="ArgumentNullException">
		/// If <paramref name="salt"/> is <see langword="null"/> or if <paramref name="password"/>
		/// is <see langword="null"/>.
		/// </exception>
		public qzrft(string password, byte[] salt, int iterations) : this(HashingAlgorithmId.SHA1, Encoding.UTF8.GetBytes(password), salt, iterations)
		{
		}

		internal qzrft(HashingAlgorithmId hashAlgorithm, rzjyr password, byte[] salt, int iterations) : this(hashAlgorithm, password.ktapa(Rebex.EncodingTools.UTF8), salt, iterations)
		{
		}

		/// <summary>
		/// Creates an instance of <see cref="qzrft"/> class.
		/// </summary>
		/// <param name="password">
		/// The password which is used for generating derived bytes.
		/// </param>
		/// <param name="salt">
		/// The salt (used to initialize internal <see cref="Salt"/>).
		/// </param>
		/// <param name="iterations">
		/// The number of iterations for the operation.
		/// </param>
		/// <exception cref="ArgumentNullException">
		/// If <paramref name="salt"/> is <see langword="null"/> or if <paramref name="password"/>
		/// is <see langword="null"/>.
		/// </exception>
		public qzrft(byte[] password, byte[] salt, int iterations) : this(HashingAlgorithmId.SHA1, password, salt, iterations)
		{
		}

		private qzrft(HashingAlgorithmId hashAlgorithm, byte[] password, byte[] salt, int iterations)
			: this(new HashingAlgorithm(hashAlgorithm), password, salt, iterations)
		{
		}

		internal qzrft(HashingAlgorithm hashAlgorithm, byte[] password, byte[] salt, int iterations)
		{
			if (password == null)
				throw new ArgumentNullException(nameof(password));

			Salt = salt;
			Iterations = iterations;
			var hash = hashAlgorithm.CreateTransform();
			_hmac = new Rebex.Security.Cryptography.HMAC(hash, password);
			// The sizes are in bits, return it in bytes.
			_hashSize = hash.HashSize / 8;

			// Must run after _hashSize is set, because the Salt and Iterations setters above sized
			// the buffer while it was still 0.
			InitBuffer();
		}

		private byte[] Func()
		{
			// The block index is hashed as a 4-byte big-endian number, so block 1 is 00 00 00 01.
			byte[] temp = BitConverter.GetBytes(_block);
			if (BitConverter.IsLittleEndian)
			{
				Array.Reverse(temp, 0, temp.Length);
			}
			// First round: HMAC over the salt followed by the block index.
			_hmac.TransformBlock(_salt, 0, _salt.Length, _salt, 0);
			_hmac.TransformFinalBlock(temp, 0, temp.Length);
			byte[] ret = _hmac.Hash;
			_hmac.Initialize();

			// t accumulates the XOR of every round's output; with 1 iteration the loop is skipped
			// and t is the first output.
			byte[] t = ret;
			for (int i = 2; i <= _iterations; i++)
			{
				ret = _hmac.ComputeHash(ret);
				for (int j = 0; j < _hashSize; j++)
				{
					t[j] = (byte)(t[j] ^ ret[j]);
				}
			}
			// Advancing after use makes successive calls yield blocks 1, 2, 3 and so on until
			// Reset.
			_block++;
			return t;
		}

		private void InitBuffer()
		{
			if (_buffer != null)
				Array.Clear(_buffer, 0, _buffer.Length);

			// Holds the bytes of the last block not yet handed out; one hash output is enough.
			_buffer = new byte[_hashSize];
			_block = 1;
			_startIndex = 0;
			_endIndex = 0;
		}

		/// <summary>
		/// Resets the state.
		/// </summary>
		public override void Reset()
		{
			InitBuffer();
		}

		/// <summary>
		/// Returns a byte array with all pseudo-random values.
		/// </summary>
		/// <param name="cb">
		/// Size of the array.
		/// </param>
		/// <returns>
		/// Returns an array of pseudo-random values filled with the size of <paramref name="cb"/>.
		/// </returns>
		/// <exception cref="ArgumentOutOfRangeException">
		/// If <paramref name="cb"/> is not positive.
		/// </exception>
		public override byte[] GetBytes(int cb)
		{
			if (cb <= 0)
				throw new ArgumentOutOfRangeException(nameof(cb));

			byte[] password = new byte[cb];

			// Buffered bytes from an earlier call are served first, keeping the output one
			// continuous stream.
			int size = _endIndex - _startIndex;
			int offset = 0;
			if (size > 0)
			{
				// Strictly less, so an exact match takes the other branch and empties the buffer.
				if (cb < size)
				{
					Array.Copy(_buffer, _startIndex, password, 0, cb);
					_startIndex += cb;
					return password;
				}
				else
				{
					Array.Copy(_buffer, _startIndex, password, 0, size);
					offset += size;
					_startIndex = 0;
					_endIndex = 0;
				}
			}
			while (offset < cb)
			{
				// Example with SHA-1 (20 bytes): GetBytes(30) uses block 1 whole and 10 bytes of
				// block 2, leaving 10 buffered for the next call.
				byte[] t = Func();
				size = cb - offset;
				if (size <= _hashSize)
				{
					Array.Copy(t, 0, password, offset, size);
					// The buffer is empty here with both indexes at zero, so the surplus goes to
					// its start.
					Array.Copy(t, size, _buffer, _startIndex, _hashSize - size);
					_endIndex += (_hashSize - size);
					return password;
				}
				else
				{
					Array.Copy(t, 0, password, offset, _hashSize);
					offset += _hashSize;
				}
			}
			return password;
		}

		/// <summary>
		/// Gets or sets the number of iterations for the operation.
		/// </summary>
		/// <value>
		/// The number of iterations for the operation.
		/// </value>
		/// <exception cref="ArgumentOutOfRangeException">
		/// If the specified value is not positive.
		/// </exception>
		public int Iterations
		{
			get { return _iterations; }
			set
			{
				if (value <= 0)
					throw new ArgumentOutOfRangeException(nameof(value));

				// Changing the count restarts output at block 1 and drops buffered bytes.
				_iterations = value; Reset();
			}
		}

		/// <summary>
		/// Gets or sets the key salt value.
		/// </summary>
		/// <value>
		/// The key salt value.
		/// </value>
		/// <exception cref="ArgumentNullException">
		/// If the specified value is <see langword="null"/>.
		/// </exception>
		/// <exception cref="ArgumentException">
		/// If size of the specified value is less then 8 bytes.
		/// </exception>
		public byte[] Salt
		{
			// Copies on both get and set, so callers cannot change the salt in use.
			get { return (byte[])_salt.Clone(); }
			set
			{
				if (value == null)
					throw new ArgumentNullException(nameof(value));

				if (value.Length < 8)
					throw new ArgumentException("Not enough data.", nameof(value));

				this._salt = (byte[])value.Clone(); Reset();
			}
		}
	}
}

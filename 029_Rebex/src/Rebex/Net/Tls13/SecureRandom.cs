using System;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Tls13
{
	/// <summary>A thread safe source of random data, suitable for most cryptographic operations.</summary>
	internal class SecureRandom : ISecureRandom, IDisposable
	{
		private bool _isDisposed;

		/// <summary>
		/// Returns the requested number of cryptographically secure random bytes.
		/// </summary>
		/// <param name="numberOfBytes">The number of bytes to generate.</param>
		public BufferView<byte> GenerateRandomBytes(int numberOfBytes)
		{
			ThrowIfDisposed();

			// Zero is rejected as well as negative values; callers must ask for at least one byte.
			if (numberOfBytes <= 0)
			{
				throw new ArgumentOutOfRangeException(nameof(numberOfBytes));
			}

			return (BufferView<byte>)CryptoHelper.GetRandomBytes(numberOfBytes);
		}

		/// <summary>
		/// Returns a random 32-bit unsigned integer.
		/// </summary>
		/// <returns>A random 32-bit unsigned integer.</returns>
		public uint RandomUInt32()
		{
			// Reads four random bytes in the platform's byte order; for uniformly random bytes the
			// order does not affect the distribution.
			return BitConverter.ToUInt32(GenerateRandomBytes(4).ToArray(), 0);
		}

		/// <summary>
		/// Returns a random number with a uniform distribution of values from 0 to some upper bound, minus 1.
		/// </summary>
		/// <param name="upperBound">The exclusive upper-bound of the random number to be generated (<paramref name="upperBound"/> is not generated). <paramref name="upperBound"/> can’t be negative.</param>
		/// <returns>A random number that is greater than or equal to 0, and less than <paramref name="upperBound"/>.</returns>
		public uint RandomUInt32(uint upperBound)
		{
			// 2^32 mod upperBound, computed in 32 bits. Example: upperBound 3 gives 4294967293 % 3
			// = 1, so value 0 is redrawn and the remaining values split evenly over 0..2. An
			// upperBound of 0 throws DivideByZeroException.
			uint threshold = unchecked(0u - upperBound) % upperBound;
			uint value;
			do
			{
				value = RandomUInt32();
			}
			while (value < threshold);

			return value % upperBound;
		}

		/// <inheritdoc />
		public void Dispose()
		{
			if (_isDisposed)
			{
				return;
			}

			Dispose(true);
			_isDisposed = true;
		}

		/// <summary> Disposes the underlying resources.</summary>
		protected void Dispose(bool disposing)
		{
		}

		/// <summary>Throws if this instance is disposed.</summary>
		protected virtual void ThrowIfDisposed()
		{
			if (_isDisposed)
			{
				ThrowHelper.ThrowObjectDisposed(GetType());
			}
		}
	}
}

using System;
using System.Linq;
using System.Security.Cryptography;

namespace Rebex.Security.Cryptography
{
	/// <summary>
	/// Represents Counter Mode transform algorithm
	/// </summary>
	internal class CtrTransform : ICryptoTransform
	{
		readonly int _blockSize;
		readonly ICryptoTransform _encryptor;
		readonly byte[] _counter;
		readonly byte[] _buffer;

		/// <summary>
		/// Creates a new instance of CTR tranformation algorithm
		/// </summary>
		/// <param name="transform">Transformation algorithm to use as X in E(X) </param>
		/// <param name="counter">Initial counter value</param>
		public CtrTransform(ICryptoTransform transform, byte[] counter)
		{
			// Block size comes from the counter length, which must match the cipher's block size.
			_blockSize = counter.Length;
			_counter = counter;
			_encryptor = transform;
			// Buffer is the largest whole number of blocks within 4096 bytes, e.g. 4080 bytes for
			// a 16-byte block, so keystream is produced in bulk.
			_buffer = new byte[4096/_blockSize*_blockSize];
		}

		#region ICryptoTransform Members
		
		/// <summary>
		/// Gets a value indicating whether the current transform can be reused.
		/// </summary>
		public bool CanReuseTransform
		{
			get { return _encryptor.CanReuseTransform; }
		}

		/// <summary>
		/// Gets a value indicating whether multiple blocks can be transformed.
		/// </summary>
		public bool CanTransformMultipleBlocks
		{
			get { return _encryptor.CanTransformMultipleBlocks; }
		}

		/// <summary>
		/// Gets the input block size.
		/// </summary>
		public int InputBlockSize
		{
			get { return _encryptor.InputBlockSize;}
		}

		/// <summary>
		/// Gets the output block size.
		/// </summary>
		public int OutputBlockSize
		{
			get { return _encryptor.OutputBlockSize; }
		}

		/// <summary>
		/// Transforms the specified region of the input byte array and
		/// copies the resulting transform to the specified region of the output byte array.
		/// </summary>
		/// <param name="inputBuffer">The input for which to compute the transform.</param>
		/// <param name="inputOffset">The offset into the input byte array from which to begin using data.</param>
		/// <param name="inputCount">The number of bytes in the input byte array to use as data.</param>
		/// <param name="outputBuffer">The output to which to write the transform.</param>
		/// <param name="outputOffset">The offset into the output byte array from which to begin writing data.</param>
		/// <returns>
		/// The number of bytes written.
		/// </returns>
		public int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
		{
			int count = inputCount;
			while (inputCount > 0)
			{
				// Sized to the remaining input but filled in whole blocks, so inputCount should be
				// a multiple of the block size.
				var offset = Math.Min(_buffer.Length, inputCount);
				// Each pass fills one keystream block per counter value and advances the counter,
				// so consecutive blocks get consecutive counters and no value repeats until the
				// counter wraps.
				for (int i = 0; i < offset; i +=_blockSize)
				{
					Array.Copy(_counter, 0, _buffer, i, _blockSize);
					// Big-endian increment: bytes roll from the last toward the first while they
					// overflow to zero, e.g. 00 FF becomes 01 00; an all-FF counter wraps to all
					// zeros.
					for (int j = _blockSize - 1; j >= 0 && ++_counter[j] == 0; j--)
					{}
				}
				// Encrypting counter blocks yields the keystream; XOR with it makes encryption and
				// decryption the same operation, so the underlying transform is always used as an
				// encryptor.
				_encryptor.TransformBlock(_buffer, 0, offset, _buffer, 0);
				for (int i = 0; i < offset; i++)
				{
					outputBuffer[outputOffset++] = (byte) (inputBuffer[inputOffset++] ^ _buffer[i] );
				}
				inputCount -= offset;
			}
			return count;
		}

		/// <summary>
		/// Not supported.
		/// </summary>
		/// <exception cref="NotSupportedException">Always.</exception>
		public byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount)
		{
			throw new NotSupportedException();
		}
		#endregion

		/// <summary>
		/// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
		/// </summary>
		public void Dispose()
		{
			if(_encryptor != null)
				_encryptor.Dispose();
		}
	}
}

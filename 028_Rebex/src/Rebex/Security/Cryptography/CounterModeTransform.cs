using System.Security.Cryptography;


namespace Rebex.Security.Cryptography
{
	/// <summary type="class">
	/// Counter (CTR) mode transform built on top of an underlying block cipher transform.
	/// </summary>
	/// <remarks>
	/// The counter block is treated as a big-endian integer and is incremented after each block,
	/// as described in NIST-SP800-38A.
	/// </remarks>
	internal class CounterModeTransform : ICryptoTransform
	{
		readonly int m_blockSize;
		readonly ICryptoTransform m_cipher;
		/// <summary>
		/// The caller's nonce array itself, not a copy; it is advanced in place as blocks are
		/// processed.
		/// </summary>
		readonly byte[] m_counter;
		/// <summary>
		/// Largest multiple of the block size not above 4096 bytes, e.g. 4096 for 16-byte blocks
		/// and 4092 for 12-byte blocks.
		/// </summary>
		readonly byte[] m_buffer;


		/// <param name="underlyingSymmetricAlgorithm">The underlying cryptographic primitive.</param>
		/// <param name="nonce">The initial counter block.</param>
		public CounterModeTransform(ICryptoTransform underlyingSymmetricAlgorithm, byte[] nonce)
		{
			m_blockSize = nonce.Length;
			m_counter = nonce;

			m_cipher = underlyingSymmetricAlgorithm;

			// this buffer holds several counter blocks, so that more than one block
			// can be processed at a time.

			m_buffer = new byte[4096 / m_blockSize * m_blockSize];
		}

		/// <summary>
		/// True, if algorithm can transform more than one block at a time.
		/// </summary>
		public bool CanTransformMultipleBlocks
		{
			get { return m_cipher.CanTransformMultipleBlocks; }
		}

		/// <summary>
		/// True, if algorithm transform can be reused.
		/// </summary>
		public bool CanReuseTransform
		{
			get { return m_cipher.CanReuseTransform; }
		}

		/// <summary>
		/// The size, in bytes, of the input data blocks.
		/// </summary>
		public int InputBlockSize
		{
			get { return m_cipher.InputBlockSize; }
		}

		/// <summary>
		/// The size, in bytes, of the output data blocks.
		/// </summary>
		public int OutputBlockSize
		{
			get { return m_cipher.OutputBlockSize; }
		}

		/// <summary>
		/// Transforms the specified region of the input byte array and copies the resulting transform
		/// to the specified region of the output byte array.
		/// </summary>
		/// <returns>The number of bytes written.</returns>
		/// <param name="inputBuffer">The input for which to compute the transform.</param>
		/// <param name="inputOffset">The offset into the input byte array from which to begin using data.</param>
		/// <param name="inputCount">The number of bytes in the input byte array to use as data.</param>
		/// <param name="outputBuffer">The output to which to write the transform.</param>
		/// <param name="outputOffset">The offset into the output byte array from which to begin writing
		/// data.</param>
		public int TransformBlock(
			byte[] inputBuffer, int inputOffset, int inputCount,
			byte[] outputBuffer, int outputOffset)
		{
			// Every input byte produces one output byte, so the full count is always reported.
			int result = inputCount;
			while (inputCount > 0)
			{
				// Counts bytes, not blocks: at most one buffer-full is handled per pass.
				int blockCount = System.Math.Min(m_buffer.Length, inputCount);

				// fill the buffer with consecutive counter blocks, incrementing the counter
				// after each block.

				int bufferOffset = 0;
				// One counter block per started block of input, so a trailing partial block still
				// consumes a whole counter value.
				for (int i = blockCount; i > 0; i -= m_blockSize)
				{
					System.Array.Copy(m_counter, 0, m_buffer, bufferOffset, m_blockSize);
					bufferOffset += m_blockSize;

					// Big-endian increment with carry from the last byte: ...00 FF becomes ...01
					// 00, and all FF bytes wrap to all zero.
					for (int j = m_blockSize; j != 0; j--)
						if (++m_counter[j - 1] != 0)
							break;
				}

				// now we have a buffer, encrypt it.

				m_cipher.TransformBlock(m_buffer, 0, bufferOffset, m_buffer, 0);

				// the result of encrypting the counter blocks now acts as the key stream. Xor it with the input.

				int index;
				// XOR with the key stream makes encryption and decryption the same operation.
				for (index = 0; index < blockCount; index++)
				{
					outputBuffer[outputOffset++] = (byte) (inputBuffer[inputOffset++] ^ m_buffer[index]);
				}

				inputCount -= blockCount;
			}

			return result;
		}

		/// <summary>
		/// Transforms the specified region of the specified byte array.
		/// </summary>
		/// <param name="inputBuffer">The input for which to compute the transform.</param>
		/// <param name="inputOffset">The offset into the input byte array from which to begin using data.</param>
		/// <param name="inputCount">The number of bytes in the input byte array to use as data.</param>
		/// <remarks>
		/// Not supported; always throws <see cref="System.NotSupportedException"/>.
		/// </remarks>
		public byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount)
		{
			throw new System.NotSupportedException();
		}

		/// <summary>
		/// Releases resources of the object.
		/// </summary>
		public void Dispose()
		{
			// The wrapped cipher is owned by this transform and disposed with it.
			if (m_cipher != null) m_cipher.Dispose();
		}
	}

}

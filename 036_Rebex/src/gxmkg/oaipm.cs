using System;
using System.Security.Cryptography;

namespace gxmkg
{
	/// <summary>
	/// AES in counter mode: a little-endian counter block is encrypted with ECB and the keystream
	/// is XORed with the data, so the same transform both encrypts and decrypts.
	/// </summary>
	internal class oaipm : ICryptoTransform
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="oaipm"/> class.
		/// </summary>
		/// <param name="key">The master key.</param>
		/// <param name="blockSize">Initial block (salt) size.</param>
		public oaipm(byte[] key, int blockSize)
		{
			// Starting the keystream position at the block size forces a fresh keystream block
			// before the first byte is processed.
			this.blockSize = blockSize;
			this.keyStreamPosition = blockSize;

			keyStream = new byte[blockSize];
			counter = new byte[blockSize];

			using (przdo.rshtq symmetricAlgorithm = new przdo.rshtq(Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.AES))
			{
				symmetricAlgorithm.lmyhl = System.Security.Cryptography.CipherMode.ECB;
				symmetricAlgorithm.atppe = System.Security.Cryptography.PaddingMode.None;
				// The block size argument is in bytes and the cipher's block size in bits, so 16
				// gives 128; the key size follows the key's own length.
				symmetricAlgorithm.dxzgb = blockSize * 8;
				symmetricAlgorithm.ykccs(key);

				encryptor = symmetricAlgorithm.flhlc();
			}
		}

		/// <summary>
		/// When overridden in a derived class, transforms the specified region of the input byte array and copies the resulting transform to the specified region of the output byte array.
		/// </summary>
		/// <param name="inputBuffer">The input to transform.</param>
		/// <param name="inputOffset">The offset into the byte array from which to begin using data.</param>
		/// <param name="inputCount">The number of bytes in the byte array to use as data.</param>
		/// <param name="outputBuffer">The output to which to write the transform.</param>
		/// <param name="outputOffset">The offset into the output byte array from which to begin writing data.</param>
		/// <returns>
		/// The number of bytes written.
		/// </returns>
		public int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
		{
			// Works byte by byte, so any count is accepted and the keystream position carries over
			// between calls.
			for (int i = inputCount; i > 0; i--)
			{
				// The keystream block is used up, so a new one is generated from the next counter
				// value.
				if (keyStreamPosition == blockSize)
				{
					keyStreamPosition = 0;

					// Increments the counter as a little-endian integer, so byte 0 changes
					// fastest; the carry stops at the first byte that does not wrap to zero. All
					// 0xFF bytes wrap to all zeros.
					for (int j = 0; j < counter.Length; j++)
					{
						if (++(counter[j]) != 0)
							break;
					}

					// The first block uses counter value 1, because the counter starts at zero and
					// is incremented before encryption.
					encryptor.TransformBlock(counter, 0, counter.Length, keyStream, 0);
				}

				outputBuffer[outputOffset++] = (byte)(inputBuffer[inputOffset++] ^ keyStream[keyStreamPosition++]);
			}

			return inputCount;
		}

		/// <summary>
		/// When overridden in a derived class, transforms the specified region of the specified byte array.
		/// </summary>
		/// <param name="inputBuffer">The input for which to compute the transform.</param>
		/// <param name="inputOffset">The offset into the byte array from which to begin using data.</param>
		/// <param name="inputCount">The number of bytes in the byte array to use as data.</param>
		/// <returns>
		/// The computed transform.
		/// </returns>
		public byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount)
		{
			// The output is always the same length as the input, since counter mode adds no
			// padding.
			byte[] outputBuffer = new byte[inputCount];
			TransformBlock(inputBuffer, inputOffset, inputCount, outputBuffer, 0);

			// Resets the counter and keystream position so the instance can be reused for a new
			// stream, which is what CanReuseTransform promises.
			Array.Clear(counter, 0, counter.Length);
			keyStreamPosition = blockSize;

			return outputBuffer;
		}

		/// <summary>
		/// Gets a value indicating whether the current transform can be reused.
		/// </summary>
		public bool CanReuseTransform
		{
			get { return true; }
		}

		/// <summary>
		/// Gets a value indicating whether multiple blocks can be transformed.
		/// </summary>
		public bool CanTransformMultipleBlocks
		{
			get { return true; }
		}

		/// <summary>
		/// Gets the input block size.
		/// </summary>
		public int InputBlockSize
		{
			get { return 1; }
		}

		/// <summary>
		/// Gets the output block size.
		/// </summary>
		public int OutputBlockSize
		{
			get { return 1; }
		}

		/// <summary>
		/// Releases the unmanaged resources used by the <see cref="oaipm"/> and optionally releases the
		/// managed resources.
		/// </summary>
		/// <param name="disposing"><b>true</b> to release both managed and unmanaged resources; <b>false</b> to release only unmanaged resources.</param>
		protected virtual void zxggo(bool disposing)
		{
			if (disposing)
			{
				// The null check makes a second Dispose call do nothing.
				if (encryptor != null)
                {
					encryptor.Dispose();
					encryptor = null;

					keyStream = null;
					counter = null;
                }
			}
		}

		#region IDisposable Members

		/// <summary>
		/// Releases all resources used by the <see cref="oaipm"/>.
		/// </summary>
		public void Dispose()
		{
			zxggo(true);
			GC.SuppressFinalize(this);
		}

		private readonly int blockSize;

		private ICryptoTransform encryptor = null;
		private byte[] keyStream = null;
		private byte[] counter = null;
		private int keyStreamPosition = 0;

		#endregion
	}
}

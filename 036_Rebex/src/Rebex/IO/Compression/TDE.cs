namespace Rebex.IO.Compression {
	using System;
	using System.Security.Cryptography;
	using Rebex.Security.Cryptography;

	/// <summary>
	/// [Internal] AES counter mode transform used to encrypt and decrypt archive entries.
	/// </summary>
	internal class TDE : ICryptoTransform {
		/// <summary>
		/// Starting bits at blockSize marks the keystream as used up, so the first byte processed
		/// produces the first counter block.
		/// </summary>
		public TDE(byte[] key, int blockSize) {
			this.bits = blockSize;
			this.blockSize = blockSize;
			counterSource = new byte[blockSize];
			counter = new byte[blockSize];

			SymmetricKeyAlgorithm alg = null;
			try {
				alg = new SymmetricKeyAlgorithm(SymmetricKeyAlgorithmId.AES);
				alg.Mode = CipherMode.ECB;
				alg.Padding = PaddingMode.None;
				alg.BlockSize = blockSize * 8;
				alg.SetKey(key);

				enc = alg.CreateEncryptor();

			}
			finally {
				// Only the encryptor is kept. The algorithm object is disposed once it has
				// produced it, and also when setup throws.
				alg?.Dispose();
			}
		}

		/// <summary>
		/// Transforms the input buffer by encryption/decryption.
		/// </summary>
		/// <param name="inputBuffer">Input buffer.</param>
		/// <param name="inputOffset">First position in <paramref name="inputBuffer"/> to process.</param>
		/// <param name="inputCount">Number of bytes to process.</param>
		/// <param name="outputBuffer">Output buffer. It can be same as <paramref name="inputBuffer"/>.</param>
		/// <param name="outputOffset">Index in <paramref name="outputBuffer"/> where data transformation begins.</param>
		/// <returns>Number of transformed bytes.</returns>
		public int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset) {
			for (int j = inputCount; j > 0; j--) {
				// bits is the read position in the current keystream block. When it reaches
				// blockSize a fresh block is made, so a partial block carries over between calls.
				if (bits == blockSize) {
					bits = 0;

					// Increase our buffer by 1 after every encryption
					for (int k = 0; k < counterSource.Length; k++) {
						if (++counterSource[k] != (byte) 0) break;
					}
					enc.TransformBlock(counterSource, 0, counterSource.Length, counter, 0);
				}
				// XOR with the keystream is its own inverse, so this one path both encrypts and
				// decrypts. Input and output may be the same buffer.
				outputBuffer[outputOffset++] = (byte) (inputBuffer[inputOffset++] ^ counter[bits++]);
			}
			return inputCount;
		}

		/// <summary>
		/// Transforms the input buffer by encryption/decryption.
		/// </summary>
		/// <param name="inputBuffer">Input buffer.</param>
		/// <param name="inputOffset">First position in <paramref name="inputBuffer"/> to process.</param>
		/// <param name="inputCount">Number of bytes to process.</param>
		/// <returns>Transformed data.</returns>
		public byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount) {
			byte[] res = new byte[inputCount];
			int num = TransformBlock(inputBuffer, inputOffset, inputCount, res, 0);

			// Resetting the counter and the keystream position makes the next entry start again
			// from counter 1, which CanReuseTransform relies on.
			Array.Clear(counterSource, 0, counterSource.Length);
			bits = blockSize;

			return res;
		}

		/// <summary>
		/// Gets a value indicating whether can reuse transform.
		/// </summary>
		public bool CanReuseTransform {
			get { return true; }
		}

		/// <summary>
		/// Gets a value indicating whether can transform multiple blocks.
		/// </summary>
		public bool CanTransformMultipleBlocks {
			get { return true; }
		}

		/// <summary>
		/// Gets input block size.
		/// </summary>
		public int InputBlockSize {
			// One-byte granularity means any count is accepted and no padding is ever added.
			get { return 1; }
		}

		/// <summary>
		/// Gets output block size
		/// </summary>
		public int OutputBlockSize {
			get { return 1; }
		}

		/// <summary>
		/// Disposes allocated resources.
		/// </summary>
		/// <param name="disposing">True to dispose managed resources.</param>
		protected virtual void Dispose(bool disposing) {
			if (disposing && enc != null) {
				enc.Dispose();
				enc = null;
				counter = null;
				counterSource = null;
			}
		}

		/// <inheritdoc />
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#region Members

		private readonly int blockSize;
		private ICryptoTransform enc;
		private byte[] counter;
		private byte[] counterSource;
		private int bits;

		#endregion
	}
}

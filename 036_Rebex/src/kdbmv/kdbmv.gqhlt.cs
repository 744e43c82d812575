namespace kdbmv {
	using System;
	using System.Security.Cryptography;
	using Rebex;

	/// <summary>
	/// CTR tranformer which is not limited by the maximum cipher block size.
	/// </summary>
	internal class CtrTransform : ICryptoTransform, IDisposable {
		/// <summary>
		/// Bytes per cipher block; the counter and the key stream buffer are both this long.
		/// </summary>
		private readonly int blockLength;
		private ICryptoTransform ecbTransform;
		private byte[] keyStream;
		private byte[] counter;
		private int keyStreamPosition;

		/// <summary>
		/// Initializes the custom CTR tranformer.
		/// </summary>
		public CtrTransform(byte[] key, int blockSize) {
			// Starting at blockLength makes the first transformed byte produce a fresh key stream
			// block.
			keyStreamPosition = blockSize;
			blockLength = blockSize;
			keyStream = new byte[blockSize];
			counter = new byte[blockSize];
			// Only the encryptor is kept, because CTR mode decrypts by encrypting the counter as
			// well.
			using (var symmetricKeyAlgorithm = new Rebex.Security.Cryptography.SymmetricKeyAlgorithm(Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.AES)) {
				// create internal transform with ECB mode
				symmetricKeyAlgorithm.Mode = CipherMode.ECB;
				symmetricKeyAlgorithm.Padding = PaddingMode.None;
				// BlockSize is set in bits, so a 16-byte block becomes 128.
				symmetricKeyAlgorithm.BlockSize = blockSize * 8;
				symmetricKeyAlgorithm.SetKey(key);
				ecbTransform = symmetricKeyAlgorithm.CreateEncryptor();
			}
		}

		/// <summary>
		/// Tranforms block.
		/// </summary>
		public int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset) {
			// The loop works one byte at a time, so inputCount need not be a multiple of the block
			// size and a partial block carries over to the next call.
			for (int remaining = inputCount; remaining > 0; remaining--) {
				// generate new counter if current is used
				if (keyStreamPosition == blockLength) {
					// The counter is incremented as a little-endian integer, carrying into the
					// next byte on wraparound. The first block therefore uses the value 1, not 0.
					for (int i = 0; i != counter.Length; i++) {
						if (++counter[i] != 0) {
							break;
						}
					}
					// Padding is None and the counter is exactly one block, so the output fills
					// keyStream completely.
					ecbTransform.TransformBlock(counter, 0, counter.Length, keyStream, 0);
					keyStreamPosition = 0;
				}
				// xor one byte of data with one byte of key stream
				outputBuffer[outputOffset++] = (byte)(inputBuffer[inputOffset++] ^ keyStream[keyStreamPosition++]);
			}
			// Output is always the same length as input.
			return inputCount;
		}

		/// <summary>
		/// Tranforms block.
		/// </summary>
		public byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount) {
			byte[] outputBuffer = new byte[inputCount];
			TransformBlock(inputBuffer, inputOffset, inputCount, outputBuffer, 0);
			// After the final block the counter and position are reset, so the instance can be
			// reused from the start, as CanReuseTransform says.
			Array.Clear(counter, 0, counter.Length);
			keyStreamPosition = blockLength;
			return outputBuffer;
		}

		/// <summary>
		/// Gets a value indicating whether reused cipher context can be used.
		/// </summary>
		public bool CanReuseTransform {
			get { return true; }
		}

		/// <summary>
		/// Gets a value indicating whether multiple blocks can be transformed.
		/// </summary>
		public bool CanTransformMultipleBlocks {
			get { return true; }
		}

		/// <summary>
		/// Gets the input block size.
		/// </summary>
		public int InputBlockSize {
			// One-byte block sizes let callers pass arbitrary lengths, with no buffering or
			// padding.
			get { return 1; }
		}

		/// <summary>
		/// Gets the output block size.
		/// </summary>
		public int OutputBlockSize {
			get { return 1; }
		}

		/// <summary>
		/// Called from Dispose(), when it is safe to access managed fields.
		/// Use this method instead of overriding Dispose() to release managed resources.
		/// </summary>
		/// <param name="disposing">true if Dispose is in progress.</param>
		protected virtual void Dispose(bool disposing) {
			if (disposing) {
				if (ecbTransform != null) {
					// The key stream and counter references are dropped together with the
					// transform, and the null check makes a repeated Dispose do nothing.
					ecbTransform.Dispose();
					ecbTransform = null;
					keyStream = null;
					counter = null;
				}
			}
		}

		/// <summary>
		/// Disposes the object and all underlying system resources.
		/// </summary>
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}

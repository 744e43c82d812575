/*
 * Encrypts or decrypts bytes with AES in counter mode by turning a counter into key stream blocks
 * with an ECB encryptor and XORing each input byte with the next key stream byte. XOR undoes
 * itself, so the same transform works in both directions. TransformBlock keeps the counter and key
 * stream position between calls, so input may arrive in pieces of any size. TransformFinalBlock
 * resets both after its last piece.
 */
using System;
using System.Security.Cryptography;

namespace Rebex.IO.Compression {

	internal class AesCounterTransform : ICryptoTransform {
		private readonly int _blockSize;
		private ICryptoTransform _encryptor;

		private byte[] _keyStream;
		private byte[] _counter;
		private int _keyStreamPosition;

		public AesCounterTransform(byte[] key, int blockSize) {
			// Starting at the block size marks the key stream as used up, so the first byte
			// processed triggers a counter increment and a fresh block.
			_keyStreamPosition = blockSize;
			_blockSize = blockSize;

			_keyStream = new byte[blockSize];
			_counter = new byte[blockSize];

			using (Rebex.Security.Cryptography.SymmetricKeyAlgorithm alg = new Rebex.Security.Cryptography.SymmetricKeyAlgorithm(Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.AES)) {
				alg.Mode = CipherMode.ECB;
				alg.Padding = PaddingMode.None;
				// blockSize is in bytes and the algorithm takes bits, so 16 becomes 128.
				alg.BlockSize = blockSize << 3;
				alg.SetKey(key);
				_encryptor = alg.CreateEncryptor();
			}
		}

		public int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset) {
			for (int remaining = inputCount; remaining > 0; remaining--) {
				if (_keyStreamPosition == _blockSize) {
					_keyStreamPosition = 0;

					// increment counter 
					for (int i = 0; i < _counter.Length; i++) {
						// Byte 0 is least significant, and the carry moves on only while a byte
						// wraps to zero, so FF 00 becomes 00 01. The counter starts at zero, so
						// the first key stream block is made from the value 1.
						if (++_counter[i] != 0) {
							break;
						}
					}

					// Compute the new key stream block
					int nTemp = _encryptor.TransformBlock(_counter, 0, _counter.Length, _keyStream, 0);
				}

				outputBuffer[outputOffset++] = (byte)(inputBuffer[inputOffset++] ^ _keyStream[_keyStreamPosition++]);
			}

			return inputCount;
		}

		public byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount) {
			byte[] dest = new byte[inputCount];
			int rc = TransformBlock(inputBuffer, inputOffset, inputCount, dest, 0);
			// With the counter cleared and the position at the block size, the next call starts
			// again from counter value 1.
			Array.Clear(_counter, 0, _counter.Length);
			_keyStreamPosition = _blockSize;
			return dest;
		}

		public bool CanReuseTransform {
			get { return true; }
		}


		public bool CanTransformMultipleBlocks {
			get { return true; }
		}


		public int InputBlockSize {
			get { return 1; }
		}


		public int OutputBlockSize {
			get { return 1; }
		}

		protected virtual void Dispose(bool disposing) {
			if (disposing) {
				if (_encryptor != null) {
					_encryptor.Dispose();
					_encryptor = null;
					_keyStream = null;
					_counter = null;
				}
			}
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}

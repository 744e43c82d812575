namespace Rebex.IO.Compression {
	using System;
	using System.Security.Cryptography;
	using Rebex.Security.Cryptography;
	using PS = Rebex.Crc32;

	/// <summary>
	/// Base class for traditional PKWARE encryption algorithms.
	/// </summary>
	/// <remarks>
	/// Do not use this class directly. Instead use the algorithm's descendants.
	/// </remarks>
	internal abstract class PkwareCryptoTransform : ICryptoTransform, IDisposable {
		private PS m_crc32;
		private PS m_crc32Interleaved;
		private uint m_keys0;
		private uint m_keys1;
		private uint m_keys2;

		/// <summary>
		/// Encrypt or decrypt the input, output is put to the output buffer.
		/// </summary>
		/// <param name="inputBuffer">A byte array containing data to be processed.</param>
		/// <param name="inputOffset">The offset into <c>inputBuffer</c> at which to begin processing.</param>
		/// <param name="inputCount">The size, in bytes, of the data in <c>inputBuffer</c></param>
		/// <param name="outputBuffer">A byte array to recieve processed data.</param>
		/// <param name="outputOffset">Position where output should be put.</param>
		/// <returns>The size, in bytes, of the resulting data in <c>outputBuffer</c>.</returns>
		public abstract int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset);

		/// <summary>
		/// Creates a new transform with keys initialized by the specified password.
		/// </summary>
		/// <param name="verificationData">Password bytes.</param>
		public PkwareCryptoTransform(byte[] verificationData) {
			if (CryptoHelper.UseFipsAlgorithmsOnly)
				throw new CryptographicException("Traditional PKWARE encryption is not available in FIPS mode.");

			ResetKeys();

			m_crc32 = new PS();
			// The CRC objects are seeded with the inverse of the keys, so that ~N equals the
			// current key value.
			m_crc32.Value = ~(m_keys0);
			m_crc32Interleaved = new PS();
			m_crc32Interleaved.Value = ~(m_keys2);

			// The password bytes are folded into the keys one by one, in order.
			for (int i = 0; i < verificationData.Length; i++) {
				UpdateKeys(verificationData[i]);
			}
		}

		private void ResetKeys() {
			// initial key values
			m_keys0 = 0x12345678;
			m_keys1 = 0x23456789;
			m_keys2 = 0x34567890;
		}

		/// <summary>
		/// Update keys with the specified value.
		/// </summary>
		/// <param name="value">Value to be loaded from.</param>
		protected void UpdateKeys(byte value) {
			this.m_crc32.Update(value);
			this.m_keys0 = (uint)~this.m_crc32.Value;

			// This is a linear congruential step; uint arithmetic wraps modulo 2^32.
			m_keys1 = (m_keys1 + (m_keys0 & 0xff)) * 134775813u + 1u;

			// The top byte of key 1 drives the CRC that produces key 2.
			this.m_crc32Interleaved.Update((byte)(m_keys1 >> 24));
			this.m_keys2 = (uint)~this.m_crc32Interleaved.Value;
		}

		/// <summary>
		/// Gets next byte from the key.
		/// </summary>
		protected byte GetKeyByte() {
			ushort temp = (ushort)(m_keys2 | 2);
			// Only the low 16 bits of key 2 are used; the result is the high byte of temp × (temp
			// XOR 1).
			return (byte)((temp * (temp ^ 1)) >> 8);
		}

		/// <summary>
		/// Encrypt or decrypt the input and return the output.
		/// </summary>
		/// <param name="inputBuffer">A byte array containing data to be processed.</param>
		/// <param name="inputOffset">The offset into <c>inputBuffer</c> at which to begin processing.</param>
		/// <param name="inputCount">The size, in bytes, of the data in <c>inputBuffer</c></param>
		/// <returns>A byte array holding the output.</returns>
		public byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount) {
			byte[] retval = new byte[inputCount];
			int status = this.TransformBlock(inputBuffer, inputOffset, inputCount, retval, 0);

			return retval;
		}

		/// <summary>
		/// Indicates that the transform object can be reused.
		/// </summary>
		public bool CanReuseTransform {
			get { return true; }
		}

		/// <summary>
		/// Indicates that transform object can transform multiple blocks.
		/// </summary>
		public bool CanTransformMultipleBlocks {
			get { return true; }
		}

		/// <summary>
		/// Size of the input block.
		/// </summary>
		public int InputBlockSize {
			get { return 1; }
		}

		/// <summary>
		/// Size of the output block.
		/// </summary>
		public int OutputBlockSize {
			get { return 1; }
		}

		/// <summary>
		/// Releases all resources used by the <see cref="PkwareCryptoTransform"/> class.
		/// </summary>
		/// <param name="disposing">If true, all managed resources should be discarded as well.</param>
		protected virtual void DoClose(bool disposing) {
			if (disposing) {
				// Disposing resets the keys to their initial constants.
				ResetKeys();
				m_crc32 = m_crc32Interleaved = null;
			}
		}

		/// <summary>
		/// Releases all resources used by the <see cref="PkwareCryptoTransform"/> class.
		/// </summary>
		public void Dispose() {
			DoClose(true);
			GC.SuppressFinalize(this);
		}
	}
}

/*
 * Shared key schedule for the traditional PKWARE transforms. Three 32-bit keys start from fixed
 * values and are mixed with every password byte in the constructor, then with every plaintext byte
 * through ttvrj, while racwy derives one key-stream byte from key2. Subclasses only decide the
 * order of XOR and key update in TransformBlock: bcrbb encrypts and rcuuw decrypts. Every byte
 * advances the state, so one instance serves one data stream from its first byte to its last.
 */
using System;
using System.Security.Cryptography;

namespace idwzl
{
	internal abstract class kledn : ICryptoTransform, IDisposable
	{
		/// <summary>
		/// key0 and key2 are kept in step with the nfqsw fields of these two sbqed objects: each
		/// key equals the bitwise complement of its object's nfqsw.
		/// </summary>
		private sbqed crc0;
		private sbqed crc2;

		private uint key0;
		private uint key1;
		private uint key2;

		public kledn(byte[] password)
		{
			// Refused when CryptoHelper.gzviq is set, the case the message calls FIPS-only mode.
			if (Rebex.Security.Cryptography.CryptoHelper.gzviq)
				throw new CryptographicException("Traditional PKWARE encryption is not allowed in FIPS-only mode.");

			// initialize table based encryption
			this.InitializeKeys();

			this.crc0 = new sbqed();
			// nfqsw is seeded with the complement of the starting key so that ~nfqsw equals key0
			// from the start, which ttvrj relies on.
			this.crc0.nfqsw = ~this.key0;
			this.crc2 = new sbqed();
			// After this each password byte goes through ttvrj in order, and an empty password
			// leaves the starting keys unchanged.
			this.crc2.nfqsw = ~this.key2;

			// initialize keys using password
			for (int i = 0; i < password.Length; i++)
				this.ttvrj(password[i]);
		}

		/// <summary>
		/// Initializes encryption keys.
		/// </summary>
		private void InitializeKeys()
		{
			this.key0 = 0x12345678;
			this.key1 = 0x23456789;
			this.key2 = 0x34567890;
		}

		/// <summary>
		/// Updates the keys with the specified byte.
		/// </summary>
		/// <param name="data">Key data.</param>
		protected void ttvrj(byte data)
		{
			// key0 advances by feeding the byte to crc0. key1 adds key0's low byte and applies a
			// multiply-add that wraps modulo 2^32. key2 advances by feeding key1's top byte to
			// crc2. Each key uses the value just computed for the one before, so the order of
			// these lines matters.
			this.crc0.ertju(data);
			this.key0 = (uint)~this.crc0.nfqsw;
			this.key1 = (this.key1 + (this.key0 & 0xFF)) * 0x08088405 + 1;
			this.crc2.ertju((byte)((this.key1 >> 24) & 0xFF));
			this.key2 = (uint)~this.crc2.nfqsw;
		}

		/// <summary>
		/// Returns decrypting byte.
		/// </summary>
		/// <returns>Returns decrypting byte.</returns>
		protected byte racwy()
		{
			// Only the low 16 bits of key2 count, with bit 1 forced on, and the result is bits 8
			// to 15 of temp * (temp ^ 1). Example: low bits 0x0100 give temp 0x0102, and 0x0102 *
			// 0x0103 = 0x10506, so the byte is 0x05. The int product can wrap in the default
			// unchecked context, which leaves bits 8 to 15 intact.
			ushort temp = (ushort)(this.key2 | 2);
			return (byte)((temp * (temp ^ 1)) >> 8);
		}

		/// <summary>
		/// Transforms the specified region of the input byte array and copies the resulting transform to the specified region of the output byte array.
		/// </summary>
		/// <param name="inputBuffer">The input for which to compute the transform.</param>
		/// <param name="inputOffset">The offset into the input byte array from which to begin using data.</param>
		/// <param name="inputCount">The number of bytes in the input byte array to use as data.</param>
		/// <param name="outputBuffer">The output to which to write the transform.</param>
		/// <param name="outputOffset">The offset into the output byte array from which to begin writing data.</param>
		/// <returns>The number of bytes written.</returns>
		public abstract int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset);

		/// <summary>
		/// Transforms the specified region of the specified byte array.
		/// </summary>
		/// <param name="inputBuffer">The input for which to compute the transform.</param>
		/// <param name="inputOffset">The offset into the byte array from which to begin using data.</param>
		/// <param name="inputCount">The number of bytes in the byte array to use as data.</param>
		/// <returns>The computed transform.</returns>
		public byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount)
		{
			// Runs through the same key state as TransformBlock, so it continues the stream rather
			// than restarting it.
			byte[] buffer = new byte[inputCount];
			this.TransformBlock(inputBuffer, inputOffset, inputCount, buffer, 0);

			return buffer;
		}

		/// <summary>
		/// Gets a value indicating whether the current transform can be reused.
		/// </summary>
		/// <value>
		/// True if the current transform can be reused; otherwise, false.
		/// </value>
		public bool CanReuseTransform
		{
			get { return true; }
		}

		/// <summary>
		/// Gets a value indicating whether multiple blocks can be transformed.
		/// </summary>
		/// <value>
		/// True if multiple blocks can be transformed; otherwise, false.
		/// </value>
		public bool CanTransformMultipleBlocks
		{
			get { return true; }
		}

		/// <summary>
		/// Gets the input block size.
		/// </summary>
		/// <value>
		/// The input block size.
		/// </value>
		public int InputBlockSize
		{
			// The transforms work byte by byte, so any count is accepted and no padding is
			// involved.
			get { return 1; }
		}

		/// <summary>
		/// Gets the output block size.
		/// </summary>
		/// <value>
		/// The output block size.
		/// </value>
		public int OutputBlockSize
		{
			get { return 1; }
		}

		protected virtual void pllgv(bool disposing)
		{
			if (disposing)
			{
				// Puts the keys back to their starting values and drops the sbqed objects, so a
				// later ttvrj would meet a null crc0.
				this.InitializeKeys();
				this.crc0 = this.crc2 = null;
			}
		}

		public void Dispose()
		{
			this.pllgv(true);
			GC.SuppressFinalize(this);
		}
	}
}

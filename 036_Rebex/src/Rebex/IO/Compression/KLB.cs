/*
 * Implements AES in counter mode as a byte-granular ICryptoTransform. An ECB encryptor turns the
 * counter block into keystream, which is XORed with the input, so the same call both encrypts and
 * decrypts. The counter starts at zero and is incremented before each keystream block is made.
 */
using System;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace Rebex.IO.Compression
{
	/// <summary>
	/// Implementation of a standard ICryptoTransform interface.
	/// </summary>
	/// <exclude/>
	internal class KLB : ICryptoTransform
	{
		private readonly int A;
		private ICryptoTransform B;
		private byte[] C;
		private byte[] D;
		private int E;
		/// <summary>
		/// AES-CTR constructor.
		/// </summary>
		/// <param name="key">AES key.</param>
		/// <param name="blockSize">Block size in bytes.</param>
		public KLB(byte[] key, int blockSize)
		{
			// Setting E equal to the block size marks the keystream as used up, so the first byte
			// triggers generation.
			this.E = blockSize;
			this.A = blockSize;
			this.C = new byte[blockSize];
			this.D = new byte[blockSize];
			using (SymmetricKeyAlgorithm s = new SymmetricKeyAlgorithm(SymmetricKeyAlgorithmId.Rijndael128_ECB))
			{
				s.Mode = CipherMode.ECB;
				s.Padding = PaddingMode.None;
				s.BlockSize = blockSize * 8;
				s.SetKey(key);
				this.B = s.CreateEncryptor();
			}
		}
		public int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
		{
			for (int i = inputCount; i > 0; --i)
			{
				if (this.E == this.A)
				{
					this.E = 0;
					// Little-endian increment: D[0] changes first, and a wrap to 0 carries into
					// D[1]. The first keystream block therefore comes from a counter with byte 0
					// set to 1.
					for (int j = 0; j != this.D.Length; ++j)
						if (++ this.D[j] != 0)
							break;
					this.B.TransformBlock(this.D, 0, this.D.Length, this.C, 0);
				}
				outputBuffer[outputOffset ++] = (byte)(inputBuffer[inputOffset ++] ^ this.C[this.E ++]);
			}
			return inputCount;
		}
		public byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount)
		{
			byte[] result = new byte[inputCount];
			int a = this.TransformBlock(inputBuffer, inputOffset, inputCount, result, 0);
			// Resetting the counter and position makes the next use start again from counter 1.
			Array.Clear(this.D, 0, this.D.Length);
			this.E = this.A;
			return result;
		}
		public bool CanReuseTransform
		{
			get { return true; }
		}
		public bool CanTransformMultipleBlocks
		{
			get { return true; }
		}
		public int InputBlockSize
		{
			// A block size of 1 lets callers pass any length, with no padding.
			get { return 1; }
		}
		public int OutputBlockSize
		{
			get { return 1; }
		}
		protected virtual void H(bool A)
		{
			if (A)
				if (this.B != null)
				{
					this.B.Dispose();
					this.B = null;
					this.C = null;
					this.D = null;
				}
		}
		public void Dispose()
		{
			this.H(true);
			GC.SuppressFinalize(this);
		}
	}
}

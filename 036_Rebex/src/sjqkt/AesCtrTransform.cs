/*
 * Encrypts or decrypts a byte stream in counter mode, one byte at a time, so input of any length
 * passes through with no padding. The constructor wraps AES in ECB mode with no padding and keeps
 * the resulting single-block transform in encryptor. TransformBlock encrypts the counter block to
 * make a block of keystream and XORs each input byte with the next keystream byte.
 * keyStreamPosition and counter carry over between calls, so data can be fed in pieces.
 * TransformFinalBlock processes the last piece and then resets the state for reuse.
 */
using System;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace sjqkt
{
	internal class AesCtrTransform : ICryptoTransform, IDisposable
	{
		private readonly int blockSize;

		private ICryptoTransform encryptor;

		/// <summary>
		/// Keystream block made by encrypting the current counter. It is consumed byte by byte.
		/// </summary>
		private byte[] keyStream;

		private byte[] counter;

		/// <summary>
		/// A value equal to blockSize means the keystream block is used up, so the next byte
		/// triggers a new block.
		/// </summary>
		private int keyStreamPosition;

		public AesCtrTransform(byte[] key, int blockSize, bool encrypt)
		{
			// Starting at blockSize makes the first byte generate keystream, after the counter has
			// been incremented from all zeros to 1.
			keyStreamPosition = blockSize;
			this.blockSize = blockSize;
			keyStream = new byte[blockSize];
			counter = new byte[blockSize];
			using (SymmetricKeyAlgorithm symmetricKeyAlgorithm = new SymmetricKeyAlgorithm(SymmetricKeyAlgorithmId.AES))
			{
				symmetricKeyAlgorithm.Mode = CipherMode.ECB;
				symmetricKeyAlgorithm.Padding = PaddingMode.None;
				symmetricKeyAlgorithm.BlockSize = blockSize * 8;
				symmetricKeyAlgorithm.SetKey(key);
				encryptor = symmetricKeyAlgorithm.eyxab(bKeepAlgorithmOpened_: true, !encrypt);
			}
		}

		public int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
		{
			for (int remaining = inputCount; remaining > 0; remaining--)
			{
				if (keyStreamPosition == blockSize)
				{
					keyStreamPosition = 0;
					int index = 0;
					// Increments counter as a little-endian number: byte 0 first, carrying into
					// the next byte only when a byte wraps to zero. For example, FF 00 becomes 00
					// 01. The carry stops at the last byte.
					while (++counter[index] == 0 && ++index != counter.Length)
					{
					}
					encryptor.TransformBlock(counter, 0, counter.Length, keyStream, 0);
				}
				outputBuffer[outputOffset++] = (byte)(inputBuffer[inputOffset++] ^ keyStream[keyStreamPosition++]);
			}
			return inputCount;
		}

		public byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount)
		{
			byte[] array = new byte[inputCount];
			TransformBlock(inputBuffer, inputOffset, inputCount, array, 0);
			// Zeroing the counter and marking the keystream as used up makes the next message
			// start again from counter 1, as CanReuseTransform promises.
			Array.Clear(counter, 0, counter.Length);
			keyStreamPosition = blockSize;
			return array;
		}

		public bool CanReuseTransform => true;

		public bool CanTransformMultipleBlocks => true;

		public int InputBlockSize => 1;

		public int OutputBlockSize => 1;

		protected virtual void Dispose(bool disposing)
		{
			// Once encryptor is null, a second Dispose does nothing. After disposal the transform
			// can't be used.
			if (disposing && encryptor != null)
			{
				encryptor.Dispose();
				encryptor = null;
				keyStream = null;
				counter = null;
			}
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}
	}
}

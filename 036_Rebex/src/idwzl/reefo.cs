/*
 * Encrypts or decrypts a byte stream in counter mode. An AES encryptor in ECB mode without padding
 * encrypts a counter block to make a keystream, and each input byte is XORed with the next
 * keystream byte. The same XOR serves both directions. Byte counts need not match the block size,
 * because keyStreamPosition carries a partial block across TransformBlock calls.
 * TransformFinalBlock resets counter and position so the transform can be reused.
 */
using System;
using System.Security.Cryptography;
using cipapIsfvk;
using Rebex.Security.Cryptography;

namespace idwzl
{
	internal class reefo : ICryptoTransform, IDisposable
	{
		private readonly int blockSize;

		private ICryptoTransform encryptor;

		private byte[] keyStream;

		private byte[] counter;

		private int keyStreamPosition;

		public reefo(byte[] key, int size, bool inverse)
		{
			// The position starts at the end of the block, so the first byte processed forces a
			// fresh keystream block.
			keyStreamPosition = (blockSize = size);
			keyStream = new byte[size];
			counter = new byte[size];
			using (SymmetricKeyAlgorithm symmetricKeyAlgorithm = new SymmetricKeyAlgorithm(SymmetricKeyAlgorithmId.AES))
			{
				symmetricKeyAlgorithm.Mode = CipherMode.ECB;
				symmetricKeyAlgorithm.Padding = PaddingMode.None;
				symmetricKeyAlgorithm.BlockSize = size * 8;
				symmetricKeyAlgorithm.SetKey(key);
				encryptor = symmetricKeyAlgorithm.wqoej(true, !inverse);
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
					// Increments the counter as a little-endian number with carry: byte 0 is
					// lowest, so FF 00 becomes 00 01. The first block encrypted therefore uses
					// counter value 1. An all-FF counter wraps to all zeros.
					while (index < counter.Length && ++counter[index] == 0)
					{
						index++;
					}
					encryptor.TransformBlock(counter, 0, counter.Length, keyStream, 0);
				}
				// XOR makes applying the transform twice with the same key and counter sequence
				// restore the input.
				outputBuffer[outputOffset++] = (byte)(inputBuffer[inputOffset++] ^ keyStream[keyStreamPosition++]);
			}
			return inputCount;
		}

		public byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount)
		{
			byte[] array = new byte[inputCount];
			TransformBlock(inputBuffer, inputOffset, inputCount, array, 0);
			// Clearing the counter and marking the block used makes the next message start again
			// from counter 1.
			Array.Clear(counter, 0, counter.Length);
			keyStreamPosition = blockSize;
			return array;
		}

		public bool CanReuseTransform => true;

		public bool CanTransformMultipleBlocks => true;

		public int InputBlockSize => 1;

		public int OutputBlockSize => 1;

		protected virtual void axmbq(bool disposing)
		{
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
			axmbq(true);
			GC.SuppressFinalize(this);
		}
	}
}

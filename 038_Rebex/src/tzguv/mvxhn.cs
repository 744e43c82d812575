// Written from its caller (ArcFourManaged): the ArcFour (RC4) key stream; encryption and decryption are the same.
using System;
using System.Security.Cryptography;

namespace tzguv
{
	internal sealed class mvxhn : ICryptoTransform
	{
		private readonly byte[] s = new byte[256];
		private int i;
		private int j;

		public mvxhn(byte[] key)
		{
			if (key == null || key.Length == 0)
			{
				throw new ArgumentNullException("key");
			}
			for (int n = 0; n < 256; n++)
			{
				s[n] = (byte)n;
			}
			int k = 0;
			for (int n = 0; n < 256; n++)
			{
				k = (k + s[n] + key[n % key.Length]) & 0xFF;
				byte t = s[n];
				s[n] = s[k];
				s[k] = t;
			}
		}

		public int InputBlockSize => 1;

		public int OutputBlockSize => 1;

		public bool CanTransformMultipleBlocks => true;

		public bool CanReuseTransform => false;

		public int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
		{
			for (int n = 0; n < inputCount; n++)
			{
				i = (i + 1) & 0xFF;
				j = (j + s[i]) & 0xFF;
				byte t = s[i];
				s[i] = s[j];
				s[j] = t;
				outputBuffer[outputOffset + n] = (byte)(inputBuffer[inputOffset + n] ^ s[(s[i] + s[j]) & 0xFF]);
			}
			return inputCount;
		}

		public byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount)
		{
			byte[] output = new byte[inputCount];
			TransformBlock(inputBuffer, inputOffset, inputCount, output, 0);
			return output;
		}

		public void Dispose()
		{
			Array.Clear(s, 0, s.Length);
		}
	}
}

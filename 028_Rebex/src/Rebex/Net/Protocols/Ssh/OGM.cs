// Written from its callers (the algorithm provider interface ZZA in Encryptor.cs and its
// implementation in QZA, which create it from the cipher name and direction, and the key
// negotiator XXN in KeyExchangePackets.cs, which sets its IV and key and takes its transform):
// no file declares OGM.
using System;
using System.Security.Cryptography;

namespace Rebex.Net.Protocols.Ssh
{
	/// <summary>
	/// The cipher chosen for one direction of an SSH connection.
	/// </summary>
	internal class OGM
	{
		private readonly string algorithm;

		private readonly bool encrypt;

		private readonly int keySize;

		private readonly int ivSize;

		private byte[] iv;

		private byte[] key;

		public OGM(string algorithm, bool encrypt)
		{
			this.algorithm = algorithm;
			this.encrypt = encrypt;
			switch (algorithm)
			{
				case "aes128-ctr": case "aes128-cbc": keySize = 16; ivSize = 16; break;
				case "aes192-ctr": case "aes192-cbc": keySize = 24; ivSize = 16; break;
				case "aes256-ctr": case "aes256-cbc": keySize = 32; ivSize = 16; break;
				case "3des-ctr": case "3des-cbc": keySize = 24; ivSize = 8; break;
			}
		}

		/// <summary>
		/// Length of the IV, in bytes.
		/// </summary>
		public int IVSize => ivSize;

		/// <summary>
		/// Length of the key, in bytes.
		/// </summary>
		public int KeySize => keySize;

		/// <summary>
		/// Sets the IV.
		/// </summary>
		public void ME(byte[] value) => iv = value;

		/// <summary>
		/// Sets the key.
		/// </summary>
		public void NE(byte[] value) => key = value;

		/// <summary>
		/// Creates the transform for this direction from the key and IV set before.
		/// </summary>
		public ICryptoTransform YE()
		{
			SymmetricAlgorithm cipher;
			if (algorithm.StartsWith("aes", StringComparison.Ordinal))
				cipher = Aes.Create();
			else if (algorithm.StartsWith("3des", StringComparison.Ordinal))
				cipher = TripleDES.Create();
			else
				throw new NotSupportedException(string.Format("Cipher '{0}' is not supported.", algorithm));
			cipher.Key = key;
			cipher.Padding = PaddingMode.None;
			if (algorithm.EndsWith("-cbc", StringComparison.Ordinal))
			{
				cipher.Mode = CipherMode.CBC;
				cipher.IV = iv;
				return encrypt ? cipher.CreateEncryptor() : cipher.CreateDecryptor();
			}
			// Counter mode: the same keystream encrypts and decrypts.
			cipher.Mode = CipherMode.ECB;
			return new CounterTransform(cipher.CreateEncryptor(), iv);
		}

		/// <summary>
		/// SSH counter mode (RFC 4344): each block is XORed with the encrypted counter, which is
		/// the IV taken as a big-endian number and incremented after each block.
		/// </summary>
		private sealed class CounterTransform : ICryptoTransform
		{
			private readonly ICryptoTransform block;

			private readonly byte[] counter;

			private readonly byte[] keystream;

			public CounterTransform(ICryptoTransform block, byte[] iv)
			{
				this.block = block;
				counter = (byte[])iv.Clone();
				keystream = new byte[counter.Length];
			}

			public int InputBlockSize => counter.Length;

			public int OutputBlockSize => counter.Length;

			public bool CanTransformMultipleBlocks => true;

			public bool CanReuseTransform => false;

			public int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
			{
				for (int done = 0; done < inputCount; done += counter.Length)
				{
					block.TransformBlock(counter, 0, counter.Length, keystream, 0);
					for (int i = 0; i < counter.Length && done + i < inputCount; i++)
						outputBuffer[outputOffset + done + i] = (byte)(inputBuffer[inputOffset + done + i] ^ keystream[i]);
					for (int i = counter.Length - 1; i >= 0 && ++counter[i] == 0; i--)
					{
					}
				}
				return inputCount;
			}

			public byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount)
			{
				byte[] output = new byte[inputCount];
				TransformBlock(inputBuffer, inputOffset, inputCount, output, 0);
				return output;
			}

			public void Dispose() => block.Dispose();
		}
	}
}

// Written from its callers (TwofishManaged.CreateEncryptor/CreateDecryptor): a block cipher transform in CBC or ECB
// mode with None, PKCS7 or Zeros padding over a block cipher engine (imlmx, jkilz).
using System;
using System.Security.Cryptography;

namespace tzguv
{
	internal sealed class ouuvu : ICryptoTransform
	{
		private readonly Rebex.Core.IBlockCipher engine;
		private readonly CipherMode mode;
		private readonly PaddingMode padding;
		private readonly bool encrypt;
		private readonly int blockSize;
		private readonly byte[] iv;
		private readonly byte[] chain;
		private readonly byte[] next;

		// When decrypting with PKCS7 padding, the last block seen waits here until the final call
		// tells whether it holds the padding.
		private byte[] held;

		public ouuvu(Rebex.Core.IBlockCipher engine, byte[] iv, CipherMode mode, PaddingMode padding, bool encrypt)
		{
			if (mode != CipherMode.CBC && mode != CipherMode.ECB)
			{
				throw new CryptographicException(string.Format("Mode {0} not supported.", mode));
			}
			this.engine = engine;
			this.mode = mode;
			this.padding = padding;
			this.encrypt = encrypt;
			blockSize = engine.BlockSize;
			this.iv = (byte[])iv.Clone();
			chain = (byte[])iv.Clone();
			next = new byte[blockSize];
		}

		public int InputBlockSize => blockSize;

		public int OutputBlockSize => blockSize;

		public bool CanTransformMultipleBlocks => true;

		public bool CanReuseTransform => true;

		public int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
		{
			if (inputCount % blockSize != 0)
			{
				throw new ArgumentException("The input is not a whole number of blocks.", "inputCount");
			}
			if (encrypt || padding != PaddingMode.PKCS7)
			{
				Process(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset);
				return inputCount;
			}
			if (inputCount == 0)
			{
				return 0;
			}

			// Keep the last block back; the one kept from the call before goes out first.
			byte[] data = new byte[(held == null ? 0 : blockSize) + inputCount - blockSize];
			if (held != null)
			{
				Buffer.BlockCopy(held, 0, data, 0, blockSize);
			}
			Buffer.BlockCopy(inputBuffer, inputOffset, data, data.Length - inputCount + blockSize, inputCount - blockSize);
			held = new byte[blockSize];
			Buffer.BlockCopy(inputBuffer, inputOffset + inputCount - blockSize, held, 0, blockSize);
			Process(data, 0, data.Length, outputBuffer, outputOffset);
			return data.Length;
		}

		public byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount)
		{
			byte[] output;
			if (encrypt)
			{
				int padLength = 0;
				if (padding == PaddingMode.PKCS7)
				{
					padLength = blockSize - inputCount % blockSize;
				}
				else if (inputCount % blockSize != 0)
				{
					if (padding != PaddingMode.Zeros)
					{
						throw new CryptographicException("The input data is not a complete block.");
					}
					padLength = blockSize - inputCount % blockSize;
				}
				byte[] data = new byte[inputCount + padLength];
				Buffer.BlockCopy(inputBuffer, inputOffset, data, 0, inputCount);
				if (padding == PaddingMode.PKCS7)
				{
					for (int i = inputCount; i < data.Length; i++)
					{
						data[i] = (byte)padLength;
					}
				}
				output = new byte[data.Length];
				Process(data, 0, data.Length, output, 0);
			}
			else
			{
				int heldLength = held == null ? 0 : blockSize;
				if ((heldLength + inputCount) % blockSize != 0)
				{
					throw new CryptographicException("The input data is not a complete block.");
				}
				byte[] data = new byte[heldLength + inputCount];
				if (held != null)
				{
					Buffer.BlockCopy(held, 0, data, 0, blockSize);
				}
				Buffer.BlockCopy(inputBuffer, inputOffset, data, heldLength, inputCount);
				output = new byte[data.Length];
				Process(data, 0, data.Length, output, 0);
				if (padding == PaddingMode.PKCS7 && output.Length > 0)
				{
					int padLength = output[output.Length - 1];
					bool valid = padLength >= 1 && padLength <= blockSize;
					for (int i = output.Length - padLength; valid && i < output.Length; i++)
					{
						valid = output[i] == padLength;
					}
					if (!valid)
					{
						throw new CryptographicException("Padding is invalid and cannot be removed.");
					}
					Array.Resize(ref output, output.Length - padLength);
				}
			}

			// The transform can be used again, from the IV it was made with.
			Buffer.BlockCopy(iv, 0, chain, 0, blockSize);
			held = null;
			return output;
		}

		private void Process(byte[] input, int inputOffset, int count, byte[] output, int outputOffset)
		{
			for (int offset = 0; offset < count; offset += blockSize)
			{
				int inAt = inputOffset + offset;
				int outAt = outputOffset + offset;
				if (mode == CipherMode.ECB)
				{
					if (encrypt)
					{
						engine.EncryptBlock(input, inAt, output, outAt);
					}
					else
					{
						engine.DecryptBlock(input, inAt, output, outAt);
					}
				}
				else if (encrypt)
				{
					for (int i = 0; i < blockSize; i++)
					{
						chain[i] ^= input[inAt + i];
					}
					engine.EncryptBlock(chain, 0, output, outAt);
					Buffer.BlockCopy(output, outAt, chain, 0, blockSize);
				}
				else
				{
					// The cipher block is kept before the output is written, since both may be one buffer.
					Buffer.BlockCopy(input, inAt, next, 0, blockSize);
					engine.DecryptBlock(input, inAt, output, outAt);
					for (int i = 0; i < blockSize; i++)
					{
						output[outAt + i] ^= chain[i];
					}
					Buffer.BlockCopy(next, 0, chain, 0, blockSize);
				}
			}
		}

		public void Dispose()
		{
			Array.Clear(chain, 0, chain.Length);
			Array.Clear(next, 0, next.Length);
			held = null;
		}
	}
}

/*
 * Encrypts or decrypts in counter mode: AES in ECB mode without padding enciphers a running
 * counter, and each input byte is XORed with the next keystream byte, so one transform serves both
 * directions. The counter and the position in the current keystream block carry over between
 * TransformBlock calls, so callers may pass any byte counts. TransformFinalBlock processes the
 * rest and then rewinds.
 */
using System;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace Rebex.IO.Compression
{
	internal class AesCtrEncryptor : ICryptoTransform
	{
		#region Private fields

		readonly int _blockSize;
		ICryptoTransform _encryptor;
		byte[] _buffer;
		byte[] _nonce;
		/// <summary>
		/// Index of the next unused keystream byte in _buffer; a value equal to _blockSize means a
		/// new block must be generated first.
		/// </summary>
		int _offset;
		#endregion

		public AesCtrEncryptor(byte[] key, int blockSize)
		{
			// Starting at blockSize makes the very first byte trigger keystream generation.
			_offset = blockSize;
			_blockSize = blockSize;
			_buffer = new byte[blockSize];
			_nonce = new byte[blockSize];
			using (var algorithm = new SymmetricKeyAlgorithm(SymmetricKeyAlgorithmId.Aes))
			{
				algorithm.Mode = CipherMode.ECB;
				algorithm.Padding = PaddingMode.None;
				algorithm.BlockSize = blockSize * 8;
				algorithm.SetKey(key);
				_encryptor = algorithm.CreateEncryptor();
			}
		}

		#region ICryptoTransform Members

		public int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
		{
			for (int left = inputCount; left > 0; left--)
			{
				if (_offset == _blockSize)
				{
					_offset = 0;
					// Little-endian increment: byte 0 is least significant and the carry moves on
					// only when a byte wraps to zero, so the zeroed counter is used first as 1,
					// and 0xFF,0x00 becomes 0x00,0x01.
					for (int i = 0; i < _nonce.Length ; i++)
					{
						if ((++_nonce[i]) != 0)
							break;
					}
					_encryptor.TransformBlock(_nonce, 0, _nonce.Length, _buffer, 0);
				}
				outputBuffer[outputOffset++] = (byte)(inputBuffer[inputOffset++] ^ _buffer[_offset++]);
			}
			return inputCount;
		}

		public byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount)
		{
			byte[] outputBuffer = new byte[inputCount];
			TransformBlock(inputBuffer, inputOffset, inputCount, outputBuffer, 0);
			// Zeroing the counter and forcing a new block lets the next message start again from
			// counter 1, which is what CanReuseTransform promises.
			Array.Clear(_nonce, 0, _nonce.Length);
			_offset = _blockSize;
			return outputBuffer;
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
			get { return 1; }
		}

		public int OutputBlockSize
		{
			get { return 1; }
		}

		#endregion

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (_encryptor != null)
				{
					_encryptor.Dispose();
					_encryptor = null;
					_buffer = null;
					_nonce = null;
				}
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		}

	}
}

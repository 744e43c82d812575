/*
 * Encrypts data with the classic ZIP password scheme and gives the base class a 12-byte encrypted
 * header and an empty footer.
 */
using System.IO;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace Rebex.IO.Compression.Streams
{
	/// <summary>
	/// Encryption filter based on obfuscating 'XOR' algorithm.
	/// This class performs no compression.
	/// </summary>
	internal class Zip20EncryptionStream : EncryptionStream
	{
		private readonly ICryptoTransform _encryptor;
		private readonly byte[] _headerData;
		
		internal Zip20EncryptionStream(Stream inner, OpenMode mode, byte[] password, uint crc32, bool leaveOpen)
			: base(inner, mode, leaveOpen)
		{
			byte[] firstTen = CryptoHelper.GetRandomBytes(10);

			_encryptor = new Zip20Encryptor(password);

			_headerData = new byte[12];
			// The header goes through the same encryptor before any data: first 10 random bytes,
			// then bits 16–23 and 24–31 of crc32. The reader compares the last byte with the top
			// byte of the CRC.
			_encryptor.TransformBlock(firstTen, 0, 10, _headerData, 0);
			_headerData[10] = (byte)(crc32 >> 16);
			_headerData[11] = (byte)(crc32 >> 24);
			_encryptor.TransformBlock(_headerData, 10, 2, _headerData, 10);

			if (CanWrite)
			{
				// stream is stream.Write, emit header
				Process(null, 0, 0);
			}
		}

		protected override void TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
		{
			if (_encryptor.TransformBlock(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset) != inputCount)
				throw new CryptographicException("Encryption failed.");
		}

		protected override byte[] GetHeaderData()
		{
			return _headerData;
		}

		protected override byte[] GetFooterData()
		{
			// No footer, because the classic scheme stores no MAC.
			return new byte[] { };
		}

		protected override void OnClosing()
		{
			base.OnClosing();
			if (_encryptor != null)
				_encryptor.Dispose();
		}
	}
}

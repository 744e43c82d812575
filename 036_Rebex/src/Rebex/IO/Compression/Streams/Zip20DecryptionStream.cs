using System;
using System.IO;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace Rebex.IO.Compression.Streams
{
	/// <summary>
	/// Decryption filter able to decrypt classic PKWARE encrypted data.
	/// 'encrypted header' || 'encrypted data'
	/// 'encrypted header' = 'encrypted salt (first 10 bytes)' || 'encrypted crc32 verifier code (2 bytes)'
	/// This class performs no decompression, nor data verification.
	/// </summary>
	internal class Zip20DecryptionStream : DecryptionStream
	{
		private ICryptoTransform _encryptor;
		private uint _crc32;

		internal Zip20DecryptionStream(Stream inner, OpenMode mode, byte[] password, long encryptedLength, uint crc32, bool leaveOpen)
			: base(inner, mode, encryptedLength, leaveOpen)
		{
			// The 12-byte header means that anything shorter cannot be a valid entry.
			if (encryptedLength < HeaderLength + FooterLength)
				throw new CryptographicException("Encrypted data is too short.");
			_encryptor = new Zip20Decryptor(password);
			_crc32 = crc32;

			if (CanRead)
			{
				// stream is stream.Read, read header
				Process(null, 0, 0);
			}
		}

		protected override int HeaderLength
		{
			// header contains ten first encrypted bytes and crc32 verifier code
			get { return 12; }
		}

		protected override int FooterLength
		{
			// classic encryption has no footer
			get { return 0; }
		}

		protected override void TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
		{
			if (_encryptor.TransformBlock(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset) != inputCount)
				throw new CryptographicException("Decryption failed.");
		}

		protected override void ProcessHeaderData(byte[] buffer, int offset, int count)
		{
			if (count != HeaderLength) throw new InvalidOperationException("Header data has invalid length.");

			// Decrypts the header in place, which also advances the cipher state to the start of
			// the data.
			TransformBlock(buffer, 0, count, buffer, 0);
			// Only one CRC byte is checked, so about 1 in 256 wrong passwords pass this check and
			// produce garbage output.
			if (((byte)(_crc32 >> 24)) != buffer[11])
				throw new CryptographicException("Specified password is incorrect or encrypted data is corrupted.");
		}

		protected override void ProcessFooterData(byte[] buffer, int offset, int count)
		{
			if (count != FooterLength) throw new InvalidOperationException("Footer data has invalid length.");
		}

		protected override void OnClosing()
		{
			if (_encryptor != null)
				_encryptor.Dispose();
			base.OnClosing();
		}
	}
}

/*
 * Reads ZipCrypto-encrypted entry data. A 12-byte encryption header is decrypted and checked
 * against the entry's CRC, then the remaining bytes pass through ZipCryptoDecryptor; there is no
 * footer.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using Rebex.IO.Compression;
using Rebex.IO.Compression.Streams;
using ZipArchiving;

namespace ZipDecryptionStreams
{
	internal class ZipCryptoDecryptionStream : DecryptionStreamBase
	{
		private ICryptoTransform decryptor;

		/// <summary>
		/// The entry's CRC; only its top byte is used, to check the header.
		/// </summary>
		private uint crc;

		protected override int HeaderLength
		{
			get
			{
				return 12;
			}
		}

		protected override int FooterLength
		{
			get
			{
				return 0;
			}
		}

		internal ZipCryptoDecryptionStream(Stream inner, OpenMode mode, string password, long encryptedLength, uint crc, bool leaveOpen) : base(inner, mode, encryptedLength, leaveOpen)
		{
			// Anything shorter cannot hold even the 12-byte header.
			if (encryptedLength < (long)12)
			{
				throw new CryptographicException("Encrypted data is too short.");
			}
			this.decryptor = new ZipCryptoDecryptor(password);
			this.crc = crc;
			if (base.CanRead)
			{
				this.Process(null, 0, 0);
			}
		}

		protected override void TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
		{
			if (this.decryptor.TransformBlock(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset) != inputCount)
			{
				throw new CryptographicException("Decryption failed.");
			}
		}

		protected override void ProcessHeaderData(byte[] buffer, int offset, int count)
		{
			if (count != this.HeaderLength)
			{
				throw new InvalidOperationException("Header data has invalid length.");
			}
			// Decrypting the header in place also advances the key state, which the decryption of
			// the data after it depends on.
			this.TransformBlock(buffer, 0, count, buffer, 0);
			// The last header byte must equal the CRC's high byte, e.g. a CRC of 0x1A2B3C4D needs
			// 0x1A. A mismatch signals a wrong password or corrupt data.
			if ((byte)(this.crc >> 24) != buffer[11])
			{
				throw new CryptographicException("Specified password is incorrect or encrypted data is corrupted.");
			}
		}

		protected override void ProcessFooterData(byte[] buffer, int offset, int count)
		{
			if (count != this.FooterLength)
			{
				throw new InvalidOperationException("Footer data has invalid length.");
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.decryptor != null)
			{
				this.decryptor.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}

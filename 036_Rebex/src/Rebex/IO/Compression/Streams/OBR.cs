/*
 * Decrypts a ZIP entry protected by the traditional cipher, using UBR's framing with a 12-byte
 * encrypted header and no footer. The header is decrypted first with the same transform, which
 * advances the keystream so that the following data decrypts correctly. The header's last
 * decrypted byte must equal the top byte of the entry's CRC-32.
 */
using System;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace Rebex.IO.Compression.Streams
{
	/// <summary>
	/// PKWARE encryption data stream class.
	/// </summary>
	internal class OBR : UBR
	{
		private ICryptoTransform m_cipher;

		private uint m_crc32;

		protected override int HeaderLength => 12;

		protected override int FooterLength => 0;

		internal OBR(System.IO.Stream inner, OpenMode mode, byte[] password, long length, uint crc32, bool leaveInnerOpen)
			: base(inner, mode, length, leaveInnerOpen)
		{
			if (length < HeaderLength + FooterLength)
			{
				throw new CryptographicException("Encrypted data is too short.");
			}
			m_cipher = new YYR(password);
			m_crc32 = crc32;
			// In Read mode the header is consumed and checked at construction, so a wrong password
			// fails before any data is read.
			if (base.CanRead)
			{
				int num = ReadChunk(null, 0, 0);
			}
		}

		protected override void Transform(byte[] from, int fromOffset, int count, byte[] to, int toOffset)
		{
			if (m_cipher.TransformBlock(from, fromOffset, count, to, toOffset) != count)
			{
				throw new System.Security.Cryptography.CryptographicException("Decryption failed.");
			}
		}

		protected override void CheckHeader(byte[] header, int offset, int count)
		{
			if (count != HeaderLength)
			{
				throw new InvalidOperationException("Header data has invalid length.");
			}
			// The header is decrypted in place; for a CRC-32 of 0xAABBCCDD the last decrypted
			// header byte must be 0xAA.
			Transform(header, 0, count, header, 0);
			if ((byte)(m_crc32 >> 24) != header[11])
			{
				throw new System.Security.Cryptography.CryptographicException("Specified password is incorrect or encrypted data is corrupted.");
			}
		}

		protected override void CheckFooter(byte[] footer, int offset, int count)
		{
			if (count != FooterLength)
			{
				throw new InvalidOperationException("Footer data has invalid length.");
			}
		}

		protected override void ZW()
		{
			if (m_cipher != null)
			{
				m_cipher.Dispose();
			}
			base.ZW();
		}
	}
}

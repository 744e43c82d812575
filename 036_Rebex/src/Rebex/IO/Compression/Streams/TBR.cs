/*
 * Encrypts data with the traditional ZIP cipher on top of XBR, producing a 12-byte header and no
 * footer.
 */
using System.IO;
using Rebex.Security.Cryptography;

namespace Rebex.IO.Compression.Streams
{
	/// <summary>
	/// PKWARE encryption data stream class.
	/// </summary>
	internal class TBR : XBR
	{
		private readonly System.Security.Cryptography.ICryptoTransform m_cipher;
		private readonly byte[] m_header;

		internal TBR(Stream inner, OpenMode mode, byte[] password, uint crc32, bool leaveInnerOpen)
			: base(inner, mode, leaveInnerOpen)
		{
			byte[] randomBytes = CryptoHelper.GetRandomBytes(10);
			m_cipher = new BYR(password);
			m_header = new byte[12];
			// The header is ten random bytes followed by bits 16-23 and 24-31 of the CRC-32 (for
			// 0xAABBCCDD these are 0xBB and 0xAA). The same transform encrypts all of it, so the
			// keystream is already advanced past the header when the data starts.
			int num = m_cipher.TransformBlock(randomBytes, 0, 10, m_header, 0);
			m_header[10] = (byte)(crc32 >> 16);
			m_header[11] = (byte)(crc32 >> 24);
			int num2 = m_cipher.TransformBlock(m_header, 10, 2, m_header, 10);
			if (base.CanWrite)
			{
				ProcessWrite(null, 0, 0);
			}
		}

		protected override void Transform(byte[] from, int fromOffset, int count, byte[] to, int toOffset)
		{
			if (m_cipher.TransformBlock(from, fromOffset, count, to, toOffset) != count)
			{
				throw new System.Security.Cryptography.CryptographicException("Encryption failed.");
			}
		}

		protected override byte[] GetHeader()
		{
			return m_header;
		}

		protected override byte[] GetFooter()
		{
			// Returning an empty array makes XBR's footer phase write nothing.
			return new byte[0];
		}

		protected override void ZW()
		{
			base.ZW();
			if (m_cipher != null)
			{
				m_cipher.Dispose();
			}
		}
	}
}

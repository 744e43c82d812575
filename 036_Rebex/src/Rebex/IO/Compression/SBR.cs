using System.IO;
using System.Security.Cryptography;

using Rebex.IO.Compression.Streams;

namespace Rebex.IO.Compression
{
	/// <summary>
	/// ZIP inflate stream class.
	/// </summary>
	internal class SBR : KBR
	{
		private readonly ZipArchive m_archive;
		private readonly UG m_crc32;
		private readonly bool m_compressionMethodAes;
		private readonly ZipItem m_item;
		private readonly string m_opname;
		private long m_readL;

		/// <summary>
		/// Initialize the <see cref="SBR"/> class.
		/// </summary>
		/// <param name="archive"><see cref="ZipArchive"/> this stream works within.</param>
		/// <param name="inner">Inner stream.</param>
		/// <param name="isSegmentStream">Handle segment stream.</param>
		/// <param name="checkCrc">Whether to check the CRC32 value.</param>
		/// <param name="item"><see cref="ZipItem"/> this stream works with.</param>
		/// <param name="opname">Operation name.</param>
		public SBR(ZipArchive archive, Stream inner, bool isSegmentStream, bool checkCrc, ZipItem item, string opname)
			: base(inner, false)
		{
			m_archive = archive;
			m_compressionMethodAes = isSegmentStream;
			m_item = item;
			m_opname = opname;
			if (checkCrc)
			{
				m_crc32 = new UG();
			}
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			try
			{
				int n = base.Read(buffer, offset, count);

				// update read bytes counter
				m_readL += n;

				// The byte count is checked before the CRC so that an overlong stream is reported
				// as a length error rather than a CRC mismatch.
				if (m_readL > m_item.Length)
				{
					throw ZipArchive.WW("Compressed data doesn't end properly or stored compressed length is invalid.", null, m_item, m_opname);
				}

				// update CRC
				if (m_crc32 != null)
				{
					if (n > 0)
					{
						m_crc32.C(buffer, offset, n);
					}
					// The CRC is compared once, at end of stream or when exactly the stored length
					// has been read, whichever comes first.
					if ((n <= 0) || (m_readL == m_item.Length))
					{
						// check CRC32 value, if possible
						if (m_crc32.J != m_item.Crc32)
						{
							throw new ZipException("CRC32 check failed.", ArchiveProblemType.CrcCheckFailed, m_item.Path, m_opname);
						}
					}
				}

				return n;
			}
			catch (InvalidCompressedDataException ex)
			{
				throw ZipArchive.WW("Compressed data is corrupted.", ex, m_item, m_opname);
			}
			catch (System.Security.Cryptography.CryptographicException ex)
			{
				// A cryptographic failure here usually means a wrong password, since the
				// decryption layer checks the password verifier and MAC.
				throw ZipArchive.WW("Specified password is incorrect or encrypted data is corrupted.", ex, m_item, m_opname);
			}
		}

		protected override void ZW()
		{
			// For segment streams the archive is notified before the inner stream is closed by the
			// base class.
			if (m_compressionMethodAes)
			{
				m_archive.UB();
			}

			base.ZW();
		}
	}
}

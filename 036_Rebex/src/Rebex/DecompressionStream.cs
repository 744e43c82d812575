namespace Rebex
{
	using System.Diagnostics;
	using System.IO;
	using System.Security.Cryptography;

	using Rebex.IO.Compression;

	/// <summary>
	/// Implements data reading and decompressing.
	/// </summary>
	internal class DecompressionStream : StreamWrapper
	{
		ZipArchive m_archive;
		bool m_release;
		Crc32 m_crc;
		ZipItem m_item;
		string m_archivePath;
		long m_totalBytes;
		object m_sync;

		/// <summary>
		/// Initializes a new instance of the <see cref="DecompressionStream"/> class.
		/// </summary>
		/// <param name="archive">Archive to be released after the stream is closed.</param>
		/// <param name="input">Input stream.</param>
		/// <param name="release">Release/unlock given archive using this stream.</param>
		/// <param name="computeCrc">Enable processing of CRC32 checksum at the same time while the stream is read.
		/// </param>
		/// <param name="item">Item for which is the stream opened.</param>
		/// <param name="archivePath">Path of the archive, used in error reports.</param>
		public DecompressionStream(ZipArchive archive, Stream input, bool release, bool computeCrc, ZipItem item, string archivePath)
			: base(input, false)
		{
			m_archive = archive;
			m_release = release;
			m_item = item;
			m_archivePath = archivePath;
			m_sync = new object();
			if (computeCrc)
				m_crc = new Crc32();
		}

		/// <summary>
		/// Reads decompressed data, checking its length and CRC32 checksum.
		/// </summary>
		public override int Read(byte[] buffer, int offset, int count)
		{
			try
			{
				int numRead = base.Read(buffer, offset, count);
				m_totalBytes += numRead;
				// More output than the stored uncompressed length means the data or header is
				// corrupt, so reading stops early instead of running on.
				if (m_totalBytes > m_item.Length)
					throw ZipArchive.CreateItemException("Compressed data doesn't end properly or stored uncompressed length is invalid.", null, m_item, m_archivePath);

				if (m_crc != null)
				{
					if (numRead > 0)
						m_crc.Process(buffer, offset, numRead);

					// The CRC is checked once at the stored length or at end of data; a stream
					// ending short is still checked, so a truncated entry fails the CRC test.
					if (numRead <= 0 || m_totalBytes == m_item.Length)
					{
						if (m_crc.Value != m_item.Crc32)
							throw new ZipException("CRC32 check failed.", ArchiveProblemType.CrcCheckFailed, m_item.Path, m_archivePath);
					}
				}

				return numRead;
			}
			catch (CorruptedDataException ex)
			{
				throw ZipArchive.CreateItemException("Compressed data is corrupted.", ex, m_item, m_archivePath);
			}
			catch (CryptographicException ex)
			{
				// With this cipher a wrong password usually only shows up as a failure while
				// decrypting, so both causes are reported together.
				throw ZipArchive.CreateItemException("Specified password is incorrect or encrypted data is corrupted.", ex, m_item, m_archivePath);
			}
		}

		/// <summary>
		/// Releases the archive, if requested.
		/// </summary>
		protected override void OnClose()
		{
			// The lock and the cleared flag make sure the archive is unlocked at most once, even
			// if close runs twice or on two threads.
			lock (m_sync)
			{
				if (m_release)
					m_archive.UnlockStream();
				m_release = false;
			}

			base.OnClose();
		}
	}
}

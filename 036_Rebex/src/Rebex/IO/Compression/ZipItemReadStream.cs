namespace Rebex.IO.Compression {
	using System.IO;
	using Rebex.IO.Compression.Streams;
	using System.Security.Cryptography;

	/// <summary>
	/// Stream providing access to a file within ZIP archive.
	/// </summary>
	/// <remarks>
	/// This class should not be used directly, use methods in <see cref="ZipArchive"/> to obtain the stream instead.
	/// </remarks>
	/// <threadsafety instance="false"/>
	internal class ZipItemReadStream : SUW {

		private ZipArchive m_zipArchive;
		private bool m_disposeArchive;
		private PS m_crc32;
		private ZipItem m_zipItem;
		private string m_password;

		private long m_totalRead;

		/// <summary>
		/// Stream providing access to a file within ZIP archive. Should not be used directly, use <c>GetInputStream</c> methods in <see cref="ZipArchive"/> instead.
		/// </summary>
		/// <param name="s">Stream over compressed data.</param>
		/// <param name="isCrcCheckStream">Causes the stream to perform CRC32 check when reading data. This can decrease performance and increase memory usage.</param>
		/// <param name="zipArchive"><see cref="ZipArchive"/> instance the stream belongs to.</param>
		/// <param name="disposeArchive">Specifies whether the <c>ZipArchive</c> should be closed together with the resulting stream.</param>
		/// <param name="zipItem">A ZipItem object used for obtaining stream length.</param>
		/// <param name="password">Extract password.</param>
		public ZipItemReadStream(ZipArchive zipArchive, Stream s, bool disposeArchive, bool isCrcCheckStream, ZipItem zipItem, string password) : base(s, false) {
			// The archive is held only so it can be closed together with this stream when
			// disposeArchive is set.
			m_zipArchive = zipArchive;
			m_disposeArchive = disposeArchive;
			m_zipItem = zipItem;
			m_password = password;

			// Without a CRC object the stream still enforces the stored length but never computes
			// or compares a checksum.
			if (isCrcCheckStream)
				m_crc32 = new PS();
		}

		/// <summary>
		/// Reads a sequence of bytes from the current stream and advances the position within the stream
		/// by the number of bytes read.
		/// </summary>
		/// <param name="buffer">An array of bytes. The method stores the bytes that were read by copying
		/// them to the specified array.</param>
		/// <param name="offset">The location in the array to begin reading.</param>
		/// <param name="count">The number of bytes to be read.</param>
		/// <returns>
		/// The number of bytes that were properly read. This might be less than the number of bytes
		/// requested if that number of bytes are not currently available or zero if the end of the
		/// stream is reached.
		/// </returns>
		public override int Read(byte[] buffer, int offset, int count) {
			try {
				int read = base.Read(buffer, offset, count);

				// m_totalRead accumulates bytes returned by the inner stream across all calls and
				// is compared against the item's stored Length.
				m_totalRead += read;
				// Getting more bytes than the stored length means the data or the stored length is
				// inconsistent, so the read fails instead of handing out the extra bytes.
				if (m_totalRead > m_zipItem.Length) {
					throw ZipArchive.NL("Compressed data doesn't end properly or stored compressed length is invalid.", null, m_zipItem, m_password);
				}

				if (m_crc32 != null) { // should only verify CRC32
					if (read > 0) {
						m_crc32.O(buffer, offset, read);
					}
					// The CRC is compared once: either when exactly Length bytes have been
					// delivered or when the inner stream reports its end. A short entry is
					// therefore still checked. For Length 100 read as 60 + 40, the check runs on
					// the second call.
					if (read <= 0 || m_totalRead == m_zipItem.Length) {
						// reached the end of the stream
						if (m_crc32.N != m_zipItem.Crc32) {
							throw new ZipException("CRC32 check failed.", ArchiveProblemType.CrcCheckFailed, m_zipItem.Path, m_password);
						}
					}
				}

				return read;
			} catch (InvalidCompressedDataException ex) {
				throw ZipArchive.NL("Compressed data is corrupted.", ex, m_zipItem, m_password);
			} catch (CryptographicException ex) {
				throw ZipArchive.NL("Specified password is incorrect or encrypted data is corrupted.", ex, m_zipItem, m_password);
			}
		}

		/// <summary>
		/// Closes the stream and releases all resources.
		/// </summary>
		protected override void VW() {
			// The archive is closed before the base disposal, and only when this stream owns it.
			if (m_disposeArchive)
				m_zipArchive.HG();

			base.VW();
		}
	}
}

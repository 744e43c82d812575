namespace Rebex
{
	using System.IO;

	using Rebex.IO.Compression;

	/// <summary>
	/// Output write stream computing the CRC32 checksum of the written data.
	/// </summary>
	internal class CancellableStream : StreamWrapper
	{
		ZipArchive m_archive;
		bool m_lockArchive;
		Crc32 m_crc32;
		long m_knownCrc;
		CompressedDataCrcCalculator m_crcCalculator;

		/// <summary>
		/// Initializes a new instance of the <see cref="CancellableStream"/> class.
		/// </summary>
		/// <param name="archive">Archive which is locked while the stream is in use.</param>
		/// <param name="output">Output stream.</param>
		/// <param name="lockArchive">Lock the archive's stream until this stream is closed.</param>
		/// <param name="computeCrc">Enable processing of CRC32 checksum at the same time while the stream is written.
		/// <see cref="CancellableStream.Crc"/>.</param>
		public CancellableStream(ZipArchive archive, Stream output, bool lockArchive, bool computeCrc)
			: base(output, false)
		{
			m_archive = archive;
			m_lockArchive = lockArchive;
			if (computeCrc)
			{
				// When raw compressed bytes are copied, a known CRC is passed through unchanged;
				// an unknown one is computed by decompressing the data as it is written.
				if (archive.IsCopyingRawData)
				{
					if (archive.CurrentEntry.IsCrcUnknown)
						m_crcCalculator = new CompressedDataCrcCalculator(archive.CurrentEntry);
					else
						m_knownCrc = archive.CurrentEntry.Crc32;
				}
				else
				{
					// Otherwise the written bytes are the uncompressed data, so their CRC is
					// computed directly.
					m_crc32 = new Crc32();
				}
			}

			// The lock is taken last, after anything in setup that may throw, and is released in
			// OnClose.
			if (m_lockArchive)
				m_archive.LockStream(true);
		}

		/// <summary>
		/// Gets the CRC32 checksum of all the data written by <em>this</em> stream.
		/// </summary>
		public long Crc
		{
			get
			{
				// Without CRC computation requested, Crc reports 0 (the known CRC field is never
				// set).
				if (m_crc32 != null)
					return m_crc32.Value;

				if (m_crcCalculator != null)
					return m_crcCalculator.Crc;

				return m_knownCrc;
			}
		}

		/// <summary>
		/// Overrides the Write() method to allow computation of the Crc32 of all the stream.
		/// </summary>
		/// <param name="buffer">An array of bytes to be written into a wrapped stream.</param>
		/// <param name="offset">The zero-based byte offset in buffer at which to begin taking bytes from.</param>
		/// <param name="count">The number of bytes to be written to the current stream.</param>
		public override void Write(byte[] buffer, int offset, int count)
		{
			// The CRC covers the bytes before they reach the wrapped stream, including any that
			// the write then fails on.
			if (m_crc32 != null)
				m_crc32.Process(buffer, offset, count);

			if (m_crcCalculator != null)
				m_crcCalculator.Process(buffer, offset, count);

			base.Write(buffer, offset, count);
		}

		/// <summary>
		/// Unlocks the archive's stream, if it has been locked.
		/// </summary>
		protected override void OnClose()
		{
			if (m_lockArchive)
				m_archive.UnlockStream();

			base.OnClose();
		}
	}
}

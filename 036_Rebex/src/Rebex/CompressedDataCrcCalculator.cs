namespace Rebex
{
	using System.IO;

	using Rebex.IO.Compression;

	/// <summary>
	/// Computes the CRC32 checksum of uncompressed data from the compressed data written to it.
	/// </summary>
	internal class CompressedDataCrcCalculator
	{
		private Stream m_output;
		private ChecksumStream m_checksumStream;

		/// <summary>
		/// Gets the CRC32 checksum of the uncompressed data.
		/// </summary>
		public long Crc => m_checksumStream.Checksum.Value;

		/// <summary>
		/// Initializes a new instance of the <see cref="CompressedDataCrcCalculator"/> class.
		/// </summary>
		/// <param name="entry">Entry whose compression method is used.</param>
		public CompressedDataCrcCalculator(ZipEntryHeader entry)
		{
			m_checksumStream = new ChecksumStream();
			switch (entry.CompressionMethod)
			{
				case CompressionMethod.Stored:
					// Stored data is already uncompressed, so it goes to the checksum directly.
					m_output = m_checksumStream;
					break;
				case CompressionMethod.Deflate:
				case CompressionMethod.Deflate64:
					// The decompressor is opened in write mode: compressed bytes written to it
					// come out decompressed into the checksum stream.
					m_output = new Rebex.IO.Compression.Streams.DecompressionStream(m_checksumStream, Rebex.IO.Compression.Streams.OpenMode.Write, Rebex.IO.Compression.Streams.CompressionFormat.Deflate, entry.CompressionMethod);
					break;
				default:
					// Other methods cannot be decompressed here, so the CRC cannot be derived.
					throw new ZipException("Cannot perform operation. Unsupported compression method.", ArchiveProblemType.InternalError);
			}
		}

		/// <summary>
		/// Processes a block of compressed data.
		/// </summary>
		public void Process(byte[] buffer, int offset, int count)
		{
			m_output.Write(buffer, offset, count);
		}

		/// <summary>
		/// Stream discarding written data, only computing its checksum.
		/// </summary>
		private class ChecksumStream : StreamWrapper
		{
			/// <summary>
			/// Written bytes are only checksummed; the wrapped null stream never receives them.
			/// </summary>
			public Crc32 Checksum { get; private set; }

			public ChecksumStream()
				: base(Stream.Null, false)
			{
				Checksum = new Crc32();
			}

			public override void Write(byte[] buffer, int offset, int count)
			{
				Checksum.Process(buffer, offset, count);
			}
		}
	}
}

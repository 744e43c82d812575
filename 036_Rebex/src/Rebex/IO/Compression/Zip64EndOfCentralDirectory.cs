using System.IO;

namespace Rebex.IO.Compression
{
	// This structure is only used when Zip64 mode is required!
	internal class Zip64EndOfCentralDirectory
	{
		//---- structure metadata ----

		private const uint HDR = 0x06064B50;
		/// <summary>
		/// Fixed part of the record: 4-byte signature, 8-byte size, 2+2 version bytes, two 4-byte
		/// disk numbers and four 8-byte counters, 4+8+4+4+4+4+8*4 = 56.
		/// </summary>
		public const long FixedSize = 56;

		//---- backing file structure ----

		private readonly EndOfCentralDirectory m_zipDir;
		public readonly long Size;
		private long m_sizeOfRecord;
		private VDC m_versionMadeBy;
		private UDC m_s_versionMadeBy;
		private VDC m_versionNeeded;
		private uint m_diskId;
		private uint m_startDir;

		//---- run-time variables ----

		public long LocalEntries; // count of entries in this disk
		public long TotalEntries; // count of entries in all disks
		public long CdSize;       // size of central directory
		public long CdOffset;     // offset to the start of central directory entry
		byte[] m_extensions;

		//---- constructors ----

		public Zip64EndOfCentralDirectory(EndOfCentralDirectory zipDir)
		{
			m_zipDir = zipDir;

			Size = FixedSize; // header size as defined in ZIP64 specification
			// The stored size excludes the leading signature and the size field itself, so 56 - 12
			// = 44.
			m_sizeOfRecord = 44L;
			m_versionMadeBy = VDC.M;
			m_versionNeeded = VDC.M;
			LocalEntries = zipDir.EntriesOnDisk;
			TotalEntries = zipDir.TotalEntries;
			CdSize = zipDir.CentralDirectorySize;
			CdOffset = zipDir.CentralDirectoryOffset;
			m_extensions = new byte[0];
		}

		/// <summary>
		/// The record is expected between startPosition and endPosition, which is where the locator
		/// begins; extensible data is kept as raw bytes and written back unchanged.
		/// </summary>
		public Zip64EndOfCentralDirectory(EndOfCentralDirectory zipDir, long startPosition, long endPosition)
		{
			m_zipDir = zipDir;

			// ensure position
			var posReal = m_zipDir.Stream.Seek(startPosition, SeekOrigin.Begin);
			var posFound = startPosition;

			// verify availability
			var maxOffset = endPosition - FixedSize;
			if (startPosition > maxOffset)
				throw new ZipException(
					"Invalid or corrupted ZIP archive.",
					new ZipException(
						"Offset in ZIP64 end-of-central-directory record refers to illegal position.",
						ArchiveProblemType.CorruptedArchive
					)
				);

			// verify header signature, seek otherwise
			if (HDR != m_zipDir.Stream.IB())
			{
				// The signature was not at the stated offset, so the range up to maxOffset is
				// searched and reading continues from the found position.
				posFound = m_zipDir.Stream.OB(HDR, maxOffset, maxOffset - startPosition);
				if (posFound < 0)
					throw new ZipException(
						"Invalid or corrupted ZIP archive.",
						new ZipException(
							"ZIP archive doesn't contain ZIP64 end-of-central-directory record.",
							ArchiveProblemType.CorruptedArchive
						)
					);
			}

			// read structure
			m_sizeOfRecord = m_zipDir.Stream.JB();
			// A stored size below 44 cannot even cover the fixed fields.
			if (m_sizeOfRecord < FixedSize - 12L)
				throw new ZipException(
					"Invalid or corrupted ZIP archive.",
					new ZipException(
						"Size in ZIP64 end-of-central-directory record is invalid.",
						ArchiveProblemType.CorruptedArchive
					)
				);

			m_versionMadeBy = (VDC)m_zipDir.Stream.ReadByte();
			m_s_versionMadeBy = (UDC)(byte)m_zipDir.Stream.ReadByte();

			m_versionNeeded = (VDC)m_zipDir.Stream.HB();
			m_diskId = m_zipDir.Stream.IB();
			m_startDir = m_zipDir.Stream.IB();

			LocalEntries = m_zipDir.Stream.JB();
			TotalEntries = m_zipDir.Stream.JB();
			CdSize = m_zipDir.Stream.JB();
			CdOffset = m_zipDir.Stream.JB();

			// finalize structure size
			long posEnd = posFound + m_sizeOfRecord;

			// check end of structure
			if (posEnd > endPosition)
				throw new ZipException(
					"Invalid or corrupted ZIP archive.",
					new ZipException(
						"Size in ZIP64 end-of-central-directory record refers beyond the valid position range.",
						ArchiveProblemType.CorruptedArchive
					)
				);

			// store extensions
			if (posEnd == endPosition
				|| (posEnd + 12L == endPosition && m_sizeOfRecord == FixedSize - 12L))
			{
				// no extensions
				m_extensions = new byte[0];
				Size = FixedSize; // ZIP64 EOCD header size
				return;
			}

			// A record size that leaves 12 or more bytes before the locator is extended by the
			// 12 bytes the size field does not count, so Size spans the whole record.
			if (posEnd + 12L <= endPosition)
				posEnd += 12;

			// some extensions are present
			Size = posEnd - posFound;

			// we don't need the memory yet so limit this to 8 MB
			if (Size - FixedSize > 8388608L)
				throw new ZipException(
					"ZIP64 end-of-central-directory record is too long.",
					ArchiveProblemType.UnsupportedFeature
				);

			// read the extensible data
			m_sizeOfRecord = Size - 12L;
			m_extensions = new byte[Size - FixedSize];
			int bytesRead = m_zipDir.Stream.Read(m_extensions, 0, m_extensions.Length);
		}

		//---- file operations ----

		public void Write(Zip64EndOfCentralDirectoryLocator g64)
		{
			// The locator points at this record's start, so the record must be written exactly
			// where the locator says.
			if (m_zipDir.Stream.Position != g64.Position)
				throw new ZipException(
					"Cannot perform operation. Position within the stream is invalid.",
					ArchiveProblemType.InternalError
				);

			// write header
			m_zipDir.Stream.LB(HDR);
			m_zipDir.Stream.MB(m_sizeOfRecord);
			m_zipDir.Stream.WriteByte((byte)m_versionMadeBy);
			m_zipDir.Stream.WriteByte((byte)m_s_versionMadeBy);
			m_zipDir.Stream.KB((byte)m_versionNeeded);
			m_zipDir.Stream.LB(m_diskId);
			m_zipDir.Stream.LB(m_startDir);

			// write directory basic info
			m_zipDir.Stream.MB(LocalEntries);
			m_zipDir.Stream.MB(TotalEntries);
			m_zipDir.Stream.MB(CdSize);
			m_zipDir.Stream.MB(CdOffset);

			// write extension (if any)
			if (m_extensions.Length > 0)
				m_zipDir.Stream.Write(m_extensions, 0, m_extensions.Length);

			// The record is already written when this check throws, so the stream holds a partial
			// tail.
			if (TotalEntries > int.MaxValue)
				throw new ZipException(
					"Too many entries in the ZIP archive.",
					ArchiveProblemType.UnsupportedFeature
				);

			// The locator must directly follow the record, because the reader looks for it 20
			// bytes before the end-of-central-directory record.
			g64.Write();
		}
	}
}

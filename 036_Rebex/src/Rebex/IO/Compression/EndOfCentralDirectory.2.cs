using System;

namespace Rebex.IO.Compression
{

	// END OF CENTRAL DIRECTORY RECORD
	// Size: 22 + (Comment length)
	internal class EndOfCentralDirectory
	{
		//---- structure metadata ----

		private const uint HDR = 0x06054B50;
		private const uint Size = 22;
		/// <summary>
		/// 16-bit counters saturate at this value, which also marks that the real count lives in
		/// the ZIP64 record.
		/// </summary>
		private const uint MaxEntryCount = 65535;

		//---- metadata ----

		private readonly EDC m_owner;

		//---- backing file structure ----

		private ushort m_disk; // number of this disk (16-bit)
		private ushort m_firstDisk; // number of first disk (16-bit)
		private long m_local; // number of entries in this disk (64-bit)
		private long m_total; // total number of entries (64-bit)
		private long m_cdSize; // central directory size (64-bit)
		private long m_startOffset; // offset of central directory (64-bit)
		private ushort m_commentSize; // size of related comment (16-bit)
		private string m_comment; // actual comment
		private byte[] m_s_comment; // actual comment (bytes)

		//---- Zip64 extension support (engage if any Zip64 neccessity will apply) ----

		private Zip64EndOfCentralDirectory m_f64;
		private Zip64EndOfCentralDirectoryLocator m_g64;

		//---- more run-time properties ----

		private long m_position;
		private bool m_dirty;
		private bool m_extended;
		public readonly long ArchiveOffset;

		//---- constructors ----

		public EndOfCentralDirectory(EDC owner, bool initInMemory)
		{
			m_owner = owner;

			if (initInMemory)
			{
				m_comment = string.Empty;

				// read only option here
				if (m_owner.A.YB && m_owner.A.IsReadOnly == false)
				{
					// write empty structure into the stream
					long newPos = Stream.Seek(0, System.IO.SeekOrigin.Begin);
					// A new writable archive gets an empty closing record at offset 0 so the
					// stream is a valid empty ZIP at once.
					Write(true);
				}

				return;
			}

			// check the buffer size
			if (Stream.Length < Size)
				throw new ZipException(
					"Invalid or corrupted ZIP archive.",
					new ZipException(
						"ZIP archive is too short.",
						ArchiveProblemType.CorruptedArchive
					)
				);

			//100% assuming, that only one central directory exists in the entrie file

			// find central directory
			long headerPos = Stream.OB(HDR, Stream.Length - Size, 65535L);
			if (headerPos >= 0)
			{
				// signature is part of fixed-length structure
				m_position = headerPos;

				// read basic fixed-length info
				m_disk = Stream.HB();
				m_firstDisk = Stream.HB();
				m_local = Stream.HB();
				m_total = Stream.HB();

				// Counts are compared before the ZIP64 values replace them; the 16-bit fields must
				// already match.
				if (EntriesOnDisk != TotalEntries)
					throw new ZipException(
						"Invalid or corrupted ZIP archive.",
						new ZipException(
							"This disk entries count and total entries count differ in the end-of-central-directory record.",
							ArchiveProblemType.CorruptedArchive
						)
					);

				m_cdSize = Stream.IB();
				m_startOffset = Stream.IB();
				m_commentSize = Stream.HB();

				// read the string (will do basic check for stream length)
				if (Stream.Z < m_commentSize)
					throw new ZipException(
						"Invalid or corrupted ZIP archive.",
						new ZipException(
							"ZIP comment length refers beyond the stream.",
							ArchiveProblemType.CorruptedArchive
						)
					);
				m_comment = Stream.NB(
					out m_s_comment,
					m_commentSize,
					ZipArchiveOptions.A
				);
				// Bytes after the comment mean trailing data not described by the archive.
				if (Stream.Position != Stream.Length)
					// are there more data unknown data in it?
					m_extended = true;

				// advance search position and ensure potential Zip64 directory exists
				long posOffset = headerPos - Zip64EndOfCentralDirectoryLocator.Size;

				// sufficient length? 
				if (RequiresZip64 || Zip64EndOfCentralDirectoryLocator.IsValid(this, posOffset))
				{
					// try deserializing the Zip structure
					m_g64 = new Zip64EndOfCentralDirectoryLocator(this, posOffset);
					// The locator's start position bounds the search range of the ZIP64 record.
					m_f64 = new Zip64EndOfCentralDirectory(this, m_g64.Position, posOffset);

					// copy variables
					m_local = m_f64.LocalEntries;
					m_total = m_f64.TotalEntries;
					m_cdSize = m_f64.CdSize;
					m_startOffset = m_f64.CdOffset;
				}

				// locate zip position (should be all the same as legacy)
				if (m_f64 == null)
					ArchiveOffset = headerPos - CentralDirectorySize - CentralDirectoryOffset;
				else
					ArchiveOffset = posOffset - m_f64.Size - CentralDirectorySize
						- CentralDirectoryOffset;

				if (ArchiveOffset < 0)
					throw new ZipException(
						"Invalid or corrupted ZIP archive.",
						new ZipException(
							"ZIP archive start position refers beyond the stream.",
							ArchiveProblemType.CorruptedArchive
						)
					);

				if (ArchiveOffset > 0)
					// extra unknown data at the beginning
					m_extended = true;

				// not supported features
				if (m_disk > 0 || m_firstDisk > 0)
					throw new ZipException(
						"Multidisk archives are not supported.",
						ArchiveProblemType.UnsupportedFeature
					);
			}
			else
				throw new ZipException(
					"Invalid or corrupted ZIP archive.",
					new ZipException(
						"ZIP archive doesn't contain central directory structure.",
						ArchiveProblemType.CorruptedArchive
					)
				);
		}

		//---- utilities ----

		internal bool HasExtraData => m_extended;

		internal FCC Stream => m_owner.I;

		private bool RequiresZip64
		{
			get
			{
				// Zip64 is needed once any 32-bit field would saturate or the entry count reaches
				// 65535.
				if (m_cdSize < uint.MaxValue && m_startOffset < uint.MaxValue)
					return m_total >= MaxEntryCount;

				return true;
			}
		}

		private Zip64EndOfCentralDirectory Zip64Record
		{
			get
			{
				// Values are refreshed from the legacy fields on every access so the ZIP64 record
				// never writes stale counts.
				m_f64 ??= new Zip64EndOfCentralDirectory(this);

				m_f64.LocalEntries = m_local;
				m_f64.TotalEntries = m_total;
				m_f64.CdSize = m_cdSize;
				m_f64.CdOffset = m_startOffset;

				return m_f64;
			}
		}

		private Zip64EndOfCentralDirectoryLocator Zip64Locator
		{
			get
			{
				m_g64 ??= new Zip64EndOfCentralDirectoryLocator(this);

				// The ZIP64 record is written right after the central directory, so the locator
				// points there.
				m_g64.Position = CentralDirectoryEnd;

				return m_g64;
			}
		}

		public long EntriesOnDisk => m_local;

		/// <summary>
		/// Saturation depends on the total count so both counts switch to 65535 together.
		/// </summary>
		public ushort EntriesOnDisk16 => m_total < MaxEntryCount ? (ushort)m_local : (ushort)MaxEntryCount;

		public long TotalEntries => m_total;

		public ushort TotalEntries16 => m_total < MaxEntryCount ? (ushort)m_total : (ushort)MaxEntryCount;

		public void AddEntries(long delta)
		{
			m_local += delta;
			m_total += delta;
		}

		public long CentralDirectorySize
		{
			get
			{
				return m_cdSize;
			}
			set
			{
				m_cdSize = value;
			}
		}

		public uint CentralDirectorySize32 => m_cdSize < uint.MaxValue ? (uint)m_cdSize : uint.MaxValue;

		public long CentralDirectoryOffset
		{
			get
			{
				return m_startOffset;
			}
			set
			{
				m_startOffset = value;
			}
		}

		public uint CentralDirectoryOffset32 => m_startOffset < uint.MaxValue ? (uint)m_startOffset : uint.MaxValue;

		public long CentralDirectoryStart => ArchiveOffset + CentralDirectoryOffset;

		public long CentralDirectoryEnd => CentralDirectoryStart + CentralDirectorySize;

		private long RecordPosition
		{
			get
			{
				// With Zip64 the 56+ byte record and the 20-byte locator sit between the central
				// directory and this record.
				if (RequiresZip64)
					return CentralDirectoryEnd + Zip64Record.Size + Zip64EndOfCentralDirectoryLocator.Size;

				return CentralDirectoryEnd;
			}
		}

		public long ArchiveEnd => RecordPosition + Size + m_commentSize;

		public bool IsDirty => m_dirty;

		public string Comment
		{
			get
			{
				return m_comment;
			}
			set
			{
				if (value == null)
					value = string.Empty;

				// no change
				if (m_comment == value)
					return;

				int byteLen = ZipArchiveOptions.A.GetByteCount(value);
				// The record stores the comment length in 16 bits.
				if (byteLen > ushort.MaxValue)
					throw new ArgumentException(
						"Comment is too long.",
						nameof(value)
					);

				// store internal and mark dirty
				m_comment = value;
				// Cached bytes are dropped so CommentBytes re-encodes the new text.
				m_s_comment = null;
				m_commentSize = (ushort)byteLen;

				// rewrite only if writeable
				if (m_owner.A.YB)
					WriteComment(true);
				else
					m_dirty = true;
			}
		}

		private byte[] CommentBytes
		{
			get
			{
				m_s_comment ??= ZipArchiveOptions.A.GetBytes(m_comment);

				return m_s_comment;
			}
		}

		//---- file operations ----

		public void Write(bool fixStreamLength)
		{
			if (RequiresZip64)
			{
				if (m_owner.A.Options.Zip64Mode == Zip64Mode.Never)
					throw new ZipException(
						"Unable to save file without the Zip64 extension (archive is too large).",
						ArchiveProblemType.OperationFailure
					);

				Zip64Record.Write(Zip64Locator);
			}

			// Callers must have positioned the stream right after the central directory, and after
			// the ZIP64 records when present.
			if (Stream.Position != RecordPosition)
				throw new ZipException(
					"Cannot perform operation. Position within the stream is invalid.",
					ArchiveProblemType.InternalError
				);

			// store absolute position in the file structure
			m_position = RecordPosition;

			// write fixed length info
			Stream.LB(HDR);
			Stream.KB(m_disk);
			Stream.KB(m_firstDisk);
			Stream.KB(EntriesOnDisk16);
			Stream.KB(TotalEntries16);
			Stream.LB(CentralDirectorySize32);
			Stream.LB(CentralDirectoryOffset32);
			Stream.KB(m_commentSize);

			// write comment
			if (m_commentSize > 0)
				Stream.Write(CommentBytes, 0, m_commentSize);

			// enforce empty kept space
			if (fixStreamLength)
			{
				Stream.SetLength(Stream.Position);
				Stream.Flush();
			}

			// clear dirty
			m_dirty = false;
		}

		public void WriteComment(bool delFlush)
		{
			// save changes
			long posHVF = Stream.Seek(m_position + Size - 2, System.IO.SeekOrigin.Begin);

			Stream.KB(m_commentSize);

			if (m_commentSize > 0)
				Stream.Write(CommentBytes, 0, m_commentSize);

			// enforce empty kept space
			if (delFlush)
			{
				Stream.SetLength(Stream.Position);
				Stream.Flush();
			}

			// clear dirty
			m_dirty = false;
		}
	}
}

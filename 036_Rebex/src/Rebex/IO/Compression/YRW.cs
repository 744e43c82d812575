using System;
using System.IO;

namespace Rebex.IO.Compression
{
	/// <summary>
	/// Represents the end-of-central-directory record of a ZIP archive.
	/// </summary>
	internal class YRW
	{
		/// <summary>
		/// Signature of the record.
		/// </summary>
		private const uint Signature = 0x06054b50;

		/// <summary>
		/// Size of the header should store.
		/// </summary>
		private const uint HeaderLength = 22;

		/// <summary>
		/// Maximum length of archive comment
		/// </summary>
		private const uint MaxLength = 0xffff;

		private readonly ZRW _file;

		private bool _dirtyFlag;

		// local disk number
		private ushort _diskNumber;

		// directory start disk
		private ushort _startDiskNumber;

		// entries in this disk
		private long _thisDiskEntries;

		// entries in total
		private long _totalEntries;

		// central directory length
		private long _centralDirectoryLength;

		// central directory offset
		private long _centralDirectoryPosition;

		// comment length in bytes
		private ushort _commentLength;

		// String representation of store comment
		private string _comment;

		// Byte representation of store comment
		private byte[] _commentBytes;

		private ERW _locator;
		private TRW _zip64EndOfCentralDirectory;

		// position of the end-of-central-directory record
		private long _headerPosition;

		// extraneous data before or after the archive
		private bool _strangeStructure;

		/// <summary>
		/// Location of the start of the archive within the stream.
		/// </summary>
		public readonly long ArchiveStartPosition;

		/// <summary>
		/// Gets a value indicating whether the archive is preceded or followed by extraneous data.
		/// </summary>
		internal bool HasStrangeStructure
		{
			get { return _strangeStructure; }
		}

		/// <summary>
		/// Gets the zip64 end-of-central-directory record filled with the current values.
		/// </summary>
		private TRW Zip64Data
		{
			get
			{
				// The record is created lazily, but the counts and offsets are copied on every
				// access so it never holds stale values.
				if (_zip64EndOfCentralDirectory == null)
					_zip64EndOfCentralDirectory = new TRW(this);

				// recheck /w updated endofcentraldirectory
				_zip64EndOfCentralDirectory.ThisDiskEntries = _thisDiskEntries;
				_zip64EndOfCentralDirectory.TotalEntries = _totalEntries;
				_zip64EndOfCentralDirectory.LengthOfCentralDirectory = _centralDirectoryLength;
				_zip64EndOfCentralDirectory.PositionOfCentralDirectory = _centralDirectoryPosition;

				return _zip64EndOfCentralDirectory;
			}
		}

		/// <summary>
		/// Gets the zip64 end-of-central-directory locator pointing behind the central directory.
		/// </summary>
		private ERW Locator
		{
			get
			{
				if (_locator == null)
					_locator = new ERW(this);

				// The locator's target is recomputed on each access, because the directory end
				// moves whenever its length or offset changes.
				_locator.EocdStart = CentralDirectoryEnd;

				return _locator;
			}
		}

		/// <summary>
		/// Gets total number of entries in this disk.
		/// </summary>
		public long LongThisDiskEntries
		{
			get { return _thisDiskEntries; }
		}

		/// <summary>
		/// Gets number of entries in this disk as a 16-bit value.
		/// <para>
		/// If the total number of entries doesn't fit, value 65535 is
		/// returned.
		/// </para>
		/// </summary>
		public ushort IntThisDiskEntries
		{
			// This compares the total count, not this disk's count. While the two counts are
			// equal, both 16-bit fields therefore switch to 65535 at the same point.
			get { return _totalEntries < 0xffff ? (ushort) _thisDiskEntries : (ushort) 0xffff; }
		}

		/// <summary>
		/// Gets total number of entries accross all disks in this archive.
		/// </summary>
		public long LongDiskTotalEntries
		{
			get { return _totalEntries; }
		}

		/// <summary>
		/// Gets total number of entries accross all disks.
		/// <para>
		/// If there are more entries than 65534, value 65535 is
		/// returned. See <see cref="LongDiskTotalEntries"/> for the
		/// exact value.
		/// </para>
		/// </summary>
		public ushort IntDiskTotalEntries
		{
			// A total of exactly 65535 is also written as 65535. The field then carries the marker
			// value, and Zip64LargeFile requires the zip64 record.
			get { return _totalEntries >= 0xffff ? (ushort) 0xffff : (ushort) _totalEntries; }
		}

		/// <summary>
		/// Adds the specified number to both entry counts.
		/// </summary>
		/// <param name="value">Number of entries to add.</param>
		public void AddDiskEntriesBonus(long value)
		{
			_thisDiskEntries += value;
			_totalEntries += value;
		}

		/// <summary>
		/// Gets or sets length of central directory.
		/// </summary>
		public long CentralDirectoryLength
		{
			get { return _centralDirectoryLength; }
			set { _centralDirectoryLength = value; }
		}

		/// <summary>
		/// Gets the length of the central directory.
		/// </summary>
		/// <remarks>
		/// Returns 0xffffffff when the length can not be stored as a
		/// 32 bit unsigned integer.
		/// </remarks>
		public uint IntCentralDirectoryLength
		{
			get
			{
				return _centralDirectoryLength < 0xffffffff
					? (uint) _centralDirectoryLength
					: 0xffffffff;
			}
		}

		/// <summary>
		/// Gets or sets the offset of the central directory relative
		/// to the archive start.
		/// </summary>
		public long PositionCentralDirectory
		{
			get { return _centralDirectoryPosition; }
			set { _centralDirectoryPosition = value; }
		}

		/// <summary>
		/// Gets the offset of the central directory as a 32 bit value.
		/// </summary>
		public uint IntCentralDirectoryPosition
		{
			get
			{
				return _centralDirectoryPosition < 0xffffffff
					? (uint) _centralDirectoryPosition
					: 0xffffffff;
			}
		}

		/// <summary>
		/// Gets the position of the start of the central directory
		/// within the stream.
		/// </summary>
		public long CentralDirectoryStart
		{
			get { return ArchiveStartPosition + PositionCentralDirectory; }
		}

		/// <summary>
		/// Gets the position of the end of the central directory
		/// within the stream.
		/// </summary>
		public long CentralDirectoryEnd
		{
			get { return CentralDirectoryStart + CentralDirectoryLength; }
		}

		/// <summary>
		/// Gets the offset of the start of the actual end of central
		/// directory record (behind the zip64 records if present).
		/// </summary>
		private long HeaderStart
		{
			// Behind the directory come the zip64 record and then the 20-byte locator; only after
			// them does this 32-bit record start.
			get { return Zip64LargeFile ? CentralDirectoryEnd + Zip64Data.TotalLength + 20 : CentralDirectoryEnd; }
		}

		/// <summary>
		/// Gets the offset of the end of this header.
		/// </summary>
		public long HeaderEnd
		{
			get { return HeaderStart + HeaderLength + _commentLength; }
		}

		/// <summary>
		/// Determines whether the store has something new that needs to
		/// be written to the stream.
		/// </summary>
		public bool IsDirty
		{
			get { return _dirtyFlag; }
		}

		#region comment -------------------------------------------------

		/// <summary>
		/// Gets or sets a string representing the comment for the ZIP
		/// archive.
		/// </summary>
		public string Comment
		{
			get { return _comment; }
			set
			{
				if (value == null)
					value = string.Empty;

				// Setting the same text again skips both the encoding and the write to disk.
				if (_comment == value)
					return;

				// The limit applies to the encoded byte count, since the record stores a 16-bit
				// byte length, not a character count.
				int byteLength = ZipArchiveOptions.DefaultEncoding.GetByteCount(value);
				if (byteLength > MaxLength)
				{
					throw new ArgumentException(
						"Comment is too long.", "value");
				}

				_comment = value;
				// Clearing the cache forces CommentBytes to encode the new text the next time it
				// is read.
				_commentBytes = null;
				_commentLength = (ushort) byteLength;

				// A writeable archive rewrites the comment on disk at once. Otherwise the change
				// is only marked, to be written by a later update.
				if (_file.Archive.IsWriteable)
					UpdateComment(true);
				else
					_dirtyFlag = true;
			}
		}

		/// <summary>
		/// Gets byte representation of the comment.
		/// </summary>
		private byte[] CommentBytes
		{
			get
			{
				if (_commentBytes == null)
					_commentBytes = ZipArchiveOptions.DefaultEncoding.GetBytes(_comment);

				return _commentBytes;
			}
		}

		#endregion

		// -----------------------------------------------------------------

		/// <summary>
		/// Initializes a new instance of the <see cref="YRW"/> class.
		/// </summary>
		/// <remarks>
		/// <para>
		/// Unless an empty store is requested, the function tries to
		/// locate and read existing end-of-central-directory record.
		/// </para>
		/// </remarks>
		/// <param name="file">Associated archive file.</param>
		/// <param name="writeable">Initialize an empty store.</param>
		/// <exception cref="ZipException">Corrupted data.
		/// </exception>
		public YRW(
			ZRW file, 
			bool writeable
			)
		{
			_file = file;

			if (writeable)
			{
				_comment = string.Empty;
				if (_file.Archive.IsWriteable &&
				    !_file.Archive.IsReadOnly)
				{
					// A new empty store writes its record at offset 0, because the central
					// directory is empty and the header start is 0.
					stream.Seek(0, SeekOrigin.Begin);

					// issue update to disk
					UpdateFields(true);
				}
			}
			else
			{
				// note: at least one eocd signature must be found
				// within the last 0xffff + HeaderLength bytes of
				// the data stream

				if (stream.Length < HeaderLength)
				{
					// Even an archive with no entries needs the 22-byte record, so anything
					// shorter cannot be a ZIP archive.
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("ZIP archive is too short.", ArchiveProblemType.CorruptedArchive));
				}

				// locate end of central directory record

				_headerPosition = stream.LocateSignature(
					Signature,
					stream.Length - HeaderLength,
					MaxLength - HeaderLength
					);

				if (_headerPosition < 0)
				{
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("ZIP archive doesn't contain central directory structure.", ArchiveProblemType.CorruptedArchive));
				}

				_diskNumber = stream.ReadUInt16();
				_startDiskNumber = stream.ReadUInt16();

				if (_diskNumber > 0 || _startDiskNumber > 0)
				{
					throw new ZipException("Multidisk archives are not supported.", ArchiveProblemType.UnsupportedFeature);
				}

				_thisDiskEntries = stream.ReadUInt16();
				_totalEntries = stream.ReadUInt16();

				_centralDirectoryLength = stream.ReadUInt32();
				_centralDirectoryPosition = stream.ReadUInt32();

				_commentLength = stream.ReadUInt16();

				// Remaining is taken after the fixed fields are read. A declared comment that runs
				// past the end of the stream means the record is damaged.
				if (stream.Remaining < _commentLength)
				{
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("ZIP comment length refers beyond the stream.", ArchiveProblemType.CorruptedArchive));
				}

				_comment = stream.ReadString(
					out _commentBytes,
					_commentLength,
					ZipArchiveOptions.DefaultEncoding
					);

				// we are at (or beyond) the end of the
				// eocd, typically (although not always) at the
				// end of the file
				if (stream.Position != stream.Length)
				{
					// there is extraneous data at the end of
					// the file (after the end of eocd
					// record) - notify caller app

					_strangeStructure = true;
				}

				// zip64 stuff

				long absoluteZip64Header = _headerPosition - 20;

				// Note: The zip64 locator is always located
				// directly 20 bytes before the 32 bit EOCD record.
				if (Zip64LargeFile || ERW.IsHeader(this, absoluteZip64Header))
				{
					// The values read from the zip64 record replace the saturated 16-bit and
					// 32-bit values read above. The checks below then use the real counts and
					// offsets.
					_locator = new ERW(this, absoluteZip64Header);
					_zip64EndOfCentralDirectory = new TRW(this, _locator.EocdStart, absoluteZip64Header);

					_thisDiskEntries = _zip64EndOfCentralDirectory.ThisDiskEntries;
					_totalEntries = _zip64EndOfCentralDirectory.TotalEntries;
					_centralDirectoryLength = _zip64EndOfCentralDirectory.LengthOfCentralDirectory;
					_centralDirectoryPosition = _zip64EndOfCentralDirectory.PositionOfCentralDirectory;
				}

				// The newer-format check runs first, so that an archive that needs unsupported
				// features is reported as unsupported rather than as corrupted.
				if (_thisDiskEntries != _totalEntries)
				{
					CheckCompatibility();
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("This disk entries count and total entries count differ in the end-of-central-directory record.", ArchiveProblemType.CorruptedArchive));
				}

				// location of zip archive embedded in
				// the actual stream
				if (_zip64EndOfCentralDirectory == null)
				{
					// Without zip64, the central directory ends right where this record begins. So
					// subtracting its length and its stored offset gives where the archive starts
					// in the stream. Example: record at 1100, directory length 100, offset 900
					// gives a start of 100, which means 100 bytes of prefix data.
					ArchiveStartPosition = _headerPosition - CentralDirectoryLength - PositionCentralDirectory;
				}
				else
				{
					// With zip64, the directory ends where the zip64 record begins: its total
					// length before the locator, which sits 20 bytes before this record.
					ArchiveStartPosition = absoluteZip64Header - _zip64EndOfCentralDirectory.TotalLength - CentralDirectoryLength - PositionCentralDirectory;
				}
				// A negative start means the stored length and offset point before the beginning
				// of the stream.
				if (ArchiveStartPosition < 0)
				{
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("ZIP archive start position refers beyond the stream.", ArchiveProblemType.CorruptedArchive));
				}

				if (ArchiveStartPosition > 0)
				{
					// archive is preceded by extraneous data
					// => notify application
					_strangeStructure = true;
				}
			}
		}

		/// <summary>
		/// Gets a value indicating whether it is necessary to store
		/// zip64 records for this archive.
		/// </summary>
		private bool Zip64LargeFile
		{
			// Any of these limits forces zip64 records, because the 32-bit record can only hold
			// the marker values 0xffffffff and 0xffff.
			get { return _centralDirectoryLength >= 0xffffffff || _centralDirectoryPosition >= 0xffffffff || _totalEntries >= 0xffff; }
		}

		/// <summary>
		/// Gets the stream of the associated archive file.
		/// </summary>
		internal ZUW stream
		{
			get { return _file.stream; }
		}

		#region Update --------------------------------------------------

		/// <summary>
		/// Saves persisted fields to the underlying stream.
		/// </summary>
		/// <remarks>Should only be called while saving file entries.
		/// </remarks>
		/// <param name="truncateFlag"><b>true</b> to truncate the stream after this operation.</param>
		/// <exception cref="ZipException">The position in
		/// the stream is invalid or zip64 extension is required but disabled.
		/// </exception>
		public void UpdateFields(bool truncateFlag)
		{
			// zip64 updates must be done beforehand, because the size
			// of store itself depends on it
			if (Zip64LargeFile)
			{
				if (_file.Archive.Options.Zip64Mode == Zip64Mode.Never)
				{
					throw new ZipException("Unable to save file without the Zip64 extension (archive is too large).", ArchiveProblemType.OperationFailure);
				}
				// The zip64 record and the locator are written first. Their size moves
				// HeaderStart, so the position check below expects them to be already on disk.
				Zip64Data.StoreIn(Locator);
			}

			// ///////////////////////////////////////////////////////

			// overwrite the header - check if we are on the right
			// position in the stream
			if (stream.Position != HeaderStart)
			{
				throw new ZipException("Cannot perform operation. Position within the stream is invalid.", ArchiveProblemType.InternalError);
			}

			// The position is remembered so that UpdateComment can later seek back to the comment
			// length field.
			_headerPosition = HeaderStart;

			stream.WriteUInt32(Signature);
			stream.WriteUInt16(_diskNumber);
			stream.WriteUInt16(_startDiskNumber);
			stream.WriteUInt16(IntThisDiskEntries);
			stream.WriteUInt16(IntDiskTotalEntries);
			stream.WriteUInt32(IntCentralDirectoryLength);
			stream.WriteUInt32(IntCentralDirectoryPosition);

			// comment size
			stream.WriteUInt16(_commentLength);
			// comment bytes
			if (_commentLength > 0)
				this.stream.Write(CommentBytes, 0, _commentLength);

			// end comment

			// Length may be lower than position, SetLength adds zeroes
			if (truncateFlag)
			{
				// Truncating removes any leftover bytes from an older, longer comment. If the
				// stream is shorter than the position, SetLength pads it instead.
				stream.SetLength(stream.Position);
				// EndOfCentralDirectory needs to be flushed
				stream.Flush();
			}

			// Once the record has been written, the change marked by the Comment setter no longer
			// needs saving.
			_dirtyFlag = false;
		}

		#endregion

		/// <summary>
		/// Checks if there are presented newer format versions features.
		/// </summary>
		/// <exception cref="ZipException">Archive has newer version
		/// than this class can parse.</exception>
		public void CheckCompatibility()
		{
			AMW minimumRequired = _zip64EndOfCentralDirectory != null
				? _zip64EndOfCentralDirectory.MinimumCompatibility
				: AMW.Zip32;

			// Any required version above 45 is treated as unsupported.
			if ((ushort) minimumRequired > 45)
			{
				throw new ZipException(
					minimumRequired == AMW.OfficellyNotDocumented
						? "This file uses PKWARE's proprietary encryption algorithm."
						: StringUtil.Format("This file uses unsupported features introduced in ZIP format version '{0}'.", (int)(ushort)minimumRequired),
					ArchiveProblemType.UnsupportedFeature
				);
			}
		}

		#region update comment -------------------------------------------

		/// <summary>
		/// Writes the file comment to the underlying stream.
		/// </summary>
		/// <param name="truncateFlag"><b>true</b> to truncate the stream after this operation.</param>
		public void UpdateComment(bool truncateFlag)
		{
			// The comment length field is the last 2 bytes of the fixed 22-byte part, so the seek
			// lands at offset 20 within the record.
			stream.Seek(_headerPosition + HeaderLength - 2, SeekOrigin.Begin);

			// comment size
			stream.WriteUInt16(_commentLength);
			// comment bytes
			if (_commentLength > 0)
				this.stream.Write(CommentBytes, 0, _commentLength);
			// end comment

			// /////////////////////////////////////////////////////////

			// truncate or flush
			if (truncateFlag)
			{
				// Length may be lower than position
				stream.SetLength(stream.Position);
				// EndOfCentralDirectory needs to be flushed
				stream.Flush();
			}

			// /////////////////////////////////////////////////////////

			// mark as clean
			_dirtyFlag = false;
		}

		#endregion
	}
}

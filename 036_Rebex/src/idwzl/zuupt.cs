/*
 * Reads and writes the ZIP end-of-central-directory record with its ZIP64 record and locator, and
 * works out from them where the archive and its central directory lie in the storage stream.
 * EndOfCentralDirectory's reading constructor finds the classic record's signature near the end of
 * the stream and reads its fields and comment. When a field is saturated or a locator signature
 * sits just before the record, it reads the locator and ZIP64 record and takes the 64-bit counts
 * from there. Writing runs the other way: Write emits the ZIP64 record, which then writes the
 * locator, when RequiresZip64 holds, and then the classic record, capping each 16- or 32-bit field
 * at its maximum. Each writer requires the stream to be positioned exactly where its structure
 * belongs, and throws otherwise.
 */
using System;
using System.IO;
using Rebex;
using Rebex.IO.Compression;

namespace idwzl
{
	#region Zip64 extensions
	// ZIP64 end-of-central-directory record
	internal class Zip64EocdRecord
	{
		#region Constants

		/// <summary>
		/// Checked when reading and written first by Write.
		/// </summary>
		private const uint Signature = 0x06064b50;

		/// <summary>
		/// Structure length.
		/// </summary>
		public const long StructureLength = 56L;

		#endregion

		private readonly EndOfCentralDirectory eocd;

		/// <summary>
		/// Full length in the stream, including extensible data. It equals StructureLength (56 = 4
		/// signature + 8 size + 4 version bytes + 8 disk numbers + 32 for four 64-bit values) when
		/// there is no extensible data.
		/// </summary>
		public readonly long TotalLength;
		/// <summary>
		/// The stored size field excludes the leading 12 bytes of signature and size field, so a
		/// record with no extensible data stores 44 (56 − 12).
		/// </summary>
		private long recordSize;
		private dainr versionMadeBy;
		private yrkmi madeByPlatform;
		public dainr VersionNeeded;
		private yrkmi neededPlatform;
		private uint diskNumber;
		private uint centralDirectoryDisk;
		public long EntriesOnDisk;
		public long TotalEntries;
		public long CentralDirectorySize;
		public long CentralDirectoryOffset;
		private byte[] extensibleData;

		/// <summary>
		/// Starts a record with no extensible data. The counts copied here are overwritten by the
		/// owner's Zip64Record getter on every access.
		/// </summary>
		public Zip64EocdRecord(EndOfCentralDirectory owner)
		{
			eocd = owner;
			TotalLength = StructureLength;
			recordSize = 44;
			versionMadeBy = dainr.jfrnj;
            VersionNeeded = dainr.jfrnj;
            EntriesOnDisk = owner.EntriesOnDisk;
            TotalEntries = owner.TotalEntries;
            CentralDirectorySize = owner.CentralDirectorySize;
            CentralDirectoryOffset = owner.CentralDirectoryOffset;
            extensibleData = new byte[0];
        }

        public Zip64EocdRecord(EndOfCentralDirectory owner, long recordOffset, long locatorPosition)
        {
            eocd = owner;
            eocd.ArchiveStream.Seek(recordOffset, SeekOrigin.Begin);

            long actualLocation = recordOffset;
            // The latest start at which the 56-byte fixed part still ends at or before the
            // locator. For example, a locator at 1000 gives 944.
            long maxLocation = locatorPosition - StructureLength;

            if (recordOffset > maxLocation)
            {
                throw new ZipException("Invalid or corrupted ZIP archive.",
                    new ZipException("Offset in ZIP64 end-of-central-directory record refers to illegal position.", ArchiveProblemType.CorruptedArchive));
            }

            if (Signature != eocd.ArchiveStream.iundb())
            {
                // When the signature is not at the stated offset, ArchiveStream.lqryr is asked for
                // it within the range ending at maxLocation; a negative result is treated as not
                // found.
                actualLocation = eocd.ArchiveStream.lqryr(Signature, maxLocation, maxLocation - recordOffset);
                if (actualLocation < 0)
                {
                    throw new ZipException("Invalid or corrupted ZIP archive.",
                        new ZipException("ZIP archive doesn't contain ZIP64 end-of-central-directory record.", ArchiveProblemType.CorruptedArchive));
                }
            }

            recordSize = eocd.ArchiveStream.awzvy();
            if (recordSize < 44)
            {
                throw new ZipException("Invalid or corrupted ZIP archive.",
                    new ZipException("Size in ZIP64 end-of-central-directory record is invalid.", ArchiveProblemType.CorruptedArchive));
            }

            // Each version value and its platform take one byte, in the same order that Write
            // uses.
            versionMadeBy = (dainr)(ushort)eocd.ArchiveStream.ReadByte();
            madeByPlatform = (yrkmi)(byte)eocd.ArchiveStream.ReadByte();
            VersionNeeded = (dainr)(ushort)eocd.ArchiveStream.ReadByte();
            neededPlatform = (yrkmi)(byte)eocd.ArchiveStream.ReadByte();
            diskNumber = eocd.ArchiveStream.iundb();
            centralDirectoryDisk = eocd.ArchiveStream.iundb();
            EntriesOnDisk = eocd.ArchiveStream.awzvy();
            TotalEntries = eocd.ArchiveStream.awzvy();
            CentralDirectorySize = eocd.ArchiveStream.awzvy();
            CentralDirectoryOffset = eocd.ArchiveStream.awzvy();

            // actualLocationEnd adds the stored size to the record's start, as if the size counted
            // the whole record.
            long actualLocationEnd = actualLocation + recordSize;
            if (actualLocationEnd > locatorPosition)
            {
                throw new ZipException("Invalid or corrupted ZIP archive.",
                    new ZipException("Size in ZIP64 end-of-central-directory record refers beyond the valid position range.", ArchiveProblemType.CorruptedArchive));
            }

            // The record is accepted as exactly fixed-size whether the stored size excludes the 12
            // leading bytes (spec, with a size of 44) or includes them. In both cases no
            // extensible data is kept.
            if (actualLocationEnd == locatorPosition
                || (actualLocationEnd + 12 == locatorPosition && recordSize == 44))
            {
                extensibleData = new byte[0];
                TotalLength = StructureLength;
            }
            else
            {
                // When the record ends 12 or more bytes before the locator, the stored size is
                // taken as excluding the 12 leading bytes. TotalLength then spans through the
                // locator position's gap.
                if (actualLocationEnd + 12 <= locatorPosition)
                {
                    // Example: record at 900 with stored size 60 and locator at 972 gives end 960.
                    // Since 960 + 12 ≤ 972, the end becomes 972, TotalLength is 72, recordSize is
                    // 60, and 16 bytes of extensible data are read.
                    actualLocationEnd += 12;
                }

                TotalLength = actualLocationEnd - actualLocation;

                // Extensible data beyond 8,388,608 bytes (8 MiB) is refused rather than buffered.
                if (TotalLength - StructureLength > 8388608L)
                    throw new ZipException("ZIP64 end-of-central-directory record is too long.", ArchiveProblemType.UnsupportedFeature);

                // Re-derived from TotalLength, so Write stores a size that excludes the leading 12
                // bytes.
                recordSize = TotalLength - 12;
                extensibleData = new byte[TotalLength - StructureLength];

                // ljhje.ytqmg receives the whole buffer and its length to fill from the stream.
                ljhje.ytqmg(eocd.ArchiveStream, extensibleData, 0, extensibleData.Length);
            }
        }

        /// <summary>
        /// Must be called with the stream at the locator's RecordOffset, which the owner sets to
        /// CentralDirectoryEnd. The locator is then written directly after the record.
        /// </summary>
        public void Write(Zip64EocdLocator locator)
		{
            if (this.eocd.ArchiveStream.Position != locator.RecordOffset)
            {
                throw new ZipException("Cannot perform operation. Position within the stream is invalid.",
                    ArchiveProblemType.InternalError);
            }
            this.eocd.ArchiveStream.qgwit(Signature);
            this.eocd.ArchiveStream.gomyh(this.recordSize);
            this.eocd.ArchiveStream.WriteByte((byte)(ushort)this.versionMadeBy);
            this.eocd.ArchiveStream.WriteByte((byte)this.madeByPlatform);
            this.eocd.ArchiveStream.WriteByte((byte)(ushort)this.VersionNeeded);
            this.eocd.ArchiveStream.WriteByte((byte)this.neededPlatform);

            this.eocd.ArchiveStream.qgwit(this.diskNumber);
            this.eocd.ArchiveStream.qgwit(this.centralDirectoryDisk);

            this.eocd.ArchiveStream.gomyh(this.EntriesOnDisk);
            this.eocd.ArchiveStream.gomyh(this.TotalEntries);
            this.eocd.ArchiveStream.gomyh(this.CentralDirectorySize);
            this.eocd.ArchiveStream.gomyh(this.CentralDirectoryOffset);

            if (this.extensibleData.Length > 0)
            {
                this.eocd.ArchiveStream.Write(this.extensibleData, 0, this.extensibleData.Length);
            }

            // This check runs after the record bytes are written and before the locator.
            if (this.TotalEntries > int.MaxValue)
            {
                throw new ZipException("Too many entries in the ZIP archive.", ArchiveProblemType.UnsupportedFeature);
            }
            locator.Write();
        }
    }

    // Zip64 end-of-central-directory locator
    internal class Zip64EocdLocator
    {
        #region Constants

        private const uint Signature = 0x07064b50;

        /// <summary>
        /// Structure length.
        /// </summary>
        public const long StructureLength = 20L;

        #endregion

        private uint recordDisk;
        public long RecordOffset;
        private uint totalDisks;
        private readonly EndOfCentralDirectory eocd;

        /// <summary>
        /// A new locator has recordDisk 0 and totalDisks 1; the owner's Zip64Locator getter fills
        /// in RecordOffset.
        /// </summary>
        public Zip64EocdLocator(EndOfCentralDirectory owner)
        {
            eocd = owner;
            totalDisks = 1;
        }

        public Zip64EocdLocator(EndOfCentralDirectory owner, long position)
        {
            eocd = owner;
            eocd.ArchiveStream.Seek(position, SeekOrigin.Begin);
            if (Signature != eocd.ArchiveStream.iundb())
            {
                throw new ZipException("Invalid or corrupted ZIP archive.",
                    new ZipException("Cannot find ZIP64 end-of-central-directory record.", ArchiveProblemType.CorruptedArchive));
            }
            recordDisk = eocd.ArchiveStream.iundb();
            RecordOffset = eocd.ArchiveStream.awzvy();
            totalDisks = eocd.ArchiveStream.iundb();
            // Only a record on disk 0 in a single-disk set is accepted.
            if (recordDisk > 0 || totalDisks > 1)
            {
                throw new ZipException("Multidisk archives are not supported.", ArchiveProblemType.UnsupportedFeature);
            }
        }

        /// <summary>
        /// A negative position, which happens when fewer than 20 bytes precede the classic record,
        /// returns false without seeking. Otherwise the stream is left just past the four bytes
        /// read, so callers must seek again before reading.
        /// </summary>
        public static bool IsPresent(EndOfCentralDirectory owner, long position)
        {
            if (position < 0)
            {
                return false;
            }
            owner.ArchiveStream.Seek(position, System.IO.SeekOrigin.Begin);
            return (Signature == owner.ArchiveStream.iundb());
        }

        /// <summary>
        /// Writes at the current position, which follows the ZIP64 record when called from
        /// Zip64EocdRecord.Write.
        /// </summary>
        public void Write()
        {
            eocd.ArchiveStream.qgwit(Signature);
            eocd.ArchiveStream.qgwit(recordDisk);
            eocd.ArchiveStream.gomyh(RecordOffset);
            eocd.ArchiveStream.qgwit(totalDisks);
        }

    }
    #endregion

	#region EOCD reader - writer
	// end of central directory record
	internal class EndOfCentralDirectory
	{
		#region Constants

		private const uint Signature = 0x06054b50;
		/// <summary>
		/// 22 = 4 signature + four 2-byte disk and count fields + two 4-byte size and offset fields
		/// + 2 comment length. The code below uses the literal 22 for this length.
		/// </summary>
		private const uint MinimumLength = 22;
		private const uint MaxCommentLength = 0xFFFF;

		#endregion

        private readonly ZipArchiveManager owner;

		/// <summary>
		/// Read values must be zero, and they are written back unchanged.
		/// </summary>
		private ushort diskNumber;
        private ushort centralDirectoryDisk;
        private long entriesOnDisk;
        private long totalEntries;
        private long centralDirectorySize;
        private long centralDirectoryOffset;
        /// <summary>
        /// Byte length of the encoded comment, kept in step with comment by mgnmcSet.
        /// </summary>
        private ushort commentLength;
        private string comment;
		/// <summary>
		/// Cache of the encoded comment, cleared whenever the comment changes and rebuilt by
		/// CommentBytes.
		/// </summary>
		private byte[] commentBytes;

		private Zip64EocdRecord zip64Record;
		private Zip64EocdLocator zip64Locator;
		/// <summary>
		/// Set when the record is read and again on each Write. WriteComment seeks relative to it,
		/// so a comment can only be rewritten in place after the record has been read or written.
		/// </summary>
		private long eocdPosition;
		private bool commentChanged;
        private bool hasExtraData;

        /// <summary>
		/// Position within the stream where ZIP archive starts.
		/// </summary>
		public readonly long ArchiveStart;

		internal bool HasExtraData
		{
			get { return hasExtraData; }
		}

		internal qdwsn ArchiveStream
		{
            get { return owner.StorageStream; }
		}

		private bool RequiresZip64
		{
			// True once any value reaches its classic field's maximum, which is then written as a
			// saturation marker. For example, exactly 65535 entries already needs ZIP64.
			get { return centralDirectorySize >= 0xFFFFFFFF || centralDirectoryOffset >= 0xFFFFFFFF || totalEntries >= 0xFFFF; }
		}

		private Zip64EocdRecord Zip64Record
		{
			// Refreshed from the classic fields on every access, while a record that was read
			// keeps its TotalLength and extensible data.
			get
			{
				if (zip64Record == null)
				{
					zip64Record = new Zip64EocdRecord(this);
				}
                zip64Record.EntriesOnDisk = entriesOnDisk;
				zip64Record.TotalEntries = totalEntries;
				zip64Record.CentralDirectorySize = centralDirectorySize;
				zip64Record.CentralDirectoryOffset = centralDirectoryOffset;
				return zip64Record;
			}
		}

		private Zip64EocdLocator Zip64Locator
		{
			get
			{
				if (zip64Locator == null)
				{
					zip64Locator = new Zip64EocdLocator(this);
				}
				// The ZIP64 record is placed directly after the central directory.
				zip64Locator.RecordOffset = CentralDirectoryEnd;
				return zip64Locator;
			}
		}

        public long EntriesOnDisk
        {
            get { return entriesOnDisk; }
        }

		public ushort EntriesOnDiskField
		{
			// Saturation is decided by totalEntries, so both count fields switch to 0xFFFF
			// together.
			get { return (totalEntries >= 0xFFFF) ? (ushort)0xFFFF : (ushort)entriesOnDisk; }
		}

		public long TotalEntries
		{
			get { return totalEntries; }
		}

        public ushort TotalEntriesField
        {
            get
            {
                if (totalEntries >= 0xFFFF)
                    return 0xFFFF;
                return (ushort)totalEntries;
            }
        }

        public void AddEntries(long count)
        {
            entriesOnDisk += count;
            totalEntries += count;
        }

        public long CentralDirectorySize
		{
            get { return centralDirectorySize; }
            set { centralDirectorySize = value; }
        }

        /// <summary>
        /// Size of the central directory.
        /// </summary>
        public uint CentralDirectorySizeField
        {
            // Values of 0xFFFFFFFF or more are written as 0xFFFFFFFF, leaving the real value to
            // the ZIP64 record.
            get { return (centralDirectorySize < 0xFFFFFFFF) ? (uint)this.centralDirectorySize : uint.MaxValue; }
        }

        public long CentralDirectoryOffset
        {
            get { return centralDirectoryOffset; }
            set { centralDirectoryOffset = value; }
        }

		/// <summary>
		/// Offset of start of central directory with respect to the starting disk number.
		/// </summary>
		public uint CentralDirectoryOffsetField
		{
			get { return (centralDirectoryOffset < 0xFFFFFFFF) ? (uint)this.centralDirectoryOffset : uint.MaxValue; }
		}

		/// <summary>
		/// Position within the stream where central directory starts.
		/// </summary>
		public long CentralDirectoryStart
		{
			// ArchiveStart is set only by the reading constructor and stays 0 for a new archive.
			// For example, a start of 100 and an offset of 5000 give stream position 5100.
			get { return ArchiveStart + CentralDirectoryOffset; }
		}

		/// <summary>
		/// Position within the stream where central directory ends.
		/// </summary>
		public long CentralDirectoryEnd
		{
			get { return CentralDirectoryStart + CentralDirectorySize; }
		}

		/// <summary>
		/// Position within the stream where the end-of-central-directory record starts.
		/// </summary>
		public long EocdPosition
		{
			get
			{
				// Example: a central directory ending at 5000 with a 56-byte ZIP64 record places
				// the classic record at 5000 + 56 + 20 = 5076.
				if (RequiresZip64)
				{
					// ZIP64 record and locator precede the classic record
					return CentralDirectoryEnd + Zip64Record.TotalLength + 20;
				}
				return CentralDirectoryEnd;
			}
		}

		/// <summary>
		/// Position of the end of the ZIP archive.
		/// </summary>
		public long ArchiveEnd
		{
			get { return EocdPosition + 22 + commentLength; }
		}

		public bool CommentChanged
		{
			get { return commentChanged; }
		}

        /// <summary>
        /// Gets or sets the ZIP archive comment.
        /// The encoded comment must not be longer than 65535 bytes.
        /// A null reference is treated as an empty string.
        /// </summary>
        /// <exception cref="ArgumentException">Comment is too long.</exception>
        public string Comment
        {
            get { return comment; }
            set
            {
                // A null comment is treated as empty, and an unchanged value returns before the
                // length check or any write.
                if (value == null)
                    value = string.Empty;

                if (comment == value)
                    return;

                // The limit is checked in the ZipArchiveOptions.sqnep encoding, the same one
                // CommentBytes uses to write.
                int byteCount = ZipArchiveOptions.sqnep.GetByteCount(value);
                if (byteCount > 0xFFFF)
                    throw new ArgumentException("Comment is too long.", "value");

                comment = value;
                commentBytes = null;
                mgnmcSet(byteCount);

                // When Archive.xfxef is set, the comment is written at once and the stream
                // truncated; otherwise Commit writes it later.
                if (owner.Archive.xfxef)
                {
                    WriteComment(true);
                }
                else
                {
                    // written later
                    commentChanged = true;
                }
            }
        }

        private void mgnmcSet(int byteCount)
        {
            // Callers have already limited byteCount to 0xFFFF, so the cast keeps the full value.
            commentLength = (ushort)byteCount;
        }

        private byte[] CommentBytes
        {
            get
            {
                if (commentBytes == null)
                {
                    commentBytes = ZipArchiveOptions.sqnep.GetBytes(comment);
                }
                return commentBytes;
            }
        }

        public EndOfCentralDirectory(ZipArchiveManager manager, bool isNew)
        {
            owner = manager;

            if (isNew)
            {
                // new empty archive
                comment = string.Empty;
                // For a new archive, the record is written at position 0 only when Archive.xfxef
                // is set and the archive is writable. All values are zero, so EocdPosition is 0
                // and the stream becomes exactly 22 bytes.
                if (owner.Archive.xfxef && !owner.Archive.IsReadOnly)
                {
                    ArchiveStream.Seek(0, System.IO.SeekOrigin.Begin);
                    Write(true);
                }
                return;
            }

            // A stream shorter than 22 bytes cannot hold even an empty record.
            if (ArchiveStream.Length < 22)
            {
                throw new ZipException("Invalid or corrupted ZIP archive.",
                    new ZipException("ZIP archive is too short.", ArchiveProblemType.CorruptedArchive));
            }

            // 22 is the minimum size of the EOCD record
            eocdPosition = ArchiveStream.lqryr(Signature, ArchiveStream.Length - 22, 65535);
            // A negative result means the signature was not found.
            if (eocdPosition<0)
            {
                // check for GZIP
                if (ArchiveStream.Length > 2)
                {
                    ArchiveStream.Position = 0;
                    int[] firstBytes = new[] { ArchiveStream.ReadByte(), ArchiveStream.ReadByte() };
                    // The bytes 31 and 139 open a GZIP stream, which is reported with its own
                    // message.
                    if (firstBytes[0] == 31 && firstBytes[1] == 139)
                    {
                        throw new ZipException("Invalid or corrupted ZIP archive.",
                            new ZipException("Archive seems to be using GZIP format. Use Gzip class instead.", ArchiveProblemType.CorruptedArchive));
                    }
                }

                throw new ZipException("Invalid or corrupted ZIP archive.",
                    new ZipException("ZIP archive doesn't contain central directory structure.", ArchiveProblemType.CorruptedArchive));
            }

            // Fields are read in record order after the signature.
            diskNumber = ArchiveStream.qwcch();
            centralDirectoryDisk = ArchiveStream.qwcch();

            if (diskNumber > 0 || centralDirectoryDisk > 0)
            {
                throw new ZipException("Multidisk archives are not supported.", ArchiveProblemType.UnsupportedFeature);
            }

            entriesOnDisk = ArchiveStream.qwcch();
            totalEntries = ArchiveStream.qwcch();
            centralDirectorySize = ArchiveStream.iundb();
            centralDirectoryOffset = ArchiveStream.iundb();
            commentLength = ArchiveStream.qwcch();

            if (ArchiveStream.kvvoh < commentLength)
            {
                throw new ZipException("Invalid or corrupted ZIP archive.",
                    new ZipException("ZIP comment length refers beyond the stream.", ArchiveProblemType.CorruptedArchive));
            }

            // Read zip comment.
            comment = ArchiveStream.ysjmz(out commentBytes, commentLength, ZipArchiveOptions.sqnep);


            // Any bytes left after the comment mark the stream as having extra data.
            if (ArchiveStream.Position != ArchiveStream.Length)
            {
                hasExtraData = true;
            }

            // The locator, if present, must sit exactly 20 bytes before the classic record.
            long calculatedPosition = eocdPosition - Zip64EocdLocator.StructureLength;

            // A saturated field without a locator makes the Zip64EocdLocator constructor throw. A
            // locator found with unsaturated fields is still used.
            if (RequiresZip64 || Zip64EocdLocator.IsPresent(this, calculatedPosition))
            {
                zip64Locator = new Zip64EocdLocator(this, calculatedPosition);
                zip64Record = new Zip64EocdRecord(this, zip64Locator.RecordOffset, calculatedPosition);

                // The 64-bit values replace the classic ones, which may hold saturation markers.
                entriesOnDisk = zip64Record.EntriesOnDisk;
                totalEntries = zip64Record.TotalEntries;
                centralDirectorySize = zip64Record.CentralDirectorySize;
                centralDirectoryOffset = zip64Record.CentralDirectoryOffset;
            }

            if (entriesOnDisk != totalEntries)
            {
                // An unsupported format version is reported in preference to the count mismatch.
                CheckVersionNeeded();
                throw new ZipException("Invalid or corrupted ZIP archive.",
                    new ZipException("This disk entries count and total entries count differ in the end-of-central-directory record.", ArchiveProblemType.CorruptedArchive));
            }

            if (zip64Record == null)
            {
                // Example: record at 10000, directory size 2000 and offset 7000 give ArchiveStart
                // 1000, so 1000 bytes precede the archive.
                ArchiveStart = eocdPosition - (CentralDirectorySize + CentralDirectoryOffset);
            }
            else
            {
                // With ZIP64, the directory ends where the ZIP64 record begins, which is the
                // record's length before the locator's actual position.
                ArchiveStart = (calculatedPosition - zip64Record.TotalLength)
                    - (CentralDirectorySize + CentralDirectoryOffset);
            }

            // Example with ZIP64: locator at 10000, TotalLength 56, size 2000 and offset 7944 give
            // 10000 − 56 − 9944 = 0.
            if (ArchiveStart < 0)
            {
                throw new ZipException("Invalid or corrupted ZIP archive.",
                    new ZipException("ZIP archive start position refers beyond the stream.", ArchiveProblemType.CorruptedArchive));
            }

            // A nonzero start marks extra data, which ZipArchiveManager reacts to by calling
            // Archive.lkjln.
            if (ArchiveStart > 0)
            {
                hasExtraData = true;
            }
        }

        /// <summary>
		/// Writes EOCD to the current stream.
		/// </summary>
		/// <param name="truncateStream">If true, stream is truncated to the current position.</param>
		public void Write(bool truncateStream)
		{
			// The caller must have positioned the stream at CentralDirectoryEnd, because
			// Zip64EocdRecord.Write checks that position against the locator's RecordOffset.
			if (RequiresZip64)
			{
                if (owner.Archive.Options.Zip64Mode == Zip64Mode.Never)
					throw new ZipException("Unable to save file without the Zip64 extension (archive is too large).", ArchiveProblemType.OperationFailure);

				Zip64Record.Write(Zip64Locator);
			}

		    // After any ZIP64 structures, the stream must sit exactly at the computed record
		    // position.
		    if (ArchiveStream.Position != EocdPosition)
			{
				throw new ZipException("Cannot perform operation. Position within the stream is invalid.",
					ArchiveProblemType.InternalError);
			}

			// Stored so that a later WriteComment seeks to this record.
			eocdPosition = EocdPosition;
			ArchiveStream.qgwit(Signature);
			ArchiveStream.xltrq(diskNumber);
			ArchiveStream.xltrq(centralDirectoryDisk);
            ArchiveStream.xltrq(EntriesOnDiskField);
            ArchiveStream.xltrq(TotalEntriesField);
            ArchiveStream.qgwit(CentralDirectorySizeField);
            ArchiveStream.qgwit(CentralDirectoryOffsetField);
			ArchiveStream.xltrq(commentLength);
			
			if (commentLength > 0)
			{
				ArchiveStream.Write(CommentBytes, 0, commentLength);
			}

			if (truncateStream)
			{
				// Truncation drops any bytes left over from a longer earlier archive.
				ArchiveStream.SetLength(ArchiveStream.Position);
				ArchiveStream.Flush();
			}

			commentChanged = false;
            owner.Archive.qfjhw(LogLevel.Verbose, "EOCD written (zip-start={0}; EOCD-pos={1}; zip-end={2}; stream-len={3}).", ArchiveStart, EocdPosition, ArchiveEnd, ArchiveStream.Length);
        }

        /// <summary>
        /// Checks whether the format version needed to extract the archive is supported.
        /// </summary>
        public void CheckVersionNeeded()
		{
            // Without a ZIP64 record, the version is the fixed dainr.zfugq value.
            dainr versionNeeded = (zip64Record != null) ? zip64Record.VersionNeeded : dainr.zfugq;
            // Versions above 45 are refused, and dainr.zxyjp gets its own message.
            if ((ushort)versionNeeded > 45)
            {
                string errorMessage = (versionNeeded == dainr.zxyjp) ? "This file uses PKWARE's proprietary encryption algorithm." :
                    buqhy.hzwmp("This file uses unsupported features introduced in ZIP format version '{0}'.", 
                        (int)(ushort)versionNeeded);

                throw new ZipException(errorMessage, ArchiveProblemType.UnsupportedFeature);
            }
        }

        public void WriteComment(bool truncateStream)
        {
            // Seeks to eocdPosition + 20, the comment-length field that closes the 22-byte fixed
            // part, and rewrites the length and the comment in place.
            ArchiveStream.Seek(eocdPosition + 22 - 2, System.IO.SeekOrigin.Begin);

            ArchiveStream.xltrq(commentLength);

            if (commentLength > 0)
            {
                ArchiveStream.Write(CommentBytes, 0, commentLength);
            }

            if (truncateStream)
            {
                // Truncation keeps a shorter new comment from leaving old comment bytes at the end
                // of the stream.
                ArchiveStream.SetLength(ArchiveStream.Position);
                ArchiveStream.Flush();
            }

            commentChanged = false;
        }
	}
	#endregion
}

#nullable enable
using System;
using System.IO;

namespace Rebex.IO.Compression
{
	/// <summary>
	/// Handles the end-of-central-directory record, its comment and the optional ZIP64 record and
	/// locator that precede it.
	/// </summary>
	internal class EndOfCentralDirectory
	{
		ushort diskNumber = 0;

		ushort centralDirectoryDisk = 0;    // number of the disk with the start of the central directory

		// EOCD: End of central directory structure
		const uint Signature = 0x06054b50;  // "PK^E^F" signature
		const uint MinimalLength = 22;        // total length of this item with empty comment
		const uint MaxCommentLength = 0xffff;      // 65535

		readonly bkoip owner;

		long entriesOnDisk, entriesTotal;
		long centralDirectorySize, centralDirectoryOffset;
		ushort commentLength;
		string? comment;
		byte[]? commentBytes;

		Zip64EndOfCentralDirectoryRecord? zip64Record;
		Zip64EndOfCentralDirectoryLocator? zip64Locator;

		long recordPosition;

		bool modified = false;
		bool hasExtraData = false;
		public readonly long ArchiveStart;  // start of the zip - zip can start anywhere in the stream and we need to know where

		#region Private getters

		internal bool HasExtraData => hasExtraData;

		internal ojrzm DataStream => owner.pnxvp;

		/// <summary>
		/// Any field that reaches the 16- or 32-bit maximum needs ZIP64, because the maximum itself
		/// marks a value stored in ZIP64.
		/// </summary>
		private bool RequiresZip64 => (centralDirectorySize >= uint.MaxValue || centralDirectoryOffset >= uint.MaxValue || entriesTotal >= ushort.MaxValue);

		/// <summary>
		/// Each access copies the current counts and offsets into the cached record, so edits made
		/// after creation are carried over.
		/// </summary>
		private Zip64EndOfCentralDirectoryRecord Zip64Record
		{
			get
			{
				if (this.zip64Record == null) this.zip64Record = new Zip64EndOfCentralDirectoryRecord(this);

				this.zip64Record.EntriesOnDisk = entriesOnDisk;
				this.zip64Record.EntriesTotal = entriesTotal;
				this.zip64Record.CentralDirectorySize = centralDirectorySize;
				this.zip64Record.CentralDirectoryOffset = centralDirectoryOffset;

				return this.zip64Record;
			}
		}

		private Zip64EndOfCentralDirectoryLocator Zip64Locator
		{
			get
			{
				if (zip64Locator == null) this.zip64Locator = new Zip64EndOfCentralDirectoryLocator(this);

				// The ZIP64 record is written straight after the central directory, so the locator
				// always points there.
				this.zip64Locator.RecordOffset = CentralDirectoryEnd;

				return this.zip64Locator;
			}
		}

		#endregion

		#region Public interface

		public long EntriesOnDisk => entriesOnDisk;

		/// <summary>
		/// Both 16-bit counts saturate on entriesTotal, so the on-disk count is also written as
		/// 0xffff whenever ZIP64 is in use.
		/// </summary>
		public ushort EntriesOnDisk16 => (entriesTotal < ushort.MaxValue) ? (ushort)entriesOnDisk : (ushort)0xffff;

		public long EntriesTotal => entriesTotal;

		public ushort EntriesTotal16 => (entriesTotal < ushort.MaxValue) ? (ushort)entriesTotal : (ushort)0xffff;
		public void AdjustEntryCount(long delta)
		{
			this.entriesOnDisk = this.entriesOnDisk + delta;
			this.entriesTotal = this.entriesTotal + delta;
		}

		public long CentralDirectorySize
		{
			get => this.centralDirectorySize;
			set => this.centralDirectorySize = value;
		}

		public uint CentralDirectorySize32 => (centralDirectorySize < uint.MaxValue) ? (uint)centralDirectorySize : uint.MaxValue;

		public long CentralDirectoryOffset
		{
			get => this.centralDirectoryOffset;
			set => this.centralDirectoryOffset = value;
		}

		public uint CentralDirectoryOffset32 => (centralDirectoryOffset < uint.MaxValue) ? (uint)centralDirectoryOffset : uint.MaxValue;

		/// <summary>
		/// Stored offsets are relative to ArchiveStart, so prepended data such as a stub does not
		/// shift them.
		/// </summary>
		public long CentralDirectoryStart => ArchiveStart + CentralDirectoryOffset;

		public long CentralDirectoryEnd => CentralDirectoryStart + CentralDirectorySize;

		/// <summary>
		/// With ZIP64 present, the EOCD follows the ZIP64 record and the 20-byte locator. Otherwise
		/// it directly follows the central directory.
		/// </summary>
		public long RecordStart => RequiresZip64 ? (CentralDirectoryEnd + Zip64Record.TotalLength + 20) : (CentralDirectoryEnd);

		public long RecordEnd => RecordStart + 22 + commentLength;  // to find total end of central directory structure (including the comment)

		public bool IsModified => modified;

		public string? Comment
		{
			get => comment;
			set
			{
				if (value == null)
					value = string.Empty;
				if (comment == value)
					return;

				// The byte count of the encoded comment, not its character count, is limited to 16
				// bits.
				var bytes = ZipArchiveOptions.sgkwg.GetByteCount(value);
				if (bytes > ushort.MaxValue)
					throw new ArgumentException("Comment is too long.", nameof(value));

				comment = value;
				commentBytes = null;
				commentLength = (ushort)bytes;

				// In one mode the comment is rewritten in place at once. Otherwise the record is
				// only marked for a later full write.
				if (owner.azkzh.bwpvh)
				{
					WriteComment(true);
				}
				else
				{
					modified = true;  // indicates that the structure has to be rewritten
				}
			}
		}

		private byte[] CommentBytes
		{
			get
			{
				if (commentBytes == null)
					commentBytes = ZipArchiveOptions.sgkwg.GetBytes(comment!);
				return commentBytes;
			}
		}
		#endregion

		#region constructor+writer

		public EndOfCentralDirectory(bkoip owner, bool create)
		{
			this.owner = owner;

			if (create)
			{
				comment = "";

				if (owner.azkzh.bwpvh && !owner.azkzh.IsReadOnly)
				{
					DataStream.Seek(0, SeekOrigin.Begin);
					Write(true);
				}
			}
			else
			{
				// checking whether the stream is sufficiently long to contain EOCD structure
				if (DataStream.Length < 22)
				{
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("ZIP archive is too short.", ArchiveProblemType.CorruptedArchive));
				}

				// searching for End of Central Directory signature

				this.recordPosition = DataStream.bteiz(Signature, DataStream.Length - 22, 65535);  // up to a maximal comment length before the last possible location

				// if the start position is still undefined, there were not enough data found to specify the central directory
				// structure - most probably, the signature is absent
				if (recordPosition < 0)
				{
					// checking for the GZIP signature
					if (DataStream.Length > 2)
					{
						DataStream.Position = 0;
						// 0x1f 0x8b is the GZIP magic number, which gives a more useful error for
						// a common mix-up.
						int[] signature = [DataStream.ReadByte(), DataStream.ReadByte()];
						if (signature[0] == 0x1f && signature[1] == 0x8b)
						{
							throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Archive seems to be using GZIP format. Use Gzip class instead.", ArchiveProblemType.CorruptedArchive));
						}
					}
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("ZIP archive doesn't contain central directory structure.", ArchiveProblemType.CorruptedArchive));
				}

				// the central directory structure data were found
				this.diskNumber = DataStream.pajzr();  // disk number
				this.centralDirectoryDisk = DataStream.pajzr();       // disk with the start of the central directory
				if (this.diskNumber > 0 || this.centralDirectoryDisk > 0)
				{
					throw new ZipException("Multidisk archives are not supported.", ArchiveProblemType.UnsupportedFeature);
				}

				this.entriesOnDisk = DataStream.pajzr();   // number of entries on this (!) disk
				this.entriesTotal = DataStream.pajzr();   // total number of entries

				this.centralDirectorySize = DataStream.tgpya();   // size of central directory
				this.centralDirectoryOffset = DataStream.tgpya();   // offset of central directory from the beginning of this disk

				this.commentLength = DataStream.pajzr();    // directory comment length

				// since we were reading the value from file, we need to validate it

				if (DataStream.rnydc < this.commentLength)
				{
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("ZIP comment length refers beyond the stream.", ArchiveProblemType.CorruptedArchive));
				}

				this.comment = DataStream.ligzs(out this.commentBytes, commentLength, ZipArchiveOptions.sgkwg);

				if (DataStream.Position != DataStream.Length) { hasExtraData = true; }    // eg. extensions are added at the end of file

				long locatorPosition = this.recordPosition - 20;

				// ZIP64 is parsed when a field is saturated, or when a locator signature is found
				// even though no field is saturated.
				if (this.RequiresZip64 || Zip64EndOfCentralDirectoryLocator.HasSignatureAt(this, locatorPosition))
				{
					// parsing "Zip64 End of Central Directory Locator" and "Zip64 End of Central Directory Record"
					this.zip64Locator = new Zip64EndOfCentralDirectoryLocator(this, locatorPosition);
					this.zip64Record = new Zip64EndOfCentralDirectoryRecord(this, this.zip64Locator.RecordOffset, locatorPosition);

					// if the Zip64 EOCDR exists, override the older data with the defined values
					this.entriesOnDisk = zip64Record.EntriesOnDisk;
					this.entriesTotal = zip64Record.EntriesTotal;
					this.centralDirectorySize = zip64Record.CentralDirectorySize;
					this.centralDirectoryOffset = zip64Record.CentralDirectoryOffset;
				}

				// checking data consistence

				if (entriesOnDisk != entriesTotal)
				{
					// This may throw a more specific unsupported-version error before the generic
					// mismatch error.
					this.CheckVersionNeeded();

					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("This disk entries count and total entries count differ in the end-of-central-directory record.", ArchiveProblemType.CorruptedArchive));
				}

				// EOCD validated, it is safe to find where the ZIP archive main data begin
				this.ArchiveStart = ((this.zip64Record == null) ? (recordPosition) : (locatorPosition - zip64Record.TotalLength)) - centralDirectorySize - centralDirectoryOffset;
				if (ArchiveStart < 0)
				{
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("ZIP archive start position refers beyond the stream.", ArchiveProblemType.CorruptedArchive));
				}
				if (this.ArchiveStart > 0)
				{
					hasExtraData = true;   // ...eg. SFX
				}
			}
		}

		public void Write(bool truncate)
		{
			if (this.RequiresZip64)
			{
				if (this.owner.azkzh.Options.Zip64Mode == Zip64Mode.Never)
				{
					throw new ZipException("Unable to save file without the Zip64 extension (archive is too large).", ArchiveProblemType.OperationFailure);
				}
				// The ZIP64 record and locator are written first, and this leaves the stream at
				// RecordStart, which the next check verifies.
				Zip64Record.Write(this.Zip64Locator);
			}

			if (DataStream.Position != RecordStart)
				throw new ZipException("Cannot perform operation. Position within the stream is invalid.", ArchiveProblemType.InternalError);

			this.recordPosition = RecordStart;

			DataStream.awgqm(Signature);           // 4 bytes  signature

			DataStream.fsxtv(diskNumber);     // 2 bytes  disk number
			DataStream.fsxtv(centralDirectoryDisk);     // 2 bytes  disk with the start of the central directory

			DataStream.fsxtv(EntriesOnDisk16);  // 2 bytes  number of entries on this disk (and maximal value here is the number itself)
			DataStream.fsxtv(EntriesTotal16);  // 2 bytes  number of entries total   (and maximal value here is the number itself)

			DataStream.awgqm(CentralDirectorySize32); // 4 bytes  length of the central directory (size)
			DataStream.awgqm(CentralDirectoryOffset32);  // 4 bytes  offset of the central directory

			DataStream.fsxtv(commentLength);  // 2 bytes  the length of the comment

			if (commentLength > 0)
				DataStream.Write(CommentBytes, 0, commentLength);  // writing the buffer with correct encoding (if possible - we cannot do anything if not)

			// Truncating removes leftover bytes when the new record is shorter than the old one.
			if (truncate)
			{
				DataStream.SetLength(DataStream.Position);
				DataStream.Flush();
			}

			this.modified = false;

			owner.azkzh.axfav(LogLevel.Debug, "EOCD written (zip-start={0}; EOCD-pos={1}; zip-end={2}; stream-len={3}).", new object[] { ArchiveStart, RecordStart, RecordEnd, DataStream.Length });
		}

		public void CheckVersionNeeded()
		{
			var version = (this.zip64Record != null) ? this.zip64Record.VersionNeeded : dznbw.zvvnb;
			// Version 45 is the highest supported. Without a ZIP64 record, a fixed default is
			// checked instead.
			if ((ushort)version > 45)
				throw new ZipException((version == dznbw.oetka) ? ("This file uses PKWARE's proprietary encryption algorithm.") : ("This file uses unsupported features introduced in ZIP format version '" + ((int)(ushort)version).ToString() + "'."), ArchiveProblemType.UnsupportedFeature);
		}

		public void WriteComment(bool truncate)
		{
			// This seeks to the 2-byte comment-length field at offset 20 of the record, so only
			// the length and comment are rewritten.
			DataStream.Seek(recordPosition + MinimalLength - 2, SeekOrigin.Begin);      // a 2 bytes prior to the comment length

			DataStream.fsxtv(commentLength);

			if (commentLength > 0)
				DataStream.Write(CommentBytes, 0, commentLength);

			if (truncate)
			{
				DataStream.SetLength(DataStream.Position);
				DataStream.Flush();
			}
			this.modified = false;
		}

		#endregion
	}
}

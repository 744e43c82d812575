using System;
using System.IO;
using WRE = Rebex.WRE;


namespace Rebex.IO.Compression
{
	/// <summary>
	/// Represents a ZIP end of central directory record.
	/// </summary>
	internal class BCE
	{
		#region Data

		// end of central directory record standard values
		private const uint StandardSignature = 0x06054b50;
		private const uint StandardMinLength = 22;

		// maximum value of 16-bit fields which denote offset or length and expand to 64 bits with Zip64
		private const uint LimitMaxValue = 0xFFFF;

		// parent signature manager
		private readonly PCE parent;

		// multi-disk archives are not supported, these values should be zero
		private readonly ushort diskNumber, centerDirectoryDiskStart;

		// if archive contains ZIP64 extension, Count and TotalCount equal 0xFFFF
		//  and "zip64" field can be examined for values.
		private long Count, CountTotal;

		// if archive contains ZIP64 extension, size and offset equal 0xFFFFFFFF
		//  and "zip64" field can be examined for values.
		private long size, offset;

		// archive comment
		private ushort commentLength;
		private string comment;
		private byte[] commentBytes;

		// Zip64 extension contained in the central directory trailer
		private DCE zip64;

		// Zip64 end of central directory mark
		private CCE zip64Mark;

		// Position of the end of central directory record
		private long cdPositionMarkPosition;

		private bool dirtyComment;
		private bool garbageAtTheEnd;

		// Start position of the archive within the stream
		public readonly long startPositon;
		#endregion

		#region Constructor
		/// <summary>
		/// Initializes new instance for creation of new ZIP archive on a given stream.
		/// </summary>
		/// <param name="parent">Parent signature manager.</param>
		/// <param name="forCreation">true if the archive will be created (standalone mark is written),
		/// false if loaded from a file.</param>
		/// <exception cref="EndOfStreamException">The parser unexpectedly reached the end of the stream. It usually means that
		/// data has been corrupted or truncated.</exception>
		public BCE(PCE parent, bool forCreation)
		{
			this.parent = parent;

			if (forCreation)
			{
				this.comment = string.Empty;
				if (this.parent.Owner.Writable
					&& !this.parent.Owner.IsReadOnly)
				{
					// A new archive starts with only an empty end record at offset 0. That is the
					// position WriteCD requires when the counts and sizes are zero.
					this.IO.Seek(0, SeekOrigin.Begin);
					this.WriteCD(true);
				}
				return;
			}

			if (this.IO.Length < StandardMinLength)
				throw new ZipException("Invalid or corrupted ZIP archive.",
					new ZipException("ZIP archive is too short.", ArchiveProblemType.CorruptedArchive));

			// search for the end of central directory signature
			this.cdPositionMarkPosition = this.IO.FindEndSignature(StandardSignature,
				this.IO.Length - StandardMinLength, LimitMaxValue - StandardMinLength);

			if (this.cdPositionMarkPosition < 0)
				throw new ZipException("Invalid or corrupted ZIP archive.",
					new ZipException("ZIP archive doesn't contain central directory structure.",
					ArchiveProblemType.CorruptedArchive));

			// read the fields of the end of central directory record following the signature
			this.diskNumber = this.IO.ReadUInt16();
			this.centerDirectoryDiskStart = this.IO.ReadUInt16();

			if (this.diskNumber > 0 || this.centerDirectoryDiskStart > 0)
				throw new ZipException("Multidisk archives are not supported.",
					ArchiveProblemType.UnsupportedFeature);

			this.Count = this.IO.ReadUInt16();
			this.CountTotal = this.IO.ReadUInt16();
			this.size = this.IO.ReadUInt32();
			this.offset = this.IO.ReadUInt32();
			this.commentLength = this.IO.ReadUInt16();

			// The comment length is checked against the remaining bytes before reading, so a
			// corrupt length fails cleanly rather than overrunning the stream.
			if (this.IO.Remaining < this.commentLength)
				throw new ZipException("Invalid or corrupted ZIP archive.",
					new ZipException("ZIP comment length refers beyond the stream.",
					ArchiveProblemType.CorruptedArchive));

			// read comment
			this.comment = this.IO.ReadString(out this.commentBytes, this.commentLength,
				ZipArchiveOptions.DefaultEncoding);

			// see if we are at EOF
			if (this.IO.Position != this.IO.Length)
			{
				this.garbageAtTheEnd = true;
			}

			// determine whether Zip64 is mandatory
			long zip64Position = this.cdPositionMarkPosition - 20;
			// Zip64 applies if any field read from the classic record already reaches its limit,
			// or if a Zip64 locator signature sits 20 bytes before this record. In that case the
			// 64-bit values replace the 16- and 32-bit ones.
			if (this.Zip64 || CCE.HasSignature(this, zip64Position))
			{
				// read Zip64 record if there's any
				this.zip64Mark = new CCE(this, zip64Position);
				this.zip64 = new DCE(this, this.zip64Mark.Position, zip64Position);

				// and set corresponding counters from it, if present
				this.Count = this.zip64.ThisDiskCount;
				this.CountTotal = this.zip64.TotalCount;
				this.size = this.zip64.Size;
				this.offset = this.zip64.Offset;
			}

			// check counters
			if (this.Count != this.CountTotal)
			{
				// Version support is checked first, so an archive made with a newer format reports
				// an unsupported feature rather than corruption.
				this.CheckVersionSupport();
				throw new ZipException("Invalid or corrupted ZIP archive.",
					new ZipException("This disk entries count and total entries count differ in the end-of-central-directory record.",
					ArchiveProblemType.CorruptedArchive));
			}

			// check the offset value
			if (this.zip64 == null)
			{
				// The stored offset is relative to the archive start, and the directory ends where
				// the record (or the Zip64 record) begins. That gives the start position. For
				// example, a record at 1100, a size of 100 and an offset of 900 give a start of
				// 100, meaning 100 bytes come before the archive.
				this.startPositon = this.cdPositionMarkPosition - this.Offset - this.Length;
			}
			else
			{
				this.startPositon = this.zip64Mark.Position - this.Offset - this.Length;
			}

			// A negative start means the offset and size point before the beginning of the stream.
			if (this.startPositon < 0)
			{
				throw new ZipException("Invalid or corrupted ZIP archive.",
					new ZipException("ZIP archive start position refers beyond the stream.",
					ArchiveProblemType.CorruptedArchive));
			}

			// check if there's garbage at the beginning of the file
			if (this.startPositon > 0)
			{
				// Data in front of the archive also sets this flag, so the flag means extra bytes
				// at either end of the stream.
				this.garbageAtTheEnd = true;
			}
		}
		#endregion

		#region Properties

		internal bool GarbageAtTheEnd
		{
			get { return this.garbageAtTheEnd; }
		}

		/// <summary>
		/// Gets the stream associated with the owner archive.
		/// </summary>
		internal DDE IO
		{
			get { return this.parent.Stream; }
		}

		/// <summary>
		/// Gets a value determining whether the Zip64 mark is present
		/// or whether it must be used. (due to ean overflow of data on
		/// non-64 bit fields)
		/// </summary>
		private bool Zip64
		{
			get
			{
				// The limits are inclusive. A value equal to 0xFFFFFFFF or 0xFFFF is the marker
				// for "see Zip64", so it cannot be stored in the classic field.
				return this.size >= uint.MaxValue
					|| this.offset >= uint.MaxValue
					|| this.CountTotal >= LimitMaxValue;
			}
		}

		/// <summary>
		/// Gets the Zip64 record, creating it if it's not yet initialized.
		/// </summary>
		private DCE Zip64Extension
		{
			get
			{
				if (this.zip64 == null)
					this.zip64 = new DCE(this);

				// update data from basic fields if they are authoritative
				this.zip64.ThisDiskCount = this.Count;
				this.zip64.TotalCount = this.CountTotal;
				this.zip64.Size = this.size;
				this.zip64.Offset = this.offset;
				return this.zip64;
			}
		}

		/// <summary>
		/// Gets the central directory trailer, creating it if it's not yet initialized.
		/// </summary>
		private CCE Zip64Mark
		{
			get
			{
				if (this.zip64Mark == null)
					this.zip64Mark = new CCE(this);

				// update position data
				this.zip64Mark.Position = this.DiskPosition;
				return this.zip64Mark;
			}
		}
		/// <summary>
		/// Gets the number of entries in all directory records located on the disk.
		/// </summary>
		public long ThisDiskCount
		{
			get { return this.Count; }
		}

		/// <summary>
		/// Gets the number of entries on this disk limited to 0..65535 as required by ZIP field.
		/// </summary>
		public ushort Disk
		{
			get
			{
				// The check uses CountTotal, not Count, so both count fields switch to 0xFFFF
				// together.
				if (this.CountTotal < LimitMaxValue)
					return (ushort)this.Count;
				else
					return (ushort)LimitMaxValue;
			}
		}

		/// <summary>
		/// Gets the number of entries in all directory records in all disks.
		/// </summary>
		public long TotalCount
		{
			get { return this.CountTotal; }
		}

		/// <summary>
		/// Gets the TotalCount limited to 0..65535 as required by ZIP field.
		/// </summary>
		public ushort LimitedTotalCount
		{
			get
			{
				if (this.CountTotal < LimitMaxValue)
					return (ushort)this.CountTotal;
				else
					return (ushort)LimitMaxValue;
			}
		}

		/// <summary>
		/// Adjusts the entry counts by a given delta of entries inserted or removed.
		/// </summary>
		public void AdjustEntryDeltaCount(long delta)
		{
			this.Count += delta;
			this.CountTotal += delta;
		}

		/// <summary>
		/// Gets the size of central directory.
		/// </summary>
		public long Length
		{
			get { return this.size; }
			set { this.size = value; }
		}

		/// <summary>
		/// Gets the size of the central directory or 0xFFFFFFFF if defined by the Zip64
		/// extension.
		/// </summary>
		public uint LimitedLength
		{
			get
			{
				if (this.size < uint.MaxValue)
					return (uint)this.size;
				else
					return uint.MaxValue;
			}
		}

		/// <summary>
		/// Gets the offset of the start of the first header record from the start of the archive.
		/// </summary>
		public long Offset
		{
			get { return this.offset; }
			set { this.offset = value; }
		}

		/// <summary>
		/// Gets the offset of the start of the first header record or
		/// 0xFFFFFFFF if the value is defined by the Zip64 extension.
		/// </summary>
		public uint LimitedOffset
		{
			get
			{
				if (this.Offset < uint.MaxValue)
					return (uint)this.Offset;
				else
					return uint.MaxValue;
			}
		}

		/// <summary>
		/// Gets the offset of the first central directory header.
		/// </summary>
		public long DirectoryOffset
		{
			get { return this.startPositon + this.Offset; }
		}

		/// <summary>
		/// Gets the position just past the end of the central directory.
		/// </summary>
		public long DiskPosition
		{
			get { return this.DirectoryOffset + this.Length; }
		}

		/// <summary>
		/// Gets the end of central directory record position.
		/// </summary>
		private long ZipMarkPosition
		{
			get
			{
				if (this.Zip64)
					return this.DiskPosition + this.Zip64Extension.Length + 20;
				return this.DiskPosition;
			}
		}

		/// <summary>
		/// Gets the position of the end of the end of central directory record.
		/// </summary>
		public long Position
		{
			// The fixed part is 22 bytes, followed by a variable comment. For example, a record at
			// 500 with a 10-byte comment ends at 532.
			get { return this.ZipMarkPosition + StandardMinLength + this.commentLength; }
		}
		/// <summary>
		/// Gets a value determining whether the comment has been changed since
		/// the archive has been loaded so that it needs to be save reqardless of
		/// the standard updated mode.
		/// </summary>
		public bool DirtyComment
		{
			get { return this.dirtyComment; }
		}

		/// <summary>
		/// Gets or sets the archive comment.
		/// </summary>
		public string Comment
		{
			get { return this.comment; }
			set
			{
				if (value == null)
				{
					value = string.Empty;
				}

				// An unchanged comment causes no write and does not mark the comment dirty.
				if (this.comment == value)
				{
					return;
				}

				int byteCount = ZipArchiveOptions.DefaultEncoding.GetByteCount(value);
				// The comment length field is 16 bits, so the encoded byte count, not the
				// character count, must fit in 0..65535.
				if (byteCount > LimitMaxValue)
				{
					throw new ArgumentException("Comment is too long.", "value");
				}

				this.comment = value;
				// The cached bytes are cleared so that CommentBytes re-encodes the new text when
				// it is next written.
				this.commentBytes = null;

				// update actual information
				this.commentLength = (ushort)byteCount;

				// On a writable archive that is not read-only, the comment is rewritten in place at
				// once. Otherwise it is marked dirty so that a later save writes it.
				if (this.parent.Owner.Writable && !this.parent.Owner.IsReadOnly)
				{
					this.WriteComment(true);
				}
				else
				{
					this.dirtyComment = true;
				}
			}
		}

		/// <summary>
		/// Gets the comment bytes.
		/// </summary>
		private byte[] CommentBytes
		{
			get
			{
				if (this.commentBytes == null)
				{
					this.commentBytes = ZipArchiveOptions.DefaultEncoding.GetBytes(this.comment);
				}
				return this.commentBytes;
			}
		}
		#endregion

		#region	IO operations
		/// <summary>
		/// Writes the end of central directory record and the comment to the archive.
		/// </summary>
		/// <param name="setLength">Whether length of the stream should be set to the position of the last
		/// byte synchronously with the I/O operation.</param>
		/// <exception cref="ZipException">ZIP64 style of end of central directory record is
		/// required but not allowed, or the position within the stream is invalid.</exception>
		public void WriteCD(bool setLength)
		{
			if (this.Zip64)
			{
				// create and write zip64
				if (this.parent.Owner.Options.Zip64Mode == Zip64Mode.Never)
					throw new ZipException("Unable to save file without the Zip64 extension (archive is too large).",
						ArchiveProblemType.OperationFailure);
				// The Zip64 record and locator must come before the classic record, so they are
				// written first. They also advance the stream to ZipMarkPosition.
				this.Zip64Extension.WriteCD(this.Zip64Mark);
			}

			// see if the position is valid for writting
			if (this.IO.Position != this.ZipMarkPosition)
			{
				throw new ZipException("Cannot perform operation. Position within the stream is invalid.",
					ArchiveProblemType.InternalError);
			}

			// set the mark position
			this.cdPositionMarkPosition = this.ZipMarkPosition;

			// write standard fields
			this.IO.WriteUInt32(StandardSignature);				// standard signature

			this.IO.WriteUInt16(this.diskNumber);				// disk number - we don't support multidisk archives
			this.IO.WriteUInt16(this.centerDirectoryDiskStart);	// disk number with CD start - ditto

			this.IO.WriteUInt16(this.Disk);						// entry count for this disk
			this.IO.WriteUInt16(this.LimitedTotalCount);		// total entry count

			this.IO.WriteUInt32(this.LimitedLength);			// central directory size
			this.IO.WriteUInt32(this.LimitedOffset);			// central directory offset

			// write comment
			this.IO.WriteUInt16(this.commentLength);
			if (this.commentLength > 0)
				this.IO.Write(this.CommentBytes, 0, this.commentLength);

			if (setLength)
			{
				// Truncation removes a longer old comment or trailing bytes left from an earlier,
				// larger archive.
				this.IO.SetLength(this.IO.Position);
				this.IO.Flush();
			}

			this.dirtyComment = false;
		}

		/// <summary>
		/// Checks whether all features in the archive are supported
		/// and throws an exception if the archive is corrupted of
		/// uses features which Rebex Zip doesn't support.
		/// </summary>
		public void CheckVersionSupport()
		{
			EBE version = this.zip64 != null ? this.zip64.MadeVersion : EBE.Default;
			// 45 is the highest format version this reader accepts. Without a Zip64 record, the
			// default version is used.
			if ((ushort)version > 45)
			{
				string reason;
				if (version != EBE.Netzip)
					reason = string.Format(WRE.D,
						"This file uses unsupported features introduced in ZIP format version '{0}'.",
						(int)(ushort)version);
				else
					reason = "This file uses PKWARE's proprietary encryption algorithm.";

				throw new ZipException(reason, ArchiveProblemType.UnsupportedFeature);
			}
		}

		/// <summary>
		/// Updates actual record information only by writting the comment length and the comment
		/// to the record and optionally setting the length of the stream.
		/// </summary>
		/// <param name="setLength">Whether length of the stream should be set to the position of the last
		/// byte written.</param>
		public void WriteComment(bool setLength)
		{
			// The comment length field is the last 2 bytes of the 22-byte fixed part, so writing
			// starts at offset 20 of the record.
			this.IO.Seek(this.cdPositionMarkPosition + StandardMinLength - 2, SeekOrigin.Begin);

			this.IO.WriteUInt16(this.commentLength);

			if (this.commentLength > 0)
				this.IO.Write(this.CommentBytes, 0, this.commentLength);

			if (setLength)
			{
				this.IO.SetLength(this.IO.Position);
				this.IO.Flush();
			}

			this.dirtyComment = false;
		}
		#endregion
	}
}

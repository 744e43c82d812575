/*
 * Reads, tracks and writes the ZIP end-of-central-directory record, together with the Zip64 record
 * and locator when the archive needs them. When an archive is opened, the constructor searches
 * backward from the stream's end for the record and reads its fields. It then takes the 64-bit
 * counts and offsets from the Zip64 record when present, and works out how many bytes precede the
 * archive in the stream. Callers adjust the entry counts and central directory size and offset,
 * then call WE at the position just past the central directory. JE rewrites only the comment in
 * place.
 */
namespace Rebex.IO.Compression
{
	internal class GGJ
	{
		private const uint EndOfCentralDirectorySignature = 101010256U;

		private const uint RecordLength = 22U;

		private const uint MaxUInt16Value = 65535U;

		private readonly JGJ owner;

		private ushort diskNumber;

		private ushort centralDirectoryDisk;

		private long diskEntryCount;

		private long totalEntryCount;

		private long centralDirectorySize;

		private long centralDirectoryOffset;

		private ushort commentLength;

		private string comment;

		private byte[] commentBytes;

		private YGJ zip64Record;

		private LGJ zip64Locator;

		/// <summary>
		/// Stream offset of the record's signature; JE relies on it to find the comment length
		/// field.
		/// </summary>
		private long recordPosition;

		private bool isModified;

		private bool hasExtraData;

		public readonly long YV;

		internal bool LV
		{
			get
			{
				return this.hasExtraData;
			}
		}

		internal DLJ GV
		{
			get
			{
				return this.owner.Q;
			}
		}

		/// <summary>
		/// True when any value overflows its 32-bit or 16-bit slot in the classic record, e.g.
		/// 65535 entries or a central directory size of 4294967295 bytes; the saturated values read
		/// from a Zip64 archive also make it true.
		/// </summary>
		private bool RequiresZip64
		{
			get
			{
				if (this.centralDirectorySize < 4294967295L)
				{
					if (this.centralDirectoryOffset < 4294967295L)
					{
						return this.totalEntryCount >= 65535L;
					}
				}
				return true;
			}
		}

		/// <summary>
		/// Copies the current counts, size and offset into the cached record on every access, so
		/// reading through this property always gives up-to-date values.
		/// </summary>
		private YGJ Zip64Record
		{
			get
			{
				if (this.zip64Record == null)
				{
					this.zip64Record = new YGJ(this);
				}
				this.zip64Record.O = this.diskEntryCount;
				this.zip64Record.KV = this.totalEntryCount;
				this.zip64Record.VV = this.centralDirectorySize;
				this.zip64Record.EV = this.centralDirectoryOffset;
				return this.zip64Record;
			}
		}

		private LGJ Zip64Locator
		{
			get
			{
				if (this.zip64Locator == null)
				{
					this.zip64Locator = new LGJ(this);
				}
				// The locator points at AV, where the Zip64 record begins, just past the central
				// directory.
				this.zip64Locator.C = this.AV;
				return this.zip64Locator;
			}
		}

		public long FV
		{
			get
			{
				return this.diskEntryCount;
			}
		}

		public ushort MV
		{
			get
			{
				// Clamped to 65535 once the total count reaches 65535, e.g. 70000 entries give
				// 65535, leaving the real value to the Zip64 record.
				return (this.totalEntryCount < 65535L) ? ((ushort)this.diskEntryCount) : ((ushort)65535);
			}
		}

		public long BV
		{
			get
			{
				return this.totalEntryCount;
			}
		}

		public ushort SV
		{
			get
			{
				return (this.totalEntryCount < 65535L) ? ((ushort)this.totalEntryCount) : ((ushort)65535);
			}
		}

		public long PV
		{
			get
			{
				return this.centralDirectorySize;
			}
			set
			{
				this.centralDirectorySize = value;
			}
		}

		public uint NV
		{
			get
			{
				return (this.centralDirectorySize < 4294967295L) ? ((uint)this.centralDirectorySize) : uint.MaxValue;
			}
		}

		public long XV
		{
			get
			{
				return this.centralDirectoryOffset;
			}
			set
			{
				this.centralDirectoryOffset = value;
			}
		}

		public uint UV
		{
			get
			{
				return (this.centralDirectoryOffset < 4294967295L) ? ((uint)this.centralDirectoryOffset) : uint.MaxValue;
			}
		}

		/// <summary>
		/// Absolute stream position of the central directory: the stored offset is relative to the
		/// archive start YV.
		/// </summary>
		public long ZV
		{
			get
			{
				return this.YV + this.XV;
			}
		}

		public long AV
		{
			get
			{
				return this.ZV + this.PV;
			}
		}

		private long EndRecordPosition
		{
			get
			{
				// With Zip64, the Zip64 record (length C) and the 20-byte locator come before this
				// record, e.g. AV 1000 and C 56 give 1076.
				return this.RequiresZip64 ? (this.AV + this.Zip64Record.C + 20L) : this.AV;
			}
		}

		public long KE
		{
			get
			{
				// End of the archive: for example AV 1000, no Zip64 and a 10-byte comment give
				// 1032.
				return this.EndRecordPosition + 22L + (long)((ulong)this.commentLength);
			}
		}

		public bool VE
		{
			get
			{
				return this.isModified;
			}
		}

		public string EE
		{
			get
			{
				return this.comment;
			}
			set
			{
				if (value == null)
				{
					value = "";
				}
				// An ordinal comparison skips any work when the text is unchanged; a null value
				// counts as an empty comment.
				if (string.Compare(this.comment, value, System.StringComparison.Ordinal) != 0)
				{
					int byteCount = ZipArchiveOptions.D.GetByteCount(value);
					// The limit is on encoded bytes, because the record stores the comment length
					// in 16 bits.
					if (byteCount > 65535)
					{
						throw new System.ArgumentException("Comment is too long.", "value");
					}
					this.comment = value;
					// Drops the cached bytes so that CommentBytes encodes the new text on next
					// use.
					this.commentBytes = null;
					this.commentLength = (ushort)byteCount;
					if (this.owner.D.JE)
					{
						this.JE(true);
					}
					else
					{
						this.isModified = true;
					}
				}
			}
		}

		private byte[] CommentBytes
		{
			get
			{
				if (this.commentBytes == null)
				{
					this.commentBytes = ZipArchiveOptions.D.GetBytes(this.comment);
				}
				return this.commentBytes;
			}
		}

		public GGJ(JGJ owner, bool createNew)
		{
			this.owner = owner;
			if (createNew)
			{
				this.comment = "";
				if (this.owner.D.JE)
				{
					if (!this.owner.D.IsReadOnly)
					{
						this.GV.Seek(0L, System.IO.SeekOrigin.Begin);
						// With zero counts, size and offset, EndRecordPosition is 0, so writing at
						// position 0 passes WE's position check and the new archive is just this
						// record.
						this.WE(true);
					}
				}
			}
			else
			{
				// Anything shorter than the fixed 22-byte record cannot hold one.
				if (this.GV.Length < 22L)
				{
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("ZIP archive is too short.", ArchiveProblemType.CorruptedArchive));
				}
				// The record is 22 bytes plus a comment of at most 65535 bytes, so the search runs
				// back from Length - 22 over at most 65535 further positions.
				this.recordPosition = this.GV.AQ(EndOfCentralDirectorySignature, this.GV.Length - 22L, 65535L);
				if (this.recordPosition < 0L)
				{
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("ZIP archive doesn't contain central directory structure.", ArchiveProblemType.CorruptedArchive));
				}
				this.diskNumber = this.GV.RQ();
				this.centralDirectoryDisk = this.GV.RQ();
				if (this.diskNumber > 0 || this.centralDirectoryDisk > 0)
				{
					throw new ZipException("Multidisk archives are not supported.", ArchiveProblemType.UnsupportedFeature);
				}
				this.diskEntryCount = (long)((ulong)this.GV.RQ());
				this.totalEntryCount = (long)((ulong)this.GV.RQ());
				this.centralDirectorySize = (long)((ulong)this.GV.PQ());
				this.centralDirectoryOffset = (long)((ulong)this.GV.PQ());
				this.commentLength = this.GV.RQ();
				if (this.GV.EY < (long)((ulong)this.commentLength))
				{
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("ZIP comment length refers beyond the stream.", ArchiveProblemType.CorruptedArchive));
				}
				this.comment = this.GV.ZQ(out this.commentBytes, (int)this.commentLength, ZipArchiveOptions.D);
				// Bytes left after the comment mark the archive as having extra trailing data.
				if (this.GV.Position != this.GV.Length)
				{
					this.hasExtraData = true;
				}
				long locatorPosition = this.recordPosition - 20L;
				// The optional locator sits 20 bytes before this record; the Zip64 values then
				// replace the 32-bit ones.
				if (this.RequiresZip64 || LGJ.B(this, locatorPosition))
				{
					this.zip64Locator = new LGJ(this, locatorPosition);
					this.zip64Record = new YGJ(this, this.zip64Locator.C, locatorPosition);
					this.diskEntryCount = this.zip64Record.O;
					this.totalEntryCount = this.zip64Record.KV;
					this.centralDirectorySize = this.zip64Record.VV;
					this.centralDirectoryOffset = this.zip64Record.EV;
				}
				if (this.diskEntryCount != this.totalEntryCount)
				{
					// An unsupported format version raises its own error before the count mismatch
					// is reported.
					this.DE();
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("This disk entries count and total entries count differ in the end-of-central-directory record.", ArchiveProblemType.CorruptedArchive));
				}
				if (this.zip64Record == null)
				{
					// Bytes preceding the archive: for example a record at 1100, size 100 and
					// offset 900 give 100 bytes of prefix.
					this.YV = this.recordPosition - this.PV - this.XV;
				}
				else
				{
					this.YV = locatorPosition - this.zip64Record.C - this.PV - this.XV;
				}
				if (this.YV < 0L)
				{
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("ZIP archive start position refers beyond the stream.", ArchiveProblemType.CorruptedArchive));
				}
				if (this.YV > 0L)
				{
					this.hasExtraData = true;
				}
			}
		}

		/// <summary>
		/// Adds to both counts together, keeping them equal as the constructor requires.
		/// </summary>
		public void RV(long count)
		{
			this.diskEntryCount += count;
			this.totalEntryCount += count;
		}

		public void WE(bool truncate)
		{
			// The Zip64 record and locator must be written before this record, so WV is called
			// first.
			if (this.RequiresZip64)
			{
				if (this.owner.D.Options.Zip64Mode == Zip64Mode.Never)
				{
					throw new ZipException("Unable to save file without the Zip64 extension (archive is too large).", ArchiveProblemType.OperationFailure);
				}
				this.Zip64Record.WV(this.Zip64Locator);
			}
			// The caller must have positioned the stream just past the central directory (and
			// Zip64 parts); otherwise the computed offsets would not match what is written.
			if (this.GV.Position != this.EndRecordPosition)
			{
				throw new ZipException("Cannot perform operation. Position within the stream is invalid.", ArchiveProblemType.InternalError);
			}
			this.recordPosition = this.EndRecordPosition;
			this.GV.IQ(EndOfCentralDirectorySignature);
			this.GV.XQ(this.diskNumber);
			this.GV.XQ(this.centralDirectoryDisk);
			this.GV.XQ(this.MV);
			this.GV.XQ(this.SV);
			this.GV.IQ(this.NV);
			this.GV.IQ(this.UV);
			this.GV.XQ(this.commentLength);
			if (this.commentLength > 0)
			{
				this.GV.Write(this.CommentBytes, 0, (int)this.commentLength);
			}
			if (truncate)
			{
				// Truncation drops any old bytes past the new end, such as a longer previous
				// comment.
				this.GV.SetLength(this.GV.Position);
				this.GV.Flush();
			}
			this.isModified = false;
		}

		public void DE()
		{
			ZGJ version = (this.zip64Record != null) ? this.zip64Record.N : ZGJ.D;
			// Versions above 45 are rejected; the ZGJ.I value gets its own encryption message.
			if ((ushort)version > 45)
			{
				string message;
				if (version == ZGJ.I)
				{
					message = "This file uses PKWARE's proprietary encryption algorithm.";
				}
				else
				{
					message = Rebex.KN.VV("This file uses unsupported features introduced in ZIP format version '{0}'.", new object[]
					{
						(int)(ushort)version
					});
				}
				throw new ZipException(message, ArchiveProblemType.UnsupportedFeature);
			}
		}

		public void JE(bool truncate)
		{
			// The comment length is the last 2 bytes of the 22-byte fixed part, so this lands on
			// it and rewrites only the length and comment.
			this.GV.Seek(this.recordPosition + 22L - 2L, System.IO.SeekOrigin.Begin);
			this.GV.XQ(this.commentLength);
			if (this.commentLength > 0)
			{
				this.GV.Write(this.CommentBytes, 0, (int)this.commentLength);
			}
			if (truncate)
			{
				this.GV.SetLength(this.GV.Position);
				this.GV.Flush();
			}
			this.isModified = false;
		}
	}
}

/*
 * Reads, tracks and writes the ZIP end-of-central-directory record for an archive stream,
 * including the Zip64 record and locator and the archive comment. Opening an existing archive
 * searches the end of the stream for the record signature and reads the entry counts and the
 * central directory size and offset, replacing them with Zip64 values when present. From those
 * values it derives BE, the number of bytes that come before the archive data. As entries change,
 * the size and offset setters and CE are updated, and VE then writes the Zip64 structures and the
 * record right after the central directory. PB rewrites only the comment length and the comment in
 * place.
 */
using System;
using System.Text;

namespace Rebex.IO.Compression
{
	internal class SYR
	{
		readonly JYR archive;
		const uint Signature = 0x06054b50;
		const uint MaxUInt16 = 0xFFFF;
		const uint MinimumRecordLength = 22; // null-length comment
		/// <summary>
		/// The Zip64 locator is a fixed 20 bytes that sits immediately before the end record, which
		/// is where the constructor looks for it.
		/// </summary>
		const long Zip64LocatorLength = 20;
		/// <summary>
		/// This is the highest version-needed value that ZE accepts; 45 is the Zip64 level of the
		/// format.
		/// </summary>
		const ushort MaxSupportedVersion = 45;

		private ushort diskNumber;
		private ushort centralDirectoryDisk;
		private long entriesOnDisk;
		private long totalEntries;
		private long centralDirectorySize;
		private long centralDirectoryOffset;
		private ushort commentLength;
		private string comment;
		private byte[] encodedComment;
		private CYR zip64Record;
		private GYR zip64Locator;
		private long endRecordPosition;
		private bool commentModified;
		private bool hasExtraData;
		/// <summary>
		/// Count of stream bytes before the archive's first byte, against which the recorded
		/// offsets are measured; it is zero for a plain archive.
		/// </summary>
		public readonly long BE;

		#region Constructor

		public SYR(JYR root, bool createNewArchive)
		{
			archive = root;

			if (createNewArchive)
			{
				comment = string.Empty;
				if (archive.B.PB)
				{
					if (!archive.B.IsReadOnly)
					{
						// A new archive has no entries, so the end record is written at offset 0
						// and the stream is truncated after it.
						HE.Seek(0, System.IO.SeekOrigin.Begin);
						VE(true);
					}
				}
			}
			else
			{
				if (HE.Length < MinimumRecordLength)
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("ZIP archive is too short.", ArchiveProblemType.CorruptedArchive));

				// The search starts where a record with an empty comment would begin and spans the
				// room a maximum-length comment could take; a negative result means no signature
				// was found.
				endRecordPosition = HE.ZA(Signature, HE.Length - MinimumRecordLength, MaxUInt16 - MinimumRecordLength);
				if (endRecordPosition < 0)
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("ZIP archive doesn't contain central directory structure.", ArchiveProblemType.CorruptedArchive));

				diskNumber = HE.TA(); // number of current disk
				centralDirectoryDisk = HE.TA(); // disk with start of central directory

				if (diskNumber > 0 || centralDirectoryDisk > 0)
					throw new ZipException("Multidisk archives are not supported.", ArchiveProblemType.UnsupportedFeature);

				entriesOnDisk = HE.TA();
				totalEntries = HE.TA();
				centralDirectorySize = (long)HE.DA();
				centralDirectoryOffset = (long)HE.DA();

				commentLength = HE.TA();

				// A declared comment length that points past the end of the stream is rejected
				// before any reading.
				if (HE.IR < commentLength)
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("ZIP comment length refers beyond the stream.", ArchiveProblemType.CorruptedArchive));

				comment = HE.VA(out encodedComment, commentLength, ZipArchiveOptions.B); // zip comment

				if (HE.Position != HE.Length)
					hasExtraData = true; // there are another bytes after the end of the archive

				// The Zip64 locator, if present, occupies the 20 bytes right before the end
				// record.
				long pos = endRecordPosition - Zip64LocatorLength;

				// Saturated 16- or 32-bit fields force the Zip64 read; otherwise GYR.M checks
				// whether a locator is there anyway.
				if (RequiresZip64 || GYR.M(this, pos))
				{
					zip64Locator = new GYR(this, pos);
					zip64Record = new CYR(this, zip64Locator.A, pos);

					entriesOnDisk = (long)zip64Record.U;
					totalEntries = (long)zip64Record.L;
					centralDirectorySize = (long)zip64Record.O;
					centralDirectoryOffset = (long)zip64Record.N;
				}

				if (entriesOnDisk != totalEntries)
				{
					// ZE runs first so that an unsupported format version is reported instead of
					// the generic corruption error.
					ZE();
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("This disk entries count and total entries count differ in the end-of-central-directory record.", ArchiveProblemType.CorruptedArchive));
				}

				// The offset is relative to the archive start, so start = directory end minus size
				// minus offset; e.g. end record at 1100, size 200, offset 800 gives BE = 100,
				// meaning 100 bytes were prepended.
				if (zip64Record == null)
					BE = endRecordPosition - GE - ME;
				else
					BE = pos - zip64Record.A - GE - ME;

				if (BE < 0)
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("ZIP archive start position refers beyond the stream.", ArchiveProblemType.CorruptedArchive));

				if (BE > 0)
					hasExtraData = true; // there are another bytes before the start of the archive
			}

		}

		#endregion

		internal bool YE
		{
			get { return hasExtraData; }
		}

		internal JBR HE
		{
			get { return archive.J; }
		}

		private bool RequiresZip64
		{
			// Each test uses the marker value the classic record stores when a field overflows, so
			// reaching it means Zip64 is needed.
			get { return GE >= 0xFFFFFFFF || ME >= 0xFFFFFFFF || totalEntries >= 0xFFFF; }
		}

		#region Zip64 records

		/// <summary>
		/// The record is created lazily and refreshed from the current counts on every access, so
		/// each write carries the latest values.
		/// </summary>
		private CYR Zip64Record
		{
			get
			{
				if (zip64Record == null)
					zip64Record = new CYR(this);
				zip64Record.U = entriesOnDisk;
				zip64Record.L = totalEntries;
				zip64Record.O = centralDirectorySize;
				zip64Record.N = centralDirectoryOffset;

				return zip64Record;
			}
		}

		private GYR Zip64Locator
		{
			get
			{
				if (zip64Locator == null)
					zip64Locator = new GYR(this);
				// TE, the end of the central directory, is the position handed to the locator.
				zip64Locator.A = TE;

				return zip64Locator;
			}
		}

		#endregion

		#region Data fields

		public long FE
		{
			get { return entriesOnDisk; }
		}

		public ushort KE
		{
			// Clamps to the 0xFFFF marker; it tests totalEntries but returns entriesOnDisk, which
			// the constructor and CE keep equal.
			get { return (totalEntries < 0xFFFF) ? (ushort)entriesOnDisk : (ushort)0xFFFF; }
		}

		public long AE
		{
			get { return totalEntries; }
		}

		public ushort JE
		{
			get { return (totalEntries < 0xFFFF) ? (ushort)totalEntries : (ushort)0xFFFF; }
		}

		/// <summary>
		/// Both counts change together, keeping them equal as the constructor requires.
		/// </summary>
		public void CE(long count)
		{
			entriesOnDisk += count;
			totalEntries += count;
		}

		public long GE
		{
			get { return centralDirectorySize; }
			set { centralDirectorySize = value; }
		}

		public uint SE
		{
			get { return (centralDirectorySize < 0xFFFFFFFF) ? (uint)centralDirectorySize : (uint)0xFFFFFFFF; }
		}

		public long ME
		{
			get { return centralDirectoryOffset; }
			set { centralDirectoryOffset = value; }
		}

		public uint XE
		{
			get { return (centralDirectoryOffset < 0xFFFFFFFF) ? (uint)centralDirectoryOffset : (uint)0xFFFFFFFF; }
		}

		/// <summary>
		/// Absolute stream position of the central directory start; TE adds the directory size to
		/// get its end.
		/// </summary>
		public long QE
		{
			get { return BE + ME; }
		}

		public long TE
		{
			get { return QE + GE; }
		}

		private long ExpectedEndRecordPosition
		{
			// With Zip64, the Zip64 record and the 20-byte locator sit between the directory and
			// the end record.
			get { return (RequiresZip64) ? TE + Zip64Record.A + Zip64LocatorLength : TE; }
		}

		public long UE
		{
			// Position just past the end record and its comment, which is the end of the archive.
			get { return ExpectedEndRecordPosition + MinimumRecordLength + (long)commentLength; }
		}

		public bool LE
		{
			get { return commentModified; }
		}

		#endregion

		#region Comment

		public string OE
		{
			get { return comment; }
			set
			{
				if (value == null)
					value = string.Empty;

				// An unchanged value returns early, so nothing is rewritten.
				if (comment == value)
					return;

				int length = ZipArchiveOptions.B.GetByteCount(value);
				if (length > 0xFFFF)
					throw new ArgumentException("Comment is too long.", "value");

				comment = value;
				// The cached bytes are cleared so that CommentBytes re-encodes the new text.
				encodedComment = null;
				commentLength = (ushort)length;

				// When archive.B.PB is set, the comment goes to the stream at once; otherwise it
				// is flagged for the next VE.
				if (archive.B.PB)
					PB(true);
				else
					commentModified = true;
			}
		}

		private byte[] CommentBytes
		{
			get
			{
				if (encodedComment == null)
					encodedComment = ZipArchiveOptions.B.GetBytes(comment);
				return encodedComment;
			}
		}

		#endregion

		#region Serialization

		public void VE(bool truncate)
		{
			if (RequiresZip64)
			{
				if (archive.B.Options.Zip64Mode == Zip64Mode.Never)
					throw new ZipException("Unable to save file without the Zip64 extension (archive is too large).", ArchiveProblemType.OperationFailure);

				// The Zip64 record and locator are written first, and the classic record follows
				// them.
				Zip64Record.Z(Zip64Locator);
			}

			// The caller must leave the stream exactly after the central directory and any Zip64
			// structures; any other position means the layout is inconsistent.
			long pos = ExpectedEndRecordPosition;
			if (HE.Position != pos)
				throw new ZipException("Cannot perform operation. Position within the stream is invalid.", ArchiveProblemType.InternalError);

			endRecordPosition = pos;

			HE.OA(Signature);
			HE.LA(diskNumber);
			HE.LA(centralDirectoryDisk);
			// Fields that overflow are written as saturated markers, and readers then take the
			// real values from the Zip64 record.
			HE.LA(KE);
			HE.LA(JE);
			HE.OA(SE);
			HE.OA(XE);
			HE.LA(commentLength);
			if (commentLength > 0)
				HE.Write(CommentBytes, 0, commentLength);

			// truncate the stream
			if (truncate)
			{
				// Drops any older bytes that lay past the new record.
				HE.SetLength(HE.Position);
				HE.Flush();
			}

			commentModified = false;
		}

		#endregion

		public void ZE()
		{
			// Without a Zip64 record, the default BHR.B version is checked.
			BHR version = (zip64Record == null) ? BHR.B : zip64Record.Q;
			if ((ushort)version > MaxSupportedVersion)
			{
				string message;
				if (version == BHR.T)
					message = "This file uses PKWARE's proprietary encryption algorithm.";
				else
					message = String.Format(MG.U, "This file uses unsupported features introduced in ZIP format version '{0}'.", (ushort)version);
				throw new ZipException(message, ArchiveProblemType.UnsupportedFeature);
			}
		}

		public void PB(bool truncate)
		{
			// The comment length is the last two bytes of the 22-byte fixed part, so seeking to
			// record start + 20 rewrites only the length and the comment.
			HE.Seek(endRecordPosition + MinimumRecordLength - 2, System.IO.SeekOrigin.Begin);
			HE.LA(commentLength);
			if (commentLength > 0)
				HE.Write(CommentBytes, 0, commentLength);

			if (truncate)
			{
				// Truncation removes leftover bytes when the new comment is shorter than the old
				// one.
				HE.SetLength(HE.Position);
				HE.Flush();
			}

			commentModified = false;
		}
	}
}

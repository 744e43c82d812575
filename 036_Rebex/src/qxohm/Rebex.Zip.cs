/*
 * Reads, tracks and writes the end-of-central-directory record of a ZIP archive, and defines the
 * event arguments, progress reports, completion results and exception type used around archive
 * operations. To open an archive, lpnhx searches backwards from the end of the stream for the
 * record signature and reads its fields. It takes 64-bit values from a Zip64 record and locator
 * when they are present, then works out where the archive starts inside the stream. To save, auwpg
 * writes these structures back at the position derived from the same fields. lgvsq keeps its
 * problem type and item paths in the exception's Data dictionary, and the event arguments read
 * them back from there.
 */
namespace qxohm
{
	/// <summary>
	/// Holds the record's fields for the archive owned by owner, whose stream it reads and writes
	/// through aitpy. Positions are stored relative to jbvpu, the offset at which the archive
	/// starts in the stream, and mapng, gzixz, dbifb and pptdx each build on the one before.
	/// </summary>
	internal class lpnhx
	{
		private const uint Signature = 0x06054b50;
		private const uint RecordLength = 22;
		private const uint MaxUInt16 = 0xffff;
		private readonly obosd owner;
		private ushort diskNumber;
		private ushort centralDirectoryDiskNumber;
		private long diskEntryCount;
		private long totalEntryCount;
		private long centralDirectorySize;
		private long centralDirectoryOffset;
		private ushort commentLength;
		private string comment;
		private byte[] commentBytes;
		private ruynt zip64Record;
		private ggjkr zip64Locator;
		private long recordPosition;
		private bool commentChanged;
		private bool hasExtraData;
		/// <summary>
		/// Set only by the constructor. It stays 0 for a new archive; for an opened one it is the
		/// number of bytes that come before the archive's first byte in the stream.
		/// </summary>
		public readonly long jbvpu;
		internal bool sgruu
		{
			get
			{
				return this.hasExtraData;
			}
		}
		internal jfvhr aitpy
		{
			get
			{
				return this.owner.kvgoi;
			}
		}
		/// <summary>
		/// True when a value no longer fits the classic record: a size or offset of 0xffffffff or
		/// more, or a total entry count of 0xffff or more. Those maximums are what the clipped
		/// properties below write into the classic fields.
		/// </summary>
		private bool isZip64
		{
			get
			{
				return this.centralDirectorySize >= 0xffffffffL || this.centralDirectoryOffset >= 0xffffffffL || this.totalEntryCount >= (long)((ulong)0xffffL);
			}
		}
		/// <summary>
		/// Creates the Zip64 record on first use and copies the current counts, size and offset
		/// into it on every read, so it is never stale when written.
		/// </summary>
		private ruynt currentZip64Record
		{
			get
			{
				if (this.zip64Record == null)
				{
					this.zip64Record = new ruynt(this);
				}
				this.zip64Record.fmxrk = this.diskEntryCount;
				this.zip64Record.sindp = this.totalEntryCount;
				this.zip64Record.hbmzq = this.centralDirectorySize;
				this.zip64Record.ujwri = this.centralDirectoryOffset;
				return this.zip64Record;
			}
		}
		/// <summary>
		/// The locator is given gzixz, the end of the central directory, which is where the Zip64
		/// record goes.
		/// </summary>
		private ggjkr currentZip64Locator
		{
			get
			{
				if (this.zip64Locator == null)
				{
					this.zip64Locator = new ggjkr(this);
				}
				this.zip64Locator.owooe = this.gzixz;
				return this.zip64Locator;
			}
		}
		public long pwcuk
		{
			get
			{
				return this.diskEntryCount;
			}
		}
		/// <summary>
		/// 16-bit count for the classic record: 0xffff once the total count has reached 0xffff,
		/// otherwise the disk entry count cut to 16 bits.
		/// </summary>
		public ushort eitem
		{
			get
			{
				if (this.totalEntryCount >= (long)((ulong)0xffffL))
				{
					return (ushort)0xffff;
				}
				return (ushort)this.diskEntryCount;
			}
		}
		public long rfugi
		{
			get
			{
				return this.totalEntryCount;
			}
		}
		public ushort fvhni
		{
			get
			{
				if (this.totalEntryCount >= (long)((ulong)0xffffL))
				{
					return (ushort)0xffff;
				}
				return (ushort)this.totalEntryCount;
			}
		}
		/// <summary>
		/// Adds count to both counts together, which keeps them equal, as the constructor requires
		/// when reading.
		/// </summary>
		public void jrwvk(long count)
		{
			this.diskEntryCount = this.diskEntryCount + count;
			this.totalEntryCount = this.totalEntryCount + count;
		}
		public long gorag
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
		/// <summary>
		/// 32-bit size for the classic record. A size of 0xffffffff or more is written as
		/// uint.MaxValue, so 5,000,000,000 becomes 4,294,967,295.
		/// </summary>
		public uint yajhv
		{
			get
			{
				if (this.centralDirectorySize >= 0xffffffffL)
				{
					return uint.MaxValue;
				}
				return (uint)this.centralDirectorySize;
			}
		}
		public long nzlrh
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
		public uint ysudr
		{
			get
			{
				if (this.centralDirectoryOffset >= 0xffffffffL)
				{
					return uint.MaxValue;
				}
				return (uint)this.centralDirectoryOffset;
			}
		}
		/// <summary>
		/// Absolute stream position of the central directory: the archive start plus the stored
		/// offset, e.g. 100 + 800 = 900.
		/// </summary>
		public long mapng
		{
			get
			{
				return this.jbvpu + this.nzlrh;
			}
		}
		/// <summary>
		/// Position just past the central directory, e.g. 900 + 200 = 1100; a Zip64 record, when
		/// present, starts here.
		/// </summary>
		public long gzixz
		{
			get
			{
				return this.mapng + this.gorag;
			}
		}
		/// <summary>
		/// Position of the classic record. It lies directly after the central directory, or after
		/// the Zip64 record (mbqmm bytes) plus 20 more bytes, the same 20 the constructor steps
		/// back from the record to reach the locator.
		/// </summary>
		public long dbifb
		{
			get
			{
				if (this.isZip64)
				{
					return this.gzixz + this.currentZip64Record.mbqmm + 0x14;
				}
				return this.gzixz;
			}
		}
		/// <summary>
		/// End of the whole archive: the record's 22 fixed bytes plus the comment, e.g. 1100 + 22 +
		/// 10 = 1132.
		/// </summary>
		public long pptdx
		{
			get
			{
				return this.dbifb + 0x16 + (long)((ulong)this.commentLength);
			}
		}
		public bool zkwkx
		{
			get
			{
				return this.commentChanged;
			}
		}
		public string zpsge
		{
			get
			{
				return this.comment;
			}
			// Null is stored as an empty string, and an unchanged value returns early so nothing
			// is rewritten. The limit applies to the comment's encoded byte count, not its
			// character count, because that count must fit the 16-bit length field.
			set
			{
				if (value == null)
				{
					value = string.Empty;
				}
				if (this.comment == value)
				{
					return;
				}
				int byteCount = hkciw.mgwfo.GetByteCount(value);
				if (byteCount > 0xffff)
				{
					throw new System.ArgumentException(@"Comment is too long.", @"value");
				}
				this.comment = value;
				// Dropping the cached bytes makes currentCommentBytes encode the new text the next
				// time it is read.
				this.commentBytes = null;
				this.commentLength = (ushort)byteCount;
				// Depending on owner.sjwpw.uqtkp, the new comment is either written over the old
				// one at once, with the stream cut after it, or only flagged in commentChanged for
				// a later write.
				if (this.owner.sjwpw.uqtkp)
				{
					this.fylzb(true);
				}
				else
				{
					this.commentChanged = true;
				}
			}
		}
		/// <summary>
		/// Encodes the comment on first use and caches the bytes; when an archive is opened, the
		/// cache is filled with the bytes read from the stream.
		/// </summary>
		private byte[] currentCommentBytes
		{
			get
			{
				if (this.commentBytes == null)
				{
					this.commentBytes = hkciw.mgwfo.GetBytes(this.comment);
				}
				return this.commentBytes;
			}
		}
		/// <summary>
		/// With createNew the archive is empty, so every position is 0. When the two owner flags
		/// allow it, a record is written at the start of the stream with nothing after it; auwpg
		/// would throw at any other position. Otherwise the record is found and parsed, and every
		/// failure throws an lgvsq with a nested cause.
		/// </summary>
		public lpnhx(obosd owner, bool createNew)
		{
			this.owner = owner;
			if (createNew)
			{
				this.comment = string.Empty;
				if (this.owner.sjwpw.uqtkp && !this.owner.sjwpw.cofzs)
				{
					this.aitpy.Seek(0, System.IO.SeekOrigin.Begin);
					this.auwpg(true);
				}
				return;
			}
			// The record's fixed part is 22 bytes, so no valid archive can be shorter.
			if (this.aitpy.Length < 22)
			{
				throw new qxohm.lgvsq(@"Invalid or corrupted ZIP archive.", new qxohm.lgvsq(@"ZIP archive is too short.", iollm.lohen));
			}
			// The record is at least 22 bytes and may be followed by a comment of up to 65535
			// bytes, so the search starts 22 bytes before the end and goes back at most 0xffff
			// (65535) bytes.
			this.recordPosition = this.aitpy.lmrfh(Signature, this.aitpy.Length - 22, 0xffff);
			if (this.recordPosition < 0)
			{
				// Before failing, the first two bytes are checked for the GZIP header 0x1f 0x8b so
				// that a more useful message can be given.
				if (this.aitpy.Length > 2)
				{
					this.aitpy.Position = 0;
					int[] header = new int[] { this.aitpy.ReadByte(), this.aitpy.ReadByte() };
					if (header[0] == 0x1f && header[1] == 0x8b)
					{
						throw new qxohm.lgvsq(@"Invalid or corrupted ZIP archive.", new qxohm.lgvsq(@"Archive seems to be using GZIP format. Please use Gzip class instead.", iollm.lohen));
					}
				}
				throw new qxohm.lgvsq(@"Invalid or corrupted ZIP archive.", new qxohm.lgvsq(@"ZIP archive doesn't contain central directory structure.", iollm.lohen));
			}
			// The fields are read one after another straight after the signature, so the order of
			// these calls must not change.
			this.diskNumber = this.aitpy.grslh();
			this.centralDirectoryDiskNumber = this.aitpy.grslh();
			// Both disk numbers must be 0; only single-disk archives are accepted.
			if (this.diskNumber + this.centralDirectoryDiskNumber > 0)
			{
				throw new qxohm.lgvsq(@"Multidisk archives are not supported.", iollm.lzthu);
			}
			this.diskEntryCount = this.aitpy.grslh();
			this.totalEntryCount = this.aitpy.grslh();
			this.centralDirectorySize = this.aitpy.tgqno();
			this.centralDirectoryOffset = this.aitpy.tgqno();
			this.commentLength = this.aitpy.grslh();
			if (this.aitpy.rxwxg < this.commentLength)
			{
				throw new qxohm.lgvsq(@"Invalid or corrupted ZIP archive.", new qxohm.lgvsq(@"ZIP comment length refers beyond the stream.", iollm.lohen));
			}
			this.comment = this.aitpy.gfosn(out this.commentBytes, this.commentLength, hkciw.mgwfo);
			// Any bytes after the comment mean the stream holds more than just the archive.
			if (this.aitpy.Position != this.aitpy.Length)
			{
				this.hasExtraData = true;
			}
			// A Zip64 locator, when present, sits in the 20 bytes just before the record. The
			// Zip64 branch is taken when a classic field holds a maximum value or when xplzz
			// accepts a locator at that position.
			long locatorPosition = this.recordPosition - 20;
			if (this.isZip64 || ggjkr.xplzz(this, locatorPosition))
			{
				this.zip64Locator = new ggjkr(this, locatorPosition);
				this.zip64Record = new ruynt(this, this.zip64Locator.owooe, locatorPosition);
				this.diskEntryCount = this.zip64Record.fmxrk;
				this.totalEntryCount = this.zip64Record.sindp;
				this.centralDirectorySize = this.zip64Record.hbmzq;
				this.centralDirectoryOffset = this.zip64Record.ujwri;
			}
			// wjsdf runs first so that an archive using an unsupported format version is reported
			// as such, rather than as a count mismatch.
			if (this.diskEntryCount != this.totalEntryCount)
			{
				this.wjsdf();
				throw new qxohm.lgvsq(@"Invalid or corrupted ZIP archive.", new qxohm.lgvsq(@"This disk entries count and total entries count differ in the end-of-central-directory record.", iollm.lohen));
			}
			// The archive start is what remains after subtracting the central directory's size and
			// offset from where it ends. For example, without Zip64, a record at 1100 with size
			// 200 and offset 800 gives 100 leading bytes. With Zip64, the locator position and the
			// Zip64 record's mbqmm are used instead.
			if (this.zip64Record == null)
			{
				this.jbvpu = this.recordPosition - this.gorag - this.nzlrh;
			}
			else
			{
				this.jbvpu = locatorPosition - this.zip64Record.mbqmm - this.gorag - this.nzlrh;
			}
			// A negative start means the stored size and offset point before the beginning of the
			// stream.
			if (this.jbvpu < 0)
			{
				throw new qxohm.lgvsq(@"Invalid or corrupted ZIP archive.", new qxohm.lgvsq(@"ZIP archive start position refers beyond the stream.", iollm.lohen));
			}
			if (this.jbvpu > 0)
			{
				this.hasExtraData = true;
			}
		}
		/// <summary>
		/// Writes the record, preceded by the Zip64 record and locator when they are needed. The
		/// stream must already stand at dbifb, which for a classic archive is just after the
		/// central directory; otherwise it throws before writing the classic record. With truncate,
		/// the stream is cut after the comment, dropping any old trailing bytes.
		/// </summary>
		public void auwpg(bool truncate)
		{
			if (this.isZip64)
			{
				// Zip64 structures are refused when owner.sjwpw.kkaod.rfzoy is zslrv.zukdc.
				if (this.owner.sjwpw.kkaod.rfzoy == zslrv.zukdc)
				{
					throw new qxohm.lgvsq(@"Unable to save file without the Zip64 extension (archive is too large).", iollm.dadlv);
				}
				this.currentZip64Record.dgzlv(this.currentZip64Locator);
			}
			if (this.aitpy.Position != this.dbifb)
			{
				throw new qxohm.lgvsq(@"Cannot perform operation. Position within the stream is invalid.", iollm.jwxns);
			}
			// Stored so that fylzb can later seek to this record's comment length field.
			this.recordPosition = this.dbifb;
			this.aitpy.antql(Signature);
			this.aitpy.qckcj(this.diskNumber);
			this.aitpy.qckcj(this.centralDirectoryDiskNumber);
			// Counts, size and offset go through their clipped properties, so values too large for
			// the classic fields are written as the field maximums.
			this.aitpy.qckcj(this.eitem);
			this.aitpy.qckcj(this.fvhni);
			this.aitpy.antql(this.yajhv);
			this.aitpy.antql(this.ysudr);
			this.aitpy.qckcj(this.commentLength);
			if (this.commentLength > 0)
			{
				this.aitpy.Write(this.currentCommentBytes, 0, this.commentLength);
			}
			if (truncate)
			{
				this.aitpy.SetLength(this.aitpy.Position);
				this.aitpy.Flush();
			}
			this.commentChanged = false;
			this.owner.sjwpw.gkppk(gmzpx.gypff, @"EOCD written (zip-start={0}; EOCD-pos={1}; zip-end={2}; stream-len={3}).", new object[] { this.jbvpu, this.dbifb, this.pptdx, this.aitpy.Length });
		}
		/// <summary>
		/// Takes the version from the Zip64 record, or fsqio.yfxvm when there is none, and throws
		/// for any version above 45, with a separate message for fsqio.pwlim.
		/// </summary>
		public void wjsdf()
		{
			qxohm.fsqio version = this.zip64Record != null ? this.zip64Record.oegxd : qxohm.fsqio.yfxvm;
			if ((ushort)version > 45)
			{
				throw new qxohm.lgvsq((version == qxohm.fsqio.pwlim) ? @"This file uses PKWARE's proprietary encryption algorithm." : njspg.nvdan(@"This file uses unsupported features introduced in ZIP format version '{0}'.", (int)(ushort)version), iollm.lzthu);
			}
		}
		/// <summary>
		/// Rewrites only the comment in place: recordPosition + 20 is the comment length field in
		/// the last two bytes of the 22-byte fixed part, and the comment follows it. Truncating
		/// matters when the new comment is shorter, because otherwise the end of the old comment
		/// would stay in the stream. Needs recordPosition set by the constructor or by an earlier
		/// auwpg.
		/// </summary>
		public void fylzb(bool truncate)
		{
			this.aitpy.Seek(this.recordPosition + 22 - 2, System.IO.SeekOrigin.Begin);
			this.aitpy.qckcj(this.commentLength);
			if (this.commentLength > 0)
			{
				this.aitpy.Write(this.currentCommentBytes, 0, this.commentLength);
			}
			if (truncate)
			{
				this.aitpy.SetLength(this.aitpy.Position);
				this.aitpy.Flush();
			}
			this.commentChanged = false;
		}
	}
	/// <summary>
	/// Describes a problem met during an operation and lets a handler pick an action and,
	/// optionally, a new name. The paths and problem type are read from the lgvsq passed in.
	/// </summary>
	public class vtbvc : System.EventArgs
	{
		private ezahi operation;
		private lgvsq exception;
		private chtmp possibleActions;
		private chtmp action;
		private long archiveItemLength;
		private long externalItemLength;
		private System.DateTime archiveItemLastWriteTime;
		private System.DateTime externalItemLastWriteTime;
		private string newName;
		private char[] invalidNameChars;
		public ezahi uidlg
		{
			get
			{
				return this.operation;
			}
		}
		public qxohm.lgvsq pivqk
		{
			get
			{
				return this.exception;
			}
		}
		public string gzaff
		{
			get
			{
				return this.exception.sjbkr;
			}
		}
		public long bxyee
		{
			get
			{
				return this.archiveItemLength;
			}
		}
		public System.DateTime vhcat
		{
			get
			{
				return this.archiveItemLastWriteTime;
			}
		}
		public string urldp
		{
			get
			{
				return this.exception.ywapq;
			}
		}
		public long nddob
		{
			get
			{
				return this.externalItemLength;
			}
		}
		public System.DateTime kpjfw
		{
			get
			{
				return this.externalItemLastWriteTime;
			}
		}
		public qxohm.iollm ahuoq
		{
			get
			{
				return this.exception.pmwzf;
			}
		}
		public qxohm.chtmp nbgch
		{
			get
			{
				return this.possibleActions;
			}
		}
		/// <summary>
		/// The value is accepted only if cmhfz finds all of its bits among possibleActions;
		/// otherwise it throws and the previous action stays.
		/// </summary>
		public qxohm.chtmp tjdbp
		{
			get
			{
				return this.action;
			}
			set
			{
				loypb.bxhwq(value, @"value");
				if (!this.cmhfz(value))
				{
					throw new System.InvalidOperationException(njspg.nvdan(@"The specified action ({0}) cannot be selected in the current state. Use the PossibleActions property or the IsActionPossible method to determine whether an action is possible.", value));
				}
				this.action = value;
			}
		}
		public string dqpzi
		{
			get
			{
				return this.newName;
			}
			// Rejects null, empty, and any name containing a character from the invalidNameChars
			// given to the constructor.
			set
			{
				if (value == null)
				{
					throw new System.ArgumentNullException(@"value", @"Path cannot be null.");
				}
				if (value.Length == 0)
				{
					throw new System.ArgumentException(@"Path cannot be empty.", @"value");
				}
				if (value.IndexOfAny(this.invalidNameChars) >= 0)
				{
					throw new System.ArgumentException(njspg.nvdan(@"NewName ('{0}') contains one or more invalid characters.", value), @"value");
				}
				this.newName = value;
			}
		}
		internal vtbvc(lgvsq exception, jaquk args, ezahi operation, long archiveItemLength, System.DateTime archiveItemLastWriteTime, long externalItemLength, System.DateTime externalItemLastWriteTime, char[] invalidNameChars)
		{
			this.operation = operation;
			this.exception = exception;
			this.action = args.mgjwd;
			// Bit 0x200 is removed from the offered actions, so any action that includes it fails
			// cmhfz and cannot be set.
			this.possibleActions = (chtmp)((int)args.mgubm & ~0x200);
			this.newName = args.kbmla;
			this.archiveItemLength = archiveItemLength;
			this.archiveItemLastWriteTime = archiveItemLastWriteTime;
			this.externalItemLength = externalItemLength;
			this.externalItemLastWriteTime = externalItemLastWriteTime;
			this.invalidNameChars = invalidNameChars;
		}
		/// <summary>
		/// True when every bit of action is in possibleActions. With possible 0b0110, 0b0010 passes
		/// and 0b0011 fails; a value of 0 always passes.
		/// </summary>
		public bool cmhfz(chtmp action)
		{
			return (action & this.possibleActions) == action;
		}
	}
	/// <summary>
	/// Progress of one item within an operation. The overall percentage given to the base class is
	/// fixed when the instance is built. cjhyx, the item percentage, is recomputed on each read as
	/// ggdff adds bytes, and fuwmt makes a copy with the overall percentage brought up to date.
	/// </summary>
	public class tncap : System.ComponentModel.ProgressChangedEventArgs
	{
		private ezahi operation;
		private vuufj step;
		private string archiveItemPath;
		private string localPath;
		private long currentFileLength;
		private System.DateTime? currentFileTimeModified;
		private int filesTotal;
		private int filesProcessed;
		private int filesProcessedSuccessfully;
		private long bytesTotal;
		private long bytesProcessed;
		private long currentFileBytesProcessed;
		public ezahi nvqau
		{
			get
			{
				return this.operation;
			}
		}
		public vuufj laxbd
		{
			get
			{
				return this.step;
			}
		}
		public string mfhch
		{
			get
			{
				return this.archiveItemPath;
			}
		}
		public string sfcro
		{
			get
			{
				return this.localPath;
			}
		}
		public long ysabx
		{
			get
			{
				return this.currentFileBytesProcessed;
			}
		}
		public long pdsnu
		{
			get
			{
				return this.currentFileLength;
			}
		}
		public System.DateTime? rgqka
		{
			get
			{
				return this.currentFileTimeModified;
			}
		}
		public int emajk
		{
			get
			{
				return this.filesTotal;
			}
		}
		public int cpusw
		{
			get
			{
				return this.filesProcessed;
			}
		}
		public int xrsbt
		{
			get
			{
				return this.filesProcessedSuccessfully;
			}
		}
		public long fgrjy
		{
			get
			{
				return this.bytesTotal;
			}
		}
		public long yslvv
		{
			get
			{
				return this.bytesProcessed;
			}
		}
		public int cjhyx
		{
			get
			{
				return tncap.GetPercentage(this.operation, this.step, this.currentFileBytesProcessed, this.currentFileLength);
			}
		}
		public int fukeo
		{
			get
			{
				return base.ProgressPercentage;
			}
		}
		/// <summary>
		/// Uses bytes whenever a positive byte total is known, except for operation kjldn, which
		/// always counts files; e.g. 3 of 4 files gives 75.
		/// </summary>
		private static int GetOverallPercentage(ezahi operation, vuufj step, int filesTotal, int filesProcessed, long bytesTotal, long bytesProcessed)
		{
			if (operation != ezahi.kjldn && bytesTotal > 0)
			{
				return tncap.GetPercentage(operation, step, bytesProcessed, bytesTotal);
			}
			return tncap.GetPercentage(operation, step, filesProcessed, filesTotal);
		}
		/// <summary>
		/// Operation itede reports 100 at steps eyizu and izwqk whatever the counts. Without a
		/// positive total, the listed steps report 0, while other steps report 100 for a zero total
		/// and 0 for a negative one. Otherwise the ratio is scaled to 0..100 and clamped: 250 of
		/// 1000 gives 25, and 1200 of 1000 gives 100.
		/// </summary>
		private static int GetPercentage(ezahi operation, vuufj step, long processed, long total)
		{
			if (operation == ezahi.itede && (vuufj.eyizu == step || vuufj.izwqk == step))
			{
				return 100;
			}
			if (total <= 0)
			{
				if (vuufj.ekimb == step || vuufj.eyizu == step || vuufj.izwqk == step || vuufj.ggwxm == step || vuufj.hecly == step || vuufj.opkrj == step || vuufj.zkaip == step)
				{
					return 0;
				}
				if (total >= 0)
					return 100;
				return 0;
			}
			int percentage = (int)(100 * processed / total);
			percentage = System.Math.Min(100, percentage);
			percentage = System.Math.Max(0, percentage);
			return percentage;
		}
		/// <summary>
		/// Adds count to both the overall bytes and the current item's bytes. With checkChange it
		/// returns whether cjhyx moved, e.g. going from 0 of 1000 to 15 of 1000 changes 0 to 1;
		/// without checkChange it returns false.
		/// </summary>
		internal bool ggdff(long count, bool checkChange)
		{
			this.bytesProcessed += count;
			if (checkChange)
			{
				int previous = this.cjhyx;
				this.currentFileBytesProcessed += count;
				return this.cjhyx != previous;
			}
			this.currentFileBytesProcessed += count;
			return false;
		}
		internal tncap(ezahi operation, vuufj step, string archiveItemPath, string localPath, long currentFileLength, System.DateTime? currentTimeModified, long currentFileBytesProcessed, int filesTotal, int filesProcessed, int filesProcessedSuccessfully, long bytesTotal, long bytesProcessed) : base(tncap.GetOverallPercentage(operation, step, filesTotal, filesProcessed, bytesTotal, bytesProcessed), null)
		{
			this.operation = operation;
			this.step = step;
			this.archiveItemPath = archiveItemPath;
			this.localPath = localPath;
			this.currentFileLength = currentFileLength;
			this.currentFileTimeModified = currentTimeModified;
			this.currentFileBytesProcessed = currentFileBytesProcessed;
			this.filesTotal = filesTotal;
			this.filesProcessed = filesProcessed;
			this.filesProcessedSuccessfully = filesProcessedSuccessfully;
			this.bytesTotal = bytesTotal;
			this.bytesProcessed = bytesProcessed;
			// A DateTime.MinValue time becomes null, so no time is reported.
			System.DateTime? modified = this.currentFileTimeModified;
			if (modified.HasValue && modified.GetValueOrDefault() == System.DateTime.MinValue)
			{
				this.currentFileTimeModified = null;
			}
			// A null path stays null; any other path is made to start with the separator
			// aonze.oummo. Empty or "." becomes the separator alone, and every leading "./" or
			// ".\" is removed, so "././a/b" becomes "a/b". A separator is then put in front unless
			// the path already starts with '/' or '\'.
			if (archiveItemPath != null)
			{
				if (archiveItemPath.Length == 0 || archiveItemPath == @".")
				{
					this.archiveItemPath = aonze.oummo.ToString();
					return;
				}
				while (archiveItemPath.StartsWith(@"./", System.StringComparison.Ordinal) || archiveItemPath.StartsWith(@".\", System.StringComparison.Ordinal))
				{
					archiveItemPath = archiveItemPath.Remove(0, 2);
					this.archiveItemPath = archiveItemPath;
				}
				if (archiveItemPath.Length == 0 || archiveItemPath[0] != '/' && archiveItemPath[0] != '\\')
				{
					this.archiveItemPath = aonze.oummo.ToString() + archiveItemPath;
				}
			}
		}
		/// <summary>
		/// Copy used by fuwmt; only the overall percentage given to the base class is recomputed.
		/// </summary>
		private tncap(tncap original, int progressPercentage) : base(progressPercentage, null)
		{
			this.operation = original.operation;
			this.step = original.step;
			this.archiveItemPath = original.archiveItemPath;
			this.localPath = original.localPath;
			this.currentFileLength = original.currentFileLength;
			this.currentFileTimeModified = original.currentFileTimeModified;
			this.currentFileBytesProcessed = original.currentFileBytesProcessed;
			this.filesTotal = original.filesTotal;
			this.filesProcessed = original.filesProcessed;
			this.filesProcessedSuccessfully = original.filesProcessedSuccessfully;
			this.bytesTotal = original.bytesTotal;
			this.bytesProcessed = original.bytesProcessed;
		}
		internal tncap fuwmt()
		{
			return new tncap(this, tncap.GetOverallPercentage(this.operation, this.step, this.filesTotal, this.filesProcessed, this.bytesTotal, this.bytesProcessed));
		}
		/// <summary>
		/// Starts an item's report at step ekimb with no bytes processed.
		/// </summary>
		internal static tncap uiphx(ezahi operation, string archiveItemPath, string localPath, long currentFileLength, System.DateTime? currentTimeModified)
		{
			return tncap.ezjzd(operation, vuufj.ekimb, archiveItemPath, localPath, currentFileLength, currentTimeModified, 0);
		}
		/// <summary>
		/// Builds a report for a single item: one file in total, counted as processed at steps
		/// ecotn and liqji and as successful only at ecotn. The item's length also serves as the
		/// byte total.
		/// </summary>
		internal static tncap ezjzd(ezahi operation, vuufj step, string archiveItemPath, string localPath, long currentFileLength, System.DateTime? currentTimeModified, long currentFileBytesProcessed)
		{
			int processed = (vuufj.ecotn == step || vuufj.liqji == step) ? 1 : 0;
			int processedSuccessfully = vuufj.ecotn == step ? 1 : 0;
			return new tncap(operation, step, archiveItemPath, localPath, currentFileLength, currentTimeModified, currentFileBytesProcessed, 1, processed, processedSuccessfully, currentFileLength, currentFileBytesProcessed);
		}
	}
	/// <summary>
	/// Progress across several items. raows starts a new item, ukifh adds bytes to it and to the
	/// total, and fqvig counts an item as done with its last bytes. aoceg snapshots everything into
	/// a new instance.
	/// </summary>
	public class hlfbf : System.ComponentModel.ProgressChangedEventArgs
	{
		private ezahi operation;
		private long currentItemLength;
		private long currentItemBytesProcessed;
		private int itemsTotal;
		private int itemsProcessed;
		private long bytesTotal;
		private long bytesProcessed;
		public ezahi jiyzp
		{
			get
			{
				return this.operation;
			}
		}
		public int lteee
		{
			get
			{
				return this.itemsTotal;
			}
		}
		public int atynz
		{
			get
			{
				return this.itemsProcessed;
			}
		}
		public int pgbwc
		{
			get
			{
				return base.ProgressPercentage;
			}
		}
		public int affxn
		{
			get
			{
				return hlfbf.GetPercentage(this.currentItemBytesProcessed, this.currentItemLength);
			}
		}
		/// <summary>
		/// Unlike tncap, a zero or negative total reports 100; otherwise the ratio is scaled and
		/// clamped, e.g. 30 of 120 gives 25.
		/// </summary>
		private static int GetPercentage(long processed, long total)
		{
			if (total <= 0)
			{
				return 100;
			}
			int percentage = (int)(100 * processed / total);
			percentage = System.Math.Min(100, percentage);
			percentage = System.Math.Max(0, percentage);
			return percentage;
		}
		internal void raows(long length)
		{
			this.currentItemLength = length;
			this.currentItemBytesProcessed = 0;
		}
		/// <summary>
		/// With checkChange it reads both percentages before adding and returns whether either
		/// differs afterwards; without checkChange it always returns false.
		/// </summary>
		internal bool ukifh(long count, bool checkChange)
		{
			int previousItemPercentage = checkChange ? this.affxn : 0;
			int previousPercentage = checkChange ? this.pgbwc : 0;
			this.currentItemBytesProcessed += count;
			this.bytesProcessed += count;
			return checkChange && (previousItemPercentage != this.affxn || this.pgbwc != previousPercentage);
		}
		internal void fqvig(long count)
		{
			this.itemsProcessed++;
			this.currentItemBytesProcessed += count;
			this.bytesProcessed += count;
		}
		/// <summary>
		/// Until raows is called the item length is 0, so affxn reports 100.
		/// </summary>
		internal hlfbf(ezahi operation, int itemsTotal, long bytesTotal) : base(0, null)
		{
			this.operation = operation;
			this.itemsTotal = itemsTotal;
			this.bytesTotal = bytesTotal;
		}
		private hlfbf(ezahi operation, long currentItemLength, long currentItemBytesProcessed, int itemsTotal, int itemsProcessed, long bytesTotal, long bytesProcessed) : base(hlfbf.GetPercentage(bytesProcessed, bytesTotal), null)
		{
			this.operation = operation;
			this.currentItemLength = currentItemLength;
			this.currentItemBytesProcessed = currentItemBytesProcessed;
			this.itemsTotal = itemsTotal;
			this.itemsProcessed = itemsProcessed;
			this.bytesTotal = bytesTotal;
			this.bytesProcessed = bytesProcessed;
		}
		/// <summary>
		/// The base percentage is fixed per instance, so a new instance is how pgbwc comes to
		/// reflect the bytes added since, computed from bytesProcessed over bytesTotal.
		/// </summary>
		internal hlfbf aoceg()
		{
			return new hlfbf(this.operation, this.currentItemLength, this.currentItemBytesProcessed, this.itemsTotal, this.itemsProcessed, this.bytesTotal, this.bytesProcessed);
		}
	}
	/// <summary>
	/// Asks a handler for a password for an item. The action starts as ubait.iemev, and okoeb is
	/// offered only when a password is not required.
	/// </summary>
	public class fuydf : System.EventArgs
	{
		private zkemh reason;
		private string archiveItemPath;
		private string localPath;
		private string password;
		private ubait possibleActions;
		private ubait action;
		public zkemh tdnmj
		{
			get
			{
				return this.reason;
			}
		}
		public string wnavo
		{
			get
			{
				return this.archiveItemPath;
			}
		}
		public string bzibx
		{
			get
			{
				return this.localPath;
			}
		}
		public string crtbi
		{
			get
			{
				return this.password;
			}
			set
			{
				this.password = value;
			}
		}
		public qxohm.ubait cxmfv
		{
			get
			{
				return this.possibleActions;
			}
		}
		public qxohm.ubait daswt
		{
			get
			{
				return this.action;
			}
			set
			{
				// Checked with vlhad, so the action must be among those the constructor allowed.
				loypb.wmkgz(value, @"value");
				if (!this.vlhad(value))
				{
					throw new System.InvalidOperationException(njspg.nvdan(@"The specified action ({0}) cannot be selected in the current state. Use the PossibleActions property or the IsActionPossible method to determine whether an action is possible.", value));
				}
				this.action = value;
			}
		}
		internal fuydf(zkemh reason, string archiveItemPath, string localPath, bool passwordRequired)
		{
			this.action = ubait.iemev;
			this.reason = reason;
			this.archiveItemPath = archiveItemPath;
			this.localPath = localPath;
			if (passwordRequired)
			{
				this.possibleActions = ubait.iemev | ubait.raxga;
				return;
			}
			this.possibleActions = ubait.iemev | ubait.okoeb | ubait.raxga;
		}
		public bool vlhad(ubait action)
		{
			return (action & this.possibleActions) == action;
		}
	}
	/// <summary>
	/// Completion data for an asynchronous operation that produces a result. Reading kltsg goes
	/// through RaiseExceptionIfNecessary, which throws when the operation failed or was cancelled,
	/// so the result is only seen on success.
	/// </summary>
	public abstract class lmwbv : System.ComponentModel.AsyncCompletedEventArgs
	{
		private gnumf result;
		public gnumf kltsg
		{
			get
			{
				base.RaiseExceptionIfNecessary();
				return this.result;
			}
		}
		internal lmwbv(gnumf result, System.Exception error, bool canceled) : base(error, canceled, null)
		{
			this.result = result;
		}
	}
	/// <summary>
	/// Like the two classes after it, this adds nothing to lmwbv and only gives a separate argument
	/// type.
	/// </summary>
	public class ctpgy : lmwbv
	{
		internal ctpgy(gnumf result, System.Exception error, bool canceled) : base(result, error, canceled)
		{
		}
	}
	public class ydcam : lmwbv
	{
		internal ydcam(gnumf result, System.Exception error, bool canceled) : base(result, error, canceled)
		{
		}
	}
	public class vmkiz : lmwbv
	{
		internal vmkiz(gnumf result, System.Exception error, bool canceled) : base(result, error, canceled)
		{
		}
	}
	/// <summary>
	/// Completion data for asynchronous work that produces no result; ciylt is the same.
	/// </summary>
	public class tgjgv : System.ComponentModel.AsyncCompletedEventArgs
	{
		internal tgjgv(System.Exception error, bool canceled) : base(error, canceled, null)
		{
		}
	}
	public class ciylt : System.ComponentModel.AsyncCompletedEventArgs
	{
		internal ciylt(System.Exception error, bool canceled) : base(error, canceled, null)
		{
		}
	}
	/// <summary>
	/// Same pattern as lmwbv, but with a gkzhi result.
	/// </summary>
	public class bxvmy : System.ComponentModel.AsyncCompletedEventArgs
	{
		private gkzhi result;
		public gkzhi smeff
		{
			get
			{
				base.RaiseExceptionIfNecessary();
				return this.result;
			}
		}
		internal bxvmy(gkzhi result, System.Exception error, bool canceled) : base(error, canceled, null)
		{
			this.result = result;
		}
	}
	/// <summary>
	/// Exception whose problem type and item paths are stored in Exception.Data, so they travel
	/// with it and are copied when one lgvsq wraps another.
	/// </summary>
	public class lgvsq : System.Exception
	{
		/// <summary>
		/// Inserts " (problem type)" after the prefix made of the full type name and message with
		/// trailing dots trimmed, so for a message ending in a dot the type appears just before
		/// that dot. If the text does not start with that prefix, it is returned unchanged.
		/// </summary>
		public override string ToString()
		{
			string text = base.ToString();
			string prefix = njspg.pwrmj(@"{0}: {1}", this.GetType().FullName, this.Message).TrimEnd('.');
			if (text.StartsWith(prefix))
				return text.Insert(prefix.Length, njspg.nvdan(@" ({0})", this.pmwzf));
			else
				return text;
		}
		private static string GetMessage(string message)
		{
			return lgvsq.FormatMessage(message, iollm.dadlv);
		}
		private static string FormatMessage(string message, iollm problemType)
		{
			return message;
		}
		/// <summary>
		/// Falls back to iollm.dadlv when Data has no value of that type.
		/// </summary>
		public iollm pmwzf
		{
			get
			{
				object value = this.Data[@"ProblemType"];
				if (value is qxohm.iollm)
				{
					return (qxohm.iollm)value;
				}
				return iollm.dadlv;
			}
		}
		/// <summary>
		/// Null when no archive path was given, because SetData only adds that key for a non-null
		/// path.
		/// </summary>
		public string sjbkr
		{
			get
			{
				return this.Data[@"ArchiveItemPath"] as string;
			}
		}
		public string ywapq
		{
			get
			{
				return this.Data[@"ExternalItemPath"] as string;
			}
		}
		public lgvsq() : this(null, qxohm.iollm.dadlv) {}
		public lgvsq(string message) : this(message, qxohm.iollm.dadlv) {}
		public lgvsq(string message, System.Exception inner) : this(message, inner, qxohm.iollm.dadlv, null, null) {}
		public lgvsq(string message, System.Exception inner, qxohm.iollm problemType) : this(message, inner, problemType, null, null) {}
		/// <summary>
		/// Wrapping another lgvsq carries over its problem type and both paths; a null inner gives
		/// dadlv and no paths.
		/// </summary>
		public lgvsq(string message, qxohm.lgvsq inner) : this(message, inner, (inner == null) ? qxohm.iollm.dadlv : inner.pmwzf, (inner == null) ? null : inner.sjbkr, (inner == null) ? null : inner.ywapq) {}
		public lgvsq(string message, qxohm.iollm problemType) : this(message, null, problemType, null, null) {}
		public lgvsq(string message, qxohm.iollm problemType, string archiveItemPath, string externalItemPath) : this(message, null, problemType, archiveItemPath, externalItemPath) {}
		public lgvsq(string message, System.Exception inner, qxohm.iollm problemType, string archiveItemPath, string externalItemPath) : base(lgvsq.FormatMessage(message, problemType), inner)
		{
			this.SetData(problemType, archiveItemPath, externalItemPath);
		}
		/// <summary>
		/// The archive path is normalised to the separator aonze.oummo, with '/' replaced first.
		/// Empty or "." becomes the separator alone, and a single leading "." plus separator is
		/// removed without adding one, so "./a" becomes "a". Any other path without a leading
		/// separator gets one.
		/// </summary>
		private void SetData(qxohm.iollm problemType, string archiveItemPath, string externalItemPath)
		{
			this.Data[@"ProblemType"] = problemType;
			this.Data[@"ExternalItemPath"] = externalItemPath;
			if (archiveItemPath != null)
			{
				if (aonze.oummo != '/')
				{
					archiveItemPath = archiveItemPath.Replace('/', aonze.oummo);
				}
				if (archiveItemPath.Length == 0 || archiveItemPath == @".")
				{
					this.Data[@"ArchiveItemPath"] = aonze.oummo.ToString();
					return;
				}
				if (archiveItemPath.Length > 1 && archiveItemPath[0] == '.' && archiveItemPath[1] == aonze.oummo)
				{
					this.Data[@"ArchiveItemPath"] = archiveItemPath.Remove(0, 2);
					return;
				}
				if (archiveItemPath[0] != aonze.oummo)
				{
					this.Data[@"ArchiveItemPath"] = aonze.oummo.ToString() + archiveItemPath;
					return;
				}
				this.Data[@"ArchiveItemPath"] = archiveItemPath;
			}
		}
		/// <summary>
		/// Rewraps inner with the same message and data; the archive path, already normalised, goes
		/// through SetData again.
		/// </summary>
		internal lgvsq(qxohm.lgvsq inner) : base(inner.Message, inner)
		{
			this.SetData(inner.pmwzf, inner.sjbkr, inner.ywapq);
		}
	}
}

/*
 * Represents one central-directory entry of a ZIP archive. An entry is either parsed from the
 * archive stream by the public constructor or built in memory as a "virtual" item that ojjfa later
 * persists. It holds the fixed header fields, the path, the comment and an lmwzy extra-field
 * collection, and creates the matching iyquo local header lazily at localHeaderPosition. When the
 * item is persisted, the setters for path, comment and times update the local header and then call
 * UpdateHeader, which either rewrites this header in place or reports its new size to the owner's
 * qrecw and marks the item modified. Zip64 extra values replace the 32-bit fields on read, and the
 * Stored* properties write uint.MaxValue wherever a Zip64 value exists.
 */
using System;
using System.IO;
using System.Text;
using sjqkt;
using uyool;

namespace sjqkt
{
	internal class pmhxj : llaza, IComparable<pmhxj>
	{
		/// <summary>
		/// Four-byte value that WriteHeader emits before every header it writes; the reading
		/// constructor expects it to have been consumed already.
		/// </summary>
		public const uint ksafe = 33639248u;

		/// <summary>
		/// Byte size of the fixed part of the header; vzmrt adds the three variable lengths to
		/// this.
		/// </summary>
		public const uint vewhk = 46u;

		/// <summary>
		/// Equals the uncompressed-length limit yzace checks before reading a link target from the
		/// item's data.
		/// </summary>
		public const uint lspdd = 32768u;

		private dznbw versionMadeBy;

		private deudb madeByHost;

		private dznbw versionNeeded;

		private deudb neededHost;

		private ehuzi flags;

		private Rebex.IO.Compression.CompressionMethod compressionMethod;

		/// <summary>
		/// Packed DOS date/time as stored in the header; ojjfa and the jwscd setter recompute it
		/// from lastWriteTime via znfkw.bxfab.
		/// </summary>
		private uint dosTime;

		private uint crc32;

		/// <summary>
		/// Holds the 64-bit value after reading, taken from the Zip64 field when present;
		/// WriteHeader emits it through StoredCompressedLength.
		/// </summary>
		private long compressedLength;

		private long length;

		/// <summary>
		/// Byte length of the encoded path; WriteHeader refuses to write unless it equals
		/// btspu.Length.
		/// </summary>
		private ushort pathLength;

		private ushort extraFieldLength;

		private ushort commentLength;

		/// <summary>
		/// Any nonzero value read from an archive makes the constructor throw.
		/// </summary>
		private uint diskNumber;

		private ushort internalAttributes;

		private uint externalAttributes;

		private long localHeaderOffset;

		private lmwzy extraFields;

		/// <summary>
		/// When non-null, ojjfa reports a newly persisted directory to owner.qrecw.batvv.
		/// </summary>
		public flzfj euuvy;

		private bkoip owner;

		/// <summary>
		/// Stream offset of this header's signature; the reading constructor sets it to Position -
		/// 4 because the signature has already been read.
		/// </summary>
		private long headerPosition;

		private bool modified;

		private bool deleted;

		/// <summary>
		/// True for items read from a stream or persisted by ojjfa; false for virtual items and
		/// after uujkj. Setters touch the stream only when this is set.
		/// </summary>
		private bool persisted;

		private bool isRoot;

		/// <summary>
		/// Cached item type; the default value means "not resolved yet" and makes tcoeb compute it.
		/// </summary>
		private Rebex.IO.Compression.ArchiveItemType itemType;

		private string linkTarget;

		private DateTime lastWriteTime;

		private string path;

		/// <summary>
		/// Cleared by the xnugv setter, together with the three caches below, so that each one is
		/// rebuilt from the new path.
		/// </summary>
		private byte[] pathBytes;

		private string normalizedPath;

		private string localPath;

		private string fileName;

		private string comment;

		private byte[] commentBytes;

		/// <summary>
		/// Where rajgo positions a newly created local header.
		/// </summary>
		private long localHeaderPosition;

		private iyquo localHeader;

		private Rebex.IO.Compression.EncryptionAlgorithm encryptionAlgorithm;

		/// <summary>
		/// The getter creates the local header on first use and positions it absolutely at
		/// localHeaderPosition. The setter installs a header with no positioning, which ojjfa
		/// relies on to attach a fresh one.
		/// </summary>
		internal iyquo rajgo
		{
			get
			{
				if (localHeader == null)
				{
					localHeader = new iyquo(this);
					localHeader.owjjt(localHeaderPosition, absolute: true);
				}
				return localHeader;
			}
			set
			{
				localHeader = value;
			}
		}

		/// <summary>
		/// Reports whether the local header has been created, without creating it.
		/// </summary>
		public bool yfyrm => localHeader != null;

		/// <summary>
		/// Only stores the position; a local header that already exists keeps its old position,
		/// unlike with aszfq.
		/// </summary>
		public void lwxoa(long position)
		{
			localHeaderPosition = position;
		}

		/// <summary>
		/// Calls hsesc on the loaded local header and drops it, so the next rajgo access creates a
		/// new one at the new position.
		/// </summary>
		internal void aszfq(long position)
		{
			localHeaderPosition = position;
			if (localHeader != null)
			{
				localHeader.hsesc();
				localHeader = null;
			}
		}

		public lmwzy lykwk => extraFields;

		public bkoip xgazj => owner;

		public Rebex.IO.Compression.ZipArchive wciwg => owner.azkzh;

		/// <summary>
		/// Path and comment are encoded in UTF-8 when flag wcbee is set, otherwise with
		/// ZipArchiveOptions.sgkwg. ojjfa sets wcbee when bbpfj.ljsql is true for the path or the
		/// comment.
		/// </summary>
		public Encoding hlopu
		{
			get
			{
				if ((flags & ehuzi.wcbee) == 0)
				{
					return Rebex.IO.Compression.ZipArchiveOptions.sgkwg;
				}
				return Encoding.UTF8;
			}
		}

		/// <summary>
		/// Total header size, for example 46 + a 10-byte path + 24 bytes of extra fields + no
		/// comment = 80.
		/// </summary>
		public uint vzmrt => 46u + pathLength + extraFieldLength + commentLength;

		public long onxxs => compressedLength;

		public long tywpl => length;

		public long ajtrx => localHeaderOffset;

		private bool HasZip64Field
		{
			get
			{
				if (extraFields != null)
				{
					return extraFields.ecccl != null;
				}
				return false;
			}
		}

		/// <summary>
		/// When the Zip64 field carries the compressed length, the 32-bit slot gets uint.MaxValue;
		/// otherwise the value is cast down. For example, 5,000,000,000 with a Zip64 value written
		/// gives 0xFFFFFFFF.
		/// </summary>
		private uint StoredCompressedLength
		{
			get
			{
				if (!HasZip64Field || !extraFields.ecccl.natmf.HasValue)
				{
					return (uint)compressedLength;
				}
				return uint.MaxValue;
			}
		}

		private uint StoredLength
		{
			get
			{
				if (!HasZip64Field || !extraFields.ecccl.pmioq.HasValue)
				{
					return (uint)length;
				}
				return uint.MaxValue;
			}
		}

		private uint StoredOffset
		{
			get
			{
				if (!HasZip64Field || !extraFields.ecccl.qgqrz.HasValue)
				{
					return (uint)localHeaderOffset;
				}
				return uint.MaxValue;
			}
		}

		/// <summary>
		/// The item counts as encrypted if flag tlima is set or a vkrmv extra field exists.
		/// </summary>
		public bool zdhio
		{
			get
			{
				if ((flags & ehuzi.tlima) == 0)
				{
					if (extraFields != null)
					{
						return extraFields.vkrmv != null;
					}
					return false;
				}
				return true;
			}
		}

		public Rebex.IO.Compression.EncryptionAlgorithm uyaak => encryptionAlgorithm;

		/// <summary>
		/// Throws for items that are not encrypted; otherwise returns mmdzo from the vkrmv extra
		/// field.
		/// </summary>
		public ushort joosb
		{
			get
			{
				if (!zdhio)
				{
					throw new Rebex.IO.Compression.ZipException("Cannot perform operation. File is not encrypted.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
				}
				return extraFields.vkrmv.mmdzo;
			}
		}

		public bool gnibw => (flags & ehuzi.imhxo) == ehuzi.imhxo;

		public ehuzi nyhxl => flags;

		public Rebex.IO.Compression.CompressionMethod fzhgz => compressionMethod;

		/// <summary>
		/// For encrypted items carrying vkrmv, returns the method stored there rather than the
		/// header method; lhbot stores the outer method in the header and passes the inner one to
		/// mhkpq.
		/// </summary>
		public Rebex.IO.Compression.CompressionMethod ktzeb
		{
			get
			{
				if (!zdhio || extraFields.vkrmv == null)
				{
					return compressionMethod;
				}
				return extraFields.vkrmv.bvaxo;
			}
		}

		public uint cnljf => dosTime;

		public uint adwpr => externalAttributes;

		public uint wednh => crc32;

		public ushort dyfkk => pathLength;

		public dznbw tgawi => versionNeeded;

		public deudb fndwr => neededHost;

		/// <summary>
		/// Only ever raises versionNeeded, so several Zip64 or feature requirements cannot lower
		/// one another.
		/// </summary>
		private void RaiseVersionNeeded(dznbw version)
		{
			if (version > versionNeeded)
			{
				versionNeeded = version;
			}
		}

		public bool bzjug => persisted;

		public bool bobgg => isRoot;

		public bool vadjt => modified;

		public long qgmog => headerPosition;

		public bool dqbie => deleted;

		/// <summary>
		/// A second call throws; clearing persisted means later setters stop writing to the stream.
		/// </summary>
		public void uujkj()
		{
			if (deleted)
			{
				throw new Rebex.IO.Compression.ZipException("Cannot perform operation. Item is already deleted.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
			}
			deleted = true;
			persisted = false;
		}

		public string ojevn => linkTarget;

		/// <summary>
		/// Accepts only a ZipItem whose jrlzm is this instance, and ignores non-link items. The
		/// target comes from the yehbq extra field when present; otherwise it is read through
		/// owner.azkzh.cjmoz only if the uncompressed length is at most 32768, else linkTarget is
		/// left unchanged.
		/// </summary>
		public void yzace(Rebex.IO.Compression.ZipItem item)
		{
			if ((object)item.jrlzm != this)
			{
				throw new Rebex.IO.Compression.ZipException("Cannot perform operation. Item is not valid.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
			}
			if (!item.IsLink)
			{
				return;
			}
			if (extraFields.yehbq != null && extraFields.yehbq.wxtez != null)
			{
				linkTarget = extraFields.yehbq.wxtez;
			}
			else if (tywpl <= 32768)
			{
				linkTarget = owner.azkzh.cjmoz(item);
			}
		}

		/// <summary>
		/// Resolution order: first, a Unix mode with file-type bits (0xF000) set is classified by
		/// falvw as File, Directory, Link or Unix. Next, the listed versionNeeded values, or any
		/// value above 63, give Unix. Then a stored, empty, zero-CRC entry whose path ends in '/'
		/// (or in '\' when option qdfzs is set) is a Directory. Anything else is a File. The result
		/// is cached in itemType.
		/// </summary>
		public Rebex.IO.Compression.ArchiveItemType tcoeb
		{
			get
			{
				if (itemType == default(Rebex.IO.Compression.ArchiveItemType))
				{
					int? mode = bkpeg;
					if (mode.HasValue && (mode.Value & 0xF000) != 0)
					{
						if (falvw.ngivj(mode))
						{
							return itemType = Rebex.IO.Compression.ArchiveItemType.File;
						}
						if (falvw.fvnhl(mode))
						{
							return itemType = Rebex.IO.Compression.ArchiveItemType.Directory;
						}
						if (falvw.ojjqo(mode))
						{
							return itemType = Rebex.IO.Compression.ArchiveItemType.Link;
						}
						return itemType = Rebex.IO.Compression.ArchiveItemType.Unix;
					}
					switch (versionNeeded)
					{
					case dznbw.txemh:
					case dznbw.yevjr:
					case dznbw.oetka:
						return itemType = Rebex.IO.Compression.ArchiveItemType.Unix;
					}
					// For example, versionNeeded 64 lands here and yields Unix.
					if ((ushort)versionNeeded > 63)
					{
						return itemType = Rebex.IO.Compression.ArchiveItemType.Unix;
					}
					if (compressedLength == 0L && length == 0L && crc32 == 0 && compressionMethod == Rebex.IO.Compression.CompressionMethod.NoCompression && (path.EndsWith("/", StringComparison.Ordinal) || (owner.azkzh.Options.qdfzs && path.EndsWith("\\", StringComparison.Ordinal))))
					{
						return itemType = Rebex.IO.Compression.ArchiveItemType.Directory;
					}
					return itemType = Rebex.IO.Compression.ArchiveItemType.File;
				}
				return itemType;
			}
		}

		/// <summary>
		/// externalAttributes is interpreted as FileAttributes only when madeByHost is 0; any other
		/// host gives None.
		/// </summary>
		public FileAttributes sbahc => (madeByHost == 0) ? (FileAttributes)externalAttributes : FileAttributes.None;

		/// <summary>
		/// Prefers a nonzero mode from the yehbq extra field; otherwise, for host nysyi, uses the
		/// upper 16 bits of externalAttributes, e.g. 0x81A40000 gives 0x81A4. Returns null when
		/// neither source applies.
		/// </summary>
		public int? bkpeg
		{
			get
			{
				if (extraFields.yehbq != null && extraFields.yehbq.mkkfh != 0)
				{
					return extraFields.yehbq.mkkfh;
				}
				if (madeByHost == deudb.nysyi && externalAttributes != 0)
				{
					return (int)((externalAttributes >> 16) & 0xFFFF);
				}
				return null;
			}
		}

		public long? kstrp
		{
			get
			{
				if (extraFields.yehbq != null)
				{
					return extraFields.yehbq.kqqix;
				}
				return null;
			}
		}

		public virtual long? zmlnh
		{
			get
			{
				if (extraFields.yehbq != null)
				{
					return extraFields.yehbq.gmkah;
				}
				return null;
			}
		}

		public virtual long? hclqp
		{
			get
			{
				if (extraFields.yehbq != null)
				{
					return extraFields.yehbq.hvqpe;
				}
				return null;
			}
		}

		/// <summary>
		/// The getter prefers tehwc from the hzcng extra field, and maps the znfkw.fresz
		/// placeholder in lastWriteTime to DateTime.MinValue. The setter creates hzcng if missing.
		/// For persisted items it also recomputes dosTime, updates the local header and resyncs the
		/// extra-field length, because adding hzcng can enlarge it.
		/// </summary>
		public DateTime jwscd
		{
			get
			{
				if (extraFields.hzcng != null)
				{
					DateTime? hzcng = extraFields.hzcng.tehwc;
					if (hzcng.HasValue)
					{
						return hzcng.GetValueOrDefault();
					}
				}
				if (lastWriteTime == znfkw.fresz)
				{
					return DateTime.MinValue;
				}
				return lastWriteTime;
			}
			set
			{
				if (!(lastWriteTime == value))
				{
					lastWriteTime = value;
					if (extraFields.hzcng == null)
					{
						extraFields.aqfcp();
					}
					extraFields.hzcng.tehwc = value;
					if (bzjug)
					{
						dosTime = znfkw.bxfab(value);
						rajgo.kpank(value, cnljf);
						UpdateExtraFieldLength();
					}
				}
			}
		}

		/// <summary>
		/// Same pattern as jwscd, but the value lives only in the hzcng extra field; the setter
		/// creates the field before comparing, so setting even an unchanged null creates it.
		/// </summary>
		public DateTime? ikvqa
		{
			get
			{
				if (extraFields.hzcng != null)
				{
					return extraFields.hzcng.tgvdi;
				}
				return null;
			}
			set
			{
				if (extraFields.hzcng == null)
				{
					extraFields.aqfcp();
				}
				if (!(extraFields.hzcng.tgvdi == value))
				{
					extraFields.hzcng.tgvdi = value;
					if (bzjug)
					{
						rajgo.xswte(value);
						UpdateExtraFieldLength();
					}
				}
			}
		}

		/// <summary>
		/// Mirrors ikvqa for the second optional time in hzcng, updating the local header through
		/// qowgz.
		/// </summary>
		public DateTime? azqfu
		{
			get
			{
				if (extraFields.hzcng != null)
				{
					return extraFields.hzcng.vgolq;
				}
				return null;
			}
			set
			{
				if (extraFields.hzcng == null)
				{
					extraFields.aqfcp();
				}
				if (!(extraFields.hzcng.vgolq == value))
				{
					extraFields.hzcng.vgolq = value;
					if (bzjug)
					{
						rajgo.qowgz(value);
						UpdateExtraFieldLength();
					}
				}
			}
		}

		/// <summary>
		/// Archive-formatted form of the path, used in the verbose log line of WriteHeader.
		/// </summary>
		public string pvssy()
		{
			return wciwg.ktynr(xnugv);
		}

		public string xnugv
		{
			get
			{
				return path;
			}
			// Directories get '/' appended, so callers pass the path without it. The encoded
			// length must fit the 16-bit header field. On persisted items, oldLength is taken from
			// vzmrt before pathLength changes, because vzmrt includes it.
			set
			{
				if (tcoeb == Rebex.IO.Compression.ArchiveItemType.Directory)
				{
					value += "/";
				}
				int byteCount = hlopu.GetByteCount(value);
				if (byteCount > 65535)
				{
					throw new Rebex.IO.Compression.ZipException("Absolute path within the ZIP archive is too long.", Rebex.IO.Compression.ArchiveProblemType.InvalidPath);
				}
				path = value;
				pathBytes = null;
				normalizedPath = null;
				localPath = null;
				fileName = null;
				if (bzjug)
				{
					rajgo.wzufd(btspu, (ushort)byteCount);
					uint oldLength = 0u;
					bool lengthChanged = pathLength != byteCount;
					if (lengthChanged)
					{
						oldLength = vzmrt;
						pathLength = (ushort)byteCount;
					}
					UpdateHeader(lengthChanged, oldLength);
				}
			}
		}

		/// <summary>
		/// Encoded path, cached until the path setter clears it.
		/// </summary>
		public byte[] btspu
		{
			get
			{
				if (pathBytes == null)
				{
					pathBytes = hlopu.GetBytes(path);
				}
				return pathBytes;
			}
		}

		/// <summary>
		/// Normalized with isDir false; an empty result becomes "_" when option dyalz is set.
		/// </summary>
		public string fjqbz
		{
			get
			{
				if (normalizedPath == null)
				{
					normalizedPath = bbpfj.cgjty(xgazj.azkzh.Options, path, isDir: false);
					if (normalizedPath.Length == 0 && owner.azkzh.Options.dyalz)
					{
						normalizedPath = "_";
					}
				}
				return normalizedPath;
			}
		}

		/// <summary>
		/// Converts '/' to wasat.zxmiv and prefixes that separator, e.g. "a/b.txt" with '\' gives
		/// "\a\b.txt". An empty normalized path stays empty.
		/// </summary>
		public string sviof
		{
			get
			{
				if (localPath == null)
				{
					if (wasat.zxmiv == '/')
					{
						localPath = fjqbz;
					}
					else
					{
						localPath = fjqbz.Replace('/', wasat.zxmiv);
					}
					if (localPath.Length > 0 && localPath[0] != wasat.zxmiv)
					{
						localPath = wasat.zxmiv.ToString() + localPath;
					}
				}
				return localPath;
			}
		}

		public string bcxtt => fjqbz;

		/// <summary>
		/// Derived once from the normalized path via bbpfj.iodsh.
		/// </summary>
		public string nqqxz
		{
			get
			{
				if (fileName == null)
				{
					fileName = bbpfj.iodsh(fjqbz);
				}
				return fileName;
			}
		}

		public string scxzf
		{
			get
			{
				return comment;
			}
			// Null is stored as empty, and an unchanged value returns without work. Unlike the
			// path, the comment is not passed to the local header, so only this header's size may
			// change.
			set
			{
				if (value == null)
				{
					value = string.Empty;
				}
				if (comment != value)
				{
					int byteCount = hlopu.GetByteCount(value);
					if (byteCount > 65535)
					{
						throw new ArgumentException("Comment is too long.", "value");
					}
					comment = value;
					commentBytes = null;
					if (bzjug)
					{
						uint oldLength = 0u;
						bool lengthChanged = commentLength != byteCount;
						if (lengthChanged)
						{
							oldLength = vzmrt;
							commentLength = (ushort)byteCount;
						}
						UpdateHeader(lengthChanged, oldLength);
					}
				}
			}
		}

		public byte[] fuwdx
		{
			get
			{
				if (commentBytes == null)
				{
					commentBytes = hlopu.GetBytes(comment);
				}
				return commentBytes;
			}
		}

		/// <summary>
		/// When owner.azkzh.bwpvh is set, a size change is reported to qrecw.ktlvy followed by
		/// cgigp(fotqu.uvoid), a same-size change is rewritten in place by qbfzk, and the local
		/// header gets blebu. Otherwise the change is only reported and the item is marked modified
		/// for a later write.
		/// </summary>
		private void UpdateHeader(bool lengthChanged, uint oldLength)
		{
			if (owner.azkzh.bwpvh)
			{
				if (lengthChanged)
				{
					owner.qrecw.ktlvy(this, lengthChanged, oldLength);
					owner.qrecw.cgigp(fotqu.uvoid);
				}
				else
				{
					qbfzk();
				}
				rajgo.blebu();
			}
			else
			{
				owner.qrecw.ktlvy(this, lengthChanged, oldLength);
				modified = true;
			}
		}

		/// <summary>
		/// Resyncs extraFieldLength from the extra fields, capturing the old total size first so
		/// the owner can account for the shift.
		/// </summary>
		private void UpdateExtraFieldLength()
		{
			uint oldLength = 0u;
			bool lengthChanged = extraFieldLength != extraFields.tdpxz;
			if (lengthChanged)
			{
				oldLength = vzmrt;
				extraFieldLength = extraFields.tdpxz;
			}
			UpdateHeader(lengthChanged, oldLength);
		}

		/// <summary>
		/// Creates an unpersisted directory item; the constructor appends '/' to the path.
		/// </summary>
		public static pmhxj hqrdf(bkoip owner, string path, kiofh times)
		{
			return new pmhxj(owner, path, true, times);
		}

		/// <summary>
		/// The root gets path "/" (empty plus the appended slash), an empty normalized path and the
		/// separator as its name; isRoot makes ojjfa refuse it.
		/// </summary>
		internal static pmhxj wbuvk(bkoip owner)
		{
			pmhxj obj = hqrdf(owner, string.Empty, default(kiofh));
			obj.normalizedPath = string.Empty;
			obj.fileName = obj.localPath = wasat.zxmiv.ToString();
			obj.isRoot = true;
			return obj;
		}

		/// <summary>
		/// Normalizes the path, then persists the directory at once through tramy.
		/// </summary>
		public static pmhxj omvpa(bkoip owner, string path, kiofh times)
		{
			path = bbpfj.cgjty(owner.azkzh.Options, path, isDir: false);
			pmhxj obj = new pmhxj(owner, path, true, times);
			obj.tramy();
			return obj;
		}

		/// <summary>
		/// Builds a file item and persists it with the given Zip64 mode, method, flags, version and
		/// attributes.
		/// </summary>
		public static pmhxj cptro(bkoip owner, string path, lvmjt zip64Mode, Rebex.IO.Compression.CompressionMethod method, kiofh times, ehuzi itemFlags, dznbw version, FileAttributes attributes)
		{
			path = bbpfj.cgjty(owner.azkzh.Options, path, isDir: false);
			pmhxj obj = new pmhxj(owner, path, false, times);
			obj.ojjfa(zip64Mode, method, itemFlags, version, attributes);
			return obj;
		}

		/// <summary>
		/// Times go into an hzcng extra field only when at least one of the two optional times is
		/// set. The path length limit matches the 16-bit header field.
		/// </summary>
		private pmhxj(bkoip owner, string path, bool isDirectory, kiofh times)
		{
			this.owner = owner;
			if (isDirectory)
			{
				itemType = Rebex.IO.Compression.ArchiveItemType.Directory;
				this.path = path + "/";
			}
			else
			{
				itemType = Rebex.IO.Compression.ArchiveItemType.File;
				this.path = path;
			}
			int byteCount = hlopu.GetByteCount(this.path);
			if (byteCount > 65535)
			{
				throw nfjsr.eypzp("Path is too long ({0}).", byteCount);
			}
			lastWriteTime = times.awivr;
			extraFields = new lmwzy(this);
			comment = string.Empty;
			if (times.xrzrn.HasValue || times.etntc.HasValue)
			{
				extraFields.aqfcp();
				extraFields.hzcng.tgvdi = times.xrzrn;
				extraFields.hzcng.vgolq = times.etntc;
			}
		}

		/// <summary>
		/// Expects the stream to be positioned just after the signature. Each variable-length part
		/// is checked against limit before it is read, so a corrupted length throws instead of
		/// reading past the directory. Zip64 values then replace the 32-bit ones, and an hzcng time
		/// overrides the DOS time.
		/// </summary>
		public pmhxj(bkoip owner, long limit)
		{
			this.owner = owner;
			persisted = true;
			ojrzm stream = owner.pnxvp;
			headerPosition = stream.Position - 4;
			versionMadeBy = (dznbw)stream.ReadByte();
			madeByHost = (deudb)stream.ReadByte();
			versionNeeded = (dznbw)stream.ReadByte();
			neededHost = (deudb)stream.ReadByte();
			flags = (ehuzi)stream.pajzr();
			compressionMethod = (Rebex.IO.Compression.CompressionMethod)stream.pajzr();
			dosTime = stream.tgpya();
			znfkw.exvec(dosTime, out lastWriteTime);
			crc32 = stream.tgpya();
			compressedLength = stream.tgpya();
			length = stream.tgpya();
			pathLength = stream.pajzr();
			extraFieldLength = stream.pajzr();
			commentLength = stream.pajzr();
			diskNumber = stream.pajzr();
			internalAttributes = stream.pajzr();
			externalAttributes = stream.tgpya();
			localHeaderOffset = stream.tgpya();
			if ((long)stream.Position + (long)pathLength > limit)
			{
				throw new Rebex.IO.Compression.ZipException("Invalid or corrupted ZIP archive.", new Rebex.IO.Compression.ZipException("File name length refers beyond the valid position.", Rebex.IO.Compression.ArchiveProblemType.CorruptedArchive));
			}
			path = stream.ikkzf(pathLength, hlopu);
			if ((long)stream.Position + (long)extraFieldLength > limit)
			{
				throw new Rebex.IO.Compression.ZipException("Invalid or corrupted ZIP archive.", new Rebex.IO.Compression.ZipException("Extra field length refers beyond the valid position.", Rebex.IO.Compression.ArchiveProblemType.CorruptedArchive, path));
			}
			extraFields = new lmwzy(this, stream, extraFieldLength);
			if (extraFields.ecccl != null)
			{
				long? natmf = extraFields.ecccl.natmf;
				if (natmf.HasValue)
				{
					compressedLength = natmf.GetValueOrDefault();
				}
				long? pmioq = extraFields.ecccl.pmioq;
				if (pmioq.HasValue)
				{
					length = pmioq.GetValueOrDefault();
				}
				long? qgqrz = extraFields.ecccl.qgqrz;
				if (qgqrz.HasValue)
				{
					localHeaderOffset = qgqrz.GetValueOrDefault();
				}
				uint? cbpjt = extraFields.ecccl.cbpjt;
				if (cbpjt.HasValue)
				{
					diskNumber = cbpjt.GetValueOrDefault();
				}
			}
			if (extraFields.hzcng != null)
			{
				DateTime? tehwc = extraFields.hzcng.tehwc;
				if (tehwc.HasValue)
				{
					lastWriteTime = tehwc.GetValueOrDefault();
				}
			}
			// The algorithm is taken from vkrmv first, then from xlmow, and falls back to Zip20
			// when only the encryption flag is set.
			if (extraFields.vkrmv != null)
			{
				encryptionAlgorithm = extraFields.vkrmv.cmwhm;
			}
			else if (extraFields.xlmow != null)
			{
				encryptionAlgorithm = extraFields.xlmow.icnef;
			}
			else if ((flags & ehuzi.tlima) == ehuzi.tlima)
			{
				encryptionAlgorithm = Rebex.IO.Compression.EncryptionAlgorithm.Zip20;
			}
			// Stored entries must have equal sizes; encrypted ones are exempt from this check.
			if (compressionMethod == Rebex.IO.Compression.CompressionMethod.NoCompression && !zdhio && compressedLength != length)
			{
				throw new Rebex.IO.Compression.ZipException("Invalid or corrupted ZIP archive.", new Rebex.IO.Compression.ZipException("Compressed length and uncompressed length differ although data is stored uncompressed.", Rebex.IO.Compression.ArchiveProblemType.CorruptedArchive, path));
			}
			if ((long)stream.Position + (long)commentLength > limit)
			{
				throw new Rebex.IO.Compression.ZipException("Invalid or corrupted ZIP archive.", new Rebex.IO.Compression.ZipException("Comment length refers beyond the valid position.", Rebex.IO.Compression.ArchiveProblemType.CorruptedArchive, path));
			}
			comment = stream.ligzs(out commentBytes, commentLength, hlopu);
			if (diskNumber > 0)
			{
				throw new Rebex.IO.Compression.ZipException("Multidisk archives are not supported.", Rebex.IO.Compression.ArchiveProblemType.UnsupportedFeature);
			}
		}

		/// <summary>
		/// Files need a method ZipArchive.nrjqt accepts. If encrypted, they also need an algorithm
		/// klqlx accepts and, when only an xlmow field exists, a ckesn check on its bhhcc. Links
		/// pass the same checks only when allowLinks is true. Directories always pass, and every
		/// other type, such as Unix, fails.
		/// </summary>
		public bool elrcf(bool allowLinks)
		{
			switch (tcoeb)
			{
			case Rebex.IO.Compression.ArchiveItemType.File:
				if (!Rebex.IO.Compression.ZipArchive.nrjqt(ktzeb))
				{
					return false;
				}
				if (!zdhio)
				{
					return true;
				}
				if (!Rebex.IO.Compression.ZipArchive.klqlx(uyaak))
				{
					return false;
				}
				if (extraFields != null && extraFields.vkrmv == null && extraFields.xlmow != null)
				{
					return Rebex.IO.Compression.ZipArchive.ckesn(extraFields.xlmow.bhhcc);
				}
				return true;
			case Rebex.IO.Compression.ArchiveItemType.Link:
				if (!allowLinks)
				{
					return false;
				}
				goto case Rebex.IO.Compression.ArchiveItemType.File;
			case Rebex.IO.Compression.ArchiveItemType.Directory:
				return true;
			default:
				return false;
			}
		}

		/// <summary>
		/// Persists a directory with mode hbdlk, no compression, no flags, version rzzev and the
		/// Directory attribute; other item types throw.
		/// </summary>
		public void tramy()
		{
			if (tcoeb != Rebex.IO.Compression.ArchiveItemType.Directory)
			{
				throw new Rebex.IO.Compression.ZipException("Cannot perform operation. Item is not a directory.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
			}
			ojjfa(lvmjt.hbdlk, Rebex.IO.Compression.CompressionMethod.NoCompression, (ehuzi)0, dznbw.rzzev, FileAttributes.Directory);
		}

		/// <summary>
		/// Turns a virtual item into a persisted one; it must not be deleted, the root or already
		/// persisted. The last write time is copied into hzcng if absent. localHeaderOffset is
		/// taken from owner.jjppn.yhtzm, so the item is placed at the archive's current end.
		/// </summary>
		public void ojjfa(lvmjt zip64Mode, Rebex.IO.Compression.CompressionMethod method, ehuzi itemFlags, dznbw version, FileAttributes attributes)
		{
			if (dqbie)
			{
				throw new Rebex.IO.Compression.ZipException("Cannot perform operation. Item is deleted.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
			}
			if (bobgg)
			{
				throw new Rebex.IO.Compression.ZipException("Cannot perform operation. Item is root.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
			}
			if (bzjug)
			{
				throw new Rebex.IO.Compression.ZipException("Cannot perform operation. Item is not virtual.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
			}
			if (extraFields.hzcng == null)
			{
				extraFields.aqfcp();
			}
			if (!extraFields.hzcng.tehwc.HasValue)
			{
				extraFields.hzcng.tehwc = lastWriteTime;
			}
			bool switch0 = false;
			switch (zip64Mode)
			{
			// gydpx refuses once the offset no longer fits 32 bits; ldlig always adds a Zip64
			// field with zeroed sizes and stores the offset there if it is large.
			case lvmjt.gydpx:
				if (owner.jjppn.yhtzm >= uint.MaxValue)
				{
					throw new Rebex.IO.Compression.ZipException("Unable to add file without the Zip64 extension (archive is too large).", Rebex.IO.Compression.ArchiveProblemType.OperationFailure);
				}
				break;
			case lvmjt.ldlig:
				extraFields.wnkma();
				extraFields.ecccl.natmf = 0L;
				extraFields.ecccl.pmioq = 0L;
				RaiseVersionNeeded(dznbw.icabf);
				if (owner.jjppn.yhtzm >= uint.MaxValue)
				{
					extraFields.ecccl.qgqrz = owner.jjppn.yhtzm;
				}
				break;
			// hbdlk and rnriv switch to ldlig only for large offsets; otherwise rnriv sets
			// switch0, which is passed to the local header's jnerx.
			case lvmjt.hbdlk:
				if (owner.jjppn.yhtzm >= uint.MaxValue)
				{
					goto case lvmjt.ldlig;
				}
				break;
			case lvmjt.rnriv:
				if (owner.jjppn.yhtzm >= uint.MaxValue)
				{
					goto case lvmjt.ldlig;
				}
				switch0 = true;
				break;
			default:
				throw new Rebex.IO.Compression.ZipException("Invalid Zip64Mode.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
			}
			versionMadeBy = dznbw.icabf;
			madeByHost = deudb.cgrfi;
			RaiseVersionNeeded(version);
			flags = itemFlags;
			compressionMethod = method;
			dosTime = znfkw.bxfab(lastWriteTime);
			if (bbpfj.ljsql(path) || bbpfj.ljsql(comment))
			{
				flags |= ehuzi.wcbee;
			}
			int byteCount = hlopu.GetByteCount(path);
			if (byteCount > 65535)
			{
				throw nfjsr.eypzp("Path is too long ({0}).", byteCount);
			}
			pathLength = (ushort)byteCount;
			extraFieldLength = extraFields.tdpxz;
			commentLength = (ushort)hlopu.GetByteCount(comment);
			externalAttributes = (uint)attributes;
			localHeaderOffset = owner.jjppn.yhtzm;
			rajgo = new iyquo(this);
			rajgo.jnerx(switch0);
			persisted = true;
			modified = true;
			// Directories have no data, so their local header is finalized with blebu right away.
			if (tcoeb == Rebex.IO.Compression.ArchiveItemType.Directory)
			{
				rajgo.blebu();
				if (euuvy != null)
				{
					owner.qrecw.batvv(this);
				}
			}
		}

		/// <summary>
		/// Records the CRC and sizes after the data is written. With no Zip64 field, a size of
		/// uint.MaxValue or more adds one, which counts as such a size because that value is the
		/// 32-bit marker; under gydpx this throws instead. The local header is refreshed by noevl.
		/// </summary>
		public void hgejf(lvmjt zip64Mode, uint crc, long compressed, long uncompressed)
		{
			crc32 = crc;
			compressedLength = compressed;
			length = uncompressed;
			if (extraFields.ecccl != null)
			{
				extraFields.ecccl.natmf = compressed;
				extraFields.ecccl.pmioq = uncompressed;
			}
			else if (compressed >= uint.MaxValue || uncompressed >= uint.MaxValue)
			{
				if (zip64Mode == lvmjt.gydpx)
				{
					throw new Rebex.IO.Compression.ZipException("Unable to add file without the Zip64 extension (file is too long).", Rebex.IO.Compression.ArchiveProblemType.OperationFailure);
				}
				extraFields.wnkma();
				extraFields.ecccl.natmf = compressed;
				extraFields.ecccl.pmioq = uncompressed;
				extraFieldLength = extraFields.tdpxz;
				RaiseVersionNeeded(dznbw.icabf);
			}
			rajgo.noevl();
		}

		/// <summary>
		/// Zip20 additionally sets flag vxsfu. The header keeps the outer method while the inner
		/// method and key size go to the extra fields through mhkpq, so the extra-field length is
		/// resynced before the local header is updated.
		/// </summary>
		public void lhbot(Rebex.IO.Compression.EncryptionAlgorithm algorithm, int keySize, Rebex.IO.Compression.CompressionMethod innerMethod, Rebex.IO.Compression.CompressionMethod outerMethod)
		{
			if (algorithm == Rebex.IO.Compression.EncryptionAlgorithm.Zip20)
			{
				flags |= ehuzi.vxsfu;
			}
			flags |= ehuzi.tlima;
			compressionMethod = outerMethod;
			encryptionAlgorithm = algorithm;
			extraFields.mhkpq(algorithm, keySize, innerMethod);
			extraFieldLength = extraFields.tdpxz;
			rajgo.pjztf(extraFields);
		}

		/// <summary>
		/// Rewrites the header at its recorded position; 1024 instead writes it at the current
		/// position and records that.
		/// </summary>
		public void qbfzk()
		{
			owner.pnxvp.Seek(headerPosition, SeekOrigin.Begin);
			WriteHeader();
		}

		public void qirft()
		{
			headerPosition = owner.pnxvp.Position;
			WriteHeader();
		}

		/// <summary>
		/// Before writing, checks that the item is persisted, that the stream sits at
		/// headerPosition and that the three stored lengths match the actual bytes. After writing,
		/// confirms the stream advanced exactly vzmrt bytes.
		/// </summary>
		private void WriteHeader()
		{
			if (!bzjug)
			{
				throw new Rebex.IO.Compression.ZipException("Cannot perform operation. Item is virtual.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
			}
			if (headerPosition != owner.pnxvp.Position)
			{
				throw new Rebex.IO.Compression.ZipException("Cannot perform operation. Unexpected position within stream.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
			}
			if (pathLength != btspu.Length)
			{
				throw new Rebex.IO.Compression.ZipException("Cannot perform operation. Unexpected path length.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
			}
			if (extraFieldLength != extraFields.tdpxz)
			{
				throw new Rebex.IO.Compression.ZipException("Cannot perform operation. Unexpected extra field length.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
			}
			if (commentLength != fuwdx.Length)
			{
				throw new Rebex.IO.Compression.ZipException("Cannot perform operation. Unexpected comment length.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
			}
			ojrzm stream = owner.pnxvp;
			stream.awgqm(33639248u);
			stream.WriteByte((byte)versionMadeBy);
			stream.WriteByte((byte)madeByHost);
			stream.WriteByte((byte)versionNeeded);
			stream.WriteByte((byte)neededHost);
			stream.fsxtv((ushort)flags);
			stream.fsxtv((ushort)compressionMethod);
			stream.awgqm(dosTime);
			stream.awgqm(crc32);
			stream.awgqm(StoredCompressedLength);
			stream.awgqm(StoredLength);
			stream.fsxtv(pathLength);
			stream.fsxtv(extraFieldLength);
			stream.fsxtv(commentLength);
			stream.fsxtv((ushort)diskNumber);
			stream.fsxtv(internalAttributes);
			stream.awgqm(externalAttributes);
			stream.awgqm(StoredOffset);
			stream.Write(btspu, 0, pathLength);
			if (extraFieldLength > 0)
			{
				extraFields.yspzd(stream);
			}
			if (commentLength > 0)
			{
				stream.Write(fuwdx, 0, commentLength);
			}
			modified = false;
			if (headerPosition + vzmrt != wciwg.bfhlb.Position)
			{
				throw new Rebex.IO.Compression.ZipException("Corrupted header. Unexpected stream position after writing Central file header.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
			}
			if (wciwg.qkfdc(Rebex.LogLevel.Verbose))
			{
				wciwg.axfav(Rebex.LogLevel.Verbose, "Central file header written (name={0}; pos={1}; len={2}; LF-offset-phys={3}; LF-offset-mem={4}; CD-offset={5}).", pvssy(), headerPosition, vzmrt, rajgo.bnwaj, rajgo.poadw, ajtrx);
			}
		}

		/// <summary>
		/// Moves the item to a new local header offset and updates the local header's poadw to
		/// aamli + offset. Returns true when the Zip64 offset entry was added or removed, i.e. the
		/// extra-field size changed. For example, offset 0x100000000 with no Zip64 field creates
		/// one and returns true.
		/// </summary>
		public bool wmxws(long offset)
		{
			rajgo.poadw = owner.jjppn.aamli + offset;
			localHeaderOffset = offset;
			if (offset < uint.MaxValue)
			{
				if (extraFields.ecccl != null)
				{
					bool result = extraFields.ecccl.qgqrz.HasValue;
					extraFields.ecccl.qgqrz = null;
					extraFieldLength = extraFields.tdpxz;
					return result;
				}
				return false;
			}
			if (extraFields.ecccl == null)
			{
				extraFields.wnkma();
				RaiseVersionNeeded(dznbw.icabf);
			}
			bool result2 = !extraFields.ecccl.qgqrz.HasValue;
			extraFields.ecccl.qgqrz = offset;
			extraFieldLength = extraFields.tdpxz;
			return result2;
		}

		/// <summary>
		/// Clears flag vxsfu when the local header lacks it, and returns true if either this header
		/// or the local header (hdmnx) needs writing.
		/// </summary>
		public bool qwjtk()
		{
			bool num = rajgo.hdmnx();
			if ((rajgo.srcll & ehuzi.vxsfu) == 0 && (flags & ehuzi.vxsfu) != 0)
			{
				flags ^= ehuzi.vxsfu;
				modified = true;
			}
			return modified | num;
		}

		public void hwepq()
		{
			owner.pnxvp.Seek(rajgo.qjbdd, SeekOrigin.Begin);
		}

		/// <summary>
		/// Orders items by local header offset.
		/// </summary>
		public int CompareTo(pmhxj other)
		{
			return ajtrx.CompareTo(other.ajtrx);
		}

		public override string ToString()
		{
			return path;
		}

		public string homod()
		{
			return okgsh.rsrda("ver:{0} (OS:{1}), vneed:{2} (OS:{3}), flags:{4:X4}, iatt:{5:X4}, eatt:{6:X8}, comp:{7}, enc:{8}, clen:{9}, len:{10}, crc:{11:X8}", (int)versionMadeBy, (int)madeByHost, (int)versionNeeded, (int)neededHost, (int)flags, internalAttributes, externalAttributes, compressionMethod, encryptionAlgorithm, compressedLength, length, crc32);
		}

		/// <summary>
		/// Explicit llaza members expose the 32-bit values exactly as WriteHeader stores them.
		/// </summary>
		bool llaza.ldxrz => true;

		uint llaza.zrvql => StoredCompressedLength;

		uint llaza.vdjaj => StoredLength;

		uint llaza.qxaxw => StoredOffset;

		ushort llaza.yioxj => (ushort)diskNumber;
	}
}

using System;
using System.IO;
using System.Text;

using CompressionMethod = Rebex.IO.Compression.CompressionMethod;
using ArchiveItemType = Rebex.IO.Compression.ArchiveItemType;
using ZipArchive = Rebex.IO.Compression.ZipArchive;
using ZipArchiveOptions = Rebex.IO.Compression.ZipArchiveOptions;
using ZipItem = Rebex.IO.Compression.ZipItem;
using ZipException = Rebex.IO.Compression.ZipException;
using ArchiveProblemType = Rebex.IO.Compression.ArchiveProblemType;

using EncryptionAlgorithm = Rebex.IO.Compression.EncryptionAlgorithm;

namespace kdbmv
{
	/// <summary>
	/// ZIP archive item.
	/// </summary>
	internal class wvmvx : fvbem, IComparable<wvmvx>
	{
		// -- static members / constants -------------------------------- //

		/// <summary>
		/// The CFH signature (pk12).
		/// </summary>
		public const uint laudh = 0x02014b50u;

		/// <summary>
		/// The fixed size of CFH (without filename/extra/comment).
		/// </summary>
		public const uint wwyjz = 46u;

		/// <summary>
		/// Bit representing encrypted flag in item attributes.
		/// </summary>
		public const uint ltkcf = 1 << 15;

		private ksrko versionMadeBy; // unsigned, 1 byte - version made by

		private zfgat hostSystem; // unsigned, 1 byte - host system (upper byte of version made by)

		private ksrko versionNeeded; // unsigned, 2 bytes - version needed to extract

		private shpfv bitFlags; // unsigned, 2 bytes - general purpose bit flag

		private CompressionMethod compression; // unsigned, 2 bytes - compression method

		private uint dosDateTime; // unsigned, 4 bytes - last mod file time/date

		private uint crc32; // unsigned, 4 bytes - CRC-32 of uncompressed data

		private long compressedSize; // unsigned, 4 bytes - compressed size
								// using long due to possibility for Zip64 extra field

		private long uncompressedSize; // unsigned, 4 bytes - uncompressed size
								// using long due to possibility for Zip64 extra field

		private ushort fileNameLength; // unsigned, 2 bytes - filename length

		private ushort extraFieldLength; // unsigned, 2 bytes - extra field length

		private ushort commentLength; // unsigned, 2 bytes - file comment length

		private uint diskNumberStart; // unsigned, 2 bytes - disk number start

		private ushort internalAttributes; // unsigned, 2 bytes - internal file attributes

		private uint externalAttributes; // unsigned, 4 bytes - external file attributes

		private long localHeaderOffset; // unsigned, 4 bytes - relative offset of local header
								// using long due to possibility for Zip64 extra field

		private uwhce extraField;

		public fkqqx.xsuab jhkmf;

		private fyfie owner; // owner

		private long centralHeaderPosition;  // file position of beginning of CFH

		private bool isChanged; // CFH needs to be changed

		private bool isDeleted; // item is marked for removal

		private bool isInitialized; // item is initialized (not virtual)

		private bool isRoot; // root item

		private ArchiveItemType itemType;

		private string linkTarget; // link target

		private DateTime lastWriteTime; // last write time

		private string path; // path

		private byte[] pathBytes; // path as raw bytes

		private string normalizedPath, // normalized path
				localPath, // path with system specific separators
				listingPath; // path for listing purposes
		private string comment = string.Empty; // comment

		private byte[] commentBytes; // comment as raw bytes

		private long localHeaderPosition; // LF position while reading

		private igsud localHeader; // LF of this CFH (may be null)

		private EncryptionAlgorithm encryptionAlgorithm = EncryptionAlgorithm.None; // encryption algorithm


		/// <summary>
		/// Gets the LF of this CFH, loading it if necessary.
		/// </summary>
		internal igsud hjsaw
		{
			get
			{
				if (localHeader == null)
				{
					localHeader = new igsud(this);
					localHeader.mkrrj(localHeaderPosition, true);
				}
				return localHeader;
			}

			set
			{
				localHeader = value;
			}
		}

		/// <summary>
		/// Gets a flag indicating that this item has a local file header.
		/// </summary>
		public bool jkwzs
		{
			get { return localHeader != null; }
		}

		public void cmsln(long position)
		{
			localHeaderPosition = position;
		}

		internal void tllsm(long position)
		{
			localHeaderPosition = position;

			if (localHeader != null)
			{
				localHeader.bwdic(); // already loaded, dismiss from memory
				localHeader = null;
			}
		}


		/// <summary>
		/// Gets an Extra field of this item.
		/// </summary>
		public uwhce obhcn
		{
			get { return extraField; }
		}

		/// <summary>
		/// Gets the object that owns this item.
		/// </summary>
		public fyfie dolxe
		{
			get { return owner; }
		}

		/// <summary>
		/// Gets the ZipArchive object that owns this item.
		/// </summary>
		public ZipArchive ifyig
		{
			get { return owner.zevbc; }
		}

		/// <summary>
		/// Gets the name encoding used in this item.
		/// </summary>
		public Encoding acmsk
		{
			get
			{
				// With the UTF-8 flag clear, names and comments are decoded with the library's
				// default encoding; new items always set the flag in gescd.
				if ((bitFlags & shpfv.vmgqn) == 0)
				{
					// UTF-8 flag is OFF -> default encoding
					return ZipArchiveOptions.waotr;
				}

				// UTF-8 flag is ON
				return Encoding.UTF8;
			}
		}

		/// <summary>
		/// Gets the total length of the central file header.
		/// </summary>
		public uint nusnx
		{
			get { return wwyjz + fileNameLength + extraFieldLength + commentLength; }
		}

		/// <summary>
		/// Gets the length of compressed data in bytes.
		/// </summary>
		public long vdfal
		{
			get { return compressedSize; }
		}

		/// <summary>
		/// Gets the length of uncompressed data in bytes.
		/// </summary>
		public long dfxtl
		{
			get { return uncompressedSize; }
		}

		/// <summary>
		/// Gets the position of local file header in this archive.
		/// </summary>
		public long hqvrm
		{
			get { return localHeaderOffset; }
		}

		/// <summary>
		/// Gets whether this item has a Zip64 extra field.
		/// </summary>
		private bool hasZip64Field
		{
			get
			{
				if (extraField == null)
					return false;

				return extraField.kabfv != null;
			}
		}

		/// <summary>
		/// Gets the value of "compressed size" field in the central directory
		/// header.
		/// </summary>
		private uint compressedSizeField
		{
			get
			{
				// When a Zip64 value is present, the 32-bit field is written as 0xFFFFFFFF so
				// readers look in the extra field; otherwise the value is truncated to 32 bits and
				// must already fit.
				if (hasZip64Field && extraField.kabfv.jctrt.HasValue)
					return uint.MaxValue;

				return (uint)compressedSize;
			}
		}

		/// <summary>
		/// Gets the value of "uncompressed size" field in the central directory
		/// header.
		/// </summary>
		private uint uncompressedSizeField
		{
			get
			{
				if (hasZip64Field && extraField.kabfv.tehdn.HasValue)
					return uint.MaxValue;

				return (uint)uncompressedSize;
			}
		}

		/// <summary>
		/// Gets the value of "relative offset of local header" field in the central directory
		/// header.
		/// </summary>
		private uint localHeaderOffsetField
		{
			get
			{
				if (hasZip64Field && extraField.kabfv.vkmjc.HasValue)
					return uint.MaxValue;

				return (uint)localHeaderOffset;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this item is encrypted.
		/// </summary>
		public bool aavtf
		{
			get
			{
				// Bit 0 of the general purpose flags is the encryption flag; an encryption record
				// in the extra field also counts even if the bit is clear.
				int number = ((ushort)bitFlags & 1);
				if (number == 0)
				{
					// encryption flag is OFF
					if (extraField != null)
						return (extraField.obzgy != null);
					else
						return false;
				}
				else
				{
					// encryption flag is ON
					return true;
				}
			}
		}

		/// <summary>
		/// Gets the encryption algorithm used in this item.
		/// </summary>
		public EncryptionAlgorithm bzwnl
		{
			get { return encryptionAlgorithm; }
		}

		/// <summary>
		/// Gets a flag indicating whether this item is password verifiable.
		/// </summary>
		public ushort euavu
		{
			get
			{
				if (!aavtf)
					throw new ZipException("Cannot perform operation. File is not encrypted.", ArchiveProblemType.InternalError);

				return extraField.obzgy.ogvoi;
			}
		}

		/// <summary>
		/// Gets true if data compressed with this item is a stream.
		/// </summary>
		public bool isqex
		{
			get
			{
				return (bitFlags & shpfv.xcafa) == shpfv.xcafa;
			}
		}

		/// <summary>
		/// Gets the bit flags as stored in the archive.
		/// </summary>
		public shpfv pagqs
		{
			get { return bitFlags; }
		}


		/// <summary>
		/// Gets the compression method as stored in the header.
		/// </summary>
		public CompressionMethod yyiaa
		{
			get { return compression; }
		}

		/// <summary>
		/// Gets the actual compression method.
		/// </summary>
		public CompressionMethod olryv
		{
			get
			{
				// For encrypted items the header's method describes the outer layer; the real
				// method of the data is kept in the encryption record.
				if (aavtf && extraField.obzgy != null)
				{
					// encrypted file - compression method in raw CFH is not actual anymore, check the encryption header data.
					return extraField.obzgy.dauav;
				}
				return compression;
			}
		}

		/// <summary>
		/// Gets "last mod file time/date".
		/// </summary>
		public uint lwmni
		{
			get { return dosDateTime; }
		}

		/// <summary>
		/// Gets "external file attributes".
		/// </summary>
		public uint vghfk
		{
			get { return externalAttributes; }
		}

		/// <summary>
		/// Gets "CRC-32".
		/// </summary>
		public uint rtckf
		{
			get { return crc32; }
		}

		/// <summary>
		/// Gets "file name length".
		/// </summary>
		public ushort mmaww
		{
			get { return fileNameLength; }
		}

		/// <summary>
		/// Gets "version needed to extract".
		/// </summary>
		public ksrko fwqux
		{
			get { return versionNeeded; }
		}

		/// <summary>
		/// Raises the version needed to extract to the specified version
		/// if it is higher.
		/// </summary>
		/// <param name="newVersionNeeded">Equal or higher version needed to extract.</param>
		private void RaiseVersionNeeded(ksrko newVersionNeeded)
		{
			if (newVersionNeeded > versionNeeded)
			{
				versionNeeded = newVersionNeeded;
			}
		}

		/// <summary>
		/// Gets a flag indicating whether this item is initialized (not virtual and not deleted).
		/// </summary>
		public bool cglgh
		{
			get { return isInitialized; }
		}

		/// <summary>
		/// Gets a flag indicating whether this item is root.
		/// </summary>
		public bool gqmuk
		{
			get { return isRoot; }
		}

		/// <summary>
		/// Gets a flag indicating whether this header is marked as changed and
		/// needs to be updated in the archive.
		/// </summary>
		public bool wtmtk
		{
			get { return isChanged; }
		}

		/// <summary>
		/// Gets the position of the central file header in the archive stream.
		/// </summary>
		public long bpntz
		{
			get { return centralHeaderPosition; }
		}

		/// <summary>
		/// Gets a flag indicating that this item is marked as deleted.
		/// </summary>
		public bool kbnmp
		{
			get { return isDeleted; }
		}

		/// <summary>
		/// Marks this item as deleted.
		/// </summary>
		public void vnzzc()
		{
			if (isDeleted)
				throw new ZipException("Cannot perform operation. Item is already deleted.", ArchiveProblemType.InternalError);

			isDeleted = true;
			isInitialized = false;
		}

		/// <summary>
		/// Gets "target" of this item.
		/// </summary>
		public string wkmug
		{
			get { return linkTarget; }
		}

		/// <summary>
		/// Initializes the link target of the specified item.
		/// </summary>
		public void tkvho(ZipItem target)
		{
			if (target.edpfu != this)
				throw new ZipException("Cannot perform operation. Item is not valid.", ArchiveProblemType.InternalError);

			if (target.IsLink)
			{
				if (extraField.sigmn != null && extraField.sigmn.dotcb != null)
				{
					linkTarget = extraField.sigmn.dotcb;
				}
				else if (dfxtl <= 32768L)
				{
					linkTarget = owner.zevbc.oegzk(target);
				}
			}
		}

		/// <summary>
		/// Gets the item type.
		/// </summary>
		public ArchiveItemType ccnum
		{
			get
			{
				if (itemType != ArchiveItemType.None)
					return itemType;

				// Unix file mode present, type stored in its upper bits.

				int? mode = dmusx;
				if (mode.HasValue)
				{
					// Only the file-type bits (mask 0xF000) decide the type; a mode with no type
					// bits falls through to the version-based checks.
					if ((mode.Value & 0xF000) != 0)
					{
						if (boqdq.qjwjt(mode))
						{
							return itemType = ArchiveItemType.File;
						}

						if (boqdq.xkwku(mode))
						{
							return itemType = ArchiveItemType.Directory;
						}

						if (boqdq.mqjcr(mode))
						{
							return itemType = ArchiveItemType.Link;
						}

						// unsupported types
						return itemType = ArchiveItemType.Virtual;
					}
				}

				// Unix file mode not present.

				switch (versionNeeded)
				{
					case ksrko.vnxyi:
					case ksrko.micry:
					case ksrko.xqqua:
						return itemType = ArchiveItemType.Virtual;
					case ksrko.cpsvk:
					case ksrko.exdie:
					default:
						// A version needed above 63 (6.3) is treated as unsupported and reported
						// as virtual.
						if (((ushort)versionNeeded) > 63)
							return itemType = ArchiveItemType.Virtual;

						// A zero-size, zero-CRC stored entry is a directory only when its path
						// ends in a slash, or a backslash if the option allows it; everything else
						// is a file.
						if (compressedSize != 0L || uncompressedSize != 0L || crc32 != (uint)0)
							break; // non-empty data - a file
						if (compression != CompressionMethod.NoCompression)
							break; // compressed data - a file

						// empty items
						if (path.EndsWith("/", StringComparison.Ordinal) ||
							(owner.zevbc.Options.axels && path.EndsWith(@"\", StringComparison.Ordinal)))
							return itemType = ArchiveItemType.Directory;
						break;
				}

				// definitely a file
				return itemType = ArchiveItemType.File;
			}
		}

		/// <summary>
		/// Gets attributes of this item.
		/// </summary>
		public System.IO.FileAttributes injij
		{
			get
			{
				// External attributes hold DOS attribute bits only when the host system byte is 0;
				// other hosts return no attributes.
				if ((byte)hostSystem != 0x00)
				{
					// not a DOS host
					return 0;
				}
				else
				{
					// DOS attributes
					return (System.IO.FileAttributes)((int)externalAttributes);
				}
			}
		}

		/// <summary>
		/// Gets full Unix file mode in this item.
		/// </summary>
		/// <value>
		/// Unix file mode, or <c>null</c> if this
		/// information is not stored in the archive.
		/// </value>
		public int? dmusx
		{
			get
			{
				if (extraField.sigmn != null)
				{
					if (extraField.sigmn.qrjyd != 0)
					{
						return (int)extraField.sigmn.qrjyd;
					}
				}

				// external attributes hold the UNIX mode in their upper 16 bits
				if (hostSystem == zfgat.ocdaf)
				{
					if (externalAttributes != (uint)0)
					{
						// Unix hosts keep the mode in the upper 16 bits, e.g. 0x81A40000 gives
						// 0x81A4.
						return ((int)externalAttributes >> 16) & 0xffff;
					}
				}

				return null;
			}
		}

		/// <summary>
		/// Gets a UNIX file user identifier (UID) associated with this item.
		/// </summary>
		public long? dcjdj
		{
			get
			{
				if (extraField.sigmn != null)
				{
					return extraField.sigmn.wbexh;
				}
				else
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Gets a UNIX file group identifier (GID) associated with this item.
		/// </summary>
		public virtual long? abqqg
		{
			get
			{
				if (extraField.sigmn != null)
					return (long)extraField.sigmn.jldht;
				else
					return null;
			}
		}

		/// <summary>
		/// Gets a size of a device associated with this item.
		/// </summary>
		public virtual long? cztzw
		{
			get
			{
				if (extraField.sigmn != null)
					return (long)extraField.sigmn.dlzqb;
				else
					return null;
			}
		}

		/// <summary>
		/// Gets and sets a date and time of last writing.
		/// If the time is not set or is invalid, property returns <see cref='System.DateTime.MinValue'/>.
		/// </summary>
		public DateTime ymkvu
		{
			get
			{
				if (extraField.fcgbm != null)
				{
					if (extraField.fcgbm.hstpj.HasValue)
						return extraField.fcgbm.hstpj.Value;
				}
				// The sentinel value from the DOS time decoding means no valid time, reported as
				// DateTime.MinValue.
				if (lastWriteTime == jdzxm.vvnyg)
				{
					return DateTime.MinValue;
				}
				return lastWriteTime;
			}

			set
			{
				if (lastWriteTime == value)
					return;

				// update local cache
				lastWriteTime = value;

				if (extraField.fcgbm == null)
				{
					extraField.uveiv();
				}

				extraField.fcgbm.hstpj = value;

				// On a virtual item only the extended timestamp is kept; the DOS fields and the
				// local header are set when gescd runs.
				if (!cglgh)
					return;

				// DOS time
				dosDateTime = jdzxm.oqxxl(value);

				// The local header gets both the new time and the DOS value just computed, so the
				// DOS value must be set first.
				hjsaw.qkwil(value, lwmni);

				UpdateExtraFieldLength();
			}
		}

		/// <summary>
		/// Gets and sets a date and time that the file was last accessed, or <c>null</c> if it
		/// is not set.
		/// </summary>
		public DateTime? pokea
		{
			get
			{
				if (extraField.fcgbm != null)
				{
					return extraField.fcgbm.xregx;
				}
				else
				{
					return default(DateTime?);
				}
			}

			set
			{
				if (extraField.fcgbm == null)
				{
					extraField.uveiv();
				}

				if (extraField.fcgbm.xregx == value)
				{
					return;
				}

				extraField.fcgbm.xregx = value;

				if (!cglgh)
					return;

				// extended timestamps
				hjsaw.ljhkg(value);

				UpdateExtraFieldLength();
			}
		}

		/// <summary>
		/// Gets and sets a date and time that indicates when the
		/// current entry metadata was last changed (i.e. the ctime on Unix systems),
		/// or <c>null</c> if it is not set.
		/// </summary>
		public DateTime? ndzal
		{
			get
			{
				if (extraField.fcgbm != null)
				{
					return extraField.fcgbm.eptpc;
				}
				else
				{
					return default(DateTime?);
				}
			}

			set
			{
				if (extraField.fcgbm == null)
				{
					extraField.uveiv();
				}

				if (extraField.fcgbm.eptpc == value)
				{
					return;
				}

				extraField.fcgbm.eptpc = value;

				if (!cglgh)
					return;

				// extended timestamps
				hjsaw.zxaob(value);

				UpdateExtraFieldLength();
			}
		}

		/// <summary>
		/// Gets the name of this item for display.
		/// </summary>
		public string igroo()
		{
			return ifyig.xixxo(fimlu);
		}

		/// <summary>
		/// Gets or sets the raw path of this item.
		/// </summary>
		public string fimlu
		{
			get
			{
				return path;
			}

			set
			{
				// Directory paths always end in a slash, so one is appended to the new value; the
				// caller passes the path without it.
				ArchiveItemType type = ccnum;
				if (type == ArchiveItemType.Directory)
				{
					value = value + "/";
				}

				// The stored name length field is 16 bits, so the encoded byte count, not the
				// character count, must be at most 65535.
				int byteCount = acmsk.GetByteCount(value);
				if (byteCount > 65535)
					throw new ZipException("Absolute path within the ZIP archive is too long.", ArchiveProblemType.InvalidPath);

				path = value;
				// All derived path caches are cleared so they are rebuilt from the new path on
				// next access.
				pathBytes = null;
				normalizedPath = null;
				localPath = null;
				listingPath = null;

				// Virtual items have no header on disk yet; only the cached values change until
				// gescd initializes them.
				if (!cglgh)
					return;

				hjsaw.jpecb(pdziq, (ushort)byteCount);

				// prevSize stays 0 when the length is unchanged; it is only meaningful together
				// with lengthUpdated.
				bool lengthUpdated = (fileNameLength != byteCount);
				uint prevSize = 0;

				if (lengthUpdated)
				{
					// length updated
					prevSize = nusnx;
					fileNameLength = (ushort)byteCount;
				}

				OnHeaderChanged(lengthUpdated, prevSize);
			}
		}

		/// <summary>
		/// Gets the path for this item as a raw byte array.
		/// </summary>
		public byte[] pdziq
		{
			get
			{
				if (pathBytes == null)
					pathBytes = acmsk.GetBytes(path);

				return pathBytes;
			}
		}

		/// <summary>
		/// Gets the qualified path of this item (normalized to use forward slash characters).
		/// </summary>
		public string nvcuf
		{
			get
			{
				if (normalizedPath == null)
				{
					// initialize local cache
					normalizedPath = udmjn.hwdqn(dolxe.zevbc.Options, path, false);

					// An empty normalized path becomes "_" only when the option asks for it;
					// otherwise it stays empty.
					if (normalizedPath.Length == 0)
					{
						if (owner.zevbc.Options.tinte)
						{
							// use underscore for an empty path
							normalizedPath = "_";
						}
					}
				}
				return normalizedPath;
			}
		}

		/// <summary>
		/// Gets the qualified path of this item normalized to use the local path separator.
		/// </summary>
		public string vimyc
		{
			get
			{
				if (localPath == null)
				{
					// initialize local cache
					if (mnhgh.gxstk == '/')
					{
						localPath = nvcuf;
					}
					else
					{
						localPath = nvcuf.Replace('/', mnhgh.gxstk);
					}
					// A leading separator is added so local paths are rooted, e.g. "a/b" becomes
					// "\a\b" on Windows.
					if (localPath.Length > 0 && localPath[0] != mnhgh.gxstk)
					{
						// ensure leading separator
						localPath = mnhgh.gxstk + localPath;
					}
				}
				return localPath;
			}
		}

		/// <summary>
		/// Gets the qualified path of this item (normalized to use forward slash characters).
		/// </summary>
		public string tnudf
		{
			get
			{
				return nvcuf;
			}
		}

		/// <summary>
		/// Gets the path of this item for listing purposes.
		/// </summary>
		public string buimp
		{
			get
			{
				// initialize local cache
				if (listingPath == null)
				{
					listingPath = udmjn.wvuxo(nvcuf);
				}
				return listingPath;
			}
		}

		/// <summary>
		/// Gets and sets the comment of this item.
		/// </summary>
		public string semib
		{
			get
			{
				return comment;
			}

			set
			{
				if (value == null)
					value = string.Empty;

				if (comment == value)
					return; // no change

				// The comment length field is also 16 bits, measured in bytes of the item's name
				// encoding.
				int byteCount = acmsk.GetByteCount(value);
				if (byteCount > 65535)
					throw new System.ArgumentException("Comment is too long.", "value");

				comment = value;
				commentBytes = null;
				if (!cglgh)
					return;

				uint prevSize = 0;
				bool commentLengthUpdated = (commentLength != byteCount);

				if (commentLengthUpdated)
				{
					// length updated
					prevSize = nusnx;
					commentLength = (ushort)byteCount;
				}

				OnHeaderChanged(commentLengthUpdated, prevSize);
			}
		}

		/// <summary>
		/// Gets the comment as a raw byte array.
		/// </summary>
		public byte[] qilgx
		{
			get
			{
				if (commentBytes == null)
					commentBytes = acmsk.GetBytes(comment);

				return commentBytes;
			}
		}

		/// <summary>
		/// Writes the changed header immediately or marks it for a later update.
		/// </summary>
		private void OnHeaderChanged(bool lengthChanged, uint previousSize)
		{
			// When the owning archive allows immediate writes, a header whose total length is
			// unchanged is rewritten in place; a length change shifts everything after it, so it
			// is queued for a central directory rewrite. Otherwise the change is only recorded and
			// written on the next update.
			if (owner.zevbc.dwyio)
			{
				if (lengthChanged)
				{
					owner.ycujv.yaslh(this, lengthChanged, previousSize);
					owner.ycujv.amxoe(qejvi.kpzsw);
				}
				else
				{
					// length has not changed, header can be rewritten in place
					tdvlr();
				}

				// The local header is synchronized in both immediate cases.
				hjsaw.qqagq();
				return;
			}

			owner.ycujv.yaslh(this, lengthChanged, previousSize);
			isChanged = true;
		}

		/// <summary>
		/// Recalculates the extra field length after any change of its components.
		/// </summary>
		private void UpdateExtraFieldLength()
		{
			uint recentSize = 0;
			// The length is compared after any timestamp or Zip64 edit, so the old total length is
			// captured before the field is overwritten; OnHeaderChanged needs it to relocate
			// following headers.
			bool lengthChanged = (extraFieldLength != extraField.spovh);
			if (lengthChanged)
			{
				recentSize = nusnx;
				extraFieldLength = extraField.spovh;
			}

			OnHeaderChanged(lengthChanged, recentSize);
		}

		/// <summary>
		/// Creates a virtual directory item in the owning ZipArchive object
		/// without initializing its header.
		/// </summary>
		/// <param name="owner">Reference to owning ZipArchive object.</param>
		/// <param name="rawPath">Raw archive path of the item.</param>
		/// <param name="dates">Item timestamps.</param>
		public static wvmvx lizfg(fyfie owner, string rawPath, ogxgf dates)
		{
			return new wvmvx(owner, rawPath, true, dates);
		}

		/// <summary>
		/// Creates virtual root item in the owning ZipArchive object.
		/// </summary>
		/// <param name="owner">Reference to owning ZipArchive object.</param>
		internal static wvmvx qrtyu(fyfie owner)
		{
			var root = lizfg(owner, string.Empty, new ogxgf());
			// The root's paths are set directly, because the constructor would give it a path of
			// "/" and normalization would derive other values.
			root.normalizedPath = string.Empty;
			char dirSeparator = mnhgh.gxstk;
			root.listingPath = root.localPath = dirSeparator.ToString();
			root.isRoot = true;
			return root;
		}

		/// <summary>
		/// Creates a virtual directory in the owning ZipArchive object.
		/// </summary>
		/// <param name="owner">Reference to owning ZipArchive object.</param>
		/// <param name="rawPath">Raw archive path of the item.</param>
		/// <param name="dates">Item timestamps.</param>
		public static wvmvx ommwv(fyfie owner, string rawPath, ogxgf dates)
		{
			rawPath = udmjn.hwdqn(owner.zevbc.Options, rawPath, false);
			var v = new wvmvx(owner, rawPath, true, dates);
			// Virtual directories are initialized at once as stored, zero-length entries.
			v.ngoau();

			return v;
		}

		/// <summary>
		/// Creates a virtual item in the owning ZipArchive object.
		/// </summary>
		/// <param name="owner">Reference to owning ZipArchive object.</param>
		/// <param name="rawPath">Raw archive path of the item.</param>
		/// <param name="zip64Mode">Zip64 mode.</param>
		/// <param name="compressionMethod">Compression method to use for data compression.</param>
		/// <param name="dates">Item timestamps.</param>
		/// <param name="flags">Flags to set.</param>
		/// <param name="versionNeededToExtract">Version needed to extract.</param>
		/// <param name="attributes">Attribute flags.</param>
		public static wvmvx comsy(fyfie owner, string rawPath, mqwyi zip64Mode, CompressionMethod compressionMethod, ogxgf dates, shpfv flags, ksrko versionNeededToExtract, FileAttributes attributes)
		{
			rawPath = udmjn.hwdqn(owner.zevbc.Options, rawPath, false);
			var e = new wvmvx(owner, rawPath, false, dates);
			e.gescd(zip64Mode, compressionMethod, flags, versionNeededToExtract, attributes);

			return e;
		}

		/// <summary>
		/// Constructor of virtual items.
		/// </summary>
		/// <param name="owner">Owner ZipArchive.</param>
		/// <param name="rawPath">Path to be stored in the item.</param>
		/// <param name="isDirectory">True if item is to be considered as a directory.</param>
		/// <param name="dates">Item timestamps.</param>
		private wvmvx(fyfie owner, string rawPath, bool isDirectory, ogxgf dates)
		{
			this.owner = owner;

			if (isDirectory)
			{
				itemType = ArchiveItemType.Directory;
				path = rawPath + "/";
			}
			else
			{
				itemType = ArchiveItemType.File;
				path = rawPath;
			}

			int byteCount = acmsk.GetByteCount(path);
			if (byteCount > 65535)
				throw vgvow.xerpd("Path is too long ({0}).", byteCount);

			lastWriteTime = dates.aduox;

			extraField = new uwhce(this);
			comment = string.Empty;

			if (dates.qaswf.HasValue || dates.xsgcw.HasValue)
			{
				// at least one of extended timestamps set
				extraField.uveiv();
				extraField.fcgbm.xregx = dates.qaswf;
				extraField.fcgbm.eptpc = dates.xsgcw;
			}
		}

		/// <summary>
		/// Parses central file header at the current position of LF
		/// and initializes the item object.
		/// </summary>
		/// <param name="owner">ZipArchive that owns reference.</param>
		/// <param name="maxPosition">LF last valid position.</param>
		public wvmvx(fyfie owner, long maxPosition)
		{
			xbdkj lf = owner.kqdcc;

			this.owner = owner;
			isInitialized = true;

			// The constructor is entered after the 4-byte signature has been consumed, so the
			// header begins 4 bytes before the current position; rewrites in place seek back to
			// this value.
			centralHeaderPosition = lf.Position - 4;

			// central file header
			versionMadeBy = (ksrko)lf.ReadByte();
			hostSystem = (zfgat)lf.ReadByte();
			versionNeeded = (ksrko)lf.adoif();
			bitFlags = (shpfv)lf.adoif();
			compression = (CompressionMethod)lf.adoif();
			dosDateTime = lf.kbusm();
			jdzxm.rcuce(dosDateTime, out lastWriteTime);
			crc32 = lf.kbusm();
			compressedSize = lf.kbusm();
			uncompressedSize = lf.kbusm();
			fileNameLength = lf.adoif();
			extraFieldLength = lf.adoif();
			commentLength = lf.adoif();
			diskNumberStart = lf.adoif();
			internalAttributes = lf.adoif();
			externalAttributes = lf.kbusm();
			localHeaderOffset = lf.kbusm();

			// Each variable-length part is checked against maxPosition before it is read, so a
			// corrupt length raises a CorruptedArchive error instead of reading past the central
			// directory.
			if (lf.Position + fileNameLength > maxPosition)
				throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("File name length refers beyond the valid position.", ArchiveProblemType.CorruptedArchive));

			path = lf.ullwh(this.fileNameLength, acmsk);

			if (lf.Position + extraFieldLength > maxPosition)
				throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Extra field length refers beyond the valid position.", ArchiveProblemType.CorruptedArchive, this.path, (string)null));

			// Zip64 values in the extra field override the 32-bit values read above, which hold
			// 0xFFFFFFFF as a marker when the real value does not fit.
			extraField = new uwhce(this, lf, extraFieldLength);
			if (extraField.kabfv != null)
			{
				// parse Zip64 fields
				if (extraField.kabfv.jctrt != null)
					compressedSize = (long)extraField.kabfv.jctrt;
				if (extraField.kabfv.tehdn != null)
					uncompressedSize = (long)extraField.kabfv.tehdn;
				if (extraField.kabfv.vkmjc != null)
					localHeaderOffset = (long)extraField.kabfv.vkmjc;
				if (extraField.kabfv.csded != null)
					diskNumberStart = (uint)extraField.kabfv.csded;
			}

			// An extended last-write timestamp takes precedence over the DOS date/time decoded
			// above, which has only 2-second resolution.
			if (extraField.fcgbm != null)
			{
				if (extraField.fcgbm.hstpj != null)
					lastWriteTime = (DateTime)extraField.fcgbm.hstpj;
			}

			if (extraField.obzgy != null)
			{
				encryptionAlgorithm = extraField.obzgy.grepn;
			}
			else if (extraField.hmahl != null)
			{
				encryptionAlgorithm = extraField.hmahl.ghbmf;
			}
			else
			{
				// The plain encryption bit with no strong-encryption or AES-style extra record
				// means traditional Zip 2.0 encryption.
				if ((bitFlags & shpfv.onyum) == (shpfv.onyum))
				{
					encryptionAlgorithm = EncryptionAlgorithm.Zip20;
				}
			}

			// sanity checks
			if (compression == CompressionMethod.NoCompression)
			{
				// Stored data must have equal sizes unless encrypted, because encryption adds
				// header bytes to the compressed length.
				if ((aavtf == false) && (compressedSize != uncompressedSize))
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Compressed length and uncompressed length differ although data is stored uncompressed.", ArchiveProblemType.CorruptedArchive, this.path, (string)null));
			}

			if (lf.Position + commentLength > maxPosition)
				throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Comment length refers beyond the valid position.", ArchiveProblemType.CorruptedArchive, this.path, (string)null));

			comment = lf.gqpuc(out commentBytes, commentLength, this.acmsk);

			// Only single-disk archives are handled; any nonzero start disk is rejected after the
			// whole header has been consumed.
			if (diskNumberStart > (uint)0)
			{
				throw new ZipException("Multidisk archives are not supported.", ArchiveProblemType.UnsupportedFeature);
			}
		}


		/// <summary>
		/// Gets a flag indicating whether this item can be extracted.
		/// </summary>
		/// <param name="allowLinks">True if links are extracted like files.</param>
		public bool ikpcj(bool allowLinks)
		{
			switch (ccnum)
			{
				case ArchiveItemType.File:
					break;

				case ArchiveItemType.Link:
					if (!allowLinks)
						return false;
					break;

				case ArchiveItemType.Directory:
					return true;

				default:
					return false;
			}

			// check whether the archive supports decompressing this item
			if (!ZipArchive.hjqvv(olryv))
				return false;

			// check whether the item is encrypted, and if so, whether the algorithm is supported
			if (!aavtf)
				return true;

			if (!ZipArchive.hptxj(bzwnl))
				return false;

			if (extraField != null && extraField.obzgy == null && extraField.hmahl != null)
				return ZipArchive.ueiph(extraField.hmahl.pcstl);

			return true;
		}

		/// <summary>
		/// Initializes this item as a directory.
		/// </summary>
		public void ngoau()
		{
			if (ccnum != ArchiveItemType.Directory)
				throw new ZipException("Cannot perform operation. Item is not a directory.", ArchiveProblemType.InternalError);

			gescd(mqwyi.nshcx, 0, 0, ksrko.exdie, FileAttributes.Directory);
		}


		/// <summary>
		/// Fills the item with specified properties and placeholder values.
		/// Should be called only for a virtual (new) item.
		/// </summary>
		public void gescd(mqwyi zip64Mode, CompressionMethod method, shpfv flags, ksrko versionNeededToExtract, FileAttributes attributes)
		{
			// Only a virtual, non-root, non-deleted item can be filled; an initialized one already
			// has a header.
			if (kbnmp)
				throw new ZipException("Cannot perform operation. Item is deleted.", ArchiveProblemType.InternalError);

			if (gqmuk)
				throw new ZipException("Cannot perform operation. Item is root.", ArchiveProblemType.InternalError);

			if (cglgh)
				throw new ZipException("Cannot perform operation. Item is not virtual.", ArchiveProblemType.InternalError);

			if (extraField.fcgbm == null)
			{
				extraField.uveiv();
			}
			// An extended last-write time is always present on new items, defaulting to the time
			// given at construction.
			if (!extraField.fcgbm.hstpj.HasValue)
			{
				extraField.fcgbm.hstpj = lastWriteTime;
			}

			// add Zip64 if needed
			bool zip64 = false;
			switch (zip64Mode)
			{
				case mqwyi.ssvyr:
					// Zip64 forced off
					if (owner.rnyzs.xujtt >= UInt32.MaxValue)
						throw new ZipException("Unable to add file without the Zip64 extension (archive is too large).", ArchiveProblemType.OperationFailure);
					break;

				case mqwyi.qnkmt:
					// Zip64 forced on
					extraField.dzefq();
					// Forced Zip64 reserves both size slots with 0 so the header length already
					// includes them when the real sizes arrive.
					extraField.kabfv.jctrt = 0;
					extraField.kabfv.tehdn = 0;
					RaiseVersionNeeded(ksrko.jztgc);

					if (owner.rnyzs.xujtt >= (long)UInt32.MaxValue)
					{
						// archive too long - cannot write offset with 32-bit dwords
						extraField.kabfv.vkmjc = owner.rnyzs.xujtt;
					}
					break;

				case mqwyi.nshcx:
					// Zip64 auto
					if (owner.rnyzs.xujtt >= (long)UInt32.MaxValue)
						goto case mqwyi.qnkmt;

					break;

				// In this mode the Zip64 record is not added to the central header here, but the
				// local header is told to use it through the zip64 flag.
				case mqwyi.kigpq:
					if (owner.rnyzs.xujtt >= (long)UInt32.MaxValue)
						goto case mqwyi.qnkmt;

					zip64 = true;
					break;

				default:
					throw new ZipException("Invalid Zip64Mode.", ArchiveProblemType.InternalError);
			}

			versionMadeBy = ksrko.jztgc;
			hostSystem = zfgat.hlfag;
			RaiseVersionNeeded(versionNeededToExtract);
			bitFlags = flags | shpfv.vmgqn; // UTF-8 flag ON
			compression = method;
			dosDateTime = jdzxm.oqxxl(lastWriteTime);

			int byteCount = acmsk.GetByteCount(path);
			if (byteCount > 65535)
				throw vgvow.xerpd("Path is too long ({0}).", byteCount);

			fileNameLength = (ushort)byteCount;
			extraFieldLength = extraField.spovh;
			commentLength = (ushort)acmsk.GetByteCount(comment);
			externalAttributes = (uint)attributes;
			// The new item's local header goes at the current end of the archive data.
			localHeaderOffset = owner.rnyzs.xujtt;

			hjsaw = new igsud(this);
			hjsaw.cuzgu(zip64);

			isInitialized = true;
			isChanged = true;
			if (ccnum == ArchiveItemType.Directory)
			{
				hjsaw.qqagq();

				if (this.jhkmf != null)
				{
					owner.ycujv.chphw(this);
				}
			}
		}

		/// <summary>
		/// Updates the item with on-the-fly correct values after adding to the new archive.
		/// </summary>
		/// <param name="zip64Mode">Zip64 mode.</param>
		/// <param name="crc">CRC-32 of the data.</param>
		/// <param name="compressedLength">Compressed length of the data.</param>
		/// <param name="length">Uncompressed length of the data.</param>
		public void nkiub(mqwyi zip64Mode, uint crc, long compressedLength, long length)
		{
			crc32 = crc;
			compressedSize = compressedLength;
			uncompressedSize = length;

			if (extraField.kabfv != null)
			{
				// update Zip64
				extraField.kabfv.jctrt = compressedLength;
				extraField.kabfv.tehdn = length;
			}
			else
			{
				// Sizes reach 0xFFFFFFFF only when Zip64 is needed; a missing Zip64 record is
				// added here only if they do not fit and Zip64 is not forbidden.
				if (compressedLength < UInt32.MaxValue && length < UInt32.MaxValue)
				{
					// both values ok, CFH's EF not used (won't be allocated)
				}
				else
				{
					// on-the-fly ZIP64 update (size was not known when LF was written)
					if (zip64Mode == mqwyi.ssvyr)
						throw new ZipException("Unable to add file without the Zip64 extension (file is too long).", ArchiveProblemType.OperationFailure);

					extraField.dzefq();

					extraField.kabfv.jctrt = compressedLength;
					extraField.kabfv.tehdn = length;
					extraFieldLength = extraField.spovh;
					RaiseVersionNeeded(ksrko.jztgc);
				}
			}

			// The local header is updated last, after the sizes and extra field are final.
			hjsaw.igvin();
		}

		/// <summary>
		/// Sets this item as encrypted using password.
		/// </summary>
		public void vuwxo(EncryptionAlgorithm algorithm, int keySize, CompressionMethod innerCompressionMethod, CompressionMethod outerCompressionMethod)
		{
			// Strong encryption also needs its own flag; all encrypted items set the basic
			// encryption bit.
			if (algorithm == EncryptionAlgorithm.PkwareStrong)
			{
				bitFlags |= shpfv.lsejx;
			}

			bitFlags |= shpfv.onyum;

			compression = outerCompressionMethod;

			// keep encryption algorithm
			encryptionAlgorithm = algorithm;

			// add encryption header
			extraField.dvimz(algorithm, keySize, innerCompressionMethod);
			// The cached extra field length must match the rebuilt extra field, or WriteHeader
			// rejects the header.
			extraFieldLength = extraField.spovh;

			// prepare for update
			hjsaw.ewbxs(extraField);
		}

		/// <summary>
		/// Rewrites the central file header at its original position.
		/// </summary>
		public void tdvlr()
		{
			owner.kqdcc.Seek(centralHeaderPosition, SeekOrigin.Begin);
			WriteHeader();
		}

		/// <summary>
		/// Writes the header of this item on the current position of the
		///	archive stream.
		/// </summary>
		public void kyoff()
		{
			centralHeaderPosition = owner.kqdcc.Position;

			WriteHeader();
		}

		private void WriteHeader()
		{
			if (!cglgh)
				throw new ZipException("Cannot perform operation. Item is virtual.", ArchiveProblemType.InternalError);

			// assert position
			if (centralHeaderPosition != owner.kqdcc.Position)
				throw new ZipException("Cannot perform operation. Unexpected position within stream.", ArchiveProblemType.InternalError);

			// assert that Updates set all fields
			if (fileNameLength != pdziq.Length)
				throw new ZipException("Cannot perform operation. Unexpected path length.", ArchiveProblemType.InternalError);

			if (extraFieldLength != extraField.spovh)
				throw new ZipException("Cannot perform operation. Unexpected extra field length.", ArchiveProblemType.InternalError);

			if (commentLength != qilgx.Length)
				throw new ZipException("Cannot perform operation. Unexpected comment length.", ArchiveProblemType.InternalError);

			xbdkj lf = owner.kqdcc;

			// Central file header
			lf.wlmwt(laudh);
			lf.WriteByte((byte)versionMadeBy);
			lf.WriteByte((byte)hostSystem);
			lf.dkntz((ushort)versionNeeded);
			lf.dkntz((ushort)bitFlags);
			lf.dkntz((ushort)compression);
			lf.wlmwt(dosDateTime);
			lf.wlmwt(crc32);
			lf.wlmwt(compressedSizeField);
			lf.wlmwt(uncompressedSizeField);
			lf.dkntz(fileNameLength);
			lf.dkntz(extraFieldLength);
			lf.dkntz(commentLength);
			lf.dkntz((ushort)diskNumberStart);
			lf.dkntz(internalAttributes);
			lf.wlmwt(externalAttributes);
			lf.wlmwt(localHeaderOffsetField);

			lf.Write(pdziq, 0, fileNameLength);
			if (extraFieldLength > 0)
				extraField.hweth(lf);

			if (commentLength > 0)
				lf.Write(qilgx, 0, commentLength);

			isChanged = false;

			// sanity check stream position
			if (centralHeaderPosition + nusnx != ifyig.tifem.Position)
				throw new ZipException("Corrupted header. Unexpected stream position after writing Central file header.", ArchiveProblemType.InternalError);

			if (ifyig.aliqh(Rebex.LogLevel.Debug))
				ifyig.dvfis(Rebex.LogLevel.Debug, "Central file header written (name={0}; pos={1}; len={2}; LF-offset-phys={3}; LF-offset-mem={4}; CD-offset={5}).", igroo(), centralHeaderPosition, nusnx, hjsaw.uqjlr, hjsaw.rpisa, hqvrm);
		}

		/// <summary>
		/// Sets the new offset to LFH. The value should be correct for
		/// the time of writing CFH.
		/// </summary>
		/// <returns>True if the Zip64 offset field was added or removed.</returns>
		public bool hfyre(long offset)
		{
			igsud lf = hjsaw;

			// update LF
			lf.rpisa = owner.rnyzs.vxmcn + offset;

			// update CFH
			localHeaderOffset = offset;
			// Offsets below 0xFFFFFFFF fit in 32 bits, so a Zip64 offset is dropped; the return
			// value tells the caller the header length changed.
			if (offset < UInt32.MaxValue)
			{
				// no need for Zip64 offset field -> remove it
				if (extraField.kabfv != null)
				{
					bool hadOffset = (extraField.kabfv.vkmjc != null);
					extraField.kabfv.vkmjc = null;
					extraFieldLength = extraField.spovh;

					return hadOffset;
				}
				else
				{
					return false;
				}
			}
			else
			{
				// Zip64
				if (extraField.kabfv == null)
				{
					extraField.dzefq();
					RaiseVersionNeeded(ksrko.jztgc);
				}

				bool offsetAdded = (extraField.kabfv.vkmjc == null);
				extraField.kabfv.vkmjc = offset;
				extraFieldLength = extraField.spovh;

				return offsetAdded;
			}
		}

		/// <summary>
		/// Synchronizes this item with its LF.
		/// Called when new LF is to be written on update.
		/// </summary>
		/// <returns>True if the state had changed.</returns>
		public bool pzjfi()
		{
			bool stateChange = hjsaw.xrkot();

			// The strong-encryption bit is cleared in the central header when the local header
			// lacks it, so the two stay consistent.
			if (((this.hjsaw.tjggw & shpfv.lsejx) == 0) &&
				((this.bitFlags & shpfv.lsejx) != 0))
			{
				// clear the bit not present in LF
				this.bitFlags ^= shpfv.lsejx;
				isChanged = true;
			}

			return (isChanged || stateChange);
		}

		/// <summary>
		/// Sets stream position to the beginning of LFH. Used for reading data.
		/// </summary>
		public void uescy()
		{
			owner.kqdcc.Seek(hjsaw.gtugs, SeekOrigin.Begin);
		}

		/// <summary>
		/// Compares the file position against the specified item.
		/// </summary>
		/// <param name="other">Item to be compared with.</param>
		public int CompareTo(wvmvx other)
		{
			// Items are ordered by local header offset, which is the order of their data in the
			// archive.
			return hqvrm.CompareTo(other.hqvrm);
		}

		public override string ToString()
		{
			return path;
		}

		/// <summary>
		/// Returns a debugging representation of this item.
		/// </summary>
		public string gotrd()
		{
			return svqax.vssac("ver:{0}, vneed:{1}, flags:{7:X4}, iatt:{8:X4}, eatt:{9:X8}, comp:{2}, enc:{3}, clen:{4}, len:{5}, crc:{6:X8}",
				(int)hostSystem, (int)versionNeeded, compression, encryptionAlgorithm, compressedSize, uncompressedSize, crc32, (ushort)bitFlags, internalAttributes, externalAttributes);
		}

		// -- interface implementations (fvbem) -------------------- //
		bool fvbem.neycz
		{
			get { return true; }
		}

		uint fvbem.tdkfc
		{
			get { return compressedSizeField; }
		}

		uint fvbem.yyoqs
		{
			get { return uncompressedSizeField; }
		}

		uint fvbem.kwxet
		{
			get { return localHeaderOffsetField; }
		}

		ushort fvbem.cpzpm
		{
			get { return (ushort)diskNumberStart; }
		}

		// -- end of interface implementations (fvbem) ----------------- //
	}
}

using System;
using System.IO;
using System.Text;
using Rebex.IO.Compression;

namespace idwzl
{
	/// <summary>
	///	Represents an item contained in <see cref="ZipArchive"/>
	/// </summary>
	internal class lpceo : heqal, IComparable<lpceo>
	{
		/// <summary>
		///	Header signature (PK\x01\x02)
		/// </summary>
		public const uint qrgls = 0x02014b50;


		/// <summary>
		/// Fixed length of the central directory file header.
		/// </summary>
		public const uint kucww = 46;


		public const uint uxctu = 0x8000;


		
		private dainr versionMadeBy;
		private yrkmi madeByPlatform;
		private dainr versionNeeded;
		private yrkmi neededPlatform;
		private ytsxr flags;
		private CompressionMethod compression;
		private uint dosDateTime;
		private uint crc32;
		private long compressedSize;
		private long uncompressedSize;
		private ushort fileNameLength;
		private ushort extraFieldLength;
		private ushort commentLength;
		private uint diskNumberStart;
		private ushort internalAttributes;
		private uint externalAttributes;
		private long localHeaderOffset;
		private qoilc extraFields;
		public kxaee.dvnmz folth; 

		private ndvmy draterior;
		private long centralHeaderOffset;
		private bool centralHeaderDirty;
		private bool deleted;
		private bool stored;
		private bool root;
		private ArchiveItemType itemType;


		private string linkTarget;
		private DateTime lastWriteTime;
		private string rawPath;
		private byte[] rawPathBytes;
		private string path;
		private string systemPath;
		private string fileName;
		private string comment;
		private byte[] commentBytes;
		private long localHeaderPosition;
		private qakec localHeader;
		private EncryptionAlgorithm encryption;

		/// <summary>
		/// Gets the local file header of current item.
		/// </summary>
		internal qakec cohhr
		{
			get
			{
				// The local header is read lazily from localHeaderPosition on first use.
				if (localHeader == null)
				{
					localHeader = new qakec(this);
					localHeader.jwisw(localHeaderPosition, true);
				}
				return localHeader;
			}
			set
			{
				localHeader = value;
			}
		}
		public bool lgsir
		{
			get { return localHeader != null; }
		}
		public void yrbid(long position)
		{
			localHeaderPosition = position;
		}
		/// <summary>
		/// Moving the header drops the cached copy, so the next access reads it again from the new
		/// position.
		/// </summary>
		internal void khood(long position)
		{
			localHeaderPosition = position;

			if (localHeader != null)
			{
				localHeader.ztvyp();
				localHeader = null;
			}
		}

		/// <summary>
		/// Gets the extra fields of current item.
		/// </summary>
		public qoilc qmvfr
		{
			get
			{
				return extraFields;
			}
		}

		/// <summary>
		/// Archive draterior to which current item belongs.
		/// </summary>
		public ndvmy uwzuc
		{
			get
			{
				return draterior;
			}
		}
		
		/// <summary>
		///	Owner object.
		/// </summary>
		public ZipArchive cejfx
		{
			get
			{
				return draterior.axwap;
			}
		}

		/// <summary>
		/// Gets encoding used with the current item.
		/// </summary>
		public Encoding jctuj
		{
			get
			{
				if ((flags & ytsxr.dqeej) == 0)
				{
					return ZipArchiveOptions.sqnep;
				}
				// use UTF-8
				return Encoding.UTF8;
			}
		}

		/// <summary>
		/// Returns the complete length of the central directory header of current item.
		/// </summary>
		public uint ufcrc
		{
			get { return kucww + fileNameLength + extraFieldLength + commentLength; }
		}
		/// <summary>
		/// Returns the compressed size.
		/// </summary>
		public long efiya
		{
			get { return compressedSize; }
		}

		/// <summary>
		/// Returns the uncompressed size.
		/// </summary>
		public long tslga
		{
			get { return uncompressedSize; }
		}

		/// <summary>
		/// Returns the offset of local file header.
		/// </summary>
		public long dngtc
		{
			get { return localHeaderOffset; }
		}

		
		private bool HasZip64Field
		{
			get
			{
				return (extraFields != null) && (extraFields.xwscu != null);
			}
		}

		
		private uint CompressedSize32
		{
			// 0xFFFFFFFF in the 32-bit field tells readers to take the real value from the Zip64
			// extension. The placeholder is written only when the extension carries this value, so
			// an item with compressedSize 5 GB and no extension would be truncated by the cast.
			get { return HasZip64Field && extraFields.xwscu.mmnkv.HasValue ? uint.MaxValue : (uint)compressedSize; }
		}
		private uint UncompressedSize32
		{
			get { return HasZip64Field && extraFields.xwscu.qakmp.HasValue ? uint.MaxValue : (uint)uncompressedSize; }
		}
		private uint LocalHeaderOffset32
		{
			get { return HasZip64Field && extraFields.xwscu.duyhz.HasValue ? uint.MaxValue : (uint)localHeaderOffset; }
		}

		/// <summary>
		/// Determines whether the item is encrypted.
		/// </summary>
		public bool abbyz
		{
			get
			{
				return ((flags & ytsxr.qjufw) != 0) || ((extraFields != null) && (extraFields.uncxf != null));
			}
		}

		/// <summary>
		/// Gets the encryption algorithm or <see cref="EncryptionAlgorithm.None"/> if the item is no encrypted.
		/// </summary>
		public EncryptionAlgorithm zsfaa
		{
			get { return encryption; }
		}

		/// <summary>
		/// Gets the encryption version stored in the WinZip AES extra field.
		/// </summary>
		public ushort jeaig
		{
			get
			{
				if (!abbyz)
					throw new ZipException("Cannot perform operation. File is not encrypted.", ArchiveProblemType.InternalError);

				return extraFields.uncxf.pgccr;
			}
		}

		/// <summary>
		/// Determines whether bit 6 of the general purpose flags is set.
		/// </summary>
		public bool qjwtf
		{
			get { return (((ushort)flags & 0x40) == 0x40); }
		}

		/// <summary>
		/// Returns the item flags. The returned value is a bitwise OR combination of the items flag set.
		/// </summary>
		public ytsxr yncoe
		{
			get { return flags; }
		}

		/// <summary> 
		/// Returns the compression method used for this item. 
		/// </summary> 
		public CompressionMethod qezas
		{
			get { return compression; }
		}

		/// <summary>
		/// Gets the compression method valid for this item.
		/// </summary>
		public CompressionMethod bsfqi
		{
			get
			{

				if (!abbyz || extraFields.uncxf == null)
					return compression;
				else
					return extraFields.uncxf.wceqv;
			}
		}

		/// <summary>
		/// Returns the last modification date and time in DOS format.
		/// </summary>
		public uint usujs
		{
			get { return dosDateTime; }
		}


		/// <summary>
		/// Returns the external file attributes.
		/// </summary>
		public uint yeoar
		{
			get { return externalAttributes; }
		}

		/// <summary>
		///  Returns the CRC-32 checksum.
		/// </summary>
		public uint uhfze
		{
			get { return crc32; }
		}

		/// <summary>
		/// Returns the size of File Name field.
		/// </summary>
		public ushort cjkqg
		{
			get { return fileNameLength; }
		}

		/// <summary>
		/// Returns the version needed to extract.
		/// </summary>
		public dainr cyjny
		{
			get { return versionNeeded; }
		}

		/// <summary>
		/// Returns the platform of the version needed to extract.
		/// </summary>
		public yrkmi gamev
		{
			get { return neededPlatform; }
		}

		/// <summary>
		/// Raises the version needed to extract to the specified version if it is higher.
		/// </summary>
		private void RaiseVersionNeeded(dainr version)
		{
			if (version > versionNeeded)
			{
				versionNeeded = version;
			}
		}

		/// <summary>
		/// Determines whether the item is physically present in the archive.
		/// </summary>
		public bool cvmee
		{
			get { return stored; }
		}

		/// <summary>
		/// Determines whether the item is a root of the archive.
		/// </summary>
		public bool xtdnn
		{
			get { return root; }
		}

		/// <summary>
		/// Determines whether the central directory header needs updating.
		/// </summary>
		public bool ckdxs
		{
			get { return centralHeaderDirty; }
		}

		/// <summary>
		/// Returns the offset of the central directory header.
		/// </summary>
		public long aymkr
		{
			get { return centralHeaderOffset; }
		}

		/// <summary>
		/// Determines whether the item has been deleted from its parent archive.
		/// </summary>
		public bool wzgoa
		{
			get { return deleted; }
		}

		/// <summary>
		///  Sets the flag to indicate deletion of this item from the archive.
		/// </summary>
		public void kqptv()
		{
			if (deleted)
			{
				throw new ZipException("Cannot perform operation. Item is already deleted.", ArchiveProblemType.InternalError);
			}
			deleted = true;
			stored = false;
		}

		/// <summary>
		///	Returns the link target.
		/// </summary>
		public string qrrqz
		{
			get { return linkTarget; }
		}

		/// <summary>
		///	Loads the link target of the item.
		/// </summary>
		public void mgkds(ZipItem item)
		{
			if (item.tgnbt != this)
				throw new ZipException("Cannot perform operation. Item is not valid.", ArchiveProblemType.InternalError);
			if (!item.IsLink)
				return;
			// A target stored in the extra field comes first and avoids reading the entry data.
			if ((extraFields.pqqrm != null) && (extraFields.pqqrm.qyutc != null))
			{
				linkTarget = extraFields.pqqrm.qyutc;
				return;
			}

			// A link target is read from the entry data only when the data is at most 32768 bytes.
			// Larger links keep a null target.
			if (tslga > 32768)
				return;
			linkTarget = draterior.axwap.prnoa(item);
		}

		/// <summary>
		///  Returns the item type .
		/// </summary>
		public ArchiveItemType ihmnm
		{
			get
			{
				if (itemType == ArchiveItemType.Unknown)
				{
					int? mode = ippjj;

					// The file type bits (0xF000) of a Unix mode take priority. A mode with no
					// type bits falls through to the heuristics below.
					if ((mode != null) && ((mode & 0xF000)!= 0))
					{
						if (mzihm.magyf(mode))
						{
							itemType = ArchiveItemType.File;
						}
						else if (mzihm.hsryj(mode))
						{
							itemType = ArchiveItemType.Directory;
						}
						else if (mzihm.huduw(mode))
						{
							itemType = ArchiveItemType.Link;
						}
						else
						{
							itemType = ArchiveItemType.Special;
						}
						return itemType;
					}

					if ((versionNeeded == dainr.tvyeu) || (versionNeeded == dainr.ehxtd) || (versionNeeded == dainr.zxyjp))
					{
						itemType = ArchiveItemType.Special;
						return itemType;
					}
					// A version needed above 6.3 is higher than any this code knows, so the item
					// is treated as Special and is not extracted.
					if ((ushort)versionNeeded > 63)
					{
						itemType = ArchiveItemType.Special;
						return itemType;
					}
					// Without a Unix mode, an entry counts as a directory only when it is empty,
					// stored, has no CRC and its name ends in '/'. A trailing '\\' counts only
					// when the option allows it.
					if ((compressedSize == 0) && (uncompressedSize == 0) && (crc32 == 0) && (compression == CompressionMethod.NoCompression) && (rawPath.EndsWith("/", StringComparison.Ordinal) || ((draterior.axwap.Options.ocmla) && (rawPath.EndsWith("\\", StringComparison.Ordinal)))))
					{
						itemType = ArchiveItemType.Directory;
					}
					else
					{
						itemType = ArchiveItemType.File;
					}
				}
				return itemType;
			}
		}

		/// <summary>
		/// Returns the file attributes.
		/// </summary>
		public FileAttributes lcxwn
		{
			get
			{
				if (madeByPlatform == yrkmi.ltbjj)
					return (FileAttributes)externalAttributes;
				return (FileAttributes)0;
			}
		}

		/// <summary>
		/// Returns the UNIX mode attributes of the item, or a null reference if not set.
		/// </summary>
		public int? ippjj
		{
			get
			{
				if (extraFields.pqqrm != null && extraFields.pqqrm.rkpxl != 0)
					return (int)extraFields.pqqrm.rkpxl;
				// For Unix-made entries, the mode sits in the high 16 bits of the external
				// attributes. For example, 0x81A40000 gives mode 0x81A4.
				if (madeByPlatform == yrkmi.atxaq && externalAttributes != 0)
					return (int)((externalAttributes >> 16) & 0xFFFF);
				return null;
			}
		}

		/// <summary>
		/// Returns the extended attribute file subtype  null if not set.
		/// </summary>
		public long? fbdxa
		{
			get {
				if (extraFields.pqqrm != null)
					return extraFields.pqqrm.thsbo;
				return null;
			}}

		/// <summary>
		/// Returns a file size in bytes.
		/// </summary>
		public virtual long? qqvkw
		{
			get {
				if (extraFields.pqqrm != null)
					return (long)extraFields.pqqrm.vhsoy;
				return null;
			}
		}

		/// <summary>
		/// Returns a compressed file size in bytes.
		/// </summary>
		public virtual long? ihedm
		{
			get {
				if (extraFields.pqqrm != null)
					return (long)extraFields.pqqrm.ivudb;
				return null;
			}
		}

		/// <summary>
		/// Returns a last modification time.
		/// </summary>
		public DateTime rdsdm
		{
			get
			{
				if (extraFields.pmfrp != null)
				{
					DateTime? modified = extraFields.pmfrp.iykxu;
					if (modified != null) return extraFields.pmfrp.iykxu.Value;
				}
				if (lastWriteTime == opiof.ysdfg)
				{
					return DateTime.MinValue;
				}
				return lastWriteTime;
			}
			set
			{
				// The extended timestamp and the DOS time are updated only for items already
				// written. For other items the new value is picked up when the item is
				// initialized.
				if (lastWriteTime == value) return;
				lastWriteTime = value;
				if (extraFields.pmfrp == null)
					extraFields.ieuxe();
				extraFields.pmfrp.iykxu = value;
				// A timestamp field can change the extra field length, so the lengths are
				// recomputed after the local header update.
				if (cvmee)
				{
					dosDateTime = opiof.ilzpo(value);
					cohhr.zhzei(value, usujs);
					UpdateExtraFieldLength();
				}
			}
		}

		/// <summary>
		/// Returns a last access time.
		/// </summary>
		public DateTime? pozda
		{
			get {
				if (extraFields.pmfrp != null)
					return extraFields.pmfrp.xlmay; // when item created manually, default value is null, too.
				else return null;
			}
			set {
				if (extraFields.pmfrp == null)
					extraFields.ieuxe();
				if (extraFields.pmfrp.xlmay == value)
					return;
				extraFields.pmfrp.xlmay = value;
				if (cvmee)
				{
					cohhr.urudl(value);
					UpdateExtraFieldLength();
				}
			}
		}

		/// <summary>
		/// Returns an item creation time.
		/// </summary>
		public DateTime? rqsde
		{
			get {
				if (extraFields.pmfrp != null)
					return extraFields.pmfrp.zsysm;
				return null; // when item created manually, default value is null, too.
			}
			set {
				if (extraFields.pmfrp == null)
					extraFields.ieuxe();
				if (extraFields.pmfrp.zsysm == value) return;
				extraFields.pmfrp.zsysm = value;
				if (cvmee)
				{
					cohhr.kwamn(value);
					UpdateExtraFieldLength();
				}
			}
		}

		/// <summary>
		///	Returns the absolute item path.
		/// </summary>
		/// <returns></returns>
		public string zwitu()
		{
			return cejfx.odxma(dejlk);
		}

		/// <summary>
		///	Gets or sets the raw item path as stored in the archive.
		/// </summary>
		public string dejlk
		{
			get { return rawPath; }
			set
			{
				// A directory path always ends in '/'. The caller passes the path without it.
				if (ihmnm == ArchiveItemType.Directory)
				{
					value += '/';
				}

				// ZIP stores the name length in 16 bits, so the encoded path is limited to 65535
				// bytes. Multibyte characters count once per byte.
				int length = jctuj.GetByteCount(value);
				if (length > 65535)
				{
					throw new ZipException("Absolute path within the ZIP archive is too long.", ArchiveProblemType.InvalidPath);
				}

				rawPath = value;
				rawPathBytes = null;
				path = null;
				systemPath = null;
				fileName = null;

				if (cvmee)
				{
					cohhr.gxxsv(dlgqv, (ushort)length);

					uint oldLength = 0;
					// ufcrc is read before fileNameLength changes, so oldLength is the previous
					// total header length that the central directory handler needs to relocate the
					// entries after it.
					bool lengthChanged = (fileNameLength != length);
					if (lengthChanged)
					{
						oldLength = ufcrc;
						fileNameLength = (ushort)length;
					}
					UpdateCentralHeader(lengthChanged, oldLength);
				}
			}
		}

		/// <summary>
		///	Returns the raw byte representation of the item path.
		/// </summary>
		public byte[] dlgqv
		{
			get {
				if (rawPathBytes == null)
					rawPathBytes = jctuj.GetBytes(rawPath);
				return rawPathBytes;
			}}

		/// <summary>
		///	Returns the sanitized item path.
		/// </summary>
		public string hllei
		{
			get {
				if (path == null)
				{
					// An empty sanitized path becomes "_" when the option is set, so the entry
					// still has a usable name.
					path = tghdv.hhgrb(uwzuc.axwap.Options, rawPath, false);

					if (path.Length == 0 &&
						draterior.axwap.Options.ogdjn)
					{
						path = "_";
					}
				}
				return path;
			}}

		/// <summary>
		///	Returns the item path with platform directory separators and a leading separator.
		/// </summary>
		public string ddems
		{
			get
			{
				if (systemPath == null)
				{
					if (svbxn.yrofw == '/')
					{
						systemPath = hllei;
					}
					else
					{
						systemPath = hllei.Replace('/', svbxn.yrofw);
					}

					// The system path always starts with a separator, except for an empty path.
					if (systemPath.Length > 0 && systemPath[0] != svbxn.yrofw)
						systemPath = svbxn.yrofw + systemPath;
				}
				return systemPath;
			}
		}

		/// <summary>
		///	Returns the item path.
		/// </summary>
		public string nxxku
		{
			get {
				return hllei;
			}}

		/// <summary>
		///	Returns the item file name component only, excluding any separators.
		/// </summary>
		public string ifctn
		{
			get
			{
				if (fileName == null)
				{
					fileName = tghdv.rjpou(hllei);
				}
				return fileName;
			}
		}

		/// <summary>
		/// Gets or sets the item comment. 
		/// </summary>
		/// <remarks>
		/// The <b>Comment</b> can be empty but never null.
		/// </remarks>
		public string izpzq
		{
			get { return comment; }
			set
			{
				if (value == null)
					value = string.Empty;

				if (comment == value)
					return;

				int length = jctuj.GetByteCount(value);
				if (length > ushort.MaxValue)
					throw new ArgumentException("Comment is too long.", "value");

				comment = value;
				commentBytes = null;

				if (cvmee)
				{
					uint oldLength = 0;
					bool lengthChanged = (commentLength != length);
					if (lengthChanged)
					{
						oldLength = ufcrc;
						commentLength = (ushort)length;
					}
					UpdateCentralHeader(lengthChanged, oldLength);
				}
			}
		}

		/// <summary>
		/// Gets the encoded comment of the zip item.
		/// </summary>
		public byte[] khedc
		{
			get {
				if (commentBytes == null)
					commentBytes = jctuj.GetBytes(comment);
				return commentBytes;
			}}


		/// <summary>
		///	Updates the central directory header after a property has changed.
		/// </summary>
		/// <param name="lengthChanged"></param>
		/// <param name="oldLength"></param>
		private void UpdateCentralHeader(bool lengthChanged, uint oldLength)
		{
			// When the archive allows in-place editing, a header whose length did not change is
			// rewritten where it is. A changed length goes to the central directory handler so the
			// following headers can be moved. Without in-place editing the change is only queued
			// and the header marked dirty.
			if ((draterior.axwap.xfxef))
			{
				if (lengthChanged)
				{
					draterior.lulgn.dxtys(this, lengthChanged, oldLength);
					draterior.lulgn.gtglp(ohcxg.ivmvp);
				}
				else
				{
					cjnpz();
				}
				// The local header is brought in line with the central header in both in-place
				// cases.
				cohhr.qoqyd();
			}
			else
			{
				draterior.lulgn.dxtys(this, lengthChanged, oldLength);
				centralHeaderDirty = true;
			}
		}

		/// <summary>
		///	Updates the extra field length and the headers after the extra fields have changed.
		/// </summary>
		private void UpdateExtraFieldLength()
		{
			uint oldLength = 0;
			bool lengthChanged = (extraFieldLength != extraFields.hgtsb);
			if (lengthChanged)
			{
				oldLength = ufcrc;
				extraFieldLength = extraFields.hgtsb;
			}
			UpdateCentralHeader(lengthChanged, oldLength);
		}






		/// <summary>
		///	Creates an instance of non-existent item in the archive.
		/// </summary>
		/// <param name="owner"></param>
		/// <param name="itemPath"></param>
		/// <param name="times"></param>
		/// <returns></returns>
		public static lpceo tifdu(ndvmy owner, string itemPath, xhokk times)
		{
			return new lpceo(owner, itemPath, true, times);
		}

		/// <summary>
		///	Creates an instance of the root item of the archive.
		/// </summary>
		/// <param name="owner"></param>
		/// <returns></returns>
		internal static lpceo qxudn(ndvmy owner)
		{
			lpceo item = tifdu(owner, String.Empty, new xhokk());
			item.path = String.Empty;
			item.fileName = item.systemPath = svbxn.yrofw.ToString();
			item.root = true;
			return item;
		}

		/// <summary>
		/// Creates an instance of Directory item to be written to the archive.
		/// </summary>
		/// <param name="owner"></param>
		/// <param name="itemPath"></param>
		/// <param name="times"></param>
		/// <returns></returns>
		public static lpceo bxfnr(ndvmy owner, string itemPath, xhokk times)
		{
			itemPath = tghdv.hhgrb(owner.axwap.Options, itemPath, false);
			lpceo item = new lpceo(owner, itemPath, true, times);
			item.innul();
			return item;
		}

		/// <summary>
		///	Creates an instance of the item to be written to the archive.
		/// </summary>
		/// <param name="owner"></param>
		/// <param name="itemPath"></param>
		/// <param name="zip64Mode"></param>
		/// <param name="method"></param>
		/// <param name="times"></param>
		/// <param name="itemFlags"></param>
		/// <param name="version"></param>
		/// <param name="attributes"></param>
		/// <returns></returns>
		public static lpceo zefpf(ndvmy owner, string itemPath, fgfno zip64Mode, CompressionMethod method, xhokk times, ytsxr itemFlags, dainr version, FileAttributes attributes)
		{
			itemPath = tghdv.hhgrb(owner.axwap.Options, itemPath, false);
			lpceo item = new lpceo(owner, itemPath, false, times);
			item.dhsge(zip64Mode, method, itemFlags, version, attributes);
			return item;
		}

		/// <summary>
		///	Creates a new item that is not yet stored in the archive.
		/// </summary>
		/// <param name="owner"></param>
		/// <param name="itemPath"></param>
		/// <param name="isDirectory"></param>
		/// <param name="times"></param>
		private lpceo(ndvmy owner, string itemPath, bool isDirectory, xhokk times)
		{
			draterior = owner;

			if (isDirectory)
			{
				itemType = ArchiveItemType.Directory;
				rawPath = itemPath + '/';
			}
			else
			{
				itemType = ArchiveItemType.File;
				rawPath = itemPath;
			}

			int length = jctuj.GetByteCount(rawPath);
			if (length > 65535)
			{
				throw swpot.pjzhb("Path is too long ({0}).", length);
			}

			lastWriteTime = times.hfthq;
			extraFields = new qoilc(this);

			comment = string.Empty;

			if (times.jkjkk != null || times.xquwz != null)
			{
				extraFields.ieuxe();
				extraFields.pmfrp.xlmay = times.jkjkk;
				extraFields.pmfrp.zsysm = times.xquwz;
			}
		}

		/// <summary>
		///	Reads the central directory and loads the information about one item in the archive.
		/// </summary>
		/// <param name="owner"></param>
		/// <param name="endPosition"></param>
		public lpceo(ndvmy owner, long endPosition)
		{
			qdwsn stream = owner.nivzb;
			draterior = owner;
			stored = true;

			//	Reads the archive item according to the documentation located in the file "APPNOTE.TXT"

			//	Central file header signature   4 bytes  (0x02014b50)

			//	version made by					2 bytes
			//	version needed to extract       2 bytes
			//	general purpose bit flag        2 bytes
			//	compression method              2 bytes
			//	last mod file time              2 bytes
			//	last mod file date              2 bytes
			//	crc-32                          4 bytes
			//	compressed size                 4 bytes
			//	uncompressed size               4 bytes
			//	file name length                2 bytes
			//	extra field length              2 bytes
			//	file comment length             2 bytes
			//	disk number start               2 bytes
			//	internal file attributes        2 bytes
			//	external file attributes        4 bytes
			//	relative offset of local header 4 bytes

			centralHeaderOffset = stream.Position - 4;
			versionMadeBy = (dainr)stream.ReadByte();
			madeByPlatform = (yrkmi)stream.ReadByte();
			versionNeeded = (dainr)stream.ReadByte();
			neededPlatform = (yrkmi)stream.ReadByte();
			flags = (ytsxr)stream.qwcch();
			compression = (CompressionMethod)stream.qwcch();
			dosDateTime = stream.iundb();
			opiof.awgug(dosDateTime, out lastWriteTime);
			crc32 = stream.iundb();
			compressedSize = stream.iundb();
			uncompressedSize = stream.iundb();
			fileNameLength = stream.qwcch();
			extraFieldLength = stream.qwcch();
			commentLength = stream.qwcch();
			diskNumberStart = stream.qwcch();
			internalAttributes = stream.qwcch();
			externalAttributes = stream.iundb();
			localHeaderOffset = stream.iundb();

			// Each variable-length field is checked against endPosition before it is read, so a
			// corrupt length fails here instead of reading past the central directory into other
			// records.
			if (stream.Position + fileNameLength > endPosition)
				throw new ZipException(
					"Invalid or corrupted ZIP archive.",
					new ZipException("File name length refers beyond the valid position.", ArchiveProblemType.CorruptedArchive)
				);
			rawPath = stream.xdncx(fileNameLength, jctuj);
			if (stream.Position + extraFieldLength > endPosition)
				throw new ZipException(
					"Invalid or corrupted ZIP archive.",
					new ZipException("Extra field length refers beyond the valid position.", ArchiveProblemType.CorruptedArchive, rawPath)
				);

			// Parse extra field
			extraFields = new qoilc(this, stream, extraFieldLength);
			// Zip64 values replace the 32-bit fields, which hold 0xFFFFFFFF as a placeholder when
			// the real value is in the extension; only the values present in the extension are
			// taken.
			if (extraFields.xwscu != null)
			{
				if (extraFields.xwscu.mmnkv != null)
					compressedSize = (long)extraFields.xwscu.mmnkv;
				if (extraFields.xwscu.qakmp != null)
					uncompressedSize = (long)extraFields.xwscu.qakmp;
				if (extraFields.xwscu.duyhz != null)
					localHeaderOffset = (long)extraFields.xwscu.duyhz;
				if (extraFields.xwscu.ppmzc != null)
				diskNumberStart = (uint)extraFields.xwscu.ppmzc;
			}
			if (extraFields.pmfrp != null)
			{
				if ((extraFields.pmfrp.iykxu) != null)
					lastWriteTime = (DateTime)extraFields.pmfrp.iykxu;
			}

			// Obtain encryption algorithm
			if (extraFields.uncxf != null)
			{
				encryption = extraFields.uncxf.kgrdx;
			}
			else if (extraFields.mxebm != null)
			{
				encryption = extraFields.mxebm.efecq;
			}
			else if ((ushort)(flags & ytsxr.qjufw) == 1)
			{
				encryption = EncryptionAlgorithm.Zip20;
			}


			// Stored, unencrypted data must have equal sizes. Encrypted stored data may differ
			// because the encryption header and trailer add to the compressed size.
			if (compression == CompressionMethod.NoCompression && !abbyz && compressedSize != uncompressedSize)
			{
				throw new ZipException(
					"Invalid or corrupted ZIP archive.",
					new ZipException("Compressed length and uncompressed length differ although data is stored uncompressed.", ArchiveProblemType.CorruptedArchive, rawPath)
				);
			}

			if (stream.Position + commentLength > endPosition)
				throw new ZipException(
					"Invalid or corrupted ZIP archive.",
					new ZipException("Comment length refers beyond the valid position.", ArchiveProblemType.CorruptedArchive, rawPath));
			comment = stream.ysjmz(out commentBytes, commentLength, jctuj);

			// The disk number may come from the Zip64 extension, so this check runs only after the
			// extra fields are parsed.
			if (diskNumberStart > 0)
				throw new ZipException("Multidisk archives are not supported.", ArchiveProblemType.UnsupportedFeature);

		}

		/// <summary>
		///	Returns true if the item can be extracted by this version of the library.
		/// </summary>
		/// <param name="allowLinks"></param>
		/// <returns></returns>
		public bool qwxhe(bool allowLinks)
		{
			switch (ihmnm)
			{
				case ArchiveItemType.File:
				case ArchiveItemType.Link:
					if (ihmnm == ArchiveItemType.Link && !allowLinks)
						return false;

					// check compression method
					if (!ZipArchive.qxuhd(bsfqi))
						return false;

					// is encrypted
					if (abbyz)
					{
						if (!ZipArchive.fnwbx(zsfaa))
							return false;

						// Strong encryption also needs its secondary algorithm to be supported.
						// AES items have no such field.
						if (extraFields != null && extraFields.uncxf == null && extraFields.mxebm != null)
						{
							if (!ZipArchive.wnwtf(extraFields.mxebm.pusrl))
								return false;
						}
					}
					return true;

				case ArchiveItemType.Directory:
					return true;

				default:
					return false;
			}
		}


		/// <summary>
		/// Initializes ZipDirectory item.
		/// </summary>
		public void innul()
		{
			if (ihmnm != ArchiveItemType.Directory)
			{
				throw new ZipException("Cannot perform operation. Item is not a directory.", ArchiveProblemType.InternalError);
			}

			dhsge(fgfno.zidic, CompressionMethod.NoCompression, (ytsxr)0, dainr.oqdlq, FileAttributes.Directory);
		}


		/// <summary>
		///	Initializes the item to be written to archive. Sets the local file header.
		/// </summary>
		/// <param name="zip64Mode"></param>
		/// <param name="method"></param>
		/// <param name="itemFlags"></param>
		/// <param name="version"></param>
		/// <param name="attributes"></param>
		public void dhsge(fgfno zip64Mode, CompressionMethod method, ytsxr itemFlags, dainr version, FileAttributes attributes)
		{
			// Only a virtual item can be initialized. Deleted, root and stored items are rejected.
			if (wzgoa)
			{
				throw new ZipException("Cannot perform operation. Item is deleted.", ArchiveProblemType.InternalError);
			}
			if (xtdnn)
			{
				throw new ZipException("Cannot perform operation. Item is root.", ArchiveProblemType.InternalError);
			}
			if (cvmee)
			{
				throw new ZipException("Cannot perform operation. Item is not virtual.", ArchiveProblemType.InternalError);
			}

			if (extraFields.pmfrp == null)
			{
				extraFields.ieuxe();
			}
			if (extraFields.pmfrp.iykxu == null)
				extraFields.pmfrp.iykxu = lastWriteTime;


			bool needsZip64 = false;

			// Zip64 extension by mode: slbwq refuses an archive already past the 32-bit offset
			// limit. aihka always adds the extension with zeroed sizes that are filled in later.
			// zidic switches to aihka only when the current archive position no longer fits in 32
			// bits. jdacn does the same, or else asks the local header to reserve Zip64 room.
			switch (zip64Mode)
			{
				case fgfno.slbwq:
					if (draterior.nitwy.kgfqh >= uint.MaxValue)
						throw new ZipException("Unable to add file without the Zip64 extension (archive is too large).", ArchiveProblemType.OperationFailure);

					break;
				case fgfno.aihka:
					extraFields.btrcp();
					extraFields.xwscu.mmnkv = 0;
					extraFields.xwscu.qakmp = 0;
					RaiseVersionNeeded(dainr.jfrnj);

					// write offset only if needed
					if (draterior.nitwy.kgfqh >= uint.MaxValue)
						extraFields.xwscu.duyhz = draterior.nitwy.kgfqh;
					break;

				case fgfno.zidic:
					if (draterior.nitwy.kgfqh >= uint.MaxValue)
						goto case fgfno.aihka;
					break;

				case fgfno.jdacn:
					if (draterior.nitwy.kgfqh >= uint.MaxValue)
						goto case fgfno.aihka;
					needsZip64 = true;
					break;

				default:
					throw new ZipException("Invalid Zip64Mode.", ArchiveProblemType.InternalError);
			}

			versionMadeBy = dainr.jfrnj;
			madeByPlatform = yrkmi.ltbjj;
			RaiseVersionNeeded(version);
			flags = itemFlags;
			compression = method;
			dosDateTime = opiof.ilzpo(lastWriteTime);

			// The UTF-8 flag is set when the path or the comment needs it. It must be set before
			// the lengths below, because jctuj picks the encoding from the flags.
			if ((tghdv.udtxp(rawPath)) || (tghdv.udtxp(comment)))
			{
				flags |= ytsxr.dqeej; // set flag that UTF-8 is used

			}
			int length = jctuj.GetByteCount(rawPath);
			if (length > 65535)
			{
				throw swpot.pjzhb("Path is too long ({0}).", length);
			}
			fileNameLength = (ushort)length;
			extraFieldLength = extraFields.hgtsb;
			commentLength= (ushort)jctuj.GetByteCount(comment);
			externalAttributes = (uint)(int)attributes;
			localHeaderOffset = draterior.nitwy.kgfqh;
			// Assigning a new local header here skips the lazy read in cohhr, which would try to
			// parse a header that does not exist yet.
			cohhr = new qakec(this);
			cohhr.rorbz(needsZip64);



			stored = true;
			centralHeaderDirty = true;








			// A directory has no data to follow, so its local header is finished at once instead
			// of waiting for the sizes.
			if (ihmnm == ArchiveItemType.Directory)
			{
				cohhr.qoqyd();

				if (folth != null)
					draterior.lulgn.tvjcy(this);
			}
		}

		/// <summary>
		/// Sets the size fields of the item's header.
		/// </summary>
		/// <param name="zip64Mode"></param>
		/// <param name="crc"></param>
		/// <param name="compressed"></param>
		/// <param name="uncompressed"></param>
		public void yzvwx(fgfno zip64Mode, uint crc, long compressed, long uncompressed)
		{
			crc32 = crc;

			compressedSize = compressed;
			uncompressedSize = uncompressed;



			// An existing Zip64 extension always gets the real sizes. Without one, the extension
			// is added only when a size reaches 0xFFFFFFFF, because that value itself is the
			// placeholder.
			if (extraFields.xwscu != null)
			{
				extraFields.xwscu.mmnkv = compressed;
				extraFields.xwscu.qakmp = uncompressed;

			}
			else if (compressed >= uint.MaxValue || uncompressed >= uint.MaxValue)
			{
				// slbwq forbids the Zip64 extension, so data of 4 GiB or more cannot be recorded.
				if (zip64Mode == fgfno.slbwq)
					throw new ZipException("Unable to add file without the Zip64 extension (file is too long).", ArchiveProblemType.OperationFailure);

				extraFields.btrcp();

				extraFields.xwscu.mmnkv = compressed;
				extraFields.xwscu.qakmp = uncompressed;

				extraFieldLength = extraFields.hgtsb;
				RaiseVersionNeeded(dainr.jfrnj);
			}
			cohhr.yvpmv();
		}

		/// <summary>
		///	Sets up encryption of the item.
		/// </summary>
		/// <param name="algorithm"></param>
		/// <param name="strength"></param>
		/// <param name="actualMethod"></param>
		/// <param name="headerMethod"></param>
		public void xfkdu(EncryptionAlgorithm algorithm, int strength, CompressionMethod actualMethod, CompressionMethod headerMethod)
		{
			// The traditional encryption also sets the data descriptor flag. xexdl clears it again
			// if the local header does not use it.
			if (algorithm == Rebex.IO.Compression.EncryptionAlgorithm.Zip20)
				flags |= ytsxr.tgsrh;

			flags |= ytsxr.qjufw;

			compression = headerMethod;
			encryption = algorithm;

			extraFields.kppbz(algorithm, strength, actualMethod);
			extraFieldLength = extraFields.hgtsb;

			cohhr.pejyy(extraFields);
		}

		/// <summary>
		///	Rewrites the central directory header at its original position in the stream.
		/// </summary>
		public void cjnpz()
		{
			draterior.nivzb.Seek(centralHeaderOffset, SeekOrigin.Begin);
			WriteCentralHeader();
		}

		/// <summary>
		///	Writes the central directory header at the current position in the stream.
		/// </summary>
		public void qdbkr()
		{
			centralHeaderOffset = draterior.nivzb.Position;
			WriteCentralHeader();
		}


		private void WriteCentralHeader()
		{
			if (!cvmee)
			{
				throw new ZipException("Cannot perform operation. Item is virtual.", ArchiveProblemType.InternalError);
			}

			// Both callers set centralHeaderOffset to the stream position just before this, so a
			// mismatch means the stream moved in between.
			if (centralHeaderOffset != draterior.nivzb.Position)
				throw new ZipException("Cannot perform operation. Unexpected position within stream.", ArchiveProblemType.InternalError);
			// The length fields were set earlier by the property setters. They must match the
			// bytes about to be written, or the stored lengths would point into the wrong data.
			if (fileNameLength != dlgqv.Length)
				throw new ZipException("Cannot perform operation. Unexpected path length.", ArchiveProblemType.InternalError);
			if (extraFieldLength != extraFields.hgtsb)
				throw new ZipException("Cannot perform operation. Unexpected extra field length.", ArchiveProblemType.InternalError);
			if (commentLength != khedc.Length)
				throw new ZipException("Cannot perform operation. Unexpected comment length.", ArchiveProblemType.InternalError);
			qdwsn stream = draterior.nivzb;

			stream.qgwit(qrgls);
			stream.WriteByte((byte)versionMadeBy);
			stream.WriteByte((byte)madeByPlatform);
			stream.WriteByte((byte)versionNeeded);
			stream.WriteByte((byte)neededPlatform);
			stream.xltrq((ushort)flags);
			stream.xltrq((ushort)compression);
			stream.qgwit(dosDateTime);
			stream.qgwit(crc32);
			stream.qgwit(CompressedSize32);
			stream.qgwit(UncompressedSize32);
			stream.xltrq(fileNameLength);
			stream.xltrq(extraFieldLength);
			stream.xltrq(commentLength);
			stream.xltrq((ushort)diskNumberStart);
			stream.xltrq(internalAttributes);
			stream.qgwit(externalAttributes);
			stream.qgwit(LocalHeaderOffset32);

			stream.Write(dlgqv, 0, fileNameLength);
			if (extraFieldLength > 0)
				extraFields.gajbn(stream);
			if (commentLength > 0)
				stream.Write(khedc, 0, commentLength);

			centralHeaderDirty = false;

			// The header must end exactly where its length predicts (46 + name + extra + comment).
			// Otherwise the bytes written and the length fields disagree, and the next header
			// would be misread.
			if (centralHeaderOffset + ufcrc != cejfx.ekkjf.Position)
				throw new ZipException("Corrupted header. Unexpected stream position after writing Central file header.", ArchiveProblemType.InternalError);

			if (cejfx.necyk(Rebex.LogLevel.Debug))
				cejfx.qfjhw(Rebex.LogLevel.Debug, "Central file header written (name={0}; pos={1}; len={2}; LF-offset-phys={3}; LF-offset-mem={4}; CD-offset={5}).",
					this.zwitu(),
					centralHeaderOffset,
					ufcrc,
					cohhr.pjvhg,
					cohhr.lepqa,
					dngtc
				);

		}

		/// <summary>
		/// Sets the local file header offset.
		/// </summary>
		/// <param name="offset"></param>
		/// <returns></returns>
		public bool oiqxz(long offset)
		{
			//	This also sets the relative LF offset
			cohhr.lepqa = draterior.nitwy.ljudf + offset;
			localHeaderOffset = offset;

			// The offset is dropped from the extension when it fits in 32 bits. The return value
			// is true when the extension changed size, which tells the caller that header lengths
			// moved.
			if (offset < uint.MaxValue)
			{
				// the offset fits into the header, drop it from the Zip64 extension
				if (extraFields.xwscu != null)
				{
					bool needsZip64 = (extraFields.xwscu.duyhz != null);
					extraFields.xwscu.duyhz = null;

					extraFieldLength = extraFields.hgtsb;
					return needsZip64;
				}
				return false;
			}
			else
			{
				if (extraFields.xwscu == null)
				{
					extraFields.btrcp();
					RaiseVersionNeeded(dainr.jfrnj);
				}

				bool alreadyHad  = (extraFields.xwscu.duyhz != null);
				extraFields.xwscu.duyhz = offset;

				// update the extra field length in CD header
				extraFieldLength = extraFields.hgtsb;

				// Reports a change only when this call added the offset entry. Updating an
				// existing entry keeps the same length.
				return !alreadyHad;
			}
		}

		/// <summary>
		///	Copies all changes of the item to its representation in the memory. 
		/// </summary>
		/// <returns></returns>
		public bool xexdl()
		{
			//	Copy all changes of the item to its representation in the memory.
			bool changed = cohhr.jbgpm();

			//	clear the data descriptor flag if the local header does not use it
			if (((ushort)cohhr.thhcz & 8) == 0)
			{
				if ((ushort)(flags & ytsxr.tgsrh) != 0)
				{
					// XOR clears the flag here only because the check above guarantees it is set.
					flags ^= ytsxr.tgsrh;
					centralHeaderDirty = true;
				}
			}


			if (centralHeaderDirty)
			{
				return true;
			}
			return changed;
		}

		/// <summary>
		///	Sets the cursor in the stream to the position of Local file header.
		/// </summary>
		public void zxpso()
		{
			draterior.nivzb.Seek(cohhr.vrdwt, SeekOrigin.Begin);
		}

		/// <summary>
		///	Returns an indicator of an item's order.
		/// </summary>
		/// <param name="other"></param>
		/// <returns></returns>
		public int CompareTo(lpceo other)
		{
			// Items sort by local header offset, which is their physical order in the archive.
			return dngtc.CompareTo(other.dngtc);
		}

		/// <summary>
		///	Returns a string reprezentation of the item.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return rawPath;
		}

		/// <summary>
		///	Returns the text representation of the item.
		/// </summary>
		/// <returns></returns>
		public string lwjem()
		{
			return buqhy.iywkt(
				"ver:{0} (OS:{1}), vneed:{2} (OS:{3}), flags:{4:X4}, iatt:{5:X4}, eatt:{6:X8}, comp:{7}, enc:{8}, clen:{9}, len:{10}, crc:{11:X8}",
				(int)versionMadeBy,
				(int)madeByPlatform,
				(int)versionNeeded,
				(int)neededPlatform,
				(int)flags,
				internalAttributes,
				externalAttributes,
				compression,
				encryption,
				compressedSize,
				uncompressedSize,
				crc32
			);
		}

		#region heqal members
		bool heqal.gretd
		{
			get { return true; }
		}
		uint heqal.veicd
		{
			get { return CompressedSize32; }
		}
		uint heqal.ypkop
		{
			get { return UncompressedSize32; }
		}
		uint heqal.ahvro
		{
			get { return LocalHeaderOffset32; }
		}
		ushort heqal.kzljy
		{
			get { return (ushort)diskNumberStart; }
		}
		#endregion
	}
}

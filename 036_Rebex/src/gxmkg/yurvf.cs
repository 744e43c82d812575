/*
 * Represents one entry of a ZIP central directory, either parsed from the archive stream or
 * created as a new item, and keeps it in step with the entry's local header. The reading
 * constructor decodes the fixed 46-byte record and its variable path, extra-field and comment
 * parts. Zip64, NTFS and AES extra fields then override the 32-bit values. New items start virtual
 * and become stored once InitializeHeader builds their local header. Later edits to the path,
 * comment or timestamps flow through CommitChange. It rewrites the record at once, or marks it
 * modified for a later central-directory save. WriteHeader serialises the fields in the same order
 * the constructor reads them.
 */
using IZipHeader = idwzl.IZipHeader;
using wubco = bovsh.hgpki;
using ZipLocalHeader = Rebex.IO.Compression.ZipLocalHeader;
using HostSystem = Rebex.IO.Compression.HostSystem;
using ggqgh = bovsh.ydhud;
using PlatformUtils = hlyiy.PlatformUtils;
using zxqru = bovsh.wfvvc;
using FileSystemHelper = Rebex.FileSystemHelper;
using lpnbn = bovsh.ufprz;
using ZipArchive = Rebex.IO.Compression.ZipArchive;
using wxlup = bovsh.qqxew;
using LogLevel = Rebex.LogLevel;
using ArchiveItemType = Rebex.IO.Compression.ArchiveItemType;
using EncryptionAlgorithm = Rebex.IO.Compression.EncryptionAlgorithm;
using CompressionMethod = Rebex.IO.Compression.CompressionMethod;
using ZipItem = Rebex.IO.Compression.ZipItem;
using StringUtil = Rebex.StringUtil;
using ZipException = Rebex.IO.Compression.ZipException;
using ArchiveProblemType = Rebex.IO.Compression.ArchiveProblemType;
using System;
using System.IO;
using System.Text;

namespace gxmkg {
	/// <summary>
	/// Instances compare by local header offset, so sorting a list of entries puts them in the
	/// order their data appears in the archive.
	/// </summary>
	internal class yurvf : IZipHeader, global::System.IComparable<yurvf>
	{
		/// <summary>
		/// Loaded lazily from localHeaderPosition on first read and cached afterwards. For a parsed
		/// entry, SetLocalHeaderPosition must run before the first access, or the load starts at
		/// position 0.
		/// </summary>
		internal ZipLocalHeader LocalHeader
		{
			get
			{
				if (localHeader == null)
				{
					localHeader = new ZipLocalHeader(this);
					localHeader.Load(localHeaderPosition, true);
				}
				return localHeader;
			}
			set
			{
				localHeader = value;
			}
		}

		public bool HasLocalHeader => localHeader != null;

		public void SetLocalHeaderPosition(long position) {
			localHeaderPosition = position;
		}

		/// <summary>
		/// Detaching and dropping the cached header forces the next LocalHeader access to reload it
		/// from the new position instead of using stale data.
		/// </summary>
		internal void MoveLocalHeader(long position)
		{
			localHeaderPosition = position;
			if (localHeader != null)
			{
				localHeader.Detach();
				localHeader = null;
			}
		}
		public ZipExtraFieldList ExtraFields => extraFields;

		public qyouw ArchiveDirectory => archive;

		public ZipArchive Archive => archive.Archive;

		/// <summary>
		/// The encoding depends only on the jzaki flag bit: UTF-8 when set, wxlup.defaultEncoding
		/// otherwise. Path and comment byte counts, bytes and reads all go through it, so the flag
		/// must be final before lengths are computed.
		/// </summary>
		public Encoding nwvzm
		{
			get
			{
				if ((flags & zxqru.jzaki) == 0)
				{
					return wxlup.defaultEncoding;
				}
				return Encoding.UTF8;
			}
		}

		/// <summary>
		/// Size of the whole record on disk. For example, a 10-byte path, 36 bytes of extras and no
		/// comment give 46 + 10 + 36 + 0 = 92.
		/// </summary>
		public uint RecordLength => FixedLength + pathLength + extraFieldLength + commentLength;

		public long CompressedLength => compressedLength;

		public long UncompressedLength => uncompressedLength;

		public long LocalHeaderOffset => localHeaderOffset;

		bool IZipHeader.IsCentralDirectoryHeader => true;

		uint IZipHeader.CompressedLength32 => headerCompressedLength;

		uint IZipHeader.UncompressedLength32 => headerUncompressedLength;

		uint IZipHeader.LocalHeaderOffset32 => headerLocalHeaderOffset;

		ushort IZipHeader.DiskNumber => (ushort)this.diskNumberStart;

		System.Text.Encoding IZipHeader.NameEncoding => nwvzm;

		private bool hasZip64Field
		{
			get
			{
				if (extraFields != null)
				{
					return extraFields.Zip64Field != null;
				}
				return false;
			}
		}

		/// <summary>
		/// When the Zip64 field carries the size, the 32-bit header slot gets the uint.MaxValue
		/// marker. Otherwise the long value is cast down, which is exact only while it fits in 32
		/// bits.
		/// </summary>
		private uint headerCompressedLength
		{
			get
			{
				if (hasZip64Field && extraFields.Zip64Field.CompressedSize.HasValue)
				{
					return uint.MaxValue;
				}
				return (uint)compressedLength;
			}
		}

		private uint headerUncompressedLength
		{
			get
			{
				if (hasZip64Field && extraFields.Zip64Field.UncompressedSize.HasValue)
				{
					return uint.MaxValue;
				}
				return (uint)uncompressedLength;
			}
		}

		private uint headerLocalHeaderOffset
		{
			get
			{
				if (hasZip64Field && extraFields.Zip64Field.HeaderOffset.HasValue)
				{
					return uint.MaxValue;
				}
				return (uint)localHeaderOffset;
			}
		}

		/// <summary>
		/// An entry counts as encrypted if the hbccp flag bit is set, or if an AES extra field is
		/// present even without that bit.
		/// </summary>
		public bool IsEncrypted
		{
			get
			{
				if ((flags & zxqru.hbccp) == 0)
				{
					if (extraFields != null)
					{
						return extraFields.AesField != null;
					}
					return false;
				}
				return true;
			}
		}

		public EncryptionAlgorithm Encryption => encryptionAlgorithm;

		public ushort zgrml
		{
			get
			{
				if (!this.IsEncrypted)
				{
					throw new ZipException("Cannot perform operation. File is not encrypted.", ArchiveProblemType.InternalError);
				}
				return extraFields.AesField.VendorVersion;
			}
		}

		public bool UsesPkwareStrongEncryption => (flags & zxqru.zvfol) == zxqru.zvfol;

		public zxqru Flags => flags;

		public CompressionMethod HeaderCompressionMethod => compressionMethod;

		/// <summary>
		/// For AES entries the header carries the method given to SetEncryption as headerMethod,
		/// while the real method is stored in the AES field. This property returns the one needed
		/// for decompression.
		/// </summary>
		public CompressionMethod ActualCompressionMethod
		{
			get
			{
				if (!this.IsEncrypted || extraFields.AesField == null)
				{
					return compressionMethod;
				}
				return extraFields.AesField.Method;
			}
		}

		public uint DosDateTime => dosDateTime;

		public uint ExternalAttributes => externalAttributes;

		public uint Crc => crc32;

		public ushort PathLength => pathLength;

		public wubco VersionNeeded => versionNeeded;

		public HostSystem TargetSystem => targetSystem;

		/// <summary>
		/// Only ever raises the value, so several features requiring different versions leave the
		/// highest one in place.
		/// </summary>
		private void RaiseVersionNeeded(wubco version) {
			if (version > versionNeeded) {
				versionNeeded = version;
			}
		}

		public bool IsStored => isStored;

		public bool IsRoot => isRoot;

		public bool IsModified => isModified;

		public long HeaderPosition => headerPosition;

		public bool IsDeleted => isDeleted;
		
		/// <summary>
		/// Clearing isStored also stops later setters from pushing changes to disk, and makes
		/// WriteHeader refuse this item.
		/// </summary>
		public void MarkDeleted()
		{
			if (this.isDeleted) {
				throw new ZipException("Cannot perform operation. Item is already deleted.", ArchiveProblemType.InternalError);
			}
			isDeleted = true;
			this.isStored = false;
		}
		
		public string LinkTarget => this.linkTarget;

		/// <summary>
		/// The target comes from the Unix extra field if present. Otherwise it is read through the
		/// archive only when the data is at most 32768 bytes, and larger links keep a null target.
		/// The ZipItem must wrap this very entry.
		/// </summary>
		public void LoadLinkTarget(ZipItem source) {
			if (source.Entry != this) {
				throw new ZipException("Cannot perform operation. Item is not valid.", ArchiveProblemType.InternalError);
			}
			if (!source.IsLink) {
				return;
			}
			if (extraFields.UnixField != null && extraFields.UnixField.LinkTarget != null) {
				linkTarget = extraFields.UnixField.LinkTarget;
			} else if (this.UncompressedLength <= 32768L) {
				this.linkTarget = archive.Archive.GetLinkTarget(source);
			}
		}
		
		/// <summary>
		/// Computed once and cached, since an itemType of 0 means not yet determined. Unix mode
		/// type bits take priority. Without them, entries needing one of three listed versions or a
		/// version above 63 are Unknown. An empty, uncompressed entry with CRC 0 whose path ends in
		/// '/' (or '\' when option favyo is on) is a Directory, e.g. "docs/". Everything else is a
		/// File.
		/// </summary>
		public ArchiveItemType ItemType
		{
			get {
				if (this.itemType == 0) {
					System.Nullable<int> v = this.UnixMode;
					if (v != null && (v.Value & 61440) != 0) {
						if (!upfeh.IsFile(v)) {
							if (upfeh.IsDirectory(v)) {
								this.itemType = ArchiveItemType.Directory;
							} else {
								if (upfeh.IsLink(v)) {
									this.itemType = ArchiveItemType.Link;
								} else {
									this.itemType = ArchiveItemType.Unknown;
								}
							}
						} else {
							this.itemType = ArchiveItemType.File;
						}
					} else {
						switch (this.versionNeeded) {
						case wubco.hptcl:
						case wubco.yxubv:
						case wubco.ylvsh:
							this.itemType = ArchiveItemType.Unknown;
							break;
						default:
							if ((ushort)this.versionNeeded > 63) {
								this.itemType = ArchiveItemType.Unknown;
							} else if (this.compressedLength == 0L && this.uncompressedLength == 0L && this.crc32 == 0U && this.compressionMethod == CompressionMethod.NoCompression && (this.path.EndsWith("/", StringComparison.Ordinal) || (this.archive.Archive.Options.favyo && this.path.EndsWith("\\", StringComparison.Ordinal)))) {
								this.itemType = ArchiveItemType.Directory;
							} else {
								this.itemType = ArchiveItemType.File;
							}
							break;
						}
					}
				}
				return this.itemType;
			}
		}

		/// <summary>
		/// External attributes are only read as DOS attributes when the host system is MS-DOS.
		/// </summary>
		public FileAttributes DosAttributes
		{
			get
			{
				if (this.hostSystem == HostSystem.MsDos)
				{
					return (FileAttributes)this.externalAttributes;
				}
				return FileAttributes.None;
			}
		}
		
		/// <summary>
		/// A nonzero mode in the Unix extra field wins. Otherwise, for a Unix host, the mode is the
		/// upper 16 bits of the external attributes: 0x41ED0000 yields 0x41ED. The unsigned shift
		/// keeps the sign bit from spreading.
		/// </summary>
		public int? UnixMode
		{
			get {
				if (this.extraFields.UnixField != null && this.extraFields.UnixField.Mode != 0) {
					return new int?((int)this.extraFields.UnixField.Mode);
				}
				if (this.hostSystem == HostSystem.Unix && this.externalAttributes != 0U) {
					return new int?((int)this.externalAttributes >>> 16 & 65535);
				}
				return default(int?);
			}
		}
		
		public long? zmyag
		{
			get {
				if (this.extraFields.UnixField != null) {
					return this.extraFields.UnixField.Device;
				}
				return null;
			}
		}
		
		public virtual long? pjfoz
		{
			get {
				if (this.extraFields.UnixField != null) {
					return new long?((long)this.extraFields.UnixField.UserId);
				}
				return null;
			}
		}
		
		public virtual long? qwbqu
		{
			get {
				if (this.extraFields.UnixField != null) {
					return new long?((long)this.extraFields.UnixField.GroupId);
				}
				return null;
			}
		}
		
		/// <summary>
		/// Reading prefers the NTFS modified time, and maps the DOS minimum date to
		/// DateTime.MinValue. Writing stores the time in the NTFS field, adding one if needed. For
		/// a stored item it also recomputes the DOS time, patches the local header and commits any
		/// extra-field length change.
		/// </summary>
		public DateTime syxdn
		{
			get {
				if (this.extraFields.NtfsField != null && this.extraFields.NtfsField.LastModified != null) {
					return this.extraFields.NtfsField.LastModified.Value;
				}
				if (this.lastWriteTime == ogyzz.MinDosDate) {
					return DateTime.MinValue;
				}
				return this.lastWriteTime;
			}
			set {
				if (this.lastWriteTime != value) {
					this.lastWriteTime = value;
					if (this.extraFields.NtfsField == null) {
						this.extraFields.AddNtfsField();
					}
					this.extraFields.NtfsField.LastModified = new DateTime?(value);
					if (this.IsStored) {
						this.dosDateTime = ogyzz.ToDosDateTime(value);
						this.LocalHeader.UpdateModifiedTime(value, this.DosDateTime);
						this.UpdateExtraFieldLength();
					}
				}
			}
		}
		
		public DateTime? sjkpa
		{
			get {
				if (this.extraFields.NtfsField != null) {
					return this.extraFields.NtfsField.LastAccess;
				}
				return null;
			}
			// The NTFS field is added before the comparison, so even a set to the current value
			// leaves the entry with an NTFS field. The test treats a change between null and a
			// value as a change.
			set {
				if (this.extraFields.NtfsField == null) {
					this.extraFields.AddNtfsField();
				}
				DateTime? datetime = this.extraFields.NtfsField.LastAccess;
				DateTime? datetime2 = value;
				if ((datetime.GetValueOrDefault() != datetime2.GetValueOrDefault()) || (datetime != null != (datetime2 != null))) {
					this.extraFields.NtfsField.LastAccess = value;
					if (this.IsStored) {
						this.LocalHeader.UpdateLastWriteTime(value);
						this.UpdateExtraFieldLength();
					}
				}
			}
		}
		
		public DateTime? pwsmp
		{
			get {
				if (this.extraFields.NtfsField != null) {
					return this.extraFields.NtfsField.Creation;
				}
				return null;
			}
			// Same change detection as the access-time setter, covering both value and presence.
			// Stored items push the new creation time to the local header.
			set {
				if (this.extraFields.NtfsField == null) {
					this.extraFields.AddNtfsField();
				}
				DateTime? datetime = this.extraFields.NtfsField.Creation;
				DateTime? datetime2 = value;
				if ((datetime.GetValueOrDefault() != datetime2.GetValueOrDefault()) || (datetime != null != (datetime2 != null))) {
					this.extraFields.NtfsField.Creation = value;
					if (this.IsStored) {
						this.LocalHeader.UpdateOtherTime(value);
						this.UpdateExtraFieldLength();
					}
				}
			}
		}

		public string PathForLog()
		{
			return this.Archive.FormatPathForLog(this.Path);
		}

		/// <summary>
		/// Directories get '/' appended to the given value. The 65535-byte cap exists because the
		/// length is stored in a ushort. Cached byte, normalized, native and file-name forms are
		/// cleared so they are rebuilt from the new path. RecordLength is captured before
		/// pathLength changes, so CommitChange receives the old record size.
		/// </summary>
		public string Path
		{
			get {
				return this.path;
			}
			set {
				if (this.ItemType == ArchiveItemType.Directory) {
					value += "/";
				}
				int byteCount = this.nwvzm.GetByteCount(value);
				if (byteCount > 65535) {
					throw new ZipException("Absolute path within the ZIP archive is too long.", ArchiveProblemType.InvalidPath);
				}
				this.path = value;
				this.pathBytes = null;
				this.normalizedPath = null;
				this.nativePath = null;
				this.fileName = null;
				if (this.IsStored) {
					this.LocalHeader.SetName(this.PathBytes, (ushort)byteCount);
					uint oldLength = 0U;
					bool lengthChanged = (int)this.pathLength != byteCount;
					if (lengthChanged) {
						oldLength = this.RecordLength;
						this.pathLength = (ushort)byteCount;
					}
					this.CommitChange(lengthChanged, oldLength);
				}
			}
		}

		/// <summary>
		/// Encoded lazily with nwvzm and cached until Path changes.
		/// </summary>
		public byte[] PathBytes
		{
			get {
				if (this.pathBytes == null) {
					this.pathBytes = this.nwvzm.GetBytes(this.path);
				}
				return this.pathBytes;
			}
		}

		/// <summary>
		/// Sanitized form of the raw path, cached. If sanitizing leaves nothing and option sapgy is
		/// set, "_" is used so the item still has a name.
		/// </summary>
		public string NormalizedPath
		{
			get {
				if (this.normalizedPath == null) {
					this.normalizedPath = kmyje.SanitizePath(this.ArchiveDirectory.Archive.Options, this.path, false);
					if (this.normalizedPath.Length == 0 && this.archive.Archive.Options.sapgy) {
						this.normalizedPath = "_";
					}
				}
				return this.normalizedPath;
			}
		}

		/// <summary>
		/// Built from NormalizedPath with '/' replaced by the platform separator and a leading
		/// separator added. On Windows, "a/b.txt" becomes "\a\b.txt".
		/// </summary>
		public string NativePath
		{
			get {
				if (this.nativePath == null) {
					if (PlatformUtils.DirectorySeparatorChar == '/') {
						this.nativePath = this.NormalizedPath;
					} else {
						this.nativePath = this.NormalizedPath.Replace('/', PlatformUtils.DirectorySeparatorChar);
					}
					if (this.nativePath.Length > 0 && this.nativePath[0] != PlatformUtils.DirectorySeparatorChar) {
						string oldValue = this.nativePath;
						char c = PlatformUtils.DirectorySeparatorChar;
						this.nativePath = c.ToString() + oldValue;
					}
				}
				return this.nativePath;
			}
		}

		public string nkdze => this.NormalizedPath;

		/// <summary>
		/// Last segment of the normalized path, cached until Path changes.
		/// </summary>
		public string FileName
		{
			get {
				if (this.fileName == null) {
					this.fileName = kmyje.GetLastSegment(this.NormalizedPath);
				}
				return this.fileName;
			}
		}

		/// <summary>
		/// Null is stored as empty, and an unchanged value does nothing. Over-long comments raise
		/// ArgumentException, not the ZipException that Path uses.
		/// </summary>
		public string Comment
		{
			get {
				return this.comment;
			}
			set {
				if (value == null) {
					value = string.Empty;
				}
				if (this.comment != value) {
					int byteCount = this.nwvzm.GetByteCount(value);
					if (byteCount > 65535) {
						throw new ArgumentException("Comment is too long.", "value");
					}
					this.comment = value;
					this.commentBytes = null;
					if (this.IsStored) {
						uint oldLength = 0U;
						bool lengthChanged = (int)this.commentLength != byteCount;
						if (lengthChanged) {
							oldLength = this.RecordLength;
							this.commentLength = (ushort)byteCount;
						}
						this.CommitChange(lengthChanged, oldLength);
					}
				}
			}
		}

		public byte[] CommentBytes
		{
			get {
				if (this.commentBytes == null) {
					this.commentBytes = this.nwvzm.GetBytes(this.comment);
				}
				return this.commentBytes;
			}
		}

		/// <summary>
		/// With immediate saving, a length change shifts the records that follow, so the central
		/// directory is updated and saved as a whole. An unchanged length allows an in-place
		/// rewrite at headerPosition. The local header is written in both cases. Without immediate
		/// saving, only the directory bookkeeping is updated and the entry is flagged as modified.
		/// </summary>
		private void CommitChange(bool lengthChanged, uint oldLength) {
			if (archive.Archive.SavesImmediately) {
				if (lengthChanged) {
					archive.CentralDirectory.UpdateEntry(this, lengthChanged, oldLength);
					archive.CentralDirectory.Save(lpnbn.rxdzk);
				} else {
					this.RewriteHeader();
				}
				LocalHeader.Write();
			} else {
				archive.CentralDirectory.UpdateEntry(this, lengthChanged, oldLength);
				isModified = true;
			}
		}

		/// <summary>
		/// CommitChange runs even when the length is unchanged, so the rewritten extra-field
		/// contents still reach disk.
		/// </summary>
		private void UpdateExtraFieldLength(){
			uint oldLength = 0U;
			bool changed = extraFieldLength != extraFields.TotalLength;
			if (changed){
				oldLength = RecordLength;
				extraFieldLength = extraFields.TotalLength;
			}
			CommitChange(changed, oldLength);
		}
		
		/// <summary>
		/// Always builds a directory-style virtual item, so the path gains a trailing '/'.
		/// </summary>
		public static yurvf Create(qyouw owner, string itemPath, rbbzq info) {
			return new yurvf(owner, itemPath, true, info);
		}

		/// <summary>
		/// Builds the root from an empty path, then overrides its cached names: empty normalized
		/// path and a bare separator for name and native path. isRoot makes InitializeHeader reject
		/// it.
		/// </summary>
		internal static yurvf hjunm(qyouw owner)
		{
			yurvf root = Create(owner, string.Empty, new rbbzq());
			root.normalizedPath = string.Empty;
			char separator = PlatformUtils.DirectorySeparatorChar;
			root.fileName = root.nativePath = separator.ToString();
			root.isRoot = true;
			return root;
		}

		/// <summary>
		/// Sanitizes the path and initializes the header right away, which writes the directory's
		/// local header.
		/// </summary>
		public static yurvf CreateDirectory(qyouw owner, string itemPath, rbbzq info)
		{
			itemPath = kmyje.SanitizePath(owner.Archive.Options, itemPath, false);
			yurvf item = new yurvf(owner, itemPath, true, info);
			item.InitializeDirectory();
			return item;
		}

		/// <summary>
		/// Sanitizes the path and builds a stored file entry with the caller's Zip64 mode, method,
		/// flags, version and attributes.
		/// </summary>
		public static yurvf CreateFile(qyouw owner, string itemPath, ggqgh zip64Mode, CompressionMethod method, rbbzq info, zxqru itemFlags, wubco version, FileAttributes attributes)
		{
			itemPath = kmyje.SanitizePath(owner.Archive.Options, itemPath, false);
			yurvf item = new yurvf(owner, itemPath, false, info);
			item.InitializeHeader(zip64Mode, method, itemFlags, version, attributes);
			return item;
		}

		/// <summary>
		/// Creates a virtual item that is not stored yet. NTFS access and creation times are added
		/// only when the info supplies at least one of them.
		/// </summary>
		private yurvf(qyouw owner, string itemPath, bool isDirectory, rbbzq info)
		{
			archive = owner;
			if (isDirectory)
			{
				itemType = ArchiveItemType.Directory;
				path = itemPath + "/";
			}
			else
			{
				itemType = ArchiveItemType.File;
				path = itemPath;
			}
			int byteCount = nwvzm.GetByteCount(path);
			if (byteCount > 65535)
			{
				throw FileSystemHelper.CreateIOException("Path is too long ({0}).", byteCount);
			}
			lastWriteTime = info.cmqej;
			extraFields = new ZipExtraFieldList(this);
			comment = string.Empty;
			if (info.wcnez.HasValue || info.pzcgn.HasValue)
			{
				extraFields.AddNtfsField();
				extraFields.NtfsField.LastAccess = info.wcnez;
				extraFields.NtfsField.Creation = info.pzcgn;
			}
		}

		/// <summary>
		/// Expects the stream just past the 4-byte signature, hence the -4 for headerPosition.
		/// Fields are read in the record's fixed order. Each variable part is checked against
		/// endPosition before reading, so a corrupt length fails cleanly instead of over-reading.
		/// Zip64 values replace the 32-bit ones, and an NTFS modified time replaces the DOS time.
		/// </summary>
		public yurvf(qyouw owner, long endPosition)
		{
			archive = owner;
			isStored = true;
			headerPosition = archive.ArchiveStream.Position - 4L;
			versionMadeBy = (wubco)archive.ArchiveStream.ReadByte();
			hostSystem = (HostSystem)archive.ArchiveStream.ReadByte();
			versionNeeded = (wubco)archive.ArchiveStream.ReadByte();
			targetSystem = (HostSystem)archive.ArchiveStream.ReadByte();
			flags = (zxqru)archive.ArchiveStream.ReadUInt16();
			compressionMethod = (CompressionMethod)archive.ArchiveStream.ReadUInt16();
			dosDateTime = archive.ArchiveStream.ReadUInt32();
			ogyzz.TryFromDosDateTime(dosDateTime, out lastWriteTime);
			crc32 = archive.ArchiveStream.ReadUInt32();
			compressedLength = archive.ArchiveStream.ReadUInt32();
			uncompressedLength = archive.ArchiveStream.ReadUInt32();
			pathLength = archive.ArchiveStream.ReadUInt16();
			extraFieldLength = archive.ArchiveStream.ReadUInt16();
			commentLength = archive.ArchiveStream.ReadUInt16();
			diskNumberStart = archive.ArchiveStream.ReadUInt16();
			internalAttributes = archive.ArchiveStream.ReadUInt16();
			externalAttributes = archive.ArchiveStream.ReadUInt32();
			localHeaderOffset = archive.ArchiveStream.ReadUInt32();
			if (archive.ArchiveStream.Position + pathLength > endPosition) {
				throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("File name length refers beyond the valid position.", ArchiveProblemType.CorruptedArchive));
			}
			path = archive.ArchiveStream.ReadString(pathLength, nwvzm);
			if (archive.ArchiveStream.Position + extraFieldLength > endPosition) {
				throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Extra field length refers beyond the valid position.", ArchiveProblemType.CorruptedArchive, path, null));
			}
			extraFields = new ZipExtraFieldList(this, archive.ArchiveStream, extraFieldLength);
			if (extraFields.Zip64Field != null) {
				if (extraFields.Zip64Field.CompressedSize != null) {
					compressedLength = extraFields.Zip64Field.CompressedSize.Value;
				}
				if (extraFields.Zip64Field.UncompressedSize != null) {
					uncompressedLength = extraFields.Zip64Field.UncompressedSize.Value;
				}
				if (extraFields.Zip64Field.HeaderOffset != null) {
					localHeaderOffset = extraFields.Zip64Field.HeaderOffset.Value;
				}
				if (extraFields.Zip64Field.DiskNumber != null) {
					diskNumberStart = extraFields.Zip64Field.DiskNumber.Value;
				}
			}
			if (extraFields.NtfsField != null && extraFields.NtfsField.LastModified != null) {
				lastWriteTime = extraFields.NtfsField.LastModified.Value;
			}
			// The algorithm comes from the AES field first, then the strong-encryption field, and
			// finally falls back to Zip20 when only the flag bit is set.
			if (extraFields.AesField != null) {
				encryptionAlgorithm = extraFields.AesField.Algorithm;
			} else if (extraFields.StrongEncryptionField != null) {
				encryptionAlgorithm = extraFields.StrongEncryptionField.Algorithm;
			} else if ((flags & zxqru.hbccp) == zxqru.hbccp) {
				encryptionAlgorithm = EncryptionAlgorithm.Zip20;
			}
			// Uncompressed, unencrypted data must have equal stored and original sizes, otherwise
			// the record is treated as corrupt.
			if (compressionMethod == CompressionMethod.NoCompression && !IsEncrypted && compressedLength != uncompressedLength) {
				throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Compressed length and uncompressed length differ although data is stored uncompressed.", ArchiveProblemType.CorruptedArchive, path, null));
			}
			if (archive.ArchiveStream.Position + commentLength > endPosition) {
				throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Comment length refers beyond the valid position.", ArchiveProblemType.CorruptedArchive, path, null));
			}
			comment = archive.ArchiveStream.ReadStringAndBytes(out commentBytes, commentLength, nwvzm);
			// The disk number is checked only after the whole record, including any Zip64
			// override, has been read.
			if (diskNumberStart > 0) {
				throw new ZipException("Multidisk archives are not supported.", ArchiveProblemType.UnsupportedFeature);
			}
		}

		/// <summary>
		/// Directories always pass. Links pass only when followLinks is set, and other types fail.
		/// Files and followed links then need a valid compression method, and if encrypted, an AES
		/// or Zip20 algorithm. Strong-encryption entries without an AES field also need a key
		/// length accepted by ZipArchive.wyqks.
		/// </summary>
		public bool zdzav(bool followLinks)
		{
			switch (ItemType) {
				case ArchiveItemType.Directory:
					return true;
				case ArchiveItemType.Link:
					if (!followLinks) {
						return false;
					}
					break;
				case ArchiveItemType.File:
					break;
				default:
					return false;
			}
			if (!ZipArchive.IsValidCompressionMethod(ActualCompressionMethod)) {
				return false;
			}
			if (this.IsEncrypted) {
				if (!ZipArchive.IsAesOrZip20Algorithm(Encryption)) {
					return false;
				}
				if (extraFields != null && extraFields.AesField == null && extraFields.StrongEncryptionField != null && !ZipArchive.wyqks(extraFields.StrongEncryptionField.KeyLength)) {
					return false;
				}
			}
			return true;
		}

		
		/// <summary>
		/// Directories get no compression, no flags, version emvbg, the Directory attribute, and
		/// avybl mode, which adds Zip64 only when the offset no longer fits.
		/// </summary>
		public void InitializeDirectory() {
			if (this.ItemType != ArchiveItemType.Directory) {
				throw new ZipException("Cannot perform operation. Item is not a directory.", ArchiveProblemType.InternalError);
			}
			this.InitializeHeader(ggqgh.avybl, CompressionMethod.NoCompression, (zxqru)0, wubco.emvbg, FileAttributes.Directory);
		}

		/// <summary>
		/// Allowed only on live, non-root, virtual items. The local header offset is the current
		/// central directory offset, so new data starts where the directory began. The jzaki bit is
		/// set before byte counts are taken, so lengths match the final encoding. Directories have
		/// no data, so their local header is written immediately, and they are inserted into the
		/// central directory only when Node is assigned.
		/// </summary>
		public void InitializeHeader(ggqgh zip64Mode, CompressionMethod method, zxqru itemFlags, wubco version, FileAttributes attributes)
		{
			if (IsDeleted) {
				throw new ZipException("Cannot perform operation. Item is deleted.", ArchiveProblemType.InternalError);
			}
			if (IsRoot) {
				throw new ZipException("Cannot perform operation. Item is root.", ArchiveProblemType.InternalError);
			}
			if (IsStored) {
				throw new ZipException("Cannot perform operation. Item is not virtual.", ArchiveProblemType.InternalError);
			}
			if (extraFields.NtfsField == null) {
				extraFields.AddNtfsField();
			}
			if (extraFields.NtfsField.LastModified == null) {
				extraFields.NtfsField.LastModified = new DateTime?(lastWriteTime);
			}
			bool deferred = false;
			bool useZip64 = false;
			switch (zip64Mode)
			{
				// dfrde forbids Zip64, hmhvo always uses it, avybl uses it only for large offsets,
				// and tlqhq does the same but otherwise defers the decision via LocalHeader.Fill.
				case ggqgh.dfrde:
					if (archive.EndRecord.CentralDirectoryOffset >= uint.MaxValue)
						throw new ZipException("Unable to add file without the Zip64 extension (archive is too large).", ArchiveProblemType.OperationFailure);
					break;
				case ggqgh.hmhvo:
					useZip64 = true;
					break;
				case ggqgh.avybl:
					if (archive.EndRecord.CentralDirectoryOffset >= uint.MaxValue)
						useZip64 = true;
					break;
				case ggqgh.tlqhq:
					if (archive.EndRecord.CentralDirectoryOffset >= uint.MaxValue)
					{
						useZip64 = true;
					}
					else
					{
						deferred = true;
					}
					break;
				default:
					throw new ZipException("Invalid Zip64Mode.", ArchiveProblemType.InternalError);
			}
			if (useZip64)
			{
				extraFields.AddZip64Field();
				// Sizes start at zero in the Zip64 field; SetSizes fills in the real values later.
				extraFields.Zip64Field.CompressedSize = 0L;
				extraFields.Zip64Field.UncompressedSize = 0L;
				RaiseVersionNeeded(wubco.nfbyt);
				if (archive.EndRecord.CentralDirectoryOffset >= uint.MaxValue)
					extraFields.Zip64Field.HeaderOffset = archive.EndRecord.CentralDirectoryOffset;
			}
			versionMadeBy = wubco.nfbyt;
			hostSystem = HostSystem.MsDos;
			RaiseVersionNeeded(version);
			flags = itemFlags;
			compressionMethod = method;
			dosDateTime = ogyzz.ToDosDateTime(lastWriteTime);
			if (kmyje.ContainsUnicode(path) || kmyje.ContainsUnicode(comment)) {
				flags |= zxqru.jzaki;
			}
			int byteCount = nwvzm.GetByteCount(path);
			if (byteCount > 65535) {
				throw FileSystemHelper.CreateIOException("Path is too long ({0}).", byteCount);
			}
			pathLength = (ushort)byteCount;
			extraFieldLength = extraFields.TotalLength;
			commentLength = (ushort)nwvzm.GetByteCount(comment);
			externalAttributes = (uint)attributes;
			localHeaderOffset = archive.EndRecord.CentralDirectoryOffset;
			LocalHeader = new ZipLocalHeader(this);
			LocalHeader.Fill(deferred);
			this.isStored = true;
			this.isModified = true;
			if (this.ItemType == ArchiveItemType.Directory) {
				LocalHeader.Write();
				if (this.Node != null) {
					this.archive.CentralDirectory.InsertEntry(this);
				}
			}
		}

		/// <summary>
		/// An existing Zip64 field receives both sizes. Otherwise one is added when either size
		/// reaches uint.MaxValue, unless the mode is dfrde. For example, a length of 5,000,000,000
		/// adds the field and raises the needed version. The local header sizes are updated last.
		/// </summary>
		public void SetSizes(ggqgh zip64Mode, uint crc, long packedLength, long length)
		{
			crc32 = crc;
			compressedLength = packedLength;
			uncompressedLength = length;
			if (extraFields.Zip64Field != null)
			{
				extraFields.Zip64Field.CompressedSize = packedLength;
				extraFields.Zip64Field.UncompressedSize = length;
			}
			else if (packedLength >= uint.MaxValue || length >= uint.MaxValue)
			{
				if (zip64Mode == ggqgh.dfrde)
				{
					throw new ZipException("Unable to add file without the Zip64 extension (file is too long).", ArchiveProblemType.OperationFailure);
				}
				extraFields.AddZip64Field();
				extraFields.Zip64Field.CompressedSize = packedLength;
				extraFields.Zip64Field.UncompressedSize = length;
				extraFieldLength = extraFields.TotalLength;
				RaiseVersionNeeded(wubco.nfbyt);
			}
			LocalHeader.UpdateSizes();
		}

		/// <summary>
		/// Zip20 also sets the gmifk flag. Every algorithm sets hbccp, stores headerMethod in the
		/// header and passes actualMethod to the AES field. The refreshed extra fields are then
		/// copied to the local header.
		/// </summary>
		public void SetEncryption(EncryptionAlgorithm algorithm, int keySize, CompressionMethod actualMethod, CompressionMethod headerMethod)
		{
			if (algorithm == EncryptionAlgorithm.Zip20)
			{
				flags |= zxqru.gmifk;
			}
			flags |= zxqru.hbccp;
			compressionMethod = headerMethod;
			encryptionAlgorithm = algorithm;
			extraFields.AddAesField(algorithm, keySize, actualMethod);
			extraFieldLength = extraFields.TotalLength;
			LocalHeader.ApplyExtraFields(extraFields);
		}
		
		/// <summary>
		/// Seeks back to the recorded position so WriteHeader's position check passes.
		/// </summary>
		public void RewriteHeader() {
			archive.ArchiveStream.Seek(headerPosition, SeekOrigin.Begin);
			WriteHeader();
		}

		/// <summary>
		/// Records the current stream position as this header's new location before writing.
		/// </summary>
		public void AppendHeader()
		{
			headerPosition = archive.ArchiveStream.Position;
			WriteHeader();
		}

		/// <summary>
		/// The checks keep the invariants: only stored items are written, the stream sits at
		/// headerPosition, and each cached length matches its bytes. Fields are then written in the
		/// order the reading constructor expects, and the final check confirms exactly RecordLength
		/// bytes were emitted.
		/// </summary>
		private void WriteHeader()
		{
			if (!IsStored)
			{
				throw new ZipException("Cannot perform operation. Item is virtual.", ArchiveProblemType.InternalError);
			}
			if (headerPosition != archive.ArchiveStream.Position)
			{
				throw new ZipException("Cannot perform operation. Unexpected position within stream.", ArchiveProblemType.InternalError);
			}
			if (pathLength != PathBytes.Length)
			{
				throw new ZipException("Cannot perform operation. Unexpected path length.", ArchiveProblemType.InternalError);
			}
			if (extraFieldLength != extraFields.TotalLength)
			{
				throw new ZipException("Cannot perform operation. Unexpected extra field length.", ArchiveProblemType.InternalError);
			}
			if (commentLength != CommentBytes.Length)
			{
				throw new ZipException("Cannot perform operation. Unexpected comment length.", ArchiveProblemType.InternalError);
			}
			mmxzw stream = archive.ArchiveStream;
			stream.WriteUInt32(Signature);
			stream.WriteByte((byte)versionMadeBy);
			stream.WriteByte((byte)hostSystem);
			stream.WriteByte((byte)versionNeeded);
			stream.WriteByte((byte)targetSystem);
			stream.WriteUInt16((ushort)flags);
			stream.WriteUInt16((ushort)compressionMethod);
			stream.WriteUInt32(dosDateTime);
			stream.WriteUInt32(crc32);
			stream.WriteUInt32(headerCompressedLength);
			stream.WriteUInt32(headerUncompressedLength);
			stream.WriteUInt16(pathLength);
			stream.WriteUInt16(extraFieldLength);
			stream.WriteUInt16(commentLength);
			stream.WriteUInt16((ushort)diskNumberStart);
			stream.WriteUInt16(internalAttributes);
			stream.WriteUInt32(externalAttributes);
			stream.WriteUInt32(headerLocalHeaderOffset);
			stream.Write(PathBytes, 0, pathLength);
			if (extraFieldLength > 0)
			{
				extraFields.WriteTo(stream);
			}
			if (commentLength > 0)
			{
				stream.Write(CommentBytes, 0, commentLength);
			}
			isModified = false;
			if (headerPosition + RecordLength != Archive.ArchiveStream.Position)
			{
				throw new ZipException("Corrupted header. Unexpected stream position after writing Central file header.", ArchiveProblemType.InternalError);
			}
			if (Archive.IsLogEnabled(LogLevel.Debug))
			{
				Archive.LogFormat(LogLevel.Debug, "Central file header written (name={0}; pos={1}; len={2}; LF-offset-phys={3}; LF-offset-mem={4}; CD-offset={5}).", PathForLog(), headerPosition, RecordLength, LocalHeader.Offset, LocalHeader.OriginalOffset, LocalHeaderOffset);
			}
		}

		/// <summary>
		/// The local header's physical offset is the archive start plus the relative offset. The
		/// return value reports whether the Zip64 header-offset entry appeared or disappeared,
		/// which changes the record length. For example, 5,000,000,000 with no previous entry
		/// returns true, and 100 after a previous Zip64 offset removes it and returns true.
		/// </summary>
		public bool SetLocalHeaderOffset(long offset)
		{
			LocalHeader.OriginalOffset = archive.EndRecord.ArchiveStart + offset;
			localHeaderOffset = offset;
			if (offset >= uint.MaxValue)
			{
				if (extraFields.Zip64Field == null)
				{
					extraFields.AddZip64Field();
					RaiseVersionNeeded(wubco.nfbyt);
				}
				bool result = !extraFields.Zip64Field.HeaderOffset.HasValue;
				extraFields.Zip64Field.HeaderOffset = offset;
				extraFieldLength = extraFields.TotalLength;
				return result;
			}
			if (extraFields.Zip64Field != null)
			{
				bool result2 = extraFields.Zip64Field.HeaderOffset.HasValue;
				extraFields.Zip64Field.HeaderOffset = null;
				extraFieldLength = extraFields.TotalLength;
				return result2;
			}
			return false;
		}

		/// <summary>
		/// If the local header lacks the gmifk bit but the central record has it, the bit is
		/// cleared here so both agree. The result is true when either header needs rewriting.
		/// </summary>
		public bool PrepareLocalHeaderUpdate()
		{
			bool result = LocalHeader.PrepareUpdate();
			if ((LocalHeader.Flags & zxqru.gmifk) == 0 && (flags & zxqru.gmifk) != 0)
			{
				flags ^= zxqru.gmifk;
				isModified = true;
			}
			return this.isModified | result;
		}

		/// <summary>
		/// Positions the archive stream at the entry's data, as reported by its local header.
		/// </summary>
		public void SeekToData()
		{
			archive.ArchiveStream.Seek(LocalHeader.DataStart, SeekOrigin.Begin);
		}

		/// <summary>
		/// Orders entries by local header offset only. Entries sharing an offset compare equal.
		/// </summary>
		public int CompareTo(yurvf other)
		{
			return LocalHeaderOffset.CompareTo(other.LocalHeaderOffset);
		}

		public override string ToString()
		{
			return path;
		}
		
		/// <summary>
		/// Formats header fields as numbers and hex for diagnostic output.
		/// </summary>
		public string kaojt()
		{
			return StringUtil.Format("ver:{0} (OS:{1}), vneed:{2} (OS:{3}), flags:{4:X4}, iatt:{5:X4}, eatt:{6:X8}, comp:{7}, enc:{8}, clen:{9}, len:{10}, crc:{11:X8}", (int)versionMadeBy, (int)hostSystem, (int)versionNeeded, (int)targetSystem, (int)flags, internalAttributes, externalAttributes, compressionMethod, encryptionAlgorithm, compressedLength, uncompressedLength, crc32);
		}

		/// <summary>
		/// WriteHeader emits this value first. The reading constructor assumes it has already been
		/// consumed.
		/// </summary>
		public const uint Signature = 33639248U;

		/// <summary>
		/// The signature (4 bytes) plus 42 bytes of fixed fields, matching what WriteHeader writes
		/// before the path.
		/// </summary>
		public const uint FixedLength = 46U;
		
		public const uint fbxfz = 32768U;

		private wubco versionMadeBy;

		private HostSystem hostSystem;

		private wubco versionNeeded;

		private HostSystem targetSystem;

		private zxqru flags;

		private CompressionMethod compressionMethod;

		private uint dosDateTime;

		private uint crc32;

		/// <summary>
		/// Held as a long so Zip64 sizes fit. The header property truncates it or writes the
		/// marker.
		/// </summary>
		private long compressedLength;

		private long uncompressedLength;

		private ushort pathLength;

		private ushort extraFieldLength;

		private ushort commentLength;

		/// <summary>
		/// Wider than the 16-bit disk field so a Zip64 disk number fits. It is cast back to ushort
		/// when written.
		/// </summary>
		private uint diskNumberStart;

		private ushort internalAttributes;

		private uint externalAttributes;

		/// <summary>
		/// Relative to the archive start. SetLocalHeaderOffset adds ArchiveStart to get the
		/// physical position.
		/// </summary>
		private long localHeaderOffset;

		private ZipExtraFieldList extraFields;

		/// <summary>
		/// InitializeHeader inserts a directory into the central directory only when this is set.
		/// </summary>
		public ItemTree.Node Node;

		private qyouw archive;

		/// <summary>
		/// Stream position of this record's signature, used by RewriteHeader and checked by
		/// WriteHeader.
		/// </summary>
		private long headerPosition;

		/// <summary>
		/// Set by deferred changes and header initialization, cleared after each successful
		/// WriteHeader.
		/// </summary>
		private bool isModified;

		private bool isDeleted;

		/// <summary>
		/// True for parsed or initialized items. While false, setters change only memory and
		/// WriteHeader refuses to run.
		/// </summary>
		private bool isStored;

		private bool isRoot;

		/// <summary>
		/// The default value 0 means the type has not been computed yet.
		/// </summary>
		private ArchiveItemType itemType;

		private string linkTarget;

		private DateTime lastWriteTime;

		private string path;

		/// <summary>
		/// Caches derived from path. The Path setter clears all four.
		/// </summary>
		private byte[] pathBytes;

		private string normalizedPath;

		private string nativePath;

		private string fileName;

		private string comment;

		private byte[] commentBytes;

		/// <summary>
		/// Where the lazy LocalHeader getter starts loading. MoveLocalHeader also updates it.
		/// </summary>
		private long localHeaderPosition;

		private ZipLocalHeader localHeader;

		private EncryptionAlgorithm encryptionAlgorithm;
	}
}

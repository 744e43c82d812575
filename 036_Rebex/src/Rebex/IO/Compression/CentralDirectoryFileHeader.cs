/*
 * Parses, holds, edits and writes one central directory entry of a ZIP archive, and pairs it with
 * the entry's local file header. Entries come from three places: the stream constructor, which
 * reads a header from the archive; the virtual-directory factories, which create placeholder
 * entries with no bytes in the archive yet; and CreateFile or CreateDirectory, which go through
 * MakeReal to become real. For a file, MakeReal sets up the header, SetCompressionValues fills in
 * the CRC and sizes after compression, and Write or Save serializes the record through the shared
 * LittleEndianStream of the owning CentralDirectory. Edits to path, comment or timestamps on real
 * items are pushed into the lazily loaded LocalFileHeader. They are then either saved at once or
 * reported to the owner's helper and marked changed, depending on SaveImmediately.
 */
using System;
using System.IO;
using System.Text;
using Rebex;
using Rebex.IO;

namespace Rebex.IO.Compression
{
	/// <summary>
	/// A record about the file within the archive, memorized also in the central file header.
	/// </summary>
	internal class CentralDirectoryFileHeader: IZipFileHeader, IComparable<CentralDirectoryFileHeader>
	{
		// file header signature
		public const uint Signature = 0x02014B50u;
		/// <summary>
		/// 46 is the sum of the fixed-size fields Flush writes: 4 (signature) + 1 + 1 + 3×2 + 4×4 +
		/// 5×2 + 2×4 = 46; HeaderLength adds the variable parts to it.
		/// </summary>
		public const uint MinHeaderLength = 46u;
		/// <summary>
		/// SetLinkTarget only decompresses link data whose uncompressed length is at most this many
		/// bytes.
		/// </summary>
		public const uint MaxLinkTargetLength = 32768u; // 2^15


		//-central file header signature                       4 bytes  (0x02014b50)
		private SpecificationVersion _versionSpecification;         // 1 bytes

		private VersionMadeBy _versionMadeBy;                       // 1 bytes
		private SpecificationVersion _versionNeeded;                // 2 bytes
		private FileHeaderFlags _flags;                             // 2 bytes
		private CompressionMethod _compressionMethod;               // 2 bytes
		private uint _fileModificationUInt;                         // 4 bytes
		private uint _crc32;                                        // 4 bytes
		/// <summary>
		/// Held as long although the record field is 4 bytes: the reading constructor replaces it
		/// with the Zip64 value when present, and Flush writes the 32-bit form through
		/// CompressedLengthUInt.
		/// </summary>
		private long _compressedLength;                             // 4 bytes
		private long _uncompressedLength;                           // 4 bytes
		private ushort _rawPathLength;                              // 2 bytes
		private ushort _extraFieldLength;                           // 2 bytes
		private ushort _commentLength;                              // 2 bytes
		/// <summary>
		/// Widened to uint so the Zip64 disk number fits; the reading constructor rejects any
		/// nonzero value.
		/// </summary>
		private uint _diskNumber;                                   // 2 bytes
		private ushort _internalAttributes;                         // 2 bytes
		private uint _externalAttributes;                           // 4 bytes
		private long _localHeaderOffset;                            // 4 bytes

		/// <summary>
		/// Holds the Zip64, NTFS, ASi Unix and encryption subrecords; its Length must equal
		/// _extraFieldLength whenever Flush runs.
		/// </summary>
		private ZipExtraField _extraField;
		//-file name (variable size)                           (filename.length bytes)
		//-extra field (variable size)                         (extra.length bytes)
		//-file comment (variable size)                        (comment.length bytes)


		public ZipItemTree.Node Node;

		/// <summary>
		/// Supplies the shared stream, the archive, the end-of-central-directory data and the
		/// helper that tracks changed headers.
		/// </summary>
		private CentralDirectory _owner;
		/// <summary>
		/// Absolute stream offset of this record's signature: the reading constructor and Write set
		/// it, and Save seeks back to it.
		/// </summary>
		private long _position;
		/// <summary>
		/// Set by MakeReal, by deferred edits and by PrepareBeforeShrink; Flush clears it.
		/// </summary>
		private bool _changed;

		private bool _isDeleted;
		/// <summary>
		/// True for headers read from the archive and after MakeReal; while false, setters only
		/// update memory and skip the local header and any saving.
		/// </summary>
		private bool _isReal;
		private bool _isRoot;

		/// <summary>
		/// Zero means not yet classified; the Type getter computes and caches it, and the private
		/// constructor sets it directly.
		/// </summary>
		private ArchiveItemType _type;

		private string _linkTarget;

		// helper properties

		private DateTime _fileModificationDateTime;
		
		/// <summary>
		/// _rawPathBytes, _normalizedPath, _userPath and _fileName are caches derived from this;
		/// the RawPath setter nulls them all so they are rebuilt on next use.
		/// </summary>
		private string _rawPath;
		private byte[] _rawPathBytes;
		private string _normalizedPath;
		private string _userPath;
		private string _fileName;

		private string _comment;
		private byte[] _commentBytes;

		/// <summary>
		/// Upper bound handed to LocalFileHeader.ReadHeaderData when the local header is loaded
		/// lazily; it stays zero until ReadLocalFileHeader or ReleaseLocalFileHeader sets it.
		/// </summary>
		private long _localFileHeaderMaxPosition;
		private LocalFileHeader _localHeaderLazy;

		private EncryptionAlgorithm _encryptionAlgorithm;

		/// <summary>
		/// The getter reads the local header from the archive on first use; MakeReal uses the
		/// setter to install a freshly built one.
		/// </summary>
		internal LocalFileHeader LocalHeader
		{
			get
			{
				if (_localHeaderLazy == null)
				{
					_localHeaderLazy = new LocalFileHeader(this);
					_localHeaderLazy.ReadHeaderData(_localFileHeaderMaxPosition, true);
				}
				return _localHeaderLazy;
			}
			set
			{
				_localHeaderLazy = value;
			}
		}

		public bool LocalHeaderLoaded
		{
			get { return _localHeaderLazy != null; }
		}

		/// <summary>
		/// Only records the read bound; the actual read happens on the next LocalHeader access.
		/// </summary>
		public void ReadLocalFileHeader(long maxPosition)
		{
			// called after delayed DataStart lookup
			// or after sorting

			_localFileHeaderMaxPosition = maxPosition;
		}

		/// <summary>
		/// Dropping the cached local header makes the next LocalHeader access re-read it using the
		/// new bound.
		/// </summary>
		internal void ReleaseLocalFileHeader(long maxPosition)
		{
			_localFileHeaderMaxPosition = maxPosition;
			if (_localHeaderLazy != null)
			{
				_localHeaderLazy.Release();
				_localHeaderLazy = null;
			}
		}

		public ZipExtraField ExtraField
		{
			get { return _extraField; }
		}

		public CentralDirectory CentralDir
		{
			get { return _owner; }
		}


		public ZipArchive Zip
		{
			get { return _owner.Zip; }
		}

		/// <summary>
		/// UTF-8 only when the header flag says so; MakeReal always sets that flag, so headers read
		/// from the archive are the ones that can use the default encoding.
		/// </summary>
		public System.Text.Encoding Encoding
		{
			get
			{
				if ((_flags & FileHeaderFlags.UTF8Encoding) != 0)
					return System.Text.Encoding.UTF8;
				else
					return ZipArchiveOptions.DefaultEncoding;
			}
		}

		/// <summary>
		/// Example: a 10-byte path, no extra field and no comment give 46 + 10 = 56 bytes.
		/// </summary>
		public uint HeaderLength
		{
			get { return MinHeaderLength + (uint)_rawPathLength + _extraFieldLength + _commentLength; }
		}

		public long CompressedLength
		{
			get { return _compressedLength; }
		}

		public long UncompressedLength
		{
			get { return _uncompressedLength; }
		}

		public long LocalHeaderOffset
		{
			get { return _localHeaderOffset; }
		}

		bool IZipFileHeader.IsCentralHeader
		{
			get { return true; }
		}

		private bool IsZip64
		{
			get { return _extraField != null && _extraField.Zip64 != null; }
		}

		/// <summary>
		/// The explicit IZipFileHeader members expose the 32-bit values as they appear in the
		/// record, not the full 64-bit ones.
		/// </summary>
		uint IZipFileHeader.CompressedLength
		{
			get { return CompressedLengthUInt; }
		}

		private uint CompressedLengthUInt
		{
			// When the Zip64 record carries the length, the 32-bit field gets uint.MaxValue as a
			// marker; otherwise the value is simply truncated to uint.
			get { return (IsZip64 && _extraField.Zip64.CompressedLength.HasValue) ? uint.MaxValue : ((uint)_compressedLength); }
		}

		uint IZipFileHeader.UncompressedLength
		{
			get { return UncompressedLengthUInt; }
		}

		private uint UncompressedLengthUInt
		{
			get { return (IsZip64 && _extraField.Zip64.UncompressedLength.HasValue) ? uint.MaxValue : ((uint)_uncompressedLength); }
		}

		uint IZipFileHeader.LocalHeaderOffset
		{
			get { return LocalHeaderOffsetUInt; }
		}

		private uint LocalHeaderOffsetUInt
		{
			get { return (IsZip64 && _extraField.Zip64.LocalHeaderOffset.HasValue) ? uint.MaxValue : ((uint)_localHeaderOffset); }
		}

		public bool IsEncrypted
		{
			// Either the header flag or an encryption extra-field record is enough to count as
			// encrypted.
			get { return ((_flags & FileHeaderFlags.EncryptedFile) != 0) || (_extraField != null && _extraField.Encryption != null); }
		}

		public EncryptionAlgorithm EncryptionAlgorithm
		{
			get { return _encryptionAlgorithm; }
		}

		public ushort EncryptionVersion
		{
			get
			{
				if (!IsEncrypted)
					throw new ZipException("Cannot perform operation. File is not encrypted.", ArchiveProblemType.InternalError);

				return _extraField.Encryption.Version;
			}
		}

		public bool IsStrongEncryption
		{
			get { return ((_flags & FileHeaderFlags.StrongEncryption) == FileHeaderFlags.StrongEncryption); }
		}

		ushort IZipFileHeader.DiskNumber
		{
			get { return (ushort)_diskNumber; }
		}

		public FileHeaderFlags Flags
		{
			get { return _flags; }
		}

		public CompressionMethod HeaderCompressionMethod
		{
			get { return _compressionMethod; }
		}

		/// <summary>
		/// AddEncryption writes its headerMethod into the header field, so the actual compression
		/// method is read from the encryption record when one exists.
		/// </summary>
		public CompressionMethod CompressionMethod
		{
			get
			{
				if (IsEncrypted && _extraField.Encryption != null)
					return _extraField.Encryption.Method;
				else
					return _compressionMethod;
			}
		}

		public uint FileModificationUInt
		{
			get { return _fileModificationUInt; }
		}

		public uint ExternalAttributes
		{
			get { return _externalAttributes; }
		}

		public uint Crc32
		{
			get { return _crc32; }
		}

		public ushort RawPathLength
		{
			get { return _rawPathLength; }
		}

		public SpecificationVersion VersionNeeded
		{
			get { return _versionNeeded; }
		}

		/// <summary>
		/// Only raises the value and never lowers it, so later calls cannot undo an earlier Zip64
		/// requirement; of the two, the numerically larger version wins.
		/// </summary>
		private void SetVersionNeeded(SpecificationVersion version)
		{
			if ((ushort)version > (ushort)_versionNeeded)
				_versionNeeded = version;
		}

		#region helper properties and methods

		public bool IsReal
		{
			get { return _isReal; }
		}

		public bool IsRootDirectory
		{
			get { return _isRoot; }
		}

		public bool Changed
		{
			get { return _changed; }
		}

		public long Position
		{
			get { return _position; }
		}

		public bool IsDeleted
		{
			get { return _isDeleted; }
		}

		/// <summary>
		/// A second call throws; clearing _isReal makes later setters skip all writing and makes
		/// Flush refuse.
		/// </summary>
		public void SetDeleted()
		{
			if (_isDeleted)
				throw new ZipException("Cannot perform operation. Item is already deleted.", ArchiveProblemType.InternalError);

			_isDeleted = true;
			_isReal = false;
		}

		public string LinkTarget
		{
			get { return _linkTarget; }
		}

		/// <summary>
		/// The ASi Unix record is preferred; otherwise the link data is decompressed, and only when
		/// it is at most MaxLinkTargetLength bytes, leaving the target unset for longer ones.
		/// </summary>
		public void SetLinkTarget(ZipItem item)
		{
			if (item.FileHeader != this)
				throw new ZipException("Cannot perform operation. Item is not valid.", ArchiveProblemType.InternalError);

			if (!item.IsLink)
				return;

			if (_extraField.ASiUnix != null && _extraField.ASiUnix.LinkTarget != null)
				_linkTarget = _extraField.ASiUnix.LinkTarget;
			else if (this.UncompressedLength <= MaxLinkTargetLength)
				_linkTarget = _owner.Zip.DecompressLink(item);
		}

		/// <summary>
		/// Headers built in code already have _type set, so the logic below only classifies headers
		/// read from the archive, and the result is cached.
		/// </summary>
		public ArchiveItemType Type
		{
			get
			{
				if (_type == 0)
				{
					int? unixPermissions = UnixPermissions;
					// Unix mode bits decide first when their file-type nibble (the 0xF000 mask) is
					// nonzero; a nonzero but unrecognized type becomes Unknown.
					if (unixPermissions != null && 0 != (((int)unixPermissions) & 0xF000))
					{
						if (UnixHelper.IsFile(unixPermissions))
							return (_type = ArchiveItemType.File);
						if (UnixHelper.IsDirectory(unixPermissions))
							return (_type = ArchiveItemType.Directory);
						if (UnixHelper.IsLink(unixPermissions))
							return (_type = ArchiveItemType.Link);
						return (_type = ArchiveItemType.Unknown);
					}

					switch (_versionNeeded)
					{
						// not properly defined in specification
						case SpecificationVersion.VolumeLabel:
						case SpecificationVersion.PatchDataSet:
						case SpecificationVersion.CentralDirEncryption:
							return (_type = ArchiveItemType.Unknown);
						case SpecificationVersion.Default:
						case SpecificationVersion.Deflate:
						default: // see the specification
							// Any needed-version value above 63 is treated as unknown.
							if ((ushort)_versionNeeded > 63)
								return (_type = ArchiveItemType.Unknown);

							// Example: "docs/" with zero sizes, zero CRC and stored method is a
							// Directory, while "docs" or a non-empty "docs/" is a File.
							if (_compressedLength == 0 && _uncompressedLength == 0 && _crc32 == 0 && _compressionMethod == CompressionMethod.NoCompression)
							{
								if (_rawPath.EndsWith("/", StringComparison.Ordinal) ||
									(_owner.Zip.Options.BackslashIsSeparator && _rawPath.EndsWith(@"\", StringComparison.Ordinal)))
									return (_type = ArchiveItemType.Directory);
							}

							return (_type = ArchiveItemType.File);
					}
				}
				else
				{
					return _type;
				}
			}
		}

		/// <summary>
		/// External attributes are taken as DOS attributes only when the header says it was made by
		/// MS-DOS/OS2; otherwise no attributes are reported.
		/// </summary>
		public FileAttributes Attributes
		{
			get {
				if (_versionMadeBy == VersionMadeBy.MsDosOs2)
					return (FileAttributes)_externalAttributes;
				else
					return 0;
			}
		}

		/// <summary>
		/// ASi Unix permissions win when nonzero; otherwise, for Unix-made entries, the high 16
		/// bits of external attributes are used, e.g. 0x41ED0000 gives 0x41ED. Zero attributes give
		/// null.
		/// </summary>
		public int? UnixPermissions
		{
			get
			{
				if (_extraField.ASiUnix != null && _extraField.ASiUnix.Permissions != 0)
					return (int)_extraField.ASiUnix.Permissions;

				if ((_versionMadeBy == VersionMadeBy.Unix) && (_externalAttributes != 0))
					return (int)(_externalAttributes >> 16) & 0xffff;

				return null;
			}
		}

		public long? UnixDeviceNumber
		{
			get
			{
				if (_extraField.ASiUnix != null)
					return _extraField.ASiUnix.DeviceNumber;

				return null;
			}
		}

		public virtual long? UnixOwnerId
		{
			get
			{
				if (_extraField.ASiUnix != null)
					return (long)_extraField.ASiUnix.Uid;

				return null;
			}
		}

		public virtual long? UnixGroupId
		{
			get
			{
				if (_extraField.ASiUnix != null)
					return (long)_extraField.ASiUnix.Gid;

				return null;
			}
		}

		/// <summary>
		/// The NTFS modification time takes precedence over the DOS field, and
		/// DateTimeHelper.MinDate is reported as DateTime.MinValue.
		/// </summary>
		public DateTime FileModificationDateTime
		{
			get
			{
				if (_extraField.Ntfs != null)
				{
					if (_extraField.Ntfs.LastModification != null)
						return (DateTime)_extraField.Ntfs.LastModification;
				}

				if (_fileModificationDateTime == DateTimeHelper.MinDate)
					return DateTime.MinValue;

				return _fileModificationDateTime;
			}
			// The NTFS record is always updated, but only real items also refresh the DOS time,
			// the local header and the extra-field length, since virtual items have no bytes yet.
			set
			{
				if (_fileModificationDateTime == value)
					return;

				_fileModificationDateTime = value;

				if (_extraField.Ntfs == null)
					_extraField.CreateNtfs();

				_extraField.Ntfs.LastModification = value;

				if (!this.IsReal)
					return;

				_fileModificationUInt = DateTimeHelper.ToUint(value);

				LocalHeader.SetLastModification(value, FileModificationUInt);

				this.ExtraFieldChanged();
			}
		}

		public DateTime? FileLastAccessDateTime
		{
			get
			{
				if (_extraField.Ntfs != null)
					return _extraField.Ntfs.LastAccess;

				return null;
			}
			// Virtual items only keep the value in the NTFS record; MakeReal later picks it up
			// when it computes the extra-field length.
			set
			{
				if (_extraField.Ntfs == null)
					_extraField.CreateNtfs();

				if (_extraField.Ntfs.LastAccess == value)
					return;

				_extraField.Ntfs.LastAccess = value;

				if (!this.IsReal)
					return;

				LocalHeader.SetLastAccess(value);

				this.ExtraFieldChanged();
			}
		}

		public DateTime? FileCreationDateTime
		{
			get
			{
				if (_extraField.Ntfs != null)
					return _extraField.Ntfs.Creation;

				return null;
			}
			set
			{
				if (_extraField.Ntfs == null)
					_extraField.CreateNtfs();

				if (_extraField.Ntfs.Creation == value)
					return;

				_extraField.Ntfs.Creation = value;

				if (!this.IsReal)
					return;

				LocalHeader.SetCreation(value);

				this.ExtraFieldChanged();
			}
		}

		/// <summary>
		/// Passes the raw path to the archive's logging helper, as Flush's verbose log line does.
		/// </summary>
		public string GetLoggingPath()
		{
			return Zip.GetLoggingPath(RawPath);
		}

		public string RawPath
		{
			get { return _rawPath; }
			// For directories a "/" is appended, so "docs" is stored as "docs/". The byte length,
			// limited to 65535, is measured in the header's encoding.
			set
			{
				// check if its a virtual directory
				if (Type == ArchiveItemType.Directory)
					value += "/";

				// too long path check
				int length = Encoding.GetByteCount(value);
				if (length > ushort.MaxValue)
					throw new ZipException("Absolute path within the ZIP archive is too long.", ArchiveProblemType.InvalidPath);

				_rawPath = value;
				_rawPathBytes = null;
				_normalizedPath = null;
				_userPath = null;
				_fileName = null;

				if (!IsReal)
					return;

				// The local header gets the freshly encoded bytes; RawPathBytes rebuilds them
				// because the cache was just cleared.
				LocalHeader.SetRawPathBytes(RawPathBytes, (ushort)length);

				uint oldHeaderLen = 0;
				bool lengthChanged = _rawPathLength != length;

				if (lengthChanged)
				{
					// The old HeaderLength must be captured before _rawPathLength changes, so the
					// helper learns the size that was on disk.
					oldHeaderLen = HeaderLength;
					_rawPathLength = (ushort)length;
				}

				HeaderChanged(lengthChanged, oldHeaderLen);
			}
		}

		/// <summary>
		/// Path of the item in the ZIP archive in bytes, encoded by the header's <see cref="Encoding"/>
		/// </summary>
		public byte[] RawPathBytes
		{
			get
			{
				if (_rawPathBytes == null)
					_rawPathBytes = Encoding.GetBytes(_rawPath);

				return _rawPathBytes;
			}
		}

		/// <summary>
		/// Normalized path (paths separated by '/', no dots, not starting with '/' and not ending with '/').
		/// </summary>
		public string NormalizedPath
		{
			get
			{
				if (_normalizedPath == null)
				{
					// An empty normalized path becomes "_" only when RenameInvalidFileNames is on;
					// otherwise it stays empty.
					_normalizedPath = PathHelper.Normalize(CentralDir.Zip.Options, _rawPath, false);

					if ((_normalizedPath.Length == 0) && _owner.Zip.Options.RenameInvalidFileNames)
						_normalizedPath = "_";
				}

				return _normalizedPath;
			}
		}

		/// <summary>
		/// Path by which is this archive item accessible from outside (separated with current directory separator char).
		/// </summary>
		public string UserPath
		{
			get
			{
				if (_userPath == null)
				{
					// Example: on a '\' system "a/b.txt" becomes "\a\b.txt"; a leading separator
					// is added whenever one is missing.
					if (Common.DirectorySeparatorChar == '/')
						_userPath = NormalizedPath;
					else
						_userPath = NormalizedPath.Replace('/', Common.DirectorySeparatorChar);

					if (_userPath.Length > 0 && _userPath[0] != Common.DirectorySeparatorChar)
						_userPath = Common.DirectorySeparatorChar + _userPath;
				}

				return _userPath;
			}
		}

		// KeyPath is used as a key to hash table for faster item lookups
		public string KeyPath
		{
			get { return NormalizedPath; }
		}

		public string FileName
		{
			get
			{
				if (_fileName == null)
					_fileName = PathHelper.GetFileName(NormalizedPath);

				return _fileName;
			}
		}

		public string Comment
		{
			get { return _comment; }
			// Null is stored as empty. A comment over 65535 encoded bytes raises
			// ArgumentException, unlike the ZipException used for long paths.
			set
			{
				if (value == null)
					value = string.Empty;

				if (_comment == value)
					return;

				int length = Encoding.GetByteCount(value);
				if (length > ushort.MaxValue)
					throw new ArgumentException("Comment is too long.", "value");

				_comment = value;
				_commentBytes = null;

				if (!this.IsReal)
					return;

				uint oldHeaderLen = 0;
				bool lengthChanged = _commentLength != length;

				if (lengthChanged)
				{
					oldHeaderLen = HeaderLength;
					_commentLength = (ushort)length;
				}

				HeaderChanged(lengthChanged, oldHeaderLen);
			}
		}

		public byte[] CommentBytes
		{
			get
			{
				if (_commentBytes == null)
					_commentBytes = Encoding.GetBytes(_comment);

				return _commentBytes;
			}
		}

		/// <summary>
		/// Immediate mode: a size change is reported to the helper, which saves the central headers
		/// that need it, while a same-size change is rewritten in place; the local header is saved
		/// in both cases. Deferred mode: the helper is told and the header is marked changed.
		/// </summary>
		private void HeaderChanged(bool lengthChanged, uint oldLength)
		{
			if (_owner.Zip.SaveImmediately)
			{
				if (lengthChanged)
				{
					_owner.Helper.HeaderChanged(this, lengthChanged, oldLength);
					_owner.Helper.SaveNeededHeaders(HeaderSaveModes.Central);
				}
				else
				{
					this.Save();
				}

				LocalHeader.Save();
			}
			else
			{
				_owner.Helper.HeaderChanged(this, lengthChanged, oldLength);
				_changed = true;
			}
		}

		/// <summary>
		/// Compares the recorded extra-field length with the current one so that HeaderChanged
		/// knows whether the record grew or shrank.
		/// </summary>
		private void ExtraFieldChanged()
		{
			uint oldLength = 0;
			bool lengthChanged = _extraFieldLength != _extraField.Length;

			if (lengthChanged)
			{
				oldLength = HeaderLength;
				_extraFieldLength = _extraField.Length;
			}

			HeaderChanged(lengthChanged, oldLength);
		}

		/// <summary>
		/// The result is virtual: no local header and nothing written until
		/// MakeVirtualDirectoryReal.
		/// </summary>
		public static CentralDirectoryFileHeader CreateVirtualDirectory(CentralDirectory owner, string rawPath, DateTimeHolder dates)
		{
			return new CentralDirectoryFileHeader(owner, rawPath, true, dates);
		}

		/// <summary>
		/// The private constructor turns the empty path into "/"; the caches are preset so
		/// normalization never runs, and the user path and file name become a single separator.
		/// </summary>
		internal static CentralDirectoryFileHeader CreateRoot(CentralDirectory owner)
		{
			CentralDirectoryFileHeader item = CreateVirtualDirectory(owner, String.Empty, new DateTimeHolder());
			item._normalizedPath = string.Empty; // just not to calculate it
			item._fileName = item._userPath = Common.DirectorySeparatorChar.ToString();

			item._isRoot = true;

			return item;
		}

		/// <summary>
		/// The path is normalized first, so the constructor's appended "/" is the only trailing
		/// separator.
		/// </summary>
		public static CentralDirectoryFileHeader CreateDirectory(CentralDirectory owner,
			string archiveItemPath, DateTimeHolder dates)
		{
			archiveItemPath = PathHelper.Normalize(owner.Zip.Options, archiveItemPath, false);

			var item = new CentralDirectoryFileHeader(owner, archiveItemPath, true, dates);
			item.MakeVirtualDirectoryReal();
			return item;
		}



		/// <summary>
		/// The CRC and sizes are still zero here; SetCompressionValues must be called once the data
		/// has been compressed.
		/// </summary>
		public static CentralDirectoryFileHeader CreateFile(CentralDirectory owner, 
			string archiveItemPath, Zip64ModeInternal createZip64, CompressionMethod method, DateTimeHolder dates,
			FileHeaderFlags flags, SpecificationVersion versionNeeded, FileAttributes attributes)
		{
			archiveItemPath = PathHelper.Normalize(owner.Zip.Options, archiveItemPath, false);

			var item = new CentralDirectoryFileHeader(owner, archiveItemPath, false, dates);
			item.MakeReal(createZip64, method, flags, versionNeeded, attributes);
			return item;
		}

		/// <summary>
		/// _flags is still zero here, so the length check uses the default encoding; MakeReal
		/// repeats it after switching to UTF-8.
		/// </summary>
		private CentralDirectoryFileHeader(CentralDirectory owner, string rawPath, bool isDirectory, DateTimeHolder dates)
		{
			_owner = owner;

			if (isDirectory)
			{
				_type = ArchiveItemType.Directory;
				_rawPath = rawPath + "/";
			}
			else
			{
				_type = ArchiveItemType.File;
				_rawPath = rawPath;
			}

			// too long path check
			int length = Encoding.GetByteCount(_rawPath);
			if (length > ushort.MaxValue)
				throw FileUtil.CreatePathTooLongException("Path is too long ({0}).", length);

			_fileModificationDateTime = dates.LastWrite;
			_extraField = new ZipExtraField(this);

			_comment = string.Empty;

			// An NTFS record is created only when access or creation time is known; MakeReal adds
			// one anyway for the modification time.
			if (dates.LastAccess != null || dates.Creation != null)
			{
				_extraField.CreateNtfs();
				_extraField.Ntfs.LastAccess = dates.LastAccess;
				_extraField.Ntfs.Creation = dates.Creation;
			}
		}

		/// <summary>
		/// Precondition: the stream sits just past the 4-byte signature. Fixed fields are read in
		/// record order, and each variable part is checked against maxPosition before it is read.
		/// </summary>
		public CentralDirectoryFileHeader(CentralDirectory owner, long maxPosition)
		{
			LittleEndianStream inStream = owner.InnerStream;
			
			_owner = owner;
			_isReal = true;

			// position of the header signature
			_position = inStream.Position - 4;

			//-central file header signature                       4 bytes  (0x02014b50)
			_versionSpecification = (SpecificationVersion)(ushort)inStream.ReadByte();						// 1 byte
			_versionMadeBy = (VersionMadeBy)(byte)inStream.ReadByte();										// 1 byte
			// The variable parts follow in this order: path, extra field, comment.
			_versionNeeded = (SpecificationVersion)inStream.ReadUInt16();									// 2 bytes
			_flags = (FileHeaderFlags)inStream.ReadUInt16();												// 2 bytes
			_compressionMethod = (CompressionMethod)inStream.ReadUInt16();									// 2 bytes
			_fileModificationUInt = inStream.ReadUInt32();													// 4 bytes
			// Only a fallback; an NTFS modification time read below replaces it.
			DateTimeHelper.TryParse(_fileModificationUInt, out _fileModificationDateTime);
			_crc32 = inStream.ReadUInt32();																	// 4 bytes
			_compressedLength = inStream.ReadUInt32();														// 4 bytes
			_uncompressedLength = inStream.ReadUInt32();													// 4 bytes
			_rawPathLength = inStream.ReadUInt16();															// 2 bytes
			_extraFieldLength = inStream.ReadUInt16();														// 2 bytes
			_commentLength = inStream.ReadUInt16();															// 2 bytes
			_diskNumber = inStream.ReadUInt16();															// 2 bytes
			_internalAttributes = inStream.ReadUInt16();													// 2 bytes
			_externalAttributes = inStream.ReadUInt32();													// 4 bytes
			_localHeaderOffset = inStream.ReadUInt32();														// 4 bytes

			//-file name (variable size)
			//-extra field (variable size)
			//-file comment (variable size)

			if (inStream.Position + _rawPathLength > maxPosition)
				throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("File name length refers beyond the valid position.", ArchiveProblemType.CorruptedArchive));

			// Encoding depends on _flags, so the flags must be read before the path.
			_rawPath = inStream.ReadString(_rawPathLength, Encoding);

			if (inStream.Position + _extraFieldLength > maxPosition)
				throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException(string.Format("Extra field length refers beyond the valid position."), ArchiveProblemType.CorruptedArchive, _rawPath, null));

			_extraField = new ZipExtraField(this, inStream, _extraFieldLength);

			// Zip64 values replace the 32-bit placeholders read above; only the entries present in
			// the record are used.
			if (_extraField.Zip64 != null)
			{
				if (_extraField.Zip64.CompressedLength != null)
					_compressedLength = (long)_extraField.Zip64.CompressedLength;

				if (_extraField.Zip64.UncompressedLength != null)
					_uncompressedLength = (long)_extraField.Zip64.UncompressedLength;

				if (_extraField.Zip64.LocalHeaderOffset != null)
					_localHeaderOffset = (long)_extraField.Zip64.LocalHeaderOffset;

				if (_extraField.Zip64.DiskNumber != null)
					_diskNumber = (uint)_extraField.Zip64.DiskNumber;
			}

			if (_extraField.Ntfs != null)
			{
				if (_extraField.Ntfs.LastModification != null)
					_fileModificationDateTime = (DateTime)_extraField.Ntfs.LastModification;
			}

			// Priority: the encryption record, then the strong-encryption record, and only then
			// the plain flag, which means Zip20.
			if (_extraField.Encryption != null)
				_encryptionAlgorithm = _extraField.Encryption.Algorithm;
			else if (_extraField.StrongEncryption != null)
				_encryptionAlgorithm = _extraField.StrongEncryption.Algorithm;
			else if ((_flags & FileHeaderFlags.EncryptedFile) == FileHeaderFlags.EncryptedFile)
				_encryptionAlgorithm = EncryptionAlgorithm.Zip20;

			// error
			if (_compressionMethod == CompressionMethod.NoCompression && !IsEncrypted && _compressedLength != _uncompressedLength)
				throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Compressed length and uncompressed length differ although data is stored uncompressed.", ArchiveProblemType.CorruptedArchive, _rawPath, null));

			if (inStream.Position + _commentLength > maxPosition)
				throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Comment length refers beyond the valid position.", ArchiveProblemType.CorruptedArchive, _rawPath, null));

			_comment = inStream.ReadString(out _commentBytes, _commentLength, Encoding);

			// Checked after the whole record is read, so the stream ends up past the comment even
			// for this error.
			if (_diskNumber > 0)
				throw new ZipException("Multidisk archives are not supported.", ArchiveProblemType.UnsupportedFeature);
		}

		/// <summary>
		/// Links are extractable only when extractLinks is set, and then pass the same method and
		/// encryption checks as files; directories always pass; any other type fails.
		/// </summary>
		public bool CanExtract(bool extractLinks)
		{
			switch (Type)
			{
				case ArchiveItemType.File:
					if (!ZipArchive.IsSupportedCompressionMethod(CompressionMethod))
						return false;

					if (IsEncrypted)
					{
						if (!ZipArchive.IsSupportedDecryptionAlgorithm(EncryptionAlgorithm))
							return false;

						// Strong-encryption flags are checked only when there is no standard
						// encryption record.
						if (_extraField != null && _extraField.Encryption == null && _extraField.StrongEncryption != null)
							return ZipArchive.IsSupportedStrongEncryptionFlags(_extraField.StrongEncryption.Flags);
					}

					return true;
				case ArchiveItemType.Link:
					if (!extractLinks)
						return false;
					goto case ArchiveItemType.File;
				case ArchiveItemType.Directory:
					return true;
				default:
					return false;
			}
		}

		#endregion

		/// <summary>
		/// Uses stored method, no flags, Deflate version and the Directory attribute; MakeReal then
		/// saves the local header at once.
		/// </summary>
		public void MakeVirtualDirectoryReal()
		{
			if (Type != ArchiveItemType.Directory)
				throw new ZipException("Cannot perform operation. Item is not a directory.", ArchiveProblemType.InternalError);

			// all the other parameters are set when making a virtual directory - these are default for directories
			MakeReal(Zip64ModeInternal.Auto, CompressionMethod.NoCompression, 0, SpecificationVersion.Deflate, FileAttributes.Directory);
		}

		/// <summary>
		/// Saving to internal variables only, no writing to file is done yet.
		/// </summary>
		/// <remarks>
		/// Length needs to be set after compression.
		/// </remarks>
		public void MakeReal(Zip64ModeInternal createZip64, CompressionMethod method, FileHeaderFlags flags, SpecificationVersion versionNeeded, FileAttributes attributes)
		{
			// Deleted, root and already-real items are rejected, so each item becomes real at most
			// once.
			if (_isDeleted)
				throw new ZipException("Cannot perform operation. Item is deleted.", ArchiveProblemType.InternalError);

			if (_isRoot)
				throw new ZipException("Cannot perform operation. Item is root.", ArchiveProblemType.InternalError);

			if (_isReal)
				throw new ZipException("Cannot perform operation. Item is not virtual.", ArchiveProblemType.InternalError);


			if (_extraField.Ntfs == null)
				_extraField.CreateNtfs();

			if (_extraField.Ntfs.LastModification == null)
				_extraField.Ntfs.LastModification = _fileModificationDateTime;

			bool mustBeZip64 = false;

			// A central directory start at or beyond uint.MaxValue forces a Zip64 offset, because
			// the new local header is placed where the central directory currently starts. Never
			// mode throws in that case, and Always adds Zip64 lengths regardless.
			switch (createZip64)
			{
				case Zip64ModeInternal.Never:
					if (_owner.EndOfCentralDir.CentralDirStartOffset >= uint.MaxValue)
						throw new ZipException("Unable to add file without the Zip64 extension (archive is too large).", ArchiveProblemType.OperationFailure);

					break;
				case Zip64ModeInternal.Always:
					_extraField.CreateZip64();
					_extraField.Zip64.CompressedLength = 0;
					_extraField.Zip64.UncompressedLength = 0;
					SetVersionNeeded(SpecificationVersion.Zip64);

					if (_owner.EndOfCentralDir.CentralDirStartOffset >= uint.MaxValue)
						_extraField.Zip64.LocalHeaderOffset = _owner.EndOfCentralDir.CentralDirStartOffset;

					break;
				case Zip64ModeInternal.Auto:
					if (_owner.EndOfCentralDir.CentralDirStartOffset >= uint.MaxValue)
					{
						_extraField.CreateZip64();
						_extraField.Zip64.CompressedLength = 0;
						_extraField.Zip64.UncompressedLength = 0;
						SetVersionNeeded(SpecificationVersion.Zip64);
						_extraField.Zip64.LocalHeaderOffset = _owner.EndOfCentralDir.CentralDirStartOffset;
					}

					break;
				case Zip64ModeInternal.Stream:
					if (_owner.EndOfCentralDir.CentralDirStartOffset >= uint.MaxValue)
					{
						_extraField.CreateZip64();
						_extraField.Zip64.CompressedLength = 0;
						_extraField.Zip64.UncompressedLength = 0;
						SetVersionNeeded(SpecificationVersion.Zip64);
						_extraField.Zip64.LocalHeaderOffset = _owner.EndOfCentralDir.CentralDirStartOffset;
					}
					else
					{
						// Stream mode with a small offset keeps the central header free of Zip64
						// and asks only the local header to carry it.
						mustBeZip64 = true;
					}

					break;
				default:
					throw new ZipException("Invalid Zip64Mode.", ArchiveProblemType.InternalError);
			}

			_versionSpecification = SpecificationVersion.Zip64;
			// Marking the entry as made by MS-DOS makes Attributes return the attributes passed
			// in.
			_versionMadeBy = VersionMadeBy.MsDosOs2;

			SetVersionNeeded(versionNeeded);

			// UTF-8 is forced, which changes Encoding, so the path length is rechecked below.
			_flags = flags | FileHeaderFlags.UTF8Encoding;
			_compressionMethod = method;
			_fileModificationUInt = DateTimeHelper.ToUint(_fileModificationDateTime);

			// too long path check
			int length = Encoding.GetByteCount(_rawPath);
			if (length > ushort.MaxValue)
				throw FileUtil.CreatePathTooLongException("Path is too long ({0}).", length);

			_rawPathLength = (ushort)length;
			_extraFieldLength = _extraField.Length;
			_commentLength = (ushort)Encoding.GetByteCount(_comment);
			_externalAttributes = (uint)attributes;
			// The local header will be written at the current central directory start, which is
			// why that offset is used here.
			_localHeaderOffset = _owner.EndOfCentralDir.CentralDirStartOffset;

			LocalHeader = new LocalFileHeader(this);
			LocalHeader.FillInitialHeaderData(mustBeZip64);

			_isReal = true;
			_changed = true;

			// Directories carry no data, so their local header is saved at once; the helper is
			// told only if the item already sits in the tree.
			if (Type == ArchiveItemType.Directory)
			{
				LocalHeader.Save();

				if (Node != null)
					_owner.Helper.AddNewRealItem(this);
			}
		}

		/// <summary>
		/// A length of uint.MaxValue or more needs Zip64. Example: 4,294,967,295 bytes already
		/// triggers it because the test is &gt;=, and Never mode throws.
		/// </summary>
		public void SetCompressionValues(Zip64ModeInternal createZip64, uint crc32, long compressedLength, long uncompressedLength)
		{
			_crc32 = crc32;
			_compressedLength = compressedLength;
			_uncompressedLength = uncompressedLength;

			if (_extraField.Zip64 != null)
			{
				_extraField.Zip64.CompressedLength = compressedLength;
				_extraField.Zip64.UncompressedLength = uncompressedLength;
			}
			else if (compressedLength >= uint.MaxValue || uncompressedLength >= uint.MaxValue)
			{
				if (createZip64 == Zip64ModeInternal.Never)
					throw new ZipException("Unable to add file without the Zip64 extension (file is too long).", ArchiveProblemType.OperationFailure);

				_extraField.CreateZip64();
				_extraField.Zip64.CompressedLength = compressedLength;
				_extraField.Zip64.UncompressedLength = uncompressedLength;
				_extraFieldLength = _extraField.Length;
				SetVersionNeeded(SpecificationVersion.Zip64);
			}

			// The local header copies the new CRC and sizes after the central values are final.
			LocalHeader.FillCompressionHeaderData();
		}

		public void AddEncryption(EncryptionAlgorithm algorithm, int version, CompressionMethod method, CompressionMethod headerMethod)
		{
			// Zip20 encryption also turns on the data-descriptor flag.
			if (algorithm == EncryptionAlgorithm.Zip20)
				_flags |= FileHeaderFlags.DataDescriptorUsed;

			_flags |= FileHeaderFlags.EncryptedFile;
			// The header field takes headerMethod, while the real method goes into the encryption
			// record that CompressionMethod reads.
			_compressionMethod = headerMethod;
			_encryptionAlgorithm = algorithm;

			_extraField.CreateEncryption(algorithm, version, method);
			_extraFieldLength = _extraField.Length;

			LocalHeader.AddEncryption(_extraField);
		}

		/// <summary>
		/// Save rewrites the record at its known position; Write appends it at the current stream
		/// position and records that position. Both go through Flush.
		/// </summary>
		public void Save()
		{
			_owner.InnerStream.Seek(_position, SeekOrigin.Begin);
			Flush();
		}

		public void Write()
		{
			_position = _owner.InnerStream.Position;
			Flush();
		}

		private void Flush()
		{
			if (!IsReal)
				throw new ZipException("Cannot perform operation. Item is virtual.", ArchiveProblemType.InternalError);

			// The length checks guard against writing a record whose declared sizes disagree with
			// the bytes that follow.
			if (_position != _owner.InnerStream.Position)
				throw new ZipException("Cannot perform operation. Unexpected position within stream.", ArchiveProblemType.InternalError);

			if (_rawPathLength != RawPathBytes.Length)
				throw new ZipException("Cannot perform operation. Unexpected path length.", ArchiveProblemType.InternalError);

			if (_extraFieldLength != _extraField.Length)
				throw new ZipException("Cannot perform operation. Unexpected extra field length.", ArchiveProblemType.InternalError);

			if (_commentLength != CommentBytes.Length)
				throw new ZipException("Cannot perform operation. Unexpected comment length.", ArchiveProblemType.InternalError);

			//-central file header signature                       4 bytes  (0x02014b50)
			LittleEndianStream outStream = _owner.InnerStream;
			outStream.WriteUInt32(Signature);
			outStream.WriteByte((byte)(ushort)_versionSpecification);												// 1 byte
			outStream.WriteByte((byte)_versionMadeBy);																// 1 byte
			outStream.WriteUInt16((ushort)_versionNeeded);															// 2 bytes
			outStream.WriteUInt16((ushort)_flags);																	// 2 bytes
			outStream.WriteUInt16((ushort)_compressionMethod);														// 2 bytes
			outStream.WriteUInt32(_fileModificationUInt);															// 4 bytes
			outStream.WriteUInt32(_crc32);																			// 4 bytes
			outStream.WriteUInt32(CompressedLengthUInt);															// 4 bytes
			outStream.WriteUInt32(UncompressedLengthUInt);															// 4 bytes
			outStream.WriteUInt16(_rawPathLength);																// 2 bytes
			outStream.WriteUInt16(_extraFieldLength);															// 2 bytes
			outStream.WriteUInt16(_commentLength);																// 2 bytes
			outStream.WriteUInt16((ushort)_diskNumber);															// 2 bytes
			outStream.WriteUInt16(_internalAttributes);															// 2 bytes
			outStream.WriteUInt32(_externalAttributes);																// 4 bytes
			outStream.WriteUInt32(LocalHeaderOffsetUInt);															// 4 bytes

			//-file name (variable size)                           (filename.length bytes)
			//-extra field (variable size)                         (extra.length bytes)
			//-file comment (variable size)                        (comment.length bytes)

			outStream.Write(RawPathBytes, 0, _rawPathLength);

			if (_extraFieldLength > 0)
				_extraField.WriteToStream(outStream);

			if (_commentLength > 0)
				outStream.Write(CommentBytes, 0, _commentLength);

			// written
			_changed = false;

			// Cross-checks that exactly HeaderLength bytes were written.
			if (_position + HeaderLength != Zip.InnerStream.Position)
				throw new ZipException("Corrupted header. Unexpected stream position after writing Central file header.", ArchiveProblemType.InternalError);

			if (Zip.ShouldLog(LogLevel.Verbose))
				Zip.Log(LogLevel.Verbose, "Central file header written (name={0}; pos={1}; len={2}; LF-offset-phys={3}; LF-offset-mem={4}; CD-offset={5}).", GetLoggingPath(), _position, HeaderLength, LocalHeader.PositionWritten, LocalHeader.PositionMemory, LocalHeaderOffset);
		}

		/// <summary>
		/// Returns true when the Zip64 offset entry was added or removed, i.e. when the extra-field
		/// length may have changed. Example: an offset of 5,000,000,000 gets a Zip64 entry, and
		/// setting 1,000 afterward removes it.
		/// </summary>
		public bool SetLocalHeaderOffset(long localHeaderOffset)
		{
			// The in-memory local header position is absolute, so the archive's start position is
			// added to the relative offset.
			LocalHeader.PositionMemory = _owner.EndOfCentralDir.ArchiveStartPosition + localHeaderOffset;
			_localHeaderOffset = localHeaderOffset;

			if (localHeaderOffset < uint.MaxValue)
			{
				// does not need a Zip64
				if (_extraField.Zip64 != null)
				{
					bool wasZip64 = (_extraField.Zip64.LocalHeaderOffset != null);
					// Only the offset entry is cleared; any Zip64 lengths stay in the record.
					_extraField.Zip64.LocalHeaderOffset = null;

					_extraFieldLength = _extraField.Length;

					return wasZip64;
				}
				else
				{
					return false; // was not set
				}
			}
			else
			{
				// needs a Zip64
				if (_extraField.Zip64 == null)
				{
					// creates a new Zip64
					_extraField.CreateZip64();
					SetVersionNeeded(SpecificationVersion.Zip64);
				}
				
				bool wasNotZip64 = (_extraField.Zip64.LocalHeaderOffset == null);
				_extraField.Zip64.LocalHeaderOffset = localHeaderOffset; // Zip64 needs update

				_extraFieldLength = _extraField.Length;

				return wasNotZip64;
			}
		}

		/// <summary>
		/// If the local header dropped its data-descriptor flag, the central flag follows; XOR
		/// clears it here because the bit is known to be set.
		/// </summary>
		public bool PrepareBeforeShrink()
		{
			bool localChanged = LocalHeader.PrepareBeforeShrink();

			if ((LocalHeader.Flags & FileHeaderFlags.DataDescriptorUsed) == 0 && (_flags & FileHeaderFlags.DataDescriptorUsed) != 0)
			{
				_flags ^= FileHeaderFlags.DataDescriptorUsed;
				_changed = true;
			}

			return _changed | localChanged;
		}

		/// <summary>
		/// Accessing LocalHeader may load it from the archive first.
		/// </summary>
		public void SeekToDataStart()
		{
			_owner.InnerStream.Seek(LocalHeader.DataStartPositionWritten, SeekOrigin.Begin);
		}

		/// <summary>
		/// Orders headers by where their local headers lie in the archive.
		/// </summary>
		public int CompareTo(CentralDirectoryFileHeader other)
		{
			return LocalHeaderOffset.CompareTo(other.LocalHeaderOffset);
		}

		public override string ToString()
		{
			return _rawPath;
		}

		public string GetLogLine()
		{
			// Placeholders 7 to 9 (flags and attributes) print in hex, so the format indexes are
			// deliberately out of argument order.
			return StringUtil.Format("ver:{0}, vneed:{1}, flags:{7:X4}, iatt:{8:X4}, eatt:{9:X8}, comp:{2}, enc:{3}, clen:{4}, len:{5}, crc:{6:X8}",
				(ushort)_versionMadeBy, (ushort)_versionNeeded, _compressionMethod, _encryptionAlgorithm, _compressedLength, _uncompressedLength, _crc32, (ushort)_flags, _internalAttributes,
				_externalAttributes);
		}
	}
}

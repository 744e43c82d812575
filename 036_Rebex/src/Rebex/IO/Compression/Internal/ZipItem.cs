using System;

using Rebex.IO.Compression;

using System.IO;
using System.Text;

namespace Rebex.IO.Compression.Internal
{
	internal class ZipItem : IFatEntity, IComparable<ZipItem>
	{
		public ExtraField ExtraFields
		{
			get { return _extraField; }
		}

		public ZipArchiveEx Owner
		{
			get { return _owner; }
		}

		public Encoding TextEncoding
		{
			get
			{
				// Without the UTF-8 flag, paths and comments are encoded with the system default
				// code page. Changing the flag changes how stored bytes are decoded and counted.
				if ((_flags & FatFlags.UnicodeTextEncoding) == 0)
				{
					return Encoding.Default;
				}
				else
				{
					return Encoding.UTF8;
				}
			}
		}

		public uint HeaderLength
		{
			// The fixed part is 46 bytes: 4 signature, 1+1 version bytes, then 2 each for needed
			// version, flags and method, and 4 for time. Then come 4 each for CRC and both sizes,
			// 2 each for the three lengths, disk and internal attributes, and 4 each for external
			// attributes and offset. A 10-byte path, a 36-byte extra field and no comment give 92.
			get { return MinHeaderLength + _rawPathLength + _extraFieldLength + _commentLength; }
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

		#region Internal information......................................
		/// <summary>
		/// The version of the ZIP specification needed to extract this item.
		/// </summary>
		private VersionSpec _versionNeeded;

		/// <summary>
		/// The calculated CRC32.
		/// </summary>
		private uint _crc32;

		/// <summary>
		/// Compressed length of the item data.
		/// </summary>
		private long _compressedLength;

		/// <summary>
		/// Uncompressed length of the item data.
		/// </summary>
		private long _uncompressedLength;

		/// <summary>
		/// Length of the raw path (bytes).
		/// </summary>
		private ushort _rawPathLength;

		/// <summary>
		/// Raw path (bytes).
		/// </summary>
		private byte[] _rawPathBytes;
		#endregion Internal information...................................

		/// <summary>
		/// Node of this item in the archive tree.
		/// </summary>
		public ItemTree.TreeNode Node;

		private ZipArchiveEx _owner;

		/// <summary>
		/// Position of this entry in the archive stream.
		/// </summary>
		private long _position;

		/// <summary>
		/// Local header of this item.
		/// </summary>
		private FatHeader _localHeader;

		private EncryptionAlgorithm _encryptionAlgorithm;

		private bool HasZip64
		{
			get { return (_extraField != null && _extraField.Zip64 != null); }
		}

		/// <summary>
		/// In the 32-bit header field a Zip64-held value is replaced by uint.MaxValue, and the real
		/// value travels in the Zip64 record. For example, a 5,000,000,000-byte length is written
		/// as 0xFFFFFFFF here.
		/// </summary>
		private uint CompressedLength32
		{
			get
			{
				if (HasZip64 && _extraField.Zip64.CompressedLength.HasValue)
					return uint.MaxValue;
				// This cast keeps the full value because SetDataInfo refuses lengths of
				// uint.MaxValue or more when no Zip64 record exists.
				return (uint)_compressedLength;
			}
		}

		private uint UncompressedLength32
		{
			get
			{
				if (HasZip64 && _extraField.Zip64.UncompressedLength.HasValue)
					return uint.MaxValue;
				return (uint)_uncompressedLength;
			}
		}

		private uint LocalHeaderOffset32
		{
			get
			{
				if (HasZip64 && _extraField.Zip64.LocalHeaderOffset.HasValue)
					return uint.MaxValue;
				return (uint)_localHeaderOffset;
			}
		}

        /// <summary>
        /// Gets a value indicating whether the item is encrypted or not.
        /// </summary>
        /// <value>If true, the item is encrypted.
        /// If false, the item is not encrypted.</value>
        public bool IsEncrypted
		{
			// An item counts as encrypted through either the flag bit or an encryption record in
			// the extra field.
			get { return (((_flags & FatFlags.Encrypted) != 0) || (_extraField != null && _extraField.Encryption != null)); }
		}

		/// <summary>
		/// Gets the applied encryption algorithm.
		/// </summary>
		/// <value>The encryption algorithm.</value>
		public EncryptionAlgorithm AppliedEncryption
		{
			get { return _encryptionAlgorithm; }
		}

		/// <summary>
		/// Gets the encryption version.
		/// </summary>
		/// <value>The encryption version.</value>
		public ushort EncryptionVersion
		{
			get
			{
				if (!IsEncrypted)
					throw new ZipException("Cannot perform operation. File is not encrypted.", ArchiveProblemType.InternalError);
				return _extraField.Encryption.Version;
			}
		}

		/// <summary>
		/// Flags 
		/// 
		/// Bit 0:    If set, indicates that the file is encrypted.
		/// Bit 1-2:  Compression option.  For deflate only:
		///               Normal (00), Maximum (01), Fast (10), Super fast (11)
		/// Bit 3:    If this bit is set, the fields crc-32, compressed
		///           size and uncompressed size are set to zero in the
		///           local header.  The correct values are put in the
		///           data descriptor immediately following the compressed
		///           data.
		/// Bit 6:    Strong encryption.
		/// Bit 11:   Set when encoding using UTF-8.
		/// Bit 13:   Set when encrypting the Central Directory to indicate
		///           selected data values in the Local Header are masked to
		///           hide their actual value.
		/// </summary>
		private FatFlags _flags;

		/// <summary>
		/// Gets general purpose bit flags of the item.
		/// </summary>
		/// <value>
		/// This field denotes general purpose bit flags.
		///	<para>The programmer may access this field to determine if the item is encrypted,
		///	which unicode text encoding is used, and more.</para>
		/// </value>
		public FatFlags Flags
		{
			get { return _flags; }
		}

		/// <summary>
		/// Compression method used for this item.
		/// </summary>
		private CompressionMethod _compressionMethod;

		/// <summary>
		/// Gets the compression method stored in the header of this item.
		/// </summary>
		/// <value>
		/// The compression method stored in the header of this item.
		/// Decompressing items with a different compression method than
		/// specified here will produce incorrect results.
		/// </value>
		public CompressionMethod RawCompressionMethod
		{
			get { return _compressionMethod; }
		}

		/// <summary>
		/// Gets the method by which item data in the archive has been compressed.
		/// </summary>
		/// <value>
		/// The compression method used to compress this item. Decompressing items
		/// with a different compression method than specified here will produce incorrect results.
		/// </value>
		/// <remarks>
		/// If the item has an encryption extra header, this property returns the
		/// compression method stored there, while the <see cref="RawCompressionMethod"/> returns
		/// the method stored in the header.
		/// </remarks>
		public CompressionMethod ActualCompressionMethod
		{
			get
			{
				if (IsEncrypted)
				{
					if (_extraField.Encryption != null)
						return _extraField.Encryption.Method;
				}
				return _compressionMethod;
			}
		}

		/// <summary>
		/// Holds the original ZIP date/time value in 32 bits.
		/// </summary>
		private uint _fileModificationUInt;

		/// <summary>
		/// Gets the 1980-based date and time value of the modification time.
		/// </summary>
		/// <value>
		/// The 1980-based date and time value of the modification time.
		/// </value>
		public uint FatModificationTime
		{
			get { return _fileModificationUInt; }
		}

		/// <summary>
		/// Gets the calculated 32-bit CRC checksum of the item data.
		/// </summary>
		/// <value>
		/// The calculated 32-bit CRC checksum of the item data.
		/// </value>
		public uint Crc32
		{
			get { return _crc32; }
		}

		/// <summary>
		/// Gets the length of the raw path of the item in the ZIP Archive.
		/// </summary>
		/// <value>
		/// The length of the raw path of the item in the ZIP Archive.
		/// </value>
		public ushort RawPathLength
		{
			get { return _rawPathLength; }
		}

		/// <summary>
		/// The version of the ZIP specification needed to extract this item.
		/// </summary>
		public VersionSpec VersionNeeded
		{
			get { return _versionNeeded; }
		}

		/// <summary>
		/// Assures that "versionNeeded" is equal or higher than param.
		/// </summary>
		/// <param name="version">The VersionNeeded.</param>
		private void EnsureVersionNeeded(VersionSpec version)
		{
			// assure minimum
			if (version > _versionNeeded)
				_versionNeeded = version;
		}


		/// <summary>
		/// "Virtual" item variables
		/// (updated independently from real header variables)
		/// </summary>
		private bool _changed;
		private bool _isDeleted;
		private bool _isReal;
		private bool _isRoot;

		private ArchiveItemType _type;
		private DateTime _fileModificationDateTime;

		public bool IsReal
		{
			get { return _isReal; }
		}

		public bool IsRoot
		{
			get { return _isRoot; }
		}

		public bool IsChanged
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
		/// Deleting also makes the item non-real, so WriteHeader refuses to write it afterwards. A
		/// second delete throws.
		/// </summary>
		public void Delete()
		{
			if (_isDeleted)
				throw new ZipException("Cannot perform operation. Item is already deleted.", ArchiveProblemType.InternalError);

			_isDeleted = true;
			_isReal = false;
		}

		/// <summary>
		/// Gets the type of the item, determined from the header on first access.
		/// </summary>
		public ArchiveItemType ItemType
		{
			get
			{
				// Zero means "not determined yet". The type is worked out once from the header
				// fields and then cached.
				if (_type == 0)
				{
					// Needed-version values above 63 are classified as Unknown without further
					// checks.
					if ((ushort)_versionNeeded > 63)
					{
						_type = ArchiveItemType.Unknown;
						return _type;
					}

					switch (_versionNeeded)
					{
						case VersionSpec.Default:
						case VersionSpec.Deflate:
							// A directory is recognised only by zero sizes, zero CRC, no
							// compression and a trailing '/'. A trailing '\' also counts when
							// BackslashAsSeparator is on. Any nonzero field makes the entry a
							// file.
							if (_compressedLength == 0 && _uncompressedLength == 0 && _crc32 == 0 && _compressionMethod == CompressionMethod.NoCompression
								&& (_rawPath.EndsWith("/", StringComparison.Ordinal) || (_owner.Zip.Options.BackslashAsSeparator && _rawPath.EndsWith("\\", StringComparison.Ordinal))))
							{
								_type = ArchiveItemType.Directory;
							}
							else
							{
								_type = ArchiveItemType.File;
							}
							break;
						case VersionSpec.VolumeLabel:
						case VersionSpec.PatchDataSet:
						case VersionSpec.CentralDirEncryption:
							_type = ArchiveItemType.Unknown;
							break;
						default:
							_type = ArchiveItemType.File;
							break;
					}
				}
				return _type;
			}
		}

		/// <summary>
		/// Gets the file attributes of the item (only when made by MS-DOS/OS2).
		/// </summary>
		public FileAttributes Attributes
		{
			get
			{
				// Attributes are interpreted only when the made-by code is 0. Entries from any
				// other host report no attributes.
				if (_versionMadeBy == 0)
					return (FileAttributes)_externalAttributes;
				return 0;
			}
		}

		/// <summary>
		/// With AutoCommit a length change shifts every later central header, so all central
		/// headers are rewritten. Otherwise this header is overwritten in place. Without AutoCommit
		/// the change is only recorded and the item is marked changed for a later write.
		/// </summary>
		private void OnHeaderChanged(bool lengthChanged, uint oldHeaderLength)
		{
			if (_owner.Zip.AutoCommit)
			{
				if (lengthChanged)
				{
					_owner.Helper.UpdateHeader(this, lengthChanged, oldHeaderLength);
					_owner.Helper.RewriteHeaders(HeaderKind.Central);
				}
				else
				{
					Rewrite();
				}
				// The local header mirrors the path, times and extra fields, so it is rewritten in
				// both AutoCommit branches.
				_localHeader.Rewrite();
				return;
			}

			_owner.Helper.UpdateHeader(this, lengthChanged, oldHeaderLength);
			_changed = true;
		}

		private void OnExtraFieldChanged()
		{
			uint oldHeaderLength = 0;
			bool b = (_extraFieldLength != _extraField.Length);
			if (b)
			{
				// The old length must be captured before _extraFieldLength changes, because
				// HeaderLength reads it. Updating first would report the new length as the old
				// one.
				oldHeaderLength = HeaderLength;
				_extraFieldLength = _extraField.Length;
			}
			OnHeaderChanged(b, oldHeaderLength);
		}

		/// <summary>
		/// Gets or sets the last modification time of the item.
		/// </summary>
		public DateTime LastWriteTime
		{
			get { return _fileModificationDateTime; }
			set
			{
				if (_fileModificationDateTime == value)
					return;

				_fileModificationDateTime = value;
				// The timestamp record is updated even for virtual items, so MakeReal finds the
				// value already in place.
				if (_extraField.Timestamp == null)
				{
					_extraField.AddTimestamp();
				}
				_extraField.Timestamp.LastModification = value;

				// Virtual items only keep the value. Their headers are produced later by MakeReal.
				if (!IsReal)
					return;

				_fileModificationUInt = FatDateTime.Encode(value);
				_localHeader.SetModificationTime(value, FatModificationTime);
				OnExtraFieldChanged();
			}
		}

		/// <summary>
		/// Gets or sets the last access time of the item.
		/// </summary>
		public DateTime? LastAccessTime
		{
			get
			{
				if (_extraField.Timestamp != null)
					return _extraField.Timestamp.LastAccess;
				return null;
			}
			set
			{
				if (_extraField.Timestamp == null)
				{
					_extraField.AddTimestamp();
				}

				if (_extraField.Timestamp.LastAccess == value)
					return;

				_extraField.Timestamp.LastAccess = value;

				if (!IsReal)
					return;

				_localHeader.SetLastAccessTime(value);
				OnExtraFieldChanged();
			}
		}

		/// <summary>
		/// Gets or sets the creation time of the item.
		/// </summary>
		public DateTime? CreationTime
		{
			get
			{
				if (_extraField.Timestamp != null)
					return _extraField.Timestamp.Creation;
				return null;
			}
			set
			{
				if (_extraField.Timestamp == null)
				{
					_extraField.AddTimestamp();
				}

				if (_extraField.Timestamp.Creation == value)
					return;

				_extraField.Timestamp.Creation = value;

				if (!IsReal)
					return;

				_localHeader.SetCreationTime(value);
				OnExtraFieldChanged();
			}
		}

		/// <summary>
		/// Absolute path (FAT/Unicode) of this item's content inside the archive.
		/// </summary>
		private string _rawPath;

		/// <summary>
		/// Gets the absolute file or directory path within the ZIP archive.
		/// </summary>
		/// <value>
		/// The absolute file or directory path within the ZIP archive.
		/// </value>
		/// <remarks>
		/// A trailing slash is appended when the item is a directory.
		/// </remarks>
		public string RawPath
		{
			get { return _rawPath; }
			set
			{
				// A directory's path gets '/' appended here, so callers pass it without the
				// trailing slash. Passing "a/" for a directory stores "a//".
				if (ItemType == ArchiveItemType.Directory)
				{
					// ensure trailing slash
					value = value + '/';
				}

				// check path length
				int pathLength = TextEncoding.GetByteCount(value);
				// The limit is in encoded bytes, not characters, because the header length field
				// is 16 bits. In UTF-8 a two-byte character counts twice.
				if (pathLength > ushort.MaxValue)
					throw new ZipException("Absolute path within the ZIP archive is too long.", ArchiveProblemType.InvalidPath);

				// set stuff
				_rawPath = value;
				// Every cached form derived from the path is cleared, so each one is recomputed
				// from the new value on next access.
				_rawPathBytes = null;
				_normalizedPath = null;
				_userPath = null;
				_keyPath = null;
				_fileName = null;

				if (IsReal)
				{
					// The local header receives the new path even when its byte length is
					// unchanged.
					_localHeader.SetPath(value, (ushort)pathLength);
					uint oldHeaderLength = 0;
					bool b = (_rawPathLength != pathLength);
					if (b)
					{
						oldHeaderLength = HeaderLength;
						_rawPathLength = (ushort)pathLength;
					}
					OnHeaderChanged(b, oldHeaderLength);
				}
			}
		}

		/// <summary>
		/// Gets a raw representation of the <see cref="RawPath"/> property.
		/// </summary>
		/// <value>
		/// A raw representation of the path within the ZIP archive.
		/// </value>
		/// <remarks>
		/// <para>This bytes are written to the final ZIP container header and the local header.</para>
		/// <para>Use cautiously.</para>
		/// </remarks>
		public byte[] RawPathBytes
		{
			get { return _rawPathBytes ?? (_rawPathBytes = TextEncoding.GetBytes(_rawPath)); }
		}

		/// <summary>
		/// Absolute normalized path inside the archive.
		/// </summary>
		private string _normalizedPath;

		/// <summary>
		/// Gets a formatted path of the <see cref="RawPath"/> property.
		/// </summary>
		/// <value>
		/// A formatted version of the <see cref="RawPath"/> property.
		/// </value>
		public string NormalizedPath
		{
			get
			{
				if (_normalizedPath == null)
				{
					_normalizedPath = PathHelper.Normalize(Owner.Zip.Options, _rawPath, false);
					// An empty normalized path becomes "_" when ReplaceEmptyPaths is set.
					if (_normalizedPath.Length == 0 && _owner.Zip.Options.ReplaceEmptyPaths)
					{
						_normalizedPath = '_'.ToString();
					}
				}
				return _normalizedPath;
			}
		}

		/// <summary>
		/// Absolute normalized path with user-specific formatting.
		/// Normalization depends on the system: convert '/' to '\'.
		/// </summary>
		private string _userPath;

		/// <summary>
		/// Gets the absolute normalized file or directory path within the ZIP archive
		/// that depends on the system: convert '/' to '\'.
		/// </summary>
		/// <value>
		/// The absolute normalized file or directory path within the ZIP archive.
		/// </value>
		public string UserPath
		{
			get
			{
				if (_userPath == null)
				{
					if (System.IO.Path.DirectorySeparatorChar == '/')
						_userPath = NormalizedPath;
					else
						_userPath = NormalizedPath.Replace('/', System.IO.Path.DirectorySeparatorChar);

					// A leading separator is always added to a non-empty path. With '\' as
					// separator, "a/b.txt" becomes "\a\b.txt".
					if (_userPath.Length > 0 && _userPath[0] != System.IO.Path.DirectorySeparatorChar)
						_userPath = System.IO.Path.DirectorySeparatorChar + _userPath;
				}
				return _userPath;
			}
		}

		/// <summary>
		/// Absolute comparison path inside the archive.
		/// Comparison: via the "Normalized path" comparison.
		/// </summary>
		private string _keyPath;

		/// <summary>
		/// Gets a path of the <see cref="RawPath"/> property
		/// that is suitable for comparison via a key.
		/// </summary>
		/// <value>
		/// A path of the <see cref="RawPath"/> property
		/// that is suitable for comparison via a key.
		/// </value>
		public string KeyPath
		{
			get
			{
				if (_keyPath == null)
				{
					_keyPath = PathHelper.GetKey(Owner.Zip.Options, NormalizedPath);
				}
				return _keyPath;
			}
		}

		/// <summary>
		/// Name of this item, without path.
		/// </summary>
		private string _fileName;

		/// <summary>
		/// Gets the name of the item along with the extension
		/// without the directory information.
		/// </summary>
		/// <value>
		/// The name of the item along with the extension
		/// without the directory information.
		/// </value>
		public string FileName
		{
			get
			{
				if (_fileName == null)
				{
					_fileName = PathHelper.GetFileName(NormalizedPath);
				}
				return _fileName;
			}
		}

		/// <summary>
		/// Original local header offset of this item.
		/// </summary>
		private long _localHeaderOffset;

		/// <summary>
		/// Comment field of this file.
		/// <para>(Maximum of 65535 bytes)</para>
		/// </summary>
		private string _comment;

		/// <summary>
		/// Raw comment (bytes).
		/// </summary>
		private byte[] _commentBytes;

		/// <summary>
		/// Gets the optional comment of the item.
		/// </summary>
		/// <value>
		/// The optional comment of the item. The default value is an empty string.
		/// </value>
		/// <remarks>
		/// The encoded comment cannot exceed 65535 bytes.
		/// </remarks>
		public string Comment
		{
			get { return _comment; }
			set
			{
				// Null is stored as an empty string, so CommentBytes never encodes null.
				if (value == null)
					value = string.Empty;

				if (_comment == value)
					return;

				// check comment length
				int commentLength = TextEncoding.GetByteCount(value);
				// The limit is in encoded bytes, because the comment length field is 16 bits.
				if (commentLength > ushort.MaxValue)
					throw new ArgumentException("Comment is too long.", "value");

				// set stuff
				_comment = value;
				_commentBytes = null;

				if (IsReal)
				{
					uint oldHeaderLength = 0;
					bool b = (_commentLength != commentLength);
					if (b)
					{
						oldHeaderLength = HeaderLength;
						_commentLength = (ushort)commentLength;
					}
					OnHeaderChanged(b, oldHeaderLength);
				}
			}
		}

		/// <summary>
		/// Gets a raw representation of the <see cref="Comment"/> property.
		/// </summary>
		/// <value>
		/// A raw representation of the comment within the ZIP archive.
		/// </value>
		/// <remarks>
		/// <para>This bytes are written to the final ZIP container header.</para>
		/// <para>Use cautiously.</para>
		/// </remarks>
		public byte[] CommentBytes
		{
			get { return _commentBytes ?? (_commentBytes = TextEncoding.GetBytes(_comment)); }
		}

		public static ZipItem CreateVirtualDirectory(ZipArchiveEx owner, string path, ItemTimestamps attrs)
		{
			return new ZipItem(owner, path, true, attrs);
		}

		internal static ZipItem CreateRoot(ZipArchiveEx owner)
		{
			// The root is a virtual directory whose raw path becomes "/". Its derived paths are
			// set directly, so the lazy getters never normalize it.
			ZipItem item = CreateVirtualDirectory(owner, string.Empty, new ItemTimestamps());
			item._normalizedPath = item._keyPath = string.Empty;
			item._fileName = item._userPath = System.IO.Path.DirectorySeparatorChar.ToString();
			item._isRoot = true;
			return item;
		}

		public static ZipItem CreateDirectory(ZipArchiveEx owner, string path, ItemTimestamps attrs)
		{
			path = PathHelper.Normalize(owner.Zip.Options, path, false);
			var item = new ZipItem(owner, path, true, attrs);
			item.MakeRealDirectory();
			return item;
		}

		public static ZipItem Create(ZipArchiveEx owner, string path, bool virtualDirectory, CompressionMethod compressionMethod, ItemTimestamps attrs, FatFlags flags, VersionSpec vNeeded, FileAttributes externalAttributes)
		{
			path = PathHelper.Normalize(owner.Zip.Options, path, false);
			var item = new ZipItem(owner, path, false, attrs);
			item.MakeReal(virtualDirectory, compressionMethod, flags, vNeeded, externalAttributes);
			return item;
		}

		/// <summary>
		/// Builds a virtual item with no header fields and _isReal left false. MakeReal must run
		/// before it can be written.
		/// </summary>
		private ZipItem(ZipArchiveEx owner, string path, bool virtualDirectory, ItemTimestamps attrs)
		{
			_owner = owner;

			if (virtualDirectory)
			{
				_type = ArchiveItemType.Directory;
				_rawPath = path + '/';
			}
			else
			{
				_type = ArchiveItemType.File;
				_rawPath = path;
			}
			int pathLength = TextEncoding.GetByteCount(_rawPath);
			if (pathLength > ushort.MaxValue)
				throw new PathTooLongException("Path is too long.");

			_fileModificationDateTime = attrs.LastWrite;

			_extraField = new ExtraField(this);
			_comment = string.Empty;

			// A timestamp record is created only when access or creation time is given. MakeReal
			// fills in the modification time later.
			if (attrs.LastAccess.HasValue || attrs.Creation.HasValue)
			{
				_extraField.AddTimestamp();
				_extraField.Timestamp.LastAccess = attrs.LastAccess;
				_extraField.Timestamp.Creation = attrs.Creation;
			}
		}

		/// <summary>
		/// Reads one central directory entry. The stream must be positioned just past the 4-byte
		/// signature, and maxPosition bounds every variable-length field.
		/// </summary>
		public ZipItem(ZipArchiveEx owner, long maxPosition)
		{
			#region Read entry........................................
			var input = owner.BaseStream;
			_owner = owner;
			_isReal = true;
			// Rewrite seeks to _position and WriteHeader writes the signature first. This value
			// must therefore point at the signature, not just past it.
			_position = input.Position - 4;  //-4 as we've taken out 4B central signature already
			_versionSpecification = (VersionSpec)input.ReadByte();
			_versionMadeBy = (ApplicationCode)input.ReadByte();
			_versionNeeded = (VersionSpec)input.ReadUInt16();
			_flags = (FatFlags)input.ReadUInt16();
			_compressionMethod = (CompressionMethod)input.ReadUInt16();
			_fileModificationUInt = input.ReadUInt32();
			if (!FatDateTime.TryDecode(_fileModificationUInt, out _fileModificationDateTime))
				throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Invalid DateTime.", ArchiveProblemType.CorruptedArchive));
			_crc32 = input.ReadUInt32();
			_compressedLength = input.ReadUInt32();
			_uncompressedLength = input.ReadUInt32();
			// Unencrypted stored entries must have equal sizes. This compares the 32-bit fields
			// before any Zip64 override. When Zip64 holds both sizes, both read as 0xFFFFFFFF and
			// pass.
			if (_compressionMethod == CompressionMethod.NoCompression && (_flags & FatFlags.Encrypted) == 0 && _compressedLength != _uncompressedLength)
				throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Compressed length and uncompressed length differ although data is stored uncompressed.", ArchiveProblemType.CorruptedArchive));
			_rawPathLength = input.ReadUInt16();
			_extraFieldLength = input.ReadUInt16();
			_commentLength = input.ReadUInt16();
			_diskNumber = input.ReadUInt16();
			_internalAttributes = input.ReadUInt16();
			_externalAttributes = input.ReadUInt32();
			_localHeaderOffset = input.ReadUInt32();
			// Each variable-length field is checked against maxPosition before it is read, so a
			// corrupt length cannot read past the central directory.
			if (input.Position + _rawPathLength > maxPosition)
				throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("File name length refers beyond the valid position.", ArchiveProblemType.CorruptedArchive));
			// TextEncoding depends on _flags, so the flags must already be read before the path is
			// decoded.
			_rawPath = input.ReadString(out _rawPathBytes, _rawPathLength, TextEncoding);
			if (input.Position + _extraFieldLength > maxPosition)
				throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Extra field length refers beyond the valid position.", ArchiveProblemType.CorruptedArchive));
			_extraField = new ExtraField(this, input, _extraFieldLength);
			//update "real" attributes from extra header (if Zip64 header is present)...............
			if (_extraField.Zip64 != null)
			{
				if (_extraField.Zip64.CompressedLength != null)
				{
					_compressedLength = _extraField.Zip64.CompressedLength.Value;
				}
				if (_extraField.Zip64.UncompressedLength != null)
				{
					_uncompressedLength = _extraField.Zip64.UncompressedLength.Value;
				}
				if (_extraField.Zip64.LocalHeaderOffset != null)
				{
					_localHeaderOffset = _extraField.Zip64.LocalHeaderOffset.Value;
				}
				if (_extraField.Zip64.DiskNumber != null)
				{
					_diskNumber = _extraField.Zip64.DiskNumber.Value;
				}
			}
			//update "real" attributes from extra header (if extended timestamp header is present)......
			if (_extraField.Timestamp != null)
				if (_extraField.Timestamp.LastModification != null)
					_fileModificationDateTime = _extraField.Timestamp.LastModification.Value;
			//update encryption attributes from extra header............
			if (_extraField.Encryption != null)
			{
				_encryptionAlgorithm = _extraField.Encryption.Algorithm;
			}
			else if ((_flags & FatFlags.Encrypted) == FatFlags.Encrypted)
				// encrypted without an encryption header means Zip 2.0 encryption
				_encryptionAlgorithm = EncryptionAlgorithm.Zip20;

			if (input.Position + _commentLength > maxPosition)
				throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Comment length refers beyond the valid position.", ArchiveProblemType.CorruptedArchive));
			_comment = input.ReadString(out _commentBytes, _commentLength, TextEncoding);
			// This is checked after the Zip64 override, so a nonzero Zip64 disk number is also
			// refused.
			if (_diskNumber > 0)
				throw new ZipException("Multidisk archives are not supported.", ArchiveProblemType.UnsupportedFeature);
			#endregion Read entry.....................................
		}

		public void MakeRealDirectory()
		{
			if (ItemType != ArchiveItemType.Directory)
				throw new ZipException("Cannot perform operation. Item is not a directory.", ArchiveProblemType.InternalError);

			// This passes false for virtualDirectory, so a real directory gets a Zip64 record only
			// when the offset needs one.
			MakeReal(false, CompressionMethod.NoCompression, 0, VersionSpec.Deflate, FileAttributes.Directory);
		}

		public void MakeReal(bool virtualDirectory, CompressionMethod compressionMethod, FatFlags flags, VersionSpec vNeeded, FileAttributes externalAttributes)
		{
			if (IsDeleted)
				throw new ZipException("Cannot perform operation. Item is deleted.", ArchiveProblemType.InternalError);

			if (IsRoot)
				throw new ZipException("Cannot perform operation. Item is root.", ArchiveProblemType.InternalError);

			if (IsReal)
				throw new ZipException("Cannot perform operation. Item is not virtual.", ArchiveProblemType.InternalError);

			// fill mandatory datetime properties.............
			if (_extraField.Timestamp == null)
			{
				_extraField.AddTimestamp();
			}

			if (_extraField.Timestamp.LastModification == null)
			{
				_extraField.Timestamp.LastModification = _fileModificationDateTime;
			}

			// Zip64 header - required for virtual directories or when the offset exceeds 32 bits
			if (virtualDirectory || _owner.EndOfCentralDir.CentralDirectoryOffset >= UInt32.MaxValue)
			{
				_extraField.AddZip64();
				EnsureVersionNeeded(VersionSpec.Zip64);

				if (virtualDirectory)
				{
					_extraField.Zip64.CompressedLength = 0;
					_extraField.Zip64.UncompressedLength = 0;
				}
				if (_owner.EndOfCentralDir.CentralDirectoryOffset >= UInt32.MaxValue)
				{
					_extraField.Zip64.LocalHeaderOffset = _owner.EndOfCentralDir.CentralDirectoryOffset;
				}
			}

			_versionSpecification = VersionSpec.Zip64;
			_versionMadeBy = ApplicationCode.MsDosOs2;
			EnsureVersionNeeded(vNeeded);
			// Every item made real here always carries the UTF-8 flag. That makes TextEncoding,
			// RawPathBytes and CommentBytes UTF-8 from now on, whatever flags the caller passes.
			_flags = flags | FatFlags.UnicodeTextEncoding;
			_compressionMethod = compressionMethod;
			_fileModificationUInt = FatDateTime.Encode(_fileModificationDateTime);
			// Until the flag above is set, TextEncoding returned Encoding.Default, so the byte
			// counts taken in the constructor may differ from UTF-8 counts. Path and comment
			// lengths must be recounted here, after the flag is set.
			int pathLength = TextEncoding.GetByteCount(_rawPath);
			if (pathLength > ushort.MaxValue)
				throw new PathTooLongException("Path is too long.");
			_rawPathLength = (ushort)pathLength;
			_extraFieldLength = _extraField.Length;
			_commentLength = (ushort)TextEncoding.GetByteCount(_comment);
			_externalAttributes = (uint)externalAttributes;
			// The item's data is appended at the current central directory offset, which the
			// central directory then moves past.
			_localHeaderOffset = _owner.EndOfCentralDir.CentralDirectoryOffset;
			_localHeader = new FatHeader(this);
			_localHeader.Initialize();
			_isReal = true;
			_changed = true;
			// A directory has no data, so its local header can be written immediately. It is
			// registered only when it already sits in the tree.
			if (ItemType == ArchiveItemType.Directory)
			{
				_localHeader.Rewrite();

				if (Node != null)
					_owner.Helper.RegisterItem(this);
			}
		}

		public void SetDataInfo(uint crc32, long compressedLength, long uncompressedLength)
		{
			_crc32 = crc32;
			_compressedLength = compressedLength;
			_uncompressedLength = uncompressedLength;
			if (_extraField.Zip64 != null)
			{
				_extraField.Zip64.CompressedLength = compressedLength;
				_extraField.Zip64.UncompressedLength = uncompressedLength;
			}
			else
			{
				// Even exactly uint.MaxValue (4,294,967,295) is rejected, because that value in
				// the 32-bit field means "see the Zip64 record".
				if (compressedLength >= UInt32.MaxValue)
					throw new ZipException("Cannot perform operation. Item should be in ZIP64 format.", ArchiveProblemType.InternalError);
				if (uncompressedLength >= UInt32.MaxValue)
					throw new ZipException("Cannot perform operation. Item should be in ZIP64 format.", ArchiveProblemType.InternalError);
			}
			_localHeader.UpdateLengths();	// update local header too
		}

		public void SetEncryption(EncryptionAlgorithm algorithm, int strength, CompressionMethod storedComressionMethod, CompressionMethod finalCompressionMethod)
		{
			// Zip 2.0 encryption also sets the data-descriptor flag.
			if (algorithm == EncryptionAlgorithm.Zip20)
				_flags |= FatFlags.DataDescriptorAfter;
			_flags |= FatFlags.Encrypted;

			// The header holds the final method. The method used before encryption goes into the
			// encryption record and is what ActualCompressionMethod reports.
			_compressionMethod = finalCompressionMethod;

			_encryptionAlgorithm = algorithm;
			_extraField.SetEncryption(algorithm, strength, storedComressionMethod);
			_extraFieldLength = _extraField.Length;
			_localHeader.SetEncryption(_extraField);
		}

		/// <summary>
		/// Overwrites the header at its recorded position. Use this only when the header length is
		/// unchanged, or the following header gets overwritten.
		/// </summary>
		public void Rewrite()
		{
			_owner.BaseStream.Seek(_position, SeekOrigin.Begin);
			WriteHeader();
		}

		/// <summary>
		/// Writes at the current stream position and records it, so later Rewrite calls return
		/// here.
		/// </summary>
		public void Write()
		{
			_position = _owner.BaseStream.Position;
			WriteHeader();
		}

		private void WriteHeader()
		{
			if (!IsReal)
				throw new ZipException("Cannot perform operation. Item is virtual.", ArchiveProblemType.InternalError);

			var output = _owner.BaseStream;
			output.WriteUInt32(Signature);
			output.WriteByte((byte)_versionSpecification);
			output.WriteByte((byte)_versionMadeBy);
			output.WriteUInt16((ushort)_versionNeeded);
			output.WriteUInt16((ushort)_flags);
			output.WriteUInt16((ushort)_compressionMethod);
			output.WriteUInt32(_fileModificationUInt);
			output.WriteUInt32(_crc32);
			output.WriteUInt32(CompressedLength32);
			output.WriteUInt32(UncompressedLength32);
			output.WriteUInt16(_rawPathLength);
			output.WriteUInt16(_extraFieldLength);
			output.WriteUInt16(_commentLength);
			output.WriteUInt16((ushort)_diskNumber);
			output.WriteUInt16(_internalAttributes);
			output.WriteUInt32(_externalAttributes);
			output.WriteUInt32(LocalHeaderOffset32);
			// Exactly RawPathLength bytes are written. _rawPathLength must match the encoded path,
			// or the header becomes misaligned.
			output.Write(RawPathBytes, 0, RawPathLength);
			if (_extraFieldLength > 0)
			{
				_extraField.Write(output);
			}
			if (_commentLength > 0)
			{
				output.Write(CommentBytes, 0, _commentLength);
			}
			_changed = false;
		}

		#region Local header accessors

		/// <summary>
		/// Gets a value indicating whether the local header was changed since the last write.
		/// </summary>
		/// <value><c>True</c> if the properties were changed; otherwise, <c>False</c>.</value>
		public bool IsLocalHeaderChanged
		{
			get { return _localHeader.IsChanged; }
		}

		/// <summary>
		/// Gets a value indicating whether data descriptor is used.
		/// </summary>
		/// <value><c>True</c> if data descriptor is used; otherwise, <c>False</c>.</value>
		public bool HasDataDescriptor
		{
			get { return _localHeader.HasDataDescriptor; }
		}

		/// <summary>
		/// Gets the path length of the current <see cref="FatHeader"/>.
		/// </summary>
		/// <value>The path length of the current <see cref="FatHeader"/>.</value>
		public ushort LocalPathLength
		{
			get { return _localHeader.PathLength; }
		}

		/// <summary>
		/// Gets the byte length of the extra field in the current <see cref="FatHeader"/>.
		/// </summary>
		/// <value>The length of the extra field of current <see cref="FatHeader"/>.</value>
		public long LocalExtraFieldLength
		{
			get { return _localHeader.ExtraFieldLength; }
		}

		/// <summary>
		/// Gets the offset of local header from the start position of the archive.
		/// </summary>
		/// <value>The local header offset.</value>
		public long LocalHeaderStartOffset
		{
			get { return _localHeader.HeaderOffset; }
		}

		/// <summary>
		/// Gets the position of the item data.
		/// </summary>
		/// <value>The position of the item data.</value>
		public long DataOffset
		{
			get { return _localHeader.DataOffset; }
		}

		/// <summary>
		/// Gets the CRC value of the local header.
		/// </summary>
		/// <value>The CRC value.</value>
		public long LocalCrc32
		{
			get { return _localHeader.Crc32; }
		}

		/// <summary>
		/// Gets the compressed data size of the local header.
		/// </summary>
		/// <value>Size of the compressed data.</value>
		public long LocalCompressedLength
		{
			get { return _localHeader.CompressedLength; }
		}

		/// <summary>
		/// Gets the stored position of the local header.
		/// </summary>
		/// <value>The stored position.</value>
		public long LocalPositionMemory
		{
			get { return _localHeader.PositionMemory; }
		}

		/// <summary>
		/// Gets the position of the end of the actual data.
		/// </summary>
		/// <value>The actual data end pos.</value>
		public long DataEnd
		{
			get { return _localHeader.DataEnd; }
		}

		/// <summary>
		/// Gets the compression method stored in the local header.
		/// </summary>
		/// <value>
		/// The compression method of the local header.
		/// </value>
		public long LocalCompressionMethod
		{
			get { return _localHeader.CompressionMethod; }
		}

		/// <summary>
		/// Gets the 1980-ZIP based modification date and time stored in the local header.
		/// </summary>
		/// <value>Modification timestamp.</value>
		public long LocalModificationTime
		{
			get { return _localHeader.ModificationTime; }
		}

		/// <summary>
		/// Gets the length of the current <see cref="FatHeader"/>.
		/// </summary>
		/// <value>The local header length.</value>
		public long LocalHeaderLength
		{
			get { return _localHeader.HeaderLength; }
		}

		/// <summary>
		/// Gets the absolute position of the local header in <see cref="ZipArchiveEx.BaseStream"/>.
		/// </summary>
		/// <value>The position.</value>
		public long LocalHeaderPosition
		{
			get { return _localHeader.Position; }
		}

		/// <summary>
		/// Returns true only when the Zip64 offset field was added or removed, that is, when the
		/// extra field's size changed. The caller then needs to lay out the headers again.
		/// </summary>
		public bool SetLocalHeaderOffset(long newLocalHeaderOffset)
		{
			// The stored position is absolute in the stream, while _localHeaderOffset stays
			// relative to the archive start.
			_localHeader.PositionMemory = _owner.EndOfCentralDir.ArchiveStartPosition + newLocalHeaderOffset;
			_localHeaderOffset = newLocalHeaderOffset;
			// Offsets below uint.MaxValue fit the 32-bit field, so any Zip64 offset entry is
			// dropped. Offsets at or above it need one.
			if (newLocalHeaderOffset < UInt32.MaxValue)
			{
				if (_extraField.Zip64 != null)
				{
					var retVal = _extraField.Zip64.LocalHeaderOffset.HasValue;
					_extraField.Zip64.LocalHeaderOffset = null;
					_extraFieldLength = _extraField.Length;
					return retVal;
				}
				return false;
			}

			if (_extraField.Zip64 == null)
			{
				_extraField.AddZip64();
				EnsureVersionNeeded(VersionSpec.Zip64);
			}
			var result = !_extraField.Zip64.LocalHeaderOffset.HasValue;
			_extraField.Zip64.LocalHeaderOffset = newLocalHeaderOffset;
			_extraFieldLength = _extraField.Length;
			return result;
		}

		/// <summary>
		/// Updates the fields in the header only if needed.
		/// </summary>
		public bool UpdateIfNeeded()
		{
			var retVal = _localHeader.UpdateIfNeeded();
			// This clears the data-descriptor flag in the central header when the local header no
			// longer has it. XOR acts as a clear because the bit is known to be set.
			if ((_localHeader.Flags & FatFlags.DataDescriptorAfter) == 0 && (_flags & FatFlags.DataDescriptorAfter) != 0)
			{
				_flags ^= FatFlags.DataDescriptorAfter;
				_changed = true;
			}
			return (retVal || _changed);
		}

		public void LoadLocalHeader(long localHeaderOffset)
		{
			_localHeader = new FatHeader(this);
			_localHeader.Load(localHeaderOffset);
		}

		/// <summary>
		/// Overwrite the local header in the archive.
		/// </summary>
		public void RewriteLocalHeader()
		{
			_localHeader.Rewrite();
		}

		/// <summary>
		/// Rewrites the local header only if needed.
		/// </summary>
		public void RewriteLocalHeaderIfNeeded()
		{
			_localHeader.RewriteIfNeeded();
		}

		/// <summary>
		/// Updates the actual data end.
		/// </summary>
		public void UpdateDataEnd(long a, long o)
		{
			_localHeader.UpdateDataEnd(a, o);
		}

		/// <summary>
		/// Seeks the stream to the start of Actual data.
		/// </summary>
		public void SeekToData()
		{
			_owner.BaseStream.Seek(_localHeader.DataOffset, SeekOrigin.Begin);
		}

		/// <summary>
		/// Gets the remaining space between this FAT Entry and next one.
		/// </summary>
		/// <value>The unused space.</value>
		public long UnusedSpace
		{
			// The result depends on the current stream position, so the stream must sit where the
			// caller's data ends.
			get { return _localHeader.NextHeaderPosition - _owner.BaseStream.Position; }
		}
		#endregion Local header accessors

		/// <summary>
		/// Items sort by local header offset, that is, in the physical order of their data in the
		/// archive.
		/// </summary>
		public int CompareTo(ZipItem other)
		{
			return LocalHeaderOffset.CompareTo(other.LocalHeaderOffset);
		}

		/// <summary>
		/// Returns a <see cref="T:System.String"/> that represents the current <see cref="ZipItem"/>.
		/// </summary>
		/// <returns>
		/// A <see cref="T:System.String"/> that represents the current <see cref="ZipItem"/>.
		/// </returns>
		public override string ToString()
		{
			return _rawPath;
		}

        #region IFatEntity Members...........................

        /// <summary>
        /// Always true here, which marks this entity as a central directory entry.
        /// </summary>
        bool IFatEntity.IsCentralDirectoryEntry
        {
            get { return true; }
        }

        uint IFatEntity.CompressedLength
        {
            get { return CompressedLength32; }
        }

        uint IFatEntity.UncompressedLength
        {
            get { return UncompressedLength32; }
        }

        uint IFatEntity.LocalHeaderOffset
        {
            get { return LocalHeaderOffset32; }
        }

        ushort IFatEntity.DiskNumber
        {
            get { return (ushort)_diskNumber; }
        }

        #endregion IFatEntity Members........................


		#region Local copies
		/// <summary>
		/// Minimum size of this header.
		/// </summary>
		public const uint MinHeaderLength = 46;

		public const uint Signature = 0x02014B50;

		// BEGINNING OF HEADER FORMAT
		/// <summary>
		/// Genuine Version of the software that compiled the content of this file.
		/// </summary>
		private VersionSpec _versionSpecification;

		/// <summary>
		/// Type of the OS - file system.
		/// </summary>
		private ApplicationCode _versionMadeBy;

		/// <summary>
		/// Length of current "Extra field" (bytes)
		/// </summary>
		private ushort _extraFieldLength;

		/// <summary>
		/// Length of current "Comment field" (bytes)
		/// </summary>
		private ushort _commentLength;

		/// <summary>
		/// Disc number for this item.
		/// </summary>
		/// <value>
		/// The disc number for this item if the zip file is split into multiple disc files.
		/// This field indicates which disc this entry belongs to.
		/// </value>
		private uint _diskNumber;

		/// <summary>
		/// Internal file attributes.
		/// </summary>
		private ushort _internalAttributes;

		/// <summary>
		/// External file attributes.
		/// </summary>
		private uint _externalAttributes;

		// block of extra fields (global)...............................
		/// <summary>
		/// Extra field (Global).
		/// </summary>
		/// <remarks>
		/// This fields holds various information like encryption version,
		/// data entry size, modification time and more.
		/// </remarks>
		private ExtraField _extraField;
		#endregion Local copies
	}
}

namespace ZipArchiving
{
	using System;
	using System.IO;
	using System.Text;
	using Rebex.IO.Compression;

	/// <summary>
	/// Represents Zip64 central archive item.
	/// </summary>
	internal class ZipItem2 : IZipEntryInfo, IComparable < ZipItem2 >
	{
#pragma warning disable 1591
		public const uint CentralHeaderSignature = 0x02014b50;
		public const uint CentralHeaderFixedLength = 46;
#pragma warning restore

		#region Private Members

		// --- Central fixed header ---

		/// <summary>
		/// ZIP version made by.
		/// </summary>
		private VersionNeeded fromVersion;

		/// <summary>
		/// Operating system of origin.
		/// </summary>
		private Method fromSystem;

		/// <summary>
		/// ZIP version needed to extract.
		/// </summary>
		private VersionNeeded needToExtractVersion;

		/// <summary>
		/// General purpose bit flag.
		/// </summary>
		private GeneralFlags flags;

		/// <summary>
		/// Original compression method.
		/// </summary>
		private CompressionMethod method;

		/// <summary>
		/// Last modification time.
		/// </summary>
		private uint dosTimestamp;

		/// <summary>
		/// Decompressed CRC value.
		/// </summary>
		private uint crc;

		/// <summary>
		/// Compressed size.
		/// </summary>
		private long compressedLength;

		/// <summary>
		/// Decompressed size.
		/// </summary>
		private long decompressedLength;

		/// <summary>
		/// Filename length.
		/// </summary>
		private ushort filenameLength;

		/// <summary>
		/// Extra field length.
		/// </summary>
		private ushort extraFieldLength;

		/// <summary>
		/// Comment length.
		/// </summary>
		private ushort commentLength;

		/// <summary>
		/// Zip Archive diskNumber.
		/// </summary>
		private uint diskNumber;

		/// <summary>
		/// Internal attributes.
		/// </summary>
		private ushort internalAttributes;

		/// <summary>
		/// ZIP Attributes.
		/// </summary>
		private uint attributes;

		/// <summary>
		/// Offset of Local Header.
		/// </summary>
		private long localHeaderOffset;

		/// <summary>
		/// Contains the extra data.
		/// </summary>
		private ExtraFieldSet extraFields;

		public ItemTree.TreeNode itemObserver;

		private ArchiveContainer centralFolder;

		private long headerPosition;

		private bool isDirty;

		private bool isDeleted;

		private bool isNewItem;

		private bool isRoot;

		/// <summary>
		/// Parsed archive item type.
		/// </summary>
		private ArchiveItemType parsedType;

		/// <summary>
		/// Last modification time.
		/// </summary>
		private DateTime lastModification;

		// --- Variable data ---

		/// <summary>
		/// Zip file path (directory or name).
		/// </summary>
		private string path;

		/// <summary>
		/// Raw path bytes.
		/// </summary>
		private byte[] pathRaw;

		/// <summary>
		/// (ZIP-Compatible File) path in the archive.
		/// </summary>
		private string zipPath;

		private string localPath;

		private string zipUnixPath;

		private string localUnixPath;

		/// <summary>
		/// File Comment.
		/// </summary>
		private string comment;

		/// <summary>
		/// File Comment raw.
		/// </summary>
		private byte[] commentRaw;

		private LocalFileHeader localHeader;

		private EncryptionAlgorithm encryption;

		#endregion

		#region Public Members

		/// <summary>
		/// Gets Zip archive extra fields.
		/// </summary>
		public ExtraFieldSet ExtraFields
		{
			get
			{
				return extraFields;
			}
		}

		/// <summary>
		/// Gets the archive container.
		/// </summary>
		public ArchiveContainer Archive
		{
			get
			{
				return centralFolder;
			}
		}

		/// <summary>
		/// Gets the encoding of the path and comment.
		/// </summary>
		public Encoding TextEncoding
		{
			get
			{
				// Flags decide how the path and comment bytes are decoded and encoded. The cached
				// byte arrays follow the encoding in effect when they were built.
				if ((flags & GeneralFlags.Utf8) == 0)
					// use CP437
					return ZipArchiveOptions.DefaultEncoding;
				else
					// use UTF8
					return Encoding.UTF8;
			}
		}

		/// <summary>
		/// Gets the full size of central item (sum of all parts).
		/// </summary>
		public uint HeaderLength
		{
			get
			{
				return CentralHeaderFixedLength + this.filenameLength + this.extraFieldLength + this.commentLength;
			}
		}

		/// <summary>
		/// Gets length of compressed data.
		/// </summary>
		public long CompressedSize
		{
			get { return this.compressedLength; }
		}

		/// <summary>
		/// Gets length of uncompressed data.
		/// </summary>
		public long UncompressedSize
		{
			get { return this.decompressedLength; }
		}

		/// <summary>
		/// Gets offset of the local header.
		/// </summary>
		public long LocalHeaderOffset2
		{
			get { return this.localHeaderOffset; }
		}

		private bool IsRealZip64Required
		{
			get
			{
				return (null != extraFields && null != extraFields.Zip64Data);
			}
		}

		private uint CompressedLengthZip64
		{
			get
			{
				// If the Zip64 extra field holds this value, the 32-bit header field gets the
				// 0xFFFFFFFF marker and readers take the real value from the extra field.
				// Otherwise the long is truncated to 32 bits, so it must already fit.
				if (!IsRealZip64Required || null == extraFields.Zip64Data.CompressedLength)
					return (uint)this.compressedLength;
				else
					return unchecked((uint)-1);
			}
		}

		private uint UncompressedLengthZip64
		{
			get
			{
				if (!IsRealZip64Required || null == extraFields.Zip64Data.UncompressedLength)
					return (uint)this.decompressedLength;
				else
					return unchecked((uint)-1);
			}
		}

		private uint LocalHeaderOffsetZip64
		{
			get
			{
				if (!IsRealZip64Required || null == extraFields.Zip64Data.LocalHeaderOffset)
					return (uint)this.localHeaderOffset;
				else
					return unchecked((uint)-1);
			}
		}

		/// <summary>
		/// Gets whether the file is encrypted.
		/// </summary>
		public bool IsEncrypted
		{
			get
			{
				return (flags & GeneralFlags.Encrypted) != 0 || null != extraFields && null != extraFields.AesData;
			}
		}

		public EncryptionAlgorithm EncryptionAlgorithm
		{
			get { return this.encryption; }
		}

		/// <summary>
		/// Gets the version of the encryption extra field.
		/// </summary>
		public ushort EncryptionVersion
		{
			get
			{
				if (!IsEncrypted)
					throw new ZipException("Cannot perform operation. File is not encrypted.", ArchiveProblemType.InternalError);
				return extraFields.AesData.Version;
			}
		}

		/// <summary>
		/// Gets the general purpose flags.
		/// </summary>
		public GeneralFlags GeneralFlagsValue
		{
			get
			{
				return flags;
			}
		}

		/// <summary>
		/// Gets the compression method stored in the header.
		/// </summary>
		public CompressionMethod CompressionMethod
		{
			get
			{
				return this.method;
			}
		}

		/// <summary>
		/// Gets the compression method actually used for the data.
		/// </summary>
		public CompressionMethod EffectiveCompressionMethod
		{
			get
			{
				if (!IsEncrypted || null == extraFields.AesData)
					return method;
				else
					return extraFields.AesData.Method;
			}
		}

		/// <summary>
		/// Gets the DOS timestamp.
		/// </summary>
		public uint DosTime
		{
			get { return this.dosTimestamp; }
		}

		/// <summary>
		/// Gets the CRC.
		/// </summary>
		public uint Crc32
		{
			get { return this.crc; }
		}

		/// <summary>
		/// Gets the filename length.
		/// </summary>
		public ushort FileNameLength
		{
			get { return this.filenameLength; }
		}

		/// <summary>
		/// Gets the version needed to extract.
		/// </summary>
		public VersionNeeded VersionNeeded
		{
			get { return this.needToExtractVersion; }
		}

		private void RaiseVersionNeeded(VersionNeeded version)
		{
			// The needed version only ever rises, never falls.
			if (version > this.needToExtractVersion)
				this.needToExtractVersion = version;
		}

		public bool IsNewItem
		{
			get { return this.isNewItem; }
		}

		public bool IsRootItem
		{
			get { return this.isRoot; }
		}

		public bool IsDirty
		{
			get { return this.isDirty; }
		}

		public long HeaderPosition
		{
			get { return this.headerPosition; }
		}

		public bool IsDeleted
		{
			get { return this.isDeleted; }
		}

		/// <summary>
		/// Clearing IsNewItem makes later attempts to write the header throw.
		/// </summary>
		public void MarkDeleted()
		{
			if (this.isDeleted)
				throw new ZipException("Cannot perform operation. Item is already deleted.", ArchiveProblemType.InternalError);
			this.isDeleted = true;
			this.isNewItem = false;
		}

		/// <summary>
		/// Parse item type.
		/// </summary>
		public ArchiveItemType ItemType
		{
			get
			{
				// A parsedType of zero means the type has not been determined yet. The result is
				// computed once and cached.
				if (parsedType == 0)
				{
					// check for unknown versions
					if ((ushort)needToExtractVersion > 63)
					{
						parsedType = ArchiveItemType.Unknown;
						return parsedType;
					}

					// try guess it
					switch (this.needToExtractVersion)
					{
						case VersionNeeded.Version10:
						case VersionNeeded.Version20Alt:
							// Only a zero-size, zero-CRC, stored entry whose path ends in a
							// separator counts as a directory. A backslash counts only when
							// backslashes are allowed by the archive options.
							if (0 == this.compressedLength && 0 == this.decompressedLength && 0 == this.method && 0 == this.crc)
							{
								if (path.EndsWith("/", StringComparison.Ordinal) || centralFolder.Archive.Options.AllowWriteBackslashes && path.EndsWith("\\", StringComparison.Ordinal))
									parsedType = ArchiveItemType.Directory;
								else
									parsedType = ArchiveItemType.File;
							}
							else
							{
								parsedType = ArchiveItemType.File;
							}
							break;

						case VersionNeeded.Version11:
						case VersionNeeded.Version27:
						case VersionNeeded.Version62:
							parsedType = ArchiveItemType.Unknown;
							break;

						default:
							parsedType = ArchiveItemType.File;
							break;
					}
				}
				return this.parsedType;
			}
		}

		/// <summary>
		/// Gets the file attributes.
		/// </summary>
		public FileAttributes Attributes
		{
			get
			{
				if (this.fromSystem == Method.MsDos)
					return (FileAttributes)this.attributes;
				else
					return 0;
			}
		}

		private void SetCommonHeaderNeedsUpdate(bool sizeChanged, uint positionOffset)
		{
			// With immediate updates, a change in record size forces the following records to be
			// relocated and all headers to be flushed. A same-size change is rewritten in place.
			// Either way the local header is written afterwards to match.
			if (this.centralFolder.Archive.ImmediateUpdates)
			{
				if (sizeChanged)
				{
					// need to update local header spaces too but we can do it at last, we just force it
					this.centralFolder.Entries.ItemSpaceNeedUpdate(this, sizeChanged, positionOffset);
					this.centralFolder.Entries.Flush(Stage.Headers);
				}
				else
				{
					this.RewriteHeader();
				}
				this.localHeader.WriteLocalHeader();
				return;
			}

			// save metadata for future update
			centralFolder.Entries.ItemSpaceNeedUpdate(this, sizeChanged, positionOffset);
			this.isDirty = true;
		}

		private void UpdateExtraFieldLengthRaw()
		{
			uint offset = 0;

			bool isSizeChanged = this.extraFieldLength != extraFields.ExtraLength;

			if (isSizeChanged)
			{
				// This is the header length before the change is applied, which callers use as the
				// old record size. For example, 46 fixed bytes plus a 10-byte name and no extra
				// field or comment give 56.
				offset = this.HeaderLength;

				// update extraFieldLength
				this.extraFieldLength = (ushort)extraFields.ExtraLength;
			}

			SetCommonHeaderNeedsUpdate(isSizeChanged, offset);
		}

		/// <summary>
		/// Gets or sets the last modification time.
		/// </summary>
		public DateTime LastWriteTime
		{
			get
			{
				return this.lastModification;
			}
			set
			{
				// The modification time and the timestamp extra field are always updated. The DOS
				// timestamp and local header are changed only when IsNewItem is true.
				if (this.lastModification == value)
					return;
				this.lastModification = value;

				if (null == extraFields.TimestampData)
				{
					extraFields.AddTimestampField();
				}

				extraFields.TimestampData.LastModification = value;

				if (!this.IsNewItem)
					return;
				this.dosTimestamp = ZipArchiving.DosTime.ToDosTime(value);
				this.localHeader.SetModificationTime(value, this.DosTime);
				UpdateExtraFieldLengthRaw();
			}
		}

		/// <summary>
		/// Gets or sets the last access time.
		/// </summary>
		public DateTime? LastAccessTime
		{
			get
			{
				if (null == extraFields.TimestampData)
					return null;
				return extraFields.TimestampData.LastAccess;
			}
			set
			{
				if (null == extraFields.TimestampData)
				{
					extraFields.AddTimestampField();
				}

				// This setter creates the timestamp field before comparing values, so setting null
				// on an item without one still adds the field.
				if (extraFields.TimestampData.LastAccess == value)
					return;

				extraFields.TimestampData.LastAccess = value;

				if (!this.IsNewItem)
					return;

				this.localHeader.SetAccessTime(value);
				this.UpdateExtraFieldLengthRaw();
			}
		}

		/// <summary>
		/// Gets or sets the creation time.
		/// </summary>
		public DateTime? CreationTime
		{
			get
			{
				if (null == extraFields.TimestampData)
					return null;
				return extraFields.TimestampData.Creation;
			}
			set
			{
				if (null == extraFields.TimestampData)
				{
					extraFields.AddTimestampField();
				}

				if (extraFields.TimestampData.Creation == value)
					return;

				extraFields.TimestampData.Creation = value;

				if (!this.IsNewItem)
					return;

				this.localHeader.SetCreationTime(value);
				this.UpdateExtraFieldLengthRaw();
			}
		}

		/// <summary>
		/// Gets or sets file path in the archive.
		/// </summary>
		public string Path
		{
			get
			{
				return this.path;
			}
			set
			{
				// Directories keep the trailing '/' that the constructor added, so the new name
				// gets one too.
				if (ItemType == ArchiveItemType.Directory)
					value += '/';

				// The byte count uses the current TextEncoding, and names over 65535 bytes are
				// rejected because the length field is 16 bits.
				int requiredSize = TextEncoding.GetByteCount(value);

				if (requiredSize > ushort.MaxValue)
					throw new ZipException("Absolute path within the ZIP archive is too long.", ArchiveProblemType.InvalidPath);

				this.path = value;
				// Clearing these cached forms makes them rebuild from the new path the next time
				// they are read.
				this.pathRaw = null;
				this.zipPath = null;
				this.localPath = null;
				this.zipUnixPath = null;
				this.localUnixPath = null;

				if (!this.IsNewItem)
					return;

				this.localHeader.SetName(value, (ushort)requiredSize);

				uint offset = 0;

				bool isSizeChanged = this.filenameLength != requiredSize;

				if (isSizeChanged)
				{
					offset = this.HeaderLength;

					// update filenameLength
					this.filenameLength = (ushort)requiredSize;
				}

				SetCommonHeaderNeedsUpdate(isSizeChanged, offset);
			}
		}

		/// <summary>
		/// Gets raw path bytes in the item's encoding.
		/// </summary>
		public byte[] PathBytes
		{
			get
			{
				if (null == pathRaw)
					pathRaw = TextEncoding.GetBytes(path);
				return pathRaw;
			}
		}

		/// <summary>
		/// Gets Zip compatible local path.
		/// </summary>
		public string SanitizedPath
		{
			get
			{
				if (null == this.zipPath)
				{
					this.zipPath = PathSanitizer.Sanitize(centralFolder.Archive.Options, this.path, false);

					// When sanitizing leaves an empty path, "_" is used so that a usable
					// filesystem name still exists.
					if (this.zipPath.Length == 0 && this.centralFolder.Archive.Options.AllowMakeLocalFilesystemWarnings)
					{
						// zero path is invalid in filesystem
						this.zipPath = "_";
					}
				}
				return this.zipPath;
			}
		}

		/// <summary>
		/// Gets local path.
		/// </summary>
		public string SystemPath
		{
			get
			{
				if (null == localPath)
				{
					if (System.IO.Path.DirectorySeparatorChar == '/')
						localPath = SanitizedPath;
					else
						localPath = SanitizedPath.Replace('/', System.IO.Path.DirectorySeparatorChar);

					// Local paths always start with the separator. For example, "a/b" becomes
					// "\a\b" on Windows.
					if (localPath.Length > 0 && localPath[0] != System.IO.Path.DirectorySeparatorChar)
						localPath = System.IO.Path.DirectorySeparatorChar + localPath;
				}
				return localPath;
			}
		}

		/// <summary>
		/// Gets file-system-safe path.
		/// </summary>
		public string FileSystemSafeName
		{
			get
			{
				if (null == this.zipUnixPath)
				{
					this.zipUnixPath = PathSanitizer.MakeFileSystemSafe(centralFolder.Archive.Options, SanitizedPath);
				}
				return this.zipUnixPath;
			}
		}

		/// <summary>
		/// Gets Windows-compatible path.
		/// </summary>
		public string WindowsName
		{
			get
			{
				if (null == localUnixPath)
				{
					localUnixPath = PathSanitizer.ToWindowsName(SanitizedPath);
				}
				return localUnixPath;
			}
		}

		/// <summary>
		/// Gets or sets the Zip file comment.
		/// </summary>
		public string Comment
		{
			get
			{
				return this.comment;
			}
			set
			{
				// A null comment is stored as an empty string, so CommentBytes never encodes null.
				if (null == value)
					value = string.Empty;

				if (comment == value)
					return;

				int realCommentLength = TextEncoding.GetByteCount(value);
				// The comment length field is 16 bits, so comments longer than 65535 bytes in the
				// current encoding are rejected.
				if (realCommentLength > ushort.MaxValue)
					throw new ArgumentException("Comment is too long.", "value");
				comment = value;
				commentRaw = null;

				if (!this.IsNewItem)
					return;

				uint offset = 0;

				bool isSizeChanged = this.commentLength != realCommentLength;

				if (isSizeChanged)
				{
					offset = this.HeaderLength;

					// update commentLength
					this.commentLength = (ushort)realCommentLength;
				}

				SetCommonHeaderNeedsUpdate(isSizeChanged, offset);
			}
		}

		/// <summary>
		/// Gets raw comment in original encoding.
		/// </summary>
		public byte[] CommentBytes
		{
			get
			{
				if (null == commentRaw)
					commentRaw = TextEncoding.GetBytes(comment);
				return commentRaw;
			}
		}

		#endregion

		/// <summary>
		/// Creates new ZIP directory item without adding it to the archive.
		/// </summary>
		public static ZipItem2 CreateDirectoryInfo(ArchiveContainer owner, string name, ItemOptions options)
		{
			return new ZipItem2(owner, name, true, options);
		}

		internal static ZipItem2 CreateRootItem(ArchiveContainer owner)
		{
			ZipItem2 root = CreateDirectoryInfo(owner, string.Empty, new ItemOptions());
			// The root's paths are preset here so the cached getters never sanitize the empty
			// name.
			root.zipPath = root.zipUnixPath = String.Empty;
			root.localUnixPath = root.localPath = System.IO.Path.DirectorySeparatorChar.ToString();
			root.isRoot = true;
			return root;
		}


		/// <summary>
		/// Creates new ZIP directory item and adds it to the archive.
		/// </summary>
		public static ZipItem2 CreateAndAddDirectory(ArchiveContainer owner, string path, ItemOptions options)
		{
			path = PathSanitizer.Sanitize(owner.Archive.Options, path, false);

			ZipItem2 item = new ZipItem2(owner, path, true, options);

			item.AddAsDirectory();

			return item;
		}

		/// <summary>
		/// Creates new ZIP file item and adds it to the archive.
		/// </summary>
		public static ZipItem2 CreateNewItem(ArchiveContainer owner, string path, ConnectionMode zip64Mode, CompressionMethod compressionMethod, ItemOptions options, GeneralFlags encryptionType, VersionNeeded versionNeeded, FileAttributes attributes)
		{
			path = PathSanitizer.Sanitize(owner.Archive.Options, path, false);

			ZipItem2 item = new ZipItem2(owner, path, false, options);

			item.AddToArchive(zip64Mode, compressionMethod, encryptionType, versionNeeded, attributes);

			return item;
		}

		/// <summary>
		/// Creates new ZIP item not yet stored in the archive.
		/// </summary>
		private ZipItem2(ArchiveContainer owner, string path, bool isDirectory, ItemOptions options)
		{
			this.centralFolder = owner;

			if (isDirectory)
			{
				// force directory ending
				this.parsedType = ArchiveItemType.Directory;
				// Directory paths always end in '/'.
				this.path = path + '/';
			}
			else
			{
				this.parsedType = ArchiveItemType.File;
				this.path = path;
			}

			// encode strings
			int nameLen = TextEncoding.GetByteCount(this.path);

			// The name length field is 16 bits.
			if (nameLen > ushort.MaxValue)
				throw new PathTooLongException("Path is too long.");

			this.lastModification = options.Timestamp;

			// extra services
			this.extraFields = new ExtraFieldSet(this);

			this.comment = string.Empty;

			if (options.LastAccess.HasValue || options.Creation.HasValue)
			{
				extraFields.AddTimestampField();
				extraFields.TimestampData.LastAccess = options.LastAccess;
				extraFields.TimestampData.Creation = options.Creation;
			}
		}


		/// <summary>
		/// Loads ZIP item from its central header. Position is just after the signature.
		/// </summary>
		public ZipItem2(ArchiveContainer owner, long maxPosition)
		{
			ArchiveStream arch = owner.Stream;

			centralFolder = owner;

			isNewItem = true;

			// zip item started here
			this.headerPosition = arch.Position - sizeof(uint);

			// start reading ...
			this.fromVersion = (VersionNeeded)arch.ReadByte();
			this.fromSystem = (Method)arch.ReadByte();
			this.needToExtractVersion = (VersionNeeded)arch.ReadUInt16();
			this.flags = (GeneralFlags)arch.ReadUInt16();
			this.method = (CompressionMethod)arch.ReadUInt16();
			this.dosTimestamp = arch.ReadUInt32();
			if (!ZipArchiving.DosTime.TryGetDateTime(this.dosTimestamp, out this.lastModification))
			{
				throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Invalid DateTime.", ArchiveProblemType.CorruptedArchive));
			}
			this.crc = arch.ReadUInt32();
			this.compressedLength = arch.ReadUInt32();
			this.decompressedLength = arch.ReadUInt32();
			this.filenameLength = arch.ReadUInt16();
			this.extraFieldLength = arch.ReadUInt16();
			this.commentLength = arch.ReadUInt16();
			this.diskNumber = arch.ReadUInt16();
			this.internalAttributes = arch.ReadUInt16();
			this.attributes = arch.ReadUInt32();
			this.localHeaderOffset = arch.ReadUInt32();

			// central header fixed part read (used on save too)

			// filename is part of central header
			if (arch.Position + this.filenameLength > maxPosition)
				throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("File name length refers beyond the valid position.", ArchiveProblemType.CorruptedArchive));

			this.path = arch.ReadString(out this.pathRaw, this.filenameLength, this.TextEncoding);

			//  read central extra data
			if (arch.Position + this.extraFieldLength > maxPosition)
				throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Extra field length refers beyond the valid position.", ArchiveProblemType.CorruptedArchive));

			extraFields = new ExtraFieldSet(this, arch, this.extraFieldLength);

			// If zip64 is present, update real widths.
			if (null != extraFields.Zip64Data)
			{
				if (extraFields.Zip64Data.CompressedLength.HasValue)
					this.compressedLength = extraFields.Zip64Data.CompressedLength.Value;
				if (extraFields.Zip64Data.UncompressedLength.HasValue)
					this.decompressedLength = extraFields.Zip64Data.UncompressedLength.Value;
				if (extraFields.Zip64Data.LocalHeaderOffset.HasValue)
					this.localHeaderOffset = extraFields.Zip64Data.LocalHeaderOffset.Value;
				if (extraFields.Zip64Data.DiskNumber.HasValue)
					this.diskNumber = extraFields.Zip64Data.DiskNumber.Value;
			}
			if (null != extraFields.TimestampData)
			{
				if (extraFields.TimestampData.LastModification.HasValue)
					this.lastModification = extraFields.TimestampData.LastModification.Value;
			}
			if (null != extraFields.AesData)
			{
				this.encryption = extraFields.AesData.Algorithm;
			}
			else if ((flags & GeneralFlags.Encrypted) == GeneralFlags.Encrypted)
			{
				// legacy encryption
				this.encryption = EncryptionAlgorithm.Zip20;
			}

			// check header consistency
			if (this.method == 0 && !IsEncrypted && this.compressedLength != this.decompressedLength)
				throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Compressed length and uncompressed length differ although data is stored uncompressed.", ArchiveProblemType.CorruptedArchive));

			if (arch.Position + this.commentLength > maxPosition)
				throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Comment length refers beyond the valid position.", ArchiveProblemType.CorruptedArchive));

			// comment
			this.comment = arch.ReadString(out this.commentRaw, this.commentLength, this.TextEncoding);

			// The disk number is checked last, after the Zip64 field may have replaced it.
			if (diskNumber > 0)
				throw new ZipException("Multidisk archives are not supported.", ArchiveProblemType.UnsupportedFeature);
		}

		/// <summary>
		/// Adds this directory item to the archive.
		/// </summary>
		public void AddAsDirectory()
		{
			if (ItemType != ArchiveItemType.Directory)
				throw new ZipException("Cannot perform operation. Item is not a directory.", ArchiveProblemType.InternalError);

			AddToArchive(ConnectionMode.IfNecessary, CompressionMethod.NoCompression, GeneralFlags.None, VersionNeeded.Version20Alt, FileAttributes.Directory);
		}


		/// <summary>
		/// Adds this item to the archive.
		/// </summary>
		public void AddToArchive(ConnectionMode mode, CompressionMethod method, GeneralFlags encryptionType, VersionNeeded versionNeeded, FileAttributes attributes)
		{
			if (this.IsDeleted)
				throw new ZipException("Cannot perform operation. Item is deleted.", ArchiveProblemType.InternalError);

			if (this.IsRootItem)
				throw new ZipException("Cannot perform operation. Item is root.", ArchiveProblemType.InternalError);

			// An item can be added only once. After this call IsNewItem is true, so a second call
			// throws.
			if (this.IsNewItem)
				throw new ZipException("Cannot perform operation. Item is not virtual.", ArchiveProblemType.InternalError);

			// create extra fields we must
			if (extraFields.TimestampData == null)
				extraFields.AddTimestampField();

			if (!this.extraFields.TimestampData.LastModification.HasValue)
				this.extraFields.TimestampData.LastModification = this.lastModification;

			switch (mode)
			{
				case ConnectionMode.Never:
					// An offset of uint.MaxValue or more cannot be stored in the 32-bit offset
					// field, because 0xFFFFFFFF is reserved as the Zip64 marker.
					if (this.centralFolder.EndRecord.FileStartPosition >= uint.MaxValue)
						throw new ZipException("Unable to add file without the Zip64 extension (archive is too large).", ArchiveProblemType.OperationFailure);
					break;

				case ConnectionMode.Extended:
					this.extraFields.AddZip64Field();
					// Zero placeholders reserve the 8-byte size slots now, so SetSizes can later
					// store large sizes without growing the extra field.
					extraFields.Zip64Data.CompressedLength = 0;
					extraFields.Zip64Data.UncompressedLength = 0;

					RaiseVersionNeeded(VersionNeeded.Version45Alt);

					// The offset goes into the Zip64 field only when it overflows. Smaller offsets
					// stay in the 32-bit field.
					if (this.centralFolder.EndRecord.FileStartPosition >= uint.MaxValue)
						extraFields.Zip64Data.LocalHeaderOffset = this.centralFolder.EndRecord.FileStartPosition;
					break;

				case ConnectionMode.IfNecessary:
					if (this.centralFolder.EndRecord.FileStartPosition >= uint.MaxValue)
						goto case ConnectionMode.Extended;
					break;

				case ConnectionMode.Restricted:
					if (this.centralFolder.EndRecord.FileStartPosition >= uint.MaxValue)
						goto case ConnectionMode.Extended;

					// Only Restricted mode sets this flag. SetSizes needs it to add a Zip64 field
					// after the data is written, and throws if it is missing.
					this.extraFields.TimestampData.CopyToLocalHeaderLastModification = true;
					break;

				default:
					throw new ZipException("Invalid Zip64Mode.", ArchiveProblemType.InternalError);
			}

			// version made by and from system
			this.fromVersion = VersionNeeded.Version45Alt;
			this.fromSystem = Method.MsDos;

			// extract version
			this.RaiseVersionNeeded(versionNeeded);

			// The UTF-8 flag is always set on added items, so TextEncoding returns UTF-8 for them
			// from here on. The path and comment lengths below are counted with that encoding, not
			// the default one used for items that lack the flag.
			flags = (GeneralFlags)(encryptionType | GeneralFlags.Utf8);
			this.method = method;
			this.dosTimestamp = ZipArchiving.DosTime.ToDosTime(this.lastModification);

			// fileName length
			int nameLength = TextEncoding.GetByteCount(path);
			if (nameLength > ushort.MaxValue)
				throw new PathTooLongException("Path is too long.");
			filenameLength = (ushort)nameLength;

			// This reads the length after the timestamp and Zip64 fields have been added above.
			this.extraFieldLength = this.ExtraFields.ExtraLength;

			// comment length
			commentLength = (ushort)TextEncoding.GetByteCount(comment);

			// external attributes;
			this.attributes = (uint)attributes;

			// offset of local header
			this.localHeaderOffset = this.centralFolder.EndRecord.FileStartPosition;

			// The local header is built from the values set above, so it must be created after
			// them.
			localHeader = new LocalFileHeader(this);
			localHeader.InitializeFromCentralHeader();

			this.isNewItem = true;
			this.isDirty = true;

			// If this is directory created by user, write local header right now becausee user may
			// want to close this archive OR do updates after.
			if (ItemType == ArchiveItemType.Directory)
			{
				this.localHeader.WriteLocalHeader();

				// OnItemAdded is called only when an observer is attached.
				if (null != itemObserver)
					centralFolder.Entries.OnItemAdded(this);
			}
		}

		/// <summary>
		/// Updates CRC, compressed and uncompressed length.
		/// </summary>
		public void SetSizes(ConnectionMode mode, uint crc, long compressedLength, long uncompressedLength)
		{
			this.crc = crc;

			this.compressedLength = compressedLength;
			this.decompressedLength = uncompressedLength;

			// update header
			if (null != this.extraFields.Zip64Data)
			{
				// we already have it present (4b shortage)
				extraFields.Zip64Data.CompressedLength = compressedLength;
				extraFields.Zip64Data.UncompressedLength = uncompressedLength;
			}
			else if (compressedLength >= uint.MaxValue || uncompressedLength >= uint.MaxValue)
			{
				// we cannot add this because it is already present in local header
				if (mode == ConnectionMode.Never)
					throw new ZipException("Unable to add file without the Zip64 extension (file is too long).", ArchiveProblemType.OperationFailure);

				if (null == extraFields.TimestampData || !extraFields.TimestampData.CopyToLocalHeaderLastModification)
					throw new ZipException("Cannot perform operation. Item should be in Zip64 format.", ArchiveProblemType.InternalError);

				// we must copy NTFS to local header for proper extra field lenght
				extraFields.TimestampData.CopyToLocalHeaderLastModification = false;

				// we have Zip64 already updated in local header
				extraFields.AddZip64Field();
				extraFields.Zip64Data.CompressedLength = compressedLength;
				extraFields.Zip64Data.UncompressedLength = uncompressedLength;

				// update header
				this.extraFieldLength = this.ExtraFields.ExtraLength;

				this.RaiseVersionNeeded(VersionNeeded.Version45Alt);
			}

			this.localHeader.UpdateSizes();
		}

		/// <summary>
		/// Updates encryption-related items.
		/// </summary>
		public void SetEncryption(EncryptionAlgorithm algorithm, int keyLength, CompressionMethod method, CompressionMethod realMethod)
		{
			// set encryption flag
			if (algorithm == EncryptionAlgorithm.Zip20)
				this.flags |= GeneralFlags.DataDescriptor;
			this.flags |= GeneralFlags.Encrypted;

			// The header keeps realMethod, while the method argument goes into the AES extra
			// field, where EffectiveCompressionMethod reads it.
			this.method = realMethod;
			this.encryption = algorithm;

			extraFields.SetAesEncryption(algorithm, keyLength, method);
			// Adding AES data changes the extra field length, so the stored length is refreshed
			// before the local header is marked.
			extraFieldLength = extraFields.ExtraLength;
			localHeader.MarkAsDataDescriptorItem(extraFields);
		}

		/// <summary>
		/// Rewrites the central header at its original position.
		/// </summary>
		public void RewriteHeader()
		{
			this.centralFolder.Stream.Seek(headerPosition, SeekOrigin.Begin);
			this.UpdateCommonHeaderHereInternal();
		}

		public void CaptureHeaderPosition()
		{
			headerPosition = centralFolder.Stream.Position;
			this.UpdateCommonHeaderHereInternal();
		}

		/// <summary>
		/// Writes the central header at the current position.
		/// </summary>
		private void UpdateCommonHeaderHereInternal()
		{
			if (!IsNewItem)
				throw new ZipException("Cannot perform operation. Item is virtual.", ArchiveProblemType.InternalError);

			// The stored lengths must match the actual bytes and the extra field length. A
			// mismatch would write a record whose length fields disagree with its contents, so it
			// throws before anything is written.
			if (filenameLength != this.PathBytes.Length)
				throw new ZipException("Cannot perform operation. Unexpected path length.", ArchiveProblemType.InternalError);

			if (extraFieldLength != extraFields.ExtraLength)
				throw new ZipException("Cannot perform operation. Unexpected extra field length.", ArchiveProblemType.InternalError);

			if (commentLength != this.CommentBytes.Length)
				throw new ZipException("Cannot perform operation. Unexpected comment length.", ArchiveProblemType.InternalError);

			ArchiveStream arch = this.centralFolder.Stream;

			// write header
			arch.WriteUInt32(CentralHeaderSignature);

			arch.WriteByte((byte)fromVersion);
			arch.WriteByte((byte)fromSystem);
			arch.WriteUInt16((ushort)needToExtractVersion);
			arch.WriteUInt16((ushort)this.flags);
			arch.WriteUInt16((ushort)this.method);
			arch.WriteUInt32(dosTimestamp);
			arch.WriteUInt32(crc);
			arch.WriteUInt32(CompressedLengthZip64);
			arch.WriteUInt32(UncompressedLengthZip64);
			arch.WriteUInt16(filenameLength);
			arch.WriteUInt16(extraFieldLength);
			arch.WriteUInt16(commentLength);
			arch.WriteUInt16((ushort)diskNumber);
			arch.WriteUInt16(internalAttributes);
			arch.WriteUInt32(attributes);
			arch.WriteUInt32(LocalHeaderOffsetZip64);

			// write data
			arch.Write(this.PathBytes, 0, filenameLength);
			// The variable parts are written in the order that the three length fields above
			// describe: name, extra field, comment.
			if (extraFieldLength > 0)
				extraFields.WriteTo(arch);
			if (commentLength > 0)
				arch.Write(this.CommentBytes, 0, commentLength);

			// Once the record is written, the item is no longer marked as needing a rewrite.
			isDirty = false;
		}


		#region Large file access

		public bool IsDataDirty
		{
			get
			{
				return localHeader.HasChanges;
			}
		}

		public bool HasDataDescriptor
		{
			get
			{
				return localHeader.IsRelocated;
			}
		}

		public ushort DataVersion
		{
			get
			{
				return localHeader.NameLength;
			}
		}

		public long DataStartOffset
		{
			get
			{
				return localHeader.DataLength;
			}
		}

		public long DataEndOffset
		{
			get
			{
				return localHeader.LocalHeaderStart;
			}
		}

		public long DataPosition
		{
			get
			{
				return localHeader.HeaderEnd;
			}
		}

		public long PackedDataLength
		{
			get
			{
				return localHeader.EntryEnd;
			}
		}

		public long DataWriteOffset
		{
			get
			{
				return localHeader.LocalEntryLength;
			}
		}

		public long DataWriterLength
		{
			get
			{
				return localHeader.OriginalOffset;
			}
		}

		public long DataTailOffset
		{
			get
			{
				return localHeader.OriginalDataStart;
			}
		}

		public long DescriptorOffset
		{
			get
			{
				return localHeader.OriginalEntryEnd;
			}
		}

		public long DescriptorLength
		{
			get
			{
				return localHeader.EntryLength;
			}
		}

		public long DataLimit
		{
			get
			{
				return localHeader.HeaderLength;
			}
		}

		public long RemainingDataLength
		{
			get
			{
				return localHeader.LocalHeaderLength;
			}
		}

		/// <summary>
		/// Sets new local header offset. Returns whether the Zip64 local header offset changed.
		/// </summary>
		public bool SetLocalHeaderOffset(long newStreamStart)
		{
			// The local header keeps an absolute stream position, while the central record keeps
			// the position relative to ArchiveStart. For example, ArchiveStart 100 and
			// newStreamStart 50 give an absolute position of 150 and a stored offset of 50.
			this.localHeader.OriginalOffset = centralFolder.EndRecord.ArchiveStart + newStreamStart;
			this.localHeaderOffset = newStreamStart;

			// Below the limit, any Zip64 offset is dropped. The return value is true only if an
			// offset was there, which tells the caller the record layout changed.
			if (newStreamStart < uint.MaxValue)
			{
				// check if we changed to overflowed value
				if (null != extraFields.Zip64Data)
				{
					bool wasOverflowed = extraFields.Zip64Data.LocalHeaderOffset.HasValue;
					extraFields.Zip64Data.LocalHeaderOffset = null;
					this.extraFieldLength = ExtraFields.ExtraLength;
					return wasOverflowed;
				}
				return false;
			}

			if (null == extraFields.Zip64Data)
			{
				extraFields.AddZip64Field();
				this.RaiseVersionNeeded(VersionNeeded.Version45Alt);
			}

			// check if we should make it overflow
			bool firstOverflow = (null == extraFields.Zip64Data.LocalHeaderOffset);

			// make it overflow
			extraFields.Zip64Data.LocalHeaderOffset = newStreamStart;
			this.extraFieldLength = ExtraFields.ExtraLength;
			return firstOverflow;
		}

		/// <summary>
		/// Applies pending local header changes and clears the data descriptor flag when no longer used.
		/// </summary>
		public bool UpdateDataDescriptorFlag()
		{
			bool changed = this.localHeader.ApplyPendingChanges();

			if ((this.localHeader.Flags & GeneralFlags.DataDescriptor) == 0 && (this.flags & GeneralFlags.DataDescriptor) != 0)
			{
				// The flag is known to be set at this point, so XOR clears it. It is cleared only
				// once the local header no longer carries it.
				this.flags ^= GeneralFlags.DataDescriptor;
				this.isDirty = true;
			}

			return this.isDirty || changed;
		}

		public void PrepareDataWriter(long position)
		{
			localHeader = new LocalFileHeader(this);
			localHeader.ReadLocalHeader(position);
		}

		public void CompleteData()
		{
			localHeader.WriteLocalHeader();
		}

		public void FlushData()
		{
			localHeader.WriteDataDescriptor();
		}

		public void SetDataSizes(long sourceOffset, long targetOffset)
		{
			localHeader.MoveTo(sourceOffset, targetOffset);
		}

		public void SeekToDataEnd()
		{
			centralFolder.Stream.Seek(localHeader.HeaderEnd, SeekOrigin.Begin);
		}

		public long RemainingBytes
		{
			get
			{
				// This is the number of bytes between the current stream position and the data end
				// recorded by the local header.
				return localHeader.DataEnd - this.centralFolder.Stream.Position;
			}
		}

		#endregion

		public int CompareTo(ZipItem2 other)
		{
			// Items sort by local header offset, which matches their order in the archive.
			return LocalHeaderOffset2.CompareTo(other.LocalHeaderOffset2);
		}

		public override string ToString()
		{
			return path;
		}

		bool IZipEntryInfo.IsZip64
		{
			get
			{
				// This class always reports Zip64, whether or not a Zip64 field is present.
				return true;
			}
		}

		uint IZipEntryInfo.CompressedSize32
		{
			get
			{
				return CompressedLengthZip64;
			}
		}

		uint IZipEntryInfo.UncompressedSize32
		{
			get
			{
				return UncompressedLengthZip64;
			}
		}

		uint IZipEntryInfo.LocalHeaderOffset
		{
			get
			{
				return LocalHeaderOffsetZip64;
			}
		}

		ushort IZipEntryInfo.DiskNumber
		{
			get
			{
				return (ushort)diskNumber;
			}
		}
	}
}

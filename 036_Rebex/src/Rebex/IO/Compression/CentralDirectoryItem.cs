using System;
using System.IO;
using System.Text;

namespace Rebex.IO.Compression
{
	#pragma warning disable 1591

	/// <summary>
	/// Represents an entry in the central directory of a ZIP archive.
	/// </summary>
	internal class CentralDirectoryItem : kpwhf, IComparable<CentralDirectoryItem>
	{
		#region Constants

		/// <summary>
		/// The central directory header signature.
		/// </summary>
		public const uint CentralDirectoryHeaderSignature = 0x02014B50;

		/// <summary>
		/// The minimum length of the central directory header.
		/// </summary>
		public const uint CentralDirectoryHeaderBaseLength = 46;

		/// <summary>
		/// The maximum uncompressed length of a link whose target is read from the item data.
		/// </summary>
		public const uint MaxLinkTargetLength = 32768;

		#endregion

		#region Fields

		geqkg versionMadeBy;
		axkjq hostSystem;
		geqkg versionNeeded;
		opndi flags;
		CompressionMethod method;
		uint dosDateTime;
		uint crc;
		long compressedLength;
		long uncompressedLength;
		ushort nameLength;
		ushort extraLength;
		ushort commentLength;
		uint diskNumber;
		ushort internalAttributes;
		uint externalAttributes;
		long localHeaderOffset;
		eyqpd extra;

		public cvsla.qjjcq TreeNode;
		lzcma owner;
		long headerPosition;

		bool headerChanged;
		bool isDeleted;
		bool isStored;
		bool isRoot;

		ArchiveItemType itemType;
		string linkTarget;
		DateTime lastWriteTime;
		string path;
		byte[] pathBytes;
		string relativePath;
		string fullPath;
		string name;
		string comment;
		byte[] commentBytes;

		#endregion

		#region Item Data Writer

		long localHeaderPosition;
		mecge writer;
		EncryptionAlgorithm encryptionAlgorithm;

		internal mecge Writer
		{
			get
			{
				if (writer == null)
				{
					writer = new mecge(this);
					writer.znrol(localHeaderPosition, true);
				}

				return writer;
			}
			set
			{
				writer = value;
			}
		}

		/// <summary>
		/// Gets a value indicating whether there is an existing item data writer.
		/// </summary>
		public bool HasWriter
		{
			get
			{
				return writer != null;
			}
		}

		public void SetLocalHeaderPosition(long position)
		{
			localHeaderPosition = position;
		}

		internal void ReleaseWriter(long position)
		{
			this.localHeaderPosition = position;

			if (writer != null)
			{
				writer.tdepk();
				writer = null;
			}
		}

		#endregion

		#region Properties - General

		/// <summary>
		/// Gets the extra field of this item.
		/// </summary>
		public eyqpd ExtraField
		{
			get
			{
				return extra;
			}
		}

		public lzcma Owner
		{
			get
			{
				return owner;
			}
		}

		/// <summary>
		/// Gets the ZIP archive that contains this item.
		/// </summary>
		public ZipArchive Archive
		{
			get
			{
				return owner.yjyxr;
			}
		}

		#endregion

		#region Properties - Name

		/// <summary>
		/// Gets the text encoding that should be used for this item.
		/// </summary>
		public Encoding TextEncoding
		{
			get
			{
				if ((flags & opndi.UnicodeEncodingUsed) == 0)
					return ZipArchiveOptions.dyokc;

				return Encoding.UTF8;
			}
		}

		#endregion

		#region Properties - Sizes and Lengths

		/// <summary>
		/// Gets the length of the header.
		/// </summary>
		public uint HeaderLength
		{
			get
			{
				return CentralDirectoryHeaderBaseLength + nameLength + extraLength + commentLength;
			}
		}

		/// <summary>
		/// Gets the compressed length of the item.
		/// </summary>
		public long CompressedLength
		{
			get
			{
				return compressedLength;
			}
		}

		/// <summary>
		/// Gets the uncompressed length of the item.
		/// </summary>
		public long UncompressedLength
		{
			get
			{
				return uncompressedLength;
			}
		}

		/// <summary>
		/// Gets the offset of the local file header within the archive file.
		/// </summary>
		public long LocalHeaderOffset
		{
			get
			{
				return localHeaderOffset;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the Zip64 extra field is present.
		/// </summary>
		bool HasZip64Extra
		{
			get
			{
				return extra != null && extra.xuayt != null;
			}
		}

		/// <summary>
		/// When a Zip64 extra field carries this value, the 32-bit header field is written as
		/// 0xFFFFFFFF and readers take the real value from the extra field. Otherwise the value is
		/// truncated to 32 bits, which is only correct while it stays below UInt32.MaxValue.
		/// </summary>
		uint ShortCompressedLength
		{
			get
			{
				if (HasZip64Extra && extra.xuayt.jdean.HasValue)
					return UInt32.MaxValue;

				return (uint)compressedLength;
			}
		}

		uint ShortUncompressedLength
		{
			get
			{
				if (HasZip64Extra && extra.xuayt.ricnb.HasValue)
					return UInt32.MaxValue;

				return (uint)uncompressedLength;
			}
		}

		uint ShortLocalHeaderOffset
		{
			get
			{
				if (HasZip64Extra && extra.xuayt.vqffd.HasValue)
					return UInt32.MaxValue;

				return (uint)localHeaderOffset;
			}
		}

		#endregion

		#region Properties - Encryption

		/// <summary>
		/// Gets a value indicating whether the item is encrypted.
		/// </summary>
		public bool IsEncrypted
		{
			get
			{
				return (flags & opndi.Encrypted) != 0 ||
					extra != null && extra.eekom != null;
			}
		}

		/// <summary>
		/// Gets the encryption algorithm.
		/// </summary>
		public EncryptionAlgorithm Encryption
		{
			get
			{
				return encryptionAlgorithm;
			}
		}

		/// <exception cref="ZipException">The item is not encrypted.</exception>
		public ushort EncryptionVersion
		{
			get
			{
				if (!IsEncrypted)
					throw new ZipException("Cannot perform operation. File is not encrypted.", ArchiveProblemType.InternalError);

				return extra.eekom.jrawd;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the strong encryption flag is set.
		/// </summary>
		public bool HasStrongEncryption
		{
			get
			{
				return (flags & opndi.StrongEncryption) ==
					opndi.StrongEncryption;
			}
		}

		#endregion

		#region Properties - Platform

		/// <summary>
		/// Gets the general purpose flags.
		/// </summary>
		public opndi Flags
		{
			get
			{
				return flags;
			}
		}

		/// <summary>
		/// Gets the compression method stored in the header.
		/// </summary>
		public CompressionMethod Method
		{
			get
			{
				return method;
			}
		}

		/// <summary>
		/// Gets the compression method actually used for the item data.
		/// </summary>
		public CompressionMethod ActualMethod
		{
			get
			{
				if (IsEncrypted && extra.eekom != null)
					return extra.eekom.qkije;

				return method;
			}
		}

		/// <summary>
		/// Gets the last modification time and date in DOS format.
		/// </summary>
		public uint DosDateTime
		{
			get
			{
				return dosDateTime;
			}
		}

		/// <summary>
		/// Gets the external attributes (OS dependent).
		/// </summary>
		public uint ExternalAttributes
		{
			get
			{
				return externalAttributes;
			}
		}

		/// <summary>
		/// Gets the CRC-32 value.
		/// </summary>
		public uint Crc
		{
			get
			{
				return crc;
			}
		}

		/// <summary>
		/// Gets the length of the item path.
		/// </summary>
		public ushort NameLength
		{
			get
			{
				return nameLength;
			}
		}

		/// <summary>
		/// Gets the version needed to extract.
		/// </summary>
		public geqkg VersionNeeded
		{
			get
			{
				return versionNeeded;
			}
		}

		void RaiseVersionNeeded(geqkg version)
		{
			if (version > versionNeeded) versionNeeded = version;
		}

		#endregion

		#region Properties - Flags

		/// <summary>
		/// Gets a value indicating whether the item is stored in the archive.
		/// </summary>
		public bool IsStored
		{
			get
			{
				return isStored;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this is the root item.
		/// </summary>
		public bool IsRoot
		{
			get
			{
				return isRoot;
			}
		}

		/// <summary>
		/// Gets a value indicating whether any change in this items central directory header exists.
		/// </summary>
		public bool IsHeaderChanged
		{
			get
			{
				return headerChanged;
			}
		}

		/// <summary>
		/// Gets the position of the central directory header in the archive.
		/// </summary>
		public long HeaderPosition
		{
			get
			{
				return headerPosition;
			}
		}

		#endregion

		#region Operations

		/// <summary>
		/// Gets a value indicating whether the item has been deleted.
		/// </summary>
		public bool IsDeleted
		{
			get
			{
				return isDeleted;
			}
		}

		public void Delete()
		{
			if (isDeleted)
			{
				throw new ZipException(
					"Cannot perform operation. Item is already deleted.",
					ArchiveProblemType.InternalError);
			}

			isDeleted = true;
			isStored = false;
		}

		#endregion

		#region Properties - Item Path

		/// <summary>
		/// Gets the link target path or <b>null</b>.
		/// </summary>
		public string LinkTarget
		{
			get
			{
				return linkTarget;
			}
		}

		public void LoadLinkTarget(ZipItem item)
		{
			if (item.azyaf != this)
			{
				throw new ZipException("Cannot perform operation. Item is not valid.", ArchiveProblemType.InternalError);
			}

			if (!item.IsLink)
				return;

			if (extra.qvufr != null && extra.qvufr.ccphr != null)
			{
				linkTarget = extra.qvufr.ccphr;
				return;
			}

			// Link targets longer than MaxLinkTargetLength are not read, so LinkTarget stays null.
			if (UncompressedLength > MaxLinkTargetLength)
			{
				return; // do not decode, will be null
			}

			linkTarget = owner.yjyxr.qsvvf(item);
		}

		#endregion

		#region Properties - Item Type and Attributes

		/// <summary>
		/// Gets the type of the item.
		/// </summary>
		public ArchiveItemType ItemType
		{
			// The result is cached in itemType, and zero means not yet decided. The Unix mode
			// takes priority, then the version checks, and only then the
			// empty-Stored-entry-with-trailing-slash rule.
			get
			{
				if (itemType != 0) return itemType;

				int? mode = UnixMode;
				// A mode whose file-type bits (0xF000) are all zero carries no type information,
				// so the later checks are used instead.
				if (mode.HasValue && (mode.Value & 0xF000) != 0)
				{
					if (vznvf.dlsmq(mode))
					{
						itemType = ArchiveItemType.File;
						return itemType;
					}

					if (vznvf.bcjrc(mode))
					{
						itemType = ArchiveItemType.Directory;
						return itemType;
					}

					if (vznvf.xgpas(mode))
					{
						itemType = ArchiveItemType.Link;
						return itemType;
					}

					itemType = ArchiveItemType.Other;
					return itemType;
				}

				if (versionNeeded == geqkg.xvebe || versionNeeded == geqkg.rzyng || versionNeeded == geqkg.nbqxj)
				{
					itemType = ArchiveItemType.Other;
					return itemType;
				}

				if ((ushort)versionNeeded > 63)
				{
					itemType = ArchiveItemType.Other;
					return itemType;
				}

				// A directory entry has no data. It is recognised only when the path ends with
				// '/', or with '\\' if the option allows it.
				if (compressedLength == 0 && uncompressedLength == 0 && crc == 0 && method == CompressionMethod.Stored)
				{
					if (path.EndsWith("/", StringComparison.Ordinal) ||
						(owner.yjyxr.Options.ehmap && path.EndsWith("\\", StringComparison.Ordinal)))
					{
						itemType = ArchiveItemType.Directory;
						return itemType;
					}
				}

				itemType = ArchiveItemType.File;
				return itemType;
			}
		}

		/// <summary>
		/// Gets the attributes of the item.
		/// </summary>
		public FileAttributes Attributes
		{
			get
			{
				// The attributes are returned only when hostSystem is 0. For any other host the
				// external attributes are not treated as FileAttributes.
				if (hostSystem == 0)
				{
					return (FileAttributes)externalAttributes;
				}

				return (FileAttributes)0;
			}
		}

		/// <summary>
		/// Gets the Unix mode of the item, or <b>null</b>.
		/// </summary>
		public int? UnixMode
		{
			get
			{
				var unix = extra.qvufr;
				if (unix != null && extra.qvufr.fgndy != 0)
				{
					return (int)extra.qvufr.fgndy;
				}

				if (hostSystem == axkjq.nyppd && externalAttributes != 0)
				{
					// The Unix mode is kept in the upper 16 bits of the external attributes. For
					// example, 0x81A40000 gives 0x81A4.
					return (int)externalAttributes >> 16 & UInt16.MaxValue;
				}

				return null;
			}
		}

		public long? UnixDeviceId
		{
			get
			{
				var unix = extra.qvufr;
				if (unix != null)
				{
					return extra.qvufr.cmbib;
				}

				return null;
			}
		}

		/// <summary>
		/// Gets the Unix UID from the extra field.
		/// </summary>
		/// <returns>The Unix UID value, or <b>null</b>.</returns>
		public virtual long? UnixUserId
		{
			get
			{
				var unix = extra.qvufr;
				if (unix != null)
				{
					return (long)extra.qvufr.kbldc;
				}

				return null;
			}
		}

		/// <summary>
		/// Gets the Unix GID from the extra field.
		/// </summary>
		/// <returns>The Unix GID value, or <b>null</b>.</returns>
		public virtual long? UnixGroupId
		{
			get
			{
				var unix = extra.qvufr;
				if (unix != null)
				{
					return (long)extra.qvufr.xtabp;
				}

				return null;
			}
		}

		/// <summary>
		/// Gets or sets the 'last write time', which is the date and time that the current item was written to or updated.
		/// </summary>
		public DateTime LastWriteTime
		{
			get
			{
				var ntfs = extra.ofwdo;
				if (ntfs != null && extra.ofwdo.bzagr.HasValue)
				{
					return extra.ofwdo.bzagr.Value;
				}

				if (lastWriteTime == mmahe.flzey)
				{
					return DateTime.MinValue;
				}

				return lastWriteTime;
			}
			set
			{
				// Every branch below updates the extra field, but the on-disk header is rewritten
				// only for items that are already stored.
				if (lastWriteTime == value) return;

				lastWriteTime = value;

				if (extra.ofwdo == null)
				{
					extra.pvrgm();
				}
				extra.ofwdo.bzagr = value;

				if (!IsStored) return;

				// The DOS date and the extra field are both updated, so readers that use either
				// field see the same time.
				dosDateTime = mmahe.lhjim(value);
				Writer.dylid(value, DosDateTime);

				UpdateExtraFieldLength();
			}
		}

		/// <summary>
		/// Gets or sets the 'created' date and time, if it exists.
		/// </summary>
		public DateTime? CreationTime
		{
			get
			{
				var ntfs = extra.ofwdo;
				if (ntfs != null)
				{
					return extra.ofwdo.khqxc;
				}

				return null;
			}
			set
			{
				if (extra.ofwdo == null)
				{
					extra.pvrgm();
				}

				var t = extra.ofwdo.khqxc;
				var n = value;
				if (t == n) return;

				extra.ofwdo.khqxc = value;

				if (!IsStored) return;

				Writer.fngpx(value);

				UpdateExtraFieldLength();
			}
		}

		/// <summary>
		/// Gets or sets the 'last access' date and time, if it exists.
		/// </summary>
		public DateTime? LastAccessTime
		{
			get
			{
				var ntfs = extra.ofwdo;
				if (ntfs != null)
				{
					return extra.ofwdo.dmqrx;
				}

				return null;
			}
			set
			{
				if (extra.ofwdo == null)
				{
					extra.pvrgm();
				}

				var t = extra.ofwdo.dmqrx;
				var n = value;
				if (t == n) return;

				extra.ofwdo.dmqrx = value;

				if (!IsStored) return;

				Writer.szfwn(value);

				UpdateExtraFieldLength();
			}
		}

		/// <summary>
		/// Gets the item name for logging.
		/// </summary>
		public string GetLogName()
		{
			return Archive.nkmem(ItemPath);
		}

		/// <summary>
		/// Gets or sets the path of the item within the archive.
		/// </summary>
		/// <exception cref="ZipException">The path is too long.</exception>
		public string ItemPath
		{
			get { return path; }
			set
			{
				// Directory paths always end in '/'. Callers pass the path without it.
				var t = ItemType;
				if (t == ArchiveItemType.Directory)
				{
					value = value + '/';
				}

				int c = TextEncoding.GetByteCount(value);
				if (c > ushort.MaxValue)
				{
					throw new ZipException("Absolute path within the ZIP archive is too long.",
						ArchiveProblemType.InvalidPath);
				}

				path = value;
				// Clear the cached derived paths so they are rebuilt from the new value.
				pathBytes = null;
				relativePath = null;
				fullPath = null;
				name = null;

				if (!IsStored) return;

				Writer.earzg(this.PathBytes, (ushort)c);

				uint l = 0;
				// If the encoded name length changes, the header size changes too. The old
				// HeaderLength is captured before nameLength is updated, so the directory can move
				// the following headers.
				bool updateItemLength = (nameLength != c);
				if (updateItemLength)
				{
					l = HeaderLength;
					nameLength = (ushort)c;
				}

				UpdateHeader(updateItemLength, l);
			}
		}

		public byte[] PathBytes
		{
			get
			{
				if (pathBytes == null)
					pathBytes = TextEncoding.GetBytes(path);

				return pathBytes;
			}
		}

		/// <summary>
		/// Gets the normalized relative path of the item.
		/// </summary>
		public string RelativePath
		{
			get
			{
				if (relativePath == null)
				{
					relativePath = sxwfk.jdpol(Owner.yjyxr.Options, path, false);

					// An empty relative path is replaced with "_" when this option is set, so the
					// item never has an empty name.
					if (relativePath.Length == 0 && owner.yjyxr.Options.pbiqb) relativePath = "_";
				}

				return relativePath;
			}
		}

		/// <summary>
		/// Gets the full path of the item using the path separator, starting with the separator.
		/// </summary>
		public string FullPath
		{
			get
			{
				if (fullPath == null)
				{
					if (otvff.gijaa == '/')
						fullPath = RelativePath;
					else
						fullPath = RelativePath.Replace('/', otvff.gijaa);

					// FullPath always starts with the separator unless it is empty.
					if (fullPath.Length > 0 && fullPath[0] != otvff.gijaa)
						fullPath = otvff.gijaa + fullPath;
				}

				return fullPath;
			}
		}

		public string ArchivePath
		{
			get { return RelativePath; }
		}

		/// <summary>
		/// Gets the name of the item.
		/// </summary>
		public string Name
		{
			get
			{
				if (name == null)
				{
					name = sxwfk.yhsfz(RelativePath);
				}

				return name;
			}
		}

		/// <summary>
		/// Gets or sets the comment for this item.
		/// </summary>
		/// <returns>The comment string for this item.</returns>
		/// <exception cref="ArgumentException">The value of <paramref name="value"/> is too long.</exception>
		public string Comment
		{
			get { return comment; }
			set
			{
				// Null is stored as an empty comment, so CommentBytes never encodes null.
				if (value == null)
					value = string.Empty;

				if (comment == value)
					return;

				int c = TextEncoding.GetByteCount(value);
				if (c > ushort.MaxValue)
				{
					throw new System.ArgumentException("Comment is too long.", "value");
				}

				comment = value;
				commentBytes = null;

				if (!IsStored) return;

				uint l = 0;
				bool updateItemLength = (commentLength != c);
				if (updateItemLength)
				{
					l = HeaderLength;
					commentLength = (ushort)c;
				}

				UpdateHeader(updateItemLength, l);
			}
		}

		public byte[] CommentBytes
		{
			get
			{
				if (commentBytes == null)
					commentBytes = TextEncoding.GetBytes(comment);

				return commentBytes;
			}
		}

		#endregion

		#region Properties - Interim Data Management

		/// <summary>
		/// oldLength is only meaningful when lengthChanged is true. In the immediate mode (ujkud),
		/// a header of the same size is rewritten in place. Otherwise the change is only recorded
		/// and written later.
		/// </summary>
		void UpdateHeader(bool lengthChanged, uint oldLength)
		{
			if (owner.yjyxr.ujkud)
			{
				if (lengthChanged)
				{
					owner.itexs.kipay(this, lengthChanged, oldLength);
					owner.itexs.anecl(iidge.moutj);
				}
				else
				{
					RewriteHeader();
				}

				Writer.fdqdx();
				return;
			}

			owner.itexs.kipay(this, lengthChanged, oldLength);

			headerChanged = true;
		}

		/// <summary>
		/// Updates the extra field length of this item and its central directory header.
		/// </summary>
		void UpdateExtraFieldLength()
		{
			uint l = 0;

			// extra.aguvj is the current encoded extra-field length. Because HeaderLength depends
			// on extraLength, it is read before extraLength is reassigned.
			bool updateItemLength = (extraLength != extra.aguvj);
			if (updateItemLength)
			{
				l = HeaderLength;
				extraLength = extra.aguvj;
			}

			UpdateHeader(updateItemLength, l);
		}

		#endregion

		#region Factory Methods

		/// <summary>
		/// Creates a directory item with the specified path.
		/// </summary>
		/// <returns>The new instance.</returns>
		public static CentralDirectoryItem CreateDirectoryItem(lzcma owner, string rawPath, gtcsc dates)
		{
			return new CentralDirectoryItem(owner, rawPath, true, dates);
		}

		/// <summary>
		/// Creates a root directory item in this archive.
		/// </summary>
		/// <returns>The new instance.</returns>
		internal static CentralDirectoryItem CreateRoot(lzcma owner)
		{
			// The root uses an empty path, so its cached names are set explicitly instead of being
			// derived from the path.
			var n = CreateDirectoryItem(owner, string.Empty, new gtcsc());
			{
				n.relativePath = string.Empty;
				n.name = n.fullPath = otvff.gijaa.ToString();
				n.isRoot = true;
			}
			return n;
		}

		/// <summary>
		/// Creates a new directory item in this archive.
		/// </summary>
		/// <returns>The new instance.</returns>
		public static CentralDirectoryItem CreateDirectory(lzcma owner, string rawPath, gtcsc dates)
		{
			rawPath = sxwfk.jdpol(owner.yjyxr.Options, rawPath, false);

			var zi = new CentralDirectoryItem(owner, rawPath, true, dates);

			zi.MakeDirectory();
			return zi;
		}

		/// <summary>
		/// Creates a new file item in this archive.
		/// </summary>
		/// <returns>The new instance.</returns>
		public static CentralDirectoryItem CreateFile(lzcma owner, string rawPath, obnhh zip64Mode, CompressionMethod compressionMethod, gtcsc dates, opndi itemFlags, geqkg requiredVersion, FileAttributes attributes)
		{
			rawPath = sxwfk.jdpol(owner.yjyxr.Options, rawPath, false);

			var item = new CentralDirectoryItem(owner, rawPath, false, dates);
			item.Initialize(zip64Mode, compressionMethod, itemFlags, requiredVersion, attributes);
			return item;
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Creates a new item that is not yet stored in the archive.
		/// </summary>
		/// <param name="owner">The owning archive.</param>
		/// <param name="rawPath">The string path to the item within the archive.</param>
		/// <param name="isDirectory">Specify <c>true</c> for a directory, specify <c>false</c> for a file.</param>
		/// <param name="dates">The item dates.</param>
		CentralDirectoryItem(lzcma owner, string rawPath, bool isDirectory, gtcsc dates)
		{
			this.owner = owner;

			if (isDirectory)
			{
				itemType = ArchiveItemType.Directory;

				// Always use a trailing '/' on our internal item names for directories.
				path = rawPath + '/';
			}
			else
			{
				itemType = ArchiveItemType.File;
				path = rawPath;
			}

			// Header name-length fields are 16-bit, so encoded paths over 65535 bytes cannot be
			// stored.
			int c = TextEncoding.GetByteCount(path);
			if (c > ushort.MaxValue)
			{
				throw vzqnf.fhzvh("Path is too long ({0}).", c);
			}

			lastWriteTime = dates.bdlqg;

			extra = new eyqpd(this);

			comment = string.Empty;

			// creation time & last access time
			if (dates.gafaw.HasValue ||
				dates.cojow.HasValue)
			{
				extra.pvrgm();
				extra.ofwdo.khqxc = dates.gafaw;
				extra.ofwdo.dmqrx = dates.cojow;
			}
		}

		/// <summary>
		/// Creates a new item for an existing file within the archive.
		/// </summary>
		/// <param name="owner">The owning archive.</param>
		/// <param name="maxPosition">The archive's actual known length.</param>
		/// <exception cref="ZipException">The archive is corrupt.</exception>
		public CentralDirectoryItem(lzcma owner, long maxPosition)
		{
			var ps = owner.hjbug;

			this.owner = owner;
			isStored = true;
			// The reader is positioned just past the 4-byte signature, so the header starts 4
			// bytes earlier. WriteHeaderCore later checks that the stream is back at this position
			// before it writes.
			headerPosition = ((Stream)ps).Position - 4;
			versionMadeBy = (geqkg)(ushort)((Stream)ps).ReadByte();
			hostSystem = (axkjq)(byte)((Stream)ps).ReadByte();
			versionNeeded = (geqkg)ps.riunx();
			flags = (opndi)ps.riunx();
			method = (CompressionMethod)ps.riunx();
			dosDateTime = ps.jeyol();

			mmahe.nbwdh(dosDateTime, out lastWriteTime);

			crc = ps.jeyol();
			compressedLength = ps.jeyol();
			uncompressedLength = ps.jeyol();
			nameLength = ps.riunx();
			extraLength = ps.riunx();
			commentLength = ps.riunx();
			diskNumber = ps.riunx();
			internalAttributes = ps.riunx();
			externalAttributes = ps.jeyol();
			localHeaderOffset = ps.jeyol();

			// check item name length against remaining length of archive index part
			if (((Stream)ps).Position + nameLength > maxPosition)
			{
				throw new ZipException(
					"Invalid or corrupted ZIP archive.",
					new ZipException(
						"File name length refers beyond the valid position.",
						ArchiveProblemType.CorruptedArchive));
			}

			path = ps.bsrmw(nameLength, TextEncoding);

			// extra field may be present
			if (((Stream)ps).Position + extraLength > maxPosition)
			{
				throw new ZipException(
					"Invalid or corrupted ZIP archive.",
					new ZipException(
						"Extra field length refers beyond the valid position.",
						ArchiveProblemType.CorruptedArchive,
						path,
						null));
			}

			// The Zip64 extra field, when present, overrides the 32-bit sizes, offset and disk
			// number read above. So this must run after the fixed part is read and before the
			// stored-size check below.
			extra = new eyqpd(this, ps, extraLength);
			if (extra.xuayt != null)
			{
				if (extra.xuayt.jdean.HasValue)
					compressedLength = extra.xuayt.jdean.Value;

				if (extra.xuayt.ricnb.HasValue)
					uncompressedLength = extra.xuayt.ricnb.Value;

				if (extra.xuayt.vqffd.HasValue)
					localHeaderOffset = extra.xuayt.vqffd.Value;

				if (extra.xuayt.yikll.HasValue)
					diskNumber = extra.xuayt.yikll.Value;
			}
			if (extra.ofwdo != null)
			{
				var uq = extra.ofwdo.bzagr;
				if (uq.HasValue)
				{
					lastWriteTime = extra.ofwdo.bzagr.Value;
				}
			}
			if (extra.eekom != null)
			{
				encryptionAlgorithm = extra.eekom.yjczo;
			}
			else if (extra.viinq != null)
			{
				encryptionAlgorithm = extra.viinq.ddnya;
			}
			else if ((flags & opndi.Encrypted) == opndi.Encrypted)
			{
				encryptionAlgorithm = EncryptionAlgorithm.Zip20;
			}

			// check for stored data consistency
			if (method == CompressionMethod.Stored)
			{
				if (IsEncrypted == false)
				{
					if (compressedLength != uncompressedLength)
					{
						throw new ZipException(
							"Invalid or corrupted ZIP archive.",
							new ZipException(
								"Compressed length and uncompressed length differ although data is stored uncompressed.",
								ArchiveProblemType.CorruptedArchive,
								path,
								null));
					}
				}
			}

			// comment may be present
			if (((Stream)ps).Position + commentLength > maxPosition)
			{
				throw new ZipException(
					"Invalid or corrupted ZIP archive.",
					new ZipException(
						"Comment length refers beyond the valid position.",
						ArchiveProblemType.CorruptedArchive,
						path,
						null));
			}

			comment = ps.tqeme(out commentBytes, commentLength, TextEncoding);

			// The disk number must be zero, so any positive value rejects the archive as
			// multidisk.
			if (diskNumber <= 0)
				return;

			// multidisk (volumed) archives are not supported
			throw new ZipException("Multidisk archives are not supported.", ArchiveProblemType.UnsupportedFeature);
		}

		#endregion

		#region Item Checking Methods

		/// <summary>
		/// Determines whether or not the item is supported by the library, according to the item
		/// type, compression method and encryption type.
		/// </summary>
		/// <returns><b>true</b> if the item can be extracted.</returns>
		public bool CanProcess(bool allowLinks)
		{
			switch (ItemType)
			{
				case ArchiveItemType.File:
					{
						break;
					}
				case ArchiveItemType.Link:
					{
						if (!allowLinks)
						{
							return false;
						}
						break;
					}
				case ArchiveItemType.Directory:
					{
						return true;
					}

				default:
					{
						return false;
					}
			}

			if (!ZipArchive.xkjjk(ActualMethod))
				return false;

			if (!IsEncrypted)
				return true;

			if (!ZipArchive.mxojf(Encryption))
				return false;

			if (extra != null && extra.eekom == null && extra.viinq != null)
				return ZipArchive.pcamh(extra.viinq.caqqv);

			return true;
		}

		#endregion

		#region Item Operation Methods

		/// <summary>
		/// Initializes this directory item to be stored in the archive.
		/// </summary>
		/// <exception cref="ZipException">The item is not a directory.</exception>
		public void MakeDirectory()
		{
			if (ItemType != ArchiveItemType.Directory)
			{
				throw new ZipException("Cannot perform operation. Item is not a directory.", ArchiveProblemType.InternalError);
			}

			Initialize(obnhh.kpkdq, CompressionMethod.Stored, 0, geqkg.fsdwv, FileAttributes.Directory);
		}

		/// <summary>
		/// Initializes the header values of a new item to be stored in the archive.
		/// </summary>
		public void Initialize(obnhh zip64Mode, CompressionMethod compressionMethod, opndi itemFlags, geqkg requiredVersion, FileAttributes attributes)
		{
			if (IsDeleted)
			{
				throw new ZipException("Cannot perform operation. Item is deleted.", ArchiveProblemType.InternalError);
			}

			if (IsRoot)
			{
				throw new ZipException("Cannot perform operation. Item is root.", ArchiveProblemType.InternalError);
			}

			if (IsStored)
			{
				throw new ZipException("Cannot perform operation. Item is not virtual.", ArchiveProblemType.InternalError);
			}

			if (extra.ofwdo == null)
			{
				extra.pvrgm();
			}

			// An NTFS time that is already set takes priority. Otherwise the extra field is filled
			// from lastWriteTime so the stored entry keeps full precision.
			if (!extra.ofwdo.bzagr.HasValue)
			{
				extra.ofwdo.bzagr = lastWriteTime;
			}

			bool useDataDescriptor = false;
			bool useZip64;
			switch (zip64Mode)
			{
				case obnhh.xlnsy:
					{
						// This mode forbids Zip64. It fails when the local header would start at
						// or beyond 4 GiB, because that offset cannot fit in 32 bits.
						if (owner.zomkh.ygslx >= UInt32.MaxValue)
						{
							throw new ZipException(
								"Unable to add file without the Zip64 extension (archive is too large).",
								ArchiveProblemType.OperationFailure);
						}
						useZip64 = false;
						break;
					}

				case obnhh.idoxb:
					{
						useZip64 = true;
						break;
					}

				case obnhh.kpkdq:
					{
						useZip64 = owner.zomkh.ygslx >= UInt32.MaxValue;
						break;
					}

				// Zip64 is used only when the offset requires it. When Zip64 is not used, sizes
				// are deferred to a data descriptor instead.
				case obnhh.azakr:
					{
						useZip64 = owner.zomkh.ygslx >= UInt32.MaxValue;
						if (!useZip64)
							useDataDescriptor = true;
						break;
					}

				default:
					{
						throw new ZipException("Invalid Zip64Mode.", ArchiveProblemType.InternalError);
					}
			}

			if (useZip64)
			{
				extra.iajrd();
				// The sizes are set to zero placeholders so the Zip64 extra has room for them. The
				// real values are filled in by SetDataInfo.
				extra.xuayt.jdean = 0L;
				extra.xuayt.ricnb = 0L;
				RaiseVersionNeeded(geqkg.iytcg);

				if (owner.zomkh.ygslx >= UInt32.MaxValue)
				{
					extra.xuayt.vqffd = owner.zomkh.ygslx;
				}
			}

			versionMadeBy = geqkg.iytcg;
			hostSystem = axkjq.reled;
			RaiseVersionNeeded(requiredVersion);
			// Paths are always written as UTF-8, so TextEncoding returns UTF8 from this point on.
			flags = itemFlags | opndi.UnicodeEncodingUsed;
			method = compressionMethod;
			dosDateTime = mmahe.lhjim(lastWriteTime);

			int c = TextEncoding.GetByteCount(path);
			if (c > ushort.MaxValue)
			{
				throw vzqnf.fhzvh("Path is too long ({0}).", c);
			}

			nameLength = (ushort)c;
			// This must be set after any Zip64 extra is added above, otherwise WriteHeaderCore's
			// length check fails.
			extraLength = extra.aguvj;
			commentLength = (ushort)TextEncoding.GetByteCount(comment);
			externalAttributes = (uint)attributes;
			localHeaderOffset = owner.zomkh.ygslx;

			Writer = new mecge(this);
			Writer.cotwq(useDataDescriptor);

			isStored = true;
			headerChanged = true;

			// A directory has no data, so its writer is finished at once.
			if (ItemType == ArchiveItemType.Directory)
			{
				Writer.fdqdx();

				if (TreeNode != null)
				{
					owner.itexs.cyjbb(this);
				}
			}
		}

		#endregion

		#region Item Writing Methods

		public void SetDataInfo(obnhh zip64Mode, uint dataCrc, long compressed, long uncompressed)
		{
			crc = dataCrc;
			compressedLength = compressed;
			uncompressedLength = uncompressed;
			if (extra.xuayt != null)
			{
				extra.xuayt.jdean = compressed;
				extra.xuayt.ricnb = uncompressed;
			}
			else if (compressed >= UInt32.MaxValue || uncompressed >= UInt32.MaxValue)
			{
				if (zip64Mode == obnhh.xlnsy)
				{
					throw new ZipException(
						"Unable to add file without the Zip64 extension (file is too long).",
						ArchiveProblemType.OperationFailure);
				}

				extra.iajrd();
				extra.xuayt.jdean = compressed;
				extra.xuayt.ricnb = uncompressed;

				extraLength = extra.aguvj;
				RaiseVersionNeeded(geqkg.iytcg);
			}

			Writer.isbnd();
		}

		public void SetEncryption(EncryptionAlgorithm algorithm, int keyParameter, CompressionMethod actualMethod, CompressionMethod storedMethod)
		{
			if (algorithm == EncryptionAlgorithm.Zip20)
			{
				// Zip20 encryption sets the data-descriptor flag here.
				flags |= opndi.SizeNotKnownInHeader;
			}

			flags |= opndi.Encrypted;
			method = storedMethod;
			encryptionAlgorithm = algorithm;

			extra.ehlqr(algorithm, keyParameter, actualMethod);
			extraLength = extra.aguvj;

			Writer.tsjjc(extra);
		}

		public void RewriteHeader()
		{
			((Stream)owner.hjbug).Seek(headerPosition, SeekOrigin.Begin);
			WriteHeaderCore();
		}

		public void WriteHeader()
		{
			headerPosition = ((Stream)owner.hjbug).Position;
			WriteHeaderCore();
		}

		void WriteHeaderCore()
		{
			if (IsStored == false)
			{
				throw new ZipException(
					"Cannot perform operation. Item is virtual.",
					ArchiveProblemType.InternalError);
			}

			//
			//	00: (u4) Central directory file header signature 0x0201 4b50.
			//	04: (u2) Version made by.
			//	06: (u2) Version needed to extract.
			//	08: (u2) General purpose bit flag.
			//	10: (u2) Compression method.
			//	12: (u4) Last mod file time + date.
			//	16: (u4) CRC-32.
			//	20: (u4) Compressed size.
			//	24: (u4) Uncompressed size.
			//	28: (u2) File name length.
			//	30: (u2) Extra field length.
			//	32: (u2) File comment length.
			//	34: (u2) Disk number.
			//	36: (u2) Internal file attributes.
			//	38: (u4) External file attributes.
			//	42: (u4) Relative offset of local header.
			//	46: (xB) File name, extra field, comment

			if (headerPosition != ((Stream)owner.hjbug).Position)
			{
				throw new ZipException(
					"Cannot perform operation. Unexpected position within stream.",
					ArchiveProblemType.InternalError);
			}

			// These checks confirm that the cached lengths match the bytes about to be written.
			// Otherwise HeaderLength would disagree with the bytes actually written, and any
			// following headers would be misplaced.
			if (nameLength != PathBytes.Length)
			{
				throw new ZipException(
					"Cannot perform operation. Unexpected path length.",
					ArchiveProblemType.InternalError);
			}

			if (extraLength != extra.aguvj)
			{
				throw new ZipException(
					"Cannot perform operation. Unexpected extra field length.",
					ArchiveProblemType.InternalError);
			}

			if (commentLength != CommentBytes.Length)
			{
				throw new ZipException(
					"Cannot perform operation. Unexpected comment length.",
					ArchiveProblemType.InternalError);
			}

			var arj = owner.hjbug;

			arj.pbion(CentralDirectoryHeaderSignature);

			((Stream)arj).WriteByte((byte)versionMadeBy);
			((Stream)arj).WriteByte((byte)hostSystem);

			arj.epzcm((ushort)versionNeeded);
			arj.epzcm((ushort)flags);
			arj.epzcm((ushort)method);
			arj.pbion(dosDateTime);
			arj.pbion(crc);
			arj.pbion(ShortCompressedLength);
			arj.pbion(ShortUncompressedLength);
			arj.epzcm(nameLength);
			arj.epzcm(extraLength);
			arj.epzcm(commentLength);
			arj.epzcm((ushort)diskNumber);
			arj.epzcm(internalAttributes);
			arj.pbion(externalAttributes);
			arj.pbion(ShortLocalHeaderOffset);

			((Stream)arj).Write(PathBytes, 0, nameLength);

			if (extraLength > 0)
				extra.dlxmk(arj);

			if (commentLength > 0)
				((Stream)arj).Write(CommentBytes, 0, commentLength);

			headerChanged = false;

			// check
			if (headerPosition + HeaderLength != ((Stream)Archive.tdyop).Position)
			{
				throw new ZipException(
					"Corrupted header. Unexpected stream position after writing Central file header.",
					ArchiveProblemType.InternalError);
			}

			if (Archive.nuofo(LogLevel.Verbose))
			{
				Archive.enuvo(LogLevel.Verbose,
					"Central file header written (name={0}; pos={1}; len={2}; LF-offset-phys={3}; LF-offset-mem={4}; CD-offset={5}).",
					GetLogName(), headerPosition, HeaderLength, Writer.vrzqz, Writer.hmaqs, LocalHeaderOffset);
			}
		}

		#endregion

		#region Zip64

		/// <summary>
		/// Updates the local header offset and the Zip64 extra field if needed.
		/// </summary>
		/// <param name="offset">Relative offset of local header.</param>
		/// <returns><b>true</b> if the presence of the offset in the Zip64 extra field changed.</returns>
		public bool UpdateLocalHeaderOffset(long offset)
		{
			var t = Writer;
			long position = owner.zomkh.mmjic + offset;
			t.hmaqs = position;

			localHeaderOffset = offset;

			// Below 4 GiB the offset fits in the 32-bit field, so the Zip64 copy is removed. The
			// return value tells the caller whether the extra length changed.
			if (offset < uint.MaxValue)
			{
				// don't use zip64 if not needed
				if (extra.xuayt != null)
				{
					bool oldValue = extra.xuayt.vqffd.HasValue;

					extra.xuayt.vqffd = null; // not needed
					extraLength = extra.aguvj;
					return oldValue;
				}

				return false;
			}

			if (extra.xuayt == null)
			{
				extra.iajrd();
				RaiseVersionNeeded(geqkg.iytcg);
			}

			// True only when the offset is newly added to the Zip64 extra. Updating an offset that
			// is already present does not change the extra length.
			bool newValue = !extra.xuayt.vqffd.HasValue;
			extra.xuayt.vqffd = offset;

			extraLength = extra.aguvj;

			return newValue;
		}

		/// <summary>
		/// Updates the header flags according to the item data writer.
		/// </summary>
		public bool UpdateFlags()
		{
			bool result = Writer.nwjex();

			if ((Writer.qbruy & opndi.SizeNotKnownInHeader) == 0
				&& (flags & opndi.SizeNotKnownInHeader) != 0)
			{
				// The flag is cleared only when the writer no longer needs it and it is currently
				// set. The XOR therefore always turns it off.
				flags ^= opndi.SizeNotKnownInHeader;
				headerChanged = true;
			}

			if (headerChanged)
				return true;

			return result;
		}

		#endregion

		#region Seek Operations

		public void SeekToData()
		{
			((Stream)owner.hjbug).Seek(Writer.etvbq, SeekOrigin.Begin);
		}

		#endregion

		#region Overrides

		/// <summary>
		/// Items sort by local header offset, which is the physical order of their data in the
		/// archive.
		/// </summary>
		public int CompareTo(CentralDirectoryItem other)
		{
			return LocalHeaderOffset.CompareTo(other.LocalHeaderOffset);
		}

		///<summary>
		///Returns the path of the item.
		///</summary>
		public override string ToString()
		{
			return path;
		}

		/// <summary>
		/// Gets the item header properties for logging.
		/// </summary>
		public string GetHeaderInfo()
		{
			// Placeholder {0}, labelled ver, is filled with hostSystem, not versionMadeBy.
			return bbrkq.lveaw("ver:{0}, vneed:{1}, flags:{7:X4}, iatt:{8:X4}, eatt:{9:X8}, comp:{2}, enc:{3}, clen:{4}, len:{5}, crc:{6:X8}",
				(int)hostSystem,
				(int)versionNeeded,
				method,
				encryptionAlgorithm,
				compressedLength,
				uncompressedLength,
				crc,
				(int)flags,
				internalAttributes,
				externalAttributes
			);
		}

		#endregion

		#region Explicit Interface Implementation of kpwhf

		bool kpwhf.murtl
		{
			get
			{
				return true;
			}
		}

		uint kpwhf.qiyqa
		{
			get
			{
				return ShortCompressedLength;
			}
		}

		uint kpwhf.rwlrj
		{
			get
			{
				return ShortUncompressedLength;
			}
		}

		uint kpwhf.uamhh
		{
			get
			{
				return ShortLocalHeaderOffset;
			}
		}

		ushort kpwhf.dqevs
		{
			get
			{
				return (ushort)diskNumber;
			}
		}

		#endregion
	}
}

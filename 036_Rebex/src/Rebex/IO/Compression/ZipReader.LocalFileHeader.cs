/*
 * Parses a ZIP local file header from a little-endian stream positioned just past its 4-byte
 * signature: fixed fields, the path in the encoding chosen by the flags, then the extra field.
 * Zip64 extra values replace the 32-bit lengths, and an NTFS timestamp replaces the DOS date.
 * Getters then derive whether lengths and CRC are known now or only from a trailing data
 * descriptor, the effective compression method, the item type, and a lazily normalized path and
 * file name. The IZipFileHeader members report 32-bit forms and throw for offset and disk number,
 * which a local header does not carry.
 */
using System;
using System.IO;
using System.Text;

namespace Rebex.IO.Compression
{
	internal class ZipReaderLocalFileHeader : IZipFileHeader
	{
		/// <summary>
		/// Supplies the Options used for path normalization and for treating backslash as a
		/// directory separator.
		/// </summary>
		private readonly ZipReader _owner;

		// values read from the header
		private SpecificationVersion _versionNeeded;
		private FileHeaderFlags _flags;
		private CompressionMethod _compressionMethod;
		private uint _fileModificationUInt;
		private DateTime _fileModificationDateTime;
		private uint _crc32;
		private long _compressedLength;
		private long _uncompressedLength;
		private string _rawPath;
		private ZipExtraField _extraField;
		private EncryptionAlgorithm _encryptionAlgorithm;

		// header properties
		private long _position;
		/// <summary>
		/// 30 fixed bytes including the signature, plus path and extra field lengths; e.g. an
		/// 8-byte path and a 20-byte extra field give 58.
		/// </summary>
		private uint _headerLength;

		// cached values
		private string _normalizedPath;
		private string _fileName;
		private ArchiveItemType _type;

		/// <summary>
		/// _position is set only when the stream can seek, so these positions are meaningful only
		/// then.
		/// </summary>
		public long DataStartPosition
		{
			get { return _position + _headerLength; }
		}

		public long DataEndPosition
		{
			get { return _position + _headerLength + _compressedLength; }
		}

		/// <summary>
		/// With the data descriptor flag set, a header value of 0 or 0xFFFFFFFF is a placeholder;
		/// with a Zip64 record present, the length counts as known only if that record holds a
		/// nonzero value. Without the flag, the length is always treated as known.
		/// </summary>
		public bool CompressedLengthSpecified
		{
			get
			{
				if (DataDescriptorUsed)
				{
					if (_compressedLength == 0 || _compressedLength == uint.MaxValue)
					{
						if (IsZip64)
							return _extraField.Zip64.CompressedLength.GetValueOrDefault() != 0;
						return false;
					}
				}

				return true;
			}
		}

		public bool UncompressedLengthSpecified
		{
			get
			{
				if (DataDescriptorUsed)
				{
					if (_uncompressedLength == 0 || _uncompressedLength == uint.MaxValue)
					{
						if (IsZip64)
							return _extraField.Zip64.UncompressedLength.GetValueOrDefault() != 0;
						return false;
					}
				}

				return true;
			}
		}

		/// <summary>
		/// Same placeholder rule as the lengths: with a data descriptor, a CRC of 0 or 0xFFFFFFFF
		/// means the real value follows the data.
		/// </summary>
		public bool Crc32Specified
		{
			get
			{
				return !DataDescriptorUsed ||
					(_crc32 != 0 && _crc32 != uint.MaxValue);
			}
		}

		public long CompressedLength
		{
			get { return _compressedLength; }
		}

		public long UncompressedLength
		{
			get { return _uncompressedLength; }
		}

		public uint Crc32
		{
			get { return _crc32; }
		}

		public uint FileModificationUInt
		{
			get { return _fileModificationUInt; }
		}

		/// <summary>
		/// Only this getter substitutes the method; the Store length check in the constructor uses
		/// the raw header field.
		/// </summary>
		public CompressionMethod CompressionMethod
		{
			get
			{
				// use compression method from extra field if header is encrypted
				if (IsEncrypted && _extraField.Encryption != null)
					return _extraField.Encryption.Method;

				return _compressionMethod;
			}
		}

		public EncryptionAlgorithm EncryptionAlgorithm
		{
			get { return _encryptionAlgorithm; }
		}

		public ZipExtraField ExtraField
		{
			get { return _extraField; }
		}

		/// <summary>
		/// True whenever a Zip64 record exists, even one that supplies no length.
		/// </summary>
		public bool IsZip64
		{
			get { return _extraField != null && _extraField.Zip64 != null; }
		}

		/// <summary>
		/// Reports the 32-bit header form: 0xFFFFFFFF when the Zip64 record holds the length, e.g.
		/// 5,000,000,000 bytes; otherwise the value, which then fits in 32 bits.
		/// </summary>
		private uint CompressedLengthUInt
		{
			get
			{
				// after _extraField is parsed, both variables store same values
				// => we can use variable from _extraField.Zip64 to determine
				// if compressed length uses 32 bits or 64 bits
				if (IsZip64 && _extraField.Zip64.CompressedLength.HasValue)
					return uint.MaxValue;

				return (uint)_compressedLength;
			}
		}

		private uint UncompressedLengthUInt
		{
			get
			{
				// after _extraField is parsed, both variables store same values
				// => we can use variable from _extraField.Zip64 to determine
				// if uncompressed length uses 32 bits or 64 bits
				if (IsZip64 && _extraField.Zip64.UncompressedLength.HasValue)
					return uint.MaxValue;

				return (uint)_uncompressedLength;
			}
		}

		private FileHeaderFlags Flags
		{
			get { return _flags; }
		}

		/// <summary>
		/// Bit 3 (0x0008) of the general-purpose flags means CRC and lengths follow the entry data.
		/// </summary>
		public bool DataDescriptorUsed
		{
			get { return ((ushort)_flags & 0x0008) > 0; }
		}

		/// <summary>
		/// The constructor uses this to decode the raw path, so _flags must be read before the
		/// path.
		/// </summary>
		public Encoding Encoding
		{
			get
			{
				if ((_flags & FileHeaderFlags.UTF8Encoding) == 0)
					return ZipArchiveOptions.DefaultEncoding;

				return Encoding.UTF8;
			}
		}

		public bool IsEncrypted
		{
			get { return (_flags & FileHeaderFlags.EncryptedFile) != 0 || (_extraField != null && _extraField.Encryption != null); }
		}

		public bool IsStrongEncryption
		{
			get { return (_flags & FileHeaderFlags.StrongEncryption) == FileHeaderFlags.StrongEncryption; }
		}

		/// <summary>
		/// The stream must already be past the signature, hence the 4 subtracted from Position.
		/// </summary>
		public ZipReaderLocalFileHeader(ZipReader owner, LittleEndianStream stream)
		{
			_owner = owner;

			if (stream.CanSeek)
				_position = stream.Position - 4;

			try
			{
				_versionNeeded = (SpecificationVersion)stream.ReadUInt16();
				_flags = (FileHeaderFlags)stream.ReadUInt16();
				_compressionMethod = (CompressionMethod)stream.ReadUInt16();
				_fileModificationUInt = stream.ReadUInt32();
				DateTimeHelper.TryParse(_fileModificationUInt, out _fileModificationDateTime);
				_crc32 = stream.ReadUInt32();
				_compressedLength = stream.ReadUInt32();
				_uncompressedLength = stream.ReadUInt32();
				var rawPathLength = stream.ReadUInt16();
				var extraFieldLength = stream.ReadUInt16();
				// 30 is the fixed header size counting the 4 signature bytes; the reads above
				// consume the other 26.
				_headerLength = (uint)(30 + rawPathLength + extraFieldLength);

				// read raw path, it is normalized later on demand
				_rawPath = stream.ReadString(rawPathLength, Encoding);

				// read extra field
				_extraField = new ZipExtraField(this, stream, extraFieldLength);

				// compressed and uncompressed length could be altered by zip64
				var z64 = _extraField.Zip64;
				// Replacing the fields here makes CompressedLength, UncompressedLength and
				// DataEndPosition report 64-bit values.
				if (z64 != null)
				{
					if (z64.CompressedLength.HasValue) _compressedLength = _extraField.Zip64.CompressedLength.Value;
					if (z64.UncompressedLength.HasValue) _uncompressedLength = _extraField.Zip64.UncompressedLength.Value;
				}

				// modification date could be more accurate if NTFS is present
				if (_extraField.Ntfs != null)
				{
					if (_extraField.Ntfs.LastModification.HasValue)
						_fileModificationDateTime = _extraField.Ntfs.LastModification.Value;
				}

				// store encryption type
				if (_extraField.Encryption != null)
					_encryptionAlgorithm = _extraField.Encryption.Algorithm;
				else if (_extraField.StrongEncryption != null)
					_encryptionAlgorithm = _extraField.StrongEncryption.Algorithm;
				else if ((_flags & FileHeaderFlags.EncryptedFile) == FileHeaderFlags.EncryptedFile)
					_encryptionAlgorithm = EncryptionAlgorithm.Zip20;

				// Only unencrypted stored entries are checked, since encryption adds bytes to the
				// stored data; a mismatch is reported as a corrupted archive.
				if (_compressionMethod == CompressionMethod.Store && !IsEncrypted)
				{
					if (_compressedLength != _uncompressedLength)
						throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Compressed length and uncompressed length differ although data is stored uncompressed.", ArchiveProblemType.CorruptedArchive));
				}
			}
			catch (EndOfStreamException ex)
			{
				// A header truncated by end of stream is reported as a corrupted archive instead
				// of an EndOfStreamException.
				throw new ZipException("Invalid or corrupted ZIP archive.", ex, ArchiveProblemType.CorruptedArchive);
			}
		}

		/// <summary>
		/// Only files, and links when extractLinks is set, qualify; each also needs a supported
		/// compression method, no strong-encryption flag, a supported decryption algorithm, and
		/// supported flags when only a strong-encryption record describes the cipher.
		/// </summary>
		public bool CanExtract(bool extractLinks)
		{
			switch (Type)
			{
				case ArchiveItemType.File:
				case ArchiveItemType.Link:
					// links are extracted only when requested
					if (Type == ArchiveItemType.Link && !extractLinks)
						return false;

					// check if archived file can be extracted with current extraction options
					// Compression and encryption algorithm must be supported
					// StrongEncryption must be resolved as Zip32 encryption
					if (!ZipArchive.IsSupportedCompressionMethod(CompressionMethod))
						return false;

					if (IsStrongEncryption)
						return false;

					if (IsEncrypted)
					{
						if (!ZipArchive.IsSupportedDecryptionAlgorithm(EncryptionAlgorithm))
							return false;

						if (_extraField != null && _extraField.Encryption == null && _extraField.StrongEncryption != null)
						{
							if (!ZipArchive.IsSupportedStrongEncryptionFlags(_extraField.StrongEncryption.Flags))
								return false;
						}
					}

					return true;

				default:
					return false;
			}
		}

		/// <summary>
		/// Computed on first use and stored in _type; every branch stores a value other than
		/// Unknown, so later calls return the cached result.
		/// </summary>
		public ArchiveItemType Type
		{
			get
			{
				// cache type
				if (_type == ArchiveItemType.Unknown)
				{
					// layer 1: Unix attributes
					var permissions = UnixPermissions;
					// Nonzero Unix permissions take precedence; anything not file, directory or
					// link is classed as a device.
					if (permissions != null)
					{
						// Unix attributes are present and can be mapped
						// to device/file/link types
						if (UnixHelper.IsFile(permissions))
							return (_type = ArchiveItemType.File);
						if (UnixHelper.IsDirectory(permissions))
							return (_type = ArchiveItemType.Directory);
						if (UnixHelper.IsLink(permissions))
							return (_type = ArchiveItemType.Link);

						// other Unix values are mapped to device
						return (_type = ArchiveItemType.Device);
					}

					// layer 2: internal attributes & specification version
					switch (_versionNeeded)
					{
						// A Store entry with zero lengths and CRC whose raw path ends in a slash,
						// or a backslash when that option is on, is a directory; e.g. "docs/"
						// becomes Directory, while "docs" stays File.
						case SpecificationVersion.Default:
						case SpecificationVersion.Deflate:
							// check if archive is a directory
							if (_compressedLength == 0 && _uncompressedLength == 0 && _crc32 == 0 && _compressionMethod == CompressionMethod.Store)
							{
								if (_rawPath.EndsWith("/", StringComparison.Ordinal)
									|| (_owner.Options.BackslashIsSeparator && _rawPath.EndsWith("\\", StringComparison.Ordinal)))
									return (_type = ArchiveItemType.Directory);
							}

							return (_type = ArchiveItemType.File);

						case SpecificationVersion.VolumeLabel:
						case SpecificationVersion.PatchDataSet:
						case SpecificationVersion.CentralDirEncryption:
							return (_type = ArchiveItemType.Device);

						default:
							// Unrecognized versions above 63 are classed as devices, lower ones as
							// files.
							if ((int)_versionNeeded > 63)
								return (_type = ArchiveItemType.Device);

							return (_type = ArchiveItemType.File);
					}
				}

				return _type;
			}
		}

		#region Unix attributes

		public int? UnixPermissions
		{
			get
			{
				// A permission value of 0 counts as absent, so Type falls back to version-based
				// detection.
				if (_extraField.ASiUnix != null && _extraField.ASiUnix.Permissions != 0)
					return (int)_extraField.ASiUnix.Permissions;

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
					return _extraField.ASiUnix.Uid;

				return null;
			}
		}

		public virtual long? UnixGroupId
		{
			get
			{
				if (_extraField.ASiUnix != null)
					return _extraField.ASiUnix.Gid;

				return null;
			}
		}

		#endregion Unix attributes

		#region Time

		public DateTime? FileModificationDateTime
		{
			get
			{
				// layer 1: Ntfs
				if (_extraField.Ntfs != null && _extraField.Ntfs.LastModification.HasValue)
					return _extraField.Ntfs.LastModification;

				// layer 2: archive contains some undefined placeholder for modification time (?)
				if (_fileModificationDateTime == DateTimeHelper.MinDate || _fileModificationDateTime == DateTime.MinValue)
					return null;

				// layer 3: Windows 32-bit timestamp, >= 1980
				return _fileModificationDateTime;
			}
		}

		public DateTime? FileLastAccessDateTime
		{
			get
			{
				// layer 1: Ntfs
				if (_extraField.Ntfs != null)
					return _extraField.Ntfs.LastAccess;

				return null;
			}
		}

		public DateTime? FileCreationDateTime
		{
			get
			{
				// layer 1: Ntfs
				if (_extraField.Ntfs != null)
					return _extraField.Ntfs.Creation;

				return null;
			}
		}

		#endregion Time

		public string Path
		{
			get
			{
				// lazy-normalize path
				if (_normalizedPath == null)
				{
					// Normalized once with the owner's options; an empty result becomes "_" only
					// when RenameInvalidFileNames is set, otherwise it stays empty.
					_normalizedPath = PathHelper.Normalize(_owner.Options, _rawPath, false);
					if (_normalizedPath.Length == 0 && _owner.Options.RenameInvalidFileNames)
						_normalizedPath = "_";
				}

				return _normalizedPath;
			}
		}

		public string FileName
		{
			get
			{
				// Derived from the normalized Path, not the raw one, and cached.
				if (_fileName == null)
					_fileName = PathHelper.GetFileName(Path);

				return _fileName;
			}
		}

		#region IZipFileHeader Implementation

		bool IZipFileHeader.IsCentralHeader
		{
			get { return false; }
		}

		uint IZipFileHeader.CompressedLength
		{
			get { return CompressedLengthUInt; }
		}

		uint IZipFileHeader.UncompressedLength
		{
			get { return UncompressedLengthUInt; }
		}

		uint IZipFileHeader.LocalHeaderOffset
		{
			// A local header carries no offset to itself, so asking for one is an internal error.
			get { throw new ZipException("Cannot perform operation. Local header offset is not present.", ArchiveProblemType.InternalError); }
		}

		ushort IZipFileHeader.DiskNumber
		{
			get { throw new ZipException("Cannot perform operation. Disk number is not present.", ArchiveProblemType.InternalError); }
		}


		#endregion IZipFileHeader Implementation
	}
}

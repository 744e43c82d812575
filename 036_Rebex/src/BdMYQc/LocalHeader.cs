using System;
using System.IO;

namespace BdMYQc
{
	/// <summary>
	/// Represents the local header (archive item header that is not part of the central directory).
	/// </summary>
	internal class LocalHeader : BQMIjKZ
	{
		/// <summary>
		/// Read compares this value with the first four bytes at the item's offset to confirm that
		/// the central directory points at a local header.
		/// </summary>
		public const uint Signature = 0x04034b50;
		/// <summary>
		/// Fixed part of the header: 4 signature + 2 version + 2 flags + 2 method + 4 time + 4 CRC
		/// + 4 + 4 lengths + 2 + 2 name/extra lengths = 30 bytes.
		/// </summary>
		public const uint MinHeaderLength = 30;

		private CgNiZT _versionNeeded;
		private CksacsZ _flags;
		private Rebex.IO.Compression.CompressionMethod _compressionMethod;
		private uint _fileModificationUInt;
		private uint _crc32;
		private long _compressedLength;
		private long _uncompressedLength;
		private ushort _rawPathLength;
		private ushort _extraFieldLength;
		private string _rawPath;
		private byte[] _rawPathBytes;

		private BfdBSZ _extraField;
		private DataDescriptor _descriptor;

		private BtsAHOZ _owner;
		private long _position;
		private uint _headerLength;
		public long PositionMemory;
		private bool _changed;

		/// <summary>
		/// Gets length of content stored in item (after the header in the archive).
		/// </summary>
		public long ContentLength
		{
			// An empty descriptor has Length 0, so without a descriptor this is just the
			// compressed length.
			get { return _compressedLength + _descriptor.Length; }
		}

		/// <summary>
		/// Gets offset of item header.
		/// </summary>
		public long Position
		{
			get { return _position; }
		}

		/// <summary>
		/// Gets length of the local header.
		/// </summary>
		public uint HeaderLength
		{
			get { return _headerLength; }
		}

		/// <summary>
		/// Gets total length of the item (header, compressed data and data descriptor).
		/// </summary>
		public long ItemLength
		{
			// Uses the stored header length, so after a path or extra field change this differs
			// from ComputedItemLength until WriteAt stores the new length.
			get { return _headerLength + _compressedLength + _descriptor.Length; }
		}

		/// <summary>
		/// Gets length of the local header computed from its content (not stored value).
		/// </summary>
		public uint ComputedHeaderLength
		{
			// Example: a 12-byte path and a 20-byte extra field give 30 + 12 + 20 = 62.
			get { return MinHeaderLength + _rawPathLength + _extraFieldLength; }
		}

		/// <summary>
		/// Gets total length of the item computed from the header content (not stored value).
		/// </summary>
		public long ComputedItemLength
		{
			get { return ComputedHeaderLength + _compressedLength + _descriptor.Length; }
		}

		/// <summary>
		/// Gets offset of the end of the header.
		/// </summary>
		public long HeaderEnd
		{
			get { return _position + _headerLength; }
		}

		/// <summary>
		/// Gets offset of the end of the compressed data (excluding the data descriptor).
		/// </summary>
		public long CompressedDataEnd
		{
			get { return _position + _headerLength + _compressedLength; }
		}

		/// <summary>
		/// Gets offset of the end of the compressed data and the data descriptor (i.e., end of item's content).
		/// </summary>
		public long ContentEnd
		{
			get { return _position + _headerLength + _compressedLength + _descriptor.Length; }
		}

		/// <summary>
		/// Gets offset of the end of the header, stored in memory (not the content).
		/// </summary>
		public long MemoryHeaderEnd
		{
			// This is the same value as MemoryContentStart.
			get { return PositionMemory + ComputedHeaderLength; }
		}

		/// <summary>
		/// Gets offset of the end of the header, stored in memory (not the content).
		/// </summary>
		public long MemoryContentStart
		{
			get { return PositionMemory + ComputedHeaderLength; }
		}

		/// <summary>
		/// Gets offset of the end of the compressed data (and data descriptor), stored in memory (not the content).
		/// </summary>
		public long MemoryContentEnd
		{
			get { return PositionMemory + ComputedHeaderLength + _compressedLength + _descriptor.Length; }
		}

		/// <summary>
		/// Gets whether changes were made that may require this header to move within the archive data.
		/// </summary>
		public bool RequiresMove
		{
			// True when the planned position differs from the current one, or when the header no
			// longer fits its current size.
			get { return _position != PositionMemory || _headerLength != ComputedHeaderLength; }
		}

		/// <summary>
		/// Gets whether the header was changed and it has to be re-written.
		/// </summary>
		public bool IsChanged
		{
			get { return _changed; }
		}


		/// <summary>
		/// Gets whether ZIP64 extra field is present.
		/// </summary>
		private bool HasZip64ExtraField
		{
			get { return _extraField != null && _extraField.cINapC != null; }
		}

		/// <summary>
		/// Gets length of compressed content - 32-bit value used in headers.
		/// </summary>
		private uint HeaderCompressedLength
		{
			get
			{
				// When the ZIP64 extra field carries the length, the 32-bit field holds
				// 0xFFFFFFFF, which tells readers to use the ZIP64 value.
				return _extraField != null && _extraField.cINapC != null && _extraField.cINapC.CompressedLength != null
					? uint.MaxValue
					: (uint)_compressedLength;
			}
		}

		/// <summary>
		/// Gets length of uncompressed content - 32-bit value used in headers.
		/// </summary>
		private uint HeaderUncompressedLength
		{
			get
			{
				return _extraField != null && _extraField.cINapC != null && _extraField.cINapC.UncompressedLength != null
					? uint.MaxValue
					: (uint)_uncompressedLength;
			}
		}

		/// <summary>
		/// Gets length in bytes of the raw item path.
		/// </summary>
		public ushort RawPathLength
		{
			get { return _rawPathLength; }
		}

		/// <summary>
		/// Gets item path as it is stored in the header.
		/// </summary>
		public string RawPath
		{
			get { return _rawPath; }
		}

		/// <summary>
		/// Gets header flags.
		/// </summary>
		public CksacsZ Flags
		{
			get { return _flags; }
		}

		/// <summary>
		/// Updates item path.
		/// </summary>
		/// <param name="value">New item path.</param>
		/// <param name="length">Required length of the encoded path (because the encoding might change the length).</param>
		public void SetRawPath(string value, ushort length)
		{
			// While BRmxbz is set, a path with a different encoded length is ignored so that the
			// header size stays the same.
			if (_owner.BRmxbz && length != _rawPathLength)
				return; // length of the path must be exactly the same

			_rawPath = value;
			// Cleared so that RawPathBytes encodes the new string on the next write.
			_rawPathBytes = null;
			_rawPathLength = length;
			_changed = true;
		}

		/// <summary>
		/// Updates the header according to the header stored in the central directory (except the local header offset).
		/// </summary>
		/// <returns>Whether successfully updated.</returns>
		public bool UpdateFromCentralHeader()
		{
			// Only a difference in length causes the path to be copied from the central header.
			if (_rawPathLength != _owner.BIBCUVZ)
			{
				// raw path must be updated
				_rawPath = _owner.cjFqWZZ;
				_rawPathBytes = null;
				_rawPathLength = _owner.BIBCUVZ;
				_changed = true;
			}

			if (RequiresMove)
			{
				// changes were made that may require this header to move within the archive data

				if ((_flags & CksacsZ.HasDataDescriptor) != 0 &&
					_owner.cSanVoZ != Rebex.IO.Compression.EncryptionAlgorithm.Zip20)
				{
					// remove the descriptor flag when not using standard encryption
					_flags &= ~CksacsZ.HasDataDescriptor;
					_descriptor = new DataDescriptor();
					_changed = true;
				}

				// remove older extended timestamp (will be written again)
				if (_extraField.bXDFSB != null)
				{
					// The length is read before BqcSRXZ runs, so the stored extra field length
					// shrinks by exactly the size of the removed field.
					_extraFieldLength -= _extraField.bXDFSB.Length;
					_extraField.BqcSRXZ();
					_changed = true;
				}
			}

			// Also true when changes were already pending before this call.
			return _changed;
		}


		/// <summary>
		/// Gets encoded raw path.
		/// </summary>
		private byte[] RawPathBytes
		{
			get
			{
				// Encoded with the owner's encoding on first use and cached until the path
				// changes.
				if (_rawPathBytes == null)
					_rawPathBytes = _owner.cwfWoN.GetBytes(_rawPath);
				return _rawPathBytes;
			}
		}

		/// <summary>
		/// Updates extended timestamp extra field.
		/// </summary>
		/// <param name="lastWriteTime">New value of last write timestamp.</param>
		/// <param name="lastWriteTimeExtendedFormat">New value of last write extended timestamp.</param>
		public void SetLastWriteTime(DateTime lastWriteTime, uint lastWriteTimeExtendedFormat)
		{
			// The extra field is updated only when it already includes this value. The DOS-format
			// time is updated in every case.
			if (_extraField.bXDFSB != null && _extraField.bXDFSB.IsLastModificationIncluded)
				_extraField.bXDFSB.LastModification = lastWriteTime;
			_fileModificationUInt = lastWriteTimeExtendedFormat;
			_changed = true;
		}

		/// <summary>
		/// Updates extended timestamp extra field.
		/// </summary>
		/// <param name="lastAccessTime">New value of last access timestamp.</param>
		public void SetLastAccessTime(DateTime? lastAccessTime)
		{
			if (_extraField.bXDFSB != null && _extraField.bXDFSB.IsLastAccessIncluded)
				_extraField.bXDFSB.LastAccess = lastAccessTime;
			_changed = true;
		}

		/// <summary>
		/// Updates extended timestamp extra field.
		/// </summary>
		/// <param name="creationTime">New value of creation timestamp.</param>
		public void SetCreationTime(DateTime? creationTime)
		{
			if (_extraField.bXDFSB != null && _extraField.bXDFSB.IsCreationIncluded)
				_extraField.bXDFSB.Creation = creationTime;
			_changed = true;
		}

		/// <summary>
		/// Initializes a new local header object.
		/// </summary>
		/// <param name="header">Owner header object.</param>
		public LocalHeader(BtsAHOZ header)
		{
			_owner = header;
			// Absolute position is the archive start plus the offset from the central header.
			// PositionMemory starts equal to it, so RequiresMove stays false until a new position
			// is planned.
			_position = PositionMemory = header.bixjhl.EndOfCentralDir.ArchiveStartPosition + header.AlKNAYZ;
		}

		/// <summary>
		/// Reads the header from the current position of an archive and thoroughly checks with the central directory.
		/// </summary>
		/// <param name="maxPosition">End of the central directory position (or archive if no central directory is present).</param>
		public void Read(long maxPosition)
		{
			cZKgXW reader = _owner.bixjhl.CneUYx;
			reader.Seek(_position, SeekOrigin.Begin);

			// Each length is checked against maxPosition (an exclusive end) before the bytes it
			// covers are read.
			if (reader.Position + MinHeaderLength > maxPosition)
				throw new Rebex.IO.Compression.ZipException("Invalid or corrupted ZIP archive.", new Rebex.IO.Compression.ZipException("Local file header refers beyond the valid position range.", Rebex.IO.Compression.ArchiveProblemType.CorruptedArchive));

			if (LocalHeader.Signature != reader.mkBlG())
				throw new Rebex.IO.Compression.ZipException("Invalid or corrupted ZIP archive.", new Rebex.IO.Compression.ZipException("Offset to a local file header refers to an invalid position.", Rebex.IO.Compression.ArchiveProblemType.CorruptedArchive));

			// version needed
			_versionNeeded = (CgNiZT)reader.CQRNiEZ();

			// flags
			_flags = (CksacsZ)reader.CQRNiEZ();

			// compression method
			_compressionMethod = (Rebex.IO.Compression.CompressionMethod)reader.CQRNiEZ();

			// last mod time & date (DOS formatted)
			_fileModificationUInt = reader.mkBlG();

			// CRC32
			_crc32 = reader.mkBlG();

			// compressed length in bytes
			_compressedLength = reader.mkBlG();

			// uncompressed length in bytes
			_uncompressedLength = reader.mkBlG();

			// name length in bytes
			_rawPathLength = reader.CQRNiEZ();

			// extra length in bytes
			_extraFieldLength = reader.CQRNiEZ();

			// check content

			if (reader.Position + _rawPathLength > maxPosition)
				throw new Rebex.IO.Compression.ZipException("Invalid or corrupted ZIP archive.", new Rebex.IO.Compression.ZipException("File name length refers beyond the local file header.", Rebex.IO.Compression.ArchiveProblemType.CorruptedArchive));

			// path
			_rawPath = reader.AldoPCZ(out _rawPathBytes, _rawPathLength, _owner.cwfWoN);

			if (reader.Position + _extraFieldLength > maxPosition)
				throw new Rebex.IO.Compression.ZipException("Invalid or corrupted ZIP archive.", new Rebex.IO.Compression.ZipException("Extra field length refers beyond the local file header.", Rebex.IO.Compression.ArchiveProblemType.CorruptedArchive));

			// extra field
			_extraField = new BfdBSZ(this, reader, _extraFieldLength);

			// When the flag is set, the header fields were written as zeros, so the values from
			// the descriptor replace them. The descriptor is found by skipping the compressed
			// length taken from the central header.
			if ((_flags & CksacsZ.HasDataDescriptor) > 0)
			{
				// if the descriptor flag is present, the data descriptor follows the item data
				_descriptor = new DataDescriptor(reader, _extraField.cINapC != null, _owner.ckvuJQZ, maxPosition);

				_crc32 = _descriptor.Crc32;
				_compressedLength = _descriptor.CompressedLength;
				_uncompressedLength = _descriptor.UncompressedLength;
			}
			else
			{
				_descriptor = new DataDescriptor();
				// Without a descriptor, ZIP64 values replace the 0xFFFFFFFF placeholders read
				// above.
				if (_extraField.cINapC != null)
				{
					if (_extraField.cINapC.CompressedLength != null)
						_compressedLength = (long)_extraField.cINapC.CompressedLength;
					if (_extraField.cINapC.UncompressedLength != null)
						_uncompressedLength = (long)_extraField.cINapC.UncompressedLength;
				}
			}

			// check consistency with the central directory header
			if (_crc32 != _owner.cgypqF)
				throw new Rebex.IO.Compression.ZipException("Invalid or corrupted ZIP archive.", new Rebex.IO.Compression.ZipException("CRC32 differs between the local and central headers.", Rebex.IO.Compression.ArchiveProblemType.CorruptedArchive));

			// The comparison runs after descriptor and ZIP64 values are applied, so 64-bit lengths
			// are compared. The uncompressed length is not compared.
			if (_compressedLength != _owner.ckvuJQZ)
				throw new Rebex.IO.Compression.ZipException("Invalid or corrupted ZIP archive.", new Rebex.IO.Compression.ZipException("Compressed length differs between local and central headers.", Rebex.IO.Compression.ArchiveProblemType.CorruptedArchive));

			// After a descriptor is read, the stream sits past the descriptor, so the header
			// length comes from the field lengths and not from the stream position.
			_headerLength = ComputedHeaderLength;
		}

		/// <summary>
		/// Fills the header with data from the central directory header.
		/// </summary>
		public void FillFromCentralHeader()
		{
			// Every filled header is at least 30 bytes long, so a length of 0 means neither Read
			// nor this method has run yet.
			if (_headerLength != 0)
				throw new Rebex.IO.Compression.ZipException("Cannot perform operation. Header is already filled.", Rebex.IO.Compression.ArchiveProblemType.InternalError);

			_versionNeeded = _owner.bTdagG;
			_flags = _owner.BtgVQZ;
			_compressionMethod = _owner.cNwVWz;
			_fileModificationUInt = _owner.ckLTLiZ;

			_rawPath = _owner.cjFqWZZ;
			_rawPathLength = _owner.BIBCUVZ;

			_extraField = _owner.bARFhy.BvWNyW(this);
			_extraFieldLength = _extraField.bGcUsrZ;

			// A new header starts without a descriptor. UpdateAfterStreaming creates one only when
			// the flag is set.
			_descriptor = new DataDescriptor();

			_headerLength = ComputedHeaderLength;

			_changed = true;
		}

		/// <summary>
		/// Fills the local header with data after streaming.
		/// </summary>
		public void UpdateAfterStreaming()
		{
			_crc32 = _owner.cgypqF;
			_compressedLength = _owner.ckvuJQZ;
			_uncompressedLength = _owner.bhXNoe;

			// Keeping the ZIP64 field in step means HeaderCompressedLength still writes the
			// 0xFFFFFFFF placeholder.
			if (_extraField.cINapC != null)
			{
				_extraField.cINapC.CompressedLength = _owner.ckvuJQZ;
				_extraField.cINapC.UncompressedLength = _owner.bhXNoe;
			}

			if ((_flags & CksacsZ.HasDataDescriptor) != 0)
			{
				// update descriptor only if the descriptor is used
				_descriptor = new DataDescriptor(_extraField.cINapC != null, _crc32, _compressedLength, _uncompressedLength);
			}
		}

		/// <summary>
		/// Writes the data desciptor to the archive.
		/// </summary>
		public void WriteDescriptor()
		{
			// An empty descriptor (Length 0) writes nothing.
			if (_descriptor.Length > 0)
			{
				cZKgXW writer = _owner.bixjhl.CneUYx;
				// The descriptor goes directly after the compressed data, not after the header.
				writer.Seek(CompressedDataEnd, SeekOrigin.Begin);
				_descriptor.Write(writer);
			}
		}

		/// <summary>
		/// Writes the header at its position.
		/// </summary>
		public void Write()
		{
			// Writing in place is allowed only at the current size, because a longer header would
			// overwrite the data that follows. Headers that changed size go through WriteAt.
			if (_headerLength != ComputedHeaderLength)
				throw new Rebex.IO.Compression.ZipException("Cannot perform operation. Header is corrupted.", Rebex.IO.Compression.ArchiveProblemType.InternalError);

			cZKgXW writer = _owner.bixjhl.CneUYx;
			writer.Seek(_position, SeekOrigin.Begin);
			WriteHeaderToStream();
		}

		/// <summary>
		/// Writes the header to a specific position and sets the new position and length of the header.
		/// </summary>
		/// <param name="newPosition">New actual start position of the header.</param>
		/// <param name="newEndPosition">New actual position after the new header.</param>
		public void WriteAt(long newPosition, long newEndPosition)
		{
			// The caller must reserve exactly ComputedHeaderLength bytes. Example: a header at 100
			// with a computed length of 62 must end at 162.
			if (newPosition + ComputedHeaderLength != newEndPosition)
				throw new Rebex.IO.Compression.ZipException("Cannot perform operation. Header is corrupted.", Rebex.IO.Compression.ArchiveProblemType.InternalError);

			_position = newPosition;
			_headerLength = ComputedHeaderLength;

			cZKgXW writer = _owner.bixjhl.CneUYx;
			writer.Seek(newPosition, SeekOrigin.Begin);
			WriteHeaderToStream();
		}


		/// <summary>
		/// Writes a local header to the current archive position.
		/// </summary>
		private void WriteHeaderToStream()
		{
			cZKgXW writer = _owner.bixjhl.CneUYx;

			// signature
			writer.cQcrkm(Signature);

			// required version
			writer.BPHFSfZ((ushort)_versionNeeded);

			// flags
			writer.BPHFSfZ((ushort)_flags);

			// compression method
			writer.BPHFSfZ((ushort)_compressionMethod);

			// modification time
			writer.cQcrkm(_fileModificationUInt);

			// CRC, compressed and uncompressed length
			if ((_flags & CksacsZ.HasDataDescriptor) > 0)
			{
				// zeroed for headers with data descriptors
				writer.cQcrkm(0); // crc32
				writer.cQcrkm(0); // compressed length
				writer.cQcrkm(0); // uncompressed length
			}
			else
			{
				writer.cQcrkm(_crc32);
				writer.cQcrkm((uint)HeaderCompressedLength); // compressed length
				writer.cQcrkm((uint)HeaderUncompressedLength); // uncompressed length
			}

			// name, extra field length
			writer.BPHFSfZ(_rawPathLength);
			writer.BPHFSfZ(_extraFieldLength);

			// item name
			writer.Write(RawPathBytes, 0, _rawPathLength);

			// Nothing is written for an empty extra field, which matches the zero length written
			// above.
			if (_extraFieldLength > 0)
				_extraField.cPNnVcZ(writer);

			// Set only after the whole header is written, so a failed write leaves the header
			// marked as changed.
			_changed = false;
		}

		/// <summary>
		/// Gets string description of the header.
		/// </summary>
		public override string ToString()
		{
			return RawPath;
		}


		bool BQMIjKZ.cmynWpZ
		{
			get { return false; }
		}

		uint BQMIjKZ.ckvuJQZ
		{
			get { return HeaderCompressedLength; }
		}

		uint BQMIjKZ.bhXNoe
		{
			get { return HeaderUncompressedLength; }
		}

		/// <summary>
		/// A local header has no offset or disk number, so reading these through the interface
		/// always throws.
		/// </summary>
		uint BQMIjKZ.AlKNAYZ
		{
			get { throw new Rebex.IO.Compression.ZipException("Cannot perform operation. Local header offset is not present.", Rebex.IO.Compression.ArchiveProblemType.InternalError); }
		}

		ushort BQMIjKZ.cYJKWhZ
		{
			get { throw new Rebex.IO.Compression.ZipException("Cannot perform operation. Disk number is not present.", Rebex.IO.Compression.ArchiveProblemType.InternalError); }
		}

		public void PrepareForEncryption(BfdBSZ extraField)
		{
			// Checked first because _headerLength is recomputed at the end, which would hide an
			// earlier mismatch.
			if (_headerLength != ComputedHeaderLength)
				throw new Rebex.IO.Compression.ZipException("Cannot perform operation. Header is corrupted.", Rebex.IO.Compression.ArchiveProblemType.InternalError);

			// For Zip20 the descriptor flag is always set, so the CRC and lengths are written as
			// zeros in the header.
			if (_owner.cSanVoZ == Rebex.IO.Compression.EncryptionAlgorithm.Zip20)
				_flags |= CksacsZ.HasDataDescriptor; // set descriptor flag always for standard encryption

			// set the encryption flag
			_flags |= CksacsZ.Encrypted;

			_compressionMethod = _owner.cNwVWz;

			_extraField.BWyvnK(extraField);
			// The stored length follows the merged extra field, and the header length is
			// recomputed from it.
			_extraFieldLength = _extraField.bGcUsrZ;
			_headerLength = ComputedHeaderLength;
		}
	}
}

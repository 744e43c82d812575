/*
 * Models the ZIP local file header that precedes an entry's data, bound to the central directory
 * entry `_owner` that supplies the stream, the archive and the reference values. An existing
 * header is parsed by ReadHeaderData, which validates bounds and signature and can compare CRC and
 * lengths against the central header. A new header is built by FillInitialHeaderData and completed
 * by FillCompressionHeaderData once the compressed data is known. Save or Write then emit it
 * through Flush, and SaveDataDescriptor appends the trailing descriptor after the data. The
 * "Written" members describe the header as it sits in the stream, the "Memory" members describe
 * the planned layout, and NeedMove compares the two.
 */
using System;
using System.IO;
using System.Text;
using Rebex;
using Rebex.Security.Cryptography;

namespace Rebex.IO.Compression {

	internal class LocalFileHeader : IZipFileHeader {

		public const uint Signature = 0x04034b50;
		/// <summary>
		/// The fixed part is 4 signature + 2 version + 2 flags + 2 method + 4 time + 4 CRC + 4 + 4
		/// lengths + 2 name length + 2 extra length = 30 bytes; the name and extra field follow it.
		/// </summary>
		public const uint MinHeaderLength = 30;

		private SpecificationVersion	_versionNeeded;
		private FileHeaderFlags			_flags;
		private CompressionMethod		_compressionMethod;
		private uint					_fileModificationUInt;
		private uint					_crc32;
		private long					_compressedLength;
		private long					_uncompressedLength;
		private ushort					_rawPathLength;
		private ushort					_extraFieldLength;

		private byte[]					_rawPathBytes;
		private ZipExtraField			_extraField;
		private DataDescriptor			_descriptor;
		/// <summary>
		/// Nearly every member reaches the stream, archive, encoding or reference values through
		/// this entry, so it must be set until Release.
		/// </summary>
		private CentralDirectoryFileHeader	_owner;

		/// <summary>
		/// `_position` and `_headerLength` describe the header as last read or written, while
		/// PositionMemory and HeaderLengthMemory describe where and how long it is planned to be.
		/// </summary>
		private long					_position;
		private uint					_headerLength;
		private bool					_changed;

		/// <summary>
		/// Starts equal to `_position` in the constructor; when code outside this class changes it,
		/// NeedMove turns true.
		/// </summary>
		public long						PositionMemory;

		public ZipArchive Zip {
			get { return this._owner.Zip; }
		}

		/// <summary>
		/// The count of bytes after the header that travel with it when the entry moves. A
		/// descriptor built with the parameterless constructor has Length 0, so it adds nothing.
		/// </summary>
		public long MoveLength {
			get { return _compressedLength + _descriptor.Length; }
		}

		public long PositionWritten {
			get { return _position; }
		}

		public uint HeaderLengthWritten {
			get { return _headerLength; }
		}

		public long TotalLengthWritten {
			get { return _headerLength + _compressedLength + _descriptor.Length; }
		}

		public uint HeaderLengthMemory {
			// For example, an 8-byte path and a 20-byte extra field give 30 + 8 + 20 = 58.
			get { return MinHeaderLength + _rawPathLength + _extraFieldLength; }
		}

		public long TotalLengthMemory {
			get { return HeaderLengthMemory + _compressedLength + _descriptor.Length; }
		}

		public long DataStartPositionWritten {
			get { return _position + _headerLength; }
		}

		public long DataEndPosition {
			get { return _position + _headerLength + _compressedLength; }
		}

		public long HeaderEndPositionWritten {
			get { return _position + _headerLength + _compressedLength + _descriptor.Length; }
		}

		public long DataStartPositionMemory {
			get { return this.PositionMemory + HeaderLengthMemory; }
		}

		public long DataEndPositionMemory {
			get { return this.PositionMemory + HeaderLengthMemory; }
		}

		public long HeaderEndPositionMemory {
			get { return this.PositionMemory + HeaderLengthMemory + _compressedLength + _descriptor.Length; }
		}

		/// <summary>
		/// True when the planned position or header length differs from what is on disk, so the
		/// header and the bytes after it cannot be rewritten in place.
		/// </summary>
		public bool NeedMove {
			get { return _position != this.PositionMemory || _headerLength != this.HeaderLengthMemory; }
		}

		public bool Changed {
			get { return _changed; }
		}

		private bool IsZip64 {
			get {
				return _extraField != null && _extraField.Zip64 != null;
			}
		}

		/// <summary>
		/// When the Zip64 extra field carries the compressed length, the 32-bit slot holds
		/// 0xffffffff so that readers take the value from the extra field. Otherwise the length is
		/// cast to 32 bits.
		/// </summary>
		private uint CompressedLengthUInt {
			get {
				if (this.IsZip64 && _extraField.Zip64.CompressedLength.HasValue)
					return 0xffffffff;
				else
					return (uint)_compressedLength;
			}
		}

		private uint UncompressedLengthUInt {
			get {
				if (this.IsZip64 && _extraField.Zip64.UncompressedLength.HasValue)
					return 0xffffffff;
				else
					return (uint)_uncompressedLength;
			}
		}

		public long CompressedLength {
			get { return _compressedLength; }
		}

		public long UncompressedLength {
			get { return _uncompressedLength; }
		}

		public ushort RawPathLength {
			get { return _rawPathLength; }
		}

		public FileHeaderFlags Flags {
			get { return _flags; }
		}

		public Encoding Encoding {
			get { return _owner.Encoding; }
		}

		public void SetRawPathBytes(byte[] rawPathBytes, ushort rawPathLength) {
			if (_owner.IsReal && rawPathLength != _rawPathLength) {
				// name length can not be changed for real data. We must create new compresssed part
				// and we are not implementing any MOVE here
				return;
			}

			// `_changed` tells callers that the header differs from the stream and needs Save or
			// Write.
			_rawPathBytes = rawPathBytes;
			_rawPathLength = rawPathLength;
			_changed = true;
		}

		/// <summary>
		/// Copies reference (no byte copy is made - so when original value changes, the value is lost. 
		/// </summary>
		internal byte[] GetRawPathBytesForRead() {
			return _rawPathBytes;
		}

		/// <summary>
		/// Copies the owner's path when its length differs. If the header must move anyway, it also
		/// drops the data descriptor (unless Zip20 encryption is used, which AddEncryption ties to
		/// the descriptor flag) and the Rebex extra field, so the relocated entry gets smaller.
		/// Returns whether any change is pending.
		/// </summary>
		public bool PrepareBeforeShrink() {
			if (_rawPathLength != _owner.RawPathLength) {
				_rawPathBytes = _owner.RawPathBytes;
				_rawPathLength = _owner.RawPathLength;
				_changed = true;
			}

			// some data are changed, so we are processing file copy completely. We need to remove descriptor and zip64 even if there is no other change
			if (this.NeedMove) {

				// we don't need to use data descriptor here (even no need to remove it.
				if ((_flags & FileHeaderFlags.DataDescriptorUsed) != 0 && _owner.EncryptionAlgorithm != EncryptionAlgorithm.Zip20) {
					// XOR clears the flag here because the surrounding condition guarantees it is
					// set.
					_flags ^= FileHeaderFlags.DataDescriptorUsed;
					// A descriptor of Length 0 drops it from MoveLength and TotalLength and makes
					// SaveDataDescriptor write nothing.
					_descriptor = new DataDescriptor();	// no descriptor
					_changed = true;
				}

				if (_extraField.Rebex != null) {	// removing rebex fields
					// moving -> we can decrease extra field
					_extraFieldLength -= _extraField.Rebex.Length;
					_extraField.RemoveRebex();
					_changed = true;
				}
			}
			return _changed;
		}

		/// <summary>
		/// The DOS timestamp is always replaced, but the NTFS time only when that field already
		/// carries a modification time; the NTFS field is never added here.
		/// </summary>
		public void SetLastModification(DateTime lastModification, uint fileModificationUInt) {
			if (_extraField.Ntfs != null && _extraField.Ntfs.IsLastModificationIncluded)
				_extraField.Ntfs.LastModification = lastModification;
			_fileModificationUInt = fileModificationUInt;
			_changed = true;
		}

		/// <summary>
		/// Nothing is marked changed when the NTFS field lacks a last-access slot, so the value is
		/// silently dropped.
		/// </summary>
		public void SetLastAccess(DateTime? lastAccess) {
			if (_extraField.Ntfs != null && _extraField.Ntfs.IsLastAccessIncluded) {
				_extraField.Ntfs.LastAccess = lastAccess;
				_changed = true;
			}
		}

		public void SetCreation(DateTime? creation) {
			if (_extraField.Ntfs != null && _extraField.Ntfs.IsCreationIncluded) {
				_extraField.Ntfs.Creation = creation;
				_changed = true;
			}
		}
		public LocalFileHeader(CentralDirectoryFileHeader header) {
			_owner = header;
			// For example, an archive start of 100 and a local header offset of 2000 give 2100.
			// Both positions start equal, so NeedMove begins false unless the header length
			// differs.
			_position = this.PositionMemory = header.CentralDir.EndOfCentralDir.ArchiveStartPosition + header.LocalHeaderOffset;
		}

		/// <summary>
		/// After this, any member that reads `_owner` throws a NullReferenceException.
		/// </summary>
		public void Release() {
			_owner = null;
		}

		/// <summary>
		/// `maxPosition` bounds every read, so a corrupt length cannot read past it. When
		/// `restoreStreamPosition` is false, the stream is left after the extra field, or after the
		/// descriptor when one is used.
		/// </summary>
		public void ReadHeaderData(long maxPosition, bool restoreStreamPosition = true) {

			var stream = _owner.CentralDir.InnerStream;
			var originalPosition = stream.Position;

			try {
				stream.Seek(_position, SeekOrigin.Begin);

				// The fixed 30-byte part must fit before anything is read.
				if (stream.Position + MinHeaderLength > maxPosition)
					throw new ZipException("Invalid or corrupted ZIP archive.",
						new ZipException("Local file header refers beyond the valid position range.", ArchiveProblemType.CorruptedArchive, _owner.RawPath));

				// signature
				var signature = stream.ReadUInt32();
				if (Signature != signature)
					throw new ZipException("Invalid or corrupted ZIP archive.",
						new ZipException("Offset to a local file header refers to an invalid position.", ArchiveProblemType.CorruptedArchive, _owner.RawPath));

				// version needed and flags
				_versionNeeded			= (SpecificationVersion)stream.ReadUInt16();
				_flags					= (FileHeaderFlags)stream.ReadUInt16();
				_compressionMethod		= (CompressionMethod)stream.ReadUInt16();
				_fileModificationUInt	= stream.ReadUInt32();
				_crc32					= stream.ReadUInt32();
				// These 32-bit values may be replaced below by the descriptor or by the Zip64
				// extra field.
				_compressedLength		= stream.ReadUInt32();
				_uncompressedLength		= stream.ReadUInt32();
				_rawPathLength			= stream.ReadUInt16();
				_extraFieldLength		= stream.ReadUInt16();

				// filename
				if (stream.Position + _rawPathLength > maxPosition)
					throw new ZipException("Invalid or corrupted ZIP archive.",
						new ZipException("File name length refers beyond the Local file header.", ArchiveProblemType.CorruptedArchive, _owner.RawPath));

				// The bound was checked first, so the array size comes from a length that fits
				// within `maxPosition`.
				_rawPathBytes = new byte[_rawPathLength];
				stream.ReadFull(_rawPathBytes, 0, _rawPathLength);

				// extra field
				if (stream.Position + _extraFieldLength > maxPosition)
					throw new ZipException("Invalid or corrupted ZIP archive.",
						new ZipException("Extra field length refers beyond the Local file header.", ArchiveProblemType.CorruptedArchive, _owner.RawPath));

				_extraField = new ZipExtraField(this, stream, _extraFieldLength);

				// data descriptor
				if ((_flags & FileHeaderFlags.DataDescriptorUsed) > 0) {
					// With the descriptor flag, the local lengths cannot be relied on. The
					// descriptor is found by skipping the central header's compressed length, and
					// its values then replace the local ones. Either header's Zip64 field selects
					// 64-bit sizes.
					_descriptor = new DataDescriptor(stream, _extraField.Zip64 != null, _owner.ExtraField != null && _owner.ExtraField.Zip64 != null, _owner.CompressedLength, maxPosition);
					_crc32 = _descriptor.Crc32;
					_compressedLength = _descriptor.CompressedLength;
					_uncompressedLength = _descriptor.UncompressedLength;

				} else {
					// No descriptor: Length stays 0. Zip64 values override the 32-bit ones only
					// for the sizes the Zip64 field actually holds.
					_descriptor = new DataDescriptor();
					if (_extraField.Zip64 != null) {
						if (_extraField.Zip64.CompressedLength.HasValue)
							_compressedLength = _extraField.Zip64.CompressedLength.Value;
						if (_extraField.Zip64.UncompressedLength.HasValue)
							_uncompressedLength = _extraField.Zip64.UncompressedLength.Value;
					}
				}

				// Each verification bit is checked on its own. The comparisons use the values
				// after descriptor or Zip64 substitution.
				var options = _owner.Zip.Options.LocalHeaderVerificationMode;

				if ((options & ZipLocalHeaderVerificationModes.Crc) != 0 && _crc32 != _owner.Crc32)
					throw new ZipException("Invalid or corrupted ZIP archive.",
						new ZipException("CRC32 differs for Local and Central file headers.", ArchiveProblemType.CorruptedArchive, _owner.RawPath));

				if ((options & ZipLocalHeaderVerificationModes.CompressedLength) != 0 && _compressedLength != _owner.CompressedLength)
					throw new ZipException("Invalid or corrupted ZIP archive.", 
						new ZipException("Compressed length differs for Local and Central file headers.", ArchiveProblemType.CorruptedArchive, _owner.RawPath));

				if ((options & ZipLocalHeaderVerificationModes.UncompressedLength) != 0 && _uncompressedLength != _owner.UncompressedLength)
					throw new ZipException("Uncompressed length differs for Local and Central file headers.", ArchiveProblemType.CorruptedArchive, _owner.RawPath);

				// From here on, the on-disk length equals the in-memory length until path or extra
				// field changes.
				_headerLength = this.HeaderLengthMemory;
			}
			finally {
				// Runs on the exception paths too, so a failed parse still returns the stream to
				// where the caller left it.
				if (restoreStreamPosition)
					stream.Seek(originalPosition, SeekOrigin.Begin);
			}
		}

		/// <summary>
		/// A nonzero `_headerLength` means the header was already read or filled (it is at least
		/// 30), so this works only on a fresh header.
		/// </summary>
		public void FillInitialHeaderData(bool useRebexExtraField) {
			if (_headerLength != 0)
				throw new ZipException("Cannot perform operation. Header is already filled.", ArchiveProblemType.InternalError);

			_versionNeeded			= _owner.VersionNeeded;
			_flags					= _owner.Flags;
			_compressionMethod		= _owner.HeaderCompressionMethod;

			_fileModificationUInt	= _owner.FileModificationUInt;

			_rawPathBytes			= _owner.RawPathBytes;
			_rawPathLength			= _owner.RawPathLength;
			_extraField				= _owner.ExtraField.ToLocalHeaderExtraField(this, useRebexExtraField);
			_extraFieldLength		= _extraField.Length;

			// There is no descriptor until FillCompressionHeaderData knows the final values.
			_descriptor				= new DataDescriptor();
			_headerLength			= this.HeaderLengthMemory;

			_changed				= true;
		}

		/// <summary>
		/// Takes the final CRC and lengths from the owner. If there is no Zip64 field but a size
		/// reaches 0xffffffff (the marker value itself counts), the reserved 20-byte Rebex field is
		/// swapped for a Zip64 field. The length check then makes sure the header size, and so the
		/// data start, stays the same.
		/// </summary>
		public void FillCompressionHeaderData() {
			// in case of Zip64 file, we can set all data (this can be already called after encryption)
			_crc32					= _owner.Crc32;
			_compressedLength		= _owner.CompressedLength;
			_uncompressedLength		= _owner.UncompressedLength;

			if (_extraField.Zip64 != null) {
				_extraField.Zip64.CompressedLength		= _owner.CompressedLength;
				_extraField.Zip64.UncompressedLength	= _owner.UncompressedLength;

			} else if (_owner.CompressedLength >= 0xffffffff || _owner.UncompressedLength >= 0xffffffff) {
				// in case of data descriptor, do not set values, centralheader has them. Otherwise set values to Zip64 field and add it to central directory
				if (this._extraField.Rebex == null || _extraField.Rebex.Length != 20)
					throw new ZipException("Cannot perform operation. Item should be in Zip64 format.", ArchiveProblemType.InternalError);

				this._extraField.RemoveRebex();
				this._extraField.CreateZip64();

				this._extraField.Zip64.CompressedLength = _owner.CompressedLength;
				this._extraField.Zip64.UncompressedLength = _owner.UncompressedLength;

				this._versionNeeded = _owner.VersionNeeded;

				if (_extraFieldLength != _extraField.Length)
					throw new ZipException("Cannot perform operation. Unexpected extra field length.", ArchiveProblemType.InternalError);
			}

			// Data Descriptor uses central dir because all values are known already
			if ((_flags & FileHeaderFlags.DataDescriptorUsed) != 0)
				_descriptor = new DataDescriptor(_extraField.Zip64 != null, _crc32, _compressedLength, _uncompressedLength);
		}

		/// <summary>
		/// DataEndPosition uses the written position and the final compressed length, so this
		/// belongs after the header has been placed and FillCompressionHeaderData has run.
		/// </summary>
		public void SaveDataDescriptor() {

			// For items with data descriptor we need to set it to central directory item
			if (_descriptor.Length <= 0)
				return;

			_owner.CentralDir.InnerStream.Seek(this.DataEndPosition, SeekOrigin.Begin);
			_descriptor.Write(Zip.InnerStream);

			if (Zip.ShouldLog(LogLevel.Debug))
				Zip.Log(LogLevel.Debug, "Data descriptor written (name={0}; pos={1}; len={2}).", _owner.GetLoggingPath(), DataEndPosition, Zip.InnerStream.Position - DataEndPosition); 
		}

		/// <summary>
		/// Rewrites the header at its current position. The length check keeps a changed header
		/// from overrunning the data that follows it.
		/// </summary>
		public void Save() {
			if (_headerLength != this.HeaderLengthMemory)
				throw new ZipException("Cannot perform operation. Header is corrupted.", ArchiveProblemType.InternalError);

			this.Zip.InnerStream.Seek(_position, SeekOrigin.Begin);
			this.Flush();
		}

		/// <summary>
		/// The caller must already have reserved exactly HeaderLengthMemory bytes before
		/// `dataStartPosition`. For example, position 500 with a 58-byte header needs data at 558.
		/// </summary>
		public void Write(long position, long dataStartPosition) {
			if (position + this.HeaderLengthMemory != dataStartPosition)
				throw new ZipException("Cannot perform operation. Header is corrupted.", ArchiveProblemType.InternalError);

			_position = position;
			_headerLength = this.HeaderLengthMemory;

			Zip.InnerStream.Seek(position, SeekOrigin.Begin);
			this.Flush();
		}

		/// <summary>
		/// Each caller seeks to `_position` first, and the path and extra field lengths must match
		/// their contents, otherwise the recorded lengths would not describe the bytes written.
		/// </summary>
		private void Flush() {

			if (_position != Zip.InnerStream.Position)
				throw new ZipException("Cannot perform operation. Unexpected position within stream.", ArchiveProblemType.InternalError);

			if (_rawPathLength != _rawPathBytes.Length)
				throw new ZipException("Cannot perform operation. Unexpected path length.", ArchiveProblemType.InternalError);

			if (_extraFieldLength != _extraField.Length)
				throw new ZipException("Cannot perform operation. Unexpected extra field length.", ArchiveProblemType.InternalError); 


			var stream = this.Zip.InnerStream;

			stream.WriteUInt32(Signature);															//	signature

			stream.WriteUInt16((ushort)_versionNeeded);												//	version needed
			stream.WriteUInt16((ushort)_flags);														//	flags
			stream.WriteUInt16((ushort)_compressionMethod);											//	compression method

			stream.WriteUInt32(_fileModificationUInt);												//	modification time

			// With a descriptor, the local CRC and sizes are written as zero because the
			// descriptor after the data carries them.
			if ((_flags & FileHeaderFlags.DataDescriptorUsed) > 0) {
				stream.WriteUInt32(0);																//	crc32
				stream.WriteUInt32(0);																//	compressed length
				stream.WriteUInt32(0);																//	uncompressed length

			} else {
				stream.WriteUInt32(_crc32);															//	crc32
				stream.WriteUInt32(this.CompressedLengthUInt);										//	compressed length
				stream.WriteUInt32(this.UncompressedLengthUInt);									//	uncompressed length
			}

			stream.WriteUInt16(_rawPathLength);														//	name length
			stream.WriteUInt16(_extraFieldLength);													//	extra field length
			stream.Write(_rawPathBytes, 0, _rawPathLength);

			if (_extraFieldLength > 0)
				_extraField.WriteToStream(stream);

			// Clearing `_changed` before the position check means a failed check still leaves the
			// header marked as saved.
			_changed = false;

			// Confirms that exactly `_headerLength` bytes were emitted, so the data start recorded
			// elsewhere stays valid.
			if (_position + _headerLength != this.Zip.InnerStream.Position)
				throw new ZipException("Corrupted header. Unexpected stream position after writing Local file header.", ArchiveProblemType.InternalError);

			if (Zip.ShouldLog(LogLevel.Debug))
				Zip.Log(LogLevel.Debug, "Local file header written (name={0}; pos={1}; len={2}; data-start={3}; data-end={4}; CD-offset={5}).",
					_owner.GetLoggingPath(), _position, _headerLength, DataStartPositionWritten, DataEndPosition, _owner.LocalHeaderOffset);
		}

		public override string ToString() {
			return _owner.RawPath;
		}

		#region IZipFileHeader's explicit implementation

		/// <summary>
		/// Through the interface, the lengths appear in their 32-bit header form, which includes
		/// the 0xffffffff marker. Offset and disk number exist only in central headers, so asking
		/// for them throws.
		/// </summary>
		bool IZipFileHeader.IsCentralHeader {
			get { return false; }
		}

		uint IZipFileHeader.CompressedLength {
			get { return this.CompressedLengthUInt; }
		}

		uint IZipFileHeader.UncompressedLength {
			get { return this.UncompressedLengthUInt; }
		}

		uint IZipFileHeader.LocalHeaderOffset {
			get { throw new ZipException("Cannot perform operation. Local header offset is not present.", ArchiveProblemType.InternalError); }
		}

		ushort IZipFileHeader.DiskNumber {
			get { throw new ZipException("Cannot perform operation. Disk number is not present.", ArchiveProblemType.InternalError); }
		}

		#endregion
		
		/// <summary>
		/// Zip20 encryption forces the descriptor flag. The extra field gains the encryption data,
		/// and `_headerLength` is updated to the new memory length, so later Save or Write checks
		/// compare against the enlarged header.
		/// </summary>
		public void AddEncryption(ZipExtraField extraField) {
			if (_headerLength != this.HeaderLengthMemory)
				throw new ZipException("Cannot perform operation. Header is corrupted.", ArchiveProblemType.InternalError);

			if (_owner.EncryptionAlgorithm == EncryptionAlgorithm.Zip20)
				_flags |= FileHeaderFlags.DataDescriptorUsed;

			_flags |= FileHeaderFlags.EncryptedFile;
			_compressionMethod = _owner.HeaderCompressionMethod;

			_extraField.SetEncryption(extraField);
			_extraFieldLength = _extraField.Length;

			_headerLength = HeaderLengthMemory;
		}
	}
}

/*
 * Holds one ZIP entry's local file header and works out where that header, its compressed data and
 * its data descriptor sit in the archive stream. The header comes from one of two places:
 * ReadLocalHeader parses it at the offset given by the central header (ZipItem2) and checks it
 * against that header, or InitializeFromCentralHeader copies it from the central header for an
 * item that has none yet. When writing, UpdateSizes takes the CRC and sizes from the central
 * header once the data is known, then WriteLocalHeader or MoveTo writes the header, and
 * WriteDataDescriptor writes the descriptor after it. The setters and ApplyPendingChanges set
 * hasChanges, and WriteHeader clears it.
 */
using System;
using System.IO;
using System.Text;
using System.Security;

using Rebex.IO.Compression;

namespace ZipArchiving {
    internal class LocalFileHeader : IZipEntryInfo {
        public const UInt32 LocalHeaderSignature = 0x04034B50;
        public const UInt32 FixedHeaderLength = 30;

        // header
        private VersionNeeded version;
        private GeneralFlags flags;
        private CompressionMethod compressionMethod;
        private UInt32 dosTime;
        private UInt32 crc32;
        private Int64 compressedLength;
        private Int64 uncompressedLength;
        private UInt16 nameLength;
        private UInt16 extraLength;
        private String name;
        private Byte[] nameBytes;

        // extra
        private ExtraFieldSet extraFields;

        // data descriptor
        private DataDescriptor dataDescriptor;

        // archive
        private ZipItem2 centralHeader;

        // header locations
        public Int64 DataLength {
            // Only valid once ReadLocalHeader or InitializeFromCentralHeader has assigned
            // dataDescriptor. An empty descriptor has length 0, so an entry without one is just
            // its compressed length.
            get { return compressedLength + dataDescriptor.DescriptorLength; }
        }
        private Int64 localHeaderStart;
        public Int64 LocalHeaderStart {
            get { return localHeaderStart; }
        }
        private UInt32 localHeaderLength;
        public UInt32 LocalHeaderLength {
            get { return localHeaderLength; }
        }
        /// <summary>
        /// Uses the stored localHeaderLength, while EntryLength uses the current HeaderLength. They
        /// differ after a rename or extra-field change until MoveTo stores the new length: renaming
        /// "a.txt" to "ab.txt" makes HeaderLength one byte larger than localHeaderLength.
        /// </summary>
        public Int64 LocalEntryLength {
            get { return localHeaderLength + compressedLength + dataDescriptor.DescriptorLength; }
        }
        /// <summary>
        /// 30 fixed bytes plus name and extra field, e.g. an 8-byte name and a 36-byte extra field
        /// give 74.
        /// </summary>
        public UInt32 HeaderLength {
            get { return FixedHeaderLength + nameLength + extraLength; }
        }
        public Int64 EntryLength {
            get { return HeaderLength + compressedLength + dataDescriptor.DescriptorLength; }
        }

        public Int64 HeaderEnd {
            get { return localHeaderStart + localHeaderLength; }
        }
        /// <summary>
        /// The data descriptor, if any, begins here; WriteDataDescriptor seeks to this position.
        /// </summary>
        public Int64 DataEnd {
            get { return localHeaderStart + localHeaderLength + compressedLength; }
        }
        public Int64 EntryEnd {
            get { return localHeaderStart + localHeaderLength + compressedLength + dataDescriptor.DescriptorLength; }
        }
        /// <summary>
        /// Position where the header was first placed. MoveTo does not update it, so comparing it
        /// with localHeaderStart shows whether the header has moved.
        /// </summary>
        public Int64 OriginalOffset;
        public Int64 OriginalDataStart {
            get { return OriginalOffset + HeaderLength; }
        }
        /// <summary>
        /// Gives the same value as OriginalDataStart.
        /// </summary>
        public Int64 OriginalPayloadStart {
            get { return OriginalOffset + HeaderLength; }
        }
        public Int64 OriginalEntryEnd {
            get { return OriginalOffset + HeaderLength + compressedLength + dataDescriptor.DescriptorLength; }
        }

        /// <summary>
        /// True when the header now starts somewhere else, or when its stored length no longer
        /// matches the length of its current name and extra fields.
        /// </summary>
        public Boolean IsRelocated {
            get { return !(localHeaderStart == OriginalOffset && localHeaderLength == HeaderLength); }
        }
        private Boolean hasChanges;
        public Boolean HasChanges {
            get { return hasChanges; }
        }

        // helper getters
        private Boolean IsZip64 {
            // True only when the extra fields hold a Zip64 record.
            get { return extraFields != null && extraFields.Zip64Data != null; }
        }
        private UInt32 CompressedSize32 {
            // If the Zip64 record carries the size, the 32-bit header field gets the 0xFFFFFFFF
            // marker and readers take the real value from the extra field. Otherwise the size is
            // cast to 32 bits.
            get { return (!IsZip64 || !extraFields.Zip64Data.CompressedLength.HasValue) ? (UInt32)compressedLength : 0xFFFFFFFF; }
        }
        private UInt32 UncompressedSize32 {
            get { return (!IsZip64 || !extraFields.Zip64Data.UncompressedLength.HasValue) ? (UInt32)uncompressedLength : 0xFFFFFFFF; }
        }

        // file name
        public UInt16 NameLength {
            get { return nameLength; }
        }
        public String Name {
            get { return name; }
        }

        // header info
        public GeneralFlags Flags {
            get { return flags; }
        }

        /// <summary>
        /// A new item's header keeps its byte size, so a name whose encoded length differs is
        /// ignored without an error. Clearing nameBytes makes NameBytes encode the new name again.
        /// </summary>
        public void SetName(String val, UInt16 calculatedLength) {
            if (centralHeader.IsNewItem && calculatedLength != nameLength) return;
            name = val;
            nameBytes = null;
            nameLength = calculatedLength;
            hasChanges = true;
        }

        /// <summary>
        /// Makes the header match the central header before saving. A name whose length differs is
        /// taken from the central header's Path. A relocated header loses its data descriptor flag
        /// (except for Zip20 encryption) and its timestamp extra field. The return value tells the
        /// caller whether the header must be rewritten.
        /// </summary>
        public Boolean ApplyPendingChanges() {
            if (nameLength != centralHeader.FileNameLength) {
                name = centralHeader.Path;
                nameBytes = null;
                nameLength = centralHeader.FileNameLength;
                hasChanges = true;
            }
            if (IsRelocated) {
                if ((flags & GeneralFlags.DataDescriptor) != 0 && centralHeader.EncryptionAlgorithm != EncryptionAlgorithm.Zip20) {
                    flags &= ~GeneralFlags.DataDescriptor;
                    // The empty descriptor has length 0, so DataLength and EntryEnd no longer
                    // count descriptor bytes.
                    dataDescriptor = new DataDescriptor();
                    hasChanges = true;
                }
                if (extraFields.TimestampData != null) {
                    // The timestamp length is subtracted before the field is removed, so
                    // extraLength still equals extraFields.ExtraLength, which WriteHeader checks.
                    extraLength -= extraFields.TimestampData.Length;
                    extraFields.RemoveTimestampField();
                    hasChanges = true;
                }
            }
            return hasChanges;
        }

        private Byte[] NameBytes {
            get {
                // Encoded lazily with the central header's text encoding and cached until SetName
                // or ApplyPendingChanges resets it.
                if (nameBytes == null) nameBytes = centralHeader.TextEncoding.GetBytes(name);
                return nameBytes;
            }
        }

        public void SetModificationTime(DateTime time, UInt32 dosTimeValue) {
            // The DOS time is always updated. The extended timestamp changes only if that field
            // exists and already includes a modification time.
            if (extraFields.TimestampData != null && extraFields.TimestampData.IsLastModificationIncluded)
                extraFields.TimestampData.LastModification = time;
            dosTime = dosTimeValue;
            hasChanges = true;
        }
        public void SetAccessTime(DateTime? time) {
            if (extraFields.TimestampData != null && extraFields.TimestampData.IsLastAccessIncluded)
                extraFields.TimestampData.LastAccess = time; // it can be reset to null (this is intended)
            hasChanges = true;
        }
        public void SetCreationTime(DateTime? time) {
            if (extraFields.TimestampData != null && extraFields.TimestampData.IsCreationIncluded)
                extraFields.TimestampData.Creation = time; // it can be reset to null (this is intended)
            hasChanges = true;
        }
        // used for reading archive
        public LocalFileHeader(ZipItem2 header) {
            // Absolute position of the header: the source's base offset plus the offset recorded
            // in the central header. Both the current and the original offset start from this
            // value.
            centralHeader = header;
            localHeaderStart = OriginalOffset = header.Archive.Source.BaseOffset + header.LocalHeaderOffset2;
        }
        /// <summary>
        /// maxPosition is the upper bound for every read. Each length taken from the stream is
        /// checked against it before the bytes it covers are read, and a failed check throws a
        /// corrupted-archive ZipException.
        /// </summary>
        public void ReadLocalHeader(Int64 maxPosition) {
            ArchiveStream stream = centralHeader.Archive.Stream;
            stream.Seek(localHeaderStart, SeekOrigin.Begin);
            // -- cannot reconfirm header here.
            // -- corrupted header could lead to problems.
            if (stream.Position + FixedHeaderLength > maxPosition) throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Local file header refers beyond the valid position range.", ArchiveProblemType.CorruptedArchive));
            if (LocalHeaderSignature != stream.ReadUInt32()) throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Offset to a local file header refers to an invalid position.", ArchiveProblemType.CorruptedArchive));
            version = (VersionNeeded)stream.ReadUInt16();
            flags = (GeneralFlags)stream.ReadUInt16();
            compressionMethod = (CompressionMethod)stream.ReadUInt16();
            dosTime = stream.ReadUInt32();
            crc32 = stream.ReadUInt32();
            // These are only the 32-bit header fields. A data descriptor or a Zip64 extra field
            // may replace them below.
            compressedLength = stream.ReadUInt32();
            uncompressedLength = stream.ReadUInt32();
            nameLength = stream.ReadUInt16();
            extraLength = stream.ReadUInt16();
            if (stream.Position + nameLength > maxPosition) throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("File name length refers beyond the local file header.", ArchiveProblemType.CorruptedArchive));
            name = stream.ReadString(out nameBytes, nameLength, centralHeader.TextEncoding);
            if (stream.Position + extraLength > maxPosition) throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Extra field length refers beyond the local file header.", ArchiveProblemType.CorruptedArchive));
            extraFields = new ExtraFieldSet(this, stream, extraLength);
            // With the descriptor flag set, the real CRC and sizes follow the compressed data. The
            // descriptor is found by skipping the central header's compressed size past the end of
            // the header. Whether it uses 64-bit sizes depends on this local header having a Zip64
            // field.
            if ((flags & GeneralFlags.DataDescriptor) > 0) {
                dataDescriptor = new DataDescriptor(stream, (extraFields.Zip64Data != null), centralHeader.CompressedSize, maxPosition);
                crc32 = dataDescriptor.Crc32;
                compressedLength = dataDescriptor.CompressedSize;
                uncompressedLength = dataDescriptor.UncompressedSize;
            } else {
                dataDescriptor = new DataDescriptor();
                // Without a descriptor, Zip64 values replace the 32-bit fields only when the
                // record actually contains them.
                if (extraFields.Zip64Data != null) {
                    if (extraFields.Zip64Data.CompressedLength.HasValue) compressedLength = extraFields.Zip64Data.CompressedLength.Value;
                    if (extraFields.Zip64Data.UncompressedLength.HasValue) uncompressedLength = extraFields.Zip64Data.UncompressedLength.Value;
                }
            }
            // The CRC and compressed size must match the central directory. The uncompressed size
            // is not compared.
            if (crc32 != centralHeader.Crc32) throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("CRC32 differs between the local and central headers.", ArchiveProblemType.CorruptedArchive));
            if (compressedLength != centralHeader.CompressedSize) throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Compressed length differs between local and central headers.", ArchiveProblemType.CorruptedArchive));
            // From here the stored length equals HeaderLength until the name or extra fields
            // change.
            localHeaderLength = HeaderLength;
        }

        public void InitializeFromCentralHeader() {
            // A nonzero length means the header has already been read or initialized, so a second
            // fill throws.
            if (localHeaderLength != 0) {
                throw new ZipException("Cannot perform operation. Header is already filled.", ArchiveProblemType.InternalError);
            }
            version = centralHeader.VersionNeeded;
            flags = centralHeader.GeneralFlagsValue;
            compressionMethod = centralHeader.CompressionMethod;
            dosTime = centralHeader.DosTime;
            name = centralHeader.Path;
            nameLength = centralHeader.FileNameLength;
            // The extra fields are a local copy bound to this header, and extraLength is taken
            // from that copy so WriteHeader's length check passes. CRC and sizes stay unset until
            // UpdateSizes runs.
            extraFields = centralHeader.ExtraFields.CreateLocalCopy(this);
            extraLength = extraFields.ExtraLength;
            dataDescriptor = new DataDescriptor();
            localHeaderLength = HeaderLength;
            hasChanges = true;
        }
        // used for filling/updating header
        public void UpdateSizes() {
            // Copies the final CRC and sizes from the central header after the item's data has
            // been written.
            crc32 = centralHeader.Crc32;
            compressedLength = centralHeader.CompressedSize;
            uncompressedLength = centralHeader.UncompressedSize;
            if (extraFields.Zip64Data != null) {
                extraFields.Zip64Data.CompressedLength = centralHeader.CompressedSize;
                extraFields.Zip64Data.UncompressedLength = centralHeader.UncompressedSize;
            } else if (centralHeader.CompressedSize >= 0xFFFFFFFF || centralHeader.UncompressedSize >= 0xFFFFFFFF) {
                if (extraFields.TimestampData == null || extraFields.TimestampData.Length != 20) throw new ZipException("Cannot perform operation. Item should be in Zip64 format.", ArchiveProblemType.InternalError);
                extraFields.RemoveTimestampField();
                extraFields.AddZip64Field();
                extraFields.Zip64Data.CompressedLength = centralHeader.CompressedSize;
                extraFields.Zip64Data.UncompressedLength = centralHeader.UncompressedSize;
                version = centralHeader.VersionNeeded;
                if (extraLength != extraFields.ExtraLength) throw new ZipException("Cannot perform operation. Unexpected extra field length.", ArchiveProblemType.InternalError);
            }
            // Rebuilt with the final values: 24 bytes with 64-bit sizes, 16 with 32-bit sizes,
            // both counting the signature that WriteTo writes.
            if ((flags & GeneralFlags.DataDescriptor) != 0) {
                dataDescriptor = new DataDescriptor((extraFields.Zip64Data != null), crc32, compressedLength, uncompressedLength);
            }
        }

        // NOTE : must be called after header is saved
        public void WriteDataDescriptor() {
            // Does nothing for an empty descriptor (length 0). Otherwise it writes right after the
            // compressed data, at DataEnd.
            if (dataDescriptor.DescriptorLength <= 0) return;
            centralHeader.Archive.Stream.Seek(DataEnd, SeekOrigin.Begin);
            dataDescriptor.WriteTo(centralHeader.Archive.Stream);
        }

        // NOTE : safe positioning for multiple access
        public void WriteLocalHeader() {
            // An in-place rewrite must fit the space the header already occupies. The method seeks
            // first, so the stream position before the call does not matter.
            if (localHeaderLength != HeaderLength) throw new ZipException("Cannot perform operation. Header is corrupted.", ArchiveProblemType.InternalError);
            centralHeader.Archive.Stream.Seek(localHeaderStart, SeekOrigin.Begin);
            WriteHeader();
        }
        public void MoveTo(Int64 position, Int64 expectedEnd) {
            // The new header must end exactly at expectedEnd, e.g. position 1000 with HeaderLength
            // 74 requires 1074. After the write the header counts as relocated.
            if (position + HeaderLength != expectedEnd) throw new ZipException("Cannot perform operation. Header is corrupted.", ArchiveProblemType.InternalError);
            localHeaderStart = position;
            localHeaderLength = HeaderLength;
            centralHeader.Archive.Stream.Seek(position, SeekOrigin.Begin);
            WriteHeader();
        }
        private void WriteHeader() {
            // Both lengths written in the fixed part must match the bytes that follow, or the
            // header would not parse.
            if (nameLength != NameBytes.Length) throw new ZipException("Cannot perform operation. Unexpected path length.", ArchiveProblemType.InternalError);
            if (extraLength != extraFields.ExtraLength) throw new ZipException("Cannot perform operation. Unexpected extra field length.", ArchiveProblemType.InternalError);
            ArchiveStream stream = centralHeader.Archive.Stream;
            stream.WriteUInt32(LocalHeaderSignature);
            stream.WriteUInt16((UInt16)version);
            stream.WriteUInt16((UInt16)flags);
            stream.WriteUInt16((UInt16)compressionMethod);
            stream.WriteUInt32(dosTime);
            // With a data descriptor, CRC and sizes are written as zeros here; the real values go
            // into the descriptor after the data.
            if (((flags & GeneralFlags.DataDescriptor) != 0)) {
                stream.WriteUInt32(0);
                stream.WriteUInt32(0);
                stream.WriteUInt32(0);
            } else {
                stream.WriteUInt32(crc32);
                stream.WriteUInt32(CompressedSize32);
                stream.WriteUInt32(UncompressedSize32);
            }
            stream.WriteUInt16(nameLength);
            stream.WriteUInt16(extraLength);
            stream.Write(NameBytes, 0, nameLength);
            if (extraLength > 0) extraFields.WriteTo(stream);
            // Clears hasChanges after the header is written.
            hasChanges = false;
        }

        public override String ToString() {
            return Name;
        }

        /// <summary>
        /// When accessed through IZipEntryInfo, the header always reports non-Zip64, and the sizes
        /// come from the 32-bit helpers above. The offset and disk number throw because this header
        /// does not carry them.
        /// </summary>
        Boolean IZipEntryInfo.IsZip64 {
            get { return false; }
        }
        UInt32 IZipEntryInfo.CompressedSize32 {
            get { return CompressedSize32; }
        }
        UInt32 IZipEntryInfo.UncompressedSize32 {
            get { return UncompressedSize32; }
        }
        UInt32 IZipEntryInfo.LocalHeaderOffset {
            get { throw new ZipException("Cannot perform operation. Local header offset is not present.", ArchiveProblemType.InternalError); }
        }
        UInt16 IZipEntryInfo.DiskNumber {
            get { throw new ZipException("Cannot perform operation. Disk number is not present.", ArchiveProblemType.InternalError); }
        }

        /// <summary>
        /// Marks the item as encrypted. Only Zip20 encryption also sets the descriptor flag. The
        /// method takes the central header's compression method and AES extra data, then recomputes
        /// both lengths. The header must not have changed size since its length was last stored.
        /// </summary>
        public void MarkAsDataDescriptorItem(ExtraFieldSet source) {
            if (localHeaderLength != HeaderLength) throw new ZipException("Cannot perform operation. Header is corrupted.", ArchiveProblemType.InternalError); 
            if (centralHeader.EncryptionAlgorithm == EncryptionAlgorithm.Zip20) {
                flags |= GeneralFlags.DataDescriptor;
            }
            flags |= GeneralFlags.Encrypted;
            compressionMethod = centralHeader.CompressionMethod;
            extraFields.CopyAesFrom(source);
            extraLength = extraFields.ExtraLength;
            localHeaderLength = HeaderLength;
        }
    }
}

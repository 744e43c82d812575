using System;
using System.IO;

using Rebex.IO.Compression;

namespace ZipArchiving {
    /// <summary>
    /// Trailing record with the CRC and sizes. A DescriptorLength of 0 means none is present.
    /// </summary>
    internal class DataDescriptor {
        public const UInt32 DataDescriptorSignature = 0x08074B50;

        // helper
        public readonly Int32 DescriptorLength;

        // used for header update
        public readonly Boolean IsZip64;
        public readonly UInt32 Crc32;
        public readonly Int64 CompressedSize;
        public readonly Int64 UncompressedSize;

        // empty (extra field length = 0)
        public DataDescriptor() { }

        // used for new item data descriptor
        public DataDescriptor(Boolean isZip64, UInt32 crc32, Int64 compressedLength, Int64 uncompressedLength) {
            IsZip64 = isZip64;
            Crc32 = crc32;
            CompressedSize = compressedLength;
            UncompressedSize = uncompressedLength;
            // Written descriptors always start with the signature: 4+4+8+8 = 24 bytes for Zip64,
            // 4+4+4+4 = 16 otherwise.
            DescriptorLength = (isZip64) ? 24 : 16;
        }
        // used for loading from an archive
        public DataDescriptor(ArchiveStream stream, Boolean isZip64, Int64 centralCompressedLength, Int64 maxPosition) {
            // Lengths without the optional signature, 12 or 20. Four bytes are added when the
            // signature is found.
            DescriptorLength = (isZip64) ? 20 : 12;
            // test if the data descriptor can fit the archive
            if (stream.Position + centralCompressedLength + DescriptorLength > maxPosition) throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Cannot read data descriptor. Compressed size refers beyond the valid position range.", ArchiveProblemType.CorruptedArchive));
            // if the above check was ok, we can skip the compressed length without the check
            stream.Seek(centralCompressedLength, SeekOrigin.Current);
            Crc32 = stream.ReadUInt32();
            // The signature is optional. If the first word matches it, the CRC follows; the
            // signature counts only if the longer record still fits below maxPosition.
            if (Crc32 == DataDescriptorSignature && stream.Position + DescriptorLength <= maxPosition) {
                Crc32 = stream.ReadUInt32();
                DescriptorLength += 4;
            }
            if (isZip64) {
                // read in Zip64 format
                CompressedSize = stream.ReadInt64();
                UncompressedSize = stream.ReadInt64();
            } else {
                // read in Zip32 format
                CompressedSize = stream.ReadUInt32();
                UncompressedSize = stream.ReadUInt32();
            }
        }

        public void WriteTo(ArchiveStream stream) {
            stream.WriteUInt32(DataDescriptorSignature);
            stream.WriteUInt32(Crc32);
            if (IsZip64) {
                stream.WriteInt64(CompressedSize);
                stream.WriteInt64(UncompressedSize);
            } else {
                stream.WriteUInt32((UInt32)CompressedSize);
                stream.WriteUInt32((UInt32)UncompressedSize);
            }
        }
    }
}

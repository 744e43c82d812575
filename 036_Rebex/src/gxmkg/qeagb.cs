/*
 * Represents the ZIP64 end-of-central-directory record. One constructor builds a fresh record from
 * the owner's counts and offsets; the other reads and validates a record found between offset and
 * end. Write emits the record at the locator's RecordOffset and then writes the locator itself.
 * recordSize excludes the leading signature and size field (4 + 8 = 12 bytes), so the fixed
 * 56-byte record stores 44. Any bytes beyond 56 are kept verbatim in extensibleData and written
 * back unchanged.
 */
using HostSystem = Rebex.IO.Compression.HostSystem;
using wubco = bovsh.hgpki;
using ZipException = Rebex.IO.Compression.ZipException;
using ArchiveProblemType = Rebex.IO.Compression.ArchiveProblemType;
namespace gxmkg {
    using System;
    using System.IO;

    internal class qeagb {

        private const UInt32 RecordSignature = 0x06064b50;
        /// <summary>
        /// 4 signature + 8 size + 44 fixed-field bytes = 56. The 44 fixed bytes are four single
        /// bytes, two 4-byte disk numbers and four 8-byte counts and offsets.
        /// </summary>
        public const Int64 FixedLength = 56;
        private readonly kymwi directory;

        /// <summary>
        /// The number of bytes the record occupies in the stream, including signature and size;
        /// only the constructors set it.
        /// </summary>
        public readonly Int64 TotalLength;

        private Int64 recordSize;
        private wubco versionMadeBy;
        private HostSystem madeByHost;
        public wubco VersionNeeded;
        private HostSystem neededHost;
        private UInt32 diskNumber;
        private UInt32 centralDirectoryDisk;

        public Int64 DiskEntryCount;
        public Int64 TotalEntryCount;
        public Int64 CentralDirectorySize;
        public Int64 CentralDirectoryOffset;

        private byte[] extensibleData;

        /// <summary>
        /// The four directory values are copied from the owner at construction, so later changes on
        /// the owner are not reflected here.
        /// </summary>
        public qeagb(kymwi owner) {
            directory = owner;
            TotalLength = FixedLength;
            recordSize = FixedLength - 12;
            versionMadeBy = wubco.nfbyt;
            VersionNeeded = wubco.nfbyt;
            DiskEntryCount = owner.DiskEntryCount;
            TotalEntryCount = owner.TotalEntryCount;
            CentralDirectorySize = owner.CentralDirectorySize;
            CentralDirectoryOffset = owner.CentralDirectoryOffset;
            extensibleData = new Byte[0];
        }

        public qeagb(kymwi owner, Int64 offset, Int64 end) {

            directory = owner;
            directory.ArchiveStream.Seek(offset, SeekOrigin.Begin);

            Int64 recordStart = offset;
            Int64 lastStart = end - FixedLength; // -4(header)-8(head-size)-44(mandatory)

            // An offset past lastStart means a full 56-byte record cannot fit before end.
            if (offset > lastStart) {
                throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Offset in ZIP64 end-of-central-directory record refers to illegal position.", ArchiveProblemType.CorruptedArchive));
            }

            if (RecordSignature != directory.ArchiveStream.ReadUInt32()) {
                // Falls back to FindSignatureBackward with lastStart and the span lastStart -
                // offset; for example, offset 100 and end 300 pass 244 and 144. A negative result
                // means no record was found.
                recordStart = directory.ArchiveStream.FindSignatureBackward(RecordSignature, lastStart, lastStart - offset);
                if (recordStart < 0) {
                    throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("ZIP archive doesn't contain ZIP64 end-of-central-directory record.", ArchiveProblemType.CorruptedArchive));
                }
            }

            // read record
            recordSize = directory.ArchiveStream.ReadInt64();
            // 44 is the fixed-field size, so a smaller declared size cannot hold the fields read
            // next.
            if (recordSize < 44) {
                throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Size in ZIP64 end-of-central-directory record is invalid.", ArchiveProblemType.CorruptedArchive));
            }
            versionMadeBy = (wubco)directory.ArchiveStream.ReadByte();
            madeByHost = (HostSystem)directory.ArchiveStream.ReadByte();
            VersionNeeded = (wubco)directory.ArchiveStream.ReadByte();
            neededHost = (HostSystem)directory.ArchiveStream.ReadByte();
            diskNumber = directory.ArchiveStream.ReadUInt32();
            centralDirectoryDisk = directory.ArchiveStream.ReadUInt32();
            DiskEntryCount = directory.ArchiveStream.ReadInt64();
            TotalEntryCount = directory.ArchiveStream.ReadInt64();
            CentralDirectorySize = directory.ArchiveStream.ReadInt64();
            CentralDirectoryOffset = directory.ArchiveStream.ReadInt64();

            // recordSize leaves out the 12 leading bytes, so this sum falls 12 short of the
            // record's true end; for example, start 1000 and size 44 give 1044, while the record
            // ends at 1056.
            Int64 recordEnd = recordStart + recordSize;
            if (recordEnd > end) {
                throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Size in ZIP64 end-of-central-directory record refers beyond the valid position range.", ArchiveProblemType.CorruptedArchive));
            }

            // The record has no extension when recordEnd already reaches end, or when exactly 12
            // bytes remain and the size is the fixed 44.
            if (recordEnd == end || (recordEnd + 12 == end && recordSize == FixedLength - 12)) {
                extensibleData = new Byte[0];
                TotalLength = FixedLength;
            } else {
                // A trailing 12 bytes are taken into the record when 12 or more remain before
                // end.
                if (recordEnd + 12 <= end) {
                    recordEnd += 12;
                }

                // Example: start 1000, size 100 and end 1200 give recordEnd 1100 + 12 = 1112,
                // TotalLength 112, 56 extension bytes, and recordSize set back to 100.
                TotalLength = recordEnd - recordStart;

                // sanity check (otherwise we may allocate a lot of RAM)
                if (TotalLength - FixedLength > 8388608) {
                    throw new ZipException("ZIP64 end-of-central-directory record is too long.", ArchiveProblemType.UnsupportedFeature);
                }

                recordSize = TotalLength - 12;
                extensibleData = new Byte[TotalLength - FixedLength];
                // Reading continues from where the fixed-field reads left the stream.
                directory.ArchiveStream.ReadExactly(extensibleData, 0, extensibleData.Length);
            }
        }

        /// <summary>
        /// The stream must sit exactly at locator.RecordOffset. The Int32 entry-count limit is
        /// checked only after the record bytes are written; the locator follows only if that check
        /// passes.
        /// </summary>
        public void Write(cwofc locator) {
            if (directory.ArchiveStream.Position != locator.RecordOffset) {
                throw new ZipException("Cannot perform operation. Position within the stream is invalid.", ArchiveProblemType.InternalError);
            }

            directory.ArchiveStream.WriteUInt32(RecordSignature);
            directory.ArchiveStream.WriteInt64(recordSize);
            directory.ArchiveStream.WriteByte((byte)versionMadeBy);
            directory.ArchiveStream.WriteByte((byte)madeByHost);
            directory.ArchiveStream.WriteByte((byte)VersionNeeded);
            directory.ArchiveStream.WriteByte((byte)neededHost);
            directory.ArchiveStream.WriteUInt32(diskNumber);
            directory.ArchiveStream.WriteUInt32(centralDirectoryDisk);
            directory.ArchiveStream.WriteInt64(DiskEntryCount);
            directory.ArchiveStream.WriteInt64(TotalEntryCount);
            directory.ArchiveStream.WriteInt64(CentralDirectorySize);
            directory.ArchiveStream.WriteInt64(CentralDirectoryOffset);

            if (extensibleData.Length > 0) {
                directory.ArchiveStream.Write(extensibleData, 0, extensibleData.Length);
            }

            if (TotalEntryCount > Int32.MaxValue) {
                throw new ZipException("Too many entries in the ZIP archive.", ArchiveProblemType.UnsupportedFeature);
            }

            locator.Write();
        }
    }
}

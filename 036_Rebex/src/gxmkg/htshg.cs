/*
 * Reads, detects and writes the fixed-size locator record that points to the ZIP64
 * end-of-central-directory record, doing all I/O through the owner's archive stream. Exists peeks
 * for the signature at an offset, and the reading constructor parses and validates the four
 * fields. Write emits the same fields in the same order. Write does not seek, so the caller must
 * position the stream first.
 */
using ZipException = Rebex.IO.Compression.ZipException;
using ArchiveProblemType = Rebex.IO.Compression.ArchiveProblemType;
namespace gxmkg {
    using System;
    using System.IO;

    internal class cwofc {

        private const uint LocatorSignature = 0x07064b50;
        /// <summary>
        /// Signature (4) + disk number (4) + record offset (8) + total disks (4) = 20 bytes,
        /// exactly what Write emits.
        /// </summary>
        public const Int64 Length = 20;

        private uint diskNumber;
        public long RecordOffset;
        private uint totalDisks;

        private readonly kymwi directory;

        public cwofc(kymwi owner) {
            directory = owner;
            // A new locator describes a single-disk archive: disk 0 of 1 in total.
            totalDisks = 1;
        }

        public cwofc(kymwi owner, Int64 offset) {

            directory = owner;
            directory.ArchiveStream.Seek(offset, SeekOrigin.Begin);
            if (LocatorSignature != directory.ArchiveStream.ReadUInt32()) {
                throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Cannot find ZIP64 end-of-central-directory record.", ArchiveProblemType.CorruptedArchive));
            }

            diskNumber = directory.ArchiveStream.ReadUInt32();
            RecordOffset = directory.ArchiveStream.ReadInt64();
            totalDisks = directory.ArchiveStream.ReadUInt32();

            // Only disk 0 of at most 1 disk passes; for example, disk 0 of 2 or disk 1 of 1 is
            // rejected.
            if (diskNumber > 0 || totalDisks > 1) { // multidisk archive?
                throw new ZipException("Multidisk archives are not supported.", ArchiveProblemType.UnsupportedFeature);
            }
        }

        public static Boolean Exists(kymwi owner, Int64 offset) {
            // A negative offset returns false without touching the stream; otherwise the stream is
            // left 4 bytes past offset.
            if (offset < 0) {
                return false;
            }
            owner.ArchiveStream.Seek(offset, SeekOrigin.Begin);
            return LocatorSignature == owner.ArchiveStream.ReadUInt32();
        }

        public void Write() {
            directory.ArchiveStream.WriteUInt32(LocatorSignature);
            directory.ArchiveStream.WriteUInt32(diskNumber);
            directory.ArchiveStream.WriteInt64(RecordOffset);
            directory.ArchiveStream.WriteUInt32(totalDisks);
        }
    }
}

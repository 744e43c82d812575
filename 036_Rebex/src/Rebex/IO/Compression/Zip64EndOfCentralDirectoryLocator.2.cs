/*
 * Reads, detects and writes the 20-byte ZIP64 locator record through the owner's inner stream; the
 * record carries the 64-bit offset of the ZIP64 end-of-central-directory record. Reading and
 * detection first seek to a given position, while Write emits at the stream's current position.
 */
using System;
using System.IO;

namespace Rebex.IO.Compression
{
    internal class Zip64EndOfCentralDirectoryLocator
    {
        private const UInt32 Signature = 0x07064b50;
        /// <summary>
        /// The signature, disk number and disk total take 4 bytes each and the offset takes 8, so
        /// 4+4+8+4 = 20.
        /// </summary>
        public const long Length = 20;
        private UInt32 _diskNumber;
        public Int64 Zip64EndOfCentralDirStartOffset;
        private UInt32 _diskTotal;

        private readonly EndOfCentralDirectory _owner;

        public Zip64EndOfCentralDirectoryLocator(EndOfCentralDirectory owner)
        {
            this._owner = owner;
            // The disk number stays 0 and the total is 1, so Write produces a single-disk record
            // that the reading constructor accepts.
            _diskTotal = 1;
        }

        public Zip64EndOfCentralDirectoryLocator(EndOfCentralDirectory owner, long position)
        {
            this._owner = owner;
            ((Stream)this._owner.InnerStream).Seek(position, SeekOrigin.Begin);

            if (Signature != _owner.InnerStream.ReadUInt32())
                throw new ZipException("Invalid or corrupted ZIP archive.",
                    new ZipException("Cannot find ZIP64 end-of-central-directory record.",
                        ArchiveProblemType.CorruptedArchive));

            _diskNumber = _owner.InnerStream.ReadUInt32();
            Zip64EndOfCentralDirStartOffset = _owner.InnerStream.ReadInt64();
            _diskTotal = _owner.InnerStream.ReadUInt32();

            // Only disk 0 of a one-disk set is accepted.
            if (_diskNumber > 0 || _diskTotal > 1)
                throw new ZipException(
                    "Multidisk archives are not supported.",
                    ArchiveProblemType.UnsupportedFeature);
        }

        public static bool CheckIsPresent(EndOfCentralDirectory owner, long position)
        {
            // A negative position reports absent without seeking; otherwise the stream ends 4
            // bytes past position whether or not the signature matches.
            if (position < 0)
                return false;
            ((Stream)owner.InnerStream).Seek(position, SeekOrigin.Begin);
            return Signature == owner.InnerStream.ReadUInt32();
        }

        public void Write()
        {
            _owner.InnerStream.WriteUInt32(Signature);
            _owner.InnerStream.WriteUInt32(_diskNumber);
            _owner.InnerStream.WriteInt64(Zip64EndOfCentralDirStartOffset);
            _owner.InnerStream.WriteUInt32(_diskTotal);
        }
    }
}

/*
 * Writes data through to the inner stream while supplying a CRC32 from one of three sources chosen
 * in the constructor. When zip.estab is false, each write is fed to a cthjn. When zip.estab and
 * zip.pedjb.aavtf are both true, each write is fed to an UncompressingCrcCalculator. Otherwise it
 * returns the stored zip.pedjb.rtckf. With locking set, the constructor calls archive.wmucm(true)
 * and aptbi calls archive.wsihg on close.
 */
using System.IO;
using Rebex.IO;
using Rebex.Security.Cryptography;
using Rebex;
using Rebex.IO.Compression;

namespace kdbmv
{
    internal class CrcComputingStream : ebaww
    {
        Rebex.IO.Compression.ZipArchive archive;
        bool locking;

        cthjn crc;
        long storedCrc;
        UncompressingCrcCalculator uncompressingCrc;

        public CrcComputingStream(Rebex.IO.Compression.ZipArchive zip, Stream inner, bool locking, bool computeCrc32)
            : base(inner, false)
        {
            archive = zip;
            this.locking = locking;

            if (computeCrc32)
            {
                if (zip.estab)
                {
                    if (zip.pedjb.aavtf)
                        uncompressingCrc = new UncompressingCrcCalculator(zip.pedjb);
                    else
                        storedCrc = zip.pedjb.rtckf;
                }
                else
                {
                    crc = new cthjn();
                }
            }

            if (this.locking)
                archive.wmucm(true);
        }

        /// <summary>
        /// When computeCrc32 was false, no source is set and this returns storedCrc's default of
        /// zero.
        /// </summary>
        public long Crc32
        {
            get
            {
                if (crc != null)
                    return crc.kbnim;
                if (uncompressingCrc != null)
                    return uncompressingCrc.Crc32;
                return storedCrc;
            }
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            // At most one of crc and uncompressingCrc is non-null, so each write feeds no more
            // than one calculator before reaching the inner stream.
            if (crc != null)
                crc.Process(buffer, offset, count);
            if (uncompressingCrc != null)
                uncompressingCrc.Write(buffer, offset, count);

            base.Write(buffer, offset, count);
        }

        protected override void aptbi()
        {
            if (locking)
                archive.wsihg();

            base.aptbi();
        }
    }
}

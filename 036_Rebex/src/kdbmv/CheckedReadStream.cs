/*
 * Wraps the read stream of one ZIP item and counts the bytes read, failing once more than
 * item.Length arrive. When computeCrc32 is set, it feeds the bytes to a cthjn held in crc and
 * compares its kbnim with item.Crc32 at the end of the data. kifgl and CryptographicException
 * errors from the inner stream are rethrown through ZipArchive.vvpso with the item and local path.
 * On close, aptbi calls archive.wsihg at most once, guarded by syncRoot.
 */
using System.IO;

using Rebex.IO.Compression.Streams;

namespace kdbmv
{
    internal class CheckedReadStream : ebaww
    {
        Rebex.IO.Compression.ZipArchive archive;
        bool unlockWhenClosed;

        Rebex.IO.Compression.ZipItem item;
		string localPath;

		cthjn crc;
        long totalRead;

        object syncRoot;

        public CheckedReadStream(Rebex.IO.Compression.ZipArchive zip, Stream inner, bool unlockZipWhenClosed, bool computeCrc32, Rebex.IO.Compression.ZipItem fileItem, string localPath)
            : base(inner, false)
        {
            archive = zip;
            unlockWhenClosed = unlockZipWhenClosed;

            item = fileItem;
            this.localPath = localPath;

            syncRoot = new object();

            if (computeCrc32)
                crc = new cthjn();
        }
        public override int Read(byte[] buffer, int offset, int count)
        {
            try
            {
                int read = base.Read(buffer, offset, count);
                this.totalRead += read;
                // The length check runs before the CRC step, so overlong data is reported as a
                // length error, not a CRC mismatch. For example, with item.Length 100, reads of 60
                // and then 50 give totalRead 110 and throw on the second read.
                if (this.totalRead > item.Length)
                    throw Rebex.IO.Compression.ZipArchive.vvpso("Compressed data doesn't end properly or stored compressed length is invalid.", null, item, localPath);

                if (crc != null)
                {
                    if (read > 0)
                        crc.Process(buffer, offset, read);

                    // The check runs on a zero-byte read or as soon as totalRead equals
                    // item.Length. A caller that stops reading exactly at the stated length is
                    // therefore still checked.
                    if (read <= 0 || totalRead == item.Length)
                    {
                        if (crc.kbnim != item.Crc32)
                            throw new Rebex.IO.Compression.ZipException(
                                "CRC32 check failed.",
                                Rebex.IO.Compression.ArchiveProblemType.CrcCheckFailed,
                                item.Path,
                                localPath);
                    }
                }

                return read;
            }
            catch (kifgl ex)
            {
                throw Rebex.IO.Compression.ZipArchive.vvpso("Compressed data is corrupted.", ex, item, localPath);
            }
            catch (System.Security.Cryptography.CryptographicException ex)
            {
                throw Rebex.IO.Compression.ZipArchive.vvpso("Specified password is incorrect or encrypted data is corrupted.", ex, item, localPath);
            }
        }

        protected override void aptbi()
        {
            lock (syncRoot)
            {
                if (this.unlockWhenClosed)
                    this.archive.wsihg();

                // The flag is cleared under the lock, so a repeated or concurrent close does not
                // call wsihg a second time.
                this.unlockWhenClosed = false;
            }

            base.aptbi();
        }
    }
}

/*
 * Wraps an entry's decoded data stream and, at its end, checks the CRC and both lengths. Expected
 * values come from the local header, or from a data descriptor read from the owner's stream when
 * the header defers them. Read passes data through and optionally feeds a running CRC. It checks
 * only when the expected uncompressed count is reached or no more data comes. After a passing
 * check it reports end of data.
 */
using Rebex.IO.Compression;
using Rebex.IO.Compression.Streams;
using System.Diagnostics;
using System.Security.Cryptography;
namespace kdbmv
{
    internal class yzflh : ebaww
    {
        private ZipReader owner;
        private llhsi inner;
        private llhsi outer;
        private pqpuu fileItem;
        private string localPath;
        private cthjn crc;
        private bool finished;
        public yzflh(ZipReader owner, llhsi outer, llhsi inner, bool computeCrc32, pqpuu fileItem, string localPath) : base(outer, false)
        {
            this.owner = owner;
            this.outer = outer;
            this.inner = inner;
            this.fileItem = fileItem;
            this.localPath = localPath;
            if (computeCrc32)
                crc = new cthjn();
        }
        public override int Read(byte[] buffer, int offset, int count)
        {
            if (finished)
                return 0;
            try
            {
                var read = base.Read(buffer, offset, count);
                // With a known uncompressed length, overshooting it, or still getting data after
                // reaching it, means the stored length or the data is wrong.
                if (fileItem.gsmkv)
                {
                    if (outer.sqciz > fileItem.gpzof)
                        throw ZipReader.pfqer("Compressed data doesn't end properly or stored uncompressed length is invalid.", null, fileItem, localPath);
                    if (outer.sqciz == fileItem.gpzof && base.Read(buffer, offset, count) > 0)
                        throw ZipReader.pfqer("Compressed data doesn't end properly or stored uncompressed length is invalid.", null, fileItem, localPath);
                }
                if (crc != null && read > 0)
                    crc.Process(buffer, offset, read);
                // Reads that are still short of the expected length return without any check.
                if (read > 0 && outer.sqciz != fileItem.gpzof)
                    return read;
                long compressedRead = inner.sqciz;
                long uncompressedRead = outer.sqciz;
                long expectedCompressedLength = fileItem.qdddo;
                long expectedUncompressedLength = fileItem.gpzof;
                long expectedCrc = fileItem.chczo;
                // When the decompressor stopped with bytes left over (state yqrcs), those bytes
                // belong to what follows the data. They are removed from the compressed count and
                // handed back to owner.couic, so the descriptor and the next header are read from
                // them.
                if (outer.kulpa is DecompressionStream decompressor && decompressor.ihvfu.tfxzh == gsuac.yqrcs)
                {
                    var unused = decompressor.ihvfu.iumwp();
                    compressedRead -= unused;
                    owner.couic.ndiqq(decompressor.illts, inner.blugx - unused, unused);
                }
                // Only values the local header lacked come from the descriptor; blnmt sets the
                // 64-bit size layout as the first guess.
                if (fileItem.xkaxs)
                {
                    var descriptor = new tbpwb(owner.couic, fileItem.blnmt);
                    if (!fileItem.sshko)
                        expectedCompressedLength = descriptor.bqoro;
                    if (!fileItem.gsmkv)
                        expectedUncompressedLength = descriptor.hmmhv;
                    if (!fileItem.wnvsc)
                        expectedCrc = descriptor.kdbpt;
                }
                if (crc != null && crc.kbnim != expectedCrc)
                    throw new ZipException("CRC-32 check failed.", ArchiveProblemType.CrcCheckFailed, fileItem.hgovq, localPath);
                if (compressedRead != expectedCompressedLength)
                    throw ZipReader.pfqer("Compressed data doesn't end properly or stored compressed length is invalid.", null, fileItem, localPath);
                if (uncompressedRead != expectedUncompressedLength)
                    throw ZipReader.pfqer("Compressed data doesn't end properly or stored uncompressed length is invalid.", null, fileItem, localPath);
                // Later reads return 0 without checking again.
                finished = true;
                return read;
            }
            catch (kifgl ex)
            {
                throw ZipReader.pfqer("Compressed data is corrupted.", ex, fileItem, localPath);
            }
            catch (CryptographicException ex)
            {
                throw ZipReader.pfqer("Specified password is incorrect or encrypted data is corrupted.", ex, fileItem, localPath);
            }
        }
    }
}

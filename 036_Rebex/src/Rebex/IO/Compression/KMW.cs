/*
 * Reads and writes the block that can follow an entry's compressed data, which holds its CRC and
 * both lengths. Its length L is the number of bytes the block takes on disk. XMW uses that length
 * to find where an entry ends. It also uses it to decide whether the block must be written at all:
 * L of 0, from the empty constructor, means there is no block. The reading constructor accepts the
 * block with or without the leading marker C. The writing path always emits the marker.
 */
namespace Rebex.IO.Compression
{
	internal class KMW
    {
        /// <summary>
        /// Optional marker value that may precede the descriptor fields. J always writes it, and
        /// the reading constructor skips it when it is found.
        /// </summary>
        public const uint C = 134695760u;
        /// <summary>
        /// Byte length of the descriptor on disk. It is 0 for the empty constructor, which XMW.GW
        /// treats as "nothing to write".
        /// </summary>
        public readonly int L;
        public readonly bool U;
        public readonly uint M;
        public readonly long N;
        public readonly long O;

        /// <summary>
        /// Empty descriptor: every field stays 0, so L is 0 and the entry's sizes live in the
        /// header instead.
        /// </summary>
        public KMW()
        {
        }

        /// <summary>
        /// Builds a descriptor for writing. L counts the marker too: 4+4+4+4 = 16 bytes, or 4+4+8+8
        /// = 24 bytes when the lengths are 64-bit.
        /// </summary>
        public KMW(bool zip64, uint crc32, long compressedLength, long uncompressedLength)
        {
            this.U = zip64;
            this.M = crc32;
            this.N = compressedLength;
            this.O = uncompressedLength;
            if (!zip64)
            {
                this.L = 16;
                return;
            }
            this.L = 24;
        }
        /// <summary>
        /// Expects the stream to be positioned at the start of the entry's compressed data. L
        /// starts without the marker: 12 bytes, or 20 bytes for zip64.
        /// </summary>
        public KMW(ZUW stream, bool zip64, long compressedLength, long limit)
        {
            if (!zip64)
            {
                this.L = 12;
            }
            else
            {
                this.L = 20;
            }
            // Rejects the block if skipping the data and reading the minimal descriptor would pass
            // limit. This check happens before any seek.
            if (stream.Position + compressedLength + (long)this.L > limit)
            {
                throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Cannot read data descriptor. Compressed size refers beyond the valid position range.", ArchiveProblemType.CorruptedArchive));
            }
            // Skips the compressed data to land on the descriptor.
            stream.Seek(compressedLength, System.IO.SeekOrigin.Current);
            this.M = stream.QF();
            // When the first value equals the marker and a full descriptor still fits, it is
            // treated as the marker. The real CRC is then read and L grows by 4, for example from
            // 12 to 16.
            if (this.M == 134695760u && stream.Position + (long)this.L <= limit)
            {
                this.M = stream.QF();
                this.L += 4;
            }
            if (zip64)
            {
                this.N = stream.DF();
                this.O = stream.DF();
                return;
            }
            this.N = (long)stream.QF();
            this.O = (long)stream.QF();
        }
        /// <summary>
        /// Writes the marker, the CRC, then both lengths. The lengths are written as 64-bit values
        /// when U is set and truncated to 32 bits otherwise, giving exactly the 16 or 24 bytes
        /// counted in L.
        /// </summary>
        public void J(ZUW stream)
        {
            stream.HA(134695760u);
            stream.HA(this.M);
            if (this.U)
            {
                stream.GA(this.N);
                stream.GA(this.O);
                return;
            }
            stream.HA((uint)this.N);
            stream.HA((uint)this.O);
        }
    }
}

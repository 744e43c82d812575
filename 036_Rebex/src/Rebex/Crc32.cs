using System;
using System.IO;

namespace Rebex
{
    /// <summary>
    /// Computes CRC-32 checksums.
    /// </summary>
    internal class Crc32
    {
        /// <summary>
        /// This is the reflected form of the standard CRC-32 polynomial, as used by ZIP; bits are
        /// processed least significant first.
        /// </summary>
        private const uint Polynomial = 0xEDB88320;

        private static uint[] table;

        private uint crc;

        static Crc32()
        {
            // Each entry is the CRC of one byte value after eight shift/XOR steps, which lets
            // Update handle a whole byte per lookup.
            table = new uint[256];
            for (int i = 0; i < 256; i++)
            {
                uint value = (uint) i;
                for (int bit = 0; bit < 8; bit++)
                {
                    bool lowBitSet = (value & 1) != 0;
                    value >>= 1;
                    if (lowBitSet)
                        value ^= Polynomial;
                }
                table[i] = value;
            }
        }

        public Crc32()
        {
            Reset ();
        }

        /// <summary>
        /// Restarts the computation.
        /// </summary>
        public void Reset()
        {
            // The register starts at all ones, and Value returns its complement, as standard
            // CRC-32 requires. With no data fed in, Value is 0.
            crc = uint.MaxValue;
        }

        /// <summary>
        /// Gets or sets the current checksum value.
        /// </summary>
        public long Value
        {
            get { return ~crc; }
            // The setter stores the complement, so reading Value back returns the same number and
            // the computation can resume from a saved checksum.
            set { crc = ~(uint) value; }
        }

        public void Update(byte value)
        {
            crc = (crc >> 8) ^ table[(value ^ crc) & 0xFF];
        }

        public void Update(byte[] buffer, int offset, int count)
        {
            int end = offset + count;
            // The bounds are not checked here; the caller must pass a valid segment.
            for (int i = offset; i < end; i++)
                crc = (crc >> 8) ^ table[(buffer[i] ^ crc) & 0xFF];
        }

        public void Update(byte[] buffer)
        {
            Update (buffer, 0, buffer.Length);
        }

        /// <summary>
        /// Updates the checksum with all remaining data of the stream.
        /// </summary>
        public void Update(Stream stream)
        {
            byte[] buffer = new byte[1024];
            int read;
            while ((read = stream.Read (buffer, 0, buffer.Length)) != 0)
                Update (buffer, 0, read);
        }

        /// <summary>
        /// Updates the checksum with at most <paramref name="length"/> bytes of the stream.
        /// </summary>
        public void Update(Stream stream, long length)
        {
            byte[] buffer = new byte[1024];
            while (length > 0)
            {
                // Reads never ask for more than the remaining length. If the stream ends early the
                // loop stops, so fewer bytes may be checksummed.
                int read = stream.Read (buffer, 0, (int) Math.Min (length, buffer.Length));
                if (read == 0)
                    return;

                Update (buffer, 0, read);
                length -= read;
            }
        }

        /// <summary>
        /// Updates the checksum with the content of the specified file.
        /// </summary>
        public void UpdateFromFile(string path)
        {
            using (Stream stream = new NormalizedFileStream (path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                Update (stream);
            }
        }

        /// <summary>
        /// Updates the checksum with a part of the specified file.
        /// </summary>
        public void UpdateFromFile(string path, long offset, long length)
        {
            using (Stream stream = new NormalizedFileStream (path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                // Setting the position on the opened NormalizedFileStream also flushes it.
                stream.Position = offset;
                Update (stream, length);
            }
        }
    }
}

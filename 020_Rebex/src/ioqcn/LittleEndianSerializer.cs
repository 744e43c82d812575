namespace ioqcn {
    using System.Diagnostics.CodeAnalysis;
    using System.IO;

    /// <summary>
    /// One instance reuses a single 8-byte buffer across calls, so concurrent calls on the same
    /// instance overwrite each other's bytes.
    /// </summary>
    internal class LittleEndianSerializer {
        // preallocated buffer
        private byte[] buffer = new byte[8];

        /// <summary>
        /// Writes a 32-bit signed integer value to the stream. The value is stored in little-endian format.
        /// </summary>
        /// <param name="stream">The stream to write the data to.</param>
        /// <param name="value">The value to write to the stream.</param>
        [ExcludeFromCodeCoverage]
        internal void WriteInt32(Stream stream, int value) {
            // Least significant byte first: 0x12345678 is written as 78 56 34 12.
            buffer[0] = (byte)(value);
            buffer[1] = (byte)(value >> 8);
            buffer[2] = (byte)(value >> 16);
            buffer[3] = (byte)(value >> 24);

            // Only the first four bytes are written; bytes 4 to 7 may hold leftovers from an
            // earlier 64-bit write.
            stream.Write(buffer, 0, 4);
        }

        /// <summary>
        /// Writes a 64-bit signed integer value to the stream. The value is stored in little-endian format.
        /// </summary>
        /// <param name="stream">The stream to write the data to.</param>
        /// <param name="value">The value to write to the stream.</param>
        [ExcludeFromCodeCoverage]
        internal void WriteInt64(Stream stream, long value) {
            buffer[0] = (byte)(value);
            buffer[1] = (byte)(value >> 8);
            buffer[2] = (byte)(value >> 16);
            buffer[3] = (byte)(value >> 24);
            buffer[4] = (byte)(value >> 32);
            buffer[5] = (byte)(value >> 40);
            buffer[6] = (byte)(value >> 48);
            buffer[7] = (byte)(value >> 56);

            stream.Write(buffer, 0, 8);
        }

        /// <summary>
        /// Reads a 32-bit signed integer value from the stream. The value is expected in little-endian format.
        /// </summary>
        /// <param name="stream">The stream to read the data from.</param>
        /// <returns>A 32-bit signed integer read from the stream.</returns>
        [ExcludeFromCodeCoverage]
        internal int ReadInt32(Stream stream) {
            // A single Read may return fewer bytes than requested even before end of stream, and
            // any short read is reported as a corrupt header.
            if (stream.Read(buffer, 0, 4) != 4) {
                throw new System.InvalidOperationException("The header is corrupt.");
            }

            int value = 0;

            for (int i = 0; i < 4; i++) {
                // Bytes are consumed from the highest index down, so 78 56 34 12 rebuilds
                // 0x12345678; the final shift places the top byte's sign bit, so negative values
                // round-trip.
                value = (value << 8) + buffer[3 - i];
            }

            return value;
        }

        /// <summary>
        /// Reads a 64-bit signed integer value from the stream. The value is expected in little-endian format.
        /// </summary>
        /// <param name="stream">The stream to read the data from.</param>
        /// <returns>A 64-bit signed integer read from the stream.</returns>
        [ExcludeFromCodeCoverage]
        internal long ReadInt64(Stream stream) {
            // Same short-read rule as the 32-bit read; eight bytes must arrive in one call.
            if (stream.Read(buffer, 0, 8) != 8) {
                throw new System.InvalidOperationException("The header is corrupt.");
            }

            long value = 0;

            for (int i = 0; i < 8; i++) {
                // The long accumulator keeps all eight shifted bytes; bytes index 7 to 0 restore
                // the value written by WriteInt64.
                value = (value << 8) + buffer[7 - i];
            }

            return value;
        }
    }
}

/*
 * Writes and reads 32- and 64-bit integers in little-endian byte order. All calls share one 8-byte
 * scratch buffer, so concurrent calls on the same instance would overwrite each other's bytes.
 */
using kjkwg;
using System.IO;
using System;

#nullable restore
#nullable disable
namespace kjkwg
{
    /// <summary>
    /// Reads and writes little-endian integers on a stream.
    /// </summary>
    internal class LittleEndianIO
    {
        internal void WriteInt32(Stream stream, int value)
        {
            // The lowest byte goes first, so 0x01020304 is written as 04 03 02 01.
            buffer[0] = (byte)value;
            buffer[1] = (byte)(value >> 8);
            buffer[2] = (byte)(value >> 16);
            buffer[3] = (byte)(value >> 24);
            stream.Write(buffer, 0, 4);
        }

        internal void WriteInt64(Stream stream, long value)
        {
            buffer[0] = (byte)value;
            buffer[1] = (byte)(value >> 8);
            buffer[2] = (byte)(value >> 16);
            buffer[3] = (byte)(value >> 24);
            buffer[4] = (byte)(value >> 32);
            buffer[5] = (byte)(value >> 40);
            buffer[6] = (byte)(value >> 48);
            buffer[7] = (byte)(value >> 56);
            stream.Write(buffer, 0, 8);
        }

        internal int ReadInt32(Stream stream)
        {
            // Any read that returns fewer than 4 bytes throws, including a read at end of stream.
            if (stream.Read(buffer, 0, 4) != 4)
                throw new InvalidOperationException("The header is corrupt.");
            int result = 0;
            // The bytes are folded from last to first, so buffer[3] ends up most significant; 04
            // 03 02 01 gives back 0x01020304.
            for (int i = 0; i < 4; ++i)
                result = (result << 8) + buffer[3 - i];
            return result;
        }

        internal long ReadInt64(Stream stream)
        {
            if (stream.Read(buffer, 0, 8) != 8)
                throw new InvalidOperationException("The header is corrupt.");
            long result = 0;
            // This is the same fold over eight bytes, with buffer[7] as the most significant byte.
            for (int i = 0; i < 8; ++i)
                result = (result << 8) + buffer[7 - i];
            return result;
        }

        private byte[] buffer = new byte[8];
    }
}

/*
 * Reads and writes little-endian integers and strings at an offset into a byte array, and reads
 * exact byte counts from a stream. The Read methods first pull a fixed number of bytes from the
 * stream into the buffer, then decode them with the matching Get method. The optional ref counter
 * tracks how many bytes of a bounded region are still left. Get and Put methods advance the offset
 * they are given by the number of bytes they consume, so a caller can chain calls over one record.
 */
using System;  
using System.IO;
using System.Text;

namespace idwzl
{
    /// <summary>Provides static methods for reading binary data from a Stream.</summary>
    internal static class BinaryHelper
    {
        /// <summary>
        /// Loops because Stream.Read may return fewer bytes than asked for. It stops early when a
        /// read returns zero or less, so the result lies between 0 and count and only a short
        /// result means the stream ended.
        /// </summary>
        public static int ReadAtMost(Stream stream, byte[] buffer, int offset, int count)
        {
            int totalRead = 0;
            while (totalRead < count)
            {
                int read = stream.Read(buffer, offset + totalRead, count - totalRead);
                if (read <= 0)
                    break;
                totalRead += read;
            }
            return totalRead;
        }

        public static void ReadExactly(Stream stream, byte[] buffer, int offset, int count, ref long remaining)
        {
            int read = ReadAtMost(stream, buffer, offset, count);
            // The counter is reduced by what was actually read, even when the read falls short and
            // the method then throws.
            remaining -= read;
            if (read < count)
            {
                throw new InvalidOperationException("Not enough data within the stream.");
            }
        }

        public static ushort ReadUInt16(Stream stream, byte[] buffer, int offset)
        {
            stream.ReadExactly(buffer, offset, 2);
            // Only the local copy of offset is advanced by the decoder; the caller's offset
            // argument stays unchanged by these Read methods.
            return GetUInt16(buffer, ref offset);
        }

        public static ushort ReadUInt16(Stream stream, byte[] buffer, int offset, ref long remaining)
        {
            stream.ReadExactly(buffer, offset, 2);
            remaining -= 2;
            return GetUInt16(buffer, ref offset);
        }

        public static uint ReadUInt32(Stream stream, byte[] buffer, int offset)
        {
            stream.ReadExactly(buffer, offset, 4);
            return GetUInt32(buffer, ref offset);
        }

        public static uint ReadUInt32(Stream stream, byte[] buffer, int offset, ref long remaining)
        {
            stream.ReadExactly(buffer, offset, 4);
            remaining -= 4;
            return GetUInt32(buffer, ref offset);
        }

        public static ushort GetUInt16(byte[] buffer, ref int offset)
        {
            // Little-endian: bytes 0x34 then 0x12 give 0x1234, and offset moves forward by two.
            return (ushort)(buffer[offset++] |
                            (buffer[offset++] << 8));
        }

        public static uint GetUInt32(byte[] buffer, ref int offset)
        {
            return (uint)buffer[offset++] |
                (uint)(buffer[offset++])  << 8 |
                (uint)(buffer[offset++]) << 16 |
                (uint)(buffer[offset++]) << 24;
        }

        public static long GetInt64(byte[] buffer, ref int offset)
        {
            // C# evaluates the left call first, so the first four bytes form the low half and the
            // next four the high half. Each uint is widened without sign extension before the OR.
            return GetUInt32(buffer, ref offset) | ((long)GetUInt32(buffer, ref offset)) << 32;
        }

        public static void PutUInt16(ushort value, byte[] buffer, ref int offset)
        {
            buffer[offset++] = (byte)value;
            buffer[offset++] = (byte)(value >> 8);
        }

        public static void PutUInt32(uint value, byte[] buffer, ref int offset)
        {
            buffer[offset++] = (byte)value;
            buffer[offset++] = (byte)(value >> 8);
            buffer[offset++] = (byte)(value >> 16);
            buffer[offset++] = (byte)(value >> 24);
        }

        public static void PutInt64(long value, byte[] buffer, ref int offset)
        {
            // Writes the least significant byte first, matching GetInt64, and advances offset by
            // eight.
            buffer[offset++] = (byte)value;
            buffer[offset++] = (byte)(value >> 8);
            buffer[offset++] = (byte)(value >> 16);
            buffer[offset++] = (byte)(value >> 24);
            buffer[offset++] = (byte)(value >> 32);
            buffer[offset++] = (byte)(value >> 40);
            buffer[offset++] = (byte)(value >> 48);
            buffer[offset++] = (byte)(value >> 56);
        }

        public static string GetString(byte[] buffer, ref int offset, int count, Encoding encoding)
        {
            // count is a byte count, so offset moves past count bytes whatever number of
            // characters they decode to.
            string result = encoding.GetString(buffer, offset, count);
            offset += count;
            return result;
        }

        // http://stackoverflow.com/a/2550790
        // http://stackoverflow.com/a/12346731
        public static void Fill(byte[] buffer, int offset, int count, byte value)
        {
            // Short fills go byte by byte, because the doubling copy below needs the first four
            // bytes as its seed.
            if (count < 4)
            {
                while (count-- > 0)
                {
                    buffer[offset++] = value;
                }
            }
            else
            {
                buffer[offset] = value;
                buffer[offset + 1] = value;
                buffer[offset + 2] = value;
                buffer[offset + 3] = value;

                // Each pass copies the already-filled prefix right after itself, doubling the
                // filled length. For count 10: four bytes are seeded, i=4 copies 4 bytes (8
                // filled), i=8 copies min(8,2)=2 (10 filled), then i=16 ends the loop.
                for (int i = 4; i < count; i <<= 1)
                {
                    Array.Copy(buffer, offset, buffer, offset + i, Math.Min(i, count - i));
                }
            }
        }
    }
}

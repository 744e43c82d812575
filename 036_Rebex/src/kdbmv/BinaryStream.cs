using System.IO;
using System.Text;
using Rebex;
using System;

namespace kdbmv
{
    /// <summary>
    /// Reads and writes little-endian numbers through a shared scratch buffer, so an instance must
    /// not be used from several threads at once.
    /// </summary>
    internal class BinaryStream : egxwx
    {
        /// <summary>
        /// Size of the block read per step when scanning backwards for a signature.
        /// </summary>
        protected const int SearchBufferSize = 65280;


        public BinaryStream(Stream inner, bool leaveOpen) : base(inner, leaveOpen)
        {
            // Eight bytes is enough for the largest fixed-size value written or read here, a
            // 64-bit integer.
            vqwcn = new byte[8];
        }

        #region Write Methods

        /// <summary>
        /// Writes 2-byte (UInt16) value to the stream.
        /// </summary>
        /// <param name="value">Value to be written.</param>
        public void WriteUInt16(ushort value)
        {
            // The least significant byte goes first because the values are little-endian; for
            // example 0x1234 is written as 0x34, 0x12.
            vqwcn[0x00] = (byte)(value);
            vqwcn[0x01] = (byte)(value >> 8);

            Write(vqwcn, 0, 2);
        }

        /// <summary>
        /// Writes 4-byte (UInt32) value to the stream.
        /// </summary>
        /// <param name="value">Value to be written.</param>
        public void WriteUInt32(uint value)
        {
            vqwcn[0x00] = (byte)(value);
            vqwcn[0x01] = (byte)(value >> 8);
            vqwcn[0x02] = (byte)(value >> 16);
            vqwcn[0x03] = (byte)(value >> 24);

            Write(vqwcn, 0, 4);
        }

        /// <summary>
        /// Writes 8-byte (UInt64) value to the stream.
        /// </summary>
        /// <param name="value">Value to be written.</param>
        public void WriteInt64(long value)
        {
            vqwcn[0x00] = (byte)(value);
            vqwcn[0x01] = (byte)(value >> 8);
            vqwcn[0x02] = (byte)(value >> 16);
            vqwcn[0x03] = (byte)(value >> 24);
            vqwcn[0x04] = (byte)(value >> 32);
            vqwcn[0x05] = (byte)(value >> 40);
            vqwcn[0x06] = (byte)(value >> 48);
            vqwcn[0x07] = (byte)(value >> 56);

            Write(vqwcn, 0, 8);
        }

        /// <summary>
        /// Reads string of the specified length from the stream.
        /// </summary>
        /// <param name="bytes">Raw data read from the stream.</param>
        /// <param name="length">Length of string to read.</param>
        /// <param name="encoding">Encoding used for conversion (cannot be null).</param>
        /// <returns>Empty string if length is zero; otherwise string decoded.</returns>
        public String ReadString(out Byte[] bytes, Int32 length, Encoding encoding)
        {
            // The output bytes stay null when the length is zero, so callers must allow for null.
            bytes = null;

            if (length == 0)
                return string.Empty;

            bytes = new byte[length];
            dussj(bytes, 0, length);

            return encoding.GetString(bytes, 0, length);
        }

        /// <summary>
        /// Reads string of the specified length.
        /// </summary>
        /// <param name="length">Length of string to read.</param>
        /// <param name="encoding">Encoding used for conversion (cannot be null).</param>
        /// <returns>Empty string if length is zero; otherwise string decoded.</returns>
        public String ReadString(Int32 length, Encoding encoding)
        {
            if (length == 0)
                return string.Empty;

            // The scratch buffer only grows and is reused, so the decoded bytes are not kept after
            // the next call.
            if (vqwcn.Length < length)
                vqwcn = new byte[length];

            dussj(vqwcn, 0, length);

            return encoding.GetString(vqwcn, 0, length);
        }

        #endregion

        #region Read Methods

        public ushort ReadUInt16()
        {
            nzlgr(2);
            return (ushort)(
                   (vqwcn[0x00]) |
                   (vqwcn[0x01] << 8));
        }

        public static int ToInt32(byte[] data)
        {
            // Assembles four little-endian bytes; for example 0x78, 0x56, 0x34, 0x12 gives
            // 0x12345678.
            return
                (data[0x00]) |
                (data[0x01] << 8) |
                (data[0x02] << 16) |
                (data[0x03] << 24);
        }

        public uint ReadUInt32()
        {
            nzlgr(4);
            return (uint)ToInt32(vqwcn);
        }

        /// <summary>
        /// Reads 32-bit unsigned integer from the stream.
        /// </summary>
        /// <param name="value">Value read.</param>
        /// <returns>False if end of stream is reached.</returns>
        public bool TryReadUInt32(out uint value)
        {
            // Reaching the end of the stream gives false instead of an exception, so a missing
            // trailing value can be detected.
            int length = ktjzw(vqwcn, 0, 4);
            if (length != 4)
            {
                value = 0;
                return false;
            }

            value = (uint)ToInt32(vqwcn);
            return true;
        }
        
        public static long ToInt64(uint val1, uint val2)
        {
            // The first value is the low half and the second the high half; for example 1 and 2
            // give 0x0000000200000001.
            return (long)((ulong)(val1) | ((ulong)(val2) << 32));
        }

        public long ReadInt64()
        {
            // The low half is read first, because C# evaluates arguments from left to right.
            return ToInt64(ReadUInt32(), ReadUInt32());
        }

        #endregion

        #region Position Methods

        /// <summary>
        /// Scans backwards from start for a 4-byte little-endian signature, checking at most end
        /// bytes before it. On success it returns the signature offset and leaves the stream just
        /// after the signature; otherwise it returns -1.
        /// </summary>
        public long FindSignature(uint magic, long start, long end)
        {
            // jump to 'start'
            Seek(start, SeekOrigin.Begin);

            uint value = ReadUInt32();
            if (magic == value) // check if we are already at start position
                return start;

            // Past this point the scratch buffer is large enough to hold one whole search block.
            if (vqwcn.Length < SearchBufferSize)
                vqwcn = new byte[SearchBufferSize];

            while (end > 0)
            {
                // calc smallest between 'length' of buffer and 'end' as we cannot read every byte for whole length of file:
                long length = Math.Min(vqwcn.Length, end); // length to read
                if (start > length) // not a whole length read yet
                {
                    start -= length; // decrease 'start' (current position) with length we read
                    end -= length;
                }
                else // last block to read:
                {
                    // The last block runs from offset 0 up to the current start, so no bytes
                    // before the beginning of the stream are read.
                    length = start;
                    start = 0;
                    end = 0;
                }

                Seek(start, SeekOrigin.Begin); // jump to file probable place
                nzlgr((int)length); // read 'length' bytes

                // Bytes are read from last to first, and each one becomes the low byte, so the
                // value holds the four bytes starting at i in little-endian order. It continues
                // the window left over from the previous block, so a signature that straddles two
                // blocks is still found.
                for (int i = (int)length - 1; i >= 0; i--) // process bytes in loaded block one by one
                {
                    value = value << 8; // free MSByte
                    value |= vqwcn[i]; // add new byte as LSByte to ID

                    if (magic == value) // compare to signed ID
                    {
                        start += i;
                        Seek((start + 4), SeekOrigin.Begin); // jump after ID (4 bytes), ready to read properties
                        return start;
                    }
                }
            }

            return -1; // read 0 bytes -> no more data to read -> end of stream
        }

        #endregion
    }
}

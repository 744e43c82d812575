/*
 * Reads big-endian values from a fixed slice of a byte array. Each call advances the shared cursor
 * (offset) and shrinks the count of unread bytes (remaining). Fixed-size readers check remaining
 * before touching the buffer. Length-prefixed readers first take a four-byte length with
 * ReadUInt32 and then delegate to ReadBytes, so a read fails with InvalidOperationException
 * instead of running past the slice. Text is decoded with the encoding passed to the constructor.
 */
using System;
using System.Text;

namespace pwvzm
{
    internal class fqtpy
    {
        private readonly Encoding encoding;
        private readonly byte[] buffer;
        private int offset;
        private int remaining;

        public const string NotEnoughDataMessage = "Not enough data.";
        public const string DataTooLongMessage = "Data too long.";
        public const string InvalidDataMessage = "Invalid data.";

        public byte[] GetBuffer()
        {
            return buffer;
        }

        public int Offset
        {
            get
            {
                return offset; 
            }
        }

        public int Available
        {
            get
            {
                return remaining; 
            }
        }

        /// <summary>
        /// Nothing is bounds-checked here. The readers test only against remaining, so count must
        /// not exceed buffer.Length - offset.
        /// </summary>
        public fqtpy(byte[] buffer, int offset, int count, Encoding encoding)
        {
            this.buffer = buffer;
            this.offset = offset;
            remaining = count;
            this.encoding = encoding;
        }

        public byte ReadByte()
        {
            if (remaining == 0) throw new InvalidOperationException(global::ex.fm(2020));
            byte value = buffer[offset];
            offset += 1;
            remaining -= 1;
            return value;
        }

        public bool ReadBoolean()
        {
            return ReadByte() != 0;
        }

        public int ReadInt32()
        {
            return (int)ReadUInt32();
        }

        public uint ReadUInt32()
        {
            if (remaining < 4) throw new InvalidOperationException(global::ex.fm(2020));
            // Example: bytes 00 00 01 02 give 0*16777216 + 0*65536 + 1*256 + 2 = 258.
            uint value = (uint)(buffer[offset] * 16777216 + buffer[offset + 1] * 65536 + buffer[offset + 2] * 256 + buffer[offset + 3]);
            offset += 4;
            remaining -= 4;
            return value;
        }

        public long ReadInt64()
        {
            return (long)ReadUInt64();
        }

        public ulong ReadUInt64()
        {
            uint high = ReadUInt32();
            uint low = ReadUInt32();
            // The first word read is the high half, so 00 00 00 01 00 00 00 02 yields 4294967296 +
            // 2 = 4294967298.
            return ((ulong)high << 32) + low;
        }

        public byte[] ReadBytes(int count)
        {
            if (remaining < count) throw new InvalidOperationException(global::ex.fm(2020));
            var result = new byte[count];
            Array.Copy(buffer, offset, result, 0, count);
            offset += count;
            remaining -= count;
            return result;
        }

        public byte[] ReadData(bool stripPadding)
        {
            var length = ReadUInt32();
            if (length > 65535) throw new InvalidOperationException(global::ex.fm(475));
            if (remaining < length) throw new InvalidOperationException(global::ex.fm(2020));
            // A zero length returns an empty array at once, even when stripping is requested.
            if (length == 0) return new byte[0];
            // When stripping, a first byte of 128 or more is rejected, and a single leading zero
            // byte is consumed and dropped. For length 3 with bytes 00 80 01, the result is 80 01.
            if (stripPadding) {
                if (buffer[offset] >= 128) throw new InvalidOperationException(global::ex.fm(490));
                if (buffer[offset] == 0) {
                    length--;
                    offset++;
                    remaining--;
                }
            }
            return ReadBytes((int)length);
        }

        public byte[] ReadOpaque()
        {
            var length = ReadUInt32();
            // The upper limit here is 65536, one more than the limit in ReadData.
            if (length > 65536) throw new InvalidOperationException(global::ex.fm(475));
            if (remaining < length) throw new InvalidOperationException(global::ex.fm(2020));
            return ReadBytes((int)length);
        }

        public string ReadString()
        {
            var data = ReadOpaque();
            var text = encoding.GetString(data, 0, data.Length);
            var result = new StringBuilder();
            for (var i = 0; i < text.Length; i++){
                var c = text[i];
                // Characters below 32 are dropped, except carriage return, line feed and tab.
                if (c >= 32 || 
                    c == '\r' || c == '\n' || c == '\t') 
                        result.Append(c);
            }
            return result.ToString();
        }

        public string[] ReadStrings()
        {
            var text = ReadString();
            if (text.Length == 0) return new string[0];
            // Trailing commas are removed first, so "a,b," gives two items. An empty string gives
            // an empty array, not one empty item.
            return text.TrimEnd(',').Split(',');
        }

        public byte[] GetRest()
        {
            // Consumes every unread byte, leaving Available at zero.
            return ReadBytes(remaining);
        }
    }
}

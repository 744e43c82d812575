/*
 * Reads SSH-style wire fields from a slice of a byte array. Each read advances offset and shrinks
 * remaining, so calls must follow the field order of the message. Integers are big-endian, and
 * strings and blobs carry a 32-bit length prefix. Any read past the slice throws
 * InvalidOperationException carrying one of the three message constants.
 */
using System;
using System.Text;

namespace idwzl
{
    /// <summary>
    /// Reads big-endian binary protocol fields from a byte array.
    /// </summary>
    internal class SshDataReader
    {
        public const string NotEnoughData = "Not enough data.";
        public const string DataTooLong = "Data too long.";
        public const string InvalidData = "Invalid data.";

        private readonly Encoding encoding;
        private readonly byte[] buffer;
        private int offset;
        /// <summary>
        /// Bytes left in the slice; every read checks against this, never against buffer.Length.
        /// </summary>
        private int remaining;

        public byte[] GetBuffer()
        {
            return buffer;
        }

        public int Offset
        {
            get { return offset; }
        }

        public int Remaining
        {
            get { return remaining; }
        }

        public SshDataReader(byte[] buffer, int offset, int count, Encoding encoding)
        {
            this.buffer = buffer;
            this.offset = offset;
            this.remaining = count;
            this.encoding = encoding;
        }

        public byte ReadByte()
        {
            if (remaining == 0)
            {
                throw new InvalidOperationException(NotEnoughData);
            }
            byte value = buffer[offset];
            offset++;
            remaining--;
            return value;
        }

        public bool ReadBoolean()
        {
            byte value = ReadByte();
            return value != 0;
        }

        public int ReadInt32()
        {
            // Reinterprets the bits, so FF FF FF FF reads as -1.
            return (int)ReadUInt32();
        }

        public uint ReadUInt32()
        {
            if (remaining < 4)
            {
                throw new InvalidOperationException(NotEnoughData);
            }
            // Big-endian: bytes 00 00 01 02 give 258.
            uint value = buffer[offset] * 16777216u + buffer[offset + 1] * 65536u + buffer[offset + 2] * 256u + buffer[offset + 3];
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
            // The first four bytes are the high half: 00 00 00 01 00 00 00 02 gives 4294967298.
            return ((ulong)high << 32) + low;
        }

        public byte[] ReadBytes(int count)
        {
            if (remaining < count)
            {
                throw new InvalidOperationException(NotEnoughData);
            }
            byte[] result = new byte[count];
            Array.Copy(buffer, offset, result, 0, count);
            offset += count;
            remaining -= count;
            return result;
        }

        public byte[] ReadMpint(bool stripLeadingZero)
        {
            // The length is consumed before the checks below, so a throw leaves the position past
            // the length field.
            uint length = ReadUInt32();
            if (length > 65535u)
            {
                throw new InvalidOperationException(DataTooLong);
            }
            if (remaining < length)
            {
                throw new InvalidOperationException(NotEnoughData);
            }
            if (length == 0u)
            {
                return new byte[0];
            }
            if (!stripLeadingZero)
            {
                return ReadBytes((int)length);
            }
            // With stripping on, a first byte with the high bit set marks a negative number and is
            // rejected.
            if (buffer[offset] >= 128)
            {
                throw new InvalidOperationException(InvalidData);
            }
            // Only one leading zero is dropped: 00 00 7F with length 3 returns 00 7F.
            if (buffer[offset] == 0)
            {
                length--;
                offset++;
                remaining--;
            }
            return ReadBytes((int)length);
        }

        public byte[] ReadBlob()
        {
            uint length = ReadUInt32();
            if (length > 65536u)
            {
                throw new InvalidOperationException(DataTooLong);
            }
            if (remaining < length)
            {
                throw new InvalidOperationException(NotEnoughData);
            }
            return ReadBytes((int)length);
        }

        public string ReadString()
        {
            byte[] data = ReadBlob();
            string text = encoding.GetString(data, 0, data.Length);
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                // Control characters below space are dropped, except tab, LF and CR.
                if (c < ' ' && c != '\t' && c != '\n' && c != '\r')
                {
                    continue;
                }
                builder.Append(c);
            }
            return builder.ToString();
        }

        public string[] ReadNameList()
        {
            string list = ReadString();
            if (list.Length == 0)
            {
                return new string[0];
            }
            // A trailing comma is ignored, so "a,b," gives ["a","b"], while "a,,b" keeps an empty
            // middle entry.
            return list.TrimEnd(',').Split(',');
        }

        public byte[] ReadRemaining()
        {
            // Consumes the rest of the slice; with nothing left it returns an empty array.
            return ReadBytes(remaining);
        }
    }
}

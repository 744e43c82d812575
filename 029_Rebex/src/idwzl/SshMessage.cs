/*
 * Base for messages that serialize themselves into a gdgnp writer. ToArray creates a writer with
 * the given encoding, calls the overridden Write, and returns the writer's bytes. The static
 * helpers emit SSH-style fields: big-endian integers and 32-bit length-prefixed blobs and strings.
 * Subclasses therefore write a message in wire order by calling the helpers in sequence.
 */
using System;
using System.Text;

namespace idwzl
{
    /// <summary>
    /// Base class for messages serialized as big-endian binary protocol fields.
    /// </summary>
    internal abstract class SshMessage
    {
        private bool isMarked;

        public bool IsMarked
        {
            get { return isMarked; }
            set { isMarked = value; }
        }

        /// <summary>
        /// Subclasses that support serialization override this; the base throws
        /// NotSupportedException.
        /// </summary>
        public virtual void Write(gdgnp writer)
        {
            throw new NotSupportedException();
        }

        public byte[] ToArray(Encoding encoding)
        {
            gdgnp writer = new gdgnp(encoding);
            Write(writer);
            return writer.ToArray();
        }

        public static void WriteByte(gdgnp writer, byte value)
        {
            writer.WriteByte(value);
        }

        public static void WriteBoolean(gdgnp writer, bool value)
        {
            writer.WriteByte(value ? (byte)1 : (byte)0);
        }

        /// <summary>
        /// Most significant byte first, so 258 is written as 00 00 01 02.
        /// </summary>
        public static void WriteUInt32(gdgnp writer, uint value)
        {
            writer.WriteByte((byte)(value >> 24 & 255u));
            writer.WriteByte((byte)(value >> 16 & 255u));
            writer.WriteByte((byte)(value >> 8 & 255u));
            writer.WriteByte((byte)(value & 255u));
        }

        public static void WriteInt64(gdgnp writer, long value)
        {
            // Negative values are written in two's complement, so -1 becomes eight FF bytes.
            ulong unsigned = (ulong)value;
            WriteUInt32(writer, (uint)(unsigned >> 32));
            WriteUInt32(writer, (uint)(unsigned & 4294967295ul));
        }

        public static void WriteMpint(gdgnp writer, byte[] data)
        {
            int length = data.Length;
            // A zero-length value, or one whose top bit is set, gets a leading zero byte that is
            // counted in the length: {0x80} is written as 00 00 00 02 00 80.
            if (length == 0 || data[0] >= 128)
            {
                WriteUInt32(writer, (uint)(length + 1));
                writer.WriteByte(0);
            }
            else
            {
                WriteUInt32(writer, (uint)length);
            }
            if (data != null)
            {
                writer.Write(data, 0, data.Length);
            }
        }

        /// <summary>
        /// With raw true only the bytes are written, with no length prefix.
        /// </summary>
        public static void WriteBlob(gdgnp writer, byte[] data, bool raw)
        {
            if (!raw)
            {
                WriteUInt32(writer, (uint)data.Length);
            }
            writer.Write(data, 0, data.Length);
        }

        /// <summary>
        /// A negative offset or count throws before anything is written.
        /// </summary>
        public static void WriteBlob(gdgnp writer, byte[] data, int offset, int count, bool raw)
        {
            if (offset < 0)
            {
                throw zezvl.qwuoi("offset", offset, buqhy.hzwmp("Negative offset ({0}).", offset));
            }
            if (count < 0)
            {
                throw zezvl.qwuoi("count", count, buqhy.hzwmp("Negative byte count ({0}).", count));
            }
            if (!raw)
            {
                WriteUInt32(writer, (uint)count);
            }
            writer.Write(data, offset, count);
        }

        public static void WriteNameList(gdgnp writer, string[] names)
        {
            // Names are joined with commas and written as one string, so an empty array writes a
            // zero length.
            WriteString(writer, string.Join(",", names));
        }

        public static void WriteString(gdgnp writer, string value)
        {
            // Text is turned into bytes by writer.zqsii, and the prefix counts those bytes, not
            // characters.
            byte[] data = writer.zqsii.GetBytes(value);
            WriteBlob(writer, data, false);
        }

        /// <summary>
        /// Accepts only uint and string values, each in its own wire form. A null array writes
        /// nothing, and any other element type throws NotSupportedException.
        /// </summary>
        public static void WriteValues(gdgnp writer, object[] values)
        {
            if (values == null)
            {
                return;
            }
            for (int i = 0; i < values.Length; i++)
            {
                object value = values[i];
                if (value is uint)
                {
                    WriteUInt32(writer, (uint)value);
                }
                else
                {
                    string text = value as string;
                    if (text != null)
                    {
                        WriteString(writer, text);
                    }
                    else
                    {
                        throw new NotSupportedException();
                    }
                }
            }
        }

        public static string ToHexString(byte[] data)
        {
            // Leading zero hex digits are trimmed: {0x00, 0x1A} gives "1A", and an all-zero or
            // empty array gives "0".
            string hex = BitConverter.ToString(data).Replace("-", "");
            string trimmed = hex.TrimStart('0');
            if (trimmed.Length == 0)
            {
                return "0";
            }
            return trimmed;
        }
    }
}

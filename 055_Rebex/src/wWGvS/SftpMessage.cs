using System;
using System.Text;

namespace wWGvS {

    // A base class for a message
    abstract class SftpMessage {

        bool _sent;

        public bool Sent {
            get { return _sent; }
            set { _sent = value; }
        }


        // Write the message to given stream
        public virtual void Write(PacketStream stream) {
            // Messages that are only received do not override this, so ToBytes throws
            // NotSupportedException for them.
            throw new NotSupportedException();
        }

        // Get entire message in byte array
        public byte[] ToBytes(Encoding encoding) {
            var stream = new PacketStream(encoding);
            Write(stream);
            return stream.ToArray();
        }

        // Writes byte value into the given stream
        internal static void Write(PacketStream stream, byte value) {
            stream.WriteByte((byte)value);
        }

        // Writes boolean value into the given stream
        internal static void Write(PacketStream stream, bool value) {
            stream.WriteByte((byte)(value ? 1 : 0));
        }

        // Writes 32 bit unsigned int value into the given stream
        internal static void Write(PacketStream stream, uint value) {
            // Big-endian, most significant byte first, matching PacketReader.ReadUInt32.
            stream.WriteByte((byte)(value >> 24 & 0xFF));
            stream.WriteByte((byte)(value >> 16 & 0xFF));
            stream.WriteByte((byte)(value >> 8 & 0xFF));
            stream.WriteByte((byte)(value & 0xFF));
        }

        // Writes 64 bit signed integer value into the given stream
        internal static void Write(PacketStream stream, long value) {
            // The cast keeps the bit pattern, so -1 is written as eight FF bytes.
            var uvalue = (ulong) value;
            Write(stream, (uint) (uvalue >> 32));
            Write(stream, (uint)(uvalue & 0xFFFFFFFF));
        }

        // Writes data length and data into the given stream
        internal static void WriteInteger(PacketStream stream, byte[] value) {
            // An empty array is written as length 1 and one zero byte. {0x80} is written as length
            // 2 and bytes 00 80, which ReadInteger reads back as {0x80}.
            int count = value.Length;
            // when the first byte is more than 0x80 
            // we need to write first empty byte separately
            if (count == 0 || value[0] >= 0x80) {
                Write(stream, (uint)(count + 1));
                stream.WriteByte((byte)0);
            } else {
                Write(stream, (uint)count);
            }
            if (value != null)
                stream.Write(value, 0, value.Length);
        }

        // Writes data length and data into the given stream
        internal static void Write(PacketStream stream, byte[] value,  bool firstBit) {
            // the length is omitted when firstBit is set
            if (!firstBit)
                Write(stream, (uint)value.Length);
            stream.Write(value, 0, value.Length);
        }

        // Writes data length and data into the given stream
        internal static void Write(PacketStream stream, byte[] value, int offset, int count, bool firstBit) {
            // the length is omitted when firstBit is set
            if (!firstBit)
                Write(stream, (uint)count);
            stream.Write(value, offset, count);
        }

        /// <summary>
        /// Names are joined with commas, so a name that contains a comma splits when read back.
        /// </summary>
        internal static void Write(PacketStream stream, string[] list) {
            Write(stream, string.Join(",", list));
        }

        // Writes text length and text into the given stream
        internal static void Write(PacketStream stream, string value) {
            byte[] data = stream.Encoding.GetBytes(value);
            Write(stream, data, false);
        }

        /// <summary>
        /// A null array writes nothing. Only uint and string items are supported.
        /// </summary>
        internal static void Write(PacketStream stream, object[] structure) {
            if (structure == null)
                return;
            for (int i = 0; i < structure.Length; i++) {
                var s = structure[i];
                if (s is uint)
                    Write(stream, (uint) s);
                else if (s is string)
                    Write(stream, (string)s);
                else
                    throw new NotSupportedException();
            }
        }

        // Converts byte array to hexa representation
        public static string ToHex(byte[] data) {
            // Leading zero digits are dropped: {0x00, 0x0A} gives "A", and an all-zero or empty
            // array gives "0".
            string result = BitConverter.ToString(data).Replace("-", "").TrimStart('0');
            if (result.Length == 0)
                return "0";
            return result;
        }

        protected SftpMessage() { }

    }
}

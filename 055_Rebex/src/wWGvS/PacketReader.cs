using System;
using System.Text;

namespace wWGvS {

    // SFTP packet reader
    class PacketReader {

        /// <summary>
        /// These texts are the messages of the InvalidOperationException thrown by the read
        /// methods.
        /// </summary>
        public const string NotEnoughData = "Not enough data.";
        public const string DataTooLong = "Data too long.";
        public const string InvalidData = "Invalid data.";

        readonly Encoding _encoding;

        readonly byte[] _buffer;
        int _offset;
        int _count;

        // Array of bytes buffer
        public byte[] GetBuffer() {
            return _buffer;
        }

        // Current offset
        public int Offset {
            get { return _offset; }
        }

        // Data remaining in the buffer
        public int Remaining {
            get { return _count; }
        }

        // Initializes a new packet reader from the supplied array
        public PacketReader(byte[] buffer, int offset, int count,
            Encoding encoding) {

            // offset and count must describe a range inside buffer; each read checks only against
            // count.
            _buffer = buffer;
            _offset = offset;
            _count = count;
            _encoding = encoding;
        }

        // Reads byte from the current buffer
        public byte ReadByte() {
            if (_count == 0)
                throw new InvalidOperationException(NotEnoughData);
            byte result = _buffer[_offset];
            _offset++;
            _count--;
            return result;
        }

        // Reads boolean from the current buffer
        public bool ReadBoolean() {
            byte value = ReadByte();
            return value != 0;
        }

        // Reads 32bit unsigned int from the current buffer
        public uint ReadUInt32() {
            if (_count < 4)
                throw new InvalidOperationException(NotEnoughData);
            // Big-endian, most significant byte first: bytes 00 00 01 02 give 258.
            uint result = (uint)(_buffer[_offset] * 0x01000000 + _buffer[_offset + 1] * 0x00010000 +
                _buffer[_offset + 2] * 0x00000100 + _buffer[_offset + 3]);
            _offset += 4;
            _count -= 4;
            return result;
        }

        // Reads 64bit signed int from the current buffer
        public long ReadInt64() {
            uint high = ReadUInt32();
            uint low = ReadUInt32();
            // The high word comes first. The cast keeps the bit pattern, so eight FF bytes read as
            // -1.
            ulong uresult = ((ulong) high << 32) + low;
            return (long) uresult;
        }

        // Reads 'length' bytes from the current buffer
        public byte[] ReadBytes(int length) {
            if (_count < length)
                throw new InvalidOperationException(NotEnoughData);
            var result = new byte[length];
            Array.Copy(_buffer, _offset, result, 0, length);
            _offset += length;
            _count -= length;
            return result;
        }

        // Reads byte array packed with 32bit length from the current buffer
        // When positiveInteger is set, a set high bit is rejected and a leading zero byte is skipped
        public byte[] ReadInteger(bool positiveInteger) {
            uint requestedLenght = ReadUInt32();
            // Integers are capped at 65535 bytes, one less than the cap on blocks in ReadBlock.
            if (requestedLenght > 65535)
                throw new InvalidOperationException(DataTooLong);
            if (_count < requestedLenght)
                throw new InvalidOperationException(NotEnoughData);

            if (requestedLenght == 0)
                return new byte[] { };

            if (!positiveInteger)
                return ReadBytes((int)requestedLenght);

            // A set high bit would mean a negative number.
            if (_buffer[_offset] >= 0x80)
                throw new InvalidOperationException(InvalidData);

            // A leading zero byte only marks a positive value, so 00 80 yields {0x80}. The length
            // check above guarantees the byte exists.
            if (_buffer[_offset] == 0) {
                requestedLenght = requestedLenght - 1;
                _offset++;
                _count--;
            }

            return ReadBytes((int)requestedLenght);
        }

        // Reads byte array packed with 32bit length from the current buffer
        public byte[] ReadBlock() {
            uint requestedLenght = ReadUInt32();
            if (requestedLenght > 65536)
                throw new InvalidOperationException(DataTooLong);
            if (_count < requestedLenght)
                throw new InvalidOperationException(NotEnoughData);
            return ReadBytes((int)requestedLenght);
        }

        // Reads array of bytes packed with 32bit lenght of multibyte characters from the current buffer
        public string ReadString() {
            byte[] raw = ReadBlock();
            string data = _encoding.GetString(raw, 0, raw.Length);
            var result = new StringBuilder();
            // skip control characters except tab, line feed and carriage return
            for (int i = 0; i < data.Length; i++) {
                var c = data[i];
                if (c < ' ' && c != '\t' && c != '\n' && c != '\r')
                    continue;
                result.Append(c);
            }
            return result.ToString();
        }

        /// <summary>
        /// An empty string yields one empty element, not an empty array.
        /// </summary>
        public string[] ReadNameList() {
            string result = ReadString();
            return result.Split(',');
        }

        // Reads all bytes remaining in the current buffer
        public byte[] ReadRemaining() {
            // Returns an empty array when nothing is left.
            return ReadBytes(_count);
        }
    }
}

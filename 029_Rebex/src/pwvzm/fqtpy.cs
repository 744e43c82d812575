using System;
using System.Text;

namespace pwvzm
{
    /// <summary>
    /// Reads big-endian values from a slice of a byte array; offset and remaining move forward
    /// together, and every read first checks that enough bytes remain.
    /// </summary>
    internal class fqtpy
    {
        private readonly Encoding encoding;
        private readonly byte[] buffer;
        private int offset;
        private int remaining;

        public const string ogbrg = "Not enough data.";
        public const string pjvhm = "Data too long.";
        public const string vioaf = "Invalid data.";

        public byte[] zadnn()
        {
            return buffer;
        }

        public int bcqwr
        {
            get
            {
                return offset; 
            }
        }

        public int gprpn
        {
            get
            {
                return remaining; 
            }
        }

        public fqtpy(byte[] buffer, int offset, int count, Encoding encoding)
        {
            this.buffer = buffer;
            this.offset = offset;
            remaining = count;
            this.encoding = encoding;
        }

        public byte ljzva()
        {
            if (remaining == 0) throw new InvalidOperationException(global::ex.fm(2020));
            byte value = buffer[offset];
            offset += 1;
            remaining -= 1;
            return value;
        }

        public bool qhlzz()
        {
            return ljzva() != 0;
        }

        public int mprsp()
        {
            return (int)aypfk();
        }

        public uint aypfk()
        {
            if (remaining < 4) throw new InvalidOperationException(global::ex.fm(2020));
            // Big-endian: the bytes 00 00 01 02 give 258.
            uint value = (uint)(buffer[offset] * 16777216 + buffer[offset + 1] * 65536 + buffer[offset + 2] * 256 + buffer[offset + 3]);
            offset += 4;
            remaining -= 4;
            return value;
        }

        public long wkitd()
        {
            return (long)mztjf();
        }

        public ulong mztjf()
        {
            uint high = aypfk();
            uint low = aypfk();
            // The high word comes first; reading 00 00 00 01 then 00 00 00 02 gives 4294967298.
            return ((ulong)high << 32) + low;
        }

        public byte[] baacu(int count)
        {
            int available = remaining;
            if (available < count) throw new InvalidOperationException(global::ex.fm(2020));
            var result = new byte[count];
            Array.Copy(buffer, offset, result, 0, count);
            offset += count;
            remaining -= count;
            return result;
        }

        public byte[] lmyvh(bool stripPadding)
        {
            var length = aypfk();
            // Padded integers are capped at 65535 bytes, and the length prefix counts any leading
            // zero pad byte.
            if (length > 65535) throw new InvalidOperationException(global::ex.fm(475));
            if (remaining < length) throw new InvalidOperationException(global::ex.fm(2020));
            if (length == 0) return new byte[0];
            if (stripPadding) {
                // A set top bit would mean a negative two's-complement value, which is rejected.
                if (buffer[offset] >= 128) throw new InvalidOperationException(global::ex.fm(490));
                // A leading zero only marks the value as positive, so it is dropped; 00 80 returns
                // just 80.
                if (buffer[offset] == 0) {
                    length--;
                    offset++;
                    remaining--;
                }
            }
            return baacu((int)length);
        }

        public byte[] tubwf()
        {
            var length = aypfk();
            // The limit here is 65536, one more than for padded integers.
            if (length > 65536) throw new InvalidOperationException(global::ex.fm(475));
            if (remaining < length) throw new InvalidOperationException(global::ex.fm(2020));
            return baacu((int)length);
        }

        public string amdwo()
        {
            var data = tubwf();
            var text = encoding.GetString(data, 0, data.Length);
            var result = new StringBuilder();
            for (var i = 0; i < text.Length; i++){
                var c = text[i];
                // Control characters other than CR, LF and tab are removed from decoded text.
                if (c >= 32 || 
                    c == '\r' || c == '\n' || c == '\t') 
                        result.Append(c);
            }
            return result.ToString();
        }

        public string[] ihsuf()
        {
            var text = amdwo();
            if (text.Length == 0) return new string[0];
            // A trailing comma is trimmed so that "a,b," gives two items and not an empty third.
            return text.TrimEnd(',').Split(',');
        }

        public byte[] uuoue()
        {
            return baacu(remaining);
        }
    }
}

/*
 * Base for messages that serialize themselves. ldffg creates a writer with the given encoding,
 * lets hopqd fill it and returns the bytes; hopqd throws NotSupportedException unless overridden.
 * The static helpers write big-endian integers, one-byte booleans, and length-prefixed byte arrays
 * and strings, in a layout the matching fqtpy readers take back.
 */
using System.Text;

namespace pwvzm
{
    internal abstract class pgibe
    {
        private bool flag;

        public bool ricja
        {
            get
            {
                return flag; 
            }
            set
            {
                flag = value; 
            }
        }

        public virtual void hopqd(xvxgd writer)
        {
            throw new System.NotSupportedException ();
        }

        public byte[] ldffg(Encoding encoding)
        {
            var writer = new xvxgd (encoding);
            hopqd(writer);
            return writer.ToArray();
        }

        public static void gzoyk(xvxgd writer, byte value)
        {
            writer.WriteByte(value);
        }

        public static void isize(xvxgd writer, bool value)
        {
            writer.WriteByte(value ? (byte) 1 : (byte) 0);
        }

        public static void gllmk(xvxgd writer, uint value)
        {
            writer.WriteByte((byte) ((value >> 24) & 255));
            writer.WriteByte((byte) ((value >> 16) & 255));
            writer.WriteByte((byte) ((value >> 8) & 255));
            writer.WriteByte((byte) (value & 255));
        }

        /// <summary>
        /// The value's bit pattern is written as two 32-bit words, high word first, so -1 becomes
        /// eight FF bytes.
        /// </summary>
        public static void ozlhw(xvxgd writer, long value)
        {
            var bits = (ulong)value;
            gllmk(writer, (uint)(bits >> 32));
            gllmk(writer, (uint)(bits & 0xFFFFFFFF));
        }

        public static void vchxr(xvxgd writer, byte[] data)
        {
            var length = data.Length;
            // An empty array is written as length 1 followed by one zero byte; ReadData with
            // stripPadding turns that back into an empty array.
            if (length == 0) {
                gllmk(writer, 1);
                writer.WriteByte(0);
                return;
            }
            // A zero byte is prepended when the top bit of the first byte is set, so {0x80} is
            // written as 00 00 00 02 00 80.
            if (data[0] >= 128) {
                gllmk(writer, (uint)length + 1);
                writer.WriteByte(0);
            } else {
                gllmk(writer, (uint)length);
            }
            if (data != null) {
                writer.Write(data, 0, data.Length);
            }
        }

        public static void qiwze(xvxgd writer, byte[] data, bool raw)
        {
            // With raw set, the bytes are written without a length prefix.
            if (!raw) {
                gllmk(writer, (uint)data.Length);
            }
            writer.Write(data, 0, data.Length);
        }

        public static void izmds(xvxgd writer, byte[] data, int offset, int count, bool raw)
        {
            if (offset < 0) throw rufjp.qrcls(global::ex.fm(504), 
                    offset, nnjmy.olvjs(global::ex.fm(7), offset));
            if (count < 0) throw rufjp.qrcls(global::ex.fm(30), count, 
                    nnjmy.olvjs(global::ex.fm(36), count));
            if (!raw) {
                gllmk(writer, (uint)count);
            }
            writer.Write(data, offset, count);
        }

        public static void btkvj(xvxgd writer, string[] values)
        {
            ltxmt(writer, string.Join(global::ex.fm(63), values));
        }

        public static void ltxmt(xvxgd writer, string value)
        {
            var bytes = writer.xsqbm.GetBytes(value);
            qiwze(writer, bytes, false);
        }

        public static string sutds(byte[] data)
        {
            // Takes the BitConverter hex text, removes every occurrence of the ex.fm(57) string,
            // and trims leading zero digits.
            var hex = System.BitConverter.ToString(data).
                Replace(global::ex.fm(57), "").TrimStart('0');
            // An empty or all-zero array trims to an empty string and returns the fallback text
            // instead.
            if (hex.Length == 0) return global::ex.fm(6196);
            return hex;
        }
    }
}

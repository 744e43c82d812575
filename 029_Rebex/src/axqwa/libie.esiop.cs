/*
 * Message 2 carrying an opaque byte payload: cetkl writes the type byte and the payload, and the
 * parsing constructor reads both back, throwing SshException for any other type byte.
 */
using System.Text;
using axqwa;
using Rebex;
using Rebex.IO;

namespace axqwa
{
    internal class mcgql : yixbu
    {
        public override void cetkl(wbiru writer)
        {
            yixbu.tamar(writer, 2);
            // A null payload is written as the uint 0 rather than left out, so the message always
            // has a payload field.
            if (this.data != null)
            {
                yixbu.wtohv(writer, this.data, false);
                return;
            }

            yixbu.sjrfp(writer, 0U);
        }
        public mcgql(byte[] payload)
        {
            this.data = payload;
        }
        public mcgql(byte[] buffer, int offset, int count, Encoding encoding)
        {
            ksqaf reader = new ksqaf(buffer, offset, count, encoding);
            byte type = reader.ksweb();
            if (type != 2)
            {
                throw new Rebex.Net.SshException(ptffa.ubhlo, kmhqr.zqksg("Unexpected packet {0}.", type));
            }

            this.data = reader.maify();
        }
        /// <summary>
        /// Shared instance with an empty array.
        /// </summary>
        public static readonly mcgql wjabv = new mcgql(new byte[0]);
        private byte[] data;
    }
}

/*
 * Message 3 carrying a sequence number: cetkl writes the type byte then the number, and the
 * parsing constructor reads them back in that order, rejecting any other type byte with an
 * SshException.
 */
using System.Text;
using axqwa;
using Rebex;
using Rebex.IO;

namespace axqwa
{
    internal class fijhp : yixbu
    {
        public override void cetkl(wbiru writer)
        {
            yixbu.tamar(writer, 3);
            yixbu.pmsby(writer, this.sequenceNumber);
        }
        public fijhp(int sequence)
        {
            this.sequenceNumber = sequence;
        }
        /// <summary>
        /// The type byte must be the first byte of the given range.
        /// </summary>
        public fijhp(byte[] buffer, int offset, int count, Encoding encoding)
        {
            ksqaf reader = new ksqaf(buffer, offset, count, encoding);
            byte type = reader.ksweb();
            if (type != 3)
            {
                throw new Rebex.Net.SshException(ptffa.ubhlo, kmhqr.zqksg("Unexpected packet {0}.", type));
            }

            this.sequenceNumber = reader.raigo();
        }

        private int sequenceNumber;
    }

}

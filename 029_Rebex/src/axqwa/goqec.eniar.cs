/*
 * Message 5 carrying a service name: cetkl writes the type byte and the name, and the parsing
 * constructor reads the same layout back, throwing SshException when the first byte is not 5.
 */
using System.Text;
using axqwa;
using Rebex;
using Rebex.IO;

namespace axqwa
{
    internal class oaobb : yixbu
    {
        public override void cetkl(wbiru writer)
        {
            yixbu.tamar(writer, 5);
            yixbu.gifpp(writer, this.serviceName);
        }
        public oaobb(string service)
        {
            this.serviceName = service;
        }
        /// <summary>
        /// Only the type byte and one string are read; any bytes after them in the range are not
        /// checked.
        /// </summary>
        public oaobb(byte[] buffer, int offset, int count, Encoding encoding)
        {
            ksqaf reader = new ksqaf(buffer, offset, count, encoding);
            byte type = reader.ksweb();
            if (type != 5)
            {
                throw new Rebex.Net.SshException(ptffa.ubhlo, kmhqr.zqksg("Unexpected packet {0}.", type));
            }

            this.serviceName = reader.wtgev();
        }

        private string serviceName;
    }

}

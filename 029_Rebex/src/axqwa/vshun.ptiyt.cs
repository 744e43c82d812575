/*
 * Message 6 with a service name, built from a string for sending or parsed from a byte range; the
 * parser reads the type byte first and throws SshException unless it is 6, then reads the name.
 */
using System.Text;
using axqwa;
using Rebex;
using Rebex.IO;

namespace axqwa
{
    internal class qoitd : yixbu
    {
        public override void cetkl(wbiru writer)
        {
            yixbu.tamar(writer, 6);
            yixbu.gifpp(writer, this.serviceName);
        }
        public qoitd(string service)
        {
            this.serviceName = service;
        }
        /// <summary>
        /// Bytes after the name within the range are not checked.
        /// </summary>
        public qoitd(byte[] buffer, int offset, int count, Encoding encoding)
        {
            ksqaf reader = new ksqaf(buffer, offset, count, encoding);
            byte type = reader.ksweb();
            if (type != 6)
            {
                throw new Rebex.Net.SshException(ptffa.ubhlo, kmhqr.zqksg("Unexpected packet {0}.", type));
            }

            this.serviceName = reader.wtgev();
        }

        private string serviceName;
    }

}

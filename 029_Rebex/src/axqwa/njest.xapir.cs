/*
 * Parse-only message of type blhdh.tilwv (4): the constructor reads a flag, a message text and a
 * language tag in that order, and only the text is exposed, through ibpvb.
 */
using System.Text;
using axqwa;
using Rebex;
using Rebex.IO;

namespace axqwa
{
    internal class dhfcx : yixbu
    {
        public string ibpvb
        {
            get
            {
                return this.message;
            }
        }
        public dhfcx(byte[] buffer, int offset, int count, Encoding encoding)
        {
            ksqaf reader = new ksqaf(buffer, offset, count, encoding);
            byte type = reader.ksweb();
            if (type != blhdh.tilwv)
            {
                throw new Rebex.Net.SshException(ptffa.ubhlo, kmhqr.zqksg("Unexpected packet {0}.", type));
            }

            // Order matters: the flag comes before both strings in the packet.
            this.alwaysDisplay = reader.rekpd();
            this.message = reader.wtgev();
            this.language = reader.wtgev();
        }

        private bool alwaysDisplay;
        private string message;
        private string language;
    }

}

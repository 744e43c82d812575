/*
 * Represents a message made of the single code byte 82; sending writes only that byte, and parsing
 * only checks it.
 */
namespace przdo
{
    using System.Text;

    internal class mnjkr : zpwfj
    {
        public override void rpalm(unumi packet)
        {
            zpwfj.wzvas(packet, 82);
        }

        // from packet to argument
        public mnjkr(byte[] data, int offset, int count, Encoding encoding)
        {
            qfqhy reader = new qfqhy(data, offset, count, encoding);

            // message code
            byte messageCode = reader.vlfkt();
            // Any bytes after the code are left unread.
            if (messageCode != 82)
                throw new mijkt(xhmuy.ggaog, roihn.ihwnc(gp.he(5140), messageCode));
        }

        // from arguments to packet
        public mnjkr()
        {
        }
    }
}

/*
 * Carries a message with code 93 made of a channel number and a window-space amount. It is either
 * built from two values for sending or parsed from a received packet, and rpalm writes the two
 * values in the order the parser reads them.
 */
namespace przdo
{
    using System.Text;

    internal class zqhyq : zpwfj
    {
        // state
        private uint channel;

        private uint windowSpace;

        public uint yfppo
        {
            get { return this.channel; }
        }

        public uint gviye
        {
            get { return windowSpace; }
        }

        public override void rpalm(unumi packet)
        {
            zpwfj.wzvas(packet, 93);
            zpwfj.phokr(packet, this.channel);
            zpwfj.phokr(packet, this.windowSpace);
        }

        // arguments to packet
        public zqhyq(uint channelNumber, uint space)
        {
            this.channel = channelNumber;
            this.windowSpace = space;
        }

        // from packet to argument
        public zqhyq(byte[] data, int offset, int count, Encoding encoding)
        {
            qfqhy reader = new qfqhy(data, offset, count, encoding);

            // message code
            byte messageCode = reader.vlfkt();
            // A first byte other than 93 throws mijkt with the received code before the two uint
            // fields are read.
            if (messageCode != 93)
                throw new mijkt(xhmuy.ggaog, roihn.ihwnc(gp.he(5140), messageCode));

            // recipient channel
            this.channel = reader.ezdzj();
            // window space
            this.windowSpace = reader.ezdzj();
        }
    }
}

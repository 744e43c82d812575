/*
 * Carries a message with code 91 holding recipient channel, sender channel, initial window size
 * and maximum packet size. It is either parsed from a received packet or built from four values
 * for sending, and rpalm writes the fields in the order the parser reads them.
 */
namespace przdo
{
    using System.Text;

    internal class jfefl : zpwfj
    {
        // state
        private uint recipientChannel;

        private uint senderChannel;
        private uint initialWindowSize;
        private uint maxPacketSize;

        public uint zdffb
        {
            get { return this.recipientChannel; }
        }

        public uint auaux
        {
            get { return this.senderChannel; }
        }

        public uint gtetq
        {
            get { return this.initialWindowSize; }
        }

        public int najgo
        {
            // The wire value is unsigned, so it is clamped: 0xFFFFFFFF yields 2147483647 instead
            // of a negative int.
            get { return (this.maxPacketSize > int.MaxValue) ? int.MaxValue : (int)this.maxPacketSize; }
        }

        public override void rpalm(unumi packet)
        {
            zpwfj.wzvas(packet, 91);
            zpwfj.phokr(packet, this.recipientChannel);
            zpwfj.phokr(packet, this.senderChannel);
            zpwfj.phokr(packet, this.initialWindowSize);
            zpwfj.phokr(packet, this.maxPacketSize);
        }

        // from packet to arguments
        public jfefl(byte[] data, int offset, int count, Encoding encoding)
        {
            qfqhy reader = new qfqhy(data, offset, count, encoding);

            // message code
            byte messageCode = reader.vlfkt();
            // A first byte other than 91 throws mijkt before the four uint fields are read.
            if (messageCode != 91)
                throw new mijkt(xhmuy.ggaog, roihn.ihwnc(gp.he(5140), messageCode));

            // recipient channel
            this.recipientChannel = reader.ezdzj();
            // sender channel
            this.senderChannel = reader.ezdzj();
            // initial window size
            this.initialWindowSize = reader.ezdzj();
            // maximum packet size
            this.maxPacketSize = reader.ezdzj();
        }

        // from arguments to packet
        public jfefl(uint recipient, uint sender, uint windowSize, uint packetSize)
        {
            // Values are stored without checks and written as given by rpalm.
            this.recipientChannel = recipient;
            this.senderChannel = sender;
            this.initialWindowSize = windowSize;
            this.maxPacketSize = packetSize;
        }
    }
}

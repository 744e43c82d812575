/*
 * Holds a message with code 92 made of recipient channel, reason code, description and language
 * tag. It is either built for sending or parsed from a received packet, and properties expose
 * every field except the language.
 */
namespace przdo
{
    using System.Text;

    internal class plkzc : zpwfj
    {
        // state
        private uint recipientChannel;

        private uint reasonCode;
        private string description;
        private string language;

        public override void rpalm(unumi packet)
        {
            // The field order must match what the parsing constructor reads: code, channel,
            // reason, description, language.
            zpwfj.wzvas(packet, 92);
            zpwfj.phokr(packet, this.recipientChannel);
            zpwfj.phokr(packet, this.reasonCode);
            zpwfj.ctveo(packet, this.description);
            zpwfj.ctveo(packet, this.language);
        }

        public uint vctpu
        {
            get { return this.recipientChannel; }
        }

        public uint vhrpi
        {
            get { return this.reasonCode; }
        }

        public string ghvbd
        {
            get { return this.description; }
        }

        // arguments to packet
        public plkzc(uint channel, uint reason, string text)
        {
            this.recipientChannel = channel;
            this.reasonCode = reason;
            this.description = text;
            // Outgoing messages take their language tag from gp.he(29) rather than from a caller.
            this.language = gp.he(29);
        }

        // packet to arguments
        public plkzc(byte[] data, int offset, int count, Encoding encoding)
        {
            qfqhy reader = new qfqhy(data, offset, count, encoding);

            // message code
            byte messageCode = reader.vlfkt();
            // A first byte other than 92 throws mijkt carrying the received code, before the other
            // four fields are read.
            if (messageCode != 92)
                throw new mijkt(xhmuy.ggaog, roihn.ihwnc(gp.he(5140), messageCode));

            // recipient channel
            this.recipientChannel = reader.ezdzj();
            // reason code
            this.reasonCode = reader.ezdzj();
            // description
            this.description = reader.xpkfb();
            // language
            this.language = reader.xpkfb();
        }
    }
}

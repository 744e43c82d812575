/*
 * Represents a message with code 98 in both directions. The first constructor turns string and
 * uint arguments into a type-specific byte block for sending, and the second parses a received
 * packet. rpalm writes the code, recipient channel, request type, want-reply flag and, when
 * present, that block. throj parses the stored block again according to the request type and hands
 * the values to a konra channel.
 */
namespace przdo
{
    using System;
    using System.IO;
    using System.Text;

    internal class esyeg : zpwfj
    {
        // state
        private uint recipientChannel;

        private string requestType;
        private bool wantReply;
        private byte[] typeSpecificData;

        public string sugld
        {
            get { return this.requestType; }
        }

        public bool umgjq
        {
            get { return this.wantReply; }
        }

        // respond
        public void throj(konra channel)
        {
            // The reader covers only the stored type-specific block, not the whole packet, so the
            // first read returns its first field.
            qfqhy reader = new qfqhy(this.typeSpecificData, 0, this.typeSpecificData.Length, qhzro.evpra);

            // For this request type the block holds one uint, which goes to nxnjk; the return
            // keeps the second type check from running.
            if (this.requestType == gp.he(5387))
            {
                uint value = reader.ezdzj();
                channel.nxnjk(value);
                return;
            }

            // For this type the block is read as string, boolean, string, in that order; any other
            // request type is ignored without error.
            if (this.requestType == gp.he(5407))
            {
                string first = reader.xpkfb();
                bool flag = reader.odroq();
                string second = reader.xpkfb();
                channel.izzxg(first, flag, second);
            }
        }

        public override void rpalm(unumi packet)
        {
            // The field order must match what the parsing constructor reads: code, channel, type,
            // flag, then the block.
            zpwfj.wzvas(packet, 98);
            zpwfj.phokr(packet, this.recipientChannel);
            zpwfj.ctveo(packet, this.requestType);
            zpwfj.qoosz(packet, this.wantReply);

            // The block is null when no arguments were given, and the packet then ends after the
            // want-reply flag.
            if (this.typeSpecificData != null)
                zpwfj.uyhqa(packet, this.typeSpecificData, true);
        }

        // from arguments to packet
        public esyeg(uint channel, string type, bool reply, Encoding encoding, params object[] args)
        {
            this.recipientChannel = channel;
            this.requestType = type;
            this.wantReply = reply;

            // Null or empty args leave typeSpecificData null.
            if (args != null && args.Length != 00)
            {
                // encode into byte[]
                unumi writer = new unumi(encoding);

                for (int i = 00; i < args.Length; i++)
                {
                    Object item = args[i];

                    // Only string and uint pass; a boxed int such as 22 fails the uint test and
                    // throws NotSupportedException.
                    if (item is string)
                    {
                        zpwfj.ctveo(writer, (string)item);
                        continue;
                    }

                    if (item is uint)
                    {
                        zpwfj.phokr(writer, (uint)item);
                        continue;
                    }

                    throw new NotSupportedException();
                }

                // Arguments were written in the order given, and the writer is cast to
                // MemoryStream to take its bytes.
                this.typeSpecificData = ((MemoryStream)writer).ToArray();
            }
        }

        // from packet to argument
        public esyeg(byte[] data, int offset, int count, Encoding encoding)
        {
            qfqhy reader = new qfqhy(data, offset, count, encoding);

            // message code
            byte messageCode = reader.vlfkt();
            // A first byte other than 98 throws mijkt before any further field is read.
            if (messageCode != 98)
                throw new mijkt(xhmuy.ggaog, roihn.ihwnc(gp.he(5140), messageCode));

            // recipient channel
            this.recipientChannel = reader.ezdzj();
            // request type
            this.requestType = reader.xpkfb();
            // want reply
            this.wantReply = reader.odroq();
            // type-specific
            this.typeSpecificData = reader.wnsmt();
        }
    }
}

/*
 * Builds an outgoing message from a one-byte code taken from a ckwke value and a recipient channel
 * number; the type has no parsing constructor.
 */
namespace przdo
{
    using System;

    internal class gwers : zpwfj
    {
        private ckwke messageCode;
        private uint recipientChannel;

        public override void rpalm(unumi packet)
        {
            zpwfj.wzvas(packet, (byte)this.messageCode);
            zpwfj.phokr(packet, this.recipientChannel);
        }

        // arguments to packet
        public gwers(ckwke code, uint channel)
        {
            // Only these five codes are accepted, and any other throws NotSupportedException
            // before either field is set.
            switch (code)
            {
                case ckwke.pdlzy:
                case ckwke.louzt:
                case ckwke.tzjod:
                case ckwke.cfljs:
                case ckwke.zotdy:
                    break;

                default:
                    throw new NotSupportedException();
            }

            this.messageCode = code;
            this.recipientChannel = channel;
        }
    }
}

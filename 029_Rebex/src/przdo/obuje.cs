/*
 * Builds an outgoing message with code 94 that carries a recipient channel and a slice of a
 * caller's buffer.
 */
namespace przdo
{
    internal class obuje : zpwfj
    {
        // state
        private uint recipientChannel;
        private byte[] data;
        private int offset, length;

        public override void rpalm(unumi packet)
        {
            zpwfj.wzvas(packet, 94);
            zpwfj.phokr(packet, this.recipientChannel);
            zpwfj.ployx(packet, this.data, this.offset, this.length, false);
        }

        // from arguments to packet
        public obuje(uint channel, byte[] buffer, int start, int count)
        {
            this.recipientChannel = channel;
            // The array is stored by reference, so its bytes must stay unchanged until rpalm
            // writes the slice.
            this.data = buffer;
            this.offset = start;
            this.length = count;
        }
    }
}

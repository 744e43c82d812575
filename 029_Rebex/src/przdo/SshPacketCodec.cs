/*
 * Defines the contract every SSH packet codec follows: three reading steps, one writing call, a
 * block size, a sequence number and optional switches. The base versions of the switches do
 * nothing.
 */
namespace przdo
{
    internal abstract class SshPacketCodec
    {
        // header: packet_length (u_int32), padding_length (byte)
        // payload: payload (n bytes), padding (n bytes)
        // footer: mac (n bytes)
        protected const int PacketOverheadMax = 5;

        /// <summary>
        /// Codecs that need none of these switches inherit these empty versions.
        /// </summary>
        public virtual void Dispose() { }
        public virtual void EnableCompression() { }
        public virtual void ResetSequenceNumber() { }
        public virtual void EnableIgnorePacket() { }

        public abstract int SequenceNumber { get; }

        public abstract int DecryptFirstBlock(byte[] buffer, int offset, int count);
        public abstract int ReadHeader(byte[] buffer, int offset, int count);
        public abstract int ReadPacket(System.ArraySegment<byte> packet, out byte[] payload);

        public abstract int BlockSize { get; }

        public abstract int WritePacket(byte[] payload, int length, byte[] output);
    }
}

/*
 * Pool that does no pooling: each Rent creates a new PacketStream, and Release keeps nothing,
 * leaving the stream to the garbage collector.
 */
using Rebex.IO;

namespace Rebex.Net.Tls13.Utils
{
    using Rebex.Utils;

    internal class DisabledPacketStreamPool : PacketStreamPool
    {
        public override PacketStream Rent(ArrayView<byte> buffer)
        {
            return new PacketStream( buffer );
        }

        public override PacketStream Rent()
        {
            return new PacketStream();
        }

        public override void Release(PacketStream packetStream)
        {
        }
    }
}

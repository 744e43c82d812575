/*
 * Writes a KeyUpdate body as one byte, the request value, after the base class has written the
 * 4-byte header.
 */
using Rebex.IO;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;

namespace Rebex.Net.Tls13.HandshakeProtocol.Processors
{
    internal class KeyUpdateSerializer : HandshakeMessageSerializerBase<KeyUpdateMessage>
    {
        protected override void DoSerialize(PacketStream packetStream, KeyUpdateMessage message)
        {
            packetStream.Write((byte)message.RequestUpdate);
        }
    }
}

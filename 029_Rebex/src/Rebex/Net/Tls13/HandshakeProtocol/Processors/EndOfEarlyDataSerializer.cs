/*
 * Writes nothing for an EndOfEarlyDataMessage body, matching the deserializer, which reads no
 * bytes.
 */
using Rebex.IO;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;

namespace Rebex.Net.Tls13.HandshakeProtocol.Processors
{
    internal class EndOfEarlyDataSerializer : HandshakeMessageSerializerBase<EndOfEarlyDataMessage>
    {
        protected override void DoSerialize(PacketStream packetStream, EndOfEarlyDataMessage message)
        {
        }
    }
}

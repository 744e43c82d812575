/*
 * Writes a FinishedMessage body as its verify data bytes with no length prefix, because the reader
 * takes the size from the handshake header.
 */
using Rebex.IO;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.Utils;

namespace Rebex.Net.Tls13.HandshakeProtocol.Processors
{
    internal class FinishedSerializer : HandshakeMessageSerializerBase<FinishedMessage>
    {
        protected override void DoSerialize(PacketStream packetStream, FinishedMessage message)
        {
            packetStream.WriteArrayView(message.VerifyData);
        }
    }
}

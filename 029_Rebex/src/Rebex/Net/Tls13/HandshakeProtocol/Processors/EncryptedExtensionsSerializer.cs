/*
 * Writes an EncryptedExtensionsMessage body as its extensions block alone, the inverse of the
 * matching deserializer. No other fields come before or after the block.
 */
using Rebex.IO;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.Utils;

namespace Rebex.Net.Tls13.HandshakeProtocol.Processors
{
    internal class EncryptedExtensionsSerializer : HandshakeMessageSerializerBase<EncryptedExtensionsMessage>
    {
        protected override void DoSerialize(PacketStream packetStream, EncryptedExtensionsMessage message)
        {
            this.SerializeExtensions(packetStream, message);
        }
    }
}

/*
 * Writes a ClientHelloMessage body field by field, in the order the deserializer reads. When the
 * message carries a truncated pre-shared-key extension, it then shortens the stream so the binders
 * at its end are left out.
 */
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.IO;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.Utils;

namespace Rebex.Net.Tls13.HandshakeProtocol.Processors
{
    internal class ClientHelloSerializer : HandshakeMessageSerializerBase<ClientHelloMessage>
    {
        protected override void DoSerialize(PacketStream packetStream, ClientHelloMessage message)
        {
            packetStream.Write((ushort)message.LegacyVersion);
            packetStream.WriteArrayView(message.Random);
            packetStream.Write((byte)message.LegacySessionId.Count);
            packetStream.WriteArrayView(message.LegacySessionId);
            // The prefix is in bytes, at two per suite, so 3 suites give 6.
            packetStream.Write((ushort)(message.CipherSuite.Count * sizeof(ushort)));
            foreach (var cipherSuite in message.CipherSuite)
            {
                packetStream.Write(cipherSuite);
            }
            packetStream.Write((byte)1); // LegacyCompressionMethods
            packetStream.WriteArrayView(message.LegacyCompressionMethods);

            this.SerializeExtensions(packetStream, message);

            var truncatedPreSharedKeyExt = message.TruncatedPresharedKeyExtension;
            if (truncatedPreSharedKeyExt.IsSome) // drop the binders part from the end
            {
                // Lowering Length cuts off the tail just written. This relies on the binders being
                // the last bytes that the extension serialization emitted.
                packetStream.Length -= truncatedPreSharedKeyExt.UnsafeGetValue().GetBindersLength();
            }
        }
    }
}

/*
 * Writes a CertificateRequestMessage body in the layout the matching deserializer reads: one
 * length byte, the request context bytes, then the extensions block.
 */
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.IO;
using Rebex.Net.Asn1.Universal;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.Utils;

namespace Rebex.Net.Tls13.HandshakeProtocol.Processors
{
    internal class CertificateRequestSerializer : HandshakeMessageSerializerBase<CertificateRequestMessage>
    {
        protected override void DoSerialize(PacketStream packetStream, CertificateRequestMessage message)
        {
            // The cast keeps only the low byte, so the context must stay under 256 bytes for this
            // prefix to match it.
            packetStream.Write((byte)message.RequestContext.Count);
            packetStream.WriteArrayView(message.RequestContext);
            this.SerializeExtensions(packetStream, message);
        }
    }
}

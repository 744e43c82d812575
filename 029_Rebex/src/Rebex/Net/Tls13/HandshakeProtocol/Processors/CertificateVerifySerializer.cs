/*
 * Writes a CertificateVerifyMessage as the scheme code and the signature length, each as a 16-bit
 * value, then the signature bytes. This is the order the deserializer reads them in.
 */
using Rebex.IO;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;

namespace Rebex.Net.Tls13.HandshakeProtocol.Processors
{
    internal class CertificateVerifySerializer : HandshakeMessageSerializerBase<CertificateVerifyMessage>
    {
        protected override void DoSerialize(PacketStream packetStream, CertificateVerifyMessage message)
        {
            packetStream.Write((ushort)message.Algorithm);
            packetStream.Write((ushort)message.Signature.Count);
            packetStream.WriteArrayView(message.Signature);
        }
    }
}

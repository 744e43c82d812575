/*
 * Writes a CertificateMessage body in three parts. First comes the request context with a one-byte
 * length. Then comes a 24-bit total length for the certificate list. Last, each entry is written
 * as a certificate blob with a 24-bit length, followed by that entry's own extensions block.
 */
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.IO;
using Rebex.Net.Misc;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;

namespace Rebex.Net.Tls13.HandshakeProtocol.Processors
{
    internal class CertificateSerializer : HandshakeMessageSerializerBase<CertificateMessage>
    {
        protected override void DoSerialize(PacketStream packetStream, CertificateMessage message)
        {
            packetStream.Write((byte)message.CertificateRequestContext.Count);
            packetStream.WriteArrayView(message.CertificateRequestContext);

            // This total is computed before the loop runs, so it must equal the bytes the loop
            // writes for all entries and their extensions.
            packetStream.WriteUint24((UInt24)TlsExtensions.GetTlsVectorLength(message.CertificateList));
            foreach (CertificateEntry certificateEntry in message.CertificateList)
            {
                ArrayView<byte> certificateData = certificateEntry.GetCertificateData();

                packetStream.WriteUint24((UInt24)certificateData.Count);
                packetStream.WriteArrayView(certificateData);

                // Extensions come from the entry rather than the message, so each certificate
                // carries its own block.
                this.SerializeExtensions(packetStream, certificateEntry.ExtensionsOwner);
            }
        }
    }
}

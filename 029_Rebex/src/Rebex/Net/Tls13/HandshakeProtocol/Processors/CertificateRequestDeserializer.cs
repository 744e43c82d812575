/*
 * Parses the body of a TLS 1.3 CertificateRequest handshake message into a
 * CertificateRequestMessage. The body is a request context with a one-byte length, followed by the
 * extensions block. The base class reads that block using the message header.
 */
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.IO;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;

namespace Rebex.Net.Tls13.HandshakeProtocol.Processors
{
    internal class CertificateRequestDeserializer : HandshakeMessageDeserializerBase<CertificateRequestMessage>
    {
        public CertificateRequestDeserializer(ExtensionMessagesRules extensionMessagesRules, IBigEndianReaderPool bigEndianReaderPool)
            : base(extensionMessagesRules, bigEndianReaderPool)
        {
        }

        protected override CertificateRequestMessage DoDeserialize(IBigEndianDataReader rawData, HandshakeMessageHeader header)
        {
            // The length is a single byte, so the context holds 0 to 255 bytes, and a zero length
            // gives an empty view.
            byte certificateRequestContextLength = rawData.ReadByte();
            ArrayView<byte> certificateRequestContext = rawData.ReadDataShared(certificateRequestContextLength);
            IHandshakeExtensionsOwner extensionsOwner = this.DeserializeExtensions(rawData, header);

            return new CertificateRequestMessage(header, certificateRequestContext, extensionsOwner);
        }
    }
}

/*
 * Parses a CertificateVerify body into a CertificateVerifyMessage. The body is a 16-bit signature
 * scheme code, a 16-bit signature length, then that many signature bytes. No extensions block is
 * read for this message.
 */
using Rebex.IO;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;

namespace Rebex.Net.Tls13.HandshakeProtocol.Processors
{
    internal class CertificateVerifyDeserializer : HandshakeMessageDeserializerBase<CertificateVerifyMessage>
    {
        public CertificateVerifyDeserializer(
                ExtensionMessagesRules extensionMessagesRules,
                IBigEndianReaderPool bigEndiandReaderPoolForHandshakeSerializer
            )
            : base(extensionMessagesRules, bigEndiandReaderPoolForHandshakeSerializer)
        {
        }

        protected override CertificateVerifyMessage DoDeserialize(IBigEndianDataReader rawData, HandshakeMessageHeader header)
        {
            // The cast does not check that the value is a declared SignatureScheme member, so any
            // 16-bit code passes through this method.
            SignatureScheme algorithm = (SignatureScheme)rawData.ReadUInt16();
            var signatureLength = rawData.ReadUInt16();
            ArrayView<byte> signature = rawData.ReadDataShared(signatureLength);
            return new CertificateVerifyMessage(header, algorithm, signature);
        }
    }
}

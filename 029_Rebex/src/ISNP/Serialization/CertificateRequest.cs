/*
 * Reads and writes a CertificateRequest body: a request context with a one-byte length, followed
 * by an extensions block handled by the base class helpers.
 */
using ISNP.Serialization.Extensions;

namespace ISNP.Serialization
{
    internal class CertificateRequestDeserializer : Deserializer<CertificateRequest>
    {
        public CertificateRequestDeserializer(ExtensionMessagesRules extensionMessagesRules, BigEndianReaderPool bigEndianReaderPool)
            : base(extensionMessagesRules, bigEndianReaderPool)
        {
        }

        protected override CertificateRequest Deserialize(BigEndianReader reader, HandshakeHeader header)
        {
            // A zero length byte gives an empty context slice, and the reader then moves straight
            // on to the extensions.
            byte contextLength = reader.ReadByte();
            ArrayView<byte> certificateRequestContext = reader.ReadSlice(contextLength);
            // Everything after the context is handed to ReadExtensions together with the header;
            // no separate length check is done here.
            Extensions extensions = ReadExtensions(reader, header);
            return new CertificateRequest(header, certificateRequestContext, extensions);
        }
    }

    internal class CertificateRequestSerializer : Serializer<CertificateRequest>
    {
        protected override void Serialize(BigEndianWriter writer, CertificateRequest message)
        {
            writer.WriteByte((byte)message.CertificateRequestContext.Length);
            WriterHelper.WriteBytes(writer, message.CertificateRequestContext);
            WriteExtensions(writer, message);
        }
    }
}

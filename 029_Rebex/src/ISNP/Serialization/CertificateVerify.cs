/*
 * Maps a CertificateVerify body to and from its wire form: a two-byte signature algorithm code,
 * then the signature prefixed by a two-byte length.
 */
namespace ISNP.Serialization
{
    internal class CertificateVerifyDeserializer : Deserializer<CertificateVerify>
    {
        public CertificateVerifyDeserializer(ExtensionMessagesRules extensionMessagesRules, BigEndianReaderPool bigEndiandReaderPoolForHandshakeSerializer)
            : base(extensionMessagesRules, bigEndiandReaderPoolForHandshakeSerializer)
        {
        }

        protected override CertificateVerify Deserialize(BigEndianReader reader, HandshakeHeader header)
        {
            // The raw code is cast to SignatureAlgorithm without being checked against known
            // values.
            SignatureAlgorithm algo = (SignatureAlgorithm)reader.ReadUInt16();
            ushort signatureLength = reader.ReadUInt16();
            ArrayView<byte> signature = reader.ReadSlice(signatureLength);
            return new CertificateVerify(header, algo, signature);
        }
    }

    internal class CertificateVerifySerializer : Serializer<CertificateVerify>
    {
        protected override void Serialize(BigEndianWriter writer, CertificateVerify message)
        {
            writer.WriteUInt16((ushort)message.Algorithm);
            // The length prefix mirrors the deserializer: a two-byte count taken from
            // Signature.Length, followed by exactly that many bytes.
            writer.WriteUInt16((ushort)message.Signature.Length);
            WriterHelper.WriteBytes(writer, message.Signature);
        }
    }
}

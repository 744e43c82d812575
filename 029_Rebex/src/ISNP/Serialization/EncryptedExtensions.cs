/*
 * Reads and writes an EncryptedExtensions body, which consists only of an extensions block
 * processed by the base class helpers ReadExtensions and WriteExtensions.
 */
using ISNP.Serialization.Extensions;

namespace ISNP.Serialization
{
    internal class EncryptedExtensionsDeserializer : Deserializer<EncryptedExtensions>
    {
        public EncryptedExtensionsDeserializer(ExtensionMessagesRules extensionMessagesRules, BigEndianReaderPool bigEndiandReaderPool)
            : base(extensionMessagesRules, bigEndiandReaderPool)
        {
        }

        protected override EncryptedExtensions Deserialize(BigEndianReader reader, HandshakeHeader header)
        {
            // No other field precedes the block, so parsing starts at the reader's current
            // position.
            Extensions extensions = ReadExtensions(reader, header);
            return new EncryptedExtensions(header, extensions);
        }
    }

    internal class EncryptedExtensionsSerializer : Serializer<EncryptedExtensions>
    {
        protected override void Serialize(BigEndianWriter writer, EncryptedExtensions message)
        {
            WriteExtensions(writer, message);
        }
    }
}

/*
 * Parses an EncryptedExtensions body, which consists only of the extensions block. The base class
 * reads that block with the header, and the result is wrapped with that header in an
 * EncryptedExtensionsMessage.
 */
using Rebex.IO;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.Utils;

namespace Rebex.Net.Tls13.HandshakeProtocol.Processors
{
    internal class EncryptedExtensionsDeserializer : HandshakeMessageDeserializerBase<EncryptedExtensionsMessage>
    {
        public EncryptedExtensionsDeserializer(ExtensionMessagesRules extensionMessagesRules, IBigEndianReaderPool bigEndiandReaderPool)
            : base(extensionMessagesRules, bigEndiandReaderPool)
        {
        }

        protected override EncryptedExtensionsMessage DoDeserialize(IBigEndianDataReader rawData, HandshakeMessageHeader header)
        {
            // Nothing is read before this call, so the extensions start at the first byte of the
            // body.
            IHandshakeExtensionsOwner extensionsOwner = this.DeserializeExtensions(rawData, header);

            return new EncryptedExtensionsMessage(header, extensionsOwner);
        }
    }
}

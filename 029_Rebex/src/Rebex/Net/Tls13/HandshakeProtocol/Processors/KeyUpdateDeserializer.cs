/*
 * Parses a KeyUpdate body, a single byte read as the update request and wrapped with its header
 * into a KeyUpdateMessage.
 */
using Rebex.IO;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.Utils;
using KeyUpdateRequest = global::ojdnq.KeyUpdateRequest;

namespace Rebex.Net.Tls13.HandshakeProtocol.Processors
{
    internal class KeyUpdateDeserializer : HandshakeMessageDeserializerBase<KeyUpdateMessage>
    {
        public KeyUpdateDeserializer(ExtensionMessagesRules extensionMessagesRules, IBigEndianReaderPool bigEndiandReaderPoolForHandshakeSerializer) : base(extensionMessagesRules, bigEndiandReaderPoolForHandshakeSerializer)
        {
        }

        protected override KeyUpdateMessage DoDeserialize(IBigEndianDataReader rawData, HandshakeMessageHeader header)
        {
            // Reads exactly one byte, the same single byte KeyUpdateSerializer writes.
            var requestUpdate = (KeyUpdateRequest)rawData.ReadByte();
            return new KeyUpdateMessage(header, requestUpdate);
        }
    }
}

/*
 * Builds an EndOfEarlyDataMessage from the header alone, because this message type has no body
 * fields to parse.
 */
using Rebex.IO;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.Utils;

namespace Rebex.Net.Tls13.HandshakeProtocol.Processors
{
    internal class EndOfEarlyDataDeserializer : HandshakeMessageDeserializerBase<EndOfEarlyDataMessage>
    {
        public EndOfEarlyDataDeserializer(ExtensionMessagesRules extensionMessagesRules, IBigEndianReaderPool bigEndiandReaderPool)
            : base(extensionMessagesRules, bigEndiandReaderPool)
        {
        }

        protected override EndOfEarlyDataMessage DoDeserialize(IBigEndianDataReader rawData, HandshakeMessageHeader header)
        {
            // The reader is left untouched, so this method does not consume or check any body
            // bytes.
            return new EndOfEarlyDataMessage(header);
        }
    }
}

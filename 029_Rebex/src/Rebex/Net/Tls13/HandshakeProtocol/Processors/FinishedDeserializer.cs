/*
 * Parses a Finished body by treating the whole content, sized by the header, as the verify data.
 */
using Rebex.IO;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.Utils;

namespace Rebex.Net.Tls13.HandshakeProtocol.Processors
{
    internal class FinishedDeserializer : HandshakeMessageDeserializerBase<FinishedMessage>
    {
        public FinishedDeserializer(ExtensionMessagesRules extensionMessagesRules, IBigEndianReaderPool bigEndiandReaderPool)
            : base(extensionMessagesRules, bigEndiandReaderPool)
        {
        }

        protected override FinishedMessage DoDeserialize(IBigEndianDataReader rawData, HandshakeMessageHeader header)
        {
            // The body has no length prefix, so the header's content length sets the read size. It
            // is cast to int for the read call.
            var verifyData = rawData.ReadDataShared((int)header.ContentLength);
            return new FinishedMessage(header, verifyData);
        }
    }
}

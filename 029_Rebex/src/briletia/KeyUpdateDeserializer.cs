/*
 * Reads a wckmd body: a single byte cast to iycse, the same byte KeyUpdateSerializer writes.
 */
namespace briletia
{
    internal class KeyUpdateDeserializer : HandshakeMessageDeserializer<wckmd>
    {
        public KeyUpdateDeserializer(ExtensionMessagesRules extensionMessagesRules, vyxjf bigEndiandReaderPoolForHandshakeSerializer) : base(extensionMessagesRules, bigEndiandReaderPoolForHandshakeSerializer) { }
        protected override wckmd ReadMessage(epwjl reader, qiumx header)
        {
            var requestUpdate = (iycse)reader.qbnwb();
            return new wckmd(header, requestUpdate);
        }
    }
}

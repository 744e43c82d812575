/*
 * Keeps a message body as uninterpreted bytes, reading exactly the header's ktntu count into a
 * uemrl.
 */
using Rebex.Security.Certificates;

namespace briletia
{
    internal class RawMessageDeserializer : HandshakeMessageDeserializer<uemrl>
    {
        public RawMessageDeserializer(ExtensionMessagesRules extensionMessagesRules, vyxjf bigEndiandReaderPool) : base(extensionMessagesRules, bigEndiandReaderPool) { }

        protected override uemrl ReadMessage(epwjl reader, qiumx header)
        {
            var data = reader.pqbpl((int)header.ktntu);
            return new uemrl(header, data);
        }
    }
}

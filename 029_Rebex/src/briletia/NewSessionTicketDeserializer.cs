/*
 * Reads a wukiu body in a fixed order: two nkacc values, a nonce behind a one-byte length, a
 * ticket behind a ushort length, then the extension list.
 */
namespace briletia
{
    internal class NewSessionTicketDeserializer : HandshakeMessageDeserializer<wukiu>
    {
        public NewSessionTicketDeserializer(ExtensionMessagesRules extensionMessagesRules, vyxjf bigEndiandReaderPoolForHandshakeSerializer) : base(extensionMessagesRules, bigEndiandReaderPoolForHandshakeSerializer) { }

        protected override wukiu ReadMessage(epwjl reader, qiumx header)
        {
            var ticketLifetime = reader.nkacc();
            var ticketAgeAdd = reader.nkacc();

            // The one-byte length caps the nonce at 255 bytes, and the ushort read by mhhkf caps
            // the ticket at 65535.
            byte ticketNonceLength = reader.qbnwb();
            var ticketNonce = reader.pqbpl(ticketNonceLength);
            var ticket = reader.pqbpl(reader.mhhkf());

            var extensions = ReadExtensions(reader, header);
            return new wukiu(header, ticketLifetime, ticketAgeAdd, ticketNonce, ticket, extensions);
        }
    }
}

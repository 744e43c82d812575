/*
 * Parses a NewSessionTicket body that holds only extensions, read by the shared tmcqa routine;
 * inyql writes the same body back.
 */
namespace idwzl
{
    /// <summary>
    /// A NewSessionTicket message with deserialization functionality.
    /// </summary>
    internal class kkmqd : wykeh<vjncd>
    {
        public kkmqd(
            cdssu extensionMessagesRules,
            gqqhs bigEndianReaderPool)
            : base(extensionMessagesRules, bigEndianReaderPool)
        {
        }

        protected override vjncd lzozo(
            apdrh deserializer,
            nrghw header)
        {
            // extensions
            bfdpy ext = this.tmcqa(
                deserializer,
                header);
            // The header is kept with the message alongside the parsed extensions.
            vjncd cr = new vjncd(header, ext);
            return cr;
        }
    }
}

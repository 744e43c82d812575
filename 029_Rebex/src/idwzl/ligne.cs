/*
 * Builds a ServerHelloDone message from its header alone; no body bytes are read, matching pmsez,
 * which writes nothing.
 */
namespace idwzl
{
    /// <summary>
    /// A ServerHelloDone message with deserialization functionality.
    /// </summary>
    internal class ligne : wykeh<ldwhr>
    {
        public ligne(
            cdssu extensionMessagesRules,
            gqqhs bigEndianReaderPool)
            : base(extensionMessagesRules, bigEndianReaderPool)
        {
        }

        protected override ldwhr lzozo(
            apdrh deserializer,
            nrghw header)
        {
            // Only the header is needed here.
            return new ldwhr(header);
        }
    }
}

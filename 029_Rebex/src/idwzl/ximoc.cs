/*
 * Parses a CertificateRequest body: a request context behind a one-byte length, then extensions
 * through tmcqa, which is the layout gtgig writes.
 */
namespace idwzl
{
    /// <summary>
    /// A CertificateRequest message with deserialization functionality.
    /// </summary>
    internal class ximoc : wykeh<uwdws>
    {
        public ximoc(
            cdssu extensionMessagesRules,
            gqqhs bigEndianReaderPool)
            : base(extensionMessagesRules, bigEndianReaderPool)
        {
        }

        protected override uwdws lzozo(
            apdrh deserializer,
            nrghw header)
        {
            // request_context
            byte contextSize = deserializer.xkfob();
            // The one-byte length limits the request context to 255 bytes.
            supgy<byte> requestContext = deserializer.grilc(contextSize);

            // extensions
            bfdpy ext = this.tmcqa(
                deserializer,
                header);

            // The context must be read first so that tmcqa starts at the extensions length.
            uwdws cr = new uwdws(header, requestContext, ext);
            return cr;
        }
    }
}

/*
 * Serializes an nmvwv in three stages. First comes the lfxpz base (drkfl fields plus Items). Then,
 * when iydmq is non-null, an m:Attachments wrapper. Last, a ConflictResults child when ehcwx is
 * set. Attachment entries are routed by exact runtime type to the item or file attachment
 * serializer, both in the types namespace.
 */
using System.Xml;

namespace alvodor
{
    class nghzo : nchqh<nmvwv>
    {
        private lfxpz _base;
        private kifet _itemAttachment;
        private xiqtf _fileAttachment;
        private lehgl _conflictResults;

        public static nghzo dlikh(string elementName, string namespaceUri)
        {
            nghzo instance = cilai.uohqr<nghzo>(namespaceUri + "/" + elementName);
            if (instance == null)
            {
                instance = new nghzo(elementName, namespaceUri);
                cilai.mmgtf(instance);
            }
            return instance;
        }

        public nghzo(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            // Looked up with a null element name, which gives the namespace URI plus a trailing
            // slash as the cache key; grrsl uses the same key for its base.
            _base = lfxpz.kjhmb(null, namespaceUri);
        }

        public override void jsriw(XmlWriter writer, nmvwv value)
        {
            if (uhbjz != null)
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);

            // base
            _base.jsriw(writer, value);

            // Attachments
            if (value.iydmq != null)
            {
                writer.WriteStartElement(
                    "m",
                    "Attachments",
                    "http://schemas.microsoft.com/exchange/services/2006/messages"
                );
                // Entries keep list order. Anything other than exactly sufwq or nsakp writes
                // nothing, and a null entry would make GetType throw.
                foreach (nzpsk attachment in value.iydmq)
                {
                    if (attachment.GetType() == typeof(sufwq))
                    {
                        _itemAttachment = kifet.jqdzl("ItemAttachment", "http://schemas.microsoft.com/exchange/services/2006/types");
                        _itemAttachment.jsriw(writer, (sufwq)attachment);
                    }
                    if (attachment.GetType() == typeof(nsakp))
                    {
                        _fileAttachment = xiqtf.debbd("FileAttachment", "http://schemas.microsoft.com/exchange/services/2006/types");
                        _fileAttachment.jsriw(writer, (nsakp)attachment);
                    }
                }
                // Attachments is closed before ConflictResults is written, so the two are siblings
                // rather than nested.
                writer.WriteEndElement();
            }

            // ConflictResults
            if (value.ehcwx != null)
            {
                _conflictResults = lehgl.yhekd("ConflictResults", "http://schemas.microsoft.com/exchange/services/2006/messages");
                _conflictResults.jsriw(writer, value.ehcwx);
            }

            if (uhbjz != null)
                writer.WriteEndElement();
        }
    }
}

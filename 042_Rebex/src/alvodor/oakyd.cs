/*
 * Serializes a vsqis. It writes the drkfl base fields and then, when qsyvb is non-null, an
 * m:Attachments wrapper whose entries are written by the cached file or item attachment
 * serializers in the types namespace. Unlike nghzo, it writes no Items and no ConflictResults.
 */
using System.Xml;

namespace alvodor
{
    class oakyd : nchqh<vsqis>
    {
        private drkfl _base;
        private xiqtf _fileAttachment;
        private kifet _itemAttachment;

        public static oakyd zgdfn(string elementName, string namespaceUri)
        {
            oakyd instance = cilai.uohqr<oakyd>(namespaceUri + "/" + elementName);
            if (instance == null)
            {
                instance = new oakyd(elementName, namespaceUri);
                cilai.mmgtf(instance);
            }
            return instance;
        }

        public oakyd(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            _base = drkfl.mprvm(null, namespaceUri);
        }

        public override void jsriw(XmlWriter writer, vsqis value)
        {
            if (uhbjz != null)
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);

            // base
            _base.jsriw(writer, value);

            // Attachments
            if (value.qsyvb != null)
            {
                // Prefix m is given explicitly for the messages namespace. An empty, non-null list
                // yields an empty Attachments element.
                writer.WriteStartElement(
                    "m",
                    "Attachments",
                    "http://schemas.microsoft.com/exchange/services/2006/messages"
                );
                // Here the file check runs first, while nghzo checks item first. The output still
                // follows list order, since each entry matches at most one exact type. Entries of
                // other runtime types, derived ones included, are skipped.
                foreach (nzpsk attachment in value.qsyvb)
                {
                    if (attachment.GetType() == typeof(nsakp))
                    {
                        _fileAttachment = xiqtf.debbd("FileAttachment", "http://schemas.microsoft.com/exchange/services/2006/types");
                        _fileAttachment.jsriw(writer, (nsakp)attachment);
                    }
                    if (attachment.GetType() == typeof(sufwq))
                    {
                        _itemAttachment = kifet.jqdzl("ItemAttachment", "http://schemas.microsoft.com/exchange/services/2006/types");
                        _itemAttachment.jsriw(writer, (sufwq)attachment);
                    }
                }
                writer.WriteEndElement();
            }

            if (uhbjz != null)
                writer.WriteEndElement();
        }
    }
}

/*
 * Finds or creates cached attachment names keyed by namespace and content id, and writes each as
 * an empty XML element.
 */
using Rebex.Common.Xml;
using System.Xml;
using Rebex.Ews;

namespace Rebex.Ews
{
    internal class EwsBaseAttachment : EwsXmlName
    {
        public static EwsBaseAttachment GetOrCreate(string contentId, string namespaceUri)
        {
            // The cache key joins namespace and id with a slash: namespace "urn:a" and id "b" give
            // "urn:a/b".
            EwsBaseAttachment attachment = EwsXmlNameCache.Find<EwsBaseAttachment>(namespaceUri + "/" + contentId);
            if (attachment == null)
            {
                attachment = new EwsBaseAttachment(contentId, namespaceUri);
                // Registering the new instance lets later calls with the same pair reuse it.
                EwsXmlNameCache.Register(attachment);
            }
            return attachment;
        }

        public EwsBaseAttachment(string contentId, string namespaceUri)
            : base(contentId, namespaceUri)
        {
        }

        public void WriteXmlData(XmlWriter writer, ExchangeServiceVersion version)
        {
            // A null id writes nothing; otherwise the start and end tags are written back to back,
            // so the element is empty.
            if (this.contentId != null)
            {
                writer.WriteStartElement(EwsUtil.GetPrefix(this.namespaceUri), this.contentId, this.namespaceUri);
            }
            if (this.contentId != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}

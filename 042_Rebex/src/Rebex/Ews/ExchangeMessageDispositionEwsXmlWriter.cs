/*
 * Writes an empty EWS XML element, and keeps one writer instance for each element name and
 * namespace pair in a shared registry.
 */
namespace Rebex.Ews
{
    using System.Xml;
    internal class ExchangeMessageDispositionEwsXmlWriter : EwsXmlElementWriter
    {
        public static ExchangeMessageDispositionEwsXmlWriter GetInstance(string localName, string namespaceUri)
        {
            // The registry key joins the namespace and local name with a slash, so local name "X"
            // in namespace "urn:a" gives "urn:a/X".
            ExchangeMessageDispositionEwsXmlWriter a = EwsXmlWriterRegistry.Find<ExchangeMessageDispositionEwsXmlWriter>(namespaceUri + "/" + localName);
            // On a miss, a new writer is created and registered so later calls with the same key
            // reuse it.
            if (a == null)
            {
                a = new ExchangeMessageDispositionEwsXmlWriter(localName, namespaceUri);
                EwsXmlWriterRegistry.Register(a);
            }
            return a;
        }
        public ExchangeMessageDispositionEwsXmlWriter(string localName, string namespaceUri)
            : base(localName, namespaceUri)
        {
        }
        public void Write(XmlWriter writer, EwsWriteContext context)
        {
            // The start and end tags are written back to back, so the element has no content; when
            // LocalName is null, nothing is written.
            if (LocalName != null)
            {
                writer.WriteStartElement(EwsNamespaces.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
            }
            if (LocalName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}

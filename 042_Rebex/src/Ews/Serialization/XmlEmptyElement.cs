/*
 * Caches descriptors of qualified XML elements and writes each as an element with no content.
 */
namespace Ews.Serialization
{
    internal class XmlEmptyElement : XmlQualifiedElement
    {
        public static XmlEmptyElement GetOrCreate(string localName, string namespaceUri)
        {
            // The key joins namespace and local name with a slash, e.g. "urn:x/Item".
            XmlEmptyElement element = ElementCache.Find<XmlEmptyElement>(namespaceUri + "/" + localName);
            if (element == null)
            {
                element = new XmlEmptyElement(localName, namespaceUri);
                ElementCache.Add(element);
            }
            return element;
        }

        public XmlEmptyElement(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        public void Write(System.Xml.XmlWriter writer, WriteContext context)
        {
            // A null local name writes nothing.
            if (LocalName != null)
            {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
            }
            if (LocalName != null)
            {
                // Nothing is written between start and end, so the element stays empty.
                writer.WriteEndElement();
            }
        }
    }
}

/*
 * Looks up an XML element name in a shared registry by namespace and local name, creating and
 * registering it on the first request, and can write that name as an empty element.
 */
using System.Xml;

namespace Rebex.Ews.Internal
{
    internal class XmlElementName : XmlQualifiedNameBase
    {
        public static XmlElementName GetOrCreate(string localName,string namespaceUri)
        {
            // The key joins the namespace and local name with "/", so "urn:a" and "b" give
            // "urn:a/b".
            XmlElementName element = XmlNameRegistry.Find<XmlElementName>(namespaceUri + "/" + localName);
            if (element == null)
            {
                element = new XmlElementName(localName, namespaceUri);
                XmlNameRegistry.Add(element);
            }
            return element;
        }
        public XmlElementName(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        /// <summary>
        /// A null LocalName writes nothing. Otherwise it writes a start tag, with the prefix looked
        /// up from NamespaceUri, followed at once by its end tag.
        /// </summary>
        public void WriteEmpty(XmlWriter writer, SerializationContext context)
        {
            if (LocalName != null)
            {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
            }
            if (LocalName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}

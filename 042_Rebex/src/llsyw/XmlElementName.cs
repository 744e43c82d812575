/*
 * Returns a cached element name for each namespace and local name pair, and writes it as an empty
 * XML element.
 */
using System.Xml;

namespace llsyw
{
    internal class XmlElementName : XmlNameBase
    {
        public static XmlElementName Get(string localName, string namespaceUri)
        {
            // The cache key joins namespace and local name with a slash, e.g. "ns" and "Item" give
            // "ns/Item".
            XmlElementName name = XmlNameCache.Find<XmlElementName>(namespaceUri + "/" + localName);
            if (name == null)
            {
                name = new XmlElementName(localName, namespaceUri);
                XmlNameCache.Add(name);
            }
            return name;
        }

        public XmlElementName(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        public void WriteTo(XmlWriter writer, EwsVersion ewsVersion)
        {
            // A null local name writes nothing; otherwise the start and end calls produce an
            // element with no content.
            if (this.LocalName != null)
            {
                writer.WriteStartElement(XmlPrefixes.GetPrefix(this.NamespaceUri), this.LocalName, this.NamespaceUri);
            }
            if (this.LocalName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}

/*
 * Shares EWS element names through a cache keyed by namespace and local name, and writes each name
 * as an element with no content.
 */
namespace Rebex.Ews.Interop
{
    internal class EwsElementName : XmlNameBase
    {
        public static EwsElementName GetOrCreate(string localName, string namespaceUri)
        {
            // The cache key joins namespace and local name with a slash, so "Item" in namespace
            // "ns" is looked up as "ns/Item".
            EwsElementName a = XmlNameCache.Get<EwsElementName>(namespaceUri + "/" + localName);
            if (a == null)
            {
                a = new EwsElementName(localName, namespaceUri);
                XmlNameCache.Add(a);
            }
            return a;
        }
        public EwsElementName(string localName, string namespaceUri)
            : base(localName, namespaceUri)
        {
        }
        public void WriteTo(System.Xml.XmlWriter writer, SerializationContext context)
        {
            // A null local name writes nothing; otherwise the start tag is closed at once, leaving
            // the element empty.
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

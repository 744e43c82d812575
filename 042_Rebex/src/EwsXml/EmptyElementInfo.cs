/*
 * Gives one shared, cached description per empty element name and writes that element as a start
 * tag followed straight away by its end tag.
 */
namespace EwsXml
{
internal class EmptyElementInfo : XmlElementInfo
    {
        public static EmptyElementInfo GetOrCreate(string localName, string namespaceUri)
        {
            // The cache key joins the namespace and local name with "/", so namespace "ns" and
            // local name "Item" give "ns/Item".
            EmptyElementInfo info = ElementInfoCache.Find<EmptyElementInfo>(namespaceUri + "/" + localName);
            if (info == null)
            {
                info = new EmptyElementInfo(localName, namespaceUri);
                ElementInfoCache.Add(info);
            }
            return info;
        }
        public EmptyElementInfo(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }
        public void WriteElement(System.Xml.XmlWriter writer, SerializationContext context)
        {
            // When LocalName is null, nothing is written. The two checks must agree so start and
            // end tags stay paired.
            if (this.LocalName != null)
            {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(this.NamespaceUri), this.LocalName, this.NamespaceUri);
            }
            if (this.LocalName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}

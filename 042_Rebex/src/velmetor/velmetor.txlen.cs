/*
 * Reuses XML element names through a shared cache keyed by namespace and local name, and writes a
 * name as an element with no content.
 */
namespace velmetor {
    internal class XmlElementName : XmlQualifiedNameBase
    {
        public static XmlElementName Get(string localName, string ns)
        {
            // The key joins namespace and local name with a slash, so "urn:a" and "b" give
            // "urn:a/b"; on a miss a new name is built and added.
            XmlElementName @as = XmlNameCache.Find<XmlElementName>(ns + "/" + localName);
            if (@as == null) {
                @as = new XmlElementName(localName, ns);
                XmlNameCache.Add(@as);
            }
            return @as;
        }
        public XmlElementName(string localName, string ns) : base(localName, ns) { }
        public void WriteEmptyElement(System.Xml.XmlWriter writer, XmlWriteContext context)
        {
            // A null LocalName writes nothing, and the start and end calls share this check so the
            // writer stays balanced.
            if (LocalName != null) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(Namespace), LocalName, Namespace);
            }
            if (LocalName != null) {
                writer.WriteEndElement();
            }
        }
    }
}

/*
 * Interns element names through a shared cache keyed by namespace and local name, and writes a
 * name as an empty element.
 */
namespace Ews.Internal
{
    internal class XmlElementName : XmlQualifiedNameBase
    {
        public static XmlElementName Get(string localName, string namespaceUri)
		{
			// The key joins namespace and local name with a slash, so namespace "a" with local
			// name "b" becomes "a/b".
			XmlElementName name = NameCache.Find<XmlElementName>(namespaceUri + "/" + localName);
			if (name == null)
			{
				name = new XmlElementName(localName, namespaceUri);
				NameCache.Add(name);
			}
			return name;
        }

        public XmlElementName(string localName, string namespaceUri) : base(localName, namespaceUri) {}

        public void WriteEmpty(System.Xml.XmlWriter writer, SerializationContext context)
        {
            // A null local name writes nothing, and the same check guards the end tag so start and
            // end stay paired.
            if (LocalName != null)
            {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
            }
            if (LocalName != null)
            {
                writer.WriteEndElement();
            }
        }        
    }
}

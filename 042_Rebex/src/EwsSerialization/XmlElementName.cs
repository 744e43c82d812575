/*
 * Caches element names by namespace and local name, and writes them as empty elements.
 */
namespace EwsSerialization
{
    class XmlElementName : XmlQualifiedNameBase
    {
        public static XmlElementName GetOrCreate(string localName, string namespaceUri)
		{
			// The key joins namespace and local name with a slash: "urn:a" and "Item" give
			// "urn:a/Item".
			XmlElementName element = NameCache.Find<XmlElementName>(namespaceUri + "/" + localName);
			if (element == null)
			{
				element = new XmlElementName(localName, namespaceUri);
				NameCache.Add(element);
			}
			return element;
		}

		public XmlElementName(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		public void WriteEmpty(System.Xml.XmlWriter writer, SerializationContext context)
		{
			// A null LocalName writes nothing; otherwise the element is opened and closed at once.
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

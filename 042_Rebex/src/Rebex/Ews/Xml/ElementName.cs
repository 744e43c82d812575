namespace Rebex.Ews.Xml
{
	internal class ElementName : QualifiedName
	{
		public static ElementName Get(string localName, string namespaceUri)
		{
			// Cache key joins the namespace URI, a slash and the local name, e.g. "urn:x/Item".
			ElementName a = NameCache.Find<ElementName>(namespaceUri + "/" + localName);
			if (a == null)
			{
				a = new ElementName(localName, namespaceUri);
				// Later calls with the same pair reuse this cached instance.
				NameCache.Add(a);
			}
			return a;
		}

		public ElementName(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		public void Write(System.Xml.XmlWriter writer, SerializationContext context)
		{
			if (LocalName != null)
			{
				// Writing the start tag and then the end tag produces an empty element; a null
				// local name writes nothing.
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			}
			if (LocalName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}

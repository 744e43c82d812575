/*
 * Looks up or creates element names cached by namespace and local name, and writes each as an
 * empty XML element.
 */
namespace EwsXml {
	using System.Xml;

	internal class ElementName : QualifiedName
	{
		public static ElementName Get(string localName, string namespaceUri)
		{
			// The cache key joins namespace and local name with a slash, e.g. "urn:x" and "Item"
			// give "urn:x/Item".
			ElementName name = NameCache.Find<ElementName>(namespaceUri + "/" + localName);
			if(name == null)
			{
				name = new ElementName(localName, namespaceUri);
				NameCache.Add(name);
			}
			return name;
		}

		public ElementName(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		public void WriteElement(XmlWriter writer, PropertyBag context)
		{
			if(LocalName != null)
			{
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			}
			// Nothing is written between start and end, so the output is an empty element; a null
			// local name writes nothing.
			if(LocalName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}

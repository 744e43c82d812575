/*
 * Interns element names through NameCache, keyed by namespace and local name, and writes each as
 * an empty element with a prefix taken from NamespacePrefixes; a null local name writes nothing.
 */
namespace EwsModel
{
	class XmlElementName : QualifiedName
	{
		public static XmlElementName GetOrCreate(string localName, string namespaceUri)
		{
			// The key joins namespace and local name with "/", so "a" in "ns" is looked up as
			// "ns/a".
			XmlElementName name = NameCache.Find<XmlElementName>(namespaceUri + "/" + localName);
			if (name == null)
			{
				name = new XmlElementName(localName, namespaceUri);
				NameCache.Add(name);
			}
			return name;
		}

		public XmlElementName(string localName, string namespaceUri) : base(localName, namespaceUri) { }

		public void Write(System.Xml.XmlWriter writer, WriterContext context)
		{
			if (LocalName != null)
			{
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			}
			// Same test as the start tag, keeping start and end paired; nothing is written between
			// them.
			if (LocalName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}

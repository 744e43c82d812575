/*
 * Finds or creates a shared, cached element name and writes it as an element with no content.
 */
namespace EwsXml
{
	internal class XmlElementName : XmlQualifiedNameBase
	{
		public static XmlElementName GetOrCreate(string localName, string namespaceUri)
		{
			// The cache key joins namespace and local name with a slash, so "urn:x" and "Item"
			// give "urn:x/Item".
			XmlElementName name = XmlNameCache.Find<XmlElementName>(namespaceUri + "/" + localName);
			if (name == null)
			{
				name = new XmlElementName(localName, namespaceUri);
				XmlNameCache.Add(name);
			}
			return name;
		}

		public XmlElementName(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		public void WriteElement(System.Xml.XmlWriter writer, XmlWriteContext context)
		{

			// With a null LocalName nothing is written; otherwise the start and end tags come back
			// to back.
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

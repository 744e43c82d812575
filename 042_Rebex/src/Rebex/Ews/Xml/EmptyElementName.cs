/*
 * Names an XML element that is written with no content; Get reuses a cached instance per namespace
 * and local name before creating one.
 */
using System.Xml;

namespace Rebex.Ews.Xml
{
	internal class EmptyElementName : XmlElementName
	{
		public static EmptyElementName Get(string localName, string namespaceUri)
		{
			// The cache key joins namespace and name, e.g. "urn:a" and "Item" give "urn:a/Item".
			EmptyElementName name = ElementNameCache.Find<EmptyElementName>(namespaceUri + "/" + localName);
			if (name == null)
			{
				name = new EmptyElementName(localName, namespaceUri);
				ElementNameCache.Add(name);
			}
			return name;
		}

		public EmptyElementName(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		public void Write(XmlWriter writer, WriteContext context)
		{
			// A null LocalName writes nothing; otherwise the start and end calls together produce
			// an empty element with the namespace's prefix.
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

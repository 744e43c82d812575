/*
 * Interns element names through a shared registry and writes an element with no content, using the
 * prefix registered for its namespace.
 */
using System.Xml;

namespace Rebex.Ews.Internal
{
	internal class ElementName : QualifiedName
	{
		public static ElementName GetOrCreate(string localName, string namespaceUri)
		{
			// The lookup key joins namespace URI and local name with a slash, so "Item" in "urn:x"
			// becomes "urn:x/Item".
			ElementName name = NameRegistry.Find<ElementName>(namespaceUri + "/" + localName);
			if (name == null)
			{
				name = new ElementName(localName, namespaceUri);
				NameRegistry.Register(name);
			}
			return name;
		}

		public ElementName(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		public void WriteEmpty(XmlWriter writer, WriteContext context)
		{
			if (LocalName != null)
			{
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			}
			// Matches the check above, so an end tag is written only after a start tag; a null
			// local name writes nothing.
			if (LocalName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}

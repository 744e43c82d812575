/*
 * Caches element names in a shared registry and writes each one as an empty element under the
 * prefix mapped to its namespace.
 */
namespace EwsSerialization
{
	using EwsCore.Xml;
	using EwsCore.Net;

	#nullable enable annotations

	internal class XmlElementName : XmlQualifiedNameBase
	{
		public static XmlElementName GetOrCreate(string localName, string namespaceUri)
		{
			// The lookup key joins namespace and local name with a slash, e.g. "urn:x" and "Item"
			// give "urn:x/Item".
			XmlElementName name = NameRegistry.Find<XmlElementName>(namespaceUri + "/" + localName);
			// On a miss, the new name is registered so later calls with the same pair reuse it.
			if (name == null)
			{
				name = new XmlElementName(localName, namespaceUri);
				NameRegistry.Add(name);
			}

			return name;
		}

		public XmlElementName(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		public void WriteEmpty(System.Xml.XmlWriter writer, SerializationContext context)
		{
			// A null local name writes nothing.
			if (LocalName != null)
			{
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			}

			if (LocalName != null)
			{
				// Closing right after opening leaves the element with no content.
				writer.WriteEndElement();
			}
		}
	}
}

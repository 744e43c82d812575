/*
 * Writes an XML element with no content, a start tag then its end tag, and hands out shared
 * instances looked up in ElementCache by namespace and local name, creating and adding one on a
 * miss.
 */
using System.Xml;

namespace Ews.Xml
{
	internal class EmptyElement : ElementDefinition
	{
		public static EmptyElement GetOrCreate(string localName, string namespaceUri)
		{
			// The cache key joins namespace and name, so "urn:a" with "Item" looks up
			// "urn:a/Item".
			EmptyElement element = ElementCache.Find<EmptyElement>(namespaceUri + "/" + localName);
			if (element == null)
			{
				element = new EmptyElement(localName, namespaceUri);
				ElementCache.Add(element);
			}
			return element;
		}

		public EmptyElement(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		public void Write(XmlWriter writer, WriteContext context)
		{
			// With a null LocalName neither tag is written, so the call writes nothing.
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

/*
 * Writes an XML element that has nothing between its start and end tags, reusing cached instances
 * found by namespace URI and name.
 */
using System.Xml;

namespace EwsHelpers
{
	class EmptyElement : QualifiedElement
	{

		public static EmptyElement Get(string name, string namespaceUri)
		{
			// The lookup key joins namespace and name, so "urn:x" and "Item" give "urn:x/Item".
			var element = ElementCache.Find<EmptyElement>(namespaceUri + "/" + name);
			if (element == null)
			{
				element = new EmptyElement(name, namespaceUri);
				ElementCache.Add(element);
			}
			return element;
		}

		public EmptyElement(string name, string namespaceUri) : base(name, namespaceUri)
		{
		}

		public void Write(XmlWriter writer, WriteContext context)
		{
			// When LocalName is null, neither tag is written, so nothing is output.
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

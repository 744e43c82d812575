/*
 * Writes an XML element with no content, sharing one registered descriptor per namespace and local
 * name.
 */
using System.Xml;

namespace Serialization
{
	internal class EmptyElementDescriptor : QualifiedItemDescriptor
	{
		public static EmptyElementDescriptor GetOrCreate(string localName, string namespaceUri)
		{
			// The registry key joins namespace and name with a slash, so "urn:a" and "item" give
			// "urn:a/item".
			EmptyElementDescriptor descriptor = DescriptorRegistry.Find<EmptyElementDescriptor>(namespaceUri + "/" + localName);
			if (descriptor == null)
			{
				descriptor = new EmptyElementDescriptor(localName, namespaceUri);
				DescriptorRegistry.Register(descriptor);
			}
			return descriptor;
		}

		public EmptyElementDescriptor(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		public void Write(XmlWriter writer, SerializationContext context)
		{
			if (this.LocalName != null)
			{
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(this.NamespaceUri), this.LocalName, this.NamespaceUri);
			}
			// Matches the check above so an end tag is only written after a start tag; a null
			// LocalName writes nothing.
			if (this.LocalName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}

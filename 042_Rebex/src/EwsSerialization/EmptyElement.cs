/*
 * Writes a namespace-qualified element with no content, and reuses one shared instance per
 * namespace and local name, found through a registry lookup.
 */
using System.Xml;

namespace EwsSerialization
{
	internal class EmptyElement : QualifiedNameBase
	{
		public static EmptyElement GetOrCreate(string localName, string namespaceUri)
		{
			// The lookup key joins the namespace and local name with a slash, as in "urn:x/Item".
			EmptyElement element = NameRegistry.Find<EmptyElement>(namespaceUri + "/" + localName);
			if (element == null)
			{
				element = new EmptyElement(localName, namespaceUri);
				NameRegistry.Register(element);
			}
			return element;
		}

		public EmptyElement(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		public void WriteTo(XmlWriter writer, SerializationContext context)
		{
			// A null local name writes nothing; both checks test the same value, so start and end
			// tags stay paired.
			if (this.LocalName != null)
			{
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(this.NamespaceUri), this.LocalName, this.NamespaceUri);
			}
			if (this.LocalName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}

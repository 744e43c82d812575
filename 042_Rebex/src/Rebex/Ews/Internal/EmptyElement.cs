/*
 * Writes an empty XML element, reusing one instance per namespace and name through a shared
 * registry.
 */
using System.Xml;

namespace Rebex.Ews.Internal
{
	class EmptyElement : QualifiedItem
	{
		public static EmptyElement GetOrCreate(string name, string namespaceUri)
		{
			// The lookup key joins namespace and name with a slash, so "urn:a" and "Item" give
			// "urn:a/Item".
			EmptyElement a = ItemRegistry.Find<EmptyElement>(namespaceUri + "/" + name);
			if (a == null)
			{
				a = new EmptyElement(name, namespaceUri);
				ItemRegistry.Register(a);
			}

			return a;
		}

		public EmptyElement(string name, string namespaceUri) : base(name, namespaceUri)
		{
		}

		public void Write(XmlWriter writer, SerializationContext context)
		{
			// A null local name writes nothing at all.
			if (LocalName != null)
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			if (LocalName != null)
				writer.WriteEndElement();
		}

	}

}

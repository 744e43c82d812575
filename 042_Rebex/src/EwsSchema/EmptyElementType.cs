/*
 * Writes an element with no content for a namespace and name, and GetOrCreate returns the
 * TypeRegistry entry for that pair, creating and registering one when it is missing.
 */
using System.Xml;
using System.Xml.Schema;

namespace EwsSchema
{
	internal class EmptyElementType : XmlTypeBase
	{
		public static EmptyElementType GetOrCreate(string name, string namespaceUri)
		{
			// The lookup key joins namespace and name with a slash, so "ns" and "Item" give
			// "ns/Item".
			string text = namespaceUri + "/" + name;
			EmptyElementType type = TypeRegistry.Find<EmptyElementType>(text);
			if (type == null)
			{
				type = new EmptyElementType(name, namespaceUri);
				TypeRegistry.Register(type);
			}
			return type;
		}

		public EmptyElementType(string name, string namespaceUri) : base(name, namespaceUri)
		{
		}

		public void Write(XmlWriter writer, SerializationContext context)
		{
			// With a null ElementName nothing is written; both checks use the same test, so tags
			// stay balanced.
			if (base.ElementName != null)
			{
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(base.NamespaceUri), base.ElementName, base.NamespaceUri);
			}
			if (base.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}

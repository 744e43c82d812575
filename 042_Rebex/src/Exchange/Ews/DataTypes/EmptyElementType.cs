/*
 * Describes an XML element with no content, reusing a DefinitionCache entry when one exists, and
 * writes it as a start tag closed at once.
 */
using System.Xml;

namespace Exchange.Ews.DataTypes
{
	internal class EmptyElementType : ElementDefinition
	{
		public static EmptyElementType Get(string localName, string namespaceUri)
		{
			// The key joins namespace and local name with a slash, so "urn:a" and "Item" give
			// "urn:a/Item".
			EmptyElementType definition = DefinitionCache.Lookup<EmptyElementType>(namespaceUri + "/" + localName);
			if (definition == null)
			{
				definition = new EmptyElementType(localName, namespaceUri);
				DefinitionCache.Register(definition);
			}
			return definition;
		}

		public EmptyElementType(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		public void WriteElement(XmlWriter writer, SerializationContext context)
		{
			// A null local name writes nothing at all.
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

/*
 * Describes an XML element with no content, reuses one definition per namespace URI and local name
 * through ElementDefinitionCache, and writes it as a start and end tag pair.
 */
namespace Rebex.Ews.Schema
{
	internal class EmptyElementDefinition : ElementDefinitionBase
	{
		public static EmptyElementDefinition GetOrCreate(string localName, string namespaceUri)
		{
			// The cache key joins namespace URI and local name with a slash, for example "urn:x"
			// and "Item" give "urn:x/Item".
			EmptyElementDefinition definition = ElementDefinitionCache.Find<EmptyElementDefinition>(namespaceUri + "/" + localName);
			if (definition == null)
			{
				definition = new EmptyElementDefinition(localName, namespaceUri);
				ElementDefinitionCache.Register(definition);
			}
			return definition;
		}

		public EmptyElementDefinition(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		public void Write(System.Xml.XmlWriter writer, SerializationContext context)
		{
			if (LocalName != null)
			{
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			}
			// A null LocalName skips both the start and end calls, so nothing is written.
			if (LocalName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}

/*
 * Describes an XML element with no content, reused through a shared cache, and writes it as a
 * start tag closed at once.
 */
using System.Xml;

namespace ypdmu
{
	internal class EmptyElementDefinition : ElementDefinition
	{
		public static EmptyElementDefinition GetOrCreate(string name, string namespaceUri)
		{
			// The cache key joins namespace and name with a slash, so "urn:a" and "b" give
			// "urn:a/b".
			EmptyElementDefinition definition = DefinitionCache.Find<EmptyElementDefinition>(namespaceUri + "/" + name);
			if (definition == null)
			{
				definition = new EmptyElementDefinition(name, namespaceUri);
				DefinitionCache.Add(definition);
			}
			return definition;
		}
		public EmptyElementDefinition(string name, string namespaceUri) : base(name, namespaceUri)
		{
		}
		public void Write(XmlWriter writer, WriteContext context)
		{
			// With a null LocalName, Write emits nothing.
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

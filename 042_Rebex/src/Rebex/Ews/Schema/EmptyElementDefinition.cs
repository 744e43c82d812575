/*
 * Writes an XML element that has no content; GetOrCreate shares one instance per namespace and
 * local name through a cache.
 */
namespace Rebex.Ews.Schema
{
	internal class EmptyElementDefinition : ElementDefinition
	{
		public static EmptyElementDefinition GetOrCreate(string localName, string namespaceUri)
		{
			// The key joins the namespace and local name with a slash, so "urn:a" and "Item" give
			// "urn:a/Item".
			EmptyElementDefinition element = ElementDefinitionCache.Get<EmptyElementDefinition>(namespaceUri + "/" + localName);
			if (element == null)
			{
				element = new EmptyElementDefinition(localName, namespaceUri);
				ElementDefinitionCache.Add(element);
			}
			return element;
		}

		public EmptyElementDefinition(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		public void Write(System.Xml.XmlWriter writer, WriteContext context)
		{
			// With a null local name neither tag is written, so nothing is output.
			if (this.LocalName != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(this.NamespaceUri), this.LocalName, this.NamespaceUri);
			}
			if (this.LocalName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}

/*
 * Supplies reusable element definitions and writes each as an empty XML element; GetOrCreate
 * reuses a cached definition or creates and registers one.
 */
namespace Rebex.Ews.Function
{
	internal class MessageExtension : ElementDefinition
	{
		public static MessageExtension GetOrCreate(string name, string namespaceUri)
		{
			// The cache key joins namespace and name, e.g. "urn:x" and "Foo" give "urn:x/Foo".
			MessageExtension extension = ElementDefinitionCache.Find<MessageExtension>(namespaceUri + "/" + name);
			if (extension == null)
			{
				extension = new MessageExtension(name, namespaceUri);
				ElementDefinitionCache.Add(extension);
			}
			return extension;
		}
		public MessageExtension(string name, string namespaceUri)
			: base(name, namespaceUri)
		{
		}

		/// <summary>
		/// When LocalName is null nothing is written; otherwise the element gets no attributes or
		/// content.
		/// </summary>
		public void Write(System.Xml.XmlWriter writer, WriteContext context)
		{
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

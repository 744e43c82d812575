/*
 * Interns element names in a shared registry and writes each one as an empty XML element.
 */
namespace Rebex.Ews.Core
{
	internal class ElementName : QualifiedNameBase
	{
		public static ElementName GetOrCreate(string localName, string namespaceUri)
		{
			// The lookup key joins namespace and local name, so urn:x and Item give urn:x/Item.
			ElementName elementName = NameRegistry.Find<ElementName>(namespaceUri + "/" + localName);
			if (elementName == null)
			{
				elementName = new ElementName(localName, namespaceUri);
				NameRegistry.Register(elementName);
			}
			return elementName;
		}

		public ElementName(string name, string namespaceUri)
			: base(name, namespaceUri)
		{
		}

		public void Write(System.Xml.XmlWriter writer, SerializationContext context)
		{
			// A null local name writes nothing.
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

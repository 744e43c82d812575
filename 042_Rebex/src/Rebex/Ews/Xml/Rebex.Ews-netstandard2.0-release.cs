/*
 * Keeps one shared element-name object per namespace and local name in a registry, and writes a
 * name as an empty element with its namespace prefix.
 */
namespace Rebex.Ews.Xml
{
	internal class EwsElementName : EwsQualifiedName
	{
		public static EwsElementName GetOrCreate(string localName, string namespaceUri)
		{
			// The lookup key joins namespace and local name with a slash, so "ns" and "Item" give
			// "ns/Item".
			EwsElementName name = EwsNameRegistry.Find<EwsElementName>(namespaceUri + "/" + localName);
			if (name == null)
			{
				name = new EwsElementName(localName, namespaceUri);
				EwsNameRegistry.Register(name);
			}
			return name;
		}
		public EwsElementName(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}
		public void WriteTo(System.Xml.XmlWriter writer, EwsWriteContext context)
		{
			// With a null local name, nothing is written.
			if (LocalName != null)
			{
				writer.WriteStartElement(EwsNamespaces.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			}
			if (LocalName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}

/*
 * Shares element names through a cache keyed by namespace and local name, and writes each name as
 * an empty XML element.
 */
namespace Rebex.Ews.Xml
{
	internal class EwsElementName : EwsQualifiedName
	{
		public static EwsElementName GetOrCreate(string localName, string namespaceUri)
		{
			// The key joins namespace and local name with a slash, so "ns" and "Item" give
			// "ns/Item".
			EwsElementName name = EwsNameCache.Find<EwsElementName>(namespaceUri + "/" + localName);
			if (name == null)
			{
				name = new EwsElementName(localName, namespaceUri);
				EwsNameCache.Add(name);
			}
			return name;
		}

		public EwsElementName(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		public void WriteTo(System.Xml.XmlWriter writer, EwsWriteContext context)
		{
			// A null local name writes nothing; otherwise the start and end calls together produce
			// an empty element.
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

/*
 * Caches one element description per namespace and name, and writes it as an empty XML element
 * when it has a name.
 */
namespace Rebex.Ews.Xml
{
	/// <exclude/>
	internal class GetFolderResponseElement : XmlElementInfo
	{
		public static GetFolderResponseElement GetOrCreate(string name, string namespaceUri)
		{
			// The lookup key joins namespace and name with a slash, so each pair maps to one
			// registered instance.
			GetFolderResponseElement element = ElementRegistry.Find<GetFolderResponseElement>(namespaceUri + "/" + name);
			if (element == null)
			{
				element = new GetFolderResponseElement(name, namespaceUri);
				ElementRegistry.Register(element);
			}
			return element;
		}

		public GetFolderResponseElement(string name, string namespaceUri) : base(name, namespaceUri)
		{
		}

		public void WriteTo(System.Xml.XmlWriter writer, WriteContext context)
		{
			// Without a name, no tags are written.
			if (ElementName != null)
				writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);

			// ending element
			if (ElementName != null)
				writer.WriteEndElement();
		}
	}
}

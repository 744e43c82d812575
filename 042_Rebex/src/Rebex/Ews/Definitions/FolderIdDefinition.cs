/*
 * Keeps one shared folder-id definition per namespace and name in a registry, and writes it as an
 * empty XML element. The element carries the prefix that XmlNamespaces gives for its namespace.
 */
namespace Rebex.Ews.Definitions
{
	internal class FolderIdDefinition : IndexedDefinition
	{
		public static FolderIdDefinition GetOrCreate(string name, string namespaceUri)
		{
			// The lookup key joins the namespace and the name with a slash, so "urn:a" and "Id"
			// give "urn:a/Id".
			FolderIdDefinition a = DefinitionRegistry.Find<FolderIdDefinition>(namespaceUri + "/" + name);
			if (a == null)
			{
				a = new FolderIdDefinition(name, namespaceUri);
				DefinitionRegistry.Register(a);
			}
			return a;
		}

		public FolderIdDefinition(string name, string namespaceUri)
			: base(name, namespaceUri)
		{
		}

		public void Write(System.Xml.XmlWriter writer, SerializationContext context)
		{
			// When Name is null, nothing is written at all.
			if (Name != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), Name, NamespaceUri);
			}
			if (Name != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}

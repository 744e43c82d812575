/*
 * Reuses or creates cached folders by parent id and name, and writes each as an empty XML element.
 */
namespace Rebex.Net
{
	using System.Xml;

	/// <summary>
	/// Represents container folder for other elements or subfolders.
	/// </summary>
	internal class ProjectFolder : BaseFolder
	{
		public static ProjectFolder GetOrCreate(string name, string parentId)
		{
			// The cache key is the parent id, a slash, then the name, so parent "a" with name "b"
			// gives "a/b".
			ProjectFolder folder = ElementCache.Find<ProjectFolder>(parentId + "/" + name);
			if (folder == null)
			{
				folder = new ProjectFolder(name, parentId);
				ElementCache.Add(folder);
			}
			return folder;
		}

		public ProjectFolder(string name, string parentId)
			: base(name, parentId)
		{
		}

		public void GenerateXml(XmlWriter xw, Namespaces ns)
		{
			// Both writes test DisplayName, so start and end stay paired, and a null name writes
			// nothing.
			if (this.DisplayName != null) xw.WriteStartElement(NamespacePrefixes.GetPrefix(NS_MESSAGES), this.DisplayName, NS_MESSAGES);
			if (this.DisplayName != null) xw.WriteEndElement();
		}
	}
}

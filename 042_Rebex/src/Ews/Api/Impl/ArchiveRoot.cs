using System.Xml;

namespace Ews.Api.Impl
{
	/// <summary>
	/// Represents the ArchiveRoot typed element.
	/// </summary>
	internal class ArchiveRoot : TypedElement
	{

		
		/// <summary>
		/// Looks up parentPath + "/" + name, e.g. "Root/Archive", and registers a new instance only
		/// when none is found.
		/// </summary>
		public static ArchiveRoot GetOrCreate(string name, string parentPath)
		{
			ArchiveRoot sp = ElementRegistry.Find<ArchiveRoot>(parentPath + "/" + name);
			if (sp == null)
			{
				sp = new ArchiveRoot(name, parentPath);
				ElementRegistry.Register(sp);
			}
			return sp;
		}

		public ArchiveRoot(string name, string parentPath) : base(name, parentPath)
		{
		}

	#region Writers
		/// <summary>
		/// Writes this instance of an ArchiveRoot as an XML element.
		/// </summary>
		/// <param name="writer">The XmlWriter to write the element into.</param>
		/// <param name="service">The Service that provides Persistence and context.</param>
		public void WriteElement(XmlWriter writer, ServiceContext service)
		{
			// A null ElementName writes nothing.
			if (ElementName != null)
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
			// Same check as above, so an end tag is written only to close the start tag just
			// written.
			if (ElementName != null)
				writer.WriteEndElement();
		}
	#endregion
	}
}

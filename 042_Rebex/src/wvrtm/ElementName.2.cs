/*
 * Interns element names in NameCache and writes one as an empty element, with the start and end
 * written only when a local name is set.
 */
using System.Xml;

namespace wvrtm
{
	internal class ElementName : QualifiedName
	{
		public static ElementName GetOrCreate(string localName, string namespaceUri)
		{
			// The key joins namespace and local name with a slash, so "urn:a" and "b" give
			// "urn:a/b".
			ElementName @as = NameCache.Get<ElementName>(namespaceUri + "/" + localName);
			if (@as == null)
			{
				@as = new ElementName(localName, namespaceUri);
				NameCache.Add(@as);
			}
			return @as;
		}
		public ElementName(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}
		public void WriteEmptyElement(XmlWriter writer, SerializationContext context)
		{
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

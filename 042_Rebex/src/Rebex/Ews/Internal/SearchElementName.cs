/*
 * Keeps shared instances of namespace-qualified element names and writes each one as an empty XML
 * element; callers should get instances through GetOrCreate so that repeated names are reused.
 */
using System.Xml;

namespace Rebex.Ews.Internal
{
	internal class SearchElementName : ElementNameBase
	{
		public static SearchElementName GetOrCreate(string localName, string namespaceUri)
		{
			// The cache key joins the namespace URI and the local name with a slash.
			SearchElementName name = ElementNameCache.Find<SearchElementName>(namespaceUri + "/" + localName);
			if (name == null)
			{
				name = new SearchElementName(localName, namespaceUri);
				ElementNameCache.Add(name);
			}
			return name;
		}

		public SearchElementName(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		public void Write(XmlWriter writer, SerializationContext context)
		{
			if (LocalName != null)
			{
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			}
			// Repeats the check so an end tag is written only when a start tag was; nothing goes
			// between them.
			if (LocalName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}

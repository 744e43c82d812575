/*
 * Caches instances under a namespace-plus-name key and writes each one out as an empty XML
 * element.
 */
namespace sihpa
{
	internal class QueryStringAttribute : eqyxi
	{
		public static QueryStringAttribute GetOrCreate(string localName, string namespaceUri)
		{
			// The key joins the two strings with a slash, so "urn:a" and "q" give "urn:a/q".
			QueryStringAttribute attribute = fntwl.ixnks<QueryStringAttribute>(namespaceUri + "/" + localName);
			if (attribute == null)
			{
				attribute = new QueryStringAttribute(localName, namespaceUri);
				// Registers the new instance so that later calls with the same pair return it.
				fntwl.aqnmg(attribute);
			}
			return attribute;
		}

		public QueryStringAttribute(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		public void WriteTo(System.Xml.XmlWriter writer, wxnhn context)
		{
			if (coivz != null)
			{
				// Nothing is written between start and end, so the output is an empty element; if
				// coivz is null, nothing is written at all.
				writer.WriteStartElement(xgugs.wcstj(nkopq), coivz, nkopq);
			}
			if (coivz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}

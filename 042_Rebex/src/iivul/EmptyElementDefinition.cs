/*
 * Writes XML elements that have no content, building one definition per name and namespace pair
 * and reusing it.
 */
namespace iivul
{
	internal class EmptyElementDefinition : epolu
	{
		public static EmptyElementDefinition GetOrCreate(string name, string namespaceUri)
		{
			// The key joins namespace and name with a slash, so "urn:x" and "a" give "urn:x/a".
			EmptyElementDefinition element = nsyjw.uawbk<EmptyElementDefinition>(namespaceUri + "/" + name);
			if (element == null)
			{
				// A new definition is built and passed to nsyjw.kqdce only when the lookup returns
				// null.
				element = new EmptyElementDefinition(name, namespaceUri);
				nsyjw.kqdce(element);
			}
			return element;
		}

		public EmptyElementDefinition(string name, string namespaceUri) : base(name, namespaceUri)
		{
		}

		public void WriteElement(System.Xml.XmlWriter writer, dyioj context)
		{
			// When lpcue is null nothing is written; otherwise the end tag follows the start tag
			// directly.
			if (lpcue != null)
			{
				writer.WriteStartElement(jyfoi.otyht(cslbf), lpcue, cslbf);
			}
			if (lpcue != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}

/*
 * Keeps one element instance per namespace and local name, and writes it to XML as an element with
 * no content.
 */
namespace dfxzw
{
	internal class EmptyElement : jhjoh
	{
		public static EmptyElement GetOrCreate(string localName, string namespaceUri)
		{
			// The key joins the namespace URI and the local name with a slash, so "urn:a" and
			// "item" give "urn:a/item".
			EmptyElement element = yqgjo.qqbsc<EmptyElement>(namespaceUri + "/" + localName);
			if (element == null)
			{
				element = new EmptyElement(localName, namespaceUri);
				yqgjo.sqqjo(element);
			}
			return element;
		}

		public EmptyElement(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		public void Write(System.Xml.XmlWriter writer, zvfjj context)
		{
			if (dyosp != null)
			{
				writer.WriteStartElement(iiord.wmehy(tnthx), dyosp, tnthx);
			}
			// This repeats the check above so that start and end tags stay paired; when dyosp is
			// null, nothing is written.
			if (dyosp != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}

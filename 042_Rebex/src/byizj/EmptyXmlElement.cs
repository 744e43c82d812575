/*
 * Looks up or creates an element by namespace and local name, and writes it with no content
 * between its start and end tags.
 */
namespace byizj
{
	internal class EmptyXmlElement : jqsqg
	{
		public static EmptyXmlElement GetOrCreate(string localName, string namespaceUri)
		{
			// The lookup key joins namespace and name with a slash, so "urn:a" and "b" give
			// "urn:a/b".
			var element = nloyz.qscxq<EmptyXmlElement>(namespaceUri + "/" + localName);
			if (element == null)
			{
				element = new EmptyXmlElement(localName, namespaceUri);
				nloyz.tfbhr(element);
			}
			return element;
		}

		public EmptyXmlElement(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		public void Write(System.Xml.XmlWriter writer, fgwat context)
		{
			if (kwhil != null)
			{
				writer.WriteStartElement(kmlgl.lcngx(csynu), kwhil, csynu);
			}
			// Same test as the start tag, so the two writes stay paired.
			if (kwhil != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}

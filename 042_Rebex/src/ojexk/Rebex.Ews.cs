/*
 * Defines a cached element type that writes an XML element with no content, only its start and end
 * tags.
 */
namespace ojexk
{
	class EmptyElement : ejeuo
	{
		public static EmptyElement Get(string localName, string namespaceUri)
		{
			// The cache key joins namespace and local name with a slash, for example "urn:x/Item".
			EmptyElement element = mluwk.sivpe<EmptyElement>(namespaceUri+"/"+localName);
			if(element==null)
			{
				element = new EmptyElement(localName, namespaceUri);
				// Registers the new instance so later calls with the same key reuse it.
				mluwk.ipeum(element);
			}
			return element;
		}
		public EmptyElement(string localName, string namespaceUri):base(localName, namespaceUri)
		{
		}
		public void Write(System.Xml.XmlWriter writer, tzyfl context)
		{
			// When mfkyg is null, both tags are skipped and nothing is written.
			if(mfkyg!=null)
			{
				writer.WriteStartElement(aqygr.bisub(ycsbe), mfkyg, ycsbe);
			}
			if(mfkyg!=null)
			{
				writer.WriteEndElement();
			}
		}
	}
}

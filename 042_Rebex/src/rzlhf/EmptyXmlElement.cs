/*
 * Writes an empty XML element, creating an instance only when nuzqb.tdwhs finds none for its key.
 */
namespace rzlhf
{
	internal class EmptyXmlElement : onbmr
	{
		public static EmptyXmlElement GetOrCreate(string localName, string namespaceUri)
		{
			// The key joins namespace and name with a slash: "urn:x" and "a" give "urn:x/a".
			EmptyXmlElement element = nuzqb.tdwhs<EmptyXmlElement>(namespaceUri + "/" + localName);
			if (element == null)
			{
				element = new EmptyXmlElement(localName, namespaceUri);
				nuzqb.xvwvo(element);
			}
			return element;
		}

		public EmptyXmlElement(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		public void Write(System.Xml.XmlWriter writer, jzpnf context)
		{
			if (this.wmuap != null)
			{
				writer.WriteStartElement(nmxhm.cmbnm(this.kkxnr), this.wmuap, this.kkxnr);
			}
			// The end element is written only when the start element was, so a null wmuap writes
			// nothing.
			if (this.wmuap != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}

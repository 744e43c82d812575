/*
 * Describes an XML element with no content. It looks up an existing instance by namespace and
 * local name before creating and registering a new one.
 */
namespace rasnc {
	internal class EmptyXmlElement : xmckb
	{
		public static EmptyXmlElement GetOrCreate(string localName, string namespaceUri)
		{
			// The lookup key joins namespace and name with a slash, so "a" in "urn:x" becomes
			// "urn:x/a".
			EmptyXmlElement element = ciatp.rnkkh<EmptyXmlElement>(namespaceUri + "/" + localName);
			if (element == null)
			{
				element = new EmptyXmlElement(localName, namespaceUri);
				ciatp.tfkpi(element);
			}
			return element;
		}

		public EmptyXmlElement(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		public void WriteTo(System.Xml.XmlWriter writer, jhptu context)
		{
			// When kplmf is null, nothing is written; otherwise the end element follows the start
			// directly, leaving the element empty.
			if (kplmf != null)
			{
				writer.WriteStartElement(illbb.iaqrm(emarv), kplmf, emarv);
			}
			if (kplmf != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}

/*
 * Writes XML elements with no content, and looks up an existing instance by namespace and local
 * name before making a new one.
 */
namespace hnvrq
{
	class EmptyElementName : wsyut
	{
		public static EmptyElementName GetOrCreate(string localName, string namespaceUri)
		{
			// The key joins the namespace and the local name with a slash, so "urn:a" and "item"
			// give "urn:a/item".
			EmptyElementName result = kkzhh.yypwn<EmptyElementName>(namespaceUri + "/" + localName);
			if (result == default(EmptyElementName))
			{
				// A new instance is made only when the lookup returns null, and it is then passed
				// to kkzhh.emmdr.
				result = new EmptyElementName(localName, namespaceUri);
				kkzhh.emmdr(result);
			}
			return result;
		}

		public EmptyElementName(string localName, string namespaceUri): base(localName, namespaceUri)
		{
		}

		public void WriteTo(System.Xml.XmlWriter writer, btzqe context)
		{
			// When rsqso is null, nothing is written; otherwise the start and end tags are written
			// back to back.
			if ((this.rsqso != default(string)))
			{
				writer.WriteStartElement(dezow.otbwo(this.vornh), this.rsqso, this.vornh);
			}
			if ((this.rsqso != default(string)))
			{
				writer.WriteEndElement();
			}
		}
	}
}

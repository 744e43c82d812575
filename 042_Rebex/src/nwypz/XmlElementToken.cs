/*
 * Looks up an element token by a namespace-and-name key, creating and registering one if none is
 * found, and writes it as an empty XML element when qzqqz is set.
 */
using System.Xml;

namespace nwypz
{
	internal class XmlElementToken : zdwdo
	{
		public static XmlElementToken GetOrCreate(string elementName, string xmlNamespace)
		{
			// The key joins namespace and name with a slash, so namespace "urn:x" and name "a"
			// give "urn:x/a".
			XmlElementToken token = vwzkz.qdzqv<XmlElementToken>(xmlNamespace + "/" + elementName);
			if (token == null)
			{
				token = new XmlElementToken(elementName, xmlNamespace);
				vwzkz.urgsh(token);
			}
			return token;
		}

		public XmlElementToken(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}

		public void WriteTo(XmlWriter writer, vpxzh context)
		{
			if (this.qzqqz != null)
			{
				writer.WriteStartElement(rpuop.jbsxd(this.iljar), this.qzqqz, this.iljar);
			}
			// The same check guards the end element, so it is written only when a start element
			// was.
			if (this.qzqqz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}

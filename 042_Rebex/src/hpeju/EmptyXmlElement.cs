/*
 * Keeps one shared element per namespace and name through rjlga lookups, and writes it as a start
 * tag followed directly by its end tag.
 */
using System.Xml;

namespace hpeju
{
	internal class EmptyXmlElement : ofyfp
	{
		public static EmptyXmlElement GetOrCreate(string name, string ns)
		{
			// The key joins namespace and name, so "urn:x" and "item" give "urn:x/item".
			EmptyXmlElement element = rjlga.yrtoc<EmptyXmlElement>(ns + "/" + name);
			if (element == null)
			{
				element = new EmptyXmlElement(name, ns);
				rjlga.ffmgj(element);
			}
			return element;
		}

		public EmptyXmlElement(string name, string ns) : base(name, ns)
		{
		}

		public void Write(XmlWriter writer, vpzum context)
		{
			if (gsdeo != null)
			{
				writer.WriteStartElement(ikdmv.bxteb(govdu), gsdeo, govdu);
			}
			// Same check as above, so the end tag is written only when the start tag was.
			if (gsdeo != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}

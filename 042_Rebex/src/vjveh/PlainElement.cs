/*
 * Finds or creates an element object keyed by namespace and local name, and writes it as an empty
 * element.
 */
using Rebex.Mail;
using Rebex.Net;
using System.Xml;

namespace vjveh
{
	internal class PlainElement : ifhrs
	{
		public static PlainElement GetOrCreate(string localName, string namespaceUri)
		{
			PlainElement element = wlgps.hlbvw<PlainElement>(namespaceUri + "/" + localName);
			if (element == null)
			{
				element = new PlainElement(localName, namespaceUri);
				wlgps.mmgoq(element);
			}
			return element;
		}

		public PlainElement(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		public void Write(XmlWriter writer, zamxy options)
		{
			if (vbxzq != null)
			{
				writer.WriteStartElement(scopt.vkhjc(gfbnp), vbxzq, gfbnp);
			}
			// Same test as the opening, so a null vbxzq writes nothing and the writer stays
			// balanced.
			if (vbxzq != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}

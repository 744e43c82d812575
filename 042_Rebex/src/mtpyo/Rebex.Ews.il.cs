/*
 * Writes an XML element with no content, sharing one instance per namespace and local name through
 * a lookup.
 */
using System.Xml;
using Rebex.Net;

namespace mtpyo
{
	internal class EmptyXmlElement : zjonm
	{
		public static EmptyXmlElement GetOrCreate(string localName, string namespaceUri)
		{
			// The lookup key joins the namespace and local name with a slash, so "urn:x" and
			// "Item" give "urn:x/Item".
			EmptyXmlElement result = trkgq.ftknl<EmptyXmlElement>(namespaceUri + "/" + localName);
			bool flag = result == null;
			if (flag)
			{
				result = new EmptyXmlElement(localName, namespaceUri);
				trkgq.noymn(result);
			}
			return result;
		}

		public EmptyXmlElement(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		public void Write(XmlWriter writer, azink dataEncoder)
		{
			bool flag = ibhdm != null;
			if (flag)
			{
				writer.WriteStartElement(omlvh.jyhzb(wqzpj), ibhdm, wqzpj);
			}
			// If ibhdm is null, nothing is written; otherwise the start tag is closed straight
			// away, so the element has no children.
			bool flag2 = ibhdm != null;
			if (flag2)
			{
				writer.WriteEndElement();
			}
		}
	}
}

/*
 * Writes an XML element with no content, reusing one shared instance per namespace and name.
 */
using System.Xml;

namespace hsppt
{
	internal class XmlEmptyElement : itdzm
	{
		public static XmlEmptyElement GetOrCreate(string name, string namespaceUri)
		{
			// The key joins namespace and name with a slash, so "urn:a" and "b" give "urn:a/b".
			XmlEmptyElement element = cfhqc.xrmwu<XmlEmptyElement>(namespaceUri + "/" + name);
			if (element == null)
			{
				element = new XmlEmptyElement(name, namespaceUri);
				// Registering the new instance lets later calls with the same key return it.
				cfhqc.ajxea(element);
			}
			return element;
		}

		public XmlEmptyElement(string name, string namespaceUri) : base(name, namespaceUri)
		{
		}

		public void Write(XmlWriter writer, nnrrs context)
		{
			// When nmhzu is null, nothing is written.
			if (nmhzu != null)
			{
				writer.WriteStartElement(ddaea.syxrb(wtppd), nmhzu, wtppd);
			}
			if (nmhzu != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}

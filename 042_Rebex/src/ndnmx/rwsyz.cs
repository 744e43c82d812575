/*
 * Keeps one cached instance per namespace and local name, and writes an empty XML element when
 * vfrnu is set.
 */
using System.Xml;

namespace ndnmx
{
	internal class rwsyz : ryqsw
	{
		public static rwsyz riifd(string localName, string namespaceUri)
		{
			// Cache key joins the namespace and local name with a slash, e.g. "urn:a" and "b" give
			// "urn:a/b".
			rwsyz item = dnazc.lzfot<rwsyz>(namespaceUri + "/" + localName);
			if (item == null)
			{
				item = new rwsyz(localName, namespaceUri);
				dnazc.hhnub(item);
			}
			return item;
		}
		public rwsyz(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}
		public void sypfb(XmlWriter writer, xrazf context)
		{
			if (vfrnu != null)
				writer.WriteStartElement(uqfyq.rgmdr(ylrrx), vfrnu, ylrrx);
			// Closing right after opening leaves the element empty.
			if (vfrnu != null)
				writer.WriteEndElement();
		}
	}
}

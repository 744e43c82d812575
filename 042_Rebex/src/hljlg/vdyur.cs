/*
 * Hands out one shared vdyur per namespace and name, creating and registering it on first request,
 * and writes it as a start and end tag pair when ipybs is set.
 */
using System.Xml;

namespace hljlg
{
	class vdyur: xbzuv
	{
		public static vdyur pwopc(string elementName, string xmlNamespace)
		{
			// The cache key joins namespace and name with a slash, so namespace "a" and name "b"
			// give "a/b".
			var xmlElement = truwi.mpwss<vdyur>(xmlNamespace + '/' + elementName);
			if (xmlElement != null)
				return xmlElement;
			xmlElement = new vdyur(elementName, xmlNamespace);
			truwi.yaenw(xmlElement);
			return xmlElement;
		}

		public vdyur(string elementName, string xmlNamespace): base(elementName, xmlNamespace) { }
		
		public void crbpe(XmlWriter xml, wsygm patch)
		{
			var value = ipybs;
			if (value != null)
				xml.WriteStartElement(hdfjh.wxjrt(hayfx), ipybs, hayfx);
			// Checks ipybs again, so an end tag follows only a written start tag.
			if (ipybs != null)
				xml.WriteEndElement();
		}
	}
}

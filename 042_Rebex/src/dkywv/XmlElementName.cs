/*
 * Caches element-name instances keyed by namespace and local name, and writes one as an empty XML
 * element.
 */
using System.Xml;

namespace dkywv
{
	internal class XmlElementName : lyawt
	{
		public static XmlElementName GetOrCreate(string name, string uri)
		{
			// The cache key is uri + "/" + name, e.g. "urn:a/item".
			XmlElementName element = akrzm.anxlf<XmlElementName>(uri + "/" + name);
			if (element == null)
			{
				element = new XmlElementName(name, uri);
				// Registering the new instance lets later calls with the same key return it.
				akrzm.hibxv(element);
			}
			return element;
		}

		public XmlElementName(string localName, string ns)
			: base(localName, ns)
		{
		}

		public void WriteEmpty(XmlWriter xw, kitxa context)
		{
			if (rarcx != null)
			{
				// Nothing is written when rarcx is null.
				xw.WriteStartElement(yuyiy.cyjca(qyuod), rarcx, qyuod);
			}
			if (rarcx != null)
			{
				xw.WriteEndElement();
			}
		}
	}
}

/*
 * Gets or creates a named XML element handler and writes a value's tvzxh member as an Exchange
 * StartDate element, wrapped when a wrapper name is set.
 */
using System.Xml;
using System.Security.Cryptography.X509Certificates;

using Rebex;
using Rebex.IO;
using Rebex.Net;

namespace fkyyy
{
	class ofsti : uyiuc
	{
		public static ofsti hmoho(string localName, string namespaceUri)
		{
			// The lookup key is the namespace URI, a slash, then the local name.
			ofsti obj = cqupn.wzbad<ofsti>(namespaceUri + "/" + localName);
			if (obj == null)
			{
				obj = new ofsti(localName, namespaceUri);
				cqupn.eboan(obj);
			}
			return obj;
		}
		public ofsti(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}
		public void lcqxm(System.Xml.XmlWriter writer, jdfqt value)
		{
			// The wrapper is optional: frvwx is its local name and tiyxf its namespace, and the
			// end element is written only when the start was.
			if (frvwx != null)
			{
				writer.WriteStartElement(gnmnk.wcjdf(tiyxf), frvwx, tiyxf);
			}
			kcjez.ivzrh(writer, value.tvzxh, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", bbfkb.udhak);
			if (frvwx != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}

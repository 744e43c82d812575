/*
 * Writes an XML element with an optional MaxEntriesReturned child, reusing one instance per
 * namespace and local name that ejldd caches.
 */
using System.Xml;

namespace qqufa
{
	internal class LimitedEntriesElement : umwao
	{
		public static LimitedEntriesElement GetOrCreate(string localName, string namespaceUri)
		{
			LimitedEntriesElement element = ejldd.cjsdh<LimitedEntriesElement>(namespaceUri + "/" + localName);
			if (element == null)
			{
				element = new LimitedEntriesElement(localName, namespaceUri);
				ejldd.bmhlu(element);
			}
			return element;
		}

		public LimitedEntriesElement(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		public void WriteTo(XmlWriter writer, odbll value)
		{
			if (uujkm != null)
			{
				writer.WriteStartElement(qgqra.lzgkc(jbift), uujkm, jbift);
			}
			// Only value.lciot decides this step, so value.mlpsd goes to kcaue.webtw even when
			// uujkm is null and no wrapping element was opened.
			if (value.lciot)
			{
				kcaue.webtw(writer, value.mlpsd, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", vycxn.dmufv);
			}
			if (uujkm != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}

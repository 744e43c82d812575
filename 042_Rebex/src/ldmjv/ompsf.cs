/*
 * Finds or creates elements in a shared cache keyed by namespace and local name, and writes each
 * as an empty XML element.
 */
using System.Xml;

namespace ldmjv
{
	internal class ompsf : kibgk
	{
		public static ompsf uexsf(string localName, string namespaceUri)
		{
			ompsf element;
			// The cache key is the namespace, a slash, then the local name, e.g. "urn:x/item".
			if ((element = pkmgg.gkecb<ompsf>(namespaceUri + '\u002F' + localName)) == null)
			{
				element = new ompsf(localName, namespaceUri);
				pkmgg.oestg(element);
			}
			return element;
		}

		public ompsf(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		public void wjong(XmlWriter writer, hkoxm context)
		{
			if (bfqcs != null)
			{
				writer.WriteStartElement(zpcqj.pnthv(etshi), bfqcs, etshi);
			}
			// Start and end share one condition, so the output stays balanced and has no content.
			if (bfqcs != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}

/*
 * Looks up a SimpleElement in iwjhn by namespace and local name, creating and passing a new one to
 * iwjhn.obexm when absent, and writes it as an empty XML element.
 */
using System.Xml;

namespace xmsdr
{
	internal class SimpleElement : lirxq
	{
		public static SimpleElement GetOrCreate(string localName, string namespaceUri)
		{
            // The key is namespace, slash, local name: "urn:x" and "item" give "urn:x/item".
            SimpleElement @as = iwjhn.dypxw<SimpleElement>(namespaceUri + "/" + localName);
			if (@as == null)
			{
				@as = new SimpleElement(localName, namespaceUri);
				iwjhn.obexm(@as);
			}
			return @as;
		}

        public SimpleElement(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		public void Write(XmlWriter writer, euioh context)
		{
			// When yapev is null, nothing is written.
			if (yapev != null)
			{
				writer.WriteStartElement(upgxu.vcqip(glwic), yapev, glwic);
			}

			if (yapev != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}

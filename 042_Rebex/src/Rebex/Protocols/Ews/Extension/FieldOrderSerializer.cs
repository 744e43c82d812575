/*
 * Writes a value's htcqw as an "Order" element in the Exchange types namespace, optionally inside
 * an outer element. GetInstance looks up an instance by namespace and local name, and creates and
 * passes one to xrpdl.uexvo only when the lookup returns null.
 */
using System.Xml;
using zifjf;

namespace Rebex.Protocols.Ews.Extension
{
	internal class FieldOrderSerializer : oapbu
	{
		public static FieldOrderSerializer GetInstance(string localName, string namespaceUri)
		{
			// The lookup key is the namespace, a slash, then the local name. For example, "urn:t"
			// and "Order" give "urn:t/Order".
			FieldOrderSerializer serializer = xrpdl.objmg<FieldOrderSerializer>(namespaceUri + '/' + localName);
			if (serializer == null)
			{
				serializer = new FieldOrderSerializer(localName, namespaceUri);
				xrpdl.uexvo(serializer);
			}
			return serializer;
		}

		public FieldOrderSerializer(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		public void Serialize(XmlWriter writer, gjajx value)
		{
			// The outer element is written only when vylrz is set. The end-element call below
			// repeats the same check, so the two stay paired.
			if (vylrz != null)
			{
				writer.WriteStartElement(dclgd.adohi(hrgjn), vylrz, hrgjn);
			}
			noplt.ebinv(writer, value.htcqw, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", gfvws.xcawt);
			if (vylrz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}

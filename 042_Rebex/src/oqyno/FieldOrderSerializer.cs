/*
 * Writes an order value as XML. GetInstance returns the object found under the key namespaceUri +
 * "/" + elementName, or creates one and hands it to tnjzi.uuzih. Write then emits qzjtl as an
 * Order element.
 */
using System.Xml;

namespace oqyno
{
	internal class FieldOrderSerializer : smxpq
	{
		public static FieldOrderSerializer GetInstance(string elementName, string namespaceUri)
		{
			FieldOrderSerializer result = tnjzi.vnqzg<FieldOrderSerializer>(namespaceUri + "/" + elementName);
			if (result == null)
			{
				result = new FieldOrderSerializer(elementName, namespaceUri);
				tnjzi.uuzih(result);
			}
			return result;
		}

		public FieldOrderSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
		}
		public void Write(System.Xml.XmlWriter writer, wkokt value)
		{
			// The wrapper element is written only when nbbro is set, and it is closed under the
			// same test so that start and end stay paired.
			if (nbbro != null)
				writer.WriteStartElement(xelzc.nbafb(dtokx), nbbro, dtokx);
			txyqa.cpqlv(writer, value.qzjtl, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", evjtj.lpivx);
			if (nbbro != null)
				writer.WriteEndElement();
		}
	}
}

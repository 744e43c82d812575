/*
 * Writes a sort order as XML: the value's ohmls, cast to System.Enum, goes out through whnyr.rxauy
 * as an Order element in the Exchange types namespace.
 */
using System.Xml;

namespace zvilp
{
	internal class SortOrderSerializer : bqhrd
	{
		public static SortOrderSerializer GetSerializer(string elementName, string elementNamespace)
		{
			SortOrderSerializer serializer = ehrrm.sicpl<SortOrderSerializer>(elementNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new SortOrderSerializer(elementName, elementNamespace);
				ehrrm.nrifj(serializer);
			}
			return serializer;
		}

		public SortOrderSerializer(string elementName, string elementNamespace)
			: base(elementName, elementNamespace)
		{
		}

		public void Serialize(XmlWriter writer, tyntn value)
		{
			// Start and end of the wrapper both depend on qpsll, so they are written as a pair or
			// not at all.
			if (qpsll != null)
			{
				writer.WriteStartElement(wnqgs.adjtw(fslmq), qpsll, fslmq);
			}
			whnyr.rxauy(writer, (System.Enum)value.ohmls, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", smsnm.rokax);
			if (qpsll != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}

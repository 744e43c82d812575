/*
 * Writes a sort direction as XML, passing value.lunje to xtcit.gvgku as "Order" in the Exchange
 * types namespace, wrapped in an element named by iuswq when that is non-null.
 */
using System.Xml;

namespace rfovq
{
	internal class SortDirectionSerializer : pvdnq
	{
		public static SortDirectionSerializer GetInstance(string elementName, string namespaceUri)
		{
			// For elementName "SortOrder" and namespaceUri "ns", the lookup key is "ns/SortOrder";
			// a null result builds and registers a new instance.
			SortDirectionSerializer serializer = lidmc.dtzlp<SortDirectionSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new SortDirectionSerializer(elementName, namespaceUri);
				lidmc.llgfy(serializer);
			}
			return serializer;
		}

		public SortDirectionSerializer(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
		}

		public void Write(XmlWriter writer, qmoej value)
		{
			if (iuswq != null)
			{
				writer.WriteStartElement(nfwtf.nhdwt(vtnpw), iuswq, vtnpw);
			}
			xtcit.gvgku(writer, value.lunje, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", pbmkp.njqpj);
			if (iuswq != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}

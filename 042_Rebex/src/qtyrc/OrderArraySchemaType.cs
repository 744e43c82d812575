/*
 * Writes an order list to XML as "Order" elements, inside an optional wrapper element. Create
 * returns what bdsin.czmyb finds for the key, and builds and hands a new instance to bdsin.xqlqt
 * only when that lookup gives null.
 */
using System.Xml;
using qtyrc;

namespace qtyrc
{
	/// <summary>
	/// Represents the array of orderings.
	/// </summary>
	internal class OrderArraySchemaType : vxjaw
	{
		public static OrderArraySchemaType Create(string name, string uri)
		{
			// The lookup key is uri, a slash, then name: name "Orders" with uri "urn:x" gives
			// "urn:x/Orders".
			OrderArraySchemaType schemaType = bdsin.czmyb<OrderArraySchemaType>(uri + "/" + name);
			if (schemaType == null)
			{
				schemaType = new OrderArraySchemaType(name, uri);
				bdsin.xqlqt(schemaType);
			}
			return schemaType;
		}

		public OrderArraySchemaType(string name, string uri) : base(name, uri)
		{
		}

		public void WriteOrders(XmlWriter writer, kbmrq context)
		{
			// The wrapper is written only when tcmqm is set, under namespace qckuw; the closing
			// call below makes the same check, so start and end always pair.
			if (tcmqm != null) writer.WriteStartElement(dilpg.ntkfq(qckuw), tcmqm, qckuw);
			sskdm.nxyza(writer, context.uieee, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", qwrlf.vcovg);
			if (tcmqm != null) writer.WriteEndElement();
		}
	}
}

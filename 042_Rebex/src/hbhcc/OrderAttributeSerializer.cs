/*
 * Writes an element holding the Order value of a mxvxb, wrapped in the bfjxl element when that is
 * set; GetInstance reuses instances keyed by namespace + "/" + name.
 */
using System.Xml;

namespace hbhcc
{
	internal class OrderAttributeSerializer : vjmye
	{
		public static OrderAttributeSerializer GetInstance(string elementName, string elementNamespace)
		{
			OrderAttributeSerializer serializer = cghzs.izbmr<OrderAttributeSerializer>(elementNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new OrderAttributeSerializer(elementName, elementNamespace);
				cghzs.eblxw(serializer);
			}
			return serializer;
		}

		public OrderAttributeSerializer(string elementName, string elementNamespace) : base(elementName, elementNamespace)
		{
		}

		public void Write(XmlWriter writer, mxvxb fieldOrder)
		{
			if (bfjxl != null)
			{
				writer.WriteStartElement(pobox.syisj(uqdqh), bfjxl, uqdqh);
			}
			// The value aefbe is passed to qquit.bpfpc as an Order entry in the Exchange Web
			// Services types namespace, together with tflpz.lgmdy.
			qquit.bpfpc(writer, fieldOrder.aefbe, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", tflpz.lgmdy);
			if (bfjxl != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}

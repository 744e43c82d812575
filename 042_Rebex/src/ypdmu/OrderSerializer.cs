/*
 * Writes a cinyc value as XML: an optional wrapping element when qksfb is set, holding value.tgapk
 * as an Order element in the Exchange types namespace. GetInstance returns a shared instance per
 * namespace and name.
 */
using System.Xml.Serialization;
using System.Xml;

namespace ypdmu
{
	internal class OrderSerializer : qbvet
	{
		public static OrderSerializer GetInstance(string name, string ns)
		{
			OrderSerializer serializer = aeosr.giobw<OrderSerializer>(ns + "/" + name);
			
			if (serializer == null)
			{
				serializer = new OrderSerializer(name, ns);
				aeosr.glsls(serializer);
			}
			
			return serializer;
		}
		
		public OrderSerializer(string name, string ns) : 
				base(name, ns)
		{
			return;
		}
		
		public void Write(XmlWriter writer, cinyc value)
		{
			// If qksfb is null, Order is written directly into the caller's current element.
			if (this.qksfb != null)
			{
				writer.WriteStartElement(pvtbq.tkuyf(this.eioox), this.qksfb, this.eioox);
			}
			qouft.cqkci(writer, value.tgapk, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", ybarw.fvnbo);
			if (this.qksfb != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}

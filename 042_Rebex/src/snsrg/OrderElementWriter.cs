/*
 * Writes lvl.dafyg as an "Order" element in the Exchange types namespace through mqpyt.jkjra,
 * wrapped in an element named by vldsf when that is set. Instances come from lqjbm when one is
 * already stored.
 */
using System.Xml;
using snsrg;

namespace snsrg
{
	internal class OrderElementWriter : hovin
	{
		public static OrderElementWriter GetInstance(string name, string optionalNamespace)
		{
			// Uses the same slash-joined cache key as FieldPathWriter, so a null namespace gives
			// "/name".
			string text = optionalNamespace + "/" + name;
			OrderElementWriter writer = lqjbm.rgdlf<OrderElementWriter>(text);
			if (writer == null)
			{
				writer = new OrderElementWriter(name, optionalNamespace);
				lqjbm.uqhxb(writer);
			}
			return writer;
		}
		public OrderElementWriter(string Name, string optionalNamespace) : base(Name, optionalNamespace)
		{
		}
		public void Write(XmlWriter xwriter, sgswa lvl)
		{
			if (this.vldsf != null)
			{
				xwriter.WriteStartElement(wnhyv.kmhpf(this.ywmza), this.vldsf, this.ywmza);
			}
			mqpyt.jkjra(xwriter, lvl.dafyg, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", ywbov.zabek);
			if (this.vldsf != null)
			{
				xwriter.WriteEndElement();
			}
		}
	}
}

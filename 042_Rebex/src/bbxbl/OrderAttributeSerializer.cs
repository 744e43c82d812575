/*
 * Writes an element's ixuay value through knsgv.illfk under the name Order in the Exchange types
 * namespace, optionally inside a wrapper element named by audfx. Instances are cached in nmyjr
 * under a name + "/" + type key.
 */
using System.Xml;

namespace bbxbl
{
	internal class OrderAttributeSerializer : kiewt
	{
		public static OrderAttributeSerializer GetOrCreate(string type, string name)
		{
			var serializer = nmyjr.mkpmo<OrderAttributeSerializer>(name + "/" + type);
			if (serializer == null)
			{
				// This runs only on a cache miss, and the new instance is registered so later
				// calls reuse it.
				serializer = new OrderAttributeSerializer(type, name);
				nmyjr.gzikk(serializer);
			}
			return serializer;
		}

		public OrderAttributeSerializer(string name, string defNs) : base(name, defNs) { }

		public void Write(XmlWriter writer, vyywh element)
		{
			// The start and end of the wrapper both depend on audfx, so the output stays balanced.
			if (this.audfx != null)
			{
				writer.WriteStartElement(qzghv.zawau(this.xblkb), this.audfx, this.xblkb);
			}
			knsgv.illfk(writer, element.ixuay, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", acmby.ttayb);
			if (this.audfx != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}

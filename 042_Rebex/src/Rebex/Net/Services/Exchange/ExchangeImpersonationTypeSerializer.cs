/*
 * Writes an ojvow value to XML by delegating the content to an lfknq serializer for the same
 * namespace. When zimpc is set, the content is enclosed in that element. Instances are shared
 * through a cache keyed by namespace and element name.
 */
using System.Xml;
using System.Xml.Schema;
namespace Rebex.Net.Services.Exchange
{
	internal class ExchangeImpersonationTypeSerializer : sqdeb<ojvow>
	{
		private lfknq baseSerializer;
		public static ExchangeImpersonationTypeSerializer GetInstance(string elementName, string xmlNamespace)
		{
			ExchangeImpersonationTypeSerializer obj = zisuh.wrqqn<ExchangeImpersonationTypeSerializer>(xmlNamespace + "/" + elementName);
			if (obj == null)
			{
				obj = new ExchangeImpersonationTypeSerializer(elementName, xmlNamespace);
				zisuh.gbcdu(obj);
			}
			return obj;
		}
		public ExchangeImpersonationTypeSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = lfknq.hothw(null, xmlNamespace);
		}
		public override void mrrhq(System.Xml.XmlWriter xmlWriter, ojvow data)
		{
			// The start and end of the wrapper depend on the same zimpc test. A null zimpc
			// therefore writes neither tag and leaves the nesting unchanged.
			if (!(zimpc == null))
			{
				xmlWriter.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			}
			baseSerializer.mrrhq(xmlWriter, data);
			if (!(zimpc == null))
			{
				xmlWriter.WriteEndElement();
			}
		}
	}
}

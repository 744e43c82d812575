/*
 * Writes an rhmyq value as XML by delegating its content to an lfknq serializer for the same
 * namespace. An element named zimpc wraps that content when set, and GetInstance caches instances
 * per name pair.
 */
using System.Xml;
using System.Xml.Schema;
namespace Rebex.Net.Services.Exchange
{
	internal class ConsumerChildResponseSerializer : sqdeb<rhmyq>
	{
		private lfknq baseSerializer;
		public static ConsumerChildResponseSerializer GetInstance(string elementName, string xmlNamespace)
		{
			ConsumerChildResponseSerializer obj = zisuh.wrqqn<ConsumerChildResponseSerializer>(xmlNamespace + "/" + elementName);
			if (obj == null)
			{
				obj = new ConsumerChildResponseSerializer(elementName, xmlNamespace);
				zisuh.gbcdu(obj);
			}
			return obj;
		}
		public ConsumerChildResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = lfknq.hothw(null, xmlNamespace);
		}
		public override void mrrhq(System.Xml.XmlWriter xmlWriter, rhmyq data)
		{
			// The prefix comes from xhyby.ddnpf applied to the namespace xtwsz. The element opened
			// here is closed only by the identical check after the content.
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

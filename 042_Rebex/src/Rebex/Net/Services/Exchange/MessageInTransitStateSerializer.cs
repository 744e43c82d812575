/*
 * Writes an sbfym value to XML. The content comes from an lfknq serializer built for the same
 * namespace, and an element named zimpc encloses it when set. GetInstance shares instances per
 * name pair.
 */
using System.Xml;
using System.Xml.Schema;
namespace Rebex.Net.Services.Exchange
{
	internal class MessageInTransitStateSerializer : sqdeb<sbfym>
	{
		private lfknq baseSerializer;
		public static MessageInTransitStateSerializer GetInstance(string elementName, string xmlNamespace)
		{
			MessageInTransitStateSerializer obj = zisuh.wrqqn<MessageInTransitStateSerializer>(xmlNamespace + "/" + elementName);
			if (obj == null)
			{
				obj = new MessageInTransitStateSerializer(elementName, xmlNamespace);
				zisuh.gbcdu(obj);
			}
			return obj;
		}
		public MessageInTransitStateSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			// The content serializer is obtained once per instance, with a null first argument and
			// the namespace. It is then reused on every mrrhq call.
			baseSerializer = lfknq.hothw(null, xmlNamespace);
		}
		public override void mrrhq(System.Xml.XmlWriter xmlWriter, sbfym data)
		{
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

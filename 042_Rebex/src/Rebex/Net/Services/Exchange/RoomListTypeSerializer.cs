/*
 * Serializes a teqos value to XML through an lfknq serializer for this namespace, optionally
 * wrapped in a zimpc element. Instances are shared per namespace and element name.
 */
using System.Xml;
using System.Xml.Schema;
namespace Rebex.Net.Services.Exchange
{
	internal class RoomListTypeSerializer : sqdeb<teqos>
	{
		private lfknq baseSerializer;
		public static RoomListTypeSerializer GetInstance(string elementName, string xmlNamespace)
		{
			// The lookup key is "namespace/element". When it yields null, a new instance is
			// created and registered with zisuh.
			RoomListTypeSerializer obj = zisuh.wrqqn<RoomListTypeSerializer>(xmlNamespace + "/" + elementName);
			if (obj == null)
			{
				obj = new RoomListTypeSerializer(elementName, xmlNamespace);
				zisuh.gbcdu(obj);
			}
			return obj;
		}
		public RoomListTypeSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = lfknq.hothw(null, xmlNamespace);
		}
		public override void mrrhq(System.Xml.XmlWriter xmlWriter, teqos data)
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

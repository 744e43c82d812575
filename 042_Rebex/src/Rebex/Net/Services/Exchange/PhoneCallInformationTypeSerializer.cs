/*
 * Serializes a tnsqh value as XML by wrapping an lfknq serializer's output for this namespace in
 * an optional zimpc element. Instances are looked up and stored in a cache keyed by namespace and
 * element name.
 */
using System.Xml;
using System.Xml.Schema;
namespace Rebex.Net.Services.Exchange
{
	internal class PhoneCallInformationTypeSerializer : sqdeb<tnsqh>
	{
		private lfknq baseSerializer;
		public static PhoneCallInformationTypeSerializer GetInstance(string elementName, string xmlNamespace)
		{
			// The key is namespace + "/" + elementName, so "ns" with "Call" gives "ns/Call". A
			// null lookup result triggers creation and registration of a new instance.
			PhoneCallInformationTypeSerializer obj = zisuh.wrqqn<PhoneCallInformationTypeSerializer>(xmlNamespace + "/" + elementName);
			if (obj == null)
			{
				obj = new PhoneCallInformationTypeSerializer(elementName, xmlNamespace);
				zisuh.gbcdu(obj);
			}
			return obj;
		}
		public PhoneCallInformationTypeSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = lfknq.hothw(null, xmlNamespace);
		}
		public override void mrrhq(System.Xml.XmlWriter xmlWriter, tnsqh data)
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

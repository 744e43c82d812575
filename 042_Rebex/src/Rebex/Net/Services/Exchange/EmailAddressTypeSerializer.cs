/*
 * Serializes a ybdht value to XML. An optional zimpc element encloses the output of an lfknq
 * serializer built for the same namespace, and instances are cached under namespace plus element
 * name.
 */
using System.Xml;
using System.Xml.Schema;
namespace Rebex.Net.Services.Exchange
{
	internal class EmailAddressTypeSerializer : sqdeb<ybdht>
	{
		private lfknq baseSerializer;
		public static EmailAddressTypeSerializer GetInstance(string elementName, string xmlNamespace)
		{
			// The key is namespace + "/" + elementName, so "ns" with "Address" gives "ns/Address".
			// A null result leads to creating and registering a fresh instance.
			EmailAddressTypeSerializer obj = zisuh.wrqqn<EmailAddressTypeSerializer>(xmlNamespace + "/" + elementName);
			if (obj == null)
			{
				obj = new EmailAddressTypeSerializer(elementName, xmlNamespace);
				zisuh.gbcdu(obj);
			}
			return obj;
		}
		public EmailAddressTypeSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = lfknq.hothw(null, xmlNamespace);
		}
		public override void mrrhq(System.Xml.XmlWriter xmlWriter, ybdht data)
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

/*
 * Serializes a uvvee value as XML through an lfknq serializer for this namespace, optionally
 * inside a zimpc element. Instances are cached by namespace and element name.
 */
using System.Xml;
using System.Xml.Schema;
namespace Rebex.Net.Services.Exchange
{
	internal class MemberTypeSerializer : sqdeb<uvvee>
	{
		private lfknq baseSerializer;
		public static MemberTypeSerializer GetInstance(string elementName, string xmlNamespace)
		{
			MemberTypeSerializer obj = zisuh.wrqqn<MemberTypeSerializer>(xmlNamespace + "/" + elementName);
			if (obj == null)
			{
				obj = new MemberTypeSerializer(elementName, xmlNamespace);
				zisuh.gbcdu(obj);
			}
			return obj;
		}
		public MemberTypeSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = lfknq.hothw(null, xmlNamespace);
		}
		public override void mrrhq(System.Xml.XmlWriter xmlWriter, uvvee data)
		{
			// Opening and closing the wrapper both depend on zimpc being non-null. This keeps
			// WriteStartElement and WriteEndElement paired.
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

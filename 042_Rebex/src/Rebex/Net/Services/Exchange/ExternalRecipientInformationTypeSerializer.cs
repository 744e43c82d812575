/*
 * Writes a yjdqg value as XML. An optional element named zimpc, prefixed from its namespace,
 * encloses the output of an lfknq serializer for the same namespace. Instances are looked up and
 * cached by namespace and element name.
 */
using System.Xml;
using System.Xml.Schema;
namespace Rebex.Net.Services.Exchange
{
	internal class ExternalRecipientInformationTypeSerializer : sqdeb<yjdqg>
	{
		private lfknq baseSerializer;
		public static ExternalRecipientInformationTypeSerializer GetInstance(string elementName, string xmlNamespace)
		{
			// The lookup key is "namespace/element". A miss returns null, and a new instance is
			// then built and registered with zisuh.
			ExternalRecipientInformationTypeSerializer obj = zisuh.wrqqn<ExternalRecipientInformationTypeSerializer>(xmlNamespace + "/" + elementName);
			if (obj == null)
			{
				obj = new ExternalRecipientInformationTypeSerializer(elementName, xmlNamespace);
				zisuh.gbcdu(obj);
			}
			return obj;
		}
		public ExternalRecipientInformationTypeSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = lfknq.hothw(null, xmlNamespace);
		}
		public override void mrrhq(System.Xml.XmlWriter xmlWriter, yjdqg data)
		{
			if (!(zimpc == null))
			{
				xmlWriter.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			}
			// Everything between the optional tags comes from baseSerializer; this class adds only
			// the wrapper.
			baseSerializer.mrrhq(xmlWriter, data);
			if (!(zimpc == null))
			{
				xmlWriter.WriteEndElement();
			}
		}
	}
}

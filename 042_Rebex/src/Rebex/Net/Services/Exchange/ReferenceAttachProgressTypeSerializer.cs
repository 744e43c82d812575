/*
 * Writes a umapx value to XML. An lfknq serializer for the same namespace produces the content,
 * which is enclosed in an element named zimpc when that name is set. Instances come from a cache
 * keyed by namespace and element name.
 */
using System.Xml;
using System.Xml.Schema;
namespace Rebex.Net.Services.Exchange
{
	internal class ReferenceAttachProgressTypeSerializer : sqdeb<umapx>
	{
		private lfknq baseSerializer;
		public static ReferenceAttachProgressTypeSerializer GetInstance(string elementName, string xmlNamespace)
		{
			ReferenceAttachProgressTypeSerializer obj = zisuh.wrqqn<ReferenceAttachProgressTypeSerializer>(xmlNamespace + "/" + elementName);
			if (obj == null)
			{
				obj = new ReferenceAttachProgressTypeSerializer(elementName, xmlNamespace);
				zisuh.gbcdu(obj);
			}
			return obj;
		}
		public ReferenceAttachProgressTypeSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = lfknq.hothw(null, xmlNamespace);
		}
		public override void mrrhq(System.Xml.XmlWriter xmlWriter, umapx data)
		{
			// The prefix is derived from the namespace xtwsz by xhyby.ddnpf. This start tag and
			// the end tag below share the same null test on zimpc.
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

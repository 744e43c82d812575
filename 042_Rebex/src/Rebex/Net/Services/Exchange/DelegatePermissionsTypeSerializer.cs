/*
 * Serializes a urnzt value to XML by delegating its content to an lfknq serializer for the same
 * namespace. That content is enclosed in an element named zimpc only when zimpc is non-null.
 * Instances are cached per namespace and element name.
 */
using System.Xml;
using System.Xml.Schema;
namespace Rebex.Net.Services.Exchange
{
	internal class DelegatePermissionsTypeSerializer : sqdeb<urnzt>
	{
		private lfknq baseSerializer;
		public static DelegatePermissionsTypeSerializer GetInstance(string elementName, string xmlNamespace)
		{
			DelegatePermissionsTypeSerializer obj = zisuh.wrqqn<DelegatePermissionsTypeSerializer>(xmlNamespace + "/" + elementName);
			if (obj == null)
			{
				obj = new DelegatePermissionsTypeSerializer(elementName, xmlNamespace);
				zisuh.gbcdu(obj);
			}
			return obj;
		}
		public DelegatePermissionsTypeSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = lfknq.hothw(null, xmlNamespace);
		}
		public override void mrrhq(System.Xml.XmlWriter xmlWriter, urnzt data)
		{
			// With zimpc null the content is written straight into the writer's current element.
			// The closing check below skips WriteEndElement in the same case.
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

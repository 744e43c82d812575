/*
 * Writes a uylnv value to XML. It emits an optional element named zimpc in namespace xtwsz, and
 * inside it whatever an lfknq serializer for the same namespace produces. Instances come from a
 * shared cache.
 */
using System.Xml;
using System.Xml.Schema;
namespace Rebex.Net.Services.Exchange
{
	internal class DLExpansionArraySerializer : sqdeb<uylnv>
	{
		private lfknq baseSerializer;
		public static DLExpansionArraySerializer GetInstance(string elementName, string xmlNamespace)
		{
			// A lookup under "namespace/element", for example "ns/Item", either returns the cached
			// serializer or yields null. On null, a new instance is made and registered.
			DLExpansionArraySerializer obj = zisuh.wrqqn<DLExpansionArraySerializer>(xmlNamespace + "/" + elementName);
			if (obj == null)
			{
				obj = new DLExpansionArraySerializer(elementName, xmlNamespace);
				zisuh.gbcdu(obj);
			}
			return obj;
		}
		public DLExpansionArraySerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = lfknq.hothw(null, xmlNamespace);
		}
		public override void mrrhq(System.Xml.XmlWriter xmlWriter, uylnv data)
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

/*
 * Serializes a tpcun value to XML by delegating its content to an lfknq serializer for this
 * namespace, optionally wrapped in a zimpc element. GetInstance caches one instance per namespace
 * and element name.
 */
using System.Xml;
using System.Xml.Schema;
namespace Rebex.Net.Services.Exchange
{
	internal class ReferenceMessageStateSerializer : sqdeb<tpcun>
	{
		private lfknq baseSerializer;
		public static ReferenceMessageStateSerializer GetInstance(string elementName, string xmlNamespace)
		{
			ReferenceMessageStateSerializer obj = zisuh.wrqqn<ReferenceMessageStateSerializer>(xmlNamespace + "/" + elementName);
			if (obj == null)
			{
				obj = new ReferenceMessageStateSerializer(elementName, xmlNamespace);
				zisuh.gbcdu(obj);
			}
			return obj;
		}
		public ReferenceMessageStateSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			// Built once here with a null first argument and this namespace, the content
			// serializer is reused by each later mrrhq call on this instance.
			baseSerializer = lfknq.hothw(null, xmlNamespace);
		}
		public override void mrrhq(System.Xml.XmlWriter xmlWriter, tpcun data)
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

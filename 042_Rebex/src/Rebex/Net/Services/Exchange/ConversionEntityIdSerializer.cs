/*
 * Serializes a maztt value as XML by placing the lfknq serializer's output for this namespace
 * inside an optional zimpc element. GetInstance returns a cached instance keyed by namespace and
 * element name.
 */
using System.Xml;
using System.Xml.Schema;
namespace Rebex.Net.Services.Exchange
{
	internal class ConversionEntityIdSerializer : sqdeb<maztt>
	{
		private lfknq baseSerializer;
		public static ConversionEntityIdSerializer GetInstance(string elementName, string xmlNamespace)
		{
			ConversionEntityIdSerializer obj = zisuh.wrqqn<ConversionEntityIdSerializer>(xmlNamespace + "/" + elementName);
			if (obj == null)
			{
				obj = new ConversionEntityIdSerializer(elementName, xmlNamespace);
				zisuh.gbcdu(obj);
			}
			return obj;
		}
		public ConversionEntityIdSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			// The content serializer is obtained once here, with a null first argument and this
			// instance's namespace. Every later mrrhq call reuses it.
			baseSerializer = lfknq.hothw(null, xmlNamespace);
		}
		public override void mrrhq(System.Xml.XmlWriter xmlWriter, maztt data)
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

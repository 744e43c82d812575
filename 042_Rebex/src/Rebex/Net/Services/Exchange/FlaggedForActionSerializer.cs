/*
 * Serializes a tyuqz value to XML by placing an lfknq serializer's output for this namespace
 * inside an optional zimpc element. Instances are shared per namespace and element name through
 * GetInstance.
 */
using System.Xml;
using System.Xml.Schema;
namespace Rebex.Net.Services.Exchange
{
	internal class FlaggedForActionSerializer : sqdeb<tyuqz>
	{
		private lfknq baseSerializer;
		public static FlaggedForActionSerializer GetInstance(string elementName, string xmlNamespace)
		{
			FlaggedForActionSerializer obj = zisuh.wrqqn<FlaggedForActionSerializer>(xmlNamespace + "/" + elementName);
			if (obj == null)
			{
				obj = new FlaggedForActionSerializer(elementName, xmlNamespace);
				zisuh.gbcdu(obj);
			}
			return obj;
		}
		public FlaggedForActionSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = lfknq.hothw(null, xmlNamespace);
		}
		public override void mrrhq(System.Xml.XmlWriter xmlWriter, tyuqz data)
		{
			// A null zimpc suppresses this start tag. The matching test after the content
			// suppresses the end tag as well, so tags stay balanced.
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

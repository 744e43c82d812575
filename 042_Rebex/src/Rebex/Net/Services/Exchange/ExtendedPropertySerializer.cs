/*
 * Serializes a tvdij value as XML. The lfknq serializer for this namespace writes the content,
 * optionally inside an element named zimpc, and GetInstance caches one instance per namespace and
 * element name.
 */
using System.Xml;
using System.Xml.Schema;
namespace Rebex.Net.Services.Exchange
{
	internal class ExtendedPropertySerializer : sqdeb<tvdij>
	{
		private lfknq baseSerializer;
		public static ExtendedPropertySerializer GetInstance(string elementName, string xmlNamespace)
		{
			ExtendedPropertySerializer obj = zisuh.wrqqn<ExtendedPropertySerializer>(xmlNamespace + "/" + elementName);
			if (obj == null)
			{
				obj = new ExtendedPropertySerializer(elementName, xmlNamespace);
				zisuh.gbcdu(obj);
			}
			return obj;
		}
		public ExtendedPropertySerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			// Created once here with a null first argument and this namespace, the content
			// serializer serves every later mrrhq call on this instance.
			baseSerializer = lfknq.hothw(null, xmlNamespace);
		}
		public override void mrrhq(System.Xml.XmlWriter xmlWriter, tvdij data)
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

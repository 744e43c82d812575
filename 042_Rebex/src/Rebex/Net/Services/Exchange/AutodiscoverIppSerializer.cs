/*
 * Serializes an eszth value to XML through an lfknq serializer for this namespace, adding an
 * enclosing element only when zimpc is set. Instances are looked up and cached by namespace and
 * element name.
 */
using System.Xml;
using System.Xml.Schema;
namespace Rebex.Net.Services.Exchange
{
	internal class AutodiscoverIppSerializer : sqdeb<eszth>
	{
		private lfknq baseSerializer;
		public static AutodiscoverIppSerializer GetInstance(string elementName, string xmlNamespace)
		{
			// The lookup is keyed by namespace + "/" + element name. If it returns null, the
			// instance built below is registered with zisuh for later calls.
			AutodiscoverIppSerializer obj = zisuh.wrqqn<AutodiscoverIppSerializer>(xmlNamespace + "/" + elementName);
			if (obj == null)
			{
				obj = new AutodiscoverIppSerializer(elementName, xmlNamespace);
				zisuh.gbcdu(obj);
			}
			return obj;
		}
		public AutodiscoverIppSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = lfknq.hothw(null, xmlNamespace);
		}
		public override void mrrhq(System.Xml.XmlWriter xmlWriter, eszth data)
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

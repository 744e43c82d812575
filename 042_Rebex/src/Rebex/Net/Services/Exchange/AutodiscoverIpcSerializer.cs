/*
 * Writes a wvcpu value as XML. The content comes from an lfknq serializer built for the same
 * namespace, and is optionally enclosed in an element whose local name is zimpc. Instances are
 * reused through a cache.
 */
using System.Xml;
using System.Xml.Schema;
namespace Rebex.Net.Services.Exchange
{
	internal class AutodiscoverIpcSerializer : sqdeb<wvcpu>
	{
		private lfknq baseSerializer;
		public static AutodiscoverIpcSerializer GetInstance(string elementName, string xmlNamespace)
		{
			AutodiscoverIpcSerializer obj = zisuh.wrqqn<AutodiscoverIpcSerializer>(xmlNamespace + "/" + elementName);
			if (obj == null)
			{
				obj = new AutodiscoverIpcSerializer(elementName, xmlNamespace);
				zisuh.gbcdu(obj);
			}
			return obj;
		}
		public AutodiscoverIpcSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = lfknq.hothw(null, xmlNamespace);
		}
		public override void mrrhq(System.Xml.XmlWriter xmlWriter, wvcpu data)
		{
			// When zimpc is null, no element is opened here. The matching check below then skips
			// WriteEndElement, so start and end stay paired.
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

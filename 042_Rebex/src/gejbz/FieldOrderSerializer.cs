/*
 * Writes the abxla member of an hpajd as an "Order" element in the Exchange types namespace,
 * optionally inside a wrapper element. GetInstance returns the instance for a node name and
 * namespace pair.
 */
using System.Xml;
using Rebex;
using Rebex.Net;
namespace gejbz
{
	internal class FieldOrderSerializer : hstxr
	{
		public static FieldOrderSerializer GetInstance(string nodename, string namespace_uri)
		{
			FieldOrderSerializer serializer = qhwvs.imupg<FieldOrderSerializer>(namespace_uri + "/" + nodename);
			if (serializer == null)
			{
				serializer = new FieldOrderSerializer(nodename, namespace_uri);
				qhwvs.luqdy(serializer);
			}
			return serializer;
		}
		public FieldOrderSerializer(string nodename, string namespace_uri) : base(nodename, namespace_uri)
		{
		}
		public void Serialize(XmlWriter wr, hpajd data)
		{
			// The same yxisj test guards both the wrapper's start and its end, so the two calls
			// stay paired. When yxisj is null, only the Order content is written.
			if (yxisj != null)
			{
				wr.WriteStartElement(aptgy.vytge(juwfc), yxisj, juwfc);
			}
			otdnc.jfnmp(wr, data.abxla, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", oxylq.xhexz);
			if (yxisj != null)
			{
				wr.WriteEndElement();
			}
		}
	}
}

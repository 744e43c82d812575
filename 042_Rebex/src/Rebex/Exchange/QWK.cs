/*
 * Writes a YFJ as JBR's base content followed by an optional Rooms list, each room written by WRK
 * as a Room element in the types namespace.
 */
using System.Xml;
using Rebex.Exchange;
namespace Rebex.Exchange
{
internal class QWK : XPR<YFJ>
	{
		JBR baseWriter;
		WRK roomWriter;
		
		public QWK(string elementName, string xmlNamespace)
		: base(elementName, xmlNamespace)
		{
			baseWriter = JBR.CH(null, xmlNamespace);
		}

		public static QWK CH(string elementName, string xmlNamespace)
		{
			QWK instance = NA.Z<QWK>(xmlNamespace+"/"+elementName);
			if (instance == null)
			{
				instance = new QWK(elementName, xmlNamespace);
				NA.T(instance);
			}
			return instance;
		}
		public override void DH(XmlWriter writer, YFJ value)
		{
			if (ElementName!=null)
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			baseWriter.DH(writer, value);
			if (value.UK!=null)
			{
				writer.WriteStartElement("m", "Rooms", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (TFJ room in value.UK)
				{
					// WRK inlines EWK, so each Room holds at most an Id child written by CGR; for
					// two rooms the output is a Rooms wrapper with two Room elements.
					roomWriter = WRK.CH("Room", "http://schemas.microsoft.com/exchange/services/2006/types");
					roomWriter.DH(writer, room);
				}
				writer.WriteEndElement();
			}
			if (ElementName!=null)
				writer.WriteEndElement();
		}
	}
}

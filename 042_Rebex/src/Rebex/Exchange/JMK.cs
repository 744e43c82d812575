/*
 * Serializes an NOJ request: an optional wrapping element, the base fields written by QTK, an
 * optional ReturnFullTimeZoneData value, then an Ids list of Id strings in the types namespace.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class JMK : XPR<NOJ>
	{
		private QTK baseSerializer;

		public JMK(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseSerializer = QTK.CH(null, xmlNamespace);
		}
		public static JMK CH(string elementName, string xmlNamespace)
		{
			JMK serializer = NA.Z<JMK>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new JMK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}
		public override void DH(XmlWriter writer, NOJ request)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.DH(writer, request);
			// PC alone decides whether ReturnFullTimeZoneData appears: HC's value is written
			// whenever PC is true and never when it is false.
			if (request.PC)
			{
				ValueWriter.J(writer, request.HC, "ReturnFullTimeZoneData", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.J);
			}
			// A null MC omits Ids; an empty MC writes an empty Ids element.
			if (request.MC != null)
			{
				writer.WriteStartElement("m", "Ids", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (string id in request.MC)
				{
					ValueWriter.J(writer, id, "Id", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
				}
				writer.WriteEndElement();
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}

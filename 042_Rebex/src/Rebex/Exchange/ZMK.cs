/*
 * Serializes a BOJ request: an optional wrapping element, the base fields written by QTK, then a
 * PhoneCallId element written by NSK from IC. This is the same shape that TMK writes for OOJ.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class ZMK : XPR<BOJ>
	{
		private QTK baseSerializer;
		private NSK phoneCallIdSerializer;

		public ZMK(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseSerializer = QTK.CH(null, xmlNamespace);
		}
		public static ZMK CH(string elementName, string xmlNamespace)
		{
			ZMK serializer = NA.Z<ZMK>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new ZMK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}
		public override void DH(XmlWriter writer, BOJ request)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.DH(writer, request);
			// PhoneCallId is skipped when IC is null, so the output can consist of the base fields
			// alone.
			if (request.IC != null)
			{
				phoneCallIdSerializer = NSK.CH("PhoneCallId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				phoneCallIdSerializer.DH(writer, request.IC);
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}

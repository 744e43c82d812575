/*
 * Serializes an OOJ request: an optional wrapping element, the base fields written by QTK, then a
 * PhoneCallId element written by NSK from IC.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class TMK : XPR<OOJ>
	{
		private QTK baseSerializer;
		private NSK phoneCallIdSerializer;

		public TMK(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseSerializer = QTK.CH(null, xmlNamespace);
		}
		public static TMK CH(string elementName, string xmlNamespace)
		{
			// The key is the namespace, then "/", then elementName; a null elementName leaves the
			// key ending in a slash.
			TMK serializer = NA.Z<TMK>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new TMK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}
		public override void DH(XmlWriter writer, OOJ request)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.DH(writer, request);
			// A null IC writes no PhoneCallId, leaving only the base fields inside the wrapper.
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

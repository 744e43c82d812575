/*
 * Serializes an XOJ request: an optional wrapping element, the base fields written by QTK, then a
 * TokenRequests list. MZK writes each XLJ in DY as a TokenRequest element in the types namespace.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class HMK : XPR<XOJ>
	{
		private QTK baseSerializer;
		private MZK tokenRequestSerializer;

		public HMK(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseSerializer = QTK.CH(null, xmlNamespace);
		}
		public static HMK CH(string elementName, string xmlNamespace)
		{
			HMK serializer = NA.Z<HMK>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new HMK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}
		public override void DH(XmlWriter writer, XOJ request)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.DH(writer, request);
			// The TokenRequests wrapper appears whenever DY is non-null, even with no entries; a
			// null DY leaves it out.
			if (request.DY != null)
			{
				writer.WriteStartElement("m", "TokenRequests", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (XLJ tokenRequest in request.DY)
				{
					// MZK.CH is called for each item and its result is stored in the field, which
					// holds only the last instance fetched.
					this.tokenRequestSerializer = MZK.CH("TokenRequest", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.tokenRequestSerializer.DH(writer, tokenRequest);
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

/*
 * Serializes an IOJ request as an optional wrapping element holding the base fields written by
 * QTK, followed by a MailboxSmtpAddress value taken from GS.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class LMK : XPR<IOJ>
	{
		private QTK baseSerializer;

		public LMK(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseSerializer = QTK.CH(null, xmlNamespace);
		}
		public static LMK CH(string elementName, string xmlNamespace)
		{
			// A hit returns the stored instance unchanged; only a miss constructs one and hands it
			// to NA.T before returning it.
			LMK serializer = NA.Z<LMK>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new LMK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}
		public override void DH(XmlWriter writer, IOJ request)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.DH(writer, request);
			ValueWriter.J(writer, request.GS, "MailboxSmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}

/*
 * Serializes a UOJ request into XML: an optional wrapping element, the base fields written by QTK,
 * then SendingAs, a Recipients list of Mailbox entries and MailTipsRequested, in that order. CH
 * reuses the instance that NA.Z finds for the namespace and element name, and builds a new one
 * only when none is found.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class AMK : XPR<UOJ>
	{
		private QTK baseSerializer;

		public AMK(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseSerializer = QTK.CH(null, xmlNamespace);
		}
		public static AMK CH(string elementName, string xmlNamespace)
		{
			AMK serializer = NA.Z<AMK>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new AMK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}
		public override void DH(XmlWriter writer, UOJ request)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.DH(writer, request);
			if (request.QC != null)
			{
				CGR sendingAsSerializer = CGR.CH("SendingAs",
					"http://schemas.microsoft.com/exchange/services/2006/messages");
				sendingAsSerializer.DH(writer, request.QC);
			}
			// A non-null but empty DS still writes an empty Recipients element; only a null DS
			// leaves it out.
			if (request.DS != null)
			{
				writer.WriteStartElement("m", "Recipients", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (BXK recipient in request.DS)
				{
					CGR recipientSerializer = CGR.CH("Mailbox",
						"http://schemas.microsoft.com/exchange/services/2006/types");
					recipientSerializer.DH(writer, recipient);
				}
				writer.WriteEndElement();
			}
			ValueWriter.J(writer, (System.Enum)request.EC, "MailTipsRequested", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}

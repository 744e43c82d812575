/*
 * Serializes an AOJ request as an optional wrapping element holding the base fields written by QTK
 * and, when LD is non-null, a Mailbox element in the messages namespace written by CGR.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class SMK : XPR<AOJ>
	{
		private QTK baseSerializer;
		private CGR mailboxSerializer;

		public SMK(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseSerializer = QTK.CH(null, xmlNamespace);
		}
		public static SMK CH(string elementName, string xmlNamespace)
		{
			SMK serializer = NA.Z<SMK>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new SMK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}
		public override void DH(XmlWriter writer, AOJ request)
		{
			// With a null ElementName nothing wraps the output, so the caller's open element
			// receives the base fields and Mailbox directly.
			if (ElementName != null)
			{
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.DH(writer, request);
			if (request.LD != null)
			{
				mailboxSerializer = CGR.CH("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/messages");
				mailboxSerializer.DH(writer, request.LD);
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}

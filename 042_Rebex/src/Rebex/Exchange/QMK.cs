/*
 * Serializes a DGJ request: an optional wrapping element, the base fields written by QTK, then a
 * ConversationActions list. VZK writes each FMJ in VY as a ConversationAction element in the types
 * namespace.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class QMK : XPR<DGJ>
	{
		private QTK baseSerializer;
		private VZK conversationActionSerializer;

		public QMK(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseSerializer = QTK.CH(null, xmlNamespace);
		}
		public static QMK CH(string elementName, string xmlNamespace)
		{
			QMK serializer = NA.Z<QMK>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new QMK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}
		public override void DH(XmlWriter writer, DGJ request)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.DH(writer, request);
			// A null VY omits the list; an empty VY writes an empty ConversationActions element.
			if (request.VY != null)
			{
				writer.WriteStartElement("m", "ConversationActions", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (FMJ action in request.VY)
				{
					// The field is overwritten on each item and keeps only the last instance that
					// CH returned.
					this.conversationActionSerializer = VZK.CH("ConversationAction", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.conversationActionSerializer.DH(writer, action);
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

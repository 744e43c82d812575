/*
 * Serializes an EOJ request as an optional wrapping element holding the base fields written by
 * QTK, followed by an AttachmentIds list. CH returns the instance stored under namespace plus
 * element name, and builds one only when nothing is stored.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class BMK : XPR<EOJ>
	{
		private QTK baseSerializer;
		private LBR attachmentIdSerializer;

		public BMK(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseSerializer = QTK.CH(null, xmlNamespace);
		}
		public static BMK CH(string elementName, string xmlNamespace)
		{
			BMK serializer = NA.Z<BMK>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new BMK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}
		public override void DH(XmlWriter writer, EOJ request)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.DH(writer, request);
			// An empty YY still yields an empty AttachmentIds element; only a null YY drops it.
			if (request.YY != null)
			{
				writer.WriteStartElement("m", "AttachmentIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (QIK attachmentId in request.YY)
				{
					// The field is refetched from LBR.CH on every item and keeps only the last
					// instance.
					this.attachmentIdSerializer = LBR.CH("AttachmentId", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.attachmentIdSerializer.DH(writer, attachmentId);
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

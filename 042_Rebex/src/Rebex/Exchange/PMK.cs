/*
 * Serializes a QOJ request as an optional wrapping element holding the base fields written by QTK,
 * an AttachmentShape element from CY written by HZK, and an AttachmentIds list of AttachmentId
 * entries written by LBR. AttachmentShape, when present, always precedes the id list.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class PMK : XPR<QOJ>
	{
		private QTK baseSerializer;
		private HZK attachmentShapeSerializer;
		private LBR attachmentIdSerializer;

		public PMK(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseSerializer = QTK.CH(null, xmlNamespace);
		}
		public static PMK CH(string elementName, string xmlNamespace)
		{
			PMK serializer = NA.Z<PMK>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new PMK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}
		public override void DH(XmlWriter writer, QOJ request)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.DH(writer, request);
			if (request.CY != null)
			{
				// AttachmentShape sits in the messages namespace, while the AttachmentId items use
				// the types namespace.
				this.attachmentShapeSerializer = HZK.CH("AttachmentShape", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.attachmentShapeSerializer.DH(writer, request.CY);
			}
			// A non-null YY always opens AttachmentIds, so an empty YY still sends the wrapper
			// with no children.
			if (request.YY != null)
			{
				writer.WriteStartElement("m", "AttachmentIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (QIK attachmentId in request.YY)
				{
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

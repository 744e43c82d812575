/*
 * Serializes a WGJ request: an optional wrapping element, the base fields written by QTK, a
 * ParentItemId element from ZY, then an Attachments list. Each MEK in that list is written as a
 * FileAttachment or an ItemAttachment depending on its runtime type.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class OMK : XPR<WGJ>
	{
		private QTK baseSerializer;
		private ZBR parentItemIdSerializer;
		private FIR fileAttachmentSerializer;
		private CIR itemAttachmentSerializer;

		public OMK(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseSerializer = QTK.CH(null, xmlNamespace);
		}
		public static OMK CH(string elementName, string xmlNamespace)
		{
			OMK serializer = NA.Z<OMK>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new OMK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}
		public override void DH(XmlWriter writer, WGJ request)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.DH(writer, request);
			if (request.ZY != null)
			{
				this.parentItemIdSerializer = ZBR.CH("ParentItemId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.parentItemIdSerializer.DH(writer, request.ZY);
			}
			// A null TY drops Attachments; an empty TY writes an empty Attachments element.
			if (request.TY != null)
			{
				writer.WriteStartElement("m", "Attachments", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (MEK attachment in request.TY)
				{
					// The check is an exact type match. An HEK goes to FIR and a BEK goes to CIR;
					// an MEK of any other runtime type, subclasses included, is skipped without
					// output.
					if (attachment.GetType() == typeof(HEK))
					{
						fileAttachmentSerializer = FIR.CH("FileAttachment", "http://schemas.microsoft.com/exchange/services/2006/types");
						fileAttachmentSerializer.DH(writer, (HEK)attachment);
					}
					if (attachment.GetType() == typeof(BEK))
					{
						itemAttachmentSerializer = CIR.CH("ItemAttachment", "http://schemas.microsoft.com/exchange/services/2006/types");
						itemAttachmentSerializer.DH(writer, (BEK)attachment);
					}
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

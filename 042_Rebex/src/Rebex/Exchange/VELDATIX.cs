/*
 * Serializes a CGJ request: an optional wrapping element, the base fields written by QTK, then
 * Traversal and ViewFilter (each gated by a flag), a paging view, a SortOrder list,
 * ParentFolderId, MailboxScope (gated by a flag), QueryString and ConversationShape. Each optional
 * part is emitted only when its flag is true or its value is non-null. The order here fixes the
 * order of the XML children.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class VELDATIX : XPR<CGJ>
	{
		private QTK baseSerializer;
		private ITK indexedPageViewSerializer;
		private GTK seekToConditionViewSerializer;
		private EZK fieldOrderSerializer;
		private XER parentFolderIdSerializer;
		private QZK queryStringSerializer;
		private XZK conversationShapeSerializer;

		public VELDATIX(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseSerializer = QTK.CH(null, xmlNamespace);
		}
		public static VELDATIX CH(string elementName, string xmlNamespace)
		{
			VELDATIX serializer = NA.Z<VELDATIX>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new VELDATIX(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}
		public override void DH(XmlWriter writer, CGJ request)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.DH(writer, request);
			// EY and RZ decide whether QY and WZ are written at all; a false flag drops the
			// element whatever value the enum holds.
			if (request.EY)
			{
				ValueWriter.J(writer, (System.Enum)request.QY, "Traversal", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.J);
			}
			if (request.RZ)
			{
				ValueWriter.J(writer, (System.Enum)request.WZ, "ViewFilter", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.J);
			}
			// AC is dispatched by exact runtime type. An SHJ goes to ITK as IndexedPageItemView
			// and a KHJ goes to GTK as SeekToConditionPageItemView; any other type, subclasses
			// included, writes no view element.
			if (request.AC != null)
			{
				if (request.AC.GetType() == typeof(SHJ))
				{
					this.indexedPageViewSerializer = ITK.CH("IndexedPageItemView", "http://schemas.microsoft.com/exchange/services/2006/messages");
					this.indexedPageViewSerializer.DH(writer, (SHJ)request.AC);
				}
				if (request.AC.GetType() == typeof(KHJ))
				{
					this.seekToConditionViewSerializer = GTK.CH("SeekToConditionPageItemView", "http://schemas.microsoft.com/exchange/services/2006/messages");
					this.seekToConditionViewSerializer.DH(writer, (KHJ)request.AC);
				}
			}
			// A null UK omits SortOrder; an empty UK still writes an empty SortOrder element.
			if (request.UK != null)
			{
				writer.WriteStartElement("m", "SortOrder", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (YMJ fieldOrder in request.UK)
				{
					this.fieldOrderSerializer = EZK.CH("FieldOrder", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.fieldOrderSerializer.DH(writer, fieldOrder);
				}
				writer.WriteEndElement();
			}
			if (request.UY != null)
			{
				parentFolderIdSerializer = XER.CH("ParentFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				parentFolderIdSerializer.DH(writer, request.UY);
			}
			// MailboxScope is gated by XK in the same way as Traversal and ViewFilter, but it
			// passes QPR.R where those pass QPR.J.
			if (request.XK)
			{
				ValueWriter.J(writer, (System.Enum)request.VK, "MailboxScope", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
			}
			if (request.IY != null)
			{
				this.queryStringSerializer = QZK.CH("QueryString", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.queryStringSerializer.DH(writer, request.IY);
			}
			if (request.XY != null)
			{
				this.conversationShapeSerializer = XZK.CH("ConversationShape", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.conversationShapeSerializer.DH(writer, request.XY);
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}

/*
 * Serializes a VOJ request: an optional wrapping element, the base fields written by QTK,
 * ReturnFullContactData, SearchScope, an optional ContactDataShape, a ParentFolderIds list and
 * UnresolvedEntry. Each folder id in the list is sent to one of two serializers according to its
 * runtime type.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class MMK : XPR<VOJ>
	{
		private QTK baseSerializer;
		private AGR distinguishedFolderIdSerializer;
		private TGR folderIdSerializer;

		public MMK(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseSerializer = QTK.CH(null, xmlNamespace);
		}
		public static MMK CH(string elementName, string xmlNamespace)
		{
			MMK serializer = NA.Z<MMK>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new MMK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}
		public override void DH(XmlWriter writer, VOJ request)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.DH(writer, request);
			ValueWriter.J(writer, request.KY, "ReturnFullContactData", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.J);
			// The enum is cast to System.Enum, which boxes it, before it is passed to
			// ValueWriter.J.
			ValueWriter.J(writer, (System.Enum)request.JY, "SearchScope", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.J);
			// ContactDataShape is written only when FY is true, whereas SearchScope above has no
			// such flag and is written on every call.
			if (request.FY)
			{
				ValueWriter.J(writer, (System.Enum)request.SY, "ContactDataShape", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.J);
			}
			if (request.WY != null)
			{
				writer.WriteStartElement("m", "ParentFolderIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (GXK folderId in request.WY)
				{
					// Types are compared exactly rather than with is. Only an object whose runtime
					// type is VXK or UXK itself produces output; any other GXK, including a
					// subclass of either, writes nothing inside ParentFolderIds.
					if (folderId.GetType() == typeof(VXK))
					{
						distinguishedFolderIdSerializer = AGR.CH("DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						distinguishedFolderIdSerializer.DH(writer, (VXK)folderId);
					}
					if (folderId.GetType() == typeof(UXK))
					{
						folderIdSerializer = TGR.CH("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						folderIdSerializer.DH(writer, (UXK)folderId);
					}
				}
				writer.WriteEndElement();
			}
			ValueWriter.J(writer, request.RY, "UnresolvedEntry", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}

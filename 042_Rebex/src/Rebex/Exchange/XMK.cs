/*
 * Serializes an FGJ request: an optional wrapping element, the base fields written by QTK, then
 * PersonaShape, IndexedPageItemView, Restriction, AggregationRestriction, a SortOrder list,
 * ParentFolderId and QueryString. Each object-valued part is written by its own serializer and
 * skipped when null, while QueryString is passed to ValueWriter.J on every call.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class XMK : XPR<FGJ>
	{
		private QTK baseSerializer;
		private IZK personaShapeSerializer;
		private ITK indexedPageViewSerializer;
		private VKK restrictionSerializer;
		private EZK fieldOrderSerializer;
		private XER parentFolderIdSerializer;

		public XMK(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseSerializer = QTK.CH(null, xmlNamespace);
		}
		public static XMK CH(string elementName, string xmlNamespace)
		{
			XMK serializer = NA.Z<XMK>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new XMK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}
		public override void DH(XmlWriter writer, FGJ request)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.DH(writer, request);
			if (request.PY != null)
			{
				this.personaShapeSerializer = IZK.CH("PersonaShape", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.personaShapeSerializer.DH(writer, request.PY);
			}
			if (request.BY != null)
			{
				this.indexedPageViewSerializer = ITK.CH("IndexedPageItemView", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.indexedPageViewSerializer.DH(writer, request.BY);
			}
			if (request.OY != null)
			{
				// restrictionSerializer serves both Restriction and AggregationRestriction. Each
				// block fetches the instance for its own element name before use, so the value
				// left by the first block is never used to write the second.
				restrictionSerializer = VKK.CH("Restriction", "http://schemas.microsoft.com/exchange/services/2006/messages");
				restrictionSerializer.DH(writer, request.OY);
			}
			if (request.GY != null)
			{
				restrictionSerializer = VKK.CH("AggregationRestriction", "http://schemas.microsoft.com/exchange/services/2006/messages");
				restrictionSerializer.DH(writer, request.GY);
			}
			// A null UK omits SortOrder; an empty UK writes an empty SortOrder element.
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
			// VELDATIX writes QueryString through QZK and only when it is non-null, whereas this
			// class passes IY straight to ValueWriter.J.
			ValueWriter.J(writer, request.IY, "QueryString", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}

/*
 * Builds GetAttachment requests, reusing a cached one per root item and id, and writes each as an
 * XML element.
 */
#region Using Directives

using System.Xml;

using System.Security.Cryptography.X509Certificates;
using Rebex;
using Rebex.Mail;
using Rebex.Net;
#endregion
namespace Rebex.Ews.Messages
{
	// GetAttachment
	// <GetAttachment>
	//    <AttachmentShape>xs:AttachmentResponseShapeType</AttachmentShape>
	//    <AttachmentIds>mstns:AttachmentIdType +
	// </GetAttachment>
	internal class GetAttachment : EwsRequestItem
	{
		public static GetAttachment GetOrCreate(string id, string rootItem)
		{
			// The lookup key joins root item and id with a slash, so id "7" under root "A" is
			// looked up as "A/7".
			GetAttachment getAttachment = ObjectCache.Find<GetAttachment>(rootItem + "/" + id);
			if (getAttachment == null)
			{
				getAttachment = new GetAttachment(id, rootItem);
				ObjectCache.Add(getAttachment);
			}
			return getAttachment;
		}
		public GetAttachment(string id, string rootItem)
			: base(id, rootItem)
		{
		}
		public void Write(XmlWriter writer, ResponseShape shape)
		{
			// Start and end tags are written back to back, giving an empty element; a null
			// ElementName writes nothing.
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}

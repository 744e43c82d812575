/*
 * Attachment id with a single Id; AttachmentIdType extends it.
 */
using System.Xml.Serialization;

namespace Rebex.Exchange
{
	internal class RequestAttachmentIdType:BaseItemIdType
	{
		public string Id;
	}
}

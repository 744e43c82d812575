/*
 * Attachment id: inherits Id from RequestAttachmentIdType and adds the root item's id and change
 * key.
 */
using System.Xml.Serialization;

namespace Rebex.Exchange
{
	internal class AttachmentIdType:RequestAttachmentIdType
	{
		public string RootItemId;

		public string RootItemChangeKey;
	}
}

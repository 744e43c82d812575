/*
 * Attachment whose content is a nested ItemType rather than bytes.
 */
using System.Xml.Serialization;

namespace Rebex.Exchange
{
	internal class ItemAttachmentType:AttachmentType
	{
		public ItemType Item;
	}
}

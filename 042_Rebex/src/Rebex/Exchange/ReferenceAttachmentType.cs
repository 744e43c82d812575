/*
 * Attachment that refers to its content by a long path string.
 */
namespace Rebex.Exchange
{
	internal class ReferenceAttachmentType:AttachmentType
	{
		public string AttachLongPathName;
	}
}

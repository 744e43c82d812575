/*
 * File attachment adding raw Content bytes and a contact-photo flag to AttachmentType.
 */
namespace Rebex.Exchange
{
	internal class FileAttachmentType:AttachmentType
	{
		public bool IsContactPhoto;

		public bool IsContactPhotoSpecified;

		public byte[] Content;
	}
}

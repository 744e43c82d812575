/*
 * Response with the picture bytes and a HasChanged flag.
 */
namespace Rebex.Exchange
{
	internal class GetUserPhotoResponseMessageType : ResponseMessageType
	{
		public bool HasChanged;

		public byte[] PictureData;
	}
}

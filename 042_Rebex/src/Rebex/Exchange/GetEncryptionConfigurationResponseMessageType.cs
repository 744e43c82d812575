/*
 * Response with four strings; the image is kept as Base64 text rather than as bytes.
 */
namespace Rebex.Exchange
{
	internal class GetEncryptionConfigurationResponseMessageType:ResponseMessageType
	{
		public string ImageBase64;

		public string EmailText;

		public string PortalText;

		public string DisclaimerText;
	}
}

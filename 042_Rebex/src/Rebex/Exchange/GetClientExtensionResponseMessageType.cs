/*
 * Response with client extension entries, plus the raw master table XML kept as a plain string.
 */
namespace Rebex.Exchange
{
	internal class GetClientExtensionResponseMessageType:ResponseMessageType
	{
		public ClientExtensionType[] ClientExtensions;

		public string RawMasterTableXml;
	}
}

/*
 * Response returning a single URL string on top of the status fields.
 */
namespace Rebex.Exchange
{
	internal class GetAppMarketplaceUrlResponseMessageType:ResponseMessageType
	{
		public string AppMarketplaceUrl;
	}
}

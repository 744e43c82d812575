/*
 * Extracted URL string plus the Position data inherited from EntityType.
 */
namespace Rebex.Exchange
{
	internal class UrlEntityType:EntityType
	{
		public string Url;
	}
}

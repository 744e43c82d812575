/*
 * Identifies a phone call by a single Id string.
 */
namespace Rebex.Exchange
{
	internal class PhoneCallIdType
	{
		public string Id;
	}
}

/*
 * Same three strings as PhoneEntityType, but without the Position field from EntityType.
 */
namespace Rebex.Exchange
{
	internal class PhoneType
	{
		public string OriginalPhoneString;

		public string PhoneString;

		public string Type;
	}
}

/*
 * Extracted phone entity: the original string, a phone string and a type.
 */
namespace Rebex.Exchange
{
	internal class PhoneEntityType:EntityType
	{
		public string OriginalPhoneString;

		public string PhoneString;

		public string Type;
	}
}

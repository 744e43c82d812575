/*
 * Phone number and its type, both kept as strings.
 */
namespace Rebex.Exchange
{
	internal class PhoneNumberType
	{
		public string Number;

		public string Type;
	}
}

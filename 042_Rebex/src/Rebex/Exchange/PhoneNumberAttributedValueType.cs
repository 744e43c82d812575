/*
 * A PhoneNumberType value paired with attribution strings.
 */
namespace Rebex.Exchange
{
	internal class PhoneNumberAttributedValueType
	{
		public PhoneNumberType Value;

		public string[] Attributions;
	}
}

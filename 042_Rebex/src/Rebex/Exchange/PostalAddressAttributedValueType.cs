/*
 * A PersonaPostalAddressType value paired with attribution strings.
 */
namespace Rebex.Exchange
{
	internal class PostalAddressAttributedValueType
	{
		public PersonaPostalAddressType Value;

		public string[] Attributions;
	}
}

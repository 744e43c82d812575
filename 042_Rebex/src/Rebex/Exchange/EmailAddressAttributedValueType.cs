/*
 * An EmailAddressType value paired with its attribution strings.
 */
namespace Rebex.Exchange
{
	internal class EmailAddressAttributedValueType
	{
        public EmailAddressType Value;

		public string[] Attributions;
	}
}

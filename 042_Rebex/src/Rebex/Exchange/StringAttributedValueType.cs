/*
 * A single string value paired with attribution strings.
 */
namespace Rebex.Exchange
{
	internal class StringAttributedValueType
	{
		public string Value;

		public string[] Attributions;
	}
}

/*
 * A string array value paired with attribution strings.
 */
namespace Rebex.Exchange
{
	internal class StringArrayAttributedValueType
	{
		public string[] Values;

		public string[] Attributions;
	}
}

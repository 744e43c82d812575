/*
 * An ExtendedPropertyType value paired with attribution strings.
 */
namespace Rebex.Exchange
{
	internal class ExtendedPropertyAttributedValueType
	{
		public ExtendedPropertyType Value;

		public string[] Attributions;
	}
}

/*
 * A BodyContentType value paired with an array of attribution strings.
 */
namespace Rebex.Exchange
{
	internal class BodyContentAttributedValueType
	{
		public BodyContentType Value;

		public string[] Attributions;
	}
}

/*
 * Body text in Value, tagged with its BodyTypeType kind.
 */
namespace Rebex.Exchange
{
	internal class BodyContentType
	{
		public string Value;

		public BodyTypeType BodyType;
	}
}

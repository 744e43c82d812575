/*
 * Item body: Type and Value, plus IsTruncated and a Specified flag that tells whether truncation
 * was reported.
 */
namespace Rebex.Exchange
{
	internal class BodyType
	{
		public BodyTypeType Type;

		public bool IsTruncated;

		public bool IsTruncatedSpecified;

		public string Value;
	}
}

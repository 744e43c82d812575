/*
 * Retention tag reference: a string value plus an IsExplicit flag.
 */
namespace Rebex.Exchange
{
	internal class RetentionTagType
	{
		public bool IsExplicit;

		public string Value;
	}
}

/*
 * Response listing RetentionPolicyTagType entries.
 */
namespace Rebex.Exchange
{
	internal class GetUserRetentionPolicyTagsResponseMessageType : ResponseMessageType
	{
		public RetentionPolicyTagType[] RetentionPolicyTags;
	}
}

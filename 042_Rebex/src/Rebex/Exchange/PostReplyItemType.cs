/*
 * Post reply adding NewBodyContent to the inherited response fields.
 */
namespace Rebex.Exchange
{
	internal class PostReplyItemType:PostReplyItemBaseType
	{
		public BodyType NewBodyContent;
	}
}

/*
 * Response object with no fields of its own; its type alone sets it apart, with fields from
 * ReferenceItemResponseType.
 */
namespace Rebex.Exchange
{
	internal class AcceptSharingInvitationType:ReferenceItemResponseType
	{
	}
}

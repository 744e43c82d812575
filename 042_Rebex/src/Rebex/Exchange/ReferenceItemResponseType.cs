/*
 * Base with no fields of its own for AcceptSharingInvitationType and SuppressReadReceiptType.
 */
namespace Rebex.Exchange
{
	internal class ReferenceItemResponseType:ResponseObjectType
	{
	}
}

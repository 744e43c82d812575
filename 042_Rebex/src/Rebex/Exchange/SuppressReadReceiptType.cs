/*
 * Response object with no fields of its own, deriving from ReferenceItemResponseType.
 */
namespace Rebex.Exchange
{
	internal class SuppressReadReceiptType:ReferenceItemResponseType
	{
	}
}

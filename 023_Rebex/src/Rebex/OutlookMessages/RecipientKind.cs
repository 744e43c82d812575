/*
 * Recipient kinds are numbered from 1 (To 1, Cc 2, Bcc 3), so the default zero matches no member.
 */
namespace Rebex.OutlookMessages
{
	internal enum RecipientKind
	{
		To = 1,
		Cc,
		Bcc
	}
}

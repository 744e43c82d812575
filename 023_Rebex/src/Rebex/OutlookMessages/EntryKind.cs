/*
 * Declares three entry kinds numbered 1 to 3, so default zero matches none.
 */
namespace Rebex.OutlookMessages
{
	internal enum EntryKind
	{
		Kind1 = 1,
		Kind2,
		Kind3
	}
}

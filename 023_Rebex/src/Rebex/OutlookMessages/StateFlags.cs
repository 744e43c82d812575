/*
 * Declares combinable state bits 1, 2 and 4, with None meaning no bit set.
 */
namespace Rebex.OutlookMessages;

[System.Flags]
internal enum StateFlags
{
	None = 0,
	Flag1 = 1,
	Flag2 = 2,
	Flag4 = 4
}

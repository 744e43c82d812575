/*
 * Twenty int-backed kinds numbered 1 to 20; none has value zero, so default(ItemKind) matches no
 * member.
 */
namespace Rebex.Common
{
	internal enum ItemKind : int
	{
		Kind01 = 1,
		Kind02 = 2,
		Kind03 = 3,
		Kind04 = 4,
		Kind05 = 5,
		Kind06 = 6,
		Kind07 = 7,
		Kind08 = 8,
		Kind09 = 9,
		Kind10 = 10,
		Kind11 = 11,
		Kind12 = 12,
		Kind13 = 13,
		Kind14 = 14,
		Kind15 = 15,
		Kind16 = 16,
		Kind17 = 17,
		Kind18 = 18,
		Kind19 = 19,
		Kind20 = 20,
	}
}

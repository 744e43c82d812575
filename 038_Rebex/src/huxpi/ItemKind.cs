/*
 * Twenty members numbered 1 to 20; none is 0, so default(ItemKind) has no name.
 */
namespace huxpi;
internal enum ItemKind
{
Kind1 = 1,
Kind2 = 2,
Kind3 = 3,
Kind4 = 4,
Kind5 = 5,
Kind6 = 6,
Kind7 = 7,
Kind8 = 8,
Kind9 = 9,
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
Kind20 = 20
}

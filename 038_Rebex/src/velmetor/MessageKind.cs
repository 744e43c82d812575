/*
 * Numbered message kinds; implicit numbering gives Kind1 to Kind27 the values 1 to 27.
 */
namespace velmetor
{
	internal enum MessageKind
	{
		Kind1 = 1,
		Kind2,
		Kind3,
		Kind4,
		Kind5,
		Kind6,
		Kind7,
		Kind8,
		Kind9,
		Kind10,
		Kind11,
		Kind12,
		Kind13,
		Kind14,
		Kind15,
		Kind16,
		Kind17,
		Kind18,
		Kind19,
		Kind20,
		Kind21,
		Kind22,
		Kind23,
		Kind24,
		Kind25,
		Kind26,
		Kind27
	}
}

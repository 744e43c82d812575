/*
 * Record kinds. Kind4Alias equals Kind4 (4), so both print as one name; Kind7 to Kind11 are 7 to
 * 11, and Kind15 is 15.
 */
namespace velmetor
{
	internal enum RecordKind
	{
		Kind1 = 1,
		Kind2,
		Kind3,
		Kind4,
		Kind4Alias = 4,
		Kind6 = 6,
		Kind7,
		Kind8,
		Kind9,
		Kind10,
		Kind11,
		Kind14 = 14,
		Kind15
	}
}

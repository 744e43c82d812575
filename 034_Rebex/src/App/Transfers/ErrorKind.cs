/*
 * Transfer error kinds 1 to 13 plus 16 and 17. Values 14 and 15 have no member.
 */
namespace App.Transfers
{
	internal enum ErrorKind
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
		Kind16 = 16,
		Kind17 = 17,
	}
}

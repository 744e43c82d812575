/*
 * Comparison outcome: Unknown is -1, Lower is 1 and Higher is 2, so zero matches no member.
 */
namespace fenronix
{
	internal enum ComparisonKind : int {
		Unknown = -1,
		Lower = 1,
		Higher
	}
}

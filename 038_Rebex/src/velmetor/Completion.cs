/*
 * Three-level completion state: none, partial or full.
 */
namespace velmetor
{
	internal enum Completion
	{
		None = 0,
		Partial = 1,
		Full = 2
	}
}

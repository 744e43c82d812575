/*
 * Search modes, valued 0 to 2 in declared order: Exact, Wildcard and Pattern.
 */
namespace Rebex
{
	internal enum SearchMode
	{
		Exact,
		Wildcard,
		Pattern
	}
}

/*
 * Internal enum listing Exact, IgnoreCase and Loose; an unset field holds Exact (zero).
 */
namespace Ews
{
	internal enum ComparisonMode
	{
		Exact,
		IgnoreCase,
		Loose
	}
}

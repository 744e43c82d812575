/*
 * Internal enum of four orderings numbered 0 to 3; None is the default.
 */
namespace Ews
{
	internal enum OrderKind
	{
		None,
		Ascending,
		Descending,
		Natural
	}
}

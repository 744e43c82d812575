/*
 * Read-only contract with an int property and an int-indexed getter returning T0.
 */
namespace egurq;

internal interface agrdr<T0>
{
	int pnqth { get; }

	T0 this[int index] { get; }
}

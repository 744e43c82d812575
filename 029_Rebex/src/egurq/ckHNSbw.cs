/*
 * A generic delegate that takes one T0 argument and returns a T1 value.
 */
namespace egurq
{
	internal delegate T1 buzwf<T0, T1>(T0 ta1);
}

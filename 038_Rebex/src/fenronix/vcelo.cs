/*
 * Delegate that takes four arguments of types T0 to T3 and returns a T4.
 */
namespace fenronix
{
	internal delegate T4 Function<T0, T1, T2, T3, T4>(T0 arg1, T1 arg2, T2 arg3, T3 arg4);
}

/*
 * Delegate type for a callback that takes five arguments and returns nothing.
 */
namespace fenronix
{
	internal delegate void Procedure<T0, T1, T2, T3, T4>(T0 arg1, T1 arg2, T2 arg3, T3 arg4, T4 arg5);
}

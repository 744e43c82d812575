/*
 * Delegate for a void callback that takes five typed arguments.
 */
namespace velmetor
{
	internal delegate void Action5<T1, T2, T3, T4, T5>(T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5);
}

/*
 * Delegate for a function that takes five typed arguments and returns TResult.
 */
namespace velmetor
{
	internal delegate TResult Func5<T1, T2, T3, T4, T5, TResult>(T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5);
}

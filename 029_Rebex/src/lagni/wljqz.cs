/*
 * Generic delegate that maps one TInput argument to a TResult, the same shape as Func.
 */
namespace lagni
{
	internal delegate TResult wljqz<TInput, TResult>(TInput arg);
}

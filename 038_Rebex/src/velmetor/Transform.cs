/*
 * Delegate that maps one input to a result.
 */
namespace velmetor
{
	internal delegate TResult Transform<TInput, TResult>(TInput input);
}

/*
 * Has the same shape as Func<TInput,TResult>, but neither delegate type converts implicitly to the
 * other.
 */
namespace pndmn {
    internal delegate TResult Selector<TInput, TResult>(TInput input );
}

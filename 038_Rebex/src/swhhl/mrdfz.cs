/*
 * Parameterless delegate that produces a TResult value.
 */
namespace swhhl {
    internal delegate TResult mrdfz<TResult>();
}

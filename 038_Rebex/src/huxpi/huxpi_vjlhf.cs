/*
 * Generic delegate that maps one argument of type T to TResult.
 */
namespace huxpi;
internal delegate TResult Function<T, TResult>(T arg);

/*
 * Generic delegate that takes six arguments and returns TResult.
 */
namespace swhhl {
    internal delegate TResult Function<T1, T2, T3, T4, T5, T6, TResult>(T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6);
}

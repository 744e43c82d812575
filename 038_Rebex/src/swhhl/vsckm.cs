/*
 * Three-argument generic delegate that returns TResult.
 */
namespace swhhl {
    internal delegate TResult vsckm<T1, T2, T3, TResult>(T1 arg1, T2 arg2, T3 arg3);
}

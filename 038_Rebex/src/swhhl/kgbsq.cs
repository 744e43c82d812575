/*
 * One-argument generic delegate that maps a T to a TResult.
 */
namespace swhhl {
    internal delegate TResult kgbsq<T, TResult>(T arg1);
}

/*
 * Five-argument generic delegate that returns TResult.
 */
namespace swhhl {
    internal delegate TResult tlvft<T1, T2, T3, T4, T5, TResult>(T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5);
}

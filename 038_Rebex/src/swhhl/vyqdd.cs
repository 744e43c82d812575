/*
 * Void five-argument delegate, kept apart from the four-argument Procedure by its arity.
 */
namespace swhhl {
    internal delegate void Procedure<T1, T2, T3, T4, T5>(T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5);
}

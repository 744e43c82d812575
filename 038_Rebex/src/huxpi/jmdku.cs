/*
 * Generic delegate that takes six arguments and returns T6.
 */
namespace huxpi
{
    internal delegate T6 jmdku<T0, T1, T2, T3, T4, T5, T6>(T0 arg1, T1 arg2, T2 arg3, T3 arg4, T4 arg5, T5 arg6);
}
